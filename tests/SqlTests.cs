// Statements of the parts run through VO.SQLSelect / VO.SQLStatement against the local PostgreSQL
// (db/up.sh, settings from DANZNEH.ini); each test inserts its own rows and removes them.
using System;
using System.IO;
using System.Linq;
using VO;
using XSharp;
using Xunit;

/// <summary>
/// Each test uses one connection built from the settings beside the test assembly. The constructor
/// and Dispose both clear the test rows and tables, so a run that a failed test left half done
/// still starts clean.
/// </summary>
public class SqlTests : IDisposable
{
	private const string G_ROK = "2099", CCODE = "T1", G_DBUHRADY = "uhrady", SQL_UCTZDROJ = "UCTZDROJ";
	private readonly SQLConnection oSpojenie1;

	public SqlTests()
	{
		// Each line is split at its first '=', so a value containing '=' stays whole. Lines
		// without '=', such as the section header, are dropped, and a repeated key throws.
		var ini = File.ReadAllLines(Path.Combine(Path.GetDirectoryName(typeof(SqlTests).Assembly.Location), "DANZNEH.ini"))
			.Where(l => l.Contains("=")).ToDictionary(l => l.Split('=')[0].Trim(), l => l.Substring(l.IndexOf('=') + 1).Trim());
		oSpojenie1 = new SQLConnection(ini["Host"], int.Parse(ini["Port"]), ini["Database"], ini["User"], ini["Password"]);
		Assert.True(oSpojenie1.Connected, oSpojenie1.ErrInfo?.ErrorMessage);
		Cleanup();
	}

	public void Dispose()
	{
		Cleanup();
		oSpojenie1.Disconnect();
	}

	/// <summary>
	/// Some of these steps can fail, such as dropping a table that does not exist yet. Exec's
	/// result is ignored so every step still runs.
	/// </summary>
	private void Cleanup()
	{
		Exec("delete from uhrady where id like 'SQLTEST%'");
		Exec("delete from pes2099");
		Exec("delete from uctzdroj.dbo.paramsam where kod like 'DBPOPL2099%'");
		Exec("drop table penale_browser2099");
		Exec("drop table pes2099");
	}

	private bool Exec(string cSql, params __Usual[] aArgs) => new SQLStatement(cSql, oSpojenie1).Execute(aArgs);

	private void Payment(string cId, int nRodcis, int nRodcis1, string cKsPopl, string cDruh, DateTime dUhr)
	{
		// The date goes in as dd/MM/yyyy text, the form ConvertDateStyles reads back with style
		// 103.
		Assert.True(Exec("insert into uhrady (id,rodcis,rodcis1,kspopl,druh,datuhr,suma) values (?,?,?,?,?,?,?)",
			cId, nRodcis, nRodcis1, cKsPopl, cDruh, dUhr.ToString("dd/MM/yyyy"), 12.5));
	}

	[Fact]
	public void TopOneOrderBy()
	{
		// 014 Urok1.prg.cs
		Assert.True(Exec("create table penale_browser2099 (vla_tmst varchar(30), i_splatka varchar(10), idbrowser int)"));
		// The rows are inserted out of order so that only the order by puts idbrowser 1 first. The
		// padded ' 1 ' must still match through ltrim(rtrim()).
		foreach (int n in new[] { 3, 1, 2 })
			Assert.True(Exec("insert into penale_browser2099 values (?, ?, ?)", "P1", " 1 ", n));
		string pPenale1 = "P1", cSplatka = "1";
		var oSel = new SQLSelect("Select top 1 * from penale_browser" + G_ROK + " where vla_tmst='" + pPenale1 + "' and ltrim(rtrim(i_splatka))='" + cSplatka + "' order by idbrowser", oSpojenie1);
		Assert.True(oSel.Execute());
		Assert.Equal(1, oSel.RecCount);
		Assert.Equal(1, (int)oSel.FIELDGET(new __Symbol("IDBROWSER")));
		Assert.Equal("P1", (string)oSel.FIELDGET("vla_tmst"));
		oSel.Skip();
		Assert.True(oSel.EoF);
	}

	[Fact]
	public void SelectIntoGlobalTempWithStrPairs()
	{
		// 014 PaymentsWindow.cs: pairs of the fee table that have a druh '6' payment, into ##pom_..., then dropped
		Assert.True(Exec("create table pes2099 (rodcis numeric(10), rodcis1 numeric(10), p_dan numeric(12,2))"));
		foreach (var a in new[] { new[] { 12, 3 }, new[] { 1, 23 }, new[] { 5, 5 } })
			Assert.True(Exec("insert into pes2099 values (?,?,0)", a[0], a[1]));
		Payment("SQLTEST1", 12, 3, "PES", "6", new DateTime(2099, 2, 1));
		Payment("SQLTEST2", 1, 2, "PES", "6", new DateTime(2099, 2, 1));   // "1"+"2" would match "12" without str's padding
		Payment("SQLTEST3", 5, 5, "PES", "1", new DateTime(2099, 2, 1));
		string cName = "##pom_pes_" + CCODE, property_ = "PES", stmt = "rodcis>0";
		// The drop gets its own transaction, and that commit is expected to succeed even when the
		// drop failed on an absent table.
		oSpojenie1.BeginTransaction();
		Exec("drop table " + cName);   // the part ignores this failure
		Assert.True(oSpojenie1.Commit());
		string ret = "select rodcis,rodcis1 into " + cName + " from " + "pes" + G_ROK;
		// str pads each number to a fixed width before concatenating. Of the fee rows, only (12,3)
		// has a druh '6' payment with the same pair: (1,23) has none and (5,5) pays druh '1'.
		ret += " where str(rodcis)+str(rodcis1) in (select str(rodcis)+str(rodcis1) from " +
			G_DBUHRADY + " where kspopl='" + property_ + "' and druh='6')";
		ret += " and " + stmt;
		oSpojenie1.BeginTransaction();
		Assert.True(Exec(ret), oSpojenie1.ErrInfo?.ErrorMessage);
		Assert.True(oSpojenie1.Commit());
		var oSel = new SQLSelect("select * from " + cName + " order by rodcis", oSpojenie1);
		Assert.Equal(1, oSel.RecCount);
		Assert.Equal(12.0, (double)oSel.FIELDGET(1));
		Assert.Equal(3.0, (double)oSel.FIELDGET(2));
		oSel.Close();
		Assert.True(Exec("drop table " + cName));
		// Once dropped, the temporary table is gone, so a select from it fails.
		Assert.False(new SQLSelect("select * from " + cName, oSpojenie1).Execute());
	}

	[Fact]
	public void CrossDatabaseParamsam()
	{
		// 018 KontrUhrady/Functions.prg.cs, on the accounting database's paramsam
		string DbYear = G_ROK;
		// The accounting database's paramsam is reached through a three-part name on the same
		// connection.
		Assert.True(Exec("insert into " + SQL_UCTZDROJ + ".dbo.paramsam (kod, hodnota) values (?, ?)", "DBPOPL" + DbYear, "popl2099"));
		var SQL_S1 = new SQLSelect("select hodnota from " + SQL_UCTZDROJ + ".dbo.paramsam where kod='DBPOPL" + DbYear + "'", oSpojenie1);
		SQL_S1.Execute();
		// A NIL Status marks a successful execute, the opposite of what
		// FailingStatementLeavesServerAtEoFWithError checks.
		Assert.True(SQL_S1.Status.IsNil);
		Assert.False(SQL_S1.EoF);
		Assert.Equal("popl2099", (string)SQL_S1.FIELDGET(new __Symbol("HODNOTA")));
	}

	[Fact]
	public void ConvertDateStyles()
	{
		// 014 PenaleOkno.HromadnyPrepocet.cs (style 103, uhrady's dates are text dd/mm/yyyy) and 005 Functions_aktualizujevidpopl.cs (char(10), style 104)
		Payment("SQLTEST4", 7, 1, "PES", "6", new DateTime(2098, 12, 31));
		Payment("SQLTEST5", 7, 1, "PES", "6", new DateTime(2099, 3, 15));
		string cVyraz = "select id,datuhr,convert(char(10),convert(datetime,datuhr,103),104) as datum_prihlasenia from uhrady where rodcis=7";
		// Style 103 reads the text dates as day/month/year and style 104 writes them
		// day.month.year. Only the payment after the year's first day passes, and it comes back
		// with dots.
		cVyraz += " and convert(datetime,datuhr,103)>convert(DATEtime,'01.01." + G_ROK + "',103)";
		var oKurzor = new SQLSelect(cVyraz, oSpojenie1);
		Assert.True(oKurzor.Execute(), oKurzor.ErrInfo?.ErrorMessage);
		Assert.Equal(1, oKurzor.RecCount);
		Assert.Equal("SQLTEST5", (string)oKurzor.FIELDGET("id"));
		Assert.Equal("15.03.2099", (string)oKurzor.FIELDGET("datum_prihlasenia"));
		Assert.Equal("15/03/2099", (string)oKurzor.FIELDGET("datuhr"));
	}

	[Fact]
	public void FailingStatementLeavesServerAtEoFWithError()
	{
		var oSel = new SQLSelect("select nosuchcolumn from " + G_DBUHRADY, oSpojenie1);
		Assert.False(oSel.Execute());
		Assert.True(oSel.EoF);
		Assert.True(oSel.BoF);
		Assert.False(oSel.Status.IsNil);
		Assert.Contains("nosuchcolumn", oSel.ErrInfo.ErrorMessage);
		// A failed execute leaves an empty cursor, so reading any field gives NIL.
		Assert.True(oSel.FIELDGET(1).IsNil);
	}
}
