using XSharp;
using XSharp.Internal;

namespace Lormeza
{
	public partial class W_OdpadyElberel : VO.DataWindow
	{
		private VO.SingleLineEdit oDCmnozstvo, oDCstolicky, oDCtyp_odpad, oDCsadzba, oDCPocetNadob, oDCpoc_nadob, oDCulava, oDCperc, oDCperc30, oDCprirazka, oDCzvysp_dan, oDCuhrp_dan, oDCP_DAN, oDCdo1, oDCod1, oDCpocet, oDCpoplatok, oDCspolu, oDCRODCIS, oDCtxtperc, oDCdatstorno;
		private VO.FixedText oDCFixedText22, oDCFixedText24;
		private VO.CheckBox oDCkorekcia;

		[ClipperCallingConvention(new string[] { "oWindow", "iCtlID", "oServer", "uExtra" })]
		public W_OdpadyElberel(params __Usual[] x) : base(x)
		{
			oDCmnozstvo = new VO.SingleLineEdit(this, Lormeza.WasteFormIds.W_ODPADYELBEREL_MNOZSTVO);
			oDCstolicky = new VO.SingleLineEdit(this, Lormeza.WasteFormIds.W_ODPADYELBEREL_STOLICKY);
			oDCtyp_odpad = new VO.SingleLineEdit(this, Lormeza.WasteFormIds.W_ODPADYELBEREL_TYP_ODPAD);
			oDCsadzba = new VO.SingleLineEdit(this, Lormeza.WasteFormIds.W_ODPADYELBEREL_SADZBA);
			oDCPocetNadob = new VO.SingleLineEdit(this, Lormeza.WasteFormIds.W_ODPADYELBEREL_POCETNADOB);
			oDCpoc_nadob = new VO.SingleLineEdit(this, Lormeza.WasteFormIds.W_ODPADYELBEREL_POC_NADOB);
			oDCulava = new VO.SingleLineEdit(this, Lormeza.WasteFormIds.W_ODPADYELBEREL_ULAVA);
			oDCperc = new VO.SingleLineEdit(this, Lormeza.WasteFormIds.W_ODPADYELBEREL_PERC);
			oDCperc30 = new VO.SingleLineEdit(this, Lormeza.WasteFormIds.W_ODPADYELBEREL_PERC30);
			oDCprirazka = new VO.SingleLineEdit(this, Lormeza.WasteFormIds.W_ODPADYELBEREL_PRIRAZKA);
			oDCzvysp_dan = new VO.SingleLineEdit(this, Lormeza.WasteFormIds.W_ODPADYELBEREL_ZVYSP_DAN);
			oDCuhrp_dan = new VO.SingleLineEdit(this, Lormeza.WasteFormIds.W_ODPADYELBEREL_UHRP_DAN);
			oDCP_DAN = new VO.SingleLineEdit(this, Lormeza.WasteFormIds.W_ODPADYELBEREL_P_DAN);
			oDCdo1 = new VO.SingleLineEdit(this, Lormeza.WasteFormIds.W_ODPADYELBEREL_DO1);
			oDCod1 = new VO.SingleLineEdit(this, Lormeza.WasteFormIds.W_ODPADYELBEREL_OD1);
			oDCpocet = new VO.SingleLineEdit(this, Lormeza.WasteFormIds.W_ODPADYELBEREL_POCET);
			oDCpoplatok = new VO.SingleLineEdit(this, Lormeza.WasteFormIds.W_ODPADYELBEREL_POPLATOK);
			oDCspolu = new VO.SingleLineEdit(this, Lormeza.WasteFormIds.W_ODPADYELBEREL_SPOLU);
			oDCRODCIS = new VO.SingleLineEdit(this, Lormeza.WasteFormIds.W_ODPADYELBEREL_RODCIS);
			oDCtxtperc = new VO.SingleLineEdit(this, Lormeza.WasteFormIds.W_ODPADYELBEREL_TXTPERC);
			oDCdatstorno = new VO.SingleLineEdit(this, Lormeza.WasteFormIds.W_ODPADYELBEREL_DATSTORNO);
			oDCFixedText22 = new VO.FixedText(this, Lormeza.WasteFormIds.W_ODPADYELBEREL_FIXEDTEXT22);
			oDCFixedText24 = new VO.FixedText(this, Lormeza.WasteFormIds.W_ODPADYELBEREL_FIXEDTEXT24);
			oDCkorekcia = new VO.CheckBox(this, Lormeza.WasteFormIds.W_ODPADYELBEREL_KOREKCIA);
			// An edit form opened from a list (uExtra) shows the list's record.
			if (x.Length > 3 && x[2].IsNil && __Usual.ToObject(x[3]) is VO.DataWindow oZoznam) Use(oZoznam.Server);
			PostInit(x);
		}
	}
}
