/*
 * Builds the controls of a data window whose rows carry per-period fees. The constructor creates
 * each edit and check box against a fixed control ID, picks the list window's server when one is
 * handed in, then runs PostInit. English-named properties give the calculation code aliases for a
 * few of the Slovak-named controls. UpdateStockRecord in the other part of this class reads the
 * same controls and the PreviousTax field. The OK, leave, return and unlock actions each hand this
 * window to a shared function, so their behaviour lives there.
 */
using XSharp;
using XSharp.Internal;

public partial class W_StocneEvlaDor : VO.DataWindow
{
	/// <summary>
	/// The edits repeat in four groups, told apart by no suffix or the suffixes 1, 2 and 3. One
	/// group holds osob, objem, psadzba, pod, pdo and pausal. The other holds konstav, pocet,
	/// DatOdcit, vodne, stocne, vodsto, cfaktury and datfaktury.
	/// </summary>
	private VO.SingleLineEdit oDCP_DAN, oDCRODCIS, oDCPRIEZVISKO, oDCdico, oDCKS, oDCVyrCislo, oDCDatMontaze, oDCDatPripojky, oDCDoklad, oDCrodcis1, oDCobdobie, oDCDATVYST, oDCsplatnost, oDCodbmiesto, oDCsupcis, oDCosob, oDCobjem, oDCpsadzba, oDCpod, oDCpdo, oDCpausal, oDCosob1, oDCobjem1, oDCpsadzba1, oDCpod1, oDCpdo1, oDCpausal1, oDCosob2, oDCobjem2, oDCpsadzba2, oDCpod2, oDCpdo2, oDCpausal2, oDCosob3, oDCobjem3, oDCpsadzba3, oDCpod3, oDCpdo3, oDCpausal3, oDCkonstav, oDCpocet, oDCDatOdcit, oDCvodne, oDCstocne, oDCvodsto, oDCcfaktury, oDCdatfaktury, oDCkonstav1, oDCpocet1, oDCDatOdcit1, oDCvodne1, oDCstocne1, oDCvodsto1, oDCcfaktury1, oDCdatfaktury1, oDCkonstav2, oDCpocet2, oDCDatOdcit2, oDCvodne2, oDCstocne2, oDCvodsto2, oDCcfaktury2, oDCdatfaktury2, oDCkonstav3, oDCpocet3, oDCDatOdcit3, oDCvodne3, oDCstocne3, oDCvodsto3, oDCcfaktury3, oDCdatfaktury3, oDCpocstav, oDCuhrp_dan, oDCspolu, oDCPOZN, oDCzvyspok, oDCUhrpok, oDCPokuty, oDCzvysp_dan, oDCupom_1, oDCupom_2, oDCupom_UHRP;
	/// <summary>
	/// Each row group has its own chkvodne/chkstocne pair. Prav and Korekcia stand alone, and the
	/// save code writes them as '.T.'/'.F.'.
	/// </summary>
	private VO.CheckBox oDCPrav, oDCchkvodne, oDCchkstocne, oDCchkvodne1, oDCchkstocne1, oDCchkvodne2, oDCchkstocne2, oDCchkvodne3, oDCchkstocne3, oDCKorekcia;

	/// <summary>
	/// The attribute names the positional arguments, so x[2] is oServer and x[3] is uExtra in the
	/// test below.
	/// </summary>
	[ClipperCallingConvention(new string[] { "oWindow", "iCtlID", "oServer", "uExtra" })]
	public W_StocneEvlaDor(params __Usual[] x) : base(x)
	{
		// IDs run from 901 upward in declaration order, so a control's ID follows from its place
		// in the list. For example, the first osob group takes 917–922 and its '1' copy takes
		// 923–928, which puts pdo1 at 927.
		oDCP_DAN = new VO.SingleLineEdit(this, 901);
		oDCRODCIS = new VO.SingleLineEdit(this, 902);
		oDCPRIEZVISKO = new VO.SingleLineEdit(this, 903);
		oDCdico = new VO.SingleLineEdit(this, 904);
		oDCPrav = new VO.CheckBox(this, 905);
		oDCKS = new VO.SingleLineEdit(this, 906);
		oDCVyrCislo = new VO.SingleLineEdit(this, 907);
		oDCDatMontaze = new VO.SingleLineEdit(this, 908);
		oDCDatPripojky = new VO.SingleLineEdit(this, 909);
		oDCDoklad = new VO.SingleLineEdit(this, 910);
		oDCrodcis1 = new VO.SingleLineEdit(this, 911);
		oDCobdobie = new VO.SingleLineEdit(this, 912);
		oDCDATVYST = new VO.SingleLineEdit(this, 913);
		oDCsplatnost = new VO.SingleLineEdit(this, 914);
		oDCodbmiesto = new VO.SingleLineEdit(this, 915);
		oDCsupcis = new VO.SingleLineEdit(this, 916);
		oDCosob = new VO.SingleLineEdit(this, 917);
		oDCobjem = new VO.SingleLineEdit(this, 918);
		oDCpsadzba = new VO.SingleLineEdit(this, 919);
		oDCpod = new VO.SingleLineEdit(this, 920);
		oDCpdo = new VO.SingleLineEdit(this, 921);
		oDCpausal = new VO.SingleLineEdit(this, 922);
		oDCosob1 = new VO.SingleLineEdit(this, 923);
		oDCobjem1 = new VO.SingleLineEdit(this, 924);
		oDCpsadzba1 = new VO.SingleLineEdit(this, 925);
		oDCpod1 = new VO.SingleLineEdit(this, 926);
		oDCpdo1 = new VO.SingleLineEdit(this, 927);
		oDCpausal1 = new VO.SingleLineEdit(this, 928);
		oDCosob2 = new VO.SingleLineEdit(this, 929);
		oDCobjem2 = new VO.SingleLineEdit(this, 930);
		oDCpsadzba2 = new VO.SingleLineEdit(this, 931);
		oDCpod2 = new VO.SingleLineEdit(this, 932);
		oDCpdo2 = new VO.SingleLineEdit(this, 933);
		oDCpausal2 = new VO.SingleLineEdit(this, 934);
		oDCosob3 = new VO.SingleLineEdit(this, 935);
		oDCobjem3 = new VO.SingleLineEdit(this, 936);
		oDCpsadzba3 = new VO.SingleLineEdit(this, 937);
		oDCpod3 = new VO.SingleLineEdit(this, 938);
		oDCpdo3 = new VO.SingleLineEdit(this, 939);
		oDCpausal3 = new VO.SingleLineEdit(this, 940);
		oDCkonstav = new VO.SingleLineEdit(this, 941);
		oDCpocet = new VO.SingleLineEdit(this, 942);
		oDCDatOdcit = new VO.SingleLineEdit(this, 943);
		oDCchkvodne = new VO.CheckBox(this, 944);
		oDCvodne = new VO.SingleLineEdit(this, 945);
		oDCchkstocne = new VO.CheckBox(this, 946);
		oDCstocne = new VO.SingleLineEdit(this, 947);
		oDCvodsto = new VO.SingleLineEdit(this, 948);
		oDCcfaktury = new VO.SingleLineEdit(this, 949);
		oDCdatfaktury = new VO.SingleLineEdit(this, 950);
		oDCkonstav1 = new VO.SingleLineEdit(this, 951);
		oDCpocet1 = new VO.SingleLineEdit(this, 952);
		oDCDatOdcit1 = new VO.SingleLineEdit(this, 953);
		oDCchkvodne1 = new VO.CheckBox(this, 954);
		oDCvodne1 = new VO.SingleLineEdit(this, 955);
		oDCchkstocne1 = new VO.CheckBox(this, 956);
		oDCstocne1 = new VO.SingleLineEdit(this, 957);
		oDCvodsto1 = new VO.SingleLineEdit(this, 958);
		oDCcfaktury1 = new VO.SingleLineEdit(this, 959);
		oDCdatfaktury1 = new VO.SingleLineEdit(this, 960);
		oDCkonstav2 = new VO.SingleLineEdit(this, 961);
		oDCpocet2 = new VO.SingleLineEdit(this, 962);
		oDCDatOdcit2 = new VO.SingleLineEdit(this, 963);
		oDCchkvodne2 = new VO.CheckBox(this, 964);
		oDCvodne2 = new VO.SingleLineEdit(this, 965);
		oDCchkstocne2 = new VO.CheckBox(this, 966);
		oDCstocne2 = new VO.SingleLineEdit(this, 967);
		oDCvodsto2 = new VO.SingleLineEdit(this, 968);
		oDCcfaktury2 = new VO.SingleLineEdit(this, 969);
		oDCdatfaktury2 = new VO.SingleLineEdit(this, 970);
		oDCkonstav3 = new VO.SingleLineEdit(this, 971);
		oDCpocet3 = new VO.SingleLineEdit(this, 972);
		oDCDatOdcit3 = new VO.SingleLineEdit(this, 973);
		oDCchkvodne3 = new VO.CheckBox(this, 974);
		oDCvodne3 = new VO.SingleLineEdit(this, 975);
		oDCchkstocne3 = new VO.CheckBox(this, 976);
		oDCstocne3 = new VO.SingleLineEdit(this, 977);
		oDCvodsto3 = new VO.SingleLineEdit(this, 978);
		oDCcfaktury3 = new VO.SingleLineEdit(this, 979);
		oDCdatfaktury3 = new VO.SingleLineEdit(this, 980);
		oDCpocstav = new VO.SingleLineEdit(this, 981);
		oDCKorekcia = new VO.CheckBox(this, 982);
		oDCuhrp_dan = new VO.SingleLineEdit(this, 983);
		oDCspolu = new VO.SingleLineEdit(this, 984);
		oDCPOZN = new VO.SingleLineEdit(this, 985);
		oDCzvyspok = new VO.SingleLineEdit(this, 986);
		oDCUhrpok = new VO.SingleLineEdit(this, 987);
		oDCPokuty = new VO.SingleLineEdit(this, 988);
		oDCzvysp_dan = new VO.SingleLineEdit(this, 989);
		oDCupom_1 = new VO.SingleLineEdit(this, 990);
		oDCupom_2 = new VO.SingleLineEdit(this, 991);
		oDCupom_UHRP = new VO.SingleLineEdit(this, 992);
		// An edit form opened from a list (uExtra) shows the list's record.
		if (x.Length > 3 && x[2].IsNil && __Usual.ToObject(x[3]) is VO.DataWindow oZoznam) Use(oZoznam.Server);
		// Runs only after every control exists and the server has been chosen, and it receives the
		// same argument array the constructor got.
		PostInit(x);
	}

	// The calculation names the fields of the form in English: the water fee, its check box, the flat rate and the period's end of each row.
	private VO.CheckBox CorrectionEnabled => oDCKorekcia;
	/// <summary>
	/// The row numbers run one ahead of the control suffix. Row1 uses the unsuffixed controls, Row2
	/// the '1' controls, and Row4 the '3' controls.
	/// </summary>
	private VO.SingleLineEdit Row1WaterFee => oDCvodne;
	private VO.CheckBox Row1WaterFeeEnabled => oDCchkvodne;
	private VO.SingleLineEdit Row1Rate => oDCpsadzba;
	private VO.SingleLineEdit Row1ToMeter => oDCpdo;
	private VO.SingleLineEdit Row2WaterFee => oDCvodne1;
	private VO.CheckBox Row2WaterFeeEnabled => oDCchkvodne1;
	private VO.SingleLineEdit Row2Rate => oDCpsadzba1;
	private VO.SingleLineEdit Row2ToMeter => oDCpdo1;
	private VO.SingleLineEdit Row3WaterFee => oDCvodne2;
	private VO.CheckBox Row3WaterFeeEnabled => oDCchkvodne2;
	private VO.SingleLineEdit Row3Rate => oDCpsadzba2;
	private VO.SingleLineEdit Row3ToMeter => oDCpdo2;
	private VO.SingleLineEdit Row4WaterFee => oDCvodne3;
	private VO.CheckBox Row4WaterFeeEnabled => oDCchkvodne3;
	private VO.SingleLineEdit Row4Rate => oDCpsadzba3;
	private VO.SingleLineEdit Row4ToMeter => oDCpdo3;
	/// <summary>
	/// P_DAN is the value UpdateStockRecord compares with PreviousTax to decide whether a journal
	/// entry is written.
	/// </summary>
	private VO.SingleLineEdit TaxTotal => oDCP_DAN;
	private VO.SingleLineEdit ExcessTax => oDCzvysp_dan;
	private VO.SingleLineEdit Deduction => oDCuhrp_dan;
	/// <summary>
	/// PreviousTax is both the comparison value for P_DAN on save and the old value passed to the
	/// journal call.
	/// </summary>
	private __Float PreviousTax, P_PovVodsto, P_PovVodsto1, P_PovVodsto2, P_PovVodsto3;
	/// <summary>
	/// Passes this window to Lormeza.Functions.Odomkni and returns whatever it returns.
	/// </summary>
	public virtual __Usual EnableSto() => Lormeza.Functions.Odomkni(this);
	/// <summary>
	/// Forwards to the shell window held in Global.Functions.oShellOkno.
	/// </summary>
	public virtual void WarningMessage(__Usual cTitle, __Usual cText) => Global.Functions.oShellOkno.WarningMessage(cTitle, cText);

	/// <summary>
	/// With no arguments, F_Návrat receives NIL together with this window.
	/// </summary>
	public virtual __Usual _Návrat(params __Usual[] x) => Utilities.Functions.F_Návrat(x.Length > 0 ? x[0] : __Usual._NIL, this);

	/// <summary>Shows the record of the list in the form's fields.</summary>
	public virtual __Usual NaplnSto() => Use(Server);
	/// <summary>
	/// The OK and leave actions ignore their arguments and pass only this window on.
	/// </summary>
	public override __Usual OK(params __Usual[] x) => Lormeza.Functions.OK(this);
	public virtual __Usual Opustiť(params __Usual[] x) => UTILDZN.Functions.Opustiť(this);
}
