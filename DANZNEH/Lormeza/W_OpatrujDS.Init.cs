using XSharp;
using XSharp.Internal;

public partial class W_OpatrujDS
{
	[ClipperCallingConvention(new string[] { "oWindow", "iCtlID", "oServer", "uExtra" })]
	public W_OpatrujDS(params __Usual[] x) : base(x)
	{
		TaxForms.Prvky.Vytvor(this);
		// An edit form opened from a list (uExtra) shows the list's record.
		if (x.Length > 3 && x[2].IsNil && __Usual.ToObject(x[3]) is VO.DataWindow oZoznam) Use(oZoznam.Server);
		Lormeza.Functions.PostInitPoplatku(this, x, "[Opatruj-oprava]");
	}

	// The older calculation (032's piece) names the fields as the window editor did.
	private VO.SingleLineEdit oDCP_DAN => TaxEdit;
	private VO.SingleLineEdit oDCuhrp_dan => PaidTaxEdit;
	private VO.SingleLineEdit oDCzvysp_dan => IncreasedTaxEdit;
	private VO.SingleLineEdit oDCPOCDNI1 => DayCount1Edit;
	private VO.SingleLineEdit oDCPOCDNI2 => DayCount2Edit;
	private VO.SingleLineEdit oDCPOCDNI3 => DayCount3Edit;
	private VO.SingleLineEdit oDCPOCDNI4 => DayCount4Edit;
	private VO.SingleLineEdit oDCPOCDNI5 => DayCount5Edit;
	private VO.SingleLineEdit oDCPOCDNI6 => DayCount6Edit;
	private VO.SingleLineEdit oDCPOCDNI7 => DayCount7Edit;
	private VO.SingleLineEdit oDCPOCDNI8 => DayCount8Edit;
	private VO.SingleLineEdit oDCPOCDNI9 => DayCount9Edit;
	private VO.SingleLineEdit oDCPOCDNI10 => DayCount10Edit;
	private VO.SingleLineEdit oDCPOCDNI11 => DayCount11Edit;
	private VO.SingleLineEdit oDCPOCDNI12 => DayCount12Edit;

	/// <summary>The days of a month's period, both ends counted (as W_JasleDS counts them).</summary>
	public virtual __Usual VypocetPoctuDni(__Usual dOd, __Usual dDo) => XSharp.RT.Functions.Empty(dOd) || XSharp.RT.Functions.Empty(dDo) ? 0 : System.Math.Max(0, (int)((__Date)dDo - (__Date)dOd) + 1);

	/// <summary>The balance: the fee less what is paid.</summary>
	public virtual __Usual Uhradene() => oDCspolu.Value = IncreasedTaxEdit.Value = TaxEdit.Value - PaidTaxEdit.Value;

	public virtual __Usual _Návrat(params __Usual[] x) => Utilities.Functions.F_Návrat(x.Length > 0 ? x[0] : __Usual._NIL, this);
	public virtual __Usual EnableOpatrujDS() => Lormeza.Functions.Odomkni(this);
	public override __Usual OK(params __Usual[] x) => Lormeza.Functions.OK(this);
	public virtual __Usual Opustiť(params __Usual[] x) => UTILDZN.Functions.Opustiť(this);
}
