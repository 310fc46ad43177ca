/*
 * Drives record navigation and automatic sanction-interest recalculation for a penalty data
 * window. The forward and back handlers first validate edited fields when a change is pending,
 * then save through UpdateOkno and the owner's commit, move the browser's server one record and
 * reload the form with NaplnOkno. The two recalculation methods read installment due dates and
 * amounts, have POMOCNE helpers fill shared payment arrays, and call Splatka1 once per installment
 * whose due date is not after the recalculation date. The arrays and amounts travel by reference
 * from one Splatka1 call to the next. A further handler opens a separate window positioned at
 * 50,50.
 */
using System.Runtime.CompilerServices;
using XSharp.VO;
using System.Windows.Forms;
using System.Data.SqlClient;
using XSharp;
using DialogUtils;
using TALMELOR;
using RT = XSharp.RT.Functions;
using Core = XSharp.Core.Functions;

public partial class PenaleOkno : VO.DataWindow
{
    /// <summary>
    /// Creates a PnlSadzbaECB window with this window as its argument and stores it in the global
    /// oMainWindow, replacing any previous reference. It then sets the origin, disables the system
    /// menu and minimize box, and shows it.
    /// </summary>
    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public virtual __Usual btnSadzbaECB(params __Usual[] x)
    {
        Global.Functions.oMainWindow = new PnlSadzbaECB(new __Usual(this));
        RT.IVarPut(Global.Functions.oMainWindow, "Origin", new __Usual(new VO.Point(50, 50)));
        // These settings are applied before "show", so the window appears already configured.
        RT.Send(new __Usual(Global.Functions.oMainWindow), "EnableSystemMenu", false);
        RT.Send(new __Usual(Global.Functions.oMainWindow), "EnableMinBox", false);

        RT.Send(new __Usual(Global.Functions.oMainWindow), "show");
        return __Usual._NIL;
    }

    /// <summary>
    /// Moves to the next record. When BolaZmena is set, the form is checked and saved first. Any
    /// failed check hides the info window, shows a message and returns with the record pointer
    /// unchanged.
    /// </summary>
    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public virtual __Usual _Dopredu(params __Usual[] x)
    {
        // The info window stays visible during the move. Every exit path hides it again.
        RT.Send(new __Usual(Global.Functions.oHodinyOkno), "Info", "     >>", " ");
        if (BolaZmena)
        {
            // The date and relief checks apply only when the penalty total is positive. With a
            // zero or negative total, a change is saved without validation.
            if (oDCsumapen.Value > 0)
            {
                // The checks run in order and only the first failure is reported: missing
                // recalculation date, recalculation date before 01.01.1900, non-empty payment date
                // before 01.01.1900, then nonzero relief with no storno date.
                if (__Usual.__InexactEquals(oDCDATPREP.Value, RT.CToD("")))
                {
                    RT.Send(new __Usual(Global.Functions.oHodinyOkno), "Hide");
                    DialogUtils.Functions.OZT("Chyba", "Nezadaný dátum prepočtu");
                    return __Usual._NIL;
                }
                else if ((__Date)oDCDATPREP.Value < RT.CToD("01.01.1900"))
                {
                    RT.Send(new __Usual(Global.Functions.oHodinyOkno), "Hide");
                    DialogUtils.Functions.OZT(RT.DToC((__Date)oDCDATPREP.Value), "Nesprávny dátum");
                    return __Usual._NIL;
                }
                else if (!RT.Empty(oDCzuhrady.Value) && (__Date)oDCzuhrady.Value < RT.CToD("01.01.1900"))
                {
                    RT.Send(new __Usual(Global.Functions.oHodinyOkno), "Hide");
                    DialogUtils.Functions.OZT(RT.DToC((__Date)oDCzuhrady.Value), "Nesprávny dátum");
                    return __Usual._NIL;
                }
                else if (__Usual.__InexactEquals(oDCdatstorno.Value, __Date.NullDate()) && __Usual.__InexactNotEquals(oDCulava.Value, 0))
                {
                    RT.Send(new __Usual(Global.Functions.oHodinyOkno), "Hide");
                    DialogUtils.Functions.OZT("Upozornenie", "Nezadaný dátum storna/úľavy");
                    return __Usual._NIL;
                }
            }

            // The form is saved before the move so the edits belong to the current record. The
            // menu item is then disabled, and the owner commits.
            UpdateOkno();
            RT.Send(new __Usual(this.Menu), "DisableItem", 14181);
            RT.Send(new __Usual(this.Owner), "commit");
        }
        // The skip is done on the browser's server, so the browser and the form follow the same
        // record pointer.
        RT.Send(RT.IVarGet(oAktBrowser, "server"), "skip");
        RT.Send(new __Usual(Global.Functions.oHodinyOkno), "Hide");
        // Skipping past the last record leaves the server at EOF. It steps back one record to
        // return to the last valid row and sounds a tone, and the form is not reloaded.
        if ((bool)RT.IVarGet(__Usual.ToObject(RT.IVarGet(oAktBrowser, "server")), "EOF"))
        {
            RT.Send(RT.IVarGet(oAktBrowser, "server"), "skip", -1);
            RT.Tone(100, 3);
        }
        else
        {
            // The form is refilled from the new record, and the status line is updated from the
            // browser.
            NaplnOkno();
            this.StavRiadok(new __Usual(oAktBrowser));
        }
        return __Usual._NIL;
    }

    /// <summary>
    /// Mirror of _Dopredu that moves one record backward, with the same validation and save, and
    /// disables menu item 14182 instead.
    /// </summary>
    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public virtual __Usual _Späť(params __Usual[] x)
    {
        RT.Send(new __Usual(Global.Functions.oHodinyOkno), "Info", "     <<", " ");
        if (BolaZmena)
        {
            if (oDCsumapen.Value > 0)
            {
                if (__Usual.__InexactEquals(oDCDATPREP.Value, RT.CToD("")))
                {
                    RT.Send(new __Usual(Global.Functions.oHodinyOkno), "Hide");
                    DialogUtils.Functions.OZT("Chyba", "Nezadaný dátum prepočtu");
                    return __Usual._NIL;
                }
                else if ((__Date)oDCDATPREP.Value < RT.CToD("01.01.1900"))
                {
                    RT.Send(new __Usual(Global.Functions.oHodinyOkno), "Hide");
                    DialogUtils.Functions.OZT(RT.DToC((__Date)oDCDATPREP.Value), "Nesprávny dátum");
                    return __Usual._NIL;
                }
                else if (!RT.Empty(oDCzuhrady.Value) && (__Date)oDCzuhrady.Value < RT.CToD("01.01.1900"))
                {
                    RT.Send(new __Usual(Global.Functions.oHodinyOkno), "Hide");
                    DialogUtils.Functions.OZT(RT.DToC((__Date)oDCzuhrady.Value), "Nesprávny dátum");
                    return __Usual._NIL;
                }
                else if (__Usual.__InexactEquals(oDCdatstorno.Value, __Date.NullDate()) && __Usual.__InexactNotEquals(oDCulava.Value, 0))
                {
                    RT.Send(new __Usual(Global.Functions.oHodinyOkno), "Hide");
                    DialogUtils.Functions.OZT("Upozornenie", "Nezadaný dátum storna/úľavy");
                    return __Usual._NIL;
                }
            }

            UpdateOkno();
            RT.Send(new __Usual(this.Menu), "DisableItem", 14182);
            RT.Send(new __Usual(this.Owner), "commit");
        }
        // At BOF no step forward follows, and the form is not reloaded. Only a tone is sounded.
        RT.Send(RT.IVarGet(oAktBrowser, "server"), "skip", -1);
        RT.Send(new __Usual(Global.Functions.oHodinyOkno), "Hide");
        if ((bool)RT.IVarGet(__Usual.ToObject(RT.IVarGet(oAktBrowser, "server")), "BOF"))
        {
            RT.Tone(100, 3);
        }
        else
        {
            NaplnOkno();
            this.StavRiadok(new __Usual(oAktBrowser));
        }
        return __Usual._NIL;
    }

    /// <summary>
    /// Recalculates sanction interest for up to four installments. Pass IndHromadny or IbaZostava
    /// to suppress the message boxes. With both arguments NIL the method runs in interactive mode
    /// and reports why it stopped.
    /// </summary>
    [XSharp.Internal.ClipperCallingConvention(new string[] { "IndHromadny", "IbaZostava" })]
    public virtual __Usual AutPrepocetDzN(params __Usual[] x)
    {
        // Both arguments are optional. Missing positions stay NIL, which is what the interactive
        // checks test.
        int nArgs = x != null ? x.Length : 0;
        __Usual IndHromadny = nArgs >= 1 ? x[0] : __Usual._NIL;
        __Usual IbaZostava = nArgs >= 2 ? x[1] : __Usual._NIL;
        __Date DdPrep1, DdPrep2, DdPrep3, DdPrep4;
        __Float dSumDzn, dUhrUrok, dOdpustU, dSumUhrUro;
        __Array MsumOPl = new __Array(new __Usual[0]);
        __Array SumaO = new __Array(new __Usual[0]);
        int iPenSp1, iPenSp2, iPenSp3;
        __Date DdPrepocet = default(__Date);
        __Usual[] aArgs;

        DdPrep1 = RT.CToD(P_DATSPL1);
        DdPrep2 = RT.CToD(P_DATSPL2);
        DdPrep3 = RT.CToD(P_DATSPL3);
        DdPrep4 = RT.CToD(P_DATSPL4);

        dSumDzn = (__Float)Global.Functions.G_SUMASPL[0];
        dUhrUrok = (__Float)Global.Functions.G_SUMASPL[1];
        dOdpustU = (__Float)Global.Functions.G_SUMASPL[2];
        dSumUhrUro = (__Float)Global.Functions.G_SUMASPL[3];

        // A third due date falling on a Sunday moves one day later, so the day-name check covers
        // both Slovak and English names. For example, if DdPrep3 is a Sunday and the recalculation
        // date is that same Sunday, the shifted date is Monday and installment III is not
        // processed.
        if (Core.Upper(Core.Left(RT.CDoW(DdPrep3), 3)) == "NED" || Core.Upper(Core.Left(RT.CDoW(DdPrep3), 3)) == "SUN")
        {
            DdPrep3 += 1;
        }
        // Without a first due date, automatic recalculation is refused unless manual recalculation
        // is checked. Even in that case the method returns here and does nothing.
        if (RT.Empty(P_DATSPL1) && !(bool)oDCmanprepocet.Value)
        {
            if (IndHromadny.IsNil && IbaZostava.IsNil)
            {
                DialogUtils.Functions.OZT(RT.DToC(DdPrepocet), "Nezadaný dátum I. splátky,povolený je iba manuálny výpočet sankčného úroku");
            }
            return __Usual._NIL;
        }

        // Refreshes the payments field from the owner's SumaUhrad before the payment arrays are
        // built.
        oDCuhrady.Value = RT.Send(new __Usual(this.Owner), "SumaUhrad", Core.AllTrim(RT.Str(oDCRODCIS.Value)), "7", Core.AllTrim(RT.Str(oDCrodcis1.Value)));

        // Arguments are wrapped as by-reference usuals, and the results are read back from aArgs.
        // Without the copy-back, the local arrays would stay empty.
        aArgs = new __Usual[] { new __Usual(MsumOPl, true), new __Usual(SumaO, true) };
        POMOCNE.Functions.SpojUhrady(aArgs);
        MsumOPl = (__Array)aArgs[0];
        SumaO = (__Array)aArgs[1];

        // OdcitajPreplatky may change all four installment amounts through these references. The
        // adjusted values are the ones passed to Splatka1.
        aArgs = new __Usual[] { new __Usual(dSumDzn, true), new __Usual(dUhrUrok, true), new __Usual(dOdpustU, true), new __Usual(dSumUhrUro, true) };
        POMOCNE.Functions.OdcitajPreplatky(aArgs);
        dSumDzn = (__Float)aArgs[0];
        dUhrUrok = (__Float)aArgs[1];
        dOdpustU = (__Float)aArgs[2];
        dSumUhrUro = (__Float)aArgs[3];

        // An empty recalculation date is replaced by today and written back to the form, so the
        // user sees the date that was used.
        if (__Usual.__InexactEquals(oDCDATPREP.Value, __Date.NullDate()))
        {
            // avostan ziadny datum -> dnes 
            oDCDATPREP.Value = RT.Today();
        }
        DdPrepocet = (__Date)oDCDATPREP.Value;

        // If the recalculation date is before the first due date, nothing is calculated. The
        // message appears only in interactive mode without manual recalculation.
        if (DdPrepocet < DdPrep1)
        {
            if (IndHromadny.IsNil && IbaZostava.IsNil && !(bool)oDCmanprepocet.Value)
            {
                DialogUtils.Functions.OZT(RT.DToC(DdPrepocet), "Dátum prepočtu je menší ako dátum I. splátky " + RT.DToC(DdPrep1) +
                    ",povolený je iba manuálny výpočet sankčného úroku");
            }
            return __Usual._NIL;
        }

        // Splatka1 receives a start number, the installment label, both arrays and the amount by
        // reference, plus the due date and the recalculation date. Its result plus one becomes the
        // start number for the next installment.
        aArgs = new __Usual[] { 1, "I.", new __Usual(SumaO, true), new __Usual(MsumOPl, true), new __Usual(dSumDzn, true), DdPrep1, DdPrepocet };
        iPenSp1 = (int)this.Splatka1(aArgs);
        SumaO = (__Array)aArgs[2];
        MsumOPl = (__Array)aArgs[3];
        dSumDzn = (__Float)aArgs[4];

        if (DdPrepocet < DdPrep2)
        {
            return __Usual._NIL;
        }
        aArgs = new __Usual[] { iPenSp1 + 1, "II.", new __Usual(SumaO, true), new __Usual(MsumOPl, true), new __Usual(dUhrUrok, true), DdPrep2, DdPrepocet };
        iPenSp2 = (int)this.Splatka1(aArgs);
        SumaO = (__Array)aArgs[2];
        MsumOPl = (__Array)aArgs[3];
        dUhrUrok = (__Float)aArgs[4];

        if (DdPrepocet < DdPrep3)
        {
            return __Usual._NIL;
        }
        aArgs = new __Usual[] { iPenSp2 + 1, "III.", new __Usual(SumaO, true), new __Usual(MsumOPl, true), new __Usual(dOdpustU, true), DdPrep3, DdPrepocet };
        iPenSp3 = (int)this.Splatka1(aArgs);
        SumaO = (__Array)aArgs[2];
        MsumOPl = (__Array)aArgs[3];
        dOdpustU = (__Float)aArgs[4];

        if (DdPrepocet < DdPrep4)
        {
            return __Usual._NIL;
        }
        // This is the last installment, so the value returned by Splatka1 is not used.
        aArgs = new __Usual[] { iPenSp3 + 1, "IV.", new __Usual(SumaO, true), new __Usual(MsumOPl, true), new __Usual(dSumUhrUro, true), DdPrep4, DdPrepocet };
        this.Splatka1(aArgs);
        SumaO = (__Array)aArgs[2];
        MsumOPl = (__Array)aArgs[3];
        dSumUhrUro = (__Float)aArgs[4];

        return __Usual._NIL;
    }

    /// <summary>
    /// Single-installment variant of AutPrepocetDzN. It uses the global sanction-interest date as
    /// the only due date and G_SUMASPL[0] as the amount.
    /// </summary>
    [XSharp.Internal.ClipperCallingConvention(new string[] { "IndHromadny", "IbaZostava" })]
    public virtual __Usual AutPrepocetPopl(params __Usual[] x)
    {
        int nArgs = x != null ? x.Length : 0;
        __Usual IndHromadny = nArgs >= 1 ? x[0] : __Usual._NIL;
        __Usual IbaZostava = nArgs >= 2 ? x[1] : __Usual._NIL;
        // The due date comes from G_DATUM_SANKCNY_UROK, while the guard below still tests
        // P_DATSPL1.
        __Date DdPrep1 = RT.CToD(Global.Functions.G_DATUM_SANKCNY_UROK);
        __Float dSumDzn = (__Float)Global.Functions.G_SUMASPL[0];
        __Array MsumOPl = new __Array(new __Usual[0]);
        __Array SumaO = new __Array(new __Usual[0]);
        __Date DdPrepocet = default(__Date);
        __Usual[] aArgs;

        if (RT.Empty(P_DATSPL1) && !(bool)oDCmanprepocet.Value)
        {
            if (IndHromadny.IsNil && IbaZostava.IsNil)
            {
                DialogUtils.Functions.OZT(RT.DToC(DdPrepocet), "Nezadaný dátum I. splátky,povolený je iba manuálny výpočet sankčného úroku");
            }
            return __Usual._NIL;
        }

        oDCuhrady.Value = RT.Send(new __Usual(this.Owner), "SumaUhrad", Core.AllTrim(RT.Str(oDCRODCIS.Value)), "7", Core.AllTrim(RT.Str(oDCrodcis1.Value)));

        aArgs = new __Usual[] { new __Usual(MsumOPl, true), new __Usual(SumaO, true) };
        POMOCNE.Functions.SpojUhrady(aArgs);
        MsumOPl = (__Array)aArgs[0];
        SumaO = (__Array)aArgs[1];

        // Only one amount is passed to OdcitajPreplatky here, compared with four in
        // AutPrepocetDzN.
        aArgs = new __Usual[] { new __Usual(dSumDzn, true) };
        POMOCNE.Functions.OdcitajPreplatky(aArgs);
        dSumDzn = (__Float)aArgs[0];

        if (__Usual.__InexactEquals(oDCDATPREP.Value, __Date.NullDate()))
        {
            // avostan ziadny datum -> dnes 
            oDCDATPREP.Value = RT.Today();
        }
        DdPrepocet = (__Date)oDCDATPREP.Value;

        // Same rule as the four-installment version. A recalculation date before the start date
        // ends processing, with a message only in interactive mode.
        if (DdPrepocet < DdPrep1)
        {
            if (IndHromadny.IsNil && IbaZostava.IsNil && !(bool)oDCmanprepocet.Value)
            {
                DialogUtils.Functions.OZT(RT.DToC(DdPrepocet), "Dátum prepočtu je menší ako dátum I. splátky " + RT.DToC(DdPrep1) +
                    ",povolený je iba manuálny výpočet sankčného úroku");
            }
            return __Usual._NIL;
        }

        // Runs one Splatka1 pass labelled "I.". The by-reference results are copied back but not
        // used afterwards.
        aArgs = new __Usual[] { 1, "I.", new __Usual(SumaO, true), new __Usual(MsumOPl, true), new __Usual(dSumDzn, true), DdPrep1, DdPrepocet };
        this.Splatka1(aArgs);
        SumaO = (__Array)aArgs[2];
        MsumOPl = (__Array)aArgs[3];
        dSumDzn = (__Float)aArgs[4];
        return __Usual._NIL;
    }
}
