/*
 * Builds the W_Verej window's browse columns and form controls; each field gets a DataColumn, a
 * SingleLineEdit or both, all keyed by PublicFormIds constants. When the window is opened from
 * another DataWindow without a server of its own, it is bound to that list's server with Use
 * before PostInit, so the form shows the list's current record.
 */
using XSharp;
using XSharp.Internal;

namespace Y4_VEREJNE
{
	public partial class W_Verej : VO.DataWindow
	{
		/// <summary>
		/// Browse-view columns. Most of them share a PublicFormIds constant with an edit in the
		/// form view, so the field shows in both views. rodcis1, VYUZITIE and UMIESTNENIE have only
		/// a column.
		/// </summary>
		private VO.DataColumn oDBdruh, oDBpopis, oDBkorekcia, oDBRODCIS, oDBrodcis1, oDBPRIEZVISKO, oDBVYUZITIE, oDBUMIESTNENIE, oDBDATUMOD, oDBDATUMDO, oDBDNI, oDBVYMERA, oDBSADZBA, oDBP_DAN, oDBuhrp_dan, oDBspolu;
		/// <summary>
		/// Form-view edits. FYZ_SADZBA, ks, MA_DAT, FYZ_MA_DAT, vymera1, perc, ulava and the
		/// balance and submission fields have no column. The txt members are edits here as well,
		/// each built from its own txt id.
		/// </summary>
		private VO.SingleLineEdit oDCdruh, oDCpopis, oDCSADZBA, oDCFYZ_SADZBA, oDCRODCIS, oDCPRIEZVISKO, oDCspolu, oDCks, oDCDATUMDO, oDCDATUMOD, oDCDNI, oDCMA_DAT, oDCFYZ_MA_DAT, oDCVYMERA, oDCvymera1, oDCperc, oDCulava, oDCP_DAN, oDCzvysp_dan, oDCuhrp_dan, oDCzvyspok, oDCPokuty, oDCuhrpok, oDCpopis_ws, oDCtyp_ws, oDCtxttyp_ws, oDCid_upvs, oDCtxtid_upvs, oDCDatumPodania, oDCtxtDatumPodania, oDCCasPodania, oDCtxtCasPodania, oDCFormaVystupu, oDCtxtFormaVystupu, oDCDatumPrevzatia, oDCtxtDatumPrevzatia, oDCDatumNotifikacie, oDCtxtDatumNotifikacie, oDCPocetPriloh, oDCtxtPocetPriloh, oDCSC_KS;
		/// <summary>
		/// korekcia appears as a check box in the form and as a column in the list.
		/// </summary>
		private VO.CheckBox oDCkorekcia;
		private VO.PushButton oCCbtnZobrazPrilohy;
		private VO.GroupBox oDCGroupBox4;

		/// <summary>
		/// x[2] and x[3] are oServer and uExtra, the positions that the binding before PostInit
		/// reads.
		/// </summary>
		[ClipperCallingConvention(new string[] { "oWindow", "iCtlID", "oServer", "uExtra" })]
		public W_Verej(params __Usual[] x) : base(x)
		{
			// The column and the edit for one field are built from the same constant, one per
			// view, e.g. w_verej_druh for both oDBdruh and oDCdruh.
			oDBdruh = new VO.DataColumn(this, Y4_VEREJNE.PublicFormIds.w_verej_druh);
			oDCdruh = new VO.SingleLineEdit(this, Y4_VEREJNE.PublicFormIds.w_verej_druh);
			oDBpopis = new VO.DataColumn(this, Y4_VEREJNE.PublicFormIds.w_verej_popis);
			oDCpopis = new VO.SingleLineEdit(this, Y4_VEREJNE.PublicFormIds.w_verej_popis);
			oDBkorekcia = new VO.DataColumn(this, Y4_VEREJNE.PublicFormIds.w_verej_korekcia);
			oDCkorekcia = new VO.CheckBox(this, Y4_VEREJNE.PublicFormIds.w_verej_korekcia);
			// SADZBA's edit is created here and its column later, between VYMERA and P_DAN; both
			// use w_verej_sadzba.
			oDCSADZBA = new VO.SingleLineEdit(this, Y4_VEREJNE.PublicFormIds.w_verej_sadzba);
			oDCFYZ_SADZBA = new VO.SingleLineEdit(this, Y4_VEREJNE.PublicFormIds.w_verej_fyz_sadzba);
			oDBRODCIS = new VO.DataColumn(this, Y4_VEREJNE.PublicFormIds.w_verej_rodCis);
			oDBrodcis1 = new VO.DataColumn(this, Y4_VEREJNE.PublicFormIds.w_verej_rodCis1);
			oDBPRIEZVISKO = new VO.DataColumn(this, Y4_VEREJNE.PublicFormIds.w_verej_priezvisko);
			oDBVYUZITIE = new VO.DataColumn(this, Y4_VEREJNE.PublicFormIds.w_verej_vyuzitie);
			oDBUMIESTNENIE = new VO.DataColumn(this, Y4_VEREJNE.PublicFormIds.w_verej_umiestnenie);
			oDBDATUMOD = new VO.DataColumn(this, Y4_VEREJNE.PublicFormIds.w_verej_datumOD);
			oDBDATUMDO = new VO.DataColumn(this, Y4_VEREJNE.PublicFormIds.w_verej_datumdo);
			oDBDNI = new VO.DataColumn(this, Y4_VEREJNE.PublicFormIds.w_verej_dni);
			oDBVYMERA = new VO.DataColumn(this, Y4_VEREJNE.PublicFormIds.w_verej_vymera);
			oDBSADZBA = new VO.DataColumn(this, Y4_VEREJNE.PublicFormIds.w_verej_sadzba);
			oDBP_DAN = new VO.DataColumn(this, Y4_VEREJNE.PublicFormIds.w_verej_p_dan);
			oDBuhrp_dan = new VO.DataColumn(this, Y4_VEREJNE.PublicFormIds.w_verej_uhrp_dan);
			oDBspolu = new VO.DataColumn(this, Y4_VEREJNE.PublicFormIds.w_verej_spolu);
			oDCRODCIS = new VO.SingleLineEdit(this, Y4_VEREJNE.PublicFormIds.w_verej_rodCis);
			oDCPRIEZVISKO = new VO.SingleLineEdit(this, Y4_VEREJNE.PublicFormIds.w_verej_priezvisko);
			oDCspolu = new VO.SingleLineEdit(this, Y4_VEREJNE.PublicFormIds.w_verej_spolu);
			oDCks = new VO.SingleLineEdit(this, Y4_VEREJNE.PublicFormIds.w_verej_ks);
			oDCDATUMDO = new VO.SingleLineEdit(this, Y4_VEREJNE.PublicFormIds.w_verej_datumdo);
			oDCDATUMOD = new VO.SingleLineEdit(this, Y4_VEREJNE.PublicFormIds.w_verej_datumOD);
			oDCDNI = new VO.SingleLineEdit(this, Y4_VEREJNE.PublicFormIds.w_verej_dni);
			oDCMA_DAT = new VO.SingleLineEdit(this, Y4_VEREJNE.PublicFormIds.w_verej_ma_dat);
			oDCFYZ_MA_DAT = new VO.SingleLineEdit(this, Y4_VEREJNE.PublicFormIds.w_verej_fyz_ma_dat);
			oDCVYMERA = new VO.SingleLineEdit(this, Y4_VEREJNE.PublicFormIds.w_verej_vymera);
			oDCvymera1 = new VO.SingleLineEdit(this, Y4_VEREJNE.PublicFormIds.w_verej_vymera1);
			oDCperc = new VO.SingleLineEdit(this, Y4_VEREJNE.PublicFormIds.w_verej_perc);
			oDCulava = new VO.SingleLineEdit(this, Y4_VEREJNE.PublicFormIds.w_verej_ulava);
			oDCP_DAN = new VO.SingleLineEdit(this, Y4_VEREJNE.PublicFormIds.w_verej_p_dan);
			oDCzvysp_dan = new VO.SingleLineEdit(this, Y4_VEREJNE.PublicFormIds.w_verej_zvysp_dan);
			oDCuhrp_dan = new VO.SingleLineEdit(this, Y4_VEREJNE.PublicFormIds.w_verej_uhrp_dan);
			oDCzvyspok = new VO.SingleLineEdit(this, Y4_VEREJNE.PublicFormIds.w_verej_zvyspok);
			oDCPokuty = new VO.SingleLineEdit(this, Y4_VEREJNE.PublicFormIds.w_verej_pokuty);
			oDCuhrpok = new VO.SingleLineEdit(this, Y4_VEREJNE.PublicFormIds.w_verej_uhrpok);
			oDCpopis_ws = new VO.SingleLineEdit(this, Y4_VEREJNE.PublicFormIds.w_verej_popis_WS);
			oDCtyp_ws = new VO.SingleLineEdit(this, Y4_VEREJNE.PublicFormIds.w_verej_typ_WS);
			// Built as an edit even though its id is a txt one, like the other txt members down to
			// txtPocetPriloh.
			oDCtxttyp_ws = new VO.SingleLineEdit(this, Y4_VEREJNE.PublicFormIds.w_verej_txttyp_WS);
			oDCid_upvs = new VO.SingleLineEdit(this, Y4_VEREJNE.PublicFormIds.w_verej_id_UPVS);
			oDCtxtid_upvs = new VO.SingleLineEdit(this, Y4_VEREJNE.PublicFormIds.w_verej_txtid_UPVS);
			oDCDatumPodania = new VO.SingleLineEdit(this, Y4_VEREJNE.PublicFormIds.w_verej_datumPodania);
			oDCtxtDatumPodania = new VO.SingleLineEdit(this, Y4_VEREJNE.PublicFormIds.w_verej_txtdatumPodania);
			oDCCasPodania = new VO.SingleLineEdit(this, Y4_VEREJNE.PublicFormIds.w_verej_casPodania);
			oDCtxtCasPodania = new VO.SingleLineEdit(this, Y4_VEREJNE.PublicFormIds.w_verej_txtcasPodania);
			oDCFormaVystupu = new VO.SingleLineEdit(this, Y4_VEREJNE.PublicFormIds.w_verej_formaVystupu);
			oDCtxtFormaVystupu = new VO.SingleLineEdit(this, Y4_VEREJNE.PublicFormIds.w_verej_txtformaVystupu);
			oDCDatumPrevzatia = new VO.SingleLineEdit(this, Y4_VEREJNE.PublicFormIds.w_verej_datumPrevzatia);
			oDCtxtDatumPrevzatia = new VO.SingleLineEdit(this, Y4_VEREJNE.PublicFormIds.w_verej_txtdatumPrevzatia);
			oDCDatumNotifikacie = new VO.SingleLineEdit(this, Y4_VEREJNE.PublicFormIds.w_verej_datumNotifikacie);
			oDCtxtDatumNotifikacie = new VO.SingleLineEdit(this, Y4_VEREJNE.PublicFormIds.w_verej_txtdatumNotifikacie);
			oDCPocetPriloh = new VO.SingleLineEdit(this, Y4_VEREJNE.PublicFormIds.w_verej_pocetPrilOH);
			oDCtxtPocetPriloh = new VO.SingleLineEdit(this, Y4_VEREJNE.PublicFormIds.w_verej_txtpocetPrilOH);
			// The window's only push button; like every other control, its id comes from
			// PublicFormIds.
			oCCbtnZobrazPrilohy = new VO.PushButton(this, Y4_VEREJNE.PublicFormIds.w_verej_btnzobrazprilohy);
			oDCSC_KS = new VO.SingleLineEdit(this, Y4_VEREJNE.PublicFormIds.w_verej_sC_ks);
			// The last control, so everything exists before the binding and PostInit below.
			oDCGroupBox4 = new VO.GroupBox(this, Y4_VEREJNE.PublicFormIds.w_verej_groupBox4);
			// An edit form opened from a list (uExtra) shows the list's record.
			if (x.Length > 3 && x[2].IsNil && __Usual.ToObject(x[3]) is VO.DataWindow oZoznam) Use(oZoznam.Server);
			// Runs after the optional Use. Use is skipped, and PostInit sees the window as the
			// base constructor left it, in three cases: there are three or fewer arguments, a
			// server is passed in x[2], or uExtra is not a DataWindow.
			PostInit(x);
		}
	}
}
