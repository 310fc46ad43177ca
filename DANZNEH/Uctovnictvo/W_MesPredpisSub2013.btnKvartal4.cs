/*
 * Posts the fourth-quarter tax or fee prescription from this window's three list views into
 * accounting. It picks one kind of prescription, either from the first selected row found or from
 * the lists' single content, and sums the matching amounts. The sum is checked against what is
 * already posted for that symbol. An equal amount blocks posting, while a different one, after
 * confirmation, posts only the difference. Export follows, rolling back through the shell window
 * on failure.
 */
using XSharp;
using XSharp.Internal;
using VO;
using static XSharp.RT.Functions;
using static UTILDZN.Functions;
using Core = XSharp.Core.Functions;

public partial class W_MesPredpisSub2013 : VO.DataWindow
{
	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual btnKvartal4(params __Usual[] k)
	{
		__Float uctSuma = 0, rozdiel;
		string ks = "", popis = "", aks = "", apopis = "";
		// When all three lists are empty there is nothing to post, and the window is left
		// unchanged.
		if (oDCListViewDan10.ItemCount == 0 && oDCListViewDan11.ItemCount == 0 && oDCListViewDan12.ItemCount == 0)
		{
			OZT("Upozornenie", "Žiadny predpis pre IV. kvartál");
			return __Usual._NIL;
		}
		var aira = (__Array)oDCListViewDan10.GetAllItems();
		var aicc = (__Array)oDCListViewDan11.GetAllItems();
		var arcp = (__Array)oDCListViewDan12.GetAllItems();
		// Lists are consulted in the order Dan10, Dan11, Dan12. A later list is read only while
		// aks is still empty, so the first selected row found wins.
		var orow = (ListViewItem)__Usual.ToObject(oDCListViewDan10.GetSelectedItem());
		if (orow == null)
			aks = "";
		else
		{
			aks = (string)orow.GetValue(ControlSymbols.ConstantSymbol);
			apopis = (string)orow.GetValue(ControlSymbols._popis);
		}
		if (Empty(aks))
		{
			orow = (ListViewItem)__Usual.ToObject(oDCListViewDan11.GetSelectedItem());
			if (orow == null)
				aks = "";
			else
			{
				aks = (string)orow.GetValue(ControlSymbols.ConstantSymbol);
				apopis = (string)orow.GetValue(ControlSymbols._popis);
			}
		}
		if (Empty(aks))
		{
			orow = (ListViewItem)__Usual.ToObject(oDCListViewDan12.GetSelectedItem());
			if (orow == null)
				aks = "";
			else
			{
				aks = (string)orow.GetValue(ControlSymbols.ConstantSymbol);
				apopis = (string)orow.GetValue(ControlSymbols._popis);
			}
		}
		// With no selection, a list holding more than one row could mix symbols, so the user must
		// pick one.
		if (Empty(aks) && (oDCListViewDan10.ItemCount > 1 || oDCListViewDan11.ItemCount > 1 || oDCListViewDan12.ItemCount > 1))
		{
			OZT("Upozornenie", "Kvartál obsahuje viac druhov predpisov - je nutné označiť jeden druh predpisu");
			return __Usual._NIL;
		}
		// These three checks cover the remaining case with no selection, where two lists hold one
		// row each. Those rows must carry the same symbol to pass.
		if (Empty(aks) && Len(aira) == 1 && Len(aicc) == 1 && __Usual.__InexactNotEquals(Send(aira[0], "GetValue", ControlSymbols.ConstantSymbol), Send(aicc[0], "GetValue", ControlSymbols.ConstantSymbol)))
		{
			OZT("Upozornenie", "Kvartál obsahuje viac druhov predpisov - je nutné označiť jeden druh predpisu");
			return __Usual._NIL;
		}
		if (Empty(aks) && Len(aira) == 1 && Len(arcp) == 1 && __Usual.__InexactNotEquals(Send(aira[0], "GetValue", ControlSymbols.ConstantSymbol), Send(arcp[0], "GetValue", ControlSymbols.ConstantSymbol)))
		{
			OZT("Upozornenie", "Kvartál obsahuje viac druhov predpisov - je nutné označiť jeden druh predpisu");
			return __Usual._NIL;
		}
		if (Empty(aks) && Len(aicc) == 1 && Len(arcp) == 1 && __Usual.__InexactNotEquals(Send(aicc[0], "GetValue", ControlSymbols.ConstantSymbol), Send(arcp[0], "GetValue", ControlSymbols.ConstantSymbol)))
		{
			OZT("Upozornenie", "Kvartál obsahuje viac druhov predpisov - je nutné označiť jeden druh predpisu");
			return __Usual._NIL;
		}
		// The loops count from 1 and index with i - 1. With no selection every amount is summed.
		// Otherwise only rows whose symbol matches aks are summed: with symbol A selected over
		// rows A 100, B 50 and A 30, the total is 130.
		uctSuma = 0;
		for (var i = 1; i <= Len(aira); i++)
			if (Empty(aks))
				uctSuma += (__Float)Send(aira[i - 1], "GetValue", ControlSymbols.Amount);
			else
				if (__Usual.__InexactEquals(aks, Send(aira[i - 1], "GetValue", ControlSymbols.ConstantSymbol)))
					uctSuma += (__Float)Send(aira[i - 1], "GetValue", ControlSymbols.Amount);
		for (var i = 1; i <= Len(aicc); i++)
			if (Empty(aks))
				uctSuma += (__Float)Send(aicc[i - 1], "GetValue", ControlSymbols.Amount);
			else
				if (__Usual.__InexactEquals(aks, Send(aicc[i - 1], "GetValue", ControlSymbols.ConstantSymbol)))
					uctSuma += (__Float)Send(aicc[i - 1], "GetValue", ControlSymbols.Amount);
		for (var i = 1; i <= Len(arcp); i++)
			if (Empty(aks))
				uctSuma += (__Float)Send(arcp[i - 1], "GetValue", ControlSymbols.Amount);
			else
				if (__Usual.__InexactEquals(aks, Send(arcp[i - 1], "GetValue", ControlSymbols.ConstantSymbol)))
					uctSuma += (__Float)Send(arcp[i - 1], "GetValue", ControlSymbols.Amount);
		// A zero total stops the posting, including when positive and negative amounts cancel out.
		if (uctSuma == 0)
		{
			OZT("Upozornenie", "Žiadny predpis pre IV. kvartál");
			return __Usual._NIL;
		}
		// Without a selected row the window's symbol and description, set from the quarter's single item, are posted.
		if (Empty(aks))
		{
			Uctovnictvo.Functions.JedinaPolozka(this, "ConstantSymbol", aira, aicc, arcp);
			ks = ConstantSymbol;
			popis = P_POPIS;
		}
		else
		{
			ks = aks;
			popis = apopis;
		}
		// A symbol containing "pokuta" in any letter case is checked against UCT_POKUTA_KV4 alone.
		// When that field is zero, the full sum is posted without a prompt.
		if (Core.At("pokuta", Core.Lower(ks)) != 0)
		{
			if (UCT_POKUTA_KV4 != 0)
			{
				rozdiel = uctSuma;
				if (uctSuma != UCT_POKUTA_KV4)
				{
					uctSuma -= UCT_POKUTA_KV4;
					if (!OznamOtazka("Chceš pokračovať ?", "Suma dokladov dane/poplatku " + Core.AllTrim(Str(rozdiel)) + " sa nerovná zaúčtovanej sume " + Core.AllTrim(Str(UCT_POKUTA_KV4)) + ", chceš zaúčtovať rozdiel " + Core.AllTrim(Str(uctSuma)) + " ?"))
						return __Usual._NIL;
				}
				else
				{
					OZT("Upozornenie", "Suma dokladov dane/poplatku " + Core.AllTrim(Str(rozdiel)) + " sa rovná zaúčtovanej sume " + Core.AllTrim(Str(UCT_POKUTA_KV4)) + ", zaúčtovanie je blokované.");
					return __Usual._NIL;
				}
			}
		}
		else
		{
			// This local shadows the field and adds ZauctovaneMesiace for month 10 and this
			// symbol. For example, documents of 300 against 200 already posted ask whether to post
			// 100. Documents of 300 against 300 posted are blocked.
			__Float UCT_SUMA_KV4 = this.UCT_SUMA_KV4 + Uctovnictvo.Functions.ZauctovaneMesiace(this, 10, ks);
			if (UCT_SUMA_KV4 != 0)
			{
				rozdiel = uctSuma;
				if (uctSuma != UCT_SUMA_KV4)
				{
					uctSuma -= UCT_SUMA_KV4;
					if (!OznamOtazka("Chceš pokračovať ?", "Suma dokladov dane/poplatku " + Core.AllTrim(Str(rozdiel)) + " sa nerovná zaúčtovanej sume " + Core.AllTrim(Str(UCT_SUMA_KV4)) + ", chceš zaúčtovať rozdiel " + Core.AllTrim(Str(uctSuma)) + " ?"))
						return __Usual._NIL;
				}
				else
				{
					OZT("Upozornenie", "Suma dokladov dane/poplatku " + Core.AllTrim(Str(rozdiel)) + " sa rovná zaúčtovanej sume " + Core.AllTrim(Str(UCT_SUMA_KV4)) + ", zaúčtovanie je blokované.");
					return __Usual._NIL;
				}
			}
		}
		int lnrowc = 16;
		// By this point uctSuma may hold only the difference computed above.
		if (!ExportPredpisuMes(lnrowc, uctSuma, ks, popis))
		{
			// A failed export rolls back before returning, so the transfer and difference steps
			// are skipped.
			Send(Global.Functions.oShellOkno, "Rollback");
			return __Usual._NIL;
		}
		CreatePrenosDoUctovnictva();
		NastavRozdiel();
		return __Usual._NIL;
	}
}
