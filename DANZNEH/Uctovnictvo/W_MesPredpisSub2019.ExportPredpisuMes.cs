/*
 * Exports one month's or one quarter's fee assessment into the accounting ledger. It asks the user
 * to confirm, then resolves the document type and ledger circle from paramsamo, falling back to
 * defaults when they are missing. It places the posting date in the ledger's active period and
 * picks the posting accounts from parallel arrays by the constant symbol. It then writes one item
 * through zapisPOL and one header row into the year's TRANS_HL table, and the two are linked by a
 * shared ID. It returns false when it stops early and true once the header is committed.
 */
using XSharp;
using Core = XSharp.Core.Functions;
using RT = XSharp.RT.Functions;
using static Uctovnictvo.Functions;
using static UTILDZN.Functions;
using static Global.Functions;

public partial class W_MesPredpisSub2019 : VO.DataWindow
{
	[XSharp.Internal.ClipperCallingConvention(new string[] { "pMesiac", "pSuma", "pKS", "pPopis" })]
	public virtual __Usual ExportPredpisuMes(params __Usual[] k)
	{
		// Missing trailing arguments become NIL, so a call with fewer than four values still binds
		// every parameter.
		int count = k == null ? 0 : k.Length;
		__Usual pMesiac = count < 1 ? __Usual._NIL : k[0];
		__Usual pSuma = count < 2 ? __Usual._NIL : k[1];
		__Usual pKS = count < 3 ? __Usual._NIL : k[2];
		__Usual pPopis = count < 4 ? __Usual._NIL : k[3];

		string s, str, r;
		string cDenM = "";
		string cDenMin = "";
		string m1 = "";
		// A month of a quarter that posted the fee is refused, as the quarter of a posted month is.
		if (pMesiac <= 12 && Uctovnictvo.Functions.ZauctovanyKvartalMesiaca(this, pMesiac, pKS))
		{
			return false;
		}
		// pmesiac: 16=4.kvartal, 15=3.kvartal, 14=2.kvartal, 13=1.kvartal
		s = "Chceš prenos predpisu " + Core.AllTrim(RT.Str(pSuma)) + " do účtovníctva za ";
		// For months 1–12 the question shows the month zero-padded to two digits, so 3 appears as
		// "03".
		if (pMesiac == 13) s += "I.kvartál " + G_ROK;
		else if (pMesiac == 14) s += "II.kvartál " + G_ROK;
		else if (pMesiac == 15) s += "III.kvartál " + G_ROK;
		else if (pMesiac == 16) s += "IV.kvartál " + G_ROK;
		else s = (string)(s + rightJustify(Core.AllTrim(RT.Str(pMesiac)), 2, "0"));
		s += " ?";
		// If the user declines, the method returns false before it reads parameters or writes
		// anything.
		if (!(bool)OznamOtazka(pPopis, s))
		{
			return false;
		}

		// cDenM is the last day of the period and cDenMin is its month; a quarter code maps to the
		// last month of that quarter, so 14 gives 30 and 06.
		if (pMesiac == 1) { cDenM = "31"; cDenMin = "01"; }
		else if (pMesiac == 2)
		{
			cDenM = "28"; cDenMin = "02";
			// Counts the days in year G_ROK: 2024 gives 366, so February ends on the 29th.
			if (RT.CToD("31.12." + G_ROK) - RT.CToD("01.01." + G_ROK) + 1 == 366)
			{
				cDenM = "29";
			}
		}
		else if (pMesiac == 3) { cDenM = "31"; cDenMin = "03"; }
		else if (pMesiac == 4) { cDenM = "30"; cDenMin = "04"; }
		else if (pMesiac == 5) { cDenM = "31"; cDenMin = "05"; }
		else if (pMesiac == 6) { cDenM = "30"; cDenMin = "06"; }
		else if (pMesiac == 7) { cDenM = "31"; cDenMin = "07"; }
		else if (pMesiac == 8) { cDenM = "31"; cDenMin = "08"; }
		else if (pMesiac == 9) { cDenM = "30"; cDenMin = "09"; }
		else if (pMesiac == 10) { cDenM = "31"; cDenMin = "10"; }
		else if (pMesiac == 11) { cDenM = "30"; cDenMin = "11"; }
		else if (pMesiac == 12) { cDenM = "31"; cDenMin = "12"; }
		else if (pMesiac == 13) { cDenM = "31"; cDenMin = "03"; }
		else if (pMesiac == 14) { cDenM = "30"; cDenMin = "06"; }
		else if (pMesiac == 15) { cDenM = "30"; cDenMin = "09"; }
		else if (pMesiac == 16) { cDenM = "31"; cDenMin = "12"; }

		string UCT_ID = Core.AllTrim((string)SelectValueString("paramsamo", "hodnota", G_RokPodmienka + " and kod='UCT_ID'"));
		string UCT_OKRUH = Core.AllTrim((string)SelectValueString("paramsamo", "hodnota", G_RokPodmienka + " and kod='UCT_OKRUH'"));

		if (RT.Empty(UCT_ID) || RT.Empty(UCT_OKRUH))
		{
			s = "Nezadané DD alebo OKRUH účtovnej transakcie (Rôzne - Paramtre - PARAMSAMO)\r\n";
			s += "Implicitná hodnota je DD=ID (interný doklad), OKRUH=DA (dane a poplatky)\r\n\r\n";
			s += "Chceš zapísať implicitné hodnoty do PARAMSAMO?";
			if ((bool)OznamOtazka("Upozornenie", s))
			{
				str = "insert into paramsamo values('uct_id','ID','Druh dokladu','" + G_ROK_LAST + "')";
				str += "insert into paramsamo values('uct_okruh','DA','Okruh dokladu','" + G_ROK_LAST + "')";
				if (!(bool)RT.Send(oShellOkno, "StmtExec", str))
				{
					RT.Send(oShellOkno, "RollBack");
					OZT("Chyba", str);
					return false;
				}
				RT.Send(oShellOkno, "Commit");
			}
			// The defaults apply whether or not the user chose to store them, so the export goes
			// on with ID and DA.
			if (RT.Empty(UCT_ID)) UCT_ID = "ID";
			if (RT.Empty(UCT_OKRUH)) UCT_OKRUH = "DA";
		}

		string cPopis = (string)G_INDKS[0];
		string cObsad = (string)newACIS_OBSAD(UCT_ID, __Usual._NIL, G_ROK);
		string cPoloz = "";
		// The first two characters of CCODE are written into the header row as the operator.
		OPERATOR = Core.Left(CCODE, 2);

		G_SQLOZNAMY = false;
		// The first VLASQL row gives the ledger's active year and month.
		string cAJ = "SELECT U_AKTROK, U_AKTMES, ZDROJp FROM " + SQL_UCTZDROJ + ".DBO.VLASQL";
		VO.SQLSelect oSql = (VO.SQLSelect)__Usual.ToObject(SQLSel(cAJ));
		if (oSql == null)
		{
			return false;
		}
		else if ((bool)oSql.BoF && (bool)oSql.EoF)
		{
			OZT("Upozornenie", "Chyba pri zisťovaní premenných z tabuľky VLASQL");
			oSql.Close();
			return false;
		}
		string aktrok = Core.AllTrim((string)oSql.FIELDGET(ControlSymbols._u_aktrok));
		string aktmes = Core.AllTrim((string)oSql.FIELDGET(ControlSymbols._u_aktmes));
		string zdrojs = Core.AllTrim((string)oSql.FIELDGET(ControlSymbols._zdrojp));
		oSql.Close();

		if (RT.__StringEquals(cDenM, "xx") || RT.__StringEquals(cDenMin, "xx"))
		{
			OZT("Upozornenie", "Deň a mesiac prevodu musí byť nastavený!");
			return false;
		}
		string cDatum, uDATREG;
		// Plain string comparison works because years and months are fixed-width digits. With
		// G_ROK "2024", cDenMin "03" and aktmes "05", the period is closed, so the date becomes
		// "01/05/2024" and uDATREG becomes "202405".
		if (RT.__StringCompare(G_ROK, aktrok) < 0 || (RT.__StringEquals(G_ROK, aktrok) && RT.__StringCompare(cDenMin, aktmes) < 0))
		{
			OZT("PREDPIS", "Účtovné obdobie " + G_ROK + " " + cDenMin + " je uzavreté, export pôjde do " + aktrok + " " + aktmes);
			cDatum = "01/" + aktmes + "/" + aktrok;
			uDATREG = aktrok + aktmes;
		}
		else
		{
			cDatum = cDenM + "/" + cDenMin + "/" + G_ROK; // základný dátum pre trieda 4 to je 31,30,31 podľa mesiaca
			uDATREG = G_ROK + cDenMin;
		}

		if (RT.Empty(cObsad))
		{
			OZT("Nevyplnené EVC dokladu");
			return false;
		}
		// Right-justifies the number to ten characters, so "123" becomes seven spaces followed by
		// "123".
		cObsad = Core.Space((uint)(10 - Core.AllTrim(cObsad).Length)) + Core.AllTrim(cObsad);

		string cDenUct = cPopis;
		int sum = 0;
		// UPDHIST is passed to zapisPOL and is also written twice into the header row, which ties
		// the item to its header.
		string UPDHIST = (string)Pridel_ID();

		// AScan returns a 1-based position, or 0 when the symbol is absent, so the parallel arrays
		// are read at i - 1.
		int i = (int)RT.AScan(ConstantSymbols, pKS);
		if (i == 0)
		{
			OZT("[KS:" + pKS + "]", "Neexistuje v CISPOPL");
			return false;
		}
		string m2 = (string)P_A_UDAL[i - 1];
		string cLNS1 = (string)DebitAccounts[i - 1];
		string cHSTR1 = (string)P_A_HSDAL[i - 1];
		string cEK = (string)EconomicClasses[i - 1];
		zdrojs = (string)FundSources[i - 1];
		string cProgram = (string)P_A_PROG[i - 1];
		string m3 = (string)CostCenters[i - 1];
		string cAna = (string)Analytics[i - 1];
		if (RT.Empty(m2))
		{
			OZT("Pre kód " + cDenUct + " nie je v číselníku poplatkov nastavená predkontácia");
			RT.Send(oShellOkno, "RollBack");
			return false;
		}
		// sum is the item sequence number passed to zapisPOL, which is 10 for this single item.
		sum += 10;
		string cID = (string)Pridel_ID();
		// Month numbers here are not padded, so month 3 gives "za 3.mesiac " followed by the year
		// and ")".
		cPoloz = "(Predpis " + Core.AllTrim((string)pKS) + (string)VratNazovKSPreG_Rozdel() + " za ";
		if (pMesiac == 13) cPoloz += "I.kvartál " + G_ROK + ")";
		else if (pMesiac == 14) cPoloz += "II.kvartál " + G_ROK + ")";
		else if (pMesiac == 15) cPoloz += "III.kvartál " + G_ROK + ")";
		else if (pMesiac == 16) cPoloz += "IV.kvartál " + G_ROK + ")";
		else cPoloz += Core.AllTrim(RT.Str(pMesiac)) + ".mesiac " + G_ROK + ")";
		zapisPOL("UC", UPDHIST, cObsad, cDatum, m1, cLNS1, cHSTR1, m2, pSuma, 0, "Eur", cPoloz, "     ", sum, " ", " ", " ", " ", " ", " ", cID, " ", " ", " ", "D_" + cDenUct, 0, "BK");
		// The table is chosen by the year in uDATREG, so "202405" selects TRANS_HL2024. Amounts
		// are formatted with two decimals and any comma is replaced by a dot, giving SQL a decimal
		// literal; text values have their quotes doubled.
		str = "INSERT INTO " + SQL_UCTZDROJ + ".dbo.TRANS_HL" + Core.Left(uDATREG, 4) + " VALUES ('" + UPDHIST + "','" + Core.Left(UCT_ID, 3).Replace("'", "''") + "','" + UCT_OKRUH.Replace("'", "''") + "','" +
			cObsad.Replace("'", "''") + "'," + RT.StrTran(RT.Str(pSuma, 16, 2), ",", ".") + "," +
			RT.StrTran(RT.Str(0, 14, 2), ",", ".");	//even trans. # in house curr.
		str += ",'Eur','";
		r = str + cDatum.Replace("'", "''") + "','" + cPoloz.Replace("'", "''") + "',' ',' ','N','" + uDATREG.Replace("'", "''") + "','";
		r += "O',' ',' ','','" + OPERATOR + "','','','";
		r += "T','','" + cDatum.Replace("'", "''") + "','',";
		// to je flag
		if (RT.__StringEquals(Core.Upper(UCT_ID), "ID"))
		{
			r += "' '";
		}
		else
		{
			r += "'N'";
		}
		r += ",' ','" + UPDHIST + "')";
		// If the header insert fails, the method rolls back and returns false; it commits only
		// after a successful insert.
		if (!(bool)RT.Send(oShellOkno, "StmtExec", r))
		{
			OZT("Upozornenie - insert sa nevykonal", r);
			RT.Send(oShellOkno, "Rollback");
			return false;
		}
		RT.Send(oShellOkno, "Commit");
		OZT("Export PREDPISU", pPopis + "-exportovaný");
		return true;
	}
}
