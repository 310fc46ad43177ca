/*
 * Handles the third-quarter button on the monthly prescription window: it gathers the items of the
 * three month list views, picks one constant symbol from a selected item or requires the quarter
 * to hold a single kind, and totals the matching amounts. It then compares the total with what is
 * already posted for the quarter, asking before posting only the difference and blocking when
 * nothing is left to post. Only after a successful export does it create the accounting transfer
 * and update the difference. Any failed check ends the handler with a warning and NIL.
 */
using XSharp;
using VO;
using RT = XSharp.RT.Functions;
using Core = XSharp.Core.Functions;

public partial class W_MesPredpisSub2019 : DataWindow
{
    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public virtual __Usual btnKvartal3(params __Usual[] k)
    {
        __Float nSuma;
        __Array aItems;
        __Array aItems1;
        __Array aItems2;
        ListViewItem oLVitem;
        int i;
        string cKS = "";
        string cPopis = "";
        string cExportKS = "";
        string cExportPopis = "";
        __Float uZaloha;

        // With all three month lists empty there is nothing to total, so the handler only warns
        // and skips the rest.
        if (oDCListViewDan7.ItemCount == 0 && oDCListViewDan8.ItemCount == 0 && oDCListViewDan9.ItemCount == 0)
        {
            UTILDZN.Functions.OZT("Upozornenie", "Žiadny predpis pre III. kvartál");
        }
        else
        {
            aItems = (__Array)oDCListViewDan7.GetAllItems();
            aItems1 = (__Array)oDCListViewDan8.GetAllItems();
            aItems2 = (__Array)oDCListViewDan9.GetAllItems();
            // The selected item is looked up in the lists in order 7, 8, 9; the first selection
            // that yields a non-empty constant symbol wins, and its description is kept with it.
            oLVitem = (ListViewItem)__Usual.ToObject(oDCListViewDan7.GetSelectedItem());

            if (oLVitem == null)
            {
                cKS = "";
            }
            else
            {
                cKS = (string)oLVitem.GetValue(ControlSymbols.ConstantSymbol);
                cPopis = (string)oLVitem.GetValue(ControlSymbols.Description);
            }

            if (RT.Empty(cKS))
            {
                oLVitem = (ListViewItem)__Usual.ToObject(oDCListViewDan8.GetSelectedItem());
                if (oLVitem == null)
                {
                    cKS = "";
                }
                else
                {
                    cKS = (string)oLVitem.GetValue(ControlSymbols.ConstantSymbol);
                    cPopis = (string)oLVitem.GetValue(ControlSymbols.Description);
                }
            }

            if (RT.Empty(cKS))
            {
                oLVitem = (ListViewItem)__Usual.ToObject(oDCListViewDan9.GetSelectedItem());
                if (oLVitem == null)
                {
                    cKS = "";
                }
                else
                {
                    cKS = (string)oLVitem.GetValue(ControlSymbols.ConstantSymbol);
                    cPopis = (string)oLVitem.GetValue(ControlSymbols.Description);
                }
            }

            // With no selection, a quarter is accepted only if every list has at most one item,
            // because the totals below would otherwise mix different kinds.
            if (RT.Empty(cKS) && (oDCListViewDan7.ItemCount > 1 || oDCListViewDan8.ItemCount > 1 || oDCListViewDan9.ItemCount > 1))
            {
                UTILDZN.Functions.OZT("Upozornenie", "Kvartál obsahuje viac druhov predpisov - je nutné označiť jeden druh predpisu");
            }
            else if (RT.Empty(cKS) && RT.Len(aItems) == 1 && RT.Len(aItems1) == 1
                && __Usual.__InexactNotEquals(RT.Send(aItems[0], "GetValue", ControlSymbols.ConstantSymbol), RT.Send(aItems1[0], "GetValue", ControlSymbols.ConstantSymbol)))
            {
                UTILDZN.Functions.OZT("Upozornenie", "Kvartál obsahuje viac druhov predpisov - je nutné označiť jeden druh predpisu");
            }
            else if (RT.Empty(cKS) && RT.Len(aItems) == 1 && RT.Len(aItems2) == 1
                && __Usual.__InexactNotEquals(RT.Send(aItems[0], "GetValue", ControlSymbols.ConstantSymbol), RT.Send(aItems2[0], "GetValue", ControlSymbols.ConstantSymbol)))
            {
                UTILDZN.Functions.OZT("Upozornenie", "Kvartál obsahuje viac druhov predpisov - je nutné označiť jeden druh predpisu");
            }
            else if (RT.Empty(cKS) && RT.Len(aItems1) == 1 && RT.Len(aItems2) == 1
                && __Usual.__InexactNotEquals(RT.Send(aItems1[0], "GetValue", ControlSymbols.ConstantSymbol), RT.Send(aItems2[0], "GetValue", ControlSymbols.ConstantSymbol)))
            {
                UTILDZN.Functions.OZT("Upozornenie", "Kvartál obsahuje viac druhov predpisov - je nutné označiť jeden druh predpisu");
            }
            else
            {
                // The total is built from the three lists in turn; with no selection every item
                // counts, which here means at most one per list, otherwise only items whose
                // constant symbol matches cKS inexactly.
                nSuma = 0;
                // Example: cKS "X" with list amounts 10 (X), 5 (Y) and 20 (X) gives a total of 30.
                for (i = 1; i <= RT.Len(aItems); i++)
                {
                    if (RT.Empty(cKS))
                    {
                        nSuma += (__Float)RT.Send(aItems[i - 1], "GetValue", ControlSymbols.Amount);
                    }
                    else if (__Usual.__InexactEquals(cKS, RT.Send(aItems[i - 1], "GetValue", ControlSymbols.ConstantSymbol)))
                    {
                        nSuma += (__Float)RT.Send(aItems[i - 1], "GetValue", ControlSymbols.Amount);
                    }
                }
                for (i = 1; i <= RT.Len(aItems1); i++)
                {
                    if (RT.Empty(cKS))
                    {
                        nSuma += (__Float)RT.Send(aItems1[i - 1], "GetValue", ControlSymbols.Amount);
                    }
                    else if (__Usual.__InexactEquals(cKS, RT.Send(aItems1[i - 1], "GetValue", ControlSymbols.ConstantSymbol)))
                    {
                        nSuma += (__Float)RT.Send(aItems1[i - 1], "GetValue", ControlSymbols.Amount);
                    }
                }
                for (i = 1; i <= RT.Len(aItems2); i++)
                {
                    if (RT.Empty(cKS))
                    {
                        nSuma += (__Float)RT.Send(aItems2[i - 1], "GetValue", ControlSymbols.Amount);
                    }
                    else if (__Usual.__InexactEquals(cKS, RT.Send(aItems2[i - 1], "GetValue", ControlSymbols.ConstantSymbol)))
                    {
                        nSuma += (__Float)RT.Send(aItems2[i - 1], "GetValue", ControlSymbols.Amount);
                    }
                }

                // Any zero total, including amounts that cancel out, is treated as having no
                // prescription and nothing is exported.
                if (nSuma == 0)
                {
                    UTILDZN.Functions.OZT("Upozornenie", "Žiadny predpis pre III. kvartál");
                }
                else
                {
                    // When nothing was selected, the window's P_KS and P_POPIS values are exported,
                    // set from the quarter's single kind of item.
                    if (RT.Empty(cKS))
                    {
                        // This call has to come first, because P_KS and P_POPIS are read right
                        // after it.
                        Uctovnictvo.Functions.JedinaPolozka(this, "P_KS", aItems, aItems1, aItems2);
                        cExportKS = P_KS;
                        cExportPopis = P_POPIS;
                    }
                    else
                    {
                        cExportKS = cKS;
                        cExportPopis = cPopis;
                    }

                    // The posted sum compared against depends on whether the lowered constant
                    // symbol contains "pokuta"; otherwise the general quarterly sum is used.
                    if (Core.At("pokuta", Core.Lower(cExportKS)) > 0)
                    {
                        // kontrola UCT_POKUTA_KV3 = suma na ucte po dokonceni 3. kvartalu
                        if (UCT_POKUTA_KV3 != 0)
                        {
                            uZaloha = nSuma;
                            if (nSuma != UCT_POKUTA_KV3)
                            {
                                // Only the difference is offered for posting; for example a total
                                // of 120 against 100 already posted asks to post 20, and declining
                                // returns without exporting.
                                nSuma = nSuma - UCT_POKUTA_KV3;
                                if (!UTILDZN.Functions.OznamOtazka("Chceš pokračovať ?",
                                    "Suma dokladov dane/poplatku " + Core.AllTrim(RT.Str(uZaloha))
                                    + " sa nerovná zaúčtovanej sume " + Core.AllTrim(RT.Str(UCT_POKUTA_KV3))
                                    + ", chceš zaúčtovať rozdiel " + Core.AllTrim(RT.Str(nSuma)) + " ?"))
                                {
                                    return __Usual._NIL;
                                }
                            }
                            else
                            {
                                // Equal sums mean the quarter is fully posted, so posting is
                                // blocked.
                                UTILDZN.Functions.OZT("Upozornenie", "Suma dokladov dane/poplatku " + Core.AllTrim(RT.Str(uZaloha))
                                    + " sa rovná zaúčtovanej sume " + Core.AllTrim(RT.Str(UCT_POKUTA_KV3)) + ", zaúčtovanie je blokované.");
                                return __Usual._NIL;
                            }
                        }
                    }
                    else
                    {
                        // kontrola UCT_SUMA_KV3 = suma na ucte po dokonceni 3. kvartalu; what the
                        // quarter's months posted of the kind counts as posted for the quarter
                        __Float UCT_SUMA_KV3 = this.UCT_SUMA_KV3 + Uctovnictvo.Functions.ZauctovaneMesiace(this, 7, cExportKS);
                        // A zero combined figure skips the check and exports the full total.
                        if (UCT_SUMA_KV3 != 0)
                        {
                            uZaloha = nSuma;
                            if (nSuma != UCT_SUMA_KV3)
                            {
                                // As for fines, only the difference is offered; for example a
                                // total of 300 against 250 posted asks to post 50.
                                nSuma = nSuma - UCT_SUMA_KV3;
                                if (!UTILDZN.Functions.OznamOtazka("Chceš pokračovať ?",
                                    "Suma dokladov dane/poplatku " + Core.AllTrim(RT.Str(uZaloha))
                                    + " sa nerovná zaúčtovanej sume " + Core.AllTrim(RT.Str(UCT_SUMA_KV3))
                                    + ", chceš zaúčtovať rozdiel " + Core.AllTrim(RT.Str(nSuma)) + " ?"))
                                {
                                    return __Usual._NIL;
                                }
                            }
                            else
                            {
                                UTILDZN.Functions.OZT("Upozornenie", "Suma dokladov dane/poplatku " + Core.AllTrim(RT.Str(uZaloha))
                                    + " sa rovná zaúčtovanej sume " + Core.AllTrim(RT.Str(UCT_SUMA_KV3)) + ", zaúčtovanie je blokované.");
                                return __Usual._NIL;
                            }
                        }
                    }

                    // The amount exported is either the full total or the confirmed difference,
                    // with the chosen constant symbol and description.
                    if (!this.ExportPredpisuMes(15, nSuma, cExportKS, cExportPopis))
                    {
                        // A failed export sends Rollback to the shell window and returns, so the
                        // transfer and difference steps never run for it.
                        RT.Send(new __Usual(Global.Functions.oShellOkno), "Rollback");
                        return __Usual._NIL;
                    }

                    // The transfer is created first and NastavRozdiel runs after it, and both run
                    // only when the export succeeded.
                    CreatePrenosDoUctovnictva();
                    NastavRozdiel();
                }
            }
        }

        return __Usual._NIL;
    }
}
