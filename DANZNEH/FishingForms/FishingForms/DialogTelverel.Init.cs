/*
 * Shows a dialog for one payer that pre-ticks what to pass to the TELVEREL_Aktualizuj functions
 * from the key given at construction, then runs those calls for each ticked box when OK is
 * pressed. The constructor splits cKey into the payer number and the kind, which decides the
 * ticks. btnOK makes the calls, reports the combined result and ends the dialog with true.
 * btnNavrat ends it with false. E_NAVRAT is set to true at construction and by btnNavrat, and only
 * btnOK clears it; E_Porovnaj carries the comparison flag into every call.
 */
using XSharp;
using XSharp.Internal;
using VO;
using RT = XSharp.RT.Functions;

public partial class DialogTelverel
{
	/// <summary>DialogTelverel(oOwner, cKey): cKey is the payer's number in 5 places and the kind to send ("   42nadoba").</summary>
	[ClipperCallingConvention(new string[] { "oOwner", "cKey" })]
	public DialogTelverel(params __Usual[] x) : base(x.Length > 0 ? x[0] : __Usual._NIL)
	{
		// A missing cKey gives an empty string, so the kind is empty and no box gets ticked.
		string cKluc = x.Length > 1 ? RT.AsString(x[1]) : "";
		// For "   42nadoba", Substring(5) gives "nadoba"; a key of five places or fewer yields an
		// empty kind.
		string cDruh = cKluc.Length > 5 ? cKluc.Substring(5).Trim().ToLowerInvariant() : "";
		Caption = "Telverel " + cDruh;
		oDCtxtOd = new FixedText(this, __Usual._NIL, __Usual._NIL, __Usual._NIL, "VS");
		oDCRodcis = new SingleLineEdit(this);
		// The first five places "   42" trim to "42"; a key shorter than five places is used
		// whole.
		oDCRodcis.Value = XSharp.Core.Functions.AllTrim(cKluc.Length >= 5 ? cKluc.Substring(0, 5) : cKluc);
		oDCchkSubjekt = new CheckBox(this, __Usual._NIL, __Usual._NIL, __Usual._NIL, "Subjekt");
		oDCchkNehnutelnost = new CheckBox(this, __Usual._NIL, __Usual._NIL, __Usual._NIL, "Nehnuteľnosti");
		oDCchkSubjektNehnutelnost = new CheckBox(this, __Usual._NIL, __Usual._NIL, __Usual._NIL, "Subjekt a nehnuteľnosti");
		oDCchkNadoba = new CheckBox(this, __Usual._NIL, __Usual._NIL, __Usual._NIL, "Nádoby");
		oDCchkRozhodnutie = new CheckBox(this, __Usual._NIL, __Usual._NIL, __Usual._NIL, "Rozhodnutia");
		oDCchkPorovnaj = new CheckBox(this, __Usual._NIL, __Usual._NIL, __Usual._NIL, "Tri kontroly (porovnaj)");
		oCCbtnOK = new PushButton(this, __Usual._NIL, __Usual._NIL, __Usual._NIL, "OK");
		oCCbtnNavrat = new PushButton(this, __Usual._NIL, __Usual._NIL, __Usual._NIL, "Návrat");
		// the three checks compare the subject, its properties and its containers with the register
		oDCchkSubjekt.Checked = cDruh == "subjekt" || cDruh == "subjektnehnutelnost" || cDruh == "tri kontroly";
		// The kind "tri kontroly" ticks subject, properties and containers together, along with
		// the compare box.
		oDCchkNehnutelnost.Checked = cDruh == "nehnutelnost" || cDruh == "subjektnehnutelnost" || cDruh == "tri kontroly";
		oDCchkSubjektNehnutelnost.Checked = cDruh == "subjektnehnutelnost";
		oDCchkNadoba.Checked = cDruh == "nadoba" || cDruh == "tri kontroly";
		oDCchkRozhodnutie.Checked = cDruh == "rozhodnutie";
		oDCchkPorovnaj.Checked = E_Porovnaj = cDruh == "tri kontroly";
		E_NAVRAT = true;
	}

	/// <summary>Sends what is ticked for the payer: the subject, its properties and containers (by the ids the Telverel tables keep, each
	/// once, 0 skipped), its decisions.</summary>
	public virtual __Usual btnOK(params __Usual[] x)
	{
		string cRodcis = XSharp.Core.Functions.AllTrim(RT.AsString(oDCRodcis.Value));
		// Each call's result is ANDed into lOk, so one failure marks the whole send as failed
		// while the remaining calls still run.
		bool lOk = true;
		// This reads the box again, so an untick by the user overrides the kind's default.
		E_Porovnaj = oDCchkPorovnaj.Checked;
		if (oDCchkSubjekt.Checked)
		{
			lOk &= (bool)Z04_Pribevex.Functions.TELVEREL_Aktualizuj_Evidpopl(E_Porovnaj, cRodcis, false);
		}
		if (oDCchkNehnutelnost.Checked)
		{
			// Val turns "42" into the number 42 for the where clause, and distinct returns each
			// property id once.
			foreach (__Usual nId in (__Array)UTILDZN.Functions.SelectPole("TELVEREL_NEHNUTELNOSTI1", "distinct IDnehnutelnost", "IDSubjektERP=" + RT.Val(cRodcis).ToString()))
			{
				if (RT.Empty(nId)) continue;	// an id 0 is no property (the register's batch skips it too)
				lOk &= (bool)Z04_Pribevex.Functions.TELVEREL_Aktualizuj_Nehnutelnosti(E_Porovnaj, RT.AsString(nId), false);
			}
		}
		if (oDCchkNadoba.Checked)
		{
			foreach (__Usual nId in (__Array)UTILDZN.Functions.SelectPole("TELVEREL_NADOBY1", "distinct IDOdpadovaNadoba", "IDSubjektERP=" + RT.Val(cRodcis).ToString()))
			{
				if (RT.Empty(nId)) continue;	// nor an id 0 a container
				lOk &= (bool)Z04_Pribevex.Functions.TELVEREL_Aktualizuj_Nadoby(E_Porovnaj, RT.AsString(nId), false);
			}
		}
		if (oDCchkRozhodnutie.Checked)
		{
			lOk &= (bool)Z04_Pribevex.Functions.TELVEREL_Aktualizuj_Rozhodnutia(E_Porovnaj, cRodcis, false);
		}
		// This is cleared whether or not the calls succeeded.
		E_NAVRAT = false;
		UTILDZN.Functions.OZT("Telverel", (lOk ? "Odoslané: VS " : "Chyba pri odoslaní: VS ") + cRodcis);
		return EndDialog(true);
	}

	public virtual __Usual btnNavrat(params __Usual[] x)
	{
		E_NAVRAT = true;
		// False tells the caller the dialog was left without sending.
		return EndDialog(false);
	}
}
