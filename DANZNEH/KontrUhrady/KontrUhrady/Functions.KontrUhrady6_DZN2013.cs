/*
 * Checks a payment against a payer's installment schedule and returns a code the caller acts on.
 * It builds a SQL query on the splatky table for the payer (ks '02'), maps small installment
 * numbers to a tax kind chosen by lkspopl, and then tests whether the matching row exists and
 * carries the paid amount. It returns -1 for a database error, a missing row or a refused write,
 * 999 in edit mode, and the installment number otherwise. The finally block copies p_vs1 back into
 * args[1], so the caller receives the remapped value.
 */
using System.Globalization;
using XSharp;
using RT = XSharp.RT.Functions;
using Core = XSharp.Core.Functions;

namespace KontrUhrady
{
    public static partial class Functions
    {
        [XSharp.Internal.ClipperCallingConvention(new string[] { "p_vs", "p_vs1", "p_druh", "p_ksuct", "p_suma", "p_zmena", "lskratka", "lkspopl", "lformat", "rok", "pPopisNedoplatku" })]
        public static __Usual KontrUhrady6_DZN2013(params __Usual[] args)
        {
            // Captured before anything else so the finally block knows whether args has a slot 1
            // to write back into.
            int argCount = args == null ? 0 : args.Length;
            __Usual p_vs = Arg(args, 0);
            __Usual p_vs1 = Arg(args, 1);
            __Usual p_druh = Arg(args, 2);
            __Usual p_suma = Arg(args, 4);
            __Usual p_zmena = Arg(args, 5);
            __Usual lkspopl = Arg(args, 7);

            string lcSQL = "", lcOtazka = "", lcText = "";
            VO.SQLSelect oServerPoplSpl1 = null;
            try
            {
                // DbYear is compared as a string: before "2011" the a_rok filter is replaced by
                // 1=1, and from 2011 on only rows of that year match.
                lcSQL = "select * from " + DBPOPL1 + ".dbo.splatky where " + (RT.__StringCompare(DbYear, "2011") < 0 ? "1=1" : "a_rok='" + SqlText(DbYear) + "'");
                lcSQL += " and rodcis=" + SqlNumber(p_vs) + " and ks='02'";
                // Values below 5 are replaced according to lkspopl; for example "31" gives p_vs1
                // "2" and the dog-tax text. If lkspopl matches none of the four codes, p_vs1 and
                // lcText stay unchanged.
                if (RT.Val((string)p_vs1) < 5)
                {
                    if (__Usual.__InexactEquals(lkspopl, "02")) { p_vs1 = "1"; lcText = "dane z nehnuteľností"; }
                    else if (__Usual.__InexactEquals(lkspopl, "31")) { p_vs1 = "2"; lcText = "dane za psa"; }
                    else if (__Usual.__InexactEquals(lkspopl, "23")) { p_vs1 = "3"; lcText = "dane za automaty predajné"; }
                    else if (__Usual.__InexactEquals(lkspopl, "24")) { p_vs1 = "4"; lcText = "dane za automaty nevýherné"; }
                }
                lcSQL += " and pov_rodcis=" + SqlNumber(p_vs1);
                lcSQL += " order by pov_rodcis";
                // With an empty payment kind no query is run, and the possibly remapped
                // installment number is returned at once.
                if (RT.Empty(p_druh))
                {
                    return RT.Val((string)p_vs1);
                }
                oServerPoplSpl1 = new VO.SQLSelect(SQLO(lcSQL), new __Usual(spojenie1));
                oServerPoplSpl1.Execute();
                // Any Status other than NIL is treated as a failure.
                if (!__Usual.__InexactEquals(((VO.DataServer)oServerPoplSpl1).Status, new __Usual((object)null)))
                {
                    RT.Send(oServerPoplSpl1.ErrInfo, "ShowErrorMsg");
                    oServerPoplSpl1 = null;
                    return -1;
                }
                // BoF and EoF both being set means the query returned no rows.
                if ((bool)((VO.DataServer)oServerPoplSpl1).BoF && (bool)((VO.DataServer)oServerPoplSpl1).EoF)
                {
                    ((VO.DataServer)oServerPoplSpl1).Close();
                    lcOtazka = "Poplatník " + (string)p_vs + " nemá";
                    // Numbers up to 4 stand for a tax kind, so the message names the kind; higher
                    // numbers are installment numbers and are quoted in the message.
                    if (RT.Val((string)p_vs1) <= 4)
                    {
                        lcOtazka += " záznam v splátkach " + lcText + "\r\n\r\n";
                    }
                    else
                    {
                        lcOtazka += " v splátkach " + lcText + " záznam so zadaným č." + (string)p_vs1 + "\r\n" + "\r\n";
                    }
                    lcOtazka += "Je nutné opraviť chybné údaje alebo zadať prázdny druh platby.";
                    OZT1("Oprav chybné údaje alebo zadaj prázdny druh platby", lcOtazka);
                    return -1;
                }
                // In edit mode a matching row is enough, and the amounts are not compared.
                if ((bool)p_zmena)
                {
                    ((VO.DataServer)oServerPoplSpl1).Close();
                    return 999;
                }
                // Amounts are compared as Str(...,15,2) text, so both 12.5 and 12.50 become
                // "12.50" and match. The current row's five amount columns are checked.
                if (RT.Str(((VO.DataServer)oServerPoplSpl1).FIELDGET(ColumnSymbols._splzvysok), 15, 2) == RT.Str(p_suma, 15, 2) ||
                    RT.Str(((VO.DataServer)oServerPoplSpl1).FIELDGET(ColumnSymbols._splzvys1), 15, 2) == RT.Str(p_suma, 15, 2) ||
                    RT.Str(((VO.DataServer)oServerPoplSpl1).FIELDGET(ColumnSymbols._splzvys2), 15, 2) == RT.Str(p_suma, 15, 2) ||
                    RT.Str(((VO.DataServer)oServerPoplSpl1).FIELDGET(ColumnSymbols._splzvys3), 15, 2) == RT.Str(p_suma, 15, 2) ||
                    RT.Str(((VO.DataServer)oServerPoplSpl1).FIELDGET(ColumnSymbols._splzvys4), 15, 2) == RT.Str(p_suma, 15, 2))
                {
                    ((VO.DataServer)oServerPoplSpl1).Close();
                    return RT.Val((string)p_vs1);
                }
                ((VO.DataServer)oServerPoplSpl1).Close();
                lcOtazka = "Poplatník " + (string)p_vs;
                lcOtazka += " nemá v splátkovom kalendári " + lcText + " záznam so zadanou sumou " +
                    Core.AllTrim(RT.Str(p_suma, 15, 2));
                lcOtazka += "\r\n\r\n";
                lcOtazka += " Yes - záznam sa zapíše s druhom platby 6\r\n";
                lcOtazka += " NO - treba opraviť sumu alebo zadať prázdny druh platby a opakovať zápis";
                // Confirming returns the installment number, and declining returns -1, the same
                // code as the error paths.
                if ((bool)OznamOtazka("Chceš pokračovať v zápise ?", lcOtazka))
                {
                    return RT.Val((string)p_vs1);
                }
                return -1;
            }
            finally
            {
                if (argCount >= 2)
                {
                    // Runs on every return path, including the early ones, so the caller's
                    // argument always reflects the mapping.
                    args[1] = p_vs1;
                }
            }
        }

        /// <summary>
        /// Gives NIL for positions beyond the passed arguments, so trailing parameters may be
        /// omitted.
        /// </summary>
        private static __Usual Arg(__Usual[] args, int index)
        {
            return args != null && index < args.Length ? args[index] : __Usual._NIL;
        }
    }
}
