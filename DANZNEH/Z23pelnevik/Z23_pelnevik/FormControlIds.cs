#pragma warning disable 1591

namespace Z23_pelnevik {
    /// <summary>
    /// Control identifiers for two screens. DRATADEX ids come first, then WELDATOR ids. Both
    /// screens use the same numbers 100 to 154 for the same names. Above 154 the numbers differ
    /// between the screens, so never reuse a constant from one screen on the other. These are const
    /// fields, so callers compile the values in. Changing a number means rebuilding every assembly
    /// that reads it.
    /// </summary>
    internal static class FormControlIds {
        /// <summary>
        /// Several DRATADEX values above 154 have no WELDATOR counterpart of the same name and
        /// number. Check both blocks before adding or renumbering an id in the 155 to 190 range.
        /// </summary>
        internal const int W_STOCNEDRATADEX_BTNVYTVORSPLATKU = 190;
        internal const int W_STOCNEDRATADEX_BTNVYTVORSPLATKUWELDATOR = 156;
        internal const int W_STOCNEDRATADEX_DATMONTAZE = 109;
        /// <summary>
        /// The reading rows come in blocks of four consecutive ids: DATODCIT, KONSTAV, POCET and
        /// STOCNE. The unsuffixed row uses 134 to 137. Suffix 1 uses 130 to 133, suffix 2 uses 126
        /// to 129 and suffix 3 uses 122 to 125. Each higher suffix is therefore four lower. For
        /// example, DATODCIT2 = 136 - 8 = 128.
        /// </summary>
        internal const int W_STOCNEDRATADEX_DATODCIT = 136;
        internal const int W_STOCNEDRATADEX_DATODCIT1 = 132;
        internal const int W_STOCNEDRATADEX_DATODCIT2 = 128;
        internal const int W_STOCNEDRATADEX_DATODCIT3 = 124;
        internal const int W_STOCNEDRATADEX_DATPRIPOJKY = 111;
        internal const int W_STOCNEDRATADEX_DATVYST = 180;
        internal const int W_STOCNEDRATADEX_DICO = 103;
        internal const int W_STOCNEDRATADEX_DOKLAD = 113;
        /// <summary>
        /// EP_DAN, ESPOLU, EUHRP_DAN and TXTEUR occupy 157 to 160 on this screen only. These four
        /// ids account for the shift of four seen in the later WELDATOR values.
        /// </summary>
        internal const int W_STOCNEDRATADEX_EP_DAN = 160;
        internal const int W_STOCNEDRATADEX_ESPOLU = 158;
        internal const int W_STOCNEDRATADEX_EUHRP_DAN = 159;
        internal const int W_STOCNEDRATADEX_FIXEDTEXT10 = 155;
        internal const int W_STOCNEDRATADEX_FIXEDTEXT27 = 152;
        /// <summary>
        /// From FIXEDTEXT30 upward, each DRATADEX id is exactly four above its WELDATOR twin. For
        /// example, FIXEDTEXT30 is 161 here and 157 there, and GROUPBOX5 is 189 here and 185 there.
        /// Inserting a control below these ids would break this fixed offset.
        /// </summary>
        internal const int W_STOCNEDRATADEX_FIXEDTEXT30 = 161;
        internal const int W_STOCNEDRATADEX_FIXEDTEXT33 = 162;
        internal const int W_STOCNEDRATADEX_FIXEDTEXT34 = 166;
        internal const int W_STOCNEDRATADEX_FIXEDTEXT35 = 163;
        internal const int W_STOCNEDRATADEX_FIXEDTEXT36 = 164;
        internal const int W_STOCNEDRATADEX_FIXEDTEXT37 = 165;
        internal const int W_STOCNEDRATADEX_FIXEDTEXT38 = 167;
        internal const int W_STOCNEDRATADEX_FIXEDTEXT39 = 168;
        internal const int W_STOCNEDRATADEX_FIXEDTEXT41 = 169;
        internal const int W_STOCNEDRATADEX_FIXEDTEXT42 = 170;
        internal const int W_STOCNEDRATADEX_FIXEDTEXT43 = 176;
        internal const int W_STOCNEDRATADEX_FIXEDTEXT44 = 177;
        internal const int W_STOCNEDRATADEX_FIXEDTEXT45 = 183;
        internal const int W_STOCNEDRATADEX_FIXEDTEXT46 = 184;
        internal const int W_STOCNEDRATADEX_FIXEDTEXT47 = 186;
        internal const int W_STOCNEDRATADEX_FIXEDTEXT48 = 187;
        internal const int W_STOCNEDRATADEX_FIXEDTEXT49 = 188;
        internal const int W_STOCNEDRATADEX_FIXEDTEXT9 = 149;
        internal const int W_STOCNEDRATADEX_GROUPBOX3 = 146;
        internal const int W_STOCNEDRATADEX_GROUPBOX4 = 185;
        internal const int W_STOCNEDRATADEX_GROUPBOX5 = 189;
        internal const int W_STOCNEDRATADEX_GROUPBOX6 = 150;
        internal const int W_STOCNEDRATADEX_JEDCENA = 110;
        internal const int W_STOCNEDRATADEX_KONSTAV = 134;
        internal const int W_STOCNEDRATADEX_KONSTAV1 = 130;
        internal const int W_STOCNEDRATADEX_KONSTAV2 = 126;
        internal const int W_STOCNEDRATADEX_KONSTAV3 = 122;
        /// <summary>
        /// KOREKCIA sits between the fixed texts and the VODSTO block. In each screen it keeps its
        /// place in the sequence: 171 here and 167 on WELDATOR, i.e. four apart.
        /// </summary>
        internal const int W_STOCNEDRATADEX_KOREKCIA = 171;
        internal const int W_STOCNEDRATADEX_KS = 106;
        internal const int W_STOCNEDRATADEX_MNOZSTVO = 114;
        internal const int W_STOCNEDRATADEX_MNOZSTVO1 = 118;
        internal const int W_STOCNEDRATADEX_OBDOBIE = 179;
        internal const int W_STOCNEDRATADEX_ODBMIESTO = 104;
        internal const int W_STOCNEDRATADEX_P_DAN = 138;
        internal const int W_STOCNEDRATADEX_POCET = 135;
        internal const int W_STOCNEDRATADEX_POCET1 = 131;
        internal const int W_STOCNEDRATADEX_POCET2 = 127;
        internal const int W_STOCNEDRATADEX_POCET3 = 123;
        internal const int W_STOCNEDRATADEX_POCSTAV = 112;
        internal const int W_STOCNEDRATADEX_POKUTY = 119;
        internal const int W_STOCNEDRATADEX_POZN = 141;
        internal const int W_STOCNEDRATADEX_PRAV = 107;
        internal const int W_STOCNEDRATADEX_PRIEZVISKO = 102;
        internal const int W_STOCNEDRATADEX_RODCIS = 101;
        internal const int W_STOCNEDRATADEX_RODCIS1 = 178;
        internal const int W_STOCNEDRATADEX_SC_DO2 = 147;
        internal const int W_STOCNEDRATADEX_SC_OD2 = 148;
        internal const int W_STOCNEDRATADEX_SC_OD3 = 151;
        internal const int W_STOCNEDRATADEX_SC_POZN = 100;
        internal const int W_STOCNEDRATADEX_SC_RODCIS1 = 145;
        internal const int W_STOCNEDRATADEX_SC_RODCIS2 = 144;
        internal const int W_STOCNEDRATADEX_SC_RODCIS3 = 143;
        internal const int W_STOCNEDRATADEX_SC_SALDO1 = 154;
        internal const int W_STOCNEDRATADEX_SCTK = 182;
        internal const int W_STOCNEDRATADEX_SPLATNOST = 181;
        internal const int W_STOCNEDRATADEX_SPOLU = 140;
        internal const int W_STOCNEDRATADEX_STOCNE = 137;
        internal const int W_STOCNEDRATADEX_STOCNE1 = 133;
        internal const int W_STOCNEDRATADEX_STOCNE2 = 129;
        internal const int W_STOCNEDRATADEX_STOCNE3 = 125;
        internal const int W_STOCNEDRATADEX_SUPCIS = 105;
        internal const int W_STOCNEDRATADEX_THEGROUPBOX2 = 142;
        internal const int W_STOCNEDRATADEX_TXTEUR = 157;
        internal const int W_STOCNEDRATADEX_UHRP_DAN = 139;
        internal const int W_STOCNEDRATADEX_UHRPOK = 120;
        /// <summary>
        /// The VODNE ids are not in suffix order. VODNE2 is 115, VODNE is 116 and VODNE1 is 117.
        /// Look up each one by name rather than computing it from the suffix.
        /// </summary>
        internal const int W_STOCNEDRATADEX_VODNE = 116;
        internal const int W_STOCNEDRATADEX_VODNE1 = 117;
        internal const int W_STOCNEDRATADEX_VODNE2 = 115;
        /// <summary>
        /// VODSTO to VODSTO3 are consecutive, 172 to 175 here and 168 to 171 on WELDATOR. This runs
        /// in the opposite direction to the descending reading-row blocks.
        /// </summary>
        internal const int W_STOCNEDRATADEX_VODSTO = 172;
        internal const int W_STOCNEDRATADEX_VODSTO1 = 173;
        internal const int W_STOCNEDRATADEX_VODSTO2 = 174;
        internal const int W_STOCNEDRATADEX_VODSTO3 = 175;
        internal const int W_STOCNEDRATADEX_VYRCISLO = 108;
        internal const int W_STOCNEDRATADEX_ZVYSP_DAN = 153;
        internal const int W_STOCNEDRATADEX_ZVYSPOK = 121;
        /// <summary>
        /// The WELDATOR screen starts here. It has only the WELDATOR instalment button, id 156,
        /// which matches the number of the like-named button on DRATADEX.
        /// </summary>
        internal const int W_STOCNEWELDATOR_BTNVYTVORSPLATKUWELDATOR = 156;
        /// <summary>
        /// Ids 100 to 154 below repeat the DRATADEX assignments one for one. A change to one of
        /// them on either screen should be made on both, or the shared numbering no longer holds.
        /// </summary>
        internal const int W_STOCNEWELDATOR_DATMONTAZE = 109;
        internal const int W_STOCNEWELDATOR_DATODCIT = 136;
        internal const int W_STOCNEWELDATOR_DATODCIT1 = 132;
        internal const int W_STOCNEWELDATOR_DATODCIT2 = 128;
        internal const int W_STOCNEWELDATOR_DATODCIT3 = 124;
        internal const int W_STOCNEWELDATOR_DATPRIPOJKY = 111;
        /// <summary>
        /// DATVYST, OBDOBIE, RODCIS1, SCTK and SPLATNOST form the tail block: 174 to 178 here and
        /// 178 to 182 on DRATADEX. Their order within the block differs from alphabetical order, so
        /// copy each number rather than deriving it.
        /// </summary>
        internal const int W_STOCNEWELDATOR_DATVYST = 176;
        internal const int W_STOCNEWELDATOR_DICO = 103;
        internal const int W_STOCNEWELDATOR_DOKLAD = 113;
        internal const int W_STOCNEWELDATOR_FIXEDTEXT10 = 155;
        internal const int W_STOCNEWELDATOR_FIXEDTEXT27 = 152;
        /// <summary>
        /// Unlike the ids below 155, the fixed-text ids from here on are four lower than on
        /// DRATADEX. FIXEDTEXT10 and FIXEDTEXT27 above keep the shared numbers 155 and 152.
        /// </summary>
        internal const int W_STOCNEWELDATOR_FIXEDTEXT30 = 157;
        internal const int W_STOCNEWELDATOR_FIXEDTEXT33 = 158;
        internal const int W_STOCNEWELDATOR_FIXEDTEXT34 = 162;
        internal const int W_STOCNEWELDATOR_FIXEDTEXT35 = 159;
        internal const int W_STOCNEWELDATOR_FIXEDTEXT36 = 160;
        internal const int W_STOCNEWELDATOR_FIXEDTEXT37 = 161;
        internal const int W_STOCNEWELDATOR_FIXEDTEXT38 = 163;
        internal const int W_STOCNEWELDATOR_FIXEDTEXT39 = 164;
        internal const int W_STOCNEWELDATOR_FIXEDTEXT41 = 165;
        internal const int W_STOCNEWELDATOR_FIXEDTEXT42 = 166;
        internal const int W_STOCNEWELDATOR_FIXEDTEXT43 = 172;
        internal const int W_STOCNEWELDATOR_FIXEDTEXT44 = 173;
        internal const int W_STOCNEWELDATOR_FIXEDTEXT45 = 179;
        internal const int W_STOCNEWELDATOR_FIXEDTEXT46 = 180;
        internal const int W_STOCNEWELDATOR_FIXEDTEXT47 = 182;
        internal const int W_STOCNEWELDATOR_FIXEDTEXT48 = 183;
        internal const int W_STOCNEWELDATOR_FIXEDTEXT49 = 184;
        internal const int W_STOCNEWELDATOR_FIXEDTEXT9 = 149;
        internal const int W_STOCNEWELDATOR_GROUPBOX3 = 146;
        internal const int W_STOCNEWELDATOR_GROUPBOX4 = 181;
        internal const int W_STOCNEWELDATOR_GROUPBOX5 = 185;
        internal const int W_STOCNEWELDATOR_GROUPBOX6 = 150;
        internal const int W_STOCNEWELDATOR_JEDCENA = 110;
        internal const int W_STOCNEWELDATOR_KONSTAV = 134;
        internal const int W_STOCNEWELDATOR_KONSTAV1 = 130;
        internal const int W_STOCNEWELDATOR_KONSTAV2 = 126;
        internal const int W_STOCNEWELDATOR_KONSTAV3 = 122;
        internal const int W_STOCNEWELDATOR_KOREKCIA = 167;
        internal const int W_STOCNEWELDATOR_KS = 106;
        internal const int W_STOCNEWELDATOR_MNOZSTVO = 114;
        internal const int W_STOCNEWELDATOR_MNOZSTVO1 = 118;
        internal const int W_STOCNEWELDATOR_OBDOBIE = 175;
        internal const int W_STOCNEWELDATOR_ODBMIESTO = 104;
        internal const int W_STOCNEWELDATOR_P_DAN = 138;
        internal const int W_STOCNEWELDATOR_POCET = 135;
        internal const int W_STOCNEWELDATOR_POCET1 = 131;
        internal const int W_STOCNEWELDATOR_POCET2 = 127;
        internal const int W_STOCNEWELDATOR_POCET3 = 123;
        internal const int W_STOCNEWELDATOR_POCSTAV = 112;
        internal const int W_STOCNEWELDATOR_POKUTY = 119;
        internal const int W_STOCNEWELDATOR_POZN = 141;
        internal const int W_STOCNEWELDATOR_PRAV = 107;
        internal const int W_STOCNEWELDATOR_PRIEZVISKO = 102;
        internal const int W_STOCNEWELDATOR_RODCIS = 101;
        internal const int W_STOCNEWELDATOR_RODCIS1 = 174;
        internal const int W_STOCNEWELDATOR_SC_DO2 = 147;
        internal const int W_STOCNEWELDATOR_SC_OD2 = 148;
        internal const int W_STOCNEWELDATOR_SC_OD3 = 151;
        internal const int W_STOCNEWELDATOR_SC_POZN = 100;
        internal const int W_STOCNEWELDATOR_SC_RODCIS1 = 145;
        internal const int W_STOCNEWELDATOR_SC_RODCIS2 = 144;
        internal const int W_STOCNEWELDATOR_SC_RODCIS3 = 143;
        internal const int W_STOCNEWELDATOR_SC_SALDO1 = 154;
        internal const int W_STOCNEWELDATOR_SCTK = 178;
        internal const int W_STOCNEWELDATOR_SPLATNOST = 177;
        internal const int W_STOCNEWELDATOR_SPOLU = 140;
        internal const int W_STOCNEWELDATOR_STOCNE = 137;
        internal const int W_STOCNEWELDATOR_STOCNE1 = 133;
        internal const int W_STOCNEWELDATOR_STOCNE2 = 129;
        internal const int W_STOCNEWELDATOR_STOCNE3 = 125;
        internal const int W_STOCNEWELDATOR_SUPCIS = 105;
        internal const int W_STOCNEWELDATOR_THEGROUPBOX2 = 142;
        internal const int W_STOCNEWELDATOR_UHRP_DAN = 139;
        internal const int W_STOCNEWELDATOR_UHRPOK = 120;
        internal const int W_STOCNEWELDATOR_VODNE = 116;
        internal const int W_STOCNEWELDATOR_VODNE1 = 117;
        internal const int W_STOCNEWELDATOR_VODNE2 = 115;
        internal const int W_STOCNEWELDATOR_VODSTO = 168;
        internal const int W_STOCNEWELDATOR_VODSTO1 = 169;
        internal const int W_STOCNEWELDATOR_VODSTO2 = 170;
        internal const int W_STOCNEWELDATOR_VODSTO3 = 171;
        internal const int W_STOCNEWELDATOR_VYRCISLO = 108;
        internal const int W_STOCNEWELDATOR_ZVYSP_DAN = 153;
        internal const int W_STOCNEWELDATOR_ZVYSPOK = 121;
    }
}
#pragma warning restore 1591
