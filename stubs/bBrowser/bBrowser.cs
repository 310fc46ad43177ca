// Stand-in for bBrowser (bTools.bBrowser): bBrowser, bBrowserColumn/bDataColumn and bColorCondition,
// on the VO stand-in's DataBrowser. A colour condition is a VO expression over the server's fields
// ("server:a<>0 .and. server:b=server:a"); the first condition that holds colours the cell.
// An owner with CellEdit edits the cells (bCellEditEvent).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using XSharp;
using VO;

namespace bTools.bBrowser
{
	public partial class bBrowser : DataBrowser
	{
		/// <summary>bBrowser(oOwner, xID, oPoint, oDimension).</summary>
		public bBrowser(params __Usual[] x) : base(x, 0)
		{
			// a cell shows its value without the blanks a number's text starts with, so a narrow column (Č.) shows it
			Grid.CellValueNeeded += (s, e) => { if (e.Value is string c) e.Value = c.TrimStart(); };
			// an owner with CellEdit edits cells (a double click, F2 or a key): it is asked whether the column may be
			// edited (EditMode 1), gets the edit control with the cell's text (2), and hears of the end (3)
			if (!XSharp.RT.Functions.IsMethod(Owner, "CellEdit")) return;
			Grid.ReadOnly = false;
			Grid.CellDoubleClick += (s, e) => { if (e.RowIndex >= 0 && e.ColumnIndex >= 0) Grid.BeginEdit(true); };
			Grid.CellBeginEdit += (s, e) => e.Cancel = !__CellEdit(e.ColumnIndex, e.RowIndex);
			Grid.CellValuePushed += (s, e) =>
			{
				var c = __Columns[e.ColumnIndex];
				if (oServer == null || e.RowIndex >= aRows.Count || c.NameSym.ToString() == "") return;
				if (oServer.RecNo != e.RowIndex + 1) oServer.GoTo(e.RowIndex + 1);
				oServer.FieldPut(c.NameSym, aRows[e.RowIndex][e.ColumnIndex] = e.Value?.ToString() ?? "");
				XSharp.RT.Functions.Send(Owner, "CellEdit", new bCellEditEvent(this, 3, e.ColumnIndex, e.RowIndex));
			};
		}

		private bool __CellEdit(int nCol, int nRow)
		{
			if (nRow >= aRows.Count || nCol >= __Columns.Count) return false;
			var ev = new bCellEditEvent(this, 1, nCol, nRow);
			if (XSharp.RT.Functions.Send(Owner, "CellEdit", ev) is var l && l.IsLogic && !(bool)l) return false;
			ev.EditMode = 2;
			ev.EditControl = new bEditControl { TextValue = XSharp.RT.Functions.AsString(aRows[nRow][nCol]).TrimEnd() };
			if (XSharp.RT.Functions.Send(Owner, "CellEdit", ev) is var l2 && l2.IsLogic && !(bool)l2) return false;
			aRows[nRow][nCol] = ev.EditControl.TextValue;
			return true;
		}
		public static implicit operator __Usual(bBrowser b) => new __Usual((object)b);

		/// <summary>Use(oServer, aFieldList): the browser on another server drops the columns of the one before (its owner adds the new ones).</summary>
		public override __Usual Use(params __Usual[] x)
		{
			__Columns.Clear();
			return base.Use(x);
		}

		/// <summary>As DataBrowser's Refresh; then each row is at least as high as the text of its columns' fonts: Mono draws
		/// no text in a cell lower than that (Windows draws it clipped), and bBrowser's owners set rows of 15 pixels.</summary>
		public override __Usual Refresh(params __Usual[] x)
		{
			__Usual u = base.Refresh(x);
			int nMin = 4 + Grid.Columns.Cast<System.Windows.Forms.DataGridViewColumn>().Select(c => (c.DefaultCellStyle.Font ?? Grid.Font).Height).Append(Grid.Font.Height).Max();
			if (Grid.RowTemplate.Height < nMin) Grid.RowTemplate.Height = nMin;
			foreach (System.Windows.Forms.DataGridViewRow r in Grid.Rows) if (r.Height < nMin) r.Height = nMin;
			// a memo column's cell, of one line or several (CRLFs), is as wide and as high as its lines in the font drawn here, which is
			// larger than the one the owner sized its columns and rows for (a date alone is not broken)
			for (int j = 0; j < Grid.Columns.Count; j++)
			{
				var gc = Grid.Columns[j];
				if (gc.DefaultCellStyle.WrapMode != System.Windows.Forms.DataGridViewTriState.True) continue;
				for (int i = 0; i < aRows.Count && i < Grid.RowCount && j < aRows[i].Length; i++)
				{
					string c = __CellText(i, j).TrimStart();	// as the cell shows it
					var sz = System.Windows.Forms.TextRenderer.MeasureText(c, gc.DefaultCellStyle.Font ?? Grid.Font);
					if (gc.Width < sz.Width + 8) gc.Width = sz.Width + 8;
					if (Grid.Rows[i].Height < sz.Height + 6) Grid.Rows[i].Height = sz.Height + 6;
				}
			}
			return u;
		}

		public int RowHeight { get => Grid.RowTemplate.Height; set => Grid.RowTemplate.Height = Math.Max(value, 1); }
		public int CaptionHeight { get => Grid.ColumnHeadersHeight; set { Grid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing; Grid.ColumnHeadersHeight = Math.Max(value, 4); } }
		public __Usual SelectedBackground { get => new Brush(new Color(Grid.DefaultCellStyle.SelectionBackColor.R, Grid.DefaultCellStyle.SelectionBackColor.G, Grid.DefaultCellStyle.SelectionBackColor.B)); set => Grid.DefaultCellStyle.SelectionBackColor = Color.From(value, Grid.DefaultCellStyle.SelectionBackColor); }
		public __Usual SelectedForeground { get => new Color(Grid.DefaultCellStyle.SelectionForeColor.R, Grid.DefaultCellStyle.SelectionForeColor.G, Grid.DefaultCellStyle.SelectionForeColor.B); set => Grid.DefaultCellStyle.SelectionForeColor = Color.From(value, Grid.DefaultCellStyle.SelectionForeColor); }
		/// <summary>The first selected row (1-based; 0 when none).</summary>
		public virtual int SelectionFirstRow(params __Usual[] x) => Grid.CurrentCell != null ? Grid.CurrentCell.RowIndex + 1 : 0;

		public virtual __Usual EnableSelector(params __Usual[] x) { Grid.RowHeadersVisible = x == null || x.Length == 0 || (bool)x[0]; return __Usual._NIL; }
		public virtual __Usual EnableRowResize(params __Usual[] x) { Grid.AllowUserToResizeRows = x == null || x.Length == 0 || (bool)x[0]; return __Usual._NIL; }
		public virtual __Usual EnableGrid(params __Usual[] x) { Grid.CellBorderStyle = x == null || x.Length == 0 || (bool)x[0] ? System.Windows.Forms.DataGridViewCellBorderStyle.Single : System.Windows.Forms.DataGridViewCellBorderStyle.None; return __Usual._NIL; }
		/// <summary>OpenColumn(oColumn [, nPos]): shows a column already added.</summary>
		public virtual __Usual OpenColumn(params __Usual[] x)
		{
			var c = __Usual.ToObject(Window.Arg(x, 0)) as DataColumn;
			if (c != null && !__Columns.Contains(c)) AddColumn(x);
			return c != null;
		}
		public virtual __Usual CloseColumn(params __Usual[] x) => RemoveColumn(x);
		public virtual __Usual Recalculate(params __Usual[] x) => Refresh();
		public virtual __Usual GoTop(params __Usual[] x) { oServer?.GoTop(); return Refresh(); }
		public virtual __Usual Skip(params __Usual[] x) { oServer?.Skip(Window.Arg(x, 0).IsNil ? 1 : Window.Arg(x, 0)); return Refresh(); }
		/// <summary>A double click runs the owner's CellDoubleClick.</summary>
		public virtual __Usual CellDoubleClick(params __Usual[] x)
		{
			if (XSharp.RT.Functions.IsMethod(Owner, "CellDoubleClick")) return XSharp.RT.Functions.Send(Owner, "CellDoubleClick", x ?? new __Usual[0]);
			return __Usual._NIL;
		}
	}

	/// <summary>What the owner's CellEdit gets: the mode, the cell (1-based column and row), the edit control and the browser.</summary>
	public partial class bCellEditEvent
	{
		public int EditMode;
		public readonly bCell EditCell;
		public bEditControl EditControl;
		public readonly bBrowser Control;
		public bCellEditEvent(bBrowser oBrowser, int nMode, int nCol, int nRow) { Control = oBrowser; EditMode = nMode; EditCell = new bCell { Column = nCol + 1, Row = nRow + 1 }; }
		public static implicit operator __Usual(bCellEditEvent e) => new __Usual((object)e);
	}

	public partial class bCell { public int Column, Row; }

	/// <summary>The cell's edit control: the text it starts with, which the owner may change.</summary>
	public partial class bEditControl { public string TextValue = ""; }

	public partial class bBrowserColumn : DataColumn
	{
		public readonly List<bColorCondition> ColorCondition = new List<bColorCondition>();
		public bBrowserColumn(params __Usual[] x) : base(x) { }
		public override int __PixelWidth => Math.Max(8, (int)Width);
		public override void __CellStyle(DataServer s, ref __Usual uBack, ref __Usual uFore)
		{
			if (__Usual.ToObject(Background) != null) uBack = Background;
			foreach (var c in ColorCondition)
				if (c.Holds(s)) { if (__Usual.ToObject(c.Background) != null) uBack = c.Background; if (__Usual.ToObject(c.Foreground) != null) uFore = c.Foreground; break; }
		}
	}

	/// <summary>bDataColumn(oBrowser, oServer, uField (a name or a code block given the server), #FIELD / #EXPRESSION).</summary>
	public partial class bDataColumn : bBrowserColumn
	{
		public bDataColumn(__Usual oBrowser, __Usual oServer, __Usual uField, __Usual symType = default) : base(12, __Usual._NIL)
		{
			this.oBrowser = __Usual.ToObject(oBrowser) as DataBrowser;
			if (uField.IsCodeblock || __Usual.ToObject(uField) is ICodeblock) { Block = uField; BlockOwner = __Usual._NIL; }
			else { NameSym = new __Symbol(uField.ToString()); Caption = uField.ToString(); }
			Width = 80;
		}
		public override __Usual GetValue(DataServer s)
		{
			if (__Usual.ToObject(Block) is ICodeblock cb) return cb.EvalBlock(new __Usual((object)s));
			return base.GetValue(s);
		}
	}

	/// <summary>bColorCondition(cCondition, oServer, oForeground, oBackground).</summary>
	public partial class bColorCondition
	{
		public string Condition;
		public __Usual Server, Foreground, Background;
		public bColorCondition(__Usual cCondition, __Usual oServer = default, __Usual oForeground = default, __Usual oBackground = default)
		{
			Condition = cCondition.IsNil ? "" : cCondition.ToString();
			Server = oServer; Foreground = oForeground; Background = oBackground;
		}
		public static implicit operator __Usual(bColorCondition c) => new __Usual((object)c);

		/// <summary>Evaluates the condition: comparisons of server:FIELD, 'text' and numbers joined by .and. / .or.</summary>
		public bool Holds(DataServer s)
		{
			foreach (string cOr in Split(Condition, ".or."))
			{
				bool lAll = true;
				foreach (string cAnd in Split(cOr, ".and."))
					if (!Compare(cAnd.Trim(), s)) { lAll = false; break; }
				if (lAll) return true;
			}
			return false;
		}

		private static string[] Split(string c, string cOp)
		{
			var a = new List<string>();
			int nStart = 0;
			bool lQuote = false;
			for (int i = 0; i < c.Length; i++)
			{
				if (c[i] == '\'' || c[i] == '"') lQuote = !lQuote;
				else if (!lQuote && string.Compare(c, i, cOp, 0, cOp.Length, StringComparison.OrdinalIgnoreCase) == 0) { a.Add(c.Substring(nStart, i - nStart)); nStart = i + cOp.Length; i = nStart - 1; }
			}
			a.Add(c.Substring(nStart));
			return a.ToArray();
		}

		private static bool Compare(string c, DataServer s)
		{
			bool lNot = c.StartsWith(".not.", StringComparison.OrdinalIgnoreCase) || c.StartsWith("!");
			if (lNot) c = c.Substring(c[0] == '!' ? 1 : 5).Trim();
			string[] aOps = { "<>", "!=", "#", ">=", "<=", "==", "=", ">", "<" };
			bool lQuote = false;
			for (int i = 0; i < c.Length; i++)
			{
				if (c[i] == '\'' || c[i] == '"') { lQuote = !lQuote; continue; }
				if (lQuote) continue;
				foreach (string op in aOps)
					if (string.CompareOrdinal(c, i, op, 0, op.Length) == 0)
					{
						__Usual a = Operand(c.Substring(0, i), s), b = Operand(c.Substring(i + op.Length), s);
						bool l;
						switch (op)
						{
							case "<>": case "!=": case "#": l = __Usual.__InexactNotEquals(a, b); break;
							case "==": l = a == b; break;
							case "=": l = __Usual.__InexactEquals(a, b); break;
							case ">=": l = a >= b; break;
							case "<=": l = a <= b; break;
							case ">": l = a > b; break;
							default: l = a < b; break;
						}
						return l != lNot;
					}
			}
			return (bool)Operand(c, s) != lNot;
		}

		private static __Usual Operand(string c, DataServer s)
		{
			c = c.Trim();
			if (c.Length >= 2 && (c[0] == '\'' || c[0] == '"') && c[c.Length - 1] == c[0]) return c.Substring(1, c.Length - 2);
			if (c.StartsWith("server:", StringComparison.OrdinalIgnoreCase)) return s == null ? __Usual._NIL : s.FieldGet(new __Symbol(c.Substring(7).Trim()));
			if (c.Equals(".T.", StringComparison.OrdinalIgnoreCase)) return true;
			if (c.Equals(".F.", StringComparison.OrdinalIgnoreCase)) return false;
			return double.TryParse(c, NumberStyles.Float, CultureInfo.InvariantCulture, out double d) ? (__Usual)d : __Usual._NIL;
		}
	}
}
