/*
 * Handles the new, edit and delete actions of a payment-schedule data window whose rows live in
 * the SQL table splatky. Rôzne_Nová_veta inserts a row, fills its due dates, commits, reopens the
 * list on the new row and then opens an edit window through Rôzne_Oprava. Rôzne_Vymaž_vetu deletes
 * the current row by its tmst, journals the deletion, commits and reopens the list on the
 * following row. Writes go through Owner's StmtExec, with Rollback on failure and Commit on
 * success. The oHodinyOkno progress window is hidden on every exit after it is shown.
 */
using System;
using XSharp;
using XSharp.Internal;
using RT = XSharp.RT.Functions;
using Core = XSharp.Core.Functions;

public partial class SplatkyOkno : VO.DataWindow
{
    private const int ButtonYesNo = 4;
    private const int BoxIconQuestionMark = 32;
    private const int BoxReplyYes = 6;

    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual Rôzne_Nová_veta(params __Usual[] args)
    {
        string cDoklad = "", cDo = "", cPodm = "";
        __Usual ks = ServerValue("ks");
        string cRodcis = Core.AllTrim(RT.Str(ServerValue("rodcis")));
        bool Kto = false;
        // 1-based position of ks in G_INDKS, or 0 when it is absent; it selects the due-date row
        // after the insert.
        uint nOB = RT.AScan(Global.Functions.G_INDKS, ks);

        // Without multiple-schedule mode, only one row may exist for this ks and rodcis under the
        // year condition, so an existing row blocks the insert.
        if (!Global.Functions.G_ZMLUVY_VIAC_SPLATOK)
        {
            cPodm = "select * from splatky where " + Global.Functions.G_RokPodmienka + " and ";
            cPodm += "rtrim(ks)='" + EscapeSql(Core.AllTrim((string)ks));
            // rodcis is appended unquoted, as the trimmed text of Str.
            cPodm += "' and rodcis=" + cRodcis;

            object oSql = new VO.SQLSelect(cPodm, new __Usual(Global.Functions.oSpojenie1));
            RT.Send(new __Usual(oSql), "execute");
            // A failed select ends the action with NIL before anything is written.
            if (!(bool)DialogUtils.Functions.ShowSelError_xide(false, false, new __Usual(oSql)))
            {
                return __Usual._NIL;
            }
            // Any row found (neither BOF nor EOF) means the schedule already exists.
            if (!(bool)RT.IVarGet(oSql, "BOF") && !(bool)RT.IVarGet(oSql, "EOF"))
            {
                Kto = true;
            }
            RT.Send(new __Usual(oSql), "close");
            oSql = null;
            if (Kto)
            {
                this.WarningMessage(Core.AllTrim((string)ks) + "/" + cRodcis, "Splátková veta už existuje");
                return __Usual._NIL;
            }
        }

        RT.Send(new __Usual(Global.Functions.oHodinyOkno), "Info", "Splátky", "Nová veta");

        // The helper runs InsSplatkyOkno as the insert and returns the new row's tmst; an empty
        // result means nothing usable was inserted, so the transaction is rolled back.
        cDoklad = (string)POMOCNE.Functions.VlozVetuPoplatnikaZoznamu(this, ks, () => InsSplatkyOkno());

        if (string.IsNullOrEmpty(cDoklad))
        {
            RT.Send(new __Usual(Global.Functions.oHodinyOkno), "hide");
            RT.Send(Owner, "Rollback");
            return __Usual._NIL;
        }

        // In single-record mode the new record takes its four due dates from the settings row that
        // matches this ks; a ks missing from G_INDKS (AScan gives 0) has none, so the dates stay empty.
        if (!Global.Functions.G_ZMLUVY_VIAC_SPLATOK && nOB > 0)
        {
            // AScan returns a 1-based position, so subtract one for the G_DATSPL arrays.
            int nIndex = (int)nOB - 1;
            // The update finds the inserted row by the tmst returned from the insert.
            cDo = (string)((__Usual)"update splatky set datspl1='" + Global.Functions.G_DATSPL1[nIndex]);
            cDo = (string)((__Usual)cDo + ((__Usual)"',datspl2='" + Global.Functions.G_DATSPL2[nIndex]));
            cDo = (string)((__Usual)cDo + ((__Usual)"',datspl3='" + Global.Functions.G_DATSPL3[nIndex]));
            cDo = (string)((__Usual)cDo + ((__Usual)"',datspl4='" + Global.Functions.G_DATSPL4[nIndex]));
            cDo = cDo + "' where tmst='" + EscapeSql(cDoklad) + "'";
            if (!(bool)RT.Send(Owner, "StmtExec", cDo))
            {
                RT.Send(new __Usual(Global.Functions.oHodinyOkno), "hide");
                RT.Send(Owner, "Rollback");
                return __Usual._NIL;
            }
        }

        // Commit comes only after both the insert and the optional date update succeed; the list
        // is then reopened positioned on cDoklad.
        RT.Send(Owner, "Commit");
        POMOCNE.Functions.SP4_ReOpenPomSQL(__Usual._NIL, cDoklad, __Usual._NIL, __Usual._NIL, new __Usual(this));
        Rôzne_Oprava();
        RT.Send(new __Usual(Global.Functions.oHodinyOkno), "hide");
        return new __Usual(this);
    }

    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual Rôzne_Oprava(params __Usual[] args)
    {
        // BOF and EOF together mean the selection has no rows, so there is nothing to edit.
        if ((bool)ServerValue("BOF") && (bool)ServerValue("EOF"))
        {
            DialogUtils.Functions.OZT("Oznam", "Prázdny výber");
            return __Usual._NIL;
        }

        object oReport = new SplatkyOkno(Owner, __Usual._NIL, __Usual._NIL, new __Usual(this));
        // The pending insert timestamp is handed to the new window and then cleared here, so it is
        // passed on only once.
        RT.IVarPut(oReport, "P_InsertTimestamp", P_InsertTimestamp);
        P_InsertTimestamp = "";
        RT.IVarPut(oReport, "Size", new __Usual(Global.Functions.G_POPL_SIZE));
        RT.IVarPut(oReport, "Origin", new __Usual(new VO.Point(1, 1)));
        RT.Send(new __Usual(oReport), "EnableSplatky");
        RT.Send(new __Usual(oReport), "show");
        RT.Send(new __Usual(oReport), "StavRiadok", new __Usual(this));
        return new __Usual(this);
    }

    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual Rôzne_Vymaž_vetu(params __Usual[] args)
    {
        POMOCNE.Functions.ZoznamNaRiadokFormy(this);	// a form whose Nová veta left the list on the new row deletes the row it shows
        string cBox = "", cDoklad = "", nasledujuci = "";
        __Usual Rodcis = ServerValue("rodcis");
        // nRecno holds the row count and nEof the current record number; when they are equal, the
        // current row is the last one.
        __Usual nRecno = ServerValue("RecCount");
        __Usual nEof = ServerValue("RECNO");
        __Float nSum = (__Float)ServerValue("suma");

        __Usual oBox = new __Usual(new VO.TextBox(Owner, "Vymazanie", "Skutocne chceš vymazať ?"));
        RT.IVarPut(__Usual.ToObject(oBox), "Type", ButtonYesNo + BoxIconQuestionMark);
        if ((int)RT.Send(oBox, "show") != BoxReplyYes)
        {
            return __Usual._NIL;
        }

        RT.Send(new __Usual(Global.Functions.oHodinyOkno), "Info", "Splátky", "Vymazanie");
        cDoklad = (string)ServerValue("tmst");
        if ((int)nEof == (int)nRecno)
        {
            nasledujuci = "EOF";
        }
        else
        {
            // The code steps forward to read the next row's tmst and then steps back, so the
            // delete still targets cDoklad; at EOF nasledujuci stays empty.
            RT.Send(Server, "skip");
            if (!(bool)ServerValue("EOF"))
            {
                nasledujuci = (string)ServerValue("tmst");
                RT.Send(Server, "skip", -1);
            }
        }

        cBox = "delete from splatky where  tmst='" + EscapeSql(cDoklad) + "'";
        if (!(bool)RT.Send(Owner, "StmtExec", cBox))
        {
            RT.Send(new __Usual(Global.Functions.oHodinyOkno), "hide");
            RT.Send(Owner, "Rollback");
            return __Usual._NIL;
        }

        // The journal entry uses the row's tmst and rodcis with the suma read before the delete.
        nRecno = nRecno - 1;
        // Zalogovanie na zaklade timestampu zaznamu
        RT.Send(Owner, "P_Zurnal", cDoklad, Global.Functions.CCODE, Rodcis, "V", "M", "splatky", 0, __Usual._NIL, nSum);
        RT.Send(Owner, "Commit");
        // A count of zero means the list is now empty, so the window closes through _Návrat
        // instead of reopening.
        if ((int)nRecno == 0)
        {
            RT.Send(new __Usual(Global.Functions.oHodinyOkno), "hide");
            _Návrat();
            return __Usual._NIL;
        }

        // The list is reopened on the next row's tmst, or with "EOF" when the deleted row was the
        // last one.
        POMOCNE.Functions.SP4_ReOpenPomSQL(__Usual._NIL, nasledujuci, __Usual._NIL, __Usual._NIL, new __Usual(this));
        RT.Send(new __Usual(Global.Functions.oHodinyOkno), "hide");
        return __Usual._NIL;
    }

    private __Usual ServerValue(string name)
    {
        return RT.IVarGet(__Usual.ToObject(Server), name);
    }

    private static string EscapeSql(string value)
    {
        // Doubles single quotes for an SQL string literal, turning O'Neil into O''Neil; null is
        // returned unchanged.
        return value == null ? value : value.Replace("'", "''");
    }
}
