/*
 * Saves one edited waste-fee record from this form and opens related windows. UpdOdpady reads
 * every bound control, builds one SQL UPDATE string, escapes text through SqlText and sends it
 * through the Owner's StmtExec. On failure it rolls back; on success it may write a journal entry
 * for a changed fee and then commits. The two numbered handlers open a new instance of this
 * window, send CelkPrepocet with the current server's SQLString and call SP4_ReOpenPoplatokOkno;
 * the third passes the RODCIS value to PoplZmenaVlastnika.
 */
using XSharp;
using XSharp.Internal;
using VO;
using static XSharp.Core.Functions;
using static XSharp.RT.Functions;

public partial class W_OdpadyDraroTor : Lormeza.W_OdpadyElberel
{
    /// <summary>
    /// Doubles each single quote so the text can sit inside a single-quoted SQL literal, e.g.
    /// O'Neil becomes O''Neil; null yields an empty string.
    /// </summary>
    private static string SqlText(string value)
    {
        return value == null ? "" : value.Replace("'", "''");
    }

    [ClipperCallingConvention(new string[] { "oObject" })]
    public virtual __Usual UpdOdpady(params __Usual[] args)
    {
        // The record argument is optional; when it is missing or NIL, the current browser's Server
        // is used instead.
        __Usual oObject = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;
        string cString = "";

        if (IsNil(oObject))
        {
            oObject = IVarGet(oAktBrowser, "Server");
        }
        // Compares the fee the form loaded with the edited value (the record the form is bound to
        // already holds its edits); the journal entry further down relies on this flag.
        bool lP_Dan = P_PovDan != oDCP_DAN.Value;

        cString = (string)("update " + Global.Functions.G_FORMAT[0]);
        cString += " set rodcis=" + AllTrim(Str(oDCRODCIS.Value));
        cString += ",priezvisko='" + SqlText(AllTrim((string)oDCPRIEZVISKO.Value)) + "'";
        cString += ",ks='" + SqlText(AllTrim((string)oDCKS.Value)) + "'";
        // Logical values are stored as the quoted text .T. or .F., not as SQL booleans.
        cString += ",prav='" + ((bool)oDCPrav.Value ? ".T." : ".F.") + "'";
        cString += ",ulica='" + SqlText(AllTrim((string)oDCulica.Value)) + "'";
        // Str formats to width 13 with 2 decimals; StrTran turns a decimal comma into a period so
        // the number stays valid SQL, e.g. 12,50 becomes 12.50.
        cString += ",rodcis1=" + StrTran(AllTrim(Str(oDCrodcis1.Value, 13, 2)), ",", ".");

        // A first character sorting below "0", such as the space of an empty date picture, writes
        // ten spaces instead of the text. Each date branch leaves its quote open.
        if (__StringCompare(SubStr(oDCDATVYST.CurrentText, 1, 1), "0") < 0)
        {
            cString += ",datvyst='" + Space(10);
        }
        else
        {
            cString += ",datvyst='" + SqlText(AllTrim((string)oDCDATVYST.CurrentText));
        }

        // The leading quote here closes the previous date literal, so any field inserted between
        // the date fields must keep this quote pairing.
        if (__StringCompare(SubStr(oDCod1.CurrentText, 1, 1), "0") < 0)
        {
            cString += "',od1='" + Space(10);
        }
        else
        {
            cString += "',od1='" + SqlText(AllTrim((string)oDCod1.CurrentText));
        }

        if (__StringCompare(SubStr(oDCdo1.CurrentText, 1, 1), "0") < 0)
        {
            cString += "',do1='" + Space(10);
        }
        else
        {
            cString += "',do1='" + SqlText(AllTrim((string)oDCdo1.CurrentText));
        }

        cString += "',typ_odpad='" + SqlText(AllTrim((string)oDCtyp_odpad.CurrentText));

        cString += "',pocet=" + StrTran(AllTrim(Str(oDCpocet.Value, 13, 2)), ",", ".");
        cString += ",mnozstvo=" + StrTran(AllTrim(Str(oDCmnozstvo.Value, 13, 2)), ",", ".");
        cString += ",stolicky=" + StrTran(AllTrim(Str(oDCstolicky.Value, 13, 2)), ",", ".");
        // The rate keeps four decimals in a width of 8, unlike the two-decimal amounts around it.
        cString += ",sadzba=" + StrTran(AllTrim(Str(oDCsadzba.Value, 8, 4)), ",", ".");
        cString += ",p_dan=" + StrTran(AllTrim(Str(oDCP_DAN.Value, 13, 2)), ",", ".");
        cString += ",uhrp_dan=" + StrTran(AllTrim(Str(oDCuhrp_dan.Value, 13, 2)), ",", ".");
        cString += ",zvysp_dan=" + StrTran(AllTrim(Str(oDCzvysp_dan.Value, 13, 2)), ",", ".");
        cString += ",spolu=" + StrTran(AllTrim(Str(oDCspolu.Value, 14, 2)), ",", ".");
        cString += ",ulava=" + StrTran(AllTrim(Str(oDCulava.Value, 14, 2)), ",", ".");
        cString += ",poplatok=" + StrTran(AllTrim(Str(oDCpoplatok.Value, 14, 2)), ",", ".");

        if (__StringCompare(SubStr(oDCdatstorno.CurrentText, 1, 1), "0") < 0)
        {
            cString += ",datstorno='" + Space(10);
        }
        else
        {
            cString += ",datstorno='" + SqlText(AllTrim((string)oDCdatstorno.CurrentText));
        }

        cString += "',pozn='" + SqlText(AllTrim((string)oDCPOZN.Value)) + "'";
        cString += ",korekcia='" + (oDCkorekcia.Value == true ? ".T." : ".F.") + "'";
        cString += ",cfaktury='" + SqlText(AllTrim((string)oDCcfaktury.Value)) + "'";

        // These counts and percentages use Str without width or decimals and are not
        // comma-corrected.
        cString += ",pocetnadob=" + AllTrim(Str(oDCPocetNadob.Value));
        cString += ",poc_nadob=" + AllTrim(Str(oDCpoc_nadob.Value));
        cString += ",prirazka=" + StrTran(AllTrim(Str(oDCprirazka.Value, 14, 2)), ",", ".");
        cString += ",perc=" + AllTrim(Str(oDCperc.Value));
        cString += ",perc30=" + AllTrim(Str(oDCperc30.Value));

        cString += ",supcis=" + AllTrim(Str(oDCsupcis.Value));
        cString += ",druh='" + SqlText(AllTrim((string)oDCdruh.Value)) + "'";

        // The row is chosen by the record's tmst value, so only that one record is updated.
        cString += " where tmst='" + (string)IVarGet(__Usual.ToObject(oObject), "tmst") + "'";

        // A failed statement rolls back and returns false before the journal or commit, and
        // BolaZmena stays set.
        if (!(bool)Send(Owner, "StmtExec", cString))
        {
            Send(Owner, "Rollback");
            return false;
        }

        // A journal entry is written only when the form is flagged as changed and the fee differs
        // from the loaded P_PovDan; it receives both the new and the old fee.
        if (BolaZmena)
        {
            if (lP_Dan)
            {
                Send(Owner, "P_Zurnal", IVarGet(__Usual.ToObject(oObject), "tmst"), Global.Functions.CCODE, oDCRODCIS.Value, "U", "M", "odpady", oDCP_DAN.Value, __Usual._NIL, P_PovDan);
            }
            // The flag is cleared so a repeated save without new edits writes no second journal
            // entry.
            BolaZmena = false;
        }

        // Commit is sent only after the update and any journal call have both been issued.
        Send(Owner, "Commit");
        return true;
    }

    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual Užívateľ__1(params __Usual[] args)
    {
        // The new window gets this window as its last constructor argument and the shared popup
        // size, placed at 1,1.
        W_OdpadyDraroTor oDlg = new W_OdpadyDraroTor(Owner, __Usual._NIL, __Usual._NIL, this);
        IVarPut(oDlg, "Size", Global.Functions.G_POPL_SIZE);
        IVarPut(oDlg, "Origin", new Point(1, 1));
        Send(oDlg, "CelkPrepocet", IVarGet(__Usual.ToObject(Server), "SQLString"));

        Utilities.Functions.SP4_ReOpenPoplatokOkno(__Usual._NIL, __Usual._NIL, __Usual._NIL, __Usual._NIL, __Usual._NIL, this);
        return __Usual._NIL;
    }

    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual Užívateľ__2(params __Usual[] args)
    {
        W_OdpadyDraroTor oDlg = new W_OdpadyDraroTor(Owner, __Usual._NIL, __Usual._NIL, this);
        IVarPut(oDlg, "Size", Global.Functions.G_POPL_SIZE);
        IVarPut(oDlg, "Origin", new Point(1, 1));
        // Same as the first handler except that CelkPrepocet also receives true.
        Send(oDlg, "CelkPrepocet", IVarGet(__Usual.ToObject(Server), "SQLString"), true);

        Utilities.Functions.SP4_ReOpenPoplatokOkno(__Usual._NIL, __Usual._NIL, __Usual._NIL, __Usual._NIL, __Usual._NIL, this);
        return __Usual._NIL;
    }

    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual Užívateľ__7(params __Usual[] args)
    {
        PoplZmenaVlastnika(oDCRODCIS.Value);
        return __Usual._NIL;
    }
}
