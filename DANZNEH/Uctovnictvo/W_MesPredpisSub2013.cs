/*
 * A window with twelve monthly sets of controls: a Dan list view, an Uct list view, a month button
 * and a rozdiel edit box, plus four quarter buttons. AddItemDan fills a month's Dan list by month
 * index. btnApril posts the selected April Dan item. It reads the item's amount and symbols, then
 * compares the amount with a sum already held in this window's monthly fields. It blocks posting
 * when the two are equal and otherwise offers to post only the difference. It then calls
 * ExportPredpisuMes, and on success CreatePrenosDoUctovnictva and NastavRozdiel.
 */
using XSharp;
using XSharp.Internal;
using VO;
using static XSharp.Core.Functions;
using static XSharp.RT.Functions;
using static UTILDZN.Functions;
using static Global.Functions;

public partial class W_MesPredpisSub2013 : DataWindow
{
	/// <summary>
	/// Controls are numbered by month 1 to 12, so ListViewDan4, ListViewUct4, btnApril and
	/// apr_rozdiel all belong to April.
	/// </summary>
	protected ListView oDCListViewUct1;
	protected PushButton oCCbtnJanuar;
	protected ListView oDCListViewDan1;
	protected ListView oDCListViewUct6;
	protected PushButton oCCbtnKvartal2;
	protected PushButton oCCbtnJun;
	protected ListView oDCListViewDan6;
	protected ListView oDCListViewUct5;
	protected PushButton oCCbtnMaj;
	protected ListView oDCListViewDan5;
	protected ListView oDCListViewUct4;
	protected PushButton oCCbtnApril;
	protected ListView oDCListViewDan4;
	protected ListView oDCListViewUct3;
	protected PushButton oCCbtnKvartal1;
	protected PushButton oCCbtnMarec;
	protected ListView oDCListViewDan3;
	protected ListView oDCListViewUct2;
	protected PushButton oCCbtnFebruar;
	protected ListView oDCListViewDan2;
	protected ListView oDCListViewDan7;
	protected ListView oDCListViewDan9;
	protected ListView oDCListViewDan11;
	protected ListView oDCListViewDan8;
	protected ListView oDCListViewDan10;
	protected ListView oDCListViewDan12;
	protected PushButton oCCbtnJul;
	protected PushButton oCCbtnAug;
	protected PushButton oCCbtnSep;
	protected PushButton oCCbtnOkt;
	protected PushButton oCCbtnNov;
	protected PushButton oCCbtnDec;
	protected ListView oDCListViewUct7;
	protected ListView oDCListViewUct8;
	protected ListView oDCListViewUct9;
	protected ListView oDCListViewUct10;
	protected ListView oDCListViewUct11;
	protected ListView oDCListViewUct12;
	protected PushButton oCCbtnKvartal3;
	protected PushButton oCCbtnKvartal4;
	/// <summary>
	/// These edit boxes show the per-month rozdiel values exposed by the properties below, one per
	/// month.
	/// </summary>
	protected SingleLineEdit oDCjan_rozdiel;
	protected SingleLineEdit oDCfeb_rozdiel;
	protected SingleLineEdit oDCmar_rozdiel;
	protected SingleLineEdit oDCapr_rozdiel;
	protected SingleLineEdit oDCmaj_rozdiel;
	protected SingleLineEdit oDCjun_rozdiel;
	protected SingleLineEdit oDCjul_rozdiel;
	protected SingleLineEdit oDCaug_rozdiel;
	protected SingleLineEdit oDCsep_rozdiel;
	protected SingleLineEdit oDCokt_rozdiel;
	protected SingleLineEdit oDCnov_rozdiel;
	protected SingleLineEdit oDCdec_rozdiel;

	protected string P_FORMAT;
	protected string P_KSPOPL;
	protected string ConstantSymbol;
	protected string P_POPIS;
	protected __Array ConstantSymbols;
	protected __Array P_A_KSPOPL;
	protected __Array P_A_POPIS;
	protected __Array P_A_UDAL;
	protected __Array DebitAccounts;
	protected __Array P_A_HSDAL;
	protected __Array EconomicClassCodes;
	protected __Array FundingSources;
	protected __Array P_A_PROG;
	protected __Array CostGroups;
	protected __Array Analytics;
	protected int P_POCC;
	/// <summary>
	/// Per-month sums: POPL_SUMAn, and UCT_SUMAn_xx for each fee constant symbol 02, 31, 23 and 24.
	/// btnApril reads the month-4 set to find what is already posted for the chosen fee code.
	/// </summary>
	protected __Float POPL_SUMA1;
	protected __Float UCT_SUMA1_02;
	protected __Float UCT_SUMA1_31;
	protected __Float UCT_SUMA1_23;
	protected __Float UCT_SUMA1_24;
	protected __Float POPL_SUMA2;
	protected __Float UCT_SUMA2_02;
	protected __Float UCT_SUMA2_31;
	protected __Float UCT_SUMA2_23;
	protected __Float UCT_SUMA2_24;
	protected __Float POPL_SUMA3;
	protected __Float UCT_SUMA3_02;
	protected __Float UCT_SUMA3_31;
	protected __Float UCT_SUMA3_23;
	protected __Float UCT_SUMA3_24;
	protected __Float POPL_SUMA4;
	protected __Float UCT_SUMA4_02;
	protected __Float UCT_SUMA4_31;
	protected __Float UCT_SUMA4_23;
	protected __Float UCT_SUMA4_24;
	protected __Float POPL_SUMA5;
	protected __Float UCT_SUMA5_02;
	protected __Float UCT_SUMA5_31;
	protected __Float UCT_SUMA5_23;
	protected __Float UCT_SUMA5_24;
	protected __Float POPL_SUMA6;
	protected __Float UCT_SUMA6_02;
	protected __Float UCT_SUMA6_31;
	protected __Float UCT_SUMA6_23;
	protected __Float UCT_SUMA6_24;
	protected __Float POPL_SUMA7;
	protected __Float UCT_SUMA7_02;
	protected __Float UCT_SUMA7_31;
	protected __Float UCT_SUMA7_23;
	protected __Float UCT_SUMA7_24;
	protected __Float POPL_SUMA8;
	protected __Float UCT_SUMA8_02;
	protected __Float UCT_SUMA8_31;
	protected __Float UCT_SUMA8_23;
	protected __Float UCT_SUMA8_24;
	protected __Float POPL_SUMA9;
	protected __Float UCT_SUMA9_02;
	protected __Float UCT_SUMA9_31;
	protected __Float UCT_SUMA9_23;
	protected __Float UCT_SUMA9_24;
	protected __Float POPL_SUMA10;
	protected __Float UCT_SUMA10_02;
	protected __Float UCT_SUMA10_31;
	protected __Float UCT_SUMA10_23;
	protected __Float UCT_SUMA10_24;
	protected __Float POPL_SUMA11;
	protected __Float UCT_SUMA11_02;
	protected __Float UCT_SUMA11_31;
	protected __Float UCT_SUMA11_23;
	protected __Float UCT_SUMA11_24;
	protected __Float POPL_SUMA12;
	protected __Float UCT_SUMA12_02;
	protected __Float UCT_SUMA12_31;
	protected __Float UCT_SUMA12_23;
	protected __Float UCT_SUMA12_24;
	/// <summary>
	/// Quarter-level sums and penalty sums, one field per quarter.
	/// </summary>
	protected __Float UCT_SUMA_KV1;
	protected __Float UCT_SUMA_KV2;
	protected __Float UCT_SUMA_KV3;
	protected __Float UCT_SUMA_KV4;
	protected __Float UCT_POKUTA_KV1;
	protected __Float UCT_POKUTA_KV2;
	protected __Float UCT_POKUTA_KV3;
	protected __Float UCT_POKUTA_KV4;
	/// <summary>
	/// Per-month penalty sums, used instead of UCT_SUMAn_xx when the item's constant symbol
	/// contains "pokuta". A value of 0 skips the comparison in btnApril.
	/// </summary>
	protected __Float UCT_POKUTA1;
	protected __Float UCT_POKUTA2;
	protected __Float UCT_POKUTA3;
	protected __Float UCT_POKUTA4;
	protected __Float UCT_POKUTA5;
	protected __Float UCT_POKUTA6;
	protected __Float UCT_POKUTA7;
	protected __Float UCT_POKUTA8;
	protected __Float UCT_POKUTA9;
	protected __Float UCT_POKUTA10;
	protected __Float UCT_POKUTA11;
	protected __Float UCT_POKUTA12;
	protected __Float UCT_PENALE1;
	protected __Float UCT_PENALE2;
	protected __Float UCT_PENALE3;
	protected __Float UCT_PENALE4;
	protected __Float UCT_PENALE5;
	protected __Float UCT_PENALE6;
	protected __Float UCT_PENALE7;
	protected __Float UCT_PENALE8;
	protected __Float UCT_PENALE9;
	protected __Float UCT_PENALE10;
	protected __Float UCT_PENALE11;
	protected __Float UCT_PENALE12;


	// Access Methods for Data bound controls
	public virtual __Usual apr_rozdiel
	{
		// Each rozdiel property reads and writes the bound field named by its ControlSymbols entry
		// through FIELDGET/FIELDPUT. The properties are listed alphabetically, not in month order.
		get { return FIELDGET(ControlSymbols.AprilDifference); }
		set { FIELDPUT(ControlSymbols.AprilDifference, value); }
	}

	public virtual __Usual aug_rozdiel
	{
		get { return FIELDGET(ControlSymbols.AugustDifference); }
		set { FIELDPUT(ControlSymbols.AugustDifference, value); }
	}

	public virtual __Usual dec_rozdiel
	{
		get { return FIELDGET(ControlSymbols.DecemberDifference); }
		set { FIELDPUT(ControlSymbols.DecemberDifference, value); }
	}

	public virtual __Usual feb_rozdiel
	{
		get { return FIELDGET(ControlSymbols.FebruaryDifference); }
		set { FIELDPUT(ControlSymbols.FebruaryDifference, value); }
	}

	public virtual __Usual jan_rozdiel
	{
		get { return FIELDGET(ControlSymbols.JanuaryDifference); }
		set { FIELDPUT(ControlSymbols.JanuaryDifference, value); }
	}

	public virtual __Usual jul_rozdiel
	{
		get { return FIELDGET(ControlSymbols.JulyDifference); }
		set { FIELDPUT(ControlSymbols.JulyDifference, value); }
	}

	public virtual __Usual jun_rozdiel
	{
		get { return FIELDGET(ControlSymbols.JuneDifference); }
		set { FIELDPUT(ControlSymbols.JuneDifference, value); }
	}

	public virtual __Usual maj_rozdiel
	{
		get { return FIELDGET(ControlSymbols.MayDifference); }
		set { FIELDPUT(ControlSymbols.MayDifference, value); }
	}

	public virtual __Usual mar_rozdiel
	{
		get { return FIELDGET(ControlSymbols.MarchDifference); }
		set { FIELDPUT(ControlSymbols.MarchDifference, value); }
	}

	public virtual __Usual nov_rozdiel
	{
		get { return FIELDGET(ControlSymbols.NovemberDifference); }
		set { FIELDPUT(ControlSymbols.NovemberDifference, value); }
	}

	public virtual __Usual okt_rozdiel
	{
		get { return FIELDGET(ControlSymbols.OctoberDifference); }
		set { FIELDPUT(ControlSymbols.OctoberDifference, value); }
	}

	public virtual __Usual sep_rozdiel
	{
		get { return FIELDGET(ControlSymbols.SeptemberDifference); }
		set { FIELDPUT(ControlSymbols.SeptemberDifference, value); }
	}



	/// <summary>
	/// Adds oItem to the Dan list view of month pocc. Any pocc outside 1 to 12, including NIL when
	/// the argument is omitted, adds nothing and raises no error. The method always returns NIL.
	/// </summary>
	[ClipperCallingConvention(new string[] { "pocc", "oItem" })]
	public virtual __Usual AddItemDan(params __Usual[] args)
	{
		// Missing arguments become NIL, so a call with no arguments or a null args array is
		// tolerated.
		int count = args != null ? args.Length : 0;
		__Usual pocc = count >= 1 ? args[0] : __Usual._NIL;
		__Usual oItem = count >= 2 ? args[1] : __Usual._NIL;

		if (pocc == 1)
			oDCListViewDan1.AddItem(oItem);
		else if (pocc == 2)
			oDCListViewDan2.AddItem(oItem);

		else if (pocc == 3)
			oDCListViewDan3.AddItem(oItem);

		else if (pocc == 4)
			oDCListViewDan4.AddItem(oItem);

		else if (pocc == 5)
			oDCListViewDan5.AddItem(oItem);

		else if (pocc == 6)
			oDCListViewDan6.AddItem(oItem);

		else if (pocc == 7)
			oDCListViewDan7.AddItem(oItem);

		else if (pocc == 8)
			oDCListViewDan8.AddItem(oItem);

		else if (pocc == 9)
			oDCListViewDan9.AddItem(oItem);

		else if (pocc == 10)
			oDCListViewDan10.AddItem(oItem);

		else if (pocc == 11)
			oDCListViewDan11.AddItem(oItem);

		else if (pocc == 12)
			oDCListViewDan12.AddItem(oItem);

		return __Usual._NIL;
	}

	/// <summary>
	/// Handles the April button. Other month buttons share the month-4 pattern used here: Dan list
	/// view 4, UCT_POKUTA4 or UCT_SUMA4_xx, and month number 4 passed to ExportPredpisuMes.
	/// </summary>
	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual btnApril(params __Usual[] args)
	{
		__Float POPL_SUMA;
		// Starts at 0, so a fee constant symbol other than 02, 31, 23 or 24 skips the comparison
		// and exports the full item amount.
		__Float UCT_SUMA = 0.0;
		string KS = "", KSPopl = "", Popis = "";
		ListViewItem oItem;

		// An empty April list only shows the warning "no prescription for April" and posts
		// nothing.
		if (oDCListViewDan4.ItemCount == 0)
		{
			OZT("Upozornenie", "Žiadny predpis pre apríl");
			return __Usual._NIL;

		}
		// Without a selected row the user is asked to pick one, and nothing is exported.
		oItem = (ListViewItem)(object)oDCListViewDan4.GetSelectedItem();
		if (oItem == null)
		{
			OZT("Upozornenie", "Vyber konkrétnu položku pre prenos");
			return __Usual._NIL;
		}

		// Amount, constant symbol, description and fee constant symbol all come from the selected
		// row through ControlSymbols keys.
		POPL_SUMA = (__Float)oItem.GetValue(ControlSymbols.Amount);
		KS = (string)oItem.GetValue(ControlSymbols.ConstantSymbol);
		Popis = (string)oItem.GetValue(ControlSymbols.Description);

		KSPopl = (string)oItem.GetValue(ControlSymbols.FeeConstantSymbol);
		// At returns 0 when "pokuta" is not found, and Lower makes the match case-insensitive, so
		// "Pokuta" or "POKUTA" also takes the penalty branch.
		if (At("pokuta", Lower(KS)) != 0)
		{
			// When no penalty sum is held yet for April, the whole item amount is exported without
			// asking.
			if (UCT_POKUTA4 != 0.0)
			{
				if (POPL_SUMA != UCT_POKUTA4)
				{
					// Only the difference is exported. For example, an item of 150 against a held
					// 100 gives 50. A held 200 gives -50, which is still offered. The dialog
					// rereads the item so it shows the original 150.
					POPL_SUMA = POPL_SUMA - UCT_POKUTA4;
					if (!OznamOtazka("Chceš pokračovať ?", "Suma dokladov pokuty " + AllTrim(Str(oItem.GetValue(ControlSymbols.Amount))) + " sa nerovná zaúčtovanej sume " +
						AllTrim(Str(UCT_POKUTA4)) + ", chceš zaúčtovať rozdiel " + AllTrim(Str(POPL_SUMA)) + " ?"))
					{
						return __Usual._NIL;
					}
				}
				else
				{
					// Equal amounts mean the item is already fully posted, so the export is
					// refused.
					OZT("Upozornenie", "Suma dokladov pokuty " + AllTrim(Str(oItem.GetValue(ControlSymbols.Amount))) + " sa rovná zaúčtovanej sume " +
						AllTrim(Str(UCT_POKUTA4)) + ", zaúčtovanie je blokované.");
					return __Usual._NIL;
				}
			}

			// ExportPredpisuMes gets month 4 and the possibly reduced amount. On failure a
			// Rollback message is sent to oShellOkno and neither follow-up call runs.
			if (!ExportPredpisuMes(4, POPL_SUMA, KS, Popis))
			{
				Send(oShellOkno, "Rollback");
				return __Usual._NIL;
			}

			// Runs only after a successful export, then NastavRozdiel is called.
			CreatePrenosDoUctovnictva();
			NastavRozdiel();
		}
		else
		{

			// Chooses the April sum matching the fee constant symbol. A code outside this list
			// leaves UCT_SUMA at 0.
			if (__StringEquals(KSPopl, "02"))
				UCT_SUMA = UCT_SUMA4_02;
			else if (__StringEquals(KSPopl, "31"))
				UCT_SUMA = UCT_SUMA4_31;
			else if (__StringEquals(KSPopl, "23"))
				UCT_SUMA = UCT_SUMA4_23;
			else if (__StringEquals(KSPopl, "24"))
				UCT_SUMA = UCT_SUMA4_24;

			// Same rule as the penalty branch: a zero sum posts in full, an equal sum is blocked,
			// and a different sum offers to post the difference.
			if (UCT_SUMA != 0.0)
			{
				if (POPL_SUMA != UCT_SUMA)
				{
					POPL_SUMA = POPL_SUMA - UCT_SUMA;
					if (!OznamOtazka("Chceš pokračovať ?", "Suma dokladov dane/poplatku " + AllTrim(Str(oItem.GetValue(ControlSymbols.Amount))) + " sa nerovná zaúčtovanej sume " +
						AllTrim(Str(UCT_SUMA)) + ", chceš zaúčtovať rozdiel " + AllTrim(Str(POPL_SUMA)) + " ?"))
					{
						return __Usual._NIL;
					}
				}
				else
				{
					OZT("Upozornenie", "Suma dokladov dane/poplatku " + AllTrim(Str(oItem.GetValue(ControlSymbols.Amount))) + " sa rovná zaúčtovanej sume " +
						AllTrim(Str(UCT_SUMA)) + ", zaúčtovanie je blokované.");
					return __Usual._NIL;
				}
			}

			// Same export, rollback and follow-up sequence as the penalty branch, with the fee
			// amount instead.
			if (!ExportPredpisuMes(4, POPL_SUMA, KS, Popis))
			{
				Send(oShellOkno, "Rollback");
				return __Usual._NIL;
			}

			CreatePrenosDoUctovnictva();
			NastavRozdiel();

		}

		// Every path, including cancelled and blocked ones, returns NIL, so callers cannot tell
		// from the return value whether anything was posted.
		return __Usual._NIL;
	}
}
