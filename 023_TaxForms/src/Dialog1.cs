using XSharp;
using VO;

/// <summary>Asks for one value: P_DIALOG1 is the typed text, "_NAVRAT" when the dialog is left without it.</summary>
public class Dialog1 : DialogWindow
{
	public __Usual P_DIALOG1 = "_NAVRAT";
	protected FixedText oDCText;
	protected SingleLineEdit oDCHodnota;
	protected PushButton oCCOK, oCCNavrat;

	public Dialog1(params __Usual[] x) : base(x)
	{
		oDCText = new FixedText(this, 100);
		oDCHodnota = new SingleLineEdit(this, 101);
		oCCOK = new PushButton(this, 102) { Caption = "OK" };
		oCCNavrat = new PushButton(this, 103) { Caption = "Návrat" };
	}

	public virtual __Usual SetText(__Usual cText) => oDCText.Caption = cText;

	public virtual __Usual OK(params __Usual[] x)
	{
		P_DIALOG1 = XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.AsString(oDCHodnota.Value));
		return EndDialog(1);
	}

	public virtual __Usual Navrat(params __Usual[] x) => EndDialog(0);
}
