/*
 * Decides which controls of the installment window are visible, enables or disables menu items,
 * enforces one rule about a date and a relief amount, and refreshes the euro copies of the
 * amounts, all inside one PreValidate override of the partial SplatkyOkno window. Nothing runs
 * unless the oDCRODCIS value is neither zero nor NIL; otherwise the method returns the window
 * itself wrapped in a __Usual. Most visibility follows one pattern: an amount control and its
 * labels are shown when the amount is nonzero and hidden when it is zero. The caption then chooses
 * between edit mode, which flags a change and calls PrepocetSplatok, and the other mode, which
 * rewrites the euro fields when GEuro is set.
 */
using XSharp;
using VO;
using static XSharp.RT.Functions;
using static XSharp.Core.Functions;
using static Global.Functions;
using static UTILDZN.Functions;

public partial class SplatkyOkno : DataWindow
{
    /// <summary>
    /// The args array is not read; every decision comes from control values, the caption and the
    /// globals G_ROK, G_DANZNEHN, G_THINK, SQL_KOD_LOGIN, pFokusMenoDBFPrem, GEuro and GEuroKurz.
    /// The result is NIL on the normal path and on the warning path, and the window itself when
    /// oDCRODCIS is empty.
    /// </summary>
    public override __Usual PreValidate(params __Usual[] args)
    {
        // The base handler runs first, so every Show and Hide below is applied after whatever it
        // does.
        base.PreValidate();
        // Both zero and NIL count as empty here; either one skips all the work and falls through
        // to the else branch, which returns the window.
        if (oDCRODCIS.Value != 0 && oDCRODCIS.Value != __Usual._NIL)                    // r.č. zamestnanca nie je prázdny
        {
            // Val turns G_ROK into a number, so a year of "2012" gives 2012 and skips this block,
            // while "2013" or later enters it, provided G_DANZNEHN is also true.
            if (Val(G_ROK) >= 2013 && G_DANZNEHN)
            {
                // Menu item 13427 is toggled on every pass, so its state always follows the
                // current oDCPOV_RODCIS value: 5 or more disables it, 4 or less enables it.
                if (oDCPOV_RODCIS.Value >= 5)
                {
                    Send(this.Menu, "DisableItem", 13427);
                }
                else
                {
                    Send(this.Menu, "EnableItem", 13427);
                }

                // These two controls are shown unconditionally in this block; none of the branches
                // below hides them.
                oDCID_MCASTI.Show();
                oDCtxtObjekt.Show();
                // Each of the six sums and its label share one rule: nonzero shows both, zero
                // hides both. For example, oDCSuma_pes = 0 and oDCSuma_aup = 12 leaves only the
                // second pair visible.
                if (oDCSumaByty.Value != 0)
                {
                    oDCSumaByty.Show();
                    oDCtxtByty.Show();
                }
                else
                {
                    oDCSumaByty.Hide();
                    oDCtxtByty.Hide();
                }
                if (oDCSumaStavby.Value != 0)
                {
                    oDCSumaStavby.Show();
                    oDCtxtStavby.Show();
                }
                else
                {
                    oDCSumaStavby.Hide();
                    oDCtxtStavby.Hide();
                }
                if (oDCSumaPozemky.Value != 0)
                {
                    oDCSumaPozemky.Show();
                    oDCtxtPozemky.Show();
                }
                else
                {
                    oDCSumaPozemky.Hide();
                    oDCtxtPozemky.Hide();
                }
                if (oDCSuma_pes.Value != 0)
                {
                    oDCSuma_pes.Show();
                    oDCtxtPes.Show();
                }
                else
                {
                    oDCSuma_pes.Hide();
                    oDCtxtPes.Hide();
                }
                if (oDCSuma_aup.Value != 0)
                {
                    oDCSuma_aup.Show();
                    oDCtxtAup.Show();
                }
                else
                {
                    oDCSuma_aup.Hide();
                    oDCtxtAup.Hide();
                }
                if (oDCSuma_auz.Value != 0)
                {
                    oDCSuma_auz.Show();
                    oDCtxtAuz.Show();
                }
                else
                {
                    oDCSuma_auz.Hide();
                    oDCtxtAuz.Hide();
                }
                // This pair is hidden unconditionally whenever the year block runs, whatever its
                // value.
                oDCSplatkaBezPrepoctu.Hide();
                oDCtxtBezPrepoctu.Hide();
                // The comparison lowercases the login first, so any capitalisation of "devuser"
                // passes. Items 13420 and 13419 are only disabled here and never enabled again in
                // this method.
                if (!G_THINK && Lower(SQL_KOD_LOGIN) != "devuser")
                {
                    Send(this.Menu, "DisableItem", 13420);
                    Send(this.Menu, "DisableItem", 13419);
                }
                // These three controls are shown unconditionally, unlike the sum pairs above,
                // which depend on their values.
                oDCSumaBSP.Show();
                oDCtxtSumaBSP.Show();
                oDCtxtSumaBSP1.Show();
            }

            // The check runs only when the field name in pFokusMenoDBFPrem, lowercased, is
            // "datstorno"; other focused fields bypass it.
            if (Lower(pFokusMenoDBFPrem) == "datstorno")
            {
                // A filled date with a zero relief amount shows a warning and returns NIL at once,
                // so the relief group, the installment rows and the euro fields are not updated on
                // that pass.
                if (oDCdatstorno.Value != __Date.NullDate() && oDCulava.Value == 0)
                {
                    OZT("Upozornenie", "Zadaj sumu úľavy");
                    return __Usual._NIL;
                }
            }
            // The relief amount controls its whole group of six controls: a nonzero oDCulava shows
            // all of them, and zero hides the date and the three labels together with it.
            if (oDCulava.Value != 0)
            {
                oDCpovspl.Show();
                oDCulava.Show();
                oDCdatstorno.Show();
                oDCFixedText27.Show();
                oDCFixedText28.Show();
                oDCFixedText29.Show();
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

            // Installment rows 2 to 13 are toggled only when the caption differs from
            // "[Splátky-oprava]". Row 1 is never shown or hidden by this method.
            if (this.Caption != "[Splátky-oprava]")
            {
                // A row stays visible if either its installment or its overpayment is nonzero. For
                // example, Installment4 = 0 and InstallmentOverpayment4 = 120 keeps row 4 visible;
                // only when both are 0 are all four of its controls hidden.
                if (Installment2.Value == 0 && InstallmentOverpayment2.Value == 0)
                {
                    Installment2.Hide();
                    oDCDATSPL2.Hide();
                    InstallmentOverpayment2.Hide();
                    oDCSC_SPL2.Hide();
                }
                else
                {
                    Installment2.Show();
                    oDCDATSPL2.Show();
                    InstallmentOverpayment2.Show();
                    oDCSC_SPL2.Show();
                }

                if (Installment3.Value == 0 && InstallmentOverpayment3.Value == 0)
                {
                    Installment3.Hide();
                    oDCDATSPL3.Hide();
                    InstallmentOverpayment3.Hide();
                    oDCSC_SPL3.Hide();
                }
                else
                {
                    Installment3.Show();
                    oDCDATSPL3.Show();
                    InstallmentOverpayment3.Show();
                    oDCSC_SPL3.Show();
                }

                if (Installment4.Value == 0 && InstallmentOverpayment4.Value == 0)
                {
                    Installment4.Hide();
                    oDCDATSPL4.Hide();
                    InstallmentOverpayment4.Hide();
                    oDCSC_SPL4.Hide();
                }
                else
                {
                    Installment4.Show();
                    oDCDATSPL4.Show();
                    InstallmentOverpayment4.Show();
                    oDCSC_SPL4.Show();
                }

                // From row 5 on, the date controls use the lowercase oDCdatspl names, while the
                // installment, overpayment and oDCSC_SPL controls keep the same naming as rows 2
                // to 4.
                if (Installment5.Value == 0 && InstallmentOverpayment5.Value == 0)
                {
                    Installment5.Hide();
                    oDCdatspl5.Hide();
                    InstallmentOverpayment5.Hide();
                    oDCSC_SPL5.Hide();
                }
                else
                {
                    Installment5.Show();
                    oDCdatspl5.Show();
                    InstallmentOverpayment5.Show();
                    oDCSC_SPL5.Show();
                }

                if (Installment6.Value == 0 && InstallmentOverpayment6.Value == 0)
                {
                    Installment6.Hide();
                    oDCdatspl6.Hide();
                    InstallmentOverpayment6.Hide();
                    oDCSC_SPL6.Hide();
                }
                else
                {
                    Installment6.Show();
                    oDCdatspl6.Show();
                    InstallmentOverpayment6.Show();
                    oDCSC_SPL6.Show();
                }

                if (Installment7.Value == 0 && InstallmentOverpayment7.Value == 0)
                {
                    Installment7.Hide();
                    oDCdatspl7.Hide();
                    InstallmentOverpayment7.Hide();
                    oDCSC_SPL7.Hide();
                }
                else
                {
                    Installment7.Show();
                    oDCdatspl7.Show();
                    InstallmentOverpayment7.Show();
                    oDCSC_SPL7.Show();
                }

                if (Installment8.Value == 0 && InstallmentOverpayment8.Value == 0)
                {
                    Installment8.Hide();
                    oDCdatspl8.Hide();
                    InstallmentOverpayment8.Hide();
                    oDCSC_SPL8.Hide();
                }
                else
                {
                    Installment8.Show();
                    oDCdatspl8.Show();
                    InstallmentOverpayment8.Show();
                    oDCSC_SPL8.Show();
                }

                if (Installment9.Value == 0 && InstallmentOverpayment9.Value == 0)
                {
                    Installment9.Hide();
                    oDCdatspl9.Hide();
                    InstallmentOverpayment9.Hide();
                    oDCSC_SPL9.Hide();
                }
                else
                {
                    Installment9.Show();
                    oDCdatspl9.Show();
                    InstallmentOverpayment9.Show();
                    oDCSC_SPL9.Show();
                }

                if (Installment10.Value == 0 && InstallmentOverpayment10.Value == 0)
                {
                    Installment10.Hide();
                    oDCdatspl10.Hide();
                    InstallmentOverpayment10.Hide();
                    oDCSC_SPL10.Hide();
                }
                else
                {
                    Installment10.Show();
                    oDCdatspl10.Show();
                    InstallmentOverpayment10.Show();
                    oDCSC_SPL10.Show();
                }

                if (Installment11.Value == 0 && InstallmentOverpayment11.Value == 0)
                {
                    Installment11.Hide();
                    oDCdatspl11.Hide();
                    InstallmentOverpayment11.Hide();
                    oDCSC_SPL11.Hide();
                }
                else
                {
                    Installment11.Show();
                    oDCdatspl11.Show();
                    InstallmentOverpayment11.Show();
                    oDCSC_SPL11.Show();
                }

                if (Installment12.Value == 0 && InstallmentOverpayment12.Value == 0)
                {
                    Installment12.Hide();
                    oDCdatspl12.Hide();
                    InstallmentOverpayment12.Hide();
                    oDCSC_SPL12.Hide();
                }
                else
                {
                    Installment12.Show();
                    oDCdatspl12.Show();
                    InstallmentOverpayment12.Show();
                    oDCSC_SPL12.Show();
                }

                if (Installment13.Value == 0 && InstallmentOverpayment13.Value == 0)
                {
                    Installment13.Hide();
                    oDCdatspl13.Hide();
                    InstallmentOverpayment13.Hide();
                    oDCSC_SPL13.Hide();
                }
                else
                {
                    Installment13.Show();
                    oDCdatspl13.Show();
                    InstallmentOverpayment13.Show();
                    oDCSC_SPL13.Show();
                }
            }
            // Edit mode marks the record as changed and recalculates instead of converting. The
            // euro fields below are not refreshed on this path. X#'s = on strings: the caption begins so (StavRiadok adds
            // "  Veta:n/m" after it).
            if (__Usual.__InexactEquals(this.Caption, "[Splátky-oprava]"))
            {
                // The flag is set before PrepocetSplatok runs, so that call already sees the
                // record as changed.
                BolaZmena = true;
                PrepocetSplatok();
            }
            else
            {
                // With GEuro false, this path updates nothing, and the euro fields keep their
                // previous values.
                if (GEuro)
                {
                    // Each euro field is the matching amount cast to __Float, multiplied by
                    // GEuroKurz and passed through ZaokrDualSk. For example, an oDCSUMA of 1000
                    // with a GEuroKurz of 2 gives ZaokrDualSk(2000).
                    oDCeSUMA.Value = ZaokrDualSk((__Float)oDCSUMA.Value * GEuroKurz);
                    oDCeuhrady.Value = ZaokrDualSk((__Float)oDCuhrady.Value * GEuroKurz);
                    oDCesplzvysok.Value = ZaokrDualSk((__Float)OverpaymentTotal.Value * GEuroKurz);
                    // Installment1 is converted here even though its row is never shown or hidden
                    // above; rows 1 to 13 all get their euro copy regardless of visibility.
                    oDCesPL1.Value = ZaokrDualSk((__Float)Installment1.Value * GEuroKurz);

                    oDCeSPL2.Value = ZaokrDualSk((__Float)Installment2.Value * GEuroKurz);

                    oDCeSPL3.Value = ZaokrDualSk((__Float)Installment3.Value * GEuroKurz);

                    oDCeSPL4.Value = ZaokrDualSk((__Float)Installment4.Value * GEuroKurz);

                    oDCespl5.Value = ZaokrDualSk((__Float)Installment5.Value * GEuroKurz);

                    oDCespl6.Value = ZaokrDualSk((__Float)Installment6.Value * GEuroKurz);

                    oDCespl7.Value = ZaokrDualSk((__Float)Installment7.Value * GEuroKurz);

                    oDCespl8.Value = ZaokrDualSk((__Float)Installment8.Value * GEuroKurz);

                    oDCespl9.Value = ZaokrDualSk((__Float)Installment9.Value * GEuroKurz);

                    oDCespl10.Value = ZaokrDualSk((__Float)Installment10.Value * GEuroKurz);

                    oDCespl11.Value = ZaokrDualSk((__Float)Installment11.Value * GEuroKurz);

                    oDCespl12.Value = ZaokrDualSk((__Float)Installment12.Value * GEuroKurz);

                    oDCespl13.Value = ZaokrDualSk((__Float)Installment13.Value * GEuroKurz);


                    // The overpayment fields of rows 1 to 13 are converted in the same way,
                    // independently of whether each row is currently hidden.
                    oDCesplzvys1.Value = ZaokrDualSk((__Float)InstallmentOverpayment1.Value * GEuroKurz);

                    oDCesplzvys2.Value = ZaokrDualSk((__Float)InstallmentOverpayment2.Value * GEuroKurz);

                    oDCesplzvys3.Value = ZaokrDualSk((__Float)InstallmentOverpayment3.Value * GEuroKurz);

                    oDCesplzvys4.Value = ZaokrDualSk((__Float)InstallmentOverpayment4.Value * GEuroKurz);

                    oDCesplzvys5.Value = ZaokrDualSk((__Float)InstallmentOverpayment5.Value * GEuroKurz);

                    oDCesplzvys6.Value = ZaokrDualSk((__Float)InstallmentOverpayment6.Value * GEuroKurz);

                    oDCesplzvys7.Value = ZaokrDualSk((__Float)InstallmentOverpayment7.Value * GEuroKurz);

                    oDCesplzvys8.Value = ZaokrDualSk((__Float)InstallmentOverpayment8.Value * GEuroKurz);

                    oDCesplzvys9.Value = ZaokrDualSk((__Float)InstallmentOverpayment9.Value * GEuroKurz);

                    oDCesplzvys10.Value = ZaokrDualSk((__Float)InstallmentOverpayment10.Value * GEuroKurz);

                    oDCesplzvys11.Value = ZaokrDualSk((__Float)InstallmentOverpayment11.Value * GEuroKurz);

                    oDCesplzvys12.Value = ZaokrDualSk((__Float)InstallmentOverpayment12.Value * GEuroKurz);

                    oDCesplzvys13.Value = ZaokrDualSk((__Float)InstallmentOverpayment13.Value * GEuroKurz);

                    // The last conversion handles oDCpreplatok, so every euro field in this branch
                    // is refreshed from the current values on each non-edit pass.
                    oDCepreplatok.Value = ZaokrDualSk((__Float)oDCpreplatok.Value * GEuroKurz);
                }
            }
        }
        else
        {
            // This is the only return of a non-NIL value: an empty oDCRODCIS skips all visibility,
            // menu and euro updates and hands back the window itself.
            return new __Usual((object)this);
        }
        // Both the edit path and the euro path end here with NIL, the same value the warning path
        // returns early.
        return __Usual._NIL;
    }
}
