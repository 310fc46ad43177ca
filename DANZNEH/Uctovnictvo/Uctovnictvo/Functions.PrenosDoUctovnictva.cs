/*
 * Records and updates monthly rows of dbo.PrenosDoUctovnictva by building SQL text and sending it
 * to oShellOkno, and totals payments from splatky for a ks. InsertWord adds a month's row with its
 * sum and ks values, and UpdateWord and UpdateWordPoplatok then find that row by month, optionally
 * with a ks, and add posted amounts to sumauct along with the voucher, date and description. Each
 * writing function executes one statement through StmtExec, then sends Rollback if the result is
 * false and commit otherwise. Text values pass through SqlText before going inside quotes. Numbers
 * are formatted with Str, and any decimal comma is replaced by a dot.
 */
using System;
using System.Linq;
using VO;
using XSharp;
using XSharp.Internal;

using Uctovnictvo;
using Global;
using UTILDZN;

using static XSharp.Core.Functions;
using static XSharp.RT.Functions;
using static UTILDZN.Functions;
using static Global.Functions;

namespace Uctovnictvo
{
    public static partial class Functions
    {
        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL literal; for example,
        /// a'b becomes a''b. A null value is returned as null.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? value : value.Replace("'", "''");
        }

        [ClipperCallingConvention(new string[] { "pmesiac", "psuma", "pks", "pkspopl", "ppopis" })]
        public static __Usual InsertWord(params __Usual[] k)
        {
            // Arguments arrive by position, in the order of the ClipperCallingConvention names. A
            // null array is made empty so that each missing parameter reads as NIL below.
            if (k == null)
            {
                k = Array.Empty<__Usual>();
            }
            __Usual pmesiac = k.Length < 1 ? __Usual._NIL : k[0];
            __Usual psuma = k.Length < 2 ? __Usual._NIL : k[1];
            __Usual pks = k.Length < 3 ? __Usual._NIL : k[2];
            __Usual pkspopl = k.Length < 4 ? __Usual._NIL : k[3];
            __Usual ppopis = k.Length < 5 ? __Usual._NIL : k[4];
            string lcsql = "";
            // The month is stored as quoted text; for example, a pmesiac of 3 becomes '3'.
            lcsql = "insert into dbo.PrenosDoUctovnictva values ('" + AllTrim(Str(pmesiac)) + "'";
            // Str with width 10 and 2 decimals, followed by AllTrim, turns 1234.5 into 1234.50. A
            // comma used as the decimal separator is replaced by a dot so that SQL reads the value
            // as a number.
            lcsql = lcsql + "," + StrTran(AllTrim(Str(psuma, 10, 2)), ",", ".");
            lcsql = lcsql + ",'" + SqlText(AllTrim((string)pks)) + "'";
            lcsql = lcsql + ",'" + SqlText(AllTrim((string)pkspopl)) + "'";
            lcsql = lcsql + ",'" + SqlText(AllTrim((string)ppopis)) + "'";
            // The VALUES list names no columns, so it must match the table's column order. After
            // the five given values come 0 and three empty strings.
            lcsql = lcsql + ",0,'','',''";
            lcsql = lcsql + ")";
            // The result of this single statement decides whether Rollback or commit follows. The
            // function returns NIL either way, so callers cannot tell which happened.
            __Usual usualbool3 = Send(oShellOkno, "StmtExec", lcsql);
            if (!(bool)usualbool3)
            {
                Send(oShellOkno, "Rollback");
            }
            else
            {
                Send(oShellOkno, "commit");
            }
            return __Usual._NIL;
        }

        [ClipperCallingConvention(new string[] { "kod", "ajmale", "ibavtxt" })]
        public static __Usual PARAMSAM(params __Usual[] k)
        {
            // Ignores all three named parameters and returns SQL_DATABAZA.
            return SQL_DATABAZA;
        }

        [ClipperCallingConvention(new string[] { "pmesiac", "psuma", "pevc", "pdatum", "ppopis", "prozdiel" })]
        public static __Usual UpdateWord(params __Usual[] k)
        {
            if (k == null)
            {
                k = Array.Empty<__Usual>();
            }
            __Usual pmesiac = k.Length < 1 ? __Usual._NIL : k[0];
            __Usual psuma = k.Length < 2 ? __Usual._NIL : k[1];
            __Usual pevc = k.Length < 3 ? __Usual._NIL : k[2];
            __Usual pdatum = k.Length < 4 ? __Usual._NIL : k[3];
            __Usual ppopis = k.Length < 5 ? __Usual._NIL : k[4];
            __Usual prozdiel = k.Length < 6 ? __Usual._NIL : k[5];
            string lcsql = "";
            // Finds the month's row id. The month is matched as quoted text, in the same form
            // InsertWord stores it.
            int num2 = (int)SelectValueNumeric("dbo.PrenosDoUctovnictva", "id", "mesiac='" + AllTrim(Str(pmesiac)) + "'");
            // When no row is found for the month, nothing is written.
            if (Empty(num2))
            {
                return __Usual._NIL;
            }
            if (IsNil(prozdiel))
            {
                lcsql = "update dbo.PrenosDoUctovnictva ";
                // Adds to the existing sumauct rather than replacing it, so repeated calls for one
                // month accumulate; for example, posting 100.00 and then 50.00 raises sumauct by
                // 150.00.
                lcsql = lcsql + "set sumauct=sumauct+" + StrTran(AllTrim(Str(psuma, 10, 2)), ",", ".");
                lcsql = lcsql + ",evc='" + SqlText(AllTrim((string)pevc)) + "'";
                lcsql = lcsql + ",datumuct='" + SqlText(AllTrim((string)pdatum)) + "'";
                lcsql = lcsql + ",popisuct='" + SqlText(AllTrim((string)ppopis)) + "'";
                // Under the Velrifen setting the row is chosen by month and a category from the
                // description text, not by the id found above: the month's first row of it, so
                // the posting lands once on the month.
                if (__StringEquals(G_VERSION, "Velrifen"))
                {
                    lcsql = lcsql + " where id=(select min(id) from dbo.PrenosDoUctovnictva where mesiac=" + AllTrim(Str(pmesiac));
                    // The pokut test runs before the penál test, so a description containing both
                    // words is posted to the pokut row.
                    if (At("pokut", (string)ppopis) != 0)
                    {
                        lcsql += " and ks like '%pokut%'";
                    }
                    else if (At("penál", (string)ppopis) != 0)
                    {
                        lcsql += " and ks like '%penál%'";
                    }
                    else
                    {
                        // Any other description goes to the month's first row whose ks mentions
                        // neither word.
                        lcsql += " and ks not like '%pokut%' and ks not like '%penál%'";
                    }
                    lcsql += ")";
                }
                else
                {
                    // Outside Velrifen, the id found above is used directly.
                    lcsql = lcsql + " where id=" + AllTrim(Str(num2));
                }
            }
            else
            {
                // When prozdiel is given, the target is the month's row with suma=0 instead, and
                // the formatted psuma is written into that row's mesiac column.
                num2 = (int)SelectValueNumeric("dbo.PrenosDoUctovnictva", "id", "mesiac='" + AllTrim(Str(pmesiac)) + "' and suma=0");
                lcsql = "update dbo.PrenosDoUctovnictva ";
                lcsql = lcsql + "set mesiac='" + StrTran(AllTrim(Str(psuma, 10, 2)), ",", ".") + "'";
                lcsql = lcsql + " where id=" + AllTrim(Str(num2));
            }
            __Usual usualbool = Send(oShellOkno, "StmtExec", lcsql);
            if (!(bool)usualbool)
            {
                Send(oShellOkno, "Rollback");
            }
            else
            {
                Send(oShellOkno, "commit");
            }
            return __Usual._NIL;
        }

        [ClipperCallingConvention(new string[] { "pmesiac", "psuma", "pevc", "pdatum", "ppopis", "prozdiel", "pKS" })]
        public static __Usual UpdateWordPoplatok(params __Usual[] k)
        {
            if (k == null)
            {
                k = Array.Empty<__Usual>();
            }
            __Usual pmesiac = k.Length < 1 ? __Usual._NIL : k[0];
            __Usual psuma = k.Length < 2 ? __Usual._NIL : k[1];
            __Usual pevc = k.Length < 3 ? __Usual._NIL : k[2];
            __Usual pdatum = k.Length < 4 ? __Usual._NIL : k[3];
            __Usual ppopis = k.Length < 5 ? __Usual._NIL : k[4];
            __Usual prozdiel = k.Length < 6 ? __Usual._NIL : k[5];
            __Usual pKS = k.Length < 7 ? __Usual._NIL : k[6];
            string lcsql = "";
            // The filter starts with the quoted month. When pKS is passed, ks must also match it
            // exactly, after escaping through SqlText.
            string lcwhere = "mesiac='" + AllTrim(Str(pmesiac)) + "'";
            if (!IsNil(pKS))
            {
                lcwhere = (string)((__Usual)lcwhere + " and ks='" + SqlText(pKS) + "'");
            }
            // Both arms of the condition run the same lookup with lcwhere, so the result does not
            // depend on whether ppopis contains DEF_TXT_POKUTA.
            int num2 = ((At(DEF_TXT_POKUTA, Lower((string)ppopis)) != 0) ? ((int)SelectValueNumeric("dbo.PrenosDoUctovnictva", "id", lcwhere)) : ((int)SelectValueNumeric("dbo.PrenosDoUctovnictva", "id", lcwhere)));
            if (Empty(num2))
            {
                return __Usual._NIL;
            }
            // Follows the same two paths as UpdateWord but without the Velrifen category choice:
            // the id found through lcwhere is updated directly.
            if (IsNil(prozdiel))
            {
                lcsql = "update dbo.PrenosDoUctovnictva ";
                lcsql = lcsql + "set sumauct=sumauct+" + StrTran(AllTrim(Str(psuma, 10, 2)), ",", ".");
                lcsql = lcsql + ",evc='" + SqlText(AllTrim((string)pevc)) + "'";
                lcsql = lcsql + ",datumuct='" + SqlText(AllTrim((string)pdatum)) + "'";
                lcsql = lcsql + ",popisuct='" + SqlText(AllTrim((string)ppopis)) + "'";
                lcsql = lcsql + " where id=" + AllTrim(Str(num2));
            }
            else
            {
                // This lookup ignores pKS and filters only by month and suma=0.
                num2 = (int)SelectValueNumeric("dbo.PrenosDoUctovnictva", "id", "mesiac='" + AllTrim(Str(pmesiac)) + "' and suma=0");
                lcsql = "update dbo.PrenosDoUctovnictva ";
                lcsql = lcsql + "set mesiac='" + StrTran(AllTrim(Str(psuma, 10, 2)), ",", ".") + "'";
                lcsql = lcsql + " where id=" + AllTrim(Str(num2));
            }
            __Usual usualbool = Send(oShellOkno, "StmtExec", lcsql);
            if (!(bool)usualbool)
            {
                Send(oShellOkno, "Rollback");
            }
            else
            {
                Send(oShellOkno, "commit");
            }
            return __Usual._NIL;
        }

        [ClipperCallingConvention(new string[] { "pMesiac", "pKS" })]
        public static __Usual xxxZistiSumySplatokExportPredpisuMes(params __Usual[] k)
        {
            if (k == null)
            {
                k = Array.Empty<__Usual>();
            }
            __Usual pMesiac = k.Length < 1 ? __Usual._NIL : k[0];
            __Usual pKS = k.Length < 2 ? __Usual._NIL : k[1];
            // A month above 12 runs one query summing all splatky rows that match G_RokPodmienka
            // and the ks.
            if (pMesiac > 12)
            {
                string lcsql = (string)((__Usual)("Select sum(suma) as sumaspl from splatky where " + G_RokPodmienka + " and ks='") + SqlText(pKS) + "'");
                SQLSelect sqlptable = (SQLSelect)__Usual.ToObject(SQLSel(lcsql));
                if ((object)sqlptable == null)
                {
                    // If the select yields no table, the function returns false instead of a
                    // number, so callers can receive either a logical or a float.
                    return false;
                }
                __Usual sumaspl = sqlptable.FIELDGET(ControlSymbols._sumaspl);
                // A NULL sum, as when no rows match, becomes 0.
                __Float usual = (__Float)(IsNil(sumaspl) ? (__Usual)0 : sumaspl);
                sqlptable.Close();
                return usual;
            }
            // For any month up to 12, the twelve monthly totals from ZistiSumySplatokMes are all
            // added together, so the value of pMesiac does not limit which months are counted.
            __Float num = ZistiSumySplatokMes(pKS, "1");
            __Float num2 = ZistiSumySplatokMes(pKS, "2");
            __Float num3 = ZistiSumySplatokMes(pKS, "3");
            __Float num4 = ZistiSumySplatokMes(pKS, "4");
            __Float num5 = ZistiSumySplatokMes(pKS, "5");
            __Float num6 = ZistiSumySplatokMes(pKS, "6");
            __Float num7 = ZistiSumySplatokMes(pKS, "7");
            __Float num8 = ZistiSumySplatokMes(pKS, "8");
            __Float num9 = ZistiSumySplatokMes(pKS, "9");
            __Float num10 = ZistiSumySplatokMes(pKS, "10");
            __Float num11 = ZistiSumySplatokMes(pKS, "11");
            __Float num12 = ZistiSumySplatokMes(pKS, "12");
            __Float usual2 = num + num2 + num3 + num4 + num5 + num6 + num7 + num8 + num9 + num10 + num11 + num12;
            return usual2;
        }
    }
}
