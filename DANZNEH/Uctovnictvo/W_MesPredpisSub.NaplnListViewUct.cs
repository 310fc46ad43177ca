using XSharp;
using VO;
using XCore = XSharp.Core.Functions;
using XRT = XSharp.RT.Functions;

public partial class W_MesPredpisSub : DataWindow
{
    /// <summary>
    /// Refills the twelve monthly list views from the year's trans_dc table for the selected
    /// payment symbols. It recomputes the per-month charge, fine and penalty totals and the quarter
    /// totals. The grand total is written to the owner's SumaUct whenever the query succeeds.
    /// Always returns NIL.
    /// </summary>
    public virtual __Usual NaplnListViewUct(params __Usual[] k)
    {
        // nSuma holds the current row's amount. nCelkom is the running grand total over every
        // fetched row, whether or not its description names a month or quarter.
        __Float nSuma, nCelkom;
        string cZdroj, cSQL, cDatum, cDKod, cStav;
        SQLSelect oServer;
        // One item object is created here and refilled with each row's columns inside the loop
        // before it is added to a list view.
        ListViewItem lastItem = new ListViewItem();

        // Starts at zero so the value later written to SumaUct covers only the rows read in this
        // call.
        nCelkom = 0;
        // All twelve views are emptied first, so a refill replaces rows instead of appending them.
        // This happens before the query runs, so the views are empty even if it then fails.
        oDCListViewUct1.DeleteAll();
        oDCListViewUct2.DeleteAll();
        oDCListViewUct3.DeleteAll();
        oDCListViewUct4.DeleteAll();
        oDCListViewUct5.DeleteAll();
        oDCListViewUct6.DeleteAll();
        oDCListViewUct7.DeleteAll();
        oDCListViewUct8.DeleteAll();
        oDCListViewUct9.DeleteAll();
        oDCListViewUct10.DeleteAll();
        oDCListViewUct11.DeleteAll();
        oDCListViewUct12.DeleteAll();
        // The database comes from SQL_UCTZDROJ, and the table name is trans_dc followed by G_ROK,
        // so each year reads its own table. The condition after "where " is built by the loop
        // below.
        cSQL = "select * from " + Global.Functions.SQL_UCTZDROJ + ".DBO.trans_dc" + Global.Functions.G_ROK + " where ";
        // KsArray and P_A_KSPOPL are walked in step with the same index, shifted from 1-based to
        // 0-based. A symbol joins the filter only where its P_A_KSPOPL entry matches P_KSPOPL
        // under the runtime's inexact comparison.
        for (int l = 1; l <= XRT.Len(KsArray); l++)
        {
            if (__Usual.__InexactEquals(P_A_KSPOPL[l - 1], P_KSPOPL))
            {
                // At returns 0 until the first "(Predpis" clause is in the text, so " or " goes
                // only between clauses. With symbols A and B selected the text becomes "... where
                // popisdc like '(Predpis A%' or  popisdc like '(Predpis B%'".
                if (XCore.At("(Predpis", cSQL) != 0)
                {
                    cSQL += " or ";
                }
                // The symbol is trimmed and each single quote is doubled so it stays inside the
                // SQL string literal. The trailing % turns the clause into a prefix match on
                // popisdc.
                cSQL += " popisdc like '(Predpis " + (XCore.AllTrim((string)KsArray[l - 1]) ?? "").Replace("'", "''") + "%'";
            }
        }

        // The select runs on the shared connection held in oSpojenie1.
        oServer = new SQLSelect(cSQL, new __Usual(Global.Functions.oSpojenie1));
        oServer.Execute();
        // Everything below runs only when ShowSelError_xide returns true: the resets, filling the
        // lists, closing the server and writing SumaUct. Otherwise the views stay empty, and the
        // UCT_ totals and SumaUct keep their earlier values.
        if (UTILDZN.Functions.ShowSelError_xide(false, false, new __Usual(oServer)))
        {
            // With no rows too, the totals are reset and SumaUct gets 0.
            {
                // The totals are reset right before the accumulation loop.
                UCT_SUMA1 = 0;
                // Each month has three buckets: a charge sum (UCT_SUMA), a fine sum (UCT_POKUTA)
                // and a penalty sum (UCT_PENALE). The loop below adds to them and never assigns
                // them, so they must start at zero here.
                UCT_POKUTA1 = 0;
                UCT_PENALE1 = 0;

                UCT_SUMA2 = 0;
                UCT_POKUTA2 = 0;
                UCT_PENALE2 = 0;

                UCT_SUMA3 = 0;
                UCT_POKUTA3 = 0;
                UCT_PENALE3 = 0;

                UCT_SUMA4 = 0;
                UCT_POKUTA4 = 0;
                UCT_PENALE4 = 0;

                UCT_SUMA5 = 0;
                UCT_POKUTA5 = 0;
                UCT_PENALE5 = 0;

                UCT_SUMA6 = 0;
                UCT_POKUTA6 = 0;
                UCT_PENALE6 = 0;

                UCT_SUMA7 = 0;
                UCT_POKUTA7 = 0;
                UCT_PENALE7 = 0;

                UCT_SUMA8 = 0;
                UCT_POKUTA8 = 0;
                UCT_PENALE8 = 0;

                UCT_SUMA9 = 0;
                UCT_POKUTA9 = 0;
                UCT_PENALE9 = 0;

                UCT_SUMA10 = 0;
                UCT_POKUTA10 = 0;
                UCT_PENALE10 = 0;

                UCT_SUMA11 = 0;
                UCT_POKUTA11 = 0;
                UCT_PENALE11 = 0;

                UCT_SUMA12 = 0;
                UCT_POKUTA12 = 0;
                UCT_PENALE12 = 0;

                // The quarter charge, fine and penalty sums are reset here as well.
                UCT_SUMA_KV1 = 0;
                UCT_SUMA_KV2 = 0;
                UCT_SUMA_KV3 = 0;
                UCT_SUMA_KV4 = 0;
                UCT_POKUTA_KV1 = 0;
                UCT_POKUTA_KV2 = 0;
                UCT_POKUTA_KV3 = 0;
                UCT_POKUTA_KV4 = 0;
                UCT_PENALE_KV1 = 0;
                UCT_PENALE_KV2 = 0;
                UCT_PENALE_KV3 = 0;
                UCT_PENALE_KV4 = 0;
                // The transfer table's booked sums are counted anew too: UpdateWord below adds
                // each posting to them.
                XRT.Send(Global.Functions.oShellOkno, (bool)XRT.Send(Global.Functions.oShellOkno, "StmtExec", "update dbo.PrenosDoUctovnictva set sumauct=0") ? "commit" : "Rollback");

                // Each pass handles one row. Skip at the end of the body moves to the next row
                // until EoF, and with no rows the body never runs.
                while (!oServer.EoF)
                {
                    // The amount is added to nCelkom before the description is examined. Rows that
                    // fall into the "Neexistujúci mesiac" branch therefore still count toward
                    // SumaUct, although they reach no list view and no bucket.
                    nSuma = (__Float)oServer.FIELDGET(ControlSymbols.Amount);
                    nCelkom = nCelkom + nSuma;
                    // popisdc is read into cStav, evcdc into cDKod, datum into cDatum and stavdc
                    // into cZdroj. The description in cStav alone drives all the routing below.
                    cStav = (string)oServer.FIELDGET(ControlSymbols._popisdc);
                    cDKod = (string)oServer.FIELDGET(ControlSymbols._evcdc);
                    cDatum = (string)oServer.FIELDGET(ControlSymbols._datum);
                    cZdroj = (string)oServer.FIELDGET(ControlSymbols._stavdc);

                    // The five row values go into the item's columns before AddItem is called,
                    // which shows the row in the chosen month view.
                    lastItem.SetValue(nSuma, ControlSymbols.Amount);
                    lastItem.SetValue(cDKod, ControlSymbols._evc);
                    lastItem.SetValue(cDatum, ControlSymbols._datum);
                    lastItem.SetValue(cZdroj, ControlSymbols._stav);
                    lastItem.SetValue(cStav, ControlSymbols._popis);

                    // The first matching marker in this chain wins. The leading space matters: "
                    // 11.mesiac" contains "1.mesiac" but not " 1.mesiac", so an eleventh-month row
                    // does not land in month 1.
                    if (XCore.At(" 1.mesiac", cStav) != 0)
                    {
                        oDCListViewUct1.AddItem(new __Usual(lastItem));
                        Uctovnictvo.Functions.UpdateWord(1, nSuma, cDKod, cDatum, cStav);

                        // The lowercased description is checked for "pokuta" before "penále", so a
                        // description holding both counts as a fine. A description with neither
                        // counts as a charge. Every branch below follows the same three-way rule.
                        if (XCore.At("pokuta", XCore.Lower(cStav)) != 0)
                        {
                            UCT_POKUTA1 = UCT_POKUTA1 + nSuma;
                        }
                        else if (XCore.At("penále", XCore.Lower(cStav)) != 0)
                        {
                            UCT_PENALE1 = UCT_PENALE1 + nSuma;
                        }
                        else
                        {
                            UCT_SUMA1 = UCT_SUMA1 + nSuma;
                        }
                    }
                    else if (XCore.At(" 2.mesiac", cStav) != 0)
                    {
                        oDCListViewUct2.AddItem(new __Usual(lastItem));
                        Uctovnictvo.Functions.UpdateWord(2, nSuma, cDKod, cDatum, cStav);
                        if (XCore.At("pokuta", XCore.Lower(cStav)) != 0)
                        {
                            UCT_POKUTA2 = UCT_POKUTA2 + nSuma;
                        }
                        else if (XCore.At("penále", XCore.Lower(cStav)) != 0)
                        {
                            UCT_PENALE2 = UCT_PENALE2 + nSuma;
                        }
                        else
                        {
                            UCT_SUMA2 = UCT_SUMA2 + nSuma;
                        }
                    }
                    else if (XCore.At(" 3.mesiac", cStav) != 0)
                    {
                        Uctovnictvo.Functions.UpdateWord(3, nSuma, cDKod, cDatum, cStav);
                        oDCListViewUct3.AddItem(new __Usual(lastItem));
                        if (XCore.At("pokuta", XCore.Lower(cStav)) != 0)
                        {
                            UCT_POKUTA3 = UCT_POKUTA3 + nSuma;
                        }
                        else if (XCore.At("penále", XCore.Lower(cStav)) != 0)
                        {
                            UCT_PENALE3 = UCT_PENALE3 + nSuma;
                        }
                        else
                        {
                            UCT_SUMA3 = UCT_SUMA3 + nSuma;
                        }
                    }
                    else if (XCore.At(" 4.mesiac", cStav) != 0)
                    {
                        oDCListViewUct4.AddItem(new __Usual(lastItem));
                        Uctovnictvo.Functions.UpdateWord(4, nSuma, cDKod, cDatum, cStav);
                        if (XCore.At("pokuta", XCore.Lower(cStav)) != 0)
                        {
                            UCT_POKUTA4 = UCT_POKUTA4 + nSuma;
                        }
                        else if (XCore.At("penále", XCore.Lower(cStav)) != 0)
                        {
                            UCT_PENALE4 = UCT_PENALE4 + nSuma;
                        }
                        else
                        {
                            UCT_SUMA4 = UCT_SUMA4 + nSuma;
                        }
                    }
                    else if (XCore.At(" 5.mesiac", cStav) != 0)
                    {
                        oDCListViewUct5.AddItem(new __Usual(lastItem));
                        Uctovnictvo.Functions.UpdateWord(5, nSuma, cDKod, cDatum, cStav);
                        if (XCore.At("pokuta", XCore.Lower(cStav)) != 0)
                        {
                            UCT_POKUTA5 = UCT_POKUTA5 + nSuma;
                        }
                        else if (XCore.At("penále", XCore.Lower(cStav)) != 0)
                        {
                            UCT_PENALE5 = UCT_PENALE5 + nSuma;
                        }
                        else
                        {
                            UCT_SUMA5 = UCT_SUMA5 + nSuma;
                        }
                    }
                    else if (XCore.At(" 6.mesiac", cStav) != 0)
                    {
                        oDCListViewUct6.AddItem(new __Usual(lastItem));
                        Uctovnictvo.Functions.UpdateWord(6, nSuma, cDKod, cDatum, cStav);
                        if (XCore.At("pokuta", XCore.Lower(cStav)) != 0)
                        {
                            UCT_POKUTA6 = UCT_POKUTA6 + nSuma;
                        }
                        else if (XCore.At("penále", XCore.Lower(cStav)) != 0)
                        {
                            UCT_PENALE6 = UCT_PENALE6 + nSuma;
                        }
                        else
                        {
                            UCT_SUMA6 = UCT_SUMA6 + nSuma;
                        }
                    }
                    else if (XCore.At(" II.kvartál", cStav) != 0)
                    {
                        oDCListViewUct6.AddItem(new __Usual(lastItem));
                        Uctovnictvo.Functions.UpdateWord(6, nSuma, cDKod, cDatum, cStav);
                        if (XCore.At("pokuta", XCore.Lower(cStav)) != 0)
                        {
                            UCT_POKUTA_KV2 = UCT_POKUTA_KV2 + nSuma;
                        }
                        else if (XCore.At("penále", XCore.Lower(cStav)) != 0)
                        {
                            UCT_PENALE_KV2 = UCT_PENALE_KV2 + nSuma;
                        }
                        else
                        {
                            UCT_SUMA_KV2 = UCT_SUMA_KV2 + nSuma;
                        }
                    }
                    else if (XCore.At(" I.kvartál", cStav) != 0)
                    {
                        // The first quarter shares view 3 and month number 3 with " 3.mesiac"
                        // rows. " I.kvartál" with its leading space does not occur inside "
                        // II.kvartál" or " III.kvartál", so the order of the quarter tests does
                        // not change which one matches.
                        oDCListViewUct3.AddItem(new __Usual(lastItem));
                        Uctovnictvo.Functions.UpdateWord(3, nSuma, cDKod, cDatum, cStav);
                        if (XCore.At("pokuta", XCore.Lower(cStav)) != 0)
                        {
                            UCT_POKUTA_KV1 = UCT_POKUTA_KV1 + nSuma;
                        }
                        else if (XCore.At("penále", XCore.Lower(cStav)) != 0)
                        {
                            UCT_PENALE_KV1 = UCT_PENALE_KV1 + nSuma;
                        }
                        else
                        {
                            UCT_SUMA_KV1 = UCT_SUMA_KV1 + nSuma;
                        }
                    }
                    else if (XCore.At(" III.kvartál", cStav) != 0)
                    {
                        // Third-quarter rows appear in view 9 next to " 9.mesiac" rows, but they
                        // add to the KV3 buckets, not the month-9 ones.
                        oDCListViewUct9.AddItem(new __Usual(lastItem));
                        Uctovnictvo.Functions.UpdateWord(9, nSuma, cDKod, cDatum, cStav);
                        if (XCore.At("pokuta", XCore.Lower(cStav)) != 0)
                        {
                            UCT_POKUTA_KV3 = UCT_POKUTA_KV3 + nSuma;
                        }
                        else if (XCore.At("penále", XCore.Lower(cStav)) != 0)
                        {
                            UCT_PENALE_KV3 = UCT_PENALE_KV3 + nSuma;
                        }
                        else
                        {
                            UCT_SUMA_KV3 = UCT_SUMA_KV3 + nSuma;
                        }
                    }
                    else if (XCore.At(" IV.kvartál", cStav) != 0)
                    {
                        // Fourth-quarter rows share view 12 and UpdateWord month 12 with "
                        // 12.mesiac" rows, while their sums go to the KV4 buckets.
                        oDCListViewUct12.AddItem(new __Usual(lastItem));
                        Uctovnictvo.Functions.UpdateWord(12, nSuma, cDKod, cDatum, cStav);
                        if (XCore.At("pokuta", XCore.Lower(cStav)) != 0)
                        {
                            UCT_POKUTA_KV4 = UCT_POKUTA_KV4 + nSuma;
                        }
                        else if (XCore.At("penále", XCore.Lower(cStav)) != 0)
                        {
                            UCT_PENALE_KV4 = UCT_PENALE_KV4 + nSuma;
                        }
                        else
                        {
                            UCT_SUMA_KV4 = UCT_SUMA_KV4 + nSuma;
                        }
                    }
                    else if (XCore.At(" 7.mesiac", cStav) != 0)
                    {
                        // Months 7 to 12 are tested only after all four quarter markers, so a
                        // description carrying both a quarter marker and one of these month
                        // markers is treated as a quarter row.
                        oDCListViewUct7.AddItem(new __Usual(lastItem));
                        Uctovnictvo.Functions.UpdateWord(7, nSuma, cDKod, cDatum, cStav);
                        if (XCore.At("pokuta", XCore.Lower(cStav)) != 0)
                        {
                            UCT_POKUTA7 = UCT_POKUTA7 + nSuma;
                        }
                        else if (XCore.At("penále", XCore.Lower(cStav)) != 0)
                        {
                            UCT_PENALE7 = UCT_PENALE7 + nSuma;
                        }
                        else
                        {
                            UCT_SUMA7 = UCT_SUMA7 + nSuma;
                        }
                    }
                    else if (XCore.At(" 8.mesiac", cStav) != 0)
                    {
                        oDCListViewUct8.AddItem(new __Usual(lastItem));
                        Uctovnictvo.Functions.UpdateWord(8, nSuma, cDKod, cDatum, cStav);
                        if (XCore.At("pokuta", XCore.Lower(cStav)) != 0)
                        {
                            UCT_POKUTA8 = UCT_POKUTA8 + nSuma;
                        }
                        else if (XCore.At("penále", XCore.Lower(cStav)) != 0)
                        {
                            UCT_PENALE8 = UCT_PENALE8 + nSuma;
                        }
                        else
                        {
                            UCT_SUMA8 = UCT_SUMA8 + nSuma;
                        }
                    }
                    else if (XCore.At(" 9.mesiac", cStav) != 0)
                    {
                        oDCListViewUct9.AddItem(new __Usual(lastItem));
                        Uctovnictvo.Functions.UpdateWord(9, nSuma, cDKod, cDatum, cStav);
                        if (XCore.At("pokuta", XCore.Lower(cStav)) != 0)
                        {
                            UCT_POKUTA9 = UCT_POKUTA9 + nSuma;
                        }
                        else if (XCore.At("penále", XCore.Lower(cStav)) != 0)
                        {
                            UCT_PENALE9 = UCT_PENALE9 + nSuma;
                        }
                        else
                        {
                            UCT_SUMA9 = UCT_SUMA9 + nSuma;
                        }
                    }
                    else if (XCore.At(" 10.mesiac", cStav) != 0)
                    {
                        oDCListViewUct10.AddItem(new __Usual(lastItem));
                        Uctovnictvo.Functions.UpdateWord(10, nSuma, cDKod, cDatum, cStav);
                        if (XCore.At("pokuta", XCore.Lower(cStav)) != 0)
                        {
                            UCT_POKUTA10 = UCT_POKUTA10 + nSuma;
                        }
                        else if (XCore.At("penále", XCore.Lower(cStav)) != 0)
                        {
                            UCT_PENALE10 = UCT_PENALE10 + nSuma;
                        }
                        else
                        {
                            UCT_SUMA10 = UCT_SUMA10 + nSuma;
                        }
                    }
                    else if (XCore.At(" 11.mesiac", cStav) != 0)
                    {
                        oDCListViewUct11.AddItem(new __Usual(lastItem));
                        Uctovnictvo.Functions.UpdateWord(11, nSuma, cDKod, cDatum, cStav);
                        if (XCore.At("pokuta", XCore.Lower(cStav)) != 0)
                        {
                            UCT_POKUTA11 = UCT_POKUTA11 + nSuma;
                        }
                        else if (XCore.At("penále", XCore.Lower(cStav)) != 0)
                        {
                            UCT_PENALE11 = UCT_PENALE11 + nSuma;
                        }
                        else
                        {
                            UCT_SUMA11 = UCT_SUMA11 + nSuma;
                        }
                    }
                    else if (XCore.At(" 12.mesiac", cStav) != 0)
                    {
                        oDCListViewUct12.AddItem(new __Usual(lastItem));
                        Uctovnictvo.Functions.UpdateWord(12, nSuma, cDKod, cDatum, cStav);
                        if (XCore.At("pokuta", XCore.Lower(cStav)) != 0)
                        {
                            UCT_POKUTA12 = UCT_POKUTA12 + nSuma;
                        }
                        else if (XCore.At("penále", XCore.Lower(cStav)) != 0)
                        {
                            UCT_PENALE12 = UCT_PENALE12 + nSuma;
                        }
                        else
                        {
                            UCT_SUMA12 = UCT_SUMA12 + nSuma;
                        }
                    }
                    else
                    {
                        // A row with no known month or quarter marker is passed to OZT with its
                        // description. It is not added to any list view, and UpdateWord is not
                        // called for it.
                        UTILDZN.Functions.OZT("Neexistujúci mesiac", cStav);
                    }

                    // Skip must stay the last step of the body, or the loop never reaches EoF.
                    oServer.Skip();
                }
            }
            // The server is closed only after every row has been read.
            oServer.Close();
            // nCelkom is set on the owner by member name through IVarPut. When the query returns
            // no rows the owner's SumaUct becomes 0.
            XRT.IVarPut(__Usual.ToObject(Owner), "SumaUct", nCelkom);
            // The differences follow what is posted.
            NastavRozdiel();
        }

        // The return value carries no result. Callers rely on the side effects: the list views,
        // the UCT_ fields, the transfer table's sums and the owner's SumaUct.
        return __Usual._NIL;
    }
}
