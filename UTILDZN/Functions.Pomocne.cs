using System;
using System.Linq;
using XSharp;
using VO;
using static XSharp.Core.Functions;
using static XSharp.RT.Functions;
using G = Global.Functions;

namespace UTILDZN
{
	/// <summary>The helpers that the sub-ledger windows (part 014) call: conditions, sums, search, fill and the window commands.</summary>
	public partial class Functions
	{

		/// <summary>The condition on the fee code: of the payments (kspopl) when lUhrady, else of the sub-ledger tables (ks).</summary>
		public static __Usual KSPodmienkaPoc(params __Usual[] x)
		{
			if (Arg(x, 0).IsLogic && (bool)Arg(x, 0))
			{
				return !Empty(G.G_KSPodmienkaUhrady) ? G.G_KSPodmienkaUhrady : "kspopl='" + G.G_INDKS[0] + "'";
			}
			return Empty(G.G_KSPodmienka) ? "1=1" : G.G_KSPodmienka;
		}

		/// <summary>The SELECT of a table whose amounts are shown in euro (the amounts are kept in euro here).</summary>
		public static __Usual StmtSelectEuro(params __Usual[] x) => "select * from " + AsString(Arg(x, 0));

		/// <summary>The table of a window's SELECT.</summary>
		private static string Tabulka(object oWin)
		{
			string cSql = AsString(IVarGet(IVarGet(oWin, "Server"), "SQLString"));
			var m = System.Text.RegularExpressions.Regex.Match(cSql, @"\bfrom\s+([\w\.\[\]#]+)", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
			return m.Success ? m.Groups[1].Value : "";
		}

		/// <summary>Rôzne_Vyplň: writes the value of the focused column of the current row into that column of all rows the window shows.</summary>
		public static __Usual F_Rôzne_Vyplň(params __Usual[] x)
		{
			object oWin = __Usual.ToObject(Arg(x, 0));
			string cStlpec = AllTrim(G.pFokusMenoDBFPrem);
			string cTabulka = Tabulka(oWin);
			if (Empty(cStlpec) || Empty(cTabulka))
			{
				OZT("Vyplň", "Najprv sa postav na pole, ktoré sa má vyplniť.");
				return false;
			}
			__Usual uHodnota = Send(IVarGet(oWin, "Server"), "FIELDGET", new __Symbol(cStlpec));
			if (!(bool)OznamOtazka("Vyplň", "Vyplniť pole " + cStlpec + " hodnotou " + AllTrim(AsString(uHodnota)) + " vo všetkých vetách ?"))
			{
				return false;
			}
			string cWhere = G.oShellOkno.ZistiWhere(AsString(IVarGet(IVarGet(oWin, "Server"), "SQLString")));
			var oStmt = new SQLStatement("update " + cTabulka + " set " + cStlpec + "=?" + (Empty(cWhere) ? "" : " where " + cWhere), G.oSpojenie1);
			oStmt.Execute(uHodnota);
			if (!IsNil(oStmt.Status))
			{
				oStmt.ErrInfo.ShowErrorMsg();
				G.oShellOkno.Rollback();
				return false;
			}
			return G.oShellOkno.Commit();
		}

		/// <summary>The caption of a window with its row counter.</summary>
		public static __Usual SP4_StavRiadok(params __Usual[] x)
		{
			object oWin = __Usual.ToObject(Arg(x, 0));
			return oWin != null && IsMethod(Arg(x, 0), "StavRiadok") ? Send(Arg(x, 0), "StavRiadok") : __Usual._NIL;
		}

		/// <summary>The panel of the payer's documents (when the installation shows it).</summary>
		public static __Usual InfoDokladyListview(params __Usual[] x)
		{
			if (!G.G_InfoDoklady) return __Usual._NIL;
			var oSel = new SQLSelect("select cisdokl, datum, sumadokl, popis from doklady where rodcis=? order by tmst", G.oSpojenie1);
			oSel.Execute(Val(AsString(Arg(x, 0))));
			var oText = new System.Text.StringBuilder();
			while (!oSel.EoF)
			{
				// a document with no number (the printed reminders) starts its line empty, one with no description ends it empty
				oText.Append(IsNil(oSel.FIELDGET(1)) ? "" : AllTrim(AsString(oSel.FIELDGET(1)))).Append("  ").Append(AsString(oSel.FIELDGET(2))).Append("  ").Append(AsString(oSel.FIELDGET(3))).Append("  ").Append(IsNil(oSel.FIELDGET(4)) ? "" : AllTrim(AsString(oSel.FIELDGET(4)))).Append("\r\n");
				oSel.Skip();
			}
			oSel.Close();
			G.oInfoPanel = new InfoPanel(G.oShellOkno);	// a panel closed by its OK is gone: each Filter shows a new one
			G.oInfoPanel.napln("Doklady VS " + AllTrim(AsString(Arg(x, 0))), oText.ToString());
			return G.oInfoPanel.Show();
		}

		/// <summary>The tax of the payer's objects of a kind (DZN: flats, buildings, land; PES, AUP, AUN) as the instalments are computed from it.</summary>
		public static __Usual SumaDanZObjektov2013(params __Usual[] x)
		{
			string cDruh = Upper(AllTrim(AsString(Arg(x, 2))));
			string[] aTab = cDruh == "PES" ? new[] { G.G_DBPES } : cDruh == "AUP" ? new[] { G.G_DBAUTPRED } : cDruh == "AUN" ? new[] { G.G_DBAUTNEVYH } : new[] { G.G_DBBYT, G.G_DBSTAVBY, G.G_DBPOZEMKY };
			double nSuma = 0;
			foreach (string cTab in aTab.Where(t => !Empty(t)))
			{
				nSuma += (double)SelectValueNumeric(cTab, "sum(p_dan)", "rodcis=" + AllTrim(Str(Val(AsString(Arg(x, 0))))));
			}
			return Round(nSuma, 2);
		}

		/// <summary>{tax, paid, rest} of the payer's fee row (of all its rows when no rodcis2).</summary>
		public static __Usual SumaPoplatok(params __Usual[] x)
		{
			string cWhere = "rodcis=" + AllTrim(Str(Val(AsString(Arg(x, 0))))) + (Empty(Arg(x, 1)) ? "" : " and rodcis1=" + AllTrim(Str(Val(AsString(Arg(x, 1))))));
			double nDan = (double)SelectValueNumeric(G.G_FORMAT[0], "sum(p_dan)", cWhere);
			double nUhr = (double)G.oShellOkno.SumaUhrad(Arg(x, 0), __Usual._NIL, Arg(x, 1));
			return new __Array(Round(nDan, 2), Round(nUhr, 2), Round(nDan - nUhr, 2));
		}

		/// <summary>{penalty interest, paid} of the payer (of all payers when none) in this year.</summary>
		public static __Usual SumaPenale(params __Usual[] x)
		{
			string cWhere = "a_rok='" + G.G_ROK + "'" + (Empty(Arg(x, 0)) ? "" : " and rodcis=" + AllTrim(Str(Val(AsString(Arg(x, 0))))));
			return new __Array(Round((double)SelectValueNumeric("penale", "sum(sumapen)", cWhere), 2), Round((double)SelectValueNumeric(G.G_DBUHRADY, "sum(suma)", cWhere.Replace("a_rok", "a_rok") + " and druh='7'"), 2));
		}

		/// <summary>Inserts the placeholder row of a new document (a_rok '_INS') of this year (rok, as G_RokPodmienka reads the documents) and gives its key.</summary>
		public static __Usual InsertIntoDoklady(params __Usual[] x)
		{
			string cTmst = AsString(ZistiTimeStamp());
			var oStmt = new SQLStatement("insert into doklady (tmst, rodcis, rodcis1, a_rok, rok, ks, datum, priezvisko, prav) values (?, ?, 0, '_INS', ?, ?, ?, ?, ?)", G.oSpojenie1);
			G.oSpojenie1.BeginTransaction();
			oStmt.Execute(cTmst, Val(AsString(G.G_RODCIS)), G.G_ROK, G.G_INDKS[0], DToC(Today()), AllTrim(G.G_PRIEZV), G.G_PRAV);
			bool lOk = IsNil(oStmt.Status);
			oStmt.FreeStmt(1);
			return lOk ? (__Usual)cTmst : "";
		}

		/// <summary>Splits a document's amount into flats, buildings and land by the payer's objects of the tax (property tax only).</summary>
		public static __Usual RozdelDokladNaBSP(params __Usual[] x)
		{
			string cRodcis = AllTrim(AsString(SelectValueString("doklady", "rodcis", "tmst='" + AsString(Arg(x, 1)).Replace("'", "''") + "'")));
			if (Empty(cRodcis)) return false;
			double nSuma = (double)Arg(x, 2), nByty = 0, nStavby = 0, nSpolu = 0;
			var aDane = new[] { G.G_DBBYT, G.G_DBSTAVBY, G.G_DBPOZEMKY }.Select(t => Empty(t) ? 0.0 : (double)SelectValueNumeric(t, "sum(p_dan)", "rodcis=" + cRodcis)).ToArray();
			nSpolu = aDane.Sum();
			if (nSpolu != 0)
			{
				nByty = Math.Round(nSuma * aDane[0] / nSpolu, 2);
				nStavby = Math.Round(nSuma * aDane[1] / nSpolu, 2);
			}
			var oStmt = new SQLStatement("update doklady set byty=?, stavby=?, pozemky=? where tmst=?", G.oSpojenie1);
			oStmt.Execute(nByty, nStavby, Math.Round(nSuma - nByty - nStavby, 2), AsString(Arg(x, 1)));
			return IsNil(oStmt.Status);
		}

		/// <summary>Opens (or only fetches, lShow false) a document stored by the DMS service: its file in G_TEMP_TALMELOR, "" when it is not there.</summary>
		public static __Usual WS_OtvorDMS(params __Usual[] x)
		{
			string cSubor = AllTrim(AsString(SelectValueString(G.SQL_UCTZDROJ + ".dbo.DMS_METADATA", "subor_fs", "id=" + AllTrim(Str(Arg(x, 0))))));
			string cCesta = System.IO.Path.Combine(Empty(G.G_TEMP_TALMELOR) ? System.IO.Path.GetTempPath() : G.G_TEMP_TALMELOR, cSubor);
			if (Empty(cSubor) || !System.IO.File.Exists(cCesta))
			{
				OZT("DMS", "Dokument " + AllTrim(Str(Arg(x, 0))) + " nie je k dispozícii.");
				return "";
			}
			if (!(Arg(x, 1).IsLogic && !(bool)Arg(x, 1))) TALMELOR.Functions.RunWord(__Usual._NIL, cCesta, "TalmelorDzN", false);
			return cSubor;
		}

		/// <summary>Empties the folder of the printed documents.</summary>
		public static __Usual DeleteDirTalmelor(params __Usual[] x)
		{
			if (Empty(G.G_TEMP_TALMELOR) || !System.IO.Directory.Exists(G.G_TEMP_TALMELOR)) return false;
			foreach (string cSubor in System.IO.Directory.GetFiles(G.G_TEMP_TALMELOR)) System.IO.File.Delete(cSubor);
			return true;
		}
	}
}
