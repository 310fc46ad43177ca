namespace TaxForms
{
internal static class VehicleFieldIds {
		public const int SUB_AUTPRED_ADRESA_PREV = 102;

		public const int SUB_AUTPRED_AKTUALNY = 142;

		public const int SUB_AUTPRED_BTNNAVRAT1 = 115;

		public const int SUB_AUTPRED_BTNZAPIS1 = 114;

		public const int SUB_AUTPRED_DATUMDO = 106;

		public const int SUB_AUTPRED_DATUMOD = 107;

		public const int SUB_AUTPRED_DRUH = 100;

		public const int SUB_AUTPRED_DRUH_TOVAROV = 101;

		public const int SUB_AUTPRED_DRUH1 = 104;

		public const int SUB_AUTPRED_FIXEDTEXT16 = 135;

		public const int SUB_AUTPRED_FIXEDTEXT17 = 109;

		public const int SUB_AUTPRED_FIXEDTEXT20 = 132;

		public const int SUB_AUTPRED_FIXEDTEXT22 = 110;

		public const int SUB_AUTPRED_FIXEDTEXT24 = 122;

		public const int SUB_AUTPRED_GROUPBOX1 = 131;

		public const int SUB_AUTPRED_CHKDODVYMER = 134;

		public const int SUB_AUTPRED_IDENT_CISLO = 119;

		public const int SUB_AUTPRED_POCDNI = 105;

		public const int SUB_AUTPRED_PORCIS = 128;

		public const int SUB_AUTPRED_PREDPIS = 116;

		public const int SUB_AUTPRED_PREDPIS1 = 136;

		public const int SUB_AUTPRED_PRIEZVISKO = 126;

		public const int SUB_AUTPRED_RODCIS = 124;

		public const int SUB_AUTPRED_RODCIS1 = 130;

		public const int SUB_AUTPRED_SADZBA = 103;

		public const int SUB_AUTPRED_SC_POPL10 = 120;

		public const int SUB_AUTPRED_SC_POPL11 = 121;

		public const int SUB_AUTPRED_SC_POPL12 = 123;

		public const int SUB_AUTPRED_SC_POPL8 = 112;

		public const int SUB_AUTPRED_SC_POPL9 = 113;

		public const int SUB_AUTPRED_SC_POPLATOK5 = 108;

		public const int SUB_AUTPRED_SC_POPLATOK6 = 111;

		public const int SUB_AUTPRED_SC_POPLATOK7 = 117;

		public const int SUB_AUTPRED_SC_POPLATOK8 = 139;

		public const int SUB_AUTPRED_SC_POPLATOK9 = 140;

		public const int SUB_AUTPRED_SPLATKA = 133;

		public const int SUB_AUTPRED_TXTPREDPIS1 = 137;

		public const int SUB_AUTPRED_TXTZNAMKA1 = 125;

		public const int SUB_AUTPRED_TXTZNAMKA2 = 127;

		public const int SUB_AUTPRED_TXTZNAMKA3 = 129;

		public const int SUB_AUTPRED_ULAVA = 138;

		public const int SUB_AUTPRED_ULAVAPERC = 141;

		public const int SUB_AUTPRED_VYROB_CISLO = 118;

		public const int W_AUTPRED2013_ADRESA_PREV = 150;

		public const int W_AUTPRED2013_AKTUALNY = 146;

		public const int W_AUTPRED2013_BTNKOEF = 134;

		public const int W_AUTPRED2013_BTNSUBKOPIA = 135;

		public const int W_AUTPRED2013_BTNSUBPRIDAJ = 137;

		public const int W_AUTPRED2013_BTNSUBVYMAZ = 136;

		public const int W_AUTPRED2013_BTNSUBZANIK = 147;

		public const int W_AUTPRED2013_BTNSUBZMENA = 138;

		public const int W_AUTPRED2013_CISKON = 110;

		public const int W_AUTPRED2013_DATUMDO = 141;

		public const int W_AUTPRED2013_DATUMOD = 140;

		public const int W_AUTPRED2013_DOP_VYM = 129;

		public const int W_AUTPRED2013_DRUH = 139;

		public const int W_AUTPRED2013_FIXEDTEXT13 = 117;

		public const int W_AUTPRED2013_FIXEDTEXT20 = 126;

		public const int W_AUTPRED2013_FIXEDTEXT22 = 133;

		public const int W_AUTPRED2013_FIXEDTEXT25 = 121;

		public const int W_AUTPRED2013_GROUPBOX1 = 115;

		public const int W_AUTPRED2013_GROUPBOX3 = 116;

		public const int W_AUTPRED2013_GROUPBOX5 = 119;

		public const int W_AUTPRED2013_GROUPBOX7 = 120;

		public const int W_AUTPRED2013_CHKDODVYMER = 143;

		public const int W_AUTPRED2013_ID_UPVS = 149;

		public const int W_AUTPRED2013_KS = 107;

		public const int W_AUTPRED2013_P_DAN = 114;

		public const int W_AUTPRED2013_POCDNI = 142;

		public const int W_AUTPRED2013_POCET = 113;

		public const int W_AUTPRED2013_PORCIS = 145;

		public const int W_AUTPRED2013_POZN = 109;

		public const int W_AUTPRED2013_PRAV = 108;

		public const int W_AUTPRED2013_PREDPIS = 132;

		public const int W_AUTPRED2013_PRIEZVISKO = 106;

		public const int W_AUTPRED2013_RODCIS = 104;

		public const int W_AUTPRED2013_RODCIS1 = 105;

		public const int W_AUTPRED2013_SC_NAZOV = 101;

		public const int W_AUTPRED2013_SC_POPL5 = 102;

		public const int W_AUTPRED2013_SC_POZN = 103;

		public const int W_AUTPRED2013_SC_RODCIS = 100;

		public const int W_AUTPRED2013_SPLATKA = 144;

		public const int W_AUTPRED2013_SPLATNOST = 112;

		public const int W_AUTPRED2013_SPOLU = 123;

		public const int W_AUTPRED2013_SUB_AUTPRED = 130;

		public const int W_AUTPRED2013_TMST = 124;

		public const int W_AUTPRED2013_TMSTUPRAV = 125;

		public const int W_AUTPRED2013_TXTKS = 118;

		public const int W_AUTPRED2013_TXTOBEC = 148;

		public const int W_AUTPRED2013_UHRP_DAN = 122;

		public const int W_AUTPRED2013_ULAVA = 128;

		public const int W_AUTPRED2013_ULAVAPERC = 127;

		public const int W_AUTPRED2013_ZIADZLAV = 111;

		public const int W_AUTPRED2013_ZVYSP_DAN = 131;
	}
}
