/*
 * Looks up and inserts entries of the accounting address book with SQL, and maps the G_ROZDEL
 * setting to a short label. Parameter reads the Clipper-style argument array, so a missing
 * argument comes back as NIL instead of throwing. SqlText is applied to every value built into a
 * query. Reads run a SQLSelect on oSpojenie1 and stop when ShowSelError_xide reports an error; the
 * insert goes through the shell window's StmtExec and rolls back when that fails.
 */
using XSharp;

namespace Uctovnictvo
{
    public static partial class Functions
    {
        public static string F_ACISFO23 = "";
        public static string OPERATOR = "";
        public static string STANICA = "";
        public static string uzivatel = "";

        // the part's start-up step (Module1.RunInitProcs); it has nothing to set up
        public static void NoOpStepOne()
        {
        }

        /// <summary>
        /// The label depends only on G_ROZDEL: 2 gives " dzn", 31 " pes", 23 " aup" and 24 " aun",
        /// each with a leading space.
        /// </summary>
        [XSharp.Internal.ClipperCallingConvention(new string[] { "pMesiac" })]
        public static __Usual VratNazovKSPreG_Rozdel(params __Usual[] args)
        {
            string cNazov = "";
            if (Global.Functions.G_ROZDEL == 2)
            {
                cNazov = " dzn";
            }
            else if (Global.Functions.G_ROZDEL == 31)
            {
                cNazov = " pes";
            }
            else if (Global.Functions.G_ROZDEL == 23)
            {
                cNazov = " aup";
            }
            else if (Global.Functions.G_ROZDEL == 24)
            {
                cNazov = " aun";
            }
            else
            {
                cNazov = "";
                // Any other value shows a message naming it and yields an empty label; for
                // example, G_ROZDEL 5 shows "VratNazovKS G_ROZDEL=5".
                UTILDZN.Functions.OZT("VratNazovKS G_ROZDEL=" + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(Global.Functions.G_ROZDEL)), "Neexistujúce case");
            }
            return cNazov;
        }

        /// <summary>
        /// Returns true when at least one address row has an ico equal to the argument, and false
        /// on a query error or when no row matches.
        /// </summary>
        [XSharp.Internal.ClipperCallingConvention(new string[] { "pICO" })]
        public static __Usual HladajAdresy(params __Usual[] args)
        {
            __Usual pICO = Parameter(args, 0);
            // The stored ico is trimmed on both sides in SQL, so a code saved with padding spaces
            // still matches the unpadded argument.
            string cQry = (string)("Select * from " + Global.Functions.SQL_UCTZDROJ + ".dbo.adresar where rtrim(ltrim(ico))='" + SqlText(pICO) + "'");
            VO.SQLSelect oSqlite1 = new VO.SQLSelect(cQry, new __Usual(Global.Functions.oSpojenie1));
            oSqlite1.Execute();
            if (!(bool)UTILDZN.Functions.ShowSelError_xide(false, false, new __Usual(oSqlite1)))
            {
                return false;
            }
            // BoF and EoF both set means the result is empty; the query text is shown before false
            // is returned.
            if ((bool)oSqlite1.BoF && (bool)oSqlite1.EoF)
            {
                ((VO.DataServer)oSqlite1).Close();
                UTILDZN.Functions.OZT("EOF", cQry);
                return false;
            }
            ((VO.DataServer)oSqlite1).Close();
            return true;
        }

        /// <summary>
        /// Searches the company names that contain the argument and, when any match, shows them in
        /// a list window; returns an empty string on a query error or when nothing matches.
        /// </summary>
        [XSharp.Internal.ClipperCallingConvention(new string[] { "pNazov" })]
        public static __Usual HladajAdresyNazov(params __Usual[] args)
        {
            __Usual pNazov = Parameter(args, 0);
            string cQry = "";
            // When G_UCT_GDPR is ANO, the query also joins KIRT on the condition added below, so
            // it lists only addresses that have a matching KIRT row.
            if (XSharp.RT.Functions.__StringEquals(Global.Functions.G_UCT_GDPR, "ANO"))
            {
                // The name is wrapped in % wildcards, so "Agro" matches any nazfir1 that contains
                // it; SqlText doubles quotes only, so % and _ in the argument still act as LIKE
                // wildcards.
                cQry = (string)("Select * from " + Global.Functions.SQL_UCTZDROJ + ".dbo.adresar a," + Global.Functions.SQL_UCTZDROJ + ".dbo.KIRT k where nazfir1 like '%" + SqlText(pNazov) + "%'");
                cQry += " and k.kiri=a.id_adr*3";
            }
            else
            {
                cQry = (string)("Select * from " + Global.Functions.SQL_UCTZDROJ + ".dbo.adresar where nazfir1 like '%" + SqlText(pNazov) + "%'");
            }
            VO.SQLSelect oSqlite1 = new VO.SQLSelect(cQry, new __Usual(Global.Functions.oSpojenie1));
            oSqlite1.Execute();
            if (!(bool)UTILDZN.Functions.ShowSelError_xide(false, false, new __Usual(oSqlite1)))
            {
                return "";
            }
            if ((bool)oSqlite1.BoF && (bool)oSqlite1.EoF)
            {
                ((VO.DataServer)oSqlite1).Close();
                return "";
            }

            // The window gets its columns first, then list boxes fed from the select, which is
            // still open; the select is closed only after show.
            object oAdr = new AdresyOkno(new __Usual(Global.Functions.oShellOkno));
            __Usual uAdr = new __Usual(oAdr);
            XSharp.RT.Functions.Send(uAdr, "PridajColumnAdresy");
            XSharp.RT.Functions.Send(uAdr, "PridajListBoxy", new __Usual(oSqlite1));
            XSharp.RT.Functions.IVarPut(oAdr, "Origin", new __Usual(new VO.Point(5, 20)));
            // The query text is appended to the window caption, so the caption shows which search
            // filled the list.
            XSharp.RT.Functions.IVarPut(oAdr, "caption", XSharp.RT.Functions.IVarGet(oAdr, "caption") + ("  " + cQry));
            XSharp.RT.Functions.Send(uAdr, "show");
            ((VO.DataServer)oSqlite1).Close();
            // The result is whatever the window holds in P_RET after show.
            return XSharp.RT.Functions.IVarGet(oAdr, "P_RET");
        }

        /// <summary>
        /// Inserts one ADRESAR row from 25 positional arguments; the VALUES list names no columns,
        /// so its order must match the table's column order.
        /// </summary>
        [XSharp.Internal.ClipperCallingConvention(new string[] { "IDp", "ICOp", "DICOp", "DRUHp", "NAZFIR1p", "NAZFIR2p", "ULICAp", "PSCMESp", "FAXp", "TELp", "PRIEZVISKOp", "T_Zp", "POZNp", "DAT_POp", "B_UCETp", "B_SIDLOp", "B_KODp", "SKUPINAp", "RABATp", "DAT_ODp", "KMp", "TYPp", "DUp", "DANICOp", "VYBERp" })]
        public static __Usual zapisADRESY(params __Usual[] args)
        {
            __Usual IDp = Parameter(args, 0);
            __Usual ICOp = Parameter(args, 1);
            __Usual DICOp = Parameter(args, 2);
            __Usual DRUHp = Parameter(args, 3);
            __Usual NAZFIR1p = Parameter(args, 4);
            __Usual NAZFIR2p = Parameter(args, 5);
            __Usual ULICAp = Parameter(args, 6);
            __Usual PSCMESp = Parameter(args, 7);
            __Usual FAXp = Parameter(args, 8);
            __Usual TELp = Parameter(args, 9);
            __Usual PRIEZVISKOp = Parameter(args, 10);
            __Usual T_Zp = Parameter(args, 11);
            __Usual POZNp = Parameter(args, 12);
            __Usual DAT_POp = Parameter(args, 13);
            __Usual B_UCETp = Parameter(args, 14);
            __Usual B_SIDLOp = Parameter(args, 15);
            __Usual B_KODp = Parameter(args, 16);
            __Usual SKUPINAp = Parameter(args, 17);
            __Usual RABATp = Parameter(args, 18);
            __Usual DAT_ODp = Parameter(args, 19);
            __Usual KMp = Parameter(args, 20);
            __Usual TYPp = Parameter(args, 21);
            __Usual DUp = Parameter(args, 22);
            __Usual DANICOp = Parameter(args, 23);
            __Usual VYBERp = Parameter(args, 24);
            string cC1 = "";

            // Missing or empty bank, group and discount values become a single space, a missing or
            // empty DAT_OD becomes today, and a missing or empty KM becomes 0.
            if (XSharp.RT.Functions.IsNil(B_UCETp) || XSharp.RT.Functions.Empty(B_UCETp))
            {
                B_UCETp = " ";
            }
            if (XSharp.RT.Functions.IsNil(B_SIDLOp) || XSharp.RT.Functions.Empty(B_SIDLOp))
            {
                B_SIDLOp = " ";
            }
            if (XSharp.RT.Functions.IsNil(B_KODp) || XSharp.RT.Functions.Empty(B_KODp))
            {
                B_KODp = " ";
            }
            if (XSharp.RT.Functions.IsNil(SKUPINAp) || XSharp.RT.Functions.Empty(SKUPINAp))
            {
                SKUPINAp = " ";
            }
            if (XSharp.RT.Functions.IsNil(RABATp) || XSharp.RT.Functions.Empty(RABATp))
            {
                RABATp = " ";
            }
            if (XSharp.RT.Functions.IsNil(DAT_ODp) || XSharp.RT.Functions.Empty(DAT_ODp))
            {
                DAT_ODp = XSharp.RT.Functions.Today();
            }
            if (XSharp.RT.Functions.IsNil(KMp) || XSharp.RT.Functions.Empty(KMp))
            {
                KMp = 0;
            }
            // TYP, DU, DANICO and VYBER are replaced only when NIL, so an empty string passed in
            // is written as empty.
            if (XSharp.RT.Functions.IsNil(TYPp))
            {
                TYPp = " ";
            }
            if (XSharp.RT.Functions.IsNil(DUp))
            {
                DUp = " ";
            }
            if (XSharp.RT.Functions.IsNil(DANICOp))
            {
                DANICOp = " ";
            }
            if (XSharp.RT.Functions.IsNil(VYBERp))
            {
                VYBERp = " ";
            }
            // Double quotes are removed before the value is cut to 30 characters; for example,
            // ab"cd becomes abcd.
            PRIEZVISKOp = XSharp.RT.Functions.SubStr(XSharp.RT.Functions.StrTran(PRIEZVISKOp, "\"", ""), 1, 30);
            // POZN is cut to 80 characters and both dates are written as DToC text; every value
            // passes through SqlText so that its quotes are doubled.
            cC1 = (string)("INSERT INTO " + Global.Functions.SQL_UCTZDROJ + ".dbo.ADRESAR" +
                " VALUES ('" + SqlText(IDp) +
                "','" + SqlText(ICOp) +
                "','" + SqlText(DICOp) +
                "','" + SqlText(DRUHp) +
                "','" + SqlText(NAZFIR1p) +
                "','" + SqlText(NAZFIR2p) +
                "','" + SqlText(ULICAp) +
                "','" + SqlText(PSCMESp) +
                "','" + SqlText(FAXp) +
                "','" + SqlText(TELp) +
                "','" + SqlText(PRIEZVISKOp) +
                "','" + SqlText(T_Zp) +
                "','" + SqlText(XSharp.Core.Functions.Left((string)POZNp, 80u)) +
                "','" + SqlText(XSharp.RT.Functions.DToC((__Date)DAT_POp)) +
                "','" + SqlText(B_UCETp) +
                "','" + SqlText(B_SIDLOp) +
                "','" + SqlText(B_KODp) +
                "','" + SqlText(SKUPINAp) +
                "','" + SqlText(RABATp) +
                "','" + SqlText(XSharp.RT.Functions.DToC((__Date)DAT_ODp)) +
                "',0,'" + SqlText(TYPp) + "','" + SqlText(DUp) + "','" + SqlText(DANICOp) + "','" + SqlText(VYBERp) + "')");
            __Usual oShell = new __Usual(Global.Functions.oShellOkno);
            // When the statement fails, the shell window rolls back and false is returned; on
            // success the result is true.
            if (!(bool)XSharp.RT.Functions.Send(oShell, "StmtExec", cC1))
            {
                XSharp.RT.Functions.Send(oShell, "Rollback");
                return false;
            }
            return true;
        }

        /// <summary>
        /// Returns the argument at index, or NIL when args is null or too short; for example, index
        /// 24 of a 20-argument call gives NIL.
        /// </summary>
        private static __Usual Parameter(__Usual[] args, int index)
        {
            return args != null && args.Length > index ? args[index] : __Usual._NIL;
        }

        private static __Usual SqlText(__Usual value)
        {
            // Only strings have their single quotes doubled (it's becomes it''s); numbers, dates
            // and NIL are returned unchanged and are converted during concatenation.
            if (XSharp.RT.Functions.IsString(value))
            {
                return ((string)value).Replace("'", "''");
            }
            return value;
        }
    }
}
