using XSharp;

/// <summary>The bio-waste window of the WeldeTec build: its ids (W_BIOODPADY_*) share 93 of 103 names with the waste window's, so it is W_OdpadyWeldeTec.</summary>
public class W_BioOdpadyWeldeTec : W_OdpadyWeldeTec
{
	[XSharp.Internal.ClipperCallingConvention(new string[] { "oWindow", "iCtlID", "oServer", "uExtra" })]
	public W_BioOdpadyWeldeTec(params __Usual[] x) : base(x)
	{
	}
}
