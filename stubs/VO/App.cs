// Stand-in for VO's App: the application object with its message loop (Exec until Quit) and Run
// (start a program; like WinExec the result is above 31 when it started; Windows' Write shows its text file as the
// Windows shell's open does, stubs/VOWin32/ShellExecute.cs).
using System;
using System.Diagnostics;
using XSharp;
using WF = System.Windows.Forms;

namespace VO
{
	public partial class App
	{
		internal static App oApp;
		public App(params __Usual[] x) { oApp = this; }
		public static implicit operator __Usual(App a) => new __Usual((object)a);

		/// <summary>Runs the message loop; an error in a handler is shown, as VO's error dialog does, and the program goes on.</summary>
		public virtual __Usual Exec(params __Usual[] x)
		{
			WF.Application.ThreadException += (s, e) => new ErrorBox(__Usual._NIL, e.Exception.GetType().Name + ": " + e.Exception.Message).Show();
			WF.Application.Run();
			return __Usual._NIL;
		}
		public virtual __Usual Quit(params __Usual[] x) { WF.Application.ExitThread(); return __Usual._NIL; }

		public virtual int Run(string cCommand)
		{
			string c = (cCommand ?? "").Trim(), a = "";
			if (c.StartsWith("\"")) { int i = c.IndexOf('"', 1); if (i > 0) { a = c.Substring(i + 1).Trim(); c = c.Substring(1, i - 1); } }
			else { int i = c.IndexOf(' '); if (i > 0) { a = c.Substring(i + 1); c = c.Substring(0, i); } }
			// Windows' Write (the program's viewer of the text files it writes) is the Windows shell's open of the file
			if (string.Equals(c, "write", StringComparison.OrdinalIgnoreCase)) return (int)VOWin32APILibrary.Functions.ShellExecute(null, new __Psz("open"), new __Psz(a.Trim().Trim('"').Replace('\\', System.IO.Path.DirectorySeparatorChar)), IntPtr.Zero, IntPtr.Zero, 1) > 32 ? 33 : 2;
			try { Process.Start(new ProcessStartInfo(c, a) { UseShellExecute = false }); return 33; }
			catch (Exception) { return 2; }
		}
	}

	public static partial class Functions
	{
		public static App GetAppObject() => App.oApp;

		// DataServer notifications (Notify's kNotification).
		public const int NOTIFYCOMPLETION = 0, NOTIFYINTENTTOMOVE = 1, NOTIFYFILECHANGE = 2, NOTIFYFIELDCHANGE = 3, NOTIFYRECORDCHANGE = 4, NOTIFYGOBOTTOM = 5, NOTIFYGOTOP = 6, NOTIFYDELETE = 7, NOTIFYAPPEND = 8, NOTIFYCLOSE = 9;
	}
}
