using XSharp;

// The whole recalculation that the fee windows' Užívateľ__1/2 send to an instance of their own class (the menu item
// CelkPrepocet to the list itself, over its select): the one of JpdfDetailWindow, which recalculates every row of the
// select through the window of G_FORMAT[0] (F2_CaseFormat).
public partial class W_JPD24
{
	public virtual __Usual CelkPrepocet(params __Usual[] x) => new JpdfDetailWindow(Owner).CelkPrepocet(UTILDZN.Functions.SelectOkna(this, x));
}

public partial class W_JPD27
{
	public virtual __Usual CelkPrepocet(params __Usual[] x) => new JpdfDetailWindow(Owner).CelkPrepocet(UTILDZN.Functions.SelectOkna(this, x));
}

public partial class W_SocialneP
{
	public virtual __Usual CelkPrepocet(params __Usual[] x) => new JpdfDetailWindow(Owner).CelkPrepocet(UTILDZN.Functions.SelectOkna(this, x));
}
