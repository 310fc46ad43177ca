public partial class W_MesPredpisSub2019 : VO.DataWindow
{
    /// <summary>
    /// Button Kvartal4 (Kvartal IV)
    /// </summary>
    public virtual XSharp.__Usual btnKvartal4(params XSharp.__Usual[] k)
    {
        // sum holds the total of the Amount values of the matching rows across the three list
        // views. documentSum keeps that total before the already-posted amount is subtracted, so
        // the dialogs can show both figures.
        XSharp.__Float sum,
        documentSum;
        string ks = "",
        popis = "",
        selectedKs = "",
        selectedPopis = "";
        // If all three list views are empty there is nothing to total, so the method returns
        // before it reads any item.
        if (oDCListViewDan10.ItemCount == (XSharp.__Usual)0 && oDCListViewDan11.ItemCount == (XSharp.__Usual)0 &&
            oDCListViewDan12.ItemCount == (XSharp.__Usual)0)
        {
            UTILDZN.Functions.OZT("Upozornenie", "Žiadny predpis pre IV. kvartál");
            return XSharp.__Usual._NIL;
        }
        // The GetAllItems results are cast to arrays. The loops below count from 1 to Len and
        // index with i - 1.
        var items10 = (XSharp.__Array)(oDCListViewDan10.GetAllItems());
        var items11 = (XSharp.__Array)(oDCListViewDan11.GetAllItems());
        var items12 = (XSharp.__Array)(oDCListViewDan12.GetAllItems());
        // A selected row in oDCListViewDan10 wins, then one in oDCListViewDan11, then one in
        // oDCListViewDan12. A later view is read only while selectedKs is still empty. Example: if
        // rows are selected in 11 and 12, the symbol and description come from 11.
        var item = (VO.ListViewItem)XSharp.__Usual.ToObject(oDCListViewDan10.GetSelectedItem());
        if (item == null)
        {
            selectedKs = "";
        }
        else
        {
            selectedKs = (string)(item.GetValue(ControlSymbols.ConstantSymbol));
            selectedPopis = (string)(item.GetValue(ControlSymbols._popis));
        }
        // Empty also treats an empty ConstantSymbol value in a selected row as no selection, so
        // the next view is tried.
        if (XSharp.RT.Functions.Empty(selectedKs))
        {
            item = (VO.ListViewItem)XSharp.__Usual.ToObject(oDCListViewDan11.GetSelectedItem());
            if (item == null)
            {
                selectedKs = "";
            }
            else
            {
                selectedKs = (string)(item.GetValue(ControlSymbols.ConstantSymbol));
                selectedPopis = (string)(item.GetValue(ControlSymbols._popis));
            }
        }
        if (XSharp.RT.Functions.Empty(selectedKs))
        {
            item = (VO.ListViewItem)XSharp.__Usual.ToObject(oDCListViewDan12.GetSelectedItem());
            if (item == null)
            {
                selectedKs = "";
            }
            else
            {
                selectedKs = (string)(item.GetValue(ControlSymbols.ConstantSymbol));
                selectedPopis = (string)(item.GetValue(ControlSymbols._popis));
            }
        }
        // With no selection, any view that holds two or more rows stops the method. The check does
        // not compare those rows' symbols, so two rows with the same symbol still require a
        // selection.
        if (XSharp.RT.Functions.Empty(selectedKs) && (oDCListViewDan10.ItemCount > (XSharp.__Usual)1 || oDCListViewDan11.
             ItemCount > (XSharp.__Usual)1 || oDCListViewDan12.ItemCount > (XSharp.__Usual)1))
        {
            UTILDZN.Functions.OZT("Upozornenie", "Kvartál obsahuje viac druhov predpisov - je nutné označiť jeden druh predpisu");
            return XSharp.__Usual._NIL;
        }
        // This check and the next two cover views that hold one row each: two such views whose
        // ConstantSymbol values differ under inexact comparison mean mixed kinds. A view with zero
        // rows never matches, because Len must equal 1. Example: 10 holds "A", 11 is empty and 12
        // holds "B"; only the 10/12 check fires.
        if (XSharp.RT.Functions.Empty(selectedKs) && XSharp.RT.Functions.Len(items10) == 1 && XSharp.RT.Functions.Len(items11) ==
             1 && XSharp.__Usual.__InexactNotEquals(
                 XSharp.RT.Functions.__InternalSend(items10[0], "GetValue", new XSharp.__Usual[] { ControlSymbols.ConstantSymbol }),
                 XSharp.RT.Functions.__InternalSend(items11[0], "GetValue", new XSharp.__Usual[] { ControlSymbols.ConstantSymbol })))
        {
            UTILDZN.Functions.OZT("Upozornenie", "Kvartál obsahuje viac druhov predpisov - je nutné označiť jeden druh predpisu");
            return XSharp.__Usual._NIL;
        }
        if (XSharp.RT.Functions.Empty(selectedKs) && XSharp.RT.Functions.Len(items10) == 1 && XSharp.RT.Functions.Len(items12) ==
             1 && XSharp.__Usual.__InexactNotEquals(
                 XSharp.RT.Functions.__InternalSend(items10[0], "GetValue", new XSharp.__Usual[] { ControlSymbols.ConstantSymbol }),
                 XSharp.RT.Functions.__InternalSend(items12[0], "GetValue", new XSharp.__Usual[] { ControlSymbols.ConstantSymbol })))
        {
            UTILDZN.Functions.OZT("Upozornenie", "Kvartál obsahuje viac druhov predpisov - je nutné označiť jeden druh predpisu");
            return XSharp.__Usual._NIL;
        }
        if (XSharp.RT.Functions.Empty(selectedKs) && XSharp.RT.Functions.Len(items11) == 1 && XSharp.RT.Functions.Len(items12) ==
             1 && XSharp.__Usual.__InexactNotEquals(
                 XSharp.RT.Functions.__InternalSend(items11[0], "GetValue", new XSharp.__Usual[] { ControlSymbols.ConstantSymbol }),
                 XSharp.RT.Functions.__InternalSend(items12[0], "GetValue", new XSharp.__Usual[] { ControlSymbols.ConstantSymbol })))
        {
            UTILDZN.Functions.OZT("Upozornenie", "Kvartál obsahuje viac druhov predpisov - je nutné označiť jeden druh predpisu");
            return XSharp.__Usual._NIL;
        }
        // With nothing selected, each loop adds every row's Amount. With a selection, it adds only
        // rows whose ConstantSymbol inexactly equals selectedKs, and rows of other kinds in the
        // same view are skipped.
        sum = 0;
        for (var i = 1; i <= XSharp.RT.Functions.Len(items10); i++)
        {
            if (XSharp.RT.Functions.Empty(selectedKs))
            {
                sum += (XSharp.__Float)XSharp.RT.Functions.__InternalSend(items10[i - 1], "GetValue", new XSharp.__Usual[] { ControlSymbols.Amount });
            }
            else
            {
                if (XSharp.__Usual.__InexactEquals(selectedKs, XSharp.RT.Functions.__InternalSend(items10[i - 1], "GetValue", new XSharp.__Usual[] { ControlSymbols.ConstantSymbol })))
                {
                    sum += (XSharp.__Float)XSharp.RT.Functions.__InternalSend(items10[i - 1], "GetValue", new XSharp.__Usual[] { ControlSymbols.Amount });
                }
            }
        }
        for (var i = 1; i <= XSharp.RT.Functions.Len(items11); i++)
        {
            if (XSharp.RT.Functions.Empty(selectedKs))
            {
                sum += (XSharp.__Float)XSharp.RT.Functions.__InternalSend(items11[i - 1], "GetValue", new XSharp.__Usual[] { ControlSymbols.Amount });
            }
            else
            {
                if (XSharp.__Usual.__InexactEquals(selectedKs, XSharp.RT.Functions.__InternalSend(items11[i - 1], "GetValue", new XSharp.__Usual[] { ControlSymbols.ConstantSymbol })))
                {
                    sum += (XSharp.__Float)XSharp.RT.Functions.__InternalSend(items11[i - 1], "GetValue", new XSharp.__Usual[] { ControlSymbols.Amount });
                }
            }
        }
        for (var i = 1; i <= XSharp.RT.Functions.Len(items12); i++)
        {
            if (XSharp.RT.Functions.Empty(selectedKs))
            {
                sum += (XSharp.__Float)XSharp.RT.Functions.__InternalSend(items12[i - 1], "GetValue", new XSharp.__Usual[] { ControlSymbols.Amount });
            }
            else
            {
                if (XSharp.__Usual.__InexactEquals(selectedKs, XSharp.RT.Functions.__InternalSend(items12[i - 1], "GetValue", new XSharp.__Usual[] { ControlSymbols.ConstantSymbol })))
                {
                    sum += (XSharp.__Float)XSharp.RT.Functions.__InternalSend(items12[i - 1], "GetValue", new XSharp.__Usual[] { ControlSymbols.Amount });
                }
            }
        }
        // A zero total, whether from no matching rows or from amounts that cancel out, is reported
        // with the same message as empty views.
        if (sum == 0)
        {
            UTILDZN.Functions.OZT("Upozornenie", "Žiadny predpis pre IV. kvartál");
            return XSharp.__Usual._NIL;
        }
        // With no selection, the window's symbol and description are used, set from the quarter's
        // item. This path is reached only when the checks above found a single kind.
        if (XSharp.RT.Functions.Empty(selectedKs))
        {
            // P_KS and P_POPIS are read right after this call, so it must run first for ks and
            // popis to reflect the quarter's item.
            Uctovnictvo.Functions.JedinaPolozka(this, "P_KS", items10, items11, items12);
            ks = P_KS;
            popis = P_POPIS;
        }
        else
        {
            ks = selectedKs;
            popis = selectedPopis;
        }
        // Lower makes the test case-insensitive. At returns a 1-based position, so 0 means
        // "pokuta" is absent. Symbols that contain it are compared with UCT_POKUTA_KV4, and all
        // others with the quarter total built below.
        if (XSharp.Core.Functions.At("pokuta", XSharp.Core.Functions.Lower(ks)) != 0)
        {
            // A posted amount of zero skips the comparison, so the full document total goes to
            // export without a question.
            if (UCT_POKUTA_KV4 != 0)
            {
                documentSum = sum;
                // When the totals differ, only the difference is exported, and only after
                // OznamOtazka returns true. Example: documents 1200 and posted 1000 give an export
                // of 200. If posted exceeds the documents, for instance 800 against 1000, the
                // value passed on is -200.
                if (sum != UCT_POKUTA_KV4)
                {
                    sum -= UCT_POKUTA_KV4;
                    if ((bool)UTILDZN.Functions.OznamOtazka(
                         "Chceš pokračovať ?", "Suma dokladov dane/poplatku " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(documentSum)) +
                        " sa nerovná zaúčtovanej sume " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(UCT_POKUTA_KV4)) +
                        ", chceš zaúčtovať rozdiel " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(sum)) + " ?") == false)
                    {
                        return XSharp.__Usual._NIL;
                    }
                }
                else
                {
                    // Equal totals leave nothing to post, so the method returns without exporting.
                    UTILDZN.Functions.OZT("Upozornenie",
                            "Suma dokladov dane/poplatku " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(documentSum)) +
                        " sa rovná zaúčtovanej sume " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(UCT_POKUTA_KV4)) + ", zaúčtovanie je blokované.");
                    return XSharp.__Usual._NIL;
                }
            }
        }
        else
        {
            // What the quarter's months posted of the kind counts as posted for the quarter.
            XSharp.__Float UCT_SUMA_KV4 = this.UCT_SUMA_KV4 + Uctovnictvo.Functions.ZauctovaneMesiace(this, 10, ks);
            // The local UCT_SUMA_KV4 shadows the field of the same name. The field is left
            // unchanged, and the comparison and messages use the local. Example: a field of 300
            // plus 600 from ZauctovaneMesiace gives 900 posted; documents of 900 are blocked,
            // while documents of 1000 export 100.
            if (UCT_SUMA_KV4 != 0)
            {
                documentSum = sum;
                // This branch follows the same rule as the "pokuta" branch: a difference needs
                // confirmation and only the difference is exported, while equality blocks posting.
                if (sum != UCT_SUMA_KV4)
                {
                    sum -= UCT_SUMA_KV4;
                    if ((bool)UTILDZN.Functions.OznamOtazka(
                         "Chceš pokračovať ?", "Suma dokladov dane/poplatku " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(documentSum)) +
                        " sa nerovná zaúčtovanej sume " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(UCT_SUMA_KV4)) +
                        ", chceš zaúčtovať rozdiel " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(sum)) + " ?") == false)
                    {
                        return XSharp.__Usual._NIL;
                    }
                }
                else
                {
                    UTILDZN.Functions.OZT("Upozornenie",
                            "Suma dokladov dane/poplatku " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(documentSum)) +
                        " sa rovná zaúčtovanej sume " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(UCT_SUMA_KV4)) + ", zaúčtovanie je blokované.");
                    return XSharp.__Usual._NIL;
                }
            }
        }
        // ExportPredpisuMes receives the possibly reduced sum together with the chosen ks and
        // popis. When it returns false, Rollback is sent to oShellOkno through dynamic dispatch,
        // and the two follow-up calls are skipped.
        if ((bool)this.ExportPredpisuMes(16, sum, ks, popis) == false)
        {
            ((dynamic)Global.Functions.oShellOkno).Rollback();
            return XSharp.__Usual._NIL;
        }
        else
        {
            // CreatePrenosDoUctovnictva and NastavRozdiel run only after a successful export, in
            // this order.
            this.CreatePrenosDoUctovnictva();
            this.NastavRozdiel();
        }
        // Every path returns NIL, so a caller cannot tell from the return value whether anything
        // was posted. The outcome shows only through the dialogs and the export.
        return XSharp.__Usual._NIL;
    }
}
