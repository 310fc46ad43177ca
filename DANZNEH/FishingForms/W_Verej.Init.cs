/*
 * Public-space tax window with a main period and ten further periods, each with its own row of
 * date, day-count, area, rate and percentage fields. The constructor fills the description combo
 * from G_A_POPIS, sets VEREJMENU and, without a server argument, opens its own data. The menu
 * handlers and OK go to the shared NovaVeta and Uloz helpers, and the tax is recomputed before
 * saving.
 */
using XSharp;

public partial class W_Verej
{
	protected VO.ComboBox oDCpopis;
	protected VO.CheckBox oDCztp, oDCchkNedela;
	protected VO.SingleLineEdit oDCdatumod, oDCdatumdo, oDCDNI, oDCVYMERA, oDCSADZBA, oDCperc, oDCperc0, oDCMA_DAT;
	protected VO.SingleLineEdit oDCDATUMOD1, oDCDATUMOD2, oDCDATUMOD3, oDCDATUMOD4, oDCDATUMOD5, oDCDATUMOD6, oDCDATUMOD7, oDCDATUMOD8, oDCDATUMOD9, oDCDATUMOD10;
	protected VO.SingleLineEdit oDCDATUMDO1, oDCDATUMDO2, oDCDATUMDO3, oDCDATUMDO4, oDCDATUMDO5, oDCDATUMDO6, oDCDATUMDO7, oDCDATUMDO8, oDCDATUMDO9, oDCDATUMDO10;
	protected VO.CheckBox oDCchkNedela1, oDCchkNedela2, oDCchkNedela3, oDCchkNedela4, oDCchkNedela5, oDCchkNedela6, oDCchkNedela7, oDCchkNedela8, oDCchkNedela9, oDCchkNedela10;
	protected VO.SingleLineEdit oDCDNI1, oDCDNI2, oDCDNI3, oDCDNI4, oDCDNI5, oDCDNI6, oDCDNI7, oDCDNI8, oDCDNI9, oDCDNI10;
	protected VO.SingleLineEdit oDCVYMERA1, oDCVYMERA2, oDCVYMERA3, oDCVYMERA4, oDCVYMERA5, oDCVYMERA6, oDCVYMERA7, oDCVYMERA8, oDCVYMERA9, oDCVYMERA10;
	protected VO.SingleLineEdit oDCSADZBA1, oDCSADZBA2, oDCSADZBA3, oDCSADZBA4, oDCSADZBA5, oDCSADZBA6, oDCSADZBA7, oDCSADZBA8, oDCSADZBA9, oDCSADZBA10;
	protected VO.SingleLineEdit oDCperc1, oDCperc2, oDCperc3, oDCperc4, oDCperc5, oDCperc6, oDCperc7, oDCperc8, oDCperc9, oDCperc10;
	protected VO.SingleLineEdit oDCMA_DAT1, oDCMA_DAT2, oDCMA_DAT3, oDCMA_DAT4, oDCMA_DAT5, oDCMA_DAT6, oDCMA_DAT7, oDCMA_DAT8, oDCMA_DAT9, oDCMA_DAT10;
	protected VO.SingleLineEdit oDCulava, oDCP_DAN, oDCuhrp_dan, oDCspolu;

	/// <summary>W_Verej(oOwner, iCtlID, oServer, uExtra): the public-space tax over eleven periods, the kinds of KOEF in its list.</summary>
	[XSharp.Internal.ClipperCallingConvention(new string[] { "oWindow", "iCtlID", "oServer", "uExtra" })]
	public W_Verej(params __Usual[] x) : base(x)
	{
		__CreateControls();
		FishingForms.Functions.Datumy(this);
		Caption = "Verejné priestranstvo";
		oDCpopis.FillUsing(Global.Functions.G_A_POPIS);
		Menu = new VEREJMENU();
		// Arg index 2 is oServer; a window given a server uses that server instead of opening its
		// own data.
		if (XSharp.RT.Functions.IsNil(Arg(x, 2)))
		{
			Use(Global.Functions.OtvorPoplatok("verej", "34"));
		}
	}

	/// <summary>Leaving a changed field recomputes the tax of the form.</summary>
	public override __Usual PreValidate(params __Usual[] x) => PrepocetDane();
	public virtual __Usual Rôzne_Nová_veta(params __Usual[] x) => FishingForms.Functions.NovaVeta(this);
	public virtual __Usual Rôzne_Obraz(params __Usual[] x) => ViewForm();
	public virtual __Usual Rôzne_Riadok(params __Usual[] x) => ViewTable();
	public override __Usual OK(params __Usual[] x)
	{
		// The tax is recomputed first so that Uloz saves current values even when the last edited
		// field was never left.
		PrepocetDane();
		return FishingForms.Functions.Uloz(this);
	}
	public virtual __Usual Opustiť(params __Usual[] x) => EndWindow();

	/// <summary>The days of period nObdobie (0 the first, 1-10 the others) from its dates, both counted; 0 without both dates.</summary>
	public virtual __Usual VypocetPoctuDni(params __Usual[] x)
	{
		int n = (int)Arg(x, 0);
		// Periods 1 to 10 are found by building the field name, so 3 gives oDCDATUMOD3. A number
		// outside 0 to 10 finds no field, and the call fails.
		__Usual dOd = n == 0 ? oDCdatumod.Value : ((VO.Control)GetType().GetField("oDCDATUMOD" + n, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(this)).Value;
		__Usual dDo = n == 0 ? oDCdatumdo.Value : ((VO.Control)GetType().GetField("oDCDATUMDO" + n, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(this)).Value;
		if (XSharp.RT.Functions.Empty(dOd) || XSharp.RT.Functions.Empty(dDo))
		{
			return 0;
		}
		// Both end days count: 1 March to 10 March is 9 days apart plus 1, giving 10. An end
		// before the start gives 0 rather than a negative count.
		return System.Math.Max(0, (int)((__Date)dDo - (__Date)dOd) + 1);
	}
}
