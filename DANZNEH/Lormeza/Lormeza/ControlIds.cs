#pragma warning disable 1591

using System;

namespace Lormeza
{
    /// <summary>
    /// The class is static and holds only const fields, so it is never instantiated and callers
    /// read values as ControlIds.Name.
    /// </summary>
    internal static class ControlIds
    {
        /// <summary>
        /// The PAGE1 constants use each value from 100 to 109 exactly once. They are listed by
        /// name, not by number: ICOM is 100 while FIXEDTEXT1 is 105.
        /// </summary>
        internal const Int32 TABCONTROL1_PAGE1_FIXEDTEXT1 = 105;
        internal const Int32 TABCONTROL1_PAGE1_FIXEDTEXT2 = 106;
        internal const Int32 TABCONTROL1_PAGE1_FIXEDTEXT3 = 107;
        internal const Int32 TABCONTROL1_PAGE1_FIXEDTEXT4 = 108;
        internal const Int32 TABCONTROL1_PAGE1_FIXEDTEXT5 = 109;
        internal const Int32 TABCONTROL1_PAGE1_ICOM = 100;
        internal const Int32 TABCONTROL1_PAGE1_PODNIK3M = 102;
        internal const Int32 TABCONTROL1_PAGE1_PODNIK4M = 103;
        internal const Int32 TABCONTROL1_PAGE1_PODNIKM = 101;
        internal const Int32 TABCONTROL1_PAGE1_PODPPARTM = 104;
        /// <summary>
        /// PAGE2 reuses the same 100 to 109 range, but same-named members do not always share
        /// values. FIXEDTEXT1 is 104 here and 105 on PAGE1. Value 108 belongs to PODPISALM, while
        /// PAGE1 gives 104 to PODPPARTM.
        /// </summary>
        internal const Int32 TABCONTROL1_PAGE2_FIXEDTEXT1 = 104;
        internal const Int32 TABCONTROL1_PAGE2_FIXEDTEXT2 = 105;
        internal const Int32 TABCONTROL1_PAGE2_FIXEDTEXT3 = 106;
        internal const Int32 TABCONTROL1_PAGE2_FIXEDTEXT4 = 107;
        internal const Int32 TABCONTROL1_PAGE2_FIXEDTEXT5 = 109;
        internal const Int32 TABCONTROL1_PAGE2_ICOM = 100;
        internal const Int32 TABCONTROL1_PAGE2_PODNIK3M = 102;
        internal const Int32 TABCONTROL1_PAGE2_PODNIK4M = 103;
        internal const Int32 TABCONTROL1_PAGE2_PODNIKM = 101;
        internal const Int32 TABCONTROL1_PAGE2_PODPISALM = 108;
        /// <summary>
        /// This shares 136 with W_ZMLUVY_SPOLU, so a received id of 136 matches both constants in a
        /// comparison.
        /// </summary>
        internal const Int32 W_STAVKY_CCC = 136;
        /// <summary>
        /// The W_ZMLUVY and Contract-prefixed constants together fill every value from 100 to 177
        /// once each, 78 in all. A new member in this group needs 178 or above to stay distinct
        /// from the rest.
        /// </summary>
        internal const Int32 W_ZMLUVY_CELK_CENA = 111;
        internal const Int32 ContractKind = 119;
        internal const Int32 ContractEpTax = 176;
        internal const Int32 W_ZMLUVY_ESPOLU = 174;
        internal const Int32 ContractEuhrpTax = 175;
        internal const Int32 ContractEvc = 102;
        internal const Int32 W_ZMLUVY_FIXEDTEXT15 = 156;
        internal const Int32 W_ZMLUVY_FIXEDTEXT16 = 157;
        internal const Int32 W_ZMLUVY_FIXEDTEXT26 = 137;
        internal const Int32 W_ZMLUVY_FIXEDTEXT27 = 140;
        internal const Int32 W_ZMLUVY_FIXEDTEXT28 = 142;
        internal const Int32 W_ZMLUVY_FIXEDTEXT29 = 143;
        internal const Int32 W_ZMLUVY_FIXEDTEXT30 = 144;
        internal const Int32 W_ZMLUVY_FIXEDTEXT31 = 145;
        internal const Int32 W_ZMLUVY_FIXEDTEXT32 = 160;
        internal const Int32 W_ZMLUVY_FIXEDTEXT33 = 146;
        internal const Int32 W_ZMLUVY_FIXEDTEXT34 = 148;
        internal const Int32 W_ZMLUVY_FIXEDTEXT35 = 149;
        internal const Int32 W_ZMLUVY_FIXEDTEXT36 = 150;
        internal const Int32 W_ZMLUVY_FIXEDTEXT37 = 151;
        internal const Int32 W_ZMLUVY_FIXEDTEXT38 = 152;
        internal const Int32 W_ZMLUVY_FIXEDTEXT39 = 153;
        internal const Int32 W_ZMLUVY_FIXEDTEXT40 = 161;
        internal const Int32 W_ZMLUVY_FIXEDTEXT41 = 162;
        internal const Int32 W_ZMLUVY_FIXEDTEXT42 = 163;
        internal const Int32 W_ZMLUVY_FIXEDTEXT43 = 164;
        internal const Int32 W_ZMLUVY_FIXEDTEXT44 = 169;
        internal const Int32 W_ZMLUVY_FIXEDTEXT45 = 170;
        internal const Int32 W_ZMLUVY_FIXEDTEXT46 = 171;
        internal const Int32 W_ZMLUVY_FIXEDTEXT49 = 167;
        internal const Int32 W_ZMLUVY_GROUPBOX10 = 168;
        internal const Int32 W_ZMLUVY_GROUPBOX11 = 141;
        internal const Int32 W_ZMLUVY_GROUPBOX12 = 173;
        internal const Int32 W_ZMLUVY_GROUPBOX13 = 147;
        internal const Int32 W_ZMLUVY_GROUPBOX15 = 154;
        internal const Int32 W_ZMLUVY_GROUPBOX16 = 155;
        internal const Int32 W_ZMLUVY_GROUPBOX17 = 158;
        internal const Int32 W_ZMLUVY_GROUPBOX18 = 159;
        internal const Int32 W_ZMLUVY_GROUPBOX6 = 166;
        internal const Int32 W_ZMLUVY_GROUPBOX9 = 165;
        internal const Int32 ContractCorrection = 172;
        /// <summary>
        /// Constants with English names sit in the same numbering as the W_ZMLUVY ones: ContractKs
        /// takes 117, between W_ZMLUVY_PRIEZVISKO at 116 and W_ZMLUVY_PRAV at 118.
        /// </summary>
        internal const Int32 ContractKs = 117;
        internal const Int32 ContractPTax = 110;
        internal const Int32 W_ZMLUVY_PARCCISLO = 105;
        internal const Int32 W_ZMLUVY_PERC1 = 113;
        internal const Int32 W_ZMLUVY_PERC2 = 112;
        internal const Int32 W_ZMLUVY_PLATNDO = 107;
        internal const Int32 W_ZMLUVY_PLATNOD = 106;
        internal const Int32 ContractPaymentAmount = 120;
        internal const Int32 W_ZMLUVY_POKUTY = 133;
        internal const Int32 ContractApprovalDate = 123;
        internal const Int32 ContractApprovalEvc = 122;
        internal const Int32 W_ZMLUVY_POV_UCEL = 103;
        internal const Int32 ContractNote = 115;
        internal const Int32 W_ZMLUVY_PRAV = 118;
        internal const Int32 W_ZMLUVY_PREDMET = 104;
        internal const Int32 W_ZMLUVY_PREV_PRAV = 121;
        internal const Int32 W_ZMLUVY_PRIEZVISKO = 116;
        internal const Int32 W_ZMLUVY_RODCIS = 101;
        internal const Int32 W_ZMLUVY_RODCIS1 = 100;
        internal const Int32 ContractRate = 109;
        internal const Int32 ContractScName1 = 138;
        internal const Int32 W_ZMLUVY_SC_RODCIS1 = 139;
        internal const Int32 W_ZMLUVY_SPOLU = 136;
        /// <summary>
        /// At 177 this is the highest value in the group.
        /// </summary>
        internal const Int32 W_ZMLUVY_TXTEUR = 177;
        internal const Int32 ContractUhrpTax = 114;
        internal const Int32 ContractUhrpCorrection = 134;
        internal const Int32 W_ZMLUVY_VYMERA = 108;
        internal const Int32 W_ZMLUVY_ZPICO = 128;
        internal const Int32 W_ZMLUVY_ZPICO1 = 124;
        internal const Int32 W_ZMLUVY_ZPMESTO = 131;
        internal const Int32 W_ZMLUVY_ZPMESTO1 = 127;
        internal const Int32 ContractPlaceName = 129;
        internal const Int32 ContractPlaceName1 = 125;
        internal const Int32 W_ZMLUVY_ZPULICA = 130;
        internal const Int32 W_ZMLUVY_ZPULICA1 = 126;
        internal const Int32 ContractExcessTax = 132;
        /// <summary>
        /// This takes 135, between ContractUhrpCorrection at 134 and W_ZMLUVY_SPOLU at 136. The
        /// three correction-style ids are therefore not contiguous, because ContractCorrection is
        /// 172.
        /// </summary>
        internal const Int32 ContractExcessCorrection = 135;
    }
}
