/*
 * Looks up records in the evidpopl table by a number, an rc prefix or a priezvisko prefix. It
 * either fills the dialog's payer fields from a single match or opens a W_Evidpopl list window
 * over several matches. Before any search, Hladaj_EVIDPOPL reads one row from the table named in
 * GCISPRISTUP to set cpristup, which is then added as a filter to every evidpopl query. The
 * priezvisko search runs its own query loop, while the RODCIS and RC searches build cSql and share
 * one execution and field-filling block further down.
 */
using XSharp;
using Core = XSharp.Core.Functions;
using RT = XSharp.RT.Functions;
using Glob = Global.Functions;
using Util = UtilityFunctions.Functions;

public partial class PaymentsDialog : VO.DataDialog
{
	/// <summary>
	/// Passed as the only argument of the show call on each W_Evidpopl window opened here.
	/// </summary>
	private const int LookupMode = 3;

	/// <summary>
	/// Doubles every single quote so a value can sit inside a '...' SQL literal, for example O'Neil
	/// becomes O''Neil; null becomes the empty string.
	/// </summary>
	private static string EscapeSql(string value)
	{
		return value == null ? "" : value.Replace("'", "''");
	}

	/// <summary>
	/// Clipper-style arguments, so any missing trailing argument becomes NIL. Returns "OK" after
	/// filling fields or showing a list, "x" when the cSql query finds no rows, NIL when that query
	/// object is null, and the dialog itself when the GCISPRISTUP lookup is null.
	/// </summary>
	[XSharp.Internal.ClipperCallingConvention(new string[] { "ppole", "pwhat", "zmenfocus" })]
	public virtual __Usual Hladaj_EVIDPOPL(params __Usual[] args)
	{
		int argCount = args == null ? 0 : args.Length;
		__Usual pPole = argCount < 1 ? __Usual._NIL : args[0];
		__Usual pwhat = argCount < 2 ? __Usual._NIL : args[1];
		__Usual zmenfocus = argCount < 3 ? __Usual._NIL : args[2];
		VO.SQLSelect oSel;
		string cSql = "";
		uint itkorocne;
		string cpristup = "";
		object cvysl;
		string cInicialy = "";
		string cMeno = "";
		string cPRIC = "";
		string cRC = "";
		string cRodCis = "";
		string cTitul = "";
		string cUlica = "";
		string cPSC = "";
		string cMesto = "";
		VO.SQLSelect oSelAux;
		string cSqlAux = "";
		string cKsym = "";
		// From 2013 on, G_DANZNEHN forces "02"; otherwise G_KSYMBOL is used. cKsym then filters
		// both the GCISPRISTUP row and every G_DBESKRATKA subquery.
		if (RT.Val(Glob.G_ROK) >= (__Usual)2013)
		{
			cKsym = Glob.G_DANZNEHN ? "02" : Glob.G_KSYMBOL;
		}
		else
		{
			cKsym = Glob.G_KSYMBOL;
		}
		cSqlAux = "select * from " + Glob.GCISPRISTUP + " where " + Glob.G_RokPodmienka + " and  ksymbol='" + cKsym + "'";
		oSelAux = (VO.SQLSelect)__Usual.ToObject(Util.SQLSel(cSqlAux));
		if (oSelAux == null)
		{
			return new __Usual(this);
		}
		else
		{
			// An empty result leaves cpristup empty, which drops the extra filter from every
			// evidpopl query below.
			if ((bool)oSelAux.BoF && (bool)oSelAux.EoF)
			{
				cpristup = "";
			}
			else
			{
				cpristup = Core.AllTrim((string)oSelAux.FIELDGET(ControlSymbols.Pristup));
			}
			oSelAux.Close();
			// The three codes STA, BYT and POZ are all mapped to the single value DZN before use.
			if (RT.__StringEquals(cpristup, "STA") || RT.__StringEquals(cpristup, "BYT") || RT.__StringEquals(cpristup, "POZ"))
			{
				cpristup = "DZN";
			}
		}
		// For RODCIS, a value longer than five characters is treated as an rc prefix, and anything
		// shorter as an exact rodcis number.
		if (__Usual.__InexactEquals(pwhat, "RODCIS"))
		{
			if (RT.Len(Core.AllTrim(RT.Str(pPole))) > 5)
			{
				if (Glob.G_RC_LOMITKO)
				{
					if (RT.Len(Core.AllTrim(RT.Str(pPole))) > 6)
					{
						// A slash goes after the sixth character, so 1234567890 becomes
						// 123456/7890; a value of six characters or fewer is used unchanged.
						cRC = Core.Left(Core.AllTrim(RT.Str(pPole)), 6) + "/" + RT.SubStr(Core.AllTrim(RT.Str(pPole)), 7);
					}
					else
					{
						cRC = Core.AllTrim(RT.Str(pPole));
					}
					// When G_DAP_GDPR contains rcico, rc is passed through Crypt in the
					// GCryptZdroj database and compared in that form, and the result is also
					// returned as the RC column.
					if (Core.At("rcico", Glob.G_DAP_GDPR) != 0)
					{
						cSql = "select [" + Glob.GCryptZdroj + "].[dbo].[Crypt](RTrim(rc),31) as RC,* from evidpopl where [" + Glob.GCryptZdroj + "].[dbo].[Crypt](RTrim(rc),31) like '" + EscapeSql(cRC) + "%'";
					}
					else
					{
						cSql = "select * from evidpopl where rc like '" + EscapeSql(cRC) + "%'";
					}
					// Up to 2010, cpristup is used as a column name that must be nonzero; later
					// years instead require rodcis to appear in G_DBESKRATKA under cKsym.
					if (RT.Val(Glob.G_ROK) <= (__Usual)2010)
					{
						cSql += RT.Empty(cpristup) ? "" : " and " + cpristup + "<>0";
					}
					else
					{
						cSql += RT.Empty(cpristup) ? "" : " and rodcis in (select rodcis from " + Glob.G_DBESKRATKA + " where ks='" + cKsym + "')";
					}
				}
				else
				{
					if (Core.At("rcico", Glob.G_DAP_GDPR) != 0)
					{
						cSql = "select [" + Glob.GCryptZdroj + "].[dbo].[Crypt](RTrim(rc),31) as RC,* from evidpopl where [" + Glob.GCryptZdroj + "].[dbo].[Crypt](RTrim(rc),31) like '" + EscapeSql(Core.AllTrim(RT.Str(pPole))) + "%'";
					}
					else
					{
						cSql = "select * from evidpopl where rc like '" + EscapeSql(Core.AllTrim(RT.Str(pPole))) + "%'";
					}
					if (RT.Val(Glob.G_ROK) <= (__Usual)2010)
					{
						cSql += RT.Empty(cpristup) ? "" : " and " + cpristup + "<>0";
					}
					else
					{
						cSql += RT.Empty(cpristup) ? "" : " and rodcis in (select rodcis from " + Glob.G_DBESKRATKA + " where ks='" + cKsym + "')";
					}
				}
			}
			else
			{
				// The number goes into the SQL unquoted, as a numeric comparison.
				cSql = "select * from evidpopl where rodcis=" + Core.AllTrim(RT.Str(pPole));
				if (RT.Val(Glob.G_ROK) <= (__Usual)2010)
				{
					cSql += RT.Empty(cpristup) ? "" : " and " + cpristup + "<>0";
				}
				else
				{
					cSql += RT.Empty(cpristup) ? "" : " and rodcis in (select rodcis from " + Glob.G_DBESKRATKA + " where ks='" + cKsym + "')";
				}
			}
		}
		else if (__Usual.__InexactEquals(pwhat, "RC"))
		{
			if (Core.At("rcico", Glob.G_DAP_GDPR) != 0)
			{
				cSql = "select [" + Glob.GCryptZdroj + "].[dbo].[Crypt](RTrim(rc),31) as RC,* from evidpopl where [" + Glob.GCryptZdroj + "].[dbo].[Crypt](RTrim(rc),31) like '" + EscapeSql((string)pPole) + "%'";
			}
			else
			{
				cSql = "select * from evidpopl where rc like '" + EscapeSql((string)pPole) + "%'";
			}
			if (RT.Val(Glob.G_ROK) <= (__Usual)2010)
			{
				cSql += RT.Empty(cpristup) ? "" : " and " + cpristup + "<>0";
			}
			else
			{
				cSql += RT.Empty(cpristup) ? "" : " and rodcis in (select rodcis from " + Glob.G_DBESKRATKA + " where ks='" + cKsym + "')";
			}
		}
		if (__Usual.__InexactEquals(pwhat, "PRIEZVISKO"))
		{
			// Shortens the priezvisko prefix one character at a time until a query returns rows,
			// so Novakx tries Novakx, then Novak, then Nova, and so on; BoF on a fresh result
			// marks it as empty.
			itkorocne = RT.Len(pPole);
			while (itkorocne != 0)
			{
				cSqlAux = "select * from evidpopl where priezvisko like '" + EscapeSql(Core.Left((string)pPole, itkorocne)) + "%'";
				if (RT.Val(Glob.G_ROK) <= (__Usual)2010)
				{
					cSqlAux += RT.Empty(cpristup) ? "" : " and " + cpristup + "<>0";
				}
				else
				{
					cSqlAux += RT.Empty(cpristup) ? "" : " and rodcis in (select rodcis from " + Glob.G_DBESKRATKA + " where ks='" + cKsym + "')";
				}
				cSqlAux += " order by PRIEZVISKO";
				oSelAux = (VO.SQLSelect)__Usual.ToObject(Util.SQLSel(cSqlAux));
				if ((bool)oSelAux.BoF)
				{
					itkorocne--;
					oSelAux.Close();
					oSelAux = null;
				}
				else
				{
					break;
				}
			}
			// If even the one-character prefix found nothing, falls back to the whole filtered
			// table ordered by priezvisko.
			if (itkorocne == 0)
			{
				cSqlAux = "select * from evidpopl";
				if (RT.Val(Glob.G_ROK) <= (__Usual)2010)
				{
					cSqlAux += RT.Empty(cpristup) ? "" : " where " + cpristup + "<>0";
				}
				else
				{
					cSqlAux += RT.Empty(cpristup) ? "" : " where rodcis in (select rodcis from " + Glob.G_DBESKRATKA + " where ks='" + cKsym + "')";
				}
				cSqlAux += " order by priezvisko";
				oSelAux = (VO.SQLSelect)__Usual.ToObject(Util.SQLSel(cSqlAux));
			}
			oSelAux.GoTop();
			// More than one row opens the list window over oSelAux and closes it after show. A
			// single row is copied straight into the dialog fields and ends the method.
			if (oSelAux.RecCount > (__Usual)1)
			{
				cvysl = new W_Evidpopl(new __Usual(this), __Usual._NIL, __Usual._NIL, new __Usual(oSelAux));
				RT.__InternalSend(new __Usual(cvysl), "show", new __Usual[] { LookupMode });
				oSelAux.Close();
			}
			else
			{
				cPRIC = (string)oSelAux.FIELDGET(ControlSymbols.Prav);
				cInicialy = Core.AllTrim((string)oSelAux.FIELDGET(ControlSymbols.Priezvisko));
				cMeno = Core.AllTrim((string)oSelAux.FIELDGET(ControlSymbols.Meno));
				cTitul = Core.AllTrim((string)oSelAux.FIELDGET(ControlSymbols.Titul));
				cUlica = Core.AllTrim((string)oSelAux.FIELDGET(ControlSymbols.Ulica));
				// Psc is formatted five wide and its spaces are turned into zeros, so 1234 becomes
				// 01234.
				cPSC = RT.Str(oSelAux.FIELDGET(ControlSymbols.Psc), 5);
				cPSC = RT.StrTran(cPSC, " ", "0");
				cMesto = Core.AllTrim((string)oSelAux.FIELDGET(ControlSymbols.Nazov));
				cRodCis = Core.AllTrim(RT.Str(oSelAux.FIELDGET(ControlSymbols.Rodcis)));
				oSelAux.Close();
				// A Prav value other than the text .F. ticks LegalEntityCheckBox and shows only
				// the priezvisko; otherwise priezvisko, meno and titul are joined with spaces.
				LegalEntityCheckBox.Value = !RT.__StringEquals(cPRIC, ".F.");
				oDCPoplatnik.Value = !RT.__StringEquals(cPRIC, ".F.") ? cInicialy : cInicialy + " " + cMeno + " " + cTitul;
				oDCUlica.Value = cUlica;
				oDCPSCMesto.Value = cPSC + "  " + cMesto;
				// OtherAmountField, oDCByty, oDCStavby and LandField are reset to zero whenever a
				// payer is filled in.
				OtherAmountField.Value = 0;
				CompanyIdEdit.Value = cRodCis;
				oDCByty.Value = 0;
				oDCStavby.Value = 0;
				LandField.Value = 0;
				return "OK";
			}
		}
		// cSql stays empty on the priezvisko path and for any other pwhat, so only RODCIS and RC
		// reach this block.
		if (RT.Len(cSql) != 0)
		{
			oSel = (VO.SQLSelect)__Usual.ToObject(Util.SQLSel(cSql));
			if (oSel == null)
			{
				return __Usual._NIL;
			}
			if ((bool)oSel.BoF && (bool)oSel.EoF)
			{
				oSel.Close();
				return "x";
			}
			// With several rows, the list window receives oSel and control then falls through to
			// the close below and on to the final field handling.
			if (oSel.RecCount > (__Usual)1)
			{
				cvysl = new W_Evidpopl(new __Usual(this), __Usual._NIL, __Usual._NIL, new __Usual(oSel));
				RT.__InternalSend(new __Usual(cvysl), "show", new __Usual[] { LookupMode });
			}
			else
			{
				cPRIC = (string)oSel.FIELDGET(ControlSymbols.Prav);
				cInicialy = Core.AllTrim((string)oSel.FIELDGET(ControlSymbols.Priezvisko));
				cMeno = Core.AllTrim((string)oSel.FIELDGET(ControlSymbols.Meno));
				cTitul = Core.AllTrim((string)oSel.FIELDGET(ControlSymbols.Titul));
				cUlica = Core.AllTrim((string)oSel.FIELDGET(ControlSymbols.Ulica));
				cPSC = RT.Str(oSel.FIELDGET(ControlSymbols.Psc), 5);
				cPSC = RT.StrTran(cPSC, " ", "0");
				cMesto = Core.AllTrim((string)oSel.FIELDGET(ControlSymbols.Nazov));
				cRodCis = Core.AllTrim(RT.Str(oSel.FIELDGET(ControlSymbols.Rodcis)));
				LegalEntityCheckBox.Value = !RT.__StringEquals(cPRIC, ".F.");
				oDCPoplatnik.Value = !RT.__StringEquals(cPRIC, ".F.") ? cInicialy : cInicialy + " " + cMeno + " " + cTitul;
				oDCUlica.Value = cUlica;
				oDCPSCMesto.Value = cPSC + "  " + cMesto;
				OtherAmountField.Value = 0;
				CompanyIdEdit.Value = cRodCis;
				oDCByty.Value = 0;
				oDCStavby.Value = 0;
				LandField.Value = 0;
				return "OK";
			}
			oSel.Close(); // lebo nevchadzal do ifu kde by sa uzavrel
		}

		// For RC, CompanyIdEdit takes PrenosRodcis when cRodCis is empty, and BirthNumberEdit is
		// cleared.
		if (__Usual.__InexactEquals(pwhat, "RC"))
		{
			if (RT.Len(cRodCis) == 0)
			{
				CompanyIdEdit.Value = HromadneUhrady.Functions.PrenosRodcis;
			}
			else
			{
				CompanyIdEdit.Value = cRodCis;
			}
			BirthNumberEdit.Value = "";
		}
		else if (__Usual.__InexactEquals(pwhat, "RODCIS") && __Usual.__InexactEquals(zmenfocus, "ano"))
		{
			CompanyIdEdit.SetFocus();
			CompanyIdEdit.Value = pPole;
		}
		return "OK";
	}
}
