/*
 * Builds the waste-fee edit form for one record. The constructor creates each edit, check box and
 * caption control with its resource id, binds the calling list's server when the form is opened
 * for editing, and then calls PostInit. Menu commands, OK, leaving and validation pass the window
 * itself to shared functions. PrepocetDane looks up the typed waste description, fills the kind,
 * and sends the recalculation to one of four routines, chosen by the kind's first letter and the
 * year setting.
 */
using XSharp;
using XSharp.Internal;

public partial class W_OdpadyDorvelix : VO.DataWindow
{
	private VO.SingleLineEdit oDCsadzba, oDCsadzba1, oDCmnozstvo, oDCpocet, oDCpovpopl, oDCulava, oDCzvysp_dan, oDCuhrp_dan, oDCspolu, oDCpoplnadoba, oDCpopluloz, oDCstolicky, oDClozkokap, oDCpokuty, oDCdo1, oDCod1, oDCdruh, oDCpoplatok, oDCpoceta, oDCP_DAN, oDCpocetb, oDCtyp_odpad, oDCdruhnadoby, oDCtmst, oDCuhrpok, oDCzvyspok;
	private VO.CheckBox oDCkorekcia;
	private VO.FixedText oDCObdobie;
	private string P_TYP;

	/// <summary>
	/// The names fix the positions of the arguments: x[0] is the owner window, x[1] the control id,
	/// x[2] the server and x[3] uExtra. The Use test in the constructor reads x[2] and x[3] by
	/// these positions.
	/// </summary>
	[ClipperCallingConvention(new string[] { "oWindow", "iCtlID", "oServer", "uExtra" })]
	public W_OdpadyDorvelix(params __Usual[] x) : base(x)
	{
		// Every control is created before Use and PostInit run, so both of them act on a window
		// whose controls already exist.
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

	/// <summary>
	/// Hands the constructor's arguments and the edit form's caption text to the shared setup
	/// routine.
	/// </summary>
	public override __Usual PostInit(params __Usual[] x) => Lormeza.Functions.PostInitPoplatku(this, x, "[Odpady-oprava]");
	public virtual __Usual Rôzne_Oprava(params __Usual[] x) => Lormeza.Functions.OtvorOpravu(this);
	public virtual __Usual Rôzne_Nová_veta(params __Usual[] x) => Lormeza.Functions.NovaVeta(this);

	/// <summary>As the sibling windows: the edit form recalculates the fee when a field is left.</summary>
	public override __Usual PreValidate(params __Usual[] x) => Lormeza.Functions.PreValidateOpravy(this, true);

	/// <summary>As W_OdpadyBeltabex: the kind's position in the rates (an unknown kind takes the first), then kind d by the legal persons' rules, others by the persons'; the 2016 and 2024 rules from their years.</summary>
	public virtual __Usual PrepocetDane(params __Usual[] x)
	{
		// AScan returns the 1-based position of the typed description in G_A_POPIS, or 0 when it
		// is absent; for the third entry, P_poz is 3.
		P_poz = XSharp.RT.Functions.AScan(Global.Functions.G_A_POPIS, oDCtyp_odpad.Value);
		if (XSharp.RT.Functions.Empty(oDCtyp_odpad.Value) || P_poz == 0)
		{
			// The empty or unknown value is shown in a message first, and is then replaced by the
			// first entry, so P_poz becomes 1.
			UTILDZN.Functions.OZT(oDCtyp_odpad.Value, "Nenašiel sa v KOEF");
			P_poz = 1;
			oDCtyp_odpad.Value = Global.Functions.G_A_POPIS[0];
		}
		// G_A_DRUH is indexed from zero, so position P_poz reads element P_poz - 1; for example,
		// P_poz 3 reads G_A_DRUH[2]. The two arrays must therefore keep the same order.
		oDCdruh.Value = UTILDZN.Functions.leftJustify(Global.Functions.G_A_DRUH[(int)P_poz - 1], 2);
		// An optional first argument is passed on unchanged to whichever routine runs; with no
		// arguments it is NIL.
		__Usual uBezZapisu = x.Length > 0 ? x[0] : __Usual._NIL;
		// G_ROK holds the year as text, so Val("2023") gives 2023; text without digits gives 0,
		// which selects the older routines.
		int nRok = (int)XSharp.RT.Functions.Val(Global.Functions.G_ROK);
		// The test compares the first character exactly and case-sensitively. Kind "d" with year
		// 2024 goes to PrepocetDanePrav2024, and with year 2023 to PrepocetDanePrav. A kind
		// beginning with "D", or with any other letter, takes the branch below.
		if (XSharp.Core.Functions.Left((string)oDCdruh.Value, 1) == "d") return nRok >= 2024 ? PrepocetDanePrav2024(uBezZapisu) : PrepocetDanePrav(uBezZapisu);
		// A year of 2016 or later, for example 2020, uses PrepocetDaneFyz2016; the year 2015 uses
		// PrepocetDaneFyz.
		return nRok >= 2016 ? PrepocetDaneFyz2016(uBezZapisu) : PrepocetDaneFyz(uBezZapisu);
	}
	public override __Usual OK(params __Usual[] x) => Lormeza.Functions.OK(this);
	public virtual __Usual Opustiť(params __Usual[] x) => UTILDZN.Functions.Opustiť(this);
}
