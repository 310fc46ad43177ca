using XSharp;
using static Global.Functions;

/// <summary>The shell's entries to the sub-ledger windows of part 014: the table of the current payer (G_RODCIS, asked for when none).</summary>
public partial class ShellOkno
{
	public virtual __Usual Pom_doklady() => OtvorPomocne("doklady");
	public virtual __Usual Pom_uhrady() => OtvorPomocne("uhrady");
	public virtual __Usual Pom_splatky() => OtvorPomocne("splatky");
	public virtual __Usual Pom_nedopl() => OtvorPomocne("nedopl");
	public virtual __Usual Pom_nv_nedopl() => OtvorPomocne("nv_nedopl");
	public virtual __Usual Pom_dovpredpis() => OtvorPomocne("dovpredpis");
	public virtual __Usual Pom_pokuty() => OtvorPomocne("pokuty");
	public virtual __Usual Pom_penale() => OtvorPomocne("penale");
	public virtual __Usual Pom_urok() => OtvorPomocne("urok");
	public virtual __Usual Pom_urok1() => OtvorPomocne("urok1");
	public virtual __Usual Pom_penale1() => OtvorPomocne("penale1");
	public virtual __Usual PnlSadzbaECB() => btnSadzbaECB();

	/// <summary>Writes the user's action on a row into the work journal ({cAkcia, cText}: "Vymazanie"/"Stornovanie" and the payer, his VS first).</summary>
	public virtual __Usual Zaloguj(params __Usual[] x)
	{
		__Array a = x[0];
		return P_Zurnal(UTILDZN.Functions.ZistiTimeStamp(), CCODE, XSharp.RT.Functions.Val(XSharp.RT.Functions.AsString(a[1])), XSharp.Core.Functions.Left(XSharp.RT.Functions.AsString(a[0]), 1), "M", a[0]);
	}

	private __Usual OtvorPomocne(string cTabulka)
	{
		__Usual nRodcis = G_RODCIS;
		if (XSharp.RT.Functions.Empty(G_RODCIS))
		{
			new Dialog(this).Show();
			if (XSharp.RT.Functions.Empty(G_RODCIS)) return __Usual._NIL;
		}
		if (!(bool)ZistiIdentUdaje(G_INDKS[0]))	// a VS not in the register: nothing opens, the payer before the dialog stays the current one
		{
			WarningMessage(XSharp.RT.Functions.Str(G_RODCIS, 6), "Var.symbol neexistuje v tvojej evidencii");
			G_RODCIS = nRodcis;
			return __Usual._NIL;
		}
		UnicavoFilter = "";	// a list's Filter is that list's, as the shell's fee openings clear it
		return POMOCNE.Functions.OpenPomSQL(G_RODCIS, cTabulka, true);
	}
}
