/*
 * Drives the edit window for one dovpredpis record and the list window it is opened from. PostInit
 * runs in list mode when no fourth argument is passed. Otherwise it runs in edit mode: it receives
 * the parent window, fills the form and shows the oDCulava fields only when that value is nonzero.
 * PrepocetDovpredpis derives dovpredpis from povdovpredpis minus ulava, then copies it to a
 * category field and recomputes payments, remainder and optional euro amounts.
 * Global.Functions.pulava carries the last accepted ulava between calls so that invalid input can
 * be reverted. Rôzne_Oprava opens the edit window, and Rôzne_Nová_veta first inserts a row and
 * then opens it.
 */
using VO;
using XSharp;
using RT = XSharp.RT.Functions;
using Core = XSharp.Core.Functions;

    public partial class DovPredpis : DataWindow
    {
        public override __Usual PostInit(params __Usual[] args)
        {
            // The fourth argument decides the mode: NIL means list mode, and anything else is the
            // parent window that opens this one as an edit form.
            __Usual uExtra = args != null && args.Length >= 4 ? args[3] : __Usual._NIL;

            if (Global.Functions.G_VERSION == "Staré Mesto") // maja novy format
            {
                oDCciskon.Show();
                oDCtxtCiskon.Show();
                oDCcisrozh.Show();
                oDCtxtCisrozh.Show();
                oDCDATROZH.Show();
                oDCtxtDatrozh.Show();
            }

            // id_mcasti is unlocked when G_THINK is set or either login code is "devlogin",
            // compared case-insensitively through Lower.
            if (Global.Functions.G_THINK || Core.Lower(Global.Functions.CCODE) == "devlogin" || Core.Lower(Global.Functions.SQL_KOD_LOGIN) == "devlogin")
            {
                oDCid_mcasti.ReadOnly = false;
            }

            // Without GEuro, every euro box and its label is hidden, and PrepocetDovpredpis and
            // PreValidate skip the euro conversion.
            if (!Global.Functions.GEuro)
            {
                oDCboxEur.Hide();
                oDCedovpredpis.Hide();
                oDCtxteDovPredpis.Hide();
                oDCeuhrady.Hide();
                oDCtxteUhrady.Hide();
                oDCepreplatok.Hide();
                oDCtxtePreplatok.Hide();
                oDCezvysok.Hide();
                oDCtxteZvysok.Hide();
            }

            if (RT.IsNil(uExtra))
            {
                RT.Send(Browser, "SetStandardStyle", 0);
                // The update menu is attached only when G_IbaCitanie is false.
                if (!Global.Functions.G_IbaCitanie)
                {
                    this.Menu = new __Usual(new Z5_UPDATEMENU());
                }

                // For the LISTVYMER format, four extra menu items are disabled, while the two
                // items below are disabled in every list-mode window.
                if (Global.Functions.FORMATNAME == "LISTVYMER")
                {
                    RT.Send(this.Menu, "DisableItem", 13420);
                    RT.Send(this.Menu, "DisableItem", 13419);
                    RT.Send(this.Menu, "DisableItem", 13427);
                    RT.Send(this.Menu, "DisableItem", 13428);
                }
                RT.Send(this.Menu, "DisableItem", 13435);
                RT.Send(this.Menu, "DisableItem", 13436);
            }
            else
            {
                // The parent is kept in oAktBrowser, and the caption set below is the marker
                // PreValidate checks to recognise an edit window.
                oAktBrowser = __Usual.ToObject(uExtra);
                this.ViewAs(FormFieldSymbols._formview);

                this.Menu = new __Usual(new UHRMENU());

                this.Caption = "[Dovyrubený predpis-oprava]";
                NaplnOkno();
                // A nonzero ulava means the stored dovpredpis is already reduced, so the original
                // is rebuilt, e.g. 70 + 30 = 100. dovpredpis is then locked so that only ulava and
                // datstorno are edited.
                if (oDCulava.Value != 0)
                {
                    oDCpovdovpredpis.Value = oDCdovpredpis.Value + oDCulava.Value;
                    oDCpovdovpredpis.Show();
                    oDCulava.Show();
                    oDCdatstorno.Show();
                    oDCFixedText7.Show();
                    oDCFixedText8.Show();
                    oDCFixedText12.Show();
                    oDCdovpredpis.ReadOnly = true;
                    oDCulava.ReadOnly = false;
                    oDCdatstorno.ReadOnly = false;
                }
                else
                {
                    oDCpovdovpredpis.Hide();
                    oDCulava.Hide();
                    oDCdatstorno.Hide();
                    oDCFixedText7.Hide();
                    oDCFixedText8.Hide();
                    oDCFixedText12.Hide();
                    oCCbtnstorno.Show();
                }
                // Seeds pulava with the loaded value so the first invalid ulava entry in
                // PrepocetDovpredpis can fall back to it.
                Global.Functions.pulava = (__Float)oDCulava.Value;
            }
            return __Usual._NIL;
        }

        public virtual __Usual PrepocetDovpredpis(params __Usual[] args)
        {
            SQLSelect oSel;
            string cPom = "";

            // With no ulava, any datstorno value is cleared.
            if (oDCulava.Value == 0)
            {
                oDCdatstorno.Value = "";
            }
            if ((bool)oDCulava.IsVisible())
            {
                if (oDCulava.Value != 0)
                {
                    // Compares absolute values, so ulava 120 against 100 is rejected and reverted
                    // to pulava. A negative ulava of -30 passes and raises dovpredpis to 130.
                    if (RT.Abs(oDCulava.Value) > RT.Abs(oDCpovdovpredpis.Value))
                    {
                        DialogUtils.Functions.OZT("Chyba", "Zadaná úľava nesmie byť väčšia ako dov.predpis");
                        oDCulava.Value = Global.Functions.pulava;
                    }
                    else
                    {
                        // Example: 100 - 30 = 70.
                        oDCdovpredpis.Value = oDCpovdovpredpis.Value - oDCulava.Value;
                    }
                    oDCdovpredpis.ReadOnly = true;
                }
                else
                {
                    oDCdovpredpis.Value = oDCpovdovpredpis.Value;
                }
            }
            else
            {
                // When the ulava fields are hidden, a nonzero pulava restores dovpredpis from the
                // original. Otherwise povdovpredpis follows dovpredpis, so it stays the base for a
                // later ulava.
                if (Global.Functions.pulava != (__Float)0)
                {
                    oDCdovpredpis.Value = oDCpovdovpredpis.Value;
                }
                else
                {
                    oDCpovdovpredpis.Value = oDCdovpredpis.Value;
                    oDCdatstorno.Value = "";
                }
            }
            // Stored after any revert above, so pulava always holds the value accepted last.
            Global.Functions.pulava = (__Float)oDCulava.Value;

            if (Global.Functions.G_VERSION == "Petržalka")
            {
                // Checks that rodcis together with rodcis2 exists in the first G_FORMAT table. A
                // query error shows a message and returns early, which skips the payment and euro
                // recalculation below; a missing row only warns.
                if (!RT.Empty(oDCrodcis2.Value))
                {
                    cPom = "select rodcis from " + (string)Global.Functions.G_FORMAT[0] + " where rodcis=";
                    cPom = cPom + Core.AllTrim(RT.Str(oDCRODCIS.Value));
                    cPom = cPom + " and rodcis1=" + Core.AllTrim(RT.Str(RT.Val((string)oDCrodcis2.Value)));
                    oSel = new SQLSelect(cPom, new __Usual(Global.Functions.oSpojenie1));
                    oSel.Execute();
                    if (!(bool)DialogUtils.Functions.ShowSelError_xide(false, false, new __Usual(oSel)))
                    {
                        DialogUtils.Functions.OZT("Chyba pri hľadaní rodcis2 v " + (string)Global.Functions.G_FORMAT[0], cPom);
                        return __Usual._NIL;
                    }
                    if ((bool)oSel.BoF && (bool)oSel.EoF)
                    {
                        DialogUtils.Functions.OZT("Neexistuje v " + (string)Global.Functions.G_FORMAT[0], oDCrodcis2.Value);
                    }
                    oSel.Close();
                }
            }
            // Copies dovpredpis into oDCpes, oDCaup or oDCaun for id_mcasti 31, 23 or 24; any
            // other value leaves all three unchanged.
            if (oDCid_mcasti.Value == 31)
            {
                oDCpes.Value = oDCdovpredpis.Value;
            }
            else if (oDCid_mcasti.Value == 23)
            {
                oDCaup.Value = oDCdovpredpis.Value;
            }
            else if (oDCid_mcasti.Value == 24)
            {
                oDCaun.Value = oDCdovpredpis.Value;
            }

            // Payments come from the owner's SumaUhrad, which receives rodcis and rodcis1 as
            // trimmed strings with "3" between them.
            this.oDCuhrady.Value = RT.Send(this.Owner, "SumaUhrad", Core.AllTrim(RT.Str(oDCRODCIS.Value)), "3", Core.AllTrim(RT.Str(oDCrodcis1.Value)));
            // Example: 70 - 50 = 20, and overpayment gives a negative remainder such as 70 - 80 =
            // -10.
            this.oDCzvysok.Value = this.oDCdovpredpis.Value - this.oDCuhrady.Value;
            // Each amount is multiplied by GEuroKurz and rounded by ZaokrDualSk; preplatok is
            // converted as stored, without being recalculated.
            if (Global.Functions.GEuro)
            {
                oDCedovpredpis.Value = DialogUtils.Functions.ZaokrDualSk((__Float)oDCdovpredpis.Value * Global.Functions.GEuroKurz);
                oDCeuhrady.Value = DialogUtils.Functions.ZaokrDualSk((__Float)oDCuhrady.Value * Global.Functions.GEuroKurz);
                oDCepreplatok.Value = DialogUtils.Functions.ZaokrDualSk((__Float)oDCpreplatok.Value * Global.Functions.GEuroKurz);
                oDCezvysok.Value = DialogUtils.Functions.ZaokrDualSk((__Float)oDCzvysok.Value * Global.Functions.GEuroKurz);
            }
            return __Usual._NIL;
        }

        public override __Usual PreValidate(params __Usual[] args)
        {
            base.PreValidate();
            // Records with rodcis 0 or NIL get no visibility change and no recalculation.
            if (oDCRODCIS.Value == 0 || RT.IsNil(oDCRODCIS.Value))
            {
                return __Usual._NIL;
            }

            if (Global.Functions.G_DANZNEHN)
            {
                oDCbyty.Show();
                oDCtxtByty.Show();
                oDCstavby.Show();
                oDCtxtStavby.Show();
                oDCpozemky.Show();
                oDCtxtPozemky.Show();
                oDCpes.Show();
                oDCtxtPes.Show();
                oDCaup.Show();
                oDCtxtAup.Show();
                oDCaun.Show();
                oDCtxtAun.Show();
            }

            // Repeats PostInit's rule for the ulava fields so they follow the current value, but
            // without changing ReadOnly.
            if (oDCulava.Value != 0)
            {
                oDCpovdovpredpis.Show();
                oDCulava.Show();
                oDCdatstorno.Show();
                oDCFixedText7.Show();
                oDCFixedText8.Show();
                oDCFixedText12.Show();
            }
            else
            {
                oDCpovdovpredpis.Hide();
                oDCulava.Hide();
                oDCdatstorno.Hide();
                oDCFixedText7.Hide();
                oDCFixedText8.Hide();
                oDCFixedText12.Hide();
            }
            // Only windows opened through Rôzne_Oprava carry this caption, so only they
            // recalculate and mark BolaZmena.
            if (__Usual.__InexactEquals(this.Caption, "[Dovyrubený predpis-oprava]")) // bol opraveny predpis viacej krat nez raz
            {
                PrepocetDovpredpis();
                BolaZmena = true;
            }
            else
            {
                // Other windows convert the current amounts to euro but do not recompute them.
                if (Global.Functions.GEuro)
                {
                    oDCedovpredpis.Value = DialogUtils.Functions.ZaokrDualSk((__Float)oDCdovpredpis.Value * Global.Functions.GEuroKurz);
                    oDCeuhrady.Value = DialogUtils.Functions.ZaokrDualSk((__Float)oDCuhrady.Value * Global.Functions.GEuroKurz);
                    oDCepreplatok.Value = DialogUtils.Functions.ZaokrDualSk((__Float)oDCpreplatok.Value * Global.Functions.GEuroKurz);
                    oDCezvysok.Value = DialogUtils.Functions.ZaokrDualSk((__Float)oDCzvysok.Value * Global.Functions.GEuroKurz);
                }
            }

            return __Usual._NIL;
        }

        public virtual __Usual PutDCpopis(params __Usual[] args)
        {
            __Usual uValue = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;
            oDCpopis.Value = uValue;
            // Also shows the value in a message box.
            DialogUtils.Functions.OZT("put", uValue);
            return __Usual._NIL;
        }

        public virtual __Usual Rôzne_Nová_veta(params __Usual[] args)
        {
            string cSpoc;

            cSpoc = "";
            RT.Send(new __Usual(Global.Functions.oHodinyOkno), "Info", "Dov.predpis", "Nová veta");
            // The row is inserted through VlozVetuPoplatnikaZoznamu with the server's ks and
            // InsDovPredpis as the insert callback. An empty result means it failed.
            cSpoc = (string)POMOCNE.Functions.VlozVetuPoplatnikaZoznamu(this, RT.IVarGet(__Usual.ToObject(Server), "ks"), () => InsDovPredpis());

            if (RT.Len(cSpoc) == 0)
            {
                RT.Send(new __Usual(Global.Functions.oHodinyOkno), "hide");
                // On failure the transaction on the owner is rolled back and no edit window opens.
                RT.Send(this.Owner, "Rollback");
                return __Usual._NIL;
            }
            else
            {
                RT.Send(this.Owner, "Commit");
                // After the commit, the list is reopened using the returned string, and the new
                // row is opened for editing.
                POMOCNE.Functions.SP4_ReOpenPomSQL(__Usual._NIL, cSpoc, __Usual._NIL, __Usual._NIL, new __Usual(this));
                this.Rôzne_Oprava();
                RT.Send(new __Usual(Global.Functions.oHodinyOkno), "hide");
                return new __Usual(this);
            }
        }

        public virtual __Usual Rôzne_Oprava(params __Usual[] args)
        {
            object o;

            // BOF and EOF together mean the selection has no rows to edit.
            if ((bool)RT.IVarGet(__Usual.ToObject(Server), "BOF") && (bool)RT.IVarGet(__Usual.ToObject(Server), "EOF"))
            {
                DialogUtils.Functions.OZT("Oznam", "Prázdny výber");
                return __Usual._NIL;
            }

            // The cisdovpredpis code list is filled before the window is built, so the new form
            // can use it.
            RT.Send(new __Usual(Global.Functions.oShellOkno), "NaplnCiselnik", "cisdovpredpis");
            // Passing this as the fourth argument makes PostInit take the edit branch, with this
            // window as its parent.
            o = new DovPredpis(this.Owner, __Usual._NIL, __Usual._NIL, new __Usual(this));
            // The insert timestamp is handed to the new window and cleared here, so it passes to
            // one window only.
            RT.IVarPut(o, "P_InsertTimestamp", P_InsertTimestamp);
            P_InsertTimestamp = "";

            // Registers the new window in oAktualneOkno, then sizes, places, enables and shows it,
            // and passes this window to StavRiadok.
            Global.Functions.oAktualneOkno = o;
            RT.IVarPut(o, "Size", new __Usual(Global.Functions.G_POPL_SIZE));
            RT.IVarPut(o, "Origin", new __Usual(new Point(1, 1)));
            RT.Send(new __Usual(o), "EnableDovPredpis");
            RT.Send(new __Usual(o), "show");
            RT.Send(new __Usual(o), "StavRiadok", new __Usual(this));

            return new __Usual(this);
        }
    }
