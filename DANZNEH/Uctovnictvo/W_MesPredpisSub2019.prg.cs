/*
 * Posts the selected February assessment line from the second list view to accounting. It reads
 * the amount, constant symbol, description and fee symbol from the item. It then picks an
 * already-posted total: the "pokuta" or "penále" total if the constant symbol contains that word,
 * otherwise a total chosen by fee symbol. When that total is nonzero, an equal amount is blocked,
 * and a different amount posts only the difference after the user confirms. Export runs through
 * ExportPredpisuMes with month 2, followed by CreatePrenosDoUctovnictva and NastavRozdiel.
 */
using XSharp;
using VO;
using static XSharp.Core.Functions;
using static UTILDZN.Functions;

#pragma warning disable RCS1138, RCS1018, RCS1163, RCS1036
public partial class W_MesPredpisSub2019 : VO.DataWindow
{
	/// <summary>
	/// Always returns NIL, so callers learn the outcome only from the dialogs shown and the
	/// export's side effects.
	/// </summary>
	public virtual __Usual btnFebruar(params __Usual[] k)
	{
		__Float nSumaDoklad;
		__Float nSumaAUCT2 = default;
		string cKonSymbol, cXPARM, cPopis;

		ListViewItem oItem;

		if (oDCListViewDan2.ItemCount == 0)
		{
			OZT("Upozornenie", "Žiadny predpis pre február");
			return __Usual._NIL;
		}

		oItem = (ListViewItem)(object)oDCListViewDan2.GetSelectedItem();
		if (oItem == null)
		{
			OZT("Upozornenie", "Vyber konkrétnu položku pre prenos");
			return __Usual._NIL;
		}

		nSumaDoklad = (__Float)oItem.GetValue(ControlSymbols.Amount);
		cKonSymbol  = (string)oItem.GetValue(ControlSymbols.ConstantSymbol);
		cPopis      = (string)oItem.GetValue(ControlSymbols.Description);

		cXPARM      = (string)oItem.GetValue(ControlSymbols.FeeSymbol);

		// Matching is case-insensitive through Lower, and At returns 0 when the word is absent. A
		// symbol containing both words takes this branch because it is tested first.
		if (At("pokuta", Lower(cKonSymbol)) != 0)
		{
			if (UCT_POKUTA2 != (__Float)0)
			{
				if (nSumaDoklad != UCT_POKUTA2)
				{
					// For example, a document sum of 150 against a posted 100 leaves 50 to export.
					// The prompt still shows 150, because it reads the amount from the item again.
					nSumaDoklad = nSumaDoklad - UCT_POKUTA2;
					if (!(bool)OznamOtazka("Chceš pokračovať ?",
						"Suma dokladov pokuty " + AllTrim(XSharp.RT.Functions.Str(oItem.GetValue(ControlSymbols.Amount))) +
						" sa nerovná zaúčtovanej sume " + AllTrim(XSharp.RT.Functions.Str(UCT_POKUTA2)) +
						", chceš zaúčtovať rozdiel " + AllTrim(XSharp.RT.Functions.Str(nSumaDoklad)) + " ?"))
					{
						return __Usual._NIL;
					}
				}
				else
				{
					OZT("Upozornenie", "Suma dokladov pokuty " + AllTrim(XSharp.RT.Functions.Str(oItem.GetValue(ControlSymbols.Amount))) +
						" sa rovná zaúčtovanej sume " + AllTrim(XSharp.RT.Functions.Str(UCT_POKUTA2)) +
						", zaúčtovanie je blokované.");
					return __Usual._NIL;
				}
			}
			if (!(bool)this.ExportPredpisuMes(2, nSumaDoklad, cKonSymbol, cPopis))
			{
				// On export failure the shell window gets a Rollback message, and the transfer and
				// difference steps are skipped.
				XSharp.RT.Functions.Send(Global.Functions.oShellOkno, "Rollback");
				return __Usual._NIL;
			}
			CreatePrenosDoUctovnictva();
			NastavRozdiel();
		}
		else if (At("penále", Lower(cKonSymbol)) != 0)
		{
			if (UCT_PENALE2 != (__Float)0)
			{
				if (nSumaDoklad != UCT_PENALE2)
				{
					nSumaDoklad = nSumaDoklad - UCT_PENALE2;
					if (!(bool)OznamOtazka("Chceš pokračovať ?",
						"Suma dokladov pokuty " + AllTrim(XSharp.RT.Functions.Str(oItem.GetValue(ControlSymbols.Amount))) +
						" sa nerovná zaúčtovanej sume " + AllTrim(XSharp.RT.Functions.Str(UCT_PENALE2)) +
						", chceš zaúčtovať rozdiel " + AllTrim(XSharp.RT.Functions.Str(nSumaDoklad)) + " ?"))
					{
						return __Usual._NIL;
					}
				}
				else
				{
					OZT("Upozornenie", "Suma dokladov penále " + AllTrim(XSharp.RT.Functions.Str(oItem.GetValue(ControlSymbols.Amount))) +
						" sa rovná zaúčtovanej sume " + AllTrim(XSharp.RT.Functions.Str(UCT_PENALE2)) +
						", zaúčtovanie je blokované.");
					return __Usual._NIL;
				}
			}
			if (!(bool)this.ExportPredpisuMes(2, nSumaDoklad, cKonSymbol, cPopis))
			{
				XSharp.RT.Functions.Send(Global.Functions.oShellOkno, "Rollback");
				return __Usual._NIL;
			}
			CreatePrenosDoUctovnictva();
			NastavRozdiel();
		}
		else
		{
			// Only codes "02", "31", "23" and "24" select a posted total. Any other code leaves
			// nSumaAUCT2 at its zero default, so the full amount is exported without a comparison.
			if (cXPARM == "02")
			{
				nSumaAUCT2 = UCT_SUMA2_02;
			}
			else if (cXPARM == "31")
			{
				nSumaAUCT2 = UCT_SUMA2_31;
			}
			else if (cXPARM == "23")
			{
				nSumaAUCT2 = UCT_SUMA2_23;
			}
			else if (cXPARM == "24")
			{
				nSumaAUCT2 = UCT_SUMA2_24;
			}
			// A zero posted total skips both the block and the confirmation prompt.
			if (nSumaAUCT2 != (__Float)0)
			{
				if (nSumaDoklad != nSumaAUCT2)
				{
					nSumaDoklad = nSumaDoklad - nSumaAUCT2;
					if (!(bool)OznamOtazka("Chceš pokračovať ?",
						"Suma dokladov dane/poplatku " + AllTrim(XSharp.RT.Functions.Str(oItem.GetValue(ControlSymbols.Amount))) +
						" sa nerovná zaúčtovanej sume " + AllTrim(XSharp.RT.Functions.Str(nSumaAUCT2)) +
						", chceš zaúčtovať rozdiel " + AllTrim(XSharp.RT.Functions.Str(nSumaDoklad)) + " ?"))
					{
						return __Usual._NIL;
					}
				}
				else
				{
					OZT("Upozornenie", "Suma dokladov dane/poplatku " + AllTrim(XSharp.RT.Functions.Str(oItem.GetValue(ControlSymbols.Amount))) +
						" sa rovná zaúčtovanej sume " + AllTrim(XSharp.RT.Functions.Str(nSumaAUCT2)) +
						", zaúčtovanie je blokované.");
					return __Usual._NIL;
				}
			}
			if (!(bool)this.ExportPredpisuMes(2, nSumaDoklad, cKonSymbol, cPopis))
			{
				XSharp.RT.Functions.Send(Global.Functions.oShellOkno, "Rollback");
				return __Usual._NIL;
			}
			// These run only after a successful export, transfer first and then NastavRozdiel.
			CreatePrenosDoUctovnictva();
			NastavRozdiel();
		}

		return __Usual._NIL;
	}
}
