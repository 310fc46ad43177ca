/*
 * Declares control IDs for a form as integer constants in two blocks, and each block numbers its
 * own controls from 100 upward with no gaps. The W_ODPADY_ block fills 100 through 197 with one
 * name per value. The W_ODPADYDORVELIX_ block fills 100 through 208 the same way. Beyond the names
 * it shares with the W_ODPADY_ block, it adds names such as CASPODANIA and ID_UPVS, mostly at 182
 * and above. Names in both blocks are listed alphabetically rather than by value.
 */
namespace Lormeza
{
	/// <summary>
	/// Control IDs for the search form, in two prefixed sets, W_ODPADY_ and W_ODPADYDORVELIX_.
	/// Several names match constants in WasteFormFieldIds but carry different numbers. Always
	/// qualify them with this class name, or the code addresses a different control.
	/// </summary>
	internal static class WasteSearchFieldIds
	{
		/// <summary>
		/// Button IDs in this block mostly sit above the value fields. BTNKOEF is 164, BTNNULUJ 172
		/// and BTNPRIDAT 179, while BTNUPRAVIT, BTNVYMAZAT, BTNOK and BTNOPUSTIT take 181 to 184.
		/// BTNSTORNO at 123 is the one exception.
		/// </summary>
		internal const int W_ODPADY_BTNKOEF = 164 ;

		internal const int W_ODPADY_BTNNULUJ = 172 ;

		internal const int W_ODPADY_BTNOK = 183 ;

		internal const int W_ODPADY_BTNOPUSTIT = 184 ;

		internal const int W_ODPADY_BTNPRIDAT = 179 ;

		/// <summary>
		/// BTNSTORNO is 123 here but 122 in WasteFormFieldIds and 122 under the W_ODPADYDORVELIX_
		/// prefix below.
		/// </summary>
		internal const int W_ODPADY_BTNSTORNO = 123 ;

		internal const int W_ODPADY_BTNUPRAVIT = 181 ;

		internal const int W_ODPADY_BTNVYMAZAT = 182 ;

		/// <summary>
		/// CBYTU is 193 in this block and 177 in the W_ODPADYDORVELIX_ block. WasteFormFieldIds has
		/// no constant of that name.
		/// </summary>
		internal const int W_ODPADY_CBYTU = 193 ;

		internal const int W_ODPADY_DATNAR1 = 176 ;

		internal const int W_ODPADY_DATSTORNO = 121 ;

		internal const int W_ODPADY_DATVYST = 115 ;

		internal const int W_ODPADY_DO1 = 117 ;

		internal const int W_ODPADY_DRUH = 170 ;

		/// <summary>
		/// DRUHNADOBY is 111 here, 110 under W_ODPADYDORVELIX_ and 116 in WasteFormFieldIds.
		/// </summary>
		internal const int W_ODPADY_DRUHNADOBY = 111 ;

		/// <summary>
		/// EP_DAN, ESPOLU and EUHRP_DAN (167, 165 and 166) have no W_ODPADYDORVELIX_ counterpart in
		/// this class. Code that picks a constant by prefix has no match for them in that block.
		/// </summary>
		internal const int W_ODPADY_EP_DAN = 167 ;

		internal const int W_ODPADY_ESPOLU = 165 ;

		internal const int W_ODPADY_EUHRP_DAN = 166 ;

		internal const int W_ODPADY_FIXEDTEXT10 = 142 ;

		internal const int W_ODPADY_FIXEDTEXT11 = 195 ;

		internal const int W_ODPADY_FIXEDTEXT12 = 192 ;

		internal const int W_ODPADY_FIXEDTEXT13 = 143 ;

		internal const int W_ODPADY_FIXEDTEXT18 = 149 ;

		internal const int W_ODPADY_FIXEDTEXT19 = 150 ;

		internal const int W_ODPADY_FIXEDTEXT20 = 151 ;

		internal const int W_ODPADY_FIXEDTEXT21 = 153 ;

		internal const int W_ODPADY_FIXEDTEXT22 = 154 ;

		internal const int W_ODPADY_FIXEDTEXT23 = 155 ;

		internal const int W_ODPADY_FIXEDTEXT24 = 156 ;

		internal const int W_ODPADY_FIXEDTEXT25 = 158 ;

		internal const int W_ODPADY_FIXEDTEXT27 = 163 ;

		/// <summary>
		/// FIXEDTEXT28 is 159, lower than FIXEDTEXT27 at 163, so suffix order and value order
		/// differ. In WasteFormFieldIds, FIXEDTEXT27 is 156 and FIXEDTEXT28 is 157.
		/// </summary>
		internal const int W_ODPADY_FIXEDTEXT28 = 159 ;

		internal const int W_ODPADY_FIXEDTEXTDATNAR = 188 ;

		internal const int W_ODPADY_FIXEDTEXTDATNAR1 = 189 ;

		internal const int W_ODPADY_FIXEDTEXTMENO = 186 ;

		internal const int W_ODPADY_FIXEDTEXTPRIEZV = 185 ;

		internal const int W_ODPADY_GROUPBOX1 = 140 ;

		internal const int W_ODPADY_GROUPBOX3 = 144 ;

		internal const int W_ODPADY_GROUPBOX4 = 152 ;

		internal const int W_ODPADY_IDZOZNAM = 196 ;

		internal const int W_ODPADY_KOREKCIA = 132 ;

		internal const int W_ODPADY_KS = 169 ;

		internal const int W_ODPADY_LOZKOKAP = 114 ;

		internal const int W_ODPADY_MENO1 = 175 ;

		internal const int W_ODPADY_MNOZSTVO = 113 ;

		internal const int W_ODPADY_OBDOBIE = 148 ;

		internal const int W_ODPADY_OD1 = 116 ;

		/// <summary>
		/// P_DAN is 125 here and 124 under W_ODPADYDORVELIX_, but 176 in WasteFormFieldIds, where
		/// 125 belongs to W_ODPADY_POKUTY.
		/// </summary>
		internal const int W_ODPADY_P_DAN = 125 ;

		internal const int W_ODPADY_POCET = 110 ;

		internal const int W_ODPADY_POCETA = 141 ;

		internal const int W_ODPADY_POCETB = 136 ;

		internal const int W_ODPADY_POKUTY = 128 ;

		internal const int W_ODPADY_POPLATOK = 122 ;

		internal const int W_ODPADY_POPLNADOBA = 124 ;

		internal const int W_ODPADY_POPLULOZ = 147 ;

		internal const int W_ODPADY_POVPOPL = 119 ;

		internal const int W_ODPADY_POZN = 118 ;

		internal const int W_ODPADY_POZNAMKA = 178 ;

		internal const int W_ODPADY_PRAV = 138 ;

		internal const int W_ODPADY_PRIEZV1 = 174 ;

		internal const int W_ODPADY_PRIEZVISKO = 137 ;

		internal const int W_ODPADY_RC = 171 ;

		internal const int W_ODPADY_RODCIS = 108 ;

		internal const int W_ODPADY_RODCIS1 = 109 ;

		internal const int W_ODPADY_SADZBA = 133 ;

		internal const int W_ODPADY_SADZBA1 = 135 ;

		/// <summary>
		/// SC_KS, SC_RODCIS and SC_NAZOV are 101, 102 and 103 in both blocks here and in
		/// WasteFormFieldIds. For these three, a mixed-up class or prefix still lands on the same
		/// number.
		/// </summary>
		internal const int W_ODPADY_SC_KS = 101 ;

		internal const int W_ODPADY_SC_NAZOV = 103 ;

		internal const int W_ODPADY_SC_OD1 = 105 ;

		/// <summary>
		/// SC_OD2 and SC_OD3 take 190 and 191, far from SC_OD1 at 105. Under W_ODPADYDORVELIX_ they
		/// are 174 and 175, with SC_OD1 at 104.
		/// </summary>
		internal const int W_ODPADY_SC_OD2 = 190 ;

		internal const int W_ODPADY_SC_OD3 = 191 ;

		internal const int W_ODPADY_SC_POZN = 107 ;

		internal const int W_ODPADY_SC_RODCIS = 102 ;

		internal const int W_ODPADY_SC_RODCIS1 = 145 ;

		/// <summary>
		/// SC_SALDO is 106 here and SC_POZN is 107. WasteFormFieldIds has no SC_SALDO, gives 106 to
		/// SC_POZN and puts its SC_SALDO1 at 167.
		/// </summary>
		internal const int W_ODPADY_SC_SALDO = 106 ;

		internal const int W_ODPADY_SPOLU = 131 ;

		internal const int W_ODPADY_STOLICKY = 112 ;

		internal const int W_ODPADY_SUPCIS = 194 ;

		/// <summary>
		/// TMST is 197, the highest value in this block. The W_ODPADYDORVELIX_ block continues past
		/// it up to 208.
		/// </summary>
		internal const int W_ODPADY_TMST = 197 ;

		internal const int W_ODPADY_TXT1MNOZSTVO = 160 ;

		internal const int W_ODPADY_TXTEP_DAN = 168 ;

		internal const int W_ODPADY_TXTPOCET = 146 ;

		internal const int W_ODPADY_TXTPOCETA = 134 ;

		internal const int W_ODPADY_TXTPOCETB = 157 ;

		/// <summary>
		/// TXTPOCVYVOZOV takes 104. WasteFormFieldIds gives 104 to W_ODPADY_TXTPOCZAM, and the
		/// W_ODPADYDORVELIX_ block gives it to SC_OD1.
		/// </summary>
		internal const int W_ODPADY_TXTPOCVYVOZOV = 104 ;

		internal const int W_ODPADY_TXTPOZNAMKA = 187 ;

		internal const int W_ODPADY_TXTRC = 173 ;

		internal const int W_ODPADY_TXTSADZBA = 161 ;

		internal const int W_ODPADY_TXTSADZBA1 = 162 ;

		internal const int W_ODPADY_TYP_ODPAD = 100 ;

		internal const int W_ODPADY_UHRP_DAN = 126 ;

		internal const int W_ODPADY_UHRPOK = 129 ;

		internal const int W_ODPADY_ULAVA = 120 ;

		internal const int W_ODPADY_ULICA = 139 ;

		/// <summary>
		/// ULICA1 is 177 here, the number the W_ODPADYDORVELIX_ block uses for CBYTU. Its own
		/// ULICA1 is 161.
		/// </summary>
		internal const int W_ODPADY_ULICA1 = 177 ;

		internal const int W_ODPADY_ZOZNAMVIEW = 180 ;

		internal const int W_ODPADY_ZVYSP_DAN = 127 ;

		/// <summary>
		/// Because names are sorted by spelling, finding a free or duplicate number means scanning
		/// the whole block. Every value from 100 through 197 is already taken here.
		/// </summary>
		internal const int W_ODPADY_ZVYSPOK = 130 ;

		/// <summary>
		/// The W_ODPADYDORVELIX_ block has its own numbering, with values distinct within this
		/// prefix only. Numbers here overlap the W_ODPADY_ block above. For example, 164 is
		/// W_ODPADY_BTNKOEF and also W_ODPADYDORVELIX_ZOZNAMVIEW. A bare number is therefore
		/// ambiguous in this class.
		/// </summary>
		internal const int W_ODPADYDORVELIX_BTNAKTUALIZUJ = 182 ;

		internal const int W_ODPADYDORVELIX_BTNAKTUALIZUJ1 = 183 ;

		internal const int W_ODPADYDORVELIX_BTNKOEF = 153 ;

		internal const int W_ODPADYDORVELIX_BTNNULUJ = 156 ;

		internal const int W_ODPADYDORVELIX_BTNOK = 167 ;

		internal const int W_ODPADYDORVELIX_BTNOPUSTIT = 168 ;

		internal const int W_ODPADYDORVELIX_BTNPRIDAT = 163 ;

		internal const int W_ODPADYDORVELIX_BTNSTORNO = 122 ;

		internal const int W_ODPADYDORVELIX_BTNUPRAVIT = 165 ;

		internal const int W_ODPADYDORVELIX_BTNVYMAZAT = 166 ;
		
		/// <summary>
		/// BTNZOBRAZPRILOHY is 204. The block's other buttons sit at 153 to 168 and at 182 and 183,
		/// with BTNSTORNO at 122.
		/// </summary>
		internal const int W_ODPADYDORVELIX_BTNZOBRAZPRILOHY = 204 ;

		/// <summary>
		/// From 188 upward, most names pair with a TXT-prefixed name on the next value. Examples
		/// are ID_UPVS 188 with TXTID_UPVS 189, CASPODANIA 193 with TXTCASPODANIA 194, and
		/// DATUMPREVZATIA 202 with TXTDATUMPREVZATIA 203.
		/// </summary>
		internal const int W_ODPADYDORVELIX_CASPODANIA = 193 ;

		internal const int W_ODPADYDORVELIX_CBYTU = 177 ;

		internal const int W_ODPADYDORVELIX_DATNAR1 = 160 ;

		internal const int W_ODPADYDORVELIX_DATSTORNO = 120 ;

		internal const int W_ODPADYDORVELIX_DATUMNOTIFIKACIE = 200 ;

		internal const int W_ODPADYDORVELIX_DATUMPODANIA = 195 ;

		internal const int W_ODPADYDORVELIX_DATUMPREVZATIA = 202 ;

		internal const int W_ODPADYDORVELIX_DATVYST = 114 ;

		internal const int W_ODPADYDORVELIX_DO1 = 116 ;

		internal const int W_ODPADYDORVELIX_DRUH = 154 ;

		internal const int W_ODPADYDORVELIX_DRUHNADOBY = 110 ;

		internal const int W_ODPADYDORVELIX_FIXEDTEXT10 = 139 ;

		internal const int W_ODPADYDORVELIX_FIXEDTEXT11 = 179 ;

		internal const int W_ODPADYDORVELIX_FIXEDTEXT12 = 176 ;

		internal const int W_ODPADYDORVELIX_FIXEDTEXT13 = 140 ;

		internal const int W_ODPADYDORVELIX_FIXEDTEXT18 = 144 ;

		internal const int W_ODPADYDORVELIX_FIXEDTEXT19 = 145 ;

		internal const int W_ODPADYDORVELIX_FIXEDTEXT20 = 146 ;
		
		/// <summary>
		/// FIXEDTEXT21 is 206, while FIXEDTEXT20 and FIXEDTEXT22 are 146 and 147, so looking up a
		/// FIXEDTEXT value by its suffix gives no hint of its number.
		/// </summary>
		internal const int W_ODPADYDORVELIX_FIXEDTEXT21 = 206 ;

		internal const int W_ODPADYDORVELIX_FIXEDTEXT22 = 147 ;

		internal const int W_ODPADYDORVELIX_FIXEDTEXT23 = 148 ;

		internal const int W_ODPADYDORVELIX_FIXEDTEXT24 = 149 ;

		internal const int W_ODPADYDORVELIX_FIXEDTEXT28 = 151 ;
		
		internal const int W_ODPADYDORVELIX_FIXEDTEXT29 = 207 ;

		internal const int W_ODPADYDORVELIX_FIXEDTEXTDATNAR = 172 ;

		internal const int W_ODPADYDORVELIX_FIXEDTEXTDATNAR1 = 173 ;

		internal const int W_ODPADYDORVELIX_FIXEDTEXTMENO = 170 ;

		internal const int W_ODPADYDORVELIX_FIXEDTEXTPRIEZV = 169 ;
		
		internal const int W_ODPADYDORVELIX_FORMAVYSTUPU = 191 ;
		
		/// <summary>
		/// GROUPBOX3 is 208, the highest value in this class. This block has no GROUPBOX1 or
		/// GROUPBOX4, which the W_ODPADY_ block has at 140 and 152.
		/// </summary>
		internal const int W_ODPADYDORVELIX_GROUPBOX3 = 208 ;

		internal const int W_ODPADYDORVELIX_GROUPBOX7 = 186 ;

		internal const int W_ODPADYDORVELIX_GROUPUPVS = 197 ;

		internal const int W_ODPADYDORVELIX_ID_UPVS = 188 ;

		internal const int W_ODPADYDORVELIX_IDZOZNAM = 180 ;

		internal const int W_ODPADYDORVELIX_KOREKCIA = 131 ;

		/// <summary>
		/// KS is 184 here and 169 in the W_ODPADY_ block. SC_KS1 at 185 has no W_ODPADY_
		/// counterpart.
		/// </summary>
		internal const int W_ODPADYDORVELIX_KS = 184 ;

		internal const int W_ODPADYDORVELIX_LOZKOKAP = 113 ;

		internal const int W_ODPADYDORVELIX_MENO1 = 159 ;

		internal const int W_ODPADYDORVELIX_MNOZSTVO = 112 ;

		internal const int W_ODPADYDORVELIX_OBDOBIE = 143 ;

		internal const int W_ODPADYDORVELIX_OD1 = 115 ;

		internal const int W_ODPADYDORVELIX_P_DAN = 124 ;

		internal const int W_ODPADYDORVELIX_POCET = 109 ;

		internal const int W_ODPADYDORVELIX_POCETA = 138 ;

		internal const int W_ODPADYDORVELIX_POCETB = 134 ;
		
		internal const int W_ODPADYDORVELIX_POCETPRILOH = 198 ;

		internal const int W_ODPADYDORVELIX_POKUTY = 127 ;
		
		internal const int W_ODPADYDORVELIX_POPIS_WS = 187 ;

		internal const int W_ODPADYDORVELIX_POPLATOK = 121 ;

		internal const int W_ODPADYDORVELIX_POPLNADOBA = 123 ;

		internal const int W_ODPADYDORVELIX_POPLULOZ = 142 ;

		internal const int W_ODPADYDORVELIX_POVPOPL = 118 ;

		internal const int W_ODPADYDORVELIX_POZN = 117 ;

		internal const int W_ODPADYDORVELIX_POZNAMKA = 162 ;

		internal const int W_ODPADYDORVELIX_PRAV = 136 ;

		internal const int W_ODPADYDORVELIX_PRIEZV1 = 158 ;

		internal const int W_ODPADYDORVELIX_PRIEZVISKO = 135 ;

		internal const int W_ODPADYDORVELIX_RC = 155 ;

		internal const int W_ODPADYDORVELIX_RODCIS = 107 ;

		internal const int W_ODPADYDORVELIX_RODCIS1 = 108 ;

		internal const int W_ODPADYDORVELIX_SADZBA = 132 ;

		internal const int W_ODPADYDORVELIX_SADZBA1 = 133 ;

		internal const int W_ODPADYDORVELIX_SC_KS = 101 ;

		internal const int W_ODPADYDORVELIX_SC_KS1 = 185 ;

		internal const int W_ODPADYDORVELIX_SC_NAZOV = 103 ;

		internal const int W_ODPADYDORVELIX_SC_OD1 = 104 ;

		internal const int W_ODPADYDORVELIX_SC_OD2 = 174 ;

		internal const int W_ODPADYDORVELIX_SC_OD3 = 175 ;

		internal const int W_ODPADYDORVELIX_SC_POZN = 106 ;

		internal const int W_ODPADYDORVELIX_SC_RODCIS = 102 ;

		internal const int W_ODPADYDORVELIX_SC_SALDO = 105 ;

		internal const int W_ODPADYDORVELIX_SPOLU = 130 ;

		internal const int W_ODPADYDORVELIX_STOLICKY = 111 ;

		internal const int W_ODPADYDORVELIX_SUPCIS = 178 ;

		internal const int W_ODPADYDORVELIX_TMST = 181 ;

		internal const int W_ODPADYDORVELIX_TXTCASPODANIA = 194 ;

		internal const int W_ODPADYDORVELIX_TXTDATUMNOTIFIKACIE = 201 ;

		internal const int W_ODPADYDORVELIX_TXTDATUMPODANIA = 196 ;

		internal const int W_ODPADYDORVELIX_TXTDATUMPREVZATIA = 203 ;

		/// <summary>
		/// TXTDRUHNADOBY at 150 and TXTPOCETNADOB at 152 exist only in this block. They fall
		/// between FIXEDTEXT24 at 149, FIXEDTEXT28 at 151 and BTNKOEF at 153.
		/// </summary>
		internal const int W_ODPADYDORVELIX_TXTDRUHNADOBY = 150 ;
		
		internal const int W_ODPADYDORVELIX_TXTFORMAVYSTUPU = 192 ;
		
		internal const int W_ODPADYDORVELIX_TXTID_UPVS = 189 ;

		internal const int W_ODPADYDORVELIX_TXTPOCET = 141 ;

		internal const int W_ODPADYDORVELIX_TXTPOCETNADOB = 152 ;

		internal const int W_ODPADYDORVELIX_TXTPOCETPRILOH = 199 ;

		internal const int W_ODPADYDORVELIX_TXTPOZNAMKA = 171 ;
		
		internal const int W_ODPADYDORVELIX_TXTRC = 157 ;

		internal const int W_ODPADYDORVELIX_TXTTYP_WS = 205 ;

		internal const int W_ODPADYDORVELIX_TYP_ODPAD = 100 ;

		/// <summary>
		/// TYP_WS is 190, but TXTTYP_WS is 205, so this pair does not sit on adjacent values like
		/// the ones around it.
		/// </summary>
		internal const int W_ODPADYDORVELIX_TYP_WS = 190 ;

		internal const int W_ODPADYDORVELIX_UHRP_DAN = 125 ;

		internal const int W_ODPADYDORVELIX_UHRPOK = 128 ;

		internal const int W_ODPADYDORVELIX_ULAVA = 119 ;

		internal const int W_ODPADYDORVELIX_ULICA = 137 ;

		internal const int W_ODPADYDORVELIX_ULICA1 = 161 ;

		internal const int W_ODPADYDORVELIX_ZOZNAMVIEW = 164 ;

		internal const int W_ODPADYDORVELIX_ZVYSP_DAN = 126 ;

		/// <summary>
		/// ZVYSPOK is 129 here and 130 in the W_ODPADY_ block. Many shared names in the low range
		/// differ by one in the same way, such as ULAVA at 119 against 120 and POPLATOK at 121
		/// against 122, so a constant from the wrong prefix lands on a neighbouring control.
		/// </summary>
		internal const int W_ODPADYDORVELIX_ZVYSPOK = 129 ;
	}
}
