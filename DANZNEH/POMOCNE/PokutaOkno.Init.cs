/*
 * Builds the fine window. The constructor creates each control on its POMOCNE.FineControlIds id,
 * gives the date fields DatumSpec, adds thirteen 10-wide columns to Browser, sets the menu and
 * calls PostInit last. Opened as an edit form with a list as uExtra and no server of its own, the
 * window reads the list's server through Server, so its commands act on the list's current row.
 * Warnings are passed on to oShellOkno, so the shell shows them instead of this window.
 */
using XSharp;
using XSharp.Internal;
using VO;

public partial class PokutaOkno
{
	/// <summary>
	/// The Clipper-style argument array is passed unchanged to the base window and to PostInit.
	/// Because controls and columns are all created first, PostInit can rely on every one of them
	/// existing.
	/// </summary>
	[ClipperCallingConvention(new string[] { "oWindow", "iCtlID", "oServer", "uExtra" })]
	public PokutaOkno(params __Usual[] x) : base(x)
	{
		Caption = "[Pokuty]";
		// Every control here is created on an id from POMOCNE.FineControlIds; none is created from
		// a field name or with id 0.
		oDCSC_RODCIS = new VO.FixedText(this, POMOCNE.FineControlIds.POKUTAOKNO_SC_RODCIS, __Usual._NIL, __Usual._NIL, "SC_RODCIS");
		oDCSC_PRIEZV = new VO.FixedText(this, POMOCNE.FineControlIds.POKUTAOKNO_SC_PRIEZV, __Usual._NIL, __Usual._NIL, "SC_PRIEZV");
		oDCSC_KS = new VO.FixedText(this, POMOCNE.FineControlIds.POKUTAOKNO_SC_KS, __Usual._NIL, __Usual._NIL, "SC_KS");
		oDCSC_POKUTA = new VO.FixedText(this, POMOCNE.FineControlIds.POKUTAOKNO_SC_POKUTA, __Usual._NIL, __Usual._NIL, "SC_POKUTA");
		oDCSC_DATPOK = new VO.FixedText(this, POMOCNE.FineControlIds.POKUTAOKNO_SC_DATPOK, __Usual._NIL, __Usual._NIL, "SC_DATPOK");
		oDCSC_POPIS = new VO.FixedText(this, POMOCNE.FineControlIds.POKUTAOKNO_SC_POPIS, __Usual._NIL, __Usual._NIL, "SC_POPIS");
		oDCRODCIS = new VO.SingleLineEdit(this, POMOCNE.FineControlIds.POKUTAOKNO_RODCIS);
		oDCrodcis1 = new VO.SingleLineEdit(this, POMOCNE.FineControlIds.POKUTAOKNO_RODCIS1);
		oDCrodcis2 = new VO.SingleLineEdit(this, POMOCNE.FineControlIds.POKUTAOKNO_RODCIS2);
		oDCPRIEZVISKO = new VO.SingleLineEdit(this, POMOCNE.FineControlIds.POKUTAOKNO_PRIEZVISKO);
		oDCKS = new VO.SingleLineEdit(this, POMOCNE.FineControlIds.POKUTAOKNO_KS);
		oDCPRAV = new VO.CheckBox(this, POMOCNE.FineControlIds.POKUTAOKNO_PRAV, __Usual._NIL, __Usual._NIL, "PRAV");
		oDCPercenta = new VO.SingleLineEdit(this, POMOCNE.FineControlIds.POKUTAOKNO_PERCENTA);
		oDCzosumy = new VO.SingleLineEdit(this, POMOCNE.FineControlIds.POKUTAOKNO_ZOSUMY);
		// DATOD, DATDO, DATSTORNO and DATPOK all get POMOCNE.Functions.DatumSpec, so the four
		// dates share one field specification.
		oDCDATOD = new VO.SingleLineEdit(this, POMOCNE.FineControlIds.POKUTAOKNO_DATOD) { FieldSpec = POMOCNE.Functions.DatumSpec };
		oDCDATDO = new VO.SingleLineEdit(this, POMOCNE.FineControlIds.POKUTAOKNO_DATDO) { FieldSpec = POMOCNE.Functions.DatumSpec };
		oDCpocdni = new VO.SingleLineEdit(this, POMOCNE.FineControlIds.POKUTAOKNO_POCDNI);
		oDCpovpokuta = new VO.SingleLineEdit(this, POMOCNE.FineControlIds.POKUTAOKNO_POVPOKUTA);
		oDCulava = new VO.SingleLineEdit(this, POMOCNE.FineControlIds.POKUTAOKNO_ULAVA);
		oDCdatstorno = new VO.SingleLineEdit(this, POMOCNE.FineControlIds.POKUTAOKNO_DATSTORNO) { FieldSpec = POMOCNE.Functions.DatumSpec };
		oDCPOKUTA = new VO.SingleLineEdit(this, POMOCNE.FineControlIds.POKUTAOKNO_POKUTA);
		oCCbtnstorno = new VO.PushButton(this, POMOCNE.FineControlIds.POKUTAOKNO_BTNSTORNO, __Usual._NIL, __Usual._NIL, "storno");
		oDCuhrady = new VO.SingleLineEdit(this, POMOCNE.FineControlIds.POKUTAOKNO_UHRADY);
		oDCzvysok = new VO.SingleLineEdit(this, POMOCNE.FineControlIds.POKUTAOKNO_ZVYSOK);
		oDCDATPOK = new VO.SingleLineEdit(this, POMOCNE.FineControlIds.POKUTAOKNO_DATPOK) { FieldSpec = POMOCNE.Functions.DatumSpec };
		// popis is a combo box while pozn further down is a multi-line edit, so the description is
		// picked or typed and the remark takes free text.
		oDCpopis = new VO.ComboBox(this, POMOCNE.FineControlIds.POKUTAOKNO_POPIS);
		oDCciskon = new VO.SingleLineEdit(this, POMOCNE.FineControlIds.POKUTAOKNO_CISKON);
		oDCFixedText6 = new VO.FixedText(this, POMOCNE.FineControlIds.POKUTAOKNO_FIXEDTEXT6, __Usual._NIL, __Usual._NIL, "FixedText6");
		oDCFixedText7 = new VO.FixedText(this, POMOCNE.FineControlIds.POKUTAOKNO_FIXEDTEXT7, __Usual._NIL, __Usual._NIL, "FixedText7");
		oDCGroupBox2 = new VO.GroupBox(this, POMOCNE.FineControlIds.POKUTAOKNO_GROUPBOX2, __Usual._NIL, __Usual._NIL, "GroupBox2");
		oDCGroupBox4 = new VO.GroupBox(this, POMOCNE.FineControlIds.POKUTAOKNO_GROUPBOX4, __Usual._NIL, __Usual._NIL, "GroupBox4");
		oDCFixedText8 = new VO.FixedText(this, POMOCNE.FineControlIds.POKUTAOKNO_FIXEDTEXT8, __Usual._NIL, __Usual._NIL, "FixedText8");
		oDCFixedText9 = new VO.FixedText(this, POMOCNE.FineControlIds.POKUTAOKNO_FIXEDTEXT9, __Usual._NIL, __Usual._NIL, "FixedText9");
		oDCFixedText10 = new VO.FixedText(this, POMOCNE.FineControlIds.POKUTAOKNO_FIXEDTEXT10, __Usual._NIL, __Usual._NIL, "FixedText10");
		oDCFixedText11 = new VO.FixedText(this, POMOCNE.FineControlIds.POKUTAOKNO_FIXEDTEXT11, __Usual._NIL, __Usual._NIL, "FixedText11");
		oDCFixedText12 = new VO.FixedText(this, POMOCNE.FineControlIds.POKUTAOKNO_FIXEDTEXT12, __Usual._NIL, __Usual._NIL, "FixedText12");
		oDCGroupBox5 = new VO.GroupBox(this, POMOCNE.FineControlIds.POKUTAOKNO_GROUPBOX5, __Usual._NIL, __Usual._NIL, "GroupBox5");
		// The chkDiskont check box, the disksadzba edit and the ZmenaDiskontSadzby button are
		// created next to each other and grouped under GroupBox5.
		oDCchkDiskont = new VO.CheckBox(this, POMOCNE.FineControlIds.POKUTAOKNO_CHKDISKONT, __Usual._NIL, __Usual._NIL, "chkDiskont");
		oDCdisksadzba = new VO.SingleLineEdit(this, POMOCNE.FineControlIds.POKUTAOKNO_DISKSADZBA);
		oCCbtnZmenaDiskontSadzby = new VO.PushButton(this, POMOCNE.FineControlIds.POKUTAOKNO_BTNZMENADISKONTSADZBY, __Usual._NIL, __Usual._NIL, "ZmenaDiskontSadzby");
		oDCFixedText13 = new VO.FixedText(this, POMOCNE.FineControlIds.POKUTAOKNO_FIXEDTEXT13, __Usual._NIL, __Usual._NIL, "FixedText13");
		oDCFixedText14 = new VO.FixedText(this, POMOCNE.FineControlIds.POKUTAOKNO_FIXEDTEXT14, __Usual._NIL, __Usual._NIL, "FixedText14");
		oDCFixedText15 = new VO.FixedText(this, POMOCNE.FineControlIds.POKUTAOKNO_FIXEDTEXT15, __Usual._NIL, __Usual._NIL, "FixedText15");
		oDCchk05 = new VO.CheckBox(this, POMOCNE.FineControlIds.POKUTAOKNO_CHK05, __Usual._NIL, __Usual._NIL, "chk05");
		oDCboxEur = new VO.GroupBox(this, POMOCNE.FineControlIds.POKUTAOKNO_BOXEUR, __Usual._NIL, __Usual._NIL, "boxEur");
		// The euro amounts ezvysok, euhrady and ePOKUTA get their own edits and labels inside
		// boxEur, next to the amounts zvysok, uhrady and POKUTA.
		oDCezvysok = new VO.SingleLineEdit(this, POMOCNE.FineControlIds.POKUTAOKNO_EZVYSOK);
		oDCeuhrady = new VO.SingleLineEdit(this, POMOCNE.FineControlIds.POKUTAOKNO_EUHRADY);
		oDCePOKUTA = new VO.SingleLineEdit(this, POMOCNE.FineControlIds.POKUTAOKNO_EPOKUTA);
		oDCtxtepokuta = new VO.FixedText(this, POMOCNE.FineControlIds.POKUTAOKNO_TXTEPOKUTA, __Usual._NIL, __Usual._NIL, "txtepokuta");
		oDCtxtezvysok = new VO.FixedText(this, POMOCNE.FineControlIds.POKUTAOKNO_TXTEZVYSOK, __Usual._NIL, __Usual._NIL, "txtezvysok");
		oDCtxteuhrady = new VO.FixedText(this, POMOCNE.FineControlIds.POKUTAOKNO_TXTEUHRADY, __Usual._NIL, __Usual._NIL, "txteuhrady");
		oDCpozn = new VO.MultiLineEdit(this, POMOCNE.FineControlIds.POKUTAOKNO_POZN);
		oDCSC_POPIS1 = new VO.FixedText(this, POMOCNE.FineControlIds.POKUTAOKNO_SC_POPIS1, __Usual._NIL, __Usual._NIL, "SC_POPIS1");
		oDCtxtCiskon = new VO.FixedText(this, POMOCNE.FineControlIds.POKUTAOKNO_TXTCISKON, __Usual._NIL, __Usual._NIL, "txtCiskon");
		oDCid_mcasti = new VO.SingleLineEdit(this, POMOCNE.FineControlIds.POKUTAOKNO_ID_MCASTI);
		oDCSC_KS1 = new VO.FixedText(this, POMOCNE.FineControlIds.POKUTAOKNO_SC_KS1, __Usual._NIL, __Usual._NIL, "SC_KS1");
		oDCSC_KS2 = new VO.FixedText(this, POMOCNE.FineControlIds.POKUTAOKNO_SC_KS2, __Usual._NIL, __Usual._NIL, "SC_KS2");
		// The columns are added through a late-bound AddColumn call on Browser in the order
		// written, from RODCIS to POPIS. Each is 10 wide and bound to the field named by its
		// symbol.
		XSharp.RT.Functions.Send(Browser, "AddColumn", oDBRODCIS = new DataColumn(10, new __Symbol("RODCIS")));
		XSharp.RT.Functions.Send(Browser, "AddColumn", oDBRODCIS1 = new DataColumn(10, new __Symbol("RODCIS1")));
		XSharp.RT.Functions.Send(Browser, "AddColumn", oDBRODCIS2 = new DataColumn(10, new __Symbol("RODCIS2")));
		XSharp.RT.Functions.Send(Browser, "AddColumn", oDBID_MCASTI = new DataColumn(10, new __Symbol("ID_MCASTI")));
		XSharp.RT.Functions.Send(Browser, "AddColumn", oDBPRIEZVISKO = new DataColumn(10, new __Symbol("PRIEZVISKO")));
		XSharp.RT.Functions.Send(Browser, "AddColumn", oDBPRAV = new DataColumn(10, new __Symbol("PRAV")));
		XSharp.RT.Functions.Send(Browser, "AddColumn", oDBPERCENTA = new DataColumn(10, new __Symbol("PERCENTA")));
		XSharp.RT.Functions.Send(Browser, "AddColumn", oDBPOKUTA = new DataColumn(10, new __Symbol("POKUTA")));
		XSharp.RT.Functions.Send(Browser, "AddColumn", oDBULAVA = new DataColumn(10, new __Symbol("ULAVA")));
		XSharp.RT.Functions.Send(Browser, "AddColumn", oDBUHRADY = new DataColumn(10, new __Symbol("UHRADY")));
		XSharp.RT.Functions.Send(Browser, "AddColumn", oDBZVYSOK = new DataColumn(10, new __Symbol("ZVYSOK")));
		XSharp.RT.Functions.Send(Browser, "AddColumn", oDBDATPOK = new DataColumn(10, new __Symbol("DATPOK")));
		XSharp.RT.Functions.Send(Browser, "AddColumn", oDBPOPIS = new DataColumn(10, new __Symbol("POPIS")));
		// The menu is set after the columns, and PostInit runs last.
		Menu = new Z1_UPDATEMENU();
		PostInit(x);
	}

	/// <summary>The edit form (opened with the list as uExtra, without a server of its own) works on the list's row: its commands read the list's server.</summary>
	public override __Usual Server { get => base.Server.IsNil && oAktBrowser != null ? XSharp.RT.Functions.IVarGet(oAktBrowser, "Server") : base.Server; set => base.Server = value; }

	/// <summary>A warning of the window (the shell shows it).</summary>
	public virtual void WarningMessage(__Usual cTitle, __Usual cText) => Global.Functions.oShellOkno.WarningMessage(cTitle, cText);
}
