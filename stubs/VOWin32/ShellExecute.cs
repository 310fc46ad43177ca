// Stand-in for Win32's ShellExecute (the Windows shell's "open" and "print" of a document in the program associated
// with it): a text file (no NUL bytes) that is opened shows in a window of its own, read in UTF-8 or else in the
// ANSI code page (cp1250); any other file or address goes to the desktop's opener.
using System;
using System.Linq;
using System.Text;
using WF = System.Windows.Forms;

namespace VOWin32APILibrary
{
	public static partial class Functions
	{
		private static readonly System.Drawing.Font oPismo = new System.Drawing.Font(System.Drawing.FontFamily.GenericMonospace, 9);
		static Functions() { GC.SuppressFinalize(oPismo); }	// kept while the program runs, never freed by the finalizer

		public static IntPtr ShellExecute(object hwnd, XSharp.__Psz cVerb, XSharp.__Psz cFile, IntPtr pParams, IntPtr pDir, int nShow)
		{
			string cSubor = cFile.ToString(), cAko = cVerb.ToString();
			try
			{
				byte[] a = System.IO.File.Exists(cSubor) && !string.Equals(cAko, "print", StringComparison.OrdinalIgnoreCase) ? System.IO.File.ReadAllBytes(cSubor) : null;
				if (a != null && Array.IndexOf(a, (byte)0) < 0)
				{
					string cText;
					try { cText = new UTF8Encoding(false, true).GetString(a); } catch (ArgumentException) { cText = XSharp.Core.Functions.Ansi.GetString(a); }
					var oBox = new WF.TextBox { Multiline = true, ReadOnly = true, ScrollBars = WF.ScrollBars.Both, WordWrap = false, Dock = WF.DockStyle.Fill, Font = oPismo, Text = cText.Replace("\r\n", "\n").Replace("\n", "\r\n") };
					var oForm = new WF.Form { Text = cSubor, Size = new System.Drawing.Size(800, 600), StartPosition = WF.FormStartPosition.CenterScreen };
					oForm.Controls.Add(oBox);
					// inside the program's main window (an MDI shell, the one shown), where it can be moved and closed like the program's windows
					oForm.MdiParent = WF.Application.OpenForms.Cast<WF.Form>().LastOrDefault(f => f.IsMdiContainer && f.Visible) ?? WF.Application.OpenForms.Cast<WF.Form>().FirstOrDefault(f => f.IsMdiContainer);
					oForm.Shown += (s, e) => oBox.Select(0, 0);
					oForm.Show();
					return new IntPtr(33);
				}
				System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(cSubor) { Verb = cAko, UseShellExecute = true });
				return new IntPtr(33);
			}
			catch (Exception)
			{
				return IntPtr.Zero;
			}
		}
	}
}
