/*
 * Handles the transfer of one selected item from the third prescription list view into accounting.
 * The handler reads the item's amount, constant symbol, description and fee code, then picks the
 * amount already booked for that kind of item. If an amount is booked, an equal amount blocks the
 * transfer, and a different amount is reduced to the difference once the user confirms.
 * ExportPredpisuMes then runs with period 3. A failure sends "Rollback" to the shell window. A
 * success calls CreatePrenosDoUctovnictva and then NastavRozdiel.
 */
using XSharp;
using static XSharp.Core.Functions;
using static UTILDZN.Functions;

public partial class W_MesPredpisSub2019 : VO.DataWindow
{
    /// <summary>
    /// Returns NIL on every path. The work is done through the export and the follow-up calls, not
    /// through the return value.
    /// </summary>
    public virtual __Usual btnMarec(params __Usual[] args)
    {
        VO.ListViewItem oImpo;
        __Float lSuma = 0.0;
        // Stays at its default when the fee code matches none of the four known codes. The
        // booked-amount check is then skipped and the full amount is exported.
        __Float lZauctovane = default;
        string cKS = "";
        string cPopis = "";
        string cKodPopl = "";
        if (oDCListViewDan3.ItemCount == 0)
        {
            OZT("Upozornenie", "Žiadny predpis pre marec");
            return __Usual._NIL;
        }
        else
        {
            // A list that has items but no selection gives null here, so the user is asked to pick
            // an item.
            oImpo = (VO.ListViewItem)__Usual.ToObject(oDCListViewDan3.GetSelectedItem());
            if (oImpo == null)
            {
                OZT("Upozornenie", "Vyber konkrétnu položku pre prenos");
                return __Usual._NIL;
            }
            else
            {
                // lSuma starts as the item's full amount and may later be cut to the unbooked
                // difference.
                lSuma = (__Float)oImpo.GetValue(ControlSymbols.Amount);
                cKS = (string)oImpo.GetValue(ControlSymbols.ConstantSymbol);
                cPopis = (string)oImpo.GetValue(ControlSymbols.Description);
                cKodPopl = (string)oImpo.GetValue(ControlSymbols.FeeCode);
                // The constant symbol is lowercased before the substring search, so any letter
                // case matches. A symbol containing both "pokuta" and "penále" takes this first
                // branch.
                if (At("pokuta", Lower(cKS)) != 0)
                {
                    // A booked amount of zero means nothing was booked yet, so the full amount
                    // goes straight to export.
                    if (UCT_POKUTA3 != 0)
                    {
                        if (lSuma != UCT_POKUTA3)
                        {
                            // Only the difference is exported. For example, an item of 120 with
                            // 100 booked exports 20, and an item of 80 with 100 booked exports
                            // -20.
                            lSuma -= UCT_POKUTA3;
                            // The message reads the original amount from the item again, because
                            // lSuma already holds the difference.
                            if (!OznamOtazka("Chceš pokračovať ?", "Suma dokladov pokuty " + AllTrim(XSharp.RT.Functions.Str(oImpo.GetValue(ControlSymbols.Amount))) + " sa nerovná zaúčtovanej sume " + AllTrim(XSharp.RT.Functions.Str(UCT_POKUTA3)) + ", chceš zaúčtovať rozdiel " + AllTrim(XSharp.RT.Functions.Str(lSuma)) + " ?"))
                            {
                                return __Usual._NIL;
                            }
                        }
                        else
                        {
                            OZT("Upozornenie", "Suma dokladov pokuty " + AllTrim(XSharp.RT.Functions.Str(oImpo.GetValue(ControlSymbols.Amount))) + " sa rovná zaúčtovanej sume " + AllTrim(XSharp.RT.Functions.Str(UCT_POKUTA3)) + ", zaúčtovanie je blokované.");
                            return __Usual._NIL;
                        }
                    }
                    // Receives the full amount or the confirmed difference, together with the
                    // symbol and the description.
                    if (!ExportPredpisuMes(3, lSuma, cKS, cPopis))
                    {
                        // Undoes the failed export through the shell window. The transfer and
                        // difference steps are skipped.
                        XSharp.RT.Functions.Send(Global.Functions.oShellOkno, "Rollback");
                        return __Usual._NIL;
                    }
                    // Runs only after a successful export, and before NastavRozdiel.
                    CreatePrenosDoUctovnictva();
                    NastavRozdiel();
                    return __Usual._NIL;
                }
                else if (At("penále", Lower(cKS)) != 0)
                {
                    if (UCT_PENALE3 != 0)
                    {
                        if (lSuma != UCT_PENALE3)
                        {
                            lSuma -= UCT_PENALE3;
                            if (!OznamOtazka("Chceš pokračovať ?", "Suma dokladov penále " + AllTrim(XSharp.RT.Functions.Str(oImpo.GetValue(ControlSymbols.Amount))) + " sa nerovná zaúčtovanej sume " + AllTrim(XSharp.RT.Functions.Str(UCT_PENALE3)) + ", chceš zaúčtovať rozdiel " + AllTrim(XSharp.RT.Functions.Str(lSuma)) + " ?"))
                            {
                                return __Usual._NIL;
                            }
                        }
                        else
                        {
                            OZT("Upozornenie", "Suma dokladov penále " + AllTrim(XSharp.RT.Functions.Str(oImpo.GetValue(ControlSymbols.Amount))) + " sa rovná zaúčtovanej sume " + AllTrim(XSharp.RT.Functions.Str(UCT_PENALE3)) + ", zaúčtovanie je blokované.");
                            return __Usual._NIL;
                        }
                    }
                    if (!ExportPredpisuMes(3, lSuma, cKS, cPopis))
                    {
                        XSharp.RT.Functions.Send(Global.Functions.oShellOkno, "Rollback");
                        return __Usual._NIL;
                    }
                    CreatePrenosDoUctovnictva();
                    NastavRozdiel();
                    return __Usual._NIL;
                }
                else
                {
                    // These checks are separate ifs rather than else-ifs, but the codes are
                    // distinct, so at most one of them sets lZauctovane.
                    if (cKodPopl == "02")
                    {
                        lZauctovane = UCT_SUMA3_02;
                    }
                    if (cKodPopl == "31")
                    {
                        lZauctovane = UCT_SUMA3_31;
                    }
                    if (cKodPopl == "23")
                    {
                        lZauctovane = UCT_SUMA3_23;
                    }
                    if (cKodPopl == "24")
                    {
                        lZauctovane = UCT_SUMA3_24;
                    }
                    // Applies the same equal-blocks, different-asks rule as the two penalty
                    // branches, using the booked amount picked for the fee code.
                    if (lZauctovane != 0)
                    {
                        if (lSuma != lZauctovane)
                        {
                            lSuma -= lZauctovane;
                            if (!OznamOtazka("Chceš pokračovať ?", "Suma dokladov dane/poplatku " + AllTrim(XSharp.RT.Functions.Str(oImpo.GetValue(ControlSymbols.Amount))) + " sa nerovná zaúčtovanej sume " + AllTrim(XSharp.RT.Functions.Str(lZauctovane)) + ", chceš zaúčtovať rozdiel " + AllTrim(XSharp.RT.Functions.Str(lSuma)) + " ?"))
                            {
                                return __Usual._NIL;
                            }
                        }
                        else
                        {
                            OZT("Upozornenie", "Suma dokladov dane/poplatku " + AllTrim(XSharp.RT.Functions.Str(oImpo.GetValue(ControlSymbols.Amount))) + " sa rovná zaúčtovanej sume " + AllTrim(XSharp.RT.Functions.Str(lZauctovane)) + ", zaúčtovanie je blokované.");
                            return __Usual._NIL;
                        }
                    }
                    // Also reached when no booked amount was found, and then the full item amount
                    // is exported.
                    if (!ExportPredpisuMes(3, lSuma, cKS, cPopis))
                    {
                        XSharp.RT.Functions.Send(Global.Functions.oShellOkno, "Rollback");
                        return __Usual._NIL;
                    }
                    // Same order as in the other branches: the transfer runs first, then the
                    // difference is updated.
                    CreatePrenosDoUctovnictva();
                    NastavRozdiel();
                    return __Usual._NIL;
                }
            }
        }
    }
}
