/*
 * Builds and runs an SQL insert for a single payment, and rebuilds the filtered, sorted payment
 * list shown in the dialog's sub-window. InsertPayment composes the values from the dialog fields
 * and its arguments, lets Dopln_InsertIntoUhrady append more columns, executes the statement
 * through the shell window and journals it. ListBoxSelect reacts to the day, month, DD, KS and
 * DRUHUHR boxes: it updates the shared G_KSYMBOL and calls MetRefres. MetRefres stores the query
 * in AktSelect and AktOrder, reopens PaymentsSelect, totals the sums and positions the browser.
 * cKSymbol keeps the dialog's own symbol so Activate can put it back into the global.
 */
using XSharp;
using XSharp.Internal;
using VO;
using Core = XSharp.Core.Functions;
using RT = XSharp.RT.Functions;

public partial class PaymentsDialog : DataDialog
{
    /// <summary>
    /// Missing arguments become NIL. Returns the new row's timestamp on success, or an empty string
    /// if no timestamp was obtained or the insert failed.
    /// </summary>
    [ClipperCallingConvention(new string[] { "pksuct", "pksint", "psuma", "ppopis" })]
    public virtual __Usual InsertPayment(params __Usual[] f)
    {
        int argCount = f == null ? 0 : f.Length;
        __Usual pksuct = argCount < 1 ? __Usual._NIL : f[0];
        __Usual pksint = argCount < 2 ? __Usual._NIL : f[1];
        __Usual psuma = argCount < 3 ? __Usual._NIL : f[2];
        __Usual ppopis = argCount < 4 ? __Usual._NIL : f[3];
        string cString = "";
        // The timestamp is both the row's first column and the return value. An empty one aborts
        // before any SQL is built.
        __Usual cfirstscreen = UtilityFunctions.Functions.ZistiTimeStamp();
        // The sum is formatted to width 14 with 2 decimals and trimmed, and a comma becomes a dot
        // so it can be used as an SQL number: "1234,50" becomes "1234.50".
        string sumaText = RT.StrTran(Core.AllTrim(RT.Str(psuma, 14, 2)), ",", ".");
        if (RT.Len(cfirstscreen) == 0)
        {
            return "";
        }
        cString = "insert into " + Global.Functions.G_DBUHRADY + " values (";
        cString = (string)(cString + ("'" + cfirstscreen + "',"));
        // Any dots in the DToC text of both dates become slashes.
        cString = cString + "'" + RT.StrTran(RT.DToC((__Date)PaymentDateEdit.Value), ".", "/")
            + "','" + RT.StrTran(RT.DToC((__Date)oDCDatPrev.Value), ".", "/") + "',' ',";
        // One text column is made of the type code, the first two characters of pksint, the
        // contract code at width 2 and the company id right-aligned to five characters, so id 42
        // gives three spaces then "42".
        cString = (string)(cString + ((__Usual)"'" + PaymentTypeCodeField.Value
            + SqlQuote(Core.Left((string)pksint, 2))
            + RT.Str(ContractCodeEdit.Value, 2)
            + Core.Space((uint)(5 - (int)RT.Len(Core.AllTrim(RT.Str(CompanyIdEdit.Value)))))
            + Core.AllTrim(RT.Str(CompanyIdEdit.Value)) + "','"));
        // The trimmed pksuct is quoted, the sum stays unquoted, and the company id is
        // right-aligned again, this time to eleven characters.
        cString = cString + SqlQuote(Core.AllTrim((string)pksuct)) + "'," + sumaText + ",'"
            + Core.Space((uint)(11 - (int)RT.Len(Core.AllTrim(RT.Str(CompanyIdEdit.Value)))))
            + Core.AllTrim(RT.Str(CompanyIdEdit.Value)) + "','";
        cString = cString + SqlQuote(Core.AllTrim((string)oDCPoplatnik.Value)) + "','" + SqlQuote(Core.AllTrim((string)ppopis)) + "',";
        // The legal-entity flag is stored as the text '.T.' or '.F.'.
        cString = cString + "'" + ((bool)LegalEntityCheckBox.Value ? ".T." : ".F.") + "',' ','N    ',";
        cString = cString + "'DA','" + SqlQuote(RT.SubStr(DdCombo.Value, 1, 3)) + "','" + SqlQuote(Core.AllTrim((string)PaymentTypeCodeField.Value)) + "',";
        // The company id and contract code go in as unquoted numbers.
        cString = cString + Core.AllTrim(RT.Str(CompanyIdEdit.Value, 5)) + ",' '," + Core.AllTrim(RT.Str(ContractCodeEdit.Value)) + ",";
        cString = cString + "0,0,0";
        cString = cString + ",'" + SqlQuote((string)pksint) + "'";
        cString = cString + ",''";
        cString = cString + ",0,0,0";
        // The text is wrapped as a by-reference value so the helper can extend it. The possibly
        // changed text is read back right after the call.
        __Usual[] doplnArgs = new __Usual[] { new __Usual((__Usual)cString, true) };
        UtilityFunctions.Functions.Dopln_InsertIntoUhrady(doplnArgs);
        cString = (string)doplnArgs[0];
        // The closing parenthesis is added only after the helper has had the chance to append its
        // values.
        cString = cString + ")";
        // On failure the transaction is rolled back and nothing is journaled.
        if (!(bool)RT.Send(Global.Functions.oShellOkno, "StmtExec", cString))
        {
            RT.Send(Global.Functions.oShellOkno, "Rollback");
            return "";
        }
        // Only a successful insert is journaled, keyed by the same timestamp together with the
        // code and company id.
        RT.Send(Global.Functions.oShellOkno, "P_Zurnal", cfirstscreen,
            Global.Functions.CCODE, CompanyIdEdit.Value, "N", "M",
            "uhrady", 0);
        return cfirstscreen;
    }

    /// <summary>The constant symbol the dialog works on: the fee's when it opened, then the one chosen in its KS box.</summary>
    private string cKSymbol = Global.Functions.G_KSYMBOL;

    /// <summary>Back in front, the dialog takes its own symbol again, whatever a fee list clicked meanwhile set.</summary>
    [ClipperCallingConvention(new string[] { "oEvent" })]
    public override __Usual Activate(params __Usual[] f)
    {
        Global.Functions.G_KSYMBOL = cKSymbol;
        return base.Activate(f);
    }

    /// <summary>
    /// Resolves the control from the event's Control property and lets the base class handle the
    /// event first. It then branches on the control's upper-cased name.
    /// </summary>
    [ClipperCallingConvention(new string[] { "oControlEvent" })]
    public override __Usual ListBoxSelect(params __Usual[] f)
    {
        __Usual oControlEvent = (f == null || f.Length < 1) ? __Usual._NIL : f[0];
        Control oCC = null;
        object eventObject = __Usual.ToObject(oControlEvent);
        if (eventObject != null)
        {
            oCC = (Control)__Usual.ToObject(RT.IVarGet(eventObject, "Control"));
        }
        base.ListBoxSelect(oControlEvent);
        if (Core.Upper((string)oCC.Name) == "DEN" ||
            Core.Upper((string)oCC.Name) == "MESIAC" ||
            Core.Upper((string)oCC.Name) == "DD")
        {
            // The list is refreshed and moved to its last row only when the dialog is not in edit
            // ("E") or new ("N") mode.
            if (novy_edit != "E" && novy_edit != "N")
            {
                MetRefres("K");
            }
        }
        if (Core.Upper((string)oCC.Name) == "KS")
        {
            // "xxx" in the KS box means no single symbol. For tax year 2013 on with G_DANZNEHN it
            // takes the 2013 symbol list. For 2014 on, with that version and "NAJOM", it takes
            // "45". In every other case KSPOPL is looked up in CISPOPL by KS and year.
            if (RT.Val(Global.Functions.G_ROK) >= 2013 && Global.Functions.G_DANZNEHN && RT.__StringEquals(Core.AllTrim((string)KsCombo.Value), "xxx"))
            {
                Global.Functions.G_KSYMBOL = Global.Functions.G_KSUHRADYDZN2013;
            }
            else if (RT.__StringEquals(Core.AllTrim((string)KsCombo.Value), "xxx") && RT.Val(Global.Functions.G_ROK) >= 2014 && RT.__StringEquals(Global.Functions.G_VERSION, "Dunajská Streda") && Global.Functions.G_FORMAT_BEZ_ROK[0] == "NAJOM")
            {
                Global.Functions.G_KSYMBOL = "45";
            }
            else
            {
                Global.Functions.G_KSYMBOL = (string)UtilityFunctions.Functions.SelectValueString(
                    Global.Functions.SQL_UCTZDROJ + ".dbo.CISPOPL", "KSPOPL",
                    "KS='" + SqlQuote(Core.AllTrim((string)KsCombo.Value)) + "' and ROK='" + Global.Functions.G_ROK + "'");
            }
            // If the lookup finds nothing, the filter is shown in a message and the global is left
            // empty. cKSymbol keeps its previous value and the list is not refreshed.
            if (RT.Empty(Global.Functions.G_KSYMBOL))
            {
                UtilityFunctions.Functions.OZT("Chyba pri vyhladaní KSpopl v CISPOPL",
                    "KS='" + Core.AllTrim((string)KsCombo.Value) + "' and ROK='" + Global.Functions.G_ROK + "'");
                return this;
            }
            else
            {
                // The trimmed symbol is stored in both places, so later activations restore this
                // choice.
                Global.Functions.G_KSYMBOL = cKSymbol = Core.AllTrim(Global.Functions.G_KSYMBOL);
            }
            // The entry at index 3 of Pole_DRUHUhr is relabelled for the symbols 02, 31, 23 and
            // 24. Any other symbol leaves the label unchanged.
            if (RT.Val(Global.Functions.G_ROK) >= 2013 && Global.Functions.G_DANZNEHN)
            {
                if (RT.__StringEquals(Global.Functions.G_KSYMBOL, "02"))
                {
                    HromadneUhrady.Functions.Pole_DRUHUhr[3] = "6 Daň z nehnuteľností";
                }
                else if (RT.__StringEquals(Global.Functions.G_KSYMBOL, "31"))
                {
                    HromadneUhrady.Functions.Pole_DRUHUhr[3] = "6 Daň za psa";
                }
                else if (RT.__StringEquals(Global.Functions.G_KSYMBOL, "23"))
                {
                    HromadneUhrady.Functions.Pole_DRUHUhr[3] = "6 Daň za predajné automaty";
                }
                else if (RT.__StringEquals(Global.Functions.G_KSYMBOL, "24"))
                {
                    HromadneUhrady.Functions.Pole_DRUHUhr[3] = "6 Daň za nevýherné automaty";
                }
            }
            if (novy_edit != "E" && novy_edit != "N")
            {
                MetRefres("K");
            }
        }
        // The contract code box is disabled when the type is empty, or is "6" under G_DANZNEHN,
        // but only before 2013. From 2013 on that case leaves the box as it was. Any other type
        // enables it.
        if (Core.Upper((string)oCC.Name) == "DRUHUHR")
        {
            if (RT.Empty(PaymentTypeCodeField.Value) || (Global.Functions.G_DANZNEHN && PaymentTypeCodeField.Value == "6"))
            {
                if (RT.Val(Global.Functions.G_ROK) < 2013)
                {
                    ContractCodeEdit.Disable();
                }
            }
            else
            {
                ContractCodeEdit.Enable();
            }
        }
        return __Usual._NIL;
    }

    /// <summary>
    /// pozicia defaults to "K". "Z" moves to the first row, "K" to the last, and any other value is
    /// taken as an Id to find.
    /// </summary>
    [ClipperCallingConvention(new string[] { "pozicia" })]
    public virtual __Usual MetRefres(params __Usual[] f)
    {
        __Usual pozicia = (f == null || f.Length < 1) ? __Usual._NIL : f[0];
        __Usual count = 0;
        string cHistoryS = "";
        string ksUhradyNehn = "";
        // The total is cleared first, so an empty result shows zero.
        oDCSUMAUHRAD.Value = 0;
        __Float sucet = 0;
        if (RT.IsNil(pozicia))
        {
            pozicia = "K";
        }
        // Parentheses are stripped from the 2013 symbol list so its items can be placed inside "in
        // (..., '00')".
        ksUhradyNehn = RT.StrTran(Global.Functions.G_KSUHRADYDZN2013, "(", "");
        ksUhradyNehn = RT.StrTran(ksUhradyNehn, ")", "");
        // Euro mode overrides the chosen base query. It always filters by G_Okruh and adds esuma,
        // the sum times the rate rounded to whole units.
        if ((bool)oDCbtnAll.Value)
        {
            HromadneUhrady.Functions.AktSelect = (string)("select * from " + Global.Functions.G_DBUHRADY + " where " + Global.Functions.G_Okruh);
        }
        else
        {
            HromadneUhrady.Functions.AktSelect = "select * from " + Global.Functions.G_DBUHRADY + " where okruh ='DA'";
        }
        if (Global.Functions.GEuro)
        {
            HromadneUhrady.Functions.AktSelect = (string)("select round(suma*" + Global.Functions.GEuroKurzS + ",0) as esuma,* from " + Global.Functions.G_DBUHRADY + " where " + Global.Functions.G_Okruh);
        }
        // Rows with kspopl '00' are always included alongside either the 2013 list or the current
        // G_KSYMBOL.
        if (RT.Val(Global.Functions.G_ROK) >= 2013 && Global.Functions.G_DANZNEHN)
        {
            HromadneUhrady.Functions.AktSelect = HromadneUhrady.Functions.AktSelect + " and (rtrim(kspopl) in (" + ksUhradyNehn + ",'00'))";
        }
        else
        {
            HromadneUhrady.Functions.AktSelect = HromadneUhrady.Functions.AktSelect + " and (rtrim(kspopl) in ('" + Global.Functions.G_KSYMBOL + "','00'))";
        }
        // "xx" means no filter. The day is matched as a prefix of datprev, and the month as
        // characters 4–5, so "05.03.2014" matches day "05" and month "03".
        if (__Usual.__InexactNotEquals(oDCden.Value, "xx"))
        {
            HromadneUhrady.Functions.AktSelect = (string)(HromadneUhrady.Functions.AktSelect + (" and datprev like '" + oDCden.Value + "%'"));
        }
        if (__Usual.__InexactNotEquals(oDCmesiac.Value, "xx"))
        {
            HromadneUhrady.Functions.AktSelect = (string)(HromadneUhrady.Functions.AktSelect + (" and substring(datprev,4,2)='" + oDCmesiac.Value + "'"));
        }
        // The KS and DD filters are skipped when the box is empty or starts with "xxx" in any
        // case. DD compares only its first three characters.
        if (!RT.Empty(KsCombo.Value))
        {
            if (Core.Lower(RT.SubStr(KsCombo.Value, 1, 3)) != "xxx")
            {
                HromadneUhrady.Functions.AktSelect = HromadneUhrady.Functions.AktSelect + " and ks='" + SqlQuote(Core.AllTrim((string)KsCombo.Value)) + "'";
            }
        }
        if (!RT.Empty(DdCombo.Value))
        {
            if (Core.Lower(RT.SubStr(DdCombo.Value, 1, 3)) != "xxx")
            {
                HromadneUhrady.Functions.AktSelect = HromadneUhrady.Functions.AktSelect + " and dd='" + SqlQuote(RT.SubStr(DdCombo.Value, 1, 3)) + "'";
            }
        }
        // The first checked radio button sets the order. With none checked, it orders by ID read
        // as a style-103 datetime, the same as ZAPIS.
        if (oCCrbZAPIS.Value == true)
        {
            HromadneUhrady.Functions.AktOrder = " ORDER BY convert(datetime,ID,103)";
        }
        else if (oCCrbDATUM.Value == true)
        {
            HromadneUhrady.Functions.AktOrder = " ORDER BY convert(datetime,datprev,103), rodcis";
        }
        else if (oCCrbSUMA.Value == true)
        {
            HromadneUhrady.Functions.AktOrder = " ORDER BY suma, rodcis";
        }
        else if (oCCrbICO.Value == true)
        {
            HromadneUhrady.Functions.AktOrder = " ORDER BY rodcis";
        }
        else if (oCCrbMENO.Value == true)
        {
            HromadneUhrady.Functions.AktOrder = " ORDER BY podnik, rodcis";
        }
        else
        {
            HromadneUhrady.Functions.AktOrder = " ORDER BY convert(datetime,ID,103)";
        }
        cHistoryS = HromadneUhrady.Functions.AktSelect + HromadneUhrady.Functions.AktOrder;
        // The previous result set is closed before a new one replaces it.
        if (PaymentsSelect != null)
        {
            PaymentsSelect.Close();
            PaymentsSelect = null;
        }
        PaymentsSelect = (SQLSelect)__Usual.ToObject(UtilityFunctions.Functions.SQLSel(cHistoryS));
        // BoF right after opening is treated as an empty result. The browser is hidden, the
        // buttons go into "bez" mode and false is returned with the total left at zero.
        if ((bool)PaymentsSelect.BoF)
        {
            RT.Send(oSFW_UHRADY_SUB.Browser, "Hide");
            oSFW_UHRADY_SUB.Use(PaymentsSelect);
            RT.Send(oSFW_UHRADY_SUB.Browser, "SetStandardStyle", 0);
            RT.Send(oSFW_UHRADY_SUB.Browser, "SetFocus");
            EnDisableBtn("bez");
            EnDisablePolia();
            return false;
        }
        RT.Send(oSFW_UHRADY_SUB.Browser, "Show");
        EnDisableBtn();
        EnDisablePolia();
        PaymentsSelect.GoTop();
        // Adds up Suma over every row to get the displayed total.
        while (!(bool)PaymentsSelect.EoF)
        {
            sucet = sucet + (__Float)PaymentsSelect.FIELDGET(ControlSymbols.Suma);
            PaymentsSelect.Skip();
        }
        oDCSUMAUHRAD.Value = sucet;
        // "Z" and "K" are substrings of "ZK", so they skip the Id scan. Any other value is
        // compared with each row's Id. If no row matches, count stays 0 and the browser is sent to
        // record 0.
        if (!Core.Instr((string)pozicia, "ZK"))
        {
            PaymentsSelect.GoTop();
            while (!(bool)PaymentsSelect.EoF)
            {
                if (__Usual.__InexactEquals(PaymentsSelect.FIELDGET(ControlSymbols.Id), pozicia))
                {
                    count = PaymentsSelect.RecNo;
                    break;
                }
                PaymentsSelect.Skip();
            }
        }
        else
        {
            PaymentsSelect.GoTop();
        }
        // The browser is rebound to the new result set before it is positioned.
        oSFW_UHRADY_SUB.Use(PaymentsSelect);
        RT.Send(oSFW_UHRADY_SUB.Browser, "SetStandardStyle", 0);
        RT.Send(oSFW_UHRADY_SUB.Browser, "SetFocus");
        if (__Usual.__InexactEquals(pozicia, "Z"))
        {
            oSFW_UHRADY_SUB.GoTop();
        }
        else if (__Usual.__InexactEquals(pozicia, "K"))
        {
            oSFW_UHRADY_SUB.GoBottom();
        }
        else
        {
            oSFW_UHRADY_SUB.GoTo(count);
        }
        oSFW_UHRADY_SUB.SetFocus();
        return this;
    }
}
