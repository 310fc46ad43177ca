// Stand-in for VO's event classes: what a window's handlers (ButtonClick, EditFocusChange,
// MouseButtonDoubleClick, KeyDown, ListView..., MenuCommand) receive.
using XSharp;
using WF = System.Windows.Forms;

namespace VO
{
	public partial class Event
	{
		public readonly object Window;
		/// <summary>
		/// This stub's event keeps only the window object. VO's Event is built from the window
		/// handle, message, wParam and lParam and exposes them, which none of these classes do.
		/// </summary>
		public Event(object oWindow) { Window = oWindow; }
		public static implicit operator __Usual(Event e) => new __Usual((object)e);
	}

	public partial class ControlEvent : Event
	{
		public readonly Control Control;
		public ControlEvent(Control oControl) : base(oControl?.Win) { Control = oControl; }
		public string Name => Control?.Name ?? "";
		public __Symbol NameSym => new __Symbol(Name);
		public __Usual HyperLabel => Control?.HyperLabel ?? __Usual._NIL;
	}

	public partial class EditFocusChangeEvent : ControlEvent
	{
		public readonly bool GotFocus;
		public EditFocusChangeEvent(Control oControl, bool lGotFocus) : base(oControl) { GotFocus = lGotFocus; }
	}

	public partial class ControlNotifyEvent : ControlEvent
	{
		public ControlNotifyEvent(Control oControl) : base(oControl) { }
	}

	public partial class KeyEvent : Event
	{
		public readonly int KeyCode;
		public KeyEvent(object oSource, int nKey) : base(oSource is Control c ? c.Win : oSource) { KeyCode = nKey; }
		public string ASCIIChar => ((char)KeyCode).ToString();
	}

	public partial class MouseEvent : Event
	{
		public readonly Control Control;
		public readonly Point Position;
		public readonly int ButtonID;
		public MouseEvent(object oWindow, Control oControl, WF.MouseEventArgs e) : base(oWindow is Control c ? c.Win : oWindow)
		{
			Control = oControl;
			Position = new Point(e?.X ?? 0, e?.Y ?? 0);
			ButtonID = e == null || e.Button == WF.MouseButtons.Left ? 1 : e.Button == WF.MouseButtons.Right ? 2 : 16;
		}
		public bool IsLeftButton => ButtonID == 1;
		public bool IsRightButton => ButtonID == 2;
	}

	public partial class ListViewItemEvent : ControlEvent
	{
		public readonly ListViewItem ListViewItem;
		public ListViewItemEvent(Control oControl, ListViewItem oItem) : base(oControl) { ListViewItem = oItem; }
	}

	public partial class ListViewMouseEvent : ListViewItemEvent
	{
		public ListViewMouseEvent(Control oControl, ListViewItem oItem) : base(oControl, oItem) { }
	}

	public partial class ListViewColumnClickEvent : ControlEvent
	{
		public readonly ListViewColumn ListViewColumn;
		public ListViewColumnClickEvent(Control oControl, ListViewColumn oColumn) : base(oControl) { ListViewColumn = oColumn; }
	}

	public partial class ListViewKeyEvent : ControlEvent
	{
		public readonly int KeyCode;
		public ListViewKeyEvent(Control oControl, int nKey) : base(oControl) { KeyCode = nKey; }
	}

	public partial class MenuCommandEvent : Event
	{
		public readonly int ItemID;
		public readonly Menu Menu;
		public readonly string Name;
		public MenuCommandEvent(object oWindow, Menu oMenu, int nID, string cName) : base(oWindow) { Menu = oMenu; ItemID = nID; Name = cName; }
		public __Symbol NameSym => new __Symbol(Name);
	}
}
