/*
 * Loads one year's charge rows from the database and spreads them over twelve monthly list views,
 * keeping per-month totals in fields of the class. A SQL text built from ConstantSymbols selects
 * the rows. A single loop then reads each row and routes it by the month marker in its
 * description. Within a month it routes by fine, late-fee or symbol marker, and the global
 * G_ROZDEL decides whether a matched row is shown at all. Rows without a month marker go to
 * ZauctovanyKvartal, which shares the running total by reference. The UCT_ fields are later read
 * by whatever uses this window's results.
 */
using XSharp;
using System.Runtime.CompilerServices;
using VO;
using static XSharp.Core.Functions;
using static XSharp.RT.Functions;
using static Global.Functions;
using static Uctovnictvo.Functions;
using static UTILDZN.Functions;

using System.Linq;



public partial class W_MesPredpisSub2019 : DataWindow
{
	/// <summary>
	/// Fills the twelve monthly lists from the year's charge entries, adds up the monthly subtotals
	/// by kind, passes each listed entry to UpdateWord and writes the grand total into the owner's
	/// SumaUct. The lists are always cleared first. The subtotals and SumaUct change only when the
	/// query succeeds. On an error the previous subtotals stay as they were and SumaUct is not
	/// written.
	/// </summary>
	public virtual __Usual NaplnListViewUct(params __Usual[] k)
	{
		// Holds the SQL text while it is built; it starts empty and is only ever appended to
		// before it goes to SQLSelect.
		string cMCisla = "";
		SQLSelect oSelect;
		// nSuma is the current row's amount and is reassigned on every pass. nSucet is the running
		// total of everything listed in this call, including whatever ZauctovanyKvartal adds
		// through its ref parameter.
		__Float nSuma, nSucet = 0;
		// Text fields of the current row; cPopisDc is the only one the routing tests read, while
		// the others are just passed on to the list item, UpdateWord and ZauctovanyKvartal.
		string cPopisDc = "", cEvcDc = "", cDatumDc = "", cStav = "";
		// One item object is created here and reloaded for every row, and every AddItem call below
		// receives this same object.
		VO.ListViewItem LVITEM = new VO.ListViewItem();
		nSucet = 0;

		// The lists are emptied before the SQL is even built. After a failed query the window
		// therefore shows no rows at all, rather than rows from an earlier call.
		oDCListViewUct1.DeleteAll();
		oDCListViewUct2.DeleteAll();
		oDCListViewUct3.DeleteAll();
		oDCListViewUct4.DeleteAll();
		oDCListViewUct5.DeleteAll();
		oDCListViewUct6.DeleteAll();
		oDCListViewUct7.DeleteAll();
		oDCListViewUct8.DeleteAll();
		oDCListViewUct9.DeleteAll();
		oDCListViewUct10.DeleteAll();
		oDCListViewUct11.DeleteAll();
		oDCListViewUct12.DeleteAll();

		// Reads every column of the year's table, named from SQL_UCTZDROJ and G_ROK. Rows are kept
		// when their description starts with "(Predpis " followed by any of the constant symbols.
		cMCisla = "select *" + " from " + SQL_UCTZDROJ + ".DBO.trans_dc" + G_ROK + " where (";
		// The counter runs from 1 while ConstantSymbols is indexed from zero, hence the i - 1
		// below. One like condition is added per element, in array order.
		for (int i = 1; i <= Len(ConstantSymbols); i += 1)
		{
			// Prefixes " or " to every condition except the first. Once the first condition is
			// appended, the text holds "(Predpis", so every later pass sees it. With two symbols A
			// and B the result is "where ( popisdc like '(Predpis A%' or popisdc like '(Predpis
			// B%') and ...".
			if (At("(Predpis", cMCisla) != 0)
			{
				cMCisla = cMCisla + " or ";
			}

			// Each symbol is trimmed and any single quote in it is doubled, so the value cannot
			// end the SQL string literal early. The trailing % makes this a prefix match on the
			// description.
			cMCisla = cMCisla + " popisdc like '" + "(Predpis " + StrTran(AllTrim(ConstantSymbols[i - 1]), "'", "''") + "%'";
		}

		// Rows of this fine kind are removed in the query itself, so no branch below ever sees
		// them.
		cMCisla = cMCisla + ") and  popisdc not like '(Predpis Pokuta 34%'";

		// The statement runs on the oSpojenie1 connection. The database name comes from
		// SQL_UCTZDROJ and the table suffix from G_ROK, so with G_ROK at 2019 the table read is
		// trans_dc2019 in that database.
		oSelect = new SQLSelect(cMCisla, oSpojenie1);
		// The result is read afterwards only through FIELDGET, Skip and EoF on this same object,
		// so no other cursor is involved.
		oSelect.Execute();
		// On a query error, returns without touching the subtotals or the owner's total.
		if (!(ShowSelError_xide(false, false, oSelect)))
		{
			// ShowSelError_xide is called with both flags false, and a false result is taken as
			// failure. The lists stay empty from the clearing above.
			return __Usual._NIL;
		}

		// An empty result, too, resets the subtotals and writes 0 into SumaUct.
		{
				// The totals are reset before the loop, with rows or none.
				// Each call therefore recomputes them from scratch instead of adding to the last
				// run. Each name holds a month number and a kind suffix (02, 23, 24 or 31), one
				// per prescribed branch below.
				UCT_SUMA1_02 = 0; UCT_SUMA1_31 = 0; UCT_SUMA1_23 = 0; UCT_SUMA1_24 = 0;
				UCT_SUMA2_02 = 0; UCT_SUMA2_31 = 0; UCT_SUMA2_23 = 0; UCT_SUMA2_24 = 0;
				UCT_SUMA3_02 = 0; UCT_SUMA3_31 = 0; UCT_SUMA3_23 = 0; UCT_SUMA3_24 = 0;
				UCT_SUMA4_02 = 0; UCT_SUMA4_31 = 0; UCT_SUMA4_23 = 0; UCT_SUMA4_24 = 0;
				UCT_SUMA5_02 = 0; UCT_SUMA5_31 = 0; UCT_SUMA5_23 = 0; UCT_SUMA5_24 = 0;
				UCT_SUMA6_02 = 0; UCT_SUMA6_31 = 0; UCT_SUMA6_23 = 0; UCT_SUMA6_24 = 0;
				UCT_SUMA7_02 = 0; UCT_SUMA7_31 = 0; UCT_SUMA7_23 = 0; UCT_SUMA7_24 = 0;
				UCT_SUMA8_02 = 0; UCT_SUMA8_31 = 0; UCT_SUMA8_23 = 0; UCT_SUMA8_24 = 0;
				UCT_SUMA9_02 = 0; UCT_SUMA9_31 = 0; UCT_SUMA9_23 = 0; UCT_SUMA9_24 = 0;
				UCT_SUMA10_02 = 0; UCT_SUMA10_31 = 0; UCT_SUMA10_23 = 0; UCT_SUMA10_24 = 0;
				UCT_SUMA11_02 = 0; UCT_SUMA11_31 = 0; UCT_SUMA11_23 = 0; UCT_SUMA11_24 = 0;
				UCT_SUMA12_02 = 0; UCT_SUMA12_31 = 0; UCT_SUMA12_23 = 0; UCT_SUMA12_24 = 0;

				// Monthly fine totals, one per month, are filled by the "pokuta" branches.
				UCT_POKUTA1 = 0; UCT_POKUTA2 = 0; UCT_POKUTA3 = 0; UCT_POKUTA4 = 0; UCT_POKUTA5 = 0; UCT_POKUTA6 = 0; UCT_POKUTA7 = 0; UCT_POKUTA8 = 0; UCT_POKUTA9 = 0; UCT_POKUTA10 = 0; UCT_POKUTA11 = 0; UCT_POKUTA12 = 0;
				// Monthly late-fee totals, one per month, are filled by the "penále" branches.
				UCT_PENALE1 = 0; UCT_PENALE2 = 0; UCT_PENALE3 = 0; UCT_PENALE4 = 0; UCT_PENALE5 = 0; UCT_PENALE6 = 0; UCT_PENALE7 = 0; UCT_PENALE8 = 0; UCT_PENALE9 = 0; UCT_PENALE10 = 0; UCT_PENALE11 = 0; UCT_PENALE12 = 0;

				// The four quarter totals are reset here too, but none of the month branches below
				// add to them; rows without a month marker are handed to ZauctovanyKvartal
				// instead.
				UCT_SUMA_KV1 = 0; UCT_SUMA_KV2 = 0; UCT_SUMA_KV3 = 0; UCT_SUMA_KV4 = 0;

				// The per-entry order is: read the fields, load the list item, find the month,
				// then find the kind. nSucet grows by exactly the amounts that are listed and
				// passed to UpdateWord, so it equals the sum of all the subtotals filled in this
				// call.
				while (!(oSelect.EoF))
				{
					// Every use of the amount in this pass comes from this one read: the list
					// item, one total, nSucet and UpdateWord.
					nSuma = oSelect.FIELDGET(ControlSymbols.Amount);
					// Every routing decision below searches this text: the month marker, the fine
					// and late-fee markers, and the "Predpis " symbol prefixes.
					cPopisDc = oSelect.FIELDGET(ControlSymbols._popisdc);
					cEvcDc = oSelect.FIELDGET(ControlSymbols._evcdc);
					cDatumDc = oSelect.FIELDGET(ControlSymbols._datum);
					cStav = oSelect.FIELDGET(ControlSymbols._stavdc);

					// The same item object is loaded with this row's values before any AddItem
					// call for the row.
					LVITEM.SetValue(nSuma, ControlSymbols.Amount);
					// Three column symbols of the list differ from the field symbols they are read
					// from: _evc, _stav and _popis against _evcdc, _stavdc and _popisdc. Only
					// _datum is the same on both sides, so renaming one side needs the other kept
					// in step.
					LVITEM.SetValue(cEvcDc, ControlSymbols._evc);
					LVITEM.SetValue(cDatumDc, ControlSymbols._datum);
					LVITEM.SetValue(cStav, ControlSymbols._stav);
					LVITEM.SetValue(cPopisDc, ControlSymbols._popis);

					// The leading space keeps month 1 from matching months 10 to 12. For example,
					// " 11.mesiac" holds "1.mesiac" but after a "1", not a space, so it falls to
					// its own branch. The months are tested in order and the first match wins, so
					// each entry lands in exactly one month.
					if (At(" 1.mesiac", cPopisDc) != 0)
					{
						// Fines and late fees are tested before the prescribed kinds. So an entry
						// whose text carries both a fine marker and a "Predpis" symbol counts as a
						// fine, never as a charge. Reordering these branches would move such
						// amounts between the UCT_POKUTA and UCT_SUMA totals.
						if (At("pokuta" + VratNazovKSPreG_Rozdel(1), Lower(cPopisDc)) != 0)
						{
							// Fines and late fees are shown under the split value 0 and under
							// every kind-specific split (2, 23, 24, 31). The prescribed kinds
							// below are each shown only under 0 and their own value.
							if (G_ROZDEL == 0 || G_ROZDEL == 2 || G_ROZDEL == 31 || G_ROZDEL == 23 || G_ROZDEL == 24)
							{
								// A listed fine goes through four steps: it is added to the
								// month's list, to its fine total and to nSucet, then sent to
								// UpdateWord with the month number. Every branch below repeats
								// these steps with its own list, total and month.
								oDCListViewUct1.AddItem(LVITEM);
								UCT_POKUTA1 = UCT_POKUTA1 + nSuma;
								nSucet += nSuma;
								// UpdateWord runs only after the row is listed and counted. It
								// gets the month number, the amount and the three text fields but
								// never the kind, and rows refused by the gate never reach it.
								UpdateWord(1, nSuma, cEvcDc, cDatumDc, cPopisDc);
							}
						}
						else if (At("penále" + VratNazovKSPreG_Rozdel(1), Lower(cPopisDc)) != 0)
						{
							// Late fees are tested only after the fine marker fails, so a
							// description that carries both markers is counted once, as a fine.
							if (G_ROZDEL == 0 || G_ROZDEL == 2 || G_ROZDEL == 31 || G_ROZDEL == 23 || G_ROZDEL == 24)
							{
								oDCListViewUct1.AddItem(LVITEM);
								UCT_PENALE1 = UCT_PENALE1 + nSuma;
								nSucet += nSuma;
								UpdateWord(1, nSuma, cEvcDc, cDatumDc, cPopisDc);
							}
						}
						else if (At("Predpis " + ConstantSymbols[1 - 1], cPopisDc) > 0 && !G_Bratislava)
						{
							// An entry that matches a kind but not the current G_ROZDEL is skipped
							// entirely. It is not listed, not summed and not passed to UpdateWord.
							if (G_ROZDEL == 0 || G_ROZDEL == 2)
							{
								// Only the first symbol's branch also requires G_Bratislava to be
								// false. When it is true, a row with the first symbol is not
								// caught here and is tested against the second, third and fourth
								// symbols. If none of those occur either, the row is neither
								// listed nor counted.
								UCT_SUMA1_02 = UCT_SUMA1_02 + nSuma;
								oDCListViewUct1.AddItem(LVITEM);
								nSucet += nSuma;
								UpdateWord(1, nSuma, cEvcDc, cDatumDc, cPopisDc);
							}
						}
						else if (At("Predpis " + ConstantSymbols[2 - 1], cPopisDc) != 0)
						{
							// With G_ROZDEL at 23, a month-1 row of amount 50 that carries the
							// second symbol adds 50 to UCT_SUMA1_23 and 50 to nSucet. With
							// G_ROZDEL at 24 the same row is dropped without a trace.
							if (G_ROZDEL == 0 || G_ROZDEL == 23)
							{
								UCT_SUMA1_23 = UCT_SUMA1_23 + nSuma;
								oDCListViewUct1.AddItem(LVITEM);
								nSucet += nSuma;
								UpdateWord(1, nSuma, cEvcDc, cDatumDc, cPopisDc);
							}
						}
						else if (At("Predpis " + ConstantSymbols[3 - 1], cPopisDc) != 0)
						{
							// The symbol tests are case-sensitive substring searches of "Predpis "
							// plus the symbol as stored, run on the original text. The fine and
							// late-fee tests instead search the lowered description.
							if (G_ROZDEL == 0 || G_ROZDEL == 24)
							{
								UCT_SUMA1_24 = UCT_SUMA1_24 + nSuma;
								oDCListViewUct1.AddItem(LVITEM);
								nSucet += nSuma;
								UpdateWord(1, nSuma, cEvcDc, cDatumDc, cPopisDc);
							}
						}
						else if (At("Predpis " + ConstantSymbols[4 - 1], cPopisDc) != 0)
						{
							// Kind 4 pairs with the suffix and G_ROZDEL value 31, while kinds 1 to
							// 3 pair with 02, 23 and 24. The suffix of each UCT_SUMA field matches
							// the G_ROZDEL value that admits it.
							if (G_ROZDEL == 0 || G_ROZDEL == 31)
							{
								UCT_SUMA1_31 = UCT_SUMA1_31 + nSuma;
								oDCListViewUct1.AddItem(LVITEM);
								nSucet += nSuma;
								UpdateWord(1, nSuma, cEvcDc, cDatumDc, cPopisDc);
							}
						}
					}

					else if (At(" 2.mesiac", cPopisDc) != 0)
					{
						// Month 2 repeats the month-1 routing with its own list, totals and month
						// number. In months 1 to 6 that month number is also passed to
						// VratNazovKSPreG_Rozdel when the fine and late-fee markers are built.
						if (At("pokuta" + VratNazovKSPreG_Rozdel(2), Lower(cPopisDc)) != 0)
						{
							if (G_ROZDEL == 0 || G_ROZDEL == 2 || G_ROZDEL == 31 || G_ROZDEL == 23 || G_ROZDEL == 24)
							{
								// Rows of this month go only to the second list. Each month block
								// writes to its own list and its own month-numbered totals, never
								// to another month's.
								oDCListViewUct2.AddItem(LVITEM);
								UCT_POKUTA2 = UCT_POKUTA2 + nSuma;
								nSucet += nSuma;
								UpdateWord(2, nSuma, cEvcDc, cDatumDc, cPopisDc);
							}
						}
						else if (At("penále" + VratNazovKSPreG_Rozdel(2), Lower(cPopisDc)) != 0)
						{
							if (G_ROZDEL == 0 || G_ROZDEL == 2 || G_ROZDEL == 31 || G_ROZDEL == 23 || G_ROZDEL == 24)
							{
								oDCListViewUct2.AddItem(LVITEM);
								UCT_PENALE2 = UCT_PENALE2 + nSuma;
								nSucet += nSuma;
								UpdateWord(2, nSuma, cEvcDc, cDatumDc, cPopisDc);
							}
						}
						else if (At("Predpis " + ConstantSymbols[1 - 1], cPopisDc) > 0 && !G_Bratislava)
						{
							if (G_ROZDEL == 0 || G_ROZDEL == 2)
							{
								UCT_SUMA2_02 = UCT_SUMA2_02 + nSuma;
								oDCListViewUct2.AddItem(LVITEM);
								nSucet += nSuma;
								UpdateWord(2, nSuma, cEvcDc, cDatumDc, cPopisDc);
							}
						}
						else if (At("Predpis " + ConstantSymbols[2 - 1], cPopisDc) != 0)
						{
							if (G_ROZDEL == 0 || G_ROZDEL == 23)
							{
								UCT_SUMA2_23 = UCT_SUMA2_23 + nSuma;
								oDCListViewUct2.AddItem(LVITEM);
								nSucet += nSuma;
								UpdateWord(2, nSuma, cEvcDc, cDatumDc, cPopisDc);
							}
						}
						else if (At("Predpis " + ConstantSymbols[3 - 1], cPopisDc) != 0)
						{
							if (G_ROZDEL == 0 || G_ROZDEL == 24)
							{
								UCT_SUMA2_24 = UCT_SUMA2_24 + nSuma;
								oDCListViewUct2.AddItem(LVITEM);
								nSucet += nSuma;
								UpdateWord(2, nSuma, cEvcDc, cDatumDc, cPopisDc);
							}
						}
						else if (At("Predpis " + ConstantSymbols[4 - 1], cPopisDc) != 0)
						{
							if (G_ROZDEL == 0 || G_ROZDEL == 31)
							{
								// In the fourth kind's branches nSucet is increased before AddItem
								// instead of after it. Because nSucet is a local that neither call
								// can read, this order changes no result.
								UCT_SUMA2_31 = UCT_SUMA2_31 + nSuma;
								nSucet += nSuma;
								oDCListViewUct2.AddItem(LVITEM);
								UpdateWord(2, nSuma, cEvcDc, cDatumDc, cPopisDc);
							}
						}
					}

					else if (At(" 3.mesiac", cPopisDc) != 0)
					{
						// Month 3 and every later block add no rule of their own; only the month
						// marker, the list, the total names and the number given to UpdateWord
						// change.
						if (At("pokuta" + VratNazovKSPreG_Rozdel(3), Lower(cPopisDc)) != 0)
						{
							if (G_ROZDEL == 0 || G_ROZDEL == 2 || G_ROZDEL == 31 || G_ROZDEL == 23 || G_ROZDEL == 24)
							{
								oDCListViewUct3.AddItem(LVITEM);
								UCT_POKUTA3 = UCT_POKUTA3 + nSuma;
								nSucet += nSuma;
								UpdateWord(3, nSuma, cEvcDc, cDatumDc, cPopisDc);
							}
						}
						else if (At("penále" + VratNazovKSPreG_Rozdel(3), Lower(cPopisDc)) != 0)
						{
							if (G_ROZDEL == 0 || G_ROZDEL == 2 || G_ROZDEL == 31 || G_ROZDEL == 23 || G_ROZDEL == 24)
							{
								oDCListViewUct3.AddItem(LVITEM);
								UCT_PENALE3 = UCT_PENALE3 + nSuma;
								nSucet += nSuma;
								UpdateWord(3, nSuma, cEvcDc, cDatumDc, cPopisDc);
							}
						}
						else if (At("Predpis " + ConstantSymbols[1 - 1], cPopisDc) > 0 && !G_Bratislava)
						{
							if (G_ROZDEL == 0 || G_ROZDEL == 2)
							{
								UCT_SUMA3_02 = UCT_SUMA3_02 + nSuma;
								oDCListViewUct3.AddItem(LVITEM);
								nSucet += nSuma;
								UpdateWord(3, nSuma, cEvcDc, cDatumDc, cPopisDc);
							}
						}
						else if (At("Predpis " + ConstantSymbols[2 - 1], cPopisDc) != 0)
						{
							if (G_ROZDEL == 0 || G_ROZDEL == 23)
							{
								UCT_SUMA3_23 = UCT_SUMA3_23 + nSuma;
								oDCListViewUct3.AddItem(LVITEM);
								nSucet += nSuma;
								UpdateWord(3, nSuma, cEvcDc, cDatumDc, cPopisDc);
							}
						}
						else if (At("Predpis " + ConstantSymbols[3 - 1], cPopisDc) != 0)
						{
							if (G_ROZDEL == 0 || G_ROZDEL == 24)
							{
								UCT_SUMA3_24 = UCT_SUMA3_24 + nSuma;
								oDCListViewUct3.AddItem(LVITEM);
								nSucet += nSuma;
								UpdateWord(3, nSuma, cEvcDc, cDatumDc, cPopisDc);
							}
						}
						else if (At("Predpis " + ConstantSymbols[4 - 1], cPopisDc) != 0)
						{
							if (G_ROZDEL == 0 || G_ROZDEL == 31)
							{
								UCT_SUMA3_31 = UCT_SUMA3_31 + nSuma;
								nSucet += nSuma;
								oDCListViewUct3.AddItem(LVITEM);
								UpdateWord(3, nSuma, cEvcDc, cDatumDc, cPopisDc);
							}
						}
					}

					else if (At(" 4.mesiac", cPopisDc) != 0)
					{
						if (At("pokuta" + VratNazovKSPreG_Rozdel(4), Lower(cPopisDc)) != 0)
						{
							// The gate for fines and late fees admits the five values 0, 2, 23, 24
							// and 31. A value such as 23 therefore shows every fine of the month,
							// whichever symbol the fine relates to.
							if (G_ROZDEL == 0 || G_ROZDEL == 2 || G_ROZDEL == 31 || G_ROZDEL == 23 || G_ROZDEL == 24)
							{
								oDCListViewUct4.AddItem(LVITEM);
								UCT_POKUTA4 = UCT_POKUTA4 + nSuma;
								nSucet += nSuma;
								UpdateWord(4, nSuma, cEvcDc, cDatumDc, cPopisDc);
							}
						}
						else if (At("penále" + VratNazovKSPreG_Rozdel(4), Lower(cPopisDc)) != 0)
						{
							if (G_ROZDEL == 0 || G_ROZDEL == 2 || G_ROZDEL == 31 || G_ROZDEL == 23 || G_ROZDEL == 24)
							{
								oDCListViewUct4.AddItem(LVITEM);
								UCT_PENALE4 = UCT_PENALE4 + nSuma;
								nSucet += nSuma;
								UpdateWord(4, nSuma, cEvcDc, cDatumDc, cPopisDc);
							}
						}
						else if (At("Predpis " + ConstantSymbols[1 - 1], cPopisDc) > 0 && !G_Bratislava)
						{
							if (G_ROZDEL == 0 || G_ROZDEL == 2)
							{
								UCT_SUMA4_02 = UCT_SUMA4_02 + nSuma;
								oDCListViewUct4.AddItem(LVITEM);
								nSucet += nSuma;
								UpdateWord(4, nSuma, cEvcDc, cDatumDc, cPopisDc);
							}
						}
						else if (At("Predpis " + ConstantSymbols[2 - 1], cPopisDc) != 0)
						{
							if (G_ROZDEL == 0 || G_ROZDEL == 23)
							{
								UCT_SUMA4_23 = UCT_SUMA4_23 + nSuma;
								oDCListViewUct4.AddItem(LVITEM);
								nSucet += nSuma;
								UpdateWord(4, nSuma, cEvcDc, cDatumDc, cPopisDc);
							}
						}
						else if (At("Predpis " + ConstantSymbols[3 - 1], cPopisDc) != 0)
						{
							if (G_ROZDEL == 0 || G_ROZDEL == 24)
							{
								UCT_SUMA4_24 = UCT_SUMA4_24 + nSuma;
								oDCListViewUct4.AddItem(LVITEM);
								nSucet += nSuma;
								UpdateWord(4, nSuma, cEvcDc, cDatumDc, cPopisDc);
							}
						}
						else if (At("Predpis " + ConstantSymbols[4 - 1], cPopisDc) != 0)
						{
							if (G_ROZDEL == 0 || G_ROZDEL == 31)
							{
								UCT_SUMA4_31 = UCT_SUMA4_31 + nSuma;
								nSucet += nSuma;
								oDCListViewUct4.AddItem(LVITEM);
								UpdateWord(4, nSuma, cEvcDc, cDatumDc, cPopisDc);
							}
						}
					}

					else if (At(" 5.mesiac", cPopisDc) != 0)
					{
						if (At("pokuta" + VratNazovKSPreG_Rozdel(5), Lower(cPopisDc)) != 0)
						{
							if (G_ROZDEL == 0 || G_ROZDEL == 2 || G_ROZDEL == 31 || G_ROZDEL == 23 || G_ROZDEL == 24)
							{
								oDCListViewUct5.AddItem(LVITEM);
								UCT_POKUTA5 = UCT_POKUTA5 + nSuma;
								nSucet += nSuma;
								UpdateWord(5, nSuma, cEvcDc, cDatumDc, cPopisDc);
							}
						}
						else if (At("penále" + VratNazovKSPreG_Rozdel(5), Lower(cPopisDc)) != 0)
						{
							if (G_ROZDEL == 0 || G_ROZDEL == 2 || G_ROZDEL == 31 || G_ROZDEL == 23 || G_ROZDEL == 24)
							{
								oDCListViewUct5.AddItem(LVITEM);
								UCT_PENALE5 = UCT_PENALE5 + nSuma;
								nSucet += nSuma;
								UpdateWord(5, nSuma, cEvcDc, cDatumDc, cPopisDc);
							}
						}
						else if (At("Predpis " + ConstantSymbols[1 - 1], cPopisDc) > 0 && !G_Bratislava)
						{
							// With G_Bratislava false and G_ROZDEL at 0, a month-5 row with the
							// first symbol and amount 120 raises UCT_SUMA5_02 and nSucet by 120.
							// With G_ROZDEL at 23 the same row goes unlisted.
							if (G_ROZDEL == 0 || G_ROZDEL == 2)
							{
								UCT_SUMA5_02 = UCT_SUMA5_02 + nSuma;
								oDCListViewUct5.AddItem(LVITEM);
								nSucet += nSuma;
								UpdateWord(5, nSuma, cEvcDc, cDatumDc, cPopisDc);
							}
						}
						else if (At("Predpis " + ConstantSymbols[2 - 1], cPopisDc) != 0)
						{
							if (G_ROZDEL == 0 || G_ROZDEL == 23)
							{
								UCT_SUMA5_23 = UCT_SUMA5_23 + nSuma;
								oDCListViewUct5.AddItem(LVITEM);
								nSucet += nSuma;
								UpdateWord(5, nSuma, cEvcDc, cDatumDc, cPopisDc);
							}
						}
						else if (At("Predpis " + ConstantSymbols[3 - 1], cPopisDc) != 0)
						{
							if (G_ROZDEL == 0 || G_ROZDEL == 24)
							{
								UCT_SUMA5_24 = UCT_SUMA5_24 + nSuma;
								oDCListViewUct5.AddItem(LVITEM);
								nSucet += nSuma;
								UpdateWord(5, nSuma, cEvcDc, cDatumDc, cPopisDc);
							}
						}
						else if (At("Predpis " + ConstantSymbols[4 - 1], cPopisDc) != 0)
						{
							if (G_ROZDEL == 0 || G_ROZDEL == 31)
							{
								UCT_SUMA5_31 = UCT_SUMA5_31 + nSuma;
								nSucet += nSuma;
								oDCListViewUct5.AddItem(LVITEM);
								UpdateWord(5, nSuma, cEvcDc, cDatumDc, cPopisDc);
							}
						}
					}

					else if (At(" 6.mesiac", cPopisDc) != 0)
					{
						if (At("pokuta" + VratNazovKSPreG_Rozdel(6), Lower(cPopisDc)) != 0)
						{
							if (G_ROZDEL == 0 || G_ROZDEL == 2 || G_ROZDEL == 31 || G_ROZDEL == 23 || G_ROZDEL == 24)
							{
								oDCListViewUct6.AddItem(LVITEM);
								UCT_POKUTA6 = UCT_POKUTA6 + nSuma;
								nSucet += nSuma;
								UpdateWord(6, nSuma, cEvcDc, cDatumDc, cPopisDc);
							}
						}
						else if (At("penále" + VratNazovKSPreG_Rozdel(6), Lower(cPopisDc)) != 0)
						{
							if (G_ROZDEL == 0 || G_ROZDEL == 2 || G_ROZDEL == 31 || G_ROZDEL == 23 || G_ROZDEL == 24)
							{
								oDCListViewUct6.AddItem(LVITEM);
								UCT_PENALE6 = UCT_PENALE6 + nSuma;
								nSucet += nSuma;
								UpdateWord(6, nSuma, cEvcDc, cDatumDc, cPopisDc);
							}
						}
						else if (At("Predpis " + ConstantSymbols[1 - 1], cPopisDc) > 0 && !G_Bratislava)
						{
							if (G_ROZDEL == 0 || G_ROZDEL == 2)
							{
								UCT_SUMA6_02 = UCT_SUMA6_02 + nSuma;
								oDCListViewUct6.AddItem(LVITEM);
								nSucet += nSuma;
								UpdateWord(6, nSuma, cEvcDc, cDatumDc, cPopisDc);
							}
						}
						else if (At("Predpis " + ConstantSymbols[2 - 1], cPopisDc) != 0)
						{
							if (G_ROZDEL == 0 || G_ROZDEL == 23)
							{
								UCT_SUMA6_23 = UCT_SUMA6_23 + nSuma;
								oDCListViewUct6.AddItem(LVITEM);
								nSucet += nSuma;
								UpdateWord(6, nSuma, cEvcDc, cDatumDc, cPopisDc);
							}
						}
						else if (At("Predpis " + ConstantSymbols[3 - 1], cPopisDc) != 0)
						{
							if (G_ROZDEL == 0 || G_ROZDEL == 24)
							{
								UCT_SUMA6_24 = UCT_SUMA6_24 + nSuma;
								oDCListViewUct6.AddItem(LVITEM);
								nSucet += nSuma;
								UpdateWord(6, nSuma, cEvcDc, cDatumDc, cPopisDc);
							}
						}
						else if (At("Predpis " + ConstantSymbols[4 - 1], cPopisDc) != 0)
						{
							if (G_ROZDEL == 0 || G_ROZDEL == 31)
							{
								UCT_SUMA6_31 = UCT_SUMA6_31 + nSuma;
								nSucet += nSuma;
								oDCListViewUct6.AddItem(LVITEM);
								UpdateWord(6, nSuma, cEvcDc, cDatumDc, cPopisDc);
							}
						}
					}

					else if (At(" 7.mesiac", cPopisDc) != 0)
					{
						// Months 7 to 12 call VratNazovKSPreG_Rozdel with no argument, so the text
						// appended to "pokuta" and "penále" in these blocks does not receive the
						// month number, as it does in months 1 to 6.
						if (At("pokuta" + VratNazovKSPreG_Rozdel(), Lower(cPopisDc)) != 0)
						{
							if (G_ROZDEL == 0 || G_ROZDEL == 2 || G_ROZDEL == 31 || G_ROZDEL == 23 || G_ROZDEL == 24)
							{
								oDCListViewUct7.AddItem(LVITEM);
								UCT_POKUTA7 = UCT_POKUTA7 + nSuma;
								nSucet += nSuma;
								UpdateWord(7, nSuma, cEvcDc, cDatumDc, cPopisDc);
							}
						}
						else if (At("penále" + VratNazovKSPreG_Rozdel(), Lower(cPopisDc)) != 0)
						{
							if (G_ROZDEL == 0 || G_ROZDEL == 2 || G_ROZDEL == 31 || G_ROZDEL == 23 || G_ROZDEL == 24)
							{
								oDCListViewUct7.AddItem(LVITEM);
								UCT_PENALE7 = UCT_PENALE7 + nSuma;
								nSucet += nSuma;
								UpdateWord(7, nSuma, cEvcDc, cDatumDc, cPopisDc);
							}
						}
						else if (At("Predpis " + ConstantSymbols[1 - 1], cPopisDc) > 0 && !G_Bratislava)
						{
							if (G_ROZDEL == 0 || G_ROZDEL == 2)
							{
								UCT_SUMA7_02 = UCT_SUMA7_02 + nSuma;
								oDCListViewUct7.AddItem(LVITEM);
								nSucet += nSuma;
								UpdateWord(7, nSuma, cEvcDc, cDatumDc, cPopisDc);
							}
						}
						else if (At("Predpis " + ConstantSymbols[2 - 1], cPopisDc) != 0)
						{
							if (G_ROZDEL == 0 || G_ROZDEL == 23)
							{
								UCT_SUMA7_23 = UCT_SUMA7_23 + nSuma;
								oDCListViewUct7.AddItem(LVITEM);
								nSucet += nSuma;
								UpdateWord(7, nSuma, cEvcDc, cDatumDc, cPopisDc);
							}
						}
						else if (At("Predpis " + ConstantSymbols[3 - 1], cPopisDc) != 0)
						{
							if (G_ROZDEL == 0 || G_ROZDEL == 24)
							{
								UCT_SUMA7_24 = UCT_SUMA7_24 + nSuma;
								oDCListViewUct7.AddItem(LVITEM);
								nSucet += nSuma;
								UpdateWord(7, nSuma, cEvcDc, cDatumDc, cPopisDc);
							}
						}
						else if (At("Predpis " + ConstantSymbols[4 - 1], cPopisDc) != 0)
						{
							if (G_ROZDEL == 0 || G_ROZDEL == 31)
							{
								UCT_SUMA7_31 = UCT_SUMA7_31 + nSuma;
								nSucet += nSuma;
								oDCListViewUct7.AddItem(LVITEM);
								UpdateWord(7, nSuma, cEvcDc, cDatumDc, cPopisDc);
							}
						}
					}

					else if (At(" 8.mesiac", cPopisDc) != 0)
					{

						// With G_Bratislava false and G_ROZDEL at 2, a month-8 fine of 30 and a
						// first-symbol charge of 100 are both listed. UCT_POKUTA8 ends at 30,
						// UCT_SUMA8_02 at 100, and nSucet grows by 130.
						if (At("pokuta" + VratNazovKSPreG_Rozdel(), Lower(cPopisDc)) != 0)
						{
							if (G_ROZDEL == 0 || G_ROZDEL == 2 || G_ROZDEL == 31 || G_ROZDEL == 23 || G_ROZDEL == 24)
							{
								oDCListViewUct8.AddItem(LVITEM);
								UCT_POKUTA8 = UCT_POKUTA8 + nSuma;
								nSucet += nSuma;
								UpdateWord(8, nSuma, cEvcDc, cDatumDc, cPopisDc);
							}
						}
						else if (At("penále" + VratNazovKSPreG_Rozdel(), Lower(cPopisDc)) != 0)
						{
							if (G_ROZDEL == 0 || G_ROZDEL == 2 || G_ROZDEL == 31 || G_ROZDEL == 23 || G_ROZDEL == 24)
							{
								oDCListViewUct8.AddItem(LVITEM);
								UCT_PENALE8 = UCT_PENALE8 + nSuma;
								nSucet += nSuma;
								UpdateWord(8, nSuma, cEvcDc, cDatumDc, cPopisDc);
							}
						}
						else if (At("Predpis " + ConstantSymbols[1 - 1], cPopisDc) > 0 && !G_Bratislava)
						{
							if (G_ROZDEL == 0 || G_ROZDEL == 2)
							{
								UCT_SUMA8_02 = UCT_SUMA8_02 + nSuma;
								oDCListViewUct8.AddItem(LVITEM);
								nSucet += nSuma;
								UpdateWord(8, nSuma, cEvcDc, cDatumDc, cPopisDc);
							}
						}
						else if (At("Predpis " + ConstantSymbols[2 - 1], cPopisDc) != 0)
						{
							if (G_ROZDEL == 0 || G_ROZDEL == 23)
							{
								UCT_SUMA8_23 = UCT_SUMA8_23 + nSuma;
								oDCListViewUct8.AddItem(LVITEM);
								nSucet += nSuma;
								UpdateWord(8, nSuma, cEvcDc, cDatumDc, cPopisDc);
							}
						}
						else if (At("Predpis " + ConstantSymbols[3 - 1], cPopisDc) != 0)
						{
							if (G_ROZDEL == 0 || G_ROZDEL == 24)
							{
								UCT_SUMA8_24 = UCT_SUMA8_24 + nSuma;
								oDCListViewUct8.AddItem(LVITEM);
								nSucet += nSuma;
								UpdateWord(8, nSuma, cEvcDc, cDatumDc, cPopisDc);
							}
						}
						else if (At("Predpis " + ConstantSymbols[4 - 1], cPopisDc) != 0)
						{
							if (G_ROZDEL == 0 || G_ROZDEL == 31)
							{
								UCT_SUMA8_31 = UCT_SUMA8_31 + nSuma;
								nSucet += nSuma;
								oDCListViewUct8.AddItem(LVITEM);
								UpdateWord(8, nSuma, cEvcDc, cDatumDc, cPopisDc);
							}
						}
					}

					else if (At(" 9.mesiac", cPopisDc) != 0)
					{
						// A G_ROZDEL value other than 0, 2, 23, 24 and 31 is refused by every gate
						// in every month. Then nothing is listed and nSucet stays 0 unless
						// ZauctovanyKvartal adds to it.
						if (At("pokuta" + VratNazovKSPreG_Rozdel(), Lower(cPopisDc)) != 0)
						{
							if (G_ROZDEL == 0 || G_ROZDEL == 2 || G_ROZDEL == 31 || G_ROZDEL == 23 || G_ROZDEL == 24)
							{
								oDCListViewUct9.AddItem(LVITEM);
								UCT_POKUTA9 = UCT_POKUTA9 + nSuma;
								nSucet += nSuma;
								UpdateWord(9, nSuma, cEvcDc, cDatumDc, cPopisDc);
							}
						}
						else if (At("penále" + VratNazovKSPreG_Rozdel(), Lower(cPopisDc)) != 0)
						{
							if (G_ROZDEL == 0 || G_ROZDEL == 2 || G_ROZDEL == 31 || G_ROZDEL == 23 || G_ROZDEL == 24)
							{
								oDCListViewUct9.AddItem(LVITEM);
								UCT_PENALE9 = UCT_PENALE9 + nSuma;
								nSucet += nSuma;
								UpdateWord(9, nSuma, cEvcDc, cDatumDc, cPopisDc);
							}
						}
						else if (At("Predpis " + ConstantSymbols[1 - 1], cPopisDc) > 0 && !G_Bratislava)
						{
							if (G_ROZDEL == 0 || G_ROZDEL == 2)
							{
								UCT_SUMA9_02 = UCT_SUMA9_02 + nSuma;
								oDCListViewUct9.AddItem(LVITEM);
								nSucet += nSuma;
								UpdateWord(9, nSuma, cEvcDc, cDatumDc, cPopisDc);
							}
						}
						else if (At("Predpis " + ConstantSymbols[2 - 1], cPopisDc) != 0)
						{
							if (G_ROZDEL == 0 || G_ROZDEL == 23)
							{
								UCT_SUMA9_23 = UCT_SUMA9_23 + nSuma;
								oDCListViewUct9.AddItem(LVITEM);
								nSucet += nSuma;
								UpdateWord(9, nSuma, cEvcDc, cDatumDc, cPopisDc);
							}
						}
						else if (At("Predpis " + ConstantSymbols[3 - 1], cPopisDc) != 0)
						{
							if (G_ROZDEL == 0 || G_ROZDEL == 24)
							{
								UCT_SUMA9_24 = UCT_SUMA9_24 + nSuma;
								oDCListViewUct9.AddItem(LVITEM);
								nSucet += nSuma;
								UpdateWord(9, nSuma, cEvcDc, cDatumDc, cPopisDc);
							}
						}
						else if (At("Predpis " + ConstantSymbols[4 - 1], cPopisDc) != 0)
						{
							if (G_ROZDEL == 0 || G_ROZDEL == 31)
							{
								UCT_SUMA9_31 = UCT_SUMA9_31 + nSuma;
								nSucet += nSuma;
								oDCListViewUct9.AddItem(LVITEM);
								UpdateWord(9, nSuma, cEvcDc, cDatumDc, cPopisDc);
							}
						}
					}

					else if (At(" 10.mesiac", cPopisDc) != 0)
					{

						// The twelve blocks share the same branch order, so a change to the order
						// of the fine, late-fee and symbol tests in one block has to be made in
						// all twelve. Otherwise one month counts a row under a different total
						// than the others.
						if (At("pokuta" + VratNazovKSPreG_Rozdel(), Lower(cPopisDc)) != 0)
						{
							if (G_ROZDEL == 0 || G_ROZDEL == 2 || G_ROZDEL == 31 || G_ROZDEL == 23 || G_ROZDEL == 24)
							{
								oDCListViewUct10.AddItem(LVITEM);
								UCT_POKUTA10 = UCT_POKUTA10 + nSuma;
								nSucet += nSuma;
								UpdateWord(10, nSuma, cEvcDc, cDatumDc, cPopisDc);
							}
						}
						else if (At("penále" + VratNazovKSPreG_Rozdel(), Lower(cPopisDc)) != 0)
						{
							if (G_ROZDEL == 0 || G_ROZDEL == 2 || G_ROZDEL == 31 || G_ROZDEL == 23 || G_ROZDEL == 24)
							{
								oDCListViewUct10.AddItem(LVITEM);
								UCT_PENALE10 = UCT_PENALE10 + nSuma;
								nSucet += nSuma;
								UpdateWord(10, nSuma, cEvcDc, cDatumDc, cPopisDc);
							}
						}
						else if (At("Predpis " + ConstantSymbols[1 - 1], cPopisDc) > 0 && !G_Bratislava)
						{
							if (G_ROZDEL == 0 || G_ROZDEL == 2)
							{
								UCT_SUMA10_02 = UCT_SUMA10_02 + nSuma;
								oDCListViewUct10.AddItem(LVITEM);
								nSucet += nSuma;
								UpdateWord(10, nSuma, cEvcDc, cDatumDc, cPopisDc);
							}
						}
						else if (At("Predpis " + ConstantSymbols[2 - 1], cPopisDc) != 0)
						{
							if (G_ROZDEL == 0 || G_ROZDEL == 23)
							{
								UCT_SUMA10_23 = UCT_SUMA10_23 + nSuma;
								oDCListViewUct10.AddItem(LVITEM);
								nSucet += nSuma;
								UpdateWord(10, nSuma, cEvcDc, cDatumDc, cPopisDc);
							}
						}
						else if (At("Predpis " + ConstantSymbols[3 - 1], cPopisDc) != 0)
						{
							if (G_ROZDEL == 0 || G_ROZDEL == 24)
							{
								UCT_SUMA10_24 = UCT_SUMA10_24 + nSuma;
								oDCListViewUct10.AddItem(LVITEM);
								nSucet += nSuma;
								UpdateWord(10, nSuma, cEvcDc, cDatumDc, cPopisDc);
							}
						}
						else if (At("Predpis " + ConstantSymbols[4 - 1], cPopisDc) != 0)
						{
							if (G_ROZDEL == 0 || G_ROZDEL == 31)
							{
								UCT_SUMA10_31 = UCT_SUMA10_31 + nSuma;
								nSucet += nSuma;
								oDCListViewUct10.AddItem(LVITEM);
								UpdateWord(10, nSuma, cEvcDc, cDatumDc, cPopisDc);
							}
						}
					}

					else if (At(" 11.mesiac", cPopisDc) != 0)
					{
						if (At("pokuta" + VratNazovKSPreG_Rozdel(), Lower(cPopisDc)) != 0)
						{
							if (G_ROZDEL == 0 || G_ROZDEL == 2 || G_ROZDEL == 31 || G_ROZDEL == 23 || G_ROZDEL == 24)
							{
								oDCListViewUct11.AddItem(LVITEM);
								UCT_POKUTA11 = UCT_POKUTA11 + nSuma;
								nSucet += nSuma;
								UpdateWord(11, nSuma, cEvcDc, cDatumDc, cPopisDc);
							}
						}
						else if (At("penále" + VratNazovKSPreG_Rozdel(), Lower(cPopisDc)) != 0)
						{
							if (G_ROZDEL == 0 || G_ROZDEL == 2 || G_ROZDEL == 31 || G_ROZDEL == 23 || G_ROZDEL == 24)
							{
								oDCListViewUct11.AddItem(LVITEM);
								UCT_PENALE11 = UCT_PENALE11 + nSuma;
								nSucet += nSuma;
								UpdateWord(11, nSuma, cEvcDc, cDatumDc, cPopisDc);
							}
						}
						else if (At("Predpis " + ConstantSymbols[1 - 1], cPopisDc) > 0 && !G_Bratislava)
						{
							if (G_ROZDEL == 0 || G_ROZDEL == 2)
							{
								// UCT_SUMA11_02 collects only first-symbol charges. Since each row
								// takes at most one branch, a row carrying several symbols adds
								// only to the total of the first test it passes.
								UCT_SUMA11_02 = UCT_SUMA11_02 + nSuma;
								oDCListViewUct11.AddItem(LVITEM);
								nSucet += nSuma;
								UpdateWord(11, nSuma, cEvcDc, cDatumDc, cPopisDc);
							}
						}
						else if (At("Predpis " + ConstantSymbols[2 - 1], cPopisDc) != 0)
						{
							if (G_ROZDEL == 0 || G_ROZDEL == 23)
							{
								UCT_SUMA11_23 = UCT_SUMA11_23 + nSuma;
								oDCListViewUct11.AddItem(LVITEM);
								nSucet += nSuma;
								UpdateWord(11, nSuma, cEvcDc, cDatumDc, cPopisDc);
							}
						}
						else if (At("Predpis " + ConstantSymbols[3 - 1], cPopisDc) != 0)
						{
							if (G_ROZDEL == 0 || G_ROZDEL == 24)
							{
								UCT_SUMA11_24 = UCT_SUMA11_24 + nSuma;
								oDCListViewUct11.AddItem(LVITEM);
								nSucet += nSuma;
								UpdateWord(11, nSuma, cEvcDc, cDatumDc, cPopisDc);
							}
						}
						else if (At("Predpis " + ConstantSymbols[4 - 1], cPopisDc) != 0)
						{
							if (G_ROZDEL == 0 || G_ROZDEL == 31)
							{
								UCT_SUMA11_31 = UCT_SUMA11_31 + nSuma;
								nSucet += nSuma;
								oDCListViewUct11.AddItem(LVITEM);
								UpdateWord(11, nSuma, cEvcDc, cDatumDc, cPopisDc);
							}
						}
					}

					else if (At(" 12.mesiac", cPopisDc) != 0)
					{
						// This is the last month block. A description carrying none of the twelve
						// month markers falls through to the quarter check after it, where
						// ZauctovanyKvartal decides whether the row is used.
						if (At("pokuta" + VratNazovKSPreG_Rozdel(), Lower(cPopisDc)) != 0)
						{
							if (G_ROZDEL == 0 || G_ROZDEL == 2 || G_ROZDEL == 31 || G_ROZDEL == 23 || G_ROZDEL == 24)
							{
								oDCListViewUct12.AddItem(LVITEM);
								UCT_POKUTA12 = UCT_POKUTA12 + nSuma;
								nSucet += nSuma;
								UpdateWord(12, nSuma, cEvcDc, cDatumDc, cPopisDc);
							}
						}
						else if (At("penále" + VratNazovKSPreG_Rozdel(), Lower(cPopisDc)) != 0)
						{
							if (G_ROZDEL == 0 || G_ROZDEL == 2 || G_ROZDEL == 31 || G_ROZDEL == 23 || G_ROZDEL == 24)
							{
								oDCListViewUct12.AddItem(LVITEM);
								UCT_PENALE12 = UCT_PENALE12 + nSuma;
								nSucet += nSuma;
								UpdateWord(12, nSuma, cEvcDc, cDatumDc, cPopisDc);
							}
						}
						else if (At("Predpis " + ConstantSymbols[1 - 1], cPopisDc) > 0 && !G_Bratislava)
						{
							if (G_ROZDEL == 0 || G_ROZDEL == 2)
							{
								UCT_SUMA12_02 = UCT_SUMA12_02 + nSuma;
								oDCListViewUct12.AddItem(LVITEM);
								nSucet += nSuma;
								UpdateWord(12, nSuma, cEvcDc, cDatumDc, cPopisDc);
							}
						}
						else if (At("Predpis " + ConstantSymbols[2 - 1], cPopisDc) != 0)
						{
							if (G_ROZDEL == 0 || G_ROZDEL == 23)
							{
								UCT_SUMA12_23 = UCT_SUMA12_23 + nSuma;
								oDCListViewUct12.AddItem(LVITEM);
								nSucet += nSuma;
								UpdateWord(12, nSuma, cEvcDc, cDatumDc, cPopisDc);
							}
						}
						else if (At("Predpis " + ConstantSymbols[3 - 1], cPopisDc) != 0)
						{
							if (G_ROZDEL == 0 || G_ROZDEL == 24)
							{
								UCT_SUMA12_24 = UCT_SUMA12_24 + nSuma;
								oDCListViewUct12.AddItem(LVITEM);
								nSucet += nSuma;
								UpdateWord(12, nSuma, cEvcDc, cDatumDc, cPopisDc);
							}
						}
						else if (At("Predpis " + ConstantSymbols[4 - 1], cPopisDc) != 0)
						{
							if (G_ROZDEL == 0 || G_ROZDEL == 31)
							{
								// The fourth kind's total for the last month closes the grid of
								// forty-eight UCT_SUMA fields reset before the loop. Each field is
								// written only by its own branch.
								UCT_SUMA12_31 = UCT_SUMA12_31 + nSuma;
								nSucet += nSuma;
								oDCListViewUct12.AddItem(LVITEM);
								UpdateWord(12, nSuma, cEvcDc, cDatumDc, cPopisDc);
							}
						}
					}
					else if (!ZauctovanyKvartal(this, cPopisDc, nSuma, LVITEM, cEvcDc, cDatumDc, ref nSucet))
					{
						// A row with no recognisable month nor quarter is reported and counted nowhere. The
						// loop still moves on to the next row.
						OZT("Neexistujúci mesiac", cPopisDc);
					}
					// Advances the cursor on every path, including the unknown-month report, so
					// the loop always ends at EoF.
					oSelect.Skip();
				}
			// The cursor is closed before the total goes to the owner, on the only path that
			// reaches here.
			oSelect.Close();
			// The grand total goes to the owner window through a late-bound assignment by name.
			// The owner must have a SumaUct instance variable or assign for this to work.
			IVarPut(__Usual.ToObject(Owner), "SumaUct", nSucet);
			// Both exits return NIL, so the outcome is seen only in the lists, the UCT_ fields and
			// the owner's SumaUct, not in the return value.
			return __Usual._NIL;
		}
	}

}
