/*
 * Writes the values edited in this window back to the database as hand-built SQL statements, and
 * moves a record into another year. UpdateOkno reads the controls, builds one UPDATE for the table
 * chosen by P_IbaZostava and P_UROK1_PENALE1, then runs follow-up updates that depend on G_ROK,
 * and writes a journal entry when BolaZmena is set and the penalty changed. Every failed statement
 * sends Rollback to the owner and stops. UpdateOkno never commits, while Užívateľ__1 commits only
 * after its update, copy and delete have all succeeded. Užívateľ__2 only shows a notice.
 */
using System;
using System.Runtime;
using System.Text.RegularExpressions;
using XSharp;
using XSharp.Internal;
using XSharp.RDD;
using System.Windows.Forms;
using System.Drawing;
using VO;
using static XSharp.Core.Functions;
using static XSharp.RT.Functions;
using static UTILDZN.Functions;

public partial class Urok1Okno : DataWindow
{
    /// <summary>
    /// Doubles every single quote so the text can sit inside a '...' literal, so O'Neil becomes
    /// O''Neil; null becomes an empty string.
    /// </summary>
    private static string EscapeSqlText(string value)
    {
        return value == null ? "" : value.Replace("'", "''");
    }

    /// <summary>
    /// Accepts an optional minus, digits and an optional fraction with at least one digit: "-12.5"
    /// passes, while "12.", "" and null fail. The three numbers checked with it are put into the
    /// SQL unquoted.
    /// </summary>
    private static bool IsNumericText(string value)
    {
        return value != null && Regex.IsMatch(value, "^-?[0-9]+(\\.[0-9]+)?$");
    }

    /// <summary>
    /// Saves the window's record; all three arguments are optional and positional. With recalc true
    /// the row is found by the timestamp argument, otherwise by the tmst of the pointer object.
    /// </summary>
    [ClipperCallingConvention(new string[] { "ppointer", "prepocet", "ptmst" })]
    public virtual __Usual UpdateOkno(params __Usual[] x)
    {
        // Missing Clipper arguments become NIL so the defaults below can fill them.
        int argCount = (x == null) ? 0 : x.Length;
        __Usual pointer = (argCount >= 1) ? x[0] : __Usual._NIL;
        __Usual recalc = (argCount >= 2) ? x[1] : __Usual._NIL;
        __Usual timestamp = (argCount >= 3) ? x[2] : __Usual._NIL;
        try
        {
            string sql;
            sql = "";
            string birthNumber = AllTrim(((TextControl)oDCRODCIS).CurrentText);
            if (recalc.IsNil)
            {
                recalc = false;
            }

            if (pointer.IsNil)
            {
                // Without a pointer, the server of the current browser supplies the stored values
                // and the tmst key.
                pointer = IVarGet(oAktBrowser, "server");
            }

            // A recalculation always counts as a penalty change; otherwise the stored sumapen is
            // compared with the control's value.
            __Usual penaltyChanged;
            if ((bool)recalc)
            {
                penaltyChanged = true;
            }
            else
            {
                penaltyChanged = !(IVarGet(__Usual.ToObject(pointer), "sumapen") == oDCsumapen.Value);
            }

            string linkedNumber = AllTrim(((TextControl)oDCrodcis1).CurrentText);
            string guarantorNumber = AllTrim(((TextControl)oDCpov_rodcis).CurrentText);
            // Checked before any statement runs, so a bad number rolls back and returns NIL
            // without touching the database.
            if (!IsNumericText(birthNumber) || !IsNumericText(linkedNumber) || !IsNumericText(guarantorNumber))
            {
                Send(this.Owner, "Rollback");
                return __Usual._NIL;
            }

            if (P_IbaZostava)
            {
                sql = "update urok1Talmelor set rodcis=" + birthNumber;
            }
            else if (__StringEquals(P_UROK1_PENALE1, "penale1"))
            {
                sql = "update penale1 set rodcis=" + birthNumber;
            }
            else
            {
                sql = "update urok1 set rodcis=" + birthNumber;
            }


            sql = sql + (",rodcis1=" + linkedNumber);
            sql = sql + (",pov_rodcis=" + guarantorNumber);
            sql = sql + (",priezvisko='" + EscapeSqlText(AllTrim(((TextControl)SurnameEdit).CurrentText)));
            sql = sql + ("',ks='" + EscapeSqlText(AllTrim(((TextControl)SymbolEdit).CurrentText)));
            // Logical values are stored as the text '.T.' or '.F.'.
            sql = sql + ("',prav='" + ((bool)RightCheckBox.Value ? ".T." : ".F.") + "'");
            // Str gives width 13 with 2 decimals, and a comma becomes a dot so the number is valid
            // SQL, so 1234,5 becomes 1234.50.
            sql = sql + (",sumapen=" + StrTran(AllTrim(Str(oDCsumapen.Value, 13, 2)), ",", "."));
            sql = sql + (",povpenale=" + StrTran(AllTrim(Str(oDCpovpenale.Value, 13, 2)), ",", "."));
            sql = sql + (",ulava=" + StrTran(AllTrim(Str(oDCulava.Value, 13, 2)), ",", "."));
            sql = sql + (",uhrady=" + StrTran(AllTrim(Str(oDCuhrady.Value, 13, 2)), ",", "."));
            sql = sql + (",zvysok=" + StrTran(AllTrim(Str(BalanceEdit.Value, 13, 2)), ",", "."));
            // Date text whose first character sorts below "0", such as a leading space, is stored
            // as ten spaces. Each date segment leaves its quote open, and the next segment's
            // leading quote closes it.
            if (__StringCompare(SubStr(((TextControl)oDCdatstorno).CurrentText, 1, 1), "0") < 0)
            {
                sql = sql + (",datstorno='" + Space(10));
            }
            else
            {
                sql = sql + (",datstorno='" + EscapeSqlText(AllTrim(((TextControl)oDCdatstorno).CurrentText)));
            }

            if (__StringCompare(SubStr(((TextControl)oDCDATPREP).CurrentText, 1, 1), "0") < 0)
            {
                sql = sql + ("',datprep='" + Space(10));
            }
            else
            {
                sql = sql + ("',datprep='" + EscapeSqlText(AllTrim(((TextControl)oDCDATPREP).CurrentText)));
            }

            if (__StringCompare(SubStr(((TextControl)oDCdatum_od).CurrentText, 1, 1), "0") < 0)
            {
                sql = sql + ("',datum_od='" + Space(10));
            }
            else
            {
                sql = sql + ("',datum_od='" + EscapeSqlText(AllTrim(((TextControl)oDCdatum_od).CurrentText)));
            }

            sql = sql + ("',pozn='" + EscapeSqlText(AllTrim(((TextControl)NoteCombo).CurrentText)));
            sql = sql + ("',autprepocet='" + ((bool)oDCAUTPREPOCET.Value ? ".T." : ".F."));
            sql = sql + ("',manprepocet='" + ((bool)oDCmanprepocet.Value ? ".T." : ".F."));
            sql = sql + ("',pol_sadzba='" + ((bool)oDCpol_sadzba.Value ? ".T." : ".F."));
            sql = sql + ("',dvoj_sadzba='" + ((bool)DoubleRateCheck.Value ? ".T." : ".F."));
            sql = sql + ("',IbaUhradene='" + ((bool)oDCIbaUhradene.Value ? ".T." : ".F."));
            // hromadny keeps 'SP' as it is. Otherwise a recalculation gives HP or HX and a normal
            // save gives X or a blank, depending on whether sumaspl is at most sumauhr. For
            // example, sumaspl 100 and sumauhr 120 without recalc gives 'X'.
            if (__StringEquals(((TextControl)oDChromadny).CurrentText, "SP"))
            {
                sql = sql + ("',hromadny='" + EscapeSqlText(AllTrim(((TextControl)oDChromadny).CurrentText)) + "'");
            }
            else if ((bool)recalc)
            {
                if (oDCsumaspl.Value <= oDCsumauhr.Value)
                {
                    sql = sql + "',hromadny='HP'";
                }
                else
                {
                    sql = sql + "',hromadny='HX'";
                }

            }
            else if (oDCsumaspl.Value <= oDCsumauhr.Value)
            {
                sql = sql + "',hromadny='X'";
            }
            else
            {
                sql = sql + "',hromadny=' '";
            }


            sql = sql + ((",a_rok='" + Global.Functions.G_ROK) + "'");
            sql = sql + ((",ciskon='" + EscapeSqlText(AllTrim((string)oDCciskon.Value))) + "'");
            sql = sql + ((",cisrozh='" + EscapeSqlText(AllTrim((string)DecisionNumberEdit.Value))) + "'");
            // DToC formats the date by the runtime's current date settings.
            sql = sql + ((",datrozh='" + DToC((__Date)DecisionDateEdit.Value)) + "'");
            sql = sql + ((",indurok='" + EscapeSqlText(AllTrim((string)oDCindurok.Value))) + "'");
            sql = sql + (",rokspl=" + AllTrim(Str(oDCrokspl.Value)));
            // The key must match the row source used for penaltyChanged: the timestamp argument on
            // recalc, the pointer's tmst otherwise.
            if ((bool)recalc)
            {
                sql = (string)(sql + (" where tmst='" + timestamp + "'"));
            }
            else
            {
                sql = (string)(sql + (" where tmst='" + IVarGet(__Usual.ToObject(pointer), "tmst") + "'"));
            }

            // The main update goes through oShellOkno, while the later statements and Rollback go
            // through the owner.
            if ((bool)Send(Global.Functions.oShellOkno, "StmtExec", sql))
            {
            }
            else
            {
                Send(this.Owner, "Rollback");
                return __Usual._NIL;
            }

            // From 2012 on, the detail rows in the browser table named by the globals get the
            // current year, matched by vla_tmst.
            if (Val(Global.Functions.G_ROK) > 2011)
            {
                sql = "update " + (__StringEquals(P_UROK1_PENALE1, "penale1") ? Global.Functions.G_PENALE_BROWSER : Global.Functions.G_UROK_BROWSER) + " set rok='" + Global.Functions.G_ROK + "'";
                if ((bool)recalc)
                {
                    sql = (string)(sql + (" where vla_tmst='" + timestamp + "'"));
                }
                else
                {
                    sql = (string)(sql + (" where vla_tmst='" + IVarGet(__Usual.ToObject(pointer), "tmst") + "'"));
                }

                if ((bool)Send(this.Owner, "StmtExec", sql))
                {
                }
                else
                {
                    Send(this.Owner, "Rollback");
                    return __Usual._NIL;
                }

            }

            // From 2013 on, with G_DANZNEHN set, ks1 becomes G_ROZDEL except on rows whose ks1 is
            // already one of the four listed values.
            if (Val(Global.Functions.G_ROK) >= 2013 && Global.Functions.G_DANZNEHN)
            {
                sql = "update " + (__StringEquals(P_UROK1_PENALE1, "penale1") ? "penale1" : "urok1") + (" set ks1=" + AllTrim(Str(Global.Functions.G_ROZDEL)));
                if ((bool)recalc)
                {
                    sql = (string)(sql + (" where tmst='" + timestamp + "'"));
                }
                else
                {
                    sql = (string)(sql + (" where tmst='" + IVarGet(__Usual.ToObject(pointer), "tmst") + "'"));
                }

                sql = sql + " and ks1 not in (2,31,23,24)";
                if ((bool)Send(this.Owner, "StmtExec", sql))
                {
                }
                else
                {
                    Send(this.Owner, "Rollback");
                    return __Usual._NIL;
                }

            }

            // The journal call passes the new and old sumapen, with "P" for a recalculation and
            // "M" otherwise. BolaZmena is cleared even when no entry was written.
            if (BolaZmena)
            {
                if ((bool)penaltyChanged)
                {
                    if ((bool)recalc)
                    {
                        Send(Global.Functions.oShellOkno, "P_Zurnal", timestamp, Global.Functions.CCODE, oDCRODCIS.Value, "U", "P", "penale", oDCsumapen.Value, __Usual._NIL, IVarGet(__Usual.ToObject(pointer), "sumapen"));
                    }
                    else
                    {
                        Send(Global.Functions.oShellOkno, "P_Zurnal", IVarGet(__Usual.ToObject(pointer), "tmst"), Global.Functions.CCODE, oDCRODCIS.Value, "U", "M", "penale", oDCsumapen.Value, __Usual._NIL, IVarGet(__Usual.ToObject(pointer), "sumapen"));
                    }

                }

                BolaZmena = false;
            }

            return __Usual._NIL;
        }
        finally
        {
            // Writes the defaulted pointer and recalc back into the argument array so by-reference
            // callers see them; the timestamp is not written back.
            if (argCount >= 1)
            {
                x[0] = pointer;
                if (argCount >= 2)
                {
                    x[1] = recalc;
                }

            }

        }
    }

    /// <param name="x">Clipper Arguments.</param>
    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual Užívateľ__1(params __Usual[] x)
    {
        // Moves the current record to a year chosen in a dialog. It sets a_rok and a new rodcis1,
        // copies its detail rows into that year's browser table, and deletes them from the current
        // one, all in one transaction.
        string sql = "";
        string year = "";
        string table = "";
        // Values are read from the server before the read-only check, and rodcis is formatted with
        // Str.
        var birthNumber = AllTrim(Str(Send(Server, "FIELDGET", FormFieldSymbols._rodcis)));
        var recordTmst = Send(Server, "FIELDGET", FormFieldSymbols._tmst);
        if (Global.Functions.G_IbaCitanie)
        {
            return __Usual._NIL;
        }

        var dialog = new Dialog1(this);
        Send(dialog, "SetText", "Zadaj rok");
        // The dialog proposes the year after G_ROK; anything but "OK" in P_DIALOG2 ends without
        // changes.
        Send(dialog, "SetValue", AllTrim(Str(Val(Global.Functions.G_ROK) + 1)));
        IVarPut(dialog, "Origin", new VO.Point(70, 65));
        Send(dialog, "show");
        if (__Usual.__InexactNotEquals(IVarGet(dialog, "P_DIALOG2"), "OK"))
        {
            return __Usual._NIL;
        }

        year = AllTrim((string)IVarGet(dialog, "P_DIALOG1"));
        // Only digits are accepted, since the year is also part of a table name.
        if (year == null || !Regex.IsMatch(year, "^[0-9]+$"))
        {
            return __Usual._NIL;
        }

        // The current year, or a year later than G_ROK_LAST, is refused with a message.
        if (__StringEquals(year, Global.Functions.G_ROK))
        {
            OZT("Upozornenie", "Zadaný rok " + year + " je aktuálny rok - prenos nie je nutný");
            return __Usual._NIL;
        }

        if (Val(year) > Val(Global.Functions.G_ROK_LAST))
        {
            OZT("Upozornenie", "Zadaný rok " + year + " nebol ešte založený - prenos nie je možný");
            return __Usual._NIL;
        }

        // The detail rows are in the table's own browser table of each year.
        string browser;
        if (!__StringEquals(P_UROK1_PENALE1, "penale1"))
        {
            table = "urok1";
            browser = "urok_browser";
        }
        else
        {
            table = "penale1";
            browser = "penale_browser";
        }

        // rodcis1 continues the numbering for this rodcis in the target year. With no rows it is
        // 0; with existing rows 0 and 1 it becomes 2.
        var count = (int)SelectPocet(table, "rodcis=" + birthNumber + " and a_rok='" + year + "'");
        var nextNumber = (int)SelectValueNumeric(table, "max(rodcis1) as rodcis1", "rodcis=" + birthNumber + " and a_rok='" + year + "'");
        if (count == 0)
        {
            nextNumber = 0;
        }
        else
        {
            nextNumber = nextNumber + 1;
        }

        // Moving the record also turns automatic recalculation off and manual recalculation on.
        sql = (string)("update " + table + " set a_rok='" + year + "',autprepocet='.F.',manprepocet='.T.'" + (",rodcis1=" + AllTrim(Str(nextNumber)) + " where tmst='" + recordTmst + "'"));
        if ((bool)Send(this.Owner, "StmtExec", sql))
        {
        }
        else
        {
            Send(this.Owner, "Rollback");
            return __Usual._NIL;
        }

        // The source and target tables are the browser name with the year appended, so
        // urok_browser and year 2015 give urok_browser2015. The column list must match the target
        // table.
        sql = (string)("insert into " + browser + year + " select vla_tmst,rodcis,priezvisko,ks,indurok,i_splatka,zo_sumy,datspl,uhrspl" + (",datuhr,dni,dsadzba,vsadzba,UROK,rok from " + browser + Global.Functions.G_ROK + " where vla_tmst='" + recordTmst + "'"));
        if ((bool)Send(this.Owner, "StmtExec", sql))
        {
        }
        else
        {
            Send(this.Owner, "Rollback");
            return __Usual._NIL;
        }

        // Deletion comes after the copy, so a failed copy rolls back before any detail row is
        // lost.
        sql = (string)("delete from " + browser + Global.Functions.G_ROK + " where vla_tmst='" + recordTmst + "'");
        if ((bool)Send(this.Owner, "StmtExec", sql))
        {
        }
        else
        {
            Send(this.Owner, "Rollback");
            return __Usual._NIL;
        }

        // The commit comes only after all three statements succeed. The window then closes and the
        // owner reopens its list.
        Send(this.Owner, "Commit");
        ((AppWindow)this).EndWindow(true);
        Send(this.Owner, "ReOpenEvidOkno");
        return __Usual._NIL;
    }

    /// <param name="x">Clipper Arguments.</param>
    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual Užívateľ__2(params __Usual[] x)
    {
        // In read-only mode it returns NIL; otherwise it shows the notice and returns this window.
        if (Global.Functions.G_IbaCitanie)
        {
            return __Usual._NIL;
        }

        OZT("Oznam", "Spojenie úrokov nie je doladené.");
        return this;
    }
}
