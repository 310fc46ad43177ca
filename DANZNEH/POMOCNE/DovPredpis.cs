/*
 * Deletes, saves and pairs overpayments for rows of the dovpredpis table shown in this form, with
 * each row identified by its tmst column. Each action builds SQL text and runs it through
 * StmtExec. On failure it calls Rollback; on success it writes a P_Zurnal entry and commits. After
 * a delete or a pairing change, SP4_ReOpenPomSQL reloads the list, positioned on a tmst value.
 * UpdateOkno runs its updates and journal entry without calling Commit itself.
 */
using System;
using XSharp;
using VO;
using RT = XSharp.RT.Functions;
using Core = XSharp.Core.Functions;

public partial class DovPredpis : VO.DataWindow
{
    /// <summary>
    /// Deletes the current row, but only if nothing has been paid on it and the user confirms.
    /// Before deleting, it records the tmst of the following row so the reloaded list can be
    /// positioned there.
    /// </summary>
    public virtual __Usual Rôzne_Vymaž_vetu(params __Usual[] args)
    {
        POMOCNE.Functions.ZoznamNaRiadokFormy(this);	// a form whose Nová veta left the list on the new row deletes the row it shows
        object server = __Usual.ToObject(Server);
        __Usual rodcis = RT.IVarGet(server, "rodcis");
        __Usual amount = RT.IVarGet(server, "dovpredpis");
        __Usual recordCount = RT.IVarGet(server, "RecCount");
        __Usual recordNumber = RT.IVarGet(server, "RECNO");
        __Usual nextTmst = default;

        // A row counts as paid when its amount is positive and zvysok differs from it. For
        // example, dovpredpis 50 with zvysok 20 means 30 was paid, so the delete is blocked. A
        // zero or negative amount never blocks.
        bool isPaid = amount > 0 && __Usual.__InexactNotEquals(amount, RT.IVarGet(server, "zvysok"));
        if (isPaid)
        {
            DialogUtils.Functions.OZT(new __Usual[] { "Vymazanie je blokované", "Zruš úhradu alebo párovanie úhrady" });
            return __Usual._NIL;
        }

        TextBox confirmBox = new TextBox(new __Usual[] { Owner, "Vymazanie", "Skutocne chceš vymazať ?" });
        RT.IVarPut(confirmBox, "Type", 36);
        // Any reply other than 6 cancels the delete before anything is changed.
        if (__Usual.__InexactNotEquals(RT.__InternalSend(confirmBox, "show", new __Usual[0]), 6))
        {
            return __Usual._NIL;
        }

        RT.__InternalSend(Global.Functions.oHodinyOkno, "Info", new __Usual[] { "Dovyrubený predpis", "Vymazanie" });
        __Usual tmst = RT.IVarGet(server, "tmst");

        // When the current row is the last by record number, "EOF" is passed as the position for
        // reopening the list.
        if (__Usual.__InexactEquals(recordNumber, recordCount))
        {
            nextTmst = "EOF";
        }
        else
        {
            // Steps forward only to read the next row's tmst, then steps back. If the step lands
            // on EOF, nextTmst keeps its default and no step back is made.
            RT.__InternalSend(Server, "skip", new __Usual[0]);
            if (!(bool)RT.IVarGet(server, "EOF"))
            {
                nextTmst = RT.IVarGet(server, "tmst");
                RT.__InternalSend(Server, "skip", new __Usual[] { -1 });
            }
        }

        __Usual deleteSql = "delete from dovpredpis where tmst='";
        // The delete matches on the tmst read before the cursor moved.
        deleteSql = deleteSql + (tmst + "'");
        bool executed = (bool)RT.__InternalSend(Owner, "StmtExec", new __Usual[] { deleteSql });
        if (!executed)
        {
            RT.__InternalSend(Global.Functions.oHodinyOkno, "hide", new __Usual[0]);
            RT.__InternalSend(Owner, "Rollback", new __Usual[0]);
            return __Usual._NIL;
        }

        // The local count decides whether anything is left. At zero, the form returns via _Návrat
        // instead of reloading an empty list.
        recordCount = recordCount - 1;
        // Journal code "V" with 0 as the new value and the deleted amount as the old one.
        RT.__InternalSend(Owner, "P_Zurnal", new __Usual[] { tmst, Global.Functions.CCODE, rodcis, "V", "M", "dovpredpis", 0, __Usual._NIL, amount });
        RT.__InternalSend(Owner, "Commit", new __Usual[0]);

        if (__Usual.__InexactEquals(recordCount, 0))
        {
            RT.__InternalSend(Global.Functions.oHodinyOkno, "hide", new __Usual[0]);
            _Návrat(new __Usual[0]);
            return __Usual._NIL;
        }

        POMOCNE.Functions.SP4_ReOpenPomSQL(new __Usual[] { __Usual._NIL, nextTmst, __Usual._NIL, __Usual._NIL, this });
        RT.__InternalSend(Global.Functions.oHodinyOkno, "hide", new __Usual[0]);
        return __Usual._NIL;
    }

    /// <summary>
    /// Writes every edited control back into the browser's current row with one UPDATE keyed on its
    /// tmst. A second UPDATE may then set id_mcasti, and a journal entry is added when the amount
    /// changed.
    /// </summary>
    public virtual __Usual UpdateOkno(params __Usual[] args)
    {
        __Usual BrowserField(string name) => RT.IVarGet(__Usual.ToObject(RT.IVarGet(oAktBrowser, "server")), name);
        string TrimmedText(TextControl control) => Core.AllTrim((string)control.CurrentText);
        string NumberText(TextControl control) => Core.AllTrim(RT.Str(new __Usual[] { RT.Val(TrimmedText(control)) }));
        // Doubles single quotes so that text like O'Neil stays inside the SQL string literal.
        string EscapeQuotes(string text) => (text ?? "").Replace("'", "''");
        // Formats a number 14 wide with 2 decimals, trims it and swaps commas for dots, so 1234.5
        // becomes "1234.50".
        string FormatAmount(__Usual value) => RT.StrTran(new __Usual[] { Core.AllTrim(RT.Str(new __Usual[] { value, 14, 2 })), ",", "." });
        // A date control counts as blank when its first character sorts below "0", such as a
        // leading space.
        bool IsBlankDate(TextControl control) => RT.__StringCompare(RT.SubStr(new __Usual[] { control.CurrentText, 1, 1 }), "0") < 0;

        string sql = "";
        bool executed;
        string rodcis = NumberText(oDCRODCIS);
        // Captured before the UPDATE runs, by comparing the server's stored amount with the
        // control's value.
        bool amountChanged = !(BrowserField("dovpredpis") == oDCdovpredpis.Value);

        sql = "update dovpredpis set rodcis=" + rodcis;
        sql += ",rodcis1=" + NumberText(oDCrodcis1);
        sql += ",rodcis2='" + EscapeQuotes(TrimmedText(oDCrodcis2));
        sql += "',priezvisko='" + EscapeQuotes(TrimmedText(oDCPRIEZVISKO));
        sql += "',ks='" + EscapeQuotes(TrimmedText(oDCKS));
        // The logical PRAV control is stored as the text ".T." or ".F.".
        sql += "',prav='" + ((bool)oDCPRAV.Value ? ".T." : ".F.");
        sql += "',dovpredpis=" + FormatAmount(oDCdovpredpis.Value);
        sql += ",zvysok=" + FormatAmount(oDCzvysok.Value);
        sql += ",uhrady=" + FormatAmount(oDCuhrady.Value);
        sql += ",ulava=" + FormatAmount(oDCulava.Value);
        sql += ",povdovpredpis=" + FormatAmount(oDCpovdovpredpis.Value);
        sql += ",rok='" + EscapeQuotes(TrimmedText(oDCROK));

        if (IsBlankDate(oDCdatvyrub))
        {
            // A blank date is written as ten spaces, not as an empty string.
            sql += "',datvyrub='" + Core.Space(10u);
        }
        else
        {
            sql += "',datvyrub='" + EscapeQuotes(TrimmedText(oDCdatvyrub));
        }

        if (IsBlankDate(oDCdatstorno))
        {
            sql += "',datstorno='" + Core.Space(10u);
        }
        else
        {
            sql += "',datstorno='" + EscapeQuotes(TrimmedText(oDCdatstorno));
        }

        sql += "',popis='" + EscapeQuotes(TrimmedText(oDCpopis)) + "'";
        sql += ",a_rok='" + Global.Functions.A_ROK + "'";

        // These three columns are written only for this G_VERSION value.
        if (RT.__StringEquals(Global.Functions.G_VERSION, "Example District"))
        {
            sql += ",ciskon='" + EscapeQuotes(Core.AllTrim((string)oDCciskon.Value)) + "'";
            sql += ",cisrozh='" + EscapeQuotes(Core.AllTrim((string)oDCcisrozh.Value)) + "'";
            sql += ",datrozh='" + RT.DToC((__Date)oDCDATROZH.Value) + "'";
        }

        sql += ",byty=" + FormatAmount(oDCbyty.Value);
        sql += ",stavby=" + FormatAmount(oDCstavby.Value);
        sql += ",pozemky=" + FormatAmount(oDCpozemky.Value);
        sql += ",pes=" + FormatAmount(oDCpes.Value);
        sql += ",aup=" + FormatAmount(oDCaup.Value);
        sql += ",aun=" + FormatAmount(oDCaun.Value);
        sql = (string)(sql + (" where tmst='" + BrowserField("tmst") + "'"));

        executed = (bool)RT.__InternalSend(Owner, "StmtExec", new __Usual[] { sql });
        if (!executed)
        {
            RT.__InternalSend(Owner, "Rollback", new __Usual[0]);
            return __Usual._NIL;
        }

        // From year 2013, with G_DANZNEHN set, id_mcasti is forced to G_ROZDEL, except for rows
        // already in district 2, 31, 23 or 24. Otherwise, only the listed users may set it from
        // the form's control.
        if (RT.Val(Global.Functions.G_ROK) >= 2013 && Global.Functions.G_DANZNEHN)
        {
            sql = "update dovpredpis set id_mcasti=" + Core.AllTrim(RT.Str(new __Usual[] { Global.Functions.G_ROZDEL }));
            sql = (string)(sql + (" where tmst='" + BrowserField("tmst") + "'"));
            sql += " and id_mcasti not in (2,31,23,24)";
            executed = (bool)RT.__InternalSend(Owner, "StmtExec", new __Usual[] { sql });
            if (!executed)
            {
                RT.__InternalSend(Owner, "Rollback", new __Usual[0]);
                return __Usual._NIL;
            }
        }
        else if (Global.Functions.G_THINK
            || RT.__StringEquals(Core.Lower(Global.Functions.CCODE), "sampleuser")
            || RT.__StringEquals(Core.Lower(Global.Functions.SQL_KOD_LOGIN), "sampleuser"))
        {
            sql = "update dovpredpis set id_mcasti=" + Core.AllTrim(RT.Str(new __Usual[] { oDCid_mcasti.Value }));
            sql = (string)(sql + (" where tmst='" + BrowserField("tmst") + "'"));
            executed = (bool)RT.__InternalSend(Owner, "StmtExec", new __Usual[] { sql });
            if (!executed)
            {
                RT.__InternalSend(Owner, "Rollback", new __Usual[0]);
                return __Usual._NIL;
            }
        }

        // The journal records only amount changes, and BolaZmena is cleared whether or not an
        // entry was written.
        if (BolaZmena)
        {
            if (amountChanged)
            {
                RT.__InternalSend(Owner, "P_Zurnal", new __Usual[] { BrowserField("tmst"), Global.Functions.CCODE, oDCRODCIS.Value, "U", "M", "dovpredpis", oDCdovpredpis.Value, __Usual._NIL, BrowserField("dovpredpis") });
            }
            BolaZmena = false;
        }
        return __Usual._NIL;
    }

    /// <summary>
    /// Starts pairing the current row's negative remainder, an overpayment, with the payer's tax
    /// via ParovaniePreplatkuSDanou, then reloads the list on the same tmst.
    /// </summary>
    public virtual __Usual Užívateľ__1(params __Usual[] args)
    {
        string tmst = (string)RT.__InternalSend(Server, "FIELDGET", new __Usual[] { FormFieldSymbols._tmst });
        __Float remainder = (__Float)RT.__InternalSend(Server, "FIELDGET", new __Usual[] { FormFieldSymbols.Remainder });
        string rodcis2 = (string)RT.__InternalSend(Server, "FIELDGET", new __Usual[] { FormFieldSymbols._rodcis2 });
        if (RT.Empty(rodcis2))
        {
            // An empty rodcis2 is passed on as "0".
            rodcis2 = "0";
        }

        // A remainder of 0 or more is refused. For example, -25.00 goes ahead, while 10.00 only
        // shows a message.
        if (remainder >= 0.0)
        {
            DialogUtils.Functions.OZT(new __Usual[] { "Suma:" + RT.Str(new __Usual[] { remainder, 14, 2 }), "Suma nie je preplatok" });
            return __Usual._NIL;
        }

        POMOCNE.Functions.ParovaniePreplatkuSDanou(new __Usual[] { "dovpredpis", remainder, default(__Float), rodcis2, tmst, new __Usual(oAktBrowser) });
        POMOCNE.Functions.SP4_ReOpenPomSQL(new __Usual[] { __Usual._NIL, tmst, __Usual._NIL, __Usual._NIL, this });
        // Returns the form itself on success, and NIL when refused.
        return this;
    }

    public virtual __Usual Užívateľ__10(params __Usual[] args) => Global.Functions.oShellOkno.ZaPoplatnikaOkna(oAktBrowser as VO.Window ?? this, ZrusParovanieSNedoplatkom);	// the list's payer's rows, whom the register may have left since the list opened
    /// <summary>
    /// Removes the payment rows that paired this row's overpayment with an arrear, then
    /// recalculates the payer's rows and reloads the list.
    /// </summary>
    private __Usual ZrusParovanieSNedoplatkom()
    {
        __Usual tmst = RT.__InternalSend(Server, "FIELDGET", new __Usual[] { FormFieldSymbols._tmst });
        string sql = "";

        bool confirmed = (bool)DialogUtils.Functions.OznamOtazka(new __Usual[] { "Zrušenie párovania preplatku s nedoplatkom", "Chceš pokračovať ?" });
        if (!confirmed)
        {
            return __Usual._NIL;
        }

        // G_RODCIS is formatted 6 wide and trimmed. The match is limited to dd='DaP' rows whose
        // IDparuj is this row's tmst and whose popis starts with the pairing text.
        sql = "delete from " + Global.Functions.G_DBUHRADY + " where rodcis=" + Core.AllTrim(RT.Str(new __Usual[] { Global.Functions.G_RODCIS, 6 }));
        sql = (string)(sql + (" and " + Global.Functions.G_KSPodmienkaUhrady + " and dd='DaP' and IDparuj='" + tmst + "'"));
        sql += " and popis like 'Párovanie preplatku s nedoplatkom%'";

        // Execution, rollback and journal go through oShellOkno, while Commit and
        // AktualizujDovPredpis go through Owner.
        bool executed = (bool)RT.__InternalSend(Global.Functions.oShellOkno, "StmtExec", new __Usual[] { sql });
        if (!executed)
        {
            RT.__InternalSend(Global.Functions.oShellOkno, "Rollback", new __Usual[0]);
            // A failed delete returns an empty string instead of NIL.
            return "";
        }

        RT.__InternalSend(Global.Functions.oShellOkno, "P_Zurnal", new __Usual[] { tmst, Global.Functions.CCODE, Global.Functions.G_RODCIS, "D", "P", "uhrady", 0 });
        RT.__InternalSend(Owner, "Commit", new __Usual[0]);
        // Triggers stay off only while AktualizujDovPredpis recalculates the payer's rows, and are
        // switched back on before the list is reloaded.
        DialogUtils.Functions.SetTrigger(new __Usual[] { false });
        RT.__InternalSend(Owner, "AktualizujDovPredpis", new __Usual[] { Global.Functions.G_RODCIS });
        DialogUtils.Functions.SetTrigger(new __Usual[] { true });
        POMOCNE.Functions.SP4_ReOpenPomSQL(new __Usual[] { __Usual._NIL, tmst, __Usual._NIL, __Usual._NIL, this });
        return __Usual._NIL;
    }
}
