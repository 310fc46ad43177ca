/*
 * Numbers the named elements of a second, smaller form with integer constants, using many of the
 * same suffixes as EntryFormIds. Its 44 values fill 100 to 143 exactly, each used once. They
 * overlap the other two classes' ranges, so an id only has meaning together with its class.
 */
namespace FishingForms
{
    /// <summary>
    /// The next free value is 144, because DATUMDO takes the top of the range.
    /// </summary>
    static class NurseryCompactIds
    {
        internal const int W_JASLE_CELKOM = 111;
        internal const int W_JASLE_CELKOM1 = 114;
        /// <summary>
        /// DATUMDO takes 143, the id after the euro block ESPOLU 139 to TXTEUR 142.
        /// </summary>
        internal const int W_JASLE_DATUMDO = 143;
        internal const int W_JASLE_EP_DAN = 141;
        internal const int W_JASLE_ESPOLU = 139;
        internal const int W_JASLE_EUHRP_DAN = 140;
        internal const int W_JASLE_FIXEDTEXT10 = 118;
        internal const int W_JASLE_FIXEDTEXT27 = 127;
        internal const int W_JASLE_FIXEDTEXT28 = 128;
        internal const int W_JASLE_FIXEDTEXT29 = 136;
        internal const int W_JASLE_FIXEDTEXT30 = 137;
        internal const int W_JASLE_GROUPBOX3 = 117;
        internal const int W_JASLE_GROUPBOX4 = 138;
        internal const int W_JASLE_GROUPBOX5 = 134;
        internal const int W_JASLE_GROUPBOX6 = 130;
        internal const int W_JASLE_KS = 105;
        internal const int W_JASLE_P_DAN = 115;
        /// <summary>
        /// POCDNI, SADZBA and CELKOM come in two runs of consecutive ids: 109, 110, 111 and then
        /// POCDNI1 112, SADZBA1 113, CELKOM1 114. Each suffixed id is exactly 3 above its plain
        /// counterpart.
        /// </summary>
        internal const int W_JASLE_POCDNI = 109;
        internal const int W_JASLE_POCDNI1 = 112;
        internal const int W_JASLE_POKUTY = 121;
        internal const int W_JASLE_POZN = 116;
        internal const int W_JASLE_PRAV = 106;
        internal const int W_JASLE_PRIEZVISKO = 104;
        internal const int W_JASLE_RODCIS = 102;
        internal const int W_JASLE_RODCIS1 = 103;
        internal const int W_JASLE_SADZBA = 110;
        internal const int W_JASLE_SADZBA1 = 113;
        internal const int W_JASLE_SC_CIS_VYM = 131;
        internal const int W_JASLE_SC_NAZOV1 = 132;
        internal const int W_JASLE_SC_POZN1 = 125;
        /// <summary>
        /// SC_RODCIS 100 and SC_UBYTKAP 101 open the range. The later SC_ ids 125, 126 and 131 to
        /// 133 are spread among the group box and fixed text ids rather than grouped with them.
        /// </summary>
        internal const int W_JASLE_SC_RODCIS = 100;
        internal const int W_JASLE_SC_RODCIS1 = 133;
        internal const int W_JASLE_SC_SALDO1 = 126;
        internal const int W_JASLE_SC_UBYTKAP = 101;
        internal const int W_JASLE_SPOLU = 124;
        internal const int W_JASLE_TXTCELKOM = 129;
        internal const int W_JASLE_TXTEUR = 142;
        internal const int W_JASLE_TXTMESIAC = 135;
        internal const int W_JASLE_UBYTKAP = 108;
        internal const int W_JASLE_UHRP_DAN = 119;
        internal const int W_JASLE_UHRPOK = 122;
        internal const int W_JASLE_ZARIADENIE = 107;
        internal const int W_JASLE_ZVYSP_DAN = 120;
        internal const int W_JASLE_ZVYSPOK = 123;
    }
}
