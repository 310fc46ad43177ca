// Stand-in for VO's DataBrowser and DataColumn on a Windows Forms DataGridView: the browser shows
// every record of its server (read once per Refresh), a column shows a field or a code block's
// result; picking a row moves the server there and tells its clients.
using System;
using System.Collections.Generic;
using System.Linq;
using XSharp;
using WF = System.Windows.Forms;
using SD = System.Drawing;

namespace VO
{
	public partial class DataColumn
	{
		public __Usual Caption = "";
		public __Usual Width = 10;
		public __Symbol NameSym;
		public FieldSpec FieldSpec;
		public __Usual Background, TextColor, CellBackground, CellTextColor, Alignment, Font;
		public __Usual Block, BlockOwner;
		public string ValType = "C";
		public DataBrowser oBrowser;

		/// <summary>DataColumn(nWidth, xColumnID): the id is a field name, a HyperLabel or a FieldSpec.</summary>
		public DataColumn(params __Usual[] x)
		{
			__Usual w = Window.Arg(x, 0), id = Window.Arg(x, 1);
			if (w.IsNumeric) Width = (int)w;
			else if (__Usual.ToObject(w) is FieldSpec fs0) { FieldSpec = fs0; Width = fs0.Length; }
			object o = __Usual.ToObject(id);
			if (o is HyperLabel h) HyperLabel = h;
			else if (o is FieldSpec fs) { FieldSpec = fs; if (fs.HyperLabel != null) HyperLabel = fs.HyperLabel; }
			else if (id.IsSymbol || id.IsString) { NameSym = new __Symbol(id.ToString()); Caption = id.ToString(); }
		}
		public static implicit operator __Usual(DataColumn c) => new __Usual((object)c);
		public static implicit operator DataColumn(__Usual u) => __Usual.ToObject(u) as DataColumn;
		public virtual __Usual Owner => new __Usual((object)oBrowser);
		public virtual string Name => NameSym.ToString();
		public virtual HyperLabel HyperLabel
		{
			get => new HyperLabel(NameSym, Caption);
			set { if (value != null) { NameSym = value.NameSym; if (value.Caption != "") Caption = value.Caption; } }
		}
		/// <summary>The cell text of the server's current record.</summary>
		public virtual __Usual GetValue(DataServer s)
		{
			if (Block.IsCodeblock) return ((ICodeblock)__Usual.ToObject(Block)).EvalBlock(BlockOwner.IsNil ? new __Usual((object)s) : BlockOwner);
			if (s == null || s.FieldPos(NameSym) == 0) return __Usual._NIL;
			return s.FieldGet(NameSym);
		}
		/// <summary>The colours of this column's cell for the server's current record.</summary>
		public virtual void __CellStyle(DataServer s, ref __Usual uBack, ref __Usual uFore)
		{
			if (__Usual.ToObject(CellBackground) != null) uBack = CellBackground;
			if (__Usual.ToObject(CellTextColor) != null) uFore = CellTextColor;
		}
		public virtual int __PixelWidth => Math.Max(30, (int)Width * 8);
		public virtual __Usual Value => oBrowser?.__CurrentValue(this) ?? __Usual._NIL;
		public virtual __Usual TextValue => XSharp.RT.Functions.AsString(Value);
	}

	public partial class DataBrowser : Control
	{
		private readonly List<DataColumn> aColumns = new List<DataColumn>();
		private List<DataColumn> aAuto = new List<DataColumn>();	// the columns made from the server's fields when none were added
		protected List<__Usual[]> aRows = new List<__Usual[]>();
		private List<SD.Color?[]> aStyles = new List<SD.Color?[]>();
		public DataServer oServer;
		private bool lLoading, lTold;

		/// <summary>The text a cell shows (0-based row and column of the rows read): NIL and a null string empty, without trailing blanks.</summary>
		protected string __CellText(int nRow, int nCol) => aRows[nRow][nCol].IsNil ? "" : (XSharp.RT.Functions.AsString(aRows[nRow][nCol]) ?? "").TrimEnd();

		public DataBrowser(params __Usual[] x) : this(x, 0) { }
		protected DataBrowser(__Usual[] x, int _) : base(new WF.DataGridView { ReadOnly = true, AllowUserToAddRows = false, AllowUserToDeleteRows = false, SelectionMode = WF.DataGridViewSelectionMode.FullRowSelect, MultiSelect = false, RowHeadersWidth = 20, VirtualMode = true, BindingContext = new WF.BindingContext() }, x)
		{
			// its own binding context: Mono's grid goes to its first row whenever its binding context changes (the shell's, made as the first window with a list box opens)
			Grid.CellValueNeeded += (s, e) => { if (e.RowIndex < aRows.Count && e.ColumnIndex < aRows[e.RowIndex].Length) e.Value = __CellText(e.RowIndex, e.ColumnIndex); };
			Grid.CellFormatting += (s, e) =>
			{
				if (e.RowIndex >= aStyles.Count || e.ColumnIndex * 2 + 1 >= aStyles[e.RowIndex].Length) return;
				var a = aStyles[e.RowIndex];
				if (a[e.ColumnIndex * 2] is SD.Color b) e.CellStyle.BackColor = b;
				if (a[e.ColumnIndex * 2 + 1] is SD.Color f) e.CellStyle.ForeColor = f;
			};
			Grid.CurrentCellChanged += (s, e) =>
			{
				if (lLoading || Grid.CurrentCell == null || oServer == null) return;
				// as VO's browser: the server moves and tells its clients (the owner window among them)
				if (oServer.RecNo != Grid.CurrentCell.RowIndex + 1) { oServer.GoTo(Grid.CurrentCell.RowIndex + 1); oServer.Notify(Functions.NOTIFYRECORDCHANGE); lTold = true; }
			};
			// a click on the row already current tells them too (a click on another row told them as it moved)
			Grid.MouseDown += (s, e) => lTold = false;
			Grid.CellClick += (s, e) => { if (!lTold && e.RowIndex >= 0 && oServer?.RecNo == e.RowIndex + 1) oServer.Notify(Functions.NOTIFYRECORDCHANGE); lTold = false; };
			// the owner window hears the double click once, as of any control (Control's MouseDoubleClick)
			Grid.CellDoubleClick += (s, e) =>
			{
				if (XSharp.RT.Functions.IsMethod(new __Usual((object)this), "CellDoubleClick")) XSharp.RT.Functions.Send(this, "CellDoubleClick");
			};
		}
		public WF.DataGridView Grid => (WF.DataGridView)__Control;

		public virtual __Usual Server => new __Usual((object)oServer);
		/// <summary>Opens the browser on the server; as VO's, the server's clients (the owner window) hear of its current record.</summary>
		public virtual __Usual Use(params __Usual[] x) { oServer = __Usual.ToObject(Window.Arg(x, 0)) as DataServer; Refresh(); oServer?.Notify(Functions.NOTIFYRECORDCHANGE); return oServer != null; }
		public virtual __Usual AddColumn(params __Usual[] x)
		{
			var c = (DataColumn)__Usual.ToObject(Window.Arg(x, 0));
			__Usual nPos = Window.Arg(x, 1);
			c.oBrowser = this;
			if (nPos.IsNumeric && (int)nPos > 0 && (int)nPos <= aColumns.Count) aColumns.Insert((int)nPos - 1, c); else aColumns.Add(c);
			Refresh();
			return true;
		}
		public virtual __Usual RemoveColumn(params __Usual[] x)
		{
			object o = __Usual.ToObject(Window.Arg(x, 0));
			var c = o as DataColumn ?? GetColumn(Window.Arg(x, 0));
			bool l = c != null && aColumns.Remove(c);
			Refresh();
			return l;
		}
		public virtual DataColumn GetColumn(params __Usual[] x)
		{
			__Usual k = Window.Arg(x, 0);
			return k.IsNumeric ? __Shown.ElementAtOrDefault((int)k - 1) : __Shown.FirstOrDefault(cc => string.Equals(cc.Name, k.ToString(), StringComparison.OrdinalIgnoreCase));
		}
		/// <summary>The columns shown: those added, else the automatic ones, as VO's browser makes them.</summary>
		private List<DataColumn> __Shown => aColumns.Count > 0 ? aColumns : aAuto;
		public virtual int ColumnCount => aColumns.Count;
		public List<DataColumn> __Columns => aColumns;
		public virtual __Usual CurrentColumn => new __Usual((object)(Grid.CurrentCell != null ? __Shown.ElementAtOrDefault(Grid.CurrentCell.ColumnIndex) : __Shown.FirstOrDefault()));
		public virtual __Usual SetStandardStyle(params __Usual[] x) => __Usual._NIL;
		public virtual __Usual SetCaption(params __Usual[] x) { Caption = Window.Arg(x, 0); return __Usual._NIL; }
		public __Usual __CurrentValue(DataColumn c) => c.GetValue(oServer);

		/// <summary>Reads every record of the server into the grid and goes back to the current one.</summary>
		public override __Usual Refresh(params __Usual[] x)
		{
			if (lLoading) return __Usual._NIL;
			lLoading = true;
			try
			{
				aAuto = new List<DataColumn>();
				if (aColumns.Count == 0 && oServer != null)
					for (int i = 1; i <= oServer.FCount; i++) aAuto.Add(new DataColumn(12, new __Symbol(oServer.FieldName(i))) { oBrowser = this });
				var aCols = __Shown.ToList();
				int nCol = Grid.CurrentCell?.ColumnIndex ?? 0;	// the column the user stands on stays current
				if (Grid.CurrentCell != null) Grid.CurrentCell = Grid.Rows[0].Cells[0];	// Mono's grid, filled again, would go on from a column of the columns before
				Grid.Columns.Clear();
				foreach (var c in aCols)
				{
					var gc = new WF.DataGridViewTextBoxColumn { HeaderText = c.Caption.ToString(), Width = c.__PixelWidth, SortMode = WF.DataGridViewColumnSortMode.NotSortable };
					if (c.Alignment.IsNumeric ? (int)c.Alignment == 1 : c.ValType == "N") gc.DefaultCellStyle.Alignment = WF.DataGridViewContentAlignment.MiddleRight;
					if (c.ValType == "M") gc.DefaultCellStyle.WrapMode = WF.DataGridViewTriState.True;
					if (__Usual.ToObject(c.Font) is Font f) gc.DefaultCellStyle.Font = f.ToFont();
					if (__Usual.ToObject(c.Background) != null) gc.DefaultCellStyle.BackColor = Color.From(c.Background, gc.DefaultCellStyle.BackColor);
					Grid.Columns.Add(gc);
				}
				aRows = new List<__Usual[]>();
				aStyles = new List<SD.Color?[]>();
				int nCur = 0;
				if (oServer != null && aCols.Count > 0)
				{
					nCur = oServer.RecNo;
					oServer.GoTop();
					while (!oServer.EoF && oServer.RecCount > 0 && aRows.Count < oServer.RecCount)
					{
						aRows.Add(aCols.Select(c => c.GetValue(oServer)).ToArray());
						var st = new SD.Color?[aCols.Count * 2];
						for (int i = 0; i < aCols.Count; i++)
						{
							__Usual b = __Usual._NIL, f = __Usual._NIL;
							aCols[i].__CellStyle(oServer, ref b, ref f);
							if (__Usual.ToObject(b) != null) st[i * 2] = Color.From(b, SD.Color.White);
							if (__Usual.ToObject(f) != null) st[i * 2 + 1] = Color.From(f, SD.Color.Black);
						}
						aStyles.Add(st);
						if (!oServer.Skip(1)) break;
					}
					if (nCur > 0) oServer.GoTo(nCur);
				}
				Grid.RowCount = aRows.Count;
				Grid.AutoSizeRowsMode = aCols.Exists(c => c.ValType == "M") ? WF.DataGridViewAutoSizeRowsMode.AllCells : WF.DataGridViewAutoSizeRowsMode.None;
				if (nCur > 0 && nCur <= aRows.Count && Grid.Columns.Count > 0) Grid.CurrentCell = Grid.Rows[nCur - 1].Cells[Math.Min(nCol, Grid.Columns.Count - 1)];
				Grid.Invalidate();
			}
			finally { lLoading = false; }
			return __Usual._NIL;
		}
	}
}
