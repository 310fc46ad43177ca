/*
 * Adds menu and event handlers to the W_Hroby data window. EditFocusChange stores the name of the
 * control that gains focus in pFokusMenoDBFPrem. _Index reads that name to refuse sorting when the
 * cursor is on one of the listed search or list fields, then calls F_Index and reopens the browser
 * when it succeeds. KopiaZaznamu duplicates the current server row through a scratch table named
 * G_FORMAT[0] plus _KOPIA: it selects the source row into that table, rewrites its key, timestamp
 * and note columns, inserts it back and drops the table, sending Rollback and returning NIL at the
 * first failed statement. The remaining handlers pass the window to shared routines for
 * continuing, printing and help.
 */
using System;
using XSharp;
using XSharp.Internal;
using static XSharp.Core.Functions;
using static XSharp.RT.Functions;
using static Global.Functions;
using static UTILDZN.Functions;
using static TALMELOR.Functions;
using static Y2_HROBY.Functions;

public partial class W_Hroby : VO.DataWindow
{
    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual _Index(params __Usual[] o)
    {
        // The focused-field check below runs only outside the browse view; in the browse view
        // sorting goes ahead without it.
        bool isBrowseView = (__Symbol)CurrentView == FormControlNames._browseview;
        __Array indexNames = new __Array(new __Usual[] { "RODCISHLADAJ", "PRIEZVHLADAJ", "RCHLADAJ", "ZOZNAM" });
        if (!isBrowseView)
        {
            // AScanExact returns a 1-based position, so a result above 0 means the upper-cased
            // name is one of the four listed. Names starting with SINGLE_ in any case are refused
            // too, so "single_x" matches.
            if (AScanExact(indexNames, Upper(pFokusMenoDBFPrem)) > 0
                || __StringEquals(Upper(SubStr(pFokusMenoDBFPrem, 1, 7)), "SINGLE_"))
            {
                OZT("Nenastavená triediaca položka", "Nastav kurzor na položku, podľa ktorej chceš triediť!");
                return false;
            }
        }
        Send(Browser, "SetFocus");
        // Only a true result from F_Index reopens the browser. Once past the field check, the
        // method returns true whichever way F_Index answers.
        if ((bool)F_Index(Caption, new __Usual(this)))
        {
            Z04_Pribevex.Functions.OtvorZnovu(oAktBrowser, isBrowseView, F_OpenPoplatokOkno);
        }
        return true;
    }

    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual _Pokračuj(params __Usual[] o)
    {
        UTILDZN.Functions._Pokračuj(new __Usual(this));
        return new __Usual(this);
    }

    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual _Tlač(params __Usual[] o)
    {
        // G_TLACOPRAVA is cleared before printing starts. oHodinyOkno is sent Info before
        // OpenTalmelorSQL and Hide after it returns.
        G_TLACOPRAVA = false;
        Send(new __Usual(oHodinyOkno), "Info", "Tlač", "");
        OpenTalmelorSQL(Caption, new __Usual(this));
        Send(new __Usual(oHodinyOkno), "Hide");
        return new __Usual(this);
    }

    [ClipperCallingConvention(new string[] { "oEditFocusChangeEvent" })]
    public override __Usual EditFocusChange(params __Usual[] o)
    {
        // The event arrives as the first variadic argument; if no argument is passed, NIL is used.
        __Usual oEditFocusChangeEvent = o != null && o.Length >= 1 ? o[0] : __Usual._NIL;
        base.EditFocusChange(oEditFocusChangeEvent);
        // Only a gain of focus updates pFokusMenoDBFPrem. The last focused name therefore stays
        // set after focus leaves the field, and _Index relies on it.
        if ((bool)IVarGet(__Usual.ToObject(oEditFocusChangeEvent), "GotFocus"))
        {
            pFokusMenoDBFPrem = (string)IVarGet(__Usual.ToObject(oEditFocusChangeEvent), "Name");
        }
        return __Usual._NIL;
    }

    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual HelpPreOkno(params __Usual[] o)
    {
        string cText = "";
        cText = "UBYTKAP" + "\r\n" + "\r\n";
        // Each call creates a new InfoPanel on oShellOkno and stores it in oInfoPanel, replacing
        // any earlier reference.
        oInfoPanel = new InfoPanel(new __Usual(oShellOkno));
        Send(new __Usual(oInfoPanel), "napln", "Help", cText);
        Send(new __Usual(oInfoPanel), "show");
        return new __Usual(this);
    }

    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual KopiaZaznamu(params __Usual[] o)
    {
        int nRodCis, nRodPor, nPor, nCount;
        string cSQL, cTimeStamp, cTimeStamp1, cMenoHladaj, cZaznamText;
        string cRokPred, cRoklast;
        cRokPred = G_ROK_PREDCH;
        cRoklast = G_ROK_LAST;

        // When the working year G_ROK equals the previous year, both years move back by one.
        // cRoklast takes the old previous year, and cRokPred becomes that year minus one, computed
        // through Val and Str, with AllTrim removing the padding Str adds.
        if (__StringEquals(G_ROK, cRokPred))
        {
            cRoklast = cRokPred;
            cRokPred = AllTrim(Str(Val(cRokPred) - 1));
        }
        // RODCIS is taken as an absolute value, and every later lookup compares against
        // abs(rodcis), so negative and positive stored numbers find the same rows.
        nRodCis = (int)Abs(IVarGet(__Usual.ToObject(Server), "RODCIS"));
        nRodPor = (int)IVarGet(__Usual.ToObject(Server), "rodcis1");
        cTimeStamp = (string)IVarGet(__Usual.ToObject(Server), "tmst");
        cMenoHladaj = AllTrim((string)IVarGet(__Usual.ToObject(Server), "priezvisko"));

        cZaznamText = cMenoHladaj + ",VS=" + AllTrim(Str(nRodCis)) + ",VS1=" + AllTrim(Str(nRodPor));
        if (__StringEquals(G_VERSION, "Ixtevik"))
        {
            if (__Usual.__InexactEquals(G_FORMAT_BEZ_ROK[0], "VEREJDK"))
            {
                // The Ixtevik VEREJDK copy reads the timestamp and name from the previous year's
                // table. If there is no row there, it warns and stops before any change.
                cTimeStamp = (string)SelectValueString("VEREJDK" + cRokPred, "tmst", "abs(rodcis)=" + AllTrim(Str(nRodCis)));
                if (Empty(cTimeStamp))
                {
                    OZT("Upozornenie", "Daňovník " + AllTrim(Str(nRodCis)) + " nemá záznam v roku " + cRokPred);
                    return new __Usual(this);
                }
                cMenoHladaj = (string)SelectValueString("VEREJDK" + cRokPred, "priezvisko", "abs(rodcis)=" + AllTrim(Str(nRodCis)));

                cZaznamText = cMenoHladaj + ",VS=" + AllTrim(Str(nRodCis));

                if (!(bool)OznamOtazka("Kópia záznamu", "Chceš naozaj kópiu záznamu z roku " + cRokPred + " - " + cZaznamText))
                {
                    return __Usual._NIL;
                }

                // After the user confirms, current-table rows for this number whose rodcis1,
                // p_dan, spolu and vymera are all zero are deleted and committed. A later failure
                // rolls back only the work done after this commit.
                cSQL = (string)("delete from " + G_FORMAT[0] + " where abs(rodcis)=" + AllTrim(Str(nRodCis)) + " and rodcis1=0 and  p_dan=0 and spolu=0 and vymera=0");

                // Each failed StmtExec sends Rollback and returns NIL, so no later statement in
                // this method runs.
                if (!(bool)Send(Owner, "StmtExec", cSQL))
                {
                    Send(Owner, "Rollback");
                    return __Usual._NIL;
                }

                Send(Owner, "commit");
            }
            else
            {
                if (!(bool)OznamOtazka("Kópia záznamu", "Chceš naozaj kópiu záznamu " + cZaznamText))
                {
                    return __Usual._NIL;
                }
            }
        }
        else
        {
            if (!(bool)OznamOtazka("Kópia záznamu", "Chceš naozaj kópiu záznamu " + cZaznamText))
            {
                return __Usual._NIL;
            }
        }

        cTimeStamp1 = (string)ZistiTimeStamp();
        // nPor is the highest rodcis1 already used for this number in the current table. A copy
        // usually gets nPor + 1, so existing rows 0 and 1 give the copy rodcis1 2.
        nPor = (int)SelectValueNumeric(G_FORMAT[0], "max(rodcis1) as rodcis1", "abs(rodcis)=" + AllTrim(Str(nRodCis)));

        if (__StringEquals(G_VERSION, "Ixtevik"))
        {
            if (__Usual.__InexactEquals(G_FORMAT_BEZ_ROK[0], "VEREJDK"))
            {
                // SELECT INTO creates the scratch table, so it must not already exist. The source
                // row is chosen by tmst, from the previous year's VEREJDK table in this branch and
                // from the current table elsewhere.
                cSQL = (string)("select * into dbo." + G_FORMAT[0] + "_KOPIA from VEREJDK" + cRokPred + " where tmst='" + SqlText(cTimeStamp) + "'");
                if (!(bool)Send(Owner, "StmtExec", cSQL))
                {
                    Send(Owner, "Rollback");
                    return __Usual._NIL;
                }
            }
            else
            {
                cSQL = (string)("select * into dbo." + G_FORMAT[0] + "_KOPIA from " + G_FORMAT[0] + " where tmst='" + SqlText(cTimeStamp) + "'");
                if (!(bool)Send(Owner, "StmtExec", cSQL))
                {
                    Send(Owner, "Rollback");
                    return __Usual._NIL;
                }
            }
        }
        else
        {
            cSQL = (string)("select * into dbo." + G_FORMAT[0] + "_KOPIA from " + G_FORMAT[0] + " where tmst='" + SqlText(cTimeStamp) + "'");
            if (!(bool)Send(Owner, "StmtExec", cSQL))
            {
                Send(Owner, "Rollback");
                return __Usual._NIL;
            }
        }

        // The update has no WHERE clause, so it rewrites every scratch row: it sets a fresh
        // ZistiTimeStamp value, a positive rodcis and a new rodcis1.
        cSQL = (string)("update dbo." + G_FORMAT[0] + "_KOPIA set tmst='" + SqlText(cTimeStamp1) + "'");
        cSQL += ", rodcis=abs(rodcis)";
        if (__StringEquals(G_VERSION, "Ixtevik"))
        {
            if (__Usual.__InexactEquals(G_FORMAT_BEZ_ROK[0], "VEREJDK"))
            {
                nCount = (int)SelectPocet(G_FORMAT[0], "abs(rodcis)=" + AllTrim(Str(nRodCis)));
                // If the current table has no rows for this number, the copy becomes the base row
                // with rodcis1 0 rather than nPor + 1.
                if (nCount == 0)
                {
                    cSQL += ", rodcis1=0";
                }
                else
                {
                    cSQL += ", rodcis1=" + AllTrim(Str(nPor + 1));
                }
            }
            else
            {
                cSQL += ", rodcis1=" + AllTrim(Str(nPor + 1));
            }
        }
        else
        {
            cSQL += ", rodcis1=" + AllTrim(Str(nPor + 1));
        }

        // Optional columns are set only when FIELDInfo on the server answers for them. rodcis_dodv
        // records the source rodcis1, and pozn or poznamka get a note with that number appended.
        if (__Usual.__InexactNotEquals(Send(Server, "FIELDInfo", 1, "RODCIS_DODV"), __Usual._NIL))
        {
            cSQL += ", rodcis_dodv=" + AllTrim(Str(nRodPor));
        }
        if (__Usual.__InexactNotEquals(Send(Server, "FIELDInfo", 1, "POZN"), __Usual._NIL))
        {
            cSQL += ", pozn=rtrim(ltrim(pozn))+' kópia zaznamu VS1=" + AllTrim(Str(nRodPor)) + "'";
        }
        if (__Usual.__InexactNotEquals(Send(Server, "FIELDInfo", 1, "POZNAMKA"), __Usual._NIL))
        {
            cSQL += ", poznamka=rtrim(ltrim(poznamka))+' kópia zaznamu VS1=" + AllTrim(Str(nRodPor)) + "'";
        }

        if (__StringEquals(G_VERSION, "Ixtevik"))
        {
            if (__Usual.__InexactEquals(G_FORMAT_BEZ_ROK[0], "VEREJDK"))
            {
                // The Ixtevik VEREJDK copy gets a validity range spanning the whole year cRoklast,
                // written as day.month.year text.
                cSQL += ",datumod='01.01." + cRoklast + "',datumdo='31.12." + cRoklast + "'";
            }
        }

        if (!(bool)Send(Owner, "StmtExec", cSQL))
        {
            Send(Owner, "Rollback");
            return __Usual._NIL;
        }

        // select * matches columns by position, so the scratch table's columns must line up with
        // the target's.
        cSQL = (string)("insert into " + G_FORMAT[0] + " select * from dbo." + G_FORMAT[0] + "_KOPIA");
        if (!(bool)Send(Owner, "StmtExec", cSQL))
        {
            Send(Owner, "Rollback");
            return __Usual._NIL;
        }

        // The scratch table is dropped before the commit. If the drop fails, Rollback is sent and
        // the reopen below is skipped.
        cSQL = (string)("drop table dbo." + G_FORMAT[0] + "_KOPIA");
        if (!(bool)Send(Owner, "StmtExec", cSQL))
        {
            Send(Owner, "Rollback");
            return __Usual._NIL;
        }
        Send(Owner, "commit");
        // The reopen receives cTimeStamp1, the timestamp that identifies the new copy.
        SP4_ReOpenPoplatokOkno(__Usual._NIL, cTimeStamp1, __Usual._NIL, __Usual._NIL, __Usual._NIL, new __Usual(this));
        if (oAktBrowser != this) NaplnHrob();	// the edit form shows the copy (its OK writes what it shows there)
        return new __Usual(this);
    }

    private static string SqlText(string value)
    {
        // Each single quote is doubled so the value stays within an SQL string literal; null
        // becomes an empty string.
        return value == null ? "" : value.Replace("'", "''");
    }
}
