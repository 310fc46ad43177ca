/*
 * Builds a second data-entry window captioned [Soc.dávky]. It creates exactly the same controls on
 * the same W_JPD24 constants of Form24FieldIds, so both windows share one control layout and the
 * same field IDs. The constructor forwards its four Clipper-style arguments to the base window,
 * creates every control, sets the caption and calls PostInit last. Like W_JPD24, its Server
 * property borrows the Server of oAktBrowser when the window has none and oAktBrowser is another
 * window.
 */
using XSharp;
using XSharp.Internal;

public partial class W_JPD27
{
	/// <summary>
	/// x holds up to four positional values: owner window, control ID, server and extra value. They
	/// reach the base constructor and PostInit untouched.
	/// </summary>
	[ClipperCallingConvention(new string[] { "oWindow", "iCtlID", "oServer", "uExtra" })]
	public W_JPD27(params __Usual[] x) : base(x)
	{
		// The constants come from the W_JPD24 set of Form24FieldIds. A constant changed there
		// changes both windows at once.
		oDCRODCIS = new VO.SingleLineEdit(this, Z04_Pribevex.Form24FieldIds.W_JPD24_RODCIS);
		oDCRODCIS1 = new VO.SingleLineEdit(this, Z04_Pribevex.Form24FieldIds.W_JPD24_RODCIS1);
		oDCPRIEZVISKO = new VO.SingleLineEdit(this, Z04_Pribevex.Form24FieldIds.W_JPD24_PRIEZVISKO);
		oDCKs = new VO.SingleLineEdit(this, Z04_Pribevex.Form24FieldIds.ConstantSymbolId);
		oDCprav = new VO.CheckBox(this, Z04_Pribevex.Form24FieldIds.W_JPD24_PRAV);
		oDCzamestnanie = new VO.ComboBox(this, Z04_Pribevex.Form24FieldIds.W_JPD24_ZAMESTNANIE);
		oDCstav = new VO.ComboBox(this, Z04_Pribevex.Form24FieldIds.W_JPD24_STAV);
		oDCDat_jpd = new VO.SingleLineEdit(this, Z04_Pribevex.Form24FieldIds.FilingDateId);
		// Field spec type "D", length 10, zero decimals, makes this edit hold a date. No other
		// control here is given a spec.
		oDCDat_jpd.FieldSpec = new VO.FieldSpec(__Usual._NIL, "D", 10, 0);
		oDCRozhodnutie = new VO.SingleLineEdit(this, Z04_Pribevex.Form24FieldIds.W_JPD24_ROZHODNUTIE);
		oDCZaklCislo = new VO.SingleLineEdit(this, Z04_Pribevex.Form24FieldIds.BaseNumberId);
		oDCPravoplatnost = new VO.SingleLineEdit(this, Z04_Pribevex.Form24FieldIds.W_JPD24_PRAVOPLATNOST);
		oDCPocetOsob = new VO.SingleLineEdit(this, Z04_Pribevex.Form24FieldIds.W_JPD24_POCETOSOB);
		oDCztohodeti = new VO.SingleLineEdit(this, Z04_Pribevex.Form24FieldIds.ExemptionId);
		oDCvybavuje = new VO.ComboBox(this, Z04_Pribevex.Form24FieldIds.HandlingId);
		oDCspecifikacia = new VO.ComboBox(this, Z04_Pribevex.Form24FieldIds.W_JPD24_SPECIFIKACIA);
		oDCdavkaHot = new VO.SingleLineEdit(this, Z04_Pribevex.Form24FieldIds.W_JPD24_DAVKAHOT);
		oDCdavkaUcet = new VO.SingleLineEdit(this, Z04_Pribevex.Form24FieldIds.W_JPD24_DAVKAUCET);
		oDCdavkaTovar = new VO.SingleLineEdit(this, Z04_Pribevex.Form24FieldIds.W_JPD24_DAVKATOVAR);
		oDCdavkaStravovanie = new VO.SingleLineEdit(this, Z04_Pribevex.Form24FieldIds.W_JPD24_DAVKASTRAVOVANIE);
		oDCdavkaNajom = new VO.SingleLineEdit(this, Z04_Pribevex.Form24FieldIds.W_JPD24_DAVKANAJOM);
		oDCdavkaIne = new VO.SingleLineEdit(this, Z04_Pribevex.Form24FieldIds.W_JPD24_DAVKAINE);
		oDCpokuty = new VO.SingleLineEdit(this, Z04_Pribevex.Form24FieldIds.W_JPD24_POKUTY);
		oDCdavkaspolu = new VO.SingleLineEdit(this, Z04_Pribevex.Form24FieldIds.W_JPD24_DAVKASPOLU);
		oDCpozn = new VO.SingleLineEdit(this, Z04_Pribevex.Form24FieldIds.NoteId);
		oDCuhrp_dan = new VO.SingleLineEdit(this, Z04_Pribevex.Form24FieldIds.PaymentTaxId);
		oDCspolu = new VO.SingleLineEdit(this, Z04_Pribevex.Form24FieldIds.W_JPD24_SPOLU);
		oDCzvysp_dan = new VO.SingleLineEdit(this, Z04_Pribevex.Form24FieldIds.BonusTaxId);
		oDCuhrpok = new VO.SingleLineEdit(this, Z04_Pribevex.Form24FieldIds.PaymentCompletedId);
		oDCzvyspok = new VO.SingleLineEdit(this, Z04_Pribevex.Form24FieldIds.BonusId);
		// The remaining controls are labels and group boxes. They are bound the same way and carry
		// no field spec.
		oDCFixedText26 = new VO.FixedText(this, Z04_Pribevex.Form24FieldIds.W_JPD24_FIXEDTEXT26);
		oDCSC_NAZOV1 = new VO.FixedText(this, Z04_Pribevex.Form24FieldIds.CompanyNameId);
		oDCSC_RODCIS1 = new VO.FixedText(this, Z04_Pribevex.Form24FieldIds.W_JPD24_SC_RODCIS1);
		oDCGroupBox16 = new VO.GroupBox(this, Z04_Pribevex.Form24FieldIds.W_JPD24_GROUPBOX16);
		oDCtxtrozhodnutie = new VO.FixedText(this, Z04_Pribevex.Form24FieldIds.W_JPD24_TXTROZHODNUTIE);
		oDCtxtpozn = new VO.FixedText(this, Z04_Pribevex.Form24FieldIds.NoteTextId);
		oDCtxtDatvystav = new VO.FixedText(this, Z04_Pribevex.Form24FieldIds.IssueDateTextId);
		oDCtxtdavka = new VO.FixedText(this, Z04_Pribevex.Form24FieldIds.TaxTextId);
		oDCtxtuhr = new VO.FixedText(this, Z04_Pribevex.Form24FieldIds.PaymentTextId);
		oDCtxtsaldo = new VO.FixedText(this, Z04_Pribevex.Form24FieldIds.W_JPD24_TXTSALDO);
		oDCp_dan = new VO.SingleLineEdit(this, Z04_Pribevex.Form24FieldIds.PersonTaxId);
		oDCfree2 = new VO.SingleLineEdit(this, Z04_Pribevex.Form24FieldIds.W_JPD24_FREE2);
		oDCfree1 = new VO.SingleLineEdit(this, Z04_Pribevex.Form24FieldIds.W_JPD24_FREE1);
		oDCFixedText9 = new VO.FixedText(this, Z04_Pribevex.Form24FieldIds.W_JPD24_FIXEDTEXT9);
		oDCFixedText10 = new VO.FixedText(this, Z04_Pribevex.Form24FieldIds.W_JPD24_FIXEDTEXT10);
		oDCFixedText11 = new VO.FixedText(this, Z04_Pribevex.Form24FieldIds.W_JPD24_FIXEDTEXT11);
		oDCFixedText12 = new VO.FixedText(this, Z04_Pribevex.Form24FieldIds.W_JPD24_FIXEDTEXT12);
		oDCFixedText13 = new VO.FixedText(this, Z04_Pribevex.Form24FieldIds.W_JPD24_FIXEDTEXT13);
		oDCFixedText14 = new VO.FixedText(this, Z04_Pribevex.Form24FieldIds.W_JPD24_FIXEDTEXT14);
		oDCFixedText15 = new VO.FixedText(this, Z04_Pribevex.Form24FieldIds.W_JPD24_FIXEDTEXT15);
		oDCFixedText16 = new VO.FixedText(this, Z04_Pribevex.Form24FieldIds.W_JPD24_FIXEDTEXT16);
		oDCFixedText17 = new VO.FixedText(this, Z04_Pribevex.Form24FieldIds.W_JPD24_FIXEDTEXT17);
		oDCFixedText18 = new VO.FixedText(this, Z04_Pribevex.Form24FieldIds.W_JPD24_FIXEDTEXT18);
		oDCFixedText19 = new VO.FixedText(this, Z04_Pribevex.Form24FieldIds.W_JPD24_FIXEDTEXT19);
		oDCFixedText20 = new VO.FixedText(this, Z04_Pribevex.Form24FieldIds.W_JPD24_FIXEDTEXT20);
		oDCFixedText21 = new VO.FixedText(this, Z04_Pribevex.Form24FieldIds.W_JPD24_FIXEDTEXT21);
		oDCFixedText22 = new VO.FixedText(this, Z04_Pribevex.Form24FieldIds.W_JPD24_FIXEDTEXT22);
		oDCGroupBox2 = new VO.GroupBox(this, Z04_Pribevex.Form24FieldIds.W_JPD24_GROUPBOX2);
		oDCGroupBox3 = new VO.GroupBox(this, Z04_Pribevex.Form24FieldIds.W_JPD24_GROUPBOX3);
		oDCFixedText23 = new VO.FixedText(this, Z04_Pribevex.Form24FieldIds.W_JPD24_FIXEDTEXT23);
		// Set before PostInit, so PostInit sees [Soc.dávky] as the starting title.
		Caption = "[Soc.dávky]";
		// Must stay the last statement: it gets the original argument array, and every control it
		// may touch is created above.
		PostInit(x);
	}

	/// <summary>The edit form (opened with the list as uExtra, without a server of its own) works on the list's row: its commands read the list's server.</summary>
	public override __Usual Server { get => base.Server.IsNil && oAktBrowser != null && oAktBrowser != this ? XSharp.RT.Functions.IVarGet(oAktBrowser, "Server") : base.Server; set => base.Server = value; }
}
