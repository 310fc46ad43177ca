/*
 * Each month button runs one shared transfer routine, which finds that month's list control and
 * posted totals by building field names from the month number at run time. The routine reads the
 * selected item's amount, constant symbol, description and fee code. It picks a posted total by
 * category: fine, penalty, or one of four fee codes. It then blocks a repeat posting, offers the
 * difference, or passes the full amount to ExportPredpisuMes. A successful export is followed by
 * CreatePrenosDoUctovnictva and then NastavRozdiel; a failed one sends "Rollback" to the shell
 * window.
 */
using XSharp;
using VO;
using static XSharp.Core.Functions;
using static XSharp.RT.Functions;
using static UTILDZN.Functions;

partial class W_MesPredpisSub2019 : DataWindow
{
	/// <summary>
	/// The month name appears only in messages; the number selects the fields, e.g. 4 reads
	/// oDCListViewDan4, UCT_POKUTA4 and UCT_PENALE4.
	/// </summary>
	public virtual __Usual btnApril(params __Usual[] k) => PrenosMesiaca(4, "apríl");
	public virtual __Usual btnMaj(params __Usual[] kMaj) => PrenosMesiaca(5, "máj");
	public virtual __Usual btnSep(params __Usual[] k) => PrenosMesiaca(9, "september");

	/// <summary>
	/// Sends the selected item of month nMes (its list oDCListViewDan and posted sums UCT_POKUTA, UCT_PENALE,
	/// UCT_SUMAnMes_xx) to accounting, posting only what has not yet been posted for it. Returns NIL on every path.
	/// </summary>
	private __Usual PrenosMesiaca(int nMes, string cMes)
	{
		// mPredpis stays 0 unless the fee code is one of the four listed below, so any other code
		// exports the full amount with no comparison.
		__Float mPredpis = 0, mSum;
		string cKS, cKSPopl, cPopis;
		// Field lookup by name is resolved only at run time, so a month without matching fields
		// fails here rather than at compile time.
		var oDCListViewDan = (ListView)IVarGet(this, "oDCListViewDan" + nMes);
		__Float UCT_POKUTA = (__Float)IVarGet(this, "UCT_POKUTA" + nMes), UCT_PENALE = (__Float)IVarGet(this, "UCT_PENALE" + nMes);

		if (oDCListViewDan.ItemCount == 0)
		{
			OZT("Upozornenie", "Žiadny predpis pre " + cMes);
			return __Usual._NIL;
		}
		ListViewItem oItem;
		oItem = (ListViewItem)(object)oDCListViewDan.GetSelectedItem();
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
			// UCT_POKUTA, not with the fee-code totals below.
			if (At("pokuta", Lower(cKS)) != 0)
			{
				// A zero posted total skips the comparison, and the whole item amount is exported.
				if (UCT_POKUTA != 0)
				{
					if (mSum != UCT_POKUTA)
					{
						// Worked example: item 150 against posted 100 leaves mSum 50, exported
						// only if OznamOtazka returns true; equal sums stop without exporting.
						mSum = mSum - UCT_POKUTA;
						if (!OznamOtazka("Chceš pokračovať ?", "Suma dokladov pokuty " + AllTrim(Str(oItem.GetValue(ControlSymbols.Amount))) + " sa nerovná zaúčtovanej sume " + AllTrim(Str(UCT_POKUTA)) + ", chceš zaúčtovať rozdiel " + AllTrim(Str(mSum)) + " ?"))
						{
							return __Usual._NIL;
						}
					}
					else
					{
						OZT("Upozornenie", "Suma dokladov pokuty " + AllTrim(Str(oItem.GetValue(ControlSymbols.Amount))) + " sa rovná zaúčtovanej sume " + AllTrim(Str(UCT_POKUTA)) + ", zaúčtovanie je blokované.");
						return __Usual._NIL;
					}
				}
				// Because "pokuta" is tested first, a symbol containing both words takes this
				// branch.
				if (!ExportPredpisuMes(nMes, mSum, cKS, cPopis))
				{
					Send(Global.Functions.oShellOkno, "Rollback");
					return __Usual._NIL;
				}
				CreatePrenosDoUctovnictva();
				NastavRozdiel();
				return __Usual._NIL;
			}
			else if (At("penále", Lower(cKS)) != 0)
			{
				// Penalties follow the fine rules, compared against UCT_PENALE instead.
				if (UCT_PENALE != 0)
				{
					if (mSum != UCT_PENALE)
					{
						mSum = mSum - UCT_PENALE;
						if (!OznamOtazka("Chceš pokračovať ?", "Suma dokladov penále " + AllTrim(Str(oItem.GetValue(ControlSymbols.Amount))) + " sa nerovná zaúčtovanej sume " + AllTrim(Str(UCT_PENALE)) + ", chceš zaúčtovať rozdiel " + AllTrim(Str(mSum)) + " ?"))
						{
							return __Usual._NIL;
						}
					}
					else
					{
						OZT("Upozornenie", "Suma dokladov penále " + AllTrim(Str(oItem.GetValue(ControlSymbols.Amount))) + " sa rovná zaúčtovanej sume " + AllTrim(Str(UCT_PENALE)) + ", zaúčtovanie je blokované.");
						return __Usual._NIL;
					}
				}
				if (!ExportPredpisuMes(nMes, mSum, cKS, cPopis))
				{
					Send(Global.Functions.oShellOkno, "Rollback");
					return __Usual._NIL;
				}
				CreatePrenosDoUctovnictva();
				NastavRozdiel();
				return __Usual._NIL;
			}
			if (cKSPopl == "02" || cKSPopl == "31" || cKSPopl == "23" || cKSPopl == "24")
			{
				// The name is built as, e.g., UCT_SUMA4_02 for month 4 and fee code "02".
				mPredpis = (__Float)IVarGet(this, "UCT_SUMA" + nMes + "_" + cKSPopl);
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
			// The order matters: a failed export returns before CreatePrenosDoUctovnictva and
			// NastavRozdiel can run.
			if (!ExportPredpisuMes(nMes, mSum, cKS, cPopis))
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
