using System;
using System.IO;
using XSharp;
using Xunit;
using G = Global.Functions;
using static XSharp.RT.Functions;

// Parts 033/015: the social-benefit fee window (JPD24) opened from the shell's menu for the current payer, its fee and save.
[CollectionDefinition("Part033", DisableParallelization = true)]
public class Part033Collection
{
}

[Collection("Part033")]
public class Part033Tests
{
	private const int RODCIS = 33001;

	private static ShellOkno Shell()
	{
		return G.oShellOkno ?? DANZNEH.Exe.Start.Spusti(Path.Combine(Path.GetDirectoryName(typeof(DANZNEH.Exe.Start).Assembly.Location), "DANZNEH.ini"));
	}

	private static void Sql(string c)
	{
		Assert.True(Shell().StmtExec(c));
		Shell().Commit();
	}

	/// <summary>The JPD24 window of the menu with one row of the payer, and its edit window over that row.</summary>
	private static (W_JPD24 oList, W_JPD24 oEdit) Otvor(string cPravoplatnost)
	{
		Shell();
		Zmaz();
		Sql("insert into jpd24" + G.G_ROK + " (tmst, rodcis, rodcis1, priezvisko, ks, prav, pravoplatnost, specifikacia, davkahot, davkaucet) values ('T033', "
			+ RODCIS + ", 1, 'Skúšobný', '99', '.F.', '" + cPravoplatnost + "', 'P', 10, 5)");
		G.G_RODCIS = RODCIS;
		var oList = (W_JPD24)__Usual.ToObject(Shell().NoMethod(new __Symbol("JPD24")));
		Assert.Equal(1, (int)IVarGet(oList.Server, "RecCount"));
		var oEdit = new W_JPD24(new __Usual(Shell()), __Usual._NIL, __Usual._NIL, new __Usual(oList));
		Assert.Equal("[Soc.dávky-oprava]", AsString(oEdit.Caption));
		return (oList, oEdit);
	}

	private static string Tabulka(string cFormat)
	{
		Shell();
		return cFormat + G.G_ROK;
	}

	private static void Zmaz()
	{
		Sql("delete from jpd24" + G.G_ROK + " where rodcis=" + RODCIS);
		Sql("delete from zurnal where rodcis=" + RODCIS);
	}

	private static __Usual PDan() => UTILDZN.Functions.SelectValueNumeric("jpd24" + G.G_ROK, "p_dan", "rodcis=" + RODCIS);

	[Fact]
	public void JPD24_FromMenu_ComputesFeeAndSaves()
	{
		var (oList, oEdit) = Otvor("01.26");
		IVarPut(oEdit, "davkaTovar", 2.5);
		Send(oEdit, "PrepocetDane");
		Assert.Equal(17.5, (double)IVarGet(oEdit, "p_dan"));
		Send(oEdit, "OK");
		Assert.Equal(17.5, (double)PDan());
		oList.EndWindow();
		Zmaz();
	}

	[Theory]
	[InlineData("13.26", "P", "mesiac")]
	[InlineData("01.26", "N", "špecifikáciu N")]
	public void JPD24_OK_RefusesBadMonthOrAmountWithoutClaim(string cPravoplatnost, string cSpecifikacia, string cSprava)
	{
		var (oList, oEdit) = Otvor(cPravoplatnost);
		IVarPut(oEdit, "specifikacia", cSpecifikacia);
		IVarPut(oEdit, "davkaspolu", 15);
		string cText = "";
		VO.TextBox.Answer = t => { cText += t.Message + t.Caption; return 1; };
		try
		{
			Send(oEdit, "PrepocetDane");
			Send(oEdit, "OK");
		}
		finally
		{
			VO.TextBox.Answer = null;
		}
		Assert.Contains(cSprava, cText);
		Assert.Equal(0.0, (double)PDan());
		oEdit.EndWindow();
		oList.EndWindow();
		Zmaz();
	}

	[Theory]
	[InlineData("Užívateľ__1", 15.0)]
	[InlineData("Užívateľ__2", 0.0)]
	public void JPD24_CelkPrepocet_RewritesChangedRowsOrOnlyChecks(string cMenu, double nPDan)
	{
		var (oList, oEdit) = Otvor("01.26");
		oEdit.EndWindow();
		VO.DialogWindow.ShowHook = d => Send(d, d is DialogPrepocet ? "Zmenene" : "EndDialog");
		VO.TextBox.Answer = t => 1;
		try
		{
			Send(oList, cMenu);
		}
		finally
		{
			VO.DialogWindow.ShowHook = null;
			VO.TextBox.Answer = null;
		}
		Assert.Equal(nPDan, (double)PDan());
		oList.EndWindow();
		Zmaz();
	}

	/// <summary>The window of a menu entry over the payer's one row (inserted by cInsert), and its edit window over that row.</summary>
	private static (T oList, T oEdit) Otvor<T>(string cMenu, string cTable, string cInsert) where T : VO.DataWindow
	{
		Shell();
		Sql("delete from " + cTable + " where rodcis=" + RODCIS);
		Sql(cInsert);
		G.G_RODCIS = RODCIS;
		var oList = (T)__Usual.ToObject(Shell().NoMethod(new __Symbol(cMenu)));
		return (oList, (T)Activator.CreateInstance(typeof(T), new object[] { new __Usual[] { new __Usual(Shell()), __Usual._NIL, __Usual._NIL, new __Usual(oList) } }));
	}

	[Fact]
	public void SocialneP_FromMenu_SavesDependenceAndBalance()
	{
		string cTable = Tabulka("socialnep");
		var (oList, oEdit) = Otvor<W_SocialneP>("SOCIALNEP", cTable, "insert into " + cTable + " (tmst, rodcis, rodcis1, priezvisko, ks, prav, pravoplatnost, specifikacia, uhrp_dan) values ('T033S', "
			+ RODCIS + ", 1, 'Skúšobný', '99', '.F.', '01.26', 'P', 12.5)");
		IVarPut(oEdit, "odkazanost1", "I.");
		Send(oEdit, "PrepocetDane");
		Send(oEdit, "OK");
		Assert.Equal(-12.5, (double)UTILDZN.Functions.SelectValueNumeric(cTable, "spolu", "rodcis=" + RODCIS));
		Assert.Equal(1, (int)UTILDZN.Functions.SelectPocet(cTable, "rodcis=" + RODCIS + " and odkazanost1='I.' and dat_jpd is null"));
		oList.EndWindow();
		Sql("delete from " + cTable + " where rodcis=" + RODCIS);
		Zmaz();
	}

	[Theory]
	[InlineData("Hrob033", 20.5, "")]
	[InlineData("Iný hrob", -1.0, "Nenachádza sa v KOEF")]
	public void Hroby_FromMenu_FeeOfGraveKindAndTenYearLease(string cDruh, double nPDan, string cSprava)
	{
		string cTable = Tabulka("hroby");
		Sql("delete from koef where tmst='T033H'");
		Sql("insert into koef (rok, skratka, druh, popis, param1, tmst) values ('" + G.G_ROK + "', 'HRO', '033', 'Hrob033', 20.5, 'T033H')");
		var (oList, oEdit) = Otvor<W_Hroby>("HROBY", cTable, "insert into " + cTable + " (tmst, rodcis, rodcis1, priezvisko, ks, prav, spec_hrobu, datumod, datumdo) values ('T033H', "
			+ RODCIS + ", 1, 'Skúšobný', '99', '.F.', '" + cDruh + "', '01.03." + G.G_ROK + "', '          ')");
		string cText = "";
		VO.TextBox.Answer = t => { cText += t.Caption + t.Message; return 1; };
		try
		{
			Assert.Equal(nPDan, (double)Send(oEdit, "PrepocetDane"));
			Send(oEdit, "OK");
		}
		finally
		{
			VO.TextBox.Answer = null;
		}
		Assert.Contains(cSprava, cText);
		if (nPDan > 0)
		{
			Assert.Equal(1, (int)UTILDZN.Functions.SelectPocet(cTable, "rodcis=" + RODCIS + " and p_dan=20.5 and datumdo='01.03." + (int.Parse(G.G_ROK) + 10) + "'"));
		}
		oList.EndWindow();
		Sql("delete from " + cTable + " where rodcis=" + RODCIS);
		Sql("delete from koef where tmst='T033H'");
		Zmaz();
	}

	[Fact]
	public void Ubytkap_FromMenu_FeeOfCapacityLessReliefSaved()
	{
		string cTable = Tabulka("ubytkap");
		var (oList, oEdit) = Otvor<W_Ubyt>("UBYTKAP", cTable, "insert into " + cTable + " (tmst, rodcis, rodcis1, priezvisko, ks, prav, ubytkap, sadzba, ulava, uhrp_dan) values ('T033U', "
			+ RODCIS + ", 1, 'Penzión', '99', '.F.', 10, 1.5, 2, 5)");
		IVarPut(oEdit, "ubytkap", 12);
		Assert.Equal(16.0, (double)Send(oEdit, "PrepocetDane"));
		Send(oEdit, "OK");
		Assert.Equal(1, (int)UTILDZN.Functions.SelectPocet(cTable, "rodcis=" + RODCIS + " and ubytkap=12 and p_dan=16 and spolu=11 and priezvisko='Penzión'"));
		Assert.Equal(1, (int)UTILDZN.Functions.SelectPocet("zurnal", "rodcis=" + RODCIS + " and tabulka like '" + cTable + "' and operacia='U'"));
		oList.EndWindow();
		Sql("delete from " + cTable + " where rodcis=" + RODCIS);
		Zmaz();
	}

	[Fact]
	public void Ubytkap_EmptyFee_OpensOnItsNewBlankRow()
	{
		string cTable = Tabulka("ubytkap");
		Shell();
		Sql("delete from " + cTable + " where rodcis=" + RODCIS);
		G.G_RODCIS = RODCIS;
		G.G_FORMAT = new[] { cTable.ToUpperInvariant() };
		var oOkno = (W_Ubyt)__Usual.ToObject(Accommodation.Functions.F_OpenPoplatokOkno(false, G.G_FORMAT[0], true, __Usual._NIL, true, __Usual._NIL, true));
		Assert.Equal(1, (int)IVarGet(oOkno.Server, "RecCount"));
		Assert.Equal(1, (int)UTILDZN.Functions.SelectPocet("zurnal", "rodcis=" + RODCIS + " and tabulka like '" + cTable + "' and operacia='N'"));
		oOkno.EndWindow();
		Sql("delete from " + cTable + " where rodcis=" + RODCIS);
		Zmaz();
	}
}

// Part 031: the accommodation list's commands that its menus offer (new row, copy, delete, whole recalculation, owner change).
[Collection("Part033")]
public class Part031Tests : IDisposable
{
	private const int RODCIS = 31001, RODCIS2 = 31002;
	private static ShellOkno Shell => G.oShellOkno ?? DANZNEH.Exe.Start.Spusti(Path.Combine(Path.GetDirectoryName(typeof(DANZNEH.Exe.Start).Assembly.Location), "DANZNEH.ini"));
	private static int Pocet(string cWhere) => (int)UTILDZN.Functions.SelectPocet("ubytkap" + G.G_ROK, cWhere);

	private static void Sql(string c)
	{
		Assert.True(Shell.StmtExec(c));
		Shell.Commit();
	}

	public Part031Tests()
	{
		Dispose();
		Sql("insert into evidpopl (tmst, rodcis, priezvisko, prav) values ('T031A', " + RODCIS + ", 'Penzión', '.F.'), ('T031B', " + RODCIS2 + ", 'Hotel', '.F.')");
		VO.TextBox.Answer = t => 6;
		G.G_RODCIS = RODCIS;
	}

	public void Dispose()
	{
		VO.TextBox.Answer = null;
		VO.DialogWindow.ShowHook = null;
		foreach (var u in Shell.GetAllChildren()) Send(u, "EndWindow");
		foreach (string c in new[] { "ubytkap" + G.G_ROK, "evidpopl", "zurnal" }) Sql("delete from " + c + " where rodcis in (" + RODCIS + "," + RODCIS2 + ")");
	}

	[Fact]
	public void NovaVeta_KopiaZaznamu_VymazVetu_FromTheListMenus()
	{
		var oZoznam = User.Menu(Shell, "Poplatky", "UBYTKAP");
		User.Menu(oZoznam, "Rôzne", "Nová veta");
		Assert.Equal(1, Pocet("rodcis=" + RODCIS + " and rodcis1=1 and priezvisko='Penzión'"));
		Assert.True(System.Linq.Enumerable.Any(Shell.GetAllChildren(), u => AsString(IVarGet(u, "Caption")).StartsWith("[Ubytovanie-oprava]")));
		User.Menu(oZoznam, "Užívateľ", "KopiaZaznamu");
		Assert.Equal(1, Pocet("rodcis=" + RODCIS + " and rodcis1=2"));
		User.Menu(oZoznam, "Rôzne", "Vymaž vetu");
		Assert.Equal(1, Pocet("rodcis=" + RODCIS));
		Assert.Equal(1, (int)UTILDZN.Functions.SelectPocet("zurnal", "rodcis=" + RODCIS + " and operacia='V'"));
	}

	[Fact]
	public void Uzivatel1_RecomputesEveryRow_Uzivatel7_MovesTheRow()
	{
		Sql("insert into ubytkap" + G.G_ROK + " (tmst, rodcis, rodcis1, priezvisko, ks, prav, ubytkap, sadzba, ulava) values ('T031U', " + RODCIS + ", 1, 'Penzión', '99', '.F.', 10, 1.5, 2)");
		var oZoznam = User.Menu(Shell, "Poplatky", "UBYTKAP");	// the settings (CelkovyPrepocet) allow the whole recalculation
		VO.DialogWindow.ShowHook = d => Send(d, "Vsetky");
		User.Menu(oZoznam, "Užívateľ", "1");
		Assert.Equal((13.0, 13.0), ((double)UTILDZN.Functions.SelectValueNumeric("ubytkap" + G.G_ROK, "p_dan", "rodcis=" + RODCIS), (double)UTILDZN.Functions.SelectValueNumeric("ubytkap" + G.G_ROK, "spolu", "rodcis=" + RODCIS)));
		VO.DialogWindow.ShowHook = d => { Send(d, "SetValue", RODCIS2); Send(d, "PBOK"); };
		User.Menu(oZoznam, "Užívateľ", "7");
		Assert.Equal(1, Pocet("rodcis=" + RODCIS2 + " and priezvisko='Hotel'"));
	}
}

// Part 033: the social benefits JPD27, JPDFV and social care from the menu: a new row, its form computes and saves.
[Collection("Part033")]
public class Part033MenuTests : IDisposable
{
	private const int RODCIS = 33101;
	private static ShellOkno Shell => G.oShellOkno ?? DANZNEH.Exe.Start.Spusti(Path.Combine(Path.GetDirectoryName(typeof(DANZNEH.Exe.Start).Assembly.Location), "DANZNEH.ini"));

	private static void Sql(string c)
	{
		Assert.True(Shell.StmtExec(c));
		Shell.Commit();
	}

	public Part033MenuTests()
	{
		Dispose();
		Sql("insert into evidpopl (tmst, rodcis, priezvisko, prav) values ('T033M', " + RODCIS + ", 'Odkázaný', '.F.')");
		G.G_RODCIS = RODCIS;
		VO.TextBox.Answer = t => 1;
	}

	public void Dispose()
	{
		VO.TextBox.Answer = null;
		foreach (var u in Shell.GetAllChildren()) Send(u, "EndWindow");
		foreach (string c in new[] { "zmluvynajb" + G.G_ROK, "jpd27" + G.G_ROK, "jpdfv" + G.G_ROK, "socialnep" + G.G_ROK, "evidpopl", "zurnal" }) Sql("delete from " + c + " where rodcis=" + RODCIS);
	}

	[Theory]
	[InlineData("JPD27", 100.0)]
	[InlineData("JPDFV", 100.0)]
	[InlineData("SOCIALNEP", 0.0)]
	public void NovaVeta_FormComputesTheBenefitAndSaves(string cMenu, double nPDan)
	{
		var oZoznam = User.Menu(Shell, "Poplatky", cMenu);
		User.Menu(oZoznam, "Rôzne", "Nová veta");
		var oOprava = (VO.Window)System.Linq.Enumerable.Single(System.Linq.Enumerable.Select(Shell.GetAllChildren(), u => __Usual.ToObject(u)), w => ((VO.Window)w).Caption.StartsWith("[Soc.dávky-oprava]"));
		User.Type(oOprava, "pravoplatnost", "01." + G.G_ROK.Substring(2));
		User.Type(oOprava, "uhrp_dan", "30");
		if (cMenu != "SOCIALNEP") User.Type(oOprava, "davkaHot", "100");
		User.Menu(oOprava, "Okno", "OK");
		Assert.Equal(1, (int)UTILDZN.Functions.SelectPocet(cMenu + G.G_ROK, "rodcis=" + RODCIS + " and p_dan=" + nPDan + " and spolu=" + (nPDan - 30)));
	}

	[Fact]
	public void ZmluvyBP1_NewContract_FormSavesTheRent()
	{
		User.Menu(Shell, "Evidencia", "EvidOkno");	// the register, whose row gives the contract's VS
		G.G_RODCIS = RODCIS;
		var oZoznam = User.Menu(Shell, "Poplatky", "ZmluvyBP1");
		Assert.StartsWith("[Zmluvy]", oZoznam.Caption);
		User.Menu(oZoznam, "Rôzne", "Nová veta");
		var oOprava = (VO.Window)System.Linq.Enumerable.Single(System.Linq.Enumerable.Select(Shell.GetAllChildren(), u => __Usual.ToObject(u)), w => ((VO.Window)w).Caption.StartsWith("[Zmluvy-oprava]"));
		User.Type(oOprava, "najom1", "120");
		User.Type(oOprava, "EVC", "B-7");
		User.Menu(oOprava, "Okno", "OK");
		Assert.Equal(1, (int)UTILDZN.Functions.SelectPocet("zmluvynajb" + G.G_ROK, "rodcis=" + RODCIS + " and najom1=120 and evc='B-7' and priezvisko='Odkázaný'"));
	}
}
