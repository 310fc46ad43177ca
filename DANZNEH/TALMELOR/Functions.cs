/*
 * Rebuilds the ZmluvyBP2 report. It empties stavovazostava through the shell window, gets report
 * settings from StavovaZostava, and fills the source data with Zmluvybp2Insert. Depending on that
 * settings array, it exports to Excel, writes the report with StavovaZostavaWrite, or prefixes the
 * global header text.
 */
using System;
using System.Linq;
using XSharp;
using XSharp.RDD;
using XSharp.RDD.Enums;
using XSharp.RT;
using RT = XSharp.RT.Functions;
namespace TALMELOR
{
    public static partial class Functions
    {
        [XSharp.Internal.ClipperCallingConvention(new string[] { "talmelor" })]
        public static XSharp.__Usual ZmluvyBP2Zostava(params XSharp.__Usual[] x)
        {
            XSharp.__Array zst;
            string cn = "";
            string cxTalmelor = "";
            cn = "delete from stavovazostava";
            // If the delete fails, the work is rolled back and NIL is returned, so nothing below
            // runs.
            if (!RT.Send(Global.Functions.oShellOkno, "StmtExec", cn))
            {
                RT.Send(Global.Functions.oShellOkno, "Rollback");
                return XSharp.__Usual._NIL;
            }
            RT.Send(Global.Functions.oShellOkno, "Commit");
            // A null result returns false. Element 3 turns on the Excel export, and element 0
            // sends elements 1 and 2 to StavovaZostavaWrite.
            zst = (XSharp.__Array)StavovaZostava(false, "ZmluvyBP2", false, false, true);
            if (zst == null)
            {
                return false;
            }
            // This runs before the export so the select reads a filled zmluvyzostbp2.
            Zmluvybp2Insert();
            if (zst[3].To_bool())
            {
                cxTalmelor = "select poplatnik as Nájomca,ulica as Adresa,spos_uhrady as Účel,platnod as Od,platndo as do,EVC,Investicie,stavpohladavky as Stav,dan as Predpis,Uhrady,datuhr as Dňa";
                cxTalmelor += ",povnedopl as PovNedopl,Nedopl,nedoplp as Preplatky,uhr_nedopl as Úhrady_nedopl,datuhr_nedopl as DatumUhradyNedopl";
                cxTalmelor += ",saldo,varsym as Zodp";
                cxTalmelor += " from zmluvyzostbp2";
                UTILDZN.Functions.SQLExportDoExcel("ZmluvyBP2Zostava", cxTalmelor, true);
            }
            if (zst[0].To_bool())
            {
                StavovaZostavaWrite("ZmluvyZostBP2", zst[1], zst[2]);
                // The result is false here even after a successful write.
                return false;
            }
            // Any G_ROZDEL value other than 1 or 2 leaves GZmluvyPredmet unchanged.
            if (Global.Functions.G_INDKS[0].To_str().StartsWith("219", StringComparison.Ordinal))
            {
                if (Global.Functions.G_ROZDEL == 1)
                {
                    GZmluvyPredmet = "Pozemky";
                }
                else if (Global.Functions.G_ROZDEL == 2)
                {
                    GZmluvyPredmet = "Budovy";
                }
            }
            // For example, "Budovy" and header "X" give "Budovy-X".
            Global.Functions.G_TALMELOR_RP2HLAV = GZmluvyPredmet.To_str()+"-"+ Global.Functions.G_TALMELOR_RP2HLAV;
            return true;
        }
    }
}
