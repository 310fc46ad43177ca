namespace TaxForms
{
internal static class BuildingFieldIds {
		public const int STAVBYOKNO_BTNKATASTER = 159;

		public const int STAVBYOKNO_BTNKOEF = 178;

		public const int STAVBYOKNO_BTNZOBRAZPRILOHY = 254;

		public const int STAVBYOKNO_BTNZOBRAZVIAC = 215;

		public const int STAVBYOKNO_C_OSLOB = 120;

		public const int STAVBYOKNO_CASPODANIA = 243;

		public const int STAVBYOKNO_CISKU = 104;

		public const int STAVBYOKNO_CISUL = 102;

		public const int STAVBYOKNO_CUDZ_ANO = 121;

		public const int STAVBYOKNO_DAT_OSL_OD = 128;

		public const int STAVBYOKNO_DAT_OSLOB = 130;

		public const int STAVBYOKNO_DATUMNOTIFIKACIE = 250;

		public const int STAVBYOKNO_DATUMPODANIA = 245;

		public const int STAVBYOKNO_DATUMPREVZATIA = 252;

		public const int STAVBYOKNO_DOP_VYM = 132;

		public const int STAVBYOKNO_DOVULAVY = 127;

		public const int STAVBYOKNO_DRUH = 119;

		public const int STAVBYOKNO_DRUH1 = 118;

		public const int STAVBYOKNO_EL = 123;

		public const int STAVBYOKNO_EP_DAN = 223;

		public const int STAVBYOKNO_EXP_DOBA = 126;

		public const int STAVBYOKNO_FIXEDTEXT28 = 201;

		public const int STAVBYOKNO_FIXEDTEXT29 = 166;

		public const int STAVBYOKNO_FIXEDTEXT30 = 167;

		public const int STAVBYOKNO_FIXEDTEXT31 = 173;

		public const int STAVBYOKNO_FIXEDTEXT32 = 164;

		public const int STAVBYOKNO_FIXEDTEXT33 = 193;

		public const int STAVBYOKNO_FIXEDTEXT35 = 174;

		public const int STAVBYOKNO_FIXEDTEXT36 = 233;

		public const int STAVBYOKNO_FIXEDTEXT38 = 230;

		public const int STAVBYOKNO_FIXEDTEXT39 = 168;

		public const int STAVBYOKNO_FIXEDTEXT40 = 169;

		public const int STAVBYOKNO_FIXEDTEXT42 = 232;

		public const int STAVBYOKNO_FIXEDTEXT45 = 175;

		public const int STAVBYOKNO_FIXEDTEXT46 = 176;

		public const int STAVBYOKNO_FIXEDTEXT47 = 177;

		public const int STAVBYOKNO_FIXEDTEXT48 = 179;

		public const int STAVBYOKNO_FIXEDTEXT49 = 180;

		public const int STAVBYOKNO_FIXEDTEXT50 = 181;

		public const int STAVBYOKNO_FIXEDTEXT51 = 182;

		public const int STAVBYOKNO_FIXEDTEXT53 = 183;

		public const int STAVBYOKNO_FIXEDTEXT54 = 185;

		public const int STAVBYOKNO_FIXEDTEXT55 = 186;

		public const int STAVBYOKNO_FIXEDTEXT56 = 192;

		public const int STAVBYOKNO_FIXEDTEXT57 = 212;

		public const int STAVBYOKNO_FIXEDTEXT58 = 218;

		public const int STAVBYOKNO_FORMAVYSTUPU = 241;

		public const int STAVBYOKNO_FREE1 = 202;

		public const int STAVBYOKNO_FREE2 = 214;

		public const int STAVBYOKNO_GROUPBOX10 = 191;

		public const int STAVBYOKNO_GROUPBOX11 = 216;

		public const int STAVBYOKNO_GROUPBOX13 = 184;

		public const int STAVBYOKNO_GROUPBOX14 = 225;

		public const int STAVBYOKNO_GROUPBOX5 = 237;

		public const int STAVBYOKNO_GROUPBOX6 = 213;

		public const int STAVBYOKNO_GROUPBOX7 = 170;

		public const int STAVBYOKNO_GROUPBOX9 = 172;

		public const int STAVBYOKNO_GROUPUPVS = 247;

		public const int STAVBYOKNO_CHKBEZPODIEL = 114;

		public const int STAVBYOKNO_CHKPODIEL = 113;

		public const int STAVBYOKNO_ID_MCASTI = 229;

		public const int STAVBYOKNO_ID_ULICA = 257;

		public const int STAVBYOKNO_ID_UPVS = 236;

		public const int STAVBYOKNO_KS = 235;

		public const int STAVBYOKNO_LV = 122;

		public const int STAVBYOKNO_NAJOMCA = 111;

		public const int STAVBYOKNO_NAZKU = 105;

		public const int STAVBYOKNO_OSL_ROKY = 129;

		public const int STAVBYOKNO_OSLOB = 155;

		public const int STAVBYOKNO_P_DAN = 150;

		public const int STAVBYOKNO_PARC = 106;

		public const int STAVBYOKNO_PARC1 = 107;

		public const int STAVBYOKNO_PARC2 = 108;

		public const int STAVBYOKNO_PARCELA = 153;

		public const int STAVBYOKNO_PARCELA1 = 154;

		public const int STAVBYOKNO_PERC_ZNIZENIE = 148;

		public const int STAVBYOKNO_POC_MESIACOV = 221;

		public const int STAVBYOKNO_POCETPRILOH = 248;

		public const int STAVBYOKNO_POCOBJEKT = 124;

		public const int STAVBYOKNO_POCOSL = 131;

		public const int STAVBYOKNO_PODIEL = 134;

		public const int STAVBYOKNO_PODIEL1 = 133;

		public const int STAVBYOKNO_PODIELSPOLUVL = 135;

		public const int STAVBYOKNO_POPIS = 117;

		public const int STAVBYOKNO_POPIS_WS = 238;

		public const int STAVBYOKNO_POV_RODCIS = 231;

		public const int STAVBYOKNO_POZN = 217;

		public const int STAVBYOKNO_PRAV = 157;

		public const int STAVBYOKNO_PRIEZVISKO = 158;

		public const int STAVBYOKNO_R15 = 136;

		public const int STAVBYOKNO_R16 = 137;

		public const int STAVBYOKNO_R17 = 138;

		public const int STAVBYOKNO_R18 = 139;

		public const int STAVBYOKNO_R19 = 140;

		public const int STAVBYOKNO_R20 = 141;

		public const int STAVBYOKNO_R21 = 142;

		public const int STAVBYOKNO_R22 = 143;

		public const int STAVBYOKNO_R23 = 144;

		public const int STAVBYOKNO_R24 = 145;

		public const int STAVBYOKNO_R25 = 146;

		public const int STAVBYOKNO_R26 = 147;

		public const int STAVBYOKNO_R27 = 220;

		public const int STAVBYOKNO_R28 = 149;

		public const int STAVBYOKNO_R30 = 151;

		public const int STAVBYOKNO_RODCIS = 156;

		public const int STAVBYOKNO_ROKNADOBUD = 125;

		public const int STAVBYOKNO_SC_KS = 234;

		public const int STAVBYOKNO_SPOLUVL = 115;

		public const int STAVBYOKNO_SPOLUVLURCDOH = 116;

		public const int STAVBYOKNO_SPRAVCA = 110;

		public const int STAVBYOKNO_SUPIS = 103;

		public const int STAVBYOKNO_THEFIXEDTEXT1 = 160;

		public const int STAVBYOKNO_THEFIXEDTEXT3 = 161;

		public const int STAVBYOKNO_THEFIXEDTEXT38 = 200;

		public const int STAVBYOKNO_THEGROUPBOX1 = 152;

		public const int STAVBYOKNO_TXT_19 = 203;

		public const int STAVBYOKNO_TXT_20 = 204;

		public const int STAVBYOKNO_TXT_21 = 205;

		public const int STAVBYOKNO_TXT_23 = 206;

		public const int STAVBYOKNO_TXT_24 = 207;

		public const int STAVBYOKNO_TXT_26 = 208;

		public const int STAVBYOKNO_TXT_27 = 222;

		public const int STAVBYOKNO_TXT_28 = 209;

		public const int STAVBYOKNO_TXT_29 = 210;

		public const int STAVBYOKNO_TXT_30 = 211;

		public const int STAVBYOKNO_TXT15C = 226;

		public const int STAVBYOKNO_TXT15P = 171;

		public const int STAVBYOKNO_TXT16C = 227;

		public const int STAVBYOKNO_TXT16P = 165;

		public const int STAVBYOKNO_TXT17 = 163;

		public const int STAVBYOKNO_TXT17C = 228;

		public const int STAVBYOKNO_TXT18 = 190;

		public const int STAVBYOKNO_TXT19 = 162;

		public const int STAVBYOKNO_TXT20 = 187;

		public const int STAVBYOKNO_TXT21 = 188;

		public const int STAVBYOKNO_TXT22 = 189;

		public const int STAVBYOKNO_TXT23 = 194;

		public const int STAVBYOKNO_TXT24 = 195;

		public const int STAVBYOKNO_TXT25 = 196;

		public const int STAVBYOKNO_TXT26 = 197;

		public const int STAVBYOKNO_TXT27 = 224;

		public const int STAVBYOKNO_TXT28 = 223;

		public const int STAVBYOKNO_TXT29 = 199;

		public const int STAVBYOKNO_TXT30 = 198;

		public const int STAVBYOKNO_TXTCASPODANIA = 244;

		public const int STAVBYOKNO_TXTDATUMNOTIFIKACIE = 251;

		public const int STAVBYOKNO_TXTDATUMPODANIA = 246;

		public const int STAVBYOKNO_TXTDATUMPREVZATIA = 253;

		public const int STAVBYOKNO_TXTEP_DAN = 219;

		public const int STAVBYOKNO_TXTEP_DAN1 = 225;

		public const int STAVBYOKNO_TXTFORMAVYSTUPU = 242;

		public const int STAVBYOKNO_TXTID_ULICA = 258;

		public const int STAVBYOKNO_TXTID_UPVS = 239;

		public const int STAVBYOKNO_TXTPOCETPRILOH = 249;

		public const int STAVBYOKNO_TXTPODIEL = 256;

		public const int STAVBYOKNO_TXTTYP_WS = 255;

		public const int STAVBYOKNO_TYP_WS = 240;

		public const int STAVBYOKNO_ULICA = 100;

		public const int STAVBYOKNO_ULICAC = 101;

		public const int STAVBYOKNO_UZIVATEL = 112;

		public const int STAVBYOKNO_VLASTNIK = 109;

		public const int ShowWindowEr29 = 233;

		public const int ZOBRAZOKNO_FIXEDTEXT1 = 101;

		public const int ZOBRAZOKNO_FIXEDTEXT10 = 120;

		public const int ZOBRAZOKNO_FIXEDTEXT11 = 122;

		public const int ZOBRAZOKNO_FIXEDTEXT12 = 132;

		public const int ZOBRAZOKNO_FIXEDTEXT13 = 133;

		public const int ZOBRAZOKNO_FIXEDTEXT14 = 142;

		public const int ZOBRAZOKNO_FIXEDTEXT15 = 143;

		public const int ZOBRAZOKNO_FIXEDTEXT16 = 144;

		public const int ZOBRAZOKNO_FIXEDTEXT17 = 145;

		public const int ZOBRAZOKNO_FIXEDTEXT18 = 146;

		public const int ZOBRAZOKNO_FIXEDTEXT19 = 147;

		public const int ZOBRAZOKNO_FIXEDTEXT2 = 105;

		public const int ZOBRAZOKNO_FIXEDTEXT20 = 148;

		public const int ZOBRAZOKNO_FIXEDTEXT21 = 164;

		public const int ZOBRAZOKNO_FIXEDTEXT22 = 165;

		public const int ZOBRAZOKNO_FIXEDTEXT23 = 166;

		public const int ZOBRAZOKNO_FIXEDTEXT24 = 167;

		public const int ZOBRAZOKNO_FIXEDTEXT25 = 168;

		public const int ZOBRAZOKNO_FIXEDTEXT26 = 169;

		public const int ZOBRAZOKNO_FIXEDTEXT27 = 170;

		public const int ZOBRAZOKNO_FIXEDTEXT28 = 186;

		public const int ZOBRAZOKNO_FIXEDTEXT29 = 187;

		public const int ZOBRAZOKNO_FIXEDTEXT3 = 106;

		public const int ZOBRAZOKNO_FIXEDTEXT30 = 188;

		public const int ZOBRAZOKNO_FIXEDTEXT31 = 189;

		public const int ZOBRAZOKNO_FIXEDTEXT32 = 190;

		public const int ZOBRAZOKNO_FIXEDTEXT33 = 191;

		public const int ZOBRAZOKNO_FIXEDTEXT34 = 192;

		public const int ZOBRAZOKNO_FIXEDTEXT35 = 208;

		public const int ZOBRAZOKNO_FIXEDTEXT36 = 209;

		public const int ZOBRAZOKNO_FIXEDTEXT37 = 210;

		public const int ZOBRAZOKNO_FIXEDTEXT38 = 211;

		public const int ZOBRAZOKNO_FIXEDTEXT39 = 212;

		public const int ZOBRAZOKNO_FIXEDTEXT4 = 114;

		public const int ZOBRAZOKNO_FIXEDTEXT40 = 213;

		public const int ZOBRAZOKNO_FIXEDTEXT41 = 214;

		public const int ZOBRAZOKNO_FIXEDTEXT42 = 223;

		public const int ZOBRAZOKNO_FIXEDTEXT43 = 226;

		public const int ZOBRAZOKNO_FIXEDTEXT44 = 227;

		public const int ZOBRAZOKNO_FIXEDTEXT45 = 236;

		public const int ZOBRAZOKNO_FIXEDTEXT5 = 115;

		public const int ZOBRAZOKNO_FIXEDTEXT6 = 116;

		public const int ZOBRAZOKNO_FIXEDTEXT7 = 117;

		public const int ZOBRAZOKNO_FIXEDTEXT8 = 118;

		public const int ZOBRAZOKNO_FIXEDTEXT9 = 119;

		public const int ZOBRAZOKNO_GROUPBOX1 = 107;

		public const int ZOBRAZOKNO_GROUPBOX2 = 135;

		public const int ZOBRAZOKNO_GROUPBOX3 = 157;

		public const int ZOBRAZOKNO_GROUPBOX4 = 179;

		public const int ZOBRAZOKNO_GROUPBOX5 = 201;

		public const int ZOBRAZOKNO_GROUPBOX6 = 230;

		public const int ShowWindowRow15 = 100;

		public const int ShowWindowRow16 = 102;

		public const int ShowWindowRow17 = 103;

		public const int ShowWindowRow18A = 104;

		public const int ShowWindowRow18B = 108;

		public const int ShowWindowRow18C = 109;

		public const int ShowWindowRow18D = 110;

		public const int ShowWindowRow18E = 111;

		public const int ShowWindowRow18F = 112;

		public const int ShowWindowRow18G = 113;

		public const int ShowWindowRow19 = 121;

		public const int ShowWindowRow20 = 130;

		public const int ShowWindowRow21 = 131;

		public const int ShowWindowRow22A = 134;

		public const int ShowWindowRow22B = 136;

		public const int ShowWindowRow22C = 137;

		public const int ShowWindowRow22D = 138;

		public const int ShowWindowRow22E = 139;

		public const int ShowWindowRow22F = 140;

		public const int ShowWindowRow22G = 141;

		public const int ShowWindowRow23A = 156;

		public const int ShowWindowRow23B = 158;

		public const int ShowWindowRow23C = 159;

		public const int ShowWindowRow23D = 160;

		public const int ShowWindowRow23E = 161;

		public const int ShowWindowRow23F = 162;

		public const int ShowWindowRow23G = 163;

		public const int ShowWindowRow24A = 178;

		public const int ShowWindowRow24B = 180;

		public const int ShowWindowRow24C = 181;

		public const int ShowWindowRow24D = 182;

		public const int ShowWindowRow24E = 183;

		public const int ShowWindowRow24F = 184;

		public const int ShowWindowRow24G = 185;

		public const int ShowWindowRow25A = 200;

		public const int ShowWindowRow25B = 202;

		public const int ShowWindowRow25C = 203;

		public const int ShowWindowRow25D = 204;

		public const int ShowWindowRow25E = 205;

		public const int ShowWindowRow25F = 206;

		public const int ShowWindowRow25G = 207;

		public const int ShowWindowRow26 = 222;

		public const int ShowWindowRow27 = 235;

		public const int ShowWindowRow28 = 224;

		public const int ShowWindowRow29 = 225;

		public const int ZOBRAZOKNO_TXT18A = 123;

		public const int ZOBRAZOKNO_TXT18B = 124;

		public const int ZOBRAZOKNO_TXT18C = 125;

		public const int ZOBRAZOKNO_TXT18D = 126;

		public const int ZOBRAZOKNO_TXT18E = 127;

		public const int ZOBRAZOKNO_TXT18F = 128;

		public const int ZOBRAZOKNO_TXT18G = 129;

		public const int ZOBRAZOKNO_TXT22A = 149;

		public const int ZOBRAZOKNO_TXT22B = 150;

		public const int ZOBRAZOKNO_TXT22C = 151;

		public const int ZOBRAZOKNO_TXT22D = 152;

		public const int ZOBRAZOKNO_TXT22E = 153;

		public const int ZOBRAZOKNO_TXT22F = 154;

		public const int ZOBRAZOKNO_TXT22G = 155;

		public const int ZOBRAZOKNO_TXT23A = 171;

		public const int ZOBRAZOKNO_TXT23B = 172;

		public const int ZOBRAZOKNO_TXT23C = 173;

		public const int ZOBRAZOKNO_TXT23D = 174;

		public const int ZOBRAZOKNO_TXT23E = 175;

		public const int ZOBRAZOKNO_TXT23F = 176;

		public const int ZOBRAZOKNO_TXT23G = 177;

		public const int ZOBRAZOKNO_TXT24A = 193;

		public const int ZOBRAZOKNO_TXT24B = 194;

		public const int ZOBRAZOKNO_TXT24C = 195;

		public const int ZOBRAZOKNO_TXT24D = 196;

		public const int ZOBRAZOKNO_TXT24E = 197;

		public const int ZOBRAZOKNO_TXT24F = 198;

		public const int ZOBRAZOKNO_TXT24G = 199;

		public const int ZOBRAZOKNO_TXT25A = 215;

		public const int ZOBRAZOKNO_TXT25B = 216;

		public const int ZOBRAZOKNO_TXT25C = 217;

		public const int ZOBRAZOKNO_TXT25D = 218;

		public const int ZOBRAZOKNO_TXT25E = 219;

		public const int ZOBRAZOKNO_TXT25F = 220;

		public const int ZOBRAZOKNO_TXT25G = 221;

		public const int ZOBRAZOKNO_TXTER29 = 234;

		public const int ZOBRAZOKNO_TXTPARCELA = 232;

		public const int ShowWindowSurnameText = 229;

		public const int ZOBRAZOKNO_TXTRODCIS = 228;

		public const int ZOBRAZOKNO_TXTULICA = 231;
	}
}
