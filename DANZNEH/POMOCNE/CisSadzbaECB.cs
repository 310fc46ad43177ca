/*
 * A dialog that adds or edits one row of table sadzbaECB, which holds a start date, an end date
 * and two rates. PostInit stores the caption and calls NaplnOkno, which either clears the fields
 * or loads the row whose ID is Globals.G_CISKOEF. btnOk chooses its action from the caption text.
 * For an edit it runs UpdateOkno. For an add it first checks for overlapping rows, then runs
 * InsCisKoef. Every write goes through Globals.oShellOkno as StmtExec, followed by Commit or
 * Rollback.
 */
using XSharp;
using VO;
using Core = XSharp.Core.Functions;
using RT = XSharp.RT.Functions;
using Utils = DialogUtils.Functions;
using Globals = Global.Functions;

public partial class CisSadzbaECB : DataDialog
{
    protected DataColumn oDBDATUMOD;
    protected SingleLineEdit oDCdatumod;
    protected SingleLineEdit oDCdatumdo;
    protected SingleLineEdit oDCsadzbaECB;
    protected PushButton oCCbtnOK;
    protected PushButton oCCbtnOpustit;
    protected FixedText oDCSC_p75;
    protected FixedText oDCSC_pZakl;
    protected FixedText oDCsadzba;
    protected SingleLineEdit oDCID;

    protected SingleLineEdit oDCzvys_sadzba;

    protected FixedText oDCtxtzvys_sadzba;

    /// <summary>
    /// Each property reads and writes the form field named by its FormFieldSymbols entry, and ID
    /// maps to RecordId.
    /// </summary>
    public virtual __Usual datumdo
    {
        get { return this.FIELDGET(FormFieldSymbols._datumdo); }
        set { this.FIELDPUT(FormFieldSymbols._datumdo, value); }
    }

    public virtual __Usual datumod
    {
        get { return this.FIELDGET(FormFieldSymbols._datumod); }
        set { this.FIELDPUT(FormFieldSymbols._datumod, value); }
    }

    public virtual __Usual ID
    {
        get { return this.FIELDGET(FormFieldSymbols.RecordId); }
        set { this.FIELDPUT(FormFieldSymbols.RecordId, value); }
    }

    public virtual __Usual sadzbaECB
    {
        get { return this.FIELDGET(FormFieldSymbols._sadzbaecb); }
        set { this.FIELDPUT(FormFieldSymbols._sadzbaecb, value); }
    }

    public virtual __Usual zvys_sadzba
    {
        get { return this.FIELDGET(FormFieldSymbols._zvys_sadzba); }
        set { this.FIELDPUT(FormFieldSymbols._zvys_sadzba, value); }
    }

    /// <summary>
    /// The dialog closes only when control reaches EndWindow, which happens after a successful
    /// update, a successful insert or an unrecognised caption. Every other early return leaves the
    /// dialog open.
    /// </summary>
    public virtual __Usual btnOk(params __Usual[] args)
    {
        string cRetVal = "";

        SQLSelect oSqlSel;

        // The start date is checked first so that neither the update nor the insert runs without
        // one.
        if (RT.Empty(oDCdatumod.Value))
        {
            Utils.OZT("Chyba", "Nezadaný dátum od");
            return __Usual._NIL;
        }
        else // nie je prazdne
        {
            // At returns the position of the substring and 0 when it is absent. The edit words are
            // tested before "Pridať", so a caption containing both is treated as an edit.
            if (Core.At("Upraviť", (string)this.Caption) != 0 || Core.At("Úprava", (string)this.Caption) != 0)
            {
                // upravit
                if (!(bool)UpdateOkno())
                {
                    return __Usual._NIL;
                }
                RT.Send(Globals.oMainWindow, "NaplnListView");
            }
            else if (Core.At("Pridať", (string)this.Caption) != 0)
            {
                // Both dates are compared as datetime using convert style 103 (dd/mm/yyyy). The
                // query returns every row whose datumod to datumdo range, bounds included,
                // contains the new start date.
                cRetVal = "select * from sadzbaECB where convert(datetime,'" + RT.DToC((__Date)oDCdatumod.Value) + "',103)>=convert(datetime,datumod,103) and convert(datetime,'" + RT.DToC((__Date)oDCdatumod.Value) + "',103)<=convert(datetime,datumdo,103)";
                oSqlSel = (SQLSelect)__Usual.ToObject(Utils.SQLSel(cRetVal));
                if (oSqlSel == null)
                {
                    Utils.OZT("Koef - chyba pri hľadaní", cRetVal);
                    return __Usual._NIL;
                }
                // BoF and EoF both being true means the result set is empty, so no existing range
                // covers the start date.
                if ((bool)oSqlSel.BoF && (bool)oSqlSel.EoF)
                {
                    // je prazdny > mozno sa pridava
                }
                else
                {
                    oSqlSel.Close();
                    // The message shows both dates, and Rollback is sent before returning with the
                    // dialog still open.
                    Utils.OZT("Koef " + RT.DToC((__Date)oDCdatumod.Value) + "/" + RT.DToC((__Date)oDCdatumdo.Value), "úroková sadzba pre zadané dátumy už existuje");
                    // vratit insert
                    RT.Send(Globals.oShellOkno, "Rollback");
                    return __Usual._NIL;
                }
                oSqlSel.Close();

                // InsCisKoef returns an empty string on failure and the timestamp text on success.
                cRetVal = (string)InsCisKoef();
                // InsCisKoef has shown the failed statement; the dialog stays open, as after a failed update.
                if (cRetVal == "")
                {
                    return __Usual._NIL;
                }
                // The list view is refilled with -1 as its argument here, while after an update it
                // is refilled with no argument.
                Globals.G_CISKOEF = cRetVal;
                // pripisat do ListView
                RT.Send(Globals.oMainWindow, "NaplnListView", -1);
            }
            else
            {
                Utils.OZT(this.Caption, "Neznámy druh činnosti");
            }
        }
        this.EndWindow(true);
        return __Usual._NIL;
    }

    /// <summary>
    /// Closes the dialog without writing anything.
    /// </summary>
    public virtual __Usual btnOpustit(params __Usual[] args)
    {
        this.EndWindow(true);
        return this;
    }

    public virtual __Usual InsCisKoef(params __Usual[] args)
    {
        string cTS;
        string cInsert;

        cTS = (string)Utils.ZistiTimeStamp();
        // The values are inserted by position, so their order must match the table's column order.
        // Each rate goes through Str with width 6 and 2 decimals, is trimmed, and has any comma
        // replaced by a dot, so 3.5 becomes "3.50". An empty end date is inserted as ''.
        cInsert = "insert into sadzbaECB values ('" + RT.DToC((__Date)oDCdatumod.Value) + "','" + (!RT.Empty(oDCdatumdo.Value) ? RT.StrTran(Core.AllTrim((string)oDCdatumdo.CurrentText), "'", "''") : "") + "','" + RT.StrTran(Core.AllTrim(RT.Str(oDCsadzbaECB.Value, 6, 2)), ",", ".") + "','" + RT.StrTran(Core.AllTrim(RT.Str(oDCzvys_sadzba.Value, 6, 2)), ",", ".") + "')";
        // If the statement fails, Rollback is sent and an empty string is returned. Otherwise
        // Commit is sent and the timestamp read before the insert is returned.
        if (!(bool)RT.Send(Globals.oShellOkno, "StmtExec", cInsert))
        {
            RT.Send(Globals.oShellOkno, "Rollback");
            return "";
        }

        RT.Send(Globals.oShellOkno, "Commit");

        return cTS;
    }

    public virtual __Usual NaplnOkno(params __Usual[] args)
    {
        string cSqlSel = "";

        // In add mode the dates get empty date values from CToD("") and both rates are set to 0.
        if (Core.At("Pridať", (string)this.Caption) != 0)
        {
            oDCdatumod.Value = RT.CToD("");
            oDCdatumdo.Value = RT.CToD("");
            oDCsadzbaECB.Value = 0;
            oDCzvys_sadzba.Value = 0;
        }
        else
        {
            cSqlSel = "select * from sadzbaECB where ID=" + Globals.G_CISKOEF;
            SQLSelect oSqlSel;
            // If the query fails, the fields keep whatever they held. On success only the current
            // row is read.
            oSqlSel = (SQLSelect)__Usual.ToObject(Utils.SQLSel(cSqlSel));
            if (oSqlSel == null)
            {
                return __Usual._NIL;
            }

            oDCdatumod.Value = Core.AllTrim((string)oSqlSel.FIELDGET(FormFieldSymbols._datumod));
            oDCdatumdo.Value = Core.AllTrim((string)oSqlSel.FIELDGET(FormFieldSymbols._datumdo));
            oDCsadzbaECB.Value = oSqlSel.FIELDGET(FormFieldSymbols.Rate);
            oDCzvys_sadzba.Value = oSqlSel.FIELDGET(FormFieldSymbols._zvys_sadzba);
            oSqlSel.Close();
        }
        return __Usual._NIL;
    }

    public override __Usual PostInit(params __Usual[] args)
    {
        // The caption comes from the fourth argument, or NIL when fewer than four are passed. It
        // must be set before NaplnOkno because that method and btnOk both branch on it.
        this.Caption = (args != null && args.Length >= 4) ? args[3] : __Usual._NIL;
        this.NaplnOkno();
        return __Usual._NIL;
    }

    public virtual __Usual UpdateOkno(params __Usual[] args)
    {
        string cUpdate = "";

        // The dates are taken from the controls' CurrentText, quote-doubled, rather than formatted
        // through DToC. The rates are written as unquoted numbers, unlike in InsCisKoef.
        cUpdate = "update sadzbaECB set datumod='" + RT.StrTran(Core.AllTrim((string)oDCdatumod.CurrentText), "'", "''") + "'" +
                    ",datumdo='" + (!RT.Empty(oDCdatumdo.Value) ? RT.StrTran(Core.AllTrim((string)oDCdatumdo.CurrentText), "'", "''") : "") + "'" +
                    ",sadzba=" + RT.StrTran(Core.AllTrim(RT.Str(oDCsadzbaECB.Value, 6, 2)), ",", ".") +
                    ",zvys_sadzba=" + RT.StrTran(Core.AllTrim(RT.Str(oDCzvys_sadzba.Value, 6, 2)), ",", ".");
        cUpdate += " where id=" + Globals.G_CISKOEF;
        // Returns false after a Rollback, which makes btnOk keep the dialog open, and true after a
        // Commit.
        if (!(bool)RT.Send(Globals.oShellOkno, "StmtExec", cUpdate))
        {
            RT.Send(Globals.oShellOkno, "Rollback");
            return false;
        }

        RT.Send(Globals.oShellOkno, "Commit");
        return true;
    }
}
