public partial class W_MesPredpisSubPoplatok2015 : VO.DataWindow {
    [XSharp.Internal.ClipperCallingConventionAttribute(new string[] { })]
    public virtual XSharp.__Usual btnKvartal3(params XSharp.__Usual[] args) {
        // total first holds the sum of the chosen items and may later be cut down to a difference;
        // documentsTotal keeps the full sum so the messages can show both figures.
        XSharp.__Float total, documentsTotal;
        string ks = "";
        string popis = "";
        string selectedKs = "";
        string selectedPopis = "";

        // Items from GetAllItems come back as usuals, so GetValue is sent to them late-bound
        // instead of being called directly.
        XSharp.__Usual SendGetValue(XSharp.__Usual item, XSharp.__Usual column) {
            return XSharp.RT.Functions.__InternalSend(item, "GetValue", new XSharp.__Usual[] { column });
        }

        // Returns true only when each array has exactly one item and their ConstantSymbol values
        // differ. Empty or multi-item arrays give false here; the ItemCount > 1 checks below cover
        // the multi-item case.
        bool HaveDifferentKs(XSharp.__Array first, XSharp.__Array second) {
            return XSharp.RT.Functions.Len((XSharp.__Usual)first) == 1u
                && XSharp.RT.Functions.Len((XSharp.__Usual)second) == 1u
                && XSharp.__Usual.__InexactNotEquals(
                    SendGetValue(first[0], (XSharp.__Usual)ControlSymbols.ConstantSymbol),
                    SendGetValue(second[0], (XSharp.__Usual)ControlSymbols.ConstantSymbol));
        }

        // Str pads the number, so AllTrim strips the spaces before it is placed in a sentence.
        string FormatAmount(XSharp.__Float value) {
            return XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(new XSharp.__Usual[] { (XSharp.__Usual)value }));
        }

        if (XSharp.__Usual.__InexactEquals(oDCListViewDan7.ItemCount, (XSharp.__Usual)0)
            && XSharp.__Usual.__InexactEquals(oDCListViewDan8.ItemCount, (XSharp.__Usual)0)
            && XSharp.__Usual.__InexactEquals(oDCListViewDan9.ItemCount, (XSharp.__Usual)0)) {
            UTILDZN.Functions.OZT(new XSharp.__Usual[] { (XSharp.__Usual)"Upozornenie", (XSharp.__Usual)"Žiadny predpis pre III. kvartál" });
            return XSharp.__Usual._NIL;
        }

        XSharp.__Array items7 = (XSharp.__Array)oDCListViewDan7.GetAllItems(new XSharp.__Usual[0]);
        XSharp.__Array items8 = (XSharp.__Array)oDCListViewDan8.GetAllItems(new XSharp.__Usual[0]);
        XSharp.__Array items9 = (XSharp.__Array)oDCListViewDan9.GetAllItems(new XSharp.__Usual[0]);

        // The first list view with a selected item wins, because the loop breaks once selectedKs
        // is non-empty. A selected item whose ConstantSymbol value is empty does not stop the
        // loop, so a later view can still supply it.
        VO.ListView[] listViews = new VO.ListView[] { oDCListViewDan7, oDCListViewDan8, oDCListViewDan9 };
        foreach (VO.ListView listView in listViews) {
            if (!XSharp.RT.Functions.Empty(selectedKs)) {
                break;
            }
            VO.ListViewItem selectedItem = (VO.ListViewItem)XSharp.__Usual.ToObject(listView.GetSelectedItem(new XSharp.__Usual[0]));
            if ((object)selectedItem == null) {
                selectedKs = "";
            } else {
                selectedKs = (string)selectedItem.GetValue(new XSharp.__Usual[] { (XSharp.__Usual)ControlSymbols.ConstantSymbol });
                selectedPopis = (string)selectedItem.GetValue(new XSharp.__Usual[] { (XSharp.__Usual)ControlSymbols._popis });
            }
        }

        // With no selection, all items must be of one kind. For example, if Dan7 and Dan8 each
        // hold one item, with values A and B, then HaveDifferentKs is true and the user must pick
        // one. More than one item in any single view always needs a pick.
        if (XSharp.RT.Functions.Empty(selectedKs)
            && (oDCListViewDan7.ItemCount > (XSharp.__Usual)1
                || oDCListViewDan8.ItemCount > (XSharp.__Usual)1
                || oDCListViewDan9.ItemCount > (XSharp.__Usual)1
                || HaveDifferentKs(items7, items8)
                || HaveDifferentKs(items7, items9)
                || HaveDifferentKs(items8, items9))) {
            UTILDZN.Functions.OZT(new XSharp.__Usual[] { (XSharp.__Usual)"Upozornenie", (XSharp.__Usual)"Kvartál obsahuje viac druhov predpisov - je nutné označiť jeden druh predpisu" });
            return XSharp.__Usual._NIL;
        }

        total = (XSharp.__Float)0;
        // Amount is summed over all three views. When there is a selection, only items with that
        // ConstantSymbol count. For example, items A=10, B=5 and A=7 with A selected give 17; with
        // no selection, every item counts.
        foreach (XSharp.__Array items in new XSharp.__Array[] { items7, items8, items9 }) {
            for (int i = 0; i < XSharp.RT.Functions.Len((XSharp.__Usual)items); i++) {
                XSharp.__Usual item = items[i];
                if (XSharp.RT.Functions.Empty(selectedKs)
                    || XSharp.__Usual.__InexactEquals((XSharp.__Usual)selectedKs, SendGetValue(item, (XSharp.__Usual)ControlSymbols.ConstantSymbol))) {
                    total = total + (XSharp.__Float)SendGetValue(item, (XSharp.__Usual)ControlSymbols.Amount);
                }
            }
        }

        if (total == (XSharp.__Float)0) {
            UTILDZN.Functions.OZT(new XSharp.__Usual[] { (XSharp.__Usual)"Upozornenie", (XSharp.__Usual)"Žiadny predpis pre III. kvartál" });
            return XSharp.__Usual._NIL;
        }

        // Without a selection, the fallback values come from the window's P_KS and P_POPIS fields.
        if (XSharp.RT.Functions.Empty(selectedKs)) {
            ks = P_KS;
            popis = P_POPIS;
        } else {
            ks = selectedKs;
            popis = selectedPopis;
        }
        // The same month code 15 is passed to ExportPredpisuMes below.
        ZauctovanyMesiac(15, ks);

        // ks is matched case-insensitively against "pokuta" to choose between the penalty and the
        // ordinary posted third-quarter amount.
        bool isPenalty = XSharp.Core.Functions.At("pokuta", XSharp.Core.Functions.Lower(ks)) != 0u;
        XSharp.__Float posted = isPenalty ? UCT_POKUTA_KV3 : UCT_SUMA_KV3;
        // A zero posted amount means the full total is exported. Otherwise, a differing amount
        // leaves only the difference, after the user confirms; for example, 120 in documents
        // against 100 posted exports 20. An equal amount blocks posting.
        if (posted != (XSharp.__Float)0) {
            documentsTotal = total;
            if (total != posted) {
                total = total - posted;
                string question = "Suma dokladov dane/poplatku " + FormatAmount(documentsTotal)
                    + " sa nerovná zaúčtovanej sume " + FormatAmount(posted)
                    + ", chceš zaúčtovať rozdiel " + FormatAmount(total) + " ?";
                if ((bool)!UTILDZN.Functions.OznamOtazka(new XSharp.__Usual[] { (XSharp.__Usual)"Chceš pokračovať ?", (XSharp.__Usual)question })) {
                    return XSharp.__Usual._NIL;
                }
            } else {
                string message = "Suma dokladov dane/poplatku " + FormatAmount(documentsTotal)
                    + " sa rovná zaúčtovanej sume " + FormatAmount(posted)
                    + ", zaúčtovanie je blokované.";
                UTILDZN.Functions.OZT(new XSharp.__Usual[] { (XSharp.__Usual)"Upozornenie", (XSharp.__Usual)message });
                return XSharp.__Usual._NIL;
            }
        }

        // total may be the difference at this point. If the export fails, Rollback is sent to the
        // shell window object and the transfer steps are skipped.
        if ((bool)!this.ExportPredpisuMes(new XSharp.__Usual[] { (XSharp.__Usual)15, (XSharp.__Usual)total, (XSharp.__Usual)ks, (XSharp.__Usual)popis })) {
            XSharp.RT.Functions.__InternalSend(new XSharp.__Usual((object)Global.Functions.oShellOkno), "Rollback", new XSharp.__Usual[0]);
            return XSharp.__Usual._NIL;
        }

        // This runs only after a successful export: the transfer is created first, then
        // NastavRozdiel is called.
        this.CreatePrenosDoUctovnictva(new XSharp.__Usual[0]);
        this.NastavRozdiel(new XSharp.__Usual[0]);
        return XSharp.__Usual._NIL;
    }
}
