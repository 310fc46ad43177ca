/*
 * Fills the tax list with monthly sums per constant symbol for the current fee code and passes
 * each nonzero sum to InsertWord. For each KsArray entry whose P_A_KSPOPL value matches P_KSPOPL,
 * the symbol text is classified into cks and, for "6", a ckspopl subtype. ZistiSumyDokladovMes is
 * then queried for months 1 to 12. A running total feeds the caption and the owner's SumaDan.
 */
using XSharp;
using VO;

public partial class W_MesPredpisSub : DataWindow
{
	public virtual __Usual NaplnListViewDan(params __Usual[] k)
	{
		__Float suma, sumaSpolu;
		ListViewItem oItem;
		int i, j, n, r;
		string cks = "";
		string ckspopl = "";

		// One item is reused for every row; its values are overwritten before each AddItemDan
		// call.
		oItem		= new ListViewItem();
		sumaSpolu	= (__Float)0;
		for (i = 1; i <= XSharp.RT.Functions.Len((__Usual)KsArray); i++)
		{
			if (__Usual.__InexactEquals(P_A_KSPOPL[i - 1], P_KSPOPL))
			{
				if (XSharp.RT.Functions.__StringEquals(Global.Functions.G_PREDPIS, "D") || XSharp.RT.Functions.Empty(Global.Functions.G_PREDPIS))
				{
					ckspopl = "";
					// Checks run in order, so a text containing both "pokuta" and "úrok" gets "8".
					if (XSharp.Core.Functions.At("pokuta", XSharp.Core.Functions.Lower((string)KsArray[i - 1])) != 0)
					{
						cks          = "8";
					}
					else if (XSharp.Core.Functions.At("penále", XSharp.Core.Functions.Lower((string)KsArray[i - 1])) > 0 || XSharp.Core.Functions.At("úrok", XSharp.Core.Functions.Lower((string)KsArray[i - 1])) != 0)
					{
						cks          = "7";
					}
					else
					{
						// The "byt", "poz" and "sta" words count only when G_DANZNEHN is set;
						// "dzn_po" and "dzn_fo" are tested either way.
						cks          = "6";
						// When none of these words match, ckspopl stays empty for this entry.
						if (Global.Functions.G_DANZNEHN && XSharp.Core.Functions.At("byt", XSharp.Core.Functions.Lower((string)KsArray[i - 1])) != 0)
						{
							ckspopl	= "BYTY";
						}
						else if (Global.Functions.G_DANZNEHN && XSharp.Core.Functions.At("poz", XSharp.Core.Functions.Lower((string)KsArray[i - 1])) != 0)
						{
							ckspopl	= "POZEMKY";
						}
						else if (Global.Functions.G_DANZNEHN && XSharp.Core.Functions.At("sta", XSharp.Core.Functions.Lower((string)KsArray[i - 1])) != 0)
						{
							ckspopl	= "STAVBY";
						}
						else if (XSharp.Core.Functions.At("dzn_po", XSharp.Core.Functions.Lower((string)KsArray[i - 1])) != 0)
						{
							ckspopl	= "PRAV";
						}
						else if (XSharp.Core.Functions.At("dzn_fo", XSharp.Core.Functions.Lower((string)KsArray[i - 1])) != 0)
						{
							ckspopl	= "FYZ";
						}
					}
					n = 0;
					for (j = 1; j <= 12; j++)
					{
						n            = n + 1;
						suma         = (__Float)Uctovnictvo.Functions.ZistiSumyDokladovMes(j, P_KSPOPL, cks, ckspopl);
						if (suma != (__Float)0)
						{
							oItem.SetValue(suma, ControlSymbols.Amount);
							oItem.SetValue(KsArray[i - 1], ControlSymbols.ConstantSymbol);
							oItem.SetValue(P_A_KSPOPL[i - 1], ControlSymbols._kspopl);
							oItem.SetValue(P_A_POPIS[i - 1], ControlSymbols._popis);
							this.AddItemDan(j, __Usual.op_Implicit((object)oItem));
							sumaSpolu    = sumaSpolu + suma;
							Uctovnictvo.Functions.InsertWord(j, suma, KsArray[i - 1], P_A_KSPOPL[i - 1], P_A_POPIS[i - 1]);
						}
						// n is always 1 here, so each month adds three blank InsertWord rows,
						// after its filled row if the sum was nonzero.
						for (r = n + 1; r <= 4; r++)
						{
							Uctovnictvo.Functions.InsertWord(j, 0, "", "", "");
						}
						n            = 0;
					}
					this.Caption     = "Daň/Poplatok : " + (string)XSharp.RT.Functions.Str(sumaSpolu, 15, 3) + " Eur                                                                    Účtovníctvo";
				}
				else
				{
					// A G_PREDPIS value other than "D" or empty computes no sums for this entry.
					UTILDZN.Functions.OZT("NaplListViewDan", "Neznámy typ predpisu v CISPRISTUP : " + Global.Functions.G_PREDPIS);
					this.Caption      = this.Caption + (__Usual)"Neznámy typ predpisu";
				}
			}
			// This runs for every KsArray entry, matching or not, so SumaDan ends holding the
			// total over all matching entries.
			XSharp.RT.Functions.IVarPut(__Usual.ToObject(this.Owner), "SumaDan", sumaSpolu);
		}
		return default(__Usual);
	}
}
