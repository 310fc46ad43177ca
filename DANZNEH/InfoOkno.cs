using XSharp;
using XSharp.Internal;
using VO;

/// <summary>
/// The small status window of the shell (oHodinyOkno while a job runs, oInfoOkno for a line of information):
/// Info(cTitle, cText) shows the two texts, the title in its caption and the text inside, in the shell's bottom right
/// corner above the other windows, away from the windows the user works in (they open at the shell's top left), and
/// leaves the user's window active; Hide() takes it away.
/// </summary>
public partial class InfoOkno : DialogWindow
{
	protected FixedText oDCText;

	[ClipperCallingConvention(new string[] { "oOwner" })]
	public InfoOkno(params __Usual[] x) : base(x)
	{
		IsModal = false;
		__Form.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
		__Form.ShowInTaskbar = false;
		__Form.TopMost = true;
		__Form.ClientSize = new System.Drawing.Size(360, 56);
		oDCText = new FixedText(this, "TEXT", new Point(8, 8), new Dimension(344, 40), "");
	}

	public virtual __Usual info(__Usual cTitle, __Usual cText = default) => Info(cTitle, cText);

	public virtual __Usual Info(__Usual cTitle, __Usual cText = default)
	{
		Caption = XSharp.RT.Functions.AsString(cTitle);
		oDCText.Caption = XSharp.RT.Functions.AsString(cText);
		var oPlocha = System.Windows.Forms.Screen.PrimaryScreen.WorkingArea;
		__Form.Location = new System.Drawing.Point(oPlocha.Right - __Form.Width - 8, oPlocha.Bottom - __Form.Height - 8);
		System.Windows.Forms.Form oAktivne = System.Windows.Forms.Form.ActiveForm;
		Show();
		if (oAktivne != null && oAktivne != __Form && !oAktivne.IsDisposed) oAktivne.Activate();
		System.Windows.Forms.Application.DoEvents();	// the job goes on without the message loop: the window shows now
		return __Usual._NIL;
	}
}
