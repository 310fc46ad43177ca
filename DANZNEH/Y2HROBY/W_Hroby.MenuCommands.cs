/*
 * Menu and navigation handlers for the W_Hroby data window. The Užívateľ entries do one of three
 * things: open a second W_Hroby recomputed from the server's SQLString, show a DlgUhrady for the
 * current rodcis/rodcis1, or move the current record to another payer. That move, in
 * PoplZmenaVlastnika, reads the target rodcis from a Dialog and checks it in evidpopl. It then
 * rewrites the record keyed by its tmst, may relink rows in the TELVEREL tables, journals the
 * change and commits through Owner. The Rôzne handlers switch views and move the server's record
 * pointer, then refresh the caption via StavRiadok.
 */
using XSharp;
using XSharp.Internal;
using RT = XSharp.RT.Functions;
using CoreFn = XSharp.Core.Functions;

public partial class W_Hroby : VO.DataWindow
{
    /// <summary>
    /// Opens a new W_Hroby owned by the same Owner, sized by G_POPL_SIZE at origin 1,1, and has it
    /// run CelkPrepocet on this window's current SQLString. SP4_ReOpenPoplatokOkno is then called
    /// with this window.
    /// </summary>
    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual Užívateľ__1(params __Usual[] args)
    {
        object oDlg;

        oDlg = new W_Hroby(Owner, __Usual._NIL, __Usual._NIL, this);
        RT.IVarPut(oDlg, "Size", Global.Functions.G_POPL_SIZE);

        RT.IVarPut(oDlg, "Origin", new VO.Point(1, 1));

        RT.Send(oDlg, "CelkPrepocet", RT.IVarGet(__Usual.ToObject(Server), "SQLString"));

        UTILDZN.Functions.SP4_ReOpenPoplatokOkno(__Usual._NIL, __Usual._NIL, __Usual._NIL, __Usual._NIL, __Usual._NIL, this);
        return __Usual._NIL;
    }

    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual Užívateľ__2(params __Usual[] args)
    {
        object oDlg;

        oDlg = new W_Hroby(Owner, __Usual._NIL, __Usual._NIL, this);
        RT.IVarPut(oDlg, "Size", Global.Functions.G_POPL_SIZE);

        RT.IVarPut(oDlg, "Origin", new VO.Point(1, 1));

        // The only difference from Užívateľ__1 is the extra true passed as CelkPrepocet's second
        // argument.
        RT.Send(oDlg, "CelkPrepocet", RT.IVarGet(__Usual.ToObject(Server), "SQLString"), true);

        UTILDZN.Functions.SP4_ReOpenPoplatokOkno(__Usual._NIL, __Usual._NIL, __Usual._NIL, __Usual._NIL, __Usual._NIL, this);
        return __Usual._NIL;
    }

    /// <summary>
    /// Fills a DlgUhrady from the rodcis and rodcis1 of the current server record, then shows it.
    /// </summary>
    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual Užívateľ__6(params __Usual[] args)
    {
        object oDlg;

        oDlg = new DlgUhrady(this);
        RT.Send(oDlg, "NaplnView", RT.IVarGet(__Usual.ToObject(Server), "rodcis"), RT.IVarGet(__Usual.ToObject(Server), "rodcis1"));
        RT.Send(oDlg, "show");

        return __Usual._NIL;
    }

    /// <summary>
    /// Runs the payer move with the value of the RODCIS control. PoplZmenaVlastnika asks for its
    /// own target through a dialog.
    /// </summary>
    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual Užívateľ__7(params __Usual[] args)
    {
        PoplZmenaVlastnika(oDCRODCIS.Value);

        return __Usual._NIL;
    }

    /// <summary>
    /// Moves the current record, identified by its tmst, to the payer entered in a Dialog. Every
    /// early return before StmtExec leaves the database untouched, so no rollback is needed there.
    /// </summary>
    [ClipperCallingConvention(new string[] { "pov_rodcis" })]
    public virtual __Usual PoplZmenaVlastnika(params __Usual[] args)
    {
        int i, poc;
        int poc1;
        int nID;
        VO.SQLSelect oSelect;
        Dialog oDlg;
        string cS1;
        string cPriezvisko, cPrav;
        string cSQL;
        string cLic3, cTmstNovy;

        // RecCount is taken before the update, because the move can take the record out of this
        // list.
        poc = (int)RT.IVarGet(__Usual.ToObject(Server), "RecCount");
        oDlg = new Dialog(this);
        oDlg.Origin = new VO.Point(70, 65);
        oDlg.Show();

        // An empty rodcis in the dialog means cancel, and nothing is queried or written.
        if (RT.Empty(oDlg.P_RODCIS))
        {
            return __Usual._NIL;
        }

        poc1 = oDlg.P_RODCIS;

        // The target must exist in evidpopl and also appear in G_DBESKRATKA under the first
        // G_INDKS code. Its name and prav are copied from that row into the moved record.
        cS1 = "select priezvisko,prav from evidpopl where rodcis=" + RT.Str(poc1);
        cS1 += " and rodcis in (select rodcis from " + Global.Functions.G_DBESKRATKA + " where ks='" + (string)Global.Functions.G_INDKS[0] + "')";

        oSelect = new VO.SQLSelect(cS1, Global.Functions.oSpojenie1);
        oSelect.Execute();

        UTILDZN.Functions.ShowSelError_xide(false, false, oSelect);

        // BoF and EoF together mean the select returned no rows.
        if ((bool)oSelect.BoF && (bool)oSelect.EoF)
        {
            RT.Send(Owner, "WarningMessage", RT.Str(poc1, 5), "Var.symbol neexistuje v poplatku" + (string)Global.Functions.G_FORMAT[0]);
            oSelect.Close();
            return __Usual._NIL;
        }
        else
        {
            cPriezvisko = (string)oSelect.FIELDGET(FormControlNames._priezvisko);
            cPrav = (string)oSelect.FIELDGET(FormControlNames._prav);
        }
        oSelect.Close();

        cLic3 = (string)RT.IVarGet(__Usual.ToObject(Server), "tmst");
        // The new tmst keeps the first 21 characters and replaces the rest with 111. If that
        // equals the old value, 222 is used instead so the two always differ. Example: an old tmst
        // ending in 111 after position 21 gives a new one ending in 222.
        cTmstNovy = CoreFn.Left(cLic3, 21) + "111";

        if (RT.__StringEquals(cTmstNovy, cLic3))
        {
            cTmstNovy = CoreFn.Left(cLic3, 21) + "222";
        }

        i = 0;
        nID = 0;
        // i and nID stay 0 outside the Velrifen/ODPADY mode, and the bin confirmation is skipped.
        if (RT.__StringEquals(Global.Functions.G_VERSION, "Velrifen") && __Usual.__InexactEquals(Global.Functions.G_FORMAT_BEZ_ROK[0], "ODPADY"))
        {
            i = (int)RT.IVarGet(__Usual.ToObject(Server), "id_ulica");

            nID = (int)UTILDZN.Functions.SelectValueNumeric("ODPADY" + Global.Functions.G_ROK, "lozkokap", "tmst='" + cLic3 + "'");

            if (!(bool)UTILDZN.Functions.OznamOtazka("Prevod nádoby",
                "Chceš naozaj preniesť nádobu " + CoreFn.AllTrim(RT.Str(nID)) + " na poplatníka " + CoreFn.AllTrim(RT.Str(poc1)) + "/" + CoreFn.AllTrim(cPriezvisko) + " ? "))
            {
                return __Usual._NIL;
            }
        }

        cSQL = "update " + (string)Global.Functions.G_FORMAT[0] + " set rodcis=";
        cSQL = cSQL + CoreFn.AllTrim(RT.Str(poc1));
        // Apostrophes in the copied name and prav are doubled so the quoted SQL literals stay
        // closed.
        cSQL += ",priezvisko='" + (cPriezvisko ?? "").Replace("'", "''") + "'";
        cSQL += ",prav='" + (cPrav ?? "").Replace("'", "''") + "'";
        // rodcis1 becomes the next free number for the target payer: one more than its largest
        // rodcis1, or 0 when it has no rows. Example: existing values 0 and 1 give 2.
        cSQL += ",rodcis1=(select case when max(rodcis1) is null then 0 else max(rodcis1)+1 end from " + (string)Global.Functions.G_FORMAT[0] + " where rodcis=" + CoreFn.AllTrim(RT.Str(poc1)) + ")";

        cSQL = cSQL + " where tmst='" + (string)RT.IVarGet(__Usual.ToObject(Server), "tmst") + "'";

        // A failed update is rolled back and returns false instead of NIL.
        if (!(bool)RT.Send(Owner, "StmtExec", cSQL))
        {
            RT.Send(Owner, "Rollback");
            return false;
        }

        // Same mode test as for the confirmation. The *1 tables are moved from the old tmst to the
        // new one, and the bin row nID and property row i are set to stav Z.
        if (RT.__StringEquals(Global.Functions.G_VERSION, "Velrifen") && __Usual.__InexactEquals(Global.Functions.G_FORMAT_BEZ_ROK[0], "ODPADY"))
        {
            UTILDZN.Functions.UpdateTable("TELVEREL_NADOBY1",
                "tmstOdpady='" + cTmstNovy + "'", "tmstOdpady='" + cLic3 + "'", true);

            UTILDZN.Functions.UpdateTable("TELVEREL_NADOBY",
                "stav='Z'", "IdOdpadovaNadoba=" + CoreFn.AllTrim(RT.Str(nID)), true);

            UTILDZN.Functions.UpdateTable("TELVEREL_NEHNUTELNOSTI1",
                "tmstOdpady='" + cTmstNovy + "'", "tmstOdpady='" + cLic3 + "'", true);

            UTILDZN.Functions.UpdateTable("TELVEREL_NEHNUTELNOSTI",
                "stav='Z'", "IdNehnutelnost=" + CoreFn.AllTrim(RT.Str(i)), true);
        }

        // Journals the change with the record's tmst, CCODE, the server's rodcis, the flags U and
        // Z, the table name and the new rodcis.
        RT.Send(Owner, "P_Zurnal", RT.IVarGet(__Usual.ToObject(Server), "tmst"), Global.Functions.CCODE, RT.IVarGet(__Usual.ToObject(Server), "rodcis"), "U", "Z", Global.Functions.G_FORMAT[0], poc1);

        RT.Send(Owner, "Commit");
        // poc was read before the move. If the list showed a single record, it is closed through
        // _Návrat; otherwise the list is reopened so the moved record drops out.
        if (poc == 1 && oAktBrowser == this)
        {
            _Návrat();
        }
        else
        {
            if (oAktBrowser != this) EndWindow(true);	// run from the edit form: it closes without writing (as its Opustiť does), its list (the form's server) shows the payer's remaining rows
            UTILDZN.Functions.SP4_ReOpenPoplatokOkno(__Usual._NIL, __Usual._NIL, __Usual._NIL, __Usual._NIL, __Usual._NIL, this);
        }
        return __Usual._NIL;
    }

    [ClipperCallingConvention(new string[] { "oMouseEvent" })]
    public override __Usual MouseButtonDoubleClick(params __Usual[] args)
    {
        bool r;
        // r is true while the browse view is shown, so a double click toggles between the browse
        // and form views.
        r = (__Symbol)CurrentView == FormControlNames._browseview;
        // At returns 0 when oprava is absent from the caption. A window whose caption contains it
        // ignores double clicks.
        if (CoreFn.At("oprava", (string)Caption) < 1)
        {
            if (!r)
            {
                Rôzne_Riadok();
            }
            else
            {
                Rôzne_Obraz();
            }
        }
        return this;
    }

    /// <summary>
    /// Rewrites the caption of ppointer, or of this window when ppointer is NIL, into a status
    /// line. The status holds the bracketed part of the old caption, the record position, and any
    /// active filter and order.
    /// </summary>
    [ClipperCallingConvention(new string[] { "ppointer" })]
    public virtual __Usual StavRiadok(params __Usual[] args)
    {
        __Usual ppointer = args != null && args.Length > 0 ? args[0] : __Usual._NIL;
        uint t, u;
        string r;
        __Usual s;
        object oOkno, oServer;

        s = ppointer == __Usual._NIL ? this : ppointer;
        oOkno = __Usual.ToObject(s);
        // Both brackets are required. Without them a warning is shown and the caption is left as
        // it is.
        t = CoreFn.At("[", (string)RT.IVarGet(oOkno, "Caption"));
        u = CoreFn.At("]", (string)RT.IVarGet(oOkno, "Caption"));
        if (t == 0 || u == 0)
        {
            RT.Send(Global.Functions.oShellOkno, "WarningMessage", "StavRiadok", (string)RT.IVarGet(oOkno, "Caption") + "-caption nemá tvar [...]");
            return __Usual._NIL;
        }

        // Only the text from [ to ] is kept, so status appended by an earlier call is dropped and
        // does not pile up. Example: "Hroby [A]  Veta:3/10" after a skip becomes "[A]  Veta:4/10".
        r = RT.SubStr(RT.IVarGet(oOkno, "Caption"), t, u - t + 1);
        oServer = __Usual.ToObject(RT.IVarGet(oOkno, "server"));
        r = r + "  Veta:" + CoreFn.AllTrim(RT.Str(RT.IVarGet(oServer, "RecNo"), 6));
        r = r + "/";
        r = r + CoreFn.AllTrim(RT.Str(RT.IVarGet(oServer, "RecCount"), 6));
        // Filter and Index are appended only when UnicavoFilter and SQL_BYORDER are not empty.
        if (RT.Len(Global.Functions.UnicavoFilter) != 0)
        {
            r = r + " Filter:" + Global.Functions.UnicavoFilter;
        }
        if (RT.Len(Global.Functions.SQL_BYORDER) != 0)
        {
            r = r + " Index:" + Global.Functions.SQL_BYORDER;
        }
        RT.IVarPut(oOkno, "Caption", r);
        return __Usual._NIL;
    }

    /// <summary>
    /// Hands pPocet and this window to F_Návrat.
    /// </summary>
    [ClipperCallingConvention(new string[] { "pPocet" })]
    public virtual __Usual _Návrat(params __Usual[] args)
    {
        __Usual pPocet = args != null && args.Length > 0 ? args[0] : __Usual._NIL;
        UTILDZN.Functions.F_Návrat(pPocet, this);
        return this;
    }

    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual Rôzne_Obraz(params __Usual[] args)
    {
        ViewAs(FormControlNames._formview);
        return this;
    }

    /// <summary>
    /// When G_DANZNEHN is set, oInfoKataster is hidden before the browse view is shown.
    /// </summary>
    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual Rôzne_Riadok(params __Usual[] args)
    {
        if (Global.Functions.G_DANZNEHN)
        {
            RT.Send(Global.Functions.oInfoKataster, "hide");
        }
        ViewAs(FormControlNames._browseview);
        return this;
    }

    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual Rôzne_Späť(params __Usual[] args)
    {
        // No skip back is done on record 1, but the caption and form are still refreshed.
        if (!__Usual.__InexactEquals(RT.IVarGet(__Usual.ToObject(Server), "RECNO"), 1))
        {
            RT.Send(Server, "Skip", -1);
        }
        StavRiadok();
        if (oAktBrowser != this) NaplnHrob();	// the edit form shows the record moved to (its OK writes what it shows there)
        if ((__Symbol)CurrentView == FormControlNames._browseview)
        {
            RT.Send(Browser, "SetFocus");
        }
        return this;
    }

    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual Rôzne_Začiatok_súboru(params __Usual[] args)
    {
        RT.Send(Server, "GoTop");
        StavRiadok();
        if (oAktBrowser != this) NaplnHrob();	// the edit form shows the record moved to (its OK writes what it shows there)
        return this;
    }

    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual Rôzne_Koniec_súboru(params __Usual[] args)
    {
        RT.Send(Server, "GoBottom");
        StavRiadok();
        if (oAktBrowser != this) NaplnHrob();	// the edit form shows the record moved to (its OK writes what it shows there)
        return this;
    }

    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual Rôzne_Dopredu(params __Usual[] args)
    {
        // On the last record nothing happens, and the caption is not refreshed either.
        if (__Usual.__InexactEquals(RT.IVarGet(__Usual.ToObject(Server), "recno"), RT.IVarGet(__Usual.ToObject(Server), "RECCOUNT")))
        {
            return this;
        }

        RT.Send(Server, "Skip");
        StavRiadok();
        if (oAktBrowser != this) NaplnHrob();	// the edit form shows the record moved to (its OK writes what it shows there)
        if ((__Symbol)CurrentView == FormControlNames._browseview)
        {
            RT.Send(Browser, "SetFocus");
        }

        return this;
    }

    /// <summary>
    /// InfoSQL receives the field in focus: the name of the current browse column in browse view,
    /// otherwise pFokusMenoDBFPrem.
    /// </summary>
    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual Rôzne_Info(params __Usual[] args)
    {
        UTILDZN.Functions.InfoSQL(this,
            Global.Functions.oShellOkno,
            __Usual._NIL,
            (__Symbol)CurrentView == FormControlNames._browseview
                ? RT.IVarGet(__Usual.ToObject(RT.IVarGet(__Usual.ToObject(Browser), "CurrentColumn")), "Name")
                : Global.Functions.pFokusMenoDBFPrem);
        return this;
    }
}
