// Stand-in for VO's SQLStatement (VOSQLClasses): runs one T-SQL statement that returns no rows on
// a SQLConnection (PostgreSQL through SQLTranslate); Status is NIL after success, else ErrInfo tells why.
using System;
using XSharp;

namespace VO
{
	public partial class SQLStatement
	{
		public string SQLString { get; set; }
		public SQLConnection Connection { get; set; }
		public SQLErrorInfo ErrInfo { get; protected set; }
		public __Usual Status => ErrInfo == null ? __Usual._NIL : new __Usual(ErrInfo);
		public int NumSuccessfulRows { get; protected set; }

		public SQLStatement(string cStatement, SQLConnection oConn)
		{
			SQLString = cStatement;
			Connection = oConn;
		}

		[XSharp.Internal.ClipperCallingConvention(new string[] { "cStatement", "oConn" })]
		public SQLStatement(params __Usual[] aArgs) : this(aArgs.Length > 0 ? (string)aArgs[0] : "", aArgs.Length > 1 ? (SQLConnection)aArgs[1].Value : null)
		{
		}

		public bool Execute(params __Usual[] aArgs)
		{
			SQLErrorInfo oErr = new SQLErrorInfo("No connection", "", SQLString);
			int n = 0;
			bool lOk = Connection != null && Connection.Run(SQLString, aArgs, c => n = c.ExecuteNonQuery(), out oErr);
			ErrInfo = oErr;
			NumSuccessfulRows = lOk ? Math.Max(n, 0) : 0;
			return lOk;
		}

		public short FreeStmt(uint nOption) => 0;

		public static implicit operator __Usual(SQLStatement o) => new __Usual((object)o);
	}
}
