/*
 * Fills an interest recalculation window and the overpayments that belong to it. NaplnOknoPrepocet
 * copies its arguments and globals into the controls. It then looks up the last recalculation date
 * in urok1 or penale1, and returns false when no recalculation should follow. NaplnPreplatkyView
 * rebuilds G_SUMAKS and, if asked, the list view. It takes the amount from P_SPL_PREPLATOK, or
 * picks a year-specific nedopl table and hands off to NaplnPreplatkyViewNedopl. NaplnSumaPen then
 * derives the penalty total and balance from the controls that NaplnOknoPrepocet reset.
 */
using VO;
using XSharp;
using static UTILDZN.Functions;
using static Global.Functions;
using static XSharp.Core.Functions;
using static XSharp.RT.Functions;

public partial class Urok1Okno : DataWindow
{
	/// <summary>
	/// Positional arguments are indurok, KS, timestamp, rokspl and pov_rodcis, and any missing one
	/// becomes NIL. The method returns false to stop the recalculation, otherwise NIL.
	/// </summary>
	public virtual __Usual NaplnOknoPrepocet(params __Usual[] args)
	{
		__Usual pindurok = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;
		__Usual pKS = args != null && args.Length >= 2 ? args[1] : __Usual._NIL;
		__Usual ptmst = args != null && args.Length >= 3 ? args[2] : __Usual._NIL;
		__Usual prokspl = args != null && args.Length >= 4 ? args[3] : __Usual._NIL;
		__Usual ppov_rodcis = args != null && args.Length >= 5 ? args[4] : __Usual._NIL;
		string lcDo = "";
		string lcOd = "";
		string lcTer = "";
		int lDni;
		MONITOR("**********************NaplnOknoPrepocet(...prokspl ...)", prokspl);

		oDCindurok.Value = pindurok;
		TimestampEdit.Value = ptmst;
		oDCRODCIS.Value = G_RODCIS;
		oDCrodcis1.Value = G_RODCIS1;
		SurnameEdit.Value = G_PRIEZV;
		if (IsNil(pKS))
		{
			SymbolEdit.Value = G_INDKS[0];
		}
		else
		{
			// From 2013, when G_DANZNEHN is set, the symbol is forced to "02" and the pKS argument
			// is ignored.
			if (Val(G_ROK) >= 2013 && G_DANZNEHN)
			{
				SymbolEdit.Value = "02";
			}
			else
			{
				SymbolEdit.Value = pKS;
			}
		}
		RightCheckBox.Value = G_PRAV == ".T.";
		oDCpov_rodcis.Value = ppov_rodcis;
		NoteCombo.Value = G_CISELNIK[0];
		oDCrokspl.Value = prokspl;
		oDCDATPREP.Value = G_DATUMDO;
		oDCdatum_od.Value = G_DATUMOD;

		// The filter is plain SQL text, so the string values from the symbol and indicator are
		// passed through EscapeSqlText.
		lcTer = "rodcis=" + AllTrim(Str(oDCRODCIS.Value)) + " and pov_rodcis=" + AllTrim(Str(oDCpov_rodcis.Value));

		if (Val(G_ROK) >= 2013 && G_DANZNEHN)
		{
			lcTer += " and rtrim(ks)='02'";
		}
		else
		{
			lcTer = (string)(lcTer + " and rtrim(ks)='" + EscapeSqlText(SymbolEdit.Value) + "'");
		}

		lcTer = lcTer + " and a_rok='" + G_ROK + "'";
		lcTer = lcTer + " and rokspl='" + AllTrim(Str(prokspl)) + "'";
		if (!P_IbaZostava)
		{
			lcTer += " and hromadny<>'HR'";
		}
		// Indicator "O" reads urok1, and every other indicator reads penale1, matched on the first
		// two characters of indurok.
		if (__Usual.__InexactEquals(pindurok, "O"))
		{
			lcOd = (string)SelectValueString("urok1", "datprep", lcTer);
		}
		else
		{
			lcTer = (string)(lcTer + " and left(indurok,2)='" + EscapeSqlText(pindurok) + "'");
			lcOd = (string)SelectValueString("penale1", "datprep", lcTer);
			lcDo = (string)SelectValueString("penale1", "datum_od", lcTer);
			// Date subtraction gives days, so datprep 31.3. minus datum_od 1.1. of the same
			// non-leap year gives 89. The method stops if 89 is at least GMaxPocetDniPreUrok.
			lDni = CToD(lcOd) - CToD(lcDo);
			if (lDni >= GMaxPocetDniPreUrok)
			{
				return false;
			}
		}
		// A stored date starts the new period from the last recalculation. If that date already
		// equals G_DATUMDO, there is nothing left to recalculate.
		if (!Empty(lcOd))
		{
			if (CToD(lcOd) == G_DATUMDO)
			{
				return false;
			}
			oDCdatum_od.Value = CToD(lcOd);
		}
		// The sums are reset so that NaplnSumaPen starts from zero payments and no relief.
		oDCAUTPREPOCET.Value = true;
		oDCmanprepocet.Value = false;
		oDCpol_sadzba.Value = false;
		DoubleRateCheck.Value = DoubleRateFilter;
		oDCIbaUhradene.Value = P_IbaUhradene;
		oDCuhrady.Value = 0;
		oDCulava.Value = 0;
		oDCdatstorno.Value = "";
		oDCpovpenale.Value = 0;
		oDCsumapen.Value = 0;
		BalanceEdit.Value = 0;
		oDCciskon.Value = "";
		DecisionNumberEdit.Value = "";
		DecisionDateEdit.Value = "";
		return __Usual._NIL;
	}

	/// <summary>
	/// The single argument decides whether the list view is refilled. G_SUMAKS is rebuilt in either
	/// case.
	/// </summary>
	public virtual __Usual NaplnPreplatkyView(params __Usual[] args)
	{
		__Usual pShow = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;
		ListViewItem lvItem = null;
		int lnRes;
		string lcSQLSelect = "";
		MONITOR("**********************NaplnPreplatkyView(Show)", LTOC(pShow));

		// This is the rokspl value that NaplnOknoPrepocet stored in the control.
		lnRes = (int)oDCrokspl.Value;
		G_SUMAKS = new __Array();
		if (pShow)
		{
			lvItem = new ListViewItem();
			oDCpreplview.DeleteAll();
		}
		if (G_DANZNEHN)
		{
			if (P_SPL_PREPLATOK > 0)
			{
				if (pShow)
				{
					lvItem.SetValue(P_SPL_PREPLATOK, FormFieldSymbols._preplatok);
					oDCpreplview.AddItem(new __Usual(lvItem));
				}
				// kvoli r29 pridane spl_preplatok
				if (lnRes <= 2008)
				{
					// For 2008 and earlier the amount is divided by 30.126 and cut to two
					// decimals, so 301.26 becomes 10.00. The list view has already received the
					// unconverted value.
					P_SPL_PREPLATOK = (__Float)Integer(P_SPL_PREPLATOK / 30.126 * 100) / 100;
				}
				AAdd(G_SUMAKS, P_SPL_PREPLATOK);
			}
			else if (pShow)
			{
				oDCpreplview.Hide();
			}
		}
		else
		{
			if (lnRes == 2008)
			{
				// The last four characters of SQL_DATABAZA are replaced by the year, so "abc2012"
				// gives "abc2008.dbo.nedopl".
				lcSQLSelect = SubStr(SQL_DATABAZA, 1, Len(SQL_DATABAZA) - 4) + "2008" + ".dbo.nedopl";
			}
			else if (lnRes == 2009)
			{
				lcSQLSelect = SubStr(SQL_DATABAZA, 1, Len(SQL_DATABAZA) - 4) + "2009" + ".dbo.nedopl";
			}
			else if (lnRes == 2010)
			{
				lcSQLSelect = SubStr(SQL_DATABAZA, 1, Len(SQL_DATABAZA) - 4) + "2010" + ".dbo.nedopl";
			}
			else if (lnRes == 2011)
			{
				lcSQLSelect = "nedopl";
			}
			else if (lnRes >= 2012)
			{
				lcSQLSelect = "nedopl";
			}
			// Years before 2008 leave the table name empty, so no query runs and G_SUMAKS stays
			// empty.
			if (!Empty(lcSQLSelect))
			{
				this.NaplnPreplatkyViewNedopl(pShow, lcSQLSelect, lnRes);
			}
		}

		return new __Usual(this);
	}

	/// <summary>
	/// Arguments are the show flag, the table name and the year. G_SUMAKS is reset again here, so
	/// it ends up holding only the rows from this query.
	/// </summary>
	public virtual __Usual NaplnPreplatkyViewNedopl(params __Usual[] args)
	{
		__Usual pShow = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;
		__Usual ldatabaza = args != null && args.Length >= 2 ? args[1] : __Usual._NIL;
		__Usual lrokspl = args != null && args.Length >= 3 ? args[2] : __Usual._NIL;
		string lcSQLSelect = "";
		ListViewItem lvItem = null;
		SQLSelect oSelect;
		MONITOR("**********************NaplnDokladyViewNedopl(Show)", LTOC(pShow));
		G_SUMAKS = new __Array();
		if (pShow)
		{
			lvItem = new ListViewItem();
			oDCpreplview.DeleteAll();
		}
		lcSQLSelect = "select * from " + (string)ldatabaza + " where rodcis=" + AllTrim(Str(oDCRODCIS.Value));
		// Only from 2011 does the table hold several years, so only then is it filtered by a_rok.
		if (lrokspl >= 2011)
		{
			lcSQLSelect += " and a_rok='" + AllTrim(Str(lrokspl)) + "'";
		}
		lcSQLSelect += " and rodcis2=" + AllTrim(Str(oDCpov_rodcis.Value));
		if (lrokspl >= 2013)
		{
			if (G_DANZNEHN)
			{
				lcSQLSelect += " and ks='02'";
			}
			else
			{
				lcSQLSelect += " and ks='" + EscapeSqlText(AllTrim((string)SymbolEdit.Value)) + "'";
			}
		}
		else if (Val(G_ROK) >= 2013)
		{
			if (G_DANZNEHN)
			{
				lcSQLSelect += " and ks='" + EscapeSqlText(AllTrim(SymbolFor2012)) + "'";
			}
			else
			{
				lcSQLSelect += " and ks='" + EscapeSqlText(AllTrim((string)SymbolEdit.Value)) + "'";
			}
		}
		else
		{
			lcSQLSelect += " and ks='" + EscapeSqlText(AllTrim((string)SymbolEdit.Value)) + "'";
		}

		// Only negative preplatok values count as overpayments.
		lcSQLSelect += " and preplatok<0";

		oSelect = new SQLSelect(lcSQLSelect, new __Usual(oSpojenie1));
		oSelect.Execute();
		if (!ShowSelError_xide(false, false, new __Usual(oSelect)))
		{
			if (pShow)
			{
				oDCpreplview.Hide();
			}
		}
		else if (!oSelect.BoF)
		{
			while (!oSelect.EoF)
			{
				if (pShow)
				{
					lvItem.SetValue(oSelect.FIELDGET(FormFieldSymbols._rodcis1), FormFieldSymbols._preplrodcis1);
					lvItem.SetValue(oSelect.FIELDGET(FormFieldSymbols._preplatok), FormFieldSymbols._preplatok);
					lvItem.SetValue(oSelect.FIELDGET(FormFieldSymbols._rok), FormFieldSymbols._rokprepl);
					oDCpreplview.AddItem(new __Usual(lvItem));
				}
				// Each row's amount is collected whether or not it is shown.
				AAdd(G_SUMAKS, oSelect.FIELDGET(FormFieldSymbols._preplatok));
				oSelect.Skip();
			}
			if (pShow)
			{
				oDCpreplview.Show();
			}
			oSelect.Close();
		}
		else
		{
			if (pShow)
			{
				oDCpreplview.Hide();
			}
			oSelect.Close();
		}

		return new __Usual(this);
	}

	public virtual __Usual NaplnSumaPen(params __Usual[] args)
	{
		__Usual pUrokCelkom = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;
		// The total interest is rounded by ZaokrSamo and then reduced by any relief. For example,
		// a total of 50 with relief 10 and payments 15 gives a sum of 40 and a balance of 25.
		oDCsumapen.Value = ZaokrSamo(GZaokrSankcnyUrokCelkom, pUrokCelkom);
		if (oDCulava.Value == 0)
		{
			oDCdatstorno.Value = "";
		}
		oDCpovpenale.Value = oDCsumapen.Value;

		if (oDCulava.Value != 0)
		{
			oDCsumapen.Value = oDCpovpenale.Value - oDCulava.Value;
		}

		BalanceEdit.Value = oDCsumapen.Value - oDCuhrady.Value;

		return new __Usual(this);
	}

	private static __Usual EscapeSqlText(__Usual value)
	{
		// Only strings are escaped, and any other value is returned unchanged.
		return IsString(value) ? (__Usual)EscapeSqlText((string)value) : value;
	}
}
