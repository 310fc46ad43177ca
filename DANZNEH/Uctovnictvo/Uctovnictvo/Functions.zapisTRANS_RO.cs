/*
 * Inserts one row into a per-year SQL table in the SQL_UCTZDROJ database, named TRANS_RO plus the
 * last four characters of DATUMrop. It reads up to 23 positional arguments and gives the optional
 * ones defaults. It returns NIL after an OZT message when a required value is missing. It then
 * probes the target table, builds a literal INSERT statement and runs it through oShellOkno. It
 * commits unless bezkomit is given. The finally block copies defaulted values back into args so
 * callers passing by reference see them.
 */
using System;
using System.Linq;
using XSharp;


using SQLdbPred = VO.SQLSelect;

namespace Uctovnictvo

{
    public static partial class Functions
    {
        /*-----------------------------------------------------*/
        /*    30.05.2016
            Zapis sa vykonava do tabulky SQL_UCTZDROJ.dbo.TRANS_ROcccc
        */
        /*-----------------------------------------------------*/
        [XSharp.Internal.ClipperCallingConvention(new string[] { "IDHLrop", "IDFArop", "IDPOLrop", "DDrop", "EVCrop", "DATUMrop", "FKrop", "EKrop", "ZDROJrop", "PROGrop", "ANArop", "HSrop", "FKUrop", "SUMArop", "VALUTArop", "MENArop", "POPISrop", "PORrop", "STAVrop", "APREDKp", "bezkomit", "ICOp", "OBJEDp" })]
        public static __Usual zapisTRANS_RO(params __Usual[] args)
        {
            // A null args array gives nParams 0, so every parameter below starts as NIL.
            int nParams = args == null ? 0 : args.Length;
            __Usual IDHLrop   = nParams > 0  ? args[0]  : __Usual._NIL;
            __Usual IDFArop   = nParams > 1  ? args[1]  : __Usual._NIL;
            __Usual IDPOLrop  = nParams > 2  ? args[2]  : __Usual._NIL;
            __Usual DDrop     = nParams > 3  ? args[3]  : __Usual._NIL;
            __Usual EVCrop    = nParams > 4  ? args[4]  : __Usual._NIL;
            __Usual DATUMrop  = nParams > 5  ? args[5]  : __Usual._NIL;
            __Usual FKrop     = nParams > 6  ? args[6]  : __Usual._NIL;
            __Usual EKrop     = nParams > 7  ? args[7]  : __Usual._NIL;
            __Usual ZDROJrop  = nParams > 8  ? args[8]  : __Usual._NIL;
            __Usual PROGrop   = nParams > 9  ? args[9]  : __Usual._NIL;
            __Usual ANArop    = nParams > 10 ? args[10] : __Usual._NIL;
            __Usual HSrop     = nParams > 11 ? args[11] : __Usual._NIL;
            __Usual FKUrop    = nParams > 12 ? args[12] : __Usual._NIL;
            __Usual SUMArop   = nParams > 13 ? args[13] : __Usual._NIL;
            __Usual VALUTArop = nParams > 14 ? args[14] : __Usual._NIL;
            __Usual MENArop   = nParams > 15 ? args[15] : __Usual._NIL;
            __Usual POPISrop  = nParams > 16 ? args[16] : __Usual._NIL;
            __Usual PORrop    = nParams > 17 ? args[17] : __Usual._NIL;
            __Usual STAVrop   = nParams > 18 ? args[18] : __Usual._NIL;
            __Usual APREDKp   = nParams > 19 ? args[19] : __Usual._NIL;
            __Usual bezkomit  = nParams > 20 ? args[20] : __Usual._NIL;
            __Usual ICOp      = nParams > 21 ? args[21] : __Usual._NIL;
            __Usual OBJEDp    = nParams > 22 ? args[22] : __Usual._NIL;

            string cSQL, cSQLin, cSUMAz, cVALUTAz, cKLUCz, cTIMESTAMPz;
            SQLdbPred oSel = null;
            bool lPARSign;

            try
            {
                // The SQL strings are reset inside the try, so the finally block never depends on
                // them.
                cSQLin      = "";
                cSUMAz      = "";
                cVALUTAz    = "";
                cKLUCz      = "";
                cSQL        = "";
                cTIMESTAMPz = "";
                if (XSharp.RT.Functions.IsNil(ICOp))
                {
                    ICOp = 0;
                }
                if (XSharp.RT.Functions.IsNil(OBJEDp))
                {
                    OBJEDp = "";
                }
                // The timestamp is read before validation, but it is used only for tables that
                // have the IDVL column.
                cTIMESTAMPz = (string)UTILDZN.Functions.ZistiTimeStamp();
                // IDHLrop, EVCrop, DATUMrop and IDPOLrop are required; each missing one shows a
                // message and returns NIL without touching the database.
                if (XSharp.RT.Functions.IsNil(IDHLrop))
                {
                    // Toto je chyba - nevyplnene pole IDHL
                    UTILDZN.Functions.OZT("chyba", "Nevyplnené IDHLro");
                    return __Usual._NIL;
                }
                if (XSharp.RT.Functions.IsNil(EVCrop))
                {
                    // Toto je chyba - nevyplnene pole EVC
                    UTILDZN.Functions.OZT("chyba", "Nevyplnené EVC");
                    return __Usual._NIL;
                }
                if (XSharp.RT.Functions.IsNil(DATUMrop))
                {
                    // Toto je chyba - nevyplnene pole DATUM
                    UTILDZN.Functions.OZT("Chyba", "Nevyplnený DATUM ");
                    return __Usual._NIL;
                }
                if (XSharp.RT.Functions.IsNil(SUMArop))
                {
                    // Missing amounts become a float zero with two decimals.
                    SUMArop = new __Float(0d, 0, 2);
                }
                if (XSharp.RT.Functions.IsNil(VALUTArop))
                {
                    VALUTArop = new __Float(0d, 0, 2);
                }
                if (XSharp.RT.Functions.IsNil(MENArop))
                {
                    MENArop = " ";
                }
                if (XSharp.RT.Functions.IsNil(POPISrop))
                {
                    POPISrop = " ";
                }
                if (XSharp.RT.Functions.IsNil(STAVrop))
                {
                    // The default state is "N" padded to five characters.
                    STAVrop = "N    ";
                }
                if (XSharp.RT.Functions.IsNil(APREDKp))
                {
                    APREDKp = " ";
                }
                if (XSharp.RT.Functions.IsNil(PORrop))
                {
                    PORrop = 0;
                }
                // IDPOLrop is checked only after the defaults above are applied, so a call that
                // fails here still writes those defaults back through the finally block.
                if (XSharp.RT.Functions.IsNil(IDPOLrop))
                {
                    // Toto je chyba - nevyplnene pole IDpol
                    UTILDZN.Functions.OZT("Chyba", "Nevyplnené ID polozky");
                    return __Usual._NIL;
                }
                if (XSharp.RT.Functions.IsNil(IDFArop))
                {
                    IDFArop = "";
                }
                // A negative amount between -1 and 0, such as -0.5, is formatted with plain Str.
                // Any other value, such as 1234.5, goes through Str(value, 14, 2) and becomes a
                // right-aligned "1234.50" padded to 14 characters.
                if (SUMArop < 0 && XSharp.RT.Functions.Abs(SUMArop) < 1)
                {
                    cSUMAz = XSharp.RT.Functions.Str(SUMArop);
                }
                else
                {
                    cSUMAz = XSharp.RT.Functions.Str(SUMArop, 14, 2);
                }
                if (VALUTArop < 0 && XSharp.RT.Functions.Abs(VALUTArop) < 1)
                {
                    cVALUTAz = XSharp.RT.Functions.Str(VALUTArop);
                }
                else
                {
                    cVALUTAz = XSharp.RT.Functions.Str(VALUTArop, 14, 2);
                }
                // The year table is chosen by string suffix: DATUMrop is cast to string and its
                // last four characters are appended to TRANS_RO.
                cSQL = "select top 1 * from " + Global.Functions.SQL_UCTZDROJ + ".dbo.TRANS_RO" + XSharp.Core.Functions.Right((string)DATUMrop, 4);
                oSel = (SQLdbPred)__Usual.ToObject(UTILDZN.Functions.SQLSel(cSQL));
                // EoF is true when the probe returns no row, so an empty table is reported the
                // same way as a missing one.
                if (oSel == null || (bool)oSel.EoF)
                {
                    // Toto je chyba - neexistujuca tabulka TRANS_RO
                    UTILDZN.Functions.OZT("Neexistujúce " + Global.Functions.SQL_UCTZDROJ + ".dbo.TRANS_RO" + XSharp.Core.Functions.Right((string)DATUMrop, 4) + " pre rok " + Global.Functions.G_ROK, cSQL);
                    if (oSel != null)
                    {
                        oSel.Close();
                    }
                    // This failure returns logical false, while the other failures return NIL, so
                    // callers can tell them apart.
                    return false;
                }
                // The table layout is detected from whether column IDVL exists; it decides whether
                // the extra trailing values are appended.
                lPARSign = !XSharp.RT.Functions.IsNil(oSel.FieldInfo(1, "IDVL"));

                // The key column is built by concatenating the DL5, DL6, DL4 and DL7 results with
                // HSrop, in that fixed order.
                cKLUCz = (string)(DL5(FKrop) + DL6(EKrop) + DL6(ANArop) + DL4(ZDROJrop) + DL7(PROGrop) + HSrop);

                // VALUES is used without a column list, so every value below must follow the
                // table's physical column order exactly.
                cSQLin = "INSERT INTO " + Global.Functions.SQL_UCTZDROJ + ".dbo.TRANS_RO" + XSharp.Core.Functions.Right((string)DATUMrop, 4) + " VALUES ('";
                cSQLin = (string)(cSQLin + (SqlTextTRANS_RO(IDHLrop) + "','" + SqlTextTRANS_RO(IDFArop) + "','" + SqlTextTRANS_RO(IDPOLrop) + "','" + SqlTextTRANS_RO(DDrop) + "','" + SqlTextTRANS_RO(EVCrop) + "'"));
                cSQLin = (string)(cSQLin + (",'" + SqlTextTRANS_RO(DATUMrop) + "','" + SqlTextTRANS_RO(FKrop) + "','" + SqlTextTRANS_RO(EKrop) + "',"));
                cSQLin = (string)(cSQLin + ("'" + SqlTextTRANS_RO(ZDROJrop) + "','" + SqlTextTRANS_RO(PROGrop) + "','" + SqlTextTRANS_RO(ANArop) + "','" + SqlTextTRANS_RO(HSrop) + "','"));
                // Amounts are written unquoted as numeric literals; StrTran turns any decimal
                // comma into a dot so the SQL parses.
                cSQLin = (string)(cSQLin + (SqlTextTRANS_RO(FKUrop) + "','" + SqlTextTRANS_RO(cKLUCz) + "',"
                    + XSharp.RT.Functions.StrTran(cSUMAz, ",", ".") + ","
                    + XSharp.RT.Functions.StrTran(cVALUTAz, ",", ".") + ",'" + SqlTextTRANS_RO(MENArop) + "','" + SqlTextTRANS_RO(POPISrop) + "'"));
                // PORrop is written unquoted as a whole number formatted four characters wide.
                cSQLin = (string)(cSQLin + ("," + XSharp.RT.Functions.Str(PORrop, 4, 0) + ",'" + SqlTextTRANS_RO(STAVrop) + "'"));
                // The empty literal fills one column. APREDKp is trimmed, and ICOp is trimmed and
                // then right-justified to 11 characters.
                cSQLin = (string)(cSQLin + (",'','" + SqlTextTRANS_RO(XSharp.Core.Functions.AllTrim((string)APREDKp)) + "','"
                    + UTILDZN.Functions.rightJustify(XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(ICOp)), 11) + "'"));
                // Tables with IDVL get eight more values: the timestamp, two blanks, OBJEDp, two
                // more blanks and two zeros.
                if (lPARSign)
                {
                    cSQLin = (string)(cSQLin + (",'" + cTIMESTAMPz + "',' ',' ','" + SqlTextTRANS_RO(OBJEDp) + "'"));
                    cSQLin = cSQLin + ",' ',' ',0,0";
                }
                cSQLin = cSQLin + ")";

                // The statement is executed by a late-bound StmtExec call on the shell window
                // object; a false result rolls back that connection's open transaction.
                if (!(bool)XSharp.RT.Functions.__InternalSend(Global.Functions.oShellOkno, "StmtExec", cSQLin))
                {
                    UTILDZN.Functions.OZT("Upozornenie - insert sa nevykonal", cSQLin);
                    XSharp.RT.Functions.__InternalSend(Global.Functions.oShellOkno, "Rollback");
                    return __Usual._NIL;
                }
                // Any non-NIL bezkomit skips the commit, which leaves the caller to commit or roll
                // back several inserts together.
                if (XSharp.RT.Functions.IsNil(bezkomit))
                {
                    XSharp.RT.Functions.__InternalSend(Global.Functions.oShellOkno, "Commit");
                }
                // On success the caller gets back PORrop, which is 0 if it was not supplied.
                return PORrop;
            }
            finally
            {
                // Only parameters that this method may have replaced with defaults are copied
                // back, and only when the caller actually passed that position; bezkomit and the
                // required fields are left alone.
                if (nParams >= 2)
                {
                    args[1] = IDFArop;
                }
                if (nParams >= 14)
                {
                    args[13] = SUMArop;
                }
                if (nParams >= 15)
                {
                    args[14] = VALUTArop;
                }
                if (nParams >= 16)
                {
                    args[15] = MENArop;
                }
                if (nParams >= 17)
                {
                    args[16] = POPISrop;
                }
                if (nParams >= 18)
                {
                    args[17] = PORrop;
                }
                if (nParams >= 19)
                {
                    args[18] = STAVrop;
                }
                if (nParams >= 20)
                {
                    args[19] = APREDKp;
                }
                if (nParams >= 22)
                {
                    args[21] = ICOp;
                }
                if (nParams >= 23)
                {
                    args[22] = OBJEDp;
                }
            }
        }

        /// <summary>
        /// Doubles single quotes in string values so they can sit inside quoted SQL literals, for
        /// example a'b becomes a''b; non-string values are returned unchanged and converted when
        /// concatenated.
        /// </summary>
        private static __Usual SqlTextTRANS_RO(__Usual value)
        {
            if (XSharp.RT.Functions.IsString(value))
            {
                return ((string)value).Replace("'", "''");
            }
            return value;
        }
    }
}
