using XSharp;

public partial class InfoOkno
{
	/// <summary>The parts call Info also as info, with the texts as arguments or as one array of them.</summary>
	public virtual __Usual info(params __Usual[] x) => Info(x.Length > 0 ? x[0] : __Usual._NIL, x.Length > 1 ? x[1] : __Usual._NIL);
}
