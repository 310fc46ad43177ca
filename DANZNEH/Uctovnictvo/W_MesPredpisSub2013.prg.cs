/*
 * Two button handlers, btnJul and btnJun, take the selected row of oDCListViewDan7 or
 * oDCListViewDan6, compare its amount with an amount already booked in the UCT_ fields, and pass
 * either the full amount or the difference to ExportPredpisuMes. After a successful export each
 * handler calls CreatePrenosDoUctovnictva and then NastavRozdiel. A failed export instead sends
 * Rollback to oShellOkno and stops. The two methods differ only in the list view, the UCT_ fields
 * they read and the first argument (7 or 6) given to ExportPredpisuMes.
 */
using VO;
using XSharp;
using static XSharp.Core.Functions;
using static XSharp.RT.Functions;
using static UTILDZN.Functions;
using static Global.Functions;

public partial class W_MesPredpisSub2013 : DataWindow
{
	public virtual __Usual btnJul(params __Usual[] args)
	{
		ListViewItem oItem;
		__Float nSkutSuma;
		__Float nUctSuma = 0;
		string cUcet;
		string cKod;
		string cPopis;

		// An empty list stops here, before GetSelectedItem is used. If the list has rows but none
		// is selected, the as-cast yields null and the next check stops instead.
		if (oDCListViewDan7.ItemCount == 0)
		{
			OZT(new __Usual[] { "Upozornenie", "Žiadny predpis pre marec" });
			return __Usual._NIL;
		}

		oItem = __Usual.ToObject(oDCListViewDan7.GetSelectedItem()) as ListViewItem;

		if (oItem == null)
		{
			OZT(new __Usual[] { "Upozornenie", "Vyber konkrétnu položku pre prenos" });
			return __Usual._NIL;
		}

		nSkutSuma = (__Float)oItem.GetValue(ControlSymbols.Amount);
		cUcet = (string)oItem.GetValue(ControlSymbols.ConstantSymbol);
		cPopis = (string)oItem.GetValue(ControlSymbols.Description);
		cKod = (string)oItem.GetValue(ControlSymbols.FeeCode);

		// At returns 0 when the substring is absent, and Lower makes the match case-insensitive.
		// Any constant-symbol text containing "pokuta" in any case takes this branch and skips the
		// fee-code lookup below.
		if (At("pokuta", Lower(cUcet)) != 0)
		{
			// A stored amount of zero skips the comparison, so the full row amount is exported
			// without a prompt.
			if (UCT_POKUTA7 != 0)
			{
				if (nSkutSuma != UCT_POKUTA7)
				{
					// Only the difference is exported: a row amount of 150 against a stored 100
					// becomes 50, and 80 against 100 becomes -20. The prompt still shows the
					// original amount, read again from the item.
					nSkutSuma = nSkutSuma - UCT_POKUTA7;

					if (!OznamOtazka(new __Usual[] { "Chceš pokračovať ?", "Suma dokladov pokuty " + AllTrim(Str(oItem.GetValue(ControlSymbols.Amount))) + " sa nerovná zaúčtovanej sume " +
						AllTrim(Str(UCT_POKUTA7)) + ", chceš zaúčtovať rozdiel " + AllTrim(Str(nSkutSuma)) + " ?" }))
					{
						return __Usual._NIL;
					}
				}
				else
				{
					// Equal amounts leave nothing to book, so the handler shows a notice and
					// returns without exporting.
					OZT(new __Usual[] { "Upozornenie", "Suma dokladov pokuty " + AllTrim(Str(oItem.GetValue(ControlSymbols.Amount))) + " sa rovná zaúčtovanej sume " +
						AllTrim(Str(UCT_POKUTA7)) + ", zaúčtovanie je blokované." });

					return __Usual._NIL;
				}
			}
			if (!ExportPredpisuMes(7, nSkutSuma, cUcet, cPopis))
			{
				Send(oShellOkno, "Rollback");
				return __Usual._NIL;
			}

			CreatePrenosDoUctovnictva();
			NastavRozdiel();
			return __Usual._NIL;
		}

		// Codes other than the four listed leave nUctSuma at 0, so the check below is skipped and
		// the full row amount is exported.
		if (__StringEquals(cKod, "02"))
			nUctSuma = UCT_SUMA7_02;
		else if (__StringEquals(cKod, "31"))
			nUctSuma = UCT_SUMA7_31;
		else if (__StringEquals(cKod, "23"))
			nUctSuma = UCT_SUMA7_23;
		else if (__StringEquals(cKod, "24"))
			nUctSuma = UCT_SUMA7_24;

		if (nUctSuma != 0)
		{
			if (nSkutSuma != nUctSuma)
			{
				nSkutSuma = nSkutSuma - nUctSuma;
				if (!OznamOtazka(new __Usual[] { "Chceš pokračovať ?", "Suma dokladov dane/poplatku " + AllTrim(Str(oItem.GetValue(ControlSymbols.Amount))) + " sa nerovná zaúčtovanej sume " +
					AllTrim(Str(nUctSuma)) + ", chceš zaúčtovať rozdiel " + AllTrim(Str(nSkutSuma)) + " ?" }))
				{
					return __Usual._NIL;
				}
			}
			else
			{
				OZT(new __Usual[] { "Upozornenie", "Suma dokladov dane/poplatku " + AllTrim(Str(oItem.GetValue(ControlSymbols.Amount))) + " sa rovná zaúčtovanej sume " +
					AllTrim(Str(nUctSuma)) + ", zaúčtovanie je blokované." });
				return __Usual._NIL;
			}
		}

		// The transfer and NastavRozdiel run only after ExportPredpisuMes returns true. On false
		// the Rollback message is sent and both are skipped.
		if (!ExportPredpisuMes(7, nSkutSuma, cUcet, cPopis))
		{
			Send(oShellOkno, "Rollback");
			return __Usual._NIL;
		}
		CreatePrenosDoUctovnictva();

		NastavRozdiel();
		return __Usual._NIL;
	}

	public virtual __Usual btnJun(params __Usual[] args)
	{
		ListViewItem oItem;
		__Float nSkutSuma;
		__Float nUctSuma = 0;
		string cUcet;
		string cKod;
		string cPopis;

		if (oDCListViewDan6.ItemCount == 0)
		{
			OZT(new __Usual[] { "Upozornenie", "Žiadny predpis pre marec" });
			return __Usual._NIL;
		}

		oItem = __Usual.ToObject(oDCListViewDan6.GetSelectedItem()) as ListViewItem;

		if (oItem == null)
		{
			OZT(new __Usual[] { "Upozornenie", "Vyber konkrétnu položku pre prenos" });
			return __Usual._NIL;
		}

		nSkutSuma = (__Float)oItem.GetValue(ControlSymbols.Amount);
		cUcet = (string)oItem.GetValue(ControlSymbols.ConstantSymbol);
		cPopis = (string)oItem.GetValue(ControlSymbols.Description);
		cKod = (string)oItem.GetValue(ControlSymbols.FeeCode);

		// This is the same case-insensitive substring test as in btnJul, but the amount is
		// compared with UCT_POKUTA6.
		if (At("pokuta", Lower(cUcet)) != 0)
		{
			if (UCT_POKUTA6 != 0)
			{
				if (nSkutSuma != UCT_POKUTA6)
				{
					nSkutSuma = nSkutSuma - UCT_POKUTA6;

					if (!OznamOtazka(new __Usual[] { "Chceš pokračovať ?", "Suma dokladov pokuty " + AllTrim(Str(oItem.GetValue(ControlSymbols.Amount))) + " sa nerovná zaúčtovanej sume " +
						AllTrim(Str(UCT_POKUTA6)) + ", chceš zaúčtovať rozdiel " + AllTrim(Str(nSkutSuma)) + " ?" }))
					{
						return __Usual._NIL;
					}
				}
				else
				{
					OZT(new __Usual[] { "Upozornenie", "Suma dokladov pokuty " + AllTrim(Str(oItem.GetValue(ControlSymbols.Amount))) + " sa rovná zaúčtovanej sume " +
						AllTrim(Str(UCT_POKUTA6)) + ", zaúčtovanie je blokované." });

					return __Usual._NIL;
				}
			}
			if (!ExportPredpisuMes(6, nSkutSuma, cUcet, cPopis))
			{
				Send(oShellOkno, "Rollback");
				return __Usual._NIL;
			}

			CreatePrenosDoUctovnictva();

			NastavRozdiel();
			return __Usual._NIL;
		}

		// Fee codes map to the UCT_SUMA6_ fields here; unlisted codes again export the full
		// amount.
		if (__StringEquals(cKod, "02"))
			nUctSuma = UCT_SUMA6_02;
		else if (__StringEquals(cKod, "31"))
			nUctSuma = UCT_SUMA6_31;
		else if (__StringEquals(cKod, "23"))
			nUctSuma = UCT_SUMA6_23;
		else if (__StringEquals(cKod, "24"))
			nUctSuma = UCT_SUMA6_24;

		if (nUctSuma != 0)
		{
			if (nSkutSuma != nUctSuma)
			{
				nSkutSuma = nSkutSuma - nUctSuma;
				if (!OznamOtazka(new __Usual[] { "Chceš pokračovať ?", "Suma dokladov dane/poplatku " + AllTrim(Str(oItem.GetValue(ControlSymbols.Amount))) + " sa nerovná zaúčtovanej sume " +
					AllTrim(Str(nUctSuma)) + ", chceš zaúčtovať rozdiel " + AllTrim(Str(nSkutSuma)) + " ?" }))
				{
					return __Usual._NIL;
				}
			}
			else
			{
				OZT(new __Usual[] { "Upozornenie", "Suma dokladov dane/poplatku " + AllTrim(Str(oItem.GetValue(ControlSymbols.Amount))) + " sa rovná zaúčtovanej sume " +
					AllTrim(Str(nUctSuma)) + ", zaúčtovanie je blokované." });
				return __Usual._NIL;
			}
		}

		// 6 is passed here where btnJul passes 7; otherwise the export, rollback and transfer
		// order matches btnJul.
		if (!ExportPredpisuMes(6, nSkutSuma, cUcet, cPopis))
		{
			Send(oShellOkno, "Rollback");
			return __Usual._NIL;
		}
		CreatePrenosDoUctovnictva();

		NastavRozdiel();
		return __Usual._NIL;
	}
}
