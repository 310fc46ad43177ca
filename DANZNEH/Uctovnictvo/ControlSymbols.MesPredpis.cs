/*
 * Holds shared symbols that name list-view columns and cursor fields; each is built once, when the
 * class is first used.
 */
using XSharp;

/// <summary>The English names some pieces of the monthly transfer windows use for the list view columns and cursor fields.</summary>
internal static partial class ControlSymbols
{
	internal static readonly __Symbol Description = new __Symbol("POPIS");
	/// <summary>
	/// A Dc name is its base symbol's name with DC appended, as with POPIS and POPISDC or EVC and
	/// EVCDC.
	/// </summary>
	internal static readonly __Symbol DescriptionDc = new __Symbol("POPISDC");
	/// <summary>
	/// FeeSymbol, FeeCode and FeeConstantSymbol all carry the same KSPOPL name, so any of the three
	/// reaches the same column.
	/// </summary>
	internal static readonly __Symbol FeeSymbol = new __Symbol("KSPOPL");
	internal static readonly __Symbol FeeCode = new __Symbol("KSPOPL");
	internal static readonly __Symbol FeeConstantSymbol = new __Symbol("KSPOPL");
	internal static readonly __Symbol CreditAccount = new __Symbol("P_UDAL");
	internal static readonly __Symbol DebitAccount = new __Symbol("P_UMD");
	internal static readonly __Symbol EconomicClassCode = new __Symbol("POL");
	internal static readonly __Symbol FundingSource = new __Symbol("ZDROJ");
	internal static readonly __Symbol ProgramCode = new __Symbol("PROG");
	internal static readonly __Symbol CostGroup = new __Symbol("HSRO");
	internal static readonly __Symbol Analytic = new __Symbol("ANA");
	internal static readonly __Symbol RecordNumber = new __Symbol("EVC");
	internal static readonly __Symbol RecordNumberDc = new __Symbol("EVCDC");
	internal static readonly __Symbol AltRecordNumber = new __Symbol("AVC");
	internal static readonly __Symbol Date = new __Symbol("DATUM");
	/// <summary>
	/// Status and State both carry STAV, so they are interchangeable.
	/// </summary>
	internal static readonly __Symbol Status = new __Symbol("STAV");
	internal static readonly __Symbol State = new __Symbol("STAV");
	internal static readonly __Symbol StateDc = new __Symbol("STAVDC");
	/// <summary>
	/// Each month name is the first three letters of that month's entry in UctovnictvoOkna.aMesiace
	/// plus _ROZDIEL, so JAN_ROZDIEL through DEC_ROZDIEL are the same names Miesto places under
	/// each month's button; May is MAJ_ROZDIEL, not MAY.
	/// </summary>
	internal static readonly __Symbol JanuaryDifference = new __Symbol("JAN_ROZDIEL");
	internal static readonly __Symbol FebruaryDifference = new __Symbol("FEB_ROZDIEL");
	internal static readonly __Symbol MarchDifference = new __Symbol("MAR_ROZDIEL");
	internal static readonly __Symbol AprilDifference = new __Symbol("APR_ROZDIEL");
	internal static readonly __Symbol MayDifference = new __Symbol("MAJ_ROZDIEL");
	internal static readonly __Symbol JuneDifference = new __Symbol("JUN_ROZDIEL");
	internal static readonly __Symbol JulyDifference = new __Symbol("JUL_ROZDIEL");
	internal static readonly __Symbol AugustDifference = new __Symbol("AUG_ROZDIEL");
	internal static readonly __Symbol SeptemberDifference = new __Symbol("SEP_ROZDIEL");
	internal static readonly __Symbol OctoberDifference = new __Symbol("OKT_ROZDIEL");
	internal static readonly __Symbol NovemberDifference = new __Symbol("NOV_ROZDIEL");
	internal static readonly __Symbol DecemberDifference = new __Symbol("DEC_ROZDIEL");
}
