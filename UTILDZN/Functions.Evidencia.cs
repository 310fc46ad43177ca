using XSharp;
using VO;
using static XSharp.RT.Functions;

namespace UTILDZN
{
	public partial class Functions
	{
		/// <summary>
		/// InsertIntoEZurnal(cTmst, nRodcis, cPriezv, cMeno, cTitul, cUlica, cPsc, cMesto, cTel, cFax, cPozn, cRc, cObec, cStatt, cTypPobytu):
		/// keeps a payer's values from before a change taken from the population register in ezurnal.
		/// </summary>
		public static __Usual InsertIntoEZurnal(params __Usual[] x)
		{
			var oStmt = new SQLStatement("insert into ezurnal (tmst, rodcis, priezvisko, meno, titul, ulica, psc, mesto, telefon, fax, pozn, rc, obec, statt, typpobytu, pouzivatel)"
				+ " values (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)", Global.Functions.oSpojenie1);
			var aPar = new __Usual[16];
			for (int i = 0; i < 15; i++)
			{
				aPar[i] = i == 1 ? Val(AsString(Arg(x, i))) : IsNil(Arg(x, i)) ? "" : (__Usual)AsString(Arg(x, i));
			}
			aPar[15] = Global.Functions.CCODE;
			Global.Functions.oSpojenie1.BeginTransaction();
			oStmt.Execute(aPar);
			if (!IsNil(oStmt.Status))
			{
				oStmt.ErrInfo.ShowErrorMsg();
				return false;
			}
			return true;
		}

		/// <summary>
		/// The refresh of the assessments (výmery) before the instalment check. The assessment tables and their
		/// computation belong to parts that are not in this build, so there is nothing to recompute here.
		/// </summary>
		public static __Usual AktualizujVymer(params __Usual[] x) => true;

		/// <summary>Vrat_Dap_ini(cKey): the installation's setting cKey (paramsamo, any year), "" when not set.</summary>
		public static __Usual Vrat_Dap_ini(params __Usual[] x)
		{
			var oSel = new SQLSelect("select hodnota from paramsamo where kod=? order by a_rok", Global.Functions.oSpojenie1);
			oSel.Execute(AsString(Arg(x, 0)));
			string c = oSel.EoF ? "" : AsString(oSel.FieldGet(1));
			oSel.Close();
			return c ?? "";
		}

		/// <summary>ZapisDatdorDoSplatky(nRodcis, nRodcis2, dDatdor, dDatprav, cTmst): the delivery and legal-effect dates of a document into its
		/// instalment plan: the plan nRodcis2 (pov_rodcis) of the payer nRodcis of the year and fee, as the document form (014) names it, else
		/// (0, 0) the plan of the document cTmst.</summary>
		public static __Usual ZapisDatdorDoSplatky(params __Usual[] x)
		{
			if (!Empty(Arg(x, 0)))
			{
				return Vykonaj("update splatky set datdor=?, datprav=? where rodcis=? and pov_rodcis=? and " + Global.Functions.G_RokPodmienka + " and " + Global.Functions.G_KSPodmienka,
					DToC(Arg(x, 2)), DToC(Arg(x, 3)), Arg(x, 0), Arg(x, 1));
			}
			return Vykonaj("update splatky set datdor=?, datprav=? where exists (select 1 from doklady d where d.tmst=? and d.rodcis=splatky.rodcis"
				+ " and d.rodcis2=splatky.pov_rodcis and d.rok=splatky.rok and d.ks=splatky.ks)", DToC(Arg(x, 2)), DToC(Arg(x, 3)), AsString(Arg(x, 4)));
		}

		/// <summary>ZapisDatdorDoRegistratury(dDatdor, cTmst): the delivery date into the mail registry (G_POSTA_DATABAZA) when the installation has one.</summary>
		public static __Usual ZapisDatdorDoRegistratury(params __Usual[] x)
		{
			if (Empty(Global.Functions.G_POSTA_DATABAZA))
			{
				return true;
			}
			return Vykonaj("update " + Global.Functions.G_POSTA_DATABAZA + ".dbo.posta set datdor=? where tmstdokl=?", DToC(Arg(x, 0)), AsString(Arg(x, 1)));
		}

		/// <summary>One statement with parameters in the open transaction, committed; false (rolled back) on error.</summary>
		private static bool Vykonaj(string cSql, params __Usual[] aPar)
		{
			Global.Functions.oSpojenie1.BeginTransaction();
			var oStmt = new SQLStatement(cSql, Global.Functions.oSpojenie1);
			oStmt.Execute(aPar);
			if (!IsNil(oStmt.Status))
			{
				oStmt.ErrInfo.ShowErrorMsg();
				Global.Functions.oSpojenie1.Rollback();
				return false;
			}
			Global.Functions.oSpojenie1.Commit();
			return true;
		}

		public static __Usual AktualizujVymerDzn2013(params __Usual[] x) => AktualizujVymer(x);
	}
}
