/*
 * Runs the bulk recalculation of interest from a dialog. After an optional warning about a past
 * year, DialogUrok1 supplies the year, the interest kinds, the minimum interest and some options.
 * With the P_IbaZostava field set, each checked kind goes in turn to HromadnyPrepocetIbaZostava,
 * the totals are added up, and a report may be previewed. Otherwise exactly one kind is allowed,
 * and HromadnyPrepocetCreate inserts the records, removes empty ones and commits. Argument arrays
 * carry values back by reference: the callee writes the running total into a fixed slot, which the
 * caller reads after each call.
 */
using VO;
using XSharp;
using XSharp.Internal;
using static XSharp.Core.Functions;
using static XSharp.RT.Functions;
using static Global.Functions;
using static UTILDZN.Functions;
using static TALMELOR.Functions;

public partial class Urok1Okno : DataWindow
{
	[ClipperCallingConvention(new string[] { "pIbaZostava" })]
	public virtual __Usual HromadnyPrepocet(params __Usual[] ptr_x)
	{
		int argCount = ptr_x == null ? 0 : ptr_x.Length;
		__Usual pIbaZostava = argCount < 1 ? __Usual._NIL : ptr_x[0];

		__Float sumpenale = 0;
		__Float minurok;
		object dialog = null;
		string bufmonitor = "";
		string predmet = "";
		string druh = "";
		__Array pKS;
		__Usual[] args;
		int pocDruhov;
		int rokspl;
		int runResult;
		bool result;
		bool chkD4, chkD3, chkD2, chkO, chkDoklady, chk_Preruseni;

		MONITOR("**********************HromadnyPrepocet(pIbaZostava)", LTOC(pIbaZostava));

		sumpenale = 0;
		predmet = "Úrok - hromadný prepočet";

		// Example: with G_ROK "2022" in a later calendar year, the user is asked to continue;
		// declining returns the window itself, not -1.
		if (Val(G_ROK) < (__Usual)Year(Today()))
		{
			if (!(bool)OznamOtazka("Upozornenie - nastavený rok " + G_ROK + " nie je aktuálny", "Pokiaľ sa hromadný prepočet úroku vykoná v neaktuálnom roku, bude nutný prenos úroku do aktuálneho roku, Chceš pokračovať?"))
			{
				return new __Usual(this);
			}
		}

		if ((bool)pIbaZostava)
		{
			dialog = new DialogUrok1(new __Usual(this), "IbaZostava");
		}
		else
		{
			dialog = new DialogUrok1(new __Usual(this));
		}

		__InternalSend(new __Usual(dialog), "show");

		// If the dialog leaves G_DATUMDO at 01.01.2099, the date is cleared and -1 is returned
		// before any dialog value is read.
		if (G_DATUMDO == CToD("01.01.2099"))
		{
			G_DATUMDO = default(__Date);
			return -1;
		}

		rokspl = (int)IVarGet(dialog, "P_ROKSPL");

		// The report-only flag returns the chosen year with no recalculation.
		if ((bool)IVarGet(dialog, "P_IbaTalmelorZostavy"))
		{
			return rokspl;
		}

		chkD4 = (bool)IVarGet(dialog, "P_chkD4");
		chkD3 = (bool)IVarGet(dialog, "P_chkD3");
		chkD2 = (bool)IVarGet(dialog, "P_chkD2");
		chkO = (bool)IVarGet(dialog, "P_chkO");
		chkDoklady = (bool)IVarGet(dialog, "P_chkDoklady");
		chk_Preruseni = (bool)IVarGet(dialog, "P_Prerusenie");
		minurok = (__Float)IVarGet(dialog, "P_MINUROK");
		pKS = new __Array();

		// pKS gets at most one code. From 2013 on with G_DANZNEHN it is "02". Otherwise, while
		// G_ROK is 2013 or later, an aKS2012 entry is chosen by G_ROZDEL (2, 31, 23, 24 map to
		// indexes 0 to 3). Failing both, it is the trimmed first G_INDKS code. Any other positive
		// G_ROZDEL leaves pKS empty.
		if (rokspl >= 2013 && G_DANZNEHN)
		{
			AAdd(pKS, "02");
		}
		else if (Val(G_ROK) >= 2013 && G_DANZNEHN && G_ROZDEL > 0)
		{
			if (G_ROZDEL == 2)
			{
				AAdd(pKS, aKS2012[0]);
			}
			else if (G_ROZDEL == 31)
			{
				AAdd(pKS, aKS2012[1]);
			}
			else if (G_ROZDEL == 23)
			{
				AAdd(pKS, aKS2012[2]);
			}
			else if (G_ROZDEL == 24)
			{
				AAdd(pKS, aKS2012[3]);
			}
		}
		else
		{
			AAdd(pKS, AllTrim((string)G_INDKS[0]));
		}

		// This branch tests the P_IbaZostava field, not the pIbaZostava parameter; the parameter
		// is tested again below to decide on printing.
		if (P_IbaZostava)
		{
			pocDruhov = 0;
			if (chkD4)
			{
				pocDruhov = pocDruhov + 1;
				// Slot 5 is passed by reference and read back, so each kind adds to the previous
				// total, e.g. 120.00 from D4 then 30.50 from D3 gives 150.50. Any failing kind
				// aborts with -1.
				args = new __Usual[] { pKS, "D4", pocDruhov, rokspl, minurok, new __Usual(sumpenale, true), chkDoklady };
				result = (bool)HromadnyPrepocetIbaZostava(args);
				sumpenale = (__Float)args[5];
				if (!result)
				{
					return -1;
				}
			}

			if (chkD3)
			{
				pocDruhov = pocDruhov + 1;
				args = new __Usual[] { pKS, "D3", pocDruhov, rokspl, minurok, new __Usual(sumpenale, true), chkDoklady };
				result = (bool)HromadnyPrepocetIbaZostava(args);
				sumpenale = (__Float)args[5];
				if (!result)
				{
					return -1;
				}
			}

			if (chkD2)
			{
				pocDruhov = pocDruhov + 1;
				args = new __Usual[] { pKS, "D2", pocDruhov, rokspl, minurok, new __Usual(sumpenale, true), chkDoklady };
				result = (bool)HromadnyPrepocetIbaZostava(args);
				sumpenale = (__Float)args[5];
				if (!result)
				{
					return -1;
				}
			}

			if (chkO)
			{
				pocDruhov = pocDruhov + 1;
				// Kind O needs RateCoefficient loaded from pzakl (skratka URO, druh di, filtered
				// by the year condition) before its call.
				RateCoefficient = (__Float)SelectValueNumeric("koef", "pzakl", G_RokPodmienka + " and skratka='URO' and druh = 'di'");

				args = new __Usual[] { pKS, "O", pocDruhov, rokspl, minurok, new __Usual(sumpenale, true), chkDoklady };
				result = (bool)HromadnyPrepocetIbaZostava(args);
				sumpenale = (__Float)args[5];
				if (!result)
				{
					return -1;
				}
			}

			if (pocDruhov == 0)
			{
				OZT("Upozornenie", "Nezadaný druh úroku");
				return -1;
			}

			// Printing happens only when the pIbaZostava argument was not set. Both report
			// builders feed the same RP3zost2_sql.rpt preview, chosen by the same 2013 rule used
			// for pKS.
			if (!(bool)pIbaZostava)
			{
				if (rokspl > 0)
				{
					if (rokspl >= 2013 && G_DANZNEHN)
					{
						if ((bool)Urok1Talmelor_zostavaDzn2013(P_IbaUhradene, rokspl))
						{
							PrezeranieZostavy(G_TalmelorVzor + "\\RP3zost2_sql.rpt");
						}
						else
						{
							OZT("Chyba Urok1Talmelor_zostava", "Tlač zostavy sa nevykoná");
							return -1;
						}
					}
					else
					{
						if ((bool)Urok1Talmelor_zostava(P_IbaUhradene, rokspl))
						{
							PrezeranieZostavy(G_TalmelorVzor + "\\RP3zost2_sql.rpt");
						}
						else
						{
							OZT("Chyba Urok1Talmelor_zostava", "Tlač zostavy sa nevykoná");
							return -1;
						}
					}
				}
				else
				{
					OZT("Chyba Hromadný Prepočet", "Tlač zostavy sa nevykoná");
					return -1;
				}
			}

			return rokspl;
		}
		else
		{
			// Without G_DANZNEHN, more than one entry in G_FORMAT_BEZ_ROK blocks creation.
			if (!G_DANZNEHN && G_FORMAT_BEZ_ROK.Length > 1)
			{
				OZT("Upozornenie", "Hromadné vytvorenie úrokov nie je možné pre viac poplatkov, je nutné prihlásiť sa na konkrétny poplatok");
				return -1;
			}

			P_BUF = predmet + "   " + DToC(Today()) + "   " + Time() + "\r\n\r\n";
			pocDruhov = 0;
			// druh ends as the last checked kind, but checking more than one is rejected below, so
			// druh is always the single choice.
			if (chkD2)
			{
				druh = "D2";
				pocDruhov = pocDruhov + 1;
			}

			if (chkD3)
			{
				druh = "D3";
				pocDruhov = pocDruhov + 1;
			}

			if (chkD4)
			{
				druh = "D4";
				pocDruhov = pocDruhov + 1;
			}

			if (chkO)
			{
				druh = "O";
				pocDruhov = pocDruhov + 1;

				RateCoefficient = (__Float)SelectValueNumeric("koef", "pzakl", G_RokPodmienka + " and skratka='URO' and druh = 'di'");
			}

			if (pocDruhov > 1)
			{
				OZT("Upozornenie", "Hromadné vytvorenie úrokov nie je možné pre viac druhov úroku, je nutné vybrať jeden druh úroku");
				return -1;
			}

			if (pocDruhov == 0)
			{
				OZT("Upozornenie", "Nezadaný druh úroku");
				return -1;
			}

			// Slot order matches HromadnyPrepocetCreate's parameters; slot 3 comes back holding
			// the total.
			args = new __Usual[] { pKS, druh, rokspl, new __Usual(sumpenale, true), minurok, chkDoklady, chk_Preruseni };
			result = (bool)HromadnyPrepocetCreate(args);
			sumpenale = (__Float)args[3];
			// the list (this window's, or the one the form was opened from) shows the records the run made and deleted
			POMOCNE.Functions.SP4_ReOpenPomSQL(__Usual._NIL, __Usual._NIL, __Usual._NIL, __Usual._NIL, new __Usual(oAktBrowser));
			if (!result)
			{
				// On failure this returns false rather than -1, and P_BUF keeps the header it was
				// given.
				return false;
			}
			else
			{
				P_BUF += "\r\n";
				// Both lines print the same sumpenale, since the run starts from zero.
				P_BUF += "Suma nového sankčného úroku           : " + Transform(sumpenale, "99,999,999.99") + "\r\n";
				P_BUF += "===========================================================" + "\r\n";
				P_BUF += "Celková suma sankčného úroku          : " + Transform(sumpenale, "99,999,999.99") + "\r\n";
				P_BUF += "Kraj: " + (string)__FieldGetWa("VybKriteria", "cKriteria") + "\r\n";
				// The Útvar line is added only when cEvPolozka is neither "000" nor empty.
				if (!((string)__FieldGetWa("VybKriteria", "cEvPolozka") == "000") && !Empty(__FieldGetWa("VybKriteria", "cEvPolozka")))
				{
					P_BUF += "Útvar: " + (string)__FieldGetWa("VybKriteria", "cEvPolozka") + "\r\n";
				}
				P_BUF += "Obdobie: " + (string)__FieldGetWa("VybKriteria", "cObdobie") + "\r\n";
			}

			MemoWrit(G_TEMP_TXT + "\\preppen.txt", P_BUF);
			P_BUF = "";
			bufmonitor = "write " + G_TEMP_TXT + "\\preppen.txt";
			// The owner of oShellOkno runs the command line "write <path>"; a result from 1 to 32
			// is shown as an error, and any other value is ignored.
			runResult = (int)__InternalSend(IVarGet(oShellOkno, "owner"), "run", bufmonitor);
			if (runResult > 0 && runResult <= 32)
			{
				OZT(bufmonitor, "Chyba");
			}

			return rokspl;
		}
	}

	/// <summary>
	/// Creates records for one interest kind. InsertHromadnePenale builds a query source, and
	/// InsertHromadnePenaleBrowser inserts the records and totals them. Zero-sum rows are then
	/// deleted and the browser table is pruned, each step committed or rolled back. Returns true
	/// only when rows remain.
	/// </summary>
	[ClipperCallingConvention(new string[] { "pKS", "pindurok", "prokspl", "sumpenale", "minurok", "pchkDoklady", "pchkPrerusenie" })]
	public virtual __Usual HromadnyPrepocetCreate(params __Usual[] ptr_x)
	{
		int argCount = ptr_x == null ? 0 : ptr_x.Length;
		__Usual pKS = argCount >= 1 ? ptr_x[0] : __Usual._NIL;
		__Usual pindurok = argCount >= 2 ? ptr_x[1] : __Usual._NIL;
		__Usual prokspl = argCount >= 3 ? ptr_x[2] : __Usual._NIL;
		__Usual sumpenale = argCount >= 4 ? ptr_x[3] : __Usual._NIL;
		__Usual minurok = argCount >= 5 ? ptr_x[4] : __Usual._NIL;
		__Usual pchkDoklady = argCount >= 6 ? ptr_x[5] : __Usual._NIL;
		__Usual pchkPrerusenie = argCount >= 7 ? ptr_x[6] : __Usual._NIL;

		try
		{
			string qSource = "";

			MONITOR("**********************HromadnyPrepocetCreate(...prokspl..)", prokspl);

			// A NIL pKS defaults to the first G_INDKS code; the new array is handed back to the
			// caller in finally.
			if (pKS.IsNil)
			{
				pKS = new __Array(new __Usual[] { AllTrim((string)G_INDKS[0]) });
			}

			qSource = (string)InsertHromadnePenale(true, pindurok, pKS, prokspl, __Usual._NIL, pchkDoklady);

			__Usual[] args = new __Usual[] { true, qSource, pKS, pindurok, prokspl, new __Usual(sumpenale, true), minurok, pchkPrerusenie };
			InsertHromadnePenaleBrowser(args);
			sumpenale = args[5];

			// Kind O works on urok1 and G_UROK_BROWSER; every other kind works on penale1 and
			// G_PENALE_BROWSER.
			qSource = "delete from " + (__Usual.__InexactEquals(pindurok, "O") ? "urok1" : "penale1") + " where sumapen=0";

			if (!(bool)__InternalSend(Owner, "StmtExec", qSource))
			{
				__InternalSend(Owner, "Rollback");
				return false;
			}

			__InternalSend(Owner, "commit");

			// Runs after the zero-sum delete is committed, so browser rows whose vla_tmst pointed
			// to removed rows are dropped as well.
			qSource = "delete from " + (__Usual.__InexactEquals(pindurok, "O") ? G_UROK_BROWSER : G_PENALE_BROWSER);
			qSource += " where vla_tmst not in (select tmst from " + (__Usual.__InexactEquals(pindurok, "O") ? "urok1" : "penale1") + ")";

			if (!(bool)__InternalSend(Owner, "StmtExec", qSource))
			{
				__InternalSend(Owner, "Rollback");
				return false;
			}

			__InternalSend(Owner, "commit");

			// The empty filter counts every row in the table; if none are left, there is no
			// interest and the result is false.
			if (SelectPocet(__Usual.__InexactEquals(pindurok, "O") ? "urok1" : "penale1", "") == 0)
			{
				OZT(pindurok, "Žiaden úrok");
				return false;
			}

			return true;
		}
		finally
		{
			// Writes pKS and the total back into the caller's array even on an early return or an
			// exception, but only into slots the caller supplied.
			if (argCount >= 1)
			{
				ptr_x[0] = pKS;
				if (argCount >= 4)
				{
					ptr_x[3] = sumpenale;
				}
			}
		}
	}
}
