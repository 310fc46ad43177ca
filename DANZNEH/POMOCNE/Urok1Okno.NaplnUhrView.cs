/*
 * Fills PaymentListView and the sum field for one or more years of the Urok1Okno window. It reads
 * a single year from oDCrokspl, or, when oDChromadny holds SP, a set of years taken from the
 * NoteCombo text and expanded by POMOCNE.Functions.NaplnaRokSpl. For each year it calls
 * NaplnUhrViewRokSpl on that year's own table, passing the list item, then NaplnUhrViewZNedopl on
 * the tables of up to four following years. Those later years stop at the year of oDCDATPREP and,
 * from 2010 on, also at Global.Functions.G_ROK_LAST. Global.Functions.G_SUMAUHR and G_DATUMUHR are
 * emptied before each year, and the amounts left in G_SUMAUHR are added into one accumulator shown
 * in oDCsumauhr. The first argument is defaulted to true when NIL and written back to the caller's
 * array on exit.
 */
using XSharp;
using XSharp.Internal;
using VO;
using static XSharp.RT.Functions;
using static XSharp.Core.Functions;

public partial class Urok1Okno : DataWindow
{
    /// <summary>
    /// The attribute names the two parameters for late-bound calls, but the body reads them only by
    /// position from x, as pOdkial and pKde.
    /// </summary>
    [ClipperCallingConvention(new string[] { "Show", "pdruh" })]
    public virtual __Usual NaplnUhrView(params __Usual[] x)
    {
        // Local Variables 
        int nPocetParam = x == null ? 0 : x.Length;
        // Any missing argument becomes NIL rather than raising an index error, so callers may pass
        // none, one or both.
        __Usual pOdkial = nPocetParam >= 1 ? x[0] : __Usual._NIL;
        // pKde is never looked at here; it is only handed on unchanged to every NaplnUhrViewRokSpl
        // and NaplnUhrViewZNedopl call.
        __Usual pKde = nPocetParam >= 2 ? x[1] : __Usual._NIL;
        // Stays null unless pOdkial is true, and in that case the null is what NaplnUhrViewRokSpl
        // receives.
        ListViewItem oLVI = default;
        // i first holds the position returned by At in the SP branch and is then reused as the
        // 1-based counter of the year loop.
        uint i;
        // Created once, outside the year loop, so its total keeps growing across all years of an
        // SP run instead of restarting for each year.
        UhrSumAccumulator lcSuma = new UhrSumAccumulator();
        string lcRok;
        // Holds the year strings to process, one element for a normal run and possibly several for
        // SP.
        __Array lcSQLdo_ROK;
        string lccisloUctu;
        string lcnazovUctu;
        // The three database name locals below are filled only in the 2008, 2009 and 2010
        // branches; later years use table names without a database part.
        string cSQLdatabazaPoc;
        string cSQLdatabaza09;
        string cSQLdatabaza10;

        // The try has no catch, only a finally, so exceptions still reach the caller while the
        // write-back of pOdkial still runs.
        try
        {
            // Logged before the NIL default below is applied, so the log shows the argument as it
            // arrived.
            DialogUtils.Functions.MONITOR("**********************NaplnUhrView(Show)", LTOC(pOdkial));
            // Str pads the number on the left, and AllTrim removes that padding, so a value of
            // 2015 becomes the string "2015" used by Val comparisons later.
            lcRok = AllTrim(Str(oDCrokspl.Value));
            // A NIL value is checked first because the string cast below is applied only to a
            // non-NIL value.
            if (oDChromadny.Value.IsNil)
            {
                // With an empty string the SP comparison below is false, so a NIL field always
                // leads to the single-year path.
                lccisloUctu = "";
            }
            else
            {
                // Upper makes the SP test below match whatever case was typed.
                lccisloUctu = Upper(AllTrim((string)oDChromadny.Value));
            }

            // Lowercasing lets the search for "za roky " below match the text whatever its case.
            lcnazovUctu = Lower(AllTrim((string)NoteCombo.Value));
            // Only the exact trimmed, uppercased value SP switches to the multi-year path; any
            // other value uses the year from oDCrokspl.
            if (lccisloUctu == "SP")
            {
                // At returns a 1-based position of the first occurrence of "za roky " in the
                // lowercased NoteCombo text.
                i = At("za roky ", lcnazovUctu);
                // Adding 8 skips the eight characters of "za roky " itself. For text "splatky za
                // roky 2019, 2020", At gives 9, SubStr starts at 17, and the result is "2019,
                // 2020".
                lcRok = AllTrim(SubStr(lcnazovUctu, i + 8));
                // Commas are removed before parsing, so "2019, 2020" becomes "2019 2020" when
                // passed to NaplnaRokSpl.
                lcRok = StrTran(lcRok, ",", "");
                // The result is cast to an array, and each element is later cast to string, so
                // NaplnaRokSpl must return an array of year strings for the loop to work.
                lcSQLdo_ROK = (__Array)POMOCNE.Functions.NaplnaRokSpl(lcRok);
            }
            else
            {
                // The normal path wraps the one year into a one-element array so the same loop
                // handles both cases.
                lcSQLdo_ROK = new __Array(new __Usual[] { lcRok });
            }

            // Defaulting must happen before the two tests below, otherwise a NIL argument would
            // neither clear the list nor create the list item.
            if (pOdkial.IsNil)
            {
                pOdkial = true;
            }

            // The list item is created only when pOdkial is true; with false, NaplnUhrViewRokSpl
            // gets a null item.
            if (pOdkial)
            {
                oLVI = new ListViewItem();
            }

            if (pOdkial)
            {
                // Cleared once before the loop, so rows added for every year of an SP run stay
                // together in the same list.
                PaymentListView.DeleteAll();
            }

            // Counts from 1 to match the Len result; an empty year array skips the loop entirely,
            // leaving the list cleared and oDCsumauhr unchanged.
            for (i = 1; i <= Len(lcSQLdo_ROK); i++)
            {
                // Converts the 1-based counter to the 0-based indexer, so i = 1 reads the first
                // element.
                lcRok = (string)lcSQLdo_ROK[(int)i - 1];
                if (pOdkial.IsNil)
                {
                    // A NIL pOdkial has already been turned into true before the list was cleared
                    // and oLVI created, so this branch is not reached.
                    pOdkial = true;
                }

                // globálne premenné  
                // naplnia sa v akej databáze sú úhrady založeného roku
                Global.Functions.G_SUMAUHR = new __Array(new __Usual[0]);
                // Together with the line above, both globals are replaced by new empty arrays at
                // the start of every year, so the sum step at the end of the loop adds only what
                // was put into G_SUMAUHR for the current year.
                Global.Functions.G_DATUMUHR = new __Array(new __Usual[0]);
                // *******************
                // 2008=========
                // *******************
                if (Val(lcRok) == 2008)
                {
                    // The last four characters of SQL_DATABAZA are cut off and a year is appended;
                    // a name like "DB2011" has length 6, SubStr keeps "DB", and the result is
                    // "DB2008".
                    cSQLdatabazaPoc = SubStr(Global.Functions.SQL_DATABAZA, 1, Len(Global.Functions.SQL_DATABAZA) - 4) + "2008";
                    cSQLdatabaza09 = SubStr(Global.Functions.SQL_DATABAZA, 1, Len(Global.Functions.SQL_DATABAZA) - 4) + "2009";
                    cSQLdatabaza10 = SubStr(Global.Functions.SQL_DATABAZA, 1, Len(Global.Functions.SQL_DATABAZA) - 4) + "2010";
                    // The base year is read through NaplnUhrViewRokSpl with the database and table
                    // joined into one name and with oLVI; the following years go through
                    // NaplnUhrViewZNedopl without oLVI.
                    NaplnUhrViewRokSpl(pOdkial, pKde, cSQLdatabazaPoc + ".dbo.UHRADY", lcRok, oLVI);
                    // ***************************
                    // *****REZERVA UHRADY2009 
                    if (Year(oDCDATPREP.Value) >= 2009)
                    {
                        // Here the database name and the ".dbo.UHRADY" table part are passed as
                        // separate arguments, together with the year of the table being read and
                        // the base year in lcRok.
                        NaplnUhrViewZNedopl(pOdkial, pKde, cSQLdatabaza09, ".dbo.UHRADY", "2009", lcRok);
                    }

                    // ***************************
                    // *****REZERVA UHRADY2010 
                    if (Year(oDCDATPREP.Value) >= 2010)
                    {
                        // Each following year is read only when the year of oDCDATPREP has reached
                        // it; a DATPREP year of 2009 stops the 2008 run after the 2009 call.
                        NaplnUhrViewZNedopl(pOdkial, pKde, cSQLdatabaza10, ".dbo.UHRADY", "2010", lcRok);
                    }

                    // ***************************
                    // *****UHRADY2011 sa v databáze  
                    if (Year(oDCDATPREP.Value) >= 2011)
                    {
                        // From 2011 the database argument is empty and the table name is given
                        // bare, unlike the 2009 and 2010 calls above.
                        NaplnUhrViewZNedopl(pOdkial, pKde, "", "UHRADY", "2011", lcRok);
                    }

                    // ***************************
                    // *****UHRADY2012 je samostatná 
                    if (Year(oDCDATPREP.Value) >= 2012)
                    {
                        // The 2008 branch reaches at most 2012, four years after the base year,
                        // and does not check G_ROK_LAST.
                        NaplnUhrViewZNedopl(pOdkial, pKde, "", "UHRADY2012", "2012", lcRok);
                    }
                }
                else
                {
                    // *******************
                    // 2009=========
                    // *******************
                    if (Val(lcRok) == 2009)
                    {
                        // Same name building as for 2008, but only the 2009 and 2010 databases are
                        // needed because the base year is now 2009.
                        cSQLdatabaza09 = SubStr(Global.Functions.SQL_DATABAZA, 1, Len(Global.Functions.SQL_DATABAZA) - 4) + "2009";
                        cSQLdatabaza10 = SubStr(Global.Functions.SQL_DATABAZA, 1, Len(Global.Functions.SQL_DATABAZA) - 4) + "2010";
                        // The base year 2009 is read from its own database, and the following
                        // years 2010 to 2013 are read below.
                        NaplnUhrViewRokSpl(pOdkial, pKde, cSQLdatabaza09 + ".dbo.UHRADY", lcRok, oLVI);
                        // ***************************
                        // *****REZERVA UHRADY2010 
                        if (Year(oDCDATPREP.Value) >= 2010)
                        {
                            // Only the year of oDCDATPREP limits these fixed calls; G_ROK_LAST is
                            // not consulted in the 2009 branch.
                            NaplnUhrViewZNedopl(pOdkial, pKde, cSQLdatabaza10, ".dbo.UHRADY", "2010", lcRok);
                        }

                        // ***************************
                        // *****UHRADY2011 sa v databáze  
                        if (Year(oDCDATPREP.Value) >= 2011)
                        {
                            // As in the 2008 branch, 2011 uses the bare UHRADY table with an empty
                            // database argument.
                            NaplnUhrViewZNedopl(pOdkial, pKde, "", "UHRADY", "2011", lcRok);
                        }

                        // ***************************
                        // *****UHRADY2012 je samostatná 
                        if (Year(oDCDATPREP.Value) >= 2012)
                        {
                            // 2012 and later have their own table names with the year appended.
                            NaplnUhrViewZNedopl(pOdkial, pKde, "", "UHRADY2012", "2012", lcRok);
                        }

                        // ***************************
                        // *****UHRADY2013 je samostatná 
                        if (Year(oDCDATPREP.Value) >= 2013)
                        {
                            // The 2009 branch stops at 2013, four years after its base year, so a
                            // DATPREP year of 2015 still reads nothing past 2013.
                            NaplnUhrViewZNedopl(pOdkial, pKde, "", "UHRADY2013", "2013", lcRok);
                        }
                    }
                    else
                    {
                        // *******************
                        // 2010=========
                        // *******************
                        if (Val(lcRok) == 2010)
                        {
                            // Only the 2010 database name is built; the following years use tables
                            // named without a database part.
                            cSQLdatabaza10 = SubStr(Global.Functions.SQL_DATABAZA, 1, Len(Global.Functions.SQL_DATABAZA) - 4) + "2010";
                            // From 2010 on, the following years are read by a loop instead of
                            // fixed calls.
                            NaplnUhrViewRokSpl(pOdkial, pKde, cSQLdatabaza10 + ".dbo.UHRADY", lcRok, oLVI);
                            // ***************************
                            // *****UHRADY2011 sa v databáze  
                            for (var n = (uint)(Val(lcRok) + 1); n <= Val(lcRok) + 4; n++)
                            {
                                // The loop covers base year + 1 to base year + 4 and stops at the
                                // first year past G_ROK_LAST. For base 2010, G_ROK_LAST "2012" and
                                // DATPREP year 2014, n = 2011 and 2012 are read and n = 2013
                                // breaks.
                                if (n > Val(Global.Functions.G_ROK_LAST))
                                {
                                    break;
                                }

                                // Second stop, at the year of oDCDATPREP; since n only grows,
                                // breaking at the first year past either bound skips every later
                                // year too.
                                if (n > Year(oDCDATPREP.Value))
                                {
                                    break;
                                }

                                // For n = 2011 the table is the bare UHRADY, and for n = 2012 or
                                // later the year is appended, so 2013 gives UHRADY2013, matching
                                // the fixed calls in the older branches.
                                NaplnUhrViewZNedopl(pOdkial, pKde, "", "UHRADY" + (n <= 2011 ? "" : AllTrim(Str(n))), AllTrim(Str(n)), lcRok);
                            }

                            // ***************************
                        }
                        else
                        {
                            // *******************
                            // 2011=========
                            // *******************
                            if (Val(lcRok) == 2011)
                            {
                                // Base year 2011 reads the bare UHRADY table directly, with no
                                // database part.
                                NaplnUhrViewRokSpl(pOdkial, pKde, "UHRADY", lcRok, oLVI);
                                // ***************************
                                // *****UHRADY2012 je samostatná 
                                for (var n = (uint)(Val(lcRok) + 1); n <= Val(lcRok) + 4; n++)
                                {
                                    // Bounds work as in the 2010 loop; for base 2011 the
                                    // candidates are 2012 to 2015.
                                    if (n > Val(Global.Functions.G_ROK_LAST))
                                    {
                                        break;
                                    }

                                    if (n > Year(oDCDATPREP.Value))
                                    {
                                        break;
                                    }

                                    // All following years here are 2012 or later, so the year is
                                    // always appended, for example UHRADY2012.
                                    NaplnUhrViewZNedopl(pOdkial, pKde, "", "UHRADY" + AllTrim(Str(n)), AllTrim(Str(n)), lcRok);
                                }

                                // ***************************
                            }
                            else
                            {
                                // *******************
                                // 2012=========
                                // *******************
                                if (Val(lcRok) == 2012)
                                {
                                    // Base year 2012 reads UHRADY2012, and the loop below tries
                                    // 2013 to 2016.
                                    NaplnUhrViewRokSpl(pOdkial, pKde, "UHRADY2012", lcRok, oLVI);
                                    // ***************************
                                    for (var n = (uint)(Val(lcRok) + 1); n <= Val(lcRok) + 4; n++)
                                    {
                                        // With G_ROK_LAST "2014" the loop reads 2013 and 2014 and
                                        // stops before 2015.
                                        if (n > Val(Global.Functions.G_ROK_LAST))
                                        {
                                            break;
                                        }

                                        // With a DATPREP year of 2012 the loop stops at once and
                                        // only the base year is read.
                                        if (n > Year(oDCDATPREP.Value))
                                        {
                                            break;
                                        }

                                        // Year string and table suffix come from the same n, so
                                        // table UHRADY2013 is read with year "2013".
                                        NaplnUhrViewZNedopl(pOdkial, pKde, "", "UHRADY" + AllTrim(Str(n)), AllTrim(Str(n)), lcRok);
                                    }

                                    // ***************************
                                }
                                else
                                {
                                    // *******************
                                    // 2013=========
                                    // *******************
                                    if (Val(lcRok) == 2013)
                                    {
                                        // Base year 2013 reads UHRADY2013, and the loop below
                                        // tries 2014 to 2017.
                                        NaplnUhrViewRokSpl(pOdkial, pKde, "UHRADY2013", lcRok, oLVI);
                                        // ***************************
                                        for (var n = (uint)(Val(lcRok) + 1); n <= Val(lcRok) + 4; n++)
                                        {
                                            // As in every loop branch, G_ROK_LAST is parsed with
                                            // Val on each pass and compared with n.
                                            if (n > Val(Global.Functions.G_ROK_LAST))
                                            {
                                                break;
                                            }

                                            // A DATPREP year of 2015 reads 2014 and 2015 and stops
                                            // at 2016.
                                            if (n > Year(oDCDATPREP.Value))
                                            {
                                                break;
                                            }

                                            // Each call passes the base year in lcRok next to the
                                            // year of the table being read.
                                            NaplnUhrViewZNedopl(pOdkial, pKde, "", "UHRADY" + AllTrim(Str(n)), AllTrim(Str(n)), lcRok);
                                        }

                                        // ***************************
                                    }
                                    else
                                    {
                                        // *******************
                                        // 2014=========
                                        // *******************
                                        if (Val(lcRok) == 2014)
                                        {
                                            // Base year 2014 reads UHRADY2014, and the loop below
                                            // tries 2015 to 2018.
                                            NaplnUhrViewRokSpl(pOdkial, pKde, "UHRADY2014", lcRok, oLVI);
                                            // ***************************
                                            for (var n = (uint)(Val(lcRok) + 1); n <= Val(lcRok) + 4; n++)
                                            {
                                                // With G_ROK_LAST "2016" and a later DATPREP year,
                                                // 2015 and 2016 are read.
                                                if (n > Val(Global.Functions.G_ROK_LAST))
                                                {
                                                    break;
                                                }

                                                // The smaller of the two bounds decides where
                                                // reading stops.
                                                if (n > Year(oDCDATPREP.Value))
                                                {
                                                    break;
                                                }

                                                // Table name and year string both come from n, for
                                                // example UHRADY2017 and "2017".
                                                NaplnUhrViewZNedopl(pOdkial, pKde, "", "UHRADY" + AllTrim(Str(n)), AllTrim(Str(n)), lcRok);
                                            }

                                            // ***************************
                                        }
                                        else
                                        {
                                            // *******************
                                            // 2015=========
                                            // *******************
                                            if (Val(lcRok) == 2015)
                                            {
                                                // Base year 2015 reads UHRADY2015, and the loop
                                                // below tries 2016 to 2019.
                                                NaplnUhrViewRokSpl(pOdkial, pKde, "UHRADY2015", lcRok, oLVI);
                                                // ***************************
                                                for (var n = (uint)(Val(lcRok) + 1); n <= Val(lcRok) + 4; n++)
                                                {
                                                    // If G_ROK_LAST is "2015", n starts at 2016, breaks
                                                    // at once, and only the base year is read.
                                                    if (n > Val(Global.Functions.G_ROK_LAST))
                                                    {
                                                        break;
                                                    }

                                                    // The DATPREP year is read again on every pass; it
                                                    // does not change during the loop.
                                                    if (n > Year(oDCDATPREP.Value))
                                                    {
                                                        break;
                                                    }

                                                    // Reads one following year into the same list and
                                                    // globals as the base year.
                                                    NaplnUhrViewZNedopl(pOdkial, pKde, "", "UHRADY" + AllTrim(Str(n)), AllTrim(Str(n)), lcRok);
                                                }

                                                // ***************************
                                            }
                                            else
                                            {
                                                // *******************
                                                // 2016=========
                                                // *******************
                                                if (Val(lcRok) == 2016)
                                                {
                                                    // Base year 2016 reads UHRADY2016, and the loop
                                                    // below tries 2017 to 2020.
                                                    NaplnUhrViewRokSpl(pOdkial, pKde, "UHRADY2016", lcRok, oLVI);
                                                    // ***************************
                                                    for (var n = (uint)(Val(lcRok) + 1); n <= Val(lcRok) + 4; n++)
                                                    {
                                                        // Stops at the first year beyond G_ROK_LAST.
                                                        if (n > Val(Global.Functions.G_ROK_LAST))
                                                        {
                                                            break;
                                                        }

                                                        // Stops at the first year beyond the DATPREP year.
                                                        if (n > Year(oDCDATPREP.Value))
                                                        {
                                                            break;
                                                        }

                                                        // With both bounds at 2020 or later, all four years
                                                        // 2017 to 2020 are read.
                                                        NaplnUhrViewZNedopl(pOdkial, pKde, "", "UHRADY" + AllTrim(Str(n)), AllTrim(Str(n)), lcRok);
                                                    }

                                                    // ***************************
                                                }
                                                else
                                                {
                                                    // *******************
                                                    // 2017=========
                                                    // *******************
                                                    if (Val(lcRok) == 2017)
                                                    {
                                                        // Base year 2017 reads UHRADY2017, and the loop
                                                        // below tries 2018 to 2021.
                                                        NaplnUhrViewRokSpl(pOdkial, pKde, "UHRADY2017", lcRok, oLVI);
                                                        // ***************************
                                                        for (var n = (uint)(Val(lcRok) + 1); n <= Val(lcRok) + 4; n++)
                                                        {
                                                            // Four years is the most this loop reads, even if
                                                            // G_ROK_LAST is further ahead.
                                                            if (n > Val(Global.Functions.G_ROK_LAST))
                                                            {
                                                                break;
                                                            }

                                                            // A DATPREP year of 2018 allows only n = 2018.
                                                            if (n > Year(oDCDATPREP.Value))
                                                            {
                                                                break;
                                                            }

                                                            // Reads table UHRADY plus the year for each allowed
                                                            // n.
                                                            NaplnUhrViewZNedopl(pOdkial, pKde, "", "UHRADY" + AllTrim(Str(n)), AllTrim(Str(n)), lcRok);
                                                        }

                                                        // ***************************
                                                    }
                                                    else
                                                    {
                                                        // *******************
                                                        // 2018=========
                                                        // *******************
                                                        if (Val(lcRok) == 2018)
                                                        {
                                                            // Base year 2018 reads UHRADY2018, and the loop
                                                            // below tries 2019 to 2022.
                                                            NaplnUhrViewRokSpl(pOdkial, pKde, "UHRADY2018", lcRok, oLVI);
                                                            // ***************************
                                                            for (var n = (uint)(Val(lcRok) + 1); n <= Val(lcRok) + 4; n++)
                                                            {
                                                                // Same G_ROK_LAST bound as in the other loop
                                                                // branches.
                                                                if (n > Val(Global.Functions.G_ROK_LAST))
                                                                {
                                                                    break;
                                                                }

                                                                // Same DATPREP bound as in the other loop branches.
                                                                if (n > Year(oDCDATPREP.Value))
                                                                {
                                                                    break;
                                                                }

                                                                // For n = 2022 this reads UHRADY2022 with year
                                                                // "2022".
                                                                NaplnUhrViewZNedopl(pOdkial, pKde, "", "UHRADY" + AllTrim(Str(n)), AllTrim(Str(n)), lcRok);
                                                            }

                                                            // ***************************
                                                        }
                                                        else
                                                        {
                                                            // *******************
                                                            // 2019=========
                                                            // *******************
                                                            if (Val(lcRok) == 2019)
                                                            {
                                                                // Base year 2019 reads UHRADY2019, and the loop
                                                                // below tries 2020 to 2023.
                                                                NaplnUhrViewRokSpl(pOdkial, pKde, "UHRADY2019", lcRok, oLVI);
                                                                // ***************************
                                                                for (var n = (uint)(Val(lcRok) + 1); n <= Val(lcRok) + 4; n++)
                                                                {
                                                                    // With G_ROK_LAST "2021", years 2020 and 2021 are
                                                                    // read.
                                                                    if (n > Val(Global.Functions.G_ROK_LAST))
                                                                    {
                                                                        break;
                                                                    }

                                                                    // A DATPREP year lower than the base year + 1 skips
                                                                    // the whole loop.
                                                                    if (n > Year(oDCDATPREP.Value))
                                                                    {
                                                                        break;
                                                                    }

                                                                    // Reads one following year per pass.
                                                                    NaplnUhrViewZNedopl(pOdkial, pKde, "", "UHRADY" + AllTrim(Str(n)), AllTrim(Str(n)), lcRok);
                                                                }

                                                                // ***************************
                                                            }
                                                            else
                                                            {
                                                                // *******************
                                                                // 2020=========
                                                                // *******************
                                                                if (Val(lcRok) == 2020)
                                                                {
                                                                    // Base year 2020 reads UHRADY2020, and the loop
                                                                    // below tries 2021 to 2024.
                                                                    NaplnUhrViewRokSpl(pOdkial, pKde, "UHRADY2020", lcRok, oLVI);
                                                                    // ***************************
                                                                    for (var n = (uint)(Val(lcRok) + 1); n <= Val(lcRok) + 4; n++)
                                                                    {
                                                                        // For n beyond G_ROK_LAST the loop ends without
                                                                        // calling NaplnUhrViewZNedopl.
                                                                        if (n > Val(Global.Functions.G_ROK_LAST))
                                                                        {
                                                                            break;
                                                                        }

                                                                        // For n beyond the DATPREP year the loop ends the
                                                                        // same way.
                                                                        if (n > Year(oDCDATPREP.Value))
                                                                        {
                                                                            break;
                                                                        }

                                                                        // For n = 2021 this reads UHRADY2021.
                                                                        NaplnUhrViewZNedopl(pOdkial, pKde, "", "UHRADY" + AllTrim(Str(n)), AllTrim(Str(n)), lcRok);
                                                                    }

                                                                    // ***************************
                                                                }
                                                                else
                                                                {
                                                                    // *******************
                                                                    // 2021=========
                                                                    // *******************
                                                                    if (Val(lcRok) == 2021)
                                                                    {
                                                                        // Base year 2021 reads UHRADY2021, and the loop
                                                                        // below tries 2022 to 2025.
                                                                        NaplnUhrViewRokSpl(pOdkial, pKde, "UHRADY2021", lcRok, oLVI);
                                                                        // ***************************
                                                                        for (var n = (uint)(Val(lcRok) + 1); n <= Val(lcRok) + 4; n++)
                                                                        {
                                                                            // G_ROK_LAST caps how far ahead the loop reads.
                                                                            if (n > Val(Global.Functions.G_ROK_LAST))
                                                                            {
                                                                                break;
                                                                            }

                                                                            // The DATPREP year caps it as well.
                                                                            if (n > Year(oDCDATPREP.Value))
                                                                            {
                                                                                break;
                                                                            }

                                                                            // For n = 2024 this reads UHRADY2024 with year
                                                                            // "2024".
                                                                            NaplnUhrViewZNedopl(pOdkial, pKde, "", "UHRADY" + AllTrim(Str(n)), AllTrim(Str(n)), lcRok);
                                                                        }

                                                                        // ***************************
                                                                    }
                                                                    else
                                                                    {
                                                                        // *******************
                                                                        // 2022=========
                                                                        // *******************
                                                                        if (Val(lcRok) == 2022)
                                                                        {
                                                                            // Base year 2022 reads UHRADY2022, and the loop
                                                                            // below tries 2023 to 2026.
                                                                            NaplnUhrViewRokSpl(pOdkial, pKde, "UHRADY2022", lcRok, oLVI);
                                                                            // ***************************
                                                                            for (var n = (uint)(Val(lcRok) + 1); n <= Val(lcRok) + 4; n++)
                                                                            {
                                                                                // Stops at the first n past G_ROK_LAST.
                                                                                if (n > Val(Global.Functions.G_ROK_LAST))
                                                                                {
                                                                                    break;
                                                                                }

                                                                                // Stops at the first n past the DATPREP year.
                                                                                if (n > Year(oDCDATPREP.Value))
                                                                                {
                                                                                    break;
                                                                                }

                                                                                // Each following year is read with the base year
                                                                                // "2022" in lcRok.
                                                                                NaplnUhrViewZNedopl(pOdkial, pKde, "", "UHRADY" + AllTrim(Str(n)), AllTrim(Str(n)), lcRok);
                                                                            }

                                                                            // ***************************
                                                                        }
                                                                        else
                                                                        {
                                                                            // *******************
                                                                            // 2023=========
                                                                            // *******************
                                                                            if (Val(lcRok) == 2023)
                                                                            {
                                                                                // Base year 2023 reads UHRADY2023; any year that
                                                                                // matches no branch, before 2008 or after 2023,
                                                                                // makes no call and adds nothing.
                                                                                NaplnUhrViewRokSpl(pOdkial, pKde, "UHRADY2023", lcRok, oLVI);
                                                                                // ***************************
                                                                                for (var n = (uint)(Val(lcRok) + 1); n <= Val(lcRok) + 4; n++)
                                                                                {
                                                                                    // The loop tries 2024 to 2027, limited by
                                                                                    // G_ROK_LAST.
                                                                                    if (n > Val(Global.Functions.G_ROK_LAST))
                                                                                    {
                                                                                        break;
                                                                                    }

                                                                                    // It is limited by the DATPREP year as well.
                                                                                    if (n > Year(oDCDATPREP.Value))
                                                                                    {
                                                                                        break;
                                                                                    }

                                                                                    // This is the last branch; for n = 2024 it reads
                                                                                    // UHRADY2024.
                                                                                    NaplnUhrViewZNedopl(pOdkial, pKde, "", "UHRADY" + AllTrim(Str(n)), AllTrim(Str(n)), lcRok);
                                                                                }
                                                                                // ***************************
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

                // AEval calls lcSuma.AddUhr on each element left in G_SUMAUHR for this year; the
                // codeblock text records this as adding x to lsumauhr. Because lcSuma lives
                // outside the loop, an SP run with two years shows the total of both, and the
                // field is updated after each year.
                AEval(Global.Functions.G_SUMAUHR, new CodeBlock(new Mapper<__Usual, __Usual>(lcSuma.AddUhr), "{|x|lsumauhr+= x}"));
                ((Control)this.oDCsumauhr).Value = lcSuma.lsumauhr;
            }

            // The window itself is returned whatever happened in the loop; changes to pOdkial
            // reach the caller only through the finally block below.
            return this;
        }
        finally
        {
            // Without this test, writing back would fail when x is null or empty, since the count
            // is zero in both cases.
            if (nPocetParam >= 1)
            {
                // Hands the possibly changed pOdkial back to the caller. If it arrived as NIL, it
                // has been turned into true before the loop, and the caller sees true after the call. This
                // runs even when an exception leaves the method.
                x[0] = pOdkial;
            }
        }
    }
}
