using XSharp;
using VO;

/// <summary>
/// The information panel: napln(cTitle, cText) fills its title and text, the OK button closes it.
/// </summary>
public class InfoPanel : DialogWindow
{
	protected MultiLineEdit oDCText;

	public InfoPanel(object oOwner) : base(oOwner is __Usual u ? u : new __Usual(oOwner))
	{
		oDCText = new MultiLineEdit(new __Usual(this), 100);
		new PushButton(this, "INFOPANEL_OK", __Usual._NIL, __Usual._NIL, "OK");
	}

	public virtual __Usual napln(__Usual cTitle, __Usual cText = default)
	{
		Caption = XSharp.RT.Functions.AsString(cTitle);
		oDCText.Value = XSharp.RT.Functions.AsString(cText);
		return __Usual._NIL;
	}

	public virtual __Usual InfoPanel_OK() => EndDialog();
}
