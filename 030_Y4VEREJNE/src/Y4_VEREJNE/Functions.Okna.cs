using XSharp;

namespace Y4_VEREJNE
{
	public static partial class Functions
	{
		/// <summary>The fee window of a table: see Lormeza.Functions.F2_CaseFormat.</summary>
		public static __Usual F2_CaseFormat(params __Usual[] x) => Lormeza.Functions.F2_CaseFormat(x);
	}
}
