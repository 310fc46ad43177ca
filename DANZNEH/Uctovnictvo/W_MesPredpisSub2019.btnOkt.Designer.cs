using XSharp;
using XSharp.Internal;
using static UTILDZN.Functions;
using Core = XSharp.Core.Functions;
using RT = XSharp.RT.Functions;

public partial class W_MesPredpisSub2019 : VO.DataWindow
{
	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual btnOkt(params __Usual[] k)
	{
		__Float nSuma = 0;
		__Float nSumaProp = 0;
		string cKS, cKSPopl, cPopis = "";
		VO.ListViewItem oKSichta;

		if (oDCListViewDan10.ItemCount == 0)
		{
			OZT("Upozornenie", "Žiadny predpis pre marec");
			return __Usual._NIL;
		}

		oKSichta = (VO.ListViewItem)__Usual.ToObject(oDCListViewDan10.GetSelectedItem());
		if (oKSichta == null)
		{
			OZT("Upozornenie", "Vyber konkrétnu položku pre prenos");
			return __Usual._NIL;
		}

		nSuma = (__Float)oKSichta.GetValue(ControlSymbols.Amount);
		cKS = (string)oKSichta.GetValue(ControlSymbols.ConstantSymbol);
		cPopis = (string)oKSichta.GetValue(ControlSymbols._popis);
		cKSPopl = (string)oKSichta.GetValue(ControlSymbols._kspopl);

		if (Core.At("pokuta", Core.Lower(cKS)) != 0)    // Ak je to pokuta za automat.predpis.dane
		{
			if (UCT_POKUTA10 != 0)
			{
				if (nSuma != UCT_POKUTA10)
				{
					nSuma = nSuma - UCT_POKUTA10;
					if (!(bool)OznamOtazka("Chceš pokračovať ?", "Suma dokladov pokuty " + Core.AllTrim(RT.Str(oKSichta.GetValue(ControlSymbols.Amount))) + " sa nerovná zaúčtovanej sume " + Core.AllTrim(RT.Str(UCT_POKUTA10)) + ", chceš zaúčtovať rozdiel " + Core.AllTrim(RT.Str(nSuma)) + " ?"))
					{
						return __Usual._NIL;
					}
				}
				else
				{
					OZT("Upozornenie", "Suma dokladov pokuty " + Core.AllTrim(RT.Str(oKSichta.GetValue(ControlSymbols.Amount))) + " sa rovná zaúčtovanej sume " + Core.AllTrim(RT.Str(UCT_POKUTA10)) + ", zaúčtovanie je blokované.");
					return __Usual._NIL;
				}
			}
			if (!(bool)ExportPredpisuMes(10, nSuma, cKS, cPopis))
			{
				((dynamic)Global.Functions.oShellOkno).Rollback();
				return __Usual._NIL;
			}
			else
			{
				CreatePrenosDoUctovnictva();
				NastavRozdiel();
				return __Usual._NIL;
			}
		}
		else if (Core.At("penále", Core.Lower(cKS)) != 0)    // Ak je to penále za automat.predpis.dane
		{
			if (UCT_PENALE10 != 0)
			{
				if (nSuma != UCT_PENALE10)
				{
					nSuma = nSuma - UCT_PENALE10;
					if (!(bool)OznamOtazka("Chceš pokračovať ?", "Suma dokladov pokuty " + Core.AllTrim(RT.Str(oKSichta.GetValue(ControlSymbols.Amount))) + " sa nerovná zaúčtovanej sume " + Core.AllTrim(RT.Str(UCT_PENALE10)) + ", chceš zaúčtovať rozdiel " + Core.AllTrim(RT.Str(nSuma)) + " ?"))
					{
						return __Usual._NIL;
					}
				}
				else
				{
					OZT("Upozornenie", "Suma dokladov penále " + Core.AllTrim(RT.Str(oKSichta.GetValue(ControlSymbols.Amount))) + " sa rovná zaúčtovanej sume " + Core.AllTrim(RT.Str(UCT_PENALE10)) + ", zaúčtovanie je blokované.");
					return __Usual._NIL;
				}
			}
			if (!(bool)ExportPredpisuMes(10, nSuma, cKS, cPopis))
			{
				((dynamic)Global.Functions.oShellOkno).Rollback();
				return __Usual._NIL;
			}
			else
			{
				CreatePrenosDoUctovnictva();
				NastavRozdiel();
				return __Usual._NIL;
			}
		}
		else     // Ak je to daň za automat.predpis.dane
		{
			if (cKSPopl == "02")
			{
				nSumaProp = UCT_SUMA10_02;
			}
			else if (cKSPopl == "31")
			{
				nSumaProp = UCT_SUMA10_31;
			}
			else if (cKSPopl == "23")
			{
				nSumaProp = UCT_SUMA10_23;
			}
			else if (cKSPopl == "24")
			{
				nSumaProp = UCT_SUMA10_24;
			}
			if (nSumaProp != 0)
			{
				if (nSuma != nSumaProp)
				{
					nSuma = nSuma - nSumaProp;
					if (!(bool)OznamOtazka("Chceš pokračovať ?", "Suma dokladov dane/poplatku " + Core.AllTrim(RT.Str(oKSichta.GetValue(ControlSymbols.Amount))) + " sa nerovná zaúčtovanej sume " + Core.AllTrim(RT.Str(nSumaProp)) + ", chceš zaúčtovať rozdiel " + Core.AllTrim(RT.Str(nSuma)) + " ?"))
					{
						return __Usual._NIL;
					}
				}
				else
				{
					OZT("Upozornenie", "Suma dokladov dane/poplatku " + Core.AllTrim(RT.Str(oKSichta.GetValue(ControlSymbols.Amount))) + " sa rovná zaúčtovanej sume " + Core.AllTrim(RT.Str(nSumaProp)) + ", zaúčtovanie je blokované.");
					return __Usual._NIL;
				}
			}
			if (!(bool)ExportPredpisuMes(10, nSuma, cKS, cPopis))
			{
				((dynamic)Global.Functions.oShellOkno).Rollback();
				return __Usual._NIL;
			}
			else
			{
				CreatePrenosDoUctovnictva();
				NastavRozdiel();
				return __Usual._NIL;
			}
		}
	}
}
