/*
 * Books one selected December prescription line from the list view into accounting. It reads the
 * line's amount, ConstantSymbol, description and _kspopl code, then picks a category: fine
 * ("pokuta"), penalty ("penále"), or a tax/fee that the code maps to a UCT_SUMA12_* value. It
 * compares the amount with the category's sum that the messages call already posted. Depending on
 * the result it blocks the line, asks to post only the difference, or posts the full amount
 * through ExportPredpisuMes for month 12. Only after a successful export does it call
 * CreatePrenosDoUctovnictva and NastavRozdiel.
 */
using static Global.Functions;
using static XSharp.Core.Functions;
using static XSharp.RT.Functions;
using static UTILDZN.Functions;

public partial class W_MesPredpisSub2019 : VO.DataWindow
{
    public virtual XSharp.__Usual btnDec(params XSharp.__Usual[] k)
    {
        // cUcetPredpis starts at zero, so a _kspopl code outside the four mapped ones skips the
        // comparison and the full amount is exported without a prompt.
        XSharp.__Float suma, cUcetPredpis = default(XSharp.__Float);
        VO.ListViewItem oItem;
        string popis, cKod, vkod;
        // An empty list stops here before GetSelectedItem is tried.
        if (oDCListViewDan12.ItemCount == 0)
        {
            OZT("Upozornenie", "Žiadny predpis pre december");
            return XSharp.__Usual._NIL;
        }
        oItem = (VO.ListViewItem)XSharp.__Usual.ToObject(oDCListViewDan12.GetSelectedItem());
        if (oItem == null)
        {
            OZT("Upozornenie", "Vyber konkrétnu položku pre prenos");
            return XSharp.__Usual._NIL;
        }
        suma = (XSharp.__Float)oItem.GetValue(ControlSymbols.Amount);
        cKod = (string)oItem.GetValue(ControlSymbols.ConstantSymbol);
        popis = (string)oItem.GetValue(ControlSymbols._popis);
        vkod = (string)oItem.GetValue(ControlSymbols._kspopl);
        // The category test looks for a substring in the lowercased ConstantSymbol, and At returns
        // 0 when it is not found. "pokuta" is checked before "penále", so a symbol containing both
        // counts as a fine.
        if (At("pokuta", Lower(cKod)) != 0)
        {
            // A zero posted sum means nothing is booked yet, and the whole amount goes straight to
            // export.
            if (UCT_POKUTA12 != 0)
            {
                if (suma != UCT_POKUTA12)
                {
                    // Example: the line has 150 and UCT_POKUTA12 is 100, so after confirmation 50
                    // is exported. If both are 100, the else branch blocks the posting. The
                    // messages still show the item's original amount.
                    suma = suma - UCT_POKUTA12;
                    if (!OznamOtazka("Chceš pokračovať ?", "Suma dokladov pokuty " + AllTrim(Str(oItem.GetValue(ControlSymbols.Amount))) +
                        " sa nerovná zaúčtovanej sume " + AllTrim(Str(UCT_POKUTA12)) + ", chceš zaúčtovať rozdiel " + AllTrim(Str(suma)) + " ?"))
                        return XSharp.__Usual._NIL;
                }
                else
                {
                    OZT("Upozornenie", "Suma dokladov pokuty " + AllTrim(Str(oItem.GetValue(ControlSymbols.Amount))) +
                        " sa rovná zaúčtovanej sume " + AllTrim(Str(UCT_POKUTA12)) + ", zaúčtovanie je blokované.");
                    return XSharp.__Usual._NIL;
                }
            }
            // Month 12 is fixed here, and only suma, possibly reduced to the difference, is passed
            // on.
            if (!this.ExportPredpisuMes(12, suma, cKod, popis))
            {
                // When the export reports failure, Rollback is sent to the shell window and the
                // method returns before any transfer is created.
                Send(oShellOkno, "Rollback");
                return XSharp.__Usual._NIL;
            }
        }
        else
        {
            if (At("penále", Lower(cKod)) != 0)
            {
                if (UCT_PENALE12 != 0)
                {
                    if (suma != UCT_PENALE12)
                    {
                        suma = suma - UCT_PENALE12;
                        if (!OznamOtazka("Chceš pokračovať ?", "Suma dokladov penále " + AllTrim(Str(oItem.GetValue(ControlSymbols.Amount))) +
                            " sa nerovná zaúčtovanej sume " + AllTrim(Str(UCT_PENALE12)) + ", chceš zaúčtovať rozdiel " + AllTrim(Str(suma)) + " ?"))
                            return XSharp.__Usual._NIL;
                    }
                    else
                    {
                        OZT("Upozornenie", "Suma dokladov penále " + AllTrim(Str(oItem.GetValue(ControlSymbols.Amount))) +
                            " sa rovná zaúčtovanej sume " + AllTrim(Str(UCT_PENALE12)) + ", zaúčtovanie je blokované.");
                        return XSharp.__Usual._NIL;
                    }
                }
                if (!this.ExportPredpisuMes(12, suma, cKod, popis))
                {
                    Send(oShellOkno, "Rollback");
                    return XSharp.__Usual._NIL;
                }
            }
            else
            {
                // Only the codes "02", "31", "23" and "24" select a posted-sum value. They are
                // compared as exact strings, so surrounding spaces or other values fall through to
                // zero.
                if (vkod == "02")
                    cUcetPredpis = UCT_SUMA12_02;
                else
                {
                    if (vkod == "31")
                        cUcetPredpis = UCT_SUMA12_31;
                    else
                    {
                        if (vkod == "23")
                            cUcetPredpis = UCT_SUMA12_23;
                        else
                        {
                            if (vkod == "24")
                                cUcetPredpis = UCT_SUMA12_24;
                        }
                    }
                }
                if (cUcetPredpis != 0)
                {
                    if (suma != cUcetPredpis)
                    {
                        suma = suma - cUcetPredpis;
                        if (!OznamOtazka("Chceš pokračovať ?", "Suma dokladov dane/poplatku " + AllTrim(Str(oItem.GetValue(ControlSymbols.Amount))) +
                            " sa nerovná zaúčtovanej sume " + AllTrim(Str(cUcetPredpis)) + ", chceš zaúčtovať rozdiel " + AllTrim(Str(suma)) + " ?"))
                            return XSharp.__Usual._NIL;
                    }
                    else
                    {
                        OZT("Upozornenie", "Suma dokladov dane/poplatku " + AllTrim(Str(oItem.GetValue(ControlSymbols.Amount))) +
                            " sa rovná zaúčtovanej sume " + AllTrim(Str(cUcetPredpis)) + ", zaúčtovanie je blokované.");
                        return XSharp.__Usual._NIL;
                    }
                }
                if (!this.ExportPredpisuMes(12, suma, cKod, popis))
                {
                    Send(oShellOkno, "Rollback");
                    return XSharp.__Usual._NIL;
                }
            }
        }
        // This is reached only after a successful export in one of the three branches. It builds
        // the accounting transfer, and NastavRozdiel runs after it.
        CreatePrenosDoUctovnictva();
        NastavRozdiel();
        return XSharp.__Usual._NIL;
    }

}
