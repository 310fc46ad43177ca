/*
 * W_OdpadyBeltabex is a waste fee edit window that also keeps a household list of members for the
 * fee row. The constructor creates every control with a fixed ID, hides the OK and Opustit
 * buttons, takes the list window's server when none is given, and runs PostInit. Each command
 * passes the controls it needs to Lormeza's shared functions. The list buttons work on
 * oDCZoznamView and the member fields, with oDCtmst naming the fee row and oDCidzoznam the chosen
 * member. The legal-person fee comes from W_OdpadyDorvelix's method.
 */
using XSharp;
using XSharp.Internal;

public partial class W_OdpadyBeltabex : VO.DataWindow
{
	private VO.ListView oDCZoznamView;
	private VO.PushButton oCCbtnKoef, oCCbtnPridat, oCCbtnUpravit, oCCbtnVymazat, oCCbtnNuluj;
	private VO.SingleLineEdit oDCulava, oDCdruh, oDCpoplatok, oDCtxtRC, oDCtxtPoznamka, oDCpriezv1, oDCmeno1, oDCdatnar1, oDCulica1, oDCrc, oDCpoznamka, oDCsadzba, oDCmnozstvo, oDCpocet, oDCpovpopl, oDCzvysp_dan, oDCpokuty, oDCuhrp_dan, oDCspolu, oDCpoplnadoba, oDCpopluloz, oDCstolicky, oDClozkokap, oDCzvyspok, oDCkg, oDCPocetVyvozov, oDCdruhnadoby, oDCdo1, oDCod1, oDCtxtsadzba, oDCtxtsadzba1, oDCalikvod, oDCalikvdo, oDCRODCIS, oDCpoceta, oDCsadzba1, oDCP_DAN, oDCuhrpok;
	private VO.FixedText oDCFixedText21, oDCFixedTextpriezv, oDCFixedTextmeno, oDCFixedTextdatnar, oDCobdobie;
	private VO.CheckBox oDCkorekcia;
	private VO.ComboBox oDCtyp_odpad;
	private VO.SingleLineEdit oDCidzoznam, oDCtmst;
	private VO.PushButton oCCbtnOK, oCCbtnOpustit;
	private string P_TYP;	// the container type of kind d's last recalculation (W_OdpadyDorvelix's rule)

	[ClipperCallingConvention(new string[] { "oWindow", "iCtlID", "oServer", "uExtra" })]
	public W_OdpadyBeltabex(params __Usual[] x) : base(x)
	{
		// The numbers 901 to 955 are the control IDs, one for each control.
		oDCZoznamView = new VO.ListView(this, 901);
		oCCbtnKoef = new VO.PushButton(this, 902);
		oDCulava = new VO.SingleLineEdit(this, 903);
		oDCFixedText21 = new VO.FixedText(this, 904);
		oDCdruh = new VO.SingleLineEdit(this, 905);
		oDCpoplatok = new VO.SingleLineEdit(this, 906);
		oDCkorekcia = new VO.CheckBox(this, 907);
		oDCFixedTextpriezv = new VO.FixedText(this, 908);
		oDCFixedTextmeno = new VO.FixedText(this, 909);
		oDCFixedTextdatnar = new VO.FixedText(this, 910);
		oDCtxtRC = new VO.SingleLineEdit(this, 911);
		oDCtxtPoznamka = new VO.SingleLineEdit(this, 912);
		oDCpriezv1 = new VO.SingleLineEdit(this, 913);
		oDCmeno1 = new VO.SingleLineEdit(this, 914);
		oDCdatnar1 = new VO.SingleLineEdit(this, 915) { FieldSpec = POMOCNE.Functions.DatumSpec };	// the birth date, read as a date by the household commands
		oDCulica1 = new VO.SingleLineEdit(this, 916);
		oDCrc = new VO.SingleLineEdit(this, 917);
		oDCpoznamka = new VO.SingleLineEdit(this, 918);
		oCCbtnPridat = new VO.PushButton(this, 919);
		oCCbtnUpravit = new VO.PushButton(this, 920);
		oCCbtnVymazat = new VO.PushButton(this, 921);
		oCCbtnNuluj = new VO.PushButton(this, 922);
		// Here the waste kind is a combo box, filled by NaplnOdpady and read by HideShow.
		oDCtyp_odpad = new VO.ComboBox(this, 923);
		oDCsadzba = new VO.SingleLineEdit(this, 924);
		oDCmnozstvo = new VO.SingleLineEdit(this, 925);
		oDCpocet = new VO.SingleLineEdit(this, 926);
		oDCpovpopl = new VO.SingleLineEdit(this, 927);
		oDCzvysp_dan = new VO.SingleLineEdit(this, 928);
		oDCpokuty = new VO.SingleLineEdit(this, 929);
		oDCuhrp_dan = new VO.SingleLineEdit(this, 930);
		oDCspolu = new VO.SingleLineEdit(this, 931);
		oDCpoplnadoba = new VO.SingleLineEdit(this, 932);
		oDCpopluloz = new VO.SingleLineEdit(this, 933);
		oDCstolicky = new VO.SingleLineEdit(this, 934);
		oDClozkokap = new VO.SingleLineEdit(this, 935);
		oDCzvyspok = new VO.SingleLineEdit(this, 936);
		oDCkg = new VO.SingleLineEdit(this, 937);
		oDCPocetVyvozov = new VO.SingleLineEdit(this, 938);
		oDCdruhnadoby = new VO.SingleLineEdit(this, 939);
		oDCdo1 = new VO.SingleLineEdit(this, 940);
		oDCod1 = new VO.SingleLineEdit(this, 941);
		oDCtxtsadzba = new VO.SingleLineEdit(this, 942);
		oDCtxtsadzba1 = new VO.SingleLineEdit(this, 943);
		oDCalikvod = new VO.SingleLineEdit(this, 944);
		oDCalikvdo = new VO.SingleLineEdit(this, 945);
		oDCobdobie = new VO.FixedText(this, 946);
		oDCRODCIS = new VO.SingleLineEdit(this, 947);
		oDCpoceta = new VO.SingleLineEdit(this, 948);
		oDCsadzba1 = new VO.SingleLineEdit(this, 949);
		oDCP_DAN = new VO.SingleLineEdit(this, 950);
		oDCuhrpok = new VO.SingleLineEdit(this, 951);
		// the household list's chosen member and the fee row it belongs to, and the buttons that end an edit of a member (as the Dratadex form)
		oDCidzoznam = new VO.SingleLineEdit(this, 952);
		oDCtmst = new VO.SingleLineEdit(this, 953);
		oCCbtnOK = new VO.PushButton(this, 954);
		oCCbtnOpustit = new VO.PushButton(this, 955);
		// OK and Opustit start hidden. btnUpravit, btnOK and btnOpustit receive them together with
		// Pridat, Vymazat and Upravit.
		oCCbtnOK.Hide();
		oCCbtnOpustit.Hide();
		// An edit form opened from a list (uExtra) shows the list's record.
		if (x.Length > 3 && x[2].IsNil && __Usual.ToObject(x[3]) is VO.DataWindow oZoznam) Use(oZoznam.Server);
		// PostInit runs after every control exists and the server is attached.
		PostInit(x);
	}

	public virtual __Usual Rôzne_Nová_veta(params __Usual[] x) => Lormeza.Functions.NovaVeta(this);
	public virtual __Usual Rôzne_Oprava(params __Usual[] x) => Lormeza.Functions.OtvorOpravu(this);
	public virtual __Usual NaplnOdpady() => Lormeza.Functions.NaplnOdpady(oDCtyp_odpad);
	/// <summary>
	/// The list view is filled for the fee row given by cTmst.
	/// </summary>
	public virtual __Usual NaplnZoznam(__Usual cTmst) => Lormeza.Functions.NaplnZoznam(cTmst, oDCZoznamView);
	// The household list of the fee row: the buttons run Lormeza's list commands over the form's fields (as the Dratadex form).
	public virtual __Usual btnPridat(params __Usual[] x) => Lormeza.Functions.btnPridat(oDCZoznamView, oDCpriezv1, oDCmeno1, oDCdatnar1, oDCulica1, oDCrc, oDCpoznamka, oDCtmst);
	/// <summary>
	/// Besides the member fields, btnUpravit gets oDCidzoznam, the chosen member, and all five list
	/// buttons.
	/// </summary>
	public virtual __Usual btnUpravit(params __Usual[] x) => Lormeza.Functions.btnUpravit(oDCZoznamView, oDCidzoznam, oDCpriezv1, oDCmeno1, oDCrc, oDCdatnar1, oDCulica1, oDCpoznamka, oCCbtnPridat, oCCbtnVymazat, oCCbtnUpravit, oCCbtnOK, oCCbtnOpustit);
	/// <summary>
	/// btnOK gets both oDCidzoznam and oDCtmst, the member and the row it belongs to, along with
	/// the fields and all five buttons.
	/// </summary>
	public virtual __Usual btnOK(params __Usual[] x) => Lormeza.Functions.btnOK(oDCZoznamView, oDCpriezv1, oDCmeno1, oDCdatnar1, oDCulica1, oDCrc, oDCpoznamka, oDCidzoznam, oDCtmst, oCCbtnPridat, oCCbtnVymazat, oCCbtnUpravit, oCCbtnOK, oCCbtnOpustit);
	public virtual __Usual btnOpustit(params __Usual[] x) => Lormeza.Functions.btnOpustit(oDCpriezv1, oDCmeno1, oDCdatnar1, oDCulica1, oDCrc, oDCpoznamka, oCCbtnPridat, oCCbtnVymazat, oCCbtnUpravit, oCCbtnOK, oCCbtnOpustit);
	/// <summary>
	/// Deleting receives only the row key and the list view.
	/// </summary>
	public virtual __Usual btnVymazat(params __Usual[] x) => Lormeza.Functions.btnVymazat(oDCtmst, oDCZoznamView);
	/// <summary>
	/// btnNuluj receives only the six member fields, not the list or the buttons.
	/// </summary>
	public virtual __Usual btnNuluj(params __Usual[] x) => Lormeza.Functions.btnNuluj(oDCpriezv1, oDCmeno1, oDCdatnar1, oDCulica1, oDCrc, oDCpoznamka);
	/// <summary>Kind d (legal persons): W_OdpadyDorvelix's rule, the only one for legal persons over these fields (no file holds Beltabex's own).</summary>
	public virtual __Usual PrepocetDanePrav(params __Usual[] x) => Lormeza.Functions.PravidloSurodenca(this, typeof(W_OdpadyDorvelix), "PrepocetDanePrav", x);
	/// <summary>
	/// Unlike W_OdpadyElberel, this HideShow also gets oDCdruhnadoby and oDCPocetVyvozov.
	/// </summary>
	public virtual __Usual HideShow(params __Usual[] x) => Lormeza.Functions.HideShow(oDCtyp_odpad, oDCstolicky, oDCdruhnadoby, oDCPocetVyvozov);
	/// <summary>As the sibling windows: the edit form recalculates the fee when a field is left.</summary>
	public override __Usual PreValidate(params __Usual[] x) => Lormeza.Functions.PreValidateOpravy(this, true);
	public override __Usual OK(params __Usual[] x) => Lormeza.Functions.OK(this);
	public virtual __Usual Opustiť(params __Usual[] x) => UTILDZN.Functions.Opustiť(this);
}
