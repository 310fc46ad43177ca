using XSharp;
using XSharp.Internal;

partial class InfoDoklady
{
	protected VO.Font oFont;

	/// <summary>InfoDoklady(oOwner): the payer's documents beside the other windows (modeless).</summary>
	[ClipperCallingConvention(new string[] { "oOwner" })]
	public InfoDoklady(params __Usual[] x) : base(x)
	{
		IsModal = false;
		oDCbBrowser1 = new bTools.bBrowser.bBrowser(this, 0, new VO.Point(0, 0), CanvasArea);	// the grid fills its window
		PostInit(x);
	}
}
