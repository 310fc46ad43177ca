/*
 * Creates every control of the social-benefit fee window and decides where the window's data comes
 * from. The constructor binds each edit, combo, check box, label and group box to its resource id
 * and gives the date edit a date field spec. It then sets the bracketed caption and only after
 * that calls PostInit. PostInit reads uExtra to make the window either a list or an edit form
 * working over another window's list. The Server override lets an edit form that has no server of
 * its own read through that list, so commands written against Server work in both roles.
 */
using XSharp;
using XSharp.Internal;

public partial class JpdfDetailWindow
{
	/// <summary>
	/// x holds the owner window, control id, server and uExtra. It goes unchanged to the base
	/// constructor and to PostInit, which reads uExtra from position four.
	/// </summary>
	[ClipperCallingConvention(new string[] { "oWindow", "iCtlID", "oServer", "uExtra" })]
	public JpdfDetailWindow(params __Usual[] x) : base(x)
	{
		oDCRODCIS = new VO.SingleLineEdit(this, Z04_Pribevex.FormFvFieldIds.W_JPDFV_RODCIS);
		oDCRODCIS1 = new VO.SingleLineEdit(this, Z04_Pribevex.FormFvFieldIds.W_JPDFV_RODCIS1);
		oDCPRIEZVISKO = new VO.SingleLineEdit(this, Z04_Pribevex.FormFvFieldIds.W_JPDFV_PRIEZVISKO);
		oDCKs = new VO.SingleLineEdit(this, Z04_Pribevex.FormFvFieldIds.ConstantSymbolAltId);
		oDCprav = new VO.CheckBox(this, Z04_Pribevex.FormFvFieldIds.W_JPDFV_PRAV);
		oDCzamestnanie = new VO.ComboBox(this, Z04_Pribevex.FormFvFieldIds.W_JPDFV_ZAMESTNANIE);
		oDCstav = new VO.ComboBox(this, Z04_Pribevex.FormFvFieldIds.W_JPDFV_STAV);
		oDCDat_jpd = new VO.SingleLineEdit(this, Z04_Pribevex.FormFvFieldIds.FilingDateAltId);
		// Type "D", width 10 and no decimals make this edit hold a date value. UpdJPDFV casts its
		// Value to a date and tests IsEmpty, which depends on this spec.
		oDCDat_jpd.FieldSpec = new VO.FieldSpec(__Usual._NIL, "D", 10, 0);
		oDCRozhodnutie = new VO.SingleLineEdit(this, Z04_Pribevex.FormFvFieldIds.W_JPDFV_ROZHODNUTIE);
		oDCZaklCislo = new VO.SingleLineEdit(this, Z04_Pribevex.FormFvFieldIds.BaseNumberAltId);
		oDCPravoplatnost = new VO.SingleLineEdit(this, Z04_Pribevex.FormFvFieldIds.W_JPDFV_PRAVOPLATNOST);
		oDCPocetOsob = new VO.SingleLineEdit(this, Z04_Pribevex.FormFvFieldIds.W_JPDFV_POCETOSOB);
		oDCztohodeti = new VO.SingleLineEdit(this, Z04_Pribevex.FormFvFieldIds.ExemptionAltId);
		oDCvybavuje = new VO.ComboBox(this, Z04_Pribevex.FormFvFieldIds.HandlingAltId);
		oDCspecifikacia = new VO.ComboBox(this, Z04_Pribevex.FormFvFieldIds.W_JPDFV_SPECIFIKACIA);
		oDCdavkaHot = new VO.SingleLineEdit(this, Z04_Pribevex.FormFvFieldIds.W_JPDFV_DAVKAHOT);
		oDCdavkaUcet = new VO.SingleLineEdit(this, Z04_Pribevex.FormFvFieldIds.W_JPDFV_DAVKAUCET);
		oDCdavkaTovar = new VO.SingleLineEdit(this, Z04_Pribevex.FormFvFieldIds.W_JPDFV_DAVKATOVAR);
		oDCdavkaStravovanie = new VO.SingleLineEdit(this, Z04_Pribevex.FormFvFieldIds.W_JPDFV_DAVKASTRAVOVANIE);
		oDCdavkaNajom = new VO.SingleLineEdit(this, Z04_Pribevex.FormFvFieldIds.W_JPDFV_DAVKANAJOM);
		oDCdavkaIne = new VO.SingleLineEdit(this, Z04_Pribevex.FormFvFieldIds.W_JPDFV_DAVKAINE);
		oDCpokuty = new VO.SingleLineEdit(this, Z04_Pribevex.FormFvFieldIds.W_JPDFV_POKUTY);
		oDCdavkaspolu = new VO.SingleLineEdit(this, Z04_Pribevex.FormFvFieldIds.W_JPDFV_DAVKASPOLU);
		oDCpozn = new VO.SingleLineEdit(this, Z04_Pribevex.FormFvFieldIds.NoteAltId);
		oDCuhrp_dan = new VO.SingleLineEdit(this, Z04_Pribevex.FormFvFieldIds.PaymentTaxAltId);
		oDCspolu = new VO.SingleLineEdit(this, Z04_Pribevex.FormFvFieldIds.W_JPDFV_SPOLU);
		oDCzvysp_dan = new VO.SingleLineEdit(this, Z04_Pribevex.FormFvFieldIds.BonusTaxAltId);
		oDCuhrpok = new VO.SingleLineEdit(this, Z04_Pribevex.FormFvFieldIds.PaymentCompletedAltId);
		oDCzvyspok = new VO.SingleLineEdit(this, Z04_Pribevex.FormFvFieldIds.BonusAltId);
		oDCFixedText26 = new VO.FixedText(this, Z04_Pribevex.FormFvFieldIds.W_JPDFV_FIXEDTEXT26);
		oDCSC_NAZOV1 = new VO.FixedText(this, Z04_Pribevex.FormFvFieldIds.CompanyNameAltId);
		oDCSC_RODCIS1 = new VO.FixedText(this, Z04_Pribevex.FormFvFieldIds.W_JPDFV_SC_RODCIS1);
		oDCGroupBox16 = new VO.GroupBox(this, Z04_Pribevex.FormFvFieldIds.W_JPDFV_GROUPBOX16);
		oDCtxtrozhodnutie = new VO.FixedText(this, Z04_Pribevex.FormFvFieldIds.W_JPDFV_TXTROZHODNUTIE);
		oDCtxtpozn = new VO.FixedText(this, Z04_Pribevex.FormFvFieldIds.NoteTextAltId);
		oDCtxtDatvystav = new VO.FixedText(this, Z04_Pribevex.FormFvFieldIds.IssueDateTextAltId);
		oDCtxtdavka = new VO.FixedText(this, Z04_Pribevex.FormFvFieldIds.TaxTextAltId);
		oDCtxtuhr = new VO.FixedText(this, Z04_Pribevex.FormFvFieldIds.PaymentTextAltId);
		oDCtxtsaldo = new VO.FixedText(this, Z04_Pribevex.FormFvFieldIds.W_JPDFV_TXTSALDO);
		oDCp_dan = new VO.SingleLineEdit(this, Z04_Pribevex.FormFvFieldIds.PersonTaxAltId);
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
		oDCFixedText17 = new VO.FixedText(this, Z04_Pribevex.FormFvFieldIds.W_JPDFV_FIXEDTEXT17);
		oDCFixedText18 = new VO.FixedText(this, Z04_Pribevex.FormFvFieldIds.W_JPDFV_FIXEDTEXT18);
		oDCFixedText19 = new VO.FixedText(this, Z04_Pribevex.FormFvFieldIds.W_JPDFV_FIXEDTEXT19);
		oDCFixedText20 = new VO.FixedText(this, Z04_Pribevex.FormFvFieldIds.W_JPDFV_FIXEDTEXT20);
		oDCFixedText21 = new VO.FixedText(this, Z04_Pribevex.FormFvFieldIds.W_JPDFV_FIXEDTEXT21);
		oDCFixedText22 = new VO.FixedText(this, Z04_Pribevex.FormFvFieldIds.W_JPDFV_FIXEDTEXT22);
		oDCGroupBox2 = new VO.GroupBox(this, Z04_Pribevex.FormFvFieldIds.W_JPDFV_GROUPBOX2);
		oDCGroupBox3 = new VO.GroupBox(this, Z04_Pribevex.FormFvFieldIds.W_JPDFV_GROUPBOX3);
		oDCFixedText23 = new VO.FixedText(this, Z04_Pribevex.FormFvFieldIds.W_JPDFV_FIXEDTEXT23);
		// The caption must keep its "[...]" form. StavRiadok keeps only the bracketed part and
		// warns when a bracket is missing. PostInit replaces the caption with "[Soc.dávky-oprava]"
		// for an edit form, and PreValidate and MouseButtonDoubleClick test for that text.
		Caption = "[Soc.dávky]";
		// PostInit has to run last because in an edit form it calls NaplnJPDFV, which writes into
		// all the controls created above.
		PostInit(x);
	}

	/// <summary>The edit form (opened with the list as uExtra, without a server of its own) works on the list's row: its commands read the list's server.</summary>
	public override __Usual Server { get => base.Server.IsNil && oAktBrowser != null && oAktBrowser != this ? XSharp.RT.Functions.IVarGet(oAktBrowser, "Server") : base.Server; set => base.Server = value; }
}
