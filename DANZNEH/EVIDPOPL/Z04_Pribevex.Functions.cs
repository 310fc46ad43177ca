using XSharp;
using VO;
using RT = XSharp.RT.Functions;

namespace Z04_Pribevex
{
	/// <summary>The sends to the Telverel waste register: one subject, property, container or decision row each (lTest: trial send).</summary>
	public static partial class Functions
	{
		public static __Usual TELVEREL_Aktualizuj_Evidpopl(params __Usual[] x) => Posli(x, "Subjekt", "select * from evidpopl where rodcis=?");

		public static __Usual TELVEREL_Aktualizuj_Nehnutelnosti(params __Usual[] x) => Posli(x, "Nehnutelnost", "select * from telverel_nehnutelnosti where idnehnutelnost=?");

		public static __Usual TELVEREL_Aktualizuj_Nadoby(params __Usual[] x) => Posli(x, "Nadoba", "select * from telverel_nadoby where idodpadovanadoba=?");

		public static __Usual TELVEREL_Aktualizuj_Rozhodnutia(params __Usual[] x) => Posli(x, "Rozhodnutie", "select * from doklady where rodcis=? and " + Global.Functions.G_RokPodmienka);

		/// <summary>(lTest, cId, lHlavny): the row of cId goes to the service as "FIELD=value;" pairs; false when there is no row or the send fails.</summary>
		private static __Usual Posli(__Usual[] x, string cDruh, string cSql)
		{
			string cId = XSharp.Core.Functions.AllTrim(RT.AsString(x.Length > 1 ? x[1] : __Usual._NIL));
			var oSel = new SQLSelect(cSql, Global.Functions.oSpojenie1);
			oSel.Execute(RT.Val(cId));
			if (!(bool)UTILDZN.Functions.ShowSelError_xide(false, false, oSel) || oSel.EoF)
			{
				return false;
			}
			var oData = new System.Text.StringBuilder();
			for (int i = 1; i <= oSel.FCount; i++)
			{
				oData.Append(oSel.FieldName(i) + "=" + (RT.IsNil(oSel.FieldGet(i)) ? "" : XSharp.Core.Functions.AllTrim(RT.AsString(oSel.FieldGet(i)))) + ";");
			}
			oSel.Close();
			return TelverelSluzba.Aktualizuj(cDruh, cId, oData.ToString(), x.Length > 0 && x[0].IsLogic && (bool)x[0]);
		}
	}
}
