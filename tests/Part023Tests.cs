using System;
using System.IO;
using XSharp;
using Xunit;
using G = Global.Functions;
using static XSharp.RT.Functions;
using static XSharp.Core.Functions;

// Part 023: the tax on real estate - the year table BytStaPoz filled from flats, buildings and land (shell menu
// "Daň z nehnuteľností"), and the sheet of building rows 15-29 opened from the buildings' window.
[CollectionDefinition("Part023", DisableParallelization = true)]
public class Part023Collection
{
}

[Collection("Part023")]
public class Part023Tests : IDisposable
{
	private const int VS = 23001;
	private static readonly ShellOkno oShell = G.oShellOkno ?? DANZNEH.Exe.Start.Spusti(Path.Combine(Path.GetDirectoryName(typeof(DANZNEH.Exe.Start).Assembly.Location), "DANZNEH.ini"));

	private static void Sql(string c)
	{
		Assert.True(oShell.StmtExec(c));
		oShell.Commit();
	}

	private static int Pocet(string cTable, string cWhere) => (int)UTILDZN.Functions.SelectPocet(cTable, cWhere);

	public Part023Tests()
	{
		Dispose();
		Sql("insert into byt2026 (tmst, rodcis, priezvisko, druh, ulica, r15a, r15b, p_dan_byt, p_dan_nebyt) values ('b1', " + VS + ", 'Test023', 'byt', 'Hlavná 1', 50, 10, 5, 2)");
		Sql("insert into byt2026 (tmst, rodcis, priezvisko, druh, ulica, r15a, r15b, p_dan_byt) values ('b2', " + VS + ", 'Test023', 'byt', 'Hlavná 3', 40, 0, 4)");
		Sql("insert into pozemky2026 (tmst, rodcis, priezvisko, druh, parcela, r13, r16, p_dan) values ('p1', " + VS + ", 'Test023', 'záhrada', '12/3', 300, 900, 9)");
		Sql("insert into stavby2026 (tmst, rodcis, priezvisko, druh, ulica, parcela, free1, free2, r15, r16, r17, r19, r18, r28, p_dan) values "
			+ "('s1', " + VS + ", 'Test023', 'a) garáž', 'Hlavná 1', '12/4', 'Z1', 1, 100, 200, 300, 10, 1000, 7, 30), "
			+ "('s2', " + VS + ", 'Test023', 'b) dielňa', 'Hlavná 1', '12/4', 'Z1', 2, 0, 0, 0, 0, 500, 3, 20)");
	}

	public void Dispose()
	{
		foreach (string t in new[] { "byt2026", "pozemky2026", "stavby2026", "bytstapoz2026" })
		{
			oShell.StmtExec("delete from " + t + " where rodcis=" + VS);
		}
		oShell.Commit();
	}

	[Fact]
	public void InsertRecords_FromMenu_FillBytStaPozPerObject()
	{
		foreach (string cPolozka in new[] { "InsertApartmentRecords", "InsertBuildingRecords", "InsertLandRecords" })
		{
			Assert.True((bool)Send(oShell, cPolozka, VS));
		}
		oShell.Commit();
		Assert.Equal(3, Pocet("bytstapoz2026", "rodcis=" + VS + " and objekt='BYT'"));
		Assert.Equal(2, Pocet("bytstapoz2026", "rodcis=" + VS + " and objekt='STAVBA'"));
		Assert.Equal(1, Pocet("bytstapoz2026", "rodcis=" + VS + " and objekt='POZEMOK' and p_dan=9 and cena_pozemku=900"));
		Assert.Equal(11.0, (double)UTILDZN.Functions.SelectValueNumeric("bytstapoz2026", "sum(p_dan)", "rodcis=" + VS + " and objekt='BYT'"));
	}

	[Fact]
	public void InsertApartmentRecords_SkipsFlatPartWithoutArea()
	{
		Assert.True((bool)Send(oShell, "InsertApartmentRecords", VS));
		Assert.Equal(0, Pocet("bytstapoz2026", "rodcis=" + VS + " and tmst='b2' and p_dan=0"));
		Assert.Equal(1, Pocet("bytstapoz2026", "rodcis=" + VS + " and tmst='b1' and p_dan=2 and plocha=10"));
		oShell.Rollback();
	}

	[Fact]
	public void StavbyOkno_ZobrazViac_ShowsRows15To29OfDeclaration()
	{
		G.G_RODCIS = VS;
		G.G_PRIEZV = "Test023";
		var oSel = new VO.SQLSelect("select * from stavby2026 where rodcis=" + VS + " order by tmst", G.oSpojenie1);
		oSel.Execute();
		var oStavby = new StavbyOkno(oShell, __Usual._NIL, oSel);
		VO.DialogWindow oSheet = null;
		VO.DialogWindow.ShowHook = d => oSheet = d;
		try
		{
			Send(oStavby, "btnZobrazViac");
		}
		finally
		{
			VO.DialogWindow.ShowHook = null;
		}
		Assert.IsType<ZobrazOkno2015>(oSheet);
		string Pole(string c) => AllTrim(AsString(IVarGet(IVarGet(oSheet, c), "TextValue")));
		Assert.Equal("100.00", Pole("PubField15"));
		Assert.Equal("10", Pole("PubField19"));
		Assert.Equal("500.00", Pole("PubField18b"));
		Assert.Equal("garáž", Pole("ContractText18a"));
		Assert.Equal("Ulica:Hlavná 1", Pole("oDCtxtUlica"));
		oStavby.EndWindow();
	}

	[Fact]
	public void ViacNaplnPUB2015_WithoutDeclaration_IsFalseAndSaysSo()
	{
		string cNadpis = null;
		VO.TextBox.Answer = t => { cNadpis = AsString(IVarGet(t, "Caption")); return 1; };
		try
		{
			Assert.False((bool)Send(oShell, "ViacNaplnPUB2015", "INA", VS.ToString()));
		}
		finally
		{
			VO.TextBox.Answer = null;
		}
		Assert.Equal("Neexistuje 1.záznam", cNadpis);
	}
}
