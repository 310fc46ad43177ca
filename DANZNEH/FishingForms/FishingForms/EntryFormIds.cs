/*
 * Assigns named integer ids to the elements of one form, from data fields to GROUPBOX and
 * FIXEDTEXT entries, so other code in the assembly can use names instead of bare numbers. The 56
 * values are all distinct and fill 100 to 155 without a gap. The members are declared in name
 * order, not value order.
 */
namespace FishingForms
{
    /// <summary>
    /// The values only have to be unique within this class. For example, 111 is RODCIS here but
    /// W_JASLE_CELKOM in NurseryCompactIds. Because these are const fields, each value is built
    /// into the code that uses it at compile time.
    /// </summary>
    static class EntryFormIds
    {
        internal const int W_VSTUPNE_CELKOM1 = 154;
        internal const int W_VSTUPNE_DOV = 125;
        internal const int W_VSTUPNE_DOV_PR = 126;
        internal const int W_VSTUPNE_DOVR = 127;
        internal const int W_VSTUPNE_EP_DAN = 152;
        internal const int W_VSTUPNE_ESPOLU = 144;
        internal const int W_VSTUPNE_EUHRP_DAN = 151;
        internal const int W_VSTUPNE_FIXEDTEXT25 = 131;
        internal const int W_VSTUPNE_FIXEDTEXT27 = 148;
        internal const int W_VSTUPNE_GROUPBOX2 = 129;
        internal const int W_VSTUPNE_GROUPBOX3 = 130;
        internal const int W_VSTUPNE_GROUPBOX4 = 138;
        internal const int W_VSTUPNE_GROUPBOX5 = 141;
        internal const int W_VSTUPNE_GROUPBOX6 = 139;
        internal const int W_VSTUPNE_KS = 114;
        internal const int W_VSTUPNE_MIESTO = 117;
        internal const int W_VSTUPNE_OBDOBIE = 118;
        /// <summary>
        /// P_DAN holds the highest value, 155, so a new id must be 156 or higher to stay unique in
        /// this class.
        /// </summary>
        internal const int W_VSTUPNE_P_DAN = 155;
        internal const int W_VSTUPNE_PODUJATIE = 116;
        internal const int W_VSTUPNE_POKUTY = 134;
        internal const int W_VSTUPNE_POPL5 = 120;
        internal const int W_VSTUPNE_POPLATOK1 = 122;
        internal const int W_VSTUPNE_POPLATOK2 = 124;
        internal const int W_VSTUPNE_POZN = 128;
        internal const int W_VSTUPNE_PRAV = 115;
        internal const int W_VSTUPNE_PRIEZVISKO = 113;
        internal const int W_VSTUPNE_RODCIS = 111;
        internal const int W_VSTUPNE_RODCIS1 = 112;
        internal const int W_VSTUPNE_SC_CIS_VYM = 140;
        internal const int W_VSTUPNE_SC_DOV = 109;
        /// <summary>
        /// Each SC_ id from 100 to 110 sits 16 below the plain id with the same suffix, for example
        /// SC_ZISK 105 and ZISK 121. From SC_DOVR 110 the gap becomes 17, because DOV_PR takes 126
        /// and pushes DOVR to 127.
        /// </summary>
        internal const int W_VSTUPNE_SC_DOVR = 110;
        internal const int W_VSTUPNE_SC_MIESTO = 101;
        internal const int W_VSTUPNE_SC_NAZOV1 = 142;
        internal const int W_VSTUPNE_SC_OBDOBIE = 102;
        internal const int W_VSTUPNE_SC_PODUJATIE = 100;
        internal const int W_VSTUPNE_SC_POPL5 = 104;
        internal const int W_VSTUPNE_SC_POPLATOK1 = 106;
        internal const int W_VSTUPNE_SC_POPLATOK2 = 108;
        internal const int W_VSTUPNE_SC_POZN1 = 137;
        internal const int W_VSTUPNE_SC_RODCIS1 = 143;
        internal const int W_VSTUPNE_SC_SALDO2 = 146;
        internal const int W_VSTUPNE_SC_STRATA = 103;
        internal const int W_VSTUPNE_SC_VSTUPNE = 107;
        internal const int W_VSTUPNE_SC_ZISK = 105;
        internal const int W_VSTUPNE_SPOLU = 147;
        internal const int W_VSTUPNE_STRATA = 119;
        internal const int W_VSTUPNE_SUM_VYM = 132;
        internal const int W_VSTUPNE_TXTEP_DAN = 153;
        /// <summary>
        /// Each E-prefixed id has a TXT neighbour, but the order varies. ESPOLU 144 comes before
        /// TXTESPOLU 145, TXTEUHRP_DAN 150 comes before EUHRP_DAN 151, and EP_DAN 152 comes before
        /// TXTEP_DAN 153.
        /// </summary>
        internal const int W_VSTUPNE_TXTESPOLU = 145;
        internal const int W_VSTUPNE_TXTEUHRP_DAN = 150;
        internal const int W_VSTUPNE_UHRP_DAN = 149;
        internal const int W_VSTUPNE_UHRPOK = 135;
        internal const int W_VSTUPNE_VSTUPNE = 123;
        internal const int W_VSTUPNE_ZISK = 121;
        internal const int W_VSTUPNE_ZVYSP_DAN = 133;
        internal const int W_VSTUPNE_ZVYSPOK = 136;
    }
}
