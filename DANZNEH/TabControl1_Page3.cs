/*
 * Exposes four fields of a third page as __Usual properties passed through to FIELDGET and
 * FIELDPUT; each name matches a control declared in the designer part with an oDC prefix, two
 * MultiLineEdit and two SingleLineEdit.
 */
using VO;
using XSharp;

public partial class TabControl1_Page3 : DataWindow
{
	public virtual __Usual deti_dohodaPriezvisko
	{
		get { return FIELDGET(FormFieldSymbols._deti_dohodapriezvisko); }
		set { FIELDPUT(FormFieldSymbols._deti_dohodapriezvisko, value); }
	}

	public virtual __Usual deti_priezviskoMR
	{
		get { return FIELDGET(FormFieldSymbols._deti_priezviskomr); }
		set { FIELDPUT(FormFieldSymbols._deti_priezviskomr, value); }
	}

	public virtual __Usual deti_priezviskoZR
	{
		get { return FIELDGET(FormFieldSymbols._deti_priezviskozr); }
		set { FIELDPUT(FormFieldSymbols._deti_priezviskozr, value); }
	}

	public virtual __Usual deti_spolocne
	{
		get { return FIELDGET(FormFieldSymbols._deti_spolocne); }
		set { FIELDPUT(FormFieldSymbols._deti_spolocne, value); }
	}
}
