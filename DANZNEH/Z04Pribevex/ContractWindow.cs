#pragma warning disable 1591

public partial class ContractWindow : VO.DataWindow {
		/// <summary>
		/// These data-column objects are separate references from the edit controls below, even
		/// where they share a stem: SurnameColumn and SurnameEdit, PayTaxColumn and PayTaxEdit, and
		/// on the next line SettledTaxColumn and SettledTaxEdit, and oDBMENO_NAJ and oDCmeno_naj.
		/// Replacing one field leaves its namesake unchanged.
		/// </summary>
		protected VO.DataColumn oDBRODCIS, SurnameColumn, EvidenceNumberColumn, oDBPOV_UCEL, oDBPLATNDO, PayTaxColumn;
		protected VO.DataColumn SettledTaxColumn, oDBSPOLU, NoteColumn, oDBMENO_NAJ;
		/// <summary>
		/// oDCRODCIS and oDCRODCIS1 are two distinct edits with the same stem. oDCPLATNOD here and
		/// oDCPLATNDO on the next line are paired the same way the PLATNOD and PLATNDO properties
		/// are paired below.
		/// </summary>
		protected VO.SingleLineEdit oDCRODCIS, oDCRODCIS1, SurnameEdit, VariableSymbolEdit, ConstantSymbolEdit, oDCPLATNOD;
		/// <summary>
		/// The twelve numbered slots start here. Each slot n has RentAmountEditn,
		/// ServicesAmountEditn and oDCmesiacn, and n runs from 1 to 12 across this line and the
		/// next five. The numbers line up with the twelve najom and twelve mesiac properties, so
		/// adding or dropping a slot means changing all three edits and both properties together.
		/// </summary>
		protected VO.SingleLineEdit oDCPLATNDO, EvidenceNumberEdit, RentAmountEdit1, ServicesAmountEdit1, oDCmesiac1, RentAmountEdit2, ServicesAmountEdit2, oDCmesiac2;
		protected VO.SingleLineEdit RentAmountEdit3, ServicesAmountEdit3, oDCmesiac3, RentAmountEdit4, ServicesAmountEdit4, oDCmesiac4;
		protected VO.SingleLineEdit RentAmountEdit5, ServicesAmountEdit5, oDCmesiac5, RentAmountEdit6, ServicesAmountEdit6, oDCmesiac6;
		protected VO.SingleLineEdit RentAmountEdit7, ServicesAmountEdit7, oDCmesiac7, RentAmountEdit8, ServicesAmountEdit8, oDCmesiac8;
		protected VO.SingleLineEdit RentAmountEdit9, ServicesAmountEdit9, oDCmesiac9, RentAmountEdit10, ServicesAmountEdit10, oDCmesiac10, RentAmountEdit11, ServicesAmountEdit11, oDCmesiac11;
		protected VO.SingleLineEdit RentAmountEdit12, ServicesAmountEdit12, oDCmesiac12, PayTaxEdit, NoteEdit, SettledTaxEdit;
		/// <summary>
		/// These are two row groups, each with an unsuffixed first row followed by suffixes 1 to 4,
		/// giving five rows. The first group uses oDCmeno_naj, oDCdatnar_n and TenantNoteEdit. The
		/// second uses oDCmeno_byt, oDCdatnar_b, FlatOccupantRelationEdit and FlatOccupantNoteEdit.
		/// Row k therefore carries suffix k-1, with row 1 having no suffix.
		/// </summary>
		protected VO.SingleLineEdit oDCmeno_naj, oDCdatnar_n, TenantNoteEdit, oDCmeno_naj1, oDCdatnar_n1, TenantNoteEdit1, oDCmeno_naj2, oDCdatnar_n2, TenantNoteEdit2, oDCmeno_naj3, oDCdatnar_n3, TenantNoteEdit3, oDCmeno_naj4, oDCdatnar_n4, TenantNoteEdit4
		, oDCmeno_byt, oDCdatnar_b, FlatOccupantRelationEdit, FlatOccupantNoteEdit, oDCmeno_byt1, oDCdatnar_b1, FlatOccupantRelationEdit1, FlatOccupantNoteEdit1, oDCmeno_byt2, oDCdatnar_b2, FlatOccupantRelationEdit2, FlatOccupantNoteEdit2
		,oDCmeno_byt3, oDCdatnar_b3, FlatOccupantRelationEdit3, FlatOccupantNoteEdit3, oDCmeno_byt4, oDCdatnar_b4, FlatOccupantRelationEdit4, FlatOccupantNoteEdit4;
		/// <summary>
		/// oDCespolu and oDCspolu are separate controls, and so are oDCulava and oDCulava_perc,
		/// even though their names differ by a single letter or suffix.
		/// </summary>
		protected VO.SingleLineEdit ValidToEdit, oDCAKTOD, AccountEvcEdit, oDCespolu, EuroSettledTaxEdit, EuroPayTaxEdit, oDCulava_perc, oDCulava
		, IncreasedTaxEdit, oDCpokuty, SettledPenaltiesEdit, IncreasedPenaltiesEdit, oDCspolu;
		/// <summary>
		/// oDCprav and CorrectionCheck are independent check boxes. The Correction property below
		/// goes through the _korekcia symbol, not through either of these control fields.
		/// </summary>
		protected VO.CheckBox oDCprav, CorrectionCheck;
		/// <summary>
		/// oDCpov_ucel shares its stem with the oDBPOV_UCEL column above, but the two are different
		/// objects.
		/// </summary>
		protected VO.ComboBox oDCpov_ucel, oDCpredmet;
		/// <summary>
		/// This declaration holds only the button references and attaches no handlers to them.
		/// </summary>
		protected VO.PushButton oCCbtnPlatbyNajSipo, oCCbtnPlatbySluSipo, oCCbtnPlatbySluBanka, oCCbtnPlatbyNajBanka
		, CreatePaymentButton, oCCbtnExport;
		/// <summary>
		/// The FixedText numbers have gaps and are out of order, so these labels cannot be reached
		/// by looping over a numeric range.
		/// </summary>
		protected VO.FixedText oDCFixedText26, CompanyNameLabel, oDCSC_RODCIS1, oDCFixedText27, oDCFixedText33, oDCFixedText34
		, AccountEvcLabel, oDCFixedText40, oDCFixedText41, oDCFixedText49, oDCFixedText15, oDCFixedText16, oDCFixedText17, oDCtxteur, oDCFixedText35, oDCFixedText36, oDCFixedText39;
		protected VO.GroupBox oDCGroupBox16, oDCGroupBox6, oDCGroupBox10, oDCGroupBox7, oDCGroupBox8, oDCGroupBox9, oDCGroupBox11;
		/// <summary>
		/// Because oAktBrowser is typed as object, any reference fits, and callers must cast it
		/// before using any member. It starts as null.
		/// </summary>
		protected object oAktBrowser;
		/// <summary>
		/// BolaZmena starts as false, the bool default, until some code sets it.
		/// </summary>
		protected bool BolaZmena;
	/// <summary>
	/// ValidTo maps to the _aktdo symbol, while AKTOD next to it maps to _aktod. The symbol, not
	/// the property name, decides the field: ValidTo = x calls FIELDPUT(FormSymbols._aktdo, x), and
	/// a later read of ValidTo returns FIELDGET(FormSymbols._aktdo).
	/// </summary>
	public virtual XSharp.__Usual ValidTo { get { return FIELDGET(FormSymbols._aktdo); } set { FIELDPUT(FormSymbols._aktdo, value); } }
	public virtual XSharp.__Usual AKTOD { get { return FIELDGET(FormSymbols._aktod); } set { FIELDPUT(FormSymbols._aktod, value); } }
	/// <summary>
	/// datnar_b through datnar_b4 use the symbols _datnar_b through _datnar_b4, one per suffix. The
	/// datnar_byt set that follows uses its own symbols, so in this code writing datnar_b3 does not
	/// touch datnar_byt3.
	/// </summary>
	public virtual XSharp.__Usual datnar_b { get { return FIELDGET(FormSymbols._datnar_b); } set { FIELDPUT(FormSymbols._datnar_b, value); } }
	public virtual XSharp.__Usual datnar_b1 { get { return FIELDGET(FormSymbols._datnar_b1); } set { FIELDPUT(FormSymbols._datnar_b1, value); } }
	public virtual XSharp.__Usual datnar_b2 { get { return FIELDGET(FormSymbols._datnar_b2); } set { FIELDPUT(FormSymbols._datnar_b2, value); } }
	public virtual XSharp.__Usual datnar_b3 { get { return FIELDGET(FormSymbols._datnar_b3); } set { FIELDPUT(FormSymbols._datnar_b3, value); } }
	public virtual XSharp.__Usual datnar_b4 { get { return FIELDGET(FormSymbols._datnar_b4); } set { FIELDPUT(FormSymbols._datnar_b4, value); } }
	public virtual XSharp.__Usual datnar_byt { get { return FIELDGET(FormSymbols._datnar_byt); } set { FIELDPUT(FormSymbols._datnar_byt, value); } }
	public virtual XSharp.__Usual datnar_byt1 { get { return FIELDGET(FormSymbols._datnar_byt1); } set { FIELDPUT(FormSymbols._datnar_byt1, value); } }
	public virtual XSharp.__Usual datnar_byt2 { get { return FIELDGET(FormSymbols._datnar_byt2); } set { FIELDPUT(FormSymbols._datnar_byt2, value); } }
	public virtual XSharp.__Usual datnar_byt3 { get { return FIELDGET(FormSymbols._datnar_byt3); } set { FIELDPUT(FormSymbols._datnar_byt3, value); } }
	/// <summary>
	/// The datnar_n set and the datnar_naj set below are likewise keyed to different symbols from
	/// each other.
	/// </summary>
	public virtual XSharp.__Usual datnar_n { get { return FIELDGET(FormSymbols._datnar_n); } set { FIELDPUT(FormSymbols._datnar_n, value); } }
	public virtual XSharp.__Usual datnar_n1 { get { return FIELDGET(FormSymbols._datnar_n1); } set { FIELDPUT(FormSymbols._datnar_n1, value); } }
	public virtual XSharp.__Usual datnar_n2 { get { return FIELDGET(FormSymbols._datnar_n2); } set { FIELDPUT(FormSymbols._datnar_n2, value); } }
	public virtual XSharp.__Usual datnar_n3 { get { return FIELDGET(FormSymbols._datnar_n3); } set { FIELDPUT(FormSymbols._datnar_n3, value); } }
	public virtual XSharp.__Usual datnar_n4 { get { return FIELDGET(FormSymbols._datnar_n4); } set { FIELDPUT(FormSymbols._datnar_n4, value); } }
	public virtual XSharp.__Usual datnar_naj { get { return FIELDGET(FormSymbols._datnar_naj); } set { FIELDPUT(FormSymbols._datnar_naj, value); } }
	public virtual XSharp.__Usual datnar_naj2 { get { return FIELDGET(FormSymbols._datnar_naj2); } set { FIELDPUT(FormSymbols._datnar_naj2, value); } }
	public virtual XSharp.__Usual datnar_naj3 { get { return FIELDGET(FormSymbols._datnar_naj3); } set { FIELDPUT(FormSymbols._datnar_naj3, value); } }
	public virtual XSharp.__Usual datnar_naj4 { get { return FIELDGET(FormSymbols._datnar_naj4); } set { FIELDPUT(FormSymbols._datnar_naj4, value); } }
	/// <summary>
	/// EuroPayTax reads and writes _ep_dan, not a symbol spelled like its name. The same holds for
	/// EuroSettledTax (_euhrp_dan), EvidenceNumber (_evc), Correction (_korekcia), ConstantSymbol
	/// (_ks) and PayTax (_p_dan). When tracing these values, search by symbol rather than by
	/// property name.
	/// </summary>
	public virtual XSharp.__Usual EuroPayTax { get { return FIELDGET(FormSymbols._ep_dan); } set { FIELDPUT(FormSymbols._ep_dan, value); } }
	/// <summary>
	/// espolu goes through _espolu. It has no link in this code to the oDCespolu edit beyond the
	/// shared stem.
	/// </summary>
	public virtual XSharp.__Usual espolu { get { return FIELDGET(FormSymbols._espolu); } set { FIELDPUT(FormSymbols._espolu, value); } }
	public virtual XSharp.__Usual EuroSettledTax { get { return FIELDGET(FormSymbols._euhrp_dan); } set { FIELDPUT(FormSymbols._euhrp_dan, value); } }
	public virtual XSharp.__Usual EvidenceNumber { get { return FIELDGET(FormSymbols._evc); } set { FIELDPUT(FormSymbols._evc, value); } }
	public virtual XSharp.__Usual Correction { get { return FIELDGET(FormSymbols._korekcia); } set { FIELDPUT(FormSymbols._korekcia, value); } }
	public virtual XSharp.__Usual ConstantSymbol { get { return FIELDGET(FormSymbols._ks); } set { FIELDPUT(FormSymbols._ks, value); } }
	/// <summary>
	/// meno_byt through meno_byt4 and meno_naj through meno_naj4 each cover five suffixes, with the
	/// unsuffixed one first. They line up with the five rows of oDCmeno_byt and oDCmeno_naj edits.
	/// </summary>
	public virtual XSharp.__Usual meno_byt { get { return FIELDGET(FormSymbols._meno_byt); } set { FIELDPUT(FormSymbols._meno_byt, value); } }
	public virtual XSharp.__Usual meno_byt1 { get { return FIELDGET(FormSymbols._meno_byt1); } set { FIELDPUT(FormSymbols._meno_byt1, value); } }
	public virtual XSharp.__Usual meno_byt2 { get { return FIELDGET(FormSymbols._meno_byt2); } set { FIELDPUT(FormSymbols._meno_byt2, value); } }
	public virtual XSharp.__Usual meno_byt3 { get { return FIELDGET(FormSymbols._meno_byt3); } set { FIELDPUT(FormSymbols._meno_byt3, value); } }
	public virtual XSharp.__Usual meno_byt4 { get { return FIELDGET(FormSymbols._meno_byt4); } set { FIELDPUT(FormSymbols._meno_byt4, value); } }
	public virtual XSharp.__Usual meno_naj { get { return FIELDGET(FormSymbols._meno_naj); } set { FIELDPUT(FormSymbols._meno_naj, value); } }
	public virtual XSharp.__Usual meno_naj1 { get { return FIELDGET(FormSymbols._meno_naj1); } set { FIELDPUT(FormSymbols._meno_naj1, value); } }
	public virtual XSharp.__Usual meno_naj2 { get { return FIELDGET(FormSymbols._meno_naj2); } set { FIELDPUT(FormSymbols._meno_naj2, value); } }
	public virtual XSharp.__Usual meno_naj3 { get { return FIELDGET(FormSymbols._meno_naj3); } set { FIELDPUT(FormSymbols._meno_naj3, value); } }
	public virtual XSharp.__Usual meno_naj4 { get { return FIELDGET(FormSymbols._meno_naj4); } set { FIELDPUT(FormSymbols._meno_naj4, value); } }
	/// <summary>
	/// The mesiac properties appear in text order (1, 10, 11, 12, 2, …) rather than numeric order.
	/// Each still uses only the symbol with its own number, so mesiac10 reads _mesiac10.
	/// </summary>
	public virtual XSharp.__Usual mesiac1 { get { return FIELDGET(FormSymbols._mesiac1); } set { FIELDPUT(FormSymbols._mesiac1, value); } }
	public virtual XSharp.__Usual mesiac10 { get { return FIELDGET(FormSymbols._mesiac10); } set { FIELDPUT(FormSymbols._mesiac10, value); } }
	public virtual XSharp.__Usual mesiac11 { get { return FIELDGET(FormSymbols._mesiac11); } set { FIELDPUT(FormSymbols._mesiac11, value); } }
	public virtual XSharp.__Usual mesiac12 { get { return FIELDGET(FormSymbols._mesiac12); } set { FIELDPUT(FormSymbols._mesiac12, value); } }
	public virtual XSharp.__Usual mesiac2 { get { return FIELDGET(FormSymbols._mesiac2); } set { FIELDPUT(FormSymbols._mesiac2, value); } }
	public virtual XSharp.__Usual mesiac3 { get { return FIELDGET(FormSymbols._mesiac3); } set { FIELDPUT(FormSymbols._mesiac3, value); } }
	public virtual XSharp.__Usual mesiac4 { get { return FIELDGET(FormSymbols._mesiac4); } set { FIELDPUT(FormSymbols._mesiac4, value); } }
	public virtual XSharp.__Usual mesiac5 { get { return FIELDGET(FormSymbols._mesiac5); } set { FIELDPUT(FormSymbols._mesiac5, value); } }
	public virtual XSharp.__Usual mesiac6 { get { return FIELDGET(FormSymbols._mesiac6); } set { FIELDPUT(FormSymbols._mesiac6, value); } }
	public virtual XSharp.__Usual mesiac7 { get { return FIELDGET(FormSymbols._mesiac7); } set { FIELDPUT(FormSymbols._mesiac7, value); } }
	public virtual XSharp.__Usual mesiac8 { get { return FIELDGET(FormSymbols._mesiac8); } set { FIELDPUT(FormSymbols._mesiac8, value); } }
	public virtual XSharp.__Usual mesiac9 { get { return FIELDGET(FormSymbols._mesiac9); } set { FIELDPUT(FormSymbols._mesiac9, value); } }
	/// <summary>
	/// The najom properties follow the same text order and the same rule: najom n uses _najom n and
	/// nothing else.
	/// </summary>
	public virtual XSharp.__Usual najom1 { get { return FIELDGET(FormSymbols._najom1); } set { FIELDPUT(FormSymbols._najom1, value); } }
	public virtual XSharp.__Usual najom10 { get { return FIELDGET(FormSymbols._najom10); } set { FIELDPUT(FormSymbols._najom10, value); } }
	public virtual XSharp.__Usual najom11 { get { return FIELDGET(FormSymbols._najom11); } set { FIELDPUT(FormSymbols._najom11, value); } }
	public virtual XSharp.__Usual najom12 { get { return FIELDGET(FormSymbols._najom12); } set { FIELDPUT(FormSymbols._najom12, value); } }
	public virtual XSharp.__Usual najom2 { get { return FIELDGET(FormSymbols._najom2); } set { FIELDPUT(FormSymbols._najom2, value); } }
	public virtual XSharp.__Usual najom3 { get { return FIELDGET(FormSymbols._najom3); } set { FIELDPUT(FormSymbols._najom3, value); } }
	public virtual XSharp.__Usual najom4 { get { return FIELDGET(FormSymbols._najom4); } set { FIELDPUT(FormSymbols._najom4, value); } }
	public virtual XSharp.__Usual najom5 { get { return FIELDGET(FormSymbols._najom5); } set { FIELDPUT(FormSymbols._najom5, value); } }
	public virtual XSharp.__Usual najom6 { get { return FIELDGET(FormSymbols._najom6); } set { FIELDPUT(FormSymbols._najom6, value); } }
	public virtual XSharp.__Usual najom7 { get { return FIELDGET(FormSymbols._najom7); } set { FIELDPUT(FormSymbols._najom7, value); } }
	public virtual XSharp.__Usual najom8 { get { return FIELDGET(FormSymbols._najom8); } set { FIELDPUT(FormSymbols._najom8, value); } }
	public virtual XSharp.__Usual najom9 { get { return FIELDGET(FormSymbols._najom9); } set { FIELDPUT(FormSymbols._najom9, value); } }
	public virtual XSharp.__Usual PayTax { get { return FIELDGET(FormSymbols._p_dan); } set { FIELDPUT(FormSymbols._p_dan, value); } }
	/// <summary>
	/// PLATNDO and PLATNOD differ only in their middle letters and map to _platndo and _platnod.
	/// Swapping their symbols would silently exchange the two values.
	/// </summary>
	public virtual XSharp.__Usual PLATNDO { get { return FIELDGET(FormSymbols._platndo); } set { FIELDPUT(FormSymbols._platndo, value); } }
	public virtual XSharp.__Usual PLATNOD { get { return FIELDGET(FormSymbols._platnod); } set { FIELDPUT(FormSymbols._platnod, value); } }
	/// <summary>
	/// pokuty maps to _pokuty. Like every property here it is virtual, so a derived class can
	/// override its getter or setter. Code that goes through the property sees that override, while
	/// a direct FIELDGET on the symbol does not.
	/// </summary>
	public virtual XSharp.__Usual pokuty { get { return FIELDGET(FormSymbols._pokuty); } set { FIELDPUT(FormSymbols._pokuty, value); } }

}

#pragma warning restore 1591
