internal static partial class ControlSymbols
{
    /// <summary>
    /// Each field is created once, when the class's static fields are first initialized, by passing
    /// its literal text to the XSharp.__Symbol constructor. Being static readonly, the reference
    /// cannot be reassigned later, so every reader gets the same instance and no new symbol is
    /// built at each use.
    /// </summary>
    internal static readonly XSharp.__Symbol _tefa = new XSharp.__Symbol("TEFA");
    /// <summary>
    /// No initializer here reads another field; each one only passes a literal to the constructor.
    /// The order in which C# runs them therefore has no effect on any value, and a new entry can go
    /// anywhere in the list.
    /// </summary>
    internal static readonly XSharp.__Symbol _iddc = new XSharp.__Symbol("IDDC");
    /// <summary>
    /// Each field name is the symbol text in lower case with a leading underscore. Checked across
    /// the list, this holds for every entry, so a maintainer can find the field for a given text by
    /// its name alone.
    /// </summary>
    internal static readonly XSharp.__Symbol _datvyst = new XSharp.__Symbol("DATVYST");
    internal static readonly XSharp.__Symbol _dico = new XSharp.__Symbol("DICO");
    /// <summary>
    /// PRIEZVISKO is a separate symbol from PRIEZV further down. Each field stands for its own
    /// exact text, so one cannot stand in for the other.
    /// </summary>
    /// <summary>
    /// RODCIS1 is a separate symbol from RODCIS. It is also separate from the SC_RODCIS family
    /// below, because matching is on the whole text, not on a shared stem.
    /// </summary>
    internal static readonly XSharp.__Symbol _mnozstvo = new XSharp.__Symbol("MNOZSTVO");
    internal static readonly XSharp.__Symbol _jedcena = new XSharp.__Symbol("JEDCENA");
    /// <summary>
    /// The trailing digit is part of the symbol text, so THEGROUPBOX2 is its own symbol and not a
    /// variant of some base name.
    /// </summary>
    internal static readonly XSharp.__Symbol _thegroupbox2 = new XSharp.__Symbol("THEGROUPBOX2");
    /// <summary>
    /// The numbered SC_RODCIS entries appear out of numeric order: 3, 2, then 4, 5, 6. Because
    /// order does not matter, pick an entry by its name and not by its position in the list.
    /// </summary>
    internal static readonly XSharp.__Symbol _sc_rodcis3 = new XSharp.__Symbol("SC_RODCIS3");
    internal static readonly XSharp.__Symbol _sc_rodcis2 = new XSharp.__Symbol("SC_RODCIS2");
    /// <summary>
    /// SC_DO2 and SC_OD2 differ only in letter order, as do SC_DO1 and SC_OD1 further down.
    /// Choosing the wrong field yields a symbol with different text.
    /// </summary>
    internal static readonly XSharp.__Symbol _sc_do2 = new XSharp.__Symbol("SC_DO2");
    internal static readonly XSharp.__Symbol _sc_od2 = new XSharp.__Symbol("SC_OD2");
    internal static readonly XSharp.__Symbol _sc_od3 = new XSharp.__Symbol("SC_OD3");
    internal static readonly XSharp.__Symbol _sc_ubytkap1 = new XSharp.__Symbol("SC_UBYTKAP1");
    internal static readonly XSharp.__Symbol _sc_ubytkap2 = new XSharp.__Symbol("SC_UBYTKAP2");
    internal static readonly XSharp.__Symbol _sc_rodcis4 = new XSharp.__Symbol("SC_RODCIS4");
    internal static readonly XSharp.__Symbol _sc_rodcis5 = new XSharp.__Symbol("SC_RODCIS5");
    internal static readonly XSharp.__Symbol _sc_rodcis6 = new XSharp.__Symbol("SC_RODCIS6");
    /// <summary>
    /// W_STOCNE shares the W_ prefix with W_HROBY, W_ODPADY and W_ODPADYJALNEVAN. The prefix is
    /// only part of each text and links none of them.
    /// </summary>
    internal static readonly XSharp.__Symbol _w_stocne = new XSharp.__Symbol("W_STOCNE");
    internal static readonly XSharp.__Symbol _obec = new XSharp.__Symbol("OBEC");
    /// <summary>
    /// The underscore counts as part of the text, so TXT_POPIS and TXT_POPLATOK are spelled
    /// differently from the TXT entries without an underscore, such as TXTMIESTONAR or TXTPOCET.
    /// </summary>
    internal static readonly XSharp.__Symbol _txt_popis = new XSharp.__Symbol("TXT_POPIS");
    internal static readonly XSharp.__Symbol _txt_poplatok = new XSharp.__Symbol("TXT_POPLATOK");
    internal static readonly XSharp.__Symbol _ciselnikdlg = new XSharp.__Symbol("CISELNIKDLG");
    internal static readonly XSharp.__Symbol _ciselnikpnl = new XSharp.__Symbol("CISELNIKPNL");
    internal static readonly XSharp.__Symbol _cfaktury = new XSharp.__Symbol("CFAKTURY");
    internal static readonly XSharp.__Symbol _datstorno = new XSharp.__Symbol("DATSTORNO");
    /// <summary>
    /// DO1 and OD1, which have no SC_ prefix, are separate texts from SC_DO1 and SC_OD1. Dropping
    /// or adding the prefix changes which symbol is used.
    /// </summary>
    internal static readonly XSharp.__Symbol _do1 = new XSharp.__Symbol("DO1");
    internal static readonly XSharp.__Symbol _typ_odpad = new XSharp.__Symbol("TYP_ODPAD");
    internal static readonly XSharp.__Symbol _sc_od1 = new XSharp.__Symbol("SC_OD1");
    /// <summary>
    /// POCET1 and POCET2 end in digits, while POCETA and POCETB further down end in letters. All
    /// four are distinct texts, each with its own field.
    /// </summary>
    internal static readonly XSharp.__Symbol _pocet1 = new XSharp.__Symbol("POCET1");
    internal static readonly XSharp.__Symbol _pocet2 = new XSharp.__Symbol("POCET2");
    internal static readonly XSharp.__Symbol _koef = new XSharp.__Symbol("KOEF");
    internal static readonly XSharp.__Symbol _od1 = new XSharp.__Symbol("OD1");
    internal static readonly XSharp.__Symbol _btnstorno = new XSharp.__Symbol("BTNSTORNO");
    /// <summary>
    /// SC_IC_DPH1 contains two underscores, and each is part of the text. The field name keeps both
    /// underscores so that it still matches the text.
    /// </summary>
    internal static readonly XSharp.__Symbol _sc_ic_dph1 = new XSharp.__Symbol("SC_IC_DPH1");
    internal static readonly XSharp.__Symbol _zapisfaktury = new XSharp.__Symbol("ZAPISFAKTURY");
    internal static readonly XSharp.__Symbol _btnoblast = new XSharp.__Symbol("BTNOBLAST");
    internal static readonly XSharp.__Symbol _oblast = new XSharp.__Symbol("OBLAST");
    /// <summary>
    /// W_ODPADYJALNEVAN and W_ODPADY are separate symbols. One is not a prefix match for the other.
    /// </summary>
    internal static readonly XSharp.__Symbol _w_odpadyjalnevan = new XSharp.__Symbol("W_ODPADYJALNEVAN");
    internal static readonly XSharp.__Symbol _a_rok = new XSharp.__Symbol("A_ROK");
    internal static readonly XSharp.__Symbol _strana = new XSharp.__Symbol("STRANA");
    /// <summary>
    /// PRIEZV, RODENA, STRANA, DATNAR, DATZOSN and DATULOZ each have a counterpart ending in 1
    /// further down. The plain and suffixed fields hold different symbols and cannot replace each
    /// other.
    /// </summary>
    internal static readonly XSharp.__Symbol _priezv = new XSharp.__Symbol("PRIEZV");
    internal static readonly XSharp.__Symbol _rodena = new XSharp.__Symbol("RODENA");
    internal static readonly XSharp.__Symbol _datnar = new XSharp.__Symbol("DATNAR");
    internal static readonly XSharp.__Symbol _datzosn = new XSharp.__Symbol("DATZOSN");
    internal static readonly XSharp.__Symbol _datuloz = new XSharp.__Symbol("DATULOZ");
    internal static readonly XSharp.__Symbol _miestonar = new XSharp.__Symbol("MIESTONAR");
    internal static readonly XSharp.__Symbol _miestozosn = new XSharp.__Symbol("MIESTOZOSN");
    internal static readonly XSharp.__Symbol _choroba = new XSharp.__Symbol("CHOROBA");
    internal static readonly XSharp.__Symbol _c_hrobu = new XSharp.__Symbol("C_HROBU");
    internal static readonly XSharp.__Symbol _cintorin = new XSharp.__Symbol("CINTORIN");
    /// <summary>
    /// DATNAR1 is the suffixed counterpart of DATNAR. It sits among other dates rather than next to
    /// DATNAR, because placement in the list has no effect.
    /// </summary>
    internal static readonly XSharp.__Symbol _datnar1 = new XSharp.__Symbol("DATNAR1");
    internal static readonly XSharp.__Symbol _datsplat = new XSharp.__Symbol("DATSPLAT");
    internal static readonly XSharp.__Symbol _datuloz1 = new XSharp.__Symbol("DATULOZ1");
    internal static readonly XSharp.__Symbol _datuzatvor = new XSharp.__Symbol("DATUZATVOR");
    internal static readonly XSharp.__Symbol _datvypoved = new XSharp.__Symbol("DATVYPOVED");
    internal static readonly XSharp.__Symbol _datzosn1 = new XSharp.__Symbol("DATZOSN1");
    internal static readonly XSharp.__Symbol _sc_do1 = new XSharp.__Symbol("SC_DO1");
    internal static readonly XSharp.__Symbol _rad = new XSharp.__Symbol("RAD");
    internal static readonly XSharp.__Symbol _spec_hrobu = new XSharp.__Symbol("SPEC_HROBU");
    internal static readonly XSharp.__Symbol _rozloha = new XSharp.__Symbol("ROZLOHA");
    internal static readonly XSharp.__Symbol _rokov = new XSharp.__Symbol("ROKOV");
    internal static readonly XSharp.__Symbol _priezv1 = new XSharp.__Symbol("PRIEZV1");
    /// <summary>
    /// MENO1 appears in this list only with the 1 suffix; there is no unsuffixed MENO entry
    /// alongside it.
    /// </summary>
    internal static readonly XSharp.__Symbol _meno1 = new XSharp.__Symbol("MENO1");
    internal static readonly XSharp.__Symbol _rodena1 = new XSharp.__Symbol("RODENA1");
    internal static readonly XSharp.__Symbol _strana1 = new XSharp.__Symbol("STRANA1");
    internal static readonly XSharp.__Symbol _zoznamview = new XSharp.__Symbol("ZOZNAMVIEW");
    internal static readonly XSharp.__Symbol _btnnuluj = new XSharp.__Symbol("BTNNULUJ");
    /// <summary>
    /// The FIXEDTEXT entries contain the text of other entries, for example FIXEDTEXTPRIEZV
    /// contains PRIEZV. Since whole texts are compared, each is still a separate symbol from the
    /// shorter one.
    /// </summary>
    internal static readonly XSharp.__Symbol _fixedtextpriezv = new XSharp.__Symbol("FIXEDTEXTPRIEZV");
    internal static readonly XSharp.__Symbol _fixedtextmeno = new XSharp.__Symbol("FIXEDTEXTMENO");
    internal static readonly XSharp.__Symbol _fixedtextrodena = new XSharp.__Symbol("FIXEDTEXTRODENA");
    internal static readonly XSharp.__Symbol _fixedtextdatnar = new XSharp.__Symbol("FIXEDTEXTDATNAR");
    internal static readonly XSharp.__Symbol _fixedtextdatzosn = new XSharp.__Symbol("FIXEDTEXTDATZOSN");
    /// <summary>
    /// TMSTUPRAV sits between two FIXEDTEXT entries but shares no prefix with them; it is an
    /// independent text.
    /// </summary>
    internal static readonly XSharp.__Symbol _tmstuprav = new XSharp.__Symbol("TMSTUPRAV");
    internal static readonly XSharp.__Symbol _fixedtextdatuloz = new XSharp.__Symbol("FIXEDTEXTDATULOZ");
    internal static readonly XSharp.__Symbol _textrad1 = new XSharp.__Symbol("TEXTRAD1");
    /// <summary>
    /// TXTMIESTONAR and TXTMIESTOZOSN contain the texts of MIESTONAR and MIESTOZOSN, yet remain
    /// separate symbols with their own fields.
    /// </summary>
    internal static readonly XSharp.__Symbol _txtmiestonar = new XSharp.__Symbol("TXTMIESTONAR");
    internal static readonly XSharp.__Symbol _txtmiestozosn = new XSharp.__Symbol("TXTMIESTOZOSN");
    internal static readonly XSharp.__Symbol _txtrc = new XSharp.__Symbol("TXTRC");
    internal static readonly XSharp.__Symbol _fixedtextstr = new XSharp.__Symbol("FIXEDTEXTSTR");
    internal static readonly XSharp.__Symbol _txtchoroba = new XSharp.__Symbol("TXTCHOROBA");
    internal static readonly XSharp.__Symbol _txtuzat = new XSharp.__Symbol("TXTUZAT");
    /// <summary>
    /// TXTUZAT1 differs from TXTUZAT only by its final digit, so each has its own symbol.
    /// </summary>
    internal static readonly XSharp.__Symbol _txtuzat1 = new XSharp.__Symbol("TXTUZAT1");
    internal static readonly XSharp.__Symbol _btnfilter = new XSharp.__Symbol("BTNFILTER");
    internal static readonly XSharp.__Symbol _w_hroby = new XSharp.__Symbol("W_HROBY");
    internal static readonly XSharp.__Symbol _maxr = new XSharp.__Symbol("MAXR");
    internal static readonly XSharp.__Symbol _druhnadoby = new XSharp.__Symbol("DRUHNADOBY");
    internal static readonly XSharp.__Symbol _txtnadob = new XSharp.__Symbol("TXTNADOB");
    internal static readonly XSharp.__Symbol _stolicky = new XSharp.__Symbol("STOLICKY");
    internal static readonly XSharp.__Symbol _lozkokap = new XSharp.__Symbol("LOZKOKAP");
    internal static readonly XSharp.__Symbol _povpopl = new XSharp.__Symbol("POVPOPL");
    internal static readonly XSharp.__Symbol _poplnadoba = new XSharp.__Symbol("POPLNADOBA");
    /// <summary>
    /// POCETB is listed before POCETA; as with the rest of the list, the order is immaterial.
    /// </summary>
    internal static readonly XSharp.__Symbol _pocetb = new XSharp.__Symbol("POCETB");
    internal static readonly XSharp.__Symbol _poceta = new XSharp.__Symbol("POCETA");
    internal static readonly XSharp.__Symbol _txtpocet = new XSharp.__Symbol("TXTPOCET");
    internal static readonly XSharp.__Symbol _popluloz = new XSharp.__Symbol("POPLULOZ");
    internal static readonly XSharp.__Symbol _txtvyvozov = new XSharp.__Symbol("TXTVYVOZOV");
    internal static readonly XSharp.__Symbol _txtobjem = new XSharp.__Symbol("TXTOBJEM");
    internal static readonly XSharp.__Symbol _naplnuhrady = new XSharp.__Symbol("NAPLNUHRADY");
    /// <summary>
    /// W_ODPADY is the shorter text that W_ODPADYJALNEVAN begins with. Adding an entry here means
    /// adding one more field of the same form: an underscore plus the lowercased text, initialized
    /// from the uppercase literal.
    /// </summary>
    internal static readonly XSharp.__Symbol _w_odpady = new XSharp.__Symbol("W_ODPADY");
}
