/*
 * Handles the first-quarter button: it gathers the rows of three list views and decides which
 * constant symbol to post. It totals the matching amounts and checks that total against the amount
 * already posted for the quarter. It then exports the result as period 13. A selected row in the
 * first list wins over the second list, and the second over the third. With no selection, every
 * row is summed under the default symbol. A failed export sends Rollback to the shell window; a
 * successful one is followed by CreatePrenosDoUctovnictva and NastavRozdiel.
 */
using XSharp;

public partial class W_MesPredpisSubPoplatok2015 : VO.DataWindow
{
	[XSharp.Internal.ClipperCallingConvention(new string[] { })]
	public virtual XSharp.__Usual btnKvartal1(params XSharp.__Usual[] k)
	{
		XSharp.__Float nSuma;
		XSharp.__Float nSumaDokladov;
		string cKs = "";
		string cPopisPredpisu = "";
		string cKsPre = "";
		string cPopis = "";
		XSharp.__Array aVyhl1, aVyhl2, aVyhl3;
		int i;
		VO.ListViewItem oItem;

		// Nothing can be posted when all three lists are empty, so the user is warned and the
		// method exits.
		if (oDCListViewDan1.ItemCount == 0 && oDCListViewDan2.ItemCount == 0 && oDCListViewDan3.ItemCount == 0)
		{
			UTILDZN.Functions.OZT("Upozornenie", "Žiadny predpis pre I. kvartál");
			return XSharp.__Usual._NIL;
		}
		aVyhl1 = (XSharp.__Array)oDCListViewDan1.GetAllItems();
		aVyhl2 = (XSharp.__Array)oDCListViewDan2.GetAllItems();
		aVyhl3 = (XSharp.__Array)oDCListViewDan3.GetAllItems();

		// treba rozyznat ci je predpis bezny, pokuta alebo penale
		oItem = (VO.ListViewItem)XSharp.__Usual.ToObject(oDCListViewDan1.GetSelectedItem());
		if (oItem == null)
		{
			cKsPre = "";
		}
		else
		{
			cKsPre = (string)oItem.GetValue(ControlSymbols.ConstantSymbol);
			cPopis = (string)oItem.GetValue(ControlSymbols._popis);
		}
		if (XSharp.RT.Functions.Empty(cKsPre))
		{
			oItem = (VO.ListViewItem)XSharp.__Usual.ToObject(oDCListViewDan2.GetSelectedItem());
			if (oItem == null)
			{
				cKsPre = "";
			}
			else
			{
				cKsPre = (string)oItem.GetValue(ControlSymbols.ConstantSymbol);
				cPopis = (string)oItem.GetValue(ControlSymbols._popis);
			}
		}
		if (XSharp.RT.Functions.Empty(cKsPre))
		{
			oItem = (VO.ListViewItem)XSharp.__Usual.ToObject(oDCListViewDan3.GetSelectedItem());
			if (oItem == null)
			{
				cKsPre = "";
			}
			else
			{
				cKsPre = (string)oItem.GetValue(ControlSymbols.ConstantSymbol);
				cPopis = (string)oItem.GetValue(ControlSymbols._popis);
			}
		}
		// ak je nastavenych viac "kvartalov" alebo jedne kvartal obsahuje viac typov predpisov blokujem export
		if (XSharp.RT.Functions.Empty(cKsPre) && (oDCListViewDan1.ItemCount > 1 || oDCListViewDan2.ItemCount > 1 || oDCListViewDan3.ItemCount > 1))
		{
			UTILDZN.Functions.OZT("Upozornenie", "Kvartál obsahuje viac druhov predpisov - je nutné označiť jeden druh predpisu");
			return XSharp.__Usual._NIL;
		}
		// ak je viacej pre jeden typ predpisu
		if (XSharp.RT.Functions.Empty(cKsPre) && XSharp.RT.Functions.Len(aVyhl1) == 1 && XSharp.RT.Functions.Len(aVyhl2) == 1
			&& XSharp.__Usual.__InexactNotEquals(XSharp.RT.Functions.Send(aVyhl1[0], "GetValue", ControlSymbols.ConstantSymbol), XSharp.RT.Functions.Send(aVyhl2[0], "GetValue", ControlSymbols.ConstantSymbol)))
		{
			UTILDZN.Functions.OZT("Upozornenie", "Kvartál obsahuje viac druhov predpisov - je nutné označiť jeden druh predpisu");
			return XSharp.__Usual._NIL;
		}
		// These pairwise checks fire only when both lists hold exactly one row and their symbols
		// differ. For example, list 1 holding one "A" row and list 3 holding one "B" row is
		// blocked. One row in list 1 with list 2 empty passes.
		if (XSharp.RT.Functions.Empty(cKsPre) && XSharp.RT.Functions.Len(aVyhl1) == 1 && XSharp.RT.Functions.Len(aVyhl3) == 1
			&& XSharp.__Usual.__InexactNotEquals(XSharp.RT.Functions.Send(aVyhl1[0], "GetValue", ControlSymbols.ConstantSymbol), XSharp.RT.Functions.Send(aVyhl3[0], "GetValue", ControlSymbols.ConstantSymbol)))
		{
			UTILDZN.Functions.OZT("Upozornenie", "Kvartál obsahuje viac druhov predpisov - je nutné označiť jeden druh predpisu");
			return XSharp.__Usual._NIL;
		}
		if (XSharp.RT.Functions.Empty(cKsPre) && XSharp.RT.Functions.Len(aVyhl2) == 1 && XSharp.RT.Functions.Len(aVyhl3) == 1
			&& XSharp.__Usual.__InexactNotEquals(XSharp.RT.Functions.Send(aVyhl2[0], "GetValue", ControlSymbols.ConstantSymbol), XSharp.RT.Functions.Send(aVyhl3[0], "GetValue", ControlSymbols.ConstantSymbol)))
		{
			UTILDZN.Functions.OZT("Upozornenie", "Kvartál obsahuje viac druhov predpisov - je nutné označiť jeden druh predpisu");
			return XSharp.__Usual._NIL;
		}

		// Without a selection, every row's Amount is added. With a selection, only rows whose
		// ConstantSymbol inexactly equals cKsPre count. The loops run from 1, so each element is
		// read at i - 1.
		nSuma = 0;
		for (i = 1; i <= XSharp.RT.Functions.Len(aVyhl1); i++)
		{
			if (XSharp.RT.Functions.Empty(cKsPre))
			{
				nSuma += (XSharp.__Float)XSharp.RT.Functions.Send(aVyhl1[i - 1], "GetValue", ControlSymbols.Amount);
			}
			else
			{
				if (XSharp.__Usual.__InexactEquals(cKsPre, XSharp.RT.Functions.Send(aVyhl1[i - 1], "GetValue", ControlSymbols.ConstantSymbol)))
				{
					nSuma += (XSharp.__Float)XSharp.RT.Functions.Send(aVyhl1[i - 1], "GetValue", ControlSymbols.Amount);
				}
			}
		}
		for (i = 1; i <= XSharp.RT.Functions.Len(aVyhl2); i++)
		{
			if (XSharp.RT.Functions.Empty(cKsPre))
			{
				nSuma += (XSharp.__Float)XSharp.RT.Functions.Send(aVyhl2[i - 1], "GetValue", ControlSymbols.Amount);
			}
			else
			{
				if (XSharp.__Usual.__InexactEquals(cKsPre, XSharp.RT.Functions.Send(aVyhl2[i - 1], "GetValue", ControlSymbols.ConstantSymbol)))
				{
					nSuma += (XSharp.__Float)XSharp.RT.Functions.Send(aVyhl2[i - 1], "GetValue", ControlSymbols.Amount);
				}
			}
		}
		for (i = 1; i <= XSharp.RT.Functions.Len(aVyhl3); i++)
		{
			if (XSharp.RT.Functions.Empty(cKsPre))
			{
				nSuma += (XSharp.__Float)XSharp.RT.Functions.Send(aVyhl3[i - 1], "GetValue", ControlSymbols.Amount);
			}
			else
			{
				if (XSharp.__Usual.__InexactEquals(cKsPre, XSharp.RT.Functions.Send(aVyhl3[i - 1], "GetValue", ControlSymbols.ConstantSymbol)))
				{
					nSuma += (XSharp.__Float)XSharp.RT.Functions.Send(aVyhl3[i - 1], "GetValue", ControlSymbols.Amount);
				}
			}
		}
		// A zero total stops here, for instance when no row matches the selected symbol or when
		// the amounts cancel out.
		if (nSuma == 0)
		{
			UTILDZN.Functions.OZT("Upozornenie", "Žiadny predpis pre I. kvartál");
			return XSharp.__Usual._NIL;
		}

		// Without a selection, the default P_KS and P_POPIS are used as the symbol and
		// description.
		if (XSharp.RT.Functions.Empty(cKsPre))
		{
			cKs = P_KS;
			cPopisPredpisu = P_POPIS;
		}
		else
		{
			cKs = cKsPre;
			cPopisPredpisu = cPopis;
		}
		// ZauctovanyMesiac runs with period 13 and the chosen symbol before the posted-amount
		// comparison below.
		ZauctovanyMesiac(13, cKs);
		// A symbol containing "pokuta" in any letter case is compared with UCT_POKUTA_KV1; any
		// other symbol is compared with UCT_SUMA_KV1. A posted amount of zero skips the
		// comparison, and the full total is exported.
		if (XSharp.Core.Functions.At("pokuta", XSharp.Core.Functions.Lower(cKs)) != 0)
		{
			if (UCT_POKUTA_KV1 != 0)
			{
				nSumaDokladov = nSuma;
				if (nSuma != UCT_POKUTA_KV1)
				{
					// Only the difference is exported. For example, documents totalling 500
					// against 300 already posted leave nSuma at 200, and the user must confirm
					// posting it; declining exits.
					nSuma -= UCT_POKUTA_KV1;
					if (!UTILDZN.Functions.OznamOtazka("Chceš pokračovať ?", "Suma dokladov dane/poplatku " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(nSumaDokladov)) + " sa nerovná zaúčtovanej sume " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(UCT_POKUTA_KV1)) + ", chceš zaúčtovať rozdiel " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(nSuma)) + " ?"))
					{
						return XSharp.__Usual._NIL;
					}
				}
				else
				{
					// When the totals are equal there is nothing left to post, so the export is
					// refused.
					UTILDZN.Functions.OZT("Upozornenie", "Suma dokladov dane/poplatku " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(nSumaDokladov)) + " sa rovná zaúčtovanej sume " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(UCT_POKUTA_KV1)) + ", zaúčtovanie je blokované.");
					return XSharp.__Usual._NIL;
				}
			}
		}
		else
		{
			if (UCT_SUMA_KV1 != 0)
			{
				nSumaDokladov = nSuma;
				if (nSuma != UCT_SUMA_KV1)
				{
					// Same difference rule as for the pokuta branch. For example, 1200 in
					// documents against 1000 posted asks the user to post 200.
					nSuma -= UCT_SUMA_KV1;
					if (!UTILDZN.Functions.OznamOtazka("Chceš pokračovať ?", "Suma dokladov dane/poplatku " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(nSumaDokladov)) + " sa nerovná zaúčtovanej sume " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(UCT_SUMA_KV1)) + ", chceš zaúčtovať rozdiel " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(nSuma)) + " ?"))
					{
						return XSharp.__Usual._NIL;
					}
				}
				else
				{
					// Equal totals block the export here as well.
					UTILDZN.Functions.OZT("Upozornenie", "Suma dokladov dane/poplatku " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(nSumaDokladov)) + " sa rovná zaúčtovanej sume " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(UCT_SUMA_KV1)) + ", zaúčtovanie je blokované.");
					return XSharp.__Usual._NIL;
				}
			}
		}
		// nSuma is now either the full total or the confirmed difference, exported under the same
		// period 13 as above.
		if (!ExportPredpisuMes(13, nSuma, cKs, cPopisPredpisu))
		{
			XSharp.RT.Functions.Send(Global.Functions.oShellOkno, "Rollback");
			return XSharp.__Usual._NIL;
		}
		// Both follow-up calls run only after a successful export.
		CreatePrenosDoUctovnictva();
		NastavRozdiel();
		return XSharp.__Usual._NIL;
	}
}
