using XSharp;

namespace TALMELOR
{
	public static partial class Functions
	{
	}
}

namespace Uctovnictvo
{
	public static partial class Functions
	{
		/// <summary>EB(cText): an error message of the accounting functions.</summary>
		public static __Usual EB(params __Usual[] x) => UTILDZN.Functions.OZT("Chyba", x.Length > 0 ? x[0] : __Usual._NIL);
	}
}
