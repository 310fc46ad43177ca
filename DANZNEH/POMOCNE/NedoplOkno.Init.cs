/*
 * Builds the "[Nedoplatok]" data window. The constructor first creates every control with this
 * window as owner, then adds sixteen data columns to Browser, sets the menu and calls PostInit(x)
 * as the final step. Most controls take their ID from UnpaidWindowControls, but several labels and
 * edits (LabelYear, CheckPrav, EditSurname, EditSymbol, EditSurcharge, AssessmentDateEdit,
 * ArrearsKindCombo, EditLand, EditNote and the Label* texts) are created with 0. The Server
 * property lets a window with no server of its own read the server of oAktBrowser instead, so form
 * commands and the browser work on the same rows.
 */
using XSharp;
using XSharp.Internal;
using VO;

public partial class NedoplOkno
{
	/// <summary>
	/// The attribute gives the four names under which the entries of x are passed: oWindow, iCtlID,
	/// oServer and uExtra. The constructor reads none of them itself. It passes the whole array to
	/// base(x), so the base window exists before any control below is created with this as its
	/// owner.
	/// </summary>
	[ClipperCallingConvention(new string[] { "oWindow", "iCtlID", "oServer", "uExtra" })]
	public NedoplOkno(params __Usual[] x) : base(x)
	{
		Caption = "[Nedoplatok]";
		// FixedText and GroupBox controls take the owner, an ID, two NIL arguments and the
		// control's name as a string. SingleLineEdit, ComboBox and MultiLineEdit take only the
		// owner and an ID.
		oDCSC_NEDOPL = new FixedText(this, POMOCNE.UnpaidWindowControls.NEDOPLOKNO_SC_NEDOPL, __Usual._NIL, __Usual._NIL, "SC_NEDOPL");
		LabelYear = new FixedText(this, 0, __Usual._NIL, __Usual._NIL, "LabelYear");
		oDCSC_POPIS = new FixedText(this, POMOCNE.UnpaidWindowControls.NEDOPLOKNO_SC_POPIS, __Usual._NIL, __Usual._NIL, "SC_POPIS");
		oDCRODCIS = new SingleLineEdit(this, POMOCNE.UnpaidWindowControls.NEDOPLOKNO_RODCIS);
		oDCrodcis1 = new SingleLineEdit(this, POMOCNE.UnpaidWindowControls.NEDOPLOKNO_RODCIS1);
		oDCrodcis2 = new SingleLineEdit(this, POMOCNE.UnpaidWindowControls.NEDOPLOKNO_RODCIS2);
		CheckPrav = new CheckBox(this, 0, __Usual._NIL, __Usual._NIL, "CheckPrav");
		EditSurname = new SingleLineEdit(this, 0);
		EditSymbol = new SingleLineEdit(this, 0);
		oDCpovnedopl = new SingleLineEdit(this, POMOCNE.UnpaidWindowControls.NEDOPLOKNO_POVNEDOPL);
		oDCulava = new SingleLineEdit(this, POMOCNE.UnpaidWindowControls.NEDOPLOKNO_ULAVA);
		// The three date edits (oDCdatstorno, AssessmentDateEdit and oDCdatpar) share
		// POMOCNE.Functions.DatumSpec as their FieldSpec, so all dates on this form are formatted
		// and checked the same way. A new date edit needs the same initializer to match them.
		oDCdatstorno = new SingleLineEdit(this, POMOCNE.UnpaidWindowControls.NEDOPLOKNO_DATSTORNO) { FieldSpec = POMOCNE.Functions.DatumSpec };
		oDCdovod = new SingleLineEdit(this, POMOCNE.UnpaidWindowControls.NEDOPLOKNO_DOVOD);
		oDCdoklad = new SingleLineEdit(this, POMOCNE.UnpaidWindowControls.NEDOPLOKNO_DOKLAD);
		oDCid_mcasti = new SingleLineEdit(this, POMOCNE.UnpaidWindowControls.NEDOPLOKNO_ID_MCASTI);
		oDCNEDOPL = new SingleLineEdit(this, POMOCNE.UnpaidWindowControls.NEDOPLOKNO_NEDOPL);
		oDCuhrady = new SingleLineEdit(this, POMOCNE.UnpaidWindowControls.NEDOPLOKNO_UHRADY);
		oDCpreplatok = new SingleLineEdit(this, POMOCNE.UnpaidWindowControls.NEDOPLOKNO_PREPLATOK);
		EditSurcharge = new SingleLineEdit(this, 0);
		oDCROK = new SingleLineEdit(this, POMOCNE.UnpaidWindowControls.NEDOPLOKNO_ROK);
		AssessmentDateEdit = new SingleLineEdit(this, 0) { FieldSpec = POMOCNE.Functions.DatumSpec };
		oDCdatpar = new SingleLineEdit(this, POMOCNE.UnpaidWindowControls.NEDOPLOKNO_DATPAR) { FieldSpec = POMOCNE.Functions.DatumSpec };
		oDCSumaExekucie = new SingleLineEdit(this, POMOCNE.UnpaidWindowControls.NEDOPLOKNO_SUMAEXEKUCIE);
		// This constructor adds no items to ArrearsKindCombo, oDCPopis or oDCtyp. They start empty
		// here.
		ArrearsKindCombo = new ComboBox(this, 0);
		oDCPopis = new ComboBox(this, POMOCNE.UnpaidWindowControls.NEDOPLOKNO_POPIS);
		oDCFixedText6 = new FixedText(this, POMOCNE.UnpaidWindowControls.NEDOPLOKNO_FIXEDTEXT6, __Usual._NIL, __Usual._NIL, "FixedText6");
		oDCSC_RODCIS = new FixedText(this, POMOCNE.UnpaidWindowControls.NEDOPLOKNO_SC_RODCIS, __Usual._NIL, __Usual._NIL, "SC_RODCIS");
		LabelSymbol = new FixedText(this, 0, __Usual._NIL, __Usual._NIL, "LabelSymbol");
		oDCGroupBox1 = new GroupBox(this, POMOCNE.UnpaidWindowControls.NEDOPLOKNO_GROUPBOX1, __Usual._NIL, __Usual._NIL, "GroupBox1");
		oDCGroupBox2 = new GroupBox(this, POMOCNE.UnpaidWindowControls.NEDOPLOKNO_GROUPBOX2, __Usual._NIL, __Usual._NIL, "GroupBox2");
		oDCGroupBox3 = new GroupBox(this, POMOCNE.UnpaidWindowControls.NEDOPLOKNO_GROUPBOX3, __Usual._NIL, __Usual._NIL, "GroupBox3");
		oDCGroupBox4 = new GroupBox(this, POMOCNE.UnpaidWindowControls.NEDOPLOKNO_GROUPBOX4, __Usual._NIL, __Usual._NIL, "GroupBox4");
		oDCGroupBox5 = new GroupBox(this, POMOCNE.UnpaidWindowControls.NEDOPLOKNO_GROUPBOX5, __Usual._NIL, __Usual._NIL, "GroupBox5");
		oDCtxtUlava = new FixedText(this, POMOCNE.UnpaidWindowControls.NEDOPLOKNO_TXTULAVA, __Usual._NIL, __Usual._NIL, "txtUlava");
		oDCtxtPovNedopl = new FixedText(this, POMOCNE.UnpaidWindowControls.NEDOPLOKNO_TXTPOVNEDOPL, __Usual._NIL, __Usual._NIL, "txtPovNedopl");
		oDCFixedText9 = new FixedText(this, POMOCNE.UnpaidWindowControls.NEDOPLOKNO_FIXEDTEXT9, __Usual._NIL, __Usual._NIL, "FixedText9");
		oDCFixedText10 = new FixedText(this, POMOCNE.UnpaidWindowControls.NEDOPLOKNO_FIXEDTEXT10, __Usual._NIL, __Usual._NIL, "FixedText10");
		oDCFixedText11 = new FixedText(this, POMOCNE.UnpaidWindowControls.NEDOPLOKNO_FIXEDTEXT11, __Usual._NIL, __Usual._NIL, "FixedText11");
		// The button's name is passed as "storno", not as the field's own name.
		oCCbtnstorno = new PushButton(this, POMOCNE.UnpaidWindowControls.NEDOPLOKNO_BTNSTORNO, __Usual._NIL, __Usual._NIL, "storno");
		LabelDate = new FixedText(this, 0, __Usual._NIL, __Usual._NIL, "LabelDate");
		oDCtxt_id_mcasti = new FixedText(this, POMOCNE.UnpaidWindowControls.NEDOPLOKNO_TXT_ID_MCASTI, __Usual._NIL, __Usual._NIL, "txt_id_mcasti");
		oDCtxtDovod = new FixedText(this, POMOCNE.UnpaidWindowControls.NEDOPLOKNO_TXTDOVOD, __Usual._NIL, __Usual._NIL, "txtDovod");
		oDCtxtDoklad = new FixedText(this, POMOCNE.UnpaidWindowControls.NEDOPLOKNO_TXTDOKLAD, __Usual._NIL, __Usual._NIL, "txtDoklad");
		oDCtyp = new ComboBox(this, POMOCNE.UnpaidWindowControls.NEDOPLOKNO_TYP);
		oDCtxtID_MCASTI = new FixedText(this, POMOCNE.UnpaidWindowControls.NEDOPLOKNO_TXTID_MCASTI, __Usual._NIL, __Usual._NIL, "txtID_MCASTI");
		LabelKind = new FixedText(this, 0, __Usual._NIL, __Usual._NIL, "LabelKind");
		oDCbyty = new SingleLineEdit(this, POMOCNE.UnpaidWindowControls.NEDOPLOKNO_BYTY);
		oDCstavby = new SingleLineEdit(this, POMOCNE.UnpaidWindowControls.NEDOPLOKNO_STAVBY);
		EditLand = new SingleLineEdit(this, 0);
		oDCtxtByty = new FixedText(this, POMOCNE.UnpaidWindowControls.NEDOPLOKNO_TXTBYTY, __Usual._NIL, __Usual._NIL, "txtByty");
		oDCtxtStavby = new FixedText(this, POMOCNE.UnpaidWindowControls.NEDOPLOKNO_TXTSTAVBY, __Usual._NIL, __Usual._NIL, "txtStavby");
		LabelLand = new FixedText(this, 0, __Usual._NIL, __Usual._NIL, "LabelLand");
		EditNote = new MultiLineEdit(this, 0);
		oDCSC_POPIS1 = new FixedText(this, POMOCNE.UnpaidWindowControls.NEDOPLOKNO_SC_POPIS1, __Usual._NIL, __Usual._NIL, "SC_POPIS1");
		oDCaun = new SingleLineEdit(this, POMOCNE.UnpaidWindowControls.NEDOPLOKNO_AUN);
		LabelAun = new FixedText(this, 0, __Usual._NIL, __Usual._NIL, "LabelAun");
		oDCaup = new SingleLineEdit(this, POMOCNE.UnpaidWindowControls.NEDOPLOKNO_AUP);
		LabelAup = new FixedText(this, 0, __Usual._NIL, __Usual._NIL, "LabelAup");
		oDCpes = new SingleLineEdit(this, POMOCNE.UnpaidWindowControls.NEDOPLOKNO_PES);
		LabelPes = new FixedText(this, 0, __Usual._NIL, __Usual._NIL, "LabelPes");
		oDCtxtDatpar = new FixedText(this, POMOCNE.UnpaidWindowControls.NEDOPLOKNO_TXTDATPAR, __Usual._NIL, __Usual._NIL, "txtDatpar");
		oDCFixedText12 = new FixedText(this, POMOCNE.ArrearsControlIds.NEDOPLOKNO_FIXEDTEXT12, __Usual._NIL, __Usual._NIL, "FixedText12");
		// Each line creates a DataColumn of width 10 bound to the field named by the symbol. The
		// assignment stores it in a field and passes that same object to Browser's AddColumn, so
		// the field and the browser's column are one object. Columns are added in the order shown,
		// sixteen in all. Here TYP sits between DRUH and POPIS, and POZN comes before KS.
		XSharp.RT.Functions.Send(Browser, "AddColumn", oDBRODCIS = new DataColumn(10, new __Symbol("RODCIS")));
		XSharp.RT.Functions.Send(Browser, "AddColumn", oDBRODCIS1 = new DataColumn(10, new __Symbol("RODCIS1")));
		XSharp.RT.Functions.Send(Browser, "AddColumn", DataSurname = new DataColumn(10, new __Symbol("PRIEZVISKO")));
		XSharp.RT.Functions.Send(Browser, "AddColumn", oDBNEDOPL = new DataColumn(10, new __Symbol("NEDOPL")));
		XSharp.RT.Functions.Send(Browser, "AddColumn", DataPayments = new DataColumn(10, new __Symbol("UHRADY")));
		XSharp.RT.Functions.Send(Browser, "AddColumn", oDBPREPLATOK = new DataColumn(10, new __Symbol("PREPLATOK")));
		XSharp.RT.Functions.Send(Browser, "AddColumn", DataSurcharge = new DataColumn(10, new __Symbol("ZVYSOK")));
		XSharp.RT.Functions.Send(Browser, "AddColumn", oDBROK = new DataColumn(10, new __Symbol("ROK")));
		XSharp.RT.Functions.Send(Browser, "AddColumn", DataKind = new DataColumn(10, new __Symbol("DRUH")));
		XSharp.RT.Functions.Send(Browser, "AddColumn", oDBTYP = new DataColumn(10, new __Symbol("TYP")));
		XSharp.RT.Functions.Send(Browser, "AddColumn", oDBPOPIS = new DataColumn(10, new __Symbol("POPIS")));
		XSharp.RT.Functions.Send(Browser, "AddColumn", DataNote = new DataColumn(10, new __Symbol("POZN")));
		XSharp.RT.Functions.Send(Browser, "AddColumn", DataSymbol = new DataColumn(10, new __Symbol("KS")));
		XSharp.RT.Functions.Send(Browser, "AddColumn", oDBPOVNEDOPL = new DataColumn(10, new __Symbol("POVNEDOPL")));
		XSharp.RT.Functions.Send(Browser, "AddColumn", oDBULAVA = new DataColumn(10, new __Symbol("ULAVA")));
		XSharp.RT.Functions.Send(Browser, "AddColumn", DataEnforcementSum = new DataColumn(10, new __Symbol("SUMAEXEKUCIE")));
		// The menu is set before PostInit, so code in PostInit can already reach it.
		Menu = new Z1_UPDATEMENU();
		// PostInit gets the same argument array and runs after every control, column and the menu
		// have been assigned. If it ran earlier, those fields would still be null when its code
		// used them.
		PostInit(x);
	}

	/// <summary>The edit form (opened with the list as uExtra, without a server of its own) works on the list's row: its commands read the list's server.</summary>
	public override __Usual Server { get => base.Server.IsNil && oAktBrowser != null ? XSharp.RT.Functions.IVarGet(oAktBrowser, "Server") : base.Server; set => base.Server = value; }
}
