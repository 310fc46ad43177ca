/*
 * Recalculates a yearly sum on a data window from twelve monthly rows, each with a day count, a
 * flat amount (Pausal), a per-day rate (Strava) and a date range. For each month it settles the
 * day count and flat amount, then computes flat + rate × days, rounds it through EuroOdsekni, and
 * adds the twelve results into oDCP_DAN. It then subtracts oDCuhrp_dan and writes every month's
 * working values back into the same controls. Because those controls are read at the start, each
 * call builds on the values the previous call stored.
 */
using XSharp;

partial class W_JasleDS : VO.DataWindow
{
	[XSharp.Internal.ClipperCallingConvention(new string[] { "BezZapisu", "pMesiac" })]
	public virtual __Usual xxxPrepocetDane(params __Usual[] args)
	{
		// Arguments arrive in a Clipper-style array, so a missing argument becomes NIL rather than
		// raising an error.
		int argCount = args != null ? args.Length : 0;
		__Usual BezZapisu = argCount >= 1 ? args[0] : __Usual._NIL;
		__Usual pMesiac = argCount >= 2 ? args[1] : __Usual._NIL;

		__Date dDatOd1, dDatOd2, dDatOd3, dDatOd4, dDatOd5, dDatOd6, dDatOd7, dDatOd8, dDatOd9, dDatOd10, dDatOd11, dDatOd12;
		__Date dDatDo1, dDatDo2, dDatDo3, dDatDo4, dDatDo5, dDatDo6, dDatDo7, dDatDo8, dDatDo9, dDatDo10, dDatDo11, dDatDo12;
		int nPocDni1, nPocDni2, nPocDni3, nPocDni4, nPocDni5, nPocDni6, nPocDni7, nPocDni8, nPocDni9, nPocDni10, nPocDni11, nPocDni12;
		__Float nSum1 = default, nSum2 = default, nSum3 = default, nSum4 = default, nSum5 = default, nSum6 = default,
			nSum7 = default, nSum8 = default, nSum9 = default, nSum10 = default, nSum11 = default, nSum12 = default;
		__Float nStr1, nStr2, nStr3, nStr4, nStr5, nStr6, nStr7, nStr8, nStr9, nStr10, nStr11, nStr12;
		int nDnePoTerm;
		bool lChanged = false;
		__Float nDanUhrada;

		// The flat amount used for a month whose day count equals the whole calendar month while
		// its Pausal control is still zero.
		nDanUhrada = (__Float) 250;

		// Recalculation mode is on only when BezZapisu is passed and is false. A NIL or true value
		// leaves it off.
		if (!BezZapisu.IsNil && !(bool) BezZapisu)
		{
			lChanged = true;
		}

		bool lDatoveZmeny = false;

		// Date-driven mode applies only outside recalculation mode, and only when the global focus
		// name equals "DATUM". It forces every month to recount its days from its date controls.
		if (!lChanged && XSharp.RT.Functions.__StringEquals(Global.Functions.pFokusMenoDBFPrem, "DATUM"))
		{
			lDatoveZmeny = true;
		}

		// The per-day rate is the same 1.50, at two decimals, for all twelve months. It is stored
		// back into the Strava controls at the end, so any value typed there is replaced.
		nStr1 = new __Float(1.50, 0, 2);
		nStr2 = new __Float(1.50, 0, 2);
		nStr3 = new __Float(1.50, 0, 2);
		nStr4 = new __Float(1.50, 0, 2);
		nStr5 = new __Float(1.50, 0, 2);
		nStr6 = new __Float(1.50, 0, 2);
		nStr7 = new __Float(1.50, 0, 2);
		nStr8 = new __Float(1.50, 0, 2);
		nStr9 = new __Float(1.50, 0, 2);
		nStr10 = new __Float(1.50, 0, 2);
		nStr11 = new __Float(1.50, 0, 2);
		nStr12 = new __Float(1.50, 0, 2);

		// Month bounds are built as "dd.mm." plus G_ROK and parsed by CToD. CToD reads them
		// according to the runtime date format, so they come out right only when that format is
		// day-first with dots.
		dDatOd1 = XSharp.RT.Functions.CToD("01.01." + Global.Functions.G_ROK);
		dDatDo1 = XSharp.RT.Functions.CToD("31.01." + Global.Functions.G_ROK);

		dDatOd2 = XSharp.RT.Functions.CToD("01.02." + Global.Functions.G_ROK);
		// February ends on the day before 1 March, so leap years end on the 29th.
		dDatDo2 = XSharp.RT.Functions.CToD("01.03." + Global.Functions.G_ROK) - 1;

		dDatOd3 = XSharp.RT.Functions.CToD("01.03." + Global.Functions.G_ROK);
		dDatDo3 = XSharp.RT.Functions.CToD("31.03." + Global.Functions.G_ROK);

		dDatOd4 = XSharp.RT.Functions.CToD("01.04." + Global.Functions.G_ROK);
		dDatDo4 = XSharp.RT.Functions.CToD("30.04." + Global.Functions.G_ROK);

		dDatOd5 = XSharp.RT.Functions.CToD("01.05." + Global.Functions.G_ROK);
		dDatDo5 = XSharp.RT.Functions.CToD("31.05." + Global.Functions.G_ROK);

		dDatOd6 = XSharp.RT.Functions.CToD("01.06." + Global.Functions.G_ROK);
		dDatDo6 = XSharp.RT.Functions.CToD("30.06." + Global.Functions.G_ROK);

		dDatOd7 = XSharp.RT.Functions.CToD("01.07." + Global.Functions.G_ROK);
		dDatDo7 = XSharp.RT.Functions.CToD("31.07." + Global.Functions.G_ROK);

		dDatOd8 = XSharp.RT.Functions.CToD("01.08." + Global.Functions.G_ROK);
		dDatDo8 = XSharp.RT.Functions.CToD("31.08." + Global.Functions.G_ROK);

		dDatOd9 = XSharp.RT.Functions.CToD("01.09." + Global.Functions.G_ROK);
		dDatDo9 = XSharp.RT.Functions.CToD("30.09." + Global.Functions.G_ROK);

		dDatOd10 = XSharp.RT.Functions.CToD("01.10." + Global.Functions.G_ROK);
		dDatDo10 = XSharp.RT.Functions.CToD("31.10." + Global.Functions.G_ROK);

		dDatOd11 = XSharp.RT.Functions.CToD("01.11." + Global.Functions.G_ROK);
		dDatDo11 = XSharp.RT.Functions.CToD("30.11." + Global.Functions.G_ROK);

		dDatOd12 = XSharp.RT.Functions.CToD("01.12." + Global.Functions.G_ROK);
		dDatDo12 = XSharp.RT.Functions.CToD("31.12." + Global.Functions.G_ROK);

		// In recalculation mode, only the month equal to pMesiac is recomputed, and the other
		// months reuse their stored day count and Pausal. Outside that mode, the condition is
		// false, so every month takes the else branch.
		if (lChanged && pMesiac != 1)
		{
			nPocDni1 = (int) oDCPOCDNI1.Value;
			nSum1 = (__Float) oDCPausal1.Value;
		}
		else
		{
			// Day count of the full calendar month, used only to decide whether the row covers the
			// entire month.
			nDnePoTerm = (int) VypocetPoctuDni(dDatOd1, dDatDo1);

			// The day count is recounted from the row's date controls when the stored count is
			// zero, in recalculation mode, or in date-driven mode. Otherwise the stored count is
			// trusted.
			if (oDCPOCDNI1.Value == 0 || lChanged || lDatoveZmeny)
			{
				nPocDni1 = (int) VypocetPoctuDni(oDCdatumod1.Value, oDCdatumdo1.Value);
			}
			else
			{
				nPocDni1 = (int) oDCPOCDNI1.Value;
			}

			// With zero days, nSum1 keeps its default of zero. The write-back then clears the
			// month's Pausal control as well.
			if (nPocDni1 != 0)
			{
				// Example: if the January dates produce the same count as the full month (say 31)
				// and Pausal is 0, then nSum1 becomes 250 and the total is 250 + 1.50 × 31 =
				// 296.50. A nonzero Pausal, including a 250 written back by an earlier call, is
				// kept unchanged.
				if (nDnePoTerm == nPocDni1 && oDCPausal1.Value == 0)
				{
					nSum1 = nDanUhrada;
				}
				else
				{
					nSum1 = (__Float) oDCPausal1.Value;
				}
			}
		}

		// February and each later month repeat January's steps with their own controls.
		if (lChanged && pMesiac != 2)
		{
			nPocDni2 = (int) oDCPOCDNI2.Value;
			nSum2 = (__Float) oDCPausal2.Value;
		}
		else
		{
			// Because dDatDo2 is derived from 1 March, the full-month count for February follows
			// the leap year of G_ROK.
			nDnePoTerm = (int) VypocetPoctuDni(dDatOd2, dDatDo2);

			if (oDCPOCDNI2.Value == 0 || lChanged || lDatoveZmeny)
			{
				nPocDni2 = (int) VypocetPoctuDni(oDCdatumod2.Value, oDCdatumdo2.Value);
			}
			else
			{
				nPocDni2 = (int) oDCPOCDNI2.Value;
			}

			if (nPocDni2 != 0)
			{
				if (nDnePoTerm == nPocDni2 && oDCPausal2.Value == 0)
				{
					nSum2 = nDanUhrada;
				}
				else
				{
					nSum2 = (__Float) oDCPausal2.Value;
				}
			}
		}

		// As with the other months, in recalculation mode March keeps its stored values unless
		// pMesiac is 3.
		if (lChanged && pMesiac != 3)
		{
			nPocDni3 = (int) oDCPOCDNI3.Value;
			nSum3 = (__Float) oDCPausal3.Value;
		}
		else
		{
			nDnePoTerm = (int) VypocetPoctuDni(dDatOd3, dDatDo3);

			if (oDCPOCDNI3.Value == 0 || lChanged || lDatoveZmeny)
			{
				nPocDni3 = (int) VypocetPoctuDni(oDCdatumod3.Value, oDCdatumdo3.Value);
			}
			else
			{
				nPocDni3 = (int) oDCPOCDNI3.Value;
			}

			if (nPocDni3 != 0)
			{
				if (nDnePoTerm == nPocDni3 && oDCPausal3.Value == 0)
				{
					nSum3 = nDanUhrada;
				}
				else
				{
					nSum3 = (__Float) oDCPausal3.Value;
				}
			}
		}

		if (lChanged && pMesiac != 4)
		{
			nPocDni4 = (int) oDCPOCDNI4.Value;
			nSum4 = (__Float) oDCPausal4.Value;
		}
		else
		{
			nDnePoTerm = (int) VypocetPoctuDni(dDatOd4, dDatDo4);

			if (oDCPOCDNI4.Value == 0 || lChanged || lDatoveZmeny)
			{
				nPocDni4 = (int) VypocetPoctuDni(oDCdatumod4.Value, oDCdatumdo4.Value);
			}
			else
			{
				nPocDni4 = (int) oDCPOCDNI4.Value;
			}

			if (nPocDni4 != 0)
			{
				if (nDnePoTerm == nPocDni4 && oDCPausal4.Value == 0)
				{
					nSum4 = nDanUhrada;
				}
				else
				{
					nSum4 = (__Float) oDCPausal4.Value;
				}
			}
		}

		// May follows the same pattern: stored values, or a recount and flat-amount decision when
		// it is the selected month or outside recalculation mode.
		if (lChanged && pMesiac != 5)
		{
			nPocDni5 = (int) oDCPOCDNI5.Value;
			nSum5 = (__Float) oDCPausal5.Value;
		}
		else
		{
			nDnePoTerm = (int) VypocetPoctuDni(dDatOd5, dDatDo5);

			if (oDCPOCDNI5.Value == 0 || lChanged || lDatoveZmeny)
			{
				nPocDni5 = (int) VypocetPoctuDni(oDCdatumod5.Value, oDCdatumdo5.Value);
			}
			else
			{
				nPocDni5 = (int) oDCPOCDNI5.Value;
			}

			if (nPocDni5 != 0)
			{
				if (nDnePoTerm == nPocDni5 && oDCPausal5.Value == 0)
				{
					nSum5 = nDanUhrada;
				}
				else
				{
					nSum5 = (__Float) oDCPausal5.Value;
				}
			}
		}

		if (lChanged && pMesiac != 6)
		{
			nPocDni6 = (int) oDCPOCDNI6.Value;
			nSum6 = (__Float) oDCPausal6.Value;
		}
		else
		{
			nDnePoTerm = (int) VypocetPoctuDni(dDatOd6, dDatDo6);

			if (oDCPOCDNI6.Value == 0 || lChanged || lDatoveZmeny)
			{
				nPocDni6 = (int) VypocetPoctuDni(oDCdatumod6.Value, oDCdatumdo6.Value);
			}
			else
			{
				nPocDni6 = (int) oDCPOCDNI6.Value;
			}

			if (nPocDni6 != 0)
			{
				if (nDnePoTerm == nPocDni6 && oDCPausal6.Value == 0)
				{
					nSum6 = nDanUhrada;
				}
				else
				{
					nSum6 = (__Float) oDCPausal6.Value;
				}
			}
		}

		if (lChanged && pMesiac != 7)
		{
			nPocDni7 = (int) oDCPOCDNI7.Value;
			nSum7 = (__Float) oDCPausal7.Value;
		}
		else
		{
			nDnePoTerm = (int) VypocetPoctuDni(dDatOd7, dDatDo7);

			if (oDCPOCDNI7.Value == 0 || lChanged || lDatoveZmeny)
			{
				nPocDni7 = (int) VypocetPoctuDni(oDCdatumod7.Value, oDCdatumdo7.Value);
			}
			else
			{
				nPocDni7 = (int) oDCPOCDNI7.Value;
			}

			if (nPocDni7 != 0)
			{
				if (nDnePoTerm == nPocDni7 && oDCPausal7.Value == 0)
				{
					nSum7 = nDanUhrada;
				}
				else
				{
					nSum7 = (__Float) oDCPausal7.Value;
				}
			}
		}

		// August uses the same rules; the 250 substitution still requires its Pausal control to be
		// zero.
		if (lChanged && pMesiac != 8)
		{
			nPocDni8 = (int) oDCPOCDNI8.Value;
			nSum8 = (__Float) oDCPausal8.Value;
		}
		else
		{
			nDnePoTerm = (int) VypocetPoctuDni(dDatOd8, dDatDo8);

			if (oDCPOCDNI8.Value == 0 || lChanged || lDatoveZmeny)
			{
				nPocDni8 = (int) VypocetPoctuDni(oDCdatumod8.Value, oDCdatumdo8.Value);
			}
			else
			{
				nPocDni8 = (int) oDCPOCDNI8.Value;
			}

			if (nPocDni8 != 0)
			{
				if (nDnePoTerm == nPocDni8 && oDCPausal8.Value == 0)
				{
					nSum8 = nDanUhrada;
				}
				else
				{
					nSum8 = (__Float) oDCPausal8.Value;
				}
			}
		}

		if (lChanged && pMesiac != 9)
		{
			nPocDni9 = (int) oDCPOCDNI9.Value;
			nSum9 = (__Float) oDCPausal9.Value;
		}
		else
		{
			nDnePoTerm = (int) VypocetPoctuDni(dDatOd9, dDatDo9);

			if (oDCPOCDNI9.Value == 0 || lChanged || lDatoveZmeny)
			{
				nPocDni9 = (int) VypocetPoctuDni(oDCdatumod9.Value, oDCdatumdo9.Value);
			}
			else
			{
				nPocDni9 = (int) oDCPOCDNI9.Value;
			}

			if (nPocDni9 != 0)
			{
				if (nDnePoTerm == nPocDni9 && oDCPausal9.Value == 0)
				{
					nSum9 = nDanUhrada;
				}
				else
				{
					nSum9 = (__Float) oDCPausal9.Value;
				}
			}
		}

		if (lChanged && pMesiac != 10)
		{
			nPocDni10 = (int) oDCPOCDNI10.Value;
			nSum10 = (__Float) oDCPausal10.Value;
		}
		else
		{
			nDnePoTerm = (int) VypocetPoctuDni(dDatOd10, dDatDo10);

			if (oDCPOCDNI10.Value == 0 || lChanged || lDatoveZmeny)
			{
				nPocDni10 = (int) VypocetPoctuDni(oDCdatumod10.Value, oDCdatumdo10.Value);
			}
			else
			{
				nPocDni10 = (int) oDCPOCDNI10.Value;
			}

			if (nPocDni10 != 0)
			{
				if (nDnePoTerm == nPocDni10 && oDCPausal10.Value == 0)
				{
					nSum10 = nDanUhrada;
				}
				else
				{
					nSum10 = (__Float) oDCPausal10.Value;
				}
			}
		}

		if (lChanged && pMesiac != 11)
		{
			nPocDni11 = (int) oDCPOCDNI11.Value;
			nSum11 = (__Float) oDCPausal11.Value;
		}
		else
		{
			nDnePoTerm = (int) VypocetPoctuDni(dDatOd11, dDatDo11);

			if (oDCPOCDNI11.Value == 0 || lChanged || lDatoveZmeny)
			{
				nPocDni11 = (int) VypocetPoctuDni(oDCdatumod11.Value, oDCdatumdo11.Value);
			}
			else
			{
				nPocDni11 = (int) oDCPOCDNI11.Value;
			}

			if (nPocDni11 != 0)
			{
				if (nDnePoTerm == nPocDni11 && oDCPausal11.Value == 0)
				{
					nSum11 = nDanUhrada;
				}
				else
				{
					nSum11 = (__Float) oDCPausal11.Value;
				}
			}
		}

		// December is the last month handled. After this block, all twelve nSum and nPocDni values
		// are settled.
		if (lChanged && pMesiac != 12)
		{
			nPocDni12 = (int) oDCPOCDNI12.Value;
			nSum12 = (__Float) oDCPausal12.Value;
		}
		else
		{
			nDnePoTerm = (int) VypocetPoctuDni(dDatOd12, dDatDo12);

			if (oDCPOCDNI12.Value == 0 || lChanged || lDatoveZmeny)
			{
				nPocDni12 = (int) VypocetPoctuDni(oDCdatumod12.Value, oDCdatumdo12.Value);
			}
			else
			{
				nPocDni12 = (int) oDCPOCDNI12.Value;
			}

			if (nPocDni12 != 0)
			{
				if (nDnePoTerm == nPocDni12 && oDCPausal12.Value == 0)
				{
					nSum12 = nDanUhrada;
				}
				else
				{
					nSum12 = (__Float) oDCPausal12.Value;
				}
			}
		}

		// Each monthly total is the flat amount plus rate times days, passed through EuroOdsekni
		// before display. For example, 0 + 1.50 × 10 gives 15.00.
		oDCcelkom1.Value = UTILDZN.Functions.EuroOdsekni(nSum1 + (nStr1 * nPocDni1));
		oDCcelkom2.Value = UTILDZN.Functions.EuroOdsekni(nSum2 + (nStr2 * nPocDni2));
		oDCcelkom3.Value = UTILDZN.Functions.EuroOdsekni(nSum3 + (nStr3 * nPocDni3));
		oDCcelkom4.Value = UTILDZN.Functions.EuroOdsekni(nSum4 + (nStr4 * nPocDni4));
		oDCcelkom5.Value = UTILDZN.Functions.EuroOdsekni(nSum5 + (nStr5 * nPocDni5));
		oDCcelkom6.Value = UTILDZN.Functions.EuroOdsekni(nSum6 + (nStr6 * nPocDni6));
		oDCcelkom7.Value = UTILDZN.Functions.EuroOdsekni(nSum7 + (nStr7 * nPocDni7));
		oDCcelkom8.Value = UTILDZN.Functions.EuroOdsekni(nSum8 + (nStr8 * nPocDni8));
		oDCcelkom9.Value = UTILDZN.Functions.EuroOdsekni(nSum9 + (nStr9 * nPocDni9));
		oDCcelkom10.Value = UTILDZN.Functions.EuroOdsekni(nSum10 + (nStr10 * nPocDni10));
		oDCcelkom11.Value = UTILDZN.Functions.EuroOdsekni(nSum11 + (nStr11 * nPocDni11));
		oDCcelkom12.Value = UTILDZN.Functions.EuroOdsekni(nSum12 + (nStr12 * nPocDni12));

		// The twelve rounded totals are summed in two statements. The sum therefore uses the
		// already rounded values, not the raw products.
		oDCP_DAN.Value = oDCcelkom1.Value + oDCcelkom2.Value + oDCcelkom3.Value + oDCcelkom4.Value + oDCcelkom5.Value + oDCcelkom6.Value;
		oDCP_DAN.Value += oDCcelkom7.Value + oDCcelkom8.Value + oDCcelkom9.Value + oDCcelkom10.Value + oDCcelkom11.Value + oDCcelkom12.Value;

		// The paid amount in oDCuhrp_dan is subtracted from the total. The result can be negative
		// when more has been paid than is due, and oDCspolu simply mirrors it.
		oDCzvysp_dan.Value = oDCP_DAN.Value - oDCuhrp_dan.Value;
		oDCspolu.Value = oDCzvysp_dan.Value;

		// Uloz udaje do atributov objektu

		oDCPausal1.Value = nSum1;
		// The write-back has to come after the totals. The next call reads these controls as its
		// starting values: stored counts and flat amounts stay fixed for unselected months in
		// recalculation mode.
		oDCStrava1.Value = nStr1;
		oDCPOCDNI1.Value = nPocDni1;

		oDCPausal2.Value = nSum2;
		oDCStrava2.Value = nStr2;
		// Storing the recounted February days means a later call outside recalculation and
		// date-driven mode reuses this count instead of the dates.
		oDCPOCDNI2.Value = nPocDni2;

		oDCPausal3.Value = nSum3;
		oDCStrava3.Value = nStr3;
		oDCPOCDNI3.Value = nPocDni3;

		oDCPausal4.Value = nSum4;
		oDCStrava4.Value = nStr4;
		oDCPOCDNI4.Value = nPocDni4;

		oDCPausal5.Value = nSum5;
		oDCStrava5.Value = nStr5;
		oDCPOCDNI5.Value = nPocDni5;

		oDCPausal6.Value = nSum6;
		oDCStrava6.Value = nStr6;
		// June's stored count becomes the value compared against the full month on the next
		// recount.
		oDCPOCDNI6.Value = nPocDni6;

		oDCPausal7.Value = nSum7;
		oDCStrava7.Value = nStr7;
		oDCPOCDNI7.Value = nPocDni7;

		oDCPausal8.Value = nSum8;
		oDCStrava8.Value = nStr8;
		oDCPOCDNI8.Value = nPocDni8;

		oDCPausal9.Value = nSum9;
		oDCStrava9.Value = nStr9;
		oDCPOCDNI9.Value = nPocDni9;

		oDCPausal10.Value = nSum10;
		oDCStrava10.Value = nStr10;
		// A zero count stored here makes the next call recount October from its date controls,
		// because a zero count always triggers recounting.
		oDCPOCDNI10.Value = nPocDni10;

		oDCPausal11.Value = nSum11;
		oDCStrava11.Value = nStr11;
		oDCPOCDNI11.Value = nPocDni11;

		oDCPausal12.Value = nSum12;
		oDCStrava12.Value = nStr12;
		// December's values are written last; nothing after this reads the monthly controls again
		// in this call.
		oDCPOCDNI12.Value = nPocDni12;

		// Returns the gross yearly total before subtracting the paid amount, not the difference
		// held in oDCzvysp_dan.
		return oDCP_DAN.Value;
	}
}
