#pragma warning disable 1591
namespace TaxForms
{
    /// <summary>
    /// Holds only const int fields and no methods or state. Because they are const, the compiler
    /// puts each value straight into the code at every use, so a name can serve as a case label in
    /// a switch. Within a group the declarations follow the alphabetical order of their names, not
    /// their numeric order. To find the next free number in a group, look for the group's highest
    /// value rather than the last line of the group.
    /// </summary>
    internal static class FormFieldIds
    {
        /// <summary>
        /// The PREHLADDZN group covers 100–114, with each number used once. The six FIXEDTEXT ids
        /// take the top of that range, 109–114. The six PREHLADDZN_SUB_ ids reuse the prefixes of
        /// the six later SUB_PREHLAD groups (PES 100, AUTPRED 101, AUTNEVYH 105, BYT 106, STAVBY
        /// 107, POZEMKY 108). The three TMST ids fill the gaps between them at 102, 103 and 104.
        /// </summary>
        internal const int PREHLADDZN_FIXEDTEXT1 = 109;
        internal const int PREHLADDZN_FIXEDTEXT2 = 110;
        internal const int PREHLADDZN_FIXEDTEXT3 = 111;
        internal const int PREHLADDZN_FIXEDTEXT4 = 112;
        internal const int PREHLADDZN_FIXEDTEXT5 = 113;
        internal const int PREHLADDZN_FIXEDTEXT6 = 114;
        internal const int PREHLADDZN_SUB_PREHLADAUTNEVYH = 105;
        internal const int PREHLADDZN_SUB_PREHLADAUTPRED = 101;
        internal const int PREHLADDZN_SUB_PREHLADBYT = 106;
        internal const int PREHLADDZN_SUB_PREHLADPES = 100;
        internal const int PREHLADDZN_SUB_PREHLADPOZEMKY = 108;
        internal const int PREHLADDZN_SUB_PREHLADSTAVBY = 107;
        /// <summary>
        /// This id keeps the PREHLADDZN numbering (104, between PREHLADDZN_TMSTAUTPRED at 103 and
        /// PREHLADDZN_SUB_PREHLADAUTNEVYH at 105), even though its name lacks the group prefix. A
        /// search for the prefix will therefore miss it. Without it, the group's range 100–114
        /// would have a gap.
        /// </summary>
        internal const int OverviewTmstUnregisteredVehicle = 104;
        internal const int PREHLADDZN_TMSTAUTPRED = 103;
        internal const int PREHLADDZN_TMSTPES = 102;
        /// <summary>
        /// The SUB_PREHLADAUTNEVYH group has 25 ids covering 100–124, each used once. Alphabetical
        /// order scatters the values: DRUH_TOVAROV is 100, ADRESA_PREV is 101, and SADZBA is 102
        /// although it is listed much later.
        /// </summary>
        internal const int SUB_PREHLADAUTNEVYH_ADRESA_PREV = 101;
        internal const int SUB_PREHLADAUTNEVYH_BTNNAVRAT1 = 114;
        internal const int SUB_PREHLADAUTNEVYH_BTNZAPIS1 = 113;
        /// <summary>
        /// DATUMDO gets the lower number (105) and DATUMOD the higher (106). Code that relies on
        /// the numeric order of these ids sees them in that order, not in the order of their names.
        /// </summary>
        internal const int SUB_PREHLADAUTNEVYH_DATUMDO = 105;
        internal const int SUB_PREHLADAUTNEVYH_DATUMOD = 106;
        internal const int SUB_PREHLADAUTNEVYH_DRUH_TOVAROV = 100;
        internal const int SUB_PREHLADAUTNEVYH_DRUH1 = 103;
        internal const int SUB_PREHLADAUTNEVYH_FIXEDTEXT17 = 108;
        internal const int SUB_PREHLADAUTNEVYH_FIXEDTEXT22 = 109;
        internal const int SUB_PREHLADAUTNEVYH_FIXEDTEXT24 = 121;
        internal const int SUB_PREHLADAUTNEVYH_IDENT_CISLO = 118;
        internal const int SUB_PREHLADAUTNEVYH_POCDNI = 104;
        internal const int SUB_PREHLADAUTNEVYH_PORCIS = 123;
        internal const int SUB_PREHLADAUTNEVYH_PREDPIS = 115;
        internal const int SUB_PREHLADAUTNEVYH_SADZBA = 102;
        /// <summary>
        /// The SC_POPL and SC_POPLATOK suffixes do not follow their numbers: SC_POPL8 is 111,
        /// SC_POPL9 112, SC_POPL10 119, SC_POPL11 120 and SC_POPL12 122. SC_POPLATOK5, 6 and 7 take
        /// 107, 110 and 116.
        /// </summary>
        internal const int SUB_PREHLADAUTNEVYH_SC_POPL10 = 119;
        internal const int SUB_PREHLADAUTNEVYH_SC_POPL11 = 120;
        internal const int SUB_PREHLADAUTNEVYH_SC_POPL12 = 122;
        internal const int SUB_PREHLADAUTNEVYH_SC_POPL8 = 111;
        internal const int SUB_PREHLADAUTNEVYH_SC_POPL9 = 112;
        internal const int SUB_PREHLADAUTNEVYH_SC_POPLATOK5 = 107;
        internal const int SUB_PREHLADAUTNEVYH_SC_POPLATOK6 = 110;
        internal const int SUB_PREHLADAUTNEVYH_SC_POPLATOK7 = 116;
        internal const int SUB_PREHLADAUTNEVYH_TXTZNAMKA3 = 124;
        internal const int SUB_PREHLADAUTNEVYH_VYROB_CISLO = 117;
        /// <summary>
        /// The SUB_PREHLADAUTPRED group repeats the 25 suffixes of SUB_PREHLADAUTNEVYH with the
        /// same number for each. For example, ADRESA_PREV is 101, BTNZAPIS1 is 113 and TXTZNAMKA3
        /// is 124 in both groups. Code that treats the two groups alike by number keeps working
        /// only while each change is made to both groups.
        /// </summary>
        internal const int SUB_PREHLADAUTPRED_ADRESA_PREV = 101;
        internal const int SUB_PREHLADAUTPRED_BTNNAVRAT1 = 114;
        internal const int SUB_PREHLADAUTPRED_BTNZAPIS1 = 113;
        internal const int SUB_PREHLADAUTPRED_DATUMDO = 105;
        internal const int SUB_PREHLADAUTPRED_DATUMOD = 106;
        internal const int SUB_PREHLADAUTPRED_DRUH_TOVAROV = 100;
        internal const int SUB_PREHLADAUTPRED_DRUH1 = 103;
        internal const int SUB_PREHLADAUTPRED_FIXEDTEXT17 = 108;
        internal const int SUB_PREHLADAUTPRED_FIXEDTEXT22 = 109;
        internal const int SUB_PREHLADAUTPRED_FIXEDTEXT24 = 121;
        internal const int SUB_PREHLADAUTPRED_IDENT_CISLO = 118;
        internal const int SUB_PREHLADAUTPRED_POCDNI = 104;
        internal const int SUB_PREHLADAUTPRED_PORCIS = 123;
        internal const int SUB_PREHLADAUTPRED_PREDPIS = 115;
        internal const int SUB_PREHLADAUTPRED_SADZBA = 102;
        internal const int SUB_PREHLADAUTPRED_SC_POPL10 = 119;
        internal const int SUB_PREHLADAUTPRED_SC_POPL11 = 120;
        internal const int SUB_PREHLADAUTPRED_SC_POPL12 = 122;
        internal const int SUB_PREHLADAUTPRED_SC_POPL8 = 111;
        internal const int SUB_PREHLADAUTPRED_SC_POPL9 = 112;
        internal const int SUB_PREHLADAUTPRED_SC_POPLATOK5 = 107;
        internal const int SUB_PREHLADAUTPRED_SC_POPLATOK6 = 110;
        internal const int SUB_PREHLADAUTPRED_SC_POPLATOK7 = 116;
        internal const int SUB_PREHLADAUTPRED_TXTZNAMKA3 = 124;
        internal const int SUB_PREHLADAUTPRED_VYROB_CISLO = 117;
        /// <summary>
        /// The SUB_PREHLADBYT group has 128 ids covering 100–227, each used once, so the lowest
        /// free number above the group is 228. Its ids for addresses and parcels sit low: ULICA
        /// 100... ULICA is 101, ULICAC 102, CISUL 103, SUPIS 104, then CISKU and NAZKU at 105 and
        /// 106.
        /// </summary>
        internal const int SUB_PREHLADBYT_BTNBYT = 166;
        internal const int SUB_PREHLADBYT_BTNKATASTER = 165;
        /// <summary>
        /// BTNBYT (166), BTNKATASTER (165) and BTNKOEF (188) are the only BTN ids in this group.
        /// Their numbers are far apart, so they cannot be recognised by a range check.
        /// </summary>
        internal const int SUB_PREHLADBYT_BTNKOEF = 188;
        internal const int SUB_PREHLADBYT_C_OSLOB = 120;
        internal const int SUB_PREHLADBYT_CISBYTU = 113;
        internal const int SUB_PREHLADBYT_CISKU = 105;
        internal const int SUB_PREHLADBYT_CISUL = 103;
        internal const int SUB_PREHLADBYT_DAT_OSL_OD = 124;
        internal const int SUB_PREHLADBYT_DAT_OSLOB = 126;
        internal const int SUB_PREHLADBYT_DOP_VYM = 131;
        internal const int SUB_PREHLADBYT_DOVULAVY = 122;
        /// <summary>
        /// DRUH is 202 while DRUH1 is 111. A plain and a numbered form of the same suffix are
        /// separate constants with unrelated values, and the same holds for PARC/PARC1/PARC2 and
        /// PARCELA/PARCELA1.
        /// </summary>
        internal const int SUB_PREHLADBYT_DRUH = 202;
        internal const int SUB_PREHLADBYT_DRUH1 = 111;
        internal const int SUB_PREHLADBYT_EL = 129;
        internal const int SUB_PREHLADBYT_EP_DAN = 217;
        internal const int SUB_PREHLADBYT_EXP_DOBA = 132;
        /// <summary>
        /// The numeral after FIXEDTEXT does not track the value: FIXEDTEXT28 is 207 but FIXEDTEXT29
        /// is 174. FIXEDTEXT28 and THEFIXEDTEXT28 (220) are two different constants, so the THE
        /// part of the name must be kept when referring to one of them.
        /// </summary>
        internal const int SUB_PREHLADBYT_FIXEDTEXT28 = 207;
        internal const int SUB_PREHLADBYT_FIXEDTEXT29 = 174;
        internal const int SUB_PREHLADBYT_FIXEDTEXT30 = 175;
        internal const int SUB_PREHLADBYT_FIXEDTEXT31 = 182;
        internal const int SUB_PREHLADBYT_FIXEDTEXT32 = 172;
        internal const int SUB_PREHLADBYT_FIXEDTEXT33 = 201;
        internal const int SUB_PREHLADBYT_FIXEDTEXT34 = 173;
        internal const int SUB_PREHLADBYT_FIXEDTEXT35 = 183;
        internal const int SUB_PREHLADBYT_FIXEDTEXT37 = 205;
        internal const int SUB_PREHLADBYT_FIXEDTEXT38 = 227;
        internal const int SUB_PREHLADBYT_FIXEDTEXT39 = 176;
        internal const int SUB_PREHLADBYT_FIXEDTEXT40 = 177;
        internal const int SUB_PREHLADBYT_FIXEDTEXT41 = 187;
        internal const int SUB_PREHLADBYT_FIXEDTEXT44 = 180;
        internal const int SUB_PREHLADBYT_FIXEDTEXT45 = 184;
        internal const int SUB_PREHLADBYT_FIXEDTEXT46 = 185;
        internal const int SUB_PREHLADBYT_FIXEDTEXT47 = 186;
        internal const int SUB_PREHLADBYT_FIXEDTEXT48 = 189;
        internal const int SUB_PREHLADBYT_FIXEDTEXT49 = 190;
        internal const int SUB_PREHLADBYT_FIXEDTEXT50 = 191;
        internal const int SUB_PREHLADBYT_FIXEDTEXT51 = 192;
        internal const int SUB_PREHLADBYT_FIXEDTEXT52 = 193;
        internal const int SUB_PREHLADBYT_FIXEDTEXT53 = 194;
        internal const int SUB_PREHLADBYT_FIXEDTEXT54 = 196;
        internal const int SUB_PREHLADBYT_FIXEDTEXT55 = 197;
        internal const int SUB_PREHLADBYT_FIXEDTEXT56 = 200;
        internal const int SUB_PREHLADBYT_FIXEDTEXT58 = 208;
        internal const int SUB_PREHLADBYT_FIXEDTEXT60 = 209;
        internal const int SUB_PREHLADBYT_FIXEDTEXT62 = 211;
        internal const int SUB_PREHLADBYT_FIXEDTEXT63 = 216;
        /// <summary>
        /// The GROUPBOX ids are not numbered in suffix order either. GROUPBOX3 is 178 and GROUPBOX7
        /// 179, while GROUPBOX10 through GROUPBOX17 run from 213 down to 195 and back up to 224.
        /// </summary>
        internal const int SUB_PREHLADBYT_GROUPBOX10 = 213;
        internal const int SUB_PREHLADBYT_GROUPBOX11 = 206;
        internal const int SUB_PREHLADBYT_GROUPBOX12 = 204;
        internal const int SUB_PREHLADBYT_GROUPBOX13 = 195;
        internal const int SUB_PREHLADBYT_GROUPBOX14 = 214;
        internal const int SUB_PREHLADBYT_GROUPBOX15 = 221;
        internal const int SUB_PREHLADBYT_GROUPBOX16 = 223;
        internal const int SUB_PREHLADBYT_GROUPBOX17 = 224;
        internal const int SUB_PREHLADBYT_GROUPBOX3 = 178;
        internal const int SUB_PREHLADBYT_GROUPBOX7 = 179;
        internal const int SUB_PREHLADBYT_GROUPBOX8 = 212;
        internal const int SUB_PREHLADBYT_GROUPBOX9 = 181;
        internal const int SUB_PREHLADBYT_CHKBEZPODIEL = 222;
        internal const int SUB_PREHLADBYT_CHKPODIEL = 116;
        internal const int SUB_PREHLADBYT_ID_MCASTI = 226;
        internal const int SUB_PREHLADBYT_KS = 164;
        internal const int SUB_PREHLADBYT_LV = 128;
        internal const int SUB_PREHLADBYT_NAZKU = 106;
        internal const int SUB_PREHLADBYT_OSL_ROKY = 125;
        internal const int SUB_PREHLADBYT_OSLOB = 121;
        internal const int SUB_PREHLADBYT_P_DAN = 157;
        /// <summary>
        /// P_DAN, P_DAN_BYT and P_DAN_NEBYT are consecutive, 157–159, so they stay next to each
        /// other in numeric order.
        /// </summary>
        internal const int SUB_PREHLADBYT_P_DAN_BYT = 158;
        internal const int SUB_PREHLADBYT_P_DAN_NEBYT = 159;
        internal const int SUB_PREHLADBYT_PARC = 107;
        internal const int SUB_PREHLADBYT_PARC1 = 108;
        internal const int SUB_PREHLADBYT_PARC2 = 109;
        internal const int SUB_PREHLADBYT_PARCELA = 110;
        internal const int SUB_PREHLADBYT_PARCELA1 = 112;
        internal const int SUB_PREHLADBYT_PERC_ZNIZENIE = 154;
        internal const int SUB_PREHLADBYT_POC_MESIACOV = 151;
        internal const int SUB_PREHLADBYT_POCOBJEKT = 123;
        internal const int SUB_PREHLADBYT_POCOSL = 127;
        /// <summary>
        /// The PODIEL ids come in two consecutive runs of three: PODIELBYT1 133, PODIELBYT 134 and
        /// PODIELBYTSPOLUVL 135, then PODIELNEBYT1 136, PODIELNEBYT 137 and PODIELNEBYTSPOLUVL 138.
        /// The numbered variant comes first in each run.
        /// </summary>
        internal const int SUB_PREHLADBYT_PODIELBYT = 134;
        internal const int SUB_PREHLADBYT_PODIELBYT1 = 133;
        internal const int SUB_PREHLADBYT_PODIELBYTSPOLUVL = 135;
        internal const int SUB_PREHLADBYT_PODIELNEBYT = 137;
        internal const int SUB_PREHLADBYT_PODIELNEBYT1 = 136;
        internal const int SUB_PREHLADBYT_PODIELNEBYTSPOLUVL = 138;
        internal const int SUB_PREHLADBYT_POPIS = 119;
        internal const int SUB_PREHLADBYT_POZN = 215;
        internal const int SUB_PREHLADBYT_PRAV = 162;
        internal const int SUB_PREHLADBYT_PRIEZVISKO = 163;
        /// <summary>
        /// The R ids run through 139–160 but not as one unbroken block. R15A–R21B take 139–150, and
        /// 151 goes to POC_MESIACOV. R22A and R22B take 152–153, 154 goes to PERC_ZNIZENIE, and
        /// R23A and R23B take 155–156. R25 is 160, and there is no R24.
        /// </summary>
        internal const int SUB_PREHLADBYT_R15A = 139;
        internal const int SUB_PREHLADBYT_R15B = 140;
        internal const int SUB_PREHLADBYT_R16A = 141;
        internal const int SUB_PREHLADBYT_R16B = 142;
        internal const int SUB_PREHLADBYT_R17A = 143;
        internal const int SUB_PREHLADBYT_R17B = 144;
        internal const int SUB_PREHLADBYT_R18A = 145;
        internal const int SUB_PREHLADBYT_R18B = 146;
        internal const int SUB_PREHLADBYT_R19 = 147;
        internal const int SUB_PREHLADBYT_R20 = 148;
        internal const int SUB_PREHLADBYT_R21A = 149;
        internal const int SUB_PREHLADBYT_R21B = 150;
        internal const int SUB_PREHLADBYT_R22A = 152;
        internal const int SUB_PREHLADBYT_R22B = 153;
        internal const int SUB_PREHLADBYT_R23A = 155;
        internal const int SUB_PREHLADBYT_R23B = 156;
        internal const int SUB_PREHLADBYT_R25 = 160;
        internal const int SUB_PREHLADBYT_RODCIS = 161;
        internal const int SUB_PREHLADBYT_ROKNADOBUD = 130;
        internal const int SUB_PREHLADBYT_SPOLUVL = 117;
        internal const int SUB_PREHLADBYT_SPOLUVLURCDOH = 118;
        internal const int SUB_PREHLADBYT_SPRAVCA = 115;
        internal const int SUB_PREHLADBYT_SUPIS = 104;
        /// <summary>
        /// The THEFIXEDTEXT ids are spread from 167 (THEFIXEDTEXT1) to 225 (THEFIXEDTEXT32). Their
        /// suffix order and numeric order differ, for instance THEFIXEDTEXT28 is 220 and
        /// THEFIXEDTEXT29 is 199.
        /// </summary>
        internal const int SUB_PREHLADBYT_THEFIXEDTEXT1 = 167;
        internal const int SUB_PREHLADBYT_THEFIXEDTEXT21 = 171;
        internal const int SUB_PREHLADBYT_THEFIXEDTEXT26 = 170;
        internal const int SUB_PREHLADBYT_THEFIXEDTEXT27 = 198;
        internal const int SUB_PREHLADBYT_THEFIXEDTEXT28 = 220;
        internal const int SUB_PREHLADBYT_THEFIXEDTEXT29 = 199;
        internal const int SUB_PREHLADBYT_THEFIXEDTEXT3 = 168;
        internal const int SUB_PREHLADBYT_THEFIXEDTEXT30 = 203;
        internal const int SUB_PREHLADBYT_THEFIXEDTEXT31 = 210;
        internal const int SUB_PREHLADBYT_THEFIXEDTEXT32 = 225;
        internal const int SUB_PREHLADBYT_THEFIXEDTEXT4 = 169;
        /// <summary>
        /// THEGROUPBOX1 holds the group's lowest number, 100. ULICA follows at 101 and ULICAC at
        /// 102.
        /// </summary>
        internal const int SUB_PREHLADBYT_THEGROUPBOX1 = 100;
        internal const int SUB_PREHLADBYT_TXTEP_DAN = 218;
        internal const int SUB_PREHLADBYT_TXTEP_DAN1 = 219;
        internal const int SUB_PREHLADBYT_ULICA = 101;
        internal const int SUB_PREHLADBYT_ULICAC = 102;
        internal const int SUB_PREHLADBYT_VLASTNIK = 114;
        /// <summary>
        /// The SUB_PREHLADPES group has 26 ids covering 100–125, each used once. DATUMOD is 100 and
        /// DATUMDO 101, the reverse of their order in the two vehicle groups, where DATUMDO is
        /// below DATUMOD.
        /// </summary>
        internal const int SUB_PREHLADPES_BTNEDITPLEMENO = 102;
        internal const int SUB_PREHLADPES_DAT_NARPSA = 121;
        internal const int SUB_PREHLADPES_DATUMDO = 101;
        internal const int SUB_PREHLADPES_DATUMOD = 100;
        internal const int SUB_PREHLADPES_DRUH = 105;
        internal const int SUB_PREHLADPES_FARBA = 119;
        internal const int SUB_PREHLADPES_FIXEDTEXT16 = 123;
        internal const int SUB_PREHLADPES_FIXEDTEXT19 = 114;
        internal const int SUB_PREHLADPES_CHOVPR = 104;
        internal const int SUB_PREHLADPES_MENO_PSA = 122;
        internal const int SUB_PREHLADPES_PORCIS = 124;
        internal const int SUB_PREHLADPES_PREDPIS = 116;
        internal const int SUB_PREHLADPES_SADZBA = 110;
        /// <summary>
        /// The SC_OD and SC_DO ids are not paired by number: SC_OD1 is 112 and SC_DO1 113, but
        /// SC_OD2 is 115. SC_SADZBA1 (111) and SC_SADZBA2 (117) are also apart.
        /// </summary>
        internal const int SUB_PREHLADPES_SC_DO1 = 113;
        internal const int SUB_PREHLADPES_SC_DRUH1A = 106;
        internal const int SUB_PREHLADPES_SC_FARBA = 118;
        internal const int SUB_PREHLADPES_SC_OD1 = 112;
        internal const int SUB_PREHLADPES_SC_OD2 = 115;
        internal const int SUB_PREHLADPES_SC_SADZBA1 = 111;
        internal const int SUB_PREHLADPES_SC_SADZBA2 = 117;
        /// <summary>
        /// TXTCHOVPR is 103 and CHOVPR 104, and TXTZNAMKA is 108 while ZNAMKA is 107. So a TXT id
        /// can sit just below or just above the id it shares a suffix with.
        /// </summary>
        internal const int SUB_PREHLADPES_TXTDRZANIE1 = 120;
        internal const int SUB_PREHLADPES_TXTCHOVPR = 103;
        internal const int SUB_PREHLADPES_TXTZNAMKA = 108;
        internal const int SUB_PREHLADPES_TXTZNAMKA3 = 125;
        internal const int SUB_PREHLADPES_TYP_MAJIT = 109;
        internal const int SUB_PREHLADPES_ZNAMKA = 107;
        /// <summary>
        /// The SUB_PREHLADPOZEMKY group has 112 ids covering 100–211, each used once, so the lowest
        /// free number above it is 212. Here CISKU and NAZKU take 100 and 101, and PARC through
        /// PARCELA1 take 102–106, unlike the SUB_PREHLADBYT group.
        /// </summary>
        internal const int SUB_PREHLADPOZEMKY_BTNKATASTER = 139;
        internal const int SUB_PREHLADPOZEMKY_BTNKOEF = 183;
        internal const int SUB_PREHLADPOZEMKY_C_OSLOB = 119;
        internal const int SUB_PREHLADPOZEMKY_CISKU = 100;
        internal const int SUB_PREHLADPOZEMKY_DAT_OSL_OD = 126;
        internal const int SUB_PREHLADPOZEMKY_DAT_OSLOB = 128;
        internal const int SUB_PREHLADPOZEMKY_DOP_VYM = 110;
        internal const int SUB_PREHLADPOZEMKY_DOVOSLOB = 120;
        internal const int SUB_PREHLADPOZEMKY_DOVULAVY = 124;
        internal const int SUB_PREHLADPOZEMKY_DRUH = 108;
        internal const int SUB_PREHLADPOZEMKY_DRUH1 = 107;
        /// <summary>
        /// EDITPARC1, EDITPARC2 and EDITPARC3 take the consecutive numbers 130–132, with the
        /// numeral matching their order.
        /// </summary>
        internal const int SUB_PREHLADPOZEMKY_EDITPARC1 = 130;
        internal const int SUB_PREHLADPOZEMKY_EDITPARC2 = 131;
        internal const int SUB_PREHLADPOZEMKY_EDITPARC3 = 132;
        internal const int SUB_PREHLADPOZEMKY_EL = 122;
        internal const int SUB_PREHLADPOZEMKY_EP_DAN = 204;
        internal const int SUB_PREHLADPOZEMKY_EXP_DOBA = 125;
        internal const int SUB_PREHLADPOZEMKY_FIXEDTEXT26 = 166;
        internal const int SUB_PREHLADPOZEMKY_FIXEDTEXT27 = 168;
        internal const int SUB_PREHLADPOZEMKY_FIXEDTEXT28 = 167;
        internal const int SUB_PREHLADPOZEMKY_FIXEDTEXT29 = 169;
        internal const int SUB_PREHLADPOZEMKY_FIXEDTEXT32 = 171;
        internal const int SUB_PREHLADPOZEMKY_FIXEDTEXT33 = 173;
        internal const int SUB_PREHLADPOZEMKY_FIXEDTEXT34 = 176;
        internal const int SUB_PREHLADPOZEMKY_FIXEDTEXT35 = 177;
        internal const int SUB_PREHLADPOZEMKY_FIXEDTEXT36 = 199;
        internal const int SUB_PREHLADPOZEMKY_FIXEDTEXT37 = 201;
        internal const int SUB_PREHLADPOZEMKY_FIXEDTEXT38 = 211;
        internal const int SUB_PREHLADPOZEMKY_FIXEDTEXT42 = 179;
        internal const int SUB_PREHLADPOZEMKY_FIXEDTEXT45 = 180;
        internal const int SUB_PREHLADPOZEMKY_FIXEDTEXT46 = 181;
        internal const int SUB_PREHLADPOZEMKY_FIXEDTEXT47 = 178;
        internal const int SUB_PREHLADPOZEMKY_GROUPBOX10 = 175;
        internal const int SUB_PREHLADPOZEMKY_GROUPBOX11 = 200;
        internal const int SUB_PREHLADPOZEMKY_GROUPBOX12 = 202;
        internal const int SUB_PREHLADPOZEMKY_GROUPBOX13 = 206;
        internal const int SUB_PREHLADPOZEMKY_GROUPBOX4 = 170;
        internal const int SUB_PREHLADPOZEMKY_GROUPBOX7 = 172;
        internal const int SUB_PREHLADPOZEMKY_GROUPBOX8 = 192;
        internal const int SUB_PREHLADPOZEMKY_GROUPBOX9 = 174;
        internal const int SUB_PREHLADPOZEMKY_CHKBEZPODIEL = 116;
        internal const int SUB_PREHLADPOZEMKY_CHKPODIEL = 115;
        internal const int SUB_PREHLADPOZEMKY_ID_MCASTI = 210;
        internal const int SUB_PREHLADPOZEMKY_KS = 138;
        /// <summary>
        /// LISTPARCELA (184) is numbered far from PARCELA (105) and PARCELA1 (106), so it falls
        /// outside their range.
        /// </summary>
        internal const int SUB_PREHLADPOZEMKY_LISTPARCELA = 184;
        internal const int SUB_PREHLADPOZEMKY_LV = 121;
        internal const int SUB_PREHLADPOZEMKY_NAJOMCA = 113;
        internal const int SUB_PREHLADPOZEMKY_NAZKU = 101;
        internal const int SUB_PREHLADPOZEMKY_OSL_ROKY = 127;
        internal const int SUB_PREHLADPOZEMKY_P_DAN = 162;
        internal const int SUB_PREHLADPOZEMKY_PARC = 102;
        internal const int SUB_PREHLADPOZEMKY_PARC1 = 103;
        internal const int SUB_PREHLADPOZEMKY_PARC2 = 104;
        internal const int SUB_PREHLADPOZEMKY_PARCELA = 105;
        internal const int SUB_PREHLADPOZEMKY_PARCELA1 = 106;
        internal const int SUB_PREHLADPOZEMKY_PERC_ZNIZENIE = 157;
        internal const int SUB_PREHLADPOZEMKY_POC_MESIACOV = 155;
        internal const int SUB_PREHLADPOZEMKY_POCOBJEKT = 123;
        internal const int SUB_PREHLADPOZEMKY_POCOSL = 129;
        internal const int SUB_PREHLADPOZEMKY_POCSPOLUVL = 117;
        internal const int SUB_PREHLADPOZEMKY_PODIEL = 145;
        internal const int SUB_PREHLADPOZEMKY_PODIEL1 = 144;
        internal const int SUB_PREHLADPOZEMKY_PODIELSPOLUVL = 146;
        internal const int SUB_PREHLADPOZEMKY_POPIS = 109;
        internal const int SUB_PREHLADPOZEMKY_POZN = 203;
        internal const int SUB_PREHLADPOZEMKY_PRAV = 137;
        /// <summary>
        /// PRÁVNY_VZŤAH, SPOLUVLASTNÍCTVO and VÝPOČET use accented letters. C# allows Unicode
        /// letters in identifiers, so every reference must spell them with exactly the same
        /// characters, or it names a different, undeclared identifier.
        /// </summary>
        internal const int SUB_PREHLADPOZEMKY_PRÁVNY_VZŤAH = 182;
        internal const int SUB_PREHLADPOZEMKY_PRIEZVISKO = 136;
        /// <summary>
        /// R13–R20 take the consecutive values 147–154. After that the numbering breaks: R21 is
        /// 156, R24 is 158 and R22 is 160, so 155 (POC_MESIACOV) and 157 (PERC_ZNIZENIE) fall
        /// between them. Numeric order puts R24 before R22.
        /// </summary>
        internal const int SUB_PREHLADPOZEMKY_R13 = 147;
        internal const int SUB_PREHLADPOZEMKY_R14 = 148;
        internal const int SUB_PREHLADPOZEMKY_R15 = 149;
        internal const int SUB_PREHLADPOZEMKY_R16 = 150;
        internal const int SUB_PREHLADPOZEMKY_R17 = 151;
        internal const int SUB_PREHLADPOZEMKY_R18 = 152;
        internal const int SUB_PREHLADPOZEMKY_R19 = 153;
        internal const int SUB_PREHLADPOZEMKY_R20 = 154;
        internal const int SUB_PREHLADPOZEMKY_R21 = 156;
        internal const int SUB_PREHLADPOZEMKY_R22 = 160;
        internal const int SUB_PREHLADPOZEMKY_R24 = 158;
        internal const int SUB_PREHLADPOZEMKY_RODCIS = 135;
        internal const int SUB_PREHLADPOZEMKY_SPOLUVLASTNÍCTVO = 208;
        internal const int SUB_PREHLADPOZEMKY_SPOLUVLURCDOH = 118;
        internal const int SUB_PREHLADPOZEMKY_SPRAVCA = 112;
        /// <summary>
        /// THEFIXEDTEXT ids here range from 134 to 209, interleaved with FIXEDTEXT ids that share
        /// some numerals. FIXEDTEXT27 is 168 while THEFIXEDTEXT27 is 185, so the two prefixes must
        /// not be mixed up.
        /// </summary>
        internal const int SUB_PREHLADPOZEMKY_THEFIXEDTEXT1 = 134;
        internal const int SUB_PREHLADPOZEMKY_THEFIXEDTEXT11 = 141;
        internal const int SUB_PREHLADPOZEMKY_THEFIXEDTEXT16 = 159;
        internal const int SUB_PREHLADPOZEMKY_THEFIXEDTEXT17 = 194;
        internal const int SUB_PREHLADPOZEMKY_THEFIXEDTEXT18 = 195;
        internal const int SUB_PREHLADPOZEMKY_THEFIXEDTEXT19 = 161;
        internal const int SUB_PREHLADPOZEMKY_THEFIXEDTEXT20 = 163;
        internal const int SUB_PREHLADPOZEMKY_THEFIXEDTEXT21 = 196;
        internal const int SUB_PREHLADPOZEMKY_THEFIXEDTEXT23 = 164;
        internal const int SUB_PREHLADPOZEMKY_THEFIXEDTEXT27 = 185;
        internal const int SUB_PREHLADPOZEMKY_THEFIXEDTEXT28 = 186;
        internal const int SUB_PREHLADPOZEMKY_THEFIXEDTEXT29 = 187;
        internal const int SUB_PREHLADPOZEMKY_THEFIXEDTEXT3 = 140;
        internal const int SUB_PREHLADPOZEMKY_THEFIXEDTEXT30 = 165;
        internal const int SUB_PREHLADPOZEMKY_THEFIXEDTEXT33 = 188;
        internal const int SUB_PREHLADPOZEMKY_THEFIXEDTEXT34 = 189;
        internal const int SUB_PREHLADPOZEMKY_THEFIXEDTEXT36 = 143;
        internal const int SUB_PREHLADPOZEMKY_THEFIXEDTEXT37 = 190;
        internal const int SUB_PREHLADPOZEMKY_THEFIXEDTEXT38 = 193;
        internal const int SUB_PREHLADPOZEMKY_THEFIXEDTEXT39 = 197;
        internal const int SUB_PREHLADPOZEMKY_THEFIXEDTEXT4 = 142;
        internal const int SUB_PREHLADPOZEMKY_THEFIXEDTEXT40 = 198;
        internal const int SUB_PREHLADPOZEMKY_THEFIXEDTEXT41 = 209;
        internal const int SUB_PREHLADPOZEMKY_THEGROUPBOX1 = 133;
        internal const int SUB_PREHLADPOZEMKY_TXTEP_DAN = 205;
        internal const int SUB_PREHLADPOZEMKY_TXTEP_DAN1 = 207;
        internal const int SUB_PREHLADPOZEMKY_UZIVATEL = 114;
        internal const int SUB_PREHLADPOZEMKY_VLASTNIK = 111;
        internal const int SUB_PREHLADPOZEMKY_VÝPOČET = 191;
        /// <summary>
        /// The SUB_PREHLADSTAVBY group is the largest, with 138 ids covering 100–237, each used
        /// once, so the lowest free number above it is 238. The three BTN ids, BTNKATASTER 160,
        /// BTNKOEF 182 and BTNZOBRAZVIAC 219, are far apart.
        /// </summary>
        internal const int SUB_PREHLADSTAVBY_BTNKATASTER = 160;
        internal const int SUB_PREHLADSTAVBY_BTNKOEF = 182;
        internal const int SUB_PREHLADSTAVBY_BTNZOBRAZVIAC = 219;
        internal const int SUB_PREHLADSTAVBY_C_OSLOB = 120;
        internal const int SUB_PREHLADSTAVBY_CISKU = 104;
        internal const int SUB_PREHLADSTAVBY_CISUL = 102;
        internal const int SUB_PREHLADSTAVBY_CUDZ_ANO = 121;
        internal const int SUB_PREHLADSTAVBY_DAT_OSL_OD = 128;
        internal const int SUB_PREHLADSTAVBY_DAT_OSLOB = 130;
        internal const int SUB_PREHLADSTAVBY_DOP_VYM = 132;
        internal const int SUB_PREHLADSTAVBY_DOVULAVY = 127;
        internal const int SUB_PREHLADSTAVBY_DRUH = 119;
        internal const int SUB_PREHLADSTAVBY_DRUH1 = 118;
        internal const int SUB_PREHLADSTAVBY_EL = 123;
        internal const int SUB_PREHLADSTAVBY_EP_DAN = 224;
        internal const int SUB_PREHLADSTAVBY_EXP_DOBA = 126;
        internal const int SUB_PREHLADSTAVBY_FIXEDTEXT28 = 205;
        internal const int SUB_PREHLADSTAVBY_FIXEDTEXT29 = 168;
        internal const int SUB_PREHLADSTAVBY_FIXEDTEXT30 = 169;
        internal const int SUB_PREHLADSTAVBY_FIXEDTEXT31 = 176;
        internal const int SUB_PREHLADSTAVBY_FIXEDTEXT32 = 166;
        internal const int SUB_PREHLADSTAVBY_FIXEDTEXT33 = 197;
        internal const int SUB_PREHLADSTAVBY_FIXEDTEXT35 = 177;
        internal const int SUB_PREHLADSTAVBY_FIXEDTEXT38 = 237;
        internal const int SUB_PREHLADSTAVBY_FIXEDTEXT39 = 170;
        internal const int SUB_PREHLADSTAVBY_FIXEDTEXT40 = 171;
        internal const int SUB_PREHLADSTAVBY_FIXEDTEXT41 = 181;
        internal const int SUB_PREHLADSTAVBY_FIXEDTEXT45 = 178;
        internal const int SUB_PREHLADSTAVBY_FIXEDTEXT46 = 179;
        internal const int SUB_PREHLADSTAVBY_FIXEDTEXT47 = 180;
        internal const int SUB_PREHLADSTAVBY_FIXEDTEXT48 = 183;
        internal const int SUB_PREHLADSTAVBY_FIXEDTEXT49 = 184;
        internal const int SUB_PREHLADSTAVBY_FIXEDTEXT50 = 185;
        internal const int SUB_PREHLADSTAVBY_FIXEDTEXT51 = 186;
        internal const int SUB_PREHLADSTAVBY_FIXEDTEXT53 = 187;
        internal const int SUB_PREHLADSTAVBY_FIXEDTEXT54 = 189;
        internal const int SUB_PREHLADSTAVBY_FIXEDTEXT55 = 190;
        internal const int SUB_PREHLADSTAVBY_FIXEDTEXT56 = 196;
        internal const int SUB_PREHLADSTAVBY_FIXEDTEXT57 = 216;
        internal const int SUB_PREHLADSTAVBY_FIXEDTEXT58 = 223;
        /// <summary>
        /// FREE1 (206) and FREE2 (218) are ordinary constants with numbers inside the group's
        /// range. As declared here, nothing about them differs from the other ids.
        /// </summary>
        internal const int SUB_PREHLADSTAVBY_FREE1 = 206;
        internal const int SUB_PREHLADSTAVBY_FREE2 = 218;
        internal const int SUB_PREHLADSTAVBY_GROUPBOX10 = 195;
        internal const int SUB_PREHLADSTAVBY_GROUPBOX11 = 221;
        internal const int SUB_PREHLADSTAVBY_GROUPBOX13 = 188;
        internal const int SUB_PREHLADSTAVBY_GROUPBOX14 = 232;
        internal const int SUB_PREHLADSTAVBY_GROUPBOX3 = 172;
        internal const int SUB_PREHLADSTAVBY_GROUPBOX6 = 217;
        internal const int SUB_PREHLADSTAVBY_GROUPBOX7 = 173;
        internal const int SUB_PREHLADSTAVBY_GROUPBOX8 = 220;
        internal const int SUB_PREHLADSTAVBY_GROUPBOX9 = 175;
        internal const int SUB_PREHLADSTAVBY_CHKBEZPODIEL = 114;
        internal const int SUB_PREHLADSTAVBY_CHKPODIEL = 113;
        internal const int SUB_PREHLADSTAVBY_ID_MCASTI = 236;
        internal const int SUB_PREHLADSTAVBY_KS = 159;
        internal const int SUB_PREHLADSTAVBY_LV = 122;
        internal const int SUB_PREHLADSTAVBY_NAJOMCA = 111;
        internal const int SUB_PREHLADSTAVBY_NAZKU = 105;
        internal const int SUB_PREHLADSTAVBY_OSL_ROKY = 129;
        internal const int SUB_PREHLADSTAVBY_OSLOB = 155;
        internal const int SUB_PREHLADSTAVBY_P_DAN = 150;
        internal const int SUB_PREHLADSTAVBY_PARC = 106;
        internal const int SUB_PREHLADSTAVBY_PARC1 = 107;
        internal const int SUB_PREHLADSTAVBY_PARC2 = 108;
        internal const int SUB_PREHLADSTAVBY_PARCELA = 153;
        internal const int SUB_PREHLADSTAVBY_PARCELA1 = 154;
        internal const int SUB_PREHLADSTAVBY_PERC_ZNIZENIE = 148;
        internal const int SUB_PREHLADSTAVBY_POC_MESIACOV = 228;
        internal const int SUB_PREHLADSTAVBY_POCOBJEKT = 125;
        internal const int SUB_PREHLADSTAVBY_POCOSL = 131;
        internal const int SUB_PREHLADSTAVBY_PODIEL = 134;
        internal const int SUB_PREHLADSTAVBY_PODIEL1 = 133;
        internal const int SUB_PREHLADSTAVBY_PODIELSPOLUVL = 135;
        internal const int SUB_PREHLADSTAVBY_POPIS = 117;
        internal const int SUB_PREHLADSTAVBY_POZN = 222;
        internal const int SUB_PREHLADSTAVBY_PRAV = 157;
        internal const int SUB_PREHLADSTAVBY_PRIEZVISKO = 158;
        /// <summary>
        /// R15–R26 take the consecutive values 136–147. R27 is 227, far away, because 148 goes to
        /// PERC_ZNIZENIE, and R28 is 149. 150 goes to P_DAN, R30 is 151, and there is no R29.
        /// </summary>
        internal const int SUB_PREHLADSTAVBY_R15 = 136;
        internal const int SUB_PREHLADSTAVBY_R16 = 137;
        internal const int SUB_PREHLADSTAVBY_R17 = 138;
        internal const int SUB_PREHLADSTAVBY_R18 = 139;
        internal const int SUB_PREHLADSTAVBY_R19 = 140;
        internal const int SUB_PREHLADSTAVBY_R20 = 141;
        internal const int SUB_PREHLADSTAVBY_R21 = 142;
        internal const int SUB_PREHLADSTAVBY_R22 = 143;
        internal const int SUB_PREHLADSTAVBY_R23 = 144;
        internal const int SUB_PREHLADSTAVBY_R24 = 145;
        internal const int SUB_PREHLADSTAVBY_R25 = 146;
        internal const int SUB_PREHLADSTAVBY_R26 = 147;
        internal const int SUB_PREHLADSTAVBY_R27 = 227;
        internal const int SUB_PREHLADSTAVBY_R28 = 149;
        internal const int SUB_PREHLADSTAVBY_R30 = 151;
        internal const int SUB_PREHLADSTAVBY_RODCIS = 156;
        internal const int SUB_PREHLADSTAVBY_ROKNADOBUD = 124;
        internal const int SUB_PREHLADSTAVBY_SPOLUVL = 115;
        internal const int SUB_PREHLADSTAVBY_SPOLUVLURCDOH = 116;
        internal const int SUB_PREHLADSTAVBY_SPRAVCA = 110;
        internal const int SUB_PREHLADSTAVBY_SUPIS = 103;
        internal const int SUB_PREHLADSTAVBY_THEFIXEDTEXT1 = 161;
        internal const int SUB_PREHLADSTAVBY_THEFIXEDTEXT3 = 162;
        internal const int SUB_PREHLADSTAVBY_THEFIXEDTEXT38 = 204;
        internal const int SUB_PREHLADSTAVBY_THEFIXEDTEXT4 = 163;
        internal const int SUB_PREHLADSTAVBY_THEGROUPBOX1 = 152;
        /// <summary>
        /// TXT_nn with an underscore and TXTnn without one are separate constants with unrelated
        /// values. For example TXT_19 is 207 but TXT19 is 164, and TXT_27 is 229 but TXT27 is 231.
        /// The underscore must be kept exactly when choosing one of them.
        /// </summary>
        internal const int SUB_PREHLADSTAVBY_TXT_19 = 207;
        internal const int SUB_PREHLADSTAVBY_TXT_20 = 208;
        internal const int SUB_PREHLADSTAVBY_TXT_21 = 209;
        internal const int SUB_PREHLADSTAVBY_TXT_23 = 210;
        internal const int SUB_PREHLADSTAVBY_TXT_24 = 211;
        internal const int SUB_PREHLADSTAVBY_TXT_26 = 212;
        internal const int SUB_PREHLADSTAVBY_TXT_27 = 229;
        internal const int SUB_PREHLADSTAVBY_TXT_28 = 213;
        internal const int SUB_PREHLADSTAVBY_TXT_29 = 214;
        internal const int SUB_PREHLADSTAVBY_TXT_30 = 215;
        /// <summary>
        /// For 15 and 16, the C and P variants are numbered apart: TXT15C is 233 and TXT15P 174,
        /// TXT16C is 234 and TXT16P 167. TXT15C, TXT16C and TXT17C form the consecutive run
        /// 233–235.
        /// </summary>
        internal const int SUB_PREHLADSTAVBY_TXT15C = 233;
        internal const int SUB_PREHLADSTAVBY_TXT15P = 174;
        internal const int SUB_PREHLADSTAVBY_TXT16C = 234;
        internal const int SUB_PREHLADSTAVBY_TXT16P = 167;
        internal const int SUB_PREHLADSTAVBY_TXT17 = 165;
        internal const int SUB_PREHLADSTAVBY_TXT17C = 235;
        internal const int SUB_PREHLADSTAVBY_TXT18 = 194;
        internal const int SUB_PREHLADSTAVBY_TXT19 = 164;
        internal const int SUB_PREHLADSTAVBY_TXT20 = 191;
        internal const int SUB_PREHLADSTAVBY_TXT21 = 192;
        internal const int SUB_PREHLADSTAVBY_TXT22 = 193;
        internal const int SUB_PREHLADSTAVBY_TXT23 = 198;
        internal const int SUB_PREHLADSTAVBY_TXT24 = 199;
        internal const int SUB_PREHLADSTAVBY_TXT25 = 200;
        internal const int SUB_PREHLADSTAVBY_TXT26 = 201;
        internal const int SUB_PREHLADSTAVBY_TXT27 = 231;
        /// <summary>
        /// TXT28 (230) is numbered below TXT27 (231), and TXT30 (202) below TXT29 (203). So within
        /// this series the numeric order and the name order disagree.
        /// </summary>
        internal const int SUB_PREHLADSTAVBY_TXT28 = 230;
        internal const int SUB_PREHLADSTAVBY_TXT29 = 203;
        internal const int SUB_PREHLADSTAVBY_TXT30 = 202;
        /// <summary>
        /// TXTEP_DAN (225) and TXTEP_DAN1 (226) follow EP_DAN (224) directly. In SUB_PREHLADBYT, in
        /// contrast, EP_DAN 217 is followed by TXTEP_DAN 218 and TXTEP_DAN1 219.
        /// </summary>
        internal const int SUB_PREHLADSTAVBY_TXTEP_DAN = 225;
        internal const int SUB_PREHLADSTAVBY_TXTEP_DAN1 = 226;
        /// <summary>
        /// ULICA and ULICAC take the group's two lowest numbers, 100 and 101, unlike
        /// SUB_PREHLADBYT, where THEGROUPBOX1 has 100. Code that assumes one fixed id for the first
        /// element of every group would be wrong here.
        /// </summary>
        internal const int SUB_PREHLADSTAVBY_ULICA = 100;
        internal const int SUB_PREHLADSTAVBY_ULICAC = 101;
        internal const int SUB_PREHLADSTAVBY_UZIVATEL = 112;
        internal const int SUB_PREHLADSTAVBY_VLASTNIK = 109;
    }
}
#pragma warning restore 1591
