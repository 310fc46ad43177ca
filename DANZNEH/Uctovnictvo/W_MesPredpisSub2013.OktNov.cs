/*
 * Two button handlers move one selected monthly assessment entry into accounting: btnNov reads the
 * November list and posts as month 11, and btnOkt reads the October list and posts as month 10.
 * Each handler reads the amount, constant symbol, description and fee code of the selected row. It
 * then picks an already-posted total: the month's penalty total when the constant symbol contains
 * "pokuta", otherwise the month's total for fee code 02, 31, 23 or 24. A nonzero posted total
 * either blocks posting (equal amounts) or reduces it to the difference after the user agrees.
 * ExportPredpisuMes then runs with the month number; failure sends Rollback to the shell window,
 * and success calls CreatePrenosDoUctovnictva and then NastavRozdiel.
 */
using XSharp;
using VO;


using Global;



using static Global.Functions;

using static UTILDZN.Functions;




public partial class W_MesPredpisSub2013 : DataWindow
{
    /// <summary>
    /// November handler, the mirror of btnOkt with oDCListViewDan11, the UCT_*11 totals and month
    /// 11; the incoming arguments are not read.
    /// </summary>
    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public virtual __Usual btnNov(params __Usual[] args)
    {
        // Starts at zero, so a fee code other than the four matched below leaves it zero, skips
        // the comparison and exports the full amount.
        __Float nZauctovane = default(__Float);
        __Float nSuma;
        string cKS = "";
        string cKSPopl = "";
        string cPopis = "";
        ListViewItem oLV;
        // An empty list only shows a warning and returns NIL; nothing is exported or rolled back.
        if (__Usual.__InexactEquals(oDCListViewDan11.ItemCount, (__Usual)(0)))
        {
            UTILDZN.Functions.OZT(new __Usual("Upozornenie"), new __Usual("Žiadny predpis pre november"));
            return __Usual._NIL;
        }
        oLV = (ListViewItem)(__Usual.ToObject(oDCListViewDan11.GetSelectedItem()));
        // With rows present but none selected, the handler stops here, because every later step
        // needs the row's values.
        if (oLV == (ListViewItem)null)
        {
            UTILDZN.Functions.OZT(new __Usual("Upozornenie"), new __Usual("Vyber konkrétnu položku pre prenos"));
            return __Usual._NIL;
        }
        // The casts assume the Amount column holds a float and the other three columns hold
        // strings.
        nSuma = (__Float)oLV.GetValue(new __Usual(ControlSymbols.Amount));
        cKS = (string)oLV.GetValue(new __Usual(ControlSymbols.ConstantSymbol));
        cPopis = (string)oLV.GetValue(new __Usual(ControlSymbols._popis));
        cKSPopl = (string)oLV.GetValue(new __Usual(ControlSymbols._kspopl));
        // At returns a 1-based position or 0 when absent, and Lower makes the test
        // case-insensitive, so "Pokuta" and "POKUTA" both take the penalty branch.
        if (XSharp.Core.Functions.At("pokuta", XSharp.Core.Functions.Lower(cKS)) != 0u)
        {
            // A zero penalty total means nothing is recorded as posted yet, so the whole row
            // amount goes to the export.
            if (UCT_POKUTA11 != (__Float)0)
            {
                if (nSuma != UCT_POKUTA11)
                {
                    // Only the difference is offered, e.g. amount 150 against posted 100 gives 50;
                    // amount 80 against posted 100 gives -20, which is offered as well.
                    nSuma = nSuma - UCT_POKUTA11;
                    // Declining the question returns before any export, so nothing is posted and
                    // no rollback is needed.
                    if (!(bool)UTILDZN.Functions.OznamOtazka(new __Usual("Chceš pokračovať ?"), new __Usual("Suma dokladov pokuty " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(oLV.GetValue(new __Usual(ControlSymbols.Amount)))) + " sa nerovná zaúčtovanej sume " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(UCT_POKUTA11)) + ", chceš zaúčtovať rozdiel " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(nSuma)) + " ?")))
                    {
                        return default(__Usual);
                    }
                }
                else
                {
                    // Equal amounts are treated as already posted; the user is told posting is
                    // blocked and the handler returns.
                    UTILDZN.Functions.OZT(new __Usual("Upozornenie"), new __Usual("Suma dokladov pokuty " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(oLV.GetValue(new __Usual(ControlSymbols.Amount)))) + " sa rovná zaúčtovanej sume " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(UCT_POKUTA11)) + ", zaúčtovanie je blokované."));
                    return default(__Usual);
                }
            }
            // Exports month 11 with the possibly reduced amount; a false result sends Rollback to
            // the shell window by name and skips the transfer steps.
            if (!(bool)ExportPredpisuMes(new __Usual(11), new __Usual(nSuma), new __Usual(cKS), new __Usual(cPopis)))
            {
                XSharp.RT.Functions.__InternalSend(new __Usual((object)Global.Functions.oShellOkno), "Rollback");
                return __Usual._NIL;
            }
            // Runs only after a successful export; CreatePrenosDoUctovnictva comes first, then
            // NastavRozdiel.
            CreatePrenosDoUctovnictva();
            NastavRozdiel();
            // Returning here keeps penalty rows out of the fee-code lookup below.
            return default(__Usual);
        }
        // Each fee code maps to its own November posted total; any other code keeps nZauctovane at
        // zero.
        if (XSharp.RT.Functions.__StringEquals(cKSPopl, "02"))
        {
            nZauctovane = UCT_SUMA11_02;
        }
        else
        {
            if (XSharp.RT.Functions.__StringEquals(cKSPopl, "31"))
            {
                nZauctovane = UCT_SUMA11_31;
            }
            else
            {
                if (XSharp.RT.Functions.__StringEquals(cKSPopl, "23"))
                {
                    nZauctovane = UCT_SUMA11_23;
                }
                else
                {
                    if (XSharp.RT.Functions.__StringEquals(cKSPopl, "24"))
                    {
                        nZauctovane = UCT_SUMA11_24;
                    }
                }
            }
        }
        // Same rule as for penalties: zero means post the full amount, equal means block,
        // different means ask to post the difference.
        if (nZauctovane != (__Float)0)
        {
            if (nSuma != nZauctovane)
            {
                // Example: amount 200 with fee code 02 and UCT_SUMA11_02 of 120 leaves 80 to post
                // if the user confirms.
                nSuma = nSuma - nZauctovane;
                if (!(bool)UTILDZN.Functions.OznamOtazka(new __Usual("Chceš pokračovať ?"), new __Usual("Suma dokladov dane/poplatku " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(oLV.GetValue(new __Usual(ControlSymbols.Amount)))) + " sa nerovná zaúčtovanej sume " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(new __Usual(nZauctovane))) + ", chceš zaúčtovať rozdiel " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(nSuma)) + " ?")))
                {
                    return default(__Usual);
                }
            }
            else
            {
                UTILDZN.Functions.OZT(new __Usual("Upozornenie"), new __Usual("Suma dokladov dane/poplatku " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(oLV.GetValue(new __Usual(ControlSymbols.Amount)))) + " sa rovná zaúčtovanej sume " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(new __Usual(nZauctovane))) + ", zaúčtovanie je blokované."));
                return default(__Usual);
            }
        }
        // Shared export path for non-penalty rows; it mirrors the penalty path, including the
        // rollback on failure.
        if (!(bool)ExportPredpisuMes(new __Usual(11), new __Usual(nSuma), new __Usual(cKS), new __Usual(cPopis)))
        {
            XSharp.RT.Functions.__InternalSend(new __Usual((object)Global.Functions.oShellOkno), "Rollback");
            return __Usual._NIL;
        }
        // Both calls happen only after a successful export, so a failed or declined transfer
        // leaves the difference state untouched by this handler.
        CreatePrenosDoUctovnictva();
        NastavRozdiel();
        return default(__Usual);
    }
    /// <summary>
    /// October handler, the same flow as btnNov but reading oDCListViewDan10, the UCT_*10 totals
    /// and exporting month 10.
    /// </summary>
    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public virtual __Usual btnOkt(params __Usual[] args)
    {
        __Float nZauctovane = default(__Float);
        __Float nSuma;
        string cKS = "";
        string cKSPopl = "";
        string cPopis = "";
        ListViewItem oLV;
        // An empty October list stops with a warning before any selection is read.
        if (__Usual.__InexactEquals(oDCListViewDan10.ItemCount, (__Usual)(0)))
        {
            UTILDZN.Functions.OZT(new __Usual("Upozornenie"), new __Usual("Žiadny predpis pre október"));
            return __Usual._NIL;
        }
        oLV = (ListViewItem)(__Usual.ToObject(oDCListViewDan10.GetSelectedItem()));
        if (oLV == (ListViewItem)null)
        {
            UTILDZN.Functions.OZT(new __Usual("Upozornenie"), new __Usual("Vyber konkrétnu položku pre prenos"));
            return __Usual._NIL;
        }
        nSuma = (__Float)oLV.GetValue(new __Usual(ControlSymbols.Amount));
        cKS = (string)oLV.GetValue(new __Usual(ControlSymbols.ConstantSymbol));
        cPopis = (string)oLV.GetValue(new __Usual(ControlSymbols._popis));
        cKSPopl = (string)oLV.GetValue(new __Usual(ControlSymbols._kspopl));
        // A case-insensitive match on "pokuta" in the constant symbol routes the row to the
        // October penalty total instead of a fee-code total.
        if (XSharp.Core.Functions.At("pokuta", XSharp.Core.Functions.Lower(cKS)) != 0u)
        {
            if (UCT_POKUTA10 != (__Float)0)
            {
                if (nSuma != UCT_POKUTA10)
                {
                    // For example, amount 90 against UCT_POKUTA10 of 60 offers 30 for posting.
                    nSuma = nSuma - UCT_POKUTA10;
                    if (!(bool)UTILDZN.Functions.OznamOtazka(new __Usual("Chceš pokračovať ?"), new __Usual("Suma dokladov pokuty " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(oLV.GetValue(new __Usual(ControlSymbols.Amount)))) + " sa nerovná zaúčtovanej sume " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(UCT_POKUTA10)) + ", chceš zaúčtovať rozdiel " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(nSuma)) + " ?")))
                    {
                        return default(__Usual);
                    }
                }
                else
                {
                    // Equal sums block posting entirely and return without export.
                    UTILDZN.Functions.OZT(new __Usual("Upozornenie"), new __Usual("Suma dokladov pokuty " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(oLV.GetValue(new __Usual(ControlSymbols.Amount)))) + " sa rovná zaúčtovanej sume " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(UCT_POKUTA10)) + ", zaúčtovanie je blokované."));
                    return default(__Usual);
                }
            }
            // The month argument 10 ties this export to October; failure triggers the shell window
            // Rollback.
            if (!(bool)ExportPredpisuMes(new __Usual(10), new __Usual(nSuma), new __Usual(cKS), new __Usual(cPopis)))
            {
                XSharp.RT.Functions.__InternalSend(new __Usual((object)Global.Functions.oShellOkno), "Rollback");
                return __Usual._NIL;
            }
            CreatePrenosDoUctovnictva();
            NastavRozdiel();
            return default(__Usual);
        }
        // Fee codes 02, 31, 23 and 24 select the matching October posted total; unmatched codes
        // post the full amount.
        if (XSharp.RT.Functions.__StringEquals(cKSPopl, "02"))
        {
            nZauctovane = UCT_SUMA10_02;
        }
        else
        {
            if (XSharp.RT.Functions.__StringEquals(cKSPopl, "31"))
            {
                nZauctovane = UCT_SUMA10_31;
            }
            else
            {
                if (XSharp.RT.Functions.__StringEquals(cKSPopl, "23"))
                {
                    nZauctovane = UCT_SUMA10_23;
                }
                else
                {
                    if (XSharp.RT.Functions.__StringEquals(cKSPopl, "24"))
                    {
                        nZauctovane = UCT_SUMA10_24;
                    }
                }
            }
        }
        if (nZauctovane != (__Float)0)
        {
            if (nSuma != nZauctovane)
            {
                // nSuma now holds only the remainder, and this reduced value is what gets exported
                // if the user confirms.
                nSuma = nSuma - nZauctovane;
                if (!(bool)UTILDZN.Functions.OznamOtazka(new __Usual("Chceš pokračovať ?"), new __Usual("Suma dokladov dane/poplatku " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(oLV.GetValue(new __Usual(ControlSymbols.Amount)))) + " sa nerovná zaúčtovanej sume " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(new __Usual(nZauctovane))) + ", chceš zaúčtovať rozdiel " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(nSuma)) + " ?")))
                {
                    return default(__Usual);
                }
            }
            else
            {
                UTILDZN.Functions.OZT(new __Usual("Upozornenie"), new __Usual("Suma dokladov dane/poplatku " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(oLV.GetValue(new __Usual(ControlSymbols.Amount)))) + " sa rovná zaúčtovanej sume " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(new __Usual(nZauctovane))) + ", zaúčtovanie je blokované."));
                return default(__Usual);
            }
        }
        // Reached either with no prior posting or after the user accepted the difference.
        if (!(bool)ExportPredpisuMes(new __Usual(10), new __Usual(nSuma), new __Usual(cKS), new __Usual(cPopis)))
        {
            XSharp.RT.Functions.__InternalSend(new __Usual((object)Global.Functions.oShellOkno), "Rollback");
            return __Usual._NIL;
        }
        // The transfer and difference steps follow only a successful export, in this order.
        CreatePrenosDoUctovnictva();
        NastavRozdiel();
        return default(__Usual);
    }
}
