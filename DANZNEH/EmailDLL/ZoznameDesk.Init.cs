/*
 * Constructor of a list window: it creates ListView 100 and the Vyber and Návrat buttons 101 and
 * 102, owned by this window.
 */
using XSharp;

public partial class ZoznameDesk
{
	[XSharp.Internal.ClipperCallingConvention(new string[] { "oParent", "uExtra" })]
	public ZoznameDesk(params __Usual[] x) : base(x)
	{
		__Usual o = new __Usual(this);
		oDCZoznamViev = new VO.ListView(o, 100);
		oCCbtnVyber = new VO.PushButton(o, 101, __Usual._NIL, __Usual._NIL, "Vyber");
		oCCbtnNavrat = new VO.PushButton(o, 102, __Usual._NIL, __Usual._NIL, "Návrat");
		Caption = "ZoznameDesk";
	}
}
