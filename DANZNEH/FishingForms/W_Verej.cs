/*
 * Exposes the data fields behind the W_Verej window as untyped __Usual members, so callers can
 * read or assign a field by member name instead of by symbol. Every property getter passes a
 * one-element array holding a ControlSymbols entry to the inherited FIELDGET, and every setter
 * passes a two-element array of that symbol followed by the new value to the inherited FIELDPUT.
 * This part of the class keeps no state of its own, so each access goes straight through to those
 * inherited calls. Several fields come in numbered series that repeat the same pattern for each
 * index.
 */
using System.Windows.Forms;
using XSharp;

public partial class W_Verej : VO.DataWindow
{
	#region Accesses / Assigns
	/// <summary>
	/// Bound to ControlSymbols._chkstvrtok9. The property name matches the symbol's text apart from
	/// case, which is the pattern for most members below. Because the property is virtual, a
	/// subclass can override it. Code holding a W_Verej reference then reaches the override rather
	/// than FIELDGET and FIELDPUT.
	/// </summary>
	public virtual __Usual chkStvrtok9
	{
		get
		{
			// A fresh array is built on every read, so reading inside a loop allocates once per
			// pass. If the value is needed repeatedly and nothing assigns the field in between,
			// hold it in a local.
			return FIELDGET(new __Usual[] { ControlSymbols._chkstvrtok9 });
		}
		set
		{
			// The symbol goes first and the value second, as in every setter in this listing. For
			// example, chkStvrtok9 = true passes { ControlSymbols._chkstvrtok9, true } to
			// FIELDPUT.
			FIELDPUT(new __Usual[] { ControlSymbols._chkstvrtok9, value });
		}
	}

	/// <summary>
	/// Begins a series of thirteen members: chkUtorok and chkUtorok1 through chkUtorok12, each tied
	/// to the symbol with the same suffix. The unsuffixed member maps to _chkutorok, which is a
	/// separate symbol, not index 0 or index 1 of the series.
	/// </summary>
	public virtual __Usual chkUtorok
	{
		get
		{
			return FIELDGET(new __Usual[] { ControlSymbols._chkutorok });
		}
		set
		{
			FIELDPUT(new __Usual[] { ControlSymbols._chkutorok, value });
		}
	}

	public virtual __Usual chkUtorok1
	{
		get
		{
			return FIELDGET(new __Usual[] { ControlSymbols._chkutorok1 });
		}
		set
		{
			FIELDPUT(new __Usual[] { ControlSymbols._chkutorok1, value });
		}
	}

	/// <summary>
	/// Indices 10 to 12 are placed after index 1 and before index 2, following the text order of
	/// the symbols rather than numeric order. The DueAmount, TaxRate and VYMERA series use the same
	/// placement.
	/// </summary>
	public virtual __Usual chkUtorok10
	{
		get
		{
			return FIELDGET(new __Usual[] { ControlSymbols._chkutorok10 });
		}
		set
		{
			FIELDPUT(new __Usual[] { ControlSymbols._chkutorok10, value });
		}
	}

	public virtual __Usual chkUtorok11
	{
		get
		{
			return FIELDGET(new __Usual[] { ControlSymbols._chkutorok11 });
		}
		set
		{
			FIELDPUT(new __Usual[] { ControlSymbols._chkutorok11, value });
		}
	}

	public virtual __Usual chkUtorok12
	{
		get
		{
			return FIELDGET(new __Usual[] { ControlSymbols._chkutorok12 });
		}
		set
		{
			FIELDPUT(new __Usual[] { ControlSymbols._chkutorok12, value });
		}
	}

	public virtual __Usual chkUtorok2
	{
		get
		{
			return FIELDGET(new __Usual[] { ControlSymbols._chkutorok2 });
		}
		set
		{
			FIELDPUT(new __Usual[] { ControlSymbols._chkutorok2, value });
		}
	}

	public virtual __Usual chkUtorok3
	{
		get
		{
			return FIELDGET(new __Usual[] { ControlSymbols._chkutorok3 });
		}
		set
		{
			FIELDPUT(new __Usual[] { ControlSymbols._chkutorok3, value });
		}
	}

	public virtual __Usual chkUtorok4
	{
		get
		{
			return FIELDGET(new __Usual[] { ControlSymbols._chkutorok4 });
		}
		set
		{
			FIELDPUT(new __Usual[] { ControlSymbols._chkutorok4, value });
		}
	}

	public virtual __Usual chkUtorok5
	{
		get
		{
			return FIELDGET(new __Usual[] { ControlSymbols._chkutorok5 });
		}
		set
		{
			FIELDPUT(new __Usual[] { ControlSymbols._chkutorok5, value });
		}
	}

	public virtual __Usual chkUtorok6
	{
		get
		{
			return FIELDGET(new __Usual[] { ControlSymbols._chkutorok6 });
		}
		set
		{
			FIELDPUT(new __Usual[] { ControlSymbols._chkutorok6, value });
		}
	}

	public virtual __Usual chkUtorok7
	{
		get
		{
			return FIELDGET(new __Usual[] { ControlSymbols._chkutorok7 });
		}
		set
		{
			FIELDPUT(new __Usual[] { ControlSymbols._chkutorok7, value });
		}
	}

	public virtual __Usual chkUtorok8
	{
		get
		{
			return FIELDGET(new __Usual[] { ControlSymbols._chkutorok8 });
		}
		set
		{
			FIELDPUT(new __Usual[] { ControlSymbols._chkutorok8, value });
		}
	}

	/// <summary>
	/// Ends the chkUtorok series. There is no indexer over these members, so code that walks them
	/// by number has to name each property or call FIELDGET with each symbol.
	/// </summary>
	public virtual __Usual chkUtorok9
	{
		get
		{
			return FIELDGET(new __Usual[] { ControlSymbols._chkutorok9 });
		}
		set
		{
			FIELDPUT(new __Usual[] { ControlSymbols._chkutorok9, value });
		}
	}

	/// <summary>
	/// The name reverses the order of the symbol's parts: UpvsId is bound to
	/// ControlSymbols._id_upvs. A search for the symbol text will therefore not turn up this
	/// property by its name.
	/// </summary>
	public virtual __Usual UpvsId
	{
		get
		{
			return FIELDGET(new __Usual[] { ControlSymbols._id_upvs });
		}
		set
		{
			FIELDPUT(new __Usual[] { ControlSymbols._id_upvs, value });
		}
	}

	/// <summary>
	/// From here on several members have English names while their symbols keep a different
	/// spelling, such as Correction for _korekcia and ConstantSymbol for _ks. Only the symbol in
	/// the array decides which field is read or written.
	/// </summary>
	public virtual __Usual Correction
	{
		get
		{
			return FIELDGET(new __Usual[] { ControlSymbols._korekcia });
		}
		set
		{
			FIELDPUT(new __Usual[] { ControlSymbols._korekcia, value });
		}
	}

	public virtual __Usual ConstantSymbol
	{
		get
		{
			return FIELDGET(new __Usual[] { ControlSymbols._ks });
		}
		set
		{
			FIELDPUT(new __Usual[] { ControlSymbols._ks, value });
		}
	}

	/// <summary>
	/// DueAmount and DueAmount1 through DueAmount12 map to _ma_dat and _ma_dat1 through _ma_dat12.
	/// As with chkUtorok, the unsuffixed member is its own field, so reading DueAmount does not
	/// return DueAmount1.
	/// </summary>
	public virtual __Usual DueAmount
	{
		get
		{
			return FIELDGET(new __Usual[] { ControlSymbols._ma_dat });
		}
		set
		{
			FIELDPUT(new __Usual[] { ControlSymbols._ma_dat, value });
		}
	}

	public virtual __Usual DueAmount1
	{
		get
		{
			return FIELDGET(new __Usual[] { ControlSymbols._ma_dat1 });
		}
		set
		{
			FIELDPUT(new __Usual[] { ControlSymbols._ma_dat1, value });
		}
	}

	public virtual __Usual DueAmount10
	{
		get
		{
			return FIELDGET(new __Usual[] { ControlSymbols._ma_dat10 });
		}
		set
		{
			FIELDPUT(new __Usual[] { ControlSymbols._ma_dat10, value });
		}
	}

	public virtual __Usual DueAmount11
	{
		get
		{
			return FIELDGET(new __Usual[] { ControlSymbols._ma_dat11 });
		}
		set
		{
			FIELDPUT(new __Usual[] { ControlSymbols._ma_dat11, value });
		}
	}

	public virtual __Usual DueAmount12
	{
		get
		{
			return FIELDGET(new __Usual[] { ControlSymbols._ma_dat12 });
		}
		set
		{
			FIELDPUT(new __Usual[] { ControlSymbols._ma_dat12, value });
		}
	}

	public virtual __Usual DueAmount2
	{
		get
		{
			return FIELDGET(new __Usual[] { ControlSymbols._ma_dat2 });
		}
		set
		{
			FIELDPUT(new __Usual[] { ControlSymbols._ma_dat2, value });
		}
	}

	public virtual __Usual DueAmount3
	{
		get
		{
			return FIELDGET(new __Usual[] { ControlSymbols._ma_dat3 });
		}
		set
		{
			FIELDPUT(new __Usual[] { ControlSymbols._ma_dat3, value });
		}
	}

	/// <summary>
	/// Each index in the series is independent. Assigning DueAmount4 = 150 sends {
	/// ControlSymbols._ma_dat4, 150 } to FIELDPUT and does nothing in this code to DueAmount or any
	/// other index.
	/// </summary>
	public virtual __Usual DueAmount4
	{
		get
		{
			return FIELDGET(new __Usual[] { ControlSymbols._ma_dat4 });
		}
		set
		{
			FIELDPUT(new __Usual[] { ControlSymbols._ma_dat4, value });
		}
	}

	public virtual __Usual DueAmount5
	{
		get
		{
			return FIELDGET(new __Usual[] { ControlSymbols._ma_dat5 });
		}
		set
		{
			FIELDPUT(new __Usual[] { ControlSymbols._ma_dat5, value });
		}
	}

	public virtual __Usual DueAmount6
	{
		get
		{
			return FIELDGET(new __Usual[] { ControlSymbols._ma_dat6 });
		}
		set
		{
			FIELDPUT(new __Usual[] { ControlSymbols._ma_dat6, value });
		}
	}

	public virtual __Usual DueAmount7
	{
		get
		{
			return FIELDGET(new __Usual[] { ControlSymbols._ma_dat7 });
		}
		set
		{
			FIELDPUT(new __Usual[] { ControlSymbols._ma_dat7, value });
		}
	}

	public virtual __Usual DueAmount8
	{
		get
		{
			return FIELDGET(new __Usual[] { ControlSymbols._ma_dat8 });
		}
		set
		{
			FIELDPUT(new __Usual[] { ControlSymbols._ma_dat8, value });
		}
	}

	public virtual __Usual DueAmount9
	{
		get
		{
			return FIELDGET(new __Usual[] { ControlSymbols._ma_dat9 });
		}
		set
		{
			FIELDPUT(new __Usual[] { ControlSymbols._ma_dat9, value });
		}
	}

	/// <summary>
	/// TaxPortion is bound to _p_dan. Its place between the DueAmount group and Percent follows the
	/// symbol text, not the English name.
	/// </summary>
	public virtual __Usual TaxPortion
	{
		get
		{
			return FIELDGET(new __Usual[] { ControlSymbols._p_dan });
		}
		set
		{
			FIELDPUT(new __Usual[] { ControlSymbols._p_dan, value });
		}
	}

	/// <summary>
	/// Percent is bound to _perc. The members perc0 through perc10 keep lowercase names equal to
	/// their symbols. perc0 is a different symbol from Percent, and this series stops at index 10,
	/// unlike the series ending at 12 around it.
	/// </summary>
	public virtual __Usual Percent
	{
		get
		{
			return FIELDGET(new __Usual[] { ControlSymbols._perc });
		}
		set
		{
			FIELDPUT(new __Usual[] { ControlSymbols._perc, value });
		}
	}

	public virtual __Usual perc0
	{
		get
		{
			return FIELDGET(new __Usual[] { ControlSymbols._perc0 });
		}
		set
		{
			FIELDPUT(new __Usual[] { ControlSymbols._perc0, value });
		}
	}

	public virtual __Usual perc1
	{
		get
		{
			return FIELDGET(new __Usual[] { ControlSymbols._perc1 });
		}
		set
		{
			FIELDPUT(new __Usual[] { ControlSymbols._perc1, value });
		}
	}

	/// <summary>
	/// perc10 sits between perc1 and perc2 for the same text-order reason as the other two-digit
	/// indices.
	/// </summary>
	public virtual __Usual perc10
	{
		get
		{
			return FIELDGET(new __Usual[] { ControlSymbols._perc10 });
		}
		set
		{
			FIELDPUT(new __Usual[] { ControlSymbols._perc10, value });
		}
	}

	public virtual __Usual perc2
	{
		get
		{
			return FIELDGET(new __Usual[] { ControlSymbols._perc2 });
		}
		set
		{
			FIELDPUT(new __Usual[] { ControlSymbols._perc2, value });
		}
	}

	public virtual __Usual perc3
	{
		get
		{
			return FIELDGET(new __Usual[] { ControlSymbols._perc3 });
		}
		set
		{
			FIELDPUT(new __Usual[] { ControlSymbols._perc3, value });
		}
	}

	public virtual __Usual perc4
	{
		get
		{
			return FIELDGET(new __Usual[] { ControlSymbols._perc4 });
		}
		set
		{
			FIELDPUT(new __Usual[] { ControlSymbols._perc4, value });
		}
	}

	public virtual __Usual perc5
	{
		get
		{
			return FIELDGET(new __Usual[] { ControlSymbols._perc5 });
		}
		set
		{
			FIELDPUT(new __Usual[] { ControlSymbols._perc5, value });
		}
	}

	public virtual __Usual perc6
	{
		get
		{
			return FIELDGET(new __Usual[] { ControlSymbols._perc6 });
		}
		set
		{
			FIELDPUT(new __Usual[] { ControlSymbols._perc6, value });
		}
	}

	public virtual __Usual perc7
	{
		get
		{
			return FIELDGET(new __Usual[] { ControlSymbols._perc7 });
		}
		set
		{
			FIELDPUT(new __Usual[] { ControlSymbols._perc7, value });
		}
	}

	public virtual __Usual perc8
	{
		get
		{
			return FIELDGET(new __Usual[] { ControlSymbols._perc8 });
		}
		set
		{
			FIELDPUT(new __Usual[] { ControlSymbols._perc8, value });
		}
	}

	public virtual __Usual perc9
	{
		get
		{
			return FIELDGET(new __Usual[] { ControlSymbols._perc9 });
		}
		set
		{
			FIELDPUT(new __Usual[] { ControlSymbols._perc9, value });
		}
	}

	/// <summary>
	/// Like every member here, this returns whatever FIELDGET yields, typed as __Usual. A caller
	/// that expects a number or string must convert the value itself, and the setter checks nothing
	/// before handing the value to FIELDPUT.
	/// </summary>
	public virtual __Usual PocetPriloh
	{
		get
		{
			return FIELDGET(new __Usual[] { ControlSymbols._pocetpriloh });
		}
		set
		{
			FIELDPUT(new __Usual[] { ControlSymbols._pocetpriloh, value });
		}
	}

	public virtual __Usual Pokuty
	{
		get
		{
			return FIELDGET(new __Usual[] { ControlSymbols._pokuty });
		}
		set
		{
			FIELDPUT(new __Usual[] { ControlSymbols._pokuty, value });
		}
	}

	/// <summary>
	/// popis and popis_ws are tied to two distinct symbols. The _ws suffix is part of the symbol,
	/// so they are not aliases of one field.
	/// </summary>
	public virtual __Usual popis
	{
		get
		{
			return FIELDGET(new __Usual[] { ControlSymbols._popis });
		}
		set
		{
			FIELDPUT(new __Usual[] { ControlSymbols._popis, value });
		}
	}

	public virtual __Usual popis_ws
	{
		get
		{
			return FIELDGET(new __Usual[] { ControlSymbols._popis_ws });
		}
		set
		{
			FIELDPUT(new __Usual[] { ControlSymbols._popis_ws, value });
		}
	}

	public virtual __Usual povolvymera
	{
		get
		{
			return FIELDGET(new __Usual[] { ControlSymbols._povolvymera });
		}
		set
		{
			FIELDPUT(new __Usual[] { ControlSymbols._povolvymera, value });
		}
	}

	/// <summary>
	/// Note maps to _pozn and Entitlement to _prav. Renaming a property here only changes what
	/// callers write; the symbol inside the array keeps the field binding.
	/// </summary>
	public virtual __Usual Note
	{
		get
		{
			return FIELDGET(new __Usual[] { ControlSymbols._pozn });
		}
		set
		{
			FIELDPUT(new __Usual[] { ControlSymbols._pozn, value });
		}
	}

	public virtual __Usual Entitlement
	{
		get
		{
			return FIELDGET(new __Usual[] { ControlSymbols._prav });
		}
		set
		{
			FIELDPUT(new __Usual[] { ControlSymbols._prav, value });
		}
	}

	public virtual __Usual PRIEZVISKO
	{
		get
		{
			return FIELDGET(new __Usual[] { ControlSymbols._priezvisko });
		}
		set
		{
			FIELDPUT(new __Usual[] { ControlSymbols._priezvisko, value });
		}
	}

	/// <summary>
	/// RegistrationRecord is bound to _r_z, which shares no visible text with the member name.
	/// Locate uses of that field through either spelling.
	/// </summary>
	public virtual __Usual RegistrationRecord
	{
		get
		{
			return FIELDGET(new __Usual[] { ControlSymbols._r_z });
		}
		set
		{
			FIELDPUT(new __Usual[] { ControlSymbols._r_z, value });
		}
	}

	/// <summary>
	/// RODCIS, rodcis_dodv and rodcis1 are three separate symbols, each with its own property. The
	/// members differ in casing, and C# member names are case sensitive, so references must match
	/// each spelling exactly.
	/// </summary>
	public virtual __Usual RODCIS
	{
		get
		{
			return FIELDGET(new __Usual[] { ControlSymbols._rodcis });
		}
		set
		{
			FIELDPUT(new __Usual[] { ControlSymbols._rodcis, value });
		}
	}

	public virtual __Usual rodcis_dodv
	{
		get
		{
			return FIELDGET(new __Usual[] { ControlSymbols._rodcis_dodv });
		}
		set
		{
			FIELDPUT(new __Usual[] { ControlSymbols._rodcis_dodv, value });
		}
	}

	public virtual __Usual rodcis1
	{
		get
		{
			return FIELDGET(new __Usual[] { ControlSymbols._rodcis1 });
		}
		set
		{
			FIELDPUT(new __Usual[] { ControlSymbols._rodcis1, value });
		}
	}

	/// <summary>
	/// The TaxRate series mirrors DueAmount: an unsuffixed member plus indices 1 to 12 on the
	/// _sadzba symbols. For example, TaxRate7 = 20 calls FIELDPUT with { ControlSymbols._sadzba7,
	/// 20 }.
	/// </summary>
	public virtual __Usual TaxRate
	{
		get
		{
			return FIELDGET(new __Usual[] { ControlSymbols._sadzba });
		}
		set
		{
			FIELDPUT(new __Usual[] { ControlSymbols._sadzba, value });
		}
	}

	public virtual __Usual TaxRate1
	{
		get
		{
			return FIELDGET(new __Usual[] { ControlSymbols._sadzba1 });
		}
		set
		{
			FIELDPUT(new __Usual[] { ControlSymbols._sadzba1, value });
		}
	}

	public virtual __Usual TaxRate10
	{
		get
		{
			return FIELDGET(new __Usual[] { ControlSymbols._sadzba10 });
		}
		set
		{
			FIELDPUT(new __Usual[] { ControlSymbols._sadzba10, value });
		}
	}

	public virtual __Usual TaxRate11
	{
		get
		{
			return FIELDGET(new __Usual[] { ControlSymbols._sadzba11 });
		}
		set
		{
			FIELDPUT(new __Usual[] { ControlSymbols._sadzba11, value });
		}
	}

	public virtual __Usual TaxRate12
	{
		get
		{
			return FIELDGET(new __Usual[] { ControlSymbols._sadzba12 });
		}
		set
		{
			FIELDPUT(new __Usual[] { ControlSymbols._sadzba12, value });
		}
	}

	public virtual __Usual TaxRate2
	{
		get
		{
			return FIELDGET(new __Usual[] { ControlSymbols._sadzba2 });
		}
		set
		{
			FIELDPUT(new __Usual[] { ControlSymbols._sadzba2, value });
		}
	}

	public virtual __Usual TaxRate3
	{
		get
		{
			return FIELDGET(new __Usual[] { ControlSymbols._sadzba3 });
		}
		set
		{
			FIELDPUT(new __Usual[] { ControlSymbols._sadzba3, value });
		}
	}

	public virtual __Usual TaxRate4
	{
		get
		{
			return FIELDGET(new __Usual[] { ControlSymbols._sadzba4 });
		}
		set
		{
			FIELDPUT(new __Usual[] { ControlSymbols._sadzba4, value });
		}
	}

	public virtual __Usual TaxRate5
	{
		get
		{
			return FIELDGET(new __Usual[] { ControlSymbols._sadzba5 });
		}
		set
		{
			FIELDPUT(new __Usual[] { ControlSymbols._sadzba5, value });
		}
	}

	public virtual __Usual TaxRate6
	{
		get
		{
			return FIELDGET(new __Usual[] { ControlSymbols._sadzba6 });
		}
		set
		{
			FIELDPUT(new __Usual[] { ControlSymbols._sadzba6, value });
		}
	}

	public virtual __Usual TaxRate7
	{
		get
		{
			return FIELDGET(new __Usual[] { ControlSymbols._sadzba7 });
		}
		set
		{
			FIELDPUT(new __Usual[] { ControlSymbols._sadzba7, value });
		}
	}

	public virtual __Usual TaxRate8
	{
		get
		{
			return FIELDGET(new __Usual[] { ControlSymbols._sadzba8 });
		}
		set
		{
			FIELDPUT(new __Usual[] { ControlSymbols._sadzba8, value });
		}
	}

	public virtual __Usual TaxRate9
	{
		get
		{
			return FIELDGET(new __Usual[] { ControlSymbols._sadzba9 });
		}
		set
		{
			FIELDPUT(new __Usual[] { ControlSymbols._sadzba9, value });
		}
	}

	/// <summary>
	/// splatnost and spolu keep lowercase names equal to their symbols. Like their neighbours, they
	/// add no conversion or default of their own.
	/// </summary>
	public virtual __Usual splatnost
	{
		get
		{
			return FIELDGET(new __Usual[] { ControlSymbols._splatnost });
		}
		set
		{
			FIELDPUT(new __Usual[] { ControlSymbols._splatnost, value });
		}
	}

	public virtual __Usual spolu
	{
		get
		{
			return FIELDGET(new __Usual[] { ControlSymbols._spolu });
		}
		set
		{
			FIELDPUT(new __Usual[] { ControlSymbols._spolu, value });
		}
	}

	/// <summary>
	/// VehicleRegistration reads and writes _spz. Its English name gives no hint of that symbol, so
	/// look up the symbol when tracing the field.
	/// </summary>
	public virtual __Usual VehicleRegistration
	{
		get
		{
			return FIELDGET(new __Usual[] { ControlSymbols._spz });
		}
		set
		{
			FIELDPUT(new __Usual[] { ControlSymbols._spz, value });
		}
	}

	public virtual __Usual TypeWs
	{
		get
		{
			return FIELDGET(new __Usual[] { ControlSymbols._typ_ws });
		}
		set
		{
			FIELDPUT(new __Usual[] { ControlSymbols._typ_ws, value });
		}
	}

	/// <summary>
	/// Unlike the properties, this is a private, non-virtual, read-only method that fetches
	/// _uhrada_bez_uhrady. No member in this listing writes that symbol, so assigning the field
	/// takes a direct FIELDPUT call with it. Only code inside W_Verej can call the method, and
	/// subclasses cannot override it.
	/// </summary>
	private __Usual GetUnchargedFee()
	{
		return FIELDGET(new __Usual[] { ControlSymbols._uhrada_bez_uhrady });
	}

	/// <summary>
	/// PaymentTax (_uhrp_dan) and PaymentOk (_uhrpok) are separate fields with separate properties.
	/// Setting one does not touch the other here.
	/// </summary>
	public virtual __Usual PaymentTax
	{
		get
		{
			return FIELDGET(new __Usual[] { ControlSymbols._uhrp_dan });
		}
		set
		{
			FIELDPUT(new __Usual[] { ControlSymbols._uhrp_dan, value });
		}
	}

	public virtual __Usual PaymentOk
	{
		get
		{
			return FIELDGET(new __Usual[] { ControlSymbols._uhrpok });
		}
		set
		{
			FIELDPUT(new __Usual[] { ControlSymbols._uhrpok, value });
		}
	}

	public virtual __Usual ulava
	{
		get
		{
			return FIELDGET(new __Usual[] { ControlSymbols._ulava });
		}
		set
		{
			FIELDPUT(new __Usual[] { ControlSymbols._ulava, value });
		}
	}

	public virtual __Usual Umiestnenie
	{
		get
		{
			return FIELDGET(new __Usual[] { ControlSymbols._umiestnenie });
		}
		set
		{
			FIELDPUT(new __Usual[] { ControlSymbols._umiestnenie, value });
		}
	}

	/// <summary>
	/// VYMERA and VYMERA1 through VYMERA12 map to _vymera and its numbered forms, with the same
	/// text-order placement of indices 10 to 12.
	/// </summary>
	public virtual __Usual VYMERA
	{
		get
		{
			return FIELDGET(new __Usual[] { ControlSymbols._vymera });
		}
		set
		{
			FIELDPUT(new __Usual[] { ControlSymbols._vymera, value });
		}
	}

	public virtual __Usual VYMERA1
	{
		get
		{
			return FIELDGET(new __Usual[] { ControlSymbols._vymera1 });
		}
		set
		{
			FIELDPUT(new __Usual[] { ControlSymbols._vymera1, value });
		}
	}

	public virtual __Usual VYMERA10
	{
		get
		{
			return FIELDGET(new __Usual[] { ControlSymbols._vymera10 });
		}
		set
		{
			FIELDPUT(new __Usual[] { ControlSymbols._vymera10, value });
		}
	}

	public virtual __Usual VYMERA11
	{
		get
		{
			return FIELDGET(new __Usual[] { ControlSymbols._vymera11 });
		}
		set
		{
			FIELDPUT(new __Usual[] { ControlSymbols._vymera11, value });
		}
	}

	public virtual __Usual VYMERA12
	{
		get
		{
			return FIELDGET(new __Usual[] { ControlSymbols._vymera12 });
		}
		set
		{
			FIELDPUT(new __Usual[] { ControlSymbols._vymera12, value });
		}
	}

	public virtual __Usual VYMERA2
	{
		get
		{
			return FIELDGET(new __Usual[] { ControlSymbols._vymera2 });
		}
		set
		{
			FIELDPUT(new __Usual[] { ControlSymbols._vymera2, value });
		}
	}

	public virtual __Usual VYMERA3
	{
		get
		{
			return FIELDGET(new __Usual[] { ControlSymbols._vymera3 });
		}
		set
		{
			FIELDPUT(new __Usual[] { ControlSymbols._vymera3, value });
		}
	}

	public virtual __Usual VYMERA4
	{
		get
		{
			return FIELDGET(new __Usual[] { ControlSymbols._vymera4 });
		}
		set
		{
			FIELDPUT(new __Usual[] { ControlSymbols._vymera4, value });
		}
	}

	public virtual __Usual VYMERA5
	{
		get
		{
			return FIELDGET(new __Usual[] { ControlSymbols._vymera5 });
		}
		set
		{
			FIELDPUT(new __Usual[] { ControlSymbols._vymera5, value });
		}
	}

	public virtual __Usual VYMERA6
	{
		get
		{
			return FIELDGET(new __Usual[] { ControlSymbols._vymera6 });
		}
		set
		{
			FIELDPUT(new __Usual[] { ControlSymbols._vymera6, value });
		}
	}

	public virtual __Usual VYMERA7
	{
		get
		{
			return FIELDGET(new __Usual[] { ControlSymbols._vymera7 });
		}
		set
		{
			FIELDPUT(new __Usual[] { ControlSymbols._vymera7, value });
		}
	}

	public virtual __Usual VYMERA8
	{
		get
		{
			return FIELDGET(new __Usual[] { ControlSymbols._vymera8 });
		}
		set
		{
			FIELDPUT(new __Usual[] { ControlSymbols._vymera8, value });
		}
	}

	/// <summary>
	/// VYMERA9 closes the VYMERA series. povolvymera, listed earlier, is a separate symbol and not
	/// part of this group.
	/// </summary>
	public virtual __Usual VYMERA9
	{
		get
		{
			return FIELDGET(new __Usual[] { ControlSymbols._vymera9 });
		}
		set
		{
			FIELDPUT(new __Usual[] { ControlSymbols._vymera9, value });
		}
	}

	public virtual __Usual VYUZITIE
	{
		get
		{
			return FIELDGET(new __Usual[] { ControlSymbols._vyuzitie });
		}
		set
		{
			FIELDPUT(new __Usual[] { ControlSymbols._vyuzitie, value });
		}
	}

	public virtual __Usual ziadost
	{
		get
		{
			return FIELDGET(new __Usual[] { ControlSymbols._ziadost });
		}
		set
		{
			FIELDPUT(new __Usual[] { ControlSymbols._ziadost, value });
		}
	}

	/// <summary>
	/// SeverelyDisabled is bound to _ztp. Whatever FIELDGET returns for it comes back untyped, so a
	/// flag check needs its own conversion.
	/// </summary>
	public virtual __Usual SeverelyDisabled
	{
		get
		{
			return FIELDGET(new __Usual[] { ControlSymbols._ztp });
		}
		set
		{
			FIELDPUT(new __Usual[] { ControlSymbols._ztp, value });
		}
	}

	/// <summary>
	/// IncreasedTax (_zvysp_dan) and IncreasedOk (_zvyspok) follow the same naming pair as
	/// PaymentTax and PaymentOk, and they close the listing in symbol order.
	/// </summary>
	public virtual __Usual IncreasedTax
	{
		get
		{
			return FIELDGET(new __Usual[] { ControlSymbols._zvysp_dan });
		}
		set
		{
			FIELDPUT(new __Usual[] { ControlSymbols._zvysp_dan, value });
		}
	}

	public virtual __Usual IncreasedOk
	{
		get
		{
			return FIELDGET(new __Usual[] { ControlSymbols._zvyspok });
		}
		set
		{
			FIELDPUT(new __Usual[] { ControlSymbols._zvyspok, value });
		}
	}
	#endregion
}
