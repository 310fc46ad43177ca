/*
 * Validates and saves the instalment form when OK is pressed. It checks the instalment count, each
 * filled instalment date and the storno/relief pair. Then, only when G_DANZNEHN is set, it
 * recomputes the objects' tax total for the cR value and requires SUMA plus ulava to match it at
 * two decimals. oHodinyOkno receives Info at the start and Hide on every exit, so any new early
 * return must hide it too. Only after every check passes does it write the form back, commit the
 * owner, clear BolaZmena, reopen the browser's data and close the window.
 */
using XSharp;
using Core = XSharp.Core.Functions;
using RT = XSharp.RT.Functions;

public partial class SplatkyOkno : VO.DataWindow
{
    /// <summary>
    /// Each failed check shows a message and returns NIL without ending the window, so the user can
    /// correct the form and press OK again.
    /// </summary>
    public override __Usual OK(params __Usual[] x)
    {
        POMOCNE.Functions.ZoznamNaRiadokFormy(this);
        // nSuma2 starts at its default because the 2013 branch assigns it only for POV_RODCIS
        // values 1 to 4; any other value leaves that default as the total.
        __Float nSuma, nSuma2 = default(__Float), nDoplatok2;
        __Usual nSuma1, nDoplatok;

        __Array aPocetSplatok = new __Array(new __Usual[] { "1", "2", "3", "4", "5", "6", "7", "8", "9", "10", "11", "12", "z" }); //max pocet splatok v roku
        // cR is read once here and used as the key for every object sum below.
        __Usual cR = oDCRODCIS.Value;

        // The Info call passes the Name of the active browser's server; the Hide calls on the exit
        // paths below all depend on this window having been shown here.
        RT.Send(Global.Functions.oHodinyOkno, "Info", "OK", RT.IVarGet(__Usual.ToObject(RT.IVarGet(oAktBrowser, "server")), "Name"));
        // A blank or all-space count is rejected before the list lookup, so AScan below only sees
        // non-empty text.
        if (RT.Len(Core.AllTrim((string)oDCPOCET.Value)) == 0)
        {
            RT.Send(Global.Functions.oHodinyOkno, "Hide");
            DialogUtils.Functions.OZT("Chyba", "Nezadaný počet");
            return __Usual._NIL;
        }

        if (__Usual.__InexactNotEquals(oDCPOCET.Value, __Usual._NIL))
        {
            // AScan returns 0 when the trimmed text is not in aPocetSplatok, so "13", "0" or "Z"
            // fail here, while "1" to "12" and "z" pass.
            if (RT.AScan(aPocetSplatok, Core.AllTrim((string)oDCPOCET.Value)) == 0)
            {
                RT.Send(Global.Functions.oHodinyOkno, "Hide");
                DialogUtils.Functions.OZT("Počet splátok:" + oDCPOCET.Value,
                    "Nesprávny počet splátok\nPovolený počet splátok je " + (Global.Functions.G_DANZNEHN ? "1-12,z" : "1-12"));
                return __Usual._NIL;
            }
            else if (!Global.Functions.G_DANZNEHN && RT.__StringEquals(Core.AllTrim((string)oDCPOCET.Value), "z"))
            {
                // "z" is in the list but is allowed only in G_DANZNEHN mode; otherwise it gets the
                // same error with the range given as 1-12.
                RT.Send(Global.Functions.oHodinyOkno, "Hide");
                DialogUtils.Functions.OZT("Počet splátok:" + oDCPOCET.Value,
                    "Nesprávny počet splátok\nPovolený počet splátok je 1-12");
                return __Usual._NIL;
            }
        }

        // An empty date passes; a filled date earlier than 01.01.1900 stops the chain. Because the
        // fields are checked in order with else-if, only the first bad date is reported.
        if (__Usual.__InexactNotEquals(oDCDATSPL1.Value, RT.CToD("")) && (__Date)oDCDATSPL1.Value < RT.CToD("01.01.1900"))
        {
            RT.Send(Global.Functions.oHodinyOkno, "Hide");
            DialogUtils.Functions.OZT(RT.DToC((__Date)oDCDATSPL1.Value), "Nesprávny dátum");
            return __Usual._NIL;
        }
        else if (__Usual.__InexactNotEquals(oDCDATSPL2.Value, RT.CToD("")) && (__Date)oDCDATSPL2.Value < RT.CToD("01.01.1900"))
        {
            RT.Send(Global.Functions.oHodinyOkno, "Hide");
            DialogUtils.Functions.OZT(RT.DToC((__Date)oDCDATSPL2.Value), "Nesprávny dátum");
            return __Usual._NIL;
        }
        else if (__Usual.__InexactNotEquals(oDCDATSPL3.Value, RT.CToD("")) && (__Date)oDCDATSPL3.Value < RT.CToD("01.01.1900"))
        {
            RT.Send(Global.Functions.oHodinyOkno, "Hide");
            DialogUtils.Functions.OZT(RT.DToC((__Date)oDCDATSPL3.Value), "Nesprávny dátum");
            return __Usual._NIL;
        }
        else if (__Usual.__InexactNotEquals(oDCDATSPL4.Value, RT.CToD("")) && (__Date)oDCDATSPL4.Value < RT.CToD("01.01.1900"))
        {
            RT.Send(Global.Functions.oHodinyOkno, "Hide");
            DialogUtils.Functions.OZT(RT.DToC((__Date)oDCDATSPL4.Value), "Nesprávny dátum");
            return __Usual._NIL;
        }
        else if (__Usual.__InexactNotEquals(oDCdatspl5.Value, RT.CToD("")) && (__Date)oDCdatspl5.Value < RT.CToD("01.01.1900"))
        {
            RT.Send(Global.Functions.oHodinyOkno, "Hide");
            DialogUtils.Functions.OZT(RT.DToC((__Date)oDCdatspl5.Value), "Nesprávny dátum");
            return __Usual._NIL;
        }
        else if (__Usual.__InexactNotEquals(oDCdatspl6.Value, RT.CToD("")) && (__Date)oDCdatspl6.Value < RT.CToD("01.01.1900"))
        {
            RT.Send(Global.Functions.oHodinyOkno, "Hide");
            DialogUtils.Functions.OZT(RT.DToC((__Date)oDCdatspl6.Value), "Nesprávny dátum");
            return __Usual._NIL;
        }
        else if (__Usual.__InexactNotEquals(oDCdatspl7.Value, RT.CToD("")) && (__Date)oDCdatspl7.Value < RT.CToD("01.01.1900"))
        {
            RT.Send(Global.Functions.oHodinyOkno, "Hide");
            DialogUtils.Functions.OZT(RT.DToC((__Date)oDCdatspl7.Value), "Nesprávny dátum");
            return __Usual._NIL;
        }
        else if (__Usual.__InexactNotEquals(oDCdatspl8.Value, RT.CToD("")) && (__Date)oDCdatspl8.Value < RT.CToD("01.01.1900"))
        {
            RT.Send(Global.Functions.oHodinyOkno, "Hide");
            DialogUtils.Functions.OZT(RT.DToC((__Date)oDCdatspl8.Value), "Nesprávny dátum");
            return __Usual._NIL;
        }
        else if (__Usual.__InexactNotEquals(oDCdatspl9.Value, RT.CToD("")) && (__Date)oDCdatspl9.Value < RT.CToD("01.01.1900"))
        {
            RT.Send(Global.Functions.oHodinyOkno, "Hide");
            DialogUtils.Functions.OZT(RT.DToC((__Date)oDCdatspl9.Value), "Nesprávny dátum");
            return __Usual._NIL;
        }
        else if (__Usual.__InexactNotEquals(oDCdatspl10.Value, RT.CToD("")) && (__Date)oDCdatspl10.Value < RT.CToD("01.01.1900"))
        {
            RT.Send(Global.Functions.oHodinyOkno, "Hide");
            DialogUtils.Functions.OZT(RT.DToC((__Date)oDCdatspl10.Value), "Nesprávny dátum");
            return __Usual._NIL;
        }
        else if (__Usual.__InexactNotEquals(oDCdatspl11.Value, RT.CToD("")) && (__Date)oDCdatspl11.Value < RT.CToD("01.01.1900"))
        {
            RT.Send(Global.Functions.oHodinyOkno, "Hide");
            DialogUtils.Functions.OZT(RT.DToC((__Date)oDCdatspl11.Value), "Nesprávny dátum");
            return __Usual._NIL;
        }
        else if (__Usual.__InexactNotEquals(oDCdatspl12.Value, RT.CToD("")) && (__Date)oDCdatspl12.Value < RT.CToD("01.01.1900"))
        {
            RT.Send(Global.Functions.oHodinyOkno, "Hide");
            DialogUtils.Functions.OZT(RT.DToC((__Date)oDCdatspl12.Value), "Nesprávny dátum");
            return __Usual._NIL;
        }
        else if (__Usual.__InexactNotEquals(oDCdatspl13.Value, RT.CToD("")) && (__Date)oDCdatspl13.Value < RT.CToD("01.01.1900"))
        {
            RT.Send(Global.Functions.oHodinyOkno, "Hide");
            DialogUtils.Functions.OZT(RT.DToC((__Date)oDCdatspl13.Value), "Nesprávny dátum");
            return __Usual._NIL;
        }
        else if (__Usual.__InexactEquals(oDCdatstorno.Value, RT.CToD("")) && __Usual.__InexactNotEquals(oDCulava.Value, 0))
        {
            // A non-zero ulava requires a storno/relief date; a zero ulava allows an empty date.
            RT.Send(Global.Functions.oHodinyOkno, "Hide");
            DialogUtils.Functions.OZT("Upozornenie", "Nezadaný dátum storna/úľavy");
            return __Usual._NIL;
        }

        // Without G_DANZNEHN no total is computed or compared, and the form is saved as entered.
        if (Global.Functions.G_DANZNEHN)
        {
            // From 2013 on, the total comes from SumaDanZObjektov2013 filtered to instalments,
            // with the category code chosen by POV_RODCIS: 1 DZN, 2 PES, 3 AUP, 4 AUN.
            if (RT.Val(Global.Functions.G_ROK) >= 2013)
            {
                if (__Usual.__InexactEquals(oDCPOV_RODCIS.Value, 1))
                {
                    nSuma1 = DialogUtils.Functions.SumaDanZObjektov2013(cR, "IbaSpl", "DZN");
                    nSuma2 = (__Float)DialogUtils.Functions.EuroOdsekni(nSuma1);
                }
                else if (__Usual.__InexactEquals(oDCPOV_RODCIS.Value, 2))
                {
                    nSuma1 = DialogUtils.Functions.SumaDanZObjektov2013(cR, "IbaSpl", "PES");
                    nSuma2 = (__Float)DialogUtils.Functions.EuroOdsekni(nSuma1);
                }
                else if (__Usual.__InexactEquals(oDCPOV_RODCIS.Value, 3))
                {
                    nSuma1 = DialogUtils.Functions.SumaDanZObjektov2013(cR, "IbaSpl", "AUP");
                    nSuma2 = (__Float)DialogUtils.Functions.EuroOdsekni(nSuma1);
                }
                else if (__Usual.__InexactEquals(oDCPOV_RODCIS.Value, 4))
                {
                    nSuma1 = DialogUtils.Functions.SumaDanZObjektov2013(cR, "IbaSpl", "AUN");
                    nSuma2 = (__Float)DialogUtils.Functions.EuroOdsekni(nSuma1);
                }
                // In this branch neither the G_DANLIMIT threshold nor an additional assessment is
                // applied.
                nSuma = nSuma2;
            }
            else
            {
                // With G_DOVYRUB the total is the instalment sum plus a separately computed
                // Dovyrub sum, and only the instalment part is subject to the limit.
                if (Global.Functions.G_DOVYRUB)
                {
                    nSuma1 = RT.Send(Global.Functions.oShellOkno, "SumaDanZObjektov", cR, "IbaSpl");
                    nSuma2 = (__Float)DialogUtils.Functions.EuroOdsekni(nSuma1);
                    // The limit applies only when it is positive. A part below it counts as zero;
                    // for example, with a limit of 5 and an instalment sum of 3.20, only the
                    // Dovyrub amount remains.
                    if (Global.Functions.G_DANLIMIT[0] > 0)
                    {
                        if (nSuma2 < (__Float)Global.Functions.G_DANLIMIT[0])
                        {
                            nSuma2 = 0;
                        }
                    }

                    nDoplatok = RT.Send(Global.Functions.oShellOkno, "SumaDanZObjektov", cR, "Dovyrub");
                    nDoplatok2 = (__Float)DialogUtils.Functions.EuroOdsekni(nDoplatok);
                    nSuma = nSuma2 + nDoplatok2;
                    // Val of "z" is 0, so "z" passes; a count of "6" with any positive additional
                    // amount is blocked. This message appears before Hide, unlike the other exits.
                    if (nDoplatok2 > 0 && RT.Val((string)oDCPOCET.Value) > 4)
                    {
                        DialogUtils.Functions.OZT("Upozornenie", "Existuje dodatočný výmer - počet splátok>4 blokovaný");
                        RT.Send(Global.Functions.oHodinyOkno, "Hide");
                        return __Usual._NIL;
                    }
                }
                else
                {
                    // Without G_DOVYRUB one sum over all objects is used, and the limit can zero
                    // the whole total.
                    nSuma1 = RT.Send(Global.Functions.oShellOkno, "SumaDanZObjektov", cR);
                    nSuma = (__Float)DialogUtils.Functions.EuroOdsekni(nSuma1);
                    nSuma2 = nSuma;
                    nDoplatok2 = 0;
                    if (Global.Functions.G_DANLIMIT[0] > 0)
                    {
                        if (nSuma < (__Float)Global.Functions.G_DANLIMIT[0])
                        {
                            nSuma = 0;
                        }
                    }
                }
            }
            // Both sides are formatted with Str at width 15 and 2 decimals, so they match when
            // they agree to the cent. For example, SUMA 100.00 with ulava 20.00 gives "120.00",
            // which matches an nSuma of 120.00.
            if (RT.Str(oDCSUMA.Value + oDCulava.Value, 15, 2) != RT.Str(nSuma, 15, 2))
            {
                RT.Send(Global.Functions.oHodinyOkno, "Hide");
                DialogUtils.Functions.OZT("Upozornenie", "Celková suma " + RT.Str(oDCSUMA.Value + oDCulava.Value, 15, 2) + " sa nerovná sume objektov " + RT.Str(nSuma, 15, 2));
                return __Usual._NIL;
            }
        }
        // UpdateOkno must run before the owner's Commit so that the form's values are included in
        // what is committed.
        UpdateOkno();
        RT.Send(this.Owner, "Commit");
        RT.Send(Global.Functions.oHodinyOkno, "Hide");
        BolaZmena = false;
        // The RECNO of the active browser's server is read before the window ends, so the data can
        // be reopened at the record that was just saved.
        POMOCNE.Functions.SP4_ReOpenPomSQL(RT.IVarGet(__Usual.ToObject(RT.IVarGet(oAktBrowser, "server")), "RECNO"), __Usual._NIL, __Usual._NIL, __Usual._NIL, new __Usual(oAktBrowser));
        // Ending the window happens last, after the commit and the reopen have both run.
        EndWindow(true);
        return __Usual._NIL;
    }
}
