/*
 * Edits one summary record, keyed by a tmst value, in the table named by G_DBNAME, and totals its
 * child rows in the matching "sub_" table. PreValidate lays out the form, stores the record's tmst
 * in P_MainTMST and, in correction mode, calls PrepocetDane and sets BolaZmena, which UpdAutPred
 * later clears. The menu handlers add, open, delete and describe records, and changes go through
 * Commit or Rollback on the owner or shell window. UpdAutPred writes every form field back in one
 * UPDATE that finds the row by its tmst.
 */
using System;
using System.Globalization;
using XSharp;
using VO;
using static XSharp.RT.Functions;
using static XSharp.Core.Functions;

/// <summary>
/// The W_Autpred2013 class.
/// </summary>
public partial class W_Autpred2013 : DataWindow
{
    /// <summary>
    /// Counts and sums the child rows whose tmst equals P_MainTMST, so that field must already hold
    /// the current record's tmst. The sum goes through EuroOdsekni into predpis, and the tax is
    /// predpis minus ulava, also passed through EuroOdsekni. For example, predpis 200 with
    /// ulavaperc 10 gives ulava 20 and P_DAN 180.
    /// </summary>
    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public virtual __Usual PrepocetDane(params __Usual[] args)
    {
        __Float nPredpis;
        int nPocet = (int)UTILDZN.Functions.SelectPocet("sub_" + Global.Functions.G_DBNAME, "tmst='" + P_MainTMST + "'");
        oDCpocet.Value = nPocet;
        nPredpis = (__Float)UTILDZN.Functions.SelectValueNumeric("sub_" + Global.Functions.G_DBNAME, "sum(predpis) as predpis", "tmst='" + P_MainTMST + "'");
        oDCpredpis.Value = UTILDZN.Functions.EuroOdsekni(nPredpis);
        // When the percentage is zero or negative, ulava is not recomputed, so a value typed in by
        // hand still counts.
        if (oDCulavaperc.Value > 0)
        {
            oDCulava.Value = oDCpredpis.Value / 100 * oDCulavaperc.Value;
        }
        oDCP_DAN.Value = UTILDZN.Functions.EuroOdsekni(oDCpredpis.Value - oDCulava.Value);
        return oDCP_DAN.Value;
    }

    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public override __Usual PreValidate(params __Usual[] args)
    {
        base.PreValidate();
        // With no RODCIS, or RODCIS at 0, none of the layout below is applied.
        if (__Usual.__InexactEquals(oDCRODCIS.Value, 0) || __Usual.__InexactEquals(oDCRODCIS.Value, __Usual._NIL))
        {
            return this;
        }

        if (Empty(oDCziadzlav.Value))
        {
            oDCziadzlav.Hide();
            oDCtxtObec.Hide();
        }
        else
        {
            oDCziadzlav.Show();
            oDCtxtObec.Show();
        }

        // P_MainTMST is set here, before the correction branch at the end calls PrepocetDane,
        // which filters by it.
        if (!Empty(TimestampEdit.Value))
        {
            P_MainTMST = (string)TimestampEdit.Value;
            NaplnSubAutpred();
        }

        if (Global.Functions.G_IbaCitanie)
        {
            oCCbtnsubPridaj.Hide();
            oCCbtnsubVymaz.Hide();
            oCCbtnSubZmena.Hide();
            oCCbtnsubKopia.Hide();
            oCCbtnSubZanik.Hide();
        }

        // An empty rodcis1 leaves P_Rodcis1 with whatever value it had before.
        if (!Empty(oDCrodcis1.Value))
        {
            P_Rodcis1 = (int)oDCrodcis1.Value;
        }

        // A negative RODCIS gets its own label and colours; zero never reaches this point.
        if (oDCRODCIS.Value < 0)
        {
            oDCtxtKS.Value = "NEDAŇOVÝ OBJEKT";
            oDCtxtKS.Background = new Brush(new Color(6));
            oDCtxtKS.TextColor = new Color(4);
        }
        else
        {
            if (Global.Functions.G_DBNAME == "AUTNEVYH")
            {
                oDCtxtKS.Value = "Nevýherné automaty";
            }
            else
            {
                oDCtxtKS.Value = "Predajné automaty";
            }
            oDCtxtKS.Background = new Brush(6);
            oDCtxtKS.TextColor = new Color(1);
        }
        // Only the two correction captions recalculate the totals and mark the form as changed.
        if (__Usual.__InexactEquals(this.Caption, "[Aut.predajné-oprava]") ||
            __Usual.__InexactEquals(this.Caption, "[Aut.nevýherné-oprava]"))
        {
            PrepocetDane();
            BolaZmena = true;
        }
        return __Usual._NIL;
    }

    /// <summary>
    /// Creates a new record whose rodcis1 is one above the highest rodcis1 matching the owner's
    /// current WHERE clause, so a maximum of 7 gives 8. Ins receives that number and returns the
    /// new tmst. An empty tmst rolls back. Otherwise the change is committed, the list is reopened
    /// on the new tmst and Rôzne_Oprava opens it for editing.
    /// </summary>
    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public virtual __Usual Rôzne_Nová_veta(params __Usual[] x)
    {
        __Usual cWhere;
        int nPocetViet;
        string cTmst = "";

        cWhere = __InternalSend(this.Owner, "ZistiWhere", IVarGet(__Usual.ToObject(Server), "SQLString"));

        SQLSelect c1 = new SQLSelect("select POcetViet=Max(rodcis1) from " + Global.Functions.G_DBNAME + "  where " + cWhere, Global.Functions.oSpojenie1);
        c1.Execute();

        // When ShowSelError_xide returns false, the method stops before any insert or transaction
        // call.
        if (!UTILDZN.Functions.ShowSelError_xide(false, false, c1))
        {
            return __Usual._NIL;
        }

        nPocetViet = (int)(c1.FIELDGET(ColumnSymbols._pocetviet) + 1);
        c1.Close();

        __InternalSend(Global.Functions.oHodinyOkno, "Info", "AutPred", "Nová veta");
        __InternalSend(this.Owner, "ZistiIdentUdaje", IVarGet(__Usual.ToObject(Server), "ks"));

        cTmst = (string)this.Ins(nPocetViet);
        if (Len(cTmst) == 0)
        {
            __InternalSend(this.Owner, "Rollback");
            return __Usual._NIL;
        }

        // Commit happens only after Ins has produced a tmst. The reopen below depends on that
        // tmst.
        __InternalSend(this.Owner, "Commit");

        UTILDZN.Functions.SP4_ReOpenPoplatokOkno(__Usual._NIL, cTmst, __Usual._NIL, __Usual._NIL, __Usual._NIL, this);
        if (base.oAktBrowser != null) NaplnAutPred();	// chosen in the edit form: its fields follow the list to the new record, its machines and tmst (OK's) too
        this.Rôzne_Oprava();
        __InternalSend(Global.Functions.oHodinyOkno, "hide");
        return this;
    }

    /// <summary>
    /// When the server is at both BOF and EOF, the selection is empty, so there is nothing to open.
    /// </summary>
    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public virtual __Usual Rôzne_Oprava(params __Usual[] x)
    {
        object oWComWindow;

        if (IVarGet(__Usual.ToObject(Server), "BOF") && IVarGet(__Usual.ToObject(Server), "EOF"))
        {
            UTILDZN.Functions.OZT("Oznam", "Prázdny výber");
            return __Usual._NIL;
        }

        // The new window gets this window as an argument and receives P_MainTMST before it is
        // shown. EnableAutPred and StavRiadok are sent only after show.
        oWComWindow = new W_Autpred2013(this.Owner, __Usual._NIL, __Usual._NIL, this);
        IVarPut(oWComWindow, "Size", Global.Functions.G_POPL_SIZE);
        IVarPut(oWComWindow, "Origin", new Point(1, 1));
        IVarPut(oWComWindow, "P_MainTMST", P_MainTMST);

        __InternalSend(oWComWindow, "show");
        __InternalSend(oWComWindow, "EnableAutPred");
        __InternalSend(oWComWindow, "StavRiadok", this);
        return this;
    }

    /// <summary>
    /// Deletes the current record only when no child rows share its tmst and the user confirms.
    /// Before deleting, it works out which tmst the list should move to afterwards.
    /// </summary>
    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public virtual __Usual Rôzne_Vymaž_vetu(params __Usual[] x)
    {
        __Usual nRecNo;
        string cNewTmst, cOldTmst, cSql;
        int nCount, nPocet;
        TextBox oMsg;

        nRecNo = IVarGet(__Usual.ToObject(Server), "RECNO");
        cNewTmst = "";
        cOldTmst = "";
        cSql = "";
        nCount = (int)IVarGet(__Usual.ToObject(Server), "reccount");
        cOldTmst = (string)IVarGet(__Usual.ToObject(Server), "tmst");

        nPocet = (int)UTILDZN.Functions.SelectPocet("sub_" + Global.Functions.G_DBNAME, "tmst='" + cOldTmst + "'");
        if (nPocet > 0)
        {
            UTILDZN.Functions.OZT("Vymazanie je blokované", "Počet automatov:" + AllTrim(Str(nPocet)));
            return __Usual._NIL;
        }

        oMsg = new TextBox(this.Owner, "Vymazanie", "Skutocne chceš vymazať ?");
        oMsg.Type = 36;
        // Any dialog result other than 6 leaves the record in place.
        if (__Usual.__InexactNotEquals(oMsg.Show(), 6))
        {
            return __Usual._NIL;
        }

        if (Global.Functions.G_DBNAME == "AUTNEVYH")
        {
            __InternalSend(Global.Functions.oHodinyOkno, "Info", "Aut.nevýherné", "Vymazanie vety");
        }
        else
        {
            __InternalSend(Global.Functions.oHodinyOkno, "Info", "Aut.predajné", "Vymazanie vety");
        }

        // The last record, for example record 5 of 5, moves to "EOF". Record 2 of 5 takes record
        // 3's tmst. The skip back returns the server to the record being deleted. If the forward
        // skip reaches EOF, cNewTmst stays empty.
        if (__Usual.__InexactEquals(nRecNo, nCount))
        {
            cNewTmst = "EOF";
        }
        else
        {
            __InternalSend(Server, "skip");
            if (!IVarGet(__Usual.ToObject(Server), "EOF"))
            {
                cNewTmst = (string)IVarGet(__Usual.ToObject(Server), "tmst");
                __InternalSend(Server, "skip", -1);
            }
        }

        cSql = "delete from " + Global.Functions.G_DBNAME + "  where tmst='" + cOldTmst + "'";
        if (!__InternalSend(this.Owner, "StmtExec", cSql))
        {
            __InternalSend(this.Owner, "Rollback");
            return __Usual._NIL;
        }
        // nCount becomes the number of records left. At zero the window closes through _Návrat(-1)
        // instead of being reopened.
        nCount--;

        __InternalSend(this.Owner, "Commit");

        if (nCount == 0)
        {
            __InternalSend(Global.Functions.oHodinyOkno, "hide");
            this._Návrat(-1);
            return __Usual._NIL;
        }

        UTILDZN.Functions.SP4_ReOpenPoplatokOkno(__Usual._NIL, cNewTmst, __Usual._NIL, __Usual._NIL, __Usual._NIL, this);
        if (base.oAktBrowser != null) NaplnAutPred();	// the edit form shows the row the list moved to, its machines and tmst (OK's)
        __InternalSend(Global.Functions.oHodinyOkno, "hide");
        return this;
    }

    /// <summary>
    /// In browse view the current column's name is passed to InfoSQL. In any other view,
    /// pFokusMenoDBFPrem is passed.
    /// </summary>
    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public virtual __Usual Rôzne_Info(params __Usual[] x)
    {
        UTILDZN.Functions.InfoSQL(this, Global.Functions.oShellOkno, __Usual._NIL,
                 (__Symbol)CurrentView == ColumnSymbols._browseview
                     ? IVarGet(__Usual.ToObject(IVarGet(__Usual.ToObject(Browser), "CurrentColumn")), "Name")
                     : (__Usual)Global.Functions.pFokusMenoDBFPrem);

        return this;
    }

    /// <summary>
    /// Writes all form fields into the row whose tmst comes from pPointer. When pPointer is
    /// omitted, it comes from oAktBrowser's server. Returns false after a rollback if RODCIS or
    /// rodcis1 is not numeric or if the statement fails. Otherwise it commits and returns true.
    /// </summary>
    [XSharp.Internal.ClipperCallingConvention(new string[] { "ppointer" })]
    public virtual __Usual UpdAutPred(params __Usual[] x)
    {
        int nArgs = x == null ? 0 : x.Length;
        __Usual pPointer = nArgs < 1 ? __Usual._NIL : x[0];
        bool lRet;
        string cSql;
        string cRodcis, cRodcis1;

        try
        {
            cSql = "";

            if (__Usual.__InexactEquals(pPointer, __Usual._NIL))
            {
                pPointer = IVarGet(oAktBrowser, "server");
            }

            cRodcis = SqlNumber(AllTrim((string)oDCRODCIS.CurrentText));
            cRodcis1 = SqlNumber(AllTrim((string)oDCrodcis1.CurrentText));
            if (cRodcis == null || cRodcis1 == null)
            {
                __InternalSend(Global.Functions.oShellOkno, "Rollback");
                return false;
            }

            cSql = "update " + Global.Functions.G_DBNAME + "  set RODCIS=" + cRodcis;
            cSql += ",rodcis1=" + cRodcis1;
            cSql += ",priezvisko='" + SqlText(AllTrim((string)oDCPRIEZVISKO.CurrentText));
            cSql += "',ks='" + SqlText(AllTrim((string)oDCKS.CurrentText));
            // Logical fields are stored as the text ".T." or ".F.".
            cSql += "',prav='" + (!oDCPrav.Value ? ".F." : ".T.");
            cSql += "',ciskon='" + SqlText(AllTrim((string)oDCciskon.CurrentText));
            cSql += "',ziadzlav='" + SqlText(AllTrim((string)oDCziadzlav.CurrentText));
            cSql += "',splatnost='" + SqlText(AllTrim((string)oDCsplatnost.CurrentText));
            // Str with two decimals can produce a comma as the decimal separator. StrTran turns it
            // into a dot, so 12,50 is written as 12.50.
            cSql += "',pocet=" + StrTran(AllTrim(Str(oDCpocet.Value, 13, 2)), ",", ".") + ",";
            cSql += "ulavaperc=" + StrTran(AllTrim(Str(oDCulavaperc.Value, 13, 2)), ",", ".") + ",";
            cSql += "ulava=" + StrTran(AllTrim(Str(oDCulava.Value, 13, 2)), ",", ".") + ",";
            cSql += "predpis=" + StrTran(AllTrim(Str(oDCpredpis.Value, 13, 2)), ",", ".") + ",";
            cSql += "p_dan=" + StrTran(AllTrim(Str(oDCP_DAN.Value, 13, 2)), ",", ".") + ",";
            cSql += "pozn='" + SqlText(AllTrim((string)oDCPOZN.Value)) + "'";
            cSql += ",uhrp_dan=" + StrTran(AllTrim(Str(oDCuhrp_dan.Value, 13, 2)), ",", ".") + ",";
            cSql += "zvysp_dan=" + StrTran(AllTrim(Str(oDCzvysp_dan.Value, 13, 2)), ",", ".") + ",";
            cSql += "spolu=" + StrTran(AllTrim(Str(oDCspolu.Value, 13, 2)), ",", ".") + ",";
            cSql += "dop_vym='" + (!oDCdop_vym.Value ? ".F." : ".T.") + "'";
            cSql = (string)(cSql + (" where tmst='" + IVarGet(__Usual.ToObject(pPointer), "tmst") + "'"));

            lRet = __InternalSend(Global.Functions.oShellOkno, "StmtExec", cSql);
            if (!lRet)
            {
                __InternalSend(Global.Functions.oShellOkno, "Rollback");
                return false;
            }

            // BolaZmena is cleared only after the UPDATE succeeds, so a failed save leaves the
            // form marked as changed.
            if (BolaZmena)
            {
                BolaZmena = false;
            }
            __InternalSend(Global.Functions.oShellOkno, "Commit");
        }
        finally
        {
            // Runs on every exit, including the early false returns, and copies pPointer, possibly
            // defaulted, back into the caller's argument slot.
            if (nArgs >= 1)
            {
                x[0] = pPointer;
            }
        }

        return true;
    }

    /// <summary>
    /// Null becomes empty, and each single quote is doubled so it can sit inside a quoted SQL
    /// literal: a'b becomes a''b.
    /// </summary>
    private static string SqlText(string value)
    {
        return (value ?? "").Replace("'", "''");
    }

    /// <summary>
    /// Parses with the invariant culture and NumberStyles.Number, so a dot is the decimal point and
    /// a comma is read as a group separator, for example "1,000" gives "1000". Blank or non-numeric
    /// text returns null. UpdAutPred then rolls back and returns false.
    /// </summary>
    private static string SqlNumber(string value)
    {
        decimal number;
        if (!decimal.TryParse((value ?? "").Trim(), NumberStyles.Number, CultureInfo.InvariantCulture, out number))
        {
            return null;
        }
        return number.ToString(CultureInfo.InvariantCulture);
    }
}
