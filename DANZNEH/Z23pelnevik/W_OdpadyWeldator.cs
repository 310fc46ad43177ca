public partial class W_OdpadyWeldator : VO.DataWindow
{
    /// <summary>
    /// Button and result codes for the TextBox confirmation in Opustiť; the dialog type is their
    /// sum, 4 + 32 = 36, a Yes/No box with a question icon, and IDYES is the value Show returns
    /// when Yes is pressed.
    /// </summary>
    private const int MB_YESNO = 4;
    private const int MB_ICONQUESTION = 32;
    private const int IDYES = 6;

    [XSharp.Internal.ClipperCallingConvention(new string[] { "ptmst" })]
    public virtual XSharp.__Usual NaplnZoznam(params XSharp.__Usual[] x)
    {
        int xLen = x?.Length ?? 0;
        var ptmst = xLen >= 1 ? x[0] : XSharp.__Usual._NIL;
        VO.SQLSelect pSel;
        var ccSQL = "";
        int d;
        // The count is read once before deleting. Removing item 1 n times empties the list because
        // the remaining items move up after each deletion.
        int n = (int)this.oDCZoznamView.ItemCount;
        var oItem = new VO.ListViewItem(System.Array.Empty<XSharp.__Usual>());
        if (n > 0)
        {
            d = 1;
            while (d <= n)
            {
                this.oDCZoznamView.DeleteItem(1);
                d = checked(d + 1);
            }
        }

        // The table name takes the year as a suffix except for 2011: G_ROK "2024" gives
        // odpady_zoznam2024, while "2011" gives plain odpady_zoznam. Single quotes in ptmst are
        // doubled so the value stays inside the SQL string literal.
        ccSQL = "select * from  odpady_zoznam" + (XSharp.RT.Functions.__StringEquals(Global.Functions.G_ROK, "2011") ? "" : Global.Functions.G_ROK) + " where vla_tmst='" + XSharp.RT.Functions.AsString(ptmst).Replace("'", "''") + "'";
        ccSQL += " order by idzoznam";

        pSel = (VO.SQLSelect)XSharp.__Usual.ToObject(UTILDZN.Functions.SQLSel(ccSQL));
        if (pSel is null)
        {
            return false;
        }

        // EoF and BoF both true means an empty result set. The method then returns before Close is
        // reached.
        if ((bool)pSel.EoF && (bool)pSel.BoF)
        {
            return false;
        }

        while (!(bool)pSel.EoF)
        {
            oItem.SetText(XSharp.Core.Functions.AllTrim((string)pSel.FIELDGET(FormControlSymbols._priezv)), FormControlSymbols._priezv);
            oItem.SetText(XSharp.Core.Functions.AllTrim((string)pSel.FIELDGET(FormControlSymbols._meno)), FormControlSymbols._meno);
            oItem.SetText(XSharp.Core.Functions.AllTrim((string)pSel.FIELDGET(FormControlSymbols._datnar)), FormControlSymbols._datnar);
            oItem.SetText(XSharp.Core.Functions.AllTrim((string)pSel.FIELDGET(FormControlSymbols._rc)), FormControlSymbols._rc);
            oItem.SetText(XSharp.Core.Functions.AllTrim((string)pSel.FIELDGET(FormControlSymbols._ulica)), FormControlSymbols._ulica);
            oItem.SetText(XSharp.Core.Functions.AllTrim((string)pSel.FIELDGET(FormControlSymbols._poznamka)), FormControlSymbols._poznamka);
            // idzoznam is passed through Str before trimming, unlike the other fields, which are
            // cast to string.
            oItem.SetText(XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(pSel.FIELDGET(FormControlSymbols._idzoznam))), FormControlSymbols._idzoznam);
            oItem.SetText(XSharp.Core.Functions.AllTrim((string)pSel.FIELDGET(FormControlSymbols._datumod1)), FormControlSymbols._datumod1);
            oItem.SetText(XSharp.Core.Functions.AllTrim((string)pSel.FIELDGET(FormControlSymbols._datumdo1)), FormControlSymbols._datumdo1);
            this.oDCZoznamView.AddItem(oItem);
            pSel.Skip();
        }

        pSel.Close();
        return true;
    }

    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public override XSharp.__Usual OK(params XSharp.__Usual[] x)
    {
        // The browser's current record number is captured first, so ReOpenPoplatokOkno can return
        // to the same record after the window closes.
        var ind = XSharp.RT.Functions.IVarGet(XSharp.__Usual.ToObject(XSharp.RT.Functions.IVarGet(this.oAktBrowser, "server")), "RECNO");

        XSharp.RT.Functions.Send(Global.Functions.oHodinyOkno, "Info", "OK", XSharp.RT.Functions.IVarGet(XSharp.__Usual.ToObject(XSharp.RT.Functions.IVarGet(this.oAktBrowser, "server")), "Name"));
        UpdOdpady();
        XSharp.RT.Functions.Send(Global.Functions.oHodinyOkno, "hide");

        // The change flag is cleared before the storno check. If the check fails and the window
        // stays open, a later Opustiť will not ask about unsaved changes.
        this.BolaZmena = false;

        // A nonzero úľava needs a storno date. Without one the user gets a warning, and the window
        // is neither closed nor the browser reopened.
        if (XSharp.__Usual.__InexactEquals(this.oDCdatstorno.Value, XSharp.__Date.NullDate()) && XSharp.__Usual.__InexactNotEquals(this.oDCulava.Value, 0))
        {
            XSharp.RT.Functions.Send(Global.Functions.oHodinyOkno, "Hide");
            UTILDZN.Functions.OZT("Upozornenie", "Nezadaný dátum storna/úľavy");
        }
        else
        {
            this.EndWindow();
            XSharp.RT.Functions.Send(this.oAktBrowser, "ReOpenPoplatokOkno", ind);
        }

        return XSharp.__Usual._NIL;
    }

    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public virtual XSharp.__Usual Opustiť(params XSharp.__Usual[] x)
    {
        if (this.oAktBrowser == null) return this.EndWindow();   // the list itself (no list behind it) closes, as the other lists' Opustiť
        var ind = XSharp.RT.Functions.IVarGet(XSharp.__Usual.ToObject(XSharp.RT.Functions.IVarGet(this.oAktBrowser, "server")), "RECNO");

        // With pending changes the user confirms leaving. Yes sends Rollback to the owner and
        // closes. No returns NIL and leaves the window open.
        if (this.BolaZmena)
        {
            var oMB = new VO.TextBox(this.Owner, "Varovanie", "Chceš skutočne návrat bez zápisu ?");
            oMB.Type = MB_YESNO + MB_ICONQUESTION;
            var lAnsw = oMB.Show() == IDYES;
            if (lAnsw)
            {
                XSharp.RT.Functions.Send(this.Owner, "Rollback");
            }
            else
            {
                return XSharp.__Usual._NIL;
            }
        }

        this.EndWindow(true);
        XSharp.RT.Functions.Send(this.oAktBrowser, "ReOpenPoplatokOkno", ind);
        return XSharp.__Usual._NIL;
    }

    [XSharp.Internal.ClipperCallingConvention(new string[] { "oWindow", "iCtlID", "oServer", "uExtra" })]
    public override XSharp.__Usual PostInit(params XSharp.__Usual[] x)
    {
        int xLen = x?.Length ?? 0;
        var oWindow = xLen >= 1 ? x[0] : XSharp.__Usual._NIL;
        var iCtlID = xLen >= 2 ? x[1] : XSharp.__Usual._NIL;
        var oServer = xLen >= 3 ? x[2] : XSharp.__Usual._NIL;
        var uExtra = xLen >= 4 ? x[3] : XSharp.__Usual._NIL;

        this.PridajColumn(this.oDCZoznamView, FormControlSymbols._rc, 8, "RČ");
        this.PridajColumn(this.oDCZoznamView, FormControlSymbols._priezv, 13, "Priezvisko");
        this.PridajColumn(this.oDCZoznamView, FormControlSymbols._meno, 8, "Meno");
        this.PridajColumn(this.oDCZoznamView, FormControlSymbols._datnar, 8, "Dát. nar.");
        this.PridajColumn(this.oDCZoznamView, FormControlSymbols._ulica, 20, "Ulica");
        this.PridajColumn(this.oDCZoznamView, FormControlSymbols._poznamka, 30, "Poznámka");
        // The idzoznam column is given width 0 and no caption. It still receives each row's id in
        // NaplnZoznam.
        this.PridajColumn(this.oDCZoznamView, FormControlSymbols._idzoznam, 0, "");
        this.PridajColumn(this.oDCZoznamView, FormControlSymbols._datumod1, 8, "Dátum od");
        this.PridajColumn(this.oDCZoznamView, FormControlSymbols._datumdo1, 8, "Dátum do");
        this.oDCZoznamView.TextBackgroundColor = new VO.Color(235, 234, 203);
        this.oDCZoznamView.BackgroundColor = new VO.Color(235, 234, 203);

        if (XSharp.__Usual.__InexactEquals(uExtra, XSharp.__Usual._NIL))
        {
            this.oDCpriezv1.Value = "";
            XSharp.RT.Functions.Send(this.Browser, "SetStandardStyle", 0);
            this.Menu = new Z_UPDATEMENU();
        }
        else
        {
            this.Background = new VO.Brush(new VO.Color(190, 190, 190));
            // oAktBrowser is only set here. In list mode it stays unset, which is the case the
            // null check at the start of Opustiť covers.
            this.oAktBrowser = XSharp.__Usual.ToObject(uExtra);
            this.ViewAs(FormControlSymbols._formview);
            this.Menu = new UHRMENU();
            this.Caption = "[Odpady-oprava]";
            NaplnOdpady();

            this.oCCbtnKoef.Hide();
            HideShow();
            this.oDCFixedTextpriezv.Show();
            this.oDCFixedTextmeno.Show();
            this.oDCFixedTextdatnar.Show();
            this.oDCtxtRC.Show();
            this.oDCtxtPoznamka.Show();
            this.oDCpriezv1.Show();
            this.oDCpriezv1.Value = "";
            this.oDCmeno1.Show();
            this.oDCmeno1.Value = "";
            this.oDCdatnar1.Show();
            this.oDCdatnar1.Value = "";
            this.oDCulica1.Show();
            this.oDCulica1.Value = "";
            this.oDCrc.Show();
            this.oDCrc.Value = "";
            this.oDCpoznamka.Show();
            this.oDCpoznamka.Value = "";
            this.oDCdatumod1.Show();
            this.oDCdatumod1.Value = "";
            this.oDCdatumdo1.Show();
            this.oDCdatumdo1.Value = "";

            this.oCCbtnPridat.Show();
            this.oCCbtnUpravit.Show();
            this.oCCbtnVymazat.Show();
            this.oCCbtnNuluj.Show();
            // The list is filled with the rows belonging to the tmst field of the browser's
            // current server record.
            this.NaplnZoznam(XSharp.RT.Functions.Send(XSharp.RT.Functions.IVarGet(this.oAktBrowser, "server"), "FIELDGET", FormControlSymbols._tmst));
        }

        return XSharp.__Usual._NIL;
    }

    [XSharp.Internal.ClipperCallingConvention(new string[] { "BezZapisu" })]
    public virtual XSharp.__Usual PrepocetDane(params XSharp.__Usual[] x)
    {
        int xLen = x?.Length ?? 0;
        var BezZapisu = xLen >= 1 ? x[0] : XSharp.__Usual._NIL;
        XSharp.__Float nDan;
        // Only the Pelnevel version is handled. Years from 2024 use the 2024 calculation. Any
        // other version shows a message and returns -1.
        if (XSharp.RT.Functions.__StringEquals(Global.Functions.G_VERSION, "Pelnevel"))
        {
            // Val turns the year string into a number, so "2024" or "2025" use the 2024
            // calculation and "2023" uses the older one.
            if (XSharp.RT.Functions.Val(Global.Functions.G_ROK) >= 2024)
            {
                nDan = (XSharp.__Float)this.PrepocetDaneWeldator2024(BezZapisu);
            }
            else
            {
                nDan = (XSharp.__Float)this.PrepocetDaneWeldator(BezZapisu);
            }
        }
        else
        {
            UTILDZN.Functions.OZT("Verzia:" + Global.Functions.G_VERSION, "Neznáma verzia");
            return -1;
        }

        return nDan;
    }

    [XSharp.Internal.ClipperCallingConvention(new string[] { "BezZapisu" })]
    public virtual XSharp.__Usual PrepocetDaneWeldator(params XSharp.__Usual[] x)
    {
        int xLen = x?.Length ?? 0;
        var BezZapisu = xLen >= 1 ? x[0] : XSharp.__Usual._NIL;
        string typOdp = "";            // yTYP_ODPAD z ODPEND
        string cKOD = "";              // KOD z RODINY
        int nmnoz;
        int nPOCET_NADOB;
        int nStolicky;
        XSharp.__Float zSadzba, zUlava, zVyp, zuhr, zDan, Z_AREA1, nPoplPL, zVypPredchYear;
        XSharp.__Date dod, ddo;

        typOdp = (string)this.oDCtyp_odpad.Value;
        // nmnoz and zSadzba read here are overwritten by the code-list lookup below. nStolicky and
        // nPOCET_NADOB are used as entered on the form.
        nmnoz = (int)this.oDCmnozstvo.Value;
        nStolicky = (int)this.oDCstolicky.Value;
        zSadzba = (XSharp.__Float)this.oDCsadzba.Value;
        zUlava = (XSharp.__Float)this.oDCulava.Value;
        zVyp = (XSharp.__Float)this.oDCzvysp_dan.Value;     // vypočítaný poplatok pred odpočítaním úľav (§98 odst.12)
        zuhr = (XSharp.__Float)this.oDCuhrp_dan.Value;
        zDan = (XSharp.__Float)0;
        Z_AREA1 = (XSharp.__Float)0;
        dod = (XSharp.__Date)this.oDCdo1.Value;
        ddo = (XSharp.__Date)this.oDCod1.Value;
        nPOCET_NADOB = (int)this.oDCPocetNadob.Value;
        nPoplPL = (XSharp.__Float)this.oDCpoplatok_predch_rok.Value;  // poplatok platny v predchadzajucom roku
        zVypPredchYear = (XSharp.__Float)this.oDCvyuctovanie_predch_rok.Value;     // vyuctovanie predchadzajuceho roka

        HideShow();

        // Predpis z číselníka podľa ROKU
        int nPoz = checked((int)XSharp.RT.Functions.AScan(Global.Functions.G_A_POPIS, typOdp));
        if (XSharp.RT.Functions.Empty(typOdp) || nPoz == 0)
        {
            // On a failed lookup the code, quantity and rate become empty or zero, so the fee
            // stays 0.
            UTILDZN.Functions.OZT(typOdp, "Nenašiel sa v číselníku");
            cKOD = "";               // Koef z rodiny CM
            nmnoz = 0;
            zSadzba = (XSharp.__Float)0;
        }
        else
        {
            cKOD = (string)Global.Functions.G_A_DRUH[nPoz - 1];               // Koef z rodiny CM
            nmnoz = (int)Global.Functions.G_A_PARAM1[nPoz - 1];      // Pocet dni/litrov
            zSadzba = (XSharp.__Float)Global.Functions.G_A_ZAKL[nPoz - 1];      // Sadzba
        }

        // Only codes starting with a or b produce a fee. Example: rate 0.05, quantity 110, factor
        // 52, 1 container gives 0.05 * 110 * 52 * 1 = 286, which is then passed through
        // EuroOdsekni. Any other code, including c, leaves Z_AREA1 and zDan at 0 after the
        // message.
        if (XSharp.RT.Functions.__StringEquals(XSharp.Core.Functions.Left(cKOD, 1u), "a") || XSharp.RT.Functions.__StringEquals(XSharp.Core.Functions.Left(cKOD, 1u), "b"))      // Na zaklade poctu obyvatelov
        {
            Z_AREA1 = (XSharp.__Float)UTILDZN.Functions.EuroOdsekni(zSadzba * (XSharp.__Float)nmnoz * (XSharp.__Float)nStolicky * (XSharp.__Float)nPOCET_NADOB);
            zDan = Z_AREA1;
        }
        else
        {
            UTILDZN.Functions.OZT(cKOD + "/" + typOdp, "Neexistuje v KOEF");
        }

        // osetrenie úlavy pri registrácii nádob
        if (zUlava != (XSharp.__Float)0)
        {
            // The úľava may not exceed the fee in absolute value. When it does, it is reset to 0
            // and zDan stays equal to the full fee.
            if (XSharp.RT.Functions.Abs(zUlava) > XSharp.RT.Functions.Abs(Z_AREA1))
            {
                UTILDZN.Functions.OZT((XSharp.__Usual)"VS:" + this.oDCRODCIS.CurrentText + "chyba", "Zadaná úľava " + XSharp.RT.Functions.Str(XSharp.RT.Functions.Abs(zUlava), 8, 2) + " nesmie byť väčšia ako vyrubený poplatok " + XSharp.RT.Functions.Str(XSharp.RT.Functions.Abs(Z_AREA1), 8, 2));
                zUlava = (XSharp.__Float)0; // Chyba nesmu prejst!!!
            }
            else
            {
                // Example: fee 286 and úľava 20 give zDan 266.
                zDan = Z_AREA1 - zUlava;
            }
        }

        // The remaining amount is the tax minus what has been paid. With zDan 266 and zuhr 100,
        // zVyp is 166. With no fee computed it is just -zuhr.
        zVyp = zDan - zuhr;

        if (XSharp.__Usual.__InexactEquals(BezZapisu, XSharp.__Usual._NIL))
        {
            this.oDCtyp_odpad.Value = typOdp;
            this.oDCsadzba.Value = zSadzba;
            // For c codes sadzba1 is zeroed, and the remaining amount below is stored as is
            // instead of going through EuroOdsekni.
            if (XSharp.RT.Functions.__StringEquals(XSharp.Core.Functions.Left(cKOD, 1u), "c"))
            {
                this.oDCsadzba1.Value = (XSharp.__Float)0;  // nezadana u cisla za 1 zapis !!!
            }
            this.oDCmnozstvo.Value = nmnoz;
            this.oDCPocetNadob.Value = nPOCET_NADOB;
            this.oDCstolicky.Value = nStolicky;
            this.oDCulava.Value = zUlava;
            if (XSharp.RT.Functions.__StringEquals(XSharp.Core.Functions.Left(cKOD, 1u), "c"))
            {
                this.oDCzvysp_dan.Value = zVyp;
            }
            else
            {
                this.oDCzvysp_dan.Value = UTILDZN.Functions.EuroOdsekni(zVyp);
            }
            this.oDCuhrp_dan.Value = zuhr;
            this.oDCpoplatok.Value = Z_AREA1;
            this.oDCpoplatok_predch_rok.Value = nPoplPL;
            this.oDCvyuctovanie_predch_rok.Value = zVypPredchYear;
            this.oDCP_DAN.Value = zDan;
            this.oDCdruh.Value = cKOD;
            // The return value is read back from the P_DAN control that was just set to zDan.
            return this.oDCP_DAN.Value;
        }
        else
        {
            return zDan;
        }
    }
}
