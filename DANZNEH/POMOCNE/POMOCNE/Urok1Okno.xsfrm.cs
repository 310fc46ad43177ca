/*
 * Handles the confirm and leave actions of a window that edits an interest or penalty record shown
 * in the browser oAktBrowser. OK checks the form's dates, saves and commits through the owner,
 * recalculates penalties, then closes the window and reloads the browser at the current record.
 * Opustiť asks before dropping unsaved edits and, when the current row is a new insert tagged by
 * P_InsertTimestamp, deletes it from the database before closing and reopening the browser.
 */
#pragma warning disable 1591

	using XSharp;

	public partial class Urok1Okno : VO.DataWindow
	{
		public override __Usual OK(params __Usual[] x)
		{
			POMOCNE.Functions.ZoznamNaRiadokFormy(this);
			// The "Info" message stays visible while OK works, and each validation failure below
			// hides it before returning.
			XSharp.RT.Functions.Send(Global.Functions.oHodinyOkno, "Info", "OK",
				XSharp.RT.Functions.IVarGet(__Usual.ToObject(XSharp.RT.Functions.IVarGet(oAktBrowser, "server")), "Name"));
			if (XSharp.RT.Functions.Empty(oDCDATPREP.Value))
			{
				XSharp.RT.Functions.Send(Global.Functions.oHodinyOkno, "Hide");
				DialogUtils.Functions.OZT("Chyba", "Nezadaný dátum prepočtu");
				return __Usual._NIL;
			}
			// Dates before 1 January 1900 are rejected; CToD reads the literal using the runtime's
			// date format setting.
			if ((__Date)oDCDATPREP.Value < XSharp.RT.Functions.CToD("01.01.1900"))
			{
				XSharp.RT.Functions.Send(Global.Functions.oHodinyOkno, "Hide");
				DialogUtils.Functions.OZT(XSharp.RT.Functions.DToC((__Date)oDCDATPREP.Value), "Nesprávny dátum");
				return __Usual._NIL;
			}
			// The from-date is optional: an empty value passes, and only a filled-in one is
			// range-checked.
			if (!XSharp.RT.Functions.Empty(oDCdatum_od.Value) && (__Date)oDCdatum_od.Value < XSharp.RT.Functions.CToD("01.01.1900"))
			{
				XSharp.RT.Functions.Send(Global.Functions.oHodinyOkno, "Hide");
				DialogUtils.Functions.OZT(XSharp.RT.Functions.DToC((__Date)oDCdatum_od.Value), "Nesprávny dátum");
				return __Usual._NIL;
			}
			// A relief value needs a cancellation/relief date.
			if (XSharp.RT.Functions.Empty(oDCdatstorno.Value) && !XSharp.RT.Functions.Empty(oDCulava.Value))
			{
				XSharp.RT.Functions.Send(Global.Functions.oHodinyOkno, "Hide");
				DialogUtils.Functions.OZT("Upozornenie", "Nezadaný dátum storna/úľavy");
				return __Usual._NIL;
			}
			UpdateOkno();
			XSharp.RT.Functions.Send(this.Owner, "Commit");

			// nastav Trigger a Aktualizaciu
			DialogUtils.Functions.SetTrigger(false);
			XSharp.RT.Functions.Send(this.Owner, "AktualizujPenale");
			DialogUtils.Functions.SetTrigger(true);
			XSharp.RT.Functions.Send(Global.Functions.oHodinyOkno, "Hide");
			BolaZmena = false;
			EndWindow(true);
			// The browser is reopened after the window ends and is positioned at the record number
			// read from its server.
			POMOCNE.Functions.SP4_ReOpenPomSQL(
				XSharp.RT.Functions.IVarGet(__Usual.ToObject(XSharp.RT.Functions.IVarGet(oAktBrowser, "server")), "RECNO"),
				__Usual._NIL, __Usual._NIL, __Usual._NIL, new __Usual(oAktBrowser));
			XSharp.RT.Functions.Send(oAktBrowser, "NaplnBrowser", "OK");
			return __Usual._NIL;
		}

		public virtual __Usual Opustiť(params __Usual[] x)
		{
			// These match the standard Windows message-box codes for Yes/No buttons, a question
			// icon and a Yes reply.
			const int ButtonYesNo = 4;
			const int BoxIconQuestionMark = 32;
			const int BoxReplyYes = 6;
			VO.TextBox oMB;
			int liRecKam;
			string lcCommand = "";
			if (BolaZmena)
			{
				oMB = new VO.TextBox(this.Owner, "Varovanie", "Chceš skutočne návrat bez zápisu ?");
				oMB.Type = ButtonYesNo + BoxIconQuestionMark;
				// Any reply other than Yes returns without closing, so the edits stay in the
				// window.
				if ((int)oMB.Show() == BoxReplyYes)
				{
					XSharp.RT.Functions.Send(this.Owner, "Rollback");
				}
				else
				{
					return __Usual._NIL;
				}
			}
			// The count is read before the delete, so after the decrement it holds the remaining
			// rows; for example, 1 becomes 0 and the reopen gets true as its third argument.
			liRecKam = (int)XSharp.RT.Functions.IVarGet(__Usual.ToObject(XSharp.RT.Functions.IVarGet(oAktBrowser, "server")), "Reccount");
			if (!XSharp.RT.Functions.Empty(P_InsertTimestamp) &&
				(__Usual)P_InsertTimestamp == XSharp.RT.Functions.IVarGet(__Usual.ToObject(XSharp.RT.Functions.IVarGet(oAktBrowser, "server")), "tmst"))
			{
				// Single quotes are doubled so the timestamp can sit inside the quoted SQL
				// literals.
				string lcTmst = P_InsertTimestamp.Replace("'", "''");
				if (XSharp.RT.Functions.__StringEquals(P_UROK1_PENALE1, "penale1"))
				{
					lcCommand = "delete from penale1 where tmst='" + lcTmst + "' and A_ROK='_INS'";
					lcCommand += "delete from penale_browser" + Global.Functions.G_ROK + " where vla_tmst='" + lcTmst + "' and ROK='_INS'";
				}
				else
				{
					lcCommand = "delete from urok1 where tmst='" + lcTmst + "' and A_ROK='_INS'";
					lcCommand += "delete from urok_browser" + Global.Functions.G_ROK + " where vla_tmst='" + lcTmst + "' and ROK='_INS'";
				}
				bool lOk = XSharp.RT.Functions.Send(Global.Functions.oShellOkno, "StmtExec", lcCommand);
				// On failure the shell connection is rolled back and the window stays open.
				if (!lOk)
				{
					XSharp.RT.Functions.Send(Global.Functions.oShellOkno, "Rollback");
					return __Usual._NIL;
				}
				XSharp.RT.Functions.Send(Global.Functions.oShellOkno, "Commit");
				liRecKam--;
				P_InsertTimestamp = "";
				BolaZmena = false;
				EndWindow(true);
				if (liRecKam == 0)
				{
					POMOCNE.Functions.SP4_ReOpenPomSQL(1, __Usual._NIL, true, __Usual._NIL, new __Usual(oAktBrowser));
				}
				else
				{
					POMOCNE.Functions.SP4_ReOpenPomSQL(1, __Usual._NIL, __Usual._NIL, __Usual._NIL, new __Usual(oAktBrowser));
				}
			}
			else
			{
				EndWindow(true);
			}
			return this;
		}
	}
