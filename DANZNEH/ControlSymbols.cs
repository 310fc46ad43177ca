/*
 * Holds one static readonly __Symbol per field, control or window name, each built from a fixed
 * upper-case string, so window code can pass a prebuilt symbol instead of a literal name. A
 * window's data property hands one of these symbols to FIELDGET or FIELDPUT, and the symbol's
 * string picks the column that is read or written. For example, W_Hroby's datumdo property passes
 * _datumdo, so it reaches the field DATUMDO. The class is partial, and the entries here are
 * readonly and never reassigned. Every field shown is named after its string, lower-cased, with a
 * leading underscore: _btn_podrobnakontrola holds BTN_PODROBNAKONTROLA.
 */
using XSharp;

/// <summary>
/// Interned symbols for control and field names, created once per process so lookups don't build a
/// new symbol on every call.
/// </summary>
internal static partial class ControlSymbols
{
	/// <summary>
	/// Each value is the upper-case name that a control or field is found by; renaming a control
	/// means changing its string here too.
	/// </summary>
	internal static readonly __Symbol _chkpriamy = new __Symbol("CHKPRIAMY");
	/// <summary>
	/// BTNOK and the GROUPBOX2, GROUPBOX3 and GROUPBOX7 entries below match W_Hroby's oCCbtnOK,
	/// oDCGroupBox2, oDCGroupBox3 and oDCGroupBox7 fields once the oCC or oDC prefix is dropped and
	/// the rest is upper-cased.
	/// </summary>
	internal static readonly __Symbol _btnok = new __Symbol("BTNOK");
	internal static readonly __Symbol _btnnavrat = new __Symbol("BTNNAVRAT");
	internal static readonly __Symbol _groupbox2 = new __Symbol("GROUPBOX2");
	/// <summary>
	/// CPREPENABLE and CPREPDISABLE are two distinct symbols rather than one name with a flag, so a
	/// lookup by one never reaches the name held by the other.
	/// </summary>
	internal static readonly __Symbol _cprepenable = new __Symbol("CPREPENABLE");
	internal static readonly __Symbol _cprepdisable = new __Symbol("CPREPDISABLE");
	internal static readonly __Symbol _groupbox3 = new __Symbol("GROUPBOX3");
	internal static readonly __Symbol _chktyp1 = new __Symbol("CHKTYP1");
	internal static readonly __Symbol _chktyp2 = new __Symbol("CHKTYP2");
	/// <summary>
	/// NASTAVE_SKRATKA keeps its inner underscore, and the string has to match the target name in
	/// spelling, underscore included.
	/// </summary>
	internal static readonly __Symbol _nastave_skratka = new __Symbol("NASTAVE_SKRATKA");
	internal static readonly __Symbol _nuluje_skratka = new __Symbol("NULUJE_SKRATKA");
	internal static readonly __Symbol _genrpt = new __Symbol("GENRPT");
	internal static readonly __Symbol _groupbox7 = new __Symbol("GROUPBOX7");
	internal static readonly __Symbol _ckopiaenable = new __Symbol("CKOPIAENABLE");
	internal static readonly __Symbol _ckopiadisable = new __Symbol("CKOPIADISABLE");
	internal static readonly __Symbol _createpomtables = new __Symbol("CREATEPOMTABLES");
	internal static readonly __Symbol _btnprikazvs = new __Symbol("BTNPRIKAZVS");
	internal static readonly __Symbol _multilineprikaz = new __Symbol("MULTILINEPRIKAZ");
	internal static readonly __Symbol _btnprikazcelkpohlad = new __Symbol("BTNPRIKAZCELKPOHLAD");
	internal static readonly __Symbol _btnprikaztrimel = new __Symbol("BTNPRIKAZTRIMEL");
	internal static readonly __Symbol _chkbezdiakrit = new __Symbol("CHKBEZDIAKRIT");
	internal static readonly __Symbol _btnenabletlaclib = new __Symbol("BTNENABLETLACLIB");
	internal static readonly __Symbol _btnenable = new __Symbol("BTNENABLE");
	internal static readonly __Symbol _btnprivileg = new __Symbol("BTNPRIVILEG");
	internal static readonly __Symbol _btnkoef = new __Symbol("BTNKOEF");
	internal static readonly __Symbol _btndiakritika = new __Symbol("BTNDIAKRITIKA");
	internal static readonly __Symbol _btntrigger = new __Symbol("BTNTRIGGER");
	internal static readonly __Symbol _btnzruscitanie = new __Symbol("BTNZRUSCITANIE");
	internal static readonly __Symbol _btnzmenahesla = new __Symbol("BTNZMENAHESLA");
	/// <summary>
	/// OLDHESLO, TXTOLDHESLO and BTNOKOLDHESLO share a stem but are three separate symbols.
	/// Renaming one does not rename the others, so each string must be changed on its own.
	/// </summary>
	internal static readonly __Symbol _oldheslo = new __Symbol("OLDHESLO");
	internal static readonly __Symbol _newheslo = new __Symbol("NEWHESLO");
	internal static readonly __Symbol _txtoldheslo = new __Symbol("TXTOLDHESLO");
	internal static readonly __Symbol _txtnewheslo = new __Symbol("TXTNEWHESLO");
	internal static readonly __Symbol _groupbox9 = new __Symbol("GROUPBOX9");
	internal static readonly __Symbol _btnoknewheslo = new __Symbol("BTNOKNEWHESLO");
	internal static readonly __Symbol _btnokoldheslo = new __Symbol("BTNOKOLDHESLO");
	internal static readonly __Symbol _btnviewpredp = new __Symbol("BTNVIEWPREDP");
	internal static readonly __Symbol _btnviewpriloha = new __Symbol("BTNVIEWPRILOHA");
	internal static readonly __Symbol _btnzruskataster = new __Symbol("BTNZRUSKATASTER");
	internal static readonly __Symbol _btnobnovkataster = new __Symbol("BTNOBNOVKATASTER");
	internal static readonly __Symbol _btnprikazzakaznik = new __Symbol("BTNPRIKAZZAKAZNIK");
	internal static readonly __Symbol _btnsqlini = new __Symbol("BTNSQLINI");
	/// <summary>
	/// SPIS and TXTSPIS differ only by prefix. TXTSPIS1 and TXTSPIS2 further down are distinct
	/// names as well, so the trailing digit matters to the lookup.
	/// </summary>
	internal static readonly __Symbol _spis = new __Symbol("SPIS");
	internal static readonly __Symbol _reg_plan_id = new __Symbol("REG_PLAN_ID");
	internal static readonly __Symbol _typzasielky = new __Symbol("TYPZASIELKY");
	internal static readonly __Symbol _groupbox10 = new __Symbol("GROUPBOX10");
	internal static readonly __Symbol _txtspis = new __Symbol("TXTSPIS");
	internal static readonly __Symbol _txttypdokumentu = new __Symbol("TXTTYPDOKUMENTU");
	internal static readonly __Symbol _postovne = new __Symbol("POSTOVNE");
	internal static readonly __Symbol _txtpostovne = new __Symbol("TXTPOSTOVNE");
	internal static readonly __Symbol _datum_su = new __Symbol("DATUM_SU");
	internal static readonly __Symbol _txtdatum_su = new __Symbol("TXTDATUM_SU");
	internal static readonly __Symbol _btnzobrazsamo = new __Symbol("BTNZOBRAZSAMO");
	internal static readonly __Symbol _btnprikazsql = new __Symbol("BTNPRIKAZSQL");
	internal static readonly __Symbol _btnkontrprenosnedopl = new __Symbol("BTNKONTRPRENOSNEDOPL");
	internal static readonly __Symbol _btnprenosnedopl = new __Symbol("BTNPRENOSNEDOPL");
	internal static readonly __Symbol _btnkontrprenospredpis = new __Symbol("BTNKONTRPRENOSPREDPIS");
	internal static readonly __Symbol _btnzrusblokovanie = new __Symbol("BTNZRUSBLOKOVANIE");
	internal static readonly __Symbol _btntlaclib1 = new __Symbol("BTNTLACLIB1");
	internal static readonly __Symbol _chkeurodual = new __Symbol("CHKEURODUAL");
	internal static readonly __Symbol _btnparamsamo = new __Symbol("BTNPARAMSAMO");
	internal static readonly __Symbol _chkkontrolaprenosu = new __Symbol("CHKKONTROLAPRENOSU");
	/// <summary>
	/// PRENOSFILTRADISABLE comes before PRENOSFILTRAENABLE, the reverse of the CPREP and CKOPIA
	/// pairs. Declaration order only sets the order of initialisation and has no effect on which
	/// name a symbol matches.
	/// </summary>
	internal static readonly __Symbol _prenosfiltradisable = new __Symbol("PRENOSFILTRADISABLE");
	internal static readonly __Symbol _prenosfiltraenable = new __Symbol("PRENOSFILTRAENABLE");
	internal static readonly __Symbol _groupbox12 = new __Symbol("GROUPBOX12");
	internal static readonly __Symbol _btnprenospredpis = new __Symbol("BTNPRENOSPREDPIS");
	internal static readonly __Symbol _btnmissingtabselectinto = new __Symbol("BTNMISSINGTABSELECTINTO");
	internal static readonly __Symbol _btn_podrobnakontrola = new __Symbol("BTN_PODROBNAKONTROLA");
	internal static readonly __Symbol _btnmissingtabdrop = new __Symbol("BTNMISSINGTABDROP");
	internal static readonly __Symbol _btnprenospredpispes = new __Symbol("BTNPRENOSPREDPISPES");
	internal static readonly __Symbol _btnkontrprenospoznamka = new __Symbol("BTNKONTRPRENOSPOZNAMKA");
	internal static readonly __Symbol _btnkontrola_prenos_e_skratka = new __Symbol("BTNKONTROLA_PRENOS_E_SKRATKA");
	internal static readonly __Symbol _btnprecislujpes = new __Symbol("BTNPRECISLUJPES");
	internal static readonly __Symbol _btnkontrprenosnedoplcezporovnanievymerov = new __Symbol("BTNKONTRPRENOSNEDOPLCEZPOROVNANIEVYMEROV");
	/// <summary>
	/// Field and control names of other windows share this one class, so a name is declared once
	/// and reused by every window that needs it.
	/// </summary>
	internal static readonly __Symbol _kod_posta = new __Symbol("KOD_POSTA");
	/// <summary>
	/// These are plain static readonly fields. They are set up by the type's static initialisation
	/// before first use and cannot be reassigned, so a wrong string can only be corrected on its
	/// declaring line.
	/// </summary>
	internal static readonly __Symbol _komentar = new __Symbol("KOMENTAR");
	internal static readonly __Symbol _telefon = new __Symbol("TELEFON");
	/// <summary>
	/// W_Hroby's PRIEZVISKO property passes this symbol to FIELDGET and FIELDPUT. PRIEZVISKO_SIFRA
	/// further down is a different name and is never reached through it.
	/// </summary>
	internal static readonly __Symbol _priezvisko = new __Symbol("PRIEZVISKO");
	internal static readonly __Symbol _email = new __Symbol("EMAIL");
	internal static readonly __Symbol _rozne = new __Symbol("ROZNE");
	internal static readonly __Symbol _sc_komentar2 = new __Symbol("SC_KOMENTAR2");
	internal static readonly __Symbol _sc_komentar1 = new __Symbol("SC_KOMENTAR1");
	internal static readonly __Symbol _sc_komentar = new __Symbol("SC_KOMENTAR");
	internal static readonly __Symbol _groupbox11 = new __Symbol("GROUPBOX11");
	internal static readonly __Symbol _sc_komentar4 = new __Symbol("SC_KOMENTAR4");
	internal static readonly __Symbol _sc_komentar5 = new __Symbol("SC_KOMENTAR5");
	internal static readonly __Symbol _btnzmenakody = new __Symbol("BTNZMENAKODY");
	internal static readonly __Symbol _sc_komentar6 = new __Symbol("SC_KOMENTAR6");
	/// <summary>
	/// TMST_KODY is its own name, distinct from TMST further down. W_Hroby's Timestamp property
	/// passes _tmst, not this symbol.
	/// </summary>
	internal static readonly __Symbol _tmst_kody = new __Symbol("TMST_KODY");
	internal static readonly __Symbol _btnrozdelenieabc_2022 = new __Symbol("BTNROZDELENIEABC_2022");
	internal static readonly __Symbol _reg_znacka = new __Symbol("REG_ZNACKA");
	internal static readonly __Symbol _btndialogposta = new __Symbol("BTNDIALOGPOSTA");
	internal static readonly __Symbol _txtspis1 = new __Symbol("TXTSPIS1");
	internal static readonly __Symbol _txtspis2 = new __Symbol("TXTSPIS2");
	internal static readonly __Symbol _btngdprzabudnutie = new __Symbol("BTNGDPRZABUDNUTIE");
	internal static readonly __Symbol _btngdprinfo = new __Symbol("BTNGDPRINFO");
	internal static readonly __Symbol _btngdprzabudnutieobnovenie = new __Symbol("BTNGDPRZABUDNUTIEOBNOVENIE");
	internal static readonly __Symbol _btngdprtest = new __Symbol("BTNGDPRTEST");
	internal static readonly __Symbol _druhmedia = new __Symbol("DRUHMEDIA");
	internal static readonly __Symbol _txttypdokumentu1 = new __Symbol("TXTTYPDOKUMENTU1");
	internal static readonly __Symbol _zapnioztt = new __Symbol("ZAPNIOZTT");
	internal static readonly __Symbol _btnhelp = new __Symbol("BTNHELP");
	internal static readonly __Symbol _btnupravacmd = new __Symbol("BTNUPRAVACMD");
	internal static readonly __Symbol _btndevelopermode = new __Symbol("BTNDEVELOPERMODE");
	internal static readonly __Symbol _btncheckemails = new __Symbol("BTNCHECKEMAILS");
	internal static readonly __Symbol _btnallowemailsending = new __Symbol("BTNALLOWEMAILSENDING");
	internal static readonly __Symbol _groupboxemail = new __Symbol("GROUPBOXEMAIL");
	internal static readonly __Symbol _groupciselnik = new __Symbol("GROUPCISELNIK");
	internal static readonly __Symbol _btncisvzn = new __Symbol("BTNCISVZN");
	internal static readonly __Symbol _btncisbanucet = new __Symbol("BTNCISBANUCET");
	internal static readonly __Symbol _btncisveduci = new __Symbol("BTNCISVEDUCI");
	internal static readonly __Symbol _btncisveducizastupenie = new __Symbol("BTNCISVEDUCIZASTUPENIE");
	internal static readonly __Symbol _btncisulic = new __Symbol("BTNCISULIC");
	internal static readonly __Symbol _btnkontrolacisulic = new __Symbol("BTNKONTROLACISULIC");
	internal static readonly __Symbol _paramokno = new __Symbol("PARAMOKNO");
	/// <summary>
	/// The entries from here on are field names of parameter and list tables as well as controls.
	/// </summary>
	internal static readonly __Symbol _name = new __Symbol("NAME");
	internal static readonly __Symbol _hodnota = new __Symbol("HODNOTA");
	internal static readonly __Symbol _id = new __Symbol("ID");
	/// <summary>
	/// KOD is shared: the code-list window passes it to FIELDGET and FIELDPUT, and other parameter
	/// lists also use it.
	/// </summary>
	internal static readonly __Symbol _kod = new __Symbol("KOD");
	internal static readonly __Symbol _popis = new __Symbol("POPIS");
	/// <summary>
	/// BTNOPUSTIT matches W_Hroby's oCCbtnOpustit field, upper-cased and without its prefix.
	/// BTNUPRAVIT, BTNVYMAZAT and BTNPRIDAT just below match oCCbtnUpravit, oCCbtnVymazat and
	/// oCCbtnPridat in the same way.
	/// </summary>
	internal static readonly __Symbol _btnopustit = new __Symbol("BTNOPUSTIT");
	internal static readonly __Symbol _txt_kod = new __Symbol("TXT_KOD");
	internal static readonly __Symbol _txt_popis1 = new __Symbol("TXT_POPIS1");
	internal static readonly __Symbol _txt_hodnota = new __Symbol("TXT_HODNOTA");
	internal static readonly __Symbol _paramsamodlg = new __Symbol("PARAMSAMODLG");
	internal static readonly __Symbol _btnupravit = new __Symbol("BTNUPRAVIT");
	internal static readonly __Symbol _btnvymazat = new __Symbol("BTNVYMAZAT");
	internal static readonly __Symbol _btnpridat = new __Symbol("BTNPRIDAT");
	internal static readonly __Symbol _ciselniklist = new __Symbol("CISELNIKLIST");
	internal static readonly __Symbol _btnzoznam = new __Symbol("BTNZOZNAM");
	internal static readonly __Symbol _paramsamopnl = new __Symbol("PARAMSAMOPNL");
	/// <summary>
	/// W_Hroby's RODCIS property reads and writes through this symbol, and its RODCIS1 property
	/// goes through _rodcis1 below. Swapping the two symbols would make each property reach the
	/// other's field.
	/// </summary>
	internal static readonly __Symbol _rodcis = new __Symbol("RODCIS");
	internal static readonly __Symbol _splzvysok = new __Symbol("SPLZVYSOK");
	/// <summary>
	/// MAXRODCIS, POV_RODCIS and DAP_RODCIS share the RODCIS stem but are separate names, and none
	/// of them is reached through _rodcis.
	/// </summary>
	internal static readonly __Symbol _maxrodcis = new __Symbol("MAXRODCIS");
	/// <summary>
	/// SALDO_OLD and SALDO, like NEDOPL_AKT and NEDOPL, are separate symbols, so the suffix alone
	/// decides which field a property reaches.
	/// </summary>
	internal static readonly __Symbol _saldo_old = new __Symbol("SALDO_OLD");
	internal static readonly __Symbol _nedopl_akt = new __Symbol("NEDOPL_AKT");
	internal static readonly __Symbol _saldo = new __Symbol("SALDO");
	internal static readonly __Symbol _nedopl = new __Symbol("NEDOPL");
	internal static readonly __Symbol _predpis = new __Symbol("PREDPIS");
	internal static readonly __Symbol _sumabyty = new __Symbol("SUMABYTY");
	internal static readonly __Symbol _sumastavby = new __Symbol("SUMASTAVBY");
	internal static readonly __Symbol _sumapozemky = new __Symbol("SUMAPOZEMKY");
	internal static readonly __Symbol _sumabsp = new __Symbol("SUMABSP");
	internal static readonly __Symbol _pov_rodcis = new __Symbol("POV_RODCIS");
	internal static readonly __Symbol _pocet = new __Symbol("POCET");
	internal static readonly __Symbol _porcis = new __Symbol("PORCIS");
	internal static readonly __Symbol _rodcis1 = new __Symbol("RODCIS1");
	internal static readonly __Symbol _typ_majit = new __Symbol("TYP_MAJIT");
	/// <summary>
	/// W_Hroby's datumdo property goes through this symbol. Its datumod property passes _datumod,
	/// which is a different name from DATUMODHL on the next line.
	/// </summary>
	internal static readonly __Symbol _datumdo = new __Symbol("DATUMDO");
	internal static readonly __Symbol _datumodhl = new __Symbol("DATUMODHL");
	/// <summary>
	/// TMST serves as the timestamp field name for the code-list window's tmst property.
	/// </summary>
	internal static readonly __Symbol _tmst = new __Symbol("TMST");
	/// <summary>
	/// FORMAT is a symbol of its own. W_Hroby builds the table name in its delete statement from
	/// G_FORMAT[0], not from this symbol.
	/// </summary>
	internal static readonly __Symbol _format = new __Symbol("FORMAT");
	internal static readonly __Symbol _ksymbol = new __Symbol("KSYMBOL");
	/// <summary>
	/// KS is the field behind the window's KS property; KSYMBOL, just above, is a separate name.
	/// </summary>
	internal static readonly __Symbol _ks = new __Symbol("KS");
	/// <summary>
	/// POZN, and PRAV two lines on, back W_Hroby's POZN and Prav properties. The property names are
	/// mixed case, while the symbols hold the upper-case strings the getters and setters pass on.
	/// </summary>
	internal static readonly __Symbol _pozn = new __Symbol("POZN");
	/// <summary>
	/// ROK is not the symbol behind W_Hroby's a_rok property, which passes _a_rok instead.
	/// </summary>
	internal static readonly __Symbol _rok = new __Symbol("ROK");
	internal static readonly __Symbol _prav = new __Symbol("PRAV");
	internal static readonly __Symbol _ulica = new __Symbol("ULICA");
	/// <summary>
	/// W_Hroby's rc property reads and writes through this symbol. RC_SIFRA further down is a
	/// different name.
	/// </summary>
	internal static readonly __Symbol _rc = new __Symbol("RC");
	internal static readonly __Symbol _psc = new __Symbol("PSC");
	internal static readonly __Symbol _nazov = new __Symbol("NAZOV");
	internal static readonly __Symbol _meno = new __Symbol("MENO");
	internal static readonly __Symbol _titul = new __Symbol("TITUL");
	/// <summary>
	/// ROZDEL backs the Rozdel property; a mismatch with the table's field name leaves the property
	/// unable to find its field.
	/// </summary>
	internal static readonly __Symbol _rozdel = new __Symbol("ROZDEL");
	internal static readonly __Symbol _pristup = new __Symbol("PRISTUP");
	internal static readonly __Symbol _dap_rodcis = new __Symbol("DAP_RODCIS");
	internal static readonly __Symbol _druh = new __Symbol("DRUH");
	/// <summary>
	/// ULICA_BC extends ULICA with a suffix, and that suffix makes it a separate name that a lookup
	/// by _ulica never matches.
	/// </summary>
	internal static readonly __Symbol _ulica_bc = new __Symbol("ULICA_BC");
	internal static readonly __Symbol _cislo_or = new __Symbol("CISLO_OR");
	/// <summary>
	/// Each _SIFRA entry has a plain counterpart declared earlier: ULICA, RC, PRIEZVISKO, NAZOV,
	/// MENO and TITUL. Both members of every pair exist as separate symbols, so code must pick the
	/// right one.
	/// </summary>
	internal static readonly __Symbol _ulica_sifra = new __Symbol("ULICA_SIFRA");
	internal static readonly __Symbol _rc_sifra = new __Symbol("RC_SIFRA");
	internal static readonly __Symbol _priezvisko_sifra = new __Symbol("PRIEZVISKO_SIFRA");
	internal static readonly __Symbol _nazov_sifra = new __Symbol("NAZOV_SIFRA");
	internal static readonly __Symbol _meno_sifra = new __Symbol("MENO_SIFRA");
	internal static readonly __Symbol _titul_sifra = new __Symbol("TITUL_SIFRA");
	internal static readonly __Symbol _txtciselnik = new __Symbol("TXTCISELNIK");
	internal static readonly __Symbol _txtdatplatod = new __Symbol("TXTDATPLATOD");
	internal static readonly __Symbol _txtdatplatdo = new __Symbol("TXTDATPLATDO");
	/// <summary>
	/// DATPLATOD and DATPLATDO back the validity-from and validity-to properties, and their
	/// TXT-prefixed pairs above name the matching label controls.
	/// </summary>
	internal static readonly __Symbol _datplatod = new __Symbol("DATPLATOD");
	internal static readonly __Symbol _datplatdo = new __Symbol("DATPLATDO");
	/// <summary>
	/// TXTKS is a separate name next to the KS field name. W_Hroby's KS property passes _ks, not
	/// this symbol.
	/// </summary>
	internal static readonly __Symbol _txtks = new __Symbol("TXTKS");
	/// <summary>
	/// BTNADD, BTNDELETE and BTNEDIT are different strings from BTNPRIDAT, BTNVYMAZAT and
	/// BTNUPRAVIT declared earlier, so a lookup by one set finds nothing named by the other.
	/// </summary>
	internal static readonly __Symbol _btnadd = new __Symbol("BTNADD");
	internal static readonly __Symbol _btndelete = new __Symbol("BTNDELETE");
	internal static readonly __Symbol _btnedit = new __Symbol("BTNEDIT");
	internal static readonly __Symbol _groupcontrols = new __Symbol("GROUPCONTROLS");
	/// <summary>
	/// CISLO backs the cislo property; TXTCISLO next to it is the label control, not a field.
	/// </summary>
	internal static readonly __Symbol _cislo = new __Symbol("CISLO");
	internal static readonly __Symbol _txtcislo = new __Symbol("TXTCISLO");
	internal static readonly __Symbol _txttext = new __Symbol("TXTTEXT");
	/// <summary>
	/// TEXT backs the Text property, and TXTTEXT is its label.
	/// </summary>
	internal static readonly __Symbol _text = new __Symbol("TEXT");
	/// <summary>
	/// TXTKOD differs from TXT_KOD declared earlier only by the underscore, and that is enough to
	/// make them two names.
	/// </summary>
	internal static readonly __Symbol _txtkod = new __Symbol("TXTKOD");
	internal static readonly __Symbol _groupgeneral = new __Symbol("GROUPGENERAL");
	internal static readonly __Symbol _chkpes = new __Symbol("CHKPES");
	internal static readonly __Symbol _chkaup = new __Symbol("CHKAUP");
	internal static readonly __Symbol _chkaun = new __Symbol("CHKAUN");
	internal static readonly __Symbol _chkbsp = new __Symbol("CHKBSP");
	internal static readonly __Symbol _btnsave = new __Symbol("BTNSAVE");
	/// <summary>
	/// Window names are also kept as symbols so a form can be found by name.
	/// </summary>
	internal static readonly __Symbol _w_ciselnikokno = new __Symbol("W_CISELNIKOKNO");
	/// <summary>
	/// FORMVIEW and BROWSEVIEW sit among the window names but are symbols of their own and form no
	/// part of any window name.
	/// </summary>
	internal static readonly __Symbol _formview = new __Symbol("FORMVIEW");
	/// <summary>
	/// W_CISELNIKOKNO_VZN and W_CISELNIKOKNO_BANUCET on the last line extend W_CISELNIKOKNO. Each
	/// is a separate name, so a lookup by one of the three does not match the other two.
	/// </summary>
	internal static readonly __Symbol _w_ciselnikokno_vzn = new __Symbol("W_CISELNIKOKNO_VZN");
	internal static readonly __Symbol _browseview = new __Symbol("BROWSEVIEW");
	/// <summary>
	/// The four names from MESTO onward back the town, change type, status and change date
	/// properties of the code-list window.
	/// </summary>
	internal static readonly __Symbol _mesto = new __Symbol("MESTO");
	internal static readonly __Symbol _typzmeny = new __Symbol("TYPZMENY");
	internal static readonly __Symbol _stav = new __Symbol("STAV");
	internal static readonly __Symbol _datumzmeny = new __Symbol("DATUMZMENY");
	/// <summary>
	/// Adding a name takes one more line of this form: a static readonly __Symbol whose field name
	/// is its upper-case string, lower-cased, with a leading underscore.
	/// </summary>
	internal static readonly __Symbol _w_ciselnikokno_banucet = new __Symbol("W_CISELNIKOKNO_BANUCET");
}
