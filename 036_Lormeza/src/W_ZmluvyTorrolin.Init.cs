using XSharp;
using XSharp.Internal;

public partial class W_ZmluvyTorrolin : VO.DataWindow
{
	private VO.SingleLineEdit oDCulava, oDCulava_perc, oDCpov_ucel, oDCpoplatok, oDCspolu, oDCRODCIS, oDCRODCIS1, oDCsupisne;

	[ClipperCallingConvention(new string[] { "oWindow", "iCtlID", "oServer", "uExtra" })]
	public W_ZmluvyTorrolin(params __Usual[] x) : base(x)
	{
		oDCulava = new VO.SingleLineEdit(this, 901);
		oDCulava_perc = new VO.SingleLineEdit(this, 902);
		oDCpov_ucel = new VO.SingleLineEdit(this, 903);
		oDCpoplatok = new VO.SingleLineEdit(this, 904);
		oDCspolu = new VO.SingleLineEdit(this, 905);
		oDCRODCIS = new VO.SingleLineEdit(this, 906);
		oDCRODCIS1 = new VO.SingleLineEdit(this, 907);
		oDCsupisne = new VO.SingleLineEdit(this, 908);
		// An edit form opened from a list (uExtra) shows the list's record.
		if (x.Length > 3 && x[2].IsNil && __Usual.ToObject(x[3]) is VO.DataWindow oZoznam) Use(oZoznam.Server);
		PostInit(x);
	}
}
