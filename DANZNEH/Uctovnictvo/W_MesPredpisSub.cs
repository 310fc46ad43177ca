/*
 * Posts a selected monthly assessment item for August or December, deducting what is already
 * posted for its category. Each button handler takes the selected row from that month's list view.
 * It reads the amount, constant symbol and description from the row. The constant symbol picks one
 * of three already-posted totals: pokuta, penále or the general sum. Depending on that total, the
 * handler posts the full amount, asks to post only the difference, or blocks posting. It then
 * calls ExportPredpisuMes with the month number and refreshes the posted-entries view through
 * NaplnListViewUct.
 */
using XSharp;

public partial class W_MesPredpisSub : VO.DataWindow
{
    /// <summary>
    /// Handles the August list (oDCListViewDan8) and compares against the UCT_*8 totals; btnDec
    /// repeats the same logic for month 12. The return value is always NIL, whether the item was
    /// posted or not.
    /// </summary>
    public virtual __Usual btnAug(params __Usual[] args)
    {
        // Amount to post; starts as the row amount and may be reduced to the unposted difference
        // before export.
        __Float _n;
        string cText;
        string cKS;
        VO.ListViewItem PosItem;

        // An empty list and a missing selection are checked separately, so each case gets its own
        // warning before any row value is read.
        if (oDCListViewDan8.ItemCount == 0)
        {
            UTILDZN.Functions.OZT("Upozornenie", "Žiadny predpis pre august");
            return __Usual._NIL;
        }

        // GetSelectedItem yields null when no row is selected; the cast goes through object so the
        // null reaches the check below.
        PosItem = (VO.ListViewItem)(object)oDCListViewDan8.GetSelectedItem();
        if (PosItem == null)
        {
            UTILDZN.Functions.OZT("Upozornenie", "Vyber konkrétnu položku pre prenos");
            return __Usual._NIL;
        }

        // The row values are cast directly, so a row lacking these columns fails here rather than
        // during posting.
        _n = (__Float)PosItem.GetValue(ControlSymbols.Amount);
        cKS = (string)PosItem.GetValue(ControlSymbols.ConstantSymbol);
        cText = (string)PosItem.GetValue(ControlSymbols._popis);

        // At returns 0 when the substring is absent. Only cKS is lowercased, so the match ignores
        // case because the search literals are already lowercase. pokuta is tested first, so a
        // symbol containing both words is treated as pokuta.
        if (XSharp.Core.Functions.At("pokuta", XSharp.Core.Functions.Lower(cKS)) != 0)
        {
            // A posted total of zero skips all comparison, and the full row amount is exported
            // unchanged.
            if (UCT_POKUTA8 != 0)
            {
                // The comparison is exact floating-point equality, so totals that differ only by
                // rounding count as different and fall into the difference branch.
                if (_n != UCT_POKUTA8)
                {
                    // Example: the row amount is 150 and UCT_POKUTA8 is 100, so _n becomes 50 and
                    // only 50 is exported. If the posted total exceeds the row amount, the result
                    // is negative and is still offered for posting.
                    _n = _n - UCT_POKUTA8;
                    // The message reads the amount from the row again because _n already holds the
                    // difference. A false answer cancels the handler before anything is exported.
                    if (!(bool)UTILDZN.Functions.OznamOtazka("Chceš pokračovať ?", "Suma dokladov dane/poplatku " +
                        XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(PosItem.GetValue(ControlSymbols.Amount))) +
                        " sa nerovná zaúčtovanej sume " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(UCT_POKUTA8)) +
                        ", chceš zaúčtovať rozdiel " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(_n)) + " ?"))
                    {
                        return __Usual._NIL;
                    }
                }
                else
                {
                    // Equal totals mean this category is fully posted, so the handler shows a
                    // warning and returns without exporting.
                    UTILDZN.Functions.OZT("Upozornenie", "Suma dokladov dane/poplatku " +
                        XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(PosItem.GetValue(ControlSymbols.Amount))) +
                        " sa rovná zaúčtovanej sume " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(UCT_POKUTA8)) +
                        ", zaúčtovanie je blokované.");
                    return __Usual._NIL;
                }
            }
        }
        else
        {
            // Same three-way decision as the pokuta branch, using UCT_PENALE8.
            if (XSharp.Core.Functions.At("penále", XSharp.Core.Functions.Lower(cKS)) != 0)
            {
                if (UCT_PENALE8 != 0)
                {
                    if (_n != UCT_PENALE8)
                    {
                        _n = _n - UCT_PENALE8;
                        if (!(bool)UTILDZN.Functions.OznamOtazka("Chceš pokračovať ?", "Suma dokladov dane/poplatku " +
                            XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(PosItem.GetValue(ControlSymbols.Amount))) +
                            " sa nerovná zaúčtovanej sume " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(UCT_PENALE8)) +
                            ", chceš zaúčtovať rozdiel " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(_n)) + " ?"))
                        {
                            return __Usual._NIL;
                        }
                    }
                    else
                    {
                        UTILDZN.Functions.OZT("Upozornenie", "Suma dokladov dane/poplatku " +
                            XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(PosItem.GetValue(ControlSymbols.Amount))) +
                            " sa rovná zaúčtovanej sume " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(UCT_PENALE8)) +
                            ", zaúčtovanie je blokované.");
                        return __Usual._NIL;
                    }
                }
            }
            else
            {
                // A constant symbol that matches neither keyword is compared against the general
                // posted total UCT_SUMA8.
                if (UCT_SUMA8 != 0)
                {
                    if (_n != UCT_SUMA8)
                    {
                        // Example: the row amount is 80 and UCT_SUMA8 is 30, so the user is asked
                        // to post 50.
                        _n = _n - UCT_SUMA8;
                        if (!(bool)UTILDZN.Functions.OznamOtazka("Chceš pokračovať ?", "Suma dokladov dane/poplatku " +
                            XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(PosItem.GetValue(ControlSymbols.Amount))) +
                            " sa nerovná zaúčtovanej sume " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(UCT_SUMA8)) +
                            ", chceš zaúčtovať rozdiel " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(_n)) + " ?"))
                        {
                            return __Usual._NIL;
                        }
                    }
                    else
                    {
                        UTILDZN.Functions.OZT("Upozornenie", "Suma dokladov dane/poplatku " +
                            XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(PosItem.GetValue(ControlSymbols.Amount))) +
                            " sa rovná zaúčtovanej sume " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(UCT_SUMA8)) +
                            ", zaúčtovanie je blokované.");
                        return __Usual._NIL;
                    }
                }
            }
        }

        // Month 8 selects August; cKS and cText pass through unchanged, while _n may already be
        // reduced. The result is cast to bool, and false is treated as a failed export.
        if (!(bool)this.ExportPredpisuMes(8, _n, cKS, cText))
        {
            // On a failed export, the message "Rollback" is sent to the shell window object, and
            // the list is not refreshed.
            XSharp.RT.Functions.Send(Global.Functions.oShellOkno, "Rollback");
            return __Usual._NIL;
        }
        // The refresh runs only after a successful export, so the posted-entries view reflects the
        // new entry.
        this.NaplnListViewUct();
        return __Usual._NIL;
    }

    /// <summary>
    /// Identical to btnAug except that it uses oDCListViewDan12, the UCT_*12 totals and month 12; a
    /// change to one handler normally needs the same change in the other.
    /// </summary>
    public virtual __Usual btnDec(params __Usual[] args)
    {
        __Float _n;
        string cText;
        string cKS;
        VO.ListViewItem PosItem;

        // The empty-list warning names December; the selection warning below is shared with
        // August.
        if (oDCListViewDan12.ItemCount == 0)
        {
            UTILDZN.Functions.OZT("Upozornenie", "Žiadny predpis pre december");
            return __Usual._NIL;
        }

        PosItem = (VO.ListViewItem)(object)oDCListViewDan12.GetSelectedItem();
        if (PosItem == null)
        {
            UTILDZN.Functions.OZT("Upozornenie", "Vyber konkrétnu položku pre prenos");
            return __Usual._NIL;
        }

        _n = (__Float)PosItem.GetValue(ControlSymbols.Amount);
        cKS = (string)PosItem.GetValue(ControlSymbols.ConstantSymbol);
        cText = (string)PosItem.GetValue(ControlSymbols._popis);

        // Keyword order matches August: pokuta, then penále, then the general total.
        if (XSharp.Core.Functions.At("pokuta", XSharp.Core.Functions.Lower(cKS)) != 0)
        {
            if (UCT_POKUTA12 != 0)
            {
                if (_n != UCT_POKUTA12)
                {
                    // Example: the row amount is 200 and UCT_POKUTA12 is 120, so the prompt offers
                    // 80.
                    _n = _n - UCT_POKUTA12;
                    if (!(bool)UTILDZN.Functions.OznamOtazka("Chceš pokračovať ?", "Suma dokladov dane/poplatku " +
                        XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(PosItem.GetValue(ControlSymbols.Amount))) +
                        " sa nerovná zaúčtovanej sume " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(UCT_POKUTA12)) +
                        ", chceš zaúčtovať rozdiel " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(_n)) + " ?"))
                    {
                        return __Usual._NIL;
                    }
                }
                else
                {
                    UTILDZN.Functions.OZT("Upozornenie", "Suma dokladov dane/poplatku " +
                        XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(PosItem.GetValue(ControlSymbols.Amount))) +
                        " sa rovná zaúčtovanej sume " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(UCT_POKUTA12)) +
                        ", zaúčtovanie je blokované.");
                    return __Usual._NIL;
                }
            }
        }
        else
        {
            if (XSharp.Core.Functions.At("penále", XSharp.Core.Functions.Lower(cKS)) != 0)
            {
                if (UCT_PENALE12 != 0)
                {
                    if (_n != UCT_PENALE12)
                    {
                        _n = _n - UCT_PENALE12;
                        // A false answer to the penále difference prompt cancels the handler
                        // without exporting.
                        if (!(bool)UTILDZN.Functions.OznamOtazka("Chceš pokračovať ?", "Suma dokladov dane/poplatku " +
                            XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(PosItem.GetValue(ControlSymbols.Amount))) +
                            " sa nerovná zaúčtovanej sume " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(UCT_PENALE12)) +
                            ", chceš zaúčtovať rozdiel " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(_n)) + " ?"))
                        {
                            return __Usual._NIL;
                        }
                    }
                    else
                    {
                        UTILDZN.Functions.OZT("Upozornenie", "Suma dokladov dane/poplatku " +
                            XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(PosItem.GetValue(ControlSymbols.Amount))) +
                            " sa rovná zaúčtovanej sume " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(UCT_PENALE12)) +
                            ", zaúčtovanie je blokované.");
                        return __Usual._NIL;
                    }
                }
            }
            else
            {
                if (UCT_SUMA12 != 0)
                {
                    if (_n != UCT_SUMA12)
                    {
                        _n = _n - UCT_SUMA12;
                        // The general-sum branch uses UCT_SUMA12 and follows the same cancel rule.
                        if (!(bool)UTILDZN.Functions.OznamOtazka("Chceš pokračovať ?", "Suma dokladov dane/poplatku " +
                            XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(PosItem.GetValue(ControlSymbols.Amount))) +
                            " sa nerovná zaúčtovanej sume " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(UCT_SUMA12)) +
                            ", chceš zaúčtovať rozdiel " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(_n)) + " ?"))
                        {
                            return __Usual._NIL;
                        }
                    }
                    else
                    {
                        UTILDZN.Functions.OZT("Upozornenie", "Suma dokladov dane/poplatku " +
                            XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(PosItem.GetValue(ControlSymbols.Amount))) +
                            " sa rovná zaúčtovanej sume " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(UCT_SUMA12)) +
                            ", zaúčtovanie je blokované.");
                        return __Usual._NIL;
                    }
                }
            }
        }

        // The export is for month 12 with the possibly reduced amount.
        if (!(bool)this.ExportPredpisuMes(12, _n, cKS, cText))
        {
            // On failure, the handler sends the same rollback to the shell window as August does.
            XSharp.RT.Functions.Send(Global.Functions.oShellOkno, "Rollback");
            return __Usual._NIL;
        }
        // The view is refreshed only after a successful December export.
        this.NaplnListViewUct();
        return __Usual._NIL;
    }
}
