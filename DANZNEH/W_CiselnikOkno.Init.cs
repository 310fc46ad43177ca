/*
 * Builds the code-list window's labels, edits, combo box, check boxes and buttons, then two
 * embedded sub-windows, which both switch to browse view as they are constructed. The main window
 * makes the first sub-window its browser.
 */
using XSharp;
using XSharp.Internal;
using VO;

public partial class W_CiselnikOkno
{
	[ClipperCallingConvention(new string[] { "oWindow", "iCtlID", "oServer", "uExtra" })]
	public W_CiselnikOkno(params __Usual[] x) : base(x)
	{
		Caption = "Číselník";
		oDCtxtCiselnik = new FixedText(this, ControlSymbols._txtciselnik, __Usual._NIL, __Usual._NIL, "Číselník");
		// Group boxes and most labels take ID 0; among the labels, only oDCtxtCiselnik has its own
		// ID.
		oDCgroupGeneral = new GroupBox(this, 0, __Usual._NIL, __Usual._NIL, "");
		SymbolLabel = new FixedText(this, 0, __Usual._NIL, __Usual._NIL, "KS");
		SymbolCombo = new ComboBox(this, ControlSymbols._ks);
		CodeLabel = new FixedText(this, 0, __Usual._NIL, __Usual._NIL, "Kód");
		CodeEdit = new SingleLineEdit(this, ControlSymbols._kod);
		oDCtxtDatPlatOd = new FixedText(this, 0, __Usual._NIL, __Usual._NIL, "Platnosť od");
		oDCDatPlatOd = new SingleLineEdit(this, ControlSymbols._datplatod);
		oDCtxtDatPlatDo = new FixedText(this, 0, __Usual._NIL, __Usual._NIL, "Platnosť do");
		oDCDatPlatDo = new SingleLineEdit(this, ControlSymbols._datplatdo);
		oDCgroupControls = new GroupBox(this, 0, __Usual._NIL, __Usual._NIL, "Rozdelenie");
		BspCheckBox = new CheckBox(this, ControlSymbols._chkbsp, __Usual._NIL, __Usual._NIL, "DzN");
		AupCheckBox = new CheckBox(this, ControlSymbols._chkaup, __Usual._NIL, __Usual._NIL, "Automaty predajné");
		AunCheckBox = new CheckBox(this, ControlSymbols._chkaun, __Usual._NIL, __Usual._NIL, "Automaty nevýherné");
		PesCheckBox = new CheckBox(this, ControlSymbols._chkpes, __Usual._NIL, __Usual._NIL, "Pes");
		oDCtxtCislo = new FixedText(this, 0, __Usual._NIL, __Usual._NIL, "Číslo");
		oDCCislo = new SingleLineEdit(this, ControlSymbols._cislo);
		oDCtxtText = new FixedText(this, 0, __Usual._NIL, __Usual._NIL, "Text");
		oDCText = new SingleLineEdit(this, ControlSymbols._text);
		oDCtxtIban = new FixedText(this, 0, __Usual._NIL, __Usual._NIL, "IBAN");
		// The IBAN, BIC and KONSYM edits and all the buttons are identified by name strings rather
		// than by ControlSymbols entries.
		oDCIban = new SingleLineEdit(this, "IBAN");
		oDCtxtBic = new FixedText(this, 0, __Usual._NIL, __Usual._NIL, "BIC");
		oDCBic = new SingleLineEdit(this, "BIC");
		oDCtxtKonsym = new FixedText(this, 0, __Usual._NIL, __Usual._NIL, "Konštantný symbol");
		oDCKonsym = new SingleLineEdit(this, "KONSYM");
		oCCbtnAdd = new PushButton(this, "BTNADD", __Usual._NIL, __Usual._NIL, "Pridať");
		oCCbtnEdit = new PushButton(this, "BTNEDIT", __Usual._NIL, __Usual._NIL, "Opraviť");
		oCCbtnSave = new PushButton(this, "BTNSAVE", __Usual._NIL, __Usual._NIL, "Zapísať");
		oCCbtnDelete = new PushButton(this, "BTNDELETE", __Usual._NIL, __Usual._NIL, "Vymazať");
		// The return button is not kept in a field, so no code here can reach it after
		// construction.
		new PushButton(this, "BTNNAVRAT", __Usual._NIL, __Usual._NIL, "Návrat");
		VznBrowserWindow = new W_CiselnikOkno_VZN(this, ControlSymbols._w_ciselnikokno_vzn);
		oSFW_CiselnikOkno_BanUcet = new W_CiselnikOkno_BanUcet(this, ControlSymbols._w_ciselnikokno_banucet);
		// Both sub-windows are embedded, but lBrowser refers only to the first, so code that goes
		// through lBrowser acts on it and never on the bank-account window.
		__Embed(VznBrowserWindow);
		__Embed(oSFW_CiselnikOkno_BanUcet);
		lBrowser = VznBrowserWindow;
		PostInit(x);
	}
}

public partial class W_CiselnikOkno_VZN
{
	[ClipperCallingConvention(new string[] { "oWindow", "iCtlID", "oServer", "uExtra" })]
	public W_CiselnikOkno_VZN(params __Usual[] x) : base(x)
	{
		// Switching to browse view in the constructor means the rows show as a table from the
		// moment the window exists.
		ViewAs(new __Symbol("BROWSEVIEW"));
	}
}

/// <summary>The sub-window of the bank-account code list (CISBANUCET): its rows in a browser.</summary>
public class W_CiselnikOkno_BanUcet : DataWindow
{
	[ClipperCallingConvention(new string[] { "oWindow", "iCtlID", "oServer", "uExtra" })]
	public W_CiselnikOkno_BanUcet(params __Usual[] x) : base(x)
	{
		ViewAs(new __Symbol("BROWSEVIEW"));
	}
}
