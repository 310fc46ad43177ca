// Stand-in for vs2012lib's console trace (Konzola), and the VO way of showing a sub data window inside its owner.
using XSharp;
using WF = System.Windows.Forms;

namespace vs2012lib
{
	public static partial class Konzola
	{
		public static void WriteLine(string cWhere, string cText) => System.Diagnostics.Trace.WriteLine(cWhere + ": " + cText);
	}
}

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
		public __Usual FIELDGET(__Usual uField) => FieldGet(uField);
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

namespace vs2008lib.StandIn
{
	/// <summary>
	/// Stand-in for the records-management web service (spisová služba) that vs2008lib.WSRegReference.Service calls: it
	/// listens on the address of the client's setting and answers every SOAP operation with an empty result, saying in
	/// its Server header what it is.
	/// </summary>
	public sealed class WSRegStandIn : System.IDisposable
	{
		private readonly System.Net.HttpListener oListener = new System.Net.HttpListener();

		public WSRegStandIn(string cUrl)
		{
			var oUri = new System.Uri(cUrl);
			oListener.Prefixes.Add(oUri.Scheme + "://" + oUri.Host + ":" + oUri.Port + "/");
			oListener.Start();
			System.Threading.Tasks.Task.Run(() =>
			{
				while (oListener.IsListening)
				{
					System.Net.HttpListenerContext c;
					try { c = oListener.GetContext(); } catch { return; }
					string cAkcia = (c.Request.Headers["SOAPAction"] ?? "").Trim('"');
					string cOp = cAkcia.Substring(cAkcia.LastIndexOf('/') + 1);
					string cOdpoved = "<?xml version=\"1.0\" encoding=\"utf-8\"?><soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\"><soap:Body>"
						+ "<" + cOp + "Response xmlns=\"http://www.brilarex.cz/NS/WS/SSL\"><" + cOp + "Result /></" + cOp + "Response></soap:Body></soap:Envelope>";
					byte[] a = System.Text.Encoding.UTF8.GetBytes(cOdpoved);
					c.Response.ContentType = "text/xml; charset=utf-8";
					c.Response.Headers["Server"] = "DANZNEH stand-in of the records-management service";
					c.Response.OutputStream.Write(a, 0, a.Length);
					c.Response.Close();
				}
			});
		}

		public void Dispose() => oListener.Close();
	}
}
