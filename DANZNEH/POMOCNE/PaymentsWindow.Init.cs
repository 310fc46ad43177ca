/*
 * Builds the payments window and holds its database actions. The constructor creates the controls
 * and the list's columns, then hands the arguments to PostInit. When the window has no server of
 * its own but has an active browser, Server and Use go to that browser's server, and Use then
 * refills the fields through NaplnOkno. RozdelenieDzn2013 splits payment amounts by per-payer tax
 * totals in one SQL update, with Dane building each source subquery. InsertNulovejSplatky writes a
 * zero instalment row, and NaplnPopisNedopl builds a description capped at 100 characters.
 */
using XSharp;
using XSharp.Internal;
using VO;

public partial class PaymentsWindow
{
	protected Font oFont;
	[ClipperCallingConvention(new string[] { "oWindow", "iCtlID", "oServer", "uExtra" })]
	public PaymentsWindow(params __Usual[] x) : base(x)
	{
		// Controls are created in this order and bound by their resource IDs. The controls given
		// ID 0 are created with no resource binding.
		Caption = "[Úhrady]";
		oDCSC_RODCIS = new VO.FixedText(this, POMOCNE.PaymentWindowControls.UHRADYOKNO_SC_RODCIS, __Usual._NIL, __Usual._NIL, "SC_RODCIS");
		LabelPriezvisko = new VO.FixedText(this, 0, __Usual._NIL, __Usual._NIL, "LabelPriezvisko");
		LabelKs = new VO.FixedText(this, 0, __Usual._NIL, __Usual._NIL, "LabelKs");
		oDCSC_DATUHR = new VO.FixedText(this, POMOCNE.PaymentWindowControls.UHRADYOKNO_SC_DATUHR, __Usual._NIL, __Usual._NIL, "SC_DATUHR");
		oDCSC_DATPREV = new VO.FixedText(this, POMOCNE.PaymentWindowControls.UHRADYOKNO_SC_DATPREV, __Usual._NIL, __Usual._NIL, "SC_DATPREV");
		oDCSC_POPIS = new VO.FixedText(this, POMOCNE.PaymentWindowControls.UHRADYOKNO_SC_POPIS, __Usual._NIL, __Usual._NIL, "SC_POPIS");
		oDCrodcis = new VO.SingleLineEdit(this, POMOCNE.PaymentWindowControls.UHRADYOKNO_RODCIS);
		oDCrodcis1 = new VO.SingleLineEdit(this, POMOCNE.PaymentWindowControls.UHRADYOKNO_RODCIS1);
		oDCKSPOPL = new VO.SingleLineEdit(this, POMOCNE.PaymentWindowControls.UHRADYOKNO_KSPOPL);
		CheckCorrect = new VO.CheckBox(this, 0, __Usual._NIL, __Usual._NIL, "CheckCorrect");
		EnterpriseEdit = new VO.SingleLineEdit(this, 0);
		InputOkruh = new VO.SingleLineEdit(this, 0);
		FeeFlagEdit = new VO.SingleLineEdit(this, 0);
		oDCpar = new VO.SingleLineEdit(this, 0);
		oDCsuma = new VO.SingleLineEdit(this, POMOCNE.PaymentWindowControls.UHRADYOKNO_SUMA);
		InputDruh = new VO.SingleLineEdit(this, 0) { HyperLabel = new HyperLabel(new __Symbol("DRUH")) };
		InputDruhPopis = new VO.SingleLineEdit(this, 0);
		oDCPOPIS = new VO.SingleLineEdit(this, POMOCNE.PaymentWindowControls.UHRADYOKNO_POPIS);
		PaymentDateEdit = new VO.SingleLineEdit(this, 0) { FieldSpec = POMOCNE.Functions.DatumSpec };
		oDCDATPREV = new VO.SingleLineEdit(this, POMOCNE.PaymentWindowControls.UHRADYOKNO_DATPREV) { FieldSpec = POMOCNE.Functions.DatumSpec };
		oDCGroupBox1 = new VO.GroupBox(this, POMOCNE.PaymentWindowControls.UHRADYOKNO_GROUPBOX1, __Usual._NIL, __Usual._NIL, "GroupBox1");
		oDCGroupBox2 = new VO.GroupBox(this, POMOCNE.PaymentWindowControls.UHRADYOKNO_GROUPBOX2, __Usual._NIL, __Usual._NIL, "GroupBox2");
		oDCGroupBox3 = new VO.GroupBox(this, POMOCNE.PaymentWindowControls.UHRADYOKNO_GROUPBOX3, __Usual._NIL, __Usual._NIL, "GroupBox3");
		oDCGroupBox4 = new VO.GroupBox(this, POMOCNE.PaymentWindowControls.UHRADYOKNO_GROUPBOX4, __Usual._NIL, __Usual._NIL, "GroupBox4");
		oDCGroupBox5 = new VO.GroupBox(this, POMOCNE.PaymentWindowControls.UHRADYOKNO_GROUPBOX5, __Usual._NIL, __Usual._NIL, "GroupBox5");
		oDCbyty = new VO.SingleLineEdit(this, POMOCNE.PaymentWindowControls.UHRADYOKNO_BYTY);
		oDCstavby = new VO.SingleLineEdit(this, POMOCNE.PaymentWindowControls.UHRADYOKNO_STAVBY);
		LandEdit = new VO.SingleLineEdit(this, 0);
		oDCFixedText25 = new VO.FixedText(this, POMOCNE.PaymentWindowControls.UHRADYOKNO_FIXEDTEXT25, __Usual._NIL, __Usual._NIL, "FixedText25");
		oDCFixedText26 = new VO.FixedText(this, POMOCNE.PaymentWindowControls.UHRADYOKNO_FIXEDTEXT26, __Usual._NIL, __Usual._NIL, "FixedText26");
		oDCFixedText27 = new VO.FixedText(this, POMOCNE.PaymentWindowControls.UHRADYOKNO_FIXEDTEXT27, __Usual._NIL, __Usual._NIL, "FixedText27");
		oCCbtnedit = new VO.PushButton(this, POMOCNE.PaymentWindowControls.UHRADYOKNO_BTNEDIT, __Usual._NIL, __Usual._NIL, "edit");
		BtnTax = new VO.PushButton(this, 0, __Usual._NIL, __Usual._NIL, "BtnTax") { HyperLabel = new HyperLabel(new __Symbol("btnDan")) };
		oCCbtnNedopl = new VO.PushButton(this, POMOCNE.PaymentWindowControls.UHRADYOKNO_BTNNEDOPL, __Usual._NIL, __Usual._NIL, "Nedopl");
		oCCbtnPokuty = new VO.PushButton(this, POMOCNE.PaymentWindowControls.UHRADYOKNO_BTNPOKUTY, __Usual._NIL, __Usual._NIL, "Pokuty");
		oCCbtnPenale = new VO.PushButton(this, POMOCNE.PaymentWindowControls.UHRADYOKNO_BTNPENALE, __Usual._NIL, __Usual._NIL, "Penale");
		BtnCancel = new VO.PushButton(this, 0, __Usual._NIL, __Usual._NIL, "BtnCancel") { HyperLabel = new HyperLabel(new __Symbol("btnZrus")) };
		oDCstav = new VO.SingleLineEdit(this, POMOCNE.PaymentWindowControls.UHRADYOKNO_STAV);
		oDCGroupBox6 = new VO.GroupBox(this, POMOCNE.PaymentWindowControls.UHRADYOKNO_GROUPBOX6, __Usual._NIL, __Usual._NIL, "GroupBox6");
		oCCbtnUrok = new VO.PushButton(this, POMOCNE.PaymentWindowControls.UHRADYOKNO_BTNUROK, __Usual._NIL, __Usual._NIL, "Urok");
		oCCbtnDovpredpis = new VO.PushButton(this, POMOCNE.PaymentWindowControls.UHRADYOKNO_BTNDOVPREDPIS, __Usual._NIL, __Usual._NIL, "Dovpredpis");
		oDCFixedText28 = new VO.FixedText(this, POMOCNE.PaymentWindowControls.UHRADYOKNO_FIXEDTEXT28, __Usual._NIL, __Usual._NIL, "FixedText28");
		InputKs = new VO.SingleLineEdit(this, 0);
		oDCFixedText29 = new VO.FixedText(this, POMOCNE.PaymentWindowControls.UHRADYOKNO_FIXEDTEXT29, __Usual._NIL, __Usual._NIL, "FixedText29");
		BrowsePayments = new bTools.bBrowser.bBrowser(this, 0);
		oDCsplview = new bTools.bBrowser.bBrowser(this, POMOCNE.PaymentWindowControls.UHRADYOKNO_SPLVIEW);
		oDCnedoplview = new bTools.bBrowser.bBrowser(this, POMOCNE.PaymentWindowControls.UHRADYOKNO_NEDOPLVIEW);
		oDCdovpredpisview = new bTools.bBrowser.bBrowser(this, POMOCNE.PaymentWindowControls.UHRADYOKNO_DOVPREDPISVIEW);
		oDCurokview = new bTools.bBrowser.bBrowser(this, POMOCNE.PaymentWindowControls.UHRADYOKNO_UROKVIEW);
		BrowsePenalties = new bTools.bBrowser.bBrowser(this, 0);
		oDCpenaleview = new bTools.bBrowser.bBrowser(this, POMOCNE.PaymentWindowControls.UHRADYOKNO_PENALEVIEW);
		oDCaun = new VO.SingleLineEdit(this, 0);
		oDCtxtaun = new VO.FixedText(this, POMOCNE.PaymentWindowControls.UHRADYOKNO_TXTAUN, __Usual._NIL, __Usual._NIL, "txtaun");
		oDCaup = new VO.SingleLineEdit(this, 0);
		oDCtxtaup = new VO.FixedText(this, POMOCNE.PaymentWindowControls.UHRADYOKNO_TXTAUP, __Usual._NIL, __Usual._NIL, "txtaup");
		PesEdit = new VO.SingleLineEdit(this, 0);
		oDCtxtpes = new VO.FixedText(this, POMOCNE.PaymentWindowControls.UHRADYOKNO_TXTPES, __Usual._NIL, __Usual._NIL, "txtpes");
		oDCKSPOPL1 = new VO.SingleLineEdit(this, POMOCNE.PaymentWindowControls.UHRADYOKNO_KSPOPL1);
		// Each DataColumn is 10 wide and bound by symbol to the field of the same name. The list's
		// columns appear in the order they are added here.
		XSharp.RT.Functions.Send(Browser, "AddColumn", oDBRODCIS = new DataColumn(10, new __Symbol("RODCIS")));
		XSharp.RT.Functions.Send(Browser, "AddColumn", oDBRODCIS1 = new DataColumn(10, new __Symbol("RODCIS1")));
		XSharp.RT.Functions.Send(Browser, "AddColumn", ColPodnik = new DataColumn(10, new __Symbol("PODNIK")));
		XSharp.RT.Functions.Send(Browser, "AddColumn", oDBKSPOPL = new DataColumn(10, new __Symbol("KSPOPL")));
		XSharp.RT.Functions.Send(Browser, "AddColumn", oDBKSPOPL1 = new DataColumn(10, new __Symbol("KSPOPL1")));
		XSharp.RT.Functions.Send(Browser, "AddColumn", oDBSUMA = new DataColumn(10, new __Symbol("SUMA")));
		XSharp.RT.Functions.Send(Browser, "AddColumn", ColDatUhr = new DataColumn(10, new __Symbol("DATUHR")));
		XSharp.RT.Functions.Send(Browser, "AddColumn", oDBDATPREV = new DataColumn(10, new __Symbol("DATPREV")));
		XSharp.RT.Functions.Send(Browser, "AddColumn", oDBPOPIS = new DataColumn(10, new __Symbol("POPIS")));
		XSharp.RT.Functions.Send(Browser, "AddColumn", ColDruh = new DataColumn(10, new __Symbol("DRUH")));
		XSharp.RT.Functions.Send(Browser, "AddColumn", ColOkruh = new DataColumn(10, new __Symbol("OKRUH")));
		XSharp.RT.Functions.Send(Browser, "AddColumn", ColDd = new DataColumn(10, new __Symbol("DD")));
		XSharp.RT.Functions.Send(Browser, "AddColumn", oDBSTAV = new DataColumn(10, new __Symbol("STAV")));
		XSharp.RT.Functions.Send(Browser, "AddColumn", ColKs = new DataColumn(10, new __Symbol("KS")));
		// The menu is set before PostInit, which gets the same arguments the constructor received.
		Menu = new Z1_UPDATEMENU();
		PostInit(x);
	}

	/// <summary>The edit form (opened with the list as uExtra, without a server of its own) works on the list's row: its commands read the list's server.</summary>
	public override __Usual Server { get => base.Server.IsNil && oAktBrowser != null ? XSharp.RT.Functions.IVarGet(oAktBrowser, "Server") : base.Server; set => base.Server = value; }
	/// <summary>The payments read again after a command of the edit form (SP4_ReOpenPomSQL after a pairing or a split) are the list's, so its steps and
	/// its fields stay on one server; the form shows the row read.</summary>
	public override __Usual Use(params __Usual[] x)
	{
		// The call is passed on only when the window has no server of its own and an active
		// browser exists. Otherwise the normal DataWindow behaviour applies.
		if (!base.Server.IsNil || oAktBrowser == null) return base.Use(x);
		// The browser reopens its own server with the given arguments. NaplnOkno then copies the
		// current row of that server into the form's controls.
		XSharp.RT.Functions.Send(oAktBrowser, "Use", x);
		NaplnOkno();
		return true;
	}

	/// <summary>Splits payments of the property tax into flats, buildings and land by the payer's tax of each (one payment: lJeden, rodcis, rodcis1, amount, ..., kind; else all payments of the window).</summary>
	[ClipperCallingConvention(new string[] { "lJeden", "cRodcis", "cRodcis1", "nSuma", "x5", "x6", "x7", "cDruh" })]
	public virtual __Usual RozdelenieDzn2013(params __Usual[] x)
	{
		// Only a logical true first argument selects the single-row mode. Any other value, or no
		// argument, updates every payment that the window's SQLString selects.
		bool lJeden = x.Length > 0 && x[0].IsLogic && (bool)x[0];
		// In single-row mode the current row's id is quoted, with any single quote doubled. An
		// empty result from ZistiWhere adds no extra condition, so every matched payment is
		// updated.
		string cWhere = lJeden ? "id='" + XSharp.RT.Functions.AsString(XSharp.RT.Functions.Send(Server, "FIELDGET", FormFieldSymbols.RecordId)).Replace("'", "''") + "'"
			: Global.Functions.oShellOkno.ZistiWhere(XSharp.RT.Functions.AsString(XSharp.RT.Functions.IVarGet(Server, "SQLString")));
		// Byty and stavby are each rounded to 2 places, and pozemky takes the remainder, so the
		// three parts always add up to suma. Example: suma 100, b 30, st 50, p 20 (s 100) gives
		// byty 30.00, stavby 50.00 and pozemky 20.00. The d.s<>0 condition skips payers whose
		// total tax is zero, which keeps the division from failing.
		string cSql = "update " + Global.Functions.G_DBUHRADY + " u set byty=round(u.suma*d.b/d.s,2), stavby=round(u.suma*d.st/d.s,2), pozemky=u.suma-round(u.suma*d.b/d.s,2)-round(u.suma*d.st/d.s,2)"
			+ " from (select rodcis, sum(b) as b, sum(st) as st, sum(b)+sum(st)+sum(p) as s from ("
			+ Dane(Global.Functions.G_DBBYT, "p_dan,0,0") + " union all " + Dane(Global.Functions.G_DBSTAVBY, "0,p_dan,0") + " union all " + Dane(Global.Functions.G_DBPOZEMKY, "0,0,p_dan")
			+ ") t group by rodcis) d where d.rodcis=u.rodcis and d.s<>0" + (XSharp.RT.Functions.Empty(cWhere) ? "" : " and u." + cWhere);
		// A failed update is rolled back and reports false. On success the result of Commit is
		// returned.
		if (!Global.Functions.oShellOkno.StmtExec(cSql))
		{
			Global.Functions.oShellOkno.Rollback();
			return false;
		}
		return Global.Functions.oShellOkno.Commit();
	}

	/// <summary>
	/// Returns one branch of the union, with the payer's p_dan placed in the b, st or p column
	/// according to the positional pattern. An empty table name yields a subquery with no rows, so
	/// that source adds nothing to the sums.
	/// </summary>
	private static string Dane(string cTabulka, string cStlpce) => XSharp.RT.Functions.Empty(cTabulka) ? "select 0 as rodcis,0 as b,0 as st,0 as p where false" : "select rodcis," + cStlpce.Replace("p_dan,0,0", "p_dan as b,0 as st,0 as p").Replace("0,p_dan,0", "0 as b,p_dan as st,0 as p").Replace("0,0,p_dan", "0 as b,0 as st,p_dan as p") + " from " + cTabulka;

	/// <summary>Creates the payer's instalment plan with no tax (a zero first instalment), so a payment can be paired with it.</summary>
	[ClipperCallingConvention(new string[] { "cRodcis", "lPrav", "cPodnik" })]
	public virtual __Usual InsertNulovejSplatky(params __Usual[] x)
	{
		// The seven placeholders take, in order, timestamp, rodcis, year, constant symbol, flag,
		// surname and date. rodcis1 is fixed at 1, suma and spl1 at 0, and pocet is the text '1'.
		var oStmt = new SQLStatement("insert into splatky (tmst, rodcis, rodcis1, a_rok, ks, prav, priezvisko, suma, spl1, datspl1, pocet) values (?, ?, 1, ?, ?, ?, ?, 0, 0, ?, '1')", Global.Functions.oSpojenie1);
		// The transaction is started on oSpojenie1, the connection the statement runs on.
		Global.Functions.oSpojenie1.BeginTransaction();
		// rodcis is passed as a number through Val. The flag is written as the text ".T." only for
		// a logical true second argument. The trimmed third argument fills the priezvisko column.
		// The instalment date is today's date as text.
		oStmt.Execute(DialogUtils.Functions.ZistiTimeStamp(), XSharp.RT.Functions.Val(XSharp.RT.Functions.AsString(x[0])), Global.Functions.G_ROK, Global.Functions.G_INDKS[0],
			x.Length > 1 && x[1].IsLogic && (bool)x[1] ? ".T." : ".F.", x.Length > 2 ? XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.AsString(x[2])) : "", XSharp.RT.Functions.DToC(XSharp.RT.Functions.Today()));
		// A NIL Status means the insert succeeded. It is read before FreeStmt releases the
		// statement.
		bool lOk = XSharp.RT.Functions.IsNil(oStmt.Status);
		oStmt.FreeStmt(1);
		if (!lOk)
		{
			Global.Functions.oShellOkno.Rollback();
			return false;
		}
		return Global.Functions.oShellOkno.Commit();
	}

	/// <summary>The description of a payment paired with arrears: the arrears' reason and its text.</summary>
	[ClipperCallingConvention(new string[] { "cPopis", "cText", "cFormat", "lDzn" })]
	public virtual __Usual NaplnPopisNedopl(params __Usual[] x)
	{
		// The first argument must be present. The second is optional and becomes an empty string
		// when missing.
		string cPopis = XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.AsString(x[0]));
		string cText = x.Length > 1 ? XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.AsString(x[1])) : "";
		// The text is appended only when it is not empty and not already part of the description.
		// Example: "Nedoplatok" with "2013" gives "Nedoplatok 2013", and repeating "2013" leaves
		// the text unchanged.
		cPopis = cText.Length == 0 || cPopis.Contains(cText) ? cPopis : cPopis + " " + cText;
		// The result is cut to the first 100 characters.
		return cPopis.Length > 100 ? cPopis.Substring(0, 100) : cPopis;
	}
}
