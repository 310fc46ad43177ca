/*
 * Builds SQL INSERT statements for two accounting tables, and a month date filter, from positional
 * arguments. zapPOLFAK and zapTRANS_HL unpack their arguments into locals, fill some defaults and
 * run every text value through EscapeSqlText. They format numbers with Str and swap a decimal
 * comma for a dot, then send the statement to Global.Functions.oShellOkno as "StmtExec". When that
 * call returns false they send "Rollback" and return false, and neither commits, so any commit is
 * up to the caller. DoplnDoPodmienkyDatum builds a WHERE fragment for one month of G_ROK, and
 * ShowWarning passes text to OZT.
 */
using System;

using XSharp;
using XSharp.Internal;
using XSharp.RT;
using System.Runtime.CompilerServices;
using static XSharp.__Usual;
using static XSharp.Core.Functions;
using static XSharp.RT.Functions;
using static UTILDZN.Functions;
using usual = XSharp.__Usual;
namespace Uctovnictvo
{
	public static partial class Functions
	{
		/// <summary>
		/// Arguments are read by position, and any not supplied become NIL. Position 25 (bezkomit)
		/// is declared but never read.
		/// </summary>
		[ClipperCallingConvention(new string[] {"TYPp","IDVLp","IDPREDPp","KODp","POLOZKAp","DPHp","MNOZSTVOp","MJp",
			"JED_CENAp","CELKOMp","UMDp","UDALp","PORADIEp","POZNp","SUMA_ZRETp",
			"IDPARp","PARco","HS_MDp","HS_DALp","POCSp","KONSp","VALUTAp","MENAp",
			"AKCIAp","DPHUPLp","bezkomit","pIcop","pCISPOL"})]
		public static usual zapPOLFAK(params usual[] k)
        {
			long j = k == null ? 0 : k.Length;
			usual TYPp = j < 1 ? _NIL : k[0];
			usual IDVLp = j < 2 ? _NIL : k[1];
			usual IDPREDPp = j < 3 ? _NIL : k[2];
			usual KODp = j < 4 ? _NIL : k[3];
			usual POLOZKAp = j < 5 ? _NIL : k[4];
			usual DPHp = j < 6 ? _NIL : k[5];
			usual MNOZSTVOp = j < 7 ? _NIL : k[6];
			usual MJp = j < 8 ? _NIL : k[7];
			usual JED_CENAp = j < 9 ? _NIL : k[8];
			usual CELKOMp = j < 10 ? _NIL : k[9];
			usual UMDp = j < 11 ? _NIL : k[10];
			usual UDALp = j < 12 ? _NIL : k[11];
			usual PORADIEp = j < 13 ? _NIL : k[12];
			usual POZNp = j < 14 ? _NIL : k[13];
			usual SUMA_ZRETp = j < 15 ? _NIL : k[14];
			usual IDPARp = j < 16 ? _NIL : k[15];
			usual PARco = j < 17 ? _NIL : k[16];
			usual HS_MDp = j < 18 ? _NIL : k[17];
			usual HS_DALp = j < 19 ? _NIL : k[18];
			usual POCSp = j < 20 ? _NIL : k[19];
			usual KONSp = j < 21 ? _NIL : k[20];
			usual VALUTAp = j < 22 ? _NIL : k[21];
			usual MENAp = j < 23 ? _NIL : k[22];
			usual AKCIAp = j < 24 ? _NIL : k[23];
			usual DPHUPLp = j < 25 ? _NIL : k[24];
			// pIcop comes from k[26], skipping k[25]. It is concatenated into the statement as is,
			// with no quotes and no escaping, so the caller must pass text that is already a valid
			// SQL value.
			usual pIcop = j < 27 ? _NIL : k[26];
			usual pCISPOL = j < 28 ? _NIL : k[27];
			string cText = "";
			// Only UMD, UDAL and SUMA_ZRET get defaults: a single space for the two text columns
			// and 0.00 for the sum. Other NIL arguments reach the statement unchanged.
			if (IsNil(UMDp)) 
			{
				UMDp = " ";
			}
			if (IsNil(UDALp)) 
			{
				UDALp = " ";
			}
			if (IsNil(SUMA_ZRETp)) 
			{
				SUMA_ZRETp = 0.00;
			}
			// The VALUES list has no column names, so its order must match the column order of
			// POLOZKY exactly. Str(x,8,2) gives a right-aligned field 8 wide with two decimals,
			// e.g. 3.5 becomes "    3.50". The Replace turns a decimal comma into the dot SQL
			// expects. POLOZKA is cut to its first 40 characters before escaping.
			cText = (string)("INSERT INTO " + Global.Functions.SQL_UCTZDROJ + ".dbo.POLOZKY VALUES ('" +
				EscapeSqlText(TYPp) + "','" +
				EscapeSqlText(IDVLp) + "','" +
				EscapeSqlText(IDPREDPp) + "','" +
				EscapeSqlText(KODp) + "','" +
				EscapeSqlText(Left((string)POLOZKAp, 40)) + "','" +
				EscapeSqlText(DPHp) + "'," +
				Str(MNOZSTVOp, 8, 2).Replace(",", ".") + ",'" +
				EscapeSqlText(MJp) + "'," +
				Str(JED_CENAp,12,2).Replace(",", ".") + "," +
				Str(CELKOMp, 12, 2).Replace(",", ".") + ",'" +
				EscapeSqlText(UMDp) + "','" +
				EscapeSqlText(UDALp) + "'," +
				Str(PORADIEp, 3, 0).Replace(",", ".") + ",'" +
				EscapeSqlText(POZNp) + "'," +
				Str(SUMA_ZRETp, 12, 2).Replace(",", ".") + ",'" +
				EscapeSqlText(IDPARp) + "','" +
				EscapeSqlText(PARco) + "','" +
				EscapeSqlText(HS_MDp) + "','" +
				EscapeSqlText(HS_DALp) + "'," +
				Str(POCSp, 8, 0).Replace(",", ".") + "," +
				Str(KONSp, 8, 0).Replace(",", ".") + "," +
				Str(VALUTAp, 12, 2).Replace(",", ".") + ",'" +
				EscapeSqlText(MENAp) + "','" +
				EscapeSqlText(AKCIAp) + "','" +
				EscapeSqlText(DPHUPLp) + "'," +
				pIcop + ",'" +
				EscapeSqlText(pCISPOL) + "')");


			// StmtExec's result decides the outcome. On false a Rollback goes through the same
			// object before returning false, and on true the function simply returns true.
			if (!(bool)Send(Global.Functions.oShellOkno, "StmtExec", cText))
			{
				Send(Global.Functions.oShellOkno, "Rollback");
				return false;
			}
			return true;
        }

		/// <summary>
		/// Position 6 (DUDPHp) is declared but never read, so EVChl is taken from k[7].
		/// </summary>
		[ClipperCallingConvention(new string[] {"IDp","OBDOBIEp","OKRUHp","DDp","POPIShl","TYPhl",
			"DUDPHp","EVChl","SUMAhl","OPERATOR","MENOhl","ICOhl","DATDOKhl"})]
		public static usual zapTRANS_HL(params usual[] k) // zapTRANS_HL
        {
			long j = k == null ? 0 : k.Length;
			usual IDp = j < 1 ? _NIL : k[0];
			usual OBDOBIEp = j < 2 ? _NIL : k[1];
			usual OKRUHp = j < 3 ? _NIL : k[2];
			usual DDp = j < 4 ? _NIL : k[3];
			usual POPIShl = j < 5 ? _NIL : k[4];
			usual TYPhl = j < 6 ? _NIL : k[5];
			usual EVChl = j < 8 ? _NIL : k[7];
			usual SUMAhl = j < 9 ? _NIL : k[8];
			usual OPERATOR = j < 10 ? _NIL : k[9];
			usual MENOhl = j < 11 ? _NIL : k[10];
			usual ICOhl = j < 12 ? _NIL : k[11];
			usual DATDOKhl = j < 13 ? _NIL : k[12];

			string cText = "";
			string cROK = "";
			// These locals are fixed column values. They are written into the statement without
			// escaping, so they must contain no apostrophe.
			string cDOPAD = "N";
			string cPOP = " ";
			string cDOKLAD = "PT ";
			string cVALUTA = "";
			string cZT = " ";
			string cDICHL = " ";
			string cTYP3 = " ";
			string cSTREDISKO = "0308 ";
			string cZDROJ = " ";
			string cZAKAZKA = " ";
			string cKLUC = "";

			// EVChl and DATDOKhl are cast to string here, before the required-argument checks run.
			cPOP = (string)EVChl;
			cVALUTA = "P";
			cZT = (string)DATDOKhl;

			// The checks run in the order OBDOBIE, ID, DD, OKRUH. The first missing one shows its
			// message through OZT and returns false, and no SQL is sent. cROK is the first four
			// characters of OBDOBIE.
			if (IsNil(OBDOBIEp)) 
			{
				OZT("zapTRANS_HL", "Nie je zadané obdobie");
				return false;
			}
			cROK = Left((string)OBDOBIEp, 4);
			if (IsNil(IDp)) 
			{
				OZT("zapTRANS_HL", "Nie je zadané ID");
				return false;
			}
			if (IsNil(DDp)) 
			{
				OZT("zapTRANS_HL", "Nie je zadaný  DD");
				return false;
			}
			if (IsNil(OKRUHp)) 
			{
				OZT("zapTRANS_HL", "Nie je zadaný  OKRUH");
				return false;
			}
			cKLUC = (string)FindValue("DD", "UCET", "DD='" + EscapeSqlText(DDp) + "' and ROK='" + EscapeSqlText(cROK) + "'");

			// The target table name ends with cROK, so each value of cROK selects its own TRANS_HL
			// table. SUMA is formatted 14 wide with two decimals, and the fixed 0 and 'EUR' fill
			// the two columns after it. POPIS is limited to characters 1 through 80 and MENO to
			// 40. IDp is written both as the first and as the last value.
			cText = (string)("INSERT INTO " + Global.Functions.SQL_UCTZDROJ + ".dbo.TRANS_HL" + cROK + " VALUES ('" +
				EscapeSqlText(IDp) + "','" +
				EscapeSqlText(DDp) + "','" +
				EscapeSqlText(OKRUHp) + "','" +
				EscapeSqlText(EVChl) + "'," +
				Str(SUMAhl, 14, 2).Replace(",", ".") + ",0,'EUR','" +
				EscapeSqlText(DATDOKhl) + "','" +
				EscapeSqlText(SubStr(POPIShl, 1, 80)) + "','" +
				EscapeSqlText(Left((string)MENOhl, 40)) + "','" +
				EscapeSqlText(ICOhl) + "','" +
				cDOPAD + "','" +
				EscapeSqlText(OBDOBIEp) + "','" +
				EscapeSqlText(TYPhl) + "','" +
				EscapeSqlText(cPOP) + "','" +
				cDICHL + "','" +
				cTYP3 + "','" +
				EscapeSqlText(OPERATOR) + "','" +
				cSTREDISKO + "','" +
				cZDROJ + "','" +
				cDOKLAD + "','" +
				cZAKAZKA + "','" +
				EscapeSqlText(cZT) + "','" +
				cVALUTA + "','P',' ','" +
				EscapeSqlText(IDp) + "')");


			// Same failure handling as zapPOLFAK: a false StmtExec result sends Rollback and
			// returns false.
			if (!(bool)Send(Global.Functions.oShellOkno, "StmtExec", cText))
			{
				Send(Global.Functions.oShellOkno, "Rollback");
				return false;
			}
			return true;
		}

		/// <summary>
		/// Returns a fragment starting with " and " for appending to an existing WHERE clause. It
		/// converts the datum column with style 103 (dd/mm/yyyy) and compares it with a range from
		/// the first day of the month up to, but not including, the first day of the next month.
		/// For example, 3 gives &gt;= 01.03.G_ROK and &lt; 01.04.G_ROK. Any value outside 1–12
		/// returns an empty string, so no date condition is added.
		/// </summary>
		[ClipperCallingConvention(new string[] {"pMesiac"})]
		public static usual DoplnDoPodmienkyDatum(params usual[] k)
        {
			long j = k == null ? 0 : k.Length;
			usual pMesiac = j < 1 ? _NIL : k[0];
			string ret = "";
			switch ((int)pMesiac)
			{
				
				case 1:
					ret = " and convert(datetime,datum,103)>=convert(datetime,'01.01." + Global.Functions.G_ROK + "',103) and convert(datetime,datum,103)<convert(datetime,'01.02." + Global.Functions.G_ROK + "',103)";
					break;
				case 2:
					ret = " and convert(datetime,datum,103)>=convert(datetime,'01.02." + Global.Functions.G_ROK + "',103) and convert(datetime,datum,103)<convert(datetime,'01.03." + Global.Functions.G_ROK + "',103)";
					break;
				case 3:
					ret = " and convert(datetime,datum,103)>=convert(datetime,'01.03." + Global.Functions.G_ROK + "',103) and convert(datetime,datum,103)<convert(datetime,'01.04." + Global.Functions.G_ROK + "',103)";
					break;
				case 4:
					ret = " and convert(datetime,datum,103)>=convert(datetime,'01.04." + Global.Functions.G_ROK + "',103) and convert(datetime,datum,103)<convert(datetime,'01.05." + Global.Functions.G_ROK + "',103)";
					break;
				case 5:
					ret = " and convert(datetime,datum,103)>=convert(datetime,'01.05." + Global.Functions.G_ROK + "',103) and convert(datetime,datum,103)<convert(datetime,'01.06." + Global.Functions.G_ROK + "',103)";
					break;
				case 6:
					ret = " and convert(datetime,datum,103)>=convert(datetime,'01.06." + Global.Functions.G_ROK + "',103) and convert(datetime,datum,103)<convert(datetime,'01.07." + Global.Functions.G_ROK + "',103)";
					break;
				case 7:
					ret = " and convert(datetime,datum,103)>=convert(datetime,'01.07." + Global.Functions.G_ROK + "',103) and convert(datetime,datum,103)<convert(datetime,'01.08." + Global.Functions.G_ROK + "',103)";
					break;
				case 8:
					ret = " and convert(datetime,datum,103)>=convert(datetime,'01.08." + Global.Functions.G_ROK + "',103) and convert(datetime,datum,103)<convert(datetime,'01.09." + Global.Functions.G_ROK + "',103)";
					break;
				case 9:
					ret = " and convert(datetime,datum,103)>=convert(datetime,'01.09." + Global.Functions.G_ROK + "',103) and convert(datetime,datum,103)<convert(datetime,'01.10." + Global.Functions.G_ROK + "',103)";
					break;
				case 10:
					ret = " and convert(datetime,datum,103)>=convert(datetime,'01.10." + Global.Functions.G_ROK + "',103) and convert(datetime,datum,103)<convert(datetime,'01.11." + Global.Functions.G_ROK + "',103)";
					break;
				case 11:
					ret = " and convert(datetime,datum,103)>=convert(datetime,'01.11." + Global.Functions.G_ROK + "',103) and convert(datetime,datum,103)<convert(datetime,'01.12." + Global.Functions.G_ROK + "',103)";
					break;
				case 12:
					// December closes the range at <= 31.12 of the same year, because no boundary
					// in the following year is built.
					ret = " and convert(datetime,datum,103)>=convert(datetime,'01.12." + Global.Functions.G_ROK + "',103) and convert(datetime,datum,103)<=convert(datetime,'31.12." + Global.Functions.G_ROK + "',103)";
					break;
			}
			return ret;
		}
		/// <summary>
		/// Shows pText through OZT under a fixed title and returns NIL.
		/// </summary>
		[ClipperCallingConvention(new string[] {"pText"})]
		public static usual ShowWarning(params usual[] k)
        {
			long j = k == null ? 0 : k.Length;
			usual pText = j < 1 ? _NIL : k[0];
			OZT("Upozornenie",pText);
			return _NIL;
        }

		/// <summary>
		/// Only string values are changed: each apostrophe is doubled, so a'b becomes a''b and
		/// stays inside its quoted SQL literal. Non-string values, and a null string, are returned
		/// unchanged and are then concatenated by the usual type's own string conversion.
		/// </summary>
		private static usual EscapeSqlText(usual value)
		{
			if (IsString(value))
			{
				string text = (string)value;
				return text == null ? value : (usual)text.Replace("'", "''");
			}
			return value;
		}
	}
}
