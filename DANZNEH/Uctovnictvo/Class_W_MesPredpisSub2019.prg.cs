/*
 * Handles the second-quarter posting button: it gathers the items of three list views, settles on
 * one kind of prescription by its constant symbol, sums the matching amounts and compares that sum
 * with what is already booked before exporting it. The kind comes from the first view with a
 * selected item, checked in the order 4, 5, 6. With no selection the quarter must hold a single
 * kind, which JedinaPolozka resolves. Fines, recognised by the symbol text, are compared with
 * UCT_POKUTA_KV2, and other kinds with UCT_SUMA_KV2 plus what ZauctovaneMesiace returns.
 * CreatePrenosDoUctovnictva and NastavRozdiel run only after ExportPredpisuMes succeeds; a failed
 * export sends Rollback to the shell window instead.
 */
using XSharp;

public partial class W_MesPredpisSub2019 : VO.DataWindow
{
    // button click event
    public virtual __Usual btnKvartal2(params __Usual[] k)
    {
        // nSuma collects the amounts of the chosen kind. cKS stays empty when no item is selected,
        // and that emptiness decides every later branch.
        __Float nSuma = 0;
        string cKS = "", cPopis = "", cValue = "", cCelkSum = "";
        __Array aPredpisy4, aPredpisy5, aPredpisy6;
        VO.ListViewItem oItem;

        // Stops early only when all three views are empty; one non-empty view is enough to
        // continue.
        if (oDCListViewDan4.ItemCount == 0 && oDCListViewDan5.ItemCount == 0 && oDCListViewDan6.ItemCount == 0)
        {
            UTILDZN.Functions.OZT("Upozornenie", "Žiadny predpis pre II. kvartál");
            return __Usual._NIL;
        }
        else
        {
            // Snapshots of every item, used both by the one-kind checks and by the summing loops.
            aPredpisy4 = (__Array)oDCListViewDan4.GetAllItems();
            aPredpisy5 = (__Array)oDCListViewDan5.GetAllItems();
            aPredpisy6 = (__Array)oDCListViewDan6.GetAllItems();

            // A selected item in the first view wins. The second and third views are consulted
            // only while cKS is still empty, so a selected item with an empty symbol also lets the
            // next view's selection take over.
            oItem = (VO.ListViewItem)__Usual.ToObject(oDCListViewDan4.GetSelectedItem());
            if (oItem == null)
            {
                cKS = "";
            }
            else
            {
                cKS = (string)oItem.GetValue(ControlSymbols.ConstantSymbol);
                cPopis = (string)oItem.GetValue(ControlSymbols.Description);
            }
            if (XSharp.RT.Functions.Empty(cKS))
            {
                oItem = (VO.ListViewItem)__Usual.ToObject(oDCListViewDan5.GetSelectedItem());
                if (oItem == null)
                {
                    cKS = "";
                }
                else
                {
                    cKS = (string)oItem.GetValue(ControlSymbols.ConstantSymbol);
                    cPopis = (string)oItem.GetValue(ControlSymbols.Description);
                }
            }
            if (XSharp.RT.Functions.Empty(cKS))
            {
                oItem = (VO.ListViewItem)__Usual.ToObject(oDCListViewDan6.GetSelectedItem());
                if (oItem == null)
                {
                    cKS = "";
                }
                else
                {
                    cKS = (string)oItem.GetValue(ControlSymbols.ConstantSymbol);
                    cPopis = (string)oItem.GetValue(ControlSymbols.Description);
                }
            }

            // Without a selection, more than one item in any view already makes the kind
            // ambiguous, so posting is refused.
            if (XSharp.RT.Functions.Empty(cKS) &&
                (oDCListViewDan4.ItemCount > 1 || oDCListViewDan5.ItemCount > 1 || oDCListViewDan6.ItemCount > 1))
            {
                UTILDZN.Functions.OZT("Upozornenie", "Kvartál obsahuje viac druhov predpisov - je nutné označiť jeden druh predpisu");
                return __Usual._NIL;
            }
            else if (XSharp.RT.Functions.Empty(cKS) && XSharp.RT.Functions.ALen(aPredpisy4) == 1 && XSharp.RT.Functions.ALen(aPredpisy5) == 1 &&
                __Usual.__InexactNotEquals(XSharp.RT.Functions.Send(aPredpisy4[0], "GetValue", ControlSymbols.ConstantSymbol),
                                           XSharp.RT.Functions.Send(aPredpisy5[0], "GetValue", ControlSymbols.ConstantSymbol)))
            {
                UTILDZN.Functions.OZT("Upozornenie", "Kvartál obsahuje viac druhov predpisov - je nutné označiť jeden druh predpisu");
                return __Usual._NIL;
            }
            else if (XSharp.RT.Functions.Empty(cKS) && XSharp.RT.Functions.ALen(aPredpisy4) == 1 && XSharp.RT.Functions.ALen(aPredpisy6) == 1 &&
                __Usual.__InexactNotEquals(XSharp.RT.Functions.Send(aPredpisy4[0], "GetValue", ControlSymbols.ConstantSymbol),
                                           XSharp.RT.Functions.Send(aPredpisy6[0], "GetValue", ControlSymbols.ConstantSymbol)))
            {
                UTILDZN.Functions.OZT("Upozornenie", "Kvartál obsahuje viac druhov predpisov - je nutné označiť jeden druh predpisu");
                return __Usual._NIL;
            }
            else if (XSharp.RT.Functions.Empty(cKS) && XSharp.RT.Functions.ALen(aPredpisy5) == 1 && XSharp.RT.Functions.ALen(aPredpisy6) == 1 &&
                __Usual.__InexactNotEquals(XSharp.RT.Functions.Send(aPredpisy5[0], "GetValue", ControlSymbols.ConstantSymbol),
                                           XSharp.RT.Functions.Send(aPredpisy6[0], "GetValue", ControlSymbols.ConstantSymbol)))
            {
                UTILDZN.Functions.OZT("Upozornenie", "Kvartál obsahuje viac druhov predpisov - je nutné označiť jeden druh predpisu");
                return __Usual._NIL;
            }
            else
            {
                // With no selection every item counts, because the checks above leave only one
                // kind. Otherwise only items whose symbol matches cKS are added. The same rule
                // repeats for the other two views.
                for (int n = 0; n < XSharp.RT.Functions.ALen(aPredpisy4); n++)
                {
                    if (XSharp.RT.Functions.Empty(cKS))
                    {
                        nSuma += (__Float)XSharp.RT.Functions.Send(aPredpisy4[n], "GetValue", ControlSymbols.Amount);
                    }
                    else if (__Usual.__InexactEquals(cKS, XSharp.RT.Functions.Send(aPredpisy4[n], "GetValue", ControlSymbols.ConstantSymbol)))
                    {
                        nSuma += (__Float)XSharp.RT.Functions.Send(aPredpisy4[n], "GetValue", ControlSymbols.Amount);
                    }
                }
                for (int n = 0; n < XSharp.RT.Functions.ALen(aPredpisy5); n++)
                {
                    if (XSharp.RT.Functions.Empty(cKS))
                    {
                        nSuma += (__Float)XSharp.RT.Functions.Send(aPredpisy5[n], "GetValue", ControlSymbols.Amount);
                    }
                    else if (__Usual.__InexactEquals(cKS, XSharp.RT.Functions.Send(aPredpisy5[n], "GetValue", ControlSymbols.ConstantSymbol)))
                    {
                        nSuma += (__Float)XSharp.RT.Functions.Send(aPredpisy5[n], "GetValue", ControlSymbols.Amount);
                    }
                }
                for (int n = 0; n < XSharp.RT.Functions.ALen(aPredpisy6); n++)
                {
                    if (XSharp.RT.Functions.Empty(cKS))
                    {
                        nSuma += (__Float)XSharp.RT.Functions.Send(aPredpisy6[n], "GetValue", ControlSymbols.Amount);
                    }
                    else if (__Usual.__InexactEquals(cKS, XSharp.RT.Functions.Send(aPredpisy6[n], "GetValue", ControlSymbols.ConstantSymbol)))
                    {
                        nSuma += (__Float)XSharp.RT.Functions.Send(aPredpisy6[n], "GetValue", ControlSymbols.Amount);
                    }
                }

                // A zero total is reported as no prescription and nothing is posted. This includes
                // a selected symbol that no item matches and amounts that cancel out.
                if (nSuma == 0)
                {
                    UTILDZN.Functions.OZT("Upozornenie", "Žiadny predpis pre II. kvartál");
                    return __Usual._NIL;
                }
                else
                {
                    // Without a selection the symbol and description are taken from P_KS and
                    // P_POPIS, set from the quarter's single kind of item.
                    if (XSharp.RT.Functions.Empty(cKS))
                    {
                        Uctovnictvo.Functions.JedinaPolozka(this, "P_KS", aPredpisy4, aPredpisy5, aPredpisy6);
                        // P_KS and P_POPIS are read only after JedinaPolozka has run, so that call
                        // must stay first.
                        cValue = P_KS;
                        cCelkSum = P_POPIS;
                    }
                    else
                    {
                        cValue = cKS;
                        cCelkSum = cPopis;
                    }

                    // A kind counts as a fine when its lowercased symbol contains the text pokuta
                    // anywhere, whatever its original case.
                    if (XSharp.Core.Functions.At("pokuta", XSharp.Core.Functions.Lower(cValue)) > 0)
                    {
                        // With nothing booked yet for fines, the whole sum is exported without a
                        // prompt. Unlike the other branch, no monthly postings are added to this
                        // total.
                        if (UCT_POKUTA_KV2 != 0)
                        {
                            // nPomV keeps the full total for the message, because nSuma is
                            // replaced by the difference before the prompt. For example, a total
                            // of 300 with 120 booked prompts to post 180; declining returns
                            // without exporting.
                            __Float nPomV = nSuma;
                            if (nSuma != UCT_POKUTA_KV2)
                            {
                                nSuma -= UCT_POKUTA_KV2;
                                if (!(bool)UTILDZN.Functions.OznamOtazka("Chceš pokračovať ?", "Suma dokladov dane/poplatku " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(nPomV)) + " sa nerovná zaúčtovanej sume " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(UCT_POKUTA_KV2)) + ", chceš zaúčtovať rozdiel " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(nSuma)) + " ?"))
                                {
                                    return __Usual._NIL;
                                }
                            }
                            else
                            {
                                // An equal total leaves nothing to post, so this case stops.
                                UTILDZN.Functions.OZT("Upozornenie", "Suma dokladov dane/poplatku " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(nPomV)) + " sa rovná zaúčtovanej sume " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(UCT_POKUTA_KV2)) + ", zaúčtovanie je blokované.");
                                return __Usual._NIL;
                            }
                        }
                    }
                    else
                    {
                        // Non-fine kinds are checked against a separate booked total, so fines and
                        // other prescriptions never offset each other; what the quarter's months
                        // posted of the kind counts as posted for the quarter.
                        __Float UCT_SUMA_KV2 = this.UCT_SUMA_KV2 + Uctovnictvo.Functions.ZauctovaneMesiace(this, 4, cValue);
                        if (UCT_SUMA_KV2 != 0)
                        {
                            __Float nPomV = nSuma;
                            // Same difference logic as for fines. For example, 100 in each of
                            // three views gives 300: with 150 booked the user is asked to post
                            // 150, with 300 booked posting is blocked, and with 0 booked all 300
                            // is exported without a prompt.
                            if (nSuma != UCT_SUMA_KV2)
                            {
                                nSuma -= UCT_SUMA_KV2;
                                if (!(bool)UTILDZN.Functions.OznamOtazka("Chceš pokračovať ?", "Suma dokladov dane/poplatku " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(nPomV)) + " sa nerovná zaúčtovanej sume " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(UCT_SUMA_KV2)) + ", chceš zaúčtovať rozdiel " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(nSuma)) + " ?"))
                                {
                                    return __Usual._NIL;
                                }
                            }
                            else
                            {
                                UTILDZN.Functions.OZT("Upozornenie", "Suma dokladov dane/poplatku " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(nPomV)) + " sa rovná zaúčtovanej sume " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(UCT_SUMA_KV2)) + ", zaúčtovanie je blokované.");
                                return __Usual._NIL;
                            }
                        }
                    }

                    // nSuma here is either the full total or the difference approved above. On
                    // failure, Rollback is sent late-bound to the shell window, and the transfer
                    // and difference steps are skipped.
                    if (!(bool)ExportPredpisuMes(14, nSuma, cValue, cCelkSum))
                    {
                        XSharp.RT.Functions.Send(Global.Functions.oShellOkno, "Rollback");
                        return __Usual._NIL;
                    }
                    // Runs only after a successful export, and NastavRozdiel follows it in this
                    // order.
                    CreatePrenosDoUctovnictva();
                    NastavRozdiel();
                }
            }
        }
        return __Usual._NIL;
    }
}
