/*
 * Handles the first-quarter button on the monthly assessment window. It sums the Amount of rows in
 * the three list views: only rows whose ConstantSymbol matches the selected row, or every row when
 * nothing is selected. It then compares that sum with the amounts already booked for the quarter
 * and asks before booking a difference. Next it calls ExportPredpisuMes and refreshes through
 * NaplnListViewUct, or sends Rollback to the shell window if the export fails.
 */
#pragma warning disable 1591

using System;
using System.Runtime.CompilerServices;

using XSharp;
using XSharp.Internal;

using VO;

using CoreFunctions = XSharp.Core.Functions;
using RTFunctions = XSharp.RT.Functions;

public partial class W_MesPredpisSub : VO.DataWindow {
    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual btnKvartal1([CompilerGenerated] params __Usual[] args) {
        // Stops at once when all three views are empty, before any selection or summing is
        // attempted.
        if (__Usual.__InexactEquals(oDCListViewDan1.ItemCount, (__Usual)0)
            && __Usual.__InexactEquals(oDCListViewDan2.ItemCount, (__Usual)0)
            && __Usual.__InexactEquals(oDCListViewDan3.ItemCount, (__Usual)0)) {
            UTILDZN.Functions.OZT(new __Usual[] { (__Usual)"Upozornenie", (__Usual)"Žiadny predpis pre I. kvartál" });
            return __Usual._NIL;
        }

        // The row arrays are taken up front so the selection checks and the summing loop below
        // work on the same rows.
        __Array items1 = (__Array)oDCListViewDan1.GetAllItems(Array.Empty<__Usual>());
        __Array items2 = (__Array)oDCListViewDan2.GetAllItems(Array.Empty<__Usual>());
        __Array items3 = (__Array)oDCListViewDan3.GetAllItems(Array.Empty<__Usual>());

        string selectedKs = "";
        string selectedDescription = "";
        VO.ListView[] listViews = { oDCListViewDan1, oDCListViewDan2, oDCListViewDan3 };
        // The first view with a selected row sets the code. A selected row whose ConstantSymbol is
        // empty leaves selectedKs empty, so the next view is still checked.
        foreach (VO.ListView listView in listViews) {
            if (!RTFunctions.Empty(selectedKs)) {
                break;
            }
            VO.ListViewItem item = (VO.ListViewItem)(object)__Usual.ToObject(listView.GetSelectedItem(Array.Empty<__Usual>()));
            if (item != null) {
                selectedKs = (string)item.GetValue(new __Usual[] { (__Usual)ControlSymbols.ConstantSymbol });
                selectedDescription = (string)item.GetValue(new __Usual[] { (__Usual)ControlSymbols._popis });
            }
        }

        bool noSelection = RTFunctions.Empty(selectedKs);
        // Without a selection every row gets summed, so this is only allowed when no view holds
        // more than one row and all single rows share one code. A view with zero rows never
        // triggers HasDifferentSingleKs.
        if (noSelection
            && (oDCListViewDan1.ItemCount > (__Usual)1
                || oDCListViewDan2.ItemCount > (__Usual)1
                || oDCListViewDan3.ItemCount > (__Usual)1
                || HasDifferentSingleKs(items1, items2)
                || HasDifferentSingleKs(items1, items3)
                || HasDifferentSingleKs(items2, items3))) {
            UTILDZN.Functions.OZT(new __Usual[] { (__Usual)"Upozornenie", (__Usual)"Kvartál obsahuje viac druhov predpisov - je nutné označiť jeden druh predpisu" });
            return __Usual._NIL;
        }

        __Float total = (__Float)0;
        __Array[] allItems = { items1, items2, items3 };
        foreach (__Array items in allItems) {
            // Len counts from 1 but the array indexer starts at 0, hence i - 1.
            for (int i = 1; i <= RTFunctions.Len((__Usual)items); i++) {
                __Usual item = items[i - 1];
                if (noSelection || __Usual.__InexactEquals((__Usual)selectedKs, SendGetValue(item, (__Usual)ControlSymbols.ConstantSymbol))) {
                    total = total + (__Float)SendGetValue(item, (__Usual)ControlSymbols.Amount);
                }
            }
        }

        // Zero also results when the selected code matches no row, or when the amounts cancel out.
        if (total == (__Float)0) {
            UTILDZN.Functions.OZT(new __Usual[] { (__Usual)"Upozornenie", (__Usual)"Žiadny predpis pre I. kvartál" });
            return __Usual._NIL;
        }

        string kindCode;
        string kindDescription;
        if (noSelection) {
            // With no row selected, the window's own KsCode and P_POPIS describe the booking
            // instead of row values.
            kindCode = KsCode;
            kindDescription = P_POPIS;
        }
        else {
            kindCode = selectedKs;
            kindDescription = selectedDescription;
        }

        __Float bookedAmount;
        // Only pokuta and penále codes have their own booked totals; any other code is compared
        // with the general first-quarter sum and what the quarter's months booked.
        if (CoreFunctions.At("pokuta", CoreFunctions.Lower(kindCode)) != 0u) {
            bookedAmount = UCT_POKUTA_KV1;
        }
        else if (CoreFunctions.At("penále", CoreFunctions.Lower(kindCode)) != 0u) {
            bookedAmount = UCT_PENALE_KV1;
        }
        else {
            bookedAmount = UCT_SUMA_KV1 + UCT_SUMA1 + UCT_SUMA2 + UCT_SUMA3;
        }

        // When nothing has been booked yet, the whole total is exported without a prompt.
        if (bookedAmount != (__Float)0) {
            __Float documentsTotal = total;
            if (total != bookedAmount) {
                // For example, documents of 300 against 200 booked leave 100, and the user is
                // asked whether to book that 100. Declining exports nothing.
                total = total - bookedAmount;
                string question = "Suma dokladov dane/poplatku " + FormatAmount(documentsTotal)
                    + " sa nerovná zaúčtovanej sume " + FormatAmount(bookedAmount)
                    + ", chceš zaúčtovať rozdiel " + FormatAmount(total) + " ?";
                if (!(bool)UTILDZN.Functions.OznamOtazka(new __Usual[] { (__Usual)"Chceš pokračovať ?", (__Usual)question })) {
                    return __Usual._NIL;
                }
            }
            else {
                string warning = "Suma dokladov dane/poplatku " + FormatAmount(documentsTotal)
                    + " sa rovná zaúčtovanej sume " + FormatAmount(bookedAmount)
                    + ", zaúčtovanie je blokované.";
                UTILDZN.Functions.OZT(new __Usual[] { (__Usual)"Upozornenie", (__Usual)warning });
                return __Usual._NIL;
            }
        }

        // total is either the full document sum or, after the prompt above, only the unbooked
        // difference.
        __Usual[] exportArgs = new __Usual[] { (__Usual)13, (__Usual)total, (__Usual)kindCode, (__Usual)kindDescription };
        if (!(bool)ExportPredpisuMes(exportArgs)) {
            RTFunctions.__InternalSend(new __Usual((object)Global.Functions.oShellOkno), "Rollback", new __Usual[0]);
            return __Usual._NIL;
        }

        // Reloads the booked-entries view, but only after a successful export.
        NaplnListViewUct(Array.Empty<__Usual>());
        return __Usual._NIL;
    }

    private static __Usual SendGetValue(__Usual item, __Usual symbol) {
        return RTFunctions.__InternalSend(item, "GetValue", new __Usual[] { symbol });
    }

    /// <summary>
    /// Returns true only when both arrays hold exactly one row and their ConstantSymbol values
    /// differ under inexact comparison.
    /// </summary>
    private static bool HasDifferentSingleKs(__Array first, __Array second) {
        if (RTFunctions.Len((__Usual)first) != 1u || RTFunctions.Len((__Usual)second) != 1u) {
            return false;
        }
        return __Usual.__InexactNotEquals(
            SendGetValue(first[0], (__Usual)ControlSymbols.ConstantSymbol),
            SendGetValue(second[0], (__Usual)ControlSymbols.ConstantSymbol));
    }
}
