/*
 * Defines integer identifiers for one dialog's controls as compile-time constants, so code can
 * name each control instead of writing its raw number. The class holds no state and no methods,
 * and each constant is inlined wherever it is used. The 77 constants are declared in name order,
 * not numeric order. Together they cover every value from 100 to 175 with no gaps, and 174 is the
 * only value given two names.
 */
using System.Runtime.CompilerServices;

namespace Y13_ODPADY_WELDETEC
{
    /// <summary>
    /// Control identifiers for the W_ODPADYWELDETEC_ dialog. The numbers start at 100 and are
    /// separate from the families in WasteFormControlIds. Many values overlap with those families
    /// but name other controls, such as 141, 135 and 137. Use only this class's constants for this
    /// dialog.
    /// </summary>
    internal static class InheritanceWasteFormControlIds
    {
        /// <summary>
        /// 160 here, while the like-named constant is 162, 164 and 163 in the three families of
        /// WasteFormControlIds, so a matching suffix does not mean a matching number.
        /// </summary>
        internal const int W_ODPADYWELDETEC_BTNKOEF = 160;
        /// <summary>
        /// 123 is one of the values that is the same in this class and in all three families of
        /// WasteFormControlIds.
        /// </summary>
        internal const int W_ODPADYWELDETEC_BTNSTORNO = 123;
        internal const int W_ODPADYWELDETEC_BTNVYTVORSPLATKU = 166;
        internal const int W_ODPADYWELDETEC_CASZMENY = 172;
        internal const int W_ODPADYWELDETEC_CFAKTURY = 163;
        internal const int W_ODPADYWELDETEC_CIP = 134;
        /// <summary>
        /// Shares 174 with W_ODPADYWELDETEC__268_AS_ZMENY, so both names give the same control, and
        /// mapping the number back to a name cannot tell them apart.
        /// </summary>
        internal const int W_ODPADYWELDETEC_ČAS_ZMENY = 174;
        /// <summary>
        /// 120 here, but in all three families of WasteFormControlIds the like-named constant is
        /// 121, and 120 there belongs to their ULAVA constants.
        /// </summary>
        internal const int W_ODPADYWELDETEC_DATSTORNO = 120;
        internal const int W_ODPADYWELDETEC_DATUMZMENY = 171;
        internal const int W_ODPADYWELDETEC_DATVYST = 115;
        internal const int W_ODPADYWELDETEC_DO1 = 117;
        internal const int W_ODPADYWELDETEC_DRUH = 167;
        /// <summary>
        /// 113 here, but in each family of WasteFormControlIds 113 is the MNOZSTVO constant and
        /// DRUHNADOBY is 111, so STOLICKY, MNOZSTVO and DRUHNADOBY hold 111 to 113 in a different
        /// order in this class.
        /// </summary>
        internal const int W_ODPADYWELDETEC_DRUHNADOBY = 113;
        internal const int W_ODPADYWELDETEC_FIXEDTEXT10 = 142;
        internal const int W_ODPADYWELDETEC_FIXEDTEXT13 = 143;
        internal const int W_ODPADYWELDETEC_FIXEDTEXT18 = 149;
        internal const int W_ODPADYWELDETEC_FIXEDTEXT19 = 150;
        internal const int W_ODPADYWELDETEC_FIXEDTEXT20 = 151;
        internal const int W_ODPADYWELDETEC_FIXEDTEXT21 = 153;
        internal const int W_ODPADYWELDETEC_FIXEDTEXT22 = 154;
        internal const int W_ODPADYWELDETEC_FIXEDTEXT23 = 155;
        internal const int W_ODPADYWELDETEC_FIXEDTEXT24 = 156;
        internal const int W_ODPADYWELDETEC_FIXEDTEXT25 = 157;
        internal const int W_ODPADYWELDETEC_FIXEDTEXT26 = 162;
        internal const int W_ODPADYWELDETEC_FIXEDTEXT28 = 158;
        internal const int W_ODPADYWELDETEC_FIXEDTEXT29 = 169;
        internal const int W_ODPADYWELDETEC_FIXEDTEXT30 = 170;
        internal const int W_ODPADYWELDETEC_FIXEDTEXT32 = 175;
        internal const int W_ODPADYWELDETEC_GROUPBOX1 = 140;
        internal const int W_ODPADYWELDETEC_GROUPBOX3 = 144;
        internal const int W_ODPADYWELDETEC_GROUPBOX4 = 152;
        internal const int W_ODPADYWELDETEC_CHKZASLANE = 173;
        internal const int W_ODPADYWELDETEC_IDNADOBY = 135;
        internal const int W_ODPADYWELDETEC_IDULICA = 141;
        internal const int W_ODPADYWELDETEC_KOREKCIA = 132;
        internal const int W_ODPADYWELDETEC_KS = 137;
        internal const int W_ODPADYWELDETEC_LOZKOKAP = 114;
        internal const int W_ODPADYWELDETEC_MNOZSTVO = 112;
        internal const int W_ODPADYWELDETEC_NAPLNUHRADY = 168;
        internal const int W_ODPADYWELDETEC_OBDOBIE = 148;
        internal const int W_ODPADYWELDETEC_OD1 = 116;
        internal const int W_ODPADYWELDETEC_P_DAN = 125;
        internal const int W_ODPADYWELDETEC_POCET = 110;
        internal const int W_ODPADYWELDETEC_POKUTY = 128;
        internal const int W_ODPADYWELDETEC_POPLATOK = 122;
        internal const int W_ODPADYWELDETEC_POPLNADOBA = 124;
        internal const int W_ODPADYWELDETEC_POPLULOZ = 147;
        internal const int W_ODPADYWELDETEC_POVPOPL = 121;
        internal const int W_ODPADYWELDETEC_POZN = 118;
        internal const int W_ODPADYWELDETEC_PRAV = 138;
        internal const int W_ODPADYWELDETEC_PRIEZVISKO = 136;
        internal const int W_ODPADYWELDETEC_RODCIS = 108;
        internal const int W_ODPADYWELDETEC_RODCIS1 = 109;
        internal const int W_ODPADYWELDETEC_SADZBA = 133;
        internal const int W_ODPADYWELDETEC_SC_IC_DPH1 = 164;
        internal const int W_ODPADYWELDETEC_SC_KS = 101;
        internal const int W_ODPADYWELDETEC_SC_NAZOV = 103;
        internal const int W_ODPADYWELDETEC_SC_OD1 = 105;
        internal const int W_ODPADYWELDETEC_SC_POZN = 107;
        internal const int W_ODPADYWELDETEC_SC_RODCIS = 102;
        internal const int W_ODPADYWELDETEC_SC_RODCIS1 = 145;
        internal const int W_ODPADYWELDETEC_SC_SALDO = 106;
        internal const int W_ODPADYWELDETEC_SPOLU = 131;
        internal const int W_ODPADYWELDETEC_STOLICKY = 111;
        internal const int W_ODPADYWELDETEC_TXTNADOB = 104;
        internal const int W_ODPADYWELDETEC_TXTOBJEM = 161;
        internal const int W_ODPADYWELDETEC_TXTPOCET = 146;
        internal const int W_ODPADYWELDETEC_TXTVYVOZOV = 159;
        internal const int W_ODPADYWELDETEC_TYP_ODPAD = 100;
        internal const int W_ODPADYWELDETEC_UHRP_DAN = 126;
        internal const int W_ODPADYWELDETEC_UHRPOK = 129;
        internal const int W_ODPADYWELDETEC_ULAVA = 119;
        internal const int W_ODPADYWELDETEC_ULICA = 139;
        internal const int W_ODPADYWELDETEC_ZAPISFAKTURY = 165;
        internal const int W_ODPADYWELDETEC_ZVYSP_DAN = 127;
        internal const int W_ODPADYWELDETEC_ZVYSPOK = 130;
        /// <summary>
        /// Second name for 174, the same value as W_ODPADYWELDETEC_ČAS_ZMENY, so a switch over
        /// control identifiers cannot list both as case labels, because duplicate case values do
        /// not compile.
        /// </summary>
        internal const int W_ODPADYWELDETEC__268_AS_ZMENY = 174;
    }
}
