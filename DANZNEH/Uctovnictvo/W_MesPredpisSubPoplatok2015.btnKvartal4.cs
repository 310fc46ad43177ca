/*
 * Handles the fourth-quarter button by collecting prescription items from three list views
 * (oDCListViewDan10, oDCListViewDan11 and oDCListViewDan12) and deciding which constant symbol to
 * post. It then sums the matching amounts and compares the sum with an amount already posted for
 * the quarter. It exports either the full sum or the difference. The steps run in a fixed order:
 * validate, resolve the symbol, sum, call ZauctovanyMesiac, compare, export, and then create the
 * transfer and call NastavRozdiel. Every exit returns NIL, and a failed export triggers a rollback
 * on the shell window.
 */
using XSharp;
using VO;
using RtFunctions = XSharp.RT.Functions;
using CoreFunctions = XSharp.Core.Functions;
using UtilFunctions = UTILDZN.Functions;

public partial class W_MesPredpisSubPoplatok2015 : VO.DataWindow
{
    /// <summary>
    /// Each early exit shows a message and returns NIL, so the caller only ever gets NIL and learns
    /// the outcome through the dialogs.
    /// </summary>
    public virtual __Usual btnKvartal4(params __Usual[] args)
    {
        // Running total across all three lists; later it may be replaced by the difference against
        // the posted amount.
        __Float nKvartalSum = 0.0;
        string cKs = "", cPopis = "";
        int nPocetP;

        // Stops at once when no list has items, so the later indexing of the first element of an
        // array never runs on empty data.
        if (oDCListViewDan10.ItemCount == 0 && oDCListViewDan11.ItemCount == 0 && oDCListViewDan12.ItemCount == 0)
        {
            UtilFunctions.OZT("Upozornenie", "Žiadny predpis pre IV. kvartál");
            return __Usual._NIL;
        }

        __Array aPredpDan10, aPredpDan11, aPredpDan12;
        ListViewItem oItemSelected;

        aPredpDan10 = (__Array)oDCListViewDan10.GetAllItems();
        aPredpDan11 = (__Array)oDCListViewDan11.GetAllItems();
        aPredpDan12 = (__Array)oDCListViewDan12.GetAllItems();

        // A selection is looked for in oDCListViewDan10, then oDCListViewDan11, then
        // oDCListViewDan12, and the first selected item with a non-empty constant symbol wins. A
        // selected item whose symbol is empty still sets cPopis, which a later list may overwrite.
        oItemSelected = (ListViewItem)(object)oDCListViewDan10.GetSelectedItem();
        if (oItemSelected == null)
        {
            cKs = "";
        }
        else
        {
            cKs = (string)oItemSelected.GetValue(ControlSymbols.ConstantSymbol);
            cPopis = (string)oItemSelected.GetValue(ControlSymbols._popis);
        }
        if (RtFunctions.Empty(cKs))
        {
            oItemSelected = (ListViewItem)(object)oDCListViewDan11.GetSelectedItem();
            if (oItemSelected == null)
            {
                cKs = "";
            }
            else
            {
                cKs = (string)oItemSelected.GetValue(ControlSymbols.ConstantSymbol);
                cPopis = (string)oItemSelected.GetValue(ControlSymbols._popis);
            }
        }

        if (RtFunctions.Empty(cKs))
        {
            oItemSelected = (ListViewItem)(object)oDCListViewDan12.GetSelectedItem();
            if (oItemSelected == null)
            {
                cKs = "";
            }
            else
            {
                cKs = (string)oItemSelected.GetValue(ControlSymbols.ConstantSymbol);
                cPopis = (string)oItemSelected.GetValue(ControlSymbols._popis);
            }
        }

        // With nothing selected, every item of every list gets summed, so each list may hold at
        // most one item or the method stops here.
        if (RtFunctions.Empty(cKs) && (oDCListViewDan10.ItemCount > 1 || oDCListViewDan11.ItemCount > 1 || oDCListViewDan12.ItemCount > 1))
        {
            UtilFunctions.OZT("Upozornenie", "Kvartál obsahuje viac druhov predpisov - je nutné označiť jeden druh predpisu");
            return __Usual._NIL;
        }

        // Each list now holds zero or one item. Only pairs where both lists hold exactly one item
        // are compared, using inexact equality, and the first pair whose symbols differ blocks the
        // posting.
        if (RtFunctions.Empty(cKs) && RtFunctions.Len(aPredpDan10) == 1 && RtFunctions.Len(aPredpDan11) == 1
            && __Usual.__InexactNotEquals(RtFunctions.Send(aPredpDan10[0], "GetValue", ControlSymbols.ConstantSymbol),
                                          RtFunctions.Send(aPredpDan11[0], "GetValue", ControlSymbols.ConstantSymbol)))
        {
            UtilFunctions.OZT("Upozornenie", "Kvartál obsahuje viac druhov predpisov - je nutné označiť jeden druh predpisu");
            return __Usual._NIL;
        }
        else if (RtFunctions.Empty(cKs) && RtFunctions.Len(aPredpDan10) == 1 && RtFunctions.Len(aPredpDan12) == 1
            && __Usual.__InexactNotEquals(RtFunctions.Send(aPredpDan10[0], "GetValue", ControlSymbols.ConstantSymbol),
                                          RtFunctions.Send(aPredpDan12[0], "GetValue", ControlSymbols.ConstantSymbol)))
        {
            UtilFunctions.OZT("Upozornenie", "Kvartál obsahuje viac druhov predpisov - je nutné označiť jeden druh predpisu");
            return __Usual._NIL;
        }
        else if (RtFunctions.Empty(cKs) && RtFunctions.Len(aPredpDan11) == 1 && RtFunctions.Len(aPredpDan12) == 1
            && __Usual.__InexactNotEquals(RtFunctions.Send(aPredpDan11[0], "GetValue", ControlSymbols.ConstantSymbol),
                                          RtFunctions.Send(aPredpDan12[0], "GetValue", ControlSymbols.ConstantSymbol)))
        {
            UtilFunctions.OZT("Upozornenie", "Kvartál obsahuje viac druhov predpisov - je nutné označiť jeden druh predpisu");
            return __Usual._NIL;
        }

        // The loops are 1-based, hence nPocetP - 1 as the index. With an empty cKs every amount is
        // added; otherwise only items whose symbol matches cKs count. For example, cKs "A" with
        // items A 10 and B 5 adds 10.
        for (nPocetP = 1; nPocetP <= RtFunctions.Len(aPredpDan10); nPocetP++)
        {
            if (RtFunctions.Empty(cKs))
            {
                nKvartalSum += (__Float)RtFunctions.Send(aPredpDan10[nPocetP - 1], "GetValue", ControlSymbols.Amount);
            }
            else if (__Usual.__InexactEquals(cKs, RtFunctions.Send(aPredpDan10[nPocetP - 1], "GetValue", ControlSymbols.ConstantSymbol)))
            {
                nKvartalSum += (__Float)RtFunctions.Send(aPredpDan10[nPocetP - 1], "GetValue", ControlSymbols.Amount);
            }
        }
        for (nPocetP = 1; nPocetP <= RtFunctions.Len(aPredpDan11); nPocetP++)
        {
            if (RtFunctions.Empty(cKs))
            {
                nKvartalSum += (__Float)RtFunctions.Send(aPredpDan11[nPocetP - 1], "GetValue", ControlSymbols.Amount);
            }
            else if (__Usual.__InexactEquals(cKs, RtFunctions.Send(aPredpDan11[nPocetP - 1], "GetValue", ControlSymbols.ConstantSymbol)))
            {
                nKvartalSum += (__Float)RtFunctions.Send(aPredpDan11[nPocetP - 1], "GetValue", ControlSymbols.Amount);
            }
        }
        for (nPocetP = 1; nPocetP <= RtFunctions.Len(aPredpDan12); nPocetP++)
        {
            if (RtFunctions.Empty(cKs))
            {
                nKvartalSum += (__Float)RtFunctions.Send(aPredpDan12[nPocetP - 1], "GetValue", ControlSymbols.Amount);
            }
            else if (__Usual.__InexactEquals(cKs, RtFunctions.Send(aPredpDan12[nPocetP - 1], "GetValue", ControlSymbols.ConstantSymbol)))
            {
                nKvartalSum += (__Float)RtFunctions.Send(aPredpDan12[nPocetP - 1], "GetValue", ControlSymbols.Amount);
            }
        }
        // An exact zero means that no item matched cKs or that the amounts cancel out, so nothing
        // is exported.
        if (nKvartalSum == 0.0)
        {
            UtilFunctions.OZT("Upozornenie", "Žiadny predpis pre IV. kvartál");
            return __Usual._NIL;
        }

        // When nothing was selected, the symbol and description fall back to the P_KS and P_POPIS
        // fields.
        if (RtFunctions.Empty(cKs))
        {
            cKs = P_KS;
            cPopis = P_POPIS;
        }
        // Receives the final symbol, including the fallback, before the posted amounts are
        // compared.
        ZauctovanyMesiac(16, cKs);

        // Holds the full document sum so the messages can show it after nKvartalSum becomes the
        // difference.
        __Float UCT_SUMA;

        // A case-insensitive search for "pokuta" anywhere in cKs selects UCT_POKUTA_KV4 as the
        // posted amount; any other symbol uses UCT_SUMA_KV4. At returns 0 when the text is absent.
        if (CoreFunctions.At("pokuta", CoreFunctions.Lower(cKs)) != 0)
        {
            // A zero posted amount skips the check and exports the full sum. With a nonzero
            // amount, an equal sum blocks the posting. A different sum exports only the difference
            // after confirmation, for example a sum of 120 against 100 posted exports 20, or -30
            // if the sum is 70.
            if (UCT_POKUTA_KV4 != 0.0)
            {
                UCT_SUMA = nKvartalSum;
                if (nKvartalSum != UCT_POKUTA_KV4)
                {
                    nKvartalSum = nKvartalSum - UCT_POKUTA_KV4;
                    if (!(bool)UtilFunctions.OznamOtazka("Chceš pokračovať ?", "Suma dokladov dane/poplatku " + CoreFunctions.AllTrim(RtFunctions.Str(UCT_SUMA)) +
                        " sa nerovná zaúčtovanej sume " + CoreFunctions.AllTrim(RtFunctions.Str(UCT_POKUTA_KV4)) + ", chceš zaúčtovať rozdiel " + CoreFunctions.AllTrim(RtFunctions.Str(nKvartalSum)) + " ?"))
                    {
                        return __Usual._NIL;
                    }
                }
                else
                {
                    UtilFunctions.OZT("Upozornenie", "Suma dokladov dane/poplatku " + CoreFunctions.AllTrim(RtFunctions.Str(UCT_SUMA)) +
                        " sa rovná zaúčtovanej sume " + CoreFunctions.AllTrim(RtFunctions.Str(UCT_POKUTA_KV4)) + ", zaúčtovanie je blokované.");
                    return __Usual._NIL;
                }
            }
        }
        else
        {
            // Same three outcomes as the branch above, measured against UCT_SUMA_KV4.
            if (UCT_SUMA_KV4 != 0.0)
            {
                UCT_SUMA = nKvartalSum;
                if (nKvartalSum != UCT_SUMA_KV4)
                {
                    nKvartalSum = nKvartalSum - UCT_SUMA_KV4;
                    if (!(bool)UtilFunctions.OznamOtazka("Chceš pokračovať ?", "Suma dokladov dane/poplatku " + CoreFunctions.AllTrim(RtFunctions.Str(UCT_SUMA)) +
                        " sa nerovná zaúčtovanej sume " + CoreFunctions.AllTrim(RtFunctions.Str(UCT_SUMA_KV4)) + ", chceš zaúčtovať rozdiel " + CoreFunctions.AllTrim(RtFunctions.Str(nKvartalSum)) + " ?"))
                    {
                        return __Usual._NIL;
                    }
                }
                else
                {
                    UtilFunctions.OZT("Upozornenie", "Suma dokladov dane/poplatku " + CoreFunctions.AllTrim(RtFunctions.Str(UCT_SUMA)) +
                        " sa rovná zaúčtovanej sume " + CoreFunctions.AllTrim(RtFunctions.Str(UCT_SUMA_KV4)) + ", zaúčtovanie je blokované.");
                    return __Usual._NIL;
                }
            }
        }

        // The export receives 16, the full sum or the difference, the symbol and the description.
        // When it returns false, Rollback is sent to the shell window and the steps that follow
        // are skipped.
        if (!(bool)ExportPredpisuMes(16, nKvartalSum, cKs, cPopis))
        {
            RtFunctions.Send(Global.Functions.oShellOkno, "Rollback");
            return __Usual._NIL;
        }
        // Runs only after a successful export; NastavRozdiel follows the transfer creation.
        CreatePrenosDoUctovnictva();
        NastavRozdiel();
        return __Usual._NIL;
    }
}
