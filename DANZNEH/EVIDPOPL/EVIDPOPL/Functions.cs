/*
 * Maintains the change records in the EVOBYVZMENY table of the database named by G_EVIDOBYV, using
 * the local EVIDPOPL table. EO_KontrolaNeexistujucich selects pending rows (STAV 'N') and, unless
 * only counting, passes each one to EO_OznacitAkoVybavene, which sets it to 'V' and can write a
 * death note into EVIDPOPL. Updates and deletes run as text commands sent to the shared oShellOkno
 * object, followed by Commit or Rollback. Selects use the shared connection oSpojenie1. Text
 * values are put into SQL strings only after SqlText doubles their quotes.
 */
#pragma warning disable 1591
#pragma warning disable 219 
#pragma warning disable 414

using System;
using XSharp;
using VO;

namespace EVIDPOPL
{
	public static class Functions
	{
		[XSharp.Internal.ClipperCallingConvention(new string[] { })]
		public static XSharp.__Usual btnVymer_1(params XSharp.__Usual[] x)
		{
			// Only shows a message and returns NIL.
			UTILDZN.Functions.OZT("btnVymer_1 iba oznam",
					"PARTIAL CLASS WinVymer INHERIT DATAWINDOW ");
			return XSharp.__Usual._NIL;
		}

		/// <summary>
		/// Doubles each single quote so the value can sit inside a quoted SQL literal, e.g. O'Neil
		/// becomes O''Neil; null is returned unchanged.
		/// </summary>
		private static string SqlText(string value)
		{
			return value == null ? value : value.Replace("'", "''");
		}

		/// <summary>
		/// Returns false after Rollback if the status update fails. Once Commit is sent it returns
		/// true, whatever happens in the death-record follow-up.
		/// </summary>
		public static XSharp.__Usual EO_OznacitAkoVybavene(string tmst, string typZmeny, string datumZmeny, string rodneCislo)
		{
			string cPrikaz = "";
			string rodCislo = "";
			XSharp.__Usual oShell = new XSharp.__Usual((object)Global.Functions.oShellOkno);

			cPrikaz = "UPDATE [" + Global.Functions.G_EVIDOBYV + "].[DBO].[EVOBYVZMENY] SET [STAV] = 'V' WHERE [TMST] = '" + SqlText(tmst) + "'";

			if (!(bool)XSharp.RT.Functions.Send(oShell, "StmtExec", cPrikaz))
			{
				XSharp.RT.Functions.Send(oShell, "Rollback");
				return false;
			}
			else
			{
				XSharp.RT.Functions.Send(oShell, "Commit");
				// Type "U" is treated as a death: the person must exist in evidpopl and the user
				// must confirm before RCMANZEL is set to "Úmrtie - " plus the change date.
				if (XSharp.Core.Functions.AllTrim(typZmeny) == "U")
				{
					rodCislo = (string)UTILDZN.Functions.SelectValueString("evidpopl", "rc", "rc='" + SqlText(XSharp.Core.Functions.AllTrim(rodneCislo)) + "'");
					if (XSharp.RT.Functions.Len((XSharp.__Usual)rodCislo) != 0u)
					{
						if ((bool)UTILDZN.Functions.OznamOtazka("Zmeny v Evidencii obyvateľstva", "Chceš automaticky označit v databáze?"))
						{
							if (!(bool)UTILDZN.Functions.UpdateTable("EVIDPOPL", "RCMANZEL='Úmrtie - " + SqlText(XSharp.Core.Functions.AllTrim(datumZmeny)) + "'", "RC='" + SqlText(XSharp.Core.Functions.AllTrim(rodneCislo)) + "'", true))
							{
								// A failed follow-up update is only logged; the change row stays
								// marked 'V'.
								vs2012lib.Konzola.WriteLine("EVIDPOPL.EO_OznacitAkoVybavene()", "Chyba pri UpdateTable. tmst: " + tmst + ", datumZmeny: " + datumZmeny);
							}
						}
					}
				}
				return true;
			}
		}

		/// <summary>
		/// Returns -1 if the select reports an error, otherwise the number of matching rows. With
		/// ibaOznam true the rows are only counted.
		/// </summary>
		public static XSharp.__Usual EO_KontrolaNeexistujucich(XSharp.__Array typZmeny, bool ibaOznam, bool kontrolaEvidpopl)
		{
			string cPrikaz = "";
			string tmst = "";
			string typZmenyZaznamu = "";
			string datumZmeny = "";
			string rc = "";
			VO.SQLSelect oSel;
			int i;

			vs2012lib.Konzola.WriteBeginningLine("EVIDPOPL.EO_KontrolaNeexistujucich()");

			cPrikaz = "SELECT * FROM [" + Global.Functions.G_EVIDOBYV + "].[DBO].[EVOBYVZMENY] WHERE [STAV] = 'N'";
			uint pocetTypov = XSharp.RT.Functions.Len((XSharp.__Usual)typZmeny);
			// Builds one bracketed OR group, e.g. {"U","P"} gives " AND ([TYPZMENY] = 'U' OR
			// [TYPZMENY] = 'P')". An empty array adds no filter, so every type matches.
			for (int j = 0; j < pocetTypov; j++)
			{
				cPrikaz += (j == 0 ? " AND ([TYPZMENY] = '" : " OR [TYPZMENY] = '") + SqlText((string)typZmeny[j]) + "'";
			}
			// Closes the bracket opened for the first type; without types no bracket was opened.
			if (pocetTypov > 0u)
			{
				cPrikaz += ")";
			}

			if (kontrolaEvidpopl)
			{
				// Restricts the result to people whose RC is not in EVIDPOPL.
				cPrikaz += " AND [RC] NOT IN (SELECT [RC] FROM [EVIDPOPL])";
			}

			vs2012lib.Konzola.WriteLine("EVIDPOPL.EO_KontrolaNeexistujucich()", "ibaOznam: " + ibaOznam.ToString() + ", kontrolaEvidpopl: " + kontrolaEvidpopl.ToString() + ", " + cPrikaz);

			oSel = new VO.SQLSelect(cPrikaz, new XSharp.__Usual((object)Global.Functions.oSpojenie1));
			oSel.Execute();
			if (!(bool)UTILDZN.Functions.ShowSelError_xide(false, false, new XSharp.__Usual((object)oSel)))
			{
				return -1;
			}
			i = 0;
			while (!(bool)oSel.EoF)
			{
				i++;

				if (!ibaOznam)
				{
					tmst = (string)oSel.FIELDGET(new XSharp.__Symbol("TMST"));
					typZmenyZaznamu = (string)oSel.FIELDGET(new XSharp.__Symbol("TYPZMENY"));
					datumZmeny = (string)oSel.FIELDGET(new XSharp.__Symbol("DATUMZMENY"));
					rc = (string)oSel.FIELDGET(new XSharp.__Symbol("RC"));

					EO_OznacitAkoVybavene(tmst, typZmenyZaznamu, datumZmeny, rc);
				}

				oSel.Skip();
			}

			oSel.Close();
			vs2012lib.Konzola.WriteLine("EVIDPOPL.EO_KontrolaNeexistujucich()", "Počet záznamov: " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(i)));
			vs2012lib.Konzola.WriteEndLine("EVIDPOPL.EO_KontrolaNeexistujucich()");
			return i;
		}

		/// <summary>
		/// Returns an empty string when the feature flag is off, G_EVIDOBYV is empty, the select
		/// fails or no row matches.
		/// </summary>
		public static XSharp.__Usual EO_VratDatumUmrtia(string rodneCislo)
		{
			string cPrikaz = "";
			VO.SQLSelect oUzivatel;
			string cResult = "";

			if (Global.Functions.G_Aktualizuj_Evidpopl_z_EO && !XSharp.RT.Functions.Empty(Global.Functions.G_EVIDOBYV) && XSharp.RT.Functions.Len((XSharp.__Usual)Global.Functions.G_EVIDOBYV) != 0u)
			{
				cPrikaz = "SELECT [DAT_UMRTIA] FROM [" + Global.Functions.G_EVIDOBYV + "].[DBO].[EVIDOBYV] WHERE [RODCIS]='" + SqlText(XSharp.Core.Functions.AllTrim(rodneCislo)) + "' AND [POBYT]='Z'";
				oUzivatel = new VO.SQLSelect(cPrikaz, new XSharp.__Usual((object)Global.Functions.oSpojenie1));
				oUzivatel.Execute();
				if (!(bool)UTILDZN.Functions.ShowSelError_xide(false, false, new XSharp.__Usual((object)oUzivatel)))
				{
					return cResult;
				}
				if (oUzivatel == null)
				{
					return cResult;
				}

				// With several matching rows the last one read wins.
				while (!(bool)oUzivatel.EoF)
				{
					cResult = (string)oUzivatel.FIELDGET(new XSharp.__Symbol("DAT_UMRTIA"));
					oUzivatel.Skip();
				}
				oUzivatel.Close();
			}

			return cResult;
		}

		[XSharp.Internal.ClipperCallingConvention(new string[] { })]
		public static XSharp.__Usual EO_OpravDatumZmeny(params XSharp.__Usual[] x)
		{
			string cPrikaz = "";
			XSharp.__Usual oShell = new XSharp.__Usual((object)Global.Functions.oShellOkno);

			vs2012lib.Konzola.WriteBeginningLine("EVIDPOPL.EO_OpravDatumZmeny()");

			// "dd.MM.yyyy" gives 10 characters, so any trimmed date shorter than that is rebuilt
			// from TMST. TRY_CAST gives NULL when TMST is not a valid datetime, which leaves
			// DATUMZMENY NULL.
			cPrikaz = "UPDATE [" + Global.Functions.G_EVIDOBYV + "].[DBO].[EVOBYVZMENY] SET [DATUMZMENY] = FORMAT(TRY_CAST([TMST] AS DATETIME), 'dd.MM.yyyy') WHERE LEN(RTRIM([DATUMZMENY])) < 10";

			if (!(bool)XSharp.RT.Functions.Send(oShell, "StmtExec", cPrikaz))
			{
				XSharp.RT.Functions.Send(oShell, "Rollback");
				return false;
			}
			else
			{
				XSharp.RT.Functions.Send(oShell, "Commit");
				vs2012lib.Konzola.WriteEndLine("EVIDPOPL.EO_OpravDatumZmeny()");
				return true;
			}
		}

		[XSharp.Internal.ClipperCallingConvention(new string[] { })]
		public static bool EO_VymazChybneZaznamy(params XSharp.__Usual[] x)
		{
			string cPrikaz = "";
			XSharp.__Usual oShell = new XSharp.__Usual((object)Global.Functions.oShellOkno);

			vs2012lib.Konzola.WriteBeginningLine("EVIDPOPL.EO_VymazChybneZaznamy()");

			// Removes rows with an empty TMST, which EO_OznacitAkoVybavene could not address since
			// it matches rows by TMST. In SQL Server LEN of NULL is NULL, so rows with a NULL TMST
			// are kept.
			cPrikaz = "DELETE FROM [" + Global.Functions.G_EVIDOBYV + "].[DBO].[EVOBYVZMENY] WHERE LEN([TMST]) < 1";

			if (!(bool)XSharp.RT.Functions.Send(oShell, "StmtExec", cPrikaz))
			{
				XSharp.RT.Functions.Send(oShell, "Rollback");
				return false;
			}
			else
			{
				XSharp.RT.Functions.Send(oShell, "Commit");
				vs2012lib.Konzola.WriteEndLine("EVIDPOPL.EO_VymazChybneZaznamy()");
				return true;
			}
		}

		public static void EmptyStepOne()
		{
		}

		public static void EmptyStepTwo()
		{
		}
	}
}
