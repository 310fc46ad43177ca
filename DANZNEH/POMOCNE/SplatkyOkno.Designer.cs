public partial class SplatkyOkno : VO.DataWindow
{
    private const int MB_ICONQUESTION = 0x20;
    private const int MB_YESNO = 0x4;
    private const int IDYES = 6;

    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public virtual XSharp.__Usual Opustiť(params XSharp.__Usual[] x)
    {
        XSharp.__Usual pocetZaznamov = XSharp.RT.Functions.IVarGet(XSharp.__Usual.ToObject(XSharp.RT.Functions.IVarGet(oAktBrowser, "server")), "Reccount");
        string cMsg = "";
        if (BolaZmena)
        {
            VO.TextBox oTextBox = new VO.TextBox(this.Owner, "Varovanie", "Chceš skutočne návrat bez zápisu ?");
            oTextBox.Type = MB_ICONQUESTION + MB_YESNO;
            if (oTextBox.Show() == IDYES)
            {
                XSharp.RT.Functions.Send(this.Owner, "Rollback");
            }
            else
            {
                return XSharp.__Usual._NIL;
            }
        }
        if (!XSharp.RT.Functions.Empty(P_InsertTimestamp) && (XSharp.__Usual)P_InsertTimestamp == XSharp.RT.Functions.IVarGet(XSharp.__Usual.ToObject(XSharp.RT.Functions.IVarGet(oAktBrowser, "server")), "tmst")) // ak este nebol ja sam uz spravil zapis, tak budem musiet vymazat!
        {
            cMsg = "delete from splatky where tmst='" + P_InsertTimestamp.Replace("'", "''") + "' and A_ROK='_INS'";
            if (!(bool)XSharp.RT.Functions.Send(new XSharp.__Usual(Global.Functions.oShellOkno), "StmtExec", cMsg))
            {
                XSharp.RT.Functions.Send(new XSharp.__Usual(Global.Functions.oShellOkno), "Rollback");
                return XSharp.__Usual._NIL;
            }
            else
            {
                XSharp.RT.Functions.Send(new XSharp.__Usual(Global.Functions.oShellOkno), "Commit");
            }
            pocetZaznamov -= 1;
            P_InsertTimestamp = "";
            BolaZmena = false;
            this.EndWindow(true);
            if (pocetZaznamov == 0)
            {
                POMOCNE.Functions.SP4_ReOpenPomSQL(1, XSharp.__Usual._NIL, true, XSharp.__Usual._NIL, new XSharp.__Usual(oAktBrowser));
            }
            else
            {
                POMOCNE.Functions.SP4_ReOpenPomSQL(1, XSharp.__Usual._NIL, XSharp.__Usual._NIL, XSharp.__Usual._NIL, new XSharp.__Usual(oAktBrowser));
            }
        }
        else
        {
            this.EndWindow(true);
        }
        return new XSharp.__Usual(this);
    }

    [XSharp.Internal.ClipperCallingConvention(new string[] { "oWindow", "iCtlID", "oServer", "uExtra" })]
    public override XSharp.__Usual PostInit(params XSharp.__Usual[] x)
    {
        XSharp.__Usual uExtra = (x != null && x.Length >= 4) ? x[3] : XSharp.__Usual._NIL;

        XSharp.RT.Functions.Send(this.Menu, "DeleteItem", 13455); //delete druha faktura
        if (!Global.Functions.GEuro)
        {
            oDCeSUMA.Hide();
            oDCtxtesuma.Hide();
            oDCeuhrady.Hide();
            oDCtxteUhrady.Hide();
            oDCesplzvysok.Hide();
            oDCtxtesplzvysok.Hide();

            oDCesPL1.Hide();
            oDCeSC_SPL1.Hide();
            oDCeSPL2.Hide();
            oDCeSC_SPL2.Hide();
            oDCeSPL3.Hide();
            oDCeSC_SPL3.Hide();
            oDCeSPL4.Hide();
            oDCeSC_SPL4.Hide();
            oDCespl5.Hide();
            oDCeSC_SPL5.Hide();
            oDCespl6.Hide();
            oDCeSC_SPL6.Hide();
            oDCespl7.Hide();
            oDCeSC_SPL7.Hide();
            oDCespl8.Hide();
            oDCeSC_SPL8.Hide();
            oDCespl9.Hide();
            oDCeSC_SPL9.Hide();
            oDCespl10.Hide();
            oDCeSC_SPL10.Hide();
            oDCespl11.Hide();
            oDCeSC_SPL11.Hide();
            oDCespl12.Hide();
            oDCeSC_SPL12.Hide();
            oDCespl13.Hide();

            oDCesplzvys1.Hide();
            oDCesplzvys2.Hide();
            oDCesplzvys3.Hide();
            oDCesplzvys4.Hide();
            oDCesplzvys5.Hide();
            oDCesplzvys6.Hide();
            oDCesplzvys7.Hide();
            oDCesplzvys8.Hide();
            oDCesplzvys9.Hide();
            oDCesplzvys10.Hide();
            oDCesplzvys11.Hide();
            oDCesplzvys12.Hide();
            oDCesplzvys13.Hide();
            oDCepreplatok.Hide();
            oDCboxeursplatky.Hide();
            oDCetxtPreplatok.Hide();
        }

        XSharp.RT.Functions.Send(Browser, "RemoveColumn", new XSharp.__Usual(oDBCISKON)); // nezobrazuj cislo pre zaevdenie z organu
        if (Global.Functions.G_ZMLUVY_VIAC_SPLATOK)
        {
            oDCPOV_RODCIS.Show();
            oDCPOV_RODCIS.Show();
        }
        // zobraz objekt
        if (Global.Functions.G_DANZNEHN)
        {
            oDCID_MCASTI.Show();
            oDCtxtObjekt.Show();
            if (oDCSumaByty.Value != 0)
            {
                oDCSumaByty.Show();
                oDCtxtByty.Show();
            }
            if (oDCSumaStavby.Value != 0)
            {
                oDCSumaStavby.Show();
                oDCtxtStavby.Show();
            }
            if (oDCSumaPozemky.Value != 0)
            {
                oDCSumaPozemky.Show();
                oDCtxtPozemky.Show();
            }
            if (XSharp.RT.Functions.Val(Global.Functions.G_ROK) >= 2013)
            {
                if (oDCSuma_pes.Value != 0)
                {
                    oDCSuma_pes.Show();
                    oDCtxtPes.Show();
                }
                if (oDCSuma_aup.Value != 0)
                {
                    oDCSuma_aup.Show();
                    oDCtxtAup.Show();
                }
                if (oDCSuma_auz.Value != 0)
                {
                    oDCSuma_auz.Show();
                    oDCtxtAuz.Show();
                }
                oDCSplatkaBezPrepoctu.Hide();
                oDCtxtBezPrepoctu.Hide();
                if (!Global.Functions.G_THINK && !(XSharp.Core.Functions.Lower(Global.Functions.SQL_KOD_LOGIN) == "jkovac"))
                {
                    XSharp.RT.Functions.Send(this.Menu, "DisableItem", 13420); // mozu meniat splatky, ale nemozu vlozit nove
                    XSharp.RT.Functions.Send(this.Menu, "DisableItem", 13419); // ani mazat
                    if (oDCPOV_RODCIS.Value >= 5)
                    {
                        XSharp.RT.Functions.Send(this.Menu, "DisableItem", 13427); // ani tlacit predpisy
                    }
                }
            }

            oDCSumaBSP.Show();
            oDCtxtSumaBSP.Show();
            oDCtxtSumaBSP1.Show();
        }
        else
        {
            XSharp.RT.Functions.Send(Browser, "RemoveColumn", new XSharp.__Usual(oDBSUMABYTY));
            XSharp.RT.Functions.Send(Browser, "RemoveColumn", new XSharp.__Usual(oDBSUMASTAVBY));
            XSharp.RT.Functions.Send(Browser, "RemoveColumn", new XSharp.__Usual(oDBSUMAPOZEMKY));
            if (XSharp.RT.Functions.Val(Global.Functions.G_ROK) >= 2013)
            {
                XSharp.RT.Functions.Send(Browser, "RemoveColumn", new XSharp.__Usual(oDBSUMA_PES));
                XSharp.RT.Functions.Send(Browser, "RemoveColumn", new XSharp.__Usual(oDBSUMA_AUP));
                XSharp.RT.Functions.Send(Browser, "RemoveColumn", new XSharp.__Usual(oDBSUMA_AUZ));
            }
        }
        if (XSharp.RT.Functions.IsNil(uExtra))
        {
            XSharp.RT.Functions.Send(Browser, "SetStandardStyle", 0); // zaciarni cely browser
            if (Global.Functions.FORMATNAME == "LISTVYMER")
            {
                XSharp.RT.Functions.Send(this.Menu, "DisableItem", 13420);
                XSharp.RT.Functions.Send(this.Menu, "DisableItem", 13419);
                XSharp.RT.Functions.Send(this.Menu, "DisableItem", 13427);
                XSharp.RT.Functions.Send(this.Menu, "DisableItem", 13428);
            }
            XSharp.RT.Functions.Send(this.Menu, "DisableItem", 13435);
            XSharp.RT.Functions.Send(this.Menu, "DisableItem", 13436);
        }
        else // hlavny edit
        {
            oAktBrowser = XSharp.__Usual.ToObject(uExtra);
            this.ViewAs(FormFieldSymbols._formview);
            this.Menu = new XSharp.__Usual(new UHRMENU());
            this.Caption = "[Splátky-oprava]";
            this.NaplnOkno();
            if (oDCulava.Value != 0)
            {
                oDCpovspl.Show();
                oDCulava.Show();
                oDCdatstorno.Show();
                oDCFixedText27.Show();
                oDCFixedText28.Show();
                oDCFixedText29.Show();
                oDCulava.ReadOnly = false;
                oDCdatstorno.ReadOnly = false;
                oCCbtnstorno.Hide();
            }
            else
            {
                oDCpovspl.Hide();
                oDCulava.Hide();
                oDCdatstorno.Hide();
                oDCFixedText27.Hide();
                oDCFixedText28.Hide();
                oDCFixedText29.Hide();
            }
            // premenne do formulara
            Global.Functions.pulava = (XSharp.__Float)oDCulava.Value;
            Global.Functions.G_PocetSpl = XSharp.Core.Functions.AllTrim((string)oDCPOCET.Value);
        }
        return XSharp.__Usual._NIL;
    }
}
