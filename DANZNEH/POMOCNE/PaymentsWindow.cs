/*
 * Shows one record at a time from the server of whichever grid is active, and pairs payments
 * automatically. The window holds data columns, edit fields, several bBrowser grids and a
 * structure/data array pair named after each grid. _Dopredu and _Späť move the server of the
 * active grid (oAktBrowser) one row, first calling OK(true) when BolaZmena is set, then refresh
 * the window through NaplnOkno and StavRiadok. AutParovanieSRozdelenimSumy fills a work table with
 * rodcis/rodcis1 pairs that have a druh '6' row, then passes each row with empty druh, largest
 * suma first, to AutRozdelenieUhrady, and ends with the shell window's AktualizujPoplatok.
 */
using XSharp;

public partial class PaymentsWindow : VO.DataWindow
{
    protected VO.DataColumn oDBRODCIS;
    protected VO.DataColumn oDBRODCIS1;
    protected VO.DataColumn ColPodnik;
    protected VO.DataColumn oDBKSPOPL;
    protected VO.DataColumn oDBKSPOPL1;
    protected VO.DataColumn oDBSUMA;
    protected VO.DataColumn ColDatUhr;
    protected VO.DataColumn oDBDATPREV;
    protected VO.DataColumn oDBPOPIS;
    protected VO.DataColumn ColDruh;
    protected VO.DataColumn ColOkruh;
    protected VO.DataColumn ColDd;
    protected VO.DataColumn oDBSTAV;
    protected VO.DataColumn ColKs;
    protected VO.FixedText oDCSC_RODCIS;
    protected VO.FixedText LabelPriezvisko;
    protected VO.FixedText LabelKs;
    protected VO.FixedText oDCSC_DATUHR;
    protected VO.FixedText oDCSC_DATPREV;
    protected VO.FixedText oDCSC_POPIS;
    protected VO.SingleLineEdit oDCrodcis;
    protected VO.SingleLineEdit oDCrodcis1;
    protected VO.SingleLineEdit oDCKSPOPL;
    protected VO.CheckBox CheckCorrect;
    protected VO.SingleLineEdit EnterpriseEdit;
    protected VO.SingleLineEdit InputOkruh;
    protected VO.SingleLineEdit FeeFlagEdit;
    protected VO.SingleLineEdit oDCpar;
    protected VO.SingleLineEdit oDCsuma;
    protected VO.SingleLineEdit InputDruh;
    protected VO.SingleLineEdit InputDruhPopis;
    protected VO.SingleLineEdit oDCPOPIS;
    protected VO.SingleLineEdit PaymentDateEdit;
    protected VO.SingleLineEdit oDCDATPREV;
    protected VO.GroupBox oDCGroupBox1;
    protected VO.GroupBox oDCGroupBox2;
    protected VO.GroupBox oDCGroupBox3;
    protected VO.GroupBox oDCGroupBox4;
    protected VO.GroupBox oDCGroupBox5;
    protected VO.SingleLineEdit oDCbyty;
    protected VO.SingleLineEdit oDCstavby;
    protected VO.SingleLineEdit LandEdit;
    protected VO.FixedText oDCFixedText25;
    protected VO.FixedText oDCFixedText26;
    protected VO.FixedText oDCFixedText27;
    protected VO.PushButton oCCbtnedit;
    protected VO.PushButton BtnTax;
    protected VO.PushButton oCCbtnNedopl;
    protected VO.PushButton oCCbtnPokuty;
    protected VO.PushButton oCCbtnPenale;
    protected VO.PushButton BtnCancel;
    protected VO.SingleLineEdit oDCstav;
    protected VO.GroupBox oDCGroupBox6;
    protected VO.PushButton oCCbtnUrok;
    protected VO.PushButton oCCbtnDovpredpis;
    protected VO.FixedText oDCFixedText28;
    protected VO.SingleLineEdit InputKs;
    protected VO.FixedText oDCFixedText29;

    protected bTools.bBrowser.bBrowser BrowsePayments;
    protected bTools.bBrowser.bBrowser oDCsplview;
    protected bTools.bBrowser.bBrowser oDCnedoplview;
    protected bTools.bBrowser.bBrowser oDCdovpredpisview;
    protected bTools.bBrowser.bBrowser oDCurokview;
    protected bTools.bBrowser.bBrowser BrowsePenalties;
    protected bTools.bBrowser.bBrowser oDCpenaleview;
    protected VO.SingleLineEdit oDCaun;
    protected VO.FixedText oDCtxtaun;
    protected VO.SingleLineEdit oDCaup;
    protected VO.FixedText oDCtxtaup;
    protected VO.SingleLineEdit PesEdit;
    protected VO.FixedText oDCtxtpes;
    protected VO.SingleLineEdit oDCKSPOPL1;
    /// <summary>
    /// When true, _Dopredu and _Späť call OK(true) and disable a menu item before moving; neither
    /// method resets it.
    /// </summary>
    protected bool BolaZmena;
    /// <summary>
    /// Grid whose "server" the navigation methods skip, read by late binding, so it must hold a
    /// browser with a server before either method runs.
    /// </summary>
    protected object oAktBrowser;
    public string P_InsertTimestamp;
    protected __Array auStructUhrView;
    protected __Array auDataUhrView;
    protected __Array auStructSplView;
    protected __Array auDataSplView;
    protected __Array auStructNedoplView;
    protected __Array auDataNedoplView;
    protected __Array auStructDovpredpisView;
    protected __Array auDataDovpredpisView;
    protected __Array auStructUrokView;
    protected __Array auDataUrokView;
    protected __Array auStructPokutyView;
    protected __Array auDataPokutyView;
    protected __Array auStructPenaleView;
    protected __Array auDataPenaleView;


    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public virtual __Usual _Dopredu(params __Usual[] args)
    {
        // Shows ">>" in the clock window while moving; the window is hidden again once the skip
        // has run.
        XSharp.RT.Functions.Send(new __Usual((object)Global.Functions.oHodinyOkno), "Info", "     >>", " ");
        if (BolaZmena)
        {
            // The pending change goes through OK(true) before the server moves, so it applies to
            // the record still on screen.
            this.OK(true);
            XSharp.RT.Functions.Send(new __Usual((object)this.Menu), "DisableItem", 14181);
        }
        XSharp.RT.Functions.Send(XSharp.RT.Functions.IVarGet(oAktBrowser, "server"), "skip");
        XSharp.RT.Functions.Send(new __Usual((object)Global.Functions.oHodinyOkno), "Hide");
        // After moving past the last row the server is at EOF, so it is stepped back one to stay
        // on a real row, and a tone reports the end.
        if ((bool)XSharp.RT.Functions.IVarGet(__Usual.ToObject(XSharp.RT.Functions.IVarGet(oAktBrowser, "server")), "EOF"))
        {
            XSharp.RT.Functions.Send(XSharp.RT.Functions.IVarGet(oAktBrowser, "server"), "skip", -1);
            XSharp.RT.Functions.Tone(100u, 3u);
        }
        else
        {
            // Only on a real row are the fields refilled and then the status line updated for the
            // active grid.
            this.NaplnOkno();
            this.StavRiadok(new __Usual(oAktBrowser));
        }
        return __Usual._NIL;
    }


    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public virtual __Usual _Späť(params __Usual[] args)
    {
        // Mirror of _Dopredu with "<<" and menu item 14182.
        XSharp.RT.Functions.Send(new __Usual((object)Global.Functions.oHodinyOkno), "Info", "     <<", " ");
        if (BolaZmena)
        {
            this.OK(true);
            XSharp.RT.Functions.Send(new __Usual((object)this.Menu), "DisableItem", 14182);
        }
        XSharp.RT.Functions.Send(XSharp.RT.Functions.IVarGet(oAktBrowser, "server"), "skip", -1);
        XSharp.RT.Functions.Send(new __Usual((object)Global.Functions.oHodinyOkno), "Hide");
        // At BOF only the tone sounds; no compensating skip is made here, unlike the EOF case in
        // _Dopredu.
        if ((bool)XSharp.RT.Functions.IVarGet(__Usual.ToObject(XSharp.RT.Functions.IVarGet(oAktBrowser, "server")), "BOF"))
        {
            XSharp.RT.Functions.Tone(100u, 3u);
        }
        else
        {
            this.NaplnOkno();
            this.StavRiadok(new __Usual(oAktBrowser));
        }
        return __Usual._NIL;
    }


    [XSharp.Internal.ClipperCallingConvention(new string[] { "p_rodcis" })]
    public virtual __Usual AutParovanieSRozdelenimSumy(params __Usual[] args)
    {
        // na vstupe <p_rodcis> - nepovinny parameter, ak je zadane, parovanie sa urobi len pre toto rc, ak nie je zadane - parovanie sa urobi pre vsetky RC
        __Usual p_rodcis = (args == null || args.Length < 1) ? __Usual._NIL : args[0];
        string ret, cName, stmt, property_;
        VO.SQLSelect oSQLNed;
        bool lOK;
        int i;
        // The shell window runs every statement and commit or rollback, and is also the parent of
        // the progress dialog.
        __Usual shell = new __Usual((object)Global.Functions.oShellOkno);
        ProgressOkno progress = new ProgressOkno(shell);
        progress.Show();
        // With a number, e.g. 123, Str plus AllTrim gives " rodcis=123"; without one the filter
        // uses EvidStmt inside an IN list.
        if (!XSharp.RT.Functions.IsNil(p_rodcis))
        {
            stmt = " rodcis=" + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(p_rodcis));
        }
        else
        {
            stmt = " rodcis IN  (" + Global.Functions.EvidStmt + ")";
        }
        // First element of G_INDKS is the kspopl value, placed in quotes in both queries.
        property_ = (string)Global.Functions.G_INDKS[0];
        // Work table name combines G_FORMAT_BEZ_ROK and CCODE, so runs for different codes use
        // different tables.
        cName = (string)("##pom_" + (string)Global.Functions.G_FORMAT_BEZ_ROK[0] + "_" + Global.Functions.CCODE);
        // The result of the drop is overwritten before it is read, so a missing table does not
        // stop the run.
        ret = "drop table " + cName;
        lOK = (bool)XSharp.RT.Functions.Send(shell, "StmtExec", ret, false);
        XSharp.RT.Functions.Send(shell, "Commit");
        ret = "select rodcis,rodcis1 into " + cName + " from " + (string)Global.Functions.G_FORMAT[0];
        // Joining str(rodcis)+str(rodcis1) into one string compares the pair as a single key
        // against rows with druh '6' for the same kspopl.
        ret += " where str(rodcis)+str(rodcis1) in (select str(rodcis)+str(rodcis1) from " +
               Global.Functions.G_DBUHRADY + " where kspopl='" + property_ + "' and druh='6')";
        ret += " and " + stmt;
        lOK = (bool)XSharp.RT.Functions.Send(shell, "StmtExec", ret);
        // If the work table cannot be filled, the work is rolled back and NIL is returned instead
        // of the window.
        if (!lOK)
        {
            XSharp.RT.Functions.Send(shell, "Rollback");
            return __Usual._NIL;
        }
        XSharp.RT.Functions.Send(shell, "Commit");
        // len(druh)=0 picks rows with no druh yet; descending suma hands the largest amounts to
        // AutRozdelenieUhrady first.
        ret = "select * from " + Global.Functions.G_DBUHRADY + " where kspopl='" + property_ + "' and len(druh)=0 ";
        ret += " and " + stmt;
        ret += " order by suma desc";
        oSQLNed = new VO.SQLSelect(ret, new __Usual((object)Global.Functions.oSpojenie1));
        oSQLNed.Execute();
        // A failed select is shown by ShowSelError_xide, rolled back, and ends the method with
        // NIL.
        if (!(bool)DialogUtils.Functions.ShowSelError_xide(false, false, new __Usual(oSQLNed)))
        {
            XSharp.RT.Functions.Send(shell, "Rollback");
            return __Usual._NIL;
        }
        i = 0;
        // The progress range is the row count, and i counts processed rows, e.g. 3 of 10 after the
        // third row.
        progress.NastavRange(oSQLNed.RecCount, "Automatické párovanie s rozdelením úhrady");
        while (!(bool)oSQLNed.EoF)
        {
            i = i + 1;
            progress.NastavPocet(i);
            // Each call gets the work table name and the select positioned on the current row.
            this.AutRozdelenieUhrady(cName, new __Usual(oSQLNed));
            oSQLNed.Skip();
        }
        progress.EndDialog();
        oSQLNed.Close();
        // The fee refresh is limited to the given rodcis, or runs for all when none was passed.
        if (!XSharp.RT.Functions.IsNil(p_rodcis))
        {
            XSharp.RT.Functions.Send(shell, "AktualizujPoplatok", p_rodcis);
        }
        else
        {
            XSharp.RT.Functions.Send(shell, "AktualizujPoplatok");
        }
        // Success returns the window itself, while failure paths return NIL, so callers can tell
        // them apart.
        return new __Usual(this);
    }
}
