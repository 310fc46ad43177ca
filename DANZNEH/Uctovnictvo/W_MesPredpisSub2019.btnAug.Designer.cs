#pragma warning disable CS0162
#pragma warning disable CS1591
#pragma warning disable CS1573
using System.Runtime.CompilerServices;
using XSharp;
using XSharp.Internal;
using VO;
using static XSharp.Core.Functions;
using static XSharp.RT.Functions;
public partial class W_MesPredpisSub2019 : @DataWindow
{
    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual btnAug(params __Usual[] _args)
    {
        var suma = (__Float)0;
        __Float sumadan;
        string ks = "";
        string ksPOpl = "";
        string popis = "";
        ListViewItem oLVI;
        if (((__Usual)this.oDCListViewDan8.ItemCount == 0))
        {
            UTILDZN.Functions.OZT("Upozornenie", "Žiadny predpis pre marec");
            return __Usual._NIL;
        }
        oLVI = ((ListViewItem)(object)this.oDCListViewDan8.GetSelectedItem());
        if (oLVI == null)
        {
            UTILDZN.Functions.OZT("Upozornenie", "Vyber konkrétnu položku pre prenos");
            return __Usual._NIL;
        }
        sumadan = (__Float) ((__Usual)oLVI.GetValue(ControlSymbols.Amount));
        ks = (string) ((__Usual)oLVI.GetValue(ControlSymbols.ConstantSymbol));
        popis = (string) ((__Usual)oLVI.GetValue(ControlSymbols._popis));
        ksPOpl = (string) ((__Usual)oLVI.GetValue(ControlSymbols._kspopl));
        if ((At("pokuta", Lower(ks)) != 0))
        {
            if ((UCT_POKUTA8 != (__Float)0))
            {
                if ((sumadan != UCT_POKUTA8))
                {
                    sumadan -= UCT_POKUTA8;
                    __Usual[] questionArgs = { "Chceš pokračovať ?", "Suma dokladov pokuty "+AllTrim(Str((__Usual)oLVI.GetValue(ControlSymbols.Amount)))+" sa nerovná zaúčtovanej sume "+AllTrim(Str(UCT_POKUTA8))+", chceš zaúčtovať rozdiel "+AllTrim(Str(sumadan))+" ?" };
                    if (!(bool)UTILDZN.Functions.OznamOtazka(questionArgs))
                    {
                        return __Usual._NIL;
                    }
                }
                else
                {
                    __Usual[] warningArgs = { "Upozornenie", "Suma dokladov pokuty "+AllTrim(Str((__Usual)oLVI.GetValue(ControlSymbols.Amount)))+" sa rovná zaúčtovanej sume "+AllTrim(Str(UCT_POKUTA8))+", zaúčtovanie je blokované." };
                    UTILDZN.Functions.OZT(warningArgs);
                    return __Usual._NIL;
                }
            }
            if (!(bool)this.ExportPredpisuMes(8, sumadan, ks, popis))
            {
                XSharp.RT.Functions.Send(Global.Functions.oShellOkno, "Rollback");
                return __Usual._NIL;
            }
            this.CreatePrenosDoUctovnictva();
            this.NastavRozdiel();
        }
        else
        {
            if ((At("penále", Lower(ks)) != 0))
            {
                if ((UCT_PENALE8 != (__Float)0))
                {
                    if ((sumadan != UCT_PENALE8))
                    {
                        sumadan -= UCT_PENALE8;
                        __Usual[] questionArgs = { "Chceš pokračovať ?", "Suma dokladov penále "+AllTrim(Str((__Usual)oLVI.GetValue(ControlSymbols.Amount)))+" sa nerovná zaúčtovanej sume "+AllTrim(Str(UCT_PENALE8))+", chceš zaúčtovať rozdiel "+AllTrim(Str(sumadan))+" ?" };
                        if (!(bool)UTILDZN.Functions.OznamOtazka(questionArgs))
                        {
                            return __Usual._NIL;
                        }
                    }
                    else
                    {
                        __Usual[] warningArgs = { "Upozornenie", "Suma dokladov penále "+AllTrim(Str((__Usual)oLVI.GetValue(ControlSymbols.Amount)))+" sa rovná zaúčtovanej sume "+AllTrim(Str(UCT_PENALE8))+", zaúčtovanie je blokované." };
                        UTILDZN.Functions.OZT(warningArgs);
                        return __Usual._NIL;
                    }
                }
                if (!(bool)this.ExportPredpisuMes(8, sumadan, ks, popis))
                {
                    XSharp.RT.Functions.Send(Global.Functions.oShellOkno, "Rollback");
                    return __Usual._NIL;
                }
                this.CreatePrenosDoUctovnictva();
                this.NastavRozdiel();
            }
            else
            {
                if ((ksPOpl == "02"))
                {
                    suma = UCT_SUMA8_02;
                }
                else
                {
                    if ((ksPOpl == "31"))
                    {
                        suma = UCT_SUMA8_31;
                    }
                    else
                    {
                        if ((ksPOpl == "23"))
                        {
                            suma = UCT_SUMA8_23;
                        }
                        else
                        {
                            if ((ksPOpl == "24"))
                            {
                                suma = UCT_SUMA8_24;
                            }
                        }
                    }
                }
                if ((suma != (__Float)0))
                {
                    if ((sumadan != suma))
                    {
                        sumadan -= suma;
                        __Usual[] questionArgs = { "Chceš pokračovať ?", "Suma dokladov dane/poplatku "+AllTrim(Str((__Usual)oLVI.GetValue(ControlSymbols.Amount)))+" sa nerovná zaúčtovanej sume "+AllTrim(Str(suma))+", chceš zaúčtovať rozdiel "+AllTrim(Str(sumadan))+" ?" };
                        if (!(bool)UTILDZN.Functions.OznamOtazka(questionArgs))
                        {
                            return __Usual._NIL;
                        }
                    }
                    else
                    {
                        __Usual[] warningArgs = { "Upozornenie", "Suma dokladov dane/poplatku "+AllTrim(Str((__Usual)oLVI.GetValue(ControlSymbols.Amount)))+" sa rovná zaúčtovanej sume "+AllTrim(Str(suma))+", zaúčtovanie je blokované." };
                        UTILDZN.Functions.OZT(warningArgs);
                        return __Usual._NIL;
                    }
                }
                if (!(bool)this.ExportPredpisuMes(8, sumadan, ks, popis))
                {
                    XSharp.RT.Functions.Send(Global.Functions.oShellOkno, "Rollback");
                    return __Usual._NIL;
                }
                this.CreatePrenosDoUctovnictva();
                this.NastavRozdiel();
            }
        }
        return __Usual._NIL;
    }
}
