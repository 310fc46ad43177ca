/*
 * Builds the review dialog: creates its controls from ReviewFieldIds, then runs PostInit.
 */
using XSharp;
using XSharp.Internal;

public partial class PrehladDzn1 : VO.DataDialog
{
	[ClipperCallingConvention(new string[] { "oWindow", "iCtlID", "oServer", "uExtra" })]
	public PrehladDzn1(params __Usual[] x) : base(x)
	{
		TaxForms.Prvky.Vytvor(this, typeof(TaxForms.ReviewFieldIds));
		PostInit(x);
	}
}
