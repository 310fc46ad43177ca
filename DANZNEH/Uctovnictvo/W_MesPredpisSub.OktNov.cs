/*
 * Books one selected row from the monthly prescription lists into accounting, for November or
 * October. Each handler needs a non-empty list and a selected row. It reads the row's amount,
 * constant symbol and description. It sorts the row into a fine, penalty or base category by text
 * in the constant symbol. It checks the amount against that month's already-booked total for the
 * category, then passes the amount to ExportPredpisuMes. On failure it sends Rollback to the shell
 * window; on success it reloads the accounting list with NaplnListViewUct.
 */
using XSharp;

using XSharp.RDD;
using XSharp.RDD.Enums;
using VO;

public partial class W_MesPredpisSub : VO.DataWindow
{
    /// <summary>
    /// Handler for the November list. It uses the month-11 booked totals and passes 11 as the month
    /// to the export.
    /// </summary>
    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public virtual __Usual btnNov(params __Usual[] args)
    {
        __Float nSuma;
        string pdKS;
        string cPopis;
        VO.ListViewItem lcText;

        // An empty list stops the handler with a notice. A GetSelectedItem call is attempted only
        // when rows exist.
        if (oDCListViewDan11.ItemCount == 0)
        {
            UTILDZN.Functions.OZT(new __Usual[] { "Upozornenie", "Žiadny predpis pre november" });
            return __Usual._NIL;
        }
        else
        {
            // A list with rows but no selection gives null here, and the handler stops with a
            // second notice before any value is read.
            lcText = (VO.ListViewItem)__Usual.ToObject(oDCListViewDan11.GetSelectedItem());
            if (lcText == null)
            {
                UTILDZN.Functions.OZT(new __Usual[] { "Upozornenie", "Vyber konkrétnu položku pre prenos" });
                return __Usual._NIL;
            }
        }

        // nSuma starts as the row's full amount and may be reduced below to the part not yet
        // booked. The Amount column is read again later only for the message text.
        nSuma = (__Float)lcText.GetValue(ControlSymbols.Amount);
        pdKS = (string)lcText.GetValue(ControlSymbols.ConstantSymbol);
        cPopis = (string)lcText.GetValue(ControlSymbols._popis);
        // At returns 0 when the text is not found, so a nonzero result means the lowercased
        // constant symbol contains "pokuta". This test runs first, so a symbol containing both
        // "pokuta" and "penále" is handled as a fine.
        if (XSharp.Core.Functions.At("pokuta", XSharp.Core.Functions.Lower(pdKS)) != 0)
        {
            // A booked total of zero skips all checks, and the full row amount is exported without
            // a question.
            if (UCT_POKUTA11 != 0)
            {
                // When the row amount differs from the booked total, only the difference is
                // exported. For example, an amount of 150 with 100 booked exports 50. An amount of
                // 80 with 100 booked gives -20, which is still offered for booking.
                if (nSuma != UCT_POKUTA11)
                {
                    // This subtraction must happen before the question is built, because the
                    // message shows the reduced nSuma as the difference to book.
                    nSuma = nSuma - UCT_POKUTA11;
                    // A false answer from OznamOtazka ends the handler before anything is
                    // exported. Only a true answer continues with the difference.
                    if (!UTILDZN.Functions.OznamOtazka(new __Usual[] {
                        "Chceš pokračovať ?",
                        "Suma dokladov dane/poplatku " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(lcText.GetValue(ControlSymbols.Amount))) + " sa nerovná zaúčtovanej sume "
                        + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(UCT_POKUTA11)) + ", chceš zaúčtovať rozdiel " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(nSuma)) + " ?" }))
                    {
                        return __Usual._NIL;
                    }
                }
                else
                {
                    // Equal amounts mean the row is already fully booked. The handler returns
                    // without exporting, so a second booking of the same total is refused.
                    UTILDZN.Functions.OZT(new __Usual[] {
                        "Upozornenie",
                        "Suma dokladov dane/poplatku " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(lcText.GetValue(ControlSymbols.Amount)))
                        + " sa rovná zaúčtovanej sume " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(UCT_POKUTA11))
                        + ", zaúčtovanie je blokované." });
                    return __Usual._NIL;
                }
            }
        }
        else if (XSharp.Core.Functions.At("penále", XSharp.Core.Functions.Lower(pdKS)) != 0)
        {
            // Same three-way rule as the fine branch, against the November penalty total. Zero
            // exports the full amount, a difference asks, and equality blocks.
            if (UCT_PENALE11 != 0)
            {
                if (nSuma != UCT_PENALE11)
                {
                    nSuma = nSuma - UCT_PENALE11;
                    if (!UTILDZN.Functions.OznamOtazka(new __Usual[] {
                        "Chceš pokračovať ?",
                        "Suma dokladov dane/poplatku " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(lcText.GetValue(ControlSymbols.Amount))) + " sa nerovná zaúčtovanej sume "
                        + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(UCT_PENALE11)) + ", chceš zaúčtovať rozdiel " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(nSuma)) + " ?" }))
                    {
                        return __Usual._NIL;
                    }
                }
                else
                {
                    UTILDZN.Functions.OZT(new __Usual[] {
                        "Upozornenie",
                        "Suma dokladov dane/poplatku " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(lcText.GetValue(ControlSymbols.Amount)))
                        + " sa rovná zaúčtovanej sume " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(UCT_PENALE11))
                        + ", zaúčtovanie je blokované." });
                    return __Usual._NIL;
                }
            }
        }
        else
        {
            // Rows matching neither text fall here and are compared with the November base total
            // under the same rule.
            if (UCT_SUMA11 != 0)
            {
                if (nSuma != UCT_SUMA11)
                {
                    nSuma = nSuma - UCT_SUMA11;
                    if (!UTILDZN.Functions.OznamOtazka(new __Usual[] {
                        "Chceš pokračovať ?",
                        "Suma dokladov dane/poplatku " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(lcText.GetValue(ControlSymbols.Amount)))
                        + " sa nerovná zaúčtovanej sume " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(UCT_SUMA11))
                        + ", chceš zaúčtovať rozdiel " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(nSuma)) + " ?" }))
                    {
                        return __Usual._NIL;
                    }
                }
                else
                {
                    UTILDZN.Functions.OZT(new __Usual[] {
                        "Upozornenie",
                        "Suma dokladov dane/poplatku " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(lcText.GetValue(ControlSymbols.Amount)))
                        + " sa rovná zaúčtovanej sume " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(UCT_SUMA11))
                        + ", zaúčtovanie je blokované." });
                    return __Usual._NIL;
                }
            }
        }
        // The export receives the month number, the amount to book (full or difference), the
        // constant symbol and the description, in that order.
        if (!this.ExportPredpisuMes(new __Usual[] {
            11,
            nSuma,
            pdKS,
            cPopis }))
        {
            // A false result sends Rollback to the shell window object through late-bound
            // dispatch, and the accounting list is not reloaded.
            XSharp.RT.Functions.__InternalSend(new __Usual((object)Global.Functions.oShellOkno), "Rollback", new __Usual[0]);
            return __Usual._NIL;
        }
        // Reloads the accounting list only after a successful export, so it reflects the newly
        // booked row.
        NaplnListViewUct();
        return __Usual._NIL;
    }

    /// <summary>
    /// Handler for the October list. It mirrors btnNov but reads oDCListViewDan10, compares with
    /// the month-10 totals and exports month 10.
    /// </summary>
    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public virtual __Usual btnOkt(params __Usual[] args)
    {
        __Float nSuma;
        string pdKS;
        string cPopis;
        VO.ListViewItem lcText;

        // An empty October list stops here with its own notice.
        if (oDCListViewDan10.ItemCount == 0)
        {
            UTILDZN.Functions.OZT(new __Usual[] { "Upozornenie", "Žiadny predpis pre október" });
            return __Usual._NIL;
        }
        else
        {
            // With no selected row the handler stops before reading any column.
            lcText = (VO.ListViewItem)__Usual.ToObject(oDCListViewDan10.GetSelectedItem());
            if (lcText == null)
            {
                UTILDZN.Functions.OZT(new __Usual[] { "Upozornenie", "Vyber konkrétnu položku pre prenos" });
                return __Usual._NIL;
            }
        }

        // As in btnNov, nSuma begins as the full amount and may become the unbooked difference.
        nSuma = (__Float)lcText.GetValue(ControlSymbols.Amount);
        pdKS = (string)lcText.GetValue(ControlSymbols.ConstantSymbol);
        cPopis = (string)lcText.GetValue(ControlSymbols._popis);
        // Same category order as November: fine first, then penalty, then base.
        if (XSharp.Core.Functions.At("pokuta", XSharp.Core.Functions.Lower(pdKS)) != 0)
        {
            // Zero booked for October fines skips the checks and exports the whole amount.
            if (UCT_POKUTA10 != 0)
            {
                if (nSuma != UCT_POKUTA10)
                {
                    // For example, an amount of 300 with 200 booked offers 100 for booking.
                    nSuma = nSuma - UCT_POKUTA10;
                    if (!UTILDZN.Functions.OznamOtazka(new __Usual[] {
                        "Chceš pokračovať ?",
                        "Suma dokladov dane/poplatku " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(lcText.GetValue(ControlSymbols.Amount))) + " sa nerovná zaúčtovanej sume "
                        + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(UCT_POKUTA10)) + ", chceš zaúčtovať rozdiel " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(nSuma)) + " ?" }))
                    {
                        return __Usual._NIL;
                    }
                }
                else
                {
                    UTILDZN.Functions.OZT(new __Usual[] {
                        "Upozornenie",
                        "Suma dokladov dane/poplatku " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(lcText.GetValue(ControlSymbols.Amount)))
                        + " sa rovná zaúčtovanej sume " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(UCT_POKUTA10))
                        + ", zaúčtovanie je blokované." });
                    return __Usual._NIL;
                }
            }
        }
        else if (XSharp.Core.Functions.At("penále", XSharp.Core.Functions.Lower(pdKS)) != 0)
        {
            // October penalty rows follow the same zero, difference or equal rule against
            // UCT_PENALE10.
            if (UCT_PENALE10 != 0)
            {
                if (nSuma != UCT_PENALE10)
                {
                    nSuma = nSuma - UCT_PENALE10;
                    if (!UTILDZN.Functions.OznamOtazka(new __Usual[] {
                        "Chceš pokračovať ?",
                        "Suma dokladov dane/poplatku " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(lcText.GetValue(ControlSymbols.Amount))) + " sa nerovná zaúčtovanej sume "
                        + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(UCT_PENALE10)) + ", chceš zaúčtovať rozdiel " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(nSuma)) + " ?" }))
                    {
                        return __Usual._NIL;
                    }
                }
                else
                {
                    UTILDZN.Functions.OZT(new __Usual[] {
                        "Upozornenie",
                        "Suma dokladov dane/poplatku " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(lcText.GetValue(ControlSymbols.Amount)))
                        + " sa rovná zaúčtovanej sume " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(UCT_PENALE10))
                        + ", zaúčtovanie je blokované." });
                    return __Usual._NIL;
                }
            }
        }
        else
        {
            // October base rows use UCT_SUMA10. Equality blocks, a difference asks, and zero
            // passes the full amount.
            if (UCT_SUMA10 != 0)
            {
                if (nSuma != UCT_SUMA10)
                {
                    nSuma = nSuma - UCT_SUMA10;
                    if (!UTILDZN.Functions.OznamOtazka(new __Usual[] {
                        "Chceš pokračovať ?",
                        "Suma dokladov dane/poplatku " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(lcText.GetValue(ControlSymbols.Amount)))
                        + " sa nerovná zaúčtovanej sume " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(UCT_SUMA10))
                        + ", chceš zaúčtovať rozdiel " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(nSuma)) + " ?" }))
                    {
                        return __Usual._NIL;
                    }
                }
                else
                {
                    UTILDZN.Functions.OZT(new __Usual[] {
                        "Upozornenie",
                        "Suma dokladov dane/poplatku " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(lcText.GetValue(ControlSymbols.Amount)))
                        + " sa rovná zaúčtovanej sume " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(UCT_SUMA10))
                        + ", zaúčtovanie je blokované." });
                    return __Usual._NIL;
                }
            }
        }
        // Month 10 is passed so the export books the October prescription.
        if (!this.ExportPredpisuMes(new __Usual[] {
            10,
            nSuma,
            pdKS,
            cPopis }))
        {
            // Same failure path as November: roll back through the shell window and skip the
            // refresh.
            XSharp.RT.Functions.__InternalSend(new __Usual((object)Global.Functions.oShellOkno), "Rollback", new __Usual[0]);
            return __Usual._NIL;
        }
        // The refresh happens only after a successful October export.
        NaplnListViewUct();
        return __Usual._NIL;
    }
}
