public partial class W_MesPredpisSubPoplatok2015 : VO.DataWindow
{
	/// <summary>
	/// Posts the second-quarter assessment from three list views (oDCListViewDan4, 5 and 6). It
	/// picks one constant symbol, sums the matching amounts, compares the total with the amount
	/// already posted, and exports either the full sum or the difference. Every exit returns NIL,
	/// and outcomes are reported through OZT or OznamOtazka rather than returned.
	/// </summary>
	[XSharp.Internal.ClipperCallingConvention(new string[] { })]
	public virtual XSharp.__Usual btnKvartal2(params XSharp.__Usual[] Params)
	{
		XSharp.__Float nSuma = 0;
		XSharp.__Float cKS_last = 0;
		string cKS = "";
		string cKS_poplatok = "";
		string cPopis = "";
		// When all three lists are empty there is nothing to total, so the method stops before
		// reading any rows.
		if ((int)oDCListViewDan4.ItemCount == 0 && (int)oDCListViewDan5.ItemCount == 0 && (int)oDCListViewDan6.ItemCount == 0)
		{
			UTILDZN.Functions.OZT("Upozornenie", "Žiadny predpis pre II. kvartál");
			return XSharp.__Usual._NIL;
		}

		XSharp.__Array aAll1, aAll2, aAll3 = null;
		int i = 0;
		VO.ListViewItem item;

		aAll1 = (XSharp.__Array)oDCListViewDan4.GetAllItems();
		aAll2 = (XSharp.__Array)oDCListViewDan5.GetAllItems();
		aAll3 = (XSharp.__Array)oDCListViewDan6.GetAllItems();

		// The selected row decides which constant symbol is posted. Lists are tried in the order
		// 4, 5, 6, and the first selected row with a non-empty symbol wins and also supplies
		// cPopis.
		item = (VO.ListViewItem)(object)oDCListViewDan4.GetSelectedItem();
		if ((object)item == null)
		{
			cKS_poplatok = "";
		}
		else
		{
			cKS_poplatok = (string)item.GetValue(ControlSymbols.ConstantSymbol);
			cPopis = (string)item.GetValue(ControlSymbols._popis);
		}
		if (XSharp.RT.Functions.Empty(cKS_poplatok))
		{
			item = (VO.ListViewItem)(object)oDCListViewDan5.GetSelectedItem();
			if ((object)item == null)
			{
				cKS_poplatok = "";
			}
			else
			{
				cKS_poplatok = (string)item.GetValue(ControlSymbols.ConstantSymbol);
				cPopis = (string)item.GetValue(ControlSymbols._popis);
			}
		}
		if (XSharp.RT.Functions.Empty(cKS_poplatok))
		{
			item = (VO.ListViewItem)(object)oDCListViewDan6.GetSelectedItem();
			if ((object)item == null)
			{
				cKS_poplatok = "";
			}
			else
			{
				cKS_poplatok = (string)item.GetValue(ControlSymbols.ConstantSymbol);
				cPopis = (string)item.GetValue(ControlSymbols._popis);
			}
		}
		// Without a selection, rows from all lists are summed together, which is allowed only when
		// they share one symbol. Any list holding more than one row already blocks this.
		if (XSharp.RT.Functions.Empty(cKS_poplatok) && ((int)oDCListViewDan4.ItemCount > 1 || (int)oDCListViewDan5.ItemCount > 1 || (int)oDCListViewDan6.ItemCount > 1))
		{
			UTILDZN.Functions.OZT("Upozornenie", "Kvartál obsahuje viac druhov predpisov - je nutné označiť jeden druh predpisu");
			return XSharp.__Usual._NIL;
		}
		// With at most one row per list, each pair of single-row lists is compared. For example,
		// list 4 holding symbol A, list 5 empty and list 6 holding B fails the 4-against-6 check.
		// A pair that includes an empty list is never tested.
		if (XSharp.RT.Functions.Empty(cKS_poplatok) && XSharp.RT.Functions.ALen(aAll1) == 1 && XSharp.RT.Functions.ALen(aAll2) == 1 && XSharp.__Usual.__InexactNotEquals(XSharp.RT.Functions.Send(aAll1[0], "GetValue", ControlSymbols.ConstantSymbol), XSharp.RT.Functions.Send(aAll2[0], "GetValue", ControlSymbols.ConstantSymbol)))
		{
			UTILDZN.Functions.OZT("Upozornenie", "Kvartál obsahuje viac druhov predpisov - je nutné označiť jeden druh predpisu");
			return XSharp.__Usual._NIL;
		}
		if (XSharp.RT.Functions.Empty(cKS_poplatok) && XSharp.RT.Functions.ALen(aAll1) == 1 && XSharp.RT.Functions.ALen(aAll3) == 1 && XSharp.__Usual.__InexactNotEquals(XSharp.RT.Functions.Send(aAll1[0], "GetValue", ControlSymbols.ConstantSymbol), XSharp.RT.Functions.Send(aAll3[0], "GetValue", ControlSymbols.ConstantSymbol)))
		{
			UTILDZN.Functions.OZT("Upozornenie", "Kvartál obsahuje viac druhov predpisov - je nutné označiť jeden druh predpisu");
			return XSharp.__Usual._NIL;
		}
		if (XSharp.RT.Functions.Empty(cKS_poplatok) && XSharp.RT.Functions.ALen(aAll2) == 1 && XSharp.RT.Functions.ALen(aAll3) == 1 && XSharp.__Usual.__InexactNotEquals(XSharp.RT.Functions.Send(aAll2[0], "GetValue", ControlSymbols.ConstantSymbol), XSharp.RT.Functions.Send(aAll3[0], "GetValue", ControlSymbols.ConstantSymbol)))
		{
			UTILDZN.Functions.OZT("Upozornenie", "Kvartál obsahuje viac druhov predpisov - je nutné označiť jeden druh predpisu");
			return XSharp.__Usual._NIL;
		}
		// XSharp arrays are walked with a 1-based i and read at i - 1. With no symbol, every row's
		// Amount is added; otherwise only rows whose ConstantSymbol matches under the runtime's
		// inexact equality are added.
		nSuma = 0;
		for (i = 1; i <= XSharp.RT.Functions.ALen(aAll1); i++)
		{
			if (XSharp.RT.Functions.Empty(cKS_poplatok))
			{
				nSuma += (XSharp.__Float)XSharp.RT.Functions.Send(aAll1[i - 1], "GetValue", ControlSymbols.Amount);
			}
			else
			{
				if (XSharp.__Usual.__InexactEquals(cKS_poplatok, XSharp.RT.Functions.Send(aAll1[i - 1], "GetValue", ControlSymbols.ConstantSymbol)))
				{
					nSuma += (XSharp.__Float)XSharp.RT.Functions.Send(aAll1[i - 1], "GetValue", ControlSymbols.Amount);
				}
			}
		}
		for (i = 1; i <= XSharp.RT.Functions.ALen(aAll2); i++)
		{
			if (XSharp.RT.Functions.Empty(cKS_poplatok))
			{
				nSuma += (XSharp.__Float)XSharp.RT.Functions.Send(aAll2[i - 1], "GetValue", ControlSymbols.Amount);
			}
			else
			{
				if (XSharp.__Usual.__InexactEquals(cKS_poplatok, XSharp.RT.Functions.Send(aAll2[i - 1], "GetValue", ControlSymbols.ConstantSymbol)))
				{
					nSuma += (XSharp.__Float)XSharp.RT.Functions.Send(aAll2[i - 1], "GetValue", ControlSymbols.Amount);
				}
			}
		}
		for (i = 1; i <= XSharp.RT.Functions.ALen(aAll3); i++)
		{
			if (XSharp.RT.Functions.Empty(cKS_poplatok))
			{
				nSuma += (XSharp.__Float)XSharp.RT.Functions.Send(aAll3[i - 1], "GetValue", ControlSymbols.Amount);
			}
			else
			{
				if (XSharp.__Usual.__InexactEquals(cKS_poplatok, XSharp.RT.Functions.Send(aAll3[i - 1], "GetValue", ControlSymbols.ConstantSymbol)))
				{
					nSuma += (XSharp.__Float)XSharp.RT.Functions.Send(aAll3[i - 1], "GetValue", ControlSymbols.Amount);
				}
			}
		}
		// A zero total, whether from no matching rows or from amounts that cancel out, is treated
		// the same as having no assessment.
		if (nSuma == (XSharp.__Float)0)
		{
			UTILDZN.Functions.OZT("Upozornenie", "Žiadny predpis pre II. kvartál");
			return XSharp.__Usual._NIL;
		}

		// Without a selected row, the posting falls back to the form-level P_KS and P_POPIS.
		if (XSharp.RT.Functions.Empty(cKS_poplatok))
		{
			cKS = P_KS;
			cPopis = P_POPIS;
		}
		else
		{
			cKS = cKS_poplatok;
		}
		// ZauctovanyMesiac gets the same code 14 as the export below, and it runs before
		// UCT_POKUTA_KV2 or UCT_SUMA_KV2 are read.
		ZauctovanyMesiac(14, cKS);

		// A symbol containing "pokuta" in any letter case is compared with UCT_POKUTA_KV2, and
		// every other symbol with UCT_SUMA_KV2. A posted value of zero skips the comparison, so
		// the full total is exported without a prompt.
		if (XSharp.Core.Functions.At("pokuta", XSharp.Core.Functions.Lower(cKS)) != 0)
		{
			if (UCT_POKUTA_KV2 != (XSharp.__Float)0)
			{
				// cKS_last keeps the full total for the message while nSuma becomes the
				// difference. For example, a total of 120 against 100 posted asks to post 20, and
				// declining stops without exporting.
				cKS_last = nSuma;
				if (nSuma != UCT_POKUTA_KV2)
				{
					nSuma -= UCT_POKUTA_KV2;
					if (!(bool)UTILDZN.Functions.OznamOtazka("Chceš pokračovať ?", "Suma dokladov dane/poplatku " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(cKS_last)) + " sa nerovná zaúčtovanej sume " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(UCT_POKUTA_KV2)) + ", chceš zaúčtovať rozdiel " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(nSuma)) + " ?"))
					{
						return XSharp.__Usual._NIL;
					}
				}
				else
				{
					// Equal totals leave nothing new to post, so the export is refused.
					UTILDZN.Functions.OZT("Upozornenie", "Suma dokladov dane/poplatku " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(cKS_last)) + " sa rovná zaúčtovanej sume " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(UCT_POKUTA_KV2)) + ", zaúčtovanie je blokované.");
					return XSharp.__Usual._NIL;
				}
			}
		}
		else
		{
			// Same comparison as the branch above, made against UCT_SUMA_KV2.
			if (UCT_SUMA_KV2 != (XSharp.__Float)0)
			{
				cKS_last = nSuma;
				if (nSuma != UCT_SUMA_KV2)
				{
					nSuma -= UCT_SUMA_KV2;
					if (!(bool)UTILDZN.Functions.OznamOtazka("Chceš pokračovať ?", "Suma dokladov dane/poplatku " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(cKS_last)) + " sa nerovná zaúčtovanej sume " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(UCT_SUMA_KV2)) + ", chceš zaúčtovať rozdiel " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(nSuma)) + " ?"))
					{
						return XSharp.__Usual._NIL;
					}
				}
				else
				{
					UTILDZN.Functions.OZT("Upozornenie", "Suma dokladov dane/poplatku " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(cKS_last)) + " sa rovná zaúčtovanej sume " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(UCT_SUMA_KV2)) + ", zaúčtovanie je blokované.");
					return XSharp.__Usual._NIL;
				}
			}
		}

		// The export gets either the fallback P_KS/P_POPIS or the selected symbol and description.
		// A false result calls Rollback on oShellOkno and skips the follow-up steps.
		if (!(bool)(XSharp.RT.Functions.Empty(cKS_poplatok) ? this.ExportPredpisuMes(14, nSuma, P_KS, P_POPIS) : this.ExportPredpisuMes(14, nSuma, cKS_poplatok, cPopis)))
		{
			XSharp.RT.Functions.Send(Global.Functions.oShellOkno, "Rollback");
			return XSharp.__Usual._NIL;
		}

		// CreatePrenosDoUctovnictva and then NastavRozdiel run only after a successful export.
		this.CreatePrenosDoUctovnictva();
		this.NastavRozdiel();

		return XSharp.__Usual._NIL;
	}
}
