/*
 * Handles the first-quarter action of the window. It gathers the items of three list views,
 * decides which constant symbol to book, totals the matching amounts and passes the total to
 * ExportPredpisuMes. A selected item in the first list, else the second, else the third, sets the
 * constant symbol and description; without a selection, the three lists together must hold a
 * single kind of prescription. The total is checked against an amount already booked:
 * UCT_POKUTA_KV1 when the symbol contains "pokuta", otherwise UCT_SUMA_KV1 plus ZauctovaneMesiace.
 * A failed export rolls back through oShellOkno; a successful one is followed by
 * CreatePrenosDoUctovnictva and NastavRozdiel.
 */
using XSharp;

public partial class W_MesPredpisSub2013 : VO.DataWindow
{
	/// <summary>
	/// Every exit returns NIL, so the warnings and the confirmation dialog are the only feedback
	/// the user gets.
	/// </summary>
	public virtual __Usual btnKvartal1(params __Usual[] args)
	{
		__Array aPolozky1, aPolozky2, aPolozky3;
		VO.ListViewItem oListViewItem;
		__Float nSuma, sumaPOSTBON;
		string cOznacenyKS = "";
		string cOznacenyPopis = "";
		string cKS = "";
		string cPopis = "";

		// Only a quarter whose three lists are all empty stops here. A quarter whose items exist
		// but total zero is caught later, at the nSuma check.
		if ((int)oDCListViewDan1.ItemCount == 0 && (int)oDCListViewDan2.ItemCount == 0 && (int)oDCListViewDan3.ItemCount == 0)
		{
			UTILDZN.Functions.OZT("Upozornenie", "Žiadny predpis pre I. kvartál");
			return __Usual._NIL;
		}

		aPolozky1 = (__Array)oDCListViewDan1.GetAllItems();
		aPolozky2 = (__Array)oDCListViewDan2.GetAllItems();
		aPolozky3 = (__Array)oDCListViewDan3.GetAllItems();

		oListViewItem = (VO.ListViewItem)(object)oDCListViewDan1.GetSelectedItem();
		if (oListViewItem == null)
		{
			cOznacenyKS = "";
		}
		else
		{
			cOznacenyKS = (string)oListViewItem.GetValue(ControlSymbols.ConstantSymbol);
			cOznacenyPopis = (string)oListViewItem.GetValue(ControlSymbols._popis);
		}
		// The next list is tried only while cOznacenyKS is still empty. A selected item whose
		// constant symbol is empty therefore counts as no selection, and the search moves on to
		// the following list.
		if (XSharp.RT.Functions.Empty(cOznacenyKS))
		{
			oListViewItem = (VO.ListViewItem)(object)oDCListViewDan2.GetSelectedItem();
			if (oListViewItem == null)
			{
				cOznacenyKS = "";
			}
			else
			{
				cOznacenyKS = (string)oListViewItem.GetValue(ControlSymbols.ConstantSymbol);
				cOznacenyPopis = (string)oListViewItem.GetValue(ControlSymbols._popis);
			}
		}
		if (XSharp.RT.Functions.Empty(cOznacenyKS))
		{
			oListViewItem = (VO.ListViewItem)(object)oDCListViewDan3.GetSelectedItem();
			if (oListViewItem == null)
			{
				cOznacenyKS = "";
			}
			else
			{
				cOznacenyKS = (string)oListViewItem.GetValue(ControlSymbols.ConstantSymbol);
				cOznacenyPopis = (string)oListViewItem.GetValue(ControlSymbols._popis);
			}
		}
		// Without a selection, a quarter is refused when any one list holds more than one item,
		// even if all of those items share one constant symbol.
		if (XSharp.RT.Functions.Empty(cOznacenyKS) && ((int)oDCListViewDan1.ItemCount > 1 || (int)oDCListViewDan2.ItemCount > 1 || (int)oDCListViewDan3.ItemCount > 1))
		{
			UTILDZN.Functions.OZT("Upozornenie", "Kvartál obsahuje viac druhov predpisov - je nutné označiť jeden druh predpisu");
			return __Usual._NIL;
		}
		// The three pair checks apply only to lists that hold exactly one item each, and an empty
		// list takes part in no comparison. For example, one item in lists 1 and 3 and none in
		// list 2 is caught only by the second check.
		if (XSharp.RT.Functions.Empty(cOznacenyKS) && XSharp.RT.Functions.Len(aPolozky1) == 1 && XSharp.RT.Functions.Len(aPolozky2) == 1 &&
			__Usual.__InexactNotEquals(XSharp.RT.Functions.Send(aPolozky1[0], "GetValue", ControlSymbols.ConstantSymbol), XSharp.RT.Functions.Send(aPolozky2[0], "GetValue", ControlSymbols.ConstantSymbol)))
		{
			UTILDZN.Functions.OZT("Upozornenie", "Kvartál obsahuje viac druhov predpisov - je nutné označiť jeden druh predpisu");
			return __Usual._NIL;
		}
		if (XSharp.RT.Functions.Empty(cOznacenyKS) && XSharp.RT.Functions.Len(aPolozky1) == 1 && XSharp.RT.Functions.Len(aPolozky3) == 1 &&
			__Usual.__InexactNotEquals(XSharp.RT.Functions.Send(aPolozky1[0], "GetValue", ControlSymbols.ConstantSymbol), XSharp.RT.Functions.Send(aPolozky3[0], "GetValue", ControlSymbols.ConstantSymbol)))
		{
			UTILDZN.Functions.OZT("Upozornenie", "Kvartál obsahuje viac druhov predpisov - je nutné označiť jeden druh predpisu");
			return __Usual._NIL;
		}
		if (XSharp.RT.Functions.Empty(cOznacenyKS) && XSharp.RT.Functions.Len(aPolozky2) == 1 && XSharp.RT.Functions.Len(aPolozky3) == 1 &&
			__Usual.__InexactNotEquals(XSharp.RT.Functions.Send(aPolozky2[0], "GetValue", ControlSymbols.ConstantSymbol), XSharp.RT.Functions.Send(aPolozky3[0], "GetValue", ControlSymbols.ConstantSymbol)))
		{
			UTILDZN.Functions.OZT("Upozornenie", "Kvartál obsahuje viac druhov predpisov - je nutné označiť jeden druh predpisu");
			return __Usual._NIL;
		}

		// With a selection, only items whose constant symbol matches cOznacenyKS under the
		// runtime's inexact equality are summed. Without one, every item's Amount is added. The
		// arrays are walked with a 1-based counter, hence i - 1.
		nSuma = (__Float)0;
		for (int i = 1; i <= XSharp.RT.Functions.Len(aPolozky1); i++)
		{
			if (XSharp.RT.Functions.Empty(cOznacenyKS))
			{
				nSuma = nSuma + (__Float)XSharp.RT.Functions.Send(aPolozky1[i - 1], "GetValue", ControlSymbols.Amount);
			}
			else
			{
				if (__Usual.__InexactEquals(cOznacenyKS, XSharp.RT.Functions.Send(aPolozky1[i - 1], "GetValue", ControlSymbols.ConstantSymbol)))
				{
					nSuma = nSuma + (__Float)XSharp.RT.Functions.Send(aPolozky1[i - 1], "GetValue", ControlSymbols.Amount);
				}
			}
		}
		for (int i = 1; i <= XSharp.RT.Functions.Len(aPolozky2); i++)
		{
			if (XSharp.RT.Functions.Empty(cOznacenyKS))
			{
				nSuma = nSuma + (__Float)XSharp.RT.Functions.Send(aPolozky2[i - 1], "GetValue", ControlSymbols.Amount);
			}
			else
			{
				if (__Usual.__InexactEquals(cOznacenyKS, XSharp.RT.Functions.Send(aPolozky2[i - 1], "GetValue", ControlSymbols.ConstantSymbol)))
				{
					nSuma = nSuma + (__Float)XSharp.RT.Functions.Send(aPolozky2[i - 1], "GetValue", ControlSymbols.Amount);
				}
			}
		}
		for (int i = 1; i <= XSharp.RT.Functions.Len(aPolozky3); i++)
		{
			if (XSharp.RT.Functions.Empty(cOznacenyKS))
			{
				nSuma = nSuma + (__Float)XSharp.RT.Functions.Send(aPolozky3[i - 1], "GetValue", ControlSymbols.Amount);
			}
			else
			{
				if (__Usual.__InexactEquals(cOznacenyKS, XSharp.RT.Functions.Send(aPolozky3[i - 1], "GetValue", ControlSymbols.ConstantSymbol)))
				{
					nSuma = nSuma + (__Float)XSharp.RT.Functions.Send(aPolozky3[i - 1], "GetValue", ControlSymbols.Amount);
				}
			}
		}
		// Zero can still occur when items exist, for instance when their amounts are zero or
		// cancel each other out.
		if (nSuma == (__Float)0)
		{
			UTILDZN.Functions.OZT("Upozornenie", "Žiadny predpis pre I. kvartál");
			return __Usual._NIL;
		}

		// Without a selection the quarter has one kind of prescription: the window's constant symbol
		// and description are set from its item.
		if (XSharp.RT.Functions.Empty(cOznacenyKS))
		{
			// JedinaPolozka receives the window, the property name and the three item arrays. cKS
			// and cPopis are then read back from ConstantSymbol and P_POPIS, so they depend on
			// what that call sets.
			Uctovnictvo.Functions.JedinaPolozka(this, "ConstantSymbol", aPolozky1, aPolozky2, aPolozky3);
			cKS = ConstantSymbol;
			cPopis = P_POPIS;
		}
		else
		{
			cKS = cOznacenyKS;
			cPopis = cOznacenyPopis;
		}
		// The symbol is lowercased before the search, so "Pokuta" or "POKUTA" anywhere in it also
		// takes this branch.
		if (XSharp.Core.Functions.At("pokuta", XSharp.Core.Functions.Lower(cKS)) != 0)
		{
			// A booked amount of zero skips the comparison and exports the full total. sumaPOSTBON
			// keeps the original total for the messages. Example: documents 150 and booked 100
			// gives a prompt offering 50; documents 100 and booked 100 is blocked.
			if (UCT_POKUTA_KV1 != (__Float)0)
			{
				sumaPOSTBON = nSuma;
				if (nSuma != UCT_POKUTA_KV1)
				{
					nSuma = nSuma - UCT_POKUTA_KV1;
					if (!(bool)UTILDZN.Functions.OznamOtazka("Chceš pokračovať ?",
						"Suma dokladov dane/poplatku " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(sumaPOSTBON)) + " sa nerovná zaúčtovanej sume " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(UCT_POKUTA_KV1)) + ", chceš zaúčtovať rozdiel " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(nSuma)) + " ?"))
					{
						return __Usual._NIL;
					}
				}
				else
				{
					UTILDZN.Functions.OZT("Upozornenie",
						"Suma dokladov dane/poplatku " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(sumaPOSTBON)) + " sa rovná zaúčtovanej sume " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(UCT_POKUTA_KV1)) + ", zaúčtovanie je blokované.");
					return __Usual._NIL;
				}
			}
		}
		else
		{
			// This local shadows the field. It holds the field's value plus what ZauctovaneMesiace
			// returns for 1 and cKS, and the field itself is left unchanged.
			__Float UCT_SUMA_KV1 = this.UCT_SUMA_KV1 + Uctovnictvo.Functions.ZauctovaneMesiace(this, 1, cKS);
			if (UCT_SUMA_KV1 != (__Float)0)
			{
				sumaPOSTBON = nSuma;
				if (nSuma != UCT_SUMA_KV1)
				{
					nSuma = nSuma - UCT_SUMA_KV1;
					if (!(bool)UTILDZN.Functions.OznamOtazka("Chceš pokračovať ?",
						"Suma dokladov dane/poplatku " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(sumaPOSTBON)) + " sa nerovná zaúčtovanej sume " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(UCT_SUMA_KV1)) + ", chceš zaúčtovať rozdiel " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(nSuma)) + " ?"))
					{
						return __Usual._NIL;
					}
				}
				else
				{
					UTILDZN.Functions.OZT("Upozornenie",
						"Suma dokladov dane/poplatku " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(sumaPOSTBON)) + " sa rovná zaúčtovanej sume " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(UCT_SUMA_KV1)) + ", zaúčtovanie je blokované.");
					return __Usual._NIL;
				}
			}
		}

		// nSuma is either the full total or the difference left after the booked amount. A false
		// result rolls back through the shell window and skips the two follow-up calls.
		if (!(bool)ExportPredpisuMes(13, nSuma, cKS, cPopis))
		{
			XSharp.RT.Functions.Send(new __Usual((object)Global.Functions.oShellOkno), "Rollback");
			return __Usual._NIL;
		}
		// These two calls run only after a successful export, and in this order.
		CreatePrenosDoUctovnictva();
		NastavRozdiel();

		return __Usual._NIL;
	}
}
