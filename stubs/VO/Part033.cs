// Stand-in additions for VO's SQLSelect and DataServer that parts 033/015/031 call (see the files they extend).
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
}
