/*
 * Exposes the form's data values as properties of PenaleOkno, each bound to one symbol from
 * FormFieldSymbols. Every getter builds a one-element Usual array holding only that symbol and
 * returns whatever FIELDGET hands back. Every setter builds a two-element array, the symbol and
 * then the value, and passes it to FIELDPUT. No property keeps state of its own, so every read and
 * write goes through those two calls. Several values come in numbered series of twelve
 * (installment parts, penalties, payments, VAT rates and zo_sumy), with one property per slot.
 */
using VO;
using XSharp;

using Usual = XSharp.__Usual;

public partial class PenaleOkno : DataWindow {

	/// <summary>
	/// The symbol passed, not the property name, decides which field is reached. Here the two share
	/// a stem, but many later properties map to differently spelled symbols, so trace a value by
	/// its FormFieldSymbols entry.
	/// </summary>
	public virtual Usual esumapen {
		// The getter's array carries only the symbol, and a fresh array is allocated on each read.
		get	{ return FIELDGET(new Usual[] { FormFieldSymbols._esumapen }); }
		// The symbol must come first and the value second, the same slot the getter uses for the
		// symbol. The value is passed on as a Usual with no conversion or checking in this
		// accessor.
		set	{ FIELDPUT(new Usual[] { FormFieldSymbols._esumapen, value }); }
	}
	
	/// <summary>
	/// EstimatedPayments reads and writes _euhrady, so code that passes FormFieldSymbols._euhrady
	/// straight to FIELDGET or FIELDPUT reaches the same value as this property.
	/// </summary>
	public virtual Usual EstimatedPayments {
		get	{ return FIELDGET(new Usual[] { FormFieldSymbols._euhrady }); }
		set	{ FIELDPUT(new Usual[] { FormFieldSymbols._euhrady, value }); }
	}
	
	/// <summary>
	/// EstimatedRemainder is bound to _ezvysok. Like every property here it is virtual, so a
	/// subclass override can change what this name returns without changing the field behind the
	/// symbol.
	/// </summary>
	public virtual Usual EstimatedRemainder {
		get	{ return FIELDGET(new Usual[] { FormFieldSymbols._ezvysok }); }
		set	{ FIELDPUT(new Usual[] { FormFieldSymbols._ezvysok, value }); }
	}
	
	/// <summary>
	/// Because the type is Usual, nothing here forces hromadny to a logical or a number. Callers
	/// get exactly what FIELDGET returns and must check its type themselves.
	/// </summary>
	public virtual Usual hromadny {
		get	{ return FIELDGET(new Usual[] { FormFieldSymbols._hromadny }); }
		set	{ FIELDPUT(new Usual[] { FormFieldSymbols._hromadny, value }); }
	}
	
	/// <summary>
	/// chkPenale differs from its symbol _chkpenale only in casing. The binding goes through the
	/// symbol reference, so that difference has no effect.
	/// </summary>
	public virtual Usual chkPenale {
		get	{ return FIELDGET(new Usual[] { FormFieldSymbols._chkpenale }); }
		set	{ FIELDPUT(new Usual[] { FormFieldSymbols._chkpenale, value }); }
	}
	
	/// <summary>
	/// InstallmentPart1 opens the twelve slots bound to _i_spl1 through _i_spl12. Slot n always
	/// pairs with suffix n, so InstallmentPart7 uses _i_spl7. The declarations run 1, 10, 11, 12,
	/// then 2 to 9, which is only textual order.
	/// </summary>
	public virtual Usual InstallmentPart1 {
		get	{ return FIELDGET(new Usual[] { FormFieldSymbols._i_spl1 }); }
		set	{ FIELDPUT(new Usual[] { FormFieldSymbols._i_spl1, value }); }
	}
	
	/// <summary>
	/// When adding or removing a numbered slot, change both the property and its FormFieldSymbols
	/// entry, because nothing here derives one from the other.
	/// </summary>
	public virtual Usual InstallmentPart10 {
		get	{ return FIELDGET(new Usual[] { FormFieldSymbols._i_spl10 }); }
		set	{ FIELDPUT(new Usual[] { FormFieldSymbols._i_spl10, value }); }
	}
	
	public virtual Usual InstallmentPart11 {
		get	{ return FIELDGET(new Usual[] { FormFieldSymbols._i_spl11 }); }
		set	{ FIELDPUT(new Usual[] { FormFieldSymbols._i_spl11, value }); }
	}
	
	public virtual Usual InstallmentPart12 {
		get	{ return FIELDGET(new Usual[] { FormFieldSymbols._i_spl12 }); }
		set	{ FIELDPUT(new Usual[] { FormFieldSymbols._i_spl12, value }); }
	}
	
	public virtual Usual InstallmentPart2 {
		get	{ return FIELDGET(new Usual[] { FormFieldSymbols._i_spl2 }); }
		set	{ FIELDPUT(new Usual[] { FormFieldSymbols._i_spl2, value }); }
	}
	
	public virtual Usual InstallmentPart3 {
		get	{ return FIELDGET(new Usual[] { FormFieldSymbols._i_spl3 }); }
		set	{ FIELDPUT(new Usual[] { FormFieldSymbols._i_spl3, value }); }
	}
	
	public virtual Usual InstallmentPart4 {
		get	{ return FIELDGET(new Usual[] { FormFieldSymbols._i_spl4 }); }
		set	{ FIELDPUT(new Usual[] { FormFieldSymbols._i_spl4, value }); }
	}
	
	public virtual Usual InstallmentPart5 {
		get	{ return FIELDGET(new Usual[] { FormFieldSymbols._i_spl5 }); }
		set	{ FIELDPUT(new Usual[] { FormFieldSymbols._i_spl5, value }); }
	}
	
	public virtual Usual InstallmentPart6 {
		get	{ return FIELDGET(new Usual[] { FormFieldSymbols._i_spl6 }); }
		set	{ FIELDPUT(new Usual[] { FormFieldSymbols._i_spl6, value }); }
	}
	
	public virtual Usual InstallmentPart7 {
		get	{ return FIELDGET(new Usual[] { FormFieldSymbols._i_spl7 }); }
		set	{ FIELDPUT(new Usual[] { FormFieldSymbols._i_spl7, value }); }
	}
	
	public virtual Usual InstallmentPart8 {
		get	{ return FIELDGET(new Usual[] { FormFieldSymbols._i_spl8 }); }
		set	{ FIELDPUT(new Usual[] { FormFieldSymbols._i_spl8, value }); }
	}
	
	public virtual Usual InstallmentPart9 {
		get	{ return FIELDGET(new Usual[] { FormFieldSymbols._i_spl9 }); }
		set	{ FIELDPUT(new Usual[] { FormFieldSymbols._i_spl9, value }); }
	}
	
	/// <summary>
	/// IbaUhradene maps to _ibauhradene through the same read and write path as the rest.
	/// </summary>
	public virtual Usual IbaUhradene {
		get	{ return FIELDGET(new Usual[] { FormFieldSymbols._ibauhradene }); }
		set	{ FIELDPUT(new Usual[] { FormFieldSymbols._ibauhradene, value }); }
	}
	
	/// <summary>
	/// ConstantSymbol is bound to _ks, so its name and its symbol share no stem.
	/// </summary>
	public virtual Usual ConstantSymbol {
		get	{ return FIELDGET(new Usual[] { FormFieldSymbols._ks }); }
		set	{ FIELDPUT(new Usual[] { FormFieldSymbols._ks, value }); }
	}
	
	/// <summary>
	/// Setting manprepocet or nulujpenale only stores the value through FIELDPUT. These accessors
	/// trigger no recalculation of their own.
	/// </summary>
	public virtual Usual manprepocet {
		get	{ return FIELDGET(new Usual[] { FormFieldSymbols._manprepocet }); }
		set	{ FIELDPUT(new Usual[] { FormFieldSymbols._manprepocet, value }); }
	}
	
	public virtual Usual nulujpenale {
		get	{ return FIELDGET(new Usual[] { FormFieldSymbols._nulujpenale }); }
		set	{ FIELDPUT(new Usual[] { FormFieldSymbols._nulujpenale, value }); }
	}
	
	/// <summary>
	/// Penalty1 opens the twelve penalty slots bound to _pen1 through _pen12, with the same n-to-n
	/// pairing as the installment series. For example, Penalty4 reads _pen4.
	/// </summary>
	public virtual Usual Penalty1 {
		get	{ return FIELDGET(new Usual[] { FormFieldSymbols._pen1 }); }
		set	{ FIELDPUT(new Usual[] { FormFieldSymbols._pen1, value }); }
	}
	
	public virtual Usual Penalty10 {
		get	{ return FIELDGET(new Usual[] { FormFieldSymbols._pen10 }); }
		set	{ FIELDPUT(new Usual[] { FormFieldSymbols._pen10, value }); }
	}
	
	public virtual Usual Penalty11 {
		get	{ return FIELDGET(new Usual[] { FormFieldSymbols._pen11 }); }
		set	{ FIELDPUT(new Usual[] { FormFieldSymbols._pen11, value }); }
	}
	
	public virtual Usual Penalty12 {
		get	{ return FIELDGET(new Usual[] { FormFieldSymbols._pen12 }); }
		set	{ FIELDPUT(new Usual[] { FormFieldSymbols._pen12, value }); }
	}
	
	public virtual Usual Penalty2 {
		get	{ return FIELDGET(new Usual[] { FormFieldSymbols._pen2 }); }
		set	{ FIELDPUT(new Usual[] { FormFieldSymbols._pen2, value }); }
	}
	
	public virtual Usual Penalty3 {
		get	{ return FIELDGET(new Usual[] { FormFieldSymbols._pen3 }); }
		set	{ FIELDPUT(new Usual[] { FormFieldSymbols._pen3, value }); }
	}
	
	public virtual Usual Penalty4 {
		get	{ return FIELDGET(new Usual[] { FormFieldSymbols._pen4 }); }
		set	{ FIELDPUT(new Usual[] { FormFieldSymbols._pen4, value }); }
	}
	
	public virtual Usual Penalty5 {
		get	{ return FIELDGET(new Usual[] { FormFieldSymbols._pen5 }); }
		set	{ FIELDPUT(new Usual[] { FormFieldSymbols._pen5, value }); }
	}
	
	public virtual Usual Penalty6 {
		get	{ return FIELDGET(new Usual[] { FormFieldSymbols._pen6 }); }
		set	{ FIELDPUT(new Usual[] { FormFieldSymbols._pen6, value }); }
	}
	
	public virtual Usual Penalty7 {
		get	{ return FIELDGET(new Usual[] { FormFieldSymbols._pen7 }); }
		set	{ FIELDPUT(new Usual[] { FormFieldSymbols._pen7, value }); }
	}
	
	public virtual Usual Penalty8 {
		get	{ return FIELDGET(new Usual[] { FormFieldSymbols._pen8 }); }
		set	{ FIELDPUT(new Usual[] { FormFieldSymbols._pen8, value }); }
	}
	
	public virtual Usual Penalty9 {
		get	{ return FIELDGET(new Usual[] { FormFieldSymbols._pen9 }); }
		set	{ FIELDPUT(new Usual[] { FormFieldSymbols._pen9, value }); }
	}
	
	/// <summary>
	/// HalfRate binds to _pol_sadzba, another property whose name and symbol differ.
	/// </summary>
	public virtual Usual HalfRate {
		get	{ return FIELDGET(new Usual[] { FormFieldSymbols._pol_sadzba }); }
		set	{ FIELDPUT(new Usual[] { FormFieldSymbols._pol_sadzba, value }); }
	}
	
	/// <summary>
	/// pov_rodcis and povpenale are plain pass-throughs to _pov_rodcis and _povpenale.
	/// </summary>
	public virtual Usual pov_rodcis {
		get	{ return FIELDGET(new Usual[] { FormFieldSymbols._pov_rodcis }); }
		set	{ FIELDPUT(new Usual[] { FormFieldSymbols._pov_rodcis, value }); }
	}
	
	public virtual Usual povpenale {
		get	{ return FIELDGET(new Usual[] { FormFieldSymbols._povpenale }); }
		set	{ FIELDPUT(new Usual[] { FormFieldSymbols._povpenale, value }); }
	}
	
	/// <summary>
	/// Note binds to _pozn.
	/// </summary>
	public virtual Usual Note {
		get	{ return FIELDGET(new Usual[] { FormFieldSymbols._pozn }); }
		set	{ FIELDPUT(new Usual[] { FormFieldSymbols._pozn, value }); }
	}
	
	/// <summary>
	/// PRAV uses FormFieldSymbols.ClientRight rather than an underscore-prefixed symbol, so a
	/// search by the property's name will not find its pairing.
	/// </summary>
	public virtual Usual PRAV {
		get	{ return FIELDGET(new Usual[] { FormFieldSymbols.ClientRight }); }
		set	{ FIELDPUT(new Usual[] { FormFieldSymbols.ClientRight, value }); }
	}
	
	/// <summary>
	/// PRIEZVISKO maps to _priezvisko.
	/// </summary>
	public virtual Usual PRIEZVISKO {
		get	{ return FIELDGET(new Usual[] { FormFieldSymbols._priezvisko }); }
		set	{ FIELDPUT(new Usual[] { FormFieldSymbols._priezvisko, value }); }
	}
	
	/// <summary>
	/// RODCIS and rodcis1 go to two distinct symbols, _rodcis and _rodcis1, so writing one does not
	/// change the other through these accessors.
	/// </summary>
	public virtual Usual RODCIS {
		get	{ return FIELDGET(new Usual[] { FormFieldSymbols._rodcis }); }
		set	{ FIELDPUT(new Usual[] { FormFieldSymbols._rodcis, value }); }
	}
	
	public virtual Usual rodcis1 {
		get	{ return FIELDGET(new Usual[] { FormFieldSymbols._rodcis1 }); }
		set	{ FIELDPUT(new Usual[] { FormFieldSymbols._rodcis1, value }); }
	}
	
	/// <summary>
	/// sumapen reads _sumapen, a different symbol from esumapen's _esumapen, so these accessors
	/// keep the two values independent.
	/// </summary>
	public virtual Usual sumapen {
		get	{ return FIELDGET(new Usual[] { FormFieldSymbols._sumapen }); }
		set	{ FIELDPUT(new Usual[] { FormFieldSymbols._sumapen, value }); }
	}
	
	/// <summary>
	/// Payment1 opens the twelve payment slots bound to _uhr1 through _uhr12. For example, Payment9
	/// reads _uhr9. These are separate from the Payments property further down.
	/// </summary>
	public virtual Usual Payment1 {
		get	{ return FIELDGET(new Usual[] { FormFieldSymbols._uhr1 }); }
		set	{ FIELDPUT(new Usual[] { FormFieldSymbols._uhr1, value }); }
	}
	
	public virtual Usual Payment10 {
		get	{ return FIELDGET(new Usual[] { FormFieldSymbols._uhr10 }); }
		set	{ FIELDPUT(new Usual[] { FormFieldSymbols._uhr10, value }); }
	}
	
	public virtual Usual Payment11 {
		get	{ return FIELDGET(new Usual[] { FormFieldSymbols._uhr11 }); }
		set	{ FIELDPUT(new Usual[] { FormFieldSymbols._uhr11, value }); }
	}
	
	public virtual Usual Payment12 {
		get	{ return FIELDGET(new Usual[] { FormFieldSymbols._uhr12 }); }
		set	{ FIELDPUT(new Usual[] { FormFieldSymbols._uhr12, value }); }
	}
	
	public virtual Usual Payment2 {
		get	{ return FIELDGET(new Usual[] { FormFieldSymbols._uhr2 }); }
		set	{ FIELDPUT(new Usual[] { FormFieldSymbols._uhr2, value }); }
	}
	
	public virtual Usual Payment3 {
		get	{ return FIELDGET(new Usual[] { FormFieldSymbols._uhr3 }); }
		set	{ FIELDPUT(new Usual[] { FormFieldSymbols._uhr3, value }); }
	}
	
	public virtual Usual Payment4 {
		get	{ return FIELDGET(new Usual[] { FormFieldSymbols._uhr4 }); }
		set	{ FIELDPUT(new Usual[] { FormFieldSymbols._uhr4, value }); }
	}
	
	public virtual Usual Payment5 {
		get	{ return FIELDGET(new Usual[] { FormFieldSymbols._uhr5 }); }
		set	{ FIELDPUT(new Usual[] { FormFieldSymbols._uhr5, value }); }
	}
	
	public virtual Usual Payment6 {
		get	{ return FIELDGET(new Usual[] { FormFieldSymbols._uhr6 }); }
		set	{ FIELDPUT(new Usual[] { FormFieldSymbols._uhr6, value }); }
	}
	
	public virtual Usual Payment7 {
		get	{ return FIELDGET(new Usual[] { FormFieldSymbols._uhr7 }); }
		set	{ FIELDPUT(new Usual[] { FormFieldSymbols._uhr7, value }); }
	}
	
	public virtual Usual Payment8 {
		get	{ return FIELDGET(new Usual[] { FormFieldSymbols._uhr8 }); }
		set	{ FIELDPUT(new Usual[] { FormFieldSymbols._uhr8, value }); }
	}
	
	public virtual Usual Payment9 {
		get	{ return FIELDGET(new Usual[] { FormFieldSymbols._uhr9 }); }
		set	{ FIELDPUT(new Usual[] { FormFieldSymbols._uhr9, value }); }
	}
	
	/// <summary>
	/// Payments uses FormFieldSymbols.Payments, not a _uhr symbol, so it is its own field. Nothing
	/// in these accessors sums the twelve Payment slots into it.
	/// </summary>
	public virtual Usual Payments {
		get	{ return FIELDGET(new Usual[] { FormFieldSymbols.Payments }); }
		set	{ FIELDPUT(new Usual[] { FormFieldSymbols.Payments, value }); }
	}
	
	/// <summary>
	/// ulava maps to _ulava with the same one-symbol get and two-element put.
	/// </summary>
	public virtual Usual ulava {
		get	{ return FIELDGET(new Usual[] { FormFieldSymbols._ulava }); }
		set	{ FIELDPUT(new Usual[] { FormFieldSymbols._ulava, value }); }
	}
	
	/// <summary>
	/// VatRate1 opens the twelve rate slots bound to _vsadzba1 through _vsadzba12. For example,
	/// VatRate11 reaches _vsadzba11.
	/// </summary>
	public virtual Usual VatRate1 {
		get	{ return FIELDGET(new Usual[] { FormFieldSymbols._vsadzba1 }); }
		set	{ FIELDPUT(new Usual[] { FormFieldSymbols._vsadzba1, value }); }
	}
	
	public virtual Usual VatRate10 {
		get	{ return FIELDGET(new Usual[] { FormFieldSymbols._vsadzba10 }); }
		set	{ FIELDPUT(new Usual[] { FormFieldSymbols._vsadzba10, value }); }
	}
	
	public virtual Usual VatRate11 {
		get	{ return FIELDGET(new Usual[] { FormFieldSymbols._vsadzba11 }); }
		set	{ FIELDPUT(new Usual[] { FormFieldSymbols._vsadzba11, value }); }
	}
	
	public virtual Usual VatRate12 {
		get	{ return FIELDGET(new Usual[] { FormFieldSymbols._vsadzba12 }); }
		set	{ FIELDPUT(new Usual[] { FormFieldSymbols._vsadzba12, value }); }
	}
	
	public virtual Usual VatRate2 {
		get	{ return FIELDGET(new Usual[] { FormFieldSymbols._vsadzba2 }); }
		set	{ FIELDPUT(new Usual[] { FormFieldSymbols._vsadzba2, value }); }
	}
	
	public virtual Usual VatRate3 {
		get	{ return FIELDGET(new Usual[] { FormFieldSymbols._vsadzba3 }); }
		set	{ FIELDPUT(new Usual[] { FormFieldSymbols._vsadzba3, value }); }
	}
	
	public virtual Usual VatRate4 {
		get	{ return FIELDGET(new Usual[] { FormFieldSymbols._vsadzba4 }); }
		set	{ FIELDPUT(new Usual[] { FormFieldSymbols._vsadzba4, value }); }
	}
	
	public virtual Usual VatRate5 {
		get	{ return FIELDGET(new Usual[] { FormFieldSymbols._vsadzba5 }); }
		set	{ FIELDPUT(new Usual[] { FormFieldSymbols._vsadzba5, value }); }
	}
	
	public virtual Usual VatRate6 {
		get	{ return FIELDGET(new Usual[] { FormFieldSymbols._vsadzba6 }); }
		set	{ FIELDPUT(new Usual[] { FormFieldSymbols._vsadzba6, value }); }
	}
	
	public virtual Usual VatRate7 {
		get	{ return FIELDGET(new Usual[] { FormFieldSymbols._vsadzba7 }); }
		set	{ FIELDPUT(new Usual[] { FormFieldSymbols._vsadzba7, value }); }
	}
	
	public virtual Usual VatRate8 {
		get	{ return FIELDGET(new Usual[] { FormFieldSymbols._vsadzba8 }); }
		set	{ FIELDPUT(new Usual[] { FormFieldSymbols._vsadzba8, value }); }
	}
	
	public virtual Usual VatRate9 {
		get	{ return FIELDGET(new Usual[] { FormFieldSymbols._vsadzba9 }); }
		set	{ FIELDPUT(new Usual[] { FormFieldSymbols._vsadzba9, value }); }
	}
	
	/// <summary>
	/// zo_sumy1 opens twelve slots bound to _zo_sumy1 through _zo_sumy12. Here the property names
	/// match their symbols minus the leading underscore.
	/// </summary>
	public virtual Usual zo_sumy1 {
		get	{ return FIELDGET(new Usual[] { FormFieldSymbols._zo_sumy1 }); }
		set	{ FIELDPUT(new Usual[] { FormFieldSymbols._zo_sumy1, value }); }
	}
	
	public virtual Usual zo_sumy10 {
		get	{ return FIELDGET(new Usual[] { FormFieldSymbols._zo_sumy10 }); }
		set	{ FIELDPUT(new Usual[] { FormFieldSymbols._zo_sumy10, value }); }
	}
	
	public virtual Usual zo_sumy11 {
		get	{ return FIELDGET(new Usual[] { FormFieldSymbols._zo_sumy11 }); }
		set	{ FIELDPUT(new Usual[] { FormFieldSymbols._zo_sumy11, value }); }
	}
	
	public virtual Usual zo_sumy12 {
		get	{ return FIELDGET(new Usual[] { FormFieldSymbols._zo_sumy12 }); }
		set	{ FIELDPUT(new Usual[] { FormFieldSymbols._zo_sumy12, value }); }
	}
	
	public virtual Usual zo_sumy2 {
		get	{ return FIELDGET(new Usual[] { FormFieldSymbols._zo_sumy2 }); }
		set	{ FIELDPUT(new Usual[] { FormFieldSymbols._zo_sumy2, value }); }
	}
	
	public virtual Usual zo_sumy3 {
		get	{ return FIELDGET(new Usual[] { FormFieldSymbols._zo_sumy3 }); }
		set	{ FIELDPUT(new Usual[] { FormFieldSymbols._zo_sumy3, value }); }
	}
	
	public virtual Usual zo_sumy4 {
		get	{ return FIELDGET(new Usual[] { FormFieldSymbols._zo_sumy4 }); }
		set	{ FIELDPUT(new Usual[] { FormFieldSymbols._zo_sumy4, value }); }
	}
	
	public virtual Usual zo_sumy5 {
		get	{ return FIELDGET(new Usual[] { FormFieldSymbols._zo_sumy5 }); }
		set	{ FIELDPUT(new Usual[] { FormFieldSymbols._zo_sumy5, value }); }
	}
	
	public virtual Usual zo_sumy6 {
		get	{ return FIELDGET(new Usual[] { FormFieldSymbols._zo_sumy6 }); }
		set	{ FIELDPUT(new Usual[] { FormFieldSymbols._zo_sumy6, value }); }
	}

	/// <summary>
	/// zo_sumy7 follows the same n-to-n pairing, _zo_sumy7, like every other numbered slot.
	/// </summary>
	public virtual Usual zo_sumy7 {
		get	{ return FIELDGET(new Usual[] { FormFieldSymbols._zo_sumy7 }); }
		set	{ FIELDPUT(new Usual[] { FormFieldSymbols._zo_sumy7, value }); }
	}
	
	public virtual Usual zo_sumy8 {
		get	{ return FIELDGET(new Usual[] { FormFieldSymbols._zo_sumy8 }); }
		set	{ FIELDPUT(new Usual[] { FormFieldSymbols._zo_sumy8, value }); }
	}
	
	public virtual Usual zo_sumy9 {
		get	{ return FIELDGET(new Usual[] { FormFieldSymbols._zo_sumy9 }); }
		set	{ FIELDPUT(new Usual[] { FormFieldSymbols._zo_sumy9, value }); }
	}
	
	/// <summary>
	/// RemainingPayments binds _zuhrady, which is distinct from EstimatedPayments' _euhrady. Both
	/// are stored values, and neither is computed from the other here.
	/// </summary>
	public virtual Usual RemainingPayments {
		get	{ return FIELDGET(new Usual[] { FormFieldSymbols._zuhrady }); }
		set	{ FIELDPUT(new Usual[] { FormFieldSymbols._zuhrady, value }); }
	}
	
	/// <summary>
	/// Remainder uses FormFieldSymbols.Remainder and is separate from EstimatedRemainder
	/// (_ezvysok). Nothing in these accessors keeps the two in step.
	/// </summary>
	public virtual Usual Remainder {
		// As in every getter, a read that finds no stored value returns whatever FIELDGET yields
		// for that symbol. This accessor adds no default.
		get	{ return FIELDGET(new Usual[] { FormFieldSymbols.Remainder }); }
		// A write here affects only the Remainder symbol. Any values that should follow from it
		// must be set by the caller.
		set	{ FIELDPUT(new Usual[] { FormFieldSymbols.Remainder, value }); }
	}
}
