using XSharp;
using XSharp.Internal;

public partial class W_OdpadyWeldeTec : VO.DataWindow
{
	[ClipperCallingConvention(new string[] { "oWindow", "iCtlID", "oServer", "uExtra" })]
	public W_OdpadyWeldeTec(params __Usual[] x) : base(x)
	{
		// Opened by the shell with no rows of its own (WOdpadyWeldeTec, W_BioOdpadyWeldeTec): the payer's rows of the year's waste fee.
		if (x.Length < 3 || x[2].IsNil)
		{
			Global.Functions.G_FORMAT_BEZ_ROK = new[] { "odpady" };
			Global.Functions.G_FORMAT = new[] { "odpady" + (Global.Functions.G_ROK == "2011" ? "" : Global.Functions.G_ROK) };
			Lormeza.Functions.cTriedaOkna = nameof(W_OdpadyWeldeTec);	// its bulk recalculation's rule window (F2_CaseFormat "init") is this window's
			Global.Functions.UnicavoFilter = "";	// a list's Filter is that list's, as the shell's other fee openings (OtvorPoplatok) clear it
			Use(UTILDZN.Functions.OpenPOplatokOknoSelect(POMOCNE.Functions.CelkovyPohlad()));
		}
		ViewAs(FieldSymbols._browseview);
		Menu = new Z_UPDATEMENU();
		PostInit(x);
	}

	/// <summary>No file holds the WeldeTec fee rule: the fee is the one typed (as W_OdpadyPrinomex's), which the bulk recalculation keeps.</summary>
	public virtual __Usual PrepocetDane(params __Usual[] x) => XSharp.RT.Functions.IVarGet(__Usual.ToObject(Server), "p_dan");

	public virtual __Usual Rôzne_Riadok(params __Usual[] x) => ViewAs(FieldSymbols._browseview);
}
