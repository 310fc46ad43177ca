/*
 * Reloads the twelve monthly list views of this window from the year's transaction table and
 * rebuilds the per-month totals that go with them. It clears the lists, builds one select from
 * ConstantSymbols, and returns early when ShowSelError_xide reports a problem with it. Otherwise
 * it zeroes every total and walks the rows in order: the month marker in the description picks the
 * month, then a fine test or one of four code tests picks the total, and G_ROZDEL and G_Bratislava
 * decide whether the row is kept. Each kept row goes to one list view, one total, the running sum
 * nDH and UpdateWord, while rows with no month marker go to ZauctovanyKvartal. The final sum is
 * written to the owner window's SumaUct.
 */
#pragma warning disable 1591

using System;
using XSharp;
using VO;
using static Global.Functions;
using static XSharp.Core.Functions;

public partial class W_MesPredpisSub2013 : DataWindow
{
    /// <summary>
    /// k is never read, and every path returns NIL, so a caller sees the outcome only through the
    /// list views, the UCT_ totals and the owner's SumaUct.
    /// </summary>
    [XSharp.Internal.ClipperCallingConventionAttribute(new string[] { })]
    public virtual __Usual NaplnListViewUct(params __Usual[] k)
    {
        // Holds the whole select text; it grows by one LIKE test per code and is then run once.
        string strSQLCommand;
        // Query object for the select; it is created, executed, read row by row and closed within
        // this one call.
        SQLSelect oQryTrans_DC;
        // Amount of the current row, read once per row and added unchanged to whichever totals
        // accept the row.
        __Float nSC;
        // Running total of all kept rows; it is also passed by reference to ZauctovanyKvartal for
        // rows without a month marker, and at the end it becomes the owner's SumaUct.
        __Float nDH;
        string cEc = "";
        string cDatDC = "";
        string cPopisDC = "";
        string cStavDC = "";
        string cKs;
        // One-based index over ConstantSymbols, so each element is read as ConstantSymbols[l - 1].
        int l;
        // One item object serves every row: its five values are overwritten at the top of each
        // pass, before any AddItem call, and the same object is handed to ZauctovanyKvartal.
        ListViewItem oLvi = new ListViewItem();

        // Starting from zero makes nDH cover only the rows read by this call, not those of an
        // earlier reload.
        nDH = 0;
        // List view n holds month n. The lists are cleared before the query runs, so no row from
        // an earlier call can stay beside the new ones, whatever the query returns.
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

        // The query builds one LIKE test per charge code, so each row's description must begin
        // with "(Predpis " followed by one of the codes. The table name ends in G_ROK, so each
        // year reads its own transaction table.
        strSQLCommand = "select * from " + SQL_UCTZDROJ + ".DBO.trans_dc" + G_ROK + " where (";
        // Worked example: with codes A and B the loop turns the opening "where (" into "where (
        // popisdc like '(Predpis A%' or  popisdc like '(Predpis B%'", and the line after the loop
        // closes the parenthesis before the Pokuta 34 test, so that test applies to the rows of
        // every code.
        for (l = 1; l <= XSharp.RT.Functions.Len(ConstantSymbols); l++)
        {
            // "(Predpis" appears in the command only after the first LIKE test has been added.
            // This puts " or " between the tests and never before the first one.
            if (At("(Predpis", strSQLCommand) != 0)
            {
                strSQLCommand += " or ";
            }
            // Each code is trimmed before use, so padding in ConstantSymbols does not become part
            // of the LIKE pattern.
            cKs = AllTrim((string)ConstantSymbols[l - 1]) ?? "";
            // Apostrophes in a code are doubled so the code stays inside the SQL string literal.
            // The trailing % lets any text follow the code, such as the month marker and the fine
            // wording.
            strSQLCommand += " popisdc like '(Predpis " + cKs.Replace("'", "''") + "%'";
        }
        // Rows starting "(Predpis Pokuta 34" are removed in SQL. They never reach the month and
        // fine branches below, even though those branches would match "pokuta".
        strSQLCommand += ") and  popisdc not like '(Predpis Pokuta 34%'";
        // The select runs on the shared connection oSpojenie1 with the text exactly as built
        // above.
        oQryTrans_DC = new SQLSelect(strSQLCommand, oSpojenie1);
        // Execute alone does not stop the method; whether the select worked is judged by
        // ShowSelError_xide just below.
        oQryTrans_DC.Execute();
        // If the select reports an error, the method returns at once. The list views are already
        // empty, but the totals and the owner's SumaUct keep their previous values.
        if (!UTILDZN.Functions.ShowSelError_xide(false, false, oQryTrans_DC))
        {
            return __Usual._NIL;
        }
        else
        {
            // Every per-month total is reset before the loop, because the loop only adds to them.
            // The suffixes _02, _23, _24 and _31 line up with the G_ROZDEL values that admit each
            // code: ConstantSymbols[0] with 2, [1] with 23, [2] with 24, and [3] with 31.
            UCT_SUMA1_02 = 0;
            // Four totals per month over twelve months gives 48 code totals to clear; one left out
            // here would carry the previous reload's sum into this one, since the loop only adds.
            UCT_SUMA1_31 = 0;
            UCT_SUMA1_23 = 0;
            UCT_SUMA1_24 = 0;

            UCT_SUMA2_02 = 0;
            UCT_SUMA2_31 = 0;
            UCT_SUMA2_23 = 0;
            UCT_SUMA2_24 = 0;

            UCT_SUMA3_02 = 0;
            UCT_SUMA3_31 = 0;
            UCT_SUMA3_23 = 0;
            UCT_SUMA3_24 = 0;

            UCT_SUMA4_02 = 0;
            UCT_SUMA4_31 = 0;
            UCT_SUMA4_23 = 0;
            UCT_SUMA4_24 = 0;

            UCT_SUMA5_02 = 0;
            UCT_SUMA5_31 = 0;
            UCT_SUMA5_23 = 0;
            UCT_SUMA5_24 = 0;

            UCT_SUMA6_02 = 0;
            UCT_SUMA6_31 = 0;
            UCT_SUMA6_23 = 0;
            UCT_SUMA6_24 = 0;

            UCT_SUMA7_02 = 0;
            UCT_SUMA7_31 = 0;
            UCT_SUMA7_23 = 0;
            UCT_SUMA7_24 = 0;

            UCT_SUMA8_02 = 0;
            UCT_SUMA8_31 = 0;
            UCT_SUMA8_23 = 0;
            UCT_SUMA8_24 = 0;

            UCT_SUMA9_02 = 0;
            UCT_SUMA9_31 = 0;
            UCT_SUMA9_23 = 0;
            UCT_SUMA9_24 = 0;

            UCT_SUMA10_02 = 0;
            UCT_SUMA10_31 = 0;
            UCT_SUMA10_23 = 0;
            UCT_SUMA10_24 = 0;

            UCT_SUMA11_02 = 0;
            UCT_SUMA11_31 = 0;
            UCT_SUMA11_23 = 0;
            UCT_SUMA11_24 = 0;

            UCT_SUMA12_02 = 0;
            UCT_SUMA12_31 = 0;
            UCT_SUMA12_23 = 0;
            UCT_SUMA12_24 = 0;

            // Fines get their own per-month totals, apart from the code totals. A fine row adds to
            // UCT_POKUTAn and never to any UCT_SUMAn_xx.
            UCT_POKUTA1 = 0;
            // There are twelve fine totals, one per month and one per list view; only the fine arm
            // of month n adds to UCT_POKUTAn.
            UCT_POKUTA2 = 0;
            UCT_POKUTA3 = 0;
            UCT_POKUTA4 = 0;
            UCT_POKUTA5 = 0;
            UCT_POKUTA6 = 0;
            UCT_POKUTA7 = 0;
            UCT_POKUTA8 = 0;
            UCT_POKUTA9 = 0;
            UCT_POKUTA10 = 0;
            UCT_POKUTA11 = 0;
            UCT_POKUTA12 = 0;

            // The UCT_PENALE and UCT_SUMA_KV totals are only zeroed here. No row in this loop adds
            // to them.
            UCT_PENALE1 = 0;
            UCT_PENALE2 = 0;
            UCT_PENALE3 = 0;
            UCT_PENALE4 = 0;
            UCT_PENALE5 = 0;
            UCT_PENALE6 = 0;
            UCT_PENALE7 = 0;
            UCT_PENALE8 = 0;
            UCT_PENALE9 = 0;
            UCT_PENALE10 = 0;
            UCT_PENALE11 = 0;
            UCT_PENALE12 = 0;

            UCT_SUMA_KV1 = 0;
            UCT_SUMA_KV2 = 0;
            UCT_SUMA_KV3 = 0;
            UCT_SUMA_KV4 = 0;

            // Each accepted row is counted in exactly one place: one month list, one month total,
            // and nDH. A row is accepted only when its month, its kind and the current G_ROZDEL
            // all agree. Rows that fail the G_ROZDEL test are skipped without a message.
            while (!oQryTrans_DC.EoF)
            {
                // The amount is read as a float and summed as it is, so negative amounts lower
                // both the month total and nDH.
                nSC = (__Float)oQryTrans_DC.FIELDGET(ControlSymbols.Amount);
                // All classification below reads only this description string: the month marker,
                // the word for a fine and the code are all searched for in it.
                cPopisDC = (string)oQryTrans_DC.FIELDGET(ControlSymbols.DescriptionDc);
                // The record number and the date are never tested; they are only shown in the list
                // and handed on to UpdateWord or ZauctovanyKvartal.
                cEc = (string)oQryTrans_DC.FIELDGET(ControlSymbols.RecordNumberDc);
                cDatDC = (string)oQryTrans_DC.FIELDGET(ControlSymbols.Date);
                // The state is read and shown but never tested, so rows of any state are counted
                // alike.
                cStavDC = (string)oQryTrans_DC.FIELDGET(ControlSymbols.StateDc);
                // The item is filled before any test, so even a row that ends up dropped
                // overwrites these values; only the AddItem calls below decide what is shown.
                oLvi.SetValue(nSC, ControlSymbols.Amount);
                oLvi.SetValue(cEc, ControlSymbols.RecordNumber);
                oLvi.SetValue(cDatDC, ControlSymbols.Date);
                oLvi.SetValue(cStavDC, ControlSymbols.State);
                // The text read through DescriptionDc is stored under the Description symbol, a
                // different symbol from the one used to read it.
                oLvi.SetValue(cPopisDC, ControlSymbols.Description);

                // Months are told apart by a leading space before the number. Because of that
                // space, " 1.mesiac" does not match " 11.mesiac" or " 12.mesiac", and " 2.mesiac"
                // does not match " 12.mesiac". The first month marker found in the chain decides
                // the month.
                if (At(" 1.mesiac", cPopisDC) != 0)
                {
                    // The fine test is case-insensitive and comes before every code test. A
                    // description that contains "pokuta" is treated as a fine whatever its code,
                    // and it never reaches the code branches.
                    if (At("pokuta", Lower(cPopisDC)) != 0)
                    {
                        // Fines are shown when G_ROZDEL is 0, 2 or 31. Any other mode drops them,
                        // including 23 and 24.
                        if ((G_ROZDEL == 0) || (G_ROZDEL == 2) || (G_ROZDEL == 31))
                        {
                            // Month and code tests search the raw description with At, so they are
                            // case-sensitive; only the fine test lowers the text first. Worked
                            // example: "(Predpis A 1.mesiac POKUTA)" still counts as a fine, while
                            // a description with " 1.Mesiac" would not count as month 1.
                            oDCListViewUct1.AddItem(oLvi);
                            // With G_ROZDEL 23 or 24 a fine is dropped here and not passed on to
                            // the code arms, because those sit in else-if arms after the fine
                            // test.
                            UCT_POKUTA1 = UCT_POKUTA1 + nSC;
                            // nDH is the running total of every accepted row across all months and
                            // kinds. For example, a 10.00 fine in month 1 plus a 25.50 charge in
                            // month 3 gives nDH = 35.50.
                            nDH = nDH + nSC;
                            // The month number passed here must match the list view and the total
                            // being updated, so the generated document puts the entry under the
                            // same month.
                            Uctovnictvo.Functions.UpdateWord(1, nSC, cEc, cDatDC, cPopisDC);
                        }
                    }
                    else if (At((string)("Predpis " + ConstantSymbols[0]), cPopisDC) > 0 && !G_Bratislava)
                    {
                        // Mode 0 admits every code. Mode 2 admits only this code, plus fines.
                        if ((G_ROZDEL == 0) || (G_ROZDEL == 2))
                        {
                            // Reached only while G_Bratislava is false. When it is true, a row
                            // with this code skips this arm and goes on to the tests for codes [1]
                            // to [3]; when none of those matches, the row is dropped with no
                            // message and no total changes.
                            UCT_SUMA1_02 = UCT_SUMA1_02 + nSC;
                            oDCListViewUct1.AddItem(oLvi);
                            nDH = nDH + nSC;
                            Uctovnictvo.Functions.UpdateWord(1, nSC, cEc, cDatDC, cPopisDC);
                        }
                    }
                    else if (At((string)("Predpis " + ConstantSymbols[1]), cPopisDC) != 0)
                    {
                        // Code ConstantSymbols[1] is admitted only in mode 0 or mode 23.
                        if ((G_ROZDEL == 0) || (G_ROZDEL == 23))
                        {
                            // Codes are tried in index order, and each test looks for "Predpis "
                            // plus the code anywhere in the description. If one code is a prefix
                            // of a later one, a row of the later code is claimed by the earlier
                            // arm.
                            UCT_SUMA1_23 = UCT_SUMA1_23 + nSC;
                            oDCListViewUct1.AddItem(oLvi);
                            nDH = nDH + nSC;
                            Uctovnictvo.Functions.UpdateWord(1, nSC, cEc, cDatDC, cPopisDC);
                        }
                    }
                    else if (At((string)("Predpis " + ConstantSymbols[2]), cPopisDC) != 0)
                    {
                        // Code ConstantSymbols[2] is admitted only in mode 0 or mode 24.
                        if ((G_ROZDEL == 0) || (G_ROZDEL == 24))
                        {
                            // These tests use the ConstantSymbols entries as they stand, without
                            // the AllTrim applied while the query was built, and the last test
                            // reads ConstantSymbols[3], so the array needs at least four entries
                            // whenever a row gets that far.
                            UCT_SUMA1_24 = UCT_SUMA1_24 + nSC;
                            oDCListViewUct1.AddItem(oLvi);
                            nDH = nDH + nSC;
                            Uctovnictvo.Functions.UpdateWord(1, nSC, cEc, cDatDC, cPopisDC);
                        }
                    }
                    else if (At((string)("Predpis " + ConstantSymbols[3]), cPopisDC) != 0)
                    {
                        // Code ConstantSymbols[3] is admitted only in mode 0 or mode 31. Mode 31
                        // also admits fines, as the fine branch above shows.
                        if ((G_ROZDEL == 0) || (G_ROZDEL == 31))
                        {
                            // Worked example for month 1 in mode 31: a code [3] row of 12.00 and a
                            // fine of 3.00 give UCT_SUMA1_31 = 12.00 and UCT_POKUTA1 = 3.00, and
                            // raise nDH by 15.00.
                            UCT_SUMA1_31 = UCT_SUMA1_31 + nSC;
                            oDCListViewUct1.AddItem(oLvi);
                            nDH = nDH + nSC;
                            Uctovnictvo.Functions.UpdateWord(1, nSC, cEc, cDatDC, cPopisDC);
                        }
                    }
                }
                else if (At(" 2.mesiac", cPopisDC) != 0)
                {
                    // Month 2 repeats the month 1 chain with list 2, the month 2 totals and month
                    // 2 in every UpdateWord call, so a rule changed in one month's block has to be
                    // changed in all twelve to keep them alike.
                    if (At("pokuta", Lower(cPopisDC)) != 0)
                    {
                        // Fines for month 2 are admitted in the same modes as in the other months:
                        // 0, 2 and 31.
                        if ((G_ROZDEL == 0) || (G_ROZDEL == 2) || (G_ROZDEL == 31) || (G_ROZDEL == 31))
                        {
                            // The fine is added to the list before its total is raised; none of
                            // these statements reads another's result, so their order within an
                            // arm, here or where nDH comes first, does not change the outcome.
                            oDCListViewUct2.AddItem(oLvi);
                            UCT_POKUTA2 = UCT_POKUTA2 + nSC;
                            nDH = nDH + nSC;
                            Uctovnictvo.Functions.UpdateWord(2, nSC, cEc, cDatDC, cPopisDC);
                        }
                    }
                    else if (At((string)("Predpis " + ConstantSymbols[0]), cPopisDC) > 0 && !G_Bratislava)
                    {
                        // Mode 2 admits code [0] and fines, so in mode 2 a month list shows both
                        // kinds together while their sums stay apart in UCT_SUMA2_02 and
                        // UCT_POKUTA2.
                        if ((G_ROZDEL == 0) || (G_ROZDEL == 2))
                        {
                            // In mode 0 or 2 a month 2 row of code [0] counts here; in mode 23, 24
                            // or 31 it is dropped without being passed to the later code arms.
                            UCT_SUMA2_02 = UCT_SUMA2_02 + nSC;
                            oDCListViewUct2.AddItem(oLvi);
                            nDH = nDH + nSC;
                            Uctovnictvo.Functions.UpdateWord(2, nSC, cEc, cDatDC, cPopisDC);
                        }
                    }
                    else if (At((string)("Predpis " + ConstantSymbols[1]), cPopisDC) != 0)
                    {
                        // In mode 23 this is the only arm of the month that keeps rows; fines and
                        // the other codes of month 2 are dropped.
                        if ((G_ROZDEL == 0) || (G_ROZDEL == 23))
                        {
                            UCT_SUMA2_23 = UCT_SUMA2_23 + nSC;
                            oDCListViewUct2.AddItem(oLvi);
                            nDH = nDH + nSC;
                            Uctovnictvo.Functions.UpdateWord(2, nSC, cEc, cDatDC, cPopisDC);
                        }
                    }
                    else if (At((string)("Predpis " + ConstantSymbols[2]), cPopisDC) != 0)
                    {
                        if ((G_ROZDEL == 0) || (G_ROZDEL == 24))
                        {
                            UCT_SUMA2_24 = UCT_SUMA2_24 + nSC;
                            oDCListViewUct2.AddItem(oLvi);
                            nDH = nDH + nSC;
                            Uctovnictvo.Functions.UpdateWord(2, nSC, cEc, cDatDC, cPopisDC);
                        }
                    }
                    else if (At((string)("Predpis " + ConstantSymbols[3]), cPopisDC) != 0)
                    {
                        if ((G_ROZDEL == 0) || (G_ROZDEL == 31))
                        {
                            UCT_SUMA2_31 = UCT_SUMA2_31 + nSC;
                            nDH = nDH + nSC;
                            oDCListViewUct2.AddItem(oLvi);
                            Uctovnictvo.Functions.UpdateWord(2, nSC, cEc, cDatDC, cPopisDC);
                        }
                    }
                }
                else if (At(" 3.mesiac", cPopisDC) != 0)
                {
                    // Worked example: "(Predpis A 3.mesiac pokuta)" is dropped when G_ROZDEL is
                    // 24; when it is 2, the row goes to list 3 and UCT_POKUTA3, and nDH rises by
                    // its amount.
                    if (At("pokuta", Lower(cPopisDC)) != 0)
                    {
                        if ((G_ROZDEL == 0) || (G_ROZDEL == 2) || (G_ROZDEL == 31))
                        {
                            oDCListViewUct3.AddItem(oLvi);
                            UCT_POKUTA3 = UCT_POKUTA3 + nSC;
                            nDH = nDH + nSC;
                            Uctovnictvo.Functions.UpdateWord(3, nSC, cEc, cDatDC, cPopisDC);
                        }
                    }
                    else if (At((string)("Predpis " + ConstantSymbols[0]), cPopisDC) > 0 && !G_Bratislava)
                    {
                        // Under G_Bratislava this arm is never entered, so UCT_SUMA3_02, like
                        // every other UCT_SUMAn_02, stays at zero for the whole reload.
                        if ((G_ROZDEL == 0) || (G_ROZDEL == 2))
                        {
                            UCT_SUMA3_02 = UCT_SUMA3_02 + nSC;
                            nDH = nDH + nSC;
                            oDCListViewUct3.AddItem(oLvi);
                            Uctovnictvo.Functions.UpdateWord(3, nSC, cEc, cDatDC, cPopisDC);
                        }
                    }
                    else if (At((string)("Predpis " + ConstantSymbols[1]), cPopisDC) != 0)
                    {
                        if ((G_ROZDEL == 0) || (G_ROZDEL == 23))
                        {
                            UCT_SUMA3_23 = UCT_SUMA3_23 + nSC;
                            oDCListViewUct3.AddItem(oLvi);
                            nDH = nDH + nSC;
                            Uctovnictvo.Functions.UpdateWord(3, nSC, cEc, cDatDC, cPopisDC);
                        }
                    }
                    else if (At((string)("Predpis " + ConstantSymbols[2]), cPopisDC) != 0)
                    {
                        if ((G_ROZDEL == 0) || (G_ROZDEL == 24))
                        {
                            UCT_SUMA3_24 = UCT_SUMA3_24 + nSC;
                            nDH = nDH + nSC;
                            oDCListViewUct3.AddItem(oLvi);
                            Uctovnictvo.Functions.UpdateWord(3, nSC, cEc, cDatDC, cPopisDC);
                        }
                    }
                    else if (At((string)("Predpis " + ConstantSymbols[3]), cPopisDC) != 0)
                    {
                        if ((G_ROZDEL == 0) || (G_ROZDEL == 31))
                        {
                            nDH = nDH + nSC;
                            UCT_SUMA3_31 = UCT_SUMA3_31 + nSC;
                            oDCListViewUct3.AddItem(oLvi);
                            Uctovnictvo.Functions.UpdateWord(3, nSC, cEc, cDatDC, cPopisDC);
                        }
                    }
                }
                else if (At(" 4.mesiac", cPopisDC) != 0)
                {
                    // Months 4 to 12 use the same arms as months 1 to 3; each block differs only
                    // in its marker, its list view, its totals and the month number passed to
                    // UpdateWord.
                    if (At("pokuta", Lower(cPopisDC)) != 0)
                    {
                        if ((G_ROZDEL == 0) || (G_ROZDEL == 2) || (G_ROZDEL == 31))
                        {
                            oDCListViewUct4.AddItem(oLvi);
                            UCT_POKUTA4 = UCT_POKUTA4 + nSC;
                            nDH = nDH + nSC;
                            Uctovnictvo.Functions.UpdateWord(4, nSC, cEc, cDatDC, cPopisDC);
                        }
                    }
                    else if (At((string)("Predpis " + ConstantSymbols[0]), cPopisDC) > 0 && !G_Bratislava)
                    {
                        if ((G_ROZDEL == 0) || (G_ROZDEL == 2))
                        {
                            UCT_SUMA4_02 = UCT_SUMA4_02 + nSC;
                            oDCListViewUct4.AddItem(oLvi);
                            nDH = nDH + nSC;
                            Uctovnictvo.Functions.UpdateWord(4, nSC, cEc, cDatDC, cPopisDC);
                        }
                    }
                    else if (At((string)("Predpis " + ConstantSymbols[1]), cPopisDC) != 0)
                    {
                        if ((G_ROZDEL == 0) || (G_ROZDEL == 23))
                        {
                            UCT_SUMA4_23 = UCT_SUMA4_23 + nSC;
                            oDCListViewUct4.AddItem(oLvi);
                            nDH = nDH + nSC;
                            Uctovnictvo.Functions.UpdateWord(4, nSC, cEc, cDatDC, cPopisDC);
                        }
                    }
                    else if (At((string)("Predpis " + ConstantSymbols[2]), cPopisDC) != 0)
                    {
                        if ((G_ROZDEL == 0) || (G_ROZDEL == 24))
                        {
                            // Worked example: a month 4 row of code [2] for 40.00 gives
                            // UCT_SUMA4_24 = 40.00 and raises nDH by 40.00 in mode 0 or 24; in
                            // mode 2, 23 or 31 nothing changes.
                            UCT_SUMA4_24 = UCT_SUMA4_24 + nSC;
                            oDCListViewUct4.AddItem(oLvi);
                            nDH = nDH + nSC;
                            Uctovnictvo.Functions.UpdateWord(4, nSC, cEc, cDatDC, cPopisDC);
                        }
                    }
                    else if (At((string)("Predpis " + ConstantSymbols[3]), cPopisDC) != 0)
                    {
                        if ((G_ROZDEL == 0) || (G_ROZDEL == 31))
                        {
                            UCT_SUMA4_31 = UCT_SUMA4_31 + nSC;
                            nDH = nDH + nSC;
                            oDCListViewUct4.AddItem(oLvi);
                            Uctovnictvo.Functions.UpdateWord(4, nSC, cEc, cDatDC, cPopisDC);
                        }
                    }
                }
                else if (At(" 5.mesiac", cPopisDC) != 0)
                {
                    // The month test comes first, so a fine is filed under the month named in its
                    // description; the date field plays no part in choosing the month.
                    if (At("pokuta", Lower(cPopisDC)) != 0)
                    {
                        if ((G_ROZDEL == 0) || (G_ROZDEL == 2) || (G_ROZDEL == 31))
                        {
                            oDCListViewUct5.AddItem(oLvi);
                            UCT_POKUTA5 = UCT_POKUTA5 + nSC;
                            nDH = nDH + nSC;
                            Uctovnictvo.Functions.UpdateWord(5, nSC, cEc, cDatDC, cPopisDC);
                        }
                    }
                    else if (At((string)("Predpis " + ConstantSymbols[0]), cPopisDC) > 0 && !G_Bratislava)
                    {
                        if ((G_ROZDEL == 0) || (G_ROZDEL == 2))
                        {
                            UCT_SUMA5_02 = UCT_SUMA5_02 + nSC;
                            oDCListViewUct5.AddItem(oLvi);
                            nDH = nDH + nSC;
                            Uctovnictvo.Functions.UpdateWord(5, nSC, cEc, cDatDC, cPopisDC);
                        }
                    }
                    else if (At((string)("Predpis " + ConstantSymbols[1]), cPopisDC) != 0)
                    {
                        if ((G_ROZDEL == 0) || (G_ROZDEL == 23))
                        {
                            UCT_SUMA5_23 = UCT_SUMA5_23 + nSC;
                            oDCListViewUct5.AddItem(oLvi);
                            nDH = nDH + nSC;
                            Uctovnictvo.Functions.UpdateWord(5, nSC, cEc, cDatDC, cPopisDC);
                        }
                    }
                    else if (At((string)("Predpis " + ConstantSymbols[2]), cPopisDC) != 0)
                    {
                        if ((G_ROZDEL == 0) || (G_ROZDEL == 24))
                        {
                            // Each code arm holds its own mode test, and a matching code in the
                            // wrong mode ends the chain for that row, so one row can never land in
                            // two totals.
                            UCT_SUMA5_24 = UCT_SUMA5_24 + nSC;
                            oDCListViewUct5.AddItem(oLvi);
                            nDH = nDH + nSC;
                            Uctovnictvo.Functions.UpdateWord(5, nSC, cEc, cDatDC, cPopisDC);
                        }
                    }
                    else if (At((string)("Predpis " + ConstantSymbols[3]), cPopisDC) != 0)
                    {
                        if ((G_ROZDEL == 0) || (G_ROZDEL == 31))
                        {
                            UCT_SUMA5_31 = UCT_SUMA5_31 + nSC;
                            nDH = nDH + nSC;
                            oDCListViewUct5.AddItem(oLvi);
                            Uctovnictvo.Functions.UpdateWord(5, nSC, cEc, cDatDC, cPopisDC);
                        }
                    }
                }
                else if (At(" 6.mesiac", cPopisDC) != 0)
                {
                    if (At("pokuta", Lower(cPopisDC)) != 0)
                    {
                        if ((G_ROZDEL == 0) || (G_ROZDEL == 2) || (G_ROZDEL == 31))
                        {
                            // A G_ROZDEL value outside 0, 2, 23, 24 and 31 keeps no month-marked
                            // row at all: every arm in every month drops it, and no message is
                            // shown.
                            oDCListViewUct6.AddItem(oLvi);
                            UCT_POKUTA6 = UCT_POKUTA6 + nSC;
                            nDH = nDH + nSC;
                            Uctovnictvo.Functions.UpdateWord(6, nSC, cEc, cDatDC, cPopisDC);
                        }
                    }
                    else if (At((string)("Predpis " + ConstantSymbols[0]), cPopisDC) > 0 && !G_Bratislava)
                    {
                        if ((G_ROZDEL == 0) || (G_ROZDEL == 2))
                        {
                            UCT_SUMA6_02 = UCT_SUMA6_02 + nSC;
                            oDCListViewUct6.AddItem(oLvi);
                            nDH = nDH + nSC;
                            Uctovnictvo.Functions.UpdateWord(6, nSC, cEc, cDatDC, cPopisDC);
                        }
                    }
                    else if (At((string)("Predpis " + ConstantSymbols[1]), cPopisDC) != 0)
                    {
                        if ((G_ROZDEL == 0) || (G_ROZDEL == 23))
                        {
                            UCT_SUMA6_23 = UCT_SUMA6_23 + nSC;
                            oDCListViewUct6.AddItem(oLvi);
                            nDH = nDH + nSC;
                            Uctovnictvo.Functions.UpdateWord(6, nSC, cEc, cDatDC, cPopisDC);
                        }
                    }
                    else if (At((string)("Predpis " + ConstantSymbols[2]), cPopisDC) != 0)
                    {
                        if ((G_ROZDEL == 0) || (G_ROZDEL == 24))
                        {
                            UCT_SUMA6_24 = UCT_SUMA6_24 + nSC;
                            oDCListViewUct6.AddItem(oLvi);
                            nDH = nDH + nSC;
                            Uctovnictvo.Functions.UpdateWord(6, nSC, cEc, cDatDC, cPopisDC);
                        }
                    }
                    else if (At((string)("Predpis " + ConstantSymbols[3]), cPopisDC) != 0)
                    {
                        if ((G_ROZDEL == 0) || (G_ROZDEL == 31))
                        {
                            UCT_SUMA6_31 = UCT_SUMA6_31 + nSC;
                            nDH = nDH + nSC;
                            oDCListViewUct6.AddItem(oLvi);
                            Uctovnictvo.Functions.UpdateWord(6, nSC, cEc, cDatDC, cPopisDC);
                        }
                    }
                }
                else if (At(" 7.mesiac", cPopisDC) != 0)
                {
                    if (At("pokuta", Lower(cPopisDC)) != 0)
                    {
                        if ((G_ROZDEL == 0) || (G_ROZDEL == 2) || (G_ROZDEL == 31))
                        {
                            // In mode 0 each arm admits its row, so the only month-marked rows
                            // left out are those matching no arm, such as code [0] rows while
                            // G_Bratislava is true.
                            oDCListViewUct7.AddItem(oLvi);
                            UCT_POKUTA7 = UCT_POKUTA7 + nSC;
                            nDH = nDH + nSC;
                            Uctovnictvo.Functions.UpdateWord(7, nSC, cEc, cDatDC, cPopisDC);
                        }
                    }
                    else if (At((string)("Predpis " + ConstantSymbols[0]), cPopisDC) > 0 && !G_Bratislava)
                    {
                        if ((G_ROZDEL == 0) || (G_ROZDEL == 2))
                        {
                            UCT_SUMA7_02 = UCT_SUMA7_02 + nSC;
                            oDCListViewUct7.AddItem(oLvi);
                            nDH = nDH + nSC;
                            Uctovnictvo.Functions.UpdateWord(7, nSC, cEc, cDatDC, cPopisDC);
                        }
                    }
                    else if (At((string)("Predpis " + ConstantSymbols[1]), cPopisDC) != 0)
                    {
                        if ((G_ROZDEL == 0) || (G_ROZDEL == 23))
                        {
                            UCT_SUMA7_23 = UCT_SUMA7_23 + nSC;
                            oDCListViewUct7.AddItem(oLvi);
                            nDH = nDH + nSC;
                            Uctovnictvo.Functions.UpdateWord(7, nSC, cEc, cDatDC, cPopisDC);
                        }
                    }
                    else if (At((string)("Predpis " + ConstantSymbols[2]), cPopisDC) != 0)
                    {
                        if ((G_ROZDEL == 0) || (G_ROZDEL == 24))
                        {
                            UCT_SUMA7_24 = UCT_SUMA7_24 + nSC;
                            nDH = nDH + nSC;
                            oDCListViewUct7.AddItem(oLvi);
                            Uctovnictvo.Functions.UpdateWord(7, nSC, cEc, cDatDC, cPopisDC);
                        }
                    }
                    else if (At((string)("Predpis " + ConstantSymbols[3]), cPopisDC) != 0)
                    {
                        if ((G_ROZDEL == 0) || (G_ROZDEL == 31))
                        {
                            UCT_SUMA7_31 = UCT_SUMA7_31 + nSC;
                            nDH = nDH + nSC;
                            oDCListViewUct7.AddItem(oLvi);
                            Uctovnictvo.Functions.UpdateWord(7, nSC, cEc, cDatDC, cPopisDC);
                        }
                    }
                }
                else if (At(" 8.mesiac", cPopisDC) != 0)
                {
                    if (At("pokuta", Lower(cPopisDC)) != 0)
                    {
                        if ((G_ROZDEL == 0) || (G_ROZDEL == 2) || (G_ROZDEL == 31))
                        {
                            // Month 8 fines in mode 31 share list 8 with code [3] rows, just as in
                            // mode 2 they share it with code [0] rows.
                            oDCListViewUct8.AddItem(oLvi);
                            UCT_POKUTA8 = UCT_POKUTA8 + nSC;
                            nDH = nDH + nSC;
                            Uctovnictvo.Functions.UpdateWord(8, nSC, cEc, cDatDC, cPopisDC);
                        }
                    }
                    else if (At((string)("Predpis " + ConstantSymbols[0]), cPopisDC) > 0 && !G_Bratislava)
                    {
                        if ((G_ROZDEL == 0) || (G_ROZDEL == 2))
                        {
                            UCT_SUMA8_02 = UCT_SUMA8_02 + nSC;
                            oDCListViewUct8.AddItem(oLvi);
                            nDH = nDH + nSC;
                            Uctovnictvo.Functions.UpdateWord(8, nSC, cEc, cDatDC, cPopisDC);
                        }
                    }
                    else if (At((string)("Predpis " + ConstantSymbols[1]), cPopisDC) != 0)
                    {
                        if ((G_ROZDEL == 0) || (G_ROZDEL == 23))
                        {
                            // Worked example: a month 8 code [1] total of 30.00 followed by a row
                            // of -5.00 leaves UCT_SUMA8_23 at 25.00 in mode 0 or 23.
                            UCT_SUMA8_23 = UCT_SUMA8_23 + nSC;
                            oDCListViewUct8.AddItem(oLvi);
                            nDH = nDH + nSC;
                            Uctovnictvo.Functions.UpdateWord(8, nSC, cEc, cDatDC, cPopisDC);
                        }
                    }
                    else if (At((string)("Predpis " + ConstantSymbols[2]), cPopisDC) != 0)
                    {
                        if ((G_ROZDEL == 0) || (G_ROZDEL == 24))
                        {
                            UCT_SUMA8_24 = UCT_SUMA8_24 + nSC;
                            oDCListViewUct8.AddItem(oLvi);
                            nDH = nDH + nSC;
                            Uctovnictvo.Functions.UpdateWord(8, nSC, cEc, cDatDC, cPopisDC);
                        }
                    }
                    else if (At((string)("Predpis " + ConstantSymbols[3]), cPopisDC) != 0)
                    {
                        if ((G_ROZDEL == 0) || (G_ROZDEL == 31))
                        {
                            UCT_SUMA8_31 = UCT_SUMA8_31 + nSC;
                            nDH = nDH + nSC;
                            oDCListViewUct8.AddItem(oLvi);
                            Uctovnictvo.Functions.UpdateWord(8, nSC, cEc, cDatDC, cPopisDC);
                        }
                    }
                }
                else if (At(" 9.mesiac", cPopisDC) != 0)
                {
                    if (At("pokuta", Lower(cPopisDC)) != 0)
                    {
                        if ((G_ROZDEL == 0) || (G_ROZDEL == 2) || (G_ROZDEL == 31))
                        {
                            oDCListViewUct9.AddItem(oLvi);
                            UCT_POKUTA9 = UCT_POKUTA9 + nSC;
                            nDH = nDH + nSC;
                            Uctovnictvo.Functions.UpdateWord(9, nSC, cEc, cDatDC, cPopisDC);
                        }
                    }
                    else if (At((string)("Predpis " + ConstantSymbols[0]), cPopisDC) > 0 && !G_Bratislava)
                    {
                        if ((G_ROZDEL == 0) || (G_ROZDEL == 2))
                        {
                            UCT_SUMA9_02 = UCT_SUMA9_02 + nSC;
                            oDCListViewUct9.AddItem(oLvi);
                            nDH = nDH + nSC;
                            Uctovnictvo.Functions.UpdateWord(9, nSC, cEc, cDatDC, cPopisDC);
                        }
                    }
                    else if (At((string)("Predpis " + ConstantSymbols[1]), cPopisDC) != 0)
                    {
                        if ((G_ROZDEL == 0) || (G_ROZDEL == 23))
                        {
                            UCT_SUMA9_23 = UCT_SUMA9_23 + nSC;
                            oDCListViewUct9.AddItem(oLvi);
                            nDH = nDH + nSC;
                            Uctovnictvo.Functions.UpdateWord(9, nSC, cEc, cDatDC, cPopisDC);
                        }
                    }
                    else if (At((string)("Predpis " + ConstantSymbols[2]), cPopisDC) != 0)
                    {
                        if ((G_ROZDEL == 0) || (G_ROZDEL == 24))
                        {
                            UCT_SUMA9_24 = UCT_SUMA9_24 + nSC;
                            oDCListViewUct9.AddItem(oLvi);
                            nDH = nDH + nSC;
                            Uctovnictvo.Functions.UpdateWord(9, nSC, cEc, cDatDC, cPopisDC);
                        }
                    }
                    else if (At((string)("Predpis " + ConstantSymbols[3]), cPopisDC) != 0)
                    {
                        if ((G_ROZDEL == 0) || (G_ROZDEL == 31))
                        {
                            UCT_SUMA9_31 = UCT_SUMA9_31 + nSC;
                            nDH = nDH + nSC;
                            oDCListViewUct9.AddItem(oLvi);
                            Uctovnictvo.Functions.UpdateWord(9, nSC, cEc, cDatDC, cPopisDC);
                        }
                    }
                }
                else if (At(" 10.mesiac", cPopisDC) != 0)
                {
                    if (At("pokuta", Lower(cPopisDC)) != 0)
                    {
                        if ((G_ROZDEL == 0) || (G_ROZDEL == 2) || (G_ROZDEL == 31))
                        {
                            // The single-digit markers tried earlier never match " 10.mesiac",
                            // because in that text the digit after the space is followed by
                            // another digit, not by a dot.
                            oDCListViewUct10.AddItem(oLvi);
                            UCT_POKUTA10 = UCT_POKUTA10 + nSC;
                            nDH = nDH + nSC;
                            Uctovnictvo.Functions.UpdateWord(10, nSC, cEc, cDatDC, cPopisDC);
                        }
                    }
                    else if (At((string)("Predpis " + ConstantSymbols[0]), cPopisDC) > 0 && !G_Bratislava)
                    {
                        if ((G_ROZDEL == 0) || (G_ROZDEL == 2))
                        {
                            // Apart from changes made through ZauctovanyKvartal, nDH equals the
                            // sum of the 48 code totals and 12 fine totals, since each kept row
                            // raises nDH and exactly one of those totals by the same nSC.
                            UCT_SUMA10_02 = UCT_SUMA10_02 + nSC;
                            oDCListViewUct10.AddItem(oLvi);
                            nDH = nDH + nSC;
                            Uctovnictvo.Functions.UpdateWord(10, nSC, cEc, cDatDC, cPopisDC);
                        }
                    }
                    else if (At((string)("Predpis " + ConstantSymbols[1]), cPopisDC) != 0)
                    {
                        if ((G_ROZDEL == 0) || (G_ROZDEL == 23))
                        {
                            UCT_SUMA10_23 = UCT_SUMA10_23 + nSC;
                            oDCListViewUct10.AddItem(oLvi);
                            nDH = nDH + nSC;
                            Uctovnictvo.Functions.UpdateWord(10, nSC, cEc, cDatDC, cPopisDC);
                        }
                    }
                    else if (At((string)("Predpis " + ConstantSymbols[2]), cPopisDC) != 0)
                    {
                        if ((G_ROZDEL == 0) || (G_ROZDEL == 24))
                        {
                            UCT_SUMA10_24 = UCT_SUMA10_24 + nSC;
                            oDCListViewUct10.AddItem(oLvi);
                            nDH = nDH + nSC;
                            Uctovnictvo.Functions.UpdateWord(10, nSC, cEc, cDatDC, cPopisDC);
                        }
                    }
                    else if (At((string)("Predpis " + ConstantSymbols[3]), cPopisDC) != 0)
                    {
                        if ((G_ROZDEL == 0) || (G_ROZDEL == 31))
                        {
                            UCT_SUMA10_31 = UCT_SUMA10_31 + nSC;
                            nDH = nDH + nSC;
                            oDCListViewUct10.AddItem(oLvi);
                            Uctovnictvo.Functions.UpdateWord(10, nSC, cEc, cDatDC, cPopisDC);
                        }
                    }
                }
                else if (At(" 11.mesiac", cPopisDC) != 0)
                {
                    if (At("pokuta", Lower(cPopisDC)) != 0)
                    {
                        if ((G_ROZDEL == 0) || (G_ROZDEL == 2) || (G_ROZDEL == 31))
                        {
                            // UCT_POKUTA11 and the other month totals are fields of the window, so
                            // they keep these values after the method returns, until the next
                            // reload zeroes them.
                            oDCListViewUct11.AddItem(oLvi);
                            UCT_POKUTA11 = UCT_POKUTA11 + nSC;
                            nDH = nDH + nSC;
                            Uctovnictvo.Functions.UpdateWord(11, nSC, cEc, cDatDC, cPopisDC);
                        }
                    }
                    else if (At((string)("Predpis " + ConstantSymbols[0]), cPopisDC) > 0 && !G_Bratislava)
                    {
                        if ((G_ROZDEL == 0) || (G_ROZDEL == 2))
                        {
                            UCT_SUMA11_02 = UCT_SUMA11_02 + nSC;
                            oDCListViewUct11.AddItem(oLvi);
                            nDH = nDH + nSC;
                            Uctovnictvo.Functions.UpdateWord(11, nSC, cEc, cDatDC, cPopisDC);
                        }
                    }
                    else if (At((string)("Predpis " + ConstantSymbols[1]), cPopisDC) != 0)
                    {
                        if ((G_ROZDEL == 0) || (G_ROZDEL == 23))
                        {
                            UCT_SUMA11_23 = UCT_SUMA11_23 + nSC;
                            oDCListViewUct11.AddItem(oLvi);
                            nDH = nDH + nSC;
                            Uctovnictvo.Functions.UpdateWord(11, nSC, cEc, cDatDC, cPopisDC);
                        }
                    }
                    else if (At((string)("Predpis " + ConstantSymbols[2]), cPopisDC) != 0)
                    {
                        if ((G_ROZDEL == 0) || (G_ROZDEL == 24))
                        {
                            UCT_SUMA11_24 = UCT_SUMA11_24 + nSC;
                            oDCListViewUct11.AddItem(oLvi);
                            nDH = nDH + nSC;
                            Uctovnictvo.Functions.UpdateWord(11, nSC, cEc, cDatDC, cPopisDC);
                        }
                    }
                    else if (At((string)("Predpis " + ConstantSymbols[3]), cPopisDC) != 0)
                    {
                        if ((G_ROZDEL == 0) || (G_ROZDEL == 31))
                        {
                            UCT_SUMA11_31 = UCT_SUMA11_31 + nSC;
                            nDH = nDH + nSC;
                            oDCListViewUct11.AddItem(oLvi);
                            Uctovnictvo.Functions.UpdateWord(11, nSC, cEc, cDatDC, cPopisDC);
                        }
                    }
                }
                else if (At(" 12.mesiac", cPopisDC) != 0)
                {
                    if (At("pokuta", Lower(cPopisDC)) != 0)
                    {
                        if ((G_ROZDEL == 0) || (G_ROZDEL == 2) || (G_ROZDEL == 31))
                        {
                            // Month 12 is the last marker tried; a description carrying none of
                            // the twelve markers goes to the ZauctovanyKvartal call below instead
                            // of being dropped here.
                            oDCListViewUct12.AddItem(oLvi);
                            UCT_POKUTA12 = UCT_POKUTA12 + nSC;
                            nDH = nDH + nSC;
                            Uctovnictvo.Functions.UpdateWord(12, nSC, cEc, cDatDC, cPopisDC);
                        }
                    }
                    else if (At((string)("Predpis " + ConstantSymbols[0]), cPopisDC) > 0 && !G_Bratislava)
                    {
                        if ((G_ROZDEL == 0) || (G_ROZDEL == 2))
                        {
                            // Worked example for one year in mode 2: fines of 3.00 in month 1 and
                            // 2.00 in month 12 and a code [0] row of 50.00 in month 12 leave
                            // UCT_POKUTA1 = 3.00, UCT_POKUTA12 = 2.00, UCT_SUMA12_02 = 50.00 and
                            // nDH = 55.00.
                            UCT_SUMA12_02 = UCT_SUMA12_02 + nSC;
                            oDCListViewUct12.AddItem(oLvi);
                            nDH = nDH + nSC;
                            Uctovnictvo.Functions.UpdateWord(12, nSC, cEc, cDatDC, cPopisDC);
                        }
                    }
                    else if (At((string)("Predpis " + ConstantSymbols[1]), cPopisDC) != 0)
                    {
                        if ((G_ROZDEL == 0) || (G_ROZDEL == 23))
                        {
                            UCT_SUMA12_23 = UCT_SUMA12_23 + nSC;
                            oDCListViewUct12.AddItem(oLvi);
                            nDH = nDH + nSC;
                            Uctovnictvo.Functions.UpdateWord(12, nSC, cEc, cDatDC, cPopisDC);
                        }
                    }
                    else if (At((string)("Predpis " + ConstantSymbols[2]), cPopisDC) != 0)
                    {
                        if ((G_ROZDEL == 0) || (G_ROZDEL == 24))
                        {
                            UCT_SUMA12_24 = UCT_SUMA12_24 + nSC;
                            oDCListViewUct12.AddItem(oLvi);
                            nDH = nDH + nSC;
                            Uctovnictvo.Functions.UpdateWord(12, nSC, cEc, cDatDC, cPopisDC);
                        }
                    }
                    else if (At((string)("Predpis " + ConstantSymbols[3]), cPopisDC) != 0)
                    {
                        // Mode 31 is the only mode besides 0 in which this last arm keeps a row.
                        if ((G_ROZDEL == 0) || (G_ROZDEL == 31))
                        {
                            UCT_SUMA12_31 = UCT_SUMA12_31 + nSC;
                            nDH = nDH + nSC;
                            oDCListViewUct12.AddItem(oLvi);
                            Uctovnictvo.Functions.UpdateWord(12, nSC, cEc, cDatDC, cPopisDC);
                        }
                    }
                }
                else if (!Uctovnictvo.Functions.ZauctovanyKvartal(this, cPopisDC, nSC, oLvi, cEc, cDatDC, ref nDH))
                {
                    // ZauctovanyKvartal gets the window, the row's values, the shared item and nDH
                    // by reference, so whatever it adds to nDH becomes part of the final SumaUct.
                    // Only when it returns false is the description shown under the title
                    // "Neexistujúci mesiac", and the loop then carries on with the next row.
                    UTILDZN.Functions.OZT("Neexistujúci mesiac", cPopisDC);
                }
                // Skip must run for every row, including reported and dropped ones, or the loop
                // would never reach EoF.
                oQryTrans_DC.Skip();
            }
            // Close runs once the loop has reached EoF, and before the total is written to the
            // owner.
            oQryTrans_DC.Close();
            // The grand total goes to the owner window's SumaUct only after every row has been
            // read. It holds only the rows the current mode and G_Bratislava let through.
            XSharp.RT.Functions.IVarPut(__Usual.ToObject(Owner), "SumaUct", nDH);
            return __Usual._NIL;
        }
    }
}
