/*
 * Column commands for a list of fee records, all working on the column that has focus. Rôzne_Vyplň
 * builds one SQL UPDATE that sets that column on every row the owner's current WHERE selects, then
 * commits or rolls back and reopens the window. _Hľadaj and _Filter refuse some focused fields and
 * then hand off to shared search and filter routines. _Suma totals a numeric column with a SQL
 * SUM, and walks the server row by row if the query fails. Rôzne_Vyplň reads the globals
 * VyplnBUTTON and PodmVypln right after the dialog's show returns, so the dialog must have set
 * them by then.
 */
using System;
using XSharp;

public partial class W_StocneEvlaDor : VO.DataWindow
{
	[XSharp.Internal.ClipperCallingConvention(new string[] { })]
	public virtual __Usual Rôzne_Vyplň(params __Usual[] x)
	{
		const int TypAnoNieOtaznik = 36;
		const int TlacidloAno = 6;
		string cPole = "";
		object oTB;
		string cSQLzaver = "";
		// Read before the window is ended, so that OtvorZnovu can reopen it in the same browse or
		// form view.
		bool lBrowse = ((__Symbol)CurrentView == FieldSymbols._browseview);
		string cPodm = "";
		// The server's SQLString is saved here, so that ZistiWhere later builds the WHERE for the
		// query the list shows.
		__Usual viewSaveServer = XSharp.RT.Functions.IVarGet(__Usual.ToObject(Server), "SQLString");
		string cWhere = "";
		__Usual nSelect = Caption;
		__Usual cTypePole;
		object cPodmVypln;
		bool lExecOK;

		// Set before the dialog opens: if the dialog closes without confirming, the value stays
		// "END" and the command stops after show.
		Global.Functions.VyplnBUTTON = "END";

		cPole = (string)Utilities.Functions.ZistiMenoPola(new __Usual((object)this));

		if (XSharp.RT.Functions.__StringEquals(XSharp.Core.Functions.Upper((string)XSharp.RT.Functions.IVarGet(__Usual.ToObject(Server), "Name")), XSharp.Core.Functions.Upper(Global.Functions.G_DBUHRADY)))
		{
			Utilities.Functions.OZT(cPole, "Tabuľku " + (string)XSharp.RT.Functions.IVarGet(__Usual.ToObject(Server), "Name") + " nie je možné meniť príkazom Vyplň");
			return __Usual._NIL;
		}
		else if (cPole == "RODCIS" || cPole == "PRIEZVISKO" || cPole == "KS" || cPole == "POCET")
		{
			Utilities.Functions.OZT(cPole, "Položku nie je možné meniť príkazom Vyplň");
			return __Usual._NIL;
		}
		else if (cPole == "P_DAN")
		{
			// For P_DAN, the command goes on only when the question is answered yes; any other
			// answer leaves the column unchanged.
			if (!(bool)Utilities.Functions.OznamOtazka(cPole, "Položka obsahuje vypočítanú daň, chceš ju naozaj vyplniť zadaným výrazom?"))
			{
				return __Usual._NIL;
			}
		}

		// FIELDInfo with 2 returns the column's type code; the code "C" makes the value quoted
		// further down.
		cTypePole = XSharp.RT.Functions.Send(Server, "FIELDInfo", 2, cPole);
		cPodmVypln = new VyplnOkno(new __Usual((object)Global.Functions.oShellOkno));
		XSharp.RT.Functions.Send(new __Usual(cPodmVypln), "SetText", cPole);

		XSharp.RT.Functions.Send(new __Usual(cPodmVypln), "show");

		if (Global.Functions.VyplnBUTTON == "END")
		{
			return __Usual._NIL;
		}
		else
		{
			// The dialog's text is handled by its first character: "&" evaluates the rest as an
			// expression, "(" takes the text up to the first ")", and anything else is used as
			// typed.
			if ((string)XSharp.RT.Functions.SubStr(Global.Functions.PodmVypln, 1, 1) == "&")
			{
				cPodm = (string)XSharp.RT.Functions.Evaluate((string)XSharp.RT.Functions.SubStr(Global.Functions.PodmVypln, 2));
			}
			else if ((string)XSharp.RT.Functions.SubStr(Global.Functions.PodmVypln, 1, 1) == "(")
			{
				// Example: in "(abc) x" the ")" is at position 5, so SubStr from position 2 for 5
				// - 2 = 3 characters gives "abc". For "(abc", which has no ")", the rest of the
				// text, "abc", is used.
				cPodm = XSharp.Core.Functions.At(")", Global.Functions.PodmVypln) > 0 ? (string)XSharp.RT.Functions.SubStr(Global.Functions.PodmVypln, 2, checked(XSharp.Core.Functions.At(")", Global.Functions.PodmVypln) - 2u)) : (string)XSharp.RT.Functions.SubStr(Global.Functions.PodmVypln, 2);
			}
			else
			{
				cPodm = Global.Functions.PodmVypln;
			}

			// The text Euro recomputes the column from its own value instead of setting a typed
			// value. The rounding mode and the number of places come from the dialog's
			// E_Zaokruhlenie and E_PocetMiest.
			if (XSharp.RT.Functions.__StringEquals(Global.Functions.PodmVypln, "Euro"))
			{
				oTB = new VO.TextBox(new __Usual((object)Global.Functions.oShellOkno), "Prepočet pola " + cPole + " na Euro",
					"Zaokrúhlenie:" + (string)XSharp.RT.Functions.IVarGet(cPodmVypln, "E_Zaokruhlenie") + " Počet miest:" + XSharp.Core.Functions.AllTrim((string)XSharp.RT.Functions.Str(XSharp.RT.Functions.IVarGet(cPodmVypln, "E_PocetMiest"))) + " - Pokračovať ?");
			}
			else
			{
				oTB = new VO.TextBox(new __Usual((object)Global.Functions.oShellOkno), "Vyplnenie poľa výrazom " + cPodm, "Pokračovať ?");
			}

			XSharp.RT.Functions.IVarPut(oTB, "Type", TypAnoNieOtaznik);
			// Only a show result equal to TlacidloAno lets the update run; any other answer ends
			// the command with nothing changed.
			if (__Usual.__InexactNotEquals(XSharp.RT.Functions.Send(new __Usual(oTB), "show"), TlacidloAno))
			{
				return __Usual._NIL;
			}

			// The statement takes the form UPDATE table set column=value, followed by a WHERE
			// clause when the owner returns one.
			cSQLzaver = "UPDATE " + (string)XSharp.RT.Functions.IVarGet(__Usual.ToObject(Server), "NAME") + " set ";
			cSQLzaver += cPole;
			cSQLzaver += "=";

			if (XSharp.RT.Functions.__StringEquals(Global.Functions.PodmVypln, "Euro"))	// prepočet hodnoty vstupného poľa
			{
				if (__Usual.__InexactEquals(XSharp.RT.Functions.IVarGet(cPodmVypln, "E_Zaokruhlenie"), "M"))
				{
					// Mode M rounds. A value of 100 gives 100/30.126 = 3.3194..., which rounds to
					// 3.32 at 2 places.
					cSQLzaver += "round(" + cPole + "/30.126," + XSharp.Core.Functions.AllTrim((string)XSharp.RT.Functions.Str(XSharp.RT.Functions.IVarGet(cPodmVypln, "E_PocetMiest"))) + ")";
				}
				else if (__Usual.__InexactEquals(XSharp.RT.Functions.IVarGet(cPodmVypln, "E_Zaokruhlenie"), "D"))
				{
					if (__Usual.__InexactEquals(XSharp.RT.Functions.IVarGet(cPodmVypln, "E_PocetMiest"), 2))	// s dvoma desatinnými miestami
					{
						// Mode D cuts off the extra digits: 3.3194 * 100 = 331.94, which
						// convert(int) turns into 331, giving 3.31.
						cSQLzaver += "convert(int,(" + cPole + "/30.126)*100)/100.00";
					}
					else if (__Usual.__InexactEquals(XSharp.RT.Functions.IVarGet(cPodmVypln, "E_PocetMiest"), 3))
					{
						cSQLzaver += "convert(int,(" + cPole + "/30.126)*1000)/1000.00";
					}
					else if (__Usual.__InexactEquals(XSharp.RT.Functions.IVarGet(cPodmVypln, "E_PocetMiest"), 4))
					{
						cSQLzaver += "convert(int,(" + cPole + "/30.126)*10000)/10000.00";
					}
				}
				else if (__Usual.__InexactEquals(XSharp.RT.Functions.IVarGet(cPodmVypln, "E_Zaokruhlenie"), "H"))	// nahor - stále o jedna zväčší čiastku
				{
					if (__Usual.__InexactEquals(XSharp.RT.Functions.IVarGet(cPodmVypln, "E_PocetMiest"), 2))	// s dvoma desatinnými miestami
					{
						// For a value of 100 at 2 places, 331 + 1 = 332, giving 3.32. For 301.26,
						// which divides to exactly 10, the result is 1000 + 1, giving 10.01.
						cSQLzaver += "convert(int,((" + cPole + "/30.126)*100)+1)/100.00";
					}
					else if (__Usual.__InexactEquals(XSharp.RT.Functions.IVarGet(cPodmVypln, "E_PocetMiest"), 3))	// na tri desatinné miesta
					{
						cSQLzaver += "convert(int,((" + cPole + "/30.126)*1000)+1)/1000.00";
					}
					else if (__Usual.__InexactEquals(XSharp.RT.Functions.IVarGet(cPodmVypln, "E_PocetMiest"), 4))	// na štyri desatinné miesta
					{
						cSQLzaver += "convert(int,((" + cPole + "/30.126)*10000)+1)/10000.00";
					}
				}
			}
			else
			{
				// Character values are wrapped in quotes, with each single quote doubled, so it's
				// becomes 'it''s'. Other types take cPodm as it stands.
				bool lZnakove = __Usual.__InexactEquals(cTypePole, "C");
				if (lZnakove)
				{
					cSQLzaver += "'";
				}
				cSQLzaver += lZnakove ? (cPodm ?? "").Replace("'", "''") : cPodm;  // Hodnota - na tvrdo zadaná do pola
				if (__Usual.__InexactEquals(cTypePole, "C"))
				{
					cSQLzaver += "'";
				}
			}

			cSQLzaver += " ";

			// When ZistiWhere returns an empty string, the clause is left out and the update
			// reaches every row of the table.
			cWhere = (string)XSharp.RT.Functions.Send(Owner, "ZistiWhere", viewSaveServer);
			if (XSharp.RT.Functions.Len(cWhere) != 0)
			{
				cSQLzaver += "where " + cWhere;
			}

			Global.Functions.oInfoOkno.info("Vyplň:" + cPole, "[" + cPodm + "]");
			// The owner runs the statement. On failure, the statement is shown in a warning, the
			// owner rolls back, and the command ends; on success, the owner commits.
			lExecOK = (bool)XSharp.RT.Functions.Send(Owner, "StmtExec", cSQLzaver, false);
			((VO.Window)Global.Functions.oInfoOkno).Hide();
			if (!lExecOK)
			{
				WarningMessage("Chybný výraz", cSQLzaver);
				XSharp.RT.Functions.Send(Owner, "Rollback");
				return __Usual._NIL;
			}
			else
			{
				XSharp.RT.Functions.Send(Owner, "Commit");
				((VO.Window)Global.Functions.oInfoOkno).Hide();
				// When JePomocna returns a non-empty result for the saved caption, the owner
				// reopens the window on the current RODCIS, and this window is not ended here.
				if (!XSharp.RT.Functions.Empty(Utilities.Functions.JePomocna(nSelect)))
				{
					XSharp.RT.Functions.Send(Owner, "ReopenOkno", new __Usual((object)this), XSharp.RT.Functions.IVarGet(__Usual.ToObject(Server), "RODCIS"));
					return __Usual._NIL;
				}
				EndWindow(true);
				// After the window is ended, it is reopened in its earlier view, unless the
				// shell's JeObjekt returns true for G_FORMAT[0] in lower case.
				if (!(bool)XSharp.RT.Functions.Send(new __Usual((object)Global.Functions.oShellOkno), "JeObjekt", XSharp.Core.Functions.Lower((string)Global.Functions.G_FORMAT[0])))
				{
					Z04_Pribevex.Functions.OtvorZnovu(this, lBrowse, Lormeza.Functions.F_OpenPoplatokOkno);
				}
				return __Usual._NIL;
			}
		}
	}

	[XSharp.Internal.ClipperCallingConvention(new string[] { })]
	public virtual __Usual _Hľadaj(params __Usual[] args)
	{
		bool lBrowse;

		lBrowse = ((__Symbol)CurrentView == FieldSymbols._browseview);

		// The check applies only in form view. A focus on one of the four listed fields, or on a
		// name beginning with SINGLE_ in any case (for example single_x), stops the search with a
		// message. In browse view, the check is skipped.
		if (!lBrowse && (XSharp.RT.Functions.AScanExact(new __Array(new __Usual[] { "RODCISHLADAJ", "PRIEZVHLADAJ", "RCHLADAJ", "ZOZNAM" }), XSharp.Core.Functions.Upper(Global.Functions.pFokusMenoDBFPrem)) > 0u ||
			XSharp.RT.Functions.__StringEquals(XSharp.Core.Functions.Upper((string)XSharp.RT.Functions.SubStr(Global.Functions.pFokusMenoDBFPrem, 1, 7)), "SINGLE_")))
		{
			Utilities.Functions.OZT("Nenastavená vyhľadávacia položka",
				"Nastav kurzor na položku, podľa ktorej chceš vyhľadávať!");

			return __Usual._NIL;
		}

		// The browser gets focus before the shared search runs; afterwards, the window itself is
		// returned.
		XSharp.RT.Functions.Send(Browser, "SetFocus");
		Utilities.Functions._Hladaj(new __Usual((object)this), Server);

		return new __Usual((object)this);
	}

	[XSharp.Internal.ClipperCallingConvention(new string[] { })]
	public virtual __Usual _Filter(params __Usual[] args)
	{
		bool lBrowse;
		bool lError;

		lBrowse = ((__Symbol)CurrentView == FieldSymbols._browseview);

		lError = false;
		// Unlike _Hľadaj, a wrong focus does not return here; lError is passed on to the shared
		// _Filter instead.
		if (!lBrowse && (XSharp.RT.Functions.AScanExact(new __Array(new __Usual[] { "RODCISHLADAJ", "PRIEZVHLADAJ", "RCHLADAJ", "ZOZNAM" }), XSharp.Core.Functions.Upper(Global.Functions.pFokusMenoDBFPrem)) > 0u ||
			XSharp.RT.Functions.__StringEquals(XSharp.Core.Functions.Upper((string)XSharp.RT.Functions.SubStr(Global.Functions.pFokusMenoDBFPrem, 1, 7)), "SINGLE_")))
		{
			Utilities.Functions.OZT("Nenastavená filtrovacia položka",
				"Nastav kurzor na položku, podľa ktorej chceš filtrovať!");

			lError = true;
		}
		XSharp.RT.Functions.Send(Browser, "SetFocus");

		// Only when _Filter returns true is any open oVymerOkno ended and its global cleared, and
		// the window reopened in the same view.
		if ((bool)Utilities.Functions._Filter(Caption, __Usual._NIL, lError, new __Usual((object)this)))
		{
			if ((object)Global.Functions.oVymerOkno != null)
			{
				XSharp.RT.Functions.Send(new __Usual((object)Global.Functions.oVymerOkno), "EndWindow", true);
				Global.Functions.oVymerOkno = null;
			}
			Z04_Pribevex.Functions.OtvorZnovu(this, lBrowse, Lormeza.Functions.F_OpenPoplatokOkno);
		}
		// This line runs whatever the filter result, including after a wrong focus.
		Utilities.Functions.InfoDokladyListview(Global.Functions.G_RODCIS);

		return __Usual._NIL;
	}

	[XSharp.Internal.ClipperCallingConvention(new string[] { })]
	public virtual __Usual _Suma(params __Usual[] args)
	{
		__Usual uSuma = 0;
		__Usual uColumn;
		object oSel;
		object oSumaDlg;
		string cpodm = "";
		string cSQL = "";
		int imax;

		// Cleared first, so a view that is neither browse nor form leaves an empty column name.
		Global.Functions.PodmSuma = "";
		if ((__Symbol)CurrentView == FieldSymbols._browseview)
		{
			Global.Functions.PodmSuma = (string)XSharp.RT.Functions.IVarGet(__Usual.ToObject(XSharp.RT.Functions.IVarGet(__Usual.ToObject(Browser), "CurrentColumn")), "Name");
		}
		else if ((__Symbol)CurrentView == FieldSymbols._formview)
		{
			Global.Functions.PodmSuma = Global.Functions.pFokusMenoDBFPrem;
		}
		uColumn = Global.Functions.PodmSuma;

		// Only columns of type N are summed; any other type ends the command with a warning.
		if (__Usual.__InexactNotEquals(XSharp.RT.Functions.Send(Server, "FIELDInfo", 2, Global.Functions.PodmSuma), "N"))
		{
			Utilities.Functions.OZT("Upozornenie", "Nenumerické pole");
			return __Usual._NIL;
		}
		// Example: column SPOLU on table T, with a WHERE clause, gives select PoplSuma =
		// SUM(SPOLU) from T where ...; the PoplSuma alias is read back from the result.
		cSQL = "select PoplSuma = SUM(" + (string)uColumn + ") from ";
		cSQL += (string)XSharp.RT.Functions.IVarGet(__Usual.ToObject(Server), "NAME");

		cpodm = (string)XSharp.RT.Functions.Send(Owner, "ZistiWhere", XSharp.RT.Functions.IVarGet(__Usual.ToObject(Server), "SQLString"));
		if (XSharp.RT.Functions.Len(cpodm) != 0)
		{
			cSQL += " where " + cpodm;
		}

		XSharp.RT.Functions.Send(new __Usual((object)Global.Functions.oHodinyOkno), "info", "Suma", uColumn);
		oSel = new VO.SQLSelect(cSQL, new __Usual((object)Global.Functions.oSpojenie1));
		XSharp.RT.Functions.Send(new __Usual(oSel), "execute");
		XSharp.RT.Functions.Send(new __Usual((object)Global.Functions.oHodinyOkno), "hide");

		if ((bool)Utilities.Functions.ShowSelError_xide(false, false, new __Usual(oSel)))
		{
			// A NIL sum leaves uSuma at 0.
			if (__Usual.__InexactNotEquals(XSharp.RT.Functions.IVarGet(oSel, "PoplSuma"), __Usual._NIL))
			{
				uSuma = XSharp.RT.Functions.IVarGet(oSel, "PoplSuma");
			}
		}
		else
		{
			// When the query fails, the server is walked instead. The current record number is
			// kept, notifications are suspended while rows are read from the top, and then the
			// record and notifications are restored. For example, rows of 10, 20 and 5 give 35.
			imax = (int)XSharp.RT.Functions.IVarGet(__Usual.ToObject(Server), "RecNo");
			XSharp.RT.Functions.Send(Server, "GoTop");
			XSharp.RT.Functions.Send(Server, "SuspendNotification");
			while (!(bool)XSharp.RT.Functions.IVarGet(__Usual.ToObject(Server), "EOF"))
			{
				uSuma = uSuma + XSharp.RT.Functions.Send(Server, "GetData", uColumn);
				XSharp.RT.Functions.Send(Server, "skip");
			}
			XSharp.RT.Functions.Send(Server, "goto", imax);
			XSharp.RT.Functions.Send(Server, "ResetNotification");
		}
		XSharp.RT.Functions.Send(new __Usual(oSel), "close");
		oSel = null;
		// The total is shown in SumaDlg, StavRiadok then runs, and the window itself is returned.
		oSumaDlg = new SumaDlg(new __Usual((object)this));
		XSharp.RT.Functions.Send(new __Usual(oSumaDlg), "SetText", uSuma);
		XSharp.RT.Functions.Send(new __Usual(oSumaDlg), "show");
		StavRiadok();
		return new __Usual((object)this);
	}
}
