/*
 * Exports a fee prescription for one month or quarter into accounting. It first refuses a month
 * whose quarter was already posted and asks the user to confirm. It then takes the last day of the
 * period, reads ID and okruh from paramsamo and the open accounting year and month from VLASQL,
 * and looks up the posting accounts by finding pKS in KsArray and indexing the parallel arrays. It
 * writes one posting line through zapisPOL and inserts a header row into the year's TRANS_HL
 * table, committing or rolling back through G.oShellOkno.
 */
using XSharp;
using XSharp.Internal;
using VO;
using Core = XSharp.Core.Functions;
using RT = XSharp.RT.Functions;
using Util = UTILDZN.Functions;
using G = Global.Functions;
using Acct = Uctovnictvo.Functions;

	public partial class W_MesPredpisSub : DataWindow
	{
		/// <summary>
		/// pMesiac 1–12 means a month and 13–16 mean quarters I–IV. The method returns false on
		/// refusal, cancellation or error, and true only after the header insert succeeds and is
		/// committed.
		/// </summary>
		[ClipperCallingConvention(new string[] { "pMesiac", "pSuma", "pKS", "pPopis" })]
		public virtual __Usual ExportPredpisuMes(params __Usual[] args)
		{
			// With the Clipper convention, any argument the caller leaves out becomes NIL instead
			// of raising an exception.
			int argCount = args == null ? 0 : args.Length;
			__Usual pMesiac = argCount < 1 ? __Usual._NIL : args[0];
			__Usual pSuma = argCount < 2 ? __Usual._NIL : args[1];
			__Usual pKS = argCount < 3 ? __Usual._NIL : args[2];
			__Usual pPopis = argCount < 4 ? __Usual._NIL : args[3];

			int n;
			int nPoradie;
			string cC_Kli = "";
			string cSql = "";
			string cOZNAM = "";
			string cUMD = "";
			string cFakturaVO = "";
			string cUDAL = "";
			string cHS_DAL = "";
			string cNUM_EK = "";
			string cZDROJ = "";
			string cHS_DOMA = "";
			string cPROG = "";
			string cANDOMA = "";
			string nDoklad = "";
			string cU_OKRUH = "";
			string RIADKY = "";
			string cobd = "";
			string cCsql = "";
			string cKDATUPLAT = "";
			string cDatum = "";
			string cU_ID = "";
			string indKS = "";
			string nPodpisal = "";
			string cPorad = "";
			string cCODE = "";
			string cAKTROK = "";
			string cAKTMES = "";
			string cTypOkna = "";
			string cDatVyh = "";
			string cDatVyhM = "";
			string cPopis = "";
			SQLSelect oSql;

			// A month of a quarter that posted the fee is refused, as in the 2013/2019 windows.
			if (pMesiac <= 12 && Acct.ZauctovanyKvartalMesiaca(this, pMesiac, pKS))
			{
				return false;
			}
			cOZNAM = "Chceš prenos predpisu " + Core.AllTrim(RT.Str(pSuma)) + " do účtovníctva za ";
			if (pMesiac == 13)
			{
				cOZNAM += "I.kvartál " + G.G_ROK;
			}
			else if (pMesiac == 14)
			{
				cOZNAM += "II.kvartál " + G.G_ROK;
			}
			else if (pMesiac == 15)
			{
				cOZNAM += "III.kvartál " + G.G_ROK;
			}
			else if (pMesiac == 16)
			{
				cOZNAM += "IV.kvartál " + G.G_ROK;
			}
			else
			{
				// A month number is zero-padded to two digits, so 3 becomes "03".
				cOZNAM += (string)Util.rightJustify(Core.AllTrim(RT.Str(pMesiac)), 2, "0");
			}
			cOZNAM += " ?";
			if (!(bool)Util.OznamOtazka(pPopis, cOZNAM))
			{
				return false;
			}
			cTypOkna = G.G_ROK;
			if (pMesiac == 1)
			{
				cDatVyh = "31";
				cDatVyhM = "01";
			}
			else if (pMesiac == 2)
			{
				cDatVyh = "28";
				cDatVyhM = "02";
				// This is a leap-year test: counting the days from 1 January to 31 December
				// inclusive gives 366 only in a leap year (364 + 1 + 1), and then February ends on
				// the 29th.
				if ((RT.CToD("31.12." + G.G_ROK) - RT.CToD("01.01." + G.G_ROK)) + 1 == 366)
				{
					cDatVyh = "29";
				}
			}
			else if (pMesiac == 3)
			{
				cDatVyh = "31";
				cDatVyhM = "03";
			}
			else if (pMesiac == 4)
			{
				cDatVyh = "30";
				cDatVyhM = "04";
			}
			else if (pMesiac == 5)
			{
				cDatVyh = "31";
				cDatVyhM = "05";
			}
			else if (pMesiac == 6)
			{
				cDatVyh = "30";
				cDatVyhM = "06";
			}
			else if (pMesiac == 7)
			{
				cDatVyh = "31";
				cDatVyhM = "07";
			}
			else if (pMesiac == 8)
			{
				cDatVyh = "31";
				cDatVyhM = "08";
			}
			else if (pMesiac == 9)
			{
				cDatVyh = "30";
				cDatVyhM = "09";
			}
			else if (pMesiac == 10)
			{
				cDatVyh = "31";
				cDatVyhM = "10";
			}
			else if (pMesiac == 11)
			{
				cDatVyh = "30";
				cDatVyhM = "11";
			}
			else if (pMesiac == 12)
			{
				cDatVyh = "31";
				cDatVyhM = "12";
			}
			else if (pMesiac == 13)
			{
				cDatVyh = "31";
				cDatVyhM = "03";
			}
			else if (pMesiac == 14)
			{
				cDatVyh = "30";
				cDatVyhM = "06";
			}
			else if (pMesiac == 15)
			{
				cDatVyh = "30";
				cDatVyhM = "09";
			}
			else if (pMesiac == 16)
			{
				cDatVyh = "31";
				cDatVyhM = "12";
			}
			cU_ID = Core.AllTrim((string)Util.SelectValueString("paramsamo", "hodnota", G.G_RokPodmienka + " and kod='UCT_ID'"));
			cU_OKRUH = Core.AllTrim((string)Util.SelectValueString("paramsamo", "hodnota", G.G_RokPodmienka + " and kod='UCT_OKRUH'"));
			// The warning is shown once, and only the value that is empty gets its default.
			if (RT.Empty(cU_ID) || RT.Empty(cU_OKRUH))
			{
				Util.OZT("Upozornenie", "Nezadané ID alebo OKRUH v ParamSamo - implicitná hodnota je ID=ID, OKRUH=DA");
				if (RT.Empty(cU_ID))
				{
					cU_ID = "ID";
				}
				if (RT.Empty(cU_OKRUH))
				{
					cU_OKRUH = "DA";
				}
			}
			indKS = (string)G.G_INDKS[0];
			nPodpisal = (string)Acct.newACIS_OBSAD(cU_ID, __Usual._NIL, G.G_ROK);
			cPorad = "";
			// OPERATOR takes the first two characters of CCODE and is later written into the
			// header insert.
			Acct.OPERATOR = Core.Left(G.CCODE, 2);
			G.G_SQLOZNAMY = false;
			cCODE = G.CCODE;
			cCsql = "SELECT U_AKTROK, U_AKTMES, ZDROJp FROM " + G.SQL_UCTZDROJ + ".DBO.VLASQL";
			oSql = (SQLSelect)__Usual.ToObject(Util.SQLSel(cCsql));
			if (oSql == null)
			{
				return false;
			}
			// When BoF and EoF are both true, the query returned no row.
			if ((bool)oSql.BoF && (bool)oSql.EoF)
			{
				Util.OZT("Upozornenie", "Chyba pri zisťovaní premenných z tabuľky VLASQL");
				oSql.Close();
				return false;
			}
			cAKTROK = Core.AllTrim((string)oSql.FIELDGET(new __Symbol("U_AKTROK")));
			cAKTMES = Core.AllTrim((string)oSql.FIELDGET(new __Symbol("U_AKTMES")));
			cZDROJ = Core.AllTrim((string)oSql.FIELDGET(new __Symbol("ZDROJP")));
			oSql.Close();
			if (cDatVyh == "xx" || cDatVyhM == "xx")
			{
				Util.OZT("Upozornenie", "Deň a mesiac prevodu musí byť nastavený!");
				return false;
			}
			// Year and month are compared as ordinal text, which matches numeric order for
			// equal-width digit strings such as "2023" < "2024" and "03" < "11". If the target is
			// 2023/03 and the open period is 2023/05, cDatum becomes "01/05/2023" and cobd becomes
			// "202305".
			if (string.CompareOrdinal(cTypOkna, cAKTROK) < 0 || (cTypOkna == cAKTROK && string.CompareOrdinal(cDatVyhM, cAKTMES) < 0))
			{
				Util.OZT("PREDPIS", "Účtovné obdobie " + cTypOkna + " " + cDatVyhM + " je uzavreté, export pôjde do " + cAKTROK + " " + cAKTMES);
				cDatum = "01/" + cAKTMES + "/" + cAKTROK;
				cobd = cAKTROK + cAKTMES;
			}
			else
			{
				cDatum = cDatVyh + "/" + cDatVyhM + "/" + cTypOkna;
				cobd = cTypOkna + cDatVyhM;
			}
			// cKDATUPLAT always keeps the period's own end date, even when posting is moved to the
			// open period.
			cKDATUPLAT = cDatVyh + "/" + cDatVyhM + "/" + cTypOkna;

			if (RT.Empty(nPodpisal))
			{
				Util.OZT("Nevyplnené EVC dokladu");
				return false;
			}

			// The value is left-padded with spaces to width 10, so "123" becomes seven spaces
			// followed by "123".
			nPodpisal = Core.Space((uint)(10 - Core.AllTrim(nPodpisal).Length)) + Core.AllTrim(nPodpisal);
			cC_Kli = indKS;
			nPoradie = 0;
			nDoklad = (string)Acct.Pridel_ID();
			// AScan returns a 1-based position, or 0 when the code is absent, so each parallel
			// array is read at n - 1.
			n = (int)RT.AScan(KsArray, pKS);
			if (n == 0)
			{
				Util.OZT("[KS:" + pKS + "]", "Neexistuje v CISPOPL");
				return false;
			}
			cUDAL = (string)P_A_UDAL[n - 1];
			cUMD = (string)DebitAccounts[n - 1];
			cHS_DAL = (string)P_A_HSDAL[n - 1];
			cNUM_EK = (string)EconomicCodes[n - 1];
			cZDROJ = (string)SourceCodes[n - 1];
			cPROG = (string)P_A_PROG[n - 1];
			cHS_DOMA = (string)MainCodes[n - 1];
			cANDOMA = (string)AnalyticCodes[n - 1];

			// An empty credit account means the fee code has no predkontácia; a RollBack is sent
			// before returning.
			if (RT.Empty(cUDAL))
			{
				Util.OZT("Pre kód " + cC_Kli + " nie je v číselníku poplatkov nastavená predkontácia");
				RT.Send(new __Usual((object)G.oShellOkno), "RollBack");
				return false;
			}
			// This single posting line gets order number 10.
			nPoradie = nPoradie + 10;
			RIADKY = (string)Acct.Pridel_ID();
			cPopis = "(Predpis " + Core.AllTrim((string)pKS) + " za ";
			if (pMesiac == 13)
			{
				cPopis += "I.kvartál " + G.G_ROK + ")";
			}
			else if (pMesiac == 14)
			{
				cPopis += "II.kvartál " + G.G_ROK + ")";
			}
			else if (pMesiac == 15)
			{
				cPopis += "III.kvartál " + G.G_ROK + ")";
			}
			else if (pMesiac == 16)
			{
				cPopis += "IV.kvartál " + G.G_ROK + ")";
			}
			else
			{
				cPopis += Core.AllTrim(RT.Str(pMesiac)) + ".mesiac " + G.G_ROK + ")";
			}

			// The posting line is written before the header insert, and when that insert fails a
			// Rollback follows.
			Acct.zapisPOL("UC", nDoklad, nPodpisal, cDatum, cFakturaVO, cUMD, cHS_DAL, cUDAL, pSuma, 0, "Eur", cPopis, "     ", nPoradie, " ", " ", " ", " ", " ", " ", RIADKY, " ", " ", " ", "D_" + cC_Kli, 0, "BK");
			// The target table's name ends with the first four characters of cobd, which is the
			// year, for example TRANS_HL2024.
			cSql = "INSERT INTO " + G.SQL_UCTZDROJ + ".dbo.TRANS_HL";
			// Str output has any commas replaced with dots so the SQL numeric literal uses a
			// decimal point, and single quotes in text values are doubled.
			cSql += Core.Left(cobd, 4) + " VALUES ('" + nDoklad + "','" + Core.Left(cU_ID, 3).Replace("'", "''") + "','" + cU_OKRUH.Replace("'", "''") + "','" + nPodpisal.Replace("'", "''") + "'," + RT.StrTran(RT.Str(pSuma, 16, 2), ",", ".");
			cSql += "," + RT.StrTran(RT.Str(0, 14, 2), ",", ".") + ",'Eur','";
			cSql += cDatum + "','" + cPopis.Replace("'", "''") + "',' ',' ','N','" + cobd + "','";
			cSql += "O',' ',' ','','" + Acct.OPERATOR.Replace("'", "''") + "','','','";
			cSql += "T','','" + cDatum + "','',";
			// The flag is blank when cU_ID is "ID" in any case, and 'N' otherwise.
			if (Core.Upper(cU_ID) == "ID")
			{
				cSql += "' '";
			}
			else
			{
				cSql += "'N'";
			}
			cSql += ",' ','" + nDoklad + "')";

			// If StmtExec returns false, the warning shows the full SQL text before the rollback.
			if (!(bool)RT.Send(new __Usual((object)G.oShellOkno), "StmtExec", cSql))
			{
				Util.OZT("Upozornenie - insert sa nevykonal", cSql);
				RT.Send(new __Usual((object)G.oShellOkno), "Rollback");
				return false;
			}
			// Commit is sent only after the header insert succeeds.
			RT.Send(new __Usual((object)G.oShellOkno), "Commit");
			Util.OZT("Export PREDPISU", pPopis + "-exportovaný");
			return true;
		}
	}
