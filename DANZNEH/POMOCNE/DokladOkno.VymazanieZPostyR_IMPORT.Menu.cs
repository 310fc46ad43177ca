/*
 * Menu handlers for the document window. Two of them remove rows from R_IMPORT in the
 * G.G_POSTA_DATABAZA database and blank datposta on the matching doklady rows: in bulk over the
 * owner's current filter, or for the current record only. Each database change goes through the
 * owner's StmtExec. A failed statement leads to Rollback and an early return, and Commit runs only
 * after all statements succeed. The remaining handlers move the server's record pointer, switch
 * views, print, index or pass the call to shared helpers. After a move they refresh the status
 * line and, while oAktBrowser is set, the edit form.
 */
using System;
using VO;
using XSharp;
using RT = XSharp.RT.Functions;
using G = Global.Functions;
using Utils = DialogUtils.Functions;

public partial class DokladOkno : DataWindow
{
	public virtual __Usual Užívateľ__3_R_IMPORT(params __Usual[] x)
	{
		// Standard Windows message-box values: 4 gives Yes/No buttons, 32 adds the question icon,
		// and 6 is the code returned for Yes.
		const int yesNoQuestion = 4 + 32;
		const int replyYes = 6;

		string cWhere;
		string cWhereOS;
		string cPoradie;
		__Usual cDoplnujTMST;
		SQLSelect oSQLSelect;
		__Array Params;
		int PocetZazn;
		string cCommand;
		TextBox oBox;

		// The where and order texts come from the server's current SQL, so the bulk delete covers
		// exactly the rows the window is filtered to; tmst is read once, before any navigation.
		cWhere = (string)RT.Send(Owner, "ZistiWhere", RT.IVarGet(__Usual.ToObject(Server), "SQLString"));
		cPoradie = (string)RT.Send(Owner, "ZistiOrder", RT.IVarGet(__Usual.ToObject(Server), "SQLString"));
		cDoplnujTMST = RT.IVarGet(__Usual.ToObject(Server), "tmst");

		// The bulk branch runs only when CelkovyPohlad is true and the current row's cisposta is
		// not "Iná pošta"; every other case handles just the current record.
		if ((bool)POMOCNE.Functions.CelkovyPohlad() && RT.Send(Server, "FIELDGET", FormFieldSymbols._cisposta) != "Iná pošta")
		{
			cWhere = "select priezvisko,prav,rodcis,tmst,cisposta,datposta from doklady where " + G.G_RokPodmienka + " and " + cWhere;
			// SQL Server's Len ignores trailing spaces, so an all-blank cisposta counts as length
			// 0, while datposta must be non-blank in its first two characters.
			cWhere += " and datposta IS not null and cisposta IS not null and  Len(cisposta)=0";
			cWhere += " and substring(datposta,1,2)<>'  '";
			cWhere += " and tmst IN (select ZDROJ_ID_ZAZNAM  from " + G.G_POSTA_DATABAZA + ".dbo.R_IMPORT where STAV = ' ')";

			cWhere += " order by " + cPoradie;

			oSQLSelect = new SQLSelect(cWhere, G.oSpojenie1);
			oSQLSelect.Execute();

			// When the helper returns false, nothing has been changed yet, so the method just
			// leaves.
			if (!(bool)Utils.ShowSelError_xide(false, false, oSQLSelect))
			{
				return __Usual._NIL;
			}

			// BoF and EoF both set means the select returned no rows.
			if ((bool)oSQLSelect.BoF && (bool)oSQLSelect.EoF)
			{
				Utils.OZT("Oznam", "Žiadny doklad zaslaný do pošty");
				oSQLSelect.Close();
				return __Usual._NIL;
			}

			PocetZazn = (int)oSQLSelect.RecCount;

			oBox = new TextBox(Owner, "   Vymazanie záznamov z pošty    ",
				"Počet záznamov pre vymazanie z pošty:" +
				XSharp.Core.Functions.AllTrim(RT.Str(PocetZazn)) +
				"\nChceš pokračovať ?");
			oBox.Type = yesNoQuestion;
			oBox.Beep = true;
			if (oBox.Show() != replyYes)
			{
				oSQLSelect.Close();
				return __Usual._NIL;
			}

			// Each row of the lookup table holds [0]=rodcis and [1]=tmst, which the loop below
			// relies on. The select is closed right after because only this array is needed.
			Params = (__Array)oSQLSelect.GetLookupTable(PocetZazn, FormFieldSymbols._rodcis, FormFieldSymbols._tmst);

			oSQLSelect.Close();

			for (int i = 0; i < Params.Length; i++)
			{
				__Array row = (__Array)Params[i];

				// Limiting the delete to STAV = ' ' leaves rows that already have a status.
				cCommand = "delete from " + G.G_POSTA_DATABAZA + ".dbo.R_IMPORT where ZDROJ_ID_ZAZNAM='" +
					QuoteSqlText(row[1]) + "' and STAV = ' '";

				// Rollback is sent before leaving, so Commit is never reached after a failed
				// statement.
				if (!(bool)RT.Send(Owner, "StmtExec", cCommand))
				{
					RT.Send(Owner, "Rollback");
					return __Usual._NIL;
				}

				G.oInfoOkno.info(XSharp.Core.Functions.AllTrim(RT.Str(row[0])), "Vymazanie z pošty");

				// datposta is blanked only if no R_IMPORT row remains for this tmst. For example,
				// if a row with STAV 'X' still exists, the date is kept.
				cCommand = "update doklady set datposta='          ' where tmst='" + QuoteSqlText(row[1]) + "'" +
					" and not exists (select 1 from " + G.G_POSTA_DATABAZA + ".dbo.R_IMPORT where ZDROJ_ID_ZAZNAM='" +
					QuoteSqlText(row[1]) + "')";

				if (!(bool)RT.Send(Owner, "StmtExec", cCommand))
				{
					RT.Send(Owner, "Rollback");
					return __Usual._NIL;
				}
			}

			RT.Send(Owner, "Commit");
			((Window)G.oInfoOkno).Hide();
			POMOCNE.Functions.SP4_ReOpenPomSQL(__Usual._NIL, __Usual._NIL, __Usual._NIL, __Usual._NIL, this);
		}
		else
		{
			// Without a datposta value, the record is treated as never sent and nothing is
			// changed.
			if (RT.Empty(RT.Send(Server, "FIELDGET", FormFieldSymbols._datposta)))
			{
				Utils.OZT("Vymazanie blokované",
					"Doklad nemá vyplnený dátum zaslania do pošty - pravdepodobne doklad nebol zaslaný do pošty");
				return __Usual._NIL;
			}

			cWhereOS = "select STAV from " + G.G_POSTA_DATABAZA + ".dbo.R_IMPORT where ZDROJ_ID_ZAZNAM = '" + QuoteSqlText(cDoplnujTMST) + "'";
			oSQLSelect = new SQLSelect(cWhereOS, G.oSpojenie1);
			oSQLSelect.Execute();

			if (!(bool)Utils.ShowSelError_xide(false, false, oSQLSelect))
			{
				return __Usual._NIL;
			}

			// No R_IMPORT row but a filled date: the user chooses whether to blank both datposta
			// and cisposta. The window is reopened at the current RECNO either way.
			if ((bool)oSQLSelect.EoF && (bool)oSQLSelect.BoF)
			{
				oSQLSelect.Close();
				// problem - nemám záznam v pošte, ale mám vyplnený dátum odoslania
				// nechal by som klienta rozhodnúť, aby to aspoň mal dokázané že to zaslal
				if ((bool)Utils.OznamOtazka("Pre tento doklad chýba záznam v pošte (R_IMPORT)", "Chceš vynulovať dátum odoslania DO pošty v DOkladoch ?"))
				{
					// vynulovať dátum
					cCommand = "update doklady set datposta='          ', cisposta='          ' where tmst='" +
						QuoteSqlText(RT.Send(Server, "FIELDGET", FormFieldSymbols._tmst)) + "'";
					if (!(bool)RT.Send(Owner, "StmtExec", cCommand))
					{
						RT.Send(Owner, "Rollback");
						return __Usual._NIL;
					}
					RT.Send(Owner, "Commit");
				}
				POMOCNE.Functions.SP4_ReOpenPomSQL(RT.IVarGet(__Usual.ToObject(Server), "RECNO"), __Usual._NIL, __Usual._NIL, __Usual._NIL, this);
				return __Usual._NIL;
			}

			// A non-empty STAV blocks deletion. This is why the delete below needs no STAV
			// condition.
			if (!RT.Empty(oSQLSelect.FIELDGET(FormFieldSymbols._stav)))
			{
				Utils.OZT("Vymazanie blokované",
					"Záznam v pošte bol už označený ako odoslaný");
				return __Usual._NIL;
			}

			oSQLSelect.Close();

			cCommand = "delete from " + G.G_POSTA_DATABAZA + ".dbo.R_IMPORT where ZDROJ_ID_ZAZNAM='" +
				QuoteSqlText(RT.Send(Server, "FIELDGET", FormFieldSymbols._tmst)) + "'";

			if (!(bool)RT.Send(Owner, "StmtExec", cCommand))
			{
				RT.Send(Owner, "Rollback");
				oSQLSelect.Close();
				return __Usual._NIL;
			}

			cCommand = "update doklady set datposta='          ' where tmst='" +
				QuoteSqlText(RT.Send(Server, "FIELDGET", FormFieldSymbols._tmst)) + "'";

			if (!(bool)RT.Send(Owner, "StmtExec", cCommand))
			{
				RT.Send(Owner, "Rollback");
				return __Usual._NIL;
			}

			RT.Send(Owner, "Commit");

			POMOCNE.Functions.SP4_ReOpenPomSQL(RT.IVarGet(__Usual.ToObject(Server), "RECNO"), __Usual._NIL, __Usual._NIL, __Usual._NIL, this);
		}

		return __Usual._NIL;
	}

	/// <summary>
	/// Turns the value into text and doubles each single quote so it can sit inside a quoted SQL
	/// literal, e.g. O'Neil becomes O''Neil.
	/// </summary>
	private static string QuoteSqlText(__Usual value)
	{
		return Convert.ToString(__Usual.ToObject(value)).Replace("'", "''");
	}

	public virtual __Usual Rôzne_Dopredu(params __Usual[] x)
	{
		// At the last record, nothing moves and nothing is refreshed.
		if (RT.IVarGet(__Usual.ToObject(Server), "recno") == RT.IVarGet(__Usual.ToObject(Server), "RECCOUNT"))
		{
			return this;
		}

		RT.Send(Server, "Skip");
		StavRiadok();
		if (oAktBrowser != null) NaplnOkno();	// the edit form shows the record moved to (its OK writes what it shows there)
		if ((__Symbol)CurrentView == FormFieldSymbols._browseview)
		{
			RT.Send(Browser, "SetFocus");
		}

		return this;
	}

	public virtual __Usual Rôzne_Začiatok_súboru(params __Usual[] x)
	{
		RT.Send(Server, "GoTop");
		StavRiadok();
		if (oAktBrowser != null) NaplnOkno();	// the edit form shows the record moved to (its OK writes what it shows there)

		return this;
	}

	public virtual __Usual Rôzne_Koniec_súboru(params __Usual[] x)
	{
		RT.Send(Server, "GoBottom");
		StavRiadok();
		if (oAktBrowser != null) NaplnOkno();	// the edit form shows the record moved to (its OK writes what it shows there)

		return this;
	}

	public virtual __Usual _Návrat(params __Usual[] pPocet)
	{
		// Passes the first argument, or NIL when there is none.
		Utils.F_Návrat((pPocet == null || pPocet.Length < 1) ? __Usual._NIL : pPocet[0], this);

		return this;
	}

	public virtual __Usual Rôzne_Obraz(params __Usual[] x)
	{
		ViewAs(FormFieldSymbols._formview);

		return this;
	}

	public virtual __Usual Rôzne_Riadok(params __Usual[] x)
	{
		// When G_DANZNEHN is set, oInfoKataster is hidden before the browse view is shown.
		if (G.G_DANZNEHN)
		{
			RT.Send(G.oInfoKataster, "hide");
		}

		ViewAs(FormFieldSymbols._browseview);

		return this;
	}

	public virtual __Usual Rôzne_Späť(params __Usual[] x)
	{
		// At record 1 the pointer stays put, but the status line and form are still refreshed.
		if (RT.IVarGet(__Usual.ToObject(Server), "RECNO") != 1)
		{
			RT.Send(Server, "Skip", -1);
		}

		StavRiadok();
		if (oAktBrowser != null) NaplnOkno();	// the edit form shows the record moved to (its OK writes what it shows there)
		if ((__Symbol)CurrentView == FormFieldSymbols._browseview)
		{
			RT.Send(Browser, "SetFocus");
		}

		return this;
	}

	public virtual __Usual Rôzne_Žurnál_práce(params __Usual[] x)
	{
		// The name comparison ignores case. For the G_DBUHRADY table the journal gets the record's
		// id; for every other table it gets tmst.
		if (RT.__StringEquals(XSharp.Core.Functions.Lower((string)RT.IVarGet(__Usual.ToObject(Server), "name")), XSharp.Core.Functions.Lower(G.G_DBUHRADY)))
		{
			RT.Send(G.oEvidOkno, "Rôzne_Žurnál_práce", RT.IVarGet(__Usual.ToObject(Server), "id"));
		}
		else
		{
			RT.Send(G.oEvidOkno, "Rôzne_Žurnál_práce", RT.IVarGet(__Usual.ToObject(Server), "tmst"));
		}
		return __Usual._NIL;
	}

	public virtual __Usual Rôzne_Info(params __Usual[] x)
	{
		// In browse view, the name of the browser's current column is passed; in form view,
		// G.pFokusMenoDBFPrem is passed.
		Utils.InfoSQL(this, G.oShellOkno, __Usual._NIL,
			(__Symbol)CurrentView == FormFieldSymbols._browseview
				? RT.IVarGet(__Usual.ToObject(RT.IVarGet(__Usual.ToObject(Browser), "CurrentColumn")), "Name")
				: (__Usual)G.pFokusMenoDBFPrem);

		return this;
	}

	public virtual __Usual _Tlač(params __Usual[] x)
	{
		// G_TLACOPRAVA is reset before every print, and oHodinyOkno is shown for the duration of
		// OpenTalmelorSQL.
		G.G_TLACOPRAVA = false;

		RT.Send(G.oHodinyOkno, "Info", "Tlač", "");
		TALMELOR.Functions.OpenTalmelorSQL(Caption, this);

		RT.Send(G.oHodinyOkno, "Hide");

		return this;
	}

	public virtual __Usual Rôzne_Vyplň(params __Usual[] x)
	{
		// The window is reopened at the current RODCIS only when the fill helper returns true.
		if ((bool)Utils.F_Rôzne_Vyplň(this))
		{
			POMOCNE.Functions.ReopenOkno(this, RT.IVarGet(__Usual.ToObject(Server), "RODCIS"));
		}

		return this;
	}

	public virtual __Usual _Index(params __Usual[] x)
	{
		// The helper's result is inverted: true from _POMOCNE_Index makes this handler return
		// false.
		if ((bool)POMOCNE.Functions._POMOCNE_Index(Caption, this))
		{
			return false;
		}
		return true;
	}

	public virtual __Usual _Pokračuj(params __Usual[] x)
	{
		Utils._Pokračuj(this);

		return this;
	}
}
