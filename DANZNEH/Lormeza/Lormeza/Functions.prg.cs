/*
 * Posts one invoice and its accounting entries from thirteen positional arguments, looking up bank
 * details and the payment term in SQL tables on the way. It writes, in a fixed order, the invoice
 * header, one invoice item, a transaction header and two ledger lines, all tied together by the
 * same new id. The method stops and returns false at the first step that reports failure. For two
 * named installations it also writes a further record and links rows in PREDPISY to the new
 * invoice id. Changed arguments are written back into the caller's array on every exit.
 */
using System;
using System.Runtime.CompilerServices;
using XSharp;
using XSharp.Internal;

namespace Lormeza
{
    public static partial class Functions
    {
        /// <summary>
        /// Arguments are read by position, so the order in this attribute must match callers; the
        /// result is a logical true or false.
        /// </summary>
        [ClipperCallingConvention(new string[] {"BANKAp", "EVCp", "KONSYMp", "HSp", "DAT_VYSp", "POPISFAp", "PODNIKp", "ICOp", "TEXTFAp", "SK_TOTp", "OBJEDp", "UMDp", "UDALp"})]
        public static __Usual zapFAK_SENEC(params __Usual[] x)
        {
            // A null array counts as no arguments, and any argument past the end becomes NIL
            // rather than throwing.
            var argCount = x == null ? 0 : x.Length;
            var BANKAp = argCount >= 1 ? x[0] : __Usual._NIL;
            var EVCp = argCount >= 2 ? x[1] : __Usual._NIL;
            var KONSYMp = argCount >= 3 ? x[2] : __Usual._NIL;
            var HSp = argCount >= 4 ? x[3] : __Usual._NIL;
            var DAT_VYSp = argCount >= 5 ? x[4] : __Usual._NIL;
            var POPISFAp = argCount >= 6 ? x[5] : __Usual._NIL;
            var PODNIKp = argCount >= 7 ? x[6] : __Usual._NIL;
            var ICOp = argCount >= 8 ? x[7] : __Usual._NIL;
            var TEXTFAp = argCount >= 9 ? x[8] : __Usual._NIL;
            var SK_TOTp = argCount >= 10 ? x[9] : __Usual._NIL;
            var OBJEDp = argCount >= 11 ? x[10] : __Usual._NIL;
            var UMDp = argCount >= 12 ? x[11] : __Usual._NIL;
            var UDALp = argCount >= 13 ? x[12] : __Usual._NIL;
            try
            {
                // Fixed codes passed through unchanged to the writers below; several of them are
                // reused by more than one call.
                var VYSKO = (string)"FO";
                var UCTUJEM = (string)"F";
                var UCTUJU = (string)"FO";
                var OBHOSPOD = (string)" ";
                var DRUHPOHFA = (string)"PP";
                var MENAKONSY = (string)"N";
                var DAN_PODN = (string)" ";
                var BANKAKOD = (string)"";
                var UCETBANK = (string)"";
                var OZNACBANK = (string)"";
                var OZNACVLAST = "";
                var OZNACVLAST1 = "";
                var POPFA = "";
                // Prefix that qualifies every table name in the lookups below with the source
                // database and dbo schema.
                var SQL_UCT = Global.Functions.SQL_UCTZDROJ + (string)".dbo.";
                // The company name is cut to 40 characters here and to 30 only in the invoice
                // header call; the 40-character value is also copied back to the caller.
                PODNIKp = XSharp.RT.Functions.SubStr(PODNIKp, 1, 40);
                // The caller's text is kept in POPFA for the header before TEXTFAp is replaced by
                // the fixed text.
                POPFA = (string)TEXTFAp;
                TEXTFAp = (string)"Stočné";
                // Single quotes are doubled so the bank value can sit inside the quoted SQL
                // literal of the three lookups.
                var BANKAsql = XSharp.RT.Functions.AsString(BANKAp).Replace("'", "''");
                // Three lookups on BANKY share one filter (bank value and current year G_ROK) and
                // each fetch one column.
                BANKAKOD = (string)Utilities.Functions.SQLNajdi(SQL_UCT + (string)"BANKY", (string)"BAN_KOD", (string)"BAN_DD='" + BANKAsql + "' and rok='" + Global.Functions.G_ROK + "'");
                OZNACBANK = (string)Utilities.Functions.SQLNajdi(SQL_UCT + (string)"BANKY", (string)"BAN_NAZ", (string)"BAN_DD='" + BANKAsql + "' and rok='" + Global.Functions.G_ROK + "'");
                UCETBANK = (string)Utilities.Functions.SQLNajdi(SQL_UCT + (string)"BANKY", (string)"BAN_UCET", (string)"BAN_DD='" + BANKAsql + "' and rok='" + Global.Functions.G_ROK + "'");
                // Payment term in days, read from the F_SPLA column of VLASQL; a text such as "14"
                // gives 14, and non-numeric text gives 0.
                var zuct = (long)(int)(XSharp.RT.Functions.Val((string)Utilities.Functions.SQLNajdi(SQL_UCT + (string)"VLASQL", "F_SPLA", "ICO_VLA>' '")));
                // OZNACVLAST links the header, item, transaction and ledger lines; OZNACVLAST1 is
                // the id of the first ledger line and is reused by the extra record.
                OZNACVLAST = (string)Uctovnictvo.Functions.Pridel_ID();
                OZNACVLAST1 = (string)Uctovnictvo.Functions.Pridel_ID();
                var _FILTER = (string)EVCp;
                // Built from the last four characters of the date text followed by characters 4
                // and 5; with a dd.mm.yyyy format this yields yyyymm.
                var analyticka = XSharp.Core.Functions.Right(XSharp.RT.Functions.DToC((__Date)DAT_VYSp), 4) + XSharp.RT.Functions.SubStr(XSharp.RT.Functions.DToC((__Date)DAT_VYSp), 4, 2);
                // Adding a number to a date adds days, so the due date is the issue date plus the
                // payment term.
                var splat = (__Date)(DAT_VYSp + zuct);
                var DATKVYST = (__Date)DAT_VYSp;
                // Shared OPERATOR is set before zapTRANS_HL, which receives it explicitly.
                Uctovnictvo.Functions.OPERATOR = XSharp.Core.Functions.Left(XSharp.Core.Functions.AllTrim((string)XSharp.RT.Functions.IVarGet(Global.Functions.oSpojenie1, "USERID")), 2);
                if (!(bool)(Uctovnictvo.Functions.zapisFAK(OZNACVLAST, UCTUJEM, VYSKO, MENAKONSY, EVCp, OBJEDp, (string)"", _FILTER, KONSYMp, DAT_VYSp, splat, DATKVYST, TEXTFAp, OBHOSPOD, XSharp.RT.Functions.SubStr(PODNIKp, 1, 30), Utilities.Functions.rightJustify(XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(ICOp)), 10), DRUHPOHFA, SK_TOTp, (long)(0), SK_TOTp, BANKAKOD, OZNACBANK, UCETBANK, XSharp.Core.Functions.Left(DAN_PODN, 10), POPFA, HSp, (string)"", (string)"", (long)(0), (string)"", XSharp.RT.Functions.DToC((__Date)DAT_VYSp), (long)(0), (string)"EUR", "N", (string)"", XSharp.RT.Functions.DToC((__Date)DAT_VYSp), "F")))
                {
                    return false;
                }
                if (!(bool)Uctovnictvo.Functions.zapPOLFAK("P", Uctovnictvo.Functions.Pridel_ID(), OZNACVLAST, "Stocne", "Stocne", "", (long)(1), "", SK_TOTp, SK_TOTp, "", UDALp, 2, "Stocne", (long)(0), "", "", "", "", (long)(0), (long)(0), (long)(0), "EUR", "", "", __Usual._NIL, XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(ICOp)), ""))
                {
                    return false;
                }
                if (!(bool)Uctovnictvo.Functions.zapTRANS_HL(OZNACVLAST, analyticka, UCTUJU, VYSKO, "Stocne", "O", XSharp.RT.Functions.DToC(DATKVYST), EVCp, SK_TOTp, Uctovnictvo.Functions.OPERATOR, PODNIKp, XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(ICOp)), XSharp.RT.Functions.DToC((__Date)DAT_VYSp)))
                {
                    return false;
                }
                // The two ledger lines place HSp with UMDp, then HSp with UDALp, in mirrored
                // argument positions.
                if (!(bool)Uctovnictvo.Functions.zapisPOL("FO", OZNACVLAST, EVCp, XSharp.RT.Functions.DToC(DATKVYST), HSp, UMDp, "", "", SK_TOTp, (long)(0), "EUR ", "Stocne", "", (long)(0), _FILTER, XSharp.Core.Functions.Left((string)KONSYMp, 4), XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(ICOp)), PODNIKp, "", "", OZNACVLAST1, "", "T", "", ""))
                {
                    return false;
                }
                if (!(bool)Uctovnictvo.Functions.zapisPOL("FO", OZNACVLAST, EVCp, XSharp.RT.Functions.DToC(DATKVYST), "", "", HSp, UDALp, SK_TOTp, (long)(0), "EUR ", "Stocne", "", (long)(1), _FILTER, XSharp.Core.Functions.Left((string)KONSYMp, 4), XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(ICOp)), PODNIKp, "", "", Uctovnictvo.Functions.Pridel_ID(), "", "", "", ""))
                {
                    return false;
                }
                // Only these two installation names get the extra record and the PREDPISY update.
                if (XSharp.RT.Functions.__StringEquals(Global.Functions.G_VERSION, "Veľké Leváre") || XSharp.RT.Functions.__StringEquals(Global.Functions.G_VERSION, "Bojničky"))
                {
                    // The result of this call is not checked, so the method goes on even if it
                    // fails.
                    Uctovnictvo.Functions.zapisTRANS_RO(OZNACVLAST1, OZNACVLAST, OZNACVLAST1, "FO", EVCp, XSharp.RT.Functions.DToC(DATKVYST), " ", "223001", "41", " ", "002", " ", " ", SK_TOTp, (long)(0), "1", "FO za Stočné", (long)(10), "P", PODNIKp, "BK", ICOp, OBJEDp);
                    // Rows whose IDVL equals the new id get the same id in IDFAro.
                    var cSql = (string)("update " + Global.Functions.SQL_UCTZDROJ + (string)".dbo.PREDPISY set IDFAro='" + OZNACVLAST + "'");
                    cSql += " where IDVL='" + OZNACVLAST + "'";
                    if (!(bool)(XSharp.RT.Functions.Send(Global.Functions.oShellOkno, "StmtExec", cSql)))
                    {
                        return false;
                    }
                }
                return true;
            }
            finally
            {
                // Written back only where the caller supplied those slots, so a shorter array is
                // never indexed past its end.
                if (argCount >= 7)
                {
                    x[6] = PODNIKp;
                    if (argCount >= 9)
                    {
                        x[8] = TEXTFAp;
                    }
                }
            }
        }
    }
}
