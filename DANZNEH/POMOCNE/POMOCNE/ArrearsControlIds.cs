/*
 * Defines fixed Int32 numbers in four static classes, one for each name prefix: NEDOPLOKNO,
 * PENALEOKNO, POKUTAOKNO and SPLATKYOKNO. The code has no methods and no state; it is only a table
 * of names for numbers, and C# copies each const value into every place that uses it when that
 * code is compiled. In every class the values run from 100 upward with no gaps and no repeats, so
 * within a class each number belongs to exactly one name. Across classes the same numbers come
 * back, so a number only means something together with its class. Numeric order does not follow
 * the order in which the names are listed.
 */
using System;

namespace POMOCNE
{
	/// <summary>
	/// Holds 63 constants using every value from 100 to 162 exactly once. The declarations are
	/// sorted by name, not by value, so the next free number has to be found by looking for the
	/// maximum, which is 162 (FIXEDTEXT12). A new entry therefore takes 163 if the run is to stay
	/// unbroken and free of repeats.
	/// </summary>
	internal static class ArrearsControlIds
		{
		public const Int32 NEDOPLOKNO_FIXEDTEXT12 = 162;
		public const Int32 NEDOPLOKNO_NV_AUN = 152;
		public const Int32 NEDOPLOKNO_NV_AUP = 154;
		public const Int32 NEDOPLOKNO_NV_BTNSTORNO = 136;
		public const Int32 NEDOPLOKNO_NV_BYTY = 144;
		public const Int32 NEDOPLOKNO_NV_DATPAR = 158;
		public const Int32 NEDOPLOKNO_NV_DATSTORNO = 111;
		public const Int32 NEDOPLOKNO_NV_DATVYRUB = 120;
		public const Int32 NEDOPLOKNO_NV_DOKLAD = 113;
		public const Int32 NEDOPLOKNO_NV_DOVOD = 112;
		public const Int32 NEDOPLOKNO_NV_DRUH = 121;
		public const Int32 NEDOPLOKNO_NV_FIXEDTEXT10 = 134;
		public const Int32 NEDOPLOKNO_NV_FIXEDTEXT11 = 135;
		/// <summary>
		/// This entry, at 161, and the FIXEDTEXT12 entry at the top of the class, at 162, differ
		/// only by the NV_ segment. Dropping or adding that segment by mistake still compiles but
		/// yields the other number.
		/// </summary>
		public const Int32 NEDOPLOKNO_NV_FIXEDTEXT12 = 161;
		public const Int32 NEDOPLOKNO_NV_FIXEDTEXT6 = 123;
		public const Int32 NEDOPLOKNO_NV_FIXEDTEXT8 = 132;
		public const Int32 NEDOPLOKNO_NV_FIXEDTEXT9 = 133;
		public const Int32 NEDOPLOKNO_NV_GROUPBOX1 = 126;
		public const Int32 NEDOPLOKNO_NV_GROUPBOX2 = 127;
		public const Int32 NEDOPLOKNO_NV_GROUPBOX3 = 128;
		public const Int32 NEDOPLOKNO_NV_GROUPBOX4 = 129;
		public const Int32 NEDOPLOKNO_NV_GROUPBOX5 = 130;
		public const Int32 NEDOPLOKNO_NV_ID_MCASTI = 114;
		public const Int32 NEDOPLOKNO_NV_KS = 108;
		public const Int32 NEDOPLOKNO_NV_NEDOPL = 115;
		public const Int32 NEDOPLOKNO_NV_PES = 156;
		public const Int32 NEDOPLOKNO_NV_POPIS = 122;
		public const Int32 NEDOPLOKNO_NV_POVNEDOPL = 109;
		public const Int32 NEDOPLOKNO_NV_POZEMKY = 146;
		public const Int32 NEDOPLOKNO_NV_POZN = 150;
		public const Int32 NEDOPLOKNO_NV_PRAV = 106;
		public const Int32 NEDOPLOKNO_NV_PREPLATOK = 117;
		public const Int32 NEDOPLOKNO_NV_PRIEZVISKO = 107;
		public const Int32 NEDOPLOKNO_NV_RODCIS = 103;
		public const Int32 NEDOPLOKNO_NV_RODCIS1 = 104;
		public const Int32 NEDOPLOKNO_NV_RODCIS2 = 105;
		public const Int32 NEDOPLOKNO_NV_ROK = 119;
		public const Int32 NEDOPLOKNO_NV_SC_KS = 125;
		/// <summary>
		/// The value 100 also appears in PenaltyControlIds, FineControlIds and
		/// InstallmentControlIds, as SC_RODCIS in each. A value read back as a plain number cannot
		/// show which class it came from.
		/// </summary>
		public const Int32 NEDOPLOKNO_NV_SC_NEDOPL = 100;
		public const Int32 NEDOPLOKNO_NV_SC_POPIS = 102;
		public const Int32 NEDOPLOKNO_NV_SC_POPIS1 = 151;
		public const Int32 NEDOPLOKNO_NV_SC_RODCIS = 124;
		public const Int32 NEDOPLOKNO_NV_SC_ROK = 101;
		public const Int32 NEDOPLOKNO_NV_STAVBY = 145;
		public const Int32 NEDOPLOKNO_NV_SUMAEXEKUCIE = 160;
		/// <summary>
		/// TXT_ID_MCASTI (138) and TXTID_MCASTI (142) differ only by one underscore and carry
		/// different values. Both names exist side by side, so a misspelling picks the other number
		/// without any compile error.
		/// </summary>
		public const Int32 NEDOPLOKNO_NV_TXT_ID_MCASTI = 138;
		public const Int32 NEDOPLOKNO_NV_TXTAUN = 153;
		public const Int32 NEDOPLOKNO_NV_TXTAUP = 155;
		/// <summary>
		/// Names with and without a TXT prefix are not a fixed distance apart. TXTBYTY is 147,
		/// three above BYTY at 144, and the STAVBY and POZEMKY pairs follow the same three-step
		/// gap. TXTAUN is 153, only one above AUN at 152, like the AUP, PES and DATPAR pairs. A
		/// partner value cannot be computed from a single offset.
		/// </summary>
		public const Int32 NEDOPLOKNO_NV_TXTBYTY = 147;
		public const Int32 NEDOPLOKNO_NV_TXTDATPAR = 159;
		public const Int32 NEDOPLOKNO_NV_TXTDNA = 137;
		public const Int32 NEDOPLOKNO_NV_TXTDOKLAD = 140;
		public const Int32 NEDOPLOKNO_NV_TXTDOVOD = 139;
		public const Int32 NEDOPLOKNO_NV_TXTDRUH = 143;
		public const Int32 NEDOPLOKNO_NV_TXTID_MCASTI = 142;
		public const Int32 NEDOPLOKNO_NV_TXTPES = 157;
		public const Int32 NEDOPLOKNO_NV_TXTPOZEMKY = 149;
		public const Int32 NEDOPLOKNO_NV_TXTSTAVBY = 148;
		public const Int32 NEDOPLOKNO_NV_TXTULAVA = 131;
		public const Int32 NEDOPLOKNO_NV_TYP = 141;
		public const Int32 NEDOPLOKNO_NV_UHRADY = 116;
		public const Int32 NEDOPLOKNO_NV_ULAVA = 110;
		public const Int32 NEDOPLOKNO_NV_ZVYSOK = 118;
		}
		/// <summary>
		/// Holds 174 constants using every value from 100 to 273 exactly once. Twelve numbered
		/// groups of nine names each (I_SPL, ZO_SUMY, DATSPL, UHR, DATUHR, DNI, DSADZBA, VSADZBA,
		/// PEN) take up 108 of those values. The remaining names sit in the gaps: 100–109, 182–217
		/// and 255–273. The highest value is ZUHRADY at 273.
		/// </summary>
		internal static class PenaltyControlIds
		{
		public const Int32 PENALEOKNO_AUTPREPOCET = 255;
		public const Int32 PENALEOKNO_BOXEUR = 215;
		public const Int32 PENALEOKNO_BTNSADZBAECB = 264;
		public const Int32 PENALEOKNO_BTNSTORNO = 201;
		public const Int32 PENALEOKNO_CISKON = 268;
		public const Int32 PENALEOKNO_CISROZH = 269;
		public const Int32 PENALEOKNO_DATPREP = 108;
		public const Int32 PENALEOKNO_DATROZH = 271;
		public const Int32 PENALEOKNO_DATSPL1 = 112;
		public const Int32 PENALEOKNO_DATSPL10 = 229;
		public const Int32 PENALEOKNO_DATSPL11 = 239;
		public const Int32 PENALEOKNO_DATSPL12 = 248;
		public const Int32 PENALEOKNO_DATSPL2 = 121;
		public const Int32 PENALEOKNO_DATSPL3 = 130;
		public const Int32 PENALEOKNO_DATSPL4 = 139;
		public const Int32 PENALEOKNO_DATSPL5 = 148;
		public const Int32 PENALEOKNO_DATSPL6 = 157;
		public const Int32 PENALEOKNO_DATSPL7 = 166;
		public const Int32 PENALEOKNO_DATSPL8 = 175;
		public const Int32 PENALEOKNO_DATSPL9 = 220;
		public const Int32 PENALEOKNO_DATSTORNO = 261;
		public const Int32 PENALEOKNO_DATUHR1 = 114;
		public const Int32 PENALEOKNO_DATUHR10 = 231;
		public const Int32 PENALEOKNO_DATUHR11 = 241;
		public const Int32 PENALEOKNO_DATUHR12 = 250;
		public const Int32 PENALEOKNO_DATUHR2 = 123;
		public const Int32 PENALEOKNO_DATUHR3 = 132;
		public const Int32 PENALEOKNO_DATUHR4 = 141;
		public const Int32 PENALEOKNO_DATUHR5 = 150;
		public const Int32 PENALEOKNO_DATUHR6 = 159;
		public const Int32 PENALEOKNO_DATUHR7 = 168;
		public const Int32 PENALEOKNO_DATUHR8 = 177;
		public const Int32 PENALEOKNO_DATUHR9 = 222;
		public const Int32 PENALEOKNO_DNI1 = 115;
		public const Int32 PENALEOKNO_DNI10 = 232;
		public const Int32 PENALEOKNO_DNI11 = 242;
		public const Int32 PENALEOKNO_DNI12 = 251;
		public const Int32 PENALEOKNO_DNI2 = 124;
		public const Int32 PENALEOKNO_DNI3 = 133;
		public const Int32 PENALEOKNO_DNI4 = 142;
		public const Int32 PENALEOKNO_DNI5 = 151;
		public const Int32 PENALEOKNO_DNI6 = 160;
		public const Int32 PENALEOKNO_DNI7 = 169;
		public const Int32 PENALEOKNO_DNI8 = 178;
		public const Int32 PENALEOKNO_DNI9 = 223;
		public const Int32 PENALEOKNO_DSADZBA1 = 116;
		public const Int32 PENALEOKNO_DSADZBA10 = 233;
		public const Int32 PENALEOKNO_DSADZBA11 = 243;
		public const Int32 PENALEOKNO_DSADZBA12 = 252;
		public const Int32 PENALEOKNO_DSADZBA2 = 125;
		public const Int32 PENALEOKNO_DSADZBA3 = 134;
		public const Int32 PENALEOKNO_DSADZBA4 = 143;
		public const Int32 PENALEOKNO_DSADZBA5 = 152;
		public const Int32 PENALEOKNO_DSADZBA6 = 161;
		public const Int32 PENALEOKNO_DSADZBA7 = 170;
		public const Int32 PENALEOKNO_DSADZBA8 = 179;
		public const Int32 PENALEOKNO_DSADZBA9 = 224;
		public const Int32 PENALEOKNO_DVOJ_SADZBA = 258;
		public const Int32 PENALEOKNO_ESUMAPEN = 214;
		public const Int32 PENALEOKNO_EUHRADY = 213;
		public const Int32 PENALEOKNO_EZVYSOK = 212;
		public const Int32 PENALEOKNO_FIXEDTEXT10 = 190;
		public const Int32 PENALEOKNO_FIXEDTEXT11 = 199;
		public const Int32 PENALEOKNO_FIXEDTEXT12 = 200;
		public const Int32 PENALEOKNO_FIXEDTEXT14 = 204;
		public const Int32 PENALEOKNO_FIXEDTEXT15 = 205;
		public const Int32 PENALEOKNO_FIXEDTEXT16 = 206;
		public const Int32 PENALEOKNO_FIXEDTEXT17 = 207;
		public const Int32 PENALEOKNO_FIXEDTEXT18 = 208;
		public const Int32 PENALEOKNO_FIXEDTEXT19 = 209;
		public const Int32 PENALEOKNO_FIXEDTEXT20 = 210;
		public const Int32 PENALEOKNO_FIXEDTEXT21 = 211;
		public const Int32 PENALEOKNO_FIXEDTEXT22 = 216;
		public const Int32 PENALEOKNO_FIXEDTEXT23 = 266;
		public const Int32 PENALEOKNO_FIXEDTEXT6 = 186;
		public const Int32 PENALEOKNO_FIXEDTEXT7 = 188;
		public const Int32 PENALEOKNO_FIXEDTEXT8 = 197;
		public const Int32 PENALEOKNO_FIXEDTEXT9 = 198;
		public const Int32 PENALEOKNO_GROUPBOX2 = 182;
		public const Int32 PENALEOKNO_GROUPBOX3 = 193;
		public const Int32 PENALEOKNO_GROUPBOX4 = 195;
		public const Int32 PENALEOKNO_GROUPBOX5 = 196;
		public const Int32 PENALEOKNO_GROUPBOX6 = 202;
		public const Int32 PENALEOKNO_GROUPBOX8 = 203;
		public const Int32 PENALEOKNO_HROMADNY = 263;
		/// <summary>
		/// CHKPENALE takes 235, which lies inside group 10's block. That pushes PEN10 to 236 and
		/// makes group 11 start at 237, ten after group 10 rather than nine.
		/// </summary>
		public const Int32 PENALEOKNO_CHKPENALE = 235;
		/// <summary>
		/// Group 1 occupies 110–118 in the order I_SPL, ZO_SUMY, DATSPL, UHR, DATUHR, DNI, DSADZBA,
		/// VSADZBA, PEN. Groups 1 to 8 start nine apart: 110, 119, 128, 137, 146, 155, 164 and 173.
		/// For any of these, a member's value equals the group start plus the same position.
		/// </summary>
		public const Int32 PENALEOKNO_I_SPL1 = 110;
		public const Int32 PENALEOKNO_I_SPL10 = 227;
		public const Int32 PENALEOKNO_I_SPL11 = 237;
		public const Int32 PENALEOKNO_I_SPL12 = 246;
		public const Int32 PENALEOKNO_I_SPL2 = 119;
		public const Int32 PENALEOKNO_I_SPL3 = 128;
		public const Int32 PENALEOKNO_I_SPL4 = 137;
		public const Int32 PENALEOKNO_I_SPL5 = 146;
		public const Int32 PENALEOKNO_I_SPL6 = 155;
		public const Int32 PENALEOKNO_I_SPL7 = 164;
		public const Int32 PENALEOKNO_I_SPL8 = 173;
		/// <summary>
		/// Group 9 breaks the nine-step pattern. Continuing it would put I_SPL9 at 110 + 8×9 = 182,
		/// but 182 is GROUPBOX2 and I_SPL9 is 218. The later groups start at 218, 227, 237 and 246,
		/// so values for groups 9 to 12 must come from these names and not from arithmetic on the
		/// group number.
		/// </summary>
		public const Int32 PENALEOKNO_I_SPL9 = 218;
		public const Int32 PENALEOKNO_IBAUHRADENE = 260;
		public const Int32 PENALEOKNO_KS = 106;
		public const Int32 PENALEOKNO_MANPREPOCET = 256;
		public const Int32 PENALEOKNO_NULUJPENALE = 257;
		public const Int32 PENALEOKNO_PEN1 = 118;
		public const Int32 PENALEOKNO_PEN10 = 236;
		public const Int32 PENALEOKNO_PEN11 = 245;
		public const Int32 PENALEOKNO_PEN12 = 254;
		public const Int32 PENALEOKNO_PEN2 = 127;
		/// <summary>
		/// In group 3 PEN3 is 135 and VSADZBA3 is 136, the reverse of every other group, where
		/// VSADZBA comes just before PEN. For example, group 4 has 144 then 145. So even a member's
		/// position within its group is not fixed.
		/// </summary>
		public const Int32 PENALEOKNO_PEN3 = 135;
		public const Int32 PENALEOKNO_PEN4 = 145;
		public const Int32 PENALEOKNO_PEN5 = 154;
		public const Int32 PENALEOKNO_PEN6 = 163;
		public const Int32 PENALEOKNO_PEN7 = 172;
		public const Int32 PENALEOKNO_PEN8 = 181;
		/// <summary>
		/// Under the position pattern of groups 1, 2 and 4 to 8, PEN10 would be the group start 227
		/// + 8 = 235. It is 236 because 235 went to CHKPENALE.
		/// </summary>
		public const Int32 PENALEOKNO_PEN9 = 226;
		public const Int32 PENALEOKNO_POL_SADZBA = 259;
		public const Int32 PENALEOKNO_POV_RODCIS = 107;
		public const Int32 PENALEOKNO_POVPENALE = 183;
		public const Int32 PENALEOKNO_POZN = 189;
		public const Int32 PENALEOKNO_PRAV = 109;
		public const Int32 PENALEOKNO_PREPLVIEW = 194;
		public const Int32 PENALEOKNO_PRIEZVISKO = 105;
		public const Int32 PENALEOKNO_RODCIS = 103;
		public const Int32 PENALEOKNO_RODCIS1 = 104;
		public const Int32 PENALEOKNO_SC_KS = 102;
		public const Int32 PENALEOKNO_SC_PRIEZV = 101;
		public const Int32 PENALEOKNO_SC_RODCIS = 100;
		public const Int32 PENALEOKNO_SPLVIEW = 191;
		public const Int32 PENALEOKNO_SUMAPEN = 184;
		public const Int32 PENALEOKNO_TXTCISKON = 272;
		public const Int32 PENALEOKNO_TXTCISROZH = 267;
		public const Int32 PENALEOKNO_TXTDATROZH = 270;
		public const Int32 PENALEOKNO_TXTUPOZORNENIE = 265;
		public const Int32 PENALEOKNO_TXTUPOZORNENIE1 = 217;
		public const Int32 PENALEOKNO_UHR1 = 113;
		public const Int32 PENALEOKNO_UHR10 = 230;
		public const Int32 PENALEOKNO_UHR11 = 240;
		public const Int32 PENALEOKNO_UHR12 = 249;
		public const Int32 PENALEOKNO_UHR2 = 122;
		public const Int32 PENALEOKNO_UHR3 = 131;
		public const Int32 PENALEOKNO_UHR4 = 140;
		public const Int32 PENALEOKNO_UHR5 = 149;
		public const Int32 PENALEOKNO_UHR6 = 158;
		public const Int32 PENALEOKNO_UHR7 = 167;
		public const Int32 PENALEOKNO_UHR8 = 176;
		public const Int32 PENALEOKNO_UHR9 = 221;
		public const Int32 PENALEOKNO_UHRADY = 185;
		public const Int32 PENALEOKNO_UHRVIEW = 192;
		public const Int32 PENALEOKNO_ULAVA = 262;
		public const Int32 PENALEOKNO_VSADZBA1 = 117;
		public const Int32 PENALEOKNO_VSADZBA10 = 234;
		public const Int32 PENALEOKNO_VSADZBA11 = 244;
		public const Int32 PENALEOKNO_VSADZBA12 = 253;
		public const Int32 PENALEOKNO_VSADZBA2 = 126;
		public const Int32 PENALEOKNO_VSADZBA3 = 136;
		public const Int32 PENALEOKNO_VSADZBA4 = 144;
		public const Int32 PENALEOKNO_VSADZBA5 = 153;
		public const Int32 PENALEOKNO_VSADZBA6 = 162;
		public const Int32 PENALEOKNO_VSADZBA7 = 171;
		public const Int32 PENALEOKNO_VSADZBA8 = 180;
		public const Int32 PENALEOKNO_VSADZBA9 = 225;
		public const Int32 PENALEOKNO_ZO_SUMY1 = 111;
		public const Int32 PENALEOKNO_ZO_SUMY10 = 228;
		public const Int32 PENALEOKNO_ZO_SUMY11 = 238;
		public const Int32 PENALEOKNO_ZO_SUMY12 = 247;
		public const Int32 PENALEOKNO_ZO_SUMY2 = 120;
		public const Int32 PENALEOKNO_ZO_SUMY3 = 129;
		public const Int32 PENALEOKNO_ZO_SUMY4 = 138;
		public const Int32 PENALEOKNO_ZO_SUMY5 = 147;
		public const Int32 PENALEOKNO_ZO_SUMY6 = 156;
		public const Int32 PENALEOKNO_ZO_SUMY7 = 165;
		public const Int32 PENALEOKNO_ZO_SUMY8 = 174;
		public const Int32 PENALEOKNO_ZO_SUMY9 = 219;
		public const Int32 PENALEOKNO_ZUHRADY = 273;
		public const Int32 PENALEOKNO_ZVYSOK = 187;
		}
		/// <summary>
		/// Holds 57 constants using every value from 100 to 156 exactly once, with no numbered
		/// series like those in the other classes. The highest value is SC_KS2 at 156, so 157 is
		/// the next number that keeps the run unbroken.
		/// </summary>
		internal static class FineControlIds
		{
		public const Int32 POKUTAOKNO_BOXEUR = 144;
		public const Int32 POKUTAOKNO_BTNSTORNO = 121;
		public const Int32 POKUTAOKNO_BTNZMENADISKONTSADZBY = 139;
		public const Int32 POKUTAOKNO_CISKON = 126;
		public const Int32 POKUTAOKNO_DATDO = 115;
		public const Int32 POKUTAOKNO_DATOD = 114;
		public const Int32 POKUTAOKNO_DATPOK = 124;
		public const Int32 POKUTAOKNO_DATSTORNO = 119;
		public const Int32 POKUTAOKNO_DISKSADZBA = 138;
		public const Int32 POKUTAOKNO_EPOKUTA = 147;
		public const Int32 POKUTAOKNO_EUHRADY = 146;
		public const Int32 POKUTAOKNO_EZVYSOK = 145;
		public const Int32 POKUTAOKNO_FIXEDTEXT10 = 133;
		public const Int32 POKUTAOKNO_FIXEDTEXT11 = 134;
		public const Int32 POKUTAOKNO_FIXEDTEXT12 = 135;
		public const Int32 POKUTAOKNO_FIXEDTEXT13 = 140;
		public const Int32 POKUTAOKNO_FIXEDTEXT14 = 141;
		public const Int32 POKUTAOKNO_FIXEDTEXT15 = 142;
		public const Int32 POKUTAOKNO_FIXEDTEXT6 = 127;
		public const Int32 POKUTAOKNO_FIXEDTEXT7 = 128;
		public const Int32 POKUTAOKNO_FIXEDTEXT8 = 131;
		public const Int32 POKUTAOKNO_FIXEDTEXT9 = 132;
		public const Int32 POKUTAOKNO_GROUPBOX2 = 129;
		public const Int32 POKUTAOKNO_GROUPBOX4 = 130;
		public const Int32 POKUTAOKNO_GROUPBOX5 = 136;
		public const Int32 POKUTAOKNO_CHK05 = 143;
		public const Int32 POKUTAOKNO_CHKDISKONT = 137;
		public const Int32 POKUTAOKNO_ID_MCASTI = 154;
		public const Int32 POKUTAOKNO_KS = 110;
		public const Int32 POKUTAOKNO_PERCENTA = 112;
		public const Int32 POKUTAOKNO_POCDNI = 116;
		public const Int32 POKUTAOKNO_POKUTA = 120;
		public const Int32 POKUTAOKNO_POPIS = 125;
		public const Int32 POKUTAOKNO_POVPOKUTA = 117;
		public const Int32 POKUTAOKNO_POZN = 151;
		public const Int32 POKUTAOKNO_PRAV = 111;
		public const Int32 POKUTAOKNO_PRIEZVISKO = 109;
		public const Int32 POKUTAOKNO_RODCIS = 106;
		public const Int32 POKUTAOKNO_RODCIS1 = 107;
		public const Int32 POKUTAOKNO_RODCIS2 = 108;
		public const Int32 POKUTAOKNO_SC_DATPOK = 104;
		public const Int32 POKUTAOKNO_SC_KS = 102;
		/// <summary>
		/// SC_KS1 and SC_KS2 sit at 155 and 156, far from SC_KS at 102. Names that differ only by a
		/// trailing digit are not neighbours in value here.
		/// </summary>
		public const Int32 POKUTAOKNO_SC_KS1 = 155;
		public const Int32 POKUTAOKNO_SC_KS2 = 156;
		public const Int32 POKUTAOKNO_SC_POKUTA = 103;
		public const Int32 POKUTAOKNO_SC_POPIS = 105;
		public const Int32 POKUTAOKNO_SC_POPIS1 = 152;
		public const Int32 POKUTAOKNO_SC_PRIEZV = 101;
		public const Int32 POKUTAOKNO_SC_RODCIS = 100;
		public const Int32 POKUTAOKNO_TXTCISKON = 153;
		public const Int32 POKUTAOKNO_TXTEPOKUTA = 148;
		public const Int32 POKUTAOKNO_TXTEUHRADY = 150;
		public const Int32 POKUTAOKNO_TXTEZVYSOK = 149;
		public const Int32 POKUTAOKNO_UHRADY = 122;
		public const Int32 POKUTAOKNO_ULAVA = 118;
		public const Int32 POKUTAOKNO_ZOSUMY = 113;
		public const Int32 POKUTAOKNO_ZVYSOK = 123;
		}
		/// <summary>
		/// Holds 153 constants using every value from 100 to 252 exactly once. Numbered names run
		/// from 1 to 13 for the SPL, DATSPL, SPLZVYS, SC_SPL, ESPL and ESPLZVYS series, but only
		/// from 1 to 12 for ESC_SPL. Each series is laid out differently, as noted at the first
		/// member of each.
		/// </summary>
		internal static class InstallmentControlIds
		{
		/// <summary>
		/// A_ROK at 251 is not the top of the run. SC_KS1 at 252 is, so 253 is the next free value.
		/// </summary>
		public const Int32 SPLATKYOKNO_A_ROK = 251;
		public const Int32 SPLATKYOKNO_BOXEURSPLATKY = 234;
		public const Int32 SPLATKYOKNO_BTNSTORNO = 173;
		public const Int32 SPLATKYOKNO_CISKON = 249;
		public const Int32 SPLATKYOKNO_DATSPL1 = 113;
		public const Int32 SPLATKYOKNO_DATSPL10 = 140;
		public const Int32 SPLATKYOKNO_DATSPL11 = 143;
		public const Int32 SPLATKYOKNO_DATSPL12 = 146;
		public const Int32 SPLATKYOKNO_DATSPL13 = 177;
		public const Int32 SPLATKYOKNO_DATSPL2 = 116;
		public const Int32 SPLATKYOKNO_DATSPL3 = 119;
		public const Int32 SPLATKYOKNO_DATSPL4 = 122;
		public const Int32 SPLATKYOKNO_DATSPL5 = 125;
		public const Int32 SPLATKYOKNO_DATSPL6 = 128;
		public const Int32 SPLATKYOKNO_DATSPL7 = 131;
		public const Int32 SPLATKYOKNO_DATSPL8 = 134;
		public const Int32 SPLATKYOKNO_DATSPL9 = 137;
		public const Int32 SPLATKYOKNO_DATSTORNO = 148;
		public const Int32 SPLATKYOKNO_EPREPLATOK = 237;
		/// <summary>
		/// ESC_SPL1–4 are 198–201 and ESC_SPL5–12 are 214–221. The ESPL series fills 202–213 in
		/// between, and there is no ESC_SPL13, so this series stops at 12 while ESPL and ESPLZVYS
		/// reach 13.
		/// </summary>
		public const Int32 SPLATKYOKNO_ESC_SPL1 = 198;
		public const Int32 SPLATKYOKNO_ESC_SPL10 = 219;
		public const Int32 SPLATKYOKNO_ESC_SPL11 = 220;
		public const Int32 SPLATKYOKNO_ESC_SPL12 = 221;
		public const Int32 SPLATKYOKNO_ESC_SPL2 = 199;
		public const Int32 SPLATKYOKNO_ESC_SPL3 = 200;
		public const Int32 SPLATKYOKNO_ESC_SPL4 = 201;
		public const Int32 SPLATKYOKNO_ESC_SPL5 = 214;
		public const Int32 SPLATKYOKNO_ESC_SPL6 = 215;
		public const Int32 SPLATKYOKNO_ESC_SPL7 = 216;
		public const Int32 SPLATKYOKNO_ESC_SPL8 = 217;
		public const Int32 SPLATKYOKNO_ESC_SPL9 = 218;
		/// <summary>
		/// ESPL1–12 are consecutive from 202 to 213, so ESPLn = 201 + n for n from 1 to 12. For
		/// example, ESPL7 = 208. ESPL13 is not 214 but 235, next to ESPLZVYS13 at 236. ESPLZVYS1–12
		/// likewise run 222–233 with ESPLZVYS = 221 + n.
		/// </summary>
		public const Int32 SPLATKYOKNO_ESPL1 = 202;
		public const Int32 SPLATKYOKNO_ESPL10 = 211;
		public const Int32 SPLATKYOKNO_ESPL11 = 212;
		public const Int32 SPLATKYOKNO_ESPL12 = 213;
		public const Int32 SPLATKYOKNO_ESPL13 = 235;
		public const Int32 SPLATKYOKNO_ESPL2 = 203;
		public const Int32 SPLATKYOKNO_ESPL3 = 204;
		public const Int32 SPLATKYOKNO_ESPL4 = 205;
		public const Int32 SPLATKYOKNO_ESPL5 = 206;
		public const Int32 SPLATKYOKNO_ESPL6 = 207;
		public const Int32 SPLATKYOKNO_ESPL7 = 208;
		public const Int32 SPLATKYOKNO_ESPL8 = 209;
		public const Int32 SPLATKYOKNO_ESPL9 = 210;
		public const Int32 SPLATKYOKNO_ESPLZVYS1 = 222;
		public const Int32 SPLATKYOKNO_ESPLZVYS10 = 231;
		public const Int32 SPLATKYOKNO_ESPLZVYS11 = 232;
		public const Int32 SPLATKYOKNO_ESPLZVYS12 = 233;
		public const Int32 SPLATKYOKNO_ESPLZVYS13 = 236;
		public const Int32 SPLATKYOKNO_ESPLZVYS2 = 223;
		public const Int32 SPLATKYOKNO_ESPLZVYS3 = 224;
		public const Int32 SPLATKYOKNO_ESPLZVYS4 = 225;
		public const Int32 SPLATKYOKNO_ESPLZVYS5 = 226;
		public const Int32 SPLATKYOKNO_ESPLZVYS6 = 227;
		public const Int32 SPLATKYOKNO_ESPLZVYS7 = 228;
		public const Int32 SPLATKYOKNO_ESPLZVYS8 = 229;
		public const Int32 SPLATKYOKNO_ESPLZVYS9 = 230;
		public const Int32 SPLATKYOKNO_ESPLZVYSOK = 192;
		public const Int32 SPLATKYOKNO_ESUMA = 196;
		public const Int32 SPLATKYOKNO_ETXTPREPLATOK = 238;
		public const Int32 SPLATKYOKNO_EUHRADY = 194;
		public const Int32 SPLATKYOKNO_FIXEDTEXT23 = 166;
		public const Int32 SPLATKYOKNO_FIXEDTEXT24 = 167;
		public const Int32 SPLATKYOKNO_FIXEDTEXT25 = 168;
		public const Int32 SPLATKYOKNO_FIXEDTEXT26 = 169;
		public const Int32 SPLATKYOKNO_FIXEDTEXT27 = 170;
		public const Int32 SPLATKYOKNO_FIXEDTEXT28 = 171;
		public const Int32 SPLATKYOKNO_FIXEDTEXT29 = 172;
		public const Int32 SPLATKYOKNO_GROUPBOX1 = 155;
		public const Int32 SPLATKYOKNO_GROUPBOX2 = 174;
		public const Int32 SPLATKYOKNO_GROUPBOX4 = 175;
		public const Int32 SPLATKYOKNO_GROUPBOX5 = 164;
		public const Int32 SPLATKYOKNO_ID_MCASTI = 245;
		public const Int32 SPLATKYOKNO_KS = 111;
		public const Int32 SPLATKYOKNO_POCET = 150;
		public const Int32 SPLATKYOKNO_POV_RODCIS = 190;
		public const Int32 SPLATKYOKNO_POVSPL = 151;
		public const Int32 SPLATKYOKNO_PRAV = 103;
		public const Int32 SPLATKYOKNO_PREPLATOK = 165;
		public const Int32 SPLATKYOKNO_PRIEZVISKO = 110;
		public const Int32 SPLATKYOKNO_RODCIS = 109;
		public const Int32 SPLATKYOKNO_SC_KS = 102;
		public const Int32 SPLATKYOKNO_SC_KS1 = 252;
		public const Int32 SPLATKYOKNO_SC_POCET = 104;
		public const Int32 SPLATKYOKNO_SC_POCET1 = 246;
		public const Int32 SPLATKYOKNO_SC_POV_RODCIS = 247;
		public const Int32 SPLATKYOKNO_SC_PRIEZV = 101;
		public const Int32 SPLATKYOKNO_SC_RODCIS = 100;
		/// <summary>
		/// SC_SPL values come in three separate blocks: 105–108 for 1 to 4, 156–163 for 5 to 12,
		/// and 179 for 13. No single formula gives SC_SPLn.
		/// </summary>
		public const Int32 SPLATKYOKNO_SC_SPL1 = 105;
		public const Int32 SPLATKYOKNO_SC_SPL10 = 161;
		public const Int32 SPLATKYOKNO_SC_SPL11 = 162;
		public const Int32 SPLATKYOKNO_SC_SPL12 = 163;
		public const Int32 SPLATKYOKNO_SC_SPL13 = 179;
		public const Int32 SPLATKYOKNO_SC_SPL2 = 106;
		public const Int32 SPLATKYOKNO_SC_SPL3 = 107;
		public const Int32 SPLATKYOKNO_SC_SPL4 = 108;
		public const Int32 SPLATKYOKNO_SC_SPL5 = 156;
		public const Int32 SPLATKYOKNO_SC_SPL6 = 157;
		public const Int32 SPLATKYOKNO_SC_SPL7 = 158;
		public const Int32 SPLATKYOKNO_SC_SPL8 = 159;
		public const Int32 SPLATKYOKNO_SC_SPL9 = 160;
		/// <summary>
		/// For n from 1 to 11, SPL, DATSPL and SPLZVYS form consecutive triples. SPLn = 112 +
		/// 3×(n−1), with DATSPLn one above it and SPLZVYSn two above it. For example, n = 7 gives
		/// 130, 131 and 132.
		/// </summary>
		public const Int32 SPLATKYOKNO_SPL1 = 112;
		public const Int32 SPLATKYOKNO_SPL10 = 139;
		public const Int32 SPLATKYOKNO_SPL11 = 142;
		public const Int32 SPLATKYOKNO_SPL12 = 145;
		public const Int32 SPLATKYOKNO_SPL13 = 176;
		public const Int32 SPLATKYOKNO_SPL2 = 115;
		public const Int32 SPLATKYOKNO_SPL3 = 118;
		public const Int32 SPLATKYOKNO_SPL4 = 121;
		public const Int32 SPLATKYOKNO_SPL5 = 124;
		public const Int32 SPLATKYOKNO_SPL6 = 127;
		public const Int32 SPLATKYOKNO_SPL7 = 130;
		public const Int32 SPLATKYOKNO_SPL8 = 133;
		public const Int32 SPLATKYOKNO_SPL9 = 136;
		public const Int32 SPLATKYOKNO_SPLATKABEZPREPOCTU = 180;
		public const Int32 SPLATKYOKNO_SPLZVYS1 = 114;
		public const Int32 SPLATKYOKNO_SPLZVYS10 = 141;
		public const Int32 SPLATKYOKNO_SPLZVYS11 = 144;
		/// <summary>
		/// The triple pattern does not hold for 12. SPL12 and DATSPL12 are 145 and 146 as the
		/// formula predicts, but 147 is ULAVA and 148 is DATSTORNO, so SPLZVYS12 is 149. The 13th
		/// triple is 176, 177 and 178.
		/// </summary>
		public const Int32 SPLATKYOKNO_SPLZVYS12 = 149;
		public const Int32 SPLATKYOKNO_SPLZVYS13 = 178;
		public const Int32 SPLATKYOKNO_SPLZVYS2 = 117;
		public const Int32 SPLATKYOKNO_SPLZVYS3 = 120;
		public const Int32 SPLATKYOKNO_SPLZVYS4 = 123;
		public const Int32 SPLATKYOKNO_SPLZVYS5 = 126;
		public const Int32 SPLATKYOKNO_SPLZVYS6 = 129;
		public const Int32 SPLATKYOKNO_SPLZVYS7 = 132;
		public const Int32 SPLATKYOKNO_SPLZVYS8 = 135;
		public const Int32 SPLATKYOKNO_SPLZVYS9 = 138;
		public const Int32 SPLATKYOKNO_SPLZVYSOK = 154;
		/// <summary>
		/// SUMA at 152 is unrelated to the ESUMA and SUMA_AUP, SUMA_AUZ and SUMA_PES entries at 196
		/// and 239–241. Within this class, names that share a stem do not share a block of values.
		/// </summary>
		public const Int32 SPLATKYOKNO_SUMA = 152;
		public const Int32 SPLATKYOKNO_SUMA_AUP = 239;
		public const Int32 SPLATKYOKNO_SUMA_AUZ = 240;
		public const Int32 SPLATKYOKNO_SUMA_PES = 241;
		public const Int32 SPLATKYOKNO_SUMABSP = 185;
		public const Int32 SPLATKYOKNO_SUMABYTY = 181;
		public const Int32 SPLATKYOKNO_SUMAPOZEMKY = 184;
		public const Int32 SPLATKYOKNO_SUMASTAVBY = 183;
		/// <summary>
		/// The three TXT entries in this stretch do not follow the order of the SUMA entries at
		/// 239–241 (AUP, AUZ, PES). TXTAUZ is 242, TXTPES is 243 and TXTAUP is 244.
		/// </summary>
		public const Int32 SPLATKYOKNO_TXTAUP = 244;
		public const Int32 SPLATKYOKNO_TXTAUZ = 242;
		public const Int32 SPLATKYOKNO_TXTBEZPREPOCTU = 248;
		public const Int32 SPLATKYOKNO_TXTBYTY = 182;
		public const Int32 SPLATKYOKNO_TXTCISKON = 250;
		public const Int32 SPLATKYOKNO_TXTESPLZVYSOK = 193;
		public const Int32 SPLATKYOKNO_TXTESUMA = 197;
		public const Int32 SPLATKYOKNO_TXTEUHRADY = 195;
		public const Int32 SPLATKYOKNO_TXTOBJEKT = 191;
		public const Int32 SPLATKYOKNO_TXTPES = 243;
		public const Int32 SPLATKYOKNO_TXTPOZEMKY = 187;
		public const Int32 SPLATKYOKNO_TXTSTAVBY = 186;
		public const Int32 SPLATKYOKNO_TXTSUMABSP = 188;
		public const Int32 SPLATKYOKNO_TXTSUMABSP1 = 189;
		public const Int32 SPLATKYOKNO_UHRADY = 153;
		/// <summary>
		/// ULAVA at 147 and DATSTORNO at 148 sit inside the run of installment triples. Any code
		/// that steps through the installment numbers by a fixed stride would reach these two
		/// values.
		/// </summary>
		public const Int32 SPLATKYOKNO_ULAVA = 147;
		}
		
}
