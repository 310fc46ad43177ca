/*
 * Loads payment rows for the rodcis in oDCRODCIS dated up to oDCDATPREP, in date order, and
 * appends each amount and date to G_SUMAUHR and G_DATUMUHR. When show is true, it also lists each
 * row in oDCuhrview. If the year of oDCDATPREP is later than G_ROK, a second query reads the next
 * year's UHRADY table for druh '9' rows linked through nedopl and appends them the same way. A
 * failed query returns false, and success returns the window.
 */
#pragma warning disable 1591
using XSharp;
using static Global.Functions;
using static UTILDZN.Functions;
using static XSharp.RT.Functions;

public partial class PenaleOkno : VO.DataWindow
{
	[XSharp.Internal.ClipperCallingConvention(new string[] { "show", "pdruh" })]
	public virtual __Usual NaplnUhrView(params __Usual[] args)
	{
		__Usual show = (args != null && args.Length >= 1) ? args[0] : __Usual._NIL;
		__Usual pdruh = (args != null && args.Length >= 2) ? args[1] : __Usual._NIL;
		VO.ListViewItem ce = null;
		string cVysledok = "";
		VO.SQLSelect oData;
		string cDruh = "";
		// Omitting show or passing NIL means true, so callers that only need the arrays must pass
		// false.
		if (__Usual.__InexactEquals(show, __Usual._NIL))
		{
			show = true;
		}
		if (show)
		{
			// One ListViewItem is reused for every row, with all its columns overwritten before
			// each AddItem.
			ce = new VO.ListViewItem();
			oDCuhrview.DeleteAll();
		}
		cVysledok = "select * from " + G_DBUHRADY + " where rodcis=" + XSharp.Core.Functions.AllTrim(Str(oDCRODCIS.Value));
		// The rodcis1 filter from oDCpov_rodcis is added only when pdruh is "splatky" and
		// G_ZMLUVY_VIAC_SPLATOK is set.
		if (__Usual.__InexactEquals(pdruh, "splatky") && G_ZMLUVY_VIAC_SPLATOK)
		{
			cVysledok += " and rodcis1=" + XSharp.Core.Functions.AllTrim(Str(oDCpov_rodcis.Value));
		}
		cVysledok += " and " + G_KSPodmienkaUhrady;
		cVysledok = (string)((__Usual)cVysledok + ((__Usual)" and " + G_Okruh));
		cVysledok += " and " + G_StmtUhrDan;
		// SQL Server style 103 reads the DToC text as day/month/year, so only payments on or
		// before that date are kept.
		cVysledok += " and convert(datetime,datuhr,103)<=convert(datetime,'" + DToC((__Date)oDCDATPREP.Value) + "',103)";
		cVysledok += " order by convert(DATEtime,datuhr,103)";
		// Both arrays are emptied first, so every call replaces the previous results instead of
		// adding to them.
		G_SUMAUHR = new __Array(new __Usual[0]);
		G_DATUMUHR = new __Array(new __Usual[0]);
		oData = new VO.SQLSelect(cVysledok, new __Usual(oSpojenie1));
		oData.Execute();
		// On an error the list is hidden and false is returned, which also skips the next-year
		// query.
		if (!ShowSelError_xide(false, false, new __Usual(oData)))
		{
			if (show)
			{
				oDCuhrview.Hide();
			}
			return false;
		}
		while (!oData.EoF)
		{
			if (show)
			{
				ce.SetValue(oData.FIELDGET(FormFieldSymbols._rodcis1), FormFieldSymbols._uhrrodcis1);
				ce.SetValue(oData.FIELDGET(FormFieldSymbols._suma), FormFieldSymbols._uhrada);
				// Only druh "5" is shown as Záloha, and every other value is shown as Daň.
				if (__Usual.__InexactEquals(oData.FIELDGET(FormFieldSymbols._druh), "5"))
				{
					cDruh = "Záloha";
				}
				else
				{
					cDruh = "Daň";
				}
				ce.SetText(cDruh, FormFieldSymbols._druh);
				ce.SetText(oData.FIELDGET(FormFieldSymbols._datuhr), FormFieldSymbols._datuhr);
				ce.SetText(oData.FIELDGET(FormFieldSymbols._datprev), FormFieldSymbols._datprev);
				ce.SetText(oData.FIELDGET(FormFieldSymbols._popis), FormFieldSymbols._uhrpopis);
				oDCuhrview.AddItem(new __Usual(ce));
			}
			AAdd(G_SUMAUHR, oData.FIELDGET(FormFieldSymbols._suma));
			AAdd(G_DATUMUHR, oData.FIELDGET(FormFieldSymbols._datuhr));
			oData.Skip();
		}
		if (show)
		{
			oDCuhrview.Show();
		}
		oData.Close();
		// For example, with G_ROK "2023" and a date in 2024, 2024 > 2023, so UHRADY2024 is read.
		if ((__Usual)Year((__Date)oDCDATPREP.Value) > Val(G_ROK))
		{
			// zmluvy z predoslého roka
			cVysledok = "select * from UHRADY" + XSharp.Core.Functions.AllTrim(Str(Val(G_ROK) + 1)) + " where rodcis=" + XSharp.Core.Functions.AllTrim(Str(oDCRODCIS.Value));
			// The subquery keeps rodcis/rodcis1 pairs from nedopl with rodcis2 equal to
			// oDCpov_rodcis, a_rok equal to the next year and druh '6'. Its parenthesis closes on
			// the next line.
			cVysledok += " and str(rodcis)+str(rodcis1) in (select str(rodcis)+str(rodcis1) from nedopl where rodcis2=" + XSharp.Core.Functions.AllTrim(Str(oDCpov_rodcis.Value));
			cVysledok += " and a_rok='" + XSharp.Core.Functions.AllTrim(Str(Val(G_ROK) + 1)) + "' and " + G_KSPodmienka + " and druh='6')";
			cVysledok += " and " + G_KSPodmienkaUhrady;
			cVysledok = (string)((__Usual)cVysledok + ((__Usual)" and " + G_Okruh));
			cVysledok += " and druh='9'";
			cVysledok += " and convert(datetime,datuhr,103)<=convert(datetime,'" + DToC((__Date)oDCDATPREP.Value) + "',103)";
			cVysledok += " order by convert(DATEtime,datuhr,103)";
			oData = new VO.SQLSelect(cVysledok, new __Usual(oSpojenie1));
			oData.Execute();
			if (!ShowSelError_xide(false, false, new __Usual(oData)))
			{
				if (show)
				{
					oDCuhrview.Hide();
				}
				return false;
			}
			// These rows follow the first query's rows in the arrays, so each part is sorted by
			// datuhr only on its own.
			while (!oData.EoF)
			{
				if (show)
				{
					ce.SetValue(oData.FIELDGET(FormFieldSymbols._rodcis1), FormFieldSymbols._uhrrodcis1);
					ce.SetValue(oData.FIELDGET(FormFieldSymbols._suma), FormFieldSymbols._uhrada);
					if (__Usual.__InexactEquals(oData.FIELDGET(FormFieldSymbols._druh), "5"))
					{
						cDruh = "Záloha";
					}
					else
					{
						cDruh = "Daň";
					}
					ce.SetText(cDruh, FormFieldSymbols._druh);
					ce.SetText(oData.FIELDGET(FormFieldSymbols._datuhr), FormFieldSymbols._datuhr);
					ce.SetText(oData.FIELDGET(FormFieldSymbols._datprev), FormFieldSymbols._datprev);
					ce.SetText(oData.FIELDGET(FormFieldSymbols._popis), FormFieldSymbols._uhrpopis);
					oDCuhrview.AddItem(new __Usual(ce));
				}
				AAdd(G_SUMAUHR, oData.FIELDGET(FormFieldSymbols._suma));
				AAdd(G_DATUMUHR, oData.FIELDGET(FormFieldSymbols._datuhr));
				oData.Skip();
			}
			if (show)
			{
				oDCuhrview.Show();
			}
			oData.Close();
		}
		// Success returns the window itself, not a logical value.
		return new __Usual(this);
	}
}
