/*
 * Holds a set of shared XSharp symbols, each built once from an uppercase name string when the
 * class's static fields are initialized. Other code reads these fields instead of creating a new
 * symbol on every call. Every field is static readonly, so no reference can be reassigned after
 * initialization. As a partial class, other declarations of ColumnSymbols may add further symbols
 * to the same set.
 */
using XSharp;

internal static partial class ColumnSymbols
{
	/// <summary>
	/// Each field name is the symbol's string in lowercase with a leading underscore, for example
	/// HODNOTA becomes _hodnota. New entries should follow this pattern so a field can be found
	/// from the string it holds.
	/// </summary>
	internal readonly static __Symbol _hodnota = new __Symbol("HODNOTA");
	internal readonly static __Symbol _rodcis = new __Symbol("RODCIS");
	internal readonly static __Symbol _priezvisko = new __Symbol("PRIEZVISKO");
	internal readonly static __Symbol _meno = new __Symbol("MENO");
	internal readonly static __Symbol _ulica = new __Symbol("ULICA");
	internal readonly static __Symbol _psc = new __Symbol("PSC");
	internal readonly static __Symbol _nazov = new __Symbol("NAZOV");
	internal readonly static __Symbol _prav = new __Symbol("PRAV");
	internal readonly static __Symbol _pristup = new __Symbol("PRISTUP");
	internal readonly static __Symbol _format = new __Symbol("FORMAT");
	internal readonly static __Symbol _titul = new __Symbol("TITUL");
	internal readonly static __Symbol _pozn = new __Symbol("POZN");
	/// <summary>
	/// RODCIS1 is a separate symbol from RODCIS above. Symbols match on the whole string, so code
	/// that uses one will not find data stored under the other.
	/// </summary>
	internal readonly static __Symbol _rodcis1 = new __Symbol("RODCIS1");
	internal readonly static __Symbol _sumapen = new __Symbol("SUMAPEN");
	internal readonly static __Symbol _urokcelkom = new __Symbol("UROKCELKOM");
	internal readonly static __Symbol _pokuta = new __Symbol("POKUTA");
	internal readonly static __Symbol _nedopl = new __Symbol("NEDOPL");
	internal readonly static __Symbol _dovpredpis = new __Symbol("DOVPREDPIS");
	internal readonly static __Symbol _zvysok = new __Symbol("ZVYSOK");
	internal readonly static __Symbol _urokzvysok = new __Symbol("UROKZVYSOK");
	internal readonly static __Symbol _rok = new __Symbol("ROK");
	internal readonly static __Symbol _popis = new __Symbol("POPIS");
	internal readonly static __Symbol _zvysp_dan = new __Symbol("ZVYSP_DAN");
	internal readonly static __Symbol _splzvysok = new __Symbol("SPLZVYSOK");
	/// <summary>
	/// SPLZVYS1 through SPLZVYS13 form a numbered run of thirteen symbols, separate from SPLZVYSOK.
	/// A fourteenth would need its own field here, because nothing in this class builds these names
	/// from a counter.
	/// </summary>
	internal readonly static __Symbol _splzvys1 = new __Symbol("SPLZVYS1");
	internal readonly static __Symbol _splzvys2 = new __Symbol("SPLZVYS2");
	internal readonly static __Symbol _splzvys3 = new __Symbol("SPLZVYS3");
	internal readonly static __Symbol _splzvys4 = new __Symbol("SPLZVYS4");
	internal readonly static __Symbol _splzvys5 = new __Symbol("SPLZVYS5");
	internal readonly static __Symbol _splzvys6 = new __Symbol("SPLZVYS6");
	internal readonly static __Symbol _splzvys7 = new __Symbol("SPLZVYS7");
	internal readonly static __Symbol _splzvys8 = new __Symbol("SPLZVYS8");
	internal readonly static __Symbol _splzvys9 = new __Symbol("SPLZVYS9");
	internal readonly static __Symbol _splzvys10 = new __Symbol("SPLZVYS10");
	internal readonly static __Symbol _splzvys11 = new __Symbol("SPLZVYS11");
	internal readonly static __Symbol _splzvys12 = new __Symbol("SPLZVYS12");
	internal readonly static __Symbol _splzvys13 = new __Symbol("SPLZVYS13");
	/// <summary>
	/// Not every string here is a column-like name. SQLERRORINFO, BBROWSER1 and INFOBROWSERUHR sit
	/// in the same list and are built the same way.
	/// </summary>
	internal readonly static __Symbol _sqlerrorinfo = new __Symbol("SQLERRORINFO");
	internal readonly static __Symbol _hodn = new __Symbol("HODN");
	internal readonly static __Symbol _bbrowser1 = new __Symbol("BBROWSER1");
	internal readonly static __Symbol _infobrowseruhr = new __Symbol("INFOBROWSERUHR");
	internal readonly static __Symbol _ks = new __Symbol("KS");
	internal readonly static __Symbol _pov_rodcis = new __Symbol("POV_RODCIS");
	internal readonly static __Symbol _suma = new __Symbol("SUMA");
	internal readonly static __Symbol _p_dan = new __Symbol("P_DAN");
	internal readonly static __Symbol _predpis = new __Symbol("PREDPIS");
	internal readonly static __Symbol _typ = new __Symbol("TYP");
	internal readonly static __Symbol _druh = new __Symbol("DRUH");
	internal readonly static __Symbol _field = new __Symbol("FIELD");
	internal readonly static __Symbol _konsym = new __Symbol("KONSYM");
	internal readonly static __Symbol _pc = new __Symbol("PC");
	internal readonly static __Symbol _expression = new __Symbol("EXPRESSION");
	/// <summary>
	/// SPL1 to SPL4 are a shorter run of four, distinct from the SPLZVYS series despite the shared
	/// prefix.
	/// </summary>
	internal readonly static __Symbol _spl1 = new __Symbol("SPL1");
	internal readonly static __Symbol _spl2 = new __Symbol("SPL2");
	internal readonly static __Symbol _spl3 = new __Symbol("SPL3");
	internal readonly static __Symbol _spl4 = new __Symbol("SPL4");
	internal readonly static __Symbol _menu_vsetkypredpisy = new __Symbol("MENU_VSETKYPREDPISY");
	/// <summary>
	/// RC is its own symbol, unrelated to RODCIS, POV_RODCIS or DAP_RODCIS, because matching is on
	/// the whole string.
	/// </summary>
	internal readonly static __Symbol _rc = new __Symbol("RC");
	internal readonly static __Symbol _rozdel = new __Symbol("ROZDEL");
	internal readonly static __Symbol _dap_rodcis = new __Symbol("DAP_RODCIS");
	internal readonly static __Symbol _ulica_bc = new __Symbol("ULICA_BC");
	internal readonly static __Symbol _cislo_or = new __Symbol("CISLO_OR");
	// fields of the development levy (028 RozvojOkno)
	internal readonly static __Symbol _znizenie3 = new __Symbol("ZNIZENIE3");
	/// <summary>
	/// ZNIZENIE4 pairs with ZNIZENIE3 in the group noted above. Only these two numbers are
	/// declared.
	/// </summary>
	internal readonly static __Symbol _znizenie4 = new __Symbol("ZNIZENIE4");
	/// <summary>
	/// CISLO and CISLO_OR are unrelated symbols. A shared prefix gives them no link.
	/// </summary>
	internal readonly static __Symbol _cislo = new __Symbol("CISLO");
}
