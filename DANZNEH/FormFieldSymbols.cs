/*
 * Builds a shared table of X# __Symbol values. Each value is made once from a fixed uppercase text
 * and kept in an internal static readonly field, so other code in the assembly reads a ready-made
 * symbol by field name. The initializers run during the class's static initialization, no later
 * than the first read of any field, and within this part they run in the order written. No
 * initializer reads another field. Because the class is partial, other parts may add fields to the
 * same class, and all parts share one namespace of member names.
 */
using XSharp;

internal static partial class FormFieldSymbols
{
    /// <summary>
    /// Each field is named with an underscore followed by its own text in lowercase, as here with
    /// CASPODANIA and _caspodania. Keeping that convention lets a reader find a symbol from either
    /// spelling. C# rejects two members with the same name anywhere in a partial class, across all
    /// its parts. So adding a text that already exists, under this convention, fails to compile
    /// instead of creating a second field.
    /// </summary>
    internal static readonly __Symbol _caspodania = new __Symbol( "CASPODANIA" );
    /// <summary>
    /// All of these initializers belong to one static initialization of the class. If any one
    /// __Symbol constructor throws, that initialization fails as a whole. After that, every access
    /// to any field of the class throws TypeInitializationException, not just access to the field
    /// whose text caused it.
    /// </summary>
    internal static readonly __Symbol _datumnotifikacie = new __Symbol( "DATUMNOTIFIKACIE" );
    /// <summary>
    /// A static readonly field can be assigned only in its initializer or in a static constructor
    /// of this same class, in any of its parts. Code elsewhere in the assembly can read
    /// DATUMPODANIA and the rest but can never point them at another symbol.
    /// </summary>
    internal static readonly __Symbol _datumpodania = new __Symbol( "DATUMPODANIA" );
    /// <summary>
    /// Internal access makes these fields visible to every type in the same assembly and to no
    /// other assembly. Moving a field to another project that needs it would require widening the
    /// access or adding a copy there.
    /// </summary>
    internal static readonly __Symbol _datumprevzatia = new __Symbol( "DATUMPREVZATIA" );
    /// <summary>
    /// EVC_ZAZNAM_D and the plain EVC further down are built from different texts, so they are
    /// unrelated fields. A shared leading part of the text creates no link between symbols anywhere
    /// in this class.
    /// </summary>
    internal static readonly __Symbol _evc_zaznam_d = new __Symbol( "EVC_ZAZNAM_D" );
    internal static readonly __Symbol _formavystupu = new __Symbol( "FORMAVYSTUPU" );
    internal static readonly __Symbol _id_upvs = new __Symbol( "ID_UPVS" );
    internal static readonly __Symbol _sc_nazov = new __Symbol( "SC_NAZOV" );
    internal static readonly __Symbol _prav = new __Symbol( "PRAV" );
    internal static readonly __Symbol _vzn = new __Symbol( "VZN" );
    internal static readonly __Symbol _referencia = new __Symbol( "REFERENCIA" );
    internal static readonly __Symbol _upn = new __Symbol( "UPN" );
    /// <summary>
    /// The GROUPBOX names run from 1 through 11 with no number missing, but they are scattered
    /// through the list. Search for the full text before adding one, so you do not reuse a number.
    /// </summary>
    /// <summary>
    /// The FIXEDTEXT names cover 1 through 48, each exactly once, spread across the file out of
    /// order. A new label of this kind would take 49. Reusing a number would only produce a second
    /// field for a symbol already defined here.
    /// </summary>
    /// <summary>
    /// Many names appear twice: once plain and once with a TXT prefix, as here with NAVRH_ZMENY.
    /// Both texts are separate symbols, and removing one does not remove the other.
    /// </summary>
    internal static readonly __Symbol _txtnavrh_zmeny = new __Symbol( "TXTNAVRH_ZMENY" );
    internal static readonly __Symbol _uhrp_dan = new __Symbol( "UHRP_DAN" );
    internal static readonly __Symbol _txtodovodnenie = new __Symbol( "TXTODOVODNENIE" );
    internal static readonly __Symbol _txtpoznamka = new __Symbol( "TXTPOZNAMKA" );
    internal static readonly __Symbol _pripomienka = new __Symbol( "PRIPOMIENKA" );
    internal static readonly __Symbol _navrh_zmeny = new __Symbol( "NAVRH_ZMENY" );
    internal static readonly __Symbol _odovodnenie = new __Symbol( "ODOVODNENIE" );
    internal static readonly __Symbol _poznamka = new __Symbol( "POZNAMKA" );
    /// <summary>
    /// GROUPUPVS and GROUPUPVS1, near the end of this first run, are two distinct texts. The
    /// trailing digit is simply part of the string. ID_UPVS and TXTID_UPVS, which also contain
    /// UPVS, are likewise independent of both.
    /// </summary>
    internal static readonly __Symbol _groupupvs = new __Symbol( "GROUPUPVS" );
    internal static readonly __Symbol _popis_ws = new __Symbol( "POPIS_WS" );
    internal static readonly __Symbol _txtid_upvs = new __Symbol( "TXTID_UPVS" );
    internal static readonly __Symbol _typ_ws = new __Symbol( "TYP_WS" );
    internal static readonly __Symbol _txtformavystupu = new __Symbol( "TXTFORMAVYSTUPU" );
    internal static readonly __Symbol _txtcaspodania = new __Symbol( "TXTCASPODANIA" );
    internal static readonly __Symbol _txtdatumpodania = new __Symbol( "TXTDATUMPODANIA" );
    internal static readonly __Symbol _pocetpriloh = new __Symbol( "POCETPRILOH" );
    internal static readonly __Symbol _txtpocetpriloh = new __Symbol( "TXTPOCETPRILOH" );
    internal static readonly __Symbol _txtdatumnotifikacie = new __Symbol( "TXTDATUMNOTIFIKACIE" );
    internal static readonly __Symbol _txtdatumprevzatia = new __Symbol( "TXTDATUMPREVZATIA" );
    internal static readonly __Symbol _btnzobrazprilohy = new __Symbol( "BTNZOBRAZPRILOHY" );
    internal static readonly __Symbol _txttyp_ws = new __Symbol( "TXTTYP_WS" );
    internal static readonly __Symbol _groupupvs1 = new __Symbol( "GROUPUPVS1" );
    /// <summary>
    /// In this part the list falls into runs that each end with a W_-prefixed text. This first run
    /// covers everything from CASPODANIA down to GROUPUPVS1. Later runs end with W_RYBARSKY133,
    /// W_OZNAMOVANIE, W_OHLASOVANIE, W_MAJETOK, W_URAD, W_PREVADZKY, W_SVADBA, W_UVITANIE,
    /// W_STRAVOVANIE, W_SOCIALNE, W_DOTACIE, W_NFDOTACIA and W_VEREJP. The grouping exists only in
    /// the order of lines. C# attaches no meaning to it, so a new field placed in any run compiles
    /// the same way.
    /// </summary>
    internal static readonly __Symbol _w_edemokracia = new __Symbol( "W_EDEMOKRACIA" );
    internal static readonly __Symbol _cis_op = new __Symbol( "CIS_OP" );
    internal static readonly __Symbol _cislo = new __Symbol( "CISLO" );
    internal static readonly __Symbol _combopopis = new __Symbol( "COMBOPOPIS" );
    internal static readonly __Symbol _cspisu = new __Symbol( "CSPISU" );
    internal static readonly __Symbol _datplatdo = new __Symbol( "DATPLATDO" );
    internal static readonly __Symbol _datplatod = new __Symbol( "DATPLATOD" );
    internal static readonly __Symbol _dieta = new __Symbol( "DIETA" );
    internal static readonly __Symbol _chkdieta = new __Symbol( "CHKDIETA" );
    internal static readonly __Symbol _chkstraz = new __Symbol( "CHKSTRAZ" );
    /// <summary>
    /// SC_POZN has numbered companions SC_POZN1 through SC_POZN4 near the end of the list, in the
    /// run that closes with W_VEREJP. They are five separate symbols. Searching for the bare text
    /// SC_POZN finds all five lines, so check the full text before assuming one is missing.
    /// </summary>
    internal static readonly __Symbol _sc_pozn = new __Symbol( "SC_POZN" );
    internal static readonly __Symbol _pokuty = new __Symbol( "POKUTY" );
    internal static readonly __Symbol _uhrpok = new __Symbol( "UHRPOK" );
    internal static readonly __Symbol _zvyspok = new __Symbol( "ZVYSPOK" );
    internal static readonly __Symbol _sadzba = new __Symbol( "SADZBA" );
    internal static readonly __Symbol _poplatok = new __Symbol( "POPLATOK" );
    internal static readonly __Symbol _ulavaperc = new __Symbol( "ULAVAPERC" );
    internal static readonly __Symbol _vydal = new __Symbol( "VYDAL" );
    /// <summary>
    /// SC_SALDO2 is the only SC_SALDO text in this part. A digit at the end of a text does not mean
    /// that lower numbers exist here. Check every part of the class before adding SC_SALDO or
    /// SC_SALDO1.
    /// </summary>
    internal static readonly __Symbol _sc_saldo2 = new __Symbol( "SC_SALDO2" );
    /// <summary>
    /// W_RYBARSKY133 closes the second run, which starts at CIS_OP. The digits are part of the text
    /// and must be kept exactly for the symbol to match.
    /// </summary>
    internal static readonly __Symbol _w_rybarsky133 = new __Symbol( "W_RYBARSKY133" );
    internal static readonly __Symbol _adresa_konania = new __Symbol( "ADRESA_KONANIA" );
    internal static readonly __Symbol _bezpecnostnasluzba = new __Symbol( "BEZPECNOSTNASLUZBA" );
    internal static readonly __Symbol _bezpecnostneopatrenia = new __Symbol( "BEZPECNOSTNEOPATRENIA" );
    internal static readonly __Symbol _bezpecnostnymanager = new __Symbol( "BEZPECNOSTNYMANAGER" );
    internal static readonly __Symbol _cas_koniec = new __Symbol( "CAS_KONIEC" );
    internal static readonly __Symbol _cas_zaciatok = new __Symbol( "CAS_ZACIATOK" );
    internal static readonly __Symbol _cena_vstupenky = new __Symbol( "CENA_VSTUPENKY" );
    internal static readonly __Symbol _cielova_skupina = new __Symbol( "CIELOVA_SKUPINA" );
    internal static readonly __Symbol _druh_produkcie = new __Symbol( "DRUH_PRODUKCIE" );
    internal static readonly __Symbol _chkmedzinarodne = new __Symbol( "CHKMEDZINARODNE" );
    internal static readonly __Symbol _chkmimosportove = new __Symbol( "CHKMIMOSPORTOVE" );
    internal static readonly __Symbol _chkosobitne = new __Symbol( "CHKOSOBITNE" );
    internal static readonly __Symbol _chkpublikacianawebe = new __Symbol( "CHKPUBLIKACIANAWEBE" );
    internal static readonly __Symbol _chkrizikove = new __Symbol( "CHKRIZIKOVE" );
    internal static readonly __Symbol _usporiadatel = new __Symbol( "USPORIADATEL" );
    internal static readonly __Symbol _zodpovedny = new __Symbol( "ZODPOVEDNY" );
    internal static readonly __Symbol _nazov_podujatia = new __Symbol( "NAZOV_PODUJATIA" );
    internal static readonly __Symbol _miesto_konania = new __Symbol( "MIESTO_KONANIA" );
    internal static readonly __Symbol _obsahove_zameranie = new __Symbol( "OBSAHOVE_ZAMERANIE" );
    internal static readonly __Symbol _ucinkujuci = new __Symbol( "UCINKUJUCI" );
    internal static readonly __Symbol _popismiesta = new __Symbol( "POPISMIESTA" );
    /// <summary>
    /// TXTDATUMOD, TXTDATUMOD1, TXTDATUMOD2 and TXTDATUMOD3 form a numbered series, with
    /// TXTCENAVSTUPENIEK placed between the second and third. The unnumbered text acts as member
    /// zero of the series. A fifth member would be TXTDATUMOD4 with field _txtdatumod4.
    /// </summary>
    internal static readonly __Symbol _txtdatumod = new __Symbol( "TXTDATUMOD" );
    internal static readonly __Symbol _txtdatumod1 = new __Symbol( "TXTDATUMOD1" );
    internal static readonly __Symbol _txtcenavstupeniek = new __Symbol( "TXTCENAVSTUPENIEK" );
    internal static readonly __Symbol _txtdatumod2 = new __Symbol( "TXTDATUMOD2" );
    internal static readonly __Symbol _txtdatumod3 = new __Symbol( "TXTDATUMOD3" );
    internal static readonly __Symbol _txtbezpecnostnasluzba = new __Symbol( "TXTBEZPECNOSTNASLUZBA" );
    internal static readonly __Symbol _txtbezpecnostnymanager = new __Symbol( "TXTBEZPECNOSTNYMANAGER" );
    internal static readonly __Symbol _txtbezpecnostneopatrenia = new __Symbol( "TXTBEZPECNOSTNEOPATRENIA" );
    internal static readonly __Symbol _w_oznamovanie = new __Symbol( "W_OZNAMOVANIE" );
    internal static readonly __Symbol _cislo_or = new __Symbol( "CISLO_OR" );
    internal static readonly __Symbol _cislo_sup = new __Symbol( "CISLO_SUP" );
    internal static readonly __Symbol _gps = new __Symbol( "GPS" );
    internal static readonly __Symbol _zavada = new __Symbol( "ZAVADA" );
    internal static readonly __Symbol _txtdatum = new __Symbol( "TXTDATUM" );
    internal static readonly __Symbol _txtgps = new __Symbol( "TXTGPS" );
    internal static readonly __Symbol _txtpopis = new __Symbol( "TXTPOPIS" );
    internal static readonly __Symbol _w_ohlasovanie = new __Symbol( "W_OHLASOVANIE" );
    /// <summary>
    /// BYTPOMERYPP and BYTPOMERYTP differ only in one letter near the end, so a typo between them
    /// still compiles and silently gives the other symbol. Their TXT-prefixed texts appear further
    /// down the same run, at TXTBYTPOMERYPP and TXTBYTPOMERYTP, and are separate again.
    /// </summary>
    internal static readonly __Symbol _bytpomerypp = new __Symbol( "BYTPOMERYPP" );
    internal static readonly __Symbol _bytpomerytp = new __Symbol( "BYTPOMERYTP" );
    internal static readonly __Symbol _celkovyprijem = new __Symbol( "CELKOVYPRIJEM" );
    internal static readonly __Symbol _cena = new __Symbol( "CENA" );
    internal static readonly __Symbol _cislo_objektu = new __Symbol( "CISLO_OBJEKTU" );
    internal static readonly __Symbol _cisloposchodia = new __Symbol( "CISLOPOSCHODIA" );
    /// <summary>
    /// DRUH_OBJEKTU here and DRUHOBJEKTU in the run ending with W_SOCIALNE differ only by the
    /// underscore. They are different texts, different fields and different symbols. The same holds
    /// for TXTDRUH_OBJEKTU and TXTDRUHOBJEKTU. Code meant for one run's set of texts must use that
    /// run's spelling.
    /// </summary>
    internal static readonly __Symbol _druh_objektu = new __Symbol( "DRUH_OBJEKTU" );
    internal static readonly __Symbol _druhprijmu = new __Symbol( "DRUHPRIJMU" );
    /// <summary>
    /// TYP1 has a companion TYP2 far below, in the run ending with W_SOCIALNE. TYP_WS, with an
    /// underscore, is a third, unrelated text.
    /// </summary>
    internal static readonly __Symbol _typ1 = new __Symbol( "TYP1" );
    internal static readonly __Symbol _parcela = new __Symbol( "PARCELA" );
    internal static readonly __Symbol _lv = new __Symbol( "LV" );
    internal static readonly __Symbol _ku = new __Symbol( "KU" );
    internal static readonly __Symbol _ulica_objektu = new __Symbol( "ULICA_OBJEKTU" );
    internal static readonly __Symbol _psc_objektu = new __Symbol( "PSC_OBJEKTU" );
    internal static readonly __Symbol _mesto_objektu = new __Symbol( "MESTO_OBJEKTU" );
    internal static readonly __Symbol _typposchodia = new __Symbol( "TYPPOSCHODIA" );
    internal static readonly __Symbol _vztahkobjektu = new __Symbol( "VZTAHKOBJEKTU" );
    internal static readonly __Symbol _ucel = new __Symbol( "UCEL" );
    internal static readonly __Symbol _txtulica = new __Symbol( "TXTULICA" );
    internal static readonly __Symbol _txtpsc_objektu = new __Symbol( "TXTPSC_OBJEKTU" );
    internal static readonly __Symbol _txtpoucenie = new __Symbol( "TXTPOUCENIE" );
    internal static readonly __Symbol _txtcislo_objektu = new __Symbol( "TXTCISLO_OBJEKTU" );
    internal static readonly __Symbol _txtdruh_objektu = new __Symbol( "TXTDRUH_OBJEKTU" );
    internal static readonly __Symbol _txtbytpomerypp = new __Symbol( "TXTBYTPOMERYPP" );
    internal static readonly __Symbol _vymera = new __Symbol( "VYMERA" );
    internal static readonly __Symbol _txtcena = new __Symbol( "TXTCENA" );
    internal static readonly __Symbol _txtmesto_objektu = new __Symbol( "TXTMESTO_OBJEKTU" );
    internal static readonly __Symbol _txtparcela = new __Symbol( "TXTPARCELA" );
    /// <summary>
    /// BTNSUBVYMAZ, BTNSUBPRIDAJ and BTNSUBZMENA form a group of three. The run ending with
    /// W_SOCIALNE repeats the same three texts with PRIJEM appended. Each of the six is its own
    /// symbol, so code that handles one group does not reach the other unless it names those fields
    /// too.
    /// </summary>
    internal static readonly __Symbol _btnsubvymaz = new __Symbol( "BTNSUBVYMAZ" );
    internal static readonly __Symbol _btnsubpridaj = new __Symbol( "BTNSUBPRIDAJ" );
    internal static readonly __Symbol _btnsubzmena = new __Symbol( "BTNSUBZMENA" );
    /// <summary>
    /// BBROWSERCLENDOMACNOSTI shares the CLENDOMACNOSTI part of its text with
    /// SUB_CLENDOMACNOSTIOKNO a little further down. BBROWSERPRIJMOVEPOMERY and
    /// SUB_PRIJMOVEPOMERYOKNO, near the end of the list, follow the same shape with PRIJMOVEPOMERY.
    /// Within this class the shared text is only a naming pattern.
    /// </summary>
    internal static readonly __Symbol _bbrowserclendomacnosti = new __Symbol( "BBROWSERCLENDOMACNOSTI" );
    internal static readonly __Symbol _txtbytpomerytp = new __Symbol( "TXTBYTPOMERYTP" );
    internal static readonly __Symbol _txtcelkovyprijem = new __Symbol( "TXTCELKOVYPRIJEM" );
    internal static readonly __Symbol _txtdruhprijmu = new __Symbol( "TXTDRUHPRIJMU" );
    internal static readonly __Symbol _txtlv = new __Symbol( "TXTLV" );
    internal static readonly __Symbol _txtku = new __Symbol( "TXTKU" );
    internal static readonly __Symbol _txttyppschodia = new __Symbol( "TXTTYPPSCHODIA" );
    internal static readonly __Symbol _txtcisloposchodia = new __Symbol( "TXTCISLOPOSCHODIA" );
    internal static readonly __Symbol _groupclenovia = new __Symbol( "GROUPCLENOVIA" );
    internal static readonly __Symbol _groupbox10 = new __Symbol( "GROUPBOX10" );
    internal static readonly __Symbol _txtulica1 = new __Symbol( "TXTULICA1" );
    internal static readonly __Symbol _txtvztahkobjektu = new __Symbol( "TXTVZTAHKOBJEKTU" );
    internal static readonly __Symbol _w_majetok = new __Symbol( "W_MAJETOK" );
    internal static readonly __Symbol _adresa = new __Symbol( "ADRESA" );
    internal static readonly __Symbol _btnzapis = new __Symbol( "BTNZAPIS" );
    internal static readonly __Symbol _sc_popl10 = new __Symbol( "SC_POPL10" );
    internal static readonly __Symbol _btneditvztah = new __Symbol( "BTNEDITVZTAH" );
    internal static readonly __Symbol _vztah = new __Symbol( "VZTAH" );
    internal static readonly __Symbol _sc_druh1a = new __Symbol( "SC_DRUH1A" );
    internal static readonly __Symbol _sc_do1 = new __Symbol( "SC_DO1" );
    internal static readonly __Symbol _txtznamka2 = new __Symbol( "TXTZNAMKA2" );
    internal static readonly __Symbol _datnar = new __Symbol( "DATNAR" );
    internal static readonly __Symbol _txtdrzanie4 = new __Symbol( "TXTDRZANIE4" );
    /// <summary>
    /// SUB_CLENDOMACNOSTIOKNO sits inside the run that ends with W_URAD, not next to the BBROWSER
    /// text it resembles. Where a field sits in the list has no effect on its value.
    /// </summary>
    internal static readonly __Symbol _sub_clendomacnostiokno = new __Symbol( "SUB_CLENDOMACNOSTIOKNO" );
    internal static readonly __Symbol _predpis = new __Symbol( "PREDPIS" );
    internal static readonly __Symbol _evc = new __Symbol( "EVC" );
    internal static readonly __Symbol _chksuhlas = new __Symbol( "CHKSUHLAS" );
    internal static readonly __Symbol _txtziadost = new __Symbol( "TXTZIADOST" );
    internal static readonly __Symbol _ziadost = new __Symbol( "ZIADOST" );
    internal static readonly __Symbol _txtcislo = new __Symbol( "TXTCISLO" );
    internal static readonly __Symbol _txtpoplatok = new __Symbol( "TXTPOPLATOK" );
    internal static readonly __Symbol _txtuhradene = new __Symbol( "TXTUHRADENE" );
    internal static readonly __Symbol _txtsaldo = new __Symbol( "TXTSALDO" );
    internal static readonly __Symbol _w_urad = new __Symbol( "W_URAD" );
    internal static readonly __Symbol _cis_ul = new __Symbol( "CIS_UL" );
    internal static readonly __Symbol _cisulic = new __Symbol( "CISULIC" );
    internal static readonly __Symbol _datum_zmeny = new __Symbol( "DATUM_ZMENY" );
    internal static readonly __Symbol _datum2 = new __Symbol( "DATUM2" );
    /// <summary>
    /// DOBADO1 through DOBADO14 are listed in plain text order, so 10 to 14 come right after 1 and
    /// before 2. A new DOBADO15 placed by the same ordering would go between DOBADO14 and DOBADO2.
    /// Placing it elsewhere compiles just the same.
    /// </summary>
    internal static readonly __Symbol _dobado1 = new __Symbol( "DOBADO1" );
    internal static readonly __Symbol _dobado10 = new __Symbol( "DOBADO10" );
    internal static readonly __Symbol _dobado11 = new __Symbol( "DOBADO11" );
    internal static readonly __Symbol _dobado12 = new __Symbol( "DOBADO12" );
    internal static readonly __Symbol _dobado13 = new __Symbol( "DOBADO13" );
    internal static readonly __Symbol _dobado14 = new __Symbol( "DOBADO14" );
    internal static readonly __Symbol _dobado2 = new __Symbol( "DOBADO2" );
    internal static readonly __Symbol _dobado3 = new __Symbol( "DOBADO3" );
    internal static readonly __Symbol _dobado4 = new __Symbol( "DOBADO4" );
    internal static readonly __Symbol _dobado5 = new __Symbol( "DOBADO5" );
    internal static readonly __Symbol _dobado6 = new __Symbol( "DOBADO6" );
    internal static readonly __Symbol _dobado7 = new __Symbol( "DOBADO7" );
    internal static readonly __Symbol _dobado8 = new __Symbol( "DOBADO8" );
    internal static readonly __Symbol _dobado9 = new __Symbol( "DOBADO9" );
    /// <summary>
    /// DOBAOD1 through DOBAOD14 mirror the DOBADO block above, with the same fourteen numbers in
    /// the same text order. Each number appears once in each block, so adding a number to one block
    /// without the other leaves the two series with different lengths.
    /// </summary>
    internal static readonly __Symbol _dobaod1 = new __Symbol( "DOBAOD1" );
    internal static readonly __Symbol _dobaod10 = new __Symbol( "DOBAOD10" );
    internal static readonly __Symbol _dobaod11 = new __Symbol( "DOBAOD11" );
    internal static readonly __Symbol _dobaod12 = new __Symbol( "DOBAOD12" );
    internal static readonly __Symbol _dobaod13 = new __Symbol( "DOBAOD13" );
    internal static readonly __Symbol _dobaod14 = new __Symbol( "DOBAOD14" );
    internal static readonly __Symbol _dobaod2 = new __Symbol( "DOBAOD2" );
    internal static readonly __Symbol _dobaod3 = new __Symbol( "DOBAOD3" );
    internal static readonly __Symbol _dobaod4 = new __Symbol( "DOBAOD4" );
    internal static readonly __Symbol _dobaod5 = new __Symbol( "DOBAOD5" );
    internal static readonly __Symbol _dobaod6 = new __Symbol( "DOBAOD6" );
    internal static readonly __Symbol _dobaod7 = new __Symbol( "DOBAOD7" );
    internal static readonly __Symbol _dobaod8 = new __Symbol( "DOBAOD8" );
    internal static readonly __Symbol _dobaod9 = new __Symbol( "DOBAOD9" );
    internal static readonly __Symbol _fax = new __Symbol( "FAX" );
    internal static readonly __Symbol _ico = new __Symbol( "ICO" );
    internal static readonly __Symbol _prevadzka = new __Symbol( "PREVADZKA" );
    /// <summary>
    /// Several texts in this run come in pairs that differ only by a trailing digit: MESTO1 and
    /// MESTO2, PSC and PSC1, TELEFON and TELEFON1. ULICA2 appears without an ULICA1 here. The digit
    /// always belongs to the text, so _psc and _psc1 never refer to the same symbol.
    /// </summary>
    internal static readonly __Symbol _ulica2 = new __Symbol( "ULICA2" );
    internal static readonly __Symbol _psc = new __Symbol( "PSC" );
    internal static readonly __Symbol _telefon = new __Symbol( "TELEFON" );
    internal static readonly __Symbol _mesto2 = new __Symbol( "MESTO2" );
    internal static readonly __Symbol _mesto1 = new __Symbol( "MESTO1" );
    internal static readonly __Symbol _telefon1 = new __Symbol( "TELEFON1" );
    internal static readonly __Symbol _zrusena = new __Symbol( "ZRUSENA" );
    internal static readonly __Symbol _osobitnaod = new __Symbol( "OSOBITNAOD" );
    internal static readonly __Symbol _osobitnado = new __Symbol( "OSOBITNADO" );
    internal static readonly __Symbol _ppdoba = new __Symbol( "PPDOBA" );
    internal static readonly __Symbol _znacka = new __Symbol( "ZNACKA" );
    internal static readonly __Symbol _porcis = new __Symbol( "PORCIS" );
    internal static readonly __Symbol _psc1 = new __Symbol( "PSC1" );
    internal static readonly __Symbol _skratka = new __Symbol( "SKRATKA" );
    internal static readonly __Symbol _zac_podnik = new __Symbol( "ZAC_PODNIK" );
    internal static readonly __Symbol _platn_do = new __Symbol( "PLATN_DO" );
    internal static readonly __Symbol _oblast = new __Symbol( "OBLAST" );
    internal static readonly __Symbol _btnregcis5 = new __Symbol( "BTNREGCIS5" );
    internal static readonly __Symbol _podoblast = new __Symbol( "PODOBLAST" );
    internal static readonly __Symbol _predmet = new __Symbol( "PREDMET" );
    internal static readonly __Symbol _suhlas = new __Symbol( "SUHLAS" );
    /// <summary>
    /// The SUBJEKT series in this run uses no number, then 1, then 4 through 9. SUBJEKT4 comes
    /// before UL15, and SUBJEKT9 is separated from SUBJEKT8 by a block of FIXEDTEXT lines. Before
    /// picking 2 or 3 for a new one, search every part of the class for that exact text.
    /// </summary>
    internal static readonly __Symbol _subjekt = new __Symbol( "SUBJEKT" );
    internal static readonly __Symbol _subjekt1 = new __Symbol( "SUBJEKT1" );
    /// <summary>
    /// UL6 through UL9 appear here, UL15 a few lines down, and UL10 and UL11 after GROUPBOX9.
    /// Within this part the numbers are not one contiguous block, so the next free number cannot be
    /// read off the last line. Search for the full text in all parts first.
    /// </summary>
    internal static readonly __Symbol _ul6 = new __Symbol( "UL6" );
    internal static readonly __Symbol _ul7 = new __Symbol( "UL7" );
    internal static readonly __Symbol _ul8 = new __Symbol( "UL8" );
    internal static readonly __Symbol _ul9 = new __Symbol( "UL9" );
    internal static readonly __Symbol _txtzac = new __Symbol( "TXTZAC" );
    internal static readonly __Symbol _txtzrus = new __Symbol( "TXTZRUS" );
    internal static readonly __Symbol _subjekt4 = new __Symbol( "SUBJEKT4" );
    internal static readonly __Symbol _ul15 = new __Symbol( "UL15" );
    internal static readonly __Symbol _btnpodoblast = new __Symbol( "BTNPODOBLAST" );
    internal static readonly __Symbol _fixedtext37 = new __Symbol( "FIXEDTEXT37" );
    internal static readonly __Symbol _groupbox11 = new __Symbol( "GROUPBOX11" );
    internal static readonly __Symbol _subjekt5 = new __Symbol( "SUBJEKT5" );
    internal static readonly __Symbol _subjekt6 = new __Symbol( "SUBJEKT6" );
    internal static readonly __Symbol _subjekt7 = new __Symbol( "SUBJEKT7" );
    internal static readonly __Symbol _subjekt8 = new __Symbol( "SUBJEKT8" );
    internal static readonly __Symbol _fixedtext35 = new __Symbol( "FIXEDTEXT35" );
    internal static readonly __Symbol _fixedtext39 = new __Symbol( "FIXEDTEXT39" );
    internal static readonly __Symbol _fixedtext40 = new __Symbol( "FIXEDTEXT40" );
    internal static readonly __Symbol _fixedtext41 = new __Symbol( "FIXEDTEXT41" );
    internal static readonly __Symbol _fixedtext42 = new __Symbol( "FIXEDTEXT42" );
    internal static readonly __Symbol _fixedtext43 = new __Symbol( "FIXEDTEXT43" );
    internal static readonly __Symbol _fixedtext44 = new __Symbol( "FIXEDTEXT44" );
    internal static readonly __Symbol _subjekt9 = new __Symbol( "SUBJEKT9" );
    internal static readonly __Symbol _fixedtext36 = new __Symbol( "FIXEDTEXT36" );
    internal static readonly __Symbol _fixedtext45 = new __Symbol( "FIXEDTEXT45" );
    internal static readonly __Symbol _fixedtext46 = new __Symbol( "FIXEDTEXT46" );
    internal static readonly __Symbol _groupbox9 = new __Symbol( "GROUPBOX9" );
    internal static readonly __Symbol _ul10 = new __Symbol( "UL10" );
    internal static readonly __Symbol _ul11 = new __Symbol( "UL11" );
    internal static readonly __Symbol _reklamacie = new __Symbol( "REKLAMACIE" );
    internal static readonly __Symbol _zavazky = new __Symbol( "ZAVAZKY" );
    internal static readonly __Symbol _fixedtext47 = new __Symbol( "FIXEDTEXT47" );
    internal static readonly __Symbol _fixedtext48 = new __Symbol( "FIXEDTEXT48" );
    /// <summary>
    /// W_PREVADZKY closes the longest run in this part. That run starts at CIS_UL and includes the
    /// DOBADO and DOBAOD blocks, the SUBJEKT and UL series and most of the FIXEDTEXT and GROUPBOX
    /// lines.
    /// </summary>
    internal static readonly __Symbol _w_prevadzky = new __Symbol( "W_PREVADZKY" );
    /// <summary>
    /// The ZENICH_ texts form a family of twenty-two suffixes. Each one has a NEVESTA_ counterpart
    /// with the same suffix in the next block. A field added to one family usually needs its twin
    /// checked in the other, because nothing in C# keeps the two in step.
    /// </summary>
    internal static readonly __Symbol _zenich_titul = new __Symbol( "ZENICH_TITUL" );
    internal static readonly __Symbol _zenich_meno = new __Symbol( "ZENICH_MENO" );
    /// <summary>
    /// FIXEDTEXT2 to FIXEDTEXT5 are interleaved with the first ZENICH_ fields rather than gathered
    /// with the other FIXEDTEXT lines. Their position in the list has no effect on their values.
    /// </summary>
    internal static readonly __Symbol _fixedtext2 = new __Symbol( "FIXEDTEXT2" );
    internal static readonly __Symbol _zenich_cisloop = new __Symbol( "ZENICH_CISLOOP" );
    internal static readonly __Symbol _fixedtext3 = new __Symbol( "FIXEDTEXT3" );
    internal static readonly __Symbol _zenich_rc = new __Symbol( "ZENICH_RC" );
    internal static readonly __Symbol _fixedtext4 = new __Symbol( "FIXEDTEXT4" );
    internal static readonly __Symbol _zenich_datnar = new __Symbol( "ZENICH_DATNAR" );
    internal static readonly __Symbol _fixedtext5 = new __Symbol( "FIXEDTEXT5" );
    internal static readonly __Symbol _zenich_miestonarodenia = new __Symbol( "ZENICH_MIESTONARODENIA" );
    internal static readonly __Symbol _zenich_rodinnystav = new __Symbol( "ZENICH_RODINNYSTAV" );
    internal static readonly __Symbol _zenich_miestonarodeniaokres = new __Symbol( "ZENICH_MIESTONARODENIAOKRES" );
    internal static readonly __Symbol _zenich_narodnost = new __Symbol( "ZENICH_NARODNOST" );
    internal static readonly __Symbol _zenich_statnaprislusnost = new __Symbol( "ZENICH_STATNAPRISLUSNOST" );
    internal static readonly __Symbol _zenich_priezvisko = new __Symbol( "ZENICH_PRIEZVISKO" );
    internal static readonly __Symbol _zenich_denvydaniaop = new __Symbol( "ZENICH_DENVYDANIAOP" );
    internal static readonly __Symbol _zenich_miestovydaniaop = new __Symbol( "ZENICH_MIESTOVYDANIAOP" );
    internal static readonly __Symbol _zenich_platnostop = new __Symbol( "ZENICH_PLATNOSTOP" );
    internal static readonly __Symbol _zenich_snubenec = new __Symbol( "ZENICH_SNUBENEC" );
    internal static readonly __Symbol _zenich_rodnylist = new __Symbol( "ZENICH_RODNYLIST" );
    internal static readonly __Symbol _zenich_matka = new __Symbol( "ZENICH_MATKA" );
    internal static readonly __Symbol _zenich_otec = new __Symbol( "ZENICH_OTEC" );
    internal static readonly __Symbol _zenich_najvyzsievzdelanie = new __Symbol( "ZENICH_NAJVYZSIEVZDELANIE" );
    internal static readonly __Symbol _zenich_rozsudokorozvode = new __Symbol( "ZENICH_ROZSUDOKOROZVODE" );
    internal static readonly __Symbol _txtvzdelanie = new __Symbol( "TXTVZDELANIE" );
    internal static readonly __Symbol _zenich_tvarpriezviska = new __Symbol( "ZENICH_TVARPRIEZVISKA" );
    internal static readonly __Symbol _zenich_kolkemanzelstvo = new __Symbol( "ZENICH_KOLKEMANZELSTVO" );
    /// <summary>
    /// TABCONTROL1_PAGE1 follows the last ZENICH_ field, TABCONTROL1_PAGE2 follows the last
    /// NEVESTA_ field, and TABCONTROL1_PAGE3 follows the DETI_ block. The plain TABCONTROL1 comes
    /// after all three pages. A fourth page would be the separate text TABCONTROL1_PAGE4, with
    /// field _tabcontrol1_page4.
    /// </summary>
    internal static readonly __Symbol _tabcontrol1_page1 = new __Symbol( "TABCONTROL1_PAGE1" );
    /// <summary>
    /// The NEVESTA_ block holds twenty-three texts. They are the same twenty-two suffixes as
    /// ZENICH_, though in a partly different order, plus one more. Because the order differs,
    /// matching the two families line by line gives wrong pairs. Match them by suffix.
    /// </summary>
    internal static readonly __Symbol _nevesta_titul = new __Symbol( "NEVESTA_TITUL" );
    internal static readonly __Symbol _nevesta_meno = new __Symbol( "NEVESTA_MENO" );
    internal static readonly __Symbol _nevesta_priezvisko = new __Symbol( "NEVESTA_PRIEZVISKO" );
    /// <summary>
    /// NEVESTA_RODNE_PRIEZVISKO is the one NEVESTA_ suffix with no ZENICH_ counterpart in this
    /// class. Code that walks both families by suffix must allow for it, or it will look up a
    /// ZENICH_RODNE_PRIEZVISKO field that does not exist and fail to compile.
    /// </summary>
    internal static readonly __Symbol _nevesta_rodne_priezvisko = new __Symbol( "NEVESTA_RODNE_PRIEZVISKO" );
    internal static readonly __Symbol _nevesta_rc = new __Symbol( "NEVESTA_RC" );
    internal static readonly __Symbol _nevesta_datnar = new __Symbol( "NEVESTA_DATNAR" );
    internal static readonly __Symbol _nevesta_rodinnystav = new __Symbol( "NEVESTA_RODINNYSTAV" );
    internal static readonly __Symbol _nevesta_miestonarodenia = new __Symbol( "NEVESTA_MIESTONARODENIA" );
    internal static readonly __Symbol _nevesta_miestonarodeniaokres = new __Symbol( "NEVESTA_MIESTONARODENIAOKRES" );
    internal static readonly __Symbol _nevesta_miestovydaniaop = new __Symbol( "NEVESTA_MIESTOVYDANIAOP" );
    internal static readonly __Symbol _nevesta_denvydaniaop = new __Symbol( "NEVESTA_DENVYDANIAOP" );
    internal static readonly __Symbol _nevesta_cisloop = new __Symbol( "NEVESTA_CISLOOP" );
    internal static readonly __Symbol _nevesta_statnaprislusnost = new __Symbol( "NEVESTA_STATNAPRISLUSNOST" );
    internal static readonly __Symbol _nevesta_narodnost = new __Symbol( "NEVESTA_NARODNOST" );
    internal static readonly __Symbol _nevesta_platnostop = new __Symbol( "NEVESTA_PLATNOSTOP" );
    internal static readonly __Symbol _nevesta_rodnylist = new __Symbol( "NEVESTA_RODNYLIST" );
    internal static readonly __Symbol _nevesta_matka = new __Symbol( "NEVESTA_MATKA" );
    internal static readonly __Symbol _nevesta_snubenec = new __Symbol( "NEVESTA_SNUBENEC" );
    internal static readonly __Symbol _nevesta_otec = new __Symbol( "NEVESTA_OTEC" );
    internal static readonly __Symbol _nevesta_najvyzsievzdelanie = new __Symbol( "NEVESTA_NAJVYZSIEVZDELANIE" );
    internal static readonly __Symbol _nevesta_rozsudokorozvode = new __Symbol( "NEVESTA_ROZSUDOKOROZVODE" );
    internal static readonly __Symbol _nevesta_tvarpriezviska = new __Symbol( "NEVESTA_TVARPRIEZVISKA" );
    internal static readonly __Symbol _nevesta_kolkemanzelstvo = new __Symbol( "NEVESTA_KOLKEMANZELSTVO" );
    internal static readonly __Symbol _tabcontrol1_page2 = new __Symbol( "TABCONTROL1_PAGE2" );
    /// <summary>
    /// DETI_DOHODAPRIEZVISKO, DETI_PRIEZVISKOMR, DETI_PRIEZVISKOZR and DETI_SPOLOCNE are the only
    /// DETI_ texts in this part. They sit between TABCONTROL1_PAGE2 and TABCONTROL1_PAGE3.
    /// </summary>
    internal static readonly __Symbol _deti_dohodapriezvisko = new __Symbol( "DETI_DOHODAPRIEZVISKO" );
    internal static readonly __Symbol _deti_priezviskomr = new __Symbol( "DETI_PRIEZVISKOMR" );
    internal static readonly __Symbol _deti_priezviskozr = new __Symbol( "DETI_PRIEZVISKOZR" );
    internal static readonly __Symbol _deti_spolocne = new __Symbol( "DETI_SPOLOCNE" );
    internal static readonly __Symbol _tabcontrol1_page3 = new __Symbol( "TABCONTROL1_PAGE3" );
    internal static readonly __Symbol _tabcontrol1 = new __Symbol( "TABCONTROL1" );
    /// <summary>
    /// TXTPOZNAMKA1 to TXTPOZNAMKA4 appear here, TXTPOZNAMKA5 in the next run, and TXTPOZNAMKA6 to
    /// TXTPOZNAMKA8 a few lines after that. The unnumbered TXTPOZNAMKA is near the top of the list.
    /// A ninth text, TXTPOZNAMKA9, would be new.
    /// </summary>
    internal static readonly __Symbol _txtpoznamka1 = new __Symbol( "TXTPOZNAMKA1" );
    internal static readonly __Symbol _txtpoznamka2 = new __Symbol( "TXTPOZNAMKA2" );
    internal static readonly __Symbol _txtpoznamka3 = new __Symbol( "TXTPOZNAMKA3" );
    internal static readonly __Symbol _txtpoznamka4 = new __Symbol( "TXTPOZNAMKA4" );
    internal static readonly __Symbol _w_svadba = new __Symbol( "W_SVADBA" );
    /// <summary>
    /// SINGLELINEEDIT1 is the only SINGLELINEEDIT text in this part. The trailing 1 does not imply
    /// that other numbers exist.
    /// </summary>
    internal static readonly __Symbol _singlelineedit1 = new __Symbol( "SINGLELINEEDIT1" );
    /// <summary>
    /// MATKA and OTEC are plain texts, separate from ZENICH_MATKA, NEVESTA_MATKA, ZENICH_OTEC and
    /// NEVESTA_OTEC above. Using the plain field where a prefixed one is meant still compiles, but
    /// it yields a different symbol.
    /// </summary>
    internal static readonly __Symbol _matka = new __Symbol( "MATKA" );
    internal static readonly __Symbol _otec = new __Symbol( "OTEC" );
    internal static readonly __Symbol _typslavnosti = new __Symbol( "TYPSLAVNOSTI" );
    internal static readonly __Symbol _termin = new __Symbol( "TERMIN" );
    internal static readonly __Symbol _w_uvitanie = new __Symbol( "W_UVITANIE" );
    /// <summary>
    /// CISLOOP and PLATNOSTOP here are likewise separate from the ZENICH_ and NEVESTA_ texts that
    /// end in the same words.
    /// </summary>
    internal static readonly __Symbol _cisloop = new __Symbol( "CISLOOP" );
    internal static readonly __Symbol _platnostop = new __Symbol( "PLATNOSTOP" );
    internal static readonly __Symbol _vyberstravy = new __Symbol( "VYBERSTRAVY" );
    internal static readonly __Symbol _navrhzariadenia = new __Symbol( "NAVRHZARIADENIA" );
    internal static readonly __Symbol _prijem = new __Symbol( "PRIJEM" );
    internal static readonly __Symbol _fixedtext38 = new __Symbol( "FIXEDTEXT38" );
    internal static readonly __Symbol _w_stravovanie = new __Symbol( "W_STRAVOVANIE" );
    internal static readonly __Symbol _adresazamestnania = new __Symbol( "ADRESAZAMESTNANIA" );
    internal static readonly __Symbol _cistyprijem = new __Symbol( "CISTYPRIJEM" );
    internal static readonly __Symbol _datumspracovania = new __Symbol( "DATUMSPRACOVANIA" );
    internal static readonly __Symbol _datumukoncenia = new __Symbol( "DATUMUKONCENIA" );
    internal static readonly __Symbol _dovodopatrovania = new __Symbol( "DOVODOPATROVANIA" );
    internal static readonly __Symbol _dovodukoncenia = new __Symbol( "DOVODUKONCENIA" );
    internal static readonly __Symbol _dovodziadosti = new __Symbol( "DOVODZIADOSTI" );
    internal static readonly __Symbol _druhobjektu = new __Symbol( "DRUHOBJEKTU" );
    internal static readonly __Symbol _druhsluzby = new __Symbol( "DRUHSLUZBY" );
    internal static readonly __Symbol _druhvlastnictva = new __Symbol( "DRUHVLASTNICTVA" );
    internal static readonly __Symbol _chkdochodok = new __Symbol( "CHKDOCHODOK" );
    internal static readonly __Symbol _chksposobilost = new __Symbol( "CHKSPOSOBILOST" );
    internal static readonly __Symbol _pocetmiestnosti = new __Symbol( "POCETMIESTNOSTI" );
    internal static readonly __Symbol _pocetclenov = new __Symbol( "POCETCLENOV" );
    internal static readonly __Symbol _kontaktneosoby = new __Symbol( "KONTAKTNEOSOBY" );
    internal static readonly __Symbol _zamestnanie = new __Symbol( "ZAMESTNANIE" );
    /// <summary>
    /// TYP2 is in this run while TYP1 is back in the run that ends with W_MAJETOK. The pair is
    /// linked only by the shared text, so removing one does not affect the other.
    /// </summary>
    internal static readonly __Symbol _typ2 = new __Symbol( "TYP2" );
    internal static readonly __Symbol _txtdruhsluzby = new __Symbol( "TXTDRUHSLUZBY" );
    internal static readonly __Symbol _txtdruhvlastnictva = new __Symbol( "TXTDRUHVLASTNICTVA" );
    internal static readonly __Symbol _txtdovodopatrovania = new __Symbol( "TXTDOVODOPATROVANIA" );
    internal static readonly __Symbol _txtdovodziadosti = new __Symbol( "TXTDOVODZIADOSTI" );
    internal static readonly __Symbol _txtclenovia = new __Symbol( "TXTCLENOVIA" );
    internal static readonly __Symbol _txtdruhobjektu = new __Symbol( "TXTDRUHOBJEKTU" );
    internal static readonly __Symbol _txtcistyprijem = new __Symbol( "TXTCISTYPRIJEM" );
    internal static readonly __Symbol _grouprozhodnutie = new __Symbol( "GROUPROZHODNUTIE" );
    /// <summary>
    /// These three repeat the earlier BTNSUB group with PRIJEM appended. The order within the group
    /// matches the earlier one: VYMAZ, PRIDAJ, ZMENA.
    /// </summary>
    internal static readonly __Symbol _btnsubvymazprijem = new __Symbol( "BTNSUBVYMAZPRIJEM" );
    internal static readonly __Symbol _btnsubpridajprijem = new __Symbol( "BTNSUBPRIDAJPRIJEM" );
    internal static readonly __Symbol _btnsubzmenaprijem = new __Symbol( "BTNSUBZMENAPRIJEM" );
    internal static readonly __Symbol _txtpoznamka5 = new __Symbol( "TXTPOZNAMKA5" );
    /// <summary>
    /// BBROWSERPRIJMOVEPOMERY, TXTPRIJMOVEPOMERY further down and SUB_PRIJMOVEPOMERYOKNO on the
    /// last line share PRIJMOVEPOMERY in their texts. All three are still separate fields.
    /// </summary>
    internal static readonly __Symbol _bbrowserprijmovepomery = new __Symbol( "BBROWSERPRIJMOVEPOMERY" );
    internal static readonly __Symbol _txtpoznamka6 = new __Symbol( "TXTPOZNAMKA6" );
    internal static readonly __Symbol _txtpoznamka7 = new __Symbol( "TXTPOZNAMKA7" );
    internal static readonly __Symbol _txtpoznamka8 = new __Symbol( "TXTPOZNAMKA8" );
    internal static readonly __Symbol _w_socialne = new __Symbol( "W_SOCIALNE" );
    internal static readonly __Symbol _celkovyprijeminychosob = new __Symbol( "CELKOVYPRIJEMINYCHOSOB" );
    internal static readonly __Symbol _chkdotacia = new __Symbol( "CHKDOTACIA" );
    internal static readonly __Symbol _chknavsteva = new __Symbol( "CHKNAVSTEVA" );
    internal static readonly __Symbol _chkprispevok = new __Symbol( "CHKPRISPEVOK" );
    internal static readonly __Symbol _chkvypomoc = new __Symbol( "CHKVYPOMOC" );
    internal static readonly __Symbol _majetok = new __Symbol( "MAJETOK" );
    internal static readonly __Symbol _txtmajetok = new __Symbol( "TXTMAJETOK" );
    internal static readonly __Symbol _txtpredmet = new __Symbol( "TXTPREDMET" );
    internal static readonly __Symbol _txtzavazky = new __Symbol( "TXTZAVAZKY" );
    internal static readonly __Symbol _txtprijmovepomery = new __Symbol( "TXTPRIJMOVEPOMERY" );
    internal static readonly __Symbol _txtcelkovyprijeminychosob = new __Symbol( "TXTCELKOVYPRIJEMINYCHOSOB" );
    internal static readonly __Symbol _w_dotacie = new __Symbol( "W_DOTACIE" );
    internal static readonly __Symbol _celyprojekt = new __Symbol( "CELYPROJEKT" );
    internal static readonly __Symbol _datumvzniku = new __Symbol( "DATUMVZNIKU" );
    internal static readonly __Symbol _financovanie = new __Symbol( "FINANCOVANIE" );
    internal static readonly __Symbol _garancia = new __Symbol( "GARANCIA" );
    internal static readonly __Symbol _harmonogram = new __Symbol( "HARMONOGRAM" );
    internal static readonly __Symbol _zdroj = new __Symbol( "ZDROJ" );
    internal static readonly __Symbol _projekt = new __Symbol( "PROJEKT" );
    /// <summary>
    /// TXTFINANCOVANIE has numbered companions TXTFINANCOVANIE1 and TXTFINANCOVANIE2 a few lines
    /// down, beside the plain FINANCOVANIE above. These are four distinct symbols.
    /// </summary>
    internal static readonly __Symbol _txtfinancovanie = new __Symbol( "TXTFINANCOVANIE" );
    internal static readonly __Symbol _txtprehlad = new __Symbol( "TXTPREHLAD" );
    internal static readonly __Symbol _pozadovanasuma = new __Symbol( "POZADOVANASUMA" );
    internal static readonly __Symbol _prehladza5rokov = new __Symbol( "PREHLADZA5ROKOV" );
    internal static readonly __Symbol _txtfinancovanie1 = new __Symbol( "TXTFINANCOVANIE1" );
    internal static readonly __Symbol _txtfinancovanie2 = new __Symbol( "TXTFINANCOVANIE2" );
    internal static readonly __Symbol _w_nfdotacia = new __Symbol( "W_NFDOTACIA" );
    internal static readonly __Symbol _cis_ul_dod = new __Symbol( "CIS_UL_DOD" );
    internal static readonly __Symbol _dat_roz = new __Symbol( "DAT_ROZ" );
    internal static readonly __Symbol _dlzka = new __Symbol( "DLZKA" );
    internal static readonly __Symbol _dni = new __Symbol( "DNI" );
    internal static readonly __Symbol _dodavatel = new __Symbol( "DODAVATEL" );
    internal static readonly __Symbol _chodnik = new __Symbol( "CHODNIK" );
    internal static readonly __Symbol _ine = new __Symbol( "INE" );
    internal static readonly __Symbol _vyuzitie = new __Symbol( "VYUZITIE" );
    internal static readonly __Symbol _umiestnenie = new __Symbol( "UMIESTNENIE" );
    internal static readonly __Symbol _ulica_dod = new __Symbol( "ULICA_DOD" );
    internal static readonly __Symbol _mesto_dod = new __Symbol( "MESTO_DOD" );
    internal static readonly __Symbol _psc_dod = new __Symbol( "PSC_DOD" );
    internal static readonly __Symbol _zodp_ziad = new __Symbol( "ZODP_ZIAD" );
    internal static readonly __Symbol _zodp_dod = new __Symbol( "ZODP_DOD" );
    internal static readonly __Symbol _spz = new __Symbol( "SPZ" );
    /// <summary>
    /// R_Z1 appears here, R_Z2 a few lines down, and the plain R_Z later in the same run. As with
    /// the other numbered series, the unnumbered text comes after its numbered companions in the
    /// list.
    /// </summary>
    internal static readonly __Symbol _r_z1 = new __Symbol( "R_Z1" );
    internal static readonly __Symbol _splatnost = new __Symbol( "SPLATNOST" );
    internal static readonly __Symbol _pocmiest = new __Symbol( "POCMIEST" );
    internal static readonly __Symbol _ztp = new __Symbol( "ZTP" );
    internal static readonly __Symbol _zrusenie = new __Symbol( "ZRUSENIE" );
    internal static readonly __Symbol _ma_dat = new __Symbol( "MA_DAT" );
    internal static readonly __Symbol _r_z2 = new __Symbol( "R_Z2" );
    internal static readonly __Symbol _rozhodnutie = new __Symbol( "ROZHODNUTIE" );
    internal static readonly __Symbol _sc_dat_roz = new __Symbol( "SC_DAT_ROZ" );
    internal static readonly __Symbol _sc_kto = new __Symbol( "SC_KTO" );
    internal static readonly __Symbol _sc_umistnenie = new __Symbol( "SC_UMISTNENIE" );
    internal static readonly __Symbol _sc_vymera = new __Symbol( "SC_VYMERA" );
    /// <summary>
    /// SC_OD is followed later in this run by SC_OD1 and SC_OD2. Each one is a distinct text.
    /// </summary>
    internal static readonly __Symbol _sc_od = new __Symbol( "SC_OD" );
    /// <summary>
    /// SC_DNI starts a series that continues with SC_DNI1 to SC_DNI4 a few lines below and SC_DNI5
    /// after R_Z. That gives six texts in all, so a new member would be SC_DNI6.
    /// </summary>
    internal static readonly __Symbol _sc_dni = new __Symbol( "SC_DNI" );
    internal static readonly __Symbol _sirka = new __Symbol( "SIRKA" );
    internal static readonly __Symbol _btnvytvorsplatkuverejp = new __Symbol( "BTNVYTVORSPLATKUVEREJP" );
    internal static readonly __Symbol _sc_dni1 = new __Symbol( "SC_DNI1" );
    internal static readonly __Symbol _sc_dni2 = new __Symbol( "SC_DNI2" );
    internal static readonly __Symbol _sc_dni3 = new __Symbol( "SC_DNI3" );
    internal static readonly __Symbol _sc_dni4 = new __Symbol( "SC_DNI4" );
    /// <summary>
    /// BTNEDIT2 is listed before BTNEDIT1. Order never affects values here, so both fields hold
    /// their own symbols whatever their position.
    /// </summary>
    internal static readonly __Symbol _btnedit2 = new __Symbol( "BTNEDIT2" );
    internal static readonly __Symbol _sc_od1 = new __Symbol( "SC_OD1" );
    internal static readonly __Symbol _sc_od2 = new __Symbol( "SC_OD2" );
    internal static readonly __Symbol _r_z = new __Symbol( "R_Z" );
    internal static readonly __Symbol _sc_dni5 = new __Symbol( "SC_DNI5" );
    internal static readonly __Symbol _vozovka = new __Symbol( "VOZOVKA" );
    internal static readonly __Symbol _txtchodnik = new __Symbol( "TXTCHODNIK" );
    internal static readonly __Symbol _txtvozovka = new __Symbol( "TXTVOZOVKA" );
    internal static readonly __Symbol _kataster = new __Symbol( "KATASTER" );
    internal static readonly __Symbol _txtkataster = new __Symbol( "TXTKATASTER" );
    internal static readonly __Symbol _txtchodnik1 = new __Symbol( "TXTCHODNIK1" );
    internal static readonly __Symbol _btnedit1 = new __Symbol( "BTNEDIT1" );
    internal static readonly __Symbol _sc_pozn1 = new __Symbol( "SC_POZN1" );
    internal static readonly __Symbol _sc_pozn2 = new __Symbol( "SC_POZN2" );
    internal static readonly __Symbol _sc_pozn3 = new __Symbol( "SC_POZN3" );
    internal static readonly __Symbol _sc_pozn4 = new __Symbol( "SC_POZN4" );
    /// <summary>
    /// W_VEREJP closes the last W_-ended run, which starts at CIS_UL_DOD.
    /// </summary>
    internal static readonly __Symbol _w_verejp = new __Symbol( "W_VEREJP" );
    /// <summary>
    /// The three fields from BTNEDITDRUHPRIJMU to the end of the class follow the last W_ text, so
    /// this final group has no W_ line after it.
    /// </summary>
    internal static readonly __Symbol _btneditdruhprijmu = new __Symbol( "BTNEDITDRUHPRIJMU" );
    internal static readonly __Symbol _vyskaprijmu = new __Symbol( "VYSKAPRIJMU" );
    /// <summary>
    /// SUB_PRIJMOVEPOMERYOKNO matches the shape of SUB_CLENDOMACNOSTIOKNO earlier in the list. The
    /// two texts differ, so each is its own symbol.
    /// </summary>
    internal static readonly __Symbol _sub_prijmovepomeryokno = new __Symbol( "SUB_PRIJMOVEPOMERYOKNO" );
}
