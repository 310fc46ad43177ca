/// <summary>
/// Each field wraps one control name as an X# symbol, so screen code can find a control by symbol
/// instead of building the name from a string each time. Symbols compare by name, which means the
/// text inside each constructor has to match the control name used on the dialog exactly. A typo
/// here does not fail at compile time; the lookup simply finds no control.
/// </summary>
internal static partial class ControlSymbols
{
    
    /// <summary>
    /// The fields are static readonly, so each symbol is built once when the class is first touched
    /// and shared by every screen after that. Renaming a field changes nothing at runtime. Only the
    /// quoted string decides which control it refers to.
    /// </summary>
    internal static readonly XSharp.__Symbol _SUMAZOST = new XSharp.__Symbol("SUMAZOST");
    /// <summary>
    /// SUMAZOST, SUMAUHR and SUMADOKL share the SUMA stem but are three separate names. TXTSUMAZOST
    /// and TXTSUMAUHR further down get their own fields, and this class declares no TXT field for
    /// SUMADOKL, so a lookup under that name needs a new field.
    /// </summary>
    internal static readonly XSharp.__Symbol _SUMAUHR = new XSharp.__Symbol("SUMAUHR");
    internal static readonly XSharp.__Symbol _SUMADOKL = new XSharp.__Symbol("SUMADOKL");
    /// <summary>
    /// DATPRAV and the later PRAV are different strings, so neither symbol can stand in for the
    /// other, even though one name ends with the other.
    /// </summary>
    internal static readonly XSharp.__Symbol _DATPRAV = new XSharp.__Symbol("DATPRAV");
    /// <summary>
    /// Names with an SC_ prefix are paired with a plain name, as SC_DATDOR is with DATDOR and
    /// SC_DATUM with DATUM. On the ZobrazDoklad dialog, the SC_ members are FixedText and the plain
    /// ones are SingleLineEdit, so an SC_ symbol points at the caption and the plain symbol at the
    /// value.
    /// </summary>
    internal static readonly XSharp.__Symbol _SC_DATDOR1 = new XSharp.__Symbol("SC_DATDOR1");
    /// <summary>
    /// DATDOR sits between its two SC_ names, SC_DATDOR1 above and SC_DATDOR below. The trailing 1
    /// makes SC_DATDOR1 a name of its own, so removing either SC_ field breaks only lookups under
    /// that exact string.
    /// </summary>
    internal static readonly XSharp.__Symbol _DATDOR = new XSharp.__Symbol("DATDOR");
    internal static readonly XSharp.__Symbol _SC_DATDOR = new XSharp.__Symbol("SC_DATDOR");
    internal static readonly XSharp.__Symbol _DATUM = new XSharp.__Symbol("DATUM");
    internal static readonly XSharp.__Symbol _SC_DATUM = new XSharp.__Symbol("SC_DATUM");
    /// <summary>
    /// SC_RODCIS and RODCIS are paired by name only, not by position. RODCIS is declared a few
    /// fields later and SC_RODCIS1 much further down, so moving fields around changes nothing.
    /// </summary>
    internal static readonly XSharp.__Symbol _SC_RODCIS = new XSharp.__Symbol("SC_RODCIS");
    /// <summary>
    /// RODCIS, RODCIS1 and RODCIS2 are three separate controls. The numeric suffix is part of the
    /// name the symbol matches, so no one of them can stand in for another.
    /// </summary>
    internal static readonly XSharp.__Symbol _RODCIS1 = new XSharp.__Symbol("RODCIS1");
    /// <summary>
    /// The FIXEDTEXT numbers here run from 1 to 56 with none missing, but not in declaration order:
    /// 11 comes before 9, and 1 appears later still. To find one, search for the full string
    /// instead of relying on where it sits.
    /// </summary>
    internal static readonly XSharp.__Symbol _FIXEDTEXT11 = new XSharp.__Symbol("FIXEDTEXT11");
    internal static readonly XSharp.__Symbol _RODCIS = new XSharp.__Symbol("RODCIS");
    internal static readonly XSharp.__Symbol _TXTSUMAZOST = new XSharp.__Symbol("TXTSUMAZOST");
    internal static readonly XSharp.__Symbol _TXTSUMAUHR = new XSharp.__Symbol("TXTSUMAUHR");
    /// <summary>
    /// FIXEDTEXT9 and FIXEDTEXT14 are plain numbered names; the number is part of the matched
    /// string, so FIXEDTEXT1 never matches FIXEDTEXT14 or FIXEDTEXT10.
    /// </summary>
    internal static readonly XSharp.__Symbol _FIXEDTEXT9 = new XSharp.__Symbol("FIXEDTEXT9");
    internal static readonly XSharp.__Symbol _FIXEDTEXT14 = new XSharp.__Symbol("FIXEDTEXT14");
    /// <summary>
    /// The TXT-prefixed names here, such as TXTPREDPIS2, belong to FixedText members of
    /// ZobrazDoklad, so they point at label controls and not at the edit fields beside them.
    /// </summary>
    internal static readonly XSharp.__Symbol _DRUHPREDPISU = new XSharp.__Symbol("DRUHPREDPISU");
    internal static readonly XSharp.__Symbol _TXTPREDPIS2 = new XSharp.__Symbol("TXTPREDPIS2");
    internal static readonly XSharp.__Symbol _RODCIS2 = new XSharp.__Symbol("RODCIS2");
    internal static readonly XSharp.__Symbol _SC_KS1 = new XSharp.__Symbol("SC_KS1");
    internal static readonly XSharp.__Symbol _OBALKA = new XSharp.__Symbol("OBALKA");
    internal static readonly XSharp.__Symbol _TXTOBALKA = new XSharp.__Symbol("TXTOBALKA");
    /// <summary>
    /// DATPREDPIS is a name on its own and shares nothing with TXTPREDPIS or TXTPREDPIS2 except the
    /// stem.
    /// </summary>
    internal static readonly XSharp.__Symbol _DATPREDPIS = new XSharp.__Symbol("DATPREDPIS");
    internal static readonly XSharp.__Symbol _CISKON = new XSharp.__Symbol("CISKON");
    /// <summary>
    /// TXTOBALKA1 and TXTOBALKA are separate names, and so are OBALKA and TXTOBALKA. Together they
    /// are three distinct strings that happen to share a stem.
    /// </summary>
    internal static readonly XSharp.__Symbol _TXTOBALKA1 = new XSharp.__Symbol("TXTOBALKA1");
    internal static readonly XSharp.__Symbol _DATROZH = new XSharp.__Symbol("DATROZH");
    /// <summary>
    /// TXTPREDPIS and TXTPREDPIS2 are two fields. A lookup that needs both controls must use both
    /// symbols.
    /// </summary>
    internal static readonly XSharp.__Symbol _TXTPREDPIS = new XSharp.__Symbol("TXTPREDPIS");
    internal static readonly XSharp.__Symbol _ROZHODNUTIE = new XSharp.__Symbol("ROZHODNUTIE");
    internal static readonly XSharp.__Symbol _TXTTYPGINIS = new XSharp.__Symbol("TXTTYPGINIS");
    internal static readonly XSharp.__Symbol _DRUHDOKL = new XSharp.__Symbol("DRUHDOKL");
    internal static readonly XSharp.__Symbol _FIXEDTEXT15 = new XSharp.__Symbol("FIXEDTEXT15");
    internal static readonly XSharp.__Symbol _POPIS = new XSharp.__Symbol("POPIS");
    internal static readonly XSharp.__Symbol _SADZBA = new XSharp.__Symbol("SADZBA");
    internal static readonly XSharp.__Symbol _FIXEDTEXT16 = new XSharp.__Symbol("FIXEDTEXT16");
    /// <summary>
    /// DRUHDOKL1 and DRUHDOKL differ only by the trailing 1, which is part of the name, so each
    /// needs its own field.
    /// </summary>
    internal static readonly XSharp.__Symbol _DRUHDOKL1 = new XSharp.__Symbol("DRUHDOKL1");
    internal static readonly XSharp.__Symbol _ZOBRAZDOKLAD = new XSharp.__Symbol("ZOBRAZDOKLAD");
    /// <summary>
    /// R15, R16 and R17 carry no letter and form no lettered set, unlike the R18 and R22 to R25
    /// groups below.
    /// </summary>
    internal static readonly XSharp.__Symbol _R15 = new XSharp.__Symbol("R15");
    internal static readonly XSharp.__Symbol _FIXEDTEXT1 = new XSharp.__Symbol("FIXEDTEXT1");
    internal static readonly XSharp.__Symbol _R16 = new XSharp.__Symbol("R16");
    internal static readonly XSharp.__Symbol _R17 = new XSharp.__Symbol("R17");
    /// <summary>
    /// In this class the R18 set is lettered A to I, but only A to G are declared in this run. R18H
    /// and R18I come much later, so a search for the whole set has to cover both places, and the
    /// same holds for R22 to R25.
    /// </summary>
    internal static readonly XSharp.__Symbol _R18A = new XSharp.__Symbol("R18A");
    internal static readonly XSharp.__Symbol _FIXEDTEXT2 = new XSharp.__Symbol("FIXEDTEXT2");
    internal static readonly XSharp.__Symbol _FIXEDTEXT3 = new XSharp.__Symbol("FIXEDTEXT3");
    /// <summary>
    /// Each of GROUPBOX1 to GROUPBOX5 is declared right after the A member of one set: this one
    /// after R18A, then after R22A, R23A, R24A and R25A. The order of declaration has no effect at
    /// runtime.
    /// </summary>
    internal static readonly XSharp.__Symbol _GROUPBOX1 = new XSharp.__Symbol("GROUPBOX1");
    internal static readonly XSharp.__Symbol _R18B = new XSharp.__Symbol("R18B");
    internal static readonly XSharp.__Symbol _R18C = new XSharp.__Symbol("R18C");
    internal static readonly XSharp.__Symbol _R18D = new XSharp.__Symbol("R18D");
    internal static readonly XSharp.__Symbol _R18E = new XSharp.__Symbol("R18E");
    internal static readonly XSharp.__Symbol _R18F = new XSharp.__Symbol("R18F");
    internal static readonly XSharp.__Symbol _R18G = new XSharp.__Symbol("R18G");
    internal static readonly XSharp.__Symbol _FIXEDTEXT4 = new XSharp.__Symbol("FIXEDTEXT4");
    internal static readonly XSharp.__Symbol _FIXEDTEXT5 = new XSharp.__Symbol("FIXEDTEXT5");
    internal static readonly XSharp.__Symbol _FIXEDTEXT6 = new XSharp.__Symbol("FIXEDTEXT6");
    internal static readonly XSharp.__Symbol _FIXEDTEXT7 = new XSharp.__Symbol("FIXEDTEXT7");
    internal static readonly XSharp.__Symbol _FIXEDTEXT8 = new XSharp.__Symbol("FIXEDTEXT8");
    internal static readonly XSharp.__Symbol _FIXEDTEXT10 = new XSharp.__Symbol("FIXEDTEXT10");
    /// <summary>
    /// R19, R20, R21, R26, R27, R28 and R29 have no letter suffix. They are names on their own, not
    /// members of a lettered set.
    /// </summary>
    internal static readonly XSharp.__Symbol _R19 = new XSharp.__Symbol("R19");
    /// <summary>
    /// TXT18A to TXT18G use the same letters as R18A to R18G. Every TXT name is its own string, so
    /// renaming a control on one side needs a change to that one field only.
    /// </summary>
    internal static readonly XSharp.__Symbol _TXT18A = new XSharp.__Symbol("TXT18A");
    internal static readonly XSharp.__Symbol _TXT18B = new XSharp.__Symbol("TXT18B");
    internal static readonly XSharp.__Symbol _TXT18C = new XSharp.__Symbol("TXT18C");
    internal static readonly XSharp.__Symbol _TXT18D = new XSharp.__Symbol("TXT18D");
    internal static readonly XSharp.__Symbol _TXT18E = new XSharp.__Symbol("TXT18E");
    internal static readonly XSharp.__Symbol _TXT18F = new XSharp.__Symbol("TXT18F");
    internal static readonly XSharp.__Symbol _TXT18G = new XSharp.__Symbol("TXT18G");
    internal static readonly XSharp.__Symbol _R20 = new XSharp.__Symbol("R20");
    internal static readonly XSharp.__Symbol _R21 = new XSharp.__Symbol("R21");
    internal static readonly XSharp.__Symbol _FIXEDTEXT12 = new XSharp.__Symbol("FIXEDTEXT12");
    internal static readonly XSharp.__Symbol _FIXEDTEXT13 = new XSharp.__Symbol("FIXEDTEXT13");
    /// <summary>
    /// R22A starts the second lettered set. This class declares no plain R22, so only the lettered
    /// names can be looked up here.
    /// </summary>
    internal static readonly XSharp.__Symbol _R22A = new XSharp.__Symbol("R22A");
    internal static readonly XSharp.__Symbol _GROUPBOX2 = new XSharp.__Symbol("GROUPBOX2");
    internal static readonly XSharp.__Symbol _R22B = new XSharp.__Symbol("R22B");
    internal static readonly XSharp.__Symbol _R22C = new XSharp.__Symbol("R22C");
    internal static readonly XSharp.__Symbol _R22D = new XSharp.__Symbol("R22D");
    internal static readonly XSharp.__Symbol _R22E = new XSharp.__Symbol("R22E");
    internal static readonly XSharp.__Symbol _R22F = new XSharp.__Symbol("R22F");
    internal static readonly XSharp.__Symbol _R22G = new XSharp.__Symbol("R22G");
    internal static readonly XSharp.__Symbol _FIXEDTEXT17 = new XSharp.__Symbol("FIXEDTEXT17");
    internal static readonly XSharp.__Symbol _FIXEDTEXT18 = new XSharp.__Symbol("FIXEDTEXT18");
    internal static readonly XSharp.__Symbol _FIXEDTEXT19 = new XSharp.__Symbol("FIXEDTEXT19");
    internal static readonly XSharp.__Symbol _FIXEDTEXT20 = new XSharp.__Symbol("FIXEDTEXT20");
    internal static readonly XSharp.__Symbol _TXT22A = new XSharp.__Symbol("TXT22A");
    internal static readonly XSharp.__Symbol _TXT22B = new XSharp.__Symbol("TXT22B");
    internal static readonly XSharp.__Symbol _TXT22C = new XSharp.__Symbol("TXT22C");
    internal static readonly XSharp.__Symbol _TXT22D = new XSharp.__Symbol("TXT22D");
    internal static readonly XSharp.__Symbol _TXT22E = new XSharp.__Symbol("TXT22E");
    internal static readonly XSharp.__Symbol _TXT22F = new XSharp.__Symbol("TXT22F");
    internal static readonly XSharp.__Symbol _TXT22G = new XSharp.__Symbol("TXT22G");
    /// <summary>
    /// R23A to R23G follow the same layout as the R18 and R22 runs: the A field, a GROUPBOX,
    /// letters B to G, seven FIXEDTEXT fields, then the TXT names.
    /// </summary>
    internal static readonly XSharp.__Symbol _R23A = new XSharp.__Symbol("R23A");
    internal static readonly XSharp.__Symbol _GROUPBOX3 = new XSharp.__Symbol("GROUPBOX3");
    internal static readonly XSharp.__Symbol _R23B = new XSharp.__Symbol("R23B");
    internal static readonly XSharp.__Symbol _R23C = new XSharp.__Symbol("R23C");
    internal static readonly XSharp.__Symbol _R23D = new XSharp.__Symbol("R23D");
    internal static readonly XSharp.__Symbol _R23E = new XSharp.__Symbol("R23E");
    internal static readonly XSharp.__Symbol _R23F = new XSharp.__Symbol("R23F");
    internal static readonly XSharp.__Symbol _R23G = new XSharp.__Symbol("R23G");
    internal static readonly XSharp.__Symbol _FIXEDTEXT21 = new XSharp.__Symbol("FIXEDTEXT21");
    internal static readonly XSharp.__Symbol _FIXEDTEXT22 = new XSharp.__Symbol("FIXEDTEXT22");
    internal static readonly XSharp.__Symbol _FIXEDTEXT23 = new XSharp.__Symbol("FIXEDTEXT23");
    internal static readonly XSharp.__Symbol _FIXEDTEXT24 = new XSharp.__Symbol("FIXEDTEXT24");
    internal static readonly XSharp.__Symbol _FIXEDTEXT25 = new XSharp.__Symbol("FIXEDTEXT25");
    internal static readonly XSharp.__Symbol _FIXEDTEXT26 = new XSharp.__Symbol("FIXEDTEXT26");
    internal static readonly XSharp.__Symbol _FIXEDTEXT27 = new XSharp.__Symbol("FIXEDTEXT27");
    internal static readonly XSharp.__Symbol _TXT23A = new XSharp.__Symbol("TXT23A");
    internal static readonly XSharp.__Symbol _TXT23B = new XSharp.__Symbol("TXT23B");
    internal static readonly XSharp.__Symbol _TXT23C = new XSharp.__Symbol("TXT23C");
    internal static readonly XSharp.__Symbol _TXT23D = new XSharp.__Symbol("TXT23D");
    internal static readonly XSharp.__Symbol _TXT23E = new XSharp.__Symbol("TXT23E");
    internal static readonly XSharp.__Symbol _TXT23F = new XSharp.__Symbol("TXT23F");
    internal static readonly XSharp.__Symbol _TXT23G = new XSharp.__Symbol("TXT23G");
    /// <summary>
    /// R24A to R24G repeat the same layout again, with FIXEDTEXT28 to FIXEDTEXT34 between the R and
    /// TXT names.
    /// </summary>
    internal static readonly XSharp.__Symbol _R24A = new XSharp.__Symbol("R24A");
    internal static readonly XSharp.__Symbol _GROUPBOX4 = new XSharp.__Symbol("GROUPBOX4");
    internal static readonly XSharp.__Symbol _R24B = new XSharp.__Symbol("R24B");
    internal static readonly XSharp.__Symbol _R24C = new XSharp.__Symbol("R24C");
    internal static readonly XSharp.__Symbol _R24D = new XSharp.__Symbol("R24D");
    internal static readonly XSharp.__Symbol _R24E = new XSharp.__Symbol("R24E");
    internal static readonly XSharp.__Symbol _R24F = new XSharp.__Symbol("R24F");
    internal static readonly XSharp.__Symbol _R24G = new XSharp.__Symbol("R24G");
    internal static readonly XSharp.__Symbol _FIXEDTEXT28 = new XSharp.__Symbol("FIXEDTEXT28");
    internal static readonly XSharp.__Symbol _FIXEDTEXT29 = new XSharp.__Symbol("FIXEDTEXT29");
    internal static readonly XSharp.__Symbol _FIXEDTEXT30 = new XSharp.__Symbol("FIXEDTEXT30");
    internal static readonly XSharp.__Symbol _FIXEDTEXT31 = new XSharp.__Symbol("FIXEDTEXT31");
    internal static readonly XSharp.__Symbol _FIXEDTEXT32 = new XSharp.__Symbol("FIXEDTEXT32");
    internal static readonly XSharp.__Symbol _FIXEDTEXT33 = new XSharp.__Symbol("FIXEDTEXT33");
    internal static readonly XSharp.__Symbol _FIXEDTEXT34 = new XSharp.__Symbol("FIXEDTEXT34");
    internal static readonly XSharp.__Symbol _TXT24A = new XSharp.__Symbol("TXT24A");
    internal static readonly XSharp.__Symbol _TXT24B = new XSharp.__Symbol("TXT24B");
    internal static readonly XSharp.__Symbol _TXT24C = new XSharp.__Symbol("TXT24C");
    internal static readonly XSharp.__Symbol _TXT24D = new XSharp.__Symbol("TXT24D");
    internal static readonly XSharp.__Symbol _TXT24E = new XSharp.__Symbol("TXT24E");
    internal static readonly XSharp.__Symbol _TXT24F = new XSharp.__Symbol("TXT24F");
    internal static readonly XSharp.__Symbol _TXT24G = new XSharp.__Symbol("TXT24G");
    /// <summary>
    /// R25A to R25G close the lettered runs, with FIXEDTEXT35 to FIXEDTEXT41 between them and
    /// TXT25A to TXT25G.
    /// </summary>
    internal static readonly XSharp.__Symbol _R25A = new XSharp.__Symbol("R25A");
    internal static readonly XSharp.__Symbol _GROUPBOX5 = new XSharp.__Symbol("GROUPBOX5");
    internal static readonly XSharp.__Symbol _R25B = new XSharp.__Symbol("R25B");
    internal static readonly XSharp.__Symbol _R25C = new XSharp.__Symbol("R25C");
    internal static readonly XSharp.__Symbol _R25D = new XSharp.__Symbol("R25D");
    internal static readonly XSharp.__Symbol _R25E = new XSharp.__Symbol("R25E");
    internal static readonly XSharp.__Symbol _R25F = new XSharp.__Symbol("R25F");
    internal static readonly XSharp.__Symbol _R25G = new XSharp.__Symbol("R25G");
    internal static readonly XSharp.__Symbol _FIXEDTEXT35 = new XSharp.__Symbol("FIXEDTEXT35");
    internal static readonly XSharp.__Symbol _FIXEDTEXT36 = new XSharp.__Symbol("FIXEDTEXT36");
    internal static readonly XSharp.__Symbol _FIXEDTEXT37 = new XSharp.__Symbol("FIXEDTEXT37");
    internal static readonly XSharp.__Symbol _FIXEDTEXT38 = new XSharp.__Symbol("FIXEDTEXT38");
    internal static readonly XSharp.__Symbol _FIXEDTEXT39 = new XSharp.__Symbol("FIXEDTEXT39");
    internal static readonly XSharp.__Symbol _FIXEDTEXT40 = new XSharp.__Symbol("FIXEDTEXT40");
    internal static readonly XSharp.__Symbol _FIXEDTEXT41 = new XSharp.__Symbol("FIXEDTEXT41");
    internal static readonly XSharp.__Symbol _TXT25A = new XSharp.__Symbol("TXT25A");
    internal static readonly XSharp.__Symbol _TXT25B = new XSharp.__Symbol("TXT25B");
    internal static readonly XSharp.__Symbol _TXT25C = new XSharp.__Symbol("TXT25C");
    internal static readonly XSharp.__Symbol _TXT25D = new XSharp.__Symbol("TXT25D");
    internal static readonly XSharp.__Symbol _TXT25E = new XSharp.__Symbol("TXT25E");
    internal static readonly XSharp.__Symbol _TXT25F = new XSharp.__Symbol("TXT25F");
    internal static readonly XSharp.__Symbol _TXT25G = new XSharp.__Symbol("TXT25G");
    /// <summary>
    /// R26, R28 and R29 are declared together, while R27 comes later after ER29; the numeric gap
    /// here does not mean a name is missing.
    /// </summary>
    internal static readonly XSharp.__Symbol _R26 = new XSharp.__Symbol("R26");
    internal static readonly XSharp.__Symbol _FIXEDTEXT42 = new XSharp.__Symbol("FIXEDTEXT42");
    internal static readonly XSharp.__Symbol _R28 = new XSharp.__Symbol("R28");
    internal static readonly XSharp.__Symbol _R29 = new XSharp.__Symbol("R29");
    internal static readonly XSharp.__Symbol _FIXEDTEXT43 = new XSharp.__Symbol("FIXEDTEXT43");
    internal static readonly XSharp.__Symbol _FIXEDTEXT44 = new XSharp.__Symbol("FIXEDTEXT44");
    /// <summary>
    /// TXTRODCIS is a different string from RODCIS and SC_RODCIS, so a lookup under TXTRODCIS never
    /// reaches either of those.
    /// </summary>
    internal static readonly XSharp.__Symbol _TXTRODCIS = new XSharp.__Symbol("TXTRODCIS");
    internal static readonly XSharp.__Symbol _TXTPRIEZVISKO = new XSharp.__Symbol("TXTPRIEZVISKO");
    internal static readonly XSharp.__Symbol _TXTULICA = new XSharp.__Symbol("TXTULICA");
    /// <summary>
    /// TXTPARCELA is the only PARCELA name in this class; no plain or SC_ field goes with it.
    /// </summary>
    internal static readonly XSharp.__Symbol _TXTPARCELA = new XSharp.__Symbol("TXTPARCELA");
    /// <summary>
    /// ER29 and R29 are distinct names. The symbol matches ER29 as a whole and never resolves to
    /// R29.
    /// </summary>
    internal static readonly XSharp.__Symbol _ER29 = new XSharp.__Symbol("ER29");
    /// <summary>
    /// R27 is declared after ER29, out of numeric order with R26 and R28.
    /// </summary>
    internal static readonly XSharp.__Symbol _R27 = new XSharp.__Symbol("R27");
    internal static readonly XSharp.__Symbol _FIXEDTEXT45 = new XSharp.__Symbol("FIXEDTEXT45");
    /// <summary>
    /// R18H and R18I complete the R18 set begun with R18A to R18G far above; their TXT fields
    /// TXT18H and TXT18I follow a few lines below.
    /// </summary>
    internal static readonly XSharp.__Symbol _R18H = new XSharp.__Symbol("R18H");
    internal static readonly XSharp.__Symbol _R18I = new XSharp.__Symbol("R18I");
    internal static readonly XSharp.__Symbol _FIXEDTEXT46 = new XSharp.__Symbol("FIXEDTEXT46");
    internal static readonly XSharp.__Symbol _FIXEDTEXT47 = new XSharp.__Symbol("FIXEDTEXT47");
    /// <summary>
    /// R22I is declared before R22H, and R23 and R25 swap the same way, while R24 keeps H before I.
    /// Order does not matter, since each symbol is built from its own string.
    /// </summary>
    internal static readonly XSharp.__Symbol _R22I = new XSharp.__Symbol("R22I");
    internal static readonly XSharp.__Symbol _R22H = new XSharp.__Symbol("R22H");
    internal static readonly XSharp.__Symbol _R24H = new XSharp.__Symbol("R24H");
    internal static readonly XSharp.__Symbol _R24I = new XSharp.__Symbol("R24I");
    internal static readonly XSharp.__Symbol _R23I = new XSharp.__Symbol("R23I");
    internal static readonly XSharp.__Symbol _R23H = new XSharp.__Symbol("R23H");
    internal static readonly XSharp.__Symbol _R25I = new XSharp.__Symbol("R25I");
    internal static readonly XSharp.__Symbol _R25H = new XSharp.__Symbol("R25H");
    internal static readonly XSharp.__Symbol _FIXEDTEXT48 = new XSharp.__Symbol("FIXEDTEXT48");
    internal static readonly XSharp.__Symbol _FIXEDTEXT49 = new XSharp.__Symbol("FIXEDTEXT49");
    internal static readonly XSharp.__Symbol _FIXEDTEXT50 = new XSharp.__Symbol("FIXEDTEXT50");
    internal static readonly XSharp.__Symbol _FIXEDTEXT51 = new XSharp.__Symbol("FIXEDTEXT51");
    internal static readonly XSharp.__Symbol _FIXEDTEXT52 = new XSharp.__Symbol("FIXEDTEXT52");
    internal static readonly XSharp.__Symbol _FIXEDTEXT53 = new XSharp.__Symbol("FIXEDTEXT53");
    internal static readonly XSharp.__Symbol _FIXEDTEXT54 = new XSharp.__Symbol("FIXEDTEXT54");
    internal static readonly XSharp.__Symbol _FIXEDTEXT55 = new XSharp.__Symbol("FIXEDTEXT55");
    internal static readonly XSharp.__Symbol _TXT18H = new XSharp.__Symbol("TXT18H");
    internal static readonly XSharp.__Symbol _TXT18I = new XSharp.__Symbol("TXT18I");
    internal static readonly XSharp.__Symbol _TXT22H = new XSharp.__Symbol("TXT22H");
    internal static readonly XSharp.__Symbol _TXT22I = new XSharp.__Symbol("TXT22I");
    internal static readonly XSharp.__Symbol _TXT23H = new XSharp.__Symbol("TXT23H");
    internal static readonly XSharp.__Symbol _TXT23I = new XSharp.__Symbol("TXT23I");
    internal static readonly XSharp.__Symbol _TXT24H = new XSharp.__Symbol("TXT24H");
    internal static readonly XSharp.__Symbol _TXT24I = new XSharp.__Symbol("TXT24I");
    internal static readonly XSharp.__Symbol _TXT25H = new XSharp.__Symbol("TXT25H");
    internal static readonly XSharp.__Symbol _TXT25I = new XSharp.__Symbol("TXT25I");
    internal static readonly XSharp.__Symbol _FIXEDTEXT56 = new XSharp.__Symbol("FIXEDTEXT56");
    /// <summary>
    /// ZOBRAZOKNO2015, ZOBRAZDOKLAD and ZOZNAMUPVSOKNO are kept in the same table as the control
    /// names. A symbol holds only a name, so the same kind of value can stand for either a window
    /// or a control.
    /// </summary>
    internal static readonly XSharp.__Symbol _ZOBRAZOKNO2015 = new XSharp.__Symbol("ZOBRAZOKNO2015");
    /// <summary>
    /// CASPODANIA and the three DATUM names that follow are separate strings. DATUMPODANIA shares
    /// nothing with DATUM as far as symbol matching goes.
    /// </summary>
    internal static readonly XSharp.__Symbol _CASPODANIA = new XSharp.__Symbol("CASPODANIA");
    internal static readonly XSharp.__Symbol _DATUMNOTIFIKACIE = new XSharp.__Symbol("DATUMNOTIFIKACIE");
    internal static readonly XSharp.__Symbol _DATUMPODANIA = new XSharp.__Symbol("DATUMPODANIA");
    internal static readonly XSharp.__Symbol _DATUMPREVZATIA = new XSharp.__Symbol("DATUMPREVZATIA");
    /// <summary>
    /// FORMAT is kept as a control name like the rest; the field is named _FORMAT, following the
    /// rule of an underscore before the quoted string.
    /// </summary>
    internal static readonly XSharp.__Symbol _FORMAT = new XSharp.__Symbol("FORMAT");
    /// <summary>
    /// ID_EDESK, ID_UPVS and TXTID_UPVS keep the underscore inside the name, so the matched string
    /// must contain it exactly.
    /// </summary>
    internal static readonly XSharp.__Symbol _ID_EDESK = new XSharp.__Symbol("ID_EDESK");
    internal static readonly XSharp.__Symbol _ID_UPVS = new XSharp.__Symbol("ID_UPVS");
    /// <summary>
    /// SC_ULICA and SC_ULICA1 have no plain ULICA field in this class, only TXTULICA, so a lookup
    /// under ULICA would need a new field.
    /// </summary>
    internal static readonly XSharp.__Symbol _SC_ULICA = new XSharp.__Symbol("SC_ULICA");
    internal static readonly XSharp.__Symbol _SC_OBEC = new XSharp.__Symbol("SC_OBEC");
    internal static readonly XSharp.__Symbol _TXTID_UPVS = new XSharp.__Symbol("TXTID_UPVS");
    /// <summary>
    /// SC_RC, SC_RC1, SC_RC2, SC_RC4 and SC_RC5 are declared, but SC_RC3 is not; a lookup under
    /// that name needs its own symbol.
    /// </summary>
    internal static readonly XSharp.__Symbol _SC_RC = new XSharp.__Symbol("SC_RC");
    internal static readonly XSharp.__Symbol _PRIEZVISKO = new XSharp.__Symbol("PRIEZVISKO");
    internal static readonly XSharp.__Symbol _RC = new XSharp.__Symbol("RC");
    internal static readonly XSharp.__Symbol _PRAV = new XSharp.__Symbol("PRAV");
    /// <summary>
    /// TYP_WS and POPIS_WS are full names of their own. POPIS_WS does not match the POPIS field
    /// declared earlier.
    /// </summary>
    internal static readonly XSharp.__Symbol _TYP_WS = new XSharp.__Symbol("TYP_WS");
    internal static readonly XSharp.__Symbol _POPIS_WS = new XSharp.__Symbol("POPIS_WS");
    internal static readonly XSharp.__Symbol _SC_RC1 = new XSharp.__Symbol("SC_RC1");
    internal static readonly XSharp.__Symbol _SC_RC2 = new XSharp.__Symbol("SC_RC2");
    /// <summary>
    /// SC_RODCIS1 pairs by name with RODCIS1, which is declared far above; the two fields do not
    /// need to sit together.
    /// </summary>
    internal static readonly XSharp.__Symbol _SC_RODCIS1 = new XSharp.__Symbol("SC_RODCIS1");
    internal static readonly XSharp.__Symbol _SC_RC4 = new XSharp.__Symbol("SC_RC4");
    internal static readonly XSharp.__Symbol _SC_RC5 = new XSharp.__Symbol("SC_RC5");
    internal static readonly XSharp.__Symbol _SC_ULICA1 = new XSharp.__Symbol("SC_ULICA1");
    internal static readonly XSharp.__Symbol _ZOZNAMUPVSOKNO = new XSharp.__Symbol("ZOZNAMUPVSOKNO");
    /// <summary>
    /// BROWSEVIEW and FORMVIEW are stored just like the others. Nothing in this class ties them to
    /// any particular window.
    /// </summary>
    internal static readonly XSharp.__Symbol _BROWSEVIEW = new XSharp.__Symbol("BROWSEVIEW");
    /// <summary>
    /// FORMVIEW is the last field. A new symbol can go anywhere in the class, since nothing depends
    /// on the order of declaration.
    /// </summary>
    internal static readonly XSharp.__Symbol _FORMVIEW = new XSharp.__Symbol("FORMVIEW");
}
