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
			G_INDKS = new[] { cKS };
			G_KSPodmienka = "ks='" + cKS + "'";
			var oSel = new SQLSelect("select * from " + G_FORMAT[0] + " order by rodcis, rodcis1", oSpojenie1);
			oSel.Execute();
			return oSel;
		}
	}
}
