/*
 * Computes a record's total charge on an edit form from global rate tables, quantities, day counts
 * and stepped readings, and recalculates the rows of a select in bulk. PostInit decides whether
 * the window is a browse list or a single-record form. In form mode it fills the controls and
 * snapshots their starting amounts. PrepocetDane works only on the form's controls and the global
 * rate arrays, writing component amounts back and returning their sum. CelkPrepocet refills one
 * format object from each selected row and asks it for the new charge. Unless only checking, it
 * updates, journals and commits the row, then reports old against new.
 */
using System;
using System.Linq;
using XSharp;
using VO;
using static XSharp.RT.Functions;
using static XSharp.Core.Functions;
using static Global.Functions;
using static UTILDZN.Functions;
using static Lormeza.Functions;

public partial class W_StocneDravelin : DataWindow
{
    /// <summary>
    /// Arguments are positional and any may be missing. A missing IbaKontrola or BezDialogu acts as
    /// false, and pMesiac is only passed on to the format object's recalculation.
    /// </summary>
    [XSharp.Internal.ClipperCallingConvention(new String[] { "pstring", "IbaKontrola", "BezDialogu", "pMesiac" })]
    public virtual __Usual CelkPrepocet(params __Usual[] x)
    {
        Int32 xCount;
        if (x == null)
            xCount = 0;
        else
            xCount = x.Count();
        __Usual pstring = xCount < 1 ? __Usual._NIL : x[0];
        if (pstring.IsNil) pstring = XSharp.RT.Functions.IVarGet(__Usual.ToObject(Server), "SQLString"); // the menu item passes no select: the window's rows
        __Usual IbaKontrola = xCount < 2 ? __Usual._NIL : x[1];
        __Usual BezDialogu = xCount < 3 ? __Usual._NIL : x[2];
        __Usual pMesiac = xCount < 4 ? __Usual._NIL : x[3];
        __Float PovDan;
        __Float nPovDan;
        Int32 nRodCislo;
        Int32 nPocetZastupenych = 0;
        string cNadpis = "";
        string cChyba = "";
        string nOznam = "";
        // Report header and column titles; one line per listed row is appended below them in the
        // loop.
        nOznam = cNadpis + "   " + DToC(Today()) + "   " + Time() + "\r\n\r\n";
        nOznam = nOznam + "   VS          Pôv.daň         Nová daň          Rozdiel Dátum oslob. Osl.suma\r\n\r\n";
        PovDan = 0;
        nPovDan = 0;
        // One format object serves the whole run and is refilled from each row with "napln" before
        // every recalculation.
        __Usual oFormat = F2_CaseFormat(G_FORMAT[0], "init");
        cNadpis = G_FORMAT[0] + "- celkový prepočet";
        // The select runs on oSpojenie1; if ShowSelError_xide reports failure, the method returns
        // before the progress window opens or any row is touched.
        SQLSelect oSel = new SQLSelect(pstring
        , oSpojenie1);
        oSel.Execute();
        if (!ShowSelError_xide(false, false, oSel))
        {
            return __Usual._NIL;
        }
        Int32 tPocetCien = 0;
        Int32 tRecCount = (Int32)oSel.RecCount;
        object oShowOkno = new TestOznam(oShellOkno);
        // For a 45-row result the progress text starts at 0/45 and is refreshed only on every 20th
        // row (20/45, 40/45), not on the final count.
        Send(oShowOkno, "Info", Str(tPocetCien, 6) + "/" + Str(tRecCount, 6), cNadpis);
        Send(oShowOkno, "show");
        while (!oSel.EoF)
        {
            tPocetCien++;
            nRodCislo = (Int32)oSel.FIELDGET(FieldSymbols._rodcis);
            F2_CaseFormat(G_FORMAT[0], "napln", oFormat, oSel);
            // PovDan is the stored charge read before any update and nPovDan the newly computed
            // one; both go to the journal and the report.
            PovDan = (__Float)oSel.FIELDGET(FieldSymbols._p_dan);
            nPovDan = (__Float)Send(oFormat, "PrepocetDane", IbaKontrola, pMesiac);
            if (tPocetCien % 20 == 0)
            {
                Send(oShowOkno, "Info", Str(tPocetCien, 6) + "/" + Str(tRecCount, 6), cNadpis);
            }
            // The VS is read again after filling and recalculating. On a mismatch the error is
            // shown and counted, and the loop stops, so later rows are left unprocessed and the
            // closing step shows the report rather than "Bez závad".
            if ((__Usual)nRodCislo != oSel.FIELDGET(FieldSymbols._rodcis))
            {
                cChyba = "VS databázy:" + AllTrim(Str(nRodCislo)) + "  VS okna:" + AllTrim(Str(oSel.FIELDGET(FieldSymbols._rodcis))) + "\r\n";
                OZT("!!! Chyba pri celk.prepočte - rozdielne údaje databázy a okna (VS)", cChyba);
                nPocetZastupenych++;
                break;
            }
            // The journal entry and commit follow the update, so each record is logged with both
            // its old and new charge; a check only (IbaKontrola) writes nothing.
            if (IbaKontrola.IsNil || !(bool)IbaKontrola)
            {
                F2_CaseFormat(G_FORMAT[0], "update", oFormat, oSel);
                Send(this.Owner, "P_Zurnal", oSel.FIELDGET(FieldSymbols._tmst), CCODE, oSel.FIELDGET(FieldSymbols._rodcis), "U", "M", G_FORMAT[0], nPovDan, __Usual._NIL, PovDan);
                Send(oShellOkno, "Commit");
            }
            // Without G_PRIVILEG every processed row is counted and listed; with it nothing is
            // listed, so a clean run ends with "Bez závad". A row with old 120.00 and new 100.00
            // shows a difference of 20.00 (old minus new).
            if (!G_PRIVILEG)
            {
                nPocetZastupenych++;
                nOznam = nOznam + Str(oSel.FIELDGET(FieldSymbols._rodcis), 7) + "  " + Str(PovDan, 15, 2) + "  " + Str(nPovDan, 15, 2) + "  " + Str(PovDan - nPovDan, 15, 2);
                nOznam = nOznam + "\r\n";
            }
            oSel.Skip();
        }
        oSel.Close();
        Send(oShowOkno, "EndWindow", true);
        if (nPocetZastupenych == 0)
        {
            OZT("Kontrola", "Bez závad");
        }
        else
        {
            // BezDialogu set to true suppresses only the report window; the "Bez závad" notice
            // above is shown regardless.
            if (!((BezDialogu != __Usual._NIL) && (bool)BezDialogu))
            {
                ZobrazCezWrite(nOznam);
            }
        }
        return __Usual._NIL;
    }
    [XSharp.Internal.ClipperCallingConvention(new String[] { "oWindow", "iCtlID", "oServer", "uExtra" })]
    public override __Usual PostInit(params __Usual[] x)
    {
        Int32 xCount;
        if (x == null)
            xCount = 0;
        else
            xCount = x.Count();
        __Usual oWindow = xCount < 1 ? __Usual._NIL : x[0];
        __Usual iCtlID = xCount < 2 ? __Usual._NIL : x[1];
        __Usual oServer = xCount < 3 ? __Usual._NIL : x[2];
        __Usual uExtra = xCount < 4 ? __Usual._NIL : x[3];
        // Without uExtra the window opens as a browse list with the update menu; any uExtra is
        // taken as the calling browser and the window becomes a single-record correction form.
        if (uExtra == __Usual._NIL)
        {
            Send(this.Browser, "SetStandardStyle", 0);
            this.Menu = (__Usual) new Z_UPDATEMENU();
        }
        else
        {
            this.Background = (__Usual) new Brush((__Usual) new Color(190, 190, 190));
            oAktBrowser = __Usual.ToObject(uExtra);
            this.ViewAs(FieldSymbols._formview);
            this.Menu = (__Usual) new UHRMENU();
            this.Caption = "[Stočné-oprava]";
            // NaplnSto fills the form first, so the P_Pov fields hold the charge and the four
            // sewage amounts as loaded, before any recalculation or edit.
            NaplnSto();
            P_PovDan = (__Float)oDCP_DAN.Value;
            P_PovVodsto = (__Float)oDCvodsto.Value;
            P_PovVodsto1 = (__Float)oDCvodsto1.Value;
            P_PovVodsto2 = (__Float)oDCvodsto2.Value;
            P_PovVodsto3 = (__Float)oDCvodsto3.Value;
        }
        return __Usual._NIL;
    }
    /// <summary>
    /// Ignores any passed arguments: all inputs come from the form controls and the G_A_PARAM1,
    /// G_A_PARAM2 and G_A_ZAKL arrays, and each call overwrites the computed controls.
    /// </summary>
    [XSharp.Internal.ClipperCallingConvention(new String[] { })]
    public virtual __Usual PrepocetDane(params __Usual[] x)
    {
        // Index n of G_A_PARAM1 pairs with index n of G_A_PARAM2 in the stepped charge below;
        // G_A_PARAM1[0] and [1] also become the unit rates of the two period-based parts.
        __Float kon_tarifa = (__Float)G_A_PARAM1[0];
        __Float kon_sadzba = (__Float)G_A_PARAM1[1];
        __Float kon_sadzba2 = (__Float)G_A_PARAM1[2];
        __Float kon_sadzba3 = (__Float)G_A_PARAM1[3];
        __Float vod_sadzba = (__Float)G_A_PARAM2[0];
        __Float vod_sadzba1 = (__Float)G_A_PARAM2[1];
        __Float vod_sadzba2 = (__Float)G_A_PARAM2[2];
        __Float vod_sadzba3 = (__Float)G_A_PARAM2[3];
        __Float std_sadzba = (__Float)G_A_ZAKL[0];
        Int32 PocDniV;
        Int32 PocDniS;
        Int32 DniVYear;
        Int32 tempLen;
        Int32 tempLen2;
        oDCvodne.Value = kon_tarifa;
        oDCuhrpok.Value = kon_sadzba;
        oDCvodne.ReadOnly = false;
        oDCvodne2.ReadOnly = false;
        // Days in year G_ROK, both ends included: 365, or 366 in a leap year.
        DniVYear = (CToD("31.12." + G_ROK) - CToD("01.01." + G_ROK)) + 1;
        // With Korekcia ticked the computed fields become editable and the calculation block below
        // is skipped, so typed values go straight into the totals.
        if (oDCKorekcia.Value)
        {
            oDCvodne1.ReadOnly = false;
            oDCstocne.ReadOnly = false;
            oDCstocne1.ReadOnly = false;
            oDCstocne2.ReadOnly = false;
            oDCstocne3.ReadOnly = false;
        }
        else
        {
            oDCvodne1.ReadOnly = true;
            oDCstocne.ReadOnly = true;
            oDCstocne1.ReadOnly = true;
            oDCstocne2.ReadOnly = true;
            oDCstocne3.ReadOnly = true;
        }
        // A period's length includes both ends, so 01.03 to 31.03 gives 31; a missing date counts
        // as the full year. A 366-day span is set to the year's length, so in a 365-day year it
        // still counts as a full year.
        if (!Empty(oDCObdobieOd1.Value) && !Empty(oDCObdobieDo1.Value))
        {
            tempLen = (Int32)((oDCObdobieDo1.Value - oDCObdobieOd1.Value) + 1);
            if (tempLen == 366)
            {
                tempLen = DniVYear;
            }
            PocDniV = (tempLen);
        }
        else
        {
            PocDniV = DniVYear;
        }
        // The second period is measured the same way and prorates only the zvyspok part.
        if (!Empty(oDCObdobieOd2.Value) && !Empty(oDCObdobieDo2.Value))
        {
            tempLen2 = (Int32)((oDCObdobieDo2.Value - oDCObdobieOd2.Value) + 1);
            if (tempLen2 == 366)
            {
                tempLen2 = DniVYear;
            }
            PocDniS = (tempLen2);
        }
        else
        {
            PocDniS = DniVYear;
        }
        if (!oDCKorekcia.Value)
        {
            // A positive zumpa quantity uses the flat rate from G_A_ZAKL[0] and zeroes every other
            // component, so the total is the zumpa amount alone.
            if (oDCmnozstvo_zumpa.Value > 0)
            {
                oDCsadzba_zumpa.Value = std_sadzba;
                oDCspolu_zumpa.Value = oDCmnozstvo_zumpa.Value * oDCsadzba_zumpa.Value;
                oDCvodne1.Value = 0;
                oDCzvyspok.Value = 0;
                oDCvodsto.Value = 0;
                oDCvodsto1.Value = 0;
                oDCvodsto2.Value = 0;
                oDCvodsto3.Value = 0;
                oDCstocne.Value = 0;
                oDCstocne1.Value = 0;
                oDCstocne2.Value = 0;
                oDCstocne3.Value = 0;
            }
            else
            {
                // A zero quantity clears a leftover zumpa amount; the other components are then
                // computed as usual.
                if ((oDCmnozstvo_zumpa.Value == 0) && (oDCspolu_zumpa.Value > 0))
                {
                    oDCspolu_zumpa.Value = 0;
                }
                if (PocDniV == DniVYear)
                {
                    oDCvodne1.Value = oDCmnozstvo.Value * oDCvodne.Value;
                }
                else
                {
                    // A shorter period prorates by day. For example, quantity 3, rate 36.5, a
                    // 365-day year and a 100-day period give 3 × (36.5 / 365) × 100 = 30.
                    oDCvodne1.Value = (oDCmnozstvo.Value * (oDCvodne.Value / DniVYear)) * PocDniV;
                }
                if (PocDniS == DniVYear)
                {
                    oDCzvyspok.Value = oDCmnozstvo1.Value * oDCuhrpok.Value;
                }
                else
                {
                    oDCzvyspok.Value = (oDCmnozstvo1.Value * (oDCuhrpok.Value / DniVYear)) * PocDniS;
                }
                // Each step's count is its reading minus the next higher step's reading (step 3
                // uses pocstav), multiplied by the G_A_PARAM1 and G_A_PARAM2 rates of the same
                // index. With konstav 10, konstav1 6 and steps 2 and 3 at zero, step 1 counts 6
                // and step 0 counts 4. A zero reading zeroes that step's charge but leaves its
                // pocet control unchanged.
                if (oDCkonstav3.Value != 0)
                {
                    oDCpocet3.Value = oDCkonstav3.Value - oDCpocstav.Value;
                    oDCstocne3.Value = (__Float)(oDCkonstav3.Value - oDCpocstav.Value) * kon_sadzba3 * vod_sadzba3;
                }
                else
                {
                    oDCstocne3.Value = 0;
                }
                if (oDCkonstav2.Value != 0)
                {
                    oDCpocet2.Value = oDCkonstav2.Value - oDCkonstav3.Value;
                    oDCstocne2.Value = (__Float)(oDCkonstav2.Value - oDCkonstav3.Value) * kon_sadzba2 * vod_sadzba2;
                }
                else
                {
                    oDCstocne2.Value = 0;
                }
                if (oDCkonstav1.Value != 0)
                {
                    oDCpocet1.Value = oDCkonstav1.Value - oDCkonstav2.Value;
                    oDCstocne1.Value = (__Float)(oDCkonstav1.Value - oDCkonstav2.Value) * kon_sadzba * vod_sadzba1;
                }
                else
                {
                    oDCstocne1.Value = 0;
                }
                if (oDCkonstav.Value != 0)
                {
                    oDCpocet.Value = oDCkonstav.Value - oDCkonstav1.Value;
                    oDCstocne.Value = (__Float)(oDCkonstav.Value - oDCkonstav1.Value) * kon_tarifa * vod_sadzba;
                }
                else
                {
                    oDCstocne.Value = 0;
                }
            }
        }
        // The period day counts are written only for parts that came out nonzero.
        if (!Empty(oDCvodne1.Value))
        {
            oDCPocMesiacov1.Value = PocDniV;
        }
        if (!Empty(oDCzvyspok.Value))
        {
            oDCPocMesiacov2.Value = PocDniS;
        }

        // Copied in every mode, so manual stocne values entered in correction mode also reach the
        // total.
        oDCvodsto.Value = oDCstocne.Value;
        oDCvodsto1.Value = oDCstocne1.Value;
        oDCvodsto2.Value = oDCstocne2.Value;
        oDCvodsto3.Value = oDCstocne3.Value;
        // Sum of the seven components. The amount still due is this total less uhrp_dan, shown in
        // both zvysp_dan and spolu, and the total is what the method returns.
        oDCP_DAN.Value = oDCvodne1.Value + oDCzvyspok.Value + oDCvodsto.Value + oDCvodsto1.Value + oDCvodsto2.Value + oDCvodsto3.Value + oDCspolu_zumpa.Value;
        oDCzvysp_dan.Value = oDCP_DAN.Value - oDCuhrp_dan.Value;
        oDCspolu.Value = oDCzvysp_dan.Value;
        return oDCP_DAN.Value;
    }
}
