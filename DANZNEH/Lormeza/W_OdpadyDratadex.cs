/*
 * Computes and edits the waste fee for one record in a VO data window. PostInit sets up either a
 * plain browse window or a correction form, depending on whether a fourth argument is passed.
 * PrepocetDane looks up the selected waste type in the global description table. It then hands
 * that 1-based position to a version- and year-specific calculation. prepocetDaneDratadex reads
 * the form controls and parallel G_A_* tables, prices the record by category, applies the relief
 * and the settled amount, and either writes the figures back to the form or only returns the
 * amount.
 */
using XSharp;
using RT = XSharp.RT.Functions;
using Core = XSharp.Core.Functions;
using G = Global.Functions;
using U = Utilities.Functions;

public partial class W_OdpadyDratadex : VO.DataWindow
{
    public override __Usual PostInit(params __Usual[] args)
    {
        // Only the fourth argument is used; when fewer than four are passed, uExtra is NIL and the
        // window opens in browse mode.
        __Usual uExtra = args != null && args.Length >= 4 ? args[3] : __Usual._NIL;
        // The year is compared as a string here, so only the exact text "2011" hides the
        // pocet25/pocetnad counts and their poplatok1/poplatok2 amount fields.
        if (RT.__StringEquals(G.G_ROK, "2011"))
        {
            oDCpocet25.Hide();
            oDCtxtPocet25.Hide();
            oDCpoplatok1.Hide();
            oDCpocetnad.Hide();
            oDCtxtPocetnad.Hide();
            oDCpoplatok2.Hide();
        }
        // The relabel applies to years 2018 through 2022 inclusive; other years keep the label set
        // elsewhere.
        if (RT.Val(G.G_ROK) >= 2018 && RT.Val(G.G_ROK) < 2023)
        {
            oDCtxtPocet25.Value = "Počet zliav na plombu";
        }
        PridajColumn(oDCZoznamView, FieldSymbols._rc, 8, "RČ");
        PridajColumn(oDCZoznamView, FieldSymbols._priezv, 13, "Priezvisko");
        PridajColumn(oDCZoznamView, FieldSymbols._meno, 8, "Meno");
        PridajColumn(oDCZoznamView, FieldSymbols._datnar, 8, "Dát. nar.");
        PridajColumn(oDCZoznamView, FieldSymbols._ulica, 20, "Ulica");
        PridajColumn(oDCZoznamView, FieldSymbols._poznamka, 40, "Poznámka");
        // The idzoznam column is added last with width 0 and an empty header, so each row carries
        // it without showing it.
        PridajColumn(oDCZoznamView, FieldSymbols._idzoznam, 0, "");
        oDCZoznamView.TextBackgroundColor = new VO.Color(235, 234, 203);
        oDCZoznamView.BackgroundColor = new VO.Color(235, 234, 203);
        // A NIL extra argument means browse mode with the standard browser style and update menu.
        if (RT.IsNil(uExtra))
        {
            RT.Send(Browser, "SetStandardStyle", 0);
            Menu = new Z_UPDATEMENU();
        }
        else
        {
            Background = new VO.Brush(new VO.Color(190, 190, 190));
            // The extra argument is kept in oAktBrowser; it must be set before NaplnZoznam below,
            // which reads the server of this browser.
            oAktBrowser = __Usual.ToObject(uExtra);
            ViewAs(FieldSymbols._formview);
            Menu = new UHRMENU();
            Caption = "[Odpady-oprava]";
            NaplnOdpady();
            oCCbtnKoef.Hide();
            oCCbtnstorno.Show();
            // The three entries are appended each time PostInit runs in correction mode.
            oDCodberatel.AddItem("ASA");
            oDCodberatel.AddItem("TEKOS");
            oDCodberatel.AddItem("VRECIA");
            oDCFixedTextpriezv.Show();
            oDCFixedTextmeno.Show();
            oDCFixedTextdatnar.Show();
            oDCtxtRC.Show();
            oDCtxtPoznamka.Show();
            oDCpriezv1.Show();
            // Each list-entry input is shown and cleared so a new entry starts from empty values.
            oDCpriezv1.Value = "";
            oDCmeno1.Show();
            oDCmeno1.Value = "";
            oDCdatnar1.Show();
            oDCdatnar1.Value = "";
            oDCulica1.Show();
            oDCulica1.Value = "";
            oDCrc.Show();
            oDCrc.Value = "";
            oDCpoznamka.Show();
            oDCpoznamka.Value = "";
            oCCbtnPridat.Show();
            oCCbtnUpravit.Show();
            oCCbtnVymazat.Show();
            oCCbtnNuluj.Show();
            // The list is filled with the tmst field of the current record in the calling
            // browser's server.
            NaplnZoznam(RT.Send(RT.IVarGet(oAktBrowser, "server"), "FIELDGET", FieldSymbols._tmst));
        }
        return __Usual._NIL;
    }

    public virtual __Usual PrepocetDane(params __Usual[] args)
    {
        __Usual bezZapisu = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;
        // AScan gives the 1-based position of the chosen type, or 0 when it is absent; the
        // calculations subtract one to index the parallel G_A_* arrays.
        uint poz = RT.AScan(G.G_A_POPIS, oDCtyp_odpad.Value);
        __Float vysledok = default;
        if (RT.Empty(oDCtyp_odpad.Value) || poz == 0)
        {
            U.OZT(oDCtyp_odpad.Value, "Nenašiel sa v číselníku");
            // An empty or unknown type shows a message and returns -1 instead of an amount; no
            // calculation runs.
            return -1;
        }
        // For any other version, and for Talrivik before 2024, no calculation runs and the result
        // stays at its default value.
        if (RT.__StringEquals(G.G_VERSION, "Dratadex"))
        {
            // Dratadex years are split as 2025 and later, 2024, 2023, and every earlier year going
            // to prepocetDaneDratadex.
            if (RT.Val(G.G_ROK) >= 2025)
            {
                vysledok = (__Float)prepocetDaneDratadex2025(bezZapisu, poz);
            }
            else if (RT.Val(G.G_ROK) == 2024)
            {
                vysledok = (__Float)prepocetDaneDratadex2024(bezZapisu, poz);
            }
            else if (RT.Val(G.G_ROK) == 2023)
            {
                vysledok = (__Float)prepocetDaneDratadex2023(bezZapisu, poz);
            }
            else
            {
                vysledok = (__Float)prepocetDaneDratadex(bezZapisu, poz);
            }
        }
        else if (RT.__StringEquals(G.G_VERSION, "Talrivik"))
        {
            if (RT.Val(G.G_ROK) == 2024)
            {
                vysledok = (__Float)prepocetDaneTalrivik2024(bezZapisu, poz);
            }
            else if (RT.Val(G.G_ROK) >= 2025)
            {
                vysledok = (__Float)prepocetDaneTalrivik2025(bezZapisu, poz);
            }
        }
        return vysledok;
    }

    /// <summary>
    /// Prices one record from the form values and the table row poz; a NIL first argument writes
    /// all results back to the form, while any other value only returns the amount.
    /// </summary>
    public virtual __Usual prepocetDaneDratadex(params __Usual[] args)
    {
        int count = args != null ? args.Length : 0;
        __Usual bezZapisu = count >= 1 ? args[0] : __Usual._NIL;
        __Usual poz = count >= 2 ? args[1] : __Usual._NIL;
        __Float platok = default, platok2 = default, platok3 = default;

        int nPocet = (int)Quantity.Value;
        int cstola = (int)oDCstolicky.Value;
        string typ = (string)oDCtyp_odpad.Value;
        __Float sadzba = (__Float)Rate.Value;
        int pocet80 = (int)oDCPocetNadob.Value;
        int nPocet25 = (int)oDCpocet25.Value;
        int nPocetnad = (int)oDCpocetnad.Value;
        int npoc_nadob = (int)oDCpoc_nadob.Value;
        __Float dgnu = (__Float)oDCulava.Value;
        __Float cislo2 = (__Float)IncreasedTax.Value;
        __Float uhrpDan = (__Float)SettledTax.Value;
        __Float odpocitat = (__Float)TaxAmount.Value;
        __Date d_do = (__Date)ToDate.Value;
        __Date d_od = (__Date)FromDate.Value;
        // nLast is the number of days in G_ROK, for example 366 for 2024; a date range counts as a
        // full year only when its inclusive length equals this.
        int nLast = RT.CToD("31.12." + G.G_ROK) - RT.CToD("01.01." + G.G_ROK) + 1;
        // The range is inclusive: 01.01 to 31.01 gives 31 days.
        int pocetOsoRok = d_do - d_od + 1;
        string cpr = Core.Lower((string)G.G_A_DRUH[(int)poz - 1]);
        __Float dan = (__Float)G.G_A_ZAKL[(int)poz - 1];
        // The per-day rate is always taken from G_A_PODN, replacing the value read from Rate.
        sadzba = (__Float)G.G_A_PODN[(int)poz - 1];
        // Zero counts fall back to the table defaults, and the write-back then shows these
        // defaults in the form.
        if (cstola == 0)
        {
            cstola = (int)G.G_A_PARAM2[(int)poz - 1];
        }
        if (nPocet == 0)
        {
            nPocet = (int)G.G_A_PARAM1[(int)poz - 1];
        }

        // Category z1 takes the amount already in TaxAmount, which has the relief deducted, so the
        // relief is added back first. Relief and payments are still applied to it below.
        if (RT.__StringEquals(cpr, "z1"))
        {
            odpocitat += dgnu;
            platok = odpocitat;
        }
        else if (RT.__StringEquals(Core.Left(cpr, 1), "a"))
        {
            // A full year charges the annual base dan; a shorter range charges the per-day rate
            // times the days.
            if (pocetOsoRok == nLast)
            {
                platok = dan;
            }
            else
            {
                platok = sadzba * (__Float)pocetOsoRok;
            }
            if (RT.Val(G.G_ROK) >= 2018)
            {
                // From 2018 the relief is a fixed amount per relief count: 1.3 for 120 and 1.7 for
                // 240 in Quantity, otherwise nothing.
                if (nPocet25 > 0)
                {
                    if (nPocet == 120)
                    {
                        platok2 = (__Float)(nPocet25 * 1.3);
                    }
                    else if (nPocet == 240)
                    {
                        platok2 = (__Float)(nPocet25 * 1.7);
                    }
                    else
                    {
                        platok2 = 0;
                    }
                }
                else
                {
                    platok2 = 0;
                }
                // For example, dan 20, two containers, one relief at 120 and no oversize gives 40
                // - 1.3 + 0 = 38.7 before EuroOdsekni.
                platok3 = platok * (__Float)nPocetnad;
                platok *= (__Float)pocet80;
                odpocitat = (__Float)U.EuroOdsekni(platok - platok2 + platok3);
            }
            else
            {
                // Before 2018 each relief container is charged at 75 %: with dan 20, two
                // containers and one relief, this gives 20 + 15 = 35.
                platok2 = platok * (__Float)0.75 * (__Float)nPocet25;
                platok3 = platok * (__Float)nPocetnad;
                platok *= (__Float)(pocet80 - nPocet25);
                odpocitat = (__Float)U.EuroOdsekni(platok + platok2 + platok3);
            }
        }
        else if (RT.__StringEquals(Core.Left(cpr, 1), "b"))
        {
            // Category b follows the category a rules but is never multiplied by the container
            // count, so it charges a single unit.
            if (pocetOsoRok == nLast)
            {
                platok = dan;
            }
            else
            {
                platok = sadzba * (__Float)pocetOsoRok;
            }
            if (RT.Val(G.G_ROK) >= 2018)
            {
                if (nPocet25 > 0)
                {
                    if (nPocet == 120)
                    {
                        platok2 = (__Float)(nPocet25 * 1.3);
                    }
                    else if (nPocet == 240)
                    {
                        platok2 = (__Float)(nPocet25 * 1.7);
                    }
                    else
                    {
                        platok2 = 0;
                    }
                }
                else
                {
                    platok2 = 0;
                }
                platok3 = platok * (__Float)nPocetnad;
                odpocitat = (__Float)U.EuroOdsekni(platok - platok2 + platok3);
            }
            else
            {
                platok2 = platok * (__Float)0.75 * (__Float)nPocet25;
                platok3 = platok * (__Float)nPocetnad;
                odpocitat = (__Float)U.EuroOdsekni(platok + platok2 + platok3);
            }
        }
        else if (RT.__StringEquals(Core.Left(cpr, 1), "c"))
        {
            // Category c scales the base by cstola against the table's PARAM2: with dan 100,
            // PARAM2 4 and cstola 6 it gives 150, which is then multiplied by npoc_nadob.
            if (G.G_A_PARAM2[(int)poz - 1] == cstola)
            {
                platok = dan;
            }
            else
            {
                platok = dan / (__Float)G.G_A_PARAM2[(int)poz - 1] * (__Float)cstola;
            }
            if (RT.Val(G.G_ROK) >= 2018)
            {
                if (nPocet25 > 0)
                {
                    if (nPocet == 120)
                    {
                        platok2 = (__Float)(nPocet25 * 1.3);
                    }
                    else if (nPocet == 240)
                    {
                        platok2 = (__Float)(nPocet25 * 1.7);
                    }
                    else
                    {
                        platok2 = 0;
                    }
                }
                else
                {
                    platok2 = 0;
                }
                platok3 = platok * (__Float)nPocetnad;
                platok *= (__Float)npoc_nadob;
                odpocitat = (__Float)U.EuroOdsekni(platok - platok2 + platok3);
            }
            else
            {
                platok2 = platok * (__Float)0.75 * (__Float)nPocet25;
                platok3 = platok * (__Float)nPocetnad;
                platok *= (__Float)npoc_nadob;
                odpocitat = (__Float)U.EuroOdsekni(platok + platok2 + platok3);
            }
        }

        // When no category branch matched, odpocitat still holds the TaxAmount value read from the
        // form. A relief larger in absolute value than the fee is rejected and reset to 0, so it
        // is neither subtracted nor saved.
        if (dgnu != (__Float)0)
        {
            if (RT.Abs(dgnu) > RT.Abs(odpocitat))
            {
                U.OZT("Chyba", "Zadaná úľava nesmie byť väčšia ako vyrubený poplatok");
                dgnu = 0;
            }
            else
            {
                odpocitat -= dgnu;
            }
        }
        // cislo2 is what remains due after the amount already settled.
        cislo2 = odpocitat - uhrpDan;
        if (RT.IsNil(bezZapisu))
        {
            oDCpocet.Value = pocetOsoRok;
            oDCPocetNadob.Value = pocet80;
            oDCpoc_nadob.Value = npoc_nadob;
            oDCtyp_odpad.Value = typ;
            // Rate shows the annual base dan, not the per-day rate used above.
            Rate.Value = dan;
            Quantity.Value = nPocet;
            oDCPocetNadob.Value = pocet80;
            oDCpoplatok.Value = platok;
            oDCpoplatok1.Value = platok2;
            oDCpoplatok2.Value = platok3;
            oDCstolicky.Value = cstola;
            oDCulava.Value = dgnu;
            IncreasedTax.Value = U.EuroOdsekni(cislo2);
            SettledTax.Value = uhrpDan;
            TaxAmount.Value = U.EuroOdsekni(odpocitat);
            oDCpocet25.Value = U.EuroOdsekni(nPocet25);
            oDCpocetnad.Value = U.EuroOdsekni(nPocetnad);
            return TaxAmount.Value;
        }
        else
        {
            // In this mode no control is changed; only the amount after relief, passed through
            // EuroOdsekni, is returned.
            return U.EuroOdsekni(odpocitat);
        }
    }
}
