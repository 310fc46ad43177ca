/*
 * Builds a per-code temporary SQL table ##bsppa_ plus CCODE for the current G_RODCIS and fills it
 * row by row through oShellOkno, committing after each insert. The table holds detail rows from
 * six source tables, interleaved with "Splátka" summary rows. The running total goes to the
 * owner's P_Rozhodnutie. The grid is then bound to a select ordered by id. Any failed statement
 * rolls back and returns false before the grid is bound.
 */
using XSharp;
#pragma warning disable RS0016

public class Sub_Bsppa : VO.DataWindow
{
	protected VO.DataColumn oDBTYP;
	protected VO.DataColumn oDBRODCIS;
	protected VO.DataColumn oDBPRIEZVISKO;
	protected VO.DataColumn oDBDRUH;
	protected VO.DataColumn oDBSADZBA;
	protected VO.DataColumn oDBPREDPIS;
	protected VO.SingleLineEdit oDCpredpis;
	protected VO.SingleLineEdit oDCsadzba;
	protected VO.SingleLineEdit oDCPriezvisko;
	protected VO.SingleLineEdit oDCRodCis;
	protected VO.SingleLineEdit oDCTyp;
	protected VO.SingleLineEdit oDCDruh;
	protected VO.SingleLineEdit oDCriadok;

	public virtual XSharp.__Usual Druh
	{
		get { return FIELDGET(ColumnSymbols._druh); }
		set { FIELDPUT(ColumnSymbols._druh, value); }
	}

	public virtual XSharp.__Usual predpis
	{
		get { return FIELDGET(ColumnSymbols._predpis); }
		set { FIELDPUT(ColumnSymbols._predpis, value); }
	}

	public virtual XSharp.__Usual Priezvisko
	{
		get { return FIELDGET(ColumnSymbols._priezvisko); }
		set { FIELDPUT(ColumnSymbols._priezvisko, value); }
	}

	public virtual XSharp.__Usual riadok
	{
		get { return FIELDGET(ColumnSymbols._riadok); }
		set { FIELDPUT(ColumnSymbols._riadok, value); }
	}

	public virtual XSharp.__Usual RodCis
	{
		get { return FIELDGET(ColumnSymbols._rodcis); }
		set { FIELDPUT(ColumnSymbols._rodcis, value); }
	}

	public virtual XSharp.__Usual sadzba
	{
		get { return FIELDGET(ColumnSymbols._sadzba); }
		set { FIELDPUT(ColumnSymbols._sadzba, value); }
	}

	public virtual XSharp.__Usual Typ
	{
		get { return FIELDGET(ColumnSymbols._typ); }
		set { FIELDPUT(ColumnSymbols._typ, value); }
	}

	public override XSharp.__Usual PostInit(params XSharp.__Usual[] args)
	{
		string cSQL = "";
		string cTmp2 = "";
		string cWhere = "";
		string cWhere1 = "";
		double nApredaj, nNEVYHERNE;
		XSharp.__Usual oShellOkno = new XSharp.__Usual((object)Global.Functions.oShellOkno);
		// Turns the browser's grid off.
		XSharp.RT.Functions.Send(Browser, "EnableGrid", false);
		oDBSADZBA.Alignment = 1;
		// aTable, aPole and aVymer are parallel arrays indexed by nCyk-1. aVymer names the source
		// column written into sadzba.
		string[] aTable = { Global.Functions.G_DBBYT, Global.Functions.G_DBSTAVBY, Global.Functions.G_DBPOZEMKY, "sub_" + Global.Functions.G_DBPES, "sub_" + Global.Functions.G_DBAUTPRED, "sub_" + Global.Functions.G_DBAUTNEVYH };
		string[] aPole = { "Byt", "Stavby", "Pozemky", "Pes", "Aut.predajné", "Aut.nevýherné" };
		string[] aVymer = { "r19", "r23", "r19", "sadzba", "sadzba", "sadzba", null };
		// The first three tables are filtered by dop_vym and the three sub_ tables by chkdodvymer,
		// both compared as the text '.F.'.
		cWhere = "rodcis=" + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(Global.Functions.G_RODCIS)) + " and dop_vym='.F.'";
		cWhere1 = "rodcis=" + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(Global.Functions.G_RODCIS)) + " and chkdodvymer='.F.'";
		// A failing delete is taken as a missing table, which is then created. Otherwise old rows
		// are cleared and the table is reused.
		cTmp2 = "delete from ##bsppa_" + Global.Functions.CCODE;
		if (!(bool)XSharp.RT.Functions.Send(oShellOkno, "StmtExec", cTmp2, false))
		{
			// The later values(...) inserts supply seven values in this column order, skipping the
			// identity id.
			cTmp2 = "create table ##bsppa_" + Global.Functions.CCODE + "(id int identity,typ char(20),rodcis INT, priezvisko char(100),druh char(100)";
			cTmp2 += ",sadzba char(12)";
			cTmp2 += ",predpis numeric(15,3)";
			cTmp2 += ",riadok char(150)";
			cTmp2 += ")";
			if (!(bool)XSharp.RT.Functions.Send(oShellOkno, "StmtExec", cTmp2))
			{
				XSharp.RT.Functions.Send(oShellOkno, "rollback");
				return false;
			}
			XSharp.RT.Functions.Send(oShellOkno, "Commit");
		}
		nNEVYHERNE = 0;
		// Rows are copied only when a table's p_dan sum is non-zero, and that sum feeds
		// nNEVYHERNE.
		for (int nCyk = 1; nCyk <= 3; nCyk++)
		{
			nApredaj = (double)UTILDZN.Functions.SelectValueNumeric(aTable[nCyk - 1], "sum(p_dan) as predpis", cWhere);
			if (nApredaj != 0)
			{
				nNEVYHERNE = nNEVYHERNE + nApredaj;
				cTmp2 = "insert into ##bsppa_" + Global.Functions.CCODE + " select '" + aPole[nCyk - 1] + "',rodcis,priezvisko,druh";
				cTmp2 += ",rtrim(ltrim(str(" + aVymer[nCyk - 1] + ",8,3)))";
				cTmp2 += ",p_dan ";
				cTmp2 += ",''";
				cTmp2 += " from " + aTable[nCyk - 1] + " where " + cWhere;
				if (!(bool)XSharp.RT.Functions.Send(oShellOkno, "StmtExec", cTmp2))
				{
					XSharp.RT.Functions.Send(oShellOkno, "rollback");
					return false;
				}
				XSharp.RT.Functions.Send(oShellOkno, "Commit");
			}
		}
		// A single installment row covers the combined first three tables and is inserted even
		// when their sum is zero. StrTran turns a decimal comma into a dot for SQL, e.g. "125,50"
		// becomes "125.50".
		cTmp2 = "insert into ##bsppa_" + Global.Functions.CCODE + " values('',0,'','','Splátka č.1'," + XSharp.RT.Functions.StrTran(XSharp.RT.Functions.Str(nNEVYHERNE, 12, 2), ",", ".") + ",'')";
		if (!(bool)XSharp.RT.Functions.Send(oShellOkno, "StmtExec", cTmp2))
		{
			XSharp.RT.Functions.Send(oShellOkno, "rollback");
			return false;
		}
		XSharp.RT.Functions.Send(oShellOkno, "Commit");
		// An empty separator row with zero predpis.
		cTmp2 = "insert into ##bsppa_" + Global.Functions.CCODE + " values('',0,'','','',0,'')";
		if (!(bool)XSharp.RT.Functions.Send(oShellOkno, "StmtExec", cTmp2))
		{
			XSharp.RT.Functions.Send(oShellOkno, "rollback");
			return false;
		}
		XSharp.RT.Functions.Send(oShellOkno, "Commit");
		// Each non-zero sub_ table gets its detail rows followed by its own installment, numbered
		// nCyk-2: tables 4, 5 and 6 become Splátka č.2, č.3 and č.4. The installment uses the sum
		// passed through EuroOdsekni, while the detail rows carry the raw predpis.
		for (int nCyk = 4; nCyk <= 6; nCyk++)
		{
			nApredaj = (double)UTILDZN.Functions.EuroOdsekni(UTILDZN.Functions.SelectValueNumeric(aTable[nCyk - 1], "sum(predpis) as predpis", cWhere1));
			if (nApredaj != 0)
			{
				nNEVYHERNE = nNEVYHERNE + nApredaj;
				cTmp2 = "insert into ##bsppa_" + Global.Functions.CCODE + " select '" + aPole[nCyk - 1] + "',rodcis,priezvisko,druh";
				// Unlike the first loop, this str() result is not trimmed.
				cTmp2 += ",str(" + aVymer[nCyk - 1] + ",8,3)";
				cTmp2 += ",predpis ";
				cTmp2 += ",''";
				cTmp2 += " from " + aTable[nCyk - 1] + " where " + cWhere1;
				if (!(bool)XSharp.RT.Functions.Send(oShellOkno, "StmtExec", cTmp2))
				{
					XSharp.RT.Functions.Send(oShellOkno, "rollback");
					return false;
				}
				XSharp.RT.Functions.Send(oShellOkno, "Commit");
				cTmp2 = "insert into ##bsppa_" + Global.Functions.CCODE + " values('',0,'','','Splátka č." + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(nCyk - 2)) + "'," + XSharp.RT.Functions.StrTran(XSharp.RT.Functions.Str(nApredaj, 12, 2), ",", ".") + ",'')";
				if (!(bool)XSharp.RT.Functions.Send(oShellOkno, "StmtExec", cTmp2))
				{
					XSharp.RT.Functions.Send(oShellOkno, "rollback");
					return false;
				}
				XSharp.RT.Functions.Send(oShellOkno, "Commit");
			}
		}
		// Holds the sum over all six tables; it is set by name, so the owner needs an instance
		// variable called P_Rozhodnutie.
		XSharp.RT.Functions.IVarPut(XSharp.__Usual.ToObject(Owner), "P_Rozhodnutie", nNEVYHERNE);
		// Ordering by the identity id reproduces insertion order, keeping each installment row
		// after its details.
		cSQL = "select * from ##bsppa_" + Global.Functions.CCODE + " order by id";
		VO.SQLSelect oDCQuery = new VO.SQLSelect(cSQL, new XSharp.__Usual((object)Global.Functions.oSpojenie1));
		oDCQuery.Execute();
		// On a reported select error the method returns NIL without calling Use, leaving the
		// window unbound.
		if (!(bool)UTILDZN.Functions.ShowSelError_xide(false, false, new XSharp.__Usual((object)oDCQuery)))
		{
			return XSharp.__Usual._NIL;
		}
		this.Use(new XSharp.__Usual((object)oDCQuery));
		// When CelkovyPohlad is false, the rodcis and priezvisko columns are removed from the
		// browser.
		if (!POMOCNE.Functions.CelkovyPohlad())
		{
			XSharp.RT.Functions.Send(Browser, "RemoveColumn", new XSharp.__Usual((object)oDBRODCIS));
			XSharp.RT.Functions.Send(Browser, "RemoveColumn", new XSharp.__Usual((object)oDBPRIEZVISKO));
		}
		return XSharp.__Usual._NIL;
	}
}
