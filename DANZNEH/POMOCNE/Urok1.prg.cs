/*
 * Loads the penalty or interest rows for the current record's timestamp into two global arrays,
 * checks whether instalments are fully paid, and writes a contract number back to the record.
 * NaplnBrowser reloads unless it is called with "prevalidate" while its three identifier fields
 * are unchanged. To reload, it calls NaplnauData, then ZadefinujbBrowser, and then hands the
 * summed interest to NaplnSumaPen. KontrolaUhradenosti compares, for each year in its argument and
 * each instalment label, the first browser row's amount with the summed payments. String values
 * placed into SQL text pass through SqlText.
 */
using System;
using VO;
using XSharp;
using XSharp.Internal;
using static XSharp.RT.Functions;

public partial class Urok1Okno : DataWindow {

	[ClipperCallingConvention(new string[] { "aRokspl" })]
	public virtual __Usual KontrolaUhradenosti(params __Usual[] args)
	{
		__Usual aRokspl = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;
		string pSelect = "";
		string pRokspl = "", pPenale1 = "", aBrowser = "";
		__Float cSumaLokalna, pOkId;
		// Instalment labels; each is matched against the trimmed i_splatka column of the browser
		// table.
		__Array aDni = new __Array(new __Usual[] { "I.", "II.", "III.", "IV." });
		SQLSelect oSelect;

		pRokspl = XSharp.Core.Functions.AllTrim(Str(Send(Server, "FIELDGET", FormFieldSymbols._rodcis)));

		// Base filter shared by every per-year lookup of the penalty timestamp below.
		pSelect = (string)((__Usual)("rodcis=" + pRokspl + " and a_rok='" + Global.Functions.G_ROK + "' and ks='") + Global.Functions.G_INDKS[0] + "'");

		for (int Inx = 1; Inx <= Len(aRokspl); Inx++)
		{
			// The loop counts from 1, so the index is shifted down by one for the zero-based
			// indexer.
			pPenale1 = (string)DialogUtils.Functions.SelectValueString("penale1", "tmst", (__Usual)(pSelect + " and rokspl='") + SqlText(((IIndexer)aRokspl)[Inx - 1]) + "'");

			for (int InxBrowser = 1; InxBrowser <= ALen(aDni); InxBrowser++)
			{
				aBrowser = (string)((__Usual)("Select top 1 * from penale_browser" + Global.Functions.G_ROK + " where vla_tmst='" + (string)SqlText(pPenale1) + "' and ltrim(rtrim(i_splatka))='") + aDni[InxBrowser - 1] + "' order by idbrowser");

				oSelect = new SQLSelect(aBrowser, new __Usual((object)Global.Functions.oSpojenie1));
				oSelect.Execute();

				// On a query error the window itself is returned instead of a logical result.
				if (!(bool)DialogUtils.Functions.ShowSelError_xide(false, false, new __Usual(oSelect))) { return new __Usual(this); }

				// When a label has no rows, the remaining labels for that year are skipped and the
				// next year is checked.
				if ((bool)oSelect.EoF && (bool)oSelect.BoF)
				{
					break;
				}

				if (IsNil(oSelect.FIELDGET(FormFieldSymbols._zo_sumy)))
				{
					return false;
				}
				cSumaLokalna = (__Float)oSelect.FIELDGET(FormFieldSymbols._zo_sumy);

				aBrowser = (string)((__Usual)("Select sum(uhrspl) as uhrspl from penale_browser" + Global.Functions.G_ROK + " where vla_tmst='" + (string)SqlText(pPenale1) + "' and ltrim(rtrim(i_splatka))='") + aDni[InxBrowser - 1] + "'");
				oSelect = new SQLSelect(aBrowser, new __Usual((object)Global.Functions.oSpojenie1));
				oSelect.Execute();
				if (!(bool)DialogUtils.Functions.ShowSelError_xide(false, false, new __Usual(oSelect))) { return new __Usual(this); }

				// A sum over no matching rows comes back as NIL and is treated as zero paid.
				if (IsNil(oSelect.FIELDGET(FormFieldSymbols._uhrspl)))
				{
					pOkId = (__Float)0;
				}
				else
				{
					pOkId = (__Float)oSelect.FIELDGET(FormFieldSymbols._uhrspl);
				}

				// For example, an amount of 100 with payments of 60 and 40 passes, but payments of
				// only 60 make the whole check return false.
				if (!(cSumaLokalna == pOkId))
				{
					return false;
				}
			}
		}
		return true;
	}

	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual NaplnauData(params __Usual[] args)
	{
		string pSQL = "";
		__Float pOkId;
		string nDatumSplatky, nUplatnenie;
		string a_i_splatka;
		int nBiznys;
		__Float nZO_SUMY, nPOC_ZO_SUMY, nPENALE_OD, nPENALE_DO, nDNI, nUROK;
		string pHromadnyPlatca;
		SQLSelect oSelect;

		DialogUtils.Functions.MONITOR("**********************NaplnAuData()", "");

		pHromadnyPlatca = (string)DialogUtils.Functions.SelectValueString("penale1", "hromadny", (__Usual)"tmst='" + SqlText(TimestampEdit.Value) + "'");

		// When only the summary is wanted, a fixed table is read regardless of P_UROK1_PENALE1.
		if (P_IbaZostava)	// Iba zostava hromadna
		{
			pSQL = "select * from urok_browser_talmelor";
		}
		else
		{
			pSQL = "select * from " + (__StringEquals(P_UROK1_PENALE1, "penale1") ? Global.Functions.G_PENALE_BROWSER : Global.Functions.G_UROK_BROWSER);
		}

		pSQL = (string)((__Usual)pSQL + ((__Usual)" where vla_tmst='" + SqlText(TimestampEdit.Value) + "'"));

		// For "SP" rows are grouped by instalment first and then kept in browser order.
		if (__StringEquals(pHromadnyPlatca, "SP"))
		{
			pSQL += " order by i_splatka,idbrowser";
		}
		else
		{
			pSQL += " order by idbrowser";
		}

		oSelect = new SQLSelect(pSQL, new __Usual((object)Global.Functions.oSpojenie1));
		oSelect.Execute();
		// A query error yields -1 instead of an interest total.
		if (!(bool)DialogUtils.Functions.ShowSelError_xide(false, false, new __Usual(oSelect))) { return -1; }

		// Both arrays are rebuilt from scratch, so rows from an earlier call do not survive.
		Global.Functions.auData = new __Array(new __Usual[0]);

		Global.Functions.G_aPenale_browser = new __Array(new __Usual[0]);

		pOkId = (__Float)0;

		while (!(bool)oSelect.EoF)
		{
			nDatumSplatky = (string)oSelect.FIELDGET(FormFieldSymbols._datspl);
			nUplatnenie = (string)oSelect.FIELDGET(FormFieldSymbols._datuhr);

			nBiznys = (int)oSelect.FIELDGET(FormFieldSymbols._idbrowser);
			a_i_splatka = (string)oSelect.FIELDGET(FormFieldSymbols._i_splatka);

			nZO_SUMY = (__Float)oSelect.FIELDGET(FormFieldSymbols._zo_sumy);
			nPOC_ZO_SUMY = (__Float)oSelect.FIELDGET(FormFieldSymbols._uhrspl);
			nDNI = (__Float)oSelect.FIELDGET(FormFieldSymbols.Days);

			nPENALE_OD = (__Float)oSelect.FIELDGET(FormFieldSymbols._dsadzba);
			nPENALE_DO = (__Float)oSelect.FIELDGET(FormFieldSymbols._vsadzba);
			nUROK = (__Float)oSelect.FIELDGET(FormFieldSymbols._urok);

			// The running interest total becomes this method's return value.
			pOkId += nUROK;

			AAdd(Global.Functions.auData, new __Array(new __Usual[] { nBiznys, a_i_splatka, nZO_SUMY, nDatumSplatky, nPOC_ZO_SUMY, nUplatnenie, nDNI, nPENALE_OD, nPENALE_DO, nUROK }));
			AAdd(Global.Functions.G_aPenale_browser, new __Array(new __Usual[] { nBiznys, a_i_splatka, nZO_SUMY, nDatumSplatky, nPOC_ZO_SUMY, nUplatnenie, nDNI, nPENALE_OD, nPENALE_DO, nUROK }));

			oSelect.Skip();
		}
		oSelect.Close();

		// Pads only the browser array with blank rows up to 20. For example, 7 loaded rows get 13
		// blanks, and 20 or more get none.
		while (ALen(Global.Functions.G_aPenale_browser) + 1 <= 20)
		{
			AAdd(Global.Functions.G_aPenale_browser, new __Array(new __Usual[] { "", "", "", "", "", "", "", "", "", "" }));
		}

		return pOkId;
	}

	[ClipperCallingConvention(new string[] { "pOdkial" })]
	public virtual __Usual NaplnBrowser(params __Usual[] args)
	{
		__Usual pOdkial = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;
		__Float nSuma;

		// Skips the reload only for "prevalidate" when all three identifiers still equal the
		// values stored on the last load.
		if (__Usual.__InexactEquals(pOdkial, "prevalidate") && __Usual.__InexactEquals(P_BROWSER_RODCIS, oDCRODCIS.Value) && __Usual.__InexactEquals(P_BROWSER_RODCIS1, oDCrodcis1.Value) && __Usual.__InexactEquals(P_BROWSER_POVRODCIS, oDCpov_rodcis.Value))
		{
			return true;
		}

		// Stores the current identifiers so that the next "prevalidate" call can compare against
		// them.
		P_BROWSER_RODCIS = (int)oDCRODCIS.Value;
		P_BROWSER_POVRODCIS = (int)oDCpov_rodcis.Value;
		P_BROWSER_RODCIS1 = (int)oDCrodcis1.Value;

		nSuma = (__Float)NaplnauData();

		ZadefinujbBrowser();
		NaplnSumaPen(nSuma);

		return true;
	}

	[ClipperCallingConvention(new string[] { "pCiskon" })]
	public virtual __Usual NaplnCiskon(params __Usual[] args)
	{
		__Usual pCiskon = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;
		string pSQL = "";
		__Usual shellOkno = new __Usual((object)Global.Functions.oShellOkno);

		// The field is updated before the SQL runs, so it keeps the new value even when the update
		// fails.
		oDCciskon.Value = pCiskon;

		// Uses the same choice between penalty and interest as the browser query.
		if (__StringEquals(P_UROK1_PENALE1, "penale1"))
		{
			pSQL = (string)((__Usual)"update penale1 set ciskon='" + SqlText(pCiskon) + "' where tmst='" + SqlText(IVarGet(__Usual.ToObject(Server), "tmst")) + "'");
		}
		else
		{
			pSQL = (string)((__Usual)"update urok1 set ciskon='" + SqlText(pCiskon) + "' where tmst='" + SqlText(IVarGet(__Usual.ToObject(Server), "tmst")) + "'");
		}

		// A successful statement is committed and returns true; otherwise it is rolled back and
		// returns false.
		if ((bool)Send(shellOkno, "StmtExec", pSQL))
		{
			Send(shellOkno, "commit");
			return true;
		}
		else
		{
			Send(shellOkno, "Rollback");
			return false;
		}
	}

	private static __Usual SqlText(__Usual value)
	{
		// Doubles single quotes in strings, so a'b becomes a''b; values that are not strings are
		// returned unchanged.
		return IsString(value) ? (__Usual)((string)value).Replace("'", "''") : value;
	}
}
