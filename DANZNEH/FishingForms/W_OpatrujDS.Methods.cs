/*
 * Recomputes twelve monthly charges on a data-window form and provides its view-switching and
 * record-navigation commands. xxxPrepocetDane reads each month's day count, date range and flat
 * amount from the form controls, rebuilds what is needed, and writes a total per month, a yearly
 * sum and a balance back into controls. It relies on global state: the year in G_ROK, the focused
 * field name in pFokusMenoDBFPrem, and a value looked up through SelectValueString. It also writes
 * the counts and flats it used back into their controls, and a later call in single-month mode
 * takes the other months from those controls as they stand. The navigation handlers move the
 * cursor of Server, refresh the form through StavRiadok, and return focus to Browser when the form
 * is in browse view.
 */
using XSharp;

public partial class W_OpatrujDS
{
    /// <summary>
    /// Takes two optional positional arguments, BezZapisu and pMesiac, and returns the yearly total
    /// it also stores in oDCP_DAN. If either argument is missing it defaults to NIL, so a call with
    /// no arguments recomputes every month.
    /// </summary>
    [XSharp.Internal.ClipperCallingConvention(new string[] { "BezZapisu", "pMesiac" })]
    public virtual __Usual xxxPrepocetDane(params __Usual[] x)
    {
        int lnPocetParametrov = x != null ? x.Length : 0;
        __Usual BezZapisu = lnPocetParametrov >= 1 ? x[0] : __Usual._NIL;
        __Usual pMesiac = lnPocetParametrov >= 2 ? x[1] : __Usual._NIL;

        int nPocetDni1, nPocetDni2, nPocetDni3, nPocetDni4, nPocetDni5, nPocetDni6,
            nPocetDni7, nPocetDni8, nPocetDni9, nPocetDni10, nPocetDni11, nPocetDni12;
        int nPocetDniObdobie1, nPocetDniObdobie2, nPocetDniObdobie3, nPocetDniObdobie4, nPocetDniObdobie5, nPocetDniObdobie6,
            nPocetDniObdobie7, nPocetDniObdobie8, nPocetDniObdobie9, nPocetDniObdobie10, nPocetDniObdobie11, nPocetDniObdobie12;
        __Float nPausal1 = default(__Float), nPausal2 = default(__Float), nPausal3 = default(__Float),
                nPausal4 = default(__Float), nPausal5 = default(__Float), nPausal6 = default(__Float),
                nPausal7 = default(__Float), nPausal8 = default(__Float), nPausal9 = default(__Float),
                nPausal10 = default(__Float), nPausal11 = default(__Float), nPausal12 = default(__Float);
        __Date dObdobieOd1, dObdobieOd2, dObdobieOd3, dObdobieOd4, dObdobieOd5, dObdobieOd6,
               dObdobieOd7, dObdobieOd8, dObdobieOd9, dObdobieOd10, dObdobieOd11, dObdobieOd12;
        __Date dObdobieDo1, dObdobieDo2, dObdobieDo3, dObdobieDo4, dObdobieDo5, dObdobieDo6,
               dObdobieDo7, dObdobieDo8, dObdobieDo9, dObdobieDo10, dObdobieDo11, dObdobieDo12;

        // Single-month mode turns on only when BezZapisu is passed and is false. NIL or true leave
        // it off, and then all twelve months are recomputed.
        bool lbBezZapisu = false;
        if (__Usual.__InexactNotEquals(BezZapisu, __Usual._NIL) && !(bool)BezZapisu)
        {
            lbBezZapisu = true;
        }

        // Applies only outside single-month mode. When the focused field name is "DATUM", every
        // month's day count is rebuilt from its date range, even where the form already holds a
        // non-zero count.
        bool llGenProc = false;
        if (!lbBezZapisu)
        {
            if (XSharp.RT.Functions.__StringEquals(Global.Functions.pFokusMenoDBFPrem, "DATUM"))
            {
                llGenProc = true;
            }
        }

        // Looked up once and used as the default flat for any month whose date range covers the
        // whole calendar month.
        __Float lnEvidpopl = (__Float)UTILDZN.Functions.SelectValueString("Evidpopl", "FAXP", __Usual._NIL);

        // A fixed per-day rate of 1.5 with two decimals. Each month gets its own copy so all
        // twelve can be written back to the Strava controls.
        __Float slPausal = new __Float(1.5, 0, 2);

        __Float slPausal1 = slPausal;
        __Float slPausal2 = slPausal;
        __Float slPausal3 = slPausal;
        __Float slPausal4 = slPausal;
        __Float slPausal5 = slPausal;
        __Float slPausal6 = slPausal;
        __Float slPausal7 = slPausal;
        __Float slPausal8 = slPausal;
        __Float slPausal9 = slPausal;
        __Float slPausal10 = slPausal;
        __Float slPausal11 = slPausal;
        __Float slPausal12 = slPausal;

        // Calendar month bounds for the year in G_ROK, built as day.month.year strings. CToD only
        // parses them correctly if the active date format reads day first.
        dObdobieOd1 = XSharp.RT.Functions.CToD("01.01." + Global.Functions.G_ROK);
        dObdobieDo1 = XSharp.RT.Functions.CToD("31.01." + Global.Functions.G_ROK);
        dObdobieOd2 = XSharp.RT.Functions.CToD("01.02." + Global.Functions.G_ROK);
        // February ends one day before 1 March, so the end date is 29.02 in a leap year and 28.02
        // otherwise, with no leap-year test needed.
        dObdobieDo2 = XSharp.RT.Functions.CToD("01.03." + Global.Functions.G_ROK) - 1;
        dObdobieOd3 = XSharp.RT.Functions.CToD("01.03." + Global.Functions.G_ROK);
        dObdobieDo3 = XSharp.RT.Functions.CToD("31.03." + Global.Functions.G_ROK);
        dObdobieOd4 = XSharp.RT.Functions.CToD("01.04." + Global.Functions.G_ROK);
        dObdobieDo4 = XSharp.RT.Functions.CToD("30.04." + Global.Functions.G_ROK);
        dObdobieOd5 = XSharp.RT.Functions.CToD("01.05." + Global.Functions.G_ROK);
        dObdobieDo5 = XSharp.RT.Functions.CToD("31.05." + Global.Functions.G_ROK);
        dObdobieOd6 = XSharp.RT.Functions.CToD("01.06." + Global.Functions.G_ROK);
        dObdobieDo6 = XSharp.RT.Functions.CToD("30.06." + Global.Functions.G_ROK);
        dObdobieOd7 = XSharp.RT.Functions.CToD("01.07." + Global.Functions.G_ROK);
        dObdobieDo7 = XSharp.RT.Functions.CToD("31.07." + Global.Functions.G_ROK);
        dObdobieOd8 = XSharp.RT.Functions.CToD("01.08." + Global.Functions.G_ROK);
        dObdobieDo8 = XSharp.RT.Functions.CToD("31.08." + Global.Functions.G_ROK);
        dObdobieOd9 = XSharp.RT.Functions.CToD("01.09." + Global.Functions.G_ROK);
        dObdobieDo9 = XSharp.RT.Functions.CToD("30.09." + Global.Functions.G_ROK);
        dObdobieOd10 = XSharp.RT.Functions.CToD("01.10." + Global.Functions.G_ROK);
        dObdobieDo10 = XSharp.RT.Functions.CToD("31.10." + Global.Functions.G_ROK);
        dObdobieOd11 = XSharp.RT.Functions.CToD("01.11." + Global.Functions.G_ROK);
        dObdobieDo11 = XSharp.RT.Functions.CToD("30.11." + Global.Functions.G_ROK);
        dObdobieOd12 = XSharp.RT.Functions.CToD("01.12." + Global.Functions.G_ROK);
        dObdobieDo12 = XSharp.RT.Functions.CToD("31.12." + Global.Functions.G_ROK);

        // In single-month mode, every month except pMesiac keeps the day count and flat shown on
        // the form. Outside that mode, or for the selected month, the values are recomputed below.
        if (lbBezZapisu && __Usual.__InexactNotEquals(pMesiac, 1))
        {
            nPocetDni1 = (int)oDCPOCDNI1.Value;
            nPausal1 = (__Float)oDCPausal1.Value;
        }
        else
        {
            // Number of days in the whole calendar month, counted by VypocetPoctuDni, compared
            // below with the row's own day count.
            nPocetDniObdobie1 = (int)VypocetPoctuDni(dObdobieOd1, dObdobieDo1);

            // The day count is rebuilt from the month's from/to dates when the stored count is
            // zero, in single-month mode, or when focus was on DATUM. Otherwise a non-zero count
            // already on the form is kept.
            if (__Usual.__InexactEquals(oDCPOCDNI1.Value, 0) || lbBezZapisu || llGenProc)
            {
                nPocetDni1 = (int)VypocetPoctuDni(oDCdatumod1.Value, oDCdatumdo1.Value);
            }
            else
            {
                nPocetDni1 = (int)oDCPOCDNI1.Value;
            }

            // With a zero day count the flat stays at its default of zero, so the month's total is
            // 0 + 1.5 × 0 = 0.
            if (nPocetDni1 != 0)
            {
                // ak obdobie je presne cele, prednastavim plny pausal
                if (nPocetDniObdobie1 == nPocetDni1 && __Usual.__InexactEquals(oDCPausal1.Value, 0))
                {
                    // Example: January has 31 days. If the range also gives 31 and the flat
                    // control holds 0, the looked-up flat is used. A flat already entered as
                    // non-zero is kept even for a full month.
                    nPausal1 = lnEvidpopl;
                }
                else
                {
                    nPausal1 = (__Float)oDCPausal1.Value;
                }
            }
        }

        // Month 2 follows the same steps as month 1.
        if (lbBezZapisu && __Usual.__InexactNotEquals(pMesiac, 2))
        {
            nPocetDni2 = (int)oDCPOCDNI2.Value;
            nPausal2 = (__Float)oDCPausal2.Value;
        }
        else
        {
            // The full-month count uses the end date derived from 1 March, so a range covering all
            // of February matches it in both leap and common years.
            nPocetDniObdobie2 = (int)VypocetPoctuDni(dObdobieOd2, dObdobieDo2);

            if (__Usual.__InexactEquals(oDCPOCDNI2.Value, 0) || lbBezZapisu || llGenProc)
            {
                nPocetDni2 = (int)VypocetPoctuDni(oDCdatumod2.Value, oDCdatumdo2.Value);
            }
            else
            {
                nPocetDni2 = (int)oDCPOCDNI2.Value;
            }

            if (nPocetDni2 != 0)
            {
                if (nPocetDniObdobie2 == nPocetDni2 && __Usual.__InexactEquals(oDCPausal2.Value, 0))
                {
                    nPausal2 = lnEvidpopl;
                }
                else
                {
                    nPausal2 = (__Float)oDCPausal2.Value;
                }
            }
        }

        // Months 3 to 12 repeat the month 1 logic, each with its own controls and its own entry in
        // the calendar bounds above.
        if (lbBezZapisu && __Usual.__InexactNotEquals(pMesiac, 3))
        {
            nPocetDni3 = (int)oDCPOCDNI3.Value;
            nPausal3 = (__Float)oDCPausal3.Value;
        }
        else
        {
            nPocetDniObdobie3 = (int)VypocetPoctuDni(dObdobieOd3, dObdobieDo3);

            if (__Usual.__InexactEquals(oDCPOCDNI3.Value, 0) || lbBezZapisu || llGenProc)
            {
                nPocetDni3 = (int)VypocetPoctuDni(oDCdatumod3.Value, oDCdatumdo3.Value);
            }
            else
            {
                nPocetDni3 = (int)oDCPOCDNI3.Value;
            }

            if (nPocetDni3 != 0)
            {
                if (nPocetDniObdobie3 == nPocetDni3 && __Usual.__InexactEquals(oDCPausal3.Value, 0))
                {
                    nPausal3 = lnEvidpopl;
                }
                else
                {
                    nPausal3 = (__Float)oDCPausal3.Value;
                }
            }
        }

        // Month 4 has a 30-day period, so a range of 30 days with an empty flat takes the
        // looked-up full flat.
        if (lbBezZapisu && __Usual.__InexactNotEquals(pMesiac, 4))
        {
            nPocetDni4 = (int)oDCPOCDNI4.Value;
            nPausal4 = (__Float)oDCPausal4.Value;
        }
        else
        {
            nPocetDniObdobie4 = (int)VypocetPoctuDni(dObdobieOd4, dObdobieDo4);

            if (__Usual.__InexactEquals(oDCPOCDNI4.Value, 0) || lbBezZapisu || llGenProc)
            {
                nPocetDni4 = (int)VypocetPoctuDni(oDCdatumod4.Value, oDCdatumdo4.Value);
            }
            else
            {
                nPocetDni4 = (int)oDCPOCDNI4.Value;
            }

            if (nPocetDni4 != 0)
            {
                if (nPocetDniObdobie4 == nPocetDni4 && __Usual.__InexactEquals(oDCPausal4.Value, 0))
                {
                    nPausal4 = lnEvidpopl;
                }
                else
                {
                    nPausal4 = (__Float)oDCPausal4.Value;
                }
            }
        }

        // Same branch as the earlier months. Only the selected month is rebuilt in single-month
        // mode.
        if (lbBezZapisu && __Usual.__InexactNotEquals(pMesiac, 5))
        {
            nPocetDni5 = (int)oDCPOCDNI5.Value;
            nPausal5 = (__Float)oDCPausal5.Value;
        }
        else
        {
            nPocetDniObdobie5 = (int)VypocetPoctuDni(dObdobieOd5, dObdobieDo5);

            if (__Usual.__InexactEquals(oDCPOCDNI5.Value, 0) || lbBezZapisu || llGenProc)
            {
                nPocetDni5 = (int)VypocetPoctuDni(oDCdatumod5.Value, oDCdatumdo5.Value);
            }
            else
            {
                nPocetDni5 = (int)oDCPOCDNI5.Value;
            }

            if (nPocetDni5 != 0)
            {
                if (nPocetDniObdobie5 == nPocetDni5 && __Usual.__InexactEquals(oDCPausal5.Value, 0))
                {
                    nPausal5 = lnEvidpopl;
                }
                else
                {
                    nPausal5 = (__Float)oDCPausal5.Value;
                }
            }
        }

        // Month 6 also uses a 30-day full period.
        if (lbBezZapisu && __Usual.__InexactNotEquals(pMesiac, 6))
        {
            nPocetDni6 = (int)oDCPOCDNI6.Value;
            nPausal6 = (__Float)oDCPausal6.Value;
        }
        else
        {
            nPocetDniObdobie6 = (int)VypocetPoctuDni(dObdobieOd6, dObdobieDo6);

            if (__Usual.__InexactEquals(oDCPOCDNI6.Value, 0) || lbBezZapisu || llGenProc)
            {
                nPocetDni6 = (int)VypocetPoctuDni(oDCdatumod6.Value, oDCdatumdo6.Value);
            }
            else
            {
                nPocetDni6 = (int)oDCPOCDNI6.Value;
            }

            if (nPocetDni6 != 0)
            {
                if (nPocetDniObdobie6 == nPocetDni6 && __Usual.__InexactEquals(oDCPausal6.Value, 0))
                {
                    nPausal6 = lnEvidpopl;
                }
                else
                {
                    nPausal6 = (__Float)oDCPausal6.Value;
                }
            }
        }

        // Month 7 takes its kept or recomputed values exactly like month 1.
        if (lbBezZapisu && __Usual.__InexactNotEquals(pMesiac, 7))
        {
            nPocetDni7 = (int)oDCPOCDNI7.Value;
            nPausal7 = (__Float)oDCPausal7.Value;
        }
        else
        {
            nPocetDniObdobie7 = (int)VypocetPoctuDni(dObdobieOd7, dObdobieDo7);

            if (__Usual.__InexactEquals(oDCPOCDNI7.Value, 0) || lbBezZapisu || llGenProc)
            {
                nPocetDni7 = (int)VypocetPoctuDni(oDCdatumod7.Value, oDCdatumdo7.Value);
            }
            else
            {
                nPocetDni7 = (int)oDCPOCDNI7.Value;
            }

            if (nPocetDni7 != 0)
            {
                if (nPocetDniObdobie7 == nPocetDni7 && __Usual.__InexactEquals(oDCPausal7.Value, 0))
                {
                    nPausal7 = lnEvidpopl;
                }
                else
                {
                    nPausal7 = (__Float)oDCPausal7.Value;
                }
            }
        }

        // Month 8 has a 31-day full period.
        if (lbBezZapisu && __Usual.__InexactNotEquals(pMesiac, 8))
        {
            nPocetDni8 = (int)oDCPOCDNI8.Value;
            nPausal8 = (__Float)oDCPausal8.Value;
        }
        else
        {
            nPocetDniObdobie8 = (int)VypocetPoctuDni(dObdobieOd8, dObdobieDo8);

            if (__Usual.__InexactEquals(oDCPOCDNI8.Value, 0) || lbBezZapisu || llGenProc)
            {
                nPocetDni8 = (int)VypocetPoctuDni(oDCdatumod8.Value, oDCdatumdo8.Value);
            }
            else
            {
                nPocetDni8 = (int)oDCPOCDNI8.Value;
            }

            if (nPocetDni8 != 0)
            {
                if (nPocetDniObdobie8 == nPocetDni8 && __Usual.__InexactEquals(oDCPausal8.Value, 0))
                {
                    nPausal8 = lnEvidpopl;
                }
                else
                {
                    nPausal8 = (__Float)oDCPausal8.Value;
                }
            }
        }

        // Month 9 has a 30-day full period.
        if (lbBezZapisu && __Usual.__InexactNotEquals(pMesiac, 9))
        {
            nPocetDni9 = (int)oDCPOCDNI9.Value;
            nPausal9 = (__Float)oDCPausal9.Value;
        }
        else
        {
            nPocetDniObdobie9 = (int)VypocetPoctuDni(dObdobieOd9, dObdobieDo9);

            if (__Usual.__InexactEquals(oDCPOCDNI9.Value, 0) || lbBezZapisu || llGenProc)
            {
                nPocetDni9 = (int)VypocetPoctuDni(oDCdatumod9.Value, oDCdatumdo9.Value);
            }
            else
            {
                nPocetDni9 = (int)oDCPOCDNI9.Value;
            }

            if (nPocetDni9 != 0)
            {
                if (nPocetDniObdobie9 == nPocetDni9 && __Usual.__InexactEquals(oDCPausal9.Value, 0))
                {
                    nPausal9 = lnEvidpopl;
                }
                else
                {
                    nPausal9 = (__Float)oDCPausal9.Value;
                }
            }
        }

        // Month 10 has a 31-day full period.
        if (lbBezZapisu && __Usual.__InexactNotEquals(pMesiac, 10))
        {
            nPocetDni10 = (int)oDCPOCDNI10.Value;
            nPausal10 = (__Float)oDCPausal10.Value;
        }
        else
        {
            nPocetDniObdobie10 = (int)VypocetPoctuDni(dObdobieOd10, dObdobieDo10);

            if (__Usual.__InexactEquals(oDCPOCDNI10.Value, 0) || lbBezZapisu || llGenProc)
            {
                nPocetDni10 = (int)VypocetPoctuDni(oDCdatumod10.Value, oDCdatumdo10.Value);
            }
            else
            {
                nPocetDni10 = (int)oDCPOCDNI10.Value;
            }

            if (nPocetDni10 != 0)
            {
                if (nPocetDniObdobie10 == nPocetDni10 && __Usual.__InexactEquals(oDCPausal10.Value, 0))
                {
                    nPausal10 = lnEvidpopl;
                }
                else
                {
                    nPausal10 = (__Float)oDCPausal10.Value;
                }
            }
        }

        // Month 11 has a 30-day full period.
        if (lbBezZapisu && __Usual.__InexactNotEquals(pMesiac, 11))
        {
            nPocetDni11 = (int)oDCPOCDNI11.Value;
            nPausal11 = (__Float)oDCPausal11.Value;
        }
        else
        {
            nPocetDniObdobie11 = (int)VypocetPoctuDni(dObdobieOd11, dObdobieDo11);

            if (__Usual.__InexactEquals(oDCPOCDNI11.Value, 0) || lbBezZapisu || llGenProc)
            {
                nPocetDni11 = (int)VypocetPoctuDni(oDCdatumod11.Value, oDCdatumdo11.Value);
            }
            else
            {
                nPocetDni11 = (int)oDCPOCDNI11.Value;
            }

            if (nPocetDni11 != 0)
            {
                if (nPocetDniObdobie11 == nPocetDni11 && __Usual.__InexactEquals(oDCPausal11.Value, 0))
                {
                    nPausal11 = lnEvidpopl;
                }
                else
                {
                    nPausal11 = (__Float)oDCPausal11.Value;
                }
            }
        }

        // Month 12 ends on 31.12, the last day of the year taken from G_ROK.
        if (lbBezZapisu && __Usual.__InexactNotEquals(pMesiac, 12))
        {
            nPocetDni12 = (int)oDCPOCDNI12.Value;
            nPausal12 = (__Float)oDCPausal12.Value;
        }
        else
        {
            nPocetDniObdobie12 = (int)VypocetPoctuDni(dObdobieOd12, dObdobieDo12);

            if (__Usual.__InexactEquals(oDCPOCDNI12.Value, 0) || lbBezZapisu || llGenProc)
            {
                nPocetDni12 = (int)VypocetPoctuDni(oDCdatumod12.Value, oDCdatumdo12.Value);
            }
            else
            {
                nPocetDni12 = (int)oDCPOCDNI12.Value;
            }

            if (nPocetDni12 != 0)
            {
                if (nPocetDniObdobie12 == nPocetDni12 && __Usual.__InexactEquals(oDCPausal12.Value, 0))
                {
                    nPausal12 = lnEvidpopl;
                }
                else
                {
                    nPausal12 = (__Float)oDCPausal12.Value;
                }
            }
        }

        // Each monthly total is flat plus 1.5 per day, passed through EuroOdsekni before it is
        // stored. Example: flat 0 with 10 days gives 0 + 15.00 = 15.00 as the input.
        oDCcelkom1.Value = UTILDZN.Functions.EuroOdsekni(nPausal1 + slPausal1 * (__Float)nPocetDni1);
        oDCcelkom2.Value = UTILDZN.Functions.EuroOdsekni(nPausal2 + slPausal2 * (__Float)nPocetDni2);
        oDCcelkom3.Value = UTILDZN.Functions.EuroOdsekni(nPausal3 + slPausal3 * (__Float)nPocetDni3);
        oDCcelkom4.Value = UTILDZN.Functions.EuroOdsekni(nPausal4 + slPausal4 * (__Float)nPocetDni4);
        oDCcelkom5.Value = UTILDZN.Functions.EuroOdsekni(nPausal5 + slPausal5 * (__Float)nPocetDni5);
        oDCcelkom6.Value = UTILDZN.Functions.EuroOdsekni(nPausal6 + slPausal6 * (__Float)nPocetDni6);
        oDCcelkom7.Value = UTILDZN.Functions.EuroOdsekni(nPausal7 + slPausal7 * (__Float)nPocetDni7);
        oDCcelkom8.Value = UTILDZN.Functions.EuroOdsekni(nPausal8 + slPausal8 * (__Float)nPocetDni8);
        oDCcelkom9.Value = UTILDZN.Functions.EuroOdsekni(nPausal9 + slPausal9 * (__Float)nPocetDni9);
        oDCcelkom10.Value = UTILDZN.Functions.EuroOdsekni(nPausal10 + slPausal10 * (__Float)nPocetDni10);
        oDCcelkom11.Value = UTILDZN.Functions.EuroOdsekni(nPausal11 + slPausal11 * (__Float)nPocetDni11);
        oDCcelkom12.Value = UTILDZN.Functions.EuroOdsekni(nPausal12 + slPausal12 * (__Float)nPocetDni12);

        // The yearly sum is built in two halves of six months each, from the control values just
        // written rather than from the local totals.
        oDCP_DAN.Value = oDCcelkom1.Value + oDCcelkom2.Value + oDCcelkom3.Value + oDCcelkom4.Value + oDCcelkom5.Value + oDCcelkom6.Value;
        oDCP_DAN.Value = oDCP_DAN.Value + (oDCcelkom7.Value + oDCcelkom8.Value + oDCcelkom9.Value + oDCcelkom10.Value + oDCcelkom11.Value + oDCcelkom12.Value);

        // The balance is the yearly sum minus the amount already held in oDCuhrp_dan, and it is
        // copied unchanged into oDCspolu.
        oDCzvysp_dan.Value = oDCP_DAN.Value - oDCuhrp_dan.Value;
        oDCspolu.Value = oDCzvysp_dan.Value;

        // Writing the used counts and flats back makes the form show what was charged. A later
        // single-month call reads these values for the months it leaves alone.
        oDCPausal1.Value = nPausal1;
        oDCStrava1.Value = slPausal1;
        oDCPOCDNI1.Value = nPocetDni1;
        oDCPausal2.Value = nPausal2;
        oDCStrava2.Value = slPausal2;
        oDCPOCDNI2.Value = nPocetDni2;
        oDCPausal3.Value = nPausal3;
        oDCStrava3.Value = slPausal3;
        oDCPOCDNI3.Value = nPocetDni3;
        oDCPausal4.Value = nPausal4;
        oDCStrava4.Value = slPausal4;
        oDCPOCDNI4.Value = nPocetDni4;
        oDCPausal5.Value = nPausal5;
        oDCStrava5.Value = slPausal5;
        oDCPOCDNI5.Value = nPocetDni5;
        oDCPausal6.Value = nPausal6;
        oDCStrava6.Value = slPausal6;
        oDCPOCDNI6.Value = nPocetDni6;
        oDCPausal7.Value = nPausal7;
        oDCStrava7.Value = slPausal7;
        oDCPOCDNI7.Value = nPocetDni7;
        oDCPausal8.Value = nPausal8;
        oDCStrava8.Value = slPausal8;
        oDCPOCDNI8.Value = nPocetDni8;
        oDCPausal9.Value = nPausal9;
        oDCStrava9.Value = slPausal9;
        oDCPOCDNI9.Value = nPocetDni9;
        oDCPausal10.Value = nPausal10;
        oDCStrava10.Value = slPausal10;
        oDCPOCDNI10.Value = nPocetDni10;
        oDCPausal11.Value = nPausal11;
        oDCStrava11.Value = slPausal11;
        oDCPOCDNI11.Value = nPocetDni11;
        oDCPausal12.Value = nPausal12;
        oDCStrava12.Value = slPausal12;
        oDCPOCDNI12.Value = nPocetDni12;

        // Returns the yearly sum read back from its control.
        return oDCP_DAN.Value;
    }

    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public virtual __Usual Rôzne_Obraz(params __Usual[] x)
    {
        // Switches the form to single-record view and returns the window itself.
        this.ViewAs(ControlSymbols._formview);
        return new __Usual(this);
    }

    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public virtual __Usual Rôzne_Riadok(params __Usual[] x)
    {
        // When G_DANZNEHN is set, the shared oInfoKataster window is hidden before the form
        // switches to the table view.
        if (Global.Functions.G_DANZNEHN)
        {
            XSharp.RT.Functions.Send(new __Usual((object)Global.Functions.oInfoKataster), "hide");
        }

        this.ViewAs(ControlSymbols._browseview);
        return new __Usual(this);
    }

    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public virtual __Usual Rôzne_Späť(params __Usual[] x)
    {
        // Steps back one record unless the server reports record number 1, so repeated calls stop
        // there instead of skipping before it.
        if (!__Usual.__InexactEquals(XSharp.RT.Functions.IVarGet(__Usual.ToObject(Server), "RECNO"), 1))
        {
            XSharp.RT.Functions.Send(Server, "Skip", -1);
        }

        // Refreshes the form for the record now under the cursor, even when no move took place.
        StavRiadok();

        // In browse view, focus goes back to the browser so keyboard navigation continues in the
        // grid.
        if ((__Symbol)CurrentView == ControlSymbols._browseview)
        {
            XSharp.RT.Functions.Send(Browser, "SetFocus");
        }

        return new __Usual(this);
    }

    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public virtual __Usual Rôzne_Začiatok_súboru(params __Usual[] x)
    {
        // Moves to the first record and then refreshes the form through StavRiadok.
        XSharp.RT.Functions.Send(Server, "GoTop");
        StavRiadok();

        return new __Usual(this);
    }

    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public virtual __Usual Rôzne_Koniec_súboru(params __Usual[] x)
    {
        // Moves to the last record and then refreshes the form through StavRiadok.
        XSharp.RT.Functions.Send(Server, "GoBottom");
        StavRiadok();
        return new __Usual(this);
    }

    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public virtual __Usual Rôzne_Dopredu(params __Usual[] x)
    {
        // Skips forward only while the record number differs from the record count. At the last
        // record nothing moves and the form is not refreshed.
        if (!__Usual.__InexactEquals(XSharp.RT.Functions.IVarGet(__Usual.ToObject(Server), "recno"),
                                     XSharp.RT.Functions.IVarGet(__Usual.ToObject(Server), "RECCOUNT")))
        {
            XSharp.RT.Functions.Send(Server, "Skip");
            StavRiadok();
            if ((__Symbol)CurrentView == ControlSymbols._browseview)
            {
                XSharp.RT.Functions.Send(Browser, "SetFocus");
            }
        }
        return new __Usual(this);
    }

    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public virtual __Usual Rôzne_Info(params __Usual[] x)
    {
        __Usual lsNazov;
        // In browse view, the name of the grid's current column is passed on. In form view, the
        // focused field name from the global is passed on instead.
        if ((__Symbol)CurrentView == ControlSymbols._browseview)
        {
            lsNazov = XSharp.RT.Functions.IVarGet(__Usual.ToObject(XSharp.RT.Functions.IVarGet(__Usual.ToObject(Browser), "CurrentColumn")), "Name");
        }
        else
        {
            lsNazov = Global.Functions.pFokusMenoDBFPrem;
        }

        // Shows the info for that name through InfoSQL, with this window and the shell window as
        // its first two arguments.
        UTILDZN.Functions.InfoSQL(new __Usual(this), new __Usual((object)Global.Functions.oShellOkno), __Usual._NIL, lsNazov);

        return new __Usual(this);
    }

    [XSharp.Internal.ClipperCallingConvention(new string[] { "oMouseEvent" })]
    public override __Usual MouseButtonDoubleClick(params __Usual[] x)
    {
        // A double-click toggles between the two views: from browse to form, and from form back to
        // browse.
        if ((__Symbol)CurrentView == ControlSymbols._browseview)
        {
            this.Rôzne_Obraz();
        }
        else
        {
            this.Rôzne_Riadok();
        }
        return new __Usual(this);
    }
}
