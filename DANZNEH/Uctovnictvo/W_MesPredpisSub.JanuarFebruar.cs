/*
 * Moves one selected January or February prescription item into booking. There is one handler per
 * month and both follow the same flow. Each handler reads the amount, constant symbol and
 * description from the selected row of its month's list view. It then compares the amount with the
 * already-booked total for that item's kind (pokuta, penále or plain sum) and passes either the
 * full amount or only the difference to ExportPredpisuMes with the month number. A failed export
 * sends Rollback to the shell window; a successful one calls NaplnListViewUct.
 */
using XSharp;

public partial class W_MesPredpisSub : VO.DataWindow {

    /// <summary>
    /// February handler; it works like btnJanuar but uses oDCListViewDan2, the UCT_*2 totals and
    /// month number 2. Any change to one handler's rules must be repeated in the other.
    /// </summary>
    virtual public __Usual btnFebruar(params __Usual[] k) {
        __Float ulozit;
        string ksymbol = "";
        string popis = "";
        // An empty list has nothing to select, so the handler stops before asking for a selection.
        if (oDCListViewDan2.ItemCount == 0) {
            UTILDZN.Functions.OZT("Upozornenie", "Žiadny predpis pre február");
            return __Usual._NIL;
        }
        // A list with rows but no selected row gives null here, and the user is asked to pick a
        // row.
        VO.ListViewItem polozka = (VO.ListViewItem)__Usual.ToObject(oDCListViewDan2.GetSelectedItem());
        if (polozka == null) {
            UTILDZN.Functions.OZT("Upozornenie", "Vyber konkrétnu položku pre prenos");
            return __Usual._NIL;
        }
        // ulozit starts as the full row amount and may later be cut down to the unbooked
        // difference.
        ulozit = ((__Float)polozka.GetValue(ControlSymbols.Amount));
        ksymbol = ((string)polozka.GetValue(ControlSymbols.ConstantSymbol));
        popis = ((string)polozka.GetValue(ControlSymbols._popis));
        // At returns 0 when the substring is absent, and Lower makes the test case-insensitive.
        // Pokuta is tested first, so a symbol containing both words is treated as pokuta.
        if (XSharp.Core.Functions.At("pokuta", XSharp.Core.Functions.Lower(ksymbol)) != 0) {
            // A booked total of 0 skips both branches, so the full row amount goes to export
            // unchanged.
            if (UCT_POKUTA2 != 0) {
                if (ulozit != UCT_POKUTA2) {
                    // Only the difference is exported. For example, a row of 120 against a booked
                    // 100 gives 20; a row of 80 against 100 gives -20, and that value is passed on
                    // as is.
                    ulozit = ulozit - UCT_POKUTA2;
                    // The message reads the original amount from the row again because ulozit now
                    // holds the difference. Declining the prompt returns before anything is
                    // exported.
                    if (!UTILDZN.Functions.OznamOtazka("Chceš pokračovať ?", ("Suma dokladov dane/poplatku " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(polozka.GetValue(ControlSymbols.Amount)))) + " sa nerovná zaúčtovanej sume " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(UCT_POKUTA2)) + ", chceš zaúčtovať rozdiel " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(ulozit)) + " ?")) {
                        return __Usual._NIL;
                    }
                } else {
                    // When the row equals the booked total there is nothing left to book, so the
                    // transfer stops.
                    UTILDZN.Functions.OZT("Upozornenie", ("Suma dokladov dane/poplatku " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(polozka.GetValue(ControlSymbols.Amount)))) + " sa rovná zaúčtovanej sume " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(UCT_POKUTA2)) + ", zaúčtovanie je blokované.");
                    return __Usual._NIL;
                }
            }
        } else if (XSharp.Core.Functions.At("penále", XSharp.Core.Functions.Lower(ksymbol)) != 0) {
            if (UCT_PENALE2 != 0) {
                if (ulozit != UCT_PENALE2) {
                    ulozit = ulozit - UCT_PENALE2;
                    if (!UTILDZN.Functions.OznamOtazka("Chceš pokračovať ?", ("Suma dokladov dane/poplatku " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(polozka.GetValue(ControlSymbols.Amount)))) + " sa nerovná zaúčtovanej sume " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(UCT_PENALE2)) + ", chceš zaúčtovať rozdiel " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(ulozit)) + " ?")) {
                        return __Usual._NIL;
                    }
                } else {
                    UTILDZN.Functions.OZT("Upozornenie", ("Suma dokladov dane/poplatku " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(polozka.GetValue(ControlSymbols.Amount)))) + " sa rovná zaúčtovanej sume " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(UCT_PENALE2)) + ", zaúčtovanie je blokované.");
                    return __Usual._NIL;
                }
            }
        } else {
            // Any symbol with neither word is compared with the general total UCT_SUMA2.
            if (UCT_SUMA2 != 0) {
                if (ulozit != UCT_SUMA2) {
                    ulozit = ulozit - UCT_SUMA2;
                    if (!UTILDZN.Functions.OznamOtazka("Chceš pokračovať ?", ("Suma dokladov dane/poplatku " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(polozka.GetValue(ControlSymbols.Amount)))) + " sa nerovná zaúčtovanej sume " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(UCT_SUMA2)) + ", chceš zaúčtovať rozdiel " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(ulozit)) + " ?")) {
                        return __Usual._NIL;
                    }
                } else {
                    UTILDZN.Functions.OZT("Upozornenie", ("Suma dokladov dane/poplatku " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(polozka.GetValue(ControlSymbols.Amount)))) + " sa rovná zaúčtovanej sume " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(UCT_SUMA2)) + ", zaúčtovanie je blokované.");
                    return __Usual._NIL;
                }
            }
        }
        // The month number 2 picks February inside ExportPredpisuMes. ksymbol and popis are passed
        // exactly as read from the row.
        if (!this.ExportPredpisuMes(2, ulozit, ksymbol, popis)) {
            // A false result sends the Rollback message to the shell window object, and the list
            // is not refilled.
            XSharp.RT.Functions.Send(Global.Functions.oShellOkno, "Rollback");
            return __Usual._NIL;
        }
        // This runs only after a successful export.
        this.NaplnListViewUct();
        return __Usual._NIL;
    }

    /// <summary>
    /// January handler; it uses oDCListViewDan1, the UCT_*1 totals and month number 1, with the
    /// same checks as btnFebruar.
    /// </summary>
    virtual public __Usual btnJanuar(params __Usual[] k) {
        __Float ulozit;
        string ksymbol = "";
        string popis = "";
        // This stops when January has no prescription rows to transfer.
        if (oDCListViewDan1.ItemCount == 0) {
            UTILDZN.Functions.OZT("Upozornenie", "Žiadny predpis pre január");
            return __Usual._NIL;
        }
        VO.ListViewItem polozka = (VO.ListViewItem)__Usual.ToObject(oDCListViewDan1.GetSelectedItem());
        if (polozka == null) {
            UTILDZN.Functions.OZT("Upozornenie", "Vyber konkrétnu položku pre prenos");
            return __Usual._NIL;
        }
        // If the booked total for the item's kind is nonzero, this amount is reduced below to what
        // is not yet booked.
        ulozit = ((__Float)polozka.GetValue(ControlSymbols.Amount));
        ksymbol = ((string)polozka.GetValue(ControlSymbols.ConstantSymbol));
        popis = ((string)polozka.GetValue(ControlSymbols._popis));
        // Classification uses the constant symbol text, not the description. Pokuta wins over
        // penále when both appear.
        if (XSharp.Core.Functions.At("pokuta", XSharp.Core.Functions.Lower(ksymbol)) != 0) {
            if (UCT_POKUTA1 != 0) {
                // For example, a row of 50 against a booked 30 asks to book 20, while a row of 30
                // against 30 is blocked.
                if (ulozit != UCT_POKUTA1) {
                    ulozit = ulozit - UCT_POKUTA1;
                    if (!UTILDZN.Functions.OznamOtazka("Chceš pokračovať ?", ("Suma dokladov dane/poplatku " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(polozka.GetValue(ControlSymbols.Amount)))) + " sa nerovná zaúčtovanej sume " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(UCT_POKUTA1)) + ", chceš zaúčtovať rozdiel " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(ulozit)) + " ?")) {
                        return __Usual._NIL;
                    }
                } else {
                    UTILDZN.Functions.OZT("Upozornenie", ("Suma dokladov dane/poplatku " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(polozka.GetValue(ControlSymbols.Amount)))) + " sa rovná zaúčtovanej sume " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(UCT_POKUTA1)) + ", zaúčtovanie je blokované.");
                    return __Usual._NIL;
                }
            }
        } else if (XSharp.Core.Functions.At("penále", XSharp.Core.Functions.Lower(ksymbol)) != 0) {
            if (UCT_PENALE1 != 0) {
                if (ulozit != UCT_PENALE1) {
                    ulozit = ulozit - UCT_PENALE1;
                    if (!UTILDZN.Functions.OznamOtazka("Chceš pokračovať ?", ("Suma dokladov dane/poplatku " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(polozka.GetValue(ControlSymbols.Amount)))) + " sa nerovná zaúčtovanej sume " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(UCT_PENALE1)) + ", chceš zaúčtovať rozdiel " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(ulozit)) + " ?")) {
                        return __Usual._NIL;
                    }
                } else {
                    UTILDZN.Functions.OZT("Upozornenie", ("Suma dokladov dane/poplatku " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(polozka.GetValue(ControlSymbols.Amount)))) + " sa rovná zaúčtovanej sume " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(UCT_PENALE1)) + ", zaúčtovanie je blokované.");
                    return __Usual._NIL;
                }
            }
        } else {
            // UCT_SUMA1 covers every January item whose symbol has neither pokuta nor penále.
            if (UCT_SUMA1 != 0) {
                if (ulozit != UCT_SUMA1) {
                    ulozit = ulozit - UCT_SUMA1;
                    if (!UTILDZN.Functions.OznamOtazka("Chceš pokračovať ?", ("Suma dokladov dane/poplatku " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(polozka.GetValue(ControlSymbols.Amount)))) + " sa nerovná zaúčtovanej sume " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(UCT_SUMA1)) + ", chceš zaúčtovať rozdiel " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(ulozit)) + " ?")) {
                        return __Usual._NIL;
                    }
                } else {
                    UTILDZN.Functions.OZT("Upozornenie", ("Suma dokladov dane/poplatku " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(polozka.GetValue(ControlSymbols.Amount)))) + " sa rovná zaúčtovanej sume " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(UCT_SUMA1)) + ", zaúčtovanie je blokované.");
                    return __Usual._NIL;
                }
            }
        }
        // This runs after every check passed or the user confirmed the difference. The amount may
        // be the full row value or only the difference.
        if (!this.ExportPredpisuMes(1, ulozit, ksymbol, popis)) {
            XSharp.RT.Functions.Send(Global.Functions.oShellOkno, "Rollback");
            return __Usual._NIL;
        }
        this.NaplnListViewUct();
        return __Usual._NIL;
    }
}
