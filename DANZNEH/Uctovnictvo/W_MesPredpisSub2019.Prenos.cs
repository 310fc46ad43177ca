/*
 * Clears eleven parallel code arrays, has NacitajCispopl refill them, and fills both month lists
 * only when that load succeeds.
 */
using XSharp;
using VO;

public partial class W_MesPredpisSub2019
{
	/// <summary>Recreates the transfer table, loads the year's tax and fee codes (02, 31, 23, 24) and fills both month lists.</summary>
	public virtual __Usual CreatePrenosDoUctovnictva(params __Usual[] args)
	{
		ConstantSymbols = new __Array(); P_A_KSPOPL = new __Array(); P_A_POPIS = new __Array(); P_A_UDAL = new __Array();
		DebitAccounts = new __Array(); P_A_HSDAL = new __Array(); EconomicClasses = new __Array(); FundSources = new __Array();
		P_A_PROG = new __Array(); CostCenters = new __Array(); Analytics = new __Array();
		// Only fee codes 02, 31, 23 and 24 whose ks is not six characters long are requested.
		if (!Uctovnictvo.Functions.NacitajCispopl("and kspopl in ('02','31','23','24') and len(ks)<>6", ConstantSymbols, P_A_KSPOPL, P_A_POPIS, P_A_UDAL,
			DebitAccounts, P_A_HSDAL, EconomicClasses, FundSources, P_A_PROG, CostCenters, Analytics))
		{
			// Both exits return NIL, so the return value does not show whether the load failed.
			return __Usual._NIL;
		}
		NaplnListViewDan();
		NaplnListViewUct();
		return __Usual._NIL;
	}
}
