/*
 * Holds the W_VEREJ_* integer constants in one internal static class, fixed at compile time. Every
 * number from 100 to 196 is used, and 166 and 168 are each used twice.
 */
namespace Z04_Pribevex
{
	internal static class PublicControlIds
	{
		internal const int W_VEREJ_BTNVYTVORSPLATKUVEREJ = 167;
		internal const int W_VEREJ_BTNZOBRAZPRILOHY = 188;
		/// <summary>
		/// Most TXT entries sit one above their partner, for example CASPODANIA 177 and
		/// TXTCASPODANIA 178. TXTTYP_WS is 189, fifteen above TYP_WS at 174.
		/// </summary>
		internal const int W_VEREJ_CASPODANIA = 177;
		internal const int W_VEREJ_CELKOM = 163;
		internal const int W_VEREJ_CISKON = 103;
		internal const int W_VEREJ_DAT_ROZ = 109;
		internal const int W_VEREJ_DATUMDO = 117;
		/// <summary>
		/// DATUMDOPREDZANIKOM 190, POPLATOKPREDZANIKOM 191 and DATUMOZNAMENIAZANIKU 192 run
		/// together. Their TXT counterparts are four higher, at 194, 195 and 196, and CHKZANIK
		/// takes the 193 between the two runs.
		/// </summary>
		internal const int W_VEREJ_DATUMDOPREDZANIKOM = 190;
		internal const int W_VEREJ_DATUMNOTIFIKACIE = 184;
		internal const int W_VEREJ_DATUMOD = 116;
		internal const int W_VEREJ_DATUMOZNAMENIAZANIKU = 192;
		internal const int W_VEREJ_DATUMPODANIA = 179;
		internal const int W_VEREJ_DATUMPREVZATIA = 186;
		internal const int W_VEREJ_DNI = 118;
		internal const int W_VEREJ_DRUH = 114;
		internal const int W_VEREJ_FIXEDTEXT17 = 148;
		internal const int W_VEREJ_FIXEDTEXT18 = 149;
		internal const int W_VEREJ_FIXEDTEXT20 = 150;
		internal const int W_VEREJ_FIXEDTEXT21 = 151;
		internal const int W_VEREJ_FIXEDTEXT22 = 152;
		internal const int W_VEREJ_FIXEDTEXT24 = 158;
		internal const int W_VEREJ_FIXEDTEXT25 = 159;
		internal const int W_VEREJ_FIXEDTEXT26 = 155;
		internal const int W_VEREJ_FIXEDTEXT27 = 161;
		/// <summary>
		/// FIXEDTEXT28 shares 166 with ZVYSP_DAN, and FIXEDTEXT29 shares 168 with SC_KS, so neither
		/// pair can serve as two case labels in one switch.
		/// </summary>
		internal const int W_VEREJ_FIXEDTEXT28 = 166;
		internal const int W_VEREJ_FIXEDTEXT29 = 168;
		internal const int W_VEREJ_FORMAVYSTUPU = 175;
		/// <summary>
		/// FYZ_OD 122, FYZ_DO 123, FYZPOCBOX 124, FYZ_SADZBA 125 and FYZ_MA_DAT 126 follow MA_DAT
		/// 121 without a gap.
		/// </summary>
		internal const int W_VEREJ_FYZ_DO = 123;
		internal const int W_VEREJ_FYZ_MA_DAT = 126;
		internal const int W_VEREJ_FYZ_OD = 122;
		internal const int W_VEREJ_FYZ_SADZBA = 125;
		internal const int W_VEREJ_FYZPOCBOX = 124;
		internal const int W_VEREJ_GROUPBOX1 = 147;
		internal const int W_VEREJ_GROUPBOX2 = 153;
		internal const int W_VEREJ_GROUPBOX5 = 154;
		internal const int W_VEREJ_GROUPBOX6 = 156;
		internal const int W_VEREJ_GROUPBOX7 = 170;
		internal const int W_VEREJ_GROUPUPVS = 181;
		internal const int W_VEREJ_CHKZANIK = 193;
		internal const int W_VEREJ_ID_UPVS = 172;
		internal const int W_VEREJ_KOREKCIA = 127;
		/// <summary>
		/// KS 169, SC_KS 168 and the run from POPIS_WS 171 to TXTTYP_WS 189 have the same numbers
		/// as the matching entries in PnebytControlIds. Each class keeps its own copy.
		/// </summary>
		internal const int W_VEREJ_KS = 169;
		internal const int W_VEREJ_MA_DAT = 121;
		internal const int W_VEREJ_P_DAN = 146;
		internal const int W_VEREJ_PERC = 128;
		internal const int W_VEREJ_POCETPRILOH = 182;
		internal const int W_VEREJ_POKUTY = 162;
		internal const int W_VEREJ_POPIS = 115;
		internal const int W_VEREJ_POPIS_WS = 171;
		internal const int W_VEREJ_POPLATOKPREDZANIKOM = 191;
		internal const int W_VEREJ_POZN = 131;
		internal const int W_VEREJ_PRAV = 157;
		internal const int W_VEREJ_PRIEZVISKO = 102;
		internal const int W_VEREJ_R_Z = 104;
		internal const int W_VEREJ_RODCIS = 101;
		internal const int W_VEREJ_RODCIS1 = 100;
		internal const int W_VEREJ_ROZHODNUTIE = 105;
		internal const int W_VEREJ_SADZBA = 120;
		/// <summary>
		/// The SC_* entries fill 132 to 145 without a gap, from SC_R_Z to SC_RODCIS. SC_KS is the
		/// exception, standing apart at 168.
		/// </summary>
		internal const int W_VEREJ_SC_DAT_ROZ = 133;
		internal const int W_VEREJ_SC_DNI = 142;
		internal const int W_VEREJ_SC_DO1 = 139;
		internal const int W_VEREJ_SC_KS = 168;
		internal const int W_VEREJ_SC_KTO = 135;
		internal const int W_VEREJ_SC_MA_DAT = 141;
		internal const int W_VEREJ_SC_NAZOV = 134;
		internal const int W_VEREJ_SC_OD = 138;
		internal const int W_VEREJ_SC_POZN = 144;
		internal const int W_VEREJ_SC_R_Z = 132;
		internal const int W_VEREJ_SC_RODCIS = 145;
		internal const int W_VEREJ_SC_SADZBA = 140;
		internal const int W_VEREJ_SC_SALDO = 143;
		internal const int W_VEREJ_SC_UMISTNENIE = 136;
		internal const int W_VEREJ_SC_VYMERA = 137;
		internal const int W_VEREJ_SPLATNOST = 110;
		internal const int W_VEREJ_SPOLU = 130;
		internal const int W_VEREJ_SPZ = 113;
		internal const int W_VEREJ_TXTCASPODANIA = 178;
		internal const int W_VEREJ_TXTDATUMDOPREDZANIKOM = 194;
		internal const int W_VEREJ_TXTDATUMNOTIFIKACIE = 185;
		internal const int W_VEREJ_TXTDATUMOZNAMENIAZANIKU = 196;
		internal const int W_VEREJ_TXTDATUMPODANIA = 180;
		internal const int W_VEREJ_TXTDATUMPREVZATIA = 187;
		internal const int W_VEREJ_TXTFORMAVYSTUPU = 176;
		internal const int W_VEREJ_TXTID_UPVS = 173;
		internal const int W_VEREJ_TXTPOCETPRILOH = 183;
		internal const int W_VEREJ_TXTPOPLATOKPREDZANIKOM = 195;
		internal const int W_VEREJ_TXTTYP_WS = 189;
		internal const int W_VEREJ_TYP_WS = 174;
		internal const int W_VEREJ_UHRP_DAN = 160;
		internal const int W_VEREJ_UHRPOK = 164;
		internal const int W_VEREJ_ULAVA = 129;
		internal const int W_VEREJ_UMIESTNENIE = 112;
		internal const int W_VEREJ_VYMERA = 119;
		internal const int W_VEREJ_VYUZITIE = 111;
		internal const int W_VEREJ_ZIADOST = 108;
		internal const int W_VEREJ_ZRUSENIE = 107;
		internal const int W_VEREJ_ZTP = 106;
		internal const int W_VEREJ_ZVYSP_DAN = 166;
		internal const int W_VEREJ_ZVYSPOK = 165;
	}
}
