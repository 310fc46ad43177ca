using XSharp;

/// <summary>The functions of the code blocks of the payment window's side grids: a column of the grid's row.</summary>
internal sealed class Handlers
{
	public static readonly Handlers Instance = new Handlers();

	public __Usual GetDanpopisValue(__Usual oServer) => XSharp.RT.Functions.IVarGet(oServer, "danpopis");
	public __Usual GetNedpopis(__Usual oServer) => XSharp.RT.Functions.IVarGet(oServer, "nedpopis");
	public __Usual GetNedtyp(__Usual oServer) => XSharp.RT.Functions.IVarGet(oServer, "nedtyp");
	public __Usual GetDovpopis(__Usual oServer) => XSharp.RT.Functions.IVarGet(oServer, "dovpopis");
}

/// <summary>The sum of the payments that a code block adds up (Urok1Okno: AEval(G_SUMAUHR, {|x| lsumauhr += x})).</summary>
internal sealed class UhrSumAccumulator
{
	public __Usual lsumauhr = 0;

	public __Usual AddUhr(__Usual nUhrada) => lsumauhr = lsumauhr + nUhrada;
}
