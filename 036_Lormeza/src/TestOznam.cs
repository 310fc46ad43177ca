using XSharp;
using VO;

/// <summary>The progress note of a long run: Info(cCounter, cHeader) shows how far it is.</summary>
public class TestOznam : DialogWindow
{
	protected FixedText oDCNadpis, oDCStav;

	public TestOznam(__Usual oOwner) : base(oOwner, __Usual._NIL, false)
	{
		Caption = "Spracovanie";
		oDCNadpis = new FixedText(this, 100);
		oDCStav = new FixedText(this, 101);
	}

	public virtual __Usual Info(__Usual cStav, __Usual cNadpis = default)
	{
		if (!cNadpis.IsNil) oDCNadpis.Caption = cNadpis;
		oDCStav.Caption = cStav;
		System.Windows.Forms.Application.DoEvents();
		return __Usual._NIL;
	}
}
