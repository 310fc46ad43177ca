using XSharp.RT;
using XSharp;

namespace Z23_pelnevik
{
    internal static class WasteFormControls
    {
        #region Window/Controls constants

		internal const int W_ODPADY_BTNSTORNO = 121; // W_ODPADY_BTNSTORNO_ID;
		internal const int W_ODPADY_DATSTORNO = 119; // W_ODPADY_DATSTORNO_ID;
		internal const int W_ODPADY_DATVYST = 112; // W_ODPADY_DATVYST_ID;
		internal const int W_ODPADY_DO1 = 114; // W_ODPADY_DO1_ID;
		internal const int W_ODPADY_DRUHNADOBY = 115; // W_ODPADY_DRUHNADOBY_ID;
		internal const int W_ODPADY_EP_DAN = 160; // W_ODPADY_EP_DAN_ID;
		internal const int W_ODPADY_ESPOLU = 156; // W_ODPADY_ESPOLU_ID;
		internal const int W_ODPADY_EUHRP_DAN = 158; // W_ODPADY_EUHRP_DAN_ID;
		internal const int W_ODPADY_FIXEDTEXT10 = 137; // W_ODPADY_FIXEDTEXT10_ID;
		internal const int W_ODPADY_FIXEDTEXT13 = 138; // W_ODPADY_FIXEDTEXT13_ID;
		internal const int W_ODPADY_FIXEDTEXT14 = 142; // W_ODPADY_FIXEDTEXT14_ID;
		internal const int W_ODPADY_FIXEDTEXT15 = 143; // W_ODPADY_FIXEDTEXT15_ID;
		internal const int W_ODPADY_FIXEDTEXT18 = 143; // W_ODPADY_FIXEDTEXT18_ID;
		internal const int W_ODPADY_FIXEDTEXT19 = 144; // W_ODPADY_FIXEDTEXT19_ID;
		internal const int W_ODPADY_FIXEDTEXT20 = 145; // W_ODPADY_FIXEDTEXT20_ID;
		internal const int W_ODPADY_FIXEDTEXT21 = 147; // W_ODPADY_FIXEDTEXT21_ID;
		internal const int W_ODPADY_FIXEDTEXT22 = 148; // W_ODPADY_FIXEDTEXT22_ID;
		internal const int W_ODPADY_FIXEDTEXT23 = 149; // W_ODPADY_FIXEDTEXT23_ID;
		internal const int W_ODPADY_FIXEDTEXT24 = 150; // W_ODPADY_FIXEDTEXT24_ID;
		internal const int W_ODPADY_FIXEDTEXT25 = 151; // W_ODPADY_FIXEDTEXT25_ID;
		internal const int W_ODPADY_FIXEDTEXT27 = 153; // W_ODPADY_FIXEDTEXT27_ID;
		internal const int W_ODPADY_FIXEDTEXT28 = 154; // W_ODPADY_FIXEDTEXT28_ID;
		internal const int W_ODPADY_GROUPBOX1 = 136; // W_ODPADY_GROUPBOX1_ID;
		internal const int W_ODPADY_GROUPBOX3 = 139; // W_ODPADY_GROUPBOX3_ID;
		internal const int W_ODPADY_GROUPBOX4 = 146; // W_ODPADY_GROUPBOX4_ID;
		internal const int W_ODPADY_KOREKCIA = 130; // W_ODPADY_KOREKCIA_ID;
		internal const int W_ODPADY_KS = 133; // W_ODPADY_KS_ID;
		internal const int W_ODPADY_OBDOBIE = 142; // W_ODPADY_OBDOBIE_ID;
		internal const int W_ODPADY_OD1 = 113; // W_ODPADY_OD1_ID;
		internal const int W_ODPADY_P_DAN = 123; // W_ODPADY_P_DAN_ID;
		internal const int W_ODPADY_POCET = 110; // W_ODPADY_POCET_ID;
		internal const int W_ODPADY_POKUTY = 126; // W_ODPADY_POKUTY_ID;
		internal const int W_ODPADY_POPLATOK = 120; // W_ODPADY_POPLATOK_ID;
		internal const int W_ODPADY_POPLNADOBA = 122; // W_ODPADY_POPLNADOBA_ID;
		internal const int W_ODPADY_POVPOPL = 117; // W_ODPADY_POVPOPL_ID;
		internal const int W_ODPADY_POZN = 116; // W_ODPADY_POZN_ID;
		internal const int W_ODPADY_PRAV = 134; // W_ODPADY_PRAV_ID;
		internal const int W_ODPADY_PRIEZVISKO = 132; // W_ODPADY_PRIEZVISKO_ID;
		internal const int W_ODPADY_RODCIS = 108; // W_ODPADY_RODCIS_ID;
		internal const int W_ODPADY_RODCIS1 = 109; // W_ODPADY_RODCIS1_ID;
		internal const int W_ODPADY_SADZBA = 131; // W_ODPADY_SADZBA_ID;
		internal const int W_ODPADY_SC_KS = 101; // W_ODPADY_SC_KS_ID;
		internal const int W_ODPADY_SC_NAZOV = 103; // W_ODPADY_SC_NAZOV_ID;
		internal const int W_ODPADY_SC_OD1 = 105; // W_ODPADY_SC_OD1_ID;
		internal const int W_ODPADY_SC_POZN = 107; // W_ODPADY_SC_POZN_ID;
		internal const int W_ODPADY_SC_RODCIS = 102; // W_ODPADY_SC_RODCIS_ID;
		internal const int W_ODPADY_SC_RODCIS1 = 140; // W_ODPADY_SC_RODCIS1_ID;
		internal const int W_ODPADY_SC_SALDO = 106; // W_ODPADY_SC_SALDO_ID;
		internal const int W_ODPADY_SPOLU = 129; // W_ODPADY_SPOLU_ID;
		internal const int W_ODPADY_STOLICKY = 111; // W_ODPADY_STOLICKY_ID;
		internal const int W_ODPADY_TXTEP_DAN = 159; // W_ODPADY_TXTEP_DAN_ID;
		internal const int W_ODPADY_TXTESPOLU = 155; // W_ODPADY_TXTESPOLU_ID;
		internal const int W_ODPADY_TXTEUHRP_DAN = 157; // W_ODPADY_TXTEUHRP_DAN_ID;
		internal const int W_ODPADY_TXTPOCET = 141; // W_ODPADY_TXTPOCET_ID;
		internal const int W_ODPADY_TXTPOCZAM = 104; // W_ODPADY_TXTPOCZAM_ID;
		internal const int W_ODPADY_TXTSTOLICIEK = 152; // W_ODPADY_TXTSTOLICIEK_ID;
		internal const int W_ODPADY_TYP_ODPAD = 100; // W_ODPADY_TYP_ODPAD_ID;
		internal const int W_ODPADY_UHRP_DAN = 124; // W_ODPADY_UHRP_DAN_ID;
		internal const int W_ODPADY_UHRPOK = 127; // W_ODPADY_UHRPOK_ID;
		internal const int W_ODPADY_ULAVA = 118; // W_ODPADY_ULAVA_ID;
		internal const int W_ODPADY_ULICA = 135; // W_ODPADY_ULICA_ID;
		internal const int W_ODPADY_ZVYSP_DAN = 125; // W_ODPADY_ZVYSP_DAN_ID;
		internal const int W_ODPADY_ZVYSPOK = 128; // W_ODPADY_ZVYSPOK_ID;

        #endregion
	}
}
