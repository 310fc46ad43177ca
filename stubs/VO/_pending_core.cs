// Pending stand-in for the VO classes that the program's core (start, ShellOkno, menus, dialogs) needs
// before the VO window and SQL stand-ins are merged; deleted at merge in favour of the real classes.
using System;
using XSharp;

namespace VO
{
	public class App
	{
		public App(params __Usual[] x) { }
		public virtual __Usual Exec(params __Usual[] x) => __Usual._NIL;
		public virtual __Usual Quit(params __Usual[] x) => __Usual._NIL;
	}

	public class HyperLabel
	{
		public HyperLabel(params __Usual[] x) { if (x.Length > 0) NameSym = x[0]; if (x.Length > 1) Caption = x[1]; }
		public __Symbol NameSym { get; }
		public string Caption { get; }
	}

	public class Menu
	{
		public Menu(params __Usual[] x) { }
		public virtual __Usual AppendItem(__Usual nItemID, __Usual xNewItem) => true;
		public virtual __Usual RegisterItem(int nItemID, HyperLabel oHyperLabel) => true;
		public virtual __Usual DisableItem(int nItemID) => true;
	}

	public class Point
	{
		public Point(int x, int y) { X = x; Y = y; }
		public int X { get; set; }
		public int Y { get; set; }
	}

	public class Dimension
	{
		public Dimension(int w, int h) { Width = w; Height = h; }
		public int Width { get; set; }
		public int Height { get; set; }
	}

	public class Color
	{
		public Color(params __Usual[] x) { }
	}

	public class Brush
	{
		public Brush(params __Usual[] x) { }
	}

	public class Window
	{
		public Window(params __Usual[] x) { if (x.Length > 0) Owner = __Usual.ToObject(x[0]); }
		public object Owner { get; set; }
		public virtual string Caption { get; set; }
		public virtual __Usual Menu { get; set; }
		public virtual __Usual Show(params __Usual[] x) => __Usual._NIL;
		public virtual __Usual Hide(params __Usual[] x) => __Usual._NIL;
		public virtual __Usual EndWindow(params __Usual[] x) => __Usual._NIL;
		public virtual __Usual EnableSystemMenu(params __Usual[] x) => __Usual._NIL;
		public virtual __Usual EnableMaxBox(params __Usual[] x) => __Usual._NIL;
		public virtual __Usual EnableMinBox(params __Usual[] x) => __Usual._NIL;
		public virtual System.Collections.Generic.IEnumerable<object> GetAllChildren() => new object[0];
	}

	public class ShellWindow : Window
	{
		public ShellWindow(params __Usual[] x) : base(x) { }
	}

	public class DialogWindow : Window
	{
		public DialogWindow(params __Usual[] x) : base(x) { }
		public virtual __Usual EndDialog(params __Usual[] x) => __Usual._NIL;
	}

	public class Control
	{
		public Control(params __Usual[] x) { }
		public virtual __Usual Value { get; set; }
		public virtual string TextValue { get; set; }
		public virtual string Caption { get; set; }
	}

	public class FixedText : Control
	{
		public FixedText(params __Usual[] x) : base(x) { }
	}

	public class MultiLineEdit : Control
	{
		public MultiLineEdit(params __Usual[] x) : base(x) { }
	}

	public class ProgressBar : Control
	{
		public ProgressBar(params __Usual[] x) : base(x) { }
		public virtual int Range { get; set; }
		public virtual int Position { get; set; }
	}

	public class TextBox
	{
		public TextBox(params __Usual[] x) { }
		public virtual __Usual Show(params __Usual[] x) => __Usual._NIL;
	}

	public class SQLErrorInfo
	{
		public string ErrorMessage { get; set; } = "";
		public virtual __Usual ShowErrorMsg(params __Usual[] x) => __Usual._NIL;
	}

	public class SQLConnection
	{
		public SQLConnection(params __Usual[] x) { }
		public virtual bool Connected => false;
		public virtual bool Commit() => false;
		public virtual bool Rollback() => false;
		public virtual __Usual Disconnect(params __Usual[] x) => __Usual._NIL;
		public virtual SQLErrorInfo ErrInfo => null;
	}

	public class SQLStatement
	{
		public SQLStatement(params __Usual[] x) { }
		public virtual __Usual Execute(params __Usual[] x) => false;
		public virtual __Usual Status => __Usual._NIL;
		public virtual SQLErrorInfo ErrInfo => null;
		public virtual __Usual NumSuccessfulRows => 0;
		public virtual __Usual FreeStmt(params __Usual[] x) => true;
	}

	public class SQLSelect : DataServer
	{
		public SQLSelect(params __Usual[] x) { }
		public virtual __Usual Execute(params __Usual[] x) => false;
		public virtual __Usual Status => __Usual._NIL;
		public virtual SQLErrorInfo ErrInfo => null;
		public virtual __Usual FIELDGET(__Usual uField) => FieldGet(uField);
	}
}
