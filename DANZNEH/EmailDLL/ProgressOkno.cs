using XSharp;
using VO;

/// <summary>
/// The progress dialog of long jobs: NastavRange(nMax, cTitle) sets the count and the title, NastavPocet(n)
/// moves the bar. It is modeless: Show returns and the job runs while it shows, until EndDialog closes it.
/// </summary>
public class ProgressOkno : DialogWindow
{
	protected ProgressBar oDCProgress;

	public ProgressOkno(object oOwner) : base(oOwner is __Usual u ? u : new __Usual(oOwner), __Usual._NIL, false)
	{
		oDCProgress = new ProgressBar(new __Usual(this), 100);
	}

	public virtual __Usual NastavRange(__Usual nMax, __Usual cTitle = default)
	{
		Caption = XSharp.RT.Functions.AsString(cTitle);
		oDCProgress.Range = (int)nMax;
		oDCProgress.Position = 0;
		return __Usual._NIL;
	}

	public virtual __Usual NastavPocet(__Usual nPocet)
	{
		oDCProgress.Position = (int)nPocet;
		Refresh();
		return __Usual._NIL;
	}
}
