// Stand-in for VO's message boxes (TextBox, ErrorBox, WarningBox, InfoBox) on the Windows Forms
// MessageBox. Show returns the button id (1 OK, 2 Cancel, 6 Yes, 7 No ...). Answer, when set,
// answers instead of the user (tests, runs without anyone at the screen).
using System;
using XSharp;
using WF = System.Windows.Forms;

namespace VO
{
	public partial class TextBox
	{
		public static Func<TextBox, int> Answer;
		public __Usual Owner;
		public string Caption, Message;
		public int Type;
		public bool Beep;

		public TextBox(__Usual oOwner = default, __Usual cCaption = default, __Usual cText = default, __Usual nType = default)
		{
			Owner = oOwner;
			Caption = cCaption.IsNil ? "" : cCaption.ToString();
			Message = cText.IsNil ? "" : cText.ToString();
			Type = nType.IsNumeric ? (int)nType : 0;
		}
		public TextBox(params __Usual[] x) : this(Window.Arg(x, 0), Window.Arg(x, 1), Window.Arg(x, 2), Window.Arg(x, 3)) { }
		public static implicit operator __Usual(TextBox t) => new __Usual((object)t);

		public virtual __Usual Show(params __Usual[] x)
		{
			if (Answer != null) return Answer(this);
			// Only the button bits (Type & 0xF) and icon bits (Type & 0xF0) reach the dialog.
			// Higher MB_ flags such as MB_DEFBUTTON2 (0x100), which Win32 MessageBox honours, are
			// dropped.
			var icon = (Type & 0xF0) == 0x10 ? WF.MessageBoxIcon.Error : (Type & 0xF0) == 0x20 ? WF.MessageBoxIcon.Question : (Type & 0xF0) == 0x30 ? WF.MessageBoxIcon.Warning : (Type & 0xF0) == 0x40 ? WF.MessageBoxIcon.Information : WF.MessageBoxIcon.None;
			var owner = (__Usual.ToObject(Owner) as Window)?.__Form;
			return (int)(owner != null && !owner.IsDisposed
				? WF.MessageBox.Show(owner, Message, Caption, (WF.MessageBoxButtons)(Type & 0xF), icon)
				: WF.MessageBox.Show(Message, Caption, (WF.MessageBoxButtons)(Type & 0xF), icon));
		}
	}

	public partial class ErrorBox : TextBox
	{
		public ErrorBox(__Usual oOwner = default, __Usual cText = default) : base(oOwner, "Error", cText, 0x10) { }
	}

	public partial class WarningBox : TextBox
	{
		public WarningBox(__Usual oOwner = default, __Usual cCaption = default, __Usual cText = default) : base(oOwner, cCaption, cText, 0x30) { }
	}

	public partial class InfoBox : TextBox
	{
		public InfoBox(__Usual oOwner = default, __Usual cCaption = default, __Usual cText = default) : base(oOwner, cCaption, cText, 0x40) { }
	}
}
