using XSharp;
using XSharp.Internal;

public partial class W_OdpadyDravelin : VO.DataWindow
{
	private VO.SingleLineEdit oDCulava, oDCperc, oDCdatstorno, oDCtxtperc, oDCstolicky, oDCPocetNadob, oDCpoc_nadob, oDCperc30, oDCpocet, oDCpoplatok, oDCspolu, oDCRODCIS;
	private VO.FixedText oDCFixedText22, oDCFixedText24;
	private VO.PushButton oCCbtnstorno;
	private VO.CheckBox oDCkorekcia;
	private VO.ComboBox oDCtyp_odpad;
	private VO.SingleLineEdit txtQuantity, txtRate, txtSurcharge, txtIncreasedTax, txtPaidTax, txtTax, txtDateTo, txtDateFrom;
	private VO.PushButton btnCoefficient;

	[ClipperCallingConvention(new string[] { "oWindow", "iCtlID", "oServer", "uExtra" })]
	public W_OdpadyDravelin(params __Usual[] x) : base(x)
	{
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
		txtQuantity = new VO.SingleLineEdit(this, 918) { HyperLabel = new VO.HyperLabel(new __Symbol("mnozstvo")) };
		txtRate = new VO.SingleLineEdit(this, 919) { HyperLabel = new VO.HyperLabel(new __Symbol("sadzba")) };
		txtSurcharge = new VO.SingleLineEdit(this, 920) { HyperLabel = new VO.HyperLabel(new __Symbol("prirazka")) };
		txtIncreasedTax = new VO.SingleLineEdit(this, 921) { HyperLabel = new VO.HyperLabel(new __Symbol("zvysp_dan")) };
		txtPaidTax = new VO.SingleLineEdit(this, 922) { HyperLabel = new VO.HyperLabel(new __Symbol("uhrp_dan")) };
		txtTax = new VO.SingleLineEdit(this, 923) { HyperLabel = new VO.HyperLabel(new __Symbol("p_dan")) };
		txtDateTo = new VO.SingleLineEdit(this, 924) { HyperLabel = new VO.HyperLabel(new __Symbol("do1")) };
		txtDateFrom = new VO.SingleLineEdit(this, 925) { HyperLabel = new VO.HyperLabel(new __Symbol("od1")) };
		btnCoefficient = new VO.PushButton(this, 926) { HyperLabel = new VO.HyperLabel(new __Symbol("btnKoef")) };
		// An edit form opened from a list (uExtra) shows the list's record.
		if (x.Length > 3 && x[2].IsNil && __Usual.ToObject(x[3]) is VO.DataWindow oZoznam) Use(oZoznam.Server);
		PostInit(x);
	}

	public virtual __Usual NaplnOdpady() => Lormeza.Functions.NaplnOdpady(oDCtyp_odpad);
	public virtual __Usual HideShow(params __Usual[] x) => Lormeza.Functions.HideShow(oDCtyp_odpad, oDCstolicky, oDCPocetNadob, oDCpoc_nadob);
}
