using XSharp;

namespace Z23_pelnevik
{
	public static partial class Functions
	{
		/// <summary>The fee window of a table: see Lormeza.Functions.F2_CaseFormat.</summary>
		public static __Usual F2_CaseFormat(__Usual pFormat, __Usual pAkcia, object oOkno = null, object oSel = null) => Lormeza.Functions.F2_CaseFormat(pFormat, pAkcia, oOkno, oSel);

		/// <summary>Lists the household members of a fee row: see Lormeza.Functions.NaplnZoznam.</summary>
		public static __Usual NaplnZoznam(__Usual cTmst, __Usual oZoznam) => Lormeza.Functions.NaplnZoznam(cTmst, oZoznam);
	}
}
