/*
 * Rebuilds twelve monthly list views of tax and levy entries and totals them. For each month 1 to
 * 12 it fetches document sums through one of two summing functions, chosen by G_VERSION and G_ROK,
 * and for two versions it also fetches extra sums for codes "7" and "8". Each non-zero amount is
 * written into one reused ListViewItem with the constant symbol, kspopl and popis taken from the
 * same index of their arrays. Depending on G_ROZDEL, the entry is then passed to AddItemDan and
 * InsertWord and added to the running total. At the end the total goes into the window caption and
 * into the owner's SumaDan.
 */
using XSharp;
using VO;

/// <summary>
/// The W_MesPredpisSub2013 class.
/// </summary>
public partial class W_MesPredpisSub2013 : DataWindow
{
	[XSharp.Internal.ClipperCallingConvention(new string[] { })]
	public virtual __Usual NaplnListViewDan(params __Usual[] args)
	{
		// Grand total across all months of the amounts actually added.
		__Float nsucMes;
		// A single item is created once and refilled for every entry, so each block must set all
		// four fields before handing it on.
		ListViewItem nItem;
		int nMes;
		__Float nSumaA1 = (__Float)0, nSumaA2 = (__Float)0, nSumaA3 = (__Float)0;
		__Float nSumaA5 = (__Float)0, nSumaA6 = (__Float)0, nSumaA7 = (__Float)0;
		__Float nSumaA8 = (__Float)0;

		// These stay zero unless the version branch below fills them, so their blocks are skipped
		// for every other version.
		__Float nSumaA11 = (__Float)0, nSumaA12 = (__Float)0;

		nItem = new ListViewItem();

		// All twelve month views are emptied before the loop refills them.
		oDCListViewDan1.DeleteAll();
		oDCListViewDan2.DeleteAll();
		oDCListViewDan3.DeleteAll();
		oDCListViewDan4.DeleteAll();
		oDCListViewDan5.DeleteAll();
		oDCListViewDan6.DeleteAll();
		oDCListViewDan7.DeleteAll();
		oDCListViewDan8.DeleteAll();
		oDCListViewDan9.DeleteAll();
		oDCListViewDan10.DeleteAll();
		oDCListViewDan11.DeleteAll();
		oDCListViewDan12.DeleteAll();

		nsucMes = (__Float)0;
		nMes = 1;
		while (nMes <= 12)
		{
			// The sums are passed by reference and read back from the array after the call. The
			// values left from the previous month are what go in as the starting values.
			__Usual[] sumArgs = new __Usual[] { nMes, new __Usual(nSumaA1, true), new __Usual(nSumaA2, true), new __Usual(nSumaA3, true), new __Usual(nSumaA5, true), new __Usual(nSumaA6, true), new __Usual(nSumaA7, true), new __Usual(nSumaA8, true) };
			// The 2014 variant is used for the "Melvetro" version, or when G_ROK parses to a year
			// after 2013.
			if (XSharp.RT.Functions.__StringEquals(global::Global.Functions.G_VERSION, "Melvetro") || XSharp.RT.Functions.Val(global::Global.Functions.G_ROK) > 2013)
			{
				Uctovnictvo.Functions.ZistiSumyDokladovMesDzn2014(sumArgs);
			}
			else
			{
				Uctovnictvo.Functions.ZistiSumyDokladovMesDzn(sumArgs);
			}
			// The array holds the sums at positions 1 to 7, with A4 absent, so A5 to A8 sit one
			// slot lower than their names.
			nSumaA1 = (__Float)sumArgs[1];
			nSumaA2 = (__Float)sumArgs[2];
			nSumaA3 = (__Float)sumArgs[3];
			nSumaA5 = (__Float)sumArgs[4];
			nSumaA6 = (__Float)sumArgs[5];
			nSumaA7 = (__Float)sumArgs[6];
			nSumaA8 = (__Float)sumArgs[7];

			if (XSharp.RT.Functions.__StringEquals(global::Global.Functions.G_VERSION, "Velrifen") || XSharp.RT.Functions.__StringEquals(global::Global.Functions.G_VERSION, "Dralatix")) //iba tam sú tieto odvody povinné za 7, 8
			{
				// Code "7" feeds A11 and code "8" feeds A12, each read back from slot 2.
				__Usual[] args7 = new __Usual[] { nMes, "7", new __Usual(nSumaA11, true) };
				Uctovnictvo.Functions.ZistiSumyDokladovMes3478(args7);
				nSumaA11 = (__Float)args7[2];
				__Usual[] args8 = new __Usual[] { nMes, "8", new __Usual(nSumaA12, true) };
				Uctovnictvo.Functions.ZistiSumyDokladovMes3478(args8);
				nSumaA12 = (__Float)args8[2];
			}

			// When G_Telbetec is set, the combined A2+A3+A5 entry is skipped entirely.
			if (!global::Global.Functions.G_Telbetec)
			{
				// The combined entry uses the EuroOdsekni result both for the zero test and for
				// the amount added. The other entries use their raw sums.
				if (UTILDZN.Functions.EuroOdsekni(nSumaA2 + nSumaA3 + nSumaA5) != 0) // nula je aj ak prazdne
				{
					nItem.SetValue(UTILDZN.Functions.EuroOdsekni(nSumaA2 + nSumaA3 + nSumaA5), ControlSymbols.Amount);
					nItem.SetValue(ConstantSymbols[0], ControlSymbols.ConstantSymbol);
					nItem.SetValue(P_A_KSPOPL[0], ControlSymbols._kspopl);
					nItem.SetValue(P_A_POPIS[0], ControlSymbols._popis);

					// G_ROZDEL selects which entries count: 0 takes all of them, 2 takes the
					// combined entry plus A12 and A11, 31 takes A12, A11 and A6, 23 takes only A7,
					// and 24 takes only A8. For example, with G_ROZDEL 31 a month with A6 = 50 and
					// A7 = 20 adds 50.
					if (global::Global.Functions.G_ROZDEL == 0 || global::Global.Functions.G_ROZDEL == 2)
					{
						AddItemDan(nMes, new __Usual((object)nItem));
						nsucMes = nsucMes + (__Float)UTILDZN.Functions.EuroOdsekni(nSumaA2 + nSumaA3 + nSumaA5);

						Uctovnictvo.Functions.InsertWord(nMes, UTILDZN.Functions.EuroOdsekni(nSumaA2 + nSumaA3 + nSumaA5), ConstantSymbols[0], P_A_KSPOPL[0], P_A_POPIS[0]);
					}
				}
			}

			// Index 4 of the three arrays belongs to A12.
			if (nSumaA12 != (__Float)0)
			{
				nItem.SetValue(nSumaA12, ControlSymbols.Amount);
				nItem.SetValue(ConstantSymbols[4], ControlSymbols.ConstantSymbol);
				nItem.SetValue(P_A_KSPOPL[4], ControlSymbols._kspopl);
				nItem.SetValue(P_A_POPIS[4], ControlSymbols._popis);

				if (global::Global.Functions.G_ROZDEL == 0 || global::Global.Functions.G_ROZDEL == 2 || global::Global.Functions.G_ROZDEL == 31)
				{
					AddItemDan(nMes, new __Usual((object)nItem));
					nsucMes = nsucMes + nSumaA12;

					Uctovnictvo.Functions.InsertWord(nMes, nSumaA12, ConstantSymbols[4], P_A_KSPOPL[4], P_A_POPIS[4]);
				}
			}

			// Index 5 of the three arrays belongs to A11.
			if (nSumaA11 != (__Float)0)
			{
				nItem.SetValue(nSumaA11, ControlSymbols.Amount);
				nItem.SetValue(ConstantSymbols[5], ControlSymbols.ConstantSymbol);
				nItem.SetValue(P_A_KSPOPL[5], ControlSymbols._kspopl);
				nItem.SetValue(P_A_POPIS[5], ControlSymbols._popis);

				if (global::Global.Functions.G_ROZDEL == 0 || global::Global.Functions.G_ROZDEL == 2 || global::Global.Functions.G_ROZDEL == 31)
				{
					AddItemDan(nMes, new __Usual((object)nItem));
					nsucMes = nsucMes + nSumaA11;

					Uctovnictvo.Functions.InsertWord(nMes, nSumaA11, ConstantSymbols[5], P_A_KSPOPL[5], P_A_POPIS[5]);
				}
			}

			if (nSumaA7 != (__Float)0)
			{
				nItem.SetValue(nSumaA7, ControlSymbols.Amount);
				nItem.SetValue(ConstantSymbols[1], ControlSymbols.ConstantSymbol);
				nItem.SetValue(P_A_KSPOPL[1], ControlSymbols._kspopl);
				nItem.SetValue(P_A_POPIS[1], ControlSymbols._popis);
				if (global::Global.Functions.G_ROZDEL == 0 || global::Global.Functions.G_ROZDEL == 23)        //23 je dohody 02 /644 iba 23*
				{
					AddItemDan(nMes, new __Usual((object)nItem));
					nsucMes = nsucMes + nSumaA7;

					Uctovnictvo.Functions.InsertWord(nMes, nSumaA7, ConstantSymbols[1], P_A_KSPOPL[1], P_A_POPIS[1]);
				}
			}

			if (nSumaA8 != (__Float)0)
			{
				nItem.SetValue(nSumaA8, ControlSymbols.Amount);
				nItem.SetValue(ConstantSymbols[2], ControlSymbols.ConstantSymbol);
				nItem.SetValue(P_A_KSPOPL[2], ControlSymbols._kspopl);
				nItem.SetValue(P_A_POPIS[2], ControlSymbols._popis);
				if (global::Global.Functions.G_ROZDEL == 0 || global::Global.Functions.G_ROZDEL == 24)        //24 je dohody 03 /644  iba 24*
				{
					AddItemDan(nMes, new __Usual((object)nItem));
					nsucMes = nsucMes + nSumaA8;

					Uctovnictvo.Functions.InsertWord(nMes, nSumaA8, ConstantSymbols[2], P_A_KSPOPL[2], P_A_POPIS[2]);
				}
			}

			if (nSumaA6 != (__Float)0)
			{
				nItem.SetValue(nSumaA6, ControlSymbols.Amount);
				nItem.SetValue(ConstantSymbols[3], ControlSymbols.ConstantSymbol);
				nItem.SetValue(P_A_KSPOPL[3], ControlSymbols._kspopl);
				nItem.SetValue(P_A_POPIS[3], ControlSymbols._popis);
				if (global::Global.Functions.G_ROZDEL == 0 || global::Global.Functions.G_ROZDEL == 31)      //31 je všeobecná 06 /642
				{
					AddItemDan(nMes, new __Usual((object)nItem));
					nsucMes = nsucMes + nSumaA6;

					Uctovnictvo.Functions.InsertWord(nMes, nSumaA6, ConstantSymbols[3], P_A_KSPOPL[3], P_A_POPIS[3]);
				}
			}

			nMes = nMes + 1;
		}

		// Str formats the total to width 15 with 3 decimals, so 1234.5 becomes "       1234.500".
		// The 68 spaces push the trailing text to the right.
		Caption = "Daň/Poplatok : " + XSharp.RT.Functions.Str(nsucMes, 15, 3) + " Eur" + new string(' ', 68) + "Účtovníctvo";

		// Sets SumaDan on the owner window by name at run time.
		XSharp.RT.Functions.IVarPut(__Usual.ToObject(Owner), "SumaDan", nsucMes);
		return default(__Usual);
	}
}
