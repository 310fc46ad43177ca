/*
 * Builds the document window. The constructor creates every edit, label, group box, button, check
 * box and combo box. It then adds the browse columns, sets the update menu and hands its arguments
 * to PostInit. PostInit shows, hides, relabels or removes many of these controls by global
 * settings, and when uExtra holds a list it turns the window into an edit form on that list. While
 * the form has no server of its own, the Server and Use overrides pass reads and reloads to the
 * list's server, so OK and Opustiť work on the list's rows.
 */
using XSharp;
using XSharp.Internal;
using VO;

public partial class DokladOkno
{
	/// <summary>
	/// The four Clipper-style arguments are oWindow, iCtlID, oServer and uExtra. base(x) gets all
	/// of them, and PostInit gets the same array and reads uExtra as x[3], so every control, column
	/// and the menu must exist before that last call.
	/// </summary>
	[ClipperCallingConvention(new string[] { "oWindow", "iCtlID", "oServer", "uExtra" })]
	public DokladOkno(params __Usual[] x) : base(x)
	{
		// PostInit replaces this caption with "[Doklady-oprava]" when uExtra holds a list.
		Caption = "[Doklady]";
		// Every control is created whatever the settings, and PostInit only shows or hides it
		// afterwards, so OK, Opustiť and PostInit can refer to any of these fields.
		oDCSC_RODCIS = new FixedText(this, POMOCNE.DokladWindowControls.DOKLADOKNO_SC_RODCIS, __Usual._NIL, __Usual._NIL, "SC_RODCIS");
		oDCSC_KS = new FixedText(this, POMOCNE.DokladWindowControls.DOKLADOKNO_SC_KS, __Usual._NIL, __Usual._NIL, "SC_KS");
		oDCSC_DATUM = new FixedText(this, POMOCNE.DokladWindowControls.DOKLADOKNO_SC_DATUM, __Usual._NIL, __Usual._NIL, "SC_DATUM");
		oDCSC_DATDOR = new FixedText(this, POMOCNE.DokladWindowControls.DOKLADOKNO_SC_DATDOR, __Usual._NIL, __Usual._NIL, "SC_DATDOR");
		// OK appends Str of this value, trimmed, to the rodcis condition of the evidpopl update,
		// and passes it to ZapisDatdorDoSplatky.
		oDCRODCIS = new SingleLineEdit(this, POMOCNE.DokladWindowControls.DOKLADOKNO_RODCIS);
		oDCPRIEZVISKO = new SingleLineEdit(this, POMOCNE.DokladWindowControls.DOKLADOKNO_PRIEZVISKO);
		oDCKS = new SingleLineEdit(this, POMOCNE.DokladWindowControls.DOKLADOKNO_KS);
		// rodcis2 goes to ZapisDatdorDoSplatky as its second argument when OK writes a changed
		// DATDOR for DruhPredpisu "6".
		oDCrodcis1 = new SingleLineEdit(this, POMOCNE.DokladWindowControls.DOKLADOKNO_RODCIS1);
		oDCrodcis2 = new SingleLineEdit(this, POMOCNE.DokladWindowControls.DOKLADOKNO_RODCIS2);
		// Created with control ID 0 instead of a DokladWindowControls constant, and given the
		// HyperLabel symbol PRAV. Three more controls below (the document type combo, one edit and
		// one button) are also created with ID 0.
		LegalEntityCheck = new CheckBox(this, 0, __Usual._NIL, __Usual._NIL, "Právnická osoba") { HyperLabel = new HyperLabel(new __Symbol("PRAV")) };
		// DatumSpec is the field spec shared by the date edits DATUM, DATDOR, DATPRAV, DATPRAV1,
		// datposta, datstorno and datpredpis.
		oDCDATUM = new SingleLineEdit(this, POMOCNE.DokladWindowControls.DOKLADOKNO_DATUM) { FieldSpec = POMOCNE.Functions.DatumSpec };
		// When the form opens on a list, PostInit keeps this value in P_DATDOR. OK compares the
		// two, and only if they differ and DruhPredpisu is not empty does it write the new date to
		// the register, adding the instalment write for DruhPredpisu "6".
		oDCDATDOR = new SingleLineEdit(this, POMOCNE.DokladWindowControls.DOKLADOKNO_DATDOR) { FieldSpec = POMOCNE.Functions.DatumSpec };
		oDCDATPRAV = new SingleLineEdit(this, POMOCNE.DokladWindowControls.DOKLADOKNO_DATPRAV) { FieldSpec = POMOCNE.Functions.DatumSpec };
		// DATPRAV1 is the fourth argument of ZapisDatdorDoSplatky in OK.
		oDCDATPRAV1 = new SingleLineEdit(this, POMOCNE.DokladWindowControls.DOKLADOKNO_DATPRAV1) { FieldSpec = POMOCNE.Functions.DatumSpec };
		oDCcpodania = new SingleLineEdit(this, POMOCNE.DokladWindowControls.DOKLADOKNO_CPODANIA);
		oDCcisdokl = new SingleLineEdit(this, POMOCNE.DokladWindowControls.DOKLADOKNO_CISDOKL);
		oDCsumadokl = new SingleLineEdit(this, POMOCNE.DokladWindowControls.DOKLADOKNO_SUMADOKL);
		// The combo's HyperLabel symbol DRUHDOKL is the same name as the DRUHDOKL browse column
		// added below.
		DocTypeCombo = new ComboBox(this, 0) { HyperLabel = new HyperLabel(new __Symbol("DRUHDOKL")) };
		// FillUsing takes the combo's choices from the global G_CISELNIK.
		DocTypeCombo.FillUsing(Global.Functions.G_CISELNIK);
		oDCFixedText7 = new FixedText(this, POMOCNE.DokladWindowControls.DOKLADOKNO_FIXEDTEXT7, __Usual._NIL, __Usual._NIL, "FixedText7");
		oDCFixedText8 = new FixedText(this, POMOCNE.DokladWindowControls.DOKLADOKNO_FIXEDTEXT8, __Usual._NIL, __Usual._NIL, "FixedText8");
		oDCFixedText9 = new FixedText(this, POMOCNE.DokladWindowControls.DOKLADOKNO_FIXEDTEXT9, __Usual._NIL, __Usual._NIL, "FixedText9");
		oDCGroupBox1 = new GroupBox(this, POMOCNE.DokladWindowControls.DOKLADOKNO_GROUPBOX1, __Usual._NIL, __Usual._NIL, "GroupBox1");
		oDCpopis = new SingleLineEdit(this, POMOCNE.DokladWindowControls.DOKLADOKNO_POPIS);
		oDCGroupBox2 = new GroupBox(this, POMOCNE.DokladWindowControls.DOKLADOKNO_GROUPBOX2, __Usual._NIL, __Usual._NIL, "GroupBox2");
		// For one G_VERSION value PostInit renames this check box "Bez kontroly". Its PRIJATA
		// browse column is kept for only two G_VERSION values and removed for all others.
		oDCprijata = new CheckBox(this, POMOCNE.DokladWindowControls.DOKLADOKNO_PRIJATA, __Usual._NIL, __Usual._NIL, "prijata");
		oDCFixedText10 = new FixedText(this, POMOCNE.DokladWindowControls.DOKLADOKNO_FIXEDTEXT10, __Usual._NIL, __Usual._NIL, "FixedText10");
		oDCGroupBox3 = new GroupBox(this, POMOCNE.DokladWindowControls.DOKLADOKNO_GROUPBOX3, __Usual._NIL, __Usual._NIL, "GroupBox3");
		oDCGroupBox4 = new GroupBox(this, POMOCNE.DokladWindowControls.DOKLADOKNO_GROUPBOX4, __Usual._NIL, __Usual._NIL, "GroupBox4");
		oDCGroupBox5 = new GroupBox(this, POMOCNE.DokladWindowControls.DOKLADOKNO_GROUPBOX5, __Usual._NIL, __Usual._NIL, "GroupBox5");
		oDCFixedText11 = new FixedText(this, POMOCNE.DokladWindowControls.DOKLADOKNO_FIXEDTEXT11, __Usual._NIL, __Usual._NIL, "FixedText11");
		// PostInit hides datposta, cisposta, their two labels and StavRegZaznamu whenever G_POSTA
		// is false.
		oDCdatposta = new SingleLineEdit(this, POMOCNE.DokladWindowControls.DOKLADOKNO_DATPOSTA) { FieldSpec = POMOCNE.Functions.DatumSpec };
		oDCcisposta = new SingleLineEdit(this, POMOCNE.DokladWindowControls.DOKLADOKNO_CISPOSTA);
		oDCtxtCisPosta = new FixedText(this, POMOCNE.DokladWindowControls.DOKLADOKNO_TXTCISPOSTA, __Usual._NIL, __Usual._NIL, "txtCisPosta");
		oCCbtnPredpis = new PushButton(this, POMOCNE.DokladWindowControls.DOKLADOKNO_BTNPREDPIS, __Usual._NIL, __Usual._NIL, "Predpis");
		oDCtxtDatposta = new FixedText(this, POMOCNE.DokladWindowControls.DOKLADOKNO_TXTDATPOSTA, __Usual._NIL, __Usual._NIL, "txtDatposta");
		// Created with ID 0. In OK its trimmed value is compared with "Priznanie"; on a match OK
		// sets chkDP in evidpopl, commits and reopens the evidence window, and rolls back and
		// stops if the statement fails.
		oDCTalmelorTyp = new SingleLineEdit(this, 0);
		// OK reads this value after saving. Empty skips the DATDOR write-back entirely, and "6"
		// adds the write to the instalment record.
		oDCDruhPredpisu = new SingleLineEdit(this, POMOCNE.DokladWindowControls.DOKLADOKNO_DRUHPREDPISU);
		oDCtxtPredpis = new FixedText(this, POMOCNE.DokladWindowControls.DOKLADOKNO_TXTPREDPIS, __Usual._NIL, __Usual._NIL, "txtPredpis");
		oDCtxtPredpis1 = new FixedText(this, POMOCNE.DokladWindowControls.DOKLADOKNO_TXTPREDPIS1, __Usual._NIL, __Usual._NIL, "txtPredpis1");
		oDCtxtPredpis2 = new FixedText(this, POMOCNE.DokladWindowControls.DOKLADOKNO_TXTPREDPIS2, __Usual._NIL, __Usual._NIL, "txtPredpis2");
		oDCdatstorno = new SingleLineEdit(this, POMOCNE.DokladWindowControls.DOKLADOKNO_DATSTORNO) { FieldSpec = POMOCNE.Functions.DatumSpec };
		oCCbtnStornoDokladu = new PushButton(this, POMOCNE.DokladWindowControls.DOKLADOKNO_BTNSTORNODOKLADU, __Usual._NIL, __Usual._NIL, "StornoDokladu");
		oDCtxtStorno = new FixedText(this, POMOCNE.DokladWindowControls.DOKLADOKNO_TXTSTORNO, __Usual._NIL, __Usual._NIL, "txtStorno");
		oCCbtnDelLastPrint = new PushButton(this, POMOCNE.DokladWindowControls.DOKLADOKNO_BTNDELLASTPRINT, __Usual._NIL, __Usual._NIL, "DelLastPrint");
		oDCGroupBox7 = new GroupBox(this, POMOCNE.DokladWindowControls.DOKLADOKNO_GROUPBOX7, __Usual._NIL, __Usual._NIL, "GroupBox7");
		oDCGroupBox8 = new GroupBox(this, POMOCNE.DokladWindowControls.DOKLADOKNO_GROUPBOX8, __Usual._NIL, __Usual._NIL, "GroupBox8");
		// byty, stavby, pozemky, Pes, autpred and autnevyh, with their labels, are shown only when
		// G_ROK is at least 2013 and G_DANZNEHN is set. With G_Telbetec and format ROZVOJ,
		// PostInit shows byty and stavby again with captions for the 68% and 32% shares of the
		// sum.
		oDCbyty = new SingleLineEdit(this, POMOCNE.DokladWindowControls.DOKLADOKNO_BYTY);
		oDCstavby = new SingleLineEdit(this, POMOCNE.DokladWindowControls.DOKLADOKNO_STAVBY);
		oDCpozemky = new SingleLineEdit(this, POMOCNE.DokladWindowControls.DOKLADOKNO_POZEMKY);
		oDCPes = new SingleLineEdit(this, POMOCNE.DokladWindowControls.DOKLADOKNO_PES);
		oDCautpred = new SingleLineEdit(this, POMOCNE.DokladWindowControls.DOKLADOKNO_AUTPRED);
		oDCautnevyh = new SingleLineEdit(this, POMOCNE.DokladWindowControls.DOKLADOKNO_AUTNEVYH);
		oDCtxtByty = new FixedText(this, POMOCNE.DokladWindowControls.DOKLADOKNO_TXTBYTY, __Usual._NIL, __Usual._NIL, "txtByty");
		oDCtxtStavby = new FixedText(this, POMOCNE.DokladWindowControls.DOKLADOKNO_TXTSTAVBY, __Usual._NIL, __Usual._NIL, "txtStavby");
		oDCtxtPozemky = new FixedText(this, POMOCNE.DokladWindowControls.DOKLADOKNO_TXTPOZEMKY, __Usual._NIL, __Usual._NIL, "txtPozemky");
		oDCtxtPes = new FixedText(this, POMOCNE.DokladWindowControls.DOKLADOKNO_TXTPES, __Usual._NIL, __Usual._NIL, "txtPes");
		oDCtxtAutpred = new FixedText(this, POMOCNE.DokladWindowControls.DOKLADOKNO_TXTAUTPRED, __Usual._NIL, __Usual._NIL, "txtAutpred");
		oDCtxtAutnevyh = new FixedText(this, POMOCNE.DokladWindowControls.DOKLADOKNO_TXTAUTNEVYH, __Usual._NIL, __Usual._NIL, "txtAutnevyh");
		oCCbtnRozdelBSP = new PushButton(this, POMOCNE.DokladWindowControls.DOKLADOKNO_BTNROZDELBSP, __Usual._NIL, __Usual._NIL, "RozdelBSP");
		oDCadresat = new SingleLineEdit(this, POMOCNE.DokladWindowControls.DOKLADOKNO_ADRESAT);
		oDCtxtAdresat = new FixedText(this, POMOCNE.DokladWindowControls.DOKLADOKNO_TXTADRESAT, __Usual._NIL, __Usual._NIL, "txtAdresat");
		oDCSC_DATDOR1 = new FixedText(this, POMOCNE.DokladWindowControls.DOKLADOKNO_SC_DATDOR1, __Usual._NIL, __Usual._NIL, "SC_DATDOR1");
		oDCTypGinis = new SingleLineEdit(this, POMOCNE.DokladWindowControls.DOKLADOKNO_TYPGINIS);
		oDCobalka = new SingleLineEdit(this, POMOCNE.DokladWindowControls.DOKLADOKNO_OBALKA);
		// For two G_VERSION values PostInit moves this edit to a fixed origin, shows it and
		// relabels the DATPREDPIS column. For every other value that column is removed.
		oDCdatpredpis = new SingleLineEdit(this, POMOCNE.DokladWindowControls.DOKLADOKNO_DATPREDPIS) { FieldSpec = POMOCNE.Functions.DatumSpec };
		oDCtxtTypGinis = new FixedText(this, POMOCNE.DokladWindowControls.DOKLADOKNO_TXTTYPGINIS, __Usual._NIL, __Usual._NIL, "txtTypGinis");
		oDCtxtObalka = new FixedText(this, POMOCNE.DokladWindowControls.DOKLADOKNO_TXTOBALKA, __Usual._NIL, __Usual._NIL, "txtObalka");
		oDCKodObalka = new SingleLineEdit(this, POMOCNE.DokladWindowControls.DOKLADOKNO_KODOBALKA);
		oDCStavRegZaznamu = new SingleLineEdit(this, POMOCNE.DokladWindowControls.DOKLADOKNO_STAVREGZAZNAMU);
		oDCPidGinis = new SingleLineEdit(this, POMOCNE.DokladWindowControls.DOKLADOKNO_PIDGINIS);
		oDCSC_DATDOR2 = new FixedText(this, POMOCNE.DokladWindowControls.DOKLADOKNO_SC_DATDOR2, __Usual._NIL, __Usual._NIL, "SC_DATDOR2");
		oDCtxtcspisu = new FixedText(this, POMOCNE.DokladWindowControls.DOKLADOKNO_TXTCSPISU, __Usual._NIL, __Usual._NIL, "txtcspisu");
		oDCSC_KS1 = new FixedText(this, POMOCNE.DokladWindowControls.DOKLADOKNO_SC_KS1, __Usual._NIL, __Usual._NIL, "SC_KS1");
		oDCFixedText14 = new FixedText(this, POMOCNE.DokladWindowControls.DOKLADOKNO_FIXEDTEXT14, __Usual._NIL, __Usual._NIL, "FixedText14");
		oDCsumauhr = new SingleLineEdit(this, POMOCNE.DokladWindowControls.DOKLADOKNO_SUMAUHR);
		oDCsumazost = new SingleLineEdit(this, POMOCNE.DokladWindowControls.DOKLADOKNO_SUMAZOST);
		oDCtxtSumaUhr = new FixedText(this, POMOCNE.DokladWindowControls.DOKLADOKNO_TXTSUMAUHR, __Usual._NIL, __Usual._NIL, "txtSumaUhr");
		oDCtxtSumaZost = new FixedText(this, POMOCNE.DokladWindowControls.DOKLADOKNO_TXTSUMAZOST, __Usual._NIL, __Usual._NIL, "txtSumaZost");
		oDCtxtcisloDMS = new FixedText(this, POMOCNE.DokladWindowControls.DOKLADOKNO_TXTCISLODMS, __Usual._NIL, __Usual._NIL, "txtcisloDMS");
		// Created with ID 0. PostInit shows it, together with txtcisloDMS and KodObalka, when
		// G_POSTA is set or the DMS global is not empty.
		oCCbtnTalmelorDMS = new PushButton(this, 0, __Usual._NIL, __Usual._NIL, "TalmelorDMS");
		oDCpov_rodcis = new SingleLineEdit(this, POMOCNE.DokladWindowControls.DOKLADOKNO_POV_RODCIS);
		oDCtxtpov_rodcis = new FixedText(this, POMOCNE.DokladWindowControls.DOKLADOKNO_TXTPOV_RODCIS, __Usual._NIL, __Usual._NIL, "txtpov_rodcis");
		oDCIDPlatobnyModul = new SingleLineEdit(this, POMOCNE.DokladWindowControls.DOKLADOKNO_IDPLATOBNYMODUL);
		oDCtxtIDPlatobnyModul = new FixedText(this, POMOCNE.DokladWindowControls.DOKLADOKNO_TXTIDPLATOBNYMODUL, __Usual._NIL, __Usual._NIL, "txtIDPlatobnyModul");
		oCCbtnPlatobnyModul = new PushButton(this, POMOCNE.DokladWindowControls.DOKLADOKNO_BTNPLATOBNYMODUL, __Usual._NIL, __Usual._NIL, "PlatobnyModul");
		// single_vykonatelnost and txtVykonatelnost are shown for one G_VERSION value, and
		// txtDatumUlozenia below for another.
		oDCsingle_vykonatelnost = new FixedText(this, POMOCNE.DokladWindowControls.DOKLADOKNO_SINGLE_VYKONATELNOST, __Usual._NIL, __Usual._NIL, "single_vykonatelnost");
		oDCtxtVykonatelnost = new FixedText(this, POMOCNE.DokladWindowControls.DOKLADOKNO_TXTVYKONATELNOST, __Usual._NIL, __Usual._NIL, "txtVykonatelnost");
		oDCtxtDatumUlozenia = new FixedText(this, POMOCNE.DokladWindowControls.DOKLADOKNO_TXTDATUMULOZENIA, __Usual._NIL, __Usual._NIL, "txtDatumUlozenia");
		oDCtxtStavRegZaznamu = new FixedText(this, POMOCNE.DokladWindowControls.DOKLADOKNO_TXTSTAVREGZAZNAMU, __Usual._NIL, __Usual._NIL, "txtStavRegZaznamu");
		// Columns are added through a late-bound AddColumn send. Each DataColumn is 10 wide and
		// bound to the field named by its symbol. Each one is also kept in an oDB field, because
		// PostInit removes or relabels several of them by that reference.
		XSharp.RT.Functions.Send(Browser, "AddColumn", oDBRODCIS = new DataColumn(10, new __Symbol("RODCIS")));
		XSharp.RT.Functions.Send(Browser, "AddColumn", oDBRODCIS1 = new DataColumn(10, new __Symbol("RODCIS1")));
		XSharp.RT.Functions.Send(Browser, "AddColumn", oDBRODCIS2 = new DataColumn(10, new __Symbol("RODCIS2")));
		XSharp.RT.Functions.Send(Browser, "AddColumn", oDBDRUHPREDPISU = new DataColumn(10, new __Symbol("DRUHPREDPISU")));
		XSharp.RT.Functions.Send(Browser, "AddColumn", oDBPRIEZVISKO = new DataColumn(10, new __Symbol("PRIEZVISKO")));
		XSharp.RT.Functions.Send(Browser, "AddColumn", oDBPRIJATA = new DataColumn(10, new __Symbol("PRIJATA")));
		XSharp.RT.Functions.Send(Browser, "AddColumn", oDBDATUM = new DataColumn(10, new __Symbol("DATUM")));
		XSharp.RT.Functions.Send(Browser, "AddColumn", oDBDATDOR = new DataColumn(10, new __Symbol("DATDOR")));
		// With G_Telbetec and format ROZVOJ, PostInit removes CISDOKL and CPODANIA from the
		// browse.
		XSharp.RT.Functions.Send(Browser, "AddColumn", oDBCISDOKL = new DataColumn(10, new __Symbol("CISDOKL")));
		XSharp.RT.Functions.Send(Browser, "AddColumn", oDBCPODANIA = new DataColumn(10, new __Symbol("CPODANIA")));
		XSharp.RT.Functions.Send(Browser, "AddColumn", oDBDRUHDOKL = new DataColumn(10, new __Symbol("DRUHDOKL")));
		XSharp.RT.Functions.Send(Browser, "AddColumn", oDBSUMADOKL = new DataColumn(10, new __Symbol("SUMADOKL")));
		XSharp.RT.Functions.Send(Browser, "AddColumn", oDBSUMAUHR = new DataColumn(10, new __Symbol("SUMAUHR")));
		XSharp.RT.Functions.Send(Browser, "AddColumn", oDBSUMAZOST = new DataColumn(10, new __Symbol("SUMAZOST")));
		XSharp.RT.Functions.Send(Browser, "AddColumn", oDBPOPIS = new DataColumn(10, new __Symbol("POPIS")));
		// Otherwise BYTY, STAVBY, POZEMKY, PES, AUTPRED and AUTNEVYH are removed whenever
		// G_DANZNEHN is false.
		XSharp.RT.Functions.Send(Browser, "AddColumn", oDBBYTY = new DataColumn(10, new __Symbol("BYTY")));
		XSharp.RT.Functions.Send(Browser, "AddColumn", oDBSTAVBY = new DataColumn(10, new __Symbol("STAVBY")));
		XSharp.RT.Functions.Send(Browser, "AddColumn", oDBPOZEMKY = new DataColumn(10, new __Symbol("POZEMKY")));
		XSharp.RT.Functions.Send(Browser, "AddColumn", oDBDATPREDPIS = new DataColumn(10, new __Symbol("DATPREDPIS")));
		XSharp.RT.Functions.Send(Browser, "AddColumn", oDBDATPOSTA = new DataColumn(10, new __Symbol("DATPOSTA")));
		XSharp.RT.Functions.Send(Browser, "AddColumn", oDBCISPOSTA = new DataColumn(10, new __Symbol("CISPOSTA")));
		XSharp.RT.Functions.Send(Browser, "AddColumn", oDBSTAVREGZAZNAMU = new DataColumn(10, new __Symbol("STAVREGZAZNAMU")));
		XSharp.RT.Functions.Send(Browser, "AddColumn", oDBPIDGINIS = new DataColumn(10, new __Symbol("PIDGINIS")));
		XSharp.RT.Functions.Send(Browser, "AddColumn", oDBDATPRAV = new DataColumn(10, new __Symbol("DATPRAV")));
		XSharp.RT.Functions.Send(Browser, "AddColumn", oDBDATPRAV1 = new DataColumn(10, new __Symbol("DATPRAV1")));
		XSharp.RT.Functions.Send(Browser, "AddColumn", oDBDATSTORNO = new DataColumn(10, new __Symbol("DATSTORNO")));
		XSharp.RT.Functions.Send(Browser, "AddColumn", oDBTYPGINIS = new DataColumn(10, new __Symbol("TYPGINIS")));
		XSharp.RT.Functions.Send(Browser, "AddColumn", oDBPES = new DataColumn(10, new __Symbol("PES")));
		XSharp.RT.Functions.Send(Browser, "AddColumn", oDBAUTPRED = new DataColumn(10, new __Symbol("AUTPRED")));
		XSharp.RT.Functions.Send(Browser, "AddColumn", oDBAUTNEVYH = new DataColumn(10, new __Symbol("AUTNEVYH")));
		// Set before PostInit, which disables items of this menu when uExtra is NIL, or replaces
		// it with UHRMENU when uExtra holds a list.
		Menu = new Z1_UPDATEMENU();
		// Runs last, so that PostInit finds every control, column and the menu in place to show,
		// hide, remove or relabel.
		PostInit(x);
	}

	/// <summary>A warning of the window (the shell shows it).</summary>
	public virtual void WarningMessage(__Usual cTitle, __Usual cText) => Global.Functions.oShellOkno.WarningMessage(cTitle, cText);

	/// <summary>The date of the database server as text (dd.mm.yyyy).</summary>
	public virtual __Usual ZistiServerDatum(params __Usual[] x) => DialogUtils.Functions.SelectValueString("(select to_char(localtimestamp, 'DD.MM.YYYY') as d) t", "d", __Usual._NIL);

	/// <summary>The town of a postal code from the address list of the mail register.</summary>
	public virtual __Usual SElectPopis(__Usual cPsc) => DialogUtils.Functions.SelectValueString(Global.Functions.G_POSTA_DATABAZA + ".dbo.r_adresy", "mesto", "psc='" + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.AsString(cPsc)).Replace("'", "''") + "'");

	/// <summary>The rows of aZoznam (nStlpcov columns each) as text lines under the header rows aHlavicka, the columns separated by cOddel (a space when empty).</summary>
	public virtual __Usual ZobrazMultiPoleCelkom(__Usual aZoznam, __Usual nStlpcov, __Usual cOddel, __Usual aHlavicka)
	{
		// An empty cOddel falls back to a single space, so cells never run together.
		string cSep = XSharp.RT.Functions.Empty(cOddel) ? " " : XSharp.RT.Functions.AsString(cOddel);
		var oText = new System.Text.StringBuilder();
		// Header rows come first, then the list rows. Both arguments are cast to arrays, and each
		// of their elements is used as a row array.
		foreach (__Array aPole in new[] { (__Array)aHlavicka, (__Array)aZoznam })
		{
			foreach (__Usual uRiadok in aPole)
			{
				__Array aRiadok = uRiadok;
				// At most nStlpcov cells are written, fewer if the row is shorter, and a separator
				// follows every cell including the last. For example, row {"A","B","C"} with
				// nStlpcov 2 and ";" gives "A;B;".
				for (int i = 0; i < (int)nStlpcov && i < aRiadok.Length; i++) oText.Append(XSharp.RT.Functions.AsString(aRiadok[i])).Append(cSep);
				// Every row ends with CRLF, even one with no cells, so one header row and two list
				// rows give three lines.
				oText.Append("\r\n");
			}
		}
		// The text is returned as a string in a __Usual.
		return oText.ToString();
	}

	/// <summary>The edit form (opened with the list as uExtra, without a server of its own) works on the list's documents: its commands read the list's server.</summary>
	public override __Usual Server { get => base.Server.IsNil && oAktBrowser != null ? XSharp.RT.Functions.IVarGet(oAktBrowser, "Server") : base.Server; set => base.Server = value; }
	/// <summary>The documents read again after a command of the edit form (SP4_ReOpenPomSQL) are the list's.</summary>
	public override __Usual Use(params __Usual[] x) => base.Server.IsNil && oAktBrowser != null ? XSharp.RT.Functions.Send(oAktBrowser, "Use", x) : base.Use(x);

	/// <summary>Sending documents to the mail register of the installation "Dralatix": it has no variant of its own in the program, so the common register path runs.</summary>
	public virtual __Usual Užívateľ__2_Petrzalka(params __Usual[] x) => Užívateľ__2_R_IMPORT();
}
