/*
 * Menu and event handlers for a data window bound to a server (Server) and a browse control
 * (Browser). The shared global pFokusMenoDBFPrem links them: EditFocusChange stores the name of
 * the control that last gained focus. _Suma, _Hľadaj and _Filter then read it in form view to
 * choose the field they work on. _Suma totals a numeric field, first through an SQL SUM query and
 * otherwise by walking the server's records, then shows the total and calls StavRiadok to rebuild
 * the caption's status text.
 */
using System;
using XSharp;

public partial class PaymentsWindow : VO.DataWindow
{
	/// <summary>
	/// _Suma passes this value with the field name to the server's FIELDInfo and compares the
	/// result with "N" to let only numeric fields be summed.
	/// </summary>
	private const int DBS_TYPE = 2;

	[XSharp.Internal.ClipperCallingConvention(new string[] { })]
	public virtual __Usual Rôzne_Vyplň(params __Usual[] args)
	{
		//	METODY: EDIT FILE
		//
		//	Zoznam, priečinky, súbory
		//	Rôzne
		//		Vyplň         Q

		if ((bool)DialogUtils.Functions.F_Rôzne_Vyplň(new __Usual[] { new __Usual((object)this) }))
		{
			// Reopen only when F_Rôzne_Vyplň returns true, passing the server's current RODCIS
			// value.
			POMOCNE.Functions.ReopenOkno(new __Usual[] { new __Usual((object)this), XSharp.RT.Functions.IVarGet(__Usual.ToObject(Server), "RODCIS") });
		}

		return new __Usual((object)this);
	}

	[XSharp.Internal.ClipperCallingConvention(new string[] { })]
	public virtual __Usual _Index(params __Usual[] args)
	{
		//	METODY: EDIT FILE
		//
		//	Pomocne v spravovanych oknach
		//	Info
		//		_Index         Q

		bool lOK = (bool)POMOCNE.Functions._POMOCNE_Index(new __Usual[] { this.Caption, new __Usual((object)this) });
		// Returns the negation of the helper's result, so a true result from _POMOCNE_Index makes
		// this method return false.
		return (__Usual)(!lOK);
	}

	[XSharp.Internal.ClipperCallingConvention(new string[] { })]
	public virtual __Usual _Pokračuj(params __Usual[] args)
	{
		//	METODY: EDIT FILE
		//
		//	Pomocne v spravovanych oknach
		//	Info
		//		_Pokračuj         Q

		DialogUtils.Functions._Pokračuj(new __Usual[] { new __Usual((object)this) });
		return new __Usual((object)this);
	}

	[XSharp.Internal.ClipperCallingConvention(new string[] { })]
	public virtual __Usual _Suma(params __Usual[] args)
	{
		//	METODY: EDIT FILE
		//
		//	Pomocne v spravovanych oknach
		//	Info
		//		_Suma         Q

		__Usual uX = 0;
		object oSel, oSumaDlg;
		string cUsp = "";
		string cPod = "";
		int nRecNo;
		// Cleared first, so a view that is neither browse nor form leaves PodmSuma and cPole
		// empty.
		Global.Functions.PodmSuma = "";

		// zadefinuj PodmSuma s plnym nazvom SUMA pola
		if ((XSharp.__Symbol)CurrentView == FormFieldSymbols._browseview)
		{
			// In browse view the field to sum is the browser's current column, taken by its Name.
			Global.Functions.PodmSuma = (string)XSharp.RT.Functions.IVarGet(__Usual.ToObject(XSharp.RT.Functions.IVarGet(__Usual.ToObject(Browser), "CurrentColumn")), "Name");
		}
		else if ((XSharp.__Symbol)CurrentView == FormFieldSymbols._formview)
		{
			// In form view the field is the control that last gained focus, as recorded by
			// EditFocusChange.
			Global.Functions.PodmSuma = Global.Functions.pFokusMenoDBFPrem;
		}
		string cPole = Global.Functions.PodmSuma;

		// A non-numeric field gets a warning and returns NIL before any query runs or any dialog
		// opens.
		if (__Usual.__InexactNotEquals(XSharp.RT.Functions.__InternalSend(Server, "FIELDInfo", new __Usual[] { DBS_TYPE, cPole }), "N"))
		{
			DialogUtils.Functions.OZT(new __Usual[] { "Upozornenie", "Nenumerické pole" });
			return __Usual._NIL;
		}

		// For a field named CIASTKA and a server named PLATBY, this builds "select PoplSuma =
		// SUM(CIASTKA) from PLATBY".
		cPod = "select PoplSuma = SUM(" + cPole + ") from ";
		cPod = (string)((__Usual)cPod + XSharp.RT.Functions.IVarGet(__Usual.ToObject(Server), "NAME"));
		// The owner's ZistiWhere derives a condition from the server's current SQLString. An empty
		// result leaves the query unconditioned, so the sum covers the whole table.
		cUsp = (string)XSharp.RT.Functions.__InternalSend(this.Owner, "ZistiWhere", new __Usual[] { XSharp.RT.Functions.IVarGet(__Usual.ToObject(Server), "SQLString") });

		if (!string.IsNullOrEmpty(cUsp))
		{
			cPod = string.Concat(cPod, " where ", cUsp);
		}
		// The info window stays visible only while the query executes and is hidden right after.
		XSharp.RT.Functions.__InternalSend(new __Usual((object)Global.Functions.oHodinyOkno), "info", new __Usual[] { "Suma", cPole });
		oSel = new VO.SQLSelect(new __Usual[] { cPod, new __Usual((object)Global.Functions.oSpojenie1) });
		XSharp.RT.Functions.__InternalSend(new __Usual(oSel), "execute", new __Usual[0]);
		XSharp.RT.Functions.__InternalSend(new __Usual((object)Global.Functions.oHodinyOkno), "hide", new __Usual[0]);
		// When ShowSelError_xide returns true, the total comes from the query's PoplSuma column.
		// Otherwise the else branch computes it by walking the server.
		if ((bool)DialogUtils.Functions.ShowSelError_xide(new __Usual[] { false, false, new __Usual(oSel) }))
		{
			if (__Usual.__InexactNotEquals(XSharp.RT.Functions.IVarGet(oSel, "PoplSuma"), __Usual._NIL))
			{
				uX = XSharp.RT.Functions.IVarGet(oSel, "PoplSuma");
			}
		}
		else
		{
			// nasledujuci riadok je tu, aby nevraciala chybu na Server:Skip(0)
			nRecNo = (int)XSharp.RT.Functions.IVarGet(__Usual.ToObject(Server), "REcNO");
			// The current record number is saved before moving to the top, so the cursor can be
			// restored after the scan.
			XSharp.RT.Functions.__InternalSend(Server, "gotop", new __Usual[0]);
			// Notifications are suspended so the window does not react to each skip. They are
			// reset only after the original record is restored.
			XSharp.RT.Functions.__InternalSend(Server, "SuspendNotification", new __Usual[0]);

			while (!(bool)XSharp.RT.Functions.IVarGet(__Usual.ToObject(Server), "EOF"))
			{
				// Adds each record's field value to the running total, e.g. records holding 10, 20
				// and 5 give uX = 35.
				uX = uX + XSharp.RT.Functions.__InternalSend(Server, "GetData", new __Usual[] { cPole });
				XSharp.RT.Functions.__InternalSend(Server, "skip", new __Usual[0]);
			}

			XSharp.RT.Functions.__InternalSend(Server, "goto", new __Usual[] { nRecNo });
			XSharp.RT.Functions.__InternalSend(Server, "ResetNotification", new __Usual[0]);
		}
		// The select is closed on both paths, including when the fallback scan ran.
		XSharp.RT.Functions.__InternalSend(new __Usual(oSel), "close", new __Usual[0]);
		oSel = null;
		oSumaDlg = new SumaDlg(new __Usual[] { new __Usual((object)this) });
		XSharp.RT.Functions.__InternalSend(new __Usual(oSumaDlg), "SetText", new __Usual[] { uX });
		XSharp.RT.Functions.__InternalSend(new __Usual(oSumaDlg), "show", new __Usual[0]);
		// Refreshes the record counter in the caption after the dialog opens.
		StavRiadok();

		return new __Usual((object)this);
	}

	[XSharp.Internal.ClipperCallingConvention(new string[] { })]
	public virtual __Usual _Hľadaj(params __Usual[] args)
	{
		//	METODY: EDIT FILE
		//
		//	Pomocne v spravovanych oknach
		//	Info
		//		_Hladaj         Q

		bool lBrowse = (XSharp.__Symbol)CurrentView == FormFieldSymbols._browseview;
		// Names compared exactly against the upper-cased focus name. A match blocks the search in
		// form view.
		XSharp.__Array aNieHladaj = new XSharp.__Array(new __Usual[] { "RODCISHLADAJ", "PRIEZVHLADAJ", "RCHLADAJ", "ZOZNAM" });

		if (!lBrowse)
		{
			bool lNepovolene;
			// A name outside the list is still blocked if its first seven characters, upper-cased,
			// equal "SINGLE_". For example, "single_rc" is blocked and "priezv" is allowed.
			if (XSharp.RT.Functions.AScanExact(aNieHladaj, (__Usual)XSharp.Core.Functions.Upper(Global.Functions.pFokusMenoDBFPrem)) <= 0u)
			{
				string cZaciatok = XSharp.RT.Functions.SubStr(new __Usual[] { Global.Functions.pFokusMenoDBFPrem, 1, 7 });
				lNepovolene = XSharp.Core.Functions.Upper(cZaciatok) == "SINGLE_";
			}
			else
			{
				lNepovolene = true;
			}

			// In form view a blocked field shows a message and returns NIL. Browse view skips the
			// check entirely.
			if (lNepovolene)
			{
				DialogUtils.Functions.OZT(new __Usual[] { "Nenastavená vyhľadávacia položka", "Nastav kurzor na položku, podľa ktorej chceš vyhľadávať!" });
				return __Usual._NIL;
			}
		}

		// Focus moves to the browser before the search dialog opens.
		XSharp.RT.Functions.__InternalSend(Browser, "SetFocus", new __Usual[0]);
		DialogUtils.Functions._Hladaj(new __Usual[] { new __Usual((object)this), Server });
		return new __Usual((object)this);
	}

	[XSharp.Internal.ClipperCallingConvention(new string[] { })]
	public virtual __Usual _Filter(params __Usual[] args)
	{
		//	METODY: EDIT FILE
		//
		//	Pomocne v spravovanych oknach
		//	Info
		//		_Filter         Q

		bool lBrowse = (XSharp.__Symbol)CurrentView == FormFieldSymbols._browseview;
		XSharp.__Array aNieFilter = new XSharp.__Array(new __Usual[] { "RODCISHLADAJ", "PRIEZVHLADAJ", "RCHLADAJ", "ZOZNAM" });
		bool lUzNieJeOzt = false;

		if (!lBrowse)
		{
			bool lNepovolene;
			// Same field rules as _Hľadaj, except a blocked field does not end the method. It only
			// sets lUzNieJeOzt.
			if (XSharp.RT.Functions.AScanExact(aNieFilter, (__Usual)XSharp.Core.Functions.Upper(Global.Functions.pFokusMenoDBFPrem)) <= 0u)
			{
				string cZaciatok = XSharp.RT.Functions.SubStr(new __Usual[] { Global.Functions.pFokusMenoDBFPrem, 1, 7 });
				lNepovolene = XSharp.Core.Functions.Upper(cZaciatok) == "SINGLE_";
			}
			else
			{
				lNepovolene = true;
			}

			if (lNepovolene)
			{
				DialogUtils.Functions.OZT(new __Usual[] { "Nenastavená filtrovacia položka", "Nastav kurzor na položku, podľa ktorej chceš filtrovať!" });
				lUzNieJeOzt = true;
			}
		}

		XSharp.RT.Functions.__InternalSend(Browser, "SetFocus", new __Usual[0]);
		// lUzNieJeOzt tells the filter helper whether the message was already shown.
		bool lOK = (bool)POMOCNE.Functions._POMOCNA_Filter(new __Usual[] { this.Caption, __Usual._NIL, lUzNieJeOzt, new __Usual((object)this) });
		if (lOK)
		{
			// When the filter reports success, an open oVymerOkno window is ended and the global
			// is cleared.
			if ((object)Global.Functions.oVymerOkno != null)
			{
				XSharp.RT.Functions.__InternalSend(new __Usual((object)Global.Functions.oVymerOkno), "EndWindow", new __Usual[] { true });
				Global.Functions.oVymerOkno = null;
			}
		}
		// Runs whether or not the filter succeeded, using the global G_RODCIS.
		DialogUtils.Functions.InfoDokladyListview(new __Usual[] { Global.Functions.G_RODCIS });
		return __Usual._NIL;
	}

	[XSharp.Internal.ClipperCallingConvention(new string[] { "ppointer" })]
	public virtual __Usual StavRiadok(params __Usual[] xx)
	{
		// Works on the window passed as the first argument, or on this window when no argument or
		// NIL is given.
		__Usual oOKNO = (xx != null && xx.Length >= 1) ? xx[0] : __Usual._NIL;
		if (oOKNO == __Usual._NIL)
		{
			oOKNO = new __Usual((object)this);
		}

		string cCaption = (string)XSharp.RT.Functions.IVarGet(__Usual.ToObject(oOKNO), "Caption");
		uint p = XSharp.Core.Functions.At("[", cCaption);
		uint k = XSharp.Core.Functions.At("]", cCaption);
		// A caption without both brackets is left unchanged, and a warning goes to the shell
		// window.
		if (p == 0 || k == 0)
		{
			XSharp.RT.Functions.__InternalSend(new __Usual((object)Global.Functions.oShellOkno), "WarningMessage", new __Usual[] { "StavRiadok", cCaption + "-caption nemá tvar [...]" });
			return __Usual._NIL;
		}

		// Keeps the caption from "[" through "]" and drops the rest. For "Platby [X] Veta:3/10",
		// p=8 and k=10 give "[X]", so the old status text is replaced rather than appended to.
		string c = XSharp.RT.Functions.SubStr(new __Usual[] { cCaption, p, (int)k - (int)p + 1 });
		object oServer = __Usual.ToObject(XSharp.RT.Functions.IVarGet(__Usual.ToObject(oOKNO), "Server"));
		// Str pads to width 6 and AllTrim removes the padding, e.g. record 3 of 10 gives "
		// Veta:3/10".
		c += "  Veta:" + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(new __Usual[] { XSharp.RT.Functions.IVarGet(oServer, "RecNo"), 6 }));
		c += "/" + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(new __Usual[] { XSharp.RT.Functions.IVarGet(oServer, "RecCount"), 6 }));

		// Filter and index parts are added only when their globals are non-empty.
		if (!string.IsNullOrEmpty(Global.Functions.UnicavoFilter))
		{
			c += " Filter:" + Global.Functions.UnicavoFilter;
		}
		if (!string.IsNullOrEmpty(Global.Functions.SQL_BYORDER))
		{
			c += " Index:" + Global.Functions.SQL_BYORDER;
		}

		XSharp.RT.Functions.IVarPut(__Usual.ToObject(oOKNO), "Caption", c);
		return __Usual._NIL;
	}

	[XSharp.Internal.ClipperCallingConvention(new string[] { "oEditFocusChangeEvent" })]
	public override __Usual EditFocusChange(params __Usual[] x)
	{
		__Usual oEditFocusChangeEvent = (x != null && x.Length >= 1) ? x[0] : __Usual._NIL;

		// The base handler runs first, and then the focused name is recorded.
		base.EditFocusChange(new __Usual[] { oEditFocusChangeEvent });
		if ((bool)XSharp.RT.Functions.IVarGet(__Usual.ToObject(oEditFocusChangeEvent), "GotFocus"))
		{
			// Only gaining focus updates the name, so losing focus keeps the last focused control
			// for _Suma, _Hľadaj and _Filter.
			Global.Functions.pFokusMenoDBFPrem = (string)XSharp.RT.Functions.IVarGet(__Usual.ToObject(oEditFocusChangeEvent), "Name");
		}
		return __Usual._NIL;
	}

	[XSharp.Internal.ClipperCallingConvention(new string[] { "oMouseEvent" })]
	public override __Usual MouseButtonDoubleClick(params __Usual[] x)
	{
		// A double click opens Rôzne_Riadok outside browse view and Rôzne_Obraz in browse view.
		if ((XSharp.__Symbol)CurrentView != FormFieldSymbols._browseview)
		{
			Rôzne_Riadok();
		}
		else
		{
			Rôzne_Obraz();
		}
		return new __Usual((object)this);
	}
}
