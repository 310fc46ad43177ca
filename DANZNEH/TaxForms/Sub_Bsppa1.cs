/*
 * Builds and shows a listing, grouped by installment, of additional tax assessments for the
 * taxpayer in G_RODCIS. PostInit first fills a global temp table named from CCODE with detail rows
 * from three property tables and three sub_ tables. Installment numbers from 5 up to the highest
 * in splatky each get their rows and then a subtotal row; rows for other installment numbers
 * follow. It then stores the grand total on the owner window and lists installments that no object
 * uses. Finally it binds the window to the temp table in insertion order.
 */
using XSharp;
using VO;
using static XSharp.Core.Functions;
using static XSharp.RT.Functions;
using static Global.Functions;
using static UTILDZN.Functions;

public class Sub_Bsppa1 : DataWindow
{

	/// <summary>
	/// Browse columns for the temp table; PostInit removes oDBRODCIS and oDBPRIEZVISKO from the
	/// browser when the overall view is off.
	/// </summary>
	protected DataColumn oDBTYP;

	protected DataColumn oDBRODCIS;

	protected DataColumn oDBPRIEZVISKO;

	protected DataColumn oDBSPLATKA;

	protected DataColumn oDBDRUH;

	protected DataColumn oDBSADZBA;

	protected DataColumn oDBPREDPIS;

	protected SingleLineEdit oDCpredpis;

	protected SingleLineEdit oDCsadzba;

	protected SingleLineEdit oDCPriezvisko;

	protected SingleLineEdit oDCRodCis;

	protected SingleLineEdit oDCTyp;

	protected SingleLineEdit oDCDruh;

	protected SingleLineEdit oDCsplatka;

	/// <summary>
	/// Each property reads or writes the same-named column of the current row through
	/// FIELDGET/FIELDPUT, so it only has data after PostInit has called Use.
	/// </summary>
	public virtual __Usual Druh
	{
		get { return FIELDGET(ColumnSymbols._druh); }
		set { FIELDPUT(ColumnSymbols._druh, value); }
	}

	public virtual __Usual predpis
	{
		get { return FIELDGET(ColumnSymbols._predpis); }
		set { FIELDPUT(ColumnSymbols._predpis, value); }
	}

	public virtual __Usual Priezvisko
	{
		get { return FIELDGET(ColumnSymbols._priezvisko); }
		set { FIELDPUT(ColumnSymbols._priezvisko, value); }
	}

	public virtual __Usual RodCis
	{
		get { return FIELDGET(ColumnSymbols._rodcis); }
		set { FIELDPUT(ColumnSymbols._rodcis, value); }
	}

	public virtual __Usual sadzba
	{
		get { return FIELDGET(ColumnSymbols._sadzba); }
		set { FIELDPUT(ColumnSymbols._sadzba, value); }
	}

	public virtual __Usual splatka
	{
		get { return FIELDGET(ColumnSymbols._splatka); }
		set { FIELDPUT(ColumnSymbols._splatka, value); }
	}

	public virtual __Usual Typ
	{
		get { return FIELDGET(ColumnSymbols._typ); }
		set { FIELDPUT(ColumnSymbols._typ, value); }
	}

	public override __Usual PostInit(params __Usual[] args)
	{
		int iPov;
		int iPovMax;
		__Float nPredpisSuma;
		__Float nPredpisCelkom;
		__Float nPredpisInit;
		string cSelect, cWhereR, cWhereS, cWhereSplatky;
		string[] cTabNames, cTabVolNames, cTabFieldNames;
		SQLSelect oSQLSelect;
		Send(Browser, "EnableGrid", false);
		// The three arrays are parallel by position and the loops index them with i-1: entries 0–2
		// are property tables summed on p_dan and keyed by id_mcasti, entries 3–5 are sub_ tables
		// summed on predpis and keyed by splatka.
		cTabNames = new string[] { G_DBBYT, G_DBSTAVBY, G_DBPOZEMKY, "sub_" + G_DBPES, "sub_" + G_DBAUTPRED, "sub_" + G_DBAUTNEVYH };
		cTabVolNames = new string[] { "Byt", "Stavby", "Pozemky", "Pes", "Aut.predajné", "Aut.nevýherné" };
		cTabFieldNames = new string[] { "r19", "r23", "r19", "sadzba", "sadzba", "sadzba", null };

		cWhereR = "rodcis=" + AllTrim(Str(G_RODCIS)) + " and dop_vym='.T.'";
		cWhereS = "rodcis=" + AllTrim(Str(G_RODCIS)) + " and chkdodvymer='.T.'";
		// Filter reused in every splatky lookup: this taxpayer plus the year and KS conditions
		// held in globals.
		cWhereSplatky = "rodcis=" + AllTrim(Str(G_RODCIS)) + " and " + G_RokPodmienka + " and " + G_KSPodmienka;

		// vytvor temp table
		cSelect = "delete from ##bsppa1_" + CCODE;
		// A failed delete is taken to mean the temp table does not exist yet, so it is created;
		// its identity id later fixes the display order.
		if (!(bool)Send(oShellOkno, "StmtExec", cSelect, false))
		{
			cSelect = "create table ##bsppa1_" + CCODE + "(id int identity,typ char(20),rodcis INT, priezvisko char(100),splatka int,druh char(100)";
			cSelect += ",sadzba char(21)";
			cSelect += ",predpis numeric(15,2)";
			cSelect += ")";
			if (!(bool)Send(oShellOkno, "StmtExec", cSelect))
			{
				Send(oShellOkno, "rollback");
				return false;
			}
			Send(oShellOkno, "Commit");
		}
		// naplnenie splatky
		nPredpisSuma = 0;
		nPredpisCelkom = 0;
		// If the highest installment number is below 5, the loop body never runs and only the
		// later pass fills the table.
		iPovMax = (int)SelectValueNumeric("splatky", "max(pov_rodcis) as maxpovrodcis", cWhereSplatky);
		for (iPov = 5; iPov <= iPovMax; iPov++)
		{
			nPredpisSuma = 0;
			// Limits each source to rows flagged as additional assessments whose installment
			// equals iPov and is listed in splatky for the current filters.
			cWhereR = "rodcis=" + AllTrim(Str(G_RODCIS)) + " and dop_vym='.T.' and id_mcasti=" + AllTrim(Str(iPov)) + " and id_mcasti in (select pov_rodcis from splatky where " + cWhereSplatky + ")";
			cWhereS = "rodcis=" + AllTrim(Str(G_RODCIS)) + " and chkdodvymer='.T.' and splatka=" + AllTrim(Str(iPov)) + " and splatka in (select pov_rodcis from splatky where " + cWhereSplatky + ")";
			for (int i = 1; i <= 6; i++)
			{
				// Sums the tax per table first so that a table with no amount for this installment
				// adds no detail rows.
				nPredpisInit = (__Float)SelectValueNumeric(cTabNames[i - 1], i <= 3 ? "sum(p_dan) as predpis" : "sum(predpis) as predpis", i <= 3 ? cWhereR : cWhereS);
				if (nPredpisInit != 0)
				{
					nPredpisSuma += nPredpisInit;
					nPredpisCelkom += nPredpisInit;
					// Every matching row is copied with the table's display name in typ; any
					// statement failure rolls back and makes PostInit return false.
					cSelect = "insert into ##bsppa1_" + CCODE + " select '" + cTabVolNames[i - 1] + "',rodcis,priezvisko";
					cSelect += "," + (i <= 3 ? "id_mcasti" : "splatka");
					cSelect += ",druh";
					// Rate shown as text, e.g. a rate of 1.5 becomes '   1.500' through
					// str(x,8,3).
					cSelect += ",str(" + cTabFieldNames[i - 1] + ",8,3)";
					cSelect += i <= 3 ? ",p_dan " : ",predpis ";
					cSelect += " from " + cTabNames[i - 1] + " where " + (i <= 3 ? cWhereR : cWhereS);
					if (!(bool)Send(oShellOkno, "StmtExec", cSelect))
					{
						Send(oShellOkno, "rollback");
						return false;
					}
					Send(oShellOkno, "Commit");
				}
			}
			// vloz dkoncovku pre splatku
			cSelect = "insert into ##bsppa1_" + CCODE + " values('',0,'',0,'','Splátka č." + AllTrim(Str(iPov)) + ":'," + StrTran(Str(nPredpisSuma, 12, 2), ",", ".") + ")";
			if (!(bool)Send(oShellOkno, "StmtExec", cSelect))
			{
				Send(oShellOkno, "rollback");
				return false;
			}
			Send(oShellOkno, "Commit");
		}
		// zobraz splatky o bide obec
		cWhereR = "rodcis=" + AllTrim(Str(G_RODCIS)) + " and dop_vym='.T.' and ";
		cWhereR += "((id_mcasti<5 or id_mcasti>" + AllTrim(Str(iPovMax)) + ") or ";
		cWhereR += " (id_mcasti>0 and id_mcasti not in (select pov_rodcis from splatky where " + cWhereSplatky + ")))";

		cWhereS = "rodcis=" + AllTrim(Str(G_RODCIS)) + " and chkdodvymer='.T.' and ";
		cWhereS += "((splatka<5 or splatka>" + AllTrim(Str(iPovMax)) + ") or ";
		cWhereS += " (splatka<>0 and splatka not in (select pov_rodcis from splatky where " + cWhereSplatky + ")))";

		for (int i = 1; i <= 6; i++)
		{
			nPredpisInit = (__Float)SelectValueNumeric(cTabNames[i - 1], i <= 3 ? "sum(p_dan) as predpis" : "sum(predpis) as predpis", i <= 3 ? cWhereR : cWhereS);
			if (nPredpisInit != 0)
			{
				nPredpisSuma += nPredpisInit;
				nPredpisCelkom += nPredpisInit;
				cSelect = "insert into ##bsppa1_" + CCODE + " select '" + cTabVolNames[i - 1] + "',rodcis,priezvisko";
				cSelect += "," + (i <= 3 ? "id_mcasti" : "splatka");
				cSelect += ",druh";
				cSelect += ",str(" + cTabFieldNames[i - 1] + ",8,3)";
				cSelect += i <= 3 ? ",p_dan " : ",predpis ";
				cSelect += " from " + cTabNames[i - 1] + " where " + (i <= 3 ? cWhereR : cWhereS);
				if (!(bool)Send(oShellOkno, "StmtExec", cSelect))
				{
					Send(oShellOkno, "rollback");
					return false;
				}
				Send(oShellOkno, "Commit");
			}
		}
		// The grand total of both passes goes to the owner's P_dodatocne.
		IVarPut(__Usual.ToObject(Owner), "P_dodatocne", nPredpisCelkom);
		// povinne splatky neexistujuce v objektoch
		cWhereR = "rodcis=" + AllTrim(Str(G_RODCIS));
		cWhereS = "rodcis=" + AllTrim(Str(G_RODCIS));
		// Installments from splatky other than 1–4 that none of the six tables reference for this
		// taxpayer.
		cSelect = "select rodcis,pov_rodcis from splatky where pov_rodcis not in (1,2,3,4) and " + cWhereSplatky;
		cSelect += " and pov_rodcis not in  (select id_mcasti from " + cTabNames[0] + " where " + cWhereR + ")";
		cSelect += " and pov_rodcis not in  (select id_mcasti from " + cTabNames[1] + " where " + cWhereR + ")";
		cSelect += " and pov_rodcis not in  (select id_mcasti from " + cTabNames[2] + " where " + cWhereR + ")";
		cSelect += " and pov_rodcis not in  (select splatka from " + cTabNames[3] + " where " + cWhereS + ")";
		cSelect += " and pov_rodcis not in  (select splatka from " + cTabNames[4] + " where " + cWhereS + ")";
		cSelect += " and pov_rodcis not in  (select splatka from " + cTabNames[5] + " where " + cWhereS + ")";
		oSQLSelect = new SQLSelect(cSelect, oSpojenie1);
		oSQLSelect.Execute();
		if (!(bool)ShowSelError_xide(false, false, oSQLSelect))
		{
			return __Usual._NIL;
		}
		// The warning is built only when the result has rows; each missing installment becomes one
		// line of the message.
		if (!((bool)oSQLSelect.EoF && (bool)oSQLSelect.BoF))
		{
			cSelect = "";
			while (!(bool)oSQLSelect.EoF)
			{
				cSelect += "Splátka č. " + AllTrim(Str(oSQLSelect.FIELDGET(ColumnSymbols._pov_rodcis))) + " neexistuje v žiadnom objekte\r\n";
				oSQLSelect.Skip();
			}
			OZT("Splátky neexistujúce v objektoch", cSelect);
		}

		// Ordering by the identity id keeps the insertion sequence, so each subtotal follows its
		// detail rows.
		cSelect = "select * from ##bsppa1_" + CCODE + " order by id";
		oSQLSelect = new SQLSelect(cSelect, oSpojenie1);
		oSQLSelect.Execute();
		if (!(bool)ShowSelError_xide(false, false, oSQLSelect))
		{
			return __Usual._NIL;
		}
		this.Use(oSQLSelect);
		// zisti ci platobny vykaz zobrazuje mceru
		if (!POMOCNE.Functions.CelkovyPohlad())
		{
			Send(Browser, "RemoveColumn", oDBRODCIS);
			Send(Browser, "RemoveColumn", oDBPRIEZVISKO);
		}
		return __Usual._NIL;
	}
}
