/*
 * Sets up the waste-fee window: it creates its 25 controls, fills the waste-type combo and then
 * hands the arguments to PostInit. PostInit chooses the browse list or the edit form. When there
 * is no server and uExtra is a DataWindow, the window reuses that list's server, so the form edits
 * the list's current row. Most menu and button actions pass the window to shared helpers. Only
 * btnstorno changes controls directly.
 */
using XSharp;
using XSharp.Internal;

public partial class W_OdpadyEvlaDor : VO.DataWindow
{
	private VO.PushButton oCCbtnKoef, oCCbtnstorno;
	private VO.SingleLineEdit oDCulava, oDCperc, oDCdatstorno, oDCtxtperc, oDCP_DAN, oDCmnozstvo, oDCstolicky, oDCsadzba, oDCPocetNadob, oDCpoc_nadob, oDCperc30, oDCprirazka, oDCzvysp_dan, oDCuhrp_dan, oDCdo1, oDCod1, oDCRODCIS, oDCpocet, oDCpoplatok, oDCspolu;
	private VO.FixedText oDCFixedText24;
	private VO.CheckBox oDCkorekcia;
	private VO.ComboBox oDCtyp_odpad;

	[ClipperCallingConvention(new string[] { "oWindow", "iCtlID", "oServer", "uExtra" })]
	public W_OdpadyEvlaDor(params __Usual[] x) : base(x)
	{
		// Each control is bound to its dialog resource id, running 901 to 925 in creation order.
		oCCbtnKoef = new VO.PushButton(this, 901);
		oDCulava = new VO.SingleLineEdit(this, 902);
		oDCperc = new VO.SingleLineEdit(this, 903);
		oDCdatstorno = new VO.SingleLineEdit(this, 904);
		oDCtxtperc = new VO.SingleLineEdit(this, 905);
		oDCFixedText24 = new VO.FixedText(this, 906);
		oDCP_DAN = new VO.SingleLineEdit(this, 907);
		oCCbtnstorno = new VO.PushButton(this, 908);
		oDCmnozstvo = new VO.SingleLineEdit(this, 909);
		oDCstolicky = new VO.SingleLineEdit(this, 910);
		oDCtyp_odpad = new VO.ComboBox(this, 911);
		oDCsadzba = new VO.SingleLineEdit(this, 912);
		oDCPocetNadob = new VO.SingleLineEdit(this, 913);
		oDCpoc_nadob = new VO.SingleLineEdit(this, 914);
		oDCperc30 = new VO.SingleLineEdit(this, 915);
		oDCprirazka = new VO.SingleLineEdit(this, 916);
		oDCzvysp_dan = new VO.SingleLineEdit(this, 917);
		oDCuhrp_dan = new VO.SingleLineEdit(this, 918);
		oDCdo1 = new VO.SingleLineEdit(this, 919);
		oDCod1 = new VO.SingleLineEdit(this, 920);
		oDCRODCIS = new VO.SingleLineEdit(this, 921);
		oDCpocet = new VO.SingleLineEdit(this, 922);
		oDCpoplatok = new VO.SingleLineEdit(this, 923);
		oDCspolu = new VO.SingleLineEdit(this, 924);
		oDCkorekcia = new VO.CheckBox(this, 925);
		// The combo is filled before PostInit. PostInit fills it again for the edit form.
		NaplnOdpady();
		// An edit form opened from a list (uExtra) shows the list's record.
		if (x.Length > 3 && x[2].IsNil && __Usual.ToObject(x[3]) is VO.DataWindow oZoznam) Use(oZoznam.Server);
		// Use must come first, because PostInit reads oDCulava, oDCperc and oDCdatstorno from the
		// attached record to decide whether the relief fields are shown.
		PostInit(x);
	}

	public virtual __Usual NaplnOdpady() => Lormeza.Functions.NaplnOdpady(oDCtyp_odpad);
	public virtual __Usual Rôzne_Oprava(params __Usual[] x) => Lormeza.Functions.OtvorOpravu(this);
	public virtual __Usual Rôzne_Nová_veta(params __Usual[] x) => Lormeza.Functions.NovaVeta(this);
	/// <summary>The rule charges POCETNADOB (persons or bins) for the kinds a, b and c, and collections x bags (STOLICKY, POC_NADOB) for m.</summary>
	public virtual __Usual HideShow(params __Usual[] x) => Lormeza.Functions.HideShow(oDCtyp_odpad, oDCstolicky, oDCpoc_nadob);
	public override __Usual OK(params __Usual[] x) => Lormeza.Functions.OK(this);
	public virtual __Usual Opustiť(params __Usual[] x) => UTILDZN.Functions.Opustiť(this);
	/// <summary>Storno of a row without relief (as W_OdpadyPrinomex's): shows the relief fields as the form does for a row with one, and hides itself.</summary>
	public virtual __Usual btnstorno(params __Usual[] x)
	{
		// These are the same four controls that PostInit and PreValidate show when a row has
		// relief or a storno date.
		foreach (VO.Control o in new VO.Control[] { oDCdatstorno, oDCperc, oDCtxtperc, oDCFixedText24 }) o.Show();
		// P_DAN is locked because PrepocetDane writes it as the fee less the relief. The relief
		// and its date become editable instead.
		oDCP_DAN.ReadOnly = true; oDCulava.ReadOnly = false; oDCdatstorno.ReadOnly = false;
		// The button stays hidden once the relief fields are visible, matching PostInit's handling
		// of such rows.
		oCCbtnstorno.Hide();
		return __Usual._NIL;
	}
}
