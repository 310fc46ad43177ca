using System;
using XSharp;
using LONGINT = System.Int64;                   // 64-bit signed integer
using ULONG = System.UInt32;
using DWORD = System.UInt32;
using PVOID = System.IntPtr;

using XSharp.VO;              
using VO                ;
using System.Runtime.CompilerServices;
#pragma warning disable 108

#pragma warning disable 1591
public partial class ZobrazOkno2015 : VO.DialogWindow
{
    protected SingleLineEdit PubField15;
    protected FixedText oDCFixedText1;
    protected SingleLineEdit PubField16;
    protected SingleLineEdit PubField17;
    protected SingleLineEdit PubField18a;
    protected FixedText oDCFixedText2;
    protected FixedText oDCFixedText3;
    protected GroupBox oDCGroupBox1;
    protected SingleLineEdit PubField18b;
    protected SingleLineEdit PubField18c;
    protected SingleLineEdit PubField18d;
    protected SingleLineEdit PubField18e;
    protected SingleLineEdit PubField18f;
    protected SingleLineEdit PubField18g;
    protected FixedText oDCFixedText4;
    protected FixedText oDCFixedText5;
    protected FixedText oDCFixedText6;
    protected FixedText oDCFixedText7;
    protected FixedText oDCFixedText8;
    protected FixedText oDCFixedText9;
    protected FixedText oDCFixedText10;
    protected SingleLineEdit PubField19;
    protected FixedText oDCFixedText11;
    protected FixedText ContractText18a;
    protected FixedText ContractText18b;
    protected FixedText ContractText18c;
    protected FixedText ContractText18d;
    protected FixedText ContractText18e;
    protected FixedText ContractText18f;
    protected FixedText ContractText18g;
    protected SingleLineEdit PubField20;
    protected SingleLineEdit PubField21;
    protected FixedText oDCFixedText12;
    protected FixedText oDCFixedText13;
    protected SingleLineEdit PubField22a;
    protected GroupBox oDCGroupBox2;
    protected SingleLineEdit PubField22b;
    protected SingleLineEdit PubField22c;
    protected SingleLineEdit PubField22d;
    protected SingleLineEdit PubField22e;
    protected SingleLineEdit PubField22f;
    protected SingleLineEdit PubField22g;
    protected FixedText oDCFixedText14;
    protected FixedText oDCFixedText15;
    protected FixedText oDCFixedText16;
    protected FixedText oDCFixedText17;
    protected FixedText oDCFixedText18;
    protected FixedText oDCFixedText19;
    protected FixedText oDCFixedText20;
    protected FixedText ContractText22a;
    protected FixedText ContractText22b;
    protected FixedText ContractText22c;
    protected FixedText ContractText22d;
    protected FixedText ContractText22e;
    protected FixedText ContractText22f;
    protected FixedText ContractText22g;
    protected SingleLineEdit PubField23a;
    protected GroupBox oDCGroupBox3;
    protected SingleLineEdit PubField23b;
    protected SingleLineEdit PubField23c;
    protected SingleLineEdit PubField23d;
    protected SingleLineEdit PubField23e;
    protected SingleLineEdit PubField23f;
    protected SingleLineEdit PubField23g;
    protected FixedText oDCFixedText21;
    protected FixedText oDCFixedText22;
    protected FixedText oDCFixedText23;
    protected FixedText oDCFixedText24;
    protected FixedText oDCFixedText25;
    protected FixedText oDCFixedText26;
    protected FixedText oDCFixedText27;
    protected FixedText ContractText23a;
    protected FixedText ContractText23b;
    protected FixedText ContractText23c;
    protected FixedText ContractText23d;
    protected FixedText ContractText23e;
    protected FixedText ContractText23f;
    protected FixedText ContractText23g;
    protected SingleLineEdit PubField24a;
    protected GroupBox oDCGroupBox4;
    protected SingleLineEdit PubField24b;
    protected SingleLineEdit PubField24c;
    protected SingleLineEdit PubField24d;
    protected SingleLineEdit PubField24e;
    protected SingleLineEdit PubField24f;
    protected SingleLineEdit PubField24g;
    protected FixedText oDCFixedText28;
    protected FixedText oDCFixedText29;
    protected FixedText oDCFixedText30;
    protected FixedText oDCFixedText31;
    protected FixedText oDCFixedText32;
    protected FixedText oDCFixedText33;
    protected FixedText oDCFixedText34;
    protected FixedText ContractText24a;
    protected FixedText ContractText24b;
    protected FixedText ContractText24c;
    protected FixedText ContractText24d;
    protected FixedText ContractText24e;
    protected FixedText ContractText24f;
    protected FixedText ContractText24g;
    protected SingleLineEdit PubField25a;
    protected GroupBox oDCGroupBox5;
    protected SingleLineEdit PubField25b;
    protected SingleLineEdit PubField25c;
    protected SingleLineEdit PubField25d;
    protected SingleLineEdit PubField25e;
    protected SingleLineEdit PubField25f;
    protected SingleLineEdit PubField25g;
    protected FixedText oDCFixedText35;
    protected FixedText oDCFixedText36;
    protected FixedText oDCFixedText37;
    protected FixedText oDCFixedText38;
    protected FixedText oDCFixedText39;
    protected FixedText oDCFixedText40;
    protected FixedText oDCFixedText41;
    protected FixedText ContractText25a;
    protected FixedText ContractText25b;
    protected FixedText ContractText25c;
    protected FixedText ContractText25d;
    protected FixedText ContractText25e;
    protected FixedText ContractText25f;
    protected FixedText ContractText25g;
    protected SingleLineEdit PubField26;
    protected FixedText oDCFixedText42;
    protected SingleLineEdit PubField28;
    protected SingleLineEdit PubField29;
    protected FixedText oDCFixedText43;
    protected FixedText oDCFixedText44;
    protected FixedText oDCtxtRodcis;
    protected FixedText oDCtxtPriezvisko;
    protected FixedText oDCtxtUlica;
    protected FixedText oDCtxtParcela;
    protected SingleLineEdit ErrorField29;
    protected SingleLineEdit PubField27;
    protected FixedText oDCFixedText45;
    protected SingleLineEdit PubField18h;
    protected SingleLineEdit PubField18i;
    protected FixedText oDCFixedText46;
    protected FixedText oDCFixedText47;
    protected SingleLineEdit PubField22i;
    protected SingleLineEdit PubField22h;
    protected SingleLineEdit PubField24h;
    protected SingleLineEdit PubField24i;
    protected SingleLineEdit PubField23i;
    protected SingleLineEdit PubField23h;
    protected SingleLineEdit PubField25i;
    protected SingleLineEdit PubField25h;
    protected FixedText oDCFixedText48;
    protected FixedText oDCFixedText49;
    protected FixedText oDCFixedText50;
    protected FixedText oDCFixedText51;
    protected FixedText oDCFixedText52;
    protected FixedText oDCFixedText53;
    protected FixedText oDCFixedText54;
    protected FixedText oDCFixedText55;
    protected FixedText ContractText18h;
    protected FixedText ContractText18i;
    protected FixedText ContractText22h;
    protected FixedText ContractText22i;
    protected FixedText ContractText23h;
    protected FixedText ContractText23i;
    protected FixedText ContractText24h;
    protected FixedText ContractText24i;
    protected FixedText ContractText25h;
    protected FixedText ContractText25i;
    protected FixedText oDCFixedText56;

    [XSharp.Internal.ClipperCallingConventionAttribute(new string[] {@"oParent", @"uExtra"})]
    public override __Usual PostInit(params __Usual[] args)
    {
        int nArgCount = args == null ? 0 : args.Length;
        __Usual oParent = nArgCount >= 1 ? args[0] : __Usual._NIL;
        __Usual uExtra = nArgCount >= 2 ? args[1] : __Usual._NIL;
        XSharp.RT.Functions.Send(Global.Functions.oShellOkno, "ViacNaplnPUB2015", uExtra, XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(((__Usual)Global.Functions.G_RODCIS))));
        this.oDCtxtRodcis.Value=(((__Usual)@"VS:") + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(((__Usual)Global.Functions.G_RODCIS))));
        this.oDCtxtPriezvisko.Value=(((__Usual)@"Priezvisko:") + XSharp.Core.Functions.AllTrim(((__Usual)(Global.Functions.G_PRIEZV))));
        this.oDCtxtUlica.Value=(((__Usual)@"Ulica:") + XSharp.Core.Functions.AllTrim(((__Usual)(XSharp.RT.Functions.IVarGet(((XSharp.__Usual.ToObject(this.Owner))), @"E_ULICA")))));
        this.oDCtxtParcela.Value=(((__Usual)@"Parcela:") + XSharp.Core.Functions.AllTrim(((__Usual)(XSharp.RT.Functions.IVarGet(((XSharp.__Usual.ToObject(this.Owner))), @"E_PARCELA")))));
        this.PubField15.Value=((__Usual)(Global.Functions.A_PUB[0]));
        this.PubField16.Value=((__Usual)(Global.Functions.A_PUB[1]));
        this.PubField17.Value=((__Usual)(Global.Functions.A_PUB[2]));
        if ((XSharp.__Usual.__InexactNotEquals(Global.Functions.A_PUB[3], (((long)(0))))))
        {
            this.PubField18a.Value=((__Usual)(Global.Functions.A_PUB[3]));
        }
        if ((XSharp.__Usual.__InexactNotEquals(Global.Functions.A_PUB[4], (((long)(0))))))
        {
            this.PubField18b.Value=((__Usual)(Global.Functions.A_PUB[4]));
        }
        if ((XSharp.__Usual.__InexactNotEquals(Global.Functions.A_PUB[5], (((long)(0))))))
        {
            this.PubField18c.Value=((__Usual)(Global.Functions.A_PUB[5]));
        }
        if ((XSharp.__Usual.__InexactNotEquals(Global.Functions.A_PUB[6], (((long)(0))))))
        {
            this.PubField18d.Value=((__Usual)(Global.Functions.A_PUB[6]));
        }
        if ((XSharp.__Usual.__InexactNotEquals(Global.Functions.A_PUB[7], (((long)(0))))))
        {
            this.PubField18e.Value=((__Usual)(Global.Functions.A_PUB[7]));
        }
        if ((XSharp.__Usual.__InexactNotEquals(Global.Functions.A_PUB[8], (((long)(0))))))
        {
            this.PubField18f.Value=((__Usual)(Global.Functions.A_PUB[8]));
        }
        if ((XSharp.__Usual.__InexactNotEquals(Global.Functions.A_PUB[9], (((long)(0))))))
        {
            this.PubField18g.Value=((__Usual)(Global.Functions.A_PUB[9]));
        }
        if ((XSharp.__Usual.__InexactNotEquals(Global.Functions.A_PUB[10], (((long)(0))))))
        {
            this.PubField18h.Value=((__Usual)(Global.Functions.A_PUB[10]));
        }
        if ((XSharp.__Usual.__InexactNotEquals(Global.Functions.A_PUB[11], (((long)(0))))))
        {
            this.PubField18i.Value=((__Usual)(Global.Functions.A_PUB[11]));
        }
        this.ContractText18a.Value=((__Usual)(Global.Functions.G_ZMLUVY[0]));
        this.ContractText18b.Value=((__Usual)(Global.Functions.G_ZMLUVY[1]));
        this.ContractText18c.Value=((__Usual)(Global.Functions.G_ZMLUVY[2]));
        this.ContractText18d.Value=((__Usual)(Global.Functions.G_ZMLUVY[3]));
        this.ContractText18e.Value=((__Usual)(Global.Functions.G_ZMLUVY[4]));
        this.ContractText18f.Value=((__Usual)(Global.Functions.G_ZMLUVY[5]));
        this.ContractText18g.Value=((__Usual)(Global.Functions.G_ZMLUVY[6]));
        this.ContractText18h.Value=((__Usual)(Global.Functions.G_ZMLUVY[7]));
        this.ContractText18i.Value=((__Usual)(Global.Functions.G_ZMLUVY[8]));
        this.PubField19.Value=((__Usual)(Global.Functions.A_PUB[12]));
        this.PubField20.Value=((__Usual)(Global.Functions.A_PUB[13]));
        this.PubField21.Value=((__Usual)(Global.Functions.A_PUB[14]));
        this.PubField22a.Value=((__Usual)(Global.Functions.A_PUB[15]));
        this.PubField22b.Value=((__Usual)(Global.Functions.A_PUB[16]));
        this.PubField22c.Value=((__Usual)(Global.Functions.A_PUB[17]));
        this.PubField22d.Value=((__Usual)(Global.Functions.A_PUB[18]));
        this.PubField22e.Value=((__Usual)(Global.Functions.A_PUB[19]));
        this.PubField22f.Value=((__Usual)(Global.Functions.A_PUB[20]));
        this.PubField22g.Value=((__Usual)(Global.Functions.A_PUB[21]));
        this.PubField22h.Value=((__Usual)(Global.Functions.A_PUB[22]));
        this.PubField22i.Value=((__Usual)(Global.Functions.A_PUB[23]));
        this.ContractText22a.Value=((__Usual)(Global.Functions.G_ZMLUVY[0]));
        this.ContractText22b.Value=((__Usual)(Global.Functions.G_ZMLUVY[1]));
        this.ContractText22c.Value=((__Usual)(Global.Functions.G_ZMLUVY[2]));
        this.ContractText22d.Value=((__Usual)(Global.Functions.G_ZMLUVY[3]));
        this.ContractText22e.Value=((__Usual)(Global.Functions.G_ZMLUVY[4]));
        this.ContractText22f.Value=((__Usual)(Global.Functions.G_ZMLUVY[5]));
        this.ContractText22g.Value=((__Usual)(Global.Functions.G_ZMLUVY[6]));
        this.ContractText22h.Value=((__Usual)(Global.Functions.G_ZMLUVY[7]));
        this.ContractText22i.Value=((__Usual)(Global.Functions.G_ZMLUVY[8]));
        this.PubField23a.Value=((__Usual)(Global.Functions.A_PUB[24]));
        this.PubField23b.Value=((__Usual)(Global.Functions.A_PUB[25]));
        this.PubField23c.Value=((__Usual)(Global.Functions.A_PUB[26]));
        this.PubField23d.Value=((__Usual)(Global.Functions.A_PUB[27]));
        this.PubField23e.Value=((__Usual)(Global.Functions.A_PUB[28]));
        this.PubField23f.Value=((__Usual)(Global.Functions.A_PUB[29]));
        this.PubField23g.Value=((__Usual)(Global.Functions.A_PUB[30]));
        this.PubField23h.Value=((__Usual)(Global.Functions.A_PUB[31]));
        this.PubField23i.Value=((__Usual)(Global.Functions.A_PUB[32]));
        this.ContractText23a.Value=((__Usual)(Global.Functions.G_ZMLUVY[0]));
        this.ContractText23b.Value=((__Usual)(Global.Functions.G_ZMLUVY[1]));
        this.ContractText23c.Value=((__Usual)(Global.Functions.G_ZMLUVY[2]));
        this.ContractText23d.Value=((__Usual)(Global.Functions.G_ZMLUVY[3]));
        this.ContractText23e.Value=((__Usual)(Global.Functions.G_ZMLUVY[4]));
        this.ContractText23f.Value=((__Usual)(Global.Functions.G_ZMLUVY[5]));
        this.ContractText23g.Value=((__Usual)(Global.Functions.G_ZMLUVY[6]));
        this.ContractText23h.Value=((__Usual)(Global.Functions.G_ZMLUVY[7]));
        this.ContractText23i.Value=((__Usual)(Global.Functions.G_ZMLUVY[8]));
        this.PubField24a.Value=((__Usual)(Global.Functions.A_PUB[33]));
        this.PubField24b.Value=((__Usual)(Global.Functions.A_PUB[34]));
        this.PubField24c.Value=((__Usual)(Global.Functions.A_PUB[35]));
        this.PubField24d.Value=((__Usual)(Global.Functions.A_PUB[36]));
        this.PubField24e.Value=((__Usual)(Global.Functions.A_PUB[37]));
        this.PubField24f.Value=((__Usual)(Global.Functions.A_PUB[38]));
        this.PubField24g.Value=((__Usual)(Global.Functions.A_PUB[39]));
        this.PubField24h.Value=((__Usual)(Global.Functions.A_PUB[40]));
        this.PubField24i.Value=((__Usual)(Global.Functions.A_PUB[41]));
        this.ContractText24a.Value=((__Usual)(Global.Functions.G_ZMLUVY[0]));
        this.ContractText24b.Value=((__Usual)(Global.Functions.G_ZMLUVY[1]));
        this.ContractText24c.Value=((__Usual)(Global.Functions.G_ZMLUVY[2]));
        this.ContractText24d.Value=((__Usual)(Global.Functions.G_ZMLUVY[3]));
        this.ContractText24e.Value=((__Usual)(Global.Functions.G_ZMLUVY[4]));
        this.ContractText24f.Value=((__Usual)(Global.Functions.G_ZMLUVY[5]));
        this.ContractText24g.Value=((__Usual)(Global.Functions.G_ZMLUVY[6]));
        this.ContractText24h.Value=((__Usual)(Global.Functions.G_ZMLUVY[7]));
        this.ContractText24i.Value=((__Usual)(Global.Functions.G_ZMLUVY[8]));
        this.PubField25a.Value=((__Usual)(Global.Functions.A_PUB[42]));
        this.PubField25b.Value=((__Usual)(Global.Functions.A_PUB[43]));
        this.PubField25c.Value=((__Usual)(Global.Functions.A_PUB[44]));
        this.PubField25d.Value=((__Usual)(Global.Functions.A_PUB[45]));
        this.PubField25e.Value=((__Usual)(Global.Functions.A_PUB[46]));
        this.PubField25f.Value=((__Usual)(Global.Functions.A_PUB[47]));
        this.PubField25g.Value=((__Usual)(Global.Functions.A_PUB[48]));
        this.PubField25h.Value=((__Usual)(Global.Functions.A_PUB[49]));
        this.PubField25i.Value=((__Usual)(Global.Functions.A_PUB[50]));
        this.ContractText25a.Value=((__Usual)(Global.Functions.G_ZMLUVY[0]));
        this.ContractText25b.Value=((__Usual)(Global.Functions.G_ZMLUVY[1]));
        this.ContractText25c.Value=((__Usual)(Global.Functions.G_ZMLUVY[2]));
        this.ContractText25d.Value=((__Usual)(Global.Functions.G_ZMLUVY[3]));
        this.ContractText25e.Value=((__Usual)(Global.Functions.G_ZMLUVY[4]));
        this.ContractText25f.Value=((__Usual)(Global.Functions.G_ZMLUVY[5]));
        this.ContractText25g.Value=((__Usual)(Global.Functions.G_ZMLUVY[6]));
        this.ContractText25h.Value=((__Usual)(Global.Functions.G_ZMLUVY[7]));
        this.ContractText25i.Value=((__Usual)(Global.Functions.G_ZMLUVY[8]));
        this.PubField26.Value=((__Usual)(Global.Functions.A_PUB[51]));
        this.PubField27.Value=((__Usual)(Global.Functions.A_PUB[52]));
        this.PubField28.Value=((__Usual)(Global.Functions.A_PUB[53]));
        this.PubField29.Value=((__Usual)(Global.Functions.A_PUB[54]));
        return __Usual._NIL;
    }
#pragma warning restore 1591
}

#pragma warning restore 108
