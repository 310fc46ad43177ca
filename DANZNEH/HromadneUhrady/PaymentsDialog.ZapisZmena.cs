/*
 * Saves and edits payment records in a bulk payments dialog. BtnZAPIS checks the form and passes
 * its values to F_KontrUhrady in by-reference slots, which can change the type code, contract code
 * and description. It can then split the amount into tax parts, and either inserts the payment
 * inside a transaction committed or rolled back through oShellOkno, or updates the selected row.
 * btnZMENA checks the selected row's STAV and OKRUH, copies that row into the controls and sets
 * novy_edit to "E"; BtnZAPIS reads novy_edit to choose insert ("N") or update. ButtonClick reloads
 * the list for certain buttons and ties the type code field's enabled state to the remember
 * checkbox.
 */
using XSharp;
using VO;

public partial class PaymentsDialog : DataDialog
{
    /// <summary>
    /// Doubles each single quote so the value can sit inside a '...' SQL literal, e.g. O'Neil
    /// becomes O''Neil; null is returned as null.
    /// </summary>
    private static string SqlQuote(string value)
    {
        return value == null ? null : value.Replace("'", "''");
    }

    /// <summary>
    /// Save handler. It returns the dialog when it succeeds or when a check stops it, but returns
    /// NIL when an insert fails and is rolled back. After a save it clears the fields and puts the
    /// dialog back in the "DIS" state.
    /// </summary>
    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public virtual __Usual BtnZAPIS(params __Usual[] u)
    {
        int nFinUhr;
        string cErrMsg = "";
        string cId = "";
        string cIDbadc = "";
        string cKod1 = "";
        __Float nByty, nStavby, nPozemky, nSuma, nNer, nNand;
        string cRodCis = "";
        string cpopis = "";
        string cKod = "";

        // The last four characters of the date text are taken as its year and compared with G_ROK
        // as strings, e.g. 15.03.2013 against "2014" is rejected and the field is cleared and
        // focused.
        if (XSharp.Core.Functions.Right(XSharp.RT.Functions.DToC((__Date)oDCDatPrev.Value), 4) != Global.Functions.G_ROK)
        {
            UtilityFunctions.Functions.OZT("UPOZORNENIE", "Dátum prevodu nemôže byť z roku " + XSharp.Core.Functions.Right(XSharp.RT.Functions.DToC((__Date)oDCDatPrev.Value), 4));
            oDCDatPrev.Value = "";
            oDCDatPrev.SetFocus();
            return new __Usual(this);
        }

        if (XSharp.RT.Functions.Empty(CompanyIdEdit.Value))
        {
            UtilityFunctions.Functions.OZT("UPOZORNENIE", "Nevyplnené číslo poplatníka");
            return new __Usual(this);
        }

        if (XSharp.RT.Functions.Empty(AmountField.Value))
        {
            UtilityFunctions.Functions.OZT("UPOZORNENIE", "Nevyplnená suma");
            return new __Usual(this);
        }

        if (XSharp.RT.Functions.Val(Global.Functions.G_ROK) >= 2013)
        {
            KontrUhrady.Functions.InfoBrowserUhrEndwindow();
        }

        cpopis = "";
        cKod = (string)PaymentTypeCodeField.Value;
        nNer = (__Float)0;
        nNand = (__Float)0;
        // Slots built with new __Usual(x, true) are by reference. After the call, indexes 2 (type
        // code), 7 (description), 12 (nNer) and 13 (nNand) are read back, so the order here must
        // match the callee's parameter order.
        __Usual[] kontrArgs = new __Usual[]
        {
            XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(CompanyIdEdit.Value)),
            ContractCodeEdit.Value,
            new __Usual((__Usual)cKod, true),
            XSharp.Core.Functions.AllTrim((string)ConstantSymbol),
            AmountField.Value,
            Global.Functions.G_ROK,
            XSharp.RT.Functions.__StringEquals(novy_edit, "E"),
            new __Usual((__Usual)cpopis, true),
            new __Usual((object)Global.Functions.oSpojenie),
            (__Usual)Global.Functions.G_VERSION,
            Global.Functions.SQL_DATABAZA,
            Global.Functions.SQL_UCTZDROJ,
            new __Usual((__Usual)nNer, true),
            new __Usual((__Usual)nNand, true)
        };
        __Usual kontrResult = KontrUhrady.Functions.F_KontrUhrady(kontrArgs);
        cKod = (string)kontrArgs[2];
        cpopis = (string)kontrArgs[7];
        nNer = (__Float)kontrArgs[12];
        nNand = (__Float)kontrArgs[13];
        nFinUhr = (int)kontrResult;

        // Result codes: -1 stops without saving, 998 blanks the type code, 999 leaves the contract
        // code as it is, and any other number is written into ContractCodeEdit.
        if (nFinUhr == 998)
        {
            PaymentTypeCodeField.Value = " ";
        }
        else if (nFinUhr != 999)
        {
            if (nFinUhr == -1)
            {
                return new __Usual(this);
            }
            ContractCodeEdit.Value = nFinUhr;
        }
        // Runs for every result that did not stop, so the code returned in slot 2 replaces the
        // blank set for 998.
        PaymentTypeCodeField.Value = cKod;
        if (!XSharp.RT.Functions.Empty(cpopis))
        {
            DescriptionField.Value = XSharp.Core.Functions.AllTrim(cpopis);
        }

        // The tax split runs only when G_DANZNEHN is on and the type code is blank, 6, 9 or 3. The
        // KSPOPL of the constant symbol for the current year picks the target: 02 is split three
        // ways, while 31, 23 and 24 put the whole amount into pes, aup or aun.
        if (Global.Functions.G_DANZNEHN && (XSharp.RT.Functions.__StringEquals(cKod, " ") || XSharp.RT.Functions.__StringEquals(cKod, "6") || XSharp.RT.Functions.__StringEquals(cKod, "9") || XSharp.RT.Functions.__StringEquals(cKod, "3")))
        {
            cRodCis = XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(CompanyIdEdit.Value));
            nSuma = (__Float)AmountField.Value;
            cKod1 = (string)UtilityFunctions.Functions.SelectValueString(
                Global.Functions.SQL_UCTZDROJ + ".dbo.CISPOPL",
                "KSPOPL",
                "KS='" + SqlQuote(XSharp.Core.Functions.AllTrim((string)ConstantSymbol)) + "' and ROK='" + Global.Functions.G_ROK + "'");
            if (XSharp.RT.Functions.__StringEquals(cKod1, "02"))
            {
                nByty = (__Float)0;
                nStavby = (__Float)0;
                nPozemky = (__Float)0;
                // Slots 4 to 6 are by reference and receive the parts for flats, buildings and
                // land; the other arguments are passed by value.
                __Usual[] splitArgs = new __Usual[]
                {
                    false,
                    cRodCis,
                    XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(ContractCodeEdit.Value)),
                    nSuma,
                    new __Usual((__Usual)nByty, true),
                    new __Usual((__Usual)nStavby, true),
                    new __Usual((__Usual)nPozemky, true),
                    cKod,
                    true
                };
                UtilityFunctions.Functions.RozdelenieDzn2013(splitArgs);
                nByty = (__Float)splitArgs[4];
                nStavby = (__Float)splitArgs[5];
                nPozemky = (__Float)splitArgs[6];
                oDCByty.Value = nByty;
                oDCStavby.Value = nStavby;
                LandField.Value = nPozemky;
            }
            else if (XSharp.RT.Functions.__StringEquals(cKod1, "31"))
            {
                oDCpes.Value = nSuma;
            }
            else if (XSharp.RT.Functions.__StringEquals(cKod1, "23"))
            {
                oDCaup.Value = nSuma;
            }
            else if (XSharp.RT.Functions.__StringEquals(cKod1, "24"))
            {
                oDCaun.Value = nSuma;
            }
        }

        // Kept in shared HromadneUhrady fields; the type code is stored only when the remember
        // checkbox is ticked.
        HromadneUhrady.Functions.LastDatPrev = XSharp.RT.Functions.DToC((__Date)oDCDatPrev.Value);
        HromadneUhrady.Functions.LastDatUhr = XSharp.RT.Functions.DToC((__Date)PaymentDateEdit.Value);
        if ((bool)oDCPamatajDruh.Value)
        {
            HromadneUhrady.Functions.LastDruh = (string)PaymentTypeCodeField.Value;
        }

        if (XSharp.RT.Functions.__StringEquals(novy_edit, "N"))
        {
            // The typed amount is saved because AmountField may be overwritten with nNer below,
            // and it has to be restored if the main insert fails.
            __Usual uSumaPred = AmountField.Value;
            // For customers whose name contains ValbeMex, from 2014, under constant symbol zmlbyt
            // or zmluvygo, a payment with both nNer and nNand positive is split. nNand goes as a
            // separate payment under the other symbol (zmlbyt goes to zmluvygo with code 46,
            // zmluvygo to zmlbyt with 43), and nNer stays on the main record. Example: amount 100,
            // nNer 70 and nNand 30 give a companion 30 and a main 70.
            if (XSharp.Core.Functions.At("ValbeMex", KontrUhrady.Functions.G_Zakaznik) > 0
                && XSharp.RT.Functions.Val(Global.Functions.G_ROK) >= 2014
                && (XSharp.RT.Functions.__StringEquals(XSharp.Core.Functions.AllTrim(XSharp.Core.Functions.Lower((string)ConstantSymbol)), "zmlbyt")
                    || XSharp.RT.Functions.__StringEquals(XSharp.Core.Functions.AllTrim(XSharp.Core.Functions.Lower((string)ConstantSymbol)), "zmluvygo")))
            {
                if (nNer > (__Float)0 && nNand > (__Float)0)
                {
                    if (XSharp.RT.Functions.__StringEquals(XSharp.Core.Functions.AllTrim(XSharp.Core.Functions.Lower((string)ConstantSymbol)), "zmlbyt"))
                    {
                        cErrMsg = (string)InsertPayment("zmluvygo", "46", nNand, "Zmluvy GO fond");
                    }
                    else if (XSharp.RT.Functions.__StringEquals(XSharp.Core.Functions.AllTrim(XSharp.Core.Functions.Lower((string)ConstantSymbol)), "zmluvygo"))
                    {
                        cErrMsg = (string)InsertPayment("zmlbyt", "43", nNand, "Zmluvy nájomné");
                    }
                    else
                    {
                        UtilityFunctions.Functions.OZT("Upozornenie", "Neexistujúce ks pre ValbeMex-Zmluvy");
                        cErrMsg = "";
                    }
                    // The companion insert is committed together with the main insert, so a later
                    // failure of InsUhrady rolls both back.
                    if (XSharp.RT.Functions.Len(cErrMsg) == 0)
                    {
                        // zlyhanie
                        XSharp.RT.Functions.__InternalSend(new __Usual((object)Global.Functions.oShellOkno), "Rollback");
                        return __Usual._NIL;
                    }
                    // Reached only when InsertPayment returned non-empty text; empty text counts
                    // as failure and rolls back.
                    AmountField.Value = nNer;
                }
            }
            // Empty text from InsUhrady also means failure. The amount field gets its typed value
            // back before the rollback, so the form again shows what the user entered.
            cErrMsg = (string)InsUhrady();
            if (XSharp.RT.Functions.Len(cErrMsg) == 0)
            {
                // zlyhanie
                AmountField.Value = uSumaPred;
                XSharp.RT.Functions.__InternalSend(new __Usual((object)Global.Functions.oShellOkno), "Rollback");
                return __Usual._NIL;
            }
            // vsetko ok
            XSharp.RT.Functions.__InternalSend(new __Usual((object)Global.Functions.oShellOkno), "Commit");
        }
        else
        {
            // In edit mode the subform's current row gives the ID and IDBADC passed to
            // UpdateUhrady; this path sends neither Commit nor Rollback.
            cId = (string)XSharp.RT.Functions.IVarGet(__Usual.ToObject(oSFW_UHRADY_SUB.Server), "ID");
            cIDbadc = (string)XSharp.RT.Functions.IVarGet(__Usual.ToObject(oSFW_UHRADY_SUB.Server), "IDBADC");
            UpdateUhrady(cId, cIDbadc);
        }

        // A new insert reloads the list with "K"; an edit passes the updated record's ID to
        // MetRefres.
        if (XSharp.RT.Functions.__StringEquals(novy_edit, "N"))
        {
            MetRefres("K");
        }
        else
        {
            MetRefres(cId);
        }
        NulujPolia();
        // "DIS" is neither insert nor edit mode; zmenena records that data was changed in this
        // dialog.
        novy_edit = "DIS";
        EnDisableBtn();
        EnDisablePolia();
        NewButton.SetFocus();
        zmenena = true;

        return new __Usual(this);
    }

    /// <summary>
    /// Puts the dialog in edit mode for the row selected in the subform. novy_edit is set to "E"
    /// before any check, so it is already "E" when a blocking check below returns early.
    /// </summary>
    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public virtual __Usual btnZMENA(params __Usual[] u)
    {
        bool lvse_export = false;
        string CSTRINGBAN = "";
        string csubdd = "";
        SQLSelect oSQLSelect;

        novy_edit = "E";
        // The current bank and constant symbol combo values are stored in shared HromadneUhrady
        // fields before they are overwritten from the row.
        HromadneUhrady.Functions.LastBanka = (string)DdCombo.Value;
        HromadneUhrady.Functions.LastKS = (string)KsCombo.Value;
        object server = __Usual.ToObject(oSFW_UHRADY_SUB.Server);
        // Looks at the first character of STAV, untrimmed. Anything other than N (case ignored)
        // counts as exported, and later only the fields allowed by EnDisableExp can be edited. The
        // blocking checks run after this warning, so a STAV like "EP" shows this warning and is
        // then blocked.
        if (XSharp.Core.Functions.Upper(XSharp.RT.Functions.SubStr(XSharp.RT.Functions.IVarGet(server, "STAV"), 1, 1)) != "N")
        {
            UtilityFunctions.Functions.OZT("UPOZORNENIE", "Úhrada už bola exportovaná do účtovníctva.\r\nVykonanie zmien je povolené len na vybraných poliach!");
            lvse_export = true;
        }
        // STAV is trimmed and uppercased, so "ns " ends in "NS" and the edit is blocked. This
        // check comes before the P and R check.
        if (XSharp.RT.Functions.__StringEquals(XSharp.Core.Functions.Right(XSharp.Core.Functions.Upper(XSharp.Core.Functions.AllTrim((string)XSharp.RT.Functions.IVarGet(server, "STAV"))), 2), "NS"))
        {
            UtilityFunctions.Functions.OZT("UPOZORNENIE", "Úhrada zabezpečuje storno\r\nVykonanie zmien je blokované!");
            return new __Usual(this);
        }
        if (XSharp.RT.Functions.__StringEquals(XSharp.Core.Functions.Right(XSharp.Core.Functions.Upper(XSharp.Core.Functions.AllTrim((string)XSharp.RT.Functions.IVarGet(server, "STAV"))), 1), "P")
            || XSharp.RT.Functions.__StringEquals(XSharp.Core.Functions.Right(XSharp.Core.Functions.Upper(XSharp.Core.Functions.AllTrim((string)XSharp.RT.Functions.IVarGet(server, "STAV"))), 1), "R"))
        {
            UtilityFunctions.Functions.OZT("UPOZORNENIE", "Úhrada bola rozdelená v programe DzN.\r\nVykonanie zmien je blokované!");
            return new __Usual(this);
        }
        // An OKRUH starting with PO blocks the edit, with the message that the payment was not
        // written by this program.
        if (XSharp.RT.Functions.__StringEquals(XSharp.Core.Functions.Left(XSharp.Core.Functions.Upper(XSharp.Core.Functions.AllTrim((string)XSharp.RT.Functions.IVarGet(server, "OKRUH"))), 2), "PO"))
        {
            UtilityFunctions.Functions.OZT("UPOZORNENIE", "Úhrada nebola zapísaná programom Hromadné úhrady.\r\nVykonanie zmien je možné iba v programe, v ktorom bola úhrada zapísaná!");
            return new __Usual(this);
        }

        if (lvse_export)
        {
            EnDisableExp();
        }
        else
        {
            EnDisablePolia();
        }
        EnDisableBtn();
        oDCDatPrev.Value = XSharp.RT.Functions.CToD((string)XSharp.RT.Functions.IVarGet(server, "DATPREV"));
        PaymentDateEdit.Value = XSharp.RT.Functions.CToD((string)XSharp.RT.Functions.IVarGet(server, "DATUHR"));
        // Fetches the DD row for this record's DD and the current year; the combo shows its code
        // and popis joined by a space. Both combos are then disabled, so bank and constant symbol
        // cannot change during an edit.
        csubdd = "select * from " + Global.Functions.SQL_UCTZDROJ + ".dbo.dd where dd='" + SqlQuote((string)XSharp.RT.Functions.IVarGet(server, "DD")) + "'";
        csubdd = csubdd + "and rok='" + Global.Functions.G_ROK + "'";
        oSQLSelect = (SQLSelect)__Usual.ToObject(UtilityFunctions.Functions.SQLSel(csubdd));
        CSTRINGBAN = (string)(oSQLSelect.FIELDGET((__Usual)ControlSymbols.Dd) + " " + oSQLSelect.FIELDGET((__Usual)ControlSymbols._popis));
        oSQLSelect.Close();
        DdCombo.Value = CSTRINGBAN;
        DdCombo.Disable();
        KsCombo.Value = XSharp.RT.Functions.IVarGet(server, "KS");
        KsCombo.Disable();
        CompanyIdEdit.Value = XSharp.RT.Functions.IVarGet(server, "RODCIS");
        AmountField.Value = XSharp.RT.Functions.IVarGet(server, "SUMA");
        DescriptionField.Value = XSharp.Core.Functions.AllTrim((string)XSharp.RT.Functions.IVarGet(server, "POPIS"));
        PaymentTypeCodeField.Value = XSharp.RT.Functions.IVarGet(server, "DRUH");
        // The combo value is looked up from the loaded type code with NajdiDP rather than read
        // from the row.
        PaymentTypeComboBox.Value = HromadneUhrady.Functions.NajdiDP(PaymentTypeCodeField.Value);
        ContractCodeEdit.Value = XSharp.RT.Functions.IVarGet(server, "RODCIS1");
        // Looks up the payer by the loaded RODCIS.
        Hladaj_EVIDPOPL(CompanyIdEdit.Value, "RODCIS");

        oDCByty.Value = XSharp.RT.Functions.IVarGet(server, "BYTY");
        oDCStavby.Value = XSharp.RT.Functions.IVarGet(server, "STAVBY");
        LandField.Value = XSharp.RT.Functions.IVarGet(server, "POZEMKY");

        // The pes, aup and aun columns are read only from 2013 on; for earlier years these
        // controls are left untouched.
        if (XSharp.RT.Functions.Val(Global.Functions.G_ROK) >= 2013)
        {
            oDCpes.Value = XSharp.RT.Functions.IVarGet(server, "pes");
            oDCaup.Value = XSharp.RT.Functions.IVarGet(server, "aup");
            oDCaun.Value = XSharp.RT.Functions.IVarGet(server, "aun");
        }
        PaymentDateEdit.SetFocus();
        return new __Usual(this);
    }

    /// <summary>
    /// args[0] is the control event, and the clicked control is read from its Control property; the
    /// base handler runs before the checks below.
    /// </summary>
    [XSharp.Internal.ClipperCallingConvention(new string[] { "oControlEvent" })]
    public override __Usual ButtonClick(params __Usual[] args)
    {
        __Usual oControlEvent = (args == null || args.Length < 1) ? __Usual._NIL : args[0];
        Control oControl = null;
        object eventObject = __Usual.ToObject(oControlEvent);
        if (eventObject != null)
        {
            oControl = (Control)__Usual.ToObject(XSharp.RT.Functions.IVarGet(eventObject, "Control"));
        }
        base.ButtonClick(oControlEvent);
        string controlName = XSharp.Core.Functions.Upper((string)oControl.Name);
        // Clicking any of these buttons, or BTNALL, reloads the list with MetRefres("K"), the same
        // key used after a new insert.
        if (XSharp.RT.Functions.__StringEquals(controlName, "RBZAPIS")
            || XSharp.RT.Functions.__StringEquals(controlName, "RBDATUM")
            || XSharp.RT.Functions.__StringEquals(controlName, "RBSUMA")
            || XSharp.RT.Functions.__StringEquals(controlName, "RBICO")
            || XSharp.RT.Functions.__StringEquals(controlName, "RBMENO")
            || XSharp.RT.Functions.__StringEquals(controlName, "BTNALL"))
        {
            MetRefres("K");
        }
        // Runs after every button click, so the type code field stays locked while the remember
        // checkbox is ticked and unlocked otherwise.
        if ((bool)oDCPamatajDruh.Value)
        {
            PaymentTypeCodeField.Disable();
        }
        else
        {
            PaymentTypeCodeField.Enable();
        }
        return __Usual._NIL;
    }
}
