/*
 * Posts the third-quarter tax or fee prescription from the three month list views (months 7, 8 and
 * 9). It picks one kind by taking the constant symbol of a selected item, or it uses the form's
 * defaults. It refuses quarters that mix kinds without a selection, then sums the matching
 * amounts. The total is checked against what is already posted for penalties, penále or the
 * general kind, and the user is asked whether to post only the difference. It then calls
 * ExportPredpisuMes and refreshes the posting list, or sends Rollback to the shell window if the
 * export fails.
 */
#pragma warning disable 1591

using XSharp;

public partial class W_MesPredpisSub : VO.DataWindow
{
    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public virtual __Usual btnKvartal3(params __Usual[] args)
    {
        __Float l, m;
        __Array aAll, aSel, aRes;
        VO.ListViewItem v;
        string cKs = "", cPopis = "", cKs2, cPopis2;
        int i;
        bool lPokuta, lPenale;

        // Nothing can be posted when all three month views are empty, so the method stops with a
        // warning.
        if ((int)oDCListViewDan7.ItemCount == 0 && (int)oDCListViewDan8.ItemCount == 0 && (int)oDCListViewDan9.ItemCount == 0)
        {
            UTILDZN.Functions.OZT("Upozornenie", "Žiadny predpis pre III. kvartál");
            return __Usual._NIL;
        }

        // The names aside, these hold every item of the month 7, 8 and 9 views in that order.
        aAll = (__Array)oDCListViewDan7.GetAllItems();
        aSel = (__Array)oDCListViewDan8.GetAllItems();
        aRes = (__Array)oDCListViewDan9.GetAllItems();

        // Selections are read in month order: month 7 first, then 8, then 9. The first selection
        // with a non-empty constant symbol decides the kind, and its description travels with it.
        v = (VO.ListViewItem)__Usual.ToObject(oDCListViewDan7.GetSelectedItem());
        if (v == null)
        {
            cKs = "";
        }
        else
        {
            cKs = (string)v.GetValue(ControlSymbols.ConstantSymbol);
            cPopis = (string)v.GetValue(ControlSymbols._popis);
        }
        if (XSharp.RT.Functions.Empty(cKs))
        {
            v = (VO.ListViewItem)__Usual.ToObject(oDCListViewDan8.GetSelectedItem());
            if (v == null)
            {
                cKs = "";
            }
            else
            {
                cKs = (string)v.GetValue(ControlSymbols.ConstantSymbol);
                cPopis = (string)v.GetValue(ControlSymbols._popis);
            }
        }
        if (XSharp.RT.Functions.Empty(cKs))
        {
            v = (VO.ListViewItem)__Usual.ToObject(oDCListViewDan9.GetSelectedItem());
            if (v == null)
            {
                cKs = "";
            }
            else
            {
                cKs = (string)v.GetValue(ControlSymbols.ConstantSymbol);
                cPopis = (string)v.GetValue(ControlSymbols._popis);
            }
        }

        // Without a selection the kind must be unambiguous, so any view holding more than one item
        // blocks posting.
        if (XSharp.RT.Functions.Empty(cKs) && ((int)oDCListViewDan7.ItemCount > 1 || (int)oDCListViewDan8.ItemCount > 1 || (int)oDCListViewDan9.ItemCount > 1))
        {
            UTILDZN.Functions.OZT("Upozornenie", "Kvartál obsahuje viac druhov predpisov - je nutné označiť jeden druh predpisu");
            return __Usual._NIL;
        }
        else if (XSharp.RT.Functions.Empty(cKs) && XSharp.RT.Functions.Len(aAll) == 1 && XSharp.RT.Functions.Len(aSel) == 1 && __Usual.__InexactNotEquals(ItemValue(aAll[0], ControlSymbols.ConstantSymbol), ItemValue(aSel[0], ControlSymbols.ConstantSymbol)))
        {
            UTILDZN.Functions.OZT("Upozornenie", "Kvartál obsahuje viac druhov predpisov - je nutné označiť jeden druh predpisu");
            return __Usual._NIL;
        }
        else if (XSharp.RT.Functions.Empty(cKs) && XSharp.RT.Functions.Len(aAll) == 1 && XSharp.RT.Functions.Len(aRes) == 1 && __Usual.__InexactNotEquals(ItemValue(aAll[0], ControlSymbols.ConstantSymbol), ItemValue(aRes[0], ControlSymbols.ConstantSymbol)))
        {
            UTILDZN.Functions.OZT("Upozornenie", "Kvartál obsahuje viac druhov predpisov - je nutné označiť jeden druh predpisu");
            return __Usual._NIL;
        }
        else if (XSharp.RT.Functions.Empty(cKs) && XSharp.RT.Functions.Len(aSel) == 1 && XSharp.RT.Functions.Len(aRes) == 1 && __Usual.__InexactNotEquals(ItemValue(aSel[0], ControlSymbols.ConstantSymbol), ItemValue(aRes[0], ControlSymbols.ConstantSymbol)))
        {
            UTILDZN.Functions.OZT("Upozornenie", "Kvartál obsahuje viac druhov predpisov - je nutné označiť jeden druh predpisu");
            return __Usual._NIL;
        }

        // With no selected kind, every remaining item counts; the checks above ensure they do not
        // differ in constant symbol.
        l = 0.0;
        for (i = 1; i <= XSharp.RT.Functions.Len(aAll); i++)
        {
            if (XSharp.RT.Functions.Empty(cKs))
            {
                l += (__Float)ItemValue(aAll[i - 1], ControlSymbols.Amount);
            }
            else
            {
                // With a selected kind, only items whose constant symbol matches it under inexact
                // comparison are added.
                if (__Usual.__InexactEquals(cKs, ItemValue(aAll[i - 1], ControlSymbols.ConstantSymbol)))
                {
                    l += (__Float)ItemValue(aAll[i - 1], ControlSymbols.Amount);
                }
            }
        }
        for (i = 1; i <= XSharp.RT.Functions.Len(aSel); i++)
        {
            if (XSharp.RT.Functions.Empty(cKs))
            {
                l += (__Float)ItemValue(aSel[i - 1], ControlSymbols.Amount);
            }
            else
            {
                if (__Usual.__InexactEquals(cKs, ItemValue(aSel[i - 1], ControlSymbols.ConstantSymbol)))
                {
                    l += (__Float)ItemValue(aSel[i - 1], ControlSymbols.Amount);
                }
            }
        }
        for (i = 1; i <= XSharp.RT.Functions.Len(aRes); i++)
        {
            if (XSharp.RT.Functions.Empty(cKs))
            {
                l += (__Float)ItemValue(aRes[i - 1], ControlSymbols.Amount);
            }
            else
            {
                if (__Usual.__InexactEquals(cKs, ItemValue(aRes[i - 1], ControlSymbols.ConstantSymbol)))
                {
                    l += (__Float)ItemValue(aRes[i - 1], ControlSymbols.Amount);
                }
            }
        }

        // A zero sum, whether from no matching items or from amounts cancelling out, leaves
        // nothing to post.
        if (l == 0.0)
        {
            UTILDZN.Functions.OZT("Upozornenie", "Žiadny predpis pre III. kvartál");
            return __Usual._NIL;
        }

        // Without a selection, the kind and description come from the form's KsCode and P_POPIS
        // values.
        if (XSharp.RT.Functions.Empty(cKs))
        {
            cKs2 = KsCode;
            cPopis2 = P_POPIS;
        }
        else
        {
            cKs2 = cKs;
            cPopis2 = cPopis;
        }

        // The kind is found by searching for a substring in the lowercased symbol, and "pokuta" is
        // tested before "penále". A zero posted amount skips the comparison, so the whole sum l is
        // posted without asking.
        lPokuta = XSharp.Core.Functions.At("pokuta", XSharp.Core.Functions.Lower(cKs2)) > 0;
        if (lPokuta)
        {
            if (UCT_POKUTA_KV3 != 0.0)
            {
                m = l;

                // This is an exact float comparison. For example, documents totalling 120 against
                // 100 already posted reduce l to 20, and the user is asked to post 20. Equal
                // totals block posting entirely.
                if (l != UCT_POKUTA_KV3)
                {
                    l -= UCT_POKUTA_KV3;
                    if (!(bool)UTILDZN.Functions.OznamOtazka("Chceš pokračovať ?", "Suma dokladov dane/poplatku " + FormatAmount(m) + " sa nerovná zaúčtovanej sume " + FormatAmount(UCT_POKUTA_KV3) + ", chceš zaúčtovať rozdiel " + FormatAmount(l) + " ?"))
                    {
                        return __Usual._NIL;
                    }
                }
                else
                {
                    UTILDZN.Functions.OZT("Upozornenie", "Suma dokladov dane/poplatku " + FormatAmount(m) + " sa rovná zaúčtovanej sume " + FormatAmount(UCT_POKUTA_KV3) + ", zaúčtovanie je blokované.");
                    return __Usual._NIL;
                }
            }
        }
        else if (XSharp.Core.Functions.At("penále", XSharp.Core.Functions.Lower(cKs2)) > 0)
        {
            // Same flow as the pokuta branch, but it uses the quarter's posted penále amount.
            lPenale = UCT_PENALE_KV3 != 0.0;
            if (lPenale)
            {
                m = l;

                if (l != UCT_PENALE_KV3)
                {
                    l -= UCT_PENALE_KV3;
                    if (!(bool)UTILDZN.Functions.OznamOtazka("Chceš pokračovať ?", "Suma dokladov dane/poplatku " + FormatAmount(m) + " sa nerovná zaúčtovanej sume " + FormatAmount(UCT_PENALE_KV3) + ", chceš zaúčtovať rozdiel " + FormatAmount(l) + " ?"))
                    {
                        return __Usual._NIL;
                    }
                }
                else
                {
                    UTILDZN.Functions.OZT("Upozornenie", "Suma dokladov dane/poplatku " + FormatAmount(m) + " sa rovná zaúčtovanej sume " + FormatAmount(UCT_PENALE_KV3) + ", zaúčtovanie je blokované.");
                    return __Usual._NIL;
                }
            }
        }
        else
        {
            // Any other kind is compared with the general posted total for the quarter and its months.
            __Float UCT_SUMA_KV3 = this.UCT_SUMA_KV3 + UCT_SUMA7 + UCT_SUMA8 + UCT_SUMA9;
            lPenale = UCT_SUMA_KV3 != 0.0;
            if (lPenale)
            {
                m = l;

                // For example, documents of 300 against a combined posted total of 250 leave 50 to
                // confirm and post.
                if (l != UCT_SUMA_KV3)
                {
                    l -= UCT_SUMA_KV3;
                    if (!(bool)UTILDZN.Functions.OznamOtazka("Chceš pokračovať ?", "Suma dokladov dane/poplatku " + FormatAmount(m) + " sa nerovná zaúčtovanej sume " + FormatAmount(UCT_SUMA_KV3) + ", chceš zaúčtovať rozdiel " + FormatAmount(l) + " ?"))
                    {
                        return __Usual._NIL;
                    }
                }
                else
                {
                    UTILDZN.Functions.OZT("Upozornenie", "Suma dokladov dane/poplatku " + FormatAmount(m) + " sa rovná zaúčtovanej sume " + FormatAmount(UCT_SUMA_KV3) + ", zaúčtovanie je blokované.");
                    return __Usual._NIL;
                }
            }
        }

        // The remaining amount l, which may be a difference, is exported together with the chosen
        // kind and description; 15 is passed as is.
        if (!(bool)this.ExportPredpisuMes(15, l, cKs2, cPopis2))
        {
            // On failure the Rollback message is sent late-bound to the global shell window, and
            // the list is not refreshed.
            XSharp.RT.Functions.Send(new __Usual((object)Global.Functions.oShellOkno), "Rollback");
            return __Usual._NIL;
        }
        // After a successful export, the posting list view is reloaded so that it shows the new
        // entry.
        this.NaplnListViewUct();

        return __Usual._NIL;
    }

    /// <summary>
    /// Reads a column value from a list view item through a late-bound GetValue call, so the item's
    /// type is not checked at compile time.
    /// </summary>
    private static __Usual ItemValue(__Usual item, __Usual symbol)
    {
        return XSharp.RT.Functions.Send(item, "GetValue", symbol);
    }

    private static string FormatAmount(__Float value)
    {
        // Str pads the number, so AllTrim strips the surrounding spaces before the amount is
        // placed inside messages.
        return XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(value));
    }
}
