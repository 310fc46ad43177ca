/*
 * Deletes and edits payment records in the payments table through SQL statements sent to the owner
 * window, then has the owner recalculate the values that depend on them. Deletion first checks the
 * dd, druh and stav fields of the server's current row and asks for confirmation. It then
 * remembers which row follows, deletes, journals and commits. Finally it either closes the form or
 * reopens the list at the remembered row. SetFormUhrady turns those codes into display texts, and
 * UpdateOkno writes the edit controls back with one UPDATE and runs the recalculation chosen by
 * the druh code.
 */
using System;
using RT = XSharp.RT.Functions;
using Core = XSharp.Core.Functions;

public partial class PaymentsWindow : VO.DataWindow
{
    public virtual XSharp.__Usual Rôzne_Vymaž_vetu(params XSharp.__Usual[] args)
    {
        POMOCNE.Functions.ZoznamNaRiadokFormy(this);	// a form whose Nová veta left the list on the new row deletes the row it shows
        const int MB_YESNO = 4;
        const int MB_ICONQUESTION = 32;
        const int IDYES = 6;
        string cSQLStmt;
        string mId;
        string cTemp = "";
        bool lOk;
        object server = XSharp.__Usual.ToObject(Server);

        // The owner's recalculations after the delete are keyed by this rodcis, so it is read
        // before any skip moves the server.
        string ccRodCis = Core.AllTrim(RT.Str(RT.IVarGet(server, "RODCIS")));
        XSharp.__Usual nRecCount = RT.IVarGet(server, "RecCount");
        XSharp.__Usual nRecNo = RT.IVarGet(server, "RECNO");
        // The old amount is kept so the journal entry can record what was removed.
        XSharp.__Float nSuma = (XSharp.__Float)RT.IVarGet(server, "suma");

        // The inexact comparison means only rows whose dd matches "DaP" can be deleted.
        if (XSharp.__Usual.__InexactNotEquals(RT.IVarGet(server, "dd"), "DaP"))
        {
            DialogUtils.Functions.OZT("OZNAM", "Vymazanie je blokované - úhrada nebola zapísaná programom DANE a POPLATKY");
            return XSharp.__Usual._NIL;
        }

        // A non-empty druh marks a paired payment, and pairing blocks deletion.
        if (RT.Len(Core.AllTrim((string)RT.IVarGet(server, "druh"))) != 0)
        {
            DialogUtils.Functions.OZT("OZNAM", "Vymazanie je blokované - spárovaná úhrada");
            return XSharp.__Usual._NIL;
        }

        // A fifth stav character of P or R marks a split payment; SetFormUhrady shows these as the
        // original and new parts.
        if (RT.SubStr(RT.IVarGet(server, "stav"), 5, 1) == "P" || RT.SubStr(RT.IVarGet(server, "stav"), 5, 1) == "R")
        {
            DialogUtils.Functions.OZT("OZNAM", "Vymazanie je blokované - rozdelená úhrada");
            return XSharp.__Usual._NIL;
        }

        VO.TextBox oMB = new VO.TextBox(Owner, "Vymazanie", "Skutocne chceš vymazať ?");
        // 4 + 32 = 36 gives Yes/No buttons with a question icon, and any answer other than IDYES
        // (6) cancels.
        oMB.Type = MB_YESNO + MB_ICONQUESTION;
        if (XSharp.__Usual.__InexactNotEquals(oMB.Show(), IDYES))
        {
            return XSharp.__Usual._NIL;
        }

        RT.Send(Global.Functions.oHodinyOkno, "Info", "Úhrady", "Vymazanie");

        // The id is taken before the skip below, so it belongs to the row being deleted.
        mId = (string)RT.IVarGet(server, "id");
        // On the last row, cTemp becomes "EOF". Otherwise the server skips forward, takes the next
        // id and skips back. With RecNo 3 of 5, cTemp is row 4's id; if the skip reaches EOF,
        // cTemp stays "".
        if (XSharp.__Usual.__InexactEquals(nRecNo, nRecCount))
        {
            cTemp = "EOF";
        }
        else
        {
            RT.Send(Server, "skip");
            if (!(bool)RT.IVarGet(server, "EOF"))
            {
                cTemp = (string)RT.IVarGet(server, "id");
                RT.Send(Server, "skip", -1);
            }
        }

        cSQLStmt = "delete from " + Global.Functions.G_DBUHRADY + " where id='";
        cSQLStmt = cSQLStmt + EscapeSql(mId) + "'";
        lOk = (bool)RT.Send(Owner, "StmtExec", cSQLStmt);
        // On failure the wait window is hidden and the owner rolls back, so nothing is journaled
        // or recalculated.
        if (!lOk)
        {
            RT.Send(Global.Functions.oHodinyOkno, "hide");
            RT.Send(Owner, "Rollback");
            return XSharp.__Usual._NIL;
        }

        // The local count is reduced instead of re-read, because the server is not reopened until
        // later.
        nRecCount = nRecCount - 1;

        // The journal gets code "V", amount 0 and the old sum. Commit follows it, so the delete
        // and its journal entry are committed by the same call.
        RT.Send(Owner, "P_Zurnal", mId, Global.Functions.CCODE, RT.Val(ccRodCis), "V", "M", "uhrady", 0, XSharp.__Usual._NIL, nSuma);
        RT.Send(Owner, "Commit");

        // Display texts are refreshed from whatever row the server is positioned on.
        if (nRecCount > 0)
        {
            SetFormUhrady(RT.IVarGet(server, "dd"), RT.SubStr(RT.IVarGet(server, "stav"), 5, 1), InputDruh.Value);
        }

        RT.Send(Owner, "AktualizujSplatky", ccRodCis);
        RT.Send(Owner, "AktualizujNedoplatok", RT.Val(ccRodCis));

        if (!Global.Functions.G_DANZNEHN)
        {
            RT.Send(Owner, "AktualizujPoplatok", RT.Val(ccRodCis));
        }
        RT.Send(Owner, "AktualizujDoklady", RT.Val(ccRodCis));

        // When no rows remain, the form closes through _Návrat and the list is not reopened.
        if (XSharp.__Usual.__InexactEquals(nRecCount, 0))
        {
            RT.Send(Global.Functions.oHodinyOkno, "hide");
            _Návrat();
            return XSharp.__Usual._NIL;
        }

        // cTemp positions the reopened list on the following row, or tells it the deleted row was
        // last.
        POMOCNE.Functions.SP4_ReOpenPomSQL(XSharp.__Usual._NIL, cTemp, XSharp.__Usual._NIL, XSharp.__Usual._NIL, this);

        RT.Send(Global.Functions.oHodinyOkno, "hide");
        PridajListBoxy();
        RT.Send(Global.Functions.oEvidOknoBr, "NastavPrav");
        RT.Send(Global.Functions.oHodinyOkno, "hide");
        return XSharp.__Usual._NIL;
    }

    /// <summary>
    /// Arguments are positional (dd, stav, druh), and any that are not passed are NIL.
    /// </summary>
    public virtual XSharp.__Usual SetFormUhrady(params XSharp.__Usual[] args)
    {
        int count = args != null ? args.Length : 0;
        XSharp.__Usual dd = count >= 1 ? args[0] : XSharp.__Usual._NIL;
        XSharp.__Usual stav = count >= 2 ? args[1] : XSharp.__Usual._NIL;
        XSharp.__Usual druh = count >= 3 ? args[2] : XSharp.__Usual._NIL;

        // Only P, R and blank are expected states. Any other stav is still shown, but is also
        // reported as a faulty record state.
        if (stav == "P")
        {
            oDCpar.CurrentText = "Rozdelený-pôv.";
        }
        else if (stav == "R")
        {
            oDCpar.CurrentText = "Rozdelený-nový";
        }
        else if (RT.Len(Core.AllTrim((string)stav)) == 0)
        {
            oDCpar.CurrentText = "   ";
        }
        else
        {
            oDCpar.CurrentText = stav;
            DialogUtils.Functions.OZT(stav, "Chybný stav záznamu úhrad");
        }

        if (dd == "DaP")
        {
            FeeFlagEdit.CurrentText = "DaP";
        }
        else
        {
            FeeFlagEdit.CurrentText = "   ";
        }

        // The druh description is set only in form view; in browse view InputDruhPopis keeps its
        // previous text.
        if ((XSharp.__Symbol)CurrentView == FormFieldSymbols._formview)
        {
            if (druh == "9")
            {
                InputDruhPopis.CurrentText = "Nedoplatok";
            }
            else if (druh == "3")
            {
                InputDruhPopis.CurrentText = "Dov.predpis";
            }
            else if (druh == "8")
            {
                InputDruhPopis.CurrentText = "Pokuta";
            }
            else if (druh == "7")
            {
                InputDruhPopis.CurrentText = "Sankčný úrok";
            }
            else if (druh == "6")
            {
                InputDruhPopis.CurrentText = "Daň";
            }
            else if (druh == "5")
            {
                InputDruhPopis.CurrentText = "Zálohová platba";
            }
            else if (druh == "4")
            {
                InputDruhPopis.CurrentText = "Úrok";
            }
            else
            {
                InputDruhPopis.CurrentText = " ";
            }
        }

        return XSharp.__Usual._NIL;
    }

    /// <summary>
    /// Values come from the edit controls, while the row id and stored sum come from the current
    /// row of oAktBrowser's server.
    /// </summary>
    public virtual XSharp.__Usual UpdateOkno(params XSharp.__Usual[] args)
    {
        string cSQLStmt = "";
        bool lOk;
        object browserServer = XSharp.__Usual.ToObject(RT.IVarGet(oAktBrowser, "server"));

        string crc = Core.AllTrim((string)oDCrodcis.CurrentText);
        // The number is formatted to width 13 with two decimals, trimmed, and any comma is changed
        // to a dot so SQL reads it as a decimal literal; a sum shown as 12,50 becomes "12.50".
        string cSuma = RT.StrTran(Core.AllTrim(RT.Str(oDCsuma.Value, 13, 2)), ",", ".");
        // This is 1 only when the edited sum differs from the stored one, and it decides whether a
        // journal entry is written.
        int nSumaOrd = RT.IVarGet(browserServer, "suma") == oDCsuma.Value ? 0 : 1;
        string cDruh = Core.AllTrim((string)InputDruh.Value);

        // Each fragment opens a quoted value that the next fragment's leading quote closes, so the
        // quotes must stay paired when columns are added or reordered.
        cSQLStmt = "update " + Global.Functions.G_DBUHRADY + " set rodcis='" + EscapeSql(crc) + "'";
        cSQLStmt = cSQLStmt + ",rodcis1='" + EscapeSql(Core.AllTrim((string)oDCrodcis1.CurrentText)) + "'";
        cSQLStmt = cSQLStmt + ",podnik='" + EscapeSql(Core.AllTrim((string)EnterpriseEdit.CurrentText));
        cSQLStmt = cSQLStmt + "',kspopl='" + EscapeSql(Core.AllTrim((string)oDCKSPOPL.CurrentText));
        // The flag is stored as the text ".T." or ".F.".
        cSQLStmt = cSQLStmt + "',prav='" + ((bool)CheckCorrect.Value ? ".T." : ".F.");
        // varsym is written with the same rodcis value.
        cSQLStmt = cSQLStmt + "',varsym='" + EscapeSql(crc);
        cSQLStmt = cSQLStmt + "',suma=" + cSuma;
        cSQLStmt = cSQLStmt + ",byty=" + RT.StrTran(Core.AllTrim(RT.Str(oDCbyty.Value, 16, 3)), ",", ".");
        cSQLStmt = cSQLStmt + ",stavby=" + RT.StrTran(Core.AllTrim(RT.Str(oDCstavby.Value, 16, 3)), ",", ".");
        cSQLStmt = cSQLStmt + ",pozemky=" + RT.StrTran(Core.AllTrim(RT.Str(LandEdit.Value, 16, 3)), ",", ".");
        // pes, aup and aun are written only for years from 2013, and kspopl1 only from 2015.
        if (RT.Val(Global.Functions.G_ROK) >= 2013)
        {
            cSQLStmt = cSQLStmt + ",pes=" + RT.StrTran(Core.AllTrim(RT.Str(PesEdit.Value, 13, 2)), ",", ".");
            cSQLStmt = cSQLStmt + ",aup=" + RT.StrTran(Core.AllTrim(RT.Str(oDCaup.Value, 13, 2)), ",", ".");
            cSQLStmt = cSQLStmt + ",aun=" + RT.StrTran(Core.AllTrim(RT.Str(oDCaun.Value, 13, 2)), ",", ".");
        }

        // A date whose first character sorts before "0", such as a leading space, is stored as ten
        // spaces.
        if (string.CompareOrdinal(RT.SubStr(PaymentDateEdit.CurrentText, 1, 1), "0") < 0)
        {
            cSQLStmt = cSQLStmt + ",datuhr='" + Core.Space(10);
        }
        else
        {
            cSQLStmt = cSQLStmt + ",datuhr='" + EscapeSql(Core.AllTrim((string)PaymentDateEdit.CurrentText));
        }
        if (string.CompareOrdinal(RT.SubStr(oDCDATPREV.CurrentText, 1, 1), "0") < 0)
        {
            cSQLStmt = cSQLStmt + "',datprev='" + Core.Space(10);
        }
        else
        {
            cSQLStmt = cSQLStmt + "',datprev='" + EscapeSql(Core.AllTrim((string)oDCDATPREV.CurrentText));
        }
        cSQLStmt = cSQLStmt + "',popis='" + EscapeSql(Core.AllTrim((string)oDCPOPIS.CurrentText));

        // Every edit resets stav to E followed by four spaces, which clears any split marker.
        cSQLStmt = cSQLStmt + "',stav='E    '";
        if (RT.Val(Global.Functions.G_ROK) >= 2015)
        {
            cSQLStmt = cSQLStmt + ",kspopl1='" + EscapeSql(Core.AllTrim((string)oDCKSPOPL1.CurrentText)) + "'";
        }
        cSQLStmt = cSQLStmt + " where Id='" + EscapeSql((string)RT.IVarGet(browserServer, "id")) + "'";

        lOk = (bool)RT.Send(Owner, "StmtExec", cSQLStmt);

        if (!lOk)
        {
            RT.Send(Owner, "Rollback");
            return XSharp.__Usual._NIL;
        }

        // The owner is told to commit only when G_Trigger is set.
        if (Global.Functions.G_Trigger)
        {
            RT.Send(Owner, "Commit");
        }

        // cDruh selects the recalculation for codes 4, 9, 3, 8 and 7. Any other code, such as 5 or
        // 6, triggers none.
        if (XSharp.__Usual.__InexactEquals(cDruh, "4"))
        {
            RT.Send(Owner, "AktualizujUrok", RT.Val(crc));
        }
        else if (XSharp.__Usual.__InexactEquals(cDruh, "9"))
        {
            RT.Send(Owner, "AktualizujNedoplatok", RT.Val(crc));
        }
        else if (XSharp.__Usual.__InexactEquals(cDruh, "3"))
        {
            RT.Send(Owner, "AktualizujDovpredpis", RT.Val(crc));
        }
        else if (XSharp.__Usual.__InexactEquals(cDruh, "8"))
        {
            RT.Send(Owner, "AktualizujPokutu", RT.Val(crc));
        }
        else if (XSharp.__Usual.__InexactEquals(cDruh, "7"))
        {
            RT.Send(Owner, "AktualizujPenale", RT.Val(crc));
        }

        if (BolaZmena)
        {
            if (nSumaOrd == 1)  // len ked bola zmena sumy na uhrade vypisem
            {
                // The journal gets code "U" with the new sum and the previous stored sum.
                RT.Send(Owner, "P_Zurnal", RT.IVarGet(browserServer, "id"), Global.Functions.CCODE, RT.Val(crc), "U", "M", "uhrady", oDCsuma.Value, XSharp.__Usual._NIL, RT.IVarGet(browserServer, "suma"));
            }
            BolaZmena = false;
        }

        return XSharp.__Usual._NIL;
    }

    /// <summary>
    /// Doubling single quotes keeps values inside their SQL literals, and null is returned
    /// unchanged.
    /// </summary>
    private static string EscapeSql(string value)
    {
        return value == null ? value : value.Replace("'", "''");
    }
}
