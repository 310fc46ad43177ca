// Stand-in for VO's DataWindow and DataDialog: a window over a DataServer whose controls are bound
// to the server's fields by name; it shows the record as a form or all records in a browser.
using System;
using System.Linq;
using XSharp;
using WF = System.Windows.Forms;

namespace VO
{
	public partial class DataWindow : ChildAppWindow
	{
		private __Usual uServer;
		private DataBrowser oBrowser;
		private bool lBrowse;
		private int nZobrazena;	// the record the form's fields show

		/// <summary>DataWindow(oOwner, iCtlID/oResourceID, oServer, uExtra).</summary>
		public DataWindow(params __Usual[] x) : base(x)
		{
			uExtra = Arg(x, 3);
			__Usual s = Arg(x, 2);
			if (__Usual.ToObject(s) is DataServer) Use(s);
		}

		internal DataServer DS => __Usual.ToObject(uServer) as DataServer;
		public virtual __Usual Server { get => uServer; set => Use(value); }
		public virtual __Symbol CurrentView => new __Symbol(lBrowse ? "BROWSEVIEW" : "FORMVIEW");
		public virtual __Usual Browser
		{
			get
			{
				if (oBrowser == null) { oBrowser = new DataBrowser(this); oBrowser.__Control.Visible = lBrowse; }
				return new __Usual((object)oBrowser);
			}
			set => oBrowser = __Usual.ToObject(value) as DataBrowser;
		}

		/// <summary>Connects the window to oServer: its controls show the fields of their names.</summary>
		public virtual __Usual Use(params __Usual[] x)
		{
			DS?.UnRegisterClient(this);
			uServer = Arg(x, 0);
			DS?.RegisterClient(this);
			if (oBrowser != null) oBrowser.Use(uServer);
			__Refresh();
			return DS != null;
		}

		public virtual __Usual ViewAs(params __Usual[] x)
		{
			string k = Arg(x, 0).ToString().ToUpperInvariant();
			lBrowse = k.StartsWith("BROWSE") || k.StartsWith("TABLE");
			if (lBrowse)
			{
				var b = (DataBrowser)__Usual.ToObject(Browser);
				if (b.oServer == null) b.Use(uServer);
				b.__Control.Dock = WF.DockStyle.Fill;
				b.__Control.Visible = true;
				b.__Control.BringToFront();
				b.Refresh();
			}
			else if (oBrowser != null) oBrowser.__Control.Visible = false;
			foreach (var c in aControls) if (c != oBrowser) c.__Control.Visible = !lBrowse && c.lShown;
			__Refresh();
			return __Usual._NIL;
		}
		public virtual __Usual ViewForm(params __Usual[] x) => ViewAs(new __Symbol("FORMVIEW"));
		public virtual __Usual ViewTable(params __Usual[] x) => ViewAs(new __Symbol("BROWSEVIEW"));

		// ---- the record -------------------------------------------------------------------------
		/// <summary>Shows the current record in the bound controls.</summary>
		internal void __Refresh()
		{
			DataServer s = DS;
			if (s == null) return;
			nZobrazena = s.RecNo;
			__NameControls();
			foreach (var c in aControls)
			{
				if (c is DataBrowser || c is Button && !(c is CheckBox)) continue;
				int nPos = s.FieldPos(new __Symbol(c.Name));
				c.lBound = nPos > 0;
				// as VO's link of a control to its field, a field edit takes a date field's type (an empty date then reads NULL_DATE)
				// and a numeric field's length and decimals (a computed amount shows its column's decimals)
				if (c.lBound && c is Edit && c.FieldSpec == null && s is SQLSelect q)
				{
					string cTyp = q.FieldType(nPos);
					if (cTyp == "D") c.FieldSpec = new FieldSpec(__Usual._NIL, "D");
					else if (cTyp == "N" && (int)q.FieldInfo(4, nPos) > 0) c.FieldSpec = new FieldSpec(__Usual._NIL, "N", (int)q.FieldInfo(3, nPos) + 2, q.FieldInfo(4, nPos));	// + sign and point
				}
				if (c.lBound) c.__SetValue(s.FieldGet(nPos));
			}
			oBrowser?.Refresh();
		}

		internal override void __OnNamed() => __Refresh();

		/// <summary>After a command that moved the server itself (Späť, Dopredu, Koniec súboru ...) the list shown stands on its row and the
		/// form's fields show that row, as VO's browser and form, clients of the server, follow it.</summary>
		internal override void __AfterCommand()
		{
			var g = oBrowser?.Grid;
			int n = DS?.RecNo ?? 0;
			if (!lBrowse && n != nZobrazena) __Refresh();
			if (g != null && lBrowse && n > 0 && n <= g.RowCount && g.ColumnCount > 0 && g.CurrentCell?.RowIndex != n - 1) g.CurrentCell = g.Rows[n - 1].Cells[g.CurrentCell?.ColumnIndex ?? 0];
		}

		/// <summary>Writes a changed control back to its field (VO does this when the control is left).</summary>
		internal override void __WriteIfBound(Control c)
		{
			DataServer s = DS;
			if (s != null && c.lBound) s.FieldPut(new __Symbol(c.Name), c.Value);
		}

		public virtual __Usual Notify(int kNotification, __Usual uDescription = default)
		{
			if (kNotification != Functions.NOTIFYINTENTTOMOVE) __Refresh();
			return true;
		}

		public virtual __Usual FIELDGET(params __Usual[] x)
		{
			__Usual f = Arg(x, 0);
			Control c = f.IsNumeric ? null : GetControl(f);
			if (c != null && !c.lBound) return c.Value;
			return DS != null ? DS.FieldGet(f) : c != null ? c.Value : __Usual._NIL;
		}

		public virtual __Usual FIELDPUT(params __Usual[] x)
		{
			__Usual f = Arg(x, 0), v = Arg(x, 1);
			Control c = f.IsNumeric ? null : GetControl(f);
			if (c != null) c.__SetValue(v);
			if (DS != null && (c == null || c.lBound)) DS.FieldPut(f, v);
			return v;
		}
		public __Usual FieldGet(params __Usual[] x) => FIELDGET(x);
		public __Usual FieldPut(params __Usual[] x) => FIELDPUT(x);

		/// <summary>window:NAME reads the control or the server field of that name.</summary>
		public virtual __Usual NoIVarGet(__Usual symName)
		{
			Control c = GetControl(symName);
			if (c != null) return c.lBound || DS == null ? c.Value : DS.FieldGet(symName);
			if (DS != null && DS.FieldPos(symName) > 0) return DS.FieldGet(symName);
			throw new MissingMemberException(GetType().Name, symName.ToString());
		}

		public virtual __Usual NoIVarPut(__Usual symName, __Usual uValue) => FIELDPUT(symName, uValue);

		public virtual __Usual Skip(params __Usual[] x) { DS?.Skip(x != null && x.Length > 0 ? x[0] : 1); __Refresh(); return __Usual._NIL; }
		public virtual __Usual GoTop(params __Usual[] x) { DS?.GoTop(); __Refresh(); return __Usual._NIL; }
		public virtual __Usual GoBottom(params __Usual[] x) { DS?.GoBottom(); __Refresh(); return __Usual._NIL; }
		public virtual __Usual GoTo(params __Usual[] x) { DS?.GoTo(Arg(x, 0)); __Refresh(); return __Usual._NIL; }
		public virtual __Usual Append(params __Usual[] x) { bool l = DS?.Append() ?? false; __Refresh(); return l; }
		public virtual __Usual Delete(params __Usual[] x) { bool l = DS?.Delete() ?? false; __Refresh(); return l; }
		public virtual __Usual Commit(params __Usual[] x) => DS?.Commit() ?? false;

		/// <summary>Hooks of the program's data windows: checks before a save, and the OK button.</summary>
		public virtual __Usual PreValidate(params __Usual[] x) => true;
		public virtual __Usual OK(params __Usual[] x) => __Usual._NIL;

		public override __Usual Destroy(params __Usual[] x)
		{
			DS?.UnRegisterClient(this);
			// an edit form opened over a list (its uExtra) moves the list's server by its steps: the list, a client of that server, shows its row
			if (__Usual.ToObject(uExtra) is DataWindow oZoznam && oZoznam != this && !oZoznam.lClosing) oZoznam.__AfterCommand();
			return base.Destroy(x);
		}
	}

	/// <summary>A data window shown as a dialog box.</summary>
	public partial class DataDialog : DataWindow
	{
		public DataDialog(params __Usual[] x) : base(x)
		{
			__Form.MinimizeBox = false;
			__Form.MaximizeBox = false;
		}
	}
}
