using System;
using System.IO;
using XSharp;
using Xunit;
using G = Global.Functions;
using static XSharp.RT.Functions;
using static XSharp.Core.Functions;

// Part 023: the dog tax and the vending machines opened from the shell's "Poplatky" menu for the payer, the
// real-estate object windows of the part's opener, and the tax on real estate - the year table BytStaPoz filled from flats, buildings and land (shell menu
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
		Sql("insert into byt2026 (tmst, rodcis, priezvisko, druh, ulica, r15a, r15b, p_dan_byt, p_dan_nebyt) values ('01.01.2026  10:00:00.001', " + VS + ", 'Test023', 'byt', 'Hlavná 1', 50, 10, 5, 2)");
		Sql("insert into byt2026 (tmst, rodcis, priezvisko, druh, ulica, r15a, r15b, p_dan_byt) values ('01.01.2026  10:00:00.002', " + VS + ", 'Test023', 'byt', 'Hlavná 3', 40, 0, 4)");
		Sql("insert into pozemky2026 (tmst, rodcis, priezvisko, druh, parcela, r13, r16, p_dan) values ('01.01.2026  10:00:00.003', " + VS + ", 'Test023', 'záhrada', '12/3', 300, 900, 9)");
		Sql("insert into stavby2026 (tmst, rodcis, priezvisko, druh, ulica, parcela, free1, free2, r15, r16, r17, r19, r18, r28, p_dan) values "
			+ "('01.01.2026  10:00:00.004', " + VS + ", 'Test023', 'a) garáž', 'Hlavná 1', '12/4', 'Z1', 1, 100, 200, 300, 10, 1000, 7, 30), "
			+ "('01.01.2026  10:00:00.005', " + VS + ", 'Test023', 'b) dielňa', 'Hlavná 1', '12/4', 'Z1', 2, 0, 0, 0, 0, 500, 3, 20)");
	}

	public void Dispose()
	{
		foreach (string t in new[] { "byt2026", "pozemky2026", "stavby2026", "bytstapoz2026", "pes2026", "sub_pes2026", "autpred", "sub_autpred", "zurnal" })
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
		Assert.Equal(0, Pocet("bytstapoz2026", "rodcis=" + VS + " and tmst='01.01.2026  10:00:00.002' and p_dan=0"));
		Assert.Equal(1, Pocet("bytstapoz2026", "rodcis=" + VS + " and tmst='01.01.2026  10:00:00.001' and p_dan=2 and plocha=10"));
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

	private static T Otvor<T>(string cPolozka) where T : class => __Usual.ToObject(Send(oShell, cPolozka)) as T;

	private static void Dogs()
	{
		G.G_RODCIS = VS;
		Sql("insert into pes2026 (tmst, rodcis, rodcis1, priezvisko, ks, prav, zvys) values ('01.02.2026  10:00:00.023', " + VS + ", 1, 'Test023', '31', '.F.', 50)");
		Sql("insert into sub_pes2026 (tmst, rodcis, rodcis1, porcis, druh, meno_psa, sadzba, predpis) values ('01.02.2026  10:00:00.023', " + VS + ", 1, 1, 'jazvečík', 'Rex', 20, 20), "
			+ "('01.02.2026  10:00:00.023', " + VS + ", 1, 1, 'jazvečík', 'Rex', 0, 0), ('01.02.2026  10:00:00.023', " + VS + ", 1, 2, 'pudel', 'Bella', 12, 12)");
	}

	[Fact]
	public void PesOkno_FromMenu_EditFormComputesTaxFromDogsAndSaves()
	{
		Dogs();
		var oZoznam = Otvor<PesOkno2013>("PesOkno");
		Assert.Equal(1, (int)IVarGet(oZoznam.Server, "RecCount"));
		oZoznam.Rôzne_Oprava();
		var oOprava = (PesOkno2013)G.oAktualneOkno;
		// two dogs in three rows, charges 32, relief 50 % of them
		Assert.Equal(3, G.auData.Length);
		Assert.Equal(16.0, (double)oOprava.PrepocetDane(), 2);
		oOprava.OK();
		Assert.Equal(1, Pocet("pes2026", "tmst='01.02.2026  10:00:00.023' and pocet=2 and predpis=32 and ulava=16 and p_dan=16"));
		oZoznam.EndWindow();
	}

	[Fact]
	public void PesOkno_PayerWithoutRecord_OffersNewOneAndInsertsIt()
	{
		G.G_RODCIS = VS;
		VO.TextBox.Answer = t => 6;
		try
		{
			var oZoznam = Otvor<PesOkno2013>("PesOkno");
			Assert.Equal(1, (int)IVarGet(oZoznam.Server, "RecCount"));
			oZoznam.EndWindow();
		}
		finally
		{
			VO.TextBox.Answer = null;
		}
		Assert.Equal(1, Pocet("pes2026", "rodcis=" + VS + " and rodcis1=0 and p_dan=0"));
	}

	[Fact]
	public void W_Autpred2013_FromMenu_RecalculationSavesTaxOfMachines()
	{
		G.G_RODCIS = VS;
		Sql("insert into autpred (tmst, rodcis, rodcis1, priezvisko, ks, prav, ulavaperc, p_dan) values ('01.02.2026  10:00:01.023', " + VS + ", 1, 'Test023', '31', '.F.', 10, 0)");
		Sql("insert into sub_autpred (tmst, rodcis, rodcis1, porcis, druh, sadzba, predpis) values ('01.02.2026  10:00:01.023', " + VS + ", 1, 1, 'nápoje', 100, 100), ('01.02.2026  10:00:01.023', " + VS + ", 1, 2, 'cukrovinky', 60, 50)");
		var oZoznam = Otvor<W_Autpred2013>("W_Autpred2013");
		Assert.Equal("AUTPRED", G.G_DBNAME);
		Assert.Equal(1, (int)IVarGet(oZoznam.Server, "RecCount"));
		VO.TextBox.Answer = t => 1;
		try
		{
			oZoznam.Užívateľ__1();
		}
		finally
		{
			VO.TextBox.Answer = null;
		}
		// machines 150, relief 10 %
		Assert.Equal(1, Pocet("autpred", "tmst='01.02.2026  10:00:01.023' and pocet=2 and predpis=150 and ulava=15 and p_dan=135"));
		Assert.Contains("135.00", System.IO.File.ReadAllText(Path.Combine(G.G_TEMP_TXT, "zobraz.txt")));
		oZoznam.EndWindow();
	}

	[Fact]
	public void RealEstateWindows_OpenThroughOpenerWithPayersObjects()
	{
		G.G_RODCIS = VS;
		Assert.Equal(2, (int)IVarGet(Otvor<StavbyOkno>("StavbyOkno").Server, "RecCount"));
		Assert.Equal(2, (int)IVarGet(Otvor<BytOkno>("BytOkno").Server, "RecCount"));
		var oPozemky = Otvor<PozemkyOkno>("PozemkyOkno");
		Assert.Equal("12/3", AllTrim(AsString(oPozemky.FIELDGET(new __Symbol("parcela")))));
	}

	[Fact]
	public void StmtExec_SqlError_IsShownAndFalse()
	{
		string cSprava = "";
		VO.TextBox.Answer = t => { cSprava += AsString(IVarGet(t, "Caption")) + "|"; return 1; };
		try
		{
			Assert.False(oShell.StmtExec("update pes2026 set nestlpec=1 where rodcis=" + VS));
		}
		finally
		{
			VO.TextBox.Answer = null;
			oShell.Rollback();
		}
		Assert.Contains("Chyba SQL", cSprava);
	}

	[Fact]
	public void DogBreeds_FromMenu_NewRowIsAddedToList()
	{
		var oZoznam = Otvor<TaxForms.W_DovodUhryz2013>("W_DovodUhryz2013");
		int nPocet = Pocet("pes_plemena", "1=1");
		Assert.Equal(nPocet, (int)IVarGet(oZoznam.Server, "RecCount"));
		string cId = AsString(oZoznam.InsDovodUhryz());
		oShell.Commit();
		try
		{
			Assert.Equal(1, Pocet("pes_plemena", "id='" + cId + "'"));
		}
		finally
		{
			Sql("delete from pes_plemena where id='" + cId + "'");
			oZoznam.EndWindow();
		}
	}
}
