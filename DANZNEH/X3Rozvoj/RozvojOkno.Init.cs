/*
 * Builds the development-levy window's controls from their resource names and lets one instance
 * open a second one as a correction form over the same data. Rôzne_Oprava refuses an empty
 * selection, then constructs a RozvojOkno with no server and itself as uExtra. That constructor
 * fills the koef ROZ building kinds before PostInit. The correction form has no server of its own,
 * so whenever oAktBrowser points at another window the Server override returns that window's
 * Server, and commands such as Rôzne_Oprava read the list's rows through it.
 */
using XSharp;
using XSharp.Internal;
using VO;

public partial class RozvojOkno
{
	/// <summary>
	/// Labels whose shown text is passed as the fifth constructor argument, e.g. TXTCASPODANIA
	/// shows "CasPodania".
	/// </summary>
	protected FixedText oDCtxtCasPodania, oDCtxtCiskon, oDCtxtDatumNotifikacie, oDCtxtDatumOdvolania, oDCtxtDatumPodania, oDCtxtDatumPrevzatia, oDCtxtFormaVystupu, oDCtxtNazku, oDCtxtPocetPriloh, oDCtxtPoradie, oDCtxtid_upvs, oDCtxttyp_ws;
	protected GroupBox oDCGroupUpvs;
	protected PushButton oCCbtnKoef, oCCbtnVytvorSplatkuRozvoj, oCCbtnZobrazPrilohy;
	protected ComboBox DruhComboBox, KindComboBox2, KindComboBox3, KindComboBox4;
	/// <summary>
	/// Edit controls, each created against the upper-case resource name given in the constructor.
	/// Each member of the numbered sets 1 to 4 (celkvymera, sadzba, znizenie, vymeraPreVypocet,
	/// poplatok) gets its own resource, e.g. SADZBA3.
	/// </summary>
	protected SingleLineEdit oDCCasPodania, oDCCiskon, oDCDatPovolenia, oDCDatPovoleniaZ, oDCDatPrav, oDCDatPravZ, oDCDatumNotifikacie, oDCDatumPodania, oDCDatumPrevzatia, oDCEL, oDCFormaVystupu, oDCKS, oDCLV, oDCOdstranenaVymera, oDCPocetPriloh, oDCPrav, oDCPriezvisko, oDCRodCis, oDCSC_KS, oDCStavPovolenie, oDCStavPovolenieZ, oDCVymeraStavby, oDCcelkvymera1, oDCcelkvymera2, oDCcelkvymera3, oDCcelkvymera4, oDCcisku, oDCcisul, oDCdovulavy, oDCid_upvs, oDCnazku, oDCp_dan, oDCparc, oDCparc1, oDCparc2, oDCparcela, oDCparcely, oDCperc_znizenie, oDCpocetPodlazi, oDCpopis, oDCpopis_ws, oDCpoplatok, oDCpoplatok1, oDCpoplatok2, oDCpoplatok3, oDCpoplatok4, oDCporadie, oDCpoznamka, oDCrodcis1, oDCsadzba1, oDCsadzba2, oDCsadzba3, oDCsadzba4, oDCspolu, oDCsupis, oDCtyp_ws, oDCuhrp_dan, oDCulava, oDCulica, oDCulicac, oDCvymeraPreVypocet1, oDCvymeraPreVypocet2, oDCvymeraPreVypocet3, oDCvymeraPreVypocet4, oDCznizenie1, oDCznizenie2, oDCznizenie3, oDCznizenie4;
	/// <summary>
	/// The window this one works for. If it is set to another window while this window's own server
	/// is NIL, the Server getter returns that window's Server. If it is null or this window, the
	/// window's own server stays in use.
	/// </summary>
	protected object oAktBrowser;
	protected __Usual oDBporadie;
	protected bool BolaZmena;
	protected __Float P_P_DAN;
	protected string P_InsertTimestamp = "";
	protected __Usual P_TmstFormy;	// the row the correction form shows (NaplnRozvojOkno): its OK writes it, wherever the list stands since

	/// <summary>The development-levy window: the record of G_FORMAT[0] as a form, the table as a browser.</summary>
	[ClipperCallingConvention(new string[] { "oWindow", "iCtlID", "oServer", "uExtra" })]
	public RozvojOkno(params __Usual[] x) : base(x)
	{
		Caption = "[Rozvoj]";
		// Built with NIL position and size and an empty text, unlike the labels and buttons below,
		// which get their text here.
		oDCGroupUpvs = new GroupBox(this, "GROUPUPVS", __Usual._NIL, __Usual._NIL, "");
		oDCCasPodania = new SingleLineEdit(this, "CASPODANIA");
		oDCCiskon = new SingleLineEdit(this, "CISKON");
		oDCDatPovolenia = new SingleLineEdit(this, "DATPOVOLENIA");
		oDCDatPovoleniaZ = new SingleLineEdit(this, "DATPOVOLENIAZ");
		oDCDatPrav = new SingleLineEdit(this, "DATPRAV");
		oDCDatPravZ = new SingleLineEdit(this, "DATPRAVZ");
		oDCDatumNotifikacie = new SingleLineEdit(this, "DATUMNOTIFIKACIE");
		oDCDatumPodania = new SingleLineEdit(this, "DATUMPODANIA");
		oDCDatumPrevzatia = new SingleLineEdit(this, "DATUMPREVZATIA");
		oDCEL = new SingleLineEdit(this, "EL");
		oDCFormaVystupu = new SingleLineEdit(this, "FORMAVYSTUPU");
		oDCKS = new SingleLineEdit(this, "KS");
		oDCLV = new SingleLineEdit(this, "LV");
		oDCOdstranenaVymera = new SingleLineEdit(this, "ODSTRANENAVYMERA");
		oDCPocetPriloh = new SingleLineEdit(this, "POCETPRILOH");
		oDCPrav = new SingleLineEdit(this, "PRAV");
		oDCPriezvisko = new SingleLineEdit(this, "PRIEZVISKO");
		oDCRodCis = new SingleLineEdit(this, "RODCIS");
		oDCSC_KS = new SingleLineEdit(this, "SC_KS");
		oDCStavPovolenie = new SingleLineEdit(this, "STAVPOVOLENIE");
		oDCStavPovolenieZ = new SingleLineEdit(this, "STAVPOVOLENIEZ");
		oDCVymeraStavby = new SingleLineEdit(this, "VYMERASTAVBY");
		oDCcelkvymera1 = new SingleLineEdit(this, "CELKVYMERA1");
		oDCcelkvymera2 = new SingleLineEdit(this, "CELKVYMERA2");
		oDCcelkvymera3 = new SingleLineEdit(this, "CELKVYMERA3");
		oDCcelkvymera4 = new SingleLineEdit(this, "CELKVYMERA4");
		oDCcisku = new SingleLineEdit(this, "CISKU");
		oDCcisul = new SingleLineEdit(this, "CISUL");
		oDCdovulavy = new SingleLineEdit(this, "DOVULAVY");
		oDCid_upvs = new SingleLineEdit(this, "ID_UPVS");
		oDCnazku = new SingleLineEdit(this, "NAZKU");
		oDCp_dan = new SingleLineEdit(this, "P_DAN");
		oDCparc = new SingleLineEdit(this, "PARC");
		oDCparc1 = new SingleLineEdit(this, "PARC1");
		oDCparc2 = new SingleLineEdit(this, "PARC2");
		oDCparcela = new SingleLineEdit(this, "PARCELA");
		oDCparcely = new SingleLineEdit(this, "PARCELY");
		oDCperc_znizenie = new SingleLineEdit(this, "PERC_ZNIZENIE");
		oDCpocetPodlazi = new SingleLineEdit(this, "POCETPODLAZI");
		oDCpopis = new SingleLineEdit(this, "POPIS");
		oDCpopis_ws = new SingleLineEdit(this, "POPIS_WS");
		oDCpoplatok = new SingleLineEdit(this, "POPLATOK");
		oDCpoplatok1 = new SingleLineEdit(this, "POPLATOK1");
		oDCpoplatok2 = new SingleLineEdit(this, "POPLATOK2");
		oDCpoplatok3 = new SingleLineEdit(this, "POPLATOK3");
		oDCpoplatok4 = new SingleLineEdit(this, "POPLATOK4");
		oDCporadie = new SingleLineEdit(this, "PORADIE");
		oDCpoznamka = new SingleLineEdit(this, "POZNAMKA");
		oDCrodcis1 = new SingleLineEdit(this, "RODCIS1");
		oDCsadzba1 = new SingleLineEdit(this, "SADZBA1");
		oDCsadzba2 = new SingleLineEdit(this, "SADZBA2");
		oDCsadzba3 = new SingleLineEdit(this, "SADZBA3");
		oDCsadzba4 = new SingleLineEdit(this, "SADZBA4");
		oDCspolu = new SingleLineEdit(this, "SPOLU");
		oDCsupis = new SingleLineEdit(this, "SUPIS");
		oDCtyp_ws = new SingleLineEdit(this, "TYP_WS");
		oDCuhrp_dan = new SingleLineEdit(this, "UHRP_DAN");
		oDCulava = new SingleLineEdit(this, "ULAVA");
		oDCulica = new SingleLineEdit(this, "ULICA");
		oDCulicac = new SingleLineEdit(this, "ULICAC");
		oDCvymeraPreVypocet1 = new SingleLineEdit(this, "VYMERAPREVYPOCET1");
		oDCvymeraPreVypocet2 = new SingleLineEdit(this, "VYMERAPREVYPOCET2");
		oDCvymeraPreVypocet3 = new SingleLineEdit(this, "VYMERAPREVYPOCET3");
		oDCvymeraPreVypocet4 = new SingleLineEdit(this, "VYMERAPREVYPOCET4");
		oDCznizenie1 = new SingleLineEdit(this, "ZNIZENIE1");
		oDCznizenie2 = new SingleLineEdit(this, "ZNIZENIE2");
		oDCznizenie3 = new SingleLineEdit(this, "ZNIZENIE3");
		oDCznizenie4 = new SingleLineEdit(this, "ZNIZENIE4");
		// This constructor adds no items to the four kind combo boxes DRUH to DRUH4 itself; the
		// building kinds come from the NaplnG_CISDRUHRozvoj call below, which runs only when
		// uExtra is given.
		DruhComboBox = new ComboBox(this, "DRUH");
		KindComboBox2 = new ComboBox(this, "DRUH2");
		KindComboBox3 = new ComboBox(this, "DRUH3");
		KindComboBox4 = new ComboBox(this, "DRUH4");
		oDCtxtCasPodania = new FixedText(this, "TXTCASPODANIA", __Usual._NIL, __Usual._NIL, "CasPodania");
		oDCtxtCiskon = new FixedText(this, "TXTCISKON", __Usual._NIL, __Usual._NIL, "Ciskon");
		oDCtxtDatumNotifikacie = new FixedText(this, "TXTDATUMNOTIFIKACIE", __Usual._NIL, __Usual._NIL, "DatumNotifikacie");
		oDCtxtDatumOdvolania = new FixedText(this, "TXTDATUMODVOLANIA", __Usual._NIL, __Usual._NIL, "DatumOdvolania");
		oDCtxtDatumPodania = new FixedText(this, "TXTDATUMPODANIA", __Usual._NIL, __Usual._NIL, "DatumPodania");
		oDCtxtDatumPrevzatia = new FixedText(this, "TXTDATUMPREVZATIA", __Usual._NIL, __Usual._NIL, "DatumPrevzatia");
		oDCtxtFormaVystupu = new FixedText(this, "TXTFORMAVYSTUPU", __Usual._NIL, __Usual._NIL, "FormaVystupu");
		oDCtxtNazku = new FixedText(this, "TXTNAZKU", __Usual._NIL, __Usual._NIL, "Nazku");
		oDCtxtPocetPriloh = new FixedText(this, "TXTPOCETPRILOH", __Usual._NIL, __Usual._NIL, "PocetPriloh");
		oDCtxtPoradie = new FixedText(this, "TXTPORADIE", __Usual._NIL, __Usual._NIL, "Poradie");
		oDCtxtid_upvs = new FixedText(this, "TXTID_UPVS", __Usual._NIL, __Usual._NIL, "id_upvs");
		oDCtxttyp_ws = new FixedText(this, "TXTTYP_WS", __Usual._NIL, __Usual._NIL, "typ_ws");
		// Buttons, captioned by the fifth argument in the same way as the labels above.
		oCCbtnKoef = new PushButton(this, "BTNKOEF", __Usual._NIL, __Usual._NIL, "Koef");
		oCCbtnVytvorSplatkuRozvoj = new PushButton(this, "BTNVYTVORSPLATKUROZVOJ", __Usual._NIL, __Usual._NIL, "VytvorSplatkuRozvoj");
		oCCbtnZobrazPrilohy = new PushButton(this, "BTNZOBRAZPRILOHY", __Usual._NIL, __Usual._NIL, "ZobrazPrilohy");
		// the correction form (uExtra: the list) offers the building kinds (koef ROZ), as WRozvojOkno fills the list's, before PostInit shows the record's
		if (x.Length > 3 && !x[3].IsNil) NaplnG_CISDRUHRozvoj("ROZ");
		// PostInit receives the constructor's arguments unchanged, after every control exists and
		// after the kind list has been filled, so it can read uExtra and work on the complete
		// form.
		PostInit(x);
	}

	/// <summary>The correction form (opened with the list as uExtra, without a server of its own) works on the list's row: its commands read the list's server.</summary>
	public override __Usual Server { get => base.Server.IsNil && oAktBrowser != null && oAktBrowser != this ? XSharp.RT.Functions.IVarGet(oAktBrowser, "Server") : base.Server; set => base.Server = value; }

	/// <summary>
	/// Hands both arguments unchanged to the WarningMessage of the global shell window oShellOkno.
	/// </summary>
	public virtual void WarningMessage(__Usual cTitle, __Usual cText) => Global.Functions.oShellOkno.WarningMessage(cTitle, cText);

	/// <summary>Rôzne > Oprava: the chosen record in the correction form (PostInit's uExtra is this browser).</summary>
	public virtual __Usual Rôzne_Oprava(params __Usual[] x)
	{
		// Read through the Server override, so a correction form opened without a server inspects
		// the list's data source.
		object oServer = __Usual.ToObject(Server);
		// Only the case where both BOF and EOF are set is refused; either flag alone still goes on
		// to open the form.
		if ((bool)XSharp.RT.Functions.IVarGet(oServer, "BOF") && (bool)XSharp.RT.Functions.IVarGet(oServer, "EOF"))
		{
			// The user is told the selection is empty, no window is created, and the method
			// returns NIL instead of a window.
			UTILDZN.Functions.OZT("Oznam", "Prázdny výber");
			return __Usual._NIL;
		}
		// Owner as parent, no control ID, no server, and this window as uExtra. That makes four
		// arguments with x[3] set, so the new window's constructor fills the ROZ kinds. Its Server
		// getter can fall back to this window's Server once its oAktBrowser points here.
		var oOkno = new RozvojOkno(Owner, __Usual._NIL, __Usual._NIL, new __Usual(this));
		oOkno.Show();
		// The caller gets the open correction window back; on an empty selection it gets NIL
		// instead.
		return oOkno;
	}
}
