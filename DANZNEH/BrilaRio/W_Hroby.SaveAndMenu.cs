/*
 * Saves the edited current record of this window's table and handles its menu and navigation
 * commands. UpdHrob reads the form controls into one SQL update statement, runs it through the
 * owner's StmtExec, and then either rolls back or commits. It writes a journal entry through
 * P_Zurnal only when a change flag is set and the p_dan value differs. The remaining methods open
 * related windows, pass the current record's keys to other routines, switch between form and
 * browse views, and move the server's record pointer, calling StavRiadok after each move.
 */
using System.Text.RegularExpressions;
using XSharp;
using XSharp.Internal;
using Core = XSharp.Core.Functions;
using Rt = XSharp.RT.Functions;

public partial class W_Hroby : VO.DataWindow
{
	[ClipperCallingConvention(new string[] { "ppointer" })]
	public virtual __Usual UpdHrob(params __Usual[] args)
	{
		// The record to save is the first argument, or the browser's server when none is given.
		__Usual t = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;
		string cStav = "";

		if (Rt.IsNil(t))
		{
			t = Rt.IVarGet(oAktBrowser, "server");
		}

		// Compares the stored p_dan with the control value before saving; true means the edit
		// changed it, which later decides whether a journal entry is written.
		bool lDan = !(Rt.IVarGet(__Usual.ToObject(t), "p_dan") == oDCP_DAN.Value);

		string cRodcis = Core.AllTrim((string)oDCRODCIS.CurrentText);
		string cRodcis1 = Core.AllTrim((string)oDCRODCIS1.CurrentText);
		// Both rodcis values are put into the statement without quotes, so they must look numeric;
		// for example "12a" or an empty field fails, the transaction is rolled back and false is
		// returned without running any statement.
		if (!IsSqlNumber(cRodcis) || !IsSqlNumber(cRodcis1))
		{
			Rt.Send(Owner, "Rollback");
			return false;
		}

		// The first element of G_FORMAT is the table name. Each text value is passed through
		// SqlQuote, and its closing quote is written at the start of the next fragment, so the
		// order of these fragments matters.
		cStav = "update " + (string)Global.Functions.G_FORMAT[0] + " set rodcis=" + cRodcis;
		cStav = cStav + ",rodcis1=" + cRodcis1;
		cStav = cStav + ",priezvisko='" + SqlQuote(Core.AllTrim((string)oDCPRIEZVISKO.CurrentText));
		cStav = cStav + "',ks='" + SqlQuote(Core.AllTrim((string)oDCKS.CurrentText));
		// The logical flag is stored as the text ".T." or ".F." inside quotes.
		cStav = cStav + "',prav='" + ((bool)oDCPrav.Value ? ".T." : ".F.");
		cStav = cStav + "',a_rok='" + SqlQuote(Core.AllTrim((string)oDCa_rok.Value));

		// A date whose first character sorts below "0", such as a leading space, is stored as ten
		// spaces instead of the control text; the same rule is used for every date field below.
		if (Rt.__StringCompare(Rt.SubStr((string)oDCdatumod.CurrentText, 1, 1), "0") < 0)
		{
			cStav = cStav + "',datumod='" + Core.Space(10);
		}
		else
		{
			cStav = cStav + "',datumod='" + SqlQuote(Core.AllTrim((string)oDCdatumod.CurrentText));
		}

		if (Rt.__StringCompare(Rt.SubStr((string)oDCdatumdo.CurrentText, 1, 1), "0") < 0)
		{
			cStav = cStav + "',datumdo='" + Core.Space(10);
		}
		else
		{
			cStav = cStav + "',datumdo='" + SqlQuote(Core.AllTrim((string)oDCdatumdo.CurrentText));
		}

		if (Rt.__StringCompare(Rt.SubStr((string)oDCDATVYST.CurrentText, 1, 1), "0") < 0)
		{
			cStav = cStav + "',datvyst='" + Core.Space(10);
		}
		else
		{
			cStav = cStav + "',datvyst='" + SqlQuote(Core.AllTrim((string)oDCDATVYST.CurrentText));
		}

		if (Rt.__StringCompare(Rt.SubStr((string)oDCDATSPLAT.CurrentText, 1, 1), "0") < 0)
		{
			cStav = cStav + "',datsplat='" + Core.Space(10);
		}
		else
		{
			cStav = cStav + "',datsplat='" + SqlQuote(Core.AllTrim((string)oDCDATSPLAT.CurrentText));
		}

		if (Rt.__StringCompare(Rt.SubStr((string)oDCdatuzatvor.CurrentText, 1, 1), "0") < 0)
		{
			cStav = cStav + "',datuzatvor='" + Core.Space(10);
		}
		else
		{
			cStav = cStav + "',datuzatvor='" + SqlQuote(Core.AllTrim((string)oDCdatuzatvor.CurrentText));
		}

		if (Rt.__StringCompare(Rt.SubStr((string)oDCdatvypoved.CurrentText, 1, 1), "0") < 0)
		{
			cStav = cStav + "',datvypoved='" + Core.Space(10);
		}
		else
		{
			cStav = cStav + "',datvypoved='" + SqlQuote(Core.AllTrim((string)oDCdatvypoved.CurrentText));
		}

		// These two counts are written unquoted, as trimmed Str output.
		cStav = cStav + "',c_hrobu=" + Core.AllTrim(Rt.Str(oDCc_hrobu.Value));
		cStav = cStav + ",rokov=" + Core.AllTrim(Rt.Str(oDCrokov.Value));
		cStav = cStav + ",cintorin='" + SqlQuote(Core.AllTrim((string)oDCcintorin.CurrentText));
		cStav = cStav + "',spec_hrobu='" + SqlQuote(Core.AllTrim((string)oDCspec_hrobu.CurrentText));
		cStav = cStav + "',rad='" + SqlQuote(Core.AllTrim((string)oDCrad.CurrentText));
		// Amounts are formatted with a fixed width and number of decimals, then any comma becomes
		// a dot; for example "12,50" becomes 12.50 in the statement.
		cStav = cStav + "',rozloha=" + Rt.StrTran(Core.AllTrim(Rt.Str(oDCrozloha.Value, 13, 2)), ",", ".");
		cStav = cStav + ",jedcena=" + Rt.StrTran(Core.AllTrim(Rt.Str(oDCjedcena.Value, 8, 3)), ",", ".");
		cStav = cStav + ",p_dan=" + Rt.StrTran(Core.AllTrim(Rt.Str(oDCP_DAN.Value, 13, 2)), ",", ".");
		cStav = cStav + ",uhrp_dan=" + Rt.StrTran(Core.AllTrim(Rt.Str(oDCuhrp_dan.Value, 13, 2)), ",", ".");
		cStav = cStav + ",zvysp_dan=" + Rt.StrTran(Core.AllTrim(Rt.Str(oDCzvysp_dan.Value, 13, 2)), ",", ".");
		cStav = cStav + ",pokuty=" + Rt.StrTran(Core.AllTrim(Rt.Str(oDCPokuty.Value, 13, 2)), ",", ".");
		cStav = cStav + ",uhrpok=" + Rt.StrTran(Core.AllTrim(Rt.Str(oDCuhrpok.Value, 13, 2)), ",", ".");
		cStav = cStav + ",zvyspok=" + Rt.StrTran(Core.AllTrim(Rt.Str(oDCzvyspok.Value, 13, 2)), ",", ".");
		cStav = cStav + ",spolu=" + Rt.StrTran(Core.AllTrim(Rt.Str(oDCspolu.Value, 13, 2)), ",", ".");
		cStav = cStav + ",pozn='" + SqlQuote(Core.AllTrim((string)oDCPOZN.Value));
		// The row is found by the tmst value of the record being saved.
		cStav = cStav + "' where tmst='" + SqlQuote(Rt.AsString(Rt.IVarGet(__Usual.ToObject(t), "tmst"))) + "'";
		bool lExec;
		lExec = (bool)Rt.Send(Owner, "StmtExec", cStav);
		// If the statement fails, the transaction is rolled back and nothing is journaled.
		if (!lExec)
		{
			Rt.Send(Owner, "Rollback");
			return false;
		}
		// The journal is written only when BolaZmena is set and p_dan changed. It receives both
		// the new control value and the old record value. The flag is cleared afterwards so that
		// the next save does not log again.
		if (BolaZmena)
		{
			if (lDan)
			{
				Rt.Send(Owner, "P_Zurnal", Rt.IVarGet(__Usual.ToObject(t), "tmst"), Global.Functions.CCODE, oDCRODCIS.Value, "U", "M", Global.Functions.G_FORMAT[0], oDCP_DAN.Value, __Usual._NIL, Rt.IVarGet(__Usual.ToObject(t), "p_dan"));
			}
			BolaZmena = false;
		}
		Rt.Send(Owner, "Commit");
		return true;
	}

	private static string SqlQuote(string value)
	{
		// Doubles every single quote, so O'Neil becomes O''Neil; null is returned unchanged.
		return value == null ? value : value.Replace("'", "''");
	}

	private static bool IsSqlNumber(string value)
	{
		// Accepts an optional sign followed by digits with an optional fraction, or by a
		// leading-dot fraction: "-12", "3." and ".5" pass, while "", " 1" and "1e3" fail.
		return value != null && Regex.IsMatch(value, @"^[-+]?(\d+(\.\d*)?|\.\d+)$");
	}

	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual Užívateľ__1(params __Usual[] args)
	{
		// Opens the fee window sized by G_POPL_SIZE at (1,1), runs CelkPrepocet on the server's
		// current SQL string, then calls SP4_ReOpenPoplatokOkno.
		PoplFakNav oPFN = new PoplFakNav(Owner, __Usual._NIL, __Usual._NIL, this);
		Rt.IVarPut(oPFN, "Size", Global.Functions.G_POPL_SIZE);
		Rt.IVarPut(oPFN, "Origin", new VO.Point(1, 1));
		Rt.Send(oPFN, "CelkPrepocet", Rt.IVarGet(__Usual.ToObject(Server), "SQLString"));
		UTILDZN.Functions.SP4_ReOpenPoplatokOkno(
			__Usual._NIL,
			__Usual._NIL,
			__Usual._NIL,
			__Usual._NIL,
			__Usual._NIL,
			this);
		return __Usual._NIL;
	}

	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual Užívateľ__2(params __Usual[] args)
	{
		PoplFakNav oPFN = new PoplFakNav(Owner, __Usual._NIL, __Usual._NIL, this);
		Rt.IVarPut(oPFN, "Size", Global.Functions.G_POPL_SIZE);
		Rt.IVarPut(oPFN, "Origin", new VO.Point(1, 1));
		// Same as Užívateľ__1 except that CelkPrepocet also receives true.
		Rt.Send(oPFN, "CelkPrepocet", Rt.IVarGet(__Usual.ToObject(Server), "SQLString"), true);
		UTILDZN.Functions.SP4_ReOpenPoplatokOkno(
			__Usual._NIL,
			__Usual._NIL,
			__Usual._NIL,
			__Usual._NIL,
			__Usual._NIL,
			this);
		return __Usual._NIL;
	}

	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual Užívateľ__6(params __Usual[] args)
	{
		// Fills the dialog using both rodcis values of the server's current record before showing
		// it.
		__Usual oDlgDluh = new DlgUhrady(this);
		Rt.Send(oDlgDluh, "NaplnView", Rt.IVarGet(__Usual.ToObject(Server), "rodcis"), Rt.IVarGet(__Usual.ToObject(Server), "rodcis1"));
		Rt.Send(oDlgDluh, "show");
		return __Usual._NIL;
	}

	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual Užívateľ__7(params __Usual[] args)
	{
		// Passes the value of the rodcis control, not the server field.
		PoplZmenaVlastnika(oDCRODCIS.Value);
		return __Usual._NIL;
	}

	[ClipperCallingConvention(new string[] { "oMouseEvent" })]
	public override __Usual MouseButtonDoubleClick(params __Usual[] args)
	{
		bool aSQL = (__Symbol)CurrentView == ControlSymbols._browseview;
		bool lTeraz;
		// At returns 0 when "oprava" is not in the caption, so a double click only toggles the
		// view when the caption lacks it: browse goes to form, form goes to browse.
		if (Core.At("oprava", (string)Caption) < 1)
		{
			lTeraz = !aSQL;
			if (lTeraz)
			{
				Rôzne_Riadok();
			}
			else
			{
				Rôzne_Obraz();
			}
		}
		return this;
	}

	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual Rôzne_Obraz(params __Usual[] args)
	{
		ViewAs(ControlSymbols._formview);
		return this;
	}

	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual Rôzne_Riadok(params __Usual[] args)
	{
		// When G_DANZNEHN is set, the info window is hidden before the browse view is shown.
		if (Global.Functions.G_DANZNEHN)
		{
			Rt.Send(Global.Functions.oInfoKataster, "hide");
		}
		ViewAs(ControlSymbols._browseview);
		return this;
	}

	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual Rôzne_Späť(params __Usual[] args)
	{
		// Record 1 is not skipped back from, but the row state is still refreshed.
		if (!(Rt.IVarGet(__Usual.ToObject(Server), "RECNO") == 1))
		{
			Rt.Send(Server, "Skip", -1);
		}
		StavRiadok();
		if ((__Symbol)CurrentView == ControlSymbols._browseview)
		{
			Rt.Send(Browser, "SetFocus");
		}
		return this;
	}

	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual Rôzne_Začiatok_súboru(params __Usual[] args)
	{
		Rt.Send(Server, "GoTop");
		StavRiadok();
		return this;
	}

	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual Rôzne_Koniec_súboru(params __Usual[] args)
	{
		Rt.Send(Server, "GoBottom");
		StavRiadok();
		return this;
	}

	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual Rôzne_Dopredu(params __Usual[] args)
	{
		// On the last record, meaning recno equals RECCOUNT, nothing moves and nothing is
		// refreshed.
		if (Rt.IVarGet(__Usual.ToObject(Server), "recno") == Rt.IVarGet(__Usual.ToObject(Server), "RECCOUNT"))
		{
			return this;
		}
		else
		{
			Rt.Send(Server, "Skip");
			StavRiadok();
			if ((__Symbol)CurrentView == ControlSymbols._browseview)
			{
				Rt.Send(Browser, "SetFocus");
			}
			return this;
		}
	}

	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual Rôzne_Info(params __Usual[] args)
	{
		// In browse view, InfoSQL gets the name of the browser's current column; otherwise it gets
		// pFokusMenoDBFPrem.
		UTILDZN.Functions.InfoSQL(this, Global.Functions.oShellOkno, __Usual._NIL,
			(__Symbol)CurrentView == ControlSymbols._browseview
				? Rt.IVarGet(__Usual.ToObject(Rt.IVarGet(__Usual.ToObject(Browser), "CurrentColumn")), "Name")
				: (__Usual)Global.Functions.pFokusMenoDBFPrem);
		return this;
	}

	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual Rôzne_Žurnál_práce(params __Usual[] args)
	{
		// The table name is compared case-insensitively with G_DBUHRADY. A match sends the
		// record's id to the journal window; any other table sends its tmst.
		if (Rt.__StringEquals(Core.Lower((string)Rt.IVarGet(__Usual.ToObject(Server), "name")), Core.Lower(Global.Functions.G_DBUHRADY)))
		{
			Rt.Send(Global.Functions.oEvidOkno, "Rôzne_Žurnál_práce", Rt.IVarGet(__Usual.ToObject(Server), "id"));
		}
		else
		{
			Rt.Send(Global.Functions.oEvidOkno, "Rôzne_Žurnál_práce", Rt.IVarGet(__Usual.ToObject(Server), "tmst"));
		}
		return __Usual._NIL;
	}
}
