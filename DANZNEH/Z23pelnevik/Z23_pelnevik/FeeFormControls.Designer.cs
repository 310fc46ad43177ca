using XSharp.RT;
using XSharp;

namespace Z23_pelnevik
{
    internal static class FeeFormControls
    {
        #region Window/Controls constants

		internal const int W_STOCNE_BTNVYTVORSPLATKUGAJARY = 160; // W_STOCNE_BTNVYTVORSPLATKUGAJARY_ID;
		internal const int W_STOCNE_CFAKTURY = 191; // W_STOCNE_CFAKTURY_ID;
		internal const int W_STOCNE_DATMONTAZE = 119; // W_STOCNE_DATMONTAZE_ID;
		internal const int W_STOCNE_DATODCIT = 136; // W_STOCNE_DATODCIT_ID;
		internal const int W_STOCNE_DATODCIT1 = 132; // W_STOCNE_DATODCIT1_ID;
		internal const int W_STOCNE_DATODCIT2 = 128; // W_STOCNE_DATODCIT2_ID;
		internal const int W_STOCNE_DATODCIT3 = 124; // W_STOCNE_DATODCIT3_ID;
		internal const int W_STOCNE_DATPRIPOJKY = 120; // W_STOCNE_DATPRIPOJKY_ID;
		internal const int W_STOCNE_DATVYST = 186; // W_STOCNE_DATVYST_ID;
		internal const int W_STOCNE_DICO = 103; // W_STOCNE_DICO_ID;
		internal const int W_STOCNE_DOKLAD = 122; // W_STOCNE_DOKLAD_ID;
		internal const int W_STOCNE_EP_DAN = 163; // W_STOCNE_EP_DAN_ID;
		internal const int W_STOCNE_ESPOLU = 161; // W_STOCNE_ESPOLU_ID;
		internal const int W_STOCNE_EUHRP_DAN = 162; // W_STOCNE_EUHRP_DAN_ID;
		internal const int W_STOCNE_FIXEDTEXT10 = 159; // W_STOCNE_FIXEDTEXT10_ID;
		internal const int W_STOCNE_FIXEDTEXT27 = 153; // W_STOCNE_FIXEDTEXT27_ID;
		internal const int W_STOCNE_FIXEDTEXT30 = 164; // W_STOCNE_FIXEDTEXT30_ID;
		internal const int W_STOCNE_FIXEDTEXT31 = 165; // W_STOCNE_FIXEDTEXT31_ID;
		internal const int W_STOCNE_FIXEDTEXT32 = 166; // W_STOCNE_FIXEDTEXT32_ID;
		internal const int W_STOCNE_FIXEDTEXT33 = 167; // W_STOCNE_FIXEDTEXT33_ID;
		internal const int W_STOCNE_FIXEDTEXT34 = 171; // W_STOCNE_FIXEDTEXT34_ID;
		internal const int W_STOCNE_FIXEDTEXT35 = 168; // W_STOCNE_FIXEDTEXT35_ID;
		internal const int W_STOCNE_FIXEDTEXT36 = 169; // W_STOCNE_FIXEDTEXT36_ID;
		internal const int W_STOCNE_FIXEDTEXT37 = 170; // W_STOCNE_FIXEDTEXT37_ID;
		internal const int W_STOCNE_FIXEDTEXT38 = 172; // W_STOCNE_FIXEDTEXT38_ID;
		internal const int W_STOCNE_FIXEDTEXT39 = 173; // W_STOCNE_FIXEDTEXT39_ID;
		internal const int W_STOCNE_FIXEDTEXT40 = 174; // W_STOCNE_FIXEDTEXT40_ID;
		internal const int W_STOCNE_FIXEDTEXT41 = 175; // W_STOCNE_FIXEDTEXT41_ID;
		internal const int W_STOCNE_FIXEDTEXT42 = 176; // W_STOCNE_FIXEDTEXT42_ID;
		internal const int W_STOCNE_FIXEDTEXT43 = 182; // W_STOCNE_FIXEDTEXT43_ID;
		internal const int W_STOCNE_FIXEDTEXT44 = 183; // W_STOCNE_FIXEDTEXT44_ID;
		internal const int W_STOCNE_FIXEDTEXT45 = 189; // W_STOCNE_FIXEDTEXT45_ID;
		internal const int W_STOCNE_FIXEDTEXT9 = 150; // W_STOCNE_FIXEDTEXT9_ID;
		internal const int W_STOCNE_GROUPBOX3 = 147; // W_STOCNE_GROUPBOX3_ID;
		internal const int W_STOCNE_GROUPBOX6 = 151; // W_STOCNE_GROUPBOX6_ID;
		internal const int W_STOCNE_JEDCENA = 109; // W_STOCNE_JEDCENA_ID;
		internal const int W_STOCNE_KONSTAV = 135; // W_STOCNE_KONSTAV_ID;
		internal const int W_STOCNE_KONSTAV1 = 131; // W_STOCNE_KONSTAV1_ID;
		internal const int W_STOCNE_KONSTAV2 = 127; // W_STOCNE_KONSTAV2_ID;
		internal const int W_STOCNE_KONSTAV3 = 123; // W_STOCNE_KONSTAV3_ID;
		internal const int W_STOCNE_KOREKCIA = 177; // W_STOCNE_KOREKCIA_ID;
		internal const int W_STOCNE_KS = 106; // W_STOCNE_KS_ID;
		internal const int W_STOCNE_MNOZSTVO = 108; // W_STOCNE_MNOZSTVO_ID;
		internal const int W_STOCNE_OBDOBIE = 185; // W_STOCNE_OBDOBIE_ID;
		internal const int W_STOCNE_ODBMIESTO = 104; // W_STOCNE_ODBMIESTO_ID;
		internal const int W_STOCNE_P_DAN = 139; // W_STOCNE_P_DAN_ID;
		internal const int W_STOCNE_PLATSTOCNE1 = 114; // W_STOCNE_PLATSTOCNE1_ID;
		internal const int W_STOCNE_PLATSTOCNE2 = 115; // W_STOCNE_PLATSTOCNE2_ID;
		internal const int W_STOCNE_PLATSTOCNE3 = 116; // W_STOCNE_PLATSTOCNE3_ID;
		internal const int W_STOCNE_PLATSTOCNE4 = 117; // W_STOCNE_PLATSTOCNE4_ID;
		internal const int W_STOCNE_PLATVODNE1 = 110; // W_STOCNE_PLATVODNE1_ID;
		internal const int W_STOCNE_PLATVODNE2 = 111; // W_STOCNE_PLATVODNE2_ID;
		internal const int W_STOCNE_PLATVODNE3 = 112; // W_STOCNE_PLATVODNE3_ID;
		internal const int W_STOCNE_PLATVODNE4 = 113; // W_STOCNE_PLATVODNE4_ID;
		internal const int W_STOCNE_POCSTAV = 121; // W_STOCNE_POCSTAV_ID;
		internal const int W_STOCNE_POKUTY = 158; // W_STOCNE_POKUTY_ID;
		internal const int W_STOCNE_POZN = 142; // W_STOCNE_POZN_ID;
		internal const int W_STOCNE_PRAV = 107; // W_STOCNE_PRAV_ID;
		internal const int W_STOCNE_PRIEZVISKO = 102; // W_STOCNE_PRIEZVISKO_ID;
		internal const int W_STOCNE_RODCIS = 101; // W_STOCNE_RODCIS_ID;
		internal const int W_STOCNE_RODCIS1 = 184; // W_STOCNE_RODCIS1_ID;
		internal const int W_STOCNE_SC_DO2 = 148; // W_STOCNE_SC_DO2_ID;
		internal const int W_STOCNE_SC_OD2 = 149; // W_STOCNE_SC_OD2_ID;
		internal const int W_STOCNE_SC_OD3 = 152; // W_STOCNE_SC_OD3_ID;
		internal const int W_STOCNE_SC_POZN = 100; // W_STOCNE_SC_POZN_ID;
		internal const int W_STOCNE_SC_RODCIS1 = 146; // W_STOCNE_SC_RODCIS1_ID;
		internal const int W_STOCNE_SC_RODCIS2 = 145; // W_STOCNE_SC_RODCIS2_ID;
		internal const int W_STOCNE_SC_RODCIS3 = 144; // W_STOCNE_SC_RODCIS3_ID;
		internal const int W_STOCNE_SC_SALDO1 = 156; // W_STOCNE_SC_SALDO1_ID;
		internal const int W_STOCNE_SCTK = 188; // W_STOCNE_SCTK_ID;
		internal const int W_STOCNE_SPLATNOST = 187; // W_STOCNE_SPLATNOST_ID;
		internal const int W_STOCNE_SPOLU = 141; // W_STOCNE_SPOLU_ID;
		internal const int W_STOCNE_STOCNE = 138; // W_STOCNE_STOCNE_ID;
		internal const int W_STOCNE_STOCNE1 = 134; // W_STOCNE_STOCNE1_ID;
		internal const int W_STOCNE_STOCNE2 = 130; // W_STOCNE_STOCNE2_ID;
		internal const int W_STOCNE_STOCNE3 = 126; // W_STOCNE_STOCNE3_ID;
		internal const int W_STOCNE_SUPCIS = 105; // W_STOCNE_SUPCIS_ID;
		internal const int W_STOCNE_THEGROUPBOX2 = 143; // W_STOCNE_THEGROUPBOX2_ID;
		internal const int W_STOCNE_UHRP_DAN = 140; // W_STOCNE_UHRP_DAN_ID;
		internal const int W_STOCNE_UHRPOK = 157; // W_STOCNE_UHRPOK_ID;
		internal const int W_STOCNE_VODNE = 137; // W_STOCNE_VODNE_ID;
		internal const int W_STOCNE_VODNE1 = 133; // W_STOCNE_VODNE1_ID;
		internal const int W_STOCNE_VODNE2 = 129; // W_STOCNE_VODNE2_ID;
		internal const int W_STOCNE_VODNE3 = 125; // W_STOCNE_VODNE3_ID;
		internal const int W_STOCNE_VODSTO = 178; // W_STOCNE_VODSTO_ID;
		internal const int W_STOCNE_VODSTO1 = 179; // W_STOCNE_VODSTO1_ID;
		internal const int W_STOCNE_VODSTO2 = 180; // W_STOCNE_VODSTO2_ID;
		internal const int W_STOCNE_VODSTO3 = 181; // W_STOCNE_VODSTO3_ID;
		internal const int W_STOCNE_VYRCISLO = 118; // W_STOCNE_VYRCISLO_ID;
		internal const int W_STOCNE_ZAPISFAKTURY = 190; // W_STOCNE_ZAPISFAKTURY_ID;
		internal const int W_STOCNE_ZVYSP_DAN = 154; // W_STOCNE_ZVYSP_DAN_ID;
		internal const int W_STOCNE_ZVYSPOK = 155; // W_STOCNE_ZVYSPOK_ID;

        #endregion
	}
}
