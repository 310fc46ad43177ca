using XSharp;
using XSharp.Internal;

public partial class W_OdpadyDraroTor : VO.DataWindow
{
	private VO.SingleLineEdit oDCP_DAN, oDCRODCIS, oDCPRIEZVISKO, oDCKS, oDCulica, oDCrodcis1, oDCDATVYST, oDCod1, oDCdo1, oDCtyp_odpad, oDCpocet, oDCmnozstvo, oDCstolicky, oDCsadzba, oDCuhrp_dan, oDCzvysp_dan, oDCspolu, oDCulava, oDCpoplatok, oDCdatstorno, oDCPOZN, oDCcfaktury, oDCPocetNadob, oDCpoc_nadob, oDCprirazka, oDCperc, oDCperc30, oDCsupcis, oDCdruh;
	private VO.CheckBox oDCPrav, oDCkorekcia;

	[ClipperCallingConvention(new string[] { "oWindow", "iCtlID", "oServer", "uExtra" })]
	public W_OdpadyDraroTor(params __Usual[] x) : base(x)
	{
		oDCP_DAN = new VO.SingleLineEdit(this, 901);
		oDCRODCIS = new VO.SingleLineEdit(this, 902);
		oDCPRIEZVISKO = new VO.SingleLineEdit(this, 903);
		oDCKS = new VO.SingleLineEdit(this, 904);
		oDCPrav = new VO.CheckBox(this, 905);
		oDCulica = new VO.SingleLineEdit(this, 906);
		oDCrodcis1 = new VO.SingleLineEdit(this, 907);
		oDCDATVYST = new VO.SingleLineEdit(this, 908);
		oDCod1 = new VO.SingleLineEdit(this, 909);
		oDCdo1 = new VO.SingleLineEdit(this, 910);
		oDCtyp_odpad = new VO.SingleLineEdit(this, 911);
		oDCpocet = new VO.SingleLineEdit(this, 912);
		oDCmnozstvo = new VO.SingleLineEdit(this, 913);
		oDCstolicky = new VO.SingleLineEdit(this, 914);
		oDCsadzba = new VO.SingleLineEdit(this, 915);
		oDCuhrp_dan = new VO.SingleLineEdit(this, 916);
		oDCzvysp_dan = new VO.SingleLineEdit(this, 917);
		oDCspolu = new VO.SingleLineEdit(this, 918);
		oDCulava = new VO.SingleLineEdit(this, 919);
		oDCpoplatok = new VO.SingleLineEdit(this, 920);
		oDCdatstorno = new VO.SingleLineEdit(this, 921);
		oDCPOZN = new VO.SingleLineEdit(this, 922);
		oDCkorekcia = new VO.CheckBox(this, 923);
		oDCcfaktury = new VO.SingleLineEdit(this, 924);
		oDCPocetNadob = new VO.SingleLineEdit(this, 925);
		oDCpoc_nadob = new VO.SingleLineEdit(this, 926);
		oDCprirazka = new VO.SingleLineEdit(this, 927);
		oDCperc = new VO.SingleLineEdit(this, 928);
		oDCperc30 = new VO.SingleLineEdit(this, 929);
		oDCsupcis = new VO.SingleLineEdit(this, 930);
		oDCdruh = new VO.SingleLineEdit(this, 931);
		// An edit form opened from a list (uExtra) shows the list's record.
		if (x.Length > 3 && x[2].IsNil && __Usual.ToObject(x[3]) is VO.DataWindow oZoznam) Use(oZoznam.Server);
		// As the windows with a PostInit do: a list has the update menu, an edit form the form menu and its caption.
		if (x.Length > 3 && !x[3].IsNil)
		{
			Menu = new UHRMENU();
			Caption = "[Odpady-oprava]";
		}
		else
		{
			Menu = new Z_UPDATEMENU();
		}
		PostInit(x);
	}

	public virtual __Usual PoplZmenaVlastnika(__Usual nRodcis) => Lormeza.Functions.PoplZmenaVlastnika(this, nRodcis);
}
