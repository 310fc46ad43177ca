public partial class DialogTelverel : VO.DialogWindow
{
	/// <summary>
	/// The o-prefixed fields hold the dialog's controls as VO types. Because they are protected,
	/// derived dialog classes can reach them, but code outside the class hierarchy cannot; it can
	/// only reach the public E_ fields below. Each control field is null until assigned.
	/// </summary>
	protected VO.PushButton oCCbtnOK;
	protected VO.SingleLineEdit oDCRodcis;
	protected VO.SingleLineEdit oDCDatumDo;
	protected VO.ComboBox oDCcmbTypZmluvy;
	protected VO.FixedText oDCtxtOd;
	protected VO.PushButton oCCbtnNavrat;
	protected VO.CheckBox oDCchkNadoba;
	protected VO.CheckBox oDCchkSubjekt;
	protected VO.CheckBox oDCchkSubjektNehnutelnost;
	protected VO.CheckBox oDCchkPorovnaj;
	protected VO.CheckBox oDCchkBlokujIDNehnutelnost;
	protected VO.CheckBox oDCchkBlokujIDNadoba;
	protected VO.CheckBox oDCchkBlokujPredpis;
	protected VO.CheckBox oDCchkBlokujSplatky;
	protected VO.CheckBox oDCchkBlokujNedopl;
	protected VO.CheckBox oDCchkBlokujDovPredpis;
	protected VO.CheckBox oDCchkBlokujPokutu;
	protected VO.CheckBox oDCchkNehnutelnost;
	protected VO.CheckBox oDCchkRozhodnutie;

	/// <summary>
	/// The E_ members are public mutable fields rather than properties, so any code holding a
	/// reference to the dialog can read or overwrite them with no validation or change
	/// notification. Every bool among them starts out false until something assigns it.
	/// </summary>
	public bool E_Porovnaj;
	public bool E_BlokujIDNehnutelnost;
	public bool E_BlokujIDNadoba;
	/// <summary>
	/// As a reference-type field, this starts as null rather than an empty string, so any code
	/// reading it before assignment must allow for null.
	/// </summary>
	public string E_TypZmluvy;
	/// <summary>
	/// __Date is a value type, so neither of these two fields can hold null. Until assigned, they
	/// carry default(__Date).
	/// </summary>
	public XSharp.__Date E_DATUMOD;
	public XSharp.__Date E_DATUMDO;
	public bool E_NAVRAT;
	public bool E_NOVAZOSTAVA;
	public bool E_BEZDATUMU;
	public bool E_SUMARNA_ZOSTAVA;
	public bool E_IbaNenulove;
	public bool E_BlokujPredpis;
	public bool E_BlokujSplatky;
	public bool E_BlokujNedopl;
	public bool E_BlokujDovPredpis;
	public bool E_BlokujPokutu;
	public bool E_Sumar;
	public bool E_Excel;
}

namespace FishingForms
{
	/// <summary>
	/// Control ids for two windows are kept as internal const int values. The compiler copies each
	/// value into every place that uses it, so a changed number only takes effect in code rebuilt
	/// after the change.
	/// </summary>
	internal static class WindowControlIds
	{
		/// <summary>
		/// This group uses each number from 100 to 178 exactly once, but not in declaration order.
		/// 118 belongs to BTNEDIT, which is declared last, and FIXEDTEXT23 and FIXEDTEXT24 hold 144
		/// and 143. The compiler does not reject two constants with the same value, so check the
		/// whole group for a clash before adding or renumbering an id.
		/// </summary>
		internal const int W_RYBARSKY133_RODCIS1 = 100;
		internal const int W_RYBARSKY133_COMBOPOPIS = 101;
		internal const int W_RYBARSKY133_SC_RODCIS = 102;
		internal const int W_RYBARSKY133_SC_NAZOV = 103;
		internal const int W_RYBARSKY133_SC_POZN = 104;
		internal const int W_RYBARSKY133_RODCIS = 105;
		internal const int W_RYBARSKY133_PRIEZVISKO = 106;
		internal const int W_RYBARSKY133_GROUPBOX1 = 107;
		internal const int W_RYBARSKY133_GROUPBOX2 = 108;
		internal const int W_RYBARSKY133_FIXEDTEXT17 = 109;
		internal const int W_RYBARSKY133_FIXEDTEXT19 = 110;
		internal const int W_RYBARSKY133_PRAV = 111;
		internal const int W_RYBARSKY133_FIXEDTEXT21 = 112;
		internal const int W_RYBARSKY133_POKUTY = 113;
		internal const int W_RYBARSKY133_GROUPBOX7 = 114;
		internal const int W_RYBARSKY133_UHRPOK = 115;
		internal const int W_RYBARSKY133_ZVYSPOK = 116;
		internal const int W_RYBARSKY133_ZVYSP_DAN = 117;
		/// <summary>
		/// The sequence jumps from 117 to 119 here because 118 is assigned to BTNEDIT at the end of
		/// the group.
		/// </summary>
		internal const int W_RYBARSKY133_FIXEDTEXT12 = 119;
		internal const int W_RYBARSKY133_SADZBA = 120;
		internal const int W_RYBARSKY133_FIXEDTEXT13 = 121;
		internal const int W_RYBARSKY133_FIXEDTEXT14 = 122;
		internal const int W_RYBARSKY133_FIXEDTEXT15 = 123;
		internal const int W_RYBARSKY133_POPLATOK = 124;
		internal const int W_RYBARSKY133_FIXEDTEXT16 = 125;
		internal const int W_RYBARSKY133_ULAVAPERC = 126;
		internal const int W_RYBARSKY133_ULAVA = 127;
		internal const int W_RYBARSKY133_CISLO = 128;
		internal const int W_RYBARSKY133_CIS_OP = 129;
		internal const int W_RYBARSKY133_DATUM = 130;
		internal const int W_RYBARSKY133_DATPLATOD = 131;
		internal const int W_RYBARSKY133_DATPLATDO = 132;
		internal const int W_RYBARSKY133_CSPISU = 133;
		internal const int W_RYBARSKY133_VYDAL = 134;
		internal const int W_RYBARSKY133_DIETA = 135;
		internal const int W_RYBARSKY133_FIXEDTEXT18 = 136;
		internal const int W_RYBARSKY133_POZN = 137;
		internal const int W_RYBARSKY133_SPOLU = 138;
		internal const int W_RYBARSKY133_SC_SALDO2 = 139;
		internal const int W_RYBARSKY133_UHRP_DAN = 140;
		internal const int W_RYBARSKY133_FIXEDTEXT22 = 141;
		internal const int W_RYBARSKY133_P_DAN = 142;
		/// <summary>
		/// This pair is declared in reverse numeric order: 144 comes first, then 143.
		/// </summary>
		internal const int W_RYBARSKY133_FIXEDTEXT23 = 144;
		internal const int W_RYBARSKY133_FIXEDTEXT24 = 143;
		internal const int W_RYBARSKY133_FIXEDTEXT25 = 145;
		internal const int W_RYBARSKY133_FIXEDTEXT26 = 146;
		internal const int W_RYBARSKY133_ROK = 147;
		internal const int W_RYBARSKY133_FIXEDTEXT27 = 148;
		internal const int W_RYBARSKY133_FIXEDTEXT28 = 149;
		internal const int W_RYBARSKY133_CHKSTRAZ = 150;
		internal const int W_RYBARSKY133_CHKDIETA = 151;
		internal const int W_RYBARSKY133_FIXEDTEXT29 = 152;
		internal const int W_RYBARSKY133_SC_KS = 153;
		internal const int W_RYBARSKY133_KS = 154;
		internal const int W_RYBARSKY133_GROUPBOX5 = 155;
		internal const int W_RYBARSKY133_POPIS_WS = 156;
		internal const int W_RYBARSKY133_ID_UPVS = 157;
		internal const int W_RYBARSKY133_TXTID_UPVS = 158;
		internal const int W_RYBARSKY133_TYP_WS = 159;
		internal const int W_RYBARSKY133_FORMAVYSTUPU = 160;
		internal const int W_RYBARSKY133_TXTFORMAVYSTUPU = 161;
		internal const int W_RYBARSKY133_CASPODANIA = 162;
		internal const int W_RYBARSKY133_TXTCASPODANIA = 163;
		internal const int W_RYBARSKY133_DATUMPODANIA = 164;
		internal const int W_RYBARSKY133_TXTDATUMPODANIA = 165;
		internal const int W_RYBARSKY133_GROUPUPVS = 166;
		internal const int W_RYBARSKY133_POCETPRILOH = 167;
		internal const int W_RYBARSKY133_TXTPOCETPRILOH = 168;
		internal const int W_RYBARSKY133_DATUMNOTIFIKACIE = 169;
		internal const int W_RYBARSKY133_TXTDATUMNOTIFIKACIE = 170;
		internal const int W_RYBARSKY133_DATUMPREVZATIA = 171;
		internal const int W_RYBARSKY133_TXTDATUMPREVZATIA = 172;
		internal const int W_RYBARSKY133_BTNZOBRAZPRILOHY = 173;
		internal const int W_RYBARSKY133_TXTTYP_WS = 174;
		internal const int W_RYBARSKY133_CISKON = 175;
		internal const int W_RYBARSKY133_FIXEDTEXT20 = 176;
		internal const int W_RYBARSKY133_EVC_ZAZNAM_D = 177;
		internal const int W_RYBARSKY133_FIXEDTEXT30 = 178;
		/// <summary>
		/// This is the last declaration in the group, yet it fills the gap at 118 rather than
		/// continuing after 178.
		/// </summary>
		internal const int W_RYBARSKY133_BTNEDIT = 118;

		/// <summary>
		/// The second group also starts at 100 and uses each number from 100 to 154 exactly once,
		/// so its values overlap those of the first group. Controls with the same name in both
		/// groups share ids only up to 110. From there on they differ: PRAV is 111 in the first
		/// group and 114 here, and BTNEDIT is 118 there and 121 here. Using the wrong prefix
		/// therefore gives an id that looks valid but points at a different number.
		/// </summary>
		internal const int W_RYBARSKE_RODCIS1 = 100;
		internal const int W_RYBARSKE_COMBOPOPIS = 101;
		internal const int W_RYBARSKE_SC_RODCIS = 102;
		internal const int W_RYBARSKE_SC_NAZOV = 103;
		internal const int W_RYBARSKE_SC_POZN = 104;
		internal const int W_RYBARSKE_RODCIS = 105;
		internal const int W_RYBARSKE_PRIEZVISKO = 106;
		internal const int W_RYBARSKE_GROUPBOX1 = 107;
		internal const int W_RYBARSKE_GROUPBOX2 = 108;
		internal const int W_RYBARSKE_FIXEDTEXT17 = 109;
		internal const int W_RYBARSKE_FIXEDTEXT19 = 110;
		/// <summary>
		/// PRAV takes 114, while KS, FIXEDTEXT20 and GROUPBOX6, declared after it, fill 111 to 113.
		/// </summary>
		internal const int W_RYBARSKE_PRAV = 114;
		internal const int W_RYBARSKE_KS = 111;
		internal const int W_RYBARSKE_FIXEDTEXT20 = 112;
		internal const int W_RYBARSKE_GROUPBOX6 = 113;
		internal const int W_RYBARSKE_FIXEDTEXT21 = 115;
		internal const int W_RYBARSKE_POKUTY = 116;
		internal const int W_RYBARSKE_GROUPBOX7 = 117;
		internal const int W_RYBARSKE_UHRPOK = 118;
		internal const int W_RYBARSKE_ZVYSPOK = 119;
		internal const int W_RYBARSKE_ZVYSP_DAN = 120;
		/// <summary>
		/// In this group BTNEDIT sits in declaration order between ZVYSP_DAN (120) and FIXEDTEXT12
		/// (122), unlike in the first group.
		/// </summary>
		internal const int W_RYBARSKE_BTNEDIT = 121;
		internal const int W_RYBARSKE_FIXEDTEXT12 = 122;
		internal const int W_RYBARSKE_SADZBA = 123;
		internal const int W_RYBARSKE_FIXEDTEXT13 = 124;
		internal const int W_RYBARSKE_FIXEDTEXT14 = 125;
		internal const int W_RYBARSKE_FIXEDTEXT15 = 126;
		internal const int W_RYBARSKE_POPLATOK = 127;
		internal const int W_RYBARSKE_FIXEDTEXT16 = 128;
		internal const int W_RYBARSKE_ULAVAPERC = 129;
		internal const int W_RYBARSKE_ULAVA = 130;
		internal const int W_RYBARSKE_CISLO = 131;
		internal const int W_RYBARSKE_CIS_OP = 132;
		internal const int W_RYBARSKE_DATUM = 133;
		internal const int W_RYBARSKE_DATPLATOD = 134;
		internal const int W_RYBARSKE_DATPLATDO = 135;
		internal const int W_RYBARSKE_CSPISU = 136;
		internal const int W_RYBARSKE_VYDAL = 137;
		internal const int W_RYBARSKE_FIXEDTEXT18 = 138;
		internal const int W_RYBARSKE_POZN = 139;
		internal const int W_RYBARSKE_ESPOLU = 140;
		internal const int W_RYBARSKE_SPOLU = 141;
		internal const int W_RYBARSKE_SC_SALDO2 = 142;
		/// <summary>
		/// In this stretch several pairs are declared with the higher number first: UHRP_DAN 144
		/// before EUHRP_DAN 143, P_DAN 147 before EP_DAN 146, and FIXEDTEXT23 149 before
		/// FIXEDTEXT24 148. Every number between 142 and 154 is still used exactly once.
		/// </summary>
		internal const int W_RYBARSKE_UHRP_DAN = 144;
		internal const int W_RYBARSKE_EUHRP_DAN = 143;
		internal const int W_RYBARSKE_FIXEDTEXT22 = 145;
		internal const int W_RYBARSKE_P_DAN = 147;
		internal const int W_RYBARSKE_EP_DAN = 146;
		internal const int W_RYBARSKE_FIXEDTEXT23 = 149;
		internal const int W_RYBARSKE_FIXEDTEXT24 = 148;
		internal const int W_RYBARSKE_FIXEDTEXT25 = 150;
		internal const int W_RYBARSKE_FIXEDTEXT26 = 151;
		internal const int W_RYBARSKE_ROK = 152;
		internal const int W_RYBARSKE_FIXEDTEXT27 = 153;
		/// <summary>
		/// The highest id in this group is 154. A new control added here would need 155 or above to
		/// avoid clashing within the group.
		/// </summary>
		internal const int W_RYBARSKE_FIXEDTEXT28 = 154;
	}
}
