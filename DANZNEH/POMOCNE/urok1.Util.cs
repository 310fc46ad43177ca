/*
 * Adds record navigation, payment-browser loading and automatic interest recalculation to the
 * Urok1Okno data window. _Späť validates and commits pending edits before stepping back one
 * record. aaa20190917_NaplnBrowser reloads the browser only when the cached RODCIS, RODCIS1 and
 * POV_RODCIS keys differ from the server's current record. AutPrepocetSplatky loads up to twelve
 * instalment dates and amounts, reduces them by payments and overpayments, and runs Splatka1 on
 * each instalment due by the recalculation date. Values pass back through __Usual arguments
 * created with the by-reference flag, and the resulting interest sum is read back from a browser
 * table by timestamp.
 */
using VO;
using XSharp;
using XSharp.Internal;
using static XSharp.Core.Functions;
using static XSharp.RT.Functions;

public partial class Urok1Okno : DataWindow
{
    /// <summary>
    /// Roman-numeral labels passed to Splatka1. Their count, twelve, limits how many instalments
    /// the recalculation loop can visit.
    /// </summary>
    private static readonly string[] SplatkaLabels = { "I.", "II.", "III.", "IV.", "V.", "VI.", "VII.", "VIII.", "IX.", "X.", "XI.", "XII." };

    /// <summary>
    /// Steps to the previous record. If the window has unsaved changes, it first validates and
    /// saves them. Each failed check hides the hourglass, shows a message and returns without
    /// saving or moving. A record that stays on its first row gives a tone instead of a refresh.
    /// </summary>
    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual _Späť(params __Usual[] x)
    {
        Send(new __Usual(Global.Functions.oHodinyOkno), "Info", "     <<", " ");
        if (BolaZmena)
        {
            // The date checks only apply when a penalty sum is present. A record with no penalty
            // sum is saved without them.
            if (oDCsumapen.Value > 0)
            {
                if (__Usual.__InexactEquals(oDCDATPREP.Value, CToD("")))
                {
                    Send(new __Usual(Global.Functions.oHodinyOkno), "Hide");
                    DialogUtils.Functions.OZT("Chyba", "Nezadaný dátum prepočtu");
                    return __Usual._NIL;
                }
                if ((__Date)oDCDATPREP.Value < CToD("01.01.1900"))
                {
                    Send(new __Usual(Global.Functions.oHodinyOkno), "Hide");
                    DialogUtils.Functions.OZT(DToC((__Date)oDCDATPREP.Value), "Nesprávny dátum");
                    return __Usual._NIL;
                }
                if (!Empty(oDCdatum_od.Value) && (__Date)oDCdatum_od.Value < CToD("01.01.1900"))
                {
                    Send(new __Usual(Global.Functions.oHodinyOkno), "Hide");
                    DialogUtils.Functions.OZT(DToC((__Date)oDCdatum_od.Value), "Nesprávny dátum");
                    return __Usual._NIL;
                }
                // A relief amount (ulava) needs a matching storno/relief date. Leaving the date
                // null while the relief is non-zero blocks the save.
                if (__Usual.__InexactEquals(oDCdatstorno.Value, __Date.NullDate()) && __Usual.__InexactNotEquals(oDCulava.Value, 0))
                {
                    Send(new __Usual(Global.Functions.oHodinyOkno), "Hide");
                    DialogUtils.Functions.OZT("Upozornenie", "Nezadaný dátum storna/úľavy");
                    return __Usual._NIL;
                }
            }
            // The window values are written to the record before the owner commits. Menu item
            // 14182 is disabled once the changes are saved.
            UpdateOkno();
            Send(this.Menu, "DisableItem", 14182);
            Send(this.Owner, "commit");
        }
        // The server is moved back after any save, so the commit applies to the record that was
        // being edited.
        Send(IVarGet(oAktBrowser, "server"), "skip", -1);
        Send(new __Usual(Global.Functions.oHodinyOkno), "Hide");
        // BOF is true when the skip ran past the first record. In that case the window keeps its
        // current contents and only beeps.
        if ((bool)IVarGet(__Usual.ToObject(IVarGet(oAktBrowser, "server")), "BOF"))
        {
            Tone(100, 3);
            return __Usual._NIL;
        }
        NaplnOkno();
        StavRiadok(new __Usual(oAktBrowser));
        return __Usual._NIL;
    }

    /// <summary>
    /// Reloads the browser for the current server record and refreshes the penalty total. It always
    /// returns true.
    /// </summary>
    [ClipperCallingConvention(new string[] { "pOdkial" })]
    public virtual __Usual aaa20190917_NaplnBrowser(params __Usual[] x)
    {
        __Usual pOdkial = x != null && x.Length >= 1 ? x[0] : __Usual._NIL;
        // On a "prevalidate" call the reload is skipped when all three cached keys still match the
        // server record. For example, moving within the same RODCIS/RODCIS1/POV_RODCIS does not
        // rebuild the browser.
        if (__Usual.__InexactEquals(pOdkial, "prevalidate")
            && __Usual.__InexactEquals(P_BROWSER_RODCIS, IVarGet(__Usual.ToObject(Server), "RODCIS"))
            && __Usual.__InexactEquals(P_BROWSER_RODCIS1, IVarGet(__Usual.ToObject(Server), "RODCIS1"))
            && __Usual.__InexactEquals(P_BROWSER_POVRODCIS, IVarGet(__Usual.ToObject(Server), "POV_RODCIS")))
        {
            return true;
        }
        // Shows the cached and current RODCIS values in a dialog before the cache is overwritten.
        DialogUtils.Functions.OZT(P_BROWSER_RODCIS, IVarGet(__Usual.ToObject(Server), "RODCIS"));
        P_BROWSER_RODCIS = (int)IVarGet(__Usual.ToObject(Server), "rodcis");
        P_BROWSER_POVRODCIS = (int)IVarGet(__Usual.ToObject(Server), "POV_RODCIS");
        P_BROWSER_RODCIS1 = (int)IVarGet(__Usual.ToObject(Server), "RODCIS1");
        // NaplnauData's result is kept until ZadefinujbBrowser has rebuilt the browser, then it is
        // shown as the penalty sum.
        __Float sumaPen = (__Float)NaplnauData();
        ZadefinujbBrowser();
        NaplnSumaPen(sumaPen);
        return true;
    }

    /// <summary>
    /// Recalculates interest for each due instalment. The optional argument marks batch mode. In
    /// batch mode, the early-exit warning goes to P_BUF instead of a dialog.
    /// </summary>
    [ClipperCallingConvention(new string[] { "IndHromadny" })]
    public virtual __Usual AutPrepocetSplatky(params __Usual[] x)
    {
        int pocetParametrov = x != null ? x.Length : 0;
        __Usual indHromadny = pocetParametrov >= 1 ? x[0] : __Usual._NIL;
        try
        {
            // A missing or empty flag becomes false. The finally block writes it back to the
            // caller's argument.
            if (Empty(indHromadny))
            {
                indHromadny = false;
            }
            DialogUtils.Functions.MONITOR("**********************AutPrepocetSplatky(IndHromadny)",
                __Usual.__InexactEquals(indHromadny, __Usual._NIL) ? "NIL" : LTOC((bool)indHromadny));

            // Due dates 5 to 12 and their amounts are loaded only when G_DANZNEHN is false.
            // Otherwise only the first four instalments are filled.
            __Date[] datumSplatky = new __Date[12];
            datumSplatky[0] = CToD(P_DATSPL1);
            datumSplatky[1] = CToD(P_DATSPL2);
            datumSplatky[2] = CToD(P_DATSPL3);
            datumSplatky[3] = CToD(P_DATSPL4);
            if (!Global.Functions.G_DANZNEHN)
            {
                datumSplatky[4] = CToD(P_DATSPL5);
                datumSplatky[5] = CToD(P_DATSPL6);
                datumSplatky[6] = CToD(P_DATSPL7);
                datumSplatky[7] = CToD(P_DATSPL8);
                datumSplatky[8] = CToD(P_DATSPL9);
                datumSplatky[9] = CToD(P_DATSPL10);
                datumSplatky[10] = CToD(P_DATSPL11);
                datumSplatky[11] = CToD(P_DATSPL12);
            }

            __Float[] splatky = new __Float[12];
            for (int i = 0; i < 4; i++)
            {
                splatky[i] = (__Float)Global.Functions.G_SUMASPL[i];
            }
            if (!Global.Functions.G_DANZNEHN)
            {
                for (int i = 4; i < 12; i++)
                {
                    splatky[i] = (__Float)Global.Functions.G_SUMASPL[i];
                }
            }

            // The detail editors and browser buttons are hidden and then cleared by
            // btnBrowserNuluj, so no values from an earlier row stay visible during recalculation.
            oDCi_splatka.Hide();
            oDCzo_sumy.Hide();
            oDCdatspl.Hide();
            oDCuhrspl.Hide();
            PaymentDateEdit.Hide();
            DaysEdit.Hide();
            DoubleRateEdit.Hide();
            HigherRateEdit.Hide();
            oDCurok.Hide();
            oCCbtnBrowserPridat.Hide();
            oCCbtnBrowserVymazat.Hide();
            oCCbtnBrowserUpravit.Hide();
            oCCbtnBrowserOK.Hide();
            oCCbtnBrowserOpustit.Hide();
            btnBrowserNuluj();

            __Array aDatum = new __Array(new __Usual[0]);
            __Array aSuma = new __Array(new __Usual[0]);

            // There is nothing to recalculate when no first due date is set, unless manual
            // recalculation is checked.
            if (Empty(P_DATSPL1) && !(bool)oDCmanprepocet.Value)
            {
                return __Usual._NIL;
            }
            // Builds the filter for the payment sum. For example, RODCIS 123, symbol X and RODCIS1
            // 5 give "rodcis=123 and RTrim(ltrim(kspopl))='X' and (okruh ...) and druh='7' and
            // rodcis1=5". Quotes in the symbol are doubled.
            string cDruh = "rodcis=" + AllTrim(Str(oDCRODCIS.Value));
            cDruh = cDruh + " and RTrim(ltrim(kspopl))='" + AllTrim((string)SymbolEdit.Value)?.Replace("'", "''") + "'";
            cDruh = cDruh + " and (okruh ='DA' or okruh ='PO' or okruh ='VA' or okruh ='HB' or okruh='BA') and druh='7' and rodcis1=" + AllTrim(Str(oDCrodcis1.Value));
            oDCuhrady.Value = DialogUtils.Functions.SelectValueNumeric(Global.Functions.G_DBUHRADY, "sum(suma) as UhrSuma", cDruh);

            // SpojUhrady fills the date and amount arrays through by-reference arguments. They are
            // read back from the argument array afterwards.
            __Usual[] spojArgs = { new __Usual(aDatum, true), new __Usual(aSuma, true) };
            POMOCNE.Functions.SpojUhrady(spojArgs);
            aDatum = (__Array)spojArgs[0];
            aSuma = (__Array)spojArgs[1];

            // All twelve amounts are passed by reference so that OdcitajPreplatky can reduce them.
            // Each amount is then copied back into splatky.
            __Usual[] preplatkyArgs = new __Usual[12];
            for (int i = 0; i < 12; i++)
            {
                preplatkyArgs[i] = new __Usual(splatky[i], true);
            }
            POMOCNE.Functions.OdcitajPreplatky(preplatkyArgs);
            for (int i = 0; i < 12; i++)
            {
                splatky[i] = (__Float)preplatkyArgs[i];
            }

            // A null recalculation date defaults to today, and that value is also written back to
            // the control.
            if (__Usual.__InexactEquals(oDCDATPREP.Value, __Date.NullDate()))
            {
                oDCDATPREP.Value = Today();
            }
            __Date datumPrepoctu = (__Date)oDCDATPREP.Value;
            // Automatic recalculation needs the recalculation date to be on or after the first due
            // date. An earlier date produces a warning and stops the method.
            if (datumPrepoctu < datumSplatky[0])
            {
                string cFileName = "VS:" + AllTrim(Str(oDCRODCIS.Value)) + "/" +
                    DToC(datumPrepoctu) + "-Dátum prepočtu je menší ako dátum I. splátky " + DToC(datumSplatky[0]) + ",povolený je iba manuálny výpočet úroku";
                if ((bool)indHromadny)
                {
                    P_BUF = cFileName;
                }
                else
                {
                    DialogUtils.Functions.OZT("Upozornenie", cFileName);
                }
                return __Usual._NIL;
            }

            int poradie = 0;
            // All twelve instalments can be visited, one per entry in SplatkaLabels. The first one
            // is always processed. Later ones stop at
            // the first instalment with a zero amount or a due date after the recalculation date.
            for (int n = 0; n < SplatkaLabels.Length; n++)
            {
                // Trace with due dates 31.03 and 31.05 and a recalculation date of 15.05: n=0
                // runs, and n=1 stops because 15.05 is before 31.05.
                if (n > 0 && (splatky[n] == 0 || datumPrepoctu < datumSplatky[n]))
                {
                    break;
                }
                __Usual[] splatkaArgs =
                {
                    poradie + 1,
                    SplatkaLabels[n],
                    new __Usual(aSuma, true),
                    new __Usual(aDatum, true),
                    new __Usual(splatky[n], true),
                    datumSplatky[n],
                    datumPrepoctu,
                    PovDatumSplatky(n)
                };
                // Splatka1 updates the payment arrays and the instalment amount through its
                // by-reference arguments. Its return value becomes the sequence number base for
                // the next instalment, except after the last label.
                __Usual vysledok = Splatka1(splatkaArgs);
                aSuma = (__Array)splatkaArgs[2];
                aDatum = (__Array)splatkaArgs[3];
                splatky[n] = (__Float)splatkaArgs[4];
                if (n < SplatkaLabels.Length - 1)
                {
                    poradie = (int)vysledok;
                }
            }
            // teraz uz su vsetky splatky kompletne urcene

            __Float aSumaPen;
            // The interest sum is read from the table chosen by mode, filtered by the window's
            // timestamp. The report-only table is used first. Otherwise the penalty browser is
            // used when P_UROK1_PENALE1 is "penale1", and the interest browser when it is not.
            if (P_IbaZostava)
            {
                aSumaPen = (__Float)DialogUtils.Functions.SelectValueNumeric("urok_browser_talmelor", "sum(urok) as sumurok", "vla_tmst='" + SqlText(TimestampEdit.Value) + "'");
            }
            else
            {
                aSumaPen = (__Float)DialogUtils.Functions.SelectValueNumeric(P_UROK1_PENALE1 == "penale1" ? Global.Functions.G_PENALE_BROWSER : Global.Functions.G_UROK_BROWSER, "sum(urok) as sumurok", "vla_tmst='" + SqlText(TimestampEdit.Value) + "'");
            }
            NaplnSumaPen(aSumaPen);
            return __Usual._NIL;
        }
        finally
        {
            // The write-back only happens when the caller passed an argument, because x may be
            // null or empty.
            if (pocetParametrov >= 1)
            {
                x[0] = indHromadny;
            }
        }
    }

    /// <summary>
    /// Maps an instalment index to its P_POV_DATSPL field. Index 0 returns P_POV_DATSPL1 and index
    /// 9 returns P_POV_DATSPL10. Any other index goes to the default branch.
    /// </summary>
    private __Usual PovDatumSplatky(int index)
    {
        switch (index)
        {
            case 0: return P_POV_DATSPL1;
            case 1: return P_POV_DATSPL2;
            case 2: return P_POV_DATSPL3;
            case 3: return P_POV_DATSPL4;
            case 4: return P_POV_DATSPL5;
            case 5: return P_POV_DATSPL6;
            case 6: return P_POV_DATSPL7;
            case 7: return P_POV_DATSPL8;
            case 8: return P_POV_DATSPL9;
            case 9: return P_POV_DATSPL10;
            default: return P_POV_DATSPL11;
        }
    }

    /// <summary>
    /// Resets the instalment detail editors. Text and date fields become empty strings, and numeric
    /// fields become zero.
    /// </summary>
    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual btnBrowserNuluj(params __Usual[] x)
    {
        oDCi_splatka.Value = "";
        oDCzo_sumy.Value = 0;
        oDCdatspl.Value = "";
        oDCuhrspl.Value = 0;
        PaymentDateEdit.Value = "";
        DaysEdit.Value = 0;
        DoubleRateEdit.Value = 0;
        HigherRateEdit.Value = 0;
        oDCurok.Value = 0;
        return __Usual._NIL;
    }
}
