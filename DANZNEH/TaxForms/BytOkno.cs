using XSharp;
using XSharp.Internal;
using VO;

/// <summary>The flats window of the tax on real estate (rows of the payer's object table): a field for each column its ids name, the cadastre button.</summary>
public partial class BytOkno : ObjektOkno
{
	protected SingleLineEdit oDCulica, oDCsupis, oDCcisku, oDCnazku, oDCparcela, oDCvlastnik, oDCspravca, oDCchkpodiel, oDCspoluvl, oDCspoluvlurcdoh,
		oDCpopis, oDCoslob, oDCdovulavy, oDCpocobjekt, oDCdat_osl_od, oDCosl_roky, oDCdat_oslob, oDCpocosl, oDClv, oDCel, oDCroknadobud, oDCdop_vym,
		oDCexp_doba, oDCr15a, oDCr15b, oDCr16a, oDCr16b, oDCr17a, oDCr17b, oDCr18a, oDCr18b, oDCr19, oDCr20, oDCperc_znizenie, oDCr23a, oDCr23b, oDCp_dan,
		oDCp_dan_byt, oDCp_dan_nebyt, oDCrodcis, oDCprav, oDCpriezvisko, oDCdruh, oDCpozn, oDCchkbezpodiel, oDCks;

	[ClipperCallingConvention(new string[] { "oWindow", "iCtlID", "oServer", "uExtra" })]
	public BytOkno(params __Usual[] x) : base(x)
	{
		TaxForms.Prvky.Vytvor(this, typeof(TaxForms.ApartmentControlIds));
		Menu = new UHRMENU();
		Caption = "[Byt]";
		PostInit(x);
	}
}
