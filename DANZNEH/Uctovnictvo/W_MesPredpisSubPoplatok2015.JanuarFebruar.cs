/*
 * Handles two buttons that post a selected January or February charge to accounting. Each handler
 * reads the amount, constant symbol and description of the selected list item and calls
 * ZauctovanyMesiac with the month number before it reads any posted total. The amount is then
 * compared with a posted total: a fine field when the symbol contains "pokuta", otherwise a
 * tax/fee field. With no posted total the full amount is exported. With a different total the user
 * may post the difference, and an equal total blocks posting. A failed export sends Rollback to
 * the shell window; a successful one calls CreatePrenosDoUctovnictva and then NastavRozdiel.
 */
using XSharp;
using VO;
using Core = XSharp.Core.Functions;
using RT = XSharp.RT.Functions;
using Util = UTILDZN.Functions;
using Glob = Global.Functions;

public partial class W_MesPredpisSubPoplatok2015 : DataWindow
{
	/// <summary>
	/// Posts the selected February item, using list 2, month number 2, UCT_POKUTA2 and
	/// UCT_SUMA2_02.
	/// </summary>
	public virtual __Usual btnFebruar(params __Usual[] k)
	{
		string ks, ksPopl, popis;
		__Float suma, uctSuma;
		ListViewItem oLV;

		// An empty list means no February charge exists, so nothing is read from the selection.
		if ((int)oDCListViewDan2.ItemCount == 0)
		{
			Util.OZT("Upozornenie", "Žiadny predpis pre február");
			return __Usual._NIL;
		}

		oLV = (ListViewItem)__Usual.ToObject(oDCListViewDan2.GetSelectedItem());
		// The list has rows but none is selected, so the user is asked to pick one.
		if (oLV == null)
		{
			Util.OZT("Upozornenie", "Vyber konkrétnu položku pre prenos");
			return __Usual._NIL;
		}
		else
		{
			suma = (__Float)oLV.GetValue(ControlSymbols.Amount);
			ks = (string)oLV.GetValue(ControlSymbols.ConstantSymbol);
			ZauctovanyMesiac(2, ks);
			popis = (string)oLV.GetValue(ControlSymbols._popis);
			ksPopl = (string)oLV.GetValue(ControlSymbols._kspopl);

			// At returns a position, so any nonzero value means "pokuta" occurs in the lowercased
			// symbol, for example "Pokuta-12".
			if (Core.At("pokuta", Core.Lower(ks)) != 0)
			{
				// A zero posted total means nothing was booked yet, so the comparison is skipped
				// and the full amount is exported.
				if (UCT_POKUTA2 != (__Float)0.0)
				{
					if (suma != UCT_POKUTA2)
					{
						// Only the difference is proposed: an item of 120 with 100 already posted
						// gives 20.
						suma = suma - UCT_POKUTA2;
						// The message re-reads Amount from the item because suma now holds the
						// difference.
						if (!(bool)Util.OznamOtazka("Chceš pokračovať ?", "Suma dokladov pokuty " + Core.AllTrim(RT.Str(oLV.GetValue(ControlSymbols.Amount))) + " sa nerovná zaúčtovanej sume " + Core.AllTrim(RT.Str(UCT_POKUTA2)) + ", chceš zaúčtovať rozdiel " + Core.AllTrim(RT.Str(suma)) + " ?"))
						{
							return __Usual._NIL;
						}
					}
					else
					{
						// An equal amount would post the same sum twice, so the handler stops
						// here.
						Util.OZT("Upozornenie", "Suma dokladov pokuty " + Core.AllTrim(RT.Str(oLV.GetValue(ControlSymbols.Amount))) + " sa rovná zaúčtovanej sume " + Core.AllTrim(RT.Str(UCT_POKUTA2)) + ", zaúčtovanie je blokované.");
						return __Usual._NIL;
					}
				}

				if (!(bool)ExportPredpisuMes(2, suma, ks, popis))
				{
					// The shell window is told to roll back so a failed export leaves nothing
					// half-posted.
					RT.Send(Glob.oShellOkno, "Rollback");
					return __Usual._NIL;
				}
				else
				{
					// The transfer is created only after a successful export, and NastavRozdiel
					// runs after it.
					CreatePrenosDoUctovnictva();
					NastavRozdiel();
				}
			}
			else
			{
				// Non-fine items are compared with the tax/fee total for February instead of the
				// fine total.
				uctSuma = UCT_SUMA2_02;
				if (uctSuma != (__Float)0.0)
				{
					if (suma != uctSuma)
					{
						// Same rule as for fines: an item of 50 with 30 posted proposes posting
						// 20.
						suma = suma - uctSuma;
						if (!(bool)Util.OznamOtazka("Chceš pokračovať ?", "Suma dokladov dane/poplatku " + Core.AllTrim(RT.Str(oLV.GetValue(ControlSymbols.Amount))) + " sa nerovná zaúčtovanej sume " + Core.AllTrim(RT.Str(uctSuma)) + ", chceš zaúčtovať rozdiel " + Core.AllTrim(RT.Str(suma)) + " ?"))
						{
							return __Usual._NIL;
						}
					}
					else
					{
						Util.OZT("Upozornenie", "Suma dokladov dane/poplatku " + Core.AllTrim(RT.Str(oLV.GetValue(ControlSymbols.Amount))) + " sa rovná zaúčtovanej sume " + Core.AllTrim(RT.Str(uctSuma)) + ", zaúčtovanie je blokované.");
						return __Usual._NIL;
					}
				}

				// Either the full amount or the confirmed difference is exported.
				if (!(bool)ExportPredpisuMes(2, suma, ks, popis))
				{
					RT.Send(Glob.oShellOkno, "Rollback");
					return __Usual._NIL;
				}
				else
				{
					CreatePrenosDoUctovnictva();
					NastavRozdiel();
				}
			}
		}

		return __Usual._NIL;
	}

	/// <summary>
	/// Mirrors btnFebruar for January, using list 1, month number 1, UCT_POKUTA1 and UCT_SUMA1_02.
	/// </summary>
	public virtual __Usual btnJanuar(params __Usual[] k)
	{
		string ks, ksPopl, popis;
		__Float suma, uctSuma;
		ListViewItem oLV;

		if ((int)oDCListViewDan1.ItemCount == 0)
		{
			Util.OZT("Upozornenie", "Žiadny predpis pre január");
			return __Usual._NIL;
		}

		oLV = (ListViewItem)__Usual.ToObject(oDCListViewDan1.GetSelectedItem());
		if (oLV == null)
		{
			Util.OZT("Upozornenie", "Vyber konkrétnu položku pre prenos");
			return __Usual._NIL;
		}
		else
		{
			suma = (__Float)oLV.GetValue(ControlSymbols.Amount);
			ks = (string)oLV.GetValue(ControlSymbols.ConstantSymbol);
			ZauctovanyMesiac(1, ks);
			ksPopl = (string)oLV.GetValue(ControlSymbols._kspopl);
			popis = (string)oLV.GetValue(ControlSymbols._popis);

			if (Core.At("pokuta", Core.Lower(ks)) != 0)
			{
				if (UCT_POKUTA1 != (__Float)0.0)
				{
					if (suma != UCT_POKUTA1)
					{
						// The difference, not the item amount, is what gets exported once the user
						// confirms.
						suma = suma - UCT_POKUTA1;
						if (!(bool)Util.OznamOtazka("Chceš pokračovať ?", "Suma dokladov pokuty " + Core.AllTrim(RT.Str(oLV.GetValue(ControlSymbols.Amount))) + " sa nerovná zaúčtovanej sume " + Core.AllTrim(RT.Str(UCT_POKUTA1)) + ", chceš zaúčtovať rozdiel " + Core.AllTrim(RT.Str(suma)) + " ?"))
						{
							return __Usual._NIL;
						}
					}
					else
					{
						Util.OZT("Upozornenie", "Suma dokladov pokuty " + Core.AllTrim(RT.Str(oLV.GetValue(ControlSymbols.Amount))) + " sa rovná zaúčtovanej sume " + Core.AllTrim(RT.Str(UCT_POKUTA1)) + ", zaúčtovanie je blokované.");
						return __Usual._NIL;
					}
				}

				if (!(bool)ExportPredpisuMes(1, suma, ks, popis))
				{
					RT.Send(Glob.oShellOkno, "Rollback");
					return __Usual._NIL;
				}
				else
				{
					CreatePrenosDoUctovnictva();
					NastavRozdiel();
				}
			}
			else
			{
				// Tax/fee items compare against UCT_SUMA1_02.
				uctSuma = UCT_SUMA1_02;
				if (uctSuma != (__Float)0.0)
				{
					if (suma != uctSuma)
					{
						suma = suma - uctSuma;
						if (!(bool)Util.OznamOtazka("Chceš pokračovať ?", "Suma dokladov dane/poplatku " + Core.AllTrim(RT.Str(oLV.GetValue(ControlSymbols.Amount))) + " sa nerovná zaúčtovanej sume " + Core.AllTrim(RT.Str(uctSuma)) + ", chceš zaúčtovať rozdiel " + Core.AllTrim(RT.Str(suma)) + " ?"))
						{
							return __Usual._NIL;
						}
					}
					else
					{
						Util.OZT("Upozornenie", "Suma dokladov dane/poplatku " + Core.AllTrim(RT.Str(oLV.GetValue(ControlSymbols.Amount))) + " sa rovná zaúčtovanej sume " + Core.AllTrim(RT.Str(uctSuma)) + ", zaúčtovanie je blokované.");
						return __Usual._NIL;
					}
				}

				if (!(bool)ExportPredpisuMes(1, suma, ks, popis))
				{
					// A failed January export is rolled back the same way as in February.
					RT.Send(Glob.oShellOkno, "Rollback");
					return __Usual._NIL;
				}
				else
				{
					CreatePrenosDoUctovnictva();
					NastavRozdiel();
				}
			}
		}

		return __Usual._NIL;
	}
}
