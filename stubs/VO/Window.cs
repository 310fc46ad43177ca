// Stand-in for VO's window classes (Window, AppWindow, ChildAppWindow, DialogWindow, ShellWindow)
// on Windows Forms: each window owns a Form; its controls (fields oDCxxx/oCCxxx) are named after
// their fields, placed where the code says or in a plain automatic layout in creation order; a push
// button or menu item calls the window method of its name; WinForms events go to the VO handlers.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using XSharp;
using WF = System.Windows.Forms;
using SD = System.Drawing;

namespace VO
{
	public partial class Window
	{
		public readonly WF.Form __Form;
		/// <summary>The client area that holds the controls (below the menu).</summary>
		public readonly WF.Panel __Canvas = new WF.Panel { Dock = WF.DockStyle.Fill, AutoScroll = true };
		internal readonly List<Control> aControls = new List<Control>();
		private __Usual uOwner;
		private Menu oMenu;
		private bool lNamed, lLaidOut;
		internal bool lClosing;
		public __Usual uExtra;
		/// <summary>The edit or combo box of this window that gained the focus last (the field the user stands on in a form view).</summary>
		public Control __Fokus;
		public HyperLabel HyperLabel;

		public Window(params __Usual[] x)
		{
			__Form = new __Formular { StartPosition = WF.FormStartPosition.Manual, Location = new SD.Point(20, 20), Size = new SD.Size(640, 480), KeyPreview = true, Tag = this };
			uOwner = Arg(x, 0);
			__Form.Controls.Add(__Canvas);
			__Form.FormClosing += (s, e) =>
			{
				if (lClosing) return;
				if (!(bool)QueryClose(new Event(this))) { e.Cancel = true; return; }
				lClosing = true;
				Close(new Event(this));
			};
			__Form.FormClosed += (s, e) => Destroy();
			__Form.KeyDown += (s, e) => KeyDown(new KeyEvent(this, e.KeyValue));
			__Form.KeyUp += (s, e) => KeyUp(new KeyEvent(this, e.KeyValue));
			__Canvas.MouseDoubleClick += (s, e) => MouseButtonDoubleClick(new MouseEvent(this, null, e));
			__Form.Resize += (s, e) => Resize(new Event(this));
			// after a modal box Mono enables the shell before this window: the items merged into the shell's menu are repainted with this window
			__Form.EnabledChanged += (s, e) => __Form.MdiParent?.MainMenuStrip?.Invalidate();
			__Form.Shown += (s, e) => { foreach (var c in aControls) if (c.__Control.Visible && c.__Control.CanFocus) { c.__Control.Focus(); break; } };
		}

		/// <summary>The form of a window. Mono's message loop runs the dialog and command keys (Tab or an arrow leaving a field, Enter, the
		/// menu's keys) outside the handler of Application.ThreadException, so an error of a handler they reach would end the program:
		/// it goes to that handler here (App shows it), as an error of a click does.</summary>
		private sealed class __Formular : WF.Form
		{
			protected override bool ProcessDialogKey(WF.Keys k) { try { return base.ProcessDialogKey(k); } catch (Exception e) { WF.Application.OnThreadException(e); return true; } }
			protected override bool ProcessCmdKey(ref WF.Message m, WF.Keys k) { try { return base.ProcessCmdKey(ref m, k); } catch (Exception e) { WF.Application.OnThreadException(e); return true; } }
		}

		public static __Usual Arg(__Usual[] x, int i) => x != null && x.Length > i ? x[i] : __Usual._NIL;
		public static implicit operator __Usual(Window w) => new __Usual((object)w);
		public static implicit operator Window(__Usual u) => __Usual.ToObject(u) as Window;

		// ---- properties -------------------------------------------------------------------------
		public virtual __Usual Owner { get => uOwner; set => uOwner = value; }
		internal Window OwnerWindow => __Usual.ToObject(uOwner) as Window;
		public virtual string Caption { get => __Form.Text; set => __Form.Text = value ?? ""; }
		public virtual __Usual Origin
		{
			get => new Point(__Form.Left, __Form.Top);
			set { if (__Usual.ToObject(value) is Point p) __Form.Location = new SD.Point(p.X, p.Y); }
		}
		public virtual __Usual Size
		{
			get => new Dimension(__Form.Width, __Form.Height);
			set { if (__Usual.ToObject(value) is Dimension d) __Form.Size = new SD.Size(d.Width, d.Height); }
		}
		public virtual Dimension CanvasArea => new Dimension(__Canvas.ClientSize.Width, __Canvas.ClientSize.Height);
		public virtual Menu Menu
		{
			get => oMenu;
			set { if (oMenu != null) __Form.Controls.Remove(oMenu.__Strip); oMenu = value; value?.Attach(this); }
		}
		public virtual __Usual Background
		{
			get => new Brush(new Color(__Canvas.BackColor.R, __Canvas.BackColor.G, __Canvas.BackColor.B));
			set => __Canvas.BackColor = Color.From(value, WF.Control.DefaultBackColor);
		}
		public virtual __Usual Font { get; set; }
		public virtual __Usual Pointer { get; set; }
		public virtual __Usual Icon { get; set; }
		public virtual __Usual IconSm { get; set; }
		public virtual __Usual ToolBar { get; set; }
		public virtual __Usual StatusBar { get; set; }
		public virtual string Name => HyperLabel?.Name ?? GetType().Name.ToUpperInvariant();
		public virtual __Symbol NameSym => new __Symbol(Name);
		public virtual bool IsVisible() => __Form.Visible;
		public virtual IntPtr Handle(params __Usual[] x) => __Form.Handle;

		// ---- life --------------------------------------------------------------------------------
		public virtual __Usual PreInit(params __Usual[] x) => __Usual._NIL;
		public virtual __Usual PostInit(params __Usual[] x) => __Usual._NIL;

		public virtual __Usual Show(params __Usual[] x)
		{
			__Layout();
			Window oOwnerWin = OwnerWindow;
			if (oOwnerWin is ShellWindow sh && !(this is DialogWindow) && sh.__Form.IsMdiContainer) __Form.MdiParent = sh.__Form;
			else if (__Form.TopLevel && oOwnerWin != null && __Form.Owner == null && __Form.MdiParent == null && oOwnerWin.__Form != __Form) __Form.Owner = oOwnerWin.__Form;
			int kState = x != null && x.Length > 0 && x[0].IsNumeric ? (int)x[0] : 0;
			if (kState == 2) __Form.WindowState = WF.FormWindowState.Minimized;
			else if (kState == 3) __Form.WindowState = WF.FormWindowState.Maximized;
			// a window of its own placed partly past the screen (InfoDoklady's Origin 800,200 with its size) moves back onto it
			var rc = WF.Screen.GetWorkingArea(__Form);
			if (__Form.MdiParent == null) __Form.Location = new SD.Point(Math.Max(rc.Left, Math.Min(__Form.Left, rc.Right - __Form.Width)), Math.Max(rc.Top, Math.Min(__Form.Top, rc.Bottom - __Form.Height)));
			__Form.Show();
			return __Usual._NIL;
		}

		public virtual __Usual Hide(params __Usual[] x) { __Form.Hide(); return __Usual._NIL; }
		public virtual __Usual EndWindow(params __Usual[] x)
		{
			if (lClosing) return __Usual._NIL;
			// A form without a handle raises no closing events, so its Close runs here.
			if (__Form.IsHandleCreated) __Form.Close();
			else { lClosing = true; Close(new Event(this)); Destroy(); }
			return __Usual._NIL;
		}
		public virtual __Usual Destroy(params __Usual[] x)
		{
			lClosing = true;
			if (!__Form.IsDisposed) __Form.Dispose();
			return __Usual._NIL;
		}
		public virtual __Usual SetFocus(params __Usual[] x) { __Form.Activate(); return __Usual._NIL; }
		public virtual __Usual ToTop(params __Usual[] x) { __Form.BringToFront(); return __Usual._NIL; }
		public virtual __Usual Center(params __Usual[] x) { __Form.StartPosition = WF.FormStartPosition.CenterScreen; return __Usual._NIL; }
		public virtual __Usual Minimize(params __Usual[] x) { __Form.WindowState = WF.FormWindowState.Minimized; return __Usual._NIL; }
		public virtual __Usual Maximize(params __Usual[] x) { __Form.WindowState = WF.FormWindowState.Maximized; return __Usual._NIL; }
		public virtual __Usual Enable(params __Usual[] x) { __Form.Enabled = true; return __Usual._NIL; }
		public virtual __Usual Disable(params __Usual[] x) { __Form.Enabled = false; return __Usual._NIL; }
		public virtual __Usual Refresh(params __Usual[] x) { __Form.Refresh(); return __Usual._NIL; }
		public virtual __Usual Print(params __Usual[] x) => false;

		public virtual void EnableSystemMenu(bool lEnable = true) => __Form.ControlBox = lEnable;
		public virtual void EnableMinBox(bool lEnable = true) => __Form.MinimizeBox = lEnable;
		public virtual void EnableMaxBox(bool lEnable = true) => __Form.MaximizeBox = lEnable;
		public virtual void EnableBorder(__Usual kStyle = default) => __Form.FormBorderStyle = WF.FormBorderStyle.Sizable;

		// ---- event handlers (overridden by the program's windows) ----------------------------------
		public virtual __Usual QueryClose(params __Usual[] x) => true;
		public virtual __Usual Close(params __Usual[] x) => __Usual._NIL;
		public virtual __Usual Resize(params __Usual[] x) => __Usual._NIL;
		public virtual __Usual Activate(params __Usual[] x) => __Usual._NIL;
		public virtual __Usual ButtonClick(params __Usual[] x) => __Usual._NIL;
		public virtual __Usual EditChange(params __Usual[] x) => __Usual._NIL;
		public virtual __Usual EditFocusChange(params __Usual[] x) => __Usual._NIL;
		public virtual __Usual ListBoxSelect(params __Usual[] x) => __Usual._NIL;
		public virtual __Usual ListBoxClick(params __Usual[] x) => __Usual._NIL;
		public virtual __Usual MouseButtonDoubleClick(params __Usual[] x) => __Usual._NIL;
		public virtual __Usual MouseButtonDown(params __Usual[] x) => __Usual._NIL;
		public virtual __Usual KeyDown(params __Usual[] x) => __Usual._NIL;
		public virtual __Usual KeyUp(params __Usual[] x) => __Usual._NIL;
		public virtual __Usual ListViewItemChanged(params __Usual[] x) => __Usual._NIL;
		public virtual __Usual ListViewColumnClick(params __Usual[] x) => __Usual._NIL;
		public virtual __Usual ListViewMouseButtonDoubleClick(params __Usual[] x) => __Usual._NIL;
		public virtual __Usual ListViewMouseButtonDown(params __Usual[] x) => __Usual._NIL;
		public virtual __Usual ListViewKeyDown(params __Usual[] x) => __Usual._NIL;
		public virtual __Usual ControlNotify(params __Usual[] x) => __Usual._NIL;
		public virtual __Usual MenuCommand(params __Usual[] x) => __Usual._NIL;

		/// <summary>Runs the window method named cName (a push button's or menu item's name); false when there is none.</summary>
		internal bool __CallNamed(string cName)
		{
			__CommitEdits();
			if (string.IsNullOrEmpty(cName) || !XSharp.RT.Functions.IsMethod(new __Usual((object)this), cName)) return false;
			__Usual u = XSharp.RT.Functions.Send(this, cName);
			if (!lClosing) __AfterCommand();
			__Otvor(u);
			return true;
		}

		/// <summary>A shell command that makes a window (W_Verej, W_Ubyt, a part's function such as WOdpadyWeldeTec) opens it, as VO's shell does.</summary>
		internal void __Otvor(__Usual u)
		{
			if (this is ShellWindow && __Usual.ToObject(u) is DataWindow w && w != this && !w.__Form.Visible && !w.lClosing) w.Show();
		}

		internal virtual void __AfterCommand() { }

		// ---- controls ------------------------------------------------------------------------------
		internal virtual void __WriteIfBound(Control c) { }

		/// <summary>A menu command or a button first takes the value still being typed, as leaving its field does.</summary>
		internal void __CommitEdits()
		{
			bool l = false;
			foreach (var c in aControls.ToArray()) l |= c.__Commit();
			if (l) (this as DataWindow)?.PreValidate();
			foreach (var f in __Canvas.Controls.OfType<WF.Form>()) (f.Tag as Window)?.__CommitEdits();	// its sub windows
		}

		internal void __Add(Control c)
		{
			aControls.Add(c);
			lNamed = false;
			__Canvas.Controls.Add(c.__Control);
			if (lLaidOut && !c.lPlaced) __Layout();
		}

		/// <summary>Names every control after the field that holds it (oDCNAME / oCCNAME -> NAME).</summary>
		internal void __NameControls()
		{
			if (lNamed) return;
			lNamed = true;
			try { __Name(); } finally { __OnNamed(); }
		}
		internal virtual void __OnNamed() { }

		private void __Name()
		{
			for (Type t = GetType(); t != null && t != typeof(Window); t = t.BaseType)
				foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if (!typeof(Control).IsAssignableFrom(f.FieldType) && f.FieldType != typeof(object)) continue;
					if (!(f.GetValue(this) is Control c) || c.cName != null) continue;
					string n = f.Name;
					if (n.Length > 3 && (n.StartsWith("oDC", StringComparison.Ordinal) || n.StartsWith("oCC", StringComparison.Ordinal))) n = n.Substring(3);
					c.cName = n.ToUpperInvariant();
					if (c is Button && string.IsNullOrEmpty(c.__Control.Text)) c.__Control.Text = n;
				}
		}

		public virtual Control GetControl(__Usual xName)
		{
			__NameControls();
			if (xName.IsNumeric) return aControls.FirstOrDefault(c => c.ControlID == (int)xName);
			string n = xName.ToString().ToUpperInvariant();
			return aControls.FirstOrDefault(c => c.Name == n);
		}
		public virtual __Array GetAllChildren(params __Usual[] x) => new __Array(aControls.Select(c => new __Usual((object)c)).ToArray());

		/// <summary>Places controls created without a position: rows in creation order, each field with its label
		/// before it. A field's label is the text named SC_FIELD or TXTFIELD, else a text with a caption just before
		/// it, else one the window adds; a label without a caption shows the field's caption (its field spec's
		/// HyperLabel) or name. Texts that label nothing and have no caption go last, empty until the code fills them.</summary>
		internal void __Layout()
		{
			lLaidOut = true;
			__NameControls();
			var aFree = aControls.Where(c => !c.lPlaced).ToList();
			var aLabel = new Dictionary<Control, Control>();
			foreach (var f in aFree.OfType<FixedText>())
			{
				string n = __Labelled(f.Name);
				var c = n == null ? null : aFree.FirstOrDefault(o => __Field(o) && o.Name == n);
				if (c != null && !aLabel.ContainsKey(c)) aLabel[c] = f;
			}
			for (int i = 0; i + 1 < aFree.Count; i++)
				if (aFree[i] is FixedText f && !__Placeholder(f) && !aLabel.ContainsValue(f) && !(aFree[i + 1] is FixedText || aFree[i + 1] is GroupBox) && !aLabel.ContainsKey(aFree[i + 1]))
					aLabel[aFree[i + 1]] = f;
			int y = 8;
			var aRest = new List<Control>();
			foreach (Control c in aFree)
			{
				var w = c.__Control;
				if (c is GroupBox && __Placeholder(c)) w.Text = "";
				if (c is Button && w.Text == "") w.Text = __Caption(c);
				if (c is FixedText && aLabel.ContainsValue(c)) continue;
				if (c is FixedText && __Placeholder(c)) { aRest.Add(c); continue; }
				if (!aLabel.TryGetValue(c, out Control oLabel) && __Field(c))
				{
					if (!aAdded.TryGetValue(c, out var l))
					{
						aAdded[c] = l = new WF.Label { AutoEllipsis = true, Visible = c.lShown };
						__Canvas.Controls.Add(l);
						w.VisibleChanged += (s, e) => l.Visible = c.lShown && (w.Parent == null || !w.Parent.Visible || w.Visible);
					}
					l.Text = __Caption(c);
					l.SetBounds(8, y, 150, 22);
				}
				else if (oLabel != null)
				{
					if (__Placeholder(oLabel)) oLabel.__Control.Text = __Caption(c);
					oLabel.__Control.SetBounds(8, y, 150, 22);
				}
				int x = oLabel != null || __Field(c) ? 165 : 8;
				if (c is ListView || c is DataBrowser || c is MultiLineEdit || c is ListBox && !(c is ComboBox)) w.SetBounds(x, y, 440, 120);
				else if (c is GroupBox) w.SetBounds(x, y, 440, 8);
				else if (c is FixedText) w.SetBounds(x, y, 440, 22);
				else w.SetBounds(x, y, c is Button ? 150 : 200, 22);
				y += w.Height + 6;
			}
			for (int i = 0; i < aRest.Count; i++)
			{
				aRest[i].__Control.Text = "";
				aRest[i].__Control.SetBounds(8 + i % 4 * 157, y + i / 4 * 28, 150, 22);
			}
		}
		private readonly Dictionary<Control, WF.Label> aAdded = new Dictionary<Control, WF.Label>();
		private static bool __Field(Control c) => c is Edit || c is ListBox;
		/// <summary>A text or group without a caption of its own: empty, its control name, or (in capitals, as names are) the field it labels.</summary>
		private static bool __Placeholder(Control c)
		{
			string t = c.__Control.Text.Trim(), n = c.Name;
			return t == "" || t.ToUpperInvariant() == n || t == __Labelled(n);
		}
		/// <summary>The field that a text named SC_FIELD or TXTFIELD labels.</summary>
		private static string __Labelled(string n) => n.StartsWith("SC_") || n.StartsWith("TXT") ? n.Substring(3) : null;
		private static string __Caption(Control c) => c.FieldSpec?.HyperLabel?.Caption is string h && h != "" ? h : c.Name;
	}

	public partial class AppWindow : Window
	{
		public AppWindow(params __Usual[] x) : base(x) { }
	}

	public partial class ChildAppWindow : AppWindow
	{
		public ChildAppWindow(params __Usual[] x) : base(x) { }
	}

	/// <summary>The MDI shell, as large as the screen: the other windows it owns open inside it.</summary>
	public partial class ShellWindow : AppWindow
	{
		public ShellWindow(params __Usual[] x) : base(x)
		{
			__Form.Controls.Remove(__Canvas);
			__Form.IsMdiContainer = true;
			__Form.Bounds = WF.Screen.PrimaryScreen.WorkingArea;	// the screen, so the menus merged from a window fit
			__Form.MdiChildActivate += (s, e) => __Activated(__Form.ActiveMdiChild);
			oShell = this;
		}

		/// <summary>Its windows, the one active last at the end.</summary>
		private readonly List<WF.Form> aActive = new List<WF.Form>();
		private void __Activated(WF.Form f)
		{
			if (f == null) return;
			bool lNove = !aActive.Remove(f);
			// Mono tells the shell of a window that opens; of a window the user clicks only the window itself is told
			if (lNove) { f.FormClosing += (s, e) => { if (!e.Cancel) __Closing(f); }; f.Activated += (s, e) => __Activated(f); }
			aActive.Add(f);
			aActive.RemoveAll(o => o.IsDisposed);
			// a window of no program's class (a text listing, which stands for the desktop's viewer) leaves the menu of the
			// window the user worked in on the shell's bar, as the program's own windows are still its active ones
			WF.Form oMenu = f.Tag is Window ? null : aActive.LastOrDefault(o => o != f && o.Tag is Window && o.MainMenuStrip != null && o.Visible);
			if (oMenu != null) WF.ToolStripManager.Merge(oMenu.MainMenuStrip, __Form.MainMenuStrip);
			if (!(f.Tag is Window w)) return;
			w.Activate(new Event(w));
			if (lNove || nPrikazy == 0) ChildActivate(w);
		}

		/// <summary>The stand-in's own notice (VO sends the window its Activate): the window x[0] is in front, as a window opens, as the user
		/// brings it to the front and once a command is done; a window that comes to the front while a command runs (the one behind a
		/// window the command closes, to open its successor) is told when the command is done, the one then in front, with x[1] the
		/// window whose command it was.</summary>
		public virtual __Usual ChildActivate(params __Usual[] x) => __Usual._NIL;

		/// <summary>Runs a command (a menu item's, a button's) of the window oOkno; one runs inside another through their dialogs.</summary>
		internal static void __Prikaz(Action a, Window oOkno)
		{
			if (nPrikazy++ == 0) oOknoPrikazu = oOkno;
			try { a(); }
			finally
			{
				if (--nPrikazy == 0 && oShell?.__Form.ActiveMdiChild?.Tag is Window oVpredu) oShell.ChildActivate(oVpredu, oOknoPrikazu);
			}
		}
		private static int nPrikazy;
		private static Window oOknoPrikazu;
		private static ShellWindow oShell;

		/// <summary>When the active window closes, the one the user worked in before it comes to the front (Mono would bring up
		/// another, mostly the first window opened, the payer register).</summary>
		private void __Closing(WF.Form f)
		{
			aActive.Remove(f);
			if (__Form.ActiveMdiChild == f) aActive.LastOrDefault(o => o.Visible && !o.IsDisposed && o.MdiParent == __Form)?.Activate();
		}

		/// <summary>The shell's children are the windows open inside it.</summary>
		public override __Array GetAllChildren(params __Usual[] x) => new __Array(__Form.MdiChildren.Select(f => f.Tag).OfType<Window>().Select(w => new __Usual((object)w)).ToArray());

		/// <summary>Closing the shell ends the application's Exec.</summary>
		public override __Usual Destroy(params __Usual[] x)
		{
			base.Destroy(x);
			Functions.GetAppObject()?.Quit();
			return __Usual._NIL;
		}
	}

	/// <summary>A dialog; modal unless lModal is false (then it behaves like a window).</summary>
	public partial class DialogWindow : Window
	{
		/// <summary>When set, shows modal dialogs instead of the screen (tests).</summary>
		public static Action<DialogWindow> ShowHook;
		public bool IsModal = true;
		public __Usual Result;
		public DialogWindow(params __Usual[] x) : base(x)
		{
			if (x != null && x.Length > 2 && x[2].IsLogic) IsModal = (bool)x[2];
			__Form.MinimizeBox = false;
		}

		public override __Usual Show(params __Usual[] x)
		{
			if (!IsModal) return base.Show(x);
			__Layout();
			Window oOwnerWin = OwnerWindow;
			if (__Form.StartPosition == WF.FormStartPosition.Manual && oOwnerWin != null) __Form.StartPosition = WF.FormStartPosition.CenterParent;
			if (ShowHook != null) { ShowHook(this); return Result; }
			__Form.ShowDialog(oOwnerWin?.__Form);
			return Result;
		}

		public override __Usual EndWindow(params __Usual[] x)
		{
			if (x != null && x.Length > 0) Result = x[0];
			return base.EndWindow(x);
		}
		public virtual __Usual EndDialog(params __Usual[] x) => EndWindow(x);
	}
}
