/*
 * Drives a data window that either lists records in a browser or, when opened with a fourth
 * argument, edits one record in form view and recomputes its amounts. PostInit picks the mode and
 * builds the browser columns, and PreValidate reloads the display, recalculating on entry only
 * when the caption marks edit mode. PrepocetDane keeps the two code fields paired through the
 * global lookup arrays, caches the matched pair in P_DRUH and P_POPIS, and hands the 1-based index
 * to a routine chosen by G_VERSION. ZalmezoPrepocetDane2024 is one such routine and fills the
 * amount and total controls.
 */
using XSharp;
using VO;

namespace Y4_VEREJNE
{
	public partial class W_Verej : DataWindow
	{
		public override __Usual PostInit(params __Usual[] args)
		{
			// The fourth argument selects the mode: NIL gives the browse window, and anything else
			// is kept as oAktBrowser and opens the edit form.
			__Usual uExtra = (args != null && args.Length >= 4) ? args[3] : __Usual._NIL;

			// These three columns are built here and borrow the hyperlabels of their edit
			// controls, so they must exist before PridajStlpceDoBrowsera adds them.
			oDBdruh = new DataColumn(10); oDBdruh.Width = 10; oDBdruh.HyperLabel = oDCdruh.HyperLabel; oDBdruh.Caption = "Druh";
			oDBpopis = new DataColumn(30); oDBpopis.Width = 30; oDBpopis.HyperLabel = oDCpopis.HyperLabel; oDBpopis.Caption = "Popis";
			oDBkorekcia = new DataColumn(10); oDBkorekcia.Width = 10; oDBkorekcia.HyperLabel = oDCkorekcia.HyperLabel; oDBkorekcia.Caption = "Korekcia";

			// The browser is cleared first so that adding the full column set below does not leave
			// earlier columns in place.
			UTILDZN.Functions.VycistiBrowser((DataBrowser)__Usual.ToObject(Browser));
			this.PridajStlpceDoBrowsera();
			if (Global.Functions.GFarby)
			{
				this.NastavFarby();
			}
			// Browse mode keeps the standard browser style and the update menu, and no
			// recalculation runs.
			if (__Usual.__InexactEquals(uExtra, __Usual._NIL))
			{
				XSharp.RT.Functions.__InternalSend(Browser, "SetStandardStyle", 0);
				this.Menu = new __Usual(new Z_UPDATEMENU());
			}
			else
			{
				this.Background = new __Usual(new Brush(new __Usual(new Color(190, 190, 190))));
				// Edit mode keeps the passed object, switches to form view and sets the caption,
				// which PreValidate later compares to decide whether to recalculate.
				oAktBrowser = __Usual.ToObject(uExtra);
				this.ViewAs(new __Symbol("FORMVIEW"));
				this.Menu = new __Usual(new UHRMENU());
				this.Caption = "[Verejné-oprava]";
				this.NaplnVerej();
				// NaplnVerej runs first, so the correction flag is read from the loaded record;
				// when it is set, both rate controls become editable.
				if ((bool)oDCkorekcia.Value)
				{
					oDCSADZBA.ReadOnly = false;
					oDCFYZ_SADZBA.ReadOnly = false;
				}
			}
			return __Usual._NIL;
		}

		public virtual void PridajStlpceDoBrowsera(params __Usual[] args)
		{
			// Columns are added in this order, which is the order they appear in the browser.
			XSharp.RT.Functions.__InternalSend(Browser, "AddColumn", new __Usual(oDBRODCIS));
			XSharp.RT.Functions.__InternalSend(Browser, "AddColumn", new __Usual(oDBrodcis1));
			XSharp.RT.Functions.__InternalSend(Browser, "AddColumn", new __Usual(oDBPRIEZVISKO));
			XSharp.RT.Functions.__InternalSend(Browser, "AddColumn", new __Usual(oDBdruh));
			XSharp.RT.Functions.__InternalSend(Browser, "AddColumn", new __Usual(oDBpopis));
			XSharp.RT.Functions.__InternalSend(Browser, "AddColumn", new __Usual(oDBVYUZITIE));
			XSharp.RT.Functions.__InternalSend(Browser, "AddColumn", new __Usual(oDBUMIESTNENIE));
			XSharp.RT.Functions.__InternalSend(Browser, "AddColumn", new __Usual(oDBDATUMOD));
			XSharp.RT.Functions.__InternalSend(Browser, "AddColumn", new __Usual(oDBDATUMDO));
			XSharp.RT.Functions.__InternalSend(Browser, "AddColumn", new __Usual(oDBDNI));
			XSharp.RT.Functions.__InternalSend(Browser, "AddColumn", new __Usual(oDBVYMERA));
			XSharp.RT.Functions.__InternalSend(Browser, "AddColumn", new __Usual(oDBSADZBA));
			XSharp.RT.Functions.__InternalSend(Browser, "AddColumn", new __Usual(oDBP_DAN));
			XSharp.RT.Functions.__InternalSend(Browser, "AddColumn", new __Usual(oDBuhrp_dan));
			XSharp.RT.Functions.__InternalSend(Browser, "AddColumn", new __Usual(oDBspolu));
			XSharp.RT.Functions.__InternalSend(Browser, "AddColumn", new __Usual(oDBkorekcia));
		}

		public virtual void NastavFarby(params __Usual[] args)
		{
			// Only called when GFarby is true, so the columns and controls keep their default
			// colours otherwise.
			oDBRODCIS.Background 					= new __Usual(Global.Functions.COLOR_PRIMARY_BRUSH);
			oDBPRIEZVISKO.Background 				= new __Usual(Global.Functions.COLOR_PRIMARY_BRUSH);
			oDBspolu.Background 				= new __Usual(Global.Functions.COLOR_SECONDARY_BRUSH);
			oDCRODCIS.Background					= new __Usual(Global.Functions.COLOR_PRIMARY_BRUSH);
			oDCPRIEZVISKO.Background				= new __Usual(Global.Functions.COLOR_PRIMARY_BRUSH);
			oDCspolu.Background				= new __Usual(Global.Functions.COLOR_SECONDARY_BRUSH);
			oDCks.Background				= new __Usual(Global.Functions.COLOR_INFO_BRUSH);
		}

		public virtual __Usual PrepocetDane(params __Usual[] args)
		{
			uint POZ;
			// The trimmed code is compared to the pair cached by the last successful run, so
			// whichever field the user changed drives the lookup of the other.
			if (P_DRUH != XSharp.Core.Functions.AllTrim((string)oDCdruh.Value))
			{
				// AScan returns a 1-based position, or 0 when nothing matches, which is why each
				// array access subtracts one.
				POZ = XSharp.RT.Functions.AScan(Global.Functions.G_A_DRUH, XSharp.Core.Functions.AllTrim((string)oDCdruh.Value));
				if (POZ != 0)
				{
					// G_A_DRUH and G_A_POPIS are used as parallel arrays: a code found at position
					// 3 sets the description to G_A_POPIS[2].
					oDCpopis.Value = Global.Functions.G_A_POPIS[(int)POZ - 1];
				}
			}
			else if (P_POPIS != XSharp.Core.Functions.AllTrim((string)oDCpopis.Value))
			{
				POZ = XSharp.RT.Functions.AScan(Global.Functions.G_A_POPIS, XSharp.Core.Functions.AllTrim((string)oDCpopis.Value));
				if (POZ != 0)
				{
					oDCdruh.Value = Global.Functions.G_A_DRUH[(int)POZ - 1];
				}
			}
			else
			{
				// Neither field changed since the last run, so the index is found again from the
				// description alone. As in the two branches above, this value is trimmed.
				POZ = XSharp.RT.Functions.AScan(Global.Functions.G_A_POPIS, XSharp.Core.Functions.AllTrim((string)oDCpopis.Value));
			}

			// On no match a message is shown and 0 is returned, leaving the cache and all amounts
			// unchanged.
			if (POZ == 0)
			{
				UTILDZN.Functions.OZT("Chyba", oDCdruh.Value + " " + oDCpopis.Value + " sa nenašiel v KOEF");
				return 0;
			}
			else
			{
				// The cache is refreshed only after a match, so a later run can tell which field
				// was edited since.
				P_DRUH = XSharp.Core.Functions.AllTrim((string)Global.Functions.G_A_DRUH[(int)POZ - 1]);
				P_POPIS = XSharp.Core.Functions.AllTrim((string)Global.Functions.G_A_POPIS[(int)POZ - 1]);
			}

			__Float nDani = default(__Float);
			// The routine is chosen by comparing G_VERSION to fixed names, and several names can
			// share one routine; the result is cast to a float.
			if (XSharp.RT.Functions.__StringEquals(Global.Functions.G_VERSION, "ValbeMex"))
			{
				nDani = (__Float)DSPrepocetDane(POZ);
			}
			else if (XSharp.RT.Functions.__StringEquals(Global.Functions.G_VERSION, "Dratadex"))
			{
				nDani = (__Float)DratadexPrepocetDane(POZ);
			}
			else if (XSharp.RT.Functions.__StringEquals(Global.Functions.G_VERSION, "Sylanix"))
			{
				nDani = (__Float)SylanixPrepocetDane(POZ);
			}
			else if (XSharp.RT.Functions.__StringEquals(Global.Functions.G_VERSION, "Obreren"))
			{
				nDani = (__Float)ObrerenPrepocetDane(POZ);
			}
			else if (XSharp.RT.Functions.__StringEquals(Global.Functions.G_VERSION, "Belbelor"))
			{
				nDani = (__Float)BelbelorPrepocetDane(POZ);
			}
			else if (XSharp.RT.Functions.__StringEquals(Global.Functions.G_VERSION, "Talrivik"))
			{
				nDani = (__Float)TalrivikPrepocetDane(POZ);
			}
			else if (XSharp.RT.Functions.__StringEquals(Global.Functions.G_VERSION, "Solvitro"))
			{
				nDani = (__Float)RohoznikPrepocetDane(POZ);
			}
			else if (XSharp.RT.Functions.__StringEquals(Global.Functions.G_VERSION, "Dravelin"))
			{
				nDani = (__Float)DravelinPrepocetDane(POZ);
			}
			else if (XSharp.RT.Functions.__StringEquals(Global.Functions.G_VERSION, "Velrifen"))
			{
				nDani = (__Float)VelrifenPrepocetDane(POZ);
			}
			else if (XSharp.RT.Functions.__StringEquals(Global.Functions.G_VERSION, "Zalmezo"))
			{
				// G_ROK is a string, so Val converts it before the year test; 2024 or later uses
				// the newer routine.
				if (XSharp.RT.Functions.Val(Global.Functions.G_ROK) >= 2024)
				{
					nDani = (__Float)ZalmezoPrepocetDane2024(POZ);
				}
				else
				{
					nDani = (__Float)ZalmezoPrepocetDane(POZ);
				}
			}
			else if (XSharp.RT.Functions.__StringEquals(Global.Functions.G_VERSION, "Pelnevel"))
			{
				nDani = (__Float)WeldatorPrepocetDane(POZ);
			}
			else if (XSharp.RT.Functions.__StringEquals(Global.Functions.G_VERSION, "Elnovo"))
			{
				nDani = (__Float)WeldatorPrepocetDane(POZ);
			}
			else
			{
				// For an unlisted version only a message appears and nDani stays at its default of
				// zero.
				UTILDZN.Functions.OZT(Global.Functions.G_VERSION, "Vezia nebola zaradená do PrepocetDane a Kontrola");
			}
			// The routine's return value is passed on unchanged, so ZalmezoPrepocetDane2024
			// returning -1 for an unknown code reaches the caller as -1.
			return nDani;
		}

		public virtual __Usual ZalmezoPrepocetDane2024(params __Usual[] args)
		{
			// The first argument is the 1-based position that PrepocetDane found.
			__Usual poz = (args != null && args.Length >= 1) ? args[0] : __Usual._NIL;
			if (!(bool)this.oDCkorekcia.Value)
			{
				// Without the correction flag both rates come from G_A_PARAM1 and G_A_PARAM2 at
				// that position, overwriting anything typed.
				this.oDCSADZBA.Value = Global.Functions.G_A_PARAM1[(int)poz - 1];
				this.oDCFYZ_SADZBA.Value = Global.Functions.G_A_PARAM2[(int)poz - 1];
				// Days fall to zero only when both dates are empty.
				if (__Usual.__InexactEquals(this.oDCDATUMDO.Value, __Date.NullDate()) && __Usual.__InexactEquals(this.oDCDATUMOD.Value, __Date.NullDate()))
				{
					this.oDCDNI.Value = 0;
				}
				else
				{
					// The count includes both end dates: from the 1st to the 31st of a month gives
					// 30 + 1 = 31.
					this.oDCDNI.Value = (this.oDCDATUMDO.Value - this.oDCDATUMOD.Value) + 1;
				}
			}
			else
			{
				this.oDCSADZBA.ReadOnly = false;
				this.oDCFYZ_SADZBA.ReadOnly = false;
				this.oDCMA_DAT.ReadOnly = false;
				this.oDCFYZ_MA_DAT.ReadOnly = false;
			}
			// A full leap year of 366 days is counted as 365.
			if (__Usual.__InexactEquals(this.oDCDNI.Value, 366))
			{
				this.oDCDNI.Value = 365;
			}
			if (!(bool)this.oDCkorekcia.Value)
			{
				// In correction mode this block is skipped, so the hand-entered rates and amounts
				// feed the totals as they stand.
				if (XSharp.RT.Functions.__StringEquals(XSharp.RT.Functions.SubStr(this.oDCdruh.Value, 1, 1), "a") || XSharp.RT.Functions.__StringEquals(XSharp.RT.Functions.SubStr(this.oDCdruh.Value, 1, 1), "b") || XSharp.RT.Functions.__StringEquals(XSharp.RT.Functions.SubStr(this.oDCdruh.Value, 1, 1), "c") || XSharp.RT.Functions.__StringEquals(XSharp.RT.Functions.SubStr(this.oDCdruh.Value, 1, 1), "d")
					|| XSharp.RT.Functions.__StringEquals(XSharp.RT.Functions.SubStr(this.oDCdruh.Value, 1, 1), "e") || XSharp.RT.Functions.__StringEquals(XSharp.RT.Functions.SubStr(this.oDCdruh.Value, 1, 1), "f") || XSharp.RT.Functions.__StringEquals(XSharp.RT.Functions.SubStr(this.oDCdruh.Value, 1, 1), "g") || XSharp.RT.Functions.__StringEquals(XSharp.RT.Functions.SubStr(this.oDCdruh.Value, 1, 1), "h") || XSharp.RT.Functions.__StringEquals(XSharp.RT.Functions.SubStr(this.oDCdruh.Value, 1, 1), "i"))
				{
					// The amount is area × days × rate, for example 10 × 31 × 0.5 = 155, passed
					// through EuroOdsekni; the second amount, second area and second rate are
					// zeroed.
					this.oDCMA_DAT.Value = UTILDZN.Functions.EuroOdsekni(this.oDCVYMERA.Value * this.oDCDNI.Value * this.oDCSADZBA.Value);
					this.oDCFYZ_MA_DAT.Value = 0;
					this.oDCvymera1.Value = 0;
					this.oDCFYZ_SADZBA.Value = 0;
				}
				else if (XSharp.RT.Functions.__StringEquals(XSharp.RT.Functions.SubStr(this.oDCdruh.Value, 1, 1), "j") || XSharp.RT.Functions.__StringEquals(XSharp.RT.Functions.SubStr(this.oDCdruh.Value, 1, 1), "k") || XSharp.RT.Functions.__StringEquals(XSharp.RT.Functions.SubStr(this.oDCdruh.Value, 1, 1), "l"))
				{
					this.oDCMA_DAT.Value = UTILDZN.Functions.EuroOdsekni(this.oDCVYMERA.Value * this.oDCDNI.Value * this.oDCSADZBA.Value);
					this.oDCFYZ_MA_DAT.Value = 0;
					this.oDCvymera1.Value = 0;
					this.oDCFYZ_SADZBA.Value = 0;
				}
				else if (XSharp.RT.Functions.__StringEquals(XSharp.RT.Functions.SubStr(this.oDCdruh.Value, 1, 1), "m"))
				{
					this.oDCMA_DAT.Value = UTILDZN.Functions.EuroOdsekni(this.oDCVYMERA.Value * this.oDCDNI.Value * this.oDCSADZBA.Value);
					this.oDCFYZ_MA_DAT.Value = 0;
					this.oDCvymera1.Value = 0;
					this.oDCFYZ_SADZBA.Value = 0;
				}
				else
				{
					// An unknown first letter returns -1 before any total is touched, so the
					// displayed totals keep their earlier values.
					UTILDZN.Functions.OZT("Druh=" + this.oDCdruh.Value, "Neznámy druh");
					return -1;
				}
			}
			// The relief is recomputed only for a positive percentage, otherwise the old relief
			// value is still subtracted below; with amounts of 100 and 0 and 10 percent it is 10.
			if (this.oDCperc.Value > 0)
			{
				this.oDCulava.Value = ((this.oDCMA_DAT.Value + this.oDCFYZ_MA_DAT.Value)) / 100 * this.oDCperc.Value;
			}
			// Continuing the example, the tax becomes 100 − 10 = 90 via EuroOdsekni, then the paid
			// tax and paid fines are subtracted to give the outstanding sums and their total.
			this.oDCP_DAN.Value = this.oDCMA_DAT.Value + this.oDCFYZ_MA_DAT.Value;
			this.oDCP_DAN.Value = UTILDZN.Functions.EuroOdsekni(this.oDCP_DAN.Value - this.oDCulava.Value);
			this.oDCzvysp_dan.Value = this.oDCP_DAN.Value - this.oDCuhrp_dan.Value;
			this.oDCzvyspok.Value = this.oDCPokuty.Value - this.oDCuhrpok.Value;
			this.oDCspolu.Value = UTILDZN.Functions.EuroOdsekni(this.oDCzvysp_dan.Value + this.oDCzvyspok.Value);
			return this.oDCP_DAN.Value;
		}

		public override __Usual PreValidate(params __Usual[] args)
		{
			// VYPLNENI UPVS
			XSharp.RT.Functions.__InternalSend(new __Usual(Global.Functions.oShellOkno), "ShowUpvs", new __Usual(oDCpopis_ws), new __Usual(oDCtyp_ws), new __Usual(oDCtxttyp_ws), new __Usual(oDCid_upvs), new __Usual(oDCtxtid_upvs), new __Usual(oDCDatumPodania), new __Usual(oDCtxtDatumPodania), new __Usual(oDCCasPodania), new __Usual(oDCtxtCasPodania), new __Usual(oDCFormaVystupu), new __Usual(oDCtxtFormaVystupu), __Usual._NIL,
				new __Usual(oDCDatumPrevzatia), new __Usual(oDCtxtDatumPrevzatia), new __Usual(oDCDatumNotifikacie), new __Usual(oDCtxtDatumNotifikacie), new __Usual(oDCPocetPriloh), new __Usual(oDCtxtPocetPriloh), new __Usual(oCCbtnZobrazPrilohy), new __Usual(oDCRODCIS), new __Usual(oDCSC_KS), "Daň za užívanie verejného priestranstva");

			// The shell window's ShowUpvs call comes before the base PreValidate, and the
			// version-specific hiding comes after it.
			base.PreValidate();
			// For this version the second area, second rate, second amount and their group box are
			// hidden, and the second area is also made read-only.
			if (XSharp.RT.Functions.__StringEquals(Global.Functions.G_VERSION, "Belbelor"))
			{
				oDCvymera1.ReadOnly = true;
				oDCvymera1.Hide();
				oDCFYZ_SADZBA.Hide();
				oDCFYZ_MA_DAT.Hide();
				oDCGroupBox4.Hide();
			}

			// The caption set by PostInit marks edit mode; there the values are recalculated on
			// entry and BolaZmena is set true.
			if (__Usual.__InexactEquals(this.Caption, "[Verejné-oprava]"))
			{
				this.PrepocetDane();
				this.BolaZmena = true;
			}
			return __Usual._NIL;
		}
	}
}
