using VO;

namespace Global
{
	public static partial class Functions
	{
		/// <summary>Makes the fee table cFormat (without the year) with the fee code cKS the current fee and returns the
		/// executed SELECT of its rows of the year: the current payer's, as the other fee lists (Z04_Pribevex.OtvorFormat)
		/// select them, every payer's when none is current or the register asks for all.</summary>
		public static SQLSelect OtvorPoplatok(string cFormat, string cKS)
		{
			G_FORMAT_BEZ_ROK = new[] { cFormat };
			G_FORMAT = new[] { cFormat + G_ROK };
			NastavKS(cKS);
			UnicavoFilter = "";
			bool lVsetky = oEvidOkno != null && (bool)(XSharp.RT.Functions.IVarGet(oEvidOkno, "CheckBox2") == true) || G_RODCIS.IsNil;
			return (SQLSelect)XSharp.__Usual.ToObject(UTILDZN.Functions.OpenPOplatokOknoSelect(lVsetky, G_FORMAT[0], 0));
		}

		/// <summary>Makes cKS the fee code of the fee shown (G_INDKS) and of the conditions on its rows (G_KSPodmienka) and payments
		/// (G_KSPodmienkaUhrady), as the start sets them from the settings' KS.</summary>
		public static void NastavKS(string cKS)
		{
			G_INDKS = new[] { cKS };
			G_KSPodmienka = "ks='" + cKS + "'";
			G_KSPodmienkaUhrady = "kspopl='" + cKS + "'";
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
