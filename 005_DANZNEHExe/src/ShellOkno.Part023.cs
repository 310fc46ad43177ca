using XSharp;
using static Global.Functions;

public partial class ShellOkno
{
	/// <summary>Opens the object window of the table cTabulka for the current payer through part 023's opener.</summary>
	public virtual __Usual OtvorObjekt(string cTabulka)
	{
		FORMATNAME = cTabulka;
		return TaxForms.Functions.SP4_OpenObjekt(G_CelkovyPohlad, cTabulka, true, __Usual._NIL, true);
	}

	public virtual __Usual PesOkno() => OtvorObjekt(G_DBPES);
	public virtual __Usual W_Autpred2013() => OtvorObjekt(G_DBAUTPRED);
	public virtual __Usual W_AutNevyh() => OtvorObjekt(G_DBAUTNEVYH);
	public virtual __Usual BytOkno() => OtvorObjekt(G_DBBYT);
	public virtual __Usual StavbyOkno() => OtvorObjekt(G_DBSTAVBY);
	public virtual __Usual PozemkyOkno() => OtvorObjekt(G_DBPOZEMKY);
}
