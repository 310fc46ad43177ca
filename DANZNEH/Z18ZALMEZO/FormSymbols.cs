/// <summary>
/// Holds one shared symbol per screen control or database column name, so screens and fields look
/// up controls and columns by these names. Each symbol is built once, when the class is first used,
/// and is then shared read-only. The text in quotes is what a lookup matches, so editing it breaks
/// the lookup while renaming the C# field does not. Each text appears only once in this table, so
/// adding a second field with the same text would make two entries for one name.
/// </summary>
internal static partial class FormSymbols
{
	/// <summary>
	/// The view names BROWSEVIEW and FORMVIEW sit beside the control names because view lookups go
	/// through this table too.
	/// </summary>
	internal static readonly XSharp.__Symbol _browseView = new XSharp.__Symbol("BROWSEVIEW");
	/// <summary>
	/// Every initializer in this class runs inside one type initializer, in the order written. If
	/// any of these constructor calls threw, the runtime would raise TypeInitializationException on
	/// first access. Every later access to any field here would then fail the same way, not just
	/// access to the failing one.
	/// </summary>
	internal static readonly XSharp.__Symbol _formView = new XSharp.__Symbol("FORMVIEW");
	/// <summary>
	/// Calling code compiles against the field name, so renaming _ciskon means updating each
	/// reference or the build fails. Only the text CISKON is compared at run time.
	/// </summary>
	internal static readonly XSharp.__Symbol _ciskon = new XSharp.__Symbol("CISKON");
	internal static readonly XSharp.__Symbol _datvyst = new XSharp.__Symbol("DATVYST");
	/// <summary>
	/// Field names keep the underscores of the name they stand for (EP_DAN becomes EpDan) while the
	/// quoted text keeps the underscore; never change the text to match the field name.
	/// </summary>
	internal static readonly XSharp.__Symbol EpDan = new XSharp.__Symbol("EP_DAN");
	/// <summary>
	/// ESPOLU has a separate TXT partner, TXTESPOLU in _txtespolu. The two are independent entries,
	/// so changing one text leaves the other as it was.
	/// </summary>
	internal static readonly XSharp.__Symbol _espolu = new XSharp.__Symbol("ESPOLU");
	/// <summary>
	/// EUHRP_DAN differs from UHRP_DAN in UhrpDan only by the leading E. The whole text is
	/// compared, so picking the wrong field of the pair gives the other name.
	/// </summary>
	internal static readonly XSharp.__Symbol EuhrpDan = new XSharp.__Symbol("EUHRP_DAN");
	internal static readonly XSharp.__Symbol _prevadzka = new XSharp.__Symbol("PREVADZKA");
	/// <summary>
	/// Four related texts exist: RODCIS1 here, RODCIS in _rodcis, SC_RODCIS in _sc_rodcis and
	/// SC_RODCIS1 in _sc_rodcis1. The fields _rodcis1 and _sc_rodcis1 differ only by sc_, so check
	/// the quoted text before using either.
	/// </summary>
	internal static readonly XSharp.__Symbol _rodcis1 = new XSharp.__Symbol("RODCIS1");
	/// <summary>
	/// Searching the code for P_DAN finds only this declaration, because callers refer to PDan.
	/// Search for the field name to find where the name is used.
	/// </summary>
	internal static readonly XSharp.__Symbol PDan = new XSharp.__Symbol("P_DAN");
	/// <summary>
	/// POZN, SC_POZN in ScPozn and POZNAMKA in Poznamka are three entries with distinct texts. Each
	/// is reached only through its own field.
	/// </summary>
	internal static readonly XSharp.__Symbol Pozn = new XSharp.__Symbol("POZN");
	/// <summary>
	/// SC_RODCIS and SC_RODCIS1 are separate names; the trailing digit is part of the name, not a
	/// version, so both must stay.
	/// </summary>
	internal static readonly XSharp.__Symbol _sc_rodcis = new XSharp.__Symbol("SC_RODCIS");
	/// <summary>
	/// SC_NAZOV1 is declared here, apart from SC_NAZOV in ScNazov and the run SC_NAZOV2 to
	/// SC_NAZOV11. The unnumbered SC_NAZOV is a name of its own, so the group holds eleven numbered
	/// names plus that one, twelve in all.
	/// </summary>
	internal static readonly XSharp.__Symbol ScNazov1 = new XSharp.__Symbol("SC_NAZOV1");
	/// <summary>
	/// SC_OD and SC_OD1 in ScOd1 differ only by the final digit. Both also differ from OD1 to OD6,
	/// which have no SC_ prefix.
	/// </summary>
	internal static readonly XSharp.__Symbol ScOd = new XSharp.__Symbol("SC_OD");
	internal static readonly XSharp.__Symbol ScPozn = new XSharp.__Symbol("SC_POZN");
	/// <summary>
	/// RODCIS is the unnumbered member of the four-text group described at _rodcis1, and it is a
	/// different entry from RODCIS1.
	/// </summary>
	internal static readonly XSharp.__Symbol _rodcis = new XSharp.__Symbol("RODCIS");
	/// <summary>
	/// PRIEZVISKO here, and PRIEZV and PRIEZV1 in Priezv and Priezv1, are three separate texts.
	/// Each is reached only through its own field.
	/// </summary>
	internal static readonly XSharp.__Symbol _priezvisko = new XSharp.__Symbol("PRIEZVISKO");
	internal static readonly XSharp.__Symbol Ks = new XSharp.__Symbol("KS");
	/// <summary>
	/// GROUPBOX and FIXEDTEXT names are numbered in whatever order they appear on the screens, not
	/// in sequence, and some numbers never occur. Do not renumber them to close the gaps.
	/// </summary>
	internal static readonly XSharp.__Symbol _groupbox1 = new XSharp.__Symbol("GROUPBOX1");
	/// <summary>
	/// Before adding a FIXEDTEXT field, search the whole table for its text. FIXEDTEXT39, for
	/// example, sits among the SC_NAZOV fields far below, so a number missing from nearby fields
	/// may already be taken. A second field with that number would give two entries for one name.
	/// </summary>
	internal static readonly XSharp.__Symbol _fixedtext14 = new XSharp.__Symbol("FIXEDTEXT14");
	/// <summary>
	/// PRAV and PREV_PRAV in _prev_prav are two separate entries whose texts merely share an
	/// ending.
	/// </summary>
	internal static readonly XSharp.__Symbol _prav = new XSharp.__Symbol("PRAV");
	internal static readonly XSharp.__Symbol _fixedtext19 = new XSharp.__Symbol("FIXEDTEXT19");
	/// <summary>
	/// The unnumbered SC_EKONOM is a third name beside SC_EKONOM1 and SC_EKONOM2 further down. The
	/// set therefore has three entries, and none of them stands in for another.
	/// </summary>
	internal static readonly XSharp.__Symbol _sc_ekonom = new XSharp.__Symbol("SC_EKONOM");
	/// <summary>
	/// UHRP_DAN, EUHRP_DAN, EP_DAN, P_DAN and ZVYSP_DAN all end in _DAN. The PascalCase fields
	/// UhrpDan, EuhrpDan, EpDan, PDan and ZvyspDan drop that underscore, so the text cannot be
	/// rebuilt from the field name by changing case alone.
	/// </summary>
	internal static readonly XSharp.__Symbol UhrpDan = new XSharp.__Symbol("UHRP_DAN");
	internal static readonly XSharp.__Symbol _pokuty = new XSharp.__Symbol("POKUTY");
	/// <summary>
	/// SPOLU and ESPOLU in _espolu differ only by the leading E and are kept as separate entries.
	/// </summary>
	internal static readonly XSharp.__Symbol _spolu = new XSharp.__Symbol("SPOLU");
	/// <summary>
	/// SC_SALDO here and SC_SALDO1 in _sc_saldo1 sit far apart. Their place in the table has no
	/// effect, but both texts are distinct names.
	/// </summary>
	internal static readonly XSharp.__Symbol _sc_saldo = new XSharp.__Symbol("SC_SALDO");
	internal static readonly XSharp.__Symbol _fixedtext24 = new XSharp.__Symbol("FIXEDTEXT24");
	/// <summary>
	/// ZVYSPOK and ZVYSP_DAN share the stem ZVYSP, yet only the second has an underscore. UHRPOK in
	/// Uhrpok and UHRP_DAN follow the same split, so copy a text from an existing entry rather than
	/// build it from the stem.
	/// </summary>
	internal static readonly XSharp.__Symbol Zvyspok = new XSharp.__Symbol("ZVYSPOK");
	internal static readonly XSharp.__Symbol ZvyspDan = new XSharp.__Symbol("ZVYSP_DAN");
	internal static readonly XSharp.__Symbol Uhrpok = new XSharp.__Symbol("UHRPOK");
	internal static readonly XSharp.__Symbol _groupbox5 = new XSharp.__Symbol("GROUPBOX5");
	/// <summary>
	/// Button texts start with BTN whether the field is written BtnNahlad or _btnstorno. The two
	/// field styles are mixed throughout, and the choice has no effect on the match.
	/// </summary>
	internal static readonly XSharp.__Symbol BtnNahlad = new XSharp.__Symbol("BTNNAHLAD");
	internal static readonly XSharp.__Symbol _sc_ekonom1 = new XSharp.__Symbol("SC_EKONOM1");
	internal static readonly XSharp.__Symbol _groupbox6 = new XSharp.__Symbol("GROUPBOX6");
	internal static readonly XSharp.__Symbol _sc_ekonom2 = new XSharp.__Symbol("SC_EKONOM2");
	/// <summary>
	/// Three TXT entries mirror base names: TXTESPOLU for ESPOLU, TXTEUHRP_DAN for EUHRP_DAN and
	/// TXTEP_DAN for EP_DAN. Renaming a base text does not rename its TXT partner, so a change to
	/// one has to be repeated by hand if the pair should stay in step.
	/// </summary>
	internal static readonly XSharp.__Symbol _txtespolu = new XSharp.__Symbol("TXTESPOLU");
	internal static readonly XSharp.__Symbol TxtEuhrpDan = new XSharp.__Symbol("TXTEUHRP_DAN");
	/// <summary>
	/// _txtep_dan keeps the underscores in its field name while TxtEuhrpDan beside it drops them.
	/// Both styles compile the same, and only the quoted text matters for matching.
	/// </summary>
	internal static readonly XSharp.__Symbol _txtep_dan = new XSharp.__Symbol("TXTEP_DAN");
	/// <summary>
	/// W_OVZDUSIE, W_ODPADY, W_ZMLUVY and W_PRIESTUPKY share the W_ prefix and are kept next to the
	/// controls that belong with them.
	/// </summary>
	internal static readonly XSharp.__Symbol WOvzdusie = new XSharp.__Symbol("W_OVZDUSIE");
	/// <summary>
	/// Several texts start with POCET: POCET, POCETA, POCETB and POCETVIET, plus TXTPOCET,
	/// TXTPOCETA and TXTPOCETB. Each is a whole name of its own.
	/// </summary>
	internal static readonly XSharp.__Symbol _pocetviet = new XSharp.__Symbol("POCETVIET");
	internal static readonly XSharp.__Symbol _pobyt = new XSharp.__Symbol("POBYT");
	internal static readonly XSharp.__Symbol _meno = new XSharp.__Symbol("MENO");
	/// <summary>
	/// TRV_ULICA, TRV_CISLO_SUP, TRV_CISLO_BYTU and TRV_CISLO_OR share the TRV_ prefix. Each field
	/// name is its text in lower case with a leading underscore, for example TRV_CISLO_SUP becomes
	/// _trv_cislo_sup.
	/// </summary>
	internal static readonly XSharp.__Symbol _trv_ulica = new XSharp.__Symbol("TRV_ULICA");
	internal static readonly XSharp.__Symbol _trv_cislo_sup = new XSharp.__Symbol("TRV_CISLO_SUP");
	internal static readonly XSharp.__Symbol _trv_cislo_bytu = new XSharp.__Symbol("TRV_CISLO_BYTU");
	internal static readonly XSharp.__Symbol _trv_cislo_or = new XSharp.__Symbol("TRV_CISLO_OR");
	/// <summary>
	/// DATUM_NAR, DATNAR, DATNAR1 and FIXEDTEXTDATNAR are four different texts. DATUM_NAR has an
	/// underscore that DATNAR lacks, so the two are not interchangeable.
	/// </summary>
	internal static readonly XSharp.__Symbol _datum_nar = new XSharp.__Symbol("DATUM_NAR");
	/// <summary>
	/// IDZOZNAM and ZOZNAMVIEW in ZoznamView share the ZOZNAM part but are separate entries.
	/// </summary>
	internal static readonly XSharp.__Symbol Idzoznam = new XSharp.__Symbol("IDZOZNAM");
	internal static readonly XSharp.__Symbol Priezv = new XSharp.__Symbol("PRIEZV");
	internal static readonly XSharp.__Symbol Rc = new XSharp.__Symbol("RC");
	internal static readonly XSharp.__Symbol _datnar = new XSharp.__Symbol("DATNAR");
	internal static readonly XSharp.__Symbol Poznamka = new XSharp.__Symbol("POZNAMKA");
	/// <summary>
	/// TMST here and TMSTUPRAV in _tmstuprav are two entries, so the longer name needs its own
	/// field.
	/// </summary>
	internal static readonly XSharp.__Symbol Tmst = new XSharp.__Symbol("TMST");
	internal static readonly XSharp.__Symbol _datnar1 = new XSharp.__Symbol("DATNAR1");
	/// <summary>
	/// DATSTORNO and BTNSTORNO in _btnstorno share the STORNO ending but are separate entries.
	/// </summary>
	internal static readonly XSharp.__Symbol _datstorno = new XSharp.__Symbol("DATSTORNO");
	/// <summary>
	/// DO1 here and DO2 to DO6 further down form one numbered set. Any new member must follow the
	/// same pattern of text.
	/// </summary>
	internal static readonly XSharp.__Symbol Do1 = new XSharp.__Symbol("DO1");
	/// <summary>
	/// DRUHNADOBY, DRUH, CIS_DRUH and POPIS_DRUH all contain DRUH. Each is its own entry and is
	/// reached only through its own field.
	/// </summary>
	internal static readonly XSharp.__Symbol Druhnadoby = new XSharp.__Symbol("DRUHNADOBY");
	internal static readonly XSharp.__Symbol _frekvencia = new XSharp.__Symbol("FREKVENCIA");
	/// <summary>
	/// TYP_ODPAD has no trailing Y while W_ODPADY has one, so the texts differ in more than the W_
	/// prefix.
	/// </summary>
	internal static readonly XSharp.__Symbol _typ_odpad = new XSharp.__Symbol("TYP_ODPAD");
	/// <summary>
	/// SC_NAZOV has no digit and is distinct from SC_NAZOV1 declared earlier. To reach SC_NAZOV1,
	/// use ScNazov1, not this field.
	/// </summary>
	internal static readonly XSharp.__Symbol ScNazov = new XSharp.__Symbol("SC_NAZOV");
	internal static readonly XSharp.__Symbol ScOd1 = new XSharp.__Symbol("SC_OD1");
	/// <summary>
	/// POCET is the unnumbered base of the POCET group listed at _pocetviet, and TXTPOCET in
	/// _txtpocet is a separate entry.
	/// </summary>
	internal static readonly XSharp.__Symbol _pocet = new XSharp.__Symbol("POCET");
	internal static readonly XSharp.__Symbol _poclitrov = new XSharp.__Symbol("POCLITROV");
	internal static readonly XSharp.__Symbol Pocvyvoz = new XSharp.__Symbol("POCVYVOZ");
	/// <summary>
	/// LOZKOKAP and TXTLOZKO in Txtlozko both contain LOZKO, but they are unrelated entries as far
	/// as matching goes.
	/// </summary>
	internal static readonly XSharp.__Symbol Lozkokap = new XSharp.__Symbol("LOZKOKAP");
	internal static readonly XSharp.__Symbol _lokalita = new XSharp.__Symbol("LOKALITA");
	/// <summary>
	/// OD1 starts the numbered set that continues with OD2 to OD6, each paired with VYMERA, SADZBA
	/// and SUM of the same number. Keep the sets complete; a missing member would fail only on the
	/// screen that asks for it.
	/// </summary>
	internal static readonly XSharp.__Symbol Od1 = new XSharp.__Symbol("OD1");
	internal static readonly XSharp.__Symbol Pocdni = new XSharp.__Symbol("POCDNI");
	internal static readonly XSharp.__Symbol _supis = new XSharp.__Symbol("SUPIS");
	/// <summary>
	/// POCNADOB, POPLNADOBA, CHKNADOBA and CHKBLOKUJIDNADOBA all contain NADOB. Only POCNADOB lacks
	/// the final A, so copy the text exactly.
	/// </summary>
	internal static readonly XSharp.__Symbol _pocnadob = new XSharp.__Symbol("POCNADOB");
	internal static readonly XSharp.__Symbol _separuje = new XSharp.__Symbol("SEPARUJE");
	internal static readonly XSharp.__Symbol _vlastna = new XSharp.__Symbol("VLASTNA");
	internal static readonly XSharp.__Symbol _umiest = new XSharp.__Symbol("UMIEST");
	/// <summary>
	/// POPLNADOBA, POPLATOK and POVPOPL share the letters POPL but are three distinct entries, and
	/// TXT_POPLATOK in _txt_poplatok is a fourth.
	/// </summary>
	internal static readonly XSharp.__Symbol _poplnadoba = new XSharp.__Symbol("POPLNADOBA");
	internal static readonly XSharp.__Symbol _poplatok = new XSharp.__Symbol("POPLATOK");
	internal static readonly XSharp.__Symbol _povpopl = new XSharp.__Symbol("POVPOPL");
	internal static readonly XSharp.__Symbol _ulava = new XSharp.__Symbol("ULAVA");
	internal static readonly XSharp.__Symbol _btnstorno = new XSharp.__Symbol("BTNSTORNO");
	internal static readonly XSharp.__Symbol Korekcia = new XSharp.__Symbol("KOREKCIA");
	/// <summary>
	/// SADZBA here stands alone, and the numbered run from SADZBA1 has six members. That makes
	/// seven SADZBA entries in total.
	/// </summary>
	internal static readonly XSharp.__Symbol Sadzba = new XSharp.__Symbol("SADZBA");
	/// <summary>
	/// TXTPOCETA goes with POCETA in _poceta. Its field _txtpoceta uses the underscore style, while
	/// TxtPocetb, its POCETB counterpart, uses PascalCase.
	/// </summary>
	internal static readonly XSharp.__Symbol _txtpoceta = new XSharp.__Symbol("TXTPOCETA");
	/// <summary>
	/// SADZBA1 belongs to the numbered set that runs on to SADZBA6, while SADZBA alone is a
	/// separate name.
	/// </summary>
	internal static readonly XSharp.__Symbol Sadzba1 = new XSharp.__Symbol("SADZBA1");
	internal static readonly XSharp.__Symbol _pocetb = new XSharp.__Symbol("POCETB");
	/// <summary>
	/// ULICA, ULICAP, TRV_ULICA, ZPULICA and ZPULICA1 all contain ULICA. They are five separate
	/// entries, each matched by its whole text.
	/// </summary>
	internal static readonly XSharp.__Symbol _ulica = new XSharp.__Symbol("ULICA");
	internal static readonly XSharp.__Symbol _poceta = new XSharp.__Symbol("POCETA");
	internal static readonly XSharp.__Symbol _fixedtext10 = new XSharp.__Symbol("FIXEDTEXT10");
	/// <summary>
	/// SC_RODCIS1 completes the four-text RODCIS group. Its field _sc_rodcis1 and _rodcis1 differ
	/// only by sc_, so an easy slip picks the wrong one.
	/// </summary>
	internal static readonly XSharp.__Symbol _sc_rodcis1 = new XSharp.__Symbol("SC_RODCIS1");
	internal static readonly XSharp.__Symbol _txtpocet = new XSharp.__Symbol("TXTPOCET");
	internal static readonly XSharp.__Symbol _obdobie = new XSharp.__Symbol("OBDOBIE");
	internal static readonly XSharp.__Symbol _fixedtext18 = new XSharp.__Symbol("FIXEDTEXT18");
	internal static readonly XSharp.__Symbol _fixedtext20 = new XSharp.__Symbol("FIXEDTEXT20");
	internal static readonly XSharp.__Symbol _groupbox4 = new XSharp.__Symbol("GROUPBOX4");
	internal static readonly XSharp.__Symbol _fixedtext21 = new XSharp.__Symbol("FIXEDTEXT21");
	internal static readonly XSharp.__Symbol _fixedtext22 = new XSharp.__Symbol("FIXEDTEXT22");
	internal static readonly XSharp.__Symbol TxtPocetb = new XSharp.__Symbol("TXTPOCETB");
	internal static readonly XSharp.__Symbol _fixedtext25 = new XSharp.__Symbol("FIXEDTEXT25");
	internal static readonly XSharp.__Symbol _fixedtext27 = new XSharp.__Symbol("FIXEDTEXT27");
	internal static readonly XSharp.__Symbol Txtlozko = new XSharp.__Symbol("TXTLOZKO");
	internal static readonly XSharp.__Symbol _postarom = new XSharp.__Symbol("POSTAROM");
	internal static readonly XSharp.__Symbol _fixedtext26 = new XSharp.__Symbol("FIXEDTEXT26");
	internal static readonly XSharp.__Symbol _fixedtext29 = new XSharp.__Symbol("FIXEDTEXT29");
	internal static readonly XSharp.__Symbol _fixedtext30 = new XSharp.__Symbol("FIXEDTEXT30");
	internal static readonly XSharp.__Symbol _fixedtext31 = new XSharp.__Symbol("FIXEDTEXT31");
	internal static readonly XSharp.__Symbol _fixedtext32 = new XSharp.__Symbol("FIXEDTEXT32");
	internal static readonly XSharp.__Symbol _fixedtext33 = new XSharp.__Symbol("FIXEDTEXT33");
	internal static readonly XSharp.__Symbol _fixedtext34 = new XSharp.__Symbol("FIXEDTEXT34");
	internal static readonly XSharp.__Symbol _sc_saldo1 = new XSharp.__Symbol("SC_SALDO1");
	internal static readonly XSharp.__Symbol _fixedtext13 = new XSharp.__Symbol("FIXEDTEXT13");
	internal static readonly XSharp.__Symbol _fixedtext23 = new XSharp.__Symbol("FIXEDTEXT23");
	/// <summary>
	/// BTNVYTVORSPLATKU1 carries a digit even though no entry without the digit appears here; the
	/// text must stay exactly as written.
	/// </summary>
	internal static readonly XSharp.__Symbol BtnVytvorsplatku1 = new XSharp.__Symbol("BTNVYTVORSPLATKU1");
	/// <summary>
	/// PRIEZV1 and MENO1 in _meno1 sit beside PRIEZV and MENO. Each numbered text is a separate
	/// entry from its unnumbered one.
	/// </summary>
	internal static readonly XSharp.__Symbol Priezv1 = new XSharp.__Symbol("PRIEZV1");
	internal static readonly XSharp.__Symbol _meno1 = new XSharp.__Symbol("MENO1");
	internal static readonly XSharp.__Symbol _btnpridat = new XSharp.__Symbol("BTNPRIDAT");
	/// <summary>
	/// ZOZNAMVIEW ends in VIEW like BROWSEVIEW and FORMVIEW, yet it is declared among buttons. Its
	/// place in the table has no effect on lookup.
	/// </summary>
	internal static readonly XSharp.__Symbol ZoznamView = new XSharp.__Symbol("ZOZNAMVIEW");
	internal static readonly XSharp.__Symbol BtnNuluj = new XSharp.__Symbol("BTNNULUJ");
	internal static readonly XSharp.__Symbol _btnupravit = new XSharp.__Symbol("BTNUPRAVIT");
	/// <summary>
	/// BTNVYMAZAT here and BTNVYMAZ in BtnVymaz are two different texts, so each needs its own
	/// field.
	/// </summary>
	internal static readonly XSharp.__Symbol BtnVymazat = new XSharp.__Symbol("BTNVYMAZAT");
	internal static readonly XSharp.__Symbol BtnOk = new XSharp.__Symbol("BTNOK");
	internal static readonly XSharp.__Symbol _btnopustit = new XSharp.__Symbol("BTNOPUSTIT");
	/// <summary>
	/// FIXEDTEXTPRIEZV, FIXEDTEXTMENO and FIXEDTEXTDATNAR end in letters instead of a number. They
	/// are whole names, separate from PRIEZV, MENO and DATNAR and from the numbered FIXEDTEXT
	/// names.
	/// </summary>
	internal static readonly XSharp.__Symbol _fixedtextpriezv = new XSharp.__Symbol("FIXEDTEXTPRIEZV");
	internal static readonly XSharp.__Symbol _fixedtextmeno = new XSharp.__Symbol("FIXEDTEXTMENO");
	internal static readonly XSharp.__Symbol _fixedtextdatnar = new XSharp.__Symbol("FIXEDTEXTDATNAR");
	/// <summary>
	/// TXTRC is a text of its own, separate from RC in Rc.
	/// </summary>
	internal static readonly XSharp.__Symbol TxtRc = new XSharp.__Symbol("TXTRC");
	internal static readonly XSharp.__Symbol _btnfilter = new XSharp.__Symbol("BTNFILTER");
	internal static readonly XSharp.__Symbol _tmstuprav = new XSharp.__Symbol("TMSTUPRAV");
	/// <summary>
	/// TXTPOZNAMKA is a separate entry from POZNAMKA, one of the three POZN texts noted at Pozn.
	/// </summary>
	internal static readonly XSharp.__Symbol TxtPoznamka = new XSharp.__Symbol("TXTPOZNAMKA");
	internal static readonly XSharp.__Symbol BtnAktualizuj = new XSharp.__Symbol("BTNAKTUALIZUJ");
	internal static readonly XSharp.__Symbol _fixedtext28 = new XSharp.__Symbol("FIXEDTEXT28");
	internal static readonly XSharp.__Symbol _fixedtext35 = new XSharp.__Symbol("FIXEDTEXT35");
	internal static readonly XSharp.__Symbol _fixedtext36 = new XSharp.__Symbol("FIXEDTEXT36");
	internal static readonly XSharp.__Symbol _fixedtext37 = new XSharp.__Symbol("FIXEDTEXT37");
	/// <summary>
	/// _w_odpady keeps the underscore of W_ODPADY in its field name, as _w_priestupky does, while
	/// WOvzdusie and WZmluvy drop it. All four texts keep the underscore.
	/// </summary>
	internal static readonly XSharp.__Symbol _w_odpady = new XSharp.__Symbol("W_ODPADY");
	/// <summary>
	/// POPIS, POPIS_DRUH, TXT_POPIS and BTNPOPIS are four separate texts. POPIS_DRUH puts POPIS
	/// first and the others put it last.
	/// </summary>
	internal static readonly XSharp.__Symbol _popis = new XSharp.__Symbol("POPIS");
	internal static readonly XSharp.__Symbol Druh = new XSharp.__Symbol("DRUH");
	internal static readonly XSharp.__Symbol _dodatok = new XSharp.__Symbol("DODATOK");
	internal static readonly XSharp.__Symbol _podpis = new XSharp.__Symbol("PODPIS");
	internal static readonly XSharp.__Symbol _termin = new XSharp.__Symbol("TERMIN");
	internal static readonly XSharp.__Symbol Obsah = new XSharp.__Symbol("OBSAH");
	internal static readonly XSharp.__Symbol _parcela = new XSharp.__Symbol("PARCELA");
	/// <summary>
	/// SUMA is not a member of the SUM1 to SUM6 run, since it has a letter where they have a digit.
	/// SEKSUMA in _seksuma is a further separate text.
	/// </summary>
	internal static readonly XSharp.__Symbol _suma = new XSharp.__Symbol("SUMA");
	internal static readonly XSharp.__Symbol _dodatky = new XSharp.__Symbol("DODATKY");
	internal static readonly XSharp.__Symbol _celk_cena = new XSharp.__Symbol("CELK_CENA");
	internal static readonly XSharp.__Symbol CisDruh = new XSharp.__Symbol("CIS_DRUH");
	/// <summary>
	/// DAT_PODPIS has an underscore after DAT, unlike DATVYST, DATNAR or DATSTORNO. PODPIS alone is
	/// a separate entry.
	/// </summary>
	internal static readonly XSharp.__Symbol _dat_podpis = new XSharp.__Symbol("DAT_PODPIS");
	/// <summary>
	/// DO2 to DO6 follow one after another. With DO1 the run has six names, the same count as each
	/// of the OD, VYMERA, SADZBA and SUM runs.
	/// </summary>
	internal static readonly XSharp.__Symbol Do2 = new XSharp.__Symbol("DO2");
	internal static readonly XSharp.__Symbol Do3 = new XSharp.__Symbol("DO3");
	internal static readonly XSharp.__Symbol Do4 = new XSharp.__Symbol("DO4");
	internal static readonly XSharp.__Symbol Do5 = new XSharp.__Symbol("DO5");
	internal static readonly XSharp.__Symbol Do6 = new XSharp.__Symbol("DO6");
	/// <summary>
	/// EVC, EVC1 in Evc1 and POV_EVC in PovEvc are three texts. POV_EVC keeps the underscore that
	/// its field name PovEvc drops.
	/// </summary>
	internal static readonly XSharp.__Symbol Evc = new XSharp.__Symbol("EVC");
	internal static readonly XSharp.__Symbol _popis_druh = new XSharp.__Symbol("POPIS_DRUH");
	internal static readonly XSharp.__Symbol _oddelenie = new XSharp.__Symbol("ODDELENIE");
	internal static readonly XSharp.__Symbol PovEvc = new XSharp.__Symbol("POV_EVC");
	internal static readonly XSharp.__Symbol _pov_ucel = new XSharp.__Symbol("POV_UCEL");
	internal static readonly XSharp.__Symbol _predmet = new XSharp.__Symbol("PREDMET");
	internal static readonly XSharp.__Symbol _parccislo = new XSharp.__Symbol("PARCCISLO");
	internal static readonly XSharp.__Symbol _prev_prav = new XSharp.__Symbol("PREV_PRAV");
	/// <summary>
	/// PLATNOD and PLATNDO differ only in the order of their last two letters, OD against DO. A
	/// slip that swaps them would make this field match the other name and leave two entries for
	/// one text.
	/// </summary>
	internal static readonly XSharp.__Symbol _platnod = new XSharp.__Symbol("PLATNOD");
	internal static readonly XSharp.__Symbol _platndo = new XSharp.__Symbol("PLATNDO");
	/// <summary>
	/// VYMERA has no digit and is separate from VYMERA1 to VYMERA6. Counted with them, there are
	/// seven VYMERA texts.
	/// </summary>
	internal static readonly XSharp.__Symbol _vymera = new XSharp.__Symbol("VYMERA");
	/// <summary>
	/// PERC2 is declared before PERC1. The order has no effect, and each field matches only its own
	/// text.
	/// </summary>
	internal static readonly XSharp.__Symbol _perc2 = new XSharp.__Symbol("PERC2");
	internal static readonly XSharp.__Symbol _perc1 = new XSharp.__Symbol("PERC1");
	internal static readonly XSharp.__Symbol Platzml = new XSharp.__Symbol("PLATZML");
	/// <summary>
	/// POV_DAT, POV_EVC and POV_UCEL share the POV_ prefix. Two fields drop the underscore (PovDat,
	/// PovEvc) and one keeps it (_pov_ucel).
	/// </summary>
	internal static readonly XSharp.__Symbol PovDat = new XSharp.__Symbol("POV_DAT");
	/// <summary>
	/// The ZP entries form two parallel sets over four stems. ZPICO1, ZPNAZOV1, ZPULICA1 and
	/// ZPMESTO1 are here, and the same four without the digit follow just below, eight entries in
	/// all. Comparing the sets shows at once if one side lacks a stem.
	/// </summary>
	internal static readonly XSharp.__Symbol _zpico1 = new XSharp.__Symbol("ZPICO1");
	internal static readonly XSharp.__Symbol Zpnazov1 = new XSharp.__Symbol("ZPNAZOV1");
	internal static readonly XSharp.__Symbol _zpulica1 = new XSharp.__Symbol("ZPULICA1");
	internal static readonly XSharp.__Symbol _zpmesto1 = new XSharp.__Symbol("ZPMESTO1");
	internal static readonly XSharp.__Symbol _zpico = new XSharp.__Symbol("ZPICO");
	internal static readonly XSharp.__Symbol Zpnazov = new XSharp.__Symbol("ZPNAZOV");
	internal static readonly XSharp.__Symbol _zpulica = new XSharp.__Symbol("ZPULICA");
	internal static readonly XSharp.__Symbol _zpmesto = new XSharp.__Symbol("ZPMESTO");
	/// <summary>
	/// GROUPBOX numbers from here run out of order (13, 16, 17, 18, 9, 10, 14, 11, 12), and
	/// GROUPBOX2 and GROUPBOX3 appear later among the UL fields. Search the whole table before
	/// adding one.
	/// </summary>
	internal static readonly XSharp.__Symbol _groupbox13 = new XSharp.__Symbol("GROUPBOX13");
	internal static readonly XSharp.__Symbol _fixedtext38 = new XSharp.__Symbol("FIXEDTEXT38");
	internal static readonly XSharp.__Symbol _groupbox16 = new XSharp.__Symbol("GROUPBOX16");
	internal static readonly XSharp.__Symbol _fixedtext15 = new XSharp.__Symbol("FIXEDTEXT15");
	internal static readonly XSharp.__Symbol _fixedtext16 = new XSharp.__Symbol("FIXEDTEXT16");
	internal static readonly XSharp.__Symbol _groupbox17 = new XSharp.__Symbol("GROUPBOX17");
	internal static readonly XSharp.__Symbol _groupbox18 = new XSharp.__Symbol("GROUPBOX18");
	internal static readonly XSharp.__Symbol _fixedtext40 = new XSharp.__Symbol("FIXEDTEXT40");
	internal static readonly XSharp.__Symbol _fixedtext41 = new XSharp.__Symbol("FIXEDTEXT41");
	internal static readonly XSharp.__Symbol _fixedtext42 = new XSharp.__Symbol("FIXEDTEXT42");
	internal static readonly XSharp.__Symbol _fixedtext43 = new XSharp.__Symbol("FIXEDTEXT43");
	internal static readonly XSharp.__Symbol _groupbox9 = new XSharp.__Symbol("GROUPBOX9");
	internal static readonly XSharp.__Symbol _fixedtext49 = new XSharp.__Symbol("FIXEDTEXT49");
	internal static readonly XSharp.__Symbol _groupbox10 = new XSharp.__Symbol("GROUPBOX10");
	internal static readonly XSharp.__Symbol _fixedtext47 = new XSharp.__Symbol("FIXEDTEXT47");
	internal static readonly XSharp.__Symbol _fixedtext48 = new XSharp.__Symbol("FIXEDTEXT48");
	internal static readonly XSharp.__Symbol _fixedtext50 = new XSharp.__Symbol("FIXEDTEXT50");
	/// <summary>
	/// BTNULOZ and ULOZIL in _ulozil both contain ULOZ but are separate entries.
	/// </summary>
	internal static readonly XSharp.__Symbol BtnUloz = new XSharp.__Symbol("BTNULOZ");
	internal static readonly XSharp.__Symbol _groupbox14 = new XSharp.__Symbol("GROUPBOX14");
	internal static readonly XSharp.__Symbol BtnVymaz = new XSharp.__Symbol("BTNVYMAZ");
	internal static readonly XSharp.__Symbol _fixedtext51 = new XSharp.__Symbol("FIXEDTEXT51");
	internal static readonly XSharp.__Symbol _groupbox11 = new XSharp.__Symbol("GROUPBOX11");
	internal static readonly XSharp.__Symbol _fixedtext52 = new XSharp.__Symbol("FIXEDTEXT52");
	internal static readonly XSharp.__Symbol _groupbox12 = new XSharp.__Symbol("GROUPBOX12");
	/// <summary>
	/// SUM1 stands apart from OD1, VYMERA1 and SADZBA1, which are declared earlier in the table.
	/// Moving it would not change any lookup, since the lookup goes by text and not by place.
	/// </summary>
	internal static readonly XSharp.__Symbol _sum1 = new XSharp.__Symbol("SUM1");
	internal static readonly XSharp.__Symbol _fixedtext44 = new XSharp.__Symbol("FIXEDTEXT44");
	internal static readonly XSharp.__Symbol _fixedtext45 = new XSharp.__Symbol("FIXEDTEXT45");
	internal static readonly XSharp.__Symbol _fixedtext46 = new XSharp.__Symbol("FIXEDTEXT46");
	/// <summary>
	/// VYMERA1 belongs with OD1, SADZBA1 and SUM1 as the first set of four. The sets from 2 to 6
	/// follow right after in fixed groups.
	/// </summary>
	internal static readonly XSharp.__Symbol _vymera1 = new XSharp.__Symbol("VYMERA1");
	internal static readonly XSharp.__Symbol _fixedtext53 = new XSharp.__Symbol("FIXEDTEXT53");
	internal static readonly XSharp.__Symbol _fixedtext54 = new XSharp.__Symbol("FIXEDTEXT54");
	/// <summary>
	/// From here on each number from 2 to 6 brings one OD, VYMERA, SADZBA and SUM of the same
	/// number, so all four must change together.
	/// </summary>
	internal static readonly XSharp.__Symbol Od2 = new XSharp.__Symbol("OD2");
	/// <summary>
	/// Each numbered set adds four texts, so six sets give 24 entries. A seventh set would need
	/// four new fields following the same pattern.
	/// </summary>
	internal static readonly XSharp.__Symbol _vymera2 = new XSharp.__Symbol("VYMERA2");
	internal static readonly XSharp.__Symbol Sadzba2 = new XSharp.__Symbol("SADZBA2");
	/// <summary>
	/// SUM2 uses the underscore-style field _sum2, while its partners Od2 and Sadzba2 are
	/// PascalCase. The mixed styles run through all six sets and do not affect matching.
	/// </summary>
	internal static readonly XSharp.__Symbol _sum2 = new XSharp.__Symbol("SUM2");
	internal static readonly XSharp.__Symbol Od3 = new XSharp.__Symbol("OD3");
	internal static readonly XSharp.__Symbol _vymera3 = new XSharp.__Symbol("VYMERA3");
	internal static readonly XSharp.__Symbol Sadzba3 = new XSharp.__Symbol("SADZBA3");
	internal static readonly XSharp.__Symbol _sum3 = new XSharp.__Symbol("SUM3");
	internal static readonly XSharp.__Symbol Od4 = new XSharp.__Symbol("OD4");
	internal static readonly XSharp.__Symbol _vymera4 = new XSharp.__Symbol("VYMERA4");
	internal static readonly XSharp.__Symbol Sadzba4 = new XSharp.__Symbol("SADZBA4");
	internal static readonly XSharp.__Symbol _sum4 = new XSharp.__Symbol("SUM4");
	internal static readonly XSharp.__Symbol Od5 = new XSharp.__Symbol("OD5");
	internal static readonly XSharp.__Symbol _vymera5 = new XSharp.__Symbol("VYMERA5");
	internal static readonly XSharp.__Symbol Sadzba5 = new XSharp.__Symbol("SADZBA5");
	internal static readonly XSharp.__Symbol _sum5 = new XSharp.__Symbol("SUM5");
	internal static readonly XSharp.__Symbol Od6 = new XSharp.__Symbol("OD6");
	internal static readonly XSharp.__Symbol _vymera6 = new XSharp.__Symbol("VYMERA6");
	internal static readonly XSharp.__Symbol Sadzba6 = new XSharp.__Symbol("SADZBA6");
	internal static readonly XSharp.__Symbol _sum6 = new XSharp.__Symbol("SUM6");
	/// <summary>
	/// W_ZMLUVY comes after the numbered sets it goes with.
	/// </summary>
	internal static readonly XSharp.__Symbol WZmluvy = new XSharp.__Symbol("W_ZMLUVY");
	internal static readonly XSharp.__Symbol _selectint = new XSharp.__Symbol("SELECTINT");
	internal static readonly XSharp.__Symbol Davka = new XSharp.__Symbol("DAVKA");
	internal static readonly XSharp.__Symbol Cas = new XSharp.__Symbol("CAS");
	/// <summary>
	/// CISPREDV and CISPREDV1 in _cispredv1 are separate names. CHKSPREDV in _chkspredv is a third,
	/// unrelated text.
	/// </summary>
	internal static readonly XSharp.__Symbol _cispredv = new XSharp.__Symbol("CISPREDV");
	internal static readonly XSharp.__Symbol _cispredv1 = new XSharp.__Symbol("CISPREDV1");
	internal static readonly XSharp.__Symbol _cisziad = new XSharp.__Symbol("CISZIAD");
	internal static readonly XSharp.__Symbol _datexek = new XSharp.__Symbol("DATEXEK");
	internal static readonly XSharp.__Symbol _datprej = new XSharp.__Symbol("DATPREJ");
	internal static readonly XSharp.__Symbol _datpriest = new XSharp.__Symbol("DATPRIEST");
	internal static readonly XSharp.__Symbol _datziad = new XSharp.__Symbol("DATZIAD");
	internal static readonly XSharp.__Symbol _doktot = new XSharp.__Symbol("DOKTOT");
	internal static readonly XSharp.__Symbol Evc1 = new XSharp.__Symbol("EVC1");
	/// <summary>
	/// CHKBEZ, CHKINE, CHKMIESTO and CHKSPREDV sit here, apart from the CHK group lower down.
	/// Grouping by place has no effect on matching.
	/// </summary>
	internal static readonly XSharp.__Symbol Chkbez = new XSharp.__Symbol("CHKBEZ");
	internal static readonly XSharp.__Symbol _chkine = new XSharp.__Symbol("CHKINE");
	internal static readonly XSharp.__Symbol _chkmiesto = new XSharp.__Symbol("CHKMIESTO");
	internal static readonly XSharp.__Symbol _chkspredv = new XSharp.__Symbol("CHKSPREDV");
	/// <summary>
	/// TYPDOKTOT and DOKTOT in _doktot are two entries, each reached only through its own field.
	/// </summary>
	internal static readonly XSharp.__Symbol _typdoktot = new XSharp.__Symbol("TYPDOKTOT");
	internal static readonly XSharp.__Symbol _spis = new XSharp.__Symbol("SPIS");
	internal static readonly XSharp.__Symbol _miesto = new XSharp.__Symbol("MIESTO");
	internal static readonly XSharp.__Symbol _ulicap = new XSharp.__Symbol("ULICAP");
	/// <summary>
	/// ZAKON and BTNZAKON in BtnZakon are separate texts, as are ORGAN and BTNORGAN and SIDLO and
	/// BTNSIDLO further down. Each BTN entry is independent of its base.
	/// </summary>
	internal static readonly XSharp.__Symbol _zakon = new XSharp.__Symbol("ZAKON");
	internal static readonly XSharp.__Symbol _vybavenie = new XSharp.__Symbol("VYBAVENIE");
	internal static readonly XSharp.__Symbol _sankcia = new XSharp.__Symbol("SANKCIA");
	internal static readonly XSharp.__Symbol _opatrenie = new XSharp.__Symbol("OPATRENIE");
	internal static readonly XSharp.__Symbol _trovy = new XSharp.__Symbol("TROVY");
	internal static readonly XSharp.__Symbol Spz = new XSharp.__Symbol("SPZ");
	internal static readonly XSharp.__Symbol Vozidlo = new XSharp.__Symbol("VOZIDLO");
	/// <summary>
	/// VYSTAVIL and VYSTAVIL1 in _vystavil1 are two entries that differ only by the trailing digit.
	/// </summary>
	internal static readonly XSharp.__Symbol _vystavil = new XSharp.__Symbol("VYSTAVIL");
	internal static readonly XSharp.__Symbol _vystavil1 = new XSharp.__Symbol("VYSTAVIL1");
	internal static readonly XSharp.__Symbol TxtCislo = new XSharp.__Symbol("TXTCISLO");
	internal static readonly XSharp.__Symbol _ulozil = new XSharp.__Symbol("ULOZIL");
	/// <summary>
	/// The UL numbers skip some values (9, 11, 12, 13); only the names in this table exist.
	/// </summary>
	internal static readonly XSharp.__Symbol Ul9 = new XSharp.__Symbol("UL9");
	internal static readonly XSharp.__Symbol Ul11 = new XSharp.__Symbol("UL11");
	/// <summary>
	/// GROUPBOX2 and GROUPBOX3 sit between UL entries. Their place in the table has no effect on
	/// lookup.
	/// </summary>
	internal static readonly XSharp.__Symbol _groupbox2 = new XSharp.__Symbol("GROUPBOX2");
	internal static readonly XSharp.__Symbol _groupbox3 = new XSharp.__Symbol("GROUPBOX3");
	internal static readonly XSharp.__Symbol Ul12 = new XSharp.__Symbol("UL12");
	/// <summary>
	/// SC_NAZOV2 to SC_NAZOV11 are declared out of numeric order. Order has no effect; only the
	/// text decides the match.
	/// </summary>
	internal static readonly XSharp.__Symbol ScNazov2 = new XSharp.__Symbol("SC_NAZOV2");
	internal static readonly XSharp.__Symbol ScNazov3 = new XSharp.__Symbol("SC_NAZOV3");
	internal static readonly XSharp.__Symbol _fixedtext39 = new XSharp.__Symbol("FIXEDTEXT39");
	internal static readonly XSharp.__Symbol ScNazov4 = new XSharp.__Symbol("SC_NAZOV4");
	internal static readonly XSharp.__Symbol ScNazov5 = new XSharp.__Symbol("SC_NAZOV5");
	/// <summary>
	/// SEKSUMA and SEKVS share SEK, and SEKSUMA also ends like SUMA in _suma. All three texts are
	/// separate.
	/// </summary>
	internal static readonly XSharp.__Symbol _seksuma = new XSharp.__Symbol("SEKSUMA");
	internal static readonly XSharp.__Symbol Sekvs = new XSharp.__Symbol("SEKVS");
	internal static readonly XSharp.__Symbol _sprava = new XSharp.__Symbol("SPRAVA");
	internal static readonly XSharp.__Symbol _groupbox7 = new XSharp.__Symbol("GROUPBOX7");
	internal static readonly XSharp.__Symbol ScNazov6 = new XSharp.__Symbol("SC_NAZOV6");
	/// <summary>
	/// SC_NAZOV8 comes before SC_NAZOV7, which is declared after SC_NAZOV10. To check that the run
	/// from 2 to 11 is complete, count the texts rather than read down the table.
	/// </summary>
	internal static readonly XSharp.__Symbol ScNazov8 = new XSharp.__Symbol("SC_NAZOV8");
	internal static readonly XSharp.__Symbol _groupbox8 = new XSharp.__Symbol("GROUPBOX8");
	internal static readonly XSharp.__Symbol ScNazov9 = new XSharp.__Symbol("SC_NAZOV9");
	internal static readonly XSharp.__Symbol ScNazov10 = new XSharp.__Symbol("SC_NAZOV10");
	internal static readonly XSharp.__Symbol ScNazov7 = new XSharp.__Symbol("SC_NAZOV7");
	internal static readonly XSharp.__Symbol ScNazov11 = new XSharp.__Symbol("SC_NAZOV11");
	internal static readonly XSharp.__Symbol BtnZakon = new XSharp.__Symbol("BTNZAKON");
	internal static readonly XSharp.__Symbol _btnpopis = new XSharp.__Symbol("BTNPOPIS");
	/// <summary>
	/// LOGIN and LOGIN1 in _login1 are separate entries that differ only by the trailing digit.
	/// </summary>
	internal static readonly XSharp.__Symbol _login = new XSharp.__Symbol("LOGIN");
	internal static readonly XSharp.__Symbol Ul13 = new XSharp.__Symbol("UL13");
	internal static readonly XSharp.__Symbol _login1 = new XSharp.__Symbol("LOGIN1");
	internal static readonly XSharp.__Symbol _organ = new XSharp.__Symbol("ORGAN");
	internal static readonly XSharp.__Symbol _btnorgan = new XSharp.__Symbol("BTNORGAN");
	internal static readonly XSharp.__Symbol _sidlo = new XSharp.__Symbol("SIDLO");
	internal static readonly XSharp.__Symbol _btnsidlo = new XSharp.__Symbol("BTNSIDLO");
	/// <summary>
	/// TXTSPIS sits beside SPIS in _spis but is its own entry. It is also separate from SUPIS in
	/// _supis, which has an extra U.
	/// </summary>
	internal static readonly XSharp.__Symbol _txtspis = new XSharp.__Symbol("TXTSPIS");
	internal static readonly XSharp.__Symbol _w_priestupky = new XSharp.__Symbol("W_PRIESTUPKY");
	/// <summary>
	/// TXT_POPIS and TXT_POPLATOK put an underscore after TXT, while TXTESPOLU, TXTPOCET and the
	/// others do not. Copy the text exactly, since TXTPOPIS would be a different name.
	/// </summary>
	internal static readonly XSharp.__Symbol _txt_popis = new XSharp.__Symbol("TXT_POPIS");
	internal static readonly XSharp.__Symbol _txt_poplatok = new XSharp.__Symbol("TXT_POPLATOK");
	/// <summary>
	/// CISELNIKDLG, CISELNIKLIST and CISELNIKPNL share a stem but are three separate names.
	/// </summary>
	internal static readonly XSharp.__Symbol Ciselnikdlg = new XSharp.__Symbol("CISELNIKDLG");
	internal static readonly XSharp.__Symbol _ciselniklist = new XSharp.__Symbol("CISELNIKLIST");
	internal static readonly XSharp.__Symbol Ciselnikpnl = new XSharp.__Symbol("CISELNIKPNL");
	/// <summary>
	/// DATUMDO has no underscore while DATUM_NAR has one, so the two do not share a DATUM_ form.
	/// </summary>
	internal static readonly XSharp.__Symbol _datumdo = new XSharp.__Symbol("DATUMDO");
	/// <summary>
	/// CMBTYPZMLUVY contains ZMLUVY like W_ZMLUVY but is a separate entry.
	/// </summary>
	internal static readonly XSharp.__Symbol CmbTypZmluvy = new XSharp.__Symbol("CMBTYPZMLUVY");
	/// <summary>
	/// TXTOD is separate from OD1 to OD6, SC_OD and SC_OD1, and it carries no digit.
	/// </summary>
	internal static readonly XSharp.__Symbol _txtod = new XSharp.__Symbol("TXTOD");
	internal static readonly XSharp.__Symbol BtnNavrat = new XSharp.__Symbol("BTNNAVRAT");
	/// <summary>
	/// The CHK names from here on are looked up one by one; keep each text the same as the name it
	/// stands for.
	/// </summary>
	internal static readonly XSharp.__Symbol _chknadoba = new XSharp.__Symbol("CHKNADOBA");
	/// <summary>
	/// CHKSUBJEKT is the start of CHKSUBJEKTNEHNUTELNOST, but both are whole names and each is a
	/// full entry of its own.
	/// </summary>
	internal static readonly XSharp.__Symbol Chksubjekt = new XSharp.__Symbol("CHKSUBJEKT");
	internal static readonly XSharp.__Symbol Chksubjektnehnutelnost = new XSharp.__Symbol("CHKSUBJEKTNEHNUTELNOST");
	internal static readonly XSharp.__Symbol Chkporovnaj = new XSharp.__Symbol("CHKPOROVNAJ");
	/// <summary>
	/// CHKBLOKUJIDNEHNUTELNOST and CHKBLOKUJIDNADOBA put ID after CHKBLOKUJ, while the five other
	/// CHKBLOKUJ texts do not. The seven CHKBLOKUJ names differ in more than their endings.
	/// </summary>
	internal static readonly XSharp.__Symbol Chkblokujidnehnutelnost = new XSharp.__Symbol("CHKBLOKUJIDNEHNUTELNOST");
	internal static readonly XSharp.__Symbol Chkblokujidnadoba = new XSharp.__Symbol("CHKBLOKUJIDNADOBA");
	/// <summary>
	/// CHKBLOKUJPREDPIS and CHKBLOKUJDOVPREDPIS both end in PREDPIS, and the second has DOV
	/// inserted, so they are separate names.
	/// </summary>
	internal static readonly XSharp.__Symbol _chkblokujpredpis = new XSharp.__Symbol("CHKBLOKUJPREDPIS");
	internal static readonly XSharp.__Symbol _chkblokujsplatky = new XSharp.__Symbol("CHKBLOKUJSPLATKY");
	internal static readonly XSharp.__Symbol _chkblokujnedopl = new XSharp.__Symbol("CHKBLOKUJNEDOPL");
	internal static readonly XSharp.__Symbol _chkblokujdovpredpis = new XSharp.__Symbol("CHKBLOKUJDOVPREDPIS");
	/// <summary>
	/// CHKBLOKUJPOKUTU ends in POKUTU, a different text from POKUTY in _pokuty.
	/// </summary>
	internal static readonly XSharp.__Symbol Chkblokujpokutu = new XSharp.__Symbol("CHKBLOKUJPOKUTU");
	/// <summary>
	/// CHKNEHNUTELNOST stands alone here and also appears inside CHKSUBJEKTNEHNUTELNOST and
	/// CHKBLOKUJIDNEHNUTELNOST. These are three separate entries.
	/// </summary>
	internal static readonly XSharp.__Symbol _chknehnutelnost = new XSharp.__Symbol("CHKNEHNUTELNOST");
	internal static readonly XSharp.__Symbol Chkrozhodnutie = new XSharp.__Symbol("CHKROZHODNUTIE");
	/// <summary>
	/// DIALOGESONA is matched by this exact text; the mixed case of the field name has no effect on
	/// the lookup.
	/// </summary>
	internal static readonly XSharp.__Symbol _dialogTelverel = new XSharp.__Symbol("DIALOGESONA");
}
