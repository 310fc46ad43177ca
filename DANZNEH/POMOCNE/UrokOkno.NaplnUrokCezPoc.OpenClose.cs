/*
 * This partial window class fills, saves and leaves an interest edit form that works on the
 * current record of a browser's server. NaplnUrokCezPoc copies seven positional values into one of
 * twelve numbered rows of controls. OK checks two date rules, then calls UpdateOkno, commits
 * through Owner, runs AktualizujUrok with triggers off, reopens through SP4_ReOpenPomSQL and
 * closes. Opustiť can roll back unsaved changes and can delete a placeholder row matched by
 * P_InsertTimestamp. PostInit picks a list mode or a form-view edit mode depending on whether
 * uExtra was passed, and in edit mode sets oAktBrowser, which OK and Opustiť read.
 */
using XSharp;
using static XSharp.RT.Functions;

public partial class UrokOkno : VO.DataWindow
{
    [XSharp.Internal.ClipperCallingConvention(new string[] { "pocc", "lOd", "lDo", "lpocdni", "lurok", "luperc", "lsuma" })]
    public virtual __Usual NaplnUrokCezPoc(params __Usual[] args)
    {
        // Arguments are positional, and missing trailing ones become NIL. A call with only three
        // values therefore writes NIL into the day-count, oDCUROK, oDCUPERC and oDCODL controls of
        // the chosen row.
        int count = args == null ? 0 : args.Length;
        __Usual pocc = count < 1 ? __Usual._NIL : args[0];
        __Usual lOd = count < 2 ? __Usual._NIL : args[1];
        __Usual lDo = count < 3 ? __Usual._NIL : args[2];
        __Usual lpocdni = count < 4 ? __Usual._NIL : args[3];
        __Usual lurok = count < 5 ? __Usual._NIL : args[4];
        __Usual luperc = count < 6 ? __Usual._NIL : args[5];
        __Usual lsuma = count < 7 ? __Usual._NIL : args[6];

        // pocc picks a row from 1 to 12, and each branch sets the same six controls in the same
        // order from lOd to lsuma. Any other value, including NIL, matches no branch, so nothing
        // changes.
        if (pocc == 1)
        {
            oDCdatod1.Value = lOd;
            oDCDATODL1.Value = lDo;
            DayCount1Edit.Value = lpocdni;
            oDCUROK1.Value = lurok;
            oDCUPERC1.Value = luperc;
            oDCODL1.Value = lsuma;
        }
        else if (pocc == 2)
        {
            oDCdatod2.Value = lOd;
            oDCDATODL2.Value = lDo;
            DayCount2Edit.Value = lpocdni;
            oDCUROK2.Value = lurok;
            oDCUPERC2.Value = luperc;
            oDCODL2.Value = lsuma;
        }
        else if (pocc == 3)
        {
            oDCdatod3.Value = lOd;
            oDCDATODL3.Value = lDo;
            DayCount3Edit.Value = lpocdni;
            oDCUROK3.Value = lurok;
            oDCUPERC3.Value = luperc;
            oDCODL3.Value = lsuma;
        }
        else if (pocc == 4)
        {
            oDCdatod4.Value = lOd;
            oDCDATODL4.Value = lDo;
            DayCount4Edit.Value = lpocdni;
            oDCUROK4.Value = lurok;
            oDCUPERC4.Value = luperc;
            oDCODL4.Value = lsuma;
        }
        else if (pocc == 5)
        {
            oDCdatod5.Value = lOd;
            oDCDATODL5.Value = lDo;
            DayCount5Edit.Value = lpocdni;
            oDCUROK5.Value = lurok;
            oDCUPERC5.Value = luperc;
            oDCODL5.Value = lsuma;
        }
        else if (pocc == 6)
        {
            oDCdatod6.Value = lOd;
            oDCDATODL6.Value = lDo;
            DayCount6Edit.Value = lpocdni;
            oDCUROK6.Value = lurok;
            oDCUPERC6.Value = luperc;
            oDCODL6.Value = lsuma;
        }
        else if (pocc == 7)
        {
            oDCdatod7.Value = lOd;
            oDCDATODL7.Value = lDo;
            DayCount7Edit.Value = lpocdni;
            oDCUROK7.Value = lurok;
            oDCUPERC7.Value = luperc;
            oDCODL7.Value = lsuma;
        }
        else if (pocc == 8)
        {
            oDCdatod8.Value = lOd;
            oDCDATODL8.Value = lDo;
            DayCount8Edit.Value = lpocdni;
            oDCUROK8.Value = lurok;
            oDCUPERC8.Value = luperc;
            oDCODL8.Value = lsuma;
        }
        else if (pocc == 9)
        {
            oDCdatod9.Value = lOd;
            oDCDATODL9.Value = lDo;
            DayCount9Edit.Value = lpocdni;
            oDCUROK9.Value = lurok;
            oDCUPERC9.Value = luperc;
            oDCODL9.Value = lsuma;
        }
        else if (pocc == 10)
        {
            oDCdatod10.Value = lOd;
            oDCDATODL10.Value = lDo;
            DayCount10Edit.Value = lpocdni;
            oDCUROK10.Value = lurok;
            oDCUPERC10.Value = luperc;
            oDCODL10.Value = lsuma;
        }
        else if (pocc == 11)
        {
            oDCdatod11.Value = lOd;
            oDCDATODL11.Value = lDo;
            DayCount11Edit.Value = lpocdni;
            oDCUROK11.Value = lurok;
            oDCUPERC11.Value = luperc;
            oDCODL11.Value = lsuma;
        }
        else if (pocc == 12)
        {
            oDCdatod12.Value = lOd;
            oDCDATODL12.Value = lDo;
            DayCount12Edit.Value = lpocdni;
            oDCUROK12.Value = lurok;
            oDCUPERC12.Value = luperc;
            oDCODL12.Value = lsuma;
        }
        // The window itself is returned, whether or not a row was filled.
        return this;
    }

    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public override __Usual OK(params __Usual[] args)
    {
        POMOCNE.Functions.ZoznamNaRiadokFormy(this);
        Send(Global.Functions.oHodinyOkno, "Info", "OK", IVarGet(__Usual.ToObject(IVarGet(oAktBrowser, "server")), "Name"));
        // A nonzero oDCurokulava requires a date in oDCurokdatstorno. If it is missing, the
        // oHodinyOkno window is hidden again, a warning is shown, and NIL is returned without
        // saving, leaving the window open.
        if (oDCurokulava.Value != 0 && oDCurokdatstorno.Value == __Date.NullDate())
        {
            Send(Global.Functions.oHodinyOkno, "Hide");
            DialogUtils.Functions.OZT("Upozornenie", "Nezadaný dátum úľavy / storna");
            return __Usual._NIL;
        }
        // An empty oDCdatprep stops the save in the same way.
        if (oDCdatprep.Value == __Date.NullDate())
        {
            Send(Global.Functions.oHodinyOkno, "Hide");
            DialogUtils.Functions.OZT("Upozornenie", "Nezadaný dátum výpočtu úroku");
            return __Usual._NIL;
        }
        // UpdateOkno runs before Commit so that the owner commits the values now on the form.
        UpdateOkno();
        Send(Owner, "Commit");
        // Triggers are off only while AktualizujUrok runs and are switched on again right after
        // it.
        DialogUtils.Functions.SetTrigger(false);
        Send(Owner, "AktualizujUrok");
        DialogUtils.Functions.SetTrigger(true);
        Send(Global.Functions.oHodinyOkno, "Hide");

        // BolaZmena is cleared because the changes are now committed. Without this, a later
        // Opustiť call would ask about discarding them.
        BolaZmena = false;
        // The browser is reopened with the record number of the record just saved.
        POMOCNE.Functions.SP4_ReOpenPomSQL(IVarGet(__Usual.ToObject(IVarGet(oAktBrowser, "server")), "RECNO"), __Usual._NIL, __Usual._NIL, __Usual._NIL, new __Usual(oAktBrowser));
        EndWindow(true);
        return __Usual._NIL;
    }

    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public virtual __Usual Opustiť(params __Usual[] args)
    {
        // These are the standard Windows message-box values: 36 is 4 (Yes/No buttons) plus 32
        // (question icon), and 6 is the Yes result.
        const int YesNoQuestionBox = 36;
        const int YesButton = 6;
        // The record count is read before any delete so that the count afterwards can be worked
        // out as reccount - 1.
        __Usual reccount = IVarGet(__Usual.ToObject(IVarGet(oAktBrowser, "server")), "Reccount");
        string cStmt;
        // With unsaved changes, Yes rolls back through Owner and the method goes on. Any other
        // answer returns NIL and keeps the window open.
        if (BolaZmena)
        {
            var box = new VO.TextBox(Owner, "Varovanie", "Chceš skutočne návrat bez zápisu ?");
            box.Type = YesNoQuestionBox;
            if (box.Show() == YesButton)
            {
                Send(Owner, "Rollback");
            }
            else
            {
                return __Usual._NIL;
            }
        }

        // The row is deleted only when P_InsertTimestamp is non-empty, equals the tmst of the
        // browser's current server record, and has A_ROK '_INS'. Single quotes in the timestamp
        // are doubled before it is put into the SQL text.
        if (!Empty(P_InsertTimestamp) && (__Usual)P_InsertTimestamp == IVarGet(__Usual.ToObject(IVarGet(oAktBrowser, "server")), "tmst"))
        {
            cStmt = "delete from urok where tmst='" + P_InsertTimestamp.Replace("'", "''") + "' and A_ROK='_INS'";
            // If StmtExec fails, the shell connection is rolled back and NIL is returned, so the
            // window stays open.
            if (!Send(Global.Functions.oShellOkno, "StmtExec", cStmt))
            {
                Send(Global.Functions.oShellOkno, "Rollback");
                return __Usual._NIL;
            }
            Send(Global.Functions.oShellOkno, "Commit");
            // For example, if reccount is 1 it becomes 0, and SP4_ReOpenPomSQL gets true as its
            // third argument. For any other count it gets NIL there.
            reccount = reccount - 1;
            // The timestamp is cleared so that a second call cannot delete again.
            P_InsertTimestamp = "";
            BolaZmena = false;
            EndWindow(true);
            if (reccount == 0)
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
            EndWindow(true);
        }

        return this;
    }

    [XSharp.Internal.ClipperCallingConvention(new string[] { "oWindow", "iCtlID", "oServer", "uExtra" })]
    public override __Usual PostInit(params __Usual[] args)
    {
        // Only uExtra is read from the four declared parameters.
        int count = args == null ? 0 : args.Length;
        __Usual uExtra = count < 4 ? __Usual._NIL : args[3];

        // When GEuro is false, the euro controls are hidden and three euro columns are removed
        // from Browser.
        if (!Global.Functions.GEuro)
        {
            oDCboxEur.Hide();
            oDCeurokcelkom.Hide();
            oDCtxteurokcelkom.Hide();
            oDCeurokuhrady.Hide();
            oDCtxteurokUhrady.Hide();
            EuroInterestRemainderEdit.Hide();
            oDCtxteUrokZvysok.Hide();
            Send(Browser, "RemoveColumn", oDBEUROKCELKOM);
            Send(Browser, "RemoveColumn", EuroInterestPaidColumn);
            Send(Browser, "RemoveColumn", EuroInterestRemainderColumn);
        }
        // The four items are added in this order on every PostInit call.
        oDCindurok.AddItem("O  - úrok za každý deň omeškania");
        oDCindurok.AddItem("D2 - dvojnásobná diskontná sadzba");
        oDCindurok.AddItem("D3 - trojnásobná diskontná sadzba");
        oDCindurok.AddItem("D4 - štvornásobná diskontná sadzba");
        // Without uExtra the window stays in list mode with standard style 0. Items 13435 and
        // 13436 are disabled in every case, and four more are disabled only when FORMATNAME is
        // "LISTVYMER".
        if (IsNil(uExtra))
        {
            Send(Browser, "SetStandardStyle", 0);
            if (__StringEquals(Global.Functions.FORMATNAME, "LISTVYMER"))
            {
                Send(Menu, "DisableItem", 13420);
                Send(Menu, "DisableItem", 13419);
                Send(Menu, "DisableItem", 13427);
                Send(Menu, "DisableItem", 13428);
            }
            Send(Menu, "DisableItem", 13435);
            Send(Menu, "DisableItem", 13436);
        }
        else
        {
            // uExtra is the browser whose server record is being edited. It is stored in
            // oAktBrowser, which both OK and Opustiť read.
            oAktBrowser = __Usual.ToObject(uExtra);
            ViewAs(FormFieldSymbols._formview);
            Menu = new UHRMENU();
            Caption = "[Úrok-oprava]";
            NaplnOkno();
            // RateCoefficient comes from SelectValueNumeric, using the G_RokPodmienka condition
            // narrowed to skratka 'URO' and druh 'di'.
            RateCoefficient = (__Float)DialogUtils.Functions.SelectValueNumeric("koef", "pzakl", Global.Functions.G_RokPodmienka + " and skratka='URO' and druh = 'di'");
            oCCbtnSplatky.Show();
            // A nonzero oDCurokulava shows and unlocks the relief and storno fields and hides
            // oCCbtnurokstorno. A zero value hides those fields and shows the button instead.
            if (oDCurokulava.Value != 0)
            {
                oDCpovurok.Show();
                oDCurokulava.Show();
                oDCurokdatstorno.Show();
                oDCFixedText30.Show();
                oDCFixedText31.Show();
                oDCFixedText32.Show();
                oDCurokulava.ReadOnly = false;
                oDCurokdatstorno.ReadOnly = false;
                oCCbtnurokstorno.Hide();
            }
            else
            {
                oDCpovurok.Hide();
                oDCurokulava.Hide();
                oDCurokdatstorno.Hide();
                oDCFixedText30.Hide();
                oDCFixedText31.Hide();
                oDCFixedText32.Hide();
                oCCbtnurokstorno.Show();
            }
        }
        return __Usual._NIL;
    }
}
