/*
 * Builds and runs one SQL insert for the current record from global values, logs it in a journal,
 * and exposes small helpers for opening the window and filling lookup data. InsOdpadyWeldeTec
 * reads its values from Global.Functions, sends the statement to oShellOkno through StmtExec and
 * then calls P_Zurnal with the same timestamp. NaplnTypZmluvy replaces G_NAZKU with the
 * descriptions read from ciszml.
 */
using XSharp;
using VO;

namespace Y13_ODPADY_WELDETEC
{
    public static partial class Functions
    {
        [XSharp.Internal.ClipperCallingConvention(new string[] { "maxrodcis1" })]
        public static __Usual InsOdpadyWeldeTec(params __Usual[] args)
        {
            // args can be null when no arguments are passed, so nArgs guards every access to args,
            // including the write-back in finally.
            int nArgs = args == null ? 0 : args.Length;
            __Usual maxRodCis1 = nArgs < 1 ? __Usual._NIL : args[0];
            try
            {
                string cSql;
                __Usual cTs;
                bool lOk;
                cSql = "";
                // The timestamp becomes the first inserted value and the return value; an empty
                // one aborts before any SQL is built, and "" is the same failure result returned
                // when the statement fails.
                cTs = UTILDZN.Functions.ZistiTimeStamp();
                // A missing row argument is treated as 0, and the finally block copies that 0 back
                // into args[0].
                if (XSharp.RT.Functions.IsNil(maxRodCis1))
                {
                    maxRodCis1 = 0;
                }
                if (XSharp.RT.Functions.Len(cTs) == 0)
                {
                    return "";
                }
                // Values are positional, so their order must match the column order of the table
                // named by G_FORMAT[0]; a new column needs its value inserted at the matching
                // place.
                cSql = "insert into " + (string)Global.Functions.G_FORMAT[0] + " Values (";
                cSql += "'" + (string)cTs + "',";
                // Str pads the number to width 5 and AllTrim removes the padding, so 42 is written
                // as 42.
                cSql += XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(Global.Functions.G_RODCIS, 5)) + ",";
                cSql += "' '" + ",'";
                // Each text value is quote-escaped before being placed between quotes, so a'b is
                // written as 'a''b'.
                cSql += EscapeSqlText(Global.Functions.G_KSYMBOL) + "','"; //KSYMBOL
                cSql += EscapeSqlText(Global.Functions.G_PRAV) + "'," + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(maxRodCis1)) + ",'"; //RIADOK
                cSql += EscapeSqlText(Global.Functions.A_ROK) + "','"; //ROCNIK
                cSql += EscapeSqlText(Global.Functions.G_ULICA) + "',0"; //ULICA
                cSql += ",' '" + ",0,"; //CDS
                cSql += "0,0";
                cSql += ",0,0,0,0,0,'";
                cSql += EscapeSqlText(XSharp.Core.Functions.AllTrim(Global.Functions.G_PRIEZV)) + "',' ',' '"; //OZNAC1,ODDIEL1,ZPE1
                cSql += ",0,0"; //NUC1,PREFIX S1
                cSql += ",' '"; //POP.C S1
                cSql += ",' '"; //KZ_TEXT1
                cSql += ",0,0"; //IKIL_1,IKL_1
                cSql += ",' '"; //NV_SPR_TEXT1
                cSql += ",0,0,0"; //A_PRK_1,A_PRK_NAV_1,A_PRACOK_1
                cSql += ",0,'.F.'"; //POPLA_P,ZAUCTOVANIE
                cSql += ",0,0,0,0,'',''"; //OM_KREDIT,OM_X,OM_RA1,OM_RA2,OM_TERMIN,OM_RA3
                cSql += ",0,0,''"; //OM_RA4,POP_P1
                // The date and time are written as text, in the current date format and as the
                // Time() string.
                cSql += ",'" + XSharp.RT.Functions.DToC(XSharp.RT.Functions.Today()) + "','" + XSharp.Core.Functions.Time() + "','.F.'";
                cSql += ")";

                // If StmtExec reports false, the journal call is skipped and "" is returned.
                lOk = (bool)XSharp.RT.Functions.Send(new __Usual(Global.Functions.oShellOkno), "StmtExec", cSql);
                if (!lOk)
                {
                    return "";
                }
                // The journal receives the same timestamp, so its entry can be matched to the
                // inserted row.
                XSharp.RT.Functions.Send(new __Usual(Global.Functions.oShellOkno), "P_Zurnal", cTs, Global.Functions.CCODE, Global.Functions.G_RODCIS, "N", "M", Global.Functions.G_FORMAT[0], 0);
                return cTs;
            }
            finally
            {
                if (nArgs >= 1)
                {
                    args[0] = maxRodCis1;
                }
            }
        }

        private static string EscapeSqlText(string value)
        {
            // Quotes are doubled; null is passed through, and concatenating null in C# adds an
            // empty string.
            return value == null ? null : value.Replace("'", "''");
        }

        [XSharp.Internal.ClipperCallingConvention(new string[] { })]
        public static __Usual WOdpadyWeldeTec(params __Usual[] args)
        {
            // NaplnKoef is sent with "SMK" before the window object is created.
            XSharp.RT.Functions.Send(new __Usual(Global.Functions.oShellOkno), "NaplnKoef", "SMK");
            object oWindow = new W_OdpadyWeldeTec(new __Usual(Global.Functions.oShellOkno));
            return new __Usual(oWindow);
        }

        [XSharp.Internal.ClipperCallingConvention(new string[] { })]
        public static __Usual _KontrolaVerzie(params __Usual[] args)
        {
            // Returns a fixed comma-separated list.
            return "Obec Alfa,Obec Beta,Obec Gama,Obec Delta,Obec Epsilon,Obec Zeta,Obec Eta";
        }

        [XSharp.Internal.ClipperCallingConvention(new string[] { })]
        public static __Usual NaplnInfo(params __Usual[] args)
        {
            string cInfo = "";
            cInfo = "Obec Alfa------------------------------------------------\n";
            return cInfo;
        }

        [XSharp.Internal.ClipperCallingConvention(new string[] { })]
        public static __Usual NaplnTypZmluvy(params __Usual[] args)
        {
            SQLSelect oDb = new SQLSelect("select * from ciszml order by popis", new __Usual(Global.Functions.oSpojenie1));
            oDb.Execute();
            // Rows are read only when ShowSelError_xide returns true; otherwise G_NAZKU keeps its
            // previous contents.
            if ((bool)UTILDZN.Functions.ShowSelError_xide(false, false, new __Usual(oDb)))
            {
                // G_NAZKU is replaced by a new empty array and then filled with popis values in
                // the query's popis order.
                Global.Functions.G_NAZKU = new __Array(new __Usual[0]);
                while (!(bool)oDb.EoF)
                {
                    XSharp.RT.Functions.AAdd(Global.Functions.G_NAZKU, oDb.FIELDGET(FieldSymbols._popis));
                    oDb.Skip();
                }
                oDb.Close();
            }
            return __Usual._NIL;
        }
    }
}
