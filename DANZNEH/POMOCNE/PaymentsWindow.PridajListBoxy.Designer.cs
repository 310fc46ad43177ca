#pragma warning disable 1591

using XSharp;
using VO;
using RT = XSharp.RT.Functions;
using Core = XSharp.Core.Functions;

public partial class PaymentsWindow : DataWindow
{
    public virtual __Usual PridajListBoxy(params __Usual[] args)
    {
        SQLSelect oMyServer = null;
        string cStr = "", cRodcis = "", cForDataBase = "", forStr = "", cPopis = "";
        int nRodcis1 = 0;
        bool lempty = false;
        object oServer = __Usual.ToObject(Server);

        SQLSelect Vyber(string cSql)
        {
            SQLSelect oSelect = new SQLSelect(cSql, Global.Functions.oSpojenie1);
            oSelect.Execute();
            return oSelect;
        }

        __Usual Fld(__Usual symbol) => oMyServer.FIELDGET(symbol);

        bool MaZaznamy() => (bool)DialogUtils.Functions.ShowSelError_xide(false, false, oMyServer)
            && !(bool)oMyServer.BoF && !(bool)oMyServer.EoF;

        bool ZobrazTlacidla() => !(bool)POMOCNE.Functions.CelkovyPohlad();

        bool Druh(string cDruh) => __Usual.__InexactEquals(Fld(FormFieldSymbols._druh), cDruh);

        bool Kladna(__Usual symbol) => !RT.IsNil(Fld(symbol)) && Fld(symbol) > 0;

        bool Nenulova(__Usual symbol) => !RT.IsNil(Fld(symbol)) && __Usual.__InexactNotEquals(Fld(symbol), 0);

        void PridajSplatku(__Usual symSpl, __Usual symZvys, string cNazov)
        {
            RT.AAdd(auDataSplView, new __Array(new __Usual[] {
                Fld(symSpl),
                Fld(symZvys),
                cNazov,
                nRodcis1 }));
        }

        cRodcis = Core.AllTrim(RT.Str(RT.IVarGet(oServer, "RODCIS")));
        SetFormUhrady(RT.IVarGet(oServer, "dd"), RT.SubStr(RT.IVarGet(oServer, "stav"), 5, 1), InputDruh.Value);

        if (RT.Empty(InputDruh.Value))
        {
            BtnCancel.Hide();
        }
        else
        {
            if (ZobrazTlacidla())
            {
                BtnCancel.Show();
            }
        }

        //UHRADY
        cStr = "select suma,druh,popis,rodcis1,datuhr,datprev from " + Global.Functions.G_DBUHRADY + " where rodcis=" + cRodcis;
        cStr += " and (" + (string)DialogUtils.Functions.KSPodmienkaPoc(true) + ")";
        cStr += " order by rodcis1";
        oMyServer = Vyber(cStr);
        if (MaZaznamy())
        {
            auDataUhrView = new __Array(new __Usual[0]);
            while (!(bool)oMyServer.EoF)
            {
                if (Druh("9"))
                {
                    cPopis = "Nedoplatok";
                }
                else if (Druh("3"))
                {
                    cPopis = "Dov.predpis";
                }
                else if (Druh("8"))
                {
                    cPopis = "Pokuta";
                }
                else if (Druh("7"))
                {
                    cPopis = "Sankčný úrok";
                }
                else if (Druh("5"))
                {
                    cPopis = "Záloha";
                }
                else if (Druh("4"))
                {
                    cPopis = "Úrok";
                }
                else
                {
                    if (RT.Len(Core.AllTrim((string)Fld(FormFieldSymbols._popis))) == 0)
                    {
                        cPopis = "Daň";
                    }
                    else
                    {
                        cPopis = Core.AllTrim((string)Fld(FormFieldSymbols._popis));
                    }
                }
                RT.AAdd(auDataUhrView, new __Array(new __Usual[] {
                    Fld(FormFieldSymbols._suma),
                    cPopis,
                    Fld(FormFieldSymbols._rodcis1),
                    Fld(FormFieldSymbols._datuhr),
                    Fld(FormFieldSymbols._datprev),
                    Fld(FormFieldSymbols._popis),
                    Fld(FormFieldSymbols._druh) }));
                oMyServer.Skip();
            }
            oMyServer.Close();
            ZadefinujbBrowserUhrView();
        }
        else
        {
            BrowsePayments.Hide();
        }

        auDataSplView = new __Array(new __Usual[0]);

        if (!Global.Functions.G_DANZNEHN)
        {
            //ZMLUVY
            cForDataBase = (string)Global.Functions.G_FORMAT[0];
            cStr = "select * from " + cForDataBase + " where rodcis=" + cRodcis;
            if (Global.Functions.G_KSPodsubor)
            {
                cStr = cStr + " and " + Global.Functions.G_KSPodmienka;
            }
            cStr = cStr + " order by rodcis1 ";
            oMyServer = Vyber(cStr);
            if ((bool)DialogUtils.Functions.ShowSelError_xide(false, false, oMyServer))
            {
                if ((bool)oMyServer.BoF && (bool)oMyServer.EoF)
                {
                    lempty = true;
                }
                while (!(bool)oMyServer.EoF)
                {
                    forStr = "";
                    if (!RT.IsNil(oMyServer.FieldInfo(1, "rodcis1")))
                    {
                        if (RT.ValType(Fld(FormFieldSymbols._rodcis1)) == "C")
                        {
                            nRodcis1 = (int)RT.Val((string)Fld(FormFieldSymbols._rodcis1));
                        }
                        else
                        {
                            nRodcis1 = (int)Fld(FormFieldSymbols._rodcis1);
                        }
                    }
                    if (Global.Functions.G_VERSION == "Ixtevik")
                    {
                        if (Core.Upper(cForDataBase) == "ZMLUVYBYT")
                        {
                            forStr = forStr + " ZMLUVYNEBYT";
                        }
                        else
                        {
                            forStr = forStr + cForDataBase;
                        }
                    }
                    else if (Global.Functions.G_VERSION == "Dralatix")
                    {
                        if (Core.Left(Core.Upper(cForDataBase), 8) == "ZMLUVYBP")
                        {
                            forStr = (string)(forStr + ("ZMLUVYBP " + Fld(FormFieldSymbols._vs)));
                        }
                        else
                        {
                            forStr = forStr + cForDataBase;
                        }
                    }
                    else
                    {
                        forStr = forStr + cForDataBase;
                    }

                    RT.AAdd(auDataSplView, new __Array(new __Usual[] {
                        Fld(FormFieldSymbols._p_dan),
                        Fld(FormFieldSymbols._zvysp_dan),
                        forStr,
                        nRodcis1 }));
                    oMyServer.Skip();
                }
                oMyServer.Close();
            }
        }

        if (RT.Val(Global.Functions.G_ROK) >= 2013 && Global.Functions.G_DANZNEHN)
        {
            PridajListBoxySplatky2013(cRodcis);
        }
        else
        {
            // len ak nie je DaN2013
            cStr = "select * from splatky where " + Global.Functions.G_RokPodmienka + " and rodcis=" + cRodcis + " and " + Global.Functions.G_KSPodmienka;
            oMyServer = Vyber(cStr);
            if (MaZaznamy() && (int)oMyServer.RecCount == 1)
            {
                if (!RT.IsNil(Fld(FormFieldSymbols._spl1)))
                {
                    if (Global.Functions.G_DANZNEHN)
                    {
                        if (RT.Val(Global.Functions.G_ROK) >= 2013)
                        {
                            RT.AAdd(auDataSplView, new __Array(new __Usual[] {
                                Fld(FormFieldSymbols._suma),
                                Fld(FormFieldSymbols._splzvysok),
                                "Daň z nehnuteľností", 0,
                                Fld(FormFieldSymbols._sumabyty),
                                Fld(FormFieldSymbols._sumastavby),
                                Fld(FormFieldSymbols._sumapozemky),
                                Fld(FormFieldSymbols._pes),
                                Fld(FormFieldSymbols._aup),
                                Fld(FormFieldSymbols._aun) }));
                        }
                        else
                        {
                            RT.AAdd(auDataSplView, new __Array(new __Usual[] {
                                Fld(FormFieldSymbols._suma),
                                Fld(FormFieldSymbols._splzvysok),
                                "Daň z nehnuteľností", 0,
                                Fld(FormFieldSymbols._sumabyty),
                                Fld(FormFieldSymbols._sumastavby),
                                Fld(FormFieldSymbols._sumapozemky) }));
                        }
                    }
                    nRodcis1 = (int)Fld(FormFieldSymbols._pov_rodcis);
                    if (Fld(FormFieldSymbols._suma) > Fld(FormFieldSymbols._spl1))
                    {
                        if (Nenulova(FormFieldSymbols._spl1))
                        {
                            PridajSplatku(FormFieldSymbols._spl1, FormFieldSymbols._splzvys1, "I. splátka");
                        }
                    }
                    if (Kladna(FormFieldSymbols._spl2))
                    {
                        PridajSplatku(FormFieldSymbols._spl2, FormFieldSymbols._splzvys2, "II. splátka");
                    }
                    if (Kladna(FormFieldSymbols._spl3))
                    {
                        PridajSplatku(FormFieldSymbols._spl3, FormFieldSymbols._splzvys3, "III. splátka");
                    }
                    if (Kladna(FormFieldSymbols._spl4))
                    {
                        PridajSplatku(FormFieldSymbols._spl4, FormFieldSymbols._splzvys4, "IV. splátka");
                    }
                    if (Kladna(FormFieldSymbols._spl5))
                    {
                        PridajSplatku(FormFieldSymbols._spl5, FormFieldSymbols._splzvys5, "V. splátka");
                    }
                    if (Kladna(FormFieldSymbols._spl6))
                    {
                        PridajSplatku(FormFieldSymbols._spl6, FormFieldSymbols._splzvys6, "VI. splátka");
                    }
                    if (Kladna(FormFieldSymbols._spl7))
                    {
                        PridajSplatku(FormFieldSymbols._spl7, FormFieldSymbols._splzvys7, "VII. splátka");
                    }
                    if (Kladna(FormFieldSymbols._spl8))
                    {
                        PridajSplatku(FormFieldSymbols._spl8, FormFieldSymbols._splzvys8, "VIII. splátka");
                    }
                    if (Kladna(FormFieldSymbols._spl9))
                    {
                        PridajSplatku(FormFieldSymbols._spl9, FormFieldSymbols._splzvys9, "IX. splátka");
                    }
                    if (Kladna(FormFieldSymbols._spl10))
                    {
                        PridajSplatku(FormFieldSymbols._spl10, FormFieldSymbols._splzvys10, "X. splátka");
                    }
                    if (Kladna(FormFieldSymbols._spl11))
                    {
                        PridajSplatku(FormFieldSymbols._spl11, FormFieldSymbols._splzvys11, "XI. splátka");
                    }
                    if (Kladna(FormFieldSymbols._spl12))
                    {
                        PridajSplatku(FormFieldSymbols._spl12, FormFieldSymbols._splzvys12, "XII. splátka");
                    }
                    if (Nenulova(FormFieldSymbols._spl13))
                    {
                        PridajSplatku(FormFieldSymbols._spl13, FormFieldSymbols._splzvys13, "Dod.výmer");
                    }
                }
                oDCsplview.Show();
            }
            else
            {
                if (lempty)
                {
                    oDCsplview.Hide();
                    BtnTax.Hide();
                }
                else
                {
                    oDCsplview.Show();
                    if (ZobrazTlacidla())
                    {
                        BtnTax.Show();
                    }
                }
            }
            ZadefinujbBrowserSplView();
            oMyServer.Close();
        }

        //UROK
        if (Global.Functions.GUrok1)
        {
            cStr = "select rodcis1,ks,ks1,sumapen as urokcelkom,zvysok as urokzvysok from urok1";
            cStr += " where " + Global.Functions.G_RokPodmienka + " and rodcis=" + cRodcis + " and (" + (string)DialogUtils.Functions.KSPodmienkaPoc() + ")";
            cStr += " order by rodcis1";
        }
        else
        {
            cStr = "select pov_rodcis,ks,0 as ks1,rodcis1,urokcelkom,urokzvysok from urok";
            cStr += " where " + Global.Functions.G_RokPodmienka + " and rodcis=" + cRodcis + " and " + Global.Functions.G_KSPodmienka;
            cStr += " order by pov_rodcis ";
        }
        oMyServer = Vyber(cStr);
        if (MaZaznamy())
        {
            auDataUrokView = new __Array(new __Usual[0]);
            while (!(bool)oMyServer.EoF)
            {
                RT.AAdd(auDataUrokView, new __Array(new __Usual[] {
                    Fld(FormFieldSymbols._urokcelkom),
                    Fld(FormFieldSymbols._urokzvysok),
                    "Úrok",
                    Fld(FormFieldSymbols._rodcis1),
                    Fld(FormFieldSymbols._ks),
                    Fld(FormFieldSymbols._ks1) }));
                oMyServer.Skip();
            }
            oMyServer.Close();
            oDCurokview.Show();
            if (ZobrazTlacidla())
            {
                oCCbtnUrok.Show();
            }
            ZadefinujbBrowserUrokView();
        }
        else
        {
            oDCurokview.Hide();
            oCCbtnUrok.Hide();
        }

        //NEDOPL
        cStr = "select rodcis1,rodcis2,nedopl,zvysok,rok,popis,dovod,id_mcasti,byty,stavby,pozemky,pes,aup,aun,ks,typ from nedopl where " + Global.Functions.G_RokPodmienkaNedopl + " and rodcis=" + cRodcis;
        cStr += " and (" + (string)DialogUtils.Functions.KSPodmienkaPoc() + ")";
        cStr += " order by rodcis1";
        oMyServer = Vyber(cStr);
        if (MaZaznamy())
        {
            auDataNedoplView = new __Array(new __Usual[0]);
            while (!(bool)oMyServer.EoF)
            {
                if (Global.Functions.G_VERSION == "ElmeTia" && __Usual.__InexactEquals(Global.Functions.G_FORMAT_BEZ_ROK[0], "ODTAH"))
                {
                    RT.AAdd(auDataNedoplView, new __Array(new __Usual[] {
                        Fld(FormFieldSymbols._nedopl),
                        Fld(FormFieldSymbols.Remainder),
                        Fld(FormFieldSymbols._rok),
                        RT.Str(Fld(FormFieldSymbols._id_mcasti), 10) + " " + Fld(FormFieldSymbols._dovod),
                        Fld(FormFieldSymbols._rodcis1),
                        Fld(FormFieldSymbols._rodcis2),
                        Fld(FormFieldSymbols._byty),
                        Fld(FormFieldSymbols._stavby),
                        Fld(FormFieldSymbols._pozemky) }));
                }
                else
                {
                    if (RT.Val(Global.Functions.G_ROK) >= 2013)
                    {
                        RT.AAdd(auDataNedoplView, new __Array(new __Usual[] {
                            Fld(FormFieldSymbols._nedopl),
                            Fld(FormFieldSymbols.Remainder),
                            Fld(FormFieldSymbols._rok),
                            Fld(FormFieldSymbols._popis),
                            Fld(FormFieldSymbols._rodcis1),
                            Fld(FormFieldSymbols._rodcis2),
                            Fld(FormFieldSymbols._byty),
                            Fld(FormFieldSymbols._stavby),
                            Fld(FormFieldSymbols._pozemky),
                            Fld(FormFieldSymbols._pes),
                            Fld(FormFieldSymbols._aup),
                            Fld(FormFieldSymbols._aun),
                            Fld(FormFieldSymbols._ks),
                            Fld(FormFieldSymbols._typ) }));
                    }
                    else
                    {
                        RT.AAdd(auDataNedoplView, new __Array(new __Usual[] {
                            Fld(FormFieldSymbols._nedopl),
                            Fld(FormFieldSymbols.Remainder),
                            Fld(FormFieldSymbols._rok),
                            Fld(FormFieldSymbols._popis),
                            Fld(FormFieldSymbols._rodcis1),
                            Fld(FormFieldSymbols._rodcis2),
                            Fld(FormFieldSymbols._byty),
                            Fld(FormFieldSymbols._stavby),
                            Fld(FormFieldSymbols._pozemky) }));
                    }
                }
                oMyServer.Skip();
            }
            oDCnedoplview.Show();
            if (ZobrazTlacidla())
            {
                oCCbtnNedopl.Show();
            }
            oMyServer.Close();
            ZadefinujbBrowserNedoplView();
        }
        else
        {
            oDCnedoplview.Hide();
            oCCbtnNedopl.Hide();
        }

        //dovpredpis
        cStr = "select rodcis1,dovpredpis,zvysok,rok,popis,ks,id_mcasti as ks1,byty,stavby,pozemky,pes,aup,aun from dovpredpis where " + Global.Functions.G_RokPodmienka + " and rodcis=" + cRodcis;
        cStr += " and (" + (string)DialogUtils.Functions.KSPodmienkaPoc() + ")";
        cStr += " order by rodcis1";
        oMyServer = Vyber(cStr);
        if (MaZaznamy())
        {
            auDataDovpredpisView = new __Array(new __Usual[0]);
            while (!(bool)oMyServer.EoF)
            {
                RT.AAdd(auDataDovpredpisView, new __Array(new __Usual[] {
                    Fld(FormFieldSymbols._dovpredpis),
                    Fld(FormFieldSymbols.Remainder),
                    Fld(FormFieldSymbols._rok),
                    Fld(FormFieldSymbols._popis),
                    Fld(FormFieldSymbols._rodcis1),
                    Fld(FormFieldSymbols._ks),
                    Fld(FormFieldSymbols._ks1),
                    Fld(FormFieldSymbols._byty),
                    Fld(FormFieldSymbols._stavby),
                    Fld(FormFieldSymbols._pozemky),
                    Fld(FormFieldSymbols._pes),
                    Fld(FormFieldSymbols._aup),
                    Fld(FormFieldSymbols._aun) }));
                oMyServer.Skip();
            }
            oDCdovpredpisview.Show();
            if (ZobrazTlacidla())
            {
                oCCbtnDovpredpis.Show();
            }
            oMyServer.Close();
            ZadefinujbBrowserDovpredpisView();
        }
        else
        {
            oDCdovpredpisview.Hide();
            oCCbtnDovpredpis.Hide();
        }

        //POKUTY
        cStr = "select * from pokuty where " + Global.Functions.G_RokPodmienka + " and rodcis=" + cRodcis;
        cStr += " and (" + (string)DialogUtils.Functions.KSPodmienkaPoc() + ")";
        cStr += " order by rodcis1";
        oMyServer = Vyber(cStr);
        if (MaZaznamy())
        {
            auDataPokutyView = new __Array(new __Usual[0]);
            while (!(bool)oMyServer.EoF)
            {
                RT.AAdd(auDataPokutyView, new __Array(new __Usual[] {
                    Fld(FormFieldSymbols._pokuta),
                    Fld(FormFieldSymbols.Remainder),
                    Fld(FormFieldSymbols._popis),
                    Fld(FormFieldSymbols._rodcis1),
                    Fld(FormFieldSymbols._ks),
                    Fld(FormFieldSymbols._id_mcasti) }));
                oMyServer.Skip();
            }
            BrowsePenalties.Show();
            if (ZobrazTlacidla())
            {
                oCCbtnPokuty.Show();
            }
            oMyServer.Close();
            ZadefinujbBrowserPokutyView();
        }
        else
        {
            BrowsePenalties.Hide();
            oCCbtnPokuty.Hide();
        }

        //PENALE
        if (Global.Functions.GPenale1)
        {
            cStr = "select rodcis1,ks,ks1,sumapen,zvysok,datprep,pozn from penale1";
        }
        else
        {
            cStr = "select rodcis1,ks,0 as ks1,sumapen,zvysok,datprep,pozn from penale";
        }
        cStr += " where " + Global.Functions.G_RokPodmienka + " and rodcis=" + cRodcis + " and (" + (string)DialogUtils.Functions.KSPodmienkaPoc() + ")";
        cStr += " order by rodcis1";
        oMyServer = Vyber(cStr);
        if (MaZaznamy())
        {
            auDataPenaleView = new __Array(new __Usual[0]);
            while (!(bool)oMyServer.EoF)
            {
                RT.AAdd(auDataPenaleView, new __Array(new __Usual[] {
                    Fld(FormFieldSymbols._sumapen),
                    Fld(FormFieldSymbols.Remainder),
                    Fld(FormFieldSymbols._pozn),
                    Fld(FormFieldSymbols._rodcis1),
                    Fld(FormFieldSymbols._datprep),
                    Fld(FormFieldSymbols._ks),
                    Fld(FormFieldSymbols._ks1) }));
                oMyServer.Skip();
            }
            oDCpenaleview.Show();
            if (ZobrazTlacidla())
            {
                oCCbtnPenale.Show();
            }
            oMyServer.Close();
            ZadefinujbBrowserPenaleView();
        }
        else
        {
            oDCpenaleview.Hide();
            oCCbtnPenale.Hide();
        }
        return this;
    }
}
