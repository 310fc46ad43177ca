/*
 * Builds and fills a six-column bBrowser grid (oDCurokview) over an array server made from
 * auStructUrokView and auDataUrokView, and can move the grid's selection to a row whose first
 * element matches a given value. The other methods are menu commands on the window's own Server.
 * The navigation commands move the record, call StavRiadok, and refresh the edit form through
 * NaplnOkno and PridajListBoxy only when oAktBrowser is set. Further commands switch between form
 * and browse views, open the work journal or info, and print while a busy window is shown.
 */
using XSharp;
using XSharp.Internal;
using bTools.bBrowser;
using bTools.bServer;

public partial class PaymentsWindow : VO.DataWindow
{
    [ClipperCallingConvention(new string[] { "pPocc" })]
    public virtual __Usual ZadefinujbBrowserUrokView(params __Usual[] args)
    {
        bArrayServer oSrvrView;
        bDataColumn oCam;
        bColorCondition oColorCondition, oColorCondition1, oColorCondition2;
        int pp;

        __Usual pcBuild = (args != null && args.Length >= 1) ? args[0] : __Usual._NIL;

        VO.Brush[] aBrush = { new VO.Brush(new VO.Color(7)), new VO.Brush(new VO.Color(255, 0, 0)) };
        this.oFont = new VO.Font(__Usual._NIL, 8, "Microsoft Sans Serif");

        // The grid shows an in-memory copy built from auStructUrokView and auDataUrokView, not the
        // window's Server. Every column and color condition below is built against this same
        // oSrvrView.
        oSrvrView = new bArrayServer(auStructUrokView, auDataUrokView, 2);
        // The browser is bound to oSrvrView before any column exists, because each bDataColumn
        // below takes both the browser and the server.
        oDCurokview.Use(oSrvrView, new __Array(new __Usual[0]));

        // The three conditions only match rows where Urok is nonzero, and never match the same
        // row. Urok 10 with urokzvysok 0 matches oColorCondition; 10 and 4 matches
        // oColorCondition1; 10 and 10 matches oColorCondition2. Rows with Urok 0 match none and
        // keep the column's aBrush[0] background. All six columns share these same three objects.
        oColorCondition = new bColorCondition("server:Urok<>0  .and. server:urokzvysok=0", oSrvrView, new VO.Color(0), new VO.Brush(new VO.Color(2)));

        oColorCondition1 = new bColorCondition("server:Urok<>0  .and. server:urokzvysok<>0  .and. server:urokzvysok<>server:Urok", oSrvrView, new VO.Color(0), new VO.Brush(new VO.Color(1)));

        oColorCondition2 = new bColorCondition("server:Urok<>0  .and. server:urokzvysok=server:Urok", oSrvrView, new VO.Color(0), new VO.Brush(new VO.Color(4)));

        // Columns bound by field symbol use "FIELD". The Popis column further down uses a compiled
        // codeblock with "EXPRESSION" instead.
        oCam = new bDataColumn(oDCurokview, oSrvrView, new __Symbol("UROKRODCIS1"), new __Symbol("FIELD"));
        ((bBrowserColumn)oCam).Caption = "Č.";
        oCam.ValType = "M";
        ((bBrowserColumn)oCam).Width = 20;

        ((bBrowserColumn)oCam).Background = aBrush[0];
        // Color conditions are attached only when GFarby is true. Otherwise every cell keeps
        // aBrush[0] regardless of its values. Each of the six columns repeats this block in the
        // same order.
        if (Global.Functions.GFarby)
        {
            XSharp.RT.Functions.Send(oCam.ColorCondition, "Add", oColorCondition);

            XSharp.RT.Functions.Send(oCam.ColorCondition, "Add", oColorCondition1);

            XSharp.RT.Functions.Send(oCam.ColorCondition, "Add", oColorCondition2);
        }

        ((bBrowserColumn)oCam).Font = this.oFont;
        oDCurokview.AddColumn(oCam);
        // OpenColumn's second argument is the display position. The positions run 1 to 6 in the
        // same order the columns are added.
        oDCurokview.OpenColumn(oCam, 1);

        oCam = new bDataColumn(oDCurokview, oSrvrView, new __Symbol("UROK"), new __Symbol("FIELD"));
        ((bBrowserColumn)oCam).Caption = "Urok";
        oCam.ValType = "N";
        ((bBrowserColumn)oCam).Width = 70;
        // UROK and UROKZVYSOK both take a Euro field spec and are typed "N", unlike the other four
        // columns, which are typed "M".
        oCam.FieldSpec = new Euro();

        ((bBrowserColumn)oCam).Background = aBrush[0];
        ((bBrowserColumn)oCam).Font = this.oFont;
        if (Global.Functions.GFarby)
        {
            XSharp.RT.Functions.Send(oCam.ColorCondition, "Add", oColorCondition);

            XSharp.RT.Functions.Send(oCam.ColorCondition, "Add", oColorCondition1);

            XSharp.RT.Functions.Send(oCam.ColorCondition, "Add", oColorCondition2);
        }

        oDCurokview.AddColumn(oCam);
        oDCurokview.OpenColumn(oCam, 2);

        oCam = new bDataColumn(oDCurokview, oSrvrView, new __Symbol("UROKZVYSOK"), new __Symbol("FIELD"));
        ((bBrowserColumn)oCam).Caption = "Zvyšok";
        oCam.ValType = "N";
        ((bBrowserColumn)oCam).Width = 70;
        oCam.FieldSpec = new Euro();

        ((bBrowserColumn)oCam).Background = aBrush[0];
        ((bBrowserColumn)oCam).Font = this.oFont;

        if (Global.Functions.GFarby)
        {
            XSharp.RT.Functions.Send(oCam.ColorCondition, "Add", oColorCondition);

            XSharp.RT.Functions.Send(oCam.ColorCondition, "Add", oColorCondition1);

            XSharp.RT.Functions.Send(oCam.ColorCondition, "Add", oColorCondition2);
        }

        oDCurokview.AddColumn(oCam);
        oDCurokview.OpenColumn(oCam, 3);

        // This column reads urokpopis through a codeblock evaluated against the server, rather
        // than binding a field symbol.
        oCam = new bDataColumn(oDCurokview, oSrvrView, XSharp.RT.Functions.MCompile("{|server|server:urokpopis}"), new __Symbol("EXPRESSION"));
        ((bBrowserColumn)oCam).Caption = "Popis";
        oCam.ValType = "M";
        ((bBrowserColumn)oCam).Width = 300;

        ((bBrowserColumn)oCam).Background = aBrush[0];
        ((bBrowserColumn)oCam).Font = this.oFont;

        if (Global.Functions.GFarby)
        {
            XSharp.RT.Functions.Send(oCam.ColorCondition, "Add", oColorCondition);

            XSharp.RT.Functions.Send(oCam.ColorCondition, "Add", oColorCondition1);

            XSharp.RT.Functions.Send(oCam.ColorCondition, "Add", oColorCondition2);
        }

        oDCurokview.AddColumn(oCam);
        oDCurokview.OpenColumn(oCam, 4);

        oCam = new bDataColumn(oDCurokview, oSrvrView, new __Symbol("KS"), new __Symbol("FIELD"));
        ((bBrowserColumn)oCam).Caption = "KS";
        oCam.ValType = "M";
        ((bBrowserColumn)oCam).Width = 30;

        ((bBrowserColumn)oCam).Background = aBrush[0];
        if (Global.Functions.GFarby)
        {
            XSharp.RT.Functions.Send(oCam.ColorCondition, "Add", oColorCondition);

            XSharp.RT.Functions.Send(oCam.ColorCondition, "Add", oColorCondition1);

            XSharp.RT.Functions.Send(oCam.ColorCondition, "Add", oColorCondition2);
        }

        ((bBrowserColumn)oCam).Font = this.oFont;

        oDCurokview.AddColumn(oCam);
        oDCurokview.OpenColumn(oCam, 5);

        oCam = new bDataColumn(oDCurokview, oSrvrView, new __Symbol("KS1"), new __Symbol("FIELD"));
        ((bBrowserColumn)oCam).Caption = "KS1";
        oCam.ValType = "M";
        ((bBrowserColumn)oCam).Width = 30;

        ((bBrowserColumn)oCam).Background = aBrush[0];
        if (Global.Functions.GFarby)
        {
            XSharp.RT.Functions.Send(oCam.ColorCondition, "Add", oColorCondition);

            XSharp.RT.Functions.Send(oCam.ColorCondition, "Add", oColorCondition1);

            XSharp.RT.Functions.Send(oCam.ColorCondition, "Add", oColorCondition2);
        }

        ((bBrowserColumn)oCam).Font = this.oFont;

        oDCurokview.AddColumn(oCam);
        oDCurokview.OpenColumn(oCam, 6);

        // These selection colors apply to the whole browser, not to a single column.
        oDCurokview.SelectedBackground = new VO.Brush(new VO.Color(1));

        oDCurokview.SelectedForeground = new VO.Color(7);
        oDCurokview.RowHeight = 15;
        oDCurokview.EnableRowResize(true);
        oDCurokview.EnableSelector(true);
        oDCurokview.CaptionHeight = 18;

        // Recalculate and Refresh run only after every column and size setting is in place, so the
        // first paint uses the final layout.
        oDCurokview.Recalculate();
        oDCurokview.Refresh();

        // When no pcBuild is passed, no search is made and the selection stays wherever Use and
        // Refresh left it.
        if (!XSharp.RT.Functions.IsNil(pcBuild))
        {
            // The search starts from the top and steps one row at a time with Skip.
            oDCurokview.GoTop();
            while (true)
            {
                // After each move, the selected row number is read. A 0 ends the loop without a
                // match.
                pp = (int)oDCurokview.SelectionFirstRow();
                if (pp == 0)
                {
                    break;
                }
                // pp is 1-based while auDataUrokView is 0-based, hence pp - 1; only the first element of
                // each row is compared with pcBuild, using inexact equality.
                if (__Usual.__InexactEquals(pcBuild, ((IIndexer)auDataUrokView[pp - 1])[0]))
                {
                    break;
                }
                oDCurokview.Skip();
            }
        }

        return this;
    }

    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual Rôzne_Dopredu(params __Usual[] args)
    {
        // At the last record (recno equal to RECCOUNT, e.g. 5 of 5) the command returns at once.
        // No Skip happens, and neither StavRiadok nor the form refresh runs.
        if (__Usual.__InexactEquals(XSharp.RT.Functions.IVarGet(__Usual.ToObject(Server), "recno"), XSharp.RT.Functions.IVarGet(__Usual.ToObject(Server), "RECCOUNT")))
        {
            return this;
        }
        else
        {
            XSharp.RT.Functions.Send(Server, "Skip");
            // StavRiadok runs after the Skip, so it reflects the record just moved to.
            StavRiadok();
            if (oAktBrowser != null) { NaplnOkno(); PridajListBoxy(); }	// the edit form shows the record moved to, its state and its payer's receivables (its OK writes what it shows there)
            if ((__Symbol)CurrentView == new __Symbol("BROWSEVIEW"))
            {
                // In browse view, focus goes back to the browser after the move.
                XSharp.RT.Functions.Send(Browser, "SetFocus");
            }
            return this;
        }
    }

    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual Rôzne_Začiatok_súboru(params __Usual[] args)
    {
        // GoTop runs unconditionally. Unlike Dopredu and Späť, the browser focus is not restored
        // afterward.
        XSharp.RT.Functions.Send(Server, "GoTop");
        StavRiadok();
        if (oAktBrowser != null) { NaplnOkno(); PridajListBoxy(); }	// the edit form shows the record moved to, its state and its payer's receivables (its OK writes what it shows there)
        return this;
    }

    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual Rôzne_Koniec_súboru(params __Usual[] args)
    {
        // Mirrors Rôzne_Začiatok_súboru, but moves to the last record with GoBottom.
        XSharp.RT.Functions.Send(Server, "GoBottom");
        StavRiadok();
        if (oAktBrowser != null) { NaplnOkno(); PridajListBoxy(); }	// the edit form shows the record moved to, its state and its payer's receivables (its OK writes what it shows there)

        return this;
    }

    [ClipperCallingConvention(new string[] { "pPocet" })]
    public virtual __Usual _Návrat(params __Usual[] args)
    {
        __Usual pPocet = (args != null && args.Length >= 1) ? args[0] : __Usual._NIL;

        // All work is delegated to F_Návrat, which receives the optional pPocet (NIL when omitted)
        // and this window.
        DialogUtils.Functions.F_Návrat(pPocet, this);

        return this;
    }

    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual Rôzne_Obraz(params __Usual[] args)
    {
        // The view is switched to form view before PreValidate is called.
        this.ViewAs(new __Symbol("FORMVIEW"));
        // the form view of the list fills the payer's receivables (PreValidate's list path), as VO's validation hook does
        PreValidate();

        return this;
    }

    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual Rôzne_Riadok(params __Usual[] args)
    {
        // When G_DANZNEHN is set, oInfoKataster is hidden before the switch to browse view.
        if (Global.Functions.G_DANZNEHN)
        {
            XSharp.RT.Functions.Send(Global.Functions.oInfoKataster, "hide");
        }

        this.ViewAs(new __Symbol("BROWSEVIEW"));

        return this;
    }

    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual Rôzne_Späť(params __Usual[] args)
    {
        // On record 1 no backward Skip is made. Unlike Dopredu at the last record, StavRiadok and
        // the form refresh still run.
        if (!__Usual.__InexactEquals(XSharp.RT.Functions.IVarGet(__Usual.ToObject(Server), "RECNO"), 1))
        {
            XSharp.RT.Functions.Send(Server, "Skip", -1);
        }

        StavRiadok();
        if (oAktBrowser != null) { NaplnOkno(); PridajListBoxy(); }	// the edit form shows the record moved to, its state and its payer's receivables (its OK writes what it shows there)
        if ((__Symbol)CurrentView == new __Symbol("BROWSEVIEW"))
        {
            XSharp.RT.Functions.Send(Browser, "SetFocus");
        }
        return this;
    }

    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual Rôzne_Žurnál_práce(params __Usual[] args)
    {
        // The server name and G_DBUHRADY are compared after lowering both. On a match, the
        // record's "id" is passed to oEvidOkno's method of the same name; otherwise its "tmst" is
        // passed. This command returns NIL where the others return this.
        if (XSharp.RT.Functions.__StringEquals(XSharp.Core.Functions.Lower((string)XSharp.RT.Functions.IVarGet(__Usual.ToObject(Server), "name")), XSharp.Core.Functions.Lower(Global.Functions.G_DBUHRADY)))
        {
            XSharp.RT.Functions.Send(Global.Functions.oEvidOkno, "Rôzne_Žurnál_práce", XSharp.RT.Functions.IVarGet(__Usual.ToObject(Server), "id"));
        }
        else
        {
            XSharp.RT.Functions.Send(Global.Functions.oEvidOkno, "Rôzne_Žurnál_práce", XSharp.RT.Functions.IVarGet(__Usual.ToObject(Server), "tmst"));
        }

        return __Usual._NIL;
    }

    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual Rôzne_Info(params __Usual[] args)
    {
        // In browse view, the current column's Name is passed to InfoSQL. In any other view,
        // pFokusMenoDBFPrem is passed instead.
        DialogUtils.Functions.InfoSQL(this, Global.Functions.oShellOkno, __Usual._NIL, (__Symbol)CurrentView != new __Symbol("BROWSEVIEW") ? (__Usual)Global.Functions.pFokusMenoDBFPrem : XSharp.RT.Functions.IVarGet(__Usual.ToObject(XSharp.RT.Functions.IVarGet(__Usual.ToObject(Browser), "CurrentColumn")), "Name"));

        return this;
    }

    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual _Tlač(params __Usual[] args)
    {
        // G_TLACOPRAVA is cleared before printing starts. The busy window is shown for the whole
        // OpenTalmelorSQL call and hidden once it returns.
        Global.Functions.G_TLACOPRAVA = false;
        XSharp.RT.Functions.Send(Global.Functions.oHodinyOkno, "Info", "Tlač", "");
        // The window's Caption and the window itself are handed to OpenTalmelorSQL.
        TALMELOR.Functions.OpenTalmelorSQL(this.Caption, this);
        XSharp.RT.Functions.Send(Global.Functions.oHodinyOkno, "Hide");

        return this;
    }
}
