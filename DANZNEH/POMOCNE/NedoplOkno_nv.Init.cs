/*
 * Builds the "[Nevymožiteľný nedoplatok]" data window. It follows the same order as NedoplOkno:
 * the base constructor, then every control owned by this window, then fifteen Browser columns,
 * then the menu, and PostInit(x) last. Unlike NedoplOkno, every control here gets a named ID from
 * ArrearsControlIds with the NEDOPLOKNO_NV_ prefix. Field names follow the oDC prefix plus the
 * control's name, and browser columns use the oDB prefix plus the column name. The Server property
 * lets a window with no server of its own fall back to the server of oAktBrowser, so edits and the
 * list see one row source.
 */
using XSharp;
using XSharp.Internal;
using VO;

public partial class NedoplOkno_nv
{
	/// <summary>
	/// The attribute names the four entries of x as oWindow, iCtlID, oServer and uExtra. The
	/// constructor passes the array unchanged to base(x) and later to PostInit, and reads none of
	/// the entries itself.
	/// </summary>
	[ClipperCallingConvention(new string[] { "oWindow", "iCtlID", "oServer", "uExtra" })]
	public NedoplOkno_nv(params __Usual[] x) : base(x)
	{
		Caption = "[Nevymožiteľný nedoplatok]";
		// Each FixedText, GroupBox, CheckBox and PushButton gets the owner, an ID, two NIL
		// arguments and a name string. The edit and combo controls get only the owner and the ID.
		// To add a control, both an ArrearsControlIds constant and a matching field are needed.
		oDCSC_NEDOPL = new FixedText(this, POMOCNE.ArrearsControlIds.NEDOPLOKNO_NV_SC_NEDOPL, __Usual._NIL, __Usual._NIL, "SC_NEDOPL");
		oDCSC_ROK = new FixedText(this, POMOCNE.ArrearsControlIds.NEDOPLOKNO_NV_SC_ROK, __Usual._NIL, __Usual._NIL, "SC_ROK");
		oDCSC_POPIS = new FixedText(this, POMOCNE.ArrearsControlIds.NEDOPLOKNO_NV_SC_POPIS, __Usual._NIL, __Usual._NIL, "SC_POPIS");
		oDCRODCIS = new SingleLineEdit(this, POMOCNE.ArrearsControlIds.NEDOPLOKNO_NV_RODCIS);
		oDCrodcis1 = new SingleLineEdit(this, POMOCNE.ArrearsControlIds.NEDOPLOKNO_NV_RODCIS1);
		oDCrodcis2 = new SingleLineEdit(this, POMOCNE.ArrearsControlIds.NEDOPLOKNO_NV_RODCIS2);
		// oDCPRAV is a CheckBox, while oDCPRIEZVISKO and oDCKS below are single-line edits. All
		// three have their own IDs, where NedoplOkno creates its counterparts with 0.
		oDCPRAV = new CheckBox(this, POMOCNE.ArrearsControlIds.NEDOPLOKNO_NV_PRAV, __Usual._NIL, __Usual._NIL, "PRAV");
		oDCPRIEZVISKO = new SingleLineEdit(this, POMOCNE.ArrearsControlIds.NEDOPLOKNO_NV_PRIEZVISKO);
		oDCKS = new SingleLineEdit(this, POMOCNE.ArrearsControlIds.NEDOPLOKNO_NV_KS);
		oDCpovnedopl = new SingleLineEdit(this, POMOCNE.ArrearsControlIds.NEDOPLOKNO_NV_POVNEDOPL);
		oDCulava = new SingleLineEdit(this, POMOCNE.ArrearsControlIds.NEDOPLOKNO_NV_ULAVA);
		// oDCdatstorno, oDCdatvyrub and oDCdatpar all use POMOCNE.Functions.DatumSpec as their
		// FieldSpec, so the three date fields share one format and check.
		oDCdatstorno = new SingleLineEdit(this, POMOCNE.ArrearsControlIds.NEDOPLOKNO_NV_DATSTORNO) { FieldSpec = POMOCNE.Functions.DatumSpec };
		oDCdovod = new SingleLineEdit(this, POMOCNE.ArrearsControlIds.NEDOPLOKNO_NV_DOVOD);
		oDCdoklad = new SingleLineEdit(this, POMOCNE.ArrearsControlIds.NEDOPLOKNO_NV_DOKLAD);
		oDCid_mcasti = new SingleLineEdit(this, POMOCNE.ArrearsControlIds.NEDOPLOKNO_NV_ID_MCASTI);
		oDCNEDOPL = new SingleLineEdit(this, POMOCNE.ArrearsControlIds.NEDOPLOKNO_NV_NEDOPL);
		oDCuhrady = new SingleLineEdit(this, POMOCNE.ArrearsControlIds.NEDOPLOKNO_NV_UHRADY);
		oDCpreplatok = new SingleLineEdit(this, POMOCNE.ArrearsControlIds.NEDOPLOKNO_NV_PREPLATOK);
		oDCzvysok = new SingleLineEdit(this, POMOCNE.ArrearsControlIds.NEDOPLOKNO_NV_ZVYSOK);
		oDCROK = new SingleLineEdit(this, POMOCNE.ArrearsControlIds.NEDOPLOKNO_NV_ROK);
		oDCdatvyrub = new SingleLineEdit(this, POMOCNE.ArrearsControlIds.NEDOPLOKNO_NV_DATVYRUB) { FieldSpec = POMOCNE.Functions.DatumSpec };
		// oDCdruh, oDCPopis and oDCtyp are combo boxes that this constructor creates without
		// items.
		oDCdruh = new ComboBox(this, POMOCNE.ArrearsControlIds.NEDOPLOKNO_NV_DRUH);
		oDCPopis = new ComboBox(this, POMOCNE.ArrearsControlIds.NEDOPLOKNO_NV_POPIS);
		oDCFixedText6 = new FixedText(this, POMOCNE.ArrearsControlIds.NEDOPLOKNO_NV_FIXEDTEXT6, __Usual._NIL, __Usual._NIL, "FixedText6");
		oDCSC_RODCIS = new FixedText(this, POMOCNE.ArrearsControlIds.NEDOPLOKNO_NV_SC_RODCIS, __Usual._NIL, __Usual._NIL, "SC_RODCIS");
		oDCSC_KS = new FixedText(this, POMOCNE.ArrearsControlIds.NEDOPLOKNO_NV_SC_KS, __Usual._NIL, __Usual._NIL, "SC_KS");
		oDCGroupBox1 = new GroupBox(this, POMOCNE.ArrearsControlIds.NEDOPLOKNO_NV_GROUPBOX1, __Usual._NIL, __Usual._NIL, "GroupBox1");
		oDCGroupBox2 = new GroupBox(this, POMOCNE.ArrearsControlIds.NEDOPLOKNO_NV_GROUPBOX2, __Usual._NIL, __Usual._NIL, "GroupBox2");
		oDCGroupBox3 = new GroupBox(this, POMOCNE.ArrearsControlIds.NEDOPLOKNO_NV_GROUPBOX3, __Usual._NIL, __Usual._NIL, "GroupBox3");
		oDCGroupBox4 = new GroupBox(this, POMOCNE.ArrearsControlIds.NEDOPLOKNO_NV_GROUPBOX4, __Usual._NIL, __Usual._NIL, "GroupBox4");
		oDCGroupBox5 = new GroupBox(this, POMOCNE.ArrearsControlIds.NEDOPLOKNO_NV_GROUPBOX5, __Usual._NIL, __Usual._NIL, "GroupBox5");
		oDCtxtUlava = new FixedText(this, POMOCNE.ArrearsControlIds.NEDOPLOKNO_NV_TXTULAVA, __Usual._NIL, __Usual._NIL, "txtUlava");
		oDCFixedText8 = new FixedText(this, POMOCNE.ArrearsControlIds.NEDOPLOKNO_NV_FIXEDTEXT8, __Usual._NIL, __Usual._NIL, "FixedText8");
		oDCFixedText9 = new FixedText(this, POMOCNE.ArrearsControlIds.NEDOPLOKNO_NV_FIXEDTEXT9, __Usual._NIL, __Usual._NIL, "FixedText9");
		oDCFixedText10 = new FixedText(this, POMOCNE.ArrearsControlIds.NEDOPLOKNO_NV_FIXEDTEXT10, __Usual._NIL, __Usual._NIL, "FixedText10");
		oDCFixedText11 = new FixedText(this, POMOCNE.ArrearsControlIds.NEDOPLOKNO_NV_FIXEDTEXT11, __Usual._NIL, __Usual._NIL, "FixedText11");
		// The button's name string is "storno", not the field's name btnstorno.
		oCCbtnstorno = new PushButton(this, POMOCNE.ArrearsControlIds.NEDOPLOKNO_NV_BTNSTORNO, __Usual._NIL, __Usual._NIL, "storno");
		oDCtxtDna = new FixedText(this, POMOCNE.ArrearsControlIds.NEDOPLOKNO_NV_TXTDNA, __Usual._NIL, __Usual._NIL, "txtDna");
		oDCtxt_id_mcasti = new FixedText(this, POMOCNE.ArrearsControlIds.NEDOPLOKNO_NV_TXT_ID_MCASTI, __Usual._NIL, __Usual._NIL, "txt_id_mcasti");
		oDCtxtDovod = new FixedText(this, POMOCNE.ArrearsControlIds.NEDOPLOKNO_NV_TXTDOVOD, __Usual._NIL, __Usual._NIL, "txtDovod");
		oDCtxtDoklad = new FixedText(this, POMOCNE.ArrearsControlIds.NEDOPLOKNO_NV_TXTDOKLAD, __Usual._NIL, __Usual._NIL, "txtDoklad");
		oDCtyp = new ComboBox(this, POMOCNE.ArrearsControlIds.NEDOPLOKNO_NV_TYP);
		oDCtxtID_MCASTI = new FixedText(this, POMOCNE.ArrearsControlIds.NEDOPLOKNO_NV_TXTID_MCASTI, __Usual._NIL, __Usual._NIL, "txtID_MCASTI");
		oDCtxtDruh = new FixedText(this, POMOCNE.ArrearsControlIds.NEDOPLOKNO_NV_TXTDRUH, __Usual._NIL, __Usual._NIL, "txtDruh");
		oDCbyty = new SingleLineEdit(this, POMOCNE.ArrearsControlIds.NEDOPLOKNO_NV_BYTY);
		oDCstavby = new SingleLineEdit(this, POMOCNE.ArrearsControlIds.NEDOPLOKNO_NV_STAVBY);
		oDCpozemky = new SingleLineEdit(this, POMOCNE.ArrearsControlIds.NEDOPLOKNO_NV_POZEMKY);
		oDCtxtByty = new FixedText(this, POMOCNE.ArrearsControlIds.NEDOPLOKNO_NV_TXTBYTY, __Usual._NIL, __Usual._NIL, "txtByty");
		oDCtxtStavby = new FixedText(this, POMOCNE.ArrearsControlIds.NEDOPLOKNO_NV_TXTSTAVBY, __Usual._NIL, __Usual._NIL, "txtStavby");
		oDCtxtPozemky = new FixedText(this, POMOCNE.ArrearsControlIds.NEDOPLOKNO_NV_TXTPOZEMKY, __Usual._NIL, __Usual._NIL, "txtPozemky");
		// The note is a MultiLineEdit, unlike the single-line edits around it.
		oDCpozn = new MultiLineEdit(this, POMOCNE.ArrearsControlIds.NEDOPLOKNO_NV_POZN);
		oDCSC_POPIS1 = new FixedText(this, POMOCNE.ArrearsControlIds.NEDOPLOKNO_NV_SC_POPIS1, __Usual._NIL, __Usual._NIL, "SC_POPIS1");
		oDCaun = new SingleLineEdit(this, POMOCNE.ArrearsControlIds.NEDOPLOKNO_NV_AUN);
		oDCtxtAun = new FixedText(this, POMOCNE.ArrearsControlIds.NEDOPLOKNO_NV_TXTAUN, __Usual._NIL, __Usual._NIL, "txtAun");
		oDCaup = new SingleLineEdit(this, POMOCNE.ArrearsControlIds.NEDOPLOKNO_NV_AUP);
		oDCtxtAup = new FixedText(this, POMOCNE.ArrearsControlIds.NEDOPLOKNO_NV_TXTAUP, __Usual._NIL, __Usual._NIL, "txtAup");
		oDCpes = new SingleLineEdit(this, POMOCNE.ArrearsControlIds.NEDOPLOKNO_NV_PES);
		oDCtxtPes = new FixedText(this, POMOCNE.ArrearsControlIds.NEDOPLOKNO_NV_TXTPES, __Usual._NIL, __Usual._NIL, "txtPes");
		oDCdatpar = new SingleLineEdit(this, POMOCNE.ArrearsControlIds.NEDOPLOKNO_NV_DATPAR) { FieldSpec = POMOCNE.Functions.DatumSpec };
		oDCtxtDatpar = new FixedText(this, POMOCNE.ArrearsControlIds.NEDOPLOKNO_NV_TXTDATPAR, __Usual._NIL, __Usual._NIL, "txtDatpar");
		oDCSumaExekucie = new SingleLineEdit(this, POMOCNE.ArrearsControlIds.NEDOPLOKNO_NV_SUMAEXEKUCIE);
		oDCFixedText12 = new FixedText(this, POMOCNE.ArrearsControlIds.NEDOPLOKNO_NV_FIXEDTEXT12, __Usual._NIL, __Usual._NIL, "FixedText12");
		// Each AddColumn call builds a width-10 DataColumn for the named field. The assignment
		// keeps the same object in the oDB field that Browser receives, so changing the field's
		// column properties later affects the shown column. The fifteen columns appear in this
		// order: there is no TYP column even though oDCtyp exists, and KS comes before POZN, the
		// reverse of NedoplOkno.
		XSharp.RT.Functions.Send(Browser, "AddColumn", oDBRODCIS = new DataColumn(10, new __Symbol("RODCIS")));
		XSharp.RT.Functions.Send(Browser, "AddColumn", oDBRODCIS1 = new DataColumn(10, new __Symbol("RODCIS1")));
		XSharp.RT.Functions.Send(Browser, "AddColumn", oDBPRIEZVISKO = new DataColumn(10, new __Symbol("PRIEZVISKO")));
		XSharp.RT.Functions.Send(Browser, "AddColumn", oDBNEDOPL = new DataColumn(10, new __Symbol("NEDOPL")));
		XSharp.RT.Functions.Send(Browser, "AddColumn", oDBUHRADY = new DataColumn(10, new __Symbol("UHRADY")));
		XSharp.RT.Functions.Send(Browser, "AddColumn", oDBPREPLATOK = new DataColumn(10, new __Symbol("PREPLATOK")));
		XSharp.RT.Functions.Send(Browser, "AddColumn", oDBZVYSOK = new DataColumn(10, new __Symbol("ZVYSOK")));
		XSharp.RT.Functions.Send(Browser, "AddColumn", oDBROK = new DataColumn(10, new __Symbol("ROK")));
		XSharp.RT.Functions.Send(Browser, "AddColumn", oDBDRUH = new DataColumn(10, new __Symbol("DRUH")));
		XSharp.RT.Functions.Send(Browser, "AddColumn", oDBPOPIS = new DataColumn(10, new __Symbol("POPIS")));
		XSharp.RT.Functions.Send(Browser, "AddColumn", oDBPOVNEDOPL = new DataColumn(10, new __Symbol("POVNEDOPL")));
		XSharp.RT.Functions.Send(Browser, "AddColumn", oDBULAVA = new DataColumn(10, new __Symbol("ULAVA")));
		XSharp.RT.Functions.Send(Browser, "AddColumn", oDBKS = new DataColumn(10, new __Symbol("KS")));
		XSharp.RT.Functions.Send(Browser, "AddColumn", oDBPOZN = new DataColumn(10, new __Symbol("POZN")));
		XSharp.RT.Functions.Send(Browser, "AddColumn", oDBSUMAEXEKUCIE = new DataColumn(10, new __Symbol("SUMAEXEKUCIE")));
		// The menu is assigned before PostInit, so post-initialisation code can rely on it.
		Menu = new Z1_UPDATEMENU();
		// PostInit is called last with the original x. At that point every control field, column
		// field and the menu are set, so code run from PostInit can use all of them.
		PostInit(x);
	}

	/// <summary>The edit form (opened with the list as uExtra, without a server of its own) works on the list's row: its commands read the list's server.</summary>
	public override __Usual Server { get => base.Server.IsNil && oAktBrowser != null ? XSharp.RT.Functions.IVarGet(oAktBrowser, "Server") : base.Server; set => base.Server = value; }
}
