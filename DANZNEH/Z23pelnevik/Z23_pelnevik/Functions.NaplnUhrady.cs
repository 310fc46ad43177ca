/*
 * Copies new payment records from the yearly SQL transaction tables into the payments table named
 * by G_DBUHRADY, taking only payments whose variable symbol matches an invoice number in a yearly
 * invoice table. Under the "Veldetia" version it runs only for the "STOCNE" format, a year from
 * 2012 on, and a G_ROK equal to today's year. Three nested loops choose the transaction year, the
 * invoice-table year and the invoice-number column, and one query runs for each combination. Each
 * returned row is buffered, looked up, inserted, journalled and committed one at a time, and any
 * failed insert rolls back and stops the run. The lines gathered in cRovnake are shown in an
 * InfoPanel at the end.
 */
using System;
using XSharp;
using XSharp.Internal;
using VO;
using static XSharp.Core.Functions;
using static XSharp.RT.Functions;
using static Global.Functions;
using static UTILDZN.Functions;

namespace Z23_pelnevik
{
    public static partial class Functions
    {
        [ClipperCallingConvention(new string[] { "pStart" })]
        public static __Usual NaplnUhrady(params __Usual[] x)
        {
            int __pcount = x == null ? 0 : x.Length;
            // pStart is NIL when the caller passes no argument, and only then is the "Žiadne nové
            // úhrady" message shown.
            var pStart = __pcount < 1 ? __Usual._NIL : x[0];
            int nMCPDC, od;
            string cRovnake;
            string cSqlRow;
            string cCFaktury;
            string cCFaktury3;
            string cDBf;
            string cPS;
            SQLSelect sqlPER;
            int cMaxRokSpati, cMCPDC, j, jj;
            int z, iRodCisPS, k;
            bool lPrenos;
            object oInfo;
            __Array a_varsymdc, a_iddc, a_datum, a_evcdc, a_suma, a_icodc, a_menodc, a_popisdc;
            // The empty then-branch means a passing condition simply continues, while other
            // versions skip the gate entirely.
            if (G_VERSION == "Veldetia")
            {
                if (Upper((string)G_FORMAT_BEZ_ROK[0]) == "STOCNE" && Val(G_ROK) >= 2012 && G_ROK == Right(DToC(Today()), 4))
                {
                }
                else
                {
                    return __Usual._NIL;
                }
            }

            cRovnake = "";
            cDBf = SubStr(G_DBUHRADY, 1, Len(G_DBUHRADY) - 4);
            cMaxRokSpati = 2012; // minimálny
            cMCPDC = (int)Val(G_ROK); // aktuálny

            // With G_ROK "2014", nMCPDC runs 2012 to 2014 and od runs from 2012 up to nMCPDC,
            // giving six year pairs; with four columns each, that is 24 queries.
            for (nMCPDC = cMaxRokSpati; nMCPDC <= cMCPDC; nMCPDC++)
            {
                for (od = cMaxRokSpati; od <= nMCPDC; od++)
                {
                    for (j = 1; j <= 4; j++)
                    {
                        // For j=1 the column is CFAKTURY, and for j=2..4 it is
                        // CFAKTURY1..CFAKTURY3.
                        if (j == 1)
                        {
                            cCFaktury = "";
                        }
                        else
                        {
                            cCFaktury = AllTrim(Str(j - 1));
                        }

                        // The filter is applied to trans_dc for year nMCPDC. The issue year is
                        // taken from characters 7-10 of DAT_VYS and must be at most od. DAT_VYS,
                        // parsed as dd.mm.yyyy (style 103), must also be on or after 10.04.2014.
                        // The remaining conditions are type F, DD starting "FO", objed starting
                        // "6" followed by G_INDKS[0], and VARSYM among the chosen invoice column
                        // of the od invoice table.
                        cSqlRow = "select * from " + SQL_UCTZDROJ + ".dbo.trans_dc" + AllTrim(Str(nMCPDC));
                        cSqlRow += " where idpar in (select IDVL from " + SQL_UCTZDROJ + ".dbo.predpisy ";
                        cSqlRow += " where substring(DAT_VYS,7,4)<='" + AllTrim(Str(od)) + "' and convert(datetime,DAT_VYS,103)>=convert(datetime,'10.04.2014',103)";
                        cSqlRow += " and typ='F' and left(DD,2)='FO'";
                        cSqlRow += " and left(ltrim(objed),1)='6' and substring(ltrim(objed),2,2)='" + (string)G_INDKS[0] + "'";
                        cSqlRow += " and ltrim(rtrim(VARSYM)) in (select rtrim(ltrim(CFAKTURY" + cCFaktury + ")) from " + (string)G_FORMAT_BEZ_ROK[0] + AllTrim(Str(od)) + "))";

                        // IDDC is excluded if it appears in any yearly payments table from 2012 to
                        // the current year, so a payment transferred under another year is not
                        // repeated.
                        for (k = cMaxRokSpati; k <= cMCPDC; k++)
                        {
                            cSqlRow += " and IDDC not in (select ID from " + cDBf + AllTrim(Str(k)) + ")";
                        }
                        sqlPER = new SQLSelect(cSqlRow, oSpojenie1); sqlPER.Execute();
                        // A failed select ends the run without the summary panel.
                        if (!(bool)ShowSelError_xide(false, false, sqlPER))
                        {
                            return __Usual._NIL;
                        }

                        // An empty result is not an error.
                        if ((bool)sqlPER.BoF && (bool)sqlPER.EoF)
                        {
                            sqlPER.Close();
                            // The "nothing new" exit fires only when the very last query (final
                            // year, od equal to it, fourth invoice column) is empty and nothing
                            // was transferred earlier; an empty result earlier just moves on,
                            // and otherwise the run falls through to the summary instead.
                            if (nMCPDC == cMCPDC && od == nMCPDC && j == 4 && Empty(cRovnake))
                            {
                                if (IsNil(pStart))
                                {
                                    OZT("Stočné", "Žiadne nové úhrady");
                                }

                                return __Usual._NIL;
                            }
                        }
                        else
                        {
                            // Rows are buffered into parallel arrays and the cursor is closed
                            // before any lookup or insert runs.
                            a_varsymdc = new __Array(new __Usual[0]);
                            a_iddc = new __Array(new __Usual[0]);
                            a_datum = new __Array(new __Usual[0]);
                            a_evcdc = new __Array(new __Usual[0]);
                            a_suma = new __Array(new __Usual[0]);
                            a_icodc = new __Array(new __Usual[0]);
                            a_menodc = new __Array(new __Usual[0]);
                            a_popisdc = new __Array(new __Usual[0]);
                            while (!(bool)sqlPER.EoF)
                            {
                                AAdd(a_varsymdc, sqlPER.FIELDGET(FormControlSymbols.VarSymbolDc));
                                AAdd(a_iddc, sqlPER.FIELDGET(FormControlSymbols.IdDc));
                                AAdd(a_datum, sqlPER.FIELDGET(FormControlSymbols._datum));
                                AAdd(a_evcdc, sqlPER.FIELDGET(FormControlSymbols.EvidenceDc));
                                AAdd(a_suma, sqlPER.FIELDGET(FormControlSymbols.Amount));
                                AAdd(a_icodc, sqlPER.FIELDGET(FormControlSymbols._icodc));
                                AAdd(a_menodc, sqlPER.FIELDGET(FormControlSymbols._menodc));
                                AAdd(a_popisdc, sqlPER.FIELDGET(FormControlSymbols._popisdc));
                                sqlPER.Skip();
                            }

                            sqlPER.Close();
                            for (z = 1; z <= Len(a_varsymdc); z++)
                            {
                                // RODCIS and PRAV are read from the same invoice table and column
                                // that matched, keyed by the trimmed variable symbol.
                                iRodCisPS = (int)SelectValueNumeric((string)G_FORMAT_BEZ_ROK[0] + AllTrim(Str(od)), "RODCIS", "rtrim(ltrim(cfaktury" + cCFaktury + "))='" + QuoteSql(AllTrim((string)a_varsymdc[z - 1])) + "'");
                                cCFaktury3 = (string)SelectValueString((string)G_FORMAT_BEZ_ROK[0] + AllTrim(Str(od)), "PRAV", "rtrim(ltrim(cfaktury" + cCFaktury + "))='" + QuoteSql(AllTrim((string)a_varsymdc[z - 1])) + "'");
                                // For an invoice table of the current year, RODCIS1 comes from
                                // that table and cPS is "6". For older years it comes from the
                                // NEDOPL row for this year, constant symbol, RODCIS and year od,
                                // and cPS is "9".
                                if (od == cMCPDC)
                                {
                                    jj = (int)SelectValueNumeric((string)G_FORMAT_BEZ_ROK[0] + AllTrim(Str(od)), "RODCIS1", "rtrim(ltrim(cfaktury" + cCFaktury + "))='" + QuoteSql(AllTrim((string)a_varsymdc[z - 1])) + "'");
                                    cPS = "6";
                                }
                                else
                                {
                                    jj = (int)SelectValueNumeric("NEDOPL", "RODCIS1", "A_ROK='" + G_ROK + "' and KS='" + G_KSYMBOL + "' and RODCIS=" + AllTrim(Str(iRodCisPS)) + " and ROK='" + AllTrim(Str(od)) + "'");
                                    cPS = "9";
                                }

                                // Values are positional, so their order must match the column
                                // order of the G_DBUHRADY table; the payment date is written into
                                // two columns.
                                cSqlRow = "insert into " + G_DBUHRADY + " Values (";
                                cSqlRow += "'" + QuoteSql(AsString(a_iddc[z - 1])) + "',";
                                cSqlRow += "'" + QuoteSql(AsString(a_datum[z - 1])) + "','" + QuoteSql(AsString(a_datum[z - 1])) + "','" + QuoteSql(AsString(a_evcdc[z - 1])) + "',";
                                cSqlRow += "'" + QuoteSql(AsString(a_varsymdc[z - 1])) + "','";
                                // The amount is formatted with two decimals and any comma is
                                // turned into a dot so SQL reads it as a number, e.g. "12,50"
                                // becomes 12.50.
                                cSqlRow += (string)(G_KSYMBOL + "'," + StrTran(AllTrim(Str(a_suma[z - 1], 14, 2)), ",", ".") + ",'" + QuoteSql(AsString(a_icodc[z - 1])) + "','");
                                cSqlRow += QuoteSql(AllTrim((string)a_menodc[z - 1])) + "','" + QuoteSql(AllTrim((string)a_popisdc[z - 1])) + " " + QuoteSql(AllTrim((string)a_evcdc[z - 1])) + "','";
                                cSqlRow += QuoteSql(cCFaktury3) + "','','N','DA','DaP','" + cPS + "',";
                                cSqlRow += AllTrim(Str(iRodCisPS, 5)) + ",' '," + AllTrim(Str(jj)) + ",0,0,0,'" + G_KSYMBOL + "'";
                                cSqlRow += ",''";
                                // For years from 2013 on, three more zero columns are appended.
                                if (Val(G_ROK) >= 2013)
                                {
                                    cSqlRow += ",0,0,0";
                                }

                                // The statement is wrapped as a by-reference value so
                                // Dopln_InsertIntoUhrady can extend it, and the result is read
                                // back from aDopln[0] before the closing parenthesis is added.
                                __Usual[] aDopln = new __Usual[] { new __Usual((__Usual)cSqlRow, true) };
                                Dopln_InsertIntoUhrady(aDopln);
                                cSqlRow = (string)aDopln[0];
                                cSqlRow += ")";
                                // On failure, rows committed in earlier iterations stay in place;
                                // only the current one is rolled back, and no summary is shown.
                                lPrenos = (bool)Send(oShellOkno, "StmtExec", cSqlRow);
                                if (!lPrenos)
                                {
                                    Send(oShellOkno, "Rollback");
                                    return __Usual._NIL;
                                }

                                // The journal entry and the summary line are recorded before the
                                // commit.
                                Send(oShellOkno, "P_Zurnal", a_iddc[z - 1], CCODE, iRodCisPS, "N", "P", "uhrady", 0);
                                // Each summary line holds the variable symbol, the name padded to
                                // 40 characters and the amount, then the same date twice for both
                                // date columns.
                                cRovnake += (string)(a_varsymdc[z - 1] + " " + leftJustify(a_menodc[z - 1], 40) + " " + Str(a_suma[z - 1], 14, 2) +
                " " + a_datum[z - 1] + " " + a_datum[z - 1] + "\r\n");
                                Send(oShellOkno, "Commit");
                            }
                        }
                    }
                }
            }

            // When nothing was transferred, no panel is shown.
            if (Empty(cRovnake))
            {
            }
            else
            {
                // The header and an 82-character dashed rule are placed above the collected lines.
                cRovnake = "Číslo fak. Názov                                    Suma           Dát.úhrady Dát.prevodu\r\n" +
          Replicate("-", 82) + "\r\n" +
          cRovnake;
                oInfo = new InfoPanel(oShellOkno); Send(oInfo, "napln", "Prenos úhrad faktúr", cRovnake); Send(oInfo, "show");
            }

            return __Usual._NIL;
        }

        private static string QuoteSql(string value)
        {
            // Doubles single quotes so the value stays inside a SQL string literal, and a null
            // becomes an empty string.
            return value == null ? "" : value.Replace("'", "''");
        }
    }
}
