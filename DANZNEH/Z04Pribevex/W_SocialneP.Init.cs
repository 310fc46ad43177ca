/*
 * Builds a third data-entry window captioned [Soc.dávky], bound through FormFvFieldIds constants
 * rather than Form24FieldIds. Some controls are created from a plain string instead of a constant
 * and stored in English-named fields. Six combo boxes odkazanost1 to odkazanost6 appear only on
 * this window, and some labels present on the other two are not created. As on the other windows,
 * PostInit runs last and Server falls back to the Server of oAktBrowser when this window has none.
 */
using XSharp;
using XSharp.Internal;

public partial class W_SocialneP
{
	/// <summary>
	/// Slots of x: owner window, control ID, server, extra value. The array goes to the base
	/// constructor and to PostInit unchanged.
	/// </summary>
	[ClipperCallingConvention(new string[] { "oWindow", "iCtlID", "oServer", "uExtra" })]
	public W_SocialneP(params __Usual[] x) : base(x)
	{
		oDCRODCIS = new VO.SingleLineEdit(this, Z04_Pribevex.FormFvFieldIds.W_JPDFV_RODCIS);
		oDCRODCIS1 = new VO.SingleLineEdit(this, Z04_Pribevex.FormFvFieldIds.W_JPDFV_RODCIS1);
		// A string here takes the place of a FormFvFieldIds constant as the control's resource
		// identifier, so it has to match the name that control has in the layout.
		SurnameEdit = new VO.SingleLineEdit(this, "priezvisko");
		ConstantSymbolEdit = new VO.SingleLineEdit(this, "ks");
		oDCprav = new VO.CheckBox(this, Z04_Pribevex.FormFvFieldIds.W_JPDFV_PRAV);
		oDCzamestnanie = new VO.ComboBox(this, Z04_Pribevex.FormFvFieldIds.W_JPDFV_ZAMESTNANIE);
		oDCstav = new VO.ComboBox(this, Z04_Pribevex.FormFvFieldIds.W_JPDFV_STAV);
		DateEdit = new VO.SingleLineEdit(this, "dat_jpd");
		// Type "D", length 10, no decimals makes DateEdit a date field. It is the only control
		// given a spec here.
		DateEdit.FieldSpec = new VO.FieldSpec(__Usual._NIL, "D", 10, 0);
		oDCRozhodnutie = new VO.SingleLineEdit(this, Z04_Pribevex.FormFvFieldIds.W_JPDFV_ROZHODNUTIE);
		oDCZaklCislo = new VO.SingleLineEdit(this, Z04_Pribevex.FormFvFieldIds.BaseNumberAltId);
		oDCPravoplatnost = new VO.SingleLineEdit(this, Z04_Pribevex.FormFvFieldIds.W_JPDFV_PRAVOPLATNOST);
		oDCPocetOsob = new VO.SingleLineEdit(this, Z04_Pribevex.FormFvFieldIds.W_JPDFV_POCETOSOB);
		ChildBenefitEdit = new VO.SingleLineEdit(this, "ztohodeti");
		HandledByCombo = new VO.ComboBox(this, "vybavuje");
		oDCspecifikacia = new VO.ComboBox(this, Z04_Pribevex.FormFvFieldIds.W_JPDFV_SPECIFIKACIA);
		NoteEdit = new VO.SingleLineEdit(this, "pozn");
		PaidTaxEdit = new VO.SingleLineEdit(this, "uhrp_dan");
		oDCspolu = new VO.SingleLineEdit(this, Z04_Pribevex.FormFvFieldIds.W_JPDFV_SPOLU);
		ExtraTaxEdit = new VO.SingleLineEdit(this, "zvysp_dan");
		oDCpokuty = new VO.SingleLineEdit(this, Z04_Pribevex.FormFvFieldIds.W_JPDFV_POKUTY);
		PaidPenaltiesEdit = new VO.SingleLineEdit(this, "uhrpok");
		ExtraPenaltiesEdit = new VO.SingleLineEdit(this, "zvyspok");
		oDCFixedText26 = new VO.FixedText(this, Z04_Pribevex.FormFvFieldIds.W_JPDFV_FIXEDTEXT26);
		ScNameLabel = new VO.FixedText(this, "ScNameLabel");
		oDCSC_RODCIS1 = new VO.FixedText(this, Z04_Pribevex.FormFvFieldIds.W_JPDFV_SC_RODCIS1);
		oDCGroupBox16 = new VO.GroupBox(this, Z04_Pribevex.FormFvFieldIds.W_JPDFV_GROUPBOX16);
		oDCtxtrozhodnutie = new VO.FixedText(this, Z04_Pribevex.FormFvFieldIds.W_JPDFV_TXTROZHODNUTIE);
		NoteLabel = new VO.FixedText(this, "NoteLabel");
		oDCtxtDatvystav = new VO.FixedText(this, Z04_Pribevex.FormFvFieldIds.IssueDateTextAltId);
		TaxBatchLabel = new VO.FixedText(this, "TaxBatchLabel");
		PaidLabel = new VO.FixedText(this, "PaidLabel");
		oDCtxtsaldo = new VO.FixedText(this, Z04_Pribevex.FormFvFieldIds.W_JPDFV_TXTSALDO);
		TaxOwedEdit = new VO.SingleLineEdit(this, "p_dan");
		oDCfree2 = new VO.SingleLineEdit(this, Z04_Pribevex.FormFvFieldIds.W_JPDFV_FREE2);
		oDCfree1 = new VO.SingleLineEdit(this, Z04_Pribevex.FormFvFieldIds.W_JPDFV_FREE1);
		oDCFixedText9 = new VO.FixedText(this, Z04_Pribevex.FormFvFieldIds.W_JPDFV_FIXEDTEXT9);
		oDCFixedText10 = new VO.FixedText(this, Z04_Pribevex.FormFvFieldIds.W_JPDFV_FIXEDTEXT10);
		oDCFixedText11 = new VO.FixedText(this, Z04_Pribevex.FormFvFieldIds.W_JPDFV_FIXEDTEXT11);
		oDCFixedText12 = new VO.FixedText(this, Z04_Pribevex.FormFvFieldIds.W_JPDFV_FIXEDTEXT12);
		oDCFixedText13 = new VO.FixedText(this, Z04_Pribevex.FormFvFieldIds.W_JPDFV_FIXEDTEXT13);
		oDCFixedText14 = new VO.FixedText(this, Z04_Pribevex.FormFvFieldIds.W_JPDFV_FIXEDTEXT14);
		oDCFixedText15 = new VO.FixedText(this, Z04_Pribevex.FormFvFieldIds.W_JPDFV_FIXEDTEXT15);
		oDCFixedText16 = new VO.FixedText(this, Z04_Pribevex.FormFvFieldIds.W_JPDFV_FIXEDTEXT16);
		oDCFixedText21 = new VO.FixedText(this, Z04_Pribevex.FormFvFieldIds.W_JPDFV_FIXEDTEXT21);
		oDCGroupBox2 = new VO.GroupBox(this, Z04_Pribevex.FormFvFieldIds.W_JPDFV_GROUPBOX2);
		oDCGroupBox3 = new VO.GroupBox(this, Z04_Pribevex.FormFvFieldIds.W_JPDFV_GROUPBOX3);
		// Six combo boxes, each identified by its own string, odkazanost1 to odkazanost6. They are
		// not created on W_JPD24 or W_JPD27.
		oDCodkazanost1 = new VO.ComboBox(this, "odkazanost1");
		oDCodkazanost2 = new VO.ComboBox(this, "odkazanost2");
		oDCodkazanost3 = new VO.ComboBox(this, "odkazanost3");
		oDCodkazanost4 = new VO.ComboBox(this, "odkazanost4");
		oDCodkazanost5 = new VO.ComboBox(this, "odkazanost5");
		oDCodkazanost6 = new VO.ComboBox(this, "odkazanost6");
		TaxBatchLabel1 = new VO.FixedText(this, "TaxBatchLabel1");
		oDCdavkaspolu = new VO.SingleLineEdit(this, Z04_Pribevex.FormFvFieldIds.W_JPDFV_DAVKASPOLU);
		TaxBatchLabel2 = new VO.FixedText(this, "TaxBatchLabel2");
		TaxBatchLabel3 = new VO.FixedText(this, "TaxBatchLabel3");
		TaxBatchLabel4 = new VO.FixedText(this, "TaxBatchLabel4");
		TaxBatchLabel5 = new VO.FixedText(this, "TaxBatchLabel5");
		Caption = "[Soc.dávky]";
		// Called after all controls and the caption exist, with the original argument array.
		PostInit(x);
	}

	/// <summary>The edit form (opened with the list as uExtra, without a server of its own) works on the list's row: its commands read the list's server.</summary>
	public override __Usual Server { get => base.Server.IsNil && oAktBrowser != null && oAktBrowser != this ? XSharp.RT.Functions.IVarGet(oAktBrowser, "Server") : base.Server; set => base.Server = value; }
}
