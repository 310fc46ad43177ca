using XSharp;
using XSharp.Internal;

public partial class W_OdpadyDratadex : VO.DataWindow
{
	private VO.SingleLineEdit oDCstolicky, oDCPocetNadob, oDCpocet, oDCpocet25, oDCpoc_nadob, oDCulava, oDCpoplatok, oDCpoplatok1, oDCpoplatok2, oDCRODCIS, oDCPRIEZVISKO, oDCKS, oDCulica, oDCrodcis1, oDCDATVYST, oDCspolu, oDCdatstorno, oDCPOZN, oDCcfaktury, oDCpocetnad, oDCodbmiesto, oDCtxtPocet25, oDCtxtPocetnad, oDCtxtRC, oDCtxtPoznamka, oDCpriezv1, oDCmeno1, oDCdatnar1, oDCulica1, oDCrc, oDCpoznamka, oDCplomba, oDCmnozstvo, oDCsadzba, oDCP_DAN, oDCuhrp_dan, oDCzvysp_dan, oDCod1, oDCdo1;
	private VO.CheckBox oDCPrav, oDCkorekcia;
	private VO.ComboBox oDCtyp_odpad, oDCodberatel, oDCcmbPripojenie;
	private VO.ListView oDCZoznamView;
	private VO.PushButton oCCbtnKoef, oCCbtnstorno, oCCbtnPridat, oCCbtnUpravit, oCCbtnVymazat, oCCbtnNuluj;
	private VO.FixedText oDCFixedTextpriezv, oDCFixedTextmeno, oDCFixedTextdatnar;
	// the household list's chosen member and the fee row it belongs to, and the buttons that end an edit of a member
	private VO.SingleLineEdit oDCidzoznam, oDCtmst;
	private VO.PushButton oCCbtnOK, oCCbtnOpustit;
	private __Usual P_PovDan;	// the fee the edit form loaded, journaled as the previous one by its save

	[ClipperCallingConvention(new string[] { "oWindow", "iCtlID", "oServer", "uExtra" })]
	public W_OdpadyDratadex(params __Usual[] x) : base(x)
	{
		oDCstolicky = new VO.SingleLineEdit(this, Lormeza.DratadexWasteFormIds.W_ODPADYDRATADEX_STOLICKY);
		oDCtyp_odpad = new VO.ComboBox(this, Lormeza.DratadexWasteFormIds.W_ODPADYDRATADEX_TYP_ODPAD);
		oDCPocetNadob = new VO.SingleLineEdit(this, Lormeza.DratadexWasteFormIds.W_ODPADYDRATADEX_POCETNADOB);
		oDCpocet = new VO.SingleLineEdit(this, Lormeza.DratadexWasteFormIds.W_ODPADYDRATADEX_POCET);
		oDCpocet25 = new VO.SingleLineEdit(this, Lormeza.DratadexWasteFormIds.W_ODPADYDRATADEX_POCET25);
		oDCpoc_nadob = new VO.SingleLineEdit(this, Lormeza.DratadexWasteFormIds.W_ODPADYDRATADEX_POC_NADOB);
		oDCulava = new VO.SingleLineEdit(this, Lormeza.DratadexWasteFormIds.W_ODPADYDRATADEX_ULAVA);
		oDCpoplatok = new VO.SingleLineEdit(this, Lormeza.DratadexWasteFormIds.W_ODPADYDRATADEX_POPLATOK);
		oDCpoplatok1 = new VO.SingleLineEdit(this, Lormeza.DratadexWasteFormIds.W_ODPADYDRATADEX_POPLATOK1);
		oDCpoplatok2 = new VO.SingleLineEdit(this, Lormeza.DratadexWasteFormIds.W_ODPADYDRATADEX_POPLATOK2);
		oDCRODCIS = new VO.SingleLineEdit(this, Lormeza.DratadexWasteFormIds.W_ODPADYDRATADEX_RODCIS);
		oDCPRIEZVISKO = new VO.SingleLineEdit(this, Lormeza.DratadexWasteFormIds.W_ODPADYDRATADEX_PRIEZVISKO);
		oDCKS = new VO.SingleLineEdit(this, Lormeza.DratadexWasteFormIds.ConstantSymbol);
		oDCPrav = new VO.CheckBox(this, Lormeza.DratadexWasteFormIds.W_ODPADYDRATADEX_PRAV);
		oDCulica = new VO.SingleLineEdit(this, Lormeza.DratadexWasteFormIds.W_ODPADYDRATADEX_ULICA);
		oDCrodcis1 = new VO.SingleLineEdit(this, Lormeza.DratadexWasteFormIds.W_ODPADYDRATADEX_RODCIS1);
		oDCDATVYST = new VO.SingleLineEdit(this, Lormeza.DratadexWasteFormIds.W_ODPADYDRATADEX_DATVYST);
		oDCspolu = new VO.SingleLineEdit(this, Lormeza.DratadexWasteFormIds.W_ODPADYDRATADEX_SPOLU);
		oDCdatstorno = new VO.SingleLineEdit(this, Lormeza.DratadexWasteFormIds.W_ODPADYDRATADEX_DATSTORNO);
		oDCPOZN = new VO.SingleLineEdit(this, Lormeza.DratadexWasteFormIds.Note);
		oDCplomba = new VO.SingleLineEdit(this, Lormeza.DratadexWasteFormIds.W_ODPADYDRATADEX_PLOMBA);
		oDCkorekcia = new VO.CheckBox(this, Lormeza.DratadexWasteFormIds.Correction);
		oDCcfaktury = new VO.SingleLineEdit(this, Lormeza.DratadexWasteFormIds.W_ODPADYDRATADEX_CFAKTURY);
		oDCpocetnad = new VO.SingleLineEdit(this, Lormeza.DratadexWasteFormIds.W_ODPADYDRATADEX_POCETNAD);
		oDCodberatel = new VO.ComboBox(this, Lormeza.DratadexWasteFormIds.W_ODPADYDRATADEX_ODBERATEL);
		oDCcmbPripojenie = new VO.ComboBox(this, Lormeza.DratadexWasteFormIds.W_ODPADYDRATADEX_CMBPRIPOJENIE);
		oDCodbmiesto = new VO.SingleLineEdit(this, Lormeza.DratadexWasteFormIds.W_ODPADYDRATADEX_ODBMIESTO);
		oDCtxtPocet25 = new VO.SingleLineEdit(this, Lormeza.DratadexWasteFormIds.W_ODPADYDRATADEX_TXTPOCET25);
		oDCtxtPocetnad = new VO.SingleLineEdit(this, Lormeza.DratadexWasteFormIds.W_ODPADYDRATADEX_TXTPOCETNAD);
		oDCZoznamView = new VO.ListView(this, Lormeza.DratadexWasteFormIds.ListView);
		oCCbtnKoef = new VO.PushButton(this, Lormeza.DratadexWasteFormIds.BtnCoefficient);
		oCCbtnstorno = new VO.PushButton(this, Lormeza.DratadexWasteFormIds.W_ODPADYDRATADEX_BTNSTORNO);
		oDCFixedTextpriezv = new VO.FixedText(this, Lormeza.DratadexWasteFormIds.W_ODPADYDRATADEX_FIXEDTEXTPRIEZV);
		oDCFixedTextmeno = new VO.FixedText(this, Lormeza.DratadexWasteFormIds.W_ODPADYDRATADEX_FIXEDTEXTMENO);
		oDCFixedTextdatnar = new VO.FixedText(this, Lormeza.DratadexWasteFormIds.W_ODPADYDRATADEX_FIXEDTEXTDATNAR);
		oDCtxtRC = new VO.SingleLineEdit(this, Lormeza.DratadexWasteFormIds.PersonalIdText);
		oDCtxtPoznamka = new VO.SingleLineEdit(this, Lormeza.DratadexWasteFormIds.NoteTextBox);
		oDCpriezv1 = new VO.SingleLineEdit(this, Lormeza.DratadexWasteFormIds.Surname1);
		oDCmeno1 = new VO.SingleLineEdit(this, Lormeza.DratadexWasteFormIds.W_ODPADYDRATADEX_MENO1);
		oDCdatnar1 = new VO.SingleLineEdit(this, Lormeza.DratadexWasteFormIds.W_ODPADYDRATADEX_DATNAR1) { FieldSpec = POMOCNE.Functions.DatumSpec };	// the birth date, read as a date by the household commands
		oDCulica1 = new VO.SingleLineEdit(this, Lormeza.DratadexWasteFormIds.W_ODPADYDRATADEX_ULICA1);
		oDCrc = new VO.SingleLineEdit(this, Lormeza.DratadexWasteFormIds.PersonalId);
		oDCpoznamka = new VO.SingleLineEdit(this, Lormeza.DratadexWasteFormIds.NoteText);
		oCCbtnPridat = new VO.PushButton(this, Lormeza.DratadexWasteFormIds.W_ODPADYDRATADEX_BTNPRIDAT);
		oCCbtnUpravit = new VO.PushButton(this, Lormeza.DratadexWasteFormIds.W_ODPADYDRATADEX_BTNUPRAVIT);
		oCCbtnVymazat = new VO.PushButton(this, Lormeza.DratadexWasteFormIds.BtnDelete);
		oCCbtnNuluj = new VO.PushButton(this, Lormeza.DratadexWasteFormIds.BtnZero);
		oDCmnozstvo = new VO.SingleLineEdit(this, Lormeza.DratadexWasteFormIds.Quantity);
		oDCsadzba = new VO.SingleLineEdit(this, Lormeza.DratadexWasteFormIds.Rate);
		oDCP_DAN = new VO.SingleLineEdit(this, Lormeza.DratadexWasteFormIds.PTax);
		oDCuhrp_dan = new VO.SingleLineEdit(this, Lormeza.DratadexWasteFormIds.UhrpTax);
		oDCzvysp_dan = new VO.SingleLineEdit(this, Lormeza.DratadexWasteFormIds.SurchargeTax);
		oDCod1 = new VO.SingleLineEdit(this, Lormeza.DratadexWasteFormIds.From);
		oDCdo1 = new VO.SingleLineEdit(this, Lormeza.DratadexWasteFormIds.To);
		oDCidzoznam = new VO.SingleLineEdit(this, 990);
		oDCtmst = new VO.SingleLineEdit(this, 991);
		oCCbtnOK = new VO.PushButton(this, 992);
		oCCbtnOpustit = new VO.PushButton(this, Lormeza.DratadexWasteFormIds.W_ODPADYDRATADEX_BTNOPUSTIT);
		oCCbtnOK.Hide();
		oCCbtnOpustit.Hide();
		NaplnOdpady();
		// An edit form opened from a list (uExtra) shows the list's record; only shows it: it stays that row when the list moves
		// to another (a new row or a copy), and its save (UpdOdpady) writes that row, its tmst, journaling the fee it loaded.
		if (x.Length > 3 && x[2].IsNil && __Usual.ToObject(x[3]) is VO.DataWindow oZoznam) Ukaz(oZoznam.Server);
		PostInit(x);
	}

	// The calculation pieces name the fields of the form in English.
	private VO.SingleLineEdit Quantity => oDCmnozstvo;
	private VO.SingleLineEdit Rate => oDCsadzba;
	private VO.SingleLineEdit TaxAmount => oDCP_DAN;
	private VO.SingleLineEdit SettledTax => oDCuhrp_dan;
	private VO.SingleLineEdit IncreasedTax => oDCzvysp_dan;
	private VO.SingleLineEdit FromDate => oDCod1;
	private VO.SingleLineEdit ToDate => oDCdo1;

	public virtual __Usual NaplnOdpady() => Lormeza.Functions.NaplnOdpady(oDCtyp_odpad);
	public virtual __Usual Rôzne_Nová_veta(params __Usual[] x) => Lormeza.Functions.NovaVeta(this);
	public virtual __Usual Rôzne_Oprava(params __Usual[] x) => Lormeza.Functions.OtvorOpravu(this);

	public virtual __Usual PoplZmenaVlastnika(__Usual nRodcis) => Lormeza.Functions.PoplZmenaVlastnika(this, nRodcis);

	// The household list of the fee row: the buttons run Lormeza's list commands over the form's fields.
	public virtual __Usual btnPridat(params __Usual[] x) => Lormeza.Functions.btnPridat(oDCZoznamView, oDCpriezv1, oDCmeno1, oDCdatnar1, oDCulica1, oDCrc, oDCpoznamka, oDCtmst);
	public virtual __Usual btnUpravit(params __Usual[] x) => Lormeza.Functions.btnUpravit(oDCZoznamView, oDCidzoznam, oDCpriezv1, oDCmeno1, oDCrc, oDCdatnar1, oDCulica1, oDCpoznamka, oCCbtnPridat, oCCbtnVymazat, oCCbtnUpravit, oCCbtnOK, oCCbtnOpustit);
	public virtual __Usual btnOK(params __Usual[] x) => Lormeza.Functions.btnOK(oDCZoznamView, oDCpriezv1, oDCmeno1, oDCdatnar1, oDCulica1, oDCrc, oDCpoznamka, oDCidzoznam, oDCtmst, oCCbtnPridat, oCCbtnVymazat, oCCbtnUpravit, oCCbtnOK, oCCbtnOpustit);
	public virtual __Usual btnOpustit(params __Usual[] x) => Lormeza.Functions.btnOpustit(oDCpriezv1, oDCmeno1, oDCdatnar1, oDCulica1, oDCrc, oDCpoznamka, oCCbtnPridat, oCCbtnVymazat, oCCbtnUpravit, oCCbtnOK, oCCbtnOpustit);
	public virtual __Usual btnVymazat(params __Usual[] x) => Lormeza.Functions.btnVymazat(oDCtmst, oDCZoznamView);
	public virtual __Usual btnNuluj(params __Usual[] x) => Lormeza.Functions.btnNuluj(oDCpriezv1, oDCmeno1, oDCdatnar1, oDCulica1, oDCrc, oDCpoznamka);

	public virtual __Usual NaplnZoznam(__Usual cTmst) => Lormeza.Functions.NaplnZoznam(cTmst, oDCZoznamView);
	/// <summary>The edit form shows the list's row moved to (Rôzne steps): its fields, read as the form opens, and the row's household list.</summary>
	public virtual __Usual NaplnOpravu() { Ukaz(Server); return NaplnZoznam(XSharp.RT.Functions.Send(Server, "FIELDGET", FieldSymbols._tmst)); }
	/// <summary>The fields show the row oServer stands on, and keep it (the form is not its client); P_PovDan the fee it loaded.</summary>
	private void Ukaz(__Usual oServer) { Use(oServer); Use(__Usual._NIL); P_PovDan = TaxAmount.Value; }

	/// <summary>The edit form (opened with the list as uExtra, without a server of its own) works on the list's row: its commands read the list's server.</summary>
	public override __Usual Server { get => base.Server.IsNil && oAktBrowser != null && oAktBrowser != this ? XSharp.RT.Functions.IVarGet(oAktBrowser, "Server") : base.Server; set => base.Server = value; }

	/// <summary>Talrivik from 2025 on: the 2024 rules with the year's rates from the rate table.</summary>
	public virtual __Usual prepocetDaneTalrivik2025(params __Usual[] x) => prepocetDaneTalrivik2024(x);
	/// <summary>As the sibling windows: the edit form recalculates the fee when a field is left and marks the record changed (journal on OK).</summary>
	public override __Usual PreValidate(params __Usual[] x) => Lormeza.Functions.PreValidateOpravy(this, true);
	public override __Usual OK(params __Usual[] x) => Lormeza.Functions.OK(this);
	public virtual __Usual Opustiť(params __Usual[] x) => UTILDZN.Functions.Opustiť(this);
}
