/*
 * Three handlers on this data window, one per billing slot 1 to 3, each post a water and sewage
 * invoice for the current record. Each one checks the issue date and builds an invoice number. It
 * refuses the write if HladajFakt reports that number, asks the user to confirm, builds a text
 * description and passes everything to Zapis_fakturu. The number that call returns is then stored
 * in the slot's cfakturyN column of the row matched by tmst, using StmtExec, Commit and Rollback
 * on oShellOkno. SqlText escapes every value embedded in those SQL strings.
 */
#pragma warning disable 1591

using XSharp;
using static XSharp.Core.Functions;
using static XSharp.RT.Functions;

public partial class W_StocneBeltabex : VO.DataWindow
{
    /// <summary>
    /// The Clipper calling convention with a params __Usual array lets the window call this handler
    /// with any arguments; x is never read.
    /// </summary>
    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public virtual __Usual ZapisFaktury1(params __Usual[] x)
    {
        // The record's RODCIS value, trimmed to text, is passed as the last argument of
        // Zapis_fakturu.
        string cRodcis = AllTrim(Str(oDCRODCIS.Value));
        __Date dvyst = (__Date)oDCDATVYST1.Value;

        // Empty is true for a blank date, so no invoice is attempted without an issue date.
        if (Empty(dvyst))
        {
            UTILDZN.Functions.OZT("Chyba", "Nezadaný dátum vystavenia");
            return __Usual._NIL;
        }

        // The invoice number is "6" + G_KSYMBOL + rodcis1 + the slot digit + RODCIS padded by
        // rightJustify to 5 with "0". For example, with G_KSYMBOL "K", rodcis1 12 and RODCIS 34 it
        // gives "6K121" followed by the padded 34.
        string cNU = (string)("6" + Global.Functions.G_KSYMBOL + AllTrim(Str(oDCrodcis1.Value)) + "1"
            + UTILDZN.Functions.rightJustify(AllTrim(Str(oDCRODCIS.Value)), 5, "0"));
        // An existing number stops the method before the confirmation prompt, and nothing is
        // written.
        if ((bool)Z23_pelnevik.Functions.HladajFakt(cNU))
        {
            UTILDZN.Functions.OZT(cNU, "Faktúra už existuje");
            return __Usual._NIL;
        }

        // Declining only clears the slot's invoice control; the database is not touched.
        if (!(bool)UTILDZN.Functions.OznamOtazka("Zápis faktúry do účtovníctva", "Chceš naozaj ?"))
        {
            oDCcfaktury1.Value = "";
            return __Usual._NIL;
        }

        // celková suma fa
        __Float nZal = (__Float)oDCvodsto1.Value;
        // The description is three CRLF-terminated lines: the period text with the amount, a
        // 75-dash rule, and the amount again.
        string cOpis = (string)("Fakturujeme vám vodné-stočné za obdobie " + oDCobdobie1.Value);
        cOpis += "                                                           = " + Str(nZal, 14, 2) + "\r\n";
        cOpis += Replicate("-", 75) + "\r\n";
        // Space(61) plus the 14-character Str(nZal, 14, 2) field makes 75 characters, so the total
        // ends flush with the dash rule; for example, 125.5 prints as "125.50" right-aligned in 14
        // characters.
        cOpis += Space(61) + Str(nZal, 14, 2) + "\r\n";

        // The date-country setting is 3 only for the duration of Zapis_fakturu and is set to 5
        // again afterwards. Date conversions made later in this method, such as DToC, therefore
        // run under setting 5.
        SetDateCountry(3);
        string cislologKV = (string)Z23_pelnevik.Functions.Zapis_fakturu("STOCNE", nZal, cNU, cOpis, "5", dvyst, cRodcis);
        SetDateCountry(5);

        string cUPDATE;
        // A non-empty result from Zapis_fakturu counts as success and is taken as the logged
        // invoice number.
        if (!Empty(cislologKV))
        {
            oDCcfaktury1.Value = cislologKV;
            // The table name comes from G_FORMAT[0], and the row is selected by the tmst field of
            // the window's current server record.
            cUPDATE = (string)("UPDATE " + Global.Functions.G_FORMAT[0] + " SET cfaktury1='" + SqlText(cislologKV) + "'");
            if (Empty(oDCDATVYST1.Value))
            {
                cUPDATE += ",datvyst1='" + DToC(dvyst) + "'";
            }
            cUPDATE += " WHERE tmst='" + SqlText(Send(Server, "FIELDGET", FormControlSymbols._tmst)) + "'";
            // A false result from StmtExec rolls back and returns without a message; otherwise the
            // change is committed and the number is shown together with cNU.
            if (!(bool)Send(Global.Functions.oShellOkno, "StmtExec", cUPDATE))
            {
                Send(Global.Functions.oShellOkno, "Rollback");
                return __Usual._NIL;
            }
            Send(Global.Functions.oShellOkno, "Commit");
            UTILDZN.Functions.OZT(cislologKV + "/" + cNU, "Faktúra bola zapísaná do knihy faktúr");
        }
        else
        {
            // When Zapis_fakturu returns nothing, the connection is rolled back and the user is
            // warned.
            Send(Global.Functions.oShellOkno, "Rollback");
            UTILDZN.Functions.OZT("Upozornenie", "Faktúra nebola zapísaná do knihy faktúr");
            // Stored values are reset only when the control still shows a number; an empty control
            // means there is nothing to clear.
            if (!Empty(oDCcfaktury1.CurrentText))
            {
                oDCcfaktury1.CurrentText = "";
                cUPDATE = (string)("UPDATE " + Global.Functions.G_FORMAT[0] + " SET cfaktury1='',datvyst1=''");
                cUPDATE += " WHERE tmst='" + SqlText(Send(Server, "FIELDGET", FormControlSymbols._tmst)) + "'";
                if (!(bool)Send(Global.Functions.oShellOkno, "StmtExec", cUPDATE))
                {
                    Send(Global.Functions.oShellOkno, "Rollback");
                    return __Usual._NIL;
                }
                Send(Global.Functions.oShellOkno, "Commit");
            }
        }
        return __Usual._NIL;
    }

    /// <summary>
    /// This is the same flow as ZapisFaktury1, but for slot 2. It reads the ...2 controls, puts the
    /// digit "2" into the number, and writes the cfaktury2 and datvyst2 columns.
    /// </summary>
    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public virtual __Usual ZapisFaktury2(params __Usual[] x)
    {
        string cRodcis = AllTrim(Str(oDCRODCIS.Value));
        __Date dvyst = (__Date)oDCDATVYST2.Value;

        if (Empty(dvyst))
        {
            UTILDZN.Functions.OZT("Chyba", "Nezadaný dátum vystavenia");
            return __Usual._NIL;
        }

        // Because of the slot digit, the same RODCIS gives a different number in each slot, so
        // HladajFakt checks the slots independently.
        string cNU = (string)("6" + Global.Functions.G_KSYMBOL + AllTrim(Str(oDCrodcis1.Value)) + "2"
            + UTILDZN.Functions.rightJustify(AllTrim(Str(oDCRODCIS.Value)), 5, "0"));
        if ((bool)Z23_pelnevik.Functions.HladajFakt(cNU))
        {
            UTILDZN.Functions.OZT(cNU, "Faktúra už existuje");
            return __Usual._NIL;
        }

        if (!(bool)UTILDZN.Functions.OznamOtazka("Zápis faktúry do účtovníctva", "Chceš naozaj ?"))
        {
            oDCcfaktury2.Value = "";
            return __Usual._NIL;
        }

        // celková suma fa
        __Float nZal = (__Float)oDCvodsto2.Value;
        string cOpis = (string)("Fakturujeme vám vodné-stočné za obdobie " + oDCobdobie2.Value);
        cOpis += "                                                           = " + Str(nZal, 14, 2) + "\r\n";
        cOpis += Replicate("-", 75) + "\r\n";
        cOpis += Space(61) + Str(nZal, 14, 2) + "\r\n";

        SetDateCountry(3);
        // The arguments match slot 1 except for cNU, nZal and the description, which come from the
        // slot 2 controls.
        string cislologKV = (string)Z23_pelnevik.Functions.Zapis_fakturu("STOCNE", nZal, cNU, cOpis, "5", dvyst, cRodcis);
        SetDateCountry(5);

        string cUPDATE;
        if (!Empty(cislologKV))
        {
            oDCcfaktury2.Value = cislologKV;
            cUPDATE = (string)("UPDATE " + Global.Functions.G_FORMAT[0] + " SET cfaktury2='" + SqlText(cislologKV) + "'");
            if (Empty(oDCDATVYST2.Value))
            {
                cUPDATE += ",datvyst2='" + DToC(dvyst) + "'";
            }
            cUPDATE += " WHERE tmst='" + SqlText(Send(Server, "FIELDGET", FormControlSymbols._tmst)) + "'";
            if (!(bool)Send(Global.Functions.oShellOkno, "StmtExec", cUPDATE))
            {
                Send(Global.Functions.oShellOkno, "Rollback");
                return __Usual._NIL;
            }
            Send(Global.Functions.oShellOkno, "Commit");
            UTILDZN.Functions.OZT(cislologKV + "/" + cNU, "Faktúra bola zapísaná do knihy faktúr");
        }
        else
        {
            Send(Global.Functions.oShellOkno, "Rollback");
            UTILDZN.Functions.OZT("Upozornenie", "Faktúra nebola zapísaná do knihy faktúr");
            // This branch clears the slot 2 control and its columns only when a number was
            // displayed.
            if (!Empty(oDCcfaktury2.CurrentText))
            {
                oDCcfaktury2.CurrentText = "";
                cUPDATE = "UPDATE stocne SET cfaktury2='',datvyst2=''";
                cUPDATE += " WHERE tmst='" + SqlText(Send(Server, "FIELDGET", FormControlSymbols._tmst)) + "'";
                if (!(bool)Send(Global.Functions.oShellOkno, "StmtExec", cUPDATE))
                {
                    Send(Global.Functions.oShellOkno, "Rollback");
                    return __Usual._NIL;
                }
                Send(Global.Functions.oShellOkno, "Commit");
            }
        }
        return __Usual._NIL;
    }

    /// <summary>
    /// This is the slot 3 variant: it uses the digit "3", the ...3 controls, and the cfaktury3 and
    /// datvyst3 columns.
    /// </summary>
    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public virtual __Usual ZapisFaktury3(params __Usual[] x)
    {
        string cRodcis = AllTrim(Str(oDCRODCIS.Value));
        __Date dvyst = (__Date)oDCDATVYST3.Value;

        if (Empty(dvyst))
        {
            UTILDZN.Functions.OZT("Chyba", "Nezadaný dátum vystavenia");
            return __Usual._NIL;
        }

        string cNU = (string)("6" + Global.Functions.G_KSYMBOL + AllTrim(Str(oDCrodcis1.Value)) + "3"
            + UTILDZN.Functions.rightJustify(AllTrim(Str(oDCRODCIS.Value)), 5, "0"));
        if ((bool)Z23_pelnevik.Functions.HladajFakt(cNU))
        {
            UTILDZN.Functions.OZT(cNU, "Faktúra už existuje");
            return __Usual._NIL;
        }

        if (!(bool)UTILDZN.Functions.OznamOtazka("Zápis faktúry do účtovníctva", "Chceš naozaj ?"))
        {
            oDCcfaktury3.Value = "";
            return __Usual._NIL;
        }

        // celková suma fa
        __Float nZal = (__Float)oDCvodsto3.Value;
        string cOpis = (string)("Fakturujeme vám vodné-stočné za obdobie " + oDCobdobie3.Value);
        cOpis += "                                                           = " + Str(nZal, 14, 2) + "\r\n";
        cOpis += Replicate("-", 75) + "\r\n";
        cOpis += Space(61) + Str(nZal, 14, 2) + "\r\n";

        SetDateCountry(3);
        // The date-country switch around this call works the same way as in the other slots.
        string cislologKV = (string)Z23_pelnevik.Functions.Zapis_fakturu("STOCNE", nZal, cNU, cOpis, "5", dvyst, cRodcis);
        SetDateCountry(5);

        string cUPDATE;
        if (!Empty(cislologKV))
        {
            oDCcfaktury3.Value = cislologKV;
            cUPDATE = (string)("UPDATE " + Global.Functions.G_FORMAT[0] + " SET cfaktury3='" + SqlText(cislologKV) + "'");
            if (Empty(oDCDATVYST3.Value))
            {
                cUPDATE += ",datvyst3='" + DToC(dvyst) + "'";
            }
            cUPDATE += " WHERE tmst='" + SqlText(Send(Server, "FIELDGET", FormControlSymbols._tmst)) + "'";
            if (!(bool)Send(Global.Functions.oShellOkno, "StmtExec", cUPDATE))
            {
                Send(Global.Functions.oShellOkno, "Rollback");
                return __Usual._NIL;
            }
            Send(Global.Functions.oShellOkno, "Commit");
            UTILDZN.Functions.OZT(cislologKV + "/" + cNU, "Faktúra bola zapísaná do knihy faktúr");
        }
        else
        {
            Send(Global.Functions.oShellOkno, "Rollback");
            UTILDZN.Functions.OZT("Upozornenie", "Faktúra nebola zapísaná do knihy faktúr");
            if (!Empty(oDCcfaktury3.CurrentText))
            {
                oDCcfaktury3.CurrentText = "";
                // Both slot 3 fields are reset to empty strings in one statement, which is
                // committed only if StmtExec succeeds.
                cUPDATE = (string)("UPDATE " + Global.Functions.G_FORMAT[0] + " SET cfaktury3='',datvyst3=''");
                cUPDATE += " WHERE tmst='" + SqlText(Send(Server, "FIELDGET", FormControlSymbols._tmst)) + "'";
                if (!(bool)Send(Global.Functions.oShellOkno, "StmtExec", cUPDATE))
                {
                    Send(Global.Functions.oShellOkno, "Rollback");
                    return __Usual._NIL;
                }
                Send(Global.Functions.oShellOkno, "Commit");
            }
        }
        return __Usual._NIL;
    }

    /// <summary>
    /// Doubling each single quote keeps a value inside a '...' SQL literal; for example, O'Neil
    /// becomes O''Neil.
    /// </summary>
    private static string SqlText(__Usual value)
    {
        return AsString(value).Replace("'", "''");
    }
}
