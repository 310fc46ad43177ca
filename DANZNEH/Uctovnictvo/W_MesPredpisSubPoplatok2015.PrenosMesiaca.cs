/*
 * Transfers one selected monthly charge entry from a month's list view into accounting. It reads
 * the selected item's amount and constant symbol, then calls ZauctovanyMesiac for that month. It
 * then compares the amount with the already-posted total, either for fines (when the constant
 * symbol contains "pokuta") or for tax/fee. A matching posted total blocks the transfer, a
 * differing one posts only the difference after the user confirms, and a zero posted total posts
 * the full amount. If ExportPredpisuMes fails, Rollback is sent to the shell window; if it
 * succeeds, CreatePrenosDoUctovnictva and then NastavRozdiel run. btnNov handles month 11 with
 * fixed members, while btnSep and btnOkt go through PrenosMesiaca, which looks members up by name.
 */
using XSharp;
using VO;
using Core = XSharp.Core.Functions;
using RT = XSharp.RT.Functions;
using static UTILDZN.Functions;

public partial class W_MesPredpisSubPoplatok2015 : DataWindow
{
    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public virtual __Usual btnNov(params __Usual[] k)
    {
        __Float nSuma;
        __Float nZauctovane;
        string cKonsS = "";
        string cKspopl = "";
        string cPOPIS = "";
        ListViewItem oItem;
        // InexactEquals compares the usual-typed ItemCount with zero, so an empty November list
        // stops before any selection is read.
        if (__Usual.__InexactEquals(oDCListViewDan11.ItemCount, (__Usual)0))
        {
            OZT("Upozornenie", "Žiadny predpis pre november");
            return __Usual._NIL;
        }
        // A null result means nothing is selected, and the transfer then stops with a prompt.
        oItem = (ListViewItem)__Usual.ToObject(oDCListViewDan11.GetSelectedItem());
        if (oItem == null)
        {
            OZT("Upozornenie", "Vyber konkrétnu položku pre prenos");
            return __Usual._NIL;
        }

        nSuma = (__Float)oItem.GetValue(ControlSymbols.Amount);
        cKonsS = (string)oItem.GetValue(ControlSymbols.ConstantSymbol);
        // The posted totals UCT_POKUTA11 and UCT_SUMA11_02 are read only after this call with
        // month 11 and the item's constant symbol.
        ZauctovanyMesiac(11, cKonsS);
        cPOPIS = (string)oItem.GetValue(ControlSymbols.Description);
        cKspopl = (string)oItem.GetValue(ControlSymbols.FeeConstantSymbol);

        // At returns the 1-based position of "pokuta" in the lower-cased symbol, or 0 when it is
        // absent, so a symbol containing it in any letter case takes the fine branch.
        if (Core.At("pokuta", Core.Lower(cKonsS)) != 0)
        {
            // A zero posted fine total skips the comparison, so the full item amount goes to
            // export without a prompt.
            if (UCT_POKUTA11 != (__Float)0)
            {
                if (nSuma != UCT_POKUTA11)
                {
                    // Only the difference is posted: an item of 120 with 100 already posted
                    // exports 20, and an item of 80 exports -20.
                    nSuma = nSuma - UCT_POKUTA11;
                    // Declining the confirmation returns without exporting anything.
                    if (!(bool)OznamOtazka("Chceš pokračovať ?", "Suma dokladov pokuty " + Core.AllTrim(RT.Str(oItem.GetValue(ControlSymbols.Amount))) + " sa nerovná zaúčtovanej sume " + Core.AllTrim(RT.Str(UCT_POKUTA11)) + ", chceš zaúčtovať rozdiel " + Core.AllTrim(RT.Str(nSuma)) + " ?"))
                    {
                        return __Usual._NIL;
                    }
                }
                else
                {
                    // Equal amounts mean the item is already fully posted, so the transfer is
                    // refused.
                    OZT("Upozornenie", "Suma dokladov pokuty " + Core.AllTrim(RT.Str(oItem.GetValue(ControlSymbols.Amount))) + " sa rovná zaúčtovanej sume " + Core.AllTrim(RT.Str(UCT_POKUTA11)) + ", zaúčtovanie je blokované.");
                    return __Usual._NIL;
                }
            }
            // ExportPredpisuMes receives the month, the possibly reduced amount, the symbol and
            // the description.
            if (!(bool)ExportPredpisuMes(11, nSuma, cKonsS, cPOPIS))
            {
                // On a failed export the shell window is sent Rollback, and the follow-up steps
                // are skipped.
                RT.Send((object)Global.Functions.oShellOkno, "Rollback");
                return __Usual._NIL;
            }
            else
            {
                // CreatePrenosDoUctovnictva runs before NastavRozdiel, and both run only after a
                // successful export.
                CreatePrenosDoUctovnictva();
                NastavRozdiel();
            }
        }
        else
        {
            // Items without "pokuta" in the symbol are compared against the tax/fee total
            // UCT_SUMA11_02, using the same equal, differing and zero rules as the fine branch.
            nZauctovane = UCT_SUMA11_02;
            if (nZauctovane != (__Float)0)
            {
                if (nSuma != nZauctovane)
                {
                    nSuma = nSuma - nZauctovane;
                    if (!(bool)OznamOtazka("Chceš pokračovať ?", "Suma dokladov dane/poplatku " + Core.AllTrim(RT.Str(oItem.GetValue(ControlSymbols.Amount))) + " sa nerovná zaúčtovanej sume " + Core.AllTrim(RT.Str(nZauctovane)) + ", chceš zaúčtovať rozdiel " + Core.AllTrim(RT.Str(nSuma)) + " ?"))
                    {
                        return __Usual._NIL;
                    }
                }
                else
                {
                    OZT("Upozornenie", "Suma dokladov dane/poplatku " + Core.AllTrim(RT.Str(oItem.GetValue(ControlSymbols.Amount))) + " sa rovná zaúčtovanej sume " + Core.AllTrim(RT.Str(nZauctovane)) + ", zaúčtovanie je blokované.");
                    return __Usual._NIL;
                }
            }
            if (!(bool)ExportPredpisuMes(11, nSuma, cKonsS, cPOPIS))
            {
                RT.Send((object)Global.Functions.oShellOkno, "Rollback");
                return __Usual._NIL;
            }
            else
            {
                CreatePrenosDoUctovnictva();
                NastavRozdiel();
            }
        }

        return __Usual._NIL;
    }

    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public virtual __Usual btnSep(params __Usual[] k) => PrenosMesiaca(9, "september");
    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public virtual __Usual btnOkt(params __Usual[] k) => PrenosMesiaca(10, "október");

    /// <summary>
    /// Same flow as btnNov, but for the list of month nMes (oDCListViewDan), its totals (UCT_POKUTA, UCT_SUMAnMes_02)
    /// and export month nMes.
    /// </summary>
    private __Usual PrenosMesiaca(int nMes, string cMes)
    {
        __Float nSuma;
        __Float nZauctovane;
        string cKonsS = "";
        string cKspopl = "";
        string cPOPIS = "";
        ListViewItem oItem;
        // Members are fetched by composed name through IVarGet, so each month nMes needs an
        // oDCListViewDan member with that number as suffix; cMes is used only in the empty-list
        // message.
        var oDCListViewDan = (ListView)RT.IVarGet(this, "oDCListViewDan" + nMes);
        if (__Usual.__InexactEquals(oDCListViewDan.ItemCount, (__Usual)0))
        {
            OZT("Upozornenie", "Žiadny predpis pre " + cMes);
            return __Usual._NIL;
        }
        oItem = (ListViewItem)__Usual.ToObject(oDCListViewDan.GetSelectedItem());
        if (oItem == null)
        {
            OZT("Upozornenie", "Vyber konkrétnu položku pre prenos");
            return __Usual._NIL;
        }

        nSuma = (__Float)oItem.GetValue(ControlSymbols.Amount);
        cKonsS = (string)oItem.GetValue(ControlSymbols.ConstantSymbol);
        ZauctovanyMesiac(nMes, cKonsS);
        // The fine total is read after ZauctovanyMesiac and before the branch, from UCT_POKUTA
        // followed by the month number, for example UCT_POKUTA10 for October.
        __Float UCT_POKUTA = (__Float)RT.IVarGet(this, "UCT_POKUTA" + nMes);
        cPOPIS = (string)oItem.GetValue(ControlSymbols.Description);
        cKspopl = (string)oItem.GetValue(ControlSymbols.FeeConstantSymbol);

        if (Core.At("pokuta", Core.Lower(cKonsS)) != 0)
        {
            if (UCT_POKUTA != (__Float)0)
            {
                if (nSuma != UCT_POKUTA)
                {
                    nSuma = nSuma - UCT_POKUTA;
                    if (!(bool)OznamOtazka("Chceš pokračovať ?", "Suma dokladov pokuty " + Core.AllTrim(RT.Str(oItem.GetValue(ControlSymbols.Amount))) + " sa nerovná zaúčtovanej sume " + Core.AllTrim(RT.Str(UCT_POKUTA)) + ", chceš zaúčtovať rozdiel " + Core.AllTrim(RT.Str(nSuma)) + " ?"))
                    {
                        return __Usual._NIL;
                    }
                }
                else
                {
                    OZT("Upozornenie", "Suma dokladov pokuty " + Core.AllTrim(RT.Str(oItem.GetValue(ControlSymbols.Amount))) + " sa rovná zaúčtovanej sume " + Core.AllTrim(RT.Str(UCT_POKUTA)) + ", zaúčtovanie je blokované.");
                    return __Usual._NIL;
                }
            }
            if (!(bool)ExportPredpisuMes(nMes, nSuma, cKonsS, cPOPIS))
            {
                RT.Send((object)Global.Functions.oShellOkno, "Rollback");
                return __Usual._NIL;
            }
            else
            {
                CreatePrenosDoUctovnictva();
                NastavRozdiel();
            }
        }
        else
        {
            // The tax/fee total name is built as UCT_SUMA, then the month, then _02, giving
            // UCT_SUMA9_02 for September.
            nZauctovane = (__Float)RT.IVarGet(this, "UCT_SUMA" + nMes + "_02");
            if (nZauctovane != (__Float)0)
            {
                if (nSuma != nZauctovane)
                {
                    nSuma = nSuma - nZauctovane;
                    if (!(bool)OznamOtazka("Chceš pokračovať ?", "Suma dokladov dane/poplatku " + Core.AllTrim(RT.Str(oItem.GetValue(ControlSymbols.Amount))) + " sa nerovná zaúčtovanej sume " + Core.AllTrim(RT.Str(nZauctovane)) + ", chceš zaúčtovať rozdiel " + Core.AllTrim(RT.Str(nSuma)) + " ?"))
                    {
                        return __Usual._NIL;
                    }
                }
                else
                {
                    OZT("Upozornenie", "Suma dokladov dane/poplatku " + Core.AllTrim(RT.Str(oItem.GetValue(ControlSymbols.Amount))) + " sa rovná zaúčtovanej sume " + Core.AllTrim(RT.Str(nZauctovane)) + ", zaúčtovanie je blokované.");
                    return __Usual._NIL;
                }
            }
            // Same export, rollback and follow-up order as the fine branch, with the month passed
            // through from nMes.
            if (!(bool)ExportPredpisuMes(nMes, nSuma, cKonsS, cPOPIS))
            {
                RT.Send((object)Global.Functions.oShellOkno, "Rollback");
                return __Usual._NIL;
            }
            else
            {
                CreatePrenosDoUctovnictva();
                NastavRozdiel();
            }
        }

        return __Usual._NIL;
    }
}
