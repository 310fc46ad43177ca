/*
 * Queries the ADRESAR table in the database named by SQL_UCTZDROJ over the shared connection
 * oSpojenie1. Each function builds an SQL string, runs it through a VO.SQLSelect, checks it for
 * errors, and treats a result that is at both BOF and EOF as empty. One returns the highest
 * ID_ADR, one reports whether a given ID exists, and one lists name matches in an AdresarOkno
 * window and returns that window's P_RET value.
 */
using XSharp;
using XSharp.Internal;
using System;
using System.Linq;
using System.Runtime.CompilerServices;
namespace Uctovnictvo
{
    public static partial class Functions
    {
        [ClipperCallingConvention(new string[] { })]
        public static __Usual SQLMAX_ID_ADR(params __Usual[] args)
        {
            object oSelect;
            int hodn;
            // The alias hodn names the single result column so that IVarGet can read it by that
            // name.
            String cSpojSql = "Select hodn=max(ID_ADR) from " + Global.Functions.SQL_UCTZDROJ + ".dbo.ADRESAR";    // 7.6.2019
            oSelect = new VO.SQLSelect(cSpojSql, Global.Functions.oSpojenie1);
            XSharp.RT.Functions.Send(oSelect, "Execute");
            // An error returns 0, which is the same value an empty result returns.
            if (!(bool)XSharp.RT.Functions.Send(oSelect, "ShowSelError", false, false))
            {
                return 0;
            }
            // When BOF and EOF are both true, the select holds no row.
            if ((bool)XSharp.RT.Functions.IVarGet(oSelect, "EOF") && (bool)XSharp.RT.Functions.IVarGet(oSelect, "BOF"))
            {
                // upratania po selekcii do X# 9.7.2020
                XSharp.RT.Functions.Send(oSelect, "close");
                return 0;
            }
            hodn = (int)XSharp.RT.Functions.IVarGet(oSelect, "hodn");
            XSharp.RT.Functions.Send(oSelect, "close");
            return hodn;
        }

        [ClipperCallingConvention(new string[] { "pID" })]
        public static __Usual HladajAdresy_A(params __Usual[] args)
        {
            // A missing argument becomes NIL before it is escaped.
            __Usual pID = (args == null || args.Length < 1) ? __Usual._NIL : args[0];
            VO.SQLSelect oSelect;
            String cSpojSql = "";
            // The escaped ID is wrapped in quotes, so it is compared with id_adr as a text
            // literal.
            cSpojSql = (String)((__Usual)("Select * from " + Global.Functions.SQL_UCTZDROJ + ".dbo.adresar where id_adr='") + EscapeSqlText(pID) + "'");    // 7.6.2019
            oSelect = new VO.SQLSelect(cSpojSql, Global.Functions.oSpojenie1);
            oSelect.Execute();
            if (!(bool)UTILDZN.Functions.ShowSelError_xide(false, false, oSelect))
            {
                return false;
            }

            if ((bool)((VO.DataServer)oSelect).BoF && (bool)((VO.DataServer)oSelect).EoF)
            {
                ((VO.DataServer)oSelect).Close();
                // OZT receives the "EOF" marker together with the query that found nothing.
                UTILDZN.Functions.OZT("EOF", cSpojSql);
                return false;
            }

            ((VO.DataServer)oSelect).Close();
            return true;
        }

        [ClipperCallingConvention(new string[] { "pNazov" })]
        public static __Usual HladajAdresyNazov_A(params __Usual[] args)
        {
            __Usual pNazov = (args == null || args.Length < 1) ? __Usual._NIL : args[0];
            VO.SQLSelect oSelect;
            object oOkno;
            String cSpojSql = "";
            // When G_UCT_GDPR equals "ANO", the query joins KIRT on kiri = id_adr*3, so only
            // addresses with a matching KIRT row are listed; for example, id_adr 12 needs kiri 36.
            if (XSharp.RT.Functions.__StringEquals(Global.Functions.G_UCT_GDPR, "ANO"))
            {
                // Wrapping the name in % wildcards matches it anywhere inside nazfir1.
                cSpojSql = (String)((__Usual)("Select * from " + Global.Functions.SQL_UCTZDROJ + ".dbo.adresar a," + Global.Functions.SQL_UCTZDROJ + ".dbo.KIRT k where nazfir1 like '%") + EscapeSqlText(pNazov) + "%'");
                cSpojSql += " and k.kiri=a.id_adr*3";
            }
            else
            {
                cSpojSql = (String)((__Usual)("Select * from " + Global.Functions.SQL_UCTZDROJ + ".dbo.adresar where nazfir1 like '%") + EscapeSqlText(pNazov) + "%'");
            }

            oSelect = new VO.SQLSelect(cSpojSql, Global.Functions.oSpojenie1);
            oSelect.Execute();
            if (!(bool)UTILDZN.Functions.ShowSelError_xide(false, false, oSelect))
            {
                // Returns -1 on a query error and 0 when nothing matches; otherwise it returns the
                // window's P_RET.
                return -1;
            }

            if ((bool)((VO.DataServer)oSelect).BoF && (bool)((VO.DataServer)oSelect).EoF)
            {
                ((VO.DataServer)oSelect).Close();
                return 0;
            }

            oOkno = new AdresarOkno(Global.Functions.oShellOkno);
            XSharp.RT.Functions.Send(oOkno, "PridajColumnAdresy");
            XSharp.RT.Functions.Send(oOkno, "PridajListBoxy", oSelect);
            XSharp.RT.Functions.IVarPut(oOkno, "Origin", new VO.Point(5, 20));
            // The SQL text is appended to the caption after two spaces, which shows the exact
            // search that was run.
            XSharp.RT.Functions.IVarPut(oOkno, "caption", XSharp.RT.Functions.IVarGet(oOkno, "caption") + (__Usual)("  " + cSpojSql));
            XSharp.RT.Functions.Send(oOkno, "show");
            ((VO.DataServer)oSelect).Close();
            return XSharp.RT.Functions.IVarGet(oOkno, "P_RET");
        }

    }
}
