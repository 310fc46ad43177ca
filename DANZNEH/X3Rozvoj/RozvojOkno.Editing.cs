/*
 * Switches the RozvojOkno form's fields between locked and editable, computes an amount from four
 * rows of area, reduction and rate, and prepares the form when it opens or when a record is added.
 * EnableRozvoj and EnableRozvojSenec only unlock or recolour controls, choosing which ones from
 * globals such as G_VERSION, G_ROK, the login codes and G_KODY_ROZNE. PrepocetDane_Rozvoj reads
 * the form's controls, derives billed areas, charges, relief and the remaining balance, and writes
 * them back unless an argument is passed. PreValidate sets labels and colours from the record and,
 * under the edit caption, recalculates at once. Rôzne_Nová_veta inserts a record and opens it for
 * editing.
 */
using XSharp.RT;
using XSharp;
using XSharp.Internal;

using Global;
using VO;
using RT = XSharp.RT.Functions;
using Core = XSharp.Core.Functions;
using G = Global.Functions;
using Util = UtilGarvoza.Functions;

partial class RozvojOkno
{
    /// <summary>
    /// Only sets ReadOnly to false or enables controls, so calling it never locks a field again. A
    /// few fields are unlocked only for particular G_VERSION values, a year threshold or a login
    /// code, and the rest are unlocked every time.
    /// </summary>
    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual EnableRozvoj(params __Usual[] e)
    {
        if (RT.__StringEquals(G.G_VERSION, "BelriNex"))
        {
            oDCporadie.ReadOnly = false;
            oDCparcely.ReadOnly = false;
        }
        // G_ROK goes through RT.Val before the comparison, so a year of 2020 leaves the field
        // locked and 2021 or any later year unlocks it.
        if (RT.Val(G.G_ROK) >= (__Usual)2021)
        {
            oDCOdstranenaVymera.ReadOnly = false;
        }
        // Either of the two login-code globals may match, and both are lowered first, so
        // capitalisation of the code does not matter.
        if (RT.__StringEquals(Core.Lower(G.SQL_KOD_LOGIN), "operator1") || RT.__StringEquals(Core.Lower(G.SQL_KOD_Z_INI), "operator1"))
        {
            oDCrodcis1.ReadOnly = false;
        }
        // The four kind combos are enabled together with the four total-area fields, which
        // PrepocetDane_Rozvoj reads as the row totals.
        DruhComboBox.Enable(); KindComboBox2.Enable(); KindComboBox3.Enable(); KindComboBox4.Enable();

        oDCcelkvymera1.ReadOnly = false;
        oDCcelkvymera2.ReadOnly = false;
        oDCcelkvymera3.ReadOnly = false;
        oDCcelkvymera4.ReadOnly = false;

        // The street is either a combo, which is enabled, or a text field, which is unlocked,
        // depending on G_CISULIC. EnableRozvojSenec makes the same choice, so the two must stay in
        // step.
        if (G.G_CISULIC)
        {
            oDCulicac.Enable();
        }
        else
        {
            oDCulica.ReadOnly = false;
        }
        oDCsupis.ReadOnly = false;
        oDCcisku.ReadOnly = false;
        oDCnazku.ReadOnly = false;
        oDCparc.ReadOnly = false;
        oDCparc1.ReadOnly = false;
        oDCparc2.ReadOnly = false;
        oDCpopis.ReadOnly = false;

        oDCznizenie1.ReadOnly = false;
        oDCznizenie2.ReadOnly = false;
        oDCznizenie3.ReadOnly = false;
        oDCznizenie4.ReadOnly = false;

        oDCpocetPodlazi.ReadOnly = false;

        oDCperc_znizenie.ReadOnly = false;
        oDCLV.ReadOnly = false;
        oDCEL.ReadOnly = false;
        oDCdovulavy.ReadOnly = false;
        oDCpoznamka.ReadOnly = false;
        oDCStavPovolenie.ReadOnly = false;
        if (RT.__StringEquals(G.G_VERSION, "Staré Mesto") || RT.__StringEquals(G.G_VERSION, "Dralatix"))
        {
            oDCCiskon.ReadOnly = false;
        }
        oDCDatPovolenia.ReadOnly = false;
        oDCDatPrav.ReadOnly = false;
        oDCVymeraStavby.ReadOnly = false;
        oDCulava.ReadOnly = false;
        oDCperc_znizenie.ReadOnly = false;
        oDCStavPovolenieZ.ReadOnly = false;
        oDCDatPovoleniaZ.ReadOnly = false;
        oDCDatPravZ.ReadOnly = false;

        // Only Obsanor may edit the calculation areas that PrepocetDane_Rozvoj reads back.
        if (RT.__StringEquals(G.G_VERSION, "Obsanor"))
        {
            oDCvymeraPreVypocet1.ReadOnly = false;
            oDCvymeraPreVypocet2.ReadOnly = false;
            oDCvymeraPreVypocet3.ReadOnly = false;
            oDCvymeraPreVypocet4.ReadOnly = false;
        }

        return __Usual._NIL;
    }


    /// <summary>
    /// Behaves differently depending on whether G_KODY_ROZNE contains rozvoj_dap. If it does, the
    /// main fields keep their current lock state and only get a light grey background. If it does
    /// not, they are unlocked much as in EnableRozvoj. The four fields at the end are unlocked in
    /// both cases.
    /// </summary>
    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual EnableRozvojSenec(params __Usual[] e)
    {
        // A single brush is built once and shared by every control painted in the first branch.
        __Usual l_Brush1 = new __Usual(new Brush(new __Usual(new Color(210, 210, 210)))); // psvetlosivá

        // At returns the 1-based position of the substring or 0 when it is absent, so > 0 means
        // the code appears anywhere in the lowered list.
        if (Core.At("rozvoj_dap", Core.Lower(G.G_KODY_ROZNE)) > 0)
        {
            oDCStavPovolenie.Background = l_Brush1;
            oDCDatPovolenia.Background = l_Brush1;
            oDCDatPrav.Background = l_Brush1;
            oDCVymeraStavby.Background = l_Brush1;
            oDCStavPovolenieZ.Background = l_Brush1;
            oDCDatPovoleniaZ.Background = l_Brush1;
            oDCDatPravZ.Background = l_Brush1;

            oDCcelkvymera1.Background = l_Brush1;
            oDCcelkvymera2.Background = l_Brush1;
            oDCcelkvymera3.Background = l_Brush1;
            oDCcelkvymera4.Background = l_Brush1;

            oDCznizenie1.Background = l_Brush1;
            oDCznizenie2.Background = l_Brush1;
            oDCznizenie3.Background = l_Brush1;
            oDCznizenie4.Background = l_Brush1;

            oDCcisku.Background = l_Brush1;
            oDCnazku.Background = l_Brush1;
            oDCparc.Background = l_Brush1;
            oDCparc1.Background = l_Brush1;
            oDCparc2.Background = l_Brush1;
            oDCpopis.Background = l_Brush1;

            oDCpocetPodlazi.Background = l_Brush1;
            oDCLV.Background = l_Brush1;
            oDCEL.Background = l_Brush1;
            if (G.G_CISULIC)
            {
                oDCulicac.Background = l_Brush1;
            }
            else
            {
                oDCulica.Background = l_Brush1;
            }
            oDCsupis.Background = l_Brush1;
            oDCcisul.Background = l_Brush1;
        }
        else
        {
            oDCStavPovolenie.ReadOnly = false;
            oDCDatPovolenia.ReadOnly = false;
            oDCDatPrav.ReadOnly = false;
            oDCVymeraStavby.ReadOnly = false;
            oDCStavPovolenieZ.ReadOnly = false;
            oDCDatPovoleniaZ.ReadOnly = false;
            oDCDatPravZ.ReadOnly = false;
            DruhComboBox.Enable(); KindComboBox2.Enable(); KindComboBox3.Enable(); KindComboBox4.Enable();
            oDCcelkvymera1.ReadOnly = false;
            oDCcelkvymera2.ReadOnly = false;
            oDCcelkvymera3.ReadOnly = false;
            oDCcelkvymera4.ReadOnly = false;
            oDCznizenie1.ReadOnly = false;
            oDCznizenie2.ReadOnly = false;
            oDCznizenie3.ReadOnly = false;
            oDCznizenie4.ReadOnly = false;
            oDCcisku.ReadOnly = false;
            oDCnazku.ReadOnly = false;
            oDCparc.ReadOnly = false;
            oDCparc1.ReadOnly = false;
            oDCparc2.ReadOnly = false;
            oDCpopis.ReadOnly = false;
            oDCpocetPodlazi.ReadOnly = false;
            oDCLV.ReadOnly = false;
            oDCEL.ReadOnly = false;
            if (G.G_CISULIC)
            {
                oDCulicac.Enable();
            }
            else
            {
                oDCulica.ReadOnly = false;
            }
            oDCsupis.ReadOnly = false;
            oDCcisul.ReadOnly = false;
        }

        // These run after either branch, so relief, percentage and note can always be edited.
        oDCdovulavy.ReadOnly = false;
        oDCulava.ReadOnly = false;
        oDCperc_znizenie.ReadOnly = false;
        oDCpoznamka.ReadOnly = false;

        return __Usual._NIL;
    }

    /// <summary>
    /// Per row, billed area times rate gives a charge. The sum is truncated by EuroOdsekni, relief
    /// is subtracted, and the amount already entered in oDCuhrp_dan is deducted to give the
    /// balance. With no argument the results are written to the form and oDCp_dan.Value is
    /// returned; with any first argument nothing is written and p_dan is returned.
    /// </summary>
    [ClipperCallingConvention(new string[] { "BezZapisu", "CelkPrepocet" })]
    public virtual __Usual PrepocetDane_Rozvoj(params __Usual[] e)
    {
        // Only the first argument is read. A null or empty array gives NIL, which selects the
        // write-back path.
        __Usual BezZapisu = (e != null && e.Length >= 1) ? e[0] : __Usual._NIL;
        __Float sadz1, sadz2, sadz3, sadz4, popl, popl1, popl2, popl3, popl4, vym, vym1, vym2, vym3, vym4, zn1, zn2, zn3, zn4;
        __Float p_dan, ulava, perc_znizenie, uhrp_dan, spolu;
        string sadzP = "";

        sadz1 = (__Float)oDCsadzba1.Value;
        sadz2 = (__Float)oDCsadzba2.Value;
        sadz3 = (__Float)oDCsadzba3.Value;
        sadz4 = (__Float)oDCsadzba4.Value;

        vym1 = (__Float)oDCcelkvymera1.Value;
        vym2 = (__Float)oDCcelkvymera2.Value;
        vym3 = (__Float)oDCcelkvymera3.Value;
        vym4 = (__Float)oDCcelkvymera4.Value;
        zn1 = (__Float)oDCznizenie1.Value;
        zn2 = (__Float)oDCznizenie2.Value;
        zn3 = (__Float)oDCznizenie3.Value;
        zn4 = (__Float)oDCznizenie4.Value;

        // Net area is total minus reduction. Row one's result goes into vym, while rows two to
        // four overwrite their own area variables.
        vym = vym1 - zn1;
        vym2 = vym2 - zn2;
        vym3 = vym3 - zn3;
        vym4 = vym4 - zn4;

        // A reduction larger than the total is clamped here: for example 50 - 60 gives 0, so no
        // row can produce a negative charge.
        if (vym < (__Float)0)
        {
            vym = (__Float)0;
        }
        if (vym2 < (__Float)0)
        {
            vym2 = (__Float)0;
        }
        if (vym3 < (__Float)0)
        {
            vym3 = (__Float)0;
        }
        if (vym4 < (__Float)0)
        {
            vym4 = (__Float)0;
        }

        // For Obsanor the stored calculation area replaces the net area only when it equals the
        // net area's integer part plus one. Example: net 10.4 accepts a stored 11. Any other
        // stored value leaves the unrounded net area.
        if (RT.__StringEquals(G.G_VERSION, "Obsanor"))
        {
            if (__Usual.__InexactEquals(oDCvymeraPreVypocet1.Value, RT.Integer(RT.Integer((__Usual)vym) + (__Usual)1)))
            {
                vym = (__Float)oDCvymeraPreVypocet1.Value;
            }
            if (__Usual.__InexactEquals(oDCvymeraPreVypocet2.Value, RT.Integer(RT.Integer((__Usual)vym2) + (__Usual)1)))
            {
                vym2 = (__Float)oDCvymeraPreVypocet2.Value;
            }
            if (__Usual.__InexactEquals(oDCvymeraPreVypocet3.Value, RT.Integer(RT.Integer((__Usual)vym3) + (__Usual)1)))
            {
                vym3 = (__Float)oDCvymeraPreVypocet3.Value;
            }
            if (__Usual.__InexactEquals(oDCvymeraPreVypocet4.Value, RT.Integer(RT.Integer((__Usual)vym4) + (__Usual)1)))
            {
                vym4 = (__Float)oDCvymeraPreVypocet4.Value;
            }
        }
        else
        {
            // Outside Obsanor any fractional area is rounded up. RT.Integer truncates, and the
            // areas are non-negative by now, so 10.4 differs from 10 and becomes 11, while 10
            // stays 10.
            if (__Usual.__InexactNotEquals((__Usual)vym, RT.Integer((__Usual)vym)))
            {
                vym = (__Float)(RT.Integer((__Usual)vym) + (__Usual)1);
            }
            if (__Usual.__InexactNotEquals((__Usual)vym2, RT.Integer((__Usual)vym2)))
            {
                vym2 = (__Float)(RT.Integer((__Usual)vym2) + (__Usual)1);
            }
            if (__Usual.__InexactNotEquals((__Usual)vym3, RT.Integer((__Usual)vym3)))
            {
                vym3 = (__Float)(RT.Integer((__Usual)vym3) + (__Usual)1);
            }
            if (__Usual.__InexactNotEquals((__Usual)vym4, RT.Integer((__Usual)vym4)))
            {
                vym4 = (__Float)(RT.Integer((__Usual)vym4) + (__Usual)1);
            }
        }

        // The row charges stay unrounded, for example 11 × 0.5 = 5.5; only their sum goes through
        // EuroOdsekni.
        popl1 = vym * sadz1;
        popl2 = vym2 * sadz2;
        popl3 = vym3 * sadz3;
        popl4 = vym4 * sadz4;

        popl = (__Float)Util.EuroOdsekni((__Usual)(popl1 + popl2 + popl3 + popl4));

        p_dan = popl;
        ulava = (__Float)oDCulava.Value;
        perc_znizenie = (__Float)oDCperc_znizenie.Value;

        // A positive percentage overrides any relief typed into oDCulava: a charge of 200 at 10
        // percent gives 200 / 100 × 10 = 20. A zero or negative percentage keeps the typed relief.
        if (perc_znizenie > (__Float)0)
        {
            ulava = popl / (__Float)100 * perc_znizenie;
        }

        // A relief of zero counts as empty, so p_dan stays equal to the charge.
        if (!RT.Empty((__Usual)ulava))
        {
            p_dan = popl - ulava;
        }

        // Truncated again because percentage relief can leave fractions, for example 10 percent of
        // 123.45.
        p_dan = (__Float)Util.EuroOdsekni((__Usual)p_dan);
        // The balance is p_dan minus whatever oDCuhrp_dan already holds; spolu carries the same
        // value to the form.
        uhrp_dan = (__Float)((__Usual)p_dan - oDCuhrp_dan.Value);
        spolu = uhrp_dan;

        if (RT.IsNil(BezZapisu))
        {
            // Before saving, parcel part one goes through rightJustify with width 3 and fill "0",
            // and an empty part two becomes "0".
            oDCparc1.Value = Util.rightJustify(oDCparc1.Value, (__Usual)3, (__Usual)"0");
            if (RT.Empty(oDCparc2.Value))
            {
                oDCparc2.Value = "0";
            }
            if (RT.Empty(oDCpopis.Value))
            {
                oDCpopis.Value = Core.AllTrim(RT.SubStr((__Usual)sadzP, (__Usual)4));
            }
            // The areas actually billed are written back. On the next Obsanor recalculation they
            // are compared against the net areas again.
            oDCvymeraPreVypocet1.Value = vym;
            oDCvymeraPreVypocet2.Value = vym2;
            oDCvymeraPreVypocet3.Value = vym3;
            oDCvymeraPreVypocet4.Value = vym4;
            oDCznizenie1.Value = zn1;
            oDCznizenie2.Value = zn2;
            oDCznizenie3.Value = zn3;
            oDCznizenie4.Value = zn4;

            // Charges, rates and the total are written back so the form shows the figures the
            // result was computed from.
            oDCpoplatok1.Value = popl1; oDCpoplatok2.Value = popl2; oDCpoplatok3.Value = popl3; oDCpoplatok4.Value = popl4;
            oDCulava.Value = ulava;

            oDCsadzba1.Value = sadz1;
            oDCsadzba2.Value = sadz2;
            oDCsadzba3.Value = sadz3;
            oDCsadzba4.Value = sadz4;

            oDCpoplatok.Value = popl;

            oDCp_dan.Value = p_dan;
            oDCulava.Value = ulava;
            oDCperc_znizenie.Value = perc_znizenie;

            oDCspolu.Value = spolu;

            // Returns what the control holds after assignment rather than the local p_dan.
            return oDCp_dan.Value;
        }
        else
        {
            return p_dan;
        }
    }

    /// <summary>
    /// Calls the base first, then hands the submission-related controls to the shell window's
    /// ShowUpvs through a late-bound send. If RodCis is 0 or NIL it returns the form itself early,
    /// so no labels or colours are set and neither the recalculation nor HideShow runs.
    /// </summary>
    [ClipperCallingConvention(new string[] { })]
    public override __Usual PreValidate(params __Usual[] e)
    {
        base.PreValidate();
        RT.__InternalSend(new __Usual(G.oShellOkno), "ShowUpvs",
                            new __Usual(oDCpopis_ws), new __Usual(oDCtyp_ws), new __Usual(oDCtxttyp_ws), new __Usual(oDCid_upvs), new __Usual(oDCtxtid_upvs),
                            new __Usual(oDCDatumPodania), new __Usual(oDCtxtDatumPodania), new __Usual(oDCCasPodania), new __Usual(oDCtxtCasPodania),
                            new __Usual(oDCFormaVystupu), new __Usual(oDCtxtFormaVystupu), new __Usual(oDCGroupUpvs),
                            new __Usual(oDCDatumPrevzatia), new __Usual(oDCtxtDatumPrevzatia), new __Usual(oDCDatumNotifikacie), new __Usual(oDCtxtDatumNotifikacie),
                            new __Usual(oDCPocetPriloh), new __Usual(oDCtxtPocetPriloh), new __Usual(oCCbtnZobrazPrilohy),
                            new __Usual(oDCRodCis), new __Usual(oDCSC_KS));
        // InexactEquals compares loosely, so both a numeric 0 and NIL take this early exit.
        if (__Usual.__InexactEquals(oDCRodCis.Value, (__Usual)0) || __Usual.__InexactEquals(oDCRodCis.Value, __Usual._NIL))
        {
            return new __Usual(this);
        }
        if (RT.__StringEquals(G.G_VERSION, "Obsanor"))
        {
            oDCtxtNazku.Value = "Kataster";
        }
        else
        {
            oDCtxtNazku.Value = "Ohlásenie jednoduchej stavby č.";
        }
        if (RT.__StringEquals(G.G_VERSION, "Nové Mesto"))
        {
            oDCtxtDatumOdvolania.Value = "Dátum odvolania";
        }
        else
        {
            oDCtxtDatumOdvolania.Value = "Dátum ohlásenia stavby";
        }

        // A negative RodCis gets one colour pair and keeps SC_KS's current text. A positive value
        // gets a fixed text and another colour pair. Zero never reaches this point.
        if (oDCRodCis.Value < (__Usual)0)
        {
            oDCSC_KS.Background = new __Usual(new Brush(new __Usual(new Color(6))));
            oDCSC_KS.TextColor = new __Usual(new Color(4));
        }
        else
        {
            oDCSC_KS.Value = "Poplatok za rozvoj";
            oDCSC_KS.Background = new __Usual(new Brush(new __Usual(new Color(3))));
            oDCSC_KS.TextColor = new __Usual(new Color(1));
        }

        // Only under the edit caption: the first letter of the trimmed street text is upper-cased
        // (for example "hlavná" becomes "Hlavná"). PrepocetDane_Rozvoj is then called without an
        // argument, so its results are written into the fields, and BolaZmena is set.
        if (__Usual.__InexactEquals(Caption, "[Rozvoj-oprava]"))
        {
            oDCulica.CurrentText = Core.Upper(RT.SubStr((__Usual)Core.AllTrim((string)oDCulica.CurrentText), (__Usual)1, (__Usual)1)) +
                                RT.SubStr((__Usual)Core.AllTrim((string)oDCulica.CurrentText), (__Usual)2);
            PrepocetDane_Rozvoj();
            BolaZmena = true;
        }

        // Reached only when RodCis passed the early check above.
        HideShow();
        return __Usual._NIL;
    }

    /// <summary>
    /// Shows a message through oHodinyOkno, inserts a record through NovaVetaZoznamu with InsRozvoj
    /// as the insert step, and hides the message again whether or not a record was created.
    /// </summary>
    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual Rôzne_Nová_veta(params __Usual[] e)    // „upisovanie viet do rozvoja
    {
        string cID_Veta = "";

        RT.__InternalSend(new __Usual(G.oHodinyOkno), "Info", "Rozvoj", "Nová veta");
        // An empty id means the insert did not produce a record (rolled back, nothing reopened); else the list (its Filter
        // dropped) is reopened on the new id and switched to editing. InsRozvoj numbers the payer's row itself.
        cID_Veta = Util.NovaVetaZoznamu(this, n => X3_Rozvoj.Functions.InsRozvoj());
        // A non-empty id is the only test of success. The type pattern skips the assignment if
        // Rôzne_Oprava returns anything other than a RozvojOkno.
        if (RT.Len((__Usual)cID_Veta) > 0)
        {
            // the form knows its fresh record, so that Opustiť removes it again
            if (__Usual.ToObject(Rôzne_Oprava()) is RozvojOkno oOprava) oOprava.P_InsertTimestamp = cID_Veta;
        }
        // Runs after both outcomes, so the message shown at the start does not stay on screen.
        RT.__InternalSend(new __Usual(G.oHodinyOkno), "hide");
        return __Usual._NIL;
    }
}
