using XSharp;
using XSharp.Internal;
using VO;
using static XSharp.Core.Functions;
using static XSharp.RT.Functions;

/// <summary>The buildings' window (G_DBSTAVBY rows of the payer): a field for each column its ids name, its sheet of rows 15-29, the cadastre button.</summary>
public partial class StavbyOkno : ObjektOkno
{
	protected SingleLineEdit oDCulica, oDCsupis, oDCcisku, oDCnazku, oDCvlastnik, oDCspravca, oDCnajomca, oDCchkpodiel, oDCchkbezpodiel, oDCspoluvl,
		oDCspoluvlurcdoh, oDCpopis, oDCdruh, oDCcudz_ano, oDClv, oDCel, oDCpocobjekt, oDCroknadobud, oDCexp_doba, oDCdovulavy, oDCdat_osl_od, oDCosl_roky,
		oDCdat_oslob, oDCpocosl, oDCdop_vym, oDCr15, oDCr16, oDCr17, oDCr18, oDCr19, oDCr20, oDCr21, oDCr22, oDCr23, oDCr24, oDCr25, oDCperc_znizenie,
		oDCr28, oDCp_dan, oDCparcela, oDCoslob, oDCrodcis, oDCprav, oDCpriezvisko, oDCfree1, oDCfree2, oDCpozn, oDCr27, oDCks;
	protected PushButton oCCbtnZobrazViac;

	[ClipperCallingConvention(new string[] { "oWindow", "iCtlID", "oServer", "uExtra" })]
	public StavbyOkno(params __Usual[] x) : base(x)
	{
		TaxForms.Prvky.Vytvor(this, typeof(TaxForms.BuildingFieldIds));
		Menu = new UHRMENU();
		Caption = "[Stavby]";
		PostInit(x);
	}

	public virtual string E_ULICA => TextPola("ulica");

	public virtual string E_PARCELA => TextPola("parcela");

	/// <summary>The text of the column cPole of the current row, "" when it is empty (NULL).</summary>
	private string TextPola(string cPole)
	{
		__Usual u = FIELDGET(new __Symbol(cPole));
		return IsNil(u) ? "" : AllTrim(AsString(u));
	}

	/// <summary>The sheet of rows 15-29 of the declaration (free1) of the current row.</summary>
	public virtual __Usual btnZobrazViac(params __Usual[] x) => TaxForms.Prvky.ZaPoplatnikaZoznamu(this, () =>
	{
		// a row without a declaration (no rows 15-29) is only reported, the sheet has nothing to show
		__Usual lNaplnene = Send(Global.Functions.oShellOkno, "ViacNaplnPUB2015", AllTrim(AsString(FIELDGET(new __Symbol("free1")))), AllTrim(Str(Global.Functions.G_RODCIS)));
		if (lNaplnene.IsLogic && !(bool)lNaplnene) return false;
		var oOkno = new ZobrazOkno2015(this, AllTrim(AsString(FIELDGET(new __Symbol("free1")))));
		oOkno.Show();
		return oOkno;
	});
}
