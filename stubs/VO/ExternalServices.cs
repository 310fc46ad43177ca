// Stand-ins for outside code that part 008 reaches: vs2012lib.Konzola (the COM library's trace console),
// the Telverel waste-register web service (no service here: each send is kept in a list and reported
// done), and the Fenrevia COM task-progress window (reached as GOLEAutoObjectFenrevia).
using System.Collections.Generic;
using System.Diagnostics;
using XSharp;

namespace vs2012lib
{
	public static partial class Konzola
	{
		public static void WriteLine(string cKde, string cText) => Trace.WriteLine(cKde + " | " + cText);
		public static void WriteBeginningLine(string cKde) => Trace.WriteLine(cKde + " | začiatok");
		public static void WriteEndLine(string cKde) => Trace.WriteLine(cKde + " | koniec");
	}
}

namespace VO
{
	/// <summary>The Telverel service: Aktualizuj(cDruh, cId, cData, lTest) records the send and answers true.</summary>
	public static class TelverelSluzba
	{
		public static readonly List<string> Odoslane = new List<string>();

		public static bool Aktualizuj(string cDruh, string cId, string cData, bool lTest)
		{
			string c = cDruh + ":" + cId + (lTest ? " (test)" : "") + " " + cData;
			Odoslane.Add(c);
			Trace.WriteLine("Telverel | " + c);
			return true;
		}
	}

	/// <summary>The task-progress window of the Fenrevia COM object: Show(cTitle, cText, lCancel), Hide(), Canceled().</summary>
	public class FenreviaProgress
	{
		private WindowsFormsProgress oOkno;

		public bool CAVO_TaskProgressWindow_Show(__Usual cTitle, __Usual cText, __Usual lCancel = default)
		{
			oOkno = oOkno ?? new WindowsFormsProgress();
			oOkno.Text = XSharp.RT.Functions.AsString(cTitle) + " " + XSharp.RT.Functions.AsString(cText);
			oOkno.Show();
			System.Windows.Forms.Application.DoEvents();
			return true;
		}

		public bool CAVO_TaskProgressWindow_Hide()
		{
			oOkno?.Hide();
			return true;
		}

		public bool CAVO_TaskProgressWindow_Canceled() => oOkno != null && oOkno.lZrusene;

		private class WindowsFormsProgress : System.Windows.Forms.Form
		{
			public bool lZrusene;

			public WindowsFormsProgress()
			{
				Width = 420;
				Height = 90;
				var b = new System.Windows.Forms.Button { Text = "Zrušiť", Dock = System.Windows.Forms.DockStyle.Bottom };
				b.Click += (s, e) => lZrusene = true;
				Controls.Add(b);
			}
		}
	}
}

namespace VO
{
	public abstract partial class DataServer
	{
		/// <summary>FIELDGET(uField): the value of a field of the current record.</summary>
		public virtual __Usual FIELDGET(params __Usual[] x) => FieldGet(x != null && x.Length > 0 ? x[0] : __Usual._NIL);
	}
}
