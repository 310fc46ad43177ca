/*
 * Recalculates a waste fee for the record shown in the window, in a 2023 and a 2024 variant that
 * share one flow. Each reads quantities, dates, relief and the settled amount from the window's
 * controls. Each looks up the category code, base amount and container defaults for position poz
 * in the G_A_* global arrays. It then branches on the category: "z1" keeps the entered amount, "a"
 * and "b" prorate a fixed daily rate and add weight surcharges or discounts, and "c" prorates the
 * base by days and multiplies it by a count. The relief is then deducted and the difference to the
 * settled amount worked out. With no first argument the results are written back to the controls;
 * otherwise no control changes and only the amount is returned.
 */
using XSharp;
using VO;
using XRt = XSharp.RT.Functions;
using XCore = XSharp.Core.Functions;

public partial class W_OdpadyDratadex : DataWindow
{
    /// <summary>
    /// Takes an optional first argument, where any non-NIL value suppresses writing to the
    /// controls, and poz, a one-based position that is used as poz - 1 to index the G_A_* arrays.
    /// Returns the fee after relief, passed through EuroOdsekni.
    /// </summary>
    public virtual __Usual prepocetDaneDratadex2023(params __Usual[] args)
    {
        // Missing arguments become NIL, so a call with no arguments takes the write-back path,
        // while poz is used unconditionally by the array lookups below.
        int pocetArg = args != null ? args.Length : 0;
        __Usual bezZapisu = pocetArg >= 1 ? args[0] : __Usual._NIL;
        __Usual poz = pocetArg >= 2 ? args[1] : __Usual._NIL;

        int d1 = (int)Quantity.Value;
        int d2 = (int)oDCstolicky.Value;
        string skat = (string)oDCtyp_odpad.Value;
        __Float sadzba = (__Float)Rate.Value;
        int pocetNadob;
        // An empty container count is treated as 0; category "a" later raises it to 1 and "b"
        // overrides it with 1.
        if (XRt.Empty(oDCPocetNadob.Value))
            pocetNadob = 0;
        else
            pocetNadob = (int)oDCPocetNadob.Value;
        __Float kg = (__Float)oDCpocet25.Value;
        int osob = (int)oDCpoc_nadob.Value;
        __Float ds = (__Float)oDCulava.Value;
        __Float zvysp_dan = (__Float)IncreasedTax.Value;
        __Float uhrp_dan = (__Float)SettledTax.Value;
        __Float p_dan = (__Float)TaxAmount.Value;
        __Date dDo = (__Date)ToDate.Value;
        __Date dOd = (__Date)FromDate.Value;

        // Inclusive day count of the year G_ROK, 365 or 366 in a leap year, built from
        // day.month.year strings passed to CToD.
        int delka_roka = (XRt.CToD("31.12." + Global.Functions.G_ROK) - XRt.CToD("01.01." + Global.Functions.G_ROK)) + 1; //delka roka
        // Inclusive length of the period, e.g. 1.1. to 31.3. of a non-leap year gives 89 + 1 = 90;
        // comparing it with delka_roka tells a full year from a part year.
        int delka = (dDo - dOd) + 1; //delka obdobia

        // The category code is lowercased so the branch tests below match in any case; apart from
        // "z1", only its first letter selects the branch.
        string mPrestrzMnozstvo = XCore.Lower((string)Global.Functions.G_A_DRUH[(int)poz - 1]);
        __Float zaklad = (__Float)Global.Functions.G_A_ZAKL[(int)poz - 1];

        // Zero in the container-type or volume control falls back to this position's defaults; d1
        // later selects the weight thresholds in category "c".
        if (d2 == 0)
            d2 = (int)Global.Functions.G_A_PARAM2[(int)poz - 1]; //typ nadoby - nastavenie default hodnoty
        if (d1 == 0)
            d1 = (int)Global.Functions.G_A_PARAM1[(int)poz - 1]; //ak je V_ZAKL==0 --> nastavenie default objemu

        // poplatok holds the base fee, poplatok2 a discount subtracted from it and pol a surcharge
        // added; each is written to its own control at the end.
        __Float poplatok;
        __Float poplatok2 = 0;
        __Float pol = 0;
        __Float pocet;
        __Float cislo;

        if (XRt.__StringEquals(mPrestrzMnozstvo, "z1"))
        {
            // TaxAmount has the relief deducted, so it is added back before the relief step below.
            p_dan += ds;
            // The fee is taken as entered, so no base, discount or surcharge is derived and
            // poplatok2 and pol stay 0.
            poplatok = p_dan;
        }
        else if (XRt.__StringEquals(XCore.Left(mPrestrzMnozstvo, 1), "a"))
        {
            // pocetNadob defaults to 1, so kg / pocetNadob below never divides by zero.
            if (pocetNadob == 0)
                pocetNadob = 1;
            // The Rate control value read above is replaced by a fixed daily rate, while a
            // full-year period uses zaklad instead. Example: 90 days with pocetNadob 2 gives
            // 0.082192 * 90 * 2 = 14.79456.
            sadzba = 0.082192;
            if (delka == delka_roka)
                poplatok = zaklad * pocetNadob;
            else
                poplatok = sadzba * delka * pocetNadob;
            // pocet is the weight per unit of pocetNadob; the bands below compare it, and each
            // resulting amount scales by pocetNadob.
            if (pocetNadob > 0)
                pocet = kg / pocetNadob;
            else
                pocet = 0;
            if (kg > 0)
            {
                if (pocet > 250)
                {
                    cislo = pocet - 250;
                    // The quotient is formatted with three decimals, and a hit on ",001" to ",009"
                    // marks a small fraction that the two-decimal check would hide, so it rounds
                    // up. A quotient showing ",00" at two decimals is charged exactly, and
                    // anything else rounds up to the next 25 step. Example with pocetNadob 1:
                    // pocet 300 gives cislo 50, "2,00", pol 12 + 8 = 20; pocet 260 gives 0.4,
                    // "0,40", pol 12 + 4 = 16. The patterns assume Str writes a comma as decimal
                    // separator.
                    string tisiciny = XRt.Str(cislo / 25, 5, 3);
                    bool nenuloveTisiciny = false;
                    for (int i = 1; i <= 9; i++)
                    {
                        if (XCore.At(",00" + i, tisiciny) != 0)
                            nenuloveTisiciny = true;
                    }
                    if (nenuloveTisiciny)
                        pol = (__Float)(12 * pocetNadob + (XRt.Integer(cislo / 25) + 1) * 4 * pocetNadob);
                    else if (XCore.At(",00", XRt.Str(cislo / 25, 4, 2)) != 0)
                        pol = 12 * pocetNadob + cislo / 25 * 4 * pocetNadob;
                    else
                        pol = (__Float)(12 * pocetNadob + (XRt.Integer(cislo / 25) + 1) * 4 * pocetNadob);
                }
                else if (pocet > 225)
                {
                    // From 225 up to 250 the surcharge is 12 per unit; the next two 25-wide bands
                    // step down to 8 and 4, and none of these bands gives a discount.
                    pol = pocetNadob * 12;
                }
                else if (pocet > 200)
                {
                    pol = pocetNadob * 8;
                }
                else if (pocet > 175)
                {
                    pol = pocetNadob * 4;
                }
                else if (pocet <= 100)
                {
                    // At or below 100 the discount poplatok2 is 6 per unit, falling to 4 and 2 in
                    // the next 25-wide bands and to 0 from 150 to 175. Example: pocet 110 with
                    // pocetNadob 3 gives 12.
                    poplatok2 = pocetNadob * 6;
                }
                else if (pocet <= 125)
                {
                    poplatok2 = pocetNadob * 4;
                }
                else if (pocet <= 150)
                {
                    poplatok2 = pocetNadob * 2;
                }
                else if (pocet <= 175)
                {
                    poplatok2 = 0;
                }
                else
                {
                    poplatok2 = 0;
                    pol = 0;
                }
            }
            else
            {
                // With no weight entered only the base fee applies.
                poplatok2 = 0;
                pol = 0;
            }
            // Base, discount and surcharge are combined first, and EuroOdsekni is applied to the
            // sum.
            p_dan = (__Float)Utilities.Functions.EuroOdsekni(poplatok - poplatok2 + pol);
        }
        else if (XRt.__StringEquals(XCore.Left(mPrestrzMnozstvo, 1), "b"))
        {
            // Category "b" has its own daily rate for part-year periods, with the same
            // full-year/part-year split as "a".
            sadzba = 0.08768;

            // The control's count is ignored here, and this 1 is what gets written back to
            // oDCPocetNadob.
            pocetNadob = 1;

            if (delka == delka_roka)
                poplatok = zaklad * pocetNadob;
            else
                poplatok = sadzba * delka * pocetNadob;

            pocet = kg / pocetNadob;
            if (kg > 0)
            {
                if (pocet > 250)
                {
                    // With pocetNadob at 1, cislo is the weight above 250. There is no
                    // three-decimal check: only a quotient showing ",00" at two decimals is
                    // charged exactly, and otherwise started 25 kg steps round up. Example: kg 310
                    // gives 2.4, "2,40", pol 12 + 3 * 4 = 24.
                    cislo = kg - 250 * pocetNadob;
                    if (XCore.At(",00", XRt.Str(cislo / 25, 4, 2)) != 0)
                        pol = 12 + cislo / 25 * 4;
                    else
                        pol = (__Float)(12 + (XRt.Integer(cislo / 25) + 1) * 4 * pocetNadob);
                }
                else if (pocet > 225)
                {
                    pol = pocetNadob * 12;
                }
                else if (pocet > 200)
                {
                    pol = pocetNadob * 8;
                }
                else if (pocet > 175)
                {
                    pol = pocetNadob * 4;
                }
                else
                {
                    // Category "b" has no weight discount, so at or below 175 only the base fee
                    // applies.
                    poplatok2 = 0;
                    pol = 0;
                }
            }
            else
            {
                poplatok2 = 0;
                pol = 0;
            }

            p_dan = (__Float)Utilities.Functions.EuroOdsekni(poplatok - poplatok2 + pol);
        }
        else if (XRt.__StringEquals(XCore.Left(mPrestrzMnozstvo, 1), "c"))
        {
            poplatok2 = 0;
            pol = 0;
            // Category "c" prorates zaklad itself by days rather than using a daily rate. Example:
            // zaklad 60 over 90 of 365 days gives 60 / 365 * 90, about 14.79.
            if (delka == delka_roka)
                poplatok = zaklad;
            else
                poplatok = zaklad / delka_roka * delka;

            if (kg > 0)
            {
                pocet = kg;
                // The free weight depends on the volume d1: 175 for 120, 760 for 240 and 3295 for
                // 1100. Each started 25 above it adds 4, rounded as in "b", and any other volume
                // gets no surcharge. Example: d1 120 and kg 190 give 15 over, 0.6, pol 4.
                if (d1 == 120)
                {
                    if (pocet > 175)
                    {
                        cislo = pocet - 175;
                        if (XCore.At(",00", XRt.Str(cislo / 25, 4, 2)) != 0)
                            pol = cislo / 25 * 4;
                        else
                            pol = (__Float)((XRt.Integer(cislo / 25) + 1) * 4);
                    }
                    else
                    {
                        poplatok2 = 0;
                        pol = 0;
                    }
                }
                else if (d1 == 240)
                {
                    if (pocet > 760)
                    {
                        cislo = pocet - 760;
                        if (XCore.At(",00", XRt.Str(cislo / 25, 4, 2)) != 0)
                            pol = cislo / 25 * 4;
                        else
                            pol = (__Float)((XRt.Integer(cislo / 25) + 1) * 4);
                    }
                    else
                    {
                        poplatok2 = 0;
                        pol = 0;
                    }
                }
                else if (d1 == 1100)
                {
                    if (pocet > 3295)
                    {
                        cislo = pocet - 3295;
                        if (XCore.At(",00", XRt.Str(cislo / 25, 4, 2)) != 0)
                            pol = cislo / 25 * 4;
                        else
                            pol = (__Float)((XRt.Integer(cislo / 25) + 1) * 4);
                    }
                    else
                    {
                        poplatok2 = 0;
                        pol = 0;
                    }
                }
            }
            else
            {
                poplatok2 = 0;
                pol = 0;
            }

            // The prorated base is multiplied by osob, read from oDCpoc_nadob, and the surcharge
            // is added once, so the written poplatok already contains pol.
            poplatok *= osob;
            poplatok += pol;

            p_dan = (__Float)Utilities.Functions.EuroOdsekni(poplatok);
        }
        else
        {
            // An unknown category zeroes every amount, and a nonzero relief then fails the size
            // check below and is cleared.
            poplatok2 = 0;
            pol = 0;
            poplatok = 0;
            p_dan = 0;
            Utilities.Functions.OZT("Chyba", "Neznámy druh " + mPrestrzMnozstvo);
        }

        if (ds != 0) //uľavy
        {
            // A relief larger in magnitude than the fee is rejected with a message and reset to 0,
            // and that 0 is written back to oDCulava. Otherwise it reduces the fee, which for "z1"
            // undoes the add-back above.
            if (XRt.Abs(ds) > XRt.Abs(p_dan))
            {
                Utilities.Functions.OZT("Chyba", "Zadaná úľava nesmie byť väčšia ako vyrubený poplatok");
                ds = 0;
            }
            else
            {
                p_dan -= ds;
            }
        }

        // zvysp_dan is what remains after the settled amount and goes negative when more was
        // settled than assessed. Example: fee 30 with 20 settled leaves 10.
        zvysp_dan = p_dan - uhrp_dan;

        // A NIL first argument means write back: the input controls are refreshed with the values
        // actually used, including the defaults filled in above, and Rate receives zaklad rather
        // than the daily rate.
        if (XRt.IsNil(bezZapisu))
        {
            oDCpocet.Value = delka;
            oDCPocetNadob.Value = pocetNadob;
            oDCpoc_nadob.Value = osob;
            oDCtyp_odpad.Value = skat;
            Rate.Value = zaklad;
            Quantity.Value = d1;
            oDCPocetNadob.Value = pocetNadob;
            oDCpoplatok.Value = poplatok;
            oDCpoplatok1.Value = poplatok2;
            oDCpoplatok2.Value = pol;
            oDCstolicky.Value = d2;
            oDCulava.Value = ds;
            IncreasedTax.Value = Utilities.Functions.EuroOdsekni(zvysp_dan);
            SettledTax.Value = uhrp_dan;
            TaxAmount.Value = Utilities.Functions.EuroOdsekni(p_dan);
            oDCpocet25.Value = Utilities.Functions.EuroOdsekni(kg);
            // Returns the value just stored in TaxAmount.
            return TaxAmount.Value;
        }
        else
        {
            // With a non-NIL first argument no control is changed and only the amount is returned.
            return Utilities.Functions.EuroOdsekni(p_dan);
        }
    }

    /// <summary>
    /// This follows the same contract as prepocetDaneDratadex2023, but the weight surcharge uses
    /// 2024 bands for categories "a" and "b".
    /// </summary>
    public virtual __Usual prepocetDaneDratadex2024(params __Usual[] args)
    {
        int pocetArg = args != null ? args.Length : 0;
        __Usual bezZapisu = pocetArg >= 1 ? args[0] : __Usual._NIL;
        __Usual poz = pocetArg >= 2 ? args[1] : __Usual._NIL;

        int d1 = (int)Quantity.Value;
        int d2 = (int)oDCstolicky.Value;
        string skat = (string)oDCtyp_odpad.Value;
        __Float sadzba = (__Float)Rate.Value;
        int pocetNadob;
        if (XRt.Empty(oDCPocetNadob.Value))
            pocetNadob = 0;
        else
            pocetNadob = (int)oDCPocetNadob.Value;
        __Float kg = (__Float)oDCpocet25.Value;
        int osob = (int)oDCpoc_nadob.Value;
        __Float ds = (__Float)oDCulava.Value;
        __Float zvysp_dan = (__Float)IncreasedTax.Value;
        __Float uhrp_dan = (__Float)SettledTax.Value;
        __Float p_dan = (__Float)TaxAmount.Value;
        __Date dDo = (__Date)ToDate.Value;
        __Date dOd = (__Date)FromDate.Value;

        int delka_roka = (XRt.CToD("31.12." + Global.Functions.G_ROK) - XRt.CToD("01.01." + Global.Functions.G_ROK)) + 1; //delka roka
        int delka = (dDo - dOd) + 1; //delka obdobia

        string mPrestrzMnozstvo = XCore.Lower((string)Global.Functions.G_A_DRUH[(int)poz - 1]);
        __Float zaklad = (__Float)Global.Functions.G_A_ZAKL[(int)poz - 1];

        if (d2 == 0)
            d2 = (int)Global.Functions.G_A_PARAM2[(int)poz - 1]; //typ nadoby - nastavenie default hodnoty
        if (d1 == 0)
            d1 = (int)Global.Functions.G_A_PARAM1[(int)poz - 1]; //ak je V_ZAKL==0 --> nastavenie default objemu

        // plat2 takes the place of pol from the 2023 method and is written to oDCpoplatok2.
        __Float poplatok;
        __Float poplatok2 = 0;
        __Float plat2 = 0;
        __Float pocet;
        __Float cislo;
        __Float koef;
        __Float naOsobu = 0;
        int d3;
        string strPdf = "";

        if (XRt.__StringEquals(mPrestrzMnozstvo, "z1"))
        {
            // TaxAmount has the relief deducted, so it is added back before the relief step below.
            p_dan += ds;
            poplatok = p_dan;
        }
        else if (XRt.__StringEquals(XCore.Left(mPrestrzMnozstvo, 1), "a"))
        {
            // As in 2023, pocetNadob defaults to 1 and the same daily rate prorates part-year
            // periods.
            if (pocetNadob == 0)
                pocetNadob = 1;
            sadzba = 0.082192;
            if (delka == delka_roka)
                poplatok = zaklad * pocetNadob;
            else
                poplatok = sadzba * delka * pocetNadob;
            if (pocetNadob > 0)
                pocet = kg / pocetNadob;
            else
                pocet = 0;
            if (kg > 0)
            {
                // Above 175 per unit, the excess is taken over the total weight, kg - 175 *
                // pocetNadob, and charged at 3 for each IntHore of tenths of it. Example:
                // pocetNadob 2 and kg 400 give pocet 200, cislo 50, koef 5, plat2 = 3 *
                // IntHore(5).
                if (pocet > 175)
                {
                    cislo = kg - 175 * pocetNadob;
                    koef = cislo / 10;

                    d3 = (int)Utilities.Functions.IntHore(koef);
                    plat2 = d3 * 3;
                    strPdf = XCore.AllTrim(XRt.Str(oDCRODCIS.Value)) + "\r\n\r\n";
                    strPdf += "kg za 2023:" + XCore.AllTrim(XRt.Str(kg)) + "\r\n";
                    strPdf += "lsuma_kg_nad_175_celkom :" + XCore.AllTrim(XRt.Str(cislo)) + "\r\n";
                    strPdf += "lsuma_kg_nad_175_na_osobu:" + XCore.AllTrim(XRt.Str(naOsobu)) + "\r\n";
                    strPdf += "koeficient:" + XRt.Str(koef, 10, 4) + "\r\n";
                    strPdf += "int koeficient:" + XCore.AllTrim(XRt.Str(d3)) + "\r\n";
                    strPdf += "doplatok na osobu:" + XCore.AllTrim(XRt.Str(d3 * 3)) + "\r\n";
                    strPdf += "doplatok na " + XCore.AllTrim(XRt.Str(pocetNadob)) + " osoby:" + XCore.AllTrim(XRt.Str(plat2)) + "\r\n";
                }
                // The discount test runs whatever the surcharge outcome, and only at or below 100
                // per unit does it give 4 per unit, with no further graded bands.
                if (pocet <= 100)
                    poplatok2 = 4 * pocetNadob;
                else
                    poplatok2 = 0;
            }
            else
            {
                poplatok2 = 0;
                plat2 = 0;
            }
            p_dan = (__Float)Utilities.Functions.EuroOdsekni(poplatok - poplatok2 + plat2);
        }
        else if (XRt.__StringEquals(XCore.Left(mPrestrzMnozstvo, 1), "b"))
        {
            sadzba = 0.08768;
            // Category "b" again fixes pocetNadob at 1, so pocet equals kg.
            pocetNadob = 1;
            if (delka == delka_roka)
                poplatok = zaklad * pocetNadob;
            else
                poplatok = sadzba * delka * pocetNadob;
            pocet = kg / pocetNadob;
            if (kg > 0)
            {
                // Same 10 kg step rule as category "a". Example: kg 180 gives cislo 5, koef 0.5,
                // plat2 = 3 * IntHore(0.5).
                if (pocet > 175)
                {
                    cislo = kg - 175 * pocetNadob;
                    koef = cislo / 10;
                    d3 = (int)Utilities.Functions.IntHore(koef);
                    plat2 = d3 * 3;
                }
                else
                {
                    poplatok2 = 0;
                }
                // Here the else branch clears plat2 only for weights from 100 to 175 kg, so a
                // surcharge worked out above 175 kg is kept.
                if (pocet <= 100)
                {
                    // At or below 100 the discount is 4, and since pocet is then not above 175,
                    // plat2 is still 0.
                    poplatok2 = 4 * pocetNadob;
                }
                else if (pocet <= 175)
                {
                    poplatok2 = 0;
                    plat2 = 0;
                }
            }
            else
            {
                poplatok2 = 0;
                plat2 = 0;
            }
            p_dan = (__Float)Utilities.Functions.EuroOdsekni(poplatok - poplatok2 + plat2);
        }
        else if (XRt.__StringEquals(XCore.Left(mPrestrzMnozstvo, 1), "c"))
        {
            // Category "c" matches the 2023 method: day-prorated zaklad times osob, plus a
            // volume-based surcharge.
            poplatok2 = 0;
            plat2 = 0;
            if (delka == delka_roka)
                poplatok = zaklad;
            else
                poplatok = zaklad / delka_roka * delka;
            if (kg > 0)
            {
                pocet = kg;
                if (d1 == 120)
                {
                    if (pocet > 175)
                    {
                        cislo = pocet - 175;
                        if (XCore.At(",00", XRt.Str(cislo / 25, 4, 2)) != 0)
                            plat2 = cislo / 25 * 4;
                        else
                            plat2 = (__Float)((XRt.Integer(cislo / 25) + 1) * 4);
                    }
                    else
                    {
                        poplatok2 = 0;
                        plat2 = 0;
                    }
                }
                else if (d1 == 240)
                {
                    if (pocet > 760)
                    {
                        cislo = pocet - 760;
                        if (XCore.At(",00", XRt.Str(cislo / 25, 4, 2)) != 0)
                            plat2 = cislo / 25 * 4;
                        else
                            plat2 = (__Float)((XRt.Integer(cislo / 25) + 1) * 4);
                    }
                    else
                    {
                        poplatok2 = 0;
                        plat2 = 0;
                    }
                }
                else if (d1 == 1100)
                {
                    if (pocet > 3295)
                    {
                        cislo = pocet - 3295;
                        if (XCore.At(",00", XRt.Str(cislo / 25, 4, 2)) != 0)
                            plat2 = cislo / 25 * 4;
                        else
                            plat2 = (__Float)((XRt.Integer(cislo / 25) + 1) * 4);
                    }
                    else
                    {
                        poplatok2 = 0;
                        plat2 = 0;
                    }
                }
            }
            else
            {
                poplatok2 = 0;
                plat2 = 0;
            }
            poplatok *= osob;
            poplatok += plat2;
            p_dan = (__Float)Utilities.Functions.EuroOdsekni(poplatok);
        }
        else
        {
            poplatok2 = 0;
            plat2 = 0;
            poplatok = 0;
            p_dan = 0;
            Utilities.Functions.OZT("Chyba", "Neznámy druh " + mPrestrzMnozstvo);
        }
        // Relief, the settled difference and write-back follow the 2023 method step for step.
        if (ds != 0) //uľavy
        {
            if (XRt.Abs(ds) > XRt.Abs(p_dan))
            {
                Utilities.Functions.OZT("Chyba", "Zadaná úľava nesmie byť väčšia ako vyrubený poplatok");
                ds = 0;
            }
            else
            {
                p_dan -= ds;
            }
        }
        zvysp_dan = p_dan - uhrp_dan;
        // oDCPocetNadob receives the defaulted count, so a blank count is saved as 1 for "a" and
        // "b".
        if (XRt.IsNil(bezZapisu))
        {
            oDCpocet.Value = delka;
            oDCPocetNadob.Value = pocetNadob;
            oDCpoc_nadob.Value = osob;
            oDCtyp_odpad.Value = skat;
            Rate.Value = zaklad;
            Quantity.Value = d1;
            oDCPocetNadob.Value = pocetNadob;
            oDCpoplatok.Value = poplatok;
            oDCpoplatok1.Value = poplatok2;
            oDCpoplatok2.Value = plat2;
            oDCstolicky.Value = d2;
            oDCulava.Value = ds;
            IncreasedTax.Value = Utilities.Functions.EuroOdsekni(zvysp_dan);
            SettledTax.Value = uhrp_dan;
            TaxAmount.Value = Utilities.Functions.EuroOdsekni(p_dan);
            oDCpocet25.Value = Utilities.Functions.EuroOdsekni(kg);
            return TaxAmount.Value;
        }
        else
        {
            // Without write-back only the amount is returned.
            return Utilities.Functions.EuroOdsekni(p_dan);
        }
    }
}
