/*
 * Provides one prebuilt __Symbol for each name in a large, flat set of form-control and
 * record-field names, so callers read a field instead of building a symbol from text. The class
 * has no methods and no field that can be reassigned. Each initializer is a verbatim string
 * literal passed straight to the __Symbol constructor. Each field name is an underscore followed
 * by its text in lower case, so _sc_r_z3 holds SC_R_Z3 and the text can be read back from the
 * name. The names fall into plain names, SC_, TXT, W_, BTN and CHK prefixed names, and numbered
 * families such as TYP1 to TYP25, DATSPL1 to DATSPL12 or SPL1 to SPL13. The class is partial, so
 * every declaration of ControlSymbols shares one set of member names, and declaring a field name
 * twice is a compile error.
 */
using XSharp;

/// <summary>
/// Holds one shared __Symbol for each control or record-field name that the screens and data views
/// look up. Each field is static readonly, so it is built once when the class is first used and
/// then reused by every caller. Nothing here depends on declaration order, because no initializer
/// reads another field. Renaming a C# field only affects code that references it. Changing the
/// quoted text changes which control or field is found by name, so the string must stay identical
/// to the name used on the form or in the table.
/// </summary>
internal static partial class ControlSymbols
{
    /// <summary>
    /// The quoted names are written in upper case, matching the field names. Keep that spelling
    /// when adding entries so each symbol and its field name stay aligned.
    /// </summary>
    internal static readonly __Symbol _dov = new __Symbol(@"DOV");
    /// <summary>
    /// DOV_PR keeps the underscore from its text, so it is a different symbol from a name spelled
    /// DOVPR. DOV, DOV_PR and DOVR are three separate entries that only share a prefix.
    /// </summary>
    internal static readonly __Symbol _dov_pr = new __Symbol(@"DOV_PR");
    internal static readonly __Symbol _dovr = new __Symbol(@"DOVR");
    /// <summary>
    /// EP_DAN, EUHRP_DAN and ESPOLU each have a TXT-prefixed twin further down: TXTEP_DAN,
    /// TXTEUHRP_DAN and TXTESPOLU. A twin is its own symbol, so changing the text of one side never
    /// changes the other.
    /// </summary>
    internal static readonly __Symbol _ep_dan = new __Symbol(@"EP_DAN");
    internal static readonly __Symbol _espolu = new __Symbol(@"ESPOLU");
    /// <summary>
    /// EUHRP_DAN and UHRP_DAN, declared later, differ only by the leading E. They are two texts and
    /// two symbols, not a base name and a variant.
    /// </summary>
    internal static readonly __Symbol _euhrp_dan = new __Symbol(@"EUHRP_DAN");
    /// <summary>
    /// The SC_ entries form a second set of names beside unprefixed ones such as PODUJATIE or
    /// MIESTO. The two sets are separate symbols, so a lookup by one name never finds the control
    /// registered under the other.
    /// </summary>
    internal static readonly __Symbol _sc_podujatie = new __Symbol(@"SC_PODUJATIE");
    /// <summary>
    /// SC_MIESTO pairs with MIESTO below. Adding an SC_ entry does not create its unprefixed
    /// partner, which has to be declared separately if a lookup needs it.
    /// </summary>
    internal static readonly __Symbol _sc_miesto = new __Symbol(@"SC_MIESTO");
    internal static readonly __Symbol _sc_obdobie = new __Symbol(@"SC_OBDOBIE");
    internal static readonly __Symbol _sc_strata = new __Symbol(@"SC_STRATA");
    /// <summary>
    /// SC_POPL5 and POPL5 are the only POPL names with a digit, and no POPL1 to POPL4 exist here.
    /// The 5 is part of the name, not a position in a numbered family.
    /// </summary>
    internal static readonly __Symbol _sc_popl5 = new __Symbol(@"SC_POPL5");
    internal static readonly __Symbol _sc_zisk = new __Symbol(@"SC_ZISK");
    /// <summary>
    /// POPLATOK1 and POPLATOK2 appear in both SC_ and plain form, and an unnumbered POPLATOK is
    /// declared much later. These are separate symbols, not one family with a default.
    /// </summary>
    internal static readonly __Symbol _sc_poplatok1 = new __Symbol(@"SC_POPLATOK1");
    internal static readonly __Symbol _sc_vstupne = new __Symbol(@"SC_VSTUPNE");
    internal static readonly __Symbol _sc_poplatok2 = new __Symbol(@"SC_POPLATOK2");
    /// <summary>
    /// SC_DOV and SC_DOVR give SC_ partners to DOV and DOVR from the top of the class. DOV_PR has
    /// no SC_ partner here.
    /// </summary>
    internal static readonly __Symbol _sc_dov = new __Symbol(@"SC_DOV");
    internal static readonly __Symbol _sc_dovr = new __Symbol(@"SC_DOVR");
    /// <summary>
    /// From PODUJATIE to POPLATOK2 the plain names follow the same order as the SC_ block just
    /// above. Reading the two runs side by side shows at once whether a partner is missing.
    /// </summary>
    internal static readonly __Symbol _podujatie = new __Symbol(@"PODUJATIE");
    internal static readonly __Symbol _miesto = new __Symbol(@"MIESTO");
    internal static readonly __Symbol _obdobie = new __Symbol(@"OBDOBIE");
    internal static readonly __Symbol _strata = new __Symbol(@"STRATA");
    internal static readonly __Symbol _popl5 = new __Symbol(@"POPL5");
    internal static readonly __Symbol _zisk = new __Symbol(@"ZISK");
    internal static readonly __Symbol _poplatok1 = new __Symbol(@"POPLATOK1");
    /// <summary>
    /// VSTUPNE also has a W_VSTUPNE counterpart further down. Like SC_VSTUPNE, that prefixed name
    /// is a separate symbol.
    /// </summary>
    internal static readonly __Symbol _vstupne = new __Symbol(@"VSTUPNE");
    internal static readonly __Symbol _poplatok2 = new __Symbol(@"POPLATOK2");
    /// <summary>
    /// GROUPBOXn and FIXEDTEXTn are numbered control names. Their numbers have gaps and are not
    /// declared in order, so do not assume a contiguous range when adding or locating one.
    /// </summary>
    internal static readonly __Symbol _fixedtext25 = new __Symbol(@"FIXEDTEXT25");
    /// <summary>
    /// ZVYSP_DAN, UHRP_DAN, EUHRP_DAN, EP_DAN and P_DAN all end in _DAN, but each is a complete
    /// text of its own. No field here is built from a shared stem.
    /// </summary>
    internal static readonly __Symbol _zvysp_dan = new __Symbol(@"ZVYSP_DAN");
    /// <summary>
    /// POKUTY, UHRPOK and ZVYSPOK are declared together, but their similar endings create no link
    /// between the symbols.
    /// </summary>
    internal static readonly __Symbol _pokuty = new __Symbol(@"POKUTY");
    internal static readonly __Symbol _uhrpok = new __Symbol(@"UHRPOK");
    internal static readonly __Symbol _zvyspok = new __Symbol(@"ZVYSPOK");
    /// <summary>
    /// SC_POZN1 has a sibling SC_POZN declared much later that differs only by the trailing 1. Code
    /// that appends or strips a row number must end up with the exact text it needs.
    /// </summary>
    internal static readonly __Symbol _sc_pozn1 = new __Symbol(@"SC_POZN1");
    /// <summary>
    /// The GROUPBOX numbers declared in this class are 1, 4, 5, 6, 8, 13 and 16. A lookup for any
    /// other number, such as GROUPBOX2, has no field here to use.
    /// </summary>
    internal static readonly __Symbol _groupbox4 = new __Symbol(@"GROUPBOX4");
    internal static readonly __Symbol _groupbox6 = new __Symbol(@"GROUPBOX6");
    /// <summary>
    /// SC_CIS_VYM has no plain CIS_VYM in this class, unlike most SC_ names. SUM_VYM is an
    /// unrelated name that shares the VYM ending.
    /// </summary>
    internal static readonly __Symbol _sc_cis_vym = new __Symbol(@"SC_CIS_VYM");
    internal static readonly __Symbol _groupbox5 = new __Symbol(@"GROUPBOX5");
    /// <summary>
    /// SC_NAZOV1 pairs with NAZOV1, declared later. SC_NAZOV and SC_NAZOV2 to SC_NAZOV9 complete
    /// the SC_ family, but NAZOV2 and higher have no plain form here.
    /// </summary>
    internal static readonly __Symbol _sc_nazov1 = new __Symbol(@"SC_NAZOV1");
    /// <summary>
    /// The RODCIS names in this class are SC_RODCIS, SC_RODCIS1, RODCIS2 and RODCIS_DODV. This
    /// class has no field for a plain RODCIS or RODCIS1.
    /// </summary>
    internal static readonly __Symbol _sc_rodcis1 = new __Symbol(@"SC_RODCIS1");
    internal static readonly __Symbol _txtespolu = new __Symbol(@"TXTESPOLU");
    /// <summary>
    /// SC_SALDO, SC_SALDO1 and SC_SALDO2 form a small SC_ run, separate from the twelve plain
    /// SALDOn names near the end. SALDO3 and higher have no SC_ partner.
    /// </summary>
    internal static readonly __Symbol _sc_saldo2 = new __Symbol(@"SC_SALDO2");
    /// <summary>
    /// SPOLU and ESPOLU differ only by the leading E and are unrelated symbols. By spelling,
    /// TXTESPOLU matches ESPOLU, not SPOLU.
    /// </summary>
    internal static readonly __Symbol _spolu = new __Symbol(@"SPOLU");
    internal static readonly __Symbol _fixedtext27 = new __Symbol(@"FIXEDTEXT27");
    internal static readonly __Symbol _uhrp_dan = new __Symbol(@"UHRP_DAN");
    internal static readonly __Symbol _txteuhrp_dan = new __Symbol(@"TXTEUHRP_DAN");
    internal static readonly __Symbol _txtep_dan = new __Symbol(@"TXTEP_DAN");
    /// <summary>
    /// CELKOM1 is declared here, CELKOM further down and CELKOM2 to CELKOM12 near the end. The
    /// thirteen names are spread over three places, so a change to the family has to check all
    /// three.
    /// </summary>
    internal static readonly __Symbol _celkom1 = new __Symbol(@"CELKOM1");
    /// <summary>
    /// In P_DAN, EP_DAN and UHRP_DAN the letters before _DAN are part of the text, not a modifier,
    /// so each name needs its own field.
    /// </summary>
    internal static readonly __Symbol _p_dan = new __Symbol(@"P_DAN");
    /// <summary>
    /// W_VSTUPNE is the first of ten W_ names in this class: W_VSTUPNE, W_AUTVYH,
    /// W_SPLATKOVYKALENDAR, W_OPATRUJ, W_ZMLUVY, W_VEREJ, W_JASLE, W_OPATRUJDS, W_JASLEDS and
    /// W_RYBARSKY133.
    /// </summary>
    internal static readonly __Symbol _w_vstupne = new __Symbol(@"W_VSTUPNE");
    internal static readonly __Symbol _sum_vym = new __Symbol(@"SUM_VYM");
    /// <summary>
    /// COMBOBOX1 is the only numbered COMBOBOX name here. CMBTYPZMLUVY spells its prefix CMB rather
    /// than COMBO, so a search by prefix has to try both spellings.
    /// </summary>
    internal static readonly __Symbol _combobox1 = new __Symbol(@"COMBOBOX1");
    /// <summary>
    /// CIS2OKNO has its digit inside the name, not at the end, so a counter that appends numbers to
    /// a stem would never produce it.
    /// </summary>
    internal static readonly __Symbol _cis2okno = new __Symbol(@"CIS2OKNO");
    /// <summary>
    /// POCETVIET, POCET_ROK, POCETPRILOH and SC_POCET share a stem but differ in underscores and
    /// suffixes, and each symbol holds only its own exact text.
    /// </summary>
    internal static readonly __Symbol _pocetviet = new __Symbol(@"POCETVIET");
    /// <summary>
    /// CIS_ROZH and SC_ROZH do not form a plain and SC_ pair by spelling, because the plain name
    /// carries CIS_. There is no plain ROZH field here.
    /// </summary>
    internal static readonly __Symbol _cis_rozh = new __Symbol(@"CIS_ROZH");
    /// <summary>
    /// DATPLAT, DATPRAV, DATPRAV1 and DATDOR use the DAT stem without an underscore, while DAT_ROZ
    /// and DATUM_UHRADY use one. References must keep the exact form.
    /// </summary>
    internal static readonly __Symbol _datplat = new __Symbol(@"DATPLAT");
    internal static readonly __Symbol _datprav = new __Symbol(@"DATPRAV");
    /// <summary>
    /// DRUH1 has no DRUH or DRUH2 beside it in this class. DRUHPREDPISU is a separate name.
    /// </summary>
    internal static readonly __Symbol _druh1 = new __Symbol(@"DRUH1");
    /// <summary>
    /// SC_KS, SC_DATUM and SC_PLATNOST have no unprefixed partner among these fields.
    /// </summary>
    internal static readonly __Symbol _sc_ks = new __Symbol(@"SC_KS");
    internal static readonly __Symbol _sc_datum = new __Symbol(@"SC_DATUM");
    internal static readonly __Symbol _sc_platnost = new __Symbol(@"SC_PLATNOST");
    /// <summary>
    /// SC_RODCIS and SC_NAZOV are the unnumbered heads of SC_ families. Their numbered members are
    /// SC_RODCIS1 and SC_NAZOV1 to SC_NAZOV9.
    /// </summary>
    internal static readonly __Symbol _sc_rodcis = new __Symbol(@"SC_RODCIS");
    internal static readonly __Symbol _sc_nazov = new __Symbol(@"SC_NAZOV");
    internal static readonly __Symbol _sc_rozh = new __Symbol(@"SC_ROZH");
    /// <summary>
    /// SC_UCEL matches UCEL, declared a few lines later. POV_UCEL is a third, separate name that
    /// only shares the UCEL ending.
    /// </summary>
    internal static readonly __Symbol _sc_ucel = new __Symbol(@"SC_UCEL");
    internal static readonly __Symbol _sc_pocet = new __Symbol(@"SC_POCET");
    /// <summary>
    /// SC_SADZBA and SC_SADZBA1 match SADZBA and SADZBA1, but SADZBA2 to SADZBA12 have no SC_
    /// partner here.
    /// </summary>
    internal static readonly __Symbol _sc_sadzba = new __Symbol(@"SC_SADZBA");
    internal static readonly __Symbol _sc_sadzba1 = new __Symbol(@"SC_SADZBA1");
    internal static readonly __Symbol _sc_saldo = new __Symbol(@"SC_SALDO");
    /// <summary>
    /// SC_TYP1, SC_VYR1 and SC_POZN1 mirror TYP1, VYR1 and POZN1. Row 1 of the TYP, VYR and POZN
    /// triples therefore has both an SC_ set and a plain set, while rows 2 to 25 have only plain
    /// names.
    /// </summary>
    internal static readonly __Symbol _sc_typ1 = new __Symbol(@"SC_TYP1");
    internal static readonly __Symbol _sc_vyr1 = new __Symbol(@"SC_VYR1");
    internal static readonly __Symbol _ucel = new __Symbol(@"UCEL");
    /// <summary>
    /// SPOSUHR and SPOS_UHRADY, declared later, are two spellings around a similar stem. Each
    /// resolves only to its own name, so one cannot stand in for the other.
    /// </summary>
    internal static readonly __Symbol _sposuhr = new __Symbol(@"SPOSUHR");
    /// <summary>
    /// NAZOV1 is the only plain NAZOVn in this class, and no unnumbered NAZOV field is declared
    /// here.
    /// </summary>
    internal static readonly __Symbol _nazov1 = new __Symbol(@"NAZOV1");
    internal static readonly __Symbol _sadzba = new __Symbol(@"SADZBA");
    internal static readonly __Symbol _sadzba1 = new __Symbol(@"SADZBA1");
    /// <summary>
    /// TYP1, VYR1 and POZN1 sit here, before the comment that introduces the triples, so row 1 of
    /// that family is not next to rows 2 to 25 in the file.
    /// </summary>
    internal static readonly __Symbol _typ1 = new __Symbol(@"TYP1");
    internal static readonly __Symbol _vyr1 = new __Symbol(@"VYR1");
    internal static readonly __Symbol _pozn1 = new __Symbol(@"POZN1");
    /// <summary>
    /// TYPn, VYRn and POZNn are declared as triples for n from 1 to 25. Code that builds these
    /// names from a counter needs every member of a triple present up to the highest n it uses.
    /// Otherwise the lookup for the missing name finds nothing.
    /// </summary>
    internal static readonly __Symbol _groupbox1 = new __Symbol(@"GROUPBOX1");
    /// <summary>
    /// For row n the names are TYPn, VYRn and POZNn, so row 7 uses TYP7, VYR7 and POZN7. Rows 2 to
    /// 10 follow in that order, and the family resumes at row 11 after a run of FIXEDTEXT names.
    /// </summary>
    internal static readonly __Symbol _typ2 = new __Symbol(@"TYP2");
    internal static readonly __Symbol _vyr2 = new __Symbol(@"VYR2");
    internal static readonly __Symbol _pozn2 = new __Symbol(@"POZN2");
    internal static readonly __Symbol _typ3 = new __Symbol(@"TYP3");
    internal static readonly __Symbol _vyr3 = new __Symbol(@"VYR3");
    internal static readonly __Symbol _pozn3 = new __Symbol(@"POZN3");
    internal static readonly __Symbol _typ4 = new __Symbol(@"TYP4");
    internal static readonly __Symbol _vyr4 = new __Symbol(@"VYR4");
    internal static readonly __Symbol _pozn4 = new __Symbol(@"POZN4");
    internal static readonly __Symbol _typ5 = new __Symbol(@"TYP5");
    internal static readonly __Symbol _vyr5 = new __Symbol(@"VYR5");
    internal static readonly __Symbol _pozn5 = new __Symbol(@"POZN5");
    internal static readonly __Symbol _typ6 = new __Symbol(@"TYP6");
    internal static readonly __Symbol _vyr6 = new __Symbol(@"VYR6");
    internal static readonly __Symbol _pozn6 = new __Symbol(@"POZN6");
    internal static readonly __Symbol _typ7 = new __Symbol(@"TYP7");
    internal static readonly __Symbol _vyr7 = new __Symbol(@"VYR7");
    internal static readonly __Symbol _pozn7 = new __Symbol(@"POZN7");
    internal static readonly __Symbol _typ8 = new __Symbol(@"TYP8");
    internal static readonly __Symbol _vyr8 = new __Symbol(@"VYR8");
    internal static readonly __Symbol _pozn8 = new __Symbol(@"POZN8");
    internal static readonly __Symbol _typ9 = new __Symbol(@"TYP9");
    internal static readonly __Symbol _vyr9 = new __Symbol(@"VYR9");
    internal static readonly __Symbol _pozn9 = new __Symbol(@"POZN9");
    internal static readonly __Symbol _typ10 = new __Symbol(@"TYP10");
    internal static readonly __Symbol _vyr10 = new __Symbol(@"VYR10");
    internal static readonly __Symbol _pozn10 = new __Symbol(@"POZN10");
    /// <summary>
    /// FIXEDTEXT18 to FIXEDTEXT28 break into the TYP triples here, with 20, 25 and 27 declared
    /// elsewhere in the class. Where a field sits never affects the symbol its name gives.
    /// </summary>
    internal static readonly __Symbol _fixedtext18 = new __Symbol(@"FIXEDTEXT18");
    internal static readonly __Symbol _fixedtext19 = new __Symbol(@"FIXEDTEXT19");
    internal static readonly __Symbol _fixedtext21 = new __Symbol(@"FIXEDTEXT21");
    internal static readonly __Symbol _fixedtext22 = new __Symbol(@"FIXEDTEXT22");
    internal static readonly __Symbol _fixedtext23 = new __Symbol(@"FIXEDTEXT23");
    internal static readonly __Symbol _fixedtext24 = new __Symbol(@"FIXEDTEXT24");
    internal static readonly __Symbol _fixedtext26 = new __Symbol(@"FIXEDTEXT26");
    internal static readonly __Symbol _fixedtext28 = new __Symbol(@"FIXEDTEXT28");
    /// <summary>
    /// Rows 11 to 25 of the triples follow without a break, each in the same TYP, VYR, POZN order
    /// as rows 2 to 10.
    /// </summary>
    internal static readonly __Symbol _typ11 = new __Symbol(@"TYP11");
    internal static readonly __Symbol _vyr11 = new __Symbol(@"VYR11");
    internal static readonly __Symbol _pozn11 = new __Symbol(@"POZN11");
    internal static readonly __Symbol _typ12 = new __Symbol(@"TYP12");
    internal static readonly __Symbol _vyr12 = new __Symbol(@"VYR12");
    internal static readonly __Symbol _pozn12 = new __Symbol(@"POZN12");
    internal static readonly __Symbol _typ13 = new __Symbol(@"TYP13");
    internal static readonly __Symbol _vyr13 = new __Symbol(@"VYR13");
    internal static readonly __Symbol _pozn13 = new __Symbol(@"POZN13");
    internal static readonly __Symbol _typ14 = new __Symbol(@"TYP14");
    internal static readonly __Symbol _vyr14 = new __Symbol(@"VYR14");
    internal static readonly __Symbol _pozn14 = new __Symbol(@"POZN14");
    internal static readonly __Symbol _typ15 = new __Symbol(@"TYP15");
    internal static readonly __Symbol _vyr15 = new __Symbol(@"VYR15");
    internal static readonly __Symbol _pozn15 = new __Symbol(@"POZN15");
    internal static readonly __Symbol _typ16 = new __Symbol(@"TYP16");
    internal static readonly __Symbol _vyr16 = new __Symbol(@"VYR16");
    internal static readonly __Symbol _pozn16 = new __Symbol(@"POZN16");
    internal static readonly __Symbol _typ17 = new __Symbol(@"TYP17");
    internal static readonly __Symbol _vyr17 = new __Symbol(@"VYR17");
    internal static readonly __Symbol _pozn17 = new __Symbol(@"POZN17");
    internal static readonly __Symbol _typ18 = new __Symbol(@"TYP18");
    internal static readonly __Symbol _vyr18 = new __Symbol(@"VYR18");
    internal static readonly __Symbol _pozn18 = new __Symbol(@"POZN18");
    internal static readonly __Symbol _typ19 = new __Symbol(@"TYP19");
    internal static readonly __Symbol _vyr19 = new __Symbol(@"VYR19");
    internal static readonly __Symbol _pozn19 = new __Symbol(@"POZN19");
    internal static readonly __Symbol _typ20 = new __Symbol(@"TYP20");
    internal static readonly __Symbol _vyr20 = new __Symbol(@"VYR20");
    internal static readonly __Symbol _pozn20 = new __Symbol(@"POZN20");
    internal static readonly __Symbol _typ21 = new __Symbol(@"TYP21");
    internal static readonly __Symbol _vyr21 = new __Symbol(@"VYR21");
    internal static readonly __Symbol _pozn21 = new __Symbol(@"POZN21");
    internal static readonly __Symbol _typ22 = new __Symbol(@"TYP22");
    internal static readonly __Symbol _vyr22 = new __Symbol(@"VYR22");
    internal static readonly __Symbol _pozn22 = new __Symbol(@"POZN22");
    internal static readonly __Symbol _typ23 = new __Symbol(@"TYP23");
    internal static readonly __Symbol _vyr23 = new __Symbol(@"VYR23");
    internal static readonly __Symbol _pozn23 = new __Symbol(@"POZN23");
    internal static readonly __Symbol _typ24 = new __Symbol(@"TYP24");
    internal static readonly __Symbol _vyr24 = new __Symbol(@"VYR24");
    internal static readonly __Symbol _pozn24 = new __Symbol(@"POZN24");
    /// <summary>
    /// Row 25 is the last triple. A name built from a counter above 25, such as TYP26, has no field
    /// in this class.
    /// </summary>
    internal static readonly __Symbol _typ25 = new __Symbol(@"TYP25");
    internal static readonly __Symbol _vyr25 = new __Symbol(@"VYR25");
    internal static readonly __Symbol _pozn25 = new __Symbol(@"POZN25");
    /// <summary>
    /// FIXEDTEXT29 to FIXEDTEXT44 form the longest unbroken run of FIXEDTEXT names. Counting every
    /// run, each number from 6 to 51 is declared somewhere in the class, and none from 1 to 5.
    /// </summary>
    internal static readonly __Symbol _fixedtext29 = new __Symbol(@"FIXEDTEXT29");
    internal static readonly __Symbol _fixedtext30 = new __Symbol(@"FIXEDTEXT30");
    internal static readonly __Symbol _fixedtext31 = new __Symbol(@"FIXEDTEXT31");
    internal static readonly __Symbol _fixedtext32 = new __Symbol(@"FIXEDTEXT32");
    internal static readonly __Symbol _fixedtext33 = new __Symbol(@"FIXEDTEXT33");
    internal static readonly __Symbol _fixedtext34 = new __Symbol(@"FIXEDTEXT34");
    internal static readonly __Symbol _fixedtext35 = new __Symbol(@"FIXEDTEXT35");
    internal static readonly __Symbol _fixedtext36 = new __Symbol(@"FIXEDTEXT36");
    internal static readonly __Symbol _fixedtext37 = new __Symbol(@"FIXEDTEXT37");
    internal static readonly __Symbol _fixedtext38 = new __Symbol(@"FIXEDTEXT38");
    internal static readonly __Symbol _fixedtext39 = new __Symbol(@"FIXEDTEXT39");
    internal static readonly __Symbol _fixedtext40 = new __Symbol(@"FIXEDTEXT40");
    internal static readonly __Symbol _fixedtext41 = new __Symbol(@"FIXEDTEXT41");
    internal static readonly __Symbol _fixedtext42 = new __Symbol(@"FIXEDTEXT42");
    internal static readonly __Symbol _fixedtext43 = new __Symbol(@"FIXEDTEXT43");
    internal static readonly __Symbol _fixedtext44 = new __Symbol(@"FIXEDTEXT44");
    /// <summary>
    /// GROUPBOX8 stands apart from GROUPBOX1, 4, 5 and 6, declared earlier. The numbers are only
    /// part of the text, not positions in a list.
    /// </summary>
    internal static readonly __Symbol _groupbox8 = new __Symbol(@"GROUPBOX8");
    /// <summary>
    /// PREPLATOK stands alone, and no other name here shares its stem.
    /// </summary>
    internal static readonly __Symbol _preplatok = new __Symbol(@"PREPLATOK");
    internal static readonly __Symbol _fixedtext45 = new __Symbol(@"FIXEDTEXT45");
    internal static readonly __Symbol _fixedtext46 = new __Symbol(@"FIXEDTEXT46");
    internal static readonly __Symbol _w_autvyh = new __Symbol(@"W_AUTVYH");
    /// <summary>
    /// SVIATOK has no numbered variants, unlike the CHK day names further down.
    /// </summary>
    internal static readonly __Symbol _sviatok = new __Symbol(@"SVIATOK");
    /// <summary>
    /// AAA is used exactly as it stands. Its symbol is unrelated to any other entry here.
    /// </summary>
    internal static readonly __Symbol _aaa = new __Symbol(@"AAA");
    /// <summary>
    /// ZOZNAM1, ZOZNAM2 and ZOZNAM3 are the whole ZOZNAM family here. There is no unnumbered ZOZNAM
    /// field, and a fourth would need a new line.
    /// </summary>
    internal static readonly __Symbol _zoznam1 = new __Symbol(@"ZOZNAM1");
    internal static readonly __Symbol _zoznam2 = new __Symbol(@"ZOZNAM2");
    internal static readonly __Symbol _zoznam3 = new __Symbol(@"ZOZNAM3");
    /// <summary>
    /// UROKCELKOM and UROKZVYSOK share the UROK stem with CELKOM and ZVYSOK endings. They are not
    /// derived from CELKOM or ZVYSOK and can change independently.
    /// </summary>
    internal static readonly __Symbol _urokcelkom = new __Symbol(@"UROKCELKOM");
    /// <summary>
    /// SPOS_UHRADY keeps an underscore and the full word, unlike SPOSUHR declared earlier.
    /// </summary>
    internal static readonly __Symbol _spos_uhrady = new __Symbol(@"SPOS_UHRADY");
    /// <summary>
    /// SUMA, SUMAZOST, SUM_VYM and NEDOPLSUMA each hold their own full text. Equal symbols need
    /// equal whole names, so a shared fragment like SUMA never links them.
    /// </summary>
    internal static readonly __Symbol _suma = new __Symbol(@"SUMA");
    internal static readonly __Symbol _datuhr = new __Symbol(@"DATUHR");
    /// <summary>
    /// ZVYSOK and ZVYSOK1 are the plain form and the first numbered form, and no ZVYSOK2 is
    /// declared here.
    /// </summary>
    internal static readonly __Symbol _zvysok = new __Symbol(@"ZVYSOK");
    internal static readonly __Symbol _urokzvysok = new __Symbol(@"UROKZVYSOK");
    internal static readonly __Symbol _zvysok1 = new __Symbol(@"ZVYSOK1");
    internal static readonly __Symbol _nedoplsuma = new __Symbol(@"NEDOPLSUMA");
    /// <summary>
    /// DATSPL1 to DATSPL12 are declared in text order (1, 10, 11, 12, 2, ...) rather than numeric
    /// order. Declaration order has no effect, since every field is independent.
    /// </summary>
    internal static readonly __Symbol _datspl1 = new __Symbol(@"DATSPL1");
    /// <summary>
    /// DATSPL has no unnumbered entry in this class, unlike DATUMOD, DNI or CELKOM, so the bare
    /// stem DATSPL has no field here.
    /// </summary>
    internal static readonly __Symbol _datspl10 = new __Symbol(@"DATSPL10");
    internal static readonly __Symbol _datspl11 = new __Symbol(@"DATSPL11");
    internal static readonly __Symbol _datspl12 = new __Symbol(@"DATSPL12");
    internal static readonly __Symbol _datspl2 = new __Symbol(@"DATSPL2");
    internal static readonly __Symbol _datspl3 = new __Symbol(@"DATSPL3");
    internal static readonly __Symbol _datspl4 = new __Symbol(@"DATSPL4");
    internal static readonly __Symbol _datspl5 = new __Symbol(@"DATSPL5");
    internal static readonly __Symbol _datspl6 = new __Symbol(@"DATSPL6");
    internal static readonly __Symbol _datspl7 = new __Symbol(@"DATSPL7");
    internal static readonly __Symbol _datspl8 = new __Symbol(@"DATSPL8");
    internal static readonly __Symbol _datspl9 = new __Symbol(@"DATSPL9");
    /// <summary>
    /// FIXEDTEXT6 to FIXEDTEXT13 are the lowest FIXEDTEXT numbers declared in this class.
    /// </summary>
    internal static readonly __Symbol _fixedtext6 = new __Symbol(@"FIXEDTEXT6");
    internal static readonly __Symbol _fixedtext7 = new __Symbol(@"FIXEDTEXT7");
    internal static readonly __Symbol _fixedtext8 = new __Symbol(@"FIXEDTEXT8");
    internal static readonly __Symbol _fixedtext9 = new __Symbol(@"FIXEDTEXT9");
    internal static readonly __Symbol _fixedtext10 = new __Symbol(@"FIXEDTEXT10");
    internal static readonly __Symbol _fixedtext11 = new __Symbol(@"FIXEDTEXT11");
    internal static readonly __Symbol _fixedtext12 = new __Symbol(@"FIXEDTEXT12");
    internal static readonly __Symbol _fixedtext13 = new __Symbol(@"FIXEDTEXT13");
    /// <summary>
    /// W_SPLATKOVYKALENDAR is one complete name, not a W_ prefix joined to another symbol.
    /// </summary>
    internal static readonly __Symbol _w_splatkovykalendar = new __Symbol(@"W_SPLATKOVYKALENDAR");
    /// <summary>
    /// CELKOM is the unnumbered head of its family, and TXTCELKOM follows a few lines below as a
    /// separate TXT name.
    /// </summary>
    internal static readonly __Symbol _celkom = new __Symbol(@"CELKOM");
    /// <summary>
    /// SC_UBYTKAP pairs with UBYTKAP two lines down, with ZARIADENIE between them.
    /// </summary>
    internal static readonly __Symbol _sc_ubytkap = new __Symbol(@"SC_UBYTKAP");
    internal static readonly __Symbol _zariadenie = new __Symbol(@"ZARIADENIE");
    internal static readonly __Symbol _ubytkap = new __Symbol(@"UBYTKAP");
    /// <summary>
    /// POCDNI and POCDNI1 sit here, away from POCDNI2 to POCDNI24 near the end. Together they cover
    /// the unnumbered name plus 1 to 24.
    /// </summary>
    internal static readonly __Symbol _pocdni = new __Symbol(@"POCDNI");
    internal static readonly __Symbol _pocdni1 = new __Symbol(@"POCDNI1");
    /// <summary>
    /// SC_SALDO1 joins SC_SALDO and SC_SALDO2 in the SC_ run. None of the three is the same symbol
    /// as SALDO1 or SALDO2.
    /// </summary>
    internal static readonly __Symbol _sc_saldo1 = new __Symbol(@"SC_SALDO1");
    /// <summary>
    /// TXTCELKOM, TXTMESIAC and TXTEUR are TXT-prefixed names. TXTCELKOM matches CELKOM, and
    /// TXTMESIAC heads TXTMESIAC1 to TXTMESIAC12, while TXTEUR has no partner here.
    /// </summary>
    internal static readonly __Symbol _txtcelkom = new __Symbol(@"TXTCELKOM");
    internal static readonly __Symbol _txtmesiac = new __Symbol(@"TXTMESIAC");
    internal static readonly __Symbol _txteur = new __Symbol(@"TXTEUR");
    /// <summary>
    /// W_OPATRUJ and W_OPATRUJDS, declared near the end, differ only by the DS suffix. W_JASLE and
    /// W_JASLEDS follow the same pattern, and each of the four is its own symbol.
    /// </summary>
    internal static readonly __Symbol _w_opatruj = new __Symbol(@"W_OPATRUJ");
    /// <summary>
    /// AKTDO comes before AKTOD, PLATNOD before PLATNDO, and DATOHLASDO before DATOHLASOD. The
    /// order within each pair has no meaning.
    /// </summary>
    internal static readonly __Symbol _aktdo = new __Symbol(@"AKTDO");
    internal static readonly __Symbol _aktod = new __Symbol(@"AKTOD");
    /// <summary>
    /// DATUMSTORNA and DATUMVYTVORENIA are single names with no numbered forms.
    /// </summary>
    internal static readonly __Symbol _datumstorna = new __Symbol(@"DATUMSTORNA");
    internal static readonly __Symbol _datumvytvorenia = new __Symbol(@"DATUMVYTVORENIA");
    /// <summary>
    /// EVC1 has no EVC or EVC2 beside it in this class. EVC_ZAZNAM_D, near the end, is a separate
    /// name.
    /// </summary>
    internal static readonly __Symbol _evc1 = new __Symbol(@"EVC1");
    /// <summary>
    /// CHK_NEURCITO has an underscore after CHK, while every other CHK name here runs straight on.
    /// A search for CHK followed directly by a letter misses it.
    /// </summary>
    internal static readonly __Symbol _chk_neurcito = new __Symbol(@"CHK_NEURCITO");
    internal static readonly __Symbol _pov_ucel = new __Symbol(@"POV_UCEL");
    internal static readonly __Symbol _predmet = new __Symbol(@"PREDMET");
    /// <summary>
    /// PARCCISLO, KATASTER and SUPISNE are declared together, and none has numbered variants.
    /// </summary>
    internal static readonly __Symbol _parccislo = new __Symbol(@"PARCCISLO");
    internal static readonly __Symbol _kataster = new __Symbol(@"KATASTER");
    internal static readonly __Symbol _supisne = new __Symbol(@"SUPISNE");
    internal static readonly __Symbol _platnod = new __Symbol(@"PLATNOD");
    internal static readonly __Symbol _platndo = new __Symbol(@"PLATNDO");
    /// <summary>
    /// POCET_ROK has an underscore, unlike POCETVIET and POCETPRILOH.
    /// </summary>
    internal static readonly __Symbol _pocet_rok = new __Symbol(@"POCET_ROK");
    /// <summary>
    /// VYMERA is the unnumbered head of the VYMERA family, whose members VYMERA1 to VYMERA12 are
    /// declared much later.
    /// </summary>
    internal static readonly __Symbol _vymera = new __Symbol(@"VYMERA");
    /// <summary>
    /// ULAVA_PERC here and ULAVAPERC near the end differ only by the underscore. They are two
    /// symbols, and a lookup must use the one its control or field is registered under.
    /// </summary>
    internal static readonly __Symbol _ulava_perc = new __Symbol(@"ULAVA_PERC");
    internal static readonly __Symbol _ulava = new __Symbol(@"ULAVA");
    internal static readonly __Symbol _lokalita = new __Symbol(@"LOKALITA");
    /// <summary>
    /// GROUPBOX13 and GROUPBOX16 are the highest GROUPBOX numbers here, and GROUPBOX14 and
    /// GROUPBOX15 are not declared in this class.
    /// </summary>
    internal static readonly __Symbol _groupbox13 = new __Symbol(@"GROUPBOX13");
    internal static readonly __Symbol _groupbox16 = new __Symbol(@"GROUPBOX16");
    internal static readonly __Symbol _fixedtext15 = new __Symbol(@"FIXEDTEXT15");
    internal static readonly __Symbol _fixedtext16 = new __Symbol(@"FIXEDTEXT16");
    /// <summary>
    /// FIXEDTEXT49, 50, 51, 47 and 48 follow in that mixed order. FIXEDTEXT51 is the highest
    /// FIXEDTEXT number in the class.
    /// </summary>
    internal static readonly __Symbol _fixedtext49 = new __Symbol(@"FIXEDTEXT49");
    /// <summary>
    /// KOREKCIA and POPIS_SPLATKY have no numbered or prefixed partners here.
    /// </summary>
    internal static readonly __Symbol _korekcia = new __Symbol(@"KOREKCIA");
    internal static readonly __Symbol _popis_splatky = new __Symbol(@"POPIS_SPLATKY");
    /// <summary>
    /// BTNVYTVORSPLATKU and BTNVYTVORSPLATKU1, declared later, are separate symbols. The trailing 1
    /// makes a different name, not a second index of the same one.
    /// </summary>
    internal static readonly __Symbol _btnvytvorsplatku = new __Symbol(@"BTNVYTVORSPLATKU");
    /// <summary>
    /// BTNUPRAVSPLATKY ends in SPLATKY, while BTNVYTVORSPLATKU ends in SPLATKU, so neither name can
    /// be derived from the other.
    /// </summary>
    internal static readonly __Symbol _btnupravsplatky = new __Symbol(@"BTNUPRAVSPLATKY");
    /// <summary>
    /// POPLATOK is the unnumbered partner of POPLATOK1 and POPLATOK2, declared at the top in both
    /// plain and SC_ form.
    /// </summary>
    internal static readonly __Symbol _poplatok = new __Symbol(@"POPLATOK");
    internal static readonly __Symbol _fixedtext50 = new __Symbol(@"FIXEDTEXT50");
    internal static readonly __Symbol _fixedtext51 = new __Symbol(@"FIXEDTEXT51");
    internal static readonly __Symbol _fixedtext47 = new __Symbol(@"FIXEDTEXT47");
    internal static readonly __Symbol _fixedtext48 = new __Symbol(@"FIXEDTEXT48");
    /// <summary>
    /// Besides W_ZMLUVY, only CMBTYPZMLUVY contains ZMLUVY in this class.
    /// </summary>
    internal static readonly __Symbol _w_zmluvy = new __Symbol(@"W_ZMLUVY");
    /// <summary>
    /// CASPODANIA and DATUMPODANIA each have a TXT twin later, which gives four separate symbols.
    /// </summary>
    internal static readonly __Symbol _caspodania = new __Symbol(@"CASPODANIA");
    internal static readonly __Symbol _ciskon = new __Symbol(@"CISKON");
    /// <summary>
    /// DAT_ROZ keeps the underscore that DATPLAT, DATPRAV and DATDOR lack.
    /// </summary>
    internal static readonly __Symbol _dat_roz = new __Symbol(@"DAT_ROZ");
    internal static readonly __Symbol _datohlasdo = new __Symbol(@"DATOHLASDO");
    internal static readonly __Symbol _datohlasod = new __Symbol(@"DATOHLASOD");
    /// <summary>
    /// DATUM_UHRADY has the underscore that DATUHR lacks, and the two are separate fields.
    /// </summary>
    internal static readonly __Symbol _datum_uhrady = new __Symbol(@"DATUM_UHRADY");
    /// <summary>
    /// DATUMODn, DATUMDOn and DNIn each run from 1 to 12, alongside an unnumbered base name
    /// (DATUMOD, DATUMDO, DNI). The base name is a distinct symbol, not an alias for member 1.
    /// </summary>
    internal static readonly __Symbol _datumdo1 = new __Symbol(@"DATUMDO1");
    /// <summary>
    /// DATUMDO1 to DATUMDO12 are all declared, in the order 1, 10, 11, 12, then 2 to 9. This class
    /// declares no unnumbered DATUMDO, while DATUMOD and DNI each have one.
    /// </summary>
    internal static readonly __Symbol _datumdo10 = new __Symbol(@"DATUMDO10");
    internal static readonly __Symbol _datumdo11 = new __Symbol(@"DATUMDO11");
    internal static readonly __Symbol _datumdo12 = new __Symbol(@"DATUMDO12");
    internal static readonly __Symbol _datumdo2 = new __Symbol(@"DATUMDO2");
    internal static readonly __Symbol _datumdo3 = new __Symbol(@"DATUMDO3");
    internal static readonly __Symbol _datumdo4 = new __Symbol(@"DATUMDO4");
    internal static readonly __Symbol _datumdo5 = new __Symbol(@"DATUMDO5");
    internal static readonly __Symbol _datumdo6 = new __Symbol(@"DATUMDO6");
    internal static readonly __Symbol _datumdo7 = new __Symbol(@"DATUMDO7");
    internal static readonly __Symbol _datumdo8 = new __Symbol(@"DATUMDO8");
    internal static readonly __Symbol _datumdo9 = new __Symbol(@"DATUMDO9");
    /// <summary>
    /// This block is in text order, so DATUMNOTIFIKACIE, DATUMPODANIA and DATUMPREVZATIA fall
    /// between the families without belonging to them.
    /// </summary>
    internal static readonly __Symbol _datumnotifikacie = new __Symbol(@"DATUMNOTIFIKACIE");
    /// <summary>
    /// DATUMOD, DATUMDO and DNI use the same numbers 1 to 12, so index 5 exists as DATUMOD5,
    /// DATUMDO5 and DNI5.
    /// </summary>
    internal static readonly __Symbol _datumod = new __Symbol(@"DATUMOD");
    internal static readonly __Symbol _datumod1 = new __Symbol(@"DATUMOD1");
    internal static readonly __Symbol _datumod10 = new __Symbol(@"DATUMOD10");
    internal static readonly __Symbol _datumod11 = new __Symbol(@"DATUMOD11");
    internal static readonly __Symbol _datumod12 = new __Symbol(@"DATUMOD12");
    internal static readonly __Symbol _datumod2 = new __Symbol(@"DATUMOD2");
    internal static readonly __Symbol _datumod3 = new __Symbol(@"DATUMOD3");
    internal static readonly __Symbol _datumod4 = new __Symbol(@"DATUMOD4");
    internal static readonly __Symbol _datumod5 = new __Symbol(@"DATUMOD5");
    internal static readonly __Symbol _datumod6 = new __Symbol(@"DATUMOD6");
    internal static readonly __Symbol _datumod7 = new __Symbol(@"DATUMOD7");
    internal static readonly __Symbol _datumod8 = new __Symbol(@"DATUMOD8");
    internal static readonly __Symbol _datumod9 = new __Symbol(@"DATUMOD9");
    internal static readonly __Symbol _datumpodania = new __Symbol(@"DATUMPODANIA");
    internal static readonly __Symbol _datumprevzatia = new __Symbol(@"DATUMPREVZATIA");
    /// <summary>
    /// DNI heads DNI1 to DNI12 and is unrelated to POCDNI, whose text merely contains DNI.
    /// </summary>
    internal static readonly __Symbol _dni = new __Symbol(@"DNI");
    internal static readonly __Symbol _dni1 = new __Symbol(@"DNI1");
    internal static readonly __Symbol _dni10 = new __Symbol(@"DNI10");
    internal static readonly __Symbol _dni11 = new __Symbol(@"DNI11");
    internal static readonly __Symbol _dni12 = new __Symbol(@"DNI12");
    internal static readonly __Symbol _dni2 = new __Symbol(@"DNI2");
    internal static readonly __Symbol _dni3 = new __Symbol(@"DNI3");
    internal static readonly __Symbol _dni4 = new __Symbol(@"DNI4");
    internal static readonly __Symbol _dni5 = new __Symbol(@"DNI5");
    internal static readonly __Symbol _dni6 = new __Symbol(@"DNI6");
    internal static readonly __Symbol _dni7 = new __Symbol(@"DNI7");
    internal static readonly __Symbol _dni8 = new __Symbol(@"DNI8");
    internal static readonly __Symbol _dni9 = new __Symbol(@"DNI9");
    /// <summary>
    /// FORMAVYSTUPU matches TXTFORMAVYSTUPU, declared later, by spelling.
    /// </summary>
    internal static readonly __Symbol _formavystupu = new __Symbol(@"FORMAVYSTUPU");
    /// <summary>
    /// The CHK day-name families (CHKPONDELOK through CHKNEDELA, plus CHKPRACDNI) each have an
    /// unnumbered name and members 1 to 12. A grid that addresses them by index needs all seven
    /// families complete for every index it touches.
    /// </summary>
    internal static readonly __Symbol _chknedela = new __Symbol(@"CHKNEDELA");
    /// <summary>
    /// This run holds eight families: NEDELA, PIATOK, PONDELOK, PRACDNI, SOBOTA, STREDA, STVRTOK
    /// and UTOROK, each with CHK in front. Each has the unnumbered name plus 1 to 12, which gives
    /// thirteen fields per family and 104 in all.
    /// </summary>
    internal static readonly __Symbol _chknedela1 = new __Symbol(@"CHKNEDELA1");
    internal static readonly __Symbol _chknedela10 = new __Symbol(@"CHKNEDELA10");
    internal static readonly __Symbol _chknedela11 = new __Symbol(@"CHKNEDELA11");
    internal static readonly __Symbol _chknedela12 = new __Symbol(@"CHKNEDELA12");
    internal static readonly __Symbol _chknedela2 = new __Symbol(@"CHKNEDELA2");
    internal static readonly __Symbol _chknedela3 = new __Symbol(@"CHKNEDELA3");
    internal static readonly __Symbol _chknedela4 = new __Symbol(@"CHKNEDELA4");
    internal static readonly __Symbol _chknedela5 = new __Symbol(@"CHKNEDELA5");
    internal static readonly __Symbol _chknedela6 = new __Symbol(@"CHKNEDELA6");
    internal static readonly __Symbol _chknedela7 = new __Symbol(@"CHKNEDELA7");
    internal static readonly __Symbol _chknedela8 = new __Symbol(@"CHKNEDELA8");
    internal static readonly __Symbol _chknedela9 = new __Symbol(@"CHKNEDELA9");
    /// <summary>
    /// Each family is written in the same order, unnumbered name, then 1, 10, 11, 12, then 2 to 9.
    /// The thirteen fields of one family therefore always form one block.
    /// </summary>
    internal static readonly __Symbol _chkpiatok = new __Symbol(@"CHKPIATOK");
    internal static readonly __Symbol _chkpiatok1 = new __Symbol(@"CHKPIATOK1");
    internal static readonly __Symbol _chkpiatok10 = new __Symbol(@"CHKPIATOK10");
    internal static readonly __Symbol _chkpiatok11 = new __Symbol(@"CHKPIATOK11");
    internal static readonly __Symbol _chkpiatok12 = new __Symbol(@"CHKPIATOK12");
    internal static readonly __Symbol _chkpiatok2 = new __Symbol(@"CHKPIATOK2");
    internal static readonly __Symbol _chkpiatok3 = new __Symbol(@"CHKPIATOK3");
    internal static readonly __Symbol _chkpiatok4 = new __Symbol(@"CHKPIATOK4");
    internal static readonly __Symbol _chkpiatok5 = new __Symbol(@"CHKPIATOK5");
    internal static readonly __Symbol _chkpiatok6 = new __Symbol(@"CHKPIATOK6");
    internal static readonly __Symbol _chkpiatok7 = new __Symbol(@"CHKPIATOK7");
    internal static readonly __Symbol _chkpiatok8 = new __Symbol(@"CHKPIATOK8");
    internal static readonly __Symbol _chkpiatok9 = new __Symbol(@"CHKPIATOK9");
    internal static readonly __Symbol _chkpondelok = new __Symbol(@"CHKPONDELOK");
    internal static readonly __Symbol _chkpondelok1 = new __Symbol(@"CHKPONDELOK1");
    internal static readonly __Symbol _chkpondelok10 = new __Symbol(@"CHKPONDELOK10");
    internal static readonly __Symbol _chkpondelok11 = new __Symbol(@"CHKPONDELOK11");
    internal static readonly __Symbol _chkpondelok12 = new __Symbol(@"CHKPONDELOK12");
    internal static readonly __Symbol _chkpondelok2 = new __Symbol(@"CHKPONDELOK2");
    internal static readonly __Symbol _chkpondelok3 = new __Symbol(@"CHKPONDELOK3");
    internal static readonly __Symbol _chkpondelok4 = new __Symbol(@"CHKPONDELOK4");
    internal static readonly __Symbol _chkpondelok5 = new __Symbol(@"CHKPONDELOK5");
    internal static readonly __Symbol _chkpondelok6 = new __Symbol(@"CHKPONDELOK6");
    internal static readonly __Symbol _chkpondelok7 = new __Symbol(@"CHKPONDELOK7");
    internal static readonly __Symbol _chkpondelok8 = new __Symbol(@"CHKPONDELOK8");
    internal static readonly __Symbol _chkpondelok9 = new __Symbol(@"CHKPONDELOK9");
    /// <summary>
    /// CHKPRACDNI has the same thirteen-field shape as the day names, so index 7 exists for every
    /// family, from CHKNEDELA7 through CHKUTOROK7, CHKPRACDNI7 included.
    /// </summary>
    internal static readonly __Symbol _chkpracdni = new __Symbol(@"CHKPRACDNI");
    internal static readonly __Symbol _chkpracdni1 = new __Symbol(@"CHKPRACDNI1");
    internal static readonly __Symbol _chkpracdni10 = new __Symbol(@"CHKPRACDNI10");
    internal static readonly __Symbol _chkpracdni11 = new __Symbol(@"CHKPRACDNI11");
    internal static readonly __Symbol _chkpracdni12 = new __Symbol(@"CHKPRACDNI12");
    internal static readonly __Symbol _chkpracdni2 = new __Symbol(@"CHKPRACDNI2");
    internal static readonly __Symbol _chkpracdni3 = new __Symbol(@"CHKPRACDNI3");
    internal static readonly __Symbol _chkpracdni4 = new __Symbol(@"CHKPRACDNI4");
    internal static readonly __Symbol _chkpracdni5 = new __Symbol(@"CHKPRACDNI5");
    internal static readonly __Symbol _chkpracdni6 = new __Symbol(@"CHKPRACDNI6");
    internal static readonly __Symbol _chkpracdni7 = new __Symbol(@"CHKPRACDNI7");
    internal static readonly __Symbol _chkpracdni8 = new __Symbol(@"CHKPRACDNI8");
    internal static readonly __Symbol _chkpracdni9 = new __Symbol(@"CHKPRACDNI9");
    internal static readonly __Symbol _chksobota = new __Symbol(@"CHKSOBOTA");
    internal static readonly __Symbol _chksobota1 = new __Symbol(@"CHKSOBOTA1");
    internal static readonly __Symbol _chksobota10 = new __Symbol(@"CHKSOBOTA10");
    internal static readonly __Symbol _chksobota11 = new __Symbol(@"CHKSOBOTA11");
    internal static readonly __Symbol _chksobota12 = new __Symbol(@"CHKSOBOTA12");
    internal static readonly __Symbol _chksobota2 = new __Symbol(@"CHKSOBOTA2");
    internal static readonly __Symbol _chksobota3 = new __Symbol(@"CHKSOBOTA3");
    internal static readonly __Symbol _chksobota4 = new __Symbol(@"CHKSOBOTA4");
    internal static readonly __Symbol _chksobota5 = new __Symbol(@"CHKSOBOTA5");
    internal static readonly __Symbol _chksobota6 = new __Symbol(@"CHKSOBOTA6");
    internal static readonly __Symbol _chksobota7 = new __Symbol(@"CHKSOBOTA7");
    internal static readonly __Symbol _chksobota8 = new __Symbol(@"CHKSOBOTA8");
    internal static readonly __Symbol _chksobota9 = new __Symbol(@"CHKSOBOTA9");
    internal static readonly __Symbol _chkstreda = new __Symbol(@"CHKSTREDA");
    internal static readonly __Symbol _chkstreda1 = new __Symbol(@"CHKSTREDA1");
    internal static readonly __Symbol _chkstreda10 = new __Symbol(@"CHKSTREDA10");
    internal static readonly __Symbol _chkstreda11 = new __Symbol(@"CHKSTREDA11");
    internal static readonly __Symbol _chkstreda12 = new __Symbol(@"CHKSTREDA12");
    internal static readonly __Symbol _chkstreda2 = new __Symbol(@"CHKSTREDA2");
    internal static readonly __Symbol _chkstreda3 = new __Symbol(@"CHKSTREDA3");
    internal static readonly __Symbol _chkstreda4 = new __Symbol(@"CHKSTREDA4");
    internal static readonly __Symbol _chkstreda5 = new __Symbol(@"CHKSTREDA5");
    internal static readonly __Symbol _chkstreda6 = new __Symbol(@"CHKSTREDA6");
    internal static readonly __Symbol _chkstreda7 = new __Symbol(@"CHKSTREDA7");
    internal static readonly __Symbol _chkstreda8 = new __Symbol(@"CHKSTREDA8");
    internal static readonly __Symbol _chkstreda9 = new __Symbol(@"CHKSTREDA9");
    internal static readonly __Symbol _chkstvrtok = new __Symbol(@"CHKSTVRTOK");
    internal static readonly __Symbol _chkstvrtok1 = new __Symbol(@"CHKSTVRTOK1");
    internal static readonly __Symbol _chkstvrtok10 = new __Symbol(@"CHKSTVRTOK10");
    internal static readonly __Symbol _chkstvrtok11 = new __Symbol(@"CHKSTVRTOK11");
    internal static readonly __Symbol _chkstvrtok12 = new __Symbol(@"CHKSTVRTOK12");
    internal static readonly __Symbol _chkstvrtok2 = new __Symbol(@"CHKSTVRTOK2");
    internal static readonly __Symbol _chkstvrtok3 = new __Symbol(@"CHKSTVRTOK3");
    internal static readonly __Symbol _chkstvrtok4 = new __Symbol(@"CHKSTVRTOK4");
    internal static readonly __Symbol _chkstvrtok5 = new __Symbol(@"CHKSTVRTOK5");
    internal static readonly __Symbol _chkstvrtok6 = new __Symbol(@"CHKSTVRTOK6");
    internal static readonly __Symbol _chkstvrtok7 = new __Symbol(@"CHKSTVRTOK7");
    internal static readonly __Symbol _chkstvrtok8 = new __Symbol(@"CHKSTVRTOK8");
    internal static readonly __Symbol _chkstvrtok9 = new __Symbol(@"CHKSTVRTOK9");
    internal static readonly __Symbol _chkutorok = new __Symbol(@"CHKUTOROK");
    internal static readonly __Symbol _chkutorok1 = new __Symbol(@"CHKUTOROK1");
    internal static readonly __Symbol _chkutorok10 = new __Symbol(@"CHKUTOROK10");
    internal static readonly __Symbol _chkutorok11 = new __Symbol(@"CHKUTOROK11");
    internal static readonly __Symbol _chkutorok12 = new __Symbol(@"CHKUTOROK12");
    internal static readonly __Symbol _chkutorok2 = new __Symbol(@"CHKUTOROK2");
    internal static readonly __Symbol _chkutorok3 = new __Symbol(@"CHKUTOROK3");
    internal static readonly __Symbol _chkutorok4 = new __Symbol(@"CHKUTOROK4");
    internal static readonly __Symbol _chkutorok5 = new __Symbol(@"CHKUTOROK5");
    internal static readonly __Symbol _chkutorok6 = new __Symbol(@"CHKUTOROK6");
    internal static readonly __Symbol _chkutorok7 = new __Symbol(@"CHKUTOROK7");
    internal static readonly __Symbol _chkutorok8 = new __Symbol(@"CHKUTOROK8");
    internal static readonly __Symbol _chkutorok9 = new __Symbol(@"CHKUTOROK9");
    /// <summary>
    /// ID_UPVS matches TXTID_UPVS by spelling. GROUPUPVS is a third, separate name that shares only
    /// the UPVS ending.
    /// </summary>
    internal static readonly __Symbol _id_upvs = new __Symbol(@"ID_UPVS");
    internal static readonly __Symbol _ztp = new __Symbol(@"ZTP");
    /// <summary>
    /// SPLATNOST stands alone and does not match SC_PLATNOST, which has no S in front of PLATNOST.
    /// </summary>
    internal static readonly __Symbol _splatnost = new __Symbol(@"SPLATNOST");
    /// <summary>
    /// RODCIS_DODV and TXTRODCIS_DODV form one more plain and TXT pair.
    /// </summary>
    internal static readonly __Symbol _rodcis_dodv = new __Symbol(@"RODCIS_DODV");
    internal static readonly __Symbol _ziadost = new __Symbol(@"ZIADOST");
    /// <summary>
    /// R_Z, SC_R_Z and SC_R_Z1 to SC_R_Z5 are separate names. Each control on a form needs its own
    /// distinct symbol, even when several controls show the same kind of value.
    /// </summary>
    internal static readonly __Symbol _r_z = new __Symbol(@"R_Z");
    /// <summary>
    /// VYUZITIE, UMIESTNENIE and POVOLVYMERA are single names. POVOLVYMERA does not start with
    /// VYMERA, so it is not a member of that family.
    /// </summary>
    internal static readonly __Symbol _vyuzitie = new __Symbol(@"VYUZITIE");
    /// <summary>
    /// UMIESTNENIE has an E after the I, which SC_UMISTNENIE lacks, so by text the two are not a
    /// plain and SC_ pair.
    /// </summary>
    internal static readonly __Symbol _umiestnenie = new __Symbol(@"UMIESTNENIE");
    internal static readonly __Symbol _povolvymera = new __Symbol(@"POVOLVYMERA");
    /// <summary>
    /// VYMERAn, SADZBAn and MA_DATn are numbered row groups that extend up to 12 in different
    /// places. VYMERA also has an unnumbered entry, SADZBA has both an unnumbered entry and
    /// SADZBA1, and MA_DAT starts at MA_DAT. Check the exact existing names before deriving one
    /// from a row number.
    /// </summary>
    internal static readonly __Symbol _ma_dat = new __Symbol(@"MA_DAT");
    /// <summary>
    /// From here rows 1 to 5 are interleaved as VYMERAn, SADZBAn and MA_DATn. Row 1 has no SADZBA1
    /// in this run, because that name was declared earlier beside SADZBA.
    /// </summary>
    internal static readonly __Symbol _vymera1 = new __Symbol(@"VYMERA1");
    internal static readonly __Symbol _ma_dat1 = new __Symbol(@"MA_DAT1");
    internal static readonly __Symbol _vymera2 = new __Symbol(@"VYMERA2");
    internal static readonly __Symbol _sadzba2 = new __Symbol(@"SADZBA2");
    internal static readonly __Symbol _ma_dat2 = new __Symbol(@"MA_DAT2");
    internal static readonly __Symbol _vymera3 = new __Symbol(@"VYMERA3");
    internal static readonly __Symbol _sadzba3 = new __Symbol(@"SADZBA3");
    internal static readonly __Symbol _ma_dat3 = new __Symbol(@"MA_DAT3");
    internal static readonly __Symbol _vymera4 = new __Symbol(@"VYMERA4");
    internal static readonly __Symbol _sadzba4 = new __Symbol(@"SADZBA4");
    internal static readonly __Symbol _ma_dat4 = new __Symbol(@"MA_DAT4");
    internal static readonly __Symbol _vymera5 = new __Symbol(@"VYMERA5");
    internal static readonly __Symbol _sadzba5 = new __Symbol(@"SADZBA5");
    internal static readonly __Symbol _ma_dat5 = new __Symbol(@"MA_DAT5");
    /// <summary>
    /// SC_R_Z is the unnumbered SC_ head. With SC_R_Z1 to SC_R_Z5 declared later, index 3 resolves
    /// to SC_R_Z3, while plain R_Z has no numbered forms here.
    /// </summary>
    internal static readonly __Symbol _sc_r_z = new __Symbol(@"SC_R_Z");
    /// <summary>
    /// SC_KTO and its later partner SC_KTO1 have no plain KTO in this class.
    /// </summary>
    internal static readonly __Symbol _sc_kto = new __Symbol(@"SC_KTO");
    /// <summary>
    /// SC_UMISTNENIE is spelled differently from UMIESTNENIE on another line. A lookup must use
    /// each spelling exactly as declared.
    /// </summary>
    internal static readonly __Symbol _sc_umistnenie = new __Symbol(@"SC_UMISTNENIE");
    /// <summary>
    /// SC_POZN is the unnumbered form beside SC_POZN1. No POZNn row beyond row 1 has an SC_ form.
    /// </summary>
    internal static readonly __Symbol _sc_pozn = new __Symbol(@"SC_POZN");
    /// <summary>
    /// By spelling, TXTULAVA matches ULAVA, not ULAVA_PERC or ULAVAPERC.
    /// </summary>
    internal static readonly __Symbol _txtulava = new __Symbol(@"TXTULAVA");
    internal static readonly __Symbol _fixedtext20 = new __Symbol(@"FIXEDTEXT20");
    /// <summary>
    /// VYMERA6 to VYMERA10 are declared as a run. VYMERA11 and VYMERA12 come later, mixed among the
    /// SADZBA and MA_DAT rows.
    /// </summary>
    internal static readonly __Symbol _vymera6 = new __Symbol(@"VYMERA6");
    internal static readonly __Symbol _vymera7 = new __Symbol(@"VYMERA7");
    internal static readonly __Symbol _vymera8 = new __Symbol(@"VYMERA8");
    internal static readonly __Symbol _vymera9 = new __Symbol(@"VYMERA9");
    internal static readonly __Symbol _vymera10 = new __Symbol(@"VYMERA10");
    /// <summary>
    /// From here SADZBA6 to SADZBA12 and MA_DAT6 to MA_DAT12 alternate in pairs. VYMERA, SADZBA and
    /// MA_DAT all reach 12, and each also has an unnumbered head.
    /// </summary>
    internal static readonly __Symbol _sadzba6 = new __Symbol(@"SADZBA6");
    internal static readonly __Symbol _ma_dat6 = new __Symbol(@"MA_DAT6");
    internal static readonly __Symbol _sadzba7 = new __Symbol(@"SADZBA7");
    internal static readonly __Symbol _ma_dat7 = new __Symbol(@"MA_DAT7");
    internal static readonly __Symbol _vymera11 = new __Symbol(@"VYMERA11");
    internal static readonly __Symbol _sadzba8 = new __Symbol(@"SADZBA8");
    internal static readonly __Symbol _ma_dat8 = new __Symbol(@"MA_DAT8");
    internal static readonly __Symbol _sadzba9 = new __Symbol(@"SADZBA9");
    internal static readonly __Symbol _ma_dat9 = new __Symbol(@"MA_DAT9");
    internal static readonly __Symbol _sadzba10 = new __Symbol(@"SADZBA10");
    internal static readonly __Symbol _ma_dat10 = new __Symbol(@"MA_DAT10");
    internal static readonly __Symbol _sadzba11 = new __Symbol(@"SADZBA11");
    internal static readonly __Symbol _ma_dat11 = new __Symbol(@"MA_DAT11");
    internal static readonly __Symbol _vymera12 = new __Symbol(@"VYMERA12");
    /// <summary>
    /// PERC sits among the row 12 names but heads its own family, whose members PERC0 to PERC10 are
    /// declared further down.
    /// </summary>
    internal static readonly __Symbol _perc = new __Symbol(@"PERC");
    internal static readonly __Symbol _sadzba12 = new __Symbol(@"SADZBA12");
    internal static readonly __Symbol _ma_dat12 = new __Symbol(@"MA_DAT12");
    /// <summary>
    /// SC_R_Z1 stands apart from SC_R_Z2 to SC_R_Z5, which follow later. With SC_R_Z that makes six
    /// SC_R_Z symbols.
    /// </summary>
    internal static readonly __Symbol _sc_r_z1 = new __Symbol(@"SC_R_Z1");
    /// <summary>
    /// BTNVYTVORSPLATKU1 is a separate symbol from BTNVYTVORSPLATKU, and dropping the 1 gives the
    /// other name.
    /// </summary>
    internal static readonly __Symbol _btnvytvorsplatku1 = new __Symbol(@"BTNVYTVORSPLATKU1");
    internal static readonly __Symbol _txtrodcis_dodv = new __Symbol(@"TXTRODCIS_DODV");
    /// <summary>
    /// SPZ stands alone and is not part of any family.
    /// </summary>
    internal static readonly __Symbol _spz = new __Symbol(@"SPZ");
    /// <summary>
    /// SPLVIEW shares only its first letters with the SPLn family and is not a member of it.
    /// </summary>
    internal static readonly __Symbol _splview = new __Symbol(@"SPLVIEW");
    /// <summary>
    /// NONE is an ordinary symbol built from the text "NONE". It is a real, non-null value, not an
    /// absent one.
    /// </summary>
    internal static readonly __Symbol _none = new __Symbol(@"NONE");
    /// <summary>
    /// BBROWSERDOKLADY starts with two B letters as written. A text with a single B is different
    /// and has no field here.
    /// </summary>
    internal static readonly __Symbol _bbrowserdoklady = new __Symbol(@"BBROWSERDOKLADY");
    internal static readonly __Symbol _sc_kto1 = new __Symbol(@"SC_KTO1");
    internal static readonly __Symbol _sc_r_z2 = new __Symbol(@"SC_R_Z2");
    internal static readonly __Symbol _sc_r_z3 = new __Symbol(@"SC_R_Z3");
    internal static readonly __Symbol _sc_r_z4 = new __Symbol(@"SC_R_Z4");
    internal static readonly __Symbol _sc_r_z5 = new __Symbol(@"SC_R_Z5");
    /// <summary>
    /// POPIS_WS and TYP_WS are the _WS names. TYP_WS has the twin TXTTYP_WS, while no TXTPOPIS_WS
    /// is declared.
    /// </summary>
    internal static readonly __Symbol _popis_ws = new __Symbol(@"POPIS_WS");
    internal static readonly __Symbol _txtid_upvs = new __Symbol(@"TXTID_UPVS");
    internal static readonly __Symbol _typ_ws = new __Symbol(@"TYP_WS");
    internal static readonly __Symbol _txtformavystupu = new __Symbol(@"TXTFORMAVYSTUPU");
    internal static readonly __Symbol _txtcaspodania = new __Symbol(@"TXTCASPODANIA");
    internal static readonly __Symbol _txtdatumpodania = new __Symbol(@"TXTDATUMPODANIA");
    /// <summary>
    /// POCETPRILOH and TXTPOCETPRILOH pair by spelling. BTNZOBRAZPRILOHY is a separate name with a
    /// PRILOHY ending.
    /// </summary>
    internal static readonly __Symbol _pocetpriloh = new __Symbol(@"POCETPRILOH");
    internal static readonly __Symbol _txtpocetpriloh = new __Symbol(@"TXTPOCETPRILOH");
    internal static readonly __Symbol _txtdatumnotifikacie = new __Symbol(@"TXTDATUMNOTIFIKACIE");
    internal static readonly __Symbol _txtdatumprevzatia = new __Symbol(@"TXTDATUMPREVZATIA");
    internal static readonly __Symbol _btnzobrazprilohy = new __Symbol(@"BTNZOBRAZPRILOHY");
    internal static readonly __Symbol _txttyp_ws = new __Symbol(@"TXTTYP_WS");
    /// <summary>
    /// GROUPUPVS does not follow the GROUPBOXn pattern, so a name built as GROUPBOX plus a number
    /// never produces it.
    /// </summary>
    internal static readonly __Symbol _groupupvs = new __Symbol(@"GROUPUPVS");
    /// <summary>
    /// PERC0 through PERC10 give eleven members, starting at zero, besides the unnumbered PERC. An
    /// index loop over this family runs 0..10, not 1..10.
    /// </summary>
    internal static readonly __Symbol _perc1 = new __Symbol(@"PERC1");
    internal static readonly __Symbol _perc2 = new __Symbol(@"PERC2");
    internal static readonly __Symbol _perc3 = new __Symbol(@"PERC3");
    internal static readonly __Symbol _perc4 = new __Symbol(@"PERC4");
    internal static readonly __Symbol _perc5 = new __Symbol(@"PERC5");
    internal static readonly __Symbol _perc6 = new __Symbol(@"PERC6");
    internal static readonly __Symbol _perc7 = new __Symbol(@"PERC7");
    internal static readonly __Symbol _perc8 = new __Symbol(@"PERC8");
    internal static readonly __Symbol _perc9 = new __Symbol(@"PERC9");
    internal static readonly __Symbol _perc10 = new __Symbol(@"PERC10");
    /// <summary>
    /// PERC0 is declared last, after PERC10, yet it belongs to the same family, because only the
    /// text decides the symbol.
    /// </summary>
    internal static readonly __Symbol _perc0 = new __Symbol(@"PERC0");
    /// <summary>
    /// W_VEREJ is another W_ name with no numbered or suffixed partner.
    /// </summary>
    internal static readonly __Symbol _w_verej = new __Symbol(@"W_VEREJ");
    /// <summary>
    /// UHRADA_BEZ_UHRADY is one symbol whose text has two underscores, and it is unrelated to the
    /// UHRADYn family.
    /// </summary>
    internal static readonly __Symbol _uhrada_bez_uhrady = new __Symbol(@"UHRADA_BEZ_UHRADY");
    /// <summary>
    /// SUMAZOST has no underscore, unlike SUM_VYM.
    /// </summary>
    internal static readonly __Symbol _sumazost = new __Symbol(@"SUMAZOST");
    /// <summary>
    /// RODCIS2 has no RODCIS or RODCIS1 beside it in this class.
    /// </summary>
    internal static readonly __Symbol _rodcis2 = new __Symbol(@"RODCIS2");
    internal static readonly __Symbol _datdor = new __Symbol(@"DATDOR");
    /// <summary>
    /// DATPRAV1 is the numbered partner of DATPRAV, and no DATPRAV2 is declared.
    /// </summary>
    internal static readonly __Symbol _datprav1 = new __Symbol(@"DATPRAV1");
    internal static readonly __Symbol _druhpredpisu = new __Symbol(@"DRUHPREDPISU");
    /// <summary>
    /// FIELD, and EXPRESSION a few lines down, are plain words used as symbol text and are handled
    /// exactly like every other entry.
    /// </summary>
    internal static readonly __Symbol _field = new __Symbol(@"FIELD");
    /// <summary>
    /// SPLn and SPLZVYSn are paired for n from 1 to 13, one more member than the twelve-member
    /// families elsewhere in this class.
    /// </summary>
    internal static readonly __Symbol _spl1 = new __Symbol(@"SPL1");
    /// <summary>
    /// SPLZVYSn follows SPLn for the same n, so n equal to 7 gives SPL7 and then SPLZVYS7. Neither
    /// family has an unnumbered entry here.
    /// </summary>
    internal static readonly __Symbol _splzvys1 = new __Symbol(@"SPLZVYS1");
    internal static readonly __Symbol _spl2 = new __Symbol(@"SPL2");
    internal static readonly __Symbol _splzvys2 = new __Symbol(@"SPLZVYS2");
    internal static readonly __Symbol _spl3 = new __Symbol(@"SPL3");
    internal static readonly __Symbol _splzvys3 = new __Symbol(@"SPLZVYS3");
    internal static readonly __Symbol _spl4 = new __Symbol(@"SPL4");
    internal static readonly __Symbol _splzvys4 = new __Symbol(@"SPLZVYS4");
    internal static readonly __Symbol _spl5 = new __Symbol(@"SPL5");
    internal static readonly __Symbol _splzvys5 = new __Symbol(@"SPLZVYS5");
    internal static readonly __Symbol _spl6 = new __Symbol(@"SPL6");
    internal static readonly __Symbol _splzvys6 = new __Symbol(@"SPLZVYS6");
    internal static readonly __Symbol _spl7 = new __Symbol(@"SPL7");
    internal static readonly __Symbol _splzvys7 = new __Symbol(@"SPLZVYS7");
    internal static readonly __Symbol _spl8 = new __Symbol(@"SPL8");
    internal static readonly __Symbol _splzvys8 = new __Symbol(@"SPLZVYS8");
    internal static readonly __Symbol _spl9 = new __Symbol(@"SPL9");
    internal static readonly __Symbol _splzvys9 = new __Symbol(@"SPLZVYS9");
    internal static readonly __Symbol _spl10 = new __Symbol(@"SPL10");
    internal static readonly __Symbol _splzvys10 = new __Symbol(@"SPLZVYS10");
    internal static readonly __Symbol _spl11 = new __Symbol(@"SPL11");
    internal static readonly __Symbol _splzvys11 = new __Symbol(@"SPLZVYS11");
    internal static readonly __Symbol _spl12 = new __Symbol(@"SPL12");
    internal static readonly __Symbol _splzvys12 = new __Symbol(@"SPLZVYS12");
    internal static readonly __Symbol _spl13 = new __Symbol(@"SPL13");
    /// <summary>
    /// SPLZVYS13 ends this paired run, so index 14 has no field in either family.
    /// </summary>
    internal static readonly __Symbol _splzvys13 = new __Symbol(@"SPLZVYS13");
    /// <summary>
    /// DAN and DANZVYSOK stand apart from the _DAN names above, and DAN with no prefix is its own
    /// symbol.
    /// </summary>
    internal static readonly __Symbol _dan = new __Symbol(@"DAN");
    internal static readonly __Symbol _danzvysok = new __Symbol(@"DANZVYSOK");
    internal static readonly __Symbol _expression = new __Symbol(@"EXPRESSION");
    /// <summary>
    /// W_JASLE has a DS-suffixed partner, W_JASLEDS, later, and the two are separate symbols.
    /// </summary>
    internal static readonly __Symbol _w_jasle = new __Symbol(@"W_JASLE");
    /// <summary>
    /// CELKOMn runs from 2 to 12 here, while CELKOM and CELKOM1 are declared separately on other
    /// lines. Together they cover the unnumbered name and 1 to 12.
    /// </summary>
    internal static readonly __Symbol _celkom10 = new __Symbol(@"CELKOM10");
    /// <summary>
    /// CELKOM10 to CELKOM12 come before CELKOM2 to CELKOM9, the same text order used by the DATSPL
    /// and DATUM families.
    /// </summary>
    internal static readonly __Symbol _celkom11 = new __Symbol(@"CELKOM11");
    internal static readonly __Symbol _celkom12 = new __Symbol(@"CELKOM12");
    internal static readonly __Symbol _celkom2 = new __Symbol(@"CELKOM2");
    internal static readonly __Symbol _celkom3 = new __Symbol(@"CELKOM3");
    internal static readonly __Symbol _celkom4 = new __Symbol(@"CELKOM4");
    internal static readonly __Symbol _celkom5 = new __Symbol(@"CELKOM5");
    internal static readonly __Symbol _celkom6 = new __Symbol(@"CELKOM6");
    internal static readonly __Symbol _celkom7 = new __Symbol(@"CELKOM7");
    internal static readonly __Symbol _celkom8 = new __Symbol(@"CELKOM8");
    internal static readonly __Symbol _celkom9 = new __Symbol(@"CELKOM9");
    /// <summary>
    /// D_MENO, D_MESTO, D_PRIEZVISKO, D_PSC, D_RC and D_ULICA are six D_ names in text order, with
    /// no numbered forms and no SC_ or TXT twins here.
    /// </summary>
    internal static readonly __Symbol _d_meno = new __Symbol(@"D_MENO");
    internal static readonly __Symbol _d_mesto = new __Symbol(@"D_MESTO");
    internal static readonly __Symbol _d_priezvisko = new __Symbol(@"D_PRIEZVISKO");
    internal static readonly __Symbol _d_psc = new __Symbol(@"D_PSC");
    internal static readonly __Symbol _d_rc = new __Symbol(@"D_RC");
    internal static readonly __Symbol _d_ulica = new __Symbol(@"D_ULICA");
    /// <summary>
    /// POCDNI1 to POCDNI12 are paired with POCDNI13 to POCDNI24 in the same rows as PAUSALn and
    /// STRAVAn. For row n the second day count is POCDNI(n+12); for example, row 3 uses POCDNI3 and
    /// POCDNI15.
    /// </summary>
    internal static readonly __Symbol _pausal1 = new __Symbol(@"PAUSAL1");
    /// <summary>
    /// Row 1 uses PAUSAL1, POCDNI1, POCDNI13 and STRAVA1, and POCDNI1 is declared earlier beside
    /// POCDNI. From row 2 the block lists POCDNIn, PAUSALn, POCDNI(n+12) and STRAVAn.
    /// </summary>
    internal static readonly __Symbol _pocdni13 = new __Symbol(@"POCDNI13");
    internal static readonly __Symbol _strava1 = new __Symbol(@"STRAVA1");
    internal static readonly __Symbol _pocdni2 = new __Symbol(@"POCDNI2");
    internal static readonly __Symbol _pausal2 = new __Symbol(@"PAUSAL2");
    internal static readonly __Symbol _pocdni14 = new __Symbol(@"POCDNI14");
    internal static readonly __Symbol _strava2 = new __Symbol(@"STRAVA2");
    /// <summary>
    /// TXTMESIAC1 and TXTMESIAC2 are declared together after row 2, and TXTMESIAC3 to TXTMESIAC6
    /// each follow their own row.
    /// </summary>
    internal static readonly __Symbol _txtmesiac1 = new __Symbol(@"TXTMESIAC1");
    internal static readonly __Symbol _txtmesiac2 = new __Symbol(@"TXTMESIAC2");
    internal static readonly __Symbol _pocdni3 = new __Symbol(@"POCDNI3");
    internal static readonly __Symbol _pausal3 = new __Symbol(@"PAUSAL3");
    internal static readonly __Symbol _pocdni15 = new __Symbol(@"POCDNI15");
    internal static readonly __Symbol _strava3 = new __Symbol(@"STRAVA3");
    internal static readonly __Symbol _txtmesiac3 = new __Symbol(@"TXTMESIAC3");
    internal static readonly __Symbol _pocdni4 = new __Symbol(@"POCDNI4");
    internal static readonly __Symbol _pausal4 = new __Symbol(@"PAUSAL4");
    internal static readonly __Symbol _pocdni16 = new __Symbol(@"POCDNI16");
    internal static readonly __Symbol _strava4 = new __Symbol(@"STRAVA4");
    internal static readonly __Symbol _txtmesiac4 = new __Symbol(@"TXTMESIAC4");
    internal static readonly __Symbol _pocdni5 = new __Symbol(@"POCDNI5");
    internal static readonly __Symbol _pausal5 = new __Symbol(@"PAUSAL5");
    internal static readonly __Symbol _pocdni17 = new __Symbol(@"POCDNI17");
    internal static readonly __Symbol _strava5 = new __Symbol(@"STRAVA5");
    internal static readonly __Symbol _txtmesiac5 = new __Symbol(@"TXTMESIAC5");
    internal static readonly __Symbol _pocdni6 = new __Symbol(@"POCDNI6");
    internal static readonly __Symbol _pausal6 = new __Symbol(@"PAUSAL6");
    internal static readonly __Symbol _pocdni18 = new __Symbol(@"POCDNI18");
    internal static readonly __Symbol _strava6 = new __Symbol(@"STRAVA6");
    internal static readonly __Symbol _txtmesiac6 = new __Symbol(@"TXTMESIAC6");
    /// <summary>
    /// From row 7 on, no TXTMESIAC name follows a row. Rows 7 to 12 list only POCDNIn, PAUSALn,
    /// POCDNI(n+12) and STRAVAn.
    /// </summary>
    internal static readonly __Symbol _pocdni7 = new __Symbol(@"POCDNI7");
    internal static readonly __Symbol _pausal7 = new __Symbol(@"PAUSAL7");
    internal static readonly __Symbol _pocdni19 = new __Symbol(@"POCDNI19");
    internal static readonly __Symbol _strava7 = new __Symbol(@"STRAVA7");
    internal static readonly __Symbol _pocdni8 = new __Symbol(@"POCDNI8");
    internal static readonly __Symbol _pausal8 = new __Symbol(@"PAUSAL8");
    internal static readonly __Symbol _pocdni20 = new __Symbol(@"POCDNI20");
    internal static readonly __Symbol _strava8 = new __Symbol(@"STRAVA8");
    internal static readonly __Symbol _pocdni9 = new __Symbol(@"POCDNI9");
    internal static readonly __Symbol _pausal9 = new __Symbol(@"PAUSAL9");
    internal static readonly __Symbol _pocdni21 = new __Symbol(@"POCDNI21");
    internal static readonly __Symbol _strava9 = new __Symbol(@"STRAVA9");
    internal static readonly __Symbol _pocdni10 = new __Symbol(@"POCDNI10");
    internal static readonly __Symbol _pausal10 = new __Symbol(@"PAUSAL10");
    internal static readonly __Symbol _pocdni22 = new __Symbol(@"POCDNI22");
    internal static readonly __Symbol _strava10 = new __Symbol(@"STRAVA10");
    internal static readonly __Symbol _pocdni11 = new __Symbol(@"POCDNI11");
    internal static readonly __Symbol _pausal11 = new __Symbol(@"PAUSAL11");
    internal static readonly __Symbol _pocdni23 = new __Symbol(@"POCDNI23");
    internal static readonly __Symbol _strava11 = new __Symbol(@"STRAVA11");
    internal static readonly __Symbol _pocdni12 = new __Symbol(@"POCDNI12");
    internal static readonly __Symbol _pausal12 = new __Symbol(@"PAUSAL12");
    internal static readonly __Symbol _pocdni24 = new __Symbol(@"POCDNI24");
    /// <summary>
    /// Row 12 ends the pairing at POCDNI24, the highest POCDNI number, so POCDNI25 has no field.
    /// </summary>
    internal static readonly __Symbol _strava12 = new __Symbol(@"STRAVA12");
    /// <summary>
    /// TXTMESIAC7 to TXTMESIAC12 are grouped after row 12. With them, TXTMESIAC covers 1 to 12 plus
    /// the unnumbered TXTMESIAC declared earlier.
    /// </summary>
    internal static readonly __Symbol _txtmesiac7 = new __Symbol(@"TXTMESIAC7");
    internal static readonly __Symbol _txtmesiac8 = new __Symbol(@"TXTMESIAC8");
    internal static readonly __Symbol _txtmesiac9 = new __Symbol(@"TXTMESIAC9");
    internal static readonly __Symbol _txtmesiac10 = new __Symbol(@"TXTMESIAC10");
    internal static readonly __Symbol _txtmesiac11 = new __Symbol(@"TXTMESIAC11");
    internal static readonly __Symbol _txtmesiac12 = new __Symbol(@"TXTMESIAC12");
    /// <summary>
    /// UHRADYn and SALDOn each run from 1 to 12 and are declared out of numeric order. The order of
    /// declaration has no effect on lookups.
    /// </summary>
    internal static readonly __Symbol _uhrady4 = new __Symbol(@"UHRADY4");
    /// <summary>
    /// UHRADY4 comes first, then 1 to 3 and 5 to 12, so each of the twelve numbers appears once. No
    /// unnumbered UHRADY field is declared.
    /// </summary>
    internal static readonly __Symbol _uhrady1 = new __Symbol(@"UHRADY1");
    internal static readonly __Symbol _uhrady2 = new __Symbol(@"UHRADY2");
    internal static readonly __Symbol _uhrady3 = new __Symbol(@"UHRADY3");
    internal static readonly __Symbol _uhrady5 = new __Symbol(@"UHRADY5");
    internal static readonly __Symbol _uhrady6 = new __Symbol(@"UHRADY6");
    internal static readonly __Symbol _uhrady7 = new __Symbol(@"UHRADY7");
    internal static readonly __Symbol _uhrady8 = new __Symbol(@"UHRADY8");
    internal static readonly __Symbol _uhrady9 = new __Symbol(@"UHRADY9");
    internal static readonly __Symbol _uhrady10 = new __Symbol(@"UHRADY10");
    internal static readonly __Symbol _uhrady11 = new __Symbol(@"UHRADY11");
    internal static readonly __Symbol _uhrady12 = new __Symbol(@"UHRADY12");
    /// <summary>
    /// SALDO runs from 10 down to 1, then 11 and 12, so all twelve are present. There is no
    /// unnumbered SALDO here.
    /// </summary>
    internal static readonly __Symbol _saldo10 = new __Symbol(@"SALDO10");
    internal static readonly __Symbol _saldo9 = new __Symbol(@"SALDO9");
    internal static readonly __Symbol _saldo8 = new __Symbol(@"SALDO8");
    internal static readonly __Symbol _saldo7 = new __Symbol(@"SALDO7");
    internal static readonly __Symbol _saldo6 = new __Symbol(@"SALDO6");
    internal static readonly __Symbol _saldo5 = new __Symbol(@"SALDO5");
    internal static readonly __Symbol _saldo4 = new __Symbol(@"SALDO4");
    internal static readonly __Symbol _saldo3 = new __Symbol(@"SALDO3");
    internal static readonly __Symbol _saldo2 = new __Symbol(@"SALDO2");
    internal static readonly __Symbol _saldo1 = new __Symbol(@"SALDO1");
    internal static readonly __Symbol _saldo11 = new __Symbol(@"SALDO11");
    internal static readonly __Symbol _saldo12 = new __Symbol(@"SALDO12");
    internal static readonly __Symbol _w_opatrujds = new __Symbol(@"W_OPATRUJDS");
    /// <summary>
    /// CMBTYPZMLUVY and TXTOD are single names, and TXTOD has no OD field as a partner in this
    /// class.
    /// </summary>
    internal static readonly __Symbol _cmbtypzmluvy = new __Symbol(@"CMBTYPZMLUVY");
    internal static readonly __Symbol _txtod = new __Symbol(@"TXTOD");
    /// <summary>
    /// CHKNADOBA through CHKROZHODNUTIE are unnumbered CHK names and are not part of the day-name
    /// families.
    /// </summary>
    internal static readonly __Symbol _chknadoba = new __Symbol(@"CHKNADOBA");
    internal static readonly __Symbol _chksubjekt = new __Symbol(@"CHKSUBJEKT");
    internal static readonly __Symbol _chksubjektnehnutelnost = new __Symbol(@"CHKSUBJEKTNEHNUTELNOST");
    internal static readonly __Symbol _chkporovnaj = new __Symbol(@"CHKPOROVNAJ");
    /// <summary>
    /// The seven CHKBLOKUJ names each carry their subject in the text. A new one needs a new field,
    /// not a suffix on an existing symbol.
    /// </summary>
    internal static readonly __Symbol _chkblokujidnehnutelnost = new __Symbol(@"CHKBLOKUJIDNEHNUTELNOST");
    internal static readonly __Symbol _chkblokujidnadoba = new __Symbol(@"CHKBLOKUJIDNADOBA");
    internal static readonly __Symbol _chkblokujpredpis = new __Symbol(@"CHKBLOKUJPREDPIS");
    internal static readonly __Symbol _chkblokujsplatky = new __Symbol(@"CHKBLOKUJSPLATKY");
    internal static readonly __Symbol _chkblokujnedopl = new __Symbol(@"CHKBLOKUJNEDOPL");
    internal static readonly __Symbol _chkblokujdovpredpis = new __Symbol(@"CHKBLOKUJDOVPREDPIS");
    internal static readonly __Symbol _chkblokujpokutu = new __Symbol(@"CHKBLOKUJPOKUTU");
    internal static readonly __Symbol _chknehnutelnost = new __Symbol(@"CHKNEHNUTELNOST");
    internal static readonly __Symbol _chkrozhodnutie = new __Symbol(@"CHKROZHODNUTIE");
    internal static readonly __Symbol _dialogesona = new __Symbol(@"DIALOGESONA");
    /// <summary>
    /// SC_NAZOV2 to SC_NAZOV9 continue the SC_NAZOV and SC_NAZOV1 entries declared earlier. All ten
    /// names are distinct symbols.
    /// </summary>
    internal static readonly __Symbol _sc_nazov2 = new __Symbol(@"SC_NAZOV2");
    internal static readonly __Symbol _sc_nazov3 = new __Symbol(@"SC_NAZOV3");
    internal static readonly __Symbol _sc_nazov4 = new __Symbol(@"SC_NAZOV4");
    internal static readonly __Symbol _sc_nazov5 = new __Symbol(@"SC_NAZOV5");
    internal static readonly __Symbol _sc_nazov6 = new __Symbol(@"SC_NAZOV6");
    internal static readonly __Symbol _sc_nazov7 = new __Symbol(@"SC_NAZOV7");
    internal static readonly __Symbol _sc_nazov8 = new __Symbol(@"SC_NAZOV8");
    internal static readonly __Symbol _sc_nazov9 = new __Symbol(@"SC_NAZOV9");
    /// <summary>
    /// W_JASLEDS matches W_JASLE by spelling, just as W_OPATRUJDS matches W_OPATRUJ.
    /// </summary>
    internal static readonly __Symbol _w_jasleds = new __Symbol(@"W_JASLEDS");
    /// <summary>
    /// CIS_OP keeps the CIS_ underscore, like CIS_ROZH.
    /// </summary>
    internal static readonly __Symbol _cis_op = new __Symbol(@"CIS_OP");
    /// <summary>
    /// COMBOPOPIS has no number and is separate from COMBOBOX1 and CMBTYPZMLUVY.
    /// </summary>
    internal static readonly __Symbol _combopopis = new __Symbol(@"COMBOPOPIS");
    internal static readonly __Symbol _cspisu = new __Symbol(@"CSPISU");
    /// <summary>
    /// DIETA and CHKDIETA are two symbols, because the CHK prefix makes a different text. CHKSTRAZ
    /// beside them follows the same rule.
    /// </summary>
    internal static readonly __Symbol _dieta = new __Symbol(@"DIETA");
    /// <summary>
    /// EVC_ZAZNAM_D and EVC1 share no rule in this class, and both are plain symbols.
    /// </summary>
    internal static readonly __Symbol _evc_zaznam_d = new __Symbol(@"EVC_ZAZNAM_D");
    internal static readonly __Symbol _chkdieta = new __Symbol(@"CHKDIETA");
    internal static readonly __Symbol _chkstraz = new __Symbol(@"CHKSTRAZ");
    /// <summary>
    /// FIXEDTEXT17 and FIXEDTEXT14 fill the last two numbers missing from the range, so FIXEDTEXT6
    /// to FIXEDTEXT51 is complete once these are counted.
    /// </summary>
    internal static readonly __Symbol _fixedtext17 = new __Symbol(@"FIXEDTEXT17");
    internal static readonly __Symbol _fixedtext14 = new __Symbol(@"FIXEDTEXT14");
    /// <summary>
    /// ULAVAPERC has no underscore, unlike ULAVA_PERC. Merging them into one field would change
    /// which name every lookup of either one uses.
    /// </summary>
    internal static readonly __Symbol _ulavaperc = new __Symbol(@"ULAVAPERC");
    internal static readonly __Symbol _vydal = new __Symbol(@"VYDAL");
    /// <summary>
    /// W_RYBARSKY133 is the tenth and last W_ name, and its digits are part of the name.
    /// </summary>
    internal static readonly __Symbol _w_rybarsky133 = new __Symbol(@"W_RYBARSKY133");
}
