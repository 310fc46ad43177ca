/*
 * Inserts a new fee row for the current payer into the table named by G_FORMAT[0], keyed by a
 * fresh timestamp, and journals it. It also opens the bio-waste window after loading the BIO
 * coefficients. The insert returns the timestamp on success, or an empty string if no timestamp
 * was obtained or the statement failed.
 */
using System;
using XSharp;

public partial class ShellOkno_external_class : ShellOkno
{
    [XSharp.Internal.ClipperCallingConvention(new string[] { "maxrodcis1" })]
    public virtual __Usual InsBioOdpadyWeldeTec(params __Usual[] args)
    {
        // A missing or NIL first argument is written as 0.
        __Usual maxrodcis1 = (args != null && args.Length >= 1) ? args[0] : __Usual._NIL;
        string cSql = "";
        __Usual cStamp = UTILDZN.Functions.ZistiTimeStamp();
        if (XSharp.RT.Functions.IsNil(maxrodcis1))
        {
            maxrodcis1 = 0;
        }
        // With an empty timestamp, no SQL is built and nothing is inserted or journaled.
        if (XSharp.RT.Functions.Len(cStamp) == 0u)
        {
            return "";
        }
        // No column list is given, so the values must follow the table's column order exactly.
        cSql = (string)((__Usual)"insert into " + Global.Functions.G_FORMAT[0] + (__Usual)" Values (");
        cSql = (string)((__Usual)cSql + ((__Usual)"'" + cStamp + (__Usual)"',"));
        // Str pads to width 5 and AllTrim strips the padding, so 42 becomes "42".
        cSql = cSql + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(Global.Functions.G_RODCIS, 5)) + ",' ','";
        cSql = cSql + SqlText(Global.Functions.G_KSYMBOL) + "','";
        cSql = cSql + SqlText(Global.Functions.G_PRAV) + "'," + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(maxrodcis1)) + ",'" + SqlText(Global.Functions.A_ROK) + "','" + SqlText(Global.Functions.G_ULICA) + "',0,' ',0,";
        cSql += "0,0,0,0,0,0,0";
        // DToC writes today's date in the runtime's current date format.
        cSql = cSql + ",'" + SqlText(XSharp.Core.Functions.AllTrim(Global.Functions.G_PRIEZV)) + "',' ','" + XSharp.RT.Functions.DToC(XSharp.RT.Functions.Today()) + "'";
        // The validity period is the whole year G_ROK, 01.01 to 31.12.
        cSql = cSql + ",0,0,'01.01." + SqlText(Global.Functions.G_ROK) + "','31.12." + SqlText(Global.Functions.G_ROK) + "'";
        cSql += ",0,0,' ',0,0,0";
        cSql += ",' ','.F.',1,0,0,0";
        cSql += ",''";
        cSql += ",'',''";
        cSql += ")";
        if (!(bool)StmtExec(cSql))
        {
            return "";
        }
        // Journaled only after a successful insert.
        P_Zurnal(cStamp, Global.Functions.CCODE, Global.Functions.G_RODCIS, "N", "M", "bioodpady", 0);
        return cStamp;
    }

    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public virtual __Usual W_BioOdpadyWeldeTec(params __Usual[] args)
    {
        object oObj;
        // BIO coefficients are loaded before the window is built.
        XSharp.RT.Functions.__InternalSend(Global.Functions.oShellOkno, "NaplnKoef", "BIO");
        // Only this shell is passed, so the base W_OdpadyWeldeTec constructor gets fewer than
        // three arguments. It then sets G_FORMAT and opens its own list.
        oObj = new global::W_BioOdpadyWeldeTec(this);
        return new __Usual(oObj);
    }

}
