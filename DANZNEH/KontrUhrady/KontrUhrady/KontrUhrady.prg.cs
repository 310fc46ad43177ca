/*
 * Checks a payment entry against a payer's fee records in SQL Server tables and returns an outcome
 * code: -1 rejects the entry, 999 accepts it, and 998 accepts it after the user confirmed a sum
 * that is not in the installment plan. KontrUhrady6 first looks for an installment-plan row in
 * splatky. If there is none, it checks the fee table named by lformat, first by payer and then by
 * payer plus PC number. The two private helpers quote values and the table name before they are
 * put into the SQL text, and every query runs through SQLSelect on the shared connection
 * spojenie1. Most accepting paths build a description with SpecUpravaPopisu, which goes back to
 * the caller through the eleventh argument.
 */
using System;
using XSharp;
using XSharp.Internal;
using VO;
using static XSharp.Core.Functions;
using static XSharp.RT.Functions;

namespace KontrUhrady
{
    using global::System;
    using global::System.Collections.Generic;
    using global::System.Linq;
    using global::System.Runtime.CompilerServices;
    using global::System.Text;

    public static partial class Functions
    {
        /// <summary>
        /// The attribute lists the eleven positional parameter names, while the arguments
        /// themselves arrive as one untyped array.
        /// </summary>
        [ClipperCallingConvention(new string[] { "p_vs", "p_vs1", "p_druh", "p_ksuct", "p_suma", "p_zmena", "lskratka", "lkspopl", "lformat", "rok", "pPopisNedoplatku" })]
        public static __Usual KontrUhrady6(params __Usual[] @as)
        {
            // A null array counts as zero arguments, and any trailing argument that was not passed
            // becomes NIL. For example, a call with three arguments leaves p_ksuct through
            // pPopisNedoplatku as NIL.
            int pocet = @as == null ? 0 : @as.Length;
            var p_vs = pocet > 0 ? @as[0] : __Usual._NIL;
            var p_vs1 = pocet > 1 ? @as[1] : __Usual._NIL;
            var p_druh = pocet > 2 ? @as[2] : __Usual._NIL;
            var p_ksuct = pocet > 3 ? @as[3] : __Usual._NIL;
            var p_suma = pocet > 4 ? @as[4] : __Usual._NIL;
            var p_zmena = pocet > 5 ? @as[5] : __Usual._NIL;
            var lskratka = pocet > 6 ? @as[6] : __Usual._NIL;
            var lkspopl = pocet > 7 ? @as[7] : __Usual._NIL;
            var lformat = pocet > 8 ? @as[8] : __Usual._NIL;
            var rok = pocet > 9 ? @as[9] : __Usual._NIL;
            var pPopisNedoplatku = pocet > 10 ? @as[10] : __Usual._NIL;
           
            string qexpr = String.Empty;
            string upozornenie = String.Empty;
            string cislo_pc1 = String.Empty;
            // The block has no catch clause, so exceptions propagate to the caller, but only after
            // the finally block has written back the description.
            try
            {
                // This is a string comparison of the working year. Years before 2011 search
                // splatky with no year filter, and 2011 or later restricts the search to rows
                // whose a_rok equals DbYear.
                if (__StringCompare(DbYear, "2011") < 0)
                {
                    qexpr = "select * from " + DBPOPL1 + ".dbo.splatky where 1=1";
                }
                else
                {
                    qexpr = "select * from " + DBPOPL1 + ".dbo.splatky where a_rok='" + DbYear + "'";
                }
                // Payer, PC and lkspopl are each passed through KontrUhrady6Literal, which turns
                // them into single-quoted SQL string literals.
                qexpr += " and rodcis=" + KontrUhrady6Literal(p_vs) + " and pov_rodcis=" + KontrUhrady6Literal(p_vs1) + " and ks=" + KontrUhrady6Literal(lkspopl);
                var oServer1 = new SQLSelect(SQLO(qexpr), spojenie1);
                oServer1.Execute();
                // A non-NIL Status means the query failed, so the error is shown and the entry is
                // rejected.
                if (!IsNil(oServer1.Status))
                {
                    Send(oServer1.ErrInfo, "ShowErrorMsg");
                    oServer1 = null;                    
                    return -1;
                }
                // BoF and EoF are both true only when the result has no rows. That means there is
                // no installment plan, so the check falls back to the fee table named by lformat.
                if (oServer1.BoF == true && oServer1.EoF == true)//ak je DBF prazdny
                {
                    oServer1.Close();
                    qexpr = "select * from " + DBPOPL1 + ".dbo." + KontrUhrady6Tabulka(lformat) + " where rodcis=" + KontrUhrady6Literal(p_vs);
                    oServer1 = new SQLSelect(SQLO(qexpr), spojenie1);
                    oServer1.Execute();
                    if (!IsNil(oServer1.Status))
                    {
                        Send(oServer1.ErrInfo, "ShowErrorMsg");
                        oServer1 = null;
                        return -1;
                    }
                    if (oServer1.BoF == true && oServer1.EoF == true)
                    {
                        upozornenie = "Poplatník " + p_vs + " nemá záznam v poplatku " + lformat + "\r\n" + "\r\n";
                        upozornenie += "Je nutné opraviť chybné údaje alebo zadať prázdny druh platby.";
                        OZT1("Oprav chybné údaje alebo zadaj prázdny druh platby", upozornenie);
                        oServer1.Close();
                        return -1;
                    }
                    // In change mode, where p_zmena is true, this single-record shortcut is
                    // skipped.
                    if (!p_zmena)
                    {
                        // The shortcut applies only when there is exactly one row. With several
                        // rows, control falls through to the query that filters by PC.
                        if (oServer1.RecCount == 1)
                        {
                            cislo_pc1 = AllTrim(Str(oServer1.FIELDGET(ColumnSymbols._rodcis1)));
                            // The rodcis1 value is formatted with Str and trimmed before it is
                            // compared with p_vs1. The zvysp_dan value is compared with p_suma
                            // using inexact equality.
                            if (__Usual.__InexactEquals(cislo_pc1, p_vs1) && __Usual.__InexactEquals(oServer1.FIELDGET(ColumnSymbols._zvysp_dan), p_suma))
                            {
                                oServer1.Close();
                                // A value assigned to pPopisNedoplatku reaches the caller only
                                // through the write-back in the finally block.
                                pPopisNedoplatku = SpecUpravaPopisu("6", lformat, "", "", "", p_zmena);
                                return 999;
                            }
                            else if (__Usual.__InexactNotEquals(cislo_pc1, p_vs1) && __Usual.__InexactEquals(oServer1.FIELDGET(ColumnSymbols._zvysp_dan), p_suma))
                            {
                                upozornenie = "Poplatník " + p_vs + " má v poplatku " + lformat + " záznam";
                                upozornenie += " so zadanou sumou " + Str(p_suma, 15, 2);
                                upozornenie += ", ale jeho poradové číslo PC=" + cislo_pc1 + " sa nezhoduje so zadaným PC=" + p_vs1 + "." + "\r\n" + "\r\n";
                                upozornenie += "Je nutné opraviť PC alebo zadať prázdny druh platby.";
                                oServer1.Close();
                                OZT1("Oprav PC alebo zadaj prázdny druh platby", upozornenie);
                                return -1;
                            }
                        }
                    }

                    // Control reaches this point in change mode, when there are several rows, or
                    // when the single row's amount differs from p_suma.
                    oServer1.Close();
                    //nevymazavat a nepridavat rok zo systemoveho datumu
                    qexpr = "select * from " + DBPOPL1 + ".dbo." + KontrUhrady6Tabulka(lformat) + " where rodcis=" + KontrUhrady6Literal(p_vs) + " and rodcis1=" + KontrUhrady6Literal(p_vs1);
                    oServer1 = new SQLSelect(SQLO(qexpr), spojenie1);
                    oServer1.Execute();
                    if (!IsNil(oServer1.Status))
                    {
                        Send(oServer1.ErrInfo, "ShowErrorMsg");
                        oServer1 = null;
                        return -1;
                    }
                    if (oServer1.BoF == true && oServer1.EoF == true)
                    {
                        upozornenie = "Poplatník " + p_vs + " nemá záznam s PC=" + p_vs1 + " v poplatku " + lformat + "\r\n" + "\r\n";
                        upozornenie += "Je nutné opraviť chybné údaje alebo zadať prázdny druh platby.";
                        OZT1("Oprav chybné údaje alebo zadaj prázdny druh platby", upozornenie);
                        oServer1.Close();
                        return -1;
                    }
                    else if (p_zmena)
                    {
                        // Change mode accepts the entry once a matching PC row exists, without
                        // checking the amount and without setting a description.
                        oServer1.Close();
                        return 999;
                    }
                    else if (Str(oServer1.FIELDGET(ColumnSymbols._zvysp_dan), 15, 2) != Str(p_suma, 15, 2))
                    {
                        // The amounts are compared as Str(…, 15, 2) text, so values that format
                        // the same to two decimals count as equal. For example, 10 and 10.00
                        // match.
                        upozornenie = "Poplatník " + p_vs + " nemá záznam PC=" + p_vs1 + " v poplatku " + lformat;
                        upozornenie += " so zadanou sumou " + AllTrim(Str(p_suma, 15, 2)) + "\r\n\r\n";
                        upozornenie += " Yes - záznam sa zapíše s druhom platby 6\r\n";
                        upozornenie += " NO - treba opraviť sumu alebo zadať prázdny druh platby a opakovať zápis";
                        oServer1.Close();
                        // Answering No rejects the entry. Answering Yes accepts it with 999,
                        // unlike the installment branch, which returns 998 for the same kind of
                        // confirmation.
                        if (!OznamOtazka("Chceš pokračovať v zápise ?", upozornenie))
                        {
                            return -1;
                        }
                        else
                        {
                            pPopisNedoplatku = SpecUpravaPopisu("6", lformat, "", "", "", p_zmena);
                            return 999;
                        }
                    }
                    pPopisNedoplatku = SpecUpravaPopisu("6", lformat, "", "", "", p_zmena);
                    return 999;
                }
                else if (p_zmena)
                {
                    // Change mode accepts an existing installment plan without comparing any
                    // amounts.
                    oServer1.Close();
                    return 999;
                }
                else if (Str(oServer1.FIELDGET(ColumnSymbols._splzvysok), 15, 2) != Str(p_suma, 15, 2)
                    && Str(oServer1.FIELDGET(ColumnSymbols._splzvys1), 15, 2) != Str(p_suma, 15, 2)
                    && Str(oServer1.FIELDGET(ColumnSymbols._splzvys2), 15, 2) != Str(p_suma, 15, 2)
                    && Str(oServer1.FIELDGET(ColumnSymbols._splzvys3), 15, 2) != Str(p_suma, 15, 2)
                    && Str(oServer1.FIELDGET(ColumnSymbols._splzvys4), 15, 2) != Str(p_suma, 15, 2)
                    && Str(oServer1.FIELDGET(ColumnSymbols._splzvys5), 15, 2) != Str(p_suma, 15, 2)
                    && Str(oServer1.FIELDGET(ColumnSymbols._splzvys6), 15, 2) != Str(p_suma, 15, 2)
                    && Str(oServer1.FIELDGET(ColumnSymbols._splzvys7), 15, 2) != Str(p_suma, 15, 2)
                    && Str(oServer1.FIELDGET(ColumnSymbols._splzvys8), 15, 2) != Str(p_suma, 15, 2)
                    && Str(oServer1.FIELDGET(ColumnSymbols._splzvys9), 15, 2) != Str(p_suma, 15, 2)
                    && Str(oServer1.FIELDGET(ColumnSymbols._splzvys10), 15, 2) != Str(p_suma, 15, 2)
                    && Str(oServer1.FIELDGET(ColumnSymbols._splzvys11), 15, 2) != Str(p_suma, 15, 2)
                    && Str(oServer1.FIELDGET(ColumnSymbols._splzvys12), 15, 2) != Str(p_suma, 15, 2)
                    && Str(oServer1.FIELDGET(ColumnSymbols._splzvys13), 15, 2) != Str(p_suma, 15, 2))
                {
                    // This branch is reached only when p_suma matches neither the total splzvysok
                    // nor any of the thirteen splzvys1 to splzvys13 amounts. Matching any one of
                    // them skips to the plain acceptance at the end.
                    oServer1.Close();
                    upozornenie = "Poplatník " + p_vs + " má splatkový kalendár ale ";
                    upozornenie += " nemá v splátkovom kalendári " + lformat + " celkovú sumu ani splátku so zadanou sumou " + AllTrim(Str(p_suma, 15, 2)) + "\r\n" + "\r\n";
                    upozornenie += " Yes - záznam sa zapíše s druhom platby 6\r\n";
                    upozornenie += " NO - treba opraviť sumu alebo zadať prázdny druh platby a opakovať zápis";
                    if (OznamOtazka("Chceš pokračovať v zápise ?", upozornenie))
                    {
                        pPopisNedoplatku = SpecUpravaPopisu("6", lformat, "", "", "", p_zmena);
                        // The code 998 marks an entry that was accepted even though its sum was
                        // missing from the installment plan.
                        return 998;
                    }
                    return -1;
                }
                pPopisNedoplatku = SpecUpravaPopisu("6", lformat, "", "", "", p_zmena);
                return 999;
            }
            finally
            {
                // This runs on every return, including error paths. It writes the description into
                // the caller's array only when at least eleven arguments were passed. Paths that
                // did not assign a description write back the value that came in.
                if (pocet >= 11)
                    @as[10] = pPopisNedoplatku;
            }
        }

        /// <summary>
        /// The value is trimmed and wrapped in single quotes, with embedded quotes doubled. For
        /// example, " O'Hara " becomes 'O''Hara'.
        /// </summary>
        private static string KontrUhrady6Literal(__Usual hodnota)
        {
            return "'" + AllTrim(AsString(hodnota)).Replace("'", "''") + "'";
        }

        /// <summary>
        /// The table name is trimmed and wrapped in square brackets, with any closing bracket
        /// doubled. For example, "pop]x" becomes [pop]]x].
        /// </summary>
        private static string KontrUhrady6Tabulka(__Usual nazov)
        {
            return "[" + AllTrim(AsString(nazov)).Replace("]", "]]") + "]";
        }
    }
}
