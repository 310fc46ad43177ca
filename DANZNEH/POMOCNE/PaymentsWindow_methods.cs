/*
 * Methods of the payments data window that unlock its payment edit fields, show a help panel,
 * insert a blank payment row and check payment sums before pairing. InsUhradyOkno builds a
 * positional INSERT whose column layout depends on the year in G_ROK and on G_DANZNEHN, runs it
 * through the shell window, and on success writes a journal entry and stores the new row's
 * timestamp key in P_InsertTimestamp. KontrolaSumyPredParovanim runs SQL sums over the same
 * payment table on oSpojenie1. It compares them to the amount being paired and reports a mismatch
 * rather than letting pairing go on.
 */
using XSharp;
using XSharp.Internal;
using static Global.Functions;
using Core = XSharp.Core.Functions;
using Rt = XSharp.RT.Functions;
using Utils = DialogUtils.Functions;

public partial class PaymentsWindow : VO.DataWindow
{
    /// <summary>
    /// Clears ReadOnly on the date, sum, description and person-number controls so the current
    /// payment can be edited. The fee-code control is unlocked only for one specific CCODE value.
    /// </summary>
    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual EnableUhrady(params __Usual[] x)
    {
        oDCrodcis1.ReadOnly = false;
        oDCsuma.ReadOnly = false;
        PaymentDateEdit.ReadOnly = false;
        oDCDATPREV.ReadOnly = false;
        oDCPOPIS.ReadOnly = false;
        // CCODE is lower-cased before the comparison, so the match ignores the case of the stored
        // code.
        if (Rt.__StringEquals(Core.Lower(CCODE), "welnozo"))
        {
            oDCKSPOPL.ReadOnly = false;
        }
        return new __Usual((object)this);
    }

    /// <summary>
    /// Builds a plain-text help message and shows it in a new InfoPanel owned by the shell window.
    /// </summary>
    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual HelpPreOkno(params __Usual[] x)
    {
        string cHelp = "";
        cHelp += "ÚHRADY\r\n\r\n";
        // The section on report totals and how they split into parts is added only when G_DANZNEHN
        // is set. The colour legend below is always shown.
        if (G_DANZNEHN)
        {
            cHelp += "  Zostavy\r\n\r\n";
            cHelp += "       Mesačné úhrady s rozdelením na BPS\r\n";
            cHelp += "       suma B+S+P= (Daň + nedoplatok + dovpredpis) - nedoplatok pokút,SÚ a úroku (tie sa nerozdeľujú)\r\n";
            cHelp += "  --------------------------------------------------------------------------------\r\n";
            cHelp += "       Úhrady za obdobie\r\n";
            cHelp += "          UPOZORNENIE - celková suma úhrad sa nemusí rovnať sume BSP, kedže úhrady nedoplatku pokuty,sankčného úroku a úroku\r\n";
            cHelp += "                        sa nerozdeľujú na BPS \r\n\r\n";
            cHelp += "          UPOZORNENIE - suma úhrad nedoplatkov sa nemusí rovnať sume BSP, kedže úhrady nedoplatku pokuty,sankčného úroku a úroku\r\n";
            cHelp += "                        sa nerozdeľujú na BPS \r\n\r\n";
            cHelp += "       Zostava úhrad rozdelených na BSP\r\n";
            cHelp += "          UPOZORNENIE - ak sa v úhradách nachádza nedoplatok pokuty s nenulovým rozdelením BPSsuma zostavy úhrad rozdelených na BSP \r\n";
            cHelp += "                        sa nebude rovnať sume zostavy Mesačné úhrady s rozdelením na BPS resp.  Úhrady za obdobie\r\n\r\n";
        }

        cHelp += "  Význam farieb pre splátky, nedoplatky, dov.predpisy, pokuty, sakčné úroku, úroky\r\n";
        cHelp += "  --------------------------------------------------------------------------------\r\n";
        cHelp += "  Zelená  -  predpis je plne úhradený\r\n";
        cHelp += "  Modrá   -  predpis je čiastočne uhradený\r\n";
        cHelp += "  Červená -  predpis je neuhradený\r\n\r\n";
        cHelp += "  Význam farieb pre úhrady \r\n";
        cHelp += "  ------------------------ \r\n";
        cHelp += "  Zelená  -  úhrada je spárovaná\r\n";
        cHelp += "  Červená -  úhrada je nespárovaná\r\n";

        // Each call creates a new panel and overwrites oInfoPanel. It is filled via "napln" with a
        // title and the text, and only then shown.
        oInfoPanel = new InfoPanel(new __Usual((object)oShellOkno));
        Rt.__InternalSend(new __Usual((object)oInfoPanel), "napln", new __Usual[] { "Úhrady", cHelp });
        Rt.__InternalSend(new __Usual((object)oInfoPanel), "show", new __Usual[0]);
        return new __Usual((object)this);
    }

    /// <summary>
    /// Inserts an empty payment row for the current person and returns its timestamp key. It
    /// returns "" if no key could be obtained or the insert failed.
    /// </summary>
    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual InsUhradyOkno(params __Usual[] x)
    {
        string cInsTxt, cNameKSPOPL;
        __Usual cIDIdent;

        // The timestamp doubles as the row's identifier. It is written as the first value,
        // journalled and returned, so an empty one stops the insert before any SQL is built.
        cIDIdent = Utils.ZistiTimeStamp();
        if (Rt.Len(cIDIdent) == 0)
        {
            return "";
        }
        // The statement has no column list, so every value below must stay in the table's column
        // order. Adding or removing a value shifts all later columns.
        cInsTxt = "insert into " + G_DBUHRADY + " Values (";
        cInsTxt = (string)((__Usual)cInsTxt + ((__Usual)"'" + cIDIdent + (__Usual)"',"));
        // Both date columns get today's date in the DToC format, followed by blank text columns.
        cInsTxt = cInsTxt + "'" + Rt.DToC(Rt.Today()) + "','" + Rt.DToC(Rt.Today()) + "',' ',";
        cInsTxt += "' '";

        // From 2013 on, with G_DANZNEHN set, the fee code comes from G_ROZDEL padded to two digits
        // (for example 5 gives "05"). Otherwise G_KSYMBOL is used. The same choice is repeated for
        // the code columns further down.
        if (Rt.Val(G_ROK) >= (__Usual)2013 && G_DANZNEHN)
        {
            cNameKSPOPL = (string)Utils.SelectValueString(SQL_UCTZDROJ + ".dbo.CISPOPL", "KS",
                "KSPOPL='" + (string)Utils.rightJustify(Core.AllTrim(Rt.Str(G_ROZDEL)), 2, "0") + "' and ROK='" + EscapeSqlText(G_ROK) + "'");
            cInsTxt += ",'" + EscapeSqlText(cNameKSPOPL) + "'";
        }
        else
        {
            cNameKSPOPL = (string)Utils.SelectValueString(SQL_UCTZDROJ + ".dbo.CISPOPL", "KS",
                "KSPOPL='" + EscapeSqlText(G_KSYMBOL) + "' and ROK='" + EscapeSqlText(G_ROK) + "'");
            cInsTxt += ",'" + EscapeSqlText(cNameKSPOPL) + "'";
        }
        cInsTxt += ",0,' ','";
        cInsTxt += EscapeSqlText(Core.AllTrim(G_PRIEZV)) + "',' ','";
        cInsTxt += EscapeSqlText(G_PRAV) + "',' ','_INS','DA','DaP',' ',";
        // The person number is written unquoted, as a number, after trimming its six-wide Str
        // form.
        cInsTxt += Core.AllTrim(Rt.Str(G_RODCIS, 6)) + ",' '";
        if (Rt.Val(G_ROK) >= (__Usual)2013 && G_DANZNEHN)
        {
            // Only 2, 31, 23 and 24 map to the codes 1 to 4. Any other G_ROZDEL adds 0, as in
            // the branch before 2013.
            if (G_ROZDEL == 2)
            {
                cInsTxt += ",1";
            }
            else if (G_ROZDEL == 31)
            {
                cInsTxt += ",2";
            }
            else if (G_ROZDEL == 23)
            {
                cInsTxt += ",3";
            }
            else if (G_ROZDEL == 24)
            {
                cInsTxt += ",4";
            }
            else
            {
                cInsTxt += ",0";
            }
        }
        else
        {
            cInsTxt += ",0";
        }
        // Three zero amount columns follow the split code, then the raw fee code itself.
        cInsTxt += ",0,0,0";
        if (Rt.Val(G_ROK) >= (__Usual)2013 && G_DANZNEHN)
        {
            cInsTxt += ",'" + (string)Utils.rightJustify(Core.AllTrim(Rt.Str(G_ROZDEL)), 2, "0") + "'";
        }
        else
        {
            cInsTxt += ",'" + EscapeSqlText(G_KSYMBOL) + "'";
        }

        cInsTxt += ",''";
        // Rows for 2013 and later carry three extra zero columns, so the value count depends on
        // G_ROK.
        if (Rt.Val(G_ROK) >= (__Usual)2013)
        {
            cInsTxt += ",0,0,0";
        }

        // The text goes to Dopln_InsertIntoUhrady inside an array, and the possibly extended text
        // is read back from that same element. The closing parenthesis is added only afterwards,
        // so the helper can still append values.
        __Usual[] insertArgs = { new __Usual((__Usual)cInsTxt, true) };
        Utils.Dopln_InsertIntoUhrady(insertArgs);
        cInsTxt = (string)insertArgs[0];

        cInsTxt += ")";

        // The insert runs through the shell window. On failure the transaction is rolled back and
        // "" is returned, with no journal entry written.
        if (!(bool)Rt.__InternalSend(new __Usual((object)oShellOkno), "StmtExec", new __Usual[] { cInsTxt }))
        {
            Rt.__InternalSend(new __Usual((object)oShellOkno), "Rollback", new __Usual[0]);
            return "";
        }
        // A journal entry records the new key, CCODE and person number for the "uhrady" table.
        Rt.__InternalSend(new __Usual((object)oShellOkno), "P_Zurnal",
            new __Usual[] { cIDIdent, CCODE, G_RODCIS, "N", "M", "uhrady", 0 });
        // The key of the last inserted row is kept in P_InsertTimestamp for later use by the
        // window.
        P_InsertTimestamp = (string)cIDIdent;
        return cIDIdent;
    }

    /// <summary>
    /// Returns true only if the paired amount and the person's payment totals still agree to the
    /// cent. It returns false after any failed query or mismatch. Missing trailing arguments are
    /// treated as NIL.
    /// </summary>
    [ClipperCallingConvention(new string[] { "pID", "pIDBADC", "pSuma", "pRodcis" })]
    public virtual __Usual KontrolaSumyPredParovanim(params __Usual[] x)
    {
        int argCount = x == null ? 0 : x.Length;
        __Usual pID = argCount < 1 ? __Usual._NIL : x[0];
        __Usual pIDBADC = argCount < 2 ? __Usual._NIL : x[1];
        __Usual pSuma = argCount < 3 ? __Usual._NIL : x[2];
        __Usual pRodcis = argCount < 4 ? __Usual._NIL : x[3];

        string cSelect, cMsg, cMsgOst, cRodcis;
        __Float nSuma, nSumaUhrad, nSumaID;
        __Float nSumaOst = default;
        VO.SQLSelect oSelect;

        // A passed pSuma or pRodcis takes precedence. Without them, the values come from the suma
        // and rodcis fields of the window's current server record.
        if (__Usual.__InexactNotEquals(pSuma, __Usual._NIL))
        {
            nSuma = (__Float)pSuma;
        }
        else
        {
            nSuma = (__Float)Rt.__InternalSend(Server, "FIELDGET", new __Usual[] { FormFieldSymbols._suma });
        }
        if (__Usual.__InexactNotEquals(pRodcis, __Usual._NIL))
        {
            cRodcis = Core.AllTrim(Rt.Str(pRodcis));
        }
        else
        {
            cRodcis = Core.AllTrim(Rt.Str(Rt.__InternalSend(Server, "FIELDGET", new __Usual[] { FormFieldSymbols._rodcis })));
        }

        // This total is taken before the ID queries and serves as the reference that the split sums
        // must add up to, so it counts the payments they count: this fee's and area's.
        oSelect = new VO.SQLSelect("select sum(suma) as suma from " + G_DBUHRADY + " where RODCIS=? and " + G_KSPodmienkaUhrady + " and " + G_Okruh, new __Usual((object)oSpojenie1));
        // The person number is bound to the ? parameter as a number, through Val. A NULL sum (no
        // payments) becomes 0.
        oSelect.Execute(Rt.Val(cRodcis));
        if (!(bool)Utils.ShowSelError_xide(false, false, new __Usual((object)oSelect)))
        {
            return false;
        }
        nSumaUhrad = Rt.IsNil(oSelect.FIELDGET(FormFieldSymbols._suma)) ? 0 : (__Float)oSelect.FIELDGET(FormFieldSymbols._suma);
        oSelect.Close();

        // With GUhradyCezIdent set, rows are matched by idIdent. If pID is 24 characters long,
        // they are matched instead by the concatenation id+idbadc.
        if (GUhradyCezIdent)
        {
            if (Rt.Len(pID) == 24u)
            {
                cSelect = "select sum(suma) as sumaID from " + G_DBUHRADY + " where id+idbadc='" + EscapeSqlText((string)pID) + EscapeSqlText((string)pIDBADC) + "'";
            }
            else
            {
                cSelect = "select sum(suma) as sumaID from " + G_DBUHRADY + " where idIdent='" + EscapeSqlText((string)pID) + "'";
            }
            oSelect = new VO.SQLSelect(cSelect, new __Usual((object)oSpojenie1));
            oSelect.Execute();
            if (!(bool)Utils.ShowSelError_xide(false, false, new __Usual((object)oSelect)))
            {
                return false;
            }
            // A NULL sum here means no row matched the identifier. An error is shown with the
            // query text, and the check fails.
            if (__Usual.__InexactEquals(oSelect.FIELDGET(FormFieldSymbols._sumaid), __Usual._NIL))
            {
                oSelect.Close();
                Utils.OZT("Chyba zrušenia párovania-informujte dodávateľa", cSelect);
                return false;
            }
            nSumaID = (__Float)oSelect.FIELDGET(FormFieldSymbols._sumaid);
            oSelect.Close();

            // The other payments are every row of the same person, fee condition and area that
            // does not match the identifier. If none exist, nSumaOst stays 0.
            cSelect = "select sum(suma) as sumaOst from " + G_DBUHRADY + " where ";
            if (Rt.Len(pID) == 24u)
            {
                cSelect += " id+idbadc<>'" + EscapeSqlText((string)pID) + EscapeSqlText((string)pIDBADC) + "'";
            }
            else
            {
                cSelect += " idIdent<>'" + EscapeSqlText((string)pID) + "'";
            }
            cSelect += "  and RODCIS=" + cRodcis;
            cSelect += " and " + G_KSPodmienkaUhrady;
            cSelect += " and " + G_Okruh;
            oSelect = new VO.SQLSelect(cSelect, new __Usual((object)oSpojenie1));
            oSelect.Execute();
            if (!(bool)Utils.ShowSelError_xide(false, false, new __Usual((object)oSelect)))
            {
                return false;
            }
            if (__Usual.__InexactEquals(oSelect.FIELDGET(FormFieldSymbols._sumaost), __Usual._NIL))
            {
                oSelect.Close();
            }
            else
            {
                nSumaOst = (__Float)oSelect.FIELDGET(FormFieldSymbols._sumaost);
            }
            oSelect.Close();
        }
        else
        {
            // Without GUhradyCezIdent, rows are matched by id, narrowed by IDBADC only when
            // pIDBADC is not empty.
            cSelect = "select sum(suma) as sumaID from " + G_DBUHRADY + " where id='" + EscapeSqlText((string)pID) + "'";
            if (!Rt.Empty(pIDBADC))
            {
                cSelect += " and IDBADC='" + EscapeSqlText((string)pIDBADC) + "'";
            }
            oSelect = new VO.SQLSelect(cSelect, new __Usual((object)oSpojenie1));
            oSelect.Execute();
            if (!(bool)Utils.ShowSelError_xide(false, false, new __Usual((object)oSelect)))
            {
                return false;
            }
            if (__Usual.__InexactEquals(oSelect.FIELDGET(FormFieldSymbols._sumaid), __Usual._NIL))
            {
                oSelect.Close();
                Utils.OZT("Chyba zrušenia párovania-informujte dodávateľa", cSelect);
                return false;
            }
            nSumaID = (__Float)oSelect.FIELDGET(FormFieldSymbols._sumaid);
            oSelect.Close();

            cSelect = "select sum(suma) as sumaOst from " + G_DBUHRADY + " where ";
            // The exclusion mirrors the match: id+idbadc when pIDBADC is given, otherwise id
            // alone.
            if (!Rt.Empty(pIDBADC))
            {
                cSelect += " id+idbadc<>'" + EscapeSqlText((string)pID) + EscapeSqlText((string)pIDBADC) + "'";
            }
            else
            {
                cSelect += " id<>'" + EscapeSqlText((string)pID) + "'";
            }
            cSelect += "  and RODCIS=" + cRodcis;
            cSelect += " and " + G_KSPodmienkaUhrady;
            cSelect += " and " + G_Okruh;
            oSelect = new VO.SQLSelect(cSelect, new __Usual((object)oSpojenie1));
            oSelect.Execute();
            if (!(bool)Utils.ShowSelError_xide(false, false, new __Usual((object)oSelect)))
            {
                return false;
            }
            if (__Usual.__InexactEquals(oSelect.FIELDGET(FormFieldSymbols._sumaost), __Usual._NIL))
            {
                oSelect.Close();
            }
            else
            {
                nSumaOst = (__Float)oSelect.FIELDGET(FormFieldSymbols._sumaost);
            }
            oSelect.Close();
        }

        // Both sides are formatted with Str to 15 characters and 2 decimals, so amounts are
        // compared rounded to cents. For example, nSuma 100.00, nSumaID 100.00, nSumaOst 50.00 and
        // nSumaUhrad 150.00 pass. A total of 149.99 fails the second test.
        if (Rt.Str(nSuma, 15, 2) != Rt.Str(nSumaID, 15, 2) || Rt.Str(nSumaUhrad, 15, 2) != Rt.Str(nSumaID + nSumaOst, 15, 2))
        {
            // The message shows the person number, the starting total, the current amount, the
            // other payments and current plus other. It is shown through OZT before returning
            // false.
            cMsg = cRodcis + "- počiatočná suma sa nerovná sume po párovaní,informujte dodávateľa";
            cMsgOst = "Počiatočná suma:" + Rt.Str(nSumaUhrad, 15, 2) + "\n";
            cMsgOst += "---------------------------------------\n";
            cMsgOst += "Aktuálna suma:" + Rt.Str(nSuma, 15, 2) + "\n";
            cMsgOst += "Ostatná suma:" + Rt.Str(nSumaOst, 15, 2) + "\n";
            cMsgOst += "---------------------------------------\n";
            cMsgOst += "Aktuálna+Ostatná suma:" + Rt.Str(nSuma + nSumaOst, 15, 2) + "\n";
            Utils.OZT(cMsg, cMsgOst);
            return false;
        }
        return true;
    }
}
