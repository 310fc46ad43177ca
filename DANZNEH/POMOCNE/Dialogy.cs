using System.Linq;
using XSharp;
using XSharp.Internal;
using VO;

/// <summary>The one-value input dialog: SetText(cPrompt), SetValue(cValue), show; the answer in P_DIALOG1 ("_NAVRAT" when cancelled), P_DIALOG2 "OK" when confirmed.</summary>
public class Dialog1 : DialogWindow
{
	public __Usual P_DIALOG1 = "", P_DIALOG2 = "";
	protected FixedText oDCText;
	protected SingleLineEdit oDCHodnota;

	[ClipperCallingConvention(new string[] { "oOwner" })]
	public Dialog1(params __Usual[] x) : base(x)
	{
		oDCText = new FixedText(this, 100, __Usual._NIL, __Usual._NIL, "");
		oDCHodnota = new SingleLineEdit(this, 101);
		new PushButton(this, "PBOK", __Usual._NIL, __Usual._NIL, "OK");
		new PushButton(this, "PBNAVRAT", __Usual._NIL, __Usual._NIL, "Návrat");
	}

	public virtual __Usual SetText(__Usual cText) { oDCText.Caption = cText; return __Usual._NIL; }
	public virtual __Usual SetValue(__Usual uValue) { oDCHodnota.TextValue = XSharp.RT.Functions.IsNil(uValue) ? "" : XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.AsString(uValue)); return __Usual._NIL; }

	public virtual __Usual PBOK(params __Usual[] x)
	{
		P_DIALOG1 = oDCHodnota.TextValue;
		P_DIALOG2 = "OK";
		return EndDialog(true);
	}

	public virtual __Usual PBNAVRAT(params __Usual[] x)
	{
		P_DIALOG1 = "_NAVRAT";
		P_DIALOG2 = "";
		return EndDialog(false);
	}
}

/// <summary>The dialog for a payer's variable symbol: SetText(cValue), show; the symbol in P_RODCIS (0 when cancelled), and in G_RODCIS when that was empty.</summary>
public class Dialog : DialogWindow
{
	public __Usual P_RODCIS = 0;
	protected SingleLineEdit oDCRodcis;

	[ClipperCallingConvention(new string[] { "oOwner" })]
	public Dialog(params __Usual[] x) : base(x)
	{
		Caption = "Variabilný symbol";
		new FixedText(this, 100, __Usual._NIL, __Usual._NIL, "Variabilný symbol");
		oDCRodcis = new SingleLineEdit(this, 101);
		new PushButton(this, "PBOK", __Usual._NIL, __Usual._NIL, "OK");
		new PushButton(this, "PBNAVRAT", __Usual._NIL, __Usual._NIL, "Návrat");
	}

	public virtual __Usual SetText(__Usual cText) { oDCRodcis.TextValue = XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.AsString(cText)); return __Usual._NIL; }

	public virtual __Usual PBOK(params __Usual[] x)
	{
		P_RODCIS = (int)XSharp.RT.Functions.Val(oDCRodcis.TextValue);
		// the symbol becomes the current payer only for the callers that ask for one (they show the dialog with G_RODCIS empty);
		// the owner changes read P_RODCIS and keep the payer whose list they work in
		if (XSharp.RT.Functions.Empty(Global.Functions.G_RODCIS)) Global.Functions.G_RODCIS = P_RODCIS;
		return EndDialog(true);
	}

	public virtual __Usual PBNAVRAT(params __Usual[] x)
	{
		P_RODCIS = 0;
		return EndDialog(false);
	}
}

/// <summary>The sum of a column: SetText(nSuma), show.</summary>
public class SumaDlg : DialogWindow
{
	protected FixedText oDCSuma;

	[ClipperCallingConvention(new string[] { "oOwner" })]
	public SumaDlg(params __Usual[] x) : base(x)
	{
		Caption = "Suma";
		oDCSuma = new FixedText(this, 100, __Usual._NIL, __Usual._NIL, "");
		new PushButton(this, "PBOK", __Usual._NIL, __Usual._NIL, "OK");
	}

	public virtual __Usual SetText(__Usual uSuma) { oDCSuma.Caption = uSuma.IsNumeric ? XSharp.RT.Functions.Str(uSuma, 17, 2) : XSharp.RT.Functions.AsString(uSuma); return __Usual._NIL; }
	public virtual __Usual PBOK(params __Usual[] x) => EndDialog(true);
}

/// <summary>The progress note of a long run: Show, info(cLine1, cLine2) per step, EndWindow.</summary>
public class TestOznam : AppWindow
{
	protected FixedText oDCText, oDCText2;

	[ClipperCallingConvention(new string[] { "oOwner" })]
	public TestOznam(params __Usual[] x) : base(x)
	{
		Caption = "Oznam";
		oDCText = new FixedText(this, 100, __Usual._NIL, __Usual._NIL, "");
		oDCText2 = new FixedText(this, 101, __Usual._NIL, __Usual._NIL, "");
	}

	public TestOznam(object oOwner) : this(new __Usual(oOwner))
	{
	}

	/// <summary>info(cText1, cText2): the two lines of the note, as the callers give them (a counter and a heading, or a heading and a text).</summary>
	public virtual __Usual info(__Usual cText, __Usual cText2 = default)
	{
		oDCText.Caption = XSharp.RT.Functions.AsString(cText);
		oDCText2.Caption = cText2.IsNil ? "" : XSharp.RT.Functions.AsString(cText2);
		System.Windows.Forms.Application.DoEvents();
		return __Usual._NIL;
	}
}

/// <summary>The field spec of an amount in euro: 2 decimals.</summary>
public class Euro : FieldSpec
{
	public Euro() : base(new HyperLabel(new __Symbol("EURO")), "N", 14, 2)
	{
	}
}

/// <summary>The discount rates (base, business, resident, percent): setValue(c1[, c2, c3, c4]), show; the values in E_Dialog4_1..4 ("_NAVRAT" in the first when cancelled).</summary>
public class DIALOG4 : DialogWindow
{
	public __Usual E_Dialog4_1 = "", E_Dialog4_2 = "", E_Dialog4_3 = "", E_Dialog4_4 = "";
	protected SingleLineEdit[] aPolia;

	[ClipperCallingConvention(new string[] { "oOwner" })]
	public DIALOG4(params __Usual[] x) : base(x)
	{
		Caption = "Diskontná sadzba";
		aPolia = new[] { "Základná", "Podnikatelia", "Obyvatelia", "Percento" }.Select((c, i) => { new FixedText(this, 100 + 2 * i, __Usual._NIL, __Usual._NIL, c); return new SingleLineEdit(this, 101 + 2 * i); }).ToArray();
		new PushButton(this, "PBOK", __Usual._NIL, __Usual._NIL, "OK");
		new PushButton(this, "PBNAVRAT", __Usual._NIL, __Usual._NIL, "Návrat");
	}

	public virtual __Usual setValue(params __Usual[] x)
	{
		for (int i = 0; i < x.Length && i < aPolia.Length; i++) aPolia[i].TextValue = XSharp.RT.Functions.AsString(x[i]);
		return __Usual._NIL;
	}

	public virtual __Usual PBOK(params __Usual[] x)
	{
		E_Dialog4_1 = aPolia[0].TextValue; E_Dialog4_2 = aPolia[1].TextValue; E_Dialog4_3 = aPolia[2].TextValue; E_Dialog4_4 = aPolia[3].TextValue;
		return EndDialog(true);
	}

	public virtual __Usual PBNAVRAT(params __Usual[] x)
	{
		E_Dialog4_1 = "_NAVRAT";
		return EndDialog(false);
	}
}

/// <summary>The file number of a document: NaplnCisloSpisu(aCisla), show; the chosen number in G_PRE_PRENOS ("" when cancelled).</summary>
public class DlgUpdTyp : DialogWindow
{
	protected ComboBox oDCCisloSpisu;

	[ClipperCallingConvention(new string[] { "oOwner", "cCaption" })]
	public DlgUpdTyp(params __Usual[] x) : base(x)
	{
		Caption = x.Length > 1 ? XSharp.RT.Functions.AsString(x[1]) : "";
		oDCCisloSpisu = new ComboBox(this, 100);
		new PushButton(this, "PBOK", __Usual._NIL, __Usual._NIL, "OK");
		new PushButton(this, "PBNAVRAT", __Usual._NIL, __Usual._NIL, "Návrat");
	}

	public virtual __Usual NaplnCisloSpisu(__Usual aCisla)
	{
		foreach (__Usual u in (__Array)aCisla) oDCCisloSpisu.AddItem(XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.AsString(u)));
		return __Usual._NIL;
	}

	public virtual __Usual PBOK(params __Usual[] x)
	{
		Global.Functions.G_PRE_PRENOS = oDCCisloSpisu.CurrentText;
		return EndDialog(true);
	}

	public virtual __Usual PBNAVRAT(params __Usual[] x)
	{
		Global.Functions.G_PRE_PRENOS = "";
		return EndDialog(false);
	}
}

/// <summary>The parameters of sending documents to the mail register: kind of shipment, file, postage, count and the last symbol; E_TypZasielky "Návrat" when cancelled.</summary>
public class DialogPosta : DialogWindow
{
	public __Usual E_TypZasielky = "Návrat", E_spis_cispristup = 0, E_Postovne = 0.0, E_Pocet = 0, E_PocetPoVS = 0;
	protected SingleLineEdit[] aPolia;

	[ClipperCallingConvention(new string[] { "oOwner" })]
	public DialogPosta(params __Usual[] x) : base(x)
	{
		Caption = "Zápis do registratúry";
		aPolia = new[] { "Typ zásielky", "Spis", "Poštovné", "Počet", "Po VS" }.Select((c, i) => { new FixedText(this, 100 + 2 * i, __Usual._NIL, __Usual._NIL, c); return new SingleLineEdit(this, 101 + 2 * i); }).ToArray();
		new PushButton(this, "PBOK", __Usual._NIL, __Usual._NIL, "OK");
		new PushButton(this, "PBNAVRAT", __Usual._NIL, __Usual._NIL, "Návrat");
	}

	public virtual __Usual PBOK(params __Usual[] x)
	{
		E_TypZasielky = XSharp.Core.Functions.AllTrim(aPolia[0].TextValue);
		E_spis_cispristup = XSharp.RT.Functions.Val(aPolia[1].TextValue);
		E_Postovne = XSharp.RT.Functions.Val(aPolia[2].TextValue);
		E_Pocet = XSharp.RT.Functions.Val(aPolia[3].TextValue);
		E_PocetPoVS = XSharp.RT.Functions.Val(aPolia[4].TextValue);
		return EndDialog(true);
	}

	public virtual __Usual PBNAVRAT(params __Usual[] x)
	{
		E_TypZasielky = "Návrat";
		return EndDialog(false);
	}
}

/// <summary>The parameters of the bulk recalculation of penalty interest: the date, only paid instalments, only a report; G_DATUMOD 01.01.2099 when cancelled.</summary>
public class DialogPenale : DialogWindow
{
	protected SingleLineEdit oDCdatum_od;
	protected CheckBox oDCIbaUhradene, oDCchkIbaZostava;

	[ClipperCallingConvention(new string[] { "oOwner" })]
	public DialogPenale(params __Usual[] x) : base(x)
	{
		Caption = "Hromadný prepočet sankčného úroku";
		new FixedText(this, 100, __Usual._NIL, __Usual._NIL, "Dátum prepočtu");
		oDCdatum_od = new SingleLineEdit(this, 101);
		oDCIbaUhradene = new CheckBox(this, 102, __Usual._NIL, __Usual._NIL, "Iba uhradené");
		oDCchkIbaZostava = new CheckBox(this, 103, __Usual._NIL, __Usual._NIL, "Iba zostava");
		new PushButton(this, "PBOK", __Usual._NIL, __Usual._NIL, "OK");
		new PushButton(this, "PBNAVRAT", __Usual._NIL, __Usual._NIL, "Návrat");
		oDCdatum_od.TextValue = XSharp.RT.Functions.DToC(XSharp.RT.Functions.Today());
	}

	public virtual __Usual PBOK(params __Usual[] x)
	{
		Global.Functions.G_DATUMOD = XSharp.RT.Functions.CToD(XSharp.Core.Functions.AllTrim(oDCdatum_od.TextValue));
		if (Global.Functions.G_DATUMOD.IsEmpty) Global.Functions.G_DATUMOD = XSharp.RT.Functions.CToD("01.01.2099");
		Global.Functions.G_DATUMDO = Global.Functions.G_DATUMOD;	// the recalculation date each payer's penalty is computed to (PenaleOkno.NaplnOknoPrepocet)
		XSharp.RT.Functions.IVarPut(Owner, "P_IbaUhradene", (bool)oDCIbaUhradene.Value);
		XSharp.RT.Functions.IVarPut(Owner, "P_IbaZostava", (bool)oDCchkIbaZostava.Value);
		return EndDialog(true);
	}

	public virtual __Usual PBNAVRAT(params __Usual[] x)
	{
		Global.Functions.G_DATUMOD = XSharp.RT.Functions.CToD("01.01.2099");
		return EndDialog(false);
	}
}
