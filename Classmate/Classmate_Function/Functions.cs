using System;
using System.IO;
using System.Runtime.InteropServices;
using XSharp;

namespace Classmate_Function
{
	/// <summary>
	/// Error raising, file helpers and the common-controls version the library's classes share.
	/// </summary>
	public static class Functions
	{
		private static int nCCMajor = -1, nCCMinor;

		/// <summary>Raises a runtime error of the given subsystem with the codes and text.</summary>
		public static void ThrowError(string cSubSystem, int nGenCode, int nSubCode, int nArgNum, string cFuncName, string cDescription)
		{
			throw new Error(cDescription) { SubSystem = cSubSystem, Gencode = (uint)nGenCode, SubCode = (uint)nSubCode, ArgNum = (uint)nArgNum, FuncSym = cFuncName };
		}

		public static void ThrowOutOfMemoryError(string cSubSystem)
		{
			ThrowError(cSubSystem, 0, 0, 0, "", "Out of memory");
		}

		public static string Int2Str(int n)
		{
			return n.ToString();
		}

		public static string cmGetTempFileName(string cPath, string cPrefix)
		{
			string cFile = Path.Combine(cPath == "" ? Path.GetTempPath() : cPath, cPrefix + Guid.NewGuid().ToString("N").Substring(0, 8) + ".tmp");
			File.WriteAllBytes(cFile, new byte[0]);
			return cFile;
		}

		public static string cmFileReadString(string cFile)
		{
			return File.Exists(cFile) ? File.ReadAllText(cFile, XSharp.Core.Functions.Ansi) : "";
		}

		public static bool cmDeleteFile(string cFile)
		{
			if (!File.Exists(cFile))
			{
				return false;
			}
			File.Delete(cFile);
			return true;
		}

		[StructLayout(LayoutKind.Sequential)]
		private struct DLLVERSIONINFO
		{
			public int cbSize, dwMajorVersion, dwMinorVersion, dwBuildNumber, dwPlatformID;
		}

		[DllImport("comctl32.dll")]
		private static extern int DllGetVersion(ref DLLVERSIONINFO pdvi);

		private static void GetCommonControlVersion()
		{
			if (nCCMajor >= 0)
			{
				return;
			}
			var dvi = new DLLVERSIONINFO { cbSize = Marshal.SizeOf(typeof(DLLVERSIONINFO)) };
			try
			{
				DllGetVersion(ref dvi);
			}
			catch (Exception)
			{
			}
			nCCMajor = dvi.dwMajorVersion;
			nCCMinor = dvi.dwMinorVersion;
		}

		public static int CommonControlMajorVersion()
		{
			GetCommonControlVersion();
			return nCCMajor;
		}

		public static int CommonControlMinorVersion()
		{
			GetCommonControlVersion();
			return nCCMinor;
		}

		private static string cTokenSep = " ";

		/// <summary>Starts splitting cString at cSep; TokenNext then takes one token at a time off its front.</summary>
		public static void TokenInit(ref string cString, string cSep)
		{
			cTokenSep = string.IsNullOrEmpty(cSep) ? " " : cSep;
		}

		public static string TokenNext(ref string cString)
		{
			string c = cString ?? "";
			int n = c.IndexOf(cTokenSep, StringComparison.Ordinal);
			cString = n < 0 ? "" : c.Substring(n + cTokenSep.Length);
			return n < 0 ? c : c.Substring(0, n);
		}

		/// <summary>An error message box (stop icon, OK) over oOwner.</summary>
		public static void ErrorMsg(object oOwner, string cTitle, string cText)
		{
			new Classmate.cTextBox(new __Usual(oOwner), cTitle, cText, 0x10).Show();	// MB_ICONSTOP
		}

		/// <summary>Opens the HTML help file cFile (.chm added when it has no extension) at the keyword cTopic.</summary>
		public static unsafe void HelpShowTopic(object oOwner, string cFile, string cTopic)
		{
			void* hWnd = oOwner is Classmate.cWindow oWindow ? oWindow.Handle(0u) : null;
			HtmlHelp(hWnd, Path.HasExtension(cFile) ? cFile : cFile + ".chm", 0x0002, cTopic);	// HH_DISPLAY_INDEX at the keyword
		}

		[DllImport("hhctrl.ocx", CharSet = CharSet.Unicode, EntryPoint = "HtmlHelpW")]
		private static extern unsafe void* HtmlHelp(void* hwndCaller, string pszFile, uint uCommand, string dwData);
	}
}
