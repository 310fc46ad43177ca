/*
 * Exposes another page's fields as read-write __Usual properties shaped like those of
 * TabControl1_Page1: each getter hands a FormFieldSymbols symbol to the inherited FIELDGET, and
 * each setter hands the symbol and the new value to FIELDPUT. The class keeps no state of its own,
 * so a read reflects what the window holds when it is made. Its twenty-three properties match the
 * twenty-two of TabControl1_Page1 name for name after the prefix, plus nevesta_rodne_priezvisko,
 * which has no counterpart there.
 */
using VO;
using XSharp;

public partial class TabControl1_Page2 : DataWindow
{
	/// <summary>
	/// The prefix nevesta_ replaces zenich_ in both the property name and its symbol, so a field
	/// added to one page and wanted on the other needs its own symbol under the other prefix.
	/// </summary>
	public virtual __Usual nevesta_cisloOP
	{
		get { return FIELDGET(FormFieldSymbols._nevesta_cisloop); }
		// Each setter writes only its own symbol, so related fields such as cisloOP, denVydaniaOP,
		// miestoVydaniaOP and platnostOP are not kept in step with one another by this class.
		set { FIELDPUT(FormFieldSymbols._nevesta_cisloop, value); }
	}

	public virtual __Usual nevesta_datnar
	{
		get { return FIELDGET(FormFieldSymbols._nevesta_datnar); }
		set { FIELDPUT(FormFieldSymbols._nevesta_datnar, value); }
	}

	public virtual __Usual nevesta_denVydaniaOP
	{
		get { return FIELDGET(FormFieldSymbols._nevesta_denvydaniaop); }
		set { FIELDPUT(FormFieldSymbols._nevesta_denvydaniaop, value); }
	}

	public virtual __Usual nevesta_kolkeManzelstvo
	{
		get { return FIELDGET(FormFieldSymbols._nevesta_kolkemanzelstvo); }
		set { FIELDPUT(FormFieldSymbols._nevesta_kolkemanzelstvo, value); }
	}

	public virtual __Usual nevesta_matka
	{
		get { return FIELDGET(FormFieldSymbols._nevesta_matka); }
		set { FIELDPUT(FormFieldSymbols._nevesta_matka, value); }
	}

	public virtual __Usual nevesta_meno
	{
		get { return FIELDGET(FormFieldSymbols._nevesta_meno); }
		set { FIELDPUT(FormFieldSymbols._nevesta_meno, value); }
	}

	public virtual __Usual nevesta_miestoNarodenia
	{
		get { return FIELDGET(FormFieldSymbols._nevesta_miestonarodenia); }
		set { FIELDPUT(FormFieldSymbols._nevesta_miestonarodenia, value); }
	}

	public virtual __Usual nevesta_miestoNarodeniaOkres
	{
		get { return FIELDGET(FormFieldSymbols._nevesta_miestonarodeniaokres); }
		set { FIELDPUT(FormFieldSymbols._nevesta_miestonarodeniaokres, value); }
	}

	public virtual __Usual nevesta_miestoVydaniaOP
	{
		get { return FIELDGET(FormFieldSymbols._nevesta_miestovydaniaop); }
		set { FIELDPUT(FormFieldSymbols._nevesta_miestovydaniaop, value); }
	}

	public virtual __Usual nevesta_najvyzsieVzdelanie
	{
		get { return FIELDGET(FormFieldSymbols._nevesta_najvyzsievzdelanie); }
		set { FIELDPUT(FormFieldSymbols._nevesta_najvyzsievzdelanie, value); }
	}

	public virtual __Usual nevesta_narodnost
	{
		get { return FIELDGET(FormFieldSymbols._nevesta_narodnost); }
		set { FIELDPUT(FormFieldSymbols._nevesta_narodnost, value); }
	}

	public virtual __Usual nevesta_otec
	{
		get { return FIELDGET(FormFieldSymbols._nevesta_otec); }
		set { FIELDPUT(FormFieldSymbols._nevesta_otec, value); }
	}

	public virtual __Usual nevesta_platnostOP
	{
		get { return FIELDGET(FormFieldSymbols._nevesta_platnostop); }
		set { FIELDPUT(FormFieldSymbols._nevesta_platnostop, value); }
	}

	public virtual __Usual nevesta_priezvisko
	{
		get { return FIELDGET(FormFieldSymbols._nevesta_priezvisko); }
		set { FIELDPUT(FormFieldSymbols._nevesta_priezvisko, value); }
	}

	public virtual __Usual nevesta_rc
	{
		get { return FIELDGET(FormFieldSymbols._nevesta_rc); }
		set { FIELDPUT(FormFieldSymbols._nevesta_rc, value); }
	}

	public virtual __Usual nevesta_rodinnyStav
	{
		get { return FIELDGET(FormFieldSymbols._nevesta_rodinnystav); }
		set { FIELDPUT(FormFieldSymbols._nevesta_rodinnystav, value); }
	}

	/// <summary>
	/// This name keeps an underscore inside its second part, and the symbol copies it as
	/// _nevesta_rodne_priezvisko; the lowercase-with-leading-underscore rule still holds, with no
	/// camel case to fold.
	/// </summary>
	public virtual __Usual nevesta_rodne_priezvisko
	{
		get { return FIELDGET(FormFieldSymbols._nevesta_rodne_priezvisko); }
		set { FIELDPUT(FormFieldSymbols._nevesta_rodne_priezvisko, value); }
	}

	public virtual __Usual nevesta_rodnyList
	{
		get { return FIELDGET(FormFieldSymbols._nevesta_rodnylist); }
		set { FIELDPUT(FormFieldSymbols._nevesta_rodnylist, value); }
	}

	public virtual __Usual nevesta_rozsudokORozvode
	{
		get { return FIELDGET(FormFieldSymbols._nevesta_rozsudokorozvode); }
		set { FIELDPUT(FormFieldSymbols._nevesta_rozsudokorozvode, value); }
	}

	public virtual __Usual nevesta_snubenec
	{
		get { return FIELDGET(FormFieldSymbols._nevesta_snubenec); }
		set { FIELDPUT(FormFieldSymbols._nevesta_snubenec, value); }
	}

	public virtual __Usual nevesta_statnaPrislusnost
	{
		get { return FIELDGET(FormFieldSymbols._nevesta_statnaprislusnost); }
		set { FIELDPUT(FormFieldSymbols._nevesta_statnaprislusnost, value); }
	}

	public virtual __Usual nevesta_titul
	{
		get { return FIELDGET(FormFieldSymbols._nevesta_titul); }
		set { FIELDPUT(FormFieldSymbols._nevesta_titul, value); }
	}

	/// <summary>
	/// The getter applies no default, so whatever FIELDGET yields for the symbol, empty or not,
	/// reaches the caller unchanged.
	/// </summary>
	public virtual __Usual nevesta_tvarPriezviska
	{
		get { return FIELDGET(FormFieldSymbols._nevesta_tvarpriezviska); }
		set { FIELDPUT(FormFieldSymbols._nevesta_tvarpriezviska, value); }
	}
}
