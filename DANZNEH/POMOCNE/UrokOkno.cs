/*
 * Exposes the form's named fields as C# properties and declares the columns, controls and state
 * fields the window uses. Every property works the same way. Its getter builds a one-element
 * __Usual array holding a FormFieldSymbols member and passes it to FIELDGET. Its setter builds a
 * two-element array of that symbol and the new value and passes it to FIELDPUT. No property keeps
 * its own state, so a read returns whatever FIELDGET yields at that moment. The protected fields
 * at the end are declared for the rest of the class and for subclasses, and nothing here assigns
 * them.
 */
using System;
using VO;

using System.Runtime.CompilerServices;

public partial class UrokOkno : VO.DataWindow
{
	// Properties generated with Visual Object DataWindow Editor
	public virtual XSharp.__Usual ciskon
	{
		// FIELDGET takes its arguments as an array of __Usual values, so each read builds a new
		// array and makes a new call. Reading ciskon twice in a loop costs two allocations and two
		// lookups, so copy it to a local when it is used repeatedly.
		get {
			return FIELDGET(new XSharp.__Usual[] { FormFieldSymbols._ciskon }); }
		// The symbol must be element 0 and the value element 1, matching the getter where the
		// symbol is the only element. Swapping them would hand the value to FIELDPUT in the
		// field-name position.
		set {
			FIELDPUT(new XSharp.__Usual[] { FormFieldSymbols._ciskon, value }); }
	}
	/// <summary>
	/// datod1 through datod12 form one series, and each is bound to the member of the same name
	/// with a leading underscore. They are listed in text order, so datod10 to datod12 sit between
	/// datod1 and datod2. That order has no effect, because each property names its symbol directly
	/// and no index is computed.
	/// </summary>
	public virtual XSharp.__Usual datod1
	{
		get {
			return FIELDGET(new XSharp.__Usual[] { FormFieldSymbols._datod1 }); }
		set {
			FIELDPUT(new XSharp.__Usual[] { FormFieldSymbols._datod1, value }); }
	}
	public virtual XSharp.__Usual datod10
	{
		get {
			return FIELDGET(new XSharp.__Usual[] { FormFieldSymbols._datod10 }); }
		set {
			FIELDPUT(new XSharp.__Usual[] { FormFieldSymbols._datod10, value }); }
	}
	public virtual XSharp.__Usual datod11
	{
		get {
			return FIELDGET(new XSharp.__Usual[] { FormFieldSymbols._datod11 }); }
		set {
			FIELDPUT(new XSharp.__Usual[] { FormFieldSymbols._datod11, value }); }
	}
	public virtual XSharp.__Usual datod12
	{
		get {
			return FIELDGET(new XSharp.__Usual[] { FormFieldSymbols._datod12 }); }
		set {
			FIELDPUT(new XSharp.__Usual[] { FormFieldSymbols._datod12, value }); }
	}
	public virtual XSharp.__Usual datod2
	{
		get {
			return FIELDGET(new XSharp.__Usual[] { FormFieldSymbols._datod2 }); }
		set {
			FIELDPUT(new XSharp.__Usual[] { FormFieldSymbols._datod2, value }); }
	}
	public virtual XSharp.__Usual datod3
	{
		get {
			return FIELDGET(new XSharp.__Usual[] { FormFieldSymbols._datod3 }); }
		set {
			FIELDPUT(new XSharp.__Usual[] { FormFieldSymbols._datod3, value }); }
	}
	public virtual XSharp.__Usual datod4
	{
		get {
			return FIELDGET(new XSharp.__Usual[] { FormFieldSymbols._datod4 }); }
		set {
			FIELDPUT(new XSharp.__Usual[] { FormFieldSymbols._datod4, value }); }
	}
	public virtual XSharp.__Usual datod5
	{
		get {
			return FIELDGET(new XSharp.__Usual[] { FormFieldSymbols._datod5 }); }
		set {
			FIELDPUT(new XSharp.__Usual[] { FormFieldSymbols._datod5, value }); }
	}
	public virtual XSharp.__Usual datod6
	{
		get {
			return FIELDGET(new XSharp.__Usual[] { FormFieldSymbols._datod6 }); }
		set {
			FIELDPUT(new XSharp.__Usual[] { FormFieldSymbols._datod6, value }); }
	}
	public virtual XSharp.__Usual datod7
	{
		get {
			return FIELDGET(new XSharp.__Usual[] { FormFieldSymbols._datod7 }); }
		set {
			FIELDPUT(new XSharp.__Usual[] { FormFieldSymbols._datod7, value }); }
	}
	public virtual XSharp.__Usual datod8
	{
		get {
			return FIELDGET(new XSharp.__Usual[] { FormFieldSymbols._datod8 }); }
		set {
			FIELDPUT(new XSharp.__Usual[] { FormFieldSymbols._datod8, value }); }
	}
	public virtual XSharp.__Usual datod9
	{
		get {
			return FIELDGET(new XSharp.__Usual[] { FormFieldSymbols._datod9 }); }
		set {
			FIELDPUT(new XSharp.__Usual[] { FormFieldSymbols._datod9, value }); }
	}
	/// <summary>
	/// The DATODL properties are upper-case while their symbols are lower-case; for example,
	/// DATODL1 reads _datodl1. Binding goes through the symbol alone, so renaming a property leaves
	/// its field unchanged, while changing the symbol it passes changes which field it reads.
	/// </summary>
	public virtual XSharp.__Usual DATODL1
	{
		get {
			return FIELDGET(new XSharp.__Usual[] { FormFieldSymbols._datodl1 }); }
		set {
			FIELDPUT(new XSharp.__Usual[] { FormFieldSymbols._datodl1, value }); }
	}
	public virtual XSharp.__Usual DATODL10
	{
		get {
			return FIELDGET(new XSharp.__Usual[] { FormFieldSymbols._datodl10 }); }
		set {
			FIELDPUT(new XSharp.__Usual[] { FormFieldSymbols._datodl10, value }); }
	}
	public virtual XSharp.__Usual DATODL11
	{
		get {
			return FIELDGET(new XSharp.__Usual[] { FormFieldSymbols._datodl11 }); }
		set {
			FIELDPUT(new XSharp.__Usual[] { FormFieldSymbols._datodl11, value }); }
	}
	public virtual XSharp.__Usual DATODL12
	{
		get {
			return FIELDGET(new XSharp.__Usual[] { FormFieldSymbols._datodl12 }); }
		set {
			FIELDPUT(new XSharp.__Usual[] { FormFieldSymbols._datodl12, value }); }
	}
	public virtual XSharp.__Usual DATODL2
	{
		get {
			return FIELDGET(new XSharp.__Usual[] { FormFieldSymbols._datodl2 }); }
		set {
			FIELDPUT(new XSharp.__Usual[] { FormFieldSymbols._datodl2, value }); }
	}
	public virtual XSharp.__Usual DATODL3
	{
		get {
			return FIELDGET(new XSharp.__Usual[] { FormFieldSymbols._datodl3 }); }
		set {
			FIELDPUT(new XSharp.__Usual[] { FormFieldSymbols._datodl3, value }); }
	}
	public virtual XSharp.__Usual DATODL4
	{
		get {
			return FIELDGET(new XSharp.__Usual[] { FormFieldSymbols._datodl4 }); }
		set {
			FIELDPUT(new XSharp.__Usual[] { FormFieldSymbols._datodl4, value }); }
	}
	public virtual XSharp.__Usual DATODL5
	{
		get {
			return FIELDGET(new XSharp.__Usual[] { FormFieldSymbols._datodl5 }); }
		set {
			FIELDPUT(new XSharp.__Usual[] { FormFieldSymbols._datodl5, value }); }
	}
	public virtual XSharp.__Usual DATODL6
	{
		get {
			return FIELDGET(new XSharp.__Usual[] { FormFieldSymbols._datodl6 }); }
		set {
			FIELDPUT(new XSharp.__Usual[] { FormFieldSymbols._datodl6, value }); }
	}
	public virtual XSharp.__Usual DATODL7
	{
		get {
			return FIELDGET(new XSharp.__Usual[] { FormFieldSymbols._datodl7 }); }
		set {
			FIELDPUT(new XSharp.__Usual[] { FormFieldSymbols._datodl7, value }); }
	}
	public virtual XSharp.__Usual DATODL8
	{
		get {
			return FIELDGET(new XSharp.__Usual[] { FormFieldSymbols._datodl8 }); }
		set {
			FIELDPUT(new XSharp.__Usual[] { FormFieldSymbols._datodl8, value }); }
	}
	public virtual XSharp.__Usual DATODL9
	{
		get {
			return FIELDGET(new XSharp.__Usual[] { FormFieldSymbols._datodl9 }); }
		set {
			FIELDPUT(new XSharp.__Usual[] { FormFieldSymbols._datodl9, value }); }
	}
	public virtual XSharp.__Usual datprep
	{
		get {
			return FIELDGET(new XSharp.__Usual[] { FormFieldSymbols._datprep }); }
		set {
			FIELDPUT(new XSharp.__Usual[] { FormFieldSymbols._datprep, value }); }
	}
	/// <summary>
	/// eurokcelkom is bound to _eurokcelkom. The next two euro properties have names that differ
	/// from their symbols, so trace a value by the symbol passed, not by the property name.
	/// </summary>
	public virtual XSharp.__Usual eurokcelkom
	{
		get {
			return FIELDGET(new XSharp.__Usual[] { FormFieldSymbols._eurokcelkom }); }
		set {
			FIELDPUT(new XSharp.__Usual[] { FormFieldSymbols._eurokcelkom, value }); }
	}
	/// <summary>
	/// EuroInterestPaid reads and writes _eurokuhrady. Code that reaches the field through that
	/// symbol and code that uses this property see the same value.
	/// </summary>
	public virtual XSharp.__Usual EuroInterestPaid
	{
		get {
			return FIELDGET(new XSharp.__Usual[] { FormFieldSymbols._eurokuhrady }); }
		set {
			FIELDPUT(new XSharp.__Usual[] { FormFieldSymbols._eurokuhrady, value }); }
	}
	/// <summary>
	/// EuroInterestRemainder is bound to _eurokzvysok in the same way.
	/// </summary>
	public virtual XSharp.__Usual EuroInterestRemainder
	{
		get {
			return FIELDGET(new XSharp.__Usual[] { FormFieldSymbols._eurokzvysok }); }
		set {
			FIELDPUT(new XSharp.__Usual[] { FormFieldSymbols._eurokzvysok, value }); }
	}
	/// <summary>
	/// Because the property is declared as __Usual, its runtime type is whatever FIELDGET returns.
	/// A caller that treats chkblok as a logic value depends on that stored type, and the compiler
	/// does not check it.
	/// </summary>
	public virtual XSharp.__Usual chkblok
	{
		get {
			return FIELDGET(new XSharp.__Usual[] { FormFieldSymbols._chkblok }); }
		set {
			FIELDPUT(new XSharp.__Usual[] { FormFieldSymbols._chkblok, value }); }
	}
	/// <summary>
	/// indurok is bound to _indurok, and a ComboBox field named oDCindurok is declared further
	/// down.
	/// </summary>
	public virtual XSharp.__Usual indurok
	{
		get {
			return FIELDGET(new XSharp.__Usual[] { FormFieldSymbols._indurok }); }
		set {
			FIELDPUT(new XSharp.__Usual[] { FormFieldSymbols._indurok, value }); }
	}
	/// <summary>
	/// Correction is bound to _korekcia. The CheckBox field oDCkorekcia, declared below, shares the
	/// symbol's stem.
	/// </summary>
	public virtual XSharp.__Usual Correction
	{
		get {
			return FIELDGET(new XSharp.__Usual[] { FormFieldSymbols._korekcia }); }
		set {
			FIELDPUT(new XSharp.__Usual[] { FormFieldSymbols._korekcia, value }); }
	}
	/// <summary>
	/// ConstantSymbol is bound to _ks, and an edit field named ConstantSymbolEdit is declared
	/// below.
	/// </summary>
	public virtual XSharp.__Usual ConstantSymbol
	{
		get {
			return FIELDGET(new XSharp.__Usual[] { FormFieldSymbols._ks }); }
		set {
			FIELDPUT(new XSharp.__Usual[] { FormFieldSymbols._ks, value }); }
	}
	/// <summary>
	/// Deferral1 to Deferral12 map index for index onto _odl1 to _odl12, so Deferral7 reads _odl7,
	/// not a symbol derived from the word Deferral.
	/// </summary>
	public virtual XSharp.__Usual Deferral1
	{
		get {
			return FIELDGET(new XSharp.__Usual[] { FormFieldSymbols._odl1 }); }
		set {
			FIELDPUT(new XSharp.__Usual[] { FormFieldSymbols._odl1, value }); }
	}
	public virtual XSharp.__Usual Deferral10
	{
		get {
			return FIELDGET(new XSharp.__Usual[] { FormFieldSymbols._odl10 }); }
		set {
			FIELDPUT(new XSharp.__Usual[] { FormFieldSymbols._odl10, value }); }
	}
	public virtual XSharp.__Usual Deferral11
	{
		get {
			return FIELDGET(new XSharp.__Usual[] { FormFieldSymbols._odl11 }); }
		set {
			FIELDPUT(new XSharp.__Usual[] { FormFieldSymbols._odl11, value }); }
	}
	public virtual XSharp.__Usual Deferral12
	{
		get {
			return FIELDGET(new XSharp.__Usual[] { FormFieldSymbols._odl12 }); }
		set {
			FIELDPUT(new XSharp.__Usual[] { FormFieldSymbols._odl12, value }); }
	}
	public virtual XSharp.__Usual Deferral2
	{
		get {
			return FIELDGET(new XSharp.__Usual[] { FormFieldSymbols._odl2 }); }
		set {
			FIELDPUT(new XSharp.__Usual[] { FormFieldSymbols._odl2, value }); }
	}
	public virtual XSharp.__Usual Deferral3
	{
		get {
			return FIELDGET(new XSharp.__Usual[] { FormFieldSymbols._odl3 }); }
		set {
			FIELDPUT(new XSharp.__Usual[] { FormFieldSymbols._odl3, value }); }
	}
	public virtual XSharp.__Usual Deferral4
	{
		get {
			return FIELDGET(new XSharp.__Usual[] { FormFieldSymbols._odl4 }); }
		set {
			FIELDPUT(new XSharp.__Usual[] { FormFieldSymbols._odl4, value }); }
	}
	public virtual XSharp.__Usual Deferral5
	{
		get {
			return FIELDGET(new XSharp.__Usual[] { FormFieldSymbols._odl5 }); }
		set {
			FIELDPUT(new XSharp.__Usual[] { FormFieldSymbols._odl5, value }); }
	}
	public virtual XSharp.__Usual Deferral6
	{
		get {
			return FIELDGET(new XSharp.__Usual[] { FormFieldSymbols._odl6 }); }
		set {
			FIELDPUT(new XSharp.__Usual[] { FormFieldSymbols._odl6, value }); }
	}
	public virtual XSharp.__Usual Deferral7
	{
		get {
			return FIELDGET(new XSharp.__Usual[] { FormFieldSymbols._odl7 }); }
		set {
			FIELDPUT(new XSharp.__Usual[] { FormFieldSymbols._odl7, value }); }
	}
	public virtual XSharp.__Usual Deferral8
	{
		get {
			return FIELDGET(new XSharp.__Usual[] { FormFieldSymbols._odl8 }); }
		set {
			FIELDPUT(new XSharp.__Usual[] { FormFieldSymbols._odl8, value }); }
	}
	public virtual XSharp.__Usual Deferral9
	{
		get {
			return FIELDGET(new XSharp.__Usual[] { FormFieldSymbols._odl9 }); }
		set {
			FIELDPUT(new XSharp.__Usual[] { FormFieldSymbols._odl9, value }); }
	}
	/// <summary>
	/// DayCount1 to DayCount12 map index for index onto _pocdni1 to _pocdni12. Edit fields with
	/// matching numbers are declared below as DayCount1Edit to DayCount12Edit.
	/// </summary>
	public virtual XSharp.__Usual DayCount1
	{
		get {
			return FIELDGET(new XSharp.__Usual[] { FormFieldSymbols._pocdni1 }); }
		set {
			FIELDPUT(new XSharp.__Usual[] { FormFieldSymbols._pocdni1, value }); }
	}
	public virtual XSharp.__Usual DayCount10
	{
		get {
			return FIELDGET(new XSharp.__Usual[] { FormFieldSymbols._pocdni10 }); }
		set {
			FIELDPUT(new XSharp.__Usual[] { FormFieldSymbols._pocdni10, value }); }
	}
	public virtual XSharp.__Usual DayCount11
	{
		get {
			return FIELDGET(new XSharp.__Usual[] { FormFieldSymbols._pocdni11 }); }
		set {
			FIELDPUT(new XSharp.__Usual[] { FormFieldSymbols._pocdni11, value }); }
	}
	public virtual XSharp.__Usual DayCount12
	{
		get {
			return FIELDGET(new XSharp.__Usual[] { FormFieldSymbols._pocdni12 }); }
		set {
			FIELDPUT(new XSharp.__Usual[] { FormFieldSymbols._pocdni12, value }); }
	}
	public virtual XSharp.__Usual DayCount2
	{
		get {
			return FIELDGET(new XSharp.__Usual[] { FormFieldSymbols._pocdni2 }); }
		set {
			FIELDPUT(new XSharp.__Usual[] { FormFieldSymbols._pocdni2, value }); }
	}
	public virtual XSharp.__Usual DayCount3
	{
		get {
			return FIELDGET(new XSharp.__Usual[] { FormFieldSymbols._pocdni3 }); }
		set {
			FIELDPUT(new XSharp.__Usual[] { FormFieldSymbols._pocdni3, value }); }
	}
	public virtual XSharp.__Usual DayCount4
	{
		get {
			return FIELDGET(new XSharp.__Usual[] { FormFieldSymbols._pocdni4 }); }
		set {
			FIELDPUT(new XSharp.__Usual[] { FormFieldSymbols._pocdni4, value }); }
	}
	public virtual XSharp.__Usual DayCount5
	{
		get {
			return FIELDGET(new XSharp.__Usual[] { FormFieldSymbols._pocdni5 }); }
		set {
			FIELDPUT(new XSharp.__Usual[] { FormFieldSymbols._pocdni5, value }); }
	}
	public virtual XSharp.__Usual DayCount6
	{
		get {
			return FIELDGET(new XSharp.__Usual[] { FormFieldSymbols._pocdni6 }); }
		set {
			FIELDPUT(new XSharp.__Usual[] { FormFieldSymbols._pocdni6, value }); }
	}
	public virtual XSharp.__Usual DayCount7
	{
		get {
			return FIELDGET(new XSharp.__Usual[] { FormFieldSymbols._pocdni7 }); }
		set {
			FIELDPUT(new XSharp.__Usual[] { FormFieldSymbols._pocdni7, value }); }
	}
	public virtual XSharp.__Usual DayCount8
	{
		get {
			return FIELDGET(new XSharp.__Usual[] { FormFieldSymbols._pocdni8 }); }
		set {
			FIELDPUT(new XSharp.__Usual[] { FormFieldSymbols._pocdni8, value }); }
	}
	public virtual XSharp.__Usual DayCount9
	{
		get {
			return FIELDGET(new XSharp.__Usual[] { FormFieldSymbols._pocdni9 }); }
		set {
			FIELDPUT(new XSharp.__Usual[] { FormFieldSymbols._pocdni9, value }); }
	}
	/// <summary>
	/// pov_rodcis keeps its symbol's own underscore, so its symbol is _pov_rodcis.
	/// </summary>
	public virtual XSharp.__Usual pov_rodcis
	{
		get {
			return FIELDGET(new XSharp.__Usual[] { FormFieldSymbols._pov_rodcis }); }
		set {
			FIELDPUT(new XSharp.__Usual[] { FormFieldSymbols._pov_rodcis, value }); }
	}
	public virtual XSharp.__Usual povurok
	{
		get {
			return FIELDGET(new XSharp.__Usual[] { FormFieldSymbols._povurok }); }
		set {
			FIELDPUT(new XSharp.__Usual[] { FormFieldSymbols._povurok, value }); }
	}
	/// <summary>
	/// PRAV is the one property here whose symbol is not an underscore-prefixed name. It uses
	/// FormFieldSymbols.ClientRight, so a search for a _prav symbol will not find its binding.
	/// </summary>
	public virtual XSharp.__Usual PRAV
	{
		get {
			return FIELDGET(new XSharp.__Usual[] { FormFieldSymbols.ClientRight }); }
		set {
			FIELDPUT(new XSharp.__Usual[] { FormFieldSymbols.ClientRight, value }); }
	}
	/// <summary>
	/// PRIEZVISKO is bound to _priezvisko. The Surname-named column, edit and label fields below
	/// are separate fields, and none of them is touched by this property.
	/// </summary>
	public virtual XSharp.__Usual PRIEZVISKO
	{
		get {
			return FIELDGET(new XSharp.__Usual[] { FormFieldSymbols._priezvisko }); }
		set {
			FIELDPUT(new XSharp.__Usual[] { FormFieldSymbols._priezvisko, value }); }
	}
	/// <summary>
	/// RODCIS and rodcis1 are bound to separate symbols, _rodcis and _rodcis1, so writing one
	/// leaves the other unchanged.
	/// </summary>
	public virtual XSharp.__Usual RODCIS
	{
		get {
			return FIELDGET(new XSharp.__Usual[] { FormFieldSymbols._rodcis }); }
		set {
			FIELDPUT(new XSharp.__Usual[] { FormFieldSymbols._rodcis, value }); }
	}
	public virtual XSharp.__Usual rodcis1
	{
		get {
			return FIELDGET(new XSharp.__Usual[] { FormFieldSymbols._rodcis1 }); }
		set {
			FIELDPUT(new XSharp.__Usual[] { FormFieldSymbols._rodcis1, value }); }
	}
	/// <summary>
	/// UPERC1 is bound to _uperc1, UPERC10 to _uperc10 and UPERC11 to _uperc11, each through its
	/// own numbered symbol.
	/// </summary>
	public virtual XSharp.__Usual UPERC1
	{
		get {
			return FIELDGET(new XSharp.__Usual[] { FormFieldSymbols._uperc1 }); }
		set {
			FIELDPUT(new XSharp.__Usual[] { FormFieldSymbols._uperc1, value }); }
	}
	public virtual XSharp.__Usual UPERC10
	{
		get {
			return FIELDGET(new XSharp.__Usual[] { FormFieldSymbols._uperc10 }); }
		set {
			FIELDPUT(new XSharp.__Usual[] { FormFieldSymbols._uperc10, value }); }
	}
	public virtual XSharp.__Usual UPERC11
	{
		get {
			return FIELDGET(new XSharp.__Usual[] { FormFieldSymbols._uperc11 }); }
		set {
			FIELDPUT(new XSharp.__Usual[] { FormFieldSymbols._uperc11, value }); }
	}

	/// <summary>
	/// The DataColumn fields are protected, so the rest of the class and any subclass can reach
	/// them. No initializer or assignment appears here, so each holds null until some code assigns
	/// it.
	/// </summary>
	protected VO.DataColumn oDBRODCIS;
	protected VO.DataColumn oDBRODCIS1;
	protected VO.DataColumn oDBPOV_RODCIS;
	protected VO.DataColumn SurnameColumn;
	protected VO.DataColumn oDBPRAV;
	protected VO.DataColumn oDBDATPREP;
	protected VO.DataColumn oDBUROKCELKOM;
	protected VO.DataColumn oDBUROKUHRADY;
	/// <summary>
	/// InterestRemainderColumn and the two euro column fields after it use descriptive names, while
	/// the other columns keep the oDB prefix. The difference is naming only, and all are ordinary
	/// protected fields of the same type.
	/// </summary>
	protected VO.DataColumn InterestRemainderColumn;
	protected VO.DataColumn oDBPOVUROK;
	protected VO.DataColumn oDBUROKULAVA;
	protected VO.DataColumn oDBEUROKCELKOM;
	protected VO.DataColumn EuroInterestPaidColumn;
	protected VO.DataColumn EuroInterestRemainderColumn;

	/// <summary>
	/// These three edit fields share names with the RODCIS, rodcis1 and pov_rodcis properties. Like
	/// the columns, they stay null until assigned.
	/// </summary>
	protected VO.SingleLineEdit oDCRODCIS;
	protected VO.SingleLineEdit oDCrodcis1;
	protected VO.SingleLineEdit oDCpov_rodcis;
	protected VO.SingleLineEdit SurnameEdit;
	protected VO.CheckBox RightsCheck;
	protected VO.SingleLineEdit ConstantSymbolEdit;
	protected VO.SingleLineEdit oDCdatprep;
	/// <summary>
	/// From here, each index from 1 to 12 has one row of six edit fields: ODL, datod, DATODL,
	/// DayCount, UPERC and UROK. They are declared in that order except in row 9.
	/// </summary>
	protected VO.SingleLineEdit oDCODL1;
	protected VO.SingleLineEdit oDCdatod1;
	protected VO.SingleLineEdit oDCDATODL1;
	protected VO.SingleLineEdit DayCount1Edit;
	protected VO.SingleLineEdit oDCUPERC1;
	protected VO.SingleLineEdit oDCUROK1;
	protected VO.SingleLineEdit oDCODL2;
	protected VO.SingleLineEdit oDCdatod2;
	protected VO.SingleLineEdit oDCDATODL2;
	protected VO.SingleLineEdit DayCount2Edit;
	protected VO.SingleLineEdit oDCUPERC2;
	protected VO.SingleLineEdit oDCUROK2;
	protected VO.SingleLineEdit oDCODL3;
	protected VO.SingleLineEdit oDCdatod3;
	protected VO.SingleLineEdit oDCDATODL3;
	protected VO.SingleLineEdit DayCount3Edit;
	protected VO.SingleLineEdit oDCUPERC3;
	protected VO.SingleLineEdit oDCUROK3;
	protected VO.SingleLineEdit oDCODL4;
	protected VO.SingleLineEdit oDCdatod4;
	protected VO.SingleLineEdit oDCDATODL4;
	protected VO.SingleLineEdit DayCount4Edit;
	protected VO.SingleLineEdit oDCUPERC4;
	protected VO.SingleLineEdit oDCUROK4;
	protected VO.SingleLineEdit oDCODL5;
	protected VO.SingleLineEdit oDCdatod5;
	protected VO.SingleLineEdit oDCDATODL5;
	protected VO.SingleLineEdit DayCount5Edit;
	protected VO.SingleLineEdit oDCUPERC5;
	protected VO.SingleLineEdit oDCUROK5;
	protected VO.SingleLineEdit oDCODL6;
	protected VO.SingleLineEdit oDCdatod6;
	protected VO.SingleLineEdit oDCDATODL6;
	protected VO.SingleLineEdit DayCount6Edit;
	protected VO.SingleLineEdit oDCUPERC6;
	protected VO.SingleLineEdit oDCUROK6;
	protected VO.SingleLineEdit oDCODL7;
	protected VO.SingleLineEdit oDCdatod7;
	protected VO.SingleLineEdit oDCDATODL7;
	protected VO.SingleLineEdit DayCount7Edit;
	protected VO.SingleLineEdit oDCUPERC7;
	protected VO.SingleLineEdit oDCUROK7;
	protected VO.SingleLineEdit oDCODL8;
	protected VO.SingleLineEdit oDCdatod8;
	protected VO.SingleLineEdit oDCDATODL8;
	protected VO.SingleLineEdit DayCount8Edit;
	protected VO.SingleLineEdit oDCUPERC8;
	protected VO.SingleLineEdit oDCUROK8;
	protected VO.SingleLineEdit oDCODL9;
	protected VO.SingleLineEdit oDCdatod9;
	protected VO.SingleLineEdit oDCDATODL9;
	protected VO.SingleLineEdit DayCount9Edit;
	/// <summary>
	/// In row 9, oDCUROK9 is declared before oDCUPERC9. None of these fields has an initializer, so
	/// declaration order changes nothing at run time.
	/// </summary>
	protected VO.SingleLineEdit oDCUROK9;
	protected VO.SingleLineEdit oDCUPERC9;
	protected VO.SingleLineEdit oDCODL10;
	protected VO.SingleLineEdit oDCdatod10;
	protected VO.SingleLineEdit oDCDATODL10;
	protected VO.SingleLineEdit DayCount10Edit;
	protected VO.SingleLineEdit oDCUPERC10;
	protected VO.SingleLineEdit oDCUROK10;
	protected VO.SingleLineEdit oDCODL11;
	protected VO.SingleLineEdit oDCdatod11;
	protected VO.SingleLineEdit oDCDATODL11;
	protected VO.SingleLineEdit DayCount11Edit;
	protected VO.SingleLineEdit oDCUPERC11;
	protected VO.SingleLineEdit oDCUROK11;
	protected VO.SingleLineEdit oDCODL12;
	protected VO.SingleLineEdit oDCdatod12;
	protected VO.SingleLineEdit oDCDATODL12;
	protected VO.SingleLineEdit DayCount12Edit;
	protected VO.SingleLineEdit oDCUPERC12;
	protected VO.SingleLineEdit oDCUROK12;
	/// <summary>
	/// oDCpovurok shares its name with the povurok property, which is bound to _povurok. The edit
	/// fields after it carry the interest totals and the storno date by name.
	/// </summary>
	protected VO.SingleLineEdit oDCpovurok;
	protected VO.SingleLineEdit oDCurokulava;
	protected VO.SingleLineEdit oDCurokdatstorno;
	protected VO.SingleLineEdit oDCurokcelkom;
	protected VO.SingleLineEdit oDCurokuhrady;
	protected VO.SingleLineEdit InterestRemainderEdit;
	/// <summary>
	/// The FixedText fields are static labels. Their numbered suffixes do not follow the edit rows,
	/// so match a label to its control by its use, not by its number.
	/// </summary>
	protected VO.FixedText oDCFixedText21;
	protected VO.FixedText oDCFixedText22;
	protected VO.CheckBox oDCkorekcia;
	protected VO.FixedText oDCFixedText30;
	protected VO.FixedText oDCFixedText31;
	protected VO.FixedText oDCFixedText32;
	protected VO.FixedText oDCFixedText33;
	protected VO.GroupBox oDCGroupBox3;
	protected VO.GroupBox oDCGroupBox1;
	protected VO.FixedText oDCSC_RODCIS;
	protected VO.FixedText SurnameLabel;
	protected VO.FixedText oDCFixedText34;
	/// <summary>
	/// Push buttons use either the oCC prefix or a plain name such as CoefficientButton. The prefix
	/// carries no behaviour, since every button is an ordinary protected PushButton field.
	/// </summary>
	protected VO.PushButton oCCbtnurokstorno;
	protected VO.FixedText SurnameLabel1;
	protected VO.FixedText oDCFixedText10;
	protected VO.FixedText oDCFixedText12;
	protected VO.CheckBox oDCchkblok;
	protected VO.PushButton CoefficientButton;
	/// <summary>
	/// The three euro edit fields share names with eurokcelkom, EuroInterestPaid and
	/// EuroInterestRemainder. Their labels and the GroupBox oDCboxEur are declared next to them.
	/// </summary>
	protected VO.SingleLineEdit oDCeurokcelkom;
	protected VO.SingleLineEdit oDCeurokuhrady;
	protected VO.SingleLineEdit EuroInterestRemainderEdit;
	protected VO.FixedText oDCtxteurokcelkom;
	protected VO.FixedText oDCtxteUrokZvysok;
	protected VO.FixedText oDCtxteurokUhrady;
	protected VO.GroupBox oDCboxEur;
	protected VO.FixedText SurnameLabel2;
	protected VO.ComboBox oDCindurok;
	protected VO.PushButton EcbRateButton;
	protected VO.PushButton oCCbtnSplatky;
	/// <summary>
	/// oDCciskon and its label oDCtxtCiskon share their name with the ciskon property, which is
	/// bound to _ciskon.
	/// </summary>
	protected VO.SingleLineEdit oDCciskon;
	protected VO.FixedText oDCtxtCiskon;
	/// <summary>
	/// BolaZmena is a plain bool, so it starts false for each new window and stays false until code
	/// sets it.
	/// </summary>
	protected bool BolaZmena;
	/// <summary>
	/// oAktBrowser is typed object, so any member access through it needs a cast or late binding,
	/// and the compiler checks nothing about what it holds.
	/// </summary>
	protected object oAktBrowser;
	/// <summary>
	/// P_InsertTimestamp is the one public field and starts as null. Code outside the class can
	/// read or overwrite it directly, and writing it does not go through FIELDPUT.
	/// </summary>
	public string P_InsertTimestamp;

	/// <summary>
	/// RateCoefficient is an X# __Float struct, so it always holds a value and is never null. It is
	/// not a form field, so FIELDGET and FIELDPUT neither read nor write it.
	/// </summary>
	protected XSharp.__Float RateCoefficient;
}
