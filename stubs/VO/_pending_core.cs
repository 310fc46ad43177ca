// Pending stand-in for the VO classes that the program's core (start, ShellOkno, menus, dialogs) needs
// before the VO window and SQL stand-ins are merged; deleted at merge in favour of the real classes.
using System;
using XSharp;

namespace VO
{
	public class App
	{
		public App(params __Usual[] x) { }
		public static implicit operator __Usual(App a) => new __Usual((object)a);
		public virtual __Usual Exec(params __Usual[] x) => __Usual._NIL;
		public virtual __Usual Quit(params __Usual[] x) => __Usual._NIL;
	}

	public class HyperLabel
	{
		public HyperLabel(__Usual symName, __Usual cCaption = default, __Usual cDescription = default, __Usual cHelpContext = default) { }
	}

	public class Menu
	{
		public Menu(params __Usual[] x) { }
		public static implicit operator __Usual(Menu m) => new __Usual((object)m);
		public virtual __Usual AppendItem(params __Usual[] x) => true;
		public virtual __Usual RegisterItem(params __Usual[] x) => true;
		public virtual __Usual DisableItem(params __Usual[] x) => true;
	}

	public class Color
	{
		public Color(__Usual nRed, __Usual nGreen = default, __Usual nBlue = default) { }
		public static implicit operator __Usual(Color c) => new __Usual((object)c);
	}

	public class Brush
	{
		public Brush(__Usual xColor = default, __Usual kHatch = default) { }
	}

	public class Window
	{
		public Window(params __Usual[] x) { }
		public static implicit operator __Usual(Window w) => new __Usual((object)w);
		public virtual __Usual Owner { get; set; }
		public virtual string Caption { get; set; }
		public virtual Menu Menu { get; set; }
		public virtual __Usual Show(params __Usual[] x) => __Usual._NIL;
		public virtual __Usual Hide(params __Usual[] x) => __Usual._NIL;
		public virtual __Usual EndWindow(params __Usual[] x) => __Usual._NIL;
		public virtual __Usual MenuCommand(params __Usual[] x) => __Usual._NIL;
		public virtual __Array GetAllChildren(params __Usual[] x) => new __Array();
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

	public abstract class Control
	{
		protected Control(__Usual[] x) { }
		public virtual __Usual Value { get; set; }
	}

	public class MultiLineEdit : Control
	{
		public MultiLineEdit(params __Usual[] x) : base(x) { }
	}

	/// <summary>VO's ProgressBar control: Range (the count) and Position.</summary>
	public class ProgressBar : Control
	{
		public ProgressBar(params __Usual[] x) : base(x) { }
		public virtual int Range { get; set; }
		public virtual int Position { get; set; }
	}

	public class TextBox
	{
		public TextBox(__Usual oOwner = default, __Usual cCaption = default, __Usual cText = default, __Usual nType = default) { }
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
