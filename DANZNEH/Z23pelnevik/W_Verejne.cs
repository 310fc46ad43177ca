using XSharp;

/// <summary>The public-space tax window that the Pelnevik installations open (Z23_pelnevik.Functions.W_Verejne): 032's W_Verej, the only one the program holds.</summary>
public class W_Verejne : W_Verej
{
	[XSharp.Internal.ClipperCallingConvention(new string[] { "oWindow", "iCtlID", "oServer", "uExtra" })]
	public W_Verejne(params __Usual[] x) : base(x)
	{
	}
}
