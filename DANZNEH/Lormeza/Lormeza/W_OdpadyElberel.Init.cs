/*
 * W_OdpadyElberel is an edit window for a waste fee record. Its constructor creates the controls,
 * takes the server of the list window passed in uExtra when no server is given, and then runs
 * PostInit, which shows or hides fields through HideShow when PostInitPoplatku allows it.
 * PrepocetDane turns the waste kind into its position in G_A_POPIS and computes the fee from that
 * position. The other commands pass the window to shared functions.
 */
using XSharp;
using XSharp.Internal;

namespace Lormeza
{
	public partial class W_OdpadyElberel : VO.DataWindow
	{
		/// <summary>
		/// Each control is bound to the ID of the same name in WasteFormIds.
		/// </summary>
		protected VO.SingleLineEdit oDCmnozstvo, oDCstolicky, oDCtyp_odpad, oDCsadzba, oDCPocetNadob, oDCpoc_nadob, oDCulava, oDCperc, oDCperc30, oDCprirazka, oDCzvysp_dan, oDCuhrp_dan, oDCP_DAN, oDCdo1, oDCod1, oDCpocet, oDCpoplatok, oDCspolu, oDCRODCIS, oDCtxtperc, oDCdatstorno;
		protected VO.FixedText oDCFixedText22, oDCFixedText24;
		protected VO.CheckBox oDCkorekcia;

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
			// PostInit runs last because HideShow reads the controls created above.
			PostInit(x);
		}

		public override __Usual PostInit(params __Usual[] x)
		{
			// HideShow runs only when PostInitPoplatku returns true, and PostInit always returns
			// NIL.
			if ((bool)Functions.PostInitPoplatku(this, x, "[Odpady-oprava]")) HideShow();
			return __Usual._NIL;
		}

		/// <summary>The fee of the form by the rate its waste kind names (as the Dravelin window dispatches); -1 for a kind not in the rates.</summary>
		public virtual __Usual PrepocetDane(params __Usual[] x)
		{
			// AScan gives the 1-based position of the kind in G_A_POPIS, or 0. An empty or unknown
			// kind is reported and returns -1 without computing anything.
			uint n = XSharp.RT.Functions.AScan(Global.Functions.G_A_POPIS, oDCtyp_odpad.Value);
			if (XSharp.RT.Functions.Empty(oDCtyp_odpad.Value) || n == 0)
			{
				UTILDZN.Functions.OZT(oDCtyp_odpad.Value, "Nenašiel sa v číselníku");
				return -1;
			}
			// The position is passed on together with the first argument or NIL; a kind found as
			// the third entry gives n = 3.
			return prepocetDaneElberel(x.Length > 0 ? x[0] : __Usual._NIL, n);
		}

		public virtual __Usual Rôzne_Oprava(params __Usual[] x) => Functions.OtvorOpravu(this);
		/// <summary>The rule charges the bins of POC_NADOB for every kind (persons too): the kinds a and b hide only the collections and the count of bins.</summary>
		public virtual __Usual HideShow(params __Usual[] x) => Lormeza.Functions.HideShow(oDCtyp_odpad, oDCstolicky, oDCPocetNadob);
		public override __Usual OK(params __Usual[] x) => Functions.OK(this);
		public virtual __Usual Opustiť(params __Usual[] x) => UTILDZN.Functions.Opustiť(this);
	}
}
