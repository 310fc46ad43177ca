/*
 * Posts one fee prescription for a month or a quarter into the accounting ledger, after the user
 * confirms it. pMesiac 1–12 picks a month and 13–16 a quarter, and the posting date is the last
 * day of that month or quarter. If the ledger's open period, read from VLASQL, is later, the first
 * day of that open period is used instead. The fee code pKS is looked up in ConstantSymbols, and
 * its position selects the accounts and codes from the arrays indexed alongside it. An item line
 * is written through zapisPOL, then a header row is inserted over the shell window's connection
 * and committed.
 */
using System;
using VO;
using XSharp;

public partial class W_MesPredpisSub2013 : DataWindow
{
	/// <summary>
	/// Arguments are positional and any missing one becomes NIL. Returns false when the user
	/// declines or any lookup or insert fails, and true after the header commit.
	/// </summary>
	[XSharp.Internal.ClipperCallingConvention(new string[] { "pMesiac", "pSuma", "pKS", "pPopis" })]
	public virtual __Usual ExportPredpisuMes(params __Usual[] args)
	{
		int nArgs = args == null ? 0 : args.Length;
		__Usual pMesiac = nArgs < 1 ? __Usual._NIL : args[0];
		__Usual pSuma = nArgs < 2 ? __Usual._NIL : args[1];
		__Usual pKS = nArgs < 3 ? __Usual._NIL : args[2];
		__Usual pPopis = nArgs < 4 ? __Usual._NIL : args[3];

		string cKS;
		string cSQL;
		string cTMPcitac;
		string cInsert;
		string cUDAL, cUMD, cHSDAL, cEK, cZDROJ, cPROG, cHS, cANA;
		string cEUC_POL, cEUC_LIKVCIS, cEUC_UCTO;
		string cDD_OP, cAS_ACO;
		string cESO_CIS;
		string cObdobie;
		string cSQL_daj;
		string cStrDat;
		string R_AKTROK, R_AKTMES;
		string cRok;
		string ACT_DEN = "xx";
		string ACT_MES = "xx";
		string cNazovAkcie;
		int nItem;
		int laErr;
		VO.SQLSelect o_server;

		// A month of a quarter that posted the fee is refused, as the quarter of a posted month is.
		if (pMesiac <= 12 && Uctovnictvo.Functions.ZauctovanyKvartalMesiaca(this, pMesiac, pKS))
		{
			return false;
		}
		// The prompt shows the trimmed amount, then the quarter label for 13–16 or the month
		// padded to two digits, e.g. 3 gives "03".
		cTMPcitac = "Chceš prenos predpisu " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(pSuma)) + " do účtovníctva za ";
		if (pMesiac == 13)
		{
			cTMPcitac += "I.kvartál " + Global.Functions.G_ROK;
		}
		else if (pMesiac == 14)
		{
			cTMPcitac += "II.kvartál " + Global.Functions.G_ROK;
		}
		else if (pMesiac == 15)
		{
			cTMPcitac += "III.kvartál " + Global.Functions.G_ROK;
		}
		else if (pMesiac == 16)
		{
			cTMPcitac += "IV.kvartál " + Global.Functions.G_ROK;
		}
		else
		{
			cTMPcitac += (string)UTILDZN.Functions.rightJustify(XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(pMesiac)), 2, "0");
		}
		cTMPcitac += " ?";

		// Declining returns false before any parameter is read or anything is written.
		if (!(bool)UTILDZN.Functions.OznamOtazka(pPopis, cTMPcitac))
		{
			return false;
		}

		cRok = Global.Functions.G_ROK;
		// ACT_DEN and ACT_MES become the last day of the chosen month, and quarters map to their
		// last month, e.g. 14 gives 30 and 06. A value outside 1–16 keeps "xx", which is rejected
		// only after VLASQL is read.
		if (pMesiac == 1)
		{
			ACT_DEN = "31";
			ACT_MES = "01";
		}
		else if (pMesiac == 2)
		{
			ACT_DEN = "28";
			ACT_MES = "02";
			// February gets 29 when 31.12 minus 01.01 plus one equals 366, i.e. 365 + 1 in a leap
			// year.
			if ((XSharp.RT.Functions.CToD("31.12." + Global.Functions.G_ROK) - XSharp.RT.Functions.CToD("01.01." + Global.Functions.G_ROK)) + 1 == 366)
			{
				ACT_DEN = "29";
			}
		}
		else if (pMesiac == 3)
		{
			ACT_DEN = "31";
			ACT_MES = "03";
		}
		else if (pMesiac == 4)
		{
			ACT_DEN = "30";
			ACT_MES = "04";
		}
		else if (pMesiac == 5)
		{
			ACT_DEN = "31";
			ACT_MES = "05";
		}
		else if (pMesiac == 6)
		{
			ACT_DEN = "30";
			ACT_MES = "06";
		}
		else if (pMesiac == 7)
		{
			ACT_DEN = "31";
			ACT_MES = "07";
		}
		else if (pMesiac == 8)
		{
			ACT_DEN = "31";
			ACT_MES = "08";
		}
		else if (pMesiac == 9)
		{
			ACT_DEN = "30";
			ACT_MES = "09";
		}
		else if (pMesiac == 10)
		{
			ACT_DEN = "31";
			ACT_MES = "10";
		}
		else if (pMesiac == 11)
		{
			ACT_DEN = "30";
			ACT_MES = "11";
		}
		else if (pMesiac == 12)
		{
			ACT_DEN = "31";
			ACT_MES = "12";
		}
		else if (pMesiac == 13) // prevod z I.Q
		{
			ACT_DEN = "31";
			ACT_MES = "03";
		}
		else if (pMesiac == 14) // prevod z II.Q
		{
			ACT_DEN = "30";
			ACT_MES = "06";
		}
		else if (pMesiac == 15) // prevod z III.Q
		{
			ACT_DEN = "30";
			ACT_MES = "09";
		}
		else if (pMesiac == 16) // prevod z IV.Q
		{
			ACT_DEN = "31";
			ACT_MES = "12";
		}

		// Document type and accounting circle are read from PARAMSAMO under the current-year
		// condition.
		cDD_OP = XSharp.Core.Functions.AllTrim((string)UTILDZN.Functions.SelectValueString("paramsamo", "hodnota", Global.Functions.G_RokPodmienka + " and kod='UCT_ID'"));
		cAS_ACO = XSharp.Core.Functions.AllTrim((string)UTILDZN.Functions.SelectValueString("paramsamo", "hodnota", Global.Functions.G_RokPodmienka + " and kod='UCT_OKRUH'"));

		// When either value is empty, the user may store ID and DA under G_ROK_LAST. Accepted or
		// not, each empty value is replaced by its default for this run.
		if (XSharp.RT.Functions.Empty(cDD_OP) || XSharp.RT.Functions.Empty(cAS_ACO))
		{
			cTMPcitac = "Nezadané DD alebo OKRUH účtovnej transakcie (Rôzne - Paramtre - PARAMSAMO)\r\n";
			cTMPcitac += "Implicitná hodnota je DD=ID (interný doklad), OKRUH=DA (dane a poplatky)\r\n\r\n";
			cTMPcitac += "Chceš zapísať implicitné hodnoty do PARAMSAMO?";

			if ((bool)UTILDZN.Functions.OznamOtazka("Upozornenie", cTMPcitac))
			{
				cInsert = "insert into paramsamo values('uct_id','ID','Druh dokladu','" + Global.Functions.G_ROK_LAST + "')";
				cInsert += "insert into paramsamo values('uct_okruh','DA','Okruh dokladu','" + Global.Functions.G_ROK_LAST + "')";
				// A failed insert rolls back and aborts before any posting is written.
				if (!(bool)XSharp.RT.Functions.Send(new __Usual(Global.Functions.oShellOkno), "StmtExec", cInsert))
				{
					XSharp.RT.Functions.Send(new __Usual(Global.Functions.oShellOkno), "RollBack");
					UTILDZN.Functions.OZT("Chyba", cInsert);
					return false;
				}
				XSharp.RT.Functions.Send(new __Usual(Global.Functions.oShellOkno), "Commit");
			}
			if (XSharp.RT.Functions.Empty(cDD_OP))
			{
				cDD_OP = "ID";
			}
			if (XSharp.RT.Functions.Empty(cAS_ACO))
			{
				cAS_ACO = "DA";
			}
		}

		cESO_CIS = (string)Global.Functions.G_INDKS[0];

		// The document number is drawn for the document type and G_ROK. It is right-aligned to 10
		// characters further down.
		cEUC_UCTO = (string)Uctovnictvo.Functions.newACIS_OBSAD(cDD_OP, __Usual._NIL, Global.Functions.G_ROK);
		Uctovnictvo.Functions.OPERATOR = XSharp.Core.Functions.Left(Global.Functions.CCODE, 2u);
		Global.Functions.G_SQLOZNAMY = false;

		// VLASQL gives the ledger's open year and month. A missing result or an empty row aborts,
		// and the row is closed before any return that follows it.
		cSQL_daj = "SELECT U_AKTROK, U_AKTMES, ZDROJp FROM " + Global.Functions.SQL_UCTZDROJ + ".DBO.VLASQL";
		o_server = (VO.SQLSelect)__Usual.ToObject(UTILDZN.Functions.SQLSel(cSQL_daj));
		if (o_server == null)
		{
			return false;
		}

		if ((bool)o_server.BoF && (bool)o_server.EoF)
		{
			UTILDZN.Functions.OZT("Upozornenie", "Chyba pri zisťovaní premenných z tabuľky VLASQL");
			o_server.Close();
			return false;
		}

		R_AKTROK = XSharp.Core.Functions.AllTrim((string)o_server.FIELDGET(ControlSymbols._u_aktrok));
		R_AKTMES = XSharp.Core.Functions.AllTrim((string)o_server.FIELDGET(ControlSymbols._u_aktmes));
		cZDROJ = XSharp.Core.Functions.AllTrim((string)o_server.FIELDGET(ControlSymbols._zdrojp));
		o_server.Close();

		if (ACT_DEN == "xx" || ACT_MES == "xx")
		{
			UTILDZN.Functions.OZT("Upozornenie", "Deň a mesiac prevodu musí byť nastavený!");
			return false;
		}

		// The comparison is ordinal on strings, so it works with four-digit years and two-digit
		// months. E.g. cRok "2013" with ACT_MES "03" against an open 2013/05 counts as closed,
		// giving date 01/05/2013 and period "201305".
		if (string.CompareOrdinal(cRok, R_AKTROK) < 0 || (cRok == R_AKTROK && string.CompareOrdinal(ACT_MES, R_AKTMES) < 0))
		{
			UTILDZN.Functions.OZT("PREDPIS", "Účtovné obdobie " + cRok + " " + ACT_MES + " je uzavreté, export pôjde do " + R_AKTROK + " " + R_AKTMES);
			cStrDat = "01/" + R_AKTMES + "/" + R_AKTROK;
			cObdobie = R_AKTROK + R_AKTMES;
		}
		else
		{
			cStrDat = ACT_DEN + "/" + ACT_MES + "/" + cRok;
			cObdobie = cRok + ACT_MES;
		}

		if (XSharp.RT.Functions.Empty(cEUC_UCTO))
		{
			UTILDZN.Functions.OZT("Nevyplnené EVC dokladu");
			return false;
		}

		// Left-pads with spaces to width 10, e.g. "123" becomes seven spaces followed by "123".
		cEUC_UCTO = XSharp.Core.Functions.Space((uint)(10 - (int)XSharp.RT.Functions.Len(XSharp.Core.Functions.AllTrim(cEUC_UCTO)))) + XSharp.Core.Functions.AllTrim(cEUC_UCTO);

		cKS = cESO_CIS;
		nItem = 0;
		cEUC_POL = (string)Uctovnictvo.Functions.Pridel_ID();

		// ************* poplatok ***************
		laErr = (int)XSharp.RT.Functions.AScan(ConstantSymbols, pKS);
		if (laErr == 0)
		{
			UTILDZN.Functions.OZT("[KS:" + pKS + "]", "Neexistuje v CISPOPL");
			return false;
		}

		cUDAL = (string)P_A_UDAL[laErr - 1];
		cUMD = (string)DebitAccounts[laErr - 1];
		cHSDAL = (string)P_A_HSDAL[laErr - 1];
		cEK = (string)EconomicClassCodes[laErr - 1];
		cZDROJ = (string)FundingSources[laErr - 1];
		cPROG = (string)P_A_PROG[laErr - 1];
		cHS = (string)CostGroups[laErr - 1];
		cANA = (string)Analytics[laErr - 1];

		// Without a credit account the fee has no posting template, so the export stops before
		// writing anything.
		if (XSharp.RT.Functions.Empty(cUDAL))
		{
			UTILDZN.Functions.OZT("Pre kód " + cKS + " nie je v číselníku poplatkov nastavená predkontácia");
			XSharp.RT.Functions.Send(new __Usual(Global.Functions.oShellOkno), "RollBack");
			return false;
		}
		// Only one item is written, numbered 10.
		nItem = nItem + 10;

		cEUC_LIKVCIS = (string)Uctovnictvo.Functions.Pridel_ID();
		// The text reads like "(Predpis KS za II.kvartál G_ROK)". For months the number is
		// unpadded here, e.g. "3.mesiac", unlike in the prompt.
		cNazovAkcie = "(Predpis " + XSharp.Core.Functions.AllTrim((string)pKS) + " za ";
		if (pMesiac == 13)
		{
			cNazovAkcie += "I.kvartál " + Global.Functions.G_ROK + ")";
		}
		else if (pMesiac == 14)
		{
			cNazovAkcie += "II.kvartál " + Global.Functions.G_ROK + ")";
		}
		else if (pMesiac == 15)
		{
			cNazovAkcie += "III.kvartál " + Global.Functions.G_ROK + ")";
		}
		else if (pMesiac == 16)
		{
			cNazovAkcie += "IV.kvartál " + Global.Functions.G_ROK + ")";
		}
		else
		{
			cNazovAkcie = cNazovAkcie + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(pMesiac)) + ".mesiac " + Global.Functions.G_ROK + ")";
		}

		// The item carries pSuma with a zero second amount in Eur. It shares cEUC_POL with the
		// header inserted below, and uses "D_" plus the first G_INDKS entry as a reference.
		Uctovnictvo.Functions.zapisPOL("UC", cEUC_POL, cEUC_UCTO, cStrDat, "", cUMD, cHSDAL, cUDAL,
			pSuma, 0, "Eur", cNazovAkcie, "     ", nItem,
			" ", " ", " ", " ", " ", " ", cEUC_LIKVCIS, " ", " ", " ",
			"D_" + cKS, 0, "BK");

		// The table is TRANS_HL plus the first four characters of cObdobie, so a shifted period
		// targets the open year's table. Amounts are formatted with fixed width and two decimals,
		// with any comma turned into a period, and quotes in the description are doubled.
		cSQL = "INSERT INTO " + Global.Functions.SQL_UCTZDROJ + ".dbo.TRANS_HL" + XSharp.Core.Functions.Left(cObdobie, 4u);
		cSQL += " VALUES ('" + cEUC_POL + "','" + XSharp.Core.Functions.Left(cDD_OP, 3u) + "','" + cAS_ACO + "','" + cEUC_UCTO + "',";
		cSQL += XSharp.RT.Functions.StrTran(XSharp.RT.Functions.Str(pSuma, 16, 2), ",", ".");
		cSQL += "," + XSharp.RT.Functions.StrTran(XSharp.RT.Functions.Str(0, 14, 2), ",", ".") + ",'Eur','";
		cSQL += cStrDat + "','" + cNazovAkcie.Replace("'", "''") + "',' ',' ','N','" + cObdobie + "','";
		cSQL += "O',' ',' ','','" + Uctovnictvo.Functions.OPERATOR + "','','','";
		cSQL += "T','','" + cStrDat + "','',";
		// Document types starting with ID get a blank flag and all others get 'N'.
		if (XSharp.Core.Functions.Upper(cDD_OP).StartsWith("ID", StringComparison.Ordinal))
		{
			cSQL += "' '";
		}
		else
		{
			cSQL += "'N'";
		}
		cSQL += ",' ','" + cEUC_POL + "')";

		// On failure the header is rolled back and false is returned.
		if (!(bool)XSharp.RT.Functions.Send(new __Usual(Global.Functions.oShellOkno), "StmtExec", cSQL))
		{
			UTILDZN.Functions.OZT("Upozornenie - insert sa nevykonal", cSQL);
			XSharp.RT.Functions.Send(new __Usual(Global.Functions.oShellOkno), "Rollback");
			return false;
		}

		// The success message names pPopis and is shown only after the commit.
		XSharp.RT.Functions.Send(new __Usual(Global.Functions.oShellOkno), "Commit");

		UTILDZN.Functions.OZT("Export PREDPISU", pPopis + "-exportovaný");
		return true;
	}
}
