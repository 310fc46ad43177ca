/*
 * Posts one selected monthly charge from a list view to accounting, with one handler for May and
 * one for March that differ only in the list view, the month number and the posted-amount fields
 * they compare against. Each handler reads the selected item's amount, constant symbol and
 * description, then calls ZauctovanyMesiac. It then checks the amount against what is already
 * posted for that month: an equal amount blocks the transfer, a different one exports only the
 * difference after confirmation, and a zero posted amount exports the whole sum. A failed export
 * sends Rollback to oShellOkno; a successful one runs CreatePrenosDoUctovnictva and then
 * NastavRozdiel.
 */
using XSharp;
using VO;
using static UTILDZN.Functions;
using static Global.Functions;
using CoreFunctions = XSharp.Core.Functions;
using RuntimeFunctions = XSharp.RT.Functions;

public partial class W_MesPredpisSubPoplatok2015 : DataWindow
{
	/// <summary>
	/// Uses oDCListViewDan5, month 5 and the UCT_POKUTA5 / UCT_SUMA5_02 amounts, and returns NIL on
	/// every path.
	/// </summary>
	public virtual __Usual btnMaj(params __Usual[] args)
	{
		__Float nSum;
		string cKS = "";
		string cKSPopl = "";
		ListViewItem oLVI;

		string cPopis = "";

		if (oDCListViewDan5.ItemCount == 0)
		{
			OZT("Upozornenie", "Žiadny predpis pre máj");
			return __Usual._NIL;
		}
		// A null item means the list has rows but none is selected, so the user is asked to pick
		// one.
		oLVI = (ListViewItem)__Usual.ToObject(oDCListViewDan5.GetSelectedItem());
		if (oLVI == null)
		{
			OZT("Upozornenie", "Vyber konkrétnu položku pre prenos");
			return __Usual._NIL;
		}

		nSum = (__Float)oLVI.GetValue(ControlSymbols.Amount);
		cKS = (string)oLVI.GetValue(ControlSymbols.ConstantSymbol);
		// Called before any UCT_ amount below is compared, with the same month number later passed
		// to ExportPredpisuMes.
		ZauctovanyMesiac(5, cKS);
		cPopis = (string)oLVI.GetValue(ControlSymbols._popis);
		cKSPopl = (string)oLVI.GetValue(ControlSymbols._kspopl);

		// At returns a 1-based position or 0, and cKS is lowercased first, so a constant symbol
		// containing "pokuta" in any letter case takes this branch.
		if (CoreFunctions.At("pokuta", CoreFunctions.Lower(cKS)) != 0) // je to pokuta
		{
			if (UCT_POKUTA5 != 0)
			{
				if (nSum != UCT_POKUTA5)
				{
					// From here nSum holds only the difference. For example, an item amount of 120
					// with 100 posted gives nSum 20, and 20 is what gets exported. The message
					// therefore rereads Amount to show the full 120.
					nSum -= UCT_POKUTA5;
					if (!(bool)OznamOtazka("Chceš pokračovať ?", "Suma dokladov pokuty " + CoreFunctions.AllTrim(RuntimeFunctions.Str(oLVI.GetValue(ControlSymbols.Amount))) + " sa nerovná zaúčtovanej sume " + CoreFunctions.AllTrim(RuntimeFunctions.Str(UCT_POKUTA5)) + ", chceš zaúčtovať rozdiel " + CoreFunctions.AllTrim(RuntimeFunctions.Str(nSum)) + " ?"))
					{
						return __Usual._NIL;
					}
				}
				else
				{
					// Equal amounts leave nothing to post, so the handler returns without
					// exporting.
					OZT("Upozornenie", "Suma dokladov pokuty " + CoreFunctions.AllTrim(RuntimeFunctions.Str(oLVI.GetValue(ControlSymbols.Amount))) + " sa rovná zaúčtovanej sume " + CoreFunctions.AllTrim(RuntimeFunctions.Str(UCT_POKUTA5)) + ", zaúčtovanie je blokované.");
					return __Usual._NIL;
				}
			}

			// A false result stops before CreatePrenosDoUctovnictva runs and sends Rollback to
			// oShellOkno instead.
			if (!(bool)this.ExportPredpisuMes(5, nSum, cKS, cPopis))
			{
				RuntimeFunctions.Send(oShellOkno, "Rollback");
				return __Usual._NIL;
			}
		}
		else
		{
			// Same rule as the fine branch, but against UCT_SUMA5_02. When that value is 0, the
			// full item amount is exported without a prompt.
			if (UCT_SUMA5_02 != 0)
			{
				if (nSum != UCT_SUMA5_02)
				{
					nSum -= UCT_SUMA5_02;
					if (!(bool)OznamOtazka("Chceš pokračovať ?", "Suma dokladov dane/poplatku " + CoreFunctions.AllTrim(RuntimeFunctions.Str(oLVI.GetValue(ControlSymbols.Amount))) + " sa nerovná zaúčtovanej sume " + CoreFunctions.AllTrim(RuntimeFunctions.Str(UCT_SUMA5_02)) + ", chceš zaúčtovať rozdiel " + CoreFunctions.AllTrim(RuntimeFunctions.Str(nSum)) + " ?"))
					{
						return __Usual._NIL;
					}
				}
				else
				{
					OZT("Upozornenie", "Suma dokladov dane/poplatku " + CoreFunctions.AllTrim(RuntimeFunctions.Str(oLVI.GetValue(ControlSymbols.Amount))) + " sa rovná zaúčtovanej sume " + CoreFunctions.AllTrim(RuntimeFunctions.Str(UCT_SUMA5_02)) + ", zaúčtovanie je blokované.");
					return __Usual._NIL;
				}
			}

			if (!(bool)this.ExportPredpisuMes(5, nSum, cKS, cPopis))
			{
				RuntimeFunctions.Send(oShellOkno, "Rollback");
				return __Usual._NIL;
			}
		}
		// Reached only after a successful export. The transfer is created first, then
		// NastavRozdiel is called.
		this.CreatePrenosDoUctovnictva();
		this.NastavRozdiel();
		return __Usual._NIL;
	}

	/// <summary>
	/// Same flow as btnMaj for March, using oDCListViewDan3, month 3, and UCT_POKUTA3 /
	/// UCT_SUMA3_02.
	/// </summary>
	public virtual __Usual btnMarec(params __Usual[] args)
	{
		__Float nSum;
		string cKS = "";
		string cKSPopl = "";
		ListViewItem oLVI;

		string cPopis = "";

		if (oDCListViewDan3.ItemCount == 0)
		{
			OZT("Upozornenie", "Žiadny predpis pre marec");
			return __Usual._NIL;
		}
		oLVI = (ListViewItem)__Usual.ToObject(oDCListViewDan3.GetSelectedItem());
		if (oLVI == null)
		{
			OZT("Upozornenie", "Vyber konkrétnu položku pre prenos");
			return __Usual._NIL;
		}

		nSum = (__Float)oLVI.GetValue(ControlSymbols.Amount);
		cKS = (string)oLVI.GetValue(ControlSymbols.ConstantSymbol);
		// Month 3 here matches the month passed to both ExportPredpisuMes calls below.
		ZauctovanyMesiac(3, cKS);
		cPopis = (string)oLVI.GetValue(ControlSymbols._popis);
		cKSPopl = (string)oLVI.GetValue(ControlSymbols._kspopl);

		if (CoreFunctions.At("pokuta", CoreFunctions.Lower(cKS)) != 0) // je to pokuta
		{
			if (UCT_POKUTA3 != 0)
			{
				if (nSum != UCT_POKUTA3)
				{
					nSum -= UCT_POKUTA3;
					if (!(bool)OznamOtazka("Chceš pokračovať ?", "Suma dokladov pokuty " + CoreFunctions.AllTrim(RuntimeFunctions.Str(oLVI.GetValue(ControlSymbols.Amount))) + " sa nerovná zaúčtovanej sume " + CoreFunctions.AllTrim(RuntimeFunctions.Str(UCT_POKUTA3)) + ", chceš zaúčtovať rozdiel " + CoreFunctions.AllTrim(RuntimeFunctions.Str(nSum)) + " ?"))
					{
						return __Usual._NIL;
					}
				}
				else
				{
					OZT("Upozornenie", "Suma dokladov pokuty " + CoreFunctions.AllTrim(RuntimeFunctions.Str(oLVI.GetValue(ControlSymbols.Amount))) + " sa rovná zaúčtovanej sume " + CoreFunctions.AllTrim(RuntimeFunctions.Str(UCT_POKUTA3)) + ", zaúčtovanie je blokované.");
					return __Usual._NIL;
				}
			}

			if (!(bool)this.ExportPredpisuMes(3, nSum, cKS, cPopis))
			{
				RuntimeFunctions.Send(oShellOkno, "Rollback");
				return __Usual._NIL;
			}
		}
		else
		{
			if (UCT_SUMA3_02 != 0)
			{
				if (nSum != UCT_SUMA3_02)
				{
					// Example: an amount of 50 with 30 posted leaves nSum at 20. The prompt shows
					// 50, 30 and 20, and only 20 is exported.
					nSum -= UCT_SUMA3_02;
					if (!(bool)OznamOtazka("Chceš pokračovať ?", "Suma dokladov dane/poplatku " + CoreFunctions.AllTrim(RuntimeFunctions.Str(oLVI.GetValue(ControlSymbols.Amount))) + " sa nerovná zaúčtovanej sume " + CoreFunctions.AllTrim(RuntimeFunctions.Str(UCT_SUMA3_02)) + ", chceš zaúčtovať rozdiel " + CoreFunctions.AllTrim(RuntimeFunctions.Str(nSum)) + " ?"))
					{
						return __Usual._NIL;
					}
				}
				else
				{
					OZT("Upozornenie", "Suma dokladov dane/poplatku " + CoreFunctions.AllTrim(RuntimeFunctions.Str(oLVI.GetValue(ControlSymbols.Amount))) + " sa rovná zaúčtovanej sume " + CoreFunctions.AllTrim(RuntimeFunctions.Str(UCT_SUMA3_02)) + ", zaúčtovanie je blokované.");
					return __Usual._NIL;
				}
			}

			if (!(bool)this.ExportPredpisuMes(3, nSum, cKS, cPopis))
			{
				RuntimeFunctions.Send(oShellOkno, "Rollback");
				return __Usual._NIL;
			}
		}
		// Runs only when the export above succeeded, in the same order as in btnMaj.
		this.CreatePrenosDoUctovnictva();
		this.NastavRozdiel();
		return __Usual._NIL;
	}
}
