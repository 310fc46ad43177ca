namespace Z04_Pribevex
{
    /// <summary>
    /// Definines for form jPDFV
    /// </summary>
    internal static class FormFvFieldIds
    {
        /// <summary>
        /// Every ID in this class equals the ID of the same-named control in Form24FieldIds, so
        /// code written against one form's layout finds the same controls on the other. Changing a
        /// value here without the matching change there breaks that pairing.
        /// </summary>
        internal const int FilingDateAltId = 107;		// ItemID of the DAT_JPD control
        internal const int W_JPDFV_DAVKAHOT = 115;		// ItemID of the DAVKAHOT control
        internal const int W_JPDFV_DAVKAINE = 120;		// ItemID of the DAVKAINE control
        internal const int W_JPDFV_DAVKANAJOM = 119;		// ItemID of the DAVKANAJOM control
        internal const int W_JPDFV_DAVKASPOLU = 122;		// ItemID of the DAVKASPOLU control
        internal const int W_JPDFV_DAVKASTRAVOVANIE = 118;		// ItemID of the DAVKASTRAVOVANIE control
        internal const int W_JPDFV_DAVKATOVAR = 117;		// ItemID of the DAVKATOVAR control
        internal const int W_JPDFV_DAVKAUCET = 116;		// ItemID of the DAVKAUCET control
        internal const int W_JPDFV_FIXEDTEXT10 = 143;		// ItemID of the FIXEDTEXT10 control
        internal const int W_JPDFV_FIXEDTEXT11 = 144;		// ItemID of the FIXEDTEXT11 control
        internal const int W_JPDFV_FIXEDTEXT12 = 145;		// ItemID of the FIXEDTEXT12 control
        internal const int W_JPDFV_FIXEDTEXT13 = 146;		// ItemID of the FIXEDTEXT13 control
        internal const int W_JPDFV_FIXEDTEXT14 = 147;		// ItemID of the FIXEDTEXT14 control
        internal const int W_JPDFV_FIXEDTEXT15 = 148;		// ItemID of the FIXEDTEXT15 control
        internal const int W_JPDFV_FIXEDTEXT16 = 149;		// ItemID of the FIXEDTEXT16 control
        internal const int W_JPDFV_FIXEDTEXT17 = 150;		// ItemID of the FIXEDTEXT17 control
        internal const int W_JPDFV_FIXEDTEXT18 = 151;		// ItemID of the FIXEDTEXT18 control
        internal const int W_JPDFV_FIXEDTEXT19 = 152;		// ItemID of the FIXEDTEXT19 control
        internal const int W_JPDFV_FIXEDTEXT20 = 153;		// ItemID of the FIXEDTEXT20 control
        internal const int W_JPDFV_FIXEDTEXT21 = 154;		// ItemID of the FIXEDTEXT21 control
        internal const int W_JPDFV_FIXEDTEXT22 = 155;		// ItemID of the FIXEDTEXT22 control
        /// <summary>
        /// The ID sequence is not contiguous with the order of the names. FIXEDTEXT23 takes 158
        /// after the group boxes at 156 and 157, and FIXEDTEXT26 sits down at 129.
        /// </summary>
        internal const int W_JPDFV_FIXEDTEXT23 = 158;		// ItemID of the FIXEDTEXT23 control
        internal const int W_JPDFV_FIXEDTEXT26 = 129;		// ItemID of the FIXEDTEXT26 control
        internal const int W_JPDFV_FIXEDTEXT9 = 142;		// ItemID of the FIXEDTEXT9 control
        internal const int W_JPDFV_FREE1 = 141;		// ItemID of the FREE1 control
        internal const int W_JPDFV_FREE2 = 140;		// ItemID of the FREE2 control
        internal const int W_JPDFV_GROUPBOX16 = 132;		// ItemID of the GROUPBOX16 control
        internal const int W_JPDFV_GROUPBOX2 = 156;		// ItemID of the GROUPBOX2 control
        internal const int W_JPDFV_GROUPBOX3 = 157;		// ItemID of the GROUPBOX3 control
        /// <summary>
        /// Named members in this class carry an "Alt" suffix so they do not collide with the
        /// Form24FieldIds names when both classes are used in one file.
        /// </summary>
        internal const int ConstantSymbolAltId = 103;		// ItemID of the KS control
        internal const int PersonTaxAltId = 139;		// ItemID of the P_DAN control
        internal const int W_JPDFV_POCETOSOB = 111;		// ItemID of the POCETOSOB control
        internal const int W_JPDFV_POKUTY = 121;		// ItemID of the POKUTY control
        internal const int NoteAltId = 123;		// ItemID of the POZN control
        internal const int W_JPDFV_PRAV = 104;		// ItemID of the PRAV control
        internal const int W_JPDFV_PRAVOPLATNOST = 110;		// ItemID of the PRAVOPLATNOST control
        internal const int W_JPDFV_PRIEZVISKO = 102;		// ItemID of the PRIEZVISKO control
        /// <summary>
        /// IDs 100 to 128 mostly run in the order of the data entry controls, and the labels, group
        /// boxes and free fields follow from 129 to 158. Each value must stay unique within the
        /// form, or a lookup by ID reaches the wrong control.
        /// </summary>
        internal const int W_JPDFV_RODCIS = 100;		// ItemID of the RODCIS control
        internal const int W_JPDFV_RODCIS1 = 101;		// ItemID of the RODCIS1 control
        internal const int W_JPDFV_ROZHODNUTIE = 108;		// ItemID of the ROZHODNUTIE control
        internal const int CompanyNameAltId = 130;		// ItemID of the SC_NAZOV1 control
        internal const int W_JPDFV_SC_RODCIS1 = 131;		// ItemID of the SC_RODCIS1 control
        internal const int W_JPDFV_SPECIFIKACIA = 114;		// ItemID of the SPECIFIKACIA control
        internal const int W_JPDFV_SPOLU = 125;		// ItemID of the SPOLU control
        internal const int W_JPDFV_STAV = 106;		// ItemID of the STAV control
        internal const int IssueDateTextAltId = 135;		// ItemID of the TXTDATVYSTAV control
        internal const int TaxTextAltId = 136;		// ItemID of the TXTDAVKA control
        internal const int NoteTextAltId = 134;		// ItemID of the TXTPOZN control
        internal const int W_JPDFV_TXTROZHODNUTIE = 133;		// ItemID of the TXTROZHODNUTIE control
        internal const int W_JPDFV_TXTSALDO = 138;		// ItemID of the TXTSALDO control
        internal const int PaymentTextAltId = 137;		// ItemID of the TXTUHR control
        internal const int PaymentTaxAltId = 124;		// ItemID of the UHRP_DAN control
        internal const int PaymentCompletedAltId = 127;		// ItemID of the UHRPOK control
        internal const int HandlingAltId = 113;		// ItemID of the VYBAVUJE control
        internal const int BaseNumberAltId = 109;		// ItemID of the ZAKLCISLO control
        internal const int W_JPDFV_ZAMESTNANIE = 105;		// ItemID of the ZAMESTNANIE control
        internal const int ExemptionAltId = 112;		// ItemID of the ZTOHODETI control
        internal const int BonusTaxAltId = 126;		// ItemID of the ZVYSP_DAN control
        internal const int BonusAltId = 128;		// ItemID of the ZVYSPOK control
	}
}
