/*
 * Handles the third-quarter button by reading the items of three list views and choosing one
 * constant symbol, either from a selected item or, with no selection, from the lists' only kind of
 * item. It sums the matching amounts and compares the total with an amount already posted. It then
 * exports the total, or the difference after the user confirms it. A failed export is rolled back
 * through the shell window. A successful one is followed by CreatePrenosDoUctovnictva and
 * NastavRozdiel.
 */
using XSharp;
using VO;
using RT = XSharp.RT.Functions;
using Core = XSharp.Core.Functions;
using Util = UTILDZN.Functions;

public partial class W_MesPredpisSub2013 : DataWindow
{
	/// <summary>
	/// Returns NIL on every path; its effect is the messages shown, the export and the calls that
	/// follow it.
	/// </summary>
	[XSharp.Internal.ClipperCallingConvention(new string[] { })]
	public virtual __Usual btnKvartal3(params __Usual[] k)
	{
		__Float suma;
		__Float povodnaSuma;
		string vsDan = "";
		string vsPopis = "";
		string cRadky7 = "";
		string cRadky8 = "";
		int pocet;
		__Array zaznamy7;
		__Array zaznamy8;
		__Array zaznamy9;
		ListViewItem aworkitem;

		// When all three lists are empty there is nothing to post, so the method stops before
		// reading any items.
		if (oDCListViewDan7.ItemCount == 0 && oDCListViewDan8.ItemCount == 0 && oDCListViewDan9.ItemCount == 0)
		{
			Util.OZT("Upozornenie", "Žiadny predpis pre III. kvartál");
			return __Usual._NIL;
		}

		zaznamy7 = (__Array)oDCListViewDan7.GetAllItems();
		zaznamy8 = (__Array)oDCListViewDan8.GetAllItems();
		zaznamy9 = (__Array)oDCListViewDan9.GetAllItems();

		// The selection is looked up in list 7, then 8, then 9; the first list with a selected
		// item supplies the symbol and description, and later lists are skipped because vsDan is
		// no longer empty.
		aworkitem = (ListViewItem)(object)oDCListViewDan7.GetSelectedItem();

		if (aworkitem == null)
		{
			vsDan = "";
		}
		else
		{
			vsDan = (string)aworkitem.GetValue(ControlSymbols.ConstantSymbol);
			vsPopis = (string)aworkitem.GetValue(ControlSymbols._popis);
		}

		if (RT.Empty(vsDan))
		{
			aworkitem = (ListViewItem)(object)oDCListViewDan8.GetSelectedItem();
			if (aworkitem == null)
			{
				vsDan = "";
			}
			else
			{
				vsDan = (string)aworkitem.GetValue(ControlSymbols.ConstantSymbol);
				vsPopis = (string)aworkitem.GetValue(ControlSymbols._popis);
			}
		}

		if (RT.Empty(vsDan))
		{
			aworkitem = (ListViewItem)(object)oDCListViewDan9.GetSelectedItem();
			if (aworkitem == null)
			{
				vsDan = "";
			}
			else
			{
				vsDan = (string)aworkitem.GetValue(ControlSymbols.ConstantSymbol);
				vsPopis = (string)aworkitem.GetValue(ControlSymbols._popis);
			}
		}

		// With no selection, more than one item in any list is ambiguous and stops the method.
		if (RT.Empty(vsDan) && (oDCListViewDan7.ItemCount > 1 || oDCListViewDan8.ItemCount > 1 || oDCListViewDan9.ItemCount > 1))
		{
			Util.OZT("Upozornenie", "Kvartál obsahuje viac druhov predpisov - je nutné označiť jeden druh predpisu");
			return __Usual._NIL;
		}

		// From here on, each list holds at most one item; two single-item lists whose constant
		// symbols differ (inexact compare) are ambiguous too, and the pairs 7–8, 7–9 and 8–9 cover
		// every combination.
		if (RT.Empty(vsDan) && RT.Len(zaznamy7) == 1 && RT.Len(zaznamy8) == 1
			&& __Usual.__InexactNotEquals(RT.Send(zaznamy7[0], "GetValue", ControlSymbols.ConstantSymbol), RT.Send(zaznamy8[0], "GetValue", ControlSymbols.ConstantSymbol)))
		{
			Util.OZT("Upozornenie", "Kvartál obsahuje viac druhov predpisov - je nutné označiť jeden druh predpisu");
			return __Usual._NIL;
		}

		if (RT.Empty(vsDan) && RT.Len(zaznamy7) == 1 && RT.Len(zaznamy9) == 1
			&& __Usual.__InexactNotEquals(RT.Send(zaznamy7[0], "GetValue", ControlSymbols.ConstantSymbol), RT.Send(zaznamy9[0], "GetValue", ControlSymbols.ConstantSymbol)))
		{
			Util.OZT("Upozornenie", "Kvartál obsahuje viac druhov predpisov - je nutné označiť jeden druh predpisu");
			return __Usual._NIL;
		}

		if (RT.Empty(vsDan) && RT.Len(zaznamy8) == 1 && RT.Len(zaznamy9) == 1
			&& __Usual.__InexactNotEquals(RT.Send(zaznamy8[0], "GetValue", ControlSymbols.ConstantSymbol), RT.Send(zaznamy9[0], "GetValue", ControlSymbols.ConstantSymbol)))
		{
			Util.OZT("Upozornenie", "Kvartál obsahuje viac druhov predpisov - je nutné označiť jeden druh predpisu");
			return __Usual._NIL;
		}

		// Without a selection, every amount in the three lists is added; with one, only items
		// whose symbol inexactly equals vsDan are added, so items A 100, B 50 and A 20 with A
		// selected give 120.
		suma = 0;
		for (pocet = 1; pocet <= RT.Len(zaznamy7); pocet++)
		{
			if (RT.Empty(vsDan))
			{
				suma += (__Float)RT.Send(zaznamy7[pocet - 1], "GetValue", ControlSymbols.Amount);
			}
			else
			{
				if (__Usual.__InexactEquals(vsDan, RT.Send(zaznamy7[pocet - 1], "GetValue", ControlSymbols.ConstantSymbol)))
				{
					suma += (__Float)RT.Send(zaznamy7[pocet - 1], "GetValue", ControlSymbols.Amount);
				}
			}
		}

		for (pocet = 1; pocet <= RT.Len(zaznamy8); pocet++)
		{
			if (RT.Empty(vsDan))
			{
				suma += (__Float)RT.Send(zaznamy8[pocet - 1], "GetValue", ControlSymbols.Amount);
			}
			else
			{
				if (__Usual.__InexactEquals(vsDan, RT.Send(zaznamy8[pocet - 1], "GetValue", ControlSymbols.ConstantSymbol)))
				{
					suma += (__Float)RT.Send(zaznamy8[pocet - 1], "GetValue", ControlSymbols.Amount);
				}
			}
		}

		for (pocet = 1; pocet <= RT.Len(zaznamy9); pocet++)
		{
			if (RT.Empty(vsDan))
			{
				suma += (__Float)RT.Send(zaznamy9[pocet - 1], "GetValue", ControlSymbols.Amount);
			}
			else
			{
				if (__Usual.__InexactEquals(vsDan, RT.Send(zaznamy9[pocet - 1], "GetValue", ControlSymbols.ConstantSymbol)))
				{
					suma += (__Float)RT.Send(zaznamy9[pocet - 1], "GetValue", ControlSymbols.Amount);
				}
			}
		}

		// A zero total, such as a selection that matches nothing, stops the method.
		if (suma == 0)
		{
			Util.OZT("Upozornenie", "Žiadny predpis pre III. kvartál");
			return __Usual._NIL;
		}

		// Without a selection, the form's constant symbol and description, set from the quarter's
		// single item, are used for the export.
		if (RT.Empty(vsDan))
		{
			// JedinaPolozka must run before ConstantSymbol and P_POPIS are read on the next lines.
			Uctovnictvo.Functions.JedinaPolozka(this, "ConstantSymbol", zaznamy7, zaznamy8, zaznamy9);
			cRadky7 = ConstantSymbol;
			cRadky8 = P_POPIS;
		}
		else
		{
			cRadky7 = vsDan;
			cRadky8 = vsPopis;
		}

		// The symbol is lowercased before the substring test, so any casing matches; these symbols
		// are checked only against UCT_POKUTA_KV3.
		if (Core.At("pokuta", Core.Lower(cRadky7)) != 0)
		{
			// A zero posted amount skips the comparison, and the full total is exported.
			if (UCT_POKUTA_KV3 != 0)
			{
				povodnaSuma = suma;
				// When the amounts differ, the posted amount is subtracted and the user confirms
				// the difference, so 300 documented against 200 posted asks about 100; equal
				// amounts block posting.
				if (suma != UCT_POKUTA_KV3)
				{
					suma -= UCT_POKUTA_KV3;
					if (!(bool)Util.OznamOtazka("Chceš pokračovať ?", "Suma dokladov dane/poplatku " + Core.AllTrim(RT.Str(povodnaSuma)) + " sa nerovná zaúčtovanej sume " + Core.AllTrim(RT.Str(UCT_POKUTA_KV3)) + ", chceš zaúčtovať rozdiel " + Core.AllTrim(RT.Str(suma)) + " ?"))
					{
						return __Usual._NIL;
					}
				}
				else
				{
					Util.OZT("Upozornenie", "Suma dokladov dane/poplatku " + Core.AllTrim(RT.Str(povodnaSuma)) + " sa rovná zaúčtovanej sume " + Core.AllTrim(RT.Str(UCT_POKUTA_KV3)) + ", zaúčtovanie je blokované.");
					return __Usual._NIL;
				}
			}
		}
		else
		{
			// This local hides the field of the same name and adds to it what ZauctovaneMesiace
			// returns for this form, 7 and the chosen symbol.
			__Float UCT_SUMA_KV3 = this.UCT_SUMA_KV3 + Uctovnictvo.Functions.ZauctovaneMesiace(this, 7, cRadky7);
			if (UCT_SUMA_KV3 != 0)
			{
				povodnaSuma = suma;
				if (suma != UCT_SUMA_KV3)
				{
					suma -= UCT_SUMA_KV3;
					if (!(bool)Util.OznamOtazka("Chceš pokračovať ?", "Suma dokladov dane/poplatku " + Core.AllTrim(RT.Str(povodnaSuma)) + " sa nerovná zaúčtovanej sume " + Core.AllTrim(RT.Str(UCT_SUMA_KV3)) + ", chceš zaúčtovať rozdiel " + Core.AllTrim(RT.Str(suma)) + " ?"))
					{
						return __Usual._NIL;
					}
				}
				else
				{
					Util.OZT("Upozornenie", "Suma dokladov dane/poplatku " + Core.AllTrim(RT.Str(povodnaSuma)) + " sa rovná zaúčtovanej sume " + Core.AllTrim(RT.Str(UCT_SUMA_KV3)) + ", zaúčtovanie je blokované.");
					return __Usual._NIL;
				}
			}
		}

		// The export receives 15, the total or difference, the symbol and the description; a false
		// result sends Rollback to the shell window object and skips the calls below.
		if (!(bool)this.ExportPredpisuMes(15, suma, cRadky7, cRadky8))
		{
			RT.Send(new __Usual((object)Global.Functions.oShellOkno), "Rollback");
			return __Usual._NIL;
		}

		// These run only after a successful export, in this order.
		this.CreatePrenosDoUctovnictva();
		this.NastavRozdiel();

		return __Usual._NIL;
	}
}
