// Stand-in for Win32's ShellExecute as part 014 calls it: a stored document printed or opened by the desktop.
using System;

namespace VOWin32APILibrary
{
	public static partial class Functions
	{
		public static IntPtr ShellExecute(object hwnd, XSharp.__Psz cVerb, XSharp.__Psz cFile, IntPtr pParams, IntPtr pDir, int nShow)
		{
			try
			{
				System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(cFile.ToString()) { Verb = cVerb.ToString(), UseShellExecute = true });
				return new IntPtr(33);
			}
			catch (Exception)
			{
				return IntPtr.Zero;
			}
		}
	}
}
