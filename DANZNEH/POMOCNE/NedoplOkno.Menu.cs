/*
 * Handles menu commands for a data window: switching between form and browse views, stepping back
 * one record, opening the work journal, printing, filling, indexing, summing a numeric field,
 * searching, filtering, showing help and rebuilding the status caption. The handlers reach the
 * window's Server and Browser through late-bound Send/IVarGet calls. They share state through
 * Global.Functions fields. EditFocusChange stores the name of the last focused form control in
 * pFokusMenoDBFPrem, and Rôzne_Info, _Suma, _Hľadaj and _Filter read it as the current field when
 * not in browse view. StavRiadok is called after navigation and summing to refresh the record
 * position in the caption.
 */
using System;
using System.Linq;
using XSharp;
using VO;


public partial class NedoplOkno : DataWindow
{
	public virtual __Usual Rôzne_Obraz(params __Usual[] x)
	{
		this.ViewAs(FormFieldSymbols._formview);
		__Usual result = this;
		return result;
	}
	public virtual __Usual Rôzne_Riadok(params __Usual[] x)
	{
		// When G_DANZNEHN is set, the oInfoKataster panel is hidden before the switch to browse
		// view.
		bool bobje = Global.Functions.G_DANZNEHN;
		if (bobje)
		{
			XSharp.RT.Functions.Send(Global.Functions.oInfoKataster, "Hide");
		}
		this.ViewAs(FormFieldSymbols._browseview);
		__Usual result = this;
		return result;
	}
	public virtual __Usual Rôzne_Späť(params __Usual[] x)
	{
		// RECNO 1 is the first record, so no step back is attempted there; at record 5 the server
		// moves to record 4.
		bool bPOS = XSharp.RT.Functions.IVarGet(__Usual.ToObject(Server), "RECNO") == 1;
		if (!bPOS)
		{
			XSharp.RT.Functions.Send(Server, "Skip", -1);
		}
		this.StavRiadok();
		if (oAktBrowser != null) this.NaplnOkno();	// the edit form shows the record moved to (its OK writes what it shows there)
		// Focus goes back to the browser only in browse view, because in form view the browser is
		// not what the user is working in.
		bool bCURVIEW = base.CurrentView == FormFieldSymbols._browseview;
		if (bCURVIEW)
		{
			XSharp.RT.Functions.Send(Browser, "SetFocus");
		}
		__Usual result = this;
		return result;
	}
	public virtual __Usual Rôzne_Žurnál_práce(params __Usual[] x)
	{
		// Compares the server name with G_DBUHRADY case-insensitively. That table sends its id to
		// the same-named handler on oEvidOkno, and every other table sends tmst.
		bool bG_DBUHRADY = XSharp.RT.Functions.__StringEquals(XSharp.Core.Functions.Lower((string)XSharp.RT.Functions.IVarGet(__Usual.ToObject(Server), "name")), XSharp.Core.Functions.Lower(Global.Functions.G_DBUHRADY));
		if (bG_DBUHRADY)
		{
			XSharp.RT.Functions.Send(Global.Functions.oEvidOkno, "Rôzne_Žurnál_práce", XSharp.RT.Functions.IVarGet(__Usual.ToObject(Server), "id"));
		}
		else
		{
			XSharp.RT.Functions.Send(Global.Functions.oEvidOkno, "Rôzne_Žurnál_práce", XSharp.RT.Functions.IVarGet(__Usual.ToObject(Server), "tmst"));
		}
		__Usual result = __Usual._NIL;
		return result;
	}
	public virtual __Usual Rôzne_Info(params __Usual[] x)
	{
		// In browse view the field name is the current column's Name. Otherwise it is the last
		// focused form field from pFokusMenoDBFPrem.
		DialogUtils.Functions.InfoSQL(this, Global.Functions.oShellOkno, __Usual._NIL, base.CurrentView == FormFieldSymbols._browseview ? XSharp.RT.Functions.IVarGet(__Usual.ToObject(XSharp.RT.Functions.IVarGet(__Usual.ToObject(Browser), "CurrentColumn")), "Name") : (__Usual)Global.Functions.pFokusMenoDBFPrem);
		__Usual result = this;
		return result;
	}
	public virtual __Usual _Tlač(params __Usual[] x)
	{
		// G_TLACOPRAVA is cleared before every print run. The busy window is shown only while
		// OpenTalmelorSQL runs.
		Global.Functions.G_TLACOPRAVA = false;
		XSharp.RT.Functions.Send(Global.Functions.oHodinyOkno, "Info", "Tlač", "");
		TALMELOR.Functions.OpenTalmelorSQL(this.Caption, this);
		XSharp.RT.Functions.Send(Global.Functions.oHodinyOkno, "Hide");
		__Usual result = this;
		return result;
	}
	public virtual __Usual Rôzne_Vyplň(params __Usual[] x)
	{
		// The window is reopened only when the fill dialog returns true, and it receives the
		// current record's RODCIS value.
		bool bF_Rôzne_Vyplň = DialogUtils.Functions.F_Rôzne_Vyplň(this);
		if (bF_Rôzne_Vyplň)
		{
			POMOCNE.Functions.ReopenOkno(this, XSharp.RT.Functions.IVarGet(__Usual.ToObject(Server), "RODCIS"));
		}
		__Usual result = this;
		return result;
	}
	public virtual __Usual _Index(params __Usual[] x)
	{
		// Returns the negation of the _POMOCNE_Index result.
		return (__Usual)(!(bool)POMOCNE.Functions._POMOCNE_Index(this.Caption, this));
	}
	public virtual __Usual _Pokračuj(params __Usual[] x)
	{
		DialogUtils.Functions._Pokračuj(this);
		__Usual result = this;
		return result;
	}
	public virtual __Usual _Suma(params __Usual[] x)
	{
		// Starts at 0, so the dialog shows 0 when the query succeeds but returns NIL.
		__Usual pOdpoved = 0;
		string cVyraz = "";
		string cPodm = "";
		int nRecnoServer = 0;
		SQLSelect oSuma = null;
		SumaDlg oSumaDlg = null;
		// Cleared first, so in a view that is neither browse nor form the field name stays empty.
		Global.Functions.PodmSuma = "";
		if (base.CurrentView == FormFieldSymbols._browseview)
		{
			Global.Functions.PodmSuma = (string)XSharp.RT.Functions.IVarGet(__Usual.ToObject(XSharp.RT.Functions.IVarGet(__Usual.ToObject(Browser), "CurrentColumn")), "Name");
		}
		else if (base.CurrentView == FormFieldSymbols._formview)
		{
			Global.Functions.PodmSuma = Global.Functions.pFokusMenoDBFPrem;
		}
		__Usual PodmSuma = Global.Functions.PodmSuma;
		// Only fields whose FIELDInfo(2) is "N" can be summed. Any other field ends the command
		// with a warning and NIL.
		bool bFieldInfo = XSharp.RT.Functions.Send(Server, "FIELDInfo", 2, Global.Functions.PodmSuma) != "N";
		if (bFieldInfo)
		{
			DialogUtils.Functions.OZT("Upozornenie", "Nenumerické pole");
			return __Usual._NIL;
		}
		// With field CIASTKA and table T, this yields "select PoplSuma = SUM(CIASTKA) from T",
		// plus a where clause when one is found.
		cVyraz = (string)("select PoplSuma = SUM(" + PodmSuma + ") from ");
		cVyraz = (string)(cVyraz + XSharp.RT.Functions.IVarGet(__Usual.ToObject(Server), "NAME"));
		// The owner derives the condition from the server's SQLString. An empty result leaves the
		// query without a where clause, so it sums the whole table.
		cPodm = (string)XSharp.RT.Functions.Send(this.Owner, "ZistiWhere", XSharp.RT.Functions.IVarGet(__Usual.ToObject(Server), "SQLString"));
		if (XSharp.RT.Functions.Len(cPodm) != 0)
		{
			cVyraz = cVyraz + " where " + cPodm;
		}
		XSharp.RT.Functions.Send(Global.Functions.oHodinyOkno, "info", "Suma", PodmSuma);
		oSuma = new SQLSelect(cVyraz, Global.Functions.oSpojenie1);
		XSharp.RT.Functions.Send(oSuma, "execute");
		XSharp.RT.Functions.Send(Global.Functions.oHodinyOkno, "hide");
		// When ShowSelError_xide returns false, the total is computed locally instead. The server
		// is walked from top to EOF with notifications suspended, and the record that was current
		// is restored before notifications resume.
		if (DialogUtils.Functions.ShowSelError_xide(false, false, oSuma))
		{
			if (XSharp.RT.Functions.IVarGet(oSuma, "PoplSuma") != __Usual._NIL)
			{
				pOdpoved = XSharp.RT.Functions.IVarGet(oSuma, "PoplSuma");
			}
		}
		else
		{
			nRecnoServer = (int)XSharp.RT.Functions.IVarGet(__Usual.ToObject(Server), "REcNO");
			XSharp.RT.Functions.Send(Server, "gotop");
			XSharp.RT.Functions.Send(Server, "SuspendNotification");
			while (!(bool)XSharp.RT.Functions.IVarGet(__Usual.ToObject(Server), "EOF"))
			{
				pOdpoved = pOdpoved + XSharp.RT.Functions.Send(Server, "GetData", PodmSuma);
				XSharp.RT.Functions.Send(Server, "skip");
			}
			XSharp.RT.Functions.Send(Server, "goto", nRecnoServer);
			XSharp.RT.Functions.Send(Server, "ResetNotification");
		}
		// oSuma is closed on both paths, including after the local fallback.
		XSharp.RT.Functions.Send(oSuma, "close");
		oSuma = null;
		// The total is shown in a SumaDlg opened with show, and the caption is refreshed
		// afterwards.
		oSumaDlg = new SumaDlg(this);
		XSharp.RT.Functions.Send(oSumaDlg, "SetText", pOdpoved);
		XSharp.RT.Functions.Send(oSumaDlg, "show");
		this.StavRiadok();
		__Usual result = this;
		return result;
	}
	public virtual __Usual _Hľadaj(params __Usual[] x)
	{
		bool lb = false;
		lb = base.CurrentView == FormFieldSymbols._browseview;
		// Outside browse view, focus on one of the four listed fields or on any field whose name
		// starts with SINGLE_ (case-insensitive) cancels the search with a message. Browse view
		// always proceeds.
		if (!lb && (XSharp.RT.Functions.AScanExact(new __Array(new __Usual[]{"RODCISHLADAJ","PRIEZVHLADAJ","RCHLADAJ","ZOZNAM"}), XSharp.Core.Functions.Upper(Global.Functions.pFokusMenoDBFPrem)) > 0 || XSharp.RT.Functions.__StringEquals(XSharp.Core.Functions.Upper(XSharp.RT.Functions.SubStr(Global.Functions.pFokusMenoDBFPrem, 1, 7)), "SINGLE_")))
		{
			DialogUtils.Functions.OZT("Nenastavená vyhľadávacia položka", "Nastav kurzor na položku, podľa ktorej chceš vyhľadávať!");
			return __Usual._NIL;
		}
		XSharp.RT.Functions.Send(Browser, "SetFocus");
		DialogUtils.Functions._Hladaj(this, Server);
		__Usual result = this;
		return result;
	}
	public virtual __Usual _Filter(params __Usual[] x)
	{
		bool lb = base.CurrentView == FormFieldSymbols._browseview;
		__Array ascan = new __Array(new __Usual[]{"RODCISHLADAJ","PRIEZVHLADAJ","RCHLADAJ","ZOZNAM"});
		bool lpodmienka = false;
		// Unlike _Hľadaj, the same check does not stop the command. It sets lpodmienka, which is
		// passed on to _POMOCNA_Filter.
		if (!lb && (XSharp.RT.Functions.AScanExact(ascan, XSharp.Core.Functions.Upper(Global.Functions.pFokusMenoDBFPrem)) > 0 || XSharp.RT.Functions.__StringEquals(XSharp.Core.Functions.Upper(XSharp.RT.Functions.SubStr(Global.Functions.pFokusMenoDBFPrem, 1, 7)), "SINGLE_")))
		{
			DialogUtils.Functions.OZT("Nenastavená filtrovacia položka", "Nastav kurzor na položku, podľa ktorej chceš filtrovať!");
			lpodmienka = true;
		}
		XSharp.RT.Functions.Send(Browser, "SetFocus");
		if (POMOCNE.Functions._POMOCNA_Filter(this.Caption, __Usual._NIL, lpodmienka, this))
		{
			// After a filter that returns true, an open oVymerOkno is ended and its global
			// reference cleared.
			if ((object)Global.Functions.oVymerOkno != null)
			{
				XSharp.RT.Functions.Send(Global.Functions.oVymerOkno, "EndWindow", true);
				Global.Functions.oVymerOkno = null;
			}
		}
		// Runs whatever the filter outcome, using the current G_RODCIS.
		DialogUtils.Functions.InfoDokladyListview(Global.Functions.G_RODCIS);
		__Usual result =__Usual._NIL;
		return result;
	}
	public virtual __Usual HelpPreOkno(params __Usual[] x)
	{
		string pSTRING = "";
		// The help text is element 0 of G_FORMAT followed by two CRLF line breaks.
		pSTRING =(string)((__Usual)Global.Functions.G_FORMAT[0] + (__Usual)"\r\n" + (__Usual)"\r\n");
		// A new InfoPanel is created on every call and replaces the one held in oInfoPanel.
		Global.Functions.oInfoPanel = new InfoPanel(Global.Functions.oShellOkno);
		XSharp.RT.Functions.Send(Global.Functions.oInfoPanel, "napln", "Help", pSTRING);
		XSharp.RT.Functions.Send(Global.Functions.oInfoPanel, "show");
		__Usual result = this;
		return result;
	}
	public virtual __Usual StavRiadok(params __Usual[] x)
	{
		// Without an argument, the caption of this window is rebuilt.
		__Usual co = x == null || x.Length < 1 ? __Usual._NIL : x[0];
		if ((__Usual)co == __Usual._NIL)
		{
			co = this;
		}
		// At gives 1-based positions, or 0 when a bracket is missing. For "[Nedopl]  Veta:3/10"
		// the positions are 1 and 8.
		__Usual pPozZac = XSharp.Core.Functions.At("[", (string)XSharp.RT.Functions.IVarGet(__Usual.ToObject(co), "Caption"));
		__Usual pPozKon = XSharp.Core.Functions.At("]", (string)XSharp.RT.Functions.IVarGet(__Usual.ToObject(co), "Caption"));
		string pKusPoz;
		if (pPozZac == 0 || pPozKon == 0)
		{
			XSharp.RT.Functions.Send(Global.Functions.oShellOkno, "WarningMessage", "StavRiadok", XSharp.RT.Functions.IVarGet(__Usual.ToObject(co), "Caption") + (__Usual)"-caption nemá tvar [...]");
			// A caption without both brackets produces a warning and stays unchanged.
			return __Usual._NIL;
		}
		else
		{
			// Only the bracketed prefix is kept, so repeated calls replace the old record text
			// instead of appending to it.
			pKusPoz = (string)XSharp.RT.Functions.SubStr(XSharp.RT.Functions.IVarGet(__Usual.ToObject(co), "Caption"), pPozZac, pPozKon - pPozZac + 1);
		}
		// With RecNo 3 and RecCount 120, the caption becomes "[Nedopl]  Veta:3/120". Filter and
		// index text are added only when their globals are non-empty.
		pKusPoz = (string)((__Usual)pKusPoz + (__Usual)"  Veta:" + (__Usual)XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(XSharp.RT.Functions.IVarGet(__Usual.ToObject(XSharp.RT.Functions.IVarGet(__Usual.ToObject(co), "server")), "RecNo"), 6)));
		pKusPoz =(string)((__Usual)pKusPoz + (__Usual)"/");
		pKusPoz =(string)((__Usual)pKusPoz + (__Usual)XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(XSharp.RT.Functions.IVarGet(__Usual.ToObject(XSharp.RT.Functions.IVarGet(__Usual.ToObject(co), "server")), "RecCount"), 6)));
		if ((int) XSharp.RT.Functions.Len(Global.Functions.UnicavoFilter) != 0)
		{
			pKusPoz =(string)((__Usual)pKusPoz + (__Usual)" Filter:" + (__Usual)Global.Functions.UnicavoFilter);
		}
		if ((int) XSharp.RT.Functions.Len(Global.Functions.SQL_BYORDER) != 0)
		{
			pKusPoz =(string)((__Usual)pKusPoz + (__Usual)" Index:" + (__Usual)Global.Functions.SQL_BYORDER);
		}
		XSharp.RT.Functions.IVarPut(__Usual.ToObject(co), "Caption", pKusPoz);
		__Usual result = __Usual._NIL;
		return result;
	}
	public override __Usual EditFocusChange(params __Usual[] x)
	{
		__Usual oMLE = x == null || x.Length < 1 ? __Usual._NIL : x[0];
		// The base handler runs first. The name is recorded only on gaining focus, so losing focus
		// keeps the previous field name.
		base.EditFocusChange((__Usual)oMLE);
		if ((bool)XSharp.RT.Functions.IVarGet(__Usual.ToObject(oMLE), "GotFocus"))
		{
			Global.Functions.pFokusMenoDBFPrem = (string)XSharp.RT.Functions.IVarGet(__Usual.ToObject(oMLE), "Name");
		}
		return __Usual._NIL;
	}
	public override __Usual MouseButtonDoubleClick(params __Usual[] x)
	{
		__Usual oMouseEvent = x == null || x.Length < 1 ? __Usual._NIL : x[0];
		// A double-click toggles the view: from browse it switches to form, and from any other
		// view it switches to browse.
		__Usual cb_view = (__Usual)(base.CurrentView == FormFieldSymbols._browseview);
		bool llcb = !(bool)cb_view;
		if (llcb)
		{
			Rôzne_Riadok();
		}
		else
		{
			Rôzne_Obraz();
		}
		__Usual result = this;
		return result;
	}
}
