/*
 * Saves the edits made in the contract correction window back to the database and starts related
 * windows. UpdZmluvy reads each control and turns it into part of one SQL update. Text values pass
 * through SqlText, and the rodcis fields pass through SqlNumber. Amounts are written with a fixed
 * width and a dot as the decimal separator. The statement runs through the owner, which then
 * either rolls back or, after journaling a tax change, commits. The Užívateľ__ handlers open a
 * fresh window over this one, or pass the current rodcis to PoplZmenaVlastnika.
 */
using System;
using System.Globalization;
using Vulcan;
using Vulcan.Win32;
using Vulcan.Windows;
using Vulcan.VOSQL;
using Y1_ALKOHOL;
using X3_Rozvoj;
using UTILDZN;
using Global;
using TALMELOR;
using Vulcan.Internal;
using Vulcan.Data;
using static global::Global.Functions;
public partial class ContractCorrectionWindow : DataWindow
{
    /// <summary>
    /// Doubles every single quote so the value can sit inside a quoted SQL literal, and turns null
    /// into an empty string; for example O'Neil becomes O''Neil.
    /// </summary>
    private static string SqlText(string value)
    {
        return value == null ? "" : value.Replace("'", "''");
    }

    /// <summary>
    /// Returns the value unchanged only if it parses as an invariant-culture decimal with an
    /// optional sign and point; null, commas, spaces or exponents yield an empty string, so "-12.5"
    /// is kept while "12,5" gives "". Callers trim first because surrounding whitespace is not
    /// allowed.
    /// </summary>
    private static string SqlNumber(string value)
    {
        decimal number;
        return value != null && decimal.TryParse(value, NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out number) ? value : "";
    }

    /// <summary>
    /// Builds and runs the update for the current contract row, returning true after Commit or
    /// false after Rollback. The optional first argument is the server whose row is updated.
    /// </summary>
    [ClipperCallingConvention(new string[] { "ppointer" })]
    public virtual object UpdZmluvy(params object[] x)
    {
        // With no argument, the server of the active browser oAktBrowser is used.
        object server = x != null && x.Length >= 1 ? x[0] : Nil;
        string cStm;
        if (__InexactEquals(server, Nil))
        {
            server = RuntimeState.GetValue(oAktBrowser, "server");
        }
        // Compared before the update, so the stored p_dan is still the old amount; P_Zurnal later
        // receives it next to the new Tax value.
        bool Zmenazdanenia = (__InexactEquals(RuntimeState.GetValue(server, "p_dan"), ((Control)this.Tax).Value) ? 0 : 1) != 0;
        // G_FORMAT[0] supplies the table name.
        cStm = "update " + G_FORMAT[0] + " set rodcis=" + SqlNumber(((TextControl)this.oDCRODCIS).CurrentText.AllTrim());
        string cRodcis1 = SqlNumber(((TextControl)this.oDCRODCIS1).CurrentText.AllTrim());
        // When rodcis1 is not a valid number, the column is left out of the statement entirely.
        cStm = cStm + (cRodcis1 == "" ? "" : ",rodcis1=" + cRodcis1);
        // Each text fragment leaves its quote open, and the next fragment begins with the closing
        // quote (as in "',ks='"). Lines must therefore keep their order and pairing when fields
        // are added or moved.
        cStm = cStm + ",priezvisko='" + SqlText(((TextControl)this.oDCPRIEZVISKO).CurrentText.AllTrim());
        cStm = cStm + "',ks='" + SqlText(((TextControl)this.oDCKs).CurrentText.AllTrim());
        // The check box is stored as the text .T. or .F. rather than as a SQL boolean.
        cStm = cStm + "',prav='" + ((bool)((Control)this.oDCprav).Value ? ".T." : ".F.");
        cStm = cStm + "',evc='" + SqlText(((TextControl)this.oDCEVC).CurrentText.AllTrim());
        cStm = cStm + "',predmet='" + SqlText(((TextControl)this.oDCPREDMET).CurrentText.AllTrim());
        cStm = cStm + "',druh='" + SqlText(((TextControl)this.oDCDruh).CurrentText.AllTrim());
        // Str(13,2) pads to 13 characters with two decimals, AllTrim removes the padding and
        // StrTran forces a dot; 1234.5 becomes "1234.50".
        cStm = cStm + "',vymera=" + ((object)((Control)this.oDCVymera).Value).Str(13, 2).AllTrim().StrTran(",", ".");
        cStm = cStm + ",sadzba=" + ((object)((Control)this.Rate).Value).Str(8, 3).AllTrim().StrTran(",", ".");
        cStm = cStm + ",p_dan=" + ((object)((Control)this.Tax).Value).Str(13, 2).AllTrim().StrTran(",", ".");
        cStm = cStm + ",uhrp_dan=" + ((object)((Control)this.TaxPaid).Value).Str(13, 2).AllTrim().StrTran(",", ".");
        cStm = cStm + ",zvysp_dan=" + ((object)((Control)this.RemainingTax).Value).Str(13, 2).AllTrim().StrTran(",", ".");
        cStm = cStm + ",pokuty=" + ((object)((Control)this.oDCpokuty).Value).Str(13, 2).AllTrim().StrTran(",", ".");
        cStm = cStm + ",uhrpok=" + ((object)((Control)this.oDCuhrpok).Value).Str(13, 2).AllTrim().StrTran(",", ".");
        cStm = cStm + ",zvyspok=" + ((object)((Control)this.oDCzvyspok).Value).Str(13, 2).AllTrim().StrTran(",", ".");
        cStm = cStm + ",spolu=" + ((object)((Control)this.oDCspolu).Value).Str(13, 2).AllTrim().StrTran(",", ".");
        // A first character sorting below "0", such as a space, marks the date as unfilled, and
        // ten spaces are stored instead. The same test repeats for every date-like field below.
        if (__StringCompare(((TextControl)this.oDCPLATNOD).CurrentText.SubStr(1, 1), "0") < 0)
        {
            cStm = cStm + ",platnod='" + 10.Space();
        }
        else
        {
            cStm = cStm + (",platnod='" + SqlText(((TextControl)this.oDCPLATNOD).CurrentText));
        }
        if (__StringCompare(((TextControl)this.oDCPLATNDO).CurrentText.SubStr(1, 1), "0") < 0)
        {
            cStm = cStm + ("',platndo='" + 10.Space());
        }
        else
        {
            cStm = cStm + ("',platndo='" + SqlText(((TextControl)this.oDCPLATNDO).CurrentText));
        }
        cStm = cStm + ("',pozn='" + SqlText(((TextControl)this.oDCpozn).CurrentText.AllTrim()));
        cStm = cStm + ("',zpnazov='" + SqlText(((TextControl)this.oDCZPnazov).CurrentText.AllTrim()));
        cStm = cStm + ("',zpico='" + SqlText(((TextControl)this.oDCZPico).CurrentText.AllTrim()));
        // zpulica gets the same blank test as the dates, but its filled value is trimmed, unlike
        // the date fields.
        if (__StringCompare(((TextControl)this.oDCZPulica).CurrentText.SubStr(1, 1), "0") < 0)
        {
            cStm = cStm + ("',zpulica='" + 10.Space());
        }
        else
        {
            cStm = cStm + ("',zpulica='" + SqlText(((TextControl)this.oDCZPulica).CurrentText.AllTrim()));
        }
        cStm = cStm + ("',zpmesto='" + SqlText(((TextControl)this.oDCZPmesto).CurrentText.AllTrim()));
        cStm = cStm + ("',parccislo='" + SqlText(((TextControl)this.oDCparccislo).CurrentText.AllTrim()));
        if (__StringCompare(((TextControl)this.oDCplatzml).CurrentText.SubStr(1, 1), "0") < 0)
        {
            cStm = cStm + ("',platzml='" + 10.Space());
        }
        else
        {
            cStm = cStm + ("',platzml='" + SqlText(((TextControl)this.oDCplatzml).CurrentText));
        }
        cStm = cStm + "',celk_cena=" + ((object)((Control)this.oDCcelk_cena).Value).Str(13, 2).AllTrim().StrTran(",", ".");
        cStm = cStm + ",perc1=" + ((object)((Control)this.oDCperc1).Value).Str(13, 2).AllTrim().StrTran(",", ".");
        cStm = cStm + ",suma1=" + ((object)((Control)this.oDCsuma1).Value).Str(13, 2).AllTrim().StrTran(",", ".");
        cStm = cStm + ",uhr1=" + ((object)((Control)this.Paid1).Value).Str(13, 2).AllTrim().StrTran(",", ".");
        cStm = cStm + ",saldo1=" + ((object)((Control)this.oDCsaldo1).Value).Str(13, 2).AllTrim().StrTran(",", ".");
        cStm = cStm + ",suma2=" + ((object)((Control)this.oDCsuma2).Value).Str(13, 2).AllTrim().StrTran(",", ".");
        cStm = cStm + ",suma3=" + ((object)((Control)this.oDCsuma3).Value).Str(13, 2).AllTrim().StrTran(",", ".");
        cStm = cStm + ",uhr3=" + ((object)((Control)this.Paid3).Value).Str(13, 2).AllTrim().StrTran(",", ".");
        cStm = cStm + ",spolu1=" + ((object)((Control)this.oDCspolu1).Value).Str(13, 2).AllTrim().StrTran(",", ".");
        cStm = cStm + ",saldo2=" + ((object)((Control)this.oDCsaldo2).Value).Str(13, 2).AllTrim().StrTran(",", ".");
        if (__StringCompare(((TextControl)this.oDCdatkolaud).CurrentText.SubStr(1, 1), "0") < 0)
        {
            cStm = cStm + (",datkolaud='" + 10.Space());
        }
        else
        {
            cStm = cStm + (",datkolaud='" + SqlText(((TextControl)this.oDCdatkolaud).CurrentText));
        }
        // The leading quote closes the datkolaud literal opened just above.
        cStm = cStm + ("',suma_zm=" + ((object)((Control)this.oDCsuma_zm).Value).Str(13, 2).AllTrim().StrTran(",", "."));
        cStm = cStm + (",mena='" + SqlText(((TextControl)this.oDCmena).CurrentText.AllTrim()));
        cStm = cStm + ("',perc2=" + ((object)((Control)this.oDCperc2).Value).Str(13, 2).AllTrim().StrTran(",", "."));
        cStm = cStm + (",uhrkupna=" + ((object)((Control)this.oDCuhrkupna).Value).Str(13, 2).AllTrim().StrTran(",", "."));
        cStm = cStm + (",pov_evc='" + SqlText(((TextControl)this.oDCPOV_EVC).CurrentText.AllTrim()));
        if (__StringCompare(((TextControl)this.oDCpov_dat).CurrentText.SubStr(1, 1), "0") < 0)
        {
            cStm = cStm + ("',pov_dat='" + 10.Space());
        }
        else
        {
            cStm = cStm + ("',pov_dat='" + SqlText(((TextControl)this.oDCpov_dat).CurrentText));
        }
        cStm = cStm + ("',pov_ucel='" + SqlText(((TextControl)this.oDCPOV_UCEL).CurrentText.AllTrim()));
        if (__StringCompare(((TextControl)this.oDCprev_prav).CurrentText.SubStr(1, 1), "0") < 0)
        {
            cStm = cStm + ("',prev_prav='" + 10.Space());
        }
        else
        {
            cStm = cStm + ("',prev_prav='" + SqlText(((TextControl)this.oDCprev_prav).CurrentText));
        }
        if (__StringCompare(((TextControl)this.oDCPLATNOD2).CurrentText.SubStr(1, 1), "0") < 0)
        {
            cStm = cStm + ("',platnod2='" + 10.Space());
        }
        else
        {
            cStm = cStm + ("',platnod2='" + SqlText(((TextControl)this.oDCPLATNOD2).CurrentText));
        }
        if (__StringCompare(((TextControl)this.oDCPLATNDO2).CurrentText.SubStr(1, 1), "0") < 0)
        {
            cStm = cStm + ("',platndo2='" + 10.Space());
        }
        else
        {
            cStm = cStm + ("',platndo2='" + SqlText(((TextControl)this.oDCPLATNDO2).CurrentText));
        }
        if (__StringCompare(((TextControl)this.oDCPLATNOD3).CurrentText.SubStr(1, 1), "0") < 0)
        {
            cStm = cStm + ("',platnod3='" + 10.Space());
        }
        else
        {
            cStm = cStm + ("',platnod3='" + SqlText(((TextControl)this.oDCPLATNOD3).CurrentText));
        }
        if (__StringCompare(((TextControl)this.oDCPLATNDO3).CurrentText.SubStr(1, 1), "0") < 0)
        {
            cStm = cStm + ("',platndo3='" + 10.Space());
        }
        else
        {
            cStm = cStm + ("',platndo3='" + SqlText(((TextControl)this.oDCPLATNDO3).CurrentText));
        }
        // korekcia follows the same .T./.F. convention as prav.
        cStm = cStm + ("',korekcia='" + ((bool)((Control)this.CorrectionCheck).Value ? ".T." : ".F."));
        cStm = cStm + ("',spos_uhrady='" + SqlText(((TextControl)this.oDCSpos_uhrady).CurrentText.AllTrim()));
        cStm = cStm + ("',povp_dan=" + ((object)((Control)this.PrescribedTax).Value).Str(13, 2).AllTrim().StrTran(",", "."));
        cStm = cStm + (",ulava=" + ((object)((Control)this.oDCulava).Value).Str(13, 2).AllTrim().StrTran(",", "."));
        // From datstorno onward, each fragment closes its own quote, unlike the fields above.
        if (__StringCompare(((TextControl)this.oDCdatstorno).CurrentText.SubStr(1, 1), "0") < 0)
        {
            cStm = cStm + (",datstorno='" + 10.Space() + "'");
        }
        else
        {
            cStm = cStm + (",datstorno='" + SqlText(((TextControl)this.oDCdatstorno).CurrentText) + "'");
        }
        cStm = cStm + (",parcela1='" + SqlText(((TextControl)this.oDCparcela1).CurrentText.AllTrim()) + "'");
        // The vymera1 to vymera3 amounts use a width of 10 instead of 13.
        cStm = cStm + (",vymera1=" + ((object)((Control)this.oDCVymera1).Value).Str(10, 2).AllTrim().StrTran(",", "."));
        cStm = cStm + (",supcis1='" + SqlText(((TextControl)this.oDCsupcis1).CurrentText.AllTrim()) + "'");
        cStm = cStm + (",typ1='" + SqlText(((TextControl)this.oDCtyp1).CurrentText.AllTrim()) + "'");
        cStm = cStm + (",parcela2='" + SqlText(((TextControl)this.oDCparcela2).CurrentText.AllTrim()) + "'");
        cStm = cStm + (",vymera2=" + ((object)((Control)this.oDCVymera2).Value).Str(10, 2).AllTrim().StrTran(",", "."));
        cStm = cStm + (",supcis2='" + SqlText(((TextControl)this.oDCsupcis2).CurrentText.AllTrim()) + "'");
        cStm = cStm + (",typ2='" + SqlText(((TextControl)this.oDCtyp2).CurrentText.AllTrim()) + "'");
        cStm = cStm + (",parcela3='" + SqlText(((TextControl)this.oDCparcela3).CurrentText.AllTrim()) + "'");
        cStm = cStm + (",vymera3=" + ((object)((Control)this.oDCVymera3).Value).Str(10, 2).AllTrim().StrTran(",", "."));
        cStm = cStm + (",supcis3='" + SqlText(((TextControl)this.oDCsupcis3).CurrentText.AllTrim()) + "'");
        cStm = cStm + (",typ3='" + SqlText(((TextControl)this.oDCtyp3).CurrentText.AllTrim()) + "'");
        // The row is identified by the server's tmst value, which is inserted as text inside
        // quotes.
        cStm = (object)cStm + (" where tmst='" + RuntimeState.GetValue(server, "tmst") + "'");
        // StmtExec must return a bool, because the cast would fail on any other result.
        bool Result = (bool)__InternalSend(this.Owner, "StmtExec", cStm);
        if (!Result)
        {
            // Rolling back on failure keeps the transaction from staying open with part of the
            // work done.
            __InternalSend(this.Owner, "Rollback");
            return false;
        }
        // BolaZmena is cleared once it has been handled, whether or not a journal entry was
        // written. A tax change alone writes nothing unless BolaZmena is also set.
        if (BolaZmena)
        {
            if (Zmenazdanenia)
            {
                // The journal record gets the row tmst, CCODE, the rodcis value, the codes "U" and
                // "M", the table name zmluvy, the new tax and the old p_dan.
                __InternalSend(this.Owner, "P_Zurnal", RuntimeState.GetValue(server, "tmst"), (object)Global.Functions.CCODE, ((Control)this.oDCRODCIS).Value, (object)"U", (object)"M", (object)"zmluvy", ((Control)this.Tax).Value, Nil, RuntimeState.GetValue(server, "p_dan"));
            }
            BolaZmena = false;
        }
        // Commit comes only after the journal call, so both are sent before the transaction ends.
        __InternalSend(this.Owner, "Commit");
        return true;
    }

    /// <summary>
    /// Opens a new correction window owned by the same owner and places it at (1,1) with the size
    /// in G_POPL_SIZE. It then recalculates that window from this window's SQLString and reopens
    /// the fee window through SP4_ReOpenPoplatokOkno.
    /// </summary>
    [ClipperCallingConvention(new string[] { })]
    public virtual object Užívateľ__1(params object[] x)
    {
        object temp19 = new ContractCorrectionWindow(this.Owner, Nil, Nil, this);
        RuntimeState.SetValue(temp19, "Size", Global.Functions.G_POPL_SIZE);
        RuntimeState.SetValue(temp19, "Origin", new Point(1, 1));
        object Objekt = temp19;
        // CelkPrepocet runs on the new window, not on this one, so the recalculation starts from
        // the query behind this window's server.
        __InternalSend(Objekt, "CelkPrepocet", RuntimeState.GetValue(this.Server, "SQLString"));
        // This window is passed as the last argument so the reopen routine can tell which window
        // it comes from.
        UTILDZN.Functions.SP4_ReOpenPoplatokOkno(Nil, Nil, Nil, Nil, Nil, this);
        return Nil;
    }

    /// <summary>
    /// Same as Užívateľ__1, except that CelkPrepocet receives an extra true argument.
    /// </summary>
    [ClipperCallingConvention(new string[] { })]
    public virtual object Užívateľ__2(params object[] x)
    {
        object temp20 = new ContractCorrectionWindow(this.Owner, Nil, Nil, this);
        RuntimeState.SetValue(temp20, "Size", Global.Functions.G_POPL_SIZE);
        RuntimeState.SetValue(temp20, "Origin", new Point(1, 1));
        object Objekt = temp20;
        __InternalSend(Objekt, "CelkPrepocet", RuntimeState.GetValue(this.Server, "SQLString"), true);
        UTILDZN.Functions.SP4_ReOpenPoplatokOkno(Nil, Nil, Nil, Nil, Nil, this);
        return Nil;
    }

    /// <summary>
    /// Starts the owner change for the rodcis value shown in this window.
    /// </summary>
    [ClipperCallingConvention(new string[] { })]
    public virtual object Užívateľ__7(params object[] x)
    {
        this.PoplZmenaVlastnika(((Control)this.oDCRODCIS).Value);
        return Nil;
    }

}
