using System;
using XSharp;
using VO;
using static XSharp.RT.Functions;
#pragma warning disable 108
public partial class ContractCorrectionWindow : DataWindow
{
    private const int MessageBoxYesNoQuestion = 36;
    private const int ReplyYes = 6;

    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public virtual __Usual Opustiť(params __Usual[] x)
    {
        // The record number is read before the window closes so that the browser can be reopened
        // at the same record afterwards.
        __Usual nRec = IVarGet((object)IVarGet(oAktBrowser, "server"), "RECNO");
        // If the form has been marked as changed, the user must confirm before leaving. Answering
        // yes rolls back the owner's pending changes. Any other answer returns early, so the
        // window stays open with the edits intact.
        if (BolaZmena)
        {
            TextBox oBox = new TextBox(Owner, "Varovanie", "Chceš skutočne návrat bez zápisu ?");
            oBox.Type = MessageBoxYesNoQuestion;
            if (oBox.Show() == ReplyYes)
            {
                Send(Owner, "Rollback");
            }
            else
            {
                return __Usual._NIL;
            }
        }
        EndWindow(true);

        UTILDZN.Functions.SP4_ReOpenPoplatokOkno(nRec, __Usual._NIL, __Usual._NIL, __Usual._NIL, __Usual._NIL, oAktBrowser);
        return __Usual._NIL;
    }

    [XSharp.Internal.ClipperCallingConvention(new string[] { "oWindow", "iCtlID", "oServer", "uExtra" })]
    public override __Usual PostInit(params __Usual[] x)
    {
        // The fourth argument is the browser window that opened this form. Rôzne_Oprava passes
        // itself here. When it is absent, the window acts as a plain browser with the standard
        // style and update menu.
        __Usual uExtra = (x != null && x.Length >= 4) ? x[3] : __Usual._NIL;

        if (__Usual.__InexactEquals(uExtra, __Usual._NIL))
        {
            Send(Browser, "SetStandardStyle", 0);
            this.Menu = new Z_UPDATEMENU();
        }
        else
        {
            this.Background = new Brush(new Color(190, 190, 190));
            // The opening browser is kept so that Opustiť can reopen it at the current record when
            // this form closes.
            oAktBrowser = (object)uExtra;
            ViewAs(FormSymbols._formview);
            this.Menu = new PaymentMenu();
            this.Caption = "[Zmluvy-oprava]";
            NaplnZmluvy();
            // The stored Tax is the amount after relief, so the prescribed amount is rebuilt by
            // adding the relief back. For example, Tax 80 with relief 20 shows a prescribed amount
            // of 100. The relief controls are shown and editable only when a relief exists.
            if (oDCulava.Value != 0)
            {
                PrescribedTax.Value = Tax.Value + oDCulava.Value;
                PrescribedTax.Show();
                oDCulava.Show();
                oDCdatstorno.Show();
                oDCFixedText23.Show();
                oDCFixedText24.Show();
                oDCFixedText25.Show();
                Tax.ReadOnly = true;
                oDCulava.ReadOnly = false;
                oDCdatstorno.ReadOnly = false;
            }
            else
            {
                PrescribedTax.Hide();
                oDCulava.Hide();
                oDCdatstorno.Hide();
                oDCFixedText23.Hide();
                oDCFixedText24.Hide();
                oDCFixedText25.Hide();
                oCCbtnStorno.Show();
            }
            // The current relief is remembered globally so that PrepocetDane can restore it when
            // the user enters a relief larger than the prescribed amount.
            Global.Functions.pulava = (__Float)oDCulava.Value;
        }
        return __Usual._NIL;
    }

    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public virtual __Usual PrepocetDane(params __Usual[] x)
    {
        __Date oldn = CToD("01.01." + Global.Functions.G_ROK); //prvy den aktualnej udzoci
        // oldd is the number of days in the working year G_ROK, counted inclusively: 365, or 366
        // in a leap year.
        __Usual oldd = (__Usual)(CToD("31.12." + Global.Functions.G_ROK) - oldn + 1);

        // yyyy1 and yyyy2 count the days from 1 January of a period's start year to 31 December of
        // its end year. The year is cut from the DToC text at position 7, so the code expects a
        // day.month.year date format.
        __Usual yyyy1 = (__Usual)(CToD("31.12." + SubStr(DToC((__Date)oDCPLATNDO2.Value), 7, 4)) - CToD("01.01." + SubStr(DToC((__Date)oDCPLATNOD2.Value), 7, 4)) + 1);
        __Usual yyyy2 = (__Usual)(CToD("31.12." + SubStr(DToC((__Date)oDCPLATNDO3.Value), 7, 4)) - CToD("01.01." + SubStr(DToC((__Date)oDCPLATNOD3.Value), 7, 4)) + 1);

        if (oDCulava.Value == 0)
        {
            oDCdatstorno.Value = "";	//aby to v dbf ostalo prazdne
        }

        // In correction mode the amounts are typed by hand, so only those fields become editable
        // and nothing is recomputed from area and rate.
        if ((bool)CorrectionCheck.Value)
        {
            Tax.ReadOnly = false;
            oDCsuma1.ReadOnly = false;
            oDCsuma3.ReadOnly = false;
        }
        else
        {
            Tax.ReadOnly = true;
            oDCsuma1.ReadOnly = true;
            oDCsuma3.ReadOnly = true;
        }

        if ((bool)CorrectionCheck.Value)
        {
            // The balances are the entered amounts minus what has been paid. The relief is then
            // applied to the prescribed amount, and the totals are rebuilt from these values.
            oDCsaldo1.Value = oDCsuma1.Value - Paid1.Value;
            oDCsaldo2.Value = oDCsuma3.Value - Paid3.Value;
            if ((bool)oDCulava.IsVisible())
            {
                if (oDCulava.Value != 0)
                {
                    // A relief whose absolute value exceeds the prescribed amount is rejected and
                    // reverted to the last accepted value held in pulava.
                    if (Abs(oDCulava.Value) > Abs(PrescribedTax.Value))
                    {
                        UTILDZN.Functions.OZT("Chyba", "Zadaná úľava nesmie byť väčšia ako predpis");
                        oDCulava.Value = Global.Functions.pulava;
                    }
                    else
                    {
                        Tax.Value = UTILDZN.Functions.EuroOdsekni(PrescribedTax.Value - oDCulava.Value);
                    }
                    Tax.ReadOnly = true;
                }
                else
                {
                    Tax.Value = UTILDZN.Functions.EuroOdsekni(PrescribedTax.Value);
                }
            }
            else
            {
                // When the relief is hidden but pulava is nonzero, Tax returns to the full
                // prescribed amount. Otherwise the prescribed amount simply follows Tax.
                if (Global.Functions.pulava != (__Float)0)
                {
                    Tax.Value = UTILDZN.Functions.EuroOdsekni(PrescribedTax.Value);
                }
                else
                {
                    PrescribedTax.Value = Tax.Value;
                    oDCdatstorno.Value = ""; //pre istotu, hoci by na tomto mieste uz nemala byt !!
                }
            }
            Global.Functions.pulava = (__Float)oDCulava.Value;
            oDCspolu.Value = UTILDZN.Functions.EuroOdsekni(Tax.Value - TaxPaid.Value);
            RemainingTax.Value = oDCspolu.Value;
            oDCspolu1.Value = UTILDZN.Functions.EuroOdsekni(oDCsaldo1.Value + oDCspolu.Value + oDCsaldo2.Value);
            // The return value in both modes is the resulting Tax.
            return Tax.Value;
        }

        // novy_d is the yearly amount, area times rate, and the sums below are prorated from it.
        __Float novy_d = (__Float)(oDCVymera.Value * Rate.Value);

        if (oDCPLATNDO2.Value != (__Usual)__Date.NullDate() && oDCPLATNOD2.Value != (__Usual)__Date.NullDate())
        {
            // Each period's sum is the yearly amount times the number of calendar years the period
            // touches, scaled by the period's days over those years' days. For example, 01.07.2022
            // to 31.12.2023 with novy_d 100 gives 200 * 549 / 730, which rounds to 150.
            __Float suma1 = novy_d * (__Float)(Year((__Date)oDCPLATNDO2.Value) - Year((__Date)oDCPLATNOD2.Value) + 1);
            __Usual dni1 = oDCPLATNDO2.Value - oDCPLATNOD2.Value + 1;
            oDCsuma1.Value = Round((__Usual)(suma1 / (__Float)yyyy1 * (__Float)dni1), 0);
        }

        if (oDCPLATNDO3.Value != (__Usual)__Date.NullDate() && oDCPLATNOD3.Value != (__Usual)__Date.NullDate())
        {
            __Float suma3 = novy_d * (__Float)(Year((__Date)oDCPLATNDO3.Value) - Year((__Date)oDCPLATNOD3.Value) + 1);
            __Usual dni3 = oDCPLATNDO3.Value - oDCPLATNOD3.Value + 1;
            oDCsuma3.Value = Round((__Usual)(suma3 / (__Float)yyyy2 * (__Float)dni3), 0);
        }

        if (oDCPLATNOD.Value != (__Usual)__Date.NullDate() && oDCPLATNDO.Value != (__Usual)__Date.NullDate())
        {
            __Usual dni = oDCPLATNDO.Value - oDCPLATNOD.Value + 1;
            // Tax is the yearly amount prorated by the days in the period. For example, 365 per
            // year over a 100-day period in a 365-day year gives 100.00.
            Tax.Value = Round((__Usual)(novy_d / (__Float)oldd * (__Float)dni), 2); // v datumoch
        }

        oDCsaldo1.Value = oDCsuma1.Value - Paid1.Value;
        oDCsaldo2.Value = oDCsuma3.Value - Paid3.Value;
        PrescribedTax.Value = Tax.Value;
        if (oDCulava.Value != 0)
        {
            // In this mode a relief that is too large is cleared to zero, not reverted to its
            // previous value.
            if (Abs(oDCulava.Value) > Abs(PrescribedTax.Value))
            {
                UTILDZN.Functions.OZT("Chyba", "Zadaná úľava nesmie byť väčšia ako vyrubený poplatok");
                oDCulava.Value = 0;
            }
            else
            {
                Tax.Value = PrescribedTax.Value - oDCulava.Value;
            }
        }
        oDCspolu.Value = Tax.Value - TaxPaid.Value;
        RemainingTax.Value = oDCspolu.Value;
        oDCspolu1.Value = oDCsaldo1.Value + oDCspolu.Value + oDCsaldo2.Value;
        return Tax.Value;
    }

    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public override __Usual PreValidate(params __Usual[] x)
    {
        base.PreValidate();
        // The relief controls are shown only while a relief value exists.
        if (oDCulava.Value != 0)
        {
            PrescribedTax.Show();
            oDCulava.Show();
            oDCdatstorno.Show();
            oDCFixedText23.Show();
            oDCFixedText24.Show();
            oDCFixedText25.Show();
        }
        else
        {
            PrescribedTax.Hide();
            oDCulava.Hide();
            oDCdatstorno.Hide();
            oDCFixedText23.Hide();
            oDCFixedText24.Hide();
            oDCFixedText25.Hide();
        }

        // Only the correction form, identified by its caption, recalculates here. It is then
        // flagged as changed, so leaving it will ask for confirmation.
        if (__Usual.__InexactEquals(this.Caption, "[Zmluvy-oprava]"))
        {
            PrepocetDane();
            BolaZmena = true; // default je .f.
        }
        return __Usual._NIL;
    }

    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public virtual __Usual Rôzne_Nová_veta(params __Usual[] x)
    {
        string vyr_cislo = "";
        int nove_cislo;

        // The highest rodcis1 is looked up within the owner's current WHERE filter. The new number
        // is that maximum plus one, and an empty result counts as 0, so the first record gets 1.
        __Usual where = Send(Owner, "ZistiWhere", IVarGet((object)Server, "SQLString"));
        SQLSelect VyrCislo = new SQLSelect((__Usual)"select POcetViet=Max(rodcis1) from " + Global.Functions.G_FORMAT[0] + (__Usual)" where " + where, Global.Functions.oSpojenie1);
        VyrCislo.Execute();
        if (!(bool)UTILDZN.Functions.ShowSelError_xide(false, false, VyrCislo))
        {
            UTILDZN.Functions.OZT("Chyba pri hľadaní max.rodcis1", where);
            return __Usual._NIL;
        }
        __Usual nMax = VyrCislo.FIELDGET(FormSymbols._pocetviet);
        if (Empty(nMax))
        {
            nMax = 0;
        }
        nove_cislo = (int)(nMax + 1);
        VyrCislo.Close();
        Send(Global.Functions.oHodinyOkno, "Info", Global.Functions.G_FORMAT[0], "Nová veta");
        Send(Owner, "ZistiIdentUdaje", IVarGet((object)Server, "ks"));

        // InsZmluvy returns an empty string when the insert fails, which triggers a rollback.
        // Otherwise the work is committed, the browser is reopened on the new number, and the
        // correction form opens for it.
        vyr_cislo = (string)Z04_Pribevex.Functions.InsZmluvy(nove_cislo);
        if (Len(vyr_cislo) == 0)
        {
            Send(Owner, "Rollback");
            return __Usual._NIL;
        }
        else
        {
            Send(Owner, "Commit");

            UTILDZN.Functions.SP4_ReOpenPoplatokOkno(__Usual._NIL, vyr_cislo, __Usual._NIL, __Usual._NIL, __Usual._NIL, this);
            Rôzne_Oprava();
            Send(Global.Functions.oHodinyOkno, "hide");
        }
        return __Usual._NIL;
    }

    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public virtual __Usual Rôzne_Oprava(params __Usual[] x)
    {
        object oPopl;
        // BOF and EOF are both true only when the server has no rows.
        if ((bool)IVarGet((object)Server, "BOF") && (bool)IVarGet((object)Server, "EOF"))
        {
            UTILDZN.Functions.OZT("Oznam", "Prázdny výber");
        }
        else
        {
            // Passing this window as the fourth argument makes PostInit take the form-view branch
            // and keeps this window as the one reopened when the form closes.
            oPopl = new ContractCorrectionWindow(Owner, __Usual._NIL, __Usual._NIL, this);
            IVarPut(oPopl, "Size", Global.Functions.G_POPL_SIZE);
            IVarPut(oPopl, "Origin", new Point(1, 1));
            Send(oPopl, "show");
            Send(oPopl, "EnableZmluvy");
            Send(oPopl, "StavRiadok", this);
        }
        return __Usual._NIL;
    }
}
