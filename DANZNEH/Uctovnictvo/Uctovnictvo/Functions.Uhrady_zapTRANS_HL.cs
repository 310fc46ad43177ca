/*
 * Builds one header row in the year's TRANS_HL table from the rows of the matching trans_dc table
 * that share a given ID. Uhrady_zapTRANS_HL checks its required arguments and looks up the account
 * tied to the document code. It then walks the detail rows once, summing amounts and reducing each
 * text column to one shared value, or to a run of x's when rows disagree. After the loop it
 * derives the direction, state and balance text and builds an INSERT, with QuoteSqlText doubling
 * quotes in the text values. It runs the INSERT through the shell window's StmtExec and sends
 * Rollback when that fails.
 */
#pragma warning disable 1591

#region Using directives
using System;
using XSharp;
using VO;
using Core = XSharp.Core.Functions;
using RT = XSharp.RT.Functions;
#endregion

namespace Uctovnictvo
{
	public static partial class Functions
	{
		/// <summary>
		/// Takes seven arguments by position; any not passed arrive as NIL through ClipperArgument.
		/// Returns false when a required argument is missing, NIL when the insert fails, and true
		/// otherwise.
		/// </summary>
		[XSharp.Internal.ClipperCallingConvention(new string[] { "IDp", "OBDOBIEp", "OKRUHp", "DDp", "POPISp", "TYPp", "DUDPHp" })]
		public static __Usual Uhrady_zapTRANS_HL(params __Usual[] args)
		{
			__Usual id = ClipperArgument(args, 0);
			__Usual accPeriod = ClipperArgument(args, 1);
			__Usual accCircle = ClipperArgument(args, 2);
			__Usual accDoc = ClipperArgument(args, 3);
			__Usual description = ClipperArgument(args, 4);
			__Usual accType = ClipperArgument(args, 5);
			__Usual vatDate = ClipperArgument(args, 6);

			// suac/suam and souc/soum sum amount and currency value on rows whose _umd or _udal
			// equals cu_out. sumd and sumdValuta sum every row with a non-blank _umd, and sudal
			// sums the amount of every row with a non-blank _udal.
			double suac = 0, souc = 0, suam = 0, soum = 0;
			double sumd = 0, sudal = 0, sumdValuta = 0;
			double suma = 0;
			double valuta = 0;
			SQLSelect owtransHL;
			string cinsert = "";
			string czost = "";
			string crok = "";
			// RT.Empty treats these single-space starts as empty, so the first row's value is
			// taken in the loop.
			string cdpozn = " ";
			string cekdc = " ";
			string cmenaconv = " ";
			string cdatum = " ";
			string cdk = " ";
			string cmenodc = " ";
			string cicodc = " ";
			string cstav = " ";
			string cvarsymdc = " ";
			string cakciadc = " ";
			string chsmd = " ";
			string ckonsymdc = " ";
			string cdph = " ";
			string csmer = "PT ";
			string cvyst = " ";
			string cadr = " ";
			string cau_in = "";
			string cadic = "";
			int icounter = 0;
			string cu_out = "";

			if (RT.IsNil(accPeriod))
			{
				UTILDZN.Functions.OZT("chyba", "Nie je zadané obdobie");
				return false;
			}

			// The first four characters of the period are the year. The year picks the trans_dc
			// and TRANS_HL tables and filters the account lookup.
			crok = Core.Left((string)accPeriod, 4);

			if (RT.IsNil(id))
			{
				UTILDZN.Functions.OZT("chyba", "Nie je zadané ID");
				return false;
			}

			if (RT.IsNil(accDoc))
			{
				UTILDZN.Functions.OZT("chyba", "Nie je zadaný  DD");
				return false;
			}

			if (RT.IsNil(accCircle))
			{
				UTILDZN.Functions.OZT("chyba", "Nie je zadaný  OKRUH");
				return false;
			}

			// Looks up the account for the first three characters of the document code in that
			// year. A blank result switches the balance below to the plain sumd total.
			cu_out = (string)FindValue("DD", "UCET", "left(DD,3)='" + QuoteSqlText((string)accDoc) + "' and ROK='" + QuoteSqlText(crok) + "'");

			owtransHL = new SQLSelect("Select * from " + Global.Functions.SQL_UCTZDROJ + ".dbo.trans_dc" + crok + " where IDHLdc='" + QuoteSqlText((string)id) + "'", new __Usual(Global.Functions.oSpojenie1));
			owtransHL.Execute();

			// An error status is shown, but the loop still runs over whatever the select holds.
			if (!RT.IsNil(owtransHL.Status))
			{
				UTILDZN.Functions.ShowError(owtransHL.ErrInfo);
			}

			while (!owtransHL.EoF)
			{
				icounter++;

				// Every text column below follows the same pattern: keep the first non-blank
				// value, and when a later non-blank row differs, replace it with a run of x's that
				// marks mixed values. Blank rows never set the marker.
				if (RT.Empty(cekdc))
				{
					cekdc = (string)owtransHL.FIELDGET(ControlSymbols._evcdc);
				}
				else
				{
					if (__Usual.__InexactNotEquals(cekdc, owtransHL.FIELDGET(ControlSymbols._evcdc)) && owtransHL.FIELDGET(ControlSymbols._evcdc) > " ")
					{
						cekdc = "xxxxxxxxxx";
					}
				}

				if (owtransHL.FIELDGET(ControlSymbols._umd) > " ")
				{
					if ((__Usual)cu_out == owtransHL.FIELDGET(ControlSymbols._umd))
					{
						suac += (double)owtransHL.FIELDGET(ControlSymbols.Amount);
						suam += (double)owtransHL.FIELDGET(ControlSymbols._valutadc);
					}
					sumd += (double)owtransHL.FIELDGET(ControlSymbols.Amount);
					sumdValuta += (double)owtransHL.FIELDGET(ControlSymbols._valutadc);
				}

				if (owtransHL.FIELDGET(ControlSymbols._udal) > " ")
				{
					if ((__Usual)cu_out == owtransHL.FIELDGET(ControlSymbols._udal))
					{
						souc += (double)owtransHL.FIELDGET(ControlSymbols.Amount);
						soum += (double)owtransHL.FIELDGET(ControlSymbols._valutadc);
					}
					sudal += (double)owtransHL.FIELDGET(ControlSymbols.Amount);
				}

				// Recomputed on every row, so the values from the last row win. Example: suac 100
				// and souc 30 give suma 70 with P and N; suac 20 and souc 50 give suma 30 with V
				// and P. A negative suac always takes the first branch.
				if (!RT.Empty(cu_out))
				{
					if (suac >= souc || suac < 0)
					{
						suma = suac - souc;
						valuta = suam - soum;
						cau_in = "P";
						csmer = "N";
					}
					else
					{
						suma = souc - suac;
						valuta = soum - suam;
						cau_in = "V";
						csmer = "P";
					}
				}
				else
				{
					suma = sumd;
					valuta = sumdValuta;
					cau_in = " ";
					csmer = " ";
				}

				if (RT.Empty(cmenaconv))
				{
					cmenaconv = (string)owtransHL.FIELDGET(ControlSymbols._menadc);
				}
				else
				{
					if (__Usual.__InexactNotEquals(cmenaconv, owtransHL.FIELDGET(ControlSymbols._menadc)) && owtransHL.FIELDGET(ControlSymbols._menadc) > " ")
					{
						cmenaconv = "xxx";
					}
				}

				// Dates are read with the day first, the month at positions 4-5 and the year as
				// the last four characters. Rebuilding them as year/month/day makes the string
				// compare chronological, so cdatum keeps the latest date. Example: 05/03/2024
				// beats 28/02/2024 because 2024/03/05 sorts after 2024/02/28.
				string datum = (string)owtransHL.FIELDGET(ControlSymbols._datum);
				if (RT.Empty(cdatum) ||
					RT.__StringCompare(Core.Right(datum, 4) + "/" + RT.SubStr(datum, 4, 2) + "/" + Core.Left(datum, 2),
						Core.Right(cdatum, 4) + "/" + RT.SubStr(cdatum, 4, 2) + "/" + Core.Left(cdatum, 2)) > 0)
				{
					cdatum = Core.Left(datum, 2) + "/" + RT.SubStr(datum, 4, 2) + "/" + Core.Right(datum, 4);
				}

				// A passed VAT date overrides the latest row date for cadr.
				if (RT.IsNil(vatDate))
				{
					cadr = cdatum;
				}
				else
				{
					cadr = (string)vatDate;
				}

				if (RT.Empty(cmenodc))
				{
					cmenodc = (string)owtransHL.FIELDGET(ControlSymbols._menodc);
				}
				else
				{
					if (__Usual.__InexactNotEquals(cmenodc, owtransHL.FIELDGET(ControlSymbols._menodc)) && owtransHL.FIELDGET(ControlSymbols._menodc) > " ")
					{
						cmenodc = "xxxxxxxxxxxxxxxxxxxx";
					}
				}

				if (RT.Empty(cicodc))
				{
					cicodc = (string)owtransHL.FIELDGET(ControlSymbols._icodc);
				}
				else
				{
					if (__Usual.__InexactNotEquals(cicodc, owtransHL.FIELDGET(ControlSymbols._icodc)) && owtransHL.FIELDGET(ControlSymbols._icodc) > " ")
					{
						cicodc = "xxxxxxxxxxx";
					}
				}

				if (RT.Empty(cvarsymdc))
				{
					cvarsymdc = (string)owtransHL.FIELDGET(ControlSymbols._varsymdc);
				}
				else
				{
					if (__Usual.__InexactNotEquals(cvarsymdc, owtransHL.FIELDGET(ControlSymbols._varsymdc)) && owtransHL.FIELDGET(ControlSymbols._varsymdc) > " ")
					{
						cvarsymdc = "xxxxxxxxxx";
					}
				}

				if (RT.Empty(cakciadc))
				{
					cakciadc = (string)owtransHL.FIELDGET(ControlSymbols._akciadc);
				}
				else
				{
					if (__Usual.__InexactNotEquals(cakciadc, owtransHL.FIELDGET(ControlSymbols._akciadc)) && owtransHL.FIELDGET(ControlSymbols._akciadc) > " ")
					{
						cakciadc = "xxxxxxxxxxxxxx";
					}
				}

				if (RT.Empty(ckonsymdc))
				{
					ckonsymdc = (string)owtransHL.FIELDGET(ControlSymbols._konsymdc);
				}
				else
				{
					if (__Usual.__InexactNotEquals(ckonsymdc, owtransHL.FIELDGET(ControlSymbols._konsymdc)) && owtransHL.FIELDGET(ControlSymbols._konsymdc) > " ")
					{
						ckonsymdc = "xxxxxxxxxx";
					}
				}

				if (RT.Empty(chsmd))
				{
					chsmd = (string)owtransHL.FIELDGET(ControlSymbols._hsmd);
				}
				else
				{
					if (__Usual.__InexactNotEquals(chsmd, owtransHL.FIELDGET(ControlSymbols._hsmd)) && owtransHL.FIELDGET(ControlSymbols._hsmd) > " ")
					{
						chsmd = "xxxx";
					}
				}

				// The _hsdal column feeds the same chsmd, so a value that differs from _hsmd also
				// produces the marker.
				if (RT.Empty(chsmd))
				{
					chsmd = (string)owtransHL.FIELDGET(ControlSymbols._hsdal);
				}
				else
				{
					if (__Usual.__InexactNotEquals(chsmd, owtransHL.FIELDGET(ControlSymbols._hsdal)) && owtransHL.FIELDGET(ControlSymbols._hsdal) > " ")
					{
						chsmd = "xxxx";
					}
				}

				owtransHL.Skip();
			}

			// Z is appended only when a single shared _icodc value finds a non-blank ICO in
			// ADRESY. A mixed marker or a blank value gives T.
			if (cicodc != "xxxxxxxxxxx" && !RT.Empty(cicodc))
			{
				cadic = (string)FindValue("ADRESY", "ICO", "ltrim(ICO)='" + QuoteSqlText(Core.LTrim(cicodc)) + "'");

				if (RT.__StringCompare(cadic, " ") > 0)
				{
					csmer = csmer + "Z";
				}
				else
				{
					csmer = csmer + "T";
				}
			}
			else
			{
				csmer = csmer + "T";
			}

			// Small negative balances use Str's default format; all other values are padded to
			// width 14 with two decimals.
			if (suma < 0 && Math.Abs(suma) < 1)
			{
				czost = RT.Str(suma);
			}
			else
			{
				czost = RT.Str(suma, 14, 2);
			}

			// B marks either no rows or debit and credit totals that differ; N means the totals
			// balance.
			if (icounter == 0 || sumd != sudal)
			{
				cstav = "B";
			}
			else
			{
				cstav = "N";
			}

			if (RT.IsNil(description))
			{
				cdk = "Doklad ";
			}
			else
			{
				cdk = (string)description;
			}

			if (RT.IsNil(accType))
			{
				cdpozn = "O";
			}
			else
			{
				cdpozn = (string)accType;
			}

			// The values are positional, so their order must match the TRANS_HL columns. Commas in
			// the number text become dots so the literal uses a dot as the decimal separator.
			// cstav, cdph, csmer, cvyst and cau_in hold only literals set in this method, so they
			// go in without QuoteSqlText.
			cinsert = "INSERT INTO " + Global.Functions.SQL_UCTZDROJ + ".dbo.TRANS_HL" + crok + " VALUES ('" + QuoteSqlText((string)id) + "','" + QuoteSqlText((string)accDoc) + "','" + QuoteSqlText((string)accCircle) + "','" + QuoteSqlText(cekdc) + "'," +
				RT.StrTran(czost, ",", ".") + "," + RT.StrTran(RT.Str(valuta, 14, 2), ",", ".") + ",'" + QuoteSqlText(cmenaconv) + "','" +
				QuoteSqlText(cdatum) + "','" + QuoteSqlText(cdk) + "','" + QuoteSqlText(Core.Left(cmenodc, 40)) + "','" + QuoteSqlText(cicodc) + "','" +
				cstav + "','" + QuoteSqlText((string)accPeriod) + "','" + QuoteSqlText(cdpozn) + "','" + QuoteSqlText(cvarsymdc) + "','" + QuoteSqlText(cakciadc) + "','" + QuoteSqlText(chsmd) +
				"','" + QuoteSqlText(OPERATOR) + "','" + QuoteSqlText(ckonsymdc) + "','" + cdph + "','" + csmer + "','" + cvyst + "','" + QuoteSqlText(cadr) + "','" + cau_in + "',";

			// A document code of ID in any case gets a blank flag; every other code gets N.
			if (RT.__StringEquals(Core.Upper((string)accDoc), "ID"))
			{
				cinsert = cinsert + "' '";
			}
			else
			{
				cinsert = cinsert + "'N'";
			}

			cinsert = cinsert + ",' ','" + QuoteSqlText((string)id) + "')";

			// On failure the statement text is shown, and Rollback is sent to the same shell
			// window before returning NIL.
			if (!RT.Send(new __Usual(Global.Functions.oShellOkno), "StmtExec", cinsert))
			{
				UTILDZN.Functions.OZT("Upozornenie - insert sa nevykonal", cinsert);

				RT.Send(new __Usual(Global.Functions.oShellOkno), "Rollback");

				return __Usual._NIL;
			}

			return true;
		}

		/// <summary>
		/// Returns NIL instead of throwing when the array is null or too short for the index.
		/// </summary>
		private static __Usual ClipperArgument(__Usual[] args, int index)
		{
			if (args == null || args.Length <= index)
			{
				return __Usual._NIL;
			}
			return args[index];
		}

		/// <summary>
		/// Doubles single quotes so a value stays inside its SQL string literal. A null value is
		/// returned as it is.
		/// </summary>
		private static string QuoteSqlText(string value)
		{
			return value == null ? value : value.Replace("'", "''");
		}
	}
}
