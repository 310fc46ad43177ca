/*
 * Checks an incoming payment against a payer's records and hands it to the checker for its kind
 * (druh). First it rejects a zero amount and short-circuits VS "99999". It then sets shared
 * statics (connection, customer, DbYear, PaymentSymbolsDzn2013, DBPOPL1, G_UHRKS, G_RODCIS_UHR)
 * that later queries, the checkers and InfoBrowserUhr read. It resolves the database and fee
 * symbol, reads the access type and format from cispristup and confirms the payer exists in
 * evidpopl. Finally it dispatches to KontrUhrady6, KontrUhrady6_DZN2013, KontrUhrady6DSNajom,
 * CheckPaymentGo or KontrUhrady34789, and returns -1 on errors or 999 when no checker applies.
 */
using System;
using XSharp;
using VO;
using Core = XSharp.Core.Functions;
using RT = XSharp.RT.Functions;

namespace KontrUhrady
{
	public static partial class Functions
	{
		/// <summary>
		/// Several parameters are by reference: p_vs, p_vs1, p_druh, p_ksuct, p_zmena,
		/// pPopisNedoplatku and both psumakromkova values are copied back into args in the finally
		/// block.
		/// </summary>
		[XSharp.Internal.ClipperCallingConvention(new string[] { "p_vs", "p_vs1", "p_druh", "p_ksuct", "p_suma", "rok", "p_zmena", "pPopisNedoplatku", "pspojenie", "pzakaznik", "pModul", "pUctDatabaza", "psumakromkova", "psumakromkova1" })]
		public static __Usual F_KontrUhrady(params __Usual[] args)
		{
			int nArgs = args == null ? 0 : args.Length;
			__Usual p_vs = nArgs < 1 ? __Usual._NIL : args[0];
			__Usual p_vs1 = nArgs < 2 ? __Usual._NIL : args[1];
			__Usual p_druh = nArgs < 3 ? __Usual._NIL : args[2];
			__Usual p_ksuct = nArgs < 4 ? __Usual._NIL : args[3];
			__Usual p_suma = nArgs < 5 ? __Usual._NIL : args[4];
			__Usual rok = nArgs < 6 ? __Usual._NIL : args[5];
			__Usual p_zmena = nArgs < 7 ? __Usual._NIL : args[6];
			__Usual pPopisNedoplatku = nArgs < 8 ? __Usual._NIL : args[7];
			__Usual pspojenie = nArgs < 9 ? __Usual._NIL : args[8];
			__Usual pzakaznik = nArgs < 10 ? __Usual._NIL : args[9];
			__Usual pModul = nArgs < 11 ? __Usual._NIL : args[10];
			__Usual pUctDatabaza = nArgs < 12 ? __Usual._NIL : args[11];
			__Usual psumakromkova = nArgs < 13 ? __Usual._NIL : args[12];
			__Usual psumakromkova1 = nArgs < 14 ? __Usual._NIL : args[13];

			string cpopis, cSQLvypis, cPristup, cPar, cPar1, cPar2, cDBPOPL, cDBUhrady, cKSpopl, cKSpoplOrig;
			SQLSelect SqlSelect1;
			__Usual[] aPar;
			__Usual nRet;
			try
			{
				//------------------------------------------------------------------------------------
				cpopis = "";
				cSQLvypis = "";
				cPristup = "";
				cPar = "";
				cPar1 = "";
				cPar2 = "";
				cDBPOPL = "";
				cDBUhrady = "";
				cKSpopl = "";
				cKSpoplOrig = "";
				//------------------------------------------------------------------------------------
				p_vs = Core.AllTrim((string)p_vs);
				// p_vs1 goes through Str before trimming, so a number arrives as text.
				p_vs1 = Core.AllTrim(RT.Str(p_vs1));
				if (__Usual.__InexactEquals(p_suma, 0))
				{
					OZT1("Chyba", "Nulová suma ");
					return -1;
				}
				// Returns 999 before any static is set or any query runs.
				if (__Usual.__InexactEquals(p_vs, "99999"))
				{
					return 999;
				}
				spojenie1 = __Usual.ToObject(pspojenie);
				CurrentCustomer = Core.AllTrim((string)pzakaznik);
				DbYear = (string)rok;
				PaymentSymbolsDzn2013 = (string)Nastav_G_KSUHRADYDZN2013();
				// A NIL p_zmena is treated as false.
				if (__Usual.__InexactEquals(p_zmena, __Usual._NIL))
				{
					p_zmena = false;
				}
				// With rok NIL, cDBPOPL stays "" and DBPOPL1 becomes empty. For module "UCT" the
				// database name is read from paramsam under "DBPOPL" plus the year, for example
				// DBPOPL2014; otherwise pModul itself is the database name.
				if (__Usual.__InexactNotEquals(rok, __Usual._NIL))
				{
					if (__Usual.__InexactEquals(pModul, "UCT"))
					{
						cSQLvypis = "select hodnota from .dbo.paramsam where kod='DBPOPL" + EscapeSqlLiteral(DbYear) + "'";
						SqlSelect1 = new SQLSelect(SQLO(cSQLvypis), spojenie1);
						SqlSelect1.Execute();
						// A Status other than NIL means the query failed.
						if (!__Usual.__InexactEquals(SqlSelect1.Status, new __Usual((object)null)))
						{
							RT.Send(SqlSelect1.ErrInfo, "ShowErrorMsg");
							SqlSelect1 = null;
							return -1;
						}
						if ((bool)SqlSelect1.BoF && (bool)SqlSelect1.EoF)
						{
							SqlSelect1.Close();
							OZT1("Upozornenie", "V PARAM.INI chýba PARAMETER DBPOPL" + rok);
							return -1;
						}
						cDBPOPL = Core.AllTrim((string)SqlSelect1.FIELDGET(ColumnSymbols._hodnota));
						SqlSelect1.Close();
					}
					else
					{
						cDBPOPL = (string)pModul;
					}
				}
				DBPOPL1 = cDBPOPL;
				if (__Usual.__InexactEquals(pModul, "UCT"))
				{
					p_ksuct = Core.AllTrim((string)p_ksuct);
					cKSpopl = " ";
					cKSpopl = (string)SQLnajdi1("CISPOPL", "KSPOPL", "KS='" + EscapeSqlLiteral((string)p_ksuct) + "' and ROK='" + EscapeSqlLiteral(DbYear) + "'");
					// A missing KSPOPL only warns, and the check goes on with an empty symbol.
					if (RT.Empty(cKSpopl))
					{
						OZT1("Upozornenie", "Chyba pri vyhladaní KSpopl pre KS=" + p_ksuct + " v CISPOPL");
					}
					else
					{
						cKSpopl = Core.AllTrim(cKSpopl);
					}
					cKSpoplOrig = cKSpopl;
					// From 2013, symbols listed in PaymentSymbolsDzn2013 become "02". The unmapped
					// value stays in cKSpoplOrig, which later picks the tax name.
					if (RT.Val(DbYear) >= 2013 && Core.At(cKSpopl, PaymentSymbolsDzn2013) != 0)
					{
						cKSpopl = "02";
					}
					// This ordinal comparison adds the a_rok filter from "2011" onward.
					cSQLvypis = "select * from " + DBPOPL1 + ".dbo.cispristup where " + (string.CompareOrdinal(DbYear, "2011") < 0 ? "" : "a_rok='" + EscapeSqlLiteral(DbYear) + "' and ");
					cSQLvypis = cSQLvypis + "ksymbol='" + EscapeSqlLiteral(cKSpopl) + "'";
					SqlSelect1 = new SQLSelect(SQLO(cSQLvypis), spojenie1);
					SqlSelect1.Execute();
					if (!__Usual.__InexactEquals(SqlSelect1.Status, new __Usual((object)null)))
					{
						RT.Send(SqlSelect1.ErrInfo, "ShowErrorMsg");
						SqlSelect1 = null;
						return -1;
					}
					if ((bool)SqlSelect1.BoF && (bool)SqlSelect1.EoF)
					{
						SqlSelect1.Close();
						OZT1(p_ksuct, "Zadaný KonSYM " + p_ksuct + " nemá v CISPRISTUP priradený poplatok ");
						return -1;
					}
					cPristup = Core.AllTrim((string)SqlSelect1.FIELDGET(ColumnSymbols._pristup));
					string cFormat = Core.AllTrim((string)SqlSelect1.FIELDGET(ColumnSymbols._format));
					// The year is appended only after 2011, for example format "X" in 2014 gives
					// "X2014", while "2011" leaves "X".
					cPar = cFormat + (string.CompareOrdinal(DbYear, "2011") <= 0 ? "" : DbYear);
					SqlSelect1.Close();
				}
				else
				{
					p_ksuct = Core.AllTrim((string)p_ksuct);
					cKSpopl = " ";
					cKSpopl = (string)SQLnajdi1(pUctDatabaza + ".dbo.CISPOPL", "KSPOPL", "KS='" + EscapeSqlLiteral((string)p_ksuct) + "' and ROK='" + EscapeSqlLiteral(DbYear) + "'");
					if (RT.Empty(cKSpopl))
					{
						OZT1("Upozornenie", "Chyba pri vyhladaní KSpopl pre KS=" + p_ksuct + " v CISPOPL");
					}
					else
					{
						cKSpopl = Core.AllTrim(cKSpopl);
					}
					cKSpoplOrig = cKSpopl;
					if (RT.Val(DbYear) >= 2013 && Core.At(cKSpopl, PaymentSymbolsDzn2013) != 0)
					{
						cKSpopl = "02";
					}
					// The non-UCT branch qualifies CISPOPL with pUctDatabaza, reads cispristup
					// unqualified through SQLSel and treats a null result as failure.
					cSQLvypis = "select * from cispristup where " + (string.CompareOrdinal(DbYear, "2011") < 0 ? "" : "a_rok='" + EscapeSqlLiteral(DbYear) + "' and ") + "ksymbol='" + EscapeSqlLiteral(cKSpopl) + "'";

					SqlSelect1 = (SQLSelect)__Usual.ToObject(SQLSel(cSQLvypis));
					if (SqlSelect1 == null)
					{
						return -1;
					}

					if ((bool)SqlSelect1.BoF && (bool)SqlSelect1.EoF)
					{
						SqlSelect1.Close();
						OZT1("UPOZORNENIE", cKSpopl + " nemá priradený poplatok v CISPRISTUP");
						return -1;
					}

					cPristup = Core.AllTrim((string)SqlSelect1.FIELDGET(ColumnSymbols._pristup));
					cPar = Core.AllTrim((string)SqlSelect1.FIELDGET(ColumnSymbols._format));
					if (RT.Val(DbYear) > 2011)
					{
						cPar = cPar + DbYear;
					}
					SqlSelect1.Close();
				}
				G_UHRKS = cKSpopl;
				// Val turns a non-numeric VS into 0.
				G_RODCIS_UHR = (int)RT.Val((string)p_vs);
				if (RT.Val(DbYear) >= 2013)
				{
					// From 2013, six access codes fold into "DZN", and cPar gets a name chosen by
					// the original symbol. A symbol outside the four listed keeps its format-based
					// cPar.
					if (cPristup == "BYT" || cPristup == "POZ" || cPristup == "STA" || cPristup == "PES" || cPristup == "AUP" || cPristup == "AUN")
					{
						cPristup = "DZN";
						if (cKSpoplOrig == "02")
						{
							cPar = "Daň z nehnuteľností";
						}
						else if (cKSpoplOrig == "31")
						{
							cPar = "Daň za psa";
						}
						else if (cKSpoplOrig == "23")
						{
							cPar = "Daň za predajné automaty";
						}
						else if (cKSpoplOrig == "24")
						{
							cPar = "Daň za nevýherné automaty";
						}
					}
				}
				else
				{
					if (cPristup == "BYT" || cPristup == "POZ" || cPristup == "STA")
					{
						cPristup = "DZN";
						cPar = "Daň z nehnuteľností";
					}
				}
				if (!(RT.Val(DbYear) >= 2013))
				{
					// Before 2013, a 5-character symbol with DZN access forces druh "6", which the
					// caller also sees through args[2].
					if (RT.Len((__Usual)Core.AllTrim(cKSpopl)) == 5 && cPristup == "DZN")
					{
						p_druh = "6";
					}
				}
				// The payer must exist in evidpopl; otherwise the check stops with -1.
				cSQLvypis = "select priezvisko,meno,titul,prav from " + DBPOPL1 + ".dbo.evidpopl where rodcis='" + EscapeSqlLiteral((string)p_vs) + "'";
				SqlSelect1 = new SQLSelect(SQLO(cSQLvypis), spojenie1);
				SqlSelect1.Execute();
				if (!__Usual.__InexactEquals(SqlSelect1.Status, new __Usual((object)null)))
				{
					RT.Send(SqlSelect1.ErrInfo, "ShowErrorMsg");
					SqlSelect1 = null;
					return -1;
				}
				if ((bool)SqlSelect1.BoF && (bool)SqlSelect1.EoF)
				{
					SqlSelect1.Close();
					cpopis = (string)(" Poplatník " + p_vs + " nemá záznam v celkovej evidencii poplatníkov " + "\r\n");
					OZT1(p_vs, cpopis);
					return -1;
				}
				SqlSelect1.Close();
				cSQLvypis = "select * from " + DBPOPL1 + ".dbo.e_skratka" + (string.CompareOrdinal(DbYear, "2011") <= 0 ? "" : DbYear) + " where rodcis='" + EscapeSqlLiteral((string)p_vs) + "' and ks='" + EscapeSqlLiteral(cKSpopl) + "'";
				SqlSelect1 = new SQLSelect(SQLO(cSQLvypis), spojenie1);
				SqlSelect1.Execute();
				if (!__Usual.__InexactEquals(SqlSelect1.Status, new __Usual((object)null)))
				{
					RT.Send(SqlSelect1.ErrInfo, "ShowErrorMsg");
					SqlSelect1 = null;
					return -1;
				}
				// A missing e_skratka row only warns and does not stop the check.
				if ((bool)SqlSelect1.BoF && (bool)SqlSelect1.EoF)
				{
					cpopis = (string)(" Poplatník " + p_vs + " nemá záznam v evidencii poplatníkov pre poplatok " + cPar + "\r\n");
					OZT1(p_vs, cpopis);
				}
				SqlSelect1.Close();
				// Each druh selects a side table and wording for KontrUhrady34789, using urok1 and
				// penale1 from 2013. Druh "6" needs neither, and an unknown druh returns -1.
				if (RT.Empty(p_druh))
				{
					if (!p_zmena)
					{
						pPopisNedoplatku = SpecUpravaPopisu(" ", cPar, "", "", "", false);
					}
				}
				else if (__Usual.__InexactEquals(p_druh, "4"))
				{
					if (RT.Val(DbYear) >= 2013)
					{
						cDBUhrady = DBPOPL1 + ".dbo.urok1";
					}
					else
					{
						cDBUhrady = DBPOPL1 + ".dbo.urok";
					}
					cPar1 = "úrok";
					cPar2 = "úroku";
				}
				else if (__Usual.__InexactEquals(p_druh, "6"))
				{
				}
				else if (__Usual.__InexactEquals(p_druh, "7"))
				{
					if (RT.Val(DbYear) >= 2013)
					{
						cDBUhrady = DBPOPL1 + ".dbo.penale1";
					}
					else
					{
						cDBUhrady = DBPOPL1 + ".dbo.penale";
					}
					cPar1 = "penále";
					cPar2 = "penále";
				}
				else if (__Usual.__InexactEquals(p_druh, "8"))
				{
					cDBUhrady = DBPOPL1 + ".dbo.pokuty";
					cPar1 = "pokuty";
					cPar2 = "pokuty";
				}
				else if (__Usual.__InexactEquals(p_druh, "9"))
				{
					cDBUhrady = DBPOPL1 + ".dbo.nedopl";
					cPar1 = "nedoplatky";
					cPar2 = "nedoplatku";
				}
				else if (__Usual.__InexactEquals(p_druh, "3"))
				{
					cDBUhrady = DBPOPL1 + ".dbo.dovpredpis";
					cPar1 = "dovpredpis";
					cPar2 = "dov.predpisu";
				}
				else
				{
					OZT1(p_druh, p_druh + ":neznámy druh úhrady");
					return -1;
				}

				if (RT.Empty(p_druh))
				{
					// Checkers are tried in order: DZN from 2013, then rental, then contract
					// formats, the last two only for customers containing "@". When none matches,
					// execution falls through to 999.
					if (RT.Val(DbYear) >= 2013 && cPristup == "DZN")
					{
						// Arguments travel in an array; the callee's changes are read back by
						// index, here the description at 10. This call passes cKSpoplOrig, while
						// the others pass the remapped cKSpopl.
						aPar = new __Usual[] { p_vs, p_vs1, p_druh, p_ksuct, p_suma, p_zmena, cPristup, cKSpoplOrig, cPar, rok, pPopisNedoplatku };
						nRet = KontrUhrady6_DZN2013(aPar);
						pPopisNedoplatku = aPar[10];
						return nRet;
					}
					// cPar carries the year only after 2011, so for example "NAJOM2014" lowercased
					// equals "najom2014".
					if (Core.At("@", CurrentCustomer) > 0 && __Usual.__InexactEquals(Core.Lower(cPar), "najom" + rok))
					{
						aPar = new __Usual[] { p_vs, p_vs1, p_druh, p_ksuct, p_suma, p_zmena, cPristup, cKSpopl, cPar, rok, pPopisNedoplatku };
						nRet = KontrUhrady6DSNajom(aPar);
						pPopisNedoplatku = aPar[10];
						return nRet;
					}
					if (Core.At("@", CurrentCustomer) > 0 && (__Usual.__InexactEquals(Core.Lower(cPar), "zmluvygo" + rok) || __Usual.__InexactEquals(Core.Lower(cPar), "zmluvynajb" + rok)))
					{
						aPar = new __Usual[] { p_vs, p_vs1, p_druh, p_ksuct, p_suma, p_zmena, cPristup, cKSpopl, cPar, rok, pPopisNedoplatku, psumakromkova, psumakromkova1 };
						nRet = CheckPaymentGo(aPar);
						pPopisNedoplatku = aPar[10];
						psumakromkova = aPar[11];
						psumakromkova1 = aPar[12];
						return nRet;
					}
				}
				else
				{
					// For druh "6" the order is rental, contract, DZN from 2013, then the general
					// KontrUhrady6. Only the DZN path copies p_druh back.
					if (__Usual.__InexactEquals(p_druh, "6"))
					{
						if (Core.At("@", CurrentCustomer) > 0 && __Usual.__InexactEquals(Core.Lower(cPar), "najom" + rok))
						{
							aPar = new __Usual[] { p_vs, p_vs1, p_druh, p_ksuct, p_suma, p_zmena, cPristup, cKSpopl, cPar, rok, pPopisNedoplatku };
							nRet = KontrUhrady6DSNajom(aPar);
							pPopisNedoplatku = aPar[10];
							return nRet;
						}
						if (Core.At("@", CurrentCustomer) > 0 && (__Usual.__InexactEquals(Core.Lower(cPar), "zmluvygo" + rok) || __Usual.__InexactEquals(Core.Lower(cPar), "zmluvynajb" + rok)))
						{
							aPar = new __Usual[] { p_vs, p_vs1, p_druh, p_ksuct, p_suma, p_zmena, cPristup, cKSpopl, cPar, rok, pPopisNedoplatku, psumakromkova, psumakromkova1 };
							nRet = CheckPaymentGo(aPar);
							pPopisNedoplatku = aPar[10];
							psumakromkova = aPar[11];
							psumakromkova1 = aPar[12];
							return nRet;
						}
						if (RT.Val(DbYear) >= 2013 && cPristup == "DZN")
						{
							aPar = new __Usual[] { p_vs, p_vs1, p_druh, p_ksuct, p_suma, p_zmena, cPristup, cKSpoplOrig, cPar, rok, pPopisNedoplatku };
							nRet = KontrUhrady6_DZN2013(aPar);
							p_druh = aPar[2];
							pPopisNedoplatku = aPar[10];
							return nRet;
						}
						aPar = new __Usual[] { p_vs, p_vs1, p_druh, p_ksuct, p_suma, p_zmena, cPristup, cKSpopl, cPar, rok, pPopisNedoplatku };
						nRet = KontrUhrady6(aPar);
						pPopisNedoplatku = aPar[10];
						return nRet;
					}
					if (__Usual.__InexactEquals(p_druh, "4") || __Usual.__InexactEquals(p_druh, "7") || __Usual.__InexactEquals(p_druh, "8") || __Usual.__InexactEquals(p_druh, "9") || __Usual.__InexactEquals(p_druh, "3"))
					{
						// The five side kinds share one checker with its own layout, where the
						// description comes back at index 12.
						aPar = new __Usual[] { p_vs, p_vs1, p_druh, p_ksuct, p_suma, p_zmena, cPar1, cPar2, cPar, cDBUhrady, cKSpopl, cPristup, pPopisNedoplatku, rok };
						nRet = KontrUhrady34789(aPar);
						pPopisNedoplatku = aPar[12];
						return nRet;
					}
					OZT1("Druh úhrady:" + p_druh, "Neznámy druh úhrady");
					return -1;
				}

				return 999;
			}
			finally
			{
				// Only the by-reference parameters are copied back, so callers see for example the
				// trimmed p_vs and a druh forced to "6".
				if (nArgs >= 1)
				{
					args[0] = p_vs;
				}
				if (nArgs >= 2)
				{
					args[1] = p_vs1;
				}
				if (nArgs >= 3)
				{
					args[2] = p_druh;
				}
				if (nArgs >= 4)
				{
					args[3] = p_ksuct;
				}
				if (nArgs >= 7)
				{
					args[6] = p_zmena;
				}
				if (nArgs >= 8)
				{
					args[7] = pPopisNedoplatku;
				}
				if (nArgs >= 13)
				{
					args[12] = psumakromkova;
				}
				if (nArgs >= 14)
				{
					args[13] = psumakromkova1;
				}
			}
		}

		/// <summary>
		/// Doubles single quotes for use inside quoted SQL literals; null gives "".
		/// </summary>
		private static string EscapeSqlLiteral(string value)
		{
			return value == null ? "" : value.Replace("'", "''");
		}
	}
}
