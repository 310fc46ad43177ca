using System;
using System.Linq;
using System.Text.RegularExpressions;
using XSharp;
using XSharp.Internal;
using VO;
using static Global.Functions;
using static XSharp.Core.Functions;
using static XSharp.RT.Functions;

/// <summary>
/// The main window: an MDI shell that runs the program's SQL on oSpojenie1 inside its open transaction,
/// writes the work journal and refreshes the open windows. The parts add their screens to it as
/// ShellOkno_external_class.
/// </summary>
public partial class ShellOkno : ShellWindow
{
	[ClipperCallingConvention(new string[] { "oParent", "uExtra" })]
	public ShellOkno(params __Usual[] x) : base(x)
	{
		Caption = "DANZNEH " + G_VERSION + " " + G_ROK;
		Menu = new ShellMenu();
	}

	/// <summary>Runs one statement in the open transaction; false (and the error shown unless lShowErr is false) when it fails.</summary>
	public virtual bool StmtExec(string cSql, bool lShowErr = true)
	{
		oSpojenie1.BeginTransaction();
		var oStmt = new SQLStatement(cSql, oSpojenie1);
		oStmt.Execute();
		bool lOk = IsNil(oStmt.Status);
		if (!lOk && lShowErr)
		{
			oStmt.ErrInfo?.ShowErrorMsg();
			UTILDZN.Functions.OZT("Chyba SQL", cSql);
		}
		oStmt.FreeStmt(1);
		return lOk;
	}

	public virtual bool Commit() => oSpojenie1.Commit();

	public virtual bool Rollback() => oSpojenie1.Rollback();

	/// <summary>Writes one row of the work journal: who changed (N/U/D/V) which row of which table, and the new value.</summary>
	[ClipperCallingConvention(new string[] { "cTmst", "cUser", "nRodcis", "cOp", "cDruh", "cTabulka", "nHodnota" })]
	public virtual __Usual P_Zurnal(params __Usual[] x)
	{
		__Usual Arg(int i) => x.Length > i ? x[i] : __Usual._NIL;
		oSpojenie1.BeginTransaction();
		var oStmt = new SQLStatement("insert into zurnal (tmst, pouzivatel, rodcis, operacia, druh, tabulka, hodnota) values (?, ?, ?, ?, ?, ?, ?)", oSpojenie1);
		oStmt.Execute(AsString(Arg(0)), IsNil(Arg(1)) ? CCODE : AsString(Arg(1)), Val(AsString(Arg(2))), AsString(Arg(3)), AsString(Arg(4)),
			AsString(Arg(5)), IsNil(Arg(6)) ? (__Usual)0 : Val(AsString(Arg(6))));
		bool lOk = IsNil(oStmt.Status);
		if (!lOk)
		{
			oStmt.ErrInfo?.ShowErrorMsg();
		}
		oStmt.FreeStmt(1);
		return lOk;
	}

	public virtual void WarningMessage(__Usual xKey, __Usual cText) => UTILDZN.Functions.OZT("Upozornenie: " + AsString(xKey), cText);

	/// <summary>Loads the rates of one kind ("PES", "AUZ", "VER" ...) of the year from KOEF into the G_A_* arrays.</summary>
	[ClipperCallingConvention(new string[] { "cSkratka", "x", "lForce" })]
	public virtual __Usual NaplnKoef(params __Usual[] x)
	{
		string cSkratka = x.Length > 0 ? AsString(x[0]) : "";
		bool lForce = x.Length > 2 && x[2].IsLogic && (bool)x[2];
		if (!lForce && __StringEquals(cNaplnenyKoef, cSkratka) && G_A_DRUH.Length > 0)
		{
			return true;
		}
		var aStlpce = new[] { "druh", "popis", "pzakl", "ppodn", "pobyv", "param1", "param2" };
		var aPolia = aStlpce.Select(c => new __Array()).ToArray();
		var oSel = new SQLSelect("select * from koef where " + G_RokPodmienka + " and skratka=? order by druh", oSpojenie1);
		oSel.Execute(cSkratka);
		if (!(bool)UTILDZN.Functions.ShowSelError_xide(false, false, oSel))
		{
			return false;
		}
		while (!oSel.EoF)
		{
			for (int i = 0; i < aStlpce.Length; i++)
			{
				__Usual u = oSel.FIELDGET(new __Symbol(aStlpce[i]));
				aPolia[i].Add(u.IsString ? AllTrim((string)u) : u);
			}
			oSel.Skip();
		}
		oSel.Close();
		G_A_DRUH = aPolia[0]; G_A_POPIS = aPolia[1]; G_A_ZAKL = aPolia[2]; G_A_PODN = aPolia[3];
		G_A_OBYV = aPolia[4]; G_A_PARAM1 = aPolia[5]; G_A_PARAM2 = aPolia[6];
		cNaplnenyKoef = cSkratka;
		return true;
	}
	private string cNaplnenyKoef = "";

	/// <summary>A fee list and a part 014 list (payments, documents, arrears, fines, interest ...) keep the fee their opener chose, an edit form
	/// opened over them (its uExtra) the list's, and get it back when in front, so their commands work on their own fee; the other windows
	/// (the register) work on the fee chosen last.</summary>
	public override __Usual ChildActivate(params __Usual[] x)
	{
		var oOkno = (Window)x[0];
		foreach (Window o in aPoplatky.Keys.Where(o => o.__Form.IsDisposed).ToList()) { aPoplatky.Remove(o); aPoplatnici.Remove(o); }
		if (aPoplatky.TryGetValue(oOkno, out Action fPoplatok)) fPoplatok();
		else if (__Usual.ToObject(oOkno.uExtra) is Window oZoznam && aPoplatky.TryGetValue(oZoznam, out fPoplatok)) aPoplatky[oOkno] = fPoplatok;
		else if (oOkno is DataWindow w && !(oOkno is EvidOkno || oOkno is EvidOknoBr) && __Usual.ToObject(w.Server) is SQLSelect s && G_FORMAT[0] != ""	// the register's select (also in a window of its own) names the fee's table under Iba daň, Iba ÚPVS
			&& Regex.IsMatch(s.SQLString ?? "", @"\bfrom\s+" + Regex.Escape(G_FORMAT[0]) + @"\b", RegexOptions.IgnoreCase))
		{
			aPoplatky[oOkno] = Poplatok();	// a list over the fee's table, just opened
			aPoplatnici[oOkno] = G_RODCIS;	// of the payer it was opened for, not given back on activation (Užívateľ 7 moves its row to the payer chosen since)
		}
		else if (Okno014(oOkno))
		{
			aPoplatky[oOkno] = Poplatok();	// a part 014 list, just opened
			aPoplatnici[oOkno] = G_RODCIS;
		}
		if ((Okno014(oOkno) || oOkno is W_Hroby || oOkno is W_JPD24 || oOkno is W_JPD27 || oOkno is JpdfDetailWindow || oOkno is W_SocialneP || oOkno is RozvojOkno
			|| oOkno is PesOkno2013 || oOkno is W_Ubyt || oOkno is FishingForms.W_Rybarsky133 || oOkno is ZmluvyBP1)
			&& __Usual.ToObject(IVarGet(oOkno, "oAktBrowser")) is DataWindow oZoznamFormy && oZoznamFormy != oOkno)
		{
			NaRiadokFormy(oOkno, oZoznamFormy, x.Length > 1 ? __Usual.ToObject(x[1]) : null);
		}
		return __Usual._NIL;
	}
	private static bool Okno014(Window oOkno) => oOkno is PaymentsWindow || oOkno is DokladOkno || oOkno is NedoplOkno || oOkno is NedoplOkno_nv || oOkno is DovPredpis
		|| oOkno is SplatkyOkno || oOkno is PokutaOkno || oOkno is PenaleOkno || oOkno is UrokOkno || oOkno is Urok1Okno;

	/// <summary>An edit form that shows its own row over the list oZoznam (a part 014 form, a grave's, JPD's, social care's, Rozvoj's, a dog's,
	/// accommodation's, fishing's, a rental contract's): with two forms open over one list (a Nová veta made in one) or another row clicked
	/// in the list, the list stands on the row of the form in front, so each command of a form (OK,
	/// Opustiť, the steps, Užívateľ ...) acts on the row it shows. A form's row is the one its list stood on when it opened and after each of its
	/// own commands (oPrikaz, the window whose command ends: a step, a copy moved it); by its key (a payment's id, another row's tmst). After the
	/// OK or Opustiť of the part 014 form opened by its Nová veta (which reopens the list through it, may recount it), a form shows its row as stored.</summary>
	private void NaRiadokFormy(Window oOkno, DataWindow oZoznam, object oPrikaz)
	{
		bool lSvojPrikaz = oPrikaz == oOkno;
		if (!(__Usual.ToObject(oZoznam.Server) is SQLSelect oSel) || oSel.RecCount == 0) return;
		__Symbol sKluc = new __Symbol(oSel.FieldPos(new __Symbol("id")) > 0 ? "id" : "tmst");
		string cKluc = AsString(oSel.FIELDGET(sKluc));
		if (lSvojPrikaz || !aRiadkyForiem.TryGetValue(oOkno, out string cRiadok))
		{
			aRiadkyForiem.Remove(oOkno);
			aRiadkyForiem.Add(oOkno, cKluc);
			return;
		}
		if (cRiadok == cKluc || cRiadok == "") return;
		int nRecNo = oSel.RecNo;
		for (int i = 1; i <= oSel.RecCount; i++)
		{
			oSel.GoTo(i);
			if (AsString(oSel.FIELDGET(sKluc)) == cRiadok)
			{
				Send(oZoznam, "GoTo", i);	// the list shows that row
				if (oPrikaz is Window w && Okno014(w) && __Usual.ToObject(IVarGet(w, "oAktBrowser")) == oOkno) Send(oOkno, "NaplnOkno");	// the form of its Nová veta reopened the list through it
				return;
			}
		}
		oSel.GoTo(nRecNo);	// the row is gone (deleted, moved to another payer): the list stays where it stood
	}
	private readonly System.Runtime.CompilerServices.ConditionalWeakTable<Window, string> aRiadkyForiem = new System.Runtime.CompilerServices.ConditionalWeakTable<Window, string>();
	private readonly System.Collections.Generic.Dictionary<Window, Action> aPoplatky = new System.Collections.Generic.Dictionary<Window, Action>();
	private readonly System.Collections.Generic.Dictionary<Window, __Usual> aPoplatnici = new System.Collections.Generic.Dictionary<Window, __Usual>();

	/// <summary>The payer a fee list was opened for (its Nová veta's new row is his), an edit form's: its list's (uExtra); the current payer for
	/// another window and for a list opened with none.</summary>
	public virtual __Usual PoplatnikOkna(Window oOkno) => oOkno != null && (aPoplatnici.TryGetValue(oOkno, out __Usual nRodcis)
		|| __Usual.ToObject(oOkno.uExtra) is Window oZoznam && aPoplatnici.TryGetValue(oZoznam, out nRodcis)) && !XSharp.RT.Functions.Empty(nRodcis) ? nRodcis : G_RODCIS;

	/// <summary>Runs f (a list's new row, its reopen) with the payer the list oZoznam was opened for as the current one (G_RODCIS), whom the register
	/// may have left since; the register's payer is the current one again after (Užívateľ 7 and the lists opened next are his).</summary>
	public virtual __Usual ZaPoplatnikaOkna(Window oZoznam, Func<__Usual> f)
	{
		__Usual nRodcisRegistra = G_RODCIS;
		G_RODCIS = PoplatnikOkna(oZoznam);
		try { return f(); }
		finally { G_RODCIS = nRodcisRegistra; }
	}

	/// <summary>The fee chosen now (its tables, fee codes, rates and the window class of its list), as the action that chooses it again.</summary>
	private Action Poplatok()
	{
		string[] aFormat = G_FORMAT, aBezRoku = G_FORMAT_BEZ_ROK, aKs = G_INDKS;
		string cNazov = FORMATNAME, cKsymbol = G_KSYMBOL, cKsPodm = G_KSPodmienka, cKsUhrady = G_KSPodmienkaUhrady, cTrieda = Lormeza.Functions.cTriedaOkna, cKoef = cNaplnenyKoef, cDbName = G_DBNAME;
		return () =>
		{
			G_FORMAT = aFormat; G_FORMAT_BEZ_ROK = aBezRoku; G_INDKS = aKs; FORMATNAME = cNazov; G_KSYMBOL = cKsymbol; G_DBNAME = cDbName;
			G_KSPodmienka = cKsPodm; G_KSPodmienkaUhrady = cKsUhrady; Lormeza.Functions.cTriedaOkna = cTrieda;
			if (cKoef != "") NaplnKoef(cKoef);
		};
	}

	/// <summary>Loads a code list (popis of cTable, or the column cColumn) into G_CISELNIK.</summary>
	public virtual __Usual NaplnCiselnik(string cTable, string cColumn = "popis")
	{
		G_CISELNIK = new __Array();
		var oSel = new SQLSelect("select * from " + cTable, oSpojenie1);
		oSel.Execute();
		if (!(bool)UTILDZN.Functions.ShowSelError_xide(false, false, oSel))
		{
			return false;
		}
		while (!oSel.EoF)
		{
			G_CISELNIK.Add(AllTrim(AsString(oSel.FIELDGET(new __Symbol(cColumn)))));
			oSel.Skip();
		}
		oSel.Close();
		return true;
	}

	/// <summary>True for the tables of the tax on real estate (flats, buildings, land), whose rows are objects of a payer.</summary>
	public virtual bool JeObjekt(string cFormat)
	{
		string c = Lower(AllTrim(cFormat ?? ""));
		return c.Length > 0 && new[] { G_DBBYT, G_DBSTAVBY, G_DBPOZEMKY }.Any(t => __StringEquals(Lower(AllTrim(t)), c));
	}

	/// <summary>Sum of a payer's payments of the current fee code (all codes when lVsetky), optionally of one kind and one row.</summary>
	[ClipperCallingConvention(new string[] { "cRodcis", "cDruh", "cRodcis1", "lVsetky" })]
	public virtual __Usual SumaUhrad(params __Usual[] x)
	{
		__Usual Arg(int i) => x.Length > i ? x[i] : __Usual._NIL;
		string cSql = "select sum(suma) as suma from " + G_DBUHRADY + " where rodcis=?";
		var aPar = new System.Collections.Generic.List<__Usual> { Val(AsString(Arg(0))) };
		if (!Empty(Arg(1))) { cSql += " and druh=?"; aPar.Add(AsString(Arg(1))); }
		if (!Empty(Arg(2))) { cSql += " and rodcis1=?"; aPar.Add(Val(AsString(Arg(2)))); }
		if (!(Arg(3).IsLogic && (bool)Arg(3))) { cSql += " and kspopl=?"; aPar.Add(G_INDKS[0]); }
		var oSel = new SQLSelect(cSql, oSpojenie1);
		oSel.Execute(aPar.ToArray());
		if (!(bool)UTILDZN.Functions.ShowSelError_xide(false, false, oSel))
		{
			return 0;
		}
		__Usual nSuma = oSel.FIELDGET(new __Symbol("suma"));
		oSel.Close();
		return IsNil(nSuma) ? (__Usual)0.0 : nSuma;
	}

	/// <summary>The condition of a SELECT (between WHERE and ORDER BY), "" when it has none.</summary>
	public virtual string ZistiWhere(string cSql) => CastSql(cSql, " where ", " order by ");

	public virtual string ZistiOrder(string cSql) => CastSql(cSql, " order by ", null);

	private static string CastSql(string cSql, string cOd, string cDo)
	{
		string c = cSql ?? "";
		int nOd = c.IndexOf(cOd, StringComparison.OrdinalIgnoreCase);
		if (nOd < 0) return "";
		c = c.Substring(nOd + cOd.Length);
		int nDo = cDo == null ? -1 : c.IndexOf(cDo, StringComparison.OrdinalIgnoreCase);
		return AllTrim(nDo < 0 ? c : c.Substring(0, nDo));
	}

	/// <summary>Sets the payer's identity (name, address, legal form) for the new rows of the fee code cKs and the mail register.</summary>
	public virtual __Usual ZistiIdentUdaje(__Usual cKs = default)
	{
		if (!IsNil(cKs)) G_KSYMBOL = AllTrim(AsString(cKs));
		else if (Empty(G_KSYMBOL)) G_KSYMBOL = G_INDKS[0];	// none chosen yet: the fee shown (the settings' KS)
		var oSel = new SQLSelect("select * from evidpopl where rodcis=?", oSpojenie1);
		oSel.Execute(G_RODCIS);
		if (!(bool)UTILDZN.Functions.ShowSelError_xide(false, false, oSel) || oSel.EoF)
		{
			return false;
		}
		string Pole(string c) { __Usual u = oSel.FIELDGET(new __Symbol(c)); return IsNil(u) ? "" : AllTrim(AsString(u)); }	// a NULL column is empty, not the text "NIL"
		G_PRIEZV = Pole("priezvisko"); G_MENO = Pole("meno"); G_TITUL = Pole("titul"); G_PRAV = Pole("prav"); G_ULICA = Pole("ulica"); G_RC = Pole("rc"); G_PSC = Pole("psc"); G_MESTO = Pole("nazov");
		oSel.Close();
		return true;
	}

	/// <summary>Runs the query of an open window again and shows it on the row it stood on (a list whose edit form reopens it on its
	/// RECNO after the refresh stays on the row edited).</summary>
	public virtual __Usual ReopenOkno(__Usual oOkno, __Usual nRodcis = default)
	{
		object o = __Usual.ToObject(oOkno);
		if (o == null || !IsAccess(oOkno, "Server")) return false;
		__Usual oServer = IVarGet(o, "Server");
		if (IsObject(oServer))
		{
			__Usual nRecno = IVarGet(__Usual.ToObject(oServer), "RECNO");
			Send(oServer, "Execute");
			Send(oServer, "GoTo", Min(nRecno, IVarGet(__Usual.ToObject(oServer), "RecCount")));
		}
		return true;
	}

	public virtual __Usual ReOpenEvidOkno() => oEvidOkno == null ? false : ReopenOkno(new __Usual(oEvidOkno));

	/// <summary>Refreshes the open windows of the given classes (all data windows of the fee when none: not the payer register, whose
	/// reopened list would stand on its first payer, not on the current one).</summary>
	private __Usual Aktualizuj(params string[] aTriedy)
	{
		foreach (object o in GetAllChildren().Select(u => __Usual.ToObject(u)).OfType<Window>())
		{
			if (aTriedy.Length == 0 ? IsAccess(new __Usual(o), "Server") && o != oEvidOkno : aTriedy.Contains(o.GetType().Name, StringComparer.OrdinalIgnoreCase))
			{
				ReopenOkno(new __Usual(o));
			}
		}
		return true;
	}

	public virtual __Usual AktualizujPoplatok(__Usual nRodcis = default) => PrepocitajPoplatok(nRodcis) ? Aktualizuj() : false;
	public virtual __Usual AktualizujDoklady(__Usual nRodcis = default) => Aktualizuj("DokladOkno");
	public virtual __Usual AktualizujPenale(__Usual nRodcis = default) => PrepocitajZvysok(GPenale1 ? "penale1" : "penale", "7", nRodcis, "sumapen") ? Aktualizuj("PenaleOkno") : false;
	public virtual __Usual AktualizujSplatky(__Usual nRodcis = default) => PrepocitajSplatky(nRodcis) ? Aktualizuj("SplatkyOkno") : false;
	public virtual __Usual AktualizujNedoplatok(__Usual nRodcis = default) => PrepocitajZvysok("nedopl", "9", nRodcis) ? Aktualizuj("NedoplOkno", "NedoplOkno_nv") : false;
	public virtual __Usual AktualizujDovpredpis(__Usual nRodcis = default) => PrepocitajZvysok("dovpredpis", "3", nRodcis) ? Aktualizuj("DovPredpis") : false;

	/// <summary>Corrects the rows of the year of cTabulka (the arrears, the extra assessments; the fines, interest and penalties with their
	/// amount's column cSuma and the prefix cPredpona of their payments' and remainder's columns) of the payer nRodcis (of all when none):
	/// their payments are the payments of kind cDruh paired with the row (its rodcis1), their remainder the amount less them and, for the
	/// arrears and extra assessments, less the overpayment paired from the row with a fee (preplatok, negative). The relief is already out
	/// of a fine's, interest's or penalty's amount (its forms keep the amount before it in povpokuta, povurok, povpenale).</summary>
	private bool PrepocitajZvysok(string cTabulka, string cDruh, __Usual nRodcis, string cSuma = null, string cPredpona = "")
	{
		string cUhrady = "coalesce((select sum(u.suma) from " + G_DBUHRADY + " u where u.rodcis=t.rodcis and u.rodcis1=t.rodcis1 and u.kspopl=t.ks and u.druh=?), 0)";
		bool lVsetci = IsNil(nRodcis) || Val(AsString(nRodcis)) == 0;
		oSpojenie1.BeginTransaction();
		var oStmt = new SQLStatement("update " + cTabulka + " t set " + cPredpona + "uhrady=" + cUhrady + ", " + cPredpona + "zvysok=t." + (cSuma ?? cTabulka) + "-" + cUhrady
			+ (cSuma == null ? "-coalesce(t.preplatok, 0)" : "") + " where " + G_RokPodmienkaNedopl
			+ (lVsetci ? "" : " and t.rodcis=?"), oSpojenie1);
		oStmt.Execute(lVsetci ? new __Usual[] { cDruh, cDruh } : new __Usual[] { cDruh, cDruh, Val(AsString(nRodcis)) });
		bool lOk = IsNil(oStmt.Status);
		if (!lOk) oStmt.ErrInfo?.ShowErrorMsg();
		oStmt.FreeStmt(1);
		return lOk && Commit();
	}

	/// <summary>Corrects the rows of the fee (G_FORMAT[0]) of the payer nRodcis (of all when none), as the fee windows' openers and the
	/// pairings expect of it: a row's payments are the payments of kind 6 paired with it (its rodcis1) and the overpayments paired with it
	/// from the arrears and extra assessments of the year (preplatok, negative); its remainder is the fee less them, and its total (spolu), which
	/// each fee's form reckons from what is paid (the remainder, with the remaining penalty in some), changes as the payments do.
	/// The real estate's objects (flats, buildings, land) have no payments of their own: their rows stay.</summary>
	private bool PrepocitajPoplatok(__Usual nRodcis)
	{
		if (JeObjekt(G_FORMAT[0])) return true;
		string cUhrady = "(coalesce((select sum(u.suma) from " + G_DBUHRADY + " u where u.rodcis=t.rodcis and u.rodcis1=t.rodcis1 and u.kspopl=t.ks and u.druh='6'), 0)"
			+ string.Concat(new[] { "nedopl", "dovpredpis" }.Select(c => "-coalesce((select sum(n.preplatok) from " + c + " n where n.rodcis=t.rodcis and n.rodcis2=t.rodcis1 and n.ks=t.ks and n.a_rok=?), 0)")) + ")";
		bool lVsetci = IsNil(nRodcis) || Val(AsString(nRodcis)) == 0;
		oSpojenie1.BeginTransaction();
		var oStmt = new SQLStatement("update " + G_FORMAT[0] + " t set uhrp_dan=" + cUhrady + ", zvysp_dan=coalesce(t.p_dan, 0)-" + cUhrady
			+ ", spolu=t.spolu-(" + cUhrady + "-coalesce(t.uhrp_dan, 0))" + (lVsetci ? "" : " where t.rodcis=?"), oSpojenie1);
		var aParametre = new __Usual[] { G_ROK, G_ROK, G_ROK, G_ROK, G_ROK, G_ROK };
		oStmt.Execute(lVsetci ? aParametre : aParametre.Append(Val(AsString(nRodcis))).ToArray());
		bool lOk = IsNil(oStmt.Status);
		if (!lOk) oStmt.ErrInfo?.ShowErrorMsg();
		oStmt.FreeStmt(1);
		return lOk && Commit();
	}

	/// <summary>Corrects the instalment plans of the year of the payer nRodcis (of all when none), except those kept without recalculation
	/// (SplatkaBezPrepoctu): their payments are the payments of kind 6 paired with the plan (its number pov_rodcis), which with the plan's
	/// overpayment pay its instalments from the first on; each instalment's remainder is what they leave of it, the plan's its amount less them.</summary>
	private bool PrepocitajSplatky(__Usual nRodcis)
	{
		bool lVsetci = IsNil(nRodcis) || Val(AsString(nRodcis)) == 0;
		string cSpl = string.Concat(Enumerable.Range(1, 13).Select(i => ", s.spl" + i));
		var oSel = new SQLSelect("select s.tmst, s.suma, coalesce(s.preplatok, 0) as preplatok" + cSpl + ", coalesce((select sum(u.suma) from " + G_DBUHRADY
			+ " u where u.rodcis=s.rodcis and u.rodcis1=s.pov_rodcis and u.kspopl=s.ks and u.druh='6'), 0) as uhr from splatky s where s.rok=?"
			+ " and coalesce(s.splatkabezprepoctu, '')<>'.T.'" + (lVsetci ? "" : " and s.rodcis=?"), oSpojenie1);
		oSel.Execute(lVsetci ? new __Usual[] { G_ROK } : new __Usual[] { G_ROK, Val(AsString(nRodcis)) });
		if (!(bool)UTILDZN.Functions.ShowSelError_xide(false, false, oSel)) return false;
		double Cislo(string c) => IsNil(oSel.FIELDGET(new __Symbol(c))) ? 0 : (double)oSel.FIELDGET(new __Symbol(c));
		var aZmeny = new System.Collections.Generic.List<__Usual[]>();
		while (!oSel.EoF)
		{
			double nUhrady = Cislo("uhr"), nPreplatok = Cislo("preplatok");
			double[] aZvysky = ZvyskySplatok(Enumerable.Range(1, 13).Select(i => Cislo("spl" + i)).ToArray(), nUhrady + nPreplatok);
			aZmeny.Add(new __Usual[] { nUhrady, Math.Round(Cislo("suma") - nUhrady - nPreplatok, 2) }.Concat(aZvysky.Select(n => (__Usual)n)).Append(oSel.FIELDGET(new __Symbol("tmst"))).ToArray());
			oSel.Skip();
		}
		oSel.Close();
		oSpojenie1.BeginTransaction();
		var oStmt = new SQLStatement("update splatky set uhrady=?, splzvysok=?" + string.Concat(Enumerable.Range(1, 13).Select(i => ", splzvys" + i + "=?")) + " where tmst=?", oSpojenie1);
		bool lOk = true;
		foreach (__Usual[] a in aZmeny)
		{
			oStmt.Execute(a);
			if (!(lOk = IsNil(oStmt.Status))) { oStmt.ErrInfo?.ShowErrorMsg(); break; }
		}
		oStmt.FreeStmt(1);
		if (!lOk) Rollback();
		return lOk && Commit();
	}

	/// <summary>The remainders of the instalments aSplatky after nUhradene is paid on them: it pays each in turn, from the first on, as far as it goes.</summary>
	public static double[] ZvyskySplatok(double[] aSplatky, double nUhradene)
	{
		var aZvysky = new double[aSplatky.Length];
		for (int i = 0; i < aSplatky.Length; i++)
		{
			double nNaSplatku = Math.Max(0, Math.Min(aSplatky[i], nUhradene));
			aZvysky[i] = Math.Round(aSplatky[i] - nNaSplatku, 2);
			nUhradene -= nNaSplatku;
		}
		return aZvysky;
	}

	public virtual __Usual AktualizujPokutu(__Usual nRodcis = default) => PrepocitajZvysok("pokuty", "8", nRodcis, "pokuta") ? Aktualizuj("PokutaOkno") : false;
	public virtual __Usual AktualizujUrok(__Usual nRodcis = default) => PrepocitajZvysok("urok", "4", nRodcis, "urokcelkom", "urok") ? Aktualizuj("UrokOkno") : false;
	public virtual __Usual AktualizujUrok1(__Usual nRodcis = default) => PrepocitajZvysok("urok1", "7", nRodcis, "sumapen") ? Aktualizuj("Urok1Okno") : false;
	/// <summary>A menu item without a method of its own opens the window class of its name, or runs the part function of its name.</summary>
	public virtual __Usual NoMethod(params __Usual[] x)
	{
		string cName = x.Length > 0 ? AsString(x[0]) : "";
		var aArgs = x.Skip(1).ToArray();
		var aTypy = typeof(ShellOkno).Assembly.GetTypes();
		Type oTrieda = aTypy.FirstOrDefault(t => string.Equals(t.Name, cName, StringComparison.OrdinalIgnoreCase) && typeof(Window).IsAssignableFrom(t));
		if (oTrieda != null)
		{
			object oOkno = Activator.CreateInstance(oTrieda, new object[] { new __Usual[] { new __Usual(this) } });
			Send(oOkno, "Show");
			return new __Usual(oOkno);
		}
		var oFunkcia = aTypy.Where(t => t.Name == "Functions").Select(t => t.GetMethod(cName, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.IgnoreCase)).FirstOrDefault(m => m != null);
		if (oFunkcia == null)
		{
			throw new MissingMethodException(nameof(ShellOkno), cName);
		}
		return new __Usual(oFunkcia.Invoke(null, oFunkcia.GetParameters().Length == 1 && oFunkcia.GetParameters()[0].ParameterType == typeof(__Usual[]) ? new object[] { aArgs } : new object[oFunkcia.GetParameters().Length]));
	}

	/// <summary>Whether the shell can run cName: its own method, a window class or a part's function of that name.</summary>
	public static bool VieSpustit(string cName)
	{
		var aTypy = typeof(ShellOkno).Assembly.GetTypes();
		return typeof(ShellOkno_external_class).GetMethods(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance).Any(m => string.Equals(m.Name, cName, StringComparison.OrdinalIgnoreCase))
			|| aTypy.Any(t => string.Equals(t.Name, cName, StringComparison.OrdinalIgnoreCase) && typeof(Window).IsAssignableFrom(t) && t.GetConstructor(new[] { typeof(__Usual[]) }) != null)
			|| aTypy.Any(t => t.Name == "Functions" && t.GetMethod(cName, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.IgnoreCase) != null);
	}

	/// <summary>A menu item of the shell runs the method of its name, else NoMethod opens what it names.</summary>
	public override __Usual MenuCommand(params __Usual[] x) => NoMethod(new __Symbol(AsString(IVarGet(x[0], "Name"))));

	/// <summary>The panel of the ECB rates (UrokOkno's button), kept in oMainWindow as the other windows keep it (its edit dialog refreshes it there).</summary>
	public virtual __Usual btnSadzbaECB()
	{
		__Usual oPanel = NoMethod(new __Symbol("PnlSadzbaECB"));
		oMainWindow = __Usual.ToObject(oPanel);
		return oPanel;
	}

	public virtual __Usual Koniec() => EndWindow();
}

/// <summary>The main window with the screens that the parts add to it (their ShellOkno_external_class pieces).</summary>
public partial class ShellOkno_external_class : ShellOkno
{
	[ClipperCallingConvention(new string[] { "oParent", "uExtra" })]
	public ShellOkno_external_class(params __Usual[] args) : base(args)
	{
	}
}
