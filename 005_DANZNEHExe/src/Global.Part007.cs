using VO;

namespace Global
{
	public static partial class Functions
	{
		/// <summary>Makes the fee table cFormat (without the year) with the fee code cKS the current fee and returns the
		/// executed SELECT of its rows of the year.</summary>
		public static SQLSelect OtvorPoplatok(string cFormat, string cKS)
		{
			G_FORMAT_BEZ_ROK = new[] { cFormat };
			G_FORMAT = new[] { cFormat + G_ROK };
			NastavKS(cKS);
			var oSel = new SQLSelect("select * from " + G_FORMAT[0] + " order by rodcis, rodcis1", oSpojenie1);
			oSel.Execute();
			return oSel;
		}

		/// <summary>Makes cKS the fee code of the fee shown (G_INDKS) and of the conditions on its rows (G_KSPodmienka).</summary>
		public static void NastavKS(string cKS)
		{
			G_INDKS = new[] { cKS };
			G_KSPodmienka = "ks='" + cKS + "'";
		}

		/// <summary>The constant symbol (kspopl) of the fee table cFormat (without the year) in the accounting code list of
		/// the year, "" when the list has none.</summary>
		public static string KsPoplatku(string cFormat)
		{
			var oKs = new SQLSelect("select kspopl from " + SQL_UCTZDROJ + ".dbo.cispopl where ks=? and rok=?", oSpojenie1);
			oKs.Execute(cFormat.ToLowerInvariant(), G_ROK);
			string cKs = oKs.EoF ? "" : XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.AsString(oKs.FIELDGET(1)));
			oKs.Close();
			return cKs;
		}
	}
}
