/*
 * Pairs unpaired payments of the current fee code with fee rows of the same payer. One method
 * pairs them where the row's fee p_dan exceeds the payment's suma, the other where it equals it.
 * Both first build a global temporary table of the (rodcis, rodcis1) pairs that already have a
 * kind 6 payment. They then walk the unpaired payments and take the lowest rodcis1 row not yet in
 * that table. Each payment is marked as kind 6 with that rodcis1, and the pair is added to the
 * table, so no row gets two payments in one run. Each pairing is committed on its own, and a
 * failed write rolls back and returns NIL.
 */
using System;
using XSharp;
using VO;
using static Global.Functions;
using static XSharp.Core.Functions;
using static XSharp.RT.Functions;

public partial class ShellOkno_external_class : ShellOkno
{
	[XSharp.Internal.ClipperCallingConvention(new string[] { "p_rodcis" })]
	public virtual __Usual AutParovanieMensejSumy(params __Usual[] args)
	{
		// A given p_rodcis limits the run to that one payer, while NIL takes every payer that
		// EvidStmt selects.
		__Usual p_rodcis = (args != null && args.Length >= 1) ? args[0] : __Usual._NIL;
		string cs_Sql, cCursorIds, cPom, cKsPopl, cTmpT;
		SQLSelect oq, oq1;
		int i, nRodcisUhrady, nRodcis;
		__Float nSuma;
		ProgressOkno oProg = new ProgressOkno(new __Usual((object)oShellOkno));
		oProg.Show();
		if (!p_rodcis.IsNil)
			cPom = " rodcis=" + AllTrim(Str(p_rodcis));
		else
			cPom = " rodcis IN  (" + EvidStmt + ")";
		cKsPopl = (string)G_INDKS[0];

		// The ## prefix makes a SQL Server global temporary table. It is dropped first, with
		// errors not shown (false), so that select into does not fail on a table left from an
		// earlier run.
		cCursorIds = (string)((__Usual)"##pom_" + G_FORMAT_BEZ_ROK[0] + "_" + CCODE);
		cs_Sql = "drop table " + cCursorIds;
		Send(new __Usual((object)oShellOkno), "StmtExec", cs_Sql, false);
		Commit();

		cs_Sql = (string)((__Usual)("select rodcis,rodcis1 into " + cCursorIds + " from ") + G_FORMAT[0]);
		// Each pair is compared as one string str(rodcis)+str(rodcis1), because IN takes a single
		// column. Since str pads to a fixed width, the pair 1,23 does not match the pair 12,3.
		cs_Sql += " where str(rodcis)+str(rodcis1) in (select str(rodcis)+str(rodcis1) from " + G_DBUHRADY + " where kspopl='" + cKsPopl.Replace("'", "''") + "' and druh='6')";
		cs_Sql += " and " + cPom;
		if (!(bool)Send(new __Usual((object)oShellOkno), "StmtExec", cs_Sql))
		{
			Rollback();
			return __Usual._NIL;
		}
		Commit();

		// len(druh)=0 picks payments that have no kind yet, and because SQL Server's len ignores
		// trailing spaces, a blank druh counts too.
		cs_Sql = "select * from " + G_DBUHRADY + " where kspopl='" + cKsPopl.Replace("'", "''") + "' and len(druh)=0 ";
		cs_Sql += " and " + cPom;
		oq1 = new SQLSelect(cs_Sql, new __Usual((object)oSpojenie1));
		oq1.Execute();
		if (!(bool)DialogUtils.Functions.ShowSelError_xide(false, false, oq1))
		{
			Rollback();
			return __Usual._NIL;
		}
		i = 0;
		oProg.NastavRange(oq1.RecCount, "Automatické párovanie úhrad pre zhodné sumy");
		while (!(bool)oq1.EoF)
		{
			i = i + 1;
			oProg.NastavPocet(i);
			cTmpT = (string)oq1.FIELDGET(FormFieldSymbols.RecordId);
			nRodcisUhrady = (int)oq1.FIELDGET(FormFieldSymbols._rodcis);
			nSuma = (__Float)oq1.FIELDGET(FormFieldSymbols._suma);
			cs_Sql = (string)((__Usual)"select top 1 rodcis1 from " + G_FORMAT[0] + " where rodcis=" + AllTrim(Str(nRodcisUhrady)));
			// Str may write a decimal comma, which is turned into a point for SQL, so 12,50
			// becomes 12.50. The row must owe more than the payment.
			cs_Sql += " and p_dan>" + StrTran(AllTrim(Str(nSuma, 12, 2)), ",", ".");
			cs_Sql += " and str(rodcis)+str(rodcis1) not in (select str(rodcis)+str(rodcis1) from " + cCursorIds + ")";
			cs_Sql += " order by rodcis1";
			oq = new SQLSelect(cs_Sql, new __Usual((object)oSpojenie1));
			oq.Execute();
			// When the lookup fails or finds no row, only this payment is skipped and the loop
			// goes on.
			if (!(bool)DialogUtils.Functions.ShowSelError_xide(false, false, oq))
			{
				oq1.Skip();
				continue;
			}
			if (oq.FIELDGET(FormFieldSymbols._rodcis1).IsNil)
			{
				oq1.Skip();
				continue;
			}
			nRodcis = (int)oq.FIELDGET(FormFieldSymbols._rodcis1);
			oq.Close();

			// Marking the payment with druh 6 puts it among the kind 6 payments that the temporary
			// table was built from.
			cs_Sql = "update " + G_DBUHRADY + " set druh='6',rodcis1=" + AllTrim(Str(nRodcis)) + " where id='" + cTmpT.Replace("'", "''") + "'";
			if (!(bool)Send(new __Usual((object)oShellOkno), "StmtExec", cs_Sql))
			{
				oProg.EndDialog();
				Rollback();
				return __Usual._NIL;
			}

			// Recording the pair stops later payments of the same payer from taking this row
			// during this run.
			cs_Sql = "insert into " + cCursorIds + " values(" + AllTrim(Str(nRodcisUhrady)) + "," + AllTrim(Str(nRodcis)) + ")";
			if (!(bool)Send(new __Usual((object)oShellOkno), "StmtExec", cs_Sql))
			{
				oProg.EndDialog();
				Rollback();
				return __Usual._NIL;
			}

			// Because each payment is committed on its own, pairings already made stay when a
			// later write fails and rolls back.
			Commit();
			oq1.Skip();
		}
		oProg.EndDialog();
		oq1.Close();
		// On success it returns the window itself.
		return new __Usual((object)this);
	}

	[XSharp.Internal.ClipperCallingConvention(new string[] { "p_rodcis" })]
	public virtual __Usual AutParovanieZhodnejSumy(params __Usual[] args)
	{
		// This runs the same steps as AutParovanieMensejSumy and differs only in the fee test of
		// the row lookup.
		__Usual p_rodcis = (args != null && args.Length >= 1) ? args[0] : __Usual._NIL;
		string cs_Sql, cCursorIds, cPom, cKsPopl, cTmpT;
		SQLSelect oq, oq1;
		int i, nRodcisUhrady, nRodcis;
		__Float nSuma;
		ProgressOkno oProg = new ProgressOkno(new __Usual((object)oShellOkno));
		oProg.Show();
		if (!p_rodcis.IsNil)
			cPom = " rodcis=" + AllTrim(Str(p_rodcis));
		else
			cPom = " rodcis IN  (" + EvidStmt + ")";
		cKsPopl = (string)G_INDKS[0];

		cCursorIds = (string)((__Usual)"##pom_" + G_FORMAT_BEZ_ROK[0] + "_" + CCODE);
		cs_Sql = "drop table " + cCursorIds;
		Send(new __Usual((object)oShellOkno), "StmtExec", cs_Sql, false);
		Commit();

		cs_Sql = (string)((__Usual)("select rodcis,rodcis1 into " + cCursorIds + " from ") + G_FORMAT[0]);
		cs_Sql += " where str(rodcis)+str(rodcis1) in (select str(rodcis)+str(rodcis1) from " + G_DBUHRADY + " where kspopl='" + cKsPopl.Replace("'", "''") + "' and druh='6')";
		cs_Sql += " and " + cPom;
		if (!(bool)Send(new __Usual((object)oShellOkno), "StmtExec", cs_Sql))
		{
			Rollback();
			return __Usual._NIL;
		}
		Commit();

		cs_Sql = "select * from " + G_DBUHRADY + " where kspopl='" + cKsPopl.Replace("'", "''") + "' and len(druh)=0 ";
		cs_Sql += " and " + cPom;
		oq1 = new SQLSelect(cs_Sql, new __Usual((object)oSpojenie1));
		oq1.Execute();
		if (!(bool)DialogUtils.Functions.ShowSelError_xide(false, false, oq1))
		{
			Rollback();
			return __Usual._NIL;
		}
		i = 0;
		oProg.NastavRange(oq1.RecCount, "Automatické párovanie úhrad pre zhodné sumy");
		while (!(bool)oq1.EoF)
		{
			i = i + 1;
			oProg.NastavPocet(i);
			cTmpT = (string)oq1.FIELDGET(FormFieldSymbols.RecordId);
			nRodcisUhrady = (int)oq1.FIELDGET(FormFieldSymbols._rodcis);
			nSuma = (__Float)oq1.FIELDGET(FormFieldSymbols._suma);
			cs_Sql = (string)((__Usual)"select top 1 rodcis1 from " + G_FORMAT[0] + " where rodcis=" + AllTrim(Str(nRodcisUhrady)));
			// Only a row whose fee p_dan equals the payment's suma exactly can take the payment,
			// for example 12.50 against 12.50.
			cs_Sql += " and p_dan=" + StrTran(AllTrim(Str(nSuma, 12, 2)), ",", ".");
			cs_Sql += " and str(rodcis)+str(rodcis1) not in (select str(rodcis)+str(rodcis1) from " + cCursorIds + ")";
			cs_Sql += " order by rodcis1";
			oq = new SQLSelect(cs_Sql, new __Usual((object)oSpojenie1));
			oq.Execute();
			if (!(bool)DialogUtils.Functions.ShowSelError_xide(false, false, oq))
			{
				oq1.Skip();
				continue;
			}
			if (oq.FIELDGET(FormFieldSymbols._rodcis1).IsNil)
			{
				oq1.Skip();
				continue;
			}
			nRodcis = (int)oq.FIELDGET(FormFieldSymbols._rodcis1);
			oq.Close();

			cs_Sql = "update " + G_DBUHRADY + " set druh='6',rodcis1=" + AllTrim(Str(nRodcis)) + " where id='" + cTmpT.Replace("'", "''") + "'";
			if (!(bool)Send(new __Usual((object)oShellOkno), "StmtExec", cs_Sql))
			{
				oProg.EndDialog();
				Rollback();
				return __Usual._NIL;
			}

			// Adding the pair keeps a second payment of the same amount from pairing with this
			// row.
			cs_Sql = "insert into " + cCursorIds + " values(" + AllTrim(Str(nRodcisUhrady)) + "," + AllTrim(Str(nRodcis)) + ")";
			if (!(bool)Send(new __Usual((object)oShellOkno), "StmtExec", cs_Sql))
			{
				oProg.EndDialog();
				Rollback();
				return __Usual._NIL;
			}

			Commit();
			oq1.Skip();
		}
		oProg.EndDialog();
		oq1.Close();
		return new __Usual((object)this);
	}
}
