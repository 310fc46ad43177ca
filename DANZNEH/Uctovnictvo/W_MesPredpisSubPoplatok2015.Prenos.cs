using XSharp;
using VO;
using static XSharp.Core.Functions;
using static XSharp.RT.Functions;

public partial class W_MesPredpisSubPoplatok2015
{
	/// <summary>Recreates the transfer table, loads the year's fee codes (kspopl other than the tax's 02) and fills both month lists.</summary>
	public virtual __Usual CreatePrenosDoUctovnictva(params __Usual[] args)
	{
		P_A_KS = new __Array(); P_A_KSPOPL = new __Array(); P_A_POPIS = new __Array(); P_A_UDAL = new __Array(); P_A_UMD = new __Array();
		P_A_HSDAL = new __Array(); P_A_EK = new __Array(); P_A_ZDROJ = new __Array(); P_A_PROG = new __Array(); P_A_HS = new __Array(); P_A_ANA = new __Array();
		if (!Uctovnictvo.Functions.NacitajCispopl("and kspopl<>'02'", P_A_KS, P_A_KSPOPL, P_A_POPIS, P_A_UDAL, P_A_UMD, P_A_HSDAL, P_A_EK, P_A_ZDROJ, P_A_PROG, P_A_HS, P_A_ANA))
		{
			return __Usual._NIL;
		}
		NaplnListViewDan();
		NaplnListViewUct();
		return __Usual._NIL;
	}

	/// <summary>Each month's fee documents per row of the code list (its fee code and kind) into the month's list and the transfer table.</summary>
	public virtual __Usual NaplnListViewDan(params __Usual[] args)
	{
		var oItem = new ListViewItem();
		__Float nSpolu = 0;
		for (int nMes = 1; nMes <= 12; nMes++)
		{
			((ListView)GetControl("LISTVIEWDAN" + nMes.ToString())).DeleteAll();
			for (int i = 0; i < P_A_KS.Length; i++)
			{
				// the documents of the row's kind, as the base window reads the code list: a fine 8, a penalty or interest 7, else the fee 6
				string cKs = Lower(AsString(P_A_KS[i]));
				__Float nSuma = (__Float)Uctovnictvo.Functions.ZistiSumyDokladovMes(nMes, P_A_KSPOPL[i], At("pokuta", cKs) != 0 ? "8" : At("penále", cKs) != 0 || At("úrok", cKs) != 0 ? "7" : "6", "");
				if (nSuma == 0)
				{
					continue;
				}
				oItem.SetValue(nSuma, ControlSymbols.Amount);
				oItem.SetValue(P_A_KS[i], ControlSymbols.ConstantSymbol);
				oItem.SetValue(P_A_KSPOPL[i], ControlSymbols._kspopl);
				oItem.SetValue(P_A_POPIS[i], ControlSymbols._popis);
				AddItemDan(nMes, oItem);
				Uctovnictvo.Functions.InsertWord(nMes, nSuma, P_A_KS[i], P_A_KSPOPL[i], P_A_POPIS[i]);
				nSpolu += nSuma;
			}
		}
		IVarPut(__Usual.ToObject(Owner), "SumaDan", nSpolu);	// the total assessed, as the base window's
		return __Usual._NIL;
	}

	/// <summary>The journal lines already posted for the fees ("(Predpis KS ..."), each into the list of its month.</summary>
	public virtual __Usual NaplnListViewUct(params __Usual[] args)
	{
		for (int nMes = 1; nMes <= 12; nMes++)
		{
			((ListView)GetControl("LISTVIEWUCT" + nMes.ToString())).DeleteAll();
		}
		var oSel = new SQLSelect("select * from " + Global.Functions.SQL_UCTZDROJ + ".DBO.trans_dc" + Global.Functions.G_ROK + " where popisdc like '(Predpis %'", Global.Functions.oSpojenie1);
		oSel.Execute();
		if (!(bool)UTILDZN.Functions.ShowSelError_xide(false, false, oSel))
		{
			return __Usual._NIL;
		}
		var oItem = new ListViewItem();
		__Float nCelkom = 0;
		while (!oSel.EoF)
		{
			string cPopis = AllTrim(AsString(oSel.FIELDGET(ControlSymbols._popisdc)));
			int nMes = (int)Val(SubStr(AllTrim(AsString(oSel.FIELDGET(ControlSymbols._datum))), 4, 2));
			int nKs = -1;
			for (int i = 0; i < P_A_KS.Length && nKs < 0; i++)
			{
				if (cPopis.StartsWith("(Predpis " + AllTrim(AsString(P_A_KS[i])) + " ")) nKs = i;
			}
			if (nKs >= 0 && nMes >= 1 && nMes <= 12)
			{
				oItem.SetValue(oSel.FIELDGET(ControlSymbols.Amount), ControlSymbols.Amount);
				oItem.SetValue(AllTrim(AsString(oSel.FIELDGET(ControlSymbols._evcdc))), ControlSymbols._evc);
				oItem.SetValue(AllTrim(AsString(oSel.FIELDGET(ControlSymbols._evcdc))), ControlSymbols._avc);
				oItem.SetValue(AllTrim(AsString(oSel.FIELDGET(ControlSymbols._datum))), ControlSymbols._datum);
				oItem.SetValue(AllTrim(AsString(oSel.FIELDGET(ControlSymbols._stavdc))), ControlSymbols._stav);
				oItem.SetValue(cPopis, ControlSymbols._popis);
				((ListView)GetControl("LISTVIEWUCT" + nMes.ToString())).AddItem(oItem);
				// posted against its fee's row of the month in the transfer table, so the month's difference counts it, as the base window's UpdateWord
				Uctovnictvo.Functions.UpdateWordPoplatok(nMes, oSel.FIELDGET(ControlSymbols.Amount), oSel.FIELDGET(ControlSymbols._evcdc), oSel.FIELDGET(ControlSymbols._datum), cPopis, __Usual._NIL, P_A_KS[nKs]);
				nCelkom += (__Float)oSel.FIELDGET(ControlSymbols.Amount);
			}
			oSel.Skip();
		}
		oSel.Close();
		IVarPut(__Usual.ToObject(Owner), "SumaUct", nCelkom);
		return __Usual._NIL;
	}

	/// <summary>ZauctovanyMesiac(nMes, cKS): what the fee cKS already posted for month nMes (its lines "(Predpis cKS za nMes.mesiac ..." in the
	/// lists above) into the posted sum the month's button compares with, UCT_SUMAnMes_02 (a fine's UCT_POKUTAnMes), as the 2013/2019 windows'
	/// NaplnListViewUct sums a month's postings of a kind, so a posted month of a fee is refused and another fee of the month is not. A quarter
	/// (nMes 13-16, as ExportPredpisuMes numbers it): its lines "(Predpis cKS za II.kvartál ..." and its three months' into UCT_SUMA_KVn
	/// (UCT_POKUTA_KVn), as the 2013/2019 windows' quarter buttons add their months' postings (ZauctovaneMesiace).</summary>
	private void ZauctovanyMesiac(int nMes, string cKS)
	{
		__Float nSuma = 0;
		string[] aZa = nMes <= 12 ? new[] { nMes.ToString() + ".mesiac" } : new[] { new[] { "I", "II", "III", "IV" }[nMes - 13] + ".kvartál", 3 * nMes - 38 + ".mesiac", 3 * nMes - 37 + ".mesiac", 3 * nMes - 36 + ".mesiac" };
		for (int i = 1; i <= 12; i++)
		{
			foreach (ListViewItem o in ((ListView)GetControl("LISTVIEWUCT" + i.ToString())).GetAllItems())
			{
				nSuma += System.Array.Exists(aZa, c => AsString(o.GetValue(ControlSymbols._popis)).StartsWith("(Predpis " + AllTrim(cKS) + " za " + c)) ? (__Float)o.GetValue(ControlSymbols.Amount) : 0;
			}
		}
		bool lPokuta = At("pokuta", Lower(cKS)) != 0;
		IVarPut(this, nMes > 12 ? (lPokuta ? "UCT_POKUTA_KV" : "UCT_SUMA_KV") + (nMes - 12).ToString() : lPokuta ? "UCT_POKUTA" + nMes.ToString() : "UCT_SUMA" + nMes.ToString() + "_02", nSuma);
	}
}
