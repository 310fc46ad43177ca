/*
 * Declares one Int32 constant for each control of one window, all with the BYTOKNO_ prefix. The
 * class holds no methods and no state; other code compares with these values or passes them on as
 * control ids. The 151 constants use each value from 100 to 250 exactly once, so the set has no
 * gaps and no two names share an id. Because the values are const and distinct, they can all
 * appear as case labels in one C# switch. Adding a duplicate value would stop that switch from
 * compiling.
 */
using System;

namespace TaxForms
{
    /// <summary>
    /// Control identifiers for the apartment and non-residential premises window. Each value is the
    /// numeric id a control carries in that window, so the numbers matter, not the declaration
    /// order. Most run from 100 to 250, but several are out of sequence, so check the actual
    /// values before adding a control.
    /// </summary>
    internal static class ApartmentControlIds
    {
        /// <summary>
        /// 100 is the lowest id in this window. From here to FIXEDTEXT55 at 193, each line's id is
        /// one more than the line before it, so in this stretch declaration order and numeric order
        /// agree.
        /// </summary>
        internal const Int32 BYTOKNO_THEGROUPBOX1 = 100;
        internal const Int32 BYTOKNO_ULICA = 101;
        internal const Int32 BYTOKNO_ULICAC = 102;
        internal const Int32 BYTOKNO_CISUL = 103;
        internal const Int32 BYTOKNO_SUPIS = 104;
        internal const Int32 BYTOKNO_CISKU = 105;
        internal const Int32 BYTOKNO_NAZKU = 106;
        internal const Int32 BYTOKNO_PARC = 107;
        internal const Int32 BYTOKNO_PARC1 = 108;
        internal const Int32 BYTOKNO_PARC2 = 109;
        internal const Int32 BYTOKNO_PARCELA = 110;
        internal const Int32 BYTOKNO_DRUH1 = 111;
        internal const Int32 BYTOKNO_PARCELA1 = 112;
        internal const Int32 BYTOKNO_CISBYTU = 113;
        internal const Int32 BYTOKNO_VLASTNIK = 114;
        internal const Int32 BYTOKNO_SPRAVCA = 115;
        internal const Int32 BYTOKNO_CHKPODIEL = 116;
        internal const Int32 BYTOKNO_SPOLUVL = 117;
        internal const Int32 BYTOKNO_SPOLUVLURCDOH = 118;
        internal const Int32 BYTOKNO_POPIS = 119;
        internal const Int32 BYTOKNO_C_OSLOB = 120;
        internal const Int32 BYTOKNO_OSLOB = 121;
        internal const Int32 BYTOKNO_DOVULAVY = 122;
        internal const Int32 BYTOKNO_POCOBJEKT = 123;
        internal const Int32 BYTOKNO_DAT_OSL_OD = 124;
        internal const Int32 BYTOKNO_OSL_ROKY = 125;
        internal const Int32 BYTOKNO_DAT_OSLOB = 126;
        internal const Int32 BYTOKNO_POCOSL = 127;
        internal const Int32 BYTOKNO_LV = 128;
        internal const Int32 BYTOKNO_EL = 129;
        internal const Int32 BYTOKNO_ROKNADOBUD = 130;
        internal const Int32 BYTOKNO_DOP_VYM = 131;
        internal const Int32 BYTOKNO_EXP_DOBA = 132;
        internal const Int32 BYTOKNO_PODIELBYT1 = 133;
        internal const Int32 BYTOKNO_PODIELBYT = 134;
        internal const Int32 BYTOKNO_PODIELBYTSPOLUVL = 135;
        internal const Int32 BYTOKNO_PODIELNEBYT1 = 136;
        internal const Int32 BYTOKNO_PODIELNEBYT = 137;
        internal const Int32 BYTOKNO_PODIELNEBYTSPOLUVL = 138;
        /// <summary>
        /// Rows R15 to R23 mostly come as A/B pairs on consecutive ids, e.g. R15A 139 and R15B 140.
        /// R19 147 and R20 148 have no pair, and POC_MESIACOV 151 and PERC_ZNIZENIE 154 sit between
        /// pairs. A row's id therefore cannot be computed from its row number.
        /// </summary>
        internal const Int32 BYTOKNO_R15A = 139;
        internal const Int32 BYTOKNO_R15B = 140;
        internal const Int32 BYTOKNO_R16A = 141;
        internal const Int32 BYTOKNO_R16B = 142;
        internal const Int32 BYTOKNO_R17A = 143;
        internal const Int32 BYTOKNO_R17B = 144;
        internal const Int32 BYTOKNO_R18A = 145;
        internal const Int32 BYTOKNO_R18B = 146;
        internal const Int32 BYTOKNO_R19 = 147;
        internal const Int32 BYTOKNO_R20 = 148;
        internal const Int32 BYTOKNO_R21A = 149;
        internal const Int32 BYTOKNO_R21B = 150;
        internal const Int32 BYTOKNO_POC_MESIACOV = 151;
        internal const Int32 BYTOKNO_R22A = 152;
        internal const Int32 BYTOKNO_R22B = 153;
        internal const Int32 BYTOKNO_PERC_ZNIZENIE = 154;
        internal const Int32 BYTOKNO_R23A = 155;
        internal const Int32 BYTOKNO_R23B = 156;
        internal const Int32 BYTOKNO_P_DAN = 157;
        internal const Int32 BYTOKNO_P_DAN_BYT = 158;
        internal const Int32 BYTOKNO_P_DAN_NEBYT = 159;
        internal const Int32 BYTOKNO_R25 = 160;
        internal const Int32 BYTOKNO_RODCIS = 161;
        internal const Int32 BYTOKNO_PRAV = 162;
        internal const Int32 BYTOKNO_PRIEZVISKO = 163;
        internal const Int32 BYTOKNO_BTNKATASTER = 164;
        internal const Int32 BYTOKNO_BTNBYT = 165;
        internal const Int32 BYTOKNO_THEFIXEDTEXT1 = 166;
        internal const Int32 BYTOKNO_THEFIXEDTEXT3 = 167;
        internal const Int32 BYTOKNO_THEFIXEDTEXT26 = 168;
        internal const Int32 BYTOKNO_THEFIXEDTEXT21 = 169;
        internal const Int32 BYTOKNO_FIXEDTEXT32 = 170;
        internal const Int32 BYTOKNO_FIXEDTEXT34 = 171;
        internal const Int32 BYTOKNO_FIXEDTEXT29 = 172;
        internal const Int32 BYTOKNO_FIXEDTEXT30 = 173;
        internal const Int32 BYTOKNO_FIXEDTEXT40 = 174;
        internal const Int32 BYTOKNO_GROUPBOX7 = 175;
        internal const Int32 BYTOKNO_FIXEDTEXT44 = 176;
        internal const Int32 BYTOKNO_GROUPBOX9 = 177;
        internal const Int32 BYTOKNO_FIXEDTEXT31 = 178;
        internal const Int32 BYTOKNO_FIXEDTEXT35 = 179;
        internal const Int32 BYTOKNO_FIXEDTEXT45 = 180;
        internal const Int32 BYTOKNO_FIXEDTEXT46 = 181;
        internal const Int32 BYTOKNO_FIXEDTEXT47 = 182;
        internal const Int32 BYTOKNO_FIXEDTEXT41 = 183;
        internal const Int32 BYTOKNO_BTNKOEF = 184;
        internal const Int32 BYTOKNO_FIXEDTEXT48 = 185;
        internal const Int32 BYTOKNO_FIXEDTEXT49 = 186;
        internal const Int32 BYTOKNO_FIXEDTEXT50 = 187;
        internal const Int32 BYTOKNO_FIXEDTEXT51 = 188;
        internal const Int32 BYTOKNO_FIXEDTEXT52 = 189;
        internal const Int32 BYTOKNO_FIXEDTEXT53 = 190;
        internal const Int32 BYTOKNO_GROUPBOX13 = 191;
        internal const Int32 BYTOKNO_FIXEDTEXT54 = 192;
        internal const Int32 BYTOKNO_FIXEDTEXT55 = 193;
        /// <summary>
        /// Declaration order stops following the numbers here. FIXEDTEXT56 takes 196, while 194 and
        /// 195 go to THEFIXEDTEXT27 and THEFIXEDTEXT29 three lines below. The lines after those run
        /// 203, 202, 201, 199, 200, so reading top to bottom does not give ascending ids.
        /// </summary>
        internal const Int32 BYTOKNO_FIXEDTEXT56 = 196;
        internal const Int32 BYTOKNO_FIXEDTEXT33 = 197;
        internal const Int32 BYTOKNO_DRUH = 198;
        internal const Int32 BYTOKNO_THEFIXEDTEXT27 = 194;
        internal const Int32 BYTOKNO_THEFIXEDTEXT29 = 195;
        internal const Int32 BYTOKNO_FIXEDTEXT28 = 203;
        internal const Int32 BYTOKNO_GROUPBOX11 = 202;
        internal const Int32 BYTOKNO_FIXEDTEXT37 = 201;
        internal const Int32 BYTOKNO_THEFIXEDTEXT30 = 199;
        internal const Int32 BYTOKNO_GROUPBOX12 = 200;
        internal const Int32 BYTOKNO_FIXEDTEXT58 = 204;
        internal const Int32 BYTOKNO_FIXEDTEXT60 = 205;
        internal const Int32 BYTOKNO_THEFIXEDTEXT31 = 206;
        internal const Int32 BYTOKNO_FIXEDTEXT62 = 207;
        internal const Int32 BYTOKNO_GROUPBOX8 = 208;
        internal const Int32 BYTOKNO_GROUPBOX10 = 209;
        /// <summary>
        /// POZN is 211 while GROUPBOX14 two lines below takes 210. Check the numbers rather than
        /// the position before inserting anything in this stretch.
        /// </summary>
        internal const Int32 BYTOKNO_POZN = 211;
        internal const Int32 BYTOKNO_FIXEDTEXT63 = 212;
        internal const Int32 BYTOKNO_GROUPBOX14 = 210;
        internal const Int32 BYTOKNO_TXTEP_DAN1 = 213;
        internal const Int32 BYTOKNO_THEFIXEDTEXT28 = 214;
        internal const Int32 BYTOKNO_GROUPBOX15 = 215;
        internal const Int32 BYTOKNO_CHKBEZPODIEL = 216;
        /// <summary>
        /// EP_DAN and GROUPBOX16 take 249 and 250, the first ids free after TXTID_ULICA 248.
        /// </summary>
        internal const Int32 BYTOKNO_TXTEP_DAN = 217;
        internal const Int32 BYTOKNO_EP_DAN = 249;
        internal const Int32 BYTOKNO_GROUPBOX16 = 250;
        internal const Int32 BYTOKNO_GROUPBOX17 = 218;
        internal const Int32 BYTOKNO_THEFIXEDTEXT32 = 219;
        /// <summary>
        /// From 220 the ids fill in again, but 221 to 227 are assigned against the declaration
        /// order. FIXEDTEXT36 223 comes before FIXEDTEXT38 221, and ID_UPVS 227 comes before
        /// FIXEDTEXT42 224.
        /// </summary>
        internal const Int32 BYTOKNO_ID_MCASTI = 220;
        internal const Int32 BYTOKNO_FIXEDTEXT36 = 223;
        internal const Int32 BYTOKNO_POV_RODCIS = 222;
        internal const Int32 BYTOKNO_FIXEDTEXT38 = 221;
        internal const Int32 BYTOKNO_ID_UPVS = 227;
        internal const Int32 BYTOKNO_KS = 226;
        internal const Int32 BYTOKNO_SC_KS = 225;
        internal const Int32 BYTOKNO_FIXEDTEXT42 = 224;
        internal const Int32 BYTOKNO_GROUPBOX5 = 228;
        internal const Int32 BYTOKNO_POPIS_WS = 229;
        /// <summary>
        /// TXTID_UPVS at 230 is not next to ID_UPVS at 227. In the run from FORMAVYSTUPU 232 /
        /// TXTFORMAVYSTUPU 233 to DATUMPREVZATIA 243 / TXTDATUMPREVZATIA 244, each TXT id is the
        /// plain id plus one. TXTTYP_WS 246 and TXTEP_DAN 217 stand apart from TYP_WS 231 and
        /// EP_DAN 249, so a TXT id cannot be derived by adding one.
        /// </summary>
        internal const Int32 BYTOKNO_TXTID_UPVS = 230;
        internal const Int32 BYTOKNO_TYP_WS = 231;
        internal const Int32 BYTOKNO_FORMAVYSTUPU = 232;
        internal const Int32 BYTOKNO_TXTFORMAVYSTUPU = 233;
        internal const Int32 BYTOKNO_CASPODANIA = 234;
        internal const Int32 BYTOKNO_TXTCASPODANIA = 235;
        internal const Int32 BYTOKNO_DATUMPODANIA = 236;
        internal const Int32 BYTOKNO_TXTDATUMPODANIA = 237;
        internal const Int32 BYTOKNO_GROUPUPVS = 238;
        internal const Int32 BYTOKNO_POCETPRILOH = 239;
        internal const Int32 BYTOKNO_TXTPOCETPRILOH = 240;
        internal const Int32 BYTOKNO_DATUMNOTIFIKACIE = 241;
        internal const Int32 BYTOKNO_TXTDATUMNOTIFIKACIE = 242;
        internal const Int32 BYTOKNO_DATUMPREVZATIA = 243;
        internal const Int32 BYTOKNO_TXTDATUMPREVZATIA = 244;
        internal const Int32 BYTOKNO_BTNZOBRAZPRILOHY = 245;
        internal const Int32 BYTOKNO_TXTTYP_WS = 246;
        /// <summary>
        /// The highest id in this window is 250 (GROUPBOX16). A new control can take 251 without clashing.
        /// </summary>
        internal const Int32 BYTOKNO_ID_ULICA = 247;
        /// <summary>
        /// 248 ends the consecutive run that began at GROUPBOX5 228. The only ids above it, 249 and
        /// 250, belong to EP_DAN and GROUPBOX16, which are declared earlier in the class.
        /// </summary>
        internal const Int32 BYTOKNO_TXTID_ULICA = 248;
    }
}
