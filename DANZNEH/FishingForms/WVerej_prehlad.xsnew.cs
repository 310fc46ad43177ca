/*
 * Exposes named data values of a VO.DataWindow form as C# properties: a day-number value, an
 * output-form value, and several series of per-day check values, each series with an unsuffixed
 * member and numbered members. Every property is a thin pair of accessors. The getter passes a
 * one-element __Usual array holding a ControlSymbols symbol to the inherited FIELDGET. The setter
 * passes that symbol plus the new value to FIELDPUT. Neither accessor keeps any state of its own,
 * so all values live behind FIELDGET and FIELDPUT and are keyed by symbol alone.
 */
using XSharp;
using System.Runtime.CompilerServices;
using System.Runtime.Versioning;
/// <summary>
/// The W_Verej class.
/// </summary>
public partial class W_Verej : VO.DataWindow
{
	/// <exclude />
	#region DATAWINDOW PROPERTIES
	public virtual __Usual DayNumber9
	{
		// The lookup key is the symbol _dni9, not the property name DayNumber9. Renaming the
		// property leaves the binding intact, while changing the symbol moves it to another field.
		// A fresh one-element array is built on every read, and whatever FIELDGET returns is
		// handed back as a __Usual with no conversion.
		get { return FIELDGET(new __Usual[] { ControlSymbols._dni9 }); }
		// The array layout is part of the call: symbol first, value second, the same order every
		// setter in this class uses. The value goes in as an untyped __Usual, so nothing here
		// checks that a number, string or logic value suits the field it is written to.
		set { FIELDPUT(new __Usual[] { ControlSymbols._dni9, value }); }
	}
	/// <summary>
	/// Each symbol is the property name lowercased with an underscore prefix, as FormaVystupu maps
	/// to _formavystupu. DayNumber9 above is the only property whose symbol, _dni9, does not follow
	/// that pattern, so it cannot be found by searching for its lowercased name.
	/// </summary>
	public virtual __Usual FormaVystupu
	{
		// Both accessors of a property must name the same symbol. If only one were edited, reads
		// and writes would reach different fields, and a value assigned here would not be the
		// value read back.
		get { return FIELDGET(new __Usual[] { ControlSymbols._formavystupu }); }
		set { FIELDPUT(new __Usual[] { ControlSymbols._formavystupu, value }); }
	}
	/// <summary>
	/// Each check series starts with an unsuffixed property followed by numbered ones. Every member
	/// binds to its own symbol, so chkNedela and chkNedela1 are independent values, not slots of
	/// one array. They cannot be indexed by number without naming each property.
	/// </summary>
	public virtual __Usual chkNedela
	{
		get { return FIELDGET(new __Usual[] { ControlSymbols._chknedela }); }
		set { FIELDPUT(new __Usual[] { ControlSymbols._chknedela, value }); }
	}
	/// <summary>
	/// Declarations run in text order, so suffix 1 is followed by 10, 11 and 12 and only then by 2.
	/// This order has no effect at runtime, but placing a new suffix by the same rule keeps the
	/// list easy to scan.
	/// </summary>
	public virtual __Usual chkNedela1
	{
		// No backing field exists in this class. Two reads of chkNedela1 can return different
		// values if the same symbol was written through FIELDPUT between them.
		get { return FIELDGET(new __Usual[] { ControlSymbols._chknedela1 }); }
		set { FIELDPUT(new __Usual[] { ControlSymbols._chknedela1, value }); }
	}
	public virtual __Usual chkNedela10
	{
		// Each access allocates an array and makes a call. Code that tests these flags repeatedly,
		// for example inside a loop, does better to read the value once into a local.
		get { return FIELDGET(new __Usual[] { ControlSymbols._chknedela10 }); }
		set { FIELDPUT(new __Usual[] { ControlSymbols._chknedela10, value }); }
	}
	public virtual __Usual chkNedela11
	{
		get { return FIELDGET(new __Usual[] { ControlSymbols._chknedela11 }); }
		set { FIELDPUT(new __Usual[] { ControlSymbols._chknedela11, value }); }
	}
	public virtual __Usual chkNedela12
	{
		// Reading chkNedela12 asks FIELDGET for _chkNedela12 lowercased as _chknedela12. It
		// returns the __Usual exactly as produced, whether that is a logic value or something
		// else.
		get { return FIELDGET(new __Usual[] { ControlSymbols._chknedela12 }); }
		set { FIELDPUT(new __Usual[] { ControlSymbols._chknedela12, value }); }
	}
	public virtual __Usual chkNedela2
	{
		get { return FIELDGET(new __Usual[] { ControlSymbols._chknedela2 }); }
		set { FIELDPUT(new __Usual[] { ControlSymbols._chknedela2, value }); }
	}
	public virtual __Usual chkNedela3
	{
		get { return FIELDGET(new __Usual[] { ControlSymbols._chknedela3 }); }
		set { FIELDPUT(new __Usual[] { ControlSymbols._chknedela3, value }); }
	}
	public virtual __Usual chkNedela4
	{
		get { return FIELDGET(new __Usual[] { ControlSymbols._chknedela4 }); }
		set { FIELDPUT(new __Usual[] { ControlSymbols._chknedela4, value }); }
	}
	public virtual __Usual chkNedela5
	{
		get { return FIELDGET(new __Usual[] { ControlSymbols._chknedela5 }); }
		set { FIELDPUT(new __Usual[] { ControlSymbols._chknedela5, value }); }
	}
	public virtual __Usual chkNedela6
	{
		get { return FIELDGET(new __Usual[] { ControlSymbols._chknedela6 }); }
		set { FIELDPUT(new __Usual[] { ControlSymbols._chknedela6, value }); }
	}
	public virtual __Usual chkNedela7
	{
		get { return FIELDGET(new __Usual[] { ControlSymbols._chknedela7 }); }
		set { FIELDPUT(new __Usual[] { ControlSymbols._chknedela7, value }); }
	}
	public virtual __Usual chkNedela8
	{
		get { return FIELDGET(new __Usual[] { ControlSymbols._chknedela8 }); }
		set { FIELDPUT(new __Usual[] { ControlSymbols._chknedela8, value }); }
	}
	public virtual __Usual chkNedela9
	{
		get { return FIELDGET(new __Usual[] { ControlSymbols._chknedela9 }); }
		set { FIELDPUT(new __Usual[] { ControlSymbols._chknedela9, value }); }
	}
	/// <summary>
	/// The properties are virtual, so a subclass can override one accessor, for instance to check a
	/// value before it reaches FIELDPUT. Doing so leaves the symbol mapping of every other property
	/// untouched.
	/// </summary>
	public virtual __Usual chkPiatok
	{
		get { return FIELDGET(new __Usual[] { ControlSymbols._chkpiatok }); }
		set { FIELDPUT(new __Usual[] { ControlSymbols._chkpiatok, value }); }
	}
	public virtual __Usual chkPiatok1
	{
		get { return FIELDGET(new __Usual[] { ControlSymbols._chkpiatok1 }); }
		set { FIELDPUT(new __Usual[] { ControlSymbols._chkpiatok1, value }); }
	}
	public virtual __Usual chkPiatok10
	{
		// No cast happens on read. Callers that compare chkPiatok10 with a logic value depend on
		// how __Usual compares, not on any conversion in this getter.
		get { return FIELDGET(new __Usual[] { ControlSymbols._chkpiatok10 }); }
		set { FIELDPUT(new __Usual[] { ControlSymbols._chkpiatok10, value }); }
	}
	public virtual __Usual chkPiatok11
	{
		get { return FIELDGET(new __Usual[] { ControlSymbols._chkpiatok11 }); }
		set { FIELDPUT(new __Usual[] { ControlSymbols._chkpiatok11, value }); }
	}
	public virtual __Usual chkPiatok12
	{
		get { return FIELDGET(new __Usual[] { ControlSymbols._chkpiatok12 }); }
		set { FIELDPUT(new __Usual[] { ControlSymbols._chkpiatok12, value }); }
	}
	public virtual __Usual chkPiatok2
	{
		get { return FIELDGET(new __Usual[] { ControlSymbols._chkpiatok2 }); }
		set { FIELDPUT(new __Usual[] { ControlSymbols._chkpiatok2, value }); }
	}
	public virtual __Usual chkPiatok3
	{
		get { return FIELDGET(new __Usual[] { ControlSymbols._chkpiatok3 }); }
		set { FIELDPUT(new __Usual[] { ControlSymbols._chkpiatok3, value }); }
	}
	public virtual __Usual chkPiatok4
	{
		get { return FIELDGET(new __Usual[] { ControlSymbols._chkpiatok4 }); }
		set { FIELDPUT(new __Usual[] { ControlSymbols._chkpiatok4, value }); }
	}
	public virtual __Usual chkPiatok5
	{
		get { return FIELDGET(new __Usual[] { ControlSymbols._chkpiatok5 }); }
		// Trace of a write: chkPiatok5 = true builds the two-element array {_chkpiatok5, true} and
		// calls FIELDPUT once. Any result FIELDPUT returns is discarded, since a setter has no
		// return value.
		set { FIELDPUT(new __Usual[] { ControlSymbols._chkpiatok5, value }); }
	}
	public virtual __Usual chkPiatok6
	{
		get { return FIELDGET(new __Usual[] { ControlSymbols._chkpiatok6 }); }
		set { FIELDPUT(new __Usual[] { ControlSymbols._chkpiatok6, value }); }
	}
	public virtual __Usual chkPiatok7
	{
		get { return FIELDGET(new __Usual[] { ControlSymbols._chkpiatok7 }); }
		set { FIELDPUT(new __Usual[] { ControlSymbols._chkpiatok7, value }); }
	}
	public virtual __Usual chkPiatok8
	{
		get { return FIELDGET(new __Usual[] { ControlSymbols._chkpiatok8 }); }
		set { FIELDPUT(new __Usual[] { ControlSymbols._chkpiatok8, value }); }
	}
	public virtual __Usual chkPiatok9
	{
		get { return FIELDGET(new __Usual[] { ControlSymbols._chkpiatok9 }); }
		set { FIELDPUT(new __Usual[] { ControlSymbols._chkpiatok9, value }); }
	}
	/// <summary>
	/// The chkPondelok series has the same shape as the other day series. Each of its symbols must
	/// exist as a member of ControlSymbols or the class does not compile, so adding a property here
	/// also means adding its symbol there.
	/// </summary>
	public virtual __Usual chkPondelok
	{
		get { return FIELDGET(new __Usual[] { ControlSymbols._chkpondelok }); }
		set { FIELDPUT(new __Usual[] { ControlSymbols._chkpondelok, value }); }
	}
	public virtual __Usual chkPondelok1
	{
		get { return FIELDGET(new __Usual[] { ControlSymbols._chkpondelok1 }); }
		set { FIELDPUT(new __Usual[] { ControlSymbols._chkpondelok1, value }); }
	}
	public virtual __Usual chkPondelok10
	{
		// A new array is allocated per call even though its only element is the same symbol each
		// time. The array is passed to FIELDGET and not kept afterwards.
		get { return FIELDGET(new __Usual[] { ControlSymbols._chkpondelok10 }); }
		set { FIELDPUT(new __Usual[] { ControlSymbols._chkpondelok10, value }); }
	}
	public virtual __Usual chkPondelok11
	{
		get { return FIELDGET(new __Usual[] { ControlSymbols._chkpondelok11 }); }
		set { FIELDPUT(new __Usual[] { ControlSymbols._chkpondelok11, value }); }
	}
	public virtual __Usual chkPondelok12
	{
		get { return FIELDGET(new __Usual[] { ControlSymbols._chkpondelok12 }); }
		set { FIELDPUT(new __Usual[] { ControlSymbols._chkpondelok12, value }); }
	}
	public virtual __Usual chkPondelok2
	{
		get { return FIELDGET(new __Usual[] { ControlSymbols._chkpondelok2 }); }
		set { FIELDPUT(new __Usual[] { ControlSymbols._chkpondelok2, value }); }
	}
	public virtual __Usual chkPondelok3
	{
		get { return FIELDGET(new __Usual[] { ControlSymbols._chkpondelok3 }); }
		set { FIELDPUT(new __Usual[] { ControlSymbols._chkpondelok3, value }); }
	}
	public virtual __Usual chkPondelok4
	{
		get { return FIELDGET(new __Usual[] { ControlSymbols._chkpondelok4 }); }
		set { FIELDPUT(new __Usual[] { ControlSymbols._chkpondelok4, value }); }
	}
	public virtual __Usual chkPondelok5
	{
		get { return FIELDGET(new __Usual[] { ControlSymbols._chkpondelok5 }); }
		set { FIELDPUT(new __Usual[] { ControlSymbols._chkpondelok5, value }); }
	}
	public virtual __Usual chkPondelok6
	{
		get { return FIELDGET(new __Usual[] { ControlSymbols._chkpondelok6 }); }
		set { FIELDPUT(new __Usual[] { ControlSymbols._chkpondelok6, value }); }
	}
	public virtual __Usual chkPondelok7
	{
		get { return FIELDGET(new __Usual[] { ControlSymbols._chkpondelok7 }); }
		set { FIELDPUT(new __Usual[] { ControlSymbols._chkpondelok7, value }); }
	}
	public virtual __Usual chkPondelok8
	{
		get { return FIELDGET(new __Usual[] { ControlSymbols._chkpondelok8 }); }
		set { FIELDPUT(new __Usual[] { ControlSymbols._chkpondelok8, value }); }
	}
	public virtual __Usual chkPondelok9
	{
		get { return FIELDGET(new __Usual[] { ControlSymbols._chkpondelok9 }); }
		set { FIELDPUT(new __Usual[] { ControlSymbols._chkpondelok9, value }); }
	}
	/// <summary>
	/// The unsuffixed chkPracDni and the numbered chkPracDni1 to chkPracDni12 make thirteen
	/// separate bindings. Setting one of them does not change any of the others through this class.
	/// </summary>
	public virtual __Usual chkPracDni
	{
		get { return FIELDGET(new __Usual[] { ControlSymbols._chkpracdni }); }
		set { FIELDPUT(new __Usual[] { ControlSymbols._chkpracdni, value }); }
	}
	public virtual __Usual chkPracDni1
	{
		get { return FIELDGET(new __Usual[] { ControlSymbols._chkpracdni1 }); }
		set { FIELDPUT(new __Usual[] { ControlSymbols._chkpracdni1, value }); }
	}
	public virtual __Usual chkPracDni10
	{
		// Its symbol _chkpracdni10 differs from _chkpracdni1 only by the trailing digit. A slip
		// when copying an accessor pair would silently bind this property to a neighbour's field.
		get { return FIELDGET(new __Usual[] { ControlSymbols._chkpracdni10 }); }
		set { FIELDPUT(new __Usual[] { ControlSymbols._chkpracdni10, value }); }
	}
	public virtual __Usual chkPracDni11
	{
		get { return FIELDGET(new __Usual[] { ControlSymbols._chkpracdni11 }); }
		set { FIELDPUT(new __Usual[] { ControlSymbols._chkpracdni11, value }); }
	}
	public virtual __Usual chkPracDni12
	{
		get { return FIELDGET(new __Usual[] { ControlSymbols._chkpracdni12 }); }
		set { FIELDPUT(new __Usual[] { ControlSymbols._chkpracdni12, value }); }
	}
	public virtual __Usual chkPracDni2
	{
		get { return FIELDGET(new __Usual[] { ControlSymbols._chkpracdni2 }); }
		set { FIELDPUT(new __Usual[] { ControlSymbols._chkpracdni2, value }); }
	}
	public virtual __Usual chkPracDni3
	{
		get { return FIELDGET(new __Usual[] { ControlSymbols._chkpracdni3 }); }
		set { FIELDPUT(new __Usual[] { ControlSymbols._chkpracdni3, value }); }
	}
	public virtual __Usual chkPracDni4
	{
		get { return FIELDGET(new __Usual[] { ControlSymbols._chkpracdni4 }); }
		set { FIELDPUT(new __Usual[] { ControlSymbols._chkpracdni4, value }); }
	}
	public virtual __Usual chkPracDni5
	{
		get { return FIELDGET(new __Usual[] { ControlSymbols._chkpracdni5 }); }
		set { FIELDPUT(new __Usual[] { ControlSymbols._chkpracdni5, value }); }
	}
	public virtual __Usual chkPracDni6
	{
		get { return FIELDGET(new __Usual[] { ControlSymbols._chkpracdni6 }); }
		set { FIELDPUT(new __Usual[] { ControlSymbols._chkpracdni6, value }); }
	}
	public virtual __Usual chkPracDni7
	{
		get { return FIELDGET(new __Usual[] { ControlSymbols._chkpracdni7 }); }
		set { FIELDPUT(new __Usual[] { ControlSymbols._chkpracdni7, value }); }
	}
	public virtual __Usual chkPracDni8
	{
		get { return FIELDGET(new __Usual[] { ControlSymbols._chkpracdni8 }); }
		set { FIELDPUT(new __Usual[] { ControlSymbols._chkpracdni8, value }); }
	}
	public virtual __Usual chkPracDni9
	{
		get { return FIELDGET(new __Usual[] { ControlSymbols._chkpracdni9 }); }
		set { FIELDPUT(new __Usual[] { ControlSymbols._chkpracdni9, value }); }
	}
	/// <summary>
	/// The chkSobota series repeats the same pattern. The symbol is the only thing that
	/// distinguishes one accessor pair from another, so the accessor bodies themselves are
	/// otherwise identical.
	/// </summary>
	public virtual __Usual chkSobota
	{
		get { return FIELDGET(new __Usual[] { ControlSymbols._chksobota }); }
		set { FIELDPUT(new __Usual[] { ControlSymbols._chksobota, value }); }
	}
	public virtual __Usual chkSobota1
	{
		get { return FIELDGET(new __Usual[] { ControlSymbols._chksobota1 }); }
		set { FIELDPUT(new __Usual[] { ControlSymbols._chksobota1, value }); }
	}
	public virtual __Usual chkSobota10
	{
		get { return FIELDGET(new __Usual[] { ControlSymbols._chksobota10 }); }
		set { FIELDPUT(new __Usual[] { ControlSymbols._chksobota10, value }); }
	}
	public virtual __Usual chkSobota11
	{
		get { return FIELDGET(new __Usual[] { ControlSymbols._chksobota11 }); }
		set { FIELDPUT(new __Usual[] { ControlSymbols._chksobota11, value }); }
	}
	public virtual __Usual chkSobota12
	{
		// Any value, including one that is not a logic value, is forwarded unchanged to FIELDPUT.
		// What the form then does with it is decided inside that call, not in this setter.
		get { return FIELDGET(new __Usual[] { ControlSymbols._chksobota12 }); }
		set { FIELDPUT(new __Usual[] { ControlSymbols._chksobota12, value }); }
	}
	public virtual __Usual chkSobota2
	{
		get { return FIELDGET(new __Usual[] { ControlSymbols._chksobota2 }); }
		set { FIELDPUT(new __Usual[] { ControlSymbols._chksobota2, value }); }
	}
	public virtual __Usual chkSobota3
	{
		get { return FIELDGET(new __Usual[] { ControlSymbols._chksobota3 }); }
		set { FIELDPUT(new __Usual[] { ControlSymbols._chksobota3, value }); }
	}
	public virtual __Usual chkSobota4
	{
		get { return FIELDGET(new __Usual[] { ControlSymbols._chksobota4 }); }
		set { FIELDPUT(new __Usual[] { ControlSymbols._chksobota4, value }); }
	}
	public virtual __Usual chkSobota5
	{
		get { return FIELDGET(new __Usual[] { ControlSymbols._chksobota5 }); }
		set { FIELDPUT(new __Usual[] { ControlSymbols._chksobota5, value }); }
	}
	public virtual __Usual chkSobota6
	{
		get { return FIELDGET(new __Usual[] { ControlSymbols._chksobota6 }); }
		set { FIELDPUT(new __Usual[] { ControlSymbols._chksobota6, value }); }
	}
	public virtual __Usual chkSobota7
	{
		get { return FIELDGET(new __Usual[] { ControlSymbols._chksobota7 }); }
		set { FIELDPUT(new __Usual[] { ControlSymbols._chksobota7, value }); }
	}
	public virtual __Usual chkSobota8
	{
		get { return FIELDGET(new __Usual[] { ControlSymbols._chksobota8 }); }
		set { FIELDPUT(new __Usual[] { ControlSymbols._chksobota8, value }); }
	}
	public virtual __Usual chkSobota9
	{
		get { return FIELDGET(new __Usual[] { ControlSymbols._chksobota9 }); }
		set { FIELDPUT(new __Usual[] { ControlSymbols._chksobota9, value }); }
	}
	/// <summary>
	/// The chkStreda series uses the unsuffixed property plus suffixes 1 through 12, declared in
	/// the same text order as the series above.
	/// </summary>
	public virtual __Usual chkStreda
	{
		get { return FIELDGET(new __Usual[] { ControlSymbols._chkstreda }); }
		set { FIELDPUT(new __Usual[] { ControlSymbols._chkstreda, value }); }
	}
	public virtual __Usual chkStreda1
	{
		get { return FIELDGET(new __Usual[] { ControlSymbols._chkstreda1 }); }
		set { FIELDPUT(new __Usual[] { ControlSymbols._chkstreda1, value }); }
	}
	public virtual __Usual chkStreda10
	{
		get { return FIELDGET(new __Usual[] { ControlSymbols._chkstreda10 }); }
		set { FIELDPUT(new __Usual[] { ControlSymbols._chkstreda10, value }); }
	}
	public virtual __Usual chkStreda11
	{
		get { return FIELDGET(new __Usual[] { ControlSymbols._chkstreda11 }); }
		set { FIELDPUT(new __Usual[] { ControlSymbols._chkstreda11, value }); }
	}
	public virtual __Usual chkStreda12
	{
		get { return FIELDGET(new __Usual[] { ControlSymbols._chkstreda12 }); }
		set { FIELDPUT(new __Usual[] { ControlSymbols._chkstreda12, value }); }
	}
	public virtual __Usual chkStreda2
	{
		get { return FIELDGET(new __Usual[] { ControlSymbols._chkstreda2 }); }
		set { FIELDPUT(new __Usual[] { ControlSymbols._chkstreda2, value }); }
	}
	public virtual __Usual chkStreda3
	{
		get { return FIELDGET(new __Usual[] { ControlSymbols._chkstreda3 }); }
		set { FIELDPUT(new __Usual[] { ControlSymbols._chkstreda3, value }); }
	}
	public virtual __Usual chkStreda4
	{
		get { return FIELDGET(new __Usual[] { ControlSymbols._chkstreda4 }); }
		set { FIELDPUT(new __Usual[] { ControlSymbols._chkstreda4, value }); }
	}
	public virtual __Usual chkStreda5
	{
		// Reading chkStreda5 is equivalent to calling FIELDGET directly with a one-element array
		// holding _chkstreda5. The property only gives that call a named, overridable entry point.
		get { return FIELDGET(new __Usual[] { ControlSymbols._chkstreda5 }); }
		set { FIELDPUT(new __Usual[] { ControlSymbols._chkstreda5, value }); }
	}
	public virtual __Usual chkStreda6
	{
		get { return FIELDGET(new __Usual[] { ControlSymbols._chkstreda6 }); }
		set { FIELDPUT(new __Usual[] { ControlSymbols._chkstreda6, value }); }
	}
	public virtual __Usual chkStreda7
	{
		get { return FIELDGET(new __Usual[] { ControlSymbols._chkstreda7 }); }
		set { FIELDPUT(new __Usual[] { ControlSymbols._chkstreda7, value }); }
	}
	public virtual __Usual chkStreda8
	{
		get { return FIELDGET(new __Usual[] { ControlSymbols._chkstreda8 }); }
		set { FIELDPUT(new __Usual[] { ControlSymbols._chkstreda8, value }); }
	}
	public virtual __Usual chkStreda9
	{
		get { return FIELDGET(new __Usual[] { ControlSymbols._chkstreda9 }); }
		set { FIELDPUT(new __Usual[] { ControlSymbols._chkstreda9, value }); }
	}
	/// <summary>
	/// The chkStvrtok series has an unsuffixed property and numbered properties 1 through 8,
	/// following the same text order and symbol naming as the other series.
	/// </summary>
	public virtual __Usual chkStvrtok
	{
		get { return FIELDGET(new __Usual[] { ControlSymbols._chkstvrtok }); }
		set { FIELDPUT(new __Usual[] { ControlSymbols._chkstvrtok, value }); }
	}
	public virtual __Usual chkStvrtok1
	{
		get { return FIELDGET(new __Usual[] { ControlSymbols._chkstvrtok1 }); }
		set { FIELDPUT(new __Usual[] { ControlSymbols._chkstvrtok1, value }); }
	}
	public virtual __Usual chkStvrtok10
	{
		get { return FIELDGET(new __Usual[] { ControlSymbols._chkstvrtok10 }); }
		set { FIELDPUT(new __Usual[] { ControlSymbols._chkstvrtok10, value }); }
	}
	public virtual __Usual chkStvrtok11
	{
		get { return FIELDGET(new __Usual[] { ControlSymbols._chkstvrtok11 }); }
		set { FIELDPUT(new __Usual[] { ControlSymbols._chkstvrtok11, value }); }
	}
	public virtual __Usual chkStvrtok12
	{
		get { return FIELDGET(new __Usual[] { ControlSymbols._chkstvrtok12 }); }
		set { FIELDPUT(new __Usual[] { ControlSymbols._chkstvrtok12, value }); }
	}
	public virtual __Usual chkStvrtok2
	{
		get { return FIELDGET(new __Usual[] { ControlSymbols._chkstvrtok2 }); }
		set { FIELDPUT(new __Usual[] { ControlSymbols._chkstvrtok2, value }); }
	}
	public virtual __Usual chkStvrtok3
	{
		get { return FIELDGET(new __Usual[] { ControlSymbols._chkstvrtok3 }); }
		set { FIELDPUT(new __Usual[] { ControlSymbols._chkstvrtok3, value }); }
	}
	public virtual __Usual chkStvrtok4
	{
		// Getter and setter both use _chkstvrtok4, so a value written through this property is
		// what the next read of chkStvrtok4 asks FIELDGET for.
		get { return FIELDGET(new __Usual[] { ControlSymbols._chkstvrtok4 }); }
		set { FIELDPUT(new __Usual[] { ControlSymbols._chkstvrtok4, value }); }
	}
	public virtual __Usual chkStvrtok5
	{
		get { return FIELDGET(new __Usual[] { ControlSymbols._chkstvrtok5 }); }
		set { FIELDPUT(new __Usual[] { ControlSymbols._chkstvrtok5, value }); }
	}
	public virtual __Usual chkStvrtok6
	{
		get { return FIELDGET(new __Usual[] { ControlSymbols._chkstvrtok6 }); }
		set { FIELDPUT(new __Usual[] { ControlSymbols._chkstvrtok6, value }); }
	}
	public virtual __Usual chkStvrtok7
	{
		get { return FIELDGET(new __Usual[] { ControlSymbols._chkstvrtok7 }); }
		set { FIELDPUT(new __Usual[] { ControlSymbols._chkstvrtok7, value }); }
	}
	public virtual __Usual chkStvrtok8
	{
		get { return FIELDGET(new __Usual[] { ControlSymbols._chkstvrtok8 }); }
		// As with every setter here, assigning null or an empty __Usual still goes straight to
		// FIELDPUT with the symbol _chkstvrtok8. How such a value is treated is decided by that
		// call, not by this property.
		set { FIELDPUT(new __Usual[] { ControlSymbols._chkstvrtok8, value }); }
	}
	#endregion DATAWINDOW PROPERTIES
}
