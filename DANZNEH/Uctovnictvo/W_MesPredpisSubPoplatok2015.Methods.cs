/*
 * Shows twelve months of entries, each month with a "Dan" list view, a "Uct" list view and a
 * difference field, and posts a chosen April entry. AddItemDan routes an item into one of the
 * twelve Dan list views by month number. btnApril takes the selected April item and calls
 * ZauctovanyMesiac for month 4. It then checks the item's amount against an already-posted sum,
 * exports the amount or the difference through ExportPredpisuMes, and finishes with
 * CreatePrenosDoUctovnictva and NastavRozdiel. If the export fails, it sends Rollback to the shell
 * window instead.
 */
#pragma warning disable 1591
using XSharp;
using VO;

public partial class W_MesPredpisSubPoplatok2015 : VO.DataWindow
{
	/// <summary>
	/// Dan and Uct list views come in numbered sets of twelve, one per month; AddItemDan fills only
	/// the Dan set, and btnApril reads the selection of set 4.
	/// </summary>
	protected VO.ListView oDCListViewUct1;
	protected VO.PushButton oCCbtnJanuar;
	protected VO.ListView oDCListViewDan1;
	protected VO.ListView oDCListViewUct6;
	protected VO.PushButton oCCbtnKvartal2;
	protected VO.PushButton oCCbtnJun;
	protected VO.ListView oDCListViewDan6;
	protected VO.ListView oDCListViewUct5;
	protected VO.PushButton oCCbtnMaj;
	protected VO.ListView oDCListViewDan5;
	protected VO.ListView oDCListViewUct4;
	protected VO.PushButton oCCbtnApril;
	protected VO.ListView oDCListViewDan4;
	protected VO.ListView oDCListViewUct3;
	protected VO.PushButton oCCbtnKvartal1;
	protected VO.PushButton oCCbtnMarec;
	protected VO.ListView oDCListViewDan3;
	protected VO.ListView oDCListViewUct2;
	protected VO.PushButton oCCbtnFebruar;
	protected VO.ListView oDCListViewDan2;
	protected VO.ListView oDCListViewDan7;
	protected VO.ListView oDCListViewDan9;
	protected VO.ListView oDCListViewDan11;
	protected VO.ListView oDCListViewDan8;
	protected VO.ListView oDCListViewDan10;
	protected VO.ListView oDCListViewDan12;
	protected VO.PushButton oCCbtnJul;
	protected VO.PushButton oCCbtnAug;
	protected VO.PushButton oCCbtnSep;
	protected VO.PushButton oCCbtnOkt;
	protected VO.PushButton oCCbtnNov;
	protected VO.PushButton oCCbtnDec;
	protected VO.ListView oDCListViewUct7;
	protected VO.ListView oDCListViewUct8;
	protected VO.ListView oDCListViewUct9;
	protected VO.ListView oDCListViewUct10;
	protected VO.ListView oDCListViewUct11;
	protected VO.ListView oDCListViewUct12;
	protected VO.PushButton oCCbtnKvartal3;
	protected VO.PushButton oCCbtnKvartal4;
	/// <summary>
	/// One difference edit per month, read and written through the matching *_rozdiel property.
	/// </summary>
	protected VO.SingleLineEdit oDCjan_rozdiel;
	protected VO.SingleLineEdit oDCfeb_rozdiel;
	protected VO.SingleLineEdit oDCmar_rozdiel;
	protected VO.SingleLineEdit oDCapr_rozdiel;
	protected VO.SingleLineEdit oDCmaj_rozdiel;
	protected VO.SingleLineEdit oDCjun_rozdiel;
	protected VO.SingleLineEdit oDCjul_rozdiel;
	protected VO.SingleLineEdit oDCaug_rozdiel;
	protected VO.SingleLineEdit oDCsep_rozdiel;
	protected VO.SingleLineEdit oDCokt_rozdiel;
	protected VO.SingleLineEdit oDCnov_rozdiel;
	protected VO.SingleLineEdit oDCdec_rozdiel;

	protected string P_FORMAT;
	protected string P_KSPOPL;
	protected string P_KS;
	protected string P_POPIS;
	protected __Array P_A_KS;
	protected __Array P_A_KSPOPL;
	protected __Array P_A_POPIS;
	protected __Array P_A_UDAL;
	protected __Array P_A_UMD;
	protected __Array P_A_HSDAL;
	protected __Array P_A_EK;
	protected __Array P_A_ZDROJ;
	protected __Array P_A_PROG;
	protected __Array P_A_HS;
	protected __Array P_A_ANA;
	protected int P_POCC;
	/// <summary>
	/// Per-month sums, numbered 1–12 like the list views; btnApril compares against UCT_SUMA4_02
	/// and UCT_POKUTA4, reading them right after ZauctovanyMesiac(4, ...).
	/// </summary>
	protected __Float POPL_SUMA1, UCT_SUMA1_02, UCT_SUMA1_31, UCT_SUMA1_23, UCT_SUMA1_24;
	protected __Float POPL_SUMA2, UCT_SUMA2_02, UCT_SUMA2_31, UCT_SUMA2_23, UCT_SUMA2_24;
	protected __Float POPL_SUMA3, UCT_SUMA3_02, UCT_SUMA3_31, UCT_SUMA3_23, UCT_SUMA3_24;
	protected __Float POPL_SUMA4, UCT_SUMA4_02, UCT_SUMA4_31, UCT_SUMA4_23, UCT_SUMA4_24;
	protected __Float POPL_SUMA5, UCT_SUMA5_02, UCT_SUMA5_31, UCT_SUMA5_23, UCT_SUMA5_24;
	protected __Float POPL_SUMA6, UCT_SUMA6_02, UCT_SUMA6_31, UCT_SUMA6_23, UCT_SUMA6_24;
	protected __Float POPL_SUMA7, UCT_SUMA7_02, UCT_SUMA7_31, UCT_SUMA7_23, UCT_SUMA7_24;
	protected __Float POPL_SUMA8, UCT_SUMA8_02, UCT_SUMA8_31, UCT_SUMA8_23, UCT_SUMA8_24;
	protected __Float POPL_SUMA9, UCT_SUMA9_02, UCT_SUMA9_31, UCT_SUMA9_23, UCT_SUMA9_24;
	protected __Float POPL_SUMA10, UCT_SUMA10_02, UCT_SUMA10_31, UCT_SUMA10_23, UCT_SUMA10_24;
	protected __Float POPL_SUMA11, UCT_SUMA11_02, UCT_SUMA11_31, UCT_SUMA11_23, UCT_SUMA11_24;
	protected __Float POPL_SUMA12, UCT_SUMA12_02, UCT_SUMA12_31, UCT_SUMA12_23, UCT_SUMA12_24;
	protected __Float UCT_SUMA_KV1, UCT_SUMA_KV2, UCT_SUMA_KV3, UCT_SUMA_KV4;
	protected __Float UCT_POKUTA_KV1, UCT_POKUTA_KV2, UCT_POKUTA_KV3, UCT_POKUTA_KV4;
	protected __Float UCT_POKUTA1, UCT_POKUTA2, UCT_POKUTA3, UCT_POKUTA4, UCT_POKUTA5, UCT_POKUTA6, UCT_POKUTA7, UCT_POKUTA8, UCT_POKUTA9, UCT_POKUTA10, UCT_POKUTA11, UCT_POKUTA12;

	/// <summary>
	/// Each *_rozdiel property goes through FIELDGET/FIELDPUT with its control symbol, so it reads
	/// and writes the window's bound field value, not a private variable.
	/// </summary>
	public virtual __Usual apr_rozdiel
	{
		get { return FIELDGET(ControlSymbols._apr_rozdiel); }
		set { FIELDPUT(ControlSymbols._apr_rozdiel, value); }
	}

	public virtual __Usual aug_rozdiel
	{
		get { return FIELDGET(ControlSymbols._aug_rozdiel); }
		set { FIELDPUT(ControlSymbols._aug_rozdiel, value); }
	}

	public virtual __Usual dec_rozdiel
	{
		get { return FIELDGET(ControlSymbols._dec_rozdiel); }
		set { FIELDPUT(ControlSymbols._dec_rozdiel, value); }
	}

	public virtual __Usual feb_rozdiel
	{
		get { return FIELDGET(ControlSymbols._feb_rozdiel); }
		set { FIELDPUT(ControlSymbols._feb_rozdiel, value); }
	}

	public virtual __Usual jan_rozdiel
	{
		get { return FIELDGET(ControlSymbols._jan_rozdiel); }
		set { FIELDPUT(ControlSymbols._jan_rozdiel, value); }
	}

	public virtual __Usual jul_rozdiel
	{
		get { return FIELDGET(ControlSymbols._jul_rozdiel); }
		set { FIELDPUT(ControlSymbols._jul_rozdiel, value); }
	}

	public virtual __Usual jun_rozdiel
	{
		get { return FIELDGET(ControlSymbols._jun_rozdiel); }
		set { FIELDPUT(ControlSymbols._jun_rozdiel, value); }
	}

	public virtual __Usual maj_rozdiel
	{
		get { return FIELDGET(ControlSymbols._maj_rozdiel); }
		set { FIELDPUT(ControlSymbols._maj_rozdiel, value); }
	}

	public virtual __Usual mar_rozdiel
	{
		get { return FIELDGET(ControlSymbols._mar_rozdiel); }
		set { FIELDPUT(ControlSymbols._mar_rozdiel, value); }
	}

	public virtual __Usual nov_rozdiel
	{
		get { return FIELDGET(ControlSymbols._nov_rozdiel); }
		set { FIELDPUT(ControlSymbols._nov_rozdiel, value); }
	}

	public virtual __Usual okt_rozdiel
	{
		get { return FIELDGET(ControlSymbols._okt_rozdiel); }
		set { FIELDPUT(ControlSymbols._okt_rozdiel, value); }
	}

	public virtual __Usual sep_rozdiel
	{
		get { return FIELDGET(ControlSymbols._sep_rozdiel); }
		set { FIELDPUT(ControlSymbols._sep_rozdiel, value); }
	}

	/// <summary>
	/// Arguments are positional: a missing argument becomes NIL. The month number is tested against
	/// 1 through 12 in turn, and at most one test can match, so a NIL or out-of-range value adds
	/// the item nowhere. For example, AddItemDan(4, item) adds to oDCListViewDan4 and
	/// AddItemDan(13, item) adds nothing.
	/// </summary>
	public virtual __Usual AddItemDan(params __Usual[] args)
	{
		int count = args != null ? args.Length : 0;
		__Usual pocc = count >= 1 ? args[0] : __Usual._NIL;
		__Usual oItem = count >= 2 ? args[1] : __Usual._NIL;

		if (pocc == 1)
			oDCListViewDan1.AddItem(oItem);
		if (pocc == 2)
			oDCListViewDan2.AddItem(oItem);
		if (pocc == 3)
			oDCListViewDan3.AddItem(oItem);
		if (pocc == 4)
			oDCListViewDan4.AddItem(oItem);
		if (pocc == 5)
			oDCListViewDan5.AddItem(oItem);
		if (pocc == 6)
			oDCListViewDan6.AddItem(oItem);
		if (pocc == 7)
			oDCListViewDan7.AddItem(oItem);
		if (pocc == 8)
			oDCListViewDan8.AddItem(oItem);
		if (pocc == 9)
			oDCListViewDan9.AddItem(oItem);
		if (pocc == 10)
			oDCListViewDan10.AddItem(oItem);
		if (pocc == 11)
			oDCListViewDan11.AddItem(oItem);
		if (pocc == 12)
			oDCListViewDan12.AddItem(oItem);

		return __Usual._NIL;
	}

	/// <summary>
	/// Posts the selected April item, either as its full amount or as the difference from what is
	/// already posted for month 4. Penalty items and other items follow the same steps, each
	/// against its own posted sum.
	/// </summary>
	public virtual __Usual btnApril(params __Usual[] args)
	{
		VO.ListViewItem oListViewItem;
		__Float nSuma = 0;
		string cKS = "";
		string cKSPOPL = "";
		string cPopis = "";

		// An empty April list stops here with a warning, before any selection is read.
		if (oDCListViewDan4.ItemCount == 0)
		{
			UTILDZN.Functions.OZT("Upozornenie", "Žiadny predpis pre apríl");
			return __Usual._NIL;
		}

		// GetSelectedItem gives null when nothing is selected, which stops with a warning so the
		// GetValue calls below never run on a null item.
		oListViewItem = (VO.ListViewItem)__Usual.ToObject(oDCListViewDan4.GetSelectedItem());
		if (oListViewItem == null)
		{
			UTILDZN.Functions.OZT("Upozornenie", "Vyber konkrétnu položku pre prenos");
			return __Usual._NIL;
		}

		// Amount, symbol, text and kspopl are read from the selected item's columns; of these,
		// nSuma, cKS and cPopis feed the export below.
		nSuma = (__Float)oListViewItem.GetValue(ControlSymbols.Amount);
		cKS = (string)oListViewItem.GetValue(ControlSymbols.ConstantSymbol);
		// Called before the posted sums UCT_POKUTA4 and UCT_SUMA4_02 are compared below.
		ZauctovanyMesiac(4, cKS);
		cPopis = (string)oListViewItem.GetValue(ControlSymbols._popis);
		cKSPOPL = (string)oListViewItem.GetValue(ControlSymbols._kspopl);

		// At returns the 1-based position of "pokuta" in the lowered symbol, or 0 when absent. A
		// symbol such as "Pokuta-2015" therefore takes the penalty branch and is checked against
		// UCT_POKUTA4.
		if (XSharp.Core.Functions.At("pokuta", XSharp.Core.Functions.Lower(cKS)) != 0)
		{
			// A posted sum of 0 skips the comparison, so the whole item amount is exported without
			// a prompt.
			if (UCT_POKUTA4 != 0)
			{
				if (nSuma != UCT_POKUTA4)
				{
					// nSuma becomes the difference. For example, an item of 150 with 100 posted
					// exports 50; an item of 80 with 100 posted gives -20. The prompt shows the
					// item amount, the posted sum and this difference, and declining exports
					// nothing.
					nSuma = nSuma - UCT_POKUTA4;
					if (!(bool)UTILDZN.Functions.OznamOtazka("Chceš pokračovať ?", "Suma dokladov pokuty " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(oListViewItem.GetValue(ControlSymbols.Amount))) + " sa nerovná zaúčtovanej sume " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(UCT_POKUTA4)) + ", chceš zaúčtovať rozdiel " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(nSuma)) + " ?"))
					{
						return __Usual._NIL;
					}
				}
				else
				{
					// An item amount equal to the posted sum blocks the export entirely.
					UTILDZN.Functions.OZT("Upozornenie", "Suma dokladov pokuty " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(oListViewItem.GetValue(ControlSymbols.Amount))) + " sa rovná zaúčtovanej sume " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(UCT_POKUTA4)) + ", zaúčtovanie je blokované.");
					return __Usual._NIL;
				}
			}

			// A failed export sends Rollback to the shell window and skips the transfer. A
			// successful one creates the transfer and then refreshes the differences through
			// NastavRozdiel.
			if (!(bool)ExportPredpisuMes(4, nSuma, cKS, cPopis))
			{
				XSharp.RT.Functions.Send(Global.Functions.oShellOkno, "Rollback");
				return __Usual._NIL;
			}
			else
			{
				CreatePrenosDoUctovnictva();
				NastavRozdiel();
			}
		}
		else
		{
			// Same steps as the penalty branch, but the posted sum compared is UCT_SUMA4_02. For
			// example, an item of 200 with 120 posted offers 80 for export after the prompt.
			if (UCT_SUMA4_02 != 0)
			{
				if (nSuma != UCT_SUMA4_02)
				{
					nSuma = nSuma - UCT_SUMA4_02;
					if (!(bool)UTILDZN.Functions.OznamOtazka("Chceš pokračovať ?", "Suma dokladov dane/poplatku " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(oListViewItem.GetValue(ControlSymbols.Amount))) + " sa nerovná zaúčtovanej sume " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(UCT_SUMA4_02)) + ", chceš zaúčtovať rozdiel " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(nSuma)) + " ?"))
					{
						return __Usual._NIL;
					}
				}
				else
				{
					UTILDZN.Functions.OZT("Upozornenie", "Suma dokladov dane/poplatku " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(oListViewItem.GetValue(ControlSymbols.Amount))) + " sa rovná zaúčtovanej sume " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(UCT_SUMA4_02)) + ", zaúčtovanie je blokované.");
					return __Usual._NIL;
				}
			}

			// Failure rolls back through the shell window; success creates the transfer and
			// recomputes the differences, the same as in the penalty branch.
			if (!(bool)ExportPredpisuMes(4, nSuma, cKS, cPopis))
			{
				XSharp.RT.Functions.Send(Global.Functions.oShellOkno, "Rollback");
				return __Usual._NIL;
			}
			else
			{
				CreatePrenosDoUctovnictva();
				NastavRozdiel();
			}
		}
		return __Usual._NIL;
	}
}
