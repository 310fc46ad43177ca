#pragma warning disable 1591

using System;
using System.Windows.Forms;
namespace Z04_Pribevex
{
	internal static class ContractFormControls
	{
		/// <summary>
		/// The PAGE1 group fills 100 to 109 with no gap: ICOM is 100, the PODNIK and PODPPART names
		/// take 101 to 104, and FIXEDTEXT1 to FIXEDTEXT5 take 105 to 109.
		/// </summary>
		internal const Int32 TABCONTROL1_PAGE1_FIXEDTEXT1 = 105;
		internal const Int32 TABCONTROL1_PAGE1_FIXEDTEXT2 = 106;
		internal const Int32 TABCONTROL1_PAGE1_FIXEDTEXT3 = 107;
		internal const Int32 TABCONTROL1_PAGE1_FIXEDTEXT4 = 108;
		internal const Int32 TABCONTROL1_PAGE1_FIXEDTEXT5 = 109;
		internal const Int32 TABCONTROL1_PAGE1_ICOM = 100;
		internal const Int32 TABCONTROL1_PAGE1_PODNIK3M = 102;
		internal const Int32 TABCONTROL1_PAGE1_PODNIK4M = 103;
		internal const Int32 TABCONTROL1_PAGE1_PODNIKM = 101;
		internal const Int32 TABCONTROL1_PAGE1_PODPPARTM = 104;
		/// <summary>
		/// PAGE2 uses the same 100 to 109 span in another order: FIXEDTEXT1 to FIXEDTEXT4 are 104
		/// to 107, PODPISALM takes 108 and FIXEDTEXT5 is 109. A number on its own therefore does
		/// not tell which page it belongs to.
		/// </summary>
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
		internal const Int32 W_STAVKY_CCC = 136;
		/// <summary>
		/// 198 is also W_ZMLUVY_ESPOLU, and 136, 195, 197 and 202 are likewise each held by two
		/// names in this class. A switch over these values cannot use both names of a pair as case
		/// labels, because duplicate case values do not compile.
		/// </summary>
		internal const Int32 W_ZMLUVY_BTNSTORNO = 198;
		internal const Int32 ContractBtnVytvorSplatku = 202;
		internal const Int32 W_ZMLUVY_CELK_CENA = 110;
		internal const Int32 W_ZMLUVY_DATKOLAUD = 127;
		internal const Int32 W_ZMLUVY_DATSTORNO = 138;
		/// <summary>
		/// The W_ZMLUVY and Contract names start again at 100 (W_ZMLUVY_RODCIS), so 108 here equals
		/// TABCONTROL1_PAGE1_FIXEDTEXT4 and TABCONTROL1_PAGE2_PODPISALM.
		/// </summary>
		internal const Int32 ContractDruh = 108;
		internal const Int32 ContractEpDan = 195;
		internal const Int32 W_ZMLUVY_ESPOLU = 198;
		internal const Int32 ContractEuhrpDan = 197;
		internal const Int32 ContractEvc = 105;
		/// <summary>
		/// FIXEDTEXT suffixes do not follow the numbers: FIXEDTEXT23 to FIXEDTEXT25 are 199 to 201,
		/// while FIXEDTEXT26 drops to 164. A value cannot be worked out from a suffix; the group
		/// boxes below are ordered the same way, with GROUPBOX21 at 204 below GROUPBOX20 at 205.
		/// </summary>
		internal const Int32 W_ZMLUVY_FIXEDTEXT23 = 199;
		internal const Int32 W_ZMLUVY_FIXEDTEXT24 = 200;
		internal const Int32 W_ZMLUVY_FIXEDTEXT25 = 201;
		internal const Int32 W_ZMLUVY_FIXEDTEXT26 = 164;
		internal const Int32 W_ZMLUVY_FIXEDTEXT27 = 167;
		internal const Int32 W_ZMLUVY_FIXEDTEXT32 = 176;
		internal const Int32 W_ZMLUVY_FIXEDTEXT33 = 168;
		internal const Int32 W_ZMLUVY_FIXEDTEXT35 = 193;
		internal const Int32 W_ZMLUVY_FIXEDTEXT36 = 196;
		internal const Int32 W_ZMLUVY_FIXEDTEXT37 = 170;
		internal const Int32 W_ZMLUVY_FIXEDTEXT38 = 171;
		internal const Int32 W_ZMLUVY_FIXEDTEXT40 = 177;
		internal const Int32 W_ZMLUVY_FIXEDTEXT41 = 178;
		internal const Int32 W_ZMLUVY_FIXEDTEXT44 = 180;
		internal const Int32 W_ZMLUVY_FIXEDTEXT45 = 181;
		internal const Int32 W_ZMLUVY_FIXEDTEXT46 = 182;
		internal const Int32 W_ZMLUVY_FIXEDTEXT47 = 185;
		internal const Int32 W_ZMLUVY_FIXEDTEXT48 = 186;
		internal const Int32 W_ZMLUVY_FIXEDTEXT49 = 187;
		internal const Int32 W_ZMLUVY_FIXEDTEXT50 = 189;
		internal const Int32 W_ZMLUVY_FIXEDTEXT51 = 190;
		internal const Int32 W_ZMLUVY_FIXEDTEXT52 = 191;
		internal const Int32 W_ZMLUVY_FIXEDTEXT53 = 197;
		internal const Int32 W_ZMLUVY_GROUPBOX10 = 183;
		internal const Int32 W_ZMLUVY_GROUPBOX12 = 192;
		internal const Int32 W_ZMLUVY_GROUPBOX13 = 169;
		internal const Int32 W_ZMLUVY_GROUPBOX14 = 194;
		internal const Int32 W_ZMLUVY_GROUPBOX15 = 172;
		internal const Int32 W_ZMLUVY_GROUPBOX16 = 173;
		internal const Int32 W_ZMLUVY_GROUPBOX17 = 174;
		internal const Int32 W_ZMLUVY_GROUPBOX18 = 175;
		internal const Int32 W_ZMLUVY_GROUPBOX19 = 188;
		internal const Int32 W_ZMLUVY_GROUPBOX20 = 205;
		internal const Int32 W_ZMLUVY_GROUPBOX21 = 204;
		internal const Int32 W_ZMLUVY_GROUPBOX22 = 206;
		internal const Int32 W_ZMLUVY_GROUPBOX6 = 184;
		internal const Int32 W_ZMLUVY_GROUPBOX9 = 179;
		internal const Int32 ContractKorekcia = 195;
		internal const Int32 ContractKs = 103;
		internal const Int32 W_ZMLUVY_MENA = 129;
		internal const Int32 ContractPDan = 123;
		internal const Int32 W_ZMLUVY_PARCCISLO = 142;
		/// <summary>
		/// Each of the three parcel sets takes four consecutive numbers in the order PARCELA,
		/// VYMERA, SUPCIS, Typ, starting at 143, so set n begins at 143 + 4 × (n − 1). For set 3
		/// that gives 151, followed by W_ZMLUVY_VYMERA3 at 152, W_ZMLUVY_SUPCIS3 at 153 and
		/// ContractTyp3 at 154.
		/// </summary>
		internal const Int32 W_ZMLUVY_PARCELA1 = 143;
		internal const Int32 W_ZMLUVY_PARCELA2 = 147;
		internal const Int32 W_ZMLUVY_PARCELA3 = 151;
		internal const Int32 W_ZMLUVY_PERC1 = 112;
		internal const Int32 W_ZMLUVY_PERC2 = 113;
		/// <summary>
		/// The PLATNOD/PLATNDO pairs do not follow their suffixes: PLATNOD2 and PLATNDO2 are 116
		/// and 117, the unsuffixed pair is 121 and 122, and the suffix 3 pair is 130 and 131. Each
		/// pair is followed by its own run of numbers, for example 118 SUMA1, 119 ContractUhr1 and
		/// 120 SALDO1 after the suffix 2 pair.
		/// </summary>
		internal const Int32 W_ZMLUVY_PLATNDO = 122;
		internal const Int32 W_ZMLUVY_PLATNDO2 = 117;
		internal const Int32 W_ZMLUVY_PLATNDO3 = 131;
		internal const Int32 W_ZMLUVY_PLATNOD = 121;
		internal const Int32 W_ZMLUVY_PLATNOD2 = 116;
		internal const Int32 W_ZMLUVY_PLATNOD3 = 130;
		internal const Int32 ContractPlatzml = 106;
		internal const Int32 W_ZMLUVY_POKUTY = 161;
		internal const Int32 ContractPovDat = 156;
		internal const Int32 ContractPovEvc = 155;
		internal const Int32 W_ZMLUVY_POV_UCEL = 157;
		internal const Int32 W_ZMLUVY_POVP_DAN = 136;
		internal const Int32 ContractPozn = 160;
		internal const Int32 W_ZMLUVY_PRAV = 104;
		internal const Int32 W_ZMLUVY_PREDMET = 109;
		internal const Int32 W_ZMLUVY_PREV_PRAV = 107;
		internal const Int32 W_ZMLUVY_PRIEZVISKO = 102;
		internal const Int32 W_ZMLUVY_RODCIS = 100;
		internal const Int32 W_ZMLUVY_RODCIS1 = 101;
		internal const Int32 ContractSadzba = 115;
		internal const Int32 W_ZMLUVY_SALDO1 = 120;
		internal const Int32 W_ZMLUVY_SALDO2 = 134;
		internal const Int32 ContractScNazov1 = 165;
		internal const Int32 W_ZMLUVY_SC_RODCIS1 = 166;
		internal const Int32 W_ZMLUVY_SPOLU = 126;
		internal const Int32 W_ZMLUVY_SPOLU1 = 135;
		internal const Int32 W_ZMLUVY_SPOS_UHRADY = 158;
		internal const Int32 W_ZMLUVY_SUMA_ZM = 128;
		internal const Int32 W_ZMLUVY_SUMA1 = 118;
		internal const Int32 W_ZMLUVY_SUMA2 = 124;
		internal const Int32 W_ZMLUVY_SUMA3 = 132;
		internal const Int32 W_ZMLUVY_SUPCIS1 = 145;
		internal const Int32 W_ZMLUVY_SUPCIS2 = 149;
		internal const Int32 W_ZMLUVY_SUPCIS3 = 153;
		internal const Int32 ContractTyp1 = 146;
		internal const Int32 ContractTyp2 = 150;
		internal const Int32 ContractTyp3 = 154;
		internal const Int32 ContractUhr1 = 119;
		internal const Int32 ContractUhr3 = 133;
		internal const Int32 ContractUhrkupna = 111;
		internal const Int32 ContractUhrpDan = 125;
		internal const Int32 ContractUhrpok = 162;
		internal const Int32 W_ZMLUVY_ULAVA = 137;
		internal const Int32 W_ZMLUVY_VYMERA = 114;
		internal const Int32 W_ZMLUVY_VYMERA1 = 144;
		internal const Int32 W_ZMLUVY_VYMERA2 = 148;
		internal const Int32 W_ZMLUVY_VYMERA3 = 152;
		internal const Int32 W_ZMLUVY_ZPICO = 139;
		internal const Int32 W_ZMLUVY_ZPMESTO = 203;
		internal const Int32 ContractZpnazov = 140;
		internal const Int32 W_ZMLUVY_ZPULICA = 141;
		internal const Int32 ContractZvyspDan = 159;
		internal const Int32 ContractZvyspok = 163;
		internal const Int32 ContractBtnVytvorSplatkuZmluvy = 202;
	}
}
#pragma warning restore 1591
