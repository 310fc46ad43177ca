/*
 * Compares, for the chosen month or day of the current year, payment sums grouped by symbol
 * against the amounts posted in the yearly transaction tables, and shows the result as a text
 * report in an InfoPanel. A first query gathers the symbols that have no cispopl entry for the
 * year, and a second gathers those that do, with their sums. Each matched symbol is then looked up
 * for its p_umd, and symbols that share one are merged. One posted-sum query runs per remaining
 * p_umd. The PaymentsSelect member is reused for three query kinds and closed after each.
 */
#pragma warning disable 1591

using System;
using XSharp;
using Core = global::XSharp.Core.Functions;
using RT = global::XSharp.RT.Functions;

public partial class PaymentsDialog : VO.DataDialog
{
	[XSharp.Internal.ClipperCallingConvention(new string[] { })]
	public virtual __Usual btnKontrolaExportu(params __Usual[] args)
	{
		// Running totals of paid and posted amounts over the printed rows, used for the Celkom
		// line.
		__Float r = 0.0;
		__Float s = 0.0;
		VO.SQLSelect oSelUmd = null;

		string cFilter = "";
		string cKS;
		string cDatum, cDen, cMesiac;
		string cRok;
		// Date condition kept as an SQL fragment so it can be reapplied to trans_dc. Both query
		// passes append to it, so it holds the same AND condition twice.
		string cKonkretnyVoPrevode = "";
		string cSaveIn;
		__Array aKS;
		__Array aKSUmd;
		__Array aUmd;
		__Float nHod;
		__Float aDC;
		uint nPos;
		string cIn = "";
		object infop;

		cRok = Global.Functions.G_ROK;
		cDen = (string)oDCden.Value;
		cMesiac = (string)oDCmesiac.Value;
		cIn = "";

		// A month of "xx" means none was chosen, so the check stops here.
		if (cMesiac == "xx")
		{
			UtilityFunctions.Functions.OZT("Upozornenie", "Mesiac kontroly musí byt nastavený!");
			return this;
		}

		// For example, day 05 and month 03 give "05/03/" followed by the year, matching the
		// datprev text.
		cDatum = cDen + "/" + cMesiac + "/" + cRok;
		cSaveIn = "";

		// When cbPokladna is checked, rows whose dd starts with PO stay in. Rows with kspopl '00'
		// are excluded either way.
		if ((bool)cbPokladna)
		{
			cFilter = "SELECT ks,sum(suma) as sumuhr from " + Global.Functions.G_DBUHRADY + " where kspopl<>'00' ";
		}
		else
		{
			cFilter = "SELECT ks,sum(suma) as sumuhr from " + Global.Functions.G_DBUHRADY + " where Left(dd,2)<>'PO' and kspopl<>'00' ";
		}

		// NOT IN keeps only symbols absent from cispopl for this year; they are listed at the end
		// of the report.
		cFilter += " and RTrim(LTrim(ks)) not IN (select RTrim(LTrim(ks)) from " + Global.Functions.SQL_UCTZDROJ + ".dbo.cispopl where rok='" + SqlText(cRok) + "')";

		// A day of "xx" means the whole month. Characters 4–5 of datprev hold the month in the
		// dd/mm/ layout.
		if (cDen != "xx")
		{
			cFilter += " and datprev='" + SqlText(cDatum) + "'";
			cKonkretnyVoPrevode += " and datprev='" + SqlText(cDatum) + "'";
		}
		else
		{
			if (cDen == "xx")
			{
				cFilter += " and substring(datprev,4,2)='" + SqlText(cMesiac) + "'";
				cKonkretnyVoPrevode += " and substring(datprev,4,2)='" + SqlText(cMesiac) + "'";
			}
		}

		cFilter += " group by ks";

		PaymentsSelect = (VO.SQLSelect)__Usual.ToObject(UtilityFunctions.Functions.SQLSel(cFilter));

		if (PaymentsSelect == null)
		{
			return this;
		}

		if (!((bool)PaymentsSelect.BoF && (bool)PaymentsSelect.EoF))
		{
			while (!(bool)PaymentsSelect.EoF)
			{
				// Each entry is the trimmed symbol, two spaces and the sum, 15 wide with 2
				// decimals.
				cSaveIn += Core.AllTrim((string)PaymentsSelect.FIELDGET(ControlSymbols.Ks)) + "  " + RT.Str(PaymentsSelect.FIELDGET(ControlSymbols.Sumuhr), 15, 2) + "\r\n";
				PaymentsSelect.Skip();
			}
		}
		PaymentsSelect.Close();

		aKS = new __Array();
		aKSUmd = new __Array();

		if ((bool)cbPokladna)
		{
			cFilter = "SELECT ks,sum(suma) as sumuhr from " + Global.Functions.G_DBUHRADY + " where kspopl<>'00' ";
		}
		else
		{
			cFilter = "SELECT ks,sum(suma) as sumuhr from " + Global.Functions.G_DBUHRADY + " where Left(dd,2)<>'PO' and kspopl<>'00' ";
		}

		// Same query with IN, so it returns only symbols known to cispopl.
		cFilter += " and RTrim(LTrim(ks)) IN (select RTrim(LTrim(ks)) from " + Global.Functions.SQL_UCTZDROJ + ".dbo.cispopl where rok='" + SqlText(cRok) + "')";

		if (cDen != "xx")
		{
			cFilter += " and datprev='" + SqlText(cDatum) + "'";
			cKonkretnyVoPrevode += " and datprev='" + SqlText(cDatum) + "'";
		}
		else
		{
			if (cDen == "xx")
			{
				cFilter += " and substring(datprev,4,2)='" + SqlText(cMesiac) + "'";
				cKonkretnyVoPrevode += " and substring(datprev,4,2)='" + SqlText(cMesiac) + "'";
			}
		}

		cFilter += " group by ks";

		PaymentsSelect = (VO.SQLSelect)__Usual.ToObject(UtilityFunctions.Functions.SQLSel(cFilter));

		if (PaymentsSelect == null)
		{
			return this;
		}

		// With no matched payments, a warning is shown, and the panel shows only the unmatched
		// list (or nothing).
		if ((bool)PaymentsSelect.BoF && (bool)PaymentsSelect.EoF)
		{
			PaymentsSelect.Close();
			UtilityFunctions.Functions.OZT("Upozornenie", "Žiadne úhrady za zadaný dátum");
			if (!RT.Empty(cSaveIn))
			{
				cIn += "\r\nKS neexistujúce v CISPOPL\r\n";
				cIn += cSaveIn;
			}

			infop = new InfoPanel(this);
			RT.Send(infop, "napln", "Kontrola exportu  za " + cDatum, cIn);

			RT.Send(infop, "show");
			return this;
		}
		// aKS and aKSUmd are filled in step, so index j holds one symbol and its sum.
		while (!(bool)PaymentsSelect.EoF)
		{
			RT.AAdd(aKS, Core.AllTrim((string)PaymentsSelect.FIELDGET(ControlSymbols.Ks)));
			RT.AAdd(aKSUmd, PaymentsSelect.FIELDGET(ControlSymbols.Sumuhr));
			PaymentsSelect.Skip();
		}
		PaymentsSelect.Close();

		// aUmd runs parallel to aKS; "xxx xxx" marks an index to skip when printing.
		aUmd = new __Array();
		for (int j = 0; j < (int)RT.Len(aKS); j++)
		{
			cKS = (string)aKS[j];
			cFilter = "select p_umd from " + Global.Functions.SQL_UCTZDROJ + ".dbo.cispopl where ltrim(rtrim(ks))='" + SqlText(cKS) + "' and  rok='" + SqlText(cRok) + "'";

			if (oSelUmd != null)
			{
				oSelUmd.Close();
			}

			oSelUmd = (VO.SQLSelect)__Usual.ToObject(UtilityFunctions.Functions.SQLSel(cFilter));

			if (oSelUmd == null)
			{
				return this;
			}

			if ((bool)oSelUmd.BoF && (bool)oSelUmd.EoF)
			{
				RT.AAdd(aUmd, "xxx xxx");

				UtilityFunctions.Functions.OZT(cKS + " sa nenašiel v CISPOPL", cFilter);
			}
			else
			{
				// AScan gives a 1-based position, or 0 if absent. Example: if A and B both map to
				// p_umd U, B finds nPos 1. aKS[0] becomes "A,B", B's sum is added to A's, and B is
				// marked.
				nPos = RT.AScan(aUmd, Core.AllTrim((string)oSelUmd.FIELDGET(ControlSymbols.PUmd)));

				if (nPos != 0)
				{
					aKS[(int)nPos - 1] = (string)aKS[(int)nPos - 1] + "," + (string)aKS[j];
					aKS[j] = (string)aKS[j] + "xxx";

					aKSUmd[(int)nPos - 1] = aKSUmd[(int)nPos - 1] + aKSUmd[j];
					RT.AAdd(aUmd, "xxx xxx");
				}
				else
				{
					RT.AAdd(aUmd, Core.AllTrim((string)oSelUmd.FIELDGET(ControlSymbols.PUmd)));
				}
			}
		}
		// The loop ran at least once, because the empty case returned earlier, so oSelUmd is set
		// here.
		oSelUmd.Close();

		for (int j = 0; j < (int)RT.Len(aUmd); j++)
		{
			// Marked rows were merged into an earlier row or had no p_umd.
			if (((string)aUmd[j]).StartsWith("xxx xxx", StringComparison.Ordinal))
			{
				continue;
			}

			cKS = (string)aKS[j];
			nHod = (__Float)aKSUmd[j];

			// Sums trans_dc lines whose udal is the p_umd. The date fragment is reused with datum
			// in place of datprev. Only lines whose header has okruh DA count, plus PO when
			// cbPokladna is checked.
			cFilter = "select sum(suma) as sumtransdc from " + Global.Functions.SQL_UCTZDROJ + ".dbo.trans_dc" + cRok + " where  rtrim(ltrim(udal))='" + SqlText((string)aUmd[j]) + "'";
			cFilter += RT.StrTran(cKonkretnyVoPrevode, "datprev", "datum");
			cFilter += " and idhldc IN (select id from  " + Global.Functions.SQL_UCTZDROJ + ".dbo.trans_hl" + cRok + "  where (okruh='DA'";

			if ((bool)cbPokladna)
			{
				cFilter += " or okruh='PO'";
			}

			cFilter += "))";

			PaymentsSelect = (VO.SQLSelect)__Usual.ToObject(UtilityFunctions.Functions.SQLSel(cFilter));

			if (PaymentsSelect == null)
			{
				return this;
			}

			if ((bool)PaymentsSelect.BoF && (bool)PaymentsSelect.EoF)
			{
				aDC = 0.0;
			}
			else
			{
				// SUM over no rows yields NULL, read as nil and replaced by 0.
				__Usual sumTransDc = PaymentsSelect.FIELDGET(ControlSymbols.Sumtransdc);
				aDC = (__Float)(sumTransDc.IsNil ? (__Usual)0 : sumTransDc);
			}

			PaymentsSelect.Close();
			if (j == 0)
			{
				cIn += "KS" + Core.Space(28) + "      Suma úhrad  Suma zaúčtovaná    Udal    Rozdiel\r\n";
				cIn += "------------------------------------------------------------------------------------------------\r\n";
			}

			// The symbol is padded to 30 characters. Rozdiel is paid minus posted: 1200.00 paid
			// and 1150.00 posted give 50.00.
			cIn = cIn + cKS + Core.Space((uint)Math.Max(0, 30 - cKS.Length)) + " " + RT.Str(nHod, 15, 2) + "  " + RT.Str(aDC, 15, 2) + "  " + (string)aUmd[j] + "  " + RT.Str(nHod - aDC, 15, 2) + "\r\n\r\n";
			r += nHod;
			s += aDC;
		}

		cIn += "------------------------------------------------------------------------------------------------\r\n";
		cIn += "Celkom" + Core.Space(24) + " " + RT.Str(r, 15, 2) + "  " + RT.Str(s, 15, 2) + "  " + Core.Space(6) + "  " + RT.Str(r - s, 15, 2) + "\r\n\r\n";

		if (!RT.Empty(cSaveIn))
		{
			cIn += "\r\nKS neexistujúce v CISPOPL\r\n";
			cIn += cSaveIn;
		}

		// napln receives the title and text before show displays the panel.
		infop = new InfoPanel(this);
		RT.Send(infop, "napln", "Kontrola exportu  za " + cDatum, cIn);

		RT.Send(infop, "show");
		return this;
	}
}
