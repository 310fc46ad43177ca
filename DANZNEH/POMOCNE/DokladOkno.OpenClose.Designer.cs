using XSharp;
using XSharp.Internal;
using VO;
using static Global.Functions;
using RT = XSharp.RT.Functions;
using Core = XSharp.Core.Functions;

public partial class DokladOkno : DataWindow
{
    [ClipperCallingConvention(new string[] { })]
    public override __Usual OK(params __Usual[] x)
    {
        POMOCNE.Functions.ZoznamNaRiadokFormy(this);
        string cSql;

        RT.Send(new __Usual(oHodinyOkno), "Info", "OK", RT.IVarGet(__Usual.ToObject(RT.IVarGet(oAktBrowser, "server")), "Name"));
        if (!(bool)KontrolyOk())
        {
            return __Usual._NIL;
        }
        UpdateOkno();

        RT.Send(Owner, "Commit");

        if (RT.__StringEquals(Core.AllTrim((string)oDCTalmelorTyp.Value), "Priznanie"))
        {
            cSql = "update evidpopl set chkDP='.T.' where rodcis=" +
                Core.AllTrim(RT.Str(oDCRODCIS.Value));
            if (!(bool)RT.Send(Owner, "StmtExec", cSql))
            {
                RT.Send(Owner, "Rollback");
                return __Usual._NIL;
            }
            RT.Send(Owner, "Commit");
            RT.Send(Owner, "ReOpenEvidOkno");
        }

        if (__Usual.__InexactNotEquals(P_DATDOR, oDCDATDOR.Value) && !RT.Empty(oDCDruhPredpisu.Value))
        {
            if (__Usual.__InexactEquals(oDCDruhPredpisu.Value, "6"))
            {
                DialogUtils.Functions.ZapisDatdorDoSplatky(oDCRODCIS.Value, oDCrodcis2.Value, oDCDATDOR.Value, oDCDATPRAV1.Value);
            }
            DialogUtils.Functions.ZapisDatdorDoRegistratury(oDCDATDOR.Value, RT.IVarGet(__Usual.ToObject(RT.IVarGet(oAktBrowser, "server")), "tmst"));
        }
        RT.Send(new __Usual(oHodinyOkno), "Hide");
        this.EndWindow(true);
        POMOCNE.Functions.SP4_ReOpenPomSQL(RT.IVarGet(__Usual.ToObject(RT.IVarGet(oAktBrowser, "server")), "RECNO"), __Usual._NIL, __Usual._NIL, __Usual._NIL, new __Usual(oAktBrowser));
        return __Usual._NIL;
    }

    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual Opustiť(params __Usual[] x)
    {
        const int MB_YESNO = 4;
        const int MB_ICONQUESTION = 32;
        const int IDYES = 6;
        TextBox oTextBox;
        __Usual i = RT.IVarGet(__Usual.ToObject(RT.IVarGet(oAktBrowser, "server")), "reccount");
        string cOTazka = "";

        if (BolaZmena)
        {
            oTextBox = new TextBox(Owner, "Varovanie", "Chceš skutočne návrat bez zápisu ?");
            oTextBox.Type = MB_YESNO | MB_ICONQUESTION;
            if (oTextBox.Show() == IDYES)
            {
                RT.Send(Owner, "Rollback");
            }
            else
            {
                return __Usual._NIL;
            }
        }

        if (!RT.Empty(this.P_InsertTimestamp) && (__Usual)this.P_InsertTimestamp == RT.IVarGet(__Usual.ToObject(RT.IVarGet(oAktBrowser, "server")), "tmst"))
        {
            cOTazka = "delete from doklady where tmst='" + P_InsertTimestamp.Replace("'", "''") + "' and A_ROK='_INS'";
            if (!(bool)RT.Send(new __Usual(oShellOkno), "StmtExec", cOTazka))
            {
                RT.Send(new __Usual(oShellOkno), "Rollback");
                return __Usual._NIL;
            }
            i = i - 1;

            RT.Send(new __Usual(oShellOkno), "Commit");
            P_InsertTimestamp = "";
            BolaZmena = false;
            this.EndWindow(true);
            if (__Usual.__InexactEquals(i, 0))
            {
                POMOCNE.Functions.SP4_ReOpenPomSQL(1, __Usual._NIL, true, __Usual._NIL, new __Usual(oAktBrowser));
            }
            else
            {
                POMOCNE.Functions.SP4_ReOpenPomSQL(1, __Usual._NIL, __Usual._NIL, __Usual._NIL, new __Usual(oAktBrowser));
            }
        }
        else
        {
            this.EndWindow(true);
        }
        return new __Usual(this);
    }

    [ClipperCallingConvention(new string[] { "oWindow", "iCtlID", "oServer", "uExtra" })]
    public override __Usual PostInit(params __Usual[] x)
    {
        __Usual uExtra = (x != null && x.Length >= 4) ? x[3] : __Usual._NIL;

        if (RT.__StringEquals(G_VERSION, "Staré Mesto"))
        {
            if (__Usual.__InexactEquals(G_FORMAT_BEZ_ROK[0], "ODTAH") || Core.At("POKUTY", (string)G_FORMAT_BEZ_ROK[0]) > 0 ||
                    Core.At("ZMLUVY", (string)G_FORMAT_BEZ_ROK[0]) > 0 ||
                    __Usual.__InexactEquals(G_FORMAT_BEZ_ROK[0], "DOR") || Core.At("KOPC", (string)G_FORMAT_BEZ_ROK[0]) > 0 ||
                    Core.At("POKUTY6", (string)G_FORMAT_BEZ_ROK[0]) > 0 ||
                    __Usual.__InexactEquals(G_FORMAT_BEZ_ROK[0], "SAUD") || __Usual.__InexactEquals(G_FORMAT_BEZ_ROK[0], "OBECNE"))
            {
                oDCtxtPredpis.Value = "Dátum úhrady";
            }
        }

        if (RT.Val(G_ROK) >= 2013 && G_DANZNEHN)
        {
            this.oDCbyty.Show();
            this.oDCstavby.Show();
            this.oDCpozemky.Show();

            this.oDCtxtByty.Show();
            this.oDCtxtStavby.Show();
            this.oDCtxtPozemky.Show();

            this.oDCPes.Show();
            this.oDCautpred.Show();
            this.oDCautnevyh.Show();
            this.oDCtxtPes.Show();
            this.oDCtxtAutpred.Show();
            this.oDCtxtAutnevyh.Show();
        }
        else
        {
            this.oDCbyty.Hide();
            this.oDCstavby.Hide();
            this.oDCpozemky.Hide();

            this.oDCtxtByty.Hide();
            this.oDCtxtStavby.Hide();
            this.oDCtxtPozemky.Hide();

            this.oDCPes.Hide();
            this.oDCautpred.Hide();
            this.oDCautnevyh.Hide();
            this.oDCtxtPes.Hide();
            this.oDCtxtAutpred.Hide();
            this.oDCtxtAutnevyh.Hide();
        }

        if (G_Telbetec && __Usual.__InexactEquals(G_FORMAT_BEZ_ROK[0], "ROZVOJ"))
        {
            this.oDCbyty.Show();
            this.oDCstavby.Show();
            this.oDCtxtByty.Show();
            this.oDCtxtStavby.Show();
            this.oDCtxtByty.Caption = "68% zo sumy";
            this.oDCtxtStavby.Caption = "32% zo sumy";
            this.oDBBYTY.Caption = "68% zo sumy";
            this.oDBSTAVBY.Caption = "32% zo sumy";
            RT.Send(this.Browser, "removeColumn", new __Usual(oDBCISDOKL));
            RT.Send(this.Browser, "removeColumn", new __Usual(oDBCPODANIA));
        }
        else if (!G_DANZNEHN)
        {
            RT.Send(this.Browser, "removeColumn", new __Usual(oDBBYTY));
            RT.Send(this.Browser, "removeColumn", new __Usual(oDBSTAVBY));
            RT.Send(this.Browser, "removeColumn", new __Usual(oDBPOZEMKY));
            RT.Send(this.Browser, "removeColumn", new __Usual(oDBPES));
            RT.Send(this.Browser, "removeColumn", new __Usual(oDBAUTPRED));
            RT.Send(this.Browser, "removeColumn", new __Usual(oDBAUTNEVYH));
        }

        if (RT.__StringEquals(G_VERSION, "Nové Mesto"))
        {
            oDBDATPREDPIS.Caption = "Vykonateľnosť";
            oDCdatpredpis.Origin = new __Usual(new Point(460, 428));
            oDCdatpredpis.Show();
            oDCtxtPredpis.Hide();
        }
        else if (RT.__StringEquals(G_VERSION, "Velrifen"))
        {
            oDBDATPREDPIS.Caption = "Dátum uloženia";
            oDCdatpredpis.Origin = new __Usual(new Point(270, 460));
            oDCdatpredpis.Show();
            oDCtxtPredpis.Hide();
        }
        else
        {
            RT.Send(this.Browser, "removeColumn", new __Usual(oDBDATPREDPIS));
        }

        if (!G_POSTA)
        {
            this.oDCdatposta.Hide();
            this.oDCtxtDatposta.Hide();
            this.oDCcisposta.Hide();
            this.oDCtxtCisPosta.Hide();
            this.oDCStavRegZaznamu.Hide();
        }

        if (!RT.Empty(G_TalmelorDMS) || G_POSTA)
        {
            this.oDCtxtcisloDMS.Show();
            this.oDCKodObalka.Show();
            this.oCCbtnTalmelorDMS.Show();
        }

        if (G_POSTA)
        {
            this.oDCobalka.Show();
            this.oDCtxtObalka.Show();
            this.oDCPidGinis.Show();
            this.oDCtxtcspisu.Show();
            this.oDCTypGinis.Show();
            this.oDCtxtTypGinis.Show();
        }

        if (RT.__StringEquals(G_VERSION, "Staré Mesto"))
        {
            this.oDCTypGinis.Show();
            this.oDCobalka.Show();
            this.oDCtxtTypGinis.Show();
            this.oDCtxtObalka.Show();
            this.oDCdatpredpis.Show();
            this.oDCtxtPredpis.Show();

            this.oDCDruhPredpisu.Background = new __Usual(new Brush(new __Usual(new Color(7))));

            this.oDBDRUHPREDPISU.Background = new __Usual(new Brush(new __Usual(new Color(7))));
            this.oDCprijata.Caption = "Bez kontroly";
        }

        if (RT.__StringEquals(G_VERSION, "Obsanor"))
        {
            this.oDCtxtcspisu.Show();
            this.oDCPidGinis.Show();
        }

        if (!(RT.__StringEquals(G_VERSION, "Obsanor") || RT.__StringEquals(G_VERSION, "Staré Mesto")))
        {
            RT.Send(this.Browser, "removeColumn", new __Usual(oDBPRIJATA));
        }

        if (RT.__StringEquals(G_VERSION, "Velrifen"))
        {
            oDCtxtDatumUlozenia.Show();
        }

        if (RT.__StringEquals(G_VERSION, "Nové Mesto"))
        {
            oDCtxtVykonatelnost.Show();
            oDCsingle_vykonatelnost.Show();
        }

        if (__Usual.__InexactEquals(uExtra, __Usual._NIL))
        {
            RT.Send(this.Browser, "SetStandardStyle", 0);

            if (RT.__StringEquals(FORMATNAME, "LISTVYMER"))
            {
                RT.Send(this.Menu, "DisableItem", 13420);
                RT.Send(this.Menu, "DisableItem", 13419);
                RT.Send(this.Menu, "DisableItem", 13427);
                RT.Send(this.Menu, "DisableItem", 13428);
            }

            RT.Send(this.Menu, "DisableItem", 13435);
            RT.Send(this.Menu, "DisableItem", 13436);
            RT.Send(this.Menu, "DisableItem", 13445);
            RT.Send(this.Menu, "DisableItem", 13446);
            RT.Send(this.Menu, "DisableItem", 13447);
            RT.Send(this.Menu, "DisableItem", 13448);
        }
        else
        {
            oAktBrowser = __Usual.ToObject(uExtra);
            this.Background = new __Usual(new Brush(new __Usual(new Color(190, 190, 190))));
            this.ViewAs(FormFieldSymbols._formview);
            this.Menu = new __Usual(new UHRMENU());
            this.Caption = "[Doklady-oprava]";

            NaplnOkno();

            this.P_DATDOR = (__Date)oDCDATDOR.Value;
        }
        return __Usual._NIL;
    }
}
