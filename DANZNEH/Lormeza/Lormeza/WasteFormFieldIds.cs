/*
 * Holds integer control IDs for a waste form as compile-time constants, in two parallel blocks of
 * 77 entries each. The first block, prefixed W_ODPADY_, gives each value from 100 through 176 to
 * exactly one name. The second block mixes W_ODPADYROHOZNIK_ names with Bulk-prefixed names and
 * repeats the first block entry for entry, so each of its constants equals the W_ODPADY_ constant
 * in the same position. Being const, the values are inlined wherever they are used.
 */
namespace Lormeza
{
	internal static class WasteFormFieldIds
	{
		/// <summary>
		/// BTNSTORNO is 122 here. WasteSearchFieldIds gives the same name 123, and in this class
		/// 123 belongs to W_ODPADY_POPLNADOBA, so using the wrong class's constant silently targets
		/// another control.
		/// </summary>
		internal const int W_ODPADY_BTNSTORNO = 122 ;

		internal const int W_ODPADY_DATSTORNO = 120 ;

		internal const int W_ODPADY_DATVYST = 113 ;

		internal const int W_ODPADY_DO1 = 115 ;

		/// <summary>
		/// DRUHNADOBY is 116 here, 111 under the same name in WasteSearchFieldIds, and 110 under
		/// W_ODPADYDORVELIX_DRUHNADOBY there, so this one name has three different values across
		/// the two classes.
		/// </summary>
		internal const int W_ODPADY_DRUHNADOBY = 116 ;

		internal const int W_ODPADY_EP_DAN = 173 ;

		internal const int W_ODPADY_ESPOLU = 165 ;

		internal const int W_ODPADY_EUHRP_DAN = 172 ;

		internal const int W_ODPADY_FIXEDTEXT10 = 139 ;

		internal const int W_ODPADY_FIXEDTEXT13 = 169 ;

		internal const int W_ODPADY_FIXEDTEXT18 = 146 ;

		internal const int W_ODPADY_FIXEDTEXT19 = 147 ;

		internal const int W_ODPADY_FIXEDTEXT20 = 148 ;

		internal const int W_ODPADY_FIXEDTEXT21 = 150 ;

		internal const int W_ODPADY_FIXEDTEXT22 = 151 ;

		/// <summary>
		/// FIXEDTEXT23 is 175, far from the 146 to 157 run that most other FIXEDTEXT names here
		/// occupy, so the suffix numbers do not follow value order.
		/// </summary>
		internal const int W_ODPADY_FIXEDTEXT23 = 175 ;

		internal const int W_ODPADY_FIXEDTEXT24 = 152 ;

		internal const int W_ODPADY_FIXEDTEXT25 = 154 ;

		internal const int W_ODPADY_FIXEDTEXT26 = 155 ;

		internal const int W_ODPADY_FIXEDTEXT27 = 156 ;

		internal const int W_ODPADY_FIXEDTEXT28 = 157 ;

		internal const int W_ODPADY_FIXEDTEXT33 = 164 ;

		internal const int W_ODPADY_GROUPBOX1 = 137 ;

		internal const int W_ODPADY_GROUPBOX3 = 140 ;

		internal const int W_ODPADY_GROUPBOX4 = 149 ;

		internal const int W_ODPADY_KOREKCIA = 128 ;

		internal const int W_ODPADY_KS = 134 ;

		internal const int W_ODPADY_LOZKOKAP = 110 ;

		internal const int W_ODPADY_MNOZSTVO = 111 ;

		internal const int W_ODPADY_OBDOBIE = 145 ;

		internal const int W_ODPADY_OD1 = 114 ;

		internal const int W_ODPADY_P_DAN = 176 ;

		internal const int W_ODPADY_POCDNI = 163 ;

		internal const int W_ODPADY_POCET = 109 ;

		internal const int W_ODPADY_POCETA = 138 ;

		internal const int W_ODPADY_POCETB = 132 ;

		internal const int W_ODPADY_POKUTY = 125 ;

		internal const int W_ODPADY_POPLATOK = 121 ;

		internal const int W_ODPADY_POPLNADOBA = 123 ;

		internal const int W_ODPADY_POVPOPL = 118 ;

		internal const int W_ODPADY_POZN = 117 ;

		internal const int W_ODPADY_PRAV = 135 ;

		internal const int W_ODPADY_PRIEZVISKO = 133 ;

		internal const int W_ODPADY_RODCIS = 107 ;

		internal const int W_ODPADY_RODCIS1 = 108 ;

		internal const int W_ODPADY_SADZBA = 129 ;

		internal const int W_ODPADY_SADZBA1 = 131 ;

		internal const int W_ODPADY_SC_KS = 101 ;

		internal const int W_ODPADY_SC_NAZOV = 103 ;

		internal const int W_ODPADY_SC_OD1 = 105 ;

		internal const int W_ODPADY_SC_POZN = 106 ;

		internal const int W_ODPADY_SC_RODCIS = 102 ;
		
		internal const int W_ODPADY_SC_RODCIS1 = 141 ;

		internal const int W_ODPADY_SC_SALDO1 = 167 ;

		internal const int W_ODPADY_SPOLU = 168 ;

		internal const int W_ODPADY_STOLICKY = 112 ;

		internal const int W_ODPADY_TXT1MNOZSTVO = 160 ;

		internal const int W_ODPADY_TXTEP_DAN = 174 ;

		internal const int W_ODPADY_TXTESPOLU = 166 ;

		internal const int W_ODPADY_TXTEUHRP_DAN = 171 ;

		internal const int W_ODPADY_TXTLOZKO = 159 ;

		internal const int W_ODPADY_TXTLOZKOKAP = 143 ;

		internal const int W_ODPADY_TXTMNOZSTVO = 144 ;

		internal const int W_ODPADY_TXTPOCET = 142 ;

		internal const int W_ODPADY_TXTPOCETA = 130 ;

		internal const int W_ODPADY_TXTPOCETB = 153 ;

		internal const int W_ODPADY_TXTPOCZAM = 104 ;

		internal const int W_ODPADY_TXTSADZBA = 161 ;

		internal const int W_ODPADY_TXTSADZBA1 = 162 ;

		internal const int W_ODPADY_TXTSTOLICKY = 158 ;

		/// <summary>
		/// TYP_ODPAD is 100, the lowest value in the block. It is also 100 in both blocks of
		/// WasteSearchFieldIds, as SC_KS, SC_RODCIS and SC_NAZOV are 101 to 103 in all of them.
		/// These are among the few names whose value agrees everywhere.
		/// </summary>
		internal const int W_ODPADY_TYP_ODPAD = 100 ;

		internal const int W_ODPADY_UHRP_DAN = 170 ;

		internal const int W_ODPADY_UHRPOK = 126 ;

		internal const int W_ODPADY_ULAVA = 119 ;

		internal const int W_ODPADY_ULICA = 136 ;

		internal const int W_ODPADY_ZVYSP_DAN = 124 ;

		internal const int W_ODPADY_ZVYSPOK = 127 ;

		/// <summary>
		/// The second block starts here and keeps the order and values of the W_ODPADY_ block, so
		/// W_ODPADYROHOZNIK_BTNSTORNO and W_ODPADY_BTNSTORNO are both 122. Nothing ties the two
		/// entries together, so editing one leaves its twin unchanged.
		/// </summary>
		internal const int W_ODPADYROHOZNIK_BTNSTORNO = 122 ;

		internal const int W_ODPADYROHOZNIK_DATSTORNO = 120 ;

		internal const int W_ODPADYROHOZNIK_DATVYST = 113 ;

		/// <summary>
		/// Bulk-prefixed names sit in the slot of the W_ODPADY_ entry they match and take its
		/// value. BulkTo1 is 115 like W_ODPADY_DO1, and BulkContainerType is 116 like
		/// W_ODPADY_DRUHNADOBY.
		/// </summary>
		internal const int BulkTo1 = 115 ;

		internal const int BulkContainerType = 116 ;

		internal const int BulkEpTax = 173 ;

		internal const int W_ODPADYROHOZNIK_ESPOLU = 165 ;

		internal const int BulkEuhrpTax = 172 ;

		internal const int W_ODPADYROHOZNIK_FIXEDTEXT10 = 139 ;

		internal const int W_ODPADYROHOZNIK_FIXEDTEXT13 = 169 ;

		internal const int W_ODPADYROHOZNIK_FIXEDTEXT18 = 146 ;

		internal const int W_ODPADYROHOZNIK_FIXEDTEXT19 = 147 ;

		internal const int W_ODPADYROHOZNIK_FIXEDTEXT20 = 148 ;

		internal const int W_ODPADYROHOZNIK_FIXEDTEXT21 = 150 ;

		internal const int W_ODPADYROHOZNIK_FIXEDTEXT22 = 151 ;

		internal const int W_ODPADYROHOZNIK_FIXEDTEXT23 = 175 ;

		internal const int W_ODPADYROHOZNIK_FIXEDTEXT24 = 152 ;

		internal const int W_ODPADYROHOZNIK_FIXEDTEXT25 = 154 ;

		internal const int W_ODPADYROHOZNIK_FIXEDTEXT26 = 155 ;

		internal const int W_ODPADYROHOZNIK_FIXEDTEXT27 = 156 ;

		internal const int W_ODPADYROHOZNIK_FIXEDTEXT28 = 157 ;

		internal const int W_ODPADYROHOZNIK_FIXEDTEXT33 = 164 ;

		internal const int W_ODPADYROHOZNIK_GROUPBOX1 = 137 ;

		internal const int W_ODPADYROHOZNIK_GROUPBOX3 = 140 ;

		internal const int W_ODPADYROHOZNIK_GROUPBOX4 = 149 ;

		internal const int BulkCorrection = 128 ;

		internal const int BulkSymbolKs = 134 ;

		internal const int BulkCapacity = 110 ;

		internal const int BulkQuantity = 111 ;

		internal const int W_ODPADYROHOZNIK_OBDOBIE = 145 ;

		internal const int BulkFrom1 = 114 ;

		internal const int BulkPTax = 176 ;

		internal const int BulkDaysCount = 163 ;

		internal const int W_ODPADYROHOZNIK_POCET = 109 ;

		internal const int W_ODPADYROHOZNIK_POCETA = 138 ;

		internal const int W_ODPADYROHOZNIK_POCETB = 132 ;

		internal const int W_ODPADYROHOZNIK_POKUTY = 125 ;

		internal const int W_ODPADYROHOZNIK_POPLATOK = 121 ;

		internal const int W_ODPADYROHOZNIK_POPLNADOBA = 123 ;

		internal const int W_ODPADYROHOZNIK_POVPOPL = 118 ;

		internal const int BulkNote = 117 ;

		internal const int W_ODPADYROHOZNIK_PRAV = 135 ;

		internal const int W_ODPADYROHOZNIK_PRIEZVISKO = 133 ;

		internal const int W_ODPADYROHOZNIK_RODCIS = 107 ;

		internal const int W_ODPADYROHOZNIK_RODCIS1 = 108 ;

		internal const int BulkRate = 129 ;

		internal const int BulkRate1 = 131 ;

		internal const int BulkScKs = 101 ;

		internal const int BulkScName = 103 ;

		internal const int BulkScFrom1 = 105 ;

		internal const int BulkScNote = 106 ;

		internal const int W_ODPADYROHOZNIK_SC_RODCIS = 102 ;

		internal const int W_ODPADYROHOZNIK_SC_RODCIS1 = 141 ;

		internal const int W_ODPADYROHOZNIK_SC_SALDO1 = 167 ;

		internal const int W_ODPADYROHOZNIK_SPOLU = 168 ;

		internal const int W_ODPADYROHOZNIK_STOLICKY = 112 ;

		internal const int BulkText1Quantity = 160 ;

		internal const int W_ODPADYROHOZNIK_TXTEP_DAN = 174 ;

		internal const int W_ODPADYROHOZNIK_TXTESPOLU = 166 ;

		internal const int BulkTextEuhrpTax = 171 ;

		/// <summary>
		/// BulkTextCapacity is 159, the value of W_ODPADY_TXTLOZKO, not of W_ODPADY_TXTLOZKOKAP,
		/// which BulkTextCapacityCap holds at 143.
		/// </summary>
		internal const int BulkTextCapacity = 159 ;

		internal const int BulkTextCapacityCap = 143 ;

		internal const int BulkTextQuantity = 144 ;

		internal const int W_ODPADYROHOZNIK_TXTPOCET = 142 ;

		internal const int W_ODPADYROHOZNIK_TXTPOCETA = 130 ;

		internal const int BulkTextCountB = 153 ;

		/// <summary>
		/// BulkTextCountSeq is 104, the value of W_ODPADY_TXTPOCZAM. The search form class gives
		/// 104 to W_ODPADY_TXTPOCVYVOZOV instead.
		/// </summary>
		internal const int BulkTextCountSeq = 104 ;

		internal const int BulkTextRate = 161 ;

		internal const int BulkTextRate1 = 162 ;

		internal const int W_ODPADYROHOZNIK_TXTSTOLICKY = 158 ;

		internal const int W_ODPADYROHOZNIK_TYP_ODPAD = 100 ;

		internal const int BulkUhrpTax = 170 ;

		internal const int BulkUhrpOk = 126 ;

		internal const int W_ODPADYROHOZNIK_ULAVA = 119 ;

		internal const int W_ODPADYROHOZNIK_ULICA = 136 ;

		internal const int BulkZvyspTax = 124 ;

		/// <summary>
		/// The block ends at 127, the value of W_ODPADY_ZVYSPOK. Together the two blocks hold 154
		/// constants but only 77 distinct numbers.
		/// </summary>
		internal const int BulkZvyspOk = 127 ;
	}
}
