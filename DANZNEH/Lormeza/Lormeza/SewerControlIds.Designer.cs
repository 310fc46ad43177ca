	namespace Lormeza
{
	internal static class SewerControlIds
	{
		internal const int W_KANALIZACIA_BTNEDIT = 130;
		internal const int W_KANALIZACIA_BTNVYTVORSPLATKU1 = 145;
		internal const int W_KANALIZACIA_CMBNAHLASENIE = 150;
		internal const int W_KANALIZACIA_CMBPRIPOJENIE = 148;
		internal const int W_KANALIZACIA_COMBOPOPIS = 101;
		internal const int W_KANALIZACIA_CSPISU = 108;
		internal const int W_KANALIZACIA_DATUM = 104;
		internal const int W_KANALIZACIA_DO1 = 106;
		internal const int W_KANALIZACIA_FIXEDTEXT12 = 131;
		internal const int W_KANALIZACIA_FIXEDTEXT13 = 133;
		internal const int W_KANALIZACIA_FIXEDTEXT14 = 134;
		internal const int W_KANALIZACIA_FIXEDTEXT15 = 135;
		internal const int W_KANALIZACIA_FIXEDTEXT16 = 137;
		internal const int W_KANALIZACIA_FIXEDTEXT17 = 120;
		internal const int W_KANALIZACIA_FIXEDTEXT18 = 147;
		internal const int W_KANALIZACIA_FIXEDTEXT19 = 121;
		internal const int W_KANALIZACIA_FIXEDTEXT20 = 123;
		internal const int W_KANALIZACIA_FIXEDTEXT21 = 126;
		internal const int W_KANALIZACIA_FIXEDTEXT22 = 141;
		internal const int W_KANALIZACIA_FIXEDTEXT23 = 144;
		internal const int W_KANALIZACIA_FIXEDTEXT24 = 143;
		internal const int W_KANALIZACIA_FIXEDTEXT25 = 146;
		internal const int W_KANALIZACIA_FIXEDTEXT26 = 149;
		internal const int W_KANALIZACIA_GROUPBOX1 = 118;
		internal const int W_KANALIZACIA_GROUPBOX2 = 119;
		internal const int W_KANALIZACIA_GROUPBOX6 = 124;
		internal const int W_KANALIZACIA_GROUPBOX7 = 127;
		internal const int W_KANALIZACIA_KS = 122;
		internal const int W_KANALIZACIA_OD1 = 105;
		internal const int W_KANALIZACIA_P_DAN = 142;
		internal const int W_KANALIZACIA_POCDNI = 107;
		internal const int W_KANALIZACIA_POCET = 102;
		internal const int W_KANALIZACIA_POKUTY = 103;
		internal const int W_KANALIZACIA_POPLATOK = 136;
		internal const int W_KANALIZACIA_POZN = 112;
		internal const int W_KANALIZACIA_PRAV = 125;
		internal const int W_KANALIZACIA_PRIEZVISKO = 117;
		internal const int W_KANALIZACIA_RODCIS = 116;
		internal const int W_KANALIZACIA_RODCIS1 = 100;
		internal const int W_KANALIZACIA_SADZBA = 132;
		internal const int W_KANALIZACIA_SC_NAZOV = 114;
		internal const int W_KANALIZACIA_SC_POZN = 115;
		internal const int W_KANALIZACIA_SC_RODCIS = 113;
		internal const int W_KANALIZACIA_SC_SALDO2 = 139;
		internal const int W_KANALIZACIA_SPOLU = 138;
		internal const int W_KANALIZACIA_UHRP_DAN = 140;
		internal const int W_KANALIZACIA_UHRPOK = 110;
		internal const int W_KANALIZACIA_ULAVA = 111;
		internal const int W_KANALIZACIA_ULAVAPERC = 109;
		internal const int W_KANALIZACIA_ZVYSP_DAN = 129;
		internal const int W_KANALIZACIA_ZVYSPOK = 128;
		internal const int W_SPRAVPOPL8_FIXEDTEXT23 = 128;
		internal const int W_SPRAVPOPL8_FIXEDTEXT25 = 134;
		
	}
}
