/*
 * Fills twelve monthly list views with tax and fee rows and adds up a grand total. For each month
 * from 1 to 12, a summing routine returns that month's amounts. Each nonzero amount becomes a row
 * that carries a constant symbol, a fee code and a description, all taken from the same index of
 * three parallel arrays. The row goes to that month's list through AddItemDan and is also passed
 * to InsertWord. G_ROZDEL decides which kinds of amount are kept, and the kept amounts make up the
 * total shown in the caption and stored on the owner.
 */
using XSharp;
using VO;

public partial class W_MesPredpisSub2019 : DataWindow
{
	public virtual __Usual NaplnListViewDan(params __Usual[] k)
	{
		__Float p = 0, q = 0, r = 0, s = 0, t = 0, u = 0, v = 0, w = 0, x = 0, n = 0;
		ListViewItem m = new ListViewItem();
		// Clearing all twelve lists first means a repeat call rebuilds the rows rather than
		// appending to them.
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

		for (int i = 1; i <= 12; i++)
		{
			// Slot 0 holds the month. Slots 1 to 7 are passed by reference so the summing routine
			// can write the month's amounts back. The variables are not reset between months, so
			// each call starts from the previous month's values.
			__Usual[] sums = { i, new __Usual(p, true), new __Usual(q, true), new __Usual(r, true), new __Usual(s, true), new __Usual(t, true), new __Usual(u, true), new __Usual(v, true) };
			// The 2014 routine is chosen for the named version, or for any year after 2013. For
			// example, a year of 2014 picks it for every version.
			if (XSharp.RT.Functions.__StringEquals(Global.Functions.G_VERSION, "Obec Alfa") || XSharp.RT.Functions.Val(Global.Functions.G_ROK) > 2013)
				Uctovnictvo.Functions.ZistiSumyDokladovMesDzn2014(sums);
			else
				Uctovnictvo.Functions.ZistiSumyDokladovMesDzn(sums);
			p = (__Float)sums[1];
			q = (__Float)sums[2];
			r = (__Float)sums[3];
			s = (__Float)sums[4];
			t = (__Float)sums[5];
			u = (__Float)sums[6];
			v = (__Float)sums[7];

			if (XSharp.RT.Functions.__StringEquals(Global.Functions.G_VERSION, "Obec Beta") || XSharp.RT.Functions.__StringEquals(Global.Functions.G_VERSION, "Obec Gama"))
			{
				// w and x are filled only in this branch. For other versions they stay 0, and
				// their rows below are skipped.
				__Usual[] sum7 = { i, "7", new __Usual(x, true) };
				Uctovnictvo.Functions.ZistiSumyDokladovMes3478_2019(sum7);
				x = (__Float)sum7[2];
				__Usual[] sum8 = { i, "8", new __Usual(w, true) };
				Uctovnictvo.Functions.ZistiSumyDokladovMes3478_2019(sum8);
				w = (__Float)sum8[2];
			}

			if (!Global.Functions.G_Bratislava)
			{
				// Three amounts are combined into one row using the index 0 symbols, after
				// EuroOdsekni rounding. A sum that rounds to zero gives no row.
				if (__Usual.__InexactNotEquals(UTILDZN.Functions.EuroOdsekni(q + r + s), 0))
				{
					m.SetValue(UTILDZN.Functions.EuroOdsekni(q + r + s), ControlSymbols.Amount);
					m.SetValue(ConstantSymbols[0], ControlSymbols.ConstantSymbol);
					m.SetValue(P_A_KSPOPL[0], ControlSymbols._kspopl);
					m.SetValue(P_A_POPIS[0], ControlSymbols._popis);
					// Each G_ROZDEL value keeps its own set of rows. 0 keeps every kind, and 2
					// keeps this row plus w and x. 23, 24 and 31 keep w and x plus u, v or t
					// respectively.
					if (Global.Functions.G_ROZDEL == 0 || Global.Functions.G_ROZDEL == 2)
					{
						// One item m is reused for every row, and its columns are overwritten
						// before each add.
						this.AddItemDan(i, new __Usual(m));
						n += (__Float)UTILDZN.Functions.EuroOdsekni(q + r + s);
						Uctovnictvo.Functions.InsertWord(i, UTILDZN.Functions.EuroOdsekni(q + r + s), ConstantSymbols[0], P_A_KSPOPL[0], P_A_POPIS[0]);
					}
				}
			}

			if (w != 0)
			{
				m.SetValue(w, ControlSymbols.Amount);
				m.SetValue(ConstantSymbols[4], ControlSymbols.ConstantSymbol);
				m.SetValue(P_A_KSPOPL[4], ControlSymbols._kspopl);
				m.SetValue(P_A_POPIS[4], ControlSymbols._popis);
				if (Global.Functions.G_ROZDEL == 0 || Global.Functions.G_ROZDEL == 2 || Global.Functions.G_ROZDEL == 31 || Global.Functions.G_ROZDEL == 23 || Global.Functions.G_ROZDEL == 24)
				{
					this.AddItemDan(i, new __Usual(m));
					n += w;
					Uctovnictvo.Functions.InsertWord(i, w, ConstantSymbols[4], P_A_KSPOPL[4], P_A_POPIS[4]);
				}
			}

			if (x != 0)
			{
				m.SetValue(x, ControlSymbols.Amount);
				m.SetValue(ConstantSymbols[5], ControlSymbols.ConstantSymbol);
				m.SetValue(P_A_KSPOPL[5], ControlSymbols._kspopl);
				m.SetValue(P_A_POPIS[5], ControlSymbols._popis);
				if (Global.Functions.G_ROZDEL == 0 || Global.Functions.G_ROZDEL == 2 || Global.Functions.G_ROZDEL == 31 || Global.Functions.G_ROZDEL == 23 || Global.Functions.G_ROZDEL == 24)
				{
					this.AddItemDan(i, new __Usual(m));
					n += x;
					Uctovnictvo.Functions.InsertWord(i, x, ConstantSymbols[5], P_A_KSPOPL[5], P_A_POPIS[5]);
				}
			}

			if (u != 0)
			{
				m.SetValue(u, ControlSymbols.Amount);
				m.SetValue(ConstantSymbols[1], ControlSymbols.ConstantSymbol);
				m.SetValue(P_A_KSPOPL[1], ControlSymbols._kspopl);
				m.SetValue(P_A_POPIS[1], ControlSymbols._popis);
				// n counts only the rows actually added. For example, with G_ROZDEL 23, u of 12.5
				// and w of 3 add 15.5 for that month.
				if (Global.Functions.G_ROZDEL == 0 || Global.Functions.G_ROZDEL == 23)
				{
					this.AddItemDan(i, new __Usual(m));
					n += u;
					Uctovnictvo.Functions.InsertWord(i, u, ConstantSymbols[1], P_A_KSPOPL[1], P_A_POPIS[1]);
				}
			}

			if (v != 0)
			{
				m.SetValue(v, ControlSymbols.Amount);
				m.SetValue(ConstantSymbols[2], ControlSymbols.ConstantSymbol);
				m.SetValue(P_A_KSPOPL[2], ControlSymbols._kspopl);
				m.SetValue(P_A_POPIS[2], ControlSymbols._popis);
				if (Global.Functions.G_ROZDEL == 0 || Global.Functions.G_ROZDEL == 24)
				{
					this.AddItemDan(i, new __Usual(m));
					n += v;
					Uctovnictvo.Functions.InsertWord(i, v, ConstantSymbols[2], P_A_KSPOPL[2], P_A_POPIS[2]);
				}
			}

			if (t != 0)
			{
				m.SetValue(t, ControlSymbols.Amount);
				m.SetValue(ConstantSymbols[3], ControlSymbols.ConstantSymbol);
				m.SetValue(P_A_KSPOPL[3], ControlSymbols._kspopl);
				m.SetValue(P_A_POPIS[3], ControlSymbols._popis);
				if (Global.Functions.G_ROZDEL == 0 || Global.Functions.G_ROZDEL == 31)
				{
					this.AddItemDan(i, new __Usual(m));
					n += t;
					Uctovnictvo.Functions.InsertWord(i, t, ConstantSymbols[3], P_A_KSPOPL[3], P_A_POPIS[3]);
				}
			}
		}

		// Str with width 15 and 3 decimals pads the total to a fixed width in the caption.
		this.Caption = "Daň/Poplatok : " + XSharp.RT.Functions.Str(n, 15, 3) + " Eur                                                                    Účtovníctvo";

		// The owner's SumaDan is set after the loop, so it holds the total for all twelve months.
		XSharp.RT.Functions.IVarPut(__Usual.ToObject(this.Owner), "SumaDan", n);

		// No value is returned. Results go out only through the lists, InsertWord, the caption and
		// the owner.
		return default(__Usual);
	}
}
