using XSharp;
using XSharp.Internal;

/// <summary>
/// The DraroTor waste window is the Elberel one (the same fields, its fee rule, bulk recalculation, new row and edit
/// form; no file holds a DraroTor rule of its own) with the payer's, address and note fields that its save writes.
/// </summary>
public partial class W_OdpadyDraroTor : Lormeza.W_OdpadyElberel
{
	private VO.SingleLineEdit oDCPRIEZVISKO, oDCKS, oDCulica, oDCrodcis1, oDCDATVYST, oDCPOZN, oDCcfaktury, oDCsupcis, oDCdruh;
	private VO.CheckBox oDCPrav;
	private __Usual P_PovDan;

	[ClipperCallingConvention(new string[] { "oWindow", "iCtlID", "oServer", "uExtra" })]
	public W_OdpadyDraroTor(params __Usual[] x) : base(x)
	{
		oDCPRIEZVISKO = new VO.SingleLineEdit(this, 903);
		oDCKS = new VO.SingleLineEdit(this, 904);
		oDCPrav = new VO.CheckBox(this, 905);
		oDCulica = new VO.SingleLineEdit(this, 906);
		oDCrodcis1 = new VO.SingleLineEdit(this, 907);
		oDCDATVYST = new VO.SingleLineEdit(this, 908);
		oDCPOZN = new VO.SingleLineEdit(this, 922);
		oDCcfaktury = new VO.SingleLineEdit(this, 924);
		oDCsupcis = new VO.SingleLineEdit(this, 930);
		oDCdruh = new VO.SingleLineEdit(this, 931);
		P_PovDan = oDCP_DAN.Value;	// the fee the form loaded: its bound record takes the edits as the fields are left
	}

	public virtual __Usual PoplZmenaVlastnika(__Usual nRodcis) => Lormeza.Functions.PoplZmenaVlastnika(this, nRodcis);
}
