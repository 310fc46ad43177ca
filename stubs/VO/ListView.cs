// Stand-in for VO's ListView, ListViewColumn and ListViewItem on the Windows Forms ListView
// (report view): columns are named; an item holds a text and a value per column name.
using System;
using System.Collections.Generic;
using System.Linq;
using XSharp;
using WF = System.Windows.Forms;

namespace VO
{
	public partial class ListViewColumn
	{
		public __Usual Caption = "";
		internal int nPixels = 100;
		/// <summary>The width in characters, as VO counts it.</summary>
		public int Width { get => nPixels / 8; set => nPixels = value * 8; }
		public __Symbol NameSym;
		public __Usual Alignment = 0;
		public string ValType = "C";
		public ListViewColumn(params __Usual[] x)
		{
			if (Window.Arg(x, 0).IsNumeric) Width = (int)Window.Arg(x, 0);
			__Usual h = Window.Arg(x, 1);
			if (__Usual.ToObject(h) is HyperLabel hl) { NameSym = hl.NameSym; Caption = hl.Caption; }
			else if (h.IsSymbol || h.IsString) NameSym = new __Symbol(h.ToString());
		}
		public string Name => NameSym.ToString();
		public static implicit operator __Usual(ListViewColumn c) => new __Usual((object)c);
	}

	public partial class ListViewItem
	{
		internal readonly Dictionary<string, string> aText = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
		internal readonly Dictionary<string, __Usual> aValue = new Dictionary<string, __Usual>(StringComparer.OrdinalIgnoreCase);
		public int ItemIndex;
		public int ImageIndex;
		public bool Selected;
		public __Usual Font, Background, TextColor;
		public ListViewItem(params __Usual[] x) { }

		public virtual __Usual SetText(__Usual cText, __Usual symColumn) { aText[symColumn.ToString()] = cText.IsNil ? "" : XSharp.RT.Functions.AsString(cText); return __Usual._NIL; }
		public virtual __Usual SetValue(__Usual uValue, __Usual symColumn)
		{
			string k = symColumn.ToString();
			aValue[k] = uValue;
			aText[k] = uValue.IsNil ? "" : (XSharp.RT.Functions.AsString(uValue) ?? "").Trim();
			return __Usual._NIL;
		}
		public virtual string GetText(__Usual symColumn) => aText.TryGetValue(symColumn.ToString(), out var c) ? c : "";
		public virtual __Usual GetValue(__Usual symColumn) => aValue.TryGetValue(symColumn.ToString(), out var v) ? v : aText.TryGetValue(symColumn.ToString(), out var c) ? (__Usual)c : __Usual._NIL;
		public static implicit operator __Usual(ListViewItem i) => new __Usual((object)i);
		public static implicit operator ListViewItem(__Usual u) => __Usual.ToObject(u) as ListViewItem;
	}

	public partial class ListView : TextControl
	{
		private readonly List<ListViewColumn> aColumns = new List<ListViewColumn>();
		private readonly List<ListViewItem> aItems = new List<ListViewItem>();
		public ListView(params __Usual[] x) : base(new WF.ListView { View = WF.View.Details, FullRowSelect = true, HideSelection = false, MultiSelect = false }, x)
		{
			LV.SelectedIndexChanged += (s, e) => __Notify(w => w.ListViewItemChanged(new ListViewItemEvent(this, GetSelectedItem())));
			LV.MouseDoubleClick += (s, e) => __Notify(w => w.ListViewMouseButtonDoubleClick(new ListViewMouseEvent(this, GetSelectedItem())));
			LV.ColumnClick += (s, e) => __Notify(w => w.ListViewColumnClick(new ListViewColumnClickEvent(this, aColumns[e.Column])));
			LV.KeyDown += (s, e) => __Notify(w => w.ListViewKeyDown(new ListViewKeyEvent(this, e.KeyValue)));
		}
		private WF.ListView LV => (WF.ListView)__Control;

		public virtual __Usual AddColumn(params __Usual[] x)
		{
			var c = (ListViewColumn)__Usual.ToObject(Window.Arg(x, 0));
			aColumns.Add(c);
			var h = LV.Columns.Add(c.Caption.ToString(), c.nPixels);
			int a = c.Alignment.IsNumeric ? (int)c.Alignment : 0;
			if (aColumns.Count > 1) h.TextAlign = a == 1 ? WF.HorizontalAlignment.Right : a == 2 ? WF.HorizontalAlignment.Center : WF.HorizontalAlignment.Left;
			foreach (var i in aItems) __Show(i);
			return true;
		}
		public virtual __Usual DeleteColumn(params __Usual[] x) { int i = aColumns.IndexOf((ListViewColumn)__Usual.ToObject(Window.Arg(x, 0))); if (i >= 0) { aColumns.RemoveAt(i); LV.Columns.RemoveAt(i); } return i >= 0; }
		public virtual __Usual DeleteAllColumns(params __Usual[] x) { aColumns.Clear(); LV.Columns.Clear(); return true; }
		public virtual int ColumnCount => aColumns.Count;
		public virtual ListViewColumn GetColumn(params __Usual[] x)
		{
			__Usual k = Window.Arg(x, 0);
			return k.IsNumeric ? aColumns.ElementAtOrDefault((int)k - 1) : aColumns.FirstOrDefault(cc => string.Equals(cc.Name, k.ToString(), StringComparison.OrdinalIgnoreCase));
		}

		/// <summary>Adds a copy of the item (the program refills one item for every row).</summary>
		public virtual __Usual AddItem(params __Usual[] x)
		{
			var src = (ListViewItem)__Usual.ToObject(Window.Arg(x, 0));
			var i = new ListViewItem { ImageIndex = src.ImageIndex, Font = src.Font, Background = src.Background, TextColor = src.TextColor };
			foreach (var kv in src.aText) i.aText[kv.Key] = kv.Value;
			foreach (var kv in src.aValue) i.aValue[kv.Key] = kv.Value;
			i.ItemIndex = aItems.Count;
			aItems.Add(i);
			LV.Items.Add(new WF.ListViewItem());
			__Show(i);
			return i.ItemIndex + 1;
		}
		private void __Show(ListViewItem i)
		{
			var w = LV.Items[i.ItemIndex];
			w.SubItems.Clear();
			w.Text = aColumns.Count > 0 ? i.GetText(aColumns[0].NameSym) : "";
			for (int n = 1; n < aColumns.Count; n++) w.SubItems.Add(i.GetText(aColumns[n].NameSym));
			if (__Usual.ToObject(i.Background) != null) w.BackColor = Color.From(i.Background, w.BackColor);
			if (__Usual.ToObject(i.TextColor) != null) w.ForeColor = Color.From(i.TextColor, w.ForeColor);
		}
		public virtual __Usual SetItemAttributes(params __Usual[] x)
		{
			var i = (ListViewItem)__Usual.ToObject(Window.Arg(x, 0));
			if (i != null && i.ItemIndex < aItems.Count) { aItems[i.ItemIndex] = i; __Show(i); }
			return true;
		}
		public virtual __Usual GetItemAttributes(params __Usual[] x) { int n = (int)Window.Arg(x, 0) - 1; return n >= 0 && n < aItems.Count ? aItems[n] : null; }
		public virtual __Usual DeleteItem(params __Usual[] x)
		{
			int n = (int)Window.Arg(x, 0) - 1;
			if (n < 0 || n >= aItems.Count) return false;
			aItems.RemoveAt(n); LV.Items.RemoveAt(n);
			for (int k = 0; k < aItems.Count; k++) aItems[k].ItemIndex = k;
			return true;
		}
		public virtual __Usual DeleteAll(params __Usual[] x) { aItems.Clear(); LV.Items.Clear(); return true; }
		public virtual int ItemCount => aItems.Count;
		public virtual int SelectedCount => LV.SelectedIndices.Count;
		public virtual ListViewItem GetSelectedItem(params __Usual[] x) => LV.SelectedIndices.Count > 0 ? aItems[LV.SelectedIndices[0]] : aItems.FirstOrDefault(i => LV.Items[i.ItemIndex].Selected);
		/// <summary>
		/// GetNextItem ignores every argument and returns the selected item, or null when none is
		/// selected. VO's GetNextItem instead searches from a start item by relationship and item
		/// state.
		/// </summary>
		public virtual __Usual GetNextItem(params __Usual[] x) => GetSelectedItem();
		public virtual __Array GetAllItems(params __Usual[] x) => new __Array(aItems.Select(i => (__Usual)i).ToArray());
		public virtual __Usual SelectItem(params __Usual[] x)
		{
			int n = (int)Window.Arg(x, 0) - 1;
			LV.SelectedIndices.Clear();
			if (n >= 0 && n < aItems.Count) { LV.SelectedIndices.Add(n); LV.Items[n].Selected = true; LV.EnsureVisible(n); }
			return true;
		}
		public virtual int CurrentItemNo => LV.SelectedIndices.Count > 0 ? LV.SelectedIndices[0] + 1 : 0;
		public virtual __Usual EnsureVisible(params __Usual[] x) { int n = (int)Window.Arg(x, 0) - 1; if (n >= 0 && n < aItems.Count) LV.EnsureVisible(n); return true; }
		public virtual bool GridLines { get => LV.GridLines; set => LV.GridLines = value; }
		/// <summary>
		/// SetExLVStyle ignores its style argument and only turns on grid lines. VO's SetExLVStyle
		/// applies the extended list-view style bits it is given.
		/// </summary>
		public virtual __Usual SetExLVStyle(params __Usual[] x) { LV.GridLines = true; return __Usual._NIL; }
	}
}
