/*
 * Exposes the fields of one page of a data window as read-write properties, each a thin
 * pass-through that hands a symbol from FormFieldSymbols to the inherited FIELDGET or FIELDPUT.
 * The class stores nothing itself: every read and write goes through the window, so a read returns
 * whatever the window holds for that field at the moment of the call. Values travel as __Usual, so
 * no type check or conversion happens here. All twenty-two properties follow one pattern, and
 * TabControl1_Page2 repeats it for a parallel set of fields.
 */
using VO;
using XSharp;

public partial class TabControl1_Page1 : DataWindow
{
	/// <summary>
	/// Each symbol is the property name lowercased with a leading underscore, here _zenich_cisloop,
	/// so a new field needs a matching FormFieldSymbols entry before its property will compile.
	/// </summary>
	public virtual __Usual zenich_cisloOP
	{
		get { return FIELDGET(FormFieldSymbols._zenich_cisloop); }
		// The setter passes value on unchanged; whether it is accepted, converted or rejected is
		// left to FIELDPUT, not decided here.
		set { FIELDPUT(FormFieldSymbols._zenich_cisloop, value); }
	}

	/// <summary>
	/// Declared virtual like every property here, so a derived window can override the get or set
	/// to add checks or formatting without changing callers.
	/// </summary>
	public virtual __Usual zenich_datnar
	{
		get { return FIELDGET(FormFieldSymbols._zenich_datnar); }
		set { FIELDPUT(FormFieldSymbols._zenich_datnar, value); }
	}

	public virtual __Usual zenich_denVydaniaOP
	{
		get { return FIELDGET(FormFieldSymbols._zenich_denvydaniaop); }
		set { FIELDPUT(FormFieldSymbols._zenich_denvydaniaop, value); }
	}

	public virtual __Usual zenich_kolkeManzelstvo
	{
		get { return FIELDGET(FormFieldSymbols._zenich_kolkemanzelstvo); }
		set { FIELDPUT(FormFieldSymbols._zenich_kolkemanzelstvo, value); }
	}

	public virtual __Usual zenich_matka
	{
		get { return FIELDGET(FormFieldSymbols._zenich_matka); }
		set { FIELDPUT(FormFieldSymbols._zenich_matka, value); }
	}

	public virtual __Usual zenich_meno
	{
		get { return FIELDGET(FormFieldSymbols._zenich_meno); }
		set { FIELDPUT(FormFieldSymbols._zenich_meno, value); }
	}

	public virtual __Usual zenich_miestoNarodenia
	{
		get { return FIELDGET(FormFieldSymbols._zenich_miestonarodenia); }
		set { FIELDPUT(FormFieldSymbols._zenich_miestonarodenia, value); }
	}

	public virtual __Usual zenich_miestoNarodeniaOkres
	{
		get { return FIELDGET(FormFieldSymbols._zenich_miestonarodeniaokres); }
		set { FIELDPUT(FormFieldSymbols._zenich_miestonarodeniaokres, value); }
	}

	public virtual __Usual zenich_miestoVydaniaOP
	{
		get { return FIELDGET(FormFieldSymbols._zenich_miestovydaniaop); }
		set { FIELDPUT(FormFieldSymbols._zenich_miestovydaniaop, value); }
	}

	public virtual __Usual zenich_najvyzsieVzdelanie
	{
		get { return FIELDGET(FormFieldSymbols._zenich_najvyzsievzdelanie); }
		set { FIELDPUT(FormFieldSymbols._zenich_najvyzsievzdelanie, value); }
	}

	public virtual __Usual zenich_narodnost
	{
		get { return FIELDGET(FormFieldSymbols._zenich_narodnost); }
		set { FIELDPUT(FormFieldSymbols._zenich_narodnost, value); }
	}

	public virtual __Usual zenich_otec
	{
		get { return FIELDGET(FormFieldSymbols._zenich_otec); }
		set { FIELDPUT(FormFieldSymbols._zenich_otec, value); }
	}

	public virtual __Usual zenich_platnostOP
	{
		get { return FIELDGET(FormFieldSymbols._zenich_platnostop); }
		set { FIELDPUT(FormFieldSymbols._zenich_platnostop, value); }
	}

	public virtual __Usual zenich_priezvisko
	{
		get { return FIELDGET(FormFieldSymbols._zenich_priezvisko); }
		set { FIELDPUT(FormFieldSymbols._zenich_priezvisko, value); }
	}

	public virtual __Usual zenich_rc
	{
		get { return FIELDGET(FormFieldSymbols._zenich_rc); }
		set { FIELDPUT(FormFieldSymbols._zenich_rc, value); }
	}

	public virtual __Usual zenich_rodinnyStav
	{
		get { return FIELDGET(FormFieldSymbols._zenich_rodinnystav); }
		set { FIELDPUT(FormFieldSymbols._zenich_rodinnystav, value); }
	}

	public virtual __Usual zenich_rodnyList
	{
		get { return FIELDGET(FormFieldSymbols._zenich_rodnylist); }
		set { FIELDPUT(FormFieldSymbols._zenich_rodnylist, value); }
	}

	public virtual __Usual zenich_rozsudokORozvode
	{
		get { return FIELDGET(FormFieldSymbols._zenich_rozsudokorozvode); }
		set { FIELDPUT(FormFieldSymbols._zenich_rozsudokorozvode, value); }
	}

	public virtual __Usual zenich_snubenec
	{
		get { return FIELDGET(FormFieldSymbols._zenich_snubenec); }
		set { FIELDPUT(FormFieldSymbols._zenich_snubenec, value); }
	}

	public virtual __Usual zenich_statnaPrislusnost
	{
		get { return FIELDGET(FormFieldSymbols._zenich_statnaprislusnost); }
		set { FIELDPUT(FormFieldSymbols._zenich_statnaprislusnost, value); }
	}

	public virtual __Usual zenich_titul
	{
		get { return FIELDGET(FormFieldSymbols._zenich_titul); }
		set { FIELDPUT(FormFieldSymbols._zenich_titul, value); }
	}

	/// <summary>
	/// Mixed-case parts such as tvarPriezviska collapse to lowercase in the symbol, so property
	/// name and symbol differ only in case and the leading underscore.
	/// </summary>
	public virtual __Usual zenich_tvarPriezviska
	{
		get { return FIELDGET(FormFieldSymbols._zenich_tvarpriezviska); }
		set { FIELDPUT(FormFieldSymbols._zenich_tvarpriezviska, value); }
	}
}
