// Part 007's additions to the VO SQL classes stand-in: a SELECT built from a USUAL statement text, and
// Close and FIELDGET called Clipper-style with an argument array.
using XSharp;

namespace VO
{
	public partial class SQLSelect
	{
		public SQLSelect(__Usual cStatement, SQLConnection oConn) : this((string)cStatement, oConn)
		{
		}

		public bool Close(params __Usual[] x) => Close();

		public __Usual FIELDGET(params __Usual[] x) => FieldGet(x.Length > 0 ? x[0] : __Usual._NIL);
	}
}
