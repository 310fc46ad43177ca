/*
 * Edits and reclassifies records of the nedopl table from a dialog window, sending each SQL
 * statement through a shell object that reports success as a bool and rolls back on failure.
 * UpdateOkno builds one UPDATE for the browser's current row, keyed by its tmst, from the dialog
 * controls. On success it journals a change in the nedopl amount. Užívateľ__1 pairs an overpayment
 * via POMOCNE helpers. Užívateľ__10 undoes such a pairing. Užívateľ__11 copies a fully unpaid,
 * cancelled row into nv_nedopl and then deletes it from nedopl. The last two commit, recompute the
 * arrears for G_RODCIS and reopen the view.
 */
using XSharp;
using XSharp.Internal;
using static XSharp.RT.Functions;
using static XSharp.Core.Functions;
using static Global.Functions;
using System.Linq;
using VO;

public partial class NedoplOkno : DataWindow
{

    /// <summary>
    /// Runs the statement and rolls back on failure, but sends no Commit itself. It returns true on
    /// success and false on failure.
    /// </summary>
    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual UpdateOkno(params __Usual[] x)
    {
        string cUpdate = "";
        string cKam = "";
        bool lOk;
        __Usual xRODCIS = AllTrim((string)oDCRODCIS.CurrentText);
        // lZMENA is computed before the UPDATE runs, by comparing the row's stored nedopl value
        // with the control's value.
        __Usual lZMENA = IVarGet(__Usual.ToObject(IVarGet(oAktBrowser, "server")), "nedopl") != oDCNEDOPL.Value;
        // a_rok
        cKam = (string)DialogUtils.Functions.SelectValueString("nedopl", "A_ROK", "tmst='" + IVarGet(__Usual.ToObject(IVarGet(oAktBrowser, "server")), "tmst") + "'");
        // The three rodcis columns go through CiselnyText and are written unquoted as numbers.
        cUpdate = (string)("update nedopl set rodcis=" + CiselnyText((string)xRODCIS));
        cUpdate += ",rodcis1=" + CiselnyText(AllTrim((string)oDCrodcis1.CurrentText));
        cUpdate += ",rodcis2=" + CiselnyText(AllTrim((string)oDCrodcis2.CurrentText));
        // Each text value has single quotes doubled, so O'Neil becomes O''Neil. Its closing quote
        // comes from the next fragment's leading "',", so these fragments must stay in this order.
        cUpdate += ",priezvisko='" + StrTran(AllTrim((string)EditSurname.CurrentText), "'", "''");
        cUpdate += "',ks='" + StrTran(AllTrim((string)EditSymbol.CurrentText), "'", "''");
        cUpdate += "',prav='" + ((bool)CheckPrav.Value ? ".T." : ".F.");
        // Amounts use Str with width 14 and 2 decimals, with comma turned into dot, so "1234,50"
        // is written as 1234.50.
        cUpdate += "',nedopl=" + StrTran(AllTrim(Str(oDCNEDOPL.Value, 14, 2)), ",", ".");
        cUpdate += ",zvysok=" + StrTran(AllTrim(Str(EditSurcharge.Value, 14, 2)), ",", ".");
        cUpdate += ",preplatok=" + StrTran(AllTrim(Str(oDCpreplatok.Value, 14, 2)), ",", ".");
        cUpdate += ",uhrady=" + StrTran(AllTrim(Str(oDCuhrady.Value, 14, 2)), ",", ".");
        cUpdate += ",ulava=" + StrTran(AllTrim(Str(oDCulava.Value, 14, 2)), ",", ".");
        cUpdate += ",povnedopl=" + StrTran(AllTrim(Str(oDCpovnedopl.Value, 14, 2)), ",", ".");
        cUpdate += ",SumaExekucie=" + StrTran(AllTrim(Str(oDCSumaExekucie.Value, 14, 2)), ",", ".");
        cUpdate += ",rok='" + StrTran(AllTrim((string)oDCROK.CurrentText), "'", "''");
        // If the first character sorts below "0", as a leading space would, ten spaces are stored
        // instead of the text. datstorno and datpar follow the same rule.
        if (__StringCompare(SubStr(AssessmentDateEdit.CurrentText, 1, 1), "0") < 0)
            cUpdate += "',datvyrub='" + Space(10);
        else
            cUpdate += "',datvyrub='" + StrTran(AllTrim((string)AssessmentDateEdit.CurrentText), "'", "''");
        // storno
        if (__StringCompare(SubStr(oDCdatstorno.CurrentText, 1, 1), "0") < 0)
            cUpdate += "',datstorno='" + Space(10);
        else
            cUpdate += "',datstorno='" + StrTran(AllTrim((string)oDCdatstorno.CurrentText), "'", "''");
        cUpdate += "',druh='" + StrTran(Left((string)ArrearsKindCombo.CurrentText, 1), "'", "''");
        // popis closes its own quote, so every later fragment starts with a comma.
        cUpdate += "',popis='" + StrTran(AllTrim((string)oDCPopis.CurrentText), "'", "''") + "'";
        if (__StringEquals(Upper(cKam), "_INS"))
            cUpdate += ",a_rok='" + A_ROK + "'";
        cUpdate += ",dovod='" + StrTran(AllTrim((string)oDCdovod.CurrentText), "'", "''") + "'";
        cUpdate += ",doklad='" + StrTran(AllTrim((string)oDCdoklad.CurrentText), "'", "''") + "'";
        cUpdate += ",typ='" + StrTran(AllTrim((string)oDCtyp.CurrentText), "'", "''") + "'";
        // These quantities use 3 decimals in a field of width 16.
        cUpdate += ",byty=" + StrTran(AllTrim(Str(oDCbyty.Value, 16, 3)), ",", ".");
        cUpdate += ",stavby=" + StrTran(AllTrim(Str(oDCstavby.Value, 16, 3)), ",", ".");
        cUpdate += ",pozemky=" + StrTran(AllTrim(Str(EditLand.Value, 16, 3)), ",", ".");
        // pes, aup and aun are written only when G_ROK evaluates to 2013 or later.
        if (Val(G_ROK) >= 2013)
        {
            cUpdate += ",pes=" + StrTran(AllTrim(Str(oDCpes.Value, 16, 3)), ",", ".");
            cUpdate += ",aup=" + StrTran(AllTrim(Str(oDCaup.Value, 16, 3)), ",", ".");
            cUpdate += ",aun=" + StrTran(AllTrim(Str(oDCaun.Value, 16, 3)), ",", ".");
        }
        // id_mcasti is written unquoted, and only for this G_VERSION together with a first
        // G_FORMAT_BEZ_ROK entry of VEREJ.
        if (__StringEquals(G_VERSION, "Staré Mesto") && __Usual.__InexactEquals(G_FORMAT_BEZ_ROK[0], "VEREJ"))
        {
            cUpdate += ",id_mcasti=" + AllTrim(Str(oDCid_mcasti.Value));
        }
        cUpdate += ",pozn='" + StrTran(AllTrim((string)EditNote.CurrentText), "'", "''") + "'";
        // dátum párovania
        if (__StringCompare(SubStr(oDCdatpar.CurrentText, 1, 1), "0") < 0)
            cUpdate += ",datpar='" + Space(10) + "'";
        else
            cUpdate += ",datpar='" + StrTran(AllTrim((string)oDCdatpar.CurrentText), "'", "''") + "'";
        // The WHERE clause targets the same tmst that was read for a_rok.
        cUpdate = (string)(cUpdate + " where tmst='" + IVarGet(__Usual.ToObject(IVarGet(oAktBrowser, "server")), "tmst") + "'");
        lOk = (bool)Send(Owner, "StmtExec", cUpdate);
        // On a failed statement the transaction is rolled back and the method returns false without
        // touching BolaZmena, so the pending-change flag stays set.
        if (!lOk)
        {
            Send(Owner, "Rollback");
            return false;
        }
        // A journal entry needs both BolaZmena and a changed amount. BolaZmena is cleared either
        // way.
        if (BolaZmena)
        {
            if ((bool)lZMENA)
            {
                Send(Owner, "P_Zurnal", IVarGet(__Usual.ToObject(IVarGet(oAktBrowser, "server")), "tmst"), CCODE, oDCRODCIS.Value, "U",
                        "M", "nedopl", oDCNEDOPL.Value, __Usual._NIL, IVarGet(__Usual.ToObject(IVarGet(oAktBrowser, "server")), "nedopl"));
            }
            BolaZmena = false;
        }
        return true;
    }

    /// <summary>
    /// Text made only of digits is returned unchanged, keeping any leading zeros. Anything else
    /// goes through Val and Str with 0 decimals. Empty text fails the length test, so Val("") gives
    /// "0".
    /// </summary>
    private static string CiselnyText(string cText)
    {
        if (cText.Length > 0 && cText.All(ch => ch >= '0' && ch <= '9'))
            return cText;
        return AllTrim(Str(Val(cText), 20, 0));
    }

    /// <summary>
    /// Pairs the current row when its remainder is an overpayment. nPom is passed unset, and the
    /// view is reopened with the row's tmst.
    /// </summary>
    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual Užívateľ__1(params __Usual[] x)
    {
        __Float nPom = default;
        string cTMPavo = (string)Send(Server, "FIELDGET", FormFieldSymbols._tmst);
        __Float dNed = (__Float)Send(Server, "FIELDGET", FormFieldSymbols.Remainder);
        string cTMP = (string)Send(Server, "FIELDGET", FormFieldSymbols._tmst);
        // rodcis2 is read as a number and turned to trimmed text.
        string cRodC = AllTrim(Str(Send(Server, "FIELDGET", FormFieldSymbols._rodcis2)));
        // The sign check is skipped only for this G_VERSION with a first format entry of ODTAH.
        // Otherwise a remainder of zero or more, such as 15.00, shows a message and stops.
        if (!(__StringEquals(G_VERSION, "Staré Mesto") && __Usual.__InexactEquals(G_FORMAT_BEZ_ROK[0], "ODTAH")))
        {
            if (dNed >= 0)
            {
                DialogUtils.Functions.OZT("Suma:" + Str(dNed, 14, 2), "Suma nie je preplatok");
                return __Usual._NIL;
            }
        }
        POMOCNE.Functions.ParovaniePreplatkuSDanou("nedopl", dNed, nPom, cRodC, cTMPavo, new __Usual(oAktBrowser));
        POMOCNE.Functions.SP4_ReOpenPomSQL(__Usual._NIL, cTMP, __Usual._NIL, __Usual._NIL, new __Usual(this));
        return new __Usual(this);
    }

    /// <summary>
    /// The body runs as a delegate handed to oShellOkno.ZaPoplatnikaOkna together with the browser
    /// window.
    /// </summary>
    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual Užívateľ__10(params __Usual[] x) => oShellOkno.ZaPoplatnikaOkna(oAktBrowser as VO.Window, () =>
    {
        __Usual cidparuj = Send(Server, "FIELDGET", FormFieldSymbols._tmst);
        string cUpd = "";
        __Usual oShell = new __Usual(oShellOkno);
        if (!(bool)DialogUtils.Functions.OznamOtazka("Zrušenie párovania preplatku s úrokom", "Chceš pokračovať ?"))
        {
            return __Usual._NIL;
        }
        // Only payment rows matching all of these are removed: G_RODCIS, the G_KSPodmienkaUhrady
        // condition, dd='DaP', IDparuj equal to the current tmst, and popis starting with the
        // pairing text.
        cUpd = "delete from " + G_DBUHRADY + " where rodcis=" + AllTrim(Str(G_RODCIS, 20, 0));
        cUpd = (string)(cUpd + (" and " + G_KSPodmienkaUhrady + " and dd='DaP' and IDparuj='" + cidparuj + "'"));
        cUpd += " and popis like 'Párovanie preplatku s úrokom%'";
        if (!(bool)Send(oShell, "StmtExec", cUpd))
        {
            Send(oShell, "Rollback");
            return "";
        }
        else
        {
            // Clearing datpar marks the nedopl row as unpaired again.
            cUpd = (string)("update nedopl set datpar='' where tmst='" + cidparuj + "'");
            if (!(bool)Send(oShell, "StmtExec", cUpd))
            {
                Send(oShell, "Rollback");
                return __Usual._NIL;
            }
            else
            {
                Send(oShell, "P_Zurnal", cidparuj, CCODE, G_RODCIS, "D", "P", "uhrady", 0);
                Send(Owner, "Commit");
                // Triggers are switched off only around the arrears recomputation and switched
                // back on afterwards.
                DialogUtils.Functions.SetTrigger(false);
                Send(Owner, "AktualizujNedoplatok", G_RODCIS);
                DialogUtils.Functions.SetTrigger(true);
                POMOCNE.Functions.SP4_ReOpenPomSQL(__Usual._NIL, cidparuj, __Usual._NIL, __Usual._NIL, new __Usual(this));
                return __Usual._NIL;
            }
        }
    });

    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual Užívateľ__11(params __Usual[] x)
    {
        __Usual cTMPavo = Send(Server, "FIELDGET", FormFieldSymbols._tmst);
        string cUpd = "";
        string cpopispar = "";
        bool lOk;
        string cTMP = "";
        string cdatstorno = "";
        string cdovod = "";
        __Float nnedopl, nzvysok;
        __Usual oShell = new __Usual(oShellOkno);
        // For G_ROK values below 2014 the method does nothing and returns the window.
        if (Val(G_ROK) < 2014)
        {
            return new __Usual(this);
        }
        cTMP = (string)Send(Server, "FIELDGET", FormFieldSymbols._tmst);
        nnedopl = (__Float)Send(Server, "FIELDGET", FormFieldSymbols._nedopl);
        nzvysok = (__Float)Send(Server, "FIELDGET", FormFieldSymbols.Remainder);
        cdatstorno = (string)Send(Server, "FIELDGET", FormFieldSymbols._datstorno);
        cdovod = (string)Send(Server, "FIELDGET", FormFieldSymbols._dovod);

        // Both the cancellation date and the reason must already be filled in. The message points
        // the user to the S button.
        if (Empty(cdatstorno) || Empty(cdovod))
        {
            cpopispar = "Poznámka:K naplneniu položiek dátum a dôvod treba použiť tlačidlo pre storno (tlačidlo S vedľa sumy nedoplatku)";
            DialogUtils.Functions.OZT("Upozornenie", "Dátum a dôvod prevodu musia byť vyplnené." + "\r\n" + "\r\n" + cpopispar);
            return __Usual._NIL;
        }

        // Only an untouched debt may move. For example, nedopl 50.00 with zvysok 30.00 is refused.
        if (!(nnedopl == nzvysok))
        {
            DialogUtils.Functions.OZT("Upozornenie", "Uhradený nedoplatok nie je možné preradiť medzi nevymožiteľné");
            return __Usual._NIL;
        }

        if (!(bool)DialogUtils.Functions.OznamOtazka("Chceš pokračovať ?", "Preradenie nedoplatku medzi nevymožiteľné"))
        {
            return __Usual._NIL;
        }

        // The row is copied before it is deleted, so a failed delete rolls back without losing the
        // record. select * relies on nv_nedopl having nedopl's column layout.
        cUpd = "insert into nv_nedopl select * from nedopl where tmst='" + cTMP + "'";
        lOk = (bool)Send(oShell, "StmtExec", cUpd);
        if (!lOk)
        {
            Send(oShell, "Rollback");
            return "";
        }
        else
        {
            cUpd = "delete from nedopl where tmst='" + cTMP + "'";
            lOk = (bool)Send(oShell, "StmtExec", cUpd);
            if (!lOk)
            {
                Send(oShell, "Rollback");
                return "";
            }
            else
            {
                // The journal entry is written before the commit. The view is then reopened with
                // no tmst given.
                Send(oShell, "P_Zurnal", cTMPavo, CCODE, G_RODCIS, "D", "P", "nv_nedopl", 0);
                Send(Owner, "Commit");
                Send(Owner, "AktualizujNedoplatok", G_RODCIS);
                POMOCNE.Functions.SP4_ReOpenPomSQL(__Usual._NIL, __Usual._NIL, __Usual._NIL, __Usual._NIL, new __Usual(this));
                return __Usual._NIL;
            }
        }
    }

}
