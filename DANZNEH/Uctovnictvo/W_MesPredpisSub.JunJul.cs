/*
 * Two button handlers, one for July and one for June, each post the item selected in that month's
 * list view to the accounting records. Each handler reads the item's amount, constant symbol and
 * description, then picks a category from the constant symbol: fine, penalty or general. It
 * compares the amount with the figure already posted for that month and category. Depending on the
 * result it blocks posting, asks whether to post the difference, or posts the full amount through
 * ExportPredpisuMes. On failure it sends "Rollback" to the shell window, and on success it
 * refreshes the accounting list with NaplnListViewUct.
 */
#pragma warning disable 105, 108, 162, 219, 414, 618, 626


using VO;

using Functions = XSharp.Core.Functions;

public partial class W_MesPredpisSub : DataWindow
{
    /// <summary>
    /// Handles July (month 7). It reads oDCListViewDan7 and the UCT_POKUTA7, UCT_PENALE7 and
    /// UCT_SUMA7 fields, and always returns NIL whether or not anything was posted.
    /// </summary>
    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public virtual XSharp.__Usual btnJul(params XSharp.__Usual[] args)
    {
        // Starts as the item's full amount and, when a nonzero posted figure already exists,
        // becomes the remaining difference that is actually posted.
        XSharp.__Float nSuma;
            string cStrID = "";
            string cPopis = "";
            // An empty list means there is nothing to transfer, so the user is warned and nothing
            // is posted.
            if (oDCListViewDan7.ItemCount == 0)
            {
                UTILDZN.Functions.OZT("Upozornenie", "Žiadny predpis pre júl");
                return XSharp.__Usual._NIL;
            }

            // The selection may be absent even when the list has items, so the result is checked
            // for null before any value is read.
            ListViewItem oListViewItem = (ListViewItem) XSharp.__Usual.ToObject(oDCListViewDan7.GetSelectedItem());
            if (oListViewItem == null)
            {
                UTILDZN.Functions.OZT("Upozornenie", "Vyber konkrétnu položku pre prenos");
                return XSharp.__Usual._NIL;
            }

            // The three values are read by control-symbol keys from the selected row and cast
            // directly, so each column must hold the matching type.
            nSuma = (XSharp.__Float) oListViewItem.GetValue(ControlSymbols.Amount);
            cStrID = (string) oListViewItem.GetValue(ControlSymbols.ConstantSymbol);
            cPopis = (string) oListViewItem.GetValue(ControlSymbols.Description);
            // At gives a 1-based position, or 0 when the text is missing. The symbol is
            // lower-cased so matching ignores case, and "pokuta" is tested first, so a symbol
            // containing both words counts as a fine.
            if (Functions.At("pokuta", Functions.Lower(cStrID)) > 0)
            {
                // A posted figure of zero means nothing has been posted in this category yet, so
                // the full amount goes forward without any prompt.
                if (UCT_POKUTA7 != 0)
                {
                    if (nSuma != UCT_POKUTA7)
                    {
                        // Example: item 120 with 100 already posted leaves nSuma at 20. Item 80
                        // with 100 posted leaves -20, which is still offered for posting.
                        nSuma -= UCT_POKUTA7;
                        // The message shows the original item amount, the posted figure and the
                        // difference. Declining ends the handler without posting.
                        if (!UTILDZN.Functions.OznamOtazka("Chceš pokračovať ?", "Suma dokladov dane/poplatku " + Functions.AllTrim(XSharp.RT.Functions.Str(oListViewItem.GetValue(ControlSymbols.Amount))) + " sa nerovná zaúčtovanej sume " + Functions.AllTrim(XSharp.RT.Functions.Str(UCT_POKUTA7)) + ", chceš zaúčtovať rozdiel " + Functions.AllTrim(XSharp.RT.Functions.Str(nSuma)) + " ?"))
                        {
                            return XSharp.__Usual._NIL;
                        }
                    }
                    else
                    {
                        // When the amounts are equal, everything has already been posted, so the
                        // transfer is refused outright.
                        UTILDZN.Functions.OZT("Upozornenie", "Suma dokladov dane/poplatku " + Functions.AllTrim(XSharp.RT.Functions.Str(oListViewItem.GetValue(ControlSymbols.Amount))) + " sa rovná zaúčtovanej sume " + Functions.AllTrim(XSharp.RT.Functions.Str(UCT_POKUTA7)) + ", zaúčtovanie je blokované.");
                        return XSharp.__Usual._NIL;
                    }
                }
            }
            else if (Functions.At("penále", Functions.Lower(cStrID)) > 0)
            {
                if (UCT_PENALE7 != 0)
                {
                    if (nSuma != UCT_PENALE7)
                    {
                        nSuma -= UCT_PENALE7;
                        if (!UTILDZN.Functions.OznamOtazka("Chceš pokračovať ?", "Suma dokladov dane/poplatku " + Functions.AllTrim(XSharp.RT.Functions.Str(oListViewItem.GetValue(ControlSymbols.Amount))) + " sa nerovná zaúčtovanej sume " + Functions.AllTrim(XSharp.RT.Functions.Str(UCT_PENALE7)) + ", chceš zaúčtovať rozdiel " + Functions.AllTrim(XSharp.RT.Functions.Str(nSuma)) + " ?"))
                        {
                            return XSharp.__Usual._NIL;
                        }
                    }
                    else
                    {
                        UTILDZN.Functions.OZT("Upozornenie", "Suma dokladov dane/poplatku " + Functions.AllTrim(XSharp.RT.Functions.Str(oListViewItem.GetValue(ControlSymbols.Amount))) + " sa rovná zaúčtovanej sume " + Functions.AllTrim(XSharp.RT.Functions.Str(UCT_PENALE7)) + ", zaúčtovanie je blokované.");
                        return XSharp.__Usual._NIL;
                    }
                }
            }
            else if (UCT_SUMA7 != 0)
            {
                // This branch covers any symbol containing neither word. If UCT_SUMA7 is zero, the
                // full amount is posted without checks.
                if (nSuma != UCT_SUMA7)
                {
                    nSuma -= UCT_SUMA7;
                    if (!UTILDZN.Functions.OznamOtazka("Chceš pokračovať ?", "Suma dokladov dane/poplatku " + Functions.AllTrim(XSharp.RT.Functions.Str(oListViewItem.GetValue(ControlSymbols.Amount))) + " sa nerovná zaúčtovanej sume " + Functions.AllTrim(XSharp.RT.Functions.Str(UCT_SUMA7)) + ", chceš zaúčtovať rozdiel " + Functions.AllTrim(XSharp.RT.Functions.Str(nSuma)) + " ?"))
                    {
                        return XSharp.__Usual._NIL;
                    }
                }
                else
                {
                    UTILDZN.Functions.OZT("Upozornenie", "Suma dokladov dane/poplatku " + Functions.AllTrim(XSharp.RT.Functions.Str(oListViewItem.GetValue(ControlSymbols.Amount))) + " sa rovná zaúčtovanej sume " + Functions.AllTrim(XSharp.RT.Functions.Str(UCT_SUMA7)) + ", zaúčtovanie je blokované.");
                    return XSharp.__Usual._NIL;
                }
            }

            // The month number selects the target period. nSuma is either the full amount or the
            // confirmed difference.
            if (!this.ExportPredpisuMes(7, nSuma, cStrID, cPopis))
            {
                // When the export fails, the shell window object receives a late-bound "Rollback"
                // message and the accounting list is left unrefreshed.
                XSharp.RT.Functions.Send(Global.Functions.oShellOkno, "Rollback");
                return XSharp.__Usual._NIL;
            }

            // Reloads the accounting list only after a successful export, so the view reflects the
            // new posting.
            this.NaplnListViewUct();
            return XSharp.__Usual._NIL;
    }

    /// <summary>
    /// Handles June (month 6) in the same way as the July handler, using oDCListViewDan6 and the
    /// UCT_POKUTA6, UCT_PENALE6 and UCT_SUMA6 fields.
    /// </summary>
    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public virtual XSharp.__Usual btnJun(params XSharp.__Usual[] args)
    {
        XSharp.__Float nSuma;
            string cStrID = "";
            string cPopis = "";
            // With no June items, the handler warns and returns before touching any selection.
            if (oDCListViewDan6.ItemCount == 0)
            {
                UTILDZN.Functions.OZT("Upozornenie", "Žiadny predpis pre jún");
                return XSharp.__Usual._NIL;
            }

            // Null here means no row is selected, which stops the handler.
            ListViewItem oListViewItem = (ListViewItem) XSharp.__Usual.ToObject(oDCListViewDan6.GetSelectedItem());
            if (oListViewItem == null)
            {
                UTILDZN.Functions.OZT("Upozornenie", "Vyber konkrétnu položku pre prenos");
                return XSharp.__Usual._NIL;
            }

            nSuma = (XSharp.__Float) oListViewItem.GetValue(ControlSymbols.Amount);
            cStrID = (string) oListViewItem.GetValue(ControlSymbols.ConstantSymbol);
            cPopis = (string) oListViewItem.GetValue(ControlSymbols.Description);
            // Same category choice as for July: a case-insensitive substring test on the constant
            // symbol, with a fine checked before a penalty.
            if (Functions.At("pokuta", Functions.Lower(cStrID)) > 0)
            {
                if (UCT_POKUTA6 != 0)
                {
                    if (nSuma != UCT_POKUTA6)
                    {
                        // Example: item 50 with 30 posted as a June fine gives 20 to post once the
                        // user confirms.
                        nSuma -= UCT_POKUTA6;
                        if (!UTILDZN.Functions.OznamOtazka("Chceš pokračovať ?", "Suma dokladov dane/poplatku " + Functions.AllTrim(XSharp.RT.Functions.Str(oListViewItem.GetValue(ControlSymbols.Amount))) + " sa nerovná zaúčtovanej sume " + Functions.AllTrim(XSharp.RT.Functions.Str(UCT_POKUTA6)) + ", chceš zaúčtovať rozdiel " + Functions.AllTrim(XSharp.RT.Functions.Str(nSuma)) + " ?"))
                        {
                            return XSharp.__Usual._NIL;
                        }
                    }
                    else
                    {
                        UTILDZN.Functions.OZT("Upozornenie", "Suma dokladov dane/poplatku " + Functions.AllTrim(XSharp.RT.Functions.Str(oListViewItem.GetValue(ControlSymbols.Amount))) + " sa rovná zaúčtovanej sume " + Functions.AllTrim(XSharp.RT.Functions.Str(UCT_POKUTA6)) + ", zaúčtovanie je blokované.");
                        return XSharp.__Usual._NIL;
                    }
                }
            }
            else if (Functions.At("penále", Functions.Lower(cStrID)) > 0)
            {
                // A zero posted penalty skips the comparison, so the whole amount is exported.
                if (UCT_PENALE6 != 0)
                {
                    if (nSuma != UCT_PENALE6)
                    {
                        nSuma -= UCT_PENALE6;
                        if (!UTILDZN.Functions.OznamOtazka("Chceš pokračovať ?", "Suma dokladov dane/poplatku " + Functions.AllTrim(XSharp.RT.Functions.Str(oListViewItem.GetValue(ControlSymbols.Amount))) + " sa nerovná zaúčtovanej sume " + Functions.AllTrim(XSharp.RT.Functions.Str(UCT_PENALE6)) + ", chceš zaúčtovať rozdiel " + Functions.AllTrim(XSharp.RT.Functions.Str(nSuma)) + " ?"))
                        {
                            return XSharp.__Usual._NIL;
                        }
                    }
                    else
                    {
                        // Equal amounts block posting, which prevents a second identical entry.
                        UTILDZN.Functions.OZT("Upozornenie", "Suma dokladov dane/poplatku " + Functions.AllTrim(XSharp.RT.Functions.Str(oListViewItem.GetValue(ControlSymbols.Amount))) + " sa rovná zaúčtovanej sume " + Functions.AllTrim(XSharp.RT.Functions.Str(UCT_PENALE6)) + ", zaúčtovanie je blokované.");
                        return XSharp.__Usual._NIL;
                    }
                }
            }
            else if (UCT_SUMA6 != 0)
            {
                // General June items are compared with UCT_SUMA6. Unequal amounts reduce nSuma to
                // the difference before the confirmation prompt.
                if (nSuma != UCT_SUMA6)
                {
                    nSuma -= UCT_SUMA6;
                    if (!UTILDZN.Functions.OznamOtazka("Chceš pokračovať ?", "Suma dokladov dane/poplatku " + Functions.AllTrim(XSharp.RT.Functions.Str(oListViewItem.GetValue(ControlSymbols.Amount))) + " sa nerovná zaúčtovanej sume " + Functions.AllTrim(XSharp.RT.Functions.Str(UCT_SUMA6)) + ", chceš zaúčtovať rozdiel " + Functions.AllTrim(XSharp.RT.Functions.Str(nSuma)) + " ?"))
                    {
                        return XSharp.__Usual._NIL;
                    }
                }
                else
                {
                    UTILDZN.Functions.OZT("Upozornenie", "Suma dokladov dane/poplatku " + Functions.AllTrim(XSharp.RT.Functions.Str(oListViewItem.GetValue(ControlSymbols.Amount))) + " sa rovná zaúčtovanej sume " + Functions.AllTrim(XSharp.RT.Functions.Str(UCT_SUMA6)) + ", zaúčtovanie je blokované.");
                    return XSharp.__Usual._NIL;
                }
            }

            // Posts to month 6, and returns false on failure, which triggers the rollback below.
            if (!this.ExportPredpisuMes(6, nSuma, cStrID, cPopis))
            {
                // Sends the same rollback message as the July handler, and skips the refresh.
                XSharp.RT.Functions.Send(Global.Functions.oShellOkno, "Rollback");
                return XSharp.__Usual._NIL;
            }

            // Refreshes the posted-items list so the new June posting shows up.
            this.NaplnListViewUct();
            return XSharp.__Usual._NIL;
    }
}
