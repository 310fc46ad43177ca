using XSharp;
using XSharp.Internal;
using VO;
using Core = XSharp.Core.Functions;
using RT = XSharp.RT.Functions;
using Dzn = UTILDZN.Functions;

public partial class W_MesPredpisSub : DataWindow
{
    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual btnKvartal2(params __Usual[] k)
    {
        __Float lPre2;
        __Float lMes;
        string cKS = "";
        string cPopis = "";
        string cKontrola = "";
        __Array aDan4, aDan5, aDan6;
        ListViewItem oItem;

        if ((int)oDCListViewDan4.ItemCount == 0 && (int)oDCListViewDan5.ItemCount == 0 && (int)oDCListViewDan6.ItemCount == 0)
        {
            Dzn.OZT("Upozornenie", "Žiadny predpis pre II. kvartál");
            return __Usual._NIL;
        }
        aDan4 = (__Array)oDCListViewDan4.GetAllItems();
        aDan5 = (__Array)oDCListViewDan5.GetAllItems();
        aDan6 = (__Array)oDCListViewDan6.GetAllItems();
        oItem = (ListViewItem)(object)oDCListViewDan4.GetSelectedItem();
        if (oItem == null)
        {
            cKontrola = "";
        }
        else
        {
            cKontrola = (string)oItem.GetValue(ControlSymbols.ConstantSymbol);
            cPopis = (string)oItem.GetValue(ControlSymbols._popis);
        }
        if (RT.Empty(cKontrola))
        {
            oItem = (ListViewItem)(object)oDCListViewDan5.GetSelectedItem();
            if (oItem == null)
            {
                cKontrola = "";
            }
            else
            {
                cKontrola = (string)oItem.GetValue(ControlSymbols.ConstantSymbol);
                cPopis = (string)oItem.GetValue(ControlSymbols._popis);
            }
        }
        if (RT.Empty(cKontrola))
        {
            oItem = (ListViewItem)(object)oDCListViewDan6.GetSelectedItem();
            if (oItem == null)
            {
                cKontrola = "";
            }
            else
            {
                cKontrola = (string)oItem.GetValue(ControlSymbols.ConstantSymbol);
                cPopis = (string)oItem.GetValue(ControlSymbols._popis);
            }
        }
        if (RT.Empty(cKontrola) && ((int)oDCListViewDan4.ItemCount > 1 || (int)oDCListViewDan5.ItemCount > 1 || (int)oDCListViewDan6.ItemCount > 1))
        {
            Dzn.OZT("Upozornenie", "Kvartál obsahuje viac druhov predpisov - je nutné označiť jeden druh predpisu");
            return __Usual._NIL;
        }
        if (RT.Empty(cKontrola) && RT.Len(aDan4) == 1 && RT.Len(aDan5) == 1 && __Usual.__InexactNotEquals(RT.Send(aDan4[0], "GetValue", ControlSymbols.ConstantSymbol), RT.Send(aDan5[0], "GetValue", ControlSymbols.ConstantSymbol)))
        {
            Dzn.OZT("Upozornenie", "Kvartál obsahuje viac druhov predpisov - je nutné označiť jeden druh predpisu");
            return __Usual._NIL;
        }
        if (RT.Empty(cKontrola) && RT.Len(aDan4) == 1 && RT.Len(aDan6) == 1 && __Usual.__InexactNotEquals(RT.Send(aDan4[0], "GetValue", ControlSymbols.ConstantSymbol), RT.Send(aDan6[0], "GetValue", ControlSymbols.ConstantSymbol)))
        {
            Dzn.OZT("Upozornenie", "Kvartál obsahuje viac druhov predpisov - je nutné označiť jeden druh predpisu");
            return __Usual._NIL;
        }
        if (RT.Empty(cKontrola) && RT.Len(aDan5) == 1 && RT.Len(aDan6) == 1 && __Usual.__InexactNotEquals(RT.Send(aDan5[0], "GetValue", ControlSymbols.ConstantSymbol), RT.Send(aDan6[0], "GetValue", ControlSymbols.ConstantSymbol)))
        {
            Dzn.OZT("Upozornenie", "Kvartál obsahuje viac druhov predpisov - je nutné označiť jeden druh predpisu");
            return __Usual._NIL;
        }
        lPre2 = 0.00;
        for (int nX = 1; nX <= RT.Len(aDan4); nX++)
        {
            if (RT.Empty(cKontrola))
            {
                lPre2 = lPre2 + (__Float)RT.Send(aDan4[nX - 1], "GetValue", ControlSymbols.Amount);
            }
            else if (__Usual.__InexactEquals(cKontrola, RT.Send(aDan4[nX - 1], "GetValue", ControlSymbols.ConstantSymbol)))
            {
                lPre2 = lPre2 + (__Float)RT.Send(aDan4[nX - 1], "GetValue", ControlSymbols.Amount);
            }
        }
        for (int nX = 1; nX <= RT.Len(aDan5); nX++)
        {
            if (RT.Empty(cKontrola))
            {
                lPre2 = lPre2 + (__Float)RT.Send(aDan5[nX - 1], "GetValue", ControlSymbols.Amount);
            }
            else if (__Usual.__InexactEquals(cKontrola, RT.Send(aDan5[nX - 1], "GetValue", ControlSymbols.ConstantSymbol)))
            {
                lPre2 = lPre2 + (__Float)RT.Send(aDan5[nX - 1], "GetValue", ControlSymbols.Amount);
            }
        }
        for (int nX = 1; nX <= RT.Len(aDan6); nX++)
        {
            if (RT.Empty(cKontrola))
            {
                lPre2 = lPre2 + (__Float)RT.Send(aDan6[nX - 1], "GetValue", ControlSymbols.Amount);
            }
            else if (__Usual.__InexactEquals(cKontrola, RT.Send(aDan6[nX - 1], "GetValue", ControlSymbols.ConstantSymbol)))
            {
                lPre2 = lPre2 + (__Float)RT.Send(aDan6[nX - 1], "GetValue", ControlSymbols.Amount);
            }
        }
        if (lPre2 == (__Float)0)
        {
            Dzn.OZT("Upozornenie", "Žiadny predpis pre II. kvartál");
            return __Usual._NIL;
        }
        if (RT.Empty(cKontrola))
        {
            cKS = KsCode;
            cPopis = P_POPIS;
        }
        else
        {
            cKS = cKontrola;
        }
        // the general quarter sum counts what the quarter's months posted too, as in the 2013/2019 windows
        __Float UCT_SUMA_KV2 = this.UCT_SUMA_KV2 + UCT_SUMA4 + UCT_SUMA5 + UCT_SUMA6;
        if (Core.At("pokuta", Core.Lower(cKS)) != 0)
        {
            if (UCT_POKUTA_KV2 != (__Float)0)
            {
                lMes = lPre2;
                if (lPre2 != UCT_POKUTA_KV2)
                {
                    lPre2 = lPre2 - UCT_POKUTA_KV2;
                    if (!(bool)Dzn.OznamOtazka("Chceš pokračovať ?", "Suma dokladov dane/poplatku " + Core.AllTrim(RT.Str(lMes)) + " sa nerovná zaúčtovanej sume " + Core.AllTrim(RT.Str(UCT_POKUTA_KV2)) + ", chceš zaúčtovať rozdiel " + Core.AllTrim(RT.Str(lPre2)) + " ?"))
                    {
                        return __Usual._NIL;
                    }
                }
                else
                {
                    Dzn.OZT("Upozornenie", "Suma dokladov dane/poplatku " + Core.AllTrim(RT.Str(lMes)) + " sa rovná zaúčtovanej sume " + Core.AllTrim(RT.Str(UCT_POKUTA_KV2)) + ", zaúčtovanie je blokované.");
                    return __Usual._NIL;
                }
            }
        }
        else if (Core.At("penále", Core.Lower(cKS)) != 0)
        {
            if (UCT_PENALE_KV2 != (__Float)0)
            {
                lMes = lPre2;
                if (lPre2 != UCT_PENALE_KV2)
                {
                    lPre2 = lPre2 - UCT_PENALE_KV2;
                    if (!(bool)Dzn.OznamOtazka("Chceš pokračovať ?", "Suma dokladov dane/poplatku " + Core.AllTrim(RT.Str(lMes)) + " sa nerovná zaúčtovanej sume " + Core.AllTrim(RT.Str(UCT_PENALE_KV2)) + ", chceš zaúčtovať rozdiel " + Core.AllTrim(RT.Str(lPre2)) + " ?"))
                    {
                        return __Usual._NIL;
                    }
                }
                else
                {
                    Dzn.OZT("Upozornenie", "Suma dokladov dane/poplatku " + Core.AllTrim(RT.Str(lMes)) + " sa rovná zaúčtovanej sume " + Core.AllTrim(RT.Str(UCT_PENALE_KV2)) + ", zaúčtovanie je blokované.");
                    return __Usual._NIL;
                }
            }
        }
        else if (UCT_SUMA_KV2 != (__Float)0)
        {
            lMes = lPre2;
            if (lPre2 != UCT_SUMA_KV2)
            {
                lPre2 = lPre2 - UCT_SUMA_KV2;
                if (!(bool)Dzn.OznamOtazka("Chceš pokračovať ?", "Suma dokladov dane/poplatku " + Core.AllTrim(RT.Str(lMes)) + " sa nerovná zaúčtovanej sume " + Core.AllTrim(RT.Str(UCT_SUMA_KV2)) + ", chceš zaúčtovať rozdiel " + Core.AllTrim(RT.Str(lPre2)) + " ?"))
                {
                    return __Usual._NIL;
                }
            }
            else
            {
                Dzn.OZT("Upozornenie", "Suma dokladov dane/poplatku " + Core.AllTrim(RT.Str(lMes)) + " sa rovná zaúčtovanej sume " + Core.AllTrim(RT.Str(UCT_SUMA_KV2)) + ", zaúčtovanie je blokované.");
                return __Usual._NIL;
            }
        }
        if (!(bool)this.ExportPredpisuMes(14, lPre2, cKS, cPopis))
        {
            RT.Send(Global.Functions.oShellOkno, "Rollback");
            return __Usual._NIL;
        }
        NaplnListViewUct();
        return __Usual._NIL;
    }
}
