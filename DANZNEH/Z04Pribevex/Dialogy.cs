/*
 * Small modal dialogs that the fee windows create, set up, show and then read back. VyplnOkno,
 * also used as FillWindow, takes a fill expression or the word Euro, a rounding mode and a number
 * of places. It hands the result back only through the shared globals PodmVypln and VyplnBUTTON.
 * DialogPrepocet reports the chosen recalculation mode in its public eDialogprepocet field, and
 * IbaKontrola must be called before show to turn it into a check-only choice. DlgUhrady fills a
 * read-only text list with payment rows when NaplnView is called with a record's two key numbers.
 */
using XSharp;
using XSharp.Internal;
using VO;
using static XSharp.RT.Functions;
using static XSharp.Core.Functions;

// The small dialogs of the fee windows (payer choice, fill, sum, recalculation, progress, payments).

/// <summary>Fill of one column by an expression (PodmVypln) or its conversion to euro; VyplnBUTTON "END" when left.</summary>
public class VyplnOkno : DialogWindow
{
	protected FixedText oDCPole;
	protected SingleLineEdit oDCVyraz, oDCZaokruhlenie, oDCPocetMiest;
	protected PushButton oCCOK, oCCOpustiť;

	[ClipperCallingConvention(new string[] { "oOwner" })]
	public VyplnOkno(params __Usual[] x) : base(Window.Arg(x, 0))
	{
		Caption = "Vyplň";
		oDCPole = new FixedText(this, "Pole");
		oDCVyraz = new SingleLineEdit(this, "Vyraz");
		new FixedText(this, __Usual._NIL, __Usual._NIL, __Usual._NIL, "Zaokrúhlenie (M/D/H)");
		oDCZaokruhlenie = new SingleLineEdit(this, "Zaokruhlenie");
		new FixedText(this, __Usual._NIL, __Usual._NIL, __Usual._NIL, "Počet miest");
		oDCPocetMiest = new SingleLineEdit(this, "PocetMiest");
		oDCZaokruhlenie.TextValue = "M";
		oDCPocetMiest.TextValue = "2";
		oCCOK = new PushButton(this, "OK", __Usual._NIL, __Usual._NIL, "OK");
		oCCOpustiť = new PushButton(this, "Opustiť", __Usual._NIL, __Usual._NIL, "Opustiť");
		// Preset to "END" so that closing the window any way other than OK reads as cancelled to
		// callers, which test VyplnBUTTON after show returns.
		Global.Functions.VyplnBUTTON = "END";
	}

	public virtual __Usual SetText(__Usual cPole) { oDCPole.Caption = "Pole " + AsString(cPole) + " = (výraz alebo Euro)"; return __Usual._NIL; }
	public virtual __Usual Vyraz { get => oDCVyraz.TextValue; set => oDCVyraz.TextValue = AsString(value); }
	/// <summary>
	/// Trimmed and upper-cased, so a typed "m " compares equal to "M" in the caller's rounding
	/// choice.
	/// </summary>
	public virtual __Usual E_Zaokruhlenie => Upper(AllTrim(oDCZaokruhlenie.TextValue));
	/// <summary>
	/// Val of text that is not a number gives 0, and "3" gives 3; the caller builds its Euro
	/// formula only for 2, 3 or 4 places.
	/// </summary>
	public virtual __Usual E_PocetMiest => (int)Val(oDCPocetMiest.TextValue);

	public virtual __Usual OK(params __Usual[] x)
	{
		Global.Functions.PodmVypln = AllTrim(oDCVyraz.TextValue);
		// An OK with an empty expression counts as cancel: PodmVypln becomes empty and VyplnBUTTON
		// stays "END".
		Global.Functions.VyplnBUTTON = Empty(Global.Functions.PodmVypln) ? "END" : "OK";
		return EndDialog(true);
	}

	public virtual __Usual Opustiť(params __Usual[] x)
	{
		Global.Functions.VyplnBUTTON = "END";
		return EndDialog(false);
	}
}

/// <summary>The fill dialog under the name the grave window uses.</summary>
public class FillWindow : VyplnOkno
{
	[ClipperCallingConvention(new string[] { "oOwner" })]
	public FillWindow(params __Usual[] x) : base(x)
	{
	}
}

/// <summary>The choice of a whole recalculation: eDialogprepocet is "Vsetky" (rewrite all), "Zmenene" (changed rows) or "Navrat".</summary>
public class DialogPrepocet : DialogWindow
{
	protected FixedText oDCNadpis;
	protected PushButton oCCVsetky, oCCZmenene, oCCNavrat;
	/// <summary>
	/// Starts as "Navrat" so a dialog closed without pressing a button reads as a return with
	/// nothing done.
	/// </summary>
	public __Usual eDialogprepocet = "Navrat";

	public DialogPrepocet(object oOwner, object cFormat) : base(new __Usual(oOwner))
	{
		Caption = "Celkový prepočet";
		oDCNadpis = new FixedText(this, "Nadpis", __Usual._NIL, __Usual._NIL, "Prepočet " + AsString(new __Usual(cFormat)));
		oCCVsetky = new PushButton(this, "Vsetky", __Usual._NIL, __Usual._NIL, "Prepočítať všetky");
		oCCZmenene = new PushButton(this, "Zmenene", __Usual._NIL, __Usual._NIL, "Prepočítať zmenené");
		oCCNavrat = new PushButton(this, "Navrat", __Usual._NIL, __Usual._NIL, "Návrat");
	}

	/// <summary>Check only: nothing is rewritten, so "all" is not offered.</summary>
	public virtual __Usual IbaKontrola(params __Usual[] x) { oCCVsetky.Hide(); oCCZmenene.Caption = "Kontrola"; return __Usual._NIL; }
	public virtual __Usual Vsetky(params __Usual[] x) { eDialogprepocet = "Vsetky"; return EndDialog(true); }
	public virtual __Usual Zmenene(params __Usual[] x) { eDialogprepocet = "Zmenene"; return EndDialog(true); }
	public virtual __Usual Navrat(params __Usual[] x) { eDialogprepocet = "Navrat"; return EndDialog(false); }
}

/// <summary>The payments of one record of the fee (G_DBUHRADY, rodcis and rodcis1).</summary>
public class DlgUhrady : DialogWindow
{
	protected MultiLineEdit oDCUhrady;
	protected PushButton oCCOK;

	public DlgUhrady(object oOwner) : base(new __Usual(oOwner))
	{
		Caption = "Úhrady";
		oDCUhrady = new MultiLineEdit(this, "Uhrady");
		oCCOK = new PushButton(this, "OK", __Usual._NIL, __Usual._NIL, "OK");
	}

	public virtual __Usual NaplnView(__Usual nRodcis, __Usual nRodcis1)
	{
		// Rows are picked by the record's two key numbers and the first G_INDKS entry. Each row
		// becomes one text line: the date, two spaces, then the sum with two decimals and trimmed
		// (12.5 gives "12.50"), then CRLF.
		var oSel = new SQLSelect("select * from " + Global.Functions.G_DBUHRADY + " where rodcis=? and rodcis1=? and kspopl=?", Global.Functions.oSpojenie1);
		oSel.Execute(nRodcis, nRodcis1, Global.Functions.G_INDKS[0]);
		var oText = new System.Text.StringBuilder();
		// The error check runs again on every pass, so a failing select ends the loop and leaves
		// the text gathered so far.
		while ((bool)UTILDZN.Functions.ShowSelError_xide(false, false, oSel) && !oSel.EoF)
		{
			oText.Append(AsString(oSel.FIELDGET(new __Symbol("datuhr")))).Append("  ").Append(AllTrim(Str(oSel.FIELDGET(new __Symbol("suma")), 15, 2))).Append("\r\n");
			oSel.Skip();
		}
		oSel.Close();
		oDCUhrady.TextValue = oText.ToString();
		return __Usual._NIL;
	}

	public virtual __Usual OK(params __Usual[] x) => EndDialog(true);
}
