/*
 * Declares Int32 constants, one per name, for the controls of a window whose names carry the
 * POZEMKYOKNO_ prefix. The class has no methods and no state. The 136 constants cover every value
 * from 100 to 230, but that is only 131 distinct numbers, because five pairs of names share one
 * id: 178, 187, 200, 201 and 202. Many suffixes match those in ApartmentControlIds but carry other
 * numbers, e.g. CISKU is 100 here and 105 there, so an id from one class does not carry over to
 * the other.
 */
using System;

namespace TaxForms
{
    /// <summary>
    /// Declaration order does not follow the numbers. The lowest id is CISKU at 100 and the highest
    /// is TXTTYP_WS at 230, so a new control can take 231 without sharing a value with any name
    /// here.
    /// </summary>
    internal static class LandControlIds
    {
        internal const Int32 POZEMKYOKNO_CISKU = 100;
        internal const Int32 POZEMKYOKNO_NAZKU = 101;
        internal const Int32 POZEMKYOKNO_PARC = 102;
        internal const Int32 POZEMKYOKNO_PARC1 = 103;
        internal const Int32 POZEMKYOKNO_PARC2 = 104;
        internal const Int32 POZEMKYOKNO_PARCELA = 105;
        internal const Int32 POZEMKYOKNO_PARCELA1 = 106;
        internal const Int32 POZEMKYOKNO_DRUH1 = 107;
        internal const Int32 POZEMKYOKNO_DRUH = 108;
        internal const Int32 POZEMKYOKNO_POPIS = 109;
        internal const Int32 POZEMKYOKNO_DOP_VYM = 110;
        internal const Int32 POZEMKYOKNO_VLASTNIK = 111;
        internal const Int32 POZEMKYOKNO_SPRAVCA = 112;
        /// <summary>
        /// UZIVATEL 114 and NAJOMCA 113 are declared in the opposite order to their ids. The same
        /// happens with DOVULAVY 124 and POCOBJEKT 123 a few lines below.
        /// </summary>
        internal const Int32 POZEMKYOKNO_UZIVATEL = 114;
        internal const Int32 POZEMKYOKNO_NAJOMCA = 113;
        internal const Int32 POZEMKYOKNO_CHKPODIEL = 115;
        internal const Int32 POZEMKYOKNO_CHKBEZPODIEL = 116;
        internal const Int32 POZEMKYOKNO_POCSPOLUVL = 117;
        internal const Int32 POZEMKYOKNO_SPOLUVLURCDOH = 118;
        internal const Int32 POZEMKYOKNO_C_OSLOB = 119;
        internal const Int32 POZEMKYOKNO_DOVOSLOB = 120;
        internal const Int32 POZEMKYOKNO_LV = 121;
        internal const Int32 POZEMKYOKNO_EL = 122;
        internal const Int32 POZEMKYOKNO_DOVULAVY = 124;
        internal const Int32 POZEMKYOKNO_POCOBJEKT = 123;
        internal const Int32 POZEMKYOKNO_EXP_DOBA = 125;
        internal const Int32 POZEMKYOKNO_DAT_OSL_OD = 126;
        internal const Int32 POZEMKYOKNO_OSL_ROKY = 127;
        internal const Int32 POZEMKYOKNO_DAT_OSLOB = 128;
        internal const Int32 POZEMKYOKNO_POCOSL = 129;
        internal const Int32 POZEMKYOKNO_EDITPARC1 = 130;
        internal const Int32 POZEMKYOKNO_EDITPARC2 = 131;
        internal const Int32 POZEMKYOKNO_EDITPARC3 = 132;
        internal const Int32 POZEMKYOKNO_THEGROUPBOX1 = 133;
        /// <summary>
        /// From 133 to 141 the ids are interleaved: RODCIS 135, PRAV 137, THEFIXEDTEXT1 134,
        /// PRIEZVISKO 136, THEFIXEDTEXT3 139, BTNKATASTER 138. Neighbouring lines differ by one or
        /// two in either direction.
        /// </summary>
        internal const Int32 POZEMKYOKNO_RODCIS = 135;
        internal const Int32 POZEMKYOKNO_PRAV = 137;
        internal const Int32 POZEMKYOKNO_THEFIXEDTEXT1 = 134;
        internal const Int32 POZEMKYOKNO_PRIEZVISKO = 136;
        internal const Int32 POZEMKYOKNO_THEFIXEDTEXT3 = 139;
        internal const Int32 POZEMKYOKNO_BTNKATASTER = 138;
        internal const Int32 POZEMKYOKNO_THEFIXEDTEXT11 = 140;
        internal const Int32 POZEMKYOKNO_THEFIXEDTEXT36 = 141;
        /// <summary>
        /// FIXEDTEXT47 174, GROUPBOX7 169 and FIXEDTEXT34 172 jump ahead into the 169–177 range.
        /// PODIELSPOLUVL 144, PODIEL1 142 and PODIEL 143 then fill the ids just below R13 at 145.
        /// </summary>
        internal const Int32 POZEMKYOKNO_FIXEDTEXT47 = 174;
        internal const Int32 POZEMKYOKNO_GROUPBOX7 = 169;
        internal const Int32 POZEMKYOKNO_FIXEDTEXT34 = 172;
        internal const Int32 POZEMKYOKNO_PODIELSPOLUVL = 144;
        internal const Int32 POZEMKYOKNO_PODIEL1 = 142;
        internal const Int32 POZEMKYOKNO_PODIEL = 143;
        /// <summary>
        /// R13 to R20 take 145 to 152 in row order, followed by POC_MESIACOV 153 and R21 154. R24
        /// at 156 comes before R22 at 158, so row numbers do not map to ids by any formula.
        /// </summary>
        internal const Int32 POZEMKYOKNO_R13 = 145;
        internal const Int32 POZEMKYOKNO_R14 = 146;
        internal const Int32 POZEMKYOKNO_R15 = 147;
        internal const Int32 POZEMKYOKNO_R16 = 148;
        internal const Int32 POZEMKYOKNO_R17 = 149;
        internal const Int32 POZEMKYOKNO_R18 = 150;
        internal const Int32 POZEMKYOKNO_R19 = 151;
        internal const Int32 POZEMKYOKNO_R20 = 152;
        internal const Int32 POZEMKYOKNO_POC_MESIACOV = 153;
        internal const Int32 POZEMKYOKNO_R21 = 154;
        internal const Int32 POZEMKYOKNO_PERC_ZNIZENIE = 155;
        internal const Int32 POZEMKYOKNO_R24 = 156;
        internal const Int32 POZEMKYOKNO_THEFIXEDTEXT16 = 157;
        internal const Int32 POZEMKYOKNO_R22 = 158;
        internal const Int32 POZEMKYOKNO_THEFIXEDTEXT19 = 159;
        internal const Int32 POZEMKYOKNO_P_DAN = 160;
        internal const Int32 POZEMKYOKNO_THEFIXEDTEXT20 = 161;
        internal const Int32 POZEMKYOKNO_THEFIXEDTEXT23 = 162;
        internal const Int32 POZEMKYOKNO_THEFIXEDTEXT30 = 163;
        internal const Int32 POZEMKYOKNO_FIXEDTEXT26 = 164;
        internal const Int32 POZEMKYOKNO_FIXEDTEXT28 = 165;
        internal const Int32 POZEMKYOKNO_FIXEDTEXT27 = 166;
        internal const Int32 POZEMKYOKNO_FIXEDTEXT29 = 167;
        internal const Int32 POZEMKYOKNO_FIXEDTEXT32 = 168;
        internal const Int32 POZEMKYOKNO_FIXEDTEXT33 = 170;
        internal const Int32 POZEMKYOKNO_GROUPBOX9 = 171;
        internal const Int32 POZEMKYOKNO_FIXEDTEXT35 = 173;
        internal const Int32 POZEMKYOKNO_FIXEDTEXT42 = 175;
        internal const Int32 POZEMKYOKNO_FIXEDTEXT45 = 176;
        internal const Int32 POZEMKYOKNO_FIXEDTEXT46 = 177;
        internal const Int32 POZEMKYOKNO_LISTPARCELA = 180;
        internal const Int32 POZEMKYOKNO_BTNKOEF = 179;
        /// <summary>
        /// PRÁVNY_VZŤAH 178 has the same value as PR_193_VNY_VZ_356_AH further down. A comparison
        /// against either name matches the same id, and one switch cannot list both as case labels.
        /// </summary>
        internal const Int32 POZEMKYOKNO_PRÁVNY_VZŤAH = 178;
        internal const Int32 POZEMKYOKNO_THEFIXEDTEXT27 = 181;
        internal const Int32 POZEMKYOKNO_THEFIXEDTEXT28 = 182;
        internal const Int32 POZEMKYOKNO_THEFIXEDTEXT29 = 183;
        /// <summary>
        /// VÝPOČET 187 shares its value with V_221_PO_268_ET five lines below. Meanwhile
        /// THEFIXEDTEXT38 189 and GROUPBOX8 188 complete the run from 181 to 197 out of declaration
        /// order.
        /// </summary>
        internal const Int32 POZEMKYOKNO_VÝPOČET = 187;
        internal const Int32 POZEMKYOKNO_THEFIXEDTEXT33 = 184;
        internal const Int32 POZEMKYOKNO_THEFIXEDTEXT34 = 185;
        internal const Int32 POZEMKYOKNO_THEFIXEDTEXT37 = 186;
        internal const Int32 POZEMKYOKNO_THEFIXEDTEXT38 = 189;
        internal const Int32 POZEMKYOKNO_V_221_PO_268_ET = 187;
        internal const Int32 POZEMKYOKNO_GROUPBOX8 = 188;
        internal const Int32 POZEMKYOKNO_THEFIXEDTEXT39 = 193;
        internal const Int32 POZEMKYOKNO_THEFIXEDTEXT17 = 190;
        internal const Int32 POZEMKYOKNO_THEFIXEDTEXT18 = 191;
        internal const Int32 POZEMKYOKNO_THEFIXEDTEXT21 = 192;
        internal const Int32 POZEMKYOKNO_THEFIXEDTEXT40 = 194;
        internal const Int32 POZEMKYOKNO_GROUPBOX11 = 196;
        internal const Int32 POZEMKYOKNO_FIXEDTEXT36 = 195;
        internal const Int32 POZEMKYOKNO_FIXEDTEXT37 = 197;
        /// <summary>
        /// EP_DAN and GROUPBOX13 both equal 200, and TXTEP_DAN and TXTEP_DAN1 both equal 201. An id
        /// of 200 or 201 therefore matches both names of its pair, and a switch on the id may name
        /// only one of each. In ApartmentControlIds the same four names hold four distinct values.
        /// </summary>
        internal const Int32 POZEMKYOKNO_EP_DAN = 200;
        internal const Int32 POZEMKYOKNO_GROUPBOX13 = 200;
        internal const Int32 POZEMKYOKNO_TXTEP_DAN = 201;
        internal const Int32 POZEMKYOKNO_TXTEP_DAN1 = 201;
        internal const Int32 POZEMKYOKNO_FIXEDTEXT38 = 205;
        /// <summary>
        /// SPOLUVLASTNÍCTVO has the value 202, the same as SPOLUVLASTN_205_CTVO further down.
        /// </summary>
        internal const Int32 POZEMKYOKNO_SPOLUVLASTNÍCTVO = 202;
        internal const Int32 POZEMKYOKNO_GROUPBOX12 = 198;
        internal const Int32 POZEMKYOKNO_POZN = 199;
        internal const Int32 POZEMKYOKNO_SPOLUVLASTN_205_CTVO = 202;
        internal const Int32 POZEMKYOKNO_FIXEDTEXT39 = 208;
        internal const Int32 POZEMKYOKNO_PR_193_VNY_VZ_356_AH = 178;
        /// <summary>
        /// FORMAVYSTUPU 216 to TXTDATUMPREVZATIA 228 run consecutively, with each TXT id one above
        /// its plain id. TXTID_UPVS 214 sits three above ID_UPVS 211, and TXTTYP_WS 230 sits
        /// fifteen above TYP_WS 215, so the plus-one pattern cannot be assumed.
        /// </summary>
        internal const Int32 POZEMKYOKNO_FORMAVYSTUPU = 216;
        internal const Int32 POZEMKYOKNO_TXTFORMAVYSTUPU = 217;
        internal const Int32 POZEMKYOKNO_CASPODANIA = 218;
        internal const Int32 POZEMKYOKNO_TXTCASPODANIA = 219;
        internal const Int32 POZEMKYOKNO_DATUMPODANIA = 220;
        internal const Int32 POZEMKYOKNO_TXTDATUMPODANIA = 221;
        internal const Int32 POZEMKYOKNO_GROUPUPVS = 222;
        internal const Int32 POZEMKYOKNO_POCETPRILOH = 223;
        internal const Int32 POZEMKYOKNO_TXTPOCETPRILOH = 224;
        internal const Int32 POZEMKYOKNO_DATUMNOTIFIKACIE = 225;
        internal const Int32 POZEMKYOKNO_TXTDATUMNOTIFIKACIE = 226;
        internal const Int32 POZEMKYOKNO_DATUMPREVZATIA = 227;
        internal const Int32 POZEMKYOKNO_TXTDATUMPREVZATIA = 228;
        internal const Int32 POZEMKYOKNO_TXTID_UPVS = 214;
        internal const Int32 POZEMKYOKNO_ID_UPVS = 211;
        internal const Int32 POZEMKYOKNO_BTNZOBRAZPRILOHY = 229;
        internal const Int32 POZEMKYOKNO_GROUPBOX5 = 212;
        internal const Int32 POZEMKYOKNO_TXTTYP_WS = 230;
        internal const Int32 POZEMKYOKNO_TYP_WS = 215;
        internal const Int32 POZEMKYOKNO_POPIS_WS = 213;
        internal const Int32 POZEMKYOKNO_THEFIXEDTEXT41 = 203;
        /// <summary>
        /// This has the value 204.
        /// </summary>
        internal const Int32 POZEMKYOKNO_ID_MCASTI = 204;
        /// <summary>
        /// These last four lines fill 209, 210, 206 and 207. Those ids are skipped earlier between
        /// FIXEDTEXT38 at 205 and FIXEDTEXT39 at 208, and between 208 and ID_UPVS at 211.
        /// </summary>
        internal const Int32 POZEMKYOKNO_SC_KS = 209;
        internal const Int32 POZEMKYOKNO_KS = 210;
        internal const Int32 POZEMKYOKNO_POV_RODCIS = 206;
        internal const Int32 POZEMKYOKNO_CHKZNALECKY = 207;
    }
}
