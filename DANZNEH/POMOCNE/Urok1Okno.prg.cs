/*
 * Drives a data window's penalty and interest controls in response to the user. ButtonClick reads
 * the clicked control's name and keeps the recalculation mode flags (AUTPREPOCET, manprepocet,
 * nulujpenale) and the half and double rate flags from clashing, then revalidates. btnstorno
 * reveals and unlocks the cancellation fields. EnablePenale unlocks edit controls, either partly
 * or fully. DoplnColumn sets up one browser column and advances the caller's column counter.
 */
using XSharp;

public partial class Urok1Okno : VO.DataWindow
{
    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public virtual __Usual btnstorno(params __Usual[] x)
    {
        // The cancellation amount starts as a copy of the current penalty sum. That sum is then
        // locked, and the button is hidden so this setup runs once.
        oDCpovpenale.Value = oDCsumapen.Value;
        oDCpovpenale.Show();
        oDCulava.Show();
        oDCdatstorno.Show();
        oDCFixedText8.Show();
        oDCFixedText9.Show();
        oDCFixedText11.Show();
        oDCulava.ReadOnly = false;
        oDCdatstorno.ReadOnly = false;
        oDCsumapen.ReadOnly = true;
        oCCbtnstorno.Hide();
        return __Usual._NIL;
    }

    [XSharp.Internal.ClipperCallingConvention(new string[] { "oControlEvent" })]
    public override __Usual ButtonClick(params __Usual[] x)
    {
        // With no arguments the event is NIL.
        __Usual oControlEvent = x != null && x.Length >= 1 ? x[0] : __Usual._NIL;
        VO.Control oControl;
        oControl = __Usual.ToObject(oControlEvent) != null
            ? (VO.Control)__Usual.ToObject(XSharp.RT.Functions.IVarGet(__Usual.ToObject(oControlEvent), "Control"))
            : null;
        base.ButtonClick(oControlEvent);
        if (oControl.Name == (__Usual)"AUTPREPOCET")
        {
            // A combined ("SP") interest cannot be recalculated automatically. The flag is reset
            // and the method returns early, so PreValidate is skipped on this path.
            if (__Usual.__InexactEquals(oDChromadny.Value, "SP"))
            {
                DialogUtils.Functions.OZT("Upozornenie", "Spojený úrok je možné upraviť iba manuálne");
                AUTPREPOCET = false;
                return true;
            }
            // Switching automatic on clears both other modes and refills both views. Switching it
            // off falls back to manual mode.
            if ((bool)AUTPREPOCET)
            {
                manprepocet = false;
                nulujpenale = false;
                oDCIbaUhradene.Enable();
                NaplSplView(true);
                NaplnUhrView(true);
            }
            else
            {
                manprepocet = true;
                nulujpenale = false;
                oDCIbaUhradene.Disable();
            }
        }
        else if (oControl.Name == (__Usual)"MANPREPOCET")
        {
            // Manual mode turns automatic off, calls EnablePenale with no argument so every field
            // unlocks, and forces IbaUhradene off and disabled.
            if ((bool)manprepocet)
            {
                AUTPREPOCET = false;
                nulujpenale = false;
                EnablePenale();
                IbaUhradene = false;
                oDCIbaUhradene.Disable();
            }
            else
            {
                AUTPREPOCET = true;
                nulujpenale = false;
                oDCIbaUhradene.Enable();
            }
        }
        else if (oControl.Name == (__Usual)"NULUJPENALE")
        {
            // Only ticking the box acts. Unticking leaves the other modes as they are.
            if ((bool)nulujpenale)
            {
                manprepocet = false;
                AUTPREPOCET = false;
                oDCIbaUhradene.Enable();
                SP4_NulujPenale();
            }
        }
        else if (oControl.Name == (__Usual)"POL_SADZBA")
        {
            // Half and double rate exclude each other. Ticking one clears the other, while
            // unticking leaves the other unchanged.
            if ((bool)HalfRate)
            {
                DoubleRateFlag = false;
            }
        }
        else if (oControl.Name == (__Usual)"DVOJ_SADZBA")
        {
            if ((bool)DoubleRateFlag)
            {
                HalfRate = false;
            }
        }
        // This runs for every control, including names that match no branch.
        PreValidate(true);
        return true;
    }

    [XSharp.Internal.ClipperCallingConvention(new string[] { "pporcis", "pCaption", "pTyp", "pdlzka", "pColumn", "pColor1", "pColor2", "pcolor3" })]
    public virtual __Usual DoplnColumn(params __Usual[] x)
    {
        // Missing trailing arguments become NIL.
        int argCount = x != null ? x.Length : 0;
        __Usual pporcis = argCount >= 1 ? x[0] : __Usual._NIL;
        __Usual pCaption = argCount >= 2 ? x[1] : __Usual._NIL;
        __Usual pTyp = argCount >= 3 ? x[2] : __Usual._NIL;
        __Usual pdlzka = argCount >= 4 ? x[3] : __Usual._NIL;
        __Usual pColumn = argCount >= 5 ? x[4] : __Usual._NIL;
        __Usual pColor1 = argCount >= 6 ? x[5] : __Usual._NIL;
        __Usual pColor2 = argCount >= 7 ? x[6] : __Usual._NIL;
        __Usual pcolor3 = argCount >= 8 ? x[7] : __Usual._NIL;
        try
        {
            VO.Brush oColorBrush1 = new VO.Brush(new VO.Color(7));
            object column = __Usual.ToObject(pColumn);
            // The column number is incremented and written back into x[0] in the finally block, so
            // a caller passing it by reference sees the new value. For example, 3 becomes 4, and 4
            // is also the position given to OpenColumn.
            pporcis = pporcis + 1;
            XSharp.RT.Functions.IVarPut(column, "caption", pCaption);
            // A NIL type defaults to character ("C").
            XSharp.RT.Functions.IVarPut(column, "ValType", __Usual.__InexactEquals(pTyp, __Usual._NIL) ? (__Usual)"C" : pTyp);
            XSharp.RT.Functions.IVarPut(column, "Width", pdlzka);
            XSharp.RT.Functions.IVarPut(column, "Background", oColorBrush1);
            // Up to three colour conditions are added in argument order, and NIL ones are skipped.
            if (__Usual.__InexactNotEquals(pColor1, __Usual._NIL))
            {
                XSharp.RT.Functions.__InternalSend(XSharp.RT.Functions.IVarGet(column, "ColorCondition"), "Add", new __Usual[] { pColor1 });
            }
            if (__Usual.__InexactNotEquals(pColor2, __Usual._NIL))
            {
                XSharp.RT.Functions.__InternalSend(XSharp.RT.Functions.IVarGet(column, "ColorCondition"), "Add", new __Usual[] { pColor2 });
            }
            if (__Usual.__InexactNotEquals(pcolor3, __Usual._NIL))
            {
                XSharp.RT.Functions.__InternalSend(XSharp.RT.Functions.IVarGet(column, "ColorCondition"), "Add", new __Usual[] { pcolor3 });
            }
            XSharp.RT.Functions.IVarPut(column, "Font", oFont);
            oDCbBrowser1.AddColumn(new __Usual(column));
            oDCbBrowser1.OpenColumn(pColumn, pporcis);
            return this;
        }
        finally
        {
            // The write-back happens even if configuring the column throws, provided an argument
            // was passed.
            if (argCount >= 1)
            {
                x[0] = pporcis;
            }
        }
    }

    [XSharp.Internal.ClipperCallingConvention(new string[] { "pdatprep" })]
    public virtual __Usual EnablePenale(params __Usual[] x)
    {
        __Usual pdatprep = x != null && x.Length >= 1 ? x[0] : __Usual._NIL;
        oDCDATPREP.ReadOnly = false;
        oDCdatum_od.ReadOnly = false;
        oDCrokspl.ReadOnly = false;
        oDCciskon.ReadOnly = false;
        DecisionNumberEdit.ReadOnly = false;
        DecisionDateEdit.ReadOnly = false;
        // A true argument unlocks only the date, period, discount and decision fields. It returns
        // before the sums, the combo and the mode and rate controls.
        if (__Usual.__InexactNotEquals(pdatprep, __Usual._NIL) && (bool)pdatprep)
        {
            return __Usual._NIL;
        }
        oDCsumapen.ReadOnly = false;
        BalanceEdit.ReadOnly = false;
        oDCrodcis1.ReadOnly = false;
        NoteCombo.Enable();
        oDCAUTPREPOCET.Enable();
        oDCmanprepocet.Enable();
        oDCpol_sadzba.Enable();
        DoubleRateCheck.Enable();
        // IbaUhradene is available only outside manual mode, matching the rule in ButtonClick.
        if ((bool)manprepocet)
        {
            oDCIbaUhradene.Disable();
        }
        else
        {
            oDCIbaUhradene.Enable();
        }
        oDCAUTPREPOCET.Enable();
        oDCindurok.Enable();
        return __Usual._NIL;
    }

    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public virtual __Usual HelpPreOkno(params __Usual[] x)
    {
        DialogUtils.Functions.btnHelp("rtfHelp_Urok1.rtf");
        return this;
    }
}
