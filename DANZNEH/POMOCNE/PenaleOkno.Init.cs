/*
 * Sets up the penalty window and the commands of its list. The constructor creates every control
 * of the form, adds the list's columns to Browser and calls PostInit last. The same class is both
 * the list and, when opened with a list as uExtra, the edit form; in that role Server and
 * NaplnOkno read the list's current row. A new penalty runs Rôzne_Nová_veta, then InsPenaleOkno,
 * which inserts a placeholder row under a fresh timestamp key and journals it. The list is then
 * committed and reopened on that key, and Rôzne_Oprava opens the form and hands it
 * P_InsertTimestamp. Deleting asks the user first, deletes by tmst, journals, commits and reopens
 * the list.
 */
using XSharp;
using XSharp.Internal;
using VO;
using static Global.Functions;

public partial class PenaleOkno
{
	/// <summary>
	/// Control fields of this part; the constructor below creates each one once, on its resource
	/// id.
	/// </summary>
	protected SingleLineEdit oDCzuhrady;
	protected ListView oDCuhrview;
	protected SingleLineEdit oDCcisrozh;
	protected FixedText oDCtxtCisrozh;
	protected SingleLineEdit oDCDATROZH;
	protected DataColumn oDBEUHRADY;
	protected DataColumn oDBEZVYSOK;

	/// <summary>
	/// The arguments arrive as a Clipper-style array and go unchanged to the base window and to
	/// PostInit. The order is fixed: controls first, then list columns, then the menu, and PostInit
	/// last, so PostInit can rely on every control and column already existing.
	/// </summary>
	[ClipperCallingConvention(new string[] { "oWindow", "iCtlID", "oServer", "uExtra" })]
	public PenaleOkno(params __Usual[] x) : base(x)
	{
		Caption = "[Sankčný úrok]";
		// Controls given an id from POMOCNE.PenaltyControlIds are bound to that id. Those given a
		// string such as PRIEZVISKO or KS are created from that name, and a few are created with
		// id 0.
		oDCSC_RODCIS = new FixedText(this, POMOCNE.PenaltyControlIds.PENALEOKNO_SC_RODCIS, __Usual._NIL, __Usual._NIL, "SC_RODCIS");
		SurnameLabel = new FixedText(this, 0, __Usual._NIL, __Usual._NIL, "SurnameLabel");
		SymbolLabel = new FixedText(this, 0, __Usual._NIL, __Usual._NIL, "SymbolLabel");
		oDCRODCIS = new SingleLineEdit(this, POMOCNE.PenaltyControlIds.PENALEOKNO_RODCIS);
		oDCrodcis1 = new SingleLineEdit(this, POMOCNE.PenaltyControlIds.PENALEOKNO_RODCIS1);
		Surname = new SingleLineEdit(this, "PRIEZVISKO");
		ConstantSymbol2 = new SingleLineEdit(this, "KS");
		oDCpov_rodcis = new SingleLineEdit(this, POMOCNE.PenaltyControlIds.PENALEOKNO_POV_RODCIS);
		// Every date field gets POMOCNE.Functions.DatumSpec as its FieldSpec. DATPREP, each
		// DATSPLn and DATUHRn, DATSTORNO, DATROZH, the decision date and ZUHRADY therefore all
		// share one field specification.
		oDCDATPREP = new SingleLineEdit(this, POMOCNE.PenaltyControlIds.PENALEOKNO_DATPREP) { FieldSpec = POMOCNE.Functions.DatumSpec };
		IsValid = new CheckBox(this, "PRAV", __Usual._NIL, __Usual._NIL, "IsValid");
		// Each instalment row n has the same set of controls: label I_SPLn, a sum, a due date,
		// paid amount UHRn, paid date DATUHRn, DNIn, the two rates DSADZBAn and VSADZBAn, and
		// PENn. Rows 9 to 12 are created further down, among other controls.
		InstallmentLabel1 = new SingleLineEdit(this, "I_SPL1");
		oDCzo_sumy1 = new SingleLineEdit(this, POMOCNE.PenaltyControlIds.PENALEOKNO_ZO_SUMY1);
		oDCdatspl1 = new SingleLineEdit(this, POMOCNE.PenaltyControlIds.PENALEOKNO_DATSPL1) { FieldSpec = POMOCNE.Functions.DatumSpec };
		InstallmentPaid1 = new SingleLineEdit(this, "UHR1");
		InstallmentPaidDate1 = new SingleLineEdit(this, "DATUHR1") { FieldSpec = POMOCNE.Functions.DatumSpec };
		DaysLate1 = new SingleLineEdit(this, "DNI1");
		RateLow1 = new SingleLineEdit(this, "DSADZBA1");
		RateHigh1 = new SingleLineEdit(this, "VSADZBA1");
		oDCPEN1 = new SingleLineEdit(this, POMOCNE.PenaltyControlIds.PENALEOKNO_PEN1);
		InstallmentLabel2 = new SingleLineEdit(this, "I_SPL2");
		oDCzo_sumy2 = new SingleLineEdit(this, POMOCNE.PenaltyControlIds.PENALEOKNO_ZO_SUMY2);
		oDCdatspl2 = new SingleLineEdit(this, POMOCNE.PenaltyControlIds.PENALEOKNO_DATSPL2) { FieldSpec = POMOCNE.Functions.DatumSpec };
		InstallmentPaid2 = new SingleLineEdit(this, "UHR2");
		InstallmentPaidDate2 = new SingleLineEdit(this, "DATUHR2") { FieldSpec = POMOCNE.Functions.DatumSpec };
		DaysLate2 = new SingleLineEdit(this, "DNI2");
		RateLow2 = new SingleLineEdit(this, "DSADZBA2");
		RateHigh2 = new SingleLineEdit(this, "VSADZBA2");
		oDCPEN2 = new SingleLineEdit(this, POMOCNE.PenaltyControlIds.PENALEOKNO_PEN2);
		InstallmentLabel3 = new SingleLineEdit(this, "I_SPL3");
		oDCzo_sumy3 = new SingleLineEdit(this, POMOCNE.PenaltyControlIds.PENALEOKNO_ZO_SUMY3);
		oDCdatspl3 = new SingleLineEdit(this, POMOCNE.PenaltyControlIds.PENALEOKNO_DATSPL3) { FieldSpec = POMOCNE.Functions.DatumSpec };
		InstallmentPaid3 = new SingleLineEdit(this, "UHR3");
		InstallmentPaidDate3 = new SingleLineEdit(this, "DATUHR3") { FieldSpec = POMOCNE.Functions.DatumSpec };
		DaysLate3 = new SingleLineEdit(this, "DNI3");
		RateLow3 = new SingleLineEdit(this, "DSADZBA3");
		oDCPEN3 = new SingleLineEdit(this, POMOCNE.PenaltyControlIds.PENALEOKNO_PEN3);
		RateHigh3 = new SingleLineEdit(this, "VSADZBA3");
		InstallmentLabel4 = new SingleLineEdit(this, "I_SPL4");
		oDCzo_sumy4 = new SingleLineEdit(this, POMOCNE.PenaltyControlIds.PENALEOKNO_ZO_SUMY4);
		oDCdatspl4 = new SingleLineEdit(this, POMOCNE.PenaltyControlIds.PENALEOKNO_DATSPL4) { FieldSpec = POMOCNE.Functions.DatumSpec };
		InstallmentPaid4 = new SingleLineEdit(this, "UHR4");
		InstallmentPaidDate4 = new SingleLineEdit(this, "DATUHR4") { FieldSpec = POMOCNE.Functions.DatumSpec };
		DaysLate4 = new SingleLineEdit(this, "DNI4");
		RateLow4 = new SingleLineEdit(this, "DSADZBA4");
		RateHigh4 = new SingleLineEdit(this, "VSADZBA4");
		oDCPEN4 = new SingleLineEdit(this, POMOCNE.PenaltyControlIds.PENALEOKNO_PEN4);
		InstallmentLabel5 = new SingleLineEdit(this, "I_SPL5");
		oDCzo_sumy5 = new SingleLineEdit(this, POMOCNE.PenaltyControlIds.PENALEOKNO_ZO_SUMY5);
		oDCdatspl5 = new SingleLineEdit(this, POMOCNE.PenaltyControlIds.PENALEOKNO_DATSPL5) { FieldSpec = POMOCNE.Functions.DatumSpec };
		InstallmentPaid5 = new SingleLineEdit(this, "UHR5");
		InstallmentPaidDate5 = new SingleLineEdit(this, "DATUHR5") { FieldSpec = POMOCNE.Functions.DatumSpec };
		DaysLate5 = new SingleLineEdit(this, "DNI5");
		RateLow5 = new SingleLineEdit(this, "DSADZBA5");
		RateHigh5 = new SingleLineEdit(this, "VSADZBA5");
		oDCpen5 = new SingleLineEdit(this, POMOCNE.PenaltyControlIds.PENALEOKNO_PEN5);
		InstallmentLabel6 = new SingleLineEdit(this, "I_SPL6");
		oDCzo_sumy6 = new SingleLineEdit(this, POMOCNE.PenaltyControlIds.PENALEOKNO_ZO_SUMY6);
		oDCdatspl6 = new SingleLineEdit(this, POMOCNE.PenaltyControlIds.PENALEOKNO_DATSPL6) { FieldSpec = POMOCNE.Functions.DatumSpec };
		InstallmentPaid6 = new SingleLineEdit(this, "UHR6");
		InstallmentPaidDate6 = new SingleLineEdit(this, "DATUHR6") { FieldSpec = POMOCNE.Functions.DatumSpec };
		DaysLate6 = new SingleLineEdit(this, "DNI6");
		RateLow6 = new SingleLineEdit(this, "DSADZBA6");
		RateHigh6 = new SingleLineEdit(this, "VSADZBA6");
		oDCpen6 = new SingleLineEdit(this, POMOCNE.PenaltyControlIds.PENALEOKNO_PEN6);
		InstallmentLabel7 = new SingleLineEdit(this, "I_SPL7");
		oDCzo_sumy7 = new SingleLineEdit(this, POMOCNE.PenaltyControlIds.PENALEOKNO_ZO_SUMY7);
		oDCdatspl7 = new SingleLineEdit(this, POMOCNE.PenaltyControlIds.PENALEOKNO_DATSPL7) { FieldSpec = POMOCNE.Functions.DatumSpec };
		InstallmentPaid7 = new SingleLineEdit(this, "UHR7");
		InstallmentPaidDate7 = new SingleLineEdit(this, "DATUHR7") { FieldSpec = POMOCNE.Functions.DatumSpec };
		DaysLate7 = new SingleLineEdit(this, "DNI7");
		RateLow7 = new SingleLineEdit(this, "DSADZBA7");
		RateHigh7 = new SingleLineEdit(this, "VSADZBA7");
		oDCpen7 = new SingleLineEdit(this, POMOCNE.PenaltyControlIds.PENALEOKNO_PEN7);
		InstallmentLabel8 = new SingleLineEdit(this, "I_SPL8");
		oDCzo_sumy8 = new SingleLineEdit(this, POMOCNE.PenaltyControlIds.PENALEOKNO_ZO_SUMY8);
		oDCdatspl8 = new SingleLineEdit(this, POMOCNE.PenaltyControlIds.PENALEOKNO_DATSPL8) { FieldSpec = POMOCNE.Functions.DatumSpec };
		InstallmentPaid8 = new SingleLineEdit(this, "UHR8");
		InstallmentPaidDate8 = new SingleLineEdit(this, "DATUHR8") { FieldSpec = POMOCNE.Functions.DatumSpec };
		DaysLate8 = new SingleLineEdit(this, "DNI8");
		RateLow8 = new SingleLineEdit(this, "DSADZBA8");
		RateHigh8 = new SingleLineEdit(this, "VSADZBA8");
		oDCpen8 = new SingleLineEdit(this, POMOCNE.PenaltyControlIds.PENALEOKNO_PEN8);
		oDCGroupBox2 = new GroupBox(this, POMOCNE.PenaltyControlIds.PENALEOKNO_GROUPBOX2, __Usual._NIL, __Usual._NIL, "GroupBox2");
		oDCpovpenale = new SingleLineEdit(this, POMOCNE.PenaltyControlIds.PENALEOKNO_POVPENALE);
		oDCsumapen = new SingleLineEdit(this, POMOCNE.PenaltyControlIds.PENALEOKNO_SUMAPEN);
		oDCuhrady = new SingleLineEdit(this, POMOCNE.PenaltyControlIds.PENALEOKNO_UHRADY);
		oDCFixedText6 = new FixedText(this, POMOCNE.PenaltyControlIds.PENALEOKNO_FIXEDTEXT6, __Usual._NIL, __Usual._NIL, "FixedText6");
		Balance = new SingleLineEdit(this, "ZVYSOK");
		oDCFixedText7 = new FixedText(this, POMOCNE.PenaltyControlIds.PENALEOKNO_FIXEDTEXT7, __Usual._NIL, __Usual._NIL, "FixedText7");
		RemarkBox = new ComboBox(this, "POZN");
		oDCFixedText10 = new FixedText(this, POMOCNE.PenaltyControlIds.PENALEOKNO_FIXEDTEXT10, __Usual._NIL, __Usual._NIL, "FixedText10");
		// oDCsplview is the list that NaplSplView fills with the plan's instalments.
		// PaymentListView is created with id 0.
		oDCsplview = new ListView(this, POMOCNE.PenaltyControlIds.PENALEOKNO_SPLVIEW);
		PaymentListView = new ListView(this, 0);
		oDCGroupBox3 = new GroupBox(this, POMOCNE.PenaltyControlIds.PENALEOKNO_GROUPBOX3, __Usual._NIL, __Usual._NIL, "GroupBox3");
		oDCpreplview = new ListView(this, POMOCNE.PenaltyControlIds.PENALEOKNO_PREPLVIEW);
		oDCGroupBox4 = new GroupBox(this, POMOCNE.PenaltyControlIds.PENALEOKNO_GROUPBOX4, __Usual._NIL, __Usual._NIL, "GroupBox4");
		oDCGroupBox5 = new GroupBox(this, POMOCNE.PenaltyControlIds.PENALEOKNO_GROUPBOX5, __Usual._NIL, __Usual._NIL, "GroupBox5");
		oDCFixedText8 = new FixedText(this, POMOCNE.PenaltyControlIds.PENALEOKNO_FIXEDTEXT8, __Usual._NIL, __Usual._NIL, "FixedText8");
		oDCFixedText9 = new FixedText(this, POMOCNE.PenaltyControlIds.PENALEOKNO_FIXEDTEXT9, __Usual._NIL, __Usual._NIL, "FixedText9");
		oDCFixedText11 = new FixedText(this, POMOCNE.PenaltyControlIds.PENALEOKNO_FIXEDTEXT11, __Usual._NIL, __Usual._NIL, "FixedText11");
		oDCFixedText12 = new FixedText(this, POMOCNE.PenaltyControlIds.PENALEOKNO_FIXEDTEXT12, __Usual._NIL, __Usual._NIL, "FixedText12");
		oCCbtnstorno = new PushButton(this, POMOCNE.PenaltyControlIds.PENALEOKNO_BTNSTORNO, __Usual._NIL, __Usual._NIL, "storno");
		oDCGroupBox6 = new GroupBox(this, POMOCNE.PenaltyControlIds.PENALEOKNO_GROUPBOX6, __Usual._NIL, __Usual._NIL, "GroupBox6");
		oDCGroupBox8 = new GroupBox(this, POMOCNE.PenaltyControlIds.PENALEOKNO_GROUPBOX8, __Usual._NIL, __Usual._NIL, "GroupBox8");
		oDCFixedText14 = new FixedText(this, POMOCNE.PenaltyControlIds.PENALEOKNO_FIXEDTEXT14, __Usual._NIL, __Usual._NIL, "FixedText14");
		oDCFixedText15 = new FixedText(this, POMOCNE.PenaltyControlIds.PENALEOKNO_FIXEDTEXT15, __Usual._NIL, __Usual._NIL, "FixedText15");
		oDCFixedText16 = new FixedText(this, POMOCNE.PenaltyControlIds.PENALEOKNO_FIXEDTEXT16, __Usual._NIL, __Usual._NIL, "FixedText16");
		oDCFixedText17 = new FixedText(this, POMOCNE.PenaltyControlIds.PENALEOKNO_FIXEDTEXT17, __Usual._NIL, __Usual._NIL, "FixedText17");
		oDCFixedText18 = new FixedText(this, POMOCNE.PenaltyControlIds.PENALEOKNO_FIXEDTEXT18, __Usual._NIL, __Usual._NIL, "FixedText18");
		oDCFixedText19 = new FixedText(this, POMOCNE.PenaltyControlIds.PENALEOKNO_FIXEDTEXT19, __Usual._NIL, __Usual._NIL, "FixedText19");
		oDCFixedText20 = new FixedText(this, POMOCNE.PenaltyControlIds.PENALEOKNO_FIXEDTEXT20, __Usual._NIL, __Usual._NIL, "FixedText20");
		oDCFixedText21 = new FixedText(this, POMOCNE.PenaltyControlIds.PENALEOKNO_FIXEDTEXT21, __Usual._NIL, __Usual._NIL, "FixedText21");
		EuroBalance = new SingleLineEdit(this, "ZVYSOK");
		EuroTotalPaid = new SingleLineEdit(this, 0);
		oDCesumapen = new SingleLineEdit(this, POMOCNE.PenaltyControlIds.PENALEOKNO_ESUMAPEN);
		oDCboxEur = new GroupBox(this, POMOCNE.PenaltyControlIds.PENALEOKNO_BOXEUR, __Usual._NIL, __Usual._NIL, "boxEur");
		oDCFixedText22 = new FixedText(this, POMOCNE.PenaltyControlIds.PENALEOKNO_FIXEDTEXT22, __Usual._NIL, __Usual._NIL, "FixedText22");
		oDCtxtUpozornenie1 = new FixedText(this, POMOCNE.PenaltyControlIds.PENALEOKNO_TXTUPOZORNENIE1, __Usual._NIL, __Usual._NIL, "txtUpozornenie1");
		InstallmentLabel9 = new SingleLineEdit(this, "I_SPL9");
		oDCzo_sumy9 = new SingleLineEdit(this, POMOCNE.PenaltyControlIds.PENALEOKNO_ZO_SUMY9);
		oDCdatspl9 = new SingleLineEdit(this, POMOCNE.PenaltyControlIds.PENALEOKNO_DATSPL9) { FieldSpec = POMOCNE.Functions.DatumSpec };
		InstallmentPaid9 = new SingleLineEdit(this, "UHR9");
		InstallmentPaidDate9 = new SingleLineEdit(this, "DATUHR9") { FieldSpec = POMOCNE.Functions.DatumSpec };
		DaysLate9 = new SingleLineEdit(this, "DNI9");
		RateLow9 = new SingleLineEdit(this, "DSADZBA9");
		RateHigh9 = new SingleLineEdit(this, "VSADZBA9");
		oDCpen9 = new SingleLineEdit(this, POMOCNE.PenaltyControlIds.PENALEOKNO_PEN9);
		InstallmentLabel10 = new SingleLineEdit(this, "I_SPL10");
		oDCzo_sumy10 = new SingleLineEdit(this, POMOCNE.PenaltyControlIds.PENALEOKNO_ZO_SUMY10);
		oDCdatspl10 = new SingleLineEdit(this, POMOCNE.PenaltyControlIds.PENALEOKNO_DATSPL10) { FieldSpec = POMOCNE.Functions.DatumSpec };
		InstallmentPaid10 = new SingleLineEdit(this, "UHR10");
		InstallmentPaidDate10 = new SingleLineEdit(this, "DATUHR10") { FieldSpec = POMOCNE.Functions.DatumSpec };
		DaysLate10 = new SingleLineEdit(this, "DNI10");
		RateLow10 = new SingleLineEdit(this, "DSADZBA10");
		RateHigh10 = new SingleLineEdit(this, "VSADZBA10");
		// The option check boxes (chkPenale, AUTPREPOCET, manprepocet, nulujpenale, DVOJ_SADZBA,
		// pol_sadzba, IbaUhradene) are created among the row controls. Each is bound to its own
		// id, or by name for DVOJ_SADZBA.
		oDCchkPenale = new CheckBox(this, POMOCNE.PenaltyControlIds.PENALEOKNO_CHKPENALE, __Usual._NIL, __Usual._NIL, "chkPenale");
		oDCpen10 = new SingleLineEdit(this, POMOCNE.PenaltyControlIds.PENALEOKNO_PEN10);
		InstallmentLabel11 = new SingleLineEdit(this, "I_SPL11");
		oDCzo_sumy11 = new SingleLineEdit(this, POMOCNE.PenaltyControlIds.PENALEOKNO_ZO_SUMY11);
		oDCdatspl11 = new SingleLineEdit(this, POMOCNE.PenaltyControlIds.PENALEOKNO_DATSPL11) { FieldSpec = POMOCNE.Functions.DatumSpec };
		InstallmentPaid11 = new SingleLineEdit(this, "UHR11");
		InstallmentPaidDate11 = new SingleLineEdit(this, "DATUHR11") { FieldSpec = POMOCNE.Functions.DatumSpec };
		DaysLate11 = new SingleLineEdit(this, "DNI11");
		RateLow11 = new SingleLineEdit(this, "DSADZBA11");
		RateHigh11 = new SingleLineEdit(this, "VSADZBA11");
		oDCpen11 = new SingleLineEdit(this, POMOCNE.PenaltyControlIds.PENALEOKNO_PEN11);
		InstallmentLabel12 = new SingleLineEdit(this, "I_SPL12");
		oDCzo_sumy12 = new SingleLineEdit(this, POMOCNE.PenaltyControlIds.PENALEOKNO_ZO_SUMY12);
		oDCdatspl12 = new SingleLineEdit(this, POMOCNE.PenaltyControlIds.PENALEOKNO_DATSPL12) { FieldSpec = POMOCNE.Functions.DatumSpec };
		InstallmentPaid12 = new SingleLineEdit(this, "UHR12");
		InstallmentPaidDate12 = new SingleLineEdit(this, "DATUHR12") { FieldSpec = POMOCNE.Functions.DatumSpec };
		DaysLate12 = new SingleLineEdit(this, "DNI12");
		RateLow12 = new SingleLineEdit(this, "DSADZBA12");
		RateHigh12 = new SingleLineEdit(this, "VSADZBA12");
		oDCpen12 = new SingleLineEdit(this, POMOCNE.PenaltyControlIds.PENALEOKNO_PEN12);
		oDCAUTPREPOCET = new CheckBox(this, POMOCNE.PenaltyControlIds.PENALEOKNO_AUTPREPOCET, __Usual._NIL, __Usual._NIL, "AUTPREPOCET");
		oDCmanprepocet = new CheckBox(this, POMOCNE.PenaltyControlIds.PENALEOKNO_MANPREPOCET, __Usual._NIL, __Usual._NIL, "manprepocet");
		oDCnulujpenale = new CheckBox(this, POMOCNE.PenaltyControlIds.PENALEOKNO_NULUJPENALE, __Usual._NIL, __Usual._NIL, "nulujpenale");
		DoubleRateCheck = new CheckBox(this, "DVOJ_SADZBA", __Usual._NIL, __Usual._NIL, "DoubleRateCheck");
		oDCpol_sadzba = new CheckBox(this, POMOCNE.PenaltyControlIds.PENALEOKNO_POL_SADZBA, __Usual._NIL, __Usual._NIL, "pol_sadzba");
		oDCIbaUhradene = new CheckBox(this, POMOCNE.PenaltyControlIds.PENALEOKNO_IBAUHRADENE, __Usual._NIL, __Usual._NIL, "IbaUhradene");
		oDCdatstorno = new SingleLineEdit(this, POMOCNE.PenaltyControlIds.PENALEOKNO_DATSTORNO) { FieldSpec = POMOCNE.Functions.DatumSpec };
		oDCulava = new SingleLineEdit(this, POMOCNE.PenaltyControlIds.PENALEOKNO_ULAVA);
		oDChromadny = new SingleLineEdit(this, POMOCNE.PenaltyControlIds.PENALEOKNO_HROMADNY);
		EcbRateButton = new PushButton(this, "btnSadzbaECB", __Usual._NIL, __Usual._NIL, "EcbRateButton");
		oDCtxtUpozornenie = new FixedText(this, POMOCNE.PenaltyControlIds.PENALEOKNO_TXTUPOZORNENIE, __Usual._NIL, __Usual._NIL, "txtUpozornenie");
		oDCFixedText23 = new FixedText(this, POMOCNE.PenaltyControlIds.PENALEOKNO_FIXEDTEXT23, __Usual._NIL, __Usual._NIL, "FixedText23");
		DecisionNoLabel = new FixedText(this, 0, __Usual._NIL, __Usual._NIL, "DecisionNoLabel");
		oDCciskon = new SingleLineEdit(this, POMOCNE.PenaltyControlIds.PENALEOKNO_CISKON);
		DecisionNoEdit = new SingleLineEdit(this, 0);
		oDCtxtDatrozh = new FixedText(this, POMOCNE.PenaltyControlIds.PENALEOKNO_TXTDATROZH, __Usual._NIL, __Usual._NIL, "txtDatrozh");
		DecisionDateEdit = new SingleLineEdit(this, 0) { FieldSpec = POMOCNE.Functions.DatumSpec };
		oDCtxtCiskon = new FixedText(this, POMOCNE.PenaltyControlIds.PENALEOKNO_TXTCISKON, __Usual._NIL, __Usual._NIL, "txtCiskon");
		SettledEdit = new SingleLineEdit(this, 0);
		oDCzuhrady = new SingleLineEdit(this, POMOCNE.PenaltyControlIds.PENALEOKNO_ZUHRADY) { FieldSpec = POMOCNE.Functions.DatumSpec };
		oDCuhrview = new ListView(this, POMOCNE.PenaltyControlIds.PENALEOKNO_UHRVIEW);
		oDCcisrozh = new SingleLineEdit(this, POMOCNE.PenaltyControlIds.PENALEOKNO_CISROZH);
		oDCtxtCisrozh = new FixedText(this, POMOCNE.PenaltyControlIds.PENALEOKNO_TXTCISROZH, __Usual._NIL, __Usual._NIL, "txtCisrozh");
		oDCDATROZH = new SingleLineEdit(this, POMOCNE.PenaltyControlIds.PENALEOKNO_DATROZH) { FieldSpec = POMOCNE.Functions.DatumSpec };
		// Each column is added through a late-bound AddColumn call on Browser, 10 wide and bound
		// to the penale field named by its symbol. The columns are added in the order of these
		// calls, from RODCIS to EZVYSOK.
		XSharp.RT.Functions.Send(Browser, "AddColumn", oDBRODCIS = new DataColumn(10, new __Symbol("RODCIS")));
		XSharp.RT.Functions.Send(Browser, "AddColumn", oDBRODCIS1 = new DataColumn(10, new __Symbol("RODCIS1")));
		XSharp.RT.Functions.Send(Browser, "AddColumn", SurnameColumn = new DataColumn(10, new __Symbol("PRIEZVISKO")));
		XSharp.RT.Functions.Send(Browser, "AddColumn", oDBPRAV = new DataColumn(10, new __Symbol("PRAV")));
		XSharp.RT.Functions.Send(Browser, "AddColumn", oDBSUMAPEN = new DataColumn(10, new __Symbol("SUMAPEN")));
		XSharp.RT.Functions.Send(Browser, "AddColumn", PaidColumn = new DataColumn(10, new __Symbol("UHRADY")));
		XSharp.RT.Functions.Send(Browser, "AddColumn", RemainderColumn = new DataColumn(10, new __Symbol("ZVYSOK")));
		XSharp.RT.Functions.Send(Browser, "AddColumn", oDBDATPREP = new DataColumn(10, new __Symbol("DATPREP")));
		XSharp.RT.Functions.Send(Browser, "AddColumn", NoteColumn = new DataColumn(10, new __Symbol("POZN")));
		XSharp.RT.Functions.Send(Browser, "AddColumn", oDBPOVPENALE = new DataColumn(10, new __Symbol("POVPENALE")));
		XSharp.RT.Functions.Send(Browser, "AddColumn", oDBULAVA = new DataColumn(10, new __Symbol("ULAVA")));
		XSharp.RT.Functions.Send(Browser, "AddColumn", oDBESUMAPEN = new DataColumn(10, new __Symbol("ESUMAPEN")));
		XSharp.RT.Functions.Send(Browser, "AddColumn", EurPaidColumn = new DataColumn(10, new __Symbol("EUHRADY")));
		XSharp.RT.Functions.Send(Browser, "AddColumn", EurRemainderColumn = new DataColumn(10, new __Symbol("EZVYSOK")));
		// The menu is set after the columns and before PostInit.
		Menu = new Z1_UPDATEMENU();
		PostInit(x);
	}

	/// <summary>Adds a column to one of the window's lists: PridajColumn(oList, symName, nWidth, cCaption[, lRight]).</summary>
	[ClipperCallingConvention(new string[] { "plist", "symname", "dlzka", "caption", "right" })]
	public virtual __Usual PridajColumn(params __Usual[] x)
	{
		// x[0] is the list, x[1] the field symbol, x[2] the width and x[3] the caption, all taken
		// as usuals with no checks. A call with fewer than four arguments throws
		// IndexOutOfRangeException here.
		var oCol = new ListViewColumn { NameSym = x[1], Width = x[2], Caption = x[3] };
		// Right alignment (Alignment 1) is set only when a fifth argument exists and is logic
		// true; a missing fifth argument, NIL or any non-logic value keeps the default. For
		// example, PridajColumn(oList, #SUMA, 12, "Suma", true) gives a right-aligned column.
		if (x.Length > 4 && x[4].IsLogic && (bool)x[4]) oCol.Alignment = 1;
		// Returns whatever the list's addColumn returns, called by name at run time.
		return XSharp.RT.Functions.Send(x[0], "addColumn", oCol);
	}

	/// <summary>The edit form (opened with the list as uExtra, without a server of its own) works on the list's row: its commands read the list's server.</summary>
	public override __Usual Server { get => base.Server.IsNil && oAktBrowser != null ? XSharp.RT.Functions.IVarGet(oAktBrowser, "Server") : base.Server; set => base.Server = value; }

	/// <summary>Fills the form from the current row of the list the record is edited from.</summary>
	public virtual __Usual NaplnOkno(params __Usual[] x) => POMOCNE.Functions.NaplnOknoZoServera(this, XSharp.RT.Functions.IVarGet(oAktBrowser, "Server"));

	/// <summary>The instalments of the plan the penalty belongs to (rodcis, pov_rodcis): G_SUMASPL, P_DATSPL1..12 and, with lShow, the list of them.</summary>
	[ClipperCallingConvention(new string[] { "show" })]
	public virtual __Usual NaplSplView(params __Usual[] x)
	{
		// The plan is looked up by the rodcis and pov_rodcis values in the form's edits. The show
		// flag defaults to true: with no argument or a NIL argument the list is filled, and only
		// an explicit false skips it.
		string[] a = POMOCNE.Functions.NaplnSplatky(oDCsplview, oDCRODCIS.Value, oDCpov_rodcis.Value, x.Length == 0 || x[0].IsNil || (bool)x[0]);
		// A null result leaves every P_DATSPLn unchanged and returns false.
		if (a == null) return false;
		// The array must hold at least 12 entries, and a[i] goes to P_DATSPL(i+1): a[0] to
		// P_DATSPL1, a[11] to P_DATSPL12. A shorter array throws partway through, and the fields
		// already assigned keep their new values.
		P_DATSPL1 = a[0]; P_DATSPL2 = a[1]; P_DATSPL3 = a[2]; P_DATSPL4 = a[3]; P_DATSPL5 = a[4]; P_DATSPL6 = a[5];
		P_DATSPL7 = a[6]; P_DATSPL8 = a[7]; P_DATSPL9 = a[8]; P_DATSPL10 = a[9]; P_DATSPL11 = a[10]; P_DATSPL12 = a[11];
		return true;
	}

	/// <summary>Inserts the placeholder row of a new penalty of the current payer, of this year (rok, as G_RokPodmienka reads the penalties), and gives its key ("" when it failed); lHromadne: in the bulk run, not journalled as a screen entry.</summary>
	[ClipperCallingConvention(new string[] { "x", "lHromadne" })]
	public virtual __Usual InsPenaleOkno(params __Usual[] x)
	{
		// One timestamp serves as the row's tmst key, the journal key, the value kept in
		// P_InsertTimestamp and the return value.
		string cTmst = XSharp.RT.Functions.AsString(DialogUtils.Functions.ZistiTimeStamp());
		// The new row's rodcis1 is the payer's highest existing rodcis1 plus one. With rows 1, 2
		// and 3 for G_RODCIS, the new row gets 4. The payer number enters the condition as trimmed
		// Str text.
		__Usual nRodcis1 = DialogUtils.Functions.SelectValueNumeric("penale", "max(rodcis1)", "rodcis=" + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(G_RODCIS)));
		// Columns and placeholders pair in order. a_rok is the literal '_INS' and sumapen starts
		// at 0; the other values come from the G_ globals of the current payer and from today's
		// date.
		var oStmt = new SQLStatement("insert into penale (tmst, rodcis, rodcis1, ks, prav, priezvisko, a_rok, rok, id_mcasti, datprep, sumapen) values (?, ?, ?, ?, ?, ?, '_INS', ?, ?, ?, 0)", oSpojenie1);
		oSpojenie1.BeginTransaction();
		// id_mcasti is stored as a number by passing G_ID_MCASTI through AsString and Val. datprep
		// is today's date as DToC text.
		oStmt.Execute(cTmst, G_RODCIS, (int)nRodcis1 + 1, G_KSYMBOL, G_PRAV, XSharp.Core.Functions.AllTrim(G_PRIEZV), G_ROK, XSharp.RT.Functions.Val(XSharp.RT.Functions.AsString(G_ID_MCASTI)), XSharp.RT.Functions.DToC(XSharp.RT.Functions.Today()));
		// Status is read before FreeStmt releases the statement, and only a NIL status counts as
		// success.
		bool lOk = XSharp.RT.Functions.IsNil(oStmt.Status);
		oStmt.FreeStmt(1);
		// On failure nothing is journalled and the empty string is returned; Rôzne_Nová_veta takes
		// the empty string as its cue to roll back.
		if (!lOk) return "";
		// Only a logic true second argument marks a bulk run, which picks journal mode H instead
		// of M.
		bool lHromadne = x.Length > 1 && x[1].IsLogic && (bool)x[1];
		// The journal gets an N entry for the new key and payer with amount 0, matching the
		// sumapen inserted.
		oShellOkno.P_Zurnal(cTmst, CCODE, G_RODCIS, "N", lHromadne ? "H" : "M", "penale", 0);
		if (lHromadne) oDCrodcis1.Value = (int)nRodcis1 + 1;	// the run writes the window's fields into the row (UpdateOkno), its number among them
		// Kept so that the next Rôzne_Oprava can pass the key on to the form it opens.
		P_InsertTimestamp = cTmst;
		return cTmst;
	}

	/// <summary>The edit form of the current penalty (its instalments, payments and recalculation).</summary>
	public virtual __Usual Rôzne_Oprava(params __Usual[] x)
	{
		// A server that is at BOF and EOF at once has no rows, so the user is told and no form
		// opens.
		if ((bool)XSharp.RT.Functions.IVarGet(Server, "BOF") && (bool)XSharp.RT.Functions.IVarGet(Server, "EOF"))
		{
			DialogUtils.Functions.OZT("Oznam", "Prázdny výber");
			return __Usual._NIL;
		}
		// The new form gets this window as uExtra and takes over P_InsertTimestamp. Clearing it
		// right after means later Oprava calls pass an empty key, so only the form opened just
		// after an insert receives it.
		var oOkno = new PenaleOkno(Owner, __Usual._NIL, __Usual._NIL, this) { P_InsertTimestamp = P_InsertTimestamp };
		P_InsertTimestamp = "";
		// The form takes its size from G_POPL_SIZE and opens at the window's top-left, at 1, 1.
		oOkno.Size = G_POPL_SIZE;
		oOkno.Origin = new Point(1, 1);
		oOkno.Show();
		return this;
	}

	/// <summary>A new penalty of the payer: its row, then its edit form.</summary>
	public virtual __Usual Rôzne_Nová_veta(params __Usual[] x)
	{
		// The helper gets this list, the ks of the current row and a callback that runs
		// InsPenaleOkno with no arguments, so the insert is journalled as a screen (M) entry. Its
		// result is taken as text: the new key, or "" on failure.
		string cTmst = XSharp.RT.Functions.AsString(POMOCNE.Functions.VlozVetuPoplatnikaZoznamu(this, XSharp.RT.Functions.IVarGet(Server, "ks"), () => InsPenaleOkno()));
		// An empty key sends Rollback to Owner and opens no form.
		if (cTmst.Length == 0)
		{
			XSharp.RT.Functions.Send(Owner, "Rollback");
			return __Usual._NIL;
		}
		// Commit is sent before the list is reopened with the new key as its second argument.
		// Rôzne_Oprava then opens the form on the list's current row.
		XSharp.RT.Functions.Send(Owner, "Commit");
		POMOCNE.Functions.SP4_ReOpenPomSQL(__Usual._NIL, cTmst, __Usual._NIL, __Usual._NIL, this);
		return Rôzne_Oprava();
	}

	/// <summary>Deletes the current penalty after the user agrees (journalled).</summary>
	public virtual __Usual Rôzne_Vymaž_vetu(params __Usual[] x)
	{
		POMOCNE.Functions.ZoznamNaRiadokFormy(this);	// a form whose Nová veta left the list on the new row deletes the row it shows
		// Declining returns NIL before anything is read or deleted.
		if (!(bool)DialogUtils.Functions.OznamOtazka("Vymazanie", "Skutočne chceš vymazať ?")) return __Usual._NIL;
		// The row is deleted by its tmst key, and single quotes in the key are doubled so it stays
		// one SQL string literal.
		__Usual cTmst = XSharp.RT.Functions.IVarGet(Server, "tmst");
		// A failed delete rolls back through the shell and skips both the journal and the reopen.
		if (!oShellOkno.StmtExec("delete from penale where tmst='" + XSharp.RT.Functions.AsString(cTmst).Replace("'", "''") + "'"))
		{
			oShellOkno.Rollback();
			return __Usual._NIL;
		}
		// The D entry takes rodcis and sumapen from Server after the delete. The shell then
		// commits, and the list is reopened last with 1 and true as its first and third arguments.
		oShellOkno.P_Zurnal(cTmst, CCODE, XSharp.RT.Functions.IVarGet(Server, "rodcis"), "D", "M", "penale", XSharp.RT.Functions.IVarGet(Server, "sumapen"));
		oShellOkno.Commit();
		return POMOCNE.Functions.SP4_ReOpenPomSQL(1, __Usual._NIL, true, __Usual._NIL, this);
	}
}
