/*
 * Holds the W_SPRAVPOPL8_* integer constants in one internal static class, fixed at compile time.
 * Every number from 100 to 161 is used, and five of them are used twice.
 */
namespace Z04_Pribevex
{
	internal static class FeeReportControlIds
	{
		internal const int W_SPRAVPOPL8_BTNEDIT = 124;
		internal const int W_SPRAVPOPL8_BTNZOBRAZPRILOHY = 159;
		/// <summary>
		/// Seven entries have a TXT counterpart exactly one higher, for example CASPODANIA 148 and
		/// TXTCASPODANIA 149, or ID_UPVS 143 and TXTID_UPVS 144. TYP_WS at 145 differs: its
		/// TXTTYP_WS is 160.
		/// </summary>
		internal const int W_SPRAVPOPL8_CASPODANIA = 148;
		internal const int W_SPRAVPOPL8_COMBOPOPIS = 101;
		internal const int W_SPRAVPOPL8_CSPISU = 104;
		internal const int W_SPRAVPOPL8_DATUM = 103;
		internal const int W_SPRAVPOPL8_DATUMNOTIFIKACIE = 155;
		internal const int W_SPRAVPOPL8_DATUMPODANIA = 150;
		internal const int W_SPRAVPOPL8_DATUMPREVZATIA = 157;
		/// <summary>
		/// EP_DAN shares 139 with SC_KS, ESPOLU shares 133 with SPOLU, and EUHRP_DAN shares 136
		/// with FIXEDTEXT22. Neither member of such a pair can be told apart by value, and the two
		/// cannot serve as separate case labels in one switch.
		/// </summary>
		internal const int W_SPRAVPOPL8_EP_DAN = 139;
		internal const int W_SPRAVPOPL8_ESPOLU = 133;
		internal const int W_SPRAVPOPL8_EUHRP_DAN = 136;
		internal const int W_SPRAVPOPL8_FIXEDTEXT12 = 125;
		internal const int W_SPRAVPOPL8_FIXEDTEXT13 = 127;
		internal const int W_SPRAVPOPL8_FIXEDTEXT14 = 128;
		internal const int W_SPRAVPOPL8_FIXEDTEXT15 = 129;
		internal const int W_SPRAVPOPL8_FIXEDTEXT16 = 131;
		internal const int W_SPRAVPOPL8_FIXEDTEXT17 = 115;
		internal const int W_SPRAVPOPL8_FIXEDTEXT18 = 132;
		internal const int W_SPRAVPOPL8_FIXEDTEXT19 = 116;
		internal const int W_SPRAVPOPL8_FIXEDTEXT21 = 118;
		internal const int W_SPRAVPOPL8_FIXEDTEXT22 = 136;
		/// <summary>
		/// FIXEDTEXT23 repeats 128 from FIXEDTEXT14, and FIXEDTEXT25 repeats 134 from SC_SALDO2.
		/// </summary>
		internal const int W_SPRAVPOPL8_FIXEDTEXT23 = 128;
		internal const int W_SPRAVPOPL8_FIXEDTEXT24 = 138;
		internal const int W_SPRAVPOPL8_FIXEDTEXT25 = 134;
		internal const int W_SPRAVPOPL8_FORMAVYSTUPU = 146;
		internal const int W_SPRAVPOPL8_GROUPBOX1 = 113;
		internal const int W_SPRAVPOPL8_GROUPBOX2 = 114;
		internal const int W_SPRAVPOPL8_GROUPBOX5 = 141;
		internal const int W_SPRAVPOPL8_GROUPBOX7 = 120;
		internal const int W_SPRAVPOPL8_GROUPUPVS = 152;
		internal const int W_SPRAVPOPL8_ID_UPVS = 143;
		internal const int W_SPRAVPOPL8_KS = 140;
		internal const int W_SPRAVPOPL8_P_DAN = 137;
		internal const int W_SPRAVPOPL8_POCET = 102;
		internal const int W_SPRAVPOPL8_POCETPRILOH = 153;
		internal const int W_SPRAVPOPL8_POKUTY = 119;
		internal const int W_SPRAVPOPL8_POPIS_WS = 142;
		internal const int W_SPRAVPOPL8_POPLATOK = 130;
		internal const int W_SPRAVPOPL8_POZN = 107;
		internal const int W_SPRAVPOPL8_PRAV = 117;
		internal const int W_SPRAVPOPL8_PRIEZVISKO = 112;
		internal const int W_SPRAVPOPL8_RODCIS = 111;
		internal const int W_SPRAVPOPL8_RODCIS1 = 100;
		internal const int W_SPRAVPOPL8_SADZBA = 126;
		internal const int W_SPRAVPOPL8_SC_KS = 139;
		internal const int W_SPRAVPOPL8_SC_NAZOV = 109;
		internal const int W_SPRAVPOPL8_SC_POZN = 110;
		internal const int W_SPRAVPOPL8_SC_RODCIS = 108;
		internal const int W_SPRAVPOPL8_SC_SALDO2 = 134;
		internal const int W_SPRAVPOPL8_SPOLU = 133;
		internal const int W_SPRAVPOPL8_TXTCASPODANIA = 149;
		internal const int W_SPRAVPOPL8_TXTDATUMNOTIFIKACIE = 156;
		internal const int W_SPRAVPOPL8_TXTDATUMPODANIA = 151;
		internal const int W_SPRAVPOPL8_TXTDATUMPREVZATIA = 158;
		internal const int W_SPRAVPOPL8_TXTFORMAVYSTUPU = 147;
		internal const int W_SPRAVPOPL8_TXTID_UPVS = 144;
		internal const int W_SPRAVPOPL8_TXTPOCETPRILOH = 154;
		internal const int W_SPRAVPOPL8_TXTTYP_WS = 160;
		internal const int W_SPRAVPOPL8_TYP_WS = 145;
		internal const int W_SPRAVPOPL8_UHRP_DAN = 135;
		internal const int W_SPRAVPOPL8_UHRPOK = 121;
		internal const int W_SPRAVPOPL8_ULAVA = 106;
		internal const int W_SPRAVPOPL8_ULAVAPERC = 105;
		internal const int W_SPRAVPOPL8_ZVYSP_DAN = 123;
		internal const int W_SPRAVPOPL8_ZVYSPOK = 122;
		/// <summary>
		/// At 161, POPIS is the highest value in this class, one above TXTTYP_WS.
		/// </summary>
		internal const int W_SPRAVPOPL8_POPIS = 161;
	}
}
