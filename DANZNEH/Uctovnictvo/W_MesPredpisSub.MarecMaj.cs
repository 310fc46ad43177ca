/*
 * Two button handlers transfer the selected row of a month's list view: btnMaj reads from
 * oDCListViewDan5 and btnMarec from oDCListViewDan3. Each reads the row's amount, constant symbol
 * and description. It then picks a UCT_ figure for that month by whether the symbol contains
 * "pokuta", "penále" or neither. When that figure is nonzero, an equal amount blocks the transfer
 * and a different amount sends only the difference after a yes/no prompt. ExportPredpisuMes then
 * receives the month number (5 or 3); on failure oShellOkno is rolled back, on success
 * NaplnListViewUct reloads the view. The two methods differ only in list view, UCT_ fields and
 * month number, so an edit to one must be repeated in the other.
 */
using XSharp;
using static XSharp.Core.Functions;
using static XSharp.RT.Functions;
using static UTILDZN.Functions;
using static Global.Functions;

public partial class W_MesPredpisSub : VO.DataWindow
{
    /// <summary>
    /// Handles the btnMaj button for month 5; returns NIL on every path, and success or failure
    /// shows only through messages, the export and the list refresh.
    /// </summary>
    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public virtual __Usual btnMaj(params __Usual[] k)
    {
        // Starts as the row amount and may become the difference from the UCT_ figure; this value,
        // not the row amount, goes to the export.
        __Float suma;
        string ks = "";
        string popis = "";
        VO.ListViewItem oItem;
        // An empty list stops the handler before GetSelectedItem is reached.
        if (oDCListViewDan5.ItemCount == 0)
        {
            OZT("Upozornenie", "Žiadny predpis pre máj");
            return __Usual._NIL;
        }
        // A non-empty list can still have no selected row, which the null check below turns into a
        // message.
        oItem = (VO.ListViewItem)__Usual.ToObject(oDCListViewDan5.GetSelectedItem());
        if (oItem == null)
        {
            OZT("Upozornenie", "Vyber konkrétnu položku pre prenos");
            return __Usual._NIL;
        }
        suma = (__Float)oItem.GetValue(ControlSymbols.Amount);
        ks = (string)oItem.GetValue(ControlSymbols.ConstantSymbol);
        popis = (string)oItem.GetValue(ControlSymbols.Description);

        // The symbol is lowercased, so the match ignores case; At returns 0 when the text is
        // absent. Because "pokuta" is tested first, a symbol containing both words takes this
        // branch.
        if (At("pokuta", Lower(ks)) > 0)
        {
            // A zero UCT_POKUTA5 skips the comparison, so the full row amount is exported without
            // a prompt.
            if (UCT_POKUTA5 != (__Float)0)
            {
                // The comparison is exact, so amounts that differ by any fraction count as
                // unequal.
                if (suma != UCT_POKUTA5)
                {
                    // Example: a row amount of 120 with UCT_POKUTA5 at 100 leaves suma at 20, and
                    // the prompt offers 20.
                    suma = suma - UCT_POKUTA5;
                    // The message re-reads the amount from the row, because suma already holds the
                    // difference; declining the prompt returns before any export.
                    if (!(bool)OznamOtazka("Chceš pokračovať ?", "Suma dokladov dane/poplatku " + AllTrim(Str(oItem.GetValue(ControlSymbols.Amount))) + " sa nerovná zaúčtovanej sume " + AllTrim(Str(UCT_POKUTA5)) + ", chceš zaúčtovať rozdiel " + AllTrim(Str(suma)) + " ?"))
                    {
                        return __Usual._NIL;
                    }
                }
                else
                {
                    // Equal amounts leave nothing to transfer, so the handler stops here.
                    OZT("Upozornenie", "Suma dokladov dane/poplatku " + AllTrim(Str(oItem.GetValue(ControlSymbols.Amount))) + " sa rovná zaúčtovanej sume " + AllTrim(Str(UCT_POKUTA5)) + ", zaúčtovanie je blokované.");
                    return __Usual._NIL;
                }
            }
        }
        else
        {
            // Checked only when "pokuta" was not found; it applies the same compare, prompt and
            // block steps to UCT_PENALE5.
            if (At("penále", Lower(ks)) > 0)
            {
                if (UCT_PENALE5 != (__Float)0)
                {
                    if (suma != UCT_PENALE5)
                    {
                        suma = suma - UCT_PENALE5;
                        if (!(bool)OznamOtazka("Chceš pokračovať ?", "Suma dokladov dane/poplatku " + AllTrim(Str(oItem.GetValue(ControlSymbols.Amount))) + " sa nerovná zaúčtovanej sume " + AllTrim(Str(UCT_PENALE5)) + ", chceš zaúčtovať rozdiel " + AllTrim(Str(suma)) + " ?"))
                        {
                            return __Usual._NIL;
                        }
                    }
                    else
                    {
                        OZT("Upozornenie", "Suma dokladov dane/poplatku " + AllTrim(Str(oItem.GetValue(ControlSymbols.Amount))) + " sa rovná zaúčtovanej sume " + AllTrim(Str(UCT_PENALE5)) + ", zaúčtovanie je blokované.");
                        return __Usual._NIL;
                    }
                }
            }
            else
            {
                // Any other symbol falls through to UCT_SUMA5 with the same rules.
                if (UCT_SUMA5 != (__Float)0)
                {
                    if (suma != UCT_SUMA5)
                    {
                        suma = suma - UCT_SUMA5;
                        if (!(bool)OznamOtazka("Chceš pokračovať ?", "Suma dokladov dane/poplatku " + AllTrim(Str(oItem.GetValue(ControlSymbols.Amount))) + " sa nerovná zaúčtovanej sume " + AllTrim(Str(UCT_SUMA5)) + ", chceš zaúčtovať rozdiel " + AllTrim(Str(suma)) + " ?"))
                        {
                            return __Usual._NIL;
                        }
                    }
                    else
                    {
                        OZT("Upozornenie", "Suma dokladov dane/poplatku " + AllTrim(Str(oItem.GetValue(ControlSymbols.Amount))) + " sa rovná zaúčtovanej sume " + AllTrim(Str(UCT_SUMA5)) + ", zaúčtovanie je blokované.");
                        return __Usual._NIL;
                    }
                }
            }
        }

        // The first argument is the month number; if the export returns false, Rollback is called
        // dynamically on oShellOkno, and the list is not refreshed.
        if (!(bool)ExportPredpisuMes(5, suma, ks, popis))
        {
            ((dynamic)oShellOkno).Rollback();
            return __Usual._NIL;
        }
        // Reloads the list only after a successful export, so it reflects what was just written.
        NaplnListViewUct();
        return __Usual._NIL;
    }

    /// <summary>
    /// Handles btnMarec with the same steps as btnMaj, but for month 3, using oDCListViewDan3 and
    /// the UCT_ fields that end in 3.
    /// </summary>
    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public virtual __Usual btnMarec(params __Usual[] k)
    {
        __Float suma;
        string ks = "";
        string popis = "";
        VO.ListViewItem oItem;
        // Uses the month-3 list view; the empty-list and no-selection checks work as in btnMaj.
        if (oDCListViewDan3.ItemCount == 0)
        {
            OZT("Upozornenie", "Žiadny predpis pre marec");
            return __Usual._NIL;
        }
        oItem = (VO.ListViewItem)__Usual.ToObject(oDCListViewDan3.GetSelectedItem());
        if (oItem == null)
        {
            OZT("Upozornenie", "Vyber konkrétnu položku pre prenos");
            return __Usual._NIL;
        }
        suma = (__Float)oItem.GetValue(ControlSymbols.Amount);
        ks = (string)oItem.GetValue(ControlSymbols.ConstantSymbol);
        popis = (string)oItem.GetValue(ControlSymbols.Description);

        // The branch order is the same as in btnMaj: "pokuta" first, then "penále", then UCT_SUMA3
        // for all other symbols.
        if (At("pokuta", Lower(ks)) > 0)
        {
            if (UCT_POKUTA3 != (__Float)0)
            {
                if (suma != UCT_POKUTA3)
                {
                    suma = suma - UCT_POKUTA3;
                    if (!(bool)OznamOtazka("Chceš pokračovať ?", "Suma dokladov dane/poplatku " + AllTrim(Str(oItem.GetValue(ControlSymbols.Amount))) + " sa nerovná zaúčtovanej sume " + AllTrim(Str(UCT_POKUTA3)) + ", chceš zaúčtovať rozdiel " + AllTrim(Str(suma)) + " ?"))
                    {
                        return __Usual._NIL;
                    }
                }
                else
                {
                    OZT("Upozornenie", "Suma dokladov dane/poplatku " + AllTrim(Str(oItem.GetValue(ControlSymbols.Amount))) + " sa rovná zaúčtovanej sume " + AllTrim(Str(UCT_POKUTA3)) + ", zaúčtovanie je blokované.");
                    return __Usual._NIL;
                }
            }
        }
        else
        {
            if (At("penále", Lower(ks)) > 0)
            {
                if (UCT_PENALE3 != (__Float)0)
                {
                    if (suma != UCT_PENALE3)
                    {
                        suma = suma - UCT_PENALE3;
                        if (!(bool)OznamOtazka("Chceš pokračovať ?", "Suma dokladov dane/poplatku " + AllTrim(Str(oItem.GetValue(ControlSymbols.Amount))) + " sa nerovná zaúčtovanej sume " + AllTrim(Str(UCT_PENALE3)) + ", chceš zaúčtovať rozdiel " + AllTrim(Str(suma)) + " ?"))
                        {
                            return __Usual._NIL;
                        }
                    }
                    else
                    {
                        OZT("Upozornenie", "Suma dokladov dane/poplatku " + AllTrim(Str(oItem.GetValue(ControlSymbols.Amount))) + " sa rovná zaúčtovanej sume " + AllTrim(Str(UCT_PENALE3)) + ", zaúčtovanie je blokované.");
                        return __Usual._NIL;
                    }
                }
            }
            else
            {
                if (UCT_SUMA3 != (__Float)0)
                {
                    if (suma != UCT_SUMA3)
                    {
                        suma = suma - UCT_SUMA3;
                        if (!(bool)OznamOtazka("Chceš pokračovať ?", "Suma dokladov dane/poplatku " + AllTrim(Str(oItem.GetValue(ControlSymbols.Amount))) + " sa nerovná zaúčtovanej sume " + AllTrim(Str(UCT_SUMA3)) + ", chceš zaúčtovať rozdiel " + AllTrim(Str(suma)) + " ?"))
                        {
                            return __Usual._NIL;
                        }
                    }
                    else
                    {
                        OZT("Upozornenie", "Suma dokladov dane/poplatku " + AllTrim(Str(oItem.GetValue(ControlSymbols.Amount))) + " sa rovná zaúčtovanej sume " + AllTrim(Str(UCT_SUMA3)) + ", zaúčtovanie je blokované.");
                        return __Usual._NIL;
                    }
                }
            }
        }

        // Passes month 3 to the same export; a false result triggers the same rollback, and the
        // list is not refreshed.
        if (!(bool)ExportPredpisuMes(3, suma, ks, popis))
        {
            ((dynamic)oShellOkno).Rollback();
            return __Usual._NIL;
        }
        NaplnListViewUct();
        return __Usual._NIL;
    }
}
