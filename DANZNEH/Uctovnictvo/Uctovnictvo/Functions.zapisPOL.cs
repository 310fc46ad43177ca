/*
 * Builds and runs a single SQL INSERT that writes one row into the TRANS_DC table for a year. It
 * reads the positional Clipper-style arguments, fails early with an error message when any
 * required field is NIL, and fills blank or zero defaults for the optional fields. It then formats
 * the amounts, truncates some text columns and concatenates the statement. The statement runs
 * through the shell window object, and a failed run triggers a rollback.
 */
using System;
using XSharp;
using static XSharp.RT.Functions;
using static XSharp.Core.Functions;

namespace Uctovnictvo
{
	public static partial class Functions
	{
		/// <summary>
		/// Position i in args matches the i-th name in this list, so args[1] is ID and args[24] is
		/// APREDK.
		/// </summary>
		[XSharp.Internal.ClipperCallingConvention(new string[] { "OKRUHp", "IDp", "EVCp", "DATUMp", "HSMDp", "UMDp", "HSDALp", "UDALp", "SUMAp", "VALUTAp", "MENAp", "POPISp", "STAVp", "PORADIEp", "VARSYMdcp", "KONSYMdcp", "ICOdcp", "MENOdcp", "IDPARp", "PARcop", "IDdcp", "VYPp", "TYPDPHp", "AKCIAdcp", "APREDKp", "SUMA_ZRET", "bezkomit" })]
		public static __Usual zapisPOL(params __Usual[] args)
		{
			int nLen;

			__Usual ID;
			__Usual EVC;
			__Usual DATUM;
			__Usual HSMD;
			__Usual UMD;
			__Usual HSDAL;
			__Usual UDAL;
			__Usual SUMA;
			__Usual VALUTA;
			__Usual MENA;
			__Usual POPIS;
			__Usual STAV;
			__Usual PORADIE;
			__Usual VARSYMdc;
			__Usual KONSYMdc;
			__Usual ICOdc;
			__Usual MENOdc;
			__Usual IDPAR;
			__Usual PARco;
			__Usual IDdc;
			__Usual VYP;
			__Usual TYPDPH;
			__Usual AKCIAdc;
			__Usual APREDK;
			string cSuma;
			string cValuta;
			string cSql;

			// A null or short args array leaves every trailing field NIL, and those fields then go
			// through the checks below.
			nLen = args == null ? 0 : args.Length;

			ID    = nLen >= 2 ? args[1] : __Usual._NIL;
			EVC   = nLen >= 3 ? args[2] : __Usual._NIL;
			DATUM = nLen >= 4 ? args[3] : __Usual._NIL;
			HSMD  = nLen >= 5 ? args[4] : __Usual._NIL;
			UMD   = nLen >= 6 ? args[5] : __Usual._NIL;
			HSDAL = nLen >= 7 ? args[6] : __Usual._NIL;
			UDAL  = nLen >= 8 ? args[7] : __Usual._NIL;
			SUMA  = nLen >= 9 ? args[8] : __Usual._NIL;

			VALUTA = nLen >= 10 ? args[9] : __Usual._NIL;
			MENA = nLen >= 11 ? args[10] : __Usual._NIL;
			POPIS = nLen >= 12 ? args[11] : __Usual._NIL;
			STAV = nLen >= 13 ? args[12] : __Usual._NIL;
			PORADIE = nLen >= 14 ? args[13] : __Usual._NIL;
			VARSYMdc = nLen >= 15 ? args[14] : __Usual._NIL;
			KONSYMdc = nLen >= 16 ? args[15] : __Usual._NIL;
			ICOdc = nLen >= 17 ? args[16] : __Usual._NIL;
			MENOdc = nLen >= 18 ? args[17] : __Usual._NIL;
			IDPAR = nLen >= 19 ? args[18] : __Usual._NIL;
			PARco = nLen >= 20 ? args[19] : __Usual._NIL;
			IDdc = nLen >= 21 ? args[20] : __Usual._NIL;
			VYP = nLen >= 22 ? args[21] : __Usual._NIL;
			TYPDPH = nLen >= 23 ? args[22] : __Usual._NIL;
			AKCIAdc = nLen >= 24 ? args[23] : __Usual._NIL;
			APREDK = nLen >= 25 ? args[24] : __Usual._NIL;

			// ID, EVC, DATUM, SUMA and IDdc are required: a missing one shows a "Chyba" message
			// and returns false before any SQL is built.
			if (IsNil(ID))
			{
				Utilities.Functions.OZT("Chyba", "Nevyplnené ID HL");
				return false;
			}
			if (IsNil(EVC))
			{
				Utilities.Functions.OZT("Chyba", "Nevyplnené EVC");
				return false;
			}
			if (IsNil(DATUM))
			{
				Utilities.Functions.OZT("Chyba", "Nevyplnené DATUM DC");
				return false;
			}
			if (IsNil(HSMD))
			{
				HSMD = " ";
			}
			if (IsNil(UMD))
			{
				UMD = " ";
			}
			if (IsNil(HSDAL))
			{
				HSDAL = " ";
			}
			if (IsNil(UDAL))
			{
				UDAL = " ";
			}
			if (IsNil(SUMA))
			{
				Utilities.Functions.OZT("Chyba", "Nevyplnena SUMA");
				return false;
			}
			if (IsNil(VALUTA))
			{
				// The default is a zero float with two decimals, so it formats through the same
				// Str path as SUMA.
				VALUTA = new __Float(0d, 0, 2);
			}
			if (IsNil(MENA))
			{
				MENA = " ";
			}
			if (IsNil(POPIS))
			{
				POPIS = " ";
			}
			if (IsNil(STAV))
			{
				STAV = "V    ";
			}
			if (IsNil(PORADIE))
			{
				PORADIE = 0;
			}
			if (IsNil(VARSYMdc))
			{
				VARSYMdc = " ";
			}
			if (IsNil(KONSYMdc))
			{
				KONSYMdc = " ";
			}
			if (IsNil(ICOdc))
			{
				ICOdc = " ";
			}
			if (IsNil(MENOdc))
			{
				MENOdc = " ";
			}
			if (IsNil(IDPAR))
			{
				IDPAR = " ";
			}
			if (IsNil(PARco))
			{
				PARco = " ";
			}
			if (IsNil(IDdc))
			{
				Utilities.Functions.OZT("Chyba", "Nevyplnené ID DC");
				return false;
			}
			if (IsNil(VYP))
			{
				VYP = "  ";
			}
			if (IsNil(TYPDPH))
			{
				TYPDPH = "    ";
			}
			if (IsNil(AKCIAdc))
			{
				AKCIAdc = "           ";
			}
			if (IsNil(APREDK))
			{
				APREDK = "           ";
			}

			// Negative amounts above -1 use Str without a width, and every other amount is padded
			// to 14 characters with 2 decimals, so 1234.5 becomes "1234.50" with leading spaces;
			// the same rule is applied to VALUTA below.
			if (SUMA < 0 && Abs(SUMA) < 1)
			{
				cSuma = Str(SUMA);
			}
			else
			{
				cSuma = Str(SUMA, 14, 2);
			}

			if (VALUTA < 0 && Abs(VALUTA) < 1)
			{
				cValuta = Str(VALUTA);
			}
			else
			{
				cValuta = Str(VALUTA, 14, 2);
			}

			// The last four characters of DATUM, read as a string, form the table-name suffix, so
			// the year table is picked from the date text itself.
			cSql = "INSERT INTO " + Global.Functions.SQL_UCTZDROJ + ".dbo.TRANS_DC" + Right((string)DATUM, 4) + " VALUES ('" +
					SqlText(ID) + "','" +
					SqlText(EVC) + "','" +
					SqlText(DATUM) + "','" +
					SqlText(HSMD) + "','" +
					SqlText(UMD) + "','" +
					SqlText(HSDAL) + "','" +
					SqlText(UDAL) + "'," +
					StrTran(cSuma, ",", ".") + "," +
					StrTran(cValuta, ",", ".") + ",'" +
					SqlText(MENA) + "','" +
					SqlText(Left((string)POPIS, 60)) + "','" +
					SqlText(STAV) + "'," +
					Str(PORADIE, 4, 0) + ",'" +
					SqlText(Left((string)VARSYMdc, 10)) + "','" +
					SqlText(Left((string)KONSYMdc, 10)) + "','" +
					SqlText(Left((string)ICOdc, 11)) + "','" +
					SqlText(Left((string)MENOdc, 40)) + "','" +
					SqlText(IDPAR) + "','" +
					SqlText(PARco) + "','" +
					SqlText(IDdc) + "','" +
					SqlText(VYP) + "','" +
					SqlText(TYPDPH) + "','" +
					SqlText(Left((string)AKCIAdc, 11)) + "'," +
					"' ','')";

			// StmtExec is sent dynamically and its result is cast to bool, so it decides between
			// the failure path and success.
			if (!(bool)Send(Global.Functions.oShellOkno, "StmtExec", cSql))
			{
				Utilities.Functions.OZT("Upozornenie", "Zápis DO TRANS_DC sa nevykonal");
				// The rollback goes to the same shell object, which undoes that connection's
				// pending work and not only this insert.
				Send(Global.Functions.oShellOkno, "Rollback");
				return false;
			}

			// The function returns true only after the insert has executed.
			return true;
		}
	}
}
