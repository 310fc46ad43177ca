/*
 * Confirm, leave and lock actions for a DataWindow that edits rows of the penale table. OK checks
 * the date fields. It then commits through Owner, runs Owner's AktualizujPenale with the trigger
 * switched off, closes, and reopens the browser's data at the current record. Opustiť asks before
 * discarding unsaved changes (BolaZmena). When the browser's record is the one whose tmst matches
 * P_InsertTimestamp, it deletes that row and reopens at record 1. PenDisable makes the twelve-row
 * installment grid and the totals read-only.
 */
using VO;
using XSharp;
using XSharp.Internal;
using static XSharp.RT.Functions;

public partial class PenaleOkno : DataWindow
{
    [ClipperCallingConvention(new string[] { })]
    public override __Usual OK(params __Usual[] x)
    {
        // Called before any check, so it runs even when validation fails and the window stays
        // open.
        POMOCNE.Functions.ZoznamNaRiadokFormy(this);
        // The info text is the Name of the browser's server. Every path through OK later sends
        // Hide to the same window.
        Send(new __Usual((object)Global.Functions.oHodinyOkno), "Info", "OK", IVarGet(__Usual.ToObject(IVarGet(oAktBrowser, "server")), "Name"));
        // The checks run in order, and only the first failure is reported. Each failure hides
        // oHodinyOkno, shows a message and returns NIL without closing, so the user can correct
        // the field and press OK again.
        if (__Usual.__InexactEquals(oDCDATPREP.Value, (__Usual)CToD("")))
        {
            Send(new __Usual((object)Global.Functions.oHodinyOkno), "Hide");
            DialogUtils.Functions.OZT("Chyba", "Nezadaný dátum prepočtu");
        }
        else if ((__Date)oDCDATPREP.Value < CToD("01.01.1900"))
        {
            Send(new __Usual((object)Global.Functions.oHodinyOkno), "Hide");
            DialogUtils.Functions.OZT(DToC((__Date)oDCDATPREP.Value), "Nesprávny dátum");
        }
        else if (!Empty(oDCzuhrady.Value) && (__Date)oDCzuhrady.Value < CToD("01.01.1900"))
        {
            // An empty oDCzuhrady passes. Only a filled date earlier than 01.01.1900 is rejected.
            Send(new __Usual((object)Global.Functions.oHodinyOkno), "Hide");
            DialogUtils.Functions.OZT(DToC((__Date)oDCzuhrady.Value), "Nesprávny dátum");
        }
        else if (__Usual.__InexactEquals(oDCdatstorno.Value, (__Usual)__Date.NullDate()) && __Usual.__InexactNotEquals(oDCulava.Value, 0))
        {
            // Reached when oDCulava is nonzero but oDCdatstorno holds the null date, for example
            // ulava 50 with no storno date.
            Send(new __Usual((object)Global.Functions.oHodinyOkno), "Hide");
            DialogUtils.Functions.OZT("Upozornenie", "Nezadaný dátum storna/úľavy");
        }
        else
        {
            // On success the order is UpdateOkno, Owner's Commit, then AktualizujPenale between
            // the two trigger switches, then hide, clear BolaZmena and close.
            UpdateOkno();
            Send(Owner, "Commit");
            DialogUtils.Functions.SetTrigger(false); // zaciatok DODATOC spracovania z oboch oken
            Send(Owner, "AktualizujPenale");
            DialogUtils.Functions.SetTrigger(true);  // koniec DODATOC spracovania z oboch oken
            Send(new __Usual((object)Global.Functions.oHodinyOkno), "Hide");
            BolaZmena = false;
            EndWindow(true);
            // RECNO is read from the server after EndWindow, and the reopen is positioned on that
            // record.
            POMOCNE.Functions.SP4_ReOpenPomSQL(IVarGet(__Usual.ToObject(IVarGet(oAktBrowser, "server")), "RECNO"), __Usual._NIL, __Usual._NIL, __Usual._NIL, new __Usual(oAktBrowser));
        }
        return __Usual._NIL;
    }

    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual Opustiť(params __Usual[] x)
    {
        const int YesNoQuestionButtons = 36;
        const int ReplyYes = 6;
        // Read before any delete, so it can be decremented below to tell whether the reopened data
        // will be empty.
        __Usual reccount = IVarGet(__Usual.ToObject(IVarGet(oAktBrowser, "server")), "Reccount");
        string stmt = "";
        TextBox oHBOX;
        if (BolaZmena)
        {
            oHBOX = new TextBox(Owner, "Varovanie", "Chceš skutočne návrat bez zápisu ?");
            oHBOX.Type = YesNoQuestionButtons;
            // Yes rolls back Owner and carries on toward closing. No returns NIL and leaves the
            // window open with its changes.
            if (oHBOX.Show() == ReplyYes)
            {
                Send(Owner, "Rollback");
            }
            else
            {
                return __Usual._NIL;
            }
        }

        // True only when P_InsertTimestamp is set and equals the browser record's tmst. In that
        // case the row is deleted rather than kept.
        if (!Empty(P_InsertTimestamp) && (__Usual)P_InsertTimestamp == IVarGet(__Usual.ToObject(IVarGet(oAktBrowser, "server")), "tmst"))
        {
            // Single quotes in the timestamp are doubled so it stays one SQL string literal. The
            // A_ROK='_INS' condition limits the delete to rows with that marker.
            stmt = "delete from penale where tmst='" + P_InsertTimestamp.Replace("'", "''") + "' and A_ROK='_INS'";
            // If StmtExec fails, the shell transaction is rolled back and the window stays open,
            // with P_InsertTimestamp unchanged.
            if (!(bool)Send(new __Usual((object)Global.Functions.oShellOkno), "StmtExec", stmt))
            {
                Send(new __Usual((object)Global.Functions.oShellOkno), "Rollback");
                return __Usual._NIL;
            }
            else
            {
                Send(new __Usual((object)Global.Functions.oShellOkno), "Commit");
                reccount = reccount - 1;
                P_InsertTimestamp = "";
                BolaZmena = false;
                EndWindow(true);
                // Example: with reccount 1 the delete leaves 0, so true is passed as the third
                // argument. With 5 it leaves 4 and NIL is passed. Both calls reopen at record 1.
                if (__Usual.__InexactEquals(reccount, 0))
                {
                    POMOCNE.Functions.SP4_ReOpenPomSQL(1, __Usual._NIL, true, __Usual._NIL, new __Usual(oAktBrowser));
                }
                else
                {
                    POMOCNE.Functions.SP4_ReOpenPomSQL(1, __Usual._NIL, __Usual._NIL, __Usual._NIL, new __Usual(oAktBrowser));
                }
            }
        }
        else
        {
            // Without a matching insert the window simply closes. Any rollback chosen above has
            // already been sent.
            EndWindow(true);
        }
        // Returns self, while the paths that keep the window open return NIL.
        return new __Usual((object)this);
    }

    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual PenDisable(params __Usual[] x)
    {
        // Sets ReadOnly on all eight twelve-row column groups and on the sumapen and Balance
        // fields. Nothing in this method turns them back on.
        oDCPEN1.ReadOnly = true;
        oDCPEN2.ReadOnly = true;
        oDCPEN3.ReadOnly = true;
        oDCPEN4.ReadOnly = true;
        oDCpen5.ReadOnly = true;
        oDCpen6.ReadOnly = true;
        oDCpen7.ReadOnly = true;
        oDCpen8.ReadOnly = true;
        oDCpen9.ReadOnly = true;
        oDCpen10.ReadOnly = true;
        oDCpen11.ReadOnly = true;
        oDCpen12.ReadOnly = true;

        RateLow1.ReadOnly = true;
        RateLow2.ReadOnly = true;
        RateLow3.ReadOnly = true;
        RateLow4.ReadOnly = true;
        RateLow5.ReadOnly = true;
        RateLow6.ReadOnly = true;
        RateLow7.ReadOnly = true;
        RateLow8.ReadOnly = true;
        RateLow9.ReadOnly = true;
        RateLow10.ReadOnly = true;
        RateLow11.ReadOnly = true;
        RateLow12.ReadOnly = true;

        DaysLate1.ReadOnly = true;
        DaysLate2.ReadOnly = true;
        DaysLate3.ReadOnly = true;
        DaysLate4.ReadOnly = true;
        DaysLate5.ReadOnly = true;
        DaysLate6.ReadOnly = true;
        DaysLate7.ReadOnly = true;
        DaysLate8.ReadOnly = true;
        DaysLate9.ReadOnly = true;
        DaysLate10.ReadOnly = true;
        DaysLate11.ReadOnly = true;
        DaysLate12.ReadOnly = true;

        InstallmentLabel1.ReadOnly = true;
        InstallmentLabel2.ReadOnly = true;
        InstallmentLabel3.ReadOnly = true;
        InstallmentLabel4.ReadOnly = true;
        InstallmentLabel5.ReadOnly = true;
        InstallmentLabel6.ReadOnly = true;
        InstallmentLabel7.ReadOnly = true;
        InstallmentLabel8.ReadOnly = true;
        InstallmentLabel9.ReadOnly = true;
        InstallmentLabel10.ReadOnly = true;
        InstallmentLabel11.ReadOnly = true;
        InstallmentLabel12.ReadOnly = true;

        oDCzo_sumy1.ReadOnly = true;
        oDCzo_sumy2.ReadOnly = true;
        oDCzo_sumy3.ReadOnly = true;
        oDCzo_sumy4.ReadOnly = true;
        oDCzo_sumy5.ReadOnly = true;
        oDCzo_sumy6.ReadOnly = true;
        oDCzo_sumy7.ReadOnly = true;
        oDCzo_sumy8.ReadOnly = true;
        oDCzo_sumy9.ReadOnly = true;
        oDCzo_sumy10.ReadOnly = true;
        oDCzo_sumy11.ReadOnly = true;
        oDCzo_sumy12.ReadOnly = true;

        InstallmentPaidDate1.ReadOnly = true;
        InstallmentPaidDate2.ReadOnly = true;
        InstallmentPaidDate3.ReadOnly = true;
        InstallmentPaidDate4.ReadOnly = true;
        InstallmentPaidDate5.ReadOnly = true;
        InstallmentPaidDate6.ReadOnly = true;
        InstallmentPaidDate7.ReadOnly = true;
        InstallmentPaidDate8.ReadOnly = true;
        InstallmentPaidDate9.ReadOnly = true;
        InstallmentPaidDate10.ReadOnly = true;
        InstallmentPaidDate11.ReadOnly = true;
        InstallmentPaidDate12.ReadOnly = true;

        oDCdatspl1.ReadOnly = true;
        oDCdatspl2.ReadOnly = true;
        oDCdatspl3.ReadOnly = true;
        oDCdatspl4.ReadOnly = true;
        oDCdatspl5.ReadOnly = true;
        oDCdatspl6.ReadOnly = true;
        oDCdatspl7.ReadOnly = true;
        oDCdatspl8.ReadOnly = true;
        oDCdatspl9.ReadOnly = true;
        oDCdatspl10.ReadOnly = true;
        oDCdatspl11.ReadOnly = true;
        oDCdatspl12.ReadOnly = true;

        InstallmentPaid1.ReadOnly = true;
        InstallmentPaid2.ReadOnly = true;
        InstallmentPaid3.ReadOnly = true;
        InstallmentPaid4.ReadOnly = true;
        InstallmentPaid5.ReadOnly = true;
        InstallmentPaid6.ReadOnly = true;
        InstallmentPaid7.ReadOnly = true;
        InstallmentPaid8.ReadOnly = true;
        InstallmentPaid9.ReadOnly = true;
        InstallmentPaid10.ReadOnly = true;
        InstallmentPaid11.ReadOnly = true;
        InstallmentPaid12.ReadOnly = true;

        oDCsumapen.ReadOnly = true;
        Balance.ReadOnly = true;

        return new __Usual((object)this);
    }
}
