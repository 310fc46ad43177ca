// Stand-in for what part 014 needs of VO: FIELDGET and server:NAME of any server, SQLSelect on a usual statement, an SQL error passed as a usual, HyperLabel with a context, Point from {x, y},
// T-SQL's select alias = expression.
using System;
using XSharp;

namespace VO
{
	public abstract partial class DataServer
	{
		public __Usual FIELDGET(__Usual uField) => FieldGet(uField);
		/// <summary>server:NAME reads and writes the field of that name, as VO's servers do.</summary>
		public virtual __Usual NoIVarGet(__Usual symName) => FieldPos(symName) > 0 ? FieldGet(symName) : throw new MissingMemberException(GetType().Name, symName.ToString());
		public virtual __Usual NoIVarPut(__Usual symName, __Usual uValue) => FieldPut(symName, uValue);
	}

	public partial class SQLErrorInfo
	{
		public static implicit operator __Usual(SQLErrorInfo e) => new __Usual((object)e);
	}

	public partial class HyperLabel
	{
		public HyperLabel(__Usual symName, __Usual cCaption, __Usual cDescription, __Usual cHelpContext, __Usual nContext) : this(symName, cCaption, cDescription, cHelpContext) { }
	}

	public partial class Point
	{
		public Point(__Usual[] aXY) : this(aXY[0], aXY.Length > 1 ? aXY[1] : __Usual._NIL) { }
	}

	public partial class SQLSelect
	{
		public SQLSelect(XSharp.__Usual cStatement, SQLConnection oConn) : this(XSharp.RT.Functions.AsString(cStatement), oConn) { }
		/// <summary>The table the select reads (server:Name).</summary>
		public virtual string Name => Table;
	}

	public static partial class SQLTranslate
	{
		/// <summary>T-SQL's "select name = expression" as "select expression as name".</summary>
		private static string Alias(string c)
		{
			var rx = new System.Text.RegularExpressions.Regex(@"\bselect\s+(\w+)\s*=(?!=)\s*", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
			System.Text.RegularExpressions.Match m;
			while ((m = rx.Match(c)).Success)
			{
				int i = m.Index + m.Length, nHlbka = 0;
				for (; i < c.Length; i++)
				{
					if (c[i] == '(') nHlbka++;
					else if (c[i] == ')') { if (nHlbka == 0) break; nHlbka--; }
					else if (nHlbka == 0 && (c[i] == ',' || System.Text.RegularExpressions.Regex.IsMatch(c.Substring(i), @"^\s(from|where|order|group)\b", System.Text.RegularExpressions.RegexOptions.IgnoreCase))) break;
				}
				c = c.Substring(0, m.Index) + "select " + c.Substring(m.Index + m.Length, i - m.Index - m.Length).TrimEnd() + " as " + m.Groups[1].Value + c.Substring(i);
			}
			return c;
		}
	}
}
