internal static partial class FormFieldSymbols {
    /// <summary>
    /// Each symbol is built once, when the class is first initialised, so callers reuse one shared
    /// instance instead of creating a symbol at every use.
    /// </summary>
    internal static readonly XSharp.__Symbol _ep_dan = new XSharp.__Symbol(@"EP_DAN");
    internal static readonly XSharp.__Symbol _espolu = new XSharp.__Symbol(@"ESPOLU");
    internal static readonly XSharp.__Symbol _euhrp_dan = new XSharp.__Symbol(@"EUHRP_DAN");
    internal static readonly XSharp.__Symbol _sc_ubytkap = new XSharp.__Symbol(@"SC_UBYTKAP");
    internal static readonly XSharp.__Symbol _sc_sadzba = new XSharp.__Symbol(@"SC_SADZBA");
    internal static readonly XSharp.__Symbol _zariadenie = new XSharp.__Symbol(@"ZARIADENIE");
    internal static readonly XSharp.__Symbol _ziadulav = new XSharp.__Symbol(@"ZIADULAV");
    /// <summary>
    /// UBYTKAP and SC_UBYTKAP are distinct symbols, because the SC_ prefix is part of the name
    /// string.
    /// </summary>
    internal static readonly XSharp.__Symbol _ubytkap = new XSharp.__Symbol(@"UBYTKAP");
    internal static readonly XSharp.__Symbol _sc_saldo1 = new XSharp.__Symbol(@"SC_SALDO1");
    /// <summary>
    /// The three TXT symbols repeat the names ESPOLU, EUHRP_DAN and EP_DAN with a TXT prefix added.
    /// </summary>
    internal static readonly XSharp.__Symbol _txtespolu = new XSharp.__Symbol(@"TXTESPOLU");
    internal static readonly XSharp.__Symbol _txteuhrp_dan = new XSharp.__Symbol(@"TXTEUHRP_DAN");
    internal static readonly XSharp.__Symbol _txtep_dan = new XSharp.__Symbol(@"TXTEP_DAN");
    internal static readonly XSharp.__Symbol _w_ubyt = new XSharp.__Symbol(@"W_UBYT");
}
