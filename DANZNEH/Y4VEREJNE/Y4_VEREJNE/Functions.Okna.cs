using XSharp;

namespace Y4_VEREJNE
{
	public static partial class Functions
	{
		/// <summary>The fee window of a table: see Lormeza.Functions.F2_CaseFormat.</summary>
		public static __Usual F2_CaseFormat(__Usual pFormat, __Usual pAkcia, object oOkno = null, object oSel = null) => Lormeza.Functions.F2_CaseFormat(pFormat, pAkcia, oOkno, oSel);
	}
}
