/*
 * Calculates and edits the waste-fee record for one row. PostInit sets the window up in one of two
 * ways. With no uExtra it is a plain browse list. Otherwise uExtra is the calling browser, and the
 * window becomes an edit form for that browser's current row, with its list of persons.
 * PrepocetDane finds the chosen waste type in the global rate tables and stores its 1-based
 * position in P_poz. It then picks the calculation by the first letter of the kind.
 * PrepocetDaneFyz indexes the tables with that P_poz, so PrepocetDane must run first to set it;
 * with no argument the results are written back into the form fields.
 */
using System;

using XSharp;
using VO;
using static XSharp.RT.Functions;
using static UTILDZN.Functions;
using Functions = XSharp.RT.Functions;
using Core = XSharp.Core;
using STRING = System.String;

#pragma warning disable 1591, 219, 414

public partial class W_OdpadyBeltabex : DataWindow
{
    /// <summary>
    /// Vykonaj po otvoreni okna
    /// </summary>
    [XSharp.Internal.ClipperCallingConvention(new string[] { "oWindow", "iCtlID", "oServer", "uExtra" })]
    public override __Usual PostInit(params __Usual[] x)
    {
        int count = x != null ? x.Length : 0;
        var oWindow = count >= 1 ? x[0] : __Usual._NIL;
        var iCtlID = count >= 2 ? x[1] : __Usual._NIL;
        var oServer = count >= 3 ? x[2] : __Usual._NIL;
        var uExtra = count >= 4 ? x[3] : __Usual._NIL;
        PridajColumn(oDCZoznamView, FieldSymbols._rc, 8, "RČ");
        PridajColumn(oDCZoznamView, FieldSymbols._priezv, 13, "Priezvisko");
        PridajColumn(oDCZoznamView, FieldSymbols._meno, 8, "Meno");
        PridajColumn(oDCZoznamView, FieldSymbols._datnar, 8, "Dát. nar.");
        PridajColumn(oDCZoznamView, FieldSymbols._ulica, 20, "Ulica");
        PridajColumn(oDCZoznamView, FieldSymbols._poznamka, 40, "Poznámka");
        PridajColumn(oDCZoznamView, FieldSymbols._idzoznam, 0, "");
        oDCZoznamView.TextBackgroundColor = new Color(235, 234, 203);
        oDCZoznamView.BackgroundColor = new Color(235, 234, 203);
        // A NIL uExtra means browse mode; any other value is taken as the browser object whose
        // server row is edited.
        if (__Usual.__InexactEquals(uExtra, __Usual._NIL))
        {
            __InternalSend(Browser, "SetStandardStyle", 0);
            Menu = new Z_UPDATEMENU();
        }
        else
        {
            Background = new Brush(new Color(190, 190, 190));
            oAktBrowser = __Usual.ToObject(uExtra);
            ViewAs(FieldSymbols._formview);
            Menu = new UHRMENU();
            Caption = "[Odpady-oprava]";
            NaplnOdpady();
            P_TYP = (string)oDCtyp_odpad.Value;    // the row's kind was reckoned when it was saved: only a change of it puts the count back to the rate's

            oCCbtnKoef.Hide();
            // The relief label is shown only when a nonzero relief amount is already stored in the
            // row.
            if (__Usual.__InexactNotEquals(oDCulava.Value, 0)) { oDCFixedText21.Show(); } else { oDCFixedText21.Hide(); }

            // Kind "e" has its fee typed in by hand, and korekcia allows manual overrides, so
            // either one unlocks the fee field.
            if (Functions.__StringEquals(Core.Functions.Left((string)oDCdruh.Value, 1u), "e")) { oDCpoplatok.ReadOnly = false; }
            if ((bool)oDCkorekcia.Value) { oDCpoplatok.ReadOnly = false; }

            oDCFixedTextpriezv.Show();
            oDCFixedTextmeno.Show();
            oDCFixedTextdatnar.Show();
            oDCtxtRC.Show();
            oDCtxtPoznamka.Show();
            // The person entry fields start empty each time the edit form opens.
            oDCpriezv1.Show(); oDCpriezv1.Value = "";
            oDCmeno1.Show(); oDCmeno1.Value = "";
            oDCdatnar1.Show(); oDCdatnar1.Value = "";
            oDCulica1.Show(); oDCulica1.Value = "";
            oDCrc.Show(); oDCrc.Value = "";
            oDCpoznamka.Show(); oDCpoznamka.Value = "";
            oCCbtnPridat.Show();
            oCCbtnUpravit.Show();
            oCCbtnVymazat.Show();
            oCCbtnNuluj.Show();

            // The persons list is keyed by the tmst field of the calling browser's current record.
            NaplnZoznam(__InternalSend(IVarGet(oAktBrowser, "server"), "FIELDGET", FieldSymbols._tmst));
        }

        HideShow();
        return __Usual._NIL;
    }

    [XSharp.Internal.ClipperCallingConvention(new string[] { "BezZapisu" })]
    public virtual __Usual PrepocetDane(params __Usual[] BezZapisu)
    {
        var BezZapisu1 = BezZapisu != null && BezZapisu.Length >= 1 ? BezZapisu[0] : __Usual._NIL;
        // AScan returns a 1-based position, or 0 when the type is absent; PrepocetDaneFyz reads
        // the rate tables at P_poz - 1.
        P_poz = AScan(Global.Functions.G_A_POPIS, oDCtyp_odpad.Value);
        // An empty or unknown type falls back to the first table entry after a warning, so P_poz
        // is never 0 when the tables are indexed.
        if (Empty(oDCtyp_odpad.Value) || P_poz == 0)
        {
            OZT(oDCtyp_odpad.Value, "Nenašiel sa v KOEF");
            P_poz = 1;
            oDCtyp_odpad.Value = Global.Functions.G_A_POPIS[0];
        }
        // The kind comes from the same table position as the type and is padded to two characters.
        oDCdruh.Value = leftJustify(Global.Functions.G_A_DRUH[(int)P_poz - 1], 2);
        HideShow();
        if (Functions.__StringEquals(Core.Functions.Left((string)oDCdruh.Value, 1u), "e")) { oDCpoplatok.ReadOnly = false; }
        // Kind "d" goes to PrepocetDanePrav and every other kind goes to PrepocetDaneFyz;
        // BezZapisu is passed through unchanged.
        return EuroOdsekni(Functions.__StringEquals(Core.Functions.Left((string)oDCdruh.Value, 1u), "d") ? (__Float)PrepocetDanePrav(BezZapisu1) : (__Float)PrepocetDaneFyz(BezZapisu1));
    }

    [XSharp.Internal.ClipperCallingConvention(new string[] { "BezZapisu" })]
    public virtual __Usual PrepocetDaneFyz(params __Usual[] BezZapisu)
    {
        var BezZapisu1 = BezZapisu != null && BezZapisu.Length >= 1 ? BezZapisu[0] : __Usual._NIL;
        __Usual param1 = 0, param2 = 0, param3 = 0, param4 = 0, param5vedla = oDCsadzba.Value, param6 = oDCmnozstvo.Value, param7 = oDCpocet.Value, param11 = 0, param12 = 0;
        __Usual param13 = oDCpovpopl.Value, param14 = oDCulava.Value, param15 = oDCzvysp_dan.Value, param16 = oDCpokuty.Value, param17 = oDCuhrp_dan.Value;
        __Usual param18 = oDCspolu.Value, param19 = oDCpoplnadoba.Value, param20 = oDCpopluloz.Value, param21 = oDCpoplatok.Value;
        // Counts the days of year G_ROK inclusively, giving 365 or 366.
        __Usual dniRoka = CToD("31.12." + Global.Functions.G_ROK) - CToD("01.01." + Global.Functions.G_ROK) + 1;
        __Usual param22 = 0, param22dni = 0; // param22dni pre plany s mesiacmi
        int param23 = 0;
        __Usual param33 = oDCstolicky.Value, param34 = oDClozkokap.Value, param35 = 0;
        int kg, pocvyv = 0;
        string druhnad = "";
        __Float zvysp = (__Float)oDCzvyspok.Value;
        __Float zvysp2 = (__Float)0;
        kg = (int)oDCkg.Value;
        pocvyv = (int)oDCPocetVyvozov.Value;
        __Float sadzba_kg = (__Float)0, sadzba_vyv = (__Float)0;
        druhnad = Core.Functions.AllTrim((string)oDCdruhnadoby.Value);

        // kontrola obdobia platnosti a prepocet podla mesiacov alebo dni
        param23 = 0;
        // If either validity date is empty, or the period covers the whole year G_ROK, param22
        // stays 0 and no proration happens later.
        if ((__Usual.__InexactEquals(oDCdo1.Value, __Date.NullDate()) || __Usual.__InexactEquals(oDCod1.Value, __Date.NullDate())) || (__Usual.__InexactEquals(oDCod1.Value, CToD("01.01." + Global.Functions.G_ROK)) && __Usual.__InexactEquals(oDCdo1.Value, CToD("31.12." + Global.Functions.G_ROK))))
        {
            param22 = 0;
        }
        else
        {
            param22 = oDCdo1.Value - oDCod1.Value + 1;
            // Months come from the month digits of the date strings, and the year is ignored:
            // 15.03 to 10.06 gives 6 - 3 + 1 = 4.
            param22dni = Val(SubStr(DToC((__Date)oDCdo1.Value), 4, 2)) - Val(SubStr(DToC((__Date)oDCod1.Value), 4, 2)) + 1;
        }

        param1 = Global.Functions.G_A_PARAM1[(int)P_poz - 1];
        param2 = Global.Functions.G_A_PARAM2[(int)P_poz - 1];
        param3 = Global.Functions.G_A_ZAKL[(int)P_poz - 1];
        param4 = Global.Functions.G_A_OBYV[(int)P_poz - 1];
        // A zero value in G_A_OBYV falls back to the basic rate param1.
        if (__Usual.__InexactEquals(param4, 0)) { param4 = param1; }

        if ((bool)oDCkorekcia.Value)
        {
            oDCulava.ReadOnly = false; oDCpovpopl.ReadOnly = false;
            oDCpoplatok.ReadOnly = false; oDCpoplnadoba.ReadOnly = false; oDCpopluloz.ReadOnly = false;
            param13 = oDCpovpopl.Value;
        }
        else
        {
            oDCpoplatok.ReadOnly = true;
            param5vedla = param1;
            if (Functions.__StringEquals(Core.Functions.Left((string)oDCdruh.Value, 1u), "a") || Functions.__StringEquals(Core.Functions.Left((string)oDCdruh.Value, 1u), "b"))
            {
                // Units up to the base count param3 use rate param1, and the rest use param2: with
                // base 2, count 5 and rates 20 and 10, the fee is 2*20 + 3*10 = 70.
                if (param7 > param3)
                {
                    param11 = param3; param12 = param2;
                    param13 = param3 * param5vedla + (param7 - param3) * param12;
                    oDCtxtsadzba.Value = Str(param3, 2, 0) + " * " + Str(param5vedla, 8, 2);
                    oDCtxtsadzba1.Value = Str(param7 - param3, 2, 0) + " * " + Str(param12, 8, 2);
                }
                else
                {
                    param12 = 0;
                    param13 = param7 * param5vedla;
                    oDCtxtsadzba.Value = "* " + Str(param5vedla, 8, 2);
                    oDCtxtsadzba1.Value = "";
                }
            }
            else if (Functions.__StringEquals(Core.Functions.Left((string)oDCdruh.Value, 1u), "c"))
            {
                param13 = param7 * param5vedla;
                oDCtxtsadzba.Value = "* " + Str(param5vedla, 8, 2);
            }
            else if (Functions.__StringEquals(Core.Functions.Left((string)oDCdruh.Value, 1u), "e"))
            {
                // rucne doplni vypocet platku k dani
            }
            else
            {
                // For an unknown kind the method warns and returns NIL before any field is
                // written.
                OZT(Core.Functions.Left((string)oDCdruh.Value, 1u) + "/" + Global.Functions.G_POPIS, "Neexistuje v KOEF");
                return __Usual._NIL;
            }

            // When stolicky is positive, both container fees are recomputed from it. Otherwise,
            // and always under korekcia, they keep their form values.
            if (param33 > 0)
            {
                param20 = param33 * param6;
                param19 = param33 * param34;
            }
        }

        param13 = EuroOdsekni(param13);

        // When both pro-rata dates are set, param2 is prorated by day and added to the fee as
        // pokuty; for example, 36.50 over 365 days for 30 days gives 3.00.
        if (__Usual.__InexactNotEquals(oDCalikvod.Value, __Date.NullDate()) && __Usual.__InexactNotEquals(oDCalikvdo.Value, __Date.NullDate()))
        {
            param23 = (int)(oDCalikvdo.Value - oDCalikvod.Value + 1);
            param16 = EuroOdsekni(param2 / dniRoka * param23); param13 = param13 + param16;
        }
        else
        {
            // Proration needs a partial period and no korekcia. Setting ODPADY-MESIACE prorates by
            // month, so 120 / 12 * 4 = 40; otherwise it prorates by day, so 120 / 365 * 73 = 24.
            if (param22 > 0 && param22 < dniRoka && !(bool)oDCkorekcia.Value)
            {
                if (Functions.__StringEquals(Core.Functions.Upper(Global.Functions.G_BYT_DOVOD_OSL), "ODPADY-MESIACE"))
                {
                    param13 = EuroOdsekni(param13 / 12 * param22dni);
                    oDCobdobie.Caption = "Obdobie / Alikv.časť = počet mesiacov " + Str(param22dni, 2);
                }
                else
                {
                    param13 = EuroOdsekni(param13 / dniRoka * param22);
                    oDCobdobie.Caption = "Obdobie / Alikv.časť = počet dní " + Str(param22, 3);
                }
            } else
            {
                // Because && binds tighter than ||, pokuty is zeroed for every "a" row and for "b"
                // rows whose count exceeds 1.
                if (Functions.__StringEquals(Core.Functions.Left((string)oDCdruh.Value, 1u), "a") || Functions.__StringEquals(Core.Functions.Left((string)oDCdruh.Value, 1u), "b") && param7 > 1) { param16 = 0; }
                oDCobdobie.Caption = "Obdobie";
            }
        }
        param21 = param13;

        // Relief depends on weight per unit. For example, 120 kg over 3 units is 40 kg, which is
        // at most 50, so the relief is 4 * 3 = 12; more than 100 kg per unit gives none.
        if (kg > 0)   // kontejner
        {
            if (kg == 0 || param7 == 0) { sadzba_kg = (__Float)0; }
            else if (((__Usual)kg / param7) <= 50) { sadzba_kg = (__Float)(4 * param7); }
            else if (((__Usual)kg / param7) <= 100) { sadzba_kg = (__Float)(1.5 * param7); }
            else if (((__Usual)kg / param7) > 100) sadzba_kg = (__Float)0;
        }

        // udelovanie ulavy v pripade kratsie ako 26 vyvozov kedy je klient prihlaseny
        // 120 l -> 0,5 / 240 -> 0,80
        if (pocvyv > 0 && pocvyv < 26)
        {
            // Each collection missing below 26 earns relief only for 120 and 240 litre bins. For
            // example, 20 collections of a 240 bin give 6 * 0.8 = 4.8.
            if (Functions.__StringEquals(druhnad, "120")) { sadzba_vyv = (__Float)((26 - pocvyv) * 0.5); }
            else if (Functions.__StringEquals(druhnad, "240")) { sadzba_vyv = (__Float)((26 - pocvyv) * 0.8); }
        }
        else
        { 
            sadzba_vyv = (__Float)0; 
        }

        // cysta uľava
        if (sadzba_kg + sadzba_vyv > (__Float)0)
        { param14 = sadzba_kg + sadzba_vyv; }
        else { param14 = 0; }

        // The manual adjustment zvyspok is added to the relief. If the combined amount exceeds the
        // fee in absolute value, it is rejected and the fee is not reduced, though param14 is
        // still written to the relief field.
        zvysp2 = (__Float)(param14 + zvysp);
        if (zvysp2 != (__Float)0)
        {
            if (Abs(zvysp2) > Abs(param13))
            {
                OZT("Chyba " + Core.Functions.AllTrim(Str(oDCRODCIS.Value)), "Zadaná úľava nesmie byť väčšia ako vyrubený poplatok");
                zvysp2 = (__Float)0;
            }
            else { param21 = param13 - zvysp2; }
        }
        // The total due adds both container fees to the reduced fee. param15 and spolu are that
        // total minus the amount already paid, uhrp_dan.
        param35 = EuroOdsekni(param21 + param19 + param20);
        param15 = param35 - param17;
        param18 = param15;
        param18 = EuroOdsekni(param18);
        // With no argument every computed value is written to the form, and uhrpok gets the
        // pro-rata day count. Captions, rate texts and ReadOnly flags set earlier have changed in
        // both cases.
        if (__Usual.__InexactEquals(BezZapisu1, __Usual._NIL))
        {
            oDCsadzba.Value = param5vedla;
            oDCmnozstvo.Value = param6;
            oDCpocet.Value = param7;
            oDCpoceta.Value = param11;
            oDCsadzba1.Value = param12;
            oDCpoplatok.Value = param21;
            oDCpoplnadoba.Value = param19;
            oDCpopluloz.Value = param20;
            oDCstolicky.Value = param33;
            oDClozkokap.Value = param34;
            oDCpovpopl.Value = param13;
            oDCulava.Value = param14;
            oDCzvysp_dan.Value = EuroOdsekni(param15);
            oDCpokuty.Value = param16;
            oDCuhrp_dan.Value = param17;
            oDCspolu.Value = param18;
            oDCP_DAN.Value = EuroOdsekni(param35);
            oDCkg.Value = kg;
            oDCPocetVyvozov.Value = pocvyv;
            oDCzvyspok.Value = zvysp;
            oDCuhrpok.Value = param23;
            return oDCP_DAN.Value;
        }
        else { return EuroOdsekni(param35); }
    }
}
