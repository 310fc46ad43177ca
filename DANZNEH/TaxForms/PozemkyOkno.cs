using XSharp;
using XSharp.Internal;
using VO;

/// <summary>The land window of the tax on real estate (rows of the payer's object table): a field for each column its ids name, the cadastre button.</summary>
public partial class PozemkyOkno : ObjektOkno
{
	protected SingleLineEdit oDCcisku, oDCnazku, oDCparcela, oDCdruh, oDCpopis, oDCdop_vym, oDCvlastnik, oDCspravca, oDCnajomca, oDCchkpodiel,
		oDCchkbezpodiel, oDCspoluvlurcdoh, oDCdovoslob, oDClv, oDCel, oDCpocobjekt, oDCdovulavy, oDCexp_doba, oDCdat_osl_od, oDCosl_roky, oDCdat_oslob,
		oDCpocosl, oDCrodcis, oDCpriezvisko, oDCprav, oDCr13, oDCr14, oDCr15, oDCr16, oDCr17, oDCr19, oDCperc_znizenie, oDCr22, oDCp_dan, oDCpozn, oDCks;

	[ClipperCallingConvention(new string[] { "oWindow", "iCtlID", "oServer", "uExtra" })]
	public PozemkyOkno(params __Usual[] x) : base(x)
	{
		TaxForms.Prvky.Vytvor(this, typeof(TaxForms.LandControlIds));
		Menu = new UHRMENU();
		Caption = "[Pozemky]";
		PostInit(x);
	}
}
