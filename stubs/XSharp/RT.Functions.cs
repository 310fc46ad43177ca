// Stand-in for XSharp.RT.Functions: the USUAL-based runtime functions (strings, numbers, dates,
// arrays, memory) that the program's files call. Written from those callers.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Text;
using XSharp;
using CoreF = XSharp.Core.Functions;

namespace XSharp.RT
{
	public static partial class Functions
	{
		// ---- settings the runtime keeps ----------------------------------------------------
		private static string _dateFormat = "DD.MM.YYYY";
		private static bool _exact;
		public static int SetDigits { get; set; } = 10;
		public static int SetDecimal { get; set; } = 2;

		public static string SetDateFormat() => _dateFormat;
		public static string SetDateFormat(string c) { string old = _dateFormat; if (!string.IsNullOrEmpty(c)) _dateFormat = c.ToUpperInvariant(); return old; }
		public static bool SetExact() => _exact;
		public static bool SetExact(bool l) { bool old = _exact; _exact = l; return old; }
		public static bool SetCentury(bool l)
		{
			bool old = _dateFormat.Contains("YYYY");
			if (l && !old) _dateFormat = _dateFormat.Replace("YY", "YYYY");
			if (!l && old) _dateFormat = _dateFormat.Replace("YYYY", "YY");
			return old;
		}

		// ---- string comparison (the '=' and '<' of strings) ---------------------------------
		/// <summary>With SET EXACT OFF, a equals b when a starts with b; an empty b matches anything.</summary>
		public static bool __StringEquals(string a, string b)
		{
			a = a ?? ""; b = b ?? "";
			if (_exact) return a.TrimEnd() == b.TrimEnd();
			if (b.Length == 0) return true;
			if (a.Length < b.Length) return false;
			return string.CompareOrdinal(a, 0, b, 0, b.Length) == 0;
		}

		public static bool __StringNotEquals(string a, string b) => !__StringEquals(a, b);
		/// <summary>
		/// This is a plain ordinal comparison of UTF-16 code units, whereas the runtime orders
		/// strings by its SetCollation setting.
		/// </summary>
		public static int __StringCompare(string a, string b) => string.CompareOrdinal(a ?? "", b ?? "");

		// ---- USUAL tests --------------------------------------------------------------------
		public static bool IsNil(__Usual u) => u.IsNil;
		public static bool IsString(__Usual u) => u.IsString;
		public static bool IsNumeric(__Usual u) => u.IsNumeric;
		public static bool IsDate(__Usual u) => u.IsDate;
		public static bool IsLogic(__Usual u) => u.IsLogic;
		public static bool IsArray(__Usual u) => u.IsArray;
		public static bool IsObject(__Usual u) => u.IsObject && u.Value != null;
		public static bool IsSymbol(__Usual u) => u.IsSymbol;
		public static bool IsPtr(__Usual u) => u.IsPtr;
		public static bool IsCodeblock(__Usual u) => u.IsCodeblock;
		public static bool IsInstanceOf(__Usual u, string cClass)
		{
			object o = __Usual.ToObject(u);
			for (Type t = o?.GetType(); t != null; t = t.BaseType)
				if (string.Equals(t.Name, cClass, StringComparison.OrdinalIgnoreCase)) return true;
			return false;
		}
		public static bool IsInstanceOfUsual(__Usual u, string cClass) => IsInstanceOf(u, cClass);

		public static uint UsualType(__Usual u) => u.IsNil ? 0 : (uint)(u.Type == __UsualType.Int64 ? __UsualType.Long : u.Type == __UsualType.Decimal ? __UsualType.Float : u.Type);

		public static string ValType(__Usual u)
		{
			switch (u.Type)
			{
				case __UsualType.Void: return "U";
				case __UsualType.Long: case __UsualType.Int64: case __UsualType.Float: case __UsualType.Decimal: return "N";
				case __UsualType.String: return "C";
				case __UsualType.Date: return "D";
				case __UsualType.Logic: return "L";
				case __UsualType.Array: return "A";
				case __UsualType.Codeblock: return "B";
				case __UsualType.Symbol: return "#";
				case __UsualType.Ptr: return "-";
				default: return u.Value == null ? "U" : "O";
			}
		}

		public static bool Empty(__Usual u)
		{
			switch (u.Type)
			{
				case __UsualType.Void: return true;
				case __UsualType.String: return ((string)u ?? "").Trim(' ', '\t', '\r', '\n', '\0').Length == 0;
				case __UsualType.Long: case __UsualType.Int64: case __UsualType.Float: case __UsualType.Decimal: return u.AsDouble() == 0;
				case __UsualType.Logic: return !(bool)u;
				case __UsualType.Date: return ((__Date)u).IsEmpty;
				case __UsualType.Array: return ((__Array)u).Length == 0;
				case __UsualType.Symbol: return ((__Symbol)u).ToString().Length == 0;
				case __UsualType.Ptr: return (IntPtr)u == IntPtr.Zero;
				default: return u.Value == null;
			}
		}

		public static void Default(ref __Usual u, __Usual uDefault)
		{
			if (u.IsNil) u = uDefault;
		}

		// ---- strings ---------------------------------------------------------------------------
		public static uint Len(__Usual u)
		{
			if (u.IsString) return (uint)(((string)u)?.Length ?? 0);	// NULL_STRING has length 0
			if (u.IsArray) return (uint)((__Array)u).Length;
			if (u.IsNil) return 0;
			if (u.IsSymbol) return (uint)u.ToString().Length;
			throw new ArgumentException("Len() of " + u.Type);
		}

		public static string SubStr(string c, __Usual nStart) => CoreF.SubStr2(c, (int)nStart);
		public static string SubStr(string c, __Usual nStart, __Usual nLen)
		{
			if (c == null) return null;
			return nLen.IsNil ? CoreF.SubStr2(c, (int)nStart) : CoreF.SubStr3(c, (int)nStart, (int)nLen);
		}

		/// <summary>The Clipper form: the arguments in one array (string, start, length).</summary>
		public static string SubStr(__Usual[] args) => args.Length > 2 ? SubStr((string)args[0], args[1], args[2]) : SubStr((string)args[0], args[1]);
		public static string StrTran(string c, string cSearch) => StrTran(c, cSearch, "");
		/// <summary>The Clipper form: the arguments in one array (string, search, replace, start, count).</summary>
		public static string StrTran(__Usual[] args)
		{
			__Usual Arg(int i) => args != null && i < args.Length ? args[i] : __Usual._NIL;
			return StrTran((string)Arg(0), (string)Arg(1), (string)Arg(2) ?? "", Arg(3), Arg(4));
		}
		public static string StrTran(string c, string cSearch, string cReplace)
		{
			if (c == null || string.IsNullOrEmpty(cSearch)) return c;
			return c.Replace(cSearch, cReplace ?? "");
		}
		public static string StrTran(string c, string cSearch, string cReplace, __Usual nStart, __Usual nCount)
		{
			if (c == null || string.IsNullOrEmpty(cSearch)) return c;
			int start = nStart.IsNil ? 1 : (int)nStart, count = nCount.IsNil ? int.MaxValue : (int)nCount;
			var sb = new StringBuilder();
			int pos = 0, found = 0, done = 0;
			while (true)
			{
				int i = c.IndexOf(cSearch, pos, StringComparison.Ordinal);
				if (i < 0) break;
				found++;
				if (found >= start && done < count)
				{
					sb.Append(c, pos, i - pos).Append(cReplace);
					done++;
				}
				else sb.Append(c, pos, i - pos + cSearch.Length);
				pos = i + cSearch.Length;
			}
			sb.Append(c, pos, c.Length - pos);
			return sb.ToString();
		}

		public static string PadR(__Usual u, int n) => PadR(u, n, " ");
		public static string PadR(__Usual u, int n, string cFill)
		{
			string c = AsPadString(u);
			if (c.Length >= n) return c.Substring(0, Math.Max(n, 0));
			return c + CoreF.Replicate(string.IsNullOrEmpty(cFill) ? " " : cFill.Substring(0, 1), n - c.Length);
		}
		public static string PadL(__Usual u, int n) => PadL(u, n, " ");
		public static string PadL(__Usual u, int n, string cFill)
		{
			string c = AsPadString(u);
			if (c.Length >= n) return c.Substring(0, Math.Max(n, 0));
			return CoreF.Replicate(string.IsNullOrEmpty(cFill) ? " " : cFill.Substring(0, 1), n - c.Length) + c;
		}
		public static string PadC(__Usual u, int n, string cFill = " ")
		{
			string c = AsPadString(u);
			if (c.Length >= n) return c.Substring(0, n);
			int left = (n - c.Length) / 2;
			return PadR(CoreF.Replicate(cFill, left) + c, n, cFill);
		}
		private static string AsPadString(__Usual u) => u.IsString ? (string)u : u.IsNumeric ? NTrim(u) : u.IsDate ? DToC((__Date)u) : u.IsNil ? "" : u.ToString();

		public static string AsString(__Usual u)
		{
			switch (u.Type)
			{
				case __UsualType.String: return (string)u;
				case __UsualType.Long: case __UsualType.Int64: case __UsualType.Float: case __UsualType.Decimal: return Str(u);
				case __UsualType.Date: return DToC((__Date)u);
				case __UsualType.Void: return "NIL";
				default: return u.ToString();
			}
		}

		public static string Symbol2String(__Symbol s) => s.ToString();
		public static __Symbol String2Symbol(string c) => new __Symbol(c);
		public static __Symbol AsSymbol(__Usual u) => new __Symbol(u.ToString());

		// ---- numbers -----------------------------------------------------------------------------
		/// <summary>Reads a number from the start of a string: int when it has no decimal point, else float.</summary>
		public static __Usual Val(string c)
		{
			if (c == null) return 0;
			c = c.Trim();
			int i = 0;
			var sb = new StringBuilder();
			if (i < c.Length && (c[i] == '-' || c[i] == '+')) sb.Append(c[i++]);
			bool dot = false;
			int decimals = 0;
			for (; i < c.Length; i++)
			{
				char ch = c[i];
				if (char.IsDigit(ch)) { sb.Append(ch); if (dot) decimals++; }
				else if ((ch == '.' || ch == ',') && !dot) { dot = true; sb.Append('.'); }
				else if (ch == ' ' && sb.Length > 0 && !dot && i + 1 < c.Length && char.IsDigit(c[i + 1]) == false) break;
				else break;
			}
			string s = sb.ToString();
			if (s.Length == 0 || s == "-" || s == "+" || s == ".") return dot ? (__Usual)new __Float(0, 0, 0) : 0;
			if (!dot && long.TryParse(s, NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture, out long l)) return l;
			return new __Float(double.Parse(s.TrimEnd('.'), CultureInfo.InvariantCulture), 0, decimals);
		}
		public static __Usual Val(__Usual u) => u.IsNumeric ? u : Val((string)u);

		/// <summary>Right-aligned number text: 10 digits, plus the decimals of a float.</summary>
		public static string Str(__Usual n)
		{
			int dec = n.IsFloatLike ? (n.Type == __UsualType.Float ? Math.Max(((__Float)n).Decimals, 0) : SetDecimal) : 0;
			int len = SetDigits + (dec > 0 ? dec + 1 : 0);
			return Str(n, len, dec);
		}
		public static string Str(__Usual n, __Usual nLen)
		{
			if (nLen.IsNil) return Str(n);
			int len = (int)nLen;
			return Str(n, len, 0);
		}
		public static string Str(__Usual n, __Usual nLen, __Usual nDec)
		{
			if (nLen.IsNil && nDec.IsNil) return Str(n);
			int dec = nDec.IsNil ? 0 : Math.Max((int)nDec, 0);
			double d = n.IsNil ? 0 : n.AsDouble();
			int len = nLen.IsNil || (int)nLen < 0 ? SetDigits + (dec > 0 ? dec + 1 : 0) : (int)nLen;
			string s = RoundHalfUp(d, dec).ToString("F" + dec, CultureInfo.InvariantCulture);
			if (s.Length > len) return new string('*', len);
			return s.PadLeft(len);
		}
		public static string Str(__Usual[] args) => args == null || args.Length == 0 ? Str(__Usual._NIL) : args.Length == 1 ? Str(args[0]) : args.Length == 2 ? Str(args[0], args[1]) : Str(args[0], args[1], args[2]);
		public static string Str1(__Usual n) => Str(n);
		public static string Str2(__Usual n, uint nLen) => Str(n, (int)nLen);
		public static string Str3(__Usual n, uint nLen, uint nDec) => Str(n, (int)nLen, (int)nDec);
		public static string NTrim(__Usual n) => Str(n).Trim();
		public static string StrZero(__Usual n, int nLen, int nDec = 0)
		{
			string s = Str(n, nLen, nDec);
			bool neg = s.Contains("-");
			s = s.Replace("-", " ").Replace(' ', '0');
			return neg ? "-" + s.Substring(1) : s;
		}

		/// <summary>Half away from zero on the decimal value the user sees: 1.005 gives 1.01, not the binary 1.00.</summary>
		internal static double RoundHalfUp(double d, int nDec)
		{
			if (double.IsNaN(d) || double.IsInfinity(d) || Math.Abs(d) >= 1e15) return Math.Round(d, nDec, MidpointRounding.AwayFromZero);
			return (double)Math.Round((decimal)d, Math.Min(nDec, 28), MidpointRounding.AwayFromZero);
		}

		public static __Usual Abs(__Usual n) => n < 0 ? -n : n;
		public static __Usual Integer(__Usual n) => n.IsFloatLike ? new __Usual(Math.Truncate(n.AsDouble()) is double t && Math.Abs(t) < long.MaxValue ? (long)t : 0) : n;
		public static __Usual Int(__Usual n) => Integer(n);
		public static __Usual Round(__Usual n, int nDec)
		{
			double r = RoundHalfUp(n.AsDouble(), Math.Max(nDec, 0));
			if (nDec < 0) { double f = Math.Pow(10, -nDec); r = Math.Round(n.AsDouble() / f, MidpointRounding.AwayFromZero) * f; }
			if (nDec <= 0 && !n.IsFloatLike) return (long)r;
			return new __Float(r, 0, Math.Max(nDec, 0));
		}
		public static __Usual Max(__Usual a, __Usual b) => a >= b ? a : b;
		public static __Usual Min(__Usual a, __Usual b) => a <= b ? a : b;
		public static __Usual Mod(__Usual a, __Usual b) => a % b;

		/// <summary>Formats a number or string through a picture: 9 and # take digits, "," groups, "@R" literals.</summary>
		public static string Transform(__Usual u, string cPicture)
		{
			cPicture = cPicture ?? "";
			string func = "";
			// Of the picture functions, only E (swapped separators), R (inserted literals) and !
			// (upper case) are acted on. Others such as B, C, X or Z are read and ignored, though
			// the runtime applies them.
			if (cPicture.StartsWith("@"))
			{
				int sp = cPicture.IndexOf(' ');
				func = (sp < 0 ? cPicture : cPicture.Substring(0, sp)).ToUpperInvariant();
				cPicture = sp < 0 ? "" : cPicture.Substring(sp + 1);
			}
			if (u.IsNumeric || u.IsNil)
			{
				if (cPicture.Length == 0) return u.IsNil ? "" : Str(u);
				int dot = cPicture.IndexOf('.');
				int dec = dot < 0 ? 0 : cPicture.Length - dot - 1;
				double d = u.IsNil ? 0 : u.AsDouble();
				string digits = Math.Abs(RoundHalfUp(d, dec)).ToString("F" + dec, CultureInfo.InvariantCulture);
				string intPart = dec > 0 ? digits.Substring(0, digits.Length - dec - 1) : digits;
				string decPart = dec > 0 ? digits.Substring(digits.Length - dec) : "";
				string picInt = dot < 0 ? cPicture : cPicture.Substring(0, dot);
				var res = new StringBuilder();
				int k = intPart.Length - 1;
				for (int i = picInt.Length - 1; i >= 0; i--)
				{
					char p = picInt[i];
					if (p == '9' || p == '#') res.Insert(0, k >= 0 ? intPart[k--] : ' ');
					else if (p == ',') res.Insert(0, k >= 0 ? (func.Contains("E") ? '.' : ',') : ' ');
					else res.Insert(0, p);
				}
				if (k >= 0) return new string('*', cPicture.Length);
				string r = res.ToString();
				if (d < 0)
				{
					int first = r.Length - r.TrimStart().Length;
					r = first > 0 ? r.Substring(0, first - 1) + "-" + r.Substring(first) : "-" + r;
				}
				if (dec > 0) r += (func.Contains("E") ? "," : ".") + decPart;
				return r;
			}
			// Dates and logic values ignore the picture here, while the runtime also applies logic
			// templates such as Y.
			if (u.IsDate) return DToC((__Date)u);
			if (u.IsLogic) return (bool)u ? "T" : "F";
			string c = u.ToString();
			if (func.Contains("!")) c = c.ToUpper();
			if (cPicture.Length == 0) return c;
			var sbs = new StringBuilder();
			int j = 0;
			foreach (char p in cPicture)
			{
				if ("X9A!N#".IndexOf(p) >= 0) { char ch = j < c.Length ? c[j++] : ' '; sbs.Append(p == '!' ? char.ToUpper(ch) : ch); }
				else { sbs.Append(p); if (!func.Contains("R")) j++; }
			}
			return sbs.ToString();
		}

		public static __Usual Unformat(string c, string cPicture, string cType)
		{
			if (cType == "N")
			{
				var sb = new StringBuilder();
				foreach (char ch in c ?? "") if (char.IsDigit(ch) || ch == '.' || ch == '-') sb.Append(ch);
				return Val(sb.ToString());
			}
			if (cType == "D") return CToD(c);
			if (cType == "L") return (c ?? "").Trim().ToUpper().StartsWith("T") || (c ?? "").Trim().ToUpper().StartsWith("Y");
			return c;
		}

		// ---- dates --------------------------------------------------------------------------------
		public static __Date Today() => new __Date(DateTime.Today);
		public static __Date ConDate(int y, int m, int d) => new __Date(y, m, d);
		public static int Year(__Date d) => d.Year;
		public static int Month(__Date d) => d.Month;
		public static int Day(__Date d) => d.Day;
		public static int DoW(__Date d) => d.DayOfWeek;
		/// <summary>
		/// The day names, and the month names below, are fixed to Slovak. The runtime takes them
		/// from its language setting.
		/// </summary>
		public static string CDoW(__Date d) => d.IsEmpty ? "" : new[] { "Nedeľa", "Pondelok", "Utorok", "Streda", "Štvrtok", "Piatok", "Sobota" }[d.DayOfWeek - 1];
		public static string CMonth(__Date d) => d.IsEmpty ? "" : CultureInfo.GetCultureInfo("sk-SK").DateTimeFormat.GetMonthName(d.Month);

		/// <summary>Date to text in the SET DATE FORMAT; the empty date gives blanks of that width.</summary>
		public static string DToC(__Date d)
		{
			string f = _dateFormat;
			if (d.IsEmpty) return new string(' ', f.Length);
			var sb = new StringBuilder(f);
			void Put(string token, string value)
			{
				int i = sb.ToString().IndexOf(token, StringComparison.Ordinal);
				if (i >= 0) { sb.Remove(i, token.Length); sb.Insert(i, value); }
			}
			if (f.Contains("YYYY")) Put("YYYY", d.Year.ToString("0000")); else Put("YY", (d.Year % 100).ToString("00"));
			Put("MM", d.Month.ToString("00"));
			Put("DD", d.Day.ToString("00"));
			return sb.ToString();
		}
		public static string DToC(__Usual d) => DToC((__Date)d);

		public static string DToS(__Date d) => d.IsEmpty ? "        " : d.Year.ToString("0000") + d.Month.ToString("00") + d.Day.ToString("00");
		public static __Date SToD(string c)
		{
			if (c == null || c.Trim().Length < 8) return default;
			return int.TryParse(c.Substring(0, 4), out int y) && int.TryParse(c.Substring(4, 2), out int m) && int.TryParse(c.Substring(6, 2), out int dd)
				? new __Date(y, m, dd) : default;
		}

		/// <summary>Text in the SET DATE FORMAT to a date; what does not parse gives the empty date.</summary>
		public static __Date CToD(string c) => CToD(c, _dateFormat);
		public static __Date CToD(string c, string cFormat)
		{
			if (string.IsNullOrWhiteSpace(c)) return default;
			cFormat = cFormat.ToUpperInvariant();
			var parts = new List<string>();
			var sb = new StringBuilder();
			foreach (char ch in c.Trim())
			{
				if (char.IsDigit(ch)) sb.Append(ch);
				else if (sb.Length > 0) { parts.Add(sb.ToString()); sb.Clear(); }
			}
			if (sb.Length > 0) parts.Add(sb.ToString());
			var order = new List<char>();
			foreach (char ch in cFormat) if ("DMY".IndexOf(ch) >= 0 && (order.Count == 0 || order[order.Count - 1] != ch)) order.Add(ch);
			if (parts.Count != 3 || order.Count != 3) return default;
			int y = 0, m = 0, d = 0;
			for (int i = 0; i < 3; i++)
			{
				int v = int.Parse(parts[i]);
				if (order[i] == 'D') d = v; else if (order[i] == 'M') m = v; else y = v;
			}
			// Two-digit years use a fixed pivot, so "05" gives 2005 and "75" gives 1975. The
			// runtime takes the century from SetEpoch instead, whose default puts both in the
			// 1900s.
			if (parts[order.IndexOf('Y')].Length <= 2) y += y < 50 ? 2000 : 1900;
			return new __Date(y, m, d);
		}
		public static __Date CToDAnsi(string c) => CToD(c, "YYYY.MM.DD");

		// ---- arrays -----------------------------------------------------------------------------
		public static __Array ArrayCreate(uint n) => new __Array((int)n);
		public static __Array ArrayCreate(int n) => new __Array(n);
		public static __Array ArrayNew(params __Usual[] dims)
		{
			if (dims == null || dims.Length == 0) return new __Array();
			return MakeArray(dims, 0);
		}
		private static __Array MakeArray(__Usual[] dims, int level)
		{
			var a = new __Array((int)dims[level]);
			if (level + 1 < dims.Length)
				for (int i = 1; i <= a.Length; i++) a[i - 1] = MakeArray(dims, level + 1);
			return a;
		}
		public static __Usual AAdd(__Array a, __Usual u) { a.Add(u); return u; }
		public static uint ALen(__Array a) => (uint)(a?.Length ?? 0);
		public static __Usual ATail(__Array a) => a == null || a.Length == 0 ? __Usual._NIL : a[a.Length - 1];
		public static __Array ASize(__Array a, uint n) { a.Resize((int)n); return a; }
		public static __Array AIns(__Array a, uint n)
		{
			if (n >= 1 && n <= a.Length) { a.Insert((int)n - 1, __Usual._NIL); a.RemoveAt(a.Length - 1); }
			return a;
		}
		public static __Array ADel(__Array a, uint n)
		{
			if (n >= 1 && n <= a.Length) { a.RemoveAt((int)n - 1); a.Add(__Usual._NIL); }
			return a;
		}
		public static __Array AClone(__Array a)
		{
			if (a == null) return null;
			var r = new __Array();
			foreach (var u in a) r.Add(u.IsArray ? (__Usual)AClone((__Array)u) : u);
			return r;
		}
		public static __Array ACloneShallow(__Array a) => a?.Clone();
		public static __Array AFill(__Array a, __Usual u) { for (int i = 1; i <= a.Length; i++) a[i - 1] = u; return a; }

		/// <summary>1-based position of the first element that equals u ('=' rules) or for which a block is true.</summary>
		public static uint AScan(__Array a, __Usual u) => AScan(a, u, 1, -1);
		public static uint AScan(__Array a, __Usual u, __Usual nStart) => AScan(a, u, nStart, -1);
		public static uint AScan(__Array a, __Usual u, __Usual nStart, __Usual nCount)
		{
			if (a == null) return 0;
			int start = nStart.IsNil ? 1 : Math.Max((int)nStart, 1);
			int end = nCount.IsNil || (int)nCount < 0 ? a.Length : Math.Min(a.Length, start + (int)nCount - 1);
			for (int i = start; i <= end; i++)
			{
				if (u.IsCodeblock ? (bool)Eval(u, a[i - 1]) : ScanMatch(a[i - 1], u, false)) return (uint)i;
			}
			return 0;
		}
		public static uint AScanExact(__Array a, __Usual u)
		{
			if (a == null) return 0;
			for (int i = 1; i <= a.Length; i++) if (ScanMatch(a[i - 1], u, true)) return (uint)i;
			return 0;
		}
		private static bool ScanMatch(__Usual el, __Usual u, bool exact)
		{
			if (el.IsNil != u.IsNil) return false;
			if (el.Type != u.Type && !(el.IsNumeric && u.IsNumeric)) return false;
			return exact ? el == u : __Usual.__InexactEquals(el, u);
		}

		public static __Array ASort(__Array a) => ASort(a, 1, -1, __Usual._NIL);
		public static __Array ASort(__Array a, __Usual nStart, __Usual nCount, __Usual cbOrder)
		{
			int start = nStart.IsNil ? 1 : (int)nStart;
			int count = nCount.IsNil || (int)nCount < 0 ? a.Length - start + 1 : Math.Min((int)nCount, a.Length - start + 1);
			Comparison<__Usual> cmp = cbOrder.IsNil
				? (Comparison<__Usual>)((x, y) => __Usual.Compare(x, y))
				: (x, y) => (bool)Eval(cbOrder, x, y) ? -1 : (bool)Eval(cbOrder, y, x) ? 1 : 0;
			var items = a._list.GetRange(start - 1, count);
			var sorted = new List<__Usual>(items);
			// a stable merge keeps equal elements in place, as the user sees them
			var idx = new List<int>();
			for (int i = 0; i < sorted.Count; i++) idx.Add(i);
			idx.Sort((i, j) => { int c = cmp(items[i], items[j]); return c != 0 ? c : i.CompareTo(j); });
			for (int i = 0; i < idx.Count; i++) a._list[start - 1 + i] = items[idx[i]];
			return a;
		}

		public static __Usual AEval(__Array a, __Usual cb)
		{
			if (a != null) for (int i = 1; i <= a.Length; i++) Eval(cb, a[i - 1], i);
			return a;
		}

		// ---- code blocks -----------------------------------------------------------------------
		public static __Usual Eval(__Usual cb, params __Usual[] args)
		{
			if (cb.IsNil) return __Usual._NIL;
			return ((__Codeblock)cb).EvalBlock(args);
		}
		public static __Usual Evaluate(string c) => Evaluate(c, true);
		public static __Usual Evaluate(string c, bool lAllowSingleQuotes) => MCompile(c).EvalBlock();
		/// <summary>
		/// The text is only read when the block is evaluated, and the block's arguments are
		/// ignored. A malformed expression therefore never raises an error, unlike with the
		/// runtime's compiler, and lAllowSingleQuotes in Evaluate has no effect.
		/// </summary>
		public static __Codeblock MCompile(string c) => new __Codeblock((Func<__Usual[], __Usual>)(args => MacroEval(c)));

		/// <summary>The macro compiler's plain cases: a literal number, string or logic.</summary>
		private static __Usual MacroEval(string c)
		{
			c = (c ?? "").Trim();
			if (c.Length >= 2 && (c[0] == '"' || c[0] == '\'') && c[c.Length - 1] == c[0]) return c.Substring(1, c.Length - 2);
			string u = c.ToUpperInvariant();
			if (u == ".T." || u == "TRUE") return true;
			if (u == ".F." || u == "FALSE") return false;
			if (u == "NIL" || u.Length == 0) return __Usual._NIL;
			// Anything else, such as an expression or a name, goes to Val, which stops at the
			// first character it cannot take. So "12 * 2" gives 12 and "nA + 1" gives 0, whereas
			// the runtime's macro compiler evaluates the whole expression.
			return Val(c);
		}

		// ---- memory -----------------------------------------------------------------------------
		public static IntPtr MemAlloc(uint n)
		{
			IntPtr p = Marshal.AllocHGlobal((int)Math.Max(n, 1));
			MemClear(p, n);
			return p;
		}
		public static IntPtr MemAlloc(int n) => MemAlloc((uint)n);
		public static IntPtr MemCAlloc(uint nItems, uint nSize) => MemAlloc(nItems * nSize);
		public static uint MemFree(IntPtr p) { if (p != IntPtr.Zero) Marshal.FreeHGlobal(p); return 0; }
		public static unsafe uint MemFree(void* p) => MemFree((IntPtr)p);
		public static unsafe IntPtr MemClear(IntPtr p, uint n)
		{
			if (p != IntPtr.Zero) { byte* b = (byte*)p; for (uint i = 0; i < n; i++) b[i] = 0; }
			return p;
		}
		public static unsafe IntPtr MemSet(IntPtr p, byte b, uint n)
		{
			if (p != IntPtr.Zero) { byte* q = (byte*)p; for (uint i = 0; i < n; i++) q[i] = b; }
			return p;
		}
		public static unsafe IntPtr MemCopy(IntPtr pDest, IntPtr pSource, uint n)
		{
			if (n > 0) Buffer.MemoryCopy((void*)pSource, (void*)pDest, n, n);
			return pDest;
		}
		public static unsafe IntPtr MemCopyString(IntPtr pDest, string c, uint n)
		{
			byte[] b = CoreF.Ansi.GetBytes(c ?? "");
			Marshal.Copy(b, 0, pDest, (int)Math.Min(n, (uint)b.Length));
			return pDest;
		}
		public static string Mem2String(IntPtr p, uint n)
		{
			if (p == IntPtr.Zero || n == 0) return "";
			var b = new byte[n];
			Marshal.Copy(p, b, 0, (int)n);
			return CoreF.Ansi.GetString(b);
		}
		/// <summary>A copy of the string in unmanaged memory, zero-terminated; MemFree releases it.</summary>
		public static IntPtr String2Mem(string c)
		{
			byte[] b = CoreF.Ansi.GetBytes(c ?? "");
			IntPtr p = MemAlloc((uint)b.Length + 1);
			Marshal.Copy(b, 0, p, b.Length);
			return p;
		}
		public static IntPtr StringAlloc(string c) => String2Mem(c);
		public static unsafe string Psz2String(IntPtr p)
		{
			if (p == IntPtr.Zero) return null;
			byte* b = (byte*)p;
			int n = 0;
			while (b[n] != 0) n++;
			return Mem2String(p, (uint)n);
		}
		public static string Psz2String(__Psz p) => Psz2String(p.Address);
		public static __Psz String2Psz(string c) => new __Psz(String2Mem(c));

		public static uint FRead3(IntPtr h, IntPtr p, uint n) => CoreF.FRead3(h, p, n);
		public static uint FWrite3(IntPtr h, IntPtr p, uint n) => CoreF.FWrite3(h, p, n);

		// ---- the rest of the runtime surface ----------------------------------------------------
		/// <summary>A beep; there is no speaker here, so the tone is only written to the console.</summary>
		public static void Tone(__Usual nFreq, __Usual nDuration) => Console.Beep();
		/// <summary>
		/// Items are joined by single spaces and followed by a line break. The runtime's QOut
		/// starts a new line before the items, and its QQOut adds no line break at all, unlike
		/// QQOut here, which is the same as QOut.
		/// </summary>
		public static void QOut(params __Usual[] args)
		{
			var sb = new StringBuilder();
			foreach (var a in args ?? new __Usual[0]) sb.Append(sb.Length > 0 ? " " : "").Append(AsString(a));
			Console.WriteLine(sb.ToString());
		}
		public static void QQOut(params __Usual[] args) => QOut(args);
		public static string AsHexString(__Usual u) => ((long)u).ToString("X8");
		public static __Usual IIf(bool l, __Usual a, __Usual b) => l ? a : b;
		public static bool IsLong(__Usual u) => u.Type == __UsualType.Long;
		/// <summary>
		/// This always returns the period, whereas the runtime's SetDecimalSep reads a setting that
		/// can also be changed.
		/// </summary>
		public static uint SetDecimalSep() => '.';

		/// <summary>cNew put in place of nDel characters of c from the 1-based position nStart.</summary>
		public static string Stuff(string c, uint nStart, uint nDel, string cNew)
		{
			c = c ?? "";
			int start = (int)Math.Min(Math.Max(nStart, 1) - 1, (uint)c.Length);
			int del = (int)Math.Min(nDel, (uint)(c.Length - start));
			return c.Substring(0, start) + (cNew ?? "") + c.Substring(start + del);
		}

		/// <summary>Calls the program's function of that name (a static method of a Functions class) with the
		/// array's elements; a name that no loaded assembly defines gives NIL.</summary>
		public static __Usual _CallClipFunc(string cName, __Array aArgs)
		{
			var args = aArgs == null ? new __Usual[0] : new List<__Usual>(aArgs).ToArray();
			foreach (var asm in AppDomain.CurrentDomain.GetAssemblies())
			{
				Type[] types;
				try { types = asm.GetTypes(); } catch (System.Reflection.ReflectionTypeLoadException e) { types = Array.FindAll(e.Types, x => x != null); }
				foreach (Type t in types)
				{
					if (t.Name != "Functions" || !t.IsAbstract || !t.IsSealed) continue;
					var m = Array.Find(t.GetMethods(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Static), mm => string.Equals(mm.Name, cName, StringComparison.OrdinalIgnoreCase));
					if (m != null) return Invoke(null, m, args);
				}
			}
			return __Usual._NIL;
		}

		internal static object __ConvertTo(__Usual u, Type t)
		{
			if (t == typeof(__Usual)) return u;
			if (t == typeof(object)) return __Usual.ToObject(u);
			if (t == typeof(string)) return (string)u;
			if (t == typeof(int)) return (int)u;
			if (t == typeof(uint)) return (uint)u;
			if (t == typeof(long)) return (long)u;
			if (t == typeof(short)) return (short)u;
			if (t == typeof(ushort)) return (ushort)u;
			if (t == typeof(byte)) return (byte)u;
			if (t == typeof(double)) return (double)u;
			if (t == typeof(float)) return (float)u;
			if (t == typeof(decimal)) return (decimal)u;
			if (t == typeof(bool)) return (bool)u;
			if (t == typeof(__Float)) return (__Float)u;
			if (t == typeof(__Date)) return (__Date)u;
			if (t == typeof(DateTime)) return (DateTime)u;
			if (t == typeof(__Symbol)) return (__Symbol)u;
			if (t == typeof(__Array)) return (__Array)u;
			if (t == typeof(IntPtr)) return (IntPtr)u;
			if (t == typeof(__Psz)) return (__Psz)u;
			if (t == typeof(__Codeblock)) return (__Codeblock)u;
			object o = __Usual.ToObject(u);
			if (o == null) return t.IsValueType ? Activator.CreateInstance(t) : null;
			if (t.IsInstanceOfType(o)) return o;
			if (t.IsEnum) return Enum.ToObject(t, (int)u);
			return Convert.ChangeType(o, t, CultureInfo.InvariantCulture);
		}
	}
}
