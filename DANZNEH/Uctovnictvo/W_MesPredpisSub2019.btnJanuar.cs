/*
 * Handles the January button by taking the selected row of oDCListViewDan1 and exporting its
 * amount through ExportPredpisuMes. The amount is checked against an already-posted total that
 * depends on the row's text and fee code. Equal totals block the export, and different totals
 * export only the difference after the user confirms. A failed export sends "Rollback" to
 * oShellOkno. A successful one calls CreatePrenosDoUctovnictva and then NastavRozdiel.
 */
using VO;
using XSharp;
using static UTILDZN.Functions;
using static XSharp.Core.Functions;
using static XSharp.RT.Functions;

public partial class W_MesPredpisSub2019 : DataWindow
{
	public virtual __Usual btnJanuar(params __Usual[] k)
	{
		// Starts at 0 so that a fee code outside 02, 31, 23 and 24 skips the comparison and
		// exports the full amount.
		__Float suma = 0;
		__Float sumaDokladov;
		string cUcet, kuKod, cPopis;
		ListViewItem aItems;

		// An empty list and a missing selection both return before any value is read from a row.
		if (oDCListViewDan1.ItemCount == 0)
		{
			OZT("Upozornenie", "Žiadny predpis pre január");
			return __Usual._NIL;
		}

		aItems = (ListViewItem)__Usual.ToObject(oDCListViewDan1.GetSelectedItem());
		if (aItems == null)
		{
			OZT("Upozornenie", "Vyber konkrétnu položku pre prenos");
			return __Usual._NIL;
		}

		sumaDokladov = (__Float)aItems.GetValue(ControlSymbols.Amount);
		cUcet = (string)aItems.GetValue(ControlSymbols.ConstantSymbol);
		kuKod = (string)aItems.GetValue(ControlSymbols.FeeCode);
		cPopis = (string)aItems.GetValue(ControlSymbols.Description);

		// The match is case-insensitive on the ConstantSymbol text, and "pokuta" is tested before
		// "penále", so text containing both takes this branch.
		if (At("pokuta", Lower(cUcet)) != 0)
		{
			// A posted total of 0 skips the check and exports the whole row amount without asking.
			if (UCT_POKUTA1 != 0)
			{
				if (sumaDokladov != UCT_POKUTA1)
				{
					// The amount is overwritten with the difference before the prompt, so, for
					// example, a row of 150 against a posted 100 exports 50.
					sumaDokladov = sumaDokladov - UCT_POKUTA1;
					if (!(bool)OznamOtazka("Chceš pokračovať ?", "Suma dokladov pokuty " + AllTrim(Str(aItems.GetValue(ControlSymbols.Amount))) + " sa nerovná zaúčtovanej sume " + AllTrim(Str(UCT_POKUTA1)) + ", chceš zaúčtovať rozdiel " + AllTrim(Str(sumaDokladov)) + " ?"))
					{
						return __Usual._NIL;
					}
				}
				else
				{
					OZT("Upozornenie", "Suma dokladov pokuty " + AllTrim(Str(aItems.GetValue(ControlSymbols.Amount))) + " sa rovná zaúčtovanej sume " + AllTrim(Str(UCT_POKUTA1)) + ", zaúčtovanie je blokované.");
					return __Usual._NIL;
				}
			}
			// The first argument is always 1 in this handler, and a false result triggers the
			// shell rollback.
			if (!(bool)this.ExportPredpisuMes(1, sumaDokladov, cUcet, cPopis))
			{
				Send(Global.Functions.oShellOkno, "Rollback");
				return __Usual._NIL;
			}
			// Runs only after a successful export, and NastavRozdiel follows it in every branch.
			CreatePrenosDoUctovnictva();
			NastavRozdiel();
		}
		else if (At("penále", Lower(cUcet)) != 0)
		{
			if (UCT_PENALE1 != 0)
			{
				if (sumaDokladov != UCT_PENALE1)
				{
					sumaDokladov = sumaDokladov - UCT_PENALE1;
					if (!(bool)OznamOtazka("Chceš pokračovať ?", "Suma dokladov penále " + AllTrim(Str(aItems.GetValue(ControlSymbols.Amount))) + " sa nerovná zaúčtovanej sume " + AllTrim(Str(UCT_PENALE1)) + ", chceš zaúčtovať rozdiel " + AllTrim(Str(sumaDokladov)) + " ?"))
					{
						return __Usual._NIL;
					}
				}
				else
				{
					OZT("Upozornenie", "Suma dokladov penále " + AllTrim(Str(aItems.GetValue(ControlSymbols.Amount))) + " sa rovná zaúčtovanej sume " + AllTrim(Str(UCT_PENALE1)) + ", zaúčtovanie je blokované.");
					return __Usual._NIL;
				}
			}
			if (!(bool)this.ExportPredpisuMes(1, sumaDokladov, cUcet, cPopis))
			{
				Send(Global.Functions.oShellOkno, "Rollback");
				return __Usual._NIL;
			}
			CreatePrenosDoUctovnictva();
			NastavRozdiel();
		}
		else
		{
			// The fee code picks which posted January total the amount is compared with.
			if (__StringEquals(kuKod, "02"))
			{
				suma = UCT_SUMA1_02;
			}
			else if (__StringEquals(kuKod, "31"))
			{
				suma = UCT_SUMA1_31;
			}
			else if (__StringEquals(kuKod, "23"))
			{
				suma = UCT_SUMA1_23;
			}
			else if (__StringEquals(kuKod, "24"))
			{
				suma = UCT_SUMA1_24;
			}
			if (suma != 0)
			{
				if (sumaDokladov != suma)
				{
					sumaDokladov = sumaDokladov - suma;
					if (!(bool)OznamOtazka("Chceš pokračovať ?", "Suma dokladov dane/poplatku " + AllTrim(Str(aItems.GetValue(ControlSymbols.Amount))) + " sa nerovná zaúčtovanej sume " + AllTrim(Str(suma)) + ", chceš zaúčtovať rozdiel " + AllTrim(Str(sumaDokladov)) + " ?"))
					{
						return __Usual._NIL;
					}
				}
				else
				{
					OZT("Upozornenie", "Suma dokladov dane/poplatku " + AllTrim(Str(aItems.GetValue(ControlSymbols.Amount))) + " sa rovná zaúčtovanej sume " + AllTrim(Str(suma)) + ", zaúčtovanie je blokované.");
					return __Usual._NIL;
				}
			}
			if (!(bool)this.ExportPredpisuMes(1, sumaDokladov, cUcet, cPopis))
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
