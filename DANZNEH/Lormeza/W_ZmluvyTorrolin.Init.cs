/*
 * Builds the controls of a contract fee form, with IDs 901–914 in declaration order. A list window
 * handed in as uExtra supplies the server. The constructor's PostInit call reaches the override
 * below, which passes this form and the "[Zmluvy-oprava]" tag to PostInitPoplatku. Fee
 * recalculation is handed to PrepocetDaneDratadex, and the OK, leave, return and unlock actions go
 * to shared functions.
 */
using XSharp;
using XSharp.Internal;

public partial class W_ZmluvyTorrolin : VO.DataWindow
{
	/// <summary>
	/// The tax edits p_dan, zvysp_dan and uhrp_dan, together with vs and ks, are the ones aliased
	/// by the English properties below.
	/// </summary>
	private VO.SingleLineEdit oDCulava, oDCulava_perc, oDCpov_ucel, oDCpoplatok, oDCspolu, oDCRODCIS, oDCRODCIS1, oDCsupisne, oDCp_dan, oDCzvysp_dan, oDCuhrp_dan, oDCvs, oDCks;
	private VO.CheckBox oDCkorekcia;

	[ClipperCallingConvention(new string[] { "oWindow", "iCtlID", "oServer", "uExtra" })]
	public W_ZmluvyTorrolin(params __Usual[] x) : base(x)
	{
		oDCulava = new VO.SingleLineEdit(this, 901);
		oDCulava_perc = new VO.SingleLineEdit(this, 902);
		oDCpov_ucel = new VO.SingleLineEdit(this, 903);
		oDCpoplatok = new VO.SingleLineEdit(this, 904);
		oDCspolu = new VO.SingleLineEdit(this, 905);
		oDCRODCIS = new VO.SingleLineEdit(this, 906);
		oDCRODCIS1 = new VO.SingleLineEdit(this, 907);
		oDCsupisne = new VO.SingleLineEdit(this, 908);
		oDCp_dan = new VO.SingleLineEdit(this, 909);
		oDCzvysp_dan = new VO.SingleLineEdit(this, 910);
		oDCuhrp_dan = new VO.SingleLineEdit(this, 911);
		oDCvs = new VO.SingleLineEdit(this, 912);
		oDCks = new VO.SingleLineEdit(this, 913);
		oDCkorekcia = new VO.CheckBox(this, 914);
		// An edit form opened from a list (uExtra) shows the list's record.
		if (x.Length > 3 && x[2].IsNil && __Usual.ToObject(x[3]) is VO.DataWindow oZoznam) Use(oZoznam.Server);
		// Because PostInit is overridden below, this call runs PostInitPoplatku and not the base
		// version.
		PostInit(x);
	}

	// The calculation names the fields of the form in English.
	private VO.SingleLineEdit TaxAmountEdit => oDCp_dan;
	private VO.SingleLineEdit IncreasedTaxEdit => oDCzvysp_dan;
	private VO.SingleLineEdit PaidTaxEdit => oDCuhrp_dan;
	private VO.SingleLineEdit VariableSymbolText => oDCvs;
	private VO.SingleLineEdit ConstantSymbolEdit => oDCks;
	private VO.CheckBox CorrectionCheckBox => oDCkorekcia;

	public override __Usual PostInit(params __Usual[] x) => Lormeza.Functions.PostInitPoplatku(this, x, "[Zmluvy-oprava]");
	/// <summary>The contract fee of the other installations: the only contract rule the program has (no file holds another).</summary>
	public virtual __Usual PrepocetDane(params __Usual[] x) => PrepocetDaneDratadex(x);
	public virtual __Usual _Návrat(params __Usual[] x) => Utilities.Functions.F_Návrat(x.Length > 0 ? x[0] : __Usual._NIL, this);
	public virtual __Usual EnableZmluvy() => Lormeza.Functions.Odomkni(this);
	public override __Usual OK(params __Usual[] x) => Lormeza.Functions.OK(this);
	public virtual __Usual Opustiť(params __Usual[] x) => UTILDZN.Functions.Opustiť(this);
}
