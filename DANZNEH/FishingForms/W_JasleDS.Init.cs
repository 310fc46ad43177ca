using XSharp;

partial class W_JasleDS
{
	protected VO.SingleLineEdit oDCdatumod1, oDCdatumod2, oDCdatumod3, oDCdatumod4, oDCdatumod5, oDCdatumod6, oDCdatumod7, oDCdatumod8, oDCdatumod9, oDCdatumod10, oDCdatumod11, oDCdatumod12;
	protected VO.SingleLineEdit oDCdatumdo1, oDCdatumdo2, oDCdatumdo3, oDCdatumdo4, oDCdatumdo5, oDCdatumdo6, oDCdatumdo7, oDCdatumdo8, oDCdatumdo9, oDCdatumdo10, oDCdatumdo11, oDCdatumdo12;
	protected VO.SingleLineEdit oDCPOCDNI1, oDCPOCDNI2, oDCPOCDNI3, oDCPOCDNI4, oDCPOCDNI5, oDCPOCDNI6, oDCPOCDNI7, oDCPOCDNI8, oDCPOCDNI9, oDCPOCDNI10, oDCPOCDNI11, oDCPOCDNI12;
	protected VO.SingleLineEdit oDCPausal1, oDCPausal2, oDCPausal3, oDCPausal4, oDCPausal5, oDCPausal6, oDCPausal7, oDCPausal8, oDCPausal9, oDCPausal10, oDCPausal11, oDCPausal12;
	protected VO.SingleLineEdit oDCStrava1, oDCStrava2, oDCStrava3, oDCStrava4, oDCStrava5, oDCStrava6, oDCStrava7, oDCStrava8, oDCStrava9, oDCStrava10, oDCStrava11, oDCStrava12;
	protected VO.SingleLineEdit oDCcelkom1, oDCcelkom2, oDCcelkom3, oDCcelkom4, oDCcelkom5, oDCcelkom6, oDCcelkom7, oDCcelkom8, oDCcelkom9, oDCcelkom10, oDCcelkom11, oDCcelkom12;
	protected VO.SingleLineEdit oDCP_DAN, oDCuhrp_dan, oDCzvysp_dan, oDCspolu;

	/// <summary>W_JasleDS(oOwner, iCtlID, oServer, uExtra): the nursery fees by month; over the year's rows when no server is given.</summary>
	[XSharp.Internal.ClipperCallingConvention(new string[] { "oWindow", "iCtlID", "oServer", "uExtra" })]
	public W_JasleDS(params __Usual[] x) : base(x)
	{
		__CreateControls(typeof(FishingForms.NurseryFormIds), "W_JASLEDS_");
		FishingForms.Functions.Datumy(this);
		Caption = "Jasle";
		Menu = new VEREJMENU();
		if (XSharp.RT.Functions.IsNil(Arg(x, 2)))
		{
			Use(Global.Functions.OtvorPoplatok("jasle", "JAS"));
		}
	}

	// its only fee rule, xxxPrepocetDane, was retired by its author: the form is saved as typed
	public virtual __Usual Rôzne_Nová_veta(params __Usual[] x) => FishingForms.Functions.NovaVeta(this);
	public virtual __Usual Rôzne_Obraz(params __Usual[] x) => ViewForm();
	public virtual __Usual Rôzne_Riadok(params __Usual[] x) => ViewTable();
	public override __Usual OK(params __Usual[] x) => FishingForms.Functions.Uloz(this);
	public virtual __Usual Opustiť(params __Usual[] x) => EndWindow();

	/// <summary>The days from dOd to dDo, both counted; 0 when either is empty or dDo is before dOd.</summary>
	public virtual __Usual VypocetPoctuDni(__Usual dOd, __Usual dDo)
	{
		if (XSharp.RT.Functions.Empty(dOd) || XSharp.RT.Functions.Empty(dDo))
		{
			return 0;
		}
		return System.Math.Max(0, (int)((__Date)dDo - (__Date)dOd) + 1);
	}
}
