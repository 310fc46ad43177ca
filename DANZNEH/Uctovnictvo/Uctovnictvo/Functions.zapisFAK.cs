/*
 * Reads and writes accounting records in a SQL Server database named by SQL_UCTZDROJ through
 * dynamically built statements. xxxUctNaplnEvcSuma looks up one value in a year-specific TRANS_DC
 * table by a key built from two numbers. zam_podr does a case-insensitive substring replacement.
 * zapisFAK inserts one PREDPISY row through the shell window object oShellOkno, escaping string
 * values with EscapeSqlValue.
 */
using XSharp;
using XSharp.Internal;
using VO;
using static XSharp.Core.Functions;
using static XSharp.RT.Functions;
using static UTILDZN.Functions;
using static Global.Functions;
namespace Uctovnictvo
{
    public static partial class Functions
    {
        [ClipperCallingConvention(new string[] { "prodcis", "prodcis1" })]
        public static __Usual xxxUctNaplnEvcSuma(params __Usual[] p_k)
        {
            int p_k_Param_Count = p_k != null ? p_k.Length : 0;
            __Usual prodcis = p_k_Param_Count >= 1 ? p_k[0] : __Usual._NIL;
            __Usual prodcis1 = p_k_Param_Count >= 2 ? p_k[1] : __Usual._NIL;
            __Usual _retValue = __Usual._NIL;
            string dvs = "";
            string evc = "";
            string kluc = "";
            // The key is built from two numbers. prodcis is padded with "0" to width 5 and
            // prodcis1 to width 2, and the joined text is passed again to rightJustify with width
            // 10. For example, 123 and 4 give the core "0012304" before that outer call.
            kluc = (string)rightJustify(rightJustify(AllTrim(Str(prodcis)), 5, "0") + rightJustify(AllTrim(Str(prodcis1)), 2, "0"), 10);
            // The table name ends with G_ROK, so the lookup only sees the current year's table.
            // Rows whose stavdc contains the letter S are excluded.
            dvs = "Select * from "+SQL_UCTZDROJ+".dbo.TRANS_DC"+G_ROK+" where varsymdc='" + kluc + "' and stavdc not like '%S%'";
            SQLSelect oho = (SQLSelect)__Usual.ToObject(SQLSel(dvs));
            // A null cursor and an empty result set (BoF true) both return "". Callers therefore
            // cannot tell "not found" from a failed query.
            if (oho == null)
            {
                return "";
            }
            else if ((bool)oho.BoF)
            {
                oho.Close();
                return "";
            }
            else
            {
                // Only the first row's evcdc field is read. If several rows share the key, the
                // rest are ignored.
                evc = (string)oho.FIELDGET(ControlSymbols._evcdc);
                oho.Close();
            }
            _retValue = evc;
            return _retValue;
        }
        [ClipperCallingConvention(new string[] { "oldbuf", "oldret", "newret" })]
        public static __Usual zam_podr(params __Usual[] p_k)
        {
            int p_k_Param_Count = p_k != null ? p_k.Length : 0;
            __Usual oldbuf = p_k_Param_Count >= 1 ? p_k[0] : __Usual._NIL;
            __Usual oldret = p_k_Param_Count >= 2 ? p_k[1] : __Usual._NIL;
            __Usual newret = p_k_Param_Count >= 3 ? p_k[2] : __Usual._NIL;
            try
            {
                __Usual max = 0;
                __Usual i = 0;
                __Usual c = "";
                // Both inputs are uppercased before matching, so the match ignores case. The
                // returned text is also built from the uppercased buffer, while newret is inserted
                // as given. For example, ("abcab", "ab", "x") returns "xCx".
                oldbuf = Upper((string)oldbuf);
                oldret = Upper((string)oldret);
                max = Len(oldbuf);
                i = 1;
                while (i <= max)
                {
                    // Matching uses the runtime's inexact string comparison. After a match, the
                    // index jumps past the whole oldret, so replacements never overlap.
                    if (__Usual.__InexactEquals(SubStr(oldbuf, i, Len(oldret)), oldret))
                    {
                        c += newret;
                        i += Len(oldret);
                    }
                    else
                    {
                        c += SubStr(oldbuf, i, 1);
                        i++;
                    }
                }
                return c;
            }
            finally
            {
                // The uppercased oldbuf and oldret are written back into the parameter array. A
                // caller that passed them by reference sees the uppercase values afterwards.
                if (p_k_Param_Count > 0)
                {
                    p_k[0] = oldbuf;
                    if (p_k_Param_Count > 1)
                        p_k[1] = oldret;
                }
            }
        }
        /// <summary>
        /// Doubles each single quote so a string can sit inside a quoted SQL literal. Any
        /// non-string value, including NIL, is returned unchanged.
        /// </summary>
        private static __Usual EscapeSqlValue(__Usual value)
        {
            return IsString(value) ? (__Usual)StrTran((string)value, "'", "''") : value;
        }
        [ClipperCallingConvention(new string[] { "IDp", "TYPp", "DDp", "STAVUHRp", "EVCp", "OBJEDp", "AKCIAp", "VARSYMp", "KONSYMp", "DAT_VYSp", "DAT_SPLp", "DAT_PLNp", "TEXTFAp", "POZNFAp", "PODNIKp", "ICOp", "FUp", "SK_TOTp", "UHRADENEp", "KUHRADEp", "BKODp", "BANKAp", "BUCETp", "SPESYMp", "TEFAp", "HSp", "DOKUHRp", "DATUHRp", "ZAL_TOTALp", "AUTOMATp", "DAT_PRIJp", "VALUTAp", "MENAp", "ATEXTp", "NEUCTp", "DAT_HKp", "TYP_FPZp", "bezkomit" })]
        public static __Usual zapisFAK(params __Usual[] p_k)
        {
            int p_k_Param_Count = p_k != null ? p_k.Length : 0;
            __Usual IDp = p_k_Param_Count >= 1 ? p_k[0] : __Usual._NIL;
            __Usual TYPp = p_k_Param_Count >= 2 ? p_k[1] : __Usual._NIL;
            __Usual DDp = p_k_Param_Count >= 3 ? p_k[2] : __Usual._NIL;
            __Usual STAVUHRp = p_k_Param_Count >= 4 ? p_k[3] : __Usual._NIL;
            __Usual EVCp = p_k_Param_Count >= 5 ? p_k[4] : __Usual._NIL;
            __Usual OBJEDp = p_k_Param_Count >= 6 ? p_k[5] : __Usual._NIL;
            __Usual AKCIAp = p_k_Param_Count >= 7 ? p_k[6] : __Usual._NIL;
            __Usual VARSYMp = p_k_Param_Count >= 8 ? p_k[7] : __Usual._NIL;
            __Usual KONSYMp = p_k_Param_Count >= 9 ? p_k[8] : __Usual._NIL;
            __Usual DAT_VYSp = p_k_Param_Count >= 10 ? p_k[9] : __Usual._NIL;
            __Usual DAT_SPLp = p_k_Param_Count >= 11 ? p_k[10] : __Usual._NIL;
            __Usual DAT_PLNp = p_k_Param_Count >= 12 ? p_k[11] : __Usual._NIL;
            __Usual TEXTFAp = p_k_Param_Count >= 13 ? p_k[12] : __Usual._NIL;
            __Usual POZNFAp = p_k_Param_Count >= 14 ? p_k[13] : __Usual._NIL;
            __Usual PODNIKp = p_k_Param_Count >= 15 ? p_k[14] : __Usual._NIL;
            __Usual ICOp = p_k_Param_Count >= 16 ? p_k[15] : __Usual._NIL;
            __Usual FUp = p_k_Param_Count >= 17 ? p_k[16] : __Usual._NIL;
            __Usual SK_TOTp = p_k_Param_Count >= 18 ? p_k[17] : __Usual._NIL;
            __Usual UHRADENEp = p_k_Param_Count >= 19 ? p_k[18] : __Usual._NIL;
            __Usual KUHRADEp = p_k_Param_Count >= 20 ? p_k[19] : __Usual._NIL;
            __Usual BKODp = p_k_Param_Count >= 21 ? p_k[20] : __Usual._NIL;
            __Usual BANKAp = p_k_Param_Count >= 22 ? p_k[21] : __Usual._NIL;
            __Usual BUCETp = p_k_Param_Count >= 23 ? p_k[22] : __Usual._NIL;
            __Usual SPESYMp = p_k_Param_Count >= 24 ? p_k[23] : __Usual._NIL;
            __Usual TEFAp = p_k_Param_Count >= 25 ? p_k[24] : __Usual._NIL;
            __Usual HSp = p_k_Param_Count >= 26 ? p_k[25] : __Usual._NIL;
            __Usual DOKUHRp = p_k_Param_Count >= 27 ? p_k[26] : __Usual._NIL;
            __Usual DATUHRp = p_k_Param_Count >= 28 ? p_k[27] : __Usual._NIL;
            __Usual ZAL_TOTALp = p_k_Param_Count >= 29 ? p_k[28] : __Usual._NIL;
            __Usual AUTOMATp = p_k_Param_Count >= 30 ? p_k[29] : __Usual._NIL;
            __Usual DAT_PRIJp = p_k_Param_Count >= 31 ? p_k[30] : __Usual._NIL;
            __Usual VALUTAp = p_k_Param_Count >= 32 ? p_k[31] : __Usual._NIL;
            __Usual MENAp = p_k_Param_Count >= 33 ? p_k[32] : __Usual._NIL;
            __Usual ATEXTp = p_k_Param_Count >= 34 ? p_k[33] : __Usual._NIL;
            __Usual NEUCTp = p_k_Param_Count >= 35 ? p_k[34] : __Usual._NIL;
            __Usual DAT_HKp = p_k_Param_Count >= 36 ? p_k[35] : __Usual._NIL;
            __Usual TYP_FPZp = p_k_Param_Count >= 37 ? p_k[36] : __Usual._NIL;
            __Usual cSql = "";
            // The INSERT has no column list, so the value order below must match PREDPISY's column
            // order exactly. In this statement TYP_FPZp comes before DAT_PRIJp, unlike the
            // parameter order.
            cSql = "INSERT INTO "+SQL_UCTZDROJ+".dbo.PREDPISY VALUES ('";
            cSql += EscapeSqlValue(IDp) + "','" + EscapeSqlValue(TYPp) + "','" + EscapeSqlValue(DDp) + "','" + EscapeSqlValue(STAVUHRp) + "','" + EscapeSqlValue(EVCp) + "','" + EscapeSqlValue(OBJEDp) + "','";
            // Dates go through DToC, so their text follows the runtime's current date format
            // setting rather than a fixed SQL format.
            cSql += EscapeSqlValue(AKCIAp) + "','" + EscapeSqlValue(VARSYMp) + "','" + EscapeSqlValue(KONSYMp) + "','" + DToC((__Date)DAT_VYSp) + "','" + DToC((__Date)DAT_SPLp) + "','";
            // PODNIKp is cut to 30 characters before escaping. Doubled quotes can therefore make
            // the stored literal longer than 30 characters in SQL text.
            cSql += DToC((__Date)DAT_PLNp) + "','" + EscapeSqlValue(TEXTFAp) + "','" + EscapeSqlValue(POZNFAp) + "','" + EscapeSqlValue(Left((string)PODNIKp, 30)) + "','" + EscapeSqlValue(ICOp) + "','";
            // Amounts are formatted as width 14 with 2 decimals. Any comma is replaced by a dot,
            // so a decimal comma from Str still yields a valid SQL number; for example, "1234,50"
            // becomes "1234.50".
            cSql += EscapeSqlValue(FUp) + "'," + StrTran(Str(SK_TOTp, 14, 2), ",", ".") + "," + StrTran(Str(UHRADENEp, 14, 2), ",", ".") + "," + StrTran(Str(KUHRADEp, 14, 2), ",", ".") + ",";
            cSql += "'" + EscapeSqlValue(Left((string)BKODp, 4)) + "','" + EscapeSqlValue(BANKAp) + "','" + EscapeSqlValue(BUCETp) + "','" + EscapeSqlValue(SPESYMp) + "','" + EscapeSqlValue(TEFAp) + "','" + EscapeSqlValue(HSp) + "','";
            cSql += EscapeSqlValue(DOKUHRp) + "','" + EscapeSqlValue(DATUHRp) + "'," + StrTran(Str(ZAL_TOTALp, 14, 2), ",", ".") + ",'" + EscapeSqlValue(AUTOMATp) + "',";
            // A fixed 0.00 fills the column after AUTOMATp. VALUTAp uses width 12 instead of 14.
            cSql += "0.00,'" + EscapeSqlValue(TYP_FPZp) + "','" + EscapeSqlValue(DAT_PRIJp) + "'," + StrTran(Str(VALUTAp, 12, 2), ",", ".") + ",'" + EscapeSqlValue(MENAp) + "','" + EscapeSqlValue(ATEXTp) + "','" + EscapeSqlValue(NEUCTp) + "','" + EscapeSqlValue(DAT_HKp) + "'";
            // The remaining trailing columns are filled with six single-space strings and four
            // empty strings.
            cSql += ",' ',' ',' '";
            cSql += ",' ',' '";
            cSql += ",' '";
            cSql += ",'','','',''";
            cSql += ")";
            // Execution and rollback are late-bound calls on oShellOkno. A false result from
            // StmtExec triggers Rollback and returns false; otherwise true is returned without a
            // commit in this method.
            if (!(bool)Send(oShellOkno, "StmtExec", cSql))
            {
                Send(oShellOkno, "Rollback");
                return false;
            }
            return true;
        }
    }
}
