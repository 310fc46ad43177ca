/*
 * Menu commands and event handlers for a data window over a server of records, shown either as a
 * browse grid or as a form. Most commands read the current view to pick their target field: in
 * browse view they use the grid's current column, and in form view they use the global
 * pFokusMenoDBFPrem, which EditFocusChange fills whenever a form control gains focus. Navigation
 * and summing end by calling StavRiadok, which rewrites the window caption with the record
 * position, the active filter and the sort order. Longer steps are wrapped in the shared
 * oHodinyOkno busy window, shown before and hidden after.
 */
using global::System;
using global::System.Runtime.CompilerServices;
using global::VO;
using global::XSharp;
using global::XSharp.Internal;
using static global::XSharp.RT.Functions;
using static global::XSharp.Core.Functions;

public partial class DovPredpis : DataWindow
{

    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual Rôzne_Riadok([CompilerGenerated] params __Usual[] _p)
    {

        // When G_DANZNEHN is set, the shared oInfoKataster window is hidden before the switch to
        // the browse grid.
        if (Global.Functions.G_DANZNEHN)
        {
            __InternalSend((__Usual) Global.Functions.oInfoKataster, "hide");
        }
        this.ViewAs(FormFieldSymbols._browseview);
        return this;
    }

    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual Rôzne_Späť([CompilerGenerated] params __Usual[] _p)
    {

        // At record 1 there is no skip, so the record stays put, but the caption and the form are
        // still refreshed.
        if (IVarGet(__Usual.ToObject(Server), "RECNO") != 1)
        {
            __InternalSend((__Usual) Server, "Skip", -1);
        }
        // The caption is rebuilt after the move so its record number matches the new position.
        this.StavRiadok();
        if (oAktBrowser != null) this.NaplnOkno();	// the edit form shows the record moved to (its OK writes what it shows there)
        // Focus returns to the grid only in browse view; in form view focus stays where it was.
        if ((__Symbol) CurrentView == FormFieldSymbols._browseview)
        {
            __InternalSend((__Usual) Browser, "SetFocus");
        }
        return this;
    }

    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual Rôzne_Žurnál_práce([CompilerGenerated] params __Usual[] _p)
    {

        // The table name and G_DBUHRADY are both lowered, so the match ignores case. The journal
        // window gets the record's id for that table and its tmst field for any other table.
        if (__StringEquals(Lower((string) IVarGet(__Usual.ToObject(Server), "name")), Lower(Global.Functions.G_DBUHRADY)))
        {
            __InternalSend((__Usual) Global.Functions.oEvidOkno, "Rôzne_Žurnál_práce", IVarGet(__Usual.ToObject(Server), "id"));
        }
        else
        {
            __InternalSend((__Usual) Global.Functions.oEvidOkno, "Rôzne_Žurnál_práce", IVarGet(__Usual.ToObject(Server), "tmst"));
        }
        return __Usual._NIL;
    }

    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual Rôzne_Info([CompilerGenerated] params __Usual[] _p)
    {

        // The last argument names the field to report on: the grid's current column in browse
        // view, or otherwise the last focused form control.
        DialogUtils.Functions.InfoSQL(this, Global.Functions.oShellOkno, __Usual._NIL,
            (__Symbol) CurrentView == FormFieldSymbols._browseview ? IVarGet(__Usual.ToObject(IVarGet(__Usual.ToObject(Browser), "CurrentColumn")), "Name") : (__Usual) Global.Functions.pFokusMenoDBFPrem);
        return this;
    }

    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual _Tlač([CompilerGenerated] params __Usual[] _p)
    {

        // G_TLACOPRAVA is cleared before every print. The busy window stays up only while
        // OpenTalmelorSQL runs.
        Global.Functions.G_TLACOPRAVA=false;
        __InternalSend((__Usual) Global.Functions.oHodinyOkno, "Info", "Tlač", "");
        TALMELOR.Functions.OpenTalmelorSQL(this.Caption, this);
        __InternalSend((__Usual) Global.Functions.oHodinyOkno, "Hide");
        return this;
    }

    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual Rôzne_Vyplň([CompilerGenerated] params __Usual[] _p)
    {

        // The window is reopened only when the fill dialog returns true. The current record's
        // RODCIS is passed on when reopening.
        if ((bool) DialogUtils.Functions.F_Rôzne_Vyplň(this))
        {
            POMOCNE.Functions.ReopenOkno(this, IVarGet(__Usual.ToObject(Server), "RODCIS"));
        }
        return this;
    }

    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual _Index([CompilerGenerated] params __Usual[] _p)
    {

        // The result is inverted: a true result from _POMOCNE_Index makes this return false, and
        // any other result makes it return true.
        return (POMOCNE.Functions._POMOCNE_Index(this.Caption, this)) ? false : true;
    }

    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual _Pokračuj([CompilerGenerated] params __Usual[] _p)
    {

        DialogUtils.Functions._Pokračuj(this);
        return this;
    }

    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual _Suma([CompilerGenerated] params __Usual[] _p)
    {

        object oSuma;
        object oServerSuma;
        string cWhereSuma = "";
        string cSql = "";
        __Usual ret = 0;
        __Usual PodmSuma;
        int retPos;
        // PodmSuma starts empty, so a view that is neither browse nor form leaves no field name.
        // FIELDInfo is then asked about an empty name.
        Global.Functions.PodmSuma="";
        if ((__Symbol) CurrentView == FormFieldSymbols._browseview)
        {
            Global.Functions.PodmSuma=(string) IVarGet(__Usual.ToObject(IVarGet(__Usual.ToObject(Browser), "CurrentColumn")), "Name");
        }
        else if ((__Symbol) CurrentView == FormFieldSymbols._formview)
        {
            Global.Functions.PodmSuma=Global.Functions.pFokusMenoDBFPrem;
        }
        PodmSuma= (__Usual)Global.Functions.PodmSuma;
        // Only fields whose type code is "N" can be summed; any other type shows a warning and
        // returns NIL before any SQL is built.
        if (__InternalSend((__Usual) Server, "FIELDInfo", 2, Global.Functions.PodmSuma)!="N")
        {
            DialogUtils.Functions.OZT("Upozornenie", "Nenumerické pole");
            return __Usual._NIL;
        }
        else
        {
            // The query sums the chosen field over the server's table, e.g. "select PoplSuma =
            // SUM(SUMA) from TAB where ...". The WHERE part comes from the owner's ZistiWhere
            // applied to the server's own SQL, so the total follows the rows currently selected.
            cSql=(string)("select PoplSuma = SUM("+PodmSuma+") from ");
            cSql=(string)(cSql+IVarGet(__Usual.ToObject(Server), "NAME"));
            cWhereSuma = (string) __InternalSend((__Usual) this.Owner, "ZistiWhere", IVarGet(__Usual.ToObject(Server), "SQLString"));
            // If ZistiWhere returns an empty string, no where clause is added and the whole table
            // is summed.
            if (Len(cWhereSuma) != 0)
            {
                cSql=cSql+" where "+cWhereSuma;
            }
            __InternalSend((__Usual) Global.Functions.oHodinyOkno, "info", "Suma", PodmSuma);
            oServerSuma=new SQLSelect(cSql, Global.Functions.oSpojenie1);
            __InternalSend(oServerSuma, "execute");
            __InternalSend((__Usual) Global.Functions.oHodinyOkno, "hide");
            // When this check returns true, the SQL total is used. A NIL PoplSuma, which is what
            // SUM gives over no rows, leaves ret at 0.
            if ((bool) DialogUtils.Functions.ShowSelError_xide(false, false, new __Usual(oServerSuma)))
            {
                if (IVarGet(oServerSuma, "PoplSuma") != __Usual._NIL)
                {
                    ret=IVarGet(oServerSuma, "PoplSuma");
                }
            }
            else
            {
                // Otherwise the rows are summed on the client. The record position is saved, the
                // walk starts from the top with notifications suspended, and each value is added
                // until EOF. For values 10, 20 and 5 the total is 35. The server then goes back to
                // the saved record and notifications resume, so the view ends on the record it
                // started from.
                retPos= (int)IVarGet(__Usual.ToObject(Server), "REcNO");
                __InternalSend((__Usual) Server, "gotop");
                __InternalSend((__Usual) Server, "SuspendNotification");
                while (! (bool)IVarGet(__Usual.ToObject(Server), "EOF"))
                {
                    ret=ret+ __InternalSend((__Usual) Server, "GetData", PodmSuma);
                    __InternalSend((__Usual) Server, "skip");
                }
                __InternalSend((__Usual) Server, "goto", retPos);
                __InternalSend((__Usual) Server, "ResetNotification");
            }
            // The SQL cursor is closed on both paths, before the result dialog opens.
            __InternalSend(oServerSuma, "close");
            oServerSuma=null;
            oSuma=new SumaDlg(this);
            __InternalSend(oSuma, "SetText", ret);
            __InternalSend(oSuma, "show");
            this.StavRiadok();
        }
        return this;
    }

    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual _Hľadaj([CompilerGenerated] params __Usual[] _p)
    {

        __Usual oBrowseView = false;
        __Usual q = false;
        if ((__Symbol) CurrentView == FormFieldSymbols._browseview)
        {
            oBrowseView=true;
        }
        q= (__Usual)new __Array(new __Usual[] { "RODCISHLADAJ", "PRIEZVHLADAJ", "RCHLADAJ", "ZOZNAM" });
        // In form view the lookup is refused when the focused control is one of the four search
        // and list controls, or when its name begins with "SINGLE_". Upper makes both tests ignore
        // case, so "single_x" is refused too. In browse view the check is skipped.
        if (! oBrowseView)
        {
            if (AScanExact((__Array) q, Upper(Global.Functions.pFokusMenoDBFPrem)) > 0 || Upper(SubStr(Global.Functions.pFokusMenoDBFPrem, 1, 7)) == "SINGLE_")
            {
                DialogUtils.Functions.OZT("Nenastavená vyhľadávacia položka",
                    "Nastav kurzor na položku, podľa ktorej chceš vyhľadávať!");
                return __Usual._NIL;
            }
        }
        __InternalSend((__Usual) Browser, "SetFocus");
        DialogUtils.Functions._Hladaj(this, Server);
        return this;
    }

    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual _Filter([CompilerGenerated] params __Usual[] _p)
    {

        __Usual oBrowseView = false;
        __Usual q = false;
        bool lObdobia = false;
        if ((__Symbol) CurrentView == FormFieldSymbols._browseview)
        {
            oBrowseView=true;
        }
        q= (__Usual)new __Array(new __Usual[] { "RODCISHLADAJ", "PRIEZVHLADAJ", "RCHLADAJ", "ZOZNAM" });
        if (! oBrowseView)
        {
            // Same test as in _Hľadaj, but here a refused field does not return. It shows the
            // warning, sets lObdobia, and the filter dialog still opens with that flag.
            if (AScanExact((__Array) q, Upper(Global.Functions.pFokusMenoDBFPrem)) > 0 || Upper(SubStr(Global.Functions.pFokusMenoDBFPrem, 1, 7)) == "SINGLE_")
            {
                DialogUtils.Functions.OZT("Nenastavená filtrovacia položka",
                    "Nastav kurzor na položku, podľa ktorej chceš filtrovať!");
                lObdobia=true;
            }
        }
        __InternalSend((__Usual) Browser, "SetFocus");
        // After a filter that returns true, an open oVymerOkno is ended and its global cleared.
        // The document list below is refreshed for G_RODCIS whatever the filter returns.
        if ((bool) POMOCNE.Functions._POMOCNA_Filter(this.Caption, __Usual._NIL, lObdobia, this))
        {
            if ((object) Global.Functions.oVymerOkno != null)
            {
                __InternalSend((__Usual) Global.Functions.oVymerOkno, "EndWindow", true);
                Global.Functions.oVymerOkno=null;
            }
        }
        DialogUtils.Functions.InfoDokladyListview(Global.Functions.G_RODCIS);
        return __Usual._NIL;
    }

    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual HelpPreOkno([CompilerGenerated] params __Usual[] _p)
    {

        string cHelpString = "";
        cHelpString="Dovyrubený predpis za minulé roky\r\n\r\n";
        cHelpString=cHelpString+"  VS1 - poradové číslo dov.predpisu (0,1,2...), je nutné pre párovanie s úhradou\r\n\r\n";
        cHelpString=cHelpString+"  Číslo poplatku - poradové číslo poplatku za ktorý je dov.predpis vyrubený.\r\n";
        cHelpString=cHelpString+"  Keďže dov.predpis sa vyrubuje za minulé roky, táto položka je prázdna resp. nepoužívaná .\r\n\r\n";
        cHelpString=cHelpString+"  Poplatok - ks dov.predpisu, ďalšia položka umožňuje pre daň znehnuteľností rozlíšiť jednotlivé druhy dane z nehnuteľností (2,31,26,24).\r\n";
        cHelpString=cHelpString+"  Pre iné dane a poplatky ako daň znehnuteľností je táto položka prázdna(0).\r\n";
        // Each call creates a new InfoPanel and stores it in the global oInfoPanel, replacing
        // whatever that global held before.
        Global.Functions.oInfoPanel=new InfoPanel(Global.Functions.oShellOkno);
        __InternalSend((__Usual) Global.Functions.oInfoPanel, "napln", "Dovyrubený predpis za minulé roky", cHelpString);
        __InternalSend((__Usual) Global.Functions.oInfoPanel, "show");
        return this;
    }

    [ClipperCallingConvention(new string[] { "ppointer" })]
    public virtual __Usual StavRiadok([CompilerGenerated] params __Usual[] _p)
    {

        __Usual o;
        __Usual cNovyCaption;
        __Usual ii;
        __Usual j;
        // The optional argument names the window whose caption is rewritten; when it is omitted or
        // NIL, this window is used.
        o= _p == null || _p.Length < 1 ? __Usual._NIL : _p[0];
        if (o == __Usual._NIL)
        {
            o=this;
        }
        ii= At("[", (string) IVarGet(__Usual.ToObject(o), "Caption"));
        j= At("]", (string) IVarGet(__Usual.ToObject(o), "Caption"));
        // The caption must contain both "[" and "]"; otherwise a warning is shown and the caption
        // is left unchanged.
        if (ii == 0 || j == 0)
        {
            __InternalSend((__Usual) Global.Functions.oShellOkno, "WarningMessage", "StavRiadok", IVarGet(__Usual.ToObject(o), "Caption") + "-caption nemá tvar [...]");
            return __Usual._NIL;
        }
        // Only the text from the first "[" to the first "]" is kept, so repeated calls rebuild the
        // caption instead of stacking suffixes. For "Predpis [DP]  Veta:3/10", ii is 9 and j is
        // 12, so SubStr takes 4 characters and keeps "[DP]".
        cNovyCaption=SubStr(IVarGet(__Usual.ToObject(o), "Caption"), ii, j - ii + 1);
        if (o == __Usual._NIL)
        {
            cNovyCaption=cNovyCaption+"  Veta:"+Str(IVarGet(__Usual.ToObject(IVarGet(__Usual.ToObject(o), "Server")), "RecNo"),6).Trim();
        }
        else
        {
            cNovyCaption=cNovyCaption+"  Veta:"+Str(IVarGet(__Usual.ToObject(IVarGet(__Usual.ToObject(o), "server")), "RecNo"),6).Trim();
        }
        // With record 5 of 120 this gives "[DP]  Veta:5/120"; Str pads to width 6 and Trim strips
        // the padding.
        cNovyCaption=cNovyCaption+"/";
        cNovyCaption=cNovyCaption+Str(IVarGet(__Usual.ToObject(IVarGet(__Usual.ToObject(o), "server")), "RecCount"),6).Trim();
        // The filter and the sort order are appended only when their globals are non-empty.
        if (Len(Global.Functions.UnicavoFilter) != 0)
        {
            cNovyCaption=cNovyCaption+" Filter:"+Global.Functions.UnicavoFilter;
        }
        if (Len(Global.Functions.SQL_BYORDER) != 0)
        {
            cNovyCaption=cNovyCaption+" Index:"+Global.Functions.SQL_BYORDER;
        }
        IVarPut(__Usual.ToObject(o), "Caption", cNovyCaption);
        return __Usual._NIL;
    }

    [ClipperCallingConvention(new string[] { "oEditFocusChangeEvent" })]
    public override __Usual EditFocusChange([CompilerGenerated] params __Usual[] _p)
    {

        __Usual oEditFocusChangeEvent;
        oEditFocusChangeEvent= _p == null || _p.Length < 1 ? __Usual._NIL : _p[0];
        // The base handler runs first. Then only a gain of focus records the control name; a loss
        // of focus leaves the last name in place for the commands that read it.
        base.EditFocusChange(oEditFocusChangeEvent);
        if ((bool) IVarGet(__Usual.ToObject(oEditFocusChangeEvent), "GotFocus"))
        {
            Global.Functions.pFokusMenoDBFPrem=(string) IVarGet(__Usual.ToObject(oEditFocusChangeEvent), "Name");
        }
        return __Usual._NIL;
    }

    [ClipperCallingConvention(new string[] { "oMouseEvent" })]
    public override __Usual MouseButtonDoubleClick([CompilerGenerated] params __Usual[] _p)
    {

        __Usual oMouseEvent;
        __Usual q = ! ((__Symbol) CurrentView == FormFieldSymbols._browseview);
        oMouseEvent= _p == null || _p.Length < 1 ? __Usual._NIL : _p[0];
        // A double click in form view switches to the browse grid through Rôzne_Riadok; a double
        // click in browse view calls Rôzne_Obraz instead. The mouse event itself is not used.
        if (q)
        {
            this.Rôzne_Riadok();
        }
        else
        {
            this.Rôzne_Obraz();
        }
        return this;
    }
}
