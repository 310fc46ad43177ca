using System;
using System.Linq;
using XSharp;
using XSharp.Internal;
using VO;
using RT = XSharp.RT.Functions;
using Core = XSharp.Core.Functions;
using Util = UTILDZN.Functions;
using Glob = Global.Functions;

/// <summary>
/// The register of payers (evidpopl): the filter switches and search fields on the left, the register itself
/// (oSFEvidOknoBr, browse or form) beside them, on the rows of EvidStmt.
/// </summary>
public partial class EvidOkno
{
	protected EvidOknoBr oSFEvidOknoBr;
	protected SQLSelect oEvidServer;
	protected string buf = "";
	protected bool Ind;
	protected FixedText oDCtxtPriezvHladaj;
	protected SingleLineEdit oDCPriezvHladaj;
	protected FixedText oDCtxtRcHladaj;
	protected SingleLineEdit oDCRcHladaj;
	protected CheckBox oDCIbaJeden;
	protected CheckBox oDCCheckBoxFyz;
	protected CheckBox oDCCheckBoxPrav;
	protected CheckBox oDCCheckBoxDP;
	protected CheckBox oDCCheckBoxBezDP;
	protected CheckBox oDCCheckBoxFA;
	protected CheckBox oDCCheckBoxBezFA;
	protected CheckBox oDCCheckBoxVymer;
	protected CheckBox oDCCheckBoxBezVymeru;
	protected CheckBox oDCchk_Iba_Dan;
	protected CheckBox oDCchk_eDesk_Ano;
	protected CheckBox oDCchk_eDesk_Nie;
	protected CheckBox oDCchkIbaUpvs;
	protected CheckBox oDCCheckBox2;
	protected FixedText oDCtxtRok;
	protected ComboBox oDCcmbRok;
	protected FixedText oDCtxtZmena;
	protected ComboBox oDCcmbZmena;

	[ClipperCallingConvention(new string[] { "oOwner", "iCtlID", "oServer", "uExtra" })]
	public EvidOkno(params __Usual[] x) : base(x)
	{
		Caption = "Evidencia poplatníkov";
		oDCtxtPriezvHladaj = new FixedText(this, __Usual._NIL, __Usual._NIL, __Usual._NIL, "Hľadaj priezvisko");
		oDCPriezvHladaj = new SingleLineEdit(this);
		oDCtxtRcHladaj = new FixedText(this, __Usual._NIL, __Usual._NIL, __Usual._NIL, "Hľadaj rodné číslo");
		oDCRcHladaj = new SingleLineEdit(this);
		oDCIbaJeden = new CheckBox(this, __Usual._NIL, __Usual._NIL, __Usual._NIL, "Iba jeden");
		oDCCheckBoxFyz = new CheckBox(this, __Usual._NIL, __Usual._NIL, __Usual._NIL, "Fyzické osoby");
		oDCCheckBoxPrav = new CheckBox(this, __Usual._NIL, __Usual._NIL, __Usual._NIL, "Právnické osoby");
		oDCCheckBoxDP = new CheckBox(this, __Usual._NIL, __Usual._NIL, __Usual._NIL, "S daňovým priznaním");
		oDCCheckBoxBezDP = new CheckBox(this, __Usual._NIL, __Usual._NIL, __Usual._NIL, "Bez daňového priznania");
		oDCCheckBoxFA = new CheckBox(this, __Usual._NIL, __Usual._NIL, __Usual._NIL, "S fakturačnou adresou");
		oDCCheckBoxBezFA = new CheckBox(this, __Usual._NIL, __Usual._NIL, __Usual._NIL, "Bez fakturačnej adresy");
		oDCCheckBoxVymer = new CheckBox(this, __Usual._NIL, __Usual._NIL, __Usual._NIL, "S výmerom");
		oDCCheckBoxBezVymeru = new CheckBox(this, __Usual._NIL, __Usual._NIL, __Usual._NIL, "Bez výmeru");
		oDCchk_Iba_Dan = new CheckBox(this, __Usual._NIL, __Usual._NIL, __Usual._NIL, "Iba daň");
		oDCchk_eDesk_Ano = new CheckBox(this, __Usual._NIL, __Usual._NIL, __Usual._NIL, "eDesk áno");
		oDCchk_eDesk_Nie = new CheckBox(this, __Usual._NIL, __Usual._NIL, __Usual._NIL, "eDesk nie");
		oDCchkIbaUpvs = new CheckBox(this, __Usual._NIL, __Usual._NIL, __Usual._NIL, "Iba ÚPVS");
		// the overall view: the fee windows opened from the register show all payers (read by the parts as CheckBox2)
		oDCCheckBox2 = new CheckBox(this, __Usual._NIL, __Usual._NIL, __Usual._NIL, "Celkový pohľad");
		oDCtxtRok = new FixedText(this, __Usual._NIL, __Usual._NIL, __Usual._NIL, "Rok");
		oDCcmbRok = new ComboBox(this);
		oDCtxtZmena = new FixedText(this, __Usual._NIL, __Usual._NIL, __Usual._NIL, "Zmena");
		oDCcmbZmena = new ComboBox(this);
		oDCcmbRok.AddItem(Glob.G_ROK);
		foreach (__Usual cRok in (__Array)Util.SelectPole("doklady", "distinct rok", "rok<>'" + Glob.G_ROK + "' order by rok desc"))
		{
			oDCcmbRok.AddItem(Core.AllTrim(RT.AsString(cRok)));
		}
		oDCcmbRok.CurrentText = Glob.G_ROK;
		// the kinds of the population register's changes not yet dealt with
		oDCcmbZmena.AddItem("");
		foreach (__Usual cTyp in RT.Empty(Glob.G_EVIDOBYV) ? new __Array() : (__Array)Util.SelectPole(Glob.G_EVIDOBYV + ".dbo.evobyvzmeny", "distinct typzmeny", "stav='N' order by typzmeny"))
		{
			oDCcmbZmena.AddItem(Core.AllTrim(RT.AsString(cTyp)));
		}

		Menu = new EVIDMENU();
		Size = new Dimension(990, 640);
		if (Glob.GOLEAutoObjectFenrevia == null)
		{
			Glob.GOLEAutoObjectFenrevia = new OleAutoObject(new FenreviaProgress());
		}
		oEvidServer = new EvidpoplServer(SqlEvid(nNovy), Glob.oSpojenie1);
		Glob.dbevidpopl = oEvidServer;
		NastavFilter();
		Use(oEvidServer);

		// The register sits in the window as VO's sub data window does.
		oSFEvidOknoBr = new EvidOknoBr(__Usual._NIL, 0, oEvidServer);
		oSFEvidOknoBr.__Form.TopLevel = false;
		oSFEvidOknoBr.__Form.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
		oSFEvidOknoBr.__Form.Location = new System.Drawing.Point(380, 4);
		oSFEvidOknoBr.__Form.Size = new System.Drawing.Size(585, 540);
		oSFEvidOknoBr.__Form.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
		__Canvas.Controls.Add(oSFEvidOknoBr.__Form);
		oSFEvidOknoBr.Show();
		oSFEvidOknoBr.Owner = this;
		Glob.oEvidOkno = this;
		Glob.oEvidOknoBr = oSFEvidOknoBr;
	}

	/// <summary>The payers the switches let through, and the new payer nNovy (Nová veta) though he does not meet them, until the switches change
	/// (in parentheses: a condition added after them, as the penalty recount's Iba uhradené, holds for both).</summary>
	private static string SqlEvid(int nNovy) => "select * from evidpopl where (rodcis in (" + Glob.EvidStmt + ")" + (nNovy == 0 ? "" : " or rodcis=?") + ") order by priezvisko,meno,rodcis";
	private int nNovy;

	/// <summary>The select of the payers the register lists (aParam: the new payer nNovy, its parameter), or, with the register closed, of
	/// those of EvidStmt as it would list them; for the bulk recounts over the register's payers.</summary>
	public static string SqlPoplatnikov(out __Usual[] aParam)
	{
		int nNovy = (Glob.oEvidOkno as EvidOkno)?.nNovy ?? 0;
		aParam = nNovy == 0 ? new __Usual[0] : new __Usual[] { nNovy };
		return SqlEvid(nNovy);
	}

	/// <summary>The switches make EvidFilter; EvidStmt (and FEvidPodm) select the payers it lets through.</summary>
	public virtual __Usual NastavFilter(params __Usual[] x)
	{
		var aPodm = new System.Collections.Generic.List<string>();
		void Ak(CheckBox o, string c) { if (o.Checked) aPodm.Add(c); }
		string cVymer = "select rodcis from doklady where rok='" + Core.AllTrim(oDCcmbRok.CurrentText) + "' and ks='" + Glob.G_INDKS[0] + "'";
		Ak(oDCCheckBoxFyz, "prav='.F.'");
		Ak(oDCCheckBoxPrav, "prav='.T.'");
		Ak(oDCCheckBoxDP, "chkdp='.T.'");
		Ak(oDCCheckBoxBezDP, "coalesce(chkdp,'')<>'.T.'");
		Ak(oDCCheckBoxFA, "rodcis in (select rodcis from fakt_adresa)");
		Ak(oDCCheckBoxBezFA, "rodcis not in (select rodcis from fakt_adresa)");
		Ak(oDCCheckBoxVymer, "rodcis in (" + cVymer + ")");
		Ak(oDCCheckBoxBezVymeru, "rodcis not in (" + cVymer + ")");
		Ak(oDCchk_Iba_Dan, "rodcis in (select rodcis from " + Glob.G_FORMAT[0] + ")");
		Ak(oDCchk_eDesk_Ano, "coalesce(idgovis,'') like '%://%'");
		Ak(oDCchk_eDesk_Nie, "coalesce(idgovis,'') not like '%://%'");
		Ak(oDCchkIbaUpvs, "rodcis in (select rodcis from " + Glob.G_FORMAT[0] + " where coalesce(id_upvs,'')<>'')");
		if (oDCIbaJeden.Checked)
		{
			aPodm.Add("rodcis=" + Core.AllTrim(RT.Str(RT.Val(RT.AsString(Aktualny())))));
		}
		if (Core.AllTrim(oDCcmbZmena.CurrentText).Length > 0)
		{
			aPodm.Add("rc in (select rc from " + Glob.G_EVIDOBYV + ".dbo.evobyvzmeny where stav='N' and typzmeny='" + Core.AllTrim(oDCcmbZmena.CurrentText).Replace("'", "''") + "')");
		}
		Glob.EvidFilter = string.Join(" and ", aPodm);
		Glob.EvidStmt = "select rodcis from evidpopl" + (aPodm.Count == 0 ? "" : " where " + Glob.EvidFilter);
		Glob.FEvidPodm = "rodcis in (" + Glob.EvidStmt + ")";
		if (oEvidServer != null)
		{
			nNovy = 0;
			oEvidServer.SQLString = SqlEvid(nNovy);
			oEvidServer.Execute();
			oSFEvidOknoBr?.GoTop();
			Aktualny();
		}
		return true;
	}

	public override __Usual ButtonClick(params __Usual[] x)
	{
		object o = (__Usual.ToObject(x[0]) as ControlEvent)?.Control;
		if (new Control[] { oDCCheckBoxFyz, oDCCheckBoxPrav, oDCCheckBoxDP, oDCCheckBoxBezDP, oDCCheckBoxFA, oDCCheckBoxBezFA, oDCCheckBoxVymer, oDCCheckBoxBezVymeru, oDCchk_Iba_Dan,
			oDCchk_eDesk_Ano, oDCchk_eDesk_Nie, oDCchkIbaUpvs, oDCIbaJeden }.Contains(o))
		{
			NastavFilter();
		}
		return __Usual._NIL;
	}

	/// <summary>Choosing a year (of the assessments) or a kind of change filters the register again.</summary>
	public override __Usual ListBoxSelect(params __Usual[] x) => NastavFilter();

	/// <summary>Typing in a search field puts the register on the first payer whose surname (birth number) starts so.</summary>
	public override __Usual EditChange(params __Usual[] x)
	{
		object o = (__Usual.ToObject(x[0]) as ControlEvent)?.Control;
		if (o == oDCPriezvHladaj || o == oDCRcHladaj)
		{
			Hladaj(o == oDCPriezvHladaj ? "priezvisko" : "rc", ((Control)o).TextValue);
		}
		return __Usual._NIL;
	}

	public virtual bool Hladaj(string cPole, string cText)
	{
		string c = Core.Upper(Core.AllTrim(cText ?? ""));
		if (c.Length == 0)
		{
			return false;
		}
		int nRec = (int)oEvidServer.RecNo;
		for (int i = 1; i <= oEvidServer.RecCount; i++)
		{
			oEvidServer.GoTo(i);
			if (Core.Upper(Core.AllTrim(RT.AsString(oEvidServer.FieldGet(cPole)))).StartsWith(c, StringComparison.Ordinal))
			{
				oSFEvidOknoBr.GoTo(i);
				Glob.G_RODCIS = oEvidServer.FieldGet("rodcis");
				return true;
			}
		}
		oEvidServer.GoTo(nRec);
		return false;
	}

	/// <summary>The current payer's number (also made G_RODCIS, the payer the other screens open for).</summary>
	public virtual __Usual Aktualny()
	{
		Glob.G_RODCIS = oEvidServer.EoF ? __Usual._NIL : oEvidServer.FieldGet("rodcis");
		return Glob.G_RODCIS;
	}

	public virtual __Usual Rôzne_Obraz(params __Usual[] x) => oSFEvidOknoBr.Rôzne_Obraz();

	[ClipperCallingConvention(new string[] { "cPole" })]
	public virtual __Usual NastavFocus(params __Usual[] x)
	{
		ToTop();
		Control o = x.Length > 0 && !x[0].IsNil ? oSFEvidOknoBr.GetControl(x[0]) : null;
		o?.SetFocus();
		return __Usual._NIL;
	}

	/// <summary>A new payer: the next free number, written and journalled, then shown in the form for filling in. His text
	/// columns start empty, not NULL: the register sync compares them (idgovis with 'Úmrtie', 'Trvalý'), and NULL never differs.</summary>
	public virtual __Usual Rôzne_Nová_veta(params __Usual[] x)
	{
		int nRodcis = (int)Util.SelectValueNumeric("evidpopl", "max(rodcis)") + 1;
		string cTmst = (string)Util.ZistiTimeStamp();
		if (!Vykonaj("insert into evidpopl (tmst, rodcis, rc, priezvisko, meno, titul, prav, ulica, psc, obec, telefon, fax, varsym, idgovis, chkdp, e_rc, nazov, ico, pozn, statt, rcmanzel, datum_podania)"
			+ " values (?, ?, '', '', '', '', '.F.', '', '', '', '', '', '', '', '.F.', '', '', '', '', '', '', '')", cTmst, nRodcis))
		{
			return __Usual._NIL;
		}
		Glob.oShellOkno.P_Zurnal(cTmst, Glob.CCODE, nRodcis, "N", "E", "evidpopl", 0);
		Glob.oShellOkno.Commit();
		nNovy = (int)nRodcis;
		oEvidServer.SQLString = SqlEvid(nNovy);
		Obnov(nRodcis);
		oSFEvidOknoBr.ViewAs(new __Symbol("FORMVIEW"));
		NastavFocus("PRIEZVISKO");
		return nRodcis;
	}

	public virtual __Usual Rôzne_Oprava(params __Usual[] x)
	{
		if (oEvidServer.EoF)
		{
			Util.OZT("Oznam", "Prázdny výber");
			return __Usual._NIL;
		}
		Aktualny();
		oSFEvidOknoBr.ViewAs(new __Symbol("FORMVIEW"));
		NastavFocus("PRIEZVISKO");
		return __Usual._NIL;
	}

	/// <summary>Saves the edited payer (the register's changed fields), journals it and commits.</summary>
	public virtual __Usual Rôzne_Ulož(params __Usual[] x)
	{
		__Usual nRodcis = Aktualny();
		if (!oEvidServer.Commit())
		{
			oEvidServer.ErrInfo?.ShowErrorMsg();
			Glob.oShellOkno.Rollback();
			return false;
		}
		Glob.oShellOkno.P_Zurnal(oEvidServer.FieldGet("tmst"), Glob.CCODE, nRodcis, "U", "E", "evidpopl", 0);
		Glob.oShellOkno.Commit();
		Obnov(nRodcis);
		return true;
	}

	public virtual __Usual btnUloz(params __Usual[] x) => Rôzne_Ulož();

	public virtual __Usual Rôzne_Vymaž_vetu(params __Usual[] x)
	{
		if (oEvidServer.EoF)
		{
			return false;
		}
		__Usual nRodcis = Aktualny();
		string cTmst = RT.AsString(oEvidServer.FieldGet("tmst"));
		if (!(bool)Util.OznamOtazka("Vymazanie poplatníka", "VS " + Core.AllTrim(RT.Str(nRodcis)) + " " + Core.AllTrim(RT.AsString(oEvidServer.FieldGet("priezvisko"))) + " - vymazať?"))
		{
			return false;
		}
		if (!Vykonaj("delete from evidpopl where rodcis=?", nRodcis))
		{
			return false;
		}
		Glob.oShellOkno.P_Zurnal(cTmst, Glob.CCODE, nRodcis, "D", "E", "evidpopl", 0);
		Glob.oShellOkno.Commit();
		Obnov(__Usual._NIL);
		return true;
	}

	/// <summary>The journal rows that P_Zurnal wrote for a row key (tmst, or id of a payment); without one, for the current payer.</summary>
	[ClipperCallingConvention(new string[] { "cTmst" })]
	public virtual __Usual Rôzne_Žurnál_práce(params __Usual[] x)
	{
		__Usual cKluc = x.Length > 0 ? x[0] : __Usual._NIL;
		var oSel = new SQLSelect(cKluc.IsNil ? "select * from zurnal where tmst=? or (rodcis=? and tabulka='evidpopl') order by datum" : "select * from zurnal where tmst=? order by datum", Glob.oSpojenie1);
		if (cKluc.IsNil)
		{
			oSel.Execute(Core.AllTrim(RT.AsString(oEvidServer.FieldGet("tmst"))), Aktualny());
		}
		else
		{
			oSel.Execute(Core.AllTrim(RT.AsString(cKluc)));
		}
		if (!(bool)Util.ShowSelError_xide(false, false, oSel))
		{
			return __Usual._NIL;
		}
		var oOkno = new DataWindow(Glob.oShellOkno, 0, oSel);
		oOkno.Caption = "Žurnál práce " + RT.AsString(cKluc.IsNil ? Glob.G_RODCIS : cKluc);
		oOkno.ViewAs(new __Symbol("BROWSEVIEW"));
		oOkno.Show();
		return oOkno;
	}

	/// <summary>Rereads the register and puts it on payer nRodcis (on the first row when NIL or gone).</summary>
	protected internal virtual void Obnov(__Usual nRodcis)
	{
		if (nNovy == 0) oEvidServer.Execute(); else oEvidServer.Execute(nNovy);
		int nRec = 1;
		for (int i = 1; !nRodcis.IsNil && i <= oEvidServer.RecCount; i++)
		{
			oEvidServer.GoTo(i);
			if ((int)oEvidServer.FieldGet("rodcis") == (int)nRodcis)
			{
				nRec = i;
				break;
			}
		}
		oSFEvidOknoBr.GoTo(nRec);
		Aktualny();
	}

	/// <summary>One statement with its values as parameters, in the shell's open transaction (rolled back on error).</summary>
	protected static bool Vykonaj(string cSql, params __Usual[] aPar)
	{
		Glob.oSpojenie1.BeginTransaction();
		var oStmt = new SQLStatement(cSql, Glob.oSpojenie1);
		oStmt.Execute(aPar);
		if (!RT.IsNil(oStmt.Status))
		{
			oStmt.ErrInfo.ShowErrorMsg();
			Glob.oShellOkno.Rollback();
			return false;
		}
		return true;
	}

	/// <summary>A menu item without a method: "Pom_table" opens part 014's table of the payer, other names the shell opens for the payer.</summary>
	public override __Usual MenuCommand(params __Usual[] x)
	{
		string cMeno = (__Usual.ToObject(x[0]) as MenuCommandEvent)?.Name ?? "";
		__Usual nRodcis = Aktualny();
		if (cMeno.StartsWith("POM_", StringComparison.OrdinalIgnoreCase))
		{
			Glob.UnicavoFilter = "";	// a list's Filter is that list's, as the shell's Pom_* openings clear it
			return OpenPomSQL()?.Invoke(null, new object[] { new __Usual[] { nRodcis, cMeno.Substring(4).ToLowerInvariant(), true } }) is __Usual u ? u : __Usual._NIL;
		}
		return Glob.oShellOkno.NoMethod(new __Symbol(cMeno));
	}

	/// <summary>Part 014's POMOCNE.Functions.OpenPomSQL(nRodcis, cTable, lFlag) when that part is in the build.</summary>
	public static System.Reflection.MethodInfo OpenPomSQL() => typeof(EvidOkno).Assembly.GetType("POMOCNE.Functions")?.GetMethod("OpenPomSQL", new[] { typeof(__Usual[]) });

	/// <summary>The current payer's documents (part 010's window).</summary>
	public virtual __Usual InfoDoklady(params __Usual[] x)
	{
		__Usual nRodcis = Aktualny();
		if (Glob.oInfoDoklady != null)
		{
			RT.Send(Glob.oInfoDoklady, "EndWindow");
		}
		Glob.oInfoDoklady = new InfoDoklady(Glob.oShellOkno);
		RT.Send(Glob.oInfoDoklady, "InfoDokladyListview", nRodcis);
		return Glob.oInfoDoklady == null ? __Usual._NIL : new __Usual(Glob.oInfoDoklady);
	}

	/// <summary>Updates the payers from the population register, then shows the register again.</summary>
	public virtual __Usual AktualizujEvidpoplZEvidObyv(params __Usual[] x)
	{
		__Usual uVysledok = DANZNEH.Exe.Functions.AktualizujEvidpoplZEvidObyv();
		Obnov(Aktualny());
		return uVysledok;
	}

	/// <summary>The population register's changes (of the kind chosen in Zmena, else all) whose person is no payer: counted,
	/// then marked as dealt with when the user agrees.</summary>
	public virtual __Usual EO_KontrolaNeexistujucich(params __Usual[] x)
	{
		string cTyp = Core.AllTrim(oDCcmbZmena.CurrentText);
		__Array aTypy = cTyp.Length > 0 ? new __Array(cTyp) : new __Array();
		__Usual nPocet = EVIDPOPL.Functions.EO_KontrolaNeexistujucich(aTypy, true, true);
		if ((int)nPocet > 0 && (bool)Util.OznamOtazka("Zmeny v Evidencii obyvateľstva", "Zmien osôb, ktoré nie sú poplatníkmi: " + Core.AllTrim(RT.Str(nPocet)) + "\r\nOznačiť ako vybavené?"))
		{
			EVIDPOPL.Functions.EO_KontrolaNeexistujucich(aTypy, false, true);
			NastavFilter();
		}
		return nPocet;
	}

	/// <summary>The current payer's date of death from the population register.</summary>
	public virtual __Usual EO_VratDatumUmrtia(params __Usual[] x)
	{
		Aktualny();
		string cDatum = RT.AsString(EVIDPOPL.Functions.EO_VratDatumUmrtia(Core.AllTrim(RT.AsString(oEvidServer.FieldGet("rc")))));
		Util.OZT("Dátum úmrtia VS " + Core.AllTrim(RT.Str(Glob.G_RODCIS)), cDatum.Length > 0 ? cDatum : "Nie je v Evidencii obyvateľstva");
		return cDatum;
	}

	public override __Usual Close(params __Usual[] x)
	{
		Glob.dbevidpopl = null;
		Glob.oEvidOkno = null;
		Glob.oEvidOknoBr = null;
		return base.Close(x);
	}
}

/// <summary>The register's payers (dbevidpopl, the current row is the chosen payer) and its procedure VykonajPro(lInfo, "GetRodcis", cCo, ...):
/// the identity of the payer G_RODCIS (name, legal form, address) into the globals the mail register writes, as one line in G_IDENT too.</summary>
public class EvidpoplServer : SQLSelect
{
	public EvidpoplServer(string cSql, SQLConnection oConn) : base(cSql, oConn) { }

	public virtual __Usual VykonajPro(params __Usual[] x)
	{
		if (!(bool)Glob.oShellOkno.ZistiIdentUdaje()) return false;
		Glob.G_IDENT = Core.AllTrim(Glob.G_PRIEZV + " " + Glob.G_MENO + " " + Glob.G_TITUL);
		return true;
	}
}
