using XSharp;

/// <summary>
/// The Jalmetia version of the public-space tax window: the fields of 032's W_Verej (148 of its 167 under the same
/// names), so it is that window - its controls, periods and tax rule - with Jalmetia's field names over them.
/// </summary>
public partial class W_VerejJalmetia
{
	[XSharp.Internal.ClipperCallingConvention(new string[] { "oWindow", "iCtlID", "oServer", "uExtra" })]
	public W_VerejJalmetia(params __Usual[] x) : base(x)
	{
	}
}
