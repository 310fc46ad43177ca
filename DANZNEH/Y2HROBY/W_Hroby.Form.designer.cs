using XSharp;
using XSharp.Internal;
using VO;
using static XSharp.RT.Functions;
using static XSharp.Core.Functions;
using static VOWin32APILibrary.Functions;
using static Global.Functions;
using static UTILDZN.Functions;

#pragma warning disable 1591

public partial class W_Hroby : DataWindow
{

    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual EnableHrob(params __Usual[] o)
    {
        oDCRODCIS1.ReadOnly = false;
        oDCa_rok.ReadOnly = false;
        oDCdatumod.ReadOnly = false;
        oDCdatumdo.ReadOnly = false;
        oDCDATVYST.ReadOnly = false;
        oDCDATSPLAT.ReadOnly = false;
        oDCc_hrobu.ReadOnly = false;
        oDCcintorin.Enable();
        oDCspec_hrobu.Enable();
        if (!(G_VERSION == "Šenkvice" || G_VERSION == "Viničné" || G_VERSION == "Prinomex"))
        {
            oDCstrana.ReadOnly = false;
        }
        oDCrozloha.ReadOnly = false;
        oDCjedcena.ReadOnly = false;
        oDCPOZN.ReadOnly = false;
        oDCstrana1.ReadOnly = false;
        oDCpriezv1.ReadOnly = false;
        oDCmeno1.ReadOnly = false;
        oDCrodena1.ReadOnly = false;
        oDCdatnar1.ReadOnly = false;
        oDCdatzosn1.ReadOnly = false;
        oDCstrana2.ReadOnly = false;
        oDCpriezv2.ReadOnly = false;
        oDCmeno2.ReadOnly = false;
        oDCrodena2.ReadOnly = false;
        oDCdatnar2.ReadOnly = false;
        oDCdatzosn2.ReadOnly = false;
        oDCstrana3.ReadOnly = false;
        oDCpriezv3.ReadOnly = false;
        oDCmeno3.ReadOnly = false;
        oDCrodena3.ReadOnly = false;
        oDCdatnar3.ReadOnly = false;
        oDCdatzosn3.ReadOnly = false;
        oDCstrana4.ReadOnly = false;
        oDCpriezv4.ReadOnly = false;
        oDCmeno4.ReadOnly = false;
        oDCrodena4.ReadOnly = false;
        oDCdatnar4.ReadOnly = false;
        oDCdatzosn4.ReadOnly = false;
        oDCstrana5.ReadOnly = false;
        oDCpriezv5.ReadOnly = false;
        oDCmeno5.ReadOnly = false;
        oDCrodena5.ReadOnly = false;
        oDCdatnar5.ReadOnly = false;
        oDCdatzosn5.ReadOnly = false;
        oDCstrana6.ReadOnly = false;
        oDCpriezv6.ReadOnly = false;
        oDCmeno6.ReadOnly = false;
        oDCrodena6.ReadOnly = false;
        oDCdatnar6.ReadOnly = false;
        oDCdatzosn6.ReadOnly = false;
        return __Usual._NIL;
    }

    [ClipperCallingConvention(new string[] { "pserver" })]
    public virtual __Usual NaplnHrob(params __Usual[] o)
    {
        __Usual pserver = (o != null && o.Length >= 1) ? o[0] : __Usual._NIL;

        if (IsNil(pserver))
        {
            pserver = IVarGet(oAktBrowser, "server");
        }

        object server = __Usual.ToObject(pserver);
        P_TmstFormy = IVarGet(server, "tmst");

        oDCRODCIS.Value = IVarGet(server, "rodcis");
        oDCRODCIS1.Value = IVarGet(server, "rodcis1");
        oDCPRIEZVISKO.Value = IVarGet(server, "priezvisko");
        oDCKS.Value = IVarGet(server, "ks");
        oDCPrav.Value = __Usual.__InexactEquals(IVarGet(server, "prav"), ".T.");
        oDCa_rok.Value = AllTrim((string)IVarGet(server, "A_ROK"));
        oDCdatumod.Value = IVarGet(server, "datumod");
        oDCdatumdo.Value = IVarGet(server, "datumdo");
        oDCDATVYST.Value = IVarGet(server, "datvyst");
        oDCDATSPLAT.Value = IVarGet(server, "datsplat");
        oDCc_hrobu.Value = AllTrim(Str(IVarGet(server, "c_hrobu")));
        oDCcintorin.Value = AllTrim((string)IVarGet(server, "cintorin"));
        oDCspec_hrobu.Value = AllTrim((string)IVarGet(server, "spec_hrobu"));
        if (!(G_VERSION == "Šenkvice" || G_VERSION == "Viničné" || G_VERSION == "Prinomex"))
        {
            oDCstrana.Value = AllTrim((string)IVarGet(server, "strana"));
        }
        oDCjedcena.Value = IVarGet(server, "jedcena");
        oDCrozloha.Value = IVarGet(server, "rozloha");
        oDCP_DAN.Value = IVarGet(server, "p_dan");
        oDCuhrp_dan.Value = IVarGet(server, "uhrp_dan");
        oDCzvysp_dan.Value = IVarGet(server, "zvysp_dan");
        oDCPokuty.Value = IVarGet(server, "pokuty");
        oDCuhrpok.Value = IVarGet(server, "uhrpok");
        oDCzvyspok.Value = IVarGet(server, "zvyspok");
        oDCspolu.Value = IVarGet(server, "spolu");
        oDCPOZN.Value = AllTrim((string)IVarGet(server, "POZN"));
        oDCstrana1.Value = AllTrim((string)IVarGet(server, "strana1"));
        oDCpriezv1.Value = AllTrim((string)IVarGet(server, "priezv1"));
        oDCmeno1.Value = AllTrim((string)IVarGet(server, "meno1"));
        oDCrodena1.Value = AllTrim((string)IVarGet(server, "rodena1"));
        oDCdatnar1.Value = IVarGet(server, "datnar1");
        oDCdatzosn1.Value = IVarGet(server, "datzosn1");
        oDCstrana2.Value = AllTrim((string)IVarGet(server, "strana2"));
        oDCpriezv2.Value = AllTrim((string)IVarGet(server, "priezv2"));
        oDCmeno2.Value = AllTrim((string)IVarGet(server, "meno2"));
        oDCrodena2.Value = AllTrim((string)IVarGet(server, "rodena2"));
        oDCdatnar2.Value = IVarGet(server, "datnar2");
        oDCdatzosn2.Value = IVarGet(server, "datzosn2");
        oDCstrana3.Value = AllTrim((string)IVarGet(server, "strana3"));
        oDCpriezv3.Value = AllTrim((string)IVarGet(server, "priezv3"));
        oDCmeno3.Value = AllTrim((string)IVarGet(server, "meno3"));
        oDCrodena3.Value = AllTrim((string)IVarGet(server, "rodena3"));
        oDCdatnar3.Value = IVarGet(server, "datnar3");
        oDCdatzosn3.Value = IVarGet(server, "datzosn3");
        oDCstrana4.Value = AllTrim((string)IVarGet(server, "strana4"));
        oDCpriezv4.Value = AllTrim((string)IVarGet(server, "priezv4"));
        oDCmeno4.Value = AllTrim((string)IVarGet(server, "meno4"));
        oDCrodena4.Value = AllTrim((string)IVarGet(server, "rodena4"));
        oDCdatnar4.Value = IVarGet(server, "datnar4");
        oDCdatzosn4.Value = IVarGet(server, "datzosn4");
        oDCstrana5.Value = AllTrim((string)IVarGet(server, "strana5"));
        oDCpriezv5.Value = AllTrim((string)IVarGet(server, "priezv5"));
        oDCmeno5.Value = AllTrim((string)IVarGet(server, "meno5"));
        oDCrodena5.Value = AllTrim((string)IVarGet(server, "rodena5"));
        oDCdatnar5.Value = IVarGet(server, "datnar5");
        oDCdatzosn5.Value = IVarGet(server, "datzosn5");
        oDCstrana6.Value = AllTrim((string)IVarGet(server, "strana6"));
        oDCpriezv6.Value = AllTrim((string)IVarGet(server, "priezv6"));
        oDCmeno6.Value = AllTrim((string)IVarGet(server, "meno6"));
        oDCrodena6.Value = AllTrim((string)IVarGet(server, "rodena6"));
        oDCdatnar6.Value = IVarGet(server, "datnar6");
        oDCdatzosn6.Value = IVarGet(server, "datzosn6");
        return __Usual._NIL;
    }

    [ClipperCallingConvention(new string[] { })]
    public override __Usual OK(params __Usual[] o)
    {
        SP4_ReOpenNaRiadokFormy(P_TmstFormy, oAktBrowser);	// a Nová veta made from this form moved the list to the new row
        __Usual nRecno = IVarGet(__Usual.ToObject(IVarGet(oAktBrowser, "server")), "RECNO");

        Send(oHodinyOkno, "Info", "OK", IVarGet(__Usual.ToObject(IVarGet(oAktBrowser, "server")), "Name"));
        UpdHrob();

        Send(oHodinyOkno, "hide");
        BolaZmena = false;
        EndWindow();

        SP4_ReOpenPoplatokOkno(nRecno, __Usual._NIL, oDCRODCIS.Value, oDCRODCIS1.Value, oDCP_DAN.Value, oAktBrowser);
        return __Usual._NIL;
    }

    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual Opustiť(params __Usual[] o)
    {
        __Usual nRecno = IVarGet(__Usual.ToObject(IVarGet(oAktBrowser, "server")), "RECNO");

        if (BolaZmena)
        {
            TextBox oBox = new TextBox(Owner, "Varovanie", "Chceš skutočne návrat bez zápisu ?");
            oBox.Type = MB_YESNO + MB_ICONQUESTION;
            if (oBox.Show() == IDYES)
            {
                Send(Owner, "Rollback");
            }
            else
            {
                return __Usual._NIL;
            }
        }

        EndWindow(true);
        SP4_ReOpenPoplatokOkno(nRecno, __Usual._NIL, __Usual._NIL, __Usual._NIL, __Usual._NIL, oAktBrowser);

        return __Usual._NIL;
    }

    [ClipperCallingConvention(new string[] { "oWindow", "iCtlID", "oServer", "uExtra" })]
    public override __Usual PostInit(params __Usual[] o)
    {
        __Usual uExtra = (o != null && o.Length >= 4) ? o[3] : __Usual._NIL;

        if (G_VERSION == "Šenkvice" || G_VERSION == "Viničné" || G_VERSION == "Prinomex")
        {
            oDCrozloha.Show();
            oDCtxtRozloha.Show();
            oDCstrana.Hide();
            oDCtxtStrana.Hide();
        }
        if (IsNil(uExtra))
        {
            Send(Browser, "SetStandardStyle", 0);
            Menu = new Z_UPDATEMENU();
            oAktBrowser = this;	// the list is the browser its own form view's commands (Opustiť, the steps) work on
        }
        else
        {
            Background = new Brush(new Color(190, 190, 190));
            oAktBrowser = __Usual.ToObject(uExtra);
            ViewAs(FormControlNames._formview);
            Menu = new UHRMENU();
            Caption = "[Hroby-oprava]";
            NaplnHrob();
        }
        return __Usual._NIL;
    }

    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual PrepocetDane(params __Usual[] o)
    {
        string cTxt = "", cDat = "";
        string cSpechrobu;
        int nPoz;
        __Float nCena;
        cSpechrobu = "";
        if (G_VERSION == "Šenkvice")
        {
            return (__Float)PrepocetDaneIxrelia();
        }
        else if (G_VERSION == "Viničné")
        {
            return (__Float)PrepocetDaneVinicne();
        }
        else if (G_VERSION == "Prinomex")
        {
            return (__Float)PrepocetDanePrinomex();
        }
        cSpechrobu = Lower(AllTrim((string)oDCspec_hrobu.Value));
        nPoz = (int)AScan(G_A_POPIS, new ScanCondition(new ValueMapper<__Usual, __Usual>(x => __Usual.__InexactEquals(Lower((string)x), cSpechrobu)), "{|x|Lower(x)=spechrobu}"));	// zistenie poz.pre vyhladanie v poli COEF
        if (nPoz == 0)
        {
            if (Len(AllTrim(cSpechrobu)) != 0)
            {
                OZT(cSpechrobu, "Nenachádza sa v KOEF");
            }
            return -1;
        }
        nCena = (__Float)G_A_PARAM1[nPoz - 1];	// vyber DAN
        if (!Empty(oDCdatumod.Value) && Empty(oDCdatumdo.Value))  // prepocitanie zo dna oDCdatumod na 10 rokov dopredu
        {
            cDat = DToC((__Date)oDCdatumod.Value);
            cTxt = SubStr(cDat, 7, 4);
            nPoz = (int)(Val(cTxt) + 10);
            cDat = SubStr(cDat, 1, 6) + AllTrim(Str(nPoz));
            oDCdatumdo.Value = CToD(cDat);
        }
        oDCjedcena.Value = EuroOdsekni(nCena); // cena nezavisla pri navysovani DAN
        oDCP_DAN.Value = EuroOdsekni(nCena);  // zapisovany predpis
        oDCzvysp_dan.Value = oDCP_DAN.Value - oDCuhrp_dan.Value;
        oDCzvyspok.Value = oDCPokuty.Value - oDCuhrpok.Value;
        oDCspolu.Value = EuroOdsekni(oDCzvysp_dan.Value + oDCzvyspok.Value);
        return oDCP_DAN.Value;
    }

    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual PrepocetDaneIxrelia(params __Usual[] o)
    {
        oDCP_DAN.Value = EuroOdsekni(oDCrozloha.Value * oDCjedcena.Value);  // zapisovany predpis
        oDCzvysp_dan.Value = oDCP_DAN.Value - oDCuhrp_dan.Value;
        oDCzvyspok.Value = oDCPokuty.Value - oDCuhrpok.Value;
        oDCspolu.Value = EuroOdsekni(oDCzvysp_dan.Value + oDCzvyspok.Value);
        return oDCP_DAN.Value;
    }
}
