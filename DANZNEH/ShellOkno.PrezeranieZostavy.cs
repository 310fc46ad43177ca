using XSharp;

public partial class ShellOkno
{
	/// <summary>The report preview the windows ask the shell for.</summary>
	public virtual __Usual PrezeranieZostavy(params __Usual[] x) => TALMELOR.Functions.PrezeranieZostavy(x);
}
