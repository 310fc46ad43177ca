// Stand-in for the VO way of showing a sub data window inside its owner.
using XSharp;
using WF = System.Windows.Forms;

namespace VO
{
	public partial class Window
	{
		/// <summary>Shows a sub data window (oSF...) inside this window, below its controls.</summary>
		public virtual void __Embed(Window oSub, int nHeight = 220)
		{
			oSub.__Form.TopLevel = false;
			oSub.__Form.FormBorderStyle = WF.FormBorderStyle.None;
			oSub.__Form.Dock = WF.DockStyle.Bottom;
			oSub.__Form.Height = nHeight;
			__Canvas.Controls.Add(oSub.__Form);
			oSub.__Form.Visible = true;
			// Mono's modal loop disables every other form's window, the embedded one too: it takes clicks again once shown
			__Form.Shown += (s, e) => { oSub.__Form.Enabled = false; oSub.__Form.Enabled = true; };
		}
	}
}

namespace VO
{
	public partial class SQLSelect
	{
		/// <summary>SQLSelect(cStatement, oConn) with the connection held in a USUAL or an OBJECT.</summary>
		public SQLSelect(string cStatement, object oConn) : this(cStatement, (oConn is __Usual u ? __Usual.ToObject(u) : oConn) as SQLConnection)
		{
		}

		public SQLSelect(string cStatement, __Usual oConn) : this(cStatement, __Usual.ToObject(oConn) as SQLConnection)
		{
		}
	}

	public partial class DataBrowser
	{
		public virtual __Usual AddColumn(object oColumn) => AddColumn(new __Usual[] { new __Usual(oColumn) });
	}

	public abstract partial class DataServer
	{
		public __Usual FIELDPUT(__Usual uField, __Usual uValue) => FieldPut(uField, uValue);
		public __Usual Status => this is SQLSelect s ? s.Status : __Usual._NIL;
	}
}

namespace VO
{
	/// <summary>Stand-in for VO's DBF server: no DBF files here, so the program's temporary DBF reports cannot be created.</summary>
	public partial class DbServer : DataServer
	{
	}

	/// <summary>A radio button; its Value is whether it is chosen.</summary>
	public partial class RadioButton : Button
	{
		public RadioButton(params __Usual[] x) : base(new WF.RadioButton(), x) { }
		private WF.RadioButton Box => (WF.RadioButton)__Control;
		public override __Usual Value { get => Box.Checked; set => Box.Checked = value.IsLogic && (bool)value; }
	}
}
