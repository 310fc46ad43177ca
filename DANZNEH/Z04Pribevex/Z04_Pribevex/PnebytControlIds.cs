/*
 * Holds PNEBYT_* and unprefixed integer constants, all fixed at compile time. It also holds
 * TABCONTROL1_* and W_STAVKY_CCC entries whose values equal those of the same names in
 * ContractControlIds. Apart from that block, every number from 100 to 194 appears exactly once.
 */
namespace Z04_Pribevex
{
	internal static class PnebytControlIds
	{
		internal const int AktDo = 113;
		internal const int PNEBYT_AKTOD = 112;
		internal const int PNEBYT_BTNEXPORT = 161;
		internal const int PNEBYT_BTNUPRAVSPLATKY = 155;
		/// <summary>
		/// BtnVytvorSplatku is 154 here, while the constant of the same name in ContractControlIds
		/// is 207. Code outside both classes picks one by naming its class.
		/// </summary>
		internal const int BtnVytvorSplatku = 154;
		internal const int BtnZobrazPrilohy = 188;
		/// <summary>
		/// The entries from PNEBYT_POPIS_WS at 171 up to PNEBYT_TXTTYP_WS at 189, together with Ks
		/// at 169 and ScKs at 168, use the same numbers as the matching W_VEREJ_* entries in
		/// PublicControlIds. Each class keeps its own constants, so changing one side leaves the
		/// other unchanged.
		/// </summary>
		internal const int PNEBYT_CASPODANIA = 177;
		internal const int PNEBYT_DATUMNOTIFIKACIE = 184;
		internal const int PNEBYT_DATUMPODANIA = 179;
		internal const int PNEBYT_DATUMPREVZATIA = 186;
		internal const int Druh = 104;
		internal const int Evc = 100;
		internal const int Evc1 = 101;
		internal const int PNEBYT_FIXEDTEXT15 = 143;
		internal const int PNEBYT_FIXEDTEXT16 = 144;
		internal const int PNEBYT_FIXEDTEXT17 = 164;
		internal const int PNEBYT_FIXEDTEXT26 = 132;
		internal const int PNEBYT_FIXEDTEXT27 = 131;
		internal const int PNEBYT_FIXEDTEXT28 = 156;
		internal const int PNEBYT_FIXEDTEXT33 = 135;
		internal const int PNEBYT_FIXEDTEXT34 = 137;
		internal const int PNEBYT_FIXEDTEXT35 = 138;
		internal const int PNEBYT_FIXEDTEXT36 = 139;
		internal const int PNEBYT_FIXEDTEXT37 = 165;
		internal const int PNEBYT_FIXEDTEXT38 = 140;
		internal const int PNEBYT_FIXEDTEXT39 = 141;
		internal const int PNEBYT_FIXEDTEXT40 = 151;
		internal const int PNEBYT_FIXEDTEXT41 = 152;
		internal const int PNEBYT_FIXEDTEXT42 = 157;
		internal const int PNEBYT_FIXEDTEXT43 = 166;
		internal const int PNEBYT_FIXEDTEXT44 = 167;
		internal const int PNEBYT_FIXEDTEXT45 = 190;
		internal const int PNEBYT_FIXEDTEXT46 = 191;
		internal const int PNEBYT_FIXEDTEXT47 = 192;
		internal const int PNEBYT_FIXEDTEXT49 = 147;
		internal const int PNEBYT_FIXEDTEXT50 = 158;
		internal const int PNEBYT_FIXEDTEXT51 = 159;
		internal const int PNEBYT_FORMAVYSTUPU = 175;
		internal const int PNEBYT_GROUPBOX10 = 148;
		internal const int PNEBYT_GROUPBOX13 = 136;
		internal const int PNEBYT_GROUPBOX16 = 142;
		internal const int PNEBYT_GROUPBOX5 = 150;
		internal const int PNEBYT_GROUPBOX6 = 146;
		internal const int PNEBYT_GROUPBOX7 = 163;
		internal const int PNEBYT_GROUPBOX8 = 170;
		internal const int PNEBYT_GROUPBOX9 = 145;
		internal const int PNEBYT_GROUPUPVS = 181;
		internal const int PNEBYT_CHK_NEURCITO = 110;
		internal const int IdUpvs = 172;
		internal const int PNEBYT_KATASTER = 193;
		internal const int Korekcia = 149;
		internal const int Ks = 169;
		internal const int Nazov = 120;
		internal const int PDan = 117;
		internal const int PNEBYT_PARCCISLO = 105;
		internal const int PNEBYT_PLATNDO = 108;
		internal const int PNEBYT_PLATNOD = 107;
		internal const int PNEBYT_POCET_ROK = 111;
		internal const int PNEBYT_POCETPRILOH = 182;
		internal const int PNEBYT_POKUTY = 127;
		internal const int PNEBYT_POPIS = 121;
		internal const int PNEBYT_POPIS_SPLATKY = 153;
		internal const int PNEBYT_POPIS_WS = 171;
		internal const int PNEBYT_POPLATOK = 116;
		internal const int PNEBYT_POV_UCEL = 160;
		internal const int Pozn = 122;
		internal const int PNEBYT_PRAV = 125;
		internal const int PNEBYT_PREDMET = 162;
		internal const int PNEBYT_PRIEZVISKO = 123;
		internal const int PNEBYT_RODCIS = 103;
		internal const int PNEBYT_RODCIS1 = 102;
		internal const int Sadzba = 109;
		internal const int ScKs = 168;
		internal const int ScNazov1 = 133;
		internal const int PNEBYT_SC_RODCIS1 = 134;
		internal const int PNEBYT_SPOLU = 130;
		internal const int PNEBYT_SUPISNE = 194;
		/// <summary>
		/// Each TXT entry here sits one above its partner, for example CASPODANIA 177 and
		/// TXTCASPODANIA 178. The exception is PNEBYT_TXTTYP_WS at 189, fifteen above TypWs at 174.
		/// </summary>
		internal const int PNEBYT_TXTCASPODANIA = 178;
		internal const int PNEBYT_TXTDATUMNOTIFIKACIE = 185;
		internal const int PNEBYT_TXTDATUMPODANIA = 180;
		internal const int PNEBYT_TXTDATUMPREVZATIA = 187;
		internal const int PNEBYT_TXTFORMAVYSTUPU = 176;
		internal const int PNEBYT_TXTID_UPVS = 173;
		internal const int PNEBYT_TXTPOCETPRILOH = 183;
		internal const int PNEBYT_TXTTYP_WS = 189;
		internal const int TypWs = 174;
		internal const int PNEBYT_UCEL = 106;
		internal const int UhrpDan = 119;
		internal const int Uhrpok = 128;
		internal const int PNEBYT_ULAVA = 115;
		internal const int PNEBYT_ULAVA_PERC = 118;
		internal const int Vs = 124;
		internal const int PNEBYT_VYMERA = 114;
		internal const int ZvyspDan = 126;
		internal const int Zvyspok = 129;
		/// <summary>
		/// This block repeats the ContractControlIds values exactly, so 100 to 109 here also
		/// coincide with Evc, Evc1, PNEBYT_RODCIS1 and the rest of the low range; 105, for example,
		/// is PAGE1_FIXEDTEXT1, PAGE2_FIXEDTEXT2 and PNEBYT_PARCCISLO.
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
		/// W_STAVKY_CCC shares 136 with PNEBYT_GROUPBOX13, so the two cannot be separate case
		/// labels in one switch.
		/// </summary>
		internal const int W_STAVKY_CCC = 136;
	}
}
