/*
 * Builds the Dovyrubený predpis window. The constructor creates its edits, labels, group boxes,
 * the storno button and the popis combo box, adds eleven browse columns, sets the update menu and
 * passes the unchanged arguments to PostInit. The Server override lets the form read the list's
 * server when it has no server of its own but holds a list in oAktBrowser. WarningMessage passes
 * warnings to the shell window.
 */
using XSharp;
using XSharp.Internal;
using VO;

public partial class DovPredpis
{
	/// <summary>
	/// Takes the same four Clipper-style arguments as the document window. base(x) and PostInit
	/// both receive the unchanged array, and PostInit is called last, after every control and
	/// column made here.
	/// </summary>
	[ClipperCallingConvention(new string[] { "oWindow", "iCtlID", "oServer", "uExtra" })]
	public DovPredpis(params __Usual[] x) : base(x)
	{
		// All controls below take their IDs from AdvancePaymentControls.
		Caption = "[Dovyrubený predpis]";
		oDCSC_NEDOPL = new FixedText(this, POMOCNE.AdvancePaymentControls.DOVPREDPIS_SC_NEDOPL, __Usual._NIL, __Usual._NIL, "SC_NEDOPL");
		oDCSC_ROK = new FixedText(this, POMOCNE.AdvancePaymentControls.DOVPREDPIS_SC_ROK, __Usual._NIL, __Usual._NIL, "SC_ROK");
		oDCSC_POPIS = new FixedText(this, POMOCNE.AdvancePaymentControls.DOVPREDPIS_SC_POPIS, __Usual._NIL, __Usual._NIL, "SC_POPIS");
		// RODCIS, rodcis1 and rodcis2 each get an edit. Only RODCIS and RODCIS1 also get a browse
		// column.
		oDCRODCIS = new SingleLineEdit(this, POMOCNE.AdvancePaymentControls.DOVPREDPIS_RODCIS);
		oDCrodcis1 = new SingleLineEdit(this, POMOCNE.AdvancePaymentControls.DOVPREDPIS_RODCIS1);
		oDCrodcis2 = new SingleLineEdit(this, POMOCNE.AdvancePaymentControls.DOVPREDPIS_RODCIS2);
		// Here PRAV is a check box with its own AdvancePaymentControls ID and the caption text
		// "PRAV".
		oDCPRAV = new CheckBox(this, POMOCNE.AdvancePaymentControls.DOVPREDPIS_PRAV, __Usual._NIL, __Usual._NIL, "PRAV");
		oDCPRIEZVISKO = new SingleLineEdit(this, POMOCNE.AdvancePaymentControls.DOVPREDPIS_PRIEZVISKO);
		oDCKS = new SingleLineEdit(this, POMOCNE.AdvancePaymentControls.DOVPREDPIS_KS);
		// povdovpredpis has an edit only. ulava, dovpredpis, uhrady, preplatok and zvysok each
		// have an edit and a browse column.
		oDCpovdovpredpis = new SingleLineEdit(this, POMOCNE.AdvancePaymentControls.DOVPREDPIS_POVDOVPREDPIS);
		oDCulava = new SingleLineEdit(this, POMOCNE.AdvancePaymentControls.DOVPREDPIS_ULAVA);
		// DatumSpec is applied to the three date edits datstorno, datvyrub and DATROZH.
		oDCdatstorno = new SingleLineEdit(this, POMOCNE.AdvancePaymentControls.DOVPREDPIS_DATSTORNO) { FieldSpec = POMOCNE.Functions.DatumSpec };
		oDCdovpredpis = new SingleLineEdit(this, POMOCNE.AdvancePaymentControls.DOVPREDPIS_DOVPREDPIS);
		oDCuhrady = new SingleLineEdit(this, POMOCNE.AdvancePaymentControls.DOVPREDPIS_UHRADY);
		oDCpreplatok = new SingleLineEdit(this, POMOCNE.AdvancePaymentControls.DOVPREDPIS_PREPLATOK);
		oDCzvysok = new SingleLineEdit(this, POMOCNE.AdvancePaymentControls.DOVPREDPIS_ZVYSOK);
		oDCROK = new SingleLineEdit(this, POMOCNE.AdvancePaymentControls.DOVPREDPIS_ROK);
		oDCdatvyrub = new SingleLineEdit(this, POMOCNE.AdvancePaymentControls.DOVPREDPIS_DATVYRUB) { FieldSpec = POMOCNE.Functions.DatumSpec };
		// popis is a ComboBox here rather than an edit. This constructor fills no choices into it,
		// and POPIS is the last browse column.
		oDCpopis = new ComboBox(this, POMOCNE.AdvancePaymentControls.DOVPREDPIS_POPIS);
		oDCFixedText6 = new FixedText(this, POMOCNE.AdvancePaymentControls.DOVPREDPIS_FIXEDTEXT6, __Usual._NIL, __Usual._NIL, "FixedText6");
		oDCSC_RODCIS = new FixedText(this, POMOCNE.AdvancePaymentControls.DOVPREDPIS_SC_RODCIS, __Usual._NIL, __Usual._NIL, "SC_RODCIS");
		oDCSC_KS = new FixedText(this, POMOCNE.AdvancePaymentControls.DOVPREDPIS_SC_KS, __Usual._NIL, __Usual._NIL, "SC_KS");
		oDCGroupBox1 = new GroupBox(this, POMOCNE.AdvancePaymentControls.DOVPREDPIS_GROUPBOX1, __Usual._NIL, __Usual._NIL, "GroupBox1");
		oDCGroupBox2 = new GroupBox(this, POMOCNE.AdvancePaymentControls.DOVPREDPIS_GROUPBOX2, __Usual._NIL, __Usual._NIL, "GroupBox2");
		oDCGroupBox3 = new GroupBox(this, POMOCNE.AdvancePaymentControls.DOVPREDPIS_GROUPBOX3, __Usual._NIL, __Usual._NIL, "GroupBox3");
		oDCGroupBox4 = new GroupBox(this, POMOCNE.AdvancePaymentControls.DOVPREDPIS_GROUPBOX4, __Usual._NIL, __Usual._NIL, "GroupBox4");
		oDCGroupBox5 = new GroupBox(this, POMOCNE.AdvancePaymentControls.DOVPREDPIS_GROUPBOX5, __Usual._NIL, __Usual._NIL, "GroupBox5");
		oDCFixedText7 = new FixedText(this, POMOCNE.AdvancePaymentControls.DOVPREDPIS_FIXEDTEXT7, __Usual._NIL, __Usual._NIL, "FixedText7");
		oDCFixedText8 = new FixedText(this, POMOCNE.AdvancePaymentControls.DOVPREDPIS_FIXEDTEXT8, __Usual._NIL, __Usual._NIL, "FixedText8");
		oDCFixedText10 = new FixedText(this, POMOCNE.AdvancePaymentControls.DOVPREDPIS_FIXEDTEXT10, __Usual._NIL, __Usual._NIL, "FixedText10");
		oDCFixedText11 = new FixedText(this, POMOCNE.AdvancePaymentControls.DOVPREDPIS_FIXEDTEXT11, __Usual._NIL, __Usual._NIL, "FixedText11");
		oCCbtnstorno = new PushButton(this, POMOCNE.AdvancePaymentControls.DOVPREDPIS_BTNSTORNO, __Usual._NIL, __Usual._NIL, "storno");
		oDCFixedText12 = new FixedText(this, POMOCNE.AdvancePaymentControls.DOVPREDPIS_FIXEDTEXT12, __Usual._NIL, __Usual._NIL, "FixedText12");
		oDCFixedText9 = new FixedText(this, POMOCNE.AdvancePaymentControls.DOVPREDPIS_FIXEDTEXT9, __Usual._NIL, __Usual._NIL, "FixedText9");
		// A second set of the four amount edits, with the prefix e and labels starting txte, is
		// created together with the boxEur group box. None of these has a browse column.
		oDCezvysok = new SingleLineEdit(this, POMOCNE.AdvancePaymentControls.DOVPREDPIS_EZVYSOK);
		oDCepreplatok = new SingleLineEdit(this, POMOCNE.AdvancePaymentControls.DOVPREDPIS_EPREPLATOK);
		oDCeuhrady = new SingleLineEdit(this, POMOCNE.AdvancePaymentControls.DOVPREDPIS_EUHRADY);
		oDCedovpredpis = new SingleLineEdit(this, POMOCNE.AdvancePaymentControls.DOVPREDPIS_EDOVPREDPIS);
		oDCtxteZvysok = new FixedText(this, POMOCNE.AdvancePaymentControls.DOVPREDPIS_TXTEZVYSOK, __Usual._NIL, __Usual._NIL, "txteZvysok");
		oDCtxtePreplatok = new FixedText(this, POMOCNE.AdvancePaymentControls.DOVPREDPIS_TXTEPREPLATOK, __Usual._NIL, __Usual._NIL, "txtePreplatok");
		oDCtxteUhrady = new FixedText(this, POMOCNE.AdvancePaymentControls.DOVPREDPIS_TXTEUHRADY, __Usual._NIL, __Usual._NIL, "txteUhrady");
		oDCtxteDovPredpis = new FixedText(this, POMOCNE.AdvancePaymentControls.DOVPREDPIS_TXTEDOVPREDPIS, __Usual._NIL, __Usual._NIL, "txteDovPredpis");
		oDCboxEur = new GroupBox(this, POMOCNE.AdvancePaymentControls.DOVPREDPIS_BOXEUR, __Usual._NIL, __Usual._NIL, "boxEur");
		// ciskon, cisrozh and DATROZH get edits and labels but no browse columns.
		oDCciskon = new SingleLineEdit(this, POMOCNE.AdvancePaymentControls.DOVPREDPIS_CISKON);
		oDCtxtCiskon = new FixedText(this, POMOCNE.AdvancePaymentControls.DOVPREDPIS_TXTCISKON, __Usual._NIL, __Usual._NIL, "txtCiskon");
		oDCDATROZH = new SingleLineEdit(this, POMOCNE.AdvancePaymentControls.DOVPREDPIS_DATROZH) { FieldSpec = POMOCNE.Functions.DatumSpec };
		oDCcisrozh = new SingleLineEdit(this, POMOCNE.AdvancePaymentControls.DOVPREDPIS_CISROZH);
		oDCtxtCisrozh = new FixedText(this, POMOCNE.AdvancePaymentControls.DOVPREDPIS_TXTCISROZH, __Usual._NIL, __Usual._NIL, "txtCisrozh");
		oDCtxtDatrozh = new FixedText(this, POMOCNE.AdvancePaymentControls.DOVPREDPIS_TXTDATROZH, __Usual._NIL, __Usual._NIL, "txtDatrozh");
		oDCSC_RODCIS1 = new FixedText(this, POMOCNE.AdvancePaymentControls.DOVPREDPIS_SC_RODCIS1, __Usual._NIL, __Usual._NIL, "SC_RODCIS1");
		oDCSC_RODCIS2 = new FixedText(this, POMOCNE.AdvancePaymentControls.DOVPREDPIS_SC_RODCIS2, __Usual._NIL, __Usual._NIL, "SC_RODCIS2");
		// id_mcasti has an edit and the ID_MCASTI browse column, which is third in the browse.
		oDCid_mcasti = new SingleLineEdit(this, POMOCNE.AdvancePaymentControls.DOVPREDPIS_ID_MCASTI);
		// byty, stavby, pozemky, aun, aup and pes have edits and labels only; none of them is
		// added to this browse.
		oDCbyty = new SingleLineEdit(this, POMOCNE.AdvancePaymentControls.DOVPREDPIS_BYTY);
		oDCstavby = new SingleLineEdit(this, POMOCNE.AdvancePaymentControls.DOVPREDPIS_STAVBY);
		oDCpozemky = new SingleLineEdit(this, POMOCNE.AdvancePaymentControls.DOVPREDPIS_POZEMKY);
		oDCtxtByty = new FixedText(this, POMOCNE.AdvancePaymentControls.DOVPREDPIS_TXTBYTY, __Usual._NIL, __Usual._NIL, "txtByty");
		oDCtxtStavby = new FixedText(this, POMOCNE.AdvancePaymentControls.DOVPREDPIS_TXTSTAVBY, __Usual._NIL, __Usual._NIL, "txtStavby");
		oDCtxtPozemky = new FixedText(this, POMOCNE.AdvancePaymentControls.DOVPREDPIS_TXTPOZEMKY, __Usual._NIL, __Usual._NIL, "txtPozemky");
		oDCaun = new SingleLineEdit(this, POMOCNE.AdvancePaymentControls.DOVPREDPIS_AUN);
		oDCtxtAun = new FixedText(this, POMOCNE.AdvancePaymentControls.DOVPREDPIS_TXTAUN, __Usual._NIL, __Usual._NIL, "txtAun");
		oDCaup = new SingleLineEdit(this, POMOCNE.AdvancePaymentControls.DOVPREDPIS_AUP);
		oDCtxtAup = new FixedText(this, POMOCNE.AdvancePaymentControls.DOVPREDPIS_TXTAUP, __Usual._NIL, __Usual._NIL, "txtAup");
		oDCpes = new SingleLineEdit(this, POMOCNE.AdvancePaymentControls.DOVPREDPIS_PES);
		oDCtxtPes = new FixedText(this, POMOCNE.AdvancePaymentControls.DOVPREDPIS_TXTPES, __Usual._NIL, __Usual._NIL, "txtPes");
		// Each column is 10 wide and bound to the field named by its symbol. The columns are added
		// in this order, and the oDB fields keep a reference to each.
		XSharp.RT.Functions.Send(Browser, "AddColumn", oDBRODCIS = new DataColumn(10, new __Symbol("RODCIS")));
		XSharp.RT.Functions.Send(Browser, "AddColumn", oDBRODCIS1 = new DataColumn(10, new __Symbol("RODCIS1")));
		XSharp.RT.Functions.Send(Browser, "AddColumn", oDBID_MCASTI = new DataColumn(10, new __Symbol("ID_MCASTI")));
		XSharp.RT.Functions.Send(Browser, "AddColumn", oDBPRIEZVISKO = new DataColumn(10, new __Symbol("PRIEZVISKO")));
		XSharp.RT.Functions.Send(Browser, "AddColumn", oDBDOVPREDPIS = new DataColumn(10, new __Symbol("DOVPREDPIS")));
		XSharp.RT.Functions.Send(Browser, "AddColumn", oDBULAVA = new DataColumn(10, new __Symbol("ULAVA")));
		XSharp.RT.Functions.Send(Browser, "AddColumn", oDBUHRADY = new DataColumn(10, new __Symbol("UHRADY")));
		XSharp.RT.Functions.Send(Browser, "AddColumn", oDBPREPLATOK = new DataColumn(10, new __Symbol("PREPLATOK")));
		XSharp.RT.Functions.Send(Browser, "AddColumn", oDBZVYSOK = new DataColumn(10, new __Symbol("ZVYSOK")));
		XSharp.RT.Functions.Send(Browser, "AddColumn", oDBROK = new DataColumn(10, new __Symbol("ROK")));
		XSharp.RT.Functions.Send(Browser, "AddColumn", oDBPOPIS = new DataColumn(10, new __Symbol("POPIS")));
		// The menu and all columns are in place before PostInit, the constructor's last step.
		Menu = new Z1_UPDATEMENU();
		PostInit(x);
	}

	/// <summary>The edit form (opened with the list as uExtra, without a server of its own) works on the list's row: its commands read the list's server.</summary>
	public override __Usual Server { get => base.Server.IsNil && oAktBrowser != null ? XSharp.RT.Functions.IVarGet(oAktBrowser, "Server") : base.Server; set => base.Server = value; }

	/// <summary>A warning of the window (the shell shows it).</summary>
	public virtual void WarningMessage(__Usual cTitle, __Usual cText) => Global.Functions.oShellOkno.WarningMessage(cTitle, cText);
}
