/*
 * Collects the settings for a batch interest run and hands them back through shared state.
 * PostInit fills in defaults and the description texts. ButtonClick keeps the two description
 * boxes in step with two checkboxes. btnOK checks both dates, then writes some options to the
 * owner's instance variables by name and others to this dialog's public fields. It also sets the
 * globals G_DATUMOD, G_DATUMDO and G_CISELNIK before closing. If the dialog is left without a
 * valid date, G_DATUMDO is set to a fixed default date.
 */
using System;
using XSharp;
#pragma warning disable 1591

using VO;

using static Global.Functions;

/// <summary>
/// The DialogUrok1 class.
/// </summary>
public partial class DialogUrok1 : VO.DialogWindow
{
	protected VO.SingleLineEdit oDCrokspl;

	protected VO.SingleLineEdit oDCdatum_od;

	protected VO.SingleLineEdit oDCdatum;

	protected VO.CheckBox oDCIbaUhradene;

	protected VO.FixedText oDCFixedText1;

	protected VO.ComboBox oDCpozn;

	protected VO.CheckBox oDCchkIbaZostava;

	protected VO.MultiLineEdit oDCPopisIbaUhradene;

	protected VO.MultiLineEdit oDCPopisIbaZostava;

	protected VO.CheckBox oDCchkIbaTalmelorZostavy;

	protected VO.FixedText oDCtheFixedText2;

	protected VO.FixedText oDCtheFixedText1;

	protected VO.PushButton oCCbtnNavrat;

	protected VO.PushButton oCCbtnOK;

	protected VO.CheckBox oDCchkO;

	protected VO.CheckBox oDCchkd4;

	protected VO.CheckBox oDCchkd2;

	protected VO.FixedText oDCtheFixedText3;

	protected VO.CheckBox oDCchkd3;

	protected VO.PushButton oCCbtnHelp;

	protected VO.CheckBox oDCIbaNeuhradene;

	protected VO.SingleLineEdit oDCminurok;

	protected VO.FixedText oDCtheFixedText4;

	protected VO.CheckBox oDCchkDoklady;

	protected VO.CheckBox oDCIbaNenulovyZvysok;

	protected VO.CheckBox oDCchkPrerusenie;

	/// <summary>
	/// Texts for the two description boxes, built in PostInit and chosen between in ButtonClick;
	/// the Ano text goes with the checkbox ticked and the Nie text with it cleared.
	/// </summary>
	protected string P_PopisIbaUhradeneAno;
	protected string P_PopisIbaZostavaAno;

	protected string P_PopisIbaUhradeneNie;
	protected string P_PopisIbaZostavaNie;

	/// <summary>
	/// Results for whoever opened the dialog; they are filled only in btnOK, so they keep their
	/// initial values after a cancel.
	/// </summary>
	public bool p_IbaTalmelorZostavy = false;

	public bool P_CHKD4 = false;
	public bool P_CHKD3 = false;
	public bool P_CHKD2 = false;
	public bool P_CHKO = false;
	public int P_ROKSPL = 0;
	/// <summary>
	/// Taken from oDCminurok, which PostInit sets to 3.
	/// </summary>
	public XSharp.__Float P_MINUROK;
	public bool P_CHKDOKLADY = false;
	public bool p_IbaNenulovyZvysok = false;
	public bool p_Prerusenie = false;

	[XSharp.Internal.ClipperCallingConvention(new string[] { })]
	public virtual __Usual btnHelp(params __Usual[] x)
	{
		DialogUtils.Functions.btnHelp("rtfHelp_HromadnyUrok1.rtf");

		return new __Usual(this);
	}

	[XSharp.Internal.ClipperCallingConvention(new string[] { })]
	public virtual __Usual btnNavrat(params __Usual[] x)
	{
		// Gives G_DATUMDO the same fixed default as the date-error paths and Close.
		G_DATUMDO = XSharp.RT.Functions.CToD("01.01.2099");
		this.EndDialog();

		return new __Usual(this);
	}

	[XSharp.Internal.ClipperCallingConvention(new string[] { })]
	public virtual __Usual btnOK(params __Usual[] x)
	{
		VO.TextBox cMsg;
		// Both dates are read as trimmed text; CToD gives an empty date for text it cannot parse,
		// which the checks below catch.
		G_DATUMOD = XSharp.RT.Functions.CToD(XSharp.Core.Functions.AllTrim((string)this.oDCdatum_od.TextValue));
		G_DATUMDO = XSharp.RT.Functions.CToD(XSharp.Core.Functions.AllTrim((string)this.oDCdatum.TextValue));

		if (G_DATUMOD.IsEmpty)
		{
			DialogUtils.Functions.OZT("Nesprávny dátum OD", this.oDCdatum_od.TextValue);
			G_DATUMDO = XSharp.RT.Functions.CToD("01.01.2099");
			return __Usual._NIL;
		}

		if (G_DATUMDO.IsEmpty)
		{
			DialogUtils.Functions.OZT("Nesprávny dátum prepočtu", this.oDCdatum.TextValue);
			G_DATUMDO = XSharp.RT.Functions.CToD("01.01.2099");
			return __Usual._NIL;
		}

		// IVarPut sets instance variables on the owner by name, so the owner must have
		// P_IbaUhradene, P_IbaNeuhradene, P_IbaZostava and P_IbaNenulovyZvysok.
		XSharp.RT.Functions.IVarPut(__Usual.ToObject(this.Owner), "P_IbaUhradene", oDCIbaUhradene.Value);
		XSharp.RT.Functions.IVarPut(__Usual.ToObject(this.Owner), "P_IbaNeuhradene", oDCIbaNeuhradene.Value);
		XSharp.RT.Functions.IVarPut(__Usual.ToObject(this.Owner), "P_IbaZostava", oDCchkIbaZostava.Value);
		p_Prerusenie = (bool)oDCchkPrerusenie.Value;
		p_IbaTalmelorZostavy = (bool)oDCchkIbaTalmelorZostavy.Value;

		XSharp.RT.Functions.IVarPut(__Usual.ToObject(this.Owner), "P_IbaNenulovyZvysok", oDCIbaNenulovyZvysok.Value);

		P_CHKD4 = (bool)oDCchkd4.Value;
		P_CHKD3 = (bool)oDCchkd3.Value;
		P_CHKD2 = (bool)oDCchkd2.Value;
		P_CHKO = (bool)oDCchkO.Value;
		P_ROKSPL = (int)oDCrokspl.Value;

		P_MINUROK = (XSharp.__Float)oDCminurok.Value;
		P_CHKDOKLADY = (bool)oDCchkDoklady.Value;

		// Reads back the P_IbaZostava value just written. The confirmation is asked only when
		// records will be created, not for a report-only run.
		if (!XSharp.RT.Functions.IVarGet(__Usual.ToObject(this.Owner), "P_IbaZostava"))
		{
			cMsg = new VO.TextBox(new __Usual(this), "Vytvorenie záznamov sankčného úroku", "Chceš naozaj vytvoriť záznamy sankčného úroku ?");
			cMsg.Type = 36;

			// Any answer other than the one checked for returns without ending the dialog. The
			// values already copied above stay set.
			if ((int)cMsg.Show() != 6)
			{
				return __Usual._NIL;
			}
		}

		// Replaces G_CISELNIK with a new one-element array holding the chosen note text.
		G_CISELNIK = new __Array();
		XSharp.RT.Functions.AAdd(G_CISELNIK, oDCpozn.Value);

		this.EndDialog();

		return new __Usual(this);
	}

	[XSharp.Internal.ClipperCallingConvention(new string[] { "oControlEvent" })]
	public override __Usual ButtonClick(params __Usual[] x)
	{
		// Each handler takes its optional argument from the params array and uses NIL when it is
		// missing.
		__Usual oControlEvent = x != null && x.Length >= 1 ? x[0] : __Usual._NIL;

		base.ButtonClick(oControlEvent);

		// Runs after every button click, so ticking either checkbox updates its description at
		// once.
		if ((bool)oDCIbaUhradene.Value)
		{
			oDCPopisIbaUhradene.Value = P_PopisIbaUhradeneAno;
		}
		else
		{
			oDCPopisIbaUhradene.Value = P_PopisIbaUhradeneNie;
		}

		if ((bool)oDCchkIbaZostava.Value)
		{
			oDCPopisIbaZostava.Value = P_PopisIbaZostavaAno;
		}
		else
		{
			oDCPopisIbaZostava.Value = P_PopisIbaZostavaNie;
		}

		return __Usual._NIL;
	}

	[XSharp.Internal.ClipperCallingConvention(new string[] { "oEvent" })]
	public override __Usual Close(params __Usual[] x)
	{
		__Usual oEvent = x != null && x.Length >= 1 ? x[0] : __Usual._NIL;

		base.Close(oEvent);

		// A cancelled or closed dialog with no date still leaves G_DATUMDO set; a date set by a
		// successful btnOK is kept.
		if (G_DATUMDO == XSharp.RT.Functions.CToD(""))
		{
			G_DATUMDO = XSharp.RT.Functions.CToD("01.01.2099");
		}

		return __Usual._NIL;
	}

	[XSharp.Internal.ClipperCallingConvention(new string[] { "oParent", "uExtra" })]
	public override __Usual PostInit(params __Usual[] x)
	{
		// uExtra is the second init argument. When it equals "IbaZostava", the report-only option
		// is forced on and locked.
		__Usual uExtra = x != null && x.Length >= 2 ? x[1] : __Usual._NIL;

		// The from-date defaults to the first day of the year held in G_ROK, and the calculation
		// date defaults to today.
		oDCdatum_od.Value = "01.01." + G_ROK;

		oDCdatum.Value = XSharp.RT.Functions.DToC(XSharp.RT.Functions.Today());
		// Val turns the year text in G_ROK into a number for oDCrokspl.
		oDCrokspl.Value = XSharp.RT.Functions.Val(G_ROK);

		oDCIbaUhradene.Value = true;
		oDCIbaNenulovyZvysok.Value = false;

		oDCchkPrerusenie.Value = false;
		oDCminurok.Value = 3;

		if (__Usual.__InexactEquals(uExtra, "IbaZostava"))
		{
			oDCchkIbaZostava.Value = true;
			oDCchkIbaZostava.Disable();
		}
		else
		{
			oDCchkIbaZostava.Value = false;
		}

		// For one specific G_VERSION value with a ZMLUVY format, the D2 and O options start
		// ticked.
		if (G_VERSION == "Ixtevik" && __Usual.__InexactEquals(G_FORMAT_BEZ_ROK[0], "ZMLUVY"))
		{
			oDCchkd2.Value = true;
			oDCchkO.Value = true;
		}

		// The note combo gets a single item built from the year and selects it.
		oDCpozn.AddItem("Sankčný úrok " + G_ROK);
		oDCpozn.Value = "Sankčný úrok " + G_ROK;

		P_PopisIbaUhradeneAno = "Výpočet úroku sa bude vykonávať iba pre uhradené splátky " + "\r\n";
		P_PopisIbaUhradeneNie = "Výpočet úroku sa bude vykonávať pre všetkých daňovníkov v aktuálnom výbere.";

		P_PopisIbaZostavaAno = "Vytvorenie zostavy predpokladaných úrokov." + "\r\n" + "\r\n";
		P_PopisIbaZostavaAno += "D2,D3,D4-pri výpočte úroku platí Základná úroková sadzba ECB platná v dni vzniku úroku." + "\r\n" + "\r\n";
		P_PopisIbaZostavaAno += "O-pri výpočte úroku platí zadaná sadzba za deň omeškania." + "\r\n" + "\r\n";

		P_PopisIbaZostavaNie = "Vytvorenie záznamov úrokov." + "\r\n";
		P_PopisIbaZostavaNie += "D2,D3,D4-pri výpočte úroku platí Základná úroková sadzba ECB platná v dni vzniku úroku." + "\r\n";
		P_PopisIbaZostavaNie += "O-pri výpočte úroku platí zadaná sadzba za deň omeškania." + "\r\n" + "\r\n";
		P_PopisIbaZostavaNie += "!!! Vytvorené záznamy je možné upraviť manuálne " + "\r\n";

		// IbaUhradene starts ticked, so its box starts with the Ano text.
		oDCPopisIbaUhradene.Value = P_PopisIbaUhradeneAno;
		oDCPopisIbaZostava.Value = P_PopisIbaZostavaAno;

		return __Usual._NIL;
	}
}
