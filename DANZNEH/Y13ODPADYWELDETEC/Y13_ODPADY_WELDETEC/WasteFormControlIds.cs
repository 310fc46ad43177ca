/*
 * Defines three parallel families of integer control identifiers as compile-time constants that
 * are inlined at each use, and the prefixes W_BIOODPADY_, W_ODPADY_ and W_ODPADYVINICNE_ tell the
 * families apart. Within each family the values are distinct and leave no gaps. W_BIOODPADY_ and
 * W_ODPADYVINICNE_ each run from 100 to 201 with 102 constants, and W_ODPADY_ runs from 100 to 197
 * with 98 constants. All three families give the same suffixes the same numbers from 100 through
 * 145. Above 145 each family adds or drops controls, so like-named constants drift apart and one
 * number names different controls in different families. Within each family the constants are
 * declared in name order, not numeric order.
 */
using System.Runtime.CompilerServices;

namespace Y13_ODPADY_WELDETEC
{
    /// <summary>
    /// A value means something only together with its prefix: 174, for example, is
    /// W_BIOODPADY_POZNAMKA, W_ODPADY_PRIEZV1 and W_ODPADYVINICNE_MENO1. Code for one form must
    /// therefore compare against that form's own constants and never use another family's constant
    /// just because the suffix matches. A new constant needs a number not yet used within its own
    /// family, and the families already share many numbers with each other.
    /// </summary>
    internal static class WasteFormControlIds
    {
        /// <summary>
        /// The W_BIOODPADY_ family has 102 constants that cover 100 to 201 once each. Only this
        /// family has DATUMOD1, DATUMDO1, ZAPOCITAJ and their FIXEDTEXT labels. It lacks TXTPOCET
        /// and the EP_DAN, ESPOLU, EUHRP_DAN and TXTEP_DAN group that the other two families have.
        /// </summary>
        internal const int W_BIOODPADY_BTNAKTUALIZUJ = 194;
        internal const int W_BIOODPADY_BTNAKTUALIZUJ1 = 195;
        /// <summary>
        /// 162 here against 164 in W_ODPADY_ and 163 in W_ODPADYVINICNE_. W_ODPADY_ has TXTPOCET at
        /// 146 and GROUPBOX4 at 152, two controls this family lacks, and that pushes its later
        /// numbers up by two: FIXEDTEXT27 is 161 here and 163 there, and this constant moves from
        /// 162 to 164 the same way.
        /// </summary>
        internal const int W_BIOODPADY_BTNKOEF = 162;
        internal const int W_BIOODPADY_BTNNULUJ = 166;
        internal const int W_BIOODPADY_BTNOK = 179;
        internal const int W_BIOODPADY_BTNOPUSTIT = 180;
        internal const int W_BIOODPADY_BTNPRIDAT = 175;
        internal const int W_BIOODPADY_BTNSTORNO = 123;
        internal const int W_BIOODPADY_BTNUPRAVIT = 177;
        internal const int W_BIOODPADY_BTNVYMAZAT = 178;
        internal const int W_BIOODPADY_CBYTU = 189;
        /// <summary>
        /// 196 here and 199 in W_ODPADYVINICNE_, while W_ODPADY_ has no such constant and uses 196
        /// for IDZOZNAM.
        /// </summary>
        internal const int W_BIOODPADY_DATETIMEPICKER1 = 196;
        internal const int W_BIOODPADY_DATNAR1 = 170;
        internal const int W_BIOODPADY_DATSTORNO = 121;
        /// <summary>
        /// 173, with DATUMOD1 at 172 just below, and this pair exists only in this family.
        /// W_ODPADY_ gives 172 and 173 to BTNNULUJ and TXTRC, and W_ODPADYVINICNE_ gives them to
        /// TXTRC and PRIEZV1.
        /// </summary>
        internal const int W_BIOODPADY_DATUMDO1 = 173;
        internal const int W_BIOODPADY_DATUMOD1 = 172;
        internal const int W_BIOODPADY_DATVYST = 115;
        internal const int W_BIOODPADY_DO1 = 117;
        /// <summary>
        /// 164 here is W_ODPADY_BTNKOEF and W_ODPADYVINICNE_ESPOLU, one case of a number reused for
        /// unlike controls across families.
        /// </summary>
        internal const int W_BIOODPADY_DRUH = 164;
        internal const int W_BIOODPADY_DRUHNADOBY = 111;
        internal const int W_BIOODPADY_FIXEDTEXT10 = 142;
        internal const int W_BIOODPADY_FIXEDTEXT11 = 191;
        internal const int W_BIOODPADY_FIXEDTEXT12 = 188;
        internal const int W_BIOODPADY_FIXEDTEXT13 = 143;
        internal const int W_BIOODPADY_FIXEDTEXT18 = 148;
        internal const int W_BIOODPADY_FIXEDTEXT19 = 149;
        internal const int W_BIOODPADY_FIXEDTEXT20 = 150;
        internal const int W_BIOODPADY_FIXEDTEXT21 = 151;
        internal const int W_BIOODPADY_FIXEDTEXT22 = 152;
        internal const int W_BIOODPADY_FIXEDTEXT23 = 153;
        internal const int W_BIOODPADY_FIXEDTEXT24 = 154;
        internal const int W_BIOODPADY_FIXEDTEXT25 = 156;
        internal const int W_BIOODPADY_FIXEDTEXT26 = 197;
        internal const int W_BIOODPADY_FIXEDTEXT27 = 161;
        internal const int W_BIOODPADY_FIXEDTEXT28 = 157;
        internal const int W_BIOODPADY_FIXEDTEXTDATNAR = 184;
        internal const int W_BIOODPADY_FIXEDTEXTDATNAR1 = 185;
        internal const int W_BIOODPADY_FIXEDTEXTDATUMDO1 = 198;
        internal const int W_BIOODPADY_FIXEDTEXTDATUMOD1 = 199;
        internal const int W_BIOODPADY_FIXEDTEXTMENO = 182;
        internal const int W_BIOODPADY_FIXEDTEXTPRIEZV = 181;
        internal const int W_BIOODPADY_FIXEDTEXTZAP1 = 201;
        internal const int W_BIOODPADY_GROUPBOX1 = 140;
        internal const int W_BIOODPADY_GROUPBOX3 = 144;
        internal const int W_BIOODPADY_IDZOZNAM = 192;
        internal const int W_BIOODPADY_KOREKCIA = 132;
        /// <summary>
        /// 163 here but 169 in W_ODPADY_ and 168 in W_ODPADYVINICNE_. After BTNKOEF those two
        /// families insert the four constants EP_DAN, ESPOLU, EUHRP_DAN and TXTEP_DAN, so the
        /// offset grows from two and one to six and five.
        /// </summary>
        internal const int W_BIOODPADY_KS = 163;
        internal const int W_BIOODPADY_LOZKOKAP = 114;
        internal const int W_BIOODPADY_MENO1 = 169;
        internal const int W_BIOODPADY_MNOZSTVO = 113;
        internal const int W_BIOODPADY_OBDOBIE = 147;
        internal const int W_BIOODPADY_OD1 = 116;
        internal const int W_BIOODPADY_P_DAN = 125;
        internal const int W_BIOODPADY_POCET = 110;
        internal const int W_BIOODPADY_POCETA = 141;
        internal const int W_BIOODPADY_POCETB = 136;
        internal const int W_BIOODPADY_POKUTY = 128;
        internal const int W_BIOODPADY_POPLATOK = 122;
        internal const int W_BIOODPADY_POPLNADOBA = 124;
        /// <summary>
        /// 146 here, while the other two families put TXTPOCET at 146 and POPLULOZ at 147. From
        /// this point on, each suffix this family shares with the others has a lower number here
        /// than in either of them.
        /// </summary>
        internal const int W_BIOODPADY_POPLULOZ = 146;
        internal const int W_BIOODPADY_POVPOPL = 119;
        internal const int W_BIOODPADY_POZN = 118;
        internal const int W_BIOODPADY_POZNAMKA = 174;
        internal const int W_BIOODPADY_PRAV = 138;
        internal const int W_BIOODPADY_PRIEZV1 = 168;
        internal const int W_BIOODPADY_PRIEZVISKO = 137;
        internal const int W_BIOODPADY_RC = 165;
        internal const int W_BIOODPADY_RODCIS = 108;
        internal const int W_BIOODPADY_RODCIS1 = 109;
        internal const int W_BIOODPADY_SADZBA = 133;
        internal const int W_BIOODPADY_SADZBA1 = 135;
        internal const int W_BIOODPADY_SC_KS = 101;
        internal const int W_BIOODPADY_SC_NAZOV = 103;
        internal const int W_BIOODPADY_SC_OD1 = 105;
        internal const int W_BIOODPADY_SC_OD2 = 186;
        internal const int W_BIOODPADY_SC_OD3 = 187;
        internal const int W_BIOODPADY_SC_POZN = 107;
        internal const int W_BIOODPADY_SC_RODCIS = 102;
        internal const int W_BIOODPADY_SC_RODCIS1 = 145;
        internal const int W_BIOODPADY_SC_SALDO = 106;
        internal const int W_BIOODPADY_SPOLU = 131;
        internal const int W_BIOODPADY_STOLICKY = 112;
        internal const int W_BIOODPADY_SUPCIS = 190;
        internal const int W_BIOODPADY_TMST = 193;
        internal const int W_BIOODPADY_TXT1MNOZSTVO = 158;
        internal const int W_BIOODPADY_TXTPOCETA = 134;
        internal const int W_BIOODPADY_TXTPOCETB = 155;
        internal const int W_BIOODPADY_TXTPOCVYVOZOV = 104;
        internal const int W_BIOODPADY_TXTPOZNAMKA = 183;
        internal const int W_BIOODPADY_TXTRC = 167;
        internal const int W_BIOODPADY_TXTSADZBA = 159;
        internal const int W_BIOODPADY_TXTSADZBA1 = 160;
        internal const int W_BIOODPADY_TYP_ODPAD = 100;
        internal const int W_BIOODPADY_UHRP_DAN = 126;
        internal const int W_BIOODPADY_UHRPOK = 129;
        internal const int W_BIOODPADY_ULAVA = 120;
        internal const int W_BIOODPADY_ULICA = 139;
        internal const int W_BIOODPADY_ULICA1 = 171;
        /// <summary>
        /// 200 here, and FIXEDTEXTZAP1's 201 is the top of this family's range. W_ODPADYVINICNE_
        /// gives the same two numbers to FIXEDTEXT26 and FIXEDTEXT29, while FIXEDTEXT26 in this
        /// family is 197.
        /// </summary>
        internal const int W_BIOODPADY_ZAPOCITAJ = 200;
        internal const int W_BIOODPADY_ZOZNAMVIEW = 176;
        internal const int W_BIOODPADY_ZVYSP_DAN = 127;
        internal const int W_BIOODPADY_ZVYSPOK = 130;
        /// <summary>
        /// The W_ODPADY_ family has 98 constants that cover 100 to 197 once each. Of the three
        /// families only this one declares GROUPBOX4. It lacks BTNAKTUALIZUJ, BTNAKTUALIZUJ1,
        /// DATETIMEPICKER1 and FIXEDTEXT26, which both other families have.
        /// </summary>
        internal const int W_ODPADY_BTNKOEF = 164;
        internal const int W_ODPADY_BTNNULUJ = 172;
        internal const int W_ODPADY_BTNOK = 183;
        internal const int W_ODPADY_BTNOPUSTIT = 184;
        internal const int W_ODPADY_BTNPRIDAT = 179;
        internal const int W_ODPADY_BTNSTORNO = 123;
        internal const int W_ODPADY_BTNUPRAVIT = 181;
        internal const int W_ODPADY_BTNVYMAZAT = 182;
        internal const int W_ODPADY_CBYTU = 193;
        internal const int W_ODPADY_DATNAR1 = 176;
        internal const int W_ODPADY_DATSTORNO = 121;
        internal const int W_ODPADY_DATVYST = 115;
        internal const int W_ODPADY_DO1 = 117;
        internal const int W_ODPADY_DRUH = 170;
        internal const int W_ODPADY_DRUHNADOBY = 111;
        /// <summary>
        /// EP_DAN, ESPOLU, EUHRP_DAN and TXTEP_DAN are 165 to 168 here and 164 to 167 in
        /// W_ODPADYVINICNE_, and W_BIOODPADY_ has none of them. In that family the numbers 165 to
        /// 168 belong to RC, BTNNULUJ, TXTRC and PRIEZV1.
        /// </summary>
        internal const int W_ODPADY_EP_DAN = 167;
        internal const int W_ODPADY_ESPOLU = 165;
        internal const int W_ODPADY_EUHRP_DAN = 166;
        internal const int W_ODPADY_FIXEDTEXT10 = 142;
        internal const int W_ODPADY_FIXEDTEXT11 = 195;
        internal const int W_ODPADY_FIXEDTEXT12 = 192;
        internal const int W_ODPADY_FIXEDTEXT13 = 143;
        internal const int W_ODPADY_FIXEDTEXT18 = 149;
        internal const int W_ODPADY_FIXEDTEXT19 = 150;
        internal const int W_ODPADY_FIXEDTEXT20 = 151;
        internal const int W_ODPADY_FIXEDTEXT21 = 153;
        internal const int W_ODPADY_FIXEDTEXT22 = 154;
        internal const int W_ODPADY_FIXEDTEXT23 = 155;
        internal const int W_ODPADY_FIXEDTEXT24 = 156;
        internal const int W_ODPADY_FIXEDTEXT25 = 158;
        internal const int W_ODPADY_FIXEDTEXT27 = 163;
        internal const int W_ODPADY_FIXEDTEXT28 = 159;
        internal const int W_ODPADY_FIXEDTEXTDATNAR = 188;
        internal const int W_ODPADY_FIXEDTEXTDATNAR1 = 189;
        internal const int W_ODPADY_FIXEDTEXTMENO = 186;
        internal const int W_ODPADY_FIXEDTEXTPRIEZV = 185;
        internal const int W_ODPADY_GROUPBOX1 = 140;
        internal const int W_ODPADY_GROUPBOX3 = 144;
        /// <summary>
        /// W_ODPADYVINICNE_ has no GROUPBOX4, so its FIXEDTEXT21 takes 152. Each shared constant it
        /// numbers after that point is exactly one below the value here: BTNOK, for example, is 182
        /// there and 183 here.
        /// </summary>
        internal const int W_ODPADY_GROUPBOX4 = 152;
        internal const int W_ODPADY_IDZOZNAM = 196;
        internal const int W_ODPADY_KOREKCIA = 132;
        internal const int W_ODPADY_KS = 169;
        internal const int W_ODPADY_LOZKOKAP = 114;
        internal const int W_ODPADY_MENO1 = 175;
        internal const int W_ODPADY_MNOZSTVO = 113;
        internal const int W_ODPADY_OBDOBIE = 148;
        internal const int W_ODPADY_OD1 = 116;
        internal const int W_ODPADY_P_DAN = 125;
        internal const int W_ODPADY_POCET = 110;
        internal const int W_ODPADY_POCETA = 141;
        internal const int W_ODPADY_POCETB = 136;
        internal const int W_ODPADY_POKUTY = 128;
        internal const int W_ODPADY_POPLATOK = 122;
        internal const int W_ODPADY_POPLNADOBA = 124;
        internal const int W_ODPADY_POPLULOZ = 147;
        internal const int W_ODPADY_POVPOPL = 119;
        internal const int W_ODPADY_POZN = 118;
        internal const int W_ODPADY_POZNAMKA = 178;
        internal const int W_ODPADY_PRAV = 138;
        internal const int W_ODPADY_PRIEZV1 = 174;
        internal const int W_ODPADY_PRIEZVISKO = 137;
        internal const int W_ODPADY_RC = 171;
        internal const int W_ODPADY_RODCIS = 108;
        internal const int W_ODPADY_RODCIS1 = 109;
        internal const int W_ODPADY_SADZBA = 133;
        internal const int W_ODPADY_SADZBA1 = 135;
        internal const int W_ODPADY_SC_KS = 101;
        internal const int W_ODPADY_SC_NAZOV = 103;
        internal const int W_ODPADY_SC_OD1 = 105;
        internal const int W_ODPADY_SC_OD2 = 190;
        internal const int W_ODPADY_SC_OD3 = 191;
        internal const int W_ODPADY_SC_POZN = 107;
        internal const int W_ODPADY_SC_RODCIS = 102;
        internal const int W_ODPADY_SC_RODCIS1 = 145;
        internal const int W_ODPADY_SC_SALDO = 106;
        internal const int W_ODPADY_SPOLU = 131;
        internal const int W_ODPADY_STOLICKY = 112;
        internal const int W_ODPADY_SUPCIS = 194;
        internal const int W_ODPADY_TMST = 197;
        internal const int W_ODPADY_TXT1MNOZSTVO = 160;
        internal const int W_ODPADY_TXTEP_DAN = 168;
        /// <summary>
        /// 146 here and in W_ODPADYVINICNE_, while W_BIOODPADY_ has no TXTPOCET and uses 146 for
        /// POPLULOZ.
        /// </summary>
        internal const int W_ODPADY_TXTPOCET = 146;
        internal const int W_ODPADY_TXTPOCETA = 134;
        internal const int W_ODPADY_TXTPOCETB = 157;
        internal const int W_ODPADY_TXTPOCVYVOZOV = 104;
        internal const int W_ODPADY_TXTPOZNAMKA = 187;
        internal const int W_ODPADY_TXTRC = 173;
        internal const int W_ODPADY_TXTSADZBA = 161;
        internal const int W_ODPADY_TXTSADZBA1 = 162;
        internal const int W_ODPADY_TYP_ODPAD = 100;
        internal const int W_ODPADY_UHRP_DAN = 126;
        internal const int W_ODPADY_UHRPOK = 129;
        internal const int W_ODPADY_ULAVA = 120;
        internal const int W_ODPADY_ULICA = 139;
        internal const int W_ODPADY_ULICA1 = 177;
        /// <summary>
        /// 180 here, while W_BIOODPADY_ gives 180 to BTNOPUSTIT and W_ODPADYVINICNE_ gives it to
        /// BTNUPRAVIT, so the number 180 alone cannot say which family's control is meant.
        /// </summary>
        internal const int W_ODPADY_ZOZNAMVIEW = 180;
        internal const int W_ODPADY_ZVYSP_DAN = 127;
        internal const int W_ODPADY_ZVYSPOK = 130;
        /// <summary>
        /// The W_ODPADYVINICNE_ family has 102 constants that cover 100 to 201 once each. It has
        /// the same suffixes as W_ODPADY_ except that it lacks GROUPBOX4 and adds BTNAKTUALIZUJ,
        /// BTNAKTUALIZUJ1, DATETIMEPICKER1, FIXEDTEXT26 and FIXEDTEXT29. Those additions take 197
        /// to 201, just above TMST at 196.
        /// </summary>
        internal const int W_ODPADYVINICNE_BTNAKTUALIZUJ = 197;
        internal const int W_ODPADYVINICNE_BTNAKTUALIZUJ1 = 198;
        internal const int W_ODPADYVINICNE_BTNKOEF = 163;
        internal const int W_ODPADYVINICNE_BTNNULUJ = 171;
        internal const int W_ODPADYVINICNE_BTNOK = 182;
        internal const int W_ODPADYVINICNE_BTNOPUSTIT = 183;
        internal const int W_ODPADYVINICNE_BTNPRIDAT = 178;
        internal const int W_ODPADYVINICNE_BTNSTORNO = 123;
        internal const int W_ODPADYVINICNE_BTNUPRAVIT = 180;
        internal const int W_ODPADYVINICNE_BTNVYMAZAT = 181;
        internal const int W_ODPADYVINICNE_CBYTU = 192;
        internal const int W_ODPADYVINICNE_DATETIMEPICKER1 = 199;
        internal const int W_ODPADYVINICNE_DATNAR1 = 175;
        internal const int W_ODPADYVINICNE_DATSTORNO = 121;
        internal const int W_ODPADYVINICNE_DATVYST = 115;
        internal const int W_ODPADYVINICNE_DO1 = 117;
        internal const int W_ODPADYVINICNE_DRUH = 169;
        internal const int W_ODPADYVINICNE_DRUHNADOBY = 111;
        internal const int W_ODPADYVINICNE_EP_DAN = 166;
        internal const int W_ODPADYVINICNE_ESPOLU = 164;
        internal const int W_ODPADYVINICNE_EUHRP_DAN = 165;
        internal const int W_ODPADYVINICNE_FIXEDTEXT10 = 142;
        internal const int W_ODPADYVINICNE_FIXEDTEXT11 = 194;
        internal const int W_ODPADYVINICNE_FIXEDTEXT12 = 191;
        internal const int W_ODPADYVINICNE_FIXEDTEXT13 = 143;
        internal const int W_ODPADYVINICNE_FIXEDTEXT18 = 149;
        internal const int W_ODPADYVINICNE_FIXEDTEXT19 = 150;
        internal const int W_ODPADYVINICNE_FIXEDTEXT20 = 151;
        internal const int W_ODPADYVINICNE_FIXEDTEXT21 = 152;
        internal const int W_ODPADYVINICNE_FIXEDTEXT22 = 153;
        internal const int W_ODPADYVINICNE_FIXEDTEXT23 = 154;
        internal const int W_ODPADYVINICNE_FIXEDTEXT24 = 155;
        internal const int W_ODPADYVINICNE_FIXEDTEXT25 = 157;
        internal const int W_ODPADYVINICNE_FIXEDTEXT26 = 200;
        internal const int W_ODPADYVINICNE_FIXEDTEXT27 = 162;
        internal const int W_ODPADYVINICNE_FIXEDTEXT28 = 158;
        /// <summary>
        /// 201 is the highest value in this family and, together with W_BIOODPADY_FIXEDTEXTZAP1,
        /// the highest in the class.
        /// </summary>
        internal const int W_ODPADYVINICNE_FIXEDTEXT29 = 201;
        internal const int W_ODPADYVINICNE_FIXEDTEXTDATNAR = 187;
        internal const int W_ODPADYVINICNE_FIXEDTEXTDATNAR1 = 188;
        internal const int W_ODPADYVINICNE_FIXEDTEXTMENO = 185;
        internal const int W_ODPADYVINICNE_FIXEDTEXTPRIEZV = 184;
        internal const int W_ODPADYVINICNE_GROUPBOX1 = 140;
        internal const int W_ODPADYVINICNE_GROUPBOX3 = 144;
        internal const int W_ODPADYVINICNE_IDZOZNAM = 195;
        internal const int W_ODPADYVINICNE_KOREKCIA = 132;
        internal const int W_ODPADYVINICNE_KS = 168;
        internal const int W_ODPADYVINICNE_LOZKOKAP = 114;
        internal const int W_ODPADYVINICNE_MENO1 = 174;
        internal const int W_ODPADYVINICNE_MNOZSTVO = 113;
        internal const int W_ODPADYVINICNE_OBDOBIE = 148;
        internal const int W_ODPADYVINICNE_OD1 = 116;
        internal const int W_ODPADYVINICNE_P_DAN = 125;
        internal const int W_ODPADYVINICNE_POCET = 110;
        internal const int W_ODPADYVINICNE_POCETA = 141;
        internal const int W_ODPADYVINICNE_POCETB = 136;
        internal const int W_ODPADYVINICNE_POKUTY = 128;
        internal const int W_ODPADYVINICNE_POPLATOK = 122;
        internal const int W_ODPADYVINICNE_POPLNADOBA = 124;
        internal const int W_ODPADYVINICNE_POPLULOZ = 147;
        internal const int W_ODPADYVINICNE_POVPOPL = 119;
        internal const int W_ODPADYVINICNE_POZN = 118;
        internal const int W_ODPADYVINICNE_POZNAMKA = 177;
        internal const int W_ODPADYVINICNE_PRAV = 138;
        internal const int W_ODPADYVINICNE_PRIEZV1 = 173;
        internal const int W_ODPADYVINICNE_PRIEZVISKO = 137;
        internal const int W_ODPADYVINICNE_RC = 170;
        internal const int W_ODPADYVINICNE_RODCIS = 108;
        internal const int W_ODPADYVINICNE_RODCIS1 = 109;
        internal const int W_ODPADYVINICNE_SADZBA = 133;
        internal const int W_ODPADYVINICNE_SADZBA1 = 135;
        internal const int W_ODPADYVINICNE_SC_KS = 101;
        internal const int W_ODPADYVINICNE_SC_NAZOV = 103;
        internal const int W_ODPADYVINICNE_SC_OD1 = 105;
        internal const int W_ODPADYVINICNE_SC_OD2 = 189;
        internal const int W_ODPADYVINICNE_SC_OD3 = 190;
        internal const int W_ODPADYVINICNE_SC_POZN = 107;
        internal const int W_ODPADYVINICNE_SC_RODCIS = 102;
        internal const int W_ODPADYVINICNE_SC_RODCIS1 = 145;
        internal const int W_ODPADYVINICNE_SC_SALDO = 106;
        internal const int W_ODPADYVINICNE_SPOLU = 131;
        internal const int W_ODPADYVINICNE_STOLICKY = 112;
        internal const int W_ODPADYVINICNE_SUPCIS = 193;
        /// <summary>
        /// 196 here, 197 in W_ODPADY_ and 193 in W_BIOODPADY_, and TMST is the highest-numbered
        /// constant of W_ODPADY_ but not of the other two families.
        /// </summary>
        internal const int W_ODPADYVINICNE_TMST = 196;
        internal const int W_ODPADYVINICNE_TXT1MNOZSTVO = 159;
        internal const int W_ODPADYVINICNE_TXTEP_DAN = 167;
        internal const int W_ODPADYVINICNE_TXTPOCET = 146;
        internal const int W_ODPADYVINICNE_TXTPOCETA = 134;
        internal const int W_ODPADYVINICNE_TXTPOCETB = 156;
        internal const int W_ODPADYVINICNE_TXTPOCVYVOZOV = 104;
        internal const int W_ODPADYVINICNE_TXTPOZNAMKA = 186;
        internal const int W_ODPADYVINICNE_TXTRC = 172;
        internal const int W_ODPADYVINICNE_TXTSADZBA = 160;
        internal const int W_ODPADYVINICNE_TXTSADZBA1 = 161;
        internal const int W_ODPADYVINICNE_TYP_ODPAD = 100;
        internal const int W_ODPADYVINICNE_UHRP_DAN = 126;
        internal const int W_ODPADYVINICNE_UHRPOK = 129;
        internal const int W_ODPADYVINICNE_ULAVA = 120;
        internal const int W_ODPADYVINICNE_ULICA = 139;
        internal const int W_ODPADYVINICNE_ULICA1 = 176;
        internal const int W_ODPADYVINICNE_ZOZNAMVIEW = 179;
        internal const int W_ODPADYVINICNE_ZVYSP_DAN = 127;
        /// <summary>
        /// 130 also matches W_ODPADYWELDETEC_ZVYSPOK in InheritanceWasteFormControlIds. That class
        /// renumbers parts of the 100 to 145 block the three families share here, though: its ULAVA
        /// is 119, while all three families here use 120.
        /// </summary>
        internal const int W_ODPADYVINICNE_ZVYSPOK = 130;
    }
}
