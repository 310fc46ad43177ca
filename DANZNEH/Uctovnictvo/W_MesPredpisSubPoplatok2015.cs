/*
 * Two button handlers, one for August and one for December, post the selected monthly prescription
 * row to accounting. Each reads the row's amount, constant symbol and description and calls
 * ZauctovanyMesiac for its month. It then compares the amount with a month-specific penalty or
 * tax/fee field. What gets exported is the full amount, or only the difference from that field, or
 * nothing. A failed ExportPredpisuMes sends "Rollback" to the shell window. A successful one is
 * followed by CreatePrenosDoUctovnictva and then NastavRozdiel.
 */
using XSharp;

partial class W_MesPredpisSubPoplatok2015
{
	public virtual __Usual btnAug(params __Usual[] args)
	{
		__Float nRozdiel;
		string cKS = "";
		string cVS = "";
		string cKontoSZ = "";

		// An empty August list only shows a warning and falls through to the final NIL return.
		if (oDCListViewDan8.ItemCount == 0)
		{
			UTILDZN.Functions.OZT("Upozornenie", "Žiadny predpis pre august");
		}
		else
		{
			VO.ListViewItem oItemAug;
			// A row must be selected explicitly, even when the list holds items; a null selection
			// aborts with a warning.
			oItemAug = (VO.ListViewItem)__Usual.ToObject(oDCListViewDan8.GetSelectedItem());
			if (oItemAug == null)
			{
				UTILDZN.Functions.OZT("Upozornenie", "Vyber konkrétnu položku pre prenos");
				return __Usual._NIL;
			}

			// nRozdiel starts as the full row amount and becomes the difference only when an
			// already-posted sum exists.
			nRozdiel = (__Float)oItemAug.GetValue(ControlSymbols.Amount);
			cKS = (string)oItemAug.GetValue(ControlSymbols.ConstantSymbol);
			// The UCT_ fields compared below are read only after this call returns.
			ZauctovanyMesiac(8, cKS);
			cKontoSZ = (string)oItemAug.GetValue(ControlSymbols.Description);
			cVS = (string)oItemAug.GetValue(ControlSymbols.FeeConstantSymbol);
			// At returns 0 when the substring is absent, so any constant symbol containing
			// "pokuta" in any letter case takes the penalty branch.
			if (XSharp.Core.Functions.At("pokuta", XSharp.Core.Functions.Lower(cKS)) != 0)
			{
				// A zero penalty sum means nothing is posted yet, and the full amount is exported
				// without asking.
				if (UCT_POKUTA8 != 0)
				{
					if (nRozdiel != UCT_POKUTA8)
					{
						// For example, an amount of 120 with 100 already posted exports 20. An
						// amount of 80 exports -20 once the user confirms.
						nRozdiel -= UCT_POKUTA8;
						if (!(bool)UTILDZN.Functions.OznamOtazka("Chceš pokračovať ?", "Suma dokladov pokuty " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(oItemAug.GetValue(ControlSymbols.Amount))) + " sa nerovná zaúčtovanej sume " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(UCT_POKUTA8)) + ", chceš zaúčtovať rozdiel " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(nRozdiel)) + " ?"))
						{
							return __Usual._NIL;
						}
					}
					else
					{
						// Equal sums mean the row is already fully posted, so the handler exits
						// without exporting.
						UTILDZN.Functions.OZT("Upozornenie", "Suma dokladov pokuty " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(oItemAug.GetValue(ControlSymbols.Amount))) + " sa rovná zaúčtovanej sume " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(UCT_POKUTA8)) + ", zaúčtovanie je blokované.");
						return __Usual._NIL;
					}
				}
				// The month number 8 is passed together with the possibly reduced nRozdiel.
				if (!(bool)this.ExportPredpisuMes(8, nRozdiel, cKS, cKontoSZ))
				{
					// On a failed export only the rollback message is sent, and no transfer record
					// is created.
					XSharp.RT.Functions.Send(Global.Functions.oShellOkno, "Rollback");
					return __Usual._NIL;
				}
				else
				{
					// The transfer record is created before NastavRozdiel runs.
					CreatePrenosDoUctovnictva();
					NastavRozdiel();
				}
			}
			else
			{
				// The non-penalty path follows the same rules, using the tax/fee sum UCT_SUMA8_02.
				if (UCT_SUMA8_02 != 0)
				{
					if (nRozdiel != UCT_SUMA8_02)
					{
						nRozdiel -= UCT_SUMA8_02;
						if (!(bool)UTILDZN.Functions.OznamOtazka("Chceš pokračovať ?", "Suma dokladov dane/poplatku " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(oItemAug.GetValue(ControlSymbols.Amount))) + " sa nerovná zaúčtovanej sume " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(UCT_SUMA8_02)) + ", chceš zaúčtovať rozdiel " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(nRozdiel)) + " ?"))
						{
							return __Usual._NIL;
						}
					}
					else
					{
						UTILDZN.Functions.OZT("Upozornenie", "Suma dokladov dane/poplatku " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(oItemAug.GetValue(ControlSymbols.Amount))) + " sa rovná zaúčtovanej sume " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(UCT_SUMA8_02)) + ", zaúčtovanie je blokované.");
						return __Usual._NIL;
					}
				}
				if (!(bool)this.ExportPredpisuMes(8, nRozdiel, cKS, cKontoSZ))
				{
					XSharp.RT.Functions.Send(Global.Functions.oShellOkno, "Rollback");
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
	/// Mirrors btnAug step for step, but uses the December list and passes month 12 with the
	/// UCT_POKUTA12 and UCT_SUMA12_02 fields.
	/// </summary>
	public virtual __Usual btnDec(params __Usual[] args)
	{
		__Float nRozdiel;
		string cKS = "";
		string cVS = "";
		string cKontoSZ = "";

		// An empty December list only shows a warning and returns NIL.
		if (oDCListViewDan12.ItemCount == 0)
		{
			UTILDZN.Functions.OZT("Upozornenie", "Žiadny predpis pre december");
		}
		else
		{
			VO.ListViewItem oItemDec;
			oItemDec = (VO.ListViewItem)__Usual.ToObject(oDCListViewDan12.GetSelectedItem());
			if (oItemDec == null)
			{
				UTILDZN.Functions.OZT("Upozornenie", "Vyber konkrétnu položku pre prenos");
				return __Usual._NIL;
			}

			nRozdiel = (__Float)oItemDec.GetValue(ControlSymbols.Amount);
			cKS = (string)oItemDec.GetValue(ControlSymbols.ConstantSymbol);
			ZauctovanyMesiac(12, cKS);
			cKontoSZ = (string)oItemDec.GetValue(ControlSymbols.Description);
			cVS = (string)oItemDec.GetValue(ControlSymbols.FeeConstantSymbol);
			// The penalty branch is chosen by a case-insensitive search for "pokuta" in the
			// constant symbol.
			if (XSharp.Core.Functions.At("pokuta", XSharp.Core.Functions.Lower(cKS)) != 0)
			{
				if (UCT_POKUTA12 != 0)
				{
					if (nRozdiel != UCT_POKUTA12)
					{
						// The already-posted penalty is subtracted before the prompt, so the
						// message shows the difference that will be exported.
						nRozdiel -= UCT_POKUTA12;
						if (!(bool)UTILDZN.Functions.OznamOtazka("Chceš pokračovať ?", "Suma dokladov pokuty " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(oItemDec.GetValue(ControlSymbols.Amount))) + " sa nerovná zaúčtovanej sume " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(UCT_POKUTA12)) + ", chceš zaúčtovať rozdiel " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(nRozdiel)) + " ?"))
						{
							return __Usual._NIL;
						}
					}
					else
					{
						UTILDZN.Functions.OZT("Upozornenie", "Suma dokladov pokuty " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(oItemDec.GetValue(ControlSymbols.Amount))) + " sa rovná zaúčtovanej sume " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(UCT_POKUTA12)) + ", zaúčtovanie je blokované.");
						return __Usual._NIL;
					}
				}
				// If the user confirmed, or nothing had been posted, the export runs with month
				// 12.
				if (!(bool)this.ExportPredpisuMes(12, nRozdiel, cKS, cKontoSZ))
				{
					XSharp.RT.Functions.Send(Global.Functions.oShellOkno, "Rollback");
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
				// A zero tax/fee sum lets the full December amount through unchanged.
				if (UCT_SUMA12_02 != 0)
				{
					if (nRozdiel != UCT_SUMA12_02)
					{
						nRozdiel -= UCT_SUMA12_02;
						if (!(bool)UTILDZN.Functions.OznamOtazka("Chceš pokračovať ?", "Suma dokladov dane/poplatku " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(oItemDec.GetValue(ControlSymbols.Amount))) + " sa nerovná zaúčtovanej sume " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(UCT_SUMA12_02)) + ", chceš zaúčtovať rozdiel " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(nRozdiel)) + " ?"))
						{
							return __Usual._NIL;
						}
					}
					else
					{
						UTILDZN.Functions.OZT("Upozornenie", "Suma dokladov dane/poplatku " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(oItemDec.GetValue(ControlSymbols.Amount))) + " sa rovná zaúčtovanej sume " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(UCT_SUMA12_02)) + ", zaúčtovanie je blokované.");
						return __Usual._NIL;
					}
				}
				// On failure a rollback is sent; on success the transfer record is created and the
				// difference is set.
				if (!(bool)this.ExportPredpisuMes(12, nRozdiel, cKS, cKontoSZ))
				{
					XSharp.RT.Functions.Send(Global.Functions.oShellOkno, "Rollback");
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
