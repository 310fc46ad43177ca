/*
 * Holds the fixed names that controls, windows and fields are looked up by, as static readonly
 * XSharp __Symbol fields; the XSharp import supplies that type. Each field wraps one upper-case
 * string literal. No two fields in this class share a string. There is no logic and no mutable
 * state, so no call order matters; code anywhere reads a field where a symbol is wanted. The
 * string, not the C# member name, decides what a field matches, so renaming a member is harmless
 * but editing its text is not.
 */
using XSharp;

/// <summary>
/// Symbols for naming controls, windows and fields by name. Each symbol is built from an upper-case
/// string. That string must match the name it looks up, so changing the text breaks the lookup even
/// though the C# member name stays the same.
/// </summary>
internal static partial class ControlSymbols
{
    /// <summary>
    /// All symbols are created once, when the class is first used, and shared for the life of the
    /// program. Being readonly, none of them can be reassigned.
    /// </summary>
    internal static readonly __Symbol Aun = new __Symbol("AUN");
    /// <summary>
    /// AUN and AUP have text counterparts TXTAUN and TXTAUP further down. The symbols differ only
    /// in the prefix, so a change to one of a pair must be repeated on the other by hand.
    /// </summary>
    internal static readonly __Symbol Aup = new __Symbol("AUP");
    internal static readonly __Symbol BtnAll = new __Symbol("BTNALL");
    /// <summary>
    /// RODCIS and RODCIS1 are two separate symbols because their strings differ by the trailing
    /// digit. Code that means the second control must use Rodcis1; Rodcis will not reach it.
    /// </summary>
    internal static readonly __Symbol Rodcis = new __Symbol("RODCIS");
    internal static readonly __Symbol Rodcis1 = new __Symbol("RODCIS1");
    internal static readonly __Symbol Podnik = new __Symbol("PODNIK");
    internal static readonly __Symbol Datuhr = new __Symbol("DATUHR");
    internal static readonly __Symbol Datprev = new __Symbol("DATPREV");
    /// <summary>
    /// SUMA is a whole name of its own, not a stem. SUMAM, ESUMA, ESUMAM, SUMAUHRAD, SUMUHR and
    /// SC_SUMA are each separate fields with separate strings, so changing this one affects none of
    /// them.
    /// </summary>
    internal static readonly __Symbol Suma = new __Symbol("SUMA");
    internal static readonly __Symbol Byty = new __Symbol("BYTY");
    internal static readonly __Symbol Stavby = new __Symbol("STAVBY");
    internal static readonly __Symbol Pozemky = new __Symbol("POZEMKY");
    internal static readonly __Symbol Popis = new __Symbol("POPIS");
    /// <summary>
    /// AAA, PES and DD are declared exactly as their strings read. PES also appears as TXTPES and
    /// SC_PES, and DD as SC_DD, SC_DD1 and SC_DD2; each of those is a field of its own.
    /// </summary>
    internal static readonly __Symbol Aaa = new __Symbol("AAA");
    internal static readonly __Symbol Pes = new __Symbol("PES");
    internal static readonly __Symbol Dd = new __Symbol("DD");
    /// <summary>
    /// The CB-prefixed names CBOPAKOVANY, CBPO and CBPOKLADNA share leading letters, but CBPO is
    /// still a complete name. It does not cover the other two.
    /// </summary>
    internal static readonly __Symbol Cbopakovany = new __Symbol("CBOPAKOVANY");
    internal static readonly __Symbol Cbpo = new __Symbol("CBPO");
    internal static readonly __Symbol Cbpokladna = new __Symbol("CBPOKLADNA");
    internal static readonly __Symbol Den = new __Symbol("DEN");
    internal static readonly __Symbol Druhm = new __Symbol("DRUHM");
    internal static readonly __Symbol Druhuhr = new __Symbol("DRUHUHR");
    internal static readonly __Symbol Esumam = new __Symbol("ESUMAM");
    internal static readonly __Symbol Evcm = new __Symbol("EVCM");
    internal static readonly __Symbol Icom = new __Symbol("ICOM");
    internal static readonly __Symbol Pcm = new __Symbol("PCM");
    internal static readonly __Symbol Poplatnik = new __Symbol("POPLATNIK");
    internal static readonly __Symbol Sumam = new __Symbol("SUMAM");
    internal static readonly __Symbol Popism = new __Symbol("POPISM");
    internal static readonly __Symbol BtnZapis = new __Symbol("BTNZAPIS");
    internal static readonly __Symbol BtnNovy = new __Symbol("BTNNOVY");
    internal static readonly __Symbol BtnZmena = new __Symbol("BTNZMENA");
    internal static readonly __Symbol BtnVymaz = new __Symbol("BTNVYMAZ");
    internal static readonly __Symbol BtnNull = new __Symbol("BTNNULL");
    /// <summary>
    /// The FIXEDTEXT numbers run 1, 7, 8, 9, 10, 11, 12, 15, 16, 17, 19, 20, 21, 22, and they are
    /// not declared in that order. No field here gives FIXEDTEXT2 to 6, 13, 14 or 18, so code that
    /// needs one of those finds no field in this class.
    /// </summary>
    internal static readonly __Symbol Fixedtext1 = new __Symbol("FIXEDTEXT1");
    internal static readonly __Symbol Ulica = new __Symbol("ULICA");
    internal static readonly __Symbol Pscmesto = new __Symbol("PSCMESTO");
    internal static readonly __Symbol Groupbox2 = new __Symbol("GROUPBOX2");
    /// <summary>
    /// RBZAPIS, RBDATUM, RBSUMA, RBICO and RBMENO form a run of names with the RB prefix. A new
    /// member of the run needs its own field here with its own exact string.
    /// </summary>
    internal static readonly __Symbol Rbzapis = new __Symbol("RBZAPIS");
    internal static readonly __Symbol Rbdatum = new __Symbol("RBDATUM");
    internal static readonly __Symbol Rbsuma = new __Symbol("RBSUMA");
    internal static readonly __Symbol Rbico = new __Symbol("RBICO");
    internal static readonly __Symbol Rbmeno = new __Symbol("RBMENO");
    internal static readonly __Symbol Sumauhrad = new __Symbol("SUMAUHRAD");
    internal static readonly __Symbol Fixedtext7 = new __Symbol("FIXEDTEXT7");
    internal static readonly __Symbol Fixedtext8 = new __Symbol("FIXEDTEXT8");
    internal static readonly __Symbol Fixedtext10 = new __Symbol("FIXEDTEXT10");
    internal static readonly __Symbol Nehm = new __Symbol("NEHM");
    internal static readonly __Symbol Fixedtext15 = new __Symbol("FIXEDTEXT15");
    internal static readonly __Symbol Fixedtext11 = new __Symbol("FIXEDTEXT11");
    /// <summary>
    /// RC here and SC_RC further down are a plain and an SC_ pair. RODCIS here and SC_RODCIS are
    /// another pair.
    /// </summary>
    internal static readonly __Symbol Rc = new __Symbol("RC");
    internal static readonly __Symbol Fixedtext16 = new __Symbol("FIXEDTEXT16");
    internal static readonly __Symbol Fixedtext17 = new __Symbol("FIXEDTEXT17");
    internal static readonly __Symbol Fixedtext19 = new __Symbol("FIXEDTEXT19");
    internal static readonly __Symbol Fixedtext20 = new __Symbol("FIXEDTEXT20");
    internal static readonly __Symbol Fixedtext21 = new __Symbol("FIXEDTEXT21");
    internal static readonly __Symbol Fixedtext22 = new __Symbol("FIXEDTEXT22");
    internal static readonly __Symbol Mesiac = new __Symbol("MESIAC");
    internal static readonly __Symbol BtnOpusti = new __Symbol("BTNOPUSTI");
    internal static readonly __Symbol BtnNulujhladaj = new __Symbol("BTNNULUJHLADAJ");
    internal static readonly __Symbol Textbyty = new __Symbol("TEXTBYTY");
    internal static readonly __Symbol Textstavby = new __Symbol("TEXTSTAVBY");
    internal static readonly __Symbol Textpozemky = new __Symbol("TEXTPOZEMKY");
    internal static readonly __Symbol Grouprozdel = new __Symbol("GROUPROZDEL");
    internal static readonly __Symbol BtnNeznamy = new __Symbol("BTNNEZNAMY");
    /// <summary>
    /// The member is named BtnTalmelor, but its string is BTNTLAC. Searching the code for the
    /// control's name finds this field only by the string. Making the string match the member name
    /// would change what it identifies.
    /// </summary>
    internal static readonly __Symbol BtnTalmelor = new __Symbol("BTNTLAC");
    internal static readonly __Symbol Ks = new __Symbol("KS");
    internal static readonly __Symbol Fixedtext9 = new __Symbol("FIXEDTEXT9");
    internal static readonly __Symbol Fixedtext12 = new __Symbol("FIXEDTEXT12");
    internal static readonly __Symbol BtnExpuct = new __Symbol("BTNEXPUCT");
    internal static readonly __Symbol Pamatajdruh = new __Symbol("PAMATAJDRUH");
    internal static readonly __Symbol BtnStorno = new __Symbol("BTNSTORNO");
    /// <summary>
    /// BTNKONTROLAEXPORTU and BTNKONTROLAEXPORTU1 follow the same digit-suffix pattern as RODCIS
    /// and RODCIS1. They are two symbols, not one.
    /// </summary>
    internal static readonly __Symbol BtnKontrolaexportu = new __Symbol("BTNKONTROLAEXPORTU");
    internal static readonly __Symbol BtnKontrolaexportu1 = new __Symbol("BTNKONTROLAEXPORTU1");
    internal static readonly __Symbol BtnHlaep = new __Symbol("BTNHLAEP");
    internal static readonly __Symbol Txtaun = new __Symbol("TXTAUN");
    internal static readonly __Symbol Txtaup = new __Symbol("TXTAUP");
    internal static readonly __Symbol Txtpes = new __Symbol("TXTPES");
    internal static readonly __Symbol BtnPredpis = new __Symbol("BTNPREDPIS");
    internal static readonly __Symbol Triedenie = new __Symbol("TRIEDENIE");
    /// <summary>
    /// These names refer to the windows themselves rather than to controls on them. W_UHRADY and
    /// W_UHRADY_SUB match the ID groups in PaymentWindowIds.
    /// </summary>
    internal static readonly __Symbol WUhrady = new __Symbol("W_UHRADY");
    /// <summary>
    /// From here on, the plain names (ID, DRUH, ESUMA, PRAV, STAV, OKRUH) appear in the
    /// sub-window's ID list. The SC_ forms are their label counterparts.
    /// </summary>
    internal static readonly __Symbol Id = new __Symbol("ID");
    /// <summary>
    /// DRUH stands apart from DRUHM, DRUHUHR and PAMATAJDRUH, which contain the same letters. Each
    /// has its own field, and matching is on the full string.
    /// </summary>
    internal static readonly __Symbol Druh = new __Symbol("DRUH");
    internal static readonly __Symbol Esuma = new __Symbol("ESUMA");
    internal static readonly __Symbol ScId = new __Symbol("SC_ID");
    internal static readonly __Symbol ScDatuhr = new __Symbol("SC_DATUHR");
    internal static readonly __Symbol ScDatprev = new __Symbol("SC_DATPREV");
    internal static readonly __Symbol ScSuma = new __Symbol("SC_SUMA");
    internal static readonly __Symbol ScIco = new __Symbol("SC_ICO");
    internal static readonly __Symbol ScPodnik = new __Symbol("SC_PODNIK");
    internal static readonly __Symbol ScPopis = new __Symbol("SC_POPIS");
    internal static readonly __Symbol ScPrav = new __Symbol("SC_PRAV");
    internal static readonly __Symbol Prav = new __Symbol("PRAV");
    /// <summary>
    /// SC_ICO1 sits beside SC_ICO and also pairs with ICOM and RBICO only by shared letters. The
    /// trailing 1 makes it a distinct symbol.
    /// </summary>
    internal static readonly __Symbol ScIco1 = new __Symbol("SC_ICO1");
    internal static readonly __Symbol Textsta = new __Symbol("TEXTSTA");
    internal static readonly __Symbol Textpoz = new __Symbol("TEXTPOZ");
    internal static readonly __Symbol Stav = new __Symbol("STAV");
    internal static readonly __Symbol ScStav = new __Symbol("SC_STAV");
    internal static readonly __Symbol ScKs = new __Symbol("SC_KS");
    internal static readonly __Symbol ScDd = new __Symbol("SC_DD");
    internal static readonly __Symbol Okruh = new __Symbol("OKRUH");
    /// <summary>
    /// SC_DD, SC_DD1 and SC_DD2 are three independent symbols. Adding an SC_DD3 needs a new field;
    /// nothing here derives names from a base and an index.
    /// </summary>
    internal static readonly __Symbol ScDd1 = new __Symbol("SC_DD1");
    internal static readonly __Symbol ScDd2 = new __Symbol("SC_DD2");
    internal static readonly __Symbol WUhradySub = new __Symbol("W_UHRADY_SUB");
    /// <summary>
    /// BROWSEVIEW, BTNPRENOS and W_EVIDPOPL serve the taxpayer-register window described in
    /// EvidenceWindowIds.
    /// </summary>
    internal static readonly __Symbol Browseview = new __Symbol("BROWSEVIEW");
    internal static readonly __Symbol BtnPrenos = new __Symbol("BTNPRENOS");
    internal static readonly __Symbol WEvidpopl = new __Symbol("W_EVIDPOPL");
    /// <summary>
    /// ALK, AUV, AUZ and BYT are the plain names whose SC_ forms (SC_ALK, SC_AUV, SC_AUZ, SC_BYT)
    /// appear in the next block. The plain forms are declared here, ahead of the other plain
    /// register names.
    /// </summary>
    internal static readonly __Symbol Alk = new __Symbol("ALK");
    internal static readonly __Symbol Auv = new __Symbol("AUV");
    internal static readonly __Symbol Auz = new __Symbol("AUZ");
    internal static readonly __Symbol Byt = new __Symbol("BYT");
    /// <summary>
    /// SC_ symbols name the labels and the matching plain symbols below name the edit fields of the
    /// register sub-window. Keep both sides in step when a field is added or renamed.
    /// </summary>
    internal static readonly __Symbol ScPriezv = new __Symbol("SC_PRIEZV");
    internal static readonly __Symbol ScRodcis = new __Symbol("SC_RODCIS");
    internal static readonly __Symbol ScMeno = new __Symbol("SC_MENO");
    internal static readonly __Symbol ScTitul = new __Symbol("SC_TITUL");
    internal static readonly __Symbol ScUlica = new __Symbol("SC_ULICA");
    internal static readonly __Symbol ScNazov = new __Symbol("SC_NAZOV");
    /// <summary>
    /// SC_RC and SC_RODCIS are both present. They pair with RC and RODCIS declared near the top of
    /// the class, not with any field in this block.
    /// </summary>
    internal static readonly __Symbol ScRc = new __Symbol("SC_RC");
    internal static readonly __Symbol ScPoz = new __Symbol("SC_POZ");
    internal static readonly __Symbol ScNeh = new __Symbol("SC_NEH");
    internal static readonly __Symbol ScByt = new __Symbol("SC_BYT");
    internal static readonly __Symbol ScSta = new __Symbol("SC_STA");
    internal static readonly __Symbol ScPes = new __Symbol("SC_PES");
    internal static readonly __Symbol ScAlk = new __Symbol("SC_ALK");
    internal static readonly __Symbol ScStk = new __Symbol("SC_STK");
    internal static readonly __Symbol ScUby = new __Symbol("SC_UBY");
    internal static readonly __Symbol ScVst = new __Symbol("SC_VST");
    internal static readonly __Symbol ScAuz = new __Symbol("SC_AUZ");
    internal static readonly __Symbol ScAuv = new __Symbol("SC_AUV");
    internal static readonly __Symbol ScVer = new __Symbol("SC_VER");
    internal static readonly __Symbol ScUzi = new __Symbol("SC_UZI");
    /// <summary>
    /// SC_PRIEZV and SC_PRIEZVISKO, like PRIEZV and PRIEZVISKO below, are two full names where one
    /// is the start of the other. They are kept as four separate symbols.
    /// </summary>
    internal static readonly __Symbol ScPriezvisko = new __Symbol("SC_PRIEZVISKO");
    internal static readonly __Symbol ScSme = new __Symbol("SC_SME");
    internal static readonly __Symbol ScSmk = new __Symbol("SC_SMK");
    /// <summary>
    /// The plain names run in roughly the same order as the SC_ block above. That block also holds
    /// SC_ULICA, SC_RODCIS, SC_RC, SC_BYT, SC_PES, SC_ALK, SC_AUZ and SC_AUV, whose plain forms are
    /// declared elsewhere in the class.
    /// </summary>
    internal static readonly __Symbol Priezv = new __Symbol("PRIEZV");
    internal static readonly __Symbol Meno = new __Symbol("MENO");
    internal static readonly __Symbol Titul = new __Symbol("TITUL");
    internal static readonly __Symbol Nazov = new __Symbol("NAZOV");
    internal static readonly __Symbol Poz = new __Symbol("POZ");
    internal static readonly __Symbol Neh = new __Symbol("NEH");
    internal static readonly __Symbol Sta = new __Symbol("STA");
    internal static readonly __Symbol Stk = new __Symbol("STK");
    internal static readonly __Symbol Uby = new __Symbol("UBY");
    internal static readonly __Symbol Vst = new __Symbol("VST");
    internal static readonly __Symbol Ver = new __Symbol("VER");
    internal static readonly __Symbol Uzi = new __Symbol("UZI");
    internal static readonly __Symbol Priezvisko = new __Symbol("PRIEZVISKO");
    internal static readonly __Symbol Sme = new __Symbol("SME");
    internal static readonly __Symbol Smk = new __Symbol("SMK");
    internal static readonly __Symbol WEvidpoplSub = new __Symbol("W_EVIDPOPL_SUB");
    /// <summary>
    /// These names match no control ID listed in either window's ID group.
    /// </summary>
    internal static readonly __Symbol Pristup = new __Symbol("PRISTUP");
    /// <summary>
    /// PSC is separate from PSCMESTO declared earlier. A lookup by one does not match the other.
    /// </summary>
    internal static readonly __Symbol Psc = new __Symbol("PSC");
    internal static readonly __Symbol Sumuhr = new __Symbol("SUMUHR");
    /// <summary>
    /// P_UMD, U_AKTROK and U_AKTMES keep their underscores in the string. The C# names drop them
    /// (PUmd, UAktrok, UAktmes), so the string is again the only reliable key.
    /// </summary>
    internal static readonly __Symbol PUmd = new __Symbol("P_UMD");
    internal static readonly __Symbol Sumtransdc = new __Symbol("SUMTRANSDC");
    internal static readonly __Symbol UAktrok = new __Symbol("U_AKTROK");
    internal static readonly __Symbol UAktmes = new __Symbol("U_AKTMES");
    /// <summary>
    /// ZDROJP is the last field. The class has no constructor or methods, so every symbol comes
    /// from its field initialiser alone.
    /// </summary>
    internal static readonly __Symbol Zdrojp = new __Symbol("ZDROJP");
} // ControlSymbols
