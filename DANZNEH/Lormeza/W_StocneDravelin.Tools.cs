/*
 * Adds the window's command handlers: sorting, continue, print, return, help, focus tracking and
 * record copying. Most of them hand the work to shared Utilities functions and pass the window
 * itself. EditFocusChange saves the name of the control that last got focus in a global, and
 * _Index reads that global when the window is not in browse view. KopiaZaznamu copies a record
 * through a temporary _KOPIA table with a chain of SQL statements run through Owner. It rolls back
 * and returns NIL as soon as any statement fails, then commits and reopens the window at the new
 * row's timestamp.
 */
using XSharp;
using XSharp.Internal;
using RT = XSharp.RT.Functions;
using Core = XSharp.Core.Functions;

public partial class W_StocneDravelin : VO.DataWindow
{
    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual _Index(params __Usual[] x)
    {
        bool condition;
        // In browse view the check on the focused field is skipped.
        if ((__Symbol)CurrentView == FieldSymbols._browseview)
        {
            condition = true;
        }
        else
        {
            condition = false;
        }
        bool ocelost = condition;
        // If the focused control has one of these names, or its name starts with SINGLE_, it is
        // not a field to sort by.
        __Array triedenie = new __Array(new __Usual[] { "RODCISHLADAJ", "PRIEZVHLADAJ", "RCHLADAJ", "ZOZNAM" });
        if (!ocelost)
        {
            // Both comparisons use the upper-cased global, so letter case does not matter. The
            // SubStr call takes the first 7 characters, so a name like single_x also matches.
            if (RT.AScanExact(triedenie, Core.Upper(Global.Functions.pFokusMenoDBFPrem)) > 0u
                || RT.__StringEquals(Core.Upper(RT.SubStr(Global.Functions.pFokusMenoDBFPrem, 1, 7)), "SINGLE_"))
            {
                Utilities.Functions.OZT("Nenastavená triediaca položka", "Nastav kurzor na položku, podľa ktorej chceš triediť!");
                // Returns false without focusing the browser or calling F_Index.
                return false;
            }
        }
        RT.__InternalSend(Browser, "SetFocus");
        // The window is reopened only when F_Index returns true, and gets the browse-view flag.
        // The method returns true whether or not F_Index did.
        if ((bool)Utilities.Functions.F_Index(this.Caption, new __Usual(this)))
        {
            Z04_Pribevex.Functions.OtvorZnovu(this, ocelost, Lormeza.Functions.F_OpenPoplatokOkno);
        }
        return true;
    }

    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual _Pokračuj(params __Usual[] x)
    {
        Utilities.Functions._Pokračuj(new __Usual(this));
        __Usual __retValue = new __Usual(this);
        return __retValue;
    }

    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual _Tlač(params __Usual[] x)
    {
        // Clears G_TLACOPRAVA before printing, and shows the shared clock window with a print
        // message while OpenTalmelorSQL runs.
        Global.Functions.G_TLACOPRAVA = false;
        RT.__InternalSend(new __Usual(Global.Functions.oHodinyOkno), "Info", "Tlač", "");
        TALMELOR.Functions.OpenTalmelorSQL(this.Caption, new __Usual(this));
        RT.__InternalSend(new __Usual(Global.Functions.oHodinyOkno), "Hide");
        __Usual __retValue = new __Usual(this);
        return __retValue;
    }

    [ClipperCallingConvention(new string[] { "pPocet" })]
    public virtual __Usual _Návrat(params __Usual[] x)
    {
        __Usual pocet = __Usual._NIL;
        // pPocet is optional and stays NIL when the caller passes nothing.
        if (x != null && x.Length > 0)
        {
            pocet = x[0];
        }

        Utilities.Functions.F_Návrat(pocet, new __Usual(this));
        __Usual __retValue = new __Usual(this);
        return __retValue;
    }

    [ClipperCallingConvention(new string[] { "oEditFocusChangeEvent" })]
    public override __Usual EditFocusChange(params __Usual[] x)
    {
        __Usual oEditFocusChangeEvent = (x != null && x.Length >= 1) ? x[0] : __Usual._NIL;
        // The base handler runs first, then the event is examined.
        base.EditFocusChange(new __Usual[] { oEditFocusChangeEvent });
        // The global is updated only when focus is gained, so losing focus keeps the last name for
        // _Index.
        if ((bool)RT.IVarGet(__Usual.ToObject(oEditFocusChangeEvent), "GotFocus"))
        {
            Global.Functions.pFokusMenoDBFPrem = (string)RT.IVarGet(__Usual.ToObject(oEditFocusChangeEvent), "Name");
        }
        return __Usual._NIL;
    }

    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual HelpPreOkno(params __Usual[] x)
    {
        string rtfText = "";
        // The help text is the first G_FORMAT entry followed by two CRLF pairs.
        rtfText = (string)(Global.Functions.G_FORMAT[0] + "\r\n" + "\r\n");
        // Each call creates a new InfoPanel and replaces the one held in the global.
        Global.Functions.oInfoPanel = new InfoPanel(new __Usual(Global.Functions.oShellOkno));
        RT.__InternalSend(new __Usual(Global.Functions.oInfoPanel), "napln", "Help", rtfText);
        RT.__InternalSend(new __Usual(Global.Functions.oInfoPanel), "show");
        return default(__Usual);
    }

    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual KopiaZaznamu(params __Usual[] x)
    {
        int rodcis = 0;
        int rodcis1_puv = 0;
        int rodc1sein = 0;
        int pocet = 0;
        string tmst = "";
        string novyTmst = "";
        string priezvisko = "";
        string sqlPrikaz = "";
        string popis = "";
        string NovyRokText = "";
        string NovyRokText1 = "";
        NovyRokText = Global.Functions.G_ROK_PREDCH;
        NovyRokText1 = Global.Functions.G_ROK_LAST;
        // When the current year equals G_ROK_PREDCH, both years move back one. For a value N, the
        // source year becomes N-1 and the target year becomes N.
        if (RT.__StringEquals(Global.Functions.G_ROK, NovyRokText))
        {
            NovyRokText1 = NovyRokText;
            NovyRokText = Core.AllTrim(RT.Str(RT.Val(NovyRokText) - 1));
        }

        // The key is made positive, and every SQL filter below compares it with abs(rodcis).
        rodcis = (int)RT.Abs(RT.IVarGet(__Usual.ToObject(Server), "RODCIS"));
        rodc1sein = (int)RT.IVarGet(__Usual.ToObject(Server), "rodcis1");
        tmst = (string)RT.IVarGet(__Usual.ToObject(Server), "tmst");
        priezvisko = Core.AllTrim((string)RT.IVarGet(__Usual.ToObject(Server), "priezvisko"));
        popis = priezvisko + ",VS=" + Core.AllTrim(RT.Str(rodcis)) + ",VS1=" + Core.AllTrim(RT.Str(rodc1sein));
        // Special case: with this version and the VEREJDK base table, the copy comes from the
        // source year's VEREJDK table, not from the current row.
        if (RT.__StringEquals(Global.Functions.G_VERSION, "Vrakuňa") && __Usual.__InexactEquals(Global.Functions.G_FORMAT_BEZ_ROK[0], "VEREJDK"))
        {
            // tabulka dokladu
            tmst = (string)Utilities.Functions.SelectValueString("VEREJDK" + NovyRokText, "tmst", "abs(rodcis)=" + Core.AllTrim(RT.Str(rodcis)));
            // An empty timestamp means the source year has no row for this key. A warning is shown
            // and the method returns the window, not NIL.
            if (RT.Empty(tmst))
            {
                Utilities.Functions.OZT("Upozornenie", "Daňovník " + Core.AllTrim(RT.Str(rodcis)) + " nemá záznam v roku " + NovyRokText);
                return new __Usual(this);
            }
            priezvisko = (string)Utilities.Functions.SelectValueString("VEREJDK" + NovyRokText, "priezvisko", "abs(rodcis)=" + Core.AllTrim(RT.Str(rodcis)));
            popis = priezvisko + ",VS=" + Core.AllTrim(RT.Str(rodcis));
            if (!(bool)Utilities.Functions.OznamOtazka("Kópia záznamu", "Chceš naozaj kópiu záznamu z roku " + NovyRokText + " - " + popis))
            {
                return __Usual._NIL;
            }
            // Removes empty rows for this key (rodcis1, p_dan, spolu and vymera all zero) and
            // commits at once. The delete stays even if a later step fails.
            sqlPrikaz = (string)("delete from " + Global.Functions.G_FORMAT[0] + " where abs(rodcis)=" + Core.AllTrim(RT.Str(rodcis)) + " and rodcis1=0 and  p_dan=0 and spolu=0 and vymera=0");
            if (!(bool)RT.__InternalSend(Owner, "StmtExec", sqlPrikaz))
            {
                RT.__InternalSend(Owner, "Rollback");
                return __Usual._NIL;
            }
            RT.__InternalSend(Owner, "commit");
        }
        else
        {
            // tabulka zaloh
            if (!(bool)Utilities.Functions.OznamOtazka("Kópia záznamu", "Chceš naozaj kópiu záznamu " + popis))
            {
                return __Usual._NIL;
            }
        }
        // The new timestamp marks the copy and is used to reopen the window.
        novyTmst = (string)Utilities.Functions.ZistiTimeStamp();
        // zisti poradie duplikatnych VS
        rodcis1_puv = (int)Utilities.Functions.SelectValueNumeric(Global.Functions.G_FORMAT[0], "max(rodcis1) as rodcis1", "abs(rodcis)=" + Core.AllTrim(RT.Str(rodcis)));
        if (RT.__StringEquals(Global.Functions.G_VERSION, "Vrakuňa") && __Usual.__InexactEquals(Global.Functions.G_FORMAT_BEZ_ROK[0], "VEREJDK"))
        {
            // SELECT INTO creates dbo.<table>_KOPIA, so that table must not exist yet. Single
            // quotes in the timestamp are doubled.
            sqlPrikaz = (string)("select * into dbo." + Global.Functions.G_FORMAT[0] + "_KOPIA from VEREJDK" + NovyRokText + " where tmst='" + (tmst ?? "").Replace("'", "''") + "'");
            if (!(bool)RT.__InternalSend(Owner, "StmtExec", sqlPrikaz))
            {
                RT.__InternalSend(Owner, "Rollback");
                return __Usual._NIL;
            }
        }
        else
        {
            sqlPrikaz = (string)("select * into dbo." + Global.Functions.G_FORMAT[0] + "_KOPIA from " + Global.Functions.G_FORMAT[0] + " where tmst='" + (tmst ?? "").Replace("'", "''") + "'");
            if (!(bool)RT.__InternalSend(Owner, "StmtExec", sqlPrikaz))
            {
                RT.__InternalSend(Owner, "Rollback");
                return __Usual._NIL;
            }
        }
        // update nahravanej kopie
        sqlPrikaz = (string)("update dbo." + Global.Functions.G_FORMAT[0] + "_KOPIA set tmst='" + (novyTmst ?? "").Replace("'", "''") + "'");
        sqlPrikaz += ", rodcis=abs(rodcis)";
        if (RT.__StringEquals(Global.Functions.G_VERSION, "Vrakuňa") && __Usual.__InexactEquals(Global.Functions.G_FORMAT_BEZ_ROK[0], "VEREJDK"))
        {
            // Counts the rows left for this key after the delete. If none remain, the copy becomes
            // rodcis1=0; otherwise it gets max+1.
            pocet = (int)Utilities.Functions.SelectPocet(Global.Functions.G_FORMAT[0], "abs(rodcis)=" + Core.AllTrim(RT.Str(rodcis)));
            if (pocet == 0)
            {
                sqlPrikaz += ", rodcis1=0";
            }
            else
            {
                sqlPrikaz += ", rodcis1=" + Core.AllTrim(RT.Str(rodcis1_puv + 1));
            }
        }
        else
        {
            sqlPrikaz += ", rodcis1=" + Core.AllTrim(RT.Str(rodcis1_puv + 1));
        }
        // An optional column is set only when FIELDInfo on Server returns a non-NIL answer for
        // that name.
        if (__Usual.__InexactNotEquals(RT.__InternalSend(Server, "FIELDInfo", 1, "RODCIS_DODV"), __Usual._NIL))
        {
            sqlPrikaz += ", rodcis_dodv=" + Core.AllTrim(RT.Str(rodc1sein));
        }
        if (__Usual.__InexactNotEquals(RT.__InternalSend(Server, "FIELDInfo", 1, "POZN"), __Usual._NIL))
        {
            // Appends a note that records the original VS1 value.
            sqlPrikaz += ", pozn=rtrim(ltrim(pozn))+' kópia zaznamu VS1=" + Core.AllTrim(RT.Str(rodc1sein)) + "'";
        }
        if (__Usual.__InexactNotEquals(RT.__InternalSend(Server, "FIELDInfo", 1, "POZNAMKA"), __Usual._NIL))
        {
            sqlPrikaz += ", poznamka=rtrim(ltrim(poznamka))+' kópia zaznamu VS1=" + Core.AllTrim(RT.Str(rodc1sein)) + "'";
        }
        if (RT.__StringEquals(Global.Functions.G_VERSION, "Vrakuňa") && __Usual.__InexactEquals(Global.Functions.G_FORMAT_BEZ_ROK[0], "VEREJDK"))
        {
            // Sets the validity period to the whole target year as day.month.year strings.
            sqlPrikaz += ",datumod='01.01." + NovyRokText1 + "',datumdo='31.12." + NovyRokText1 + "'";
        }
        if (!(bool)RT.__InternalSend(Owner, "StmtExec", sqlPrikaz))
        {
            RT.__InternalSend(Owner, "Rollback");
            return __Usual._NIL;
        }
        // zápis do hlavnej tabuľky
        sqlPrikaz = (string)("insert into " + Global.Functions.G_FORMAT[0] + " select * from dbo." + Global.Functions.G_FORMAT[0] + "_KOPIA");
        if (!(bool)RT.__InternalSend(Owner, "StmtExec", sqlPrikaz))
        {
            RT.__InternalSend(Owner, "Rollback");
            return __Usual._NIL;
        }
        // Dropping the temporary table lets the next copy create it again with SELECT INTO.
        sqlPrikaz = (string)("drop table dbo." + Global.Functions.G_FORMAT[0] + "_KOPIA");
        if (!(bool)RT.__InternalSend(Owner, "StmtExec", sqlPrikaz))
        {
            RT.__InternalSend(Owner, "Rollback");
            return __Usual._NIL;
        }
        // zapíšem zmeny
        RT.__InternalSend(Owner, "commit");
        // znovuotvorenie formu
        Utilities.Functions.SP4_ReOpenPoplatokOkno(__Usual._NIL, novyTmst, __Usual._NIL, __Usual._NIL, __Usual._NIL, new __Usual(this));
        __Usual __retValue = new __Usual(this);
        return __retValue;
    }
}
