/*
 * Exports one monthly or quarterly fee prescription into the accounting ledger. ExportPredpisuMes
 * asks the user to confirm and turns the month or quarter code into a posting date. It reads the
 * document type and circuit from paramsamo and the open accounting period from VLASQL, then takes
 * the fee code's accounts from the parallel P_A_* arrays. It writes one item through zapisPOL and
 * inserts the matching header into the year's TRANS_HL table, committing or rolling back through
 * oShellOkno. SqlText quotes every text value placed in that header SQL.
 */
using System;
using System.Runtime.CompilerServices;
using XSharp;
using VO;
using static System.Math;

public partial class W_MesPredpisSubPoplatok2015 : DataWindow
{
	[XSharp.Internal.ClipperCallingConvention(new string[] { "pMesiac", "pSuma", "pKS", "pPopis" })]
	public virtual __Usual ExportPredpisuMes(params __Usual[] args)
	{
		// Missing trailing arguments become NIL, so a short call only fails where the absent value
		// is first used.
		int pCount = args == null ? 0 : args.Length;
		__Usual pMesiac = pCount < 1 ? __Usual._NIL : args[0];
		__Usual pSuma = pCount < 2 ? __Usual._NIL : args[1];
		__Usual pKS = pCount < 3 ? __Usual._NIL : args[2];
		__Usual pPopis = pCount < 4 ? __Usual._NIL : args[3];

		// dic stays empty and is passed as the fifth argument of zapisPOL.
		string dic = "";

		// A month of a quarter that posted the fee is refused, as in the 2013/2019 windows.
		if (pMesiac <= 12 && Uctovnictvo.Functions.ZauctovanyKvartalMesiaca(this, pMesiac, pKS))
		{
			return false;
		}
		string sText = "Chceš prenos predpisu " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(pSuma)) + " do účtovníctva za ";
		// Codes 13-16 show a quarter and the year; any other value is shown zero-padded to two
		// digits, e.g. 3 gives "03".
		if (pMesiac == 13)
			sText += "I.kvartál " + Global.Functions.G_ROK;
		else if (pMesiac == 14)
			sText += "II.kvartál " + Global.Functions.G_ROK;
		else if (pMesiac == 15)
			sText += "III.kvartál " + Global.Functions.G_ROK;
		else if (pMesiac == 16)
			sText += "IV.kvartál " + Global.Functions.G_ROK;
		else
			sText = sText + (string)UTILDZN.Functions.rightJustify(XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(pMesiac)), 2, "0");
		sText += " ?";
		// Declining the question returns false before anything is read or written.
		if (!(bool)UTILDZN.Functions.OznamOtazka(pPopis, sText))
			return false;

		string rok = Global.Functions.G_ROK;
		string den = "xx";
		string mesiac = "xx";
		if (pMesiac == 1) { den = "31"; mesiac = "01"; }
		else if (pMesiac == 2)
		{
			den = "28"; mesiac = "02";
			// Counts the days of the year: for a leap year, 31.12 minus 01.01 is 365, plus 1 gives
			// 366, so February ends on the 29th.
			if (XSharp.RT.Functions.CToD("31.12." + Global.Functions.G_ROK) - XSharp.RT.Functions.CToD("01.01." + Global.Functions.G_ROK) + 1 == 366)
				den = "29";
		}
		else if (pMesiac == 3) { den = "31"; mesiac = "03"; }
		else if (pMesiac == 4) { den = "30"; mesiac = "04"; }
		else if (pMesiac == 5) { den = "31"; mesiac = "05"; }
		else if (pMesiac == 6) { den = "30"; mesiac = "06"; }
		else if (pMesiac == 7) { den = "31"; mesiac = "07"; }
		else if (pMesiac == 8) { den = "31"; mesiac = "08"; }
		else if (pMesiac == 9) { den = "30"; mesiac = "09"; }
		else if (pMesiac == 10) { den = "31"; mesiac = "10"; }
		else if (pMesiac == 11) { den = "30"; mesiac = "11"; }
		else if (pMesiac == 12) { den = "31"; mesiac = "12"; }
		else if (pMesiac == 13) { den = "31"; mesiac = "03"; }
		else if (pMesiac == 14) { den = "30"; mesiac = "06"; }
		else if (pMesiac == 15) { den = "30"; mesiac = "09"; }
		else if (pMesiac == 16) { den = "31"; mesiac = "12"; }

		// Both settings are read for the current year condition and trimmed before the emptiness
		// check.
		string druhDokladu = XSharp.Core.Functions.AllTrim((string)UTILDZN.Functions.SelectValueString("paramsamo", "hodnota", Global.Functions.G_RokPodmienka + " and kod='UCT_ID'"));
		string okruh = XSharp.Core.Functions.AllTrim((string)UTILDZN.Functions.SelectValueString("paramsamo", "hodnota", Global.Functions.G_RokPodmienka + " and kod='UCT_OKRUH'"));
		if (XSharp.RT.Functions.Empty(druhDokladu) || XSharp.RT.Functions.Empty(okruh))
		{
			sText = "Nezadané DD alebo OKRUH účtovnej transakcie (Rôzne - Paramtre - PARAMSAMO)\r\n";
			sText += "Implicitná hodnota je DD=ID (interný doklad), OKRUH=DA (dane a poplatky)\r\n\r\n";
			sText += "Chceš zapísať implicitné hodnoty do PARAMSAMO?";
			// Accepting inserts default rows tagged with G_ROK_LAST and commits; a failed insert
			// is rolled back, shown and stops the export. Declining still lets this export go on
			// with the defaults set below.
			if ((bool)UTILDZN.Functions.OznamOtazka("Upozornenie", sText))
			{
				string cmdParam = "insert into paramsamo values('uct_id','ID','Druh dokladu','" + Global.Functions.G_ROK_LAST + "')";
				cmdParam += "insert into paramsamo values('uct_okruh','DA','Okruh dokladu','" + Global.Functions.G_ROK_LAST + "')";
				if (!(bool)XSharp.RT.Functions.Send(Global.Functions.oShellOkno, "StmtExec", cmdParam))
				{
					XSharp.RT.Functions.Send(Global.Functions.oShellOkno, "RollBack");
					UTILDZN.Functions.OZT("Chyba", cmdParam);
					return false;
				}
				XSharp.RT.Functions.Send(Global.Functions.oShellOkno, "Commit");
			}
			if (XSharp.RT.Functions.Empty(druhDokladu))
				druhDokladu = "ID";
			if (XSharp.RT.Functions.Empty(okruh))
				okruh = "DA";
		}

		// The first G_INDKS element becomes curKS, used in the "D_" tag and the
		// missing-contra-account message.
		string predpis = (string)Global.Functions.G_INDKS[0];
		string evc = (string)Uctovnictvo.Functions.newACIS_OBSAD(druhDokladu, __Usual._NIL, Global.Functions.G_ROK);

		// OPERATOR gets the first two characters of CCODE and is written into the header row
		// later.
		Uctovnictvo.Functions.OPERATOR = XSharp.Core.Functions.Left(Global.Functions.CCODE, 2);
		Global.Functions.G_SQLOZNAMY = false;

		string stSel = "SELECT U_AKTROK, U_AKTMES, ZDROJp FROM " + Global.Functions.SQL_UCTZDROJ + ".DBO.VLASQL";
		SQLSelect oSel = (SQLSelect)__Usual.ToObject(UTILDZN.Functions.SQLSel(stSel));
		if (oSel == null)
		{
			return false;
		}
		// BoF and EoF both true means VLASQL returned no row.
		if ((bool)oSel.BoF && (bool)oSel.EoF)
		{
			UTILDZN.Functions.OZT("Upozornenie", "Chyba pri zisťovaní premenných z tabuľky VLASQL");
			oSel.Close();
			return false;
		}
		string rokuctt = XSharp.Core.Functions.AllTrim((string)oSel.FIELDGET(ControlSymbols._u_aktrok));
		string aktobd = XSharp.Core.Functions.AllTrim((string)oSel.FIELDGET(ControlSymbols._u_aktmes));
		string zdroj = XSharp.Core.Functions.AllTrim((string)oSel.FIELDGET(ControlSymbols._zdrojp));
		oSel.Close();
		// Only pMesiac outside 1-16 leaves "xx" here, so such calls stop after the VLASQL read.
		if (den == "xx" || mesiac == "xx")
		{
			UTILDZN.Functions.OZT("Upozornenie", "Deň a mesiac prevodu musí byť nastavený!");
			return false;
		}

		string stDatum;
		string endkey;
		// Ordinal string comparison orders periods correctly only while years have four digits and
		// months two. Example: rok "2015", mesiac "03", VLASQL "2015" and "05" gives "03" < "05",
		// so the date becomes 01/05/2015 and endkey "201505".
		if (string.Compare(rok, rokuctt, StringComparison.Ordinal) < 0
			|| (rok == rokuctt && string.Compare(mesiac, aktobd, StringComparison.Ordinal) < 0))
		{
			UTILDZN.Functions.OZT("PREDPIS", "Účtovné obdobie " + rok + " " + mesiac + " je uzavreté, export pôjde do " + rokuctt + " " + aktobd);
			stDatum = "01/" + aktobd + "/" + rokuctt;
			endkey = rokuctt + aktobd;
		}
		else
		{
			// The posting date is the last day of the requested month. For a quarter code (13-16)
			// it is the quarter's last day, e.g. 15 gives "30/09/" + rok.
			stDatum = den + "/" + mesiac + "/" + rok;
			// endkey is year plus month; its first four characters choose the TRANS_HL table.
			endkey = rok + mesiac;
		}

		if (XSharp.RT.Functions.Empty(evc))
		{
			UTILDZN.Functions.OZT("Nevyplnené EVC dokladu");
			return false;
		}
		// Left-pads the number to ten characters, e.g. "123" becomes seven spaces plus "123".
		evc = XSharp.Core.Functions.Space((uint)(10 - XSharp.Core.Functions.AllTrim(evc).Length)) + XSharp.Core.Functions.AllTrim(evc);

		string curKS = predpis;
		int _n1 = 0;
		string hID = (string)Uctovnictvo.Functions.Pridel_ID();
		// AScan gives the 1-based position of pKS, or 0 when absent; the arrays below are read at
		// that position minus one.
		int vysP = (int)XSharp.RT.Functions.AScan(P_A_KS, pKS);
		if (vysP == 0)
		{
			UTILDZN.Functions.OZT("[KS:" + (string)pKS + "]", "Neexistuje v CISPOPL");
			return false;
		}

		string hUDAL = (string)P_A_UDAL[vysP - 1];
		string hUMD = (string)P_A_UMD[vysP - 1];
		string hHSDAL = (string)P_A_HSDAL[vysP - 1];
		string hEK = (string)P_A_EK[vysP - 1];
		string hZDROJ = (string)P_A_ZDROJ[vysP - 1];
		string hPROG = (string)P_A_PROG[vysP - 1];
		string stiHS = (string)P_A_HS[vysP - 1];
		string styANA = (string)P_A_ANA[vysP - 1];
		// An empty UDAL entry means the fee code has no contra-account set, so nothing is written.
		if (XSharp.RT.Functions.Empty(hUDAL))
		{
			UTILDZN.Functions.OZT("Pre kód " + curKS + " nie je v číselníku poplatkov nastavená predkontácia");
			XSharp.RT.Functions.Send(Global.Functions.oShellOkno, "RollBack");
			return false;
		}

		// The item line number becomes 10.
		_n1 = _n1 + 10;
		// hID links the item to the header row, whose first and last columns both hold it; hID1 is
		// a second ID passed only to zapisPOL.
		string hID1 = (string)Uctovnictvo.Functions.Pridel_ID();
		string stPopis1 = "(Predpis " + XSharp.Core.Functions.AllTrim((string)pKS) + " za ";
		if (pMesiac == 13)
			stPopis1 += "I.kvartál " + Global.Functions.G_ROK + ")";
		else if (pMesiac == 14)
			stPopis1 += "II.kvartál " + Global.Functions.G_ROK + ")";
		else if (pMesiac == 15)
			stPopis1 += "III.kvartál " + Global.Functions.G_ROK + ")";
		else if (pMesiac == 16)
			stPopis1 += "IV.kvartál " + Global.Functions.G_ROK + ")";
		else
			stPopis1 += XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(pMesiac)) + ".mesiac " + Global.Functions.G_ROK + ")";

		// Writes the item with the date, the fee code's accounts, the amount in Eur, the
		// description and the "D_" tag, before the header insert below.
		Uctovnictvo.Functions.zapisPOL("UC",
			hID,
			evc,
			stDatum,
			dic,
			hUMD,
			hHSDAL,
			hUDAL,
			pSuma,
			0,
			"Eur",
			stPopis1,
			"     ",
			_n1,
			" ",
			" ",
			" ",
			" ",
			" ",
			" ",
			hID1,
			" ",
			" ",
			" ",
			"D_" + curKS,
			0,
			"BK");

		// Amounts are formatted with two decimals and any comma turned into a dot so SQL reads
		// them as numbers; text values go through SqlText.
		string cmd_ins = "INSERT INTO " + Global.Functions.SQL_UCTZDROJ + ".dbo.TRANS_HL" + XSharp.Core.Functions.Left(endkey, 4)
			+ " VALUES ('" + SqlText(hID) + "','" + SqlText(XSharp.Core.Functions.Left(druhDokladu, 3)) + "','" + SqlText(okruh) + "','" + SqlText(evc) + "',"
			+ XSharp.RT.Functions.StrTran(XSharp.RT.Functions.Str(pSuma, 16, 2), ",", ".");
		cmd_ins += "," + XSharp.RT.Functions.StrTran(XSharp.RT.Functions.Str(0, 14, 2), ",", ".") + ",'Eur','";
		cmd_ins += SqlText(stDatum) + "','" + SqlText(stPopis1) + "',' ',' ','N','" + SqlText(endkey) + "','";
		cmd_ins += "O',' ',' ','','" + SqlText(Uctovnictvo.Functions.OPERATOR) + "','','','";
		cmd_ins += "T','','" + SqlText(stDatum) + "','',";
		// Documents whose type starts with "ID" get a blank flag, all others 'N'.
		if (XSharp.Core.Functions.Upper(druhDokladu).StartsWith("ID", StringComparison.Ordinal))
			cmd_ins += "' '";
		else
			cmd_ins += "'N'";
		cmd_ins += ",' ','" + SqlText(hID) + "')";

		// A failed header insert shows the SQL, rolls back and returns false; success commits and
		// reports pPopis as exported.
		if (!(bool)XSharp.RT.Functions.Send(Global.Functions.oShellOkno, "StmtExec", cmd_ins))
		{
			UTILDZN.Functions.OZT("Upozornenie - insert sa nevykonal", cmd_ins);
			XSharp.RT.Functions.Send(Global.Functions.oShellOkno, "Rollback");
			return false;
		}
		XSharp.RT.Functions.Send(Global.Functions.oShellOkno, "Commit");
		UTILDZN.Functions.OZT("Export PREDPISU", pPopis + "-exportovaný");
		return true;
	}

	/// <summary>
	/// Doubles single quotes so a value stays inside its SQL literal, e.g. "a'b" becomes "a''b";
	/// null becomes an empty string.
	/// </summary>
	private static string SqlText(string value)
	{
		return (value ?? "").Replace("'", "''");
	}
}
