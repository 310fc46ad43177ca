// Stand-in for VO's controls (Control, TextControl, SingleLineEdit, MultiLineEdit, FixedText,
// PushButton, CheckBox, GroupBox, ListBox, ComboBox) on Windows Forms. Every control is created as
// Control(oOwner, xID [, oPoint, oDimension [, cText]]) and sends its events to its owner window.
using System;
using System.Collections.Generic;
using XSharp;
using WF = System.Windows.Forms;
using SD = System.Drawing;

namespace VO
{
	public abstract partial class Control
	{
		public readonly WF.Control __Control;
		internal string cName;
		internal bool lPlaced, lBound, lShown = true;
		public int ControlID;
		public FieldSpec FieldSpec;
		public bool Modified;
		internal bool lTyped;	// the user changed the value (typed, chose, clicked) since it was last validated
		protected __Usual uValue;
		private Window oWin;

		protected Control(WF.Control oCtl, __Usual[] x)
		{
			__Control = oCtl;
			__Usual uOwner = Window.Arg(x, 0), xID = Window.Arg(x, 1);
			object oID = __Usual.ToObject(xID);
			if (oID is ResourceID r) xID = r.ID;
			if (xID.IsNumeric) ControlID = (int)xID;
			else if (xID.IsString || xID.IsSymbol) cName = xID.ToString().ToUpperInvariant();
			if (__Usual.ToObject(Window.Arg(x, 2)) is Point p)
			{
				lPlaced = true;
				oCtl.Location = new SD.Point(p.X, p.Y);
				if (__Usual.ToObject(Window.Arg(x, 3)) is Dimension d) oCtl.Size = new SD.Size(d.Width, d.Height);
			}
			__Usual uText = Window.Arg(x, 4);
			if (uText.IsString) oCtl.Text = (string)uText;
			oCtl.Leave += (s, e) => __Leave();
			oCtl.KeyDown += (s, e) => oWin?.KeyDown(new KeyEvent(this, e.KeyValue));
			oCtl.MouseDoubleClick += (s, e) => oWin?.MouseButtonDoubleClick(new MouseEvent(this, this, e));
			oWin = __Usual.ToObject(uOwner) as Window;
			if (oWin != null) oWin.__Add(this);
			else if (__Usual.ToObject(uOwner) is Control oParent) { oWin = oParent.oWin; oParent.__Control.Controls.Add(oCtl); }
		}

		public static implicit operator __Usual(Control c) => new __Usual((object)c);
		public static implicit operator Control(__Usual u) => __Usual.ToObject(u) as Control;

		internal Window Win => oWin;
		public virtual __Usual Owner => new __Usual((object)oWin);
		public virtual string Name { get { oWin?.__NameControls(); return cName ?? ""; } }
		public virtual __Symbol NameSym => new __Symbol(Name);
		/// <summary>
		/// The getter builds a new HyperLabel from the name and caption, and the setter keeps only
		/// the name, so a description or help context assigned here is lost. VO's Control, by
		/// contrast, stores the HyperLabel it is given and returns that object.
		/// </summary>
		public virtual __Usual HyperLabel
		{
			get => new HyperLabel(NameSym, Caption);
			set { if (__Usual.ToObject(value) is HyperLabel h) { cName = h.Name; } }
		}

		/// <summary>The value: typed like the last value put (or the field spec); the text is converted back.</summary>
		public virtual __Usual Value
		{
			get => uValue;
			set { __SetValue(value); Modified = true; oWin?.__WriteIfBound(this); }
		}
		internal virtual void __SetValue(__Usual v) { uValue = v; __Control.Text = __Text(v); }
		protected string __Text(__Usual v) => v.IsNil ? "" : FieldSpec != null ? (string)FieldSpec.Transform(v) : XSharp.RT.Functions.AsString(v);
		public virtual string TextValue { get => __Control.Text; set { __Control.Text = value ?? ""; __TextChanged(); } }
		public virtual string CurrentText { get => __Control.Text; set => __Control.Text = value ?? ""; }
		public virtual __Usual Caption { get => __Control.Text; set => __Control.Text = value.IsNil ? "" : value.ToString(); }
		protected virtual void __TextChanged() { }
		/// <summary>A NULL string read from a server shows empty, as NIL.</summary>
		protected static __Usual __Nil(__Usual v) => v.IsString && (string)v == null ? __Usual._NIL : v;
		/// <summary>Writes a value the user changed to the window's server; true when there was one.</summary>
		internal virtual bool __Commit()
		{
			if (!lTyped) return false;
			lTyped = false;
			oWin?.__WriteIfBound(this);
			return true;
		}
		/// <summary>VO's DataWindow validates a changed control that is left: it calls the window's PreValidate.</summary>
		internal virtual void __Leave() { if (__Commit()) (oWin as DataWindow)?.PreValidate(); }

		public virtual __Usual Show(params __Usual[] x) { lShown = true; __Control.Visible = true; return __Usual._NIL; }
		public virtual __Usual Hide(params __Usual[] x) { lShown = false; __Control.Visible = false; return __Usual._NIL; }
		public virtual __Usual Enable(params __Usual[] x) { __Control.Enabled = x == null || x.Length == 0 || x[0].IsNil || (bool)x[0]; return __Usual._NIL; }
		public virtual __Usual Disable(params __Usual[] x) { __Control.Enabled = false; return __Usual._NIL; }
		public virtual __Usual SetFocus(params __Usual[] x) { __Control.Focus(); return __Usual._NIL; }
		public virtual __Usual Destroy(params __Usual[] x) { oWin?.aControls.Remove(this); __Control.Parent?.Controls.Remove(__Control); __Control.Dispose(); return __Usual._NIL; }
		public virtual __Usual Refresh(params __Usual[] x) { __Control.Refresh(); return __Usual._NIL; }
		public virtual bool IsVisible(params __Usual[] x) => lShown && (oWin == null || !oWin.__Form.Visible || __Control.Visible);
		public virtual bool IsEnabled(params __Usual[] x) => __Control.Enabled;
		public virtual bool Visible { get => IsVisible(); set { if (value) Show(); else Hide(); } }
		public virtual __Usual Origin
		{
			get => new Point(__Control.Left, __Control.Top);
			set { if (__Usual.ToObject(value) is Point p) { lPlaced = true; __Control.Location = new SD.Point(p.X, p.Y); } }
		}
		public virtual __Usual Size
		{
			get => new Dimension(__Control.Width, __Control.Height);
			set { if (__Usual.ToObject(value) is Dimension d) __Control.Size = new SD.Size(d.Width, d.Height); }
		}
		public virtual __Usual Font
		{
			// The getter returns a new Font built only from the face name and the point size cut
			// to a whole number, leaving out the style. VO's Control returns the Font object that
			// was assigned to it.
			get => new Font(__Usual._NIL, (int)__Control.Font.SizeInPoints, __Control.Font.Name);
			set { if (__Usual.ToObject(value) is Font f) __Control.Font = f.ToFont(); }
		}
		public virtual __Usual Background
		{
			get => new Brush(new Color(__Control.BackColor.R, __Control.BackColor.G, __Control.BackColor.B));
			set => __Control.BackColor = Color.From(value, WF.Control.DefaultBackColor);
		}
		public virtual __Usual TextColor
		{
			get => new Color(__Control.ForeColor.R, __Control.ForeColor.G, __Control.ForeColor.B);
			set => __Control.ForeColor = Color.From(value, WF.Control.DefaultForeColor);
		}
		public virtual bool ReadOnly { get => !__Control.Enabled; set => __Control.Enabled = !value; }
		public virtual __Usual TextBackgroundColor { get => Background; set => Background = value; }
		public virtual __Usual BackgroundColor { get => Background; set => Background = value; }

		protected void __Notify(Func<Window, __Usual> f) { if (oWin != null) f(oWin); }
	}

	public abstract partial class TextControl : Control
	{
		protected TextControl(WF.Control oCtl, __Usual[] x) : base(oCtl, x) { }
	}

	/// <summary>An edit field. Leaving it writes a changed value to the window's server, calls PreValidate and sends EditFocusChange.</summary>
	public partial class Edit : TextControl
	{
		private bool lChanging;
		protected Edit(WF.TextBoxBase oCtl, __Usual[] x) : base(oCtl, x)
		{
			oCtl.TextChanged += (s, e) => { if (!lChanging) { Modified = lTyped = true; __Notify(w => w.EditChange(new ControlEvent(this))); } };
			oCtl.Enter += (s, e) => __Notify(w => w.EditFocusChange(new EditFocusChangeEvent(w.__Fokus = this, true)));
		}
		internal WF.TextBoxBase Box => (WF.TextBoxBase)__Control;
		internal override void __SetValue(__Usual v)
		{
			lChanging = true;
			v = __Nil(v);
			if (v.IsNil && FieldSpec?.ValType == "D") v = __Date.NullDate();	// an empty date field holds NULL_DATE, as in VO
			try { base.__SetValue(v.IsString && FieldSpec != null && FieldSpec.ValType != "C" ? FieldSpec.Val(v) : v); Modified = false; }
			finally { lChanging = false; }
		}
		public override __Usual Value
		{
			get
			{
				if (!Modified) return FieldSpec?.ValType == "D" && uValue.IsString ? XSharp.RT.Functions.CToD((string)uValue) : uValue;
				string c = __Control.Text;
				string t = FieldSpec?.ValType ?? (uValue.IsNumeric ? "N" : uValue.IsDate ? "D" : uValue.IsLogic ? "L" : "C");
				if (t == "N") return XSharp.RT.Functions.Val(c.Replace(" ", "").Replace(',', '.'));
				if (t == "D") return XSharp.RT.Functions.CToD(c);
				if (t == "L") return c.Trim().StartsWith("T", StringComparison.OrdinalIgnoreCase) || c.Trim().StartsWith("Y", StringComparison.OrdinalIgnoreCase);
				return c;
			}
			set => base.Value = value;
		}
		internal override bool __Commit()
		{
			if (lTyped) { uValue = Value; Modified = false; }
			return base.__Commit();
		}
		internal override void __Leave()
		{
			base.__Leave();
			__Notify(w => w.EditFocusChange(new EditFocusChangeEvent(this, false)));
		}
		public override bool ReadOnly { get => Box.ReadOnly; set => Box.ReadOnly = value; }
		public virtual int TextLimit { get => Box.MaxLength; set => Box.MaxLength = value; }
		public virtual __Usual Clear(params __Usual[] x) { __SetValue(""); return __Usual._NIL; }
		public virtual __Usual SelectAll(params __Usual[] x) { Box.SelectAll(); return __Usual._NIL; }
		public virtual string Picture { get => FieldSpec?.Picture ?? ""; set { (FieldSpec = FieldSpec ?? new FieldSpec()).Picture = value; } }
	}

	public partial class SingleLineEdit : Edit
	{
		public SingleLineEdit(params __Usual[] x) : base(new WF.TextBox(), x) { }
	}

	public partial class MultiLineEdit : Edit
	{
		public MultiLineEdit(params __Usual[] x) : base(new WF.TextBox { Multiline = true, ScrollBars = WF.ScrollBars.Vertical }, x) { }
		public virtual string GetText(params __Usual[] x) => __Control.Text;
	}

	public partial class FixedText : TextControl
	{
		public FixedText(params __Usual[] x) : base(new WF.Label { AutoEllipsis = true }, x) { }
		public override __Usual Value { get => uValue.IsNil ? (__Usual)__Control.Text : uValue; set => __SetValue(value); }
	}

	/// <summary>A progress bar: Range is the count, Position how far it is.</summary>
	public partial class ProgressBar : Control
	{
		public ProgressBar(params __Usual[] x) : base(new WF.ProgressBar(), x) { }
		private WF.ProgressBar Bar => (WF.ProgressBar)__Control;
		/// <summary>
		/// Range here is a plain maximum clamped at zero, with the minimum left at the Windows
		/// Forms default of 0. VO's ProgressBar takes a Range object that carries both ends.
		/// </summary>
		public virtual int Range { get => Bar.Maximum; set => Bar.Maximum = Math.Max(value, 0); }
		public virtual int Position { get => Bar.Value; set => Bar.Value = Math.Max(Bar.Minimum, Math.Min(value, Bar.Maximum)); }
	}

	public partial class GroupBox : TextControl
	{
		public GroupBox(params __Usual[] x) : base(new WF.GroupBox(), x) { __Control.SendToBack(); }
	}

	public abstract partial class Button : TextControl
	{
		protected Button(WF.ButtonBase oCtl, __Usual[] x) : base(oCtl, x) { oCtl.Click += (s, e) => __Click(); }
		internal virtual void __Click() => __Notify(w => w.ButtonClick(new ControlEvent(this)));
	}

	/// <summary>A push button: a click runs the owner's method named like the button, else ButtonClick.</summary>
	public partial class PushButton : Button
	{
		public PushButton(params __Usual[] x) : base(new WF.Button(), x) { }
		internal override void __Click()
		{
			if (Win != null) ShellWindow.__Prikaz(() => { if (!Win.__CallNamed(Name)) base.__Click(); }, Win);
		}
	}

	public partial class CheckBox : Button
	{
		public CheckBox(params __Usual[] x) : base(new WF.CheckBox(), x) { }
		private WF.CheckBox Box => (WF.CheckBox)__Control;
		public virtual bool Checked { get => Box.Checked; set => Box.Checked = value; }
		public override __Usual Value { get => Box.Checked; set { __SetValue(value); Win?.__WriteIfBound(this); } }
		internal override void __SetValue(__Usual v) => Box.Checked = v.IsLogic ? (bool)v : v.IsNumeric ? (int)v != 0 : v.IsString && ((string)v ?? "").Trim().ToUpperInvariant() is ".T." or "T" or "Y";
		internal override void __Click() { lTyped = true; Win?.__WriteIfBound(this); base.__Click(); }
	}

	/// <summary>A list of items, each with its text and its value (the value defaults to the text).</summary>
	public partial class ListBox : TextControl
	{
		protected readonly List<__Usual> aValues = new List<__Usual>();
		public ListBox(params __Usual[] x) : this(new WF.ListBox(), x) { }
		protected ListBox(WF.ListControl oCtl, __Usual[] x) : base(oCtl, x)
		{
			EventHandler h = (s, e) => { if (lKod) return; lTyped = true; Win?.__WriteIfBound(this); __Notify(w => w.ListBoxSelect(new ControlEvent(this))); };
			if (oCtl is WF.ComboBox cb) cb.SelectedIndexChanged += h; else ((WF.ListBox)oCtl).SelectedIndexChanged += h;
			oCtl.Click += (s, e) => __Notify(w => w.ListBoxClick(new ControlEvent(this)));
		}
		internal System.Collections.IList Items => __Control is WF.ComboBox cb ? (System.Collections.IList)cb.Items : ((WF.ListBox)__Control).Items;
		private bool lKod;
		/// <summary>A change made by code, as in VO, sends no ListBoxSelect.</summary>
		private void __Kod(Action a) { bool l = lKod; lKod = true; try { a(); } finally { lKod = l; } }
		internal int Sel { get => ((WF.ListControl)__Control).SelectedIndex; set => __Kod(() => ((WF.ListControl)__Control).SelectedIndex = value); }

		public virtual __Usual AddItem(params __Usual[] x)
		{
			string c = Window.Arg(x, 0).ToString();
			__Usual nIdx = Window.Arg(x, 1), v = Window.Arg(x, 2);
			int i = nIdx.IsNumeric && (int)nIdx > 0 && (int)nIdx <= Items.Count ? (int)nIdx - 1 : Items.Count;
			Items.Insert(i, c);
			aValues.Insert(i, v.IsNil ? (__Usual)c : v);
			return i + 1;
		}
		public virtual __Usual DeleteItem(params __Usual[] x)
		{
			int i = x != null && x.Length > 0 && x[0].IsNumeric ? (int)x[0] - 1 : Sel;
			if (i < 0 || i >= Items.Count) return false;
			__Kod(() => Items.RemoveAt(i)); aValues.RemoveAt(i);
			return true;
		}
		public virtual __Usual DeleteAll(params __Usual[] x) { __Kod(Items.Clear); aValues.Clear(); return __Usual._NIL; }
		public virtual __Usual Clear(params __Usual[] x) => DeleteAll();
		/// <summary>FillUsing(aItems): each item a text, or {text, value}.</summary>
		public virtual __Usual FillUsing(params __Usual[] x)
		{
			DeleteAll();
			if (Window.Arg(x, 0).IsArray)
				foreach (__Usual u in (__Array)Window.Arg(x, 0))
				{
					if (u.IsArray) { var a = (__Array)u; AddItem(a[0].ToString(), __Usual._NIL, a.Length > 1 ? a[1] : a[0]); }
					else AddItem(u.ToString());
				}
			return __Usual._NIL;
		}
		public virtual int ItemCount => Items.Count;
		public virtual int CurrentItemNo { get => Sel + 1; set => Sel = value - 1; }
		public virtual __Usual CurrentItem => Sel >= 0 ? (__Usual)Items[Sel].ToString() : (__Usual)"";
		public virtual __Usual GetItem(params __Usual[] x) { int i = (int)Window.Arg(x, 0) - 1; return i >= 0 && i < Items.Count ? (__Usual)Items[i].ToString() : (__Usual)""; }
		public virtual __Usual GetItemValue(params __Usual[] x) { int i = (int)Window.Arg(x, 0) - 1; return i >= 0 && i < aValues.Count ? aValues[i] : __Usual._NIL; }
		public virtual __Usual SelectItem(params __Usual[] x) { Sel = (int)Window.Arg(x, 0) - 1; return true; }
		public override __Usual Value
		{
			get => Sel >= 0 && Sel < aValues.Count ? aValues[Sel] : (this is ComboBox ? (__Usual)__Control.Text : __Usual._NIL);
			set { __SetValue(value); Win?.__WriteIfBound(this); }
		}
		internal override void __SetValue(__Usual v)
		{
			v = __Nil(v);
			int i = aValues.FindIndex(a => __Usual.__InexactEquals(a, v) && __Usual.__InexactEquals(v, a));
			if (i < 0) i = aValues.FindIndex(a => (a.ToString() ?? "").Trim() == v.ToString().Trim());
			Sel = i;
			if (i < 0 && this is ComboBox && !v.IsNil)
			{
				// a value that is not one of the items is kept as the combo's text, which a drop-down list would refuse
				var cb = (WF.ComboBox)__Control;
				if (cb.DropDownStyle == WF.ComboBoxStyle.DropDownList && v.ToString() != "") cb.DropDownStyle = WF.ComboBoxStyle.DropDown;
				cb.Text = v.ToString();
			}
		}
		public override string TextValue { get => Sel >= 0 ? Items[Sel].ToString() : __Control.Text; set => __SetValue(value); }
	}

	public partial class ComboBox : ListBox
	{
		/// <summary>A combo, like an edit, tells its window of gaining and losing the focus; as VO's drop-down combo it takes the
		/// text typed into it (its value, and written to its field when it is left) as well as an item picked from its list.</summary>
		public ComboBox(params __Usual[] x) : base(new WF.ComboBox { DropDownStyle = WF.ComboBoxStyle.DropDown }, x)
		{
			__Control.Enter += (s, e) => __Notify(w => w.EditFocusChange(new EditFocusChangeEvent(w.__Fokus = this, true)));
			((WF.ComboBox)__Control).TextUpdate += (s, e) => lTyped = true;
		}
		internal override void __Leave() { base.__Leave(); __Notify(w => w.EditFocusChange(new EditFocusChangeEvent(this, false))); }
		/// <summary>A text typed that is one of the items picks that item, as choosing it from the list does (the window's ListBoxSelect).</summary>
		internal override bool __Commit()
		{
			var cb = (WF.ComboBox)__Control;
			int i = lTyped ? cb.FindStringExact(cb.Text) : -1;
			if (i >= 0 && i != cb.SelectedIndex) cb.SelectedIndex = i;
			return base.__Commit();
		}
		public override string CurrentText { get => __Control.Text; set => __SetValue(value); }
	}
}
