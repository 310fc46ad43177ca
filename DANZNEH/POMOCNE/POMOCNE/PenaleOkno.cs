/*
 * Handles a penalty (late-payment interest) window. It moves the current record to a year the user
 * enters, computes each penalty from a due date, days late and an amount, and fills the first free
 * of twelve penalty rows on the form. After each row is written, it recomputes the total, the
 * relief, the balance and optional euro amounts. VypocetPenale and the view loader pass their
 * results back through the args array in finally blocks, so callers read the outputs from the
 * array they passed in. ZapisPenale relies on VypocetPenale and then on SpocitajSumuPenale, in
 * that order.
 */
using System;
using VO;
using XSharp;
using static XSharp.Core.Functions;
using static XSharp.RT.Functions;
using static Global.Functions;

    public partial class PenaleOkno : DataWindow
    {
        /// <summary>
        /// Moves the current penale record to a year the user types in. The record is found by its
        /// tmst value and gets the next free rodcis1 number within that rodcis and year. Nothing
        /// happens in read-only mode or when the dialog is not confirmed.
        /// </summary>
        [XSharp.Internal.ClipperCallingConvention(new string[] { })]
        public virtual __Usual Užívateľ__1(params __Usual[] args)
        {
            string sql = "";
            string rok = "";
            // rodcis is the trimmed Str of the field and goes into the WHERE clauses unquoted.
            // tmst is kept as read and quoted later.
            string rodcis = AllTrim(Str(Send(Server, "FIELDGET", FormFieldSymbols._rodcis)));
            __Usual tmst = Send(Server, "FIELDGET", FormFieldSymbols._tmst);
            // The read-only check comes before the dialog is built, so in read-only mode no dialog
            // ever appears.
            if (G_IbaCitanie)
            {
                return __Usual._NIL;
            }
            Dialog1 dialogUpozorneniaErr = new Dialog1(new __Usual(this));
            dialogUpozorneniaErr.SetText("Zadaj rok");
            // The suggested year is one past the global year, e.g. G_ROK "2023" gives "2024".
            dialogUpozorneniaErr.SetValue(AllTrim(Str(Val(G_ROK) + 1)));
            dialogUpozorneniaErr.Origin = new Point(70, 65);
            dialogUpozorneniaErr.Show();
            // Only an exact confirmation with "OK" goes on; any other dialog result leaves the
            // record untouched.
            if (__Usual.__InexactNotEquals(dialogUpozorneniaErr.P_DIALOG2, "OK"))
            {
                return __Usual._NIL;
            }
            rok = AllTrim((string)dialogUpozorneniaErr.P_DIALOG1);
            string rokSql = SqlText(rok);
            // Counts rows for this rodcis and year, because max(rodcis1) alone cannot tell an
            // empty set from a set whose highest number is 0.
            int pocet = (int)DialogUtils.Functions.SelectPocet("penale", "rodcis=" + rodcis + " and a_rok='" + rokSql + "'");
            int rodcis1 = (int)DialogUtils.Functions.SelectValueNumeric("penale", "max(rodcis1) as rodcis1", "rodcis=" + rodcis + " and a_rok='" + rokSql + "'");
            // With no rows the numbering starts at 0. Otherwise it continues past the highest,
            // e.g. existing numbers 0 and 1 give 2.
            if (pocet == 0)
            {
                // neni ziadna penale s takym rodcis a a_rok ktory sme zadali
                rodcis1 = 0;
            }
            else
            {
                rodcis1 = rodcis1 + 1;
            }
            // Setting autprepocet to .F. and manprepocet to .T. marks the moved record as set by
            // hand.
            sql = "update penale set a_rok='" + rokSql + "',autprepocet='.F.',manprepocet='.T.'";
            sql += ",rodcis1=" + AllTrim(Str(rodcis1));
            sql += " where tmst='" + SqlText(AsString(tmst)) + "'";
            // A failed statement is rolled back and the window stays open, so the user can retry.
            if (!(bool)Send(Owner, "StmtExec", sql))
            {
                Send(Owner, "Rollback");
                return __Usual._NIL;
            }
            else
            {
                // Commit comes first, then the window closes, and only then does the owner reopen
                // its list, so the list shows the committed year.
                Send(Owner, "Commit");
                EndWindow(true);
                Send(Owner, "ReOpenEvidOkno");
                return __Usual._NIL;
            }
        }

        /// <summary>
        /// Doubles each single quote so the value fits inside a quoted SQL literal, e.g. a'b
        /// becomes a''b. A null value gives an empty string.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }

        /// <summary>
        /// Computes one penalty. Arguments are by position: due date, days late, amount, then three
        /// outputs (ECB rate, applied rate, penalty). The outputs are written back into args only
        /// when the caller passed that many slots.
        /// </summary>
        [XSharp.Internal.ClipperCallingConvention(new string[] { "datspl", "pocdni", "zo_sumy", "sadzbaECB", "sadzba4", "penale" })]
        public virtual __Usual VypocetPenale(params __Usual[] args)
        {
            // Each missing argument becomes NIL, and a null args array counts as zero arguments.
            int pocetArg = args == null ? 0 : args.Length;
            __Usual datspl = pocetArg >= 1 ? args[0] : __Usual._NIL;
            __Usual pocdni = pocetArg >= 2 ? args[1] : __Usual._NIL;
            __Usual zo_sumy = pocetArg >= 3 ? args[2] : __Usual._NIL;
            __Usual sadzbaECB = pocetArg >= 4 ? args[3] : __Usual._NIL;
            __Usual sadzba4 = pocetArg >= 5 ? args[4] : __Usual._NIL;
            __Usual penale = pocetArg >= 6 ? args[5] : __Usual._NIL;
            try
            {
                int casRok;
                __Float sankcia = 0;
                // datspl and sankcia go in as an array. After the call, the second element is read
                // back as the sanction rate, and the return value becomes the ECB rate.
                __Usual[] parametreECB = { datspl, sankcia };
                sadzbaECB = POMOCNE.Functions.ZistiSadzbuECB(parametreECB);
                sankcia = (__Float)parametreECB[1];
                // Number of days in the due date's year, times 100, so that rates given as
                // percentages divide out. For 2024, 31.12 minus 01.01 is 365, plus 1 is 366, times
                // 100 is 36600. A non-leap year gives 36500.
                casRok = ((CToD("31.12." + AllTrim(Str(Year((__Date)datspl)))) - CToD("01.01." + AllTrim(Str(Year((__Date)datspl))))) + 1) * 100; // pocet dni v roku
                // pri vypocte sa pouziva u 4bodovej sadzby vynasobena sadzba (sadzba4) ak sa ma pouzit jednoducha sadzBa tak ju treba uvadzat bez parametra podla vyety radu
                if (DoubleRateCheck.Value)
                {
                    // penale sa maju vypocitavat podla dvojnaosbku
                    if ((__Date)datspl >= CToD("01.01.2009"))
                    {
                        // In this branch a sanction rate above zero always takes precedence over
                        // any rate derived from ECB.
                        if (sankcia > 0)
                        {
                            sadzba4 = sankcia;
                        }
                        else
                        {
                            // From 2009 on, with no sanction rate, the rate is ECB plus 7 points,
                            // e.g. ECB 2.5 gives 9.5.
                            oDCtxtUpozornenie.Value = "Upozornenie: Pri výpočte bol použitá sadzba ECB + 7 bodov";
                            sadzba4 = sadzbaECB + 7;
                        }
                    }
                    else
                    {
                        // Pre vycetnie sankcie do 31.12.2008 sa pouziva kurz *2. 1.Januara 2009 vstupila jednotna europska mena do ekonomiky SR
                        if (sankcia > 0)
                        {
                            sadzba4 = sankcia;
                        }
                        else
                        {
                            oDCtxtUpozornenie.Value = "Upozornenie: Pri výpočte bol použitý dvojnásobok sadzby ECB ";
                            // Before 2009, with no sanction rate, the rate is twice ECB, e.g. ECB
                            // 3 gives 6.
                            sadzba4 = sadzbaECB * 2;
                        }
                    }
                    // This line runs after the branch above only for due dates before 2009, so the
                    // warning set for later due dates is kept.
                    if ((__Date)datspl < CToD("01.01.2009"))
                    {
                        // For due dates before 2009 this warning is shown even when a sanction
                        // rate above zero was used.
                        oDCtxtUpozornenie.Value = "Upozornenie: Pri výpočte bol použitý dvojnásobok sadzby ECB";
                    }
                }
                else
                {
                    // vypocet sankcie je ciste na 4 bodovej sadzbe
                    sadzba4 = sadzbaECB * 4;
                    // Before 2010 the quadruple rate is used as is, with no lower bound.
                    if ((__Date)datspl >= CToD("01.01.2010")) // sankcie a 2010
                    {
                        // stvornasobok kurzu nesmie byt mensi ako 15
                        if (sadzba4 < 15)
                        {
                            // The quadruple rate has a floor of 15. For example, ECB 1.0 gives 4,
                            // which is raised to 15.
                            sadzba4 = 15;
                            // The reported ECB rate is moved to 3.75, which is 15 divided by 4, so
                            // the displayed ECB rate stays consistent with the floored rate.
                            sadzbaECB = new __Float(3.75, 0, 2);
                            oDCtxtUpozornenie.Value = "Upozornenie: Štvornásobok sadzby ECB bol nastavený na 15";
                            oDCtxtUpozornenie1.Value = "Upozornenie: Sankčný úrok do 3.32 Eur sa nevyrubuje";
                        }
                    }
                }

                // penalty = amount × rate × days / (days in year × 100), rounded per row. For
                // example, 1000 × 8 × 30 / 36500 ≈ 6.58 before rounding.
                penale = DialogUtils.Functions.ZaokrSamo(GZaokrSankcnyUrokRiadok, zo_sumy * sadzba4 * pocdni / casRok);
                // The real results are the values written back in finally. The return value is
                // only this window.
                return new __Usual(this);
            }
            finally
            {
                // The write-back runs on every exit, so the caller's array receives the values as
                // they stood, even when an exception leaves the computation unfinished.
                if (pocetArg >= 4)
                {
                    args[3] = sadzbaECB;
                }
                if (pocetArg >= 5)
                {
                    args[4] = sadzba4;
                }
                if (pocetArg >= 6)
                {
                    args[5] = penale;
                }
            }
        }

        /// <summary>
        /// Adds one penalty row for an installment. Returns without writing when the days late are
        /// 0, when the remark excludes the installment, or when the computed penalty is 0.
        /// </summary>
        [XSharp.Internal.ClipperCallingConvention(new string[] { "dni", "zo_sumy", "i_spl", "datuhr", "datspl", "sumauhr" })]
        public virtual __Usual ZapisPenale(params __Usual[] args)
        {
            int pocetArg = args == null ? 0 : args.Length;
            __Usual dni = pocetArg >= 1 ? args[0] : __Usual._NIL;
            __Usual zo_sumy = pocetArg >= 2 ? args[1] : __Usual._NIL;
            __Usual i_spl = pocetArg >= 3 ? args[2] : __Usual._NIL;
            __Usual datuhr = pocetArg >= 4 ? args[3] : __Usual._NIL;
            __Usual datspl = pocetArg >= 5 ? args[4] : __Usual._NIL;
            __Usual sumauhr = pocetArg >= 6 ? args[5] : __Usual._NIL;
            // A zero day count gives no penalty, so nothing is computed or written.
            if (__Usual.__InexactEquals(dni, 0))
            {
                return __Usual._NIL;
            }
            // When the remark mentions "spl", only the installments it names get a row. For
            // example, a remark of "1. spl a 3. spl" lets I. and III. through and skips II. and
            // IV. Labels other than I. to IV. are not filtered. A remark without "spl" lets every
            // installment through.
            if (At("spl", (string)RemarkBox.Value) != 0)
            {
                if (__Usual.__InexactEquals(i_spl, "I.") && At("1. spl", (string)RemarkBox.Value) == 0)
                {
                    return __Usual._NIL;
                }
                if (__Usual.__InexactEquals(i_spl, "II.") && At("2. spl", (string)RemarkBox.Value) == 0)
                {
                    return __Usual._NIL;
                }
                if (__Usual.__InexactEquals(i_spl, "III.") && At("3. spl", (string)RemarkBox.Value) == 0)
                {
                    return __Usual._NIL;
                }
                if (__Usual.__InexactEquals(i_spl, "IV.") && At("4. spl", (string)RemarkBox.Value) == 0)
                {
                    return __Usual._NIL;
                }
            }

            __Float DSADZBA = 0, VSADZBA = 0, SADZBA = 0;
            int PEN;
            // Slots 3 to 5 receive VypocetPenale's outputs by position. DSADZBA gets the ECB rate,
            // VSADZBA the applied rate, and SADZBA the penalty amount itself.
            __Usual[] parametre = { datspl, dni, zo_sumy, DSADZBA, VSADZBA, SADZBA };
            VypocetPenale(parametre);
            DSADZBA = (__Float)parametre[3];
            VSADZBA = (__Float)parametre[4];
            SADZBA = (__Float)parametre[5];

            // A zero penalty leaves the form and its totals unchanged.
            if (SADZBA == 0)
            {
                return __Usual._NIL;
            }

            // Finds the first row whose penalty is 0. If all twelve rows hold values, the loop
            // ends with PEN at 13, no row is written below, and only the totals are recomputed.
            for (PEN = 1; PEN <= 12; PEN++)
            {
                if (PEN == 1)
                {
                    if (__Usual.__InexactEquals(oDCPEN1.Value, 0))
                    {
                        break;
                    }
                }
                else if (PEN == 2)
                {
                    if (__Usual.__InexactEquals(oDCPEN2.Value, 0))
                    {
                        break;
                    }
                }
                else if (PEN == 3)
                {
                    if (__Usual.__InexactEquals(oDCPEN3.Value, 0))
                    {
                        break;
                    }
                }
                else if (PEN == 4)
                {
                    if (__Usual.__InexactEquals(oDCPEN4.Value, 0))
                    {
                        break;
                    }
                }
                else if (PEN == 5)
                {
                    if (__Usual.__InexactEquals(oDCpen5.Value, 0))
                    {
                        break;
                    }
                }
                else if (PEN == 6)
                {
                    if (__Usual.__InexactEquals(oDCpen6.Value, 0))
                    {
                        break;
                    }
                }
                else if (PEN == 7)
                {
                    if (__Usual.__InexactEquals(oDCpen7.Value, 0))
                    {
                        break;
                    }
                }
                else if (PEN == 8)
                {
                    if (__Usual.__InexactEquals(oDCpen8.Value, 0))
                    {
                        break;
                    }
                }
                else if (PEN == 9)
                {
                    if (__Usual.__InexactEquals(oDCpen9.Value, 0))
                    {
                        break;
                    }
                }
                else if (PEN == 10)
                {
                    if (__Usual.__InexactEquals(oDCpen10.Value, 0))
                    {
                        break;
                    }
                }
                else if (PEN == 11)
                {
                    if (__Usual.__InexactEquals(oDCpen11.Value, 0))
                    {
                        break;
                    }
                }
                else if (PEN == 12)
                {
                    if (__Usual.__InexactEquals(oDCpen12.Value, 0))
                    {
                        break;
                    }
                }
            }
            // The free row gets the penalty, both rates, the days late, the amount, the
            // installment label, the payment date, the due date and the amount paid.
            if (PEN == 1)
            {
                oDCPEN1.Value = SADZBA;
                RateLow1.Value = DSADZBA;
                RateHigh1.Value = VSADZBA;
                DaysLate1.Value = dni;
                oDCzo_sumy1.Value = zo_sumy;
                InstallmentLabel1.Value = i_spl;
                InstallmentPaidDate1.Value = datuhr;
                oDCdatspl1.Value = datspl;
                InstallmentPaid1.Value = sumauhr;
            }
            else if (PEN == 2)
            {
                oDCPEN2.Value = SADZBA;
                RateLow2.Value = DSADZBA;
                RateHigh2.Value = VSADZBA;
                DaysLate2.Value = dni;
                oDCzo_sumy2.Value = zo_sumy;
                InstallmentLabel2.Value = i_spl;
                InstallmentPaidDate2.Value = datuhr;
                oDCdatspl2.Value = datspl;
                InstallmentPaid2.Value = sumauhr;
            }
            else if (PEN == 3)
            {
                oDCPEN3.Value = SADZBA;
                RateLow3.Value = DSADZBA;
                RateHigh3.Value = VSADZBA;
                DaysLate3.Value = dni;
                oDCzo_sumy3.Value = zo_sumy;
                InstallmentLabel3.Value = i_spl;
                InstallmentPaidDate3.Value = datuhr;
                oDCdatspl3.Value = datspl;
                InstallmentPaid3.Value = sumauhr;
            }
            else if (PEN == 4)
            {
                oDCPEN4.Value = SADZBA;
                RateLow4.Value = DSADZBA;
                RateHigh4.Value = VSADZBA;
                DaysLate4.Value = dni;
                oDCzo_sumy4.Value = zo_sumy;
                InstallmentLabel4.Value = i_spl;
                InstallmentPaidDate4.Value = datuhr;
                oDCdatspl4.Value = datspl;
                InstallmentPaid4.Value = sumauhr;
            }
            else if (PEN == 5)
            {
                oDCpen5.Value = SADZBA;
                RateLow5.Value = DSADZBA;
                RateHigh5.Value = VSADZBA;
                DaysLate5.Value = dni;
                oDCzo_sumy5.Value = zo_sumy;
                InstallmentLabel5.Value = i_spl;
                InstallmentPaidDate5.Value = datuhr;
                oDCdatspl5.Value = datspl;
                InstallmentPaid5.Value = sumauhr;
            }
            else if (PEN == 6)
            {
                oDCpen6.Value = SADZBA;
                RateLow6.Value = DSADZBA;
                RateHigh6.Value = VSADZBA;
                DaysLate6.Value = dni;
                oDCzo_sumy6.Value = zo_sumy;
                InstallmentLabel6.Value = i_spl;
                InstallmentPaidDate6.Value = datuhr;
                oDCdatspl6.Value = datspl;
                InstallmentPaid6.Value = sumauhr;
            }
            else if (PEN == 7)
            {
                oDCpen7.Value = SADZBA;
                RateLow7.Value = DSADZBA;
                RateHigh7.Value = VSADZBA;
                DaysLate7.Value = dni;
                oDCzo_sumy7.Value = zo_sumy;
                InstallmentLabel7.Value = i_spl;
                InstallmentPaidDate7.Value = datuhr;
                oDCdatspl7.Value = datspl;
                InstallmentPaid7.Value = sumauhr;
            }
            else if (PEN == 8)
            {
                oDCpen8.Value = SADZBA;
                RateLow8.Value = DSADZBA;
                RateHigh8.Value = VSADZBA;
                DaysLate8.Value = dni;
                oDCzo_sumy8.Value = zo_sumy;
                InstallmentLabel8.Value = i_spl;
                InstallmentPaidDate8.Value = datuhr;
                oDCdatspl8.Value = datspl;
                InstallmentPaid8.Value = sumauhr;
            }
            else if (PEN == 9)
            {
                oDCpen9.Value = SADZBA;
                RateLow9.Value = DSADZBA;
                RateHigh9.Value = VSADZBA;
                DaysLate9.Value = dni;
                oDCzo_sumy9.Value = zo_sumy;
                InstallmentLabel9.Value = i_spl;
                InstallmentPaidDate9.Value = datuhr;
                oDCdatspl9.Value = datspl;
                InstallmentPaid9.Value = sumauhr;
            }
            else if (PEN == 10)
            {
                oDCpen10.Value = SADZBA;
                RateLow10.Value = DSADZBA;
                RateHigh10.Value = VSADZBA;
                DaysLate10.Value = dni;
                oDCzo_sumy10.Value = zo_sumy;
                InstallmentLabel10.Value = i_spl;
                InstallmentPaidDate10.Value = datuhr;
                oDCdatspl10.Value = datspl;
                InstallmentPaid10.Value = sumauhr;
            }
            else if (PEN == 11)
            {
                oDCpen11.Value = SADZBA;
                RateLow11.Value = DSADZBA;
                RateHigh11.Value = VSADZBA;
                DaysLate11.Value = dni;
                oDCzo_sumy11.Value = zo_sumy;
                InstallmentLabel11.Value = i_spl;
                InstallmentPaidDate11.Value = datuhr;
                oDCdatspl11.Value = datspl;
                InstallmentPaid11.Value = sumauhr;
            }
            else if (PEN == 12)
            {
                oDCpen12.Value = SADZBA;
                RateLow12.Value = DSADZBA;
                RateHigh12.Value = VSADZBA;
                DaysLate12.Value = dni;
                oDCzo_sumy12.Value = zo_sumy;
                InstallmentLabel12.Value = i_spl;
                InstallmentPaidDate12.Value = datuhr;
                oDCdatspl12.Value = datspl;
                InstallmentPaid12.Value = sumauhr;
            }
            // Totals are recomputed after every written row. The return value is
            // SpocitajSumuPenale's, which is NIL.
            return SpocitajSumuPenale();
        }

        /// <summary>The total of the rows' penalties, less the relief, and the balance after the payments (after a row is written or the rows change).</summary>
        public virtual __Usual SpocitajSumuPenale(params __Usual[] args)
        {
            // spocitaj celkovu vypocitnu sumu penale
            oDCsumapen.Value = DialogUtils.Functions.ZaokrSamo(GZaokrSankcnyUrokCelkom, oDCPEN1.Value + oDCPEN2.Value + oDCPEN3.Value + oDCPEN4.Value + oDCpen5.Value + oDCpen6.Value + oDCpen7.Value + oDCpen8.Value + oDCpen9.Value + oDCpen10.Value + oDCpen11.Value + oDCpen12.Value);
            // With no relief, the cancellation date field is cleared.
            if (oDCulava.Value == 0)
            {
                oDCdatstorno.Value = "";
            }
            // The pre-relief total is kept before the relief is subtracted, so both values stay
            // visible.
            oDCpovpenale.Value = oDCsumapen.Value;
            // teraz treba odcitat penale ulavu a dostaneme celkove penale na uhradu
            if (__Usual.__InexactNotEquals(oDCulava.Value, 0))
            {
                oDCsumapen.Value = oDCpovpenale.Value - oDCulava.Value;
            }
            Balance.Value = oDCsumapen.Value - oDCuhrady.Value;
            // ak je database s HPRIPOJ:euro can true tak riadky penale sa budu zobrazovat v skrytej v EURO
            if (GEuro)
            {
                // In euro mode, the amount due, the payments and the balance are each multiplied
                // by the rate and rounded. The stored values themselves are not changed.
                oDCesumapen.Value = DialogUtils.Functions.ZaokrDualSk((__Float)oDCsumapen.Value * GEuroKurz);
                EuroTotalPaid.Value = DialogUtils.Functions.ZaokrDualSk((__Float)oDCuhrady.Value * GEuroKurz);
                EuroBalance.Value = DialogUtils.Functions.ZaokrDualSk((__Float)Balance.Value * GEuroKurz);
            }

            return __Usual._NIL;
        }

        /// <summary>
        /// Fills the installment, payment and overpayment views in that order. Show defaults to
        /// true when it is not passed or is NIL.
        /// </summary>
        [XSharp.Internal.ClipperCallingConvention(new string[] { "Show", "IndIbaZostava" })]
        public virtual __Usual ZobrazViewDzN(params __Usual[] args)
        {
            int pocetArg = args == null ? 0 : args.Length;
            __Usual Show = pocetArg >= 1 ? args[0] : __Usual._NIL;
            try
            {
                if (Show.IsNil)
                {
                    Show = true;
                }
                NaplSplView(Show);
                // "dzn" is passed on as the second argument so the payment view is filled for this
                // context.
                NaplnUhrView(Show, "dzn");
                NaplnPreplatkyView(Show);
                return true;
            }
            finally
            {
                // The possibly defaulted Show is written back, so a caller that passed NIL sees
                // true afterwards.
                if (pocetArg >= 1)
                {
                    args[0] = Show;
                }
            }
        }
    }
