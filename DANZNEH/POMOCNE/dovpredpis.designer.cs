#pragma warning disable 1591

using XSharp;
using VO;

public partial class DovPredpis : DataWindow
{
    // Fields
    protected DataColumn oDBRODCIS;
    protected DataColumn oDBRODCIS1;
    protected DataColumn oDBID_MCASTI;
    protected DataColumn oDBPRIEZVISKO;
    protected DataColumn oDBDOVPREDPIS;
    protected DataColumn oDBULAVA;
    protected DataColumn oDBUHRADY;
    protected DataColumn oDBPREPLATOK;
    protected DataColumn oDBZVYSOK;
    protected DataColumn oDBROK;
    protected DataColumn oDBPOPIS;
    protected FixedText oDCSC_NEDOPL;
    protected FixedText oDCSC_ROK;
    protected FixedText oDCSC_POPIS;
    protected SingleLineEdit oDCRODCIS;
    protected SingleLineEdit oDCrodcis1;
    protected SingleLineEdit oDCrodcis2;
    protected CheckBox oDCPRAV;
    protected SingleLineEdit oDCPRIEZVISKO;
    protected SingleLineEdit oDCKS;
    protected SingleLineEdit oDCpovdovpredpis;
    protected SingleLineEdit oDCulava;
    protected SingleLineEdit oDCdatstorno;
    protected SingleLineEdit oDCdovpredpis;
    protected SingleLineEdit oDCuhrady;
    protected SingleLineEdit oDCpreplatok;
    protected SingleLineEdit oDCzvysok;
    protected SingleLineEdit oDCROK;
    protected SingleLineEdit oDCdatvyrub;
    protected ComboBox oDCpopis;
    protected FixedText oDCFixedText6;
    protected FixedText oDCSC_RODCIS;
    protected FixedText oDCSC_KS;
    protected GroupBox oDCGroupBox1;
    protected GroupBox oDCGroupBox2;
    protected GroupBox oDCGroupBox3;
    protected GroupBox oDCGroupBox4;
    protected GroupBox oDCGroupBox5;
    protected FixedText oDCFixedText7;
    protected FixedText oDCFixedText8;
    protected FixedText oDCFixedText10;
    protected FixedText oDCFixedText11;
    protected PushButton oCCbtnstorno;
    protected FixedText oDCFixedText12;
    protected FixedText oDCFixedText9;
    protected SingleLineEdit oDCezvysok;
    protected SingleLineEdit oDCepreplatok;
    protected SingleLineEdit oDCeuhrady;
    protected SingleLineEdit oDCedovpredpis;
    protected FixedText oDCtxteZvysok;
    protected FixedText oDCtxtePreplatok;
    protected FixedText oDCtxteUhrady;
    protected FixedText oDCtxteDovPredpis;
    protected GroupBox oDCboxEur;
    protected SingleLineEdit oDCciskon;
    protected FixedText oDCtxtCiskon;
    protected SingleLineEdit oDCDATROZH;
    protected SingleLineEdit oDCcisrozh;
    protected FixedText oDCtxtCisrozh;
    protected FixedText oDCtxtDatrozh;
    protected FixedText oDCSC_RODCIS1;
    protected FixedText oDCSC_RODCIS2;
    protected SingleLineEdit oDCid_mcasti;
    protected SingleLineEdit oDCbyty;
    protected SingleLineEdit oDCstavby;
    protected SingleLineEdit oDCpozemky;
    protected FixedText oDCtxtByty;
    protected FixedText oDCtxtStavby;
    protected FixedText oDCtxtPozemky;
    protected SingleLineEdit oDCaun;
    protected FixedText oDCtxtAun;
    protected SingleLineEdit oDCaup;
    protected FixedText oDCtxtAup;
    protected SingleLineEdit oDCpes;
    protected FixedText oDCtxtPes;
    protected object oAktBrowser;
    protected bool BolaZmena;
    public string P_InsertTimestamp;


    // Properties
    public virtual __Usual aun
    {
        get { return FIELDGET(FormFieldSymbols._aun); }
        set { FIELDPUT(FormFieldSymbols._aun, value); }
    }

    public virtual __Usual aup
    {
        get { return FIELDGET(FormFieldSymbols._aup); }
        set { FIELDPUT(FormFieldSymbols._aup, value); }
    }

    public virtual __Usual byty
    {
        get { return FIELDGET(FormFieldSymbols._byty); }
        set { FIELDPUT(FormFieldSymbols._byty, value); }
    }

    public virtual __Usual ciskon
    {
        get { return FIELDGET(FormFieldSymbols._ciskon); }
        set { FIELDPUT(FormFieldSymbols._ciskon, value); }
    }

    public virtual __Usual cisrozh
    {
        get { return FIELDGET(FormFieldSymbols._cisrozh); }
        set { FIELDPUT(FormFieldSymbols._cisrozh, value); }
    }

    public virtual __Usual DATROZH
    {
        get { return FIELDGET(FormFieldSymbols._datrozh); }
        set { FIELDPUT(FormFieldSymbols._datrozh, value); }
    }

    public virtual __Usual datstorno
    {
        get { return FIELDGET(FormFieldSymbols._datstorno); }
        set { FIELDPUT(FormFieldSymbols._datstorno, value); }
    }

    public virtual __Usual datvyrub
    {
        get { return FIELDGET(FormFieldSymbols._datvyrub); }
        set { FIELDPUT(FormFieldSymbols._datvyrub, value); }
    }

    public virtual __Usual dovpredpis
    {
        get { return FIELDGET(FormFieldSymbols._dovpredpis); }
        set { FIELDPUT(FormFieldSymbols._dovpredpis, value); }
    }

    public virtual __Usual edovpredpis
    {
        get { return FIELDGET(FormFieldSymbols._edovpredpis); }
        set { FIELDPUT(FormFieldSymbols._edovpredpis, value); }
    }

    public virtual __Usual epreplatok
    {
        get { return FIELDGET(FormFieldSymbols._epreplatok); }
        set { FIELDPUT(FormFieldSymbols._epreplatok, value); }
    }

    public virtual __Usual euhrady
    {
        get { return FIELDGET(FormFieldSymbols._euhrady); }
        set { FIELDPUT(FormFieldSymbols._euhrady, value); }
    }

    public virtual __Usual ezvysok
    {
        get { return FIELDGET(FormFieldSymbols._ezvysok); }
        set { FIELDPUT(FormFieldSymbols._ezvysok, value); }
    }

    public virtual __Usual id_mcasti
    {
        get { return FIELDGET(FormFieldSymbols._id_mcasti); }
        set { FIELDPUT(FormFieldSymbols._id_mcasti, value); }
    }

    public virtual __Usual KS
    {
        get { return FIELDGET(FormFieldSymbols._ks); }
        set { FIELDPUT(FormFieldSymbols._ks, value); }
    }

    public virtual __Usual pes
    {
        get { return FIELDGET(FormFieldSymbols._pes); }
        set { FIELDPUT(FormFieldSymbols._pes, value); }
    }

    public virtual __Usual popis
    {
        get { return FIELDGET(FormFieldSymbols._popis); }
        set { FIELDPUT(FormFieldSymbols._popis, value); }
    }

    public virtual __Usual povdovpredpis
    {
        get { return FIELDGET(FormFieldSymbols._povdovpredpis); }
        set { FIELDPUT(FormFieldSymbols._povdovpredpis, value); }
    }

    public virtual __Usual pozemky
    {
        get { return FIELDGET(FormFieldSymbols._pozemky); }
        set { FIELDPUT(FormFieldSymbols._pozemky, value); }
    }

    public virtual __Usual PRAV
    {
        get { return FIELDGET(FormFieldSymbols.ClientRight); }
        set { FIELDPUT(FormFieldSymbols.ClientRight, value); }
    }

    public virtual __Usual preplatok
    {
        get { return FIELDGET(FormFieldSymbols._preplatok); }
        set { FIELDPUT(FormFieldSymbols._preplatok, value); }
    }

    public virtual __Usual PRIEZVISKO
    {
        get { return FIELDGET(FormFieldSymbols._priezvisko); }
        set { FIELDPUT(FormFieldSymbols._priezvisko, value); }
    }

    public virtual __Usual RODCIS
    {
        get { return FIELDGET(FormFieldSymbols._rodcis); }
        set { FIELDPUT(FormFieldSymbols._rodcis, value); }
    }

    public virtual __Usual rodcis1
    {
        get { return FIELDGET(FormFieldSymbols._rodcis1); }
        set { FIELDPUT(FormFieldSymbols._rodcis1, value); }
    }

    public virtual __Usual rodcis2
    {
        get { return FIELDGET(FormFieldSymbols._rodcis2); }
        set { FIELDPUT(FormFieldSymbols._rodcis2, value); }
    }

    public virtual __Usual ROK
    {
        get { return FIELDGET(FormFieldSymbols._rok); }
        set { FIELDPUT(FormFieldSymbols._rok, value); }
    }

    public virtual __Usual stavby
    {
        get { return FIELDGET(FormFieldSymbols._stavby); }
        set { FIELDPUT(FormFieldSymbols._stavby, value); }
    }

    public virtual __Usual Payments
    {
        get { return FIELDGET(FormFieldSymbols.Payments); }
        set { FIELDPUT(FormFieldSymbols.Payments, value); }
    }

    public virtual __Usual ulava
    {
        get { return FIELDGET(FormFieldSymbols._ulava); }
        set { FIELDPUT(FormFieldSymbols._ulava, value); }
    }

    public virtual __Usual zvysok
    {
        get { return FIELDGET(FormFieldSymbols.Remainder); }
        set { FIELDPUT(FormFieldSymbols.Remainder, value); }
    }


    // Methods
    public virtual __Usual _Dopredu(params __Usual[] x)
    {
        XSharp.RT.Functions.CSend(Global.Functions.oHodinyOkno, "Info", "     >>", " ");
        if (BolaZmena)
        {
            if (oDCdovpredpis.Value > 0)
            {
                if (XSharp.RT.Functions.Len(XSharp.Core.Functions.AllTrim((string)oDCpopis.Value)) == 0)
                {
                    XSharp.RT.Functions.CSend(Global.Functions.oHodinyOkno, "Hide");
                    WarningMessage("Oznam", "Nie je vyplnený popis");
                    return __Usual._NIL;
                }
                if (XSharp.RT.Functions.Len(XSharp.Core.Functions.AllTrim((string)oDCROK.Value)) == 0)
                {
                    XSharp.RT.Functions.CSend(Global.Functions.oHodinyOkno, "Hide");
                    DialogUtils.Functions.OZT("Chyba", "Nezadaný rok");
                    return __Usual._NIL;
                }
                if (XSharp.RT.Functions.Val((string)oDCROK.Value) < 1990 || XSharp.RT.Functions.Val((string)oDCROK.Value) > XSharp.RT.Functions.Val(Global.Functions.G_ROK))
                {
                    XSharp.RT.Functions.CSend(Global.Functions.oHodinyOkno, "Hide");
                    DialogUtils.Functions.OZT("Chyba", "Chybne zadaný rok");
                    return __Usual._NIL;
                }
                if (__Usual.__InexactEquals(oDCdatvyrub.Value, __Date.NullDate()))
                {
                    XSharp.RT.Functions.CSend(Global.Functions.oHodinyOkno, "Hide");
                    DialogUtils.Functions.OZT("Upozornenie", "Nezadaný dátum vyrubenia");
                    return __Usual._NIL;
                }
                if (__Usual.__InexactEquals(oDCdatstorno.Value, __Date.NullDate()) && __Usual.__InexactNotEquals(oDCulava.Value, 0))
                {
                    XSharp.RT.Functions.CSend(Global.Functions.oHodinyOkno, "Hide");
                    DialogUtils.Functions.OZT("Upozornenie", "Nezadaný dátum storna/úľavy");
                    return __Usual._NIL;
                }
            }
            UpdateOkno();
            XSharp.RT.Functions.CSend(this.Menu, "DisableItem", 14181);
            XSharp.RT.Functions.CSend(this.Owner, "commit");
        }
        XSharp.RT.Functions.Send(XSharp.RT.Functions.IVarGet(oAktBrowser, "server"), "skip");
        XSharp.RT.Functions.CSend(Global.Functions.oHodinyOkno, "Hide");
        bool eof = XSharp.RT.Functions.IVarGet(__Usual.ToObject(XSharp.RT.Functions.IVarGet(oAktBrowser, "server")), "EOF");
        if (eof)
        {
            XSharp.RT.Functions.Send(XSharp.RT.Functions.IVarGet(oAktBrowser, "server"), "skip", -1);
            XSharp.RT.Functions.Tone(100, 3);
        }
        else
        {
            NaplnOkno();
            StavRiadok(new __Usual(oAktBrowser));
        }
        return __Usual._NIL;
    }

    public virtual __Usual _Späť(params __Usual[] x)
    {
        XSharp.RT.Functions.CSend(Global.Functions.oHodinyOkno, "Info", "     <<", " ");
        if (BolaZmena)
        {
            if (oDCdovpredpis.Value > 0)
            {
                if (XSharp.RT.Functions.Len(XSharp.Core.Functions.AllTrim((string)oDCpopis.Value)) == 0)
                {
                    XSharp.RT.Functions.CSend(Global.Functions.oHodinyOkno, "Hide");
                    WarningMessage("Oznam", "Nie je vyplnený popis");
                    return __Usual._NIL;
                }
                if (XSharp.RT.Functions.Len(XSharp.Core.Functions.AllTrim((string)oDCROK.Value)) == 0)
                {
                    XSharp.RT.Functions.CSend(Global.Functions.oHodinyOkno, "Hide");
                    DialogUtils.Functions.OZT("Chyba", "Nezadaný rok");
                    return __Usual._NIL;
                }
                if (XSharp.RT.Functions.Val((string)oDCROK.Value) < 1990 || XSharp.RT.Functions.Val((string)oDCROK.Value) > XSharp.RT.Functions.Val(Global.Functions.G_ROK))
                {
                    XSharp.RT.Functions.CSend(Global.Functions.oHodinyOkno, "Hide");
                    DialogUtils.Functions.OZT("Chyba", "Chybne zadaný rok");
                    return __Usual._NIL;
                }
                if (__Usual.__InexactEquals(oDCdatvyrub.Value, __Date.NullDate()))
                {
                    XSharp.RT.Functions.CSend(Global.Functions.oHodinyOkno, "Hide");
                    DialogUtils.Functions.OZT("Upozornenie", "Nezadaný dátum vyrubenia");
                    return __Usual._NIL;
                }
                if (__Usual.__InexactEquals(oDCdatstorno.Value, __Date.NullDate()) && __Usual.__InexactNotEquals(oDCulava.Value, 0))
                {
                    XSharp.RT.Functions.CSend(Global.Functions.oHodinyOkno, "Hide");
                    DialogUtils.Functions.OZT("Upozornenie", "Nezadaný dátum storna/úľavy");
                    return __Usual._NIL;
                }
            }
            UpdateOkno();
            XSharp.RT.Functions.CSend(this.Menu, "DisableItem", 14182);
            XSharp.RT.Functions.CSend(this.Owner, "commit");
        }
        XSharp.RT.Functions.Send(XSharp.RT.Functions.IVarGet(oAktBrowser, "server"), "skip", -1);
        XSharp.RT.Functions.CSend(Global.Functions.oHodinyOkno, "Hide");
        bool bof = XSharp.RT.Functions.IVarGet(__Usual.ToObject(XSharp.RT.Functions.IVarGet(oAktBrowser, "server")), "BOF");
        if (bof)
        {
            XSharp.RT.Functions.Tone(100, 3);
        }
        else
        {
            NaplnOkno();
            StavRiadok(new __Usual(oAktBrowser));
        }
        return __Usual._NIL;
    }

    public virtual __Usual btnstorno(params __Usual[] x)
    {
        oDCpovdovpredpis.Value = oDCdovpredpis.Value;
        oDCpovdovpredpis.Show();
        oDCulava.Show();
        oDCdatstorno.Show();
        oDCFixedText7.Show();
        oDCFixedText8.Show();
        oDCFixedText12.Show();
        oDCulava.ReadOnly = false;
        oDCdatstorno.ReadOnly = false;
        oDCdovpredpis.ReadOnly = true;
        oCCbtnstorno.Hide();
        return __Usual._NIL;
    }

    public virtual __Usual EnableDovpredpis(params __Usual[] x)
    {
        oDCrodcis1.ReadOnly = false;
        oDCrodcis2.ReadOnly = false;
        oDCROK.ReadOnly = false;
        oDCpopis.Enable();
        oDCdovpredpis.ReadOnly = false;
        oDCdatvyrub.ReadOnly = false;
        if (XSharp.RT.Functions.__StringEquals(Global.Functions.G_VERSION, "Staré Mesto"))
        {
            oDCciskon.ReadOnly = false;
            oDCcisrozh.ReadOnly = false;
            oDCDATROZH.ReadOnly = false;
        }
        oDCbyty.ReadOnly = false;
        oDCstavby.ReadOnly = false;
        oDCpozemky.ReadOnly = false;
        oDCpes.ReadOnly = false;
        oDCaup.ReadOnly = false;
        oDCaun.ReadOnly = false;
        return __Usual._NIL;
    }
}
