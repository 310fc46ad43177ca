/*
 * Shows one contract record from the browser's data server in this window's controls and lets the
 * user edit and move through the records. NaplnZmluvy copies the server's current record into the
 * controls. _Dopredu and _Späť save pending edits through UpdZmluvy when BolaZmena is set, move
 * the record pointer one step, then reload. OK saves, clears BolaZmena, closes the window and
 * reopens another window at the remembered record. These three handlers share one check: a nonzero
 * ulava with an empty storno date blocks the action with a warning. btnstorno and EnableZmluvy
 * decide which fields are editable, while the global oHodinyOkno shows a short marker during each
 * step.
 */
using XSharp;
using XSharp.Internal;
using VO;
using static XSharp.RT.Functions;
using Core = XSharp.Core.Functions;

/// <summary>
/// The D_Zmluvy DataWindow Mask class.
/// </summary>
public partial class ContractCorrectionWindow : DataWindow
{
    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual _Dopredu(params __Usual[] x)
    {
        object server = __Usual.ToObject(IVarGet(oAktBrowser, "server"));
        // RECNO equal to RECCOUNT means the pointer is on the last record, so record 5 of 5
        // returns at once without saving or moving.
        if (IVarGet(server, "RECNO") == IVarGet(server, "RECCOUNT"))
        {
            return __Usual._NIL;
        }
        // A nonzero ulava needs a storno date: the info window is hidden, a warning is shown, and
        // nothing is saved or moved.
        if (oDCdatstorno.Value == __Date.NullDate() && oDCulava.Value != 0)
        {
            Send(new __Usual(Global.Functions.oHodinyOkno), "Hide");
            UTILDZN.Functions.OZT("Upozornenie", "Nezadaný dátum storna/úľavy");
            return __Usual._NIL;
        }
        Send(new __Usual(Global.Functions.oHodinyOkno), "Info", "     >>", " ");
        // UpdZmluvy runs before the skip, while the server is still on the record shown in the
        // controls, and then a menu item is disabled.
        if (BolaZmena)
        {
            UpdZmluvy();
            Send(this.Menu, "DisableItem", 14181);
        }
        // After a one-record skip, NaplnZmluvy with no argument reloads from the browser's server,
        // and StavRiadok receives the browser.
        Send(IVarGet(oAktBrowser, "server"), "skip");
        Send(new __Usual(Global.Functions.oHodinyOkno), "hide");
        this.NaplnZmluvy();
        this.StavRiadok(new __Usual(oAktBrowser));
        return __Usual._NIL;
    }

    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual _Späť(params __Usual[] x)
    {
        object server = __Usual.ToObject(IVarGet(oAktBrowser, "server"));
        // The only position check here is a one-record table. On the first record of several, the
        // code still goes on to skip -1.
        if (IVarGet(server, "RECCOUNT") == 1)
        {
            return __Usual._NIL;
        }
        if (oDCdatstorno.Value == __Date.NullDate() && oDCulava.Value != 0)
        {
            Send(new __Usual(Global.Functions.oHodinyOkno), "Hide");
            UTILDZN.Functions.OZT("Upozornenie", "Nezadaný dátum storna/úľavy");
            return __Usual._NIL;
        }
        Send(new __Usual(Global.Functions.oHodinyOkno), "Info", "     <<", " ");
        // Edits are saved before stepping back, as in _Dopredu, but a different menu item is
        // disabled.
        if (BolaZmena)
        {
            UpdZmluvy();
            Send(this.Menu, "DisableItem", 14182);
        }
        // A skip of -1 moves the pointer one record back before the controls are reloaded.
        Send(IVarGet(oAktBrowser, "server"), "skip", -1);
        Send(new __Usual(Global.Functions.oHodinyOkno), "hide");
        this.NaplnZmluvy();
        this.StavRiadok(new __Usual(oAktBrowser));
        return __Usual._NIL;
    }

    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual btnOK(params __Usual[] x)
    {
        return __Usual._NIL;
    }

    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual btnstorno(params __Usual[] x)
    {
        // PrescribedTax takes the current Tax before Tax is made read-only, so it holds the tax as
        // it stood when storno began.
        PrescribedTax.Value = Tax.Value;
        oDCdatstorno.Value = "";
        PrescribedTax.Show();
        oDCulava.Show();
        oDCdatstorno.Show();
        oDCFixedText23.Show();
        oDCFixedText24.Show();
        oDCFixedText25.Show();

        // Only ulava and the storno date become editable here. The button is hidden, so this setup
        // runs once per showing.
        oDCulava.ReadOnly = false;
        oDCdatstorno.ReadOnly = false;
        Tax.ReadOnly = true;
        oCCbtnStorno.Hide();
        return __Usual._NIL;
    }

    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual EnableZmluvy(params __Usual[] x)
    {
        oDCparcela1.ReadOnly = false;
        oDCVymera1.ReadOnly = false;
        oDCsupcis1.ReadOnly = false;
        oDCtyp1.ReadOnly = false;
        oDCparcela2.ReadOnly = false;
        oDCVymera2.ReadOnly = false;
        oDCsupcis2.ReadOnly = false;
        oDCtyp2.ReadOnly = false;
        oDCparcela3.ReadOnly = false;
        oDCVymera3.ReadOnly = false;
        oDCsupcis3.ReadOnly = false;
        oDCtyp3.ReadOnly = false;
        oDCRODCIS1.ReadOnly = false;
        oDCEVC.ReadOnly = false;
        oDCparccislo.ReadOnly = false;
        oDCplatzml.ReadOnly = false;
        oDCprev_prav.ReadOnly = false;

        oDCPREDMET.ReadOnly = false;
        oDCcelk_cena.ReadOnly = false;
        oDCVymera.ReadOnly = false;
        Rate.ReadOnly = false;
        Tax.ReadOnly = false;
        oDCPLATNOD.ReadOnly = false;
        oDCPLATNDO.ReadOnly = false;

        oDCPOV_EVC.ReadOnly = false;
        oDCpov_dat.ReadOnly = false;
        oDCPOV_UCEL.ReadOnly = false;
        oDCpozn.ReadOnly = false;

        oDCZPnazov.ReadOnly = false;
        oDCZPulica.ReadOnly = false;
        // oDCZPmesto, oDCDruh and CorrectionCheck are switched on with Enable instead of ReadOnly.
        oDCZPmesto.Enable();
        oDCuhrkupna.ReadOnly = false;
        oDCsuma1.ReadOnly = false;
        // This branch overrides the Tax and suma1 settings made above. Tax stays editable only
        // when the correction box is checked and ulava is 0. For example, checked with ulava 50
        // makes Tax read-only, and unchecked locks Tax, suma1 and suma3 alike.
        if ((bool)CorrectionCheck.Value)
        {
            if (oDCulava.Value == 0)
            {
                Tax.ReadOnly = false;
            }
            else
            {
                Tax.ReadOnly = true;
            }
            oDCsuma1.ReadOnly = false;
            oDCsuma3.ReadOnly = false;
        }
        else
        {
            Tax.ReadOnly = true;
            oDCsuma1.ReadOnly = true;
            oDCsuma3.ReadOnly = true;
        }

        Paid1.ReadOnly = false;
        oDCPLATNOD2.ReadOnly = false;
        oDCPLATNDO2.ReadOnly = false;
        oDCsuma2.ReadOnly = false;
        oDCPLATNOD3.ReadOnly = false;
        oDCPLATNDO3.ReadOnly = false;

        Paid3.ReadOnly = false;
        oDCspolu1.ReadOnly = false;
        oDCdatkolaud.ReadOnly = false;
        oDCsuma_zm.ReadOnly = false;

        oDCmena.ReadOnly = false;
        oDCSpos_uhrady.ReadOnly = false;

        oDCDruh.Enable();
        CorrectionCheck.Enable();

        return __Usual._NIL;
    }

    [ClipperCallingConvention(new string[] { "oKeyEvent" })]
    public override __Usual KeyDown(params __Usual[] x)
    {
        // The key event is the first argument, or NIL when none is passed, and it goes straight to
        // the base handler.
        __Usual oKeyEvent = (x != null && x.Length >= 1) ? x[0] : __Usual._NIL;

        base.KeyDown(oKeyEvent);

        return __Usual._NIL;
    }

    [ClipperCallingConvention(new string[] { "pserver" })]
    public virtual __Usual NaplnZmluvy(params __Usual[] x)
    {
        // pserver is optional. NIL falls back to the browser's server, so a caller can fill the
        // controls from another server.
        __Usual pserver = (x != null && x.Length >= 1) ? x[0] : __Usual._NIL;
        if (IsNil(pserver))
        {
            pserver = IVarGet(oAktBrowser, "server");
        }
        object server = __Usual.ToObject(pserver);
        // Text fields are trimmed with AllTrim after a string cast, while numeric and date fields
        // are assigned unchanged.
        oDCparcela1.Value = Core.AllTrim((string)IVarGet(server, "parcela1"));
        oDCVymera1.Value = IVarGet(server, "vymera1");
        oDCsupcis1.Value = Core.AllTrim((string)IVarGet(server, "supcis1"));
        oDCtyp1.Value = Core.AllTrim((string)IVarGet(server, "typ1"));
        oDCparcela2.Value = Core.AllTrim((string)IVarGet(server, "parcela2"));
        oDCVymera2.Value = IVarGet(server, "vymera2");
        oDCsupcis2.Value = Core.AllTrim((string)IVarGet(server, "supcis2"));
        oDCtyp2.Value = Core.AllTrim((string)IVarGet(server, "typ2"));
        oDCparcela3.Value = Core.AllTrim((string)IVarGet(server, "parcela3"));
        oDCVymera3.Value = IVarGet(server, "vymera3");
        oDCsupcis3.Value = Core.AllTrim((string)IVarGet(server, "supcis3"));
        oDCtyp3.Value = Core.AllTrim((string)IVarGet(server, "typ3"));
        oDCRODCIS.Value = IVarGet(server, "rodcis");
        oDCRODCIS1.Value = IVarGet(server, "rodcis1");
        oDCPRIEZVISKO.Value = IVarGet(server, "priezvisko");
        oDCKs.Value = IVarGet(server, "ks");
        oDCprav.Value = IVarGet(server, "prav");
        oDCEVC.Value = Core.AllTrim((string)IVarGet(server, "evc"));
        oDCPREDMET.Value = Core.AllTrim((string)IVarGet(server, "predmet"));
        oDCDruh.Value = IVarGet(server, "druh");
        // korekcia sets CorrectionCheck, which EnableZmluvy later reads to decide whether Tax,
        // suma1 and suma3 can be edited.
        CorrectionCheck.Value = IVarGet(server, "korekcia");
        oDCVymera.Value = IVarGet(server, "vymera");
        Rate.Value = IVarGet(server, "sadzba");
        Tax.Value = IVarGet(server, "p_dan");
        TaxPaid.Value = IVarGet(server, "uhrp_dan");
        RemainingTax.Value = IVarGet(server, "zvysp_dan");
        oDCpokuty.Value = IVarGet(server, "pokuty");
        oDCuhrpok.Value = IVarGet(server, "uhrpok");
        oDCzvyspok.Value = IVarGet(server, "zvyspok");
        oDCspolu.Value = IVarGet(server, "spolu");
        oDCPLATNOD.Value = IVarGet(server, "platnod");
        oDCPLATNDO.Value = IVarGet(server, "platndo");
        oDCpozn.Value = Core.AllTrim((string)IVarGet(server, "pozn"));
        oDCZPico.Value = Core.AllTrim((string)IVarGet(server, "zpICO"));
        oDCZPnazov.Value = Core.AllTrim((string)IVarGet(server, "zpnazov"));
        oDCZPulica.Value = Core.AllTrim((string)IVarGet(server, "zpulica"));
        oDCZPmesto.Value = Core.AllTrim((string)IVarGet(server, "zpmesto"));
        oDCparccislo.Value = Core.AllTrim((string)IVarGet(server, "parccislo"));
        oDCplatzml.Value = IVarGet(server, "platzml");

        oDCcelk_cena.Value = IVarGet(server, "celk_cena");
        oDCperc1.Value = IVarGet(server, "perc1");
        oDCperc2.Value = IVarGet(server, "perc2");
        oDCPOV_EVC.Value = Core.AllTrim((string)IVarGet(server, "pov_evc"));
        oDCpov_dat.Value = IVarGet(server, "pov_dat");
        oDCPOV_UCEL.Value = Core.AllTrim((string)IVarGet(server, "pov_ucel"));
        oDCprev_prav.Value = IVarGet(server, "prev_prav");
        oDCuhrkupna.Value = IVarGet(server, "uhrkupna");
        oDCsuma1.Value = IVarGet(server, "suma1");
        Paid1.Value = IVarGet(server, "uhr1");
        oDCsaldo1.Value = IVarGet(server, "saldo1");
        oDCPLATNOD2.Value = IVarGet(server, "platnod2");
        oDCPLATNDO2.Value = IVarGet(server, "platndo2");
        oDCsuma2.Value = IVarGet(server, "suma2");
        oDCPLATNOD3.Value = IVarGet(server, "platnod3");
        oDCPLATNDO3.Value = IVarGet(server, "platndo3");
        oDCsuma3.Value = IVarGet(server, "suma3");
        Paid3.Value = IVarGet(server, "uhr3");
        oDCspolu1.Value = IVarGet(server, "spolu1");
        oDCsaldo2.Value = IVarGet(server, "saldo2");
        oDCdatkolaud.Value = IVarGet(server, "datkolaud");
        oDCsuma_zm.Value = IVarGet(server, "suma_zm");
        oDCmena.Value = IVarGet(server, "mena");
        oDCSpos_uhrady.Value = Core.AllTrim((string)IVarGet(server, "spos_uhrady"));
        // povp_dan, ulava and datstorno are loaded last, and ulava with datstorno feeds the storno
        // check in the navigation and OK handlers.
        PrescribedTax.Value = IVarGet(server, "povp_dan");
        oDCulava.Value = IVarGet(server, "ulava");
        oDCdatstorno.Value = IVarGet(server, "datstorno");

        return __Usual._NIL;
    }

    [ClipperCallingConvention(new string[] { })]
    public override __Usual OK(params __Usual[] x)
    {
        // The record number is read before EndWindow, so it can still be passed to the reopen call
        // after this window closes.
        __Usual ntekRecord = IVarGet(__Usual.ToObject(IVarGet(oAktBrowser, "server")), "RECNO");

        // The info window shows "OK" together with the server's Name while saving.
        Send(new __Usual(Global.Functions.oHodinyOkno), "Info", "OK", IVarGet(__Usual.ToObject(IVarGet(oAktBrowser, "server")), "Name"));
        if (oDCdatstorno.Value == __Date.NullDate() && oDCulava.Value != 0)
        {
            Send(new __Usual(Global.Functions.oHodinyOkno), "Hide");
            UTILDZN.Functions.OZT("Upozornenie", "Nezadaný dátum storna/úľavy");
            return __Usual._NIL;
        }
        // Unlike navigation, OK calls UpdZmluvy whether or not BolaZmena is set.
        UpdZmluvy();
        Send(new __Usual(Global.Functions.oHodinyOkno), "hide");

        // BolaZmena is cleared after the save and before the window closes.
        BolaZmena = false;
        this.EndWindow();

        // SP4_ReOpenPoplatokOkno gets the saved record number and the browser, with NIL in the
        // four slots between them.
        UTILDZN.Functions.SP4_ReOpenPoplatokOkno(ntekRecord, __Usual._NIL, __Usual._NIL, __Usual._NIL, __Usual._NIL, new __Usual(oAktBrowser));
        return __Usual._NIL;
    }
}
