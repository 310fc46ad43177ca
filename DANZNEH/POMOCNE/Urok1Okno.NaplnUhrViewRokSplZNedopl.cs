/*
 * Builds SQL text from form values and shared globals, runs it on G.oSpojenie1, and reads the
 * matching payments row by row. NaplnUhrViewRokSpl reads payments of the given table for one
 * payer. NaplnUhrViewZNedopl reads type 9 payments whose payer pair also appears in the nedopl
 * table of the given database. Both fill PaymentListView when show is true, and both append each
 * row's suma and datuhr to the shared arrays G_SUMAUHR and G_DATUMUHR, which they never clear, so
 * a caller that wants only one call's rows must empty them first. Each returns false on a query
 * error and the window otherwise.
 */
using VO;
using XSharp;
using VM = XSharp.RT.Functions;
using Core = XSharp.Core.Functions;
using G = Global.Functions;
using Utils = DialogUtils.Functions;

public partial class Urok1Okno : DataWindow
{
	/// <summary>
	/// Naplni zoznam uhrad dane za rok splatnosti z databazy.
	/// </summary>
	public virtual __Usual NaplnUhrViewRokSpl(params __Usual[] _p)
	{
		// The arguments are taken by position: show, pdruh, table name, due year as text, and the
		// list item to fill.
		int count = _p == null ? 0 : _p.Length;
		__Usual show = count < 1 ? __Usual._NIL : _p[0];
		__Usual pdruh = count < 2 ? __Usual._NIL : _p[1];
		__Usual ldatabaza = count < 3 ? __Usual._NIL : _p[2];
		__Usual prokspl = count < 4 ? __Usual._NIL : _p[3];
		__Usual oItem = count < 5 ? __Usual._NIL : _p[4];
		string cSelect = "";
		SQLSelect oSQLSelect;
		string cdruh = "";
		Utils.MONITOR("**********************NaplnUhrViewRokSpl(Show)", Core.LTOC((bool)show));
		// VM.Str right-aligns the number with leading spaces, so AllTrim turns a value of 123 into
		// the bare text 123 before it is placed in the SQL.
		cSelect = (string)("select * from " + ldatabaza + " where rodcis=" + Core.AllTrim(VM.Str(oDCRODCIS.Value)));
		cSelect += " and suma>0";
		// For a due year of 2013 or later with G_DANZNEHN set, kspopl is G_ROZDEL padded to two
		// digits, so 2 gives '02' and 31 stays '31'.
		if (VM.Val((string)prokspl) >= 2013 && G.G_DANZNEHN)
		{
			cSelect = (string)(cSelect + (" and kspopl='" + Utils.rightJustify(Core.AllTrim(VM.Str(G.G_ROZDEL)), 2, "0") + "'"));
			// When pov_rodcis is 4 or less, rodcis1 comes from G_ROZDEL: 2 gives 1, 31 gives 2, 23
			// gives 3 and 24 gives 4, and any other G_ROZDEL adds no rodcis1 condition.
			if (oDCpov_rodcis.Value <= 4)
			{
				if (G.G_ROZDEL == 2)
				{
					cSelect += " and rodcis1=1";
				}
				else if (G.G_ROZDEL == 31)
				{
					cSelect += " and rodcis1=2";
				}
				else if (G.G_ROZDEL == 23)
				{
					cSelect += " and rodcis1=3";
				}
				else if (G.G_ROZDEL == 24)
				{
					cSelect += " and rodcis1=4";
				}
			}
			else
			{
				cSelect += " and rodcis1=" + Core.AllTrim(VM.Str(oDCpov_rodcis.Value));
			}
		}
		else
		{
			if (G.G_ZMLUVY_VIAC_SPLATOK)
			{
				if (P_chkDoklady)
				{
					cSelect += " and rodcis1=" + Core.AllTrim(VM.Str(oDCpov_rodcis.Value));
				}
				else
				{
					cSelect += " and rodcis1=" + Core.AllTrim(VM.Str(oDCpov_rodcis.Value));
				}
			}
			// This branch tests the global G_ROK, not the due year passed in, to choose between
			// SymbolFor2012 and the symbol typed in SymbolEdit.
			if (VM.Val(G.G_ROK) >= 2013 && G.G_DANZNEHN)
			{
				cSelect += " and kspopl='" + EscapeSqlText(Core.AllTrim(SymbolFor2012)) + "'";
			}
			else
			{
				cSelect += " and kspopl='" + EscapeSqlText(Core.AllTrim((string)SymbolEdit.Value)) + "'";
			}
		}
		cSelect = (string)(cSelect + (" and " + G.G_Okruh));
		cSelect += " and " + G.G_StmtUhrDan;
		// Style 103 reads day/month/year text, so VM.DToC must produce that order under the
		// current date format, or rows are filtered wrongly or the convert fails.
		cSelect += " and convert(datetime,datuhr,103)<=convert(datetime,'" + VM.DToC((__Date)oDCDATPREP.Value) + "',103)";
		// Sorting on the converted value puts rows in date order rather than in the order of the
		// datuhr text.
		cSelect += " order by convert(DATEtime,datuhr,103)";
		oSQLSelect = new SQLSelect(cSelect, G.oSpojenie1);
		oSQLSelect.Execute();

		if (!Utils.ShowSelError_xide(false, false, oSQLSelect))
		{
			if (show)
			{
				PaymentListView.Hide();
			}
			return false;
		}
		else
		{
			while (!oSQLSelect.EoF)
			{
				// The same oItem is filled again for each row before AddItem.
				if (show)
				{
					VM.Send(oItem, "setValue", oSQLSelect.FIELDGET(FormFieldSymbols._rodcis1), FormFieldSymbols._uhrrodcis1);
					VM.Send(oItem, "setValue", oSQLSelect.FIELDGET(FormFieldSymbols._suma), FormFieldSymbols._uhrada);
					if (__Usual.__InexactEquals(oSQLSelect.FIELDGET(FormFieldSymbols._druh), "5"))
					{
						cdruh = "Záloha";
					}
					else
					{
						cdruh = "Daň";
					}
					VM.Send(oItem, "setText", cdruh, FormFieldSymbols._druh);
					VM.Send(oItem, "setText", oSQLSelect.FIELDGET(FormFieldSymbols._datuhr), FormFieldSymbols._datuhr);
					VM.Send(oItem, "setText", oSQLSelect.FIELDGET(FormFieldSymbols._datprev), FormFieldSymbols._datprev);
					VM.Send(oItem, "setText", oSQLSelect.FIELDGET(FormFieldSymbols._popis), FormFieldSymbols._uhrpopis);
					PaymentListView.AddItem(oItem);
				}

				// The two arrays grow in step, so index i in both refers to the same row.
				VM.AAdd(G.G_SUMAUHR, oSQLSelect.FIELDGET(FormFieldSymbols._suma));
				VM.AAdd(G.G_DATUMUHR, oSQLSelect.FIELDGET(FormFieldSymbols._datuhr));
				oSQLSelect.Skip();
			}
			if (show)
			{
				PaymentListView.Show();
			}
			oSQLSelect.Close();

			// For due years up to 2008, every element of G_SUMAUHR is divided by 30.126 and cut to
			// cents, including elements added before this call. For example, 1000 gives
			// 33.1939..., times 100 is 3319.39, Integer drops the fraction to 3319, and dividing
			// by 100 gives 33.19.
			if (VM.Val((string)prokspl) <= 2008)
			{
				for (uint use = 1; use <= VM.Len((__Usual)G.G_SUMAUHR); use++)
				{
					G.G_SUMAUHR[(int)use - 1] = (__Float)VM.Integer((__Float)G.G_SUMAUHR[(int)use - 1] / new __Float(30.126, 0, 3) * (__Float)100) / new __Float(100d, 0, 2);
				}
			}
		}

		return this;
	}

	/// <summary>
	/// Naplni zoznam uhrad nedoplatkov z databazy.
	/// </summary>
	public virtual __Usual NaplnUhrViewZNedopl(params __Usual[] _p)
	{
		string cSelect;
		ListViewItem oItem = null;
		SQLSelect oSQLSelect;
		string cdruh;

		// The arguments are show, pdruh, database name, table suffix, year and due year, in that
		// order. The table that is read is the database name and the suffix joined with no
		// separator.
		int count = _p == null ? 0 : _p.Length;
		__Usual show = count < 1 ? __Usual._NIL : _p[0];
		__Usual pdruh = count < 2 ? __Usual._NIL : _p[1];
		__Usual ldatabaza = count < 3 ? __Usual._NIL : _p[2];
		__Usual luhrady = count < 4 ? __Usual._NIL : _p[3];
		__Usual lRok = count < 5 ? __Usual._NIL : _p[4];
		__Usual lRokSpl = count < 6 ? __Usual._NIL : _p[5];
		cSelect = "";
		cdruh = "";
		Utils.MONITOR("**********************NaplnUhrViewZNedopl(Show)", Core.LTOC((bool)show));
		if (show)
		{
			// One item is created only when the list is shown, and it is reused for every row.
			oItem = new ListViewItem();
		}
		cSelect = (string)("select * from " + ldatabaza + luhrady + " where rodcis=" + Core.AllTrim(VM.Str(oDCRODCIS.Value)));
		cSelect += " and druh='9' and suma>0";
		if (VM.Val((string)lRokSpl) >= 2013 && G.G_DANZNEHN)
		{
			cSelect += " and kspopl in ('02','31','23','24')";
		}
		else
		{
			cSelect = (string)(cSelect + (" and kspopl='" + EscapeSqlText((string)ZistiKS()) + "'"));
		}
		cSelect = (string)(cSelect + (" and " + G.G_Okruh));
		cSelect += " and convert(datetime,datuhr,103)<=convert(datetime,'" + VM.DToC((__Date)oDCDATPREP.Value) + "',103)";
		// This opens a subquery over nedopl, and every condition added up to the closing
		// parenthesis on the rok filter applies to nedopl rows, not to the payments. SQL STR pads
		// each number to ten characters, so rodcis 123 and rodcis1 1 form a fixed-width key that
		// matches only the same pair.
		cSelect = (string)(cSelect + (" and str(rodcis)+str(rodcis1) in (select str(rodcis)+str(rodcis1) from " + ldatabaza + ".dbo.nedopl"));
		if (G.G_VERSION == "Dralatix" && G.G_DANZNEHN)
		{
			cSelect += " where ks='" + EscapeSqlText(Core.AllTrim((string)SymbolEdit.Value)) + "'";
		}
		else
		{
			cSelect = (string)(cSelect + (" where ks='" + EscapeSqlText((string)ZistiKS()) + "'"));
		}
		// G_ROK decides here, while the kspopl choice above used the due year lRokSpl.
		if (VM.Val(G.G_ROK) >= 2013 && G.G_DANZNEHN && oDCpov_rodcis.Value <= 4)
		{
			cSelect += " and rodcis2=0";
		}
		else
		{
			cSelect += " and rodcis2=" + Core.AllTrim(VM.Str(oDCpov_rodcis.Value));
		}
		if (VM.Val(G.G_ROK) < 2011)
		{
			cSelect += " and  popis like 'Nedoplatok dane%'";
		}
		if (VM.Val((string)lRok) >= 2011)
		{
			cSelect = (string)(cSelect + (" and a_rok='" + EscapeSqlText((string)lRok) + "'"));
		}
		// This closing parenthesis ends the subquery, so new nedopl conditions must go before it.
		cSelect = (string)(cSelect + (" and druh in (' ','6') and rok='" + EscapeSqlText((string)lRokSpl) + "')"));
		cSelect += " order by convert(DATEtime,datuhr,103)";
		oSQLSelect = new SQLSelect(cSelect, G.oSpojenie1);
		oSQLSelect.Execute();
		if (!Utils.ShowSelError_xide(false, false, oSQLSelect))
		{
			if (show)
			{
				PaymentListView.Hide();
			}
			return false;
		}
		else
		{
			while (!oSQLSelect.EoF)
			{
				if (show)
				{
					oItem.SetValue(oSQLSelect.FIELDGET(FormFieldSymbols._rodcis1), FormFieldSymbols._uhrrodcis1);
					oItem.SetValue(oSQLSelect.FIELDGET(FormFieldSymbols._suma), FormFieldSymbols._uhrada);
					if (__Usual.__InexactEquals(oSQLSelect.FIELDGET(FormFieldSymbols._druh), "5"))
					{
						cdruh = "Záloha";
					}
					else
					{
						cdruh = "Daň";
					}
					oItem.SetText(cdruh, FormFieldSymbols._druh);
					oItem.SetText(oSQLSelect.FIELDGET(FormFieldSymbols._datuhr), FormFieldSymbols._datuhr);
					oItem.SetText(oSQLSelect.FIELDGET(FormFieldSymbols._datprev), FormFieldSymbols._datprev);
					oItem.SetText(oSQLSelect.FIELDGET(FormFieldSymbols._popis), FormFieldSymbols._uhrpopis);
					PaymentListView.AddItem(oItem);
				}

				// Unlike NaplnUhrViewRokSpl, this method never converts the sums for early years.
				VM.AAdd(G.G_SUMAUHR, oSQLSelect.FIELDGET(FormFieldSymbols._suma));
				VM.AAdd(G.G_DATUMUHR, oSQLSelect.FIELDGET(FormFieldSymbols._datuhr));
				oSQLSelect.Skip();
			}
			if (show)
			{
				PaymentListView.Show();
			}
			oSQLSelect.Close();
		}
		return this;
	}
}
