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
		public Color(int nRed, int nGreen, int nBlue) { }
	}

	public class Brush
	{
		public Brush(Color oColor) { }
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
		public void ShowErrorMsg() { }
	}

	public class SQLConnection
	{
		public SQLConnection() { }
		public SQLConnection(string cHost, int nPort, string cDatabase, string cUser, string cPassword = "") { }
		public bool Connected => false;
		public bool BeginTransaction() => false;
		public bool Commit() => false;
		public bool Rollback() => false;
		public bool Disconnect() => true;
		public SQLErrorInfo ErrInfo => null;
		public static implicit operator __Usual(SQLConnection o) => new __Usual((object)o);
		public static explicit operator SQLConnection(__Usual u) => (SQLConnection)u.Value;
	}

	public class SQLStatement
	{
		public SQLStatement(string cStatement, SQLConnection oConn) { }
		public SQLStatement(params __Usual[] aArgs) { }
		public bool Execute(params __Usual[] aArgs) => false;
		public __Usual Status => __Usual._NIL;
		public SQLErrorInfo ErrInfo => null;
		public int NumSuccessfulRows => 0;
		public SQLConnection Connection { get; set; }
		public short FreeStmt(uint nOption) => 0;
		public static implicit operator __Usual(SQLStatement o) => new __Usual((object)o);
	}

	public class SQLSelect : DataServer
	{
		public SQLSelect(string cStatement, SQLConnection oConn) { }
		public SQLSelect(params __Usual[] aArgs) { }
		public bool Execute(params __Usual[] aArgs) => false;
		public __Usual Status => __Usual._NIL;
		public SQLErrorInfo ErrInfo => null;
		public __Usual FIELDGET(__Usual uField) => FieldGet(uField);
		public static implicit operator __Usual(SQLSelect o) => new __Usual((object)o);
		public static explicit operator SQLSelect(__Usual u) => (SQLSelect)u.Value;
	}
}
