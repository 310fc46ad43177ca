using XSharp;

namespace Z23_pelnevik
{
	public static partial class Functions
	{
		/// <summary>The fee window of a table: see Lormeza.Functions.F2_CaseFormat.</summary>
		public static __Usual F2_CaseFormat(__Usual pFormat, __Usual pAkcia, object oOkno = null, object oSel = null) => Lormeza.Functions.F2_CaseFormat(pFormat, pAkcia, oOkno, oSel);

		/// <summary>Lists the household members of a fee row: see Lormeza.Functions.NaplnZoznam.</summary>
		public static __Usual NaplnZoznam(__Usual cTmst, __Usual oZoznam) => Lormeza.Functions.NaplnZoznam(cTmst, oZoznam);

		/// <summary>HladajFakt(cObjednavka): an issued invoice of that order number (the fee's invoice number) stands in the accounting book.</summary>
		public static __Usual HladajFakt(__Usual cObjednavka)
		{
			var oSel = new VO.SQLSelect("select count(*) from " + Global.Functions.SQL_UCTZDROJ + ".dbo.predpisy where trim(objed)=?", Global.Functions.oSpojenie1);
			oSel.Execute(XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.AsString(cObjednavka)));
			bool lJe = !oSel.EoF && (int)oSel.FieldGet(1) > 0;
			oSel.Close();
			return lJe;
		}
	}
}
