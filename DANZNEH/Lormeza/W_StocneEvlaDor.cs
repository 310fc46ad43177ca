/*
 * Shows and edits fee records in two modes, chosen by whether a fourth constructor argument is
 * passed. Without it the window is the browsing list, whose menu handlers add, open and delete
 * records. With it the window is an edit form for one record: PostInit loads it through NaplnSto
 * and saves its starting values. PreValidate then recalculates through PrepocetDane on each
 * validation. PrepocetDane works out flat and metered fees for four rows from global parameter
 * arrays and writes the totals back into the form's controls.
 */
using XSharp;
using VO;
using RT = XSharp.RT.Functions;

public partial class W_StocneEvlaDor : DataWindow
{
    /// <summary>
    /// A fourth argument means this window was opened for editing: Rôzne_Oprava passes the browsing
    /// window there.
    /// </summary>
    public override __Usual PostInit(params __Usual[] args)
    {
        // Anything short of four arguments, or a NIL fourth one, leaves uExtra as NIL and selects
        // browsing mode.
        __Usual uExtra = args != null && args.Length >= 4 ? args[3] : __Usual._NIL;

        // Browsing mode: the window is the list itself, so it gets the standard browser style and
        // the update menu.
        if (RT.IsNil(uExtra))
        {
            RT.Send(Browser, "SetStandardStyle", 0);
            this.Menu = new __Usual(new Z_UPDATEMENU());
        }
        else
        {
            // Edit mode: grey background, form view, its own menu and the caption that PreValidate
            // later tests for.
            this.Background = new __Usual(new Brush(new __Usual(new Color(190, 190, 190))));
            // The opening browsing window is kept in oAktBrowser.
            oAktBrowser = __Usual.ToObject(uExtra);
            this.ViewAs(FieldSymbols._formview);
            this.Menu = new __Usual(new UHRMENU());
            this.Caption = "[Stočné-oprava]";

            NaplnSto();

            // Taken after NaplnSto, so these hold the loaded record's values before any edit.
            PreviousTax = (__Float)TaxTotal.Value;
            P_PovVodsto = (__Float)oDCvodsto.Value;
            P_PovVodsto1 = (__Float)oDCvodsto1.Value;
            P_PovVodsto2 = (__Float)oDCvodsto2.Value;
            P_PovVodsto3 = (__Float)oDCvodsto3.Value;
        }

        return __Usual._NIL;
    }

    public virtual __Usual PrepocetDane(params __Usual[] args)
    {
        // Days in the year G_ROK, with both ends counted: 31.12 minus 01.01 gives 364, plus one
        // gives 365, or 366 in a leap year.
        int PD = (int)(RT.CToD("31.12." + Global.Functions.G_ROK) - RT.CToD("01.01." + Global.Functions.G_ROK)) + 1;
        // Indices 0 to 3 of G_A_PARAM1 and G_A_PARAM2 are per-unit prices for metered water and
        // sewage fees. Indices 4 to 7 are the flat-rate rates and volumes, so both arrays need at
        // least eight elements.
        __Float gren, gren1, gren2, gren3,
                gren0, gren00, gren20, gren30,
                sadzba, sadzba1, sadzba2, sadzba3,
                gren01, gren001, gren201, gren301, podiel;

        gren = (__Float)Global.Functions.G_A_PARAM1[0];
        gren1 = (__Float)Global.Functions.G_A_PARAM1[1];
        gren2 = (__Float)Global.Functions.G_A_PARAM1[2];
        gren3 = (__Float)Global.Functions.G_A_PARAM1[3];

        gren0 = (__Float)Global.Functions.G_A_PARAM2[0];
        gren00 = (__Float)Global.Functions.G_A_PARAM2[1];
        gren20 = (__Float)Global.Functions.G_A_PARAM2[2];
        gren30 = (__Float)Global.Functions.G_A_PARAM2[3];

        sadzba = (__Float)Global.Functions.G_A_PARAM1[4];
        sadzba1 = (__Float)Global.Functions.G_A_PARAM1[5];
        sadzba2 = (__Float)Global.Functions.G_A_PARAM1[6];
        sadzba3 = (__Float)Global.Functions.G_A_PARAM1[7];

        gren01 = (__Float)Global.Functions.G_A_PARAM2[4];
        gren001 = (__Float)Global.Functions.G_A_PARAM2[5];
        gren201 = (__Float)Global.Functions.G_A_PARAM2[6];
        gren301 = (__Float)Global.Functions.G_A_PARAM2[7];

        // In correction mode the water and sewage fields become editable. The recalculation below
        // is skipped, so typed values are kept. The totals at the end are still recomputed from
        // them.
        if ((bool)CorrectionEnabled.Value)
        {
            // The read-only state is reset on every call, so ticking or clearing the correction
            // box takes effect at the next recalculation.
            Row1WaterFee.ReadOnly = false;
            Row2WaterFee.ReadOnly = false;
            Row3WaterFee.ReadOnly = false;
            Row4WaterFee.ReadOnly = false;
            oDCstocne.ReadOnly = false;
            oDCstocne1.ReadOnly = false;
            oDCstocne2.ReadOnly = false;
            oDCstocne3.ReadOnly = false;
        }
        else
        {
            Row1WaterFee.ReadOnly = true;
            Row2WaterFee.ReadOnly = true;
            Row3WaterFee.ReadOnly = true;
            Row4WaterFee.ReadOnly = true;
            oDCstocne.ReadOnly = true;
            oDCstocne1.ReadOnly = true;
            oDCstocne2.ReadOnly = true;
            oDCstocne3.ReadOnly = true;
        }

        if (!(bool)CorrectionEnabled.Value)
        {
            // Share of the year for this row: the day difference plus one, divided by PD, so both
            // end days count. For example, 01.01 to 30.06 in a 365-day year gives 181/365, about
            // 0.496. Equal values give 1/PD.
            podiel = (__Float)((Row1ToMeter.Value - oDCpod.Value + 1) / PD);
            // Volume and rate are overwritten from the parameters on every pass, so hand edits to
            // them do not survive a recalculation.
            oDCobjem.Value = gren01;
            Row1Rate.Value = sadzba;
            // Flat fee is persons times volume times rate, scaled by the year share. For example,
            // 3 persons, volume 10, rate 2 and share 0.5 give 30.
            oDCpausal.Value = (__Float)(oDCosob.Value * oDCobjem.Value * Row1Rate.Value) * podiel;

            // Rows 2 to 4 repeat the same steps with their own dates and person counts and with
            // parameter indices 5, 6 and 7.
            podiel = (__Float)((Row2ToMeter.Value - oDCpod1.Value + 1) / PD);
            oDCobjem1.Value = gren001;
            Row2Rate.Value = sadzba1;
            oDCpausal1.Value = (__Float)(oDCosob1.Value * oDCobjem1.Value * Row2Rate.Value) * podiel;

            podiel = (__Float)((Row3ToMeter.Value - oDCpod2.Value + 1) / PD);
            oDCobjem2.Value = gren201;
            Row3Rate.Value = sadzba2;
            oDCpausal2.Value = (__Float)(oDCosob2.Value * oDCobjem2.Value * Row3Rate.Value) * podiel;

            podiel = (__Float)((Row4ToMeter.Value - oDCpod3.Value + 1) / PD);
            oDCobjem3.Value = gren301;
            Row4Rate.Value = sadzba3;
            oDCpausal3.Value = (__Float)(oDCosob3.Value * oDCobjem3.Value * Row4Rate.Value) * podiel;

            // Metered rows are worked from row 4 up, and the order matters. Each row's consumption
            // is its reading minus the reading of the row worked just before it: row 4 uses
            // oDCpocstav, row 3 uses oDCkonstav3, and so on. A zero reading zeroes that row's fees
            // but leaves its oDCpocet unchanged. The next row then subtracts zero and charges its
            // whole reading.
            if (oDCkonstav3.Value != 0)
            {
                // For example, oDCpocstav 100 and oDCkonstav3 130 give consumption 30; with gren 2
                // the water fee is 60.
                oDCpocet3.Value = oDCkonstav3.Value - oDCpocstav.Value;
                // Row 4 takes index 0 of both parameter arrays and row 1 takes index 3, the
                // reverse of the row order.
                if ((bool)Row4WaterFeeEnabled.Value)
                    Row4WaterFee.Value = (__Float)oDCpocet3.Value * gren;
                else
                    Row4WaterFee.Value = 0;
                // The sewage part is charged only when this row's sewage box is ticked,
                // independently of the water fee box.
                if ((bool)oDCchkstocne3.Value)
                    oDCstocne3.Value = (__Float)oDCpocet3.Value * gren0;
                else
                    oDCstocne3.Value = 0;
            }
            else
            {
                oDCstocne3.Value = 0;
                Row4WaterFee.Value = 0;
            }
            // The row total is written in every case, so a zero reading leaves it at zero rather
            // than at an old value.
            oDCvodsto3.Value = oDCstocne3.Value + Row4WaterFee.Value;

            if (oDCkonstav2.Value != 0)
            {
                // Row 3 measures from row 4's end reading. For example, 130 then 150 gives
                // consumption 20.
                oDCpocet2.Value = oDCkonstav2.Value - oDCkonstav3.Value;
                if ((bool)Row3WaterFeeEnabled.Value)
                    Row3WaterFee.Value = (__Float)oDCpocet2.Value * gren1;
                else
                    Row3WaterFee.Value = 0;
                if ((bool)oDCchkstocne2.Value)
                    oDCstocne2.Value = (__Float)oDCpocet2.Value * gren00;
                else
                    oDCstocne2.Value = 0;
            }
            else
            {
                oDCstocne2.Value = 0;
                Row3WaterFee.Value = 0;
            }
            oDCvodsto2.Value = oDCstocne2.Value + Row3WaterFee.Value;

            if (oDCkonstav1.Value != 0)
            {
                // Row 2 measures from row 3's end reading.
                oDCpocet1.Value = oDCkonstav1.Value - oDCkonstav2.Value;
                if ((bool)Row2WaterFeeEnabled.Value)
                    Row2WaterFee.Value = (__Float)oDCpocet1.Value * gren2;
                else
                    Row2WaterFee.Value = 0;
                if ((bool)oDCchkstocne1.Value)
                    oDCstocne1.Value = (__Float)oDCpocet1.Value * gren20;
                else
                    oDCstocne1.Value = 0;
            }
            else
            {
                oDCstocne1.Value = 0;
                Row2WaterFee.Value = 0;
            }
            oDCvodsto1.Value = oDCstocne1.Value + Row2WaterFee.Value;

            if (oDCkonstav.Value != 0)
            {
                // Row 1 is worked last and measures from row 2's end reading.
                oDCpocet.Value = oDCkonstav.Value - oDCkonstav1.Value;
                if ((bool)Row1WaterFeeEnabled.Value)
                    Row1WaterFee.Value = (__Float)oDCpocet.Value * gren3;
                else
                    Row1WaterFee.Value = 0;
                if ((bool)oDCchkstocne.Value)
                    oDCstocne.Value = (__Float)oDCpocet.Value * gren30;
                else
                    oDCstocne.Value = 0;
            }
            else
            {
                oDCstocne.Value = 0;
                Row1WaterFee.Value = 0;
            }
            oDCvodsto.Value = oDCstocne.Value + Row1WaterFee.Value;
        }

        // The total adds the four flat fees and the four row totals oDCvodsto to oDCvodsto3. Its
        // value is also what the method returns.
        TaxTotal.Value = oDCpausal.Value + oDCpausal1.Value + oDCpausal2.Value + oDCpausal3.Value + oDCvodsto.Value + oDCvodsto1.Value + oDCvodsto2.Value + oDCvodsto3.Value;

        // Charge minus what was paid. The result is negative when more was paid than charged.
        ExcessTax.Value = TaxTotal.Value - Deduction.Value;
        // oDCspolu always shows the same figure as ExcessTax.
        oDCspolu.Value = ExcessTax.Value;

        return TaxTotal.Value;
    }

    public override __Usual PreValidate(params __Usual[] args)
    {
        // The base validation runs first, and the recalculation follows it.
        base.PreValidate();

        // The caption set in PostInit is the only marker of the edit window. Changing either
        // string stops the recalculation.
        if ((string)this.Caption == "[Stočné-oprava]")
        {
            PrepocetDane();
            // BolaZmena is set on every validation of the edit window, whether or not a value
            // actually changed.
            BolaZmena = true;
        }

        return __Usual._NIL;
    }

    public virtual __Usual Rôzne_Nová_veta(params __Usual[] args)
    {
        // The progress window is shown here. It is hidden only after the edit window has been
        // opened.
        RT.Send(new __Usual(Global.Functions.oHodinyOkno), "Info", "Stočné", "Nová veta");
        // the list's payer's next row, the list (its Filter dropped) read again on it
        if (Utilities.Functions.NovaVetaZoznamu(this, n => Lormeza.Functions.InsStocneEvlaDor(n)).Length == 0)
        {
            // When no row was inserted, nothing is opened and the method returns NIL.
            return __Usual._NIL;
        }

        // The new record is opened straight away in the edit window.
        Rôzne_Oprava();

        RT.Send(new __Usual(Global.Functions.oHodinyOkno), "hide");

        return new __Usual(this);
    }

    public virtual __Usual Rôzne_Oprava(params __Usual[] args)
    {
        // The server is taken as a plain object so its properties can be read by name.
        object server = __Usual.ToObject(this.Server);

        // BOF and EOF both true means the selection holds no records.
        if ((bool)RT.IVarGet(server, "BOF") && (bool)RT.IVarGet(server, "EOF"))
        {
            // A message is shown and no edit window is created.
            Utilities.Functions.OZT("Oznam", "Prázdny výber");
            return __Usual._NIL;
        }
        else
        {
            // Passing this as the fourth argument sends the new window down PostInit's edit
            // branch, with this list as its oAktBrowser.
            object oWindow = new W_StocneEvlaDor(this.Owner, __Usual._NIL, __Usual._NIL, new __Usual(this));
            // Size and origin are set before EnableSto and show, so the window first appears at
            // its final size and place.
            RT.IVarPut(oWindow, "Size", new __Usual(Global.Functions.G_POPL_SIZE));
            RT.IVarPut(oWindow, "Origin", new __Usual(new Point(1, 1)));
            RT.Send(new __Usual(oWindow), "EnableSto");
            RT.Send(new __Usual(oWindow), "show");
            // The new window receives this list through StavRiadok after it is shown.
            RT.Send(new __Usual(oWindow), "StavRiadok", new __Usual(this));
            return new __Usual(this);
        }
    }

    public virtual __Usual Rôzne_Vymaž_vetu(params __Usual[] args)
    {
        // Windows message-box values: Yes/No buttons with a question icon, and the Yes result.
        const int YesNoQuestion = 36;
        const int YesButton = 6;

        object server = __Usual.ToObject(this.Server);
        // Record number, rodcis, p_dan and the count are read before any skip, while the server is
        // still on the record being deleted. rc and ip_dan later go into the P_Zurnal entry.
        __Usual recnom = RT.IVarGet(server, "RECNO");
        string vstmst = "";
        __Usual rc = RT.IVarGet(server, "rodcis");
        __Usual ip_dan = RT.IVarGet(server, "p_dan");
        string cmst = "", cmst1 = "";
        __Usual pocet = RT.IVarGet(server, "reccount");

        TextBox oError;
        oError = new TextBox(this.Owner, "Vymazanie", "Skutočne chceš vymazať?");
        oError.Type = YesNoQuestion;
        // Any answer other than Yes ends the method with no change.
        if ((int)oError.Show() != YesButton)
        {
            return __Usual._NIL;
        }
        RT.Send(new __Usual(Global.Functions.oHodinyOkno), "Info", "odpady", "Vymazanie vety");
        cmst = (string)RT.IVarGet(server, "tmst");
        // Pick the record to show after the delete: the next record's tmst, or "EOF" when deleting
        // the last one. The skip back restores the position, so cmst still refers to the current
        // record.
        if (recnom == pocet)
        {
            cmst1 = "EOF";
        }
        else
        {
            RT.Send(this.Server, "skip");
            // If the skip lands on EOF, cmst1 stays empty and no skip back is sent.
            if (!(bool)RT.IVarGet(server, "EOF"))
            {
                cmst1 = (string)RT.IVarGet(server, "tmst");
                RT.Send(this.Server, "skip", -1);
            }
        }

        // Single quotes are doubled so tmst stays one SQL string literal.
        vstmst = "delete from " + (string)Global.Functions.G_FORMAT[0] + " where tmst='" + (cmst ?? "").Replace("'", "''") + "'";

        // If the statement fails, the transaction is rolled back and no journal entry is written.
        if (!(bool)RT.Send(this.Owner, "StmtExec", vstmst))
        {
            RT.Send(this.Owner, "Rollback");
            return __Usual._NIL;
        }
        // Only the local count is lowered. When it reaches zero, the window closes with -1 instead
        // of reopening an empty list.
        pocet = pocet - 1;
        // The journal entry is written after the delete and before Commit, so both are committed
        // together.
        RT.Send(this.Owner, "P_Zurnal", cmst, Global.Functions.CCODE, rc, "V", "M", "odpady", 0, __Usual._NIL, ip_dan);
        RT.Send(this.Owner, "Commit");
        if (pocet == 0)
        {
            RT.Send(new __Usual(Global.Functions.oHodinyOkno), "hide");
            this._Návrat(-1);
            return __Usual._NIL;
        }
        else
        {
            RT.Send(new __Usual(Global.Functions.oHodinyOkno), "hide");
            // With records left, the list is reopened and positioned on cmst1, the record that
            // followed the deleted one.
            Utilities.Functions.SP4_ReOpenPoplatokOkno(__Usual._NIL, cmst1, __Usual._NIL, __Usual._NIL, __Usual._NIL, new __Usual(this));
            return new __Usual(this);
        }
    }
}
