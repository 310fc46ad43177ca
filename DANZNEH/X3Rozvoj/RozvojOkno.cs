/*
 * Sets up one data window in two modes and fills its controls from a record. The three properties
 * read and write columns of the window's own server. PostInit first runs HideShow. Without a
 * fourth argument it makes a browse list. With one, it stores that argument in oAktBrowser and
 * builds a correction form. It then calls NaplnRozvojOkno, which reads oAktBrowser's server when
 * given none, so oAktBrowser must be set first. The globals G_VERSION, G_CISULIC and G_ROK decide
 * which controls stay and which fields are loaded.
 */
using VO;
using XSharp;
using XSharp.Internal;
using XSharp.RDD;
using XSharp.RT;
using static XSharp.RT.Functions;
using static Global.Functions;
using CoreFunctions = XSharp.Core.Functions;
// UtilDzn
// Obrazovky1024
// TALMELOR

/// <summary>
/// The RozvojOkno Data Window GUI class.
/// </summary>
public partial class RozvojOkno : DataWindow
{
    /// <summary>
    /// Reads and writes the znizenie3 column of the current record through FIELDGET and FIELDPUT;
    /// znizenie4 and zvysp_dan below work the same way.
    /// </summary>
    public virtual __Usual znizenie3
    {
        get
        {
            return FIELDGET( ColumnSymbols._znizenie3 );
        }
        set
        {
            FIELDPUT( ColumnSymbols._znizenie3, value );
        }
    }

    public virtual __Usual znizenie4
    {
        get
        {
            return FIELDGET( ColumnSymbols._znizenie4 );
        }
        set
        {
            FIELDPUT( ColumnSymbols._znizenie4, value );
        }
    }

    public virtual __Usual zvysp_dan
    {
        get
        {
            return FIELDGET( ColumnSymbols._zvysp_dan );
        }
        set
        {
            FIELDPUT( ColumnSymbols._zvysp_dan, value );
        }
    }

    [ClipperCallingConvention(new string[] { "oWindow", "iCtlID", "oServer", "uExtra" })]
    public override __Usual PostInit(params __Usual[] args)
    {
        // Fewer than four arguments leave uExtra NIL, which selects the browse branch below.
        __Usual uExtra = (args == null || args.Length < 4) ? __Usual._NIL : args[3];
        // Runs before the branches, so the BelriNex branch of HideShow hides the parcel parts
        // again in the browse view, and the correction form then hides oDCparcela a second time.
        HideShow();
        if ( uExtra == __Usual._NIL )                 //ak toto je samotny BrowseOkno (so stvorcekami pred stlpcami)
        {
            // In the browse list the three parcel parts are hidden, and both split-street controls
            // are destroyed whatever G_CISULIC is.
            oDCparc.Hide();
            oDCparc1.Hide();
            oDCparc2.Hide();
            oDCcisul.Destroy();
            oDCulicac.Destroy();

            // The poradie column stays only in BelriNex, the version in which HideShow shows the
            // poradie controls.
            if (!__StringEquals(G_VERSION, "BelriNex"))
            {
                Send(Browser, "RemoveColumn", oDBporadie);
            }

            Send(Browser, "SetStandardStyle", 0);
            Menu = new Z_UPDATEMENU();

            // At returns 0 when the text is absent, and Lower makes the search in G_KODY_ROZNE
            // ignore case; the button is disabled only when the code is present and the version is
            // Velrifen.
            if (CoreFunctions.At("rozvoj_stavebny", CoreFunctions.Lower(G_KODY_ROZNE)) != 0 && __StringEquals(G_VERSION, "Velrifen"))
            {
                oCCbtnVytvorSplatkuRozvoj.Disable();
            }
        }
        else
        {
            Background = new Brush(new Color(187, 193, 191));
            // The browser passed in as uExtra is kept so that NaplnRozvojOkno, called below with
            // no argument, can read its server.
            oAktBrowser = __Usual.ToObject(uExtra);
            ViewAs(ColumnSymbols._formview);
            Menu = new UHRMENU();
            oCCbtnKoef.Hide();            // ma svoj okenny handle 

            Caption = "[Rozvoj-oprava]";

            // Only one street layout survives. The split pair is kept when G_CISULIC is set,
            // matching NaplnRozvojOkno, which then fills oDCcisul and oDCulicac through
            // NaplnUlicu; otherwise it fills oDCulica.
            if (G_CISULIC)
            {
                oDCulica.Destroy();
            }
            else
            {
                oDCcisul.Destroy();
                oDCulicac.Destroy();
            }

            // In the correction form this button is always disabled, unlike the browse list, where
            // only the Velrifen condition disables it.
            oCCbtnVytvorSplatkuRozvoj.Disable();
            oDCparcela.Hide();
            // Filling runs after the layout is fixed, so only controls that still exist receive
            // values, and before the version-specific enabling.
            NaplnRozvojOkno();

            if (__StringEquals(G_VERSION, "Velrifen"))
            {
                EnableRozvojSenec();
            }
            else
            {
                EnableRozvoj();
            }

            // Only Obsanor labels the nazku field as a cadastre; every other version uses the
            // building-notice caption.
            if (__StringEquals(G_VERSION, "Obsanor"))
            {
                oDCtxtNazku.Value = "Kataster";
            }
            else
            {
                oDCtxtNazku.Value = "Ohlásenie jednoduchej stavby č.";
            }
        }
        return __Usual._NIL;
    }

    [ClipperCallingConvention(new string[] { "lulica" })]
    public virtual __Usual NaplnUlicu(params __Usual[] args)
    {
        // Splits a street text into a name and a house number and writes them into oDCulicac and
        // oDCcisul.
        __Usual lulica = (args == null || args.Length < 1) ? __Usual._NIL : args[0];
        int i;
        string cUlica = "", cCisU = "";

        // A character counts as a letter only when __StringCompare places it between A and Z or
        // between a and z, so digits, spaces and punctuation never match.
        bool JePismeno(int nPoz)
        {
            string cZnak = SubStr(lulica, nPoz, 1);
            return (__StringCompare(cZnak, "A") >= 0 && __StringCompare(cZnak, "Z") <= 0)
                || (__StringCompare(cZnak, "a") >= 0 && __StringCompare(cZnak, "z") <= 0);
        }

        // Scans from the end for the last position whose character and the one before it are both
        // letters. For "Hlavna 12" the scan skips '2', '1' and the space and stops at i = 6,
        // giving "Hlavna" and "12".
        for (i = (int) Len(lulica); i > 0; i--)
        {
            if (JePismeno(i) && JePismeno(i - 1))
            {
                break;
            }
        }
        // If the scan runs down to 0, no pair of adjacent letters was found (for example an
        // all-digit text), and the whole text goes into the street field.
        if (i > 0)
        {
            cUlica = SubStr(lulica, 1, i);
            cCisU = CoreFunctions.AllTrim(SubStr(lulica, i + 1));

            // The split is kept only when the name part is found in A_CISULIC; otherwise the
            // number is cleared and the unsplit text is shown as the street.
            if (AScan(A_CISULIC, cUlica) > 0)
            {
                oDCcisul.Value = cCisU;
                oDCulicac.Value = cUlica;
            }
            else
            {
                oDCcisul.Value = "";
                oDCulicac.Value = lulica;
            }
        }
        else
        {
            oDCcisul.Value = "";
            oDCulicac.Value = lulica;
        }
        return this;
    }

    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual HideShow(params __Usual[] args)
    {
        // Only ElmeTia and Dralatix show the Ciskon field, and only those versions load it in
        // NaplnRozvojOkno.
        if (!(__StringEquals(G_VERSION, "ElmeTia") || __StringEquals(G_VERSION, "Dralatix")))             //zmena pre ciskon
        {
            oDCCiskon.Hide();
            oDCtxtCiskon.Hide();
        }
        if (__StringEquals(G_VERSION, "BelriNex"))
        {
            oDCporadie.Show();
            oDCtxtPoradie.Show();
            oDCparcely.Show();
            oDCparcela.Hide();
            oDCparc.Hide();
            oDCparc1.Hide();
            oDCparc2.Hide();
        }
        return this;
    }

    [ClipperCallingConvention(new string[] { "pserver" })]
    public virtual __Usual NaplnRozvojOkno(params __Usual[] args)
    {
        // With no server argument, the method uses the server of oAktBrowser, which PostInit sets
        // before calling it.
        __Usual uServer = (args == null || args.Length < 1) ? __Usual._NIL : args[0];
        string cCisl = "";     // premenna s parcelou
        string cUlica = "";
        if (uServer == __Usual._NIL)
        {
            uServer = IVarGet(oAktBrowser, "server");
        }
        object pserver = __Usual.ToObject(uServer);
        P_TmstFormy = IVarGet(pserver, "tmst");
        if (__StringEquals(G_VERSION, "BelriNex"))
        {
            oDCporadie.Value = CoreFunctions.AllTrim((string) IVarGet(pserver, "poradie"));
            oDCparcely.Value = CoreFunctions.AllTrim((string) IVarGet(pserver, "parcely"));
        }

        // Val turns the G_ROK year text into a number; OdstranenaVymera is loaded only from 2021
        // onwards, and the NaplnUpvs block below only from 2016 onwards.
        if (Val(G_ROK) >= 2021)
        {
            oDCOdstranenaVymera.Value = IVarGet(pserver, "OdstranenaVymera");
        }
        if (G_CISULIC)
        {
            cUlica = CoreFunctions.AllTrim((string) IVarGet(pserver, "ulica"));
            NaplnUlicu(cUlica);
        }
        else
        {
            oDCulica.Value = IVarGet(pserver, "ulica");
        }

        oDCRodCis.Value = IVarGet(pserver, "rodcis");
        oDCrodcis1.Value = IVarGet(pserver, "rodcis1");
        oDCPriezvisko.Value = IVarGet(pserver, "priezvisko");
        oDCKS.Value = IVarGet(pserver, "ks");
        // Compares the prav field with ".T." to get a logical value for this control.
        oDCPrav.Value = __Usual.__InexactEquals(IVarGet(pserver, "prav"), ".T.");
        DruhComboBox.Value = IVarGet(pserver, "druh1");
        KindComboBox2.Value = IVarGet(pserver, "druh2");
        KindComboBox3.Value = IVarGet(pserver, "druh3");
        KindComboBox4.Value = IVarGet(pserver, "druh4");
        oDCsupis.Value = CoreFunctions.AllTrim((string) IVarGet(pserver, "supis"));
        oDCcisku.Value = CoreFunctions.AllTrim((string) IVarGet(pserver, "cisku"));
        oDCnazku.Value = CoreFunctions.AllTrim((string) IVarGet(pserver, "NAZKU"));
        oDCcelkvymera1.Value = IVarGet(pserver, "celkvymera1");
        oDCcelkvymera2.Value = IVarGet(pserver, "celkvymera2");
        oDCcelkvymera3.Value = IVarGet(pserver, "celkvymera3");
        oDCcelkvymera4.Value = IVarGet(pserver, "celkvymera4");
        oDCvymeraPreVypocet1.Value = IVarGet(pserver, "vymeraPreVypocet1");
        oDCvymeraPreVypocet2.Value = IVarGet(pserver, "vymeraPreVypocet2");
        oDCvymeraPreVypocet3.Value = IVarGet(pserver, "vymeraPreVypocet3");
        oDCvymeraPreVypocet4.Value = IVarGet(pserver, "vymeraPreVypocet4");
        // Right-justifies the parcel number to nine characters and cuts it into 5, 3 and 1
        // characters. A padded "  1234567" gives "123", "456" and "7", and leading spaces of the
        // first part are trimmed.
        cCisl = (string) UtilDzn.Functions.rightJustify(CoreFunctions.AllTrim(Str(IVarGet(pserver, "parcela"))), 9);
        oDCparc.Value = CoreFunctions.AllTrim(SubStr(cCisl, 1, 5));
        oDCparc1.Value = CoreFunctions.AllTrim(SubStr(cCisl, 6, 3));
        oDCparc2.Value = SubStr(cCisl, 9, 1);
        oDCpopis.Value = CoreFunctions.AllTrim((string) IVarGet(pserver, "popis"));
        oDCznizenie1.Value = IVarGet(pserver, "znizenie1");
        oDCznizenie2.Value = IVarGet(pserver, "znizenie2");
        oDCznizenie3.Value = IVarGet(pserver, "znizenie3");
        oDCznizenie4.Value = IVarGet(pserver, "znizenie4");
        oDCpoplatok1.Value = IVarGet(pserver, "poplatok1");
        oDCpoplatok2.Value = IVarGet(pserver, "poplatok2");
        oDCpoplatok3.Value = IVarGet(pserver, "poplatok3");
        oDCpoplatok4.Value = IVarGet(pserver, "poplatok4");
        oDCpocetPodlazi.Value = IVarGet(pserver, "PocetPodlazi");
        oDCpoplatok.Value = IVarGet(pserver, "poplatok");
        oDCsadzba1.Value = IVarGet(pserver, "sadzba1");
        oDCsadzba2.Value = IVarGet(pserver, "sadzba2");
        oDCsadzba3.Value = IVarGet(pserver, "sadzba3");
        oDCsadzba4.Value = IVarGet(pserver, "sadzba4");
        oDCp_dan.Value = IVarGet(pserver, "p_dan");
        oDCuhrp_dan.Value = IVarGet(pserver, "uhrp_dan");
        oDCspolu.Value = IVarGet(pserver, "spolu");
        oDCulava.Value = IVarGet(pserver, "ulava");
        oDCperc_znizenie.Value = IVarGet(pserver, "perc_znizenie");
        // Besides filling the control, p_dan is kept as a float in P_P_DAN.
        P_P_DAN = (__Float) IVarGet(pserver, "p_dan");
        oDCLV.Value = IVarGet(pserver, "lv");
        oDCEL.Value = IVarGet(pserver, "el");
        oDCdovulavy.Value = CoreFunctions.AllTrim((string) IVarGet(pserver, "dovulavy"));
        oDCpoznamka.Value = CoreFunctions.AllTrim((string) IVarGet(pserver, "poznamka"));
        oDCStavPovolenie.Value = CoreFunctions.AllTrim((string) IVarGet(pserver, "StavPovolenie"));
        // Ciskon is read under the same version test that HideShow uses to keep its controls
        // visible.
        if (__StringEquals(G_VERSION, "ElmeTia") || __StringEquals(G_VERSION, "Dralatix"))
        {
            oDCCiskon.Value = CoreFunctions.AllTrim((string) IVarGet(pserver, "Ciskon"));
        }

        oDCDatPovolenia.Value = CoreFunctions.AllTrim((string) IVarGet(pserver, "DatPovolenia"));
        oDCDatPrav.Value = CoreFunctions.AllTrim((string) IVarGet(pserver, "DatPrav"));
        oDCVymeraStavby.Value = IVarGet(pserver, "VymeraStavby");
        if (Val(G_ROK) >= 2016)
        {
            // The shell window receives the server and the group of submission controls and
            // labels, and fills them itself.
            Send(oShellOkno, "NaplnUpvs", uServer,
                oDCpopis_ws, oDCtyp_ws, oDCtxttyp_ws, oDCid_upvs,
                oDCtxtid_upvs, oDCDatumPodania, oDCtxtDatumPodania, oDCCasPodania, oDCtxtCasPodania,
                oDCFormaVystupu, oDCtxtFormaVystupu, oDCGroupUpvs, oDCDatumPrevzatia, oDCtxtDatumPrevzatia, oDCDatumNotifikacie, oDCtxtDatumNotifikacie);
        }

        oDCStavPovolenieZ.Value = CoreFunctions.AllTrim((string) IVarGet(pserver, "StavPovolenieZ"));
        oDCDatPovoleniaZ.Value = CoreFunctions.AllTrim((string) IVarGet(pserver, "DatPovoleniaZ"));
        oDCDatPravZ.Value = CoreFunctions.AllTrim((string) IVarGet(pserver, "DatPravZ"));
        return __Usual._NIL;
    }
}
