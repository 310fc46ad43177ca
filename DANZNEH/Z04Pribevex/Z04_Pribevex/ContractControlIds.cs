/*
 * Holds named integer constants in one internal static class. Each is a const, so every use is
 * replaced by its number when the code is compiled.
 */
namespace Z04_Pribevex
{
	/// <summary>
	/// Leaving out the TABCONTROL1_* and W_STAVKY_CCC entries, the values cover every number from
	/// 100 to 209 exactly once, so 210 is the lowest number above all of them.
	/// </summary>
	internal static class ContractControlIds
	{
		/// <summary>
		/// The TABCONTROL1_PAGE1_* and TABCONTROL1_PAGE2_* groups each take numbers from 100 to
		/// 109, so they repeat each other and the low W_ZMLUVYSH_* and unprefixed values; 105, for
		/// example, is PAGE1_FIXEDTEXT1, PAGE2_FIXEDTEXT2 and Evc at once.
		/// </summary>
		internal const int TABCONTROL1_PAGE1_FIXEDTEXT1 = 105;
		internal const int TABCONTROL1_PAGE1_FIXEDTEXT2 = 106;
		internal const int TABCONTROL1_PAGE1_FIXEDTEXT3 = 107;
		internal const int TABCONTROL1_PAGE1_FIXEDTEXT4 = 108;
		internal const int TABCONTROL1_PAGE1_FIXEDTEXT5 = 109;
		internal const int TABCONTROL1_PAGE1_ICOM = 100;
		internal const int TABCONTROL1_PAGE1_PODNIK3M = 102;
		internal const int TABCONTROL1_PAGE1_PODNIK4M = 103;
		internal const int TABCONTROL1_PAGE1_PODNIKM = 101;
		internal const int TABCONTROL1_PAGE1_PODPPARTM = 104;
		/// <summary>
		/// The two pages match entry by entry only up to PODNIK4M at 103. From there PAGE2 moves
		/// FIXEDTEXT1 to FIXEDTEXT4 down to 104–107, puts PODPISALM at 108 and leaves FIXEDTEXT5 at
		/// 109.
		/// </summary>
		internal const int TABCONTROL1_PAGE2_FIXEDTEXT1 = 104;
		internal const int TABCONTROL1_PAGE2_FIXEDTEXT2 = 105;
		internal const int TABCONTROL1_PAGE2_FIXEDTEXT3 = 106;
		internal const int TABCONTROL1_PAGE2_FIXEDTEXT4 = 107;
		internal const int TABCONTROL1_PAGE2_FIXEDTEXT5 = 109;
		internal const int TABCONTROL1_PAGE2_ICOM = 100;
		internal const int TABCONTROL1_PAGE2_PODNIK3M = 102;
		internal const int TABCONTROL1_PAGE2_PODNIK4M = 103;
		internal const int TABCONTROL1_PAGE2_PODNIKM = 101;
		internal const int TABCONTROL1_PAGE2_PODPISALM = 108;
		/// <summary>
		/// W_STAVKY_CCC shares 136 with W_ZMLUVYSH_POVP_DAN. C# rejects two case labels with the
		/// same constant value in one switch, so these two cannot both be cases there.
		/// </summary>
		internal const int W_STAVKY_CCC = 136;
		internal const int W_ZMLUVYSH_BTNSTORNO = 203;
		internal const int BtnVytvorSplatku = 207;
		internal const int W_ZMLUVYSH_CELK_CENA = 110;
		internal const int W_ZMLUVYSH_DATKOLAUD = 127;
		internal const int W_ZMLUVYSH_DATSTORNO = 138;
		internal const int Druh = 108;
		internal const int EpDan = 196;
		internal const int W_ZMLUVYSH_ESPOLU = 200;
		internal const int EuhrpDan = 198;
		internal const int Evc = 105;
		/// <summary>
		/// Numbered names are not ordered by value: FIXEDTEXT23 to FIXEDTEXT25 take 204 to 206,
		/// while FIXEDTEXT26 takes 164.
		/// </summary>
		internal const int W_ZMLUVYSH_FIXEDTEXT23 = 204;
		internal const int W_ZMLUVYSH_FIXEDTEXT24 = 205;
		internal const int W_ZMLUVYSH_FIXEDTEXT25 = 206;
		internal const int W_ZMLUVYSH_FIXEDTEXT26 = 164;
		internal const int W_ZMLUVYSH_FIXEDTEXT27 = 167;
		internal const int W_ZMLUVYSH_FIXEDTEXT32 = 176;
		internal const int W_ZMLUVYSH_FIXEDTEXT33 = 168;
		internal const int W_ZMLUVYSH_FIXEDTEXT35 = 193;
		internal const int W_ZMLUVYSH_FIXEDTEXT36 = 201;
		internal const int W_ZMLUVYSH_FIXEDTEXT37 = 170;
		internal const int W_ZMLUVYSH_FIXEDTEXT38 = 171;
		internal const int W_ZMLUVYSH_FIXEDTEXT40 = 177;
		internal const int W_ZMLUVYSH_FIXEDTEXT41 = 178;
		internal const int W_ZMLUVYSH_FIXEDTEXT44 = 180;
		internal const int W_ZMLUVYSH_FIXEDTEXT45 = 181;
		internal const int W_ZMLUVYSH_FIXEDTEXT46 = 182;
		internal const int W_ZMLUVYSH_FIXEDTEXT47 = 185;
		internal const int W_ZMLUVYSH_FIXEDTEXT48 = 186;
		internal const int W_ZMLUVYSH_FIXEDTEXT49 = 187;
		internal const int W_ZMLUVYSH_FIXEDTEXT50 = 189;
		internal const int W_ZMLUVYSH_FIXEDTEXT51 = 190;
		internal const int W_ZMLUVYSH_FIXEDTEXT52 = 191;
		internal const int W_ZMLUVYSH_FIXEDTEXT53 = 202;
		internal const int W_ZMLUVYSH_GROUPBOX10 = 183;
		internal const int W_ZMLUVYSH_GROUPBOX12 = 192;
		internal const int W_ZMLUVYSH_GROUPBOX13 = 169;
		internal const int W_ZMLUVYSH_GROUPBOX14 = 194;
		internal const int W_ZMLUVYSH_GROUPBOX15 = 172;
		internal const int W_ZMLUVYSH_GROUPBOX16 = 173;
		internal const int W_ZMLUVYSH_GROUPBOX17 = 174;
		internal const int W_ZMLUVYSH_GROUPBOX18 = 175;
		internal const int W_ZMLUVYSH_GROUPBOX19 = 188;
		internal const int W_ZMLUVYSH_GROUPBOX20 = 195;
		internal const int W_ZMLUVYSH_GROUPBOX21 = 199;
		internal const int W_ZMLUVYSH_GROUPBOX22 = 209;
		internal const int W_ZMLUVYSH_GROUPBOX6 = 184;
		internal const int W_ZMLUVYSH_GROUPBOX9 = 179;
		internal const int Korekcia = 197;
		internal const int Ks = 103;
		internal const int W_ZMLUVYSH_MENA = 129;
		internal const int PDan = 123;
		internal const int W_ZMLUVYSH_PARCCISLO = 142;
		/// <summary>
		/// The three parcel sets step by four. PARCELA1, VYMERA1, SUPCIS1 and Typ1 take 143 to 146,
		/// the set ending in 2 takes 147 to 150 and the set ending in 3 takes 151 to 154. A fourth
		/// set in that pattern would need 155 to 158, which PovEvc, PovDat, POV_UCEL and
		/// SPOS_UHRADY already hold.
		/// </summary>
		internal const int W_ZMLUVYSH_PARCELA1 = 143;
		internal const int W_ZMLUVYSH_PARCELA2 = 147;
		internal const int W_ZMLUVYSH_PARCELA3 = 151;
		internal const int W_ZMLUVYSH_PERC1 = 112;
		internal const int W_ZMLUVYSH_PERC2 = 113;
		/// <summary>
		/// Each PLATNOD/PLATNDO pair is consecutive: 121 and 122 without suffix, 116 and 117 for
		/// suffix 2, and 130 and 131 for suffix 3.
		/// </summary>
		internal const int W_ZMLUVYSH_PLATNDO = 122;
		internal const int W_ZMLUVYSH_PLATNDO2 = 117;
		internal const int W_ZMLUVYSH_PLATNDO3 = 131;
		internal const int W_ZMLUVYSH_PLATNOD = 121;
		internal const int W_ZMLUVYSH_PLATNOD2 = 116;
		internal const int W_ZMLUVYSH_PLATNOD3 = 130;
		internal const int PlatZml = 106;
		internal const int W_ZMLUVYSH_POKUTY = 161;
		internal const int PovDat = 156;
		internal const int PovEvc = 155;
		internal const int W_ZMLUVYSH_POV_UCEL = 157;
		internal const int W_ZMLUVYSH_POVP_DAN = 136;
		internal const int Pozn = 160;
		internal const int W_ZMLUVYSH_PRAV = 104;
		internal const int W_ZMLUVYSH_PREDMET = 109;
		internal const int W_ZMLUVYSH_PREV_PRAV = 107;
		internal const int W_ZMLUVYSH_PRIEZVISKO = 102;
		internal const int W_ZMLUVYSH_RODCIS = 100;
		internal const int W_ZMLUVYSH_RODCIS1 = 101;
		internal const int Sadzba = 115;
		internal const int W_ZMLUVYSH_SALDO1 = 120;
		internal const int W_ZMLUVYSH_SALDO2 = 134;
		internal const int ScNazov1 = 165;
		internal const int W_ZMLUVYSH_SC_RODCIS1 = 166;
		internal const int W_ZMLUVYSH_SPOLU = 126;
		internal const int W_ZMLUVYSH_SPOLU1 = 135;
		internal const int W_ZMLUVYSH_SPOS_UHRADY = 158;
		internal const int W_ZMLUVYSH_SUMA_ZM = 128;
		internal const int W_ZMLUVYSH_SUMA1 = 118;
		internal const int W_ZMLUVYSH_SUMA2 = 124;
		internal const int W_ZMLUVYSH_SUMA3 = 132;
		internal const int W_ZMLUVYSH_SUPCIS1 = 145;
		internal const int W_ZMLUVYSH_SUPCIS2 = 149;
		internal const int W_ZMLUVYSH_SUPCIS3 = 153;
		internal const int Typ1 = 146;
		internal const int Typ2 = 150;
		internal const int Typ3 = 154;
		internal const int Uhr1 = 119;
		internal const int Uhr3 = 133;
		internal const int UhrKupna = 111;
		internal const int UhrpDan = 125;
		internal const int Uhrpok = 162;
		internal const int W_ZMLUVYSH_ULAVA = 137;
		internal const int W_ZMLUVYSH_VYMERA = 114;
		internal const int W_ZMLUVYSH_VYMERA1 = 144;
		internal const int W_ZMLUVYSH_VYMERA2 = 148;
		internal const int W_ZMLUVYSH_VYMERA3 = 152;
		internal const int W_ZMLUVYSH_ZPICO = 139;
		internal const int W_ZMLUVYSH_ZPMESTO = 208;
		internal const int Zpnazov = 140;
		internal const int W_ZMLUVYSH_ZPULICA = 141;
		internal const int ZvyspDan = 159;
		internal const int Zvyspok = 163;
	}
}
