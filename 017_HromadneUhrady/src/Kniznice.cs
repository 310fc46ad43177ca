using XSharp;

namespace TALMELOR
{
	public static partial class Functions
	{
		/// <summary>RunWord(cPrefix, cFile, cProgram): opens a text report in the editor.</summary>
		public static __Usual RunWord(params __Usual[] x) => UTILDZN.Functions.FileOpen(x.Length > 1 ? x[1] : __Usual._NIL);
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
