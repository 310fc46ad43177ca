using XSharp;

// The shell's members that part 031's accommodation opener (UBYTKAP) sends under Verzia Dratadex and Solvitro. Those installations' own
// accommodation windows are not among the parts: they open the accommodation list and its insert that the other versions open.
public partial class ShellOkno
{
	public virtual __Usual W_UbytDratadex(params __Usual[] x) => Accommodation.Functions.WUbyt();
	public virtual __Usual W_UbytRohoznik(params __Usual[] x) => Accommodation.Functions.WUbyt();
	public virtual __Usual InsUbytDratadex(params __Usual[] x) => Accommodation.Functions.InsUbyt(x);
	public virtual __Usual InsUbytRohoznik(params __Usual[] x) => Accommodation.Functions.InsUbyt(x);
}
