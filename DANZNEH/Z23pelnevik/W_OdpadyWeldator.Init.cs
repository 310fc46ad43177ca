using XSharp;
using XSharp.Internal;

public partial class W_OdpadyWeldator : VO.DataWindow
{
	private VO.ListView oDCZoznamView;
	private VO.SingleLineEdit oDCdatstorno, oDCulava, oDCpriezv1, oDCtxtRC, oDCtxtPoznamka, oDCmeno1, oDCdatnar1, oDCulica1, oDCrc, oDCpoznamka, oDCdatumod1, oDCdatumdo1, oDCmnozstvo, oDCstolicky, oDCsadzba, oDCzvysp_dan, oDCuhrp_dan, oDCdo1, oDCod1, oDCPocetNadob, oDCpoplatok, oDCpoplatok_predch_rok, oDCvyuctovanie_predch_rok, oDCRODCIS, oDCsadzba1, oDCP_DAN, oDCdruh;
	private VO.ComboBox oDCtyp_odpad;
	private VO.PushButton oCCbtnKoef, oCCbtnPridat, oCCbtnUpravit, oCCbtnVymazat, oCCbtnNuluj;
	private VO.FixedText oDCFixedTextpriezv, oDCFixedTextmeno, oDCFixedTextdatnar;
	private VO.SingleLineEdit oDCidzoznam, oDCtmst;
	private VO.PushButton oCCbtnOK, oCCbtnOpustit;

	[ClipperCallingConvention(new string[] { "oWindow", "iCtlID", "oServer", "uExtra" })]
	public W_OdpadyWeldator(params __Usual[] x) : base(x)
	{
		oDCZoznamView = new VO.ListView(this, 901);
		oDCdatstorno = new VO.SingleLineEdit(this, 902);
		oDCulava = new VO.SingleLineEdit(this, 903);
		oDCpriezv1 = new VO.SingleLineEdit(this, 904);
		oCCbtnKoef = new VO.PushButton(this, 905);
		oDCFixedTextpriezv = new VO.FixedText(this, 906);
		oDCFixedTextmeno = new VO.FixedText(this, 907);
		oDCFixedTextdatnar = new VO.FixedText(this, 908);
		oDCtxtRC = new VO.SingleLineEdit(this, 909);
		oDCtxtPoznamka = new VO.SingleLineEdit(this, 910);
		oDCmeno1 = new VO.SingleLineEdit(this, 911);
		oDCdatnar1 = new VO.SingleLineEdit(this, 912) { FieldSpec = POMOCNE.Functions.DatumSpec };	// the birth date, read as a date by the household commands
		oDCulica1 = new VO.SingleLineEdit(this, 913);
		oDCrc = new VO.SingleLineEdit(this, 914);
		oDCpoznamka = new VO.SingleLineEdit(this, 915);
		oDCdatumod1 = new VO.SingleLineEdit(this, 916);
		oDCdatumdo1 = new VO.SingleLineEdit(this, 917);
		oCCbtnPridat = new VO.PushButton(this, 918);
		oCCbtnUpravit = new VO.PushButton(this, 919);
		oCCbtnVymazat = new VO.PushButton(this, 920);
		oCCbtnNuluj = new VO.PushButton(this, 921);
		oDCtyp_odpad = new VO.ComboBox(this, 922);
		oDCmnozstvo = new VO.SingleLineEdit(this, 923);
		oDCstolicky = new VO.SingleLineEdit(this, 924);
		oDCsadzba = new VO.SingleLineEdit(this, 925);
		oDCzvysp_dan = new VO.SingleLineEdit(this, 926);
		oDCuhrp_dan = new VO.SingleLineEdit(this, 927);
		oDCdo1 = new VO.SingleLineEdit(this, 928);
		oDCod1 = new VO.SingleLineEdit(this, 929);
		oDCPocetNadob = new VO.SingleLineEdit(this, 930);
		oDCpoplatok = new VO.SingleLineEdit(this, 931);
		oDCpoplatok_predch_rok = new VO.SingleLineEdit(this, 932);
		oDCvyuctovanie_predch_rok = new VO.SingleLineEdit(this, 933);
		oDCRODCIS = new VO.SingleLineEdit(this, 934);
		oDCsadzba1 = new VO.SingleLineEdit(this, 935);
		oDCP_DAN = new VO.SingleLineEdit(this, 936);
		oDCdruh = new VO.SingleLineEdit(this, 937);
		// the household list's chosen member and the fee row it belongs to, and the buttons that end an edit of a member (as the Prinomex form)
		oDCidzoznam = new VO.SingleLineEdit(this, 938);
		oDCtmst = new VO.SingleLineEdit(this, 939);
		oCCbtnOK = new VO.PushButton(this, 940);
		oCCbtnOpustit = new VO.PushButton(this, 941);
		oCCbtnOK.Hide();
		oCCbtnOpustit.Hide();
		// An edit form opened from a list (uExtra) shows the list's record.
		if (x.Length > 3 && x[2].IsNil && __Usual.ToObject(x[3]) is VO.DataWindow oZoznam) Use(oZoznam.Server);
		PostInit(x);
	}

	public virtual __Usual Rôzne_Nová_veta(params __Usual[] x) => Lormeza.Functions.NovaVeta(this);
	public virtual __Usual Rôzne_Oprava(params __Usual[] x) => Lormeza.Functions.OtvorOpravu(this);
	/// <summary>The list reads its rows again and shows the row nRecNo (sent by its edit form after OK or Opustiť).</summary>
	public virtual __Usual ReOpenPoplatokOkno(params __Usual[] x) => Utilities.Functions.SP4_ReOpenPoplatokOkno(x.Length > 0 ? x[0] : __Usual._NIL, __Usual._NIL, __Usual._NIL, __Usual._NIL, __Usual._NIL, this);
	public virtual __Usual NaplnOdpady() => Lormeza.Functions.NaplnOdpady(oDCtyp_odpad);
	// The household list of the fee row: the buttons run the part's household commands over the form's fields (as the Prinomex form's) and the member's stay.
	public virtual __Usual btnPridat(params __Usual[] x) => Z23_pelnevik.Functions.btnPridat(oDCZoznamView, oDCpriezv1, oDCmeno1, oDCdatnar1, oDCulica1, oDCrc, oDCpoznamka, oDCtmst, oDCdatumod1, oDCdatumdo1);
	public virtual __Usual btnUpravit(params __Usual[] x) => Z23_pelnevik.Functions.btnUpravit(oDCZoznamView, oDCidzoznam, oDCpriezv1, oDCmeno1, oDCrc, oDCdatnar1, oDCulica1, oDCpoznamka, oCCbtnPridat, oCCbtnVymazat, oCCbtnUpravit, oCCbtnOK, oCCbtnOpustit, oDCdatumod1, oDCdatumdo1);
	public virtual __Usual btnOK(params __Usual[] x) => Z23_pelnevik.Functions.btnOK(oDCZoznamView, oDCpriezv1, oDCmeno1, oDCdatnar1, oDCulica1, oDCrc, oDCpoznamka, oDCidzoznam, oDCtmst, oCCbtnPridat, oCCbtnVymazat, oCCbtnUpravit, oCCbtnOK, oCCbtnOpustit, oDCdatumod1, oDCdatumdo1);
	public virtual __Usual btnOpustit(params __Usual[] x) => Z23_pelnevik.Functions.btnOpustit(oDCpriezv1, oDCmeno1, oDCdatnar1, oDCulica1, oDCrc, oDCpoznamka, oCCbtnPridat, oCCbtnVymazat, oCCbtnUpravit, oCCbtnOK, oCCbtnOpustit, oDCdatumod1, oDCdatumdo1);
	public virtual __Usual btnVymazat(params __Usual[] x) => Z23_pelnevik.Functions.btnVymazat(oDCtmst, oDCZoznamView);
	public virtual __Usual btnNuluj(params __Usual[] x) => Lormeza.Functions.btnNuluj(oDCpriezv1, oDCmeno1, oDCdatnar1, oDCulica1, oDCrc, oDCpoznamka, oDCdatumod1, oDCdatumdo1);
	/// <summary>From 2024: the rule of the earlier years (no file holds a 2024 change).</summary>
	public virtual __Usual PrepocetDaneWeldator2024(params __Usual[] x) => PrepocetDaneWeldator(x);

	/// <summary>Saves the form into its row (oServer, else the list's) and journals the fee, as the sibling windows' UpdOdpady.</summary>
	public virtual __Usual UpdOdpady(params __Usual[] x) => Lormeza.Functions.UlozPoplatok(this, x.Length > 0 ? x[0] : __Usual._NIL);

	/// <summary>As the sibling windows: an edit in the edit form marks the record changed (journal on OK); the fee is recalculated only
	/// in the Pelnevel version, the one PrepocetDane handles (others get its "Neznáma verzia" message).</summary>
	public override __Usual PreValidate(params __Usual[] x) => Lormeza.Functions.PreValidateOpravy(this, XSharp.RT.Functions.__StringEquals(Global.Functions.G_VERSION, "Pelnevel"));
	/// <summary>The rule charges persons x bins (STOLICKY, POCETNADOB) for the kinds a and b and nothing else: no field is hidden.</summary>
	public virtual __Usual HideShow(params __Usual[] x) => __Usual._NIL;
}
