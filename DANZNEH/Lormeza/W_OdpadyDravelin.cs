/*
 * Sets up and runs a data-entry window that computes a fee for one row from form controls and the
 * global per-row tables in G. PostInit picks a mode from its fourth argument: without it the
 * window keeps a browser style and Z_UPDATEMENU, and with it the window becomes an edit form
 * captioned "[Odpady-oprava]". PrepocetDane finds the row of oDCtyp_odpad.Value in G.G_A_POPIS and
 * passes that 1-based position to one of three calculation methods, chosen by G.G_VERSION. Each
 * calculation prorates a base fee by days, adds a surcharge, subtracts a relief and, unless told
 * not to, writes every result back into the controls. PreValidate shows or hides the relief
 * controls and, in the edit form, runs that recalculation and sets BolaZmena.
 */
using XSharp;
using VO;
using RT = XSharp.RT.Functions;
using Core = XSharp.Core.Functions;
using G = Global.Functions;
using Util = Utilities.Functions;

public partial class W_OdpadyDravelin : DataWindow
{
    public override __Usual PostInit(params __Usual[] args)
    {
        // A null args array counts as no arguments, so every optional argument below falls back to
        // NIL.
        int count = args != null ? args.Length : 0;
        __Usual uExtra = count >= 4 ? args[3] : __Usual._NIL;

        // A missing fourth argument and an explicit NIL both select the browser mode.
        if (__Usual.__InexactEquals(uExtra, __Usual._NIL))
        {
            RT.Send(Browser, "SetStandardStyle", 0);
            this.Menu = new Z_UPDATEMENU();
        }
        else
        {
            // Pozadie okna
            this.Background = new Brush(new Color(190, 190, 190));

            // The fourth argument is kept in oAktBrowser. The caption set just below is the exact
            // text PreValidate compares to decide whether to recalculate.
            oAktBrowser = __Usual.ToObject(uExtra);
            this.ViewAs(FieldSymbols._formview);
            this.Menu = new UHRMENU();
            this.Caption = "[Odpady-oprava]";
            // NaplnOdpady runs before oDCulava and oDCperc are tested below, so any values it
            // places in them affect which controls are shown.
            NaplnOdpady();

            btnCoefficient.Hide();
            // The relief controls appear only when an amount or a percentage is nonzero. In that
            // case txtTax becomes read-only and the cancel button is hidden; otherwise that button
            // is shown instead.
            if (__Usual.__InexactNotEquals(oDCulava.Value, 0) || __Usual.__InexactNotEquals(oDCperc.Value, 0))
            {
                oDCulava.Show();
                oDCdatstorno.Show();
                oDCperc.Show();
                oDCtxtperc.Show();
                oDCFixedText22.Show();
                oDCFixedText24.Show();
                txtTax.ReadOnly = true;
                oDCulava.ReadOnly = false;
                oDCdatstorno.ReadOnly = false;
                oCCbtnstorno.Hide();
            }
            else
            {
                oDCulava.Hide();
                oDCdatstorno.Hide();
                oDCperc.Hide();
                oDCtxtperc.Hide();
                oDCFixedText22.Hide();
                oDCFixedText24.Hide();
                oCCbtnstorno.Show();
            }
        }

        return __Usual._NIL;
    }

    public virtual __Usual PrepocetDane(params __Usual[] args)
    {
        // Any non-NIL first argument is passed on as BezZapisu and stops the calculation from
        // writing to the controls.
        __Usual BezZapisu = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;

        // AScan gives a 1-based position, or 0 when the value is absent. The calculations index
        // the G tables with this position minus one.
        uint n = RT.AScan(G.G_A_POPIS, oDCtyp_odpad.Value);
        // When the type is empty or absent, -1 is returned after the message and no control is
        // changed.
        if (RT.Empty(oDCtyp_odpad.Value) || n == 0)
        {
            Util.OZT(oDCtyp_odpad.Value, "Nenašiel sa v číselníku");
            return -1;
        }

        __Float result;
        // The version must match one of three exact strings. Any other value only shows a message
        // and returns 0.
        if (RT.__StringEquals(G.G_VERSION, "Dravelin"))
        {
            result = (__Float)prepocetDaneDravelin(BezZapisu, n);
        }
        else if (RT.__StringEquals(G.G_VERSION, "Malé Leváre"))
        {
            result = (__Float)prepocetDaneEvlaDor(BezZapisu, n);
        }
        else if (RT.__StringEquals(G.G_VERSION, "Šaštín-Stráže"))
        {
            result = (__Float)prepocetDaneDraroTor(BezZapisu, n);
        }
        else
        {
            Util.OZT("Chyba", "PrepocetDane - nezapojená verzia");
            result = (__Float)0;
        }
        return result;
    }

    /// <summary>
    /// This body matches prepocetDaneDraroTor and prepocetDaneDravelin line for line. A rule
    /// changed in one is not picked up by the others.
    /// </summary>
    public virtual __Usual prepocetDaneEvlaDor(params __Usual[] args)
    {
        int count = args != null ? args.Length : 0;
        __Usual BezZapisu = count >= 1 ? args[0] : __Usual._NIL;
        __Usual poz = count >= 2 ? args[1] : __Usual._NIL;

        // These are starting values only. mnoz and sadzba are always replaced from the tables at
        // poz, while cennik and pocet are replaced only when their controls hold 0.
        int mnoz = (int)txtQuantity.Value;
        int cennik = (int)oDCstolicky.Value;
        string typ_odpadu = (string)oDCtyp_odpad.Value;
        __Float sadzba = (__Float)txtRate.Value;
        int pocet = (int)oDCPocetNadob.Value;
        int eurkc = (int)oDCpoc_nadob.Value;
        __Float ULAVA = (__Float)oDCulava.Value;
        int perc = (int)oDCperc.Value; //percento úľavy
        int perc30 = (int)oDCperc30.Value; //percento prirážky
        __Float Prirazka = (__Float)txtSurcharge.Value;
        __Float Dan = (__Float)txtIncreasedTax.Value;
        __Float d3 = (__Float)txtPaidTax.Value;
        __Float d1 = (__Float)txtTax.Value;
        __Date datOut = (__Date)txtDateTo.Value;
        __Date datIn = (__Date)txtDateFrom.Value;
        // Counts the days in year G.G_ROK inclusively, for example 365, or 366 for 2024.
        int DD = RT.CToD("31.12." + G.G_ROK) - RT.CToD("01.01." + G.G_ROK) + 1; //pocet dni v poplatkovom roku
        // Counts days inclusively, so 01.03 to 31.03 gives 31. An end date before the start date
        // makes it zero or negative.
        int PDen = datOut - datIn + 1; //pocet dni pre ktore sa robi poplatok
        // poz is the 1-based AScan result from PrepocetDane. The three calculations are called
        // only with a found position, so poz - 1 stays inside the tables.
        string popis = Core.Lower((string)G.G_A_POPIS[(int)poz - 1]);
        mnoz = (int)G.G_A_PARAM1[(int)poz - 1];
        sadzba = (__Float)G.G_A_ZAKL[(int)poz - 1];
        if (cennik == 0)
        {
            cennik = (int)G.G_A_PARAM2[(int)poz - 1];
        }
        if (pocet == 0)
        {
            pocet = (int)G.G_A_OBYV[(int)poz - 1];
        }

        __Float NavrPop;
        // Rows described "z1" are not recalculated. The fee already in txtTax is taken as it
        // stands, unless it is still the total the last recalculation wrote there with a surcharge
        // or relief: then the fee it took them of (oDCpoplatok) is taken, so they are not applied
        // again. popis is lowercased, so "Z1" matches too.
        if (RT.__StringEquals(popis, "z1"))
        {
            // For example, a stored fee of 100 with surcharge 10 and relief 0 leaves txtTax at
            // 110. Since that equals 100 + 10 - 0, d1 falls back to 100 before the surcharge is
            // added again below.
            if ((Prirazka != 0 || ULAVA != 0) && d1 == (__Float)Util.EuroOdsekni((__Float)oDCpoplatok.Value + Prirazka - ULAVA))
            {
                d1 = (__Float)oDCpoplatok.Value;
            }
            NavrPop = d1;
        }
        else
        {
            // The full-year check compares DToC text, so it depends on dates formatting as
            // dd.mm.yyyy. A full year skips the division and its rounding.
            if (RT.__StringEquals(RT.DToC(datOut), "31.12." + G.G_ROK) && RT.__StringEquals(RT.DToC(datIn), "01.01." + G.G_ROK))
            {
                NavrPop = (__Float)Util.EuroOdsekni(sadzba * eurkc);
            }
            else
            {
                // Division comes before multiplication. With sadzba 20, eurkc 3, DD 365 and PDen
                // 73, the result is 60 / 365 * 73 = 12.
                NavrPop = (__Float)Util.EuroOdsekni(sadzba * eurkc / DD * PDen);
            }
            d1 = NavrPop;
        }

        // A positive percentage replaces any surcharge typed into txtSurcharge. With NavrPop 12
        // and perc30 30, Prirazka becomes 3.6 and d1 becomes 15.6.
        if (perc30 > 0)
        {
            Prirazka = NavrPop / 100 * perc30;
        }
        if (Prirazka != 0)
        {
            d1 = NavrPop + Prirazka;
        }
        // A positive percentage likewise replaces the typed relief; 50 percent of 12 gives 6.
        if (perc > 0)
        {
            ULAVA = NavrPop / 100 * perc;
        }
        if (ULAVA != 0)
        {
            // Abs compares sizes, so a negative relief is also limited by the fee. A rejected
            // relief is set to zero and written back as zero, and d1 keeps only the surcharge.
            if (RT.Abs(ULAVA) > RT.Abs(NavrPop))
            {
                Util.OZT("Chyba", "Zadaná úľava nesmie byť väčšia ako vyrubený poplatok");
                ULAVA = 0;
            }
            else
            {
                // The relief is taken from d1 after the surcharge, so the example above gives 15.6
                // - 6 = 9.6.
                d1 = d1 - ULAVA;
            }
        }
        d1 = (__Float)Util.EuroOdsekni(d1);
        // Dan is the rounded fee minus the amount in txtPaidTax; it goes to both txtIncreasedTax
        // and oDCspolu.
        Dan = d1 - d3;

        // oDCpoplatok receives NavrPop here. The "z1" test above relies on that value on the next
        // run to recognise a total it wrote itself.
        if (__Usual.__InexactEquals(BezZapisu, __Usual._NIL))
        {
            oDCpocet.Value = PDen;
            oDCPocetNadob.Value = pocet;
            oDCpoc_nadob.Value = eurkc;
            oDCtyp_odpad.Value = typ_odpadu;
            txtRate.Value = sadzba;
            txtQuantity.Value = mnoz;
            oDCPocetNadob.Value = pocet;
            oDCstolicky.Value = cennik;
            oDCulava.Value = ULAVA;
            oDCperc.Value = perc;
            oDCperc30.Value = perc30;
            txtSurcharge.Value = Prirazka;
            oDCpoplatok.Value = NavrPop;
            txtIncreasedTax.Value = Util.EuroOdsekni(Dan);
            txtPaidTax.Value = d3;
            txtTax.Value = Util.EuroOdsekni(d1);
            oDCspolu.Value = Util.EuroOdsekni(Dan);
            return txtTax.Value;
        }
        else
        {
            // Without write-back only the rounded fee is returned. A rejected relief still shows
            // its message.
            return Util.EuroOdsekni(d1);
        }
    }

    /// <summary>
    /// PrepocetDane calls this when G.G_VERSION is "Šaštín-Stráže". Arguments are the write-back
    /// flag and the 1-based position.
    /// </summary>
    public virtual __Usual prepocetDaneDraroTor(params __Usual[] args)
    {
        int count = args != null ? args.Length : 0;
        __Usual BezZapisu = count >= 1 ? args[0] : __Usual._NIL;
        __Usual poz = count >= 2 ? args[1] : __Usual._NIL;

        int mnoz = (int)txtQuantity.Value;
        int cennik = (int)oDCstolicky.Value;
        string typ_odpadu = (string)oDCtyp_odpad.Value;
        __Float sadzba = (__Float)txtRate.Value;
        int pocet = (int)oDCPocetNadob.Value;
        int eurkc = (int)oDCpoc_nadob.Value;
        __Float ULAVA = (__Float)oDCulava.Value;
        int perc = (int)oDCperc.Value; //percento úľavy
        int perc30 = (int)oDCperc30.Value; //percento prirážky
        __Float Prirazka = (__Float)txtSurcharge.Value;
        __Float Dan = (__Float)txtIncreasedTax.Value;
        __Float d3 = (__Float)txtPaidTax.Value;
        __Float d1 = (__Float)txtTax.Value;
        __Date datOut = (__Date)txtDateTo.Value;
        __Date datIn = (__Date)txtDateFrom.Value;
        int DD = RT.CToD("31.12." + G.G_ROK) - RT.CToD("01.01." + G.G_ROK) + 1; //pocet dni v poplatkovom roku
        int PDen = datOut - datIn + 1; //pocet dni pre ktore sa robi poplatok
        string popis = Core.Lower((string)G.G_A_POPIS[(int)poz - 1]);
        mnoz = (int)G.G_A_PARAM1[(int)poz - 1];
        sadzba = (__Float)G.G_A_ZAKL[(int)poz - 1];
        if (cennik == 0)
        {
            cennik = (int)G.G_A_PARAM2[(int)poz - 1];
        }
        if (pocet == 0)
        {
            pocet = (int)G.G_A_OBYV[(int)poz - 1];
        }

        __Float NavrPop;
        // As in prepocetDaneEvlaDor, popis is lowercased, so "Z1" rows also keep the fee already
        // in txtTax.
        if (RT.__StringEquals(popis, "z1"))
        {
            if ((Prirazka != 0 || ULAVA != 0) && d1 == (__Float)Util.EuroOdsekni((__Float)oDCpoplatok.Value + Prirazka - ULAVA))
            {
                d1 = (__Float)oDCpoplatok.Value;
            }
            NavrPop = d1;
        }
        else
        {
            if (RT.__StringEquals(RT.DToC(datOut), "31.12." + G.G_ROK) && RT.__StringEquals(RT.DToC(datIn), "01.01." + G.G_ROK))
            {
                NavrPop = (__Float)Util.EuroOdsekni(sadzba * eurkc);
            }
            else
            {
                NavrPop = (__Float)Util.EuroOdsekni(sadzba * eurkc / DD * PDen);
            }
            d1 = NavrPop;
        }

        // The percentage surcharge and relief are both taken from NavrPop, not from the running
        // d1.
        if (perc30 > 0)
        {
            Prirazka = NavrPop / 100 * perc30;
        }
        if (Prirazka != 0)
        {
            d1 = NavrPop + Prirazka;
        }
        if (perc > 0)
        {
            ULAVA = NavrPop / 100 * perc;
        }
        if (ULAVA != 0)
        {
            if (RT.Abs(ULAVA) > RT.Abs(NavrPop))
            {
                Util.OZT("Chyba", "Zadaná úľava nesmie byť väčšia ako vyrubený poplatok");
                ULAVA = 0;
            }
            else
            {
                d1 = d1 - ULAVA;
            }
        }
        d1 = (__Float)Util.EuroOdsekni(d1);
        Dan = d1 - d3;

        // The write-back here also stores the prorated day count in oDCpocet.
        if (__Usual.__InexactEquals(BezZapisu, __Usual._NIL))
        {
            oDCpocet.Value = PDen;
            oDCPocetNadob.Value = pocet;
            oDCpoc_nadob.Value = eurkc;
            oDCtyp_odpad.Value = typ_odpadu;
            txtRate.Value = sadzba;
            txtQuantity.Value = mnoz;
            oDCPocetNadob.Value = pocet;
            oDCstolicky.Value = cennik;
            oDCulava.Value = ULAVA;
            oDCperc.Value = perc;
            oDCperc30.Value = perc30;
            txtSurcharge.Value = Prirazka;
            oDCpoplatok.Value = NavrPop;
            txtIncreasedTax.Value = Util.EuroOdsekni(Dan);
            txtPaidTax.Value = d3;
            txtTax.Value = Util.EuroOdsekni(d1);
            oDCspolu.Value = Util.EuroOdsekni(Dan);
            return txtTax.Value;
        }
        else
        {
            return Util.EuroOdsekni(d1);
        }
    }

    /// <summary>
    /// PrepocetDane calls this when G.G_VERSION is "Dravelin". It reads and writes the same
    /// controls as the other two calculations.
    /// </summary>
    public virtual __Usual prepocetDaneDravelin(params __Usual[] args)
    {
        int count = args != null ? args.Length : 0;
        __Usual BezZapisu = count >= 1 ? args[0] : __Usual._NIL;
        __Usual poz = count >= 2 ? args[1] : __Usual._NIL;

        int mnoz = (int)txtQuantity.Value;
        int cennik = (int)oDCstolicky.Value;
        string typ_odpadu = (string)oDCtyp_odpad.Value;
        __Float sadzba = (__Float)txtRate.Value;
        int pocet = (int)oDCPocetNadob.Value;
        int eurkc = (int)oDCpoc_nadob.Value;
        __Float ULAVA = (__Float)oDCulava.Value;
        int perc = (int)oDCperc.Value; //percento úľavy
        int perc30 = (int)oDCperc30.Value; //percento prirážky
        __Float Prirazka = (__Float)txtSurcharge.Value;
        __Float Dan = (__Float)txtIncreasedTax.Value;
        __Float d3 = (__Float)txtPaidTax.Value;
        __Float d1 = (__Float)txtTax.Value;
        __Date datOut = (__Date)txtDateTo.Value;
        __Date datIn = (__Date)txtDateFrom.Value;
        int DD = RT.CToD("31.12." + G.G_ROK) - RT.CToD("01.01." + G.G_ROK) + 1; //pocet dni v poplatkovom roku
        int PDen = datOut - datIn + 1; //pocet dni pre ktore sa robi poplatok
        string popis = Core.Lower((string)G.G_A_POPIS[(int)poz - 1]);
        mnoz = (int)G.G_A_PARAM1[(int)poz - 1];
        sadzba = (__Float)G.G_A_ZAKL[(int)poz - 1];
        if (cennik == 0)
        {
            cennik = (int)G.G_A_PARAM2[(int)poz - 1];
        }
        if (pocet == 0)
        {
            pocet = (int)G.G_A_OBYV[(int)poz - 1];
        }

        __Float NavrPop;
        // In "z1" rows NavrPop is the fee taken from txtTax. Dates, DD and PDen therefore do not
        // change it, although PDen is still written back.
        if (RT.__StringEquals(popis, "z1"))
        {
            if ((Prirazka != 0 || ULAVA != 0) && d1 == (__Float)Util.EuroOdsekni((__Float)oDCpoplatok.Value + Prirazka - ULAVA))
            {
                d1 = (__Float)oDCpoplatok.Value;
            }
            NavrPop = d1;
        }
        else
        {
            if (RT.__StringEquals(RT.DToC(datOut), "31.12." + G.G_ROK) && RT.__StringEquals(RT.DToC(datIn), "01.01." + G.G_ROK))
            {
                NavrPop = (__Float)Util.EuroOdsekni(sadzba * eurkc);
            }
            else
            {
                NavrPop = (__Float)Util.EuroOdsekni(sadzba * eurkc / DD * PDen);
            }
            d1 = NavrPop;
        }

        if (perc30 > 0)
        {
            Prirazka = NavrPop / 100 * perc30;
        }
        if (Prirazka != 0)
        {
            d1 = NavrPop + Prirazka;
        }
        if (perc > 0)
        {
            ULAVA = NavrPop / 100 * perc;
        }
        if (ULAVA != 0)
        {
            // When the relief exceeds NavrPop, the surcharge is kept and the relief fields show
            // zero after write-back.
            if (RT.Abs(ULAVA) > RT.Abs(NavrPop))
            {
                Util.OZT("Chyba", "Zadaná úľava nesmie byť väčšia ako vyrubený poplatok");
                ULAVA = 0;
            }
            else
            {
                d1 = d1 - ULAVA;
            }
        }
        d1 = (__Float)Util.EuroOdsekni(d1);
        // d3 comes from txtPaidTax and is written back unchanged.
        Dan = d1 - d3;

        if (__Usual.__InexactEquals(BezZapisu, __Usual._NIL))
        {
            oDCpocet.Value = PDen;
            oDCPocetNadob.Value = pocet;
            oDCpoc_nadob.Value = eurkc;
            oDCtyp_odpad.Value = typ_odpadu;
            txtRate.Value = sadzba;
            txtQuantity.Value = mnoz;
            oDCPocetNadob.Value = pocet;
            oDCstolicky.Value = cennik;
            oDCulava.Value = ULAVA;
            oDCperc.Value = perc;
            oDCperc30.Value = perc30;
            txtSurcharge.Value = Prirazka;
            oDCpoplatok.Value = NavrPop;
            txtIncreasedTax.Value = Util.EuroOdsekni(Dan);
            txtPaidTax.Value = d3;
            txtTax.Value = Util.EuroOdsekni(d1);
            oDCspolu.Value = Util.EuroOdsekni(Dan);
            // The caller receives the value just stored in txtTax.
            return txtTax.Value;
        }
        else
        {
            return Util.EuroOdsekni(d1);
        }
    }

    public override __Usual PreValidate(params __Usual[] args)
    {
        // The base validation runs first. A zero or NIL oDCRODCIS then returns the window itself
        // and skips everything below.
        base.PreValidate();
        if (__Usual.__InexactEquals(oDCRODCIS.Value, 0) || __Usual.__InexactEquals(oDCRODCIS.Value, __Usual._NIL))
        {
            return this;
        }
        // Same visibility rule as PostInit, but txtTax and the cancel button are left as they are.
        if (__Usual.__InexactNotEquals(oDCulava.Value, 0) || __Usual.__InexactNotEquals(oDCperc.Value, 0))
        {
            oDCulava.Show();
            oDCperc.Show();
            oDCtxtperc.Show();
            oDCdatstorno.Show();
            oDCFixedText22.Show();
            oDCFixedText24.Show();
        }
        else
        {
            oDCulava.Hide();
            oDCdatstorno.Hide();
            oDCperc.Hide();
            oDCtxtperc.Hide();
            oDCFixedText22.Hide();
            oDCFixedText24.Hide();
        }

        // Only the edit form, recognised by its exact caption, recalculates here; the browser mode
        // calls HideShow instead.
        if (__Usual.__InexactEquals(this.Caption, "[Odpady-oprava]"))
        {
            // A true oDCkorekcia makes oDCpoplatok editable. That value then counts in the "z1"
            // comparison on later recalculations.
            if ((bool)oDCkorekcia.Value)
            {
                oDCpoplatok.ReadOnly = false;
            }
            // Called with no argument, so the results are written to the controls. A -1 return for
            // an unknown type is ignored, and BolaZmena is still set.
            PrepocetDane();
            BolaZmena = true;
            return __Usual._NIL;
        }
        else
        {
            HideShow();
            return __Usual._NIL;
        }
    }
}
