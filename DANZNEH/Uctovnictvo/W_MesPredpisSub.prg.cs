/*
 * Handles a fourth-quarter button on a subform by posting a charge from rows in the three list
 * views oDCListViewDan10, oDCListViewDan11 and oDCListViewDan12. It takes a constant symbol from
 * the first selected row it finds, or refuses when several kinds of charge are present and none is
 * selected. It then sums the matching amounts and compares the total with what is already posted
 * for a fine, a penalty or the general case. Only the difference is offered for posting.
 * ExportPredpisuMes then receives code 16; on failure oShellOkno is sent Rollback, and on success
 * the posting list is refilled.
 */
using XSharp;
using static XSharp.Core.Functions;
using static XSharp.RT.Functions;
using static UTILDZN.Functions;
using static Global.Functions;

public partial class W_MesPredpisSub : VO.DataWindow
{
	public virtual __Usual btnKvartal4(params __Usual[] k)
	{
		// aktualizuje uctovny predpis priamo v subforme
		// zisti sumu v databaze(bezet cez vsetky sheets) pre dany ks pre kvartal4
		// bezi v rute a v subforme
		__Float suma4, sumadb;
		string cKs = "", cPopis = "";
		string cKsK4 = "", cPopisK4 = "";
		int ii;
		VO.ListViewItem item;
		__Array a10, a11, a12;
		// The method stops only when all three lists are empty; one non-empty list is enough to go
		// on.
		if ((int)oDCListViewDan10.ItemCount == 0)
		{
			if ((int)oDCListViewDan11.ItemCount == 0)
			{
				if ((int)oDCListViewDan12.ItemCount == 0)
				{
					OZT("Upozornenie", "Žiadny predpis pre IV. kvartál");
					return __Usual._NIL;
				}
			}
		}
		// The row arrays are read once and reused, both for the consistency checks and for the
		// sums below.
		a10 = (__Array)oDCListViewDan10.GetAllItems();
		a11 = (__Array)oDCListViewDan11.GetAllItems();
		a12 = (__Array)oDCListViewDan12.GetAllItems();
		// Selection priority is list 10, then 11, then 12; a later list is consulted only while
		// cKs is still empty, and cPopis always comes from the same row as cKs.
		item = (VO.ListViewItem)__Usual.ToObject(oDCListViewDan10.GetSelectedItem());
		if (item == null)
		{
			cKs = "";
		}
		else
		{
			cKs = (string)item.GetValue(ControlSymbols.ConstantSymbol);
			cPopis = (string)item.GetValue(ControlSymbols.Description);
		}
		if (Empty(cKs))
		{
			item = (VO.ListViewItem)__Usual.ToObject(oDCListViewDan11.GetSelectedItem());
			if (item == null)
			{
				cKs = "";
			}
			else
			{
				cKs = (string)item.GetValue(ControlSymbols.ConstantSymbol);
				cPopis = (string)item.GetValue(ControlSymbols.Description);
			}
		}
		if (Empty(cKs))
		{
			item = (VO.ListViewItem)__Usual.ToObject(oDCListViewDan12.GetSelectedItem());
			if (item == null)
			{
				cKs = "";
			}
			else
			{
				cKs = (string)item.GetValue(ControlSymbols.ConstantSymbol);
				cPopis = (string)item.GetValue(ControlSymbols.Description);
			}
		}
		if (Empty(cKs))
		{
			// With no selection, any list holding more than one row blocks the posting, even if
			// all its rows share one symbol.
			if ((int)oDCListViewDan10.ItemCount > 1 || (int)oDCListViewDan11.ItemCount > 1 || (int)oDCListViewDan12.ItemCount > 1)
			{
				OZT("Upozornenie", "Kvartál obsahuje viac druhov predpisov - je nutné označiť jeden druh predpisu");
				return __Usual._NIL;
			}
		}
		if (Empty(cKs))
		{
			// Here each list holds at most one row, so the single symbols are compared pairwise
			// with inexact comparison; a pair is skipped when either list is empty, e.g. list 10
			// with "A" and list 12 with "B" still block when list 11 is empty.
			if (ALen(a10) == 1 && ALen(a11) == 1)
			{
				if (__Usual.__InexactNotEquals(Send(a10[0], "GetValue", ControlSymbols.ConstantSymbol), Send(a11[0], "GetValue", ControlSymbols.ConstantSymbol)))
				{
					OZT("Upozornenie", "Kvartál obsahuje viac druhov predpisov - je nutné označiť jeden druh predpisu");
					return __Usual._NIL;
				}
			}
		}
		if (Empty(cKs))
		{
			if (ALen(a10) == 1 && ALen(a12) == 1)
			{
				if (__Usual.__InexactNotEquals(Send(a10[0], "GetValue", ControlSymbols.ConstantSymbol), Send(a12[0], "GetValue", ControlSymbols.ConstantSymbol)))
				{
					OZT("Upozornenie", "Kvartál obsahuje viac druhov predpisov - je nutné označiť jeden druh predpisu");
					return __Usual._NIL;
				}
			}
		}
		if (Empty(cKs))
		{
			if (ALen(a11) == 1 && ALen(a12) == 1)
			{
				if (__Usual.__InexactNotEquals(Send(a11[0], "GetValue", ControlSymbols.ConstantSymbol), Send(a12[0], "GetValue", ControlSymbols.ConstantSymbol)))
				{
					OZT("Upozornenie", "Kvartál obsahuje viac druhov predpisov - je nutné označiť jeden druh predpisu");
					return __Usual._NIL;
				}
			}
		}
		// With no selection, every amount is added, which after the checks means rows of one
		// symbol only; with a selection, only rows whose symbol matches cKs count, e.g. selected
		// X, list 10 rows X 50 and Y 20, list 11 row X 30 gives 80.
		suma4 = 0;
		for (ii = 1; ii <= ALen(a10); ii++)
		{
			if (Empty(cKs))
			{
				suma4 += (__Float)Send(a10[ii - 1], "GetValue", ControlSymbols.Amount);
			}
			else
			{
				if (__Usual.__InexactEquals(cKs, Send(a10[ii - 1], "GetValue", ControlSymbols.ConstantSymbol)))
				{
					suma4 += (__Float)Send(a10[ii - 1], "GetValue", ControlSymbols.Amount);
				}
			}
		}
		for (ii = 1; ii <= ALen(a11); ii++)
		{
			if (Empty(cKs))
			{
				suma4 += (__Float)Send(a11[ii - 1], "GetValue", ControlSymbols.Amount);
			}
			else
			{
				if (__Usual.__InexactEquals(cKs, Send(a11[ii - 1], "GetValue", ControlSymbols.ConstantSymbol)))
				{
					suma4 += (__Float)Send(a11[ii - 1], "GetValue", ControlSymbols.Amount);
				}
			}
		}
		for (ii = 1; ii <= ALen(a12); ii++)
		{
			if (Empty(cKs))
			{
				suma4 += (__Float)Send(a12[ii - 1], "GetValue", ControlSymbols.Amount);
			}
			else
			{
				if (__Usual.__InexactEquals(cKs, Send(a12[ii - 1], "GetValue", ControlSymbols.ConstantSymbol)))
				{
					suma4 += (__Float)Send(a12[ii - 1], "GetValue", ControlSymbols.Amount);
				}
			}
		}
		// A zero total also results when the amounts of the matching rows cancel out.
		if (suma4 == 0)
		{
			OZT("Upozornenie", "Žiadny predpis pre IV. kvartál");
			return __Usual._NIL;
		}
		// Without a selected row, the symbol and description come from KsCode and P_POPIS instead.
		if (Empty(cKs))
		{
			cKsK4 = KsCode;
			cPopisK4 = P_POPIS;
		}
		else
		{
			cKsK4 = cKs;
			cPopisK4 = cPopis;
		}
		// A lower-cased substring search on the symbol chooses the posted total to compare
		// against; "pokuta" is tested before "penále", and anything else uses the general quarter
		// sum.
		if (At("pokuta", Lower(cKsK4)) != 0)
		{
			// When nothing is posted yet (zero), the full sum goes to export without any prompt.
			if (UCT_POKUTA_KV4 != 0)
			{
				sumadb = suma4;
				// Exact float comparison; e.g. rows total 300 and posted 200 makes suma4 100 and
				// asks to post 100, while equal totals block posting.
				if (suma4 != UCT_POKUTA_KV4)
				{
					suma4 = suma4 - UCT_POKUTA_KV4;
					if (!(bool)OznamOtazka("Chceš pokračovať ?", "Suma dokladov dane/poplatku " + AllTrim(Str(sumadb))
						+ " sa nerovná zaúčtovanej sume " + AllTrim(Str(UCT_POKUTA_KV4))
						+ ", chceš zaúčtovať rozdiel " + AllTrim(Str(suma4)) + " ?"))
					{
						return __Usual._NIL;
					}
				}
				else
				{
					OZT("Upozornenie", "Suma dokladov dane/poplatku " + AllTrim(Str(sumadb)) + " sa rovná zaúčtovanej sume " +
						AllTrim(Str(UCT_POKUTA_KV4)) + ", zaúčtovanie je blokované.");
					return __Usual._NIL;
				}
			}
		}
		else
		{
			if (At("penále", Lower(cKsK4)) != 0)
			{
				if (UCT_PENALE_KV4 != 0)
				{
					sumadb = suma4;
					if (suma4 != UCT_PENALE_KV4)
					{
						suma4 = suma4 - UCT_PENALE_KV4;
						if (!(bool)OznamOtazka("Chceš pokračovať ?", "Suma dokladov dane/poplatku " + AllTrim(Str(sumadb))
							+ " sa nerovná zaúčtovanej sume " + AllTrim(Str(UCT_PENALE_KV4))
							+ ", chceš zaúčtovať rozdiel " + AllTrim(Str(suma4)) + " ?"))
						{
							return __Usual._NIL;
						}
					}
					else
					{
						OZT("Upozornenie", "Suma dokladov dane/poplatku " + AllTrim(Str(sumadb)) + " sa rovná zaúčtovanej sume " +
							AllTrim(Str(UCT_PENALE_KV4)) + ", zaúčtovanie je blokované.");
						return __Usual._NIL;
					}
				}
			}
			else
			{
				// the general quarter sum counts what the quarter's months posted too, as in the 2013/2019 windows
				__Float UCT_SUMA_KV4 = this.UCT_SUMA_KV4 + UCT_SUMA10 + UCT_SUMA11 + UCT_SUMA12;
				// The general total adds the quarter field and the three monthly fields, e.g. 100
				// + 50 + 0 + 25 = 175, so rows totalling 200 would offer 25.
				if (UCT_SUMA_KV4 != 0)
				{
					sumadb = suma4;
					if (suma4 != UCT_SUMA_KV4)
					{
						suma4 = suma4 - UCT_SUMA_KV4;
						if (!(bool)OznamOtazka("Chceš pokračovať ?", "Suma dokladov dane/poplatku " + AllTrim(Str(sumadb))
							+ " sa nerovná zaúčtovanej sume " + AllTrim(Str(UCT_SUMA_KV4))
							+ ", chceš zaúčtovať rozdiel " + AllTrim(Str(suma4)) + " ?"))
						{
							return __Usual._NIL;
						}
					}
					else
					{
						OZT("Upozornenie", "Suma dokladov dane/poplatku " + AllTrim(Str(sumadb)) + " sa rovná zaúčtovanej sume " +
							AllTrim(Str(UCT_SUMA_KV4)) + ", zaúčtovanie je blokované.");
						return __Usual._NIL;
					}
				}
			}
		}

		// suma4 here is either the full sum or the difference computed above.
		if (!(bool)this.ExportPredpisuMes(16, suma4, cKsK4, cPopisK4))
		{
			Send(oShellOkno, "Rollback");
			return __Usual._NIL;
		}
		// The list is refreshed only after a successful export, so the posted totals it shows
		// include the new posting.
		NaplnListViewUct();
		return __Usual._NIL;
	}
}
