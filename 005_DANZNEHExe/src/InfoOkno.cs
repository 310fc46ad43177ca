using XSharp;
using XSharp.Internal;
using VO;

/// <summary>
/// The small status window of the shell (oHodinyOkno while a job runs, oInfoOkno for a line of information):
/// Info(cTitle, cText) shows the two texts, Hide() takes it away.
/// </summary>
public partial class InfoOkno : DialogWindow
{
	[ClipperCallingConvention(new string[] { "oOwner" })]
	public InfoOkno(params __Usual[] x) : base(x)
	{
		IsModal = false;
	}

	public virtual __Usual info(__Usual cTitle, __Usual cText = default) => Info(cTitle, cText);

	public virtual __Usual Info(__Usual cTitle, __Usual cText = default)
	{
		Caption = XSharp.RT.Functions.AsString(cTitle) + " " + XSharp.RT.Functions.AsString(cText);
		Show();
		return __Usual._NIL;
	}
}
