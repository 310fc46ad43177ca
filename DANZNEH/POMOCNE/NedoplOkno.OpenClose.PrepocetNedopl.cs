/*
 * Handles the arrears edit window: closing it, laying out its fields after creation, and
 * recomputing the arrears amount when relief changes. Opustiť asks before discarding unsaved
 * changes, then deletes a row inserted with the '_INS' year marker if its timestamp matches the
 * browser's current row. It commits, closes the window and reopens the helper query. PostInit
 * shows or hides fields based on a parameter-table flag, the version and the format, and opens
 * either browse mode or form edit mode. PrepocetNedopl keeps NEDOPL equal to the original amount
 * minus relief, then refreshes payments and the remaining balance.
 */
using System;
using XSharp;
using VO;
using static XSharp.Core.Functions;
using static XSharp.RT.Functions;
using static Global.Functions;
using static UTILDZN.Functions;

public partial class NedoplOkno : DataWindow
{
    /// <summary>
    /// Win32 message box flags: Yes/No buttons (4) plus question icon (32); reply 6 means Yes.
    /// </summary>
    private const int YesNoQuestionBox = 4 + 32;
    private const int BoxReplyYes = 6;

    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public virtual __Usual Opustiť(params __Usual[] x)
    {
        string cSQL = "";
        // Read before the delete so that, after decrementing, the code can tell whether the list
        // is now empty.
        __Usual nPocetZaznamov = IVarGet(__Usual.ToObject(IVarGet(oAktBrowser, "server")), "Reccount");

        // Answering No returns with the window still open; answering Yes rolls back the owner's
        // transaction and continues to close.
        if (BolaZmena)
        {
            VO.TextBox oBox = new VO.TextBox(this.Owner, "Varovanie", "Chceš skutočne návrat bez zápisu ?");
            oBox.Type = YesNoQuestionBox;
            if (oBox.Show() == BoxReplyYes)
            {
                Send(this.Owner, "Rollback");
            }
            else
            {
                return __Usual._NIL;
            }
        }

        // Only a placeholder this window inserted itself is removed, identified by the remembered
        // timestamp matching the current server row.
        if (!Empty(this.P_InsertTimestamp) && (__Usual)this.P_InsertTimestamp == IVarGet(__Usual.ToObject(IVarGet(oAktBrowser, "server")), "tmst"))
        {
            cSQL = "delete from nedopl where tmst='" + EscapeSqlLiteral(this.P_InsertTimestamp) + "' and A_ROK='_INS'";
            // On a failed delete the transaction is rolled back and the window stays open, with
            // the timestamp kept for another attempt.
            if (!(bool)Send(new __Usual(oShellOkno), "StmtExec", cSQL))
            {
                Send(new __Usual(oShellOkno), "Rollback");
                return __Usual._NIL;
            }
            // Example: with 1 record, the count drops to 0, so the reopen below receives true as
            // its third argument.
            nPocetZaznamov -= 1;
            Send(new __Usual(oShellOkno), "Commit");
            // Clearing the timestamp and change flag before closing keeps a repeated close from
            // deleting again or prompting again.
            this.P_InsertTimestamp = "";
            BolaZmena = false;
            this.EndWindow(true);
            if (nPocetZaznamov == 0)
            {
                POMOCNE.Functions.SP4_ReOpenPomSQL(1, __Usual._NIL, true, __Usual._NIL, new __Usual(oAktBrowser));
            }
            else
            {
                POMOCNE.Functions.SP4_ReOpenPomSQL(1, __Usual._NIL, __Usual._NIL, __Usual._NIL, new __Usual(oAktBrowser));
            }
        }
        else
        {
            this.EndWindow(true);
        }
        return __Usual._NIL;
    }

    [XSharp.Internal.ClipperCallingConvention(new string[] { "oWindow", "iCtlID", "oServer", "uExtra" })]
    public override __Usual PostInit(params __Usual[] x)
    {
        // The fourth argument is the browser to edit; when it is absent, uExtra stays NIL and the
        // window opens in browse mode.
        __Usual uExtra = (x != null && x.Length >= 4) ? x[3] : __Usual._NIL;

        this.oDCpovnedopl.Show();
        this.oDCtxtPovNedopl.Show();

        // True when the paramsamo row for DruhNedopl and the current year matches "A" under
        // inexact comparison.
        P_JeDruhNedopl = __Usual.__InexactEquals(SelectValueString("paramsamo", "hodnota", "kod='DruhNedopl' and a_rok='" + EscapeSqlLiteral(G_ROK) + "'"), "A");
        if (!P_JeDruhNedopl)
        {
            this.ArrearsKindCombo.Hide();
            this.LabelKind.Hide();
            // The byty value is kept only for the Staré Mesto VEREJ format; in every other case it
            // is zeroed before being hidden.
            if (!(__StringEquals(G_VERSION, "Staré Mesto") && __Usual.__InexactEquals(G_FORMAT_BEZ_ROK[0], "VEREJ")))
            {
                this.oDCbyty.Value = 0;
            }
            this.oDCbyty.Hide();
            this.oDCtxtByty.Hide();

            this.oDCstavby.Hide();
            this.oDCstavby.Value = 0;
            this.oDCtxtStavby.Hide();

            this.EditLand.Hide();
            this.EditLand.Value = 0;
            this.LabelLand.Hide();
            // Val converts the year string, so "2013" and later also hide the pes, aup and aun
            // fields.
            if (Val(G_ROK) >= 2013)
            {
                this.oDCpes.Hide();
                this.LabelPes.Hide();

                this.oDCaup.Hide();
                this.oDCaup.Value = 0;
                this.LabelAup.Hide();

                this.oDCaun.Hide();
                this.oDCaun.Value = 0;
                this.LabelAun.Hide();
            }
            Send(this.Browser, "RemoveColumn", new __Usual(DataKind));
        }
        if (G_ZMLUVY_VIAC_SPLATOK)
        {
            this.oDCrodcis2.ReadOnly = false;
        }

        // Browse mode: menu items are set up here; form mode in the else branch binds the passed
        // browser.
        if (IsNil(uExtra))
        {
            Send(this.Browser, "SetStandardStyle", 0);
            if (!G_IbaCitanie)
            {
                this.Menu = new __Usual(new Z5_UPDATEMENU());
                Send(this.Menu, "RegisterItem", 13452, new __Usual(new HyperLabel(FormFieldSymbols._užívateľ__9, "Párovanie preplatku s úrokom",
                    __Usual._NIL, __Usual._NIL, __Usual._NIL)));
                Send(this.Menu, "RegisterItem", 13453, new __Usual(new HyperLabel(FormFieldSymbols._užívateľ__10, "Zrušenie párovania preplatku s úrokom ",
                    __Usual._NIL, __Usual._NIL, __Usual._NIL)));
            }
            if (__StringEquals(FORMATNAME, "LISTVYMER"))
            {
                // Zámena rodného čísla/IČO nemá význam na výmeroch, tam plus/minus nie je.
                Send(this.Menu, "DisableItem", 13420);
                Send(this.Menu, "DisableItem", 13419);
                Send(this.Menu, "DisableItem", 13427);
                Send(this.Menu, "DisableItem", 13428);
            }
            Send(this.Menu, "DisableItem", 13435);
            Send(this.Menu, "DisableItem", 13436);
        }
        else
        {
            oAktBrowser = __Usual.ToObject(uExtra);
            this.ViewAs(FormFieldSymbols._formview);
            this.Menu = new __Usual(new UHRMENU());
            this.Caption = "[Nedoplatok-oprava]";
            // The description is refilled unless the kind combo already holds a value.
            this.NaplnOkno();
            if (P_JeDruhNedopl)
            {
                if (Empty(ArrearsKindCombo.Value))
                {
                    this.NaplnPopisItem();
                }
            }
            else
            {
                this.NaplnPopisItem();
            }

            // If relief or a storno date exists, the original amount is rebuilt, e.g. NEDOPL 80
            // plus relief 20 gives 100.
            if (oDCulava.Value != 0 || !Empty(this.oDCdatstorno.Value))
            {
                oDCpovnedopl.Value = oDCNEDOPL.Value + oDCulava.Value;
                this.oDCpovnedopl.Show();
                this.oDCtxtPovNedopl.Show();
                this.oDCulava.Show();
                this.oDCdatstorno.Show();
                this.oDCtxtUlava.Show();
                this.LabelDate.Show();

                oDCNEDOPL.ReadOnly = true;
                oDCulava.ReadOnly = false;
                oDCdatstorno.ReadOnly = false;
                this.oDCdovod.Show();
                this.oDCtxtDovod.Show();
                oDCdovod.ReadOnly = false;
                this.oDCdoklad.Show();
                this.oDCtxtDoklad.Show();
                oDCdoklad.ReadOnly = false;
            }
            else
            {
                this.oDCdatstorno.Hide();
                this.LabelDate.Hide();
                this.oCCbtnstorno.Show();
                this.oDCdovod.Hide();
                this.oDCtxtDovod.Hide();
                this.oDCdoklad.Hide();
                this.oDCtxtDoklad.Hide();
            }

            // Remembers the relief loaded from the record; PrepocetNedopl restores it after
            // invalid input and uses it to choose a branch.
            pulava = (__Float)oDCulava.Value; // úľava z minulej hodnoty
        }

        // For these Staré Mesto formats the relief fields are reused to hold the previous year's
        // data, so they are relabelled and shown.
        if (__StringEquals(G_VERSION, "Staré Mesto") && (__Usual.__InexactEquals(G_FORMAT_BEZ_ROK[0], "VEREJ") || __Usual.__InexactEquals(G_FORMAT_BEZ_ROK[0], "PES") || __Usual.__InexactEquals(G_FORMAT_BEZ_ROK[0], "ODTAH")))
        {
            LabelDate.Value = "Splatnosť " + G_ROK_OLD;
            oDCtxtDovod.Value = "Popis " + G_ROK_OLD;
            oDCtxtDoklad.Value = "Č.konania " + G_ROK_OLD;
            oDCtxtID_MCASTI.Value = "Č.výmeru " + G_ROK_OLD;
            oDCdatstorno.Show();
            this.LabelDate.Show();
            oDCdovod.Show();
            this.oDCtxtDovod.Show();
            oDCdoklad.Show();
            this.oDCtxtDoklad.Show();
            oDCid_mcasti.Show();
            this.oDCtxtID_MCASTI.Show();

            oDCbyty.Show();
            this.oDCtxtByty.Show();
            this.oDCtxtByty.Value = "Suma výmeru " + G_ROK_OLD;
        }

        return __Usual._NIL;
    }

    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public virtual __Usual PrepocetNedopl(params __Usual[] x)
    {
        string cSQL = "";
        // PSZ si ulavu vymazava a pocita sa povodna vyska
        if (oDCulava.Value == 0 && !(__StringEquals(G_VERSION, "Staré Mesto") && (__Usual.__InexactEquals(G_FORMAT_BEZ_ROK[0], "VEREJ") || __Usual.__InexactEquals(G_FORMAT_BEZ_ROK[0], "PES") || __Usual.__InexactEquals(G_FORMAT_BEZ_ROK[0], "ODTAH"))))
        {
            return __Usual._NIL;
        }

        if (!(bool)oDCulava.ReadOnly)
        {
            if (oDCulava.Value != 0)
            {
                // Example: original 100, relief 30 gives NEDOPL 70; relief 120 is rejected and the
                // previous relief is put back.
                if (Abs(oDCulava.Value) > Abs(oDCpovnedopl.Value))   // len kontrola pri opravnej
                {
                    OZT("Chyba", "Zadaná úľava nesmie byť väčšia ako nedoplatok");
                    oDCulava.Value = pulava;
                }
                else
                {
                    oDCNEDOPL.Value = oDCpovnedopl.Value - oDCulava.Value; // povodna vyska - ulava
                }
                oDCNEDOPL.ReadOnly = true;
            }
            else
            {
                oDCNEDOPL.Value = oDCpovnedopl.Value;
            }
        }
        else
        {
            // With relief read-only, NEDOPL returns to the original if relief was applied before;
            // otherwise the original follows NEDOPL.
            if (pulava != 0)
            {
                oDCNEDOPL.Value = oDCpovnedopl.Value;
            }
            else
            {
                oDCpovnedopl.Value = oDCNEDOPL.Value;
                if (!(__StringEquals(G_VERSION, "Staré Mesto") && (__Usual.__InexactEquals(G_FORMAT_BEZ_ROK[0], "VEREJ") || __Usual.__InexactEquals(G_FORMAT_BEZ_ROK[0], "PES") || __Usual.__InexactEquals(G_FORMAT_BEZ_ROK[0], "ODTAH"))))
                {
                    return __Usual._NIL;
                }
            }
        }

        // The accepted relief becomes the baseline for the next recompute.
        pulava = (__Float)oDCulava.Value;

        if (__StringEquals(G_VERSION, "Dralatix"))
        {
            if (!Empty(oDCrodcis2.Value))
            {
                // Checks that the rodcis and rodcis2 pair exists in the table named by the first
                // format entry; a missing pair only warns.
                cSQL = (string)("select rodcis from " + G_FORMAT[0] + " where rodcis=" + AllTrim(Str(oDCRODCIS.Value)));
                cSQL += " and rodcis1=" + AllTrim(Str(oDCrodcis2.Value));
                VO.SQLSelect oEvid = new VO.SQLSelect(cSQL, new __Usual(oSpojenie1));
                oEvid.Execute();
                // A query error returns before payments are recomputed, so the uhrady and balance
                // fields keep their old values.
                if (!(bool)ShowSelError_xide(false, false, new __Usual(oEvid)))
                {
                    OZT("Chyba pri hľadaní rodcis2 v " + G_FORMAT[0], cSQL);
                    return __Usual._NIL;
                }
                // BoF and EoF both true means the select returned no rows.
                if ((bool)oEvid.BoF && (bool)oEvid.EoF)
                {
                    OZT("Neexistuje v " + G_FORMAT[0], oDCrodcis2.Value);
                }
                oEvid.Close();
            }
        }

        // Payments are summed through the owner; the balance is NEDOPL minus payments, e.g. 70
        // minus 50 gives 20.
        oDCuhrady.Value = Send(this.Owner, "SumaUhrad", AllTrim(Str(oDCRODCIS.Value)), "9", AllTrim(Str(oDCrodcis1.Value)));
        EditSurcharge.Value = this.oDCNEDOPL.Value - oDCuhrady.Value;

        return __Usual._NIL;
    }

    /// <summary>
    /// Doubles apostrophes so a value like O'Neil stays inside its SQL quotes as O''Neil; null
    /// becomes an empty string.
    /// </summary>
    private static string EscapeSqlLiteral(string value)
    {
        return value == null ? "" : value.Replace("'", "''");
    }
}
