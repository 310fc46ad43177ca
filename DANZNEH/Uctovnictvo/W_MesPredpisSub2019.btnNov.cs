/*
 * Handles the btnNov action: it takes the selected row of oDCListViewDan11, works out how much of
 * its amount still needs posting, and passes that amount to ExportPredpisuMes with 11 as the first
 * argument. The row's constant symbol picks the value it is compared with: UCT_POKUTA11 if the
 * symbol contains "pokuta", otherwise UCT_PENALE11 if it contains "penále", otherwise a
 * UCT_SUMA11_xx field chosen by the _kspopl code. A failed export sends Rollback to oShellOkno. A
 * successful one calls CreatePrenosDoUctovnictva and then NastavRozdiel.
 */
using XSharp;
using XSharp.RT;
using XSharp.Data;
using XSharp.Internal;
using XSharp.VO;
using XSharp.VO.SQL;
using XSharp.RDD;
using XSharp.RDD.SqlRDD;
using System.Windows.Forms;
using VO.GUI;
using static UCTOVNÍCTVO.WindowPOKLADNICA;
using System.Data.SqlClient;
using static VO.VOControls;
using static VO.VoOverrides;
using VO;
using UctovnictvoCS;
using XSharp.Core;
using static Global.Functions;
using static UTILDZN.Functions;
using Functions = XSharp.Core.Functions;

public partial class W_MesPredpisSub2019 : VO.DataWindow
{
	[XSharp.Internal.ClipperCallingConvention(new string[] { })]
	public virtual XSharp.__Usual btnNov(params XSharp.__Usual[] k)
	{
		// Starts at zero so a _kspopl code other than 02, 31, 23 or 24 skips the comparison and
		// exports the full amount.
		XSharp.__Float m = default;
		XSharp.__Float l;
		string n = "", o = "", p = "";
		VO.ListViewItem q;
		if (oDCListViewDan11.ItemCount == 0)
		{
			UTILDZN.Functions.OZT("Upozornenie", "Žiadny predpis pre marec");
		}
		else
		{
			// GetSelectedItem can give no item even when the list has rows, so the null check
			// below stops the transfer with a warning.
			q = (VO.ListViewItem)XSharp.__Usual.ToObject(oDCListViewDan11.GetSelectedItem());
			if (q == null)
			{
				UTILDZN.Functions.OZT("Upozornenie", "Vyber konkrétnu položku pre prenos");
			}
			else
			{
				l = (XSharp.__Float)q.GetValue(ControlSymbols.Amount);
				n = (string)q.GetValue(ControlSymbols.ConstantSymbol);
				p = (string)q.GetValue(ControlSymbols._popis);
				o = (string)q.GetValue(ControlSymbols._kspopl);

				// The symbol is lowercased before the search, so any letter case matches. At
				// returns 0 when the text is absent. This test runs before the "penále" test, so a
				// symbol containing both words takes this branch.
				if (Functions.At("pokuta", Functions.Lower(n)) != 0)
				{
					// A zero value means nothing has been posted yet, so the whole row amount goes
					// to the export.
					if (UCT_POKUTA11 != (XSharp.__Float)0)
					{
						if (l != UCT_POKUTA11)
						{
							// For example, a row amount of 150 with 100 already posted leaves l =
							// 50. The dialog shows all three numbers, and declining it ends the
							// handler without exporting.
							l = l - UCT_POKUTA11;
							if (!(bool)UTILDZN.Functions.OznamOtazka("Chceš pokračovať ?", "Suma dokladov pokuty " + Functions.AllTrim(XSharp.RT.Functions.Str(q.GetValue(ControlSymbols.Amount))) + " sa nerovná zaúčtovanej sume " + Functions.AllTrim(XSharp.RT.Functions.Str(UCT_POKUTA11)) + ", chceš zaúčtovať rozdiel " + Functions.AllTrim(XSharp.RT.Functions.Str(l)) + " ?"))
							{
								return XSharp.__Usual._NIL;
							}
						}
						else
						{
							// Equal amounts mean there is nothing left to post, so the handler
							// returns before any export.
							UTILDZN.Functions.OZT("Upozornenie", "Suma dokladov pokuty " + Functions.AllTrim(XSharp.RT.Functions.Str(q.GetValue(ControlSymbols.Amount))) + " sa rovná zaúčtovanej sume " + Functions.AllTrim(XSharp.RT.Functions.Str(UCT_POKUTA11)) + ", zaúčtovanie je blokované.");
							return XSharp.__Usual._NIL;
						}
					}

					// p, not the _kspopl code in o, is passed as the fourth argument.
					if (!(bool)this.ExportPredpisuMes(11, l, n, p))
					{
						// The export's failure is answered with a late-bound Rollback call, and
						// CreatePrenosDoUctovnictva and NastavRozdiel are skipped.
						XSharp.RT.Functions.Send(oShellOkno, "Rollback");
						return XSharp.__Usual._NIL;
					}
					else
					{
						// These run only after a successful export, and in this order.
						CreatePrenosDoUctovnictva();
						NastavRozdiel();
					}
				}
				else
				{
					if (Functions.At("penále", Functions.Lower(n)) != 0)
					{
						if (UCT_PENALE11 != (XSharp.__Float)0)
						{
							if (l != UCT_PENALE11)
							{
								l = l - UCT_PENALE11;
								if (!(bool)UTILDZN.Functions.OznamOtazka("Chceš pokračovať ?", "Suma dokladov penále " + Functions.AllTrim(XSharp.RT.Functions.Str(q.GetValue(ControlSymbols.Amount))) + " sa nerovná zaúčtovanej sume " + Functions.AllTrim(XSharp.RT.Functions.Str(UCT_PENALE11)) + ", chceš zaúčtovať rozdiel " + Functions.AllTrim(XSharp.RT.Functions.Str(l)) + " ?"))
								{
									return XSharp.__Usual._NIL;
								}
							}
							else
							{
								UTILDZN.Functions.OZT("Upozornenie", "Suma dokladov penále " + Functions.AllTrim(XSharp.RT.Functions.Str(q.GetValue(ControlSymbols.Amount))) + " sa rovná zaúčtovanej sume " + Functions.AllTrim(XSharp.RT.Functions.Str(UCT_PENALE11)) + ", zaúčtovanie je blokované.");
								return XSharp.__Usual._NIL;
							}
						}

						if (!(bool)this.ExportPredpisuMes(11, l, n, p))
						{
							XSharp.RT.Functions.Send(oShellOkno, "Rollback");
							return XSharp.__Usual._NIL;
						}
						else
						{
							CreatePrenosDoUctovnictva();
							NastavRozdiel();
						}
					}
					else
					{
						// __StringEquals compares the code exactly as read from the row, with no
						// trimming.
						if (XSharp.RT.Functions.__StringEquals(o, "02"))
						{
							m = UCT_SUMA11_02;
						}
						else if (XSharp.RT.Functions.__StringEquals(o, "31"))
						{
							m = UCT_SUMA11_31;
						}
						else if (XSharp.RT.Functions.__StringEquals(o, "23"))
						{
							m = UCT_SUMA11_23;
						}
						else if (XSharp.RT.Functions.__StringEquals(o, "24"))
						{
							m = UCT_SUMA11_24;
						}

						// Follows the same rules as the two branches above: skip when zero, block
						// when equal, otherwise post the difference after the user confirms.
						if (m != (XSharp.__Float)0)
						{
							if (l != m)
							{
								l = l - m;
								if (!(bool)UTILDZN.Functions.OznamOtazka("Chceš pokračovať ?", "Suma dokladov dane/poplatku " + Functions.AllTrim(XSharp.RT.Functions.Str(q.GetValue(ControlSymbols.Amount))) + " sa nerovná zaúčtovanej sume " + Functions.AllTrim(XSharp.RT.Functions.Str(m)) + ", chceš zaúčtovať rozdiel " + Functions.AllTrim(XSharp.RT.Functions.Str(l)) + " ?"))
								{
									return XSharp.__Usual._NIL;
								}
							}
							else
							{
								UTILDZN.Functions.OZT("Upozornenie", "Suma dokladov dane/poplatku " + Functions.AllTrim(XSharp.RT.Functions.Str(q.GetValue(ControlSymbols.Amount))) + " sa rovná zaúčtovanej sume " + Functions.AllTrim(XSharp.RT.Functions.Str(m)) + ", zaúčtovanie je blokované.");
								return XSharp.__Usual._NIL;
							}
						}

						if (!(bool)this.ExportPredpisuMes(11, l, n, p))
						{
							XSharp.RT.Functions.Send(oShellOkno, "Rollback");
							return XSharp.__Usual._NIL;
						}
						else
						{
							CreatePrenosDoUctovnictva();
							NastavRozdiel();
						}
					}
				}
			}
		}
		// Every path, whether warned, declined, blocked, failed or successful, returns NIL, so
		// callers cannot read the outcome from the return value.
		return XSharp.__Usual._NIL;
	}
}
