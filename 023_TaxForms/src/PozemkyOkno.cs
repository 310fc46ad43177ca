using XSharp;
using XSharp.Internal;
using VO;

/// <summary>The land window of the tax on real estate (rows of the payer's object table), with its cadastre button.</summary>
public partial class PozemkyOkno : ObjektOkno
{
	[ClipperCallingConvention(new string[] { "oWindow", "iCtlID", "oServer", "uExtra" })]
	public PozemkyOkno(params __Usual[] x) : base(x)
	{
		TaxForms.Prvky.Vytvor(this, typeof(TaxForms.LandControlIds));
		Menu = new UHRMENU();
		Caption = "[Pozemky]";
	}
}
