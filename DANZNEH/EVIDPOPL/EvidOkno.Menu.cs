using System;
using XSharp;
using VO;
using vs2012lib;

public partial class EvidOkno : DataWindow
{
	/// <summary>
	/// Runs the installment checks. x[0] (pRet) set to true suppresses the final "no faults"
	/// message. x[1] (pStart) set to true means that, when problems are found, only a warning is
	/// shown instead of opening the report file. Returns true only when no check added anything to
	/// buf.
	/// </summary>
	public virtual __Usual Rôzne_Kontrola_splátok(params __Usual[] x)
	{
		__Usual pRet = (x != null && x.Length >= 1) ? x[0] : __Usual._NIL;
		__Usual pStart = (x != null && x.Length >= 2) ? x[1] : __Usual._NIL;
		SQLSelect oSQLSelect1;
		string buf;
		string cSqlSelect1;
		__Usual ind;
		TestOznam oOznam;
		__Usual[] refArgs;

		buf = "";
		cSqlSelect1 = "";
		ind = false;
		// Missing arguments arrive as NIL, so they default to false. Later tests such as
		// (bool)pStart and pRet == false then compare against a real logical value.
		if (pStart.IsNil)
		{
			pStart = false;
		}
		if (pRet.IsNil)
		{
			pRet = false;
		}

		// A progress notice is shown over the shell window. Every early return below closes it
		// first with EndWindow.
		oOznam = new TestOznam(new __Usual((object)Global.Functions.oShellOkno));
		oOznam.Show();

		buf = "";
		// The check refuses to run while either the assessment filter or the register filter is
		// active. The user is told which filter to clear, and the method returns false without
		// touching buf.
		if (!string.IsNullOrEmpty(Global.Functions.VymercFilter))
		{
			oOznam.EndWindow();
			UTILDZN.Functions.OZT("Výmer:" + Global.Functions.VymercFilter, "Kontrola blokovaná - zruš filter");
			return false;
		}

		if (!string.IsNullOrEmpty(Global.Functions.EvidFilter))
		{
			oOznam.EndWindow();
			UTILDZN.Functions.OZT("Evid.popl.:" + Global.Functions.EvidFilter, "Kontrola blokovaná - zruš filter");
			return false;
		}

		oOznam.info("Kontrola", "Splátky bez prepočtu");
		// The first query lists installment rows flagged SplatkaBezprepoctu='.T.' within the
		// current year, KS and register conditions.
		cSqlSelect1 = "select rodcis,pocet,spl1,spl2,spl3,spl4 from splatky where " + Global.Functions.G_RokPodmienka + " and  " + Global.Functions.G_KSPodmienka;
		cSqlSelect1 += " and SplatkaBezprepoctu='.T.' and rodcis IN (" + Global.Functions.EvidStmt + ")";
		oSQLSelect1 = new SQLSelect(cSqlSelect1, new __Usual((object)Global.Functions.oSpojenie1));
		oSQLSelect1.Execute();
		// If ShowSelError_xide reports a failed select, the method stops and returns false.
		if (!(bool)UTILDZN.Functions.ShowSelError_xide(false, false, new __Usual((object)oSQLSelect1)))
		{
			oOznam.EndWindow();
			return false;
		}

		// The header line is written only when the result is not empty, because BoF and EoF are
		// both false only then.
		if (!(bool)oSQLSelect1.BoF && !(bool)oSQLSelect1.EoF)
		{
			buf += "---------- Splátky bez prepočtu- " + XSharp.RT.Functions.DToC(XSharp.RT.Functions.Today()) + "\r\n";
			while (!(bool)oSQLSelect1.EoF)
			{
				// These rows are labelled as information only. They still set ind, so their
				// presence alone makes the method return false and produce the report.
				ind = true;
				// Str with width 6 pads the RODCIS value to a fixed six-character column in the
				// report.
				buf += "Iba Informácia - Splátky bez prepočtu/" + XSharp.RT.Functions.Str(oSQLSelect1.FIELDGET(new __Symbol("RODCIS")), 6);
				buf += "\r\n";
				oSQLSelect1.Skip();
			}
		}
		oSQLSelect1.Close();

		cSqlSelect1 = "select rodcis,pov_rodcis,pocet,suma,splzvysok,preplatok from splatky where " + Global.Functions.G_RokPodmienka + " and  " + Global.Functions.G_KSPodmienka;
		// Reports rows whose stored remainder disagrees with suma-uhrady-preplatok. For example,
		// suma 100, uhrady 30 and preplatok 0 give 70, so a row holding splzvysok 60 is listed.
		cSqlSelect1 += " and rodcis IN (" + Global.Functions.EvidStmt + ") and SplatkaBezprepoctu='.F.'  and suma-uhrady-preplatok<>splzvysok";
		oSQLSelect1 = new SQLSelect(cSqlSelect1, new __Usual((object)Global.Functions.oSpojenie1));
		oSQLSelect1.Execute();
		if (!(bool)UTILDZN.Functions.ShowSelError_xide(false, false, new __Usual((object)oSQLSelect1)))
		{
			oOznam.EndWindow();
			return false;
		}

		if (!(bool)oSQLSelect1.BoF && !(bool)oSQLSelect1.EoF)
		{
			while (!(bool)oSQLSelect1.EoF)
			{
				ind = true;
				buf += "Nesprávny zvyšok splátok pre VS:" + XSharp.RT.Functions.Str(oSQLSelect1.FIELDGET(new __Symbol("RODCIS")), 6) + "/" + XSharp.RT.Functions.Str(oSQLSelect1.FIELDGET(new __Symbol("POV_RODCIS")), 2);
				buf += "\r\n";
				oSQLSelect1.Skip();
			}
		}
		oSQLSelect1.Close();

		// Both date bounds are cleared to empty dates before the assessments are updated below.
		Global.Functions.G_DATUMOD = default(__Date);
		Global.Functions.G_DATUMDO = default(__Date);

		// The notice is closed before the update routines run. A fresh notice is created after
		// them.
		oOznam.EndWindow(true);

		// Val turns the year string into a number. For example, "2013" with G_DANZNEHN true takes
		// AktualizujVymerDzn2013, while "2012" or G_DANZNEHN false takes AktualizujVymer.
		if (XSharp.RT.Functions.Val(Global.Functions.G_ROK) >= 2013 && Global.Functions.G_DANZNEHN)
		{
			if (!(bool)UTILDZN.Functions.AktualizujVymerDzn2013())
			{
				// On a failed update, the Rollback message is sent to the shell window and the
				// method returns false. No notice is open at this point.
				XSharp.RT.Functions.Send(new __Usual((object)Global.Functions.oShellOkno), "Rollback");
				return false;
			}
		}
		else
		{
			if (!(bool)UTILDZN.Functions.AktualizujVymer())
			{
				XSharp.RT.Functions.Send(new __Usual((object)Global.Functions.oShellOkno), "Rollback");
				return false;
			}
		}

		oOznam = new TestOznam(new __Usual((object)Global.Functions.oShellOkno));
		oOznam.Show();

		oOznam.info("Kontrola", "Porovnanie sumy splátok");
		if (Global.Functions.G_DANZNEHN)
		{
			if (XSharp.RT.Functions.Val(Global.Functions.G_ROK) >= 2013)
			{
				// Each callee receives ind and buf in an array and may overwrite those elements.
				// Reading them back makes their findings accumulate onto the earlier ones, in the
				// order the calls are made.
				refArgs = new __Usual[] { ind, buf };
				KontrolaNeexSplatok(refArgs);
				ind = refArgs[0];
				buf = (string)refArgs[1];

				refArgs = new __Usual[] { ind, buf };
				KontrolaSplatokPo2013(refArgs);
				ind = refArgs[0];
				buf = (string)refArgs[1];
			}
			else
			{
				refArgs = new __Usual[] { ind, buf };
				KontrolaSplatokPred2013(refArgs);
				ind = refArgs[0];
				buf = (string)refArgs[1];
			}
		}
		else
		{
			refArgs = new __Usual[] { ind, buf };
			KontrolaSplatokPoplatok(refArgs);
			ind = refArgs[0];
			buf = (string)refArgs[1];
		}

		if ((bool)ind)
		{
			// MemoWrit replaces kontrola.txt in the temp folder with the whole accumulated buf on
			// every failing run.
			XSharp.Core.Functions.MemoWrit(Global.Functions.G_TEMP_TXT + "\\kontrola.txt", buf);
			oOznam.EndWindow();
			if ((bool)pStart)
			{
				UTILDZN.Functions.OZT("Upozornenie", "Chyba pri kontrole splátok (zoznam nesprávnych splátok - CTRL/K");
			}
			else
			{
				UTILDZN.Functions.FileOpen(Global.Functions.G_TEMP_TXT + "\\kontrola.txt");
			}
			return false;
		}
		else
		{
			oOznam.EndWindow();
			// Only an explicit false suppresses nothing; when pRet is true the success message is
			// skipped.
			if (pRet == false)
			{
				UTILDZN.Functions.OZT("Kontrola", "Bez závad");
			}
		}

		return true;
	}

	/// <summary>
	/// Each help handler passes a document name to btnHelp and returns the window itself wrapped in
	/// a __Usual.
	/// </summary>
	public virtual __Usual PrepojeniesUctovnictvom(params __Usual[] x)
	{
		UTILDZN.Functions.btnHelp("uctovnictvo.docx");
		return new __Usual((object)this);
	}

	public virtual __Usual PriruckaPouzivatela(params __Usual[] x)
	{
		UTILDZN.Functions.btnHelp("https://help.example/Media/Documents/DaP/Dane%20a%20poplatky.pdf");
		return new __Usual((object)this);
	}

	public virtual __Usual PriruckaPouzivatelaUPVS(params __Usual[] x)
	{
		UTILDZN.Functions.btnHelp("epouzivatel.docx");
		return new __Usual((object)this);
	}

	public virtual __Usual SpravcaSystemu(params __Usual[] x)
	{
		UTILDZN.Functions.btnHelp("spravca.docx");
		return new __Usual((object)this);
	}

	public virtual __Usual SpravcaSystemuUPVS(params __Usual[] x)
	{
		UTILDZN.Functions.btnHelp("espravca.docx");
		return new __Usual((object)this);
	}

	/// <summary>
	/// This property and the ones after it read and write the window's named field through FIELDGET
	/// and FIELDPUT, keyed by the upper-case symbol.
	/// </summary>
	public virtual __Usual cmbRok
	{
		get { return FIELDGET(new __Symbol("CMBROK")); }
		set { FIELDPUT(new __Symbol("CMBROK"), value); }
	}

	public virtual __Usual cmbZmena
	{
		get { return FIELDGET(new __Symbol("CMBZMENA")); }
		set { FIELDPUT(new __Symbol("CMBZMENA"), value); }
	}

	public virtual __Usual CheckBox2
	{
		get { return FIELDGET(new __Symbol("CHECKBOX2")); }
		set { FIELDPUT(new __Symbol("CHECKBOX2"), value); }
	}

	public virtual __Usual CheckBoxBezDP
	{
		get { return FIELDGET(new __Symbol("CHECKBOXBEZDP")); }
		set { FIELDPUT(new __Symbol("CHECKBOXBEZDP"), value); }
	}

	public virtual __Usual CheckBoxBezFA
	{
		get { return FIELDGET(new __Symbol("CHECKBOXBEZFA")); }
		set { FIELDPUT(new __Symbol("CHECKBOXBEZFA"), value); }
	}

	public virtual __Usual CheckBoxBezVymeru
	{
		get { return FIELDGET(new __Symbol("CHECKBOXBEZVYMERU")); }
		set { FIELDPUT(new __Symbol("CHECKBOXBEZVYMERU"), value); }
	}

	public virtual __Usual CheckBoxDP
	{
		get { return FIELDGET(new __Symbol("CHECKBOXDP")); }
		set { FIELDPUT(new __Symbol("CHECKBOXDP"), value); }
	}

	public virtual __Usual CheckBoxFA
	{
		get { return FIELDGET(new __Symbol("CHECKBOXFA")); }
		set { FIELDPUT(new __Symbol("CHECKBOXFA"), value); }
	}

	public virtual __Usual CheckBoxFyz
	{
		get { return FIELDGET(new __Symbol("CHECKBOXFYZ")); }
		set { FIELDPUT(new __Symbol("CHECKBOXFYZ"), value); }
	}

	public virtual __Usual CheckBoxPrav
	{
		get { return FIELDGET(new __Symbol("CHECKBOXPRAV")); }
		set { FIELDPUT(new __Symbol("CHECKBOXPRAV"), value); }
	}

	public virtual __Usual CheckBoxVymer
	{
		get { return FIELDGET(new __Symbol("CHECKBOXVYMER")); }
		set { FIELDPUT(new __Symbol("CHECKBOXVYMER"), value); }
	}

	public virtual __Usual chk_eDesk_Ano
	{
		get { return FIELDGET(new __Symbol("CHK_EDESK_ANO")); }
		set { FIELDPUT(new __Symbol("CHK_EDESK_ANO"), value); }
	}

	public virtual __Usual chk_eDesk_Nie
	{
		get { return FIELDGET(new __Symbol("CHK_EDESK_NIE")); }
		set { FIELDPUT(new __Symbol("CHK_EDESK_NIE"), value); }
	}

	public virtual __Usual chk_Iba_Dan
	{
		get { return FIELDGET(new __Symbol("CHK_IBA_DAN")); }
		set { FIELDPUT(new __Symbol("CHK_IBA_DAN"), value); }
	}

	public virtual __Usual chkIbaUpvs
	{
		get { return FIELDGET(new __Symbol("CHKIBAUPVS")); }
		set { FIELDPUT(new __Symbol("CHKIBAUPVS"), value); }
	}

	public virtual __Usual IbaJeden
	{
		get { return FIELDGET(new __Symbol("IBAJEDEN")); }
		set { FIELDPUT(new __Symbol("IBAJEDEN"), value); }
	}

	public virtual __Usual PriezvHladaj
	{
		get { return FIELDGET(new __Symbol("PRIEZVHLADAJ")); }
		set { FIELDPUT(new __Symbol("PRIEZVHLADAJ"), value); }
	}

	public virtual __Usual RcHladaj
	{
		get { return FIELDGET(new __Symbol("RCHLADAJ")); }
		set { FIELDPUT(new __Symbol("RCHLADAJ"), value); }
	}

	/// <summary>
	/// The menu handler delegates to Kontrola_vymerov_neex with true and returns NIL.
	/// </summary>
	public virtual __Usual Rôzne_Kontroly_výmerov_Existencia_výmeru_pre_nenulovú_daň(params __Usual[] x)
	{
		Kontrola_vymerov_neex(true);
		return __Usual._NIL;
	}

	/// <summary>
	/// The menu handler delegates to Kontrola_vymerov_rozdiel with false.
	/// </summary>
	public virtual __Usual Rôzne_Kontroly_výmerov_Rozdielna_suma_výmeru_a_dane(params __Usual[] x)
	{
		Kontrola_vymerov_rozdiel(false);
		return __Usual._NIL;
	}

	/// <summary>
	/// Lists rows of tableName whose columnName value exceeds 999, optionally only for the current
	/// G_ROK. Findings are appended to buf and flagged in Ind, neither of which is declared here,
	/// so they build on whatever earlier checks left. Returns false when the column is missing or
	/// the select fails.
	/// </summary>
	public virtual __Usual Rôzne_Kontrola_Rodcis1(string tableName, string columnName, string yearColumn)
	{
		string cSqlSelect1 = "";
		SQLSelect oSQLSelect1;
		Konzola.WriteLine("EVIDPOPL.Rôzne_Kontrola_Rodcis1()", "Kontrola: " + XSharp.Core.Functions.Upper(tableName) + "." + XSharp.Core.Functions.Upper(columnName));
		if (!(bool)UTILDZN.Functions.ExistujeVTabulke(tableName, columnName))
		{
			Konzola.WriteLine("EVIDPOPL.Rôzne_Kontrola_Rodcis1()", "Neexistuje: " + XSharp.Core.Functions.Upper(tableName) + "." + XSharp.Core.Functions.Upper(columnName));
			return false;
		}
		// Identifiers are wrapped in brackets and passed through SqlName, so a name containing ']'
		// still forms one identifier.
		cSqlSelect1 = "SELECT [RODCIS], [" + SqlName(columnName) + "] AS 'VALUE' FROM [" + SqlName(tableName) + "] WHERE [" + SqlName(columnName) + "] > 999";
		if (!string.IsNullOrEmpty(yearColumn))
		{
			if ((bool)UTILDZN.Functions.ExistujeVTabulke(tableName, yearColumn))
			{
				// The year value is quoted as a string literal with embedded quotes doubled. A
				// null G_ROK becomes an empty string.
				cSqlSelect1 += " AND [" + SqlName(yearColumn) + "] = '" + (Global.Functions.G_ROK ?? "").Replace("'", "''") + "'";
			}
			else
			{
				// When the year column is absent, the condition is only logged and the query runs
				// across all years.
				Konzola.WriteLine("EVIDPOPL.Rôzne_Kontrola_Rodcis1()", "Neexistuje: " + XSharp.Core.Functions.Upper(tableName) + "." + XSharp.Core.Functions.Upper(yearColumn));
			}
		}
		oSQLSelect1 = new SQLSelect(cSqlSelect1, new __Usual((object)Global.Functions.oSpojenie1));
		oSQLSelect1.Execute();
		if (!(bool)UTILDZN.Functions.ShowSelError_xide(false, false, new __Usual((object)oSQLSelect1)))
		{
			return false;
		}

		if (oSQLSelect1 == null)
		{
			return false;
		}

		if (!(bool)oSQLSelect1.EoF)
		{
			// The section header is written only when at least one row is found.
			buf += "[" + XSharp.Core.Functions.Upper(tableName) + "] Kontrola " + XSharp.Core.Functions.Upper(columnName) + " > 999\r\n";
		}
		while (!(bool)oSQLSelect1.EoF)
		{
			buf += "VS: " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(oSQLSelect1.FIELDGET(new __Symbol("RODCIS")))) + " - " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(oSQLSelect1.FIELDGET(new __Symbol("VALUE")))) + "\r\n";
			Ind = true;
			oSQLSelect1.Skip();
		}
		oSQLSelect1.Close();
		// Returns true even when offending rows were found; callers must inspect Ind to see
		// results.
		return true;
	}

	/// <summary>
	/// Doubles every ']' for use inside a bracketed identifier. For example, "a]b" becomes "a]]b",
	/// and null becomes an empty string.
	/// </summary>
	private static string SqlName(string name)
	{
		return (name ?? "").Replace("]", "]]");
	}
}
