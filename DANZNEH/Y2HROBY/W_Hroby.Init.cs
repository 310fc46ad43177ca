/*
 * Creates every control of the graves window from its resource name, gives the four date edits a
 * date FieldSpec and fills the grave-kind combo, then passes the arguments to PostInit. PostInit,
 * in the form code, hides or shows strana and rozloha according to G_VERSION. When uExtra names a
 * list, PostInit turns this window into that list's edit form and calls NaplnHrob, which writes
 * into these controls, so all of them must exist before that call. The Server override lets this
 * edit form, which gets no server of its own, read the list's row.
 */
using XSharp;
using XSharp.Internal;

public partial class W_Hroby
{
	[ClipperCallingConvention(new string[] { "oWindow", "iCtlID", "oServer", "uExtra" })]
	public W_Hroby(params __Usual[] x) : base(x)
	{
		oDCSC_SADZBA = new VO.FixedText(this, "SC_SADZBA");
		oDCSC_OD1 = new VO.FixedText(this, "SC_OD1");
		oDCSC_DO1 = new VO.FixedText(this, "SC_DO1");
		oDCSC_POZN = new VO.FixedText(this, "SC_POZN");
		oDCRODCIS = new VO.SingleLineEdit(this, "RODCIS");
		oDCRODCIS1 = new VO.SingleLineEdit(this, "RODCIS1");
		// A check box, not an edit: NaplnHrob sets it to whether the record's prav field inexactly
		// equals ".T.".
		oDCPrav = new VO.CheckBox(this, "Prav");
		oDCPRIEZVISKO = new VO.SingleLineEdit(this, "PRIEZVISKO");
		oDCKS = new VO.SingleLineEdit(this, "KS");
		// Holds the grave number as text, because NaplnHrob writes AllTrim(Str(c_hrobu)) into it.
		oDCc_hrobu = new VO.SingleLineEdit(this, "c_hrobu");
		// PostInit hides it for the three G_VERSION values it tests and shows rozloha instead;
		// NaplnHrob and EnableHrob also skip it for those values.
		oDCstrana = new VO.SingleLineEdit(this, "strana");
		// For those versions PrepocetDaneIxrelia takes P_DAN as rozloha times jedcena, e.g. 4 ×
		// 12.50 = 50.00 before EuroOdsekni.
		oDCrozloha = new VO.SingleLineEdit(this, "rozloha");
		oDCjedcena = new VO.SingleLineEdit(this, "jedcena");
		oDCP_DAN = new VO.SingleLineEdit(this, "P_DAN");
		oDCuhrp_dan = new VO.SingleLineEdit(this, "uhrp_dan");
		oDCspolu = new VO.SingleLineEdit(this, "spolu");
		oDCdatumod = new VO.SingleLineEdit(this, "datumod");
		// A date FieldSpec of width 10. PrepocetDane reads datumod with DToC and writes datumdo
		// with CToD. For example, 15.03.2020 gives the year text 2020 from position 7, so an empty
		// datumdo becomes 15.03.2030.
		oDCdatumod.FieldSpec = new VO.FieldSpec(__Usual._NIL, "D", 10, 0);
		oDCdatumdo = new VO.SingleLineEdit(this, "datumdo");
		oDCdatumdo.FieldSpec = new VO.FieldSpec(__Usual._NIL, "D", 10, 0);
		oDCPOZN = new VO.SingleLineEdit(this, "POZN");
		oDCa_rok = new VO.SingleLineEdit(this, "a_rok");
		oDCDATVYST = new VO.SingleLineEdit(this, "DATVYST");
		oDCDATVYST.FieldSpec = new VO.FieldSpec(__Usual._NIL, "D", 10, 0);
		oDCDATSPLAT = new VO.SingleLineEdit(this, "DATSPLAT");
		oDCDATSPLAT.FieldSpec = new VO.FieldSpec(__Usual._NIL, "D", 10, 0);
		oDCGroupBox1 = new VO.GroupBox(this, "GroupBox1");
		oDCGroupBox2 = new VO.GroupBox(this, "GroupBox2");
		oDCGroupBox4 = new VO.GroupBox(this, "GroupBox4");
		oDCFixedText9 = new VO.FixedText(this, "FixedText9");
		oDCFixedText10 = new VO.FixedText(this, "FixedText10");
		oDCFixedText11 = new VO.FixedText(this, "FixedText11");
		oDCFixedText12 = new VO.FixedText(this, "FixedText12");
		oDCFixedText13 = new VO.FixedText(this, "FixedText13");
		oDCFixedText14 = new VO.FixedText(this, "FixedText14");
		// Six numbered person slots (strana, priezv, meno, rodena, datnar, datzosn). NaplnHrob
		// fills all six and EnableHrob unlocks all six, in the same order.
		oDCstrana1 = new VO.SingleLineEdit(this, "strana1");
		oDCpriezv1 = new VO.SingleLineEdit(this, "priezv1");
		oDCmeno1 = new VO.SingleLineEdit(this, "meno1");
		oDCrodena1 = new VO.SingleLineEdit(this, "rodena1");
		oDCdatnar1 = new VO.SingleLineEdit(this, "datnar1");
		oDCdatzosn1 = new VO.SingleLineEdit(this, "datzosn1");
		oDCGroupBox3 = new VO.GroupBox(this, "GroupBox3");
		oDCstrana2 = new VO.SingleLineEdit(this, "strana2");
		oDCpriezv2 = new VO.SingleLineEdit(this, "priezv2");
		oDCmeno2 = new VO.SingleLineEdit(this, "meno2");
		oDCrodena2 = new VO.SingleLineEdit(this, "rodena2");
		oDCdatnar2 = new VO.SingleLineEdit(this, "datnar2");
		oDCdatzosn2 = new VO.SingleLineEdit(this, "datzosn2");
		oDCstrana3 = new VO.SingleLineEdit(this, "strana3");
		oDCpriezv3 = new VO.SingleLineEdit(this, "priezv3");
		oDCmeno3 = new VO.SingleLineEdit(this, "meno3");
		oDCrodena3 = new VO.SingleLineEdit(this, "rodena3");
		oDCdatnar3 = new VO.SingleLineEdit(this, "datnar3");
		oDCdatzosn3 = new VO.SingleLineEdit(this, "datzosn3");
		oDCstrana4 = new VO.SingleLineEdit(this, "strana4");
		oDCpriezv4 = new VO.SingleLineEdit(this, "priezv4");
		oDCmeno4 = new VO.SingleLineEdit(this, "meno4");
		oDCrodena4 = new VO.SingleLineEdit(this, "rodena4");
		oDCdatnar4 = new VO.SingleLineEdit(this, "datnar4");
		oDCdatzosn4 = new VO.SingleLineEdit(this, "datzosn4");
		oDCstrana5 = new VO.SingleLineEdit(this, "strana5");
		oDCpriezv5 = new VO.SingleLineEdit(this, "priezv5");
		oDCmeno5 = new VO.SingleLineEdit(this, "meno5");
		oDCrodena5 = new VO.SingleLineEdit(this, "rodena5");
		oDCdatnar5 = new VO.SingleLineEdit(this, "datnar5");
		oDCdatzosn5 = new VO.SingleLineEdit(this, "datzosn5");
		oDCstrana6 = new VO.SingleLineEdit(this, "strana6");
		oDCpriezv6 = new VO.SingleLineEdit(this, "priezv6");
		oDCmeno6 = new VO.SingleLineEdit(this, "meno6");
		oDCrodena6 = new VO.SingleLineEdit(this, "rodena6");
		oDCdatnar6 = new VO.SingleLineEdit(this, "datnar6");
		oDCdatzosn6 = new VO.SingleLineEdit(this, "datzosn6");
		oDCSC_RODCIS2 = new VO.FixedText(this, "SC_RODCIS2");
		oDCSC_RODCIS1 = new VO.FixedText(this, "SC_RODCIS1");
		oDCGroupBox5 = new VO.GroupBox(this, "GroupBox5");
		oDCSC_RODCIS3 = new VO.FixedText(this, "SC_RODCIS3");
		oDCSC_SALDO1 = new VO.FixedText(this, "SC_SALDO1");
		// The balance edits. PrepocetDane sets zvysp_dan = P_DAN − uhrp_dan and zvyspok = Pokuty −
		// uhrpok, and spolu is their sum. For example, 20 − 5 and 3 − 0 give 15 and 3, so spolu is
		// 18.
		oDCzvyspok = new VO.SingleLineEdit(this, "zvyspok");
		oDCzvysp_dan = new VO.SingleLineEdit(this, "zvysp_dan");
		oDCFixedText27 = new VO.FixedText(this, "FixedText27");
		oDCuhrpok = new VO.SingleLineEdit(this, "uhrpok");
		oDCPokuty = new VO.SingleLineEdit(this, "Pokuty");
		oDCcelkom = new VO.FixedText(this, "celkom");
		oDCGroupBox6 = new VO.GroupBox(this, "GroupBox6");
		oDCGroupBox7 = new VO.GroupBox(this, "GroupBox7");
		// PrepocetDane looks up the trimmed, lower-cased text in G_A_POPIS and takes the price
		// from G_A_PARAM1 at the same position. A text that is not found returns −1, and shows a
		// message if the text is not blank.
		oDCspec_hrobu = new VO.ComboBox(this, "spec_hrobu");
		oDCspec_hrobu.FillUsing(Global.Functions.G_A_POPIS);	// the grave kinds of KOEF "HRO" (NaplnKoef of the opener)
		oDCtxtStrana = new VO.FixedText(this, "txtStrana");
		oDCcintorin = new VO.ComboBox(this, "cintorin");
		oDCtxtRozloha = new VO.FixedText(this, "txtRozloha");
		// In the edit form opened from a list, PostInit replaces this caption with
		// "[Hroby-oprava]".
		Caption = "[Hroby]";
		PostInit(x);
	}

	/// <summary>The edit form (opened with the list as uExtra, without a server of its own) works on the list's row: its commands read the list's server.</summary>
	public override __Usual Server { get => base.Server.IsNil && oAktBrowser != null && oAktBrowser != this ? XSharp.RT.Functions.IVarGet(oAktBrowser, "Server") : base.Server; set => base.Server = value; }
}
