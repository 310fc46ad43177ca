/*
 * Recomputes this window's tax from eleven rows: a base row in the unsuffixed controls and ten
 * dated periods suffixed 1 to 10. PrepocetDane looks up the rates for the selected description and
 * passes a rate to each row's PrepocetDaneN. Each PrepocetDaneN hands its row's controls to
 * PrepocetRiadku, which computes area times days times rate less the row percentage. PrepocetDane
 * then sums the rows, subtracts the relief and writes the totals back. When the optional bezZapisu
 * argument is passed, results are only returned and the row and total fields are left as they are,
 * except that empty periods are still cleared.
 */
using System;
using XSharp;

public partial class W_Verej : VO.DataWindow
{
    /// <summary>
    /// Returns the tax after relief; fills oDCulava, oDCP_DAN and oDCspolu only when called without
    /// arguments.
    /// </summary>
    [XSharp.Internal.ClipperCallingConventionAttribute(new string[] { "BezZapisu" })]
    public virtual __Usual PrepocetDane(params __Usual[] args)
    {
        __Usual bezZapisu = Parameter(args, 0);
        __Float sadzbaPracovna, sadzbaNedela;

        // AScan gives a 1-based position, or 0 if the description is absent, so a match at
        // position 3 reads element 2 of both parameter arrays.
        uint poradie = XSharp.RT.Functions.AScan(Global.Functions.G_A_POPIS, oDCpopis.Value);
        if (poradie != 0u)
        {
            sadzbaPracovna = (__Float)Global.Functions.G_A_PARAM1[checked((int)poradie) - 1];
            sadzbaNedela = (__Float)Global.Functions.G_A_PARAM2[checked((int)poradie) - 1];
        }
        else
        {
            sadzbaPracovna = (__Float)0;
            sadzbaNedela = (__Float)0;
            // An unknown description is reported through OZT, and calculation continues with zero
            // rates, so every row yields zero tax.
            UTILDZN.Functions.OZT(new __Usual[] { oDCpopis.Value, (__Usual)"Popis sa nenašiel v KOEF" });
        }

        // Pri ZTP sa pouzije sadzba zadana priamo v okne
        if ((bool)oDCztp.Value)
        {
            // Only the working-day rate is replaced; the Sunday rate still comes from the table.
            // Row 0 writes its chosen rate back into oDCSADZBA when saving, so this field is both
            // input and output.
            sadzbaPracovna = (__Float)oDCSADZBA.Value;
        }

        // The base row is always computed, unlike periods 1 to 10, which depend on their dates.
        __Float spolu = (__Float)PrepocetDane0(new __Usual[] { (__Usual)ZvolSadzbu(oDCchkNedela, sadzbaPracovna, sadzbaNedela), bezZapisu });
        spolu += PrepocetObdobia(oDCDATUMOD1, oDCDATUMDO1, oDCchkNedela1, oDCDNI1, oDCVYMERA1, oDCSADZBA1, oDCMA_DAT1, PrepocetDane1, sadzbaPracovna, sadzbaNedela, bezZapisu);
        spolu += PrepocetObdobia(oDCDATUMOD2, oDCDATUMDO2, oDCchkNedela2, oDCDNI2, oDCVYMERA2, oDCSADZBA2, oDCMA_DAT2, PrepocetDane2, sadzbaPracovna, sadzbaNedela, bezZapisu);
        spolu += PrepocetObdobia(oDCDATUMOD3, oDCDATUMDO3, oDCchkNedela3, oDCDNI3, oDCVYMERA3, oDCSADZBA3, oDCMA_DAT3, PrepocetDane3, sadzbaPracovna, sadzbaNedela, bezZapisu);
        spolu += PrepocetObdobia(oDCDATUMOD4, oDCDATUMDO4, oDCchkNedela4, oDCDNI4, oDCVYMERA4, oDCSADZBA4, oDCMA_DAT4, PrepocetDane4, sadzbaPracovna, sadzbaNedela, bezZapisu);
        spolu += PrepocetObdobia(oDCDATUMOD5, oDCDATUMDO5, oDCchkNedela5, oDCDNI5, oDCVYMERA5, oDCSADZBA5, oDCMA_DAT5, PrepocetDane5, sadzbaPracovna, sadzbaNedela, bezZapisu);
        spolu += PrepocetObdobia(oDCDATUMOD6, oDCDATUMDO6, oDCchkNedela6, oDCDNI6, oDCVYMERA6, oDCSADZBA6, oDCMA_DAT6, PrepocetDane6, sadzbaPracovna, sadzbaNedela, bezZapisu);
        spolu += PrepocetObdobia(oDCDATUMOD7, oDCDATUMDO7, oDCchkNedela7, oDCDNI7, oDCVYMERA7, oDCSADZBA7, oDCMA_DAT7, PrepocetDane7, sadzbaPracovna, sadzbaNedela, bezZapisu);
        spolu += PrepocetObdobia(oDCDATUMOD8, oDCDATUMDO8, oDCchkNedela8, oDCDNI8, oDCVYMERA8, oDCSADZBA8, oDCMA_DAT8, PrepocetDane8, sadzbaPracovna, sadzbaNedela, bezZapisu);
        spolu += PrepocetObdobia(oDCDATUMOD9, oDCDATUMDO9, oDCchkNedela9, oDCDNI9, oDCVYMERA9, oDCSADZBA9, oDCMA_DAT9, PrepocetDane9, sadzbaPracovna, sadzbaNedela, bezZapisu);
        spolu += PrepocetObdobia(oDCDATUMOD10, oDCDATUMDO10, oDCchkNedela10, oDCDNI10, oDCVYMERA10, oDCSADZBA10, oDCMA_DAT10, PrepocetDane10, sadzbaPracovna, sadzbaNedela, bezZapisu);

        // A positive oDCperc overrides the relief typed into oDCulava. For example, a total of 250
        // at 4 percent gives 10.00.
        __Float ulava = (__Float)oDCulava.Value;
        if (oDCperc.Value > (__Usual)0)
        {
            ulava = spolu / (__Float)100 * (__Float)oDCperc.Value;
            ulava = (__Float)XSharp.RT.Functions.Round((__Usual)ulava, 2);
        }

        __Float dan = spolu - ulava;
        // Continuing that example, with 100 already paid in oDCuhrp_dan, dan is 240 and the
        // remaining 140 goes to oDCspolu.
        __Float zostatok = (__Float)((__Usual)dan - oDCuhrp_dan.Value);

        if (XSharp.RT.Functions.IsNil(bezZapisu))
        {
            oDCulava.Value = (__Usual)ulava;
            oDCP_DAN.Value = (__Usual)dan;
            oDCspolu.Value = (__Usual)zostatok;
        }
        return (__Usual)dan;
    }

    /// <summary>
    /// Row 0 uses the days from VypocetPoctuDni and always stores its rate, even when it has zero
    /// days.
    /// </summary>
    [XSharp.Internal.ClipperCallingConventionAttribute(new string[] { "pSadzba", "BezZapisu" })]
    public virtual __Usual PrepocetDane0(params __Usual[] args)
    {
        return PrepocetRiadku(args, 0, oDCVYMERA, oDCperc0, oDCSADZBA, oDCDNI, oDCMA_DAT, false, true);
    }

    [XSharp.Internal.ClipperCallingConventionAttribute(new string[] { "pSadzba", "BezZapisu" })]
    public virtual __Usual PrepocetDane1(params __Usual[] args)
    {
        return PrepocetRiadku(args, 1, oDCVYMERA1, oDCperc1, oDCSADZBA1, oDCDNI1, oDCMA_DAT1, false, false);
    }

    [XSharp.Internal.ClipperCallingConventionAttribute(new string[] { "pSadzba", "BezZapisu" })]
    public virtual __Usual PrepocetDane2(params __Usual[] args)
    {
        return PrepocetRiadku(args, 2, oDCVYMERA2, oDCperc2, oDCSADZBA2, oDCDNI2, oDCMA_DAT2, false, false);
    }

    [XSharp.Internal.ClipperCallingConventionAttribute(new string[] { "pSadzba", "BezZapisu" })]
    public virtual __Usual PrepocetDane3(params __Usual[] args)
    {
        return PrepocetRiadku(args, 3, oDCVYMERA3, oDCperc3, oDCSADZBA3, oDCDNI3, oDCMA_DAT3, false, false);
    }

    [XSharp.Internal.ClipperCallingConventionAttribute(new string[] { "pSadzba", "BezZapisu" })]
    public virtual __Usual PrepocetDane4(params __Usual[] args)
    {
        return PrepocetRiadku(args, 4, oDCVYMERA4, oDCperc4, oDCSADZBA4, oDCDNI4, oDCMA_DAT4, false, false);
    }

    [XSharp.Internal.ClipperCallingConventionAttribute(new string[] { "pSadzba", "BezZapisu" })]
    public virtual __Usual PrepocetDane5(params __Usual[] args)
    {
        // Rows 5 to 10 take the day count typed into their DNI field when ZTP is checked, instead
        // of computing it.
        return PrepocetRiadku(args, 5, oDCVYMERA5, oDCperc5, oDCSADZBA5, oDCDNI5, oDCMA_DAT5, true, false);
    }

    [XSharp.Internal.ClipperCallingConventionAttribute(new string[] { "pSadzba", "BezZapisu" })]
    public virtual __Usual PrepocetDane6(params __Usual[] args)
    {
        return PrepocetRiadku(args, 6, oDCVYMERA6, oDCperc6, oDCSADZBA6, oDCDNI6, oDCMA_DAT6, true, false);
    }

    [XSharp.Internal.ClipperCallingConventionAttribute(new string[] { "pSadzba", "BezZapisu" })]
    public virtual __Usual PrepocetDane7(params __Usual[] args)
    {
        return PrepocetRiadku(args, 7, oDCVYMERA7, oDCperc7, oDCSADZBA7, oDCDNI7, oDCMA_DAT7, true, false);
    }

    [XSharp.Internal.ClipperCallingConventionAttribute(new string[] { "pSadzba", "BezZapisu" })]
    public virtual __Usual PrepocetDane8(params __Usual[] args)
    {
        return PrepocetRiadku(args, 8, oDCVYMERA8, oDCperc8, oDCSADZBA8, oDCDNI8, oDCMA_DAT8, true, false);
    }

    [XSharp.Internal.ClipperCallingConventionAttribute(new string[] { "pSadzba", "BezZapisu" })]
    public virtual __Usual PrepocetDane9(params __Usual[] args)
    {
        return PrepocetRiadku(args, 9, oDCVYMERA9, oDCperc9, oDCSADZBA9, oDCDNI9, oDCMA_DAT9, true, false);
    }

    [XSharp.Internal.ClipperCallingConventionAttribute(new string[] { "pSadzba", "BezZapisu" })]
    public virtual __Usual PrepocetDane10(params __Usual[] args)
    {
        return PrepocetRiadku(args, 10, oDCVYMERA10, oDCperc10, oDCSADZBA10, oDCDNI10, oDCMA_DAT10, true, false);
    }

    /// <summary>
    /// Missing trailing arguments, or a null array, read as NIL, which the callers treat as "write
    /// results to the controls".
    /// </summary>
    private static __Usual Parameter(__Usual[] args, int index)
    {
        return args != null && args.Length > index ? args[index] : __Usual._NIL;
    }

    /// <summary>
    /// A checked Sunday box selects the Sunday rate for that row.
    /// </summary>
    private static __Float ZvolSadzbu(VO.Control chkNedela, __Float sadzbaPracovna, __Float sadzbaNedela)
    {
        return (bool)chkNedela.Value ? sadzbaNedela : sadzbaPracovna;
    }

    // Obdobie sa pocita len ak ma vyplneny datum od aj do, inak sa jeho polia vynuluju
    private __Float PrepocetObdobia(VO.Control datumOd, VO.Control datumDo, VO.Control chkNedela,
        VO.Control dni, VO.Control vymera, VO.Control sadzba, VO.Control maDat,
        Func<__Usual[], __Usual> prepocet, __Float sadzbaPracovna, __Float sadzbaNedela, __Usual bezZapisu)
    {
        // If either date is empty, the row's delegate is not called, and the period's day, area,
        // rate and amount fields are set to zero.
        if (!XSharp.RT.Functions.Empty(datumOd.Value) && !XSharp.RT.Functions.Empty(datumDo.Value))
        {
            __Float zvolenaSadzba = ZvolSadzbu(chkNedela, sadzbaPracovna, sadzbaNedela);
            return (__Float)prepocet(new __Usual[] { (__Usual)zvolenaSadzba, bezZapisu });
        }

        // This clearing runs whether or not bezZapisu was passed.
        dni.Value = (__Usual)0;
        vymera.Value = (__Usual)0;
        sadzba.Value = (__Usual)0;
        maDat.Value = (__Usual)0;
        return (__Float)0;
    }

    /// <summary>
    /// Shared by all eleven rows. dniPodlaZtp allows the manual day count under ZTP, and sadzbaVzdy
    /// stores the rate even for zero days.
    /// </summary>
    private __Usual PrepocetRiadku(__Usual[] args, int obdobie, VO.Control vymera, VO.Control perc,
        VO.Control sadzbaPole, VO.Control dni, VO.Control maDat, bool dniPodlaZtp, bool sadzbaVzdy)
    {
        __Usual sadzba = Parameter(args, 0);
        __Usual bezZapisu = Parameter(args, 1);

        int pocetDni;
        if (dniPodlaZtp && (bool)oDCztp.Value)
        {
            pocetDni = (int)dni.Value;
        }
        else
        {
            pocetDni = (int)VypocetPoctuDni(new __Usual[] { (__Usual)obdobie });
        }

        // For example, an area of 2, 10 days and a rate of 1.5 give 30 before EuroOdsekni; a row
        // percentage of 10 then subtracts a discount of 3.
        __Float dan = (__Float)UTILDZN.Functions.EuroOdsekni(new __Usual[] { vymera.Value * (__Usual)pocetDni * sadzba });
        if (perc.Value > (__Usual)0)
        {
            __Float zlava = (__Float)UTILDZN.Functions.EuroOdsekni(new __Usual[] { (__Usual)(dan / (__Float)100 * (__Float)perc.Value) });
            dan -= zlava;
        }

        if (XSharp.RT.Functions.IsNil(bezZapisu))
        {
            // Periods with no days show a zero rate, so the rate field never shows a rate that
            // produced no tax.
            if (sadzbaVzdy || pocetDni > 0)
            {
                sadzbaPole.Value = sadzba;
            }
            else
            {
                sadzbaPole.Value = (__Usual)0;
            }
            dni.Value = (__Usual)pocetDni;
            maDat.Value = (__Usual)dan;
        }
        return (__Usual)dan;
    }
}
