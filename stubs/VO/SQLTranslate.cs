// Stand-in for what SQL Server understood and PostgreSQL does not: a small rewrite of the program's
// T-SQL (top n, [name], db.dbo.table, #/## temp names, convert(type, x[, style]), isnull, like, T-SQL type
// names, '?' arguments, several statements on separate lines). String literals are left untouched.
// Functions and operators (str, len, getdate, charindex, + on text ...) come from stubs/sql/tsql-compat.sql.
using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;

namespace VO
{
	public static partial class SQLTranslate
	{
		private const RegexOptions I = RegexOptions.IgnoreCase;
		private static readonly Regex rxLiteral = new Regex("[Nn]?'(?:[^']|'')*'");
		private static readonly Regex rxHold = new Regex("\u0001(\\d+)\u0002");

		public static string ToPostgres(string cSql, string cMainDb)
		{
			var aLit = new List<string>();
			string c = rxLiteral.Replace(cSql ?? "", m => { aLit.Add(m.Value.TrimStart('N', 'n')); return "\u0001" + (aLit.Count - 1) + "\u0002"; });
			c = SplitBatch(c);
			c = Regex.Replace(c, @"\[([^\]\u0001]+)\]", m => Regex.IsMatch(m.Groups[1].Value, @"^\w+$") ? m.Groups[1].Value : "\"" + m.Groups[1].Value.ToLowerInvariant() + "\"");
			c = Regex.Replace(c, @"\b(\w+)\.\s*(?:dbo)?\s*\.\s*(?=[\w#""])", m => string.Equals(m.Groups[1].Value, cMainDb, StringComparison.OrdinalIgnoreCase) || m.Groups[1].Value.Equals("tempdb", StringComparison.OrdinalIgnoreCase) ? "" : m.Groups[1].Value + ".", I);
			c = Regex.Replace(c, @"(?<![\w.])\.?dbo\s*\.\s*", "", I);
			c = Regex.Replace(c, @"(?<![\w#])#{1,2}(\w+)", "tempdb.$1");
			c = Regex.Replace(c, @"\bisnull\s*\(", "coalesce(", I);
			c = Regex.Replace(c, @"\blike\b", "ilike", I);   // SQL Server compares text without regard to case
			c = Regex.Replace(c, @"@@identity\b|\bscope_identity\s*\(\s*\)", "lastval()", I);
			c = Regex.Replace(c, @"\bdelete\s+(?!from\b)(?=\w)", "delete from ", I);
			c = Convert(c);
			c = Regex.Replace(c, @"\b(small)?datetime\b", "timestamp", I);
			c = Regex.Replace(c, @"\bn(varchar|char|text)\b", "$1", I);
			c = Regex.Replace(c, @"\btinyint\b", "smallint", I);
			c = Regex.Replace(c, @"\bmoney\b", "numeric(19,4)", I);
			c = Regex.Replace(c, @"\bimage\b", "bytea", I);
			c = Top(c);
			c = BlankLiterals(c, aLit);
			int n = 0;
			c = Regex.Replace(c, @"\?", m => "@p" + ++n);
			return rxHold.Replace(c, m => aLit[int.Parse(m.Groups[1].Value)]);
		}

		// Several statements on separate lines, as SQL Server runs them in one batch.
		private static string SplitBatch(string c)
		{
			return Regex.Replace(c, @"[ \t]*\r?\n\s*(?=(insert|update|delete|drop|create|truncate|alter)\b)", m =>
			{
				string cBefore = c.Substring(0, m.Index).TrimEnd();
				return Depth(cBefore) == 0 && cBefore.Length > 0 && !cBefore.EndsWith(";") ? ";\n" : m.Value;
			}, I);
		}

		private static int Depth(string c)
		{
			int n = 0;
			foreach (char ch in c) n += ch == '(' ? 1 : ch == ')' ? -1 : 0;
			return n;
		}

		// Index of the ')' that closes the level open at nFrom, or of the ';' / end at that level.
		private static int LevelEnd(string c, int nFrom)
		{
			int n = 0;
			for (int i = nFrom; i < c.Length; i++)
			{
				if (c[i] == '(') n++;
				else if (c[i] == ')' && n-- == 0) return i;
				else if (c[i] == ';' && n == 0) return i;
			}
			return c.Length;
		}

		// select [distinct] top n ... -> select [distinct] ... limit n
		private static string Top(string c)
		{
			var rx = new Regex(@"\b(select\s+(?:distinct\s+)?)top\s*\(?\s*(\d+)\s*\)?\s+", I);
			Match m;
			while ((m = rx.Match(c)).Success)
			{
				int nEnd = LevelEnd(c, m.Index + m.Length);
				c = c.Substring(0, nEnd).TrimEnd() + " limit " + m.Groups[2].Value + (nEnd < c.Length ? " " : "") + c.Substring(nEnd);
				c = c.Substring(0, m.Index) + m.Groups[1].Value + c.Substring(m.Index + m.Length);
			}
			return c;
		}

		// convert(type[(n[,m])], x[, style]) -> a cast, or the compat functions for dates and text with a style.
		private static string Convert(string c)
		{
			var rx = new Regex(@"\bconvert\s*\(\s*(\w+)\s*(?:\(\s*(\d+)\s*(?:,\s*(\d+)\s*)?\))?\s*,", I);
			Match m;
			while ((m = rx.Match(c)).Success)
			{
				int nStart = m.Index + m.Length, nEnd = LevelEnd(c, nStart);
				string cArgs = c.Substring(nStart, nEnd - nStart), cStyle = "0";
				int nComma = LastTopComma(cArgs);
				if (nComma >= 0)
				{
					cStyle = cArgs.Substring(nComma + 1).Trim();
					cArgs = cArgs.Substring(0, nComma);
				}
				string cType = m.Groups[1].Value.ToLowerInvariant(), cLen = m.Groups[2].Value, cDec = m.Groups[3].Value, cNew;
				if (cType.EndsWith("datetime") || cType == "date")
					cNew = "tsql_todate(" + cArgs + ", " + cStyle + ")";
				else if (cType.EndsWith("char") || cType.EndsWith("text"))
				{
					cNew = "tsql_tochar(" + cArgs + ", " + cStyle + ")";
					if (cLen != "") cNew = (cType.EndsWith("varchar") ? "left(" : "rpad(") + cNew + ", " + cLen + ")";
				}
				else if (cType.EndsWith("int"))
					cNew = "trunc((" + cArgs + ")::numeric)::" + (cType == "bigint" ? "bigint" : "int");
				else
					cNew = "cast(" + cArgs + " as " + cType + (cLen != "" ? "(" + cLen + (cDec != "" ? "," + cDec : "") + ")" : "") + ")";
				c = c.Substring(0, m.Index) + cNew + c.Substring(Math.Min(nEnd + 1, c.Length));
			}
			return c;
		}

		private static int LastTopComma(string c)
		{
			int n = 0, nAt = -1;
			for (int i = 0; i < c.Length; i++)
			{
				if (c[i] == '(') n++;
				else if (c[i] == ')') n--;
				else if (c[i] == ',' && n == 0) nAt = i;
			}
			return nAt;
		}
	}
}
