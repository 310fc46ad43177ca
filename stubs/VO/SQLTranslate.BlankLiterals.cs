// Stand-in addition to the T-SQL rewrite that parts 033/015/031 need: blank literals compared with or written to a date column.
using System.Collections.Generic;
using System.Text.RegularExpressions;
using XSharp;

namespace VO
{
	public static partial class SQLTranslate
	{
		/// <summary>col = '   ' or '' (the blank the program writes for an empty date), which PostgreSQL refuses for a date:
		/// tsql_blank (stubs/sql/part033.sql) gives NULL for a date column and the blank for any other.</summary>
		private static string BlankLiterals(string c, List<string> aLit)
		{
			return Regex.Replace(c, "(?<![\\w.@])([A-Za-z_][\\w.]*)(\\s*(?:=|<>|!=)\\s*)\u0001(\\d+)\u0002", m =>
			{
				string cLit = aLit[int.Parse(m.Groups[3].Value)];
				return cLit.Length >= 2 && cLit.Substring(1, cLit.Length - 2).Trim(' ').Length == 0 ? m.Groups[1].Value + m.Groups[2].Value + "tsql_blank(" + m.Groups[1].Value + ", " + "\u0001" + m.Groups[3].Value + "\u0002)" : m.Value;
			});
		}
	}
}
