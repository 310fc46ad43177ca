using XSharp;
using VO;

/// <summary>
/// Asks how a bulk recalculation of a fee table runs: only the rows whose fee changes, or all rows listed.
/// eDialogprepocet holds "Rozdiel", "Vsetky" or, when cancelled, "Navrat".
/// </summary>
public class DialogPrepocet : DialogWindow
{
	public string eDialogprepocet = "Navrat";
	protected FixedText oDCText;
	protected PushButton oCCRozdiel, oCCVsetky, oCCNavrat;

	public DialogPrepocet(__Usual oOwner, __Usual cFormat) : base(oOwner)
	{
		Caption = AllTrimS(cFormat) + " - celkový prepočet";
		oDCText = new FixedText(this, 100);
		oDCText.Caption = "Prepočítať poplatky a uložiť zmenené";
		oCCRozdiel = new PushButton(this, 101) { Caption = "Iba rozdiely" };
		oCCVsetky = new PushButton(this, 102) { Caption = "Všetky" };
		oCCNavrat = new PushButton(this, 103) { Caption = "Návrat" };
	}

	private static string AllTrimS(__Usual c) => XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.AsString(c));

	/// <summary>Only checks: nothing is saved.</summary>
	public virtual __Usual IbaKontrola() { oDCText.Caption = "Kontrola poplatkov bez zápisu"; return __Usual._NIL; }

	public virtual __Usual Rozdiel() => Vyber("Rozdiel");
	public virtual __Usual Vsetky() => Vyber("Vsetky");
	public virtual __Usual Navrat() => Vyber("Navrat");

	public virtual __Usual Vyber(string cVolba)
	{
		eDialogprepocet = cVolba;
		return EndDialog(cVolba);
	}
}
