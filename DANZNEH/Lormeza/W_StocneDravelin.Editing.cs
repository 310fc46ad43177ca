/*
 * Computes a set of amounts for a data window and handles its records. xPrepocetDane reads rates
 * from global arrays and quantities, meter readings and period dates from the window. It fills the
 * individual amounts and sums them into P_DAN, zvysp_dan and spolu. PreValidate runs a
 * recalculation when the window opens with the correction caption. The Rôzne_ handlers do three
 * things: add a record and then open a second copy of this window on it, open that copy on the
 * current record, or delete the current record by its tmst key in a transaction and reopen the
 * list near it. Server fields and late-bound method calls go through the small helpers at the
 * bottom.
 */
using XSharp;

public partial class W_StocneDravelin : VO.DataWindow
{
    /// <summary>
    /// These are the Windows message box values: 4 + 32 = 36 asks a yes/no question with a question
    /// icon, and a Yes answer returns 6.
    /// </summary>
    private const int MB_YESNO = 4;
    private const int MB_ICONQUESTION = 32;
    private const int IDYES = 6;

    /// <summary>
    /// The amounts are recomputed from scratch on each call, and the new P_DAN total is returned.
    /// When Korekcia is ticked, the amount fields are unlocked and left as typed, and only the day
    /// counts, copying and summing at the end run.
    /// </summary>
    public virtual __Usual xPrepocetDane(params __Usual[] x)
    {
        __Float st1, st2, st3, st4, st5, st6, st7, st8;
        __Float st9 = default(__Float);
        int nPocetDniOcd1, nPocetDniOcd2, nPocetDniSpolu1;

        // Index 1 of G_A_PARAM1 goes to st9, not st2. So st9 pairs with st5, while indexes 2 and 3
        // pair with st6 and st7 in the tiered amounts below.
        st1 = (__Float)Global.Functions.G_A_PARAM1[0];
        st9 = (__Float)Global.Functions.G_A_PARAM1[1];
        st2 = (__Float)Global.Functions.G_A_PARAM1[2];
        st3 = (__Float)Global.Functions.G_A_PARAM1[3];
        st4 = (__Float)Global.Functions.G_A_PARAM2[0];
        st5 = (__Float)Global.Functions.G_A_PARAM2[1];
        st6 = (__Float)Global.Functions.G_A_PARAM2[2];
        st7 = (__Float)Global.Functions.G_A_PARAM2[3];
        st8 = (__Float)Global.Functions.G_A_ZAKL[0];

        oDCvodne.Value = st1;
        oDCuhrpok.Value = st9;
        oDCvodne.ReadOnly = false;
        oDCvodne2.ReadOnly = false;
        // počet dní v roku sa pevne nastavuje na 365
        nPocetDniSpolu1 = 365;

        // Korekcia decides whether the amount fields can be typed into and, further down, whether
        // they are recalculated at all.
        if ((bool)oDCKorekcia.Value)
        {
            oDCvodne1.ReadOnly = false;
            oDCstocne.ReadOnly = false;
            oDCstocne1.ReadOnly = false;
            oDCstocne2.ReadOnly = false;
            oDCstocne3.ReadOnly = false;
        }
        else
        {
            oDCvodne1.ReadOnly = true;
            oDCstocne.ReadOnly = true;
            oDCstocne1.ReadOnly = true;
            oDCstocne2.ReadOnly = true;
            oDCstocne3.ReadOnly = true;
        }

        // Vypočítanie počtu dní v období pre stočné
        if (!XSharp.RT.Functions.Empty(oDCObdobieOd1.Value) && !XSharp.RT.Functions.Empty(oDCObdobieDo1.Value))
        {
            // Both end dates count, so 1 Jan to 31 Mar in a common year gives 89 + 1 = 90 days.
            // Missing dates fall back to a full 365-day year.
            nPocetDniOcd1 = (int)(oDCObdobieDo1.Value - oDCObdobieOd1.Value + 1);

            // obdobie s 366 dňami sa počíta ako 365 dní
            if (nPocetDniOcd1 == 366)
            {
                // A whole leap year of 366 days counts as a full year, so the pro-rata branch
                // below is skipped for it.
                nPocetDniOcd1 = nPocetDniSpolu1;
            }
        }
        else
        {
            nPocetDniOcd1 = nPocetDniSpolu1;
        }

        if (!XSharp.RT.Functions.Empty(oDCObdobieOd2.Value) && !XSharp.RT.Functions.Empty(oDCObdobieDo2.Value))
        {
            nPocetDniOcd2 = (int)(oDCObdobieDo2.Value - oDCObdobieOd2.Value + 1);
            // obdobie s 366 dňami sa počíta ako 365 dní
            if (nPocetDniOcd2 == 366)
            {
                nPocetDniOcd2 = nPocetDniSpolu1;
            }
        }
        else
        {
            nPocetDniOcd2 = nPocetDniSpolu1;
        }

        if (!(bool)oDCKorekcia.Value)
        {
            // A positive mnozstvo_zumpa replaces everything else. Only mnozstvo_zumpa × st8 is
            // charged, and every other amount is set to zero.
            if (oDCmnozstvo_zumpa.Value > (__Usual)0)
            {
                oDCsadzba_zumpa.Value = st8;
                oDCspolu_zumpa.Value = oDCmnozstvo_zumpa.Value * oDCsadzba_zumpa.Value;
                oDCvodne1.Value = 0;
                oDCzvyspok.Value = 0;
                oDCvodsto.Value = 0;
                oDCvodsto1.Value = 0;
                oDCvodsto2.Value = 0;
                oDCvodsto3.Value = 0;
                oDCstocne.Value = 0;
                oDCstocne1.Value = 0;
                oDCstocne2.Value = 0;
                oDCstocne3.Value = 0;
            }
            else
            {
                // A spolu_zumpa left from earlier input is cleared once its quantity goes back to
                // zero.
                if (__Usual.__InexactEquals(oDCmnozstvo_zumpa.Value, 0) && oDCspolu_zumpa.Value > (__Usual)0)
                {
                    oDCspolu_zumpa.Value = 0;
                }

                // Vypocet poplatku za vypustanie komunalnych vod
                if (nPocetDniOcd1 == nPocetDniSpolu1)
                {
                    oDCvodne1.Value = oDCmnozstvo.Value * oDCvodne.Value;
                }
                else
                {
                    // A partial period is charged per day. For example, quantity 2, rate 36.5 and
                    // 100 days give 2 × (36.5 / 365) × 100 = 20.
                    oDCvodne1.Value = oDCmnozstvo.Value * (oDCvodne.Value / nPocetDniSpolu1) * nPocetDniOcd1;
                }

                if (nPocetDniOcd2 == nPocetDniSpolu1)
                {
                    oDCzvyspok.Value = oDCmnozstvo1.Value * oDCuhrpok.Value;
                }
                else
                {
                    oDCzvyspok.Value = oDCmnozstvo1.Value * (oDCuhrpok.Value / nPocetDniSpolu1) * nPocetDniOcd2;
                }

                // Výpočet stočného
                if (__Usual.__InexactNotEquals(oDCkonstav3.Value, 0))
                {
                    // The four readings form a chain, and each amount uses the difference to the
                    // next lower reading. For example, pocstav 100 and konstav3 150 give 50 units
                    // × st3 × st7. A zero reading zeroes its amount but leaves its pocet field as
                    // it was.
                    oDCpocet3.Value = oDCkonstav3.Value - oDCpocstav.Value;
                    oDCstocne3.Value = (__Float)(oDCkonstav3.Value - oDCpocstav.Value) * st3 * st7;
                }
                else
                {
                    oDCstocne3.Value = 0;
                }
                if (__Usual.__InexactNotEquals(oDCkonstav2.Value, 0))
                {
                    oDCpocet2.Value = oDCkonstav2.Value - oDCkonstav3.Value;
                    oDCstocne2.Value = (__Float)(oDCkonstav2.Value - oDCkonstav3.Value) * st2 * st6;
                }
                else
                {
                    oDCstocne2.Value = 0;
                }
                if (__Usual.__InexactNotEquals(oDCkonstav1.Value, 0))
                {
                    oDCpocet1.Value = oDCkonstav1.Value - oDCkonstav2.Value;
                    oDCstocne1.Value = (__Float)(oDCkonstav1.Value - oDCkonstav2.Value) * st9 * st5;
                }
                else
                {
                    oDCstocne1.Value = 0;
                }
                if (__Usual.__InexactNotEquals(oDCkonstav.Value, 0))
                {
                    oDCpocet.Value = oDCkonstav.Value - oDCkonstav1.Value;
                    oDCstocne.Value = (__Float)(oDCkonstav.Value - oDCkonstav1.Value) * st1 * st4;
                }
                else
                {
                    oDCstocne.Value = 0;
                }
            }
        }

        // počet dní obdobia
        if (!XSharp.RT.Functions.Empty(oDCvodne1.Value))
        {
            // The day counts are written only when the matching amount is non-empty. Otherwise
            // these fields keep their earlier value.
            oDCPocMesiacov1.Value = nPocetDniOcd1;
        }
        if (!XSharp.RT.Functions.Empty(oDCzvyspok.Value))
        {
            oDCPocMesiacov2.Value = nPocetDniOcd2;
        }

        // vypocet dane
        oDCvodsto.Value = oDCstocne.Value;
        oDCvodsto1.Value = oDCstocne1.Value;
        oDCvodsto2.Value = oDCstocne2.Value;
        oDCvodsto3.Value = oDCstocne3.Value;

        // The total adds all seven amounts, including typed ones in correction mode. zvysp_dan
        // subtracts uhrp_dan from it, and spolu repeats that remainder.
        oDCP_DAN.Value = oDCvodne1.Value + oDCzvyspok.Value + oDCvodsto.Value + oDCvodsto1.Value + oDCvodsto2.Value + oDCvodsto3.Value + oDCspolu_zumpa.Value;
        oDCzvysp_dan.Value = oDCP_DAN.Value - oDCuhrp_dan.Value;

        oDCspolu.Value = oDCzvysp_dan.Value;

        return oDCP_DAN.Value;
    }

    /// <summary>
    /// Recalculation happens only when the caption matches the correction caption. BolaZmena is
    /// then set, so the recalculated values count as a change.
    /// </summary>
    public override __Usual PreValidate(params __Usual[] x)
    {
        base.PreValidate();

        oDCtxtPocetOsob.Value = "Počet osôb";
        if (__Usual.__InexactEquals(this.Caption, "[Stočné-oprava]"))
        {
            PrepocetDane();

            BolaZmena = true;
        }

        return __Usual._NIL;
    }

    /// <summary>
    /// If the insert returns an empty result, NIL is returned and no edit window opens.
    /// </summary>
    public virtual __Usual Rôzne_Nová_veta(params __Usual[] x)
    {
        Posli(Global.Functions.oHodinyOkno, "Info", "Stočné", "Nová veta");
        // The list (its Filter dropped) is reopened on the payer's new record so the edit window that follows shows it.
        if (Utilities.Functions.NovaVetaZoznamu(this, n => Lormeza.Functions.InsStocneDravelin(n)).Length == 0)
        {
            return __Usual._NIL;
        }
        this.Rôzne_Oprava();

        Posli(Global.Functions.oHodinyOkno, "hide");

        return this;
    }

    public virtual __Usual Rôzne_Oprava(params __Usual[] x)
    {
        __Usual oFPJ;

        // BOF and EOF together mean the server has no records, so there is nothing to open.
        if ((bool)ServerHodnota("BOF") && (bool)ServerHodnota("EOF"))
        {
            Utilities.Functions.OZT("Oznam", "Prázdny výber");
            return __Usual._NIL;
        }
        else
        {
            // This window is passed to the new one both in the constructor and later through
            // StavRiadok. EnableSto is sent before the window is shown.
            oFPJ = new W_StocneDravelin(this.Owner, __Usual._NIL, __Usual._NIL, this);
            XSharp.RT.Functions.IVarPut(oFPJ, "Size", Global.Functions.G_POPL_SIZE);
            XSharp.RT.Functions.IVarPut(oFPJ, "Origin", new VO.Point(1, 1));
            Posli(oFPJ, "EnableSto");
            Posli(oFPJ, "show");
            Posli(oFPJ, "StavRiadok", this);
        }

        return this;
    }

    public virtual __Usual Rôzne_Vymaž_vetu(params __Usual[] x)
    {
        string cRegTmst, cTmstNext = "", cSql;
        // These values are read before any cursor movement, so they describe the record that is
        // about to be deleted.
        __Usual nRecNo = ServerHodnota("RECNO");
        __Usual nPocetVet = ServerHodnota("reccount");
        __Usual nRodCis = ServerHodnota("rodcis");
        __Usual cPDan = ServerHodnota("p_dan");

        VO.TextBox oOtazka = new VO.TextBox(this.Owner, "Vymazanie", "Skutočne chceš vymazať?");
        oOtazka.Type = MB_YESNO + MB_ICONQUESTION;
        // Any answer other than Yes leaves the record untouched.
        if (__Usual.__InexactNotEquals(oOtazka.Show(), IDYES))
        {
            return __Usual._NIL;
        }

        Posli(Global.Functions.oHodinyOkno, "Info", "odpady", "Vymazanie vety");

        cRegTmst = (string)ServerHodnota("tmst");
        // This finds the tmst of the following record, used to reposition after deletion. The last
        // record gives the marker EOF, and a skip that reaches EOF leaves the value empty.
        // Otherwise the cursor steps back onto the record being deleted.
        if (__Usual.__InexactEquals(nRecNo, nPocetVet))
        {
            // bol vymazany posledny zaznam
            cTmstNext = "EOF";
        }
        else
        {
            Posli(Server, "skip");
            if (!(bool)ServerHodnota("EOF"))
            {
                // nasledujuci zaznam po zmazanom
                cTmstNext = (string)ServerHodnota("tmst");
                Posli(Server, "skip", -1);
            }
        }

        // The row is chosen by its tmst value, not by cursor position. SqlText doubles any
        // apostrophes so the quoted literal stays whole.
        cSql = "delete from " + (string)Global.Functions.G_FORMAT[0] + " where tmst='" + SqlText(cRegTmst) + "'";
        // A failed delete is rolled back, and the journal entry and commit are skipped.
        if (!(bool)Posli(this.Owner, "StmtExec", cSql))
        {
            Posli(this.Owner, "Rollback");
            return __Usual._NIL;
        }

        // The local count decides what comes next. With no records left, the window closes through
        // _Návrat(-1); otherwise the list reopens on cTmstNext.
        nPocetVet = nPocetVet - 1;
        Posli(this.Owner, "P_Zurnal", cRegTmst, Global.Functions.CCODE, nRodCis, "V", "M", "odpady", 0, __Usual._NIL, cPDan);
        Posli(this.Owner, "Commit");
        if (__Usual.__InexactEquals(nPocetVet, 0))
        {
            Posli(Global.Functions.oHodinyOkno, "hide");
            this._Návrat(-1);
            return __Usual._NIL;
        }
        else
        {
            Posli(Global.Functions.oHodinyOkno, "hide");
            Utilities.Functions.SP4_ReOpenPoplatokOkno(__Usual._NIL, cTmstNext, __Usual._NIL, __Usual._NIL, __Usual._NIL, this);
        }

        return this;
    }

    /// <summary>
    /// Reads a field or property of Server by name through late binding.
    /// </summary>
    private __Usual ServerHodnota(string cMeno)
    {
        return XSharp.RT.Functions.IVarGet(__Usual.ToObject(Server), cMeno);
    }

    /// <summary>
    /// Calls a method by name on any object with the given arguments and returns its result. All
    /// the window, server and connection commands in this class go through it.
    /// </summary>
    private static __Usual Posli(__Usual oCiel, string cMetoda, params __Usual[] aArgs)
    {
        return XSharp.RT.Functions.__InternalSend(oCiel, cMetoda, aArgs);
    }

    private static string SqlText(string cText)
    {
        // A null value is returned unchanged. Otherwise each ' becomes '' so the text can sit
        // inside a quoted SQL literal.
        return cText == null ? cText : cText.Replace("'", "''");
    }
}
