public partial class W_MesPredpisSub2019 : VO.DataWindow {
    /// <summary>
    /// The method takes Clipper-style arguments but never reads them, and every path returns NIL.
    /// It works only through messages, the export and the follow-up calls at the end.
    /// </summary>
    [XSharp.Internal.ClipperCallingConventionAttribute(new string[]{})]
    public virtual XSharp.__Usual btnKvartal1([System.Runtime.CompilerServices.CompilerGenerated] params XSharp.__Usual[] args) {
        // total adds up the Amount values that qualify across the three lists. documentsTotal
        // keeps that sum before any already-posted amount is subtracted, so the messages can show
        // both figures.
        XSharp.__Float total, documentsTotal;
        string constantSymbol = "", description = "", selectedSymbol = "", selectedDescription = "";
        // ItemCount is compared inexactly as a usual. The warning fires only when all three lists
        // are empty; one non-empty list is enough to go on.
        if (XSharp.__Usual.__InexactEquals(oDCListViewDan1.ItemCount, (XSharp.__Usual)0) && XSharp.__Usual.__InexactEquals(oDCListViewDan2.ItemCount, (XSharp.__Usual)0) && XSharp.__Usual.__InexactEquals(oDCListViewDan3.ItemCount, (XSharp.__Usual)0)) {
            UTILDZN.Functions.OZT(new XSharp.__Usual[] { "Upozornenie", "Žiadny predpis pre I. kvartál" });
            return XSharp.__Usual._NIL;
        }
        // The three item arrays are read once here and reused by every check and summing loop
        // below.
        XSharp.__Array itemsDan1 = (XSharp.__Array)oDCListViewDan1.GetAllItems(new XSharp.__Usual[] {});
        XSharp.__Array itemsDan2 = (XSharp.__Array)oDCListViewDan2.GetAllItems(new XSharp.__Usual[] {});
        XSharp.__Array itemsDan3 = (XSharp.__Array)oDCListViewDan3.GetAllItems(new XSharp.__Usual[] {});
        // The selection is looked for in the order Dan1, Dan2, Dan3. A later list is checked only
        // while no symbol has been found, so a selection in Dan1 wins over selections in the other
        // lists.
        VO.ListViewItem item = (VO.ListViewItem)XSharp.__Usual.ToObject(oDCListViewDan1.GetSelectedItem(new XSharp.__Usual[] {}));
        if (item == null) {
            selectedSymbol = "";
        } else {
            selectedSymbol = (string)item.GetValue(new XSharp.__Usual[] { ControlSymbols.ConstantSymbol });
            selectedDescription = (string)item.GetValue(new XSharp.__Usual[] { ControlSymbols._popis });
        }
        // An item that is selected but has an empty constant symbol counts as no selection, so the
        // search moves on to the next list.
        if (XSharp.RT.Functions.Empty(selectedSymbol)) {
            item = (VO.ListViewItem)XSharp.__Usual.ToObject(oDCListViewDan2.GetSelectedItem(new XSharp.__Usual[] {}));
            if (item == null) {
                selectedSymbol = "";
            } else {
                selectedSymbol = (string)item.GetValue(new XSharp.__Usual[] { ControlSymbols.ConstantSymbol });
                selectedDescription = (string)item.GetValue(new XSharp.__Usual[] { ControlSymbols._popis });
            }
        }
        if (XSharp.RT.Functions.Empty(selectedSymbol)) {
            item = (VO.ListViewItem)XSharp.__Usual.ToObject(oDCListViewDan3.GetSelectedItem(new XSharp.__Usual[] {}));
            if (item == null) {
                selectedSymbol = "";
            } else {
                selectedSymbol = (string)item.GetValue(new XSharp.__Usual[] { ControlSymbols.ConstantSymbol });
                selectedDescription = (string)item.GetValue(new XSharp.__Usual[] { ControlSymbols._popis });
            }
        }
        // Without a selection, any list with two or more items is rejected, even when all its
        // items share one symbol.
        if (XSharp.RT.Functions.Empty(selectedSymbol) && (oDCListViewDan1.ItemCount > (XSharp.__Usual)1 || oDCListViewDan2.ItemCount > (XSharp.__Usual)1 || oDCListViewDan3.ItemCount > (XSharp.__Usual)1)) {
            UTILDZN.Functions.OZT(new XSharp.__Usual[] { "Upozornenie", "Kvartál obsahuje viac druhov predpisov - je nutné označiť jeden druh predpisu" });
            return XSharp.__Usual._NIL;
        }
        // The checks here and below compare the lists pairwise when each holds exactly one item.
        // For example, Dan1 holding symbol A and Dan2 holding symbol B triggers the warning.
        // Matching symbols, or an empty list, let the pair through.
        if (XSharp.RT.Functions.Empty(selectedSymbol) && XSharp.RT.Functions.Len((XSharp.__Usual)itemsDan1) == 1u && XSharp.RT.Functions.Len((XSharp.__Usual)itemsDan2) == 1u && XSharp.__Usual.__InexactNotEquals(XSharp.RT.Functions.__InternalSend(itemsDan1[0], "GetValue", new XSharp.__Usual[] { ControlSymbols.ConstantSymbol }), XSharp.RT.Functions.__InternalSend(itemsDan2[0], "GetValue", new XSharp.__Usual[] { ControlSymbols.ConstantSymbol }))) {
            UTILDZN.Functions.OZT(new XSharp.__Usual[] { "Upozornenie", "Kvartál obsahuje viac druhov predpisov - je nutné označiť jeden druh predpisu" });
            return XSharp.__Usual._NIL;
        }
        if (XSharp.RT.Functions.Empty(selectedSymbol) && XSharp.RT.Functions.Len((XSharp.__Usual)itemsDan1) == 1u && XSharp.RT.Functions.Len((XSharp.__Usual)itemsDan3) == 1u && XSharp.__Usual.__InexactNotEquals(XSharp.RT.Functions.__InternalSend(itemsDan1[0], "GetValue", new XSharp.__Usual[] { ControlSymbols.ConstantSymbol }), XSharp.RT.Functions.__InternalSend(itemsDan3[0], "GetValue", new XSharp.__Usual[] { ControlSymbols.ConstantSymbol }))) {
            UTILDZN.Functions.OZT(new XSharp.__Usual[] { "Upozornenie", "Kvartál obsahuje viac druhov predpisov - je nutné označiť jeden druh predpisu" });
            return XSharp.__Usual._NIL;
        }
        if (XSharp.RT.Functions.Empty(selectedSymbol) && XSharp.RT.Functions.Len((XSharp.__Usual)itemsDan2) == 1u && XSharp.RT.Functions.Len((XSharp.__Usual)itemsDan3) == 1u && XSharp.__Usual.__InexactNotEquals(XSharp.RT.Functions.__InternalSend(itemsDan2[0], "GetValue", new XSharp.__Usual[] { ControlSymbols.ConstantSymbol }), XSharp.RT.Functions.__InternalSend(itemsDan3[0], "GetValue", new XSharp.__Usual[] { ControlSymbols.ConstantSymbol }))) {
            UTILDZN.Functions.OZT(new XSharp.__Usual[] { "Upozornenie", "Kvartál obsahuje viac druhov predpisov - je nutné označiť jeden druh predpisu" });
            return XSharp.__Usual._NIL;
        }
        total = (XSharp.__Float)0;
        // The loops count i from 1, as Len does, and index with i - 1. With no selection every
        // item's Amount is added. With a selection only items whose constant symbol inexactly
        // equals it are added, so selecting A in Dan1 also picks up matching A items in Dan2 and
        // Dan3.
        for (int i = 1; i <= XSharp.RT.Functions.Len((XSharp.__Usual)itemsDan1); i++) {
            if (XSharp.RT.Functions.Empty(selectedSymbol)) {
                total += (XSharp.__Float)XSharp.RT.Functions.__InternalSend(itemsDan1[i - 1], "GetValue", new XSharp.__Usual[] { ControlSymbols.Amount });
            } else if (XSharp.__Usual.__InexactEquals((XSharp.__Usual)selectedSymbol, XSharp.RT.Functions.__InternalSend(itemsDan1[i - 1], "GetValue", new XSharp.__Usual[] { ControlSymbols.ConstantSymbol }))) {
                total += (XSharp.__Float)XSharp.RT.Functions.__InternalSend(itemsDan1[i - 1], "GetValue", new XSharp.__Usual[] { ControlSymbols.Amount });
            }
        }
        for (int i = 1; i <= XSharp.RT.Functions.Len((XSharp.__Usual)itemsDan2); i++) {
            if (XSharp.RT.Functions.Empty(selectedSymbol)) {
                total += (XSharp.__Float)XSharp.RT.Functions.__InternalSend(itemsDan2[i - 1], "GetValue", new XSharp.__Usual[] { ControlSymbols.Amount });
            } else if (XSharp.__Usual.__InexactEquals((XSharp.__Usual)selectedSymbol, XSharp.RT.Functions.__InternalSend(itemsDan2[i - 1], "GetValue", new XSharp.__Usual[] { ControlSymbols.ConstantSymbol }))) {
                total += (XSharp.__Float)XSharp.RT.Functions.__InternalSend(itemsDan2[i - 1], "GetValue", new XSharp.__Usual[] { ControlSymbols.Amount });
            }
        }
        for (int i = 1; i <= XSharp.RT.Functions.Len((XSharp.__Usual)itemsDan3); i++) {
            if (XSharp.RT.Functions.Empty(selectedSymbol)) {
                total += (XSharp.__Float)XSharp.RT.Functions.__InternalSend(itemsDan3[i - 1], "GetValue", new XSharp.__Usual[] { ControlSymbols.Amount });
            } else if (XSharp.__Usual.__InexactEquals((XSharp.__Usual)selectedSymbol, XSharp.RT.Functions.__InternalSend(itemsDan3[i - 1], "GetValue", new XSharp.__Usual[] { ControlSymbols.ConstantSymbol }))) {
                total += (XSharp.__Float)XSharp.RT.Functions.__InternalSend(itemsDan3[i - 1], "GetValue", new XSharp.__Usual[] { ControlSymbols.Amount });
            }
        }
        // A zero total gets the same message as empty lists. This happens when nothing matches the
        // selected symbol or when the amounts cancel out.
        if (total == (XSharp.__Float)0) {
            UTILDZN.Functions.OZT(new XSharp.__Usual[] { "Upozornenie", "Žiadny predpis pre I. kvartál" });
            return XSharp.__Usual._NIL;
        }
        // Without a selection the symbol and description come from P_KS and P_POPIS, set from the
        // quarter's single kind of item.
        if (XSharp.RT.Functions.Empty(selectedSymbol)) {
            // JedinaPolozka receives the window itself and the property name, so its result is
            // read back from the window's properties rather than returned.
            Uctovnictvo.Functions.JedinaPolozka(this, "P_KS", itemsDan1, itemsDan2, itemsDan3);
            constantSymbol = P_KS;
            description = P_POPIS;
        } else {
            constantSymbol = selectedSymbol;
            description = selectedDescription;
        }
        // What the quarter's months posted of the kind counts as posted for the quarter.
        XSharp.__Float UCT_SUMA_KV1 = this.UCT_SUMA_KV1 + Uctovnictvo.Functions.ZauctovaneMesiace(this, 1, constantSymbol);
        // At returns a 1-based position, or 0 when the text is absent, so any symbol containing
        // "pokuta" in any letter case takes this branch. That branch checks against
        // UCT_POKUTA_KV1, and the months' posted sum is ignored.
        if (XSharp.Core.Functions.At("pokuta", XSharp.Core.Functions.Lower(constantSymbol)) != 0u) {
            // When nothing is posted yet for this kind, the check is skipped and the full document
            // total goes to export without a question.
            if (UCT_POKUTA_KV1 != (XSharp.__Float)0) {
                documentsTotal = total;
                // When the amounts differ, only the difference is offered. For example, documents
                // of 120 against 100 posted leave a total of 20, and declining the question stops
                // before export. An exact match blocks posting entirely.
                if (total != UCT_POKUTA_KV1) {
                    total -= UCT_POKUTA_KV1;
                    if ((bool)!UTILDZN.Functions.OznamOtazka(new XSharp.__Usual[] { "Chceš pokračovať ?", "Suma dokladov dane/poplatku " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str((XSharp.__Usual)documentsTotal)) + " sa nerovná zaúčtovanej sume " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str((XSharp.__Usual)UCT_POKUTA_KV1)) + ", chceš zaúčtovať rozdiel " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str((XSharp.__Usual)total)) + " ?" })) {
                        return XSharp.__Usual._NIL;
                    }
                } else {
                    UTILDZN.Functions.OZT(new XSharp.__Usual[] { "Upozornenie", "Suma dokladov dane/poplatku " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str((XSharp.__Usual)documentsTotal)) + " sa rovná zaúčtovanej sume " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str((XSharp.__Usual)UCT_POKUTA_KV1)) + ", zaúčtovanie je blokované." });
                    return XSharp.__Usual._NIL;
                }
            }
        } else if (UCT_SUMA_KV1 != (XSharp.__Float)0) {
            documentsTotal = total;
            // For example, documents of 80 against 100 posted leave a total of -20, which the
            // question offers to post.
            if (total != UCT_SUMA_KV1) {
                total -= UCT_SUMA_KV1;
                if ((bool)!UTILDZN.Functions.OznamOtazka(new XSharp.__Usual[] { "Chceš pokračovať ?", "Suma dokladov dane/poplatku " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str((XSharp.__Usual)documentsTotal)) + " sa nerovná zaúčtovanej sume " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str((XSharp.__Usual)UCT_SUMA_KV1)) + ", chceš zaúčtovať rozdiel " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str((XSharp.__Usual)total)) + " ?" })) {
                    return XSharp.__Usual._NIL;
                }
            } else {
                UTILDZN.Functions.OZT(new XSharp.__Usual[] { "Upozornenie", "Suma dokladov dane/poplatku " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str((XSharp.__Usual)documentsTotal)) + " sa rovná zaúčtovanej sume " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str((XSharp.__Usual)UCT_SUMA_KV1)) + ", zaúčtovanie je blokované." });
                return XSharp.__Usual._NIL;
            }
        }
        // The export receives the possibly reduced total together with the chosen symbol and
        // description.
        if ((bool)!ExportPredpisuMes(new XSharp.__Usual[] { 13, total, constantSymbol, description })) {
            // On a failed export, Rollback is sent to the global shell window object, and the
            // transfer and difference steps are skipped.
            XSharp.RT.Functions.__InternalSend(new XSharp.__Usual((object)Global.Functions.oShellOkno), "Rollback", new XSharp.__Usual[] {});
            return XSharp.__Usual._NIL;
        } else {
            // CreatePrenosDoUctovnictva and NastavRozdiel run only after a successful export, in
            // this order.
            CreatePrenosDoUctovnictva(new XSharp.__Usual[] {});
            NastavRozdiel(new XSharp.__Usual[] {});
        }
        return XSharp.__Usual._NIL;
    }
}
