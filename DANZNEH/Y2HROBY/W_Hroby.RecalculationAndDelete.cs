/*
 * Recalculates the tax on a set of rows and deletes the current row, both from this window.
 * CelkPrepocet runs a select, fills one reusable record object per row through
 * F1_CaseFormat_hroby, and compares the stored tax with the value from PrepocetDane. Unless only
 * checking, it then writes the row, logs it through the owner's P_Zurnal and commits; rows that
 * differ go into a text report. Rôzne_Vymaž_vetu asks for confirmation, notes the next row's
 * timestamp, deletes by timestamp, logs and commits, then reopens the list on that next row or
 * leaves when nothing remains.
 */
#pragma warning disable 1591

using XSharp;

public partial class W_Hroby : VO.DataWindow
{
	/// <summary>
	/// o1[0] is the select text, o1[1] a check-only flag and o1[2] a skip-the-dialog flag; any
	/// missing one stays NIL.
	/// </summary>
	public virtual __Usual CelkPrepocet(params __Usual[] o1)
	{
		o1 = UTILDZN.Functions.SelectOkna(this, o1);	// the menu item passes no select: the window's rows
		int nParam = o1 == null ? 0 : o1.Length;
		__Usual pstring = nParam < 1 ? __Usual._NIL : o1[0];
		__Usual IbaKontrola = nParam < 2 ? __Usual._NIL : o1[1];
		__Usual BezDialogu = nParam < 3 ? __Usual._NIL : o1[2];
		__Float dDanPovodna, dDaNova;
		int i, pom1;
		int j = 0;
		int nPocetViet;
		string cVystup = "";
		string cMsgText = "";
		string hlavicka = "";
		VO.SQLSelect SqlSel95;
		object SpechHrobaClac95;
		__Usual spechrobu;
		object af;
		string lSPDialogprepocet = "";

		// cVystup is still empty here, so the header starts with three spaces followed by the date
		// and time.
		hlavicka = cVystup + "   " + XSharp.RT.Functions.DToC(XSharp.RT.Functions.Today()) + "   " + XSharp.Core.Functions.Time() + "\r\n\r\n";
		hlavicka += "   VS          Pôv.daň         Nová daň          Rozdiel Dátum oslob. Osl.suma\r\n\r\n";
		dDaNova = 0;
		dDanPovodna = 0;
		// "init" builds the record object once; "napln" refills that same object for every row of
		// the loop.
		spechrobu = Y2_HROBY.Functions.F1_CaseFormat_hroby(Global.Functions.G_FORMAT[0], "init");
		cVystup = (string)(Global.Functions.G_FORMAT[0] + "- celkový prepočet");

		// Without the dialog, the mode is forced to "Vsetky", so every row is treated as changed,
		// written and counted even when its tax matches.
		if (!BezDialogu.IsNil && (bool)BezDialogu)
		{
			lSPDialogprepocet = "Vsetky";
		}
		else
		{
			af = new DialogPrepocet((object)this, Global.Functions.G_FORMAT[0]);
			if (!IbaKontrola.IsNil && (bool)IbaKontrola)
			{
				XSharp.RT.Functions.Send(af, "IbaKontrola");
			}

			XSharp.RT.Functions.Send(af, "show");
			// "Navrat" from the dialog cancels before any query runs.
			if ((string)XSharp.RT.Functions.IVarGet(af, "eDialogprepocet") == "Navrat")
			{
				return __Usual._NIL;
			}
			else
			{
				lSPDialogprepocet = (string)XSharp.RT.Functions.IVarGet(af, "eDialogprepocet");
			}
		}
		SqlSel95 = new VO.SQLSelect(pstring, Global.Functions.oSpojenie1);
		SqlSel95.Execute();
		// On a select error it returns before the progress window is created.
		if (!(bool)UTILDZN.Functions.ShowSelError_xide(false, false, SqlSel95))
		{
			return __Usual._NIL;
		}
		else
		{
			i = 0;
			nPocetViet = (int)SqlSel95.RecCount;
			SpechHrobaClac95 = new TestOznam((object)Global.Functions.oShellOkno);
			XSharp.RT.Functions.Send(SpechHrobaClac95, "Info", XSharp.RT.Functions.Str(i, 6) + "/" + XSharp.RT.Functions.Str(nPocetViet, 6), cVystup);
			XSharp.RT.Functions.Send(SpechHrobaClac95, "show");

			while (!(bool)SqlSel95.EoF)
			{
				i++;
				pom1 = (int)SqlSel95.FIELDGET(FormControlNames._rodcis);
				Y2_HROBY.Functions.F1_CaseFormat_hroby(Global.Functions.G_FORMAT[0], "napln", spechrobu, SqlSel95);
				// dDaNova holds the tax stored in the selected row; dDanPovodna holds the value
				// returned by PrepocetDane.
				dDaNova = (__Float)SqlSel95.FIELDGET(FormControlNames.TaxPayment);
				dDanPovodna = (__Float)XSharp.RT.Functions.Send(spechrobu, "PrepocetDane", IbaKontrola);
				// The progress text is refreshed only on rows 20, 40, 60 and so on, to avoid
				// redrawing on every row.
				if (i % 20 == 0)
				{
					XSharp.RT.Functions.Send(SpechHrobaClac95, "Info", XSharp.RT.Functions.Str(i, 6) + "/" + XSharp.RT.Functions.Str(nPocetViet, 6), cVystup);
				}

				// Both values are compared as text rounded to two decimals, so 10.004 and 10.001
				// both become "10.00" and count as equal.
				if (XSharp.RT.Functions.Str(dDaNova, 15, 2) != XSharp.RT.Functions.Str(dDanPovodna, 15, 2) || lSPDialogprepocet == "Vsetky")
				{
					if (pom1 != (int)SqlSel95.FIELDGET(FormControlNames._rodcis))
					{
						cMsgText = "VS databázy:" +
							XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(pom1)) +
							"  VS okna:" +
							XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(SqlSel95.FIELDGET(FormControlNames._rodcis))) + "\n";

						UTILDZN.Functions.OZT("!!! Chyba pri celk.prepočte - rozdielne údaje databázy a okna (VS)", cMsgText);
						j++;
						break;
					}

					if (IbaKontrola.IsNil || !(bool)IbaKontrola)
					{
						// Each row is written, logged and committed on its own, so rows already
						// processed stay committed if the loop stops early.
						Y2_HROBY.Functions.F1_CaseFormat_hroby(Global.Functions.G_FORMAT[0], "update", spechrobu, SqlSel95);
						XSharp.RT.Functions.Send(this.Owner, "P_Zurnal",
							SqlSel95.FIELDGET(FormControlNames.Timestamp),
							Global.Functions.CCODE,
							SqlSel95.FIELDGET(FormControlNames._rodcis),
							"U",
							"M",
							Global.Functions.G_FORMAT[0],
							dDanPovodna,
							__Usual._NIL,
							dDaNova
						);
						XSharp.RT.Functions.Send((object)Global.Functions.oShellOkno, "commit");
					}
					// j counts only the rows that are listed, so for privileged users a run that
					// updated rows still ends with "Bez závad".
					if (!Global.Functions.G_PRIVILEG)	//nie som admin, ukazujem
					{
						j++;
						hlavicka = hlavicka +
							XSharp.RT.Functions.Str(SqlSel95.FIELDGET(FormControlNames._rodcis), 7) +
							"  " +
							XSharp.RT.Functions.Str(dDaNova, 15, 2) + "  " +
							XSharp.RT.Functions.Str(dDanPovodna, 15, 2) + "  " +
							XSharp.RT.Functions.Str(dDaNova - dDanPovodna, 15, 2) + "\r\n";
					}
				}

				SqlSel95.Skip();
			}
			SqlSel95.Close();
			XSharp.RT.Functions.Send(SpechHrobaClac95, "EndWindow", true);
			if (j == 0)
			{
				UTILDZN.Functions.OZT("Kontrola", "Bez závad");
			}
			else
			{
				// The report is shown only when the dialog was used.
				if (BezDialogu.IsNil || !(bool)BezDialogu)
				{
					UTILDZN.Functions.ZobrazCezWrite(hlavicka);
				}
			}
		}
		return __Usual._NIL;
	}

	public virtual __Usual Rôzne_Vymaž_vetu(params __Usual[] o1)
	{
		UTILDZN.Functions.SP4_ReOpenNaRiadokFormy(P_TmstFormy, oAktBrowser);	// from the edit form: the row it shows, where a Nová veta made from it moved the list away
		object oServer = __Usual.ToObject(Server);
		VO.TextBox oBox;
		string pstring = "";
		string queryX = "";
		__Usual rroRecn;
		__Usual rroRodcis;
		__Usual pDan;
		int lPocetZaz;

		string cmsg = "";

		// These values are read before the delete and are later passed to the journal.
		rroRecn = XSharp.RT.Functions.IVarGet(oServer, "RECNO");
		rroRodcis = XSharp.RT.Functions.IVarGet(oServer, "rodcis");
		pDan = XSharp.RT.Functions.IVarGet(oServer, "p_dan");
		lPocetZaz = (int)XSharp.RT.Functions.IVarGet(oServer, "reccount");

		oBox = new VO.TextBox(this.Owner, "Vymazanie", "Skutocne chceš vymazať?");
		// This is the Windows Yes/No style with a question icon; 6 is the Yes result.
		oBox.Type = 4 + 32;
		if ((int)oBox.Show() != 6)
		{
			return __Usual._NIL;
		}
		XSharp.RT.Functions.Send((object)Global.Functions.oHodinyOkno, "Info", Global.Functions.G_FORMAT[0], "Vymazanie vety");
		pstring = (string)XSharp.RT.Functions.IVarGet(oServer, "tmst");
		// If this is the last row, the marker "EOF" is used; otherwise the cursor steps forward to
		// read the next row's tmst and then steps back.
		if ((int)rroRecn == lPocetZaz)
		{
			cmsg = "EOF";
		}
		else
		{
			XSharp.RT.Functions.Send(Server, "skip");
			if (!(bool)XSharp.RT.Functions.IVarGet(oServer, "EOF"))
			{
				cmsg = (string)XSharp.RT.Functions.IVarGet(oServer, "tmst");
				XSharp.RT.Functions.Send(Server, "skip", -1);
			}
		}

		// Single quotes are doubled so that a tmst containing an apostrophe cannot end the SQL
		// literal early.
		queryX = "delete from " + (string)Global.Functions.G_FORMAT[0] + " where tmst='" + (pstring ?? "").Replace("'", "''") + "'";
		if (!(bool)XSharp.RT.Functions.Send(this.Owner, "StmtExec", queryX))
		{
			// On failure the transaction is rolled back and no journal entry is written.
			XSharp.RT.Functions.Send(this.Owner, "Rollback");
			return __Usual._NIL;
		}
		else
		{
			// The count tracks how many rows remain; at zero the window is closed through
			// _Návrat(-1).
			lPocetZaz -= 1;

			// Commit the changes
			XSharp.RT.Functions.Send(this.Owner, "P_Zurnal", pstring,
				Global.Functions.CCODE,
				rroRodcis, //rodcis
				"V", //operácia V vymaž. vetu M manuálna operacia
				"M",
				Global.Functions.G_FORMAT[0], //text
				0,
				__Usual._NIL,
				pDan
			);
			XSharp.RT.Functions.Send(this.Owner, "Commit");

			if (lPocetZaz == 0) //neostal nič
			{
				XSharp.RT.Functions.Send((object)Global.Functions.oHodinyOkno, "hide");
				this._Návrat(-1);
				return __Usual._NIL;
			}
			else
			{
				XSharp.RT.Functions.Send((object)Global.Functions.oHodinyOkno, "hide");
				// The window is reopened positioned on cmsg, the next row's timestamp or "EOF".
				UTILDZN.Functions.SP4_ReOpenPoplatokOkno(__Usual._NIL, cmsg, __Usual._NIL, __Usual._NIL, __Usual._NIL, (object)this); //ReDraw
				if (oAktBrowser != this) NaplnHrob();	// the edit form shows the record moved to (its OK writes what it shows there)
			}
		}
		// Returns the window after a successful delete and NIL on every other path.
		return this;
	}
}
