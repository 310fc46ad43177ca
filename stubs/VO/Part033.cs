// Stand-in additions for VO's SQLSelect, DataServer and the T-SQL rewrite that parts 033/015/031 call (see the files they extend).
using System.Collections.Generic;
using System.Text.RegularExpressions;
using XSharp;

namespace VO
{
	public partial class SQLSelect
	{
		public SQLSelect(__Usual cStatement, SQLConnection oConn) : this(cStatement.IsNil ? "" : cStatement.ToString(), oConn) { }
		public virtual string Name => Table;
	}

	public abstract partial class DataServer
	{
		public __Usual FIELDGET(__Usual uField) => FieldGet(uField);
		/// <summary>server:NAME reads and writes the field of that name, as VO's servers do.</summary>
		public virtual __Usual NoIVarGet(__Usual symName) => FieldPos(symName) > 0 ? FieldGet(symName) : throw new System.MissingMemberException(GetType().Name, symName.ToString());
		public virtual __Usual NoIVarPut(__Usual symName, __Usual uValue) => FieldPut(symName, uValue);
	}

	public static partial class SQLTranslate
	{
		/// <summary>col = '   ' (the blank the program writes for an empty date), which PostgreSQL refuses for a date:
		/// tsql_blank (stubs/sql/part033.sql) gives NULL for a date column and the blank for any other.</summary>
		private static string BlankLiterals(string c, List<string> aLit)
		{
			return Regex.Replace(c, "(?<![\\w.@])([A-Za-z_][\\w.]*)(\\s*(?:=|<>|!=)\\s*)\u0001(\\d+)\u0002", m =>
			{
				string cLit = aLit[int.Parse(m.Groups[3].Value)];
				return cLit.Length > 2 && cLit.Substring(1, cLit.Length - 2).Trim(' ').Length == 0 ? m.Groups[1].Value + m.Groups[2].Value + "tsql_blank(" + m.Groups[1].Value + ", " + "\u0001" + m.Groups[3].Value + "\u0002)" : m.Value;
			});
		}
	}
}
