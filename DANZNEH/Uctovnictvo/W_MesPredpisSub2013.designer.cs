#pragma warning disable 1591

/// <summary>
/// The W_MesPredpisSub2013 Window Editor.
/// </summary>
public partial class W_MesPredpisSub2013 : VO.DataWindow
{
	[XSharp.Internal.ClipperCallingConvention(new string[] { })]
	public virtual XSharp.__Usual btnAug(params XSharp.__Usual[] k)
	{
		XSharp.__Float nSuma;
		XSharp.__Float nSuma8dane = default(XSharp.__Float);
		string cKS = "";
		string cKD = "";
		string cPopis = "";
		VO.ListViewItem oLVItem;

		if (oDCListViewDan8.ItemCount == 0)
		{
			UTILDZN.Functions.OZT(new XSharp.__Usual[] { "Upozornenie", "Žiadny predpis pre august" });
			return XSharp.__Usual._NIL;
		}

		oLVItem = (VO.ListViewItem)XSharp.__Usual.ToObject(oDCListViewDan8.GetSelectedItem());
		if (oLVItem == null)
		{
			UTILDZN.Functions.OZT(new XSharp.__Usual[] { "Upozornenie", "Vyber konkrétnu položku pre prenos" });
			return XSharp.__Usual._NIL;
		}

		nSuma = (XSharp.__Float)oLVItem.GetValue(ControlSymbols.Amount);
		cKS = (string)oLVItem.GetValue(ControlSymbols.ConstantSymbol);
		cPopis = (string)oLVItem.GetValue(ControlSymbols._popis);
		cKD = (string)oLVItem.GetValue(ControlSymbols._kspopl);

		if (XSharp.Core.Functions.At("pokuta", XSharp.Core.Functions.Lower(cKS)) > 0)
		{
			if (UCT_POKUTA8 != 0)
			{
				if (nSuma != UCT_POKUTA8)
				{
					nSuma = nSuma - UCT_POKUTA8;
					if (!UTILDZN.Functions.OznamOtazka(new XSharp.__Usual[] { "Chceš pokračovať ?", "Suma dokladov pokuty " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(oLVItem.GetValue(ControlSymbols.Amount))) +
						" sa nerovná zaúčtovanej sume " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(UCT_POKUTA8)) + ", chceš zaúčtovať rozdiel " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(nSuma)) + " ?" }))
					{
						return XSharp.__Usual._NIL;
					}
				}
				else
				{
					UTILDZN.Functions.OZT(new XSharp.__Usual[] { "Upozornenie", "Suma dokladov pokuty " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(oLVItem.GetValue(ControlSymbols.Amount))) +
						" sa rovná zaúčtovanej sume " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(UCT_POKUTA8)) + ", zaúčtovanie je blokované." });
					return XSharp.__Usual._NIL;
				}
			}
			if (!this.ExportPredpisuMes(8, nSuma, cKS, cPopis))
			{
				XSharp.RT.Functions.Send(new XSharp.__Usual((object)Global.Functions.oShellOkno), "Rollback");
				return XSharp.__Usual._NIL;
			}
			else
			{
				this.CreatePrenosDoUctovnictva();
				this.NastavRozdiel();
				return XSharp.__Usual._NIL;
			}
		}

		if (XSharp.RT.Functions.__StringEquals(cKD, "02"))
		{
			nSuma8dane = UCT_SUMA8_02;
		}
		else if (XSharp.RT.Functions.__StringEquals(cKD, "31"))
		{
			nSuma8dane = UCT_SUMA8_31;
		}
		else if (XSharp.RT.Functions.__StringEquals(cKD, "23"))
		{
			nSuma8dane = UCT_SUMA8_23;
		}
		else if (XSharp.RT.Functions.__StringEquals(cKD, "24"))
		{
			nSuma8dane = UCT_SUMA8_24;
		}

		if (nSuma8dane != 0)
		{
			if (nSuma != nSuma8dane)
			{
				nSuma = nSuma - nSuma8dane;
				if (!UTILDZN.Functions.OznamOtazka(new XSharp.__Usual[] { "Chceš pokračovať ?", "Suma dokladov dane/poplatku " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(oLVItem.GetValue(ControlSymbols.Amount))) +
					" sa nerovná zaúčtovanej sume " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(nSuma8dane)) + ", chceš zaúčtovať rozdiel " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(nSuma)) + " ?" }))
				{
					return XSharp.__Usual._NIL;
				}
			}
			else
			{
				UTILDZN.Functions.OZT(new XSharp.__Usual[] { "Upozornenie", "Suma dokladov dane/poplatku " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(oLVItem.GetValue(ControlSymbols.Amount))) +
					" sa rovná zaúčtovanej sume " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(nSuma8dane)) + ", zaúčtovanie je blokované." });
				return XSharp.__Usual._NIL;
			}
		}

		if (!this.ExportPredpisuMes(8, nSuma, cKS, cPopis))
		{
			XSharp.RT.Functions.Send(new XSharp.__Usual((object)Global.Functions.oShellOkno), "Rollback");
			return XSharp.__Usual._NIL;
		}
		else
		{
			this.CreatePrenosDoUctovnictva();
			this.NastavRozdiel();
			return XSharp.__Usual._NIL;
		}
	}

	[XSharp.Internal.ClipperCallingConvention(new string[] { })]
	public virtual XSharp.__Usual btnDec(params XSharp.__Usual[] k)
	{
		XSharp.__Float nSuma;
		XSharp.__Float nSuma12dane = default(XSharp.__Float);
		string cKS = "";
		string cKD = "";
		string cPopis = "";
		VO.ListViewItem oLVItem;

		if (oDCListViewDan12.ItemCount == 0)
		{
			UTILDZN.Functions.OZT(new XSharp.__Usual[] { "Upozornenie", "Žiadny predpis pre december" });
			return XSharp.__Usual._NIL;
		}

		oLVItem = (VO.ListViewItem)XSharp.__Usual.ToObject(oDCListViewDan12.GetSelectedItem());
		if (oLVItem == null)
		{
			UTILDZN.Functions.OZT(new XSharp.__Usual[] { "Upozornenie", "Vyber konkrétnu položku pre prenos" });
			return XSharp.__Usual._NIL;
		}

		nSuma = (XSharp.__Float)oLVItem.GetValue(ControlSymbols.Amount);
		cKS = (string)oLVItem.GetValue(ControlSymbols.ConstantSymbol);
		cPopis = (string)oLVItem.GetValue(ControlSymbols._popis);
		cKD = (string)oLVItem.GetValue(ControlSymbols._kspopl);

		if (XSharp.Core.Functions.At("pokuta", XSharp.Core.Functions.Lower(cKS)) > 0)
		{
			if (UCT_POKUTA12 != 0)
			{
				if (nSuma != UCT_POKUTA12)
				{
					nSuma = nSuma - UCT_POKUTA12;
					if (!UTILDZN.Functions.OznamOtazka(new XSharp.__Usual[] { "Chceš pokračovať ?", "Suma dokladov pokuty " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(oLVItem.GetValue(ControlSymbols.Amount))) +
						" sa nerovná zaúčtovanej sume " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(UCT_POKUTA12)) + ", chceš zaúčtovať rozdiel " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(nSuma)) + " ?" }))
					{
						return XSharp.__Usual._NIL;
					}
				}
				else
				{
					UTILDZN.Functions.OZT(new XSharp.__Usual[] { "Upozornenie", "Suma dokladov pokuty " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(oLVItem.GetValue(ControlSymbols.Amount))) +
						" sa rovná zaúčtovanej sume " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(UCT_POKUTA12)) + ", zaúčtovanie je blokované." });
					return XSharp.__Usual._NIL;
				}
			}
			if (!this.ExportPredpisuMes(12, nSuma, cKS, cPopis))
			{
				XSharp.RT.Functions.Send(new XSharp.__Usual((object)Global.Functions.oShellOkno), "Rollback");
				return XSharp.__Usual._NIL;
			}
			else
			{
				this.CreatePrenosDoUctovnictva();
				this.NastavRozdiel();
				return XSharp.__Usual._NIL;
			}
		}

		if (XSharp.RT.Functions.__StringEquals(cKD, "02"))
		{
			nSuma12dane = UCT_SUMA12_02;
		}
		else if (XSharp.RT.Functions.__StringEquals(cKD, "31"))
		{
			nSuma12dane = UCT_SUMA12_31;
		}
		else if (XSharp.RT.Functions.__StringEquals(cKD, "23"))
		{
			nSuma12dane = UCT_SUMA12_23;
		}
		else if (XSharp.RT.Functions.__StringEquals(cKD, "24"))
		{
			nSuma12dane = UCT_SUMA12_24;
		}

		if (nSuma12dane != 0)
		{
			if (nSuma != nSuma12dane)
			{
				nSuma = nSuma - nSuma12dane;
				if (!UTILDZN.Functions.OznamOtazka(new XSharp.__Usual[] { "Chceš pokračovať ?", "Suma dokladov dane/poplatku " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(oLVItem.GetValue(ControlSymbols.Amount))) +
					" sa nerovná zaúčtovanej sume " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(nSuma12dane)) + ", chceš zaúčtovať rozdiel " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(nSuma)) + " ?" }))
				{
					return XSharp.__Usual._NIL;
				}
			}
			else
			{
				UTILDZN.Functions.OZT(new XSharp.__Usual[] { "Upozornenie", "Suma dokladov dane/poplatku " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(oLVItem.GetValue(ControlSymbols.Amount))) +
					" sa rovná zaúčtovanej sume " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(nSuma12dane)) + ", zaúčtovanie je blokované." });
				return XSharp.__Usual._NIL;
			}
		}

		if (!this.ExportPredpisuMes(12, nSuma, cKS, cPopis))
		{
			XSharp.RT.Functions.Send(new XSharp.__Usual((object)Global.Functions.oShellOkno), "Rollback");
			return XSharp.__Usual._NIL;
		}
		else
		{
			this.CreatePrenosDoUctovnictva();
			this.NastavRozdiel();
			return XSharp.__Usual._NIL;
		}
	}
}

#pragma warning restore 1591
