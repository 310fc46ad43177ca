/*
 * Creates one shared XSharp.__Symbol for each upper-case name used for a record field, form
 * control or view. Each literal is the field name with its first underscore dropped and its
 * letters upper-cased, accented letters included, so _výpočet holds VÝPOČET; that rule finds the
 * entry for any name. Many names come in families that differ by a prefix such as TXT, SC_, SUB_
 * or BTN, by a trailing digit or letter, or by an underscore, and every member of a family has its
 * own field.
 */
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using XSharp;

/// <summary>
/// Holds one shared XSharp.__Symbol per field, column or control name, so code can use a field
/// instead of building a new symbol from a string each time. Every initializer is independent of
/// the others, so the fields can be reordered freely. All fields are created together the first
/// time the class is touched, and they are readonly, so a name cannot be swapped out at run time.
/// </summary>
internal static partial class ColumnSymbols
{
/// <summary>
/// The string literal is the name itself; the C# field name is only a handle to it. Every literal
/// here is written in upper case, and new entries should keep that form and spell the name exactly
/// as the screens and records spell it. Renaming the field is harmless, but changing the literal
/// changes which item the symbol refers to.
/// </summary>
/// <summary>
/// The TMST family (TMST, TMSTPES, TMSTAUTPRED, TMSTAUTNEVYH, TMSTBYT, TMSTUPRAV) are separate
/// names. A symbol matches only its exact string, so one cannot stand in for another.
/// </summary>
internal static readonly XSharp.__Symbol _tmst = new XSharp.__Symbol( "TMST" );
/// <summary>
/// BROWSEVIEW and FORMVIEW sit with the column names but are view names, not data fields. Keep them
/// spelled exactly as written.
/// </summary>
internal static readonly XSharp.__Symbol _browseview = new XSharp.__Symbol( "BROWSEVIEW" );
internal static readonly XSharp.__Symbol _formview = new XSharp.__Symbol( "FORMVIEW" );
/// <summary>
/// P75, PZAKL, PPODN, POBYV and PPERC form a P-prefixed group. PPERC shares its ending with TXTPERC
/// further down, but the two are separate symbols.
/// </summary>
internal static readonly XSharp.__Symbol _p75 = new XSharp.__Symbol( "P75" );
internal static readonly XSharp.__Symbol _pzakl = new XSharp.__Symbol( "PZAKL" );
internal static readonly XSharp.__Symbol _ppodn = new XSharp.__Symbol( "PPODN" );
internal static readonly XSharp.__Symbol _pobyv = new XSharp.__Symbol( "POBYV" );
internal static readonly XSharp.__Symbol _pperc = new XSharp.__Symbol( "PPERC" );
/// <summary>
/// RODCIS, RODCIS1, POV_RODCIS, SC_RODCIS and TXTRODCIS are distinct names, and each needs its own
/// entry. The same holds for every base name that also appears with a prefix or a numeric suffix.
/// </summary>
/// <summary>
/// The R-numbered entries are not in numeric order (R18 follows R21, R26 and R30 come much later).
/// Nothing depends on declaration order, so new entries can go anywhere. Search for the literal
/// before adding one, so a name is never declared twice.
/// </summary>
internal static readonly XSharp.__Symbol _r13 = new XSharp.__Symbol( "R13" );
/// <summary>
/// DAT_OSLOB sits inside the R run without belonging to it. OSLOB, C_OSLOB, DOVOSLOB, DAT_OSL_OD
/// and OSL_ROKY each have their own entry, so a search on OSLOB alone returns several symbols.
/// </summary>
internal static readonly XSharp.__Symbol _dat_oslob = new XSharp.__Symbol( "DAT_OSLOB" );
internal static readonly XSharp.__Symbol _r14 = new XSharp.__Symbol( "R14" );
internal static readonly XSharp.__Symbol _r15 = new XSharp.__Symbol( "R15" );
internal static readonly XSharp.__Symbol _r16 = new XSharp.__Symbol( "R16" );
internal static readonly XSharp.__Symbol _r17 = new XSharp.__Symbol( "R17" );
internal static readonly XSharp.__Symbol _r19 = new XSharp.__Symbol( "R19" );
internal static readonly XSharp.__Symbol _r20 = new XSharp.__Symbol( "R20" );
internal static readonly XSharp.__Symbol _r21 = new XSharp.__Symbol( "R21" );
/// <summary>
/// R18A and R18B are declared in the later A/B run, and R18C to R18G much further down.
/// </summary>
internal static readonly XSharp.__Symbol _r18 = new XSharp.__Symbol( "R18" );
/// <summary>
/// R27 and R28 sit between R18 and R22 and have no link to their neighbours.
/// </summary>
internal static readonly XSharp.__Symbol _r27 = new XSharp.__Symbol( "R27" );
internal static readonly XSharp.__Symbol _r28 = new XSharp.__Symbol( "R28" );
/// <summary>
/// R22 to R25 each have a plain entry here and lettered entries further down. R24 and R25 get their
/// A and B forms in the same block as C to G, not in the A/B run that covers R15 to R23.
/// </summary>
internal static readonly XSharp.__Symbol _r22 = new XSharp.__Symbol( "R22" );
internal static readonly XSharp.__Symbol _r23 = new XSharp.__Symbol( "R23" );
internal static readonly XSharp.__Symbol _r24 = new XSharp.__Symbol( "R24" );
internal static readonly XSharp.__Symbol _r25 = new XSharp.__Symbol( "R25" );
/// <summary>
/// The name itself begins with an underscore, which is why the field has two leading underscores.
/// Dropping one would clash with nothing today, but it would no longer mirror the literal.
/// </summary>
internal static readonly XSharp.__Symbol __doplnkové_parcely = new XSharp.__Symbol( "_DOPLNKOVÉ_PARCELY" );
/// <summary>
/// These literals contain non-ASCII letters (É, Ž). The source file must be saved in an encoding
/// that keeps them, or the name silently changes and no longer matches its counterpart.
/// </summary>
internal static readonly XSharp.__Symbol _doplnkové_parcely_pridaj = new XSharp.__Symbol( "DOPLNKOVÉ_PARCELY_PRIDAJ" );
/// <summary>
/// PRIDAJ, UPRAV, VYMAŽ and FILTER share the DOPLNKOVÉ_PARCELY_ stem, yet each is a whole name of
/// its own, and none equals the underscore-led _DOPLNKOVÉ_PARCELY entry.
/// </summary>
internal static readonly XSharp.__Symbol _doplnkové_parcely_uprav = new XSharp.__Symbol( "DOPLNKOVÉ_PARCELY_UPRAV" );
/// <summary>
/// Ž in VYMAŽ is part of the name. An ASCII spelling would be a different symbol.
/// </summary>
internal static readonly XSharp.__Symbol _doplnkové_parcely_vymaž = new XSharp.__Symbol( "DOPLNKOVÉ_PARCELY_VYMAŽ" );
/// <summary>
/// FILTER itself is ASCII, but the É in the shared stem still carries the encoding rule.
/// </summary>
internal static readonly XSharp.__Symbol _doplnkové_parcely_filter = new XSharp.__Symbol( "DOPLNKOVÉ_PARCELY_FILTER" );
internal static readonly XSharp.__Symbol _c_oslob = new XSharp.__Symbol( "C_OSLOB" );
/// <summary>
/// CASPODANIA, DATUMPODANIA, DATUMNOTIFIKACIE, DATUMPREVZATIA, FORMAVYSTUPU and ID_UPVS each have a
/// TXT-prefixed twin declared later near GROUPUPVS. Changing one name leaves its twin untouched.
/// </summary>
internal static readonly XSharp.__Symbol _caspodania = new XSharp.__Symbol( "CASPODANIA" );
internal static readonly XSharp.__Symbol _cisku = new XSharp.__Symbol( "CISKU" );
internal static readonly XSharp.__Symbol _dat_osl_od = new XSharp.__Symbol( "DAT_OSL_OD" );
internal static readonly XSharp.__Symbol _datumnotifikacie = new XSharp.__Symbol( "DATUMNOTIFIKACIE" );
internal static readonly XSharp.__Symbol _datumpodania = new XSharp.__Symbol( "DATUMPODANIA" );
internal static readonly XSharp.__Symbol _datumprevzatia = new XSharp.__Symbol( "DATUMPREVZATIA" );
internal static readonly XSharp.__Symbol _dop_vym = new XSharp.__Symbol( "DOP_VYM" );
internal static readonly XSharp.__Symbol _dovoslob = new XSharp.__Symbol( "DOVOSLOB" );
internal static readonly XSharp.__Symbol _dovulavy = new XSharp.__Symbol( "DOVULAVY" );
/// <summary>
/// DRUH1 is not the same name as SC_DRUH1A; the extra prefix and the extra letter both count in the
/// match.
/// </summary>
internal static readonly XSharp.__Symbol _druh1 = new XSharp.__Symbol( "DRUH1" );
/// <summary>
/// EDITPARC1 to EDITPARC3 are numbered one entry per digit, and none of them equals PARC1 or PARC2.
/// </summary>
internal static readonly XSharp.__Symbol _editparc1 = new XSharp.__Symbol( "EDITPARC1" );
internal static readonly XSharp.__Symbol _editparc2 = new XSharp.__Symbol( "EDITPARC2" );
internal static readonly XSharp.__Symbol _editparc3 = new XSharp.__Symbol( "EDITPARC3" );
internal static readonly XSharp.__Symbol _el = new XSharp.__Symbol( "EL" );
internal static readonly XSharp.__Symbol _exp_doba = new XSharp.__Symbol( "EXP_DOBA" );
internal static readonly XSharp.__Symbol _formavystupu = new XSharp.__Symbol( "FORMAVYSTUPU" );
/// <summary>
/// CHKBEZPODIEL and CHKPODIEL differ only by BEZ in the middle. The two symbols are not equal, even
/// though one string holds most of the other.
/// </summary>
internal static readonly XSharp.__Symbol _chkbezpodiel = new XSharp.__Symbol( "CHKBEZPODIEL" );
internal static readonly XSharp.__Symbol _chkpodiel = new XSharp.__Symbol( "CHKPODIEL" );
/// <summary>
/// The CHK prefix recurs in CHKKASTRACIA, CHKDODVYMER, CHKSKUSKY, CHKDRZITEL and CHKVLASTNIK.
/// CHKVLASTNIK is a separate name from VLASTNIK.
/// </summary>
internal static readonly XSharp.__Symbol _chkznalecky = new XSharp.__Symbol( "CHKZNALECKY" );
/// <summary>
/// ID_UPVS, ID_ULICA and ID_CHOVPR each also appear with a TXT prefix, and those twins are separate
/// symbols.
/// </summary>
internal static readonly XSharp.__Symbol _id_mcasti = new XSharp.__Symbol( "ID_MCASTI" );
internal static readonly XSharp.__Symbol _id_upvs = new XSharp.__Symbol( "ID_UPVS" );
internal static readonly XSharp.__Symbol _nazku = new XSharp.__Symbol( "NAZKU" );
/// <summary>
/// PARC, PARC1, PARC2, PARCELA, PARCELA1, TXTPARCELA and LISTPARCELA are seven distinct names;
/// choose by the exact control or column being addressed.
/// </summary>
internal static readonly XSharp.__Symbol _parc = new XSharp.__Symbol( "PARC" );
internal static readonly XSharp.__Symbol _parc1 = new XSharp.__Symbol( "PARC1" );
internal static readonly XSharp.__Symbol _parc2 = new XSharp.__Symbol( "PARC2" );
internal static readonly XSharp.__Symbol _parcela = new XSharp.__Symbol( "PARCELA" );
internal static readonly XSharp.__Symbol _parcela1 = new XSharp.__Symbol( "PARCELA1" );
/// <summary>
/// VLASTNIK, SPRAVCA, NAJOMCA and UZIVATEL sit together but are independent entries, so moving or
/// removing one does not affect the others.
/// </summary>
internal static readonly XSharp.__Symbol _vlastnik = new XSharp.__Symbol( "VLASTNIK" );
internal static readonly XSharp.__Symbol _spravca = new XSharp.__Symbol( "SPRAVCA" );
internal static readonly XSharp.__Symbol _najomca = new XSharp.__Symbol( "NAJOMCA" );
internal static readonly XSharp.__Symbol _uzivatel = new XSharp.__Symbol( "UZIVATEL" );
/// <summary>
/// POCSPOLUVL and SPOLUVLURCDOH share the SPOLUVL part with SPOLUVL, PODIELSPOLUVL,
/// PODIELBYTSPOLUVL and PODIELNEBYTSPOLUVL, and each of these is its own symbol.
/// </summary>
internal static readonly XSharp.__Symbol _pocspoluvl = new XSharp.__Symbol( "POCSPOLUVL" );
internal static readonly XSharp.__Symbol _spoluvlurcdoh = new XSharp.__Symbol( "SPOLUVLURCDOH" );
internal static readonly XSharp.__Symbol _lv = new XSharp.__Symbol( "LV" );
/// <summary>
/// POC-prefixed names include POCOBJEKT, POCOSL, POCDNI, POCET, POCETVIET and POCETPRILOH.
/// POC_MESIACOV is the only one with an underscore, and that underscore is part of its name.
/// </summary>
internal static readonly XSharp.__Symbol _pocobjekt = new XSharp.__Symbol( "POCOBJEKT" );
internal static readonly XSharp.__Symbol _osl_roky = new XSharp.__Symbol( "OSL_ROKY" );
internal static readonly XSharp.__Symbol _pocosl = new XSharp.__Symbol( "POCOSL" );
/// <summary>
/// Entries named THEFIXEDTEXT, FIXEDTEXT, GROUPBOX, TXT and BTN follow control names. Their numbers
/// are the controls' own and have gaps, so a missing number does not mean an entry was lost.
/// </summary>
internal static readonly XSharp.__Symbol _thegroupbox1 = new XSharp.__Symbol( "THEGROUPBOX1" );
internal static readonly XSharp.__Symbol _thefixedtext1 = new XSharp.__Symbol( "THEFIXEDTEXT1" );
/// <summary>
/// BTNKATASTER belongs to the BTN family, which also holds BTNKOEF, BTNBYT, BTNEDITPLEMENO,
/// BTNEDITFARBA and BTNEDITDOVOD. Each is a whole name, and a shared BTNEDIT start does not make
/// them one symbol.
/// </summary>
internal static readonly XSharp.__Symbol _btnkataster = new XSharp.__Symbol( "BTNKATASTER" );
internal static readonly XSharp.__Symbol _thefixedtext3 = new XSharp.__Symbol( "THEFIXEDTEXT3" );
internal static readonly XSharp.__Symbol _thefixedtext11 = new XSharp.__Symbol( "THEFIXEDTEXT11" );
internal static readonly XSharp.__Symbol _thefixedtext36 = new XSharp.__Symbol( "THEFIXEDTEXT36" );
/// <summary>
/// PODIEL1 is declared before PODIEL. These two and TXTPODIEL are three separate names.
/// </summary>
internal static readonly XSharp.__Symbol _podiel1 = new XSharp.__Symbol( "PODIEL1" );
internal static readonly XSharp.__Symbol _podiel = new XSharp.__Symbol( "PODIEL" );
internal static readonly XSharp.__Symbol _podielspoluvl = new XSharp.__Symbol( "PODIELSPOLUVL" );
internal static readonly XSharp.__Symbol _poc_mesiacov = new XSharp.__Symbol( "POC_MESIACOV" );
/// <summary>
/// PERC_ZNIZENIE contains ZNIZENIE, which has its own entry further down; the two are not equal
/// symbols.
/// </summary>
internal static readonly XSharp.__Symbol _perc_znizenie = new XSharp.__Symbol( "PERC_ZNIZENIE" );
internal static readonly XSharp.__Symbol _thefixedtext16 = new XSharp.__Symbol( "THEFIXEDTEXT16" );
internal static readonly XSharp.__Symbol _thefixedtext19 = new XSharp.__Symbol( "THEFIXEDTEXT19" );
internal static readonly XSharp.__Symbol _thefixedtext20 = new XSharp.__Symbol( "THEFIXEDTEXT20" );
internal static readonly XSharp.__Symbol _thefixedtext23 = new XSharp.__Symbol( "THEFIXEDTEXT23" );
internal static readonly XSharp.__Symbol _thefixedtext30 = new XSharp.__Symbol( "THEFIXEDTEXT30" );
/// <summary>
/// FIXEDTEXT26 and THEFIXEDTEXT26 both exist and are different names, and the same pattern repeats
/// for other numbers. Pick the entry whose literal matches the control actually being addressed.
/// </summary>
internal static readonly XSharp.__Symbol _fixedtext26 = new XSharp.__Symbol( "FIXEDTEXT26" );
/// <summary>
/// FIXEDTEXT28 comes before FIXEDTEXT27, another place where the order follows no numbering.
/// </summary>
internal static readonly XSharp.__Symbol _fixedtext28 = new XSharp.__Symbol( "FIXEDTEXT28" );
internal static readonly XSharp.__Symbol _fixedtext27 = new XSharp.__Symbol( "FIXEDTEXT27" );
internal static readonly XSharp.__Symbol _fixedtext29 = new XSharp.__Symbol( "FIXEDTEXT29" );
internal static readonly XSharp.__Symbol _fixedtext32 = new XSharp.__Symbol( "FIXEDTEXT32" );
/// <summary>
/// GROUPBOX7 is one of GROUPBOX1 to GROUPBOX17, which are all declared but spread through the class
/// in no numeric order. THEGROUPBOX1 and GROUPUPVS are different names.
/// </summary>
internal static readonly XSharp.__Symbol _groupbox7 = new XSharp.__Symbol( "GROUPBOX7" );
internal static readonly XSharp.__Symbol _fixedtext33 = new XSharp.__Symbol( "FIXEDTEXT33" );
internal static readonly XSharp.__Symbol _groupbox9 = new XSharp.__Symbol( "GROUPBOX9" );
internal static readonly XSharp.__Symbol _fixedtext34 = new XSharp.__Symbol( "FIXEDTEXT34" );
internal static readonly XSharp.__Symbol _fixedtext35 = new XSharp.__Symbol( "FIXEDTEXT35" );
internal static readonly XSharp.__Symbol _fixedtext47 = new XSharp.__Symbol( "FIXEDTEXT47" );
internal static readonly XSharp.__Symbol _fixedtext42 = new XSharp.__Symbol( "FIXEDTEXT42" );
internal static readonly XSharp.__Symbol _fixedtext45 = new XSharp.__Symbol( "FIXEDTEXT45" );
internal static readonly XSharp.__Symbol _fixedtext46 = new XSharp.__Symbol( "FIXEDTEXT46" );
/// <summary>
/// Á and Ť are part of this name. The same encoding rule applies as for the DOPLNKOVÉ entries.
/// </summary>
internal static readonly XSharp.__Symbol _právny_vzťah = new XSharp.__Symbol( "PRÁVNY_VZŤAH" );
internal static readonly XSharp.__Symbol _btnkoef = new XSharp.__Symbol( "BTNKOEF" );
internal static readonly XSharp.__Symbol _listparcela = new XSharp.__Symbol( "LISTPARCELA" );
internal static readonly XSharp.__Symbol _thefixedtext27 = new XSharp.__Symbol( "THEFIXEDTEXT27" );
internal static readonly XSharp.__Symbol _thefixedtext28 = new XSharp.__Symbol( "THEFIXEDTEXT28" );
internal static readonly XSharp.__Symbol _thefixedtext29 = new XSharp.__Symbol( "THEFIXEDTEXT29" );
internal static readonly XSharp.__Symbol _thefixedtext33 = new XSharp.__Symbol( "THEFIXEDTEXT33" );
internal static readonly XSharp.__Symbol _thefixedtext34 = new XSharp.__Symbol( "THEFIXEDTEXT34" );
internal static readonly XSharp.__Symbol _thefixedtext37 = new XSharp.__Symbol( "THEFIXEDTEXT37" );
/// <summary>
/// Ý and Č are part of this name and must survive any re-encoding of the file.
/// </summary>
internal static readonly XSharp.__Symbol _výpočet = new XSharp.__Symbol( "VÝPOČET" );
internal static readonly XSharp.__Symbol _groupbox8 = new XSharp.__Symbol( "GROUPBOX8" );
internal static readonly XSharp.__Symbol _thefixedtext38 = new XSharp.__Symbol( "THEFIXEDTEXT38" );
internal static readonly XSharp.__Symbol _thefixedtext17 = new XSharp.__Symbol( "THEFIXEDTEXT17" );
internal static readonly XSharp.__Symbol _thefixedtext18 = new XSharp.__Symbol( "THEFIXEDTEXT18" );
internal static readonly XSharp.__Symbol _thefixedtext21 = new XSharp.__Symbol( "THEFIXEDTEXT21" );
internal static readonly XSharp.__Symbol _thefixedtext39 = new XSharp.__Symbol( "THEFIXEDTEXT39" );
internal static readonly XSharp.__Symbol _thefixedtext40 = new XSharp.__Symbol( "THEFIXEDTEXT40" );
internal static readonly XSharp.__Symbol _fixedtext36 = new XSharp.__Symbol( "FIXEDTEXT36" );
internal static readonly XSharp.__Symbol _groupbox11 = new XSharp.__Symbol( "GROUPBOX11" );
internal static readonly XSharp.__Symbol _fixedtext37 = new XSharp.__Symbol( "FIXEDTEXT37" );
internal static readonly XSharp.__Symbol _groupbox12 = new XSharp.__Symbol( "GROUPBOX12" );
internal static readonly XSharp.__Symbol _groupbox13 = new XSharp.__Symbol( "GROUPBOX13" );
/// <summary>
/// TXTEP_DAN1 and TXTEP_DAN are both declared, and EP_DAN is a third name; the digit and the TXT
/// prefix each make a separate symbol.
/// </summary>
internal static readonly XSharp.__Symbol _txtep_dan1 = new XSharp.__Symbol( "TXTEP_DAN1" );
/// <summary>
/// Í is part of this name. SPOLUVLASTNÍCTVO and SPOLUVL are different symbols.
/// </summary>
internal static readonly XSharp.__Symbol _spoluvlastníctvo = new XSharp.__Symbol( "SPOLUVLASTNÍCTVO" );
internal static readonly XSharp.__Symbol _thefixedtext41 = new XSharp.__Symbol( "THEFIXEDTEXT41" );
internal static readonly XSharp.__Symbol _fixedtext38 = new XSharp.__Symbol( "FIXEDTEXT38" );
internal static readonly XSharp.__Symbol _fixedtext39 = new XSharp.__Symbol( "FIXEDTEXT39" );
/// <summary>
/// SC_KS and TXTKS wrap the same KS part with different prefixes and are distinct symbols.
/// </summary>
internal static readonly XSharp.__Symbol _sc_ks = new XSharp.__Symbol( "SC_KS" );
internal static readonly XSharp.__Symbol _groupbox5 = new XSharp.__Symbol( "GROUPBOX5" );
/// <summary>
/// POPIS_WS and TYP_WS each have a TXT twin, and in TXTPOPIS_WS and TXTTYP_WS the underscore stays
/// where it is in the base name.
/// </summary>
internal static readonly XSharp.__Symbol _popis_ws = new XSharp.__Symbol( "POPIS_WS" );
internal static readonly XSharp.__Symbol _txtid_upvs = new XSharp.__Symbol( "TXTID_UPVS" );
internal static readonly XSharp.__Symbol _typ_ws = new XSharp.__Symbol( "TYP_WS" );
internal static readonly XSharp.__Symbol _txtformavystupu = new XSharp.__Symbol( "TXTFORMAVYSTUPU" );
internal static readonly XSharp.__Symbol _txtcaspodania = new XSharp.__Symbol( "TXTCASPODANIA" );
internal static readonly XSharp.__Symbol _txtdatumpodania = new XSharp.__Symbol( "TXTDATUMPODANIA" );
/// <summary>
/// GROUPUPVS starts with GROUP, not GROUPBOX, and is matched only by its own literal.
/// </summary>
internal static readonly XSharp.__Symbol _groupupvs = new XSharp.__Symbol( "GROUPUPVS" );
internal static readonly XSharp.__Symbol _pocetpriloh = new XSharp.__Symbol( "POCETPRILOH" );
internal static readonly XSharp.__Symbol _txtpocetpriloh = new XSharp.__Symbol( "TXTPOCETPRILOH" );
internal static readonly XSharp.__Symbol _txtdatumnotifikacie = new XSharp.__Symbol( "TXTDATUMNOTIFIKACIE" );
internal static readonly XSharp.__Symbol _txtdatumprevzatia = new XSharp.__Symbol( "TXTDATUMPREVZATIA" );
internal static readonly XSharp.__Symbol _btnzobrazprilohy = new XSharp.__Symbol( "BTNZOBRAZPRILOHY" );
internal static readonly XSharp.__Symbol _txttyp_ws = new XSharp.__Symbol( "TXTTYP_WS" );
/// <summary>
/// Window names ending in OKNO include POZEMKYOKNO, BYTOKNO, STAVBYOKNO, BYTSTAPOZOKNO and
/// ZOBRAZOKNO. SUB_PESOKNO and SUB_AUTPREDOKNO add a SUB_ prefix and are distinct from PESOKNO2013.
/// </summary>
internal static readonly XSharp.__Symbol _pozemkyokno = new XSharp.__Symbol( "POZEMKYOKNO" );
internal static readonly XSharp.__Symbol _dovod = new XSharp.__Symbol( "DOVOD" );
/// <summary>
/// TMSTPES, TMSTAUTPRED and TMSTAUTNEVYH are declared together, while TMSTBYT and TMSTUPRAV are
/// declared apart from them and from TMST.
/// </summary>
internal static readonly XSharp.__Symbol _tmstpes = new XSharp.__Symbol( "TMSTPES" );
internal static readonly XSharp.__Symbol _tmstautpred = new XSharp.__Symbol( "TMSTAUTPRED" );
internal static readonly XSharp.__Symbol _tmstautnevyh = new XSharp.__Symbol( "TMSTAUTNEVYH" );
/// <summary>
/// FIXEDTEXT1 to FIXEDTEXT6 are declared as one consecutive run.
/// </summary>
internal static readonly XSharp.__Symbol _fixedtext1 = new XSharp.__Symbol( "FIXEDTEXT1" );
internal static readonly XSharp.__Symbol _fixedtext2 = new XSharp.__Symbol( "FIXEDTEXT2" );
internal static readonly XSharp.__Symbol _fixedtext3 = new XSharp.__Symbol( "FIXEDTEXT3" );
internal static readonly XSharp.__Symbol _fixedtext4 = new XSharp.__Symbol( "FIXEDTEXT4" );
internal static readonly XSharp.__Symbol _fixedtext5 = new XSharp.__Symbol( "FIXEDTEXT5" );
internal static readonly XSharp.__Symbol _fixedtext6 = new XSharp.__Symbol( "FIXEDTEXT6" );
/// <summary>
/// PREHLADDZN and PREHLADDZN1 are two names. The SUB_PREHLAD entries are different again because of
/// the SUB_ prefix and their own endings.
/// </summary>
internal static readonly XSharp.__Symbol _prehladdzn = new XSharp.__Symbol( "PREHLADDZN" );
internal static readonly XSharp.__Symbol _id = new XSharp.__Symbol( "ID" );
internal static readonly XSharp.__Symbol _tmstbyt = new XSharp.__Symbol( "TMSTBYT" );
internal static readonly XSharp.__Symbol _adresa_prev = new XSharp.__Symbol( "ADRESA_PREV" );
/// <summary>
/// DATUMDO and DATUMOD are exact names. SC_OD1, SC_DO1, SC_OD2, DRZANIE_OD and UTULOK_OD use other
/// spellings and are not aliases of them.
/// </summary>
internal static readonly XSharp.__Symbol _datumdo = new XSharp.__Symbol( "DATUMDO" );
internal static readonly XSharp.__Symbol _datumod = new XSharp.__Symbol( "DATUMOD" );
internal static readonly XSharp.__Symbol _druh_tovarov = new XSharp.__Symbol( "DRUH_TOVAROV" );
internal static readonly XSharp.__Symbol _ident_cislo = new XSharp.__Symbol( "IDENT_CISLO" );
/// <summary>
/// SADZBA, SADZBA1, SC_SADZBA1, SC_SADZBA2 and TXTSADZBA1 are five distinct names built on SADZBA.
/// </summary>
internal static readonly XSharp.__Symbol _sadzba = new XSharp.__Symbol( "SADZBA" );
internal static readonly XSharp.__Symbol _pocdni = new XSharp.__Symbol( "POCDNI" );
/// <summary>
/// SC_POPLATOK and SC_POPL are two stems, and for 5 to 9 both spellings are declared, for example
/// SC_POPLATOK5 and SC_POPL5. Pick the stem the target uses, because the two are never the same
/// symbol.
/// </summary>
internal static readonly XSharp.__Symbol _sc_poplatok5 = new XSharp.__Symbol( "SC_POPLATOK5" );
internal static readonly XSharp.__Symbol _fixedtext17 = new XSharp.__Symbol( "FIXEDTEXT17" );
internal static readonly XSharp.__Symbol _fixedtext22 = new XSharp.__Symbol( "FIXEDTEXT22" );
internal static readonly XSharp.__Symbol _sc_poplatok6 = new XSharp.__Symbol( "SC_POPLATOK6" );
/// <summary>
/// SC_POPL8 and SC_POPL9 are the short-stem forms, and SC_POPLATOK8 and SC_POPLATOK9 are declared
/// much later.
/// </summary>
internal static readonly XSharp.__Symbol _sc_popl8 = new XSharp.__Symbol( "SC_POPL8" );
internal static readonly XSharp.__Symbol _sc_popl9 = new XSharp.__Symbol( "SC_POPL9" );
/// <summary>
/// BTNZAPIS1 and BTNNAVRAT1 have plain counterparts, BTNZAPIS and BTNNAVRAT, further down; the
/// digit alone separates each pair.
/// </summary>
internal static readonly XSharp.__Symbol _btnzapis1 = new XSharp.__Symbol( "BTNZAPIS1" );
internal static readonly XSharp.__Symbol _btnnavrat1 = new XSharp.__Symbol( "BTNNAVRAT1" );
internal static readonly XSharp.__Symbol _sc_poplatok7 = new XSharp.__Symbol( "SC_POPLATOK7" );
internal static readonly XSharp.__Symbol _vyrob_cislo = new XSharp.__Symbol( "VYROB_CISLO" );
internal static readonly XSharp.__Symbol _sc_popl10 = new XSharp.__Symbol( "SC_POPL10" );
internal static readonly XSharp.__Symbol _sc_popl11 = new XSharp.__Symbol( "SC_POPL11" );
internal static readonly XSharp.__Symbol _fixedtext24 = new XSharp.__Symbol( "FIXEDTEXT24" );
internal static readonly XSharp.__Symbol _sc_popl12 = new XSharp.__Symbol( "SC_POPL12" );
internal static readonly XSharp.__Symbol _porcis = new XSharp.__Symbol( "PORCIS" );
/// <summary>
/// TXTZNAMKA3 belongs with TXTZNAMKA, TXTZNAMKA1, TXTZNAMKA2 and TXTZNAMKA4, which are declared
/// elsewhere. ZNAMKA and ZNAMKA1 are the names without the TXT prefix.
/// </summary>
internal static readonly XSharp.__Symbol _txtznamka3 = new XSharp.__Symbol( "TXTZNAMKA3" );
/// <summary>
/// SUB_PREHLADAUTNEVYH and SUB_PREHLADAUTPRED share a stem but differ in ending. SUB_PREHLADBYT,
/// SUB_PREHLADPES, SUB_PREHLADPOZEMKY and SUB_PREHLADSTAVBY follow the same form and are separate
/// entries.
/// </summary>
internal static readonly XSharp.__Symbol _sub_prehladautnevyh = new XSharp.__Symbol( "SUB_PREHLADAUTNEVYH" );
internal static readonly XSharp.__Symbol _sub_prehladautpred = new XSharp.__Symbol( "SUB_PREHLADAUTPRED" );
internal static readonly XSharp.__Symbol _cisbytu = new XSharp.__Symbol( "CISBYTU" );
internal static readonly XSharp.__Symbol _cisul = new XSharp.__Symbol( "CISUL" );
internal static readonly XSharp.__Symbol _ep_dan = new XSharp.__Symbol( "EP_DAN" );
/// <summary>
/// ULICAC, TXTULICA, ID_ULICA and TXTID_ULICA are four separate names built around ULICA.
/// </summary>
internal static readonly XSharp.__Symbol _ulicac = new XSharp.__Symbol( "ULICAC" );
internal static readonly XSharp.__Symbol _supis = new XSharp.__Symbol( "SUPIS" );
internal static readonly XSharp.__Symbol _spoluvl = new XSharp.__Symbol( "SPOLUVL" );
internal static readonly XSharp.__Symbol _oslob = new XSharp.__Symbol( "OSLOB" );
internal static readonly XSharp.__Symbol _roknadobud = new XSharp.__Symbol( "ROKNADOBUD" );
/// <summary>
/// PODIELBYT and PODIELNEBYT each come in three forms: plain, with 1, and with SPOLUVL. NEBYT
/// inside a name makes it a different symbol from the BYT form.
/// </summary>
internal static readonly XSharp.__Symbol _podielbyt1 = new XSharp.__Symbol( "PODIELBYT1" );
internal static readonly XSharp.__Symbol _podielbyt = new XSharp.__Symbol( "PODIELBYT" );
internal static readonly XSharp.__Symbol _podielbytspoluvl = new XSharp.__Symbol( "PODIELBYTSPOLUVL" );
internal static readonly XSharp.__Symbol _podielnebyt1 = new XSharp.__Symbol( "PODIELNEBYT1" );
internal static readonly XSharp.__Symbol _podielnebyt = new XSharp.__Symbol( "PODIELNEBYT" );
internal static readonly XSharp.__Symbol _podielnebytspoluvl = new XSharp.__Symbol( "PODIELNEBYTSPOLUVL" );
/// <summary>
/// The A/B suffixed R entries, and the later C to G ones, are separate names from the plain R
/// entry. Code that handles R15 does not cover R15A or R15B.
/// </summary>
internal static readonly XSharp.__Symbol _r15a = new XSharp.__Symbol( "R15A" );
internal static readonly XSharp.__Symbol _r15b = new XSharp.__Symbol( "R15B" );
internal static readonly XSharp.__Symbol _r16a = new XSharp.__Symbol( "R16A" );
internal static readonly XSharp.__Symbol _r16b = new XSharp.__Symbol( "R16B" );
internal static readonly XSharp.__Symbol _r17a = new XSharp.__Symbol( "R17A" );
internal static readonly XSharp.__Symbol _r17b = new XSharp.__Symbol( "R17B" );
internal static readonly XSharp.__Symbol _r18a = new XSharp.__Symbol( "R18A" );
internal static readonly XSharp.__Symbol _r18b = new XSharp.__Symbol( "R18B" );
internal static readonly XSharp.__Symbol _r21a = new XSharp.__Symbol( "R21A" );
internal static readonly XSharp.__Symbol _r21b = new XSharp.__Symbol( "R21B" );
internal static readonly XSharp.__Symbol _r22a = new XSharp.__Symbol( "R22A" );
internal static readonly XSharp.__Symbol _r22b = new XSharp.__Symbol( "R22B" );
internal static readonly XSharp.__Symbol _r23a = new XSharp.__Symbol( "R23A" );
internal static readonly XSharp.__Symbol _r23b = new XSharp.__Symbol( "R23B" );
/// <summary>
/// P_DAN_BYT and P_DAN_NEBYT keep their underscores while PODIELBYT has none, and the underscore
/// placement is part of each name.
/// </summary>
internal static readonly XSharp.__Symbol _p_dan_byt = new XSharp.__Symbol( "P_DAN_BYT" );
internal static readonly XSharp.__Symbol _p_dan_nebyt = new XSharp.__Symbol( "P_DAN_NEBYT" );
internal static readonly XSharp.__Symbol _btnbyt = new XSharp.__Symbol( "BTNBYT" );
internal static readonly XSharp.__Symbol _thefixedtext4 = new XSharp.__Symbol( "THEFIXEDTEXT4" );
internal static readonly XSharp.__Symbol _thefixedtext26 = new XSharp.__Symbol( "THEFIXEDTEXT26" );
internal static readonly XSharp.__Symbol _fixedtext30 = new XSharp.__Symbol( "FIXEDTEXT30" );
internal static readonly XSharp.__Symbol _fixedtext40 = new XSharp.__Symbol( "FIXEDTEXT40" );
internal static readonly XSharp.__Symbol _groupbox3 = new XSharp.__Symbol( "GROUPBOX3" );
internal static readonly XSharp.__Symbol _fixedtext44 = new XSharp.__Symbol( "FIXEDTEXT44" );
internal static readonly XSharp.__Symbol _fixedtext31 = new XSharp.__Symbol( "FIXEDTEXT31" );
internal static readonly XSharp.__Symbol _fixedtext41 = new XSharp.__Symbol( "FIXEDTEXT41" );
internal static readonly XSharp.__Symbol _fixedtext48 = new XSharp.__Symbol( "FIXEDTEXT48" );
internal static readonly XSharp.__Symbol _fixedtext49 = new XSharp.__Symbol( "FIXEDTEXT49" );
internal static readonly XSharp.__Symbol _fixedtext50 = new XSharp.__Symbol( "FIXEDTEXT50" );
internal static readonly XSharp.__Symbol _fixedtext51 = new XSharp.__Symbol( "FIXEDTEXT51" );
internal static readonly XSharp.__Symbol _fixedtext52 = new XSharp.__Symbol( "FIXEDTEXT52" );
internal static readonly XSharp.__Symbol _fixedtext53 = new XSharp.__Symbol( "FIXEDTEXT53" );
internal static readonly XSharp.__Symbol _fixedtext54 = new XSharp.__Symbol( "FIXEDTEXT54" );
internal static readonly XSharp.__Symbol _fixedtext55 = new XSharp.__Symbol( "FIXEDTEXT55" );
internal static readonly XSharp.__Symbol _fixedtext56 = new XSharp.__Symbol( "FIXEDTEXT56" );
internal static readonly XSharp.__Symbol _fixedtext58 = new XSharp.__Symbol( "FIXEDTEXT58" );
internal static readonly XSharp.__Symbol _fixedtext60 = new XSharp.__Symbol( "FIXEDTEXT60" );
internal static readonly XSharp.__Symbol _thefixedtext31 = new XSharp.__Symbol( "THEFIXEDTEXT31" );
internal static readonly XSharp.__Symbol _fixedtext62 = new XSharp.__Symbol( "FIXEDTEXT62" );
internal static readonly XSharp.__Symbol _groupbox10 = new XSharp.__Symbol( "GROUPBOX10" );
internal static readonly XSharp.__Symbol _groupbox14 = new XSharp.__Symbol( "GROUPBOX14" );
internal static readonly XSharp.__Symbol _fixedtext63 = new XSharp.__Symbol( "FIXEDTEXT63" );
internal static readonly XSharp.__Symbol _txtep_dan = new XSharp.__Symbol( "TXTEP_DAN" );
internal static readonly XSharp.__Symbol _groupbox15 = new XSharp.__Symbol( "GROUPBOX15" );
internal static readonly XSharp.__Symbol _groupbox16 = new XSharp.__Symbol( "GROUPBOX16" );
internal static readonly XSharp.__Symbol _groupbox17 = new XSharp.__Symbol( "GROUPBOX17" );
internal static readonly XSharp.__Symbol _thefixedtext32 = new XSharp.__Symbol( "THEFIXEDTEXT32" );
internal static readonly XSharp.__Symbol _sub_prehladbyt = new XSharp.__Symbol( "SUB_PREHLADBYT" );
internal static readonly XSharp.__Symbol _dat_narpsa = new XSharp.__Symbol( "DAT_NARPSA" );
/// <summary>
/// FARBA has FARBA1 to FARBA3, SC_FARBA, SC_FARBA1 and BTNEDITFARBA as separate relatives, and each
/// must be chosen by its exact string.
/// </summary>
internal static readonly XSharp.__Symbol _farba = new XSharp.__Symbol( "FARBA" );
/// <summary>
/// CHOVPR, TXTCHOVPR, ID_CHOVPR and TXTID_CHOVPR are four names; adding the ID_ or TXT prefix gives
/// a new symbol, not a variant of the old one.
/// </summary>
internal static readonly XSharp.__Symbol _chovpr = new XSharp.__Symbol( "CHOVPR" );
internal static readonly XSharp.__Symbol _btneditplemeno = new XSharp.__Symbol( "BTNEDITPLEMENO" );
internal static readonly XSharp.__Symbol _txtchovpr = new XSharp.__Symbol( "TXTCHOVPR" );
internal static readonly XSharp.__Symbol _sc_druh1a = new XSharp.__Symbol( "SC_DRUH1A" );
internal static readonly XSharp.__Symbol _znamka = new XSharp.__Symbol( "ZNAMKA" );
internal static readonly XSharp.__Symbol _txtznamka = new XSharp.__Symbol( "TXTZNAMKA" );
internal static readonly XSharp.__Symbol _typ_majit = new XSharp.__Symbol( "TYP_MAJIT" );
internal static readonly XSharp.__Symbol _sc_sadzba1 = new XSharp.__Symbol( "SC_SADZBA1" );
/// <summary>
/// SC_OD1, SC_DO1 and SC_OD2 carry their digit at the end, so SC_OD1 and SC_OD2 are as distinct as
/// any two unrelated names.
/// </summary>
internal static readonly XSharp.__Symbol _sc_od1 = new XSharp.__Symbol( "SC_OD1" );
internal static readonly XSharp.__Symbol _sc_do1 = new XSharp.__Symbol( "SC_DO1" );
internal static readonly XSharp.__Symbol _fixedtext19 = new XSharp.__Symbol( "FIXEDTEXT19" );
internal static readonly XSharp.__Symbol _sc_od2 = new XSharp.__Symbol( "SC_OD2" );
internal static readonly XSharp.__Symbol _sc_sadzba2 = new XSharp.__Symbol( "SC_SADZBA2" );
internal static readonly XSharp.__Symbol _sc_farba = new XSharp.__Symbol( "SC_FARBA" );
/// <summary>
/// TXTDRZANIE1 to TXTDRZANIE4 are declared apart from each other. DRZANIE_OD uses an underscore and
/// is not part of that run.
/// </summary>
internal static readonly XSharp.__Symbol _txtdrzanie1 = new XSharp.__Symbol( "TXTDRZANIE1" );
internal static readonly XSharp.__Symbol _meno_psa = new XSharp.__Symbol( "MENO_PSA" );
internal static readonly XSharp.__Symbol _fixedtext16 = new XSharp.__Symbol( "FIXEDTEXT16" );
internal static readonly XSharp.__Symbol _sub_prehladpes = new XSharp.__Symbol( "SUB_PREHLADPES" );
internal static readonly XSharp.__Symbol _groupbox4 = new XSharp.__Symbol( "GROUPBOX4" );
internal static readonly XSharp.__Symbol _sub_prehladpozemky = new XSharp.__Symbol( "SUB_PREHLADPOZEMKY" );
internal static readonly XSharp.__Symbol _cudz_ano = new XSharp.__Symbol( "CUDZ_ANO" );
internal static readonly XSharp.__Symbol _free1 = new XSharp.__Symbol( "FREE1" );
internal static readonly XSharp.__Symbol _free2 = new XSharp.__Symbol( "FREE2" );
internal static readonly XSharp.__Symbol _r26 = new XSharp.__Symbol( "R26" );
internal static readonly XSharp.__Symbol _r30 = new XSharp.__Symbol( "R30" );
/// <summary>
/// TXT19 to TXT30 without an underscore are declared in no numeric order, and TXT27 and TXT28 come
/// later beside TXT_27.
/// </summary>
internal static readonly XSharp.__Symbol _txt19 = new XSharp.__Symbol( "TXT19" );
internal static readonly XSharp.__Symbol _txt17 = new XSharp.__Symbol( "TXT17" );
/// <summary>
/// TXT16P and TXT15P end in P, while TXT15C, TXT16C and TXT17C further down end in C; the final
/// letter makes each a separate symbol.
/// </summary>
internal static readonly XSharp.__Symbol _txt16p = new XSharp.__Symbol( "TXT16P" );
internal static readonly XSharp.__Symbol _txt15p = new XSharp.__Symbol( "TXT15P" );
internal static readonly XSharp.__Symbol _txt20 = new XSharp.__Symbol( "TXT20" );
internal static readonly XSharp.__Symbol _txt21 = new XSharp.__Symbol( "TXT21" );
internal static readonly XSharp.__Symbol _txt22 = new XSharp.__Symbol( "TXT22" );
internal static readonly XSharp.__Symbol _txt18 = new XSharp.__Symbol( "TXT18" );
internal static readonly XSharp.__Symbol _txt23 = new XSharp.__Symbol( "TXT23" );
internal static readonly XSharp.__Symbol _txt24 = new XSharp.__Symbol( "TXT24" );
internal static readonly XSharp.__Symbol _txt25 = new XSharp.__Symbol( "TXT25" );
internal static readonly XSharp.__Symbol _txt26 = new XSharp.__Symbol( "TXT26" );
internal static readonly XSharp.__Symbol _txt30 = new XSharp.__Symbol( "TXT30" );
internal static readonly XSharp.__Symbol _txt29 = new XSharp.__Symbol( "TXT29" );
/// <summary>
/// TXT_19 and TXT19 differ only by the underscore and are distinct symbols. The same holds for the
/// other TXT_ and TXT pairs.
/// </summary>
internal static readonly XSharp.__Symbol _txt_19 = new XSharp.__Symbol( "TXT_19" );
internal static readonly XSharp.__Symbol _txt_20 = new XSharp.__Symbol( "TXT_20" );
internal static readonly XSharp.__Symbol _txt_21 = new XSharp.__Symbol( "TXT_21" );
internal static readonly XSharp.__Symbol _txt_23 = new XSharp.__Symbol( "TXT_23" );
internal static readonly XSharp.__Symbol _txt_24 = new XSharp.__Symbol( "TXT_24" );
internal static readonly XSharp.__Symbol _txt_26 = new XSharp.__Symbol( "TXT_26" );
/// <summary>
/// TXT_28 is followed by TXT_29 and TXT_30, while TXT_27 is declared later beside BTNZOBRAZVIAC.
/// </summary>
internal static readonly XSharp.__Symbol _txt_28 = new XSharp.__Symbol( "TXT_28" );
internal static readonly XSharp.__Symbol _txt_29 = new XSharp.__Symbol( "TXT_29" );
internal static readonly XSharp.__Symbol _txt_30 = new XSharp.__Symbol( "TXT_30" );
internal static readonly XSharp.__Symbol _fixedtext57 = new XSharp.__Symbol( "FIXEDTEXT57" );
internal static readonly XSharp.__Symbol _groupbox6 = new XSharp.__Symbol( "GROUPBOX6" );
/// <summary>
/// BTNZOBRAZVIAC and BTNZOBRAZPRILOHY share BTNZOBRAZ and differ only in their endings, so each
/// needs its exact string.
/// </summary>
internal static readonly XSharp.__Symbol _btnzobrazviac = new XSharp.__Symbol( "BTNZOBRAZVIAC" );
internal static readonly XSharp.__Symbol _txt_27 = new XSharp.__Symbol( "TXT_27" );
internal static readonly XSharp.__Symbol _txt28 = new XSharp.__Symbol( "TXT28" );
internal static readonly XSharp.__Symbol _txt27 = new XSharp.__Symbol( "TXT27" );
internal static readonly XSharp.__Symbol _txt15c = new XSharp.__Symbol( "TXT15C" );
internal static readonly XSharp.__Symbol _txt16c = new XSharp.__Symbol( "TXT16C" );
internal static readonly XSharp.__Symbol _txt17c = new XSharp.__Symbol( "TXT17C" );
internal static readonly XSharp.__Symbol _sub_prehladstavby = new XSharp.__Symbol( "SUB_PREHLADSTAVBY" );
internal static readonly XSharp.__Symbol _dodatocne = new XSharp.__Symbol( "DODATOCNE" );
/// <summary>
/// TXTROZHODNUTIESPOLU is one name, not ROZHODNUTIE and SPOLU joined, although both of those have
/// their own entries below. The 1 and 2 forms are further separate names.
/// </summary>
internal static readonly XSharp.__Symbol _txtrozhodnutiespolu = new XSharp.__Symbol( "TXTROZHODNUTIESPOLU" );
internal static readonly XSharp.__Symbol _txtrozhodnutiespolu1 = new XSharp.__Symbol( "TXTROZHODNUTIESPOLU1" );
internal static readonly XSharp.__Symbol _txtrozhodnutiespolu2 = new XSharp.__Symbol( "TXTROZHODNUTIESPOLU2" );
internal static readonly XSharp.__Symbol _rozhodnutie = new XSharp.__Symbol( "ROZHODNUTIE" );
internal static readonly XSharp.__Symbol _spolu = new XSharp.__Symbol( "SPOLU" );
internal static readonly XSharp.__Symbol _prehladdzn1 = new XSharp.__Symbol( "PREHLADDZN1" );
internal static readonly XSharp.__Symbol _riadok = new XSharp.__Symbol( "RIADOK" );
/// <summary>
/// SUB_BSPPA and SUB_BSPPA1 are separate names, and SPLATKA and TXTSPLATKA form another pair.
/// </summary>
internal static readonly XSharp.__Symbol _sub_bsppa = new XSharp.__Symbol( "SUB_BSPPA" );
internal static readonly XSharp.__Symbol _splatka = new XSharp.__Symbol( "SPLATKA" );
internal static readonly XSharp.__Symbol _sub_bsppa1 = new XSharp.__Symbol( "SUB_BSPPA1" );
internal static readonly XSharp.__Symbol _id_ulica = new XSharp.__Symbol( "ID_ULICA" );
internal static readonly XSharp.__Symbol _txtid_ulica = new XSharp.__Symbol( "TXTID_ULICA" );
internal static readonly XSharp.__Symbol _bytokno = new XSharp.__Symbol( "BYTOKNO" );
/// <summary>
/// DANVYMERA, VYMERA, PODLVYMERA and OSLVYMERA are four names ending in VYMERA. The first three
/// have TXT twins declared just below.
/// </summary>
internal static readonly XSharp.__Symbol _danvymera = new XSharp.__Symbol( "DANVYMERA" );
internal static readonly XSharp.__Symbol _vymera = new XSharp.__Symbol( "VYMERA" );
internal static readonly XSharp.__Symbol _podlvymera = new XSharp.__Symbol( "PODLVYMERA" );
internal static readonly XSharp.__Symbol _oslvymera = new XSharp.__Symbol( "OSLVYMERA" );
internal static readonly XSharp.__Symbol _zakladdane = new XSharp.__Symbol( "ZAKLADDANE" );
internal static readonly XSharp.__Symbol _znizenie = new XSharp.__Symbol( "ZNIZENIE" );
internal static readonly XSharp.__Symbol _txtpodlvymera = new XSharp.__Symbol( "TXTPODLVYMERA" );
internal static readonly XSharp.__Symbol _txtvymera = new XSharp.__Symbol( "TXTVYMERA" );
internal static readonly XSharp.__Symbol _txtdanvymera = new XSharp.__Symbol( "TXTDANVYMERA" );
/// <summary>
/// PODLAZIA, PRIPLATOK and PODA each sit directly above their TXT twin.
/// </summary>
internal static readonly XSharp.__Symbol _podlazia = new XSharp.__Symbol( "PODLAZIA" );
internal static readonly XSharp.__Symbol _txtpodlazia = new XSharp.__Symbol( "TXTPODLAZIA" );
internal static readonly XSharp.__Symbol _priplatok = new XSharp.__Symbol( "PRIPLATOK" );
internal static readonly XSharp.__Symbol _txtpriplatok = new XSharp.__Symbol( "TXTPRIPLATOK" );
internal static readonly XSharp.__Symbol _poda = new XSharp.__Symbol( "PODA" );
internal static readonly XSharp.__Symbol _txtpoda = new XSharp.__Symbol( "TXTPODA" );
/// <summary>
/// BYTSTAPOZOKNO is one name, separate from BYTOKNO, STAVBYOKNO and POZEMKYOKNO.
/// </summary>
internal static readonly XSharp.__Symbol _bytstapozokno = new XSharp.__Symbol( "BYTSTAPOZOKNO" );
internal static readonly XSharp.__Symbol _txtpodiel = new XSharp.__Symbol( "TXTPODIEL" );
internal static readonly XSharp.__Symbol _stavbyokno = new XSharp.__Symbol( "STAVBYOKNO" );
internal static readonly XSharp.__Symbol _groupbox1 = new XSharp.__Symbol( "GROUPBOX1" );
/// <summary>
/// R18C to R18G extend the R18A/R18B series. Each letter is its own name.
/// </summary>
internal static readonly XSharp.__Symbol _r18c = new XSharp.__Symbol( "R18C" );
internal static readonly XSharp.__Symbol _r18d = new XSharp.__Symbol( "R18D" );
internal static readonly XSharp.__Symbol _r18e = new XSharp.__Symbol( "R18E" );
internal static readonly XSharp.__Symbol _r18f = new XSharp.__Symbol( "R18F" );
internal static readonly XSharp.__Symbol _r18g = new XSharp.__Symbol( "R18G" );
internal static readonly XSharp.__Symbol _fixedtext7 = new XSharp.__Symbol( "FIXEDTEXT7" );
internal static readonly XSharp.__Symbol _fixedtext8 = new XSharp.__Symbol( "FIXEDTEXT8" );
internal static readonly XSharp.__Symbol _fixedtext9 = new XSharp.__Symbol( "FIXEDTEXT9" );
internal static readonly XSharp.__Symbol _fixedtext10 = new XSharp.__Symbol( "FIXEDTEXT10" );
internal static readonly XSharp.__Symbol _fixedtext11 = new XSharp.__Symbol( "FIXEDTEXT11" );
/// <summary>
/// TXT18A to TXT18G mirror R18A to R18G letter for letter, but plain TXT18 is declared earlier
/// among the unlettered TXT names.
/// </summary>
internal static readonly XSharp.__Symbol _txt18a = new XSharp.__Symbol( "TXT18A" );
internal static readonly XSharp.__Symbol _txt18b = new XSharp.__Symbol( "TXT18B" );
internal static readonly XSharp.__Symbol _txt18c = new XSharp.__Symbol( "TXT18C" );
internal static readonly XSharp.__Symbol _txt18d = new XSharp.__Symbol( "TXT18D" );
internal static readonly XSharp.__Symbol _txt18e = new XSharp.__Symbol( "TXT18E" );
internal static readonly XSharp.__Symbol _txt18f = new XSharp.__Symbol( "TXT18F" );
internal static readonly XSharp.__Symbol _txt18g = new XSharp.__Symbol( "TXT18G" );
internal static readonly XSharp.__Symbol _fixedtext12 = new XSharp.__Symbol( "FIXEDTEXT12" );
internal static readonly XSharp.__Symbol _fixedtext13 = new XSharp.__Symbol( "FIXEDTEXT13" );
internal static readonly XSharp.__Symbol _groupbox2 = new XSharp.__Symbol( "GROUPBOX2" );
/// <summary>
/// The R22, R23, R24 and R25 C to G series follow the same lettering as R18. Their TXT counterparts
/// are listed separately.
/// </summary>
internal static readonly XSharp.__Symbol _r22c = new XSharp.__Symbol( "R22C" );
internal static readonly XSharp.__Symbol _r22d = new XSharp.__Symbol( "R22D" );
internal static readonly XSharp.__Symbol _r22e = new XSharp.__Symbol( "R22E" );
internal static readonly XSharp.__Symbol _r22f = new XSharp.__Symbol( "R22F" );
internal static readonly XSharp.__Symbol _r22g = new XSharp.__Symbol( "R22G" );
internal static readonly XSharp.__Symbol _fixedtext14 = new XSharp.__Symbol( "FIXEDTEXT14" );
internal static readonly XSharp.__Symbol _fixedtext15 = new XSharp.__Symbol( "FIXEDTEXT15" );
internal static readonly XSharp.__Symbol _fixedtext18 = new XSharp.__Symbol( "FIXEDTEXT18" );
internal static readonly XSharp.__Symbol _fixedtext20 = new XSharp.__Symbol( "FIXEDTEXT20" );
/// <summary>
/// TXT22A to TXT22G follow the R22 lettered entries and mirror them letter for letter.
/// </summary>
internal static readonly XSharp.__Symbol _txt22a = new XSharp.__Symbol( "TXT22A" );
internal static readonly XSharp.__Symbol _txt22b = new XSharp.__Symbol( "TXT22B" );
internal static readonly XSharp.__Symbol _txt22c = new XSharp.__Symbol( "TXT22C" );
internal static readonly XSharp.__Symbol _txt22d = new XSharp.__Symbol( "TXT22D" );
internal static readonly XSharp.__Symbol _txt22e = new XSharp.__Symbol( "TXT22E" );
internal static readonly XSharp.__Symbol _txt22f = new XSharp.__Symbol( "TXT22F" );
internal static readonly XSharp.__Symbol _txt22g = new XSharp.__Symbol( "TXT22G" );
/// <summary>
/// R23C to R23G continue the series whose A and B forms sit in the earlier A/B run.
/// </summary>
internal static readonly XSharp.__Symbol _r23c = new XSharp.__Symbol( "R23C" );
internal static readonly XSharp.__Symbol _r23d = new XSharp.__Symbol( "R23D" );
internal static readonly XSharp.__Symbol _r23e = new XSharp.__Symbol( "R23E" );
internal static readonly XSharp.__Symbol _r23f = new XSharp.__Symbol( "R23F" );
internal static readonly XSharp.__Symbol _r23g = new XSharp.__Symbol( "R23G" );
internal static readonly XSharp.__Symbol _fixedtext21 = new XSharp.__Symbol( "FIXEDTEXT21" );
internal static readonly XSharp.__Symbol _fixedtext23 = new XSharp.__Symbol( "FIXEDTEXT23" );
internal static readonly XSharp.__Symbol _fixedtext25 = new XSharp.__Symbol( "FIXEDTEXT25" );
/// <summary>
/// TXT23A to TXT23G pair with R23A to R23G by letter.
/// </summary>
internal static readonly XSharp.__Symbol _txt23a = new XSharp.__Symbol( "TXT23A" );
internal static readonly XSharp.__Symbol _txt23b = new XSharp.__Symbol( "TXT23B" );
internal static readonly XSharp.__Symbol _txt23c = new XSharp.__Symbol( "TXT23C" );
internal static readonly XSharp.__Symbol _txt23d = new XSharp.__Symbol( "TXT23D" );
internal static readonly XSharp.__Symbol _txt23e = new XSharp.__Symbol( "TXT23E" );
internal static readonly XSharp.__Symbol _txt23f = new XSharp.__Symbol( "TXT23F" );
internal static readonly XSharp.__Symbol _txt23g = new XSharp.__Symbol( "TXT23G" );
/// <summary>
/// R24A and R24B appear here together with C to G, so the whole R24 lettered run is in one block.
/// </summary>
internal static readonly XSharp.__Symbol _r24a = new XSharp.__Symbol( "R24A" );
internal static readonly XSharp.__Symbol _r24b = new XSharp.__Symbol( "R24B" );
internal static readonly XSharp.__Symbol _r24c = new XSharp.__Symbol( "R24C" );
internal static readonly XSharp.__Symbol _r24d = new XSharp.__Symbol( "R24D" );
internal static readonly XSharp.__Symbol _r24e = new XSharp.__Symbol( "R24E" );
internal static readonly XSharp.__Symbol _r24f = new XSharp.__Symbol( "R24F" );
internal static readonly XSharp.__Symbol _r24g = new XSharp.__Symbol( "R24G" );
internal static readonly XSharp.__Symbol _txt24a = new XSharp.__Symbol( "TXT24A" );
internal static readonly XSharp.__Symbol _txt24b = new XSharp.__Symbol( "TXT24B" );
internal static readonly XSharp.__Symbol _txt24c = new XSharp.__Symbol( "TXT24C" );
internal static readonly XSharp.__Symbol _txt24d = new XSharp.__Symbol( "TXT24D" );
internal static readonly XSharp.__Symbol _txt24e = new XSharp.__Symbol( "TXT24E" );
internal static readonly XSharp.__Symbol _txt24f = new XSharp.__Symbol( "TXT24F" );
internal static readonly XSharp.__Symbol _txt24g = new XSharp.__Symbol( "TXT24G" );
/// <summary>
/// Like R24, the R25 lettered entries are declared A to G in one block, followed by TXT25A to
/// TXT25G.
/// </summary>
internal static readonly XSharp.__Symbol _r25a = new XSharp.__Symbol( "R25A" );
internal static readonly XSharp.__Symbol _r25b = new XSharp.__Symbol( "R25B" );
internal static readonly XSharp.__Symbol _r25c = new XSharp.__Symbol( "R25C" );
internal static readonly XSharp.__Symbol _r25d = new XSharp.__Symbol( "R25D" );
internal static readonly XSharp.__Symbol _r25e = new XSharp.__Symbol( "R25E" );
internal static readonly XSharp.__Symbol _r25f = new XSharp.__Symbol( "R25F" );
internal static readonly XSharp.__Symbol _r25g = new XSharp.__Symbol( "R25G" );
internal static readonly XSharp.__Symbol _txt25a = new XSharp.__Symbol( "TXT25A" );
internal static readonly XSharp.__Symbol _txt25b = new XSharp.__Symbol( "TXT25B" );
internal static readonly XSharp.__Symbol _txt25c = new XSharp.__Symbol( "TXT25C" );
internal static readonly XSharp.__Symbol _txt25d = new XSharp.__Symbol( "TXT25D" );
internal static readonly XSharp.__Symbol _txt25e = new XSharp.__Symbol( "TXT25E" );
internal static readonly XSharp.__Symbol _txt25f = new XSharp.__Symbol( "TXT25F" );
internal static readonly XSharp.__Symbol _txt25g = new XSharp.__Symbol( "TXT25G" );
/// <summary>
/// R29 is declared here, apart from the other R entries. ER29 and TXTER29 below are different
/// names.
/// </summary>
internal static readonly XSharp.__Symbol _r29 = new XSharp.__Symbol( "R29" );
internal static readonly XSharp.__Symbol _fixedtext43 = new XSharp.__Symbol( "FIXEDTEXT43" );
/// <summary>
/// TXTRODCIS and TXTPRIEZVISKO are distinct from SC_RODCIS and SC_PRIEZV further down; both the
/// prefix and the longer PRIEZVISKO spelling count.
/// </summary>
internal static readonly XSharp.__Symbol _txtrodcis = new XSharp.__Symbol( "TXTRODCIS" );
internal static readonly XSharp.__Symbol _txtpriezvisko = new XSharp.__Symbol( "TXTPRIEZVISKO" );
internal static readonly XSharp.__Symbol _txtulica = new XSharp.__Symbol( "TXTULICA" );
internal static readonly XSharp.__Symbol _txtparcela = new XSharp.__Symbol( "TXTPARCELA" );
internal static readonly XSharp.__Symbol _er29 = new XSharp.__Symbol( "ER29" );
internal static readonly XSharp.__Symbol _txter29 = new XSharp.__Symbol( "TXTER29" );
internal static readonly XSharp.__Symbol _zobrazokno = new XSharp.__Symbol( "ZOBRAZOKNO" );
internal static readonly XSharp.__Symbol _aktualny = new XSharp.__Symbol( "AKTUALNY" );
internal static readonly XSharp.__Symbol _pohlavie = new XSharp.__Symbol( "POHLAVIE" );
internal static readonly XSharp.__Symbol _chkkastracia = new XSharp.__Symbol( "CHKKASTRACIA" );
internal static readonly XSharp.__Symbol _vek = new XSharp.__Symbol( "VEK" );
internal static readonly XSharp.__Symbol _cip = new XSharp.__Symbol( "CIP" );
internal static readonly XSharp.__Symbol _zvlastne_znam = new XSharp.__Symbol( "ZVLASTNE_ZNAM" );
internal static readonly XSharp.__Symbol _drzanie_od = new XSharp.__Symbol( "DRZANIE_OD" );
/// <summary>
/// ULAVA and ULAVAPERC are two names, and TXTULAVAP further down is a third one that ends in P, not
/// PERC.
/// </summary>
internal static readonly XSharp.__Symbol _ulava = new XSharp.__Symbol( "ULAVA" );
internal static readonly XSharp.__Symbol _ulavaperc = new XSharp.__Symbol( "ULAVAPERC" );
internal static readonly XSharp.__Symbol _chkdodvymer = new XSharp.__Symbol( "CHKDODVYMER" );
internal static readonly XSharp.__Symbol _chkskusky = new XSharp.__Symbol( "CHKSKUSKY" );
/// <summary>
/// PREDPIS1, TXTPREDPIS1 and TXTPREDPIS are three names; the digit and the prefix each make a
/// separate symbol.
/// </summary>
internal static readonly XSharp.__Symbol _predpis1 = new XSharp.__Symbol( "PREDPIS1" );
/// <summary>
/// DATUMODHL, DATOHLAS and TXTDATOHL use three different spellings and are separate names, none
/// built from another.
/// </summary>
internal static readonly XSharp.__Symbol _datumodhl = new XSharp.__Symbol( "DATUMODHL" );
internal static readonly XSharp.__Symbol _orientcislo = new XSharp.__Symbol( "ORIENTCISLO" );
internal static readonly XSharp.__Symbol _poznamka = new XSharp.__Symbol( "POZNAMKA" );
internal static readonly XSharp.__Symbol _datohlas = new XSharp.__Symbol( "DATOHLAS" );
internal static readonly XSharp.__Symbol _utulok_od = new XSharp.__Symbol( "UTULOK_OD" );
/// <summary>
/// EXPRESSION, FIELD and CELL are generic names in the same table. They are matched only by their
/// exact string, like any other entry.
/// </summary>
internal static readonly XSharp.__Symbol _farba1 = new XSharp.__Symbol( "FARBA1" );
internal static readonly XSharp.__Symbol _farba2 = new XSharp.__Symbol( "FARBA2" );
internal static readonly XSharp.__Symbol _farba3 = new XSharp.__Symbol( "FARBA3" );
internal static readonly XSharp.__Symbol _id_chovpr = new XSharp.__Symbol( "ID_CHOVPR" );
/// <summary>
/// SC_POPLATOK2 to SC_POPLATOK4 use the long stem, while 10 to 12 appear only as SC_POPL10 to
/// SC_POPL12.
/// </summary>
internal static readonly XSharp.__Symbol _sc_poplatok2 = new XSharp.__Symbol( "SC_POPLATOK2" );
/// <summary>
/// BTNZAPIS and BTNNAVRAT are the plain forms of BTNZAPIS1 and BTNNAVRAT1, which are declared
/// earlier.
/// </summary>
internal static readonly XSharp.__Symbol _btnzapis = new XSharp.__Symbol( "BTNZAPIS" );
internal static readonly XSharp.__Symbol _btnnavrat = new XSharp.__Symbol( "BTNNAVRAT" );
internal static readonly XSharp.__Symbol _sc_poplatok4 = new XSharp.__Symbol( "SC_POPLATOK4" );
internal static readonly XSharp.__Symbol _txtucel = new XSharp.__Symbol( "TXTUCEL" );
internal static readonly XSharp.__Symbol _txtznamka1 = new XSharp.__Symbol( "TXTZNAMKA1" );
internal static readonly XSharp.__Symbol _txtznamka2 = new XSharp.__Symbol( "TXTZNAMKA2" );
internal static readonly XSharp.__Symbol _txtdrzanie2 = new XSharp.__Symbol( "TXTDRZANIE2" );
internal static readonly XSharp.__Symbol _sc_farba1 = new XSharp.__Symbol( "SC_FARBA1" );
internal static readonly XSharp.__Symbol _txtsplatka = new XSharp.__Symbol( "TXTSPLATKA" );
internal static readonly XSharp.__Symbol _txtpredpis1 = new XSharp.__Symbol( "TXTPREDPIS1" );
internal static readonly XSharp.__Symbol _sadzba1 = new XSharp.__Symbol( "SADZBA1" );
internal static readonly XSharp.__Symbol _txtsadzba1 = new XSharp.__Symbol( "TXTSADZBA1" );
internal static readonly XSharp.__Symbol _txtdrzanie3 = new XSharp.__Symbol( "TXTDRZANIE3" );
internal static readonly XSharp.__Symbol _txtorientcislo = new XSharp.__Symbol( "TXTORIENTCISLO" );
internal static readonly XSharp.__Symbol _btneditfarba = new XSharp.__Symbol( "BTNEDITFARBA" );
internal static readonly XSharp.__Symbol _txtznamka4 = new XSharp.__Symbol( "TXTZNAMKA4" );
internal static readonly XSharp.__Symbol _txtdatohl = new XSharp.__Symbol( "TXTDATOHL" );
internal static readonly XSharp.__Symbol _txtdrzanie4 = new XSharp.__Symbol( "TXTDRZANIE4" );
internal static readonly XSharp.__Symbol _sc_poplatok3 = new XSharp.__Symbol( "SC_POPLATOK3" );
internal static readonly XSharp.__Symbol _txtpopis_ws = new XSharp.__Symbol( "TXTPOPIS_WS" );
internal static readonly XSharp.__Symbol _btnnotifikacia = new XSharp.__Symbol( "BTNNOTIFIKACIA" );
internal static readonly XSharp.__Symbol _txtid_chovpr = new XSharp.__Symbol( "TXTID_CHOVPR" );
/// <summary>
/// SUB_PESOKNO, PESOKNO2013 and BBROWSERPES all contain PES yet are separate symbols. BBROWSERPES
/// begins with two B letters, and both are part of the name.
/// </summary>
internal static readonly XSharp.__Symbol _sub_pesokno = new XSharp.__Symbol( "SUB_PESOKNO" );
internal static readonly XSharp.__Symbol _txtdovod = new XSharp.__Symbol( "TXTDOVOD" );
/// <summary>
/// The digits are part of the name and must be kept as written.
/// </summary>
internal static readonly XSharp.__Symbol _w_dovoduhryz2013 = new XSharp.__Symbol( "W_DOVODUHRYZ2013" );
/// <summary>
/// DAT_UHRYZ, DOVUHRYZ and W_DOVODUHRYZ2013 share UHRYZ, and DOVOD, TXTDOVOD and BTNEDITDOVOD share
/// DOVOD; all six are separate names.
/// </summary>
internal static readonly XSharp.__Symbol _dat_uhryz = new XSharp.__Symbol( "DAT_UHRYZ" );
internal static readonly XSharp.__Symbol _dovuhryz = new XSharp.__Symbol( "DOVUHRYZ" );
internal static readonly XSharp.__Symbol _chkdrzitel = new XSharp.__Symbol( "CHKDRZITEL" );
internal static readonly XSharp.__Symbol _chkvlastnik = new XSharp.__Symbol( "CHKVLASTNIK" );
/// <summary>
/// ZTP_A_N contains two underscores, and both are part of the name.
/// </summary>
internal static readonly XSharp.__Symbol _ztp_a_n = new XSharp.__Symbol( "ZTP_A_N" );
internal static readonly XSharp.__Symbol _nebezpecny = new XSharp.__Symbol( "NEBEZPECNY" );
internal static readonly XSharp.__Symbol _btneditdovod = new XSharp.__Symbol( "BTNEDITDOVOD" );
internal static readonly XSharp.__Symbol _znamka1 = new XSharp.__Symbol( "ZNAMKA1" );
internal static readonly XSharp.__Symbol _zvys = new XSharp.__Symbol( "ZVYS" );
internal static readonly XSharp.__Symbol _sc_rodcis = new XSharp.__Symbol( "SC_RODCIS" );
internal static readonly XSharp.__Symbol _sc_priezv = new XSharp.__Symbol( "SC_PRIEZV" );
internal static readonly XSharp.__Symbol _txtulavap = new XSharp.__Symbol( "TXTULAVAP" );
internal static readonly XSharp.__Symbol _txtperc = new XSharp.__Symbol( "TXTPERC" );
/// <summary>
/// UHRP_DAN, EP_DAN and P_DAN_BYT all contain DAN but differ in prefix and suffix, so each is its
/// own symbol.
/// </summary>
internal static readonly XSharp.__Symbol _uhrp_dan = new XSharp.__Symbol( "UHRP_DAN" );
internal static readonly XSharp.__Symbol _txtpoplatok = new XSharp.__Symbol( "TXTPOPLATOK" );
internal static readonly XSharp.__Symbol _pocet = new XSharp.__Symbol( "POCET" );
internal static readonly XSharp.__Symbol _sc_popl5 = new XSharp.__Symbol( "SC_POPL5" );
internal static readonly XSharp.__Symbol _txtpredpis = new XSharp.__Symbol( "TXTPREDPIS" );
internal static readonly XSharp.__Symbol _bbrowserpes = new XSharp.__Symbol( "BBROWSERPES" );
/// <summary>
/// CELL equals only the symbol built from the same string.
/// </summary>
internal static readonly XSharp.__Symbol _cell = new XSharp.__Symbol( "CELL" );
internal static readonly XSharp.__Symbol _sc_popl6 = new XSharp.__Symbol( "SC_POPL6" );
internal static readonly XSharp.__Symbol _sc_popl7 = new XSharp.__Symbol( "SC_POPL7" );
/// <summary>
/// BTNSUBPRIDAJ, BTNSUBVYMAZ, BTNSUBKOPIA, BTNSUBZMENA and BTNSUBZANIK are five separate names.
/// BTNSUBVYMAZ is plain ASCII, unlike the VYMAŽ in the DOPLNKOVÉ entry.
/// </summary>
internal static readonly XSharp.__Symbol _btnsubpridaj = new XSharp.__Symbol( "BTNSUBPRIDAJ" );
internal static readonly XSharp.__Symbol _btnsubvymaz = new XSharp.__Symbol( "BTNSUBVYMAZ" );
internal static readonly XSharp.__Symbol _btnsubkopia = new XSharp.__Symbol( "BTNSUBKOPIA" );
internal static readonly XSharp.__Symbol _btnsubzmena = new XSharp.__Symbol( "BTNSUBZMENA" );
internal static readonly XSharp.__Symbol _btnsubzanik = new XSharp.__Symbol( "BTNSUBZANIK" );
internal static readonly XSharp.__Symbol _pesokno2013 = new XSharp.__Symbol( "PESOKNO2013" );
internal static readonly XSharp.__Symbol _pocetviet = new XSharp.__Symbol( "POCETVIET" );
/// <summary>
/// SUB_AUTPREDOKNO, SUB_AUTPRED and W_AUTPRED2013 share AUTPRED but are three names, and
/// TMSTAUTPRED and SUB_PREHLADAUTPRED are two more.
/// </summary>
internal static readonly XSharp.__Symbol _sub_autpredokno = new XSharp.__Symbol( "SUB_AUTPREDOKNO" );
internal static readonly XSharp.__Symbol _sc_poplatok8 = new XSharp.__Symbol( "SC_POPLATOK8" );
internal static readonly XSharp.__Symbol _sc_poplatok9 = new XSharp.__Symbol( "SC_POPLATOK9" );
internal static readonly XSharp.__Symbol _sub_autpred = new XSharp.__Symbol( "SUB_AUTPRED" );
/// <summary>
/// CISKON and CISKU both start with CIS but are separate names, as are CISBYTU and CISUL.
/// </summary>
internal static readonly XSharp.__Symbol _ciskon = new XSharp.__Symbol( "CISKON" );
internal static readonly XSharp.__Symbol _sc_nazov = new XSharp.__Symbol( "SC_NAZOV" );
internal static readonly XSharp.__Symbol _sc_pozn = new XSharp.__Symbol( "SC_POZN" );
internal static readonly XSharp.__Symbol _ziadzlav = new XSharp.__Symbol( "ZIADZLAV" );
internal static readonly XSharp.__Symbol _splatnost = new XSharp.__Symbol( "SPLATNOST" );
internal static readonly XSharp.__Symbol _txtks = new XSharp.__Symbol( "TXTKS" );
internal static readonly XSharp.__Symbol _tmstuprav = new XSharp.__Symbol( "TMSTUPRAV" );
internal static readonly XSharp.__Symbol _txtobec = new XSharp.__Symbol( "TXTOBEC" );
internal static readonly XSharp.__Symbol _w_autpred2013 = new XSharp.__Symbol( "W_AUTPRED2013" );
/// <summary>
/// ZOZNAM1 to ZOZNAM3 are three separate names. Adding a fourth needs its own entry, because
/// nothing here builds names from a counter.
/// </summary>
internal static readonly XSharp.__Symbol _zoznam1 = new XSharp.__Symbol( "ZOZNAM1" );
internal static readonly XSharp.__Symbol _zoznam2 = new XSharp.__Symbol( "ZOZNAM2" );
internal static readonly XSharp.__Symbol _zoznam3 = new XSharp.__Symbol( "ZOZNAM3" );
}
