/*
 * Builds the bulk interest recalculation dialog, with control IDs taken from DialogUrok1Controls.
 * The two date edits get DatumSpec. The check boxes, labels and buttons are captioned with their
 * control names. The filters cover paid only, unpaid only, nonzero remainder, report only,
 * documents and interruption, alongside a minimum interest edit and a remark combo box. PostInit
 * runs once every control exists.
 */
using XSharp;
using XSharp.Internal;
using VO;

public partial class DialogUrok1
{
	[ClipperCallingConvention(new string[] { "oWindow", "iCtlID", "oServer", "uExtra" })]
	public DialogUrok1(params __Usual[] x) : base(x)
	{
		Caption = "Hromadný prepočet úroku";
		oDCrokspl = new VO.SingleLineEdit(this, POMOCNE.DialogUrok1Controls.DIALOGUROK1_ROKSPL);
		// Only the start and end dates get DatumSpec. The year (rokspl) and minurok edits are
		// plain.
		oDCdatum_od = new VO.SingleLineEdit(this, POMOCNE.DialogUrok1Controls.DIALOGUROK1_DATUM_OD) { FieldSpec = POMOCNE.Functions.DatumSpec };
		oDCdatum = new VO.SingleLineEdit(this, POMOCNE.DialogUrok1Controls.DIALOGUROK1_DATUM) { FieldSpec = POMOCNE.Functions.DatumSpec };
		oDCIbaUhradene = new VO.CheckBox(this, POMOCNE.DialogUrok1Controls.DIALOGUROK1_IBAUHRADENE, __Usual._NIL, __Usual._NIL, "IbaUhradene");
		oDCFixedText1 = new VO.FixedText(this, POMOCNE.DialogUrok1Controls.DIALOGUROK1_FIXEDTEXT1, __Usual._NIL, __Usual._NIL, "FixedText1");
		// The combo box is created with no items.
		oDCpozn = new VO.ComboBox(this, POMOCNE.DialogUrok1Controls.DIALOGUROK1_POZN);
		oDCchkIbaZostava = new VO.CheckBox(this, POMOCNE.DialogUrok1Controls.DIALOGUROK1_CHKIBAZOSTAVA, __Usual._NIL, __Usual._NIL, "chkIbaZostava");
		// These multi-line edits sit alongside the paid-only and report-only options.
		oDCPopisIbaUhradene = new VO.MultiLineEdit(this, POMOCNE.DialogUrok1Controls.DIALOGUROK1_POPISIBAUHRADENE);
		oDCPopisIbaZostava = new VO.MultiLineEdit(this, POMOCNE.DialogUrok1Controls.DIALOGUROK1_POPISIBAZOSTAVA);
		// This check box uses ID 0, while every other control uses a DialogUrok1Controls constant.
		oDCchkIbaTalmelorZostavy = new VO.CheckBox(this, 0, __Usual._NIL, __Usual._NIL, "chkIbaTalmelorZostavy");
		oDCtheFixedText2 = new VO.FixedText(this, POMOCNE.DialogUrok1Controls.DIALOGUROK1_THEFIXEDTEXT2, __Usual._NIL, __Usual._NIL, "theFixedText2");
		oDCtheFixedText1 = new VO.FixedText(this, POMOCNE.DialogUrok1Controls.DIALOGUROK1_THEFIXEDTEXT1, __Usual._NIL, __Usual._NIL, "theFixedText1");
		oCCbtnNavrat = new VO.PushButton(this, POMOCNE.DialogUrok1Controls.DIALOGUROK1_BTNNAVRAT, __Usual._NIL, __Usual._NIL, "Navrat");
		oCCbtnOK = new VO.PushButton(this, POMOCNE.DialogUrok1Controls.DIALOGUROK1_BTNOK, __Usual._NIL, __Usual._NIL, "OK");
		// The chkO and chkd2–chkd4 boxes are captioned with their own names.
		oDCchkO = new VO.CheckBox(this, POMOCNE.DialogUrok1Controls.DIALOGUROK1_CHKO, __Usual._NIL, __Usual._NIL, "chkO");
		oDCchkd4 = new VO.CheckBox(this, POMOCNE.DialogUrok1Controls.DIALOGUROK1_CHKD4, __Usual._NIL, __Usual._NIL, "chkd4");
		oDCchkd2 = new VO.CheckBox(this, POMOCNE.DialogUrok1Controls.DIALOGUROK1_CHKD2, __Usual._NIL, __Usual._NIL, "chkd2");
		oDCtheFixedText3 = new VO.FixedText(this, POMOCNE.DialogUrok1Controls.DIALOGUROK1_THEFIXEDTEXT3, __Usual._NIL, __Usual._NIL, "theFixedText3");
		oDCchkd3 = new VO.CheckBox(this, POMOCNE.DialogUrok1Controls.DIALOGUROK1_CHKD3, __Usual._NIL, __Usual._NIL, "chkd3");
		// The help button is created like the OK and Navrat buttons, with its label as the
		// caption.
		oCCbtnHelp = new VO.PushButton(this, POMOCNE.DialogUrok1Controls.DIALOGUROK1_BTNHELP, __Usual._NIL, __Usual._NIL, "Help");
		oDCIbaNeuhradene = new VO.CheckBox(this, POMOCNE.DialogUrok1Controls.DIALOGUROK1_IBANEUHRADENE, __Usual._NIL, __Usual._NIL, "IbaNeuhradene");
		oDCminurok = new VO.SingleLineEdit(this, POMOCNE.DialogUrok1Controls.DIALOGUROK1_MINUROK);
		oDCtheFixedText4 = new VO.FixedText(this, POMOCNE.DialogUrok1Controls.DIALOGUROK1_THEFIXEDTEXT4, __Usual._NIL, __Usual._NIL, "theFixedText4");
		oDCchkDoklady = new VO.CheckBox(this, POMOCNE.DialogUrok1Controls.DIALOGUROK1_CHKDOKLADY, __Usual._NIL, __Usual._NIL, "chkDoklady");
		oDCIbaNenulovyZvysok = new VO.CheckBox(this, POMOCNE.DialogUrok1Controls.DIALOGUROK1_IBANENULOVYZVYSOK, __Usual._NIL, __Usual._NIL, "IbaNenulovyZvysok");
		oDCchkPrerusenie = new VO.CheckBox(this, POMOCNE.DialogUrok1Controls.DIALOGUROK1_CHKPRERUSENIE, __Usual._NIL, __Usual._NIL, "chkPrerusenie");
		// Runs after all controls exist, with the constructor's arguments.
		PostInit(x);
	}
}
