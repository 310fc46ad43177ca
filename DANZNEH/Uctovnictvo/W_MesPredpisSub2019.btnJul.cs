/*
 * Handles the July button on a monthly-assessment window: it takes the item selected in the July
 * list view, decides from its constant symbol whether it is a "pokuta", a "penále" or an ordinary
 * item keyed by fee code, and compares its amount with the matching already-posted July field
 * (UCT_POKUTA7, UCT_PENALE7, UCT_SUMA7_xx). An equal non-zero posted amount blocks the transfer. A
 * different one offers to post only the difference. Zero posts the full amount. The amount then
 * goes to ExportPredpisuMes for month 7, followed by CreatePrenosDoUctovnictva and NastavRozdiel
 * on success, or by Rollback on failure.
 */
using XSharp;
using VO;

partial class W_MesPredpisSub2019 : DataWindow
{
    /// <summary>
    /// Clipper-convention button handler. The params array is never read, and every path returns
    /// NIL, so the outcome is seen only through messages, the export and the follow-up calls.
    /// </summary>
    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public virtual __Usual btnJul(params __Usual[] k)
    {
        // Starts as the item's Amount and may be reduced by an already-posted amount; whatever it
        // holds at the end is the amount exported.
        __Float suma;
        string polNum, polPopis, polKS;
        ListViewItem polItem;
        // An empty July list ends the handler with a notice before any selection is read.
        if (oDCListViewDan7.ItemCount == 0)
        {
            UTILDZN.Functions.OZT("Upozornenie", "Žiadny predpis pre júl");
            return __Usual._NIL;
        }
        // A null result means the list has items but none is selected, which is handled separately
        // from the empty-list case.
        polItem = (ListViewItem)(object)oDCListViewDan7.GetSelectedItem();
        if (polItem == null)
        {
            UTILDZN.Functions.OZT("Upozornenie", "Vyber konkrétnu položku pre prenos");
            return __Usual._NIL;
        }
        // All four values come from the selected row's columns. The category is decided only from
        // polKS (the constant symbol text), and the fee code polNum is consulted only when neither
        // keyword matches.
        suma = (__Float)polItem.GetValue(ControlSymbols.Amount);
        polKS = (string)polItem.GetValue(ControlSymbols.ConstantSymbol);
        polPopis = (string)polItem.GetValue(ControlSymbols.Description);
        polNum = (string)polItem.GetValue(ControlSymbols.FeeCode);
        // At returns 0 when the text is absent. Lowering polKS makes the match case-insensitive
        // against the lowercase keyword. The "pokuta" test runs first, so a symbol containing both
        // keywords takes this branch.
        if (XSharp.Core.Functions.At("pokuta", XSharp.Core.Functions.Lower(polKS)) != 0) //je pokuta
        {
            // A posted amount of zero skips every check, and the full item amount is exported
            // without asking.
            if (UCT_POKUTA7 != (__Float)0)
            {
                // Example: item amount 50 and posted 30 give suma 20, and the user is asked
                // whether to post 20. The message re-reads Amount from the item because suma has
                // already been reduced.
                if (suma != UCT_POKUTA7)
                {
                    suma -= UCT_POKUTA7;
                    if (!(bool)UTILDZN.Functions.OznamOtazka("Chceš pokračovať ?", "Suma dokladov pokuty " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(polItem.GetValue(ControlSymbols.Amount))) + " sa nerovná zaúčtovanej sume " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(UCT_POKUTA7)) + ", chceš zaúčtovať rozdiel " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(suma)) + " ?"))
                    {
                        return __Usual._NIL;
                    }
                }
                else
                {
                    // An equal amount means everything is already posted, so nothing is exported
                    // and the handler stops.
                    UTILDZN.Functions.OZT("Upozornenie", "Suma dokladov pokuty " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(polItem.GetValue(ControlSymbols.Amount))) + " sa rovná zaúčtovanej sume " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(UCT_POKUTA7)) + ", zaúčtovanie je blokované.");
                    return __Usual._NIL;
                }
            }

            // The 7 selects July. If the export reports failure, Rollback is called on the shell
            // window through dynamic dispatch, so the call is bound only at run time, and no
            // transfer is created.
            if (!(bool)ExportPredpisuMes(7, suma, polKS, polPopis))
            {
                ((dynamic)Global.Functions.oShellOkno).Rollback();
                return __Usual._NIL;
            }
            else
            {
                // These run only after a successful export: first the transfer to accounting, then
                // NastavRozdiel, which is always the last step.
                CreatePrenosDoUctovnictva();
                NastavRozdiel();
                return __Usual._NIL;
            }
        }
        else if (XSharp.Core.Functions.At("penále", XSharp.Core.Functions.Lower(polKS)) != 0) //je penále
        {
            // Same logic as the "pokuta" branch, checked against the July posted penalty field
            // UCT_PENALE7.
            if (UCT_PENALE7 != (__Float)0)
            {
                if (suma != UCT_PENALE7)
                {
                    suma -= UCT_PENALE7;
                    // Declining the difference ends the handler before any export, so nothing
                    // needs rolling back.
                    if (!(bool)UTILDZN.Functions.OznamOtazka("Chceš pokračovať ?", "Suma dokladov penále " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(polItem.GetValue(ControlSymbols.Amount))) + " sa nerovná zaúčtovanej sume " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(UCT_PENALE7)) + ", chceš zaúčtovať rozdiel " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(suma)) + " ?"))
                    {
                        return __Usual._NIL;
                    }
                }
                else
                {
                    UTILDZN.Functions.OZT("Upozornenie", "Suma dokladov penále " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(polItem.GetValue(ControlSymbols.Amount))) + " sa rovná zaúčtovanej sume " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(UCT_PENALE7)) + ", zaúčtovanie je blokované.");
                    return __Usual._NIL;
                }
            }

            // Like the "pokuta" branch, the reduced or full amount is exported for month 7, with
            // Rollback on failure.
            if (!(bool)ExportPredpisuMes(7, suma, polKS, polPopis))
            {
                ((dynamic)Global.Functions.oShellOkno).Rollback();
                return __Usual._NIL;
            }
            else
            {
                CreatePrenosDoUctovnictva();
                NastavRozdiel();
                return __Usual._NIL;
            }
        }
        else //je predpis
        {
            // Each of the fee codes 02, 31, 23 and 24 is checked against its own July posted
            // field. Any other code skips the comparison entirely and exports the full item
            // amount.
            if (XSharp.RT.Functions.__StringEquals(polNum, "02"))
            {
                // Zero in UCT_SUMA7_02 means nothing has been posted for code 02 yet, so no prompt
                // is shown.
                if (UCT_SUMA7_02 != (__Float)0)
                {
                    if (suma != UCT_SUMA7_02)
                    {
                        suma -= UCT_SUMA7_02;
                        if (!(bool)UTILDZN.Functions.OznamOtazka("Chceš pokračovať ?", "Suma dokladov dane/poplatku " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(polItem.GetValue(ControlSymbols.Amount))) + " sa nerovná zaúčtovanej sume " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(UCT_SUMA7_02)) + ", chceš zaúčtovať rozdiel " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(suma)) + " ?"))
                        {
                            return __Usual._NIL;
                        }
                    }
                    else
                    {
                        UTILDZN.Functions.OZT("Upozornenie", "Suma dokladov dane/poplatku " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(polItem.GetValue(ControlSymbols.Amount))) + " sa rovná zaúčtovanej sume " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(UCT_SUMA7_02)) + ", zaúčtovanie je blokované.");
                        return __Usual._NIL;
                    }
                }
            }
            else if (XSharp.RT.Functions.__StringEquals(polNum, "31"))
            {
                // Code 31 follows the same zero / equal / different rules, using UCT_SUMA7_31.
                if (UCT_SUMA7_31 != (__Float)0)
                {
                    if (suma != UCT_SUMA7_31)
                    {
                        suma -= UCT_SUMA7_31;
                        if (!(bool)UTILDZN.Functions.OznamOtazka("Chceš pokračovať ?", "Suma dokladov dane/poplatku " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(polItem.GetValue(ControlSymbols.Amount))) + " sa nerovná zaúčtovanej sume " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(UCT_SUMA7_31)) + ", chceš zaúčtovať rozdiel " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(suma)) + " ?"))
                        {
                            return __Usual._NIL;
                        }
                    }
                    else
                    {
                        UTILDZN.Functions.OZT("Upozornenie", "Suma dokladov dane/poplatku " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(polItem.GetValue(ControlSymbols.Amount))) + " sa rovná zaúčtovanej sume " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(UCT_SUMA7_31)) + ", zaúčtovanie je blokované.");
                        return __Usual._NIL;
                    }
                }
            }
            else if (XSharp.RT.Functions.__StringEquals(polNum, "23"))
            {
                // Code 23 uses UCT_SUMA7_23 with the same three outcomes.
                if (UCT_SUMA7_23 != (__Float)0)
                {
                    if (suma != UCT_SUMA7_23)
                    {
                        suma -= UCT_SUMA7_23;
                        if (!(bool)UTILDZN.Functions.OznamOtazka("Chceš pokračovať ?", "Suma dokladov dane/poplatku " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(polItem.GetValue(ControlSymbols.Amount))) + " sa nerovná zaúčtovanej sume " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(UCT_SUMA7_23)) + ", chceš zaúčtovať rozdiel " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(suma)) + " ?"))
                        {
                            return __Usual._NIL;
                        }
                    }
                    else
                    {
                        UTILDZN.Functions.OZT("Upozornenie", "Suma dokladov dane/poplatku " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(polItem.GetValue(ControlSymbols.Amount))) + " sa rovná zaúčtovanej sume " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(UCT_SUMA7_23)) + ", zaúčtovanie je blokované.");
                        return __Usual._NIL;
                    }
                }
            }
            else if (XSharp.RT.Functions.__StringEquals(polNum, "24"))
            {
                // Code 24 uses UCT_SUMA7_24. Its reduced suma reaches the shared export below.
                if (UCT_SUMA7_24 != (__Float)0)
                {
                    if (suma != UCT_SUMA7_24)
                    {
                        suma -= UCT_SUMA7_24;
                        if (!(bool)UTILDZN.Functions.OznamOtazka("Chceš pokračovať ?", "Suma dokladov dane/poplatku " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(polItem.GetValue(ControlSymbols.Amount))) + " sa nerovná zaúčtovanej sume " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(UCT_SUMA7_24)) + ", chceš zaúčtovať rozdiel " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(suma)) + " ?"))
                        {
                            return __Usual._NIL;
                        }
                    }
                    else
                    {
                        UTILDZN.Functions.OZT("Upozornenie", "Suma dokladov dane/poplatku " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(polItem.GetValue(ControlSymbols.Amount))) + " sa rovná zaúčtovanej sume " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(UCT_SUMA7_24)) + ", zaúčtovanie je blokované.");
                        return __Usual._NIL;
                    }
                }
            }

            // A single export serves every fee code, including codes without a posted-amount
            // check, and passes the constant symbol and description read from the row.
            if (!(bool)ExportPredpisuMes(7, suma, polKS, polPopis))
            {
                ((dynamic)Global.Functions.oShellOkno).Rollback();
                return __Usual._NIL;
            }
            else
            {
                CreatePrenosDoUctovnictva();
                // Runs after the transfer so the shown difference reflects the export just made.
                NastavRozdiel();
                return __Usual._NIL;
            }
        }
    }
}
