/*
 * Defines integer constants in two static classes, PaymentWindowIds and EvidenceWindowIds. Each
 * name is a group prefix followed by a suffix. There are no methods and no mutable state: callers
 * only compare or pass these values. Because the values are const, each use is compiled into the
 * calling code. Values are unique only inside one prefix group, and the same number recurs across
 * groups, so a number alone does not tell which name it came from.
 */
namespace HromadneUhrady
{
    /// <summary>
    /// Holds two groups. The W_UHRADY_ names without _SUB_ run from 100 to 174 with no gaps (75
    /// values). The W_UHRADY_SUB_ names run from 100 to 134 with no gaps (35 values).
    /// </summary>
    internal static class PaymentWindowIds
    {
        /// <summary>
        /// The constants are sorted by name, not by value, so FIXEDTEXT7 comes after FIXEDTEXT22.
        /// To add a name, look for the highest value in its group (174 here) instead of reading the
        /// last line, because reusing a number inside a group makes two names indistinguishable.
        /// </summary>
        internal const int W_UHRADY_AUN = 168;
        internal const int W_UHRADY_AUP = 169;
        internal const int W_UHRADY_BTNALL = 167;
        internal const int W_UHRADY_BTNEXPUCT = 157;
        internal const int W_UHRADY_BTNHLAEP = 166;
        internal const int W_UHRADY_BTNKONTROLAEXPORTU = 163;
        internal const int W_UHRADY_BTNKONTROLAEXPORTU1 = 164;
        internal const int W_UHRADY_BTNNEZNAMY = 151;
        internal const int W_UHRADY_BTNNOVY = 109;
        internal const int W_UHRADY_BTNNULL = 112;
        internal const int W_UHRADY_BTNNULUJHLADAJ = 143;
        internal const int W_UHRADY_BTNOPUSTI = 142;
        internal const int W_UHRADY_BTNPREDPIS = 174;
        internal const int W_UHRADY_BTNSTORNO = 161;
        internal const int W_UHRADY_BTNTLAC = 152;
        internal const int W_UHRADY_BTNVYMAZ = 111;
        internal const int W_UHRADY_BTNZAPIS = 108;
        internal const int W_UHRADY_BTNZMENA = 110;
        internal const int W_UHRADY_BYTY = 144;
        internal const int W_UHRADY_CBOPAKOVANY = 160;
        internal const int W_UHRADY_CBPO = 132;
        internal const int W_UHRADY_CBPOKLADNA = 165;
        internal const int W_UHRADY_DATPREV = 101;
        internal const int W_UHRADY_DATUHR = 100;
        internal const int W_UHRADY_DD = 153;
        internal const int W_UHRADY_DEN = 141;
        internal const int W_UHRADY_DRUHM = 102;
        internal const int W_UHRADY_DRUHUHR = 131;
        internal const int W_UHRADY_ESUMAM = 162;
        internal const int W_UHRADY_EVCM = 158;
        internal const int W_UHRADY_FIXEDTEXT1 = 113;
        internal const int W_UHRADY_FIXEDTEXT10 = 127;
        internal const int W_UHRADY_FIXEDTEXT11 = 130;
        internal const int W_UHRADY_FIXEDTEXT12 = 156;
        internal const int W_UHRADY_FIXEDTEXT15 = 129;
        internal const int W_UHRADY_FIXEDTEXT16 = 134;
        internal const int W_UHRADY_FIXEDTEXT17 = 135;
        internal const int W_UHRADY_FIXEDTEXT19 = 136;
        internal const int W_UHRADY_FIXEDTEXT20 = 137;
        internal const int W_UHRADY_FIXEDTEXT21 = 138;
        internal const int W_UHRADY_FIXEDTEXT22 = 139;
        internal const int W_UHRADY_FIXEDTEXT7 = 125;
        internal const int W_UHRADY_FIXEDTEXT8 = 126;
        internal const int W_UHRADY_FIXEDTEXT9 = 155;
        internal const int W_UHRADY_GROUPBOX2 = 116;
        internal const int W_UHRADY_GROUPROZDEL = 150;
        internal const int W_UHRADY_ICOM = 103;
        internal const int W_UHRADY_KS = 154;
        internal const int W_UHRADY_MESIAC = 140;
        internal const int W_UHRADY_NEHM = 128;
        internal const int W_UHRADY_PAMATAJDRUH = 159;
        internal const int W_UHRADY_PCM = 104;
        internal const int W_UHRADY_PES = 170;
        internal const int W_UHRADY_POPISM = 107;
        internal const int W_UHRADY_POPLATNIK = 105;
        internal const int W_UHRADY_POZEMKY = 146;
        internal const int W_UHRADY_PSCMESTO = 115;
        internal const int W_UHRADY_RBDATUM = 120;
        internal const int W_UHRADY_RBICO = 122;
        internal const int W_UHRADY_RBMENO = 123;
        internal const int W_UHRADY_RBSUMA = 121;
        internal const int W_UHRADY_RBZAPIS = 119;
        internal const int W_UHRADY_RC = 133;
        internal const int W_UHRADY_STAVBY = 145;
        /// <summary>
        /// The _SUB_ group starts again at 100, so the same names carry different numbers.
        /// W_UHRADY_SUB_DATUHR is 109 while W_UHRADY_DATUHR is 100. W_UHRADY_SUB_DATPREV, 110,
        /// equals W_UHRADY_BTNZMENA.
        /// </summary>
        internal const int W_UHRADY_SUB_BYTY = 118;
        internal const int W_UHRADY_SUB_DATPREV = 110;
        internal const int W_UHRADY_SUB_DATUHR = 109;
        internal const int W_UHRADY_SUB_DD = 127;
        internal const int W_UHRADY_SUB_DRUH = 133;
        internal const int W_UHRADY_SUB_ESUMA = 130;
        internal const int W_UHRADY_SUB_ID = 108;
        internal const int W_UHRADY_SUB_KS = 126;
        internal const int W_UHRADY_SUB_OKRUH = 131;
        internal const int W_UHRADY_SUB_PODNIK = 113;
        internal const int W_UHRADY_SUB_POPIS = 114;
        internal const int W_UHRADY_SUB_POZEMKY = 120;
        internal const int W_UHRADY_SUB_PRAV = 115;
        internal const int W_UHRADY_SUB_RODCIS = 112;
        internal const int W_UHRADY_SUB_RODCIS1 = 116;
        /// <summary>
        /// The _SC_ names are not a fixed distance from their partners. W_UHRADY_SUB_SC_ID is 100
        /// against W_UHRADY_SUB_ID at 108, while W_UHRADY_SUB_SC_STAV is 125 against
        /// W_UHRADY_SUB_STAV at 124. No offset arithmetic holds in this class.
        /// </summary>
        internal const int W_UHRADY_SUB_SC_DATPREV = 102;
        internal const int W_UHRADY_SUB_SC_DATUHR = 101;
        internal const int W_UHRADY_SUB_SC_DD = 129;
        internal const int W_UHRADY_SUB_SC_DD1 = 132;
        internal const int W_UHRADY_SUB_SC_DD2 = 134;
        internal const int W_UHRADY_SUB_SC_ICO = 104;
        internal const int W_UHRADY_SUB_SC_ICO1 = 117;
        internal const int W_UHRADY_SUB_SC_ID = 100;
        internal const int W_UHRADY_SUB_SC_KS = 128;
        internal const int W_UHRADY_SUB_SC_PODNIK = 105;
        internal const int W_UHRADY_SUB_SC_POPIS = 106;
        internal const int W_UHRADY_SUB_SC_PRAV = 107;
        internal const int W_UHRADY_SUB_SC_STAV = 125;
        internal const int W_UHRADY_SUB_SC_SUMA = 103;
        internal const int W_UHRADY_SUB_STAV = 124;
        internal const int W_UHRADY_SUB_STAVBY = 119;
        internal const int W_UHRADY_SUB_SUMA = 111;
        internal const int W_UHRADY_SUB_TEXTBYTY = 121;
        internal const int W_UHRADY_SUB_TEXTPOZ = 123;
        internal const int W_UHRADY_SUB_TEXTSTA = 122;
        internal const int W_UHRADY_SUMAM = 106;
        internal const int W_UHRADY_SUMAUHRAD = 124;
        internal const int W_UHRADY_TEXTBYTY = 147;
        internal const int W_UHRADY_TEXTPOZEMKY = 149;
        internal const int W_UHRADY_TEXTSTAVBY = 148;
        internal const int W_UHRADY_TRIEDENIE = 118;
        internal const int W_UHRADY_TXTAUN = 171;
        internal const int W_UHRADY_TXTAUP = 172;
        internal const int W_UHRADY_TXTPES = 173;
        internal const int W_UHRADY_ULICA = 114;
        /// <summary>
        /// Belongs to the group without _SUB_ despite its name. Its value, 117, is the same as
        /// W_UHRADY_SUB_SC_ICO1.
        /// </summary>
        internal const int W_UHRADY_W_UHRADY_SUB = 117;
    } // PaymentWindowIds
} // HromadneUhrady
namespace HromadneUhrady
{
    /// <summary>
    /// Holds two groups. W_EVIDPOPL_W_EVIDPOPL_SUB, W_EVIDPOPL_BTNPRENOS and W_EVIDPOPL_BTNOPUSTI
    /// take 100 to 102. The 48 W_EVIDPOPL_SUB_ names run from 100 to 147 with no gaps, so those
    /// first three share numbers with W_EVIDPOPL_SUB_SC_PRIEZV, _SC_RODCIS and _SC_MENO.
    /// </summary>
    internal static class EvidenceWindowIds
    {
        internal const int W_EVIDPOPL_BTNOPUSTI = 102;
        internal const int W_EVIDPOPL_BTNPRENOS = 101;
        /// <summary>
        /// Each of the 24 W_EVIDPOPL_SUB_SC_ names here is exactly 24 below its partner without
        /// _SC_. For example, W_EVIDPOPL_SUB_SC_ALK is 113 and W_EVIDPOPL_SUB_ALK is 137, and
        /// W_EVIDPOPL_SUB_SC_SMK at 123 pairs with W_EVIDPOPL_SUB_SMK at 147. The _SC_ names fill
        /// 100 to 123 and their partners fill 124 to 147, so a new pair appended after 147 would
        /// not keep that spacing.
        /// </summary>
        internal const int W_EVIDPOPL_SUB_ALK = 137;
        internal const int W_EVIDPOPL_SUB_AUV = 142;
        internal const int W_EVIDPOPL_SUB_AUZ = 141;
        internal const int W_EVIDPOPL_SUB_BYT = 134;
        internal const int W_EVIDPOPL_SUB_MENO = 126;
        internal const int W_EVIDPOPL_SUB_NAZOV = 129;
        internal const int W_EVIDPOPL_SUB_NEH = 133;
        internal const int W_EVIDPOPL_SUB_PES = 136;
        internal const int W_EVIDPOPL_SUB_POZ = 132;
        internal const int W_EVIDPOPL_SUB_PRAV = 131;
        internal const int W_EVIDPOPL_SUB_PRIEZV = 124;
        /// <summary>
        /// W_EVIDPOPL_SUB_PRIEZVISKO, 145, and W_EVIDPOPL_SUB_PRIEZV, 124, are separate names with
        /// separate values, and each has its own _SC_ partner 24 below it.
        /// </summary>
        internal const int W_EVIDPOPL_SUB_PRIEZVISKO = 145;
        internal const int W_EVIDPOPL_SUB_RC = 130;
        internal const int W_EVIDPOPL_SUB_RODCIS = 125;
        internal const int W_EVIDPOPL_SUB_SC_ALK = 113;
        internal const int W_EVIDPOPL_SUB_SC_AUV = 118;
        internal const int W_EVIDPOPL_SUB_SC_AUZ = 117;
        internal const int W_EVIDPOPL_SUB_SC_BYT = 110;
        internal const int W_EVIDPOPL_SUB_SC_MENO = 102;
        internal const int W_EVIDPOPL_SUB_SC_NAZOV = 105;
        internal const int W_EVIDPOPL_SUB_SC_NEH = 109;
        internal const int W_EVIDPOPL_SUB_SC_PES = 112;
        internal const int W_EVIDPOPL_SUB_SC_POZ = 108;
        internal const int W_EVIDPOPL_SUB_SC_PRAV = 107;
        internal const int W_EVIDPOPL_SUB_SC_PRIEZV = 100;
        internal const int W_EVIDPOPL_SUB_SC_PRIEZVISKO = 121;
        internal const int W_EVIDPOPL_SUB_SC_RC = 106;
        internal const int W_EVIDPOPL_SUB_SC_RODCIS = 101;
        internal const int W_EVIDPOPL_SUB_SC_SME = 122;
        internal const int W_EVIDPOPL_SUB_SC_SMK = 123;
        internal const int W_EVIDPOPL_SUB_SC_STA = 111;
        internal const int W_EVIDPOPL_SUB_SC_STK = 114;
        internal const int W_EVIDPOPL_SUB_SC_TITUL = 103;
        internal const int W_EVIDPOPL_SUB_SC_UBY = 115;
        internal const int W_EVIDPOPL_SUB_SC_ULICA = 104;
        internal const int W_EVIDPOPL_SUB_SC_UZI = 120;
        internal const int W_EVIDPOPL_SUB_SC_VER = 119;
        internal const int W_EVIDPOPL_SUB_SC_VST = 116;
        internal const int W_EVIDPOPL_SUB_SME = 146;
        internal const int W_EVIDPOPL_SUB_SMK = 147;
        internal const int W_EVIDPOPL_SUB_STA = 135;
        internal const int W_EVIDPOPL_SUB_STK = 138;
        internal const int W_EVIDPOPL_SUB_TITUL = 127;
        internal const int W_EVIDPOPL_SUB_UBY = 139;
        internal const int W_EVIDPOPL_SUB_ULICA = 128;
        internal const int W_EVIDPOPL_SUB_UZI = 144;
        internal const int W_EVIDPOPL_SUB_VER = 143;
        internal const int W_EVIDPOPL_SUB_VST = 140;
        /// <summary>
        /// Comes last in name order but holds the lowest value of its group, 100.
        /// </summary>
        internal const int W_EVIDPOPL_W_EVIDPOPL_SUB = 100;
    } // EvidenceWindowIds
} // HromadneUhrady
