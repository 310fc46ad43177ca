/*
 * Builds another waste-fee form, with a combo box of waste types that is filled before the record
 * is bound. English-named properties give the calculation second names for some of the same
 * controls. HideShow passes the type combo and three related edits to a shared routine, and the
 * other commands delegate to shared functions as the sibling forms do.
 */
using XSharp;
using XSharp.Internal;

public partial class W_OdpadyDravelin : VO.DataWindow
{
	private VO.SingleLineEdit oDCulava, oDCperc, oDCdatstorno, oDCtxtperc, oDCstolicky, oDCPocetNadob, oDCpoc_nadob, oDCperc30, oDCpocet, oDCpoplatok, oDCspolu, oDCRODCIS;
	private VO.FixedText oDCFixedText22, oDCFixedText24;
	private VO.PushButton oCCbtnstorno;
	private VO.CheckBox oDCkorekcia;
	private VO.ComboBox oDCtyp_odpad;
	private VO.SingleLineEdit oDCmnozstvo, oDCsadzba, oDCprirazka, oDCzvysp_dan, oDCuhrp_dan, oDCP_DAN, oDCdo1, oDCod1;
	private VO.PushButton oCCbtnKoef;

	[ClipperCallingConvention(new string[] { "oWindow", "iCtlID", "oServer", "uExtra" })]
	public W_OdpadyDravelin(params __Usual[] x) : base(x)
	{
		// The ids are the fixed numbers 901 to 926, one per control in creation order; each id
		// ties the control to the form item with that number.
		oDCulava = new VO.SingleLineEdit(this, 901);
		oDCperc = new VO.SingleLineEdit(this, 902);
		oDCdatstorno = new VO.SingleLineEdit(this, 903);
		oDCtxtperc = new VO.SingleLineEdit(this, 904);
		oDCFixedText22 = new VO.FixedText(this, 905);
		oDCFixedText24 = new VO.FixedText(this, 906);
		oCCbtnstorno = new VO.PushButton(this, 907);
		oDCtyp_odpad = new VO.ComboBox(this, 908);
		oDCstolicky = new VO.SingleLineEdit(this, 909);
		oDCPocetNadob = new VO.SingleLineEdit(this, 910);
		oDCpoc_nadob = new VO.SingleLineEdit(this, 911);
		oDCperc30 = new VO.SingleLineEdit(this, 912);
		oDCpocet = new VO.SingleLineEdit(this, 913);
		oDCpoplatok = new VO.SingleLineEdit(this, 914);
		oDCspolu = new VO.SingleLineEdit(this, 915);
		oDCRODCIS = new VO.SingleLineEdit(this, 916);
		oDCkorekcia = new VO.CheckBox(this, 917);
		oDCmnozstvo = new VO.SingleLineEdit(this, 918);
		oDCsadzba = new VO.SingleLineEdit(this, 919);
		oDCprirazka = new VO.SingleLineEdit(this, 920);
		oDCzvysp_dan = new VO.SingleLineEdit(this, 921);
		oDCuhrp_dan = new VO.SingleLineEdit(this, 922);
		oDCP_DAN = new VO.SingleLineEdit(this, 923);
		oDCdo1 = new VO.SingleLineEdit(this, 924);
		oDCod1 = new VO.SingleLineEdit(this, 925);
		oCCbtnKoef = new VO.PushButton(this, 926);
		// The type combo is filled after it is created, and before the record is bound and
		// PostInit runs.
		NaplnOdpady();
		// An edit form opened from a list (uExtra) shows the list's record.
		if (x.Length > 3 && x[2].IsNil && __Usual.ToObject(x[3]) is VO.DataWindow oZoznam) Use(oZoznam.Server);
		PostInit(x);
	}

	// The calculation names the fields of the form in English.
	private VO.SingleLineEdit txtQuantity => oDCmnozstvo;
	/// <summary>
	/// Each property returns the control held in its field, so reading or writing through either
	/// name reaches the same control.
	/// </summary>
	private VO.SingleLineEdit txtRate => oDCsadzba;
	private VO.SingleLineEdit txtSurcharge => oDCprirazka;
	private VO.SingleLineEdit txtIncreasedTax => oDCzvysp_dan;
	private VO.SingleLineEdit txtPaidTax => oDCuhrp_dan;
	private VO.SingleLineEdit txtTax => oDCP_DAN;
	private VO.SingleLineEdit txtDateTo => oDCdo1;
	private VO.SingleLineEdit txtDateFrom => oDCod1;
	private VO.PushButton btnCoefficient => oCCbtnKoef;
	public virtual __Usual NaplnOdpady() => Lormeza.Functions.NaplnOdpady(oDCtyp_odpad);
	public virtual __Usual Rôzne_Oprava(params __Usual[] x) => Lormeza.Functions.OtvorOpravu(this);
	public virtual __Usual Rôzne_Nová_veta(params __Usual[] x) => Lormeza.Functions.NovaVeta(this);
	/// <summary>
	/// Passes the type combo, then oDCstolicky, oDCPocetNadob and oDCpoc_nadob, in that order, to
	/// the shared routine.
	/// </summary>
	public virtual __Usual HideShow(params __Usual[] x) => Lormeza.Functions.HideShow(oDCtyp_odpad, oDCstolicky, oDCPocetNadob, oDCpoc_nadob);
	public override __Usual OK(params __Usual[] x) => Lormeza.Functions.OK(this);
	public virtual __Usual Opustiť(params __Usual[] x) => UTILDZN.Functions.Opustiť(this);
}
