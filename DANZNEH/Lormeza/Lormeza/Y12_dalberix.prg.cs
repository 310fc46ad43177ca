/*
 * Holds integer identifiers for window controls as compile-time constants, so other code can refer
 * to a control by name. Nothing here runs or keeps state. Many controls come in numbered sets, a
 * base member plus copies with numeric suffixes up to 12, but only some sets are evenly spaced, so
 * an ID should be taken by name rather than computed from a set index. Values run from 100 up to
 * 366, and the trailing W_VEREJ_ entries reuse numbers from the main group. Being const, each
 * value is copied into the code that uses it when that code is compiled.
 */
namespace Lormeza
{
    /// <summary>
    /// The PublicStatementControlIds class.
    /// </summary>
    internal static class PublicStatementControlIds {
		/// <summary>
		/// The first entries sit at 111 to 115 and are declared out of numeric order. The lowest
		/// number here, 100, belongs to RODCIS1 further down.
		/// </summary>
		internal const int W_VEREJSASTIN_DATOHLASOD = 113;
		internal const int W_VEREJSASTIN_POVOLVYMERA = 115;
		internal const int W_VEREJSASTIN_UMIESTNENIE = 112;
		internal const int W_VEREJSASTIN_VYUZITIE = 111;
		internal const int W_VEREJSASTIN_SC_SALDO = 158;
		internal const int W_VEREJSASTIN_DATOHLASDO = 114;
		internal const int W_VEREJSASTIN_SC_UMISTNENIE = 157;
		internal const int W_VEREJSASTIN_SC_POZN = 159;
		internal const int W_VEREJSASTIN_SC_RODCIS = 160;
		internal const int W_VEREJSASTIN_P_DAN = 161;
		internal const int W_VEREJSASTIN_TXTULAVA = 162;
		internal const int W_VEREJSASTIN_FIXEDTEXT18 = 163;
		internal const int W_VEREJSASTIN_PRAV = 165;
		internal const int W_VEREJSASTIN_FIXEDTEXT20 = 164;
		internal const int W_VEREJSASTIN_FIXEDTEXT24 = 166;
		internal const int W_VEREJSASTIN_UHRPOK = 170;
		internal const int W_VEREJSASTIN_ZVYSPOK = 171;
		internal const int W_VEREJSASTIN_UHRP_DAN = 167;
		internal const int W_VEREJSASTIN_ZVYSP_DAN = 172;
		internal const int W_VEREJSASTIN_POKUTY = 169;
		internal const int W_VEREJSASTIN_FIXEDTEXT27 = 168;
		/// <summary>
		/// RODCIS is 101 and RODCIS1 is 100, so the suffix does not mean a higher number. The
		/// entries from here through CISKON fill 100 to 110 between them.
		/// </summary>
		internal const int W_VEREJSASTIN_RODCIS = 101;
		internal const int W_VEREJSASTIN_PRIEZVISKO = 102;
		internal const int W_VEREJSASTIN_ZTP = 103;
		internal const int W_VEREJSASTIN_SPLATNOST = 104;
		internal const int W_VEREJSASTIN_RODCIS1 = 100;
		internal const int W_VEREJSASTIN_RODCIS_DODV = 105;
		internal const int W_VEREJSASTIN_POPIS = 106;
		internal const int W_VEREJSASTIN_ZIADOST = 107;
		internal const int W_VEREJSASTIN_DAT_ROZ = 108;
		internal const int W_VEREJSASTIN_R_Z = 109;
		internal const int W_VEREJSASTIN_CISKON = 110;
		/// <summary>
		/// The DATUMOD, DATUMDO, DNI, VYMERA, SADZBA and MA_DAT members form one set per suffix.
		/// Sets 0 to 5 are contiguous blocks of six starting at 116 + 6 × n, in that order. For n =
		/// 3 that gives DATUMOD3 134, DATUMDO3 135, DNI3 136, VYMERA3 137, SADZBA3 138 and MA_DAT3
		/// 139.
		/// </summary>
		internal const int W_VEREJSASTIN_DATUMOD = 116;
		internal const int W_VEREJSASTIN_DATUMDO = 117;
		internal const int W_VEREJSASTIN_DATUMOD1 = 122;
		/// <summary>
		/// ULAVA is 318, far from its neighbouring declarations; 318 falls between PERC at 317 and
		/// POZN at 319.
		/// </summary>
		internal const int W_VEREJSASTIN_ULAVA = 318;
		internal const int W_VEREJSASTIN_DATUMOD2 = 128;
		internal const int W_VEREJSASTIN_DATUMOD3 = 134;
		internal const int W_VEREJSASTIN_DATUMOD4 = 140;
		internal const int W_VEREJSASTIN_DATUMOD5 = 146;
		/// <summary>
		/// From set 6 onward the block pattern stops. The formula would give 116 + 36 = 152 for
		/// DATUMOD6, but DATUMOD6 is 222, and 152 is KOREKCIA.
		/// </summary>
		internal const int W_VEREJSASTIN_DATUMOD6 = 222;
		internal const int W_VEREJSASTIN_DATUMOD7 = 226;
		internal const int W_VEREJSASTIN_DATUMOD8 = 230;
		internal const int W_VEREJSASTIN_DATUMOD9 = 235;
		internal const int W_VEREJSASTIN_DATUMOD10 = 239;
		internal const int W_VEREJSASTIN_DATUMOD11 = 247;
		internal const int W_VEREJSASTIN_DATUMOD12 = 313;
		internal const int W_VEREJSASTIN_DATUMDO1 = 123;
		internal const int W_VEREJSASTIN_DATUMDO2 = 129;
		internal const int W_VEREJSASTIN_DATUMDO3 = 135;
		internal const int W_VEREJSASTIN_DATUMDO4 = 141;
		internal const int W_VEREJSASTIN_DATUMDO5 = 147;
		internal const int W_VEREJSASTIN_DATUMDO6 = 223;
		internal const int W_VEREJSASTIN_DATUMDO7 = 227;
		internal const int W_VEREJSASTIN_DATUMDO8 = 231;
		internal const int W_VEREJSASTIN_DATUMDO9 = 236;
		internal const int W_VEREJSASTIN_DATUMDO10 = 240;
		internal const int W_VEREJSASTIN_DATUMDO11 = 248;
		internal const int W_VEREJSASTIN_DATUMDO12 = 314;
		internal const int W_VEREJSASTIN_SADZBA = 120;
		internal const int W_VEREJSASTIN_MA_DAT = 121;
		internal const int W_VEREJSASTIN_VYMERA = 119;
		internal const int W_VEREJSASTIN_DNI = 118;
		internal const int W_VEREJSASTIN_SADZBA1 = 126;
		internal const int W_VEREJSASTIN_MA_DAT1 = 127;
		internal const int W_VEREJSASTIN_VYMERA1 = 125;
		internal const int W_VEREJSASTIN_DNI1 = 124;
		internal const int W_VEREJSASTIN_SADZBA2 = 132;
		internal const int W_VEREJSASTIN_MA_DAT2 = 133;
		internal const int W_VEREJSASTIN_VYMERA2 = 131;
		internal const int W_VEREJSASTIN_DNI2 = 130;
		internal const int W_VEREJSASTIN_SADZBA3 = 138;
		internal const int W_VEREJSASTIN_MA_DAT3 = 139;
		internal const int W_VEREJSASTIN_VYMERA3 = 137;
		internal const int W_VEREJSASTIN_DNI3 = 136;
		internal const int W_VEREJSASTIN_SADZBA4 = 144;
		internal const int W_VEREJSASTIN_MA_DAT4 = 145;
		internal const int W_VEREJSASTIN_VYMERA4 = 143;
		internal const int W_VEREJSASTIN_DNI4 = 142;
		internal const int W_VEREJSASTIN_SADZBA5 = 150;
		internal const int W_VEREJSASTIN_MA_DAT5 = 151;
		internal const int W_VEREJSASTIN_VYMERA5 = 149;
		internal const int W_VEREJSASTIN_DNI5 = 148;
		/// <summary>
		/// For sets 6 to 12, SADZBA and MA_DAT are not next to their set's DATUMOD, DATUMDO, DNI
		/// and VYMERA. For example, set 6 uses 222 to 225 for those four but 243 and 244 for
		/// SADZBA6 and MA_DAT6.
		/// </summary>
		internal const int W_VEREJSASTIN_SADZBA6 = 243;
		internal const int W_VEREJSASTIN_MA_DAT6 = 244;
		internal const int W_VEREJSASTIN_VYMERA6 = 225;
		internal const int W_VEREJSASTIN_DNI6 = 224;
		internal const int W_VEREJSASTIN_SADZBA7 = 245;
		internal const int W_VEREJSASTIN_MA_DAT7 = 246;
		internal const int W_VEREJSASTIN_VYMERA7 = 229;
		internal const int W_VEREJSASTIN_DNI7 = 228;
		internal const int W_VEREJSASTIN_SADZBA8 = 251;
		internal const int W_VEREJSASTIN_MA_DAT8 = 252;
		internal const int W_VEREJSASTIN_VYMERA8 = 233;
		internal const int W_VEREJSASTIN_DNI8 = 232;
		internal const int W_VEREJSASTIN_SADZBA9 = 253;
		internal const int W_VEREJSASTIN_MA_DAT9 = 254;
		internal const int W_VEREJSASTIN_VYMERA9 = 238;
		internal const int W_VEREJSASTIN_DNI9 = 237;
		internal const int W_VEREJSASTIN_SADZBA10 = 255;
		internal const int W_VEREJSASTIN_MA_DAT10 = 256;
		internal const int W_VEREJSASTIN_VYMERA10 = 242;
		internal const int W_VEREJSASTIN_DNI10 = 241;
		internal const int W_VEREJSASTIN_SADZBA11 = 257;
		internal const int W_VEREJSASTIN_MA_DAT11 = 258;
		internal const int W_VEREJSASTIN_VYMERA11 = 250;
		internal const int W_VEREJSASTIN_DNI11 = 249;
		internal const int W_VEREJSASTIN_SADZBA12 = 320;
		internal const int W_VEREJSASTIN_MA_DAT12 = 321;
		internal const int W_VEREJSASTIN_VYMERA12 = 316;
		internal const int W_VEREJSASTIN_DNI12 = 315;
		internal const int W_VEREJSASTIN_KOREKCIA = 152;
		/// <summary>
		/// Each of the eight CHK groups, PONDELOK through PRACDNI, has a base member and copies
		/// suffixed 1 to 12, giving one member per group in each set. Sets 0 and 1 run
		/// consecutively in declaration order, 173 to 180 and 181 to 188, so CHKPONDELOK1 equals
		/// CHKPONDELOK + 8. Later sets do not follow this step.
		/// </summary>
		internal const int W_VEREJSASTIN_CHKPONDELOK = 173;
		internal const int W_VEREJSASTIN_CHKPONDELOK1 = 181;
		/// <summary>
		/// Sets 2 to 5 and 8 to 11 count down in declaration order. For example, CHKPONDELOK2 is
		/// 199 and each following group drops by one, down to CHKNEDELA2 at 193.
		/// </summary>
		internal const int W_VEREJSASTIN_CHKPONDELOK2 = 199;
		internal const int W_VEREJSASTIN_CHKPONDELOK3 = 206;
		internal const int W_VEREJSASTIN_CHKPONDELOK4 = 213;
		internal const int W_VEREJSASTIN_CHKPONDELOK5 = 220;
		/// <summary>
		/// Set 6 counts up from CHKPONDELOK6 at 259, except that CHKSTREDA6 is 274 and CHKPRACDNI6
		/// is 234. Set 7 fills 265 to 272, with CHKPRACDNI7 taking the lowest number.
		/// </summary>
		internal const int W_VEREJSASTIN_CHKPONDELOK6 = 259;
		internal const int W_VEREJSASTIN_CHKPONDELOK7 = 266;
		internal const int W_VEREJSASTIN_CHKPONDELOK8 = 283;
		internal const int W_VEREJSASTIN_CHKPONDELOK9 = 290;
		internal const int W_VEREJSASTIN_CHKPONDELOK10 = 297;
		internal const int W_VEREJSASTIN_CHKPONDELOK11 = 304;
		internal const int W_VEREJSASTIN_CHKPONDELOK12 = 311;
		internal const int W_VEREJSASTIN_CHKUTOROK = 174;
		internal const int W_VEREJSASTIN_CHKUTOROK1 = 182;
		internal const int W_VEREJSASTIN_CHKUTOROK2 = 198;
		internal const int W_VEREJSASTIN_CHKUTOROK3 = 205;
		internal const int W_VEREJSASTIN_CHKUTOROK4 = 212;
		internal const int W_VEREJSASTIN_CHKUTOROK5 = 219;
		internal const int W_VEREJSASTIN_CHKUTOROK6 = 260;
		internal const int W_VEREJSASTIN_CHKUTOROK7 = 267;
		internal const int W_VEREJSASTIN_CHKUTOROK8 = 282;
		internal const int W_VEREJSASTIN_CHKUTOROK9 = 289;
		internal const int W_VEREJSASTIN_CHKUTOROK10 = 296;
		internal const int W_VEREJSASTIN_CHKUTOROK11 = 303;
		/// <summary>
		/// CHKUTOROK12 is 322, away from the rest of set 12. The other members count down from
		/// CHKPONDELOK12 at 311, then CHKSTREDA12 at 310, to CHKNEDELA12 at 306.
		/// </summary>
		internal const int W_VEREJSASTIN_CHKUTOROK12 = 322;
		internal const int W_VEREJSASTIN_CHKSTREDA = 175;
		internal const int W_VEREJSASTIN_CHKSTREDA1 = 183;
		internal const int W_VEREJSASTIN_CHKSTREDA2 = 197;
		internal const int W_VEREJSASTIN_CHKSTREDA3 = 204;
		internal const int W_VEREJSASTIN_CHKSTREDA4 = 211;
		internal const int W_VEREJSASTIN_CHKSTREDA5 = 218;
		internal const int W_VEREJSASTIN_CHKSTREDA6 = 274;
		internal const int W_VEREJSASTIN_CHKSTREDA7 = 268;
		internal const int W_VEREJSASTIN_CHKSTREDA8 = 281;
		internal const int W_VEREJSASTIN_CHKSTREDA9 = 288;
		internal const int W_VEREJSASTIN_CHKSTREDA10 = 295;
		internal const int W_VEREJSASTIN_CHKSTREDA11 = 302;
		internal const int W_VEREJSASTIN_CHKSTREDA12 = 310;
		internal const int W_VEREJSASTIN_CHKSTVRTOK = 176;
		internal const int W_VEREJSASTIN_CHKSTVRTOK1 = 184;
		internal const int W_VEREJSASTIN_CHKSTVRTOK2 = 196;
		internal const int W_VEREJSASTIN_CHKSTVRTOK3 = 203;
		internal const int W_VEREJSASTIN_CHKSTVRTOK4 = 210;
		internal const int W_VEREJSASTIN_CHKSTVRTOK5 = 217;
		internal const int W_VEREJSASTIN_CHKSTVRTOK6 = 261;
		internal const int W_VEREJSASTIN_CHKSTVRTOK7 = 269;
		internal const int W_VEREJSASTIN_CHKSTVRTOK8 = 280;
		internal const int W_VEREJSASTIN_CHKSTVRTOK9 = 287;
		internal const int W_VEREJSASTIN_CHKSTVRTOK10 = 294;
		internal const int W_VEREJSASTIN_CHKSTVRTOK11 = 301;
		internal const int W_VEREJSASTIN_CHKSTVRTOK12 = 309;
		internal const int W_VEREJSASTIN_CHKPIATOK = 177;
		internal const int W_VEREJSASTIN_CHKPIATOK1 = 185;
		internal const int W_VEREJSASTIN_CHKPIATOK2 = 195;
		internal const int W_VEREJSASTIN_CHKPIATOK3 = 202;
		internal const int W_VEREJSASTIN_CHKPIATOK4 = 209;
		internal const int W_VEREJSASTIN_CHKPIATOK5 = 216;
		internal const int W_VEREJSASTIN_CHKPIATOK6 = 262;
		internal const int W_VEREJSASTIN_CHKPIATOK7 = 270;
		internal const int W_VEREJSASTIN_CHKPIATOK8 = 279;
		internal const int W_VEREJSASTIN_CHKPIATOK9 = 286;
		internal const int W_VEREJSASTIN_CHKPIATOK10 = 293;
		internal const int W_VEREJSASTIN_CHKPIATOK11 = 300;
		internal const int W_VEREJSASTIN_CHKPIATOK12 = 308;
		internal const int W_VEREJSASTIN_CHKSOBOTA = 178;
		internal const int W_VEREJSASTIN_CHKSOBOTA1 = 186;
		internal const int W_VEREJSASTIN_CHKSOBOTA2 = 194;
		internal const int W_VEREJSASTIN_CHKSOBOTA3 = 201;
		internal const int W_VEREJSASTIN_CHKSOBOTA4 = 208;
		internal const int W_VEREJSASTIN_CHKSOBOTA5 = 215;
		internal const int W_VEREJSASTIN_CHKSOBOTA6 = 263;
		internal const int W_VEREJSASTIN_CHKSOBOTA7 = 271;
		internal const int W_VEREJSASTIN_CHKSOBOTA8 = 278;
		internal const int W_VEREJSASTIN_CHKSOBOTA9 = 285;
		internal const int W_VEREJSASTIN_CHKSOBOTA10 = 292;
		internal const int W_VEREJSASTIN_CHKSOBOTA11 = 299;
		internal const int W_VEREJSASTIN_CHKSOBOTA12 = 307;
		internal const int W_VEREJSASTIN_CHKNEDELA = 179;
		internal const int W_VEREJSASTIN_CHKNEDELA1 = 187;
		internal const int W_VEREJSASTIN_CHKNEDELA2 = 193;
		internal const int W_VEREJSASTIN_CHKNEDELA3 = 200;
		internal const int W_VEREJSASTIN_CHKNEDELA4 = 207;
		internal const int W_VEREJSASTIN_CHKNEDELA5 = 214;
		internal const int W_VEREJSASTIN_CHKNEDELA6 = 264;
		internal const int W_VEREJSASTIN_CHKNEDELA7 = 272;
		internal const int W_VEREJSASTIN_CHKNEDELA8 = 277;
		internal const int W_VEREJSASTIN_CHKNEDELA9 = 284;
		internal const int W_VEREJSASTIN_CHKNEDELA10 = 291;
		internal const int W_VEREJSASTIN_CHKNEDELA11 = 298;
		internal const int W_VEREJSASTIN_CHKNEDELA12 = 306;
		/// <summary>
		/// The CHKPRACDNI members are the least regular: 180 and 188, then 190 to 192 for sets 2 to
		/// 4. For later sets the numbers are scattered between 221 and 312.
		/// </summary>
		internal const int W_VEREJSASTIN_CHKPRACDNI = 180;
		internal const int W_VEREJSASTIN_CHKPRACDNI1 = 188;
		internal const int W_VEREJSASTIN_CHKPRACDNI2 = 190;
		internal const int W_VEREJSASTIN_CHKPRACDNI3 = 191;
		internal const int W_VEREJSASTIN_CHKPRACDNI4 = 192;
		internal const int W_VEREJSASTIN_CHKPRACDNI5 = 221;
		internal const int W_VEREJSASTIN_CHKPRACDNI6 = 234;
		internal const int W_VEREJSASTIN_CHKPRACDNI7 = 265;
		internal const int W_VEREJSASTIN_CHKPRACDNI8 = 273;
		internal const int W_VEREJSASTIN_CHKPRACDNI9 = 275;
		internal const int W_VEREJSASTIN_CHKPRACDNI10 = 276;
		internal const int W_VEREJSASTIN_CHKPRACDNI11 = 305;
		internal const int W_VEREJSASTIN_CHKPRACDNI12 = 312;
		internal const int W_VEREJSASTIN_KS = 337;
		internal const int W_VEREJSASTIN_PERC = 317;
		internal const int W_VEREJSASTIN_FORMAVYSTUPU = 335;
		internal const int W_VEREJSASTIN_POZN = 319;
		internal const int W_VEREJSASTIN_POPIS_WS = 339;
		/// <summary>
		/// PERC1 to PERC10 are 356 to 365, so PERCn is 355 + n for n from 1 to 10. PERC0, however,
		/// is 366 rather than 355; 355 is GROUPUPVS.
		/// </summary>
		internal const int W_VEREJSASTIN_PERC0 = 366;
		internal const int W_VEREJSASTIN_PERC1 = 356;
		internal const int W_VEREJSASTIN_PERC10 = 365;
		internal const int W_VEREJSASTIN_PERC2 = 357;
		internal const int W_VEREJSASTIN_PERC3 = 358;
		internal const int W_VEREJSASTIN_PERC4 = 359;
		internal const int W_VEREJSASTIN_PERC5 = 360;
		internal const int W_VEREJSASTIN_PERC6 = 361;
		internal const int W_VEREJSASTIN_PERC7 = 362;
		internal const int W_VEREJSASTIN_PERC8 = 363;
		internal const int W_VEREJSASTIN_PERC9 = 364;
		/// <summary>
		/// ID_UPVS at 334 and TXTID_UPVS at 340 are not adjacent. Likewise FORMAVYSTUPU is 335 with
		/// TXTFORMAVYSTUPU at 342, and TYP_WS is 341 with TXTTYP_WS at 354.
		/// </summary>
		internal const int W_VEREJSASTIN_ID_UPVS = 334;
		internal const int W_VEREJSASTIN_TXTFORMAVYSTUPU = 342;
		internal const int W_VEREJSASTIN_TYP_WS = 341;
		internal const int W_VEREJSASTIN_TXTPOCETPRILOH = 348;
		internal const int W_VEREJSASTIN_TXTDATUMPODANIA = 346;
		internal const int W_VEREJSASTIN_TXTCASPODANIA = 344;
		internal const int W_VEREJSASTIN_TXTID_UPVS = 340;
		internal const int W_VEREJSASTIN_POCETPRILOH = 347;
		/// <summary>
		/// From 343 to 352, each member and its TXT-prefixed counterpart are adjacent, with the
		/// plain name first. CASPODANIA is 343 and TXTCASPODANIA 344, DATUMPODANIA 345 and 346, and
		/// so on up to DATUMPREVZATIA 351 and 352.
		/// </summary>
		internal const int W_VEREJSASTIN_CASPODANIA = 343;
		internal const int W_VEREJSASTIN_DATUMPODANIA = 345;
		internal const int W_VEREJSASTIN_DATUMNOTIFIKACIE = 349;
		internal const int W_VEREJSASTIN_DATUMPREVZATIA = 351;
		internal const int W_VEREJSASTIN_TXTDATUMNOTIFIKACIE = 350;
		internal const int W_VEREJSASTIN_TXTTYP_WS = 354;
		internal const int W_VEREJSASTIN_TXTDATUMPREVZATIA = 352;
		internal const int W_VEREJSASTIN_TXTRODCIS_DODV = 325;
		internal const int W_VEREJSASTIN_GROUPBOX2 = 189;
		internal const int W_VEREJSASTIN_SPZ = 326;
		internal const int W_VEREJSASTIN_SPLVIEW = 327;
		internal const int W_VEREJSASTIN_BBROWSERDOKLADY = 328;
		internal const int W_VEREJSASTIN_SC_KS = 336;
		internal const int W_VEREJSASTIN_GROUPBOX7 = 338;
		/// <summary>
		/// SC_KTO is 156 while SC_KTO1 is 329.
		/// </summary>
		internal const int W_VEREJSASTIN_SC_KTO = 156;
		internal const int W_VEREJSASTIN_SC_KTO1 = 329;
		/// <summary>
		/// The SC_R_Z set is split: SC_R_Z is 154 and SC_R_Z1 is 323, while SC_R_Z2 to SC_R_Z5 run
		/// 330 to 333.
		/// </summary>
		internal const int W_VEREJSASTIN_SC_R_Z = 154;
		internal const int W_VEREJSASTIN_SC_R_Z1 = 323;
		internal const int W_VEREJSASTIN_SC_R_Z2 = 330;
		internal const int W_VEREJSASTIN_SC_R_Z3 = 331;
		internal const int W_VEREJSASTIN_SC_R_Z4 = 332;
		internal const int W_VEREJSASTIN_SC_R_Z5 = 333;
		internal const int W_VEREJSASTIN_SPOLU = 153;
		internal const int W_VEREJSASTIN_SC_NAZOV = 155;
		internal const int W_VEREJSASTIN_BTNVYTVORSPLATKU1 = 324;
		internal const int W_VEREJSASTIN_BTNZOBRAZPRILOHY = 353;
		internal const int W_VEREJSASTIN_GROUPUPVS = 355;
		/// <summary>
		/// The W_VEREJ_ entries use 224 to 227, numbers the main group already gives to DNI6,
		/// VYMERA6, DATUMOD7 and DATUMDO7. A raw value of 224 therefore matches both
		/// W_VEREJ_DATUM_UHRADY and W_VEREJSASTIN_DNI6.
		/// </summary>
		internal const int W_VEREJ_DATUM_UHRADY = 224;
		internal const int W_VEREJ_FIXEDTEXT15 = 227;
		internal const int W_VEREJ_FIXEDTEXT16 = 225;
		internal const int W_VEREJ_UHRADA_BEZ_UHRADY = 226;
	}
}
