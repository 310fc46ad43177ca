/*
 * Defines a third static class of named Int32 constants for other code in the assembly to use by
 * name. It opens with the same 21 TABCONTROL1 page and W_STAVKY_CCC constants as its two sibling
 * classes. Then come 129 constants that use every number from 100 to 228 exactly once. Within that
 * range, numbered sets of three or four constants mostly sit in consecutive numbers; the one break
 * is in the Byt sets.
 */
#pragma warning disable 1591

using System;
using System.Windows.Forms;
namespace Z04_Pribevex
{
	internal static class ContractPaymentOneControls
	{
		internal const Int32 TABCONTROL1_PAGE1_FIXEDTEXT1 = 105;
		internal const Int32 TABCONTROL1_PAGE1_FIXEDTEXT2 = 106;
		internal const Int32 TABCONTROL1_PAGE1_FIXEDTEXT3 = 107;
		internal const Int32 TABCONTROL1_PAGE1_FIXEDTEXT4 = 108;
		internal const Int32 TABCONTROL1_PAGE1_FIXEDTEXT5 = 109;
		internal const Int32 TABCONTROL1_PAGE1_ICOM = 100;
		internal const Int32 TABCONTROL1_PAGE2_FIXEDTEXT1 = 104;
		internal const Int32 TABCONTROL1_PAGE2_FIXEDTEXT2 = 105;
		internal const Int32 TABCONTROL1_PAGE2_FIXEDTEXT3 = 106;
		internal const Int32 TABCONTROL1_PAGE2_FIXEDTEXT4 = 107;
		internal const Int32 TABCONTROL1_PAGE2_FIXEDTEXT5 = 109;
		internal const Int32 TABCONTROL1_PAGE2_ICOM = 100;
		internal const Int32 TABCONTROL1_PAGE2_PODNIK3M = 102;
		internal const Int32 TABCONTROL1_PAGE2_PODNIK4M = 103;
		internal const Int32 TABCONTROL1_PAGE2_PODNIKM = 101;
		internal const Int32 TABCONTROL1_PAGE2_PODPISALM = 108;
		/// <summary>
		/// These PAGE1 constants are declared after the PAGE2 group but keep the values 101 to 104
		/// they have in the sibling classes, because declaration order does not affect a const's
		/// value.
		/// </summary>
		internal const Int32 TABCONTROL1_PAGE1_PODNIK3M = 102;
		internal const Int32 TABCONTROL1_PAGE1_PODNIK4M = 103;
		internal const Int32 TABCONTROL1_PAGE1_PODNIKM = 101;
		internal const Int32 TABCONTROL1_PAGE1_PODPPARTM = 104;
		/// <summary>
		/// 136 is also ContractPaymentOneSluzby9, the middle member of the ninth monthly triple
		/// below (112 + 3 × 8).
		/// </summary>
		internal const Int32 W_STAVKY_CCC = 136;
		/// <summary>
		/// Aktdo is 212 and Aktod is 213, the reverse of ContractPaymentControls, where the od
		/// constant has the smaller number.
		/// </summary>
		internal const Int32 ContractPaymentOneAktdo = 212;
		internal const Int32 ContractPaymentOneAktod = 213;
		internal const Int32 ZMLUVYBP1_BTNEXPORT = 174;
		/// <summary>
		/// The four payment buttons take 225 to 228 in the order Najsipo, SLUSIPO, SLUBANKA,
		/// Najbanka. 228 is the highest value in the class, so the next unused number in the block
		/// is 229.
		/// </summary>
		internal const Int32 ContractPaymentOneBtnPlatbyNajbanka = 228;
		internal const Int32 ContractPaymentOneBtnPlatbyNajsipo = 225;
		internal const Int32 ZMLUVYBP1_BTNPLATBYSLUBANKA = 227;
		internal const Int32 ZMLUVYBP1_BTNPLATBYSLUSIPO = 226;
		internal const Int32 ContractPaymentOneBtnVytvorSplatku = 173;
		internal const Int32 ZMLUVYBP1_DATNAR_B = 193;
		internal const Int32 ZMLUVYBP1_DATNAR_B1 = 197;
		internal const Int32 ZMLUVYBP1_DATNAR_B2 = 201;
		internal const Int32 ZMLUVYBP1_DATNAR_B3 = 206;
		internal const Int32 ZMLUVYBP1_DATNAR_B4 = 209;
		internal const Int32 ZMLUVYBP1_DATNAR_N = 178;
		internal const Int32 ZMLUVYBP1_DATNAR_N1 = 181;
		internal const Int32 ZMLUVYBP1_DATNAR_N2 = 184;
		internal const Int32 ZMLUVYBP1_DATNAR_N3 = 187;
		internal const Int32 ZMLUVYBP1_DATNAR_N4 = 190;
		internal const Int32 ContractPaymentOneEpDan = 223;
		internal const Int32 ContractPaymentOneEspolu = 221;
		internal const Int32 ContractPaymentOneEuhrpDan = 222;
		/// <summary>
		/// Same-named constants do not share values across the sibling classes: the Evc constant is
		/// 100 in ContractPaymentControls, but here 100 and 101 belong to Rodcis and Rodcis1, and
		/// Evc is 108.
		/// </summary>
		internal const Int32 ContractPaymentOneEvc = 108;
		internal const Int32 ZMLUVYBP1_FIXEDTEXT15 = 167;
		internal const Int32 ZMLUVYBP1_FIXEDTEXT16 = 168;
		internal const Int32 ZMLUVYBP1_FIXEDTEXT17 = 219;
		internal const Int32 ZMLUVYBP1_FIXEDTEXT26 = 150;
		internal const Int32 ZMLUVYBP1_FIXEDTEXT27 = 153;
		internal const Int32 ZMLUVYBP1_FIXEDTEXT33 = 154;
		internal const Int32 ZMLUVYBP1_FIXEDTEXT34 = 155;
		internal const Int32 ZMLUVYBP1_FIXEDTEXT35 = 156;
		internal const Int32 ZMLUVYBP1_FIXEDTEXT36 = 157;
		internal const Int32 ZMLUVYBP1_FIXEDTEXT39 = 158;
		internal const Int32 ZMLUVYBP1_FIXEDTEXT40 = 217;
		internal const Int32 ZMLUVYBP1_FIXEDTEXT41 = 218;
		internal const Int32 ZMLUVYBP1_FIXEDTEXT49 = 170;
		internal const Int32 ContractPaymentOneGroupBox10 = 171;
		internal const Int32 ContractPaymentOneGroupBox11 = 220;
		internal const Int32 ContractPaymentOneGroupBox16 = 159;
		internal const Int32 ContractPaymentOneGroupBox6 = 169;
		internal const Int32 ContractPaymentOneGroupBox7 = 175;
		internal const Int32 ContractPaymentOneGroupBox8 = 176;
		internal const Int32 ContractPaymentOneGroupBox9 = 214;
		internal const Int32 ContractPaymentOneKorekcia = 172;
		internal const Int32 ContractPaymentOneKs = 105;
		/// <summary>
		/// The Byt sets take four numbers each (MENO_BYT, DATNAR_B, VztahByt, PoznByt) from 192, so
		/// 192 + 4 × k holds only for k = 0 to 2. MENO_BYT4 is 204 and MENO_BYT3 is 205, which
		/// shifts set 3 to 205 through 208. Set 4 keeps DATNAR_B4 at 209, VztahByt4 at 210 and
		/// PoznByt4 at 211, apart from its MENO_BYT4.
		/// </summary>
		internal const Int32 ZMLUVYBP1_MENO_BYT = 192;
		internal const Int32 ZMLUVYBP1_MENO_BYT1 = 196;
		internal const Int32 ZMLUVYBP1_MENO_BYT2 = 200;
		internal const Int32 ZMLUVYBP1_MENO_BYT3 = 205;
		internal const Int32 ZMLUVYBP1_MENO_BYT4 = 204;
		/// <summary>
		/// The five Naj sets (no suffix, then 1 to 4) each take three numbers in the order MenoNaj,
		/// DATNAR_N, PoznNaj, starting at 177. Set k therefore starts at 177 + 3 × k, so set 4 gets
		/// 189, 190 and 191.
		/// </summary>
		internal const Int32 ContractPaymentOneMenoNaj = 177;
		internal const Int32 ContractPaymentOneMenoNaj1 = 180;
		internal const Int32 ContractPaymentOneMenoNaj2 = 183;
		internal const Int32 ContractPaymentOneMenoNaj3 = 186;
		internal const Int32 ContractPaymentOneMenoNaj4 = 189;
		internal const Int32 ZMLUVYBP1_MESIAC1 = 113;
		internal const Int32 ZMLUVYBP1_MESIAC10 = 140;
		internal const Int32 ZMLUVYBP1_MESIAC11 = 143;
		internal const Int32 ZMLUVYBP1_MESIAC12 = 146;
		internal const Int32 ZMLUVYBP1_MESIAC2 = 116;
		internal const Int32 ZMLUVYBP1_MESIAC3 = 119;
		internal const Int32 ZMLUVYBP1_MESIAC4 = 122;
		internal const Int32 ZMLUVYBP1_MESIAC5 = 125;
		internal const Int32 ZMLUVYBP1_MESIAC6 = 128;
		internal const Int32 ZMLUVYBP1_MESIAC7 = 131;
		internal const Int32 ZMLUVYBP1_MESIAC8 = 134;
		internal const Int32 ZMLUVYBP1_MESIAC9 = 137;
		/// <summary>
		/// Each month n from 1 to 12 takes three consecutive numbers in the order Najom, Sluzby,
		/// MESIAC, so Najom n is 111 + 3 × (n − 1). For n = 12 that gives 144, with Sluzby12 at 145
		/// and MESIAC12 at 146, just before ContractPaymentOnePDan at 147. The declarations are
		/// listed 1, 10, 11, 12, 2 and so on, but the values follow n.
		/// </summary>
		internal const Int32 ContractPaymentOneNajom1 = 111;
		internal const Int32 ContractPaymentOneNajom10 = 138;
		internal const Int32 ContractPaymentOneNajom11 = 141;
		internal const Int32 ContractPaymentOneNajom12 = 144;
		internal const Int32 ContractPaymentOneNajom2 = 114;
		internal const Int32 ContractPaymentOneNajom3 = 117;
		internal const Int32 ContractPaymentOneNajom4 = 120;
		internal const Int32 ContractPaymentOneNajom5 = 123;
		internal const Int32 ContractPaymentOneNajom6 = 126;
		internal const Int32 ContractPaymentOneNajom7 = 129;
		internal const Int32 ContractPaymentOneNajom8 = 132;
		internal const Int32 ContractPaymentOneNajom9 = 135;
		internal const Int32 ContractPaymentOnePDan = 147;
		internal const Int32 ZMLUVYBP1_PLATNDO = 107;
		internal const Int32 ZMLUVYBP1_PLATNOD = 106;
		internal const Int32 ZMLUVYBP1_POKUTY = 163;
		internal const Int32 ZMLUVYBP1_POV_UCEL = 109;
		internal const Int32 ContractPaymentOnePozn = 148;
		internal const Int32 ContractPaymentOnePoznByt = 195;
		internal const Int32 ContractPaymentOnePoznByt1 = 199;
		internal const Int32 ContractPaymentOnePoznByt2 = 203;
		internal const Int32 ContractPaymentOnePoznByt3 = 208;
		internal const Int32 ContractPaymentOnePoznByt4 = 211;
		internal const Int32 ContractPaymentOnePoznNaj = 179;
		internal const Int32 ContractPaymentOnePoznNaj1 = 182;
		internal const Int32 ContractPaymentOnePoznNaj2 = 185;
		internal const Int32 ContractPaymentOnePoznNaj3 = 188;
		internal const Int32 ContractPaymentOnePoznNaj4 = 191;
		internal const Int32 ContractPaymentOnePrav = 102;
		internal const Int32 ZMLUVYBP1_PREDMET = 110;
		internal const Int32 ContractPaymentOnePriezvisko = 103;
		internal const Int32 ContractPaymentOneRodcis = 100;
		internal const Int32 ContractPaymentOneRodcis1 = 101;
		internal const Int32 ContractPaymentOneScNazov1 = 151;
		internal const Int32 ZMLUVYBP1_SC_RODCIS1 = 152;
		internal const Int32 ContractPaymentOneSluzby1 = 112;
		internal const Int32 ContractPaymentOneSluzby10 = 139;
		internal const Int32 ContractPaymentOneSluzby11 = 142;
		internal const Int32 ContractPaymentOneSluzby12 = 145;
		internal const Int32 ContractPaymentOneSluzby2 = 115;
		internal const Int32 ContractPaymentOneSluzby3 = 118;
		internal const Int32 ContractPaymentOneSluzby4 = 121;
		internal const Int32 ContractPaymentOneSluzby5 = 124;
		internal const Int32 ContractPaymentOneSluzby6 = 127;
		internal const Int32 ContractPaymentOneSluzby7 = 130;
		internal const Int32 ContractPaymentOneSluzby8 = 133;
		internal const Int32 ContractPaymentOneSluzby9 = 136;
		internal const Int32 ContractPaymentOneSpolu = 166;
		internal const Int32 ContractPaymentOneTxtEur = 224;
		internal const Int32 ContractPaymentOneTxtUctevc = 216;
		internal const Int32 ContractPaymentOneUctevc = 215;
		internal const Int32 ContractPaymentOneUhrpDan = 149;
		internal const Int32 ContractPaymentOneUhrpok = 164;
		internal const Int32 ContractPaymentOneUlava = 161;
		internal const Int32 ZMLUVYBP1_ULAVA_PERC = 160;
		internal const Int32 ContractPaymentOneVs = 104;
		internal const Int32 ContractPaymentOneVztahByt = 194;
		internal const Int32 ContractPaymentOneVztahByt1 = 198;
		internal const Int32 ContractPaymentOneVztahByt2 = 202;
		internal const Int32 ContractPaymentOneVztahByt3 = 207;
		internal const Int32 ContractPaymentOneVztahByt4 = 210;
		internal const Int32 ContractPaymentOneZvyspDan = 162;
		internal const Int32 ContractPaymentOneZvyspok = 165;
	}
}
#pragma warning restore 1591
