/*
 * Checks a payment entry against fee records read over SQL and returns 999 to accept it, -1 to
 * reject it, or, on the rental path, the rodcis1 value of a matching record. The arguments arrive
 * as a Clipper-style array. Each query reads table ldruh filtered by year, by rodcis taken from
 * p_vs and by ks taken from lkspopl; the amount column picked by p_druh and p_zmena is then
 * compared with p_suma. On a mismatch the text is passed to OZT1, or the user is asked through
 * OznamOtazka whether to go on. SqlText and SqlNumber format the values spliced into the query
 * text, and a finally block copies the description built by SpecUpravaPopisu back into the
 * thirteenth argument slot.
 */
using System;
using XSharp;
using VO;
using static XSharp.Core.Functions;
using static XSharp.RT.Functions;

namespace KontrUhrady
{
    public static partial class Functions
    {
        /// <summary>
        /// The attribute lists the Clipper parameter names in positional order, so the index of
        /// each name here must match the _args index read below and the slot written back in the
        /// finally block.
        /// </summary>
        [XSharp.Internal.ClipperCallingConvention(new string[] { "p_vs", "p_vs1", "p_druh", "p_ksuct", "p_suma", "p_zmena", "lpopis", "lpopis1", "lformat", "ldruh", "lkspopl", "lskratka", "pPopisNedoplatku", "rok" })]
        public static __Usual KontrUhrady34789(params __Usual[] _args)
        {
            // Both stay 0 when no p_druh branch assigns them, for example p_zmena set with p_druh
            // "5", so the later comparison is then against zero.
            __Float nOK = default;
            __Float nOK2 = default;
            // A null array counts as zero arguments, and every position beyond the supplied count
            // becomes NIL, so callers may omit trailing arguments.
            int argCount = _args == null ? 0 : _args.Length;
            __Usual p_vs = argCount > 0 ? _args[0] : __Usual._NIL;
            __Usual p_vs1 = argCount > 1 ? _args[1] : __Usual._NIL;
            __Usual p_druh = argCount > 2 ? _args[2] : __Usual._NIL;
            __Usual p_ksuct = argCount > 3 ? _args[3] : __Usual._NIL;
            __Usual p_suma = argCount > 4 ? _args[4] : __Usual._NIL;
            __Usual p_zmena = argCount > 5 ? _args[5] : __Usual._NIL;
            __Usual lpopis = argCount > 6 ? _args[6] : __Usual._NIL;
            __Usual lpopis1 = argCount > 7 ? _args[7] : __Usual._NIL;
            __Usual lformat = argCount > 8 ? _args[8] : __Usual._NIL;
            __Usual ldruh = argCount > 9 ? _args[9] : __Usual._NIL;
            __Usual lkspopl = argCount > 10 ? _args[10] : __Usual._NIL;
            __Usual lskratka = argCount > 11 ? _args[11] : __Usual._NIL;
            __Usual pPopisNedoplatku = argCount > 12 ? _args[12] : __Usual._NIL;
            __Usual rok = argCount > 13 ? _args[13] : __Usual._NIL;
            string spoj;
            string fvvv;
            string pc;
            SQLSelect rel_upozor;
            string n_rok;
            string lpopis_str;
            string typ;
            int n_rodcis;
            bool lNajomCheck;
            try
            {
                // n_rok and lpopis_str must start empty because only p_druh "9" and "3" fill them,
                // yet SpecUpravaPopisu receives them on every path.
                spoj = "";
                fvvv = "";
                pc = "";
                n_rok = "";
                lpopis_str = "";
                typ = "";
                // The rental check needs both a comma in CurrentCustomer and lformat equal,
                // ignoring case, to "najom" followed by rok; with rok "2020", lformat "NAJOM2020"
                // qualifies.
                if ((At(",", CurrentCustomer)) > 0 && (Lower(lformat)) == ("najom" + rok))
                {
                    lNajomCheck = true;
                }
                else
                {
                    lNajomCheck = false;
                }
                // The rental path runs up to three queries in a fixed order: zvysok equal to the
                // amount, then zvysok greater than it, then any nonzero zvysok. The first query
                // that finds a row returns that row's rodcis1, so an exact match wins over a
                // larger balance.
                if (lNajomCheck)
                {
                    // The typ text chosen here is placed literally in each rental query, so it
                    // must match the stored typ values exactly.
                    if (p_ksuct == "Náj.Krač")
                    {
                        typ = "Nájomné";
                    }
                    else if (p_ksuct == "Vod.stoč")
                    {
                        typ = "Vodné/stočné";
                    }
                    else if (p_ksuct == "GOfond")
                    {
                        typ = "GO fond";
                    }
                    else
                    {
                        OZT1("Upozornenie", "Neznámy typ " + typ);
                    }
                    // When p_zmena is set, the rental path accepts with 999 before any query runs.
                    if (p_zmena)
                    {
                        return 999;
                    }
                    spoj = "select * from " + ldruh + " where a_rok='" + DbYear + "' and rodcis=" + SqlNumber(p_vs) + " and ks='" + SqlText(lkspopl) + "'";
                    // Str with 8 width and 2 decimals turns 12.5 into "12.50". StrTran replaces
                    // any comma with a dot, which keeps the SQL literal numeric where the decimal
                    // separator is a comma.
                    spoj += " and zvysok=" + StrTran(AllTrim(Str(p_suma, 8, 2)), ",", ".");
                    spoj += " and typ='" + typ + "'";
                    // A non-null Status after Execute is treated as a failed query: the error is
                    // shown and -1 is returned. BoF together with EoF is treated as an empty
                    // result.
                    rel_upozor = new SQLSelect(SQLO(spoj), spojenie1);
                    rel_upozor.Execute();
                    if (rel_upozor.Status != null)
                    {
                        rel_upozor.ErrInfo.ShowErrorMsg();
                        rel_upozor = null;
                        return -1;
                    }
                    if (rel_upozor.BoF && rel_upozor.EoF)
                    {
                        rel_upozor.Close();
                    }
                    else
                    {
                        // The usual value returned by FIELDGET is converted to int here, and that
                        // int becomes the method's result.
                        n_rodcis = rel_upozor.FIELDGET(ColumnSymbols._rodcis1);
                        rel_upozor.Close();
                        return n_rodcis;
                    }
                    // This is reached only when no row has zvysok exactly equal to the amount; it
                    // looks for a row whose balance is larger.
                    spoj = "select * from " + ldruh + " where a_rok='" + DbYear + "' and rodcis=" + SqlNumber(p_vs) + " and ks='" + SqlText(lkspopl) + "'";
                    spoj += " and zvysok>" + StrTran(AllTrim(Str(p_suma, 8, 2)), ",", ".");
                    spoj += " and typ='" + typ + "'";
                    rel_upozor = new SQLSelect(SQLO(spoj), spojenie1);
                    rel_upozor.Execute();
                    if (rel_upozor.Status != null)
                    {
                        rel_upozor.ErrInfo.ShowErrorMsg();
                        rel_upozor = null;
                        return -1;
                    }
                    if (rel_upozor.BoF && rel_upozor.EoF)
                    {
                        rel_upozor.Close();
                    }
                    else
                    {
                        n_rodcis = rel_upozor.FIELDGET(ColumnSymbols._rodcis1);
                        rel_upozor.Close();
                        return n_rodcis;
                    }
                    // This is the last fallback: any row of this typ that still has a balance.
                    // Finding none rejects the entry and tells the user to leave the payment type
                    // empty.
                    spoj = "select * from " + ldruh + " where a_rok='" + DbYear + "' and rodcis=" + SqlNumber(p_vs) + " and ks='" + SqlText(lkspopl) + "'";
                    spoj += " and zvysok<>0";
                    spoj += " and typ='" + typ + "'";
                    rel_upozor = new SQLSelect(SQLO(spoj), spojenie1);
                    rel_upozor.Execute();
                    if (rel_upozor.Status != null)
                    {
                        rel_upozor.ErrInfo.ShowErrorMsg();
                        rel_upozor = null;
                        return -1;
                    }
                    if (rel_upozor.BoF && rel_upozor.EoF)
                    {
                        rel_upozor.Close();
                        fvvv = "Úhrada " + lpopis1 + " ( druh=" + p_druh + " )" + "\r\n" + "\r\n";
                        fvvv += "Poplatník " + p_vs + " nemá nedoplatok " + typ + " v tabuľke " + lpopis + "\r\n" + "\r\n";
                        fvvv += "Je nutné zadať prázdny druh platby.";
                        OZT1("Zadaj prázdny druh platby", fvvv);
                        return -1;
                    }
                    else
                    {
                        n_rodcis = rel_upozor.FIELDGET(ColumnSymbols._rodcis1);
                        rel_upozor.Close();
                        return n_rodcis;
                    }
                }
                // The general path first reads every row for the payer and ks, without the PC
                // filter, to decide whether a single record settles the check.
                spoj = "select * from " + ldruh + " where a_rok='" + DbYear + "' and rodcis=" + SqlNumber(p_vs) + " and ks='" + SqlText(lkspopl) + "'";
                rel_upozor = new SQLSelect(SQLO(spoj), spojenie1);
                rel_upozor.Execute();
                if (rel_upozor.Status != null)
                {
                    rel_upozor.ErrInfo.ShowErrorMsg();
                    rel_upozor = null;
                    return -1;
                }
                if (rel_upozor.BoF && rel_upozor.EoF)
                {
                    rel_upozor.Close();
                    fvvv = "Úhrada " + lpopis1 + " ( druh=" + p_druh + " )" + "\r\n" + "\r\n";
                    fvvv += "Poplatník " + p_vs + " nemá žiaden záznam v tabuľke " + lpopis + "\r\n" + "\r\n";
                    fvvv += "Je nutné opraviť chybné údaje alebo zadať prázdny druh platby.";
                    OZT1("Oprav chybné údaje alebo zadaj prázdny druh platby", fvvv);
                    return -1;
                }
                // With exactly one row, its amount and PC decide the outcome. With several rows,
                // or when a single row matches neither PC nor amount, control falls through to the
                // PC-specific query below.
                if (rel_upozor.RecCount == 1)
                {
                    // With p_zmena set, the prescribed amount column is compared; otherwise the
                    // remaining balance is compared. Druh "4" switches columns at year 2013, so
                    // for DbYear "2012" it reads urokcelkom or urokzvysok.
                    if (p_zmena)
                    {
                        if (p_druh == "4")
                        {
                            if ((Val(DbYear)) >= 2013)
                            {
                                nOK = rel_upozor.FIELDGET(ColumnSymbols._sumapen);
                            }
                            else
                            {
                                nOK = rel_upozor.FIELDGET(ColumnSymbols._urokcelkom);
                            }
                        }
                        else if (p_druh == "7")
                        {
                            nOK = rel_upozor.FIELDGET(ColumnSymbols._sumapen);
                        }
                        else if (p_druh == "8")
                        {
                            nOK = rel_upozor.FIELDGET(ColumnSymbols._pokuta);
                        }
                        else if (p_druh == "9")
                        {
                            nOK = rel_upozor.FIELDGET(ColumnSymbols._nedopl);
                        }
                        else if (p_druh == "3")
                        {
                            nOK = rel_upozor.FIELDGET(ColumnSymbols._dovpredpis);
                        }
                    }
                    else
                    {
                        if (p_druh == "4")
                        {
                            if ((Val(DbYear)) >= 2013)
                            {
                                nOK = rel_upozor.FIELDGET(ColumnSymbols._zvysok);
                            }
                            else
                            {
                                nOK = rel_upozor.FIELDGET(ColumnSymbols._urokzvysok);
                            }
                        }
                        else
                        {
                            nOK = rel_upozor.FIELDGET(ColumnSymbols._zvysok);
                        }
                    }
                    // Only druh "9" and "3" supply a year and a trimmed description. A NIL field
                    // becomes an empty string, so the cast never sees NIL.
                    if ((p_druh == "9") || (p_druh == "3"))
                    {
                        n_rok = !IsNil(rel_upozor.FIELDGET(ColumnSymbols._rok)) ? (String)rel_upozor.FIELDGET(ColumnSymbols._rok) : "";
                        lpopis_str = !IsNil(rel_upozor.FIELDGET(ColumnSymbols._popis)) ? AllTrim((String)rel_upozor.FIELDGET(ColumnSymbols._popis)) : "";
                    }
                    // The result is stored in the local copy of argument 12, and the finally block
                    // then publishes it to the caller.
                    pPopisNedoplatku = SpecUpravaPopisu(p_druh, lformat, n_rok, lskratka, lpopis_str, p_zmena);
                    // PC is formatted as trimmed text, so it matches p_vs1 only if p_vs1 is the
                    // same trimmed string, for example "5" and not " 5".
                    pc = AllTrim(Str(rel_upozor.FIELDGET(ColumnSymbols._rodcis1)));
                    rel_upozor.Close();
                    // Here the amount is compared directly as numbers, unlike the later branch,
                    // which compares the values formatted to two decimals.
                    if ((pc) == (p_vs1) && nOK == p_suma)
                    {
                        return 999;
                    }
                    else if ((pc) != (p_vs1) && nOK == p_suma)
                    {
                        // The text switches between the remaining balance and the prescribed
                        // amount according to p_zmena, matching the column read above.
                        fvvv = "Poplatník " + p_vs + " má v tabuľke " + lpopis + " jeden záznam " + (!p_zmena ? "so zvyškom" : "s predpisom") + " rovným zadanej sume " + AllTrim(Str(p_suma, 15, 2)) + "\r\n";
                        fvvv += ", ale jeho poradové číslo PC=" + pc + " sa nezhoduje so zadaným PC=" + p_vs1 + "." + "\r\n" + "\r\n";
                        fvvv += "Je nutné opraviť PC alebo zadať prázdny druh platby.";
                        OZT1("Oprav PC alebo zadaj prázdny druh platby", fvvv);
                        return -1;
                    }
                    else if ((pc) == (p_vs1) && nOK != p_suma)
                    {
                        fvvv = "Poplatník " + p_vs + " má v tabuľke " + lpopis + " jeden záznam" + "\r\n";
                        fvvv += "s poradovým číslom PC=" + pc + " zhodným so zadaným PC=" + p_vs1 + "\r\n";
                        fvvv += " ale jeho " + (!p_zmena ? "zvyšok " : "predpis ") + AllTrim(Str(nOK, 15, 2)) + " sa nezhoduje so zadanou sumou " + AllTrim(Str(p_suma, 15, 2)) + "\r\n\r\n";
                        fvvv += " Yes - záznam sa zapíše s druhom platby " + p_druh + "\r\n";
                        fvvv += " NO - treba opraviť sumu alebo zadať prázdny druh platby a opakovať zápis";
                        // A matching PC with a different amount is left to the user: declining
                        // returns -1 and confirming returns 999.
                        if (!OznamOtazka("Chceš naozaj zapísať túto sumu ?", fvvv))
                        {
                            return -1;
                        }
                        else
                        {
                            return 999;
                        }
                    }
                }
                // The reader is closed again here because this point is reached both after the
                // single-row branch and when several rows were found.
                rel_upozor.Close();
                // For years that sort before "2011" the a_rok filter is left out. The ordinal
                // comparison gives the right order only for four-digit year strings, so "2010" is
                // unfiltered and "2011" is filtered.
                spoj = "select * from " + ldruh + " where " + (String.CompareOrdinal(DbYear, "2011") < 0 ? "" : ("a_rok='" + DbYear + "' and ")) + "rodcis=" + SqlNumber(p_vs) + " and ks='" + SqlText(lkspopl) + "'";
                // Adding rodcis1 narrows the query to the record with the given PC, so an empty
                // result means that PC does not exist for this payer.
                spoj += " and rodcis1=" + SqlNumber(p_vs1);
                rel_upozor = new SQLSelect(SQLO(spoj), spojenie1);
                rel_upozor.Execute();
                if (rel_upozor.Status != null)
                {
                    rel_upozor.ErrInfo.ShowErrorMsg();
                    rel_upozor = null;
                    return -1;
                }
                if (rel_upozor.BoF && rel_upozor.EoF)
                {
                    rel_upozor.Close();
                    fvvv = "Úhrada " + lpopis1 + " ( druh=" + p_druh + " )" + "\r\n" + "\r\n";
                    fvvv += "Poplatník " + p_vs + " nemá záznam PC=" + p_vs1 + " v tabuľke " + lpopis + "\r\n" + "\r\n";
                    fvvv += "Je nutné opraviť chybné údaje alebo zadať prázdny druh platby.";
                    OZT1("Oprav chybné údaje alebo zadaj prázdny druh platby", fvvv);
                    return -1;
                }
                // The year and description are read from the PC-specific row here, so
                // SpecUpravaPopisu gets values from the record actually chosen.
                if (p_druh == "9" || p_druh == "3")
                {
                    n_rok = !IsNil(rel_upozor.FIELDGET(ColumnSymbols._rok)) ? (string)rel_upozor.FIELDGET(ColumnSymbols._rok) : "";
                    lpopis_str = !IsNil(rel_upozor.FIELDGET(ColumnSymbols._popis)) ? AllTrim((string)rel_upozor.FIELDGET(ColumnSymbols._popis)) : "";
                }
                pPopisNedoplatku = SpecUpravaPopisu(p_druh, lformat, n_rok, lskratka, lpopis_str, p_zmena);
                fvvv = "Úhrada " + lpopis1 + " ( druh=" + p_druh + " )" + "\r\n" + "\r\n";
                // The column chosen from p_druh and p_zmena follows the same mapping as the
                // single-row branch.
                if (p_zmena)
                {
                    if (p_druh == "4")
                    {
                        if ((Val(DbYear)) >= 2013)
                        {
                            nOK2 = rel_upozor.FIELDGET(ColumnSymbols._sumapen);
                        }
                        else
                        {
                            nOK2 = rel_upozor.FIELDGET(ColumnSymbols._urokcelkom);
                        }
                    }
                    else if (p_druh == "7")
                    {
                        nOK2 = rel_upozor.FIELDGET(ColumnSymbols._sumapen);
                    }
                    else if (p_druh == "8")
                    {
                        nOK2 = rel_upozor.FIELDGET(ColumnSymbols._pokuta);
                    }
                    else if (p_druh == "9")
                    {
                        nOK2 = rel_upozor.FIELDGET(ColumnSymbols._nedopl);
                    }
                    else if (p_druh == "3")
                    {
                        nOK2 = rel_upozor.FIELDGET(ColumnSymbols._dovpredpis);
                    }
                    rel_upozor.Close();
                    // Both amounts are formatted with 15 width and 2 decimals before comparing, so
                    // values that differ only past the second decimal count as equal.
                    if ((Str(nOK2, 15, 2)) != (Str(p_suma, 15, 2)))
                    {
                        fvvv += "Poplatník " + p_vs + " nemá záznam PC=" + p_vs1 + " v tabuľke " + lpopis + " v poplatku " + lformat;
                        fvvv += " s predpisom rovnajúcim sa zadanej sume " + AllTrim(Str(p_suma, 15, 2)) + "\r\n\r\n";
                        fvvv += " Yes - záznam sa zapíše s druhom platby " + p_druh + "\r\n";
                        fvvv += " NO - treba opraviť sumu alebo zadať prázdny druh platby a opakovať zápis";
                        if (!OznamOtazka("Chceš naozaj zapísať túto sumu ?", fvvv))
                        {
                            return -1;
                        }
                    }
                    // With p_zmena set, the result is 999 unless the user declined the mismatch
                    // prompt.
                    return 999;
                }
                else if (p_druh == "3" && rel_upozor.FIELDGET(ColumnSymbols._dovpredpis) == 0 && Left((string)p_ksuct, 3) == "379")
                {
                    // With druh "3", zero dovpredpis and a p_ksuct beginning with "379", the
                    // amount check is skipped and the method falls through to accept.
                    rel_upozor.Close();
                }
                else
                {
                    // Without p_zmena the remaining balance is compared, with the same 2013 switch
                    // for druh "4".
                    if (p_druh == "4")
                    {
                        if ((Val(DbYear)) >= 2013)
                        {
                            nOK2 = rel_upozor.FIELDGET(ColumnSymbols._zvysok);
                        }
                        else
                        {
                            nOK2 = rel_upozor.FIELDGET(ColumnSymbols._urokzvysok);
                        }
                    }
                    else
                    {
                        nOK2 = rel_upozor.FIELDGET(ColumnSymbols._zvysok);
                    }
                    rel_upozor.Close();
                    if ((Str(nOK2, 15, 2)) != (Str(p_suma, 15, 2)))
                    {
                        fvvv += "Poplatník " + p_vs + " nemá záznam PC=" + p_vs1 + " v tabuľke " + lpopis + " v poplatku " + lformat;
                        fvvv += " so zvyškom rovnajúcim sa zadanej sume " + AllTrim(Str(p_suma, 15, 2)) + "\r\n\r\n";
                        fvvv += " Yes - záznam sa zapíše s druhom platby " + p_druh + "\r\n";
                        fvvv += " NO - treba opraviť sumu alebo zadať prázdny druh platby a opakovať zápis";
                        if (!OznamOtazka("Chceš naozaj zapísať túto sumu ?", fvvv))
                        {
                            return -1;
                        }
                    }
                }
                // Every path that reaches this point accepts the entry: either the amounts agreed
                // or the user confirmed the difference.
                return 999;
            }
            finally
            {
                // The write-back stands in for a by-reference parameter. It runs on every return,
                // including early ones, and copies the original argument back when
                // SpecUpravaPopisu was never reached. If fewer than 13 arguments were passed,
                // nothing is written.
                if (argCount >= 13)
                {
                    _args[12] = pPopisNedoplatku;
                }
            }
        }

        /// <summary>
        /// Doubling each single quote keeps the value inside a quoted SQL literal, so a'b becomes
        /// a''b.
        /// </summary>
        private static string SqlText(__Usual value)
        {
            return StrTran(AsString(value), "'", "''");
        }

        /// <summary>
        /// The value is trimmed, parsed with Val and reformatted with no decimals, so " 123 "
        /// becomes "123". Text that Val cannot parse yields "0", which keeps the spliced text
        /// numeric.
        /// </summary>
        private static string SqlNumber(__Usual value)
        {
            return AllTrim(Str(Val(AllTrim(AsString(value))), 20, 0));
        }
    }
}
