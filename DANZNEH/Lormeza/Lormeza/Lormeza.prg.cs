/*
 * Holds integer identifiers for window controls as compile-time constants, so other code can name
 * a control instead of writing a bare number. Nothing here runs or keeps state. The names fall
 * into prefix groups, and several values appear under more than one group, so a number alone does
 * not lead back to a single name. Because these are const fields, each value is copied into the
 * code that uses it when that code is compiled, so a changed value reaches only code rebuilt
 * against it.
 */
namespace Lormeza
{
    /// <summary>
    /// The ContractControlIds class.
    /// </summary>
    internal static class ContractControlIds {
		/// <summary>
		/// Evc and Evc1 take 100 and 101, the lowest numbers in the leading group. That group runs
		/// from here up to 179, and its entries are declared in no numeric order.
		/// </summary>
		internal const int Evc = 100;
		internal const int Evc1 = 101;
		/// <summary>
		/// Here the suffixed name gets the smaller number: RODCIS is 103 while RODCIS1 is 102. That
		/// is the reverse of the Evc pair above, so a trailing 1 does not mean the next number.
		/// </summary>
		internal const int W_ZMLUVYDEVIN_RODCIS = 103;
		internal const int W_ZMLUVYDEVIN_RODCIS1 = 102;
		internal const int W_ZMLUVYDEVIN_AKTOD = 112;
		internal const int ActiveToDate = 113;
		internal const int Attribute7 = 126;
		internal const int Attribute8 = 127;
		internal const int InsertContractButton = 178;
		/// <summary>
		/// BTNUPRAVSPLATKY at 159 and CreatePaymentButton at 158 are adjacent numbers, though they
		/// are declared in reverse order.
		/// </summary>
		internal const int W_ZMLUVYDEVIN_BTNUPRAVSPLATKY = 159;
		internal const int CreatePaymentButton = 158;
		internal const int Kind = 104;
		internal const int W_ZMLUVYDEVIN_FIXEDTEXT15 = 148;
		internal const int W_ZMLUVYDEVIN_FIXEDTEXT16 = 149;
		internal const int W_ZMLUVYDEVIN_FIXEDTEXT26 = 138;
		internal const int W_ZMLUVYDEVIN_FIXEDTEXT27 = 141;
		internal const int W_ZMLUVYDEVIN_FIXEDTEXT28 = 160;
		internal const int W_ZMLUVYDEVIN_FIXEDTEXT33 = 142;
		internal const int W_ZMLUVYDEVIN_FIXEDTEXT34 = 143;
		internal const int W_ZMLUVYDEVIN_FIXEDTEXT36 = 144;
		internal const int W_ZMLUVYDEVIN_FIXEDTEXT37 = 179;
		internal const int W_ZMLUVYDEVIN_FIXEDTEXT39 = 146;
		internal const int W_ZMLUVYDEVIN_FIXEDTEXT40 = 155;
		internal const int W_ZMLUVYDEVIN_FIXEDTEXT41 = 156;
		internal const int W_ZMLUVYDEVIN_FIXEDTEXT42 = 161;
		internal const int W_ZMLUVYDEVIN_FIXEDTEXT45 = 162;
		internal const int W_ZMLUVYDEVIN_FIXEDTEXT46 = 163;
		internal const int W_ZMLUVYDEVIN_FIXEDTEXT47 = 169;
		internal const int W_ZMLUVYDEVIN_FIXEDTEXT49 = 151;
		internal const int W_ZMLUVYDEVIN_FIXEDTEXT50 = 164;
		internal const int W_ZMLUVYDEVIN_FIXEDTEXT55 = 175;
		internal const int W_ZMLUVYDEVIN_FIXEDTEXT56 = 176;
		internal const int W_ZMLUVYDEVIN_GROUPBOX10 = 152;
		internal const int W_ZMLUVYDEVIN_GROUPBOX16 = 147;
		internal const int W_ZMLUVYDEVIN_GROUPBOX17 = 177;
		internal const int W_ZMLUVYDEVIN_GROUPBOX5 = 154;
		internal const int W_ZMLUVYDEVIN_GROUPBOX6 = 150;
		internal const int W_ZMLUVYDEVIN_GROUPBOX7 = 168;
		internal const int W_ZMLUVYDEVIN_CHK_NEURCITO = 110;
		internal const int W_ZMLUVYDEVIN_KATASTER = 105;
		internal const int Correction = 153;
		internal const int ConstantSymbol = 131;
		internal const int Name = 125;
		internal const int TaxAmount = 121;
		internal const int W_ZMLUVYDEVIN_PARCCISLO = 124;
		internal const int W_ZMLUVYDEVIN_PLATNDO = 108;
		internal const int W_ZMLUVYDEVIN_PLATNOD = 107;
		internal const int W_ZMLUVYDEVIN_POCET_ROK = 111;
		internal const int W_ZMLUVYDEVIN_POKUTY = 134;
		internal const int W_ZMLUVYDEVIN_POPIS = 128;
		internal const int W_ZMLUVYDEVIN_POPIS_SPLATKY = 157;
		internal const int W_ZMLUVYDEVIN_POPLATOK = 116;
		internal const int W_ZMLUVYDEVIN_POPLATOK1 = 119;
		internal const int W_ZMLUVYDEVIN_POV_UCEL = 165;
		internal const int Note = 129;
		internal const int W_ZMLUVYDEVIN_PRAV = 132;
		internal const int W_ZMLUVYDEVIN_PREDMET = 166;
		internal const int W_ZMLUVYDEVIN_PRIEZVISKO = 130;
		internal const int W_ZMLUVYDEVIN_ROCNASUMA = 109;
		/// <summary>
		/// Rate and Rate1 belong to a repeating triple: VYMERA 114, Rate 115, POPLATOK 116, then
		/// VYMERA1 117, Rate1 118, POPLATOK1 119. Each suffixed member therefore sits exactly three
		/// above its unsuffixed partner.
		/// </summary>
		internal const int Rate = 115;
		internal const int Rate1 = 118;
		internal const int AccountName1 = 139;
		internal const int W_ZMLUVYDEVIN_SC_RODCIS1 = 140;
		internal const int W_ZMLUVYDEVIN_SPOLU = 137;
		internal const int W_ZMLUVYDEVIN_SUPISNE = 106;
		internal const int W_ZMLUVYDEVIN_TXTPOPLATOK1 = 174;
		internal const int W_ZMLUVYDEVIN_TXTROCNASUMA = 145;
		internal const int RateText = 171;
		internal const int RateText1 = 172;
		internal const int VariableSymbolText = 167;
		internal const int W_ZMLUVYDEVIN_TXTVYMERA = 170;
		internal const int W_ZMLUVYDEVIN_TXTVYMERA1 = 173;
		internal const int PaymentTax = 123;
		internal const int PaymentFee = 135;
		internal const int W_ZMLUVYDEVIN_ULAVA = 122;
		internal const int W_ZMLUVYDEVIN_ULAVA_PERC = 120;
		internal const int W_ZMLUVYDEVIN_VYMERA = 114;
		internal const int W_ZMLUVYDEVIN_VYMERA1 = 117;
		internal const int IncreasedTax = 133;
		internal const int IncreasedFee = 136;
		/// <summary>
		/// The W_ZMLUVY_ entries reuse 176 to 179, which the leading group already gives to
		/// FIXEDTEXT56, GROUPBOX17, InsertContractButton and FIXEDTEXT37, so code that switches on
		/// the raw value cannot tell these apart.
		/// </summary>
		internal const int W_ZMLUVY_FIXEDTEXT44 = 176;
		internal const int W_ZMLUVY_FIXEDTEXT48 = 179;
		internal const int W_ZMLUVY_FIXEDTEXT52 = 177;
		internal const int W_ZMLUVY_FIXEDTEXT53 = 178;
		/// <summary>
		/// W_STAVKY_CCC shares 136 with IncreasedFee.
		/// </summary>
		internal const int W_STAVKY_CCC = 136;
		/// <summary>
		/// Both TABCONTROL1 page groups restart at 100, and ICOM through PODNIK4M get the same
		/// numbers, 100 to 103, on each page.
		/// </summary>
		internal const int TABCONTROL1_PAGE1_ICOM = 100;
		internal const int TABCONTROL1_PAGE1_PODNIKM = 101;
		internal const int TABCONTROL1_PAGE1_PODNIK3M = 102;
		internal const int TABCONTROL1_PAGE1_PODNIK4M = 103;
		internal const int TABCONTROL1_PAGE1_PODPPARTM = 104;
		internal const int TABCONTROL1_PAGE1_FIXEDTEXT1 = 105;
		internal const int TABCONTROL1_PAGE1_FIXEDTEXT2 = 106;
		internal const int TABCONTROL1_PAGE1_FIXEDTEXT3 = 107;
		internal const int TABCONTROL1_PAGE1_FIXEDTEXT4 = 108;
		internal const int TABCONTROL1_PAGE1_FIXEDTEXT5 = 109;
		internal const int TABCONTROL1_PAGE2_ICOM = 100;
		internal const int TABCONTROL1_PAGE2_PODNIKM = 101;
		internal const int TABCONTROL1_PAGE2_PODNIK3M = 102;
		internal const int TABCONTROL1_PAGE2_PODNIK4M = 103;
		internal const int TABCONTROL1_PAGE2_PODPISALM = 108;
		/// <summary>
		/// From 104 the two pages diverge: on this page FIXEDTEXT1 is 104 and PODPISALM takes 108,
		/// while on the first page FIXEDTEXT1 is 105. So FIXEDTEXT1 to 4 differ by one between the
		/// pages, and FIXEDTEXT5 is 109 on both.
		/// </summary>
		internal const int TABCONTROL1_PAGE2_FIXEDTEXT1 = 104;
		internal const int TABCONTROL1_PAGE2_FIXEDTEXT2 = 105;
		internal const int TABCONTROL1_PAGE2_FIXEDTEXT3 = 106;
		internal const int TABCONTROL1_PAGE2_FIXEDTEXT4 = 107;
		internal const int TABCONTROL1_PAGE2_FIXEDTEXT5 = 109;
	}
}
