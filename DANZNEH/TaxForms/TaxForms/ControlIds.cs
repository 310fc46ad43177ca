/*
 * Integer identifiers held as compile-time constants, so any code in this assembly that uses one
 * compiles in the literal number. The BYTSTAPOZOKNO_ entries cover 100 to 202 with no gaps and no
 * repeats. The other entries are the ZOBRAZOKNO_ names plus the EditNNId, ErrorEdit29Id and
 * SurnameCaptionId names, and together they cover 100 to 236 in the same way. Numbers repeat
 * between these two sets, so an identifier only picks out one entry when you also know which set
 * it belongs to. Nothing here runs code or holds state; the class is only a table of numbers.
 */
namespace TaxForms
{
    /// <summary>
    /// Being static, the class cannot be instantiated, and being internal, only code in this
    /// assembly can reference it. To add an entry without clashing inside its set, take the next
    /// free number: 203 for the BYTSTAPOZOKNO_ set and 237 for the other set. Changing an existing
    /// value only affects code that is recompiled, because const values are copied into each use at
    /// compile time.
    /// </summary>
    internal static class ControlIds
    {
        /// <summary>
        /// Entries are listed roughly by name, not by value, so find the entry for a given number
        /// by searching for the number. For example, 100 is BYTSTAPOZOKNO_ULICA and 202 is
        /// BYTSTAPOZOKNO_TXTPODA, the two ends of this set.
        /// </summary>
        internal const int BYTSTAPOZOKNO_BTNKATASTER = 147;
        internal const int BYTSTAPOZOKNO_BTNKOEF = 165;
        internal const int BYTSTAPOZOKNO_C_OSLOB = 120;
        internal const int BYTSTAPOZOKNO_CISKU = 104;
        internal const int BYTSTAPOZOKNO_CISUL = 102;
        internal const int BYTSTAPOZOKNO_CUDZ_ANO = 121;
        internal const int BYTSTAPOZOKNO_DANVYMERA = 134;
        internal const int BYTSTAPOZOKNO_DAT_OSL_OD = 126;
        internal const int BYTSTAPOZOKNO_DAT_OSLOB = 128;
        internal const int BYTSTAPOZOKNO_DOP_VYM = 130;
        internal const int BYTSTAPOZOKNO_DOVULAVY = 125;
        internal const int BYTSTAPOZOKNO_DRUH = 119;
        internal const int BYTSTAPOZOKNO_DRUH1 = 118;
        internal const int BYTSTAPOZOKNO_EL = 191;
        /// <summary>
        /// Several names here have a TXT-prefixed twin numbered right after them. EP_DAN 185 is
        /// followed by TXTEP_DAN 186 and TXTEP_DAN1 187, and PODLAZIA 195, PRIPLATOK 197 and PODA
        /// 201 are each followed one higher by their TXT twin.
        /// </summary>
        internal const int BYTSTAPOZOKNO_EP_DAN = 185;
        internal const int BYTSTAPOZOKNO_EXP_DOBA = 124;
        internal const int BYTSTAPOZOKNO_FIXEDTEXT29 = 154;
        internal const int BYTSTAPOZOKNO_FIXEDTEXT30 = 155;
        internal const int BYTSTAPOZOKNO_FIXEDTEXT31 = 161;
        internal const int BYTSTAPOZOKNO_FIXEDTEXT32 = 152;
        internal const int BYTSTAPOZOKNO_FIXEDTEXT33 = 178;
        internal const int BYTSTAPOZOKNO_FIXEDTEXT35 = 192;
        internal const int BYTSTAPOZOKNO_FIXEDTEXT39 = 156;
        internal const int BYTSTAPOZOKNO_FIXEDTEXT40 = 157;
        internal const int BYTSTAPOZOKNO_FIXEDTEXT41 = 164;
        internal const int BYTSTAPOZOKNO_FIXEDTEXT46 = 162;
        internal const int BYTSTAPOZOKNO_FIXEDTEXT47 = 163;
        internal const int BYTSTAPOZOKNO_FIXEDTEXT48 = 166;
        internal const int BYTSTAPOZOKNO_FIXEDTEXT49 = 167;
        internal const int BYTSTAPOZOKNO_FIXEDTEXT50 = 168;
        internal const int BYTSTAPOZOKNO_FIXEDTEXT51 = 169;
        internal const int BYTSTAPOZOKNO_FIXEDTEXT52 = 194;
        internal const int BYTSTAPOZOKNO_FIXEDTEXT53 = 170;
        internal const int BYTSTAPOZOKNO_FIXEDTEXT54 = 172;
        internal const int BYTSTAPOZOKNO_FIXEDTEXT55 = 173;
        internal const int BYTSTAPOZOKNO_FIXEDTEXT56 = 177;
        internal const int BYTSTAPOZOKNO_FIXEDTEXT58 = 184;
        internal const int BYTSTAPOZOKNO_FREE1 = 199;
        internal const int BYTSTAPOZOKNO_FREE2 = 200;
        internal const int BYTSTAPOZOKNO_GROUPBOX10 = 176;
        internal const int BYTSTAPOZOKNO_GROUPBOX13 = 171;
        internal const int BYTSTAPOZOKNO_GROUPBOX14 = 189;
        internal const int BYTSTAPOZOKNO_GROUPBOX3 = 158;
        internal const int BYTSTAPOZOKNO_GROUPBOX6 = 182;
        internal const int BYTSTAPOZOKNO_GROUPBOX7 = 159;
        /// <summary>
        /// These two entries sort after the GROUPBOX names but take the adjacent values 113 and
        /// 114, between UZIVATEL 112 and SPOLUVL 115.
        /// </summary>
        internal const int BYTSTAPOZOKNO_CHKBEZPODIEL = 114;
        internal const int BYTSTAPOZOKNO_CHKPODIEL = 113;
        internal const int BYTSTAPOZOKNO_KS = 146;
        internal const int BYTSTAPOZOKNO_LV = 193;
        internal const int BYTSTAPOZOKNO_NAJOMCA = 111;
        internal const int BYTSTAPOZOKNO_NAZKU = 105;
        internal const int BYTSTAPOZOKNO_OSL_ROKY = 127;
        internal const int BYTSTAPOZOKNO_OSLOB = 142;
        internal const int BYTSTAPOZOKNO_OSLVYMERA = 133;
        internal const int BYTSTAPOZOKNO_P_DAN = 139;
        internal const int BYTSTAPOZOKNO_PARC = 106;
        internal const int BYTSTAPOZOKNO_PARC1 = 107;
        internal const int BYTSTAPOZOKNO_PARC2 = 108;
        internal const int BYTSTAPOZOKNO_PARCELA = 141;
        internal const int BYTSTAPOZOKNO_PERC_ZNIZENIE = 137;
        internal const int BYTSTAPOZOKNO_POCOBJEKT = 123;
        internal const int BYTSTAPOZOKNO_POCOSL = 129;
        /// <summary>
        /// PODA and TXTPODA at 201 and 202 are the highest values in this set, so the next free
        /// number is 203.
        /// </summary>
        internal const int BYTSTAPOZOKNO_PODA = 201;
        internal const int BYTSTAPOZOKNO_PODLAZIA = 195;
        internal const int BYTSTAPOZOKNO_PODLVYMERA = 132;
        internal const int BYTSTAPOZOKNO_POPIS = 117;
        internal const int BYTSTAPOZOKNO_POZN = 183;
        internal const int BYTSTAPOZOKNO_PRAV = 144;
        internal const int BYTSTAPOZOKNO_PRIEZVISKO = 145;
        internal const int BYTSTAPOZOKNO_PRIPLATOK = 197;
        internal const int BYTSTAPOZOKNO_RODCIS = 143;
        internal const int BYTSTAPOZOKNO_ROKNADOBUD = 122;
        internal const int BYTSTAPOZOKNO_SADZBA = 136;
        internal const int BYTSTAPOZOKNO_SPOLUVL = 115;
        internal const int BYTSTAPOZOKNO_SPOLUVLURCDOH = 116;
        internal const int BYTSTAPOZOKNO_SPRAVCA = 110;
        internal const int BYTSTAPOZOKNO_SUPIS = 103;
        internal const int BYTSTAPOZOKNO_THEFIXEDTEXT1 = 148;
        internal const int BYTSTAPOZOKNO_THEFIXEDTEXT3 = 149;
        internal const int BYTSTAPOZOKNO_THEFIXEDTEXT38 = 181;
        internal const int BYTSTAPOZOKNO_THEFIXEDTEXT4 = 150;
        internal const int BYTSTAPOZOKNO_THEGROUPBOX1 = 140;
        internal const int BYTSTAPOZOKNO_TXT17 = 151;
        internal const int BYTSTAPOZOKNO_TXT21 = 174;
        internal const int BYTSTAPOZOKNO_TXT23 = 179;
        internal const int BYTSTAPOZOKNO_TXT28 = 188;
        internal const int BYTSTAPOZOKNO_TXT29 = 180;
        internal const int BYTSTAPOZOKNO_TXTDANVYMERA = 175;
        internal const int BYTSTAPOZOKNO_TXTEP_DAN = 186;
        internal const int BYTSTAPOZOKNO_TXTEP_DAN1 = 187;
        internal const int BYTSTAPOZOKNO_TXTPODA = 202;
        internal const int BYTSTAPOZOKNO_TXTPODLAZIA = 196;
        internal const int BYTSTAPOZOKNO_TXTPODLVYMERA = 153;
        internal const int BYTSTAPOZOKNO_TXTPRIPLATOK = 198;
        internal const int BYTSTAPOZOKNO_TXTVYMERA = 160;
        internal const int BYTSTAPOZOKNO_TYP = 190;
        internal const int BYTSTAPOZOKNO_ULICA = 100;
        internal const int BYTSTAPOZOKNO_ULICAC = 101;
        internal const int BYTSTAPOZOKNO_UZIVATEL = 112;
        internal const int BYTSTAPOZOKNO_VLASTNIK = 109;
        internal const int BYTSTAPOZOKNO_VYMERA = 131;
        internal const int BYTSTAPOZOKNO_ZAKLADDANE = 135;
        internal const int BYTSTAPOZOKNO_ZNIZENIE = 138;
        /// <summary>
        /// Despite its position among the BYTSTAPOZOKNO_ names, 233 belongs to the other set. It
        /// sits between ZOBRAZOKNO_TXTPARCELA 232 and ZOBRAZOKNO_TXTER29 234 in that set's run from
        /// 100 to 236.
        /// </summary>
        internal const int ErrorEdit29Id = 233;
        /// <summary>
        /// The second set begins here, and its values overlap the first set's numbers. For example,
        /// 101 is both ZOBRAZOKNO_FIXEDTEXT1 and BYTSTAPOZOKNO_ULICAC, so a lookup that mixed the
        /// two sets would find two entries for 101.
        /// </summary>
        internal const int ZOBRAZOKNO_FIXEDTEXT1 = 101;
        internal const int ZOBRAZOKNO_FIXEDTEXT10 = 120;
        internal const int ZOBRAZOKNO_FIXEDTEXT11 = 122;
        internal const int ZOBRAZOKNO_FIXEDTEXT12 = 132;
        internal const int ZOBRAZOKNO_FIXEDTEXT13 = 133;
        internal const int ZOBRAZOKNO_FIXEDTEXT14 = 142;
        internal const int ZOBRAZOKNO_FIXEDTEXT15 = 143;
        internal const int ZOBRAZOKNO_FIXEDTEXT16 = 144;
        internal const int ZOBRAZOKNO_FIXEDTEXT17 = 145;
        internal const int ZOBRAZOKNO_FIXEDTEXT18 = 146;
        internal const int ZOBRAZOKNO_FIXEDTEXT19 = 147;
        internal const int ZOBRAZOKNO_FIXEDTEXT2 = 105;
        internal const int ZOBRAZOKNO_FIXEDTEXT20 = 148;
        internal const int ZOBRAZOKNO_FIXEDTEXT21 = 164;
        internal const int ZOBRAZOKNO_FIXEDTEXT22 = 165;
        internal const int ZOBRAZOKNO_FIXEDTEXT23 = 166;
        internal const int ZOBRAZOKNO_FIXEDTEXT24 = 167;
        internal const int ZOBRAZOKNO_FIXEDTEXT25 = 168;
        internal const int ZOBRAZOKNO_FIXEDTEXT26 = 169;
        internal const int ZOBRAZOKNO_FIXEDTEXT27 = 170;
        internal const int ZOBRAZOKNO_FIXEDTEXT28 = 186;
        internal const int ZOBRAZOKNO_FIXEDTEXT29 = 187;
        internal const int ZOBRAZOKNO_FIXEDTEXT3 = 106;
        internal const int ZOBRAZOKNO_FIXEDTEXT30 = 188;
        internal const int ZOBRAZOKNO_FIXEDTEXT31 = 189;
        internal const int ZOBRAZOKNO_FIXEDTEXT32 = 190;
        internal const int ZOBRAZOKNO_FIXEDTEXT33 = 191;
        internal const int ZOBRAZOKNO_FIXEDTEXT34 = 192;
        internal const int ZOBRAZOKNO_FIXEDTEXT35 = 208;
        internal const int ZOBRAZOKNO_FIXEDTEXT36 = 209;
        internal const int ZOBRAZOKNO_FIXEDTEXT37 = 210;
        internal const int ZOBRAZOKNO_FIXEDTEXT38 = 211;
        internal const int ZOBRAZOKNO_FIXEDTEXT39 = 212;
        internal const int ZOBRAZOKNO_FIXEDTEXT4 = 114;
        internal const int ZOBRAZOKNO_FIXEDTEXT40 = 213;
        internal const int ZOBRAZOKNO_FIXEDTEXT41 = 214;
        internal const int ZOBRAZOKNO_FIXEDTEXT42 = 223;
        internal const int ZOBRAZOKNO_FIXEDTEXT43 = 226;
        internal const int ZOBRAZOKNO_FIXEDTEXT44 = 227;
        internal const int ZOBRAZOKNO_FIXEDTEXT45 = 236;
        internal const int ZOBRAZOKNO_FIXEDTEXT5 = 115;
        internal const int ZOBRAZOKNO_FIXEDTEXT6 = 116;
        internal const int ZOBRAZOKNO_FIXEDTEXT7 = 117;
        internal const int ZOBRAZOKNO_FIXEDTEXT8 = 118;
        internal const int ZOBRAZOKNO_FIXEDTEXT9 = 119;
        internal const int ZOBRAZOKNO_GROUPBOX1 = 107;
        internal const int ZOBRAZOKNO_GROUPBOX2 = 135;
        internal const int ZOBRAZOKNO_GROUPBOX3 = 157;
        internal const int ZOBRAZOKNO_GROUPBOX4 = 179;
        internal const int ZOBRAZOKNO_GROUPBOX5 = 201;
        internal const int ZOBRAZOKNO_GROUPBOX6 = 230;
        /// <summary>
        /// Edit15Id, Edit16Id and Edit17Id take 100, 102 and 103, leaving 101 for
        /// ZOBRAZOKNO_FIXEDTEXT1.
        /// </summary>
        internal const int Edit15Id = 100;
        internal const int Edit16Id = 102;
        internal const int Edit17Id = 103;
        /// <summary>
        /// The A to G entries of block 18 are not consecutive. A is 104, then 105 to 107 go to
        /// FIXEDTEXT2, FIXEDTEXT3 and GROUPBOX1, and B to G take 108 to 113.
        /// </summary>
        internal const int Edit18AId = 104;
        internal const int Edit18BId = 108;
        internal const int Edit18CId = 109;
        internal const int Edit18DId = 110;
        internal const int Edit18EId = 111;
        internal const int Edit18FId = 112;
        internal const int Edit18GId = 113;
        internal const int Edit19Id = 121;
        internal const int Edit20Id = 130;
        internal const int Edit21Id = 131;
        /// <summary>
        /// Blocks 22 to 25 share one layout. Edit A is followed by one GROUPBOX, then Edit B to G,
        /// then seven FIXEDTEXT entries, then TXT A to G. For block 22 that gives 134, GROUPBOX2 at
        /// 135, 136 to 141, FIXEDTEXT14 to 20 at 142 to 148, and TXT22A to G at 149 to 155.
        /// </summary>
        internal const int Edit22AId = 134;
        internal const int Edit22BId = 136;
        internal const int Edit22CId = 137;
        internal const int Edit22DId = 138;
        internal const int Edit22EId = 139;
        internal const int Edit22FId = 140;
        internal const int Edit22GId = 141;
        /// <summary>
        /// Each later block starts 22 above the one before it: Edit23A is 156, Edit24A is 178 and
        /// Edit25A is 200. Each block holds 7 edits, 1 group box, 7 fixed texts and 7 TXT entries,
        /// which is 22 numbers.
        /// </summary>
        internal const int Edit23AId = 156;
        internal const int Edit23BId = 158;
        internal const int Edit23CId = 159;
        internal const int Edit23DId = 160;
        internal const int Edit23EId = 161;
        internal const int Edit23FId = 162;
        internal const int Edit23GId = 163;
        internal const int Edit24AId = 178;
        internal const int Edit24BId = 180;
        internal const int Edit24CId = 181;
        internal const int Edit24DId = 182;
        internal const int Edit24EId = 183;
        internal const int Edit24FId = 184;
        internal const int Edit24GId = 185;
        /// <summary>
        /// Block 25 ends with TXT25G at 221, and the single entries from 222 to 236 follow it.
        /// </summary>
        internal const int Edit25AId = 200;
        internal const int Edit25BId = 202;
        internal const int Edit25CId = 203;
        internal const int Edit25DId = 204;
        internal const int Edit25EId = 205;
        internal const int Edit25FId = 206;
        internal const int Edit25GId = 207;
        /// <summary>
        /// The numeric suffix does not follow value order here. Edit26 is 222, Edit28 and Edit29
        /// are 224 and 225, and Edit27 comes later at 235, so work from the listed values, not from
        /// the names.
        /// </summary>
        internal const int Edit26Id = 222;
        internal const int Edit27Id = 235;
        internal const int Edit28Id = 224;
        internal const int Edit29Id = 225;
        /// <summary>
        /// TXT18A to G fill 123 to 129 without a break, between FIXEDTEXT11 at 122 and Edit20Id at
        /// 130.
        /// </summary>
        internal const int ZOBRAZOKNO_TXT18A = 123;
        internal const int ZOBRAZOKNO_TXT18B = 124;
        internal const int ZOBRAZOKNO_TXT18C = 125;
        internal const int ZOBRAZOKNO_TXT18D = 126;
        internal const int ZOBRAZOKNO_TXT18E = 127;
        internal const int ZOBRAZOKNO_TXT18F = 128;
        internal const int ZOBRAZOKNO_TXT18G = 129;
        /// <summary>
        /// As in the other blocks, TXT22A to G take the seven numbers right after the block's seven
        /// FIXEDTEXT entries, here 149 to 155.
        /// </summary>
        internal const int ZOBRAZOKNO_TXT22A = 149;
        internal const int ZOBRAZOKNO_TXT22B = 150;
        internal const int ZOBRAZOKNO_TXT22C = 151;
        internal const int ZOBRAZOKNO_TXT22D = 152;
        internal const int ZOBRAZOKNO_TXT22E = 153;
        internal const int ZOBRAZOKNO_TXT22F = 154;
        internal const int ZOBRAZOKNO_TXT22G = 155;
        internal const int ZOBRAZOKNO_TXT23A = 171;
        internal const int ZOBRAZOKNO_TXT23B = 172;
        internal const int ZOBRAZOKNO_TXT23C = 173;
        internal const int ZOBRAZOKNO_TXT23D = 174;
        internal const int ZOBRAZOKNO_TXT23E = 175;
        internal const int ZOBRAZOKNO_TXT23F = 176;
        internal const int ZOBRAZOKNO_TXT23G = 177;
        internal const int ZOBRAZOKNO_TXT24A = 193;
        internal const int ZOBRAZOKNO_TXT24B = 194;
        internal const int ZOBRAZOKNO_TXT24C = 195;
        internal const int ZOBRAZOKNO_TXT24D = 196;
        internal const int ZOBRAZOKNO_TXT24E = 197;
        internal const int ZOBRAZOKNO_TXT24F = 198;
        internal const int ZOBRAZOKNO_TXT24G = 199;
        internal const int ZOBRAZOKNO_TXT25A = 215;
        internal const int ZOBRAZOKNO_TXT25B = 216;
        internal const int ZOBRAZOKNO_TXT25C = 217;
        internal const int ZOBRAZOKNO_TXT25D = 218;
        internal const int ZOBRAZOKNO_TXT25E = 219;
        internal const int ZOBRAZOKNO_TXT25F = 220;
        internal const int ZOBRAZOKNO_TXT25G = 221;
        /// <summary>
        /// 234 directly follows ErrorEdit29Id at 233, and Edit27Id at 235 and FIXEDTEXT45 at 236
        /// complete this set's top end.
        /// </summary>
        internal const int ZOBRAZOKNO_TXTER29 = 234;
        internal const int ZOBRAZOKNO_TXTPARCELA = 232;
        /// <summary>
        /// 229 falls between ZOBRAZOKNO_TXTRODCIS at 228 and ZOBRAZOKNO_GROUPBOX6 at 230, one of
        /// the named entries that fill 226 to 236 after Edit29Id.
        /// </summary>
        internal const int SurnameCaptionId = 229;
        internal const int ZOBRAZOKNO_TXTRODCIS = 228;
        internal const int ZOBRAZOKNO_TXTULICA = 231;
    }
}
