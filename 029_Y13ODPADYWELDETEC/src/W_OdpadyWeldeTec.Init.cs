using XSharp;
using XSharp.Internal;

public partial class W_OdpadyWeldeTec : VO.DataWindow
{
	[ClipperCallingConvention(new string[] { "oWindow", "iCtlID", "oServer", "uExtra" })]
	public W_OdpadyWeldeTec(params __Usual[] x) : base(x)
	{
		Menu = new Z_UPDATEMENU();
		PostInit(x);
	}

	public virtual __Usual Rôzne_Obraz(params __Usual[] x) => ViewAs(FieldSymbols._formview);

	public virtual __Usual Rôzne_Riadok(params __Usual[] x) => ViewAs(FieldSymbols._browseview);
}
