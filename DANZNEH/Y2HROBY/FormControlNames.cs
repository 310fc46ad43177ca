/// <summary>
/// Holds a fixed set of XSharp.__Symbol values, each built once from an uppercase name string and
/// kept in a static readonly field, so other code can reuse the same symbol object instead of
/// creating a new one. The class has only these fields and no methods. Each field is set by its own
/// initializer when the type is initialized, and no initializer reads another field. The string
/// passed to the constructor is the symbol's name. Some field names are that string in lowercase
/// with a leading underscore, and others are English-style names that differ from it, so code
/// matching a name must go by the string, not the field name.
/// </summary>
internal static class FormControlNames {
  /// <summary>
  /// YearLabel wraps "A_ROK", and the two spellings differ, so a text search for the string will
  /// not turn up this member's name. Renaming the field leaves the symbol unchanged, while editing
  /// the string changes the name it carries.
  /// </summary>
  internal static readonly XSharp.__Symbol YearLabel = new XSharp.__Symbol("A_ROK");
  internal static readonly XSharp.__Symbol _c_hrobu = new XSharp.__Symbol("C_HROBU");
  internal static readonly XSharp.__Symbol _cintorin = new XSharp.__Symbol("CINTORIN");
  /// <summary>
  /// DATNAR1 to DATNAR6 run from 1 to 6, as do DATZOSN, STRANA, PRIEZV, MENO and RODENA below. This
  /// class has no way to build such names from a number, so extending a run means adding another
  /// field.
  /// </summary>
  internal static readonly XSharp.__Symbol _datnar1 = new XSharp.__Symbol("DATNAR1");
  internal static readonly XSharp.__Symbol _datnar2 = new XSharp.__Symbol("DATNAR2");
  internal static readonly XSharp.__Symbol _datnar3 = new XSharp.__Symbol("DATNAR3");
  internal static readonly XSharp.__Symbol _datnar4 = new XSharp.__Symbol("DATNAR4");
  internal static readonly XSharp.__Symbol _datnar5 = new XSharp.__Symbol("DATNAR5");
  internal static readonly XSharp.__Symbol _datnar6 = new XSharp.__Symbol("DATNAR6");
  internal static readonly XSharp.__Symbol _datsplat = new XSharp.__Symbol("DATSPLAT");
  internal static readonly XSharp.__Symbol _datumdo = new XSharp.__Symbol("DATUMDO");
  internal static readonly XSharp.__Symbol _datumod = new XSharp.__Symbol("DATUMOD");
  internal static readonly XSharp.__Symbol _datvyst = new XSharp.__Symbol("DATVYST");
  internal static readonly XSharp.__Symbol _datzosn1 = new XSharp.__Symbol("DATZOSN1");
  internal static readonly XSharp.__Symbol _datzosn2 = new XSharp.__Symbol("DATZOSN2");
  internal static readonly XSharp.__Symbol _datzosn3 = new XSharp.__Symbol("DATZOSN3");
  internal static readonly XSharp.__Symbol _datzosn4 = new XSharp.__Symbol("DATZOSN4");
  internal static readonly XSharp.__Symbol _datzosn5 = new XSharp.__Symbol("DATZOSN5");
  internal static readonly XSharp.__Symbol _datzosn6 = new XSharp.__Symbol("DATZOSN6");
  /// <summary>
  /// ScRate, ScFromDate1, ScToDate1 and ScNote carry SC_-prefixed strings, as do _sc_rodcis1 to
  /// _sc_rodcis3 and _sc_saldo1 further down. Only these four have English-style field names.
  /// </summary>
  internal static readonly XSharp.__Symbol ScRate = new XSharp.__Symbol("SC_SADZBA");
  internal static readonly XSharp.__Symbol ScFromDate1 = new XSharp.__Symbol("SC_OD1");
  internal static readonly XSharp.__Symbol ScToDate1 = new XSharp.__Symbol("SC_DO1");
  internal static readonly XSharp.__Symbol ScNote = new XSharp.__Symbol("SC_POZN");
  /// <summary>
  /// _rodcis ("RODCIS") and _rodcis1 ("RODCIS1") are different strings, so they are two separate
  /// symbols.
  /// </summary>
  internal static readonly XSharp.__Symbol _rodcis = new XSharp.__Symbol("RODCIS");
  internal static readonly XSharp.__Symbol _rodcis1 = new XSharp.__Symbol("RODCIS1");
  internal static readonly XSharp.__Symbol _prav = new XSharp.__Symbol("PRAV");
  internal static readonly XSharp.__Symbol _priezvisko = new XSharp.__Symbol("PRIEZVISKO");
  /// <summary>
  /// ConstantSymbol wraps "KS". The field name is not derived from the string.
  /// </summary>
  internal static readonly XSharp.__Symbol ConstantSymbol = new XSharp.__Symbol("KS");
  internal static readonly XSharp.__Symbol _strana = new XSharp.__Symbol("STRANA");
  /// <summary>
  /// Area ("ROZLOHA") and AreaText ("TXTROZLOHA") are two distinct symbols despite their paired
  /// field names.
  /// </summary>
  internal static readonly XSharp.__Symbol Area = new XSharp.__Symbol("ROZLOHA");
  internal static readonly XSharp.__Symbol _jedcena = new XSharp.__Symbol("JEDCENA");
  /// <summary>
  /// TaxPayment wraps "P_DAN" and TaxCharge wraps "UHRP_DAN". Their strings differ, so the two must
  /// not be swapped when matching by name.
  /// </summary>
  internal static readonly XSharp.__Symbol TaxPayment = new XSharp.__Symbol("P_DAN");
  internal static readonly XSharp.__Symbol TaxCharge = new XSharp.__Symbol("UHRP_DAN");
  internal static readonly XSharp.__Symbol _spolu = new XSharp.__Symbol("SPOLU");
  internal static readonly XSharp.__Symbol Note = new XSharp.__Symbol("POZN");
  /// <summary>
  /// GROUPBOX fields appear in the order 1, 2, 4, then 3 after MENO1, then 5, 6 and 7. Declaration
  /// order changes no value here, since each initializer stands alone.
  /// </summary>
  internal static readonly XSharp.__Symbol _groupbox1 = new XSharp.__Symbol("GROUPBOX1");
  internal static readonly XSharp.__Symbol _groupbox2 = new XSharp.__Symbol("GROUPBOX2");
  internal static readonly XSharp.__Symbol _groupbox4 = new XSharp.__Symbol("GROUPBOX4");
  /// <summary>
  /// FIXEDTEXT numbers here run from 9 to 14, plus 27 further down. No other FIXEDTEXT symbols
  /// exist in this class.
  /// </summary>
  internal static readonly XSharp.__Symbol _fixedtext9 = new XSharp.__Symbol("FIXEDTEXT9");
  internal static readonly XSharp.__Symbol _fixedtext10 = new XSharp.__Symbol("FIXEDTEXT10");
  internal static readonly XSharp.__Symbol _fixedtext11 = new XSharp.__Symbol("FIXEDTEXT11");
  internal static readonly XSharp.__Symbol _fixedtext12 = new XSharp.__Symbol("FIXEDTEXT12");
  internal static readonly XSharp.__Symbol _fixedtext13 = new XSharp.__Symbol("FIXEDTEXT13");
  internal static readonly XSharp.__Symbol _fixedtext14 = new XSharp.__Symbol("FIXEDTEXT14");
  internal static readonly XSharp.__Symbol _strana1 = new XSharp.__Symbol("STRANA1");
  /// <summary>
  /// SurnameInput1 to SurnameInput6 wrap PRIEZV1 to PRIEZV6, while the neighbouring MENO and RODENA
  /// fields keep underscore names.
  /// </summary>
  internal static readonly XSharp.__Symbol SurnameInput1 = new XSharp.__Symbol("PRIEZV1");
  internal static readonly XSharp.__Symbol _meno1 = new XSharp.__Symbol("MENO1");
  internal static readonly XSharp.__Symbol _rodena1 = new XSharp.__Symbol("RODENA1");
  internal static readonly XSharp.__Symbol _groupbox3 = new XSharp.__Symbol("GROUPBOX3");
  internal static readonly XSharp.__Symbol _strana2 = new XSharp.__Symbol("STRANA2");
  internal static readonly XSharp.__Symbol SurnameInput2 = new XSharp.__Symbol("PRIEZV2");
  internal static readonly XSharp.__Symbol _meno2 = new XSharp.__Symbol("MENO2");
  internal static readonly XSharp.__Symbol _rodena2 = new XSharp.__Symbol("RODENA2");
  internal static readonly XSharp.__Symbol _strana3 = new XSharp.__Symbol("STRANA3");
  internal static readonly XSharp.__Symbol SurnameInput3 = new XSharp.__Symbol("PRIEZV3");
  internal static readonly XSharp.__Symbol _meno3 = new XSharp.__Symbol("MENO3");
  internal static readonly XSharp.__Symbol _rodena3 = new XSharp.__Symbol("RODENA3");
  internal static readonly XSharp.__Symbol _strana4 = new XSharp.__Symbol("STRANA4");
  internal static readonly XSharp.__Symbol SurnameInput4 = new XSharp.__Symbol("PRIEZV4");
  internal static readonly XSharp.__Symbol _meno4 = new XSharp.__Symbol("MENO4");
  internal static readonly XSharp.__Symbol _rodena4 = new XSharp.__Symbol("RODENA4");
  internal static readonly XSharp.__Symbol _strana5 = new XSharp.__Symbol("STRANA5");
  internal static readonly XSharp.__Symbol SurnameInput5 = new XSharp.__Symbol("PRIEZV5");
  internal static readonly XSharp.__Symbol _meno5 = new XSharp.__Symbol("MENO5");
  internal static readonly XSharp.__Symbol _rodena5 = new XSharp.__Symbol("RODENA5");
  internal static readonly XSharp.__Symbol _strana6 = new XSharp.__Symbol("STRANA6");
  internal static readonly XSharp.__Symbol SurnameInput6 = new XSharp.__Symbol("PRIEZV6");
  internal static readonly XSharp.__Symbol _meno6 = new XSharp.__Symbol("MENO6");
  internal static readonly XSharp.__Symbol _rodena6 = new XSharp.__Symbol("RODENA6");
  /// <summary>
  /// _sc_rodcis2 comes before _sc_rodcis1, and _sc_rodcis3 follows GROUPBOX5. Each field still
  /// wraps the string its own name shows.
  /// </summary>
  internal static readonly XSharp.__Symbol _sc_rodcis2 = new XSharp.__Symbol("SC_RODCIS2");
  internal static readonly XSharp.__Symbol _sc_rodcis1 = new XSharp.__Symbol("SC_RODCIS1");
  internal static readonly XSharp.__Symbol _groupbox5 = new XSharp.__Symbol("GROUPBOX5");
  internal static readonly XSharp.__Symbol _sc_rodcis3 = new XSharp.__Symbol("SC_RODCIS3");
  internal static readonly XSharp.__Symbol _sc_saldo1 = new XSharp.__Symbol("SC_SALDO1");
  /// <summary>
  /// Remainder wraps "ZVYSPOK" and RemainderTax wraps "ZVYSP_DAN". The two strings share a stem but
  /// are separate symbols.
  /// </summary>
  internal static readonly XSharp.__Symbol Remainder = new XSharp.__Symbol("ZVYSPOK");
  internal static readonly XSharp.__Symbol RemainderTax = new XSharp.__Symbol("ZVYSP_DAN");
  internal static readonly XSharp.__Symbol _fixedtext27 = new XSharp.__Symbol("FIXEDTEXT27");
  /// <summary>
  /// PaymentSum wraps "UHRPOK", which is not the same string as TaxCharge's "UHRP_DAN".
  /// </summary>
  internal static readonly XSharp.__Symbol PaymentSum = new XSharp.__Symbol("UHRPOK");
  internal static readonly XSharp.__Symbol _pokuty = new XSharp.__Symbol("POKUTY");
  internal static readonly XSharp.__Symbol _celkom = new XSharp.__Symbol("CELKOM");
  internal static readonly XSharp.__Symbol _groupbox6 = new XSharp.__Symbol("GROUPBOX6");
  internal static readonly XSharp.__Symbol _groupbox7 = new XSharp.__Symbol("GROUPBOX7");
  internal static readonly XSharp.__Symbol _spec_hrobu = new XSharp.__Symbol("SPEC_HROBU");
  internal static readonly XSharp.__Symbol _txtstrana = new XSharp.__Symbol("TXTSTRANA");
  internal static readonly XSharp.__Symbol AreaText = new XSharp.__Symbol("TXTROZLOHA");
  internal static readonly XSharp.__Symbol _w_hroby = new XSharp.__Symbol("W_HROBY");
  internal static readonly XSharp.__Symbol _formview = new XSharp.__Symbol("FORMVIEW");
  internal static readonly XSharp.__Symbol _pocetviet = new XSharp.__Symbol("POCETVIET");
  internal static readonly XSharp.__Symbol _browseview = new XSharp.__Symbol("BROWSEVIEW");
  /// <summary>
  /// Timestamp wraps "TMST". New fields can go anywhere in the class, since nothing here depends on
  /// field order.
  /// </summary>
  internal static readonly XSharp.__Symbol Timestamp = new XSharp.__Symbol("TMST");
}
