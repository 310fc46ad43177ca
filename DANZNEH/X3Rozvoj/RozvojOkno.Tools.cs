/*
 * Window actions for a record list: printing, returning, focus tracking, help, and copying a
 * record into a new row through SQL. Most methods pass work to global helper functions and read or
 * set shared globals, such as the current table name in G_FORMAT and the focused field name.
 * KopiaZaznamu uses the window's Server for the current row's fields and Owner for running SQL,
 * commit and rollback. It then reopens the window on the new row's timestamp.
 */
using XSharp;
using XSharp.Internal;
using VO;
using Core = XSharp.Core.Functions;
using RT = XSharp.RT.Functions;

public partial class RozvojOkno : DataWindow
{
    [ClipperCallingConvention(new string[] {})]
    public virtual __Usual _Tlač([System.Runtime.CompilerServices.CompilerGenerated] params __Usual[] e)
    {
        // The print flag is cleared before the report opens, so the report code sees it reset for
        // this run.
        global::Global.Functions.G_TLACOPRAVA = false;
        // The shared clock window shows a message while the report opens and is hidden again once
        // OpenTalmelorSQL returns.
        RT.Send(new __Usual(global::Global.Functions.oHodinyOkno), "Info", "Tlač", "");
        global::TALMELOR.Functions.OpenTalmelorSQL(this.Caption, new __Usual(this));
        RT.Send(new __Usual(global::Global.Functions.oHodinyOkno), "Hide");
        return new __Usual(this);
    }

    [ClipperCallingConvention(new string[] {"pPocet"})]
    public virtual __Usual _Návrat([System.Runtime.CompilerServices.CompilerGenerated] params __Usual[] e)
    {
        // A missing or empty argument list passes NIL, so F_Návrat always gets a value together
        // with this window.
        var pPocet = e == null || e.Length < 1 ? __Usual._NIL : e[0]; 
        global::UtilDzn.Functions.F_Návrat(pPocet, new __Usual(this));
        return new __Usual(this);
    }

    [ClipperCallingConvention(new string[] {"oEditFocusChangeEvent"})]
    public override __Usual EditFocusChange([System.Runtime.CompilerServices.CompilerGenerated] params __Usual[] e)
    {
        var oEditFocusChangeEvent = e != null && e.Length >= 1 ? e[0] : __Usual._NIL; 
        // The base handler runs first. Only an event whose GotFocus is true replaces the shared
        // field name, so a focus-lost event leaves the last focused field in place.
        base.EditFocusChange(oEditFocusChangeEvent);
        if ((bool) RT.IVarGet(__Usual.ToObject(oEditFocusChangeEvent), "GotFocus"))
        {
            global::Global.Functions.pFokusMenoDBFPrem = (string) RT.IVarGet(__Usual.ToObject(oEditFocusChangeEvent), "Name");
        }
        return __Usual._NIL;
    }

    [ClipperCallingConvention(new string[] {})]
    public virtual __Usual HelpPreOkno([System.Runtime.CompilerServices.CompilerGenerated] params __Usual[] e)
    {
        var helpText = "";
        // The help text is the first entry of G_FORMAT followed by two line breaks.
        helpText = (string) (global::Global.Functions.G_FORMAT[0] + (__Usual) "\r\n" + (__Usual) "\r\n");
        // Each call creates a new InfoPanel owned by the shell window and stores it in the shared
        // oInfoPanel, replacing any earlier reference.
        global::Global.Functions.oInfoPanel = new global::InfoPanel(new __Usual(global::Global.Functions.oShellOkno));
        RT.Send(new __Usual(global::Global.Functions.oInfoPanel), "napln", "Help", helpText);
        RT.Send(new __Usual(global::Global.Functions.oInfoPanel), "show");
        return new __Usual(this);
    }

    [ClipperCallingConvention(new string[] {})]
    public virtual __Usual KopiaZaznamu([System.Runtime.CompilerServices.CompilerGenerated] params __Usual[] e)
    {
        var cTime = "";
        var surname = "";
        var pocet = 0;
        var sql = "";
        var tmst = "";
        var description = "";
        var previousYear = global::Global.Functions.G_ROK_PREDCH;
        var lastYear = global::Global.Functions.G_ROK_LAST;
        // When the working year equals the previous year, both years move back one. For example, a
        // previous year of "20" makes lastYear "20" and previousYear "19".
        var isPreviousYear = RT.__StringEquals(global::Global.Functions.G_ROK, previousYear);
        if (isPreviousYear)
        {
            lastYear = previousYear;
            previousYear = Core.AllTrim(RT.Str(RT.Val(previousYear) - (__Usual) 1));
        }
        // The key is taken as an absolute value, and later lookups match it with abs(rodcis), so
        // rows stored with a negative key are found too.
        var rodcis = (int) RT.Abs(RT.IVarGet(__Usual.ToObject(Server), "RODCIS"));
        var rodcis1Value = (int) RT.IVarGet(__Usual.ToObject(Server), "rodcis1");
        tmst = (string) RT.IVarGet(__Usual.ToObject(Server), "tmst");
        surname = Core.AllTrim((string) RT.IVarGet(__Usual.ToObject(Server), "priezvisko"));
        description = surname + ",VS=" + Core.AllTrim(RT.Str((__Usual) rodcis)) + ",VS1=" + Core.AllTrim(RT.Str((__Usual) rodcis1Value));
        // In this version and table format the source row comes from the previous year's table,
        // named VEREJDK followed by previousYear, and not from the current table.
        if (RT.__StringEquals(global::Global.Functions.G_VERSION, "Ixtevik") && __Usual.__InexactEquals(global::Global.Functions.G_FORMAT_BEZ_ROK[0], "VEREJDK"))
        {
            tmst = (string) UtilDzn.Functions.SelectValueString((__Usual) ("VEREJDK" + previousYear), (__Usual) "tmst", (__Usual) ("abs(rodcis)=" + Core.AllTrim(RT.Str((__Usual) rodcis))));
            // With no matching row in the previous year's table, the user is warned and the method
            // returns this window without changing anything.
            if (RT.Empty(tmst))
            {
                global::UtilDzn.Functions.OZT(new __Usual[]
                {
                    "Upozornenie",
                    "Daňovník " + Core.AllTrim(RT.Str((__Usual) rodcis)) + " nemá záznam v roku " + previousYear
                });
                return new __Usual(this);
            }
            surname = (string) UtilDzn.Functions.SelectValueString((__Usual) ("VEREJDK" + previousYear), (__Usual) "priezvisko", (__Usual) ("abs(rodcis)=" + Core.AllTrim(RT.Str((__Usual) rodcis))));
            description = surname + ",VS=" + Core.AllTrim(RT.Str((__Usual) rodcis));
            if (!global::UtilDzn.Functions.OznamOtazka("Kópia záznamu", "Chceš naozaj kópiu záznamu z roku " + previousYear + " - " + description))
            {
                return __Usual._NIL;
            }
            // Placeholder rows for this key, with rodcis1 zero and all amounts zero, are deleted
            // and committed before the copy starts. A later rollback in this method does not bring
            // them back.
            sql = (string) ("delete from " + (global::Global.Functions.G_FORMAT[0]) + " where rodcis=" + Core.AllTrim(RT.Str((__Usual) rodcis)) + " and rodcis1=0 and  p_dan=0 and spolu=0 and vymera=0");
            if (!RT.Send(Owner, "StmtExec", sql))
            {
                RT.Send(Owner, "Rollback");
                return __Usual._NIL;
            }
            RT.Send(Owner, "commit");
        }
        else if (!global::UtilDzn.Functions.OznamOtazka("Kópia záznamu", "Chceš naozaj kópiu záznamu " + description))
        {
            return __Usual._NIL;
        }
        cTime = (string) UtilDzn.Functions.ZistiTimeStamp();
        // pocet is the highest rodcis1 for this key in the current table, read after any
        // placeholder delete.
        pocet = (int) UtilDzn.Functions.SelectValueNumeric((__Usual) global::Global.Functions.G_FORMAT[0], (__Usual) "max(rodcis1) as rodcis1", (__Usual) ("abs(rodcis)=" + Core.AllTrim(RT.Str((__Usual) rodcis))));
        if (RT.__StringEquals(global::Global.Functions.G_VERSION, "Ixtevik") && __Usual.__InexactEquals(global::Global.Functions.G_FORMAT_BEZ_ROK[0], "VEREJDK"))
        {
            // SELECT INTO creates a scratch table named after the current table with _KOPIA. If
            // that table already exists, the statement fails and the method rolls back and returns
            // NIL.
            sql = (string) (("select * into dbo." + (global::Global.Functions.G_FORMAT[0]) + "_KOPIA from VEREJDK") + previousYear + " where tmst='" + EscapeSqlText(tmst) + "'");
            if (!RT.Send(Owner, "StmtExec", sql))
            {
                RT.Send(Owner, "Rollback");
                return __Usual._NIL;
            }
        }
        else
        {
            sql = (string) (("select * into dbo." + (global::Global.Functions.G_FORMAT[0]) + "_KOPIA from ") + (global::Global.Functions.G_FORMAT[0]) + " where tmst='" + EscapeSqlText(tmst) + "'");
            if (!RT.Send(Owner, "StmtExec", sql))
            {
                RT.Send(Owner, "Rollback");
                return __Usual._NIL;
            }
        }
        // The copy gets the new timestamp from ZistiTimeStamp, so it no longer matches the source
        // row's tmst. Its key is also stored as a positive value.
        sql = (string) ("update dbo." + (global::Global.Functions.G_FORMAT[0]) + "_KOPIA set tmst='" + EscapeSqlText(cTime) + "'");
        sql += ", rodcis=abs(rodcis)";
        if (RT.__StringEquals(global::Global.Functions.G_VERSION, "Ixtevik") && __Usual.__InexactEquals(global::Global.Functions.G_FORMAT_BEZ_ROK[0], "VEREJDK"))
        {
            var pocet2 = (int) UtilDzn.Functions.SelectPocet((__Usual) global::Global.Functions.G_FORMAT[0], (__Usual) ("abs(rodcis)=" + Core.AllTrim(RT.Str((__Usual) rodcis))));
            // When no row for this key remains in the current table, the copy takes rodcis1 zero.
            // Otherwise it takes the next number: with a maximum of 2 the copy gets 3.
            if (pocet2 == 0)
            {
                sql += ", rodcis1=0";
            }
            else
            {
                sql = sql + ", rodcis1=" + Core.AllTrim(RT.Str(checked(pocet + 1)));
            }
        }
        else
        {
            sql = sql + ", rodcis1=" + Core.AllTrim(RT.Str(checked(pocet + 1)));
        }
        // Optional columns are set only when FIELDInfo on the Server returns a value for them, so
        // tables without these columns still get a valid UPDATE.
        if (__Usual.__InexactNotEquals(RT.Send(Server, "FIELDInfo", 1, "RODCIS_DODV"), __Usual._NIL))
        {
            sql = sql + ", rodcis_dodv=" + Core.AllTrim(RT.Str((__Usual) rodcis1Value));
        }
        if (__Usual.__InexactNotEquals(RT.Send(Server, "FIELDInfo", 1, "POZN"), __Usual._NIL))
        {
            sql = sql + ", pozn=rtrim(ltrim(pozn))+' kópia zaznamu VS1=" + Core.AllTrim(RT.Str((__Usual) rodcis1Value)) + "'";
        }
        if (__Usual.__InexactNotEquals(RT.Send(Server, "FIELDInfo", 1, "POZNAMKA"), __Usual._NIL))
        {
            sql = sql + ", poznamka=rtrim(ltrim(poznamka))+' kópia zaznamu VS1=" + Core.AllTrim(RT.Str((__Usual) rodcis1Value)) + "'";
        }
        if (RT.__StringEquals(global::Global.Functions.G_VERSION, "Ixtevik") && __Usual.__InexactEquals(global::Global.Functions.G_FORMAT_BEZ_ROK[0], "VEREJDK"))
        {
            // In the previous-year branch the copy's validity period is set to the whole of
            // lastYear, from 01.01 to 31.12.
            sql = string.Concat(new string[]
            {
                sql,
                ",datumod='01.01.",
                lastYear,
                "',datumdo='31.12.",
                lastYear,
                "'"
            });
        }
        // From here on each statement that fails rolls back and returns NIL. Only full success
        // reaches the commit and the reopen.
        if (!RT.Send(Owner, "StmtExec", sql))
        {
            RT.Send(Owner, "Rollback");
            return __Usual._NIL;
        }
        // The changed scratch row is inserted into the current table, and the scratch table is
        // then dropped so a later copy can create it again.
        sql = (string) (("insert into " + (global::Global.Functions.G_FORMAT[0]) + " select * from dbo.") + (global::Global.Functions.G_FORMAT[0]) + "_KOPIA");
        if (!RT.Send(Owner, "StmtExec", sql))
        {
            RT.Send(Owner, "Rollback");
            return __Usual._NIL;
        }
        sql = (string) ("drop table dbo." + (global::Global.Functions.G_FORMAT[0]) + "_KOPIA");
        if (!RT.Send(Owner, "StmtExec", sql))
        {
            RT.Send(Owner, "Rollback");
            return __Usual._NIL;
        }
        RT.Send(Owner, "commit");
        // The window is reopened with the new timestamp cTime, so it can point to the inserted
        // copy.
        global::UtilDzn.Functions.SP4_ReOpenPoplatokOkno(__Usual._NIL, cTime, __Usual._NIL, __Usual._NIL, __Usual._NIL, new __Usual(this));
        // the correction form shows the copy, the row its list now stands on, so that its OK writes the copy
        if (oAktBrowser != null) NaplnRozvojOkno();
        return new __Usual(this);
    }

    private static string EscapeSqlText(string value)
    {
        // Each single quote is doubled so the value stays inside one SQL string literal. For
        // example, a'b becomes a''b. A null value is returned unchanged.
        return value == null ? value : value.Replace("'", "''");
    }

}
