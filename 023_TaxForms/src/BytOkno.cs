using XSharp;
using XSharp.Internal;
using VO;

/// <summary>The flats window of the tax on real estate (rows of the payer's object table), with its cadastre button.</summary>
public partial class BytOkno : ObjektOkno
{
	[ClipperCallingConvention(new string[] { "oWindow", "iCtlID", "oServer", "uExtra" })]
	public BytOkno(params __Usual[] x) : base(x)
	{
		TaxForms.Prvky.Vytvor(this, typeof(TaxForms.ApartmentControlIds));
		Menu = new UHRMENU();
		Caption = "[Byt]";
	}
}
