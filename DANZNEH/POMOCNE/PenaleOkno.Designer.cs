using XSharp;
using VO;

public partial class PenaleOkno : DataWindow
{
	[XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public virtual __Usual NaplnOknoPrepocet(params __Usual[] args)
	{
		this.oDCRODCIS.Value = Global.Functions.G_RODCIS;
		this.Surname.Value = Global.Functions.G_PRIEZV;
		this.ConstantSymbol2.Value = Global.Functions.G_INDKS[0];
		this.IsValid.Value = XSharp.RT.Functions.__StringEquals(Global.Functions.G_PRAV, ".T.") ? true : false;
		this.oDCpov_rodcis.Value = 0;
		this.RemarkBox.Value = Global.Functions.G_CISELNIK[0];
		this.oDCDATPREP.Value = Global.Functions.G_DATUMDO;
		this.oDCAUTPREPOCET.Value = true;  // automaticky prepocet
		this.oDCmanprepocet.Value = false;
		this.oDCpol_sadzba.Value = false;  // stary
		this.DoubleRateCheck.Value = this.DoubleRate;  // uz je rozhodnute
		this.oDCIbaUhradene.Value = this.P_IbaUhradene;
		this.oDCuhrady.Value = 0;
		this.oDCulava.Value = 0;
		this.oDCdatstorno.Value = "";  // storno penale ak neuhradene
		this.oDCpovpenale.Value = 0;
		this.oDCPEN1.Value = 0;
		this.oDCPEN2.Value = 0;
		this.oDCPEN3.Value = 0;
		this.oDCPEN4.Value = 0;
		this.oDCpen5.Value = 0;
		this.oDCpen6.Value = 0;
		this.oDCpen7.Value = 0;
		this.oDCpen8.Value = 0;
		this.oDCpen9.Value = 0;
		this.oDCpen10.Value = 0;
		this.oDCpen11.Value = 0;
		this.oDCpen12.Value = 0;
		this.RateLow1.Value = 0;
		this.RateLow2.Value = 0;
		this.RateLow3.Value = 0;
		this.RateLow4.Value = 0;
		this.RateLow5.Value = 0;
		this.RateLow6.Value = 0;
		this.RateLow7.Value = 0;
		this.RateLow8.Value = 0;
		this.RateLow9.Value = 0;
		this.RateLow10.Value = 0;
		this.RateLow11.Value = 0;
		this.RateLow12.Value = 0;
		this.RateHigh1.Value = 0;
		this.RateHigh2.Value = 0;
		this.RateHigh3.Value = 0;
		this.RateHigh4.Value = 0;
		this.RateHigh5.Value = 0;
		this.RateHigh6.Value = 0;
		this.RateHigh7.Value = 0;
		this.RateHigh8.Value = 0;
		this.RateHigh9.Value = 0;
		this.RateHigh10.Value = 0;
		this.RateHigh11.Value = 0;
		this.RateHigh12.Value = 0;
		this.oDCsumapen.Value = 0;
		this.Balance.Value = 0;
		this.DaysLate1.Value = 0;
		this.DaysLate2.Value = 0;
		this.DaysLate3.Value = 0;
		this.DaysLate4.Value = 0;
		this.DaysLate5.Value = 0;
		this.DaysLate6.Value = 0;
		this.DaysLate7.Value = 0;
		this.DaysLate8.Value = 0;
		this.DaysLate9.Value = 0;
		this.DaysLate10.Value = 0;
		this.DaysLate11.Value = 0;
		this.DaysLate12.Value = 0;

		if (Global.Functions.G_DANZNEHN || XSharp.RT.Functions.__StringEquals(XSharp.Core.Functions.Upper(Global.Functions.G_DATUM_SANKCNY_UROK), "SPLATKY"))
		{
			this.InstallmentLabel1.Value = "";
			this.InstallmentLabel2.Value = "";
			this.InstallmentLabel3.Value = "";
			this.InstallmentLabel4.Value = "";
		}
		else
		{
			this.InstallmentLabel1.Value = "I.";
			this.InstallmentLabel2.Value = "II.";
			this.InstallmentLabel3.Value = "III.";
			this.InstallmentLabel4.Value = "IV.";
		}
		this.InstallmentLabel5.Value = "";
		this.InstallmentLabel6.Value = "";
		this.InstallmentLabel7.Value = "";
		this.InstallmentLabel8.Value = "";
		this.InstallmentLabel9.Value = "";
		this.InstallmentLabel10.Value = "";
		this.InstallmentLabel11.Value = "";
		this.InstallmentLabel12.Value = "";

		this.oDCzo_sumy1.Value = 0;
		this.oDCzo_sumy2.Value = 0;
		this.oDCzo_sumy3.Value = 0;
		this.oDCzo_sumy4.Value = 0;
		this.oDCzo_sumy5.Value = 0;
		this.oDCzo_sumy6.Value = 0;
		this.oDCzo_sumy7.Value = 0;
		this.oDCzo_sumy8.Value = 0;
		this.oDCzo_sumy9.Value = 0;
		this.oDCzo_sumy10.Value = 0;
		this.oDCzo_sumy11.Value = 0;
		this.oDCzo_sumy12.Value = 0;

		this.InstallmentPaidDate1.Value = "";
		this.InstallmentPaidDate2.Value = "";
		this.InstallmentPaidDate3.Value = "";
		this.InstallmentPaidDate4.Value = "";
		this.InstallmentPaidDate5.Value = "";
		this.InstallmentPaidDate6.Value = "";
		this.InstallmentPaidDate7.Value = "";
		this.InstallmentPaidDate8.Value = "";
		this.InstallmentPaidDate9.Value = "";
		this.InstallmentPaidDate10.Value = "";
		this.InstallmentPaidDate11.Value = "";
		this.InstallmentPaidDate12.Value = "";

		this.oDCdatspl1.Value = "";
		this.oDCdatspl2.Value = "";
		this.oDCdatspl3.Value = "";
		this.oDCdatspl4.Value = "";
		this.oDCdatspl5.Value = "";
		this.oDCdatspl6.Value = "";
		this.oDCdatspl7.Value = "";
		this.oDCdatspl8.Value = "";
		this.oDCdatspl9.Value = "";
		this.oDCdatspl10.Value = "";
		this.oDCdatspl11.Value = "";
		this.oDCdatspl12.Value = "";

		this.InstallmentPaid1.Value = 0;
		this.InstallmentPaid2.Value = 0;
		this.InstallmentPaid3.Value = 0;
		this.InstallmentPaid4.Value = 0;
		this.InstallmentPaid5.Value = 0;
		this.InstallmentPaid6.Value = 0;
		this.InstallmentPaid7.Value = 0;
		this.InstallmentPaid8.Value = 0;
		this.InstallmentPaid9.Value = 0;
		this.InstallmentPaid10.Value = 0;
		this.InstallmentPaid11.Value = 0;
		this.InstallmentPaid12.Value = 0;
		
		if (this.oDCAUTPREPOCET.Value)
		{
			this.PenDisable();
		}


		// Ak je euro, nahodime sumu v euro
		if (Global.Functions.GEuro)
		{
			this.oDCesumapen.Value = DialogUtils.Functions.ZaokrDualSk((__Float)this.oDCsumapen.Value * Global.Functions.GEuroKurz);
			
			this.EuroTotalPaid.Value = DialogUtils.Functions.ZaokrDualSk((__Float)this.oDCuhrady.Value * Global.Functions.GEuroKurz);
			
			this.EuroBalance.Value = DialogUtils.Functions.ZaokrDualSk((__Float)this.Balance.Value * Global.Functions.GEuroKurz);
		}
		return __Usual._NIL;
	}

	[XSharp.Internal.ClipperCallingConvention(new string[] { "pShow" })]
    public virtual __Usual NaplnPreplatkyView(params __Usual[] args)
	{

		SQLSelect oSel = null;
		ListViewItem oItem = null;
		string lc_SQLString = "";
		__Usual pShow = (args != null && args.Length > 0) ? args[0] : __Usual._NIL;

		Global.Functions.G_SUMAKS = new __Array(new __Usual[] { });

		// vycisti co je ak to ma zobrazovat
		if ((bool)pShow)
		{
			oItem = new ListViewItem();
			this.oDCpreplview.DeleteAll();
		}

		if (Global.Functions.G_DANZNEHN)
		{
			if (P_SPL_PREPLATOK > (__Float)0)
			{
				if ((bool)pShow)
				{
					oItem.SetValue(this.P_SPL_PREPLATOK, FormFieldSymbols._preplatok);
					this.oDCpreplview.AddItem(oItem);
				}
				XSharp.RT.Functions.AAdd(Global.Functions.G_SUMAKS, this.P_SPL_PREPLATOK);
			}
			else
			{
				if ((bool)pShow)
				{
					this.oDCpreplview.Hide();
				}

			}
			return this;
		}

		lc_SQLString = "select * from nedopl where " + Global.Functions.G_RokPodmienkaNedopl + " and rodcis=" + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(this.oDCRODCIS.Value)) +
		" and rodcis2=" + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(this.oDCpov_rodcis.Value)) + " and " + Global.Functions.G_KSPodmienka + " and nedopl<0";

		oSel = new SQLSelect(lc_SQLString, Global.Functions.oSpojenie1);
		oSel.Execute();

		if (!DialogUtils.Functions.ShowSelError_xide(false, false, oSel))
		{
			if ((bool)pShow)
			{
				this.oDCpreplview.Hide();
			}
		}
		else
		{
			if ((!(bool)oSel.BoF) && (!(bool)oSel.BoF))
			{
				while (!oSel.EoF)
				{
					if ((bool)pShow)
					{
						oItem.SetValue(oSel.FIELDGET(FormFieldSymbols._rodcis1), FormFieldSymbols._preplrodcis1);
						oItem.SetValue(oSel.FIELDGET(FormFieldSymbols._preplatok), FormFieldSymbols._preplatok);
						oItem.SetValue(oSel.FIELDGET(FormFieldSymbols._rok), FormFieldSymbols._rokprepl);
						this.oDCpreplview.AddItem(oItem);
					}
					XSharp.RT.Functions.AAdd(Global.Functions.G_SUMAKS, oSel.FIELDGET(FormFieldSymbols._preplatok));

					oSel.Skip();
				}
				if ((bool)pShow)
				{
					this.oDCpreplview.Show();
				}
				oSel.Close();
			}
			else
			{
				if ((bool)pShow)
				{
					this.oDCpreplview.Hide();
				}
				oSel.Close();
			}
		}
		
		return this;
	}
	

}
