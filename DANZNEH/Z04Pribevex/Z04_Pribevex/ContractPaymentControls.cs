/*
 * Defines another static class of named Int32 constants, which other code in the assembly reads in
 * place of literal numbers. The first block repeats the TABCONTROL1 page constants and
 * W_STAVKY_CCC of ContractFormControls with the same names and values. The two copies are separate
 * declarations, so changing one leaves the other as it was. The remaining 77 constants use every
 * number from 100 to 176 exactly once.
 */
#pragma warning disable 1591

using System;
using System.Windows.Forms;
namespace Z04_Pribevex
{
	internal static class ContractPaymentControls
	{
		/// <summary>
		/// These 21 values match the sibling classes. Pages 1 and 2 both draw from 100 to 109, so
		/// they overlap each other and the start of the contiguous block below.
		/// </summary>
		internal const Int32 TABCONTROL1_PAGE1_FIXEDTEXT1 = 105;
		internal const Int32 TABCONTROL1_PAGE1_FIXEDTEXT2 = 106;
		internal const Int32 TABCONTROL1_PAGE1_FIXEDTEXT3 = 107;
		internal const Int32 TABCONTROL1_PAGE1_FIXEDTEXT4 = 108;
		internal const Int32 TABCONTROL1_PAGE1_FIXEDTEXT5 = 109;
		internal const Int32 TABCONTROL1_PAGE1_ICOM = 100;
		internal const Int32 TABCONTROL1_PAGE1_PODNIK3M = 102;
		internal const Int32 TABCONTROL1_PAGE1_PODNIK4M = 103;
		internal const Int32 TABCONTROL1_PAGE1_PODNIKM = 101;
		internal const Int32 TABCONTROL1_PAGE1_PODPPARTM = 104;
		internal const Int32 TABCONTROL1_PAGE2_FIXEDTEXT1 = 104;
		internal const Int32 TABCONTROL1_PAGE2_FIXEDTEXT2 = 105;
		internal const Int32 TABCONTROL1_PAGE2_FIXEDTEXT3 = 106;
		internal const Int32 TABCONTROL1_PAGE2_FIXEDTEXT4 = 107;
		internal const Int32 TABCONTROL1_PAGE2_FIXEDTEXT5 = 109;
		internal const Int32 TABCONTROL1_PAGE2_ICOM = 100;
		internal const Int32 TABCONTROL1_PAGE2_PODNIK3M = 102;
		internal const Int32 TABCONTROL1_PAGE2_PODNIK4M = 103;
		internal const Int32 TABCONTROL1_PAGE2_PODNIKM = 101;
		internal const Int32 TABCONTROL1_PAGE2_PODPISALM = 108;
		internal const Int32 W_STAVKY_CCC = 136;
		/// <summary>
		/// Here the od constant is 111 and the do constant is 112. ContractPaymentOneControls uses
		/// the reverse order, with Aktdo at 212 and Aktod at 213, so code must not assume either
		/// order.
		/// </summary>
		internal const Int32 ContractPaymentAktdo = 112;
		internal const Int32 ContractPaymentAktod = 111;
		internal const Int32 ZMLUVYBP_BTNEXPORT = 163;
		internal const Int32 ZMLUVYBP_BTNPREPOCETSPLATKY = 172;
		internal const Int32 ZMLUVYBP_BTNUPRAVSPLATKY = 157;
		internal const Int32 ContractPaymentBtnVytvorSplatku = 156;
		internal const Int32 ContractPaymentDruh = 114;
		internal const Int32 ContractPaymentEpDan = 168;
		internal const Int32 ContractPaymentEspolu = 166;
		internal const Int32 ContractPaymentEuhrpDan = 167;
		/// <summary>
		/// 100 starts the contiguous block and equals both ICOM page constants. Every number from
		/// 100 to 109 therefore appears both in this block and in the page groups.
		/// </summary>
		internal const Int32 ContractPaymentEvc = 100;
		internal const Int32 ContractPaymentEvc1 = 101;
		internal const Int32 ZMLUVYBP_FIXEDTEXT15 = 145;
		internal const Int32 ZMLUVYBP_FIXEDTEXT16 = 146;
		internal const Int32 ZMLUVYBP_FIXEDTEXT17 = 169;
		internal const Int32 ZMLUVYBP_FIXEDTEXT26 = 134;
		internal const Int32 ZMLUVYBP_FIXEDTEXT27 = 133;
		internal const Int32 ZMLUVYBP_FIXEDTEXT28 = 158;
		internal const Int32 ZMLUVYBP_FIXEDTEXT33 = 137;
		internal const Int32 ZMLUVYBP_FIXEDTEXT34 = 139;
		internal const Int32 ZMLUVYBP_FIXEDTEXT35 = 140;
		internal const Int32 ZMLUVYBP_FIXEDTEXT36 = 141;
		internal const Int32 ZMLUVYBP_FIXEDTEXT37 = 171;
		internal const Int32 ZMLUVYBP_FIXEDTEXT38 = 142;
		internal const Int32 ZMLUVYBP_FIXEDTEXT39 = 143;
		internal const Int32 ZMLUVYBP_FIXEDTEXT40 = 153;
		internal const Int32 ZMLUVYBP_FIXEDTEXT41 = 154;
		internal const Int32 ZMLUVYBP_FIXEDTEXT42 = 159;
		internal const Int32 ZMLUVYBP_FIXEDTEXT43 = 173;
		internal const Int32 ZMLUVYBP_FIXEDTEXT44 = 174;
		internal const Int32 ZMLUVYBP_FIXEDTEXT45 = 175;
		internal const Int32 ZMLUVYBP_FIXEDTEXT49 = 149;
		internal const Int32 ZMLUVYBP_FIXEDTEXT50 = 160;
		internal const Int32 ZMLUVYBP_FIXEDTEXT51 = 161;
		/// <summary>
		/// Group box suffixes and values are unrelated: GroupBox5 is 152, GroupBox6 is 148 and
		/// GroupBox13 is 138.
		/// </summary>
		internal const Int32 ContractPaymentGroupBox10 = 150;
		internal const Int32 ContractPaymentGroupBox13 = 138;
		internal const Int32 ContractPaymentGroupBox16 = 144;
		internal const Int32 ContractPaymentGroupBox5 = 152;
		internal const Int32 ContractPaymentGroupBox6 = 148;
		internal const Int32 ContractPaymentGroupBox7 = 165;
		internal const Int32 ContractPaymentGroupBox9 = 147;
		internal const Int32 ZMLUVYBP_CHK_NEURCITO = 109;
		internal const Int32 ZMLUVYBP_KATASTER = 176;
		internal const Int32 ContractPaymentKorekcia = 151;
		internal const Int32 ContractPaymentKs = 126;
		internal const Int32 ContractPaymentNazov = 121;
		internal const Int32 ContractPaymentPDan = 117;
		internal const Int32 ZMLUVYBP_PARCCISLO = 116;
		internal const Int32 ZMLUVYBP_PLATNDO = 107;
		internal const Int32 ZMLUVYBP_PLATNOD = 106;
		internal const Int32 ZMLUVYBP_POCET_ROK = 110;
		internal const Int32 ZMLUVYBP_POKUTY = 129;
		internal const Int32 ZMLUVYBP_POPIS = 122;
		internal const Int32 ZMLUVYBP_POPIS_SPLATKY = 155;
		internal const Int32 ZMLUVYBP_POPLATOK = 113;
		internal const Int32 ZMLUVYBP_POV_UCEL = 162;
		internal const Int32 ContractPaymentPozn = 123;
		internal const Int32 ContractPaymentPrav = 127;
		internal const Int32 ZMLUVYBP_PREDMET = 164;
		internal const Int32 ContractPaymentPriezvisko = 124;
		internal const Int32 ContractPaymentRodcis = 103;
		internal const Int32 ContractPaymentRodcis1 = 102;
		internal const Int32 ContractPaymentSadzba = 108;
		internal const Int32 ContractPaymentScNazov1 = 135;
		/// <summary>
		/// 136 is also W_STAVKY_CCC at the top of the class, so both names resolve to the same
		/// number.
		/// </summary>
		internal const Int32 ZMLUVYBP_SC_RODCIS1 = 136;
		internal const Int32 ContractPaymentSpolu = 132;
		internal const Int32 ZMLUVYBP_SUPISNE = 104;
		internal const Int32 ContractPaymentTxtEur = 170;
		internal const Int32 ContractPaymentUcel = 105;
		internal const Int32 ContractPaymentUhrpDan = 120;
		internal const Int32 ContractPaymentUhrpok = 130;
		internal const Int32 ContractPaymentUlava = 119;
		internal const Int32 ZMLUVYBP_ULAVA_PERC = 118;
		internal const Int32 ContractPaymentVs = 125;
		internal const Int32 ContractPaymentVymera = 115;
		internal const Int32 ContractPaymentZvyspDan = 128;
		/// <summary>
		/// ContractPaymentZvyspok at 131 is declared last, but the highest value is
		/// ZMLUVYBP_KATASTER at 176. A new constant in this series would take 177 to keep the block
		/// free of gaps and repeats.
		/// </summary>
		internal const Int32 ContractPaymentZvyspok = 131;
	}
}
#pragma warning restore 1591
