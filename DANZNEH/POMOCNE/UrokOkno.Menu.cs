/*
 * Menu handlers and field accessors for a data window over interest records. The properties read
 * and write record fields through FIELDGET/FIELDPUT. The handlers move between records, switch
 * between form and browse views, and pass filtering, searching, indexing and journal requests to
 * helper functions and other global windows. _Dopredu and _Späť step the server of oAktBrowser;
 * when BolaZmena is set, they first check two dates, write the form back with UpdateOkno and
 * commit the owner. The Rôzne_ navigation handlers move this window's Server and then refresh the
 * status line with StavRiadok and, when oAktBrowser is set, the form with NaplnOkno.
 */
using XSharp;
using XSharp.Internal;
using VO;
using static XSharp.RT.Functions;

#pragma warning disable RCS1036 // Remove unnecessary blank line.

public partial class UrokOkno : DataWindow
{
	/// <summary>
	/// Each property reads or stores one field through FIELDGET or FIELDPUT, keyed by the
	/// FormFieldSymbols entry of the same name; the setter only copies the value before passing it
	/// on.
	/// </summary>
	public virtual __Usual UPERC12 { get { return FIELDGET(FormFieldSymbols._uperc12); } set { var tmp = value; FIELDPUT(FormFieldSymbols._uperc12, tmp); } }
	public virtual __Usual UPERC2 { get { return FIELDGET(FormFieldSymbols._uperc2); } set { var tmp = value; FIELDPUT(FormFieldSymbols._uperc2, tmp); } }
	public virtual __Usual UPERC3 { get { return FIELDGET(FormFieldSymbols._uperc3); } set { var tmp = value; FIELDPUT(FormFieldSymbols._uperc3, tmp); } }
	public virtual __Usual UPERC4 { get { return FIELDGET(FormFieldSymbols._uperc4); } set { var tmp = value; FIELDPUT(FormFieldSymbols._uperc4, tmp); } }
	public virtual __Usual UPERC5 { get { return FIELDGET(FormFieldSymbols._uperc5); } set { var tmp = value; FIELDPUT(FormFieldSymbols._uperc5, tmp); } }
	public virtual __Usual UPERC6 { get { return FIELDGET(FormFieldSymbols._uperc6); } set { var tmp = value; FIELDPUT(FormFieldSymbols._uperc6, tmp); } }
	public virtual __Usual UPERC7 { get { return FIELDGET(FormFieldSymbols._uperc7); } set { var tmp = value; FIELDPUT(FormFieldSymbols._uperc7, tmp); } }
	public virtual __Usual UPERC8 { get { return FIELDGET(FormFieldSymbols._uperc8); } set { var tmp = value; FIELDPUT(FormFieldSymbols._uperc8, tmp); } }
	public virtual __Usual UPERC9 { get { return FIELDGET(FormFieldSymbols._uperc9); } set { var tmp = value; FIELDPUT(FormFieldSymbols._uperc9, tmp); } }
	public virtual __Usual UROK1 { get { return FIELDGET(FormFieldSymbols._urok1); } set { var tmp = value; FIELDPUT(FormFieldSymbols._urok1, tmp); } }
	public virtual __Usual UROK10 { get { return FIELDGET(FormFieldSymbols._urok10); } set { var tmp = value; FIELDPUT(FormFieldSymbols._urok10, tmp); } }
	public virtual __Usual UROK11 { get { return FIELDGET(FormFieldSymbols._urok11); } set { var tmp = value; FIELDPUT(FormFieldSymbols._urok11, tmp); } }
	public virtual __Usual UROK12 { get { return FIELDGET(FormFieldSymbols._urok12); } set { var tmp = value; FIELDPUT(FormFieldSymbols._urok12, tmp); } }
	public virtual __Usual UROK2 { get { return FIELDGET(FormFieldSymbols._urok2); } set { var tmp = value; FIELDPUT(FormFieldSymbols._urok2, tmp); } }
	public virtual __Usual UROK3 { get { return FIELDGET(FormFieldSymbols._urok3); } set { var tmp = value; FIELDPUT(FormFieldSymbols._urok3, tmp); } }
	public virtual __Usual UROK4 { get { return FIELDGET(FormFieldSymbols._urok4); } set { var tmp = value; FIELDPUT(FormFieldSymbols._urok4, tmp); } }
	public virtual __Usual UROK5 { get { return FIELDGET(FormFieldSymbols._urok5); } set { var tmp = value; FIELDPUT(FormFieldSymbols._urok5, tmp); } }
	public virtual __Usual UROK6 { get { return FIELDGET(FormFieldSymbols._urok6); } set { var tmp = value; FIELDPUT(FormFieldSymbols._urok6, tmp); } }
	public virtual __Usual UROK7 { get { return FIELDGET(FormFieldSymbols._urok7); } set { var tmp = value; FIELDPUT(FormFieldSymbols._urok7, tmp); } }
	public virtual __Usual UROK8 { get { return FIELDGET(FormFieldSymbols._urok8); } set { var tmp = value; FIELDPUT(FormFieldSymbols._urok8, tmp); } }
	public virtual __Usual UROK9 { get { return FIELDGET(FormFieldSymbols._urok9); } set { var tmp = value; FIELDPUT(FormFieldSymbols._urok9, tmp); } }
	public virtual __Usual urokcelkom { get { return FIELDGET(FormFieldSymbols._urokcelkom); } set { var tmp = value; FIELDPUT(FormFieldSymbols._urokcelkom, tmp); } }
	public virtual __Usual urokdatstorno { get { return FIELDGET(FormFieldSymbols._urokdatstorno); } set { var tmp = value; FIELDPUT(FormFieldSymbols._urokdatstorno, tmp); } }
	public virtual __Usual urokuhrady { get { return FIELDGET(FormFieldSymbols._urokuhrady); } set { var tmp = value; FIELDPUT(FormFieldSymbols._urokuhrady, tmp); } }
	public virtual __Usual urokulava { get { return FIELDGET(FormFieldSymbols._urokulava); } set { var tmp = value; FIELDPUT(FormFieldSymbols._urokulava, tmp); } }
	/// <summary>
	/// This property is bound to the _urokzvysok symbol, so a search for the field symbol will not
	/// find it under its own name.
	/// </summary>
	public virtual __Usual InterestRemainder { get { return FIELDGET(FormFieldSymbols._urokzvysok); } set { var tmp = value; FIELDPUT(FormFieldSymbols._urokzvysok, tmp); } }

	/// <summary>
	/// Steps one record forward in the browser's server, saving pending edits first; returns NIL on
	/// every path.
	/// </summary>
	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual _Dopredu(params __Usual[] x)
	{
		// Every exit path below hides this info text again, and the validation failures do so
		// before opening their dialog.
		Send(new __Usual((object)Global.Functions.oHodinyOkno), "Info", "     >>", " ");
		if (BolaZmena)
		{
			// Pending edits with a nonzero urokulava need a storno date; for example urokulava 120
			// with an empty date shows the warning and returns without saving or moving.
			if (__Usual.__InexactNotEquals(oDCurokulava.Value, 0) && __Usual.__InexactEquals(oDCurokdatstorno.Value, __Date.NullDate()))
			{
				Send(new __Usual((object)Global.Functions.oHodinyOkno), "Hide");
				DialogUtils.Functions.OZT("Upozornenie", "Nezadaný dátum úľavy / storna");
				return __Usual._NIL;
			}
			if (__Usual.__InexactEquals(oDCdatprep.Value, __Date.NullDate()))
			{
				Send(new __Usual((object)Global.Functions.oHodinyOkno), "Hide");
				DialogUtils.Functions.OZT("Upozornenie", "Nezadaný dátum výpočtu úroku");
				return __Usual._NIL;
			}
			// Saving and committing come before the skip, so the edits land on the record they
			// were made on rather than on the next one.
			UpdateOkno();
			Send(this.Menu, "DisableItem", 14181);
			Send(this.Owner, "commit");
		}
		// This moves the server behind oAktBrowser, not this window's own Server.
		Send(IVarGet(oAktBrowser, "server"), "skip");
		Send(new __Usual((object)Global.Functions.oHodinyOkno), "Hide");
		// A skip past the last record lands on the xBase end-of-file position, so the skip back
		// returns to the last record and the tone signals there is nothing further.
		if ((bool)IVarGet(__Usual.ToObject(IVarGet(oAktBrowser, "server")), "EOF"))
		{
			Send(IVarGet(oAktBrowser, "server"), "skip", -1);
			Tone(100, 3);
			return __Usual._NIL;
		}
		else
		{
			NaplnOkno();
			StavRiadok(new __Usual(oAktBrowser));
		}
		return __Usual._NIL;
	}

	/// <summary>
	/// Mirror of _Dopredu going backward, with the same date checks and commit before moving.
	/// </summary>
	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual _Späť(params __Usual[] x)
	{
		Send(new __Usual((object)Global.Functions.oHodinyOkno), "Info", "     <<", " ");
		if (BolaZmena)
		{
			if (__Usual.__InexactNotEquals(oDCurokulava.Value, 0) && __Usual.__InexactEquals(oDCurokdatstorno.Value, __Date.NullDate()))
			{
				Send(new __Usual((object)Global.Functions.oHodinyOkno), "Hide");
				DialogUtils.Functions.OZT("Upozornenie", "Nezadaný dátum úľavy / storna");
				return __Usual._NIL;
			}
			if (__Usual.__InexactEquals(oDCdatprep.Value, __Date.NullDate()))
			{
				Send(new __Usual((object)Global.Functions.oHodinyOkno), "Hide");
				DialogUtils.Functions.OZT("Upozornenie", "Nezadaný dátum výpočtu úroku");
				return __Usual._NIL;
			}
			UpdateOkno();
			Send(this.Menu, "DisableItem", 14182);
			Send(this.Owner, "commit");
		}
		Send(IVarGet(oAktBrowser, "server"), "skip", -1);
		Send(new __Usual((object)Global.Functions.oHodinyOkno), "Hide");
		// An xBase skip above the first record stays on that record with BOF set, so unlike the
		// forward case no step back is made; the handler only beeps.
		if ((bool)IVarGet(__Usual.ToObject(IVarGet(oAktBrowser, "server")), "BOF"))
		{
			Tone(100, 3);
			return __Usual._NIL;
		}
		else
		{
			NaplnOkno();
			StavRiadok(new __Usual(oAktBrowser));
		}
		return __Usual._NIL;
	}

	/// <summary>
	/// Moves this window's Server one record forward without saving anything.
	/// </summary>
	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual Rôzne_Dopredu(params __Usual[] x)
	{
		// When the record number equals the record count, e.g. record 50 of 50, it returns at
		// once, skipping the status and form refresh below.
		if (__Usual.__InexactEquals(IVarGet(__Usual.ToObject(Server), "recno"), IVarGet(__Usual.ToObject(Server), "RECCOUNT")))
		{
			return new __Usual((object)this);
		}
		else
		{
			Send(Server, "Skip");
		}
		StavRiadok();
		if (oAktBrowser != null) NaplnOkno();	// the edit form shows the record moved to (its OK writes what it shows there)
		// Focus goes back to the browser only when the browse view is showing.
		if ((__Symbol)CurrentView == FormFieldSymbols._browseview)
		{
			Send(Browser, "SetFocus");
		}
		return new __Usual((object)this);
	}

	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual Rôzne_Späť(params __Usual[] x)
	{
		// At record 1 no skip happens, but unlike the forward case the status line and form are
		// still refreshed.
		if (!__Usual.__InexactEquals(IVarGet(__Usual.ToObject(Server), "RECNO"), 1))
		{
			Send(Server, "Skip", -1);
		}
		StavRiadok();
		if (oAktBrowser != null) NaplnOkno();	// the edit form shows the record moved to (its OK writes what it shows there)
		if ((__Symbol)CurrentView == FormFieldSymbols._browseview)
		{
			Send(Browser, "SetFocus");
		}
		return new __Usual((object)this);
	}

	/// <summary>
	/// Jumps to the first record; Rôzne_Koniec_súboru below does the same for the last, with the
	/// same refresh steps.
	/// </summary>
	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual Rôzne_Začiatok_súboru(params __Usual[] x)
	{
		Send(Server, "GoTop");
		StavRiadok();
		if (oAktBrowser != null) NaplnOkno();	// the edit form shows the record moved to (its OK writes what it shows there)
		return new __Usual((object)this);
	}

	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual Rôzne_Koniec_súboru(params __Usual[] x)
	{
		Send(Server, "GoBottom");
		StavRiadok();
		if (oAktBrowser != null) NaplnOkno();	// the edit form shows the record moved to (its OK writes what it shows there)
		return new __Usual((object)this);
	}

	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual Rôzne_Obraz(params __Usual[] x)
	{
		ViewAs(FormFieldSymbols._formview);
		return new __Usual((object)this);
	}

	/// <summary>
	/// Switches to the browse view, hiding the oInfoKataster window first but only when G_DANZNEHN
	/// is set.
	/// </summary>
	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual Rôzne_Riadok(params __Usual[] x)
	{
		if (Global.Functions.G_DANZNEHN)
		{
			Send(new __Usual((object)Global.Functions.oInfoKataster), "hide");
		}
		ViewAs(FormFieldSymbols._browseview);
		return new __Usual((object)this);
	}

	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual _Filter(params __Usual[] x)
	{
		bool lRiadok;
		bool lNenasFok;
		__Array aFokPem;
		lRiadok = (__Symbol)CurrentView == FormFieldSymbols._browseview;
		// Focus on one of these lookup fields, or on any field whose upper-cased name starts with
		// SINGLE_, gives no usable filter item; the comparison is case-insensitive.
		aFokPem = new __Array(new __Usual[] { "RODCISHLADAJ", "PRIEZVHLADAJ", "RCHLADAJ", "ZOZNAM" });
		lNenasFok = false;
		// The focus check runs only in form view; in browse view lNenasFok stays false.
		if (!lRiadok)
		{
			if (AScanExact(aFokPem, XSharp.Core.Functions.Upper(Global.Functions.pFokusMenoDBFPrem)) > 0 ||
				__StringEquals(XSharp.Core.Functions.Upper(SubStr(Global.Functions.pFokusMenoDBFPrem, 1, 7)), "SINGLE_"))
			{
				DialogUtils.Functions.OZT("Nenastavená filtrovacia položka", "Nastav kurzor na položku, podľa ktorej chceš filtrovať!");
				// Unlike _Hľadaj, the filter still goes ahead after the warning, with lNenasFok
				// passed as true to _POMOCNA_Filter.
				lNenasFok = true;
			}
		}
		Send(Browser, "SetFocus");
		// When the filter helper reports true, any open oVymerOkno is ended and its global
		// reference cleared, so later code finds no window there.
		if ((bool)POMOCNE.Functions._POMOCNA_Filter(Caption, __Usual._NIL, lNenasFok, new __Usual((object)this)))
		{
			if (Global.Functions.oVymerOkno != null)
			{
				Send(new __Usual((object)Global.Functions.oVymerOkno), "EndWindow", true);
				Global.Functions.oVymerOkno = null;
			}
		}
		// Runs whether or not a filter was applied.
		DialogUtils.Functions.InfoDokladyListview(Global.Functions.G_RODCIS);
		return __Usual._NIL;
	}

	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual _Hľadaj(params __Usual[] x)
	{
		bool lNenasFok;
		__Array aFokPem;
		// Here lNenasFok holds the browse-view flag, so the focus check runs only in form view; on
		// a refused field the search is dropped and NIL returned.
		lNenasFok = (__Symbol)CurrentView == FormFieldSymbols._browseview;
		aFokPem = new __Array(new __Usual[] { "RODCISHLADAJ", "PRIEZVHLADAJ", "RCHLADAJ", "ZOZNAM" });
		if (!lNenasFok)
		{
			if (AScanExact(aFokPem, XSharp.Core.Functions.Upper(Global.Functions.pFokusMenoDBFPrem)) > 0 ||
				__StringEquals(XSharp.Core.Functions.Upper(SubStr(Global.Functions.pFokusMenoDBFPrem, 1, 7)), "SINGLE_"))
			{
				DialogUtils.Functions.OZT("Nenastavená vyhľadávacia položka", "Nastav kurzor na položku, podľa ktorej chceš vyhľadávať!");
				return __Usual._NIL;
			}
		}
		Send(Browser, "SetFocus");
		DialogUtils.Functions._Hladaj(new __Usual((object)this), Server);
		return new __Usual((object)this);
	}

	/// <summary>
	/// Returns the opposite of the helper's result: true from _POMOCNE_Index gives false.
	/// </summary>
	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual _Index(params __Usual[] x)
	{
		if ((bool)POMOCNE.Functions._POMOCNE_Index(Caption, new __Usual((object)this)))
		{
			return false;
		}
		else
		{
			return true;
		}
	}

	[ClipperCallingConvention(new string[] { "pPocet" })]
	public virtual __Usual _Návrat(params __Usual[] x)
	{
		// The optional first argument; with no arguments or a null array pPocet is NIL.
		__Usual pPocet = (x != null && x.Length >= 1) ? x[0] : __Usual._NIL;
		DialogUtils.Functions.F_Návrat(pPocet, new __Usual((object)this));
		return new __Usual((object)this);
	}

	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual Rôzne_Žurnál_práce(params __Usual[] x)
	{
		// The server name is compared case-insensitively with G_DBUHRADY to pick the key passed
		// on: the id field for that table, the tmst field for any other.
		if (__StringEquals(XSharp.Core.Functions.Lower((string)IVarGet(__Usual.ToObject(Server), "name")), XSharp.Core.Functions.Lower(Global.Functions.G_DBUHRADY)))
		{
			Send(new __Usual((object)Global.Functions.oEvidOkno), "Rôzne_Žurnál_práce", IVarGet(__Usual.ToObject(Server), "id"));
		}
		else
		{
			Send(new __Usual((object)Global.Functions.oEvidOkno), "Rôzne_Žurnál_práce", IVarGet(__Usual.ToObject(Server), "tmst"));
		}
		return __Usual._NIL;
	}
}
