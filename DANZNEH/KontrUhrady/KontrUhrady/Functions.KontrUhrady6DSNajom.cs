/*
 * Checks a payment entry for rent, the GO fund or water/sewage against the payer's installment
 * schedule in the splatky table and decides whether the entry may be saved. The account text picks
 * a category code, which then filters the query by payer, category and ks. The user is asked to
 * confirm when the payer has no schedule, or when the amount matches none of the schedule's
 * installment columns. The result is -1 for an error or a refusal, 999 when p_zmena is set, and
 * otherwise the numeric category code. The chosen code and description are written back into the
 * argument array in the finally block.
 */
#pragma warning disable 1591

#region Using directives
using System;
using XSharp;
using XSharp.Internal;
using VO;
using Core = XSharp.Core.Functions;
using RT = XSharp.RT.Functions;
#endregion

namespace KontrUhrady
{
    public static partial class Functions
    {
        /// <summary>Funkcia, ktora pri zapise uhrady za najomne, GO fond alebo vodne/stocne skontroluje poplatnikov splatkovy kalendar.
        /// Ak poplatnik nema splatkovy kalendar alebo v nom nie je splatka so zadanou sumou, spyta sa ci sa ma pokracovat v zapise.
        /// </summary>
        [ClipperCallingConvention(new string[] { "p_vs", "p_vs1", "p_druh", "p_ksuct", "p_suma", "p_zmena", "lskratka", "lkspopl", "lformat", "rok", "pPopisNedoplatku" })]
        public static __Usual KontrUhrady6DSNajom(params __Usual[] args)
        {
            // Missing trailing arguments default to NIL, so callers may pass fewer than eleven
            // values; index 6 and index 9 are never read here.
            int n_pocet = args == null ? 0 : args.Length;
            __Usual p_vs = n_pocet > 0 ? args[0] : __Usual._NIL;
            __Usual p_vs1 = n_pocet > 1 ? args[1] : __Usual._NIL;
            __Usual p_druh = n_pocet > 2 ? args[2] : __Usual._NIL;
            __Usual p_ksuct = n_pocet > 3 ? args[3] : __Usual._NIL;
            __Usual p_suma = n_pocet > 4 ? args[4] : __Usual._NIL;
            __Usual p_zmena = n_pocet > 5 ? args[5] : __Usual._NIL;
            __Usual lkspopl = n_pocet > 7 ? args[7] : __Usual._NIL;
            __Usual lformat = n_pocet > 8 ? args[8] : __Usual._NIL;
            __Usual pPopisNedoplatku = n_pocet > 10 ? args[10] : __Usual._NIL;

            string c_top15;
            string c_info_okno;
            string c_drupop;
            bool l_suma = false;
            SQLSelect d4;

            try
            {
                c_top15 = "";
                c_info_okno = "";
                c_drupop = "";
                // Matching is a case-insensitive substring search on the account text, tested in
                // this order. For example "Náj.kra 2" lowers to contain "náj.kra", giving code
                // "11". If no pattern matches, p_vs1 keeps the caller's value and c_drupop stays
                // empty in the messages.
                if (Core.At("náj.kra", Core.Lower((string)p_ksuct)) != 0)
                {
                    p_vs1 = "11";
                    c_drupop = "Nájomné";
                }
                else
                if (Core.At("fond", Core.Lower((string)p_ksuct)) != 0)
                {
                    p_vs1 = "12";
                    c_drupop = "GOfond";
                }
                else
                if (Core.At("vod.sto", Core.Lower((string)p_ksuct)) != 0)
                {
                    p_vs1 = "13";
                    c_drupop = "Vodné/stočné";
                }

                // The year filter is applied only from 2011 on. An ordinal compare of four-digit
                // years orders them like numbers, so "2010" gives "1=1" (no filter) and "2012"
                // gives "a_rok='2012'".
                c_top15 = "select * from " + DBPOPL1 + ".dbo.splatky where " + (string.CompareOrdinal(DbYear, "2011") < 0 ? "1=1" : "a_rok='" + DbYear + "'");
                // Every value goes through SqlLiteral, so a quote inside a value is doubled rather
                // than ending the literal.
                c_top15 += " and rodcis=" + SqlLiteral(p_vs) + " and pov_rodcis=" + SqlLiteral(p_vs1) + " and ks=" + SqlLiteral(lkspopl);

                // The query runs on the spojenie1 connection; its status is checked before any row
                // is read.
                d4 = new SQLSelect(SQLO(c_top15), new __Usual(spojenie1));
                d4.Execute();

                // A non-NIL status means the select failed; the error is shown and -1 tells the
                // caller not to save.
                if (!RT.IsNil(d4.Status))      // t.j. vznikla nejaka chyba
                {
                    RT.Send(d4.ErrInfo, "ShowErrorMsg");
                    d4 = null;
                    return -1;
                }

                // Both BoF and EoF true means the result set is empty, so the payer has no
                // schedule row for this category and ks.
                if ((bool)d4.BoF && (bool)d4.EoF)   // nemal vytvoreny splatkovy kalendar
                {
                    d4.Close();
                    c_info_okno = "Poplatník " + (string)p_vs + " nemá žiaden záznam v splátkovom kalendári pre " + c_drupop + "\r\n" + "\r\n";
                    c_info_okno += "Chceš napriek tomu zapísať úhradu?";

                    if (!(bool)OznamOtazka("Chceš pokračovať v zápise ?", c_info_okno))
                    {
                        d4.Close();
                        return -1;
                    }
                    // On confirmation the category code is returned as a number, e.g. "12" becomes
                    // 12.
                    return RT.Val((string)p_vs1);
                }
                else
                {
                    // An empty payment type skips the amount check entirely and accepts the entry.
                    if (RT.Empty(p_druh))   // prazdny druh, nebude testovat sk
                    {
                        d4.Close();
                        return RT.Val((string)p_vs1);
                    }
                    // When p_zmena is set the amount is not checked; 999 is returned instead of
                    // the category code.
                    if ((bool)p_zmena)
                    {
                        d4.Close();
                        return 999;
                    }

                    // Only the current (first) row is compared. The amount is checked against
                    // splzvysok and then splzvys1 through splzvys13, fourteen columns in all. Both
                    // sides are formatted as 15-wide text with two decimals, so 45.5 and 45.50
                    // count as equal. Any single match leaves l_suma false.
                    if (RT.Str(d4.FIELDGET(ColumnSymbols._splzvysok), 15, 2) != RT.Str(p_suma, 15, 2))
                    {
                        if (RT.Str(d4.FIELDGET(ColumnSymbols._splzvys1), 15, 2) != RT.Str(p_suma, 15, 2))
                        {
                            if (RT.Str(d4.FIELDGET(ColumnSymbols._splzvys2), 15, 2) != RT.Str(p_suma, 15, 2))
                            {
                                if (RT.Str(d4.FIELDGET(ColumnSymbols._splzvys3), 15, 2) != RT.Str(p_suma, 15, 2))
                                {
                                    if (RT.Str(d4.FIELDGET(ColumnSymbols._splzvys4), 15, 2) != RT.Str(p_suma, 15, 2))
                                    {
                                        if (RT.Str(d4.FIELDGET(ColumnSymbols._splzvys5), 15, 2) != RT.Str(p_suma, 15, 2))
                                        {
                                            if (RT.Str(d4.FIELDGET(ColumnSymbols._splzvys6), 15, 2) != RT.Str(p_suma, 15, 2))
                                            {
                                                if (RT.Str(d4.FIELDGET(ColumnSymbols._splzvys7), 15, 2) != RT.Str(p_suma, 15, 2))
                                                {
                                                    if (RT.Str(d4.FIELDGET(ColumnSymbols._splzvys8), 15, 2) != RT.Str(p_suma, 15, 2))
                                                    {
                                                        if (RT.Str(d4.FIELDGET(ColumnSymbols._splzvys9), 15, 2) != RT.Str(p_suma, 15, 2))
                                                        {
                                                            if (RT.Str(d4.FIELDGET(ColumnSymbols._splzvys10), 15, 2) != RT.Str(p_suma, 15, 2))
                                                            {
                                                                if (RT.Str(d4.FIELDGET(ColumnSymbols._splzvys11), 15, 2) != RT.Str(p_suma, 15, 2))
                                                                {
                                                                    if (RT.Str(d4.FIELDGET(ColumnSymbols._splzvys12), 15, 2) != RT.Str(p_suma, 15, 2))
                                                                    {
                                                                        if (RT.Str(d4.FIELDGET(ColumnSymbols._splzvys13), 15, 2) != RT.Str(p_suma, 15, 2))
                                                                        {
                                                                            // Reached only when all fourteen columns differ from
                                                                            // the entered amount.
                                                                            l_suma = true;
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

                    // A mismatch lets the user either accept the entry as payment type 6 or go
                    // back and correct it.
                    if (l_suma)      // ina suma ako v splatkovom kalendari
                    {
                        d4.Close();
                        c_info_okno = "Poplatník " + (string)p_vs + " má splatkový kalendár pre " + c_drupop + " ale ";
                        c_info_okno += " nemá v splátkovom kalendári splátku so zadanou sumou " + Core.AllTrim(RT.Str(p_suma, 15, 2)) + "\r\n" + "\r\n";
                        c_info_okno += " Yes - záznam sa zapíše s druhom platby 6" + "\r\n";
                        c_info_okno += " NO - treba opraviť sumu alebo zadať prázdny druh platby a opakovať zápis";

                        if ((bool)OznamOtazka("Chceš pokračovať v zápise ?", c_info_okno))
                        {
                            // The description is rebuilt for type 6 and reaches the caller through
                            // args[10] in the finally block.
                            pPopisNedoplatku = SpecUpravaPopisu("6", lformat, "", "", "", p_zmena);
                            return RT.Val((string)p_vs1);
                        }
                        else
                        {
                            return -1; //cancel
                        }
                    }
                    else     //uhrada je v poriadku
                    {
                        d4.Close();
                        pPopisNedoplatku = SpecUpravaPopisu("6", lformat, "", "", "", p_zmena);
                    }
                    // A matching amount also ends here with the category code, after the type-6
                    // description has been set.
                    return RT.Val((string)p_vs1);
                }
            }
            finally
            {
                // The finally block runs on every return, including -1 and 999. It copies the
                // possibly reassigned category code and description back into the caller's array,
                // so by-reference arguments see them. Each slot is written only if the caller
                // supplied it.
                if (n_pocet >= 2)
                {
                    args[1] = p_vs1;
                    if (n_pocet >= 11)
                    {
                        args[10] = pPopisNedoplatku;
                    }
                }
            }
        }

        /// <summary>
        /// Converts the value to text, turning a null into an empty string, and wraps it in single
        /// quotes so that it can be placed directly into the WHERE clause. For example, ab'c
        /// becomes 'ab''c'.
        /// </summary>
        private static string SqlLiteral(__Usual value)
        {
            string text = RT.AsString(value) ?? "";
            return "'" + text.Replace("'", "''") + "'";
        }
    }
}

#pragma warning restore 1591
