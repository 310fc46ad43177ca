/*
 * Sets the caption, has TaxForms.Prvky.Vytvor create the window's controls, then runs PostInit.
 */
using XSharp;
using XSharp.Internal;

public partial class ZobrazOkno2015
{
	[ClipperCallingConvention(new string[] { "oParent", "uExtra" })]
	public ZobrazOkno2015(params __Usual[] x) : base(x)
	{
		Caption = "Daň zo stavieb - riadky 15 až 29";
		TaxForms.Prvky.Vytvor(this);
		PostInit(x);
	}
}
