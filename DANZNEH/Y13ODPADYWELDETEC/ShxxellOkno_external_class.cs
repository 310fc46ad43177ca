/*
 * Builds and runs one positional SQL insert into the table named by G_FORMAT[0], keyed by a fresh
 * timestamp and filled from global values and the optional first argument. Text values pass
 * through Quote before being spliced in. A journal entry follows only when the insert succeeds,
 * and the timestamp is returned as the new key; an empty string signals failure.
 */
using XSharp;
using XSharp.Internal;

public class ShxxellOkno_external_class : ShellOkno
{
    [ClipperCallingConvention(new string[] { "oParent", "uExtra" })]
    public ShxxellOkno_external_class(params __Usual[] args) : base(args)
    {
    }

    [ClipperCallingConvention(new string[] { "maxrodcis1" })]
    public virtual __Usual InsOdpadyWeldeTec(params __Usual[] args)
    {
        // A missing or NIL first argument becomes 0.
        __Usual f = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;
        string cSQL = "";
        __Usual cDtRec = UTILDZN.Functions.ZistiTimeStamp();
        if (XSharp.RT.Functions.IsNil(f))
        {
            f = 0;
        }
        // Without a timestamp there is no key, so no SQL is built.
        if (XSharp.RT.Functions.Len(cDtRec) == 0)
        {
            return "";
        }
        // No column list is given, so value order must match the table's column order.
        cSQL = "insert into " + Global.Functions.G_FORMAT[0].ToString() + " Values (";
        cSQL = cSQL + "'" + Quote((string)cDtRec) + "',";
        // Str pads to width 5 and AllTrim strips it, e.g. 42 gives "42".
        cSQL = cSQL + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(Global.Functions.G_RODCIS, 5)) + ",' ','";
        cSQL = cSQL + Quote(Global.Functions.G_KSYMBOL) + "','";
        cSQL = cSQL + Quote(Global.Functions.G_PRAV) + "'," + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(f)) + ",'" + Quote(Global.Functions.A_ROK) + "','" + Quote(Global.Functions.G_ULICA) + "',0,' ',0,";
        cSQL = cSQL + "0,0,0,0,0,0,0,'" + Quote(XSharp.Core.Functions.AllTrim(Global.Functions.G_PRIEZV)) + "',' ',' ',0,0,' ',' ',0,0,' ',0,0,0";
        cSQL += ",0,'.F.',0,0,0,0,'',''";
        cSQL += ",0,0,''";
        cSQL = cSQL + ",'" + XSharp.RT.Functions.DToC(XSharp.RT.Functions.Today()) + "','" + XSharp.Core.Functions.Time() + "','.F.'";
        cSQL += ")";
        // On a failed insert, no journal entry is written.
        if (!(bool)StmtExec(cSQL))
        {
            return "";
        }
        P_Zurnal(cDtRec, Global.Functions.CCODE, Global.Functions.G_RODCIS, "N", "M", Global.Functions.G_FORMAT[0], 0);
        return cDtRec;
    }

    /// <summary>
    /// Doubling quotes keeps a value inside its SQL literal, e.g. a'b becomes a''b; null becomes
    /// empty.
    /// </summary>
    private static string Quote(string value)
    {
        return value == null ? "" : value.Replace("'", "''");
    }
}
