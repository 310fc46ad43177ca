/*
 * Validates a payer for a payment record against the fee database of a given year. If the payer
 * passes, it returns the payer's name, address and type through the caller's argument array.
 * hladaj_EVIDPOPL first reads the fee database name from paramsam and maps the payment symbol to
 * an internal symbol through KSPOPL. It then checks EVIDPOPL, the table for payment kinds 7 to 9,
 * CISPRISTUP and E_SKRATKA in that order, returning -1 at most failures. It returns 999 when all
 * checks pass and 998 when the user accepts an unknown payer, and every query runs on the
 * connection kept in spojenie1.
 */
using XSharp;
using XSharp.Internal;
using VO;
using static XSharp.Core.Functions;
using static XSharp.RT.Functions;

namespace KontrUhrady
{
    public static partial class Functions
    {
        public static __Array auDataUhr;
        public static int G_RODCIS_UHR;
        public static object oInfoBrowserUhr;
        /// <summary>
        /// Holds the connection passed as the fourth argument of hladaj_EVIDPOPL; each call
        /// overwrites it and every query in that call uses it, so afterwards it keeps the last
        /// caller's connection.
        /// </summary>
        public static object spojenie1;

        /// <summary>
        /// Command IDs of the context menu and of its item; the item ID is the menu ID plus one.
        /// </summary>
        public const int IDM_ContextMenuUhr_Menu_Aj_zaplatený_predpis_ID = 17298;
        public const int IDM_ContextMenuUhr_Menu_ID = 17297;

        /// <summary>
        /// Arguments arrive by position in the order of this name list; those at indexes 4 to 9, 11
        /// and 12 act as outputs and are copied back into the array in the finally block.
        /// </summary>
        [ClipperCallingConvention(new string[] { "pksm", "KSneh", "prok", "pspojenie", "lPODNIKm", "lPODNIK3m", "lPODNIK4m", "lvarsymm", "ldruhm", "ldruhpopm", "lpcm", "lFYZICKA", "lpoznamkam" })]
        public static __Usual hladaj_EVIDPOPL(params __Usual[] args)
        {
            // count decides which outputs are written back; a caller passing fewer than five
            // arguments gets none of them.
            int count = args == null ? 0 : args.Length;
            // Missing trailing arguments become NIL through GetArg instead of raising an index
            // error.
            __Usual pksm = GetArg(args, 0);
            __Usual KSneh = GetArg(args, 1);
            __Usual prok = GetArg(args, 2);
            __Usual pspojenie = GetArg(args, 3);
            __Usual lPODNIKm = GetArg(args, 4);
            __Usual lPODNIK3m = GetArg(args, 5);
            __Usual lPODNIK4m = GetArg(args, 6);
            __Usual rodcis = GetArg(args, 7);
            __Usual ldruhm = GetArg(args, 8);
            __Usual ldruhpopm = GetArg(args, 9);
            __Usual lpcm = GetArg(args, 10);
            __Usual lFYZICKA = GetArg(args, 11);
            __Usual lpoznamkam = GetArg(args, 12);

            SQLSelect sel;
            SQLSelect selPristup;
            string cSql = "";
            bool lPoplatTrz = false;
            string pocet = "";
            string cpom1 = "";
            string lDbPopl = "";

            try
            {
                // Loads the symbol list that the 2013 check below searches.
                PaymentSymbolsDzn2013 = (string)Nastav_G_KSUHRADYDZN2013();

                spojenie1 = __Usual.ToObject(pspojenie);
                // DbYear stays a string, and the tests against "2011" below compare ordinally,
                // which matches numeric order only for four-digit years.
                DbYear = (string)prok;

                // 27.5.2013 musim zistit databazu Popl
                cSql = "select hodnota from dbo.paramsam where kod='DBPOPL" + SqlEscape(DbYear) + "'";
                sel = new SQLSelect(SQLO(cSql), new __Usual(spojenie1));
                sel.Execute();
                // A non-NIL Status means the query failed, so the error is shown and -1 returned.
                if (!__Usual.__InexactEquals(sel.Status, new __Usual((object)null)))
                {
                    Send(sel.ErrInfo, "ShowErrorMsg");
                    sel = null;
                    return -1;
                }
                // BoF together with EoF marks an empty result, meaning no DBPOPL row exists for
                // this year.
                if ((bool)sel.BoF && (bool)sel.EoF)
                {
                    sel.Close();
                    OZT1("Upozornenie", "V PARAMSAM chýba PARAMETER DBPOPL" + DbYear);
                    return -1;
                }
                // lDbPopl becomes the database prefix of every later table reference; for a value
                // X the payer table is X.dbo.EVIDPOPL.
                lDbPopl = AllTrim((string)sel.FIELDGET(ColumnSymbols._hodnota));
                sel.Close();

                // tvorba KS na poplatnika
                cpom1 = " ";
                // Translates pksm into the internal symbol cpom1 by reading CISPOPL from KSPOPL
                // for this year.
                cpom1 = (string)SQLnajdi1("CISPOPL", "KSPOPL", "KS='" + SqlEscape((string)pksm) + "' and rok='" + SqlEscape(DbYear) + "'");
                // A miss is only reported; the method continues with an empty cpom1, which the
                // later lookups by KS then use.
                if (Empty(cpom1))
                {
                    OZT1("Chyba pri vyhladaní KSpopl", "KS='" + pksm + "' and rok='" + DbYear + "'");
                }
                else
                {
                    cpom1 = AllTrim(cpom1);
                }

                // 10.7.2013 musim v pripade 1.7.2013 testovat zlucenu tabulku kvoli PS
                if (Val(DbYear) >= 2013 && At(cpom1, PaymentSymbolsDzn2013) != 0)
                {
                    // From 2013 on, any symbol found inside PaymentSymbolsDzn2013 is replaced by
                    // 02, so every later lookup uses that symbol.
                    cpom1 = "02";
                }

                // Looks up the payer by the trimmed rodcis value in the year's EVIDPOPL table.
                cSql = "Select * from " + lDbPopl + ".dbo.EVIDPOPL where rodcis='" + SqlEscape(AllTrim((string)rodcis)) + "'";
                sel = new SQLSelect(SQLO(cSql), new __Usual(spojenie1));
                sel.Execute();
                if (!__Usual.__InexactEquals(sel.Status, new __Usual((object)null)))
                {
                    Send(sel.ErrInfo, "ShowErrorMsg");
                    return -1;
                }
                if ((bool)sel.EoF)
                {
                    TextBox box = new TextBox(__Usual._NIL, "EVIDENCIA UHRAD", "Poplatník " + AllTrim((string)rodcis) + " neexistuje v EVIDENCII POPLATNIKOV, zapísať ako neznámy ?");
                    // Yes/No buttons with a question mark icon
                    box.Type = 4 + 32;
                    // Show returns 6 for Yes; the outputs are then filled with a placeholder payer
                    // with code 99999, and 998 tells the caller the payer was accepted as unknown.
                    if (box.Show() == 6)
                    {
                        lPODNIKm = "Neznámy poplatník";
                        lPODNIK3m = " ";
                        lPODNIK4m = " ";
                        rodcis = "      99999";
                        lpoznamkam = " ";
                        lFYZICKA = true;
                        return 998;
                    }
                    // On No the payer field is blanked and the caller gets -1.
                    rodcis = " ";
                    return -1;
                }

                // Kinds 7, 8 and 9 each need a row in PENALE, POKUTY or NEDOPL for this payer and
                // symbol; the a_rok filter is added only from 2011 on, and the RODCIS1 filter only
                // when lpcm is non-zero.
                if (__Usual.__InexactEquals(ldruhm, "7"))
                {
                    if (Empty(SQLnajdi1(lDbPopl + ".dbo.PENALE", "RODCIS",
                        (string.CompareOrdinal(DbYear, "2011") < 0 ? "" : "a_rok='" + SqlEscape(DbYear) + "'") +
                        " and RODCIS=" + Str(sel.FIELDGET(ColumnSymbols._rodcis)) +
                        " and KS='" + SqlEscape(cpom1) + "'" +
                        (lpcm != 0 ? " and RODCIS1=" + Str(lpcm) : ""))))
                    {
                        OZT1("Poplatník " + AllTrim((string)rodcis) + " nemá v súbore PENALE záznam pre KS " + pksm + " /" + cpom1 + " " + (lpcm != 0 ? Str(lpcm, 1) : ""));
                        // On a miss the payer code becomes 99999 and both kind fields are blanked
                        // before -1 is returned.
                        rodcis = "     99999";
                        ldruhm = " ";
                        ldruhpopm = " ";
                        return -1;
                    }
                }
                if (__Usual.__InexactEquals(ldruhm, "8"))
                {
                    if (Empty(SQLnajdi1(lDbPopl + ".dbo.POKUTY", "RODCIS",
                        (string.CompareOrdinal(DbYear, "2011") < 0 ? "" : "a_rok='" + SqlEscape(DbYear) + "'") +
                        " and RODCIS=" + Str(sel.FIELDGET(ColumnSymbols._rodcis)) +
                        " and KS='" + SqlEscape(cpom1) + "'" +
                        (lpcm != 0 ? " and RODCIS1=" + Str(lpcm) : ""))))
                    {
                        OZT1("Poplatník " + AllTrim((string)rodcis) + " nemá v súbore POKUTA záznam pre KS " + pksm + " /" + cpom1 + " " + (lpcm != 0 ? Str(lpcm, 1) : ""));
                        rodcis = "     99999";
                        ldruhm = " ";
                        ldruhpopm = " ";
                        return -1;
                    }
                }
                if (__Usual.__InexactEquals(ldruhm, "9"))
                {
                    if (Empty(SQLnajdi1(lDbPopl + ".dbo.NEDOPL", "RODCIS",
                        (string.CompareOrdinal(DbYear, "2011") < 0 ? "" : "a_rok='" + SqlEscape(DbYear) + "'") +
                        " and RODCIS=" + Str(sel.FIELDGET(ColumnSymbols._rodcis)) +
                        " and KS='" + SqlEscape(cpom1) + "'" +
                        (lpcm != 0 ? " and RODCIS1=" + Str(lpcm) : ""))))
                    {
                        OZT1("Poplatník " + AllTrim((string)rodcis) + " nemá v súbore NEDOPL záznam pre KS " + pksm + " /" + cpom1 + " " + (lpcm != 0 ? Str(lpcm, 1) : ""));
                        rodcis = "     99999";
                        ldruhm = " ";
                        ldruhpopm = " ";
                        return -1;
                    }
                }

                // CISPRISTUP must contain the internal symbol, with the year filter applied under
                // the same 2011 rule as above.
                cSql = "Select * from " + lDbPopl + ".dbo.CISPRISTUP where " +
                    (string.CompareOrdinal(DbYear, "2011") < 0 ? "" : "a_rok='" + SqlEscape(DbYear) + "'");
                cSql = cSql + " and KSYMBOL='" + SqlEscape(cpom1) + "'";
                selPristup = new SQLSelect(SQLO(cSql), new __Usual(spojenie1));
                selPristup.Execute();

                if (!__Usual.__InexactEquals(selPristup.Status, new __Usual((object)null)))
                {
                    Send(selPristup.ErrInfo, "ShowErrorMsg");
                    OZT1("Chyba pri hladani v CISPRISTUP KSYMBOLu " + cpom1);
                    return -1;
                }

                // Here BoF alone is taken as the sign of an empty result.
                if ((bool)selPristup.BoF)
                {
                    OZT1("V CISPRISTUP nie je KSYMBOL " + cpom1);
                    selPristup.Close();
                    return -1;
                }

                // Both branches set lPoplatTrz when E_SKRATKA has a row for this payer and symbol;
                // the first compares the count as text with 0. Years after 2011 use a
                // year-suffixed table, so 2013 gives E_SKRATKA2013, while 2011 and earlier use
                // E_SKRATKA.
                if (__Usual.__InexactEquals(cpom1, KSneh))
                {
                    pocet = AllTrim(Str(SelectPocet1(lDbPopl + ".dbo.E_SKRATKA" + (string.CompareOrdinal(DbYear, "2011") <= 0 ? "" : DbYear),
                        "rodcis=" + Str(sel.FIELDGET(ColumnSymbols._rodcis)) + " and ks='" + SqlEscape(cpom1) + "'")));
                    if (pocet != "0")
                    {
                        lPoplatTrz = true;
                    }
                }
                else
                {
                    if (SelectPocet1(lDbPopl + ".dbo.E_SKRATKA" + (string.CompareOrdinal(DbYear, "2011") <= 0 ? "" : DbYear),
                        "rodcis=" + Str(sel.FIELDGET(ColumnSymbols._rodcis)) + " and ks='" + SqlEscape(cpom1) + "'") > 0)
                    {
                        lPoplatTrz = true;
                    }
                }

                selPristup.Close();
                // The test uses the rodcis value passed in, so an input of 99999 passes it even
                // without a record.
                if (!lPoplatTrz && AllTrim((string)rodcis) != "99999")
                {
                    OZT1("Poplatník " + AllTrim((string)rodcis) + " nemá založenú evidenciu " + AllTrim((string)pksm) + "/" + cpom1);
                    rodcis = "";
                    return -1;
                }

                // Surname with first name and the street are each cut to 30 characters; the third
                // line joins the psc and nazov columns.
                lPODNIKm = Left(AllTrim((string)sel.FIELDGET(ColumnSymbols._priezvisko)) + " " + AllTrim((string)sel.FIELDGET(ColumnSymbols._meno)), 30);

                lPODNIK3m = Left(AllTrim((string)sel.FIELDGET(ColumnSymbols._ulica)), 30);
                lPODNIK4m = AllTrim(Str(sel.FIELDGET(ColumnSymbols._psc))) + " " + AllTrim((string)sel.FIELDGET(ColumnSymbols._nazov));
                lpoznamkam = " ";

                // rodcis is returned as the record's value formatted to width 10 with no decimals.
                rodcis = Str(sel.FIELDGET(ColumnSymbols._rodcis), 10, 0);

                // lFYZICKA is true unless the prav column equals .T., so any other value counts as
                // true.
                lFYZICKA = !__Usual.__InexactEquals(sel.FIELDGET(ColumnSymbols._prav), ".T.");

                sel.Close();

                // 999 tells the caller the payer was found and passed every check.
                return 999;
            }
            finally
            {
                // This runs on every exit, including -1 returns and exceptions, so reset values
                // such as a blanked rodcis also reach the caller; the first four arguments and
                // lpcm at index 10 are never written back.
                if (count >= 5) args[4] = lPODNIKm;
                if (count >= 6) args[5] = lPODNIK3m;
                if (count >= 7) args[6] = lPODNIK4m;
                if (count >= 8) args[7] = rodcis;
                if (count >= 9) args[8] = ldruhm;
                if (count >= 10) args[9] = ldruhpopm;
                if (count >= 12) args[11] = lFYZICKA;
                if (count >= 13) args[12] = lpoznamkam;
            }
        }

        private static __Usual GetArg(__Usual[] args, int index)
        {
            // Returns NIL when the array is null or too short, so callers may omit trailing
            // arguments.
            return args != null && index < args.Length ? args[index] : __Usual._NIL;
        }

        private static string SqlEscape(string value)
        {
            // Doubles each single quote so the value can sit inside a quoted SQL literal; null
            // yields an empty string.
            return value == null ? "" : value.Replace("'", "''");
        }
    }
}
