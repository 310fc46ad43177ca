// Stand-in additions for VO's SQLSelect and DataServer that parts 033/015/031 call (see the files they extend).
using XSharp;

namespace VO
{
	public partial class SQLSelect
	{
		public SQLSelect(__Usual cStatement, SQLConnection oConn) : this(cStatement.IsNil ? "" : cStatement.ToString(), oConn) { }
	}

	public abstract partial class DataServer
	{
		public __Usual FIELDGET(__Usual uField) => FieldGet(uField);
	}
}
