/*
 * Books the selected item of the list view 9 prescription, then rebuilds the transfer data that
 * the views show. btnSep compares the item amount with the sum already booked for its kind. Items
 * whose constant symbol contains "pokuta" use UCT_POKUTA9, and the others use a per-kspopl total.
 * It then exports either the full amount or, after confirmation, only the difference. A failed
 * export rolls back through oShellOkno. A successful one calls CreatePrenosDoUctovnictva, which
 * recreates the PrenosDoUctovnictva table, refills eleven parallel arrays from cispopl and
 * repopulates both list views, and then calls NastavRozdiel.
 */
#pragma warning disable 1591
using XSharp;
using VO;
using static XSharp.Core.Functions;
using static XSharp.RT.Functions;
using static UTILDZN.Functions;
using static Global.Functions;

public partial class W_MesPredpisSub2013 : DataWindow
{
    /// <summary>
    /// Every exit returns an empty value, so a caller cannot tell success from cancellation.
    /// </summary>
    public virtual __Usual btnSep(params __Usual[] args)
    {
        __Float Iv = 0, mUctSuma = 0;
        string mKs = "", mKspopl = "", mPopis = "";
        ListViewItem oLvi;

        if (oDCListViewDan9.ItemCount == 0)
        {
            OZT("Upozornenie", "Žiadny predpis pre marec");
        }
        else
        {
            // Without a selected row nothing is exported, even if the list has items.
            if ((oLvi = (ListViewItem)__Usual.ToObject(oDCListViewDan9.GetSelectedItem())) == null)
            {
                OZT("Upozornenie", "Vyber konkrétnu položku pre prenos");
            }
            else
            {
                Iv = (__Float)oLvi.GetValue(ControlSymbols.Amount);
                mKs = (string)oLvi.GetValue(ControlSymbols.ConstantSymbol);
                mPopis = (string)oLvi.GetValue(ControlSymbols._popis);
                mKspopl = (string)oLvi.GetValue(ControlSymbols._kspopl);
                // At returns 0 when the text is absent, and Lower makes the match ignore case, so
                // "Pokuta" also counts as a fine.
                if (At("pokuta", Lower(mKs)) != 0)
                {
                    // A booked sum of zero is taken as nothing booked yet, so the full amount goes
                    // straight to export without a question.
                    if (UCT_POKUTA9 != 0.00)
                    {
                        if (Iv != UCT_POKUTA9)
                        {
                            // Only the difference is exported: an amount of 150.00 with 100.00
                            // already booked sends 50.00, and 80.00 against 100.00 sends -20.00.
                            Iv = Iv - UCT_POKUTA9;
                            if (!OznamOtazka("Chceš pokračovať ?", "Suma dokladov pokuty " + AllTrim(Str(oLvi.GetValue(ControlSymbols.Amount))) + " sa nerovná zaúčtovanej sume " + AllTrim(Str(UCT_POKUTA9)) + ", chceš zaúčtovať rozdiel " + AllTrim(Str(Iv)) + " ?"))
                            {
                                return default(__Usual);
                            }
                        }
                        else
                        {
                            // Equal sums block booking to avoid posting the same amount twice.
                            OZT("Upozornenie", "Suma dokladov pokuty " + AllTrim(Str(oLvi.GetValue(ControlSymbols.Amount))) + " sa rovná zaúčtovanej sume " + AllTrim(Str(UCT_POKUTA9)) + ", zaúčtovanie je blokované.");
                            return default(__Usual);
                        }
                    }

                    if (!ExportPredpisuMes(9, Iv, mKs, mPopis))
                    {
                        Send(new __Usual(oShellOkno), "Rollback");
                        return default(__Usual);
                    }
                    // The table and arrays are rebuilt before NastavRozdiel runs, so it works on
                    // refreshed data.
                    CreatePrenosDoUctovnictva();
                    NastavRozdiel();
                    return default(__Usual);
                }
                // For a kspopl outside 02, 31, 23 and 24, mUctSuma stays 0 and the whole amount is
                // exported.
                if (mKspopl == "02")
                {
                    mUctSuma = UCT_SUMA9_02;
                }
                else if (mKspopl == "31")
                {
                    mUctSuma = UCT_SUMA9_31;
                }
                else if (mKspopl == "23")
                {
                    mUctSuma = UCT_SUMA9_23;
                }
                else if (mKspopl == "24")
                {
                    mUctSuma = UCT_SUMA9_24;
                }
                // This repeats the fine logic, but compares against the total for the item's
                // kspopl.
                if (mUctSuma != 0.00)
                {
                    if (Iv != mUctSuma)
                    {
                        Iv = Iv - mUctSuma;
                        if (!OznamOtazka("Chceš pokračovať ?", "Suma dokladov dane/poplatku " + AllTrim(Str(oLvi.GetValue(ControlSymbols.Amount))) + " sa nerovná zaúčtovanej sume " + AllTrim(Str(mUctSuma)) + ", chceš zaúčtovať rozdiel " + AllTrim(Str(Iv)) + " ?"))
                        {
                            return default(__Usual);
                        }
                    }
                    else
                    {
                        OZT("Upozornenie", "Suma dokladov dane/poplatku " + AllTrim(Str(oLvi.GetValue(ControlSymbols.Amount))) + " sa rovná zaúčtovanej sume " + AllTrim(Str(mUctSuma)) + ", zaúčtovanie je blokované.");
                        return default(__Usual);
                    }
                }

                if (!ExportPredpisuMes(9, Iv, mKs, mPopis))
                {
                    Send(new __Usual(oShellOkno), "Rollback");
                    return default(__Usual);
                }
                CreatePrenosDoUctovnictva();
                NastavRozdiel();
            }
        }
        return default(__Usual);
    }

    public virtual __Usual CreatePrenosDoUctovnictva(params __Usual[] args)
    {
        SQLSelect SQLSelect1;
        string mSQL = "";

        // The drop is run with false and its result is ignored, so a missing table does not stop
        // the rebuild.
        mSQL = "drop table dbo.PrenosDoUctovnictva";
        Send(new __Usual(oShellOkno), "StmtExec", mSQL, false);
        mSQL = "create table dbo.PrenosDoUctovnictva (id int identity,mesiac char(10),suma numeric(10,2),ks char(10),kspopl char(10),popis char(40)";
        mSQL += ",sumauct numeric(10,2),evc char(10),datumuct char(10),popisuct char(60))";
        // If the create fails, the work is rolled back and the arrays and list views are left
        // unchanged.
        if (!Send(new __Usual(oShellOkno), "StmtExec", mSQL))
        {
            Send(new __Usual(oShellOkno), "Rollback");
            return default(__Usual);
        }
        Send(new __Usual(oShellOkno), "commit");

        // New arrays on every call keep repeated transfers from stacking duplicate entries.
        ConstantSymbols = new __Array();
        P_A_KSPOPL = new __Array();
        P_A_POPIS = new __Array();
        P_A_UDAL = new __Array();
        DebitAccounts = new __Array();
        P_A_HSDAL = new __Array();
        EconomicClassCodes = new __Array();
        FundingSources = new __Array();
        P_A_PROG = new __Array();
        CostGroups = new __Array();
        Analytics = new __Array();
        // With G_Telbetec, every array starts with an empty first entry, so all the parallel
        // arrays keep the same index positions.
        if (G_Telbetec)
        {
            AAdd(ConstantSymbols, "");
            AAdd(P_A_KSPOPL, "");
            AAdd(P_A_POPIS, "");
            AAdd(P_A_UDAL, "");
            AAdd(DebitAccounts, "");
            AAdd(P_A_HSDAL, " ");
            AAdd(EconomicClassCodes, "");
            AAdd(FundingSources, "");
            AAdd(P_A_PROG, "");
            AAdd(CostGroups, "");
            AAdd(Analytics, "");
        }
        // Doubling single quotes keeps G_ROK inside the SQL string literal.
        mSQL = "select * from " + SQL_UCTZDROJ + ".DBO.cispopl where rok='" + (G_ROK ?? "").Replace("'", "''") + "'";
        if (G_Telbetec)
        {
            // With G_Telbetec, kspopl 02 is left out of the query.
            mSQL += " and kspopl in ('31','23','24')";
        }
        else
        {
            mSQL += " and kspopl in ('02','31','23','24')";
        }
        // These versions filter out fine, penalty, interest and additional-prescription symbols
        // here. NaplnP_KS_Pre_DEF_TXT adds them back afterwards.
        if (G_VERSION == "Velrifen" || G_VERSION == "Dralatix")
        {
            mSQL += " and ks not like ('%pokuta%') and ks not like ('%penále%')";
            mSQL += " and ks not like ('%úrok%') and ks not like ('%dov.predpis%')";
        }
        if (G_VERSION == "Melvetro")
        {
            mSQL += " and ks not like ('%min%')";
        }
        mSQL += " order by kspopl";
        SQLSelect1 = new SQLSelect(mSQL, new __Usual(oSpojenie1));
        SQLSelect1.Execute();
        if (!ShowSelError_xide(false, false, new __Usual(SQLSelect1)))
        {
            return default(__Usual);
        }
        // An empty code list is shown to the user together with the query, and the list views are
        // not refilled.
        if (SQLSelect1.EoF)
        {
            OZT("Neexistujúci CISPOPL", mSQL);
            SQLSelect1.Close();
            return default(__Usual);
        }
        while (!SQLSelect1.EoF)
        {
            // Only the first kspopl 02 row is kept, because AScan returns 0 until "02" is in
            // P_A_KSPOPL. For example, rows 02, 02, 23 produce the entries 02 and 23.
            if (AllTrim((string)SQLSelect1.FIELDGET(ControlSymbols._kspopl)) == "02" && AScan(P_A_KSPOPL, "02") != 0)
            {
                SQLSelect1.Skip();
            }
            else
            {
                // All eleven arrays grow by one entry per row, so the same index refers to the
                // same code in each of them.
                AAdd(ConstantSymbols, AllTrim((string)SQLSelect1.FIELDGET(ControlSymbols.ConstantSymbol)));
                AAdd(P_A_KSPOPL, AllTrim((string)SQLSelect1.FIELDGET(ControlSymbols._kspopl)));
                AAdd(P_A_POPIS, AllTrim((string)SQLSelect1.FIELDGET(ControlSymbols._popis)));
                AAdd(P_A_UDAL, SQLSelect1.FIELDGET(ControlSymbols._p_udal));
                AAdd(DebitAccounts, SQLSelect1.FIELDGET(ControlSymbols._p_umd));
                // P_A_HSDAL always gets a single space, not a column value.
                AAdd(P_A_HSDAL, " ");
                AAdd(EconomicClassCodes, SQLSelect1.FIELDGET(ControlSymbols._pol));
                AAdd(FundingSources, SQLSelect1.FIELDGET(ControlSymbols._zdroj));
                AAdd(P_A_PROG, SQLSelect1.FIELDGET(ControlSymbols._prog));
                AAdd(CostGroups, SQLSelect1.FIELDGET(ControlSymbols._hsro));
                AAdd(Analytics, SQLSelect1.FIELDGET(ControlSymbols._ana));
                SQLSelect1.Skip();
            }
        }

        if (G_VERSION == "Velrifen" || G_VERSION == "Dralatix")
        {
            this.NaplnP_KS_Pre_DEF_TXT("pokuta");
            this.NaplnP_KS_Pre_DEF_TXT("penále");
            this.NaplnP_KS_Pre_DEF_TXT("úrok");
            this.NaplnP_KS_Pre_DEF_TXT("dov.predpis");
        }

        // The list views are filled last because they read the freshly built arrays.
        this.NaplnListViewDan();
        this.NaplnListViewUct();
        return default(__Usual);
    }
}
