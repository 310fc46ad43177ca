/*
 * Handles the second-quarter posting button. It gathers prescription items from three list views
 * and picks one kind of item by its constant symbol, taken from a selection or, when nothing is
 * selected, from a single kind shared by all items. It sums the amounts of the matching items and
 * compares that total with what is already booked. Only the difference is then exported, after the
 * user confirms. On success it builds the transfer to accounting and the difference; on failure it
 * rolls back through the shell window.
 */
using XSharp;
using static XSharp.Core.Functions;
using static XSharp.RT.Functions;
using static UTILDZN.Functions;

public partial class W_MesPredpisSub2013 : VO.DataWindow
{
    /// <summary>
    /// Every path returns NIL, so the result is only the message shown or the export done. The
    /// selected kind comes from the first list, checked in the order Dan4, Dan5, Dan6, that has a
    /// selected item.
    /// </summary>
    public virtual __Usual btnKvartal2(params __Usual[] args)
    {
        __Float amount;
        __Float documentAmount;
        string symbol = "";
        string description = "";
        string selectedSymbol = "";
        string selectedDescription = "";

        // With all three lists empty there is nothing to sum, so only a warning is shown.
        if ((int)oDCListViewDan4.ItemCount == 0 &&
            (int)oDCListViewDan5.ItemCount == 0 &&
            (int)oDCListViewDan6.ItemCount == 0)
        {
            OZT("Upozornenie", "Žiadny predpis pre II. kvartál");
        }
        else
        {
            __Array itemsDan4;
            __Array itemsDan5;
            __Array itemsDan6;
            int i;
            VO.ListViewItem item;
            itemsDan4 = (__Array)oDCListViewDan4.GetAllItems();
            itemsDan5 = (__Array)oDCListViewDan5.GetAllItems();
            itemsDan6 = (__Array)oDCListViewDan6.GetAllItems();
            // A missing selection yields null, leaving selectedSymbol empty so that the next list
            // is checked.
            item = (VO.ListViewItem)__Usual.ToObject(oDCListViewDan4.GetSelectedItem());
            if (item == null)
            {
                selectedSymbol = "";
            }
            else
            {
                selectedSymbol = (string)item.GetValue(ControlSymbols.ConstantSymbol);
                selectedDescription = (string)item.GetValue(ControlSymbols._popis);
            }
            if (Empty(selectedSymbol))
            {
                // Dan5 is consulted only when Dan4 gave no symbol, so a selection in an earlier
                // list wins over later ones.
                item = (VO.ListViewItem)__Usual.ToObject(oDCListViewDan5.GetSelectedItem());
                if (item == null)
                {
                    selectedSymbol = "";
                }
                else
                {
                    selectedSymbol = (string)item.GetValue(ControlSymbols.ConstantSymbol);
                    selectedDescription = (string)item.GetValue(ControlSymbols._popis);
                }
            }
            if (Empty(selectedSymbol))
            {
                item = (VO.ListViewItem)__Usual.ToObject(oDCListViewDan6.GetSelectedItem());
                if (item == null)
                {
                    selectedSymbol = "";
                }
                else
                {
                    selectedSymbol = (string)item.GetValue(ControlSymbols.ConstantSymbol);
                    selectedDescription = (string)item.GetValue(ControlSymbols._popis);
                }
            }
            // With nothing selected, any list holding more than one item makes the kind ambiguous,
            // so the user must mark one and nothing is posted.
            if (Empty(selectedSymbol) && ((int)oDCListViewDan4.ItemCount > 1 || (int)oDCListViewDan5.ItemCount > 1 || (int)oDCListViewDan6.ItemCount > 1))
            {
                OZT("Upozornenie", "Kvartál obsahuje viac druhov predpisov - je nutné označiť jeden druh predpisu");
            }
            else if (Empty(selectedSymbol) && Len(itemsDan4) == 1 && Len(itemsDan5) == 1 &&
                __Usual.__InexactNotEquals(Send(itemsDan4[0], "GetValue", ControlSymbols.ConstantSymbol), Send(itemsDan5[0], "GetValue", ControlSymbols.ConstantSymbol)))
            {
                // Reached when nothing is selected and the single items of Dan4 and Dan5 carry
                // different constant symbols; the next two branches check the pairs Dan4/Dan6 and
                // Dan5/Dan6 the same way.
                OZT("Upozornenie", "Kvartál obsahuje viac druhov predpisov - je nutné označiť jeden druh predpisu");
            }
            else if (Empty(selectedSymbol) && Len(itemsDan4) == 1 && Len(itemsDan6) == 1 &&
                __Usual.__InexactNotEquals(Send(itemsDan4[0], "GetValue", ControlSymbols.ConstantSymbol), Send(itemsDan6[0], "GetValue", ControlSymbols.ConstantSymbol)))
            {
                OZT("Upozornenie", "Kvartál obsahuje viac druhov predpisov - je nutné označiť jeden druh predpisu");
            }
            else if (Empty(selectedSymbol) && Len(itemsDan5) == 1 && Len(itemsDan6) == 1 &&
                __Usual.__InexactNotEquals(Send(itemsDan5[0], "GetValue", ControlSymbols.ConstantSymbol), Send(itemsDan6[0], "GetValue", ControlSymbols.ConstantSymbol)))
            {
                OZT("Upozornenie", "Kvartál obsahuje viac druhov predpisov - je nutné označiť jeden druh predpisu");
            }
            else
            {
                // With no selection every item in all three lists is added. Otherwise only items
                // whose constant symbol matches the selected one by inexact comparison are added.
                // For example, items 100 (A), 50 (B) and 30 (A) with A selected give 130.
                amount = 0;
                for (i = 1; i <= Len(itemsDan4); i++)
                {
                    if (Empty(selectedSymbol))
                    {
                        amount += (__Float)Send(itemsDan4[i - 1], "GetValue", ControlSymbols.Amount);
                    }
                    else if (__Usual.__InexactEquals(selectedSymbol, Send(itemsDan4[i - 1], "GetValue", ControlSymbols.ConstantSymbol)))
                    {
                        amount += (__Float)Send(itemsDan4[i - 1], "GetValue", ControlSymbols.Amount);
                    }
                }
                for (i = 1; i <= Len(itemsDan5); i++)
                {
                    if (Empty(selectedSymbol))
                    {
                        amount += (__Float)Send(itemsDan5[i - 1], "GetValue", ControlSymbols.Amount);
                    }
                    else if (__Usual.__InexactEquals(selectedSymbol, Send(itemsDan5[i - 1], "GetValue", ControlSymbols.ConstantSymbol)))
                    {
                        amount += (__Float)Send(itemsDan5[i - 1], "GetValue", ControlSymbols.Amount);
                    }
                }
                for (i = 1; i <= Len(itemsDan6); i++)
                {
                    if (Empty(selectedSymbol))
                    {
                        amount += (__Float)Send(itemsDan6[i - 1], "GetValue", ControlSymbols.Amount);
                    }
                    else if (__Usual.__InexactEquals(selectedSymbol, Send(itemsDan6[i - 1], "GetValue", ControlSymbols.ConstantSymbol)))
                    {
                        amount += (__Float)Send(itemsDan6[i - 1], "GetValue", ControlSymbols.Amount);
                    }
                }
                // A zero total, including when no item matches the selection, is treated like
                // having no prescription at all.
                if (amount == (__Float)0)
                {
                    OZT("Upozornenie", "Žiadny predpis pre II. kvartál");
                }
                else
                {
                    // With no selection, the form-level ConstantSymbol and P_POPIS, set from the
                    // quarter's single item, are posted.
                    if (Empty(selectedSymbol))
                    {
                        Uctovnictvo.Functions.JedinaPolozka(this, "ConstantSymbol", itemsDan4, itemsDan5, itemsDan6);
                        symbol = ConstantSymbol;
                        description = P_POPIS;
                    }
                    else
                    {
                        // An explicit selection bypasses JedinaPolozka and posts the selected
                        // item's own symbol and description.
                        symbol = selectedSymbol;
                        description = selectedDescription;
                    }
                    // At returns 0 when the text is absent. Symbols containing "pokuta" in any
                    // letter case are checked against UCT_POKUTA_KV2 instead of the quarter sum.
                    if (At("pokuta", Lower(symbol)) != 0)
                    {
                        // A booked value of zero means nothing is posted yet, so the full amount
                        // goes to export without a prompt.
                        if (UCT_POKUTA_KV2 != (__Float)0)
                        {
                            documentAmount = amount;
                            if (amount != UCT_POKUTA_KV2)
                            {
                                // Only the unbooked difference is posted. For example, documents
                                // totalling 500 against 300 booked give 200, but only if the user
                                // confirms; declining returns before any export.
                                amount -= UCT_POKUTA_KV2;
                                if (!(bool)OznamOtazka("Chceš pokračovať ?", "Suma dokladov dane/poplatku " + AllTrim(Str(documentAmount)) + " sa nerovná zaúčtovanej sume " + AllTrim(Str(UCT_POKUTA_KV2)) + ", chceš zaúčtovať rozdiel " + AllTrim(Str(amount)) + " ?"))
                                {
                                    return __Usual._NIL;
                                }
                            }
                            else
                            {
                                // Equal sums mean everything is already booked, so posting is
                                // refused and the method returns.
                                OZT("Upozornenie", "Suma dokladov dane/poplatku " + AllTrim(Str(documentAmount)) + " sa rovná zaúčtovanej sume " + AllTrim(Str(UCT_POKUTA_KV2)) + ", zaúčtovanie je blokované.");
                                return __Usual._NIL;
                            }
                        }
                    }
                    else
                    {
                        // This local hides the field of the same name. It adds to the field's
                        // value what ZauctovaneMesiace returns for 4 and the chosen symbol, and
                        // that combined figure is what the total is compared with.
                        __Float UCT_SUMA_KV2 = this.UCT_SUMA_KV2 + Uctovnictvo.Functions.ZauctovaneMesiace(this, 4, symbol);
                        if (UCT_SUMA_KV2 != (__Float)0)
                        {
                            documentAmount = amount;
                            // The same difference rule as for "pokuta" applies. For example, 800
                            // in documents against 800 booked blocks posting, while 800 against
                            // 600 offers to post 200.
                            if (amount != UCT_SUMA_KV2)
                            {
                                amount -= UCT_SUMA_KV2;
                                if (!(bool)OznamOtazka("Chceš pokračovať ?", "Suma dokladov dane/poplatku " + AllTrim(Str(documentAmount)) + " sa nerovná zaúčtovanej sume " + AllTrim(Str(UCT_SUMA_KV2)) + ", chceš zaúčtovať rozdiel " + AllTrim(Str(amount)) + " ?"))
                                {
                                    return __Usual._NIL;
                                }
                            }
                            else
                            {
                                OZT("Upozornenie", "Suma dokladov dane/poplatku " + AllTrim(Str(documentAmount)) + " sa rovná zaúčtovanej sume " + AllTrim(Str(UCT_SUMA_KV2)) + ", zaúčtovanie je blokované.");
                                return __Usual._NIL;
                            }
                        }
                    }
                    // On a failed export the shell window object is sent Rollback and nothing
                    // further runs.
                    if (!(bool)ExportPredpisuMes(14, amount, symbol, description))
                    {
                        Send(new __Usual((object)Global.Functions.oShellOkno), "Rollback");
                        return __Usual._NIL;
                    }
                    // These run only after a successful export and in this order: the transfer to
                    // accounting is created first, then NastavRozdiel is called.
                    CreatePrenosDoUctovnictva();
                    NastavRozdiel();
                    return __Usual._NIL;
                }
            }
        }
        // Reached by the warning paths: no items, an ambiguous kind, or a zero total.
        return __Usual._NIL;
    }
}
