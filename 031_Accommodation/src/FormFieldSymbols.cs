/// <summary>
/// Holds one shared symbol per field or control name, so forms and browse lists look fields up by
/// these cached instances rather than building a new symbol from a string at each use. Each value
/// is created once, when the class is first used, and is read-only afterwards.
/// </summary>
internal static class FormFieldSymbols {
    /// <summary>
    /// The text inside each symbol is the lookup key, so it has to match the field or control name
    /// exactly as the form or browse list declares it. A renamed field needs its string changed
    /// here too, or lookups by that name stop finding it.
    /// </summary>
    internal static readonly XSharp.__Symbol _ciskon = new XSharp.__Symbol(@"CISKON");
    internal static readonly XSharp.__Symbol _ep_dan = new XSharp.__Symbol(@"EP_DAN");
    internal static readonly XSharp.__Symbol _espolu = new XSharp.__Symbol(@"ESPOLU");
    internal static readonly XSharp.__Symbol _euhrp_dan = new XSharp.__Symbol(@"EUHRP_DAN");
    internal static readonly XSharp.__Symbol _sc_ks = new XSharp.__Symbol(@"SC_KS");
    internal static readonly XSharp.__Symbol _sc_rodcis = new XSharp.__Symbol(@"SC_RODCIS");
    internal static readonly XSharp.__Symbol _sc_nazov = new XSharp.__Symbol(@"SC_NAZOV");
    internal static readonly XSharp.__Symbol _sc_ubytkap = new XSharp.__Symbol(@"SC_UBYTKAP");
    internal static readonly XSharp.__Symbol _sc_sadzba = new XSharp.__Symbol(@"SC_SADZBA");
    /// <summary>
    /// Two distinct symbols with similar names, so they address two different names and cannot be
    /// swapped for each other.
    /// </summary>
    internal static readonly XSharp.__Symbol _rodcis = new XSharp.__Symbol(@"RODCIS");
    internal static readonly XSharp.__Symbol _rodcis1 = new XSharp.__Symbol(@"RODCIS1");
    internal static readonly XSharp.__Symbol _priezvisko = new XSharp.__Symbol(@"PRIEZVISKO");
    internal static readonly XSharp.__Symbol _ks = new XSharp.__Symbol(@"KS");
    internal static readonly XSharp.__Symbol _prav = new XSharp.__Symbol(@"PRAV");
    internal static readonly XSharp.__Symbol _typ = new XSharp.__Symbol(@"TYP");
    internal static readonly XSharp.__Symbol _zariadenie = new XSharp.__Symbol(@"ZARIADENIE");
    internal static readonly XSharp.__Symbol _ziadulav = new XSharp.__Symbol(@"ZIADULAV");
    internal static readonly XSharp.__Symbol _splatnost = new XSharp.__Symbol(@"SPLATNOST");
    internal static readonly XSharp.__Symbol _ubytkap = new XSharp.__Symbol(@"UBYTKAP");
    internal static readonly XSharp.__Symbol _sadzba = new XSharp.__Symbol(@"SADZBA");
    internal static readonly XSharp.__Symbol _ulava = new XSharp.__Symbol(@"ULAVA");
    internal static readonly XSharp.__Symbol _pozn = new XSharp.__Symbol(@"POZN");
    /// <summary>
    /// The symbols from here on name layout controls, such as group boxes and fixed texts, rather
    /// than data fields, so they depend on the control names used in the form layout.
    /// </summary>
    internal static readonly XSharp.__Symbol _groupbox1 = new XSharp.__Symbol(@"GROUPBOX1");
    internal static readonly XSharp.__Symbol _fixedtext10 = new XSharp.__Symbol(@"FIXEDTEXT10");
    internal static readonly XSharp.__Symbol _fixedtext11 = new XSharp.__Symbol(@"FIXEDTEXT11");
    internal static readonly XSharp.__Symbol _fixedtext12 = new XSharp.__Symbol(@"FIXEDTEXT12");
    internal static readonly XSharp.__Symbol _fixedtext14 = new XSharp.__Symbol(@"FIXEDTEXT14");
    internal static readonly XSharp.__Symbol _fixedtext15 = new XSharp.__Symbol(@"FIXEDTEXT15");
    internal static readonly XSharp.__Symbol _fixedtext16 = new XSharp.__Symbol(@"FIXEDTEXT16");
    internal static readonly XSharp.__Symbol _groupbox2 = new XSharp.__Symbol(@"GROUPBOX2");
    internal static readonly XSharp.__Symbol _groupbox4 = new XSharp.__Symbol(@"GROUPBOX4");
    internal static readonly XSharp.__Symbol _groupbox5 = new XSharp.__Symbol(@"GROUPBOX5");
    internal static readonly XSharp.__Symbol _sc_saldo1 = new XSharp.__Symbol(@"SC_SALDO1");
    internal static readonly XSharp.__Symbol _p_dan = new XSharp.__Symbol(@"P_DAN");
    internal static readonly XSharp.__Symbol _pokuty = new XSharp.__Symbol(@"POKUTY");
    internal static readonly XSharp.__Symbol _uhrp_dan = new XSharp.__Symbol(@"UHRP_DAN");
    internal static readonly XSharp.__Symbol _fixedtext20 = new XSharp.__Symbol(@"FIXEDTEXT20");
    internal static readonly XSharp.__Symbol _spolu = new XSharp.__Symbol(@"SPOLU");
    internal static readonly XSharp.__Symbol _fixedtext21 = new XSharp.__Symbol(@"FIXEDTEXT21");
    internal static readonly XSharp.__Symbol _uhrpok = new XSharp.__Symbol(@"UHRPOK");
    internal static readonly XSharp.__Symbol _zvyspok = new XSharp.__Symbol(@"ZVYSPOK");
    internal static readonly XSharp.__Symbol _zvysp_dan = new XSharp.__Symbol(@"ZVYSP_DAN");
    /// <summary>
    /// These symbols carry a TXT prefix and are separate from EP_DAN, EUHRP_DAN and ESPOLU, so each
    /// pair names two different controls.
    /// </summary>
    internal static readonly XSharp.__Symbol _txtespolu = new XSharp.__Symbol(@"TXTESPOLU");
    internal static readonly XSharp.__Symbol _txteuhrp_dan = new XSharp.__Symbol(@"TXTEUHRP_DAN");
    internal static readonly XSharp.__Symbol _txtep_dan = new XSharp.__Symbol(@"TXTEP_DAN");
    internal static readonly XSharp.__Symbol _korekcia = new XSharp.__Symbol(@"KOREKCIA");
    internal static readonly XSharp.__Symbol _w_ubyt = new XSharp.__Symbol(@"W_UBYT");
    /// <summary>
    /// FORMVIEW and BROWSEVIEW are names like any others here, used when the screen refers to its
    /// views by name.
    /// </summary>
    internal static readonly XSharp.__Symbol _formview = new XSharp.__Symbol(@"FORMVIEW");
    internal static readonly XSharp.__Symbol _pocetviet = new XSharp.__Symbol(@"POCETVIET");
    internal static readonly XSharp.__Symbol _browseview = new XSharp.__Symbol(@"BROWSEVIEW");
    internal static readonly XSharp.__Symbol _tmst = new XSharp.__Symbol(@"TMST");
}
