/*
 * Every name is built once as a static readonly __Symbol when the class is first used. The windows
 * then pass these shared instances to FIELDGET and to list-view columns.
 */
using XSharp;

/// <summary>The field and view names that the Pelnevik windows and functions read by symbol.</summary>
internal static partial class FormControlSymbols
{
	internal static readonly __Symbol Amount = new __Symbol("SUMA"), EvidenceDc = new __Symbol("EVCDC"), IdDc = new __Symbol("IDDC"), VarSymbolDc = new __Symbol("VARSYMDC");
	internal static readonly __Symbol _browseview = new __Symbol("BROWSEVIEW"), _datnar = new __Symbol("DATNAR"), _datum = new __Symbol("DATUM"), _datum_nar = new __Symbol("DATUM_NAR");
	internal static readonly __Symbol _datumdo1 = new __Symbol("DATUMDO1"), _datumod1 = new __Symbol("DATUMOD1"), _formview = new __Symbol("FORMVIEW"), _icodc = new __Symbol("ICODC");
	/// <summary>
	/// _idzoznam keys the column with width 0 and an empty heading that W_OdpadyPrinomex adds to
	/// its list.
	/// </summary>
	internal static readonly __Symbol _idzoznam = new __Symbol("IDZOZNAM"), _meno = new __Symbol("MENO"), _menodc = new __Symbol("MENODC"), _pobyt = new __Symbol("POBYT");
	internal static readonly __Symbol _popisdc = new __Symbol("POPISDC"), _poznamka = new __Symbol("POZNAMKA"), _priezv = new __Symbol("PRIEZV"), _priezvisko = new __Symbol("PRIEZVISKO");
	/// <summary>
	/// _tmst names the field whose value W_OdpadyPrinomex.PostInit passes to NaplnZoznam to choose
	/// the rows of its list.
	/// </summary>
	internal static readonly __Symbol _rc = new __Symbol("RC"), _rodcis = new __Symbol("RODCIS"), _tmst = new __Symbol("TMST"), _trv_cislo_bytu = new __Symbol("TRV_CISLO_BYTU");
	internal static readonly __Symbol _trv_cislo_or = new __Symbol("TRV_CISLO_OR"), _trv_cislo_sup = new __Symbol("TRV_CISLO_SUP"), _trv_mesto = new __Symbol("TRV_MESTO"), _ulica = new __Symbol("ULICA");
}
