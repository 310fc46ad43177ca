/*
 * Sets up W_StocneBeltabex, a data window with RODCIS and rodcis1, three numbered rows of DATVYST,
 * cfaktury, vodsto and obdobie fields, and a ZapisFaktury button for each row. All of these use
 * literal control IDs from 901 to 917, in creation order. Like the sibling fee windows, it takes a
 * calling list's server when opened without one. It then leaves setup, menu commands, OK and
 * closing to shared Lormeza and UTILDZN functions.
 */
using XSharp;
using XSharp.Internal;

public partial class W_StocneBeltabex : VO.DataWindow
{
	private VO.SingleLineEdit oDCRODCIS, oDCDATVYST1, oDCrodcis1, oDCcfaktury1, oDCvodsto1, oDCobdobie1, oDCDATVYST2, oDCcfaktury2, oDCvodsto2, oDCobdobie2, oDCDATVYST3, oDCcfaktury3, oDCvodsto3, oDCobdobie3;
	private VO.PushButton oCCZapisFaktury1, oCCZapisFaktury2, oCCZapisFaktury3;

	[ClipperCallingConvention(new string[] { "oWindow", "iCtlID", "oServer", "uExtra" })]
	public W_StocneBeltabex(params __Usual[] x) : base(x)
	{
		oDCRODCIS = new VO.SingleLineEdit(this, 901);
		oDCDATVYST1 = new VO.SingleLineEdit(this, 902);
		oDCrodcis1 = new VO.SingleLineEdit(this, 903);
		oDCcfaktury1 = new VO.SingleLineEdit(this, 904);
		oDCvodsto1 = new VO.SingleLineEdit(this, 905);
		oDCobdobie1 = new VO.SingleLineEdit(this, 906);
		oDCDATVYST2 = new VO.SingleLineEdit(this, 907);
		oDCcfaktury2 = new VO.SingleLineEdit(this, 908);
		oDCvodsto2 = new VO.SingleLineEdit(this, 909);
		oDCobdobie2 = new VO.SingleLineEdit(this, 910);
		oDCDATVYST3 = new VO.SingleLineEdit(this, 911);
		oDCcfaktury3 = new VO.SingleLineEdit(this, 912);
		oDCvodsto3 = new VO.SingleLineEdit(this, 913);
		oDCobdobie3 = new VO.SingleLineEdit(this, 914);
		// the invoice of each of the three periods is written by the button of its name
		oCCZapisFaktury1 = new VO.PushButton(this, 915);
		oCCZapisFaktury2 = new VO.PushButton(this, 916);
		oCCZapisFaktury3 = new VO.PushButton(this, 917);
		// An edit form opened from a list (uExtra) shows the list's record.
		if (x.Length > 3 && x[2].IsNil && __Usual.ToObject(x[3]) is VO.DataWindow oZoznam) Use(oZoznam.Server);
		// Runs after the server is bound, so the shared setup sees the list's record.
		PostInit(x);
	}

	/// <summary>
	/// Unlike W_OdpadyPrinomex, no list is filled here: PostInit returns PostInitPoplatku's result
	/// as it is.
	/// </summary>
	public override __Usual PostInit(params __Usual[] x) => Lormeza.Functions.PostInitPoplatku(this, x, "[Stočné-oprava]");
	public virtual __Usual Rôzne_Nová_veta(params __Usual[] x) => Lormeza.Functions.NovaVeta(this);
	public virtual __Usual Rôzne_Oprava(params __Usual[] x) => Lormeza.Functions.OtvorOpravu(this);
	public override __Usual OK(params __Usual[] x) => Lormeza.Functions.OK(this);
	public virtual __Usual Opustiť(params __Usual[] x) => UTILDZN.Functions.Opustiť(this);
}
