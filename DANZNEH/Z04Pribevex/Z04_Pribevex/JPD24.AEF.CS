namespace Z04_Pribevex
{
    /// <summary>
    /// Definines for form JPD24
    /// </summary>
    internal static class Form24FieldIds
    {
        internal const int FilingDateId = 107;		// ItemID of the DAT_JPD control
        internal const int W_JPD24_DAVKAHOT = 115;		// ItemID of the DAVKAHOT control
        internal const int W_JPD24_DAVKAINE = 120;		// ItemID of the DAVKAINE control
        internal const int W_JPD24_DAVKANAJOM = 119;		// ItemID of the DAVKANAJOM control
        internal const int W_JPD24_DAVKASPOLU = 122;		// ItemID of the DAVKASPOLU control
        internal const int W_JPD24_DAVKASTRAVOVANIE = 118;		// ItemID of the DAVKASTRAVOVANIE control
        internal const int W_JPD24_DAVKATOVAR = 117;		// ItemID of the DAVKATOVAR control
        internal const int W_JPD24_DAVKAUCET = 116;		// ItemID of the DAVKAUCET control
        internal const int W_JPD24_FIXEDTEXT10 = 143;		// ItemID of the FIXEDTEXT10 control
        internal const int W_JPD24_FIXEDTEXT11 = 144;		// ItemID of the FIXEDTEXT11 control
        internal const int W_JPD24_FIXEDTEXT12 = 145;		// ItemID of the FIXEDTEXT12 control
        internal const int W_JPD24_FIXEDTEXT13 = 146;		// ItemID of the FIXEDTEXT13 control
        internal const int W_JPD24_FIXEDTEXT14 = 147;		// ItemID of the FIXEDTEXT14 control
        internal const int W_JPD24_FIXEDTEXT15 = 148;		// ItemID of the FIXEDTEXT15 control
        internal const int W_JPD24_FIXEDTEXT16 = 149;		// ItemID of the FIXEDTEXT16 control
        internal const int W_JPD24_FIXEDTEXT17 = 150;		// ItemID of the FIXEDTEXT17 control
        internal const int W_JPD24_FIXEDTEXT18 = 151;		// ItemID of the FIXEDTEXT18 control
        internal const int W_JPD24_FIXEDTEXT19 = 152;		// ItemID of the FIXEDTEXT19 control
        internal const int W_JPD24_FIXEDTEXT20 = 153;		// ItemID of the FIXEDTEXT20 control
        internal const int W_JPD24_FIXEDTEXT21 = 154;		// ItemID of the FIXEDTEXT21 control
        internal const int W_JPD24_FIXEDTEXT22 = 155;		// ItemID of the FIXEDTEXT22 control
        internal const int W_JPD24_FIXEDTEXT23 = 158;		// ItemID of the FIXEDTEXT23 control
        internal const int W_JPD24_FIXEDTEXT26 = 129;		// ItemID of the FIXEDTEXT26 control
        internal const int W_JPD24_FIXEDTEXT9 = 142;		// ItemID of the FIXEDTEXT9 control
        internal const int W_JPD24_FREE1 = 141;		// ItemID of the FREE1 control
        internal const int W_JPD24_FREE2 = 140;		// ItemID of the FREE2 control
        internal const int W_JPD24_GROUPBOX16 = 132;		// ItemID of the GROUPBOX16 control
        internal const int W_JPD24_GROUPBOX2 = 156;		// ItemID of the GROUPBOX2 control
        internal const int W_JPD24_GROUPBOX3 = 157;		// ItemID of the GROUPBOX3 control
        internal const int ConstantSymbolId = 103;		// ItemID of the KS control
        internal const int PersonTaxId = 139;		// ItemID of the P_DAN control
        internal const int W_JPD24_POCETOSOB = 111;		// ItemID of the POCETOSOB control
        internal const int W_JPD24_POKUTY = 121;		// ItemID of the POKUTY control
        internal const int NoteId = 123;		// ItemID of the POZN control
        internal const int W_JPD24_PRAV = 104;		// ItemID of the PRAV control
        internal const int W_JPD24_PRAVOPLATNOST = 110;		// ItemID of the PRAVOPLATNOST control
        internal const int W_JPD24_PRIEZVISKO = 102;		// ItemID of the PRIEZVISKO control
        internal const int W_JPD24_RODCIS = 100;		// ItemID of the RODCIS control
        internal const int W_JPD24_RODCIS1 = 101;		// ItemID of the RODCIS1 control
        internal const int W_JPD24_ROZHODNUTIE = 108;		// ItemID of the ROZHODNUTIE control
        internal const int CompanyNameId = 130;		// ItemID of the SC_NAZOV1 control
        internal const int W_JPD24_SC_RODCIS1 = 131;		// ItemID of the SC_RODCIS1 control
        internal const int W_JPD24_SPECIFIKACIA = 114;		// ItemID of the SPECIFIKACIA control
        internal const int W_JPD24_SPOLU = 125;		// ItemID of the SPOLU control
        internal const int W_JPD24_STAV = 106;		// ItemID of the STAV control
        internal const int IssueDateTextId = 135;		// ItemID of the TXTDATVYSTAV control
        internal const int TaxTextId = 136;		// ItemID of the TXTDAVKA control
        internal const int NoteTextId = 134;		// ItemID of the TXTPOZN control
        internal const int W_JPD24_TXTROZHODNUTIE = 133;		// ItemID of the TXTROZHODNUTIE control
        internal const int W_JPD24_TXTSALDO = 138;		// ItemID of the TXTSALDO control
        internal const int PaymentTextId = 137;		// ItemID of the TXTUHR control
        internal const int PaymentTaxId = 124;		// ItemID of the UHRP_DAN control
        internal const int PaymentCompletedId = 127;		// ItemID of the UHRPOK control
        internal const int HandlingId = 113;		// ItemID of the VYBAVUJE control
        internal const int BaseNumberId = 109;		// ItemID of the ZAKLCISLO control
        internal const int W_JPD24_ZAMESTNANIE = 105;		// ItemID of the ZAMESTNANIE control
        internal const int ExemptionId = 112;		// ItemID of the ZTOHODETI control
        internal const int BonusTaxId = 126;		// ItemID of the ZVYSP_DAN control
        internal const int BonusId = 128;		// ItemID of the ZVYSPOK control
	}
}
