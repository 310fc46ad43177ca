/*
 * Menu handlers of the RozvojOkno window that act on the row under its Server cursor.
 * PoplZmenaVlastnika moves that row to another payer. It asks for the payer's number in a dialog,
 * checks with a select that the payer exists, rewrites the row with one update, and in the
 * waste-container variant also re-points and closes the linked container and property records,
 * then journals and commits. The navigation handlers move the cursor, refresh the row state with
 * StavRiadok and, when oAktBrowser is set, refill the form. The other handlers switch between form
 * and list views, or pass the current key or field name to other windows.
 */
using XSharp;
using XSharp.Internal;
using VO;
using static Global.Functions;
using static UTILDZN.Functions;
using static XSharp.Core.Functions;
using static XSharp.RT.Functions;

public partial class RozvojOkno : DataWindow
{
	/// <summary>
	/// Returns NIL when the dialog is left empty, the payer is not found or the container transfer
	/// is declined, false when the update fails, and true after commit. RecCount is read before
	/// anything changes so that the end can tell whether the moved row was the only one.
	/// </summary>
	[ClipperCallingConvention(new string[] { "pov_rodcis" })]
	public virtual __Usual PoplZmenaVlastnika(params __Usual[] e)
	{
		int nidnad = 0, noneriadok = 0;
		SQLSelect omload;
		Dialog odlgpovzmenit;
		string cpriezvisko = "", cprav = "", cstatement = "", cmst = "", cmstnovy = "";
		int nreccount, nrodcis;
		bool lok;
		nreccount = (int)IVarGet(__Usual.ToObject(Server), "RecCount");
		odlgpovzmenit = new Dialog(new __Usual(this));
		odlgpovzmenit.Origin = new __Usual(new Point(70, 65));
		odlgpovzmenit.Show();
		if (Empty(odlgpovzmenit.P_RODCIS))
		{
			return __Usual._NIL;
		}
		nrodcis = odlgpovzmenit.P_RODCIS;
		// The payer must be in evidpopl and also have a row in the G_DBESKRATKA table with the
		// current ks; if either is missing, the select returns no row.
		cstatement = "select priezvisko,prav from evidpopl where rodcis=" + Str(nrodcis);
		cstatement += " and rodcis in (select rodcis from " + G_DBESKRATKA + " where ks='" + AsString(G_INDKS[0]) + "')";
		omload = new SQLSelect(cstatement, new __Usual(oSpojenie1));
		omload.Execute();
		ShowSelError_xide(false, false, new __Usual(omload));
		// BoF and EoF both true means the result set is empty.
		if ((bool)omload.BoF && (bool)omload.EoF)
		{
			Send(this.Owner, "WarningMessage", Str(nrodcis, 5), "Var.symbol neexistuje v poplatku" + AsString(G_FORMAT[0]));
			omload.Close();
			return __Usual._NIL;
		}
		cpriezvisko = (string)omload.FIELDGET(ColumnSymbols._priezvisko);
		cprav = (string)omload.FIELDGET(ColumnSymbols._prav);
		omload.Close();
		cmst = (string)IVarGet(__Usual.ToObject(Server), "tmst");
		// The new stamp for the linked records keeps the first 21 characters of the old stamp and
		// replaces the rest; an old stamp whose tail is already "111" would equal the new one, so
		// "222" is used to keep the two distinct.
		cmstnovy = Left(cmst, 21) + "111";
		if (cmstnovy == cmst)
		{
			cmstnovy = Left(cmst, 21) + "222";
		}
		if (G_VERSION == "Velrifen" && __Usual.__InexactEquals(G_FORMAT_BEZ_ROK[0], "ODPADY"))
		{
			nidnad = (int)IVarGet(__Usual.ToObject(Server), "id_ulica");
			// The container number is read here, before the update, by the row's old stamp.
			noneriadok = (int)SelectValueNumeric("ODPADY" + G_ROK, "lozkokap", "tmst='" + cmst + "'");
			if (!(bool)OznamOtazka("Prevod nádoby", "Chceš naozaj preniesť nádobu " + AllTrim(Str(noneriadok)) + " na poplatníka " + AllTrim(Str(nrodcis)) + "/" + AllTrim(cpriezvisko) + " ? "))
			{
				return __Usual._NIL;
			}
		}
		cstatement = "update " + AsString(G_FORMAT[0]) + " set rodcis=" + AllTrim(Str(nrodcis));
		// Quotes in the name and rights are doubled so the SQL literal stays intact. rodcis1
		// becomes the next free index for the new payer: with existing values 0 and 1 it is 2, and
		// with no rows it is 0.
		cstatement += ",priezvisko='" + (cpriezvisko ?? "").Replace("'", "''") + "'" + ",prav='" + (cprav ?? "").Replace("'", "''") + "'" + ",rodcis1=(select case when max(rodcis1) is null then 0 else max(rodcis1)+1 end from " + AsString(G_FORMAT[0]) + " where rodcis=" + AllTrim(Str(nrodcis)) + ")";
		// The row is found by its tmst stamp, which this update does not change.
		cstatement += " where tmst='" + AsString(IVarGet(__Usual.ToObject(Server), "tmst")) + "'";
		// On failure everything is rolled back and false is returned; a move done returns true, the other exits NIL.
		lok = (bool)Send(this.Owner, "StmtExec", cstatement);
		if (!lok)
		{
			Send(this.Owner, "Rollback");
			return false;
		}
		if (G_VERSION == "Velrifen" && __Usual.__InexactEquals(G_FORMAT_BEZ_ROK[0], "ODPADY"))
		{
			// Links that pointed at the old stamp are moved to the derived one, and the container
			// and the property are set to state 'Z' by their ids.
			UpdateTable("TELVEREL_NADOBY1",
					    "tmstOdpady='" + cmstnovy + "'",
						"tmstOdpady='" + cmst + "'",
						true);
			UpdateTable("TELVEREL_NADOBY",
					    "stav='Z'",
						"IdOdpadovaNadoba=" + AllTrim(Str(noneriadok)),
						true);

			UpdateTable("TELVEREL_NEHNUTELNOSTI1",
					    "tmstOdpady='" + cmstnovy + "'",
						"tmstOdpady='" + cmst + "'",
						true);
			UpdateTable("TELVEREL_NEHNUTELNOSTI",
					    "stav='Z'",
						"IdNehnutelnost=" + AllTrim(Str(nidnad)),
						true);
		}

		// The journal entry records the row stamp, the rodcis read from Server and the new payer
		// number.
		Send(this.Owner, "P_Zurnal",
			IVarGet(__Usual.ToObject(Server), "tmst"),
			CCODE,
			IVarGet(__Usual.ToObject(Server), "rodcis"),
			"U",
			"Z",
			G_FORMAT[0],
			nrodcis);

		Send(this.Owner, "Commit");

		// With one row the window returns via _Návrat; otherwise the payer window is reopened so
		// the list reflects the move.
		if (nreccount == 1)
		{
			_Návrat();
		}
		else
		{
			SP4_ReOpenPoplatokOkno(__Usual._NIL, __Usual._NIL, __Usual._NIL, __Usual._NIL, __Usual._NIL, new __Usual(this));
		}

		return true;
	}

	/// <summary>
	/// Opens the payments dialog filled for the current row's rodcis and rodcis1.
	/// </summary>
	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual Užívateľ__6(params __Usual[] e)
	{
		__Usual odlguhrady = new __Usual(new DlgUhrady(new __Usual(this)));
		Send(odlguhrady, "NaplnView",
			IVarGet(__Usual.ToObject(Server), "rodcis"),
			IVarGet(__Usual.ToObject(Server), "rodcis1"));
		Send(odlguhrady, "show");

		return __Usual._NIL;
	}

	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual Užívateľ__7(params __Usual[] e)
	{
		// the form (no server of its own) moves its list's row; moved, it closes without writing, as Opustiť, and the list shows the payer's remaining rows
		if ((bool)((RozvojOkno)oAktBrowser ?? this).PoplZmenaVlastnika(oDCRodCis.Value) && oAktBrowser != null)
		{
			BolaZmena = false;
			EndWindow(true);
		}
		return __Usual._NIL;
	}

	// nastavenie toho, co sa bude diat po stlaceni double click ( Zmena/Browse )
	[ClipperCallingConvention(new string[] { "oMouseEvent" })]
	public override __Usual MouseButtonDoubleClick(params __Usual[] e)
	{
		bool lisbrowse;
		lisbrowse = ((__Symbol)CurrentView == ColumnSymbols._browseview);
		// At returning less than 1 means "oprava" is not in the caption; correction windows ignore
		// a double-click, and others switch to the other view.
		if (At("oprava", (string)this.Caption) < 1)
		{
			if (!lisbrowse)
			{
				Rôzne_Riadok();
			}
			else
			{
				Rôzne_Obraz();
			}
		}
		return new __Usual(this);
	}

	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual Rôzne_Obraz(params __Usual[] e)
	{
		this.ViewAs(ColumnSymbols._formview);
		return new __Usual(this);
	}

	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual Rôzne_Riadok(params __Usual[] e)
	{
		// In DANZNEHN mode the cadastre info panel is hidden before the list is shown.
		if (G_DANZNEHN)
		{
			Send(new __Usual(oInfoKataster), "hide");
		}
		this.ViewAs(ColumnSymbols._browseview);
		return new __Usual(this);
	}

	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual Rôzne_Späť(params __Usual[] e)
	{
		// At record 1 the cursor stays put, but the row state and focus are still refreshed.
		if (!__Usual.__InexactEquals(IVarGet(__Usual.ToObject(Server), "RECNO"), 1))
		{
			Send(Server, "Skip", -1);
		}
		StavRiadok();
		if (oAktBrowser != null) NaplnRozvojOkno();	// the correction form shows the row moved to (its OK writes what it shows there)
		if ((__Symbol)CurrentView == ColumnSymbols._browseview)
		{
			Send(Browser, "SetFocus");
		}
		return new __Usual(this);
	}

	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual Rôzne_Začiatok_súboru(params __Usual[] e)
	{
		Send(Server, "GoTop");
		StavRiadok();
		if (oAktBrowser != null) NaplnRozvojOkno();
		return new __Usual(this);
	}

	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual Rôzne_Koniec_súboru(params __Usual[] e)
	{
		Send(Server, "GoBottom");
		StavRiadok();
		if (oAktBrowser != null) NaplnRozvojOkno();
		return new __Usual(this);
	}

	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual Rôzne_Dopredu(params __Usual[] e)
	{
		// On the last record nothing happens at all, not even StavRiadok.
		if (!__Usual.__InexactEquals(IVarGet(__Usual.ToObject(Server), "recno"), IVarGet(__Usual.ToObject(Server), "RECCOUNT")))
		{
			Send(Server, "Skip");
			StavRiadok();
			if (oAktBrowser != null) NaplnRozvojOkno();
			if ((__Symbol)CurrentView == ColumnSymbols._browseview)
			{
				Send(Browser, "SetFocus");
			}
		}
		return new __Usual(this);
	}

	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual Rôzne_Info(params __Usual[] e)
	{
		// In form view the focused field's name is passed, and in list view the current column's
		// name.
		InfoSQL(new __Usual(this), new __Usual(oShellOkno), __Usual._NIL, (__Symbol)CurrentView != ColumnSymbols._browseview ? (__Usual)pFokusMenoDBFPrem : IVarGet(__Usual.ToObject(IVarGet(__Usual.ToObject(Browser), "CurrentColumn")), "Name"));
		return new __Usual(this);
	}

	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual Rôzne_Žurnál_práce(params __Usual[] e)
	{
		// Rows of the payments table are journalled by id and all others by tmst; the table name
		// comparison ignores case.
		if (Lower(AsString(IVarGet(__Usual.ToObject(Server), "name"))) == Lower(G_DBUHRADY))
		{
			Send(new __Usual(oEvidOkno), "Rôzne_Žurnál_práce", IVarGet(__Usual.ToObject(Server), "id"));
		}
		else
		{
			Send(new __Usual(oEvidOkno), "Rôzne_Žurnál_práce", IVarGet(__Usual.ToObject(Server), "tmst"));
		}
		return __Usual._NIL;
	}
}
