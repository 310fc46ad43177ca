using XSharp;
using XSharp.Internal;
using VO;

/// <summary>Asks for one value: setText(cQuestion), setValue(cDefault), show(); P_DIALOG1 is the answer, "_NAVRAT" when cancelled.</summary>
public class Dialog1 : DialogWindow
{
	protected FixedText oDCtxtText;
	protected SingleLineEdit oDCHodnota;
	protected PushButton oCCbtnOK;
	protected PushButton oCCbtnNavrat;
	public __Usual P_DIALOG1 = "_NAVRAT";

	[ClipperCallingConvention(new string[] { "oOwner" })]
	public Dialog1(params __Usual[] x) : base(x)
	{
		Caption = "Zadaj";
		oDCtxtText = new FixedText(this, __Usual._NIL, __Usual._NIL, __Usual._NIL, " ");
		oDCHodnota = new SingleLineEdit(this);
		oCCbtnOK = new PushButton(this, __Usual._NIL, __Usual._NIL, __Usual._NIL, "OK");
		oCCbtnNavrat = new PushButton(this, __Usual._NIL, __Usual._NIL, __Usual._NIL, "Návrat");
	}

	public virtual __Usual setText(params __Usual[] x)
	{
		oDCtxtText.Caption = XSharp.RT.Functions.AsString(Arg(x, 0));
		return __Usual._NIL;
	}

	public virtual __Usual setValue(params __Usual[] x)
	{
		oDCHodnota.Value = XSharp.RT.Functions.AsString(Arg(x, 0));
		return __Usual._NIL;
	}

	public virtual __Usual btnOK(params __Usual[] x)
	{
		P_DIALOG1 = oDCHodnota.TextValue;
		return EndDialog(true);
	}

	public virtual __Usual btnNavrat(params __Usual[] x)
	{
		P_DIALOG1 = "_NAVRAT";
		return EndDialog(false);
	}
}
