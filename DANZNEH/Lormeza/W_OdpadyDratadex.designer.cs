using System;
using System.Drawing;
using System.Runtime.CompilerServices;
using XSharp;
using XSharp.Internal;
using static XSharp.RT.Functions;
using static XSharp.Core.Functions;


public partial class W_OdpadyDratadex : VO.DataWindow
{
    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual Užívateľ__2(params __Usual[] x)
    {
        var w = new W_OdpadyDratadex(this.Owner, __Usual._NIL, __Usual._NIL, this);
        IVarPut(w, "Size", Global.Functions.G_POPL_SIZE);
        IVarPut(w, "Origin", new VO.Point(1, 1));
        Send(w, "CelkPrepocet", IVarGet(__Usual.ToObject(Server), "SQLString"), true);
        Utilities.Functions.SP4_ReOpenPoplatokOkno(__Usual._NIL, __Usual._NIL, __Usual._NIL, __Usual._NIL, __Usual._NIL, this);
        return __Usual._NIL;
    }

    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual Užívateľ__7(params __Usual[] x)
    {
        this.PoplZmenaVlastnika(oDCRODCIS.Value);
        return __Usual._NIL;
    }

    [ClipperCallingConvention(new string[] { "BezZapisu", "poz" })]
    public virtual __Usual xxx20230402_prepocetDaneDratadex2023(params __Usual[] x)
    {
        __Usual BezZapisu = x != null && x.Length >= 1 ? x[0] : __Usual._NIL;
        __Usual poz = x != null && x.Length >= 2 ? x[1] : __Usual._NIL;
        string cTyp_odpad = "";
        string cDRUH = "";
        __Float nSADZBA;
        __Float nULAVA;
        __Float nZVYSP_DAN;
        __Float nUHRP_DAN;
        __Float nP_DAN;
        __Float nPOPLATOK = default(__Float);
        __Float nPOPLATOK1 = default(__Float);
        __Float nPOPLATOK2 = default(__Float);
        __Float nK_DAN;
        __Float nPocetNadob25 = default(__Float);
        __Float nZAKLAD;
        __Float nPriemer;
        __Float nNadLimit;
        int nMNOZSTVO = (int)Quantity.Value;
        int nSTOLICKY = (int)oDCstolicky.Value;
        int nPocetNadob = 0;



        cTyp_odpad = (string)oDCtyp_odpad.Value;
        nSADZBA = (__Float)Rate.Value;


        if (Empty(oDCPocetNadob.Value))
        {

            nPocetNadob = 0;
        }
        else
        {
            nPocetNadob = (int)oDCPocetNadob.Value;
        }

        nPocetNadob25 = (__Float)oDCpocet25.Value;
        int nPOC_NADOB = (int)oDCpoc_nadob.Value;

        nULAVA = (__Float)oDCulava.Value;
        nZVYSP_DAN = (__Float)IncreasedTax.Value;
        nUHRP_DAN = (__Float)SettledTax.Value;
        nP_DAN = (__Float)TaxAmount.Value;

        var ld_DTZ_DO = (__Date)ToDate.Value;
        var ld_DTZ_OD = (__Date)FromDate.Value;
        var nDnyVRoku = (CToD("31.12." + Global.Functions.G_ROK) - CToD("01.01." + Global.Functions.G_ROK)) + 1;
        var nPocetDni = (ld_DTZ_DO - ld_DTZ_OD) + 1;


        cDRUH = Lower((string)Global.Functions.G_A_DRUH[(int)poz - 1]);
        nZAKLAD = (__Float)Global.Functions.G_A_ZAKL[(int)poz - 1];

        if (nSTOLICKY == 0)
        {
            nSTOLICKY = (int)Global.Functions.G_A_PARAM2[(int)poz - 1];                    //- pole celkový počet stoličiek z platnej hodnoty parametra
        }

        if (nMNOZSTVO == 0)
        {
            nMNOZSTVO = (int)Global.Functions.G_A_PARAM1[(int)poz - 1];                //- POLE MNOZSTVO
        }


        if (__StringEquals(cDRUH, "z1"))
        {
            nPOPLATOK = nP_DAN;
        }
        else if ("a".Equals(Left(cDRUH, 1)))
        {
            if (nPocetNadob == 0)
            {
                nPocetNadob = 1;
            }

            nSADZBA = new __Float(0.082192, 0, 6);

            if (nPocetDni == nDnyVRoku)
            {
                nPOPLATOK = nZAKLAD * nPocetNadob;
            }
            else
            {
                nPOPLATOK = nSADZBA * nPocetDni * nPocetNadob;
            }

            if (nPocetNadob > 0)
            {
                nPriemer = nPocetNadob25 / nPocetNadob;
            }
            else
            {
                nPriemer = 0;
            }

            if (nPocetNadob25 > 0)
            {
                if (nPriemer > 250)
                {
                    nPOPLATOK2 = nPocetNadob * 12;
                    nNadLimit = nPocetNadob25 - 250 * nPocetNadob;
                    nPOPLATOK2 = (__Float)((__Usual)nPOPLATOK2 + (Integer(nNadLimit / 10) + 1) * 4 * nPocetNadob);
                }
                else if (nPriemer > 225)
                {
                    nPOPLATOK2 = nPocetNadob * 12;
                }
                else if (nPriemer > 200)
                {
                    nPOPLATOK2 = nPocetNadob * 8;
                }
                else if (nPriemer > 175)
                {
                    nPOPLATOK2 = nPocetNadob * 4;
                }
                else if (nPriemer <= 100)
                {
                    nPOPLATOK1 = nPocetNadob * 6;
                }
                else if (nPriemer <= 125)
                {
                    nPOPLATOK1 = nPocetNadob * 4;
                }
                else if (nPriemer <= 150)
                {
                    nPOPLATOK1 = nPocetNadob * 2;
                }
                else if (nPriemer <= 175)
                {
                    nPOPLATOK1 = 0;
                }
                else
                {
                    nPOPLATOK1 = 0;
                    nPOPLATOK2 = 0;
                }
            }
            else
            {
                nPOPLATOK1 = 0;
                nPOPLATOK2 = 0;
            }

            nP_DAN = (__Float)(Utilities.Functions.EuroOdsekni(nPOPLATOK - nPOPLATOK1 + nPOPLATOK2));
        }
        else if ("b".Equals(Left(cDRUH, 1)))
        {
            nSADZBA = new __Float(0.08768, 0, 5);
            nPocetNadob = 1;

            if (nPocetDni == nDnyVRoku)
            {
                nPOPLATOK = nZAKLAD * nPocetNadob;
            }
            else
            {
                nPOPLATOK = nSADZBA * nPocetDni * nPocetNadob;
            }

            nPriemer = nPocetNadob25 / nPocetNadob;

            if (nPocetNadob25 > 0)
            {
                if (nPriemer > 250)
                {
                    nPOPLATOK2 = nPocetNadob * 12;
                    nNadLimit = nPocetNadob25 - 250 * nPocetNadob;
                    nPOPLATOK2 = (__Float)((__Usual)nPOPLATOK2 + (Integer(nNadLimit / 10) + 1) * 4 * nPocetNadob);
                }
                else if (nPriemer > 225)
                {
                    nPOPLATOK2 = nPocetNadob * 12;
                }
                else if (nPriemer > 200)
                {
                    nPOPLATOK2 = nPocetNadob * 8;
                }
                else if (nPriemer > 175)
                {
                    nPOPLATOK2 = nPocetNadob * 4;
                }
                else
                {
                    nPOPLATOK1 = 0;
                    nPOPLATOK2 = 0;
                }
            }
            else
            {
                nPOPLATOK1 = 0;
                nPOPLATOK2 = 0;
            }

            nP_DAN = (__Float)(Utilities.Functions.EuroOdsekni(nPOPLATOK - nPOPLATOK1 + nPOPLATOK2));

        }
        else if ("c".Equals(Left(cDRUH, 1)))
        {
            nPOPLATOK1 = 0;
            nPOPLATOK2 = 0;

            if (nPocetDni == nDnyVRoku)
            {
                nPOPLATOK = nZAKLAD;
            }
            else
            {
                nPOPLATOK = nZAKLAD / nDnyVRoku * nPocetDni;
            }

            if (nPocetNadob25 > 0)
            {
                nPriemer = nPocetNadob25;
                if (nMNOZSTVO == 120)
                {
                    if (nPriemer > 175)
                    {
                        nNadLimit = nPriemer - 175;
                        nPOPLATOK2 = (__Float)((Integer(nNadLimit / 25) + 1) * 4);
                    }
                    else
                    {
                        nPOPLATOK1 = 0;
                        nPOPLATOK2 = 0;
                    }
                }
                else if (nMNOZSTVO == 240)
                {
                    if (nPriemer > 760)
                    {
                        nNadLimit = nPriemer - 760;
                        nPOPLATOK2 = (__Float)((Integer(nNadLimit / 25) + 1) * 4);
                    }
                    else
                    {
                        nPOPLATOK1 = 0;
                        nPOPLATOK2 = 0;
                    }
                }
                else if (nMNOZSTVO == 1100)
                {
                    if (nPriemer > 3295)
                    {
                        nNadLimit = nPriemer - 3295;
                        nPOPLATOK2 = (__Float)((Integer(nNadLimit / 25) + 1) * 4);
                    }
                    else
                    {
                        nPOPLATOK1 = 0;
                        nPOPLATOK2 = 0;
                    }
                }
            }
            else
            {
                nPOPLATOK1 = 0;
                nPOPLATOK2 = 0;
            }

            nPOPLATOK *= nPOC_NADOB;
            nPOPLATOK += nPOPLATOK2;

            nP_DAN = (__Float)(Utilities.Functions.EuroOdsekni(nPOPLATOK));

        }

        else
        {
            nPOPLATOK1 = 0;
            nPOPLATOK2 = 0;
            nPOPLATOK = 0;
            nP_DAN = 0;
            Utilities.Functions.OZT("Chyba", "Neznámy druh " + cDRUH);
        }

        if (nULAVA != 0)
        {
            if (Abs(nULAVA) > Abs(nP_DAN))
            {
                Utilities.Functions.OZT("Chyba", "Zadaná úľava nesmie byť väčšia ako vyrubený poplatok");
                nULAVA = 0;
            }
            else
            {
                nP_DAN -= nULAVA;
            }
        }

        nK_DAN = nP_DAN - nUHRP_DAN;

        if (IsNil(BezZapisu))
        {
            oDCpocet.Value = nPocetDni;
            oDCPocetNadob.Value = nPocetNadob;
            oDCpoc_nadob.Value = nPOC_NADOB;
            oDCtyp_odpad.Value = cTyp_odpad;
            Rate.Value = nZAKLAD;

            Quantity.Value = nMNOZSTVO;
            oDCPocetNadob.Value = nPocetNadob;
            oDCpoplatok.Value = nPOPLATOK;
            oDCpoplatok1.Value = nPOPLATOK1;
            oDCpoplatok2.Value = nPOPLATOK2;
            oDCstolicky.Value = nSTOLICKY;
            oDCulava.Value = nULAVA;
            IncreasedTax.Value = 
                Utilities.Functions.EuroOdsekni(nK_DAN);

            SettledTax.Value = nUHRP_DAN;
            TaxAmount.Value = Utilities.Functions.EuroOdsekni(nP_DAN);
            oDCpocet25.Value = Utilities.Functions.EuroOdsekni(nPocetNadob25);

            return TaxAmount.Value;
        }
        else
        {
            return
              Utilities.Functions.EuroOdsekni(nP_DAN);
        }
    }

    [ClipperCallingConvention(new string[] { "BezZapisu", "poz" })]
    public virtual __Usual xxxprepocetDaneDratadex(params __Usual[] x)
    {
        __Usual BezZapisu = x != null && x.Length >= 1 ? x[0] : __Usual._NIL;
        __Usual poz = x != null && x.Length >= 2 ? x[1] : __Usual._NIL;
        string cTyp_odpad = "";
        string cDRUH = "";
        __Float nSADZBA;
        __Float nULAVA;
        __Float nZVYSP_DAN;
        __Float nUHRP_DAN;
        __Float nP_DAN;
        __Float nPOPLATOK = default(__Float);
        __Float nPOPLATOK1 = default(__Float);
        __Float nPOPLATOK2 = default(__Float);
        __Float nK_DAN;
        __Float nZAKLAD;
        int nPocetNadob25;
        int nMNOZSTVO = (int)Quantity.Value;
        int nSTOLICKY = (int)oDCstolicky.Value;
        int nPocetNadob = 0;
        int nPocetNadob0;


        cTyp_odpad = (string)oDCtyp_odpad.Value;
        nSADZBA = (__Float)Rate.Value;
        nPocetNadob = (int)oDCPocetNadob.Value;
        nPocetNadob25 = (int)oDCpocet25.Value;
        nPocetNadob0 = (int)oDCpocetnad.Value;
        int nPOC_NADOB = (int)oDCpoc_nadob.Value;

        nULAVA = (__Float)oDCulava.Value;
        nZVYSP_DAN = (__Float)IncreasedTax.Value;
        nUHRP_DAN = (__Float)SettledTax.Value;
        nP_DAN = (__Float)TaxAmount.Value;

        var ld_DTZ_DO = (__Date)ToDate.Value;
        var ld_DTZ_OD = (__Date)FromDate.Value;
        var nDnyVRoku = (CToD("31.12." + Global.Functions.G_ROK) - CToD("01.01." + Global.Functions.G_ROK)) + 1;
        
        var nPocetDni = (ld_DTZ_DO - ld_DTZ_OD) + 1;


        cDRUH = Lower((string)Global.Functions.G_A_DRUH[(int)poz - 1]);
        nZAKLAD = (__Float)Global.Functions.G_A_ZAKL[(int)poz - 1];

        
        nSADZBA = (__Float)Global.Functions.G_A_PODN[(int)poz - 1];

        if (nSTOLICKY == 0)
        {
            nSTOLICKY = (int)Global.Functions.G_A_PARAM2[(int)poz - 1];                    //- pole celkový počet stoličiek z platnej hodnoty parametra
        }

        if (nMNOZSTVO == 0)
        {
            nMNOZSTVO = (int)Global.Functions.G_A_PARAM1[(int)poz - 1];                //- POLE MNOZSTVO
        }


        if (__StringEquals(cDRUH, "z1"))
            {
                nPOPLATOK = nP_DAN;
        }
        else if ("a".Equals(Left(cDRUH, 1)))
        {
            if (nPocetDni == nDnyVRoku)
            {
                nPOPLATOK = nZAKLAD;
            }
            else
            {
                nPOPLATOK = nSADZBA * nPocetDni;
            }

            nPOPLATOK1 = nPOPLATOK * (__Float).75 * nPocetNadob25;                          // 75% za každú nádobu nad počet povolených
            nPOPLATOK2 = nPOPLATOK * nPocetNadob0;
            nPOPLATOK = nPOPLATOK * (nPocetNadob - nPocetNadob25);

            nP_DAN = (__Float)(Utilities.Functions.EuroOdsekni(nPOPLATOK + nPOPLATOK1 + nPOPLATOK2));
        }
            else if ("b".Equals(Left(cDRUH, 1)))
            {

                if (nPocetDni == nDnyVRoku)
                {
                    nPOPLATOK = nZAKLAD;
                }
                else
                {
                    nPOPLATOK = nSADZBA * nPocetDni;
                }


                nPOPLATOK1 = nPOPLATOK * (__Float).75 * nPocetNadob25;                          // 75% za každú nádobu nad počet povolených
                nPOPLATOK2 = nPOPLATOK * nPocetNadob0;

                nP_DAN = (__Float)(Utilities.Functions.EuroOdsekni(nPOPLATOK + nPOPLATOK1 + nPOPLATOK2));

            }
            else if ("c".Equals(Left(cDRUH, 1)))
            {
                if ((__Usual)nSTOLICKY == Global.Functions.G_A_PARAM2[(int)poz - 1])
                {
                    nPOPLATOK = nZAKLAD;
                }
                else
                {
                    nPOPLATOK = (nZAKLAD / (__Float)Global.Functions.G_A_PARAM2[(int)poz - 1]) * nSTOLICKY;
                }

                nPOPLATOK1 = nPOPLATOK * (__Float).75 * nPocetNadob25;                          // 75% za každú stoličku nad počet povolených
                nPOPLATOK2 = nPOPLATOK * nPocetNadob0;
                nPOPLATOK = nPOPLATOK * nPOC_NADOB;

                nP_DAN = (__Float)(Utilities.Functions.EuroOdsekni(nPOPLATOK + nPOPLATOK1 + nPOPLATOK2));

            }

        if (nULAVA != 0)
        {
            if (Abs(nULAVA) > Abs(nP_DAN))
            {
                Utilities.Functions.OZT("Chyba", "Zadaná úľava nesmie byť väčšia ako vyrubený poplatok");
                nULAVA = 0;
            }
            else
            {
                nP_DAN -= nULAVA;
            }
        }

        nK_DAN = nP_DAN - nUHRP_DAN;

        if (IsNil(BezZapisu))
        {
            oDCpocet.Value = nPocetDni;
            oDCPocetNadob.Value = nPocetNadob;
            oDCpoc_nadob.Value = nPOC_NADOB;
            oDCtyp_odpad.Value = cTyp_odpad;
            Rate.Value = nZAKLAD;

            Quantity.Value = nMNOZSTVO;
            oDCPocetNadob.Value = nPocetNadob;
            oDCpoplatok.Value = nPOPLATOK;
            oDCpoplatok1.Value = nPOPLATOK1;
            oDCpoplatok2.Value = nPOPLATOK2;
            oDCstolicky.Value = nSTOLICKY;
            oDCulava.Value = nULAVA;
            IncreasedTax.Value = Utilities.Functions.EuroOdsekni(nK_DAN);

            SettledTax.Value = nUHRP_DAN;
            TaxAmount.Value = Utilities.Functions.EuroOdsekni(nP_DAN);
            oDCpocet25.Value = Utilities.Functions.EuroOdsekni(nPocetNadob25);
            oDCpocetnad.Value = Utilities.Functions.EuroOdsekni(nPocetNadob0);

            return TaxAmount.Value;
        }
        else
        {
            return Utilities.Functions.EuroOdsekni(nP_DAN);
        }
    }

    [ClipperCallingConvention(new string[] { "oMouseEvent" })]
    public override __Usual MouseButtonDoubleClick(params __Usual[] x)
    {
        __Usual oMouseEvent = x == null || x.Length < 1 ? __Usual._NIL : x[0];
        __Usual lForm = (__Symbol)CurrentView == FieldSymbols._browseview ? true : false;
        bool lVOlej = At("oprava", (string)Caption) < 1;

        if (lVOlej)
        {
            if (lForm != true)
            {
                Rôzne_Riadok();
            }
            else
            {
                Rôzne_Obraz();
            }

        }

        return this;
    }

    [ClipperCallingConvention(new string[] { "oControlEvent" })]
    public override __Usual ListBoxSelect(params __Usual[] x)
    {
        __Usual oControlEvent = x == null || x.Length < 1 ? __Usual._NIL : x[0];
        VO.Control oCtrl = (VO.Control)(IsNil(oControlEvent) ? null : __Usual.ToObject(IVarGet(__Usual.ToObject(oControlEvent), "Control")));
        base.ListBoxSelect(oControlEvent);
        if (oCtrl.ControlID == 100)
        {
            Quantity.Value = 0;
            oDCstolicky.Value = 0;
            PrepocetDane();
        }
        return __Usual._NIL;
    }

    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual Rôzne_Obraz(params __Usual[] x)
    {
        this.ViewAs((__Usual)FieldSymbols._formview);
        return this;
    }

    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual Rôzne_Riadok(params __Usual[] x)
    {
        if (Global.Functions.G_DANZNEHN)
        {
            Send(Global.Functions.oInfoKataster, "hide");
        }
        this.ViewAs((__Usual)FieldSymbols._browseview);
        return this;
    }

    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual Rôzne_Späť(params __Usual[] x)
    {
        if (IVarGet(__Usual.ToObject(Server), "RECNO") == 1)
        { }
        else
        {
            Send(Server, "Skip", -1);
        }
        StavRiadok();
        if (oAktBrowser != null) NaplnOpravu();	// the edit form shows the record moved to (its OK writes what it shows there)
        if ((__Symbol)CurrentView == FieldSymbols._browseview)
        {
            Send(Browser, "SetFocus");
        }
        return this;
    }

    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual Rôzne_Začiatok_súboru(params __Usual[] x)
    {
        Send(Server, "GoTop");
        StavRiadok();
        if (oAktBrowser != null) NaplnOpravu();	// the edit form shows the record moved to (its OK writes what it shows there)
        return this;
    }

    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual Rôzne_Koniec_súboru(params __Usual[] x)
    {
        Send(Server, "GoBottom");
        StavRiadok();
        if (oAktBrowser != null) NaplnOpravu();	// the edit form shows the record moved to (its OK writes what it shows there)
        return this;
    }

    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual Rôzne_Dopredu(params __Usual[] x)
    {
        if (IVarGet(__Usual.ToObject(Server), "recno") == IVarGet(__Usual.ToObject(Server), "RECCOUNT"))
        {
            return this;
        }
        else
        {
            Send(Server, "Skip");
            StavRiadok();
            if (oAktBrowser != null) NaplnOpravu();	// the edit form shows the record moved to (its OK writes what it shows there)
            if ((__Symbol)CurrentView == FieldSymbols._browseview)
            {
                Send(Browser, "SetFocus");
            }
            return this;
        }
    }

    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual Rôzne_Info(params __Usual[] x)
    { Utilities.Functions.InfoSQL(this, Global.Functions.oShellOkno, __Usual._NIL, ((__Symbol)CurrentView == FieldSymbols._browseview ? IVarGet(__Usual.ToObject(IVarGet(__Usual.ToObject(Browser), "CurrentColumn")), "Name") : (__Usual)Global.Functions.pFokusMenoDBFPrem)); return this; }

    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual Rôzne_Žurnál_práce(params __Usual[] x)
    {
        if (__StringEquals(Lower((string)IVarGet(__Usual.ToObject(Server), "name")), Lower(Global.Functions.G_DBUHRADY)))
        { Send(Global.Functions.oEvidOkno, "Rôzne_Žurnál_práce", IVarGet(__Usual.ToObject(Server), "id")); }
        else
        { Send(Global.Functions.oEvidOkno, "Rôzne_Žurnál_práce", IVarGet(__Usual.ToObject(Server), "tmst")); }
        return __Usual._NIL;
    }


}
