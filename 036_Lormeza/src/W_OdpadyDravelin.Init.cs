using XSharp;
using XSharp.Internal;

public partial class W_OdpadyDravelin : VO.DataWindow
{
	private VO.SingleLineEdit oDCulava, oDCperc, oDCdatstorno, oDCtxtperc, oDCtyp_odpad, oDCstolicky, oDCPocetNadob, oDCpoc_nadob, oDCperc30, oDCpocet, oDCpoplatok, oDCspolu, oDCRODCIS;
	private VO.FixedText oDCFixedText22, oDCFixedText24;
	private VO.PushButton oCCbtnstorno;
	private VO.CheckBox oDCkorekcia;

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
		oDCtyp_odpad = new VO.SingleLineEdit(this, 908);
		oDCstolicky = new VO.SingleLineEdit(this, 909);
		oDCPocetNadob = new VO.SingleLineEdit(this, 910);
		oDCpoc_nadob = new VO.SingleLineEdit(this, 911);
		oDCperc30 = new VO.SingleLineEdit(this, 912);
		oDCpocet = new VO.SingleLineEdit(this, 913);
		oDCpoplatok = new VO.SingleLineEdit(this, 914);
		oDCspolu = new VO.SingleLineEdit(this, 915);
		oDCRODCIS = new VO.SingleLineEdit(this, 916);
		oDCkorekcia = new VO.CheckBox(this, 917);
		// An edit form opened from a list (uExtra) shows the list's record.
		if (x.Length > 3 && x[2].IsNil && __Usual.ToObject(x[3]) is VO.DataWindow oZoznam) Use(oZoznam.Server);
		PostInit(x);
	}
}
