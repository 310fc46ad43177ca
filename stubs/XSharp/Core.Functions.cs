// Stand-in for XSharp.Core.Functions: the typed string, number, file and memory functions of the
// X# runtime that the program's files call. Written from those callers.
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;

namespace XSharp.Core
{
	/// <summary>The runtime's string functions called as methods of a string (c.AllTrim()).</summary>
	public static partial class StringExtensions
	{
		public static string AllTrim(this string c) => Functions.AllTrim(c);
	}

	public static partial class Functions
	{
		/// <summary>
		/// All byte and string conversions use one fixed code page, with the second as a fallback
		/// when GetEncoding throws. On .NET Core, GetEncoding throws unless a code page provider
		/// has been registered. The X# runtime instead follows the system's Windows ANSI code page.
		/// </summary>
		public static readonly Encoding Ansi = GetAnsi();

		private static Encoding GetAnsi()
		{
			try { return Encoding.GetEncoding(1250); } catch { return Encoding.GetEncoding(28591); }
		}

		// ---- strings --------------------------------------------------------------------
		public static string AllTrim(string c) => c?.Trim(' ', '\t', '\0');
		public static string Trim(string c) => c?.TrimEnd(' ', '\0');
		public static string RTrim(string c) => c?.TrimEnd(' ', '\0');
		public static string LTrim(string c) => c?.TrimStart(' ', '\t');
		public static string Upper(string c) => c?.ToUpper();
		public static string Lower(string c) => c?.ToLower();
		public static string Space(int n) => new string(' ', Math.Max(n, 0));
		public static string Space(uint n) => Space((int)n);
		public static string Replicate(string c, int n) => n <= 0 || c == null ? "" : new StringBuilder().Insert(0, c, n).ToString();
		public static string Replicate(string c, uint n) => Replicate(c, (int)n);
		public static uint SLen(string c) => (uint)(c?.Length ?? 0);
		public static string Chr(int n) => ((char)n).ToString();
		public static string Chr(uint n) => ((char)n).ToString();
		public static int Asc(string c) => string.IsNullOrEmpty(c) ? 0 : c[0];

		public static string Left(string c, int n) => c == null ? null : n <= 0 ? "" : n >= c.Length ? c : c.Substring(0, n);
		public static string Left(string c, uint n) => Left(c, (int)Math.Min(n, int.MaxValue));
		public static string Right(string c, int n) => c == null ? null : n <= 0 ? "" : n >= c.Length ? c : c.Substring(c.Length - n);
		public static string Right(string c, uint n) => Right(c, (int)Math.Min(n, int.MaxValue));

		/// <summary>1-based substring; a start past the end gives "".</summary>
		public static string SubStr3(string c, int start, int len)
		{
			if (c == null) return null;
			if (start < 0) start = c.Length + start + 1;
			if (start == 0) start = 1;
			if (start > c.Length || len <= 0) return "";
			return c.Substring(start - 1, Math.Min(len, c.Length - start + 1));
		}
		public static string SubStr3(string c, uint start, uint len) => SubStr3(c, (int)start, (int)Math.Min(len, int.MaxValue));
		public static string SubStr2(string c, int start) => c == null ? null : SubStr3(c, start, c.Length);
		public static string SubStr2(string c, uint start) => SubStr2(c, (int)start);

		/// <summary>1-based position of cSearch in c, 0 when absent.</summary>
		public static uint At(string cSearch, string c) => string.IsNullOrEmpty(cSearch) || c == null ? 0 : (uint)(c.IndexOf(cSearch, StringComparison.Ordinal) + 1);
		public static uint At2(string cSearch, string c) => At(cSearch, c);
		public static uint At3(string cSearch, string c, uint nOffset)
		{
			if (string.IsNullOrEmpty(cSearch) || c == null || nOffset >= c.Length) return 0;
			return (uint)(c.IndexOf(cSearch, (int)nOffset, StringComparison.Ordinal) + 1);
		}
		public static uint RAt(string cSearch, string c) => string.IsNullOrEmpty(cSearch) || c == null ? 0 : (uint)(c.LastIndexOf(cSearch, StringComparison.Ordinal) + 1);
		public static uint AtC(string cSearch, string c) => string.IsNullOrEmpty(cSearch) || c == null ? 0 : (uint)(c.IndexOf(cSearch, StringComparison.OrdinalIgnoreCase) + 1);
		public static bool Instr(string cSearch, string c) => cSearch != null && c != null && c.IndexOf(cSearch, StringComparison.Ordinal) >= 0;

		public static string LTOC(bool l) => l ? "T" : "F";
		/// <summary>
		/// Only the first character of the whole string is raised and all the rest lowered, so
		/// "JOHN SMITH" gives "John smith". The runtime's Proper capitalises each word.
		/// </summary>
		public static string Proper(string c) => string.IsNullOrEmpty(c) ? c : char.ToUpper(c[0]) + c.Substring(1).ToLower();
		public static bool IsDigit(string c) => !string.IsNullOrEmpty(c) && char.IsDigit(c[0]);
		public static bool IsAlpha(string c) => !string.IsNullOrEmpty(c) && char.IsLetter(c[0]);
		public static string CharRepl(string cSearch, string c, string cReplace)
		{
			var sb = new StringBuilder(c);
			for (int i = 0; i < sb.Length; i++)
			{
				int k = cSearch.IndexOf(sb[i]);
				if (k >= 0 && k < cReplace.Length) sb[i] = cReplace[k];
			}
			return sb.ToString();
		}

		// ---- words and numbers ------------------------------------------------------------
		public static ushort LoWord(uint n) => (ushort)(n & 0xFFFF);
		public static ushort HiWord(uint n) => (ushort)(n >> 16);
		public static ushort LoWord(int n) => (ushort)(n & 0xFFFF);
		public static ushort HiWord(int n) => (ushort)((uint)n >> 16);
		public static int MakeLong(ushort lo, ushort hi) => (int)((uint)hi << 16 | lo);
		public static ushort MakeWord(byte lo, byte hi) => (ushort)(hi << 8 | lo);

		// ---- time ---------------------------------------------------------------------------
		public static string Time() => DateTime.Now.ToString("HH:mm:ss");
		public static string Time24() => Time();
		public static string GetTimeSep() => ":";
		public static double Seconds() => DateTime.Now.TimeOfDay.TotalSeconds;

		// ---- files ---------------------------------------------------------------------------
		public const int FO_READ = 0, FO_WRITE = 1, FO_READWRITE = 2, FO_SHARED = 0x40, FO_EXCLUSIVE = 0x10;
		public const int FS_SET = 0, FS_RELATIVE = 1, FS_END = 2;
		public static readonly IntPtr F_ERROR = new IntPtr(-1);

		private static readonly Dictionary<long, FileStream> _files = new Dictionary<long, FileStream>();
		private static long _nextHandle = 1;
		private static int _ferror;

		internal static string MapPath(string cFile)
		{
			if (cFile == null) return null;
			if (Path.DirectorySeparatorChar == '/') cFile = cFile.Replace('\\', '/');
			return cFile;
		}

		private static IntPtr Register(FileStream fs)
		{
			lock (_files)
			{
				long h = _nextHandle++;
				_files[h] = fs;
				return new IntPtr(h);
			}
		}

		internal static FileStream Stream(IntPtr h)
		{
			lock (_files) return _files.TryGetValue(h.ToInt64(), out var fs) ? fs : null;
		}

		public static IntPtr FOpen(string cFile) => FOpen2(cFile, FO_READ);
		public static IntPtr FOpen(string cFile, uint mode) => FOpen2(cFile, mode);
		public static IntPtr FOpen2(string cFile, uint mode)
		{
			try
			{
				// Only the two access bits are read. FO_SHARED and FO_EXCLUSIVE are ignored, and
				// every file opens with FileShare.ReadWrite, whereas the runtime honours the share
				// bits.
				var access = (mode & 3) == FO_READ ? FileAccess.Read : (mode & 3) == FO_WRITE ? FileAccess.Write : FileAccess.ReadWrite;
				_ferror = 0;
				return Register(new FileStream(MapPath(cFile), FileMode.Open, access, FileShare.ReadWrite));
			}
			catch (Exception) { _ferror = 2; return F_ERROR; }
		}

		public static IntPtr FCreate(string cFile) => FCreate2(cFile, 0);
		public static IntPtr FCreate(string cFile, uint attr) => FCreate2(cFile, attr);
		/// <summary>
		/// attr is ignored here, while the runtime's FCreate sets the file attributes it names.
		/// </summary>
		public static IntPtr FCreate2(string cFile, uint attr)
		{
			try
			{
				_ferror = 0;
				return Register(new FileStream(MapPath(cFile), FileMode.Create, FileAccess.ReadWrite, FileShare.ReadWrite));
			}
			catch (Exception) { _ferror = 5; return F_ERROR; }
		}

		public static bool FClose(IntPtr h)
		{
			FileStream fs;
			lock (_files)
			{
				if (!_files.TryGetValue(h.ToInt64(), out fs)) return false;
				_files.Remove(h.ToInt64());
			}
			fs.Dispose();
			return true;
		}

		/// <summary>
		/// A failure records a fixed code whatever its cause: 2 from FOpen2 and 5 from FCreate2.
		/// The runtime reports the operating system's error. The read, write and seek functions
		/// here leave the code as it was.
		/// </summary>
		public static uint FError() => (uint)_ferror;

		public static uint FRead3(IntPtr h, IntPtr pBuffer, uint n)
		{
			var fs = Stream(h);
			if (fs == null || n == 0) return 0;
			var buf = new byte[n];
			int total = 0, r;
			while (total < n && (r = fs.Read(buf, total, (int)n - total)) > 0) total += r;
			Marshal.Copy(buf, 0, pBuffer, total);
			return (uint)total;
		}

		public static uint FWrite3(IntPtr h, IntPtr pBuffer, uint n)
		{
			var fs = Stream(h);
			if (fs == null) return 0;
			var buf = new byte[n];
			Marshal.Copy(pBuffer, buf, 0, (int)n);
			fs.Write(buf, 0, (int)n);
			return n;
		}

		public static uint FWrite(IntPtr h, string c)
		{
			var fs = Stream(h);
			if (fs == null || c == null) return 0;
			var b = Ansi.GetBytes(c);
			fs.Write(b, 0, b.Length);
			return (uint)b.Length;
		}

		public static uint FWrite(IntPtr h, string c, uint n) => FWrite(h, Left(c, n));
		public static uint FPutS(IntPtr h, string c) => FWrite(h, c + "\r\n");
		public static uint FWriteLine(IntPtr h, string c) => FPutS(h, c);

		public static long FSeek3(IntPtr h, long nOffset, uint origin)
		{
			var fs = Stream(h);
			if (fs == null) return -1;
			return fs.Seek(nOffset, origin == FS_SET ? SeekOrigin.Begin : origin == FS_END ? SeekOrigin.End : SeekOrigin.Current);
		}

		public static bool FEof(IntPtr h)
		{
			var fs = Stream(h);
			return fs == null || fs.Position >= fs.Length;
		}

		public static string FReadLine(IntPtr h)
		{
			var fs = Stream(h);
			if (fs == null) return "";
			var bytes = new List<byte>();
			int b;
			while ((b = fs.ReadByte()) >= 0 && b != '\n') bytes.Add((byte)b);
			if (bytes.Count > 0 && bytes[bytes.Count - 1] == '\r') bytes.RemoveAt(bytes.Count - 1);
			return Ansi.GetString(bytes.ToArray());
		}

		public static string FGetS(IntPtr h) => FReadLine(h);

		/// <summary>
		/// Wildcards are not expanded, so "*.dbf" gives false unless a file of exactly that name
		/// exists. The runtime's File accepts wildcard patterns.
		/// </summary>
		public static bool File(string cFile)
		{
			cFile = MapPath(cFile);
			return !string.IsNullOrEmpty(cFile) && (System.IO.File.Exists(cFile) || Directory.Exists(cFile));
		}

		public static bool FErase(string cFile)
		{
			try { cFile = MapPath(cFile); if (!System.IO.File.Exists(cFile)) return false; System.IO.File.Delete(cFile); return true; }
			catch (Exception) { return false; }
		}

		public static bool FRename(string cOld, string cNew)
		{
			try { System.IO.File.Move(MapPath(cOld), MapPath(cNew)); return true; } catch (Exception) { return false; }
		}

		public static string MemoRead(string cFile)
		{
			try { return Ansi.GetString(System.IO.File.ReadAllBytes(MapPath(cFile))); } catch (Exception) { return ""; }
		}

		public static bool MemoWrit(string cFile, string c)
		{
			try { System.IO.File.WriteAllBytes(MapPath(cFile), Ansi.GetBytes(c ?? "")); return true; } catch (Exception) { return false; }
		}

		/// <summary>SET DATE by country number (1 American .. 8 USA); the century setting stays.</summary>
		public static uint SetDateCountry(uint nCountry)
		{
			string[] formats = { "MM/DD/YYYY", "YYYY.MM.DD", "DD/MM/YYYY", "DD/MM/YYYY", "DD.MM.YYYY", "DD-MM-YYYY", "YYYY/MM/DD", "MM-DD-YYYY" };
			string old = XSharp.RT.Functions.SetDateFormat();
			if (nCountry >= 1 && nCountry <= 8)
			{
				string f = formats[nCountry - 1];
				XSharp.RT.Functions.SetDateFormat(old.Contains("YYYY") ? f : f.Replace("YYYY", "YY"));
			}
			return (uint)Array.FindIndex(formats, f => f == old.Replace("YYYY", "YY").Replace("YY", "YYYY")) + 1;
		}

		public static string CurDir() => Directory.GetCurrentDirectory();
		public static string WorkDir() => AppDomain.CurrentDomain.BaseDirectory;
		public static string GetEnv(string c) => Environment.GetEnvironmentVariable(c) ?? "";
	}
}
