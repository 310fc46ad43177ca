/*
 * Defines a fixed catalogue of X# __Symbol keys, one per upper-case text, for other code to read
 * as lookup keys. Nothing runs here but field initialisers: each static readonly field calls the
 * __Symbol constructor once with a literal, and callers only read the result. The texts fall into
 * families that recur through the class: a plain key with TXT-, SC_-, E- or BTN-prefixed
 * relatives, and numbered series whose members are each written out. Prefixes, underscores and
 * suffixes are all part of a text, so keys that look related never match one another.
 */
using XSharp;

/// <summary>
/// These symbols act as lookup keys, and only the text passed to each constructor is matched, never
/// the C# field name. Renaming a field is harmless, but editing a string breaks every lookup that
/// uses it. All fields are static readonly, so each symbol is created once, when the class is first
/// used, and is shared by every screen.
/// </summary>
internal static partial class FormFieldSymbols
{
    /// <summary>
    /// The field name and the symbol text differ here. Code that looks up this key matches "PZAKL",
    /// so keep the string when renaming the field.
    /// </summary>
    internal static readonly __Symbol BaseAmount = new __Symbol("PZAKL");
    /// <summary>
    /// Most fields take their C# name from the symbol text, lower-cased and with a leading
    /// underscore, so a key is easy to find from either side. The fields with English names are the
    /// exceptions. The runtime runs the type initialiser once, so every thread that reads a field
    /// sees the finished value.
    /// </summary>
    internal static readonly __Symbol _ppodn = new __Symbol("PPODN");
    internal static readonly __Symbol _pobyv = new __Symbol("POBYV");
    internal static readonly __Symbol _pperc = new __Symbol("PPERC");
    /// <summary>
    /// BROWSEVIEW and FORMVIEW are whole texts. The other keys ending in VIEW, such as SPLVIEW,
    /// UHRVIEW, PREPLVIEW, NEDOPLVIEW and PENALEVIEW, are separate symbols, so a match on one of
    /// these two never picks up the rest.
    /// </summary>
    internal static readonly __Symbol _browseview = new __Symbol("BROWSEVIEW");
    internal static readonly __Symbol _formview = new __Symbol("FORMVIEW");
    /// <summary>
    /// SUMA is a short text, and a symbol matches only its full text. Longer keys that start with
    /// it, such as SUMADOKL, SUMAUHR, SUMABSP, SUMASPL and SUMAPEN, and keys that contain it, such
    /// as ESUMA and SUMA_AUP, each need their own field to be reached.
    /// </summary>
    internal static readonly __Symbol _suma = new __Symbol("SUMA");
    internal static readonly __Symbol _p_dan = new __Symbol("P_DAN");
    internal static readonly __Symbol _adresat = new __Symbol("ADRESAT");
    /// <summary>
    /// AUTNEVYH and AUTPRED have partners TXTAUTNEVYH and TXTAUTPRED declared later. The TXT prefix
    /// becomes part of the text, so each partner is a distinct symbol, and code that handles the
    /// pair must name both fields.
    /// </summary>
    internal static readonly __Symbol _autnevyh = new __Symbol("AUTNEVYH");
    internal static readonly __Symbol _autpred = new __Symbol("AUTPRED");
    /// <summary>
    /// TMST and the later STMP use the same four letters in a different order. They are unrelated
    /// keys, so a slip between them compiles cleanly and only shows up as a lookup on the other
    /// text.
    /// </summary>
    internal static readonly __Symbol _tmst = new __Symbol("TMST");
    internal static readonly __Symbol _tlactyp = new __Symbol("TLACTYP");
    internal static readonly __Symbol _sumadokl = new __Symbol("SUMADOKL");
    internal static readonly __Symbol _byty = new __Symbol("BYTY");
    /// <summary>
    /// CISPOSTA has a TXT partner, TXTCISPOSTA, further down. Where a plain key and its TXT key
    /// both exist they are still two independent symbols, and editing one string leaves the other
    /// alone.
    /// </summary>
    internal static readonly __Symbol _cisdokl = new __Symbol("CISDOKL");
    internal static readonly __Symbol _cisposta = new __Symbol("CISPOSTA");
    internal static readonly __Symbol _cpodania = new __Symbol("CPODANIA");
    /// <summary>
    /// DATPRAV and DATPRAV1, like DATDOR and the SC_DATDOR series, differ only by a suffix and are
    /// separate symbols. A screen that works with both has to reference both fields.
    /// </summary>
    internal static readonly __Symbol _datdor = new __Symbol("DATDOR");
    internal static readonly __Symbol _datposta = new __Symbol("DATPOSTA");
    internal static readonly __Symbol _datprav = new __Symbol("DATPRAV");
    internal static readonly __Symbol _datprav1 = new __Symbol("DATPRAV1");
    internal static readonly __Symbol _datpredpis = new __Symbol("DATPREDPIS");
    internal static readonly __Symbol _datstorno = new __Symbol("DATSTORNO");
    /// <summary>
    /// DATUM is distinct from DATUMOD, DATUMDO and DATUM_OD declared further down. DATUMOD and
    /// DATUM_OD have the same letters with and without an underscore, but only the exact text,
    /// underscore included, decides which key a lookup gets.
    /// </summary>
    internal static readonly __Symbol _datum = new __Symbol("DATUM");
    internal static readonly __Symbol _druhdokl = new __Symbol("DRUHDOKL");
    internal static readonly __Symbol _druhpredpisu = new __Symbol("DRUHPREDPISU");
    internal static readonly __Symbol _idplatobnymodul = new __Symbol("IDPLATOBNYMODUL");
    /// <summary>
    /// SC_RODCIS, SC_KS, SC_DATUM and SC_DATDOR repeat nearby plain keys with an SC_ prefix. The
    /// prefix is part of the text, so SC_KS and KS, for example, never match, and code moving
    /// between the two must use the other field.
    /// </summary>
    internal static readonly __Symbol _sc_rodcis = new __Symbol("SC_RODCIS");
    internal static readonly __Symbol _sc_ks = new __Symbol("SC_KS");
    internal static readonly __Symbol _sc_datum = new __Symbol("SC_DATUM");
    internal static readonly __Symbol _sc_datdor = new __Symbol("SC_DATDOR");
    /// <summary>
    /// RODCIS, RODCIS1 and RODCIS2 are three separate texts. The same stem appears in many other
    /// keys, such as SC_RODCIS1, POV_RODCIS, PREPLRODCIS1, UHRRODCIS1 and DANRODCIS1. Each of those
    /// is its own symbol and shares nothing with these three but letters.
    /// </summary>
    internal static readonly __Symbol _rodcis = new __Symbol("RODCIS");
    internal static readonly __Symbol _priezvisko = new __Symbol("PRIEZVISKO");
    internal static readonly __Symbol _ks = new __Symbol("KS");
    internal static readonly __Symbol _rodcis1 = new __Symbol("RODCIS1");
    internal static readonly __Symbol _rodcis2 = new __Symbol("RODCIS2");
    /// <summary>
    /// The field name differs from the symbol text "PRAV". Only the string matters for the match,
    /// so change the field name freely but leave the text as it is.
    /// </summary>
    internal static readonly __Symbol ClientRight = new __Symbol("PRAV");
    /// <summary>
    /// The FIXEDTEXT keys in this class are 1 and 6 to 34, scattered through the file.
    /// THEFIXEDTEXT1 to THEFIXEDTEXT4 are a separate set. Before adding one, search the strings for
    /// the number, because a second field with the same text would be a second name for one key.
    /// </summary>
    internal static readonly __Symbol _fixedtext7 = new __Symbol("FIXEDTEXT7");
    internal static readonly __Symbol _fixedtext8 = new __Symbol("FIXEDTEXT8");
    internal static readonly __Symbol _fixedtext9 = new __Symbol("FIXEDTEXT9");
    /// <summary>
    /// GROUPBOX1 to GROUPBOX8 are spread out, and GROUPBOX6 is declared well after 7 and 8.
    /// Declaration order plays no part in lookup, so the numbers need not be contiguous in the
    /// file.
    /// </summary>
    internal static readonly __Symbol _groupbox1 = new __Symbol("GROUPBOX1");
    /// <summary>
    /// POPIS is a whole text. SC_POPIS, SC_POPIS1, UHRPOPIS, DRUHPOPIS, PRIDELENE_POPIS and the
    /// POPISIBA keys contain it but are distinct symbols.
    /// </summary>
    internal static readonly __Symbol _popis = new __Symbol("POPIS");
    internal static readonly __Symbol _groupbox2 = new __Symbol("GROUPBOX2");
    internal static readonly __Symbol _prijata = new __Symbol("PRIJATA");
    internal static readonly __Symbol _fixedtext10 = new __Symbol("FIXEDTEXT10");
    internal static readonly __Symbol _groupbox3 = new __Symbol("GROUPBOX3");
    internal static readonly __Symbol _groupbox4 = new __Symbol("GROUPBOX4");
    internal static readonly __Symbol _groupbox5 = new __Symbol("GROUPBOX5");
    internal static readonly __Symbol _fixedtext11 = new __Symbol("FIXEDTEXT11");
    internal static readonly __Symbol _txtcisposta = new __Symbol("TXTCISPOSTA");
    /// <summary>
    /// BTNPREDPIS, BTNSTORNODOKLADU and BTNDELLASTPRINT begin the BTN keys found throughout the
    /// class. A lookup treats each text as a whole word, so BTNSTORNO, declared later, does not
    /// match BTNSTORNODOKLADU.
    /// </summary>
    internal static readonly __Symbol _btnpredpis = new __Symbol("BTNPREDPIS");
    internal static readonly __Symbol _txtdatposta = new __Symbol("TXTDATPOSTA");
    /// <summary>
    /// TXTPREDPIS, TXTPREDPIS1 and TXTPREDPIS2 are three keys. Each string is written out rather
    /// than derived from the first, so changing one leaves the others as they were.
    /// </summary>
    internal static readonly __Symbol _txtpredpis = new __Symbol("TXTPREDPIS");
    internal static readonly __Symbol _txtpredpis1 = new __Symbol("TXTPREDPIS1");
    internal static readonly __Symbol _txtpredpis2 = new __Symbol("TXTPREDPIS2");
    internal static readonly __Symbol _btnstornodokladu = new __Symbol("BTNSTORNODOKLADU");
    internal static readonly __Symbol _txtstorno = new __Symbol("TXTSTORNO");
    internal static readonly __Symbol _btndellastprint = new __Symbol("BTNDELLASTPRINT");
    internal static readonly __Symbol _groupbox7 = new __Symbol("GROUPBOX7");
    internal static readonly __Symbol _groupbox8 = new __Symbol("GROUPBOX8");
    /// <summary>
    /// BYTY, STAVBY, POZEMKY and PES each have a TXT partner and a SUMA-prefixed key further down.
    /// Three of those join the words directly (SUMABYTY, SUMASTAVBY, SUMAPOZEMKY), but the fourth
    /// is SUMA_PES, so code that builds these texts by joining SUMA and the word must insert the
    /// underscore for PES.
    /// </summary>
    internal static readonly __Symbol _stavby = new __Symbol("STAVBY");
    internal static readonly __Symbol _pozemky = new __Symbol("POZEMKY");
    internal static readonly __Symbol _pes = new __Symbol("PES");
    internal static readonly __Symbol _txtbyty = new __Symbol("TXTBYTY");
    internal static readonly __Symbol _txtstavby = new __Symbol("TXTSTAVBY");
    internal static readonly __Symbol _txtpozemky = new __Symbol("TXTPOZEMKY");
    internal static readonly __Symbol _txtpes = new __Symbol("TXTPES");
    internal static readonly __Symbol _txtautpred = new __Symbol("TXTAUTPRED");
    internal static readonly __Symbol _txtautnevyh = new __Symbol("TXTAUTNEVYH");
    /// <summary>
    /// BTNROZDELBSP ends with BSP, the same letters that end SUMABSP, TXTSUMABSP and TXTSUMABSP1
    /// further down. These are unrelated symbols, because only the full text links a field to a
    /// lookup.
    /// </summary>
    internal static readonly __Symbol _btnrozdelbsp = new __Symbol("BTNROZDELBSP");
    internal static readonly __Symbol _txtadresat = new __Symbol("TXTADRESAT");
    /// <summary>
    /// SC_DATDOR1 and SC_DATDOR2 are declared apart from each other and extend SC_DATDOR. All three
    /// are distinct keys, and adding another number means writing a new field with its own text.
    /// </summary>
    internal static readonly __Symbol _sc_datdor1 = new __Symbol("SC_DATDOR1");
    /// <summary>
    /// TYPGINIS and OBALKA have TXT partners right after them, and KODOBALKA and PIDGINIS reuse the
    /// same stems. TYPGINIS is also distinct from the short key TYP declared later, since a symbol
    /// never matches on part of its text.
    /// </summary>
    internal static readonly __Symbol _typginis = new __Symbol("TYPGINIS");
    internal static readonly __Symbol _obalka = new __Symbol("OBALKA");
    internal static readonly __Symbol _txttypginis = new __Symbol("TXTTYPGINIS");
    internal static readonly __Symbol _txtobalka = new __Symbol("TXTOBALKA");
    internal static readonly __Symbol _kodobalka = new __Symbol("KODOBALKA");
    /// <summary>
    /// STAVREGZAZNAMU has the partner TXTSTAVREGZAZNAMU. STAV_ZAZNAMU and STAV, declared later,
    /// look alike, but the underscore and the REG letters make all of them different keys, so a
    /// search for any of these texts must be exact.
    /// </summary>
    internal static readonly __Symbol _stavregzaznamu = new __Symbol("STAVREGZAZNAMU");
    internal static readonly __Symbol _pidginis = new __Symbol("PIDGINIS");
    internal static readonly __Symbol _sc_datdor2 = new __Symbol("SC_DATDOR2");
    /// <summary>
    /// TXTCSPISU is not CISLOSPISU with a TXT prefix, because the stem is spelt differently. A TXT
    /// key therefore cannot always be found by putting TXT in front of a plain key, and each
    /// pairing has to be checked string by string.
    /// </summary>
    internal static readonly __Symbol _txtcspisu = new __Symbol("TXTCSPISU");
    /// <summary>
    /// SC_KS1 and the later SC_KS2 extend SC_KS, and KS1 appears near the end of the class. None of
    /// these texts matches KS or any of the others.
    /// </summary>
    internal static readonly __Symbol _sc_ks1 = new __Symbol("SC_KS1");
    internal static readonly __Symbol _fixedtext14 = new __Symbol("FIXEDTEXT14");
    internal static readonly __Symbol _sumauhr = new __Symbol("SUMAUHR");
    internal static readonly __Symbol _sumazost = new __Symbol("SUMAZOST");
    internal static readonly __Symbol _txtsumauhr = new __Symbol("TXTSUMAUHR");
    internal static readonly __Symbol _txtsumazost = new __Symbol("TXTSUMAZOST");
    internal static readonly __Symbol _txtcislodms = new __Symbol("TXTCISLODMS");
    internal static readonly __Symbol _btntlacdms = new __Symbol("BTNTLACDMS");
    /// <summary>
    /// POV_RODCIS keeps its underscore in TXTPOV_RODCIS and in SC_POV_RODCIS further down. Dropping
    /// the underscore in any one of these strings would give a different text and so a different
    /// key.
    /// </summary>
    internal static readonly __Symbol _pov_rodcis = new __Symbol("POV_RODCIS");
    internal static readonly __Symbol _txtpov_rodcis = new __Symbol("TXTPOV_RODCIS");
    /// <summary>
    /// TXTIDPLATOBNYMODUL matches IDPLATOBNYMODUL near the top with TXT in front, while
    /// BTNPLATOBNYMODUL drops the ID. The texts differ in more than a prefix, so a simple prefix
    /// swap does not lead from one key to the other.
    /// </summary>
    internal static readonly __Symbol _txtidplatobnymodul = new __Symbol("TXTIDPLATOBNYMODUL");
    internal static readonly __Symbol _btnplatobnymodul = new __Symbol("BTNPLATOBNYMODUL");
    /// <summary>
    /// SINGLE_VYKONATELNOST has the partner TXTVYKONATELNOST, which does not repeat the SINGLE_
    /// part. Pairs like this one can only be found by comparing the full strings.
    /// </summary>
    internal static readonly __Symbol _single_vykonatelnost = new __Symbol("SINGLE_VYKONATELNOST");
    internal static readonly __Symbol _txtvykonatelnost = new __Symbol("TXTVYKONATELNOST");
    internal static readonly __Symbol _txtdatumulozenia = new __Symbol("TXTDATUMULOZENIA");
    internal static readonly __Symbol _txtstavregzaznamu = new __Symbol("TXTSTAVREGZAZNAMU");
    /// <summary>
    /// DOKLADOKNO is the first of several keys ending in OKNO, among them NEDOPLOKNO, POKUTAOKNO,
    /// SPLATKYOKNO, UROKOKNO, PENALEOKNO, UROK1OKNO and UHRADYOKNO. Each is a full text of its own,
    /// and DOKLADOKNO does not match DOKLAD.
    /// </summary>
    internal static readonly __Symbol _dokladokno = new __Symbol("DOKLADOKNO");
    internal static readonly __Symbol _selectint = new __Symbol("SELECTINT");
    internal static readonly __Symbol _meno = new __Symbol("MENO");
    internal static readonly __Symbol _titul = new __Symbol("TITUL");
    internal static readonly __Symbol _rc = new __Symbol("RC");
    internal static readonly __Symbol _ulica = new __Symbol("ULICA");
    /// <summary>
    /// Lookups match on "PSC", not on the field name, so the string must stay as it is.
    /// </summary>
    internal static readonly __Symbol PostalCode = new __Symbol("PSC");
    internal static readonly __Symbol _nazov = new __Symbol("NAZOV");
    internal static readonly __Symbol _hro = new __Symbol("HRO");
    /// <summary>
    /// ID_SPIS and the short ID key declared later are different texts. The underscore and suffix
    /// keep them apart, and the same holds for ID_MCASTI and IDPLATOBNYMODUL.
    /// </summary>
    internal static readonly __Symbol _id_spis = new __Symbol("ID_SPIS");
    internal static readonly __Symbol _mesto = new __Symbol("MESTO");
    /// <summary>
    /// EVC_ZAZNAM_ROK contains ROK and ZAZNAM but can be reached only through its full text. ROK,
    /// SC_ROK and A_ROK do not lead to it.
    /// </summary>
    internal static readonly __Symbol _cislospisu = new __Symbol("CISLOSPISU");
    internal static readonly __Symbol _priznak = new __Symbol("PRIZNAK");
    internal static readonly __Symbol _pridelene_popis = new __Symbol("PRIDELENE_POPIS");
    internal static readonly __Symbol _evc_zaznam_rok = new __Symbol("EVC_ZAZNAM_ROK");
    /// <summary>
    /// SC_NEDOPL, POVNEDOPL and NEDOPL share the NEDOPL stem, as do TXTPOVNEDOPL, BTNNEDOPL,
    /// NEDOPLVIEW and the NEDOPLOKNO keys. Each is a separate symbol, so a change to the stem in
    /// one string does not carry over to the rest.
    /// </summary>
    internal static readonly __Symbol _sc_nedopl = new __Symbol("SC_NEDOPL");
    internal static readonly __Symbol _sc_rok = new __Symbol("SC_ROK");
    internal static readonly __Symbol _sc_popis = new __Symbol("SC_POPIS");
    internal static readonly __Symbol _povnedopl = new __Symbol("POVNEDOPL");
    /// <summary>
    /// ID_MCASTI has two TXT keys further down, TXT_ID_MCASTI and TXTID_MCASTI, which differ by one
    /// underscore. They are distinct symbols, so use the one whose text the caller actually looks
    /// up, because the other will not match.
    /// </summary>
    internal static readonly __Symbol _ulava = new __Symbol("ULAVA");
    internal static readonly __Symbol _dovod = new __Symbol("DOVOD");
    internal static readonly __Symbol _doklad = new __Symbol("DOKLAD");
    internal static readonly __Symbol _id_mcasti = new __Symbol("ID_MCASTI");
    internal static readonly __Symbol _nedopl = new __Symbol("NEDOPL");
    /// <summary>
    /// The field name differs from the symbol text "UHRADY". The string is the key, and several
    /// other keys in this class ("EUHRADY", "UROKUHRADY", "EUROKUHRADY") are separate symbols with
    /// no link to this one.
    /// </summary>
    internal static readonly __Symbol Payments = new __Symbol("UHRADY");
    /// <summary>
    /// PREPLATOK has E relatives with two spellings: ETXTPREPLATOK puts E before TXT, while
    /// TXTEPREPLATOK puts TXT first. Both strings exist and are different keys, so the order of the
    /// prefixes must be copied exactly.
    /// </summary>
    internal static readonly __Symbol _preplatok = new __Symbol("PREPLATOK");
    /// <summary>
    /// The symbol text is "ZVYSOK". Other keys that contain it, such as "EZVYSOK", "SPLZVYSOK" and
    /// "DANZVYSOK", are distinct symbols and do not match it.
    /// </summary>
    internal static readonly __Symbol Remainder = new __Symbol("ZVYSOK");
    /// <summary>
    /// DATPAR and DRUH have TXT partners a little further down, TXTDATPAR and TXTDRUH. DRUH is also
    /// distinct from DRUHDOKL, DRUHPREDPISU and DRUHPOPIS, which only start with the same letters.
    /// </summary>
    internal static readonly __Symbol _rok = new __Symbol("ROK");
    internal static readonly __Symbol _datvyrub = new __Symbol("DATVYRUB");
    internal static readonly __Symbol _datpar = new __Symbol("DATPAR");
    internal static readonly __Symbol _sumaexekucie = new __Symbol("SUMAEXEKUCIE");
    internal static readonly __Symbol _druh = new __Symbol("DRUH");
    internal static readonly __Symbol _fixedtext6 = new __Symbol("FIXEDTEXT6");
    internal static readonly __Symbol _txtulava = new __Symbol("TXTULAVA");
    internal static readonly __Symbol _txtpovnedopl = new __Symbol("TXTPOVNEDOPL");
    /// <summary>
    /// BTNSTORNO is a whole text and matches none of BTNSTORNODOKLADU, BTNUROKSTORNO, TXTSTORNO,
    /// DATSTORNO or UROKDATSTORNO. Each key that contains STORNO is separate.
    /// </summary>
    internal static readonly __Symbol _btnstorno = new __Symbol("BTNSTORNO");
    internal static readonly __Symbol _txtdna = new __Symbol("TXTDNA");
    internal static readonly __Symbol _txt_id_mcasti = new __Symbol("TXT_ID_MCASTI");
    internal static readonly __Symbol _txtdovod = new __Symbol("TXTDOVOD");
    internal static readonly __Symbol _txtdoklad = new __Symbol("TXTDOKLAD");
    /// <summary>
    /// TYP, TXTID_MCASTI and TXTDRUH sit between keys of other groups. Position has no effect, so a
    /// TXT key can be declared anywhere relative to the key that callers pair it with.
    /// </summary>
    internal static readonly __Symbol _typ = new __Symbol("TYP");
    internal static readonly __Symbol _txtid_mcasti = new __Symbol("TXTID_MCASTI");
    internal static readonly __Symbol _txtdruh = new __Symbol("TXTDRUH");
    internal static readonly __Symbol _pozn = new __Symbol("POZN");
    internal static readonly __Symbol _sc_popis1 = new __Symbol("SC_POPIS1");
    /// <summary>
    /// AUN and AUP each have a TXT partner. AUP also appears inside SUMA_AUP, and SUMA_AUZ and
    /// TXTAUZ are declared beside it further down. All of these are separate texts.
    /// </summary>
    internal static readonly __Symbol _aun = new __Symbol("AUN");
    internal static readonly __Symbol _txtaun = new __Symbol("TXTAUN");
    internal static readonly __Symbol _aup = new __Symbol("AUP");
    internal static readonly __Symbol _txtaup = new __Symbol("TXTAUP");
    internal static readonly __Symbol _txtdatpar = new __Symbol("TXTDATPAR");
    internal static readonly __Symbol _fixedtext12 = new __Symbol("FIXEDTEXT12");
    internal static readonly __Symbol _nedoplokno = new __Symbol("NEDOPLOKNO");
    /// <summary>
    /// POCETVIET is distinct from POCET, SC_POCET and SC_POCET1, because a symbol matches only its
    /// complete text.
    /// </summary>
    internal static readonly __Symbol _pocetviet = new __Symbol("POCETVIET");
    /// <summary>
    /// This symbol text has non-ASCII letters. The text used at lookup must be the same character
    /// for character, so the file's encoding has to keep these letters intact. If they are
    /// re-encoded, the lookup silently stops matching.
    /// </summary>
    internal static readonly __Symbol _užívateľ__9 = new __Symbol("UŽÍVATEĽ__9");
    /// <summary>
    /// This has the same non-ASCII requirement as the previous key. The two keys differ only in
    /// their numeric suffix.
    /// </summary>
    internal static readonly __Symbol _užívateľ__10 = new __Symbol("UŽÍVATEĽ__10");
    /// <summary>
    /// SC_PRIEZV, and SC_PRIEZV1 and SC_PRIEZV2 later, form an SC_ series whose text is shorter
    /// than PRIEZVISKO. These keys cannot be built by putting SC_ in front of PRIEZVISKO.
    /// </summary>
    internal static readonly __Symbol _sc_priezv = new __Symbol("SC_PRIEZV");
    internal static readonly __Symbol _sc_pokuta = new __Symbol("SC_POKUTA");
    internal static readonly __Symbol _sc_datpok = new __Symbol("SC_DATPOK");
    /// <summary>
    /// ZOSUMY has no underscore, while ZO_SUMY and ZO_SUMY1 to ZO_SUMY12 further down do. They are
    /// different texts and therefore different keys, so the underscore decides which one a lookup
    /// reaches.
    /// </summary>
    internal static readonly __Symbol _percenta = new __Symbol("PERCENTA");
    internal static readonly __Symbol _zosumy = new __Symbol("ZOSUMY");
    /// <summary>
    /// DATOD here and POCDNI two lines down are the unnumbered forms of the DATOD1 to DATOD12 and
    /// POCDNI1 to POCDNI12 series. Each numbered key is a separate symbol, and none is found by
    /// matching these unnumbered texts.
    /// </summary>
    internal static readonly __Symbol _datod = new __Symbol("DATOD");
    internal static readonly __Symbol _datdo = new __Symbol("DATDO");
    internal static readonly __Symbol _pocdni = new __Symbol("POCDNI");
    /// <summary>
    /// POVPOKUTA, POKUTA and DATPOK sit beside SC_POKUTA and SC_DATPOK just above, and EPOKUTA and
    /// TXTEPOKUTA follow below. BTNPOKUTY and POKUTYVIEW end in Y rather than A, so they match none
    /// of these.
    /// </summary>
    internal static readonly __Symbol _povpokuta = new __Symbol("POVPOKUTA");
    internal static readonly __Symbol _pokuta = new __Symbol("POKUTA");
    internal static readonly __Symbol _datpok = new __Symbol("DATPOK");
    /// <summary>
    /// CISKON has TXTCISKON below and TXTCISKON1 to TXTCISKON3 near the end of the class. The
    /// unnumbered TXT key and the three numbered ones are four different symbols.
    /// </summary>
    internal static readonly __Symbol _ciskon = new __Symbol("CISKON");
    /// <summary>
    /// CHKDISKONT, DISKSADZBA and BTNZMENADISKONTSADZBY contain the letters DISK in two spellings.
    /// Only exact texts match, so a text search for one spelling will not find the other.
    /// </summary>
    internal static readonly __Symbol _chkdiskont = new __Symbol("CHKDISKONT");
    internal static readonly __Symbol _disksadzba = new __Symbol("DISKSADZBA");
    internal static readonly __Symbol _btnzmenadiskontsadzby = new __Symbol("BTNZMENADISKONTSADZBY");
    internal static readonly __Symbol _fixedtext13 = new __Symbol("FIXEDTEXT13");
    internal static readonly __Symbol _fixedtext15 = new __Symbol("FIXEDTEXT15");
    /// <summary>
    /// The digits in CHK05 are part of its text and are not an index into any series here. BOXEUR
    /// is distinct from BOXEURSPLATKY, which is declared with the ESPL keys.
    /// </summary>
    internal static readonly __Symbol _chk05 = new __Symbol("CHK05");
    internal static readonly __Symbol _boxeur = new __Symbol("BOXEUR");
    /// <summary>
    /// EZVYSOK, EUHRADY and EPOKUTA add E to the texts of ZVYSOK, UHRADY and POKUTA, and their TXT
    /// partners put TXT before the E. The prefixes merge into one text, so each of the six is its
    /// own key.
    /// </summary>
    internal static readonly __Symbol _ezvysok = new __Symbol("EZVYSOK");
    internal static readonly __Symbol _euhrady = new __Symbol("EUHRADY");
    internal static readonly __Symbol _epokuta = new __Symbol("EPOKUTA");
    internal static readonly __Symbol _txtepokuta = new __Symbol("TXTEPOKUTA");
    internal static readonly __Symbol _txtezvysok = new __Symbol("TXTEZVYSOK");
    internal static readonly __Symbol _txteuhrady = new __Symbol("TXTEUHRADY");
    internal static readonly __Symbol _txtciskon = new __Symbol("TXTCISKON");
    /// <summary>
    /// SC_KS2 completes the SC_KS series with SC_KS1. SC_POCET and SC_SPL1 to SC_SPL4 begin the
    /// SC_SPL series described below.
    /// </summary>
    internal static readonly __Symbol _sc_ks2 = new __Symbol("SC_KS2");
    internal static readonly __Symbol _pokutaokno = new __Symbol("POKUTAOKNO");
    internal static readonly __Symbol _sc_pocet = new __Symbol("SC_POCET");
    internal static readonly __Symbol _sc_spl1 = new __Symbol("SC_SPL1");
    internal static readonly __Symbol _sc_spl2 = new __Symbol("SC_SPL2");
    internal static readonly __Symbol _sc_spl3 = new __Symbol("SC_SPL3");
    internal static readonly __Symbol _sc_spl4 = new __Symbol("SC_SPL4");
    /// <summary>
    /// SPL, DATSPL and SPLZVYS come in numbered triples from 1 to 13, while SC_SPL goes from 1 to
    /// 12 in this block and 13 further down. Each number is its own symbol, so a screen that builds
    /// a key such as "SPL" plus an index can only find the indexes declared here.
    /// </summary>
    internal static readonly __Symbol _spl1 = new __Symbol("SPL1");
    internal static readonly __Symbol _datspl1 = new __Symbol("DATSPL1");
    internal static readonly __Symbol _splzvys1 = new __Symbol("SPLZVYS1");
    internal static readonly __Symbol _spl2 = new __Symbol("SPL2");
    internal static readonly __Symbol _datspl2 = new __Symbol("DATSPL2");
    internal static readonly __Symbol _splzvys2 = new __Symbol("SPLZVYS2");
    internal static readonly __Symbol _spl3 = new __Symbol("SPL3");
    internal static readonly __Symbol _datspl3 = new __Symbol("DATSPL3");
    internal static readonly __Symbol _splzvys3 = new __Symbol("SPLZVYS3");
    internal static readonly __Symbol _spl4 = new __Symbol("SPL4");
    internal static readonly __Symbol _datspl4 = new __Symbol("DATSPL4");
    internal static readonly __Symbol _splzvys4 = new __Symbol("SPLZVYS4");
    internal static readonly __Symbol _spl5 = new __Symbol("SPL5");
    internal static readonly __Symbol _datspl5 = new __Symbol("DATSPL5");
    internal static readonly __Symbol _splzvys5 = new __Symbol("SPLZVYS5");
    internal static readonly __Symbol _spl6 = new __Symbol("SPL6");
    internal static readonly __Symbol _datspl6 = new __Symbol("DATSPL6");
    internal static readonly __Symbol _splzvys6 = new __Symbol("SPLZVYS6");
    internal static readonly __Symbol _spl7 = new __Symbol("SPL7");
    internal static readonly __Symbol _datspl7 = new __Symbol("DATSPL7");
    internal static readonly __Symbol _splzvys7 = new __Symbol("SPLZVYS7");
    internal static readonly __Symbol _spl8 = new __Symbol("SPL8");
    internal static readonly __Symbol _datspl8 = new __Symbol("DATSPL8");
    internal static readonly __Symbol _splzvys8 = new __Symbol("SPLZVYS8");
    internal static readonly __Symbol _spl9 = new __Symbol("SPL9");
    internal static readonly __Symbol _datspl9 = new __Symbol("DATSPL9");
    internal static readonly __Symbol _splzvys9 = new __Symbol("SPLZVYS9");
    internal static readonly __Symbol _spl10 = new __Symbol("SPL10");
    internal static readonly __Symbol _datspl10 = new __Symbol("DATSPL10");
    internal static readonly __Symbol _splzvys10 = new __Symbol("SPLZVYS10");
    internal static readonly __Symbol _spl11 = new __Symbol("SPL11");
    internal static readonly __Symbol _datspl11 = new __Symbol("DATSPL11");
    internal static readonly __Symbol _splzvys11 = new __Symbol("SPLZVYS11");
    internal static readonly __Symbol _spl12 = new __Symbol("SPL12");
    internal static readonly __Symbol _datspl12 = new __Symbol("DATSPL12");
    internal static readonly __Symbol _splzvys12 = new __Symbol("SPLZVYS12");
    /// <summary>
    /// POCET, POVSPL and SPLZVYSOK sit between the two halves of the SC_SPL series. SPLZVYSOK is
    /// not SPLZVYS followed by an index but a different whole text, so a loop that builds SPLZVYS
    /// plus a number never produces it.
    /// </summary>
    internal static readonly __Symbol _pocet = new __Symbol("POCET");
    internal static readonly __Symbol _povspl = new __Symbol("POVSPL");
    internal static readonly __Symbol _splzvysok = new __Symbol("SPLZVYSOK");
    internal static readonly __Symbol _sc_spl5 = new __Symbol("SC_SPL5");
    internal static readonly __Symbol _sc_spl6 = new __Symbol("SC_SPL6");
    internal static readonly __Symbol _sc_spl7 = new __Symbol("SC_SPL7");
    internal static readonly __Symbol _sc_spl8 = new __Symbol("SC_SPL8");
    internal static readonly __Symbol _sc_spl9 = new __Symbol("SC_SPL9");
    internal static readonly __Symbol _sc_spl10 = new __Symbol("SC_SPL10");
    internal static readonly __Symbol _sc_spl11 = new __Symbol("SC_SPL11");
    internal static readonly __Symbol _sc_spl12 = new __Symbol("SC_SPL12");
    /// <summary>
    /// FIXEDTEXT23 to FIXEDTEXT29 are declared together here, while the other FIXEDTEXT numbers are
    /// spread elsewhere in the class.
    /// </summary>
    internal static readonly __Symbol _fixedtext23 = new __Symbol("FIXEDTEXT23");
    internal static readonly __Symbol _fixedtext24 = new __Symbol("FIXEDTEXT24");
    internal static readonly __Symbol _fixedtext25 = new __Symbol("FIXEDTEXT25");
    internal static readonly __Symbol _fixedtext26 = new __Symbol("FIXEDTEXT26");
    internal static readonly __Symbol _fixedtext27 = new __Symbol("FIXEDTEXT27");
    internal static readonly __Symbol _fixedtext28 = new __Symbol("FIXEDTEXT28");
    internal static readonly __Symbol _fixedtext29 = new __Symbol("FIXEDTEXT29");
    /// <summary>
    /// Index 13 of SPL, DATSPL, SPLZVYS and SC_SPL is declared as a group apart from indexes 1 to
    /// 12. Code that builds these texts up to 13 reaches these fields only because their strings
    /// follow the same pattern.
    /// </summary>
    internal static readonly __Symbol _spl13 = new __Symbol("SPL13");
    internal static readonly __Symbol _datspl13 = new __Symbol("DATSPL13");
    internal static readonly __Symbol _splzvys13 = new __Symbol("SPLZVYS13");
    internal static readonly __Symbol _sc_spl13 = new __Symbol("SC_SPL13");
    /// <summary>
    /// SPLATKABEZPREPOCTU and the later TXTBEZPREPOCTU share the BEZPREPOCTU ending, but the TXT
    /// key does not repeat SPLATKA, so it is not this key with a TXT prefix.
    /// </summary>
    internal static readonly __Symbol _splatkabezprepoctu = new __Symbol("SPLATKABEZPREPOCTU");
    internal static readonly __Symbol _sumabyty = new __Symbol("SUMABYTY");
    internal static readonly __Symbol _sumastavby = new __Symbol("SUMASTAVBY");
    internal static readonly __Symbol _sumapozemky = new __Symbol("SUMAPOZEMKY");
    /// <summary>
    /// SUMABSP has two TXT keys, TXTSUMABSP and TXTSUMABSP1, and the numbered one does not match
    /// the other.
    /// </summary>
    internal static readonly __Symbol _sumabsp = new __Symbol("SUMABSP");
    internal static readonly __Symbol _txtsumabsp = new __Symbol("TXTSUMABSP");
    internal static readonly __Symbol _txtsumabsp1 = new __Symbol("TXTSUMABSP1");
    internal static readonly __Symbol _txtobjekt = new __Symbol("TXTOBJEKT");
    /// <summary>
    /// ESPLZVYSOK adds E to SPLZVYSOK, and ESUMA adds E to SUMA. Their TXT partners put TXT before
    /// E, the same order as TXTEZVYSOK and TXTEUHRADY above.
    /// </summary>
    internal static readonly __Symbol _esplzvysok = new __Symbol("ESPLZVYSOK");
    internal static readonly __Symbol _txtesplzvysok = new __Symbol("TXTESPLZVYSOK");
    internal static readonly __Symbol _esuma = new __Symbol("ESUMA");
    internal static readonly __Symbol _txtesuma = new __Symbol("TXTESUMA");
    /// <summary>
    /// These keys mirror the SPL, SC_SPL and SPLZVYS series with an "E" prefix. ESPL and ESPLZVYS
    /// reach 13, but ESC_SPL stops at 12, so an index of 13 has no ESC_SPL key.
    /// </summary>
    internal static readonly __Symbol _esc_spl1 = new __Symbol("ESC_SPL1");
    internal static readonly __Symbol _esc_spl2 = new __Symbol("ESC_SPL2");
    internal static readonly __Symbol _esc_spl3 = new __Symbol("ESC_SPL3");
    internal static readonly __Symbol _esc_spl4 = new __Symbol("ESC_SPL4");
    internal static readonly __Symbol _espl1 = new __Symbol("ESPL1");
    internal static readonly __Symbol _espl2 = new __Symbol("ESPL2");
    internal static readonly __Symbol _espl3 = new __Symbol("ESPL3");
    internal static readonly __Symbol _espl4 = new __Symbol("ESPL4");
    internal static readonly __Symbol _espl5 = new __Symbol("ESPL5");
    internal static readonly __Symbol _espl6 = new __Symbol("ESPL6");
    internal static readonly __Symbol _espl7 = new __Symbol("ESPL7");
    internal static readonly __Symbol _espl8 = new __Symbol("ESPL8");
    internal static readonly __Symbol _espl9 = new __Symbol("ESPL9");
    internal static readonly __Symbol _espl10 = new __Symbol("ESPL10");
    internal static readonly __Symbol _espl11 = new __Symbol("ESPL11");
    internal static readonly __Symbol _espl12 = new __Symbol("ESPL12");
    internal static readonly __Symbol _esc_spl5 = new __Symbol("ESC_SPL5");
    internal static readonly __Symbol _esc_spl6 = new __Symbol("ESC_SPL6");
    internal static readonly __Symbol _esc_spl7 = new __Symbol("ESC_SPL7");
    internal static readonly __Symbol _esc_spl8 = new __Symbol("ESC_SPL8");
    internal static readonly __Symbol _esc_spl9 = new __Symbol("ESC_SPL9");
    internal static readonly __Symbol _esc_spl10 = new __Symbol("ESC_SPL10");
    internal static readonly __Symbol _esc_spl11 = new __Symbol("ESC_SPL11");
    internal static readonly __Symbol _esc_spl12 = new __Symbol("ESC_SPL12");
    internal static readonly __Symbol _esplzvys1 = new __Symbol("ESPLZVYS1");
    internal static readonly __Symbol _esplzvys2 = new __Symbol("ESPLZVYS2");
    internal static readonly __Symbol _esplzvys3 = new __Symbol("ESPLZVYS3");
    internal static readonly __Symbol _esplzvys4 = new __Symbol("ESPLZVYS4");
    internal static readonly __Symbol _esplzvys5 = new __Symbol("ESPLZVYS5");
    internal static readonly __Symbol _esplzvys6 = new __Symbol("ESPLZVYS6");
    internal static readonly __Symbol _esplzvys7 = new __Symbol("ESPLZVYS7");
    internal static readonly __Symbol _esplzvys8 = new __Symbol("ESPLZVYS8");
    internal static readonly __Symbol _esplzvys9 = new __Symbol("ESPLZVYS9");
    internal static readonly __Symbol _esplzvys10 = new __Symbol("ESPLZVYS10");
    internal static readonly __Symbol _esplzvys11 = new __Symbol("ESPLZVYS11");
    internal static readonly __Symbol _esplzvys12 = new __Symbol("ESPLZVYS12");
    /// <summary>
    /// BOXEURSPLATKY is declared between ESPLZVYS12 and the index-13 E keys, ESPL13 and ESPLZVYS13.
    /// Its placement has no effect on matching.
    /// </summary>
    internal static readonly __Symbol _boxeursplatky = new __Symbol("BOXEURSPLATKY");
    internal static readonly __Symbol _espl13 = new __Symbol("ESPL13");
    internal static readonly __Symbol _esplzvys13 = new __Symbol("ESPLZVYS13");
    internal static readonly __Symbol _epreplatok = new __Symbol("EPREPLATOK");
    internal static readonly __Symbol _etxtpreplatok = new __Symbol("ETXTPREPLATOK");
    /// <summary>
    /// SUMA_AUP, SUMA_AUZ and SUMA_PES put an underscore after SUMA, unlike SUMABYTY and most other
    /// SUMA keys. SC_POCET1 and SC_POV_RODCIS, a few lines on, extend SC_POCET and POV_RODCIS.
    /// </summary>
    internal static readonly __Symbol _suma_aup = new __Symbol("SUMA_AUP");
    internal static readonly __Symbol _suma_auz = new __Symbol("SUMA_AUZ");
    internal static readonly __Symbol _suma_pes = new __Symbol("SUMA_PES");
    internal static readonly __Symbol _txtauz = new __Symbol("TXTAUZ");
    internal static readonly __Symbol _sc_pocet1 = new __Symbol("SC_POCET1");
    internal static readonly __Symbol _sc_pov_rodcis = new __Symbol("SC_POV_RODCIS");
    internal static readonly __Symbol _txtbezprepoctu = new __Symbol("TXTBEZPREPOCTU");
    /// <summary>
    /// A_ROK is distinct from ROK, SC_ROK, ROKSPL, ROKPREPL and ROK_DENNIK, because only the exact
    /// text matches.
    /// </summary>
    internal static readonly __Symbol _a_rok = new __Symbol("A_ROK");
    internal static readonly __Symbol _splatkyokno = new __Symbol("SPLATKYOKNO");
    /// <summary>
    /// The declaration order here (1, 10, 11, 12, 2 and so on) has no effect. Each field is
    /// initialised on its own, and lookups go by the text, not by position.
    /// </summary>
    internal static readonly __Symbol _datod1 = new __Symbol("DATOD1");
    internal static readonly __Symbol _datod10 = new __Symbol("DATOD10");
    internal static readonly __Symbol _datod11 = new __Symbol("DATOD11");
    internal static readonly __Symbol _datod12 = new __Symbol("DATOD12");
    internal static readonly __Symbol _datod2 = new __Symbol("DATOD2");
    internal static readonly __Symbol _datod3 = new __Symbol("DATOD3");
    internal static readonly __Symbol _datod4 = new __Symbol("DATOD4");
    internal static readonly __Symbol _datod5 = new __Symbol("DATOD5");
    internal static readonly __Symbol _datod6 = new __Symbol("DATOD6");
    internal static readonly __Symbol _datod7 = new __Symbol("DATOD7");
    internal static readonly __Symbol _datod8 = new __Symbol("DATOD8");
    internal static readonly __Symbol _datod9 = new __Symbol("DATOD9");
    /// <summary>
    /// DATODL1 to DATODL12 begin with the letters of DATOD, but DATODL1 and DATOD1 are unrelated
    /// texts. The order follows the same text sort as the DATOD series, with 10 to 12 after 1.
    /// </summary>
    internal static readonly __Symbol _datodl1 = new __Symbol("DATODL1");
    internal static readonly __Symbol _datodl10 = new __Symbol("DATODL10");
    internal static readonly __Symbol _datodl11 = new __Symbol("DATODL11");
    internal static readonly __Symbol _datodl12 = new __Symbol("DATODL12");
    internal static readonly __Symbol _datodl2 = new __Symbol("DATODL2");
    internal static readonly __Symbol _datodl3 = new __Symbol("DATODL3");
    internal static readonly __Symbol _datodl4 = new __Symbol("DATODL4");
    internal static readonly __Symbol _datodl5 = new __Symbol("DATODL5");
    internal static readonly __Symbol _datodl6 = new __Symbol("DATODL6");
    internal static readonly __Symbol _datodl7 = new __Symbol("DATODL7");
    internal static readonly __Symbol _datodl8 = new __Symbol("DATODL8");
    internal static readonly __Symbol _datodl9 = new __Symbol("DATODL9");
    /// <summary>
    /// EUROKCELKOM, EUROKUHRADY and EUROKZVYSOK add E to UROKCELKOM, UROKUHRADY and UROKZVYSOK
    /// declared below. TXTEUROKCELKOM, TXTEUROKZVYSOK and TXTEUROKUHRADY put TXT in front. Each of
    /// the nine texts is a separate key.
    /// </summary>
    internal static readonly __Symbol _datprep = new __Symbol("DATPREP");
    internal static readonly __Symbol _eurokcelkom = new __Symbol("EUROKCELKOM");
    internal static readonly __Symbol _eurokuhrady = new __Symbol("EUROKUHRADY");
    internal static readonly __Symbol _eurokzvysok = new __Symbol("EUROKZVYSOK");
    internal static readonly __Symbol _chkblok = new __Symbol("CHKBLOK");
    /// <summary>
    /// INDUROK contains UROK but matches only its own text. The same holds for MINUROK, POVUROK,
    /// UROKULAVA and every other key that contains UROK.
    /// </summary>
    internal static readonly __Symbol _indurok = new __Symbol("INDUROK");
    /// <summary>
    /// ODL, POCDNI, UPERC and UROK form numbered groups from 1 to 12. In group 9, UROK9 is declared
    /// before UPERC9, which changes nothing because order does not matter.
    /// </summary>
    internal static readonly __Symbol _odl1 = new __Symbol("ODL1");
    internal static readonly __Symbol _pocdni1 = new __Symbol("POCDNI1");
    internal static readonly __Symbol _uperc1 = new __Symbol("UPERC1");
    internal static readonly __Symbol _urok1 = new __Symbol("UROK1");
    internal static readonly __Symbol _odl2 = new __Symbol("ODL2");
    internal static readonly __Symbol _pocdni2 = new __Symbol("POCDNI2");
    internal static readonly __Symbol _uperc2 = new __Symbol("UPERC2");
    internal static readonly __Symbol _urok2 = new __Symbol("UROK2");
    internal static readonly __Symbol _odl3 = new __Symbol("ODL3");
    internal static readonly __Symbol _pocdni3 = new __Symbol("POCDNI3");
    internal static readonly __Symbol _uperc3 = new __Symbol("UPERC3");
    internal static readonly __Symbol _urok3 = new __Symbol("UROK3");
    internal static readonly __Symbol _odl4 = new __Symbol("ODL4");
    internal static readonly __Symbol _pocdni4 = new __Symbol("POCDNI4");
    internal static readonly __Symbol _uperc4 = new __Symbol("UPERC4");
    internal static readonly __Symbol _urok4 = new __Symbol("UROK4");
    internal static readonly __Symbol _odl5 = new __Symbol("ODL5");
    internal static readonly __Symbol _pocdni5 = new __Symbol("POCDNI5");
    internal static readonly __Symbol _uperc5 = new __Symbol("UPERC5");
    internal static readonly __Symbol _urok5 = new __Symbol("UROK5");
    internal static readonly __Symbol _odl6 = new __Symbol("ODL6");
    internal static readonly __Symbol _pocdni6 = new __Symbol("POCDNI6");
    internal static readonly __Symbol _uperc6 = new __Symbol("UPERC6");
    internal static readonly __Symbol _urok6 = new __Symbol("UROK6");
    internal static readonly __Symbol _odl7 = new __Symbol("ODL7");
    internal static readonly __Symbol _pocdni7 = new __Symbol("POCDNI7");
    internal static readonly __Symbol _uperc7 = new __Symbol("UPERC7");
    internal static readonly __Symbol _urok7 = new __Symbol("UROK7");
    internal static readonly __Symbol _odl8 = new __Symbol("ODL8");
    internal static readonly __Symbol _pocdni8 = new __Symbol("POCDNI8");
    internal static readonly __Symbol _uperc8 = new __Symbol("UPERC8");
    internal static readonly __Symbol _urok8 = new __Symbol("UROK8");
    internal static readonly __Symbol _odl9 = new __Symbol("ODL9");
    internal static readonly __Symbol _pocdni9 = new __Symbol("POCDNI9");
    internal static readonly __Symbol _urok9 = new __Symbol("UROK9");
    internal static readonly __Symbol _uperc9 = new __Symbol("UPERC9");
    internal static readonly __Symbol _odl10 = new __Symbol("ODL10");
    internal static readonly __Symbol _pocdni10 = new __Symbol("POCDNI10");
    internal static readonly __Symbol _uperc10 = new __Symbol("UPERC10");
    internal static readonly __Symbol _urok10 = new __Symbol("UROK10");
    internal static readonly __Symbol _odl11 = new __Symbol("ODL11");
    internal static readonly __Symbol _pocdni11 = new __Symbol("POCDNI11");
    internal static readonly __Symbol _uperc11 = new __Symbol("UPERC11");
    internal static readonly __Symbol _urok11 = new __Symbol("UROK11");
    internal static readonly __Symbol _odl12 = new __Symbol("ODL12");
    internal static readonly __Symbol _pocdni12 = new __Symbol("POCDNI12");
    internal static readonly __Symbol _uperc12 = new __Symbol("UPERC12");
    internal static readonly __Symbol _urok12 = new __Symbol("UROK12");
    /// <summary>
    /// POVUROK, UROKULAVA and UROKDATSTORNO combine UROK with stems used by POVNEDOPL, ULAVA and
    /// DATSTORNO. The results are new texts and new keys, so code that needs them must use these
    /// fields rather than the shorter ones.
    /// </summary>
    internal static readonly __Symbol _povurok = new __Symbol("POVUROK");
    internal static readonly __Symbol _urokulava = new __Symbol("UROKULAVA");
    internal static readonly __Symbol _urokdatstorno = new __Symbol("UROKDATSTORNO");
    internal static readonly __Symbol _urokcelkom = new __Symbol("UROKCELKOM");
    internal static readonly __Symbol _urokuhrady = new __Symbol("UROKUHRADY");
    internal static readonly __Symbol _urokzvysok = new __Symbol("UROKZVYSOK");
    internal static readonly __Symbol _fixedtext21 = new __Symbol("FIXEDTEXT21");
    internal static readonly __Symbol _fixedtext22 = new __Symbol("FIXEDTEXT22");
    /// <summary>
    /// KOREKCIA stands alone. FIXEDTEXT30 to FIXEDTEXT34, which follow, are the highest FIXEDTEXT
    /// numbers in the class.
    /// </summary>
    internal static readonly __Symbol _korekcia = new __Symbol("KOREKCIA");
    internal static readonly __Symbol _fixedtext30 = new __Symbol("FIXEDTEXT30");
    internal static readonly __Symbol _fixedtext31 = new __Symbol("FIXEDTEXT31");
    internal static readonly __Symbol _fixedtext32 = new __Symbol("FIXEDTEXT32");
    internal static readonly __Symbol _fixedtext33 = new __Symbol("FIXEDTEXT33");
    internal static readonly __Symbol _fixedtext34 = new __Symbol("FIXEDTEXT34");
    /// <summary>
    /// BTNKOEF and CISKOEFLIST share KOEF. BTNSADZBAECB, SADZBAECB, CISSADZBAECB and PNLSADZBAECB
    /// share SADZBAECB. Each remains its own symbol.
    /// </summary>
    internal static readonly __Symbol _btnurokstorno = new __Symbol("BTNUROKSTORNO");
    internal static readonly __Symbol _sc_priezv1 = new __Symbol("SC_PRIEZV1");
    internal static readonly __Symbol _btnkoef = new __Symbol("BTNKOEF");
    internal static readonly __Symbol _txteurokcelkom = new __Symbol("TXTEUROKCELKOM");
    internal static readonly __Symbol _txteurokzvysok = new __Symbol("TXTEUROKZVYSOK");
    internal static readonly __Symbol _txteurokuhrady = new __Symbol("TXTEUROKUHRADY");
    internal static readonly __Symbol _sc_priezv2 = new __Symbol("SC_PRIEZV2");
    internal static readonly __Symbol _btnsadzbaecb = new __Symbol("BTNSADZBAECB");
    internal static readonly __Symbol _btnsplatky = new __Symbol("BTNSPLATKY");
    internal static readonly __Symbol _urokokno = new __Symbol("UROKOKNO");
    /// <summary>
    /// CISROZH and DATROZH have the partners TXTCISROZH and TXTDATROZH a few lines on. DOVPREDPIS
    /// has several relatives, EDOVPREDPIS, POVDOVPREDPIS, TXTEDOVPREDPIS, BTNDOVPREDPIS and
    /// DOVPREDPISVIEW, each a separate key.
    /// </summary>
    internal static readonly __Symbol _cisrozh = new __Symbol("CISROZH");
    internal static readonly __Symbol _datrozh = new __Symbol("DATROZH");
    internal static readonly __Symbol _dovpredpis = new __Symbol("DOVPREDPIS");
    internal static readonly __Symbol _edovpredpis = new __Symbol("EDOVPREDPIS");
    internal static readonly __Symbol _povdovpredpis = new __Symbol("POVDOVPREDPIS");
    internal static readonly __Symbol _txtepreplatok = new __Symbol("TXTEPREPLATOK");
    internal static readonly __Symbol _txtedovpredpis = new __Symbol("TXTEDOVPREDPIS");
    internal static readonly __Symbol _txtcisrozh = new __Symbol("TXTCISROZH");
    internal static readonly __Symbol _txtdatrozh = new __Symbol("TXTDATROZH");
    /// <summary>
    /// SC_RODCIS1 and SC_RODCIS2 extend SC_RODCIS the way RODCIS1 and RODCIS2 extend RODCIS. The
    /// SC_ series and the plain series never match each other.
    /// </summary>
    internal static readonly __Symbol _sc_rodcis1 = new __Symbol("SC_RODCIS1");
    internal static readonly __Symbol _sc_rodcis2 = new __Symbol("SC_RODCIS2");
    /// <summary>
    /// The field name differs from the symbol text "ID". "ID" is a short key, so other keys in this
    /// class that contain it ("IDPREDP", "IDIDENT", "SUMAID") are still separate symbols.
    /// </summary>
    internal static readonly __Symbol RecordId = new __Symbol("ID");
    /// <summary>
    /// STMP uses the same four letters as TMST near the top of the class. ORGSTR1 and ORGSTR2 are
    /// separate numbered texts.
    /// </summary>
    internal static readonly __Symbol _stmp = new __Symbol("STMP");
    internal static readonly __Symbol _orgstr1 = new __Symbol("ORGSTR1");
    internal static readonly __Symbol _orgstr2 = new __Symbol("ORGSTR2");
    /// <summary>
    /// STAV_ZAZNAMU, STAV_PODATELNA and STAV begin with the same letters as STAVBY and
    /// STAVREGZAZNAMU, and KOD_DENNIK and ROK_DENNIK share a suffix. Each text is matched whole, so
    /// none of these finds another.
    /// </summary>
    internal static readonly __Symbol _stav_zaznamu = new __Symbol("STAV_ZAZNAMU");
    internal static readonly __Symbol _stav_podatelna = new __Symbol("STAV_PODATELNA");
    internal static readonly __Symbol _maxzaznam = new __Symbol("MAXZAZNAM");
    internal static readonly __Symbol _kod_dennik = new __Symbol("KOD_DENNIK");
    internal static readonly __Symbol _rok_dennik = new __Symbol("ROK_DENNIK");
    internal static readonly __Symbol _stav = new __Symbol("STAV");
    /// <summary>
    /// DATUMDO and DATUMOD have no underscores, DATUM_OD further down has one, and DATOD and DATDO
    /// are shorter still. These five texts are five different keys.
    /// </summary>
    internal static readonly __Symbol _datumdo = new __Symbol("DATUMDO");
    internal static readonly __Symbol _datumod = new __Symbol("DATUMOD");
    internal static readonly __Symbol _sadzbaecb = new __Symbol("SADZBAECB");
    /// <summary>
    /// Lookups match on "BTNOK", so the field name can change but the string cannot.
    /// </summary>
    internal static readonly __Symbol OkButton = new __Symbol("BTNOK");
    /// <summary>
    /// BTNOPUSTIT sits next to the BTNOK key, and BTNBROWSEROPUSTIT near the end has the same
    /// ending with BROWSER inserted. SC_PZAKL is the SC_ relative of PZAKL and is not reached
    /// through that key.
    /// </summary>
    internal static readonly __Symbol _btnopustit = new __Symbol("BTNOPUSTIT");
    internal static readonly __Symbol _sc_p75 = new __Symbol("SC_P75");
    internal static readonly __Symbol _sc_pzakl = new __Symbol("SC_PZAKL");
    /// <summary>
    /// The symbol text is "SADZBA". Keys that extend it, such as "DSADZBA", "VSADZBA",
    /// "ZVYS_SADZBA" and "DVOJ_SADZBA", are independent symbols.
    /// </summary>
    internal static readonly __Symbol Rate = new __Symbol("SADZBA");
    /// <summary>
    /// ZVYS_SADZBA and TXTZVYS_SADZBA keep the underscore, as do DVOJ_SADZBA and POL_SADZBA later.
    /// Removing the underscore from one string would give that field a different key from every
    /// caller still using the old text.
    /// </summary>
    internal static readonly __Symbol _zvys_sadzba = new __Symbol("ZVYS_SADZBA");
    internal static readonly __Symbol _txtzvys_sadzba = new __Symbol("TXTZVYS_SADZBA");
    internal static readonly __Symbol _cissadzbaecb = new __Symbol("CISSADZBAECB");
    /// <summary>
    /// BTNUPRAVIT, BTNVYMAZAT and BTNPRIDAT have forms with BROWSER inserted, BTNBROWSERUPRAVIT,
    /// BTNBROWSERVYMAZAT and BTNBROWSERPRIDAT, near the end of the class. The two sets are
    /// unrelated symbols, so handling one set does not cover the other.
    /// </summary>
    internal static readonly __Symbol _btnupravit = new __Symbol("BTNUPRAVIT");
    internal static readonly __Symbol _btnvymazat = new __Symbol("BTNVYMAZAT");
    internal static readonly __Symbol _btnpridat = new __Symbol("BTNPRIDAT");
    internal static readonly __Symbol _ciskoeflist = new __Symbol("CISKOEFLIST");
    internal static readonly __Symbol _pnlsadzbaecb = new __Symbol("PNLSADZBAECB");
    /// <summary>
    /// AUTPREPOCET and MANPREPOCET, declared later, share the PREPOCET ending. Along with
    /// TXTBEZPREPOCTU and SPLATKABEZPREPOCTU they are four separate keys.
    /// </summary>
    internal static readonly __Symbol _autprepocet = new __Symbol("AUTPREPOCET");
    /// <summary>
    /// DATUHR, DNI and DSADZBA each run from 1 to 12 in text sort order, so 10, 11 and 12 follow 1
    /// and come before 2. Every key here is a literal and none is built from a number, so an index
    /// 13 would need a new field in each series.
    /// </summary>
    internal static readonly __Symbol _datuhr1 = new __Symbol("DATUHR1");
    internal static readonly __Symbol _datuhr10 = new __Symbol("DATUHR10");
    internal static readonly __Symbol _datuhr11 = new __Symbol("DATUHR11");
    internal static readonly __Symbol _datuhr12 = new __Symbol("DATUHR12");
    internal static readonly __Symbol _datuhr2 = new __Symbol("DATUHR2");
    internal static readonly __Symbol _datuhr3 = new __Symbol("DATUHR3");
    internal static readonly __Symbol _datuhr4 = new __Symbol("DATUHR4");
    internal static readonly __Symbol _datuhr5 = new __Symbol("DATUHR5");
    internal static readonly __Symbol _datuhr6 = new __Symbol("DATUHR6");
    internal static readonly __Symbol _datuhr7 = new __Symbol("DATUHR7");
    internal static readonly __Symbol _datuhr8 = new __Symbol("DATUHR8");
    internal static readonly __Symbol _datuhr9 = new __Symbol("DATUHR9");
    internal static readonly __Symbol _dni1 = new __Symbol("DNI1");
    internal static readonly __Symbol _dni10 = new __Symbol("DNI10");
    internal static readonly __Symbol _dni11 = new __Symbol("DNI11");
    internal static readonly __Symbol _dni12 = new __Symbol("DNI12");
    internal static readonly __Symbol _dni2 = new __Symbol("DNI2");
    internal static readonly __Symbol _dni3 = new __Symbol("DNI3");
    internal static readonly __Symbol _dni4 = new __Symbol("DNI4");
    internal static readonly __Symbol _dni5 = new __Symbol("DNI5");
    internal static readonly __Symbol _dni6 = new __Symbol("DNI6");
    internal static readonly __Symbol _dni7 = new __Symbol("DNI7");
    internal static readonly __Symbol _dni8 = new __Symbol("DNI8");
    internal static readonly __Symbol _dni9 = new __Symbol("DNI9");
    internal static readonly __Symbol _dsadzba1 = new __Symbol("DSADZBA1");
    internal static readonly __Symbol _dsadzba10 = new __Symbol("DSADZBA10");
    internal static readonly __Symbol _dsadzba11 = new __Symbol("DSADZBA11");
    internal static readonly __Symbol _dsadzba12 = new __Symbol("DSADZBA12");
    internal static readonly __Symbol _dsadzba2 = new __Symbol("DSADZBA2");
    internal static readonly __Symbol _dsadzba3 = new __Symbol("DSADZBA3");
    internal static readonly __Symbol _dsadzba4 = new __Symbol("DSADZBA4");
    internal static readonly __Symbol _dsadzba5 = new __Symbol("DSADZBA5");
    internal static readonly __Symbol _dsadzba6 = new __Symbol("DSADZBA6");
    internal static readonly __Symbol _dsadzba7 = new __Symbol("DSADZBA7");
    internal static readonly __Symbol _dsadzba8 = new __Symbol("DSADZBA8");
    internal static readonly __Symbol _dsadzba9 = new __Symbol("DSADZBA9");
    /// <summary>
    /// DVOJ_SADZBA, ESUMAPEN, HROMADNY and CHKPENALE are unnumbered keys placed between numbered
    /// series. ESUMAPEN adds E to SUMAPEN, which is declared further down.
    /// </summary>
    internal static readonly __Symbol _dvoj_sadzba = new __Symbol("DVOJ_SADZBA");
    internal static readonly __Symbol _esumapen = new __Symbol("ESUMAPEN");
    internal static readonly __Symbol _hromadny = new __Symbol("HROMADNY");
    internal static readonly __Symbol _chkpenale = new __Symbol("CHKPENALE");
    /// <summary>
    /// I_SPL1 to I_SPL12 use the same text sort order as the DATUHR series and stop at 12, while
    /// SPL reaches 13. I_SPLATKA near the end is a separate text and not part of this series.
    /// </summary>
    internal static readonly __Symbol _i_spl1 = new __Symbol("I_SPL1");
    internal static readonly __Symbol _i_spl10 = new __Symbol("I_SPL10");
    internal static readonly __Symbol _i_spl11 = new __Symbol("I_SPL11");
    internal static readonly __Symbol _i_spl12 = new __Symbol("I_SPL12");
    internal static readonly __Symbol _i_spl2 = new __Symbol("I_SPL2");
    internal static readonly __Symbol _i_spl3 = new __Symbol("I_SPL3");
    internal static readonly __Symbol _i_spl4 = new __Symbol("I_SPL4");
    internal static readonly __Symbol _i_spl5 = new __Symbol("I_SPL5");
    internal static readonly __Symbol _i_spl6 = new __Symbol("I_SPL6");
    internal static readonly __Symbol _i_spl7 = new __Symbol("I_SPL7");
    internal static readonly __Symbol _i_spl8 = new __Symbol("I_SPL8");
    internal static readonly __Symbol _i_spl9 = new __Symbol("I_SPL9");
    internal static readonly __Symbol _ibauhradene = new __Symbol("IBAUHRADENE");
    /// <summary>
    /// ZO_SUMY, UHR, VSADZBA and PEN come in numbered groups from 1 to 12. Groups 9 to 12 are
    /// declared further down, after the view and label keys, and the split makes no difference to
    /// lookup.
    /// </summary>
    internal static readonly __Symbol _zo_sumy1 = new __Symbol("ZO_SUMY1");
    internal static readonly __Symbol _uhr1 = new __Symbol("UHR1");
    internal static readonly __Symbol _vsadzba1 = new __Symbol("VSADZBA1");
    internal static readonly __Symbol _pen1 = new __Symbol("PEN1");
    internal static readonly __Symbol _zo_sumy2 = new __Symbol("ZO_SUMY2");
    internal static readonly __Symbol _uhr2 = new __Symbol("UHR2");
    internal static readonly __Symbol _vsadzba2 = new __Symbol("VSADZBA2");
    internal static readonly __Symbol _pen2 = new __Symbol("PEN2");
    internal static readonly __Symbol _zo_sumy3 = new __Symbol("ZO_SUMY3");
    internal static readonly __Symbol _uhr3 = new __Symbol("UHR3");
    /// <summary>
    /// In group 3, PEN3 comes before VSADZBA3, the reverse of the other groups. This has no effect,
    /// because each field stands alone.
    /// </summary>
    internal static readonly __Symbol _pen3 = new __Symbol("PEN3");
    internal static readonly __Symbol _vsadzba3 = new __Symbol("VSADZBA3");
    internal static readonly __Symbol _zo_sumy4 = new __Symbol("ZO_SUMY4");
    internal static readonly __Symbol _uhr4 = new __Symbol("UHR4");
    internal static readonly __Symbol _vsadzba4 = new __Symbol("VSADZBA4");
    internal static readonly __Symbol _pen4 = new __Symbol("PEN4");
    internal static readonly __Symbol _zo_sumy5 = new __Symbol("ZO_SUMY5");
    internal static readonly __Symbol _uhr5 = new __Symbol("UHR5");
    internal static readonly __Symbol _vsadzba5 = new __Symbol("VSADZBA5");
    internal static readonly __Symbol _pen5 = new __Symbol("PEN5");
    internal static readonly __Symbol _zo_sumy6 = new __Symbol("ZO_SUMY6");
    internal static readonly __Symbol _uhr6 = new __Symbol("UHR6");
    internal static readonly __Symbol _vsadzba6 = new __Symbol("VSADZBA6");
    internal static readonly __Symbol _pen6 = new __Symbol("PEN6");
    internal static readonly __Symbol _zo_sumy7 = new __Symbol("ZO_SUMY7");
    internal static readonly __Symbol _uhr7 = new __Symbol("UHR7");
    internal static readonly __Symbol _vsadzba7 = new __Symbol("VSADZBA7");
    internal static readonly __Symbol _pen7 = new __Symbol("PEN7");
    internal static readonly __Symbol _zo_sumy8 = new __Symbol("ZO_SUMY8");
    internal static readonly __Symbol _uhr8 = new __Symbol("UHR8");
    internal static readonly __Symbol _vsadzba8 = new __Symbol("VSADZBA8");
    internal static readonly __Symbol _pen8 = new __Symbol("PEN8");
    /// <summary>
    /// POVPENALE and SUMAPEN sit between groups 8 and 9 of the series above. SPLVIEW, UHRVIEW and
    /// PREPLVIEW begin a run of VIEW keys that continues near the end of the class.
    /// </summary>
    internal static readonly __Symbol _povpenale = new __Symbol("POVPENALE");
    internal static readonly __Symbol _sumapen = new __Symbol("SUMAPEN");
    internal static readonly __Symbol _splview = new __Symbol("SPLVIEW");
    internal static readonly __Symbol _uhrview = new __Symbol("UHRVIEW");
    internal static readonly __Symbol _preplview = new __Symbol("PREPLVIEW");
    internal static readonly __Symbol _groupbox6 = new __Symbol("GROUPBOX6");
    internal static readonly __Symbol _fixedtext16 = new __Symbol("FIXEDTEXT16");
    internal static readonly __Symbol _fixedtext17 = new __Symbol("FIXEDTEXT17");
    internal static readonly __Symbol _fixedtext18 = new __Symbol("FIXEDTEXT18");
    internal static readonly __Symbol _fixedtext19 = new __Symbol("FIXEDTEXT19");
    internal static readonly __Symbol _fixedtext20 = new __Symbol("FIXEDTEXT20");
    /// <summary>
    /// TXTUPOZORNENIE1 and TXTUPOZORNENIE, declared a little further down, are two separate texts.
    /// The numbered one comes first, which makes no difference to either.
    /// </summary>
    internal static readonly __Symbol _txtupozornenie1 = new __Symbol("TXTUPOZORNENIE1");
    internal static readonly __Symbol _zo_sumy9 = new __Symbol("ZO_SUMY9");
    internal static readonly __Symbol _uhr9 = new __Symbol("UHR9");
    internal static readonly __Symbol _vsadzba9 = new __Symbol("VSADZBA9");
    internal static readonly __Symbol _pen9 = new __Symbol("PEN9");
    internal static readonly __Symbol _zo_sumy10 = new __Symbol("ZO_SUMY10");
    internal static readonly __Symbol _uhr10 = new __Symbol("UHR10");
    internal static readonly __Symbol _vsadzba10 = new __Symbol("VSADZBA10");
    internal static readonly __Symbol _pen10 = new __Symbol("PEN10");
    internal static readonly __Symbol _zo_sumy11 = new __Symbol("ZO_SUMY11");
    internal static readonly __Symbol _uhr11 = new __Symbol("UHR11");
    internal static readonly __Symbol _vsadzba11 = new __Symbol("VSADZBA11");
    internal static readonly __Symbol _pen11 = new __Symbol("PEN11");
    internal static readonly __Symbol _zo_sumy12 = new __Symbol("ZO_SUMY12");
    internal static readonly __Symbol _uhr12 = new __Symbol("UHR12");
    internal static readonly __Symbol _vsadzba12 = new __Symbol("VSADZBA12");
    internal static readonly __Symbol _pen12 = new __Symbol("PEN12");
    /// <summary>
    /// ZUHRADY, like EUHRADY and UROKUHRADY, is separate from UHRADY, and from UHRADA declared
    /// below, which differs from UHRADY only in its last letter.
    /// </summary>
    internal static readonly __Symbol _manprepocet = new __Symbol("MANPREPOCET");
    internal static readonly __Symbol _nulujpenale = new __Symbol("NULUJPENALE");
    internal static readonly __Symbol _pol_sadzba = new __Symbol("POL_SADZBA");
    internal static readonly __Symbol _txtupozornenie = new __Symbol("TXTUPOZORNENIE");
    internal static readonly __Symbol _zuhrady = new __Symbol("ZUHRADY");
    internal static readonly __Symbol _penaleokno = new __Symbol("PENALEOKNO");
    /// <summary>
    /// PREPLRODCIS1, UHRRODCIS1 and ROKPREPL combine stems used elsewhere with RODCIS1 and ROK.
    /// These texts are written out, so their spelling alone, not their likeness to RODCIS1 or ROK,
    /// decides what they match.
    /// </summary>
    internal static readonly __Symbol _preplrodcis1 = new __Symbol("PREPLRODCIS1");
    internal static readonly __Symbol _rokprepl = new __Symbol("ROKPREPL");
    internal static readonly __Symbol _uhrrodcis1 = new __Symbol("UHRRODCIS1");
    internal static readonly __Symbol _uhrada = new __Symbol("UHRADA");
    /// <summary>
    /// DATUHR and DATPREV have SC_ relatives further on, SC_DATUHR and SC_DATPREV. DATUHR is the
    /// unnumbered form of DATUHR1 to DATUHR12 and matches none of them.
    /// </summary>
    internal static readonly __Symbol _datuhr = new __Symbol("DATUHR");
    internal static readonly __Symbol _datprev = new __Symbol("DATPREV");
    internal static readonly __Symbol _uhrpopis = new __Symbol("UHRPOPIS");
    internal static readonly __Symbol _a1 = new __Symbol("A1");
    /// <summary>
    /// SPL and DATSPL are the unnumbered texts behind the SPL1 and DATSPL1 series, and ROKSPL sits
    /// beside them. Each numbered key is a separate symbol, so code holding SPL cannot reach SPL1
    /// through it.
    /// </summary>
    internal static readonly __Symbol _spl = new __Symbol("SPL");
    internal static readonly __Symbol _datspl = new __Symbol("DATSPL");
    internal static readonly __Symbol _rokspl = new __Symbol("ROKSPL");
    internal static readonly __Symbol _datum_od = new __Symbol("DATUM_OD");
    /// <summary>
    /// FIXEDTEXT1 is the lowest FIXEDTEXT number in the class. CHKIBAZOSTAVA, POPISIBAZOSTAVA and
    /// CHKIBATLACZOSTAVY share letters but are three whole texts.
    /// </summary>
    internal static readonly __Symbol _fixedtext1 = new __Symbol("FIXEDTEXT1");
    internal static readonly __Symbol _chkibazostava = new __Symbol("CHKIBAZOSTAVA");
    /// <summary>
    /// POPISIBAUHRADENE contains IBAUHRADENE, declared earlier, and IBANEUHRADENE below differs
    /// from IBAUHRADENE by two letters. Each of the three is a distinct key.
    /// </summary>
    internal static readonly __Symbol _popisibauhradene = new __Symbol("POPISIBAUHRADENE");
    internal static readonly __Symbol _popisibazostava = new __Symbol("POPISIBAZOSTAVA");
    internal static readonly __Symbol _chkibatlaczostavy = new __Symbol("CHKIBATLACZOSTAVY");
    /// <summary>
    /// THEFIXEDTEXT2 is declared before THEFIXEDTEXT1, and THEFIXEDTEXT3 and THEFIXEDTEXT4 follow
    /// among other keys. None of the four matches FIXEDTEXT1 or any other FIXEDTEXT key, because
    /// THE is part of the text.
    /// </summary>
    internal static readonly __Symbol _thefixedtext2 = new __Symbol("THEFIXEDTEXT2");
    internal static readonly __Symbol _thefixedtext1 = new __Symbol("THEFIXEDTEXT1");
    internal static readonly __Symbol _btnnavrat = new __Symbol("BTNNAVRAT");
    /// <summary>
    /// CHKD4, CHKD2 and CHKD3 are declared in that order with other keys between them. Each is
    /// reached by its text alone, so the order can stay as it is.
    /// </summary>
    internal static readonly __Symbol _chko = new __Symbol("CHKO");
    internal static readonly __Symbol _chkd4 = new __Symbol("CHKD4");
    internal static readonly __Symbol _chkd2 = new __Symbol("CHKD2");
    internal static readonly __Symbol _thefixedtext3 = new __Symbol("THEFIXEDTEXT3");
    internal static readonly __Symbol _chkd3 = new __Symbol("CHKD3");
    /// <summary>
    /// CHKDOKLADY is separate from DOKLAD and DOKLADOKNO, since a symbol never matches on part of
    /// its text.
    /// </summary>
    internal static readonly __Symbol _btnhelp = new __Symbol("BTNHELP");
    internal static readonly __Symbol _ibaneuhradene = new __Symbol("IBANEUHRADENE");
    internal static readonly __Symbol _minurok = new __Symbol("MINUROK");
    internal static readonly __Symbol _thefixedtext4 = new __Symbol("THEFIXEDTEXT4");
    internal static readonly __Symbol _chkdoklady = new __Symbol("CHKDOKLADY");
    /// <summary>
    /// IBANENULOVYZVYSOK ends in ZVYSOK, but like the other keys with that ending it is a whole
    /// text of its own.
    /// </summary>
    internal static readonly __Symbol _ibanenulovyzvysok = new __Symbol("IBANENULOVYZVYSOK");
    internal static readonly __Symbol _chkprerusenie = new __Symbol("CHKPRERUSENIE");
    internal static readonly __Symbol _dialogurok1 = new __Symbol("DIALOGUROK1");
    /// <summary>
    /// NEDOPLOKNO_NV adds a suffix to NEDOPLOKNO, declared earlier, and the two are distinct keys.
    /// Code that checks for one of them does not see the other.
    /// </summary>
    internal static readonly __Symbol _nedoplokno_nv = new __Symbol("NEDOPLOKNO_NV");
    /// <summary>
    /// The symbol text is "DNI". The numbered keys "DNI1" to "DNI12" above are separate symbols and
    /// do not match this one.
    /// </summary>
    internal static readonly __Symbol Days = new __Symbol("DNI");
    /// <summary>
    /// DSADZBA, ZO_SUMY, VSADZBA and UROK are the unnumbered forms of series declared above, and
    /// I_SPLATKA and UHRSPL sit among them. A match on VSADZBA, for example, never includes
    /// VSADZBA1 to VSADZBA12.
    /// </summary>
    internal static readonly __Symbol _dsadzba = new __Symbol("DSADZBA");
    internal static readonly __Symbol _i_splatka = new __Symbol("I_SPLATKA");
    /// <summary>
    /// IDBROWSER, BBROWSER1 and the BTNBROWSER keys all contain BROWSER, and IDBROWSER also starts
    /// with ID. None of them matches the short ID key, BTNOK or any of the others.
    /// </summary>
    internal static readonly __Symbol _idbrowser = new __Symbol("IDBROWSER");
    internal static readonly __Symbol _zo_sumy = new __Symbol("ZO_SUMY");
    internal static readonly __Symbol _uhrspl = new __Symbol("UHRSPL");
    internal static readonly __Symbol _vsadzba = new __Symbol("VSADZBA");
    internal static readonly __Symbol _urok = new __Symbol("UROK");
    internal static readonly __Symbol _bbrowser1 = new __Symbol("BBROWSER1");
    internal static readonly __Symbol _btnbrowservymazat = new __Symbol("BTNBROWSERVYMAZAT");
    internal static readonly __Symbol _btnbrowserupravit = new __Symbol("BTNBROWSERUPRAVIT");
    internal static readonly __Symbol _btnbrowseropustit = new __Symbol("BTNBROWSEROPUSTIT");
    internal static readonly __Symbol _btnbrowserpridat = new __Symbol("BTNBROWSERPRIDAT");
    internal static readonly __Symbol _btnbrowserok = new __Symbol("BTNBROWSEROK");
    internal static readonly __Symbol _btnbrowsernuluj = new __Symbol("BTNBROWSERNULUJ");
    /// <summary>
    /// TXTCISKON1 to TXTCISKON3 are numbered relatives of TXTCISKON. UROK1OKNO has the digit inside
    /// the text, so it is not UROK1 with a suffix and does not match UROK1.
    /// </summary>
    internal static readonly __Symbol _txtciskon1 = new __Symbol("TXTCISKON1");
    internal static readonly __Symbol _txtciskon2 = new __Symbol("TXTCISKON2");
    internal static readonly __Symbol _txtciskon3 = new __Symbol("TXTCISKON3");
    internal static readonly __Symbol _ks1 = new __Symbol("KS1");
    internal static readonly __Symbol _sumaspl = new __Symbol("SUMASPL");
    internal static readonly __Symbol _urok1okno = new __Symbol("UROK1OKNO");
    /// <summary>
    /// "FIELD", "EXPRESSION" and "CELL" are generic words, so any code that looks up the same text
    /// gets this same key.
    /// </summary>
    internal static readonly __Symbol _field = new __Symbol("FIELD");
    internal static readonly __Symbol _expression = new __Symbol("EXPRESSION");
    /// <summary>
    /// KSPOPL has a numbered form, KSPOPL1, a little further down, and the two are separate
    /// symbols. The short keys POP and PAR are likewise distinct from POPIS and DATPAR.
    /// </summary>
    internal static readonly __Symbol _idbadc = new __Symbol("IDBADC");
    internal static readonly __Symbol _sc_datuhr = new __Symbol("SC_DATUHR");
    internal static readonly __Symbol _sc_datprev = new __Symbol("SC_DATPREV");
    internal static readonly __Symbol _kspopl = new __Symbol("KSPOPL");
    internal static readonly __Symbol _podnik = new __Symbol("PODNIK");
    internal static readonly __Symbol _okruh = new __Symbol("OKRUH");
    internal static readonly __Symbol _pop = new __Symbol("POP");
    internal static readonly __Symbol _par = new __Symbol("PAR");
    internal static readonly __Symbol _druhpopis = new __Symbol("DRUHPOPIS");
    /// <summary>
    /// These BTN keys share stems with the VIEW keys below: NEDOPL, POKUTY, PENALE, UROK and
    /// DOVPREDPIS each appear both after BTN and before VIEW. The two keys of a stem are separate
    /// symbols, and any link between them is made by the code that uses them.
    /// </summary>
    internal static readonly __Symbol _btnedit = new __Symbol("BTNEDIT");
    internal static readonly __Symbol _btndan = new __Symbol("BTNDAN");
    internal static readonly __Symbol _btnnedopl = new __Symbol("BTNNEDOPL");
    internal static readonly __Symbol _btnpokuty = new __Symbol("BTNPOKUTY");
    internal static readonly __Symbol _btnpenale = new __Symbol("BTNPENALE");
    internal static readonly __Symbol _btnzrus = new __Symbol("BTNZRUS");
    internal static readonly __Symbol _btnurok = new __Symbol("BTNUROK");
    internal static readonly __Symbol _btndovpredpis = new __Symbol("BTNDOVPREDPIS");
    internal static readonly __Symbol _cell = new __Symbol("CELL");
    internal static readonly __Symbol _nedoplview = new __Symbol("NEDOPLVIEW");
    internal static readonly __Symbol _dovpredpisview = new __Symbol("DOVPREDPISVIEW");
    internal static readonly __Symbol _urokview = new __Symbol("UROKVIEW");
    internal static readonly __Symbol _pokutyview = new __Symbol("POKUTYVIEW");
    internal static readonly __Symbol _penaleview = new __Symbol("PENALEVIEW");
    internal static readonly __Symbol _kspopl1 = new __Symbol("KSPOPL1");
    internal static readonly __Symbol _uhradyokno = new __Symbol("UHRADYOKNO");
    internal static readonly __Symbol _dd = new __Symbol("DD");
    /// <summary>
    /// SUMAIDPREDP contains IDPREDP, declared a few lines on. Neither SUMAIDPREDP nor SUMAID
    /// matches ID, IDPREDP or IDIDENT.
    /// </summary>
    internal static readonly __Symbol _sumaid = new __Symbol("SUMAID");
    internal static readonly __Symbol _sumaost = new __Symbol("SUMAOST");
    internal static readonly __Symbol _sumaidpredp = new __Symbol("SUMAIDPREDP");
    internal static readonly __Symbol _idident = new __Symbol("IDIDENT");
    internal static readonly __Symbol _vs = new __Symbol("VS");
    /// <summary>
    /// ZVYSP_DAN contains DAN but is a separate key from DAN and from DANZVYSOK below.
    /// </summary>
    internal static readonly __Symbol _zvysp_dan = new __Symbol("ZVYSP_DAN");
    internal static readonly __Symbol _spolu = new __Symbol("SPOLU");
    internal static readonly __Symbol _idpredp = new __Symbol("IDPREDP");
    /// <summary>
    /// The closing keys pair several stems with RODCIS1 and with ZVYSOK. DOV, DAN, NED, PEN, POK
    /// and UROK take the RODCIS1 ending, and among these only NED also has RODCIS2. DOVZVYSOK,
    /// DANZVYSOK, NEDZVYSOK, PENZVYSOK and POKZVYSOK follow, with UROKZVYSOK declared earlier. The
    /// stems are not uniform, since PENALE sits beside PENRODCIS1, so these texts must be spelt out
    /// and not assembled from one prefix.
    /// </summary>
    internal static readonly __Symbol _dovrodcis1 = new __Symbol("DOVRODCIS1");
    internal static readonly __Symbol _dovzvysok = new __Symbol("DOVZVYSOK");
    internal static readonly __Symbol _danrodcis1 = new __Symbol("DANRODCIS1");
    /// <summary>
    /// DAN and PENALE, declared among the paired keys, are plain texts. DAN is distinct from P_DAN
    /// near the top and from BTNDAN.
    /// </summary>
    internal static readonly __Symbol _dan = new __Symbol("DAN");
    internal static readonly __Symbol _danzvysok = new __Symbol("DANZVYSOK");
    internal static readonly __Symbol _nedrodcis1 = new __Symbol("NEDRODCIS1");
    internal static readonly __Symbol _nedrodcis2 = new __Symbol("NEDRODCIS2");
    internal static readonly __Symbol _nedzvysok = new __Symbol("NEDZVYSOK");
    internal static readonly __Symbol _penrodcis1 = new __Symbol("PENRODCIS1");
    internal static readonly __Symbol _penale = new __Symbol("PENALE");
    internal static readonly __Symbol _penzvysok = new __Symbol("PENZVYSOK");
    internal static readonly __Symbol _pokrodcis1 = new __Symbol("POKRODCIS1");
    internal static readonly __Symbol _pokzvysok = new __Symbol("POKZVYSOK");
    /// <summary>
    /// Like every field here, UROKRODCIS1 is built during type initialisation. If any one
    /// constructor call in the class threw, the type would fail to initialise and every later read
    /// of any field would raise TypeInitializationException, so one bad string can break all keys
    /// at once.
    /// </summary>
    internal static readonly __Symbol _urokrodcis1 = new __Symbol("UROKRODCIS1");
}
