/*
 * Moves the selected September entry from the list view into accounting. It reads the amount,
 * constant symbol and description from the chosen row. It then compares the amount with the
 * already-booked total for that kind of entry, which is chosen by searching the constant symbol
 * for "pokuta" or "penále". Depending on that comparison it blocks the posting, asks the user to
 * post only the difference, or posts the full amount. If the export fails, it sends Rollback to
 * the shell window. If it succeeds, it refills the accounting list.
 */
using VO;
using XSharp;
using XSharp.Internal;
using Core = XSharp.Core.Functions;
using RT = XSharp.RT.Functions;

public partial class W_MesPredpisSub : DataWindow
{
	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual btnSep(params __Usual[] k)
	{
		__Float    nSuma;
		string     cKS, cPopis;
		ListViewItem lvi;

		// An empty list warns the user and returns before GetSelectedItem is ever called.
		if (oDCListViewDan9.ItemCount == 0)
		{
			UTILDZN.Functions.OZT("Upozornenie", "Žiadny predpis pre september");
			return __Usual._NIL;
		}

		lvi = (ListViewItem)__Usual.ToObject(oDCListViewDan9.GetSelectedItem());
		if (lvi == null)
		{
			UTILDZN.Functions.OZT("Upozornenie", "Vyber konkrétnu položku pre prenos");
			return __Usual._NIL;
		}

		nSuma = (__Float)lvi.GetValue(ControlSymbols.Amount);
		cKS = (string)lvi.GetValue(ControlSymbols.ConstantSymbol);
		cPopis = (string)lvi.GetValue(ControlSymbols._popis);

		// The match ignores case because the symbol is lowercased first, and "pokuta" is tested
		// before "penále", so a symbol containing both words is handled as a fine.
		if (Core.At("pokuta", Core.Lower(cKS)) != 0)
		{
			if (UCT_POKUTA9 != (__Float)0)
			{
				// Example: amount 120 with 100 already booked leaves nSuma at 20, and the user is
				// asked to post that difference. Equal amounts block the posting, and a booked
				// total of zero skips the check so the full amount goes through.
				if (nSuma != UCT_POKUTA9)
				{
					nSuma -= UCT_POKUTA9;
					if (!UTILDZN.Functions.OznamOtazka("Chceš pokračovať ?", "Suma dokladov dane/poplatku " + Core.AllTrim(RT.Str(lvi.GetValue(ControlSymbols.Amount))) +
						" sa nerovná zaúčtovanej sume " + Core.AllTrim(RT.Str(UCT_POKUTA9)) + ", chceš zaúčtovať rozdiel " +
						Core.AllTrim(RT.Str(nSuma)) + " ?"))
					{
						return __Usual._NIL;
					}
				}
				else
				{
					UTILDZN.Functions.OZT("Upozornenie", "Suma dokladov dane/poplatku " + Core.AllTrim(RT.Str(lvi.GetValue(ControlSymbols.Amount))) +
						" sa rovná zaúčtovanej sume " + Core.AllTrim(RT.Str(UCT_POKUTA9)) + ", zaúčtovanie je blokované.");
					return __Usual._NIL;
				}
			}
		}
		else if (Core.At("penále", Core.Lower(cKS)) != 0)
		{
			if (UCT_PENALE9 != (__Float)0)
			{
				if (nSuma != UCT_PENALE9)
				{
					nSuma -= UCT_PENALE9;
					if (!UTILDZN.Functions.OznamOtazka("Chceš pokračovať ?", "Suma dokladov dane/poplatku " + Core.AllTrim(RT.Str(lvi.GetValue(ControlSymbols.Amount))) +
						" sa nerovná zaúčtovanej sume " + Core.AllTrim(RT.Str(UCT_PENALE9)) + ", chceš zaúčtovať rozdiel " +
						Core.AllTrim(RT.Str(nSuma)) + " ?"))
					{
						return __Usual._NIL;
					}
				}
				else
				{
					UTILDZN.Functions.OZT("Upozornenie", "Suma dokladov dane/poplatku " + Core.AllTrim(RT.Str(lvi.GetValue(ControlSymbols.Amount))) +
						" sa rovná zaúčtovanej sume " + Core.AllTrim(RT.Str(UCT_PENALE9)) + ", zaúčtovanie je blokované.");
					return __Usual._NIL;
				}
			}
		}
		else
		{
			if (UCT_SUMA9 != (__Float)0)
			{
				if (nSuma != UCT_SUMA9)
				{
					nSuma -= UCT_SUMA9;
					if (!UTILDZN.Functions.OznamOtazka("Chceš pokračovať ?", "Suma dokladov dane/poplatku " + Core.AllTrim(RT.Str(lvi.GetValue(ControlSymbols.Amount))) +
						" sa nerovná zaúčtovanej sume " + Core.AllTrim(RT.Str(UCT_SUMA9)) + ", chceš zaúčtovať rozdiel " +
						Core.AllTrim(RT.Str(nSuma)) + " ?"))
					{
						return __Usual._NIL;
					}
				}
				else
				{
					UTILDZN.Functions.OZT("Upozornenie", "Suma dokladov dane/poplatku " + Core.AllTrim(RT.Str(lvi.GetValue(ControlSymbols.Amount))) +
						" sa rovná zaúčtovanej sume " + Core.AllTrim(RT.Str(UCT_SUMA9)) + ", zaúčtovanie je blokované.");
					return __Usual._NIL;
				}
			}
		}

		// The 9 selects September. A false result makes the shell window roll back.
		if (!ExportPredpisuMes(9, nSuma, cKS, cPopis))
		{
			RT.Send(new __Usual((object)Global.Functions.oShellOkno), "Rollback");
			return __Usual._NIL;
		}

		// Runs only after a successful export.
		NaplnListViewUct();

		return __Usual._NIL;
	}
}
