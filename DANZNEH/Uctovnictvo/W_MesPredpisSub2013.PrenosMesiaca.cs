public partial class W_MesPredpisSub2013 : VO.DataWindow
{
    /// <summary>
    /// Transfers the selected May charge (period 5) into accounting. It stops on an empty list or
    /// when no row is selected, then compares the charge with the amount already posted for its
    /// kind. It exports either the full charge or only the unposted difference, and after the
    /// export it either rolls back or runs CreatePrenosDoUctovnictva and then NastavRozdiel. It
    /// reads the May fields UCT_POKUTA5 and UCT_SUMA5_xx directly, where PrenosMesiaca looks up the
    /// same kind of fields by name.
    /// </summary>
    public virtual XSharp.__Usual btnMaj(params XSharp.__Usual[] args)
    {
        // lnSuma starts as the row's amount and may be reduced to the unposted difference before
        // the export; lnUCT_SUMA holds the posted sum for the row's subaccount.
        XSharp.__Float lnSuma;
        XSharp.__Float lnUCT_SUMA;
        string ucKS = "";
        string ucSUBUCET = "";
        string ucPOPIS = "";
        VO.ListViewItem lvItem;

        // Porovnanie celkovej zauctovanej sumy vo vybranom obdobi so sumou predpisu
        if (oDCListViewDan5.ItemCount == 0)
        {
            UTILDZN.Functions.OZT("Upozornenie", "Žiadny predpis pre máj");
            return XSharp.__Usual._NIL;
        }
        // The empty-list check comes first so the user gets the month-specific warning; a filled
        // list with nothing selected yields null here.
        lvItem = (VO.ListViewItem)(object)oDCListViewDan5.GetSelectedItem();
        if (lvItem == null)
        {
            UTILDZN.Functions.OZT("Upozornenie", "Vyber konkrétnu položku pre prenos");
            return XSharp.__Usual._NIL;
        }
        // The constant symbol picks the branch: a row counts as a fine when it contains "pokuta"
        // in any letter case, since At returns 0 only when the text is absent.
        lnSuma = (XSharp.__Float)lvItem.GetValue(ControlSymbols.Amount);
        ucKS = (string)lvItem.GetValue(ControlSymbols.ConstantSymbol);
        ucPOPIS = (string)lvItem.GetValue(ControlSymbols._popis);
        ucSUBUCET = (string)lvItem.GetValue(ControlSymbols._kspopl);

        //pokuty
        if (XSharp.Core.Functions.At("pokuta", XSharp.Core.Functions.Lower(ucKS)) != 0)
        {
            // A posted fine of zero means nothing is posted yet, so the full charge goes to export
            // with no prompt.
            if (UCT_POKUTA5 != 0)
            {
                if (lnSuma != UCT_POKUTA5)
                {
                    lnSuma = lnSuma - UCT_POKUTA5;   // pokracujem len v rozdieli
                    // The message rereads the amount from the row because lnSuma already holds the
                    // difference; declining returns before any export.
                    if (!UTILDZN.Functions.OznamOtazka("Chceš pokračovať ?",
                            "Suma dokladov pokuty " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(lvItem.GetValue(ControlSymbols.Amount))) + " sa nerovná zaúčtovanej sume "
                            + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(UCT_POKUTA5)) + ", chceš zaúčtovať rozdiel " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(lnSuma)) + " ?"))
                    {
                        return XSharp.__Usual._NIL;
                    }
                }
                else
                {
                    // Equal sums mean the charge is already fully posted, so the transfer is
                    // refused.
                    UTILDZN.Functions.OZT("Upozornenie", "Suma dokladov pokuty " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(lvItem.GetValue(ControlSymbols.Amount))) + " sa rovná zaúčtovanej sume "
                            + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(UCT_POKUTA5)) + ", zaúčtovanie je blokované.");
                    return XSharp.__Usual._NIL;
                }
            }
            // If the export returns false, Rollback is sent to the shell window;
            // CreatePrenosDoUctovnictva and NastavRozdiel run, in that order, only after a
            // successful export.
            if (!ExportPredpisuMes(5, lnSuma, ucKS, ucPOPIS))
            {
                XSharp.RT.Functions.Send(Global.Functions.oShellOkno, "Rollback");
            }
            else
            {
                CreatePrenosDoUctovnictva();
                NastavRozdiel();
            }
        }
        else
        {
            //dane
            lnUCT_SUMA = 0;
            // Subaccount codes 02, 31, 23 and 24 each map to their own posted sum; any other code
            // leaves lnUCT_SUMA at 0, which skips the comparison and exports the full amount.
            if (XSharp.RT.Functions.__StringEquals(ucSUBUCET, "02"))
            {
                lnUCT_SUMA = UCT_SUMA5_02;
            }
            else if (XSharp.RT.Functions.__StringEquals(ucSUBUCET, "31"))
            {
                lnUCT_SUMA = UCT_SUMA5_31;
            }
            else if (XSharp.RT.Functions.__StringEquals(ucSUBUCET, "23"))
            {
                lnUCT_SUMA = UCT_SUMA5_23;
            }
            else if (XSharp.RT.Functions.__StringEquals(ucSUBUCET, "24"))
            {
                lnUCT_SUMA = UCT_SUMA5_24;
            }
            if (lnUCT_SUMA != 0)
            {
                // The difference can be negative: a charge of 80 with 100 posted on subaccount 31
                // exports -20 after confirmation, while a charge of exactly 100 is blocked.
                if (lnSuma != lnUCT_SUMA)
                {
                    lnSuma = lnSuma - lnUCT_SUMA;   // pokracujem len v rozdieli
                    if (!UTILDZN.Functions.OznamOtazka("Chceš pokračovať ?",
                            "Suma dokladov dane/poplatku " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(lvItem.GetValue(ControlSymbols.Amount))) + " sa nerovná zaúčtovanej sume "
                            + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(lnUCT_SUMA)) + ", chceš zaúčtovať rozdiel " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(lnSuma)) + " ?"))
                    {
                        return XSharp.__Usual._NIL;
                    }
                }
                else
                {
                    UTILDZN.Functions.OZT("Upozornenie", "Suma dokladov dane/poplatku " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(lvItem.GetValue(ControlSymbols.Amount))) + " sa rovná zaúčtovanej sume "
                            + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(lnUCT_SUMA)) + ", zaúčtovanie je blokované.");
                    return XSharp.__Usual._NIL;
                }
            }
            // Same export, rollback and follow-up sequence as the fine branch, still with period
            // 5.
            if (!ExportPredpisuMes(5, lnSuma, ucKS, ucPOPIS))
            {
                XSharp.RT.Functions.Send(Global.Functions.oShellOkno, "Rollback");
            }
            else
            {
                CreatePrenosDoUctovnictva();
                NastavRozdiel();
            }
        }
        return XSharp.__Usual._NIL;
    }

    /// <summary>
    /// Each month handler passes its period number and the month name, which appears only in the
    /// empty-list warning.
    /// </summary>
    public virtual XSharp.__Usual btnJanuar(params XSharp.__Usual[] args) => PrenosMesiaca(1, "január");
    public virtual XSharp.__Usual btnFebruar(params XSharp.__Usual[] args) => PrenosMesiaca(2, "február");
    public virtual XSharp.__Usual btnMarec(params XSharp.__Usual[] args) => PrenosMesiaca(3, "marec");

    /// <summary>
    /// Mirrors btnMaj for month nMes: it uses the month's list (oDCListViewDan), its posted sums (UCT_POKUTA,
    /// UCT_SUMAnMes_xx) and period nMes in the export, with the same rules for blocking, for the difference and for rollback.
    /// </summary>
    private XSharp.__Usual PrenosMesiaca(int nMes, string cMes)
    {
        XSharp.__Float lnSuma;
        XSharp.__Float lnUCT_SUMA;
        string ucKS = "";
        string ucSUBUCET = "";
        string ucPOPIS = "";
        VO.ListViewItem lvItem;
        // Fields are looked up by name, so for nMes 3 the window must have oDCListViewDan3 and
        // UCT_POKUTA3; the posted fine is read even when the list turns out to be empty.
        var oDCListViewDan = (VO.ListView)XSharp.RT.Functions.IVarGet(this, "oDCListViewDan" + nMes);
        XSharp.__Float UCT_POKUTA = (XSharp.__Float)XSharp.RT.Functions.IVarGet(this, "UCT_POKUTA" + nMes);

        // Porovnanie celkovej zauctovanej sumy vo vybranom obdobi so sumou predpisu
        if (oDCListViewDan.ItemCount == 0)
        {
            UTILDZN.Functions.OZT("Upozornenie", "Žiadny predpis pre " + cMes);
            return XSharp.__Usual._NIL;
        }
        lvItem = (VO.ListViewItem)(object)oDCListViewDan.GetSelectedItem();
        if (lvItem == null)
        {
            UTILDZN.Functions.OZT("Upozornenie", "Vyber konkrétnu položku pre prenos");
            return XSharp.__Usual._NIL;
        }
        // The row's amount is read into lnSuma here and may later be cut to the difference; the
        // original stays available on the row for the messages.
        lnSuma = (XSharp.__Float)lvItem.GetValue(ControlSymbols.Amount);
        ucKS = (string)lvItem.GetValue(ControlSymbols.ConstantSymbol);
        ucPOPIS = (string)lvItem.GetValue(ControlSymbols._popis);
        ucSUBUCET = (string)lvItem.GetValue(ControlSymbols._kspopl);

        //pokuty
        if (XSharp.Core.Functions.At("pokuta", XSharp.Core.Functions.Lower(ucKS)) != 0)
        {
            // As in btnMaj, a zero posted fine skips the comparison and exports the whole charge
            // without asking.
            if (UCT_POKUTA != 0)
            {
                // With a fine of the month already posted, a different charge exports only the
                // difference; e.g. a charge of 50 with 30 posted exports 20.
                if (lnSuma != UCT_POKUTA)
                {
                    lnSuma = lnSuma - UCT_POKUTA;   // pokracujem len v rozdieli
                    // The original amount is reread from the row for the message because lnSuma
                    // now holds the difference.
                    if (!UTILDZN.Functions.OznamOtazka("Chceš pokračovať ?",
                            "Suma dokladov pokuty " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(lvItem.GetValue(ControlSymbols.Amount))) + " sa nerovná zaúčtovanej sume "
                            + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(UCT_POKUTA)) + ", chceš zaúčtovať rozdiel " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(lnSuma)) + " ?"))
                    {
                        return XSharp.__Usual._NIL;
                    }
                }
                else
                {
                    UTILDZN.Functions.OZT("Upozornenie", "Suma dokladov pokuty " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(lvItem.GetValue(ControlSymbols.Amount))) + " sa rovná zaúčtovanej sume "
                            + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(UCT_POKUTA)) + ", zaúčtovanie je blokované.");
                    return XSharp.__Usual._NIL;
                }
            }
            // Period nMes selects the month; a failed export rolls back and leaves the transfer record
            // unwritten.
            if (!ExportPredpisuMes(nMes, lnSuma, ucKS, ucPOPIS))
            {
                XSharp.RT.Functions.Send(Global.Functions.oShellOkno, "Rollback");
            }
            else
            {
                CreatePrenosDoUctovnictva();
                NastavRozdiel();
            }
        }
        else
        {
            //dane
            lnUCT_SUMA = 0;
            if (XSharp.RT.Functions.__StringEquals(ucSUBUCET, "02"))
            {
                // The name is built as, for example, "UCT_SUMA3_02" for nMes 3, so each of the
                // four subaccount fields must exist for every month routed here.
                lnUCT_SUMA = (XSharp.__Float)XSharp.RT.Functions.IVarGet(this, "UCT_SUMA" + nMes + "_02");
            }
            else if (XSharp.RT.Functions.__StringEquals(ucSUBUCET, "31"))
            {
                lnUCT_SUMA = (XSharp.__Float)XSharp.RT.Functions.IVarGet(this, "UCT_SUMA" + nMes + "_31");
            }
            else if (XSharp.RT.Functions.__StringEquals(ucSUBUCET, "23"))
            {
                lnUCT_SUMA = (XSharp.__Float)XSharp.RT.Functions.IVarGet(this, "UCT_SUMA" + nMes + "_23");
            }
            else if (XSharp.RT.Functions.__StringEquals(ucSUBUCET, "24"))
            {
                lnUCT_SUMA = (XSharp.__Float)XSharp.RT.Functions.IVarGet(this, "UCT_SUMA" + nMes + "_24");
            }
            // A zero posted sum, which includes any unmatched subaccount code, skips the
            // comparison and exports the full charge.
            if (lnUCT_SUMA != 0)
            {
                if (lnSuma != lnUCT_SUMA)
                {
                    lnSuma = lnSuma - lnUCT_SUMA;   // pokracujem len v rozdieli
                    // Declining keeps nothing: the method returns before the export, so no
                    // rollback is needed.
                    if (!UTILDZN.Functions.OznamOtazka("Chceš pokračovať ?",
                            "Suma dokladov dane/poplatku " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(lvItem.GetValue(ControlSymbols.Amount))) + " sa nerovná zaúčtovanej sume "
                            + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(lnUCT_SUMA)) + ", chceš zaúčtovať rozdiel " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(lnSuma)) + " ?"))
                    {
                        return XSharp.__Usual._NIL;
                    }
                }
                else
                {
                    // Equal sums block the transfer, so the same row cannot be posted twice in
                    // full.
                    UTILDZN.Functions.OZT("Upozornenie", "Suma dokladov dane/poplatku " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(lvItem.GetValue(ControlSymbols.Amount))) + " sa rovná zaúčtovanej sume "
                            + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(lnUCT_SUMA)) + ", zaúčtovanie je blokované.");
                    return XSharp.__Usual._NIL;
                }
            }
            // The tax branch exports with the same period nMes; a failure sends Rollback, and a
            // success runs CreatePrenosDoUctovnictva and then NastavRozdiel.
            if (!ExportPredpisuMes(nMes, lnSuma, ucKS, ucPOPIS))
            {
                XSharp.RT.Functions.Send(Global.Functions.oShellOkno, "Rollback");
            }
            else
            {
                CreatePrenosDoUctovnictva();
                NastavRozdiel();
            }
        }
        return XSharp.__Usual._NIL;
    }
}
