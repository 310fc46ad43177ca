using XSharp;
using VO;
using static XSharp.Core.Functions;
using static XSharp.RT.Functions;
using static UTILDZN.Functions;

partial class W_MesPredpisSub2019 : DataWindow
{
	/// <summary>
	/// Sends the selected March item (period 5) to accounting, posting only what has not yet been
	/// posted for it. Returns NIL on every path.
	/// </summary>
	public virtual __Usual btnMaj(params __Usual[] kMaj)
	{
		__Float mPredpis = 0, mSum;
		string cKS, cKSPopl, cPopis;

		if (oDCListViewDan5.ItemCount == 0)
		{
			OZT("Upozornenie", "Žiadny predpis pre marec");
			return __Usual._NIL;
		}
		ListViewItem oItem;
		oItem = (ListViewItem)(object)oDCListViewDan5.GetSelectedItem();
		if (oItem == null)
		{
			OZT("Upozornenie", "Vyber konkrétnu položku pre prenos");
			return __Usual._NIL;
		}
		else
		{
			mSum = (__Float)oItem.GetValue(ControlSymbols.Amount);
			cKS = (string)oItem.GetValue(ControlSymbols.ConstantSymbol);
			cPopis = (string)oItem.GetValue(ControlSymbols._popis);
			cKSPopl = (string)oItem.GetValue(ControlSymbols._kspopl);
			// Fines are detected by "pokuta" in the lowercased constant symbol and compared with
			// UCT_POKUTA5, not with the fee-code totals below.
			if (At("pokuta", Lower(cKS)) != 0)
			{
				// A zero posted total means nothing was posted yet, so the full item amount is
				// exported without a prompt.
				if (UCT_POKUTA5 != 0)
				{
					if (mSum != UCT_POKUTA5)
					{
						// Only the difference is posted, e.g. item 120 with 100 already posted
						// exports 20. A negative difference is exported too.
						mSum = mSum - UCT_POKUTA5;
						// The message re-reads the item amount because mSum now holds the
						// difference.
						if (!OznamOtazka("Chceš pokračovať ?", "Suma dokladov pokuty " + AllTrim(Str(oItem.GetValue(ControlSymbols.Amount))) + " sa nerovná zaúčtovanej sume " + AllTrim(Str(UCT_POKUTA5)) + ", chceš zaúčtovať rozdiel " + AllTrim(Str(mSum)) + " ?"))
						{
							return __Usual._NIL;
						}
					}
					else
					{
						OZT("Upozornenie", "Suma dokladov pokuty " + AllTrim(Str(oItem.GetValue(ControlSymbols.Amount))) + " sa rovná zaúčtovanej sume " + AllTrim(Str(UCT_POKUTA5)) + ", zaúčtovanie je blokované.");
						return __Usual._NIL;
					}
				}
				if (!ExportPredpisuMes(5, mSum, cKS, cPopis))
				{
					// A failed export rolls back through the shell window, and the transfer record
					// and difference update are skipped.
					Send(Global.Functions.oShellOkno, "Rollback");
					return __Usual._NIL;
				}
				CreatePrenosDoUctovnictva();
				NastavRozdiel();
				return __Usual._NIL;
			}
			else if (At("penále", Lower(cKS)) != 0)
			{
				if (UCT_PENALE5 != 0)
				{
					if (mSum != UCT_PENALE5)
					{
						mSum = mSum - UCT_PENALE5;
						if (!OznamOtazka("Chceš pokračovať ?", "Suma dokladov penále " + AllTrim(Str(oItem.GetValue(ControlSymbols.Amount))) + " sa nerovná zaúčtovanej sume " + AllTrim(Str(UCT_PENALE5)) + ", chceš zaúčtovať rozdiel " + AllTrim(Str(mSum)) + " ?"))
						{
							return __Usual._NIL;
						}
					}
					else
					{
						OZT("Upozornenie", "Suma dokladov penále " + AllTrim(Str(oItem.GetValue(ControlSymbols.Amount))) + " sa rovná zaúčtovanej sume " + AllTrim(Str(UCT_PENALE5)) + ", zaúčtovanie je blokované.");
						return __Usual._NIL;
					}
				}
				if (!ExportPredpisuMes(5, mSum, cKS, cPopis))
				{
					Send(Global.Functions.oShellOkno, "Rollback");
					return __Usual._NIL;
				}
				CreatePrenosDoUctovnictva();
				NastavRozdiel();
				return __Usual._NIL;
			}
			// Fee codes other than 02, 31, 23 and 24 leave mPredpis at zero, so the full amount is
			// exported without a comparison.
			if (cKSPopl == "02")
			{
				mPredpis = UCT_SUMA5_02;
			}
			else if (cKSPopl == "31")
			{
				mPredpis = UCT_SUMA5_31;
			}
			else if (cKSPopl == "23")
			{
				mPredpis = UCT_SUMA5_23;
			}
			else if (cKSPopl == "24")
			{
				mPredpis = UCT_SUMA5_24;
			}
			if (mPredpis != 0)
			{
				if (mSum != mPredpis)
				{
					mSum = mSum - mPredpis;
					if (!OznamOtazka("Chceš pokračovať ?", "Suma dokladov dane/poplatku " + AllTrim(Str(oItem.GetValue(ControlSymbols.Amount))) + " sa nerovná zaúčtovanej sume " + AllTrim(Str(mPredpis)) + ", chceš zaúčtovať rozdiel " + AllTrim(Str(mSum)) + " ?"))
					{
						return __Usual._NIL;
					}
				}
				else
				{
					OZT("Upozornenie", "Suma dokladov dane/poplatku " + AllTrim(Str(oItem.GetValue(ControlSymbols.Amount))) + " sa rovná zaúčtovanej sume " + AllTrim(Str(mPredpis)) + ", zaúčtovanie je blokované.");
					return __Usual._NIL;
				}
			}
			if (!ExportPredpisuMes(5, mSum, cKS, cPopis))
			{
				Send(Global.Functions.oShellOkno, "Rollback");
				return __Usual._NIL;
			}
			CreatePrenosDoUctovnictva();
			NastavRozdiel();
		}
		return __Usual._NIL;
	}
}
