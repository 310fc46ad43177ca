using XSharp;
using XSharp.Internal;
using VO;

/// <summary>A small window that tells what a long job is doing: info(cTitle, cText); EndWindow() takes it away.</summary>
public class TestOznam : DialogWindow
{
	protected FixedText oDCtxtOznam;

	[ClipperCallingConvention(new string[] { "oOwner" })]
	public TestOznam(params __Usual[] x) : base(x)
	{
		IsModal = false;
		Caption = "Oznam";
		oDCtxtOznam = new FixedText(this, __Usual._NIL, __Usual._NIL, __Usual._NIL, " ");
		Size = new Dimension(380, 110);
	}

	[ClipperCallingConvention(new string[] { "cTitle", "cText" })]
	public virtual __Usual info(params __Usual[] x)
	{
		Caption = XSharp.RT.Functions.AsString(Arg(x, 0));
		oDCtxtOznam.Caption = XSharp.RT.Functions.AsString(Arg(x, 1));
		System.Windows.Forms.Application.DoEvents();
		return __Usual._NIL;
	}
}
