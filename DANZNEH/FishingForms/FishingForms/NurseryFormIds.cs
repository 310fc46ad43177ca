/*
 * Gives integer ids to the elements of the largest of the three forms. These are a header of
 * RODCIS and D_ fields, twelve numbered rows of DATUMOD, DATUMDO, POCDNI, PAUSAL, STRAVA and
 * CELKOM, and numbered TXTMESIAC, UHRADY, SALDO and SC_NAZOV series. The 149 values fill 100 to
 * 248 with no gap or repeat. Ids within a row are consecutive, but the other numbered series sit
 * in separate blocks with their own ordering. No single formula turns a suffix into an id, so
 * always use the named constant.
 */
namespace FishingForms
{
    /// <summary>
    /// A value is unique only inside this class. For example, 111 is D_PSC here, RODCIS in
    /// EntryFormIds and CELKOM in NurseryCompactIds.
    /// </summary>
    static class NurseryFormIds
    {
        internal const int W_JASLEDS_CELKOM = 115;
        internal const int W_JASLEDS_CELKOM1 = 122;
        internal const int W_JASLEDS_CELKOM10 = 206;
        internal const int W_JASLEDS_CELKOM11 = 212;
        internal const int W_JASLEDS_CELKOM12 = 218;
        internal const int W_JASLEDS_CELKOM2 = 130;
        internal const int W_JASLEDS_CELKOM3 = 156;
        internal const int W_JASLEDS_CELKOM4 = 163;
        internal const int W_JASLEDS_CELKOM5 = 170;
        internal const int W_JASLEDS_CELKOM6 = 177;
        internal const int W_JASLEDS_CELKOM7 = 188;
        internal const int W_JASLEDS_CELKOM8 = 194;
        internal const int W_JASLEDS_CELKOM9 = 200;
        /// <summary>
        /// The six D_ ids occupy 107 to 112 in the order MENO, PRIEZVISKO, RC, ULICA, PSC, MESTO,
        /// which differs from the alphabetical order in which they are declared.
        /// </summary>
        internal const int W_JASLEDS_D_MENO = 107;
        internal const int W_JASLEDS_D_MESTO = 112;
        internal const int W_JASLEDS_D_PRIEZVISKO = 108;
        internal const int W_JASLEDS_D_PSC = 111;
        internal const int W_JASLEDS_D_RC = 109;
        internal const int W_JASLEDS_D_ULICA = 110;
        /// <summary>
        /// Each numbered row holds DATUMOD, DATUMDO, POCDNI, PAUSAL, STRAVA and CELKOM on six
        /// consecutive ids. Row starts are 117, 125, 151, 158, 165 and 172, then every 6 from 183
        /// to 213. Rows 1 and 2 are 8 apart because SALDO1 and UHRADY1 follow CELKOM1. Ids 131 to
        /// 150 fall between rows 2 and 3. Rows 3 to 5 are each followed by their TXTMESIAC, and
        /// rows 7 to 12 are packed. For example, row 9 starts at 183 + 2 × 6 = 195, so CELKOM9 is
        /// 200.
        /// </summary>
        internal const int W_JASLEDS_DATUMDO1 = 118;
        internal const int W_JASLEDS_DATUMDO10 = 202;
        internal const int W_JASLEDS_DATUMDO11 = 208;
        internal const int W_JASLEDS_DATUMDO12 = 214;
        internal const int W_JASLEDS_DATUMDO2 = 126;
        internal const int W_JASLEDS_DATUMDO3 = 152;
        internal const int W_JASLEDS_DATUMDO4 = 159;
        internal const int W_JASLEDS_DATUMDO5 = 166;
        internal const int W_JASLEDS_DATUMDO6 = 173;
        internal const int W_JASLEDS_DATUMDO7 = 184;
        internal const int W_JASLEDS_DATUMDO8 = 190;
        internal const int W_JASLEDS_DATUMDO9 = 196;
        internal const int W_JASLEDS_DATUMOD1 = 117;
        internal const int W_JASLEDS_DATUMOD10 = 201;
        internal const int W_JASLEDS_DATUMOD11 = 207;
        internal const int W_JASLEDS_DATUMOD12 = 213;
        internal const int W_JASLEDS_DATUMOD2 = 125;
        internal const int W_JASLEDS_DATUMOD3 = 151;
        internal const int W_JASLEDS_DATUMOD4 = 158;
        internal const int W_JASLEDS_DATUMOD5 = 165;
        internal const int W_JASLEDS_DATUMOD6 = 172;
        internal const int W_JASLEDS_DATUMOD7 = 183;
        internal const int W_JASLEDS_DATUMOD8 = 189;
        internal const int W_JASLEDS_DATUMOD9 = 195;
        internal const int W_JASLEDS_FIXEDTEXT27 = 134;
        internal const int W_JASLEDS_GROUPBOX3 = 131;
        internal const int W_JASLEDS_GROUPBOX4 = 142;
        internal const int W_JASLEDS_GROUPBOX5 = 140;
        internal const int W_JASLEDS_GROUPBOX6 = 136;
        internal const int W_JASLEDS_KS = 105;
        /// <summary>
        /// P_DAN 178, UHRP_DAN 179, SPOLU 180 and ZVYSP_DAN 181 sit inside the row block, between
        /// CELKOM6 177 and TXTMESIAC6 182, rather than after the last row.
        /// </summary>
        internal const int W_JASLEDS_P_DAN = 178;
        internal const int W_JASLEDS_PAUSAL1 = 120;
        internal const int W_JASLEDS_PAUSAL10 = 204;
        internal const int W_JASLEDS_PAUSAL11 = 210;
        internal const int W_JASLEDS_PAUSAL12 = 216;
        internal const int W_JASLEDS_PAUSAL2 = 128;
        internal const int W_JASLEDS_PAUSAL3 = 154;
        internal const int W_JASLEDS_PAUSAL4 = 161;
        internal const int W_JASLEDS_PAUSAL5 = 168;
        internal const int W_JASLEDS_PAUSAL6 = 175;
        internal const int W_JASLEDS_PAUSAL7 = 186;
        internal const int W_JASLEDS_PAUSAL8 = 192;
        internal const int W_JASLEDS_PAUSAL9 = 198;
        internal const int W_JASLEDS_POCDNI1 = 119;
        internal const int W_JASLEDS_POCDNI10 = 203;
        internal const int W_JASLEDS_POCDNI11 = 209;
        internal const int W_JASLEDS_POCDNI12 = 215;
        internal const int W_JASLEDS_POCDNI2 = 127;
        internal const int W_JASLEDS_POCDNI3 = 153;
        internal const int W_JASLEDS_POCDNI4 = 160;
        internal const int W_JASLEDS_POCDNI5 = 167;
        internal const int W_JASLEDS_POCDNI6 = 174;
        internal const int W_JASLEDS_POCDNI7 = 185;
        internal const int W_JASLEDS_POCDNI8 = 191;
        internal const int W_JASLEDS_POCDNI9 = 197;
        internal const int W_JASLEDS_POZN = 113;
        internal const int W_JASLEDS_PRAV = 106;
        internal const int W_JASLEDS_PRIEZVISKO = 104;
        internal const int W_JASLEDS_RODCIS = 102;
        internal const int W_JASLEDS_RODCIS1 = 103;
        /// <summary>
        /// Only SALDO1 (123) sits beside its row. SALDO10 down to SALDO2 run upward from 236 to
        /// 244, so SALDO5 is 241. SALDO11 and SALDO12 then take 245 and 246.
        /// </summary>
        internal const int W_JASLEDS_SALDO1 = 123;
        internal const int W_JASLEDS_SALDO10 = 236;
        internal const int W_JASLEDS_SALDO11 = 245;
        internal const int W_JASLEDS_SALDO12 = 246;
        internal const int W_JASLEDS_SALDO2 = 244;
        internal const int W_JASLEDS_SALDO3 = 243;
        internal const int W_JASLEDS_SALDO4 = 242;
        internal const int W_JASLEDS_SALDO5 = 241;
        internal const int W_JASLEDS_SALDO6 = 240;
        internal const int W_JASLEDS_SALDO7 = 239;
        internal const int W_JASLEDS_SALDO8 = 238;
        internal const int W_JASLEDS_SALDO9 = 237;
        internal const int W_JASLEDS_SC_CIS_VYM = 137;
        internal const int W_JASLEDS_SC_NAZOV1 = 138;
        /// <summary>
        /// SC_NAZOV2 to SC_NAZOV7 take 143 to 148, right after GROUPBOX4 142, while SC_NAZOV1 is
        /// 138. SC_NAZOV8 and SC_NAZOV9 are the two highest ids, 247 and 248, so a new id must be
        /// 249 or higher.
        /// </summary>
        internal const int W_JASLEDS_SC_NAZOV2 = 143;
        internal const int W_JASLEDS_SC_NAZOV3 = 144;
        internal const int W_JASLEDS_SC_NAZOV4 = 145;
        internal const int W_JASLEDS_SC_NAZOV5 = 146;
        internal const int W_JASLEDS_SC_NAZOV6 = 147;
        internal const int W_JASLEDS_SC_NAZOV7 = 148;
        internal const int W_JASLEDS_SC_NAZOV8 = 247;
        internal const int W_JASLEDS_SC_NAZOV9 = 248;
        internal const int W_JASLEDS_SC_POZN1 = 132;
        /// <summary>
        /// Ids 100 to 106, SC_RODCIS through PRAV, have the same names and values in
        /// NurseryCompactIds.
        /// </summary>
        internal const int W_JASLEDS_SC_RODCIS = 100;
        internal const int W_JASLEDS_SC_RODCIS1 = 139;
        internal const int W_JASLEDS_SC_SALDO1 = 133;
        internal const int W_JASLEDS_SC_UBYTKAP = 101;
        internal const int W_JASLEDS_SPOLU = 180;
        internal const int W_JASLEDS_STRAVA1 = 121;
        internal const int W_JASLEDS_STRAVA10 = 205;
        internal const int W_JASLEDS_STRAVA11 = 211;
        internal const int W_JASLEDS_STRAVA12 = 217;
        internal const int W_JASLEDS_STRAVA2 = 129;
        internal const int W_JASLEDS_STRAVA3 = 155;
        internal const int W_JASLEDS_STRAVA4 = 162;
        internal const int W_JASLEDS_STRAVA5 = 169;
        internal const int W_JASLEDS_STRAVA6 = 176;
        internal const int W_JASLEDS_STRAVA7 = 187;
        internal const int W_JASLEDS_STRAVA8 = 193;
        internal const int W_JASLEDS_STRAVA9 = 199;
        internal const int W_JASLEDS_TXTCELKOM = 135;
        internal const int W_JASLEDS_TXTMESIAC = 141;
        /// <summary>
        /// TXTMESIAC is 141, and TXTMESIAC1 and TXTMESIAC2 are 149 and 150, all placed before row
        /// 3. TXTMESIAC3 to TXTMESIAC5 follow their rows at 157, 164 and 171, and TXTMESIAC6 is
        /// 182. TXTMESIAC7 to TXTMESIAC12 form a single run from 219 to 224, right after CELKOM12
        /// 218.
        /// </summary>
        internal const int W_JASLEDS_TXTMESIAC1 = 149;
        internal const int W_JASLEDS_TXTMESIAC10 = 222;
        internal const int W_JASLEDS_TXTMESIAC11 = 223;
        internal const int W_JASLEDS_TXTMESIAC12 = 224;
        internal const int W_JASLEDS_TXTMESIAC2 = 150;
        internal const int W_JASLEDS_TXTMESIAC3 = 157;
        internal const int W_JASLEDS_TXTMESIAC4 = 164;
        internal const int W_JASLEDS_TXTMESIAC5 = 171;
        internal const int W_JASLEDS_TXTMESIAC6 = 182;
        internal const int W_JASLEDS_TXTMESIAC7 = 219;
        internal const int W_JASLEDS_TXTMESIAC8 = 220;
        internal const int W_JASLEDS_TXTMESIAC9 = 221;
        internal const int W_JASLEDS_UBYTKAP = 114;
        /// <summary>
        /// UHRADY1 is 124, beside row 1. UHRADY2 to UHRADY12 fill 225 to 235, but UHRADY4 takes
        /// 225, ahead of UHRADY2 226 and UHRADY3 227. From UHRADY5 (228) onward, each id is its
        /// suffix plus 223, so UHRADY12 is 235.
        /// </summary>
        internal const int W_JASLEDS_UHRADY1 = 124;
        internal const int W_JASLEDS_UHRADY10 = 233;
        internal const int W_JASLEDS_UHRADY11 = 234;
        internal const int W_JASLEDS_UHRADY12 = 235;
        internal const int W_JASLEDS_UHRADY2 = 226;
        internal const int W_JASLEDS_UHRADY3 = 227;
        internal const int W_JASLEDS_UHRADY4 = 225;
        internal const int W_JASLEDS_UHRADY5 = 228;
        internal const int W_JASLEDS_UHRADY6 = 229;
        internal const int W_JASLEDS_UHRADY7 = 230;
        internal const int W_JASLEDS_UHRADY8 = 231;
        internal const int W_JASLEDS_UHRADY9 = 232;
        internal const int W_JASLEDS_UHRP_DAN = 179;
        internal const int W_JASLEDS_ZARIADENIE = 116;
        internal const int W_JASLEDS_ZVYSP_DAN = 181;
    }
}
