using XSharp;
using static Global.Functions;

public partial class ShellOkno
{
	/// <summary>Opens the object window of the table cTabulka (fee code cKs) for the current payer (asked for when none) through part 023's opener;
	/// all payers when the register's check box CheckBox2 is ticked.</summary>
	public virtual __Usual OtvorObjekt(string cTabulka, string cKs)
	{
		bool lCelkovy = oEvidOkno != null && XSharp.RT.Functions.IVarGet(oEvidOkno, "CheckBox2") == true;
		if (!lCelkovy && !ZadajPoplatnika(cKs)) return __Usual._NIL;
		FORMATNAME = cTabulka;
		G_FORMAT = new[] { cTabulka };	// the register's checks and the fee's queries read the table shown
		G_FORMAT_BEZ_ROK = new[] { cTabulka.EndsWith(G_ROK) ? cTabulka.Substring(0, cTabulka.Length - G_ROK.Length) : cTabulka };
		UnicavoFilter = "";	// a list's Filter is that list's, as the shell's other fee openings clear it
		G_CelkovyPohlad = lCelkovy;
		NastavKS(cKs);	// the fee shown: its code in the window's queries
		ZistiIdentUdaje(cKs);
		return TaxForms.Functions.SP4_OpenObjekt(G_CelkovyPohlad, cTabulka, true, __Usual._NIL, true);
	}

	/// <summary>The current payer (G_RODCIS) of a window of his rows of the fee code cKs, asked for when none is chosen; a VS asked for that is not
	/// in the register is refused (false: nothing opens, still no payer chosen).</summary>
	public virtual bool ZadajPoplatnika(__Usual cKs)
	{
		if (!XSharp.RT.Functions.Empty(G_RODCIS)) return true;
		new Dialog(this).Show();
		if (XSharp.RT.Functions.Empty(G_RODCIS)) return false;
		if ((bool)ZistiIdentUdaje(cKs)) return true;
		WarningMessage(XSharp.RT.Functions.Str(G_RODCIS, 6), "Var.symbol neexistuje v tvojej evidencii");
		G_RODCIS = 0;
		return false;
	}

	public virtual __Usual PesOkno() => OtvorObjekt(G_DBPES, "31");
	public virtual __Usual W_Autpred2013() => OtvorObjekt(G_DBAUTPRED, "23");
	public virtual __Usual W_AutNevyh() => OtvorObjekt(G_DBAUTNEVYH, "24");
	public virtual __Usual BytOkno() => OtvorObjekt(G_DBBYT, "02");
	public virtual __Usual StavbyOkno() => OtvorObjekt(G_DBSTAVBY, "02");
	public virtual __Usual PozemkyOkno() => OtvorObjekt(G_DBPOZEMKY, "02");

	/// <summary>Číselníky > W_DovodUhryz2013: the list of breeds (the dog form's button btnEditDovod opens the bite reasons).</summary>
	public virtual __Usual W_DovodUhryz2013()
	{
		TaxForms.Functions.Ciselnik = "";
		return NoMethod(new __Symbol("W_DovodUhryz2013"));
	}
}
