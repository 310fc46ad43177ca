/*
 * Gives W_VerejJalmetia a set of public virtual __Usual properties, each a thin wrapper that reads
 * through FIELDGET and writes through FIELDPUT and picks its field by a FieldSymbols member.
 * Getters pass a one-element __Usual array holding only the symbol. Setters pass a two-element
 * array of the symbol followed by the assigned value, so that order matters. The class stores no
 * values of its own, so any state lives wherever those two calls keep it. Most properties come in
 * numbered families, and one private method reads one more symbol that has no matching writer.
 */
using XSharp;

public partial class W_VerejJalmetia : W_Verej
{
	/// <summary>
	/// The unsuffixed chkStvrtok and chkStvrtok1 through chkStvrtok12 form a family of thirteen
	/// properties, each bound to the symbol with the same suffix. For example, chkStvrtok7 uses
	/// FieldSymbols._chkstvrtok7. The property name and its symbol differ only in case and the
	/// leading underscore.
	/// </summary>
	public virtual __Usual chkStvrtok
	{
		// Each read allocates a fresh one-element array, and the symbol alone tells FIELDGET which
		// field to return. The result comes back untyped as a __Usual, so callers must handle
		// whatever type it holds.
		get { return FIELDGET(new __Usual[] { FieldSymbols._chkstvrtok }); }
		// The symbol must stay first and the assigned value second. For chkStvrtok = true, the
		// call receives { FieldSymbols._chkstvrtok, true }. Swapping them would put the value
		// where the symbol is expected.
		set { FIELDPUT(new __Usual[] { FieldSymbols._chkstvrtok, value }); }
	}

	public virtual __Usual chkStvrtok1
	{
		get { return FIELDGET(new __Usual[] { FieldSymbols._chkstvrtok1 }); }
		set { FIELDPUT(new __Usual[] { FieldSymbols._chkstvrtok1, value }); }
	}

	/// <summary>
	/// Members are ordered as text, not by number, so chkStvrtok10 to chkStvrtok12 sit between
	/// chkStvrtok1 and chkStvrtok2. Declaration order has no effect on behavior, so a new member
	/// can be placed anywhere.
	/// </summary>
	public virtual __Usual chkStvrtok10
	{
		get { return FIELDGET(new __Usual[] { FieldSymbols._chkstvrtok10 }); }
		set { FIELDPUT(new __Usual[] { FieldSymbols._chkstvrtok10, value }); }
	}

	public virtual __Usual chkStvrtok11
	{
		get { return FIELDGET(new __Usual[] { FieldSymbols._chkstvrtok11 }); }
		set { FIELDPUT(new __Usual[] { FieldSymbols._chkstvrtok11, value }); }
	}

	public virtual __Usual chkStvrtok12
	{
		get { return FIELDGET(new __Usual[] { FieldSymbols._chkstvrtok12 }); }
		set { FIELDPUT(new __Usual[] { FieldSymbols._chkstvrtok12, value }); }
	}

	/// <summary>
	/// Because every accessor is virtual, a subclass can override any one of them to add checks or
	/// conversions around FIELDGET or FIELDPUT. Callers holding a W_VerejJalmetia reference then
	/// reach the override.
	/// </summary>
	public virtual __Usual chkStvrtok2
	{
		get { return FIELDGET(new __Usual[] { FieldSymbols._chkstvrtok2 }); }
		set { FIELDPUT(new __Usual[] { FieldSymbols._chkstvrtok2, value }); }
	}

	public virtual __Usual chkStvrtok3
	{
		get { return FIELDGET(new __Usual[] { FieldSymbols._chkstvrtok3 }); }
		set { FIELDPUT(new __Usual[] { FieldSymbols._chkstvrtok3, value }); }
	}

	public virtual __Usual chkStvrtok4
	{
		get { return FIELDGET(new __Usual[] { FieldSymbols._chkstvrtok4 }); }
		set { FIELDPUT(new __Usual[] { FieldSymbols._chkstvrtok4, value }); }
	}

	public virtual __Usual chkStvrtok5
	{
		get { return FIELDGET(new __Usual[] { FieldSymbols._chkstvrtok5 }); }
		set { FIELDPUT(new __Usual[] { FieldSymbols._chkstvrtok5, value }); }
	}

	public virtual __Usual chkStvrtok6
	{
		get { return FIELDGET(new __Usual[] { FieldSymbols._chkstvrtok6 }); }
		set { FIELDPUT(new __Usual[] { FieldSymbols._chkstvrtok6, value }); }
	}

	public virtual __Usual chkStvrtok7
	{
		get { return FIELDGET(new __Usual[] { FieldSymbols._chkstvrtok7 }); }
		set { FIELDPUT(new __Usual[] { FieldSymbols._chkstvrtok7, value }); }
	}

	public virtual __Usual chkStvrtok8
	{
		get { return FIELDGET(new __Usual[] { FieldSymbols._chkstvrtok8 }); }
		set { FIELDPUT(new __Usual[] { FieldSymbols._chkstvrtok8, value }); }
	}

	public virtual __Usual chkStvrtok9
	{
		get { return FIELDGET(new __Usual[] { FieldSymbols._chkstvrtok9 }); }
		set { FIELDPUT(new __Usual[] { FieldSymbols._chkstvrtok9, value }); }
	}

	/// <summary>
	/// chkUtorok and chkUtorok1 to chkUtorok12 repeat the chkStvrtok pattern with thirteen
	/// properties, each bound to the lower-case symbol with the same suffix. For example,
	/// chkUtorok3 is bound to FieldSymbols._chkutorok3.
	/// </summary>
	public virtual __Usual chkUtorok
	{
		get { return FIELDGET(new __Usual[] { FieldSymbols._chkutorok }); }
		// No check or conversion happens before the call. The raw __Usual assigned by the caller
		// goes into the array right after the symbol.
		set { FIELDPUT(new __Usual[] { FieldSymbols._chkutorok, value }); }
	}

	public virtual __Usual chkUtorok1
	{
		get { return FIELDGET(new __Usual[] { FieldSymbols._chkutorok1 }); }
		set { FIELDPUT(new __Usual[] { FieldSymbols._chkutorok1, value }); }
	}

	public virtual __Usual chkUtorok10
	{
		get { return FIELDGET(new __Usual[] { FieldSymbols._chkutorok10 }); }
		set { FIELDPUT(new __Usual[] { FieldSymbols._chkutorok10, value }); }
	}

	public virtual __Usual chkUtorok11
	{
		get { return FIELDGET(new __Usual[] { FieldSymbols._chkutorok11 }); }
		set { FIELDPUT(new __Usual[] { FieldSymbols._chkutorok11, value }); }
	}

	public virtual __Usual chkUtorok12
	{
		get { return FIELDGET(new __Usual[] { FieldSymbols._chkutorok12 }); }
		set { FIELDPUT(new __Usual[] { FieldSymbols._chkutorok12, value }); }
	}

	public virtual __Usual chkUtorok2
	{
		get { return FIELDGET(new __Usual[] { FieldSymbols._chkutorok2 }); }
		set { FIELDPUT(new __Usual[] { FieldSymbols._chkutorok2, value }); }
	}

	public virtual __Usual chkUtorok3
	{
		get { return FIELDGET(new __Usual[] { FieldSymbols._chkutorok3 }); }
		set { FIELDPUT(new __Usual[] { FieldSymbols._chkutorok3, value }); }
	}

	public virtual __Usual chkUtorok4
	{
		get { return FIELDGET(new __Usual[] { FieldSymbols._chkutorok4 }); }
		set { FIELDPUT(new __Usual[] { FieldSymbols._chkutorok4, value }); }
	}

	public virtual __Usual chkUtorok5
	{
		get { return FIELDGET(new __Usual[] { FieldSymbols._chkutorok5 }); }
		set { FIELDPUT(new __Usual[] { FieldSymbols._chkutorok5, value }); }
	}

	public virtual __Usual chkUtorok6
	{
		get { return FIELDGET(new __Usual[] { FieldSymbols._chkutorok6 }); }
		set { FIELDPUT(new __Usual[] { FieldSymbols._chkutorok6, value }); }
	}

	public virtual __Usual chkUtorok7
	{
		get { return FIELDGET(new __Usual[] { FieldSymbols._chkutorok7 }); }
		set { FIELDPUT(new __Usual[] { FieldSymbols._chkutorok7, value }); }
	}

	public virtual __Usual chkUtorok8
	{
		get { return FIELDGET(new __Usual[] { FieldSymbols._chkutorok8 }); }
		set { FIELDPUT(new __Usual[] { FieldSymbols._chkutorok8, value }); }
	}

	public virtual __Usual chkUtorok9
	{
		get { return FIELDGET(new __Usual[] { FieldSymbols._chkutorok9 }); }
		set { FIELDPUT(new __Usual[] { FieldSymbols._chkutorok9, value }); }
	}

	/// <summary>
	/// From here on, several property names no longer echo their symbol; UpvsId, for instance, is
	/// bound to FieldSymbols._id_upvs. Renaming a property never moves it to another field. Only
	/// changing the symbol does.
	/// </summary>
	public virtual __Usual UpvsId
	{
		get { return FIELDGET(new __Usual[] { FieldSymbols._id_upvs }); }
		set { FIELDPUT(new __Usual[] { FieldSymbols._id_upvs, value }); }
	}

	/// <summary>
	/// Correction reads and writes through FieldSymbols._korekcia. When tracing a field, search by
	/// the symbol rather than the property name.
	/// </summary>
	public virtual __Usual Correction
	{
		get { return FIELDGET(new __Usual[] { FieldSymbols._korekcia }); }
		set { FIELDPUT(new __Usual[] { FieldSymbols._korekcia, value }); }
	}

	/// <summary>
	/// ConstantSymbol is bound to FieldSymbols._ks, another case where the name and the symbol
	/// differ.
	/// </summary>
	public virtual __Usual ConstantSymbol
	{
		get { return FIELDGET(new __Usual[] { FieldSymbols._ks }); }
		set { FIELDPUT(new __Usual[] { FieldSymbols._ks, value }); }
	}

	/// <summary>
	/// Debit and Debit1 to Debit12 are thirteen wrappers over FieldSymbols._ma_dat and _ma_dat1 to
	/// _ma_dat12. Debit10, for instance, reads with { FieldSymbols._ma_dat10 }.
	/// </summary>
	public virtual __Usual Debit
	{
		get { return FIELDGET(new __Usual[] { FieldSymbols._ma_dat }); }
		set { FIELDPUT(new __Usual[] { FieldSymbols._ma_dat, value }); }
	}

	public virtual __Usual Debit1
	{
		get { return FIELDGET(new __Usual[] { FieldSymbols._ma_dat1 }); }
		set { FIELDPUT(new __Usual[] { FieldSymbols._ma_dat1, value }); }
	}

	public virtual __Usual Debit10
	{
		get { return FIELDGET(new __Usual[] { FieldSymbols._ma_dat10 }); }
		set { FIELDPUT(new __Usual[] { FieldSymbols._ma_dat10, value }); }
	}

	public virtual __Usual Debit11
	{
		get { return FIELDGET(new __Usual[] { FieldSymbols._ma_dat11 }); }
		set { FIELDPUT(new __Usual[] { FieldSymbols._ma_dat11, value }); }
	}

	public virtual __Usual Debit12
	{
		get { return FIELDGET(new __Usual[] { FieldSymbols._ma_dat12 }); }
		set { FIELDPUT(new __Usual[] { FieldSymbols._ma_dat12, value }); }
	}

	public virtual __Usual Debit2
	{
		get { return FIELDGET(new __Usual[] { FieldSymbols._ma_dat2 }); }
		set { FIELDPUT(new __Usual[] { FieldSymbols._ma_dat2, value }); }
	}

	public virtual __Usual Debit3
	{
		get { return FIELDGET(new __Usual[] { FieldSymbols._ma_dat3 }); }
		set { FIELDPUT(new __Usual[] { FieldSymbols._ma_dat3, value }); }
	}

	public virtual __Usual Debit4
	{
		get { return FIELDGET(new __Usual[] { FieldSymbols._ma_dat4 }); }
		set { FIELDPUT(new __Usual[] { FieldSymbols._ma_dat4, value }); }
	}

	public virtual __Usual Debit5
	{
		get { return FIELDGET(new __Usual[] { FieldSymbols._ma_dat5 }); }
		set { FIELDPUT(new __Usual[] { FieldSymbols._ma_dat5, value }); }
	}

	public virtual __Usual Debit6
	{
		get { return FIELDGET(new __Usual[] { FieldSymbols._ma_dat6 }); }
		set { FIELDPUT(new __Usual[] { FieldSymbols._ma_dat6, value }); }
	}

	public virtual __Usual Debit7
	{
		get { return FIELDGET(new __Usual[] { FieldSymbols._ma_dat7 }); }
		set { FIELDPUT(new __Usual[] { FieldSymbols._ma_dat7, value }); }
	}

	public virtual __Usual Debit8
	{
		get { return FIELDGET(new __Usual[] { FieldSymbols._ma_dat8 }); }
		set { FIELDPUT(new __Usual[] { FieldSymbols._ma_dat8, value }); }
	}

	public virtual __Usual Debit9
	{
		get { return FIELDGET(new __Usual[] { FieldSymbols._ma_dat9 }); }
		set { FIELDPUT(new __Usual[] { FieldSymbols._ma_dat9, value }); }
	}

	/// <summary>
	/// PaymentTax is bound to FieldSymbols._p_dan.
	/// </summary>
	public virtual __Usual PaymentTax
	{
		get { return FIELDGET(new __Usual[] { FieldSymbols._p_dan }); }
		set { FIELDPUT(new __Usual[] { FieldSymbols._p_dan, value }); }
	}

	/// <summary>
	/// Percent maps to the unsuffixed FieldSymbols._perc, while perc0 to perc10 below map to _perc0
	/// to _perc10. perc0 is therefore a separate field from Percent, not another name for it.
	/// </summary>
	public virtual __Usual Percent
	{
		get { return FIELDGET(new __Usual[] { FieldSymbols._perc }); }
		set { FIELDPUT(new __Usual[] { FieldSymbols._perc, value }); }
	}

	/// <summary>
	/// The perc family has eleven numbered members, zero through ten, unlike the chk, Debit and
	/// TaxRate families, which run from one to twelve. A loop over suffixes therefore needs its own
	/// bounds here.
	/// </summary>
	public virtual __Usual perc0
	{
		get { return FIELDGET(new __Usual[] { FieldSymbols._perc0 }); }
		set { FIELDPUT(new __Usual[] { FieldSymbols._perc0, value }); }
	}

	public virtual __Usual perc1
	{
		get { return FIELDGET(new __Usual[] { FieldSymbols._perc1 }); }
		set { FIELDPUT(new __Usual[] { FieldSymbols._perc1, value }); }
	}

	public virtual __Usual perc10
	{
		get { return FIELDGET(new __Usual[] { FieldSymbols._perc10 }); }
		set { FIELDPUT(new __Usual[] { FieldSymbols._perc10, value }); }
	}

	public virtual __Usual perc2
	{
		get { return FIELDGET(new __Usual[] { FieldSymbols._perc2 }); }
		set { FIELDPUT(new __Usual[] { FieldSymbols._perc2, value }); }
	}

	public virtual __Usual perc3
	{
		get { return FIELDGET(new __Usual[] { FieldSymbols._perc3 }); }
		set { FIELDPUT(new __Usual[] { FieldSymbols._perc3, value }); }
	}

	public virtual __Usual perc4
	{
		get { return FIELDGET(new __Usual[] { FieldSymbols._perc4 }); }
		set { FIELDPUT(new __Usual[] { FieldSymbols._perc4, value }); }
	}

	public virtual __Usual perc5
	{
		get { return FIELDGET(new __Usual[] { FieldSymbols._perc5 }); }
		set { FIELDPUT(new __Usual[] { FieldSymbols._perc5, value }); }
	}

	public virtual __Usual perc6
	{
		get { return FIELDGET(new __Usual[] { FieldSymbols._perc6 }); }
		set { FIELDPUT(new __Usual[] { FieldSymbols._perc6, value }); }
	}

	public virtual __Usual perc7
	{
		get { return FIELDGET(new __Usual[] { FieldSymbols._perc7 }); }
		set { FIELDPUT(new __Usual[] { FieldSymbols._perc7, value }); }
	}

	public virtual __Usual perc8
	{
		get { return FIELDGET(new __Usual[] { FieldSymbols._perc8 }); }
		set { FIELDPUT(new __Usual[] { FieldSymbols._perc8, value }); }
	}

	public virtual __Usual perc9
	{
		get { return FIELDGET(new __Usual[] { FieldSymbols._perc9 }); }
		set { FIELDPUT(new __Usual[] { FieldSymbols._perc9, value }); }
	}

	/// <summary>
	/// PocetPriloh keeps its symbol's spelling apart from case. Reads pass {
	/// FieldSymbols._pocetpriloh } and writes add the value after it.
	/// </summary>
	public virtual __Usual PocetPriloh
	{
		get { return FIELDGET(new __Usual[] { FieldSymbols._pocetpriloh }); }
		set { FIELDPUT(new __Usual[] { FieldSymbols._pocetpriloh, value }); }
	}

	public virtual __Usual Pokuty
	{
		get { return FIELDGET(new __Usual[] { FieldSymbols._pokuty }); }
		set { FIELDPUT(new __Usual[] { FieldSymbols._pokuty, value }); }
	}

	public virtual __Usual popis
	{
		get { return FIELDGET(new __Usual[] { FieldSymbols._popis }); }
		set { FIELDPUT(new __Usual[] { FieldSymbols._popis, value }); }
	}

	public virtual __Usual popis_ws
	{
		get { return FIELDGET(new __Usual[] { FieldSymbols._popis_ws }); }
		set { FIELDPUT(new __Usual[] { FieldSymbols._popis_ws, value }); }
	}

	public virtual __Usual povolvymera
	{
		get { return FIELDGET(new __Usual[] { FieldSymbols._povolvymera }); }
		set { FIELDPUT(new __Usual[] { FieldSymbols._povolvymera, value }); }
	}

	/// <summary>
	/// Note is bound to FieldSymbols._pozn.
	/// </summary>
	public virtual __Usual Note
	{
		get { return FIELDGET(new __Usual[] { FieldSymbols._pozn }); }
		set { FIELDPUT(new __Usual[] { FieldSymbols._pozn, value }); }
	}

	/// <summary>
	/// Entitlement is bound to FieldSymbols._prav.
	/// </summary>
	public virtual __Usual Entitlement
	{
		get { return FIELDGET(new __Usual[] { FieldSymbols._prav }); }
		set { FIELDPUT(new __Usual[] { FieldSymbols._prav, value }); }
	}

	public virtual __Usual PRIEZVISKO
	{
		get { return FIELDGET(new __Usual[] { FieldSymbols._priezvisko }); }
		set { FIELDPUT(new __Usual[] { FieldSymbols._priezvisko, value }); }
	}

	/// <summary>
	/// BirthNumberSuffix is bound to FieldSymbols._r_z, not to a symbol that matches its name.
	/// </summary>
	public virtual __Usual BirthNumberSuffix
	{
		get { return FIELDGET(new __Usual[] { FieldSymbols._r_z }); }
		set { FIELDPUT(new __Usual[] { FieldSymbols._r_z, value }); }
	}

	/// <summary>
	/// RODCIS, rodcis_dodv and rodcis1 use three distinct symbols, _rodcis, _rodcis_dodv and
	/// _rodcis1. Writing one of them does not touch the others here.
	/// </summary>
	public virtual __Usual RODCIS
	{
		get { return FIELDGET(new __Usual[] { FieldSymbols._rodcis }); }
		set { FIELDPUT(new __Usual[] { FieldSymbols._rodcis, value }); }
	}

	public virtual __Usual rodcis_dodv
	{
		get { return FIELDGET(new __Usual[] { FieldSymbols._rodcis_dodv }); }
		set { FIELDPUT(new __Usual[] { FieldSymbols._rodcis_dodv, value }); }
	}

	public virtual __Usual rodcis1
	{
		get { return FIELDGET(new __Usual[] { FieldSymbols._rodcis1 }); }
		set { FIELDPUT(new __Usual[] { FieldSymbols._rodcis1, value }); }
	}

	/// <summary>
	/// TaxRate and TaxRate1 to TaxRate12 wrap FieldSymbols._sadzba and _sadzba1 to _sadzba12. For
	/// example, setting TaxRate4 passes { FieldSymbols._sadzba4, value }.
	/// </summary>
	public virtual __Usual TaxRate
	{
		get { return FIELDGET(new __Usual[] { FieldSymbols._sadzba }); }
		set { FIELDPUT(new __Usual[] { FieldSymbols._sadzba, value }); }
	}

	public virtual __Usual TaxRate1
	{
		get { return FIELDGET(new __Usual[] { FieldSymbols._sadzba1 }); }
		set { FIELDPUT(new __Usual[] { FieldSymbols._sadzba1, value }); }
	}

	public virtual __Usual TaxRate10
	{
		get { return FIELDGET(new __Usual[] { FieldSymbols._sadzba10 }); }
		set { FIELDPUT(new __Usual[] { FieldSymbols._sadzba10, value }); }
	}

	public virtual __Usual TaxRate11
	{
		get { return FIELDGET(new __Usual[] { FieldSymbols._sadzba11 }); }
		set { FIELDPUT(new __Usual[] { FieldSymbols._sadzba11, value }); }
	}

	public virtual __Usual TaxRate12
	{
		get { return FIELDGET(new __Usual[] { FieldSymbols._sadzba12 }); }
		set { FIELDPUT(new __Usual[] { FieldSymbols._sadzba12, value }); }
	}

	public virtual __Usual TaxRate2
	{
		get { return FIELDGET(new __Usual[] { FieldSymbols._sadzba2 }); }
		set { FIELDPUT(new __Usual[] { FieldSymbols._sadzba2, value }); }
	}

	public virtual __Usual TaxRate3
	{
		get { return FIELDGET(new __Usual[] { FieldSymbols._sadzba3 }); }
		set { FIELDPUT(new __Usual[] { FieldSymbols._sadzba3, value }); }
	}

	public virtual __Usual TaxRate4
	{
		get { return FIELDGET(new __Usual[] { FieldSymbols._sadzba4 }); }
		set { FIELDPUT(new __Usual[] { FieldSymbols._sadzba4, value }); }
	}

	public virtual __Usual TaxRate5
	{
		get { return FIELDGET(new __Usual[] { FieldSymbols._sadzba5 }); }
		set { FIELDPUT(new __Usual[] { FieldSymbols._sadzba5, value }); }
	}

	public virtual __Usual TaxRate6
	{
		get { return FIELDGET(new __Usual[] { FieldSymbols._sadzba6 }); }
		set { FIELDPUT(new __Usual[] { FieldSymbols._sadzba6, value }); }
	}

	public virtual __Usual TaxRate7
	{
		get { return FIELDGET(new __Usual[] { FieldSymbols._sadzba7 }); }
		set { FIELDPUT(new __Usual[] { FieldSymbols._sadzba7, value }); }
	}

	public virtual __Usual TaxRate8
	{
		get { return FIELDGET(new __Usual[] { FieldSymbols._sadzba8 }); }
		set { FIELDPUT(new __Usual[] { FieldSymbols._sadzba8, value }); }
	}

	public virtual __Usual TaxRate9
	{
		get { return FIELDGET(new __Usual[] { FieldSymbols._sadzba9 }); }
		set { FIELDPUT(new __Usual[] { FieldSymbols._sadzba9, value }); }
	}

	/// <summary>
	/// splatnost and spolu keep their symbol names apart from the underscore, as _splatnost and
	/// _spolu.
	/// </summary>
	public virtual __Usual splatnost
	{
		get { return FIELDGET(new __Usual[] { FieldSymbols._splatnost }); }
		set { FIELDPUT(new __Usual[] { FieldSymbols._splatnost, value }); }
	}

	public virtual __Usual spolu
	{
		get { return FIELDGET(new __Usual[] { FieldSymbols._spolu }); }
		set { FIELDPUT(new __Usual[] { FieldSymbols._spolu, value }); }
	}

	/// <summary>
	/// VehiclePlate is bound to FieldSymbols._spz.
	/// </summary>
	public virtual __Usual VehiclePlate
	{
		get { return FIELDGET(new __Usual[] { FieldSymbols._spz }); }
		set { FIELDPUT(new __Usual[] { FieldSymbols._spz, value }); }
	}

	/// <summary>
	/// TypeWs is bound to FieldSymbols._typ_ws. Together with popis_ws, it is one of two members
	/// whose symbols end in _ws.
	/// </summary>
	public virtual __Usual TypeWs
	{
		get { return FIELDGET(new __Usual[] { FieldSymbols._typ_ws }); }
		set { FIELDPUT(new __Usual[] { FieldSymbols._typ_ws, value }); }
	}

	/// <summary>
	/// Unlike the properties, this is a private, non-virtual method with no setter. Only code
	/// inside this class, including its other partial declarations, can call it, and subclasses
	/// cannot override it.
	/// </summary>
	private __Usual UnpaidPaymentAmount()
	{
		// The value is read with { FieldSymbols._uhrada_bez_uhrady } in the same one-element form
		// as the getters. This class offers no matching write for that symbol.
		return FIELDGET(new __Usual[] { FieldSymbols._uhrada_bez_uhrady });
	}
}
