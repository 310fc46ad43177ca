/*
 * Creates a larger Stocne form whose controls all take fixed resource ids. When the form is opened
 * for editing, it binds the calling list's server and then calls PostInit; it sets no menu or
 * caption of its own, unlike W_StocneDratadex and W_StocneElberel. The other members are thin
 * wrappers that pass the window, and for PoplZmenaVlastnika a rodcis value, to shared functions.
 * NaplnSto binds the form again to the server it already has.
 */
using XSharp;
using XSharp.Internal;

public partial class W_StocneDravelin : VO.DataWindow
{
	private VO.SingleLineEdit oDCvodne, oDCuhrpok, oDCvodne2, oDCvodne1, oDCstocne, oDCstocne1, oDCstocne2, oDCstocne3, oDCObdobieOd1, oDCObdobieDo1, oDCObdobieOd2, oDCObdobieDo2, oDCmnozstvo, oDCmnozstvo_zumpa, oDCsadzba_zumpa, oDCspolu, oDCspolu_zumpa, oDCzvyspok, oDCvodsto, oDCvodsto1, oDCvodsto2, oDCvodsto3, oDCmnozstvo1, oDCkonstav, oDCkonstav3, oDCpocet, oDCpocet3, oDCpocstav, oDCkonstav2, oDCpocet2, oDCkonstav1, oDCpocet1, oDCPocMesiacov1, oDCPocMesiacov2, oDCP_DAN, oDCzvysp_dan, oDCuhrp_dan, oDCtxtPocetOsob, oDCodbmiesto, oDCRODCIS, oDCdico, oDCPRIEZVISKO, oDCKS, oDCrodcis1, oDCobdobie, oDCDATVYST, oDCsplatnost, oDCPokuty, oDCPOZN, oDCVyrCislo, oDCDatMontaze, oDCDatPripojky, oDCDoklad, oDCDatOdcit, oDCDatOdcit1, oDCDatOdcit2, oDCDatOdcit3, oDCsupcis;
	private VO.CheckBox oDCKorekcia, oDCPrav, oDCsctk;

	[ClipperCallingConvention(new string[] { "oWindow", "iCtlID", "oServer", "uExtra" })]
	public W_StocneDravelin(params __Usual[] x) : base(x)
	{
		// The ids are the fixed numbers 901 to 961, one per control in creation order. The check
		// boxes sit among the edits at 904, 945 and 961.
		oDCvodne = new VO.SingleLineEdit(this, 901);
		oDCuhrpok = new VO.SingleLineEdit(this, 902);
		oDCvodne2 = new VO.SingleLineEdit(this, 903);
		oDCKorekcia = new VO.CheckBox(this, 904);
		oDCvodne1 = new VO.SingleLineEdit(this, 905);
		oDCstocne = new VO.SingleLineEdit(this, 906);
		oDCstocne1 = new VO.SingleLineEdit(this, 907);
		oDCstocne2 = new VO.SingleLineEdit(this, 908);
		oDCstocne3 = new VO.SingleLineEdit(this, 909);
		oDCObdobieOd1 = new VO.SingleLineEdit(this, 910);
		oDCObdobieDo1 = new VO.SingleLineEdit(this, 911);
		oDCObdobieOd2 = new VO.SingleLineEdit(this, 912);
		oDCObdobieDo2 = new VO.SingleLineEdit(this, 913);
		oDCmnozstvo = new VO.SingleLineEdit(this, 914);
		oDCmnozstvo_zumpa = new VO.SingleLineEdit(this, 915);
		oDCsadzba_zumpa = new VO.SingleLineEdit(this, 916);
		oDCspolu = new VO.SingleLineEdit(this, 917);
		oDCspolu_zumpa = new VO.SingleLineEdit(this, 918);
		oDCzvyspok = new VO.SingleLineEdit(this, 919);
		oDCvodsto = new VO.SingleLineEdit(this, 920);
		oDCvodsto1 = new VO.SingleLineEdit(this, 921);
		oDCvodsto2 = new VO.SingleLineEdit(this, 922);
		oDCvodsto3 = new VO.SingleLineEdit(this, 923);
		oDCmnozstvo1 = new VO.SingleLineEdit(this, 924);
		oDCkonstav = new VO.SingleLineEdit(this, 925);
		oDCkonstav3 = new VO.SingleLineEdit(this, 926);
		oDCpocet = new VO.SingleLineEdit(this, 927);
		oDCpocet3 = new VO.SingleLineEdit(this, 928);
		oDCpocstav = new VO.SingleLineEdit(this, 929);
		oDCkonstav2 = new VO.SingleLineEdit(this, 930);
		oDCpocet2 = new VO.SingleLineEdit(this, 931);
		oDCkonstav1 = new VO.SingleLineEdit(this, 932);
		oDCpocet1 = new VO.SingleLineEdit(this, 933);
		oDCPocMesiacov1 = new VO.SingleLineEdit(this, 934);
		oDCPocMesiacov2 = new VO.SingleLineEdit(this, 935);
		oDCP_DAN = new VO.SingleLineEdit(this, 936);
		oDCzvysp_dan = new VO.SingleLineEdit(this, 937);
		oDCuhrp_dan = new VO.SingleLineEdit(this, 938);
		oDCtxtPocetOsob = new VO.SingleLineEdit(this, 939);
		oDCodbmiesto = new VO.SingleLineEdit(this, 940);
		oDCRODCIS = new VO.SingleLineEdit(this, 941);
		oDCdico = new VO.SingleLineEdit(this, 942);
		oDCPRIEZVISKO = new VO.SingleLineEdit(this, 943);
		oDCKS = new VO.SingleLineEdit(this, 944);
		oDCPrav = new VO.CheckBox(this, 945);
		oDCrodcis1 = new VO.SingleLineEdit(this, 946);
		oDCobdobie = new VO.SingleLineEdit(this, 947);
		oDCDATVYST = new VO.SingleLineEdit(this, 948);
		oDCsplatnost = new VO.SingleLineEdit(this, 949);
		oDCPokuty = new VO.SingleLineEdit(this, 950);
		oDCPOZN = new VO.SingleLineEdit(this, 951);
		oDCVyrCislo = new VO.SingleLineEdit(this, 952);
		oDCDatMontaze = new VO.SingleLineEdit(this, 953);
		oDCDatPripojky = new VO.SingleLineEdit(this, 954);
		oDCDoklad = new VO.SingleLineEdit(this, 955);
		oDCDatOdcit = new VO.SingleLineEdit(this, 956);
		oDCDatOdcit1 = new VO.SingleLineEdit(this, 957);
		oDCDatOdcit2 = new VO.SingleLineEdit(this, 958);
		oDCDatOdcit3 = new VO.SingleLineEdit(this, 959);
		oDCsupcis = new VO.SingleLineEdit(this, 960);
		oDCsctk = new VO.CheckBox(this, 961);
		// An edit form opened from a list (uExtra) shows the list's record.
		if (x.Length > 3 && x[2].IsNil && __Usual.ToObject(x[3]) is VO.DataWindow oZoznam) Use(oZoznam.Server);
		// PostInit follows the server binding directly, with no menu or caption step in between.
		PostInit(x);
	}

	/// <summary>
	/// Passes nRodcis unchanged, together with the window, to the shared routine, and returns that
	/// routine's result.
	/// </summary>
	public virtual __Usual PoplZmenaVlastnika(__Usual nRodcis) => Lormeza.Functions.PoplZmenaVlastnika(this, nRodcis);

	private __Float P_PovDan, P_PovVodsto, P_PovVodsto1, P_PovVodsto2, P_PovVodsto3;

	public virtual __Usual EnableSto() => Lormeza.Functions.Odomkni(this);

	/// <summary>Shows the record of the list in the form's fields.</summary>
	public virtual __Usual NaplnSto() => Use(Server);
	public override __Usual OK(params __Usual[] x) => Lormeza.Functions.OK(this);
	public virtual __Usual Opustiť(params __Usual[] x) => UTILDZN.Functions.Opustiť(this);
}
