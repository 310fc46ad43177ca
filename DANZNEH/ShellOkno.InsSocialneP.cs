using XSharp;

// The shell's members that part 033's windows send to their Owner.
public partial class ShellOkno
{
	/// <summary>InsSocialneP(nRodcis1): a blank social-care row of the current payer in G_FORMAT[0]; its tmst, "" when it fails.</summary>
	public virtual __Usual InsSocialneP(params __Usual[] x) => Z04_Pribevex.Functions.InsRiadok(x.Length > 0 ? x[0] : __Usual._NIL);
}
