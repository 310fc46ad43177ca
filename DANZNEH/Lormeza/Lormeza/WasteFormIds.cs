/*
 * Defines integer control IDs for five dialog layouts as compile-time constants in three static
 * classes that hold no state and no methods. WasteFormIds carries the W_ODPADY and W_ODPADYELBEREL
 * sets, DratadexWasteFormIds the W_ODPADYDRATADEX set, and WasteFormIdsAlt a second W_ODPADY_
 * numbering plus the W_ODPADYLEVARE set. Each set is one unbroken run from 100 upward with every
 * value used once, so its next free ID is one above its highest. Names recur across sets with
 * different numbers, and two classes both declare W_ODPADY_ names, so the class name decides which
 * set a reference reads.
 */
namespace Lormeza
{
    /// <summary>
    /// Control IDs for the base W_ODPADY dialog and its W_ODPADYELBEREL variant. An ID only has to
    /// be unique within one dialog, so the same number can name different controls in different
    /// sets. For example, 144 is BTNKOEF here but FIXEDTEXT22 in the ELBEREL set.
    /// </summary>
    internal static class WasteFormIds
    {
        #region DEFINES
        /// <summary>
        /// A name does not keep its number across sets. BTNKOEF is 144 here, 148 in the ELBEREL
        /// set, 164 in the W_ODPADY_ region of WasteFormIdsAlt and 165 in its LEVARE region, so
        /// each ID has to come from the class and prefix of the dialog being addressed.
        /// </summary>
        internal const int W_ODPADY_BTNKOEF = 144;
        /// <summary>
        /// BTNSTORNO is 120 here and 123 in the ELBEREL set. Three ELBEREL constants below it,
        /// SUPCIS (100), PERC30 (114) and PRIRAZKA (115), have no constant of the same suffix in
        /// this set, and 120 + 3 = 123.
        /// </summary>
        internal const int W_ODPADY_BTNSTORNO = 120;
        internal const int W_ODPADY_BTNVYTVORSPLATKU1 = 149;
        internal const int W_ODPADY_CFAKTURY = 146;
        internal const int W_ODPADY_DATSTORNO = 118;
        internal const int W_ODPADY_DATVYST = 113;
        internal const int W_ODPADY_DO1 = 115;
        internal const int W_ODPADY_EP_DAN = 156;
        internal const int W_ODPADY_ESPOLU = 154;
        internal const int W_ODPADY_EUHRP_DAN = 155;
        internal const int W_ODPADY_FIXEDTEXT10 = 132;
        internal const int W_ODPADY_FIXEDTEXT13 = 133;
        internal const int W_ODPADY_FIXEDTEXT18 = 137;
        internal const int W_ODPADY_FIXEDTEXT19 = 138;
        internal const int W_ODPADY_FIXEDTEXT20 = 139;
        internal const int W_ODPADY_FIXEDTEXT22 = 140;
        internal const int W_ODPADY_FIXEDTEXT23 = 141;
        internal const int W_ODPADY_FIXEDTEXT24 = 142;
        internal const int W_ODPADY_FIXEDTEXT27 = 143;
        /// <summary>
        /// FIXEDTEXT28 is 158 here and in the ELBEREL set, the only suffix with the same number in
        /// both. Every other shared suffix is shifted by 1, 3 or 4, except GROUPBOX4 and GROUPBOX5,
        /// which move to the top.
        /// </summary>
        internal const int W_ODPADY_FIXEDTEXT28 = 158;
        internal const int W_ODPADY_FIXEDTEXT29 = 145;
        internal const int W_ODPADY_FIXEDTEXT30 = 150;
        /// <summary>
        /// Within a set each value is used once, which matters for code that dispatches on a
        /// control ID. A switch whose case labels come from two constants with the same value does
        /// not compile, and in an if chain the first test would catch both controls.
        /// </summary>
        internal const int W_ODPADY_GROUPBOX1 = 131;
        internal const int W_ODPADY_GROUPBOX3 = 134;
        internal const int W_ODPADY_GROUPBOX4 = 151;
        /// <summary>
        /// The ELBEREL set declares no GROUPBOX6 or TXTEUR constant. Its GROUPBOX4 and GROUPBOX5
        /// are 163 and 162, the reverse of their order here (151 and 152).
        /// </summary>
        internal const int W_ODPADY_GROUPBOX5 = 152;
        internal const int W_ODPADY_GROUPBOX6 = 153;
        internal const int W_ODPADY_KOREKCIA = 125;
        internal const int W_ODPADY_KS = 128;
        internal const int W_ODPADY_MNOZSTVO = 110;
        internal const int W_ODPADY_OBDOBIE = 136;
        internal const int W_ODPADY_OD1 = 114;
        internal const int W_ODPADY_P_DAN = 121;
        internal const int W_ODPADY_POC_NADOB = 112;
        internal const int W_ODPADY_POCET = 108;
        internal const int W_ODPADY_POCETNADOB = 109;
        internal const int W_ODPADY_POPLATOK = 119;
        internal const int W_ODPADY_POZN = 116;
        internal const int W_ODPADY_PRAV = 129;
        internal const int W_ODPADY_PRIEZVISKO = 127;
        internal const int W_ODPADY_RODCIS = 106;
        internal const int W_ODPADY_RODCIS1 = 107;
        internal const int W_ODPADY_SADZBA = 126;
        internal const int W_ODPADY_SC_IC_DPH1 = 147;
        internal const int W_ODPADY_SC_NAZOV = 102;
        internal const int W_ODPADY_SC_OD1 = 103;
        internal const int W_ODPADY_SC_POZN = 105;
        internal const int W_ODPADY_SC_RODCIS = 101;
        internal const int W_ODPADY_SC_RODCIS1 = 135;
        internal const int W_ODPADY_SC_SALDO = 104;
        internal const int W_ODPADY_SPOLU = 124;
        internal const int W_ODPADY_STOLICKY = 111;
        internal const int W_ODPADY_TXTEUR = 157;
        /// <summary>
        /// TYP_ODPAD is 100 in this set, in the DRATADEX set and in both WasteFormIdsAlt regions.
        /// Only the ELBEREL set gives it 101, because SUPCIS takes 100 there.
        /// </summary>
        internal const int W_ODPADY_TYP_ODPAD = 100;
        internal const int W_ODPADY_UHRP_DAN = 122;
        internal const int W_ODPADY_ULAVA = 117;
        internal const int W_ODPADY_ULICA = 130;
        internal const int W_ODPADY_ZAPISFAKTURY = 148;
        /// <summary>
        /// Declaration order is not numeric order. This set's 59 constants cover 100 to 158 with
        /// each value once, TXTEUR (157) and FIXEDTEXT28 (158) are the top two, and the next free
        /// ID for this dialog is 159.
        /// </summary>
        internal const int W_ODPADY_ZVYSP_DAN = 123;

        /// <summary>
        /// The ELBEREL variant fills 100 to 163 with no gaps or repeats, so the next free ID is
        /// 164. Its numbers are shifted from the base set because extra controls such as SUPCIS,
        /// PERC30 and PRIRAZKA sit early in the sequence.
        /// </summary>
        internal const int W_ODPADYELBEREL_BTNKOEF = 148;
        internal const int W_ODPADYELBEREL_BTNSTORNO = 123;
        internal const int W_ODPADYELBEREL_BTNVYTVORSPLATKU1 = 153;
        internal const int W_ODPADYELBEREL_CFAKTURY = 150;
        internal const int W_ODPADYELBEREL_DATSTORNO = 121;
        internal const int W_ODPADYELBEREL_DATVYST = 116;
        internal const int W_ODPADYELBEREL_DO1 = 118;
        internal const int W_ODPADYELBEREL_EP_DAN = 157;
        /// <summary>
        /// ESPOLU, EUHRP_DAN and EP_DAN are shifted by only one from the base set (154 to 155, 155
        /// to 156, 156 to 157). In the base set GROUPBOX4 to GROUPBOX6 fill 151 to 153 ahead of
        /// them, while here FIXEDTEXT30 at 154 is followed directly by ESPOLU.
        /// </summary>
        internal const int W_ODPADYELBEREL_ESPOLU = 155;
        internal const int W_ODPADYELBEREL_EUHRP_DAN = 156;
        internal const int W_ODPADYELBEREL_FIXEDTEXT10 = 136;
        internal const int W_ODPADYELBEREL_FIXEDTEXT13 = 137;
        internal const int W_ODPADYELBEREL_FIXEDTEXT18 = 141;
        internal const int W_ODPADYELBEREL_FIXEDTEXT19 = 142;
        internal const int W_ODPADYELBEREL_FIXEDTEXT20 = 143;
        internal const int W_ODPADYELBEREL_FIXEDTEXT22 = 144;
        internal const int W_ODPADYELBEREL_FIXEDTEXT23 = 145;
        internal const int W_ODPADYELBEREL_FIXEDTEXT24 = 146;
        internal const int W_ODPADYELBEREL_FIXEDTEXT27 = 147;
        internal const int W_ODPADYELBEREL_FIXEDTEXT28 = 158;
        internal const int W_ODPADYELBEREL_FIXEDTEXT29 = 149;
        internal const int W_ODPADYELBEREL_FIXEDTEXT30 = 154;
        /// <summary>
        /// FIXEDTEXT32 and FIXEDTEXT44 take 160 and 161, and together with TXTPERC at 159 they fill
        /// values above the base set's top of 158. No base constant uses those three numbers.
        /// </summary>
        internal const int W_ODPADYELBEREL_FIXEDTEXT32 = 160;
        internal const int W_ODPADYELBEREL_FIXEDTEXT44 = 161;
        internal const int W_ODPADYELBEREL_GROUPBOX1 = 135;
        internal const int W_ODPADYELBEREL_GROUPBOX3 = 138;
        internal const int W_ODPADYELBEREL_GROUPBOX4 = 163;
        internal const int W_ODPADYELBEREL_GROUPBOX5 = 162;
        internal const int W_ODPADYELBEREL_KOREKCIA = 128;
        internal const int W_ODPADYELBEREL_KS = 132;
        internal const int W_ODPADYELBEREL_MNOZSTVO = 111;
        internal const int W_ODPADYELBEREL_OBDOBIE = 140;
        internal const int W_ODPADYELBEREL_OD1 = 117;
        internal const int W_ODPADYELBEREL_P_DAN = 124;
        /// <summary>
        /// PERC at 130 raises the offset from three to four for the names after it. PRIEZVISKO goes
        /// from 127 in the base set to 131 here and BTNKOEF from 144 to 148, and the four-step
        /// offset runs up to FIXEDTEXT30 (150 to 154). Before PERC30 the offset is one, as
        /// POC_NADOB going from 112 to 113 shows.
        /// </summary>
        internal const int W_ODPADYELBEREL_PERC = 130;
        internal const int W_ODPADYELBEREL_PERC30 = 114;
        internal const int W_ODPADYELBEREL_POC_NADOB = 113;
        internal const int W_ODPADYELBEREL_POCET = 109;
        internal const int W_ODPADYELBEREL_POCETNADOB = 110;
        internal const int W_ODPADYELBEREL_POPLATOK = 122;
        internal const int W_ODPADYELBEREL_POZN = 119;
        internal const int W_ODPADYELBEREL_PRAV = 133;
        internal const int W_ODPADYELBEREL_PRIEZVISKO = 131;
        internal const int W_ODPADYELBEREL_PRIRAZKA = 115;
        internal const int W_ODPADYELBEREL_RODCIS = 107;
        internal const int W_ODPADYELBEREL_RODCIS1 = 108;
        internal const int W_ODPADYELBEREL_SADZBA = 129;
        internal const int W_ODPADYELBEREL_SC_IC_DPH1 = 151;
        internal const int W_ODPADYELBEREL_SC_NAZOV = 103;
        internal const int W_ODPADYELBEREL_SC_OD1 = 104;
        internal const int W_ODPADYELBEREL_SC_POZN = 106;
        internal const int W_ODPADYELBEREL_SC_RODCIS = 102;
        internal const int W_ODPADYELBEREL_SC_RODCIS1 = 139;
        internal const int W_ODPADYELBEREL_SC_SALDO = 105;
        internal const int W_ODPADYELBEREL_SPOLU = 127;
        internal const int W_ODPADYELBEREL_STOLICKY = 112;
        /// <summary>
        /// SUPCIS is 100 here but 194 in both WasteFormIdsAlt regions, near the top of those runs.
        /// </summary>
        internal const int W_ODPADYELBEREL_SUPCIS = 100;
        internal const int W_ODPADYELBEREL_TXTPERC = 159;
        internal const int W_ODPADYELBEREL_TYP_ODPAD = 101;
        internal const int W_ODPADYELBEREL_UHRP_DAN = 125;
        internal const int W_ODPADYELBEREL_ULAVA = 120;
        internal const int W_ODPADYELBEREL_ULICA = 134;
        internal const int W_ODPADYELBEREL_ZAPISFAKTURY = 152;
        internal const int W_ODPADYELBEREL_ZVYSP_DAN = 126;
        #endregion
    }

    /// <summary>
    /// Control IDs for the W_ODPADYDRATADEX dialog. Some entries have readable names and the rest
    /// keep the W_ODPADYDRATADEX_ prefix; only the number matters to the dialog. Together they fill
    /// 100 to 190 with no gaps or repeats, so the next free ID is 191.
    /// </summary>
    internal static class DratadexWasteFormIds
    {
        #region DEFINES
        /// <summary>
        /// A readable name does not change the number the dialog uses. BtnUpdate is 189 and
        /// W_ODPADYDRATADEX_BTNUPRAVIT is 175, two separate IDs, so swapping one name for the other
        /// in calling code points it at a different control.
        /// </summary>
        internal const int BtnUpdate = 189;
        internal const int BtnCoefficient = 146;
        internal const int BtnZero = 168;
        internal const int BtnOk = 177;
        internal const int W_ODPADYDRATADEX_BTNOPUSTIT = 178;
        /// <summary>
        /// W_ODPADYDRATADEX_BTNPRIDAT, W_ODPADYDRATADEX_BTNUPRAVIT, BtnDelete, BtnOk and
        /// W_ODPADYDRATADEX_BTNOPUSTIT take the unbroken run 174 to 178. The WasteFormIdsAlt
        /// constants with suffixes BTNPRIDAT, BTNUPRAVIT, BTNOK and BTNOPUSTIT use 179, 181, 183
        /// and 184 instead, so none of these values can be borrowed from that class.
        /// </summary>
        internal const int W_ODPADYDRATADEX_BTNPRIDAT = 174;
        internal const int W_ODPADYDRATADEX_BTNSTORNO = 122;
        internal const int W_ODPADYDRATADEX_BTNUPRAVIT = 175;
        internal const int BtnDelete = 176;
        internal const int BtnCreatePayment1 = 154;
        internal const int W_ODPADYDRATADEX_CFAKTURY = 148;
        internal const int W_ODPADYDRATADEX_CMBPRIPOJENIE = 163;
        internal const int W_ODPADYDRATADEX_DATNAR1 = 171;
        internal const int W_ODPADYDRATADEX_DATSTORNO = 120;
        internal const int W_ODPADYDRATADEX_DATVYST = 116;
        /// <summary>
        /// To and From (118 and 117) are the period end and start fields. Their bare names carry no
        /// dialog prefix, so they are only unambiguous when written as DratadexWasteFormIds.To and
        /// DratadexWasteFormIds.From.
        /// </summary>
        internal const int To = 118;
        internal const int W_ODPADYDRATADEX_FIXEDTEXT10 = 134;
        internal const int W_ODPADYDRATADEX_FIXEDTEXT13 = 135;
        internal const int W_ODPADYDRATADEX_FIXEDTEXT18 = 139;
        internal const int W_ODPADYDRATADEX_FIXEDTEXT19 = 140;
        internal const int W_ODPADYDRATADEX_FIXEDTEXT20 = 141;
        internal const int W_ODPADYDRATADEX_FIXEDTEXT22 = 142;
        internal const int W_ODPADYDRATADEX_FIXEDTEXT23 = 143;
        internal const int W_ODPADYDRATADEX_FIXEDTEXT24 = 144;
        internal const int W_ODPADYDRATADEX_FIXEDTEXT27 = 145;
        /// <summary>
        /// FIXEDTEXT28 is 159 in this set, against 158 in both sets of WasteFormIds.
        /// </summary>
        internal const int W_ODPADYDRATADEX_FIXEDTEXT28 = 159;
        internal const int W_ODPADYDRATADEX_FIXEDTEXT29 = 147;
        internal const int W_ODPADYDRATADEX_FIXEDTEXT45 = 164;
        internal const int W_ODPADYDRATADEX_FIXEDTEXTDATNAR = 181;
        internal const int W_ODPADYDRATADEX_FIXEDTEXTDATNAR1 = 182;
        internal const int W_ODPADYDRATADEX_FIXEDTEXTMENO = 180;
        internal const int W_ODPADYDRATADEX_FIXEDTEXTPRIEZV = 179;
        internal const int W_ODPADYDRATADEX_GROUPBOX1 = 133;
        internal const int W_ODPADYDRATADEX_GROUPBOX3 = 136;
        internal const int W_ODPADYDRATADEX_GROUPBOX4 = 156;
        internal const int W_ODPADYDRATADEX_GROUPBOX5 = 157;
        internal const int W_ODPADYDRATADEX_GROUPBOX7 = 160;
        /// <summary>
        /// IdList, Timestamp, NoteTextBox and PersonalIdText (183 to 186) sit together at the end
        /// of the sequence. This matches the list-management block that the DRATADEX and Alt sets
        /// share (IDZOZNAM, TMST).
        /// </summary>
        internal const int IdList = 183;
        internal const int Correction = 127;
        internal const int ConstantSymbol = 130;
        internal const int W_ODPADYDRATADEX_MENO1 = 170;
        internal const int Quantity = 108;
        internal const int W_ODPADYDRATADEX_OBDOBIE = 138;
        internal const int From = 117;
        internal const int W_ODPADYDRATADEX_ODBERATEL = 115;
        internal const int W_ODPADYDRATADEX_ODBMIESTO = 153;
        /// <summary>
        /// PTax, UhrpTax and SurchargeTax hold the consecutive values 123, 124 and 125 although
        /// they are declared far apart. The last constant declared, SurchargeTax at 125, is not the
        /// highest ID, so a new control's number has to come from the values and not from the line
        /// order.
        /// </summary>
        internal const int PTax = 123;
        internal const int W_ODPADYDRATADEX_PLOMBA = 151;
        internal const int W_ODPADYDRATADEX_POC_NADOB = 110;
        internal const int W_ODPADYDRATADEX_POCET = 107;
        internal const int W_ODPADYDRATADEX_POCET25 = 112;
        internal const int W_ODPADYDRATADEX_POCETNAD = 113;
        internal const int W_ODPADYDRATADEX_POCETNADOB = 111;
        internal const int W_ODPADYDRATADEX_POPLATOK = 121;
        /// <summary>
        /// The numeric suffixes do not follow value order. POPLATOK2 is 114, POPLATOK is 121 and
        /// POPLATOK1 is 158.
        /// </summary>
        internal const int W_ODPADYDRATADEX_POPLATOK1 = 158;
        internal const int W_ODPADYDRATADEX_POPLATOK2 = 114;
        /// <summary>
        /// Note (150), NoteText (173) and NoteTextBox (185) are three separate IDs, as are
        /// SubjectNote1 and SubjectNote2 (187 and 188). The similar names do not mark a single
        /// control.
        /// </summary>
        internal const int Note = 150;
        internal const int NoteText = 173;
        internal const int W_ODPADYDRATADEX_PRAV = 131;
        internal const int Surname1 = 169;
        internal const int W_ODPADYDRATADEX_PRIEZVISKO = 129;
        /// <summary>
        /// PersonalId (167), PersonalIdText (186), W_ODPADYDRATADEX_RODCIS (105) and
        /// W_ODPADYDRATADEX_RODCIS1 (106) are four distinct values.
        /// </summary>
        internal const int PersonalId = 167;
        internal const int W_ODPADYDRATADEX_RODCIS = 105;
        internal const int W_ODPADYDRATADEX_RODCIS1 = 106;
        internal const int Rate = 128;
        internal const int VatId = 149;
        internal const int SubjectSymbol = 166;
        /// <summary>
        /// SubjectName and SubjectFrom are 102 and 103, the numbers WasteFormIds gives
        /// W_ODPADY_SC_NAZOV and W_ODPADY_SC_OD1. At 100, 101 and 104 both sets use the same
        /// suffixes (TYP_ODPAD, SC_RODCIS, SC_SALDO). At 105 this set has W_ODPADYDRATADEX_RODCIS
        /// where the base set has W_ODPADY_SC_POZN.
        /// </summary>
        internal const int SubjectName = 102;
        internal const int SubjectFrom = 103;
        internal const int SubjectNote1 = 187;
        internal const int SubjectNote2 = 188;
        internal const int W_ODPADYDRATADEX_SC_RODCIS = 101;
        internal const int W_ODPADYDRATADEX_SC_RODCIS1 = 137;
        internal const int W_ODPADYDRATADEX_SC_SALDO = 104;
        internal const int W_ODPADYDRATADEX_SPOLU = 126;
        internal const int W_ODPADYDRATADEX_STOLICKY = 109;
        internal const int Timestamp = 184;
        internal const int W_ODPADYDRATADEX_TXTPOCET25 = 161;
        internal const int W_ODPADYDRATADEX_TXTPOCETNAD = 162;
        internal const int W_ODPADYDRATADEX_TXTPOCETNAD1 = 190;
        internal const int W_ODPADYDRATADEX_TXTPOCETOSOB = 155;
        internal const int NoteTextBox = 185;
        internal const int PersonalIdText = 186;
        internal const int W_ODPADYDRATADEX_TYP_ODPAD = 100;
        internal const int UhrpTax = 124;
        internal const int W_ODPADYDRATADEX_ULAVA = 119;
        internal const int W_ODPADYDRATADEX_ULICA = 132;
        internal const int W_ODPADYDRATADEX_ULICA1 = 172;
        internal const int W_ODPADYDRATADEX_ZAPISFAKTURY = 152;
        internal const int ListView = 165;
        internal const int SurchargeTax = 125;
        #endregion
    }

    /// <summary>
    /// Holds two ID sets in two regions. The first reuses the W_ODPADY_ names of WasteFormIds with
    /// different numbers, for example BTNSTORNO 123 against 120 and GROUPBOX1 140 against 131. The
    /// same identifier therefore yields a different number depending on which class qualifies it,
    /// and importing both classes with using static would make unqualified uses of these names
    /// ambiguous.
    /// </summary>
    internal static class WasteFormIdsAlt
    {
        #region diALOGS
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
        internal const int W_ODPADY_GROUPBOX4 = 152;
        /// <summary>
        /// IDZOZNAM and ZOZNAMVIEW (196 and 180) keep the same values in the BELTABEX region as
        /// well. Code that reads these two IDs can serve either dialog.
        /// </summary>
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
        /// <summary>
        /// TMST at 197 is the top of this region. Its 98 constants cover 100 to 197 with each value
        /// once, so the next free ID here is 198, the value the LEVARE region gives to FIXEDTEXT26.
        /// </summary>
        internal const int W_ODPADY_TMST = 197;
        internal const int W_ODPADY_TXT1MNOZSTVO = 160;
        internal const int W_ODPADY_TXTEP_DAN = 168;
        internal const int W_ODPADY_TXTPOCET = 146;
        internal const int W_ODPADY_TXTPOCETA = 134;
        internal const int W_ODPADY_TXTPOCETB = 157;
        internal const int W_ODPADY_TXTPOCVYVOZOV = 104;
        internal const int W_ODPADY_TXTPOZNAMKA = 187;
        internal const int W_ODPADY_TXTRC = 173;
        internal const int W_ODPADY_TXTSADZBA = 161;
        internal const int W_ODPADY_TXTSADZBA1 = 162;
        /// <summary>
        /// From TYP_ODPAD at 100 to DO1 at 117, this region and the LEVARE region carry identical
        /// suffix-to-number pairs, so each of those numbers serves either set. The two diverge from
        /// 118 on.
        /// </summary>
        internal const int W_ODPADY_TYP_ODPAD = 100;
        internal const int W_ODPADY_UHRP_DAN = 126;
        internal const int W_ODPADY_UHRPOK = 129;
        internal const int W_ODPADY_ULAVA = 120;
        internal const int W_ODPADY_ULICA = 139;
        internal const int W_ODPADY_ULICA1 = 177;
        /// <summary>
        /// ZOZNAMVIEW sits in a second identical block. From BTNPRIDAT at 179 to TMST at 197, every
        /// value carries the same suffix in both regions of this class. Just below, they differ:
        /// 178 is POZNAMKA here and POCETVYVOZOV in LEVARE, where POZNAMKA is 175.
        /// </summary>
        internal const int W_ODPADY_ZOZNAMVIEW = 180;
        internal const int W_ODPADY_ZVYSP_DAN = 127;
        internal const int W_ODPADY_ZVYSPOK = 130;
        #endregion

        #region DIALOGS
        /// <summary>
        /// ALIKVOD and ALIKVDO take 118 and 119, right after DO1 at 117, and this is where the
        /// region first departs from the W_ODPADY_ region. POZN is 118 there and 120 here, and
        /// POVPOPL is 119 there and 121 here.
        /// </summary>
        internal const int W_ODPADYLEVARE_ALIKVDO = 119;
        internal const int W_ODPADYLEVARE_ALIKVOD = 118;
        internal const int W_ODPADYLEVARE_BTNKOEF = 165;
        internal const int W_ODPADYLEVARE_BTNNULUJ = 169;
        internal const int W_ODPADYLEVARE_BTNOK = 183;
        internal const int W_ODPADYLEVARE_BTNOPUSTIT = 184;
        internal const int W_ODPADYLEVARE_BTNPRIDAT = 179;
        internal const int W_ODPADYLEVARE_BTNSTORNO = 126;
        internal const int W_ODPADYLEVARE_BTNUPRAVIT = 181;
        internal const int W_ODPADYLEVARE_BTNVYMAZAT = 182;
        /// <summary>
        /// BTNVYTVORSPLATKU1 is 199 here, 149 in the base set and 153 in the ELBEREL set. The
        /// W_ODPADY_ region of this class declares no constant of that name.
        /// </summary>
        internal const int W_ODPADYLEVARE_BTNVYTVORSPLATKU1 = 199;
        internal const int W_ODPADYLEVARE_CBYTU = 193;
        internal const int W_ODPADYLEVARE_DATNAR1 = 173;
        internal const int W_ODPADYLEVARE_DATSTORNO = 124;
        internal const int W_ODPADYLEVARE_DATVYST = 115;
        internal const int W_ODPADYLEVARE_DO1 = 117;
        internal const int W_ODPADYLEVARE_DRUH = 167;
        internal const int W_ODPADYLEVARE_DRUHNADOBY = 111;
        internal const int W_ODPADYLEVARE_FIXEDTEXT10 = 144;
        internal const int W_ODPADYLEVARE_FIXEDTEXT11 = 195;
        internal const int W_ODPADYLEVARE_FIXEDTEXT12 = 192;
        internal const int W_ODPADYLEVARE_FIXEDTEXT13 = 145;
        internal const int W_ODPADYLEVARE_FIXEDTEXT14 = 209;
        internal const int W_ODPADYLEVARE_FIXEDTEXT18 = 150;
        internal const int W_ODPADYLEVARE_FIXEDTEXT19 = 151;
        internal const int W_ODPADYLEVARE_FIXEDTEXT20 = 152;
        internal const int W_ODPADYLEVARE_FIXEDTEXT21 = 154;
        internal const int W_ODPADYLEVARE_FIXEDTEXT23 = 156;
        internal const int W_ODPADYLEVARE_FIXEDTEXT24 = 157;
        internal const int W_ODPADYLEVARE_FIXEDTEXT25 = 159;
        internal const int W_ODPADYLEVARE_FIXEDTEXT26 = 198;
        internal const int W_ODPADYLEVARE_FIXEDTEXT27 = 164;
        internal const int W_ODPADYLEVARE_FIXEDTEXT28 = 160;
        internal const int W_ODPADYLEVARE_FIXEDTEXT29 = 200;
        internal const int W_ODPADYLEVARE_FIXEDTEXT30 = 201;
        internal const int W_ODPADYLEVARE_FIXEDTEXT31 = 204;
        internal const int W_ODPADYLEVARE_FIXEDTEXTDATNAR = 188;
        internal const int W_ODPADYLEVARE_FIXEDTEXTDATNAR1 = 189;
        internal const int W_ODPADYLEVARE_FIXEDTEXTMENO = 186;
        internal const int W_ODPADYLEVARE_FIXEDTEXTPRIEZV = 185;
        internal const int W_ODPADYLEVARE_GROUPBOX1 = 142;
        internal const int W_ODPADYLEVARE_GROUPBOX3 = 146;
        internal const int W_ODPADYLEVARE_GROUPBOX4 = 153;
        internal const int W_ODPADYLEVARE_GROUPBOX5 = 202;
        internal const int W_ODPADYLEVARE_IDKONTAJNERA = 176;
        internal const int W_ODPADYLEVARE_IDZOZNAM = 196;
        internal const int W_ODPADYLEVARE_KG = 177;
        internal const int W_ODPADYLEVARE_KOREKCIA = 134;
        internal const int W_ODPADYLEVARE_KS = 166;
        internal const int W_ODPADYLEVARE_LOZKOKAP = 114;
        internal const int W_ODPADYLEVARE_MENO1 = 172;
        internal const int W_ODPADYLEVARE_MNOZSTVO = 113;
        /// <summary>
        /// OBDOBIE is 203 here but 148 in the W_ODPADY_ region. It is one of thirteen constants
        /// filling 198 to 210 above TMST, and the only one of them whose suffix also exists in that
        /// region.
        /// </summary>
        internal const int W_ODPADYLEVARE_OBDOBIE = 203;
        internal const int W_ODPADYLEVARE_OD1 = 116;
        internal const int W_ODPADYLEVARE_P_DAN = 128;
        internal const int W_ODPADYLEVARE_POCET = 110;
        internal const int W_ODPADYLEVARE_POCETA = 143;
        internal const int W_ODPADYLEVARE_POCETB = 138;
        /// <summary>
        /// POCETVYVOZOV (178), TXTPOCETVYVOZOV (207) and TXTPOCVYVOZOV (104) are three separate
        /// IDs. The last two differ only by the letters ET, so a slip between them still compiles
        /// and targets the other control.
        /// </summary>
        internal const int W_ODPADYLEVARE_POCETVYVOZOV = 178;
        internal const int W_ODPADYLEVARE_POKUTY = 131;
        internal const int W_ODPADYLEVARE_POPLATOK = 125;
        internal const int W_ODPADYLEVARE_POPLNADOBA = 127;
        internal const int W_ODPADYLEVARE_POPLULOZ = 149;
        internal const int W_ODPADYLEVARE_POVPOPL = 121;
        internal const int W_ODPADYLEVARE_POZN = 120;
        internal const int W_ODPADYLEVARE_POZNAMKA = 175;
        internal const int W_ODPADYLEVARE_PRAV = 140;
        /// <summary>
        /// PRIEZV (208), PRIEZV1 (171) and PRIEZVISKO (139) are distinct IDs with unrelated
        /// numbers. The suffix 1 does not place PRIEZV1 next to PRIEZV.
        /// </summary>
        internal const int W_ODPADYLEVARE_PRIEZV = 208;
        internal const int W_ODPADYLEVARE_PRIEZV1 = 171;
        internal const int W_ODPADYLEVARE_PRIEZVISKO = 139;
        internal const int W_ODPADYLEVARE_RC = 168;
        internal const int W_ODPADYLEVARE_RODCIS = 108;
        internal const int W_ODPADYLEVARE_RODCIS1 = 109;
        internal const int W_ODPADYLEVARE_SADZBA = 135;
        internal const int W_ODPADYLEVARE_SADZBA1 = 137;
        internal const int W_ODPADYLEVARE_SC_KS = 101;
        internal const int W_ODPADYLEVARE_SC_NAZOV = 103;
        internal const int W_ODPADYLEVARE_SC_OD1 = 105;
        internal const int W_ODPADYLEVARE_SC_OD2 = 190;
        internal const int W_ODPADYLEVARE_SC_OD3 = 191;
        internal const int W_ODPADYLEVARE_SC_POZN = 107;
        internal const int W_ODPADYLEVARE_SC_RODCIS = 102;
        internal const int W_ODPADYLEVARE_SC_RODCIS1 = 147;
        internal const int W_ODPADYLEVARE_SC_SALDO = 106;
        internal const int W_ODPADYLEVARE_SPOLU = 133;
        internal const int W_ODPADYLEVARE_STOLICKY = 112;
        internal const int W_ODPADYLEVARE_SUPCIS = 194;
        internal const int W_ODPADYLEVARE_TMST = 197;
        internal const int W_ODPADYLEVARE_TXT1MNOZSTVO = 161;
        internal const int W_ODPADYLEVARE_TXTIDKONTAJNERA = 205;
        internal const int W_ODPADYLEVARE_TXTKG = 206;
        internal const int W_ODPADYLEVARE_TXTPOCET = 148;
        internal const int W_ODPADYLEVARE_TXTPOCETA = 136;
        internal const int W_ODPADYLEVARE_TXTPOCETB = 158;
        internal const int W_ODPADYLEVARE_TXTPOCETVYVOZOV = 207;
        internal const int W_ODPADYLEVARE_TXTPOCVYVOZOV = 104;
        internal const int W_ODPADYLEVARE_TXTPOZNAMKA = 187;
        internal const int W_ODPADYLEVARE_TXTRC = 170;
        internal const int W_ODPADYLEVARE_TXTSADZBA = 162;
        internal const int W_ODPADYLEVARE_TXTSADZBA1 = 163;
        internal const int W_ODPADYLEVARE_TXTULAVA = 155;
        /// <summary>
        /// TXTULAVA1 at 210 is the top of this region, whose 111 constants cover 100 to 210 with
        /// each value once, so the next free ID here is 211. TXTULAVA is 155, far from it.
        /// </summary>
        internal const int W_ODPADYLEVARE_TXTULAVA1 = 210;
        internal const int W_ODPADYLEVARE_TYP_ODPAD = 100;
        internal const int W_ODPADYLEVARE_UHRP_DAN = 129;
        internal const int W_ODPADYLEVARE_UHRPOK = 132;
        internal const int W_ODPADYLEVARE_ULAVA = 123;
        internal const int W_ODPADYLEVARE_ULICA = 141;
        internal const int W_ODPADYLEVARE_ULICA1 = 174;
        internal const int W_ODPADYLEVARE_ZOZNAMVIEW = 180;
        internal const int W_ODPADYLEVARE_ZVYSP_DAN = 130;
        /// <summary>
        /// ZVYSPOK is 122 here and 130 in the W_ODPADY_ region, while ZVYSP_DAN goes from 127 to
        /// 130 and POZN from 118 to 120. Between 118 and 178 the two regions order their controls
        /// differently, so no single offset converts an ID from one region to the other, and each
        /// has to be looked up by name.
        /// </summary>
        internal const int W_ODPADYLEVARE_ZVYSPOK = 122;
        #endregion
    }
}
