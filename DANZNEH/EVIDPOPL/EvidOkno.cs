/*
 * Adds Telverel push actions to the EvidOkno window, and every action returns true at once unless
 * Glob.G_VERSION equals "Velrifen". The batch method reads a count from Dialog1 and selects that
 * many register numbers, starting at the current browse row. After a confirmation it calls the
 * single-record method for each one, under a progress window that can be cancelled. The
 * single-record method gathers container and property IDs, marks the rows with stav='Z' and runs
 * four Pribevex update routines in a fixed order. Each routine can be switched off by a
 * configuration flag. The six dialog methods open DialogTelverel for the current RODCIS with a
 * mode word.
 */
using XSharp;
using RT = XSharp.RT.Functions;
using Core = XSharp.Core.Functions;
using Util = UTILDZN.Functions;
using Glob = Global.Functions;
using Pribevex = Z04_Pribevex.Functions;

public partial class EvidOkno : VO.DataWindow
{
    /// <summary>
    /// Batch push. It starts at the taxpayer on the current browse row and takes up to the entered
    /// count of register numbers in ascending order. It shows the first and last for confirmation,
    /// then runs Telverel_Evidpopl_iba_VS on each one with a progress window and a cancel option.
    /// </summary>
    public virtual __Usual Telverel_Evidpopl_iba_VS_2025(params __Usual[] x)
    {
        int I, IDSubjekt, nCount, nRodCisOd;
        __Array aPole;
        string cWhere = "";
        string cVypis = "";
        Dialog1 oDialog1;

        // The version gate returns true, so callers treat it as success even though nothing was
        // sent.
        if (!RT.__StringEquals(Glob.G_VERSION, "Velrifen")) { return true; }
        cVypis = "";

        aPole = new __Array();
        oDialog1 = new Dialog1(Glob.oShellOkno);
        RT.Send(oDialog1, "setText", "Zadaj počet aktualizovaných viet");
        RT.Send(oDialog1, "setValue", "1");
        RT.Send(oDialog1, "show");
        // P_DIALOG1 holding "_NAVRAT" means the dialog was left without a value, and the method
        // ends with no query.
        if (__Usual.__InexactEquals(RT.IVarGet(oDialog1, "P_DIALOG1"), "_NAVRAT"))
        {
            return this;
        }
        nCount = (int)RT.Val((string)RT.IVarGet(oDialog1, "P_DIALOG1"));
        // Large counts need a second confirmation. For example, an entry of 250 asks before going
        // on, while 100 does not.
        if (nCount > 100)
        {
            if (!(bool)Util.OznamOtazka("Počet:" + Core.AllTrim(RT.Str(nCount)), "Chceš naozaj"))
            {
                return this;
            }
        }

        // The start value comes from the server of the global Glob.oEvidOknoBr browse, not from
        // this window's oSFEvidOknoBr.
        nRodCisOd = (int)RT.IVarGet(__Usual.ToObject(RT.IVarGet(Glob.oEvidOknoBr, "server")), "rodcis");
        // The >= keeps the starting taxpayer in the set. With rodcis 1200 and count 3, the query
        // takes "top 3 rodcis" where rodcis is in Glob.EvidStmt and rodcis>=1200, ordered by
        // rodcis.
        cWhere = " and rodcis>=" + Core.AllTrim(RT.Str(nRodCisOd));

        aPole = (__Array)Util.SelectPole("evidpopl", "top " + Core.AllTrim(RT.Str(nCount)) + " rodcis", " rodcis in (" + Glob.EvidStmt + ")" + cWhere + " order by rodcis");
        // nCount is reset to the rows actually returned. If 50 were asked for but only 12 remain,
        // the loops run 12 times.
        nCount = (int)RT.Len(aPole);

        // This loop only builds the preview. With a single row, the Začiatok and Koniec lines show
        // the same number.
        for (I = 1; I <= nCount; I++)
        {
            IDSubjekt = (int)aPole[I - 1];
            if (I == 1)
            {
                cVypis += "Začiatok:" + Core.AllTrim(RT.Str(IDSubjekt)) + "\r\n";
            }
            if (I == nCount)
            {
                cVypis += "Koniec:" + Core.AllTrim(RT.Str(IDSubjekt)) + "\r\n";
            }
        }
        // If the user declines, only a notice with the selected row count is shown and nothing is
        // updated.
        if ((bool)Util.OznamOtazka("Telverel_Evidpopl_iba_VS_2025 - chceš", cVypis))
        {
            cVypis = "";
            for (I = 1; I <= nCount; I++)
            {
                IDSubjekt = (int)aPole[I - 1];
                // Cancellation is checked before each record, so a record already being pushed is
                // never cut short. The window is hidden before the break.
                if ((bool)RT.Send(Glob.GOLEAutoObjectFenrevia, "CAVO_TaskProgressWindow_Canceled"))
                {
                    RT.Send(Glob.GOLEAutoObjectFenrevia, "CAVO_TaskProgressWindow_Hide");
                    break;
                }
                RT.Send(Glob.GOLEAutoObjectFenrevia, "CAVO_TaskProgressWindow_Show", Core.AllTrim(RT.Str(IDSubjekt)) + " Telverel_Evidpopl_iba_VS_2025 ", RT.Str(I) + " / " + RT.Str(nCount), true);
                // Passing IDSubjekt as an argument makes the single-record method skip its test
                // prompt and its closing notice, so the batch runs without per-record questions
                // except on errors.
                if ((bool)this.Telverel_Evidpopl_iba_VS(IDSubjekt))
                {
                    // Successes add text only at the first and last positions, while every failure
                    // adds its own Error line.
                    if (I == 1)
                    {
                        cVypis += "Začiatok:" + Core.AllTrim(RT.Str(IDSubjekt)) + "\r\n";
                    }
                    if (I == nCount)
                    {
                        cVypis += "Koniec:" + Core.AllTrim(RT.Str(IDSubjekt)) + "\r\n";
                    }
                }
                else
                {
                    cVypis += "Error " + Core.AllTrim(RT.Str(IDSubjekt)) + "\r\n";
                }
            }
            // Hiding here covers a loop that ran to the end. The summary reports nCount, the
            // number selected, even after a cancel.
            RT.Send(Glob.GOLEAutoObjectFenrevia, "CAVO_TaskProgressWindow_Hide");
            Util.OZT("Počet aktualizovaných:" + Core.AllTrim(RT.Str(nCount)), cVypis);
        }
        else
        {
            Util.OZT("Bez aktualizácie", "SelectPole:" + Core.AllTrim(RT.Str(nCount)));
        }
        return this;
    }

    public virtual __Usual Telverel_Evidpopl_iba_VS(params __Usual[] x)
    {
        // pRodcis stays NIL when the method is called without arguments, as from the window, and
        // that selects interactive mode.
        __Usual pRodcis = (x != null && x.Length >= 1) ? x[0] : __Usual._NIL;
        bool lTest = false;
        bool lHlavny;
        string cRodCis = "";
        string cVypXML = "";
        __Array aNadoby, aIDNadoby, aUlice, aIDNehnuteknosti;
        int nPos2;

        if (!RT.__StringEquals(Glob.G_VERSION, "Velrifen")) { return true; }

        if (pRodcis.IsNil)
        {
            // In interactive mode the taxpayer comes from the current row of oSFEvidOknoBr.
            cRodCis = Core.AllTrim(RT.Str(oSFEvidOknoBr.RODCIS));
        }
        else
        {
            cRodCis = Core.AllTrim(RT.Str(pRodcis));
        }

        //Nadoby v¨zoward VS materske
        aNadoby = (__Array)Util.SelectPole("odpady" + Glob.G_ROK, "distinct lozkokap", "rodcis=" + cRodCis + " and lozkokap>0");
        // An empty query result is replaced by a fresh array so that the merge below can append to
        // it and take its length. The table name carries the Glob.G_ROK suffix.
        if (RT.Empty(aNadoby))
        {
            aNadoby = new __Array();
        }
        // Container IDs from TELVEREL_NADOBY1 are merged in. Zeros and IDs already collected are
        // skipped, so each container is sent once.
        aIDNadoby = (__Array)Util.SelectPole("TELVEREL_NADOBY1", "distinct IDOdpadovaNadoba", "IDSubjektERP=" + cRodCis);
        if (!RT.Empty(aIDNadoby))
        {
            for (nPos2 = 1; nPos2 <= RT.Len(aIDNadoby); nPos2++)
            {
                if (__Usual.__InexactEquals(aIDNadoby[nPos2 - 1], 0))
                {
                    continue;
                }
                if (RT.AScan(aNadoby, aIDNadoby[nPos2 - 1]) > 0)
                {
                    continue;
                }
                RT.AAdd(aNadoby, aIDNadoby[nPos2 - 1]);
            }
        }

        //Ulice v¨zoward VS materske
        aUlice = (__Array)Util.SelectPole("odpady" + Glob.G_ROK, "distinct id_ulica", "rodcis=" + cRodCis + " and id_ulica>0");
        // The same empty-result rule applies to the street IDs read from the year table.
        if (RT.Empty(aUlice))
        {
            aUlice = new __Array();
        }

        // Property IDs are merged into aUlice with the same zero and duplicate skips. After that,
        // every entry of aUlice is pushed as an idnehnutelnost.
        aIDNehnuteknosti = (__Array)Util.SelectPole("TELVEREL_NEHNUTELNOSTI1", "distinct IDnehnutelnost", "IDSubjektERP=" + cRodCis);
        if (!RT.Empty(aIDNehnuteknosti))
        {
            for (nPos2 = 1; nPos2 <= RT.Len(aIDNehnuteknosti); nPos2++)
            {
                if (__Usual.__InexactEquals(aIDNehnuteknosti[nPos2 - 1], 0))
                {
                    continue;
                }
                if (RT.AScan(aUlice, aIDNehnuteknosti[nPos2 - 1]) > 0)
                {
                    continue;
                }
                RT.AAdd(aUlice, aIDNehnuteknosti[nPos2 - 1]);
            }
        }

        // The register rows of this taxpayer are marked stav='Z' before any push starts.
        Util.UpdateTable("telverel_evidpopl", "stav='Z'", "rodcis=" + cRodCis, true);

        lTest = false;
        lHlavny = false;
        // The test prompt appears only in interactive mode, and only when G_THINK is set or the
        // lowercased login is "devuser".
        if (pRodcis.IsNil)
        {
            if (Glob.G_THINK || RT.__StringEquals(Core.Lower(Glob.SQL_KOD_LOGIN), "devuser"))
            {
                if ((bool)Util.OznamOtazka("test", "Chceš test ?"))
                {
                    lTest = true;
                }
            }
        }
        Util.debugwrite(1, "PREVOD_ROKU", "Evidpopl_iba_VS " + cRodCis, "Today:" + RT.DToC(Glob.GToDay) + " Time:" + Core.Time() + " Test=" + (lTest ? "áno" : "nie"),
            "Nadoby:" + Core.AllTrim(RT.Str(RT.Len(aNadoby))) + " Nehnuteľnosti:" + Core.AllTrim(RT.Str(RT.Len(aUlice))));

        // The configuration text under this key holds the Bloku* switches. If it is empty, the
        // method returns false before any push, and the batch then logs an Error line.
        cVypXML = (string)Util.Vrat_Dap_ini("btnTELVEREL_AktualizujVS");

        if (RT.Empty(cVypXML))
        {
            return false;
        }

        // A stage runs unless its Bloku* parameter equals "ano". The order is register,
        // properties, containers, then decisions.
        if (!__Usual.__InexactEquals(Util.VYB_PARAM("BlokujEvidpopl", cVypXML), "ano"))
        {
            // After a failed routine the user chooses. Answering no returns false at once and
            // skips the remaining stages, while stages already pushed stay as they are.
            if (!(bool)Pribevex.TELVEREL_Aktualizuj_Evidpopl(lTest, cRodCis, lHlavny))
            {
                if (!(bool)Util.OznamOtazka("Chyba TELVEREL_Aktualizuj_Evidpopl", "Chceš pokračovať?"))
                {
                    return false;
                }
            }
        }

        if (!__Usual.__InexactEquals(Util.VYB_PARAM("BlokujNehnutelnost", cVypXML), "ano"))
        {
            for (nPos2 = 1; nPos2 <= RT.Len(aUlice); nPos2++)
            {
                // Each property row is marked stav='Z' just before its own push, so marking and
                // sending alternate per ID.
                Util.UpdateTable("telverel_nehnutelnosti", "stav='Z'", "idnehnutelnost=" + Core.AllTrim(RT.Str(aUlice[nPos2 - 1])), true);
                if (!(bool)Pribevex.TELVEREL_Aktualizuj_Nehnutelnosti(lTest, Core.AllTrim(RT.Str(aUlice[nPos2 - 1])), lHlavny))
                {
                    if (!(bool)Util.OznamOtazka("Chyba TELVEREL_Aktualizuj_Nehnutelnost", "Chceš pokračovať?"))
                    {
                        return false;
                    }
                }
            }
        }

        if (!__Usual.__InexactEquals(Util.VYB_PARAM("BlokujNadoby", cVypXML), "ano"))
        {
            for (nPos2 = 1; nPos2 <= RT.Len(aNadoby); nPos2++)
            {
                // Containers follow the same mark-then-push pattern, keyed by idOdpadovaNadoba.
                Util.UpdateTable("telverel_nadoby", "stav='Z'", "idOdpadovaNadoba=" + Core.AllTrim(RT.Str(aNadoby[nPos2 - 1])), true);
                if (!(bool)Pribevex.TELVEREL_Aktualizuj_Nadoby(lTest, Core.AllTrim(RT.Str(aNadoby[nPos2 - 1])), lHlavny))
                {
                    if (!(bool)Util.OznamOtazka("Chyba TELVEREL_Aktualizuj_Nadoby", "Chceš pokračovať?"))
                    {
                        return false;
                    }
                }
            }
        }
        if (!__Usual.__InexactEquals(Util.VYB_PARAM("BlokujRozhodnutia", cVypXML), "ano"))
        {
            // Decisions are pushed once per taxpayer by cRodCis, not per container or property.
            if (!(bool)Pribevex.TELVEREL_Aktualizuj_Rozhodnutia(lTest, cRodCis, lHlavny))
            {
                if (!(bool)Util.OznamOtazka("Chyba TELVEREL_Aktualizuj_Rozhodnutie", "Chceš pokračovať?"))
                {
                    return false;
                }
            }
        }
        // The closing notice appears only in interactive mode, so batch runs stay silent.
        if (pRodcis.IsNil)
        {
            Util.OZT("Oznam", "Koniec aktualizácie VS:" + cRodCis);
        }
        // The method still returns true when a stage failed and the user chose to continue.
        return true;
    }

    public virtual __Usual Telverel_Nadoba(params __Usual[] x)
    {
        DialogTelverel oDialogTelverel;

        if (!RT.__StringEquals(Glob.G_VERSION, "Velrifen")) { return true; }

        // The dialog gets one string: RODCIS formatted to width 5 with "nadoba" appended.
        oDialogTelverel = new DialogTelverel(Glob.oShellOkno, RT.Str(oSFEvidOknoBr.RODCIS, 5) + "nadoba");
        RT.Send(oDialogTelverel, "show");
        // E_NAVRAT set by the dialog makes the method return false, otherwise true.
        if ((bool)RT.IVarGet(oDialogTelverel, "E_NAVRAT"))
        {
            return false;
        }

        return true;
    }

    public virtual __Usual Telverel_Nehnutelnost(params __Usual[] x)
    {
        DialogTelverel oDialogTelverel;

        if (!RT.__StringEquals(Glob.G_VERSION, "Velrifen")) { return true; }

        // The same dialog pattern is used with the mode word "nehnutelnost".
        oDialogTelverel = new DialogTelverel(Glob.oShellOkno, RT.Str(oSFEvidOknoBr.RODCIS, 5) + "nehnutelnost");
        RT.Send(oDialogTelverel, "show");
        if ((bool)RT.IVarGet(oDialogTelverel, "E_NAVRAT"))
        {
            return false;
        }

        return true;
    }

    public virtual __Usual Telverel_Rozhodnutie(params __Usual[] x)
    {
        DialogTelverel oDialogTelverel;

        if (!RT.__StringEquals(Glob.G_VERSION, "Velrifen")) { return true; }

        // The same dialog pattern is used with the mode word "rozhodnutie".
        oDialogTelverel = new DialogTelverel(Glob.oShellOkno, RT.Str(oSFEvidOknoBr.RODCIS, 5) + "rozhodnutie");
        RT.Send(oDialogTelverel, "show");
        if ((bool)RT.IVarGet(oDialogTelverel, "E_NAVRAT"))
        {
            return false;
        }

        return true;
    }

    public virtual __Usual Telverel_Subjekt(params __Usual[] x)
    {
        DialogTelverel oDialogTelverel;

        if (!RT.__StringEquals(Glob.G_VERSION, "Velrifen")) { return true; }

        // The same dialog pattern is used with the mode word "subjekt".
        oDialogTelverel = new DialogTelverel(Glob.oShellOkno, RT.Str(oSFEvidOknoBr.RODCIS, 5) + "subjekt");
        RT.Send(oDialogTelverel, "show");
        if ((bool)RT.IVarGet(oDialogTelverel, "E_NAVRAT"))
        {
            return false;
        }

        return true;
    }

    public virtual __Usual Telverel_SubjektNehnutelnost(params __Usual[] x)
    {
        DialogTelverel oDialogTelverel;

        if (!RT.__StringEquals(Glob.G_VERSION, "Velrifen")) { return true; }

        // The same dialog pattern is used with the mode word "subjektnehnutelnost".
        oDialogTelverel = new DialogTelverel(Glob.oShellOkno, RT.Str(oSFEvidOknoBr.RODCIS, 5) + "subjektnehnutelnost");
        RT.Send(oDialogTelverel, "show");
        if ((bool)RT.IVarGet(oDialogTelverel, "E_NAVRAT"))
        {
            return false;
        }

        return true;
    }

    public virtual __Usual Telverel_tri_kontroly(params __Usual[] x)
    {
        DialogTelverel oDialogTelverel;

        if (!RT.__StringEquals(Glob.G_VERSION, "Velrifen")) { return true; }

        // The mode word "tri kontroly" contains a space, and it is passed to DialogTelverel as it
        // stands.
        oDialogTelverel = new DialogTelverel(Glob.oShellOkno, RT.Str(oSFEvidOknoBr.RODCIS, 5) + "tri kontroly");
        RT.Send(oDialogTelverel, "show");
        if ((bool)RT.IVarGet(oDialogTelverel, "E_NAVRAT"))
        {
            return false;
        }

        return true;
    }
}
