using XSharp;

public partial class ExportSelectionDialog
{
	/// <summary>ExportSelectionDialog(oOwner, oServer): the choice among the POPIS values of oServer.</summary>
	[XSharp.Internal.ClipperCallingConvention(new string[] { "oParent", "uExtra" })]
	public ExportSelectionDialog(params __Usual[] x) : base(VO.Window.Arg(x, 0))
	{
		__CreateControls();
		Caption = "Export";
		PostInit(x);
	}
}
