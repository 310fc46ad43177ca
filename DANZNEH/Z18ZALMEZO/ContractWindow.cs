/*
 * Saves the edited contract and starts related work from the contract window. SaveContract builds
 * one SQL UPDATE from the window's controls for the table named by G_FORMAT[0], matching the row
 * on the record's tmst. It sends the statement to Owner, rolls back and returns false on failure,
 * and otherwise may write a journal entry before committing. SqlText doubles single quotes in text
 * values. The two recalculation methods open a second ContractWindow with CelkPrepocet, and
 * ChangeOwner passes the current RODCIS value to PoplZmenaVlastnika.
 */
using XSharp;
using VO;
using static XSharp.RT.Functions;
using static XSharp.Core.Functions;

public partial class ContractWindow : VO.DataWindow
{
    public virtual __Usual SaveContract(params __Usual[] args)
    {
        string cSQL = "";

        // The record to update is the first argument if one is passed; with no arguments, or a
        // null array, it starts as NIL.
        __Usual oVal = (args != null && args.Length >= 1) ? args[0] : __Usual._NIL;

        // With no record given, the server of oAktBrowser is used. Its tmst selects the row in the
        // WHERE clause and is also passed to the journal.
        if (IsNil(oVal))
        {
            oVal = IVarGet(oAktBrowser, "server");
        }

        // Holds the bool that Owner's StmtExec returns for the UPDATE.
        bool lZaznamyBol;
        // True only when the edited tax differs from P_PovDan, the tax the form loaded.
        bool lPoplZaznam;

        // Compares the tax the form loaded with the edited field (the browsed record the form is
        // bound to already holds its edits), and it decides whether a journal entry is written.
        lPoplZaznam = !(P_PovDan == oDCp_dan.Value);

        // The SET list is built in a fixed pattern. A text or date segment ends with an open
        // quote, so the next segment must begin with "'," to close it. A segment after a numeric
        // value begins with a plain ",". Reordering or inserting columns has to keep this pairing
        // or the statement breaks.
        cSQL = (string)("update " + Global.Functions.G_FORMAT[0] + " set rodcis=" + AllTrim(Str(oDCRODCIS.Value)));
        cSQL += ",rodcis1=" + AllTrim(Str(oDCRODCIS1.Value));
        // Text values are trimmed and passed through SqlText, so a value such as a'b is written as
        // a''b inside the quotes.
        cSQL += ",priezvisko=" + "'" + SqlText(AllTrim((string)oDCPRIEZVISKO.Value));
        cSQL += "',ks='" + SqlText(AllTrim((string)oDCKs.Value));
        // Logical flags are stored as the text .T. or .F. inside quotes, not as SQL booleans.
        cSQL += "',prav='" + ((bool)oDCprav.Value ? ".T." : ".F.");
        cSQL += "',evc='" + SqlText(AllTrim((string)oDCEVC.Value));
        cSQL += "',predmet='" + SqlText(AllTrim((string)oDCPREDMET.Value));
        cSQL += "',druh='" + SqlText(AllTrim((string)oDCDruh.Value));
        // Str pads the number to width 13 with 2 decimals, AllTrim strips the padding, and StrTran
        // turns any comma into a dot. For example, 1234.5 becomes "   1234.50" and then 1234.50.
        cSQL += "',vymera=" + StrTran(AllTrim(Str(oDCVymera.Value, 13, 2)), ",", ".");
        // Rates use width 8 with 3 decimals, so 0.25 is written as 0.250.
        cSQL += ",sadzba=" + StrTran(AllTrim(Str(oDCsadzba.Value, 8, 3)), ",", ".");
        cSQL += ",p_dan=" + StrTran(AllTrim(Str(oDCp_dan.Value, 13, 2)), ",", ".");
        cSQL += ",uhrp_dan=" + StrTran(AllTrim(Str(oDCuhrp_dan.Value, 13, 2)), ",", ".");
        cSQL += ",zvysp_dan=" + StrTran(AllTrim(Str(oDCzvysp_dan.Value, 13, 2)), ",", ".");
        cSQL += ",pokuty=" + StrTran(AllTrim(Str(oDCpokuty.Value, 13, 2)), ",", ".");
        cSQL += ",uhrpok=" + StrTran(AllTrim(Str(oDCuhrpok.Value, 13, 2)), ",", ".");
        cSQL += ",zvyspok=" + StrTran(AllTrim(Str(oDCzvyspok.Value, 13, 2)), ",", ".");
        cSQL += ",spolu=" + StrTran(AllTrim(Str(oDCspolu.Value, 13, 2)), ",", ".");
        // An empty date is written as ten spaces rather than an empty string. A set date is
        // written with DToC in the current date format.
        if ((__Date)oDCPLATNOD.Value == __Date.NullDate())
            cSQL += ",platnod='" + Space(10);
        else
            cSQL += ",platnod='" + DToC((__Date)oDCPLATNOD.Value);
        if ((__Date)oDCPLATNDO.Value == __Date.NullDate())
            cSQL += "',platndo='" + Space(10);
        else
            cSQL += "',platndo='" + DToC((__Date)oDCPLATNDO.Value);
        cSQL += "',pozn='" + SqlText(AllTrim((string)oDCpozn.Value));
        cSQL += "',zpnazov='" + SqlText(AllTrim((string)oDCZPnazov.Value));
        cSQL += "',zpico='" + SqlText(AllTrim((string)oDCZPico.Value));
        cSQL += "',zpulica='" + SqlText(AllTrim((string)oDCZPulica.Value));
        cSQL += "',zpmesto='" + SqlText(AllTrim((string)oDCZPmesto.Value));
        cSQL += "',parccislo='" + SqlText(AllTrim((string)oDCparccislo.Value));
        if ((__Date)oDCplatzml.Value == __Date.NullDate())
            cSQL += "',platzml='" + Space(10);
        else
            cSQL += "',platzml='" + DToC((__Date)oDCplatzml.Value);
        // This segment begins with "'," because the platzml date just before it left a quote open.
        cSQL += "',celk_cena=" + StrTran(AllTrim(Str(oDCcelk_cena.Value, 13, 2)), ",", ".");
        cSQL += ",perc1=" + StrTran(AllTrim(Str(oDCperc1.Value, 13, 2)), ",", ".");
        cSQL += ",perc2=" + StrTran(AllTrim(Str(oDCperc2.Value, 13, 2)), ",", ".");
        cSQL += ",pov_evc='" + SqlText(AllTrim((string)oDCPOV_EVC.Value));
        if ((__Date)oDCpov_dat.Value == __Date.NullDate())
            cSQL += "',pov_dat='" + Space(10);
        else
            cSQL += "',pov_dat='" + DToC((__Date)oDCpov_dat.Value);
        cSQL += "',pov_ucel='" + SqlText(AllTrim((string)oDCPOV_UCEL.Value));
        cSQL += "',zpico1='" + SqlText(AllTrim((string)oDCZPico1.Value));
        cSQL += "',zpmesto1='" + SqlText(AllTrim((string)oDCZPmesto1.Value));
        cSQL += "',zpnazov1='" + SqlText(AllTrim((string)oDCZPnazov1.Value));
        cSQL += "',zpulica1='" + SqlText(AllTrim((string)oDCZPulica1.Value));
        if ((__Date)oDCprev_prav.Value == __Date.NullDate())
            cSQL += "',prev_prav='" + Space(10);
        else
            cSQL += "',prev_prav='" + DToC((__Date)oDCprev_prav.Value);
        cSQL += "',korekcia='" + ((bool)oDCKorekcia.Value ? ".T." : ".F.");
        cSQL += "',cis_druh='" + SqlText(AllTrim((string)oDCCis_druh.Value));
        cSQL += "',popis_druh='" + SqlText(AllTrim((string)oDCPopis_druh.Value));
        cSQL += "',oddelenie='" + SqlText(AllTrim((string)oDCOddelenie.Value));
        if ((__Date)oDCDat_podpis.Value == __Date.NullDate())
            cSQL += "',dat_podpis='" + Space(10);
        else
            cSQL += "',dat_podpis='" + DToC((__Date)oDCDat_podpis.Value);
        cSQL += "',dodatok='" + ((bool)oDCDodatok.Value ? ".T." : ".F.");
        if ((__Date)oDCod1.Value == __Date.NullDate())
            cSQL += "',od1='" + Space(10);
        else
            cSQL += "',od1='" + DToC((__Date)oDCod1.Value);
        if ((__Date)oDCdo1.Value == __Date.NullDate())
            cSQL += "',do1='" + Space(10);
        else
            cSQL += "',do1='" + DToC((__Date)oDCdo1.Value);
        // Opens the first of six period blocks (od, do, vymera, sadzba, sum). Each block starts
        // with a date, so the first date begins with "'," after a quoted value and with "," after
        // the previous block's numeric sum.
        cSQL += "',vymera1=" + StrTran(AllTrim(Str(oDCVymera1.Value, 13, 2)), ",", ".");
        cSQL += ",sadzba1=" + StrTran(AllTrim(Str(oDCsadzba1.Value, 8, 3)), ",", ".");
        cSQL += ",sum1=" + StrTran(AllTrim(Str(oDCsum1.Value, 13, 2)), ",", ".");
        // Starts with "," because sum1 ends in a number, not an open quote.
        if ((__Date)oDCod2.Value == __Date.NullDate())
            cSQL += ",od2='" + Space(10);
        else
            cSQL += ",od2='" + DToC((__Date)oDCod2.Value);
        if ((__Date)oDCdo2.Value == __Date.NullDate())
            cSQL += "',do2='" + Space(10);
        else
            cSQL += "',do2='" + DToC((__Date)oDCdo2.Value);
        cSQL += "',vymera2=" + StrTran(AllTrim(Str(oDCVymera2.Value, 13, 2)), ",", ".");
        cSQL += ",sadzba2=" + StrTran(AllTrim(Str(oDCsadzba2.Value, 8, 3)), ",", ".");
        cSQL += ",sum2=" + StrTran(AllTrim(Str(oDCsum2.Value, 13, 2)), ",", ".");
        if ((__Date)oDCod3.Value == __Date.NullDate())
            cSQL += ",od3='" + Space(10);
        else
            cSQL += ",od3='" + DToC((__Date)oDCod3.Value);
        if ((__Date)oDCdo3.Value == __Date.NullDate())
            cSQL += "',do3='" + Space(10);
        else
            cSQL += "',do3='" + DToC((__Date)oDCdo3.Value);
        cSQL += "',vymera3=" + StrTran(AllTrim(Str(oDCVymera3.Value, 13, 2)), ",", ".");
        cSQL += ",sadzba3=" + StrTran(AllTrim(Str(oDCsadzba3.Value, 8, 3)), ",", ".");
        cSQL += ",sum3=" + StrTran(AllTrim(Str(oDCsum3.Value, 13, 2)), ",", ".");
        if ((__Date)oDCod4.Value == __Date.NullDate())
            cSQL += ",od4='" + Space(10);
        else
            cSQL += ",od4='" + DToC((__Date)oDCod4.Value);
        if ((__Date)oDCdo4.Value == __Date.NullDate())
            cSQL += "',do4='" + Space(10);
        else
            cSQL += "',do4='" + DToC((__Date)oDCdo4.Value);
        cSQL += "',vymera4=" + StrTran(AllTrim(Str(oDCVymera4.Value, 13, 2)), ",", ".");
        cSQL += ",sadzba4=" + StrTran(AllTrim(Str(oDCsadzba4.Value, 8, 3)), ",", ".");
        cSQL += ",sum4=" + StrTran(AllTrim(Str(oDCsum4.Value, 13, 2)), ",", ".");
        if ((__Date)oDCod5.Value == __Date.NullDate())
            cSQL += ",od5='" + Space(10);
        else
            cSQL += ",od5='" + DToC((__Date)oDCod5.Value);
        if ((__Date)oDCdo5.Value == __Date.NullDate())
            cSQL += "',do5='" + Space(10);
        else
            cSQL += "',do5='" + DToC((__Date)oDCdo5.Value);
        cSQL += "',vymera5=" + StrTran(AllTrim(Str(oDCVymera5.Value, 13, 2)), ",", ".");
        cSQL += ",sadzba5=" + StrTran(AllTrim(Str(oDCsadzba5.Value, 8, 3)), ",", ".");
        cSQL += ",sum5=" + StrTran(AllTrim(Str(oDCsum5.Value, 13, 2)), ",", ".");
        if ((__Date)oDCod6.Value == __Date.NullDate())
            cSQL += ",od6='" + Space(10);
        else
            cSQL += ",od6='" + DToC((__Date)oDCod6.Value);
        if ((__Date)oDCdo6.Value == __Date.NullDate())
            cSQL += "',do6='" + Space(10);
        else
            cSQL += "',do6='" + DToC((__Date)oDCdo6.Value);
        cSQL += "',vymera6=" + StrTran(AllTrim(Str(oDCVymera6.Value, 13, 2)), ",", ".");
        cSQL += ",sadzba6=" + StrTran(AllTrim(Str(oDCsadzba6.Value, 8, 3)), ",", ".");
        cSQL += ",sum6=" + StrTran(AllTrim(Str(oDCsum6.Value, 13, 2)), ",", ".");

        // The row is matched on the record's tmst, read with IVarGet and converted with AsString.
        // Quotes inside it are doubled like the other text.
        cSQL += " where tmst='" + SqlText(AsString(IVarGet(__Usual.ToObject(oVal), "tmst"))) + "'";

        // On a false result the statement is rolled back and false is returned. No journal entry
        // is written, Commit is not sent and BolaZmena is left set.
        lZaznamyBol = (bool)Send(Owner, "StmtExec", cSQL);
        if (!lZaznamyBol)
        {
            Send(Owner, "Rollback");
            return false;
        }

        // The journal entry needs BolaZmena and a changed tax. BolaZmena is cleared once the
        // UPDATE succeeds, whether or not the tax changed.
        if (BolaZmena)
        {
            if (lPoplZaznam)
            {
                // Passes the edited tax as the new amount and the loaded one as the old one.
                Send(Owner, "P_Zurnal", IVarGet(__Usual.ToObject(oVal), "tmst"), Global.Functions.CCODE, oDCRODCIS.Value, "U", "M", "zmluvy", oDCp_dan.Value, __Usual._NIL, P_PovDan);
            }
            // Clearing the flag means a repeated save without new edits writes no further journal
            // entry.
            BolaZmena = false;
        }

        // Commit is sent only after the UPDATE and any journal call, so both go out before the
        // commit.
        Send(Owner, "Commit");

        return true;
    }

    private static string SqlText(string value)
    {
        // A null value is returned unchanged.
        return value == null ? value : value.Replace("'", "''");
    }

    public virtual __Usual OpenTotalRecalculation(params __Usual[] args)
    {
        object oOkno;

        // The new window receives Owner, two NIL arguments and this window as its last argument.
        oOkno = new ContractWindow(Owner, __Usual._NIL, __Usual._NIL, this);
        // Size comes from G_POPL_SIZE, and the window is placed at origin 1,1.
        IVarPut(oOkno, "Size", Global.Functions.G_POPL_SIZE);
        IVarPut(oOkno, "Origin", new Point(1, 1));
        // CelkPrepocet receives the SQLString of this window's own server.
        Send(oOkno, "CelkPrepocet", IVarGet(__Usual.ToObject(Server), "SQLString"));

        // After the recalculation call, SP4_ReOpenPoplatokOkno is called with this window as its
        // sixth argument and NIL for the rest.
        UTILDZN.Functions.SP4_ReOpenPoplatokOkno(__Usual._NIL, __Usual._NIL, __Usual._NIL, __Usual._NIL, __Usual._NIL, this);

        return __Usual._NIL;
    }

    public virtual __Usual OpenTotalRecalculationFlagged(params __Usual[] args)
    {
        object oOkno;

        oOkno = new ContractWindow(Owner, __Usual._NIL, __Usual._NIL, this);
        IVarPut(oOkno, "Size", Global.Functions.G_POPL_SIZE);
        IVarPut(oOkno, "Origin", new Point(1, 1));
        // The same as OpenTotalRecalculation except that CelkPrepocet receives a second argument,
        // true.
        Send(oOkno, "CelkPrepocet", IVarGet(__Usual.ToObject(Server), "SQLString"), true);

        UTILDZN.Functions.SP4_ReOpenPoplatokOkno(__Usual._NIL, __Usual._NIL, __Usual._NIL, __Usual._NIL, __Usual._NIL, this);

        return __Usual._NIL;
    }

    public virtual __Usual ChangeOwner(params __Usual[] args)
    {
        // Any arguments are ignored, and only the current RODCIS control value is passed.
        PoplZmenaVlastnika(oDCRODCIS.Value);

        return __Usual._NIL;
    }
}
