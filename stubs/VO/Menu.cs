// Stand-in for VO's Menu on a Windows Forms MenuStrip: items have an id and a name (HyperLabel);
// choosing one runs the window method of that name, else the window's MenuCommand. An item that the window
// can run neither way is grey, as the shell's menu offers only what the program has.
using System.Collections.Generic;
using System.Linq;
using XSharp;
using WF = System.Windows.Forms;
using SD = System.Drawing;

namespace VO
{
	public partial class Menu
	{
		public readonly WF.MenuStrip __Strip = new WF.MenuStrip();
		private readonly Dictionary<int, WF.ToolStripMenuItem> aItems = new Dictionary<int, WF.ToolStripMenuItem>();
		private readonly Dictionary<int, string> aNames = new Dictionary<int, string>();
		private Window oWin;
		private Menu oOwnerMenu;	// the menu a popup was appended to: its items run on that menu's window
		private Window Win => oWin ?? oOwnerMenu?.Win;
		public __Usual ToolBar, Accelerator;

		public Menu(params __Usual[] x) { }
		public static implicit operator __Usual(Menu m) => new __Usual((object)m);
		public static implicit operator Menu(__Usual u) => __Usual.ToObject(u) as Menu;

		internal void Attach(Window w)
		{
			oWin = w;
			if (!w.__Form.Controls.Contains(__Strip)) { w.__Form.Controls.Add(__Strip); w.__Form.MainMenuStrip = __Strip; w.__Canvas.BringToFront(); }
			foreach (var kv in aItems) if (!__Runs(w, aNames[kv.Key])) kv.Value.Enabled = false;
		}

		/// <summary>Whether the window runs the item cName: a method of that name in the program's window (not the VO class's
		/// empty hook, such as OK), or the window's own MenuCommand; a popup's header (no name) always opens.</summary>
		private static bool __Runs(Window w, string cName)
		{
			if (w == null || string.IsNullOrEmpty(cName)) return true;
			const System.Reflection.BindingFlags k = System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic;
			return w.GetType().GetMethods(k).Any(m => string.Equals(m.Name, cName, System.StringComparison.OrdinalIgnoreCase) && m.DeclaringType.Assembly != typeof(Window).Assembly)
				|| w.GetType().GetMethod("MenuCommand", k, null, new[] { typeof(__Usual[]) }, null).DeclaringType.Assembly != typeof(Window).Assembly;
		}

		/// <summary>Mono's drop-down menus do not scroll: a popup taller than the screen below the menu bar shows its items in columns.</summary>
		private static void __Columns(WF.ToolStripMenuItem it)
		{
			var aItems = it.DropDownItems.Cast<WF.ToolStripItem>().ToArray();
			if (aItems.Length == 0) return;
			var aSize = aItems.Select(s => s.GetPreferredSize(SD.Size.Empty) + new SD.Size(s.Margin.Horizontal, s.Margin.Vertical)).ToArray();
			int nHeight = aSize.Max(v => v.Height), nWidth = aSize.Max(v => v.Width), nRoom = WF.Screen.PrimaryScreen.WorkingArea.Height - 3 * nHeight;
			if (aItems.Length * nHeight <= nRoom) return;
			int nColumns = (aItems.Length * nHeight + nRoom - 1) / nRoom, nRows = (aItems.Length + nColumns - 1) / nColumns;
			var oDrop = new WF.ToolStripDropDown { LayoutStyle = WF.ToolStripLayoutStyle.Flow, AutoSize = false };
			((WF.FlowLayoutSettings)oDrop.LayoutSettings).FlowDirection = WF.FlowDirection.TopDown;
			it.DropDown = oDrop;
			foreach (var s in aItems) { s.AutoSize = false; s.Size = new SD.Size(nWidth - s.Margin.Horizontal, nHeight - s.Margin.Vertical); oDrop.Items.Add(s); }
			oDrop.Size = new SD.Size(nColumns * nWidth + oDrop.Padding.Horizontal + 2, nRows * nHeight + oDrop.Padding.Vertical + 2);
		}

		private WF.ToolStripMenuItem Item(__Usual nID) => nID.IsNumeric && aItems.TryGetValue((int)nID, out var i) ? i : null;

		/// <summary>AppendItem(nID, cCaption / HyperLabel / Menu (a popup) [, nParentID]).</summary>
		public virtual __Usual AppendItem(params __Usual[] x)
		{
			__Usual nID = Window.Arg(x, 0), xItem = Window.Arg(x, 1), nParent = Window.Arg(x, 2);
			object o = __Usual.ToObject(xItem);
			var it = new WF.ToolStripMenuItem();
			string cName = "";
			if (o is HyperLabel h) { it.Text = h.Caption; cName = h.Name; }
			else if (o is Menu sub) { sub.oOwnerMenu = this; foreach (var s in sub.__Strip.Items.Cast<WF.ToolStripItem>().ToArray()) it.DropDownItems.Add(s); foreach (var kv in sub.aItems) aItems[kv.Key] = kv.Value; foreach (var kv in sub.aNames) aNames[kv.Key] = kv.Value; it.Text = x.Length > 2 && Window.Arg(x, 2).IsString ? (string)Window.Arg(x, 2) : ""; __Columns(it); }
			else it.Text = xItem.ToString();
			int id = nID.IsNumeric ? (int)nID : aItems.Count + 1;
			aItems[id] = it; aNames[id] = cName;
			if (!__Runs(Win, cName)) it.Enabled = false;
			if (!(o is Menu)) it.Click += (s, e) => __Command(id);	// a popup's header only opens it
			var parent = o is Menu ? null : Item(nParent);
			if (parent != null) parent.DropDownItems.Add(it); else __Strip.Items.Add(it);
			return true;
		}

		/// <summary>RegisterItem(nID, oHyperLabel [, nParentID]): names an item (adds it when the menu lacks it).</summary>
		public virtual __Usual RegisterItem(params __Usual[] x)
		{
			__Usual nID = Window.Arg(x, 0);
			var h = __Usual.ToObject(Window.Arg(x, 1)) as HyperLabel;
			var it = Item(nID);
			if (it == null) return AppendItem(nID, Window.Arg(x, 1), Window.Arg(x, 2));
			if (h != null) { aNames[(int)nID] = h.Name; if (h.Caption != "") it.Text = h.Caption; }
			return true;
		}

		private void __Command(int id)
		{
			Window w = Win;
			if (w == null) return;
			ShellWindow.__Prikaz(() => { if (!w.__CallNamed(aNames[id])) w.__Otvor(w.MenuCommand(new MenuCommandEvent(w, this, id, aNames[id]))); }, w);
		}

		public virtual __Usual EnableItem(params __Usual[] x) { var i = Item(Window.Arg(x, 0)); if (i != null) i.Enabled = __Runs(Win, aNames[(int)Window.Arg(x, 0)]); return i != null; }
		public virtual __Usual DisableItem(params __Usual[] x) { var i = Item(Window.Arg(x, 0)); if (i != null) i.Enabled = false; return i != null; }
		public virtual __Usual CheckItem(params __Usual[] x) { var i = Item(Window.Arg(x, 0)); if (i != null) i.Checked = true; return i != null; }
		public virtual __Usual UncheckItem(params __Usual[] x) { var i = Item(Window.Arg(x, 0)); if (i != null) i.Checked = false; return i != null; }
		public virtual __Usual DeleteItem(params __Usual[] x)
		{
			var i = Item(Window.Arg(x, 0));
			if (i == null) return false;
			if (i.OwnerItem is WF.ToolStripMenuItem p) p.DropDownItems.Remove(i); else __Strip.Items.Remove(i);
			aItems.Remove((int)Window.Arg(x, 0));
			return true;
		}
		public virtual __Usual GetItemID(params __Usual[] x) => aNames.FirstOrDefault(kv => string.Equals(kv.Value, Window.Arg(x, 0).ToString(), System.StringComparison.OrdinalIgnoreCase)).Key;
		public virtual __Usual NameOf(params __Usual[] x) => Window.Arg(x, 0).IsNumeric && aNames.TryGetValue((int)Window.Arg(x, 0), out var n) ? n : "";
	}
}
