/*
 * Posts a selected monthly tax, fee or penalty prescription from the July or June list view into
 * accounting. Each handler reads the selected row's amount and constant symbol, calls
 * ZauctovanyMesiac for its month, then compares the amount with that month's booked field:
 * UCT_POKUTAn for penalties, UCT_SUMAn_02 for taxes and fees. Only the amount not yet booked goes
 * to ExportPredpisuMes. If the export fails, a Rollback message goes to the shell window; if it
 * succeeds, CreatePrenosDoUctovnictva and then NastavRozdiel run. The two handlers differ only in
 * month number, list view and fields.
 */
using XSharp;
using VO;
using static XSharp.Core.Functions;
using static XSharp.RT.Functions;
using static UTILDZN.Functions;

public partial class W_MesPredpisSubPoplatok2015 : DataWindow
{
    /// <summary>
    /// Handles the July transfer, using month 7, oDCListViewDan7 and the UCT_POKUTA7 and
    /// UCT_SUMA7_02 fields.
    /// </summary>
    public virtual __Usual btnJul(params __Usual[] args)
    {
        __Float nRozdiel;
        string cKS = "";
        string cKSPopl = "";
        string cPopis = "";
        ListViewItem oLI;

        // An empty list means there is no July prescription, so there is nothing to post.
        if (oDCListViewDan7.ItemCount == 0)
        {
            OZT("Upozornenie", "Žiadny predpis pre júl");
            return __Usual._NIL;
        }

        // The cast yields null when no row is selected, which the next check catches.
        oLI = (ListViewItem)(object)oDCListViewDan7.GetSelectedItem();
        if (oLI == null)
        {
            OZT("Upozornenie", "Vyber konkrétnu položku pre prenos");
            return __Usual._NIL;
        }

        nRozdiel = (__Float)oLI.GetValue(ControlSymbols.Amount);
        cKS = (string)oLI.GetValue(ControlSymbols.ConstantSymbol);
        // This call comes before the UCT_POKUTA7 and UCT_SUMA7_02 comparisons below, which read
        // those fields right after it.
        ZauctovanyMesiac(7, cKS);
        cPopis = (string)oLI.GetValue(ControlSymbols.Description);
        cKSPopl = (string)oLI.GetValue(ControlSymbols.FeeConstantSymbol);

        // Lower makes the match case-insensitive, so a constant symbol containing "Pokuta" also
        // takes the penalty branch; At returns 0 when the text is absent.
        if (At("pokuta", Lower(cKS)) > 0)
        {
            // A booked value of zero skips the comparison, so the full row amount is exported.
            if (UCT_POKUTA7 != 0)
            {
                if (nRozdiel != UCT_POKUTA7)
                {
                    // For example, a row amount of 120 with 100 already booked leaves nRozdiel at
                    // 20, and only those 20 are offered for posting.
                    nRozdiel = nRozdiel - UCT_POKUTA7;
                    // The message re-reads Amount from the row because nRozdiel now holds the
                    // difference, not the document sum.
                    if (!OznamOtazka("Chceš pokračovať ?",
                        "Suma dokladov pokuty " + AllTrim(Str(oLI.GetValue(ControlSymbols.Amount))) + " sa nerovná zaúčtovanej sume " +
                        AllTrim(Str(UCT_POKUTA7)) + ", chceš zaúčtovať rozdiel " + AllTrim(Str(nRozdiel)) + " ?"))
                    {
                        return __Usual._NIL;
                    }
                }
                else
                {
                    // Equal sums mean the full amount is already booked, so posting again is
                    // refused.
                    OZT("Upozornenie", "Suma dokladov pokuty " + AllTrim(Str(oLI.GetValue(ControlSymbols.Amount))) + " sa rovná zaúčtovanej sume " +
                        AllTrim(Str(UCT_POKUTA7)) + ", zaúčtovanie je blokované.");
                    return __Usual._NIL;
                }
            }

            // nRozdiel is either the whole row amount or the unbooked difference, depending on the
            // checks above.
            if (!ExportPredpisuMes(7, nRozdiel, cKS, cPopis))
            {
                // Sending Rollback to the shell window on a failed export ends the handler without
                // creating the transfer.
                __InternalSend(Global.Functions.oShellOkno, "Rollback");
                return __Usual._NIL;
            }
            else
            {
                // The transfer record is created before NastavRozdiel runs.
                CreatePrenosDoUctovnictva();
                NastavRozdiel();
            }
        }
        else
        {
            // Taxes and fees use the same rules as penalties but compare against UCT_SUMA7_02.
            if (UCT_SUMA7_02 != 0)
            {
                if (nRozdiel != UCT_SUMA7_02)
                {
                    // With a booked value of 300 and a row amount of 250, nRozdiel becomes -50, so
                    // a negative correction is offered.
                    nRozdiel = nRozdiel - UCT_SUMA7_02;
                    if (!OznamOtazka("Chceš pokračovať ?",
                        "Suma dokladov dane/poplatku " + AllTrim(Str(oLI.GetValue(ControlSymbols.Amount))) + " sa nerovná zaúčtovanej sume " +
                        AllTrim(Str(UCT_SUMA7_02)) + ", chceš zaúčtovať rozdiel " + AllTrim(Str(nRozdiel)) + " ?"))
                    {
                        return __Usual._NIL;
                    }
                }
                else
                {
                    OZT("Upozornenie", "Suma dokladov dane/poplatku " + AllTrim(Str(oLI.GetValue(ControlSymbols.Amount))) + " sa rovná zaúčtovanej sume " +
                        AllTrim(Str(UCT_SUMA7_02)) + ", zaúčtovanie je blokované.");
                    return __Usual._NIL;
                }
            }

            if (!ExportPredpisuMes(7, nRozdiel, cKS, cPopis))
            {
                __InternalSend(Global.Functions.oShellOkno, "Rollback");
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

    /// <summary>
    /// Handles the June transfer with month 6, oDCListViewDan6 and the UCT_POKUTA6 and UCT_SUMA6_02
    /// fields; the logic matches the July handler.
    /// </summary>
    public virtual __Usual btnJun(params __Usual[] args)
    {
        __Float nRozdiel;
        string cKS = "";
        string cKSPopl = "";
        string cPopis = "";
        ListViewItem oLI;

        if (oDCListViewDan6.ItemCount == 0)
        {
            OZT("Upozornenie", "Žiadny predpis pre jún");
            return __Usual._NIL;
        }

        oLI = (ListViewItem)(object)oDCListViewDan6.GetSelectedItem();
        if (oLI == null)
        {
            OZT("Upozornenie", "Vyber konkrétnu položku pre prenos");
            return __Usual._NIL;
        }

        nRozdiel = (__Float)oLI.GetValue(ControlSymbols.Amount);
        cKS = (string)oLI.GetValue(ControlSymbols.ConstantSymbol);
        // This call comes before UCT_POKUTA6 and UCT_SUMA6_02 are compared below.
        ZauctovanyMesiac(6, cKS);
        cPopis = (string)oLI.GetValue(ControlSymbols.Description);
        cKSPopl = (string)oLI.GetValue(ControlSymbols.FeeConstantSymbol);

        if (At("pokuta", Lower(cKS)) > 0)
        {
            if (UCT_POKUTA6 != 0)
            {
                if (nRozdiel != UCT_POKUTA6)
                {
                    nRozdiel = nRozdiel - UCT_POKUTA6;
                    if (!OznamOtazka("Chceš pokračovať ?",
                        "Suma dokladov pokuty " + AllTrim(Str(oLI.GetValue(ControlSymbols.Amount))) + " sa nerovná zaúčtovanej sume " +
                        AllTrim(Str(UCT_POKUTA6)) + ", chceš zaúčtovať rozdiel " + AllTrim(Str(nRozdiel)) + " ?"))
                    {
                        return __Usual._NIL;
                    }
                }
                else
                {
                    // Equal sums mean the June penalty is fully booked, so no new posting is made.
                    OZT("Upozornenie", "Suma dokladov pokuty " + AllTrim(Str(oLI.GetValue(ControlSymbols.Amount))) + " sa rovná zaúčtovanej sume " +
                        AllTrim(Str(UCT_POKUTA6)) + ", zaúčtovanie je blokované.");
                    return __Usual._NIL;
                }
            }

            if (!ExportPredpisuMes(6, nRozdiel, cKS, cPopis))
            {
                __InternalSend(Global.Functions.oShellOkno, "Rollback");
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
            if (UCT_SUMA6_02 != 0)
            {
                if (nRozdiel != UCT_SUMA6_02)
                {
                    // The amount offered for posting is the row amount minus what is already
                    // booked for June.
                    nRozdiel = nRozdiel - UCT_SUMA6_02;
                    if (!OznamOtazka("Chceš pokračovať ?",
                        "Suma dokladov dane/poplatku " + AllTrim(Str(oLI.GetValue(ControlSymbols.Amount))) + " sa nerovná zaúčtovanej sume " +
                        AllTrim(Str(UCT_SUMA6_02)) + ", chceš zaúčtovať rozdiel " + AllTrim(Str(nRozdiel)) + " ?"))
                    {
                        return __Usual._NIL;
                    }
                }
                else
                {
                    OZT("Upozornenie", "Suma dokladov dane/poplatku " + AllTrim(Str(oLI.GetValue(ControlSymbols.Amount))) + " sa rovná zaúčtovanej sume " +
                        AllTrim(Str(UCT_SUMA6_02)) + ", zaúčtovanie je blokované.");
                    return __Usual._NIL;
                }
            }

            // The export gets month 6 and either the full amount or the difference.
            if (!ExportPredpisuMes(6, nRozdiel, cKS, cPopis))
            {
                __InternalSend(Global.Functions.oShellOkno, "Rollback");
                return __Usual._NIL;
            }
            else
            {
                // CreatePrenosDoUctovnictva runs only after a successful export, followed by
                // NastavRozdiel.
                CreatePrenosDoUctovnictva();
                NastavRozdiel();
            }
        }

        return __Usual._NIL;
    }
}
