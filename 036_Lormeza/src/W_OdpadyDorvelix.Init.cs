using XSharp;
using XSharp.Internal;

public partial class W_OdpadyDorvelix : VO.DataWindow
{
	private VO.SingleLineEdit oDCsadzba, oDCsadzba1, oDCmnozstvo, oDCpocet, oDCpovpopl, oDCulava, oDCzvysp_dan, oDCuhrp_dan, oDCspolu, oDCpoplnadoba, oDCpopluloz, oDCstolicky, oDClozkokap, oDCpokuty, oDCdo1, oDCod1, oDCdruh, oDCpoplatok, oDCpoceta, oDCP_DAN, oDCpocetb, oDCtyp_odpad, oDCdruhnadoby, oDCtmst, oDCuhrpok, oDCzvyspok;
	private VO.CheckBox oDCkorekcia;
	private VO.FixedText oDCObdobie;

	[ClipperCallingConvention(new string[] { "oWindow", "iCtlID", "oServer", "uExtra" })]
	public W_OdpadyDorvelix(params __Usual[] x) : base(x)
	{
		oDCsadzba = new VO.SingleLineEdit(this, Lormeza.WasteSearchFieldIds.W_ODPADYDORVELIX_SADZBA);
		oDCsadzba1 = new VO.SingleLineEdit(this, Lormeza.WasteSearchFieldIds.W_ODPADYDORVELIX_SADZBA1);
		oDCmnozstvo = new VO.SingleLineEdit(this, Lormeza.WasteSearchFieldIds.W_ODPADYDORVELIX_MNOZSTVO);
		oDCpocet = new VO.SingleLineEdit(this, Lormeza.WasteSearchFieldIds.W_ODPADYDORVELIX_POCET);
		oDCpovpopl = new VO.SingleLineEdit(this, Lormeza.WasteSearchFieldIds.W_ODPADYDORVELIX_POVPOPL);
		oDCulava = new VO.SingleLineEdit(this, Lormeza.WasteSearchFieldIds.W_ODPADYDORVELIX_ULAVA);
		oDCzvysp_dan = new VO.SingleLineEdit(this, Lormeza.WasteSearchFieldIds.W_ODPADYDORVELIX_ZVYSP_DAN);
		oDCuhrp_dan = new VO.SingleLineEdit(this, Lormeza.WasteSearchFieldIds.W_ODPADYDORVELIX_UHRP_DAN);
		oDCspolu = new VO.SingleLineEdit(this, Lormeza.WasteSearchFieldIds.W_ODPADYDORVELIX_SPOLU);
		oDCpoplnadoba = new VO.SingleLineEdit(this, Lormeza.WasteSearchFieldIds.W_ODPADYDORVELIX_POPLNADOBA);
		oDCpopluloz = new VO.SingleLineEdit(this, Lormeza.WasteSearchFieldIds.W_ODPADYDORVELIX_POPLULOZ);
		oDCstolicky = new VO.SingleLineEdit(this, Lormeza.WasteSearchFieldIds.W_ODPADYDORVELIX_STOLICKY);
		oDClozkokap = new VO.SingleLineEdit(this, Lormeza.WasteSearchFieldIds.W_ODPADYDORVELIX_LOZKOKAP);
		oDCpokuty = new VO.SingleLineEdit(this, Lormeza.WasteSearchFieldIds.W_ODPADYDORVELIX_POKUTY);
		oDCdo1 = new VO.SingleLineEdit(this, Lormeza.WasteSearchFieldIds.W_ODPADYDORVELIX_DO1);
		oDCod1 = new VO.SingleLineEdit(this, Lormeza.WasteSearchFieldIds.W_ODPADYDORVELIX_OD1);
		oDCkorekcia = new VO.CheckBox(this, Lormeza.WasteSearchFieldIds.W_ODPADYDORVELIX_KOREKCIA);
		oDCdruh = new VO.SingleLineEdit(this, Lormeza.WasteSearchFieldIds.W_ODPADYDORVELIX_DRUH);
		oDCpoplatok = new VO.SingleLineEdit(this, Lormeza.WasteSearchFieldIds.W_ODPADYDORVELIX_POPLATOK);
		oDCpoceta = new VO.SingleLineEdit(this, Lormeza.WasteSearchFieldIds.W_ODPADYDORVELIX_POCETA);
		oDCP_DAN = new VO.SingleLineEdit(this, Lormeza.WasteSearchFieldIds.W_ODPADYDORVELIX_P_DAN);
		oDCpocetb = new VO.SingleLineEdit(this, Lormeza.WasteSearchFieldIds.W_ODPADYDORVELIX_POCETB);
		oDCObdobie = new VO.FixedText(this, Lormeza.WasteSearchFieldIds.W_ODPADYDORVELIX_OBDOBIE);
		oDCtyp_odpad = new VO.SingleLineEdit(this, Lormeza.WasteSearchFieldIds.W_ODPADYDORVELIX_TYP_ODPAD);
		oDCdruhnadoby = new VO.SingleLineEdit(this, Lormeza.WasteSearchFieldIds.W_ODPADYDORVELIX_DRUHNADOBY);
		oDCtmst = new VO.SingleLineEdit(this, Lormeza.WasteSearchFieldIds.W_ODPADYDORVELIX_TMST);
		oDCuhrpok = new VO.SingleLineEdit(this, Lormeza.WasteSearchFieldIds.W_ODPADYDORVELIX_UHRPOK);
		oDCzvyspok = new VO.SingleLineEdit(this, Lormeza.WasteSearchFieldIds.W_ODPADYDORVELIX_ZVYSPOK);
		// An edit form opened from a list (uExtra) shows the list's record.
		if (x.Length > 3 && x[2].IsNil && __Usual.ToObject(x[3]) is VO.DataWindow oZoznam) Use(oZoznam.Server);
		PostInit(x);
	}
}
