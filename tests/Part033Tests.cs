using System;
using XSharp;
using Xunit;
using G = Global.Functions;
using static XSharp.RT.Functions;

// Parts 033/031: the social-benefit fee (JPD24) and accommodation forms opened from the shell's menu for the current payer, their fee and save.
[CollectionDefinition("Part033", DisableParallelization = true)]
public class Part033Collection
{
}

[Collection("Part033")]
public class Part033Tests
{
	private const int RODCIS = 33001;


	/// <summary>The list of a menu entry over the payer's one row (inserted by cInsert), and the edit form that Rôzne > Oprava opens over it.</summary>
	private static (VO.Window oList, VO.Window oEdit) Otvor(string cMenu, string cInsert, string cCaption)
	{
		User.Sql(cInsert);
		G.G_RODCIS = RODCIS;
		var oList = User.Menu(User.Shell, "Poplatky", cMenu);
		User.Menu(oList, "Rôzne", "Oprava");
		return (oList, System.Linq.Enumerable.Single(System.Linq.Enumerable.OfType<VO.Window>(System.Linq.Enumerable.Select(User.Shell.GetAllChildren(), u => __Usual.ToObject(u))), w => w.Caption.StartsWith(cCaption)));
	}

	/// <summary>The JPD24 list with one row of the payer, and its edit form.</summary>
	private static (VO.Window oList, VO.Window oEdit) Otvor(string cPravoplatnost)
	{
		Zmaz();
		return Otvor("JPD24", "insert into jpd24" + G.G_ROK + " (tmst, rodcis, rodcis1, priezvisko, ks, prav, pravoplatnost, specifikacia, davkahot, davkaucet) values ('T033', "
			+ RODCIS + ", 1, 'Skúšobný', '99', '.F.', '" + cPravoplatnost + "', 'P', 10, 5)", "[Soc.dávky-oprava]");
	}

	private static void Zmaz()
	{
		foreach (var u in User.Shell.GetAllChildren()) Send(u, "EndWindow");
		User.Sql("delete from jpd24" + G.G_ROK + " where rodcis=" + RODCIS);
		User.Sql("delete from zurnal where rodcis=" + RODCIS);
	}

	private static __Usual PDan() => UTILDZN.Functions.SelectValueNumeric("jpd24" + G.G_ROK, "p_dan", "rodcis=" + RODCIS);

	[Fact]
	public void JPD24_FromMenu_ComputesFeeAndSaves()
	{
		var (_, oEdit) = Otvor("01.26");
		User.Type(oEdit, "davkaTovar", "2.5");
		User.Menu(oEdit, "Okno", "OK");
		Assert.Equal(17.5, (double)PDan());
		Zmaz();
	}

	[Theory]
	[InlineData("13.26", "P", "mesiac")]
	[InlineData("01.26", "N", "špecifikáciu N")]
	public void JPD24_OK_RefusesBadMonthOrAmountWithoutClaim(string cPravoplatnost, string cSpecifikacia, string cSprava)
	{
		var (_, oEdit) = Otvor(cPravoplatnost);
		string cText = "";
		VO.TextBox.Answer = t => { cText += t.Message + t.Caption; return 1; };
		try
		{
			User.Type(oEdit, "specifikacia", cSpecifikacia);
			User.Type(oEdit, "davkaspolu", "15");
			User.Menu(oEdit, "Okno", "OK");
		}
		finally
		{
			VO.TextBox.Answer = null;
		}
		Assert.Contains(cSprava, cText);
		Assert.Equal(0.0, (double)PDan());
		Zmaz();
	}

	[Theory]
	[InlineData("1", 15.0)]
	[InlineData("2", 0.0)]
	[InlineData("CelkPrepocet", 15.0)]
	public void JPD24_CelkPrepocet_RewritesChangedRowsOrOnlyChecks(string cPolozka, double nPDan)
	{
		var (oList, oEdit) = Otvor("01.26");
		oEdit.EndWindow();
		VO.DialogWindow.ShowHook = d => Send(d, d is DialogPrepocet ? "Zmenene" : "EndDialog");
		VO.TextBox.Answer = t => 1;
		try
		{
			User.Menu(oList, "Užívateľ", cPolozka);
		}
		finally
		{
			VO.DialogWindow.ShowHook = null;
			VO.TextBox.Answer = null;
		}
		Assert.Equal(nPDan, (double)PDan());
		Zmaz();
	}

	[Fact]
	public void Ubytkap_FromMenu_FeeOfCapacityLessReliefSaved()
	{
		Zmaz();
		string cTable = "ubytkap" + G.G_ROK;
		User.Sql("delete from " + cTable + " where rodcis=" + RODCIS);
		// a payment of 5 paired with the row: its paid amount
		User.Sql("insert into uhrady (id, rodcis, rodcis1, kspopl, druh, dd, suma, a_rok) values ('T033U', " + RODCIS + ", 1, '99', '6', 'DaP', 5, '2026')");
		var (_, oEdit) = Otvor("UBYTKAP", "insert into " + cTable + " (tmst, rodcis, rodcis1, priezvisko, ks, prav, ubytkap, sadzba, ulava) values ('T033U', "
			+ RODCIS + ", 1, 'Penzión', '99', '.F.', 10, 1.5, 2)", "[Ubytovanie-oprava]");
		User.Type(oEdit, "ubytkap", "12");
		User.Menu(oEdit, "Okno", "OK");
		Assert.Equal(1, (int)UTILDZN.Functions.SelectPocet(cTable, "rodcis=" + RODCIS + " and ubytkap=12 and p_dan=16 and spolu=11 and priezvisko='Penzión'"));
		Assert.Equal(1, (int)UTILDZN.Functions.SelectPocet("zurnal", "rodcis=" + RODCIS + " and tabulka like '" + cTable + "' and operacia='U'"));
		Zmaz();
		User.Sql("delete from " + cTable + " where rodcis=" + RODCIS);
		User.Sql("delete from uhrady where rodcis=" + RODCIS);
	}
}

// Part 031: the accommodation list's commands that its menus offer (new row, copy, delete, whole recalculation, owner change).
[Collection("Part033")]
public class Part031Tests : IDisposable
{
	private const int RODCIS = 31001, RODCIS2 = 31002;
	private static int Pocet(string cWhere) => (int)UTILDZN.Functions.SelectPocet("ubytkap" + G.G_ROK, cWhere);

	public Part031Tests()
	{
		Dispose();
		User.Sql("insert into evidpopl (tmst, rodcis, priezvisko, prav) values ('T031A', " + RODCIS + ", 'Penzión', '.F.'), ('T031B', " + RODCIS2 + ", 'Hotel', '.F.')");
		VO.TextBox.Answer = t => 6;
		G.G_RODCIS = RODCIS;
	}

	public void Dispose()
	{
		VO.TextBox.Answer = null;
		VO.DialogWindow.ShowHook = null;
		foreach (var u in User.Shell.GetAllChildren()) Send(u, "EndWindow");
		foreach (string c in new[] { "ubytkap" + G.G_ROK, "evidpopl", "zurnal", "uhrady" }) User.Sql("delete from " + c + " where rodcis in (" + RODCIS + "," + RODCIS2 + ")");
	}

	[Fact]
	public void NovaVeta_KopiaZaznamu_VymazVetu_FromTheListMenus()
	{
		var oZoznam = User.Menu(User.Shell, "Poplatky", "UBYTKAP");
		User.Menu(oZoznam, "Rôzne", "Nová veta");
		Assert.Equal(1, Pocet("rodcis=" + RODCIS + " and rodcis1=1 and priezvisko='Penzión'"));
		Assert.True(System.Linq.Enumerable.Any(User.Shell.GetAllChildren(), u => AsString(IVarGet(u, "Caption")).StartsWith("[Ubytovanie-oprava]")));
		User.Menu(oZoznam, "Užívateľ", "KopiaZaznamu");
		Assert.Equal(1, Pocet("rodcis=" + RODCIS + " and rodcis1=2"));
		User.Menu(oZoznam, "Rôzne", "Vymaž vetu");
		Assert.Equal(1, Pocet("rodcis=" + RODCIS));
		Assert.Equal(1, (int)UTILDZN.Functions.SelectPocet("zurnal", "rodcis=" + RODCIS + " and operacia='V'"));
	}

	/// <summary>Under Verzia Dratadex and Solvitro the opener sends the shell its own names: the list opens and its Nová veta writes a row.</summary>
	[Theory]
	[InlineData("Dratadex")]
	[InlineData("Solvitro")]
	public void OtherVersions_OpenTheListAndItsNovaVeta(string cVerzia)
	{
		string cStara = G.G_VERSION;
		G.G_VERSION = cVerzia;
		try
		{
			var oZoznam = User.Menu(User.Shell, "Poplatky", "UBYTKAP");
			User.Menu(oZoznam, "Rôzne", "Nová veta");
			Assert.Equal(1, Pocet("rodcis=" + RODCIS + " and rodcis1=1"));
		}
		finally { G.G_VERSION = cStara; }
	}

	/// <summary>Užívateľ 6 lists the row's payments of the accommodation fee's code, not those of the dog tax (the settings' KS).</summary>
	[Fact]
	public void Uzivatel6_ListsThePaymentsOfTheAccommodationFee()
	{
		User.Sql("insert into ubytkap" + G.G_ROK + " (tmst, rodcis, rodcis1, priezvisko, ks, prav) values ('T031U', " + RODCIS + ", 1, 'Penzión', '99', '.F.')");
		User.Sql("insert into uhrady (id, datuhr, suma, rodcis, rodcis1, kspopl) select 'T031P' || n, '10/04/" + G.G_ROK + "', s, " + RODCIS + ", 1, k from (values (1, 6.25, "
			+ "(select kspopl from uctzdroj.cispopl where ks='ubytkap' and rok='" + G.G_ROK + "')), (2, 9.75, '31')) v(n, s, k)");
		var oZoznam = User.Menu(User.Shell, "Poplatky", "UBYTKAP");
		string cUhrady = null;
		VO.DialogWindow.ShowHook = d => cUhrady = d.GetControl("UHRADY").TextValue;
		User.Menu(oZoznam, "Užívateľ", "6");
		Assert.Contains("6.25", cUhrady);
		Assert.DoesNotContain("9.75", cUhrady);
	}

	/// <summary>Užívateľ 1 and Užívateľ > CelkPrepocet journal a recomputed row once, as the other fees' recount does.</summary>
	[Theory]
	[InlineData("1")]
	[InlineData("CelkPrepocet")]
	public void Recount_JournalsEachChangedRowOnce(string cPolozka)
	{
		User.Sql("insert into ubytkap" + G.G_ROK + " (tmst, rodcis, rodcis1, priezvisko, ks, prav, ubytkap, sadzba, ulava) values ('T031U', " + RODCIS + ", 1, 'Penzión', '99', '.F.', 10, 1.5, 2)");
		var oZoznam = User.Menu(User.Shell, "Poplatky", "UBYTKAP");
		VO.DialogWindow.ShowHook = d => Send(d, "Vsetky");
		User.Menu(oZoznam, "Užívateľ", cPolozka);
		Assert.Equal(1, (int)UTILDZN.Functions.SelectPocet("zurnal", "rodcis=" + RODCIS + " and operacia='U' and hodnota=13"));
	}

	[Fact]
	public void Uzivatel1_RecomputesEveryRow_Uzivatel7_MovesTheRow()
	{
		User.Sql("insert into ubytkap" + G.G_ROK + " (tmst, rodcis, rodcis1, priezvisko, ks, prav, ubytkap, sadzba, ulava) values ('T031U', " + RODCIS + ", 1, 'Penzión', '99', '.F.', 10, 1.5, 2)");
		var oZoznam = User.Menu(User.Shell, "Poplatky", "UBYTKAP");	// the settings (CelkovyPrepocet) allow the whole recalculation
		VO.DialogWindow.ShowHook = d => Send(d, "Vsetky");
		User.Menu(oZoznam, "Užívateľ", "1");
		Assert.Equal((13.0, 13.0), ((double)UTILDZN.Functions.SelectValueNumeric("ubytkap" + G.G_ROK, "p_dan", "rodcis=" + RODCIS), (double)UTILDZN.Functions.SelectValueNumeric("ubytkap" + G.G_ROK, "spolu", "rodcis=" + RODCIS)));
		VO.DialogWindow.ShowHook = d => { Send(d, "SetValue", RODCIS2); Send(d, "PBOK"); };
		User.Menu(oZoznam, "Užívateľ", "7");
		Assert.Equal(1, Pocet("rodcis=" + RODCIS2 + " and priezvisko='Hotel'"));
	}

	/// <summary>Nová veta in the list of the payer clicked back after another was chosen in the register: the new row is the list payer's
	/// next, the form opens on it and OK writes the relief there, no other row changes; the register's payer is the current one again.</summary>
	[Fact]
	public void NovaVeta_InTheListOfAPayerTheRegisterLeft_IsThatPayersNextRow_TheFormWritesIt()
	{
		User.Sql("insert into ubytkap" + G.G_ROK + " (tmst, rodcis, rodcis1, priezvisko, ks, prav, ubytkap, sadzba) values ('T031U', " + RODCIS + ", 1, 'Penzión', '99', '.F.', 10, 1.5)");
		User.Shell.Show();
		var oRegister = User.Menu(User.Shell, "Evidencia", "EvidOkno");
		User.Type(oRegister, "PRIEZVHLADAJ", "Penzión");
		var oZoznam = User.Menu(User.Shell, "Poplatky", "UBYTKAP");
		oRegister.__Form.Activate();
		User.Type(oRegister, "PRIEZVHLADAJ", "Hotel");
		oZoznam.__Form.Activate();
		var oOprava = User.Menu(oZoznam, "Rôzne", "Nová veta");
		Assert.StartsWith("[Ubytovanie-oprava]", oOprava.Caption);
		User.Type(oOprava, "ulava", "5");
		User.Menu(oOprava, "Okno", "OK");
		Assert.Equal(1, Pocet("rodcis=" + RODCIS + " and rodcis1=2 and ulava=5 and priezvisko='Penzión'"));
		Assert.Equal(1, Pocet("tmst='T031U' and rodcis1=1 and ulava=0 and p_dan=0"));
		Assert.Equal(0, Pocet("rodcis=" + RODCIS2));
		Assert.Equal(RODCIS2, (int)G.G_RODCIS);
	}

	/// <summary>Užívateľ 7 from the edit form moves the list's row as from the list; the form closes without writing what was typed and the
	/// list shows the payer's remaining row.</summary>
	[Fact]
	public void Uzivatel7_FromTheEditForm_MovesTheRow_TheFormClosesWithoutWriting()
	{
		User.Sql("insert into ubytkap" + G.G_ROK + " (tmst, rodcis, rodcis1, priezvisko, ks, prav, ubytkap, sadzba, p_dan) values ('T031U', " + RODCIS + ", 1, 'Penzión', '99', '.F.', 10, 1.5, 0), "
			+ "('T031V', " + RODCIS + ", 2, 'Penzión', '99', '.F.', 4, 2, 8)");
		var oZoznam = (VO.DataWindow)User.Menu(User.Shell, "Poplatky", "UBYTKAP");
		var oOprava = User.Menu(oZoznam, "Rôzne", "Oprava");
		User.Type(oOprava, "ulava", "5");
		VO.DialogWindow.ShowHook = d => { Send(d, "SetValue", RODCIS2); Send(d, "PBOK"); };
		User.Menu(oOprava, "Užívateľ", "7");
		Assert.Equal(1, Pocet("tmst='T031U' and rodcis=" + RODCIS2 + " and priezvisko='Hotel' and ulava=0"));
		Assert.Equal(1, Pocet("tmst='T031V' and rodcis=" + RODCIS + " and ulava=0 and p_dan=8"));
		Assert.Equal(1, (int)UTILDZN.Functions.SelectPocet("zurnal", "tmst='T031U' and operacia='U' and rodcis=" + RODCIS2));
		Assert.True(oOprava.__Form.IsDisposed);
		Assert.Equal(1, (int)IVarGet(oZoznam.Server, "RecCount"));
	}

	/// <summary>The edit form's Užívateľ 2, 1, CelkPrepocet and KopiaZaznamu work on its list's rows as from the list: the recount writes the
	/// fees and the form shows its row's, the copy is the payer's next row and the form goes on to it; OK writes the copy only.</summary>
	[Fact]
	public void EditFormsUserCommands_WorkOnTheListsRows_OKWritesTheFormsRow()
	{
		User.Sql("insert into ubytkap" + G.G_ROK + " (tmst, rodcis, rodcis1, priezvisko, ks, prav, ubytkap, sadzba, ulava, p_dan) values ('T031U', " + RODCIS + ", 1, 'Penzión', '99', '.F.', 10, 1.5, 2, 0), "
			+ "('T031V', " + RODCIS + ", 2, 'Penzión', '99', '.F.', 4, 2, 0, 0)");
		var oZoznam = User.Menu(User.Shell, "Poplatky", "UBYTKAP");
		var oOprava = User.Menu(oZoznam, "Rôzne", "Oprava");
		VO.DialogWindow.ShowHook = d => Send(d, "Vsetky");
		User.Menu(oOprava, "Užívateľ", "2");
		Assert.Equal(2, Pocet("rodcis=" + RODCIS + " and p_dan=0"));
		User.Menu(oOprava, "Užívateľ", "1");
		Assert.Equal(2, Pocet("tmst='T031U' and p_dan=13 or tmst='T031V' and p_dan=8"));
		Assert.Equal(13.0, (double)oOprava.GetControl("p_dan").Value);
		User.Menu(oOprava, "Užívateľ", "CelkPrepocet");
		User.Menu(oOprava, "Užívateľ", "KopiaZaznamu");
		Assert.Equal(3, (int)oOprava.GetControl("rodcis1").Value);
		User.Type(oOprava, "pozn", "kópia");
		User.Menu(oOprava, "Okno", "OK");
		Assert.Equal(1, Pocet("rodcis=" + RODCIS + " and rodcis1=3 and p_dan=13 and pozn='kópia'"));
		Assert.Equal(2, Pocet("rodcis=" + RODCIS + " and rodcis1<3 and coalesce(pozn, '')=''"));
	}

	/// <summary>Vymaž vetu in the edit form of the second of three rows deletes it as from the list (journaled); the form shows the row the list
	/// moved to and OK writes that row only.</summary>
	[Fact]
	public void VymazVetu_FromTheEditForm_TheFormWritesTheRowTheListMovedTo()
	{
		User.Sql("insert into ubytkap" + G.G_ROK + " (tmst, rodcis, rodcis1, priezvisko, ks, prav) select 'T031' || n, " + RODCIS + ", n, 'Penzión', '99', '.F.' from generate_series(1, 3) n");
		var oZoznam = (VO.DataWindow)User.Menu(User.Shell, "Poplatky", "UBYTKAP");
		var oGrid = ((VO.DataBrowser)oZoznam.Browser).Grid;
		oGrid.CurrentCell = oGrid.Rows[1].Cells[0];	// the user picks the second row
		var oOprava = User.Menu(oZoznam, "Rôzne", "Oprava");
		User.Menu(oOprava, "Rôzne", "Vymaž vetu");
		Assert.Equal(0, Pocet("tmst='T0312'"));
		Assert.Equal(1, (int)UTILDZN.Functions.SelectPocet("zurnal", "tmst='T0312' and operacia='V'"));
		__Usual nRodcis1 = IVarGet(oZoznam.Server, "rodcis1");
		Assert.Equal((int)nRodcis1, (int)oOprava.GetControl("rodcis1").Value);
		User.Type(oOprava, "pozn", "ďalší");
		User.Menu(oOprava, "Okno", "OK");
		Assert.Equal(1, Pocet("pozn='ďalší' and rodcis1=" + (int)nRodcis1));
		Assert.Equal(2, Pocet("rodcis=" + RODCIS + " and rodcis1 in (1, 3)"));
	}

	/// <summary>Užívateľ > CelkPrepocet in the edit form of a row whose fee is stale: the form then shows the recounted fee, so OK keeps it.</summary>
	[Fact]
	public void EditFormsCelkPrepocet_ThenOK_KeepsTheRecountedFee()
	{
		User.Sql("insert into ubytkap" + G.G_ROK + " (tmst, rodcis, rodcis1, priezvisko, ks, prav, ubytkap, sadzba, ulava, p_dan) values ('T031U', " + RODCIS + ", 1, 'Penzión', '99', '.F.', 10, 1.5, 2, 0)");
		var oOprava = User.Menu(User.Menu(User.Shell, "Poplatky", "UBYTKAP"), "Rôzne", "Oprava");
		VO.DialogWindow.ShowHook = d => Send(d, "Vsetky");
		User.Menu(oOprava, "Užívateľ", "CelkPrepocet");
		User.Menu(oOprava, "Okno", "OK");
		Assert.Equal(1, Pocet("tmst='T031U' and p_dan=13"));
	}
}

// Part 033: the social benefits JPD27, JPDFV and social care from the menu: a new row, its form computes and saves.
[Collection("Part033")]
public class Part033MenuTests : IDisposable
{
	private const int RODCIS = 33101, RODCIS2 = 33102;

	public Part033MenuTests()
	{
		Dispose();
		User.Sql("insert into evidpopl (tmst, rodcis, priezvisko, prav) values ('T033M', " + RODCIS + ", 'Odkázaný', '.F.')");
		G.G_RODCIS = RODCIS;
		VO.TextBox.Answer = t => 1;
	}

	public void Dispose()
	{
		VO.TextBox.Answer = null;
		foreach (var u in User.Shell.GetAllChildren()) Send(u, "EndWindow");
		foreach (string c in new[] { "zmluvynajb", "jpd24", "jpd27", "jpdfv", "socialnep", "hroby", "ubytkap" }) User.Sql("delete from " + c + G.G_ROK + " where rodcis in (" + RODCIS + ", " + RODCIS2 + ")");
		foreach (string c in new[] { "evidpopl", "zurnal", "eskratka" }) User.Sql("delete from " + c + " where rodcis in (" + RODCIS + ", " + RODCIS2 + ")");
	}

	/// <summary>A new row of a fee opened after another fee's window (the nursery, code JAS) carries its own fee's code of the
	/// accounting code list.</summary>
	[Theory]
	[InlineData("JPD24")]
	[InlineData("JPD27")]
	[InlineData("JPDFV")]
	[InlineData("SOCIALNEP")]
	[InlineData("HROBY")]
	[InlineData("UBYTKAP")]
	public void NovaVeta_AfterAnotherFee_TheRowCarriesItsOwnFeesCode(string cMenu)
	{
		User.Menu(User.Shell, "Poplatky", "W JasleDS");
		G.G_RODCIS = RODCIS;
		var oZoznam = User.Menu(User.Shell, "Poplatky", cMenu);
		User.Menu(oZoznam, "Rôzne", "Nová veta");
		Assert.Equal(1, (int)UTILDZN.Functions.SelectPocet(cMenu + G.G_ROK, "rodcis=" + RODCIS + " and ks<>'JAS' and ks=(select kspopl from uctzdroj.cispopl where ks='"
			+ cMenu.ToLowerInvariant() + "' and rok='" + G.G_ROK + "')"));
	}

	/// <summary>Rôzne > Vymaž vetu of the list journals the deletion under the fee's table.</summary>
	[Theory]
	[InlineData("JPD24")]
	[InlineData("JPD27")]
	[InlineData("JPDFV")]
	public void VymazVetu_JournaledUnderTheFeesTable(string cMenu)
	{
		var oZoznam = User.Menu(User.Shell, "Poplatky", cMenu);
		User.Menu(oZoznam, "Rôzne", "Nová veta");
		VO.TextBox.Answer = t => 6;
		User.Menu(oZoznam, "Rôzne", "Vymaž vetu");
		Assert.Equal(1, (int)UTILDZN.Functions.SelectPocet("zurnal", "rodcis=" + RODCIS + " and operacia='V' and tabulka='" + cMenu + G.G_ROK + "'"));
	}

	/// <summary>Užívateľ 7 of the JPD27 list refuses a VS not in the register and leaves the current payer as he was: the next
	/// Poplatky > JPD27 and its Nová veta are his.</summary>
	[Fact]
	public void Uzivatel7_RefusedVS_TheNextListIsTheCurrentPayers()
	{
		var oZoznam = User.Menu(User.Shell, "Poplatky", "JPD27");
		User.Menu(oZoznam, "Rôzne", "Nová veta");
		VO.DialogWindow.ShowHook = d => { Send(d, "SetText", 5); Send(d, "PBOK"); };
		User.Menu(oZoznam, "Užívateľ", "7");
		VO.DialogWindow.ShowHook = null;
		User.Menu(User.Menu(User.Shell, "Poplatky", "JPD27"), "Rôzne", "Nová veta");
		Assert.Equal(2, (int)UTILDZN.Functions.SelectPocet("jpd27" + G.G_ROK, "rodcis=" + RODCIS));
	}

	/// <summary>The JPD27 list and its edit form brought back to the front after the grave list work on the JPD27 table: the form's OK
	/// saves its row, Užívateľ 7 moves the list's row to the VS typed, journaled under JPD27.</summary>
	[Fact]
	public void JPD27_BackInFrontAfterGraves_OKAndUzivatel7_WorkOnItsTable()
	{
		User.Shell.Show();	// the windows open inside it, the one clicked comes to the front
		User.Sql("insert into evidpopl (rodcis, priezvisko, prav) values (" + RODCIS2 + ", 'Nový033', '.F.')");
		User.Sql("insert into eskratka (rodcis, ks) values (" + RODCIS2 + ", '" + G.KsPoplatku("JPD27") + "')");
		User.Sql("insert into jpd27" + G.G_ROK + " (tmst, rodcis, rodcis1, priezvisko, ks, prav, pravoplatnost, specifikacia, davkahot) values ('T033A', " + RODCIS + ", 1, 'Odkázaný', '99', '.F.', '01."
			+ G.G_ROK.Substring(2) + "', 'P', 10), ('T033B', " + RODCIS + ", 2, 'Odkázaný', '99', '.F.', '01." + G.G_ROK.Substring(2) + "', 'P', 20)");
		var oZoznam = User.Menu(User.Shell, "Poplatky", "JPD27");
		var oOprava = User.Menu(oZoznam, "Rôzne", "Oprava");
		var oHroby = User.Menu(User.Shell, "Poplatky", "HROBY");
		oOprava.__Form.Activate();
		User.Type(oOprava, "pozn", "Oprava033");
		User.Menu(oOprava, "Okno", "OK");
		Assert.Equal(1, (int)UTILDZN.Functions.SelectPocet("jpd27" + G.G_ROK, "tmst='T033A' and pozn='Oprava033'"));
		oHroby.__Form.Activate();
		oZoznam.__Form.Activate();
		VO.DialogWindow.ShowHook = d => { Send(d, "SetText", RODCIS2); Send(d, "PBOK"); };
		User.Menu(oZoznam, "Užívateľ", "7");
		VO.DialogWindow.ShowHook = null;
		Assert.Equal(1, (int)UTILDZN.Functions.SelectPocet("jpd27" + G.G_ROK, "rodcis=" + RODCIS2));
		Assert.Equal(1, (int)UTILDZN.Functions.SelectPocet("zurnal", "hodnota=" + RODCIS2 + " and operacia='U' and tabulka='JPD27" + G.G_ROK + "'"));
	}

	[Theory]
	[InlineData("JPD27", 100.0)]
	[InlineData("JPDFV", 100.0)]
	[InlineData("SOCIALNEP", 0.0)]
	public void NovaVeta_FormComputesTheBenefitAndSaves(string cMenu, double nPDan)
	{
		var oZoznam = User.Menu(User.Shell, "Poplatky", cMenu);
		User.Menu(oZoznam, "Rôzne", "Nová veta");
		var oOprava = (VO.Window)System.Linq.Enumerable.Single(System.Linq.Enumerable.Select(User.Shell.GetAllChildren(), u => __Usual.ToObject(u)), w => ((VO.Window)w).Caption.StartsWith("[Soc.dávky-oprava]"));
		User.Type(oOprava, "pravoplatnost", "01." + G.G_ROK.Substring(2));
		User.Type(oOprava, "uhrp_dan", "30");
		if (cMenu != "SOCIALNEP") User.Type(oOprava, "davkaHot", "100");
		User.Menu(oOprava, "Okno", "OK");
		Assert.Equal(1, (int)UTILDZN.Functions.SelectPocet(cMenu + G.G_ROK, "rodcis=" + RODCIS + " and p_dan=" + nPDan + " and spolu=" + (nPDan - 30)));
	}

	/// <summary>OK of a benefit form whose row the database refuses (a decision text longer than its column) keeps the form open with
	/// what was typed; shortened, the next OK saves it.</summary>
	[Theory]
	[InlineData("JPD24")]
	[InlineData("JPD27")]
	[InlineData("JPDFV")]
	[InlineData("SOCIALNEP")]
	public void NovaVeta_OKTheDatabaseRefuses_KeepsTheFormOpen(string cMenu)
	{
		User.Menu(User.Menu(User.Shell, "Poplatky", cMenu), "Rôzne", "Nová veta");
		var oOprava = (VO.Window)System.Linq.Enumerable.Single(System.Linq.Enumerable.Select(User.Shell.GetAllChildren(), u => __Usual.ToObject(u)), w => ((VO.Window)w).Caption.StartsWith("[Soc.dávky-oprava]"));
		User.Type(oOprava, "pravoplatnost", "01." + G.G_ROK.Substring(2));
		User.Type(oOprava, "rozhodnutie", "Rozhodnutie č. 1234/" + G.G_ROK + "-SOC o dávke v hmotnej núdzi a o príspevku na bývanie");
		User.Menu(oOprava, "Okno", "OK");
		Assert.Contains((object)oOprava, System.Linq.Enumerable.Select(User.Shell.GetAllChildren(), u => __Usual.ToObject(u)));
		User.Type(oOprava, "rozhodnutie", "1234/" + G.G_ROK + "-SOC");
		User.Menu(oOprava, "Okno", "OK");
		Assert.Equal(1, (int)UTILDZN.Functions.SelectPocet(cMenu + G.G_ROK, "rodcis=" + RODCIS + " and rozhodnutie='1234/" + G.G_ROK + "-SOC'"));
	}

	/// <summary>Hľadanie > Filter on the empty DAT_JPD of a row Nová veta made: the list shows the rows without the date,
	/// not the dated one, and no error box.</summary>
	[Fact]
	public void JPD24_FilterOnAnEmptyDate_ListsTheRowsWithoutIt()
	{
		var oZoznam = User.Menu(User.Shell, "Poplatky", "JPD24");
		foreach (string cDatum in new[] { "15.01." + G.G_ROK, "" })
		{
			User.Menu(oZoznam, "Rôzne", "Nová veta");
			var oOprava = (VO.Window)System.Linq.Enumerable.Single(System.Linq.Enumerable.Select(User.Shell.GetAllChildren(), u => __Usual.ToObject(u)), w => ((VO.Window)w).Caption.StartsWith("[Soc.dávky-oprava]"));
			User.Type(oOprava, "pravoplatnost", "01." + G.G_ROK.Substring(2));
			if (cDatum != "") User.Type(oOprava, "dat_jpd", cDatum);
			User.Menu(oOprava, "Okno", "OK");
		}
		Assert.Equal("1:" + G.G_ROK + "-01-15|2:", UTILDZN.Functions.SelectValueString("jpd24" + G.G_ROK, "string_agg(rodcis1 || ':' || coalesce(dat_jpd::text, ''), '|' order by rodcis1)", "rodcis=" + RODCIS));
		string cSpravy = "";
		VO.TextBox.Answer = t => { cSpravy += t.Caption + ": " + t.Message; return 1; };
		Part015Tests.Klikni(oZoznam, 1, "DAT_JPD");
		try
		{
			var oFilter = User.Menu(oZoznam, "Hľadanie", "Filter");
			Assert.Equal((1, 2), ((int)IVarGet(IVarGet(oFilter, "Server"), "RecCount"), (int)Send(IVarGet(oFilter, "Server"), "FIELDGET", new __Symbol("RODCIS1"))));
		}
		finally { G.UnicavoFilter = ""; }
		Assert.Equal("", cSpravy);
	}

	/// <summary>The list cMenu of two rows and the edit form of row 1, after Rôzne > Nová veta chosen in it: the second form, on the new row 3, saved ("Nový").</summary>
	private static VO.Window NovaVetaZFormulara(string cMenu, out VO.Window oZoznam)
	{
		DveVety(cMenu);
		oZoznam = User.Menu(User.Shell, "Poplatky", cMenu);
		var oPrvy = User.Menu(oZoznam, "Rôzne", "Oprava");
		User.Menu(oPrvy, "Rôzne", "Nová veta");
		var oDruhy = DruhyFormular(oPrvy);
		User.Type(oDruhy, "pravoplatnost", "01." + G.G_ROK.Substring(2));
		User.Type(oDruhy, "pozn", "Nový");
		User.Menu(oDruhy, "Okno", "OK");
		return oPrvy;
	}
	/// <summary>The edit form other than oPrvy (the one Rôzne > Nová veta opened).</summary>
	private static VO.Window DruhyFormular(VO.Window oPrvy) => System.Linq.Enumerable.Single(System.Linq.Enumerable.OfType<VO.Window>(System.Linq.Enumerable.Select(User.Shell.GetAllChildren(), u => __Usual.ToObject(u))), w => w != oPrvy && w.Caption.StartsWith("[Soc.dávky-oprava]"));
	/// <summary>The payer's rows 1 (10) and 2 (20) of the fee cMenu.</summary>
	private static void DveVety(string cMenu)
	{
		User.Sql("insert into " + cMenu + G.G_ROK + " (tmst, rodcis, rodcis1, priezvisko, ks, prav, pravoplatnost, specifikacia, davkahot) values ('T033A', " + RODCIS + ", 1, 'Odkázaný', '99', '.F.', '01."
			+ G.G_ROK.Substring(2) + "', 'P', 10), ('T033B', " + RODCIS + ", 2, 'Odkázaný', '99', '.F.', '01." + G.G_ROK.Substring(2) + "', 'P', 20)");
	}

	/// <summary>The edit form's Rôzne > Koniec súboru, Začiatok súboru, Dopredu and Späť move over the list's rows and show the row moved
	/// to; Okno > OK writes what was typed there into that row.</summary>
	[Theory]
	[InlineData("JPD24")]
	[InlineData("JPD27")]
	[InlineData("JPDFV")]
	public void EditForm_Steps_ShowTheRowMovedTo_OKWritesIt(string cMenu)
	{
		DveVety(cMenu);
		var oForm = User.Menu(User.Menu(User.Shell, "Poplatky", cMenu), "Rôzne", "Oprava");
		string cKroky = "";
		foreach (string cKrok in new[] { "Koniec súboru", "Začiatok súboru", "Dopredu", "Späť", "Dopredu" })
		{
			User.Menu(oForm, "Rôzne", cKrok);
			cKroky += (int)User.Control(oForm, "davkaHot").Value + " ";
		}
		Assert.Equal("20 10 20 10 20 ", cKroky);
		User.Type(oForm, "pozn", "Druhý");
		User.Menu(oForm, "Okno", "OK");
		Assert.Equal("|Druhý", UTILDZN.Functions.SelectValueString(cMenu + G.G_ROK, "string_agg(coalesce(pozn, ''), '|' order by tmst)", "rodcis=" + RODCIS));
	}

	/// <summary>Rôzne > Vymaž vetu in the edit form opened on row 2 of 3: row 2 is deleted and journalled, the form shows
	/// row 3, which the list moved to, and OK writes what was typed there into row 3 only.</summary>
	[Theory]
	[InlineData("JPD24")]
	[InlineData("JPD27")]
	[InlineData("JPDFV")]
	public void EditForm_VymazVetu_ShowsTheNextRow_OKWritesItOnly(string cMenu)
	{
		DveVety(cMenu);
		User.Sql("insert into " + cMenu + G.G_ROK + " (tmst, rodcis, rodcis1, priezvisko, ks, prav, pravoplatnost, specifikacia, davkahot) values ('T033C', " + RODCIS + ", 3, 'Odkázaný', '99', '.F.', '01." + G.G_ROK.Substring(2) + "', 'P', 30)");
		var oZoznam = User.Menu(User.Shell, "Poplatky", cMenu);
		var oGrid = ((VO.DataBrowser)__Usual.ToObject(IVarGet(oZoznam, "Browser"))).Grid;
		oGrid.CurrentCell = oGrid.Rows[1].Cells[0];
		var oOprava = User.Menu(oZoznam, "Rôzne", "Oprava");
		VO.TextBox.Answer = t => 6;
		User.Menu(oOprava, "Rôzne", "Vymaž vetu");
		Assert.Equal(30, (int)User.Control(oOprava, "davkaHot").Value);
		User.Type(oOprava, "pozn", "Tretí");
		User.Menu(oOprava, "Okno", "OK");
		Assert.Equal("T033A:10:|T033C:30:Tretí", UTILDZN.Functions.SelectValueString(cMenu + G.G_ROK, "string_agg(tmst || ':' || davkahot::int || ':' || coalesce(pozn, ''), '|' order by tmst)", "rodcis=" + RODCIS));
		Assert.Equal(1, (int)UTILDZN.Functions.SelectPocet("zurnal", "tmst='T033B' and operacia='V'"));
	}

	/// <summary>Užívateľ > KopiaZaznamu in the edit form: the form shows the copy (row 2) and OK writes what was typed into
	/// the copy only; row 1 keeps its number and note.</summary>
	[Theory]
	[InlineData("HROBY")]
	[InlineData("JPD24")]
	[InlineData("JPD27")]
	[InlineData("JPDFV")]
	public void EditForm_KopiaZaznamu_ThenOK_WritesTheCopyOnly(string cMenu)
	{
		User.Sql("insert into " + cMenu + G.G_ROK + " (tmst, rodcis, rodcis1, priezvisko, ks, prav, pozn) values ('T033A', " + RODCIS + ", 1, 'Odkázaný', '99', '.F.', 'Prvý')");
		if (cMenu != "HROBY") User.Sql("update " + cMenu + G.G_ROK + " set pravoplatnost='01." + G.G_ROK.Substring(2) + "' where tmst='T033A'");	// a month the form's OK takes
		var oOprava = User.Menu(User.Menu(User.Shell, "Poplatky", cMenu), "Rôzne", "Oprava");
		VO.TextBox.Answer = t => 6;
		User.Menu(oOprava, "Užívateľ", "KopiaZaznamu");
		User.Type(oOprava, "pozn", "Kópia");
		User.Menu(oOprava, "Okno", "OK");
		Assert.Equal("1:Prvý|2:Kópia", UTILDZN.Functions.SelectValueString(cMenu + G.G_ROK, "string_agg(rodcis1 || ':' || coalesce(pozn, ''), '|' order by rodcis1, tmst)", "rodcis=" + RODCIS));
	}

	/// <summary>The social-care form's combos have no list: the text typed into them is saved.</summary>
	[Fact]
	public void SOCIALNEP_TextTypedIntoItsCombos_Saved()
	{
		var oZoznam = User.Menu(User.Shell, "Poplatky", "SOCIALNEP");
		User.Menu(oZoznam, "Rôzne", "Nová veta");
		var oOprava = (VO.Window)System.Linq.Enumerable.Single(System.Linq.Enumerable.Select(User.Shell.GetAllChildren(), u => __Usual.ToObject(u)), w => ((VO.Window)w).Caption.StartsWith("[Soc.dávky-oprava]"));
		User.Type(oOprava, "pravoplatnost", "01." + G.G_ROK.Substring(2));
		User.Type(oOprava, "zamestnanie", "dôchodca");
		User.Type(oOprava, "vybavuje", "Nováková");
		User.Type(oOprava, "odkazanost1", "IV");
		User.Menu(oOprava, "Okno", "OK");
		Assert.Equal(1, (int)UTILDZN.Functions.SelectPocet("socialnep" + G.G_ROK, "rodcis=" + RODCIS + " and zamestnanie='dôchodca' and vybavuje='Nováková' and odkazanost1='IV'"));
	}

	[Fact]
	public void ZmluvyBP1_NewContract_SavedAsTyped_OpustitAsks_ChangedRentJournaled()
	{
		User.Menu(User.Shell, "Evidencia", "EvidOkno");	// the register, whose row gives the contract's VS
		G.G_RODCIS = RODCIS;
		User.Sql("insert into ciszmlnajb (popis) values ('Test033 účel')");
		try
		{
			var oZoznam = User.Menu(User.Shell, "Poplatky", "ZmluvyBP1");
			Assert.StartsWith("[Zmluvy]", oZoznam.Caption);
			User.Menu(oZoznam, "Rôzne", "Nová veta");
			var oOprava = (VO.Window)System.Linq.Enumerable.Single(System.Linq.Enumerable.Select(User.Shell.GetAllChildren(), u => __Usual.ToObject(u)), w => ((VO.Window)w).Caption.StartsWith("[Zmluvy-oprava]"));
			User.Type(oOprava, "najom1", "120");
			User.Type(oOprava, "EVC", "B-7");
			User.Type(oOprava, "pov_ucel", "Test033 účel");	// the purposes the form loads through the shell's NaplnG_Zmluvy
			User.Type(oOprava, "p_dan", "120");	// the rent is typed (no file gives its rule)
			string cOtazka = "";
			VO.TextBox.Answer = t => { cOtazka = t.Message; return 7; };	// Opustiť after a change asks; No keeps the form
			User.Menu(oOprava, "Okno", "Opustiť");
			Assert.Contains("bez zápisu", cOtazka);
			User.Menu(oOprava, "Okno", "OK");
			Assert.Equal(1, (int)UTILDZN.Functions.SelectPocet("zmluvynajb" + G.G_ROK, "rodcis=" + RODCIS + " and najom1=120 and evc='B-7' and priezvisko='Odkázaný' and pov_ucel='Test033 účel' and p_dan=120"));
			Assert.Equal(1, (int)UTILDZN.Functions.SelectPocet("zurnal", "rodcis=" + RODCIS + " and operacia='U' and tabulka='ZMLUVYNAJB" + G.G_ROK + "' and hodnota=120"));
		}
		finally
		{
			User.Sql("delete from ciszmlnajb where popis='Test033 účel'");
		}
	}

	/// <summary>Okno > Opustiť on the fee lists leaves the list (their Opustiť reads the list behind the edit form).</summary>
	[Fact]
	public void FeeLists_Opustit_LeavesTheList()
	{
		foreach (string cMenu in new[] { "W Rybarsky133", "JPD24", "JPD27", "JPDFV", "SOCIALNEP", "ZmluvyBP1" })
		{
			var oZoznam = User.Menu(User.Shell, "Poplatky", cMenu);
			User.Menu(oZoznam, "Okno", "Opustiť");
			Assert.True(oZoznam.__Form.IsDisposed, cMenu);
		}
	}

	/// <summary>Rôzne > Nová veta in payer RODCIS's list, clicked back after RODCIS2 was chosen in the register: the new row is
	/// RODCIS's next (2), the form opened on it and its OK write into it; row 1 stays, RODCIS2 gets nothing and is the register's payer again.</summary>
	[Theory]
	[InlineData("JPD24")]
	[InlineData("JPD27")]
	[InlineData("JPDFV")]
	[InlineData("SOCIALNEP")]
	public void NovaVeta_InTheListOfAPayerTheRegisterLeft_IsThatPayersNextRow_TheFormWritesIt(string cMenu)
	{
		User.Sql("insert into evidpopl (rodcis, priezvisko, prav) values (" + RODCIS2 + ", 'Nový033', '.F.')");
		User.Sql("insert into " + cMenu + G.G_ROK + " (tmst, rodcis, rodcis1, priezvisko, ks, prav, pravoplatnost, specifikacia, davkahot) values ('T033A', " + RODCIS + ", 1, 'Odkázaný', '99', '.F.', '01."
			+ G.G_ROK.Substring(2) + "', 'P', 10)");
		var oZoznam = Part015Tests.ZoznamPoplatnikaOpustenehoRegistrom(cMenu, "Odkázaný", "Nový033");
		User.Menu(oZoznam, "Rôzne", "Nová veta");
		var oOprava = (VO.Window)User.Shell.__Form.ActiveMdiChild.Tag;
		Assert.StartsWith("[Soc.dávky-oprava]", oOprava.Caption);
		User.Type(oOprava, "pravoplatnost", "01." + G.G_ROK.Substring(2));
		if (cMenu != "SOCIALNEP") User.Type(oOprava, "davkaHot", "100");
		User.Type(oOprava, "pozn", "Nový");
		User.Menu(oOprava, "Okno", "OK");
		Assert.Equal("1:10:|2:" + (cMenu != "SOCIALNEP" ? 100 : 0) + ":Nový", UTILDZN.Functions.SelectValueString(cMenu + G.G_ROK, "string_agg(rodcis1 || ':' || davkahot::int || ':' || coalesce(pozn, ''), '|' order by rodcis1)", "rodcis=" + RODCIS));
		Assert.Equal(0, (int)UTILDZN.Functions.SelectPocet(cMenu + G.G_ROK, "rodcis=" + RODCIS2));
		Assert.Equal(RODCIS2, (int)G.G_RODCIS);
	}

	/// <summary>Užívateľ 7 run from the edit form moves its row as from the list, journaled; the form closes without writing
	/// and the list shows the payer's other row, which keeps its values.</summary>
	[Theory]
	[InlineData("JPD24")]
	[InlineData("JPD27")]
	[InlineData("JPDFV")]
	[InlineData("SOCIALNEP")]
	public void Uzivatel7_FromTheEditForm_MovesItsRow_TheFormClosesWithoutWriting(string cMenu)
	{
		User.Sql("insert into evidpopl (rodcis, priezvisko, prav) values (" + RODCIS2 + ", 'Nový033', '.F.')");
		User.Sql("insert into eskratka (rodcis, ks) values (" + RODCIS2 + ", '" + G.KsPoplatku(cMenu) + "')");
		User.Sql("insert into " + cMenu + G.G_ROK + " (tmst, rodcis, rodcis1, priezvisko, ks, prav, davkahot, pozn) values ('T033A', " + RODCIS + ", 1, 'Odkázaný', '99', '.F.', 10, 'Prvý'), ('T033B', "
			+ RODCIS + ", 2, 'Odkázaný', '99', '.F.', 20, '')");
		var oZoznam = User.Menu(User.Shell, "Poplatky", cMenu);
		var oGrid = ((VO.DataBrowser)__Usual.ToObject(IVarGet(oZoznam, "Browser"))).Grid;
		oGrid.CurrentCell = oGrid.Rows[1].Cells[0];
		var oOprava = User.Menu(oZoznam, "Rôzne", "Oprava");
		VO.DialogWindow.ShowHook = d => { Send(d, "SetText", RODCIS2); Send(d, "PBOK"); };
		try { User.Menu(oOprava, "Užívateľ", "7"); }
		finally { VO.DialogWindow.ShowHook = null; }
		Assert.True(oOprava.__Form.IsDisposed);
		Assert.Equal("T033A:" + RODCIS + ":10:Prvý|T033B:" + RODCIS2 + ":20:", UTILDZN.Functions.SelectValueString(cMenu + G.G_ROK, "string_agg(tmst || ':' || rodcis || ':' || davkahot::int || ':' || coalesce(pozn, ''), '|' order by tmst)", "tmst like 'T033_'"));
		Assert.Equal(1, (int)UTILDZN.Functions.SelectPocet("zurnal", "tmst='T033B' and operacia='U' and hodnota=" + RODCIS2));
		Assert.Equal(1, (int)IVarGet(IVarGet(oZoznam, "Server"), "RecCount"));
	}

	/// <summary>Hľadanie > Index and Filter in payer RODCIS's list, clicked back after RODCIS2 was chosen in the register: the list
	/// reopens over RODCIS's rows, sorted or filtered, and RODCIS2 is the register's payer again.</summary>
	[Theory]
	[InlineData("JPD24")]
	[InlineData("JPD27")]
	[InlineData("JPDFV")]
	public void Index_Filter_InTheListOfAPayerTheRegisterLeft_KeepTheListsPayer(string cMenu)
	{
		User.Sql("insert into evidpopl (rodcis, priezvisko, prav) values (" + RODCIS2 + ", 'Nový033', '.F.')");
		User.Sql("insert into " + cMenu + G.G_ROK + " (tmst, rodcis, rodcis1, priezvisko, ks, prav, davkahot) values ('T033A', " + RODCIS + ", 1, 'Odkázaný', '99', '.F.', 90), ('T033B', " + RODCIS
			+ ", 2, 'Odkázaný', '99', '.F.', 12), ('T033C', " + RODCIS2 + ", 1, 'Nový033', '99', '.F.', 12)");
		var oZoznam = Part015Tests.ZoznamPoplatnikaOpustenehoRegistrom(cMenu, "Odkázaný", "Nový033");
		Part015Tests.Klikni(oZoznam, 0, "DAVKAHOT");
		var oIndex = User.Menu(oZoznam, "Hľadanie", "Index");
		Assert.Equal((2, "T033B"), ((int)IVarGet(IVarGet(oIndex, "Server"), "RecCount"), AsString(Send(IVarGet(oIndex, "Server"), "FIELDGET", new __Symbol("TMST")))));
		Part015Tests.Klikni(oIndex, 0, "DAVKAHOT");
		try
		{
			var oFilter = User.Menu(oIndex, "Hľadanie", "Filter");
			Assert.Equal((1, "T033B"), ((int)IVarGet(IVarGet(oFilter, "Server"), "RecCount"), AsString(Send(IVarGet(oFilter, "Server"), "FIELDGET", new __Symbol("TMST")))));
		}
		finally { G.UnicavoFilter = ""; }
		Assert.Equal(RODCIS2, (int)G.G_RODCIS);
	}

	/// <summary>Rôzne > Nová veta in the list under a Filter that shows the payer's row 1 of two: the new row is his row 3, the list
	/// (its Filter dropped) shows it, the form opens on it and its OK writes into it; row 1 keeps its values, no empty row stays.</summary>
	[Theory]
	[InlineData("JPD24")]
	[InlineData("JPD27")]
	[InlineData("JPDFV")]
	public void NovaVeta_UnderAFilter_IsThePayersNextRow_ShownAndWrittenByTheForm(string cMenu)
	{
		DveVety(cMenu);
		var oZoznam = User.Menu(User.Shell, "Poplatky", cMenu);
		Part015Tests.Klikni(oZoznam, 1, "DAVKAHOT");
		Part015Tests.Klikni(oZoznam, 0, "DAVKAHOT");
		try
		{
			var oFilter = User.Menu(oZoznam, "Hľadanie", "Filter");
			Assert.Equal(1, (int)IVarGet(IVarGet(oFilter, "Server"), "RecCount"));
			User.Menu(oFilter, "Rôzne", "Nová veta");
			var oOprava = System.Linq.Enumerable.Single(System.Linq.Enumerable.OfType<VO.Window>(System.Linq.Enumerable.Select(User.Shell.GetAllChildren(), u => __Usual.ToObject(u))), w => w.Caption.StartsWith("[Soc.dávky-oprava]"));
			Assert.Equal(3, (int)Send(IVarGet(oFilter, "Server"), "FIELDGET", new __Symbol("RODCIS1")));
			User.Type(oOprava, "pravoplatnost", "01." + G.G_ROK.Substring(2));
			User.Type(oOprava, "davkaHot", "100");
			User.Type(oOprava, "pozn", "Nový");
			User.Menu(oOprava, "Okno", "OK");
			Assert.Equal("1:10:|2:20:|3:100:Nový", UTILDZN.Functions.SelectValueString(cMenu + G.G_ROK, "string_agg(rodcis1 || ':' || davkahot::int || ':' || coalesce(pozn, ''), '|' order by rodcis1)", "rodcis=" + RODCIS));
			Assert.Equal(3, (int)IVarGet(IVarGet(oFilter, "Server"), "RecCount"));
		}
		finally { G.UnicavoFilter = ""; }
	}

	/// <summary>Nová veta from the edit form of a list whose payer the register has left: the row is the list payer's next, the list keeps
	/// showing only his rows; the register's payer is the current one again.</summary>
	[Fact]
	public void NovaVeta_FromTheEditForm_OfAListTheRegisterLeft_IsTheListPayersRow_TheListKeepsHisRows()
	{
		DveVety("JPD24");
		User.Shell.Show();
		var oZoznam = User.Menu(User.Shell, "Poplatky", "JPD24");
		oZoznam.__Form.Activate();
		var oOprava = User.Menu(oZoznam, "Rôzne", "Oprava");
		G.G_RODCIS = RODCIS2;	// another payer chosen in the register
		User.Menu(oOprava, "Rôzne", "Nová veta");
		Assert.Equal("1|2|3", UTILDZN.Functions.SelectValueString("jpd24" + G.G_ROK, "string_agg(rodcis1::text, '|' order by rodcis1)", "rodcis=" + RODCIS));
		Assert.Equal(0, (int)UTILDZN.Functions.SelectPocet("jpd24" + G.G_ROK, "rodcis=" + RODCIS2));
		Assert.Equal(3, (int)IVarGet(IVarGet(oZoznam, "Server"), "RecCount"));
		Assert.Equal(RODCIS2, (int)G.G_RODCIS);
	}

	/// <summary>Rôzne > Nová veta in payer RODCIS's contract list (ZmluvyBP1), clicked back after RODCIS2 was chosen in the register:
	/// the new contract is RODCIS's 2 with the contracts' code, the form opens on it and its OK writes there; contract 1 keeps its EVC.</summary>
	[Fact]
	public void ZmluvyBP1_NovaVeta_InTheListOfAPayerTheRegisterLeft_IsThatPayersNextContract_TheFormWritesIt()
	{
		User.Sql("insert into evidpopl (rodcis, priezvisko, prav) values (" + RODCIS2 + ", 'Nový033', '.F.')");
		User.Sql("insert into zmluvynajb" + G.G_ROK + " (tmst, rodcis, rodcis1, priezvisko, ks, prav, evc) values ('T033A', " + RODCIS + ", 1, 'Odkázaný', 'NAJB', '.F.', 'A-1')");
		var oZoznam = Part015Tests.ZoznamPoplatnikaOpustenehoRegistrom("ZmluvyBP1", "Odkázaný", "Nový033");
		User.Menu(oZoznam, "Rôzne", "Nová veta");
		var oOprava = (VO.Window)User.Shell.__Form.ActiveMdiChild.Tag;
		Assert.StartsWith("[Zmluvy-oprava]", oOprava.Caption);
		User.Type(oOprava, "EVC", "B-2");
		User.Menu(oOprava, "Okno", "OK");
		Assert.Equal("1:A-1:NAJB|2:B-2:NAJB", UTILDZN.Functions.SelectValueString("zmluvynajb" + G.G_ROK, "string_agg(rodcis1 || ':' || evc || ':' || ks, '|' order by rodcis1)", "rodcis=" + RODCIS));
		Assert.Equal(0, (int)UTILDZN.Functions.SelectPocet("zmluvynajb" + G.G_ROK, "rodcis=" + RODCIS2));
		Assert.Equal(RODCIS2, (int)G.G_RODCIS);
	}

	/// <summary>The contract form's OK with the register not opened (the payer chosen without it): the new contract is
	/// written, its VS the payer's datum_podania in evidpopl.</summary>
	[Fact]
	public void ZmluvyBP1_OK_WithoutTheRegister_WritesTheContract_VSFromThePayersRow()
	{
		User.Sql("update evidpopl set datum_podania='P-62/3' where rodcis=" + RODCIS);
		Assert.Null(G.oEvidOknoBr);	// no register open (the windows were closed)
		var oZoznam = User.Menu(User.Shell, "Poplatky", "ZmluvyBP1");
		User.Menu(oZoznam, "Rôzne", "Nová veta");
		var oOprava = (VO.Window)System.Linq.Enumerable.Single(System.Linq.Enumerable.Select(User.Shell.GetAllChildren(), u => __Usual.ToObject(u)), w => ((VO.Window)w).Caption.StartsWith("[Zmluvy-oprava]"));
		User.Type(oOprava, "EVC", "C-3");
		User.Menu(oOprava, "Okno", "OK");
		Assert.Equal("1:C-3:P-62/3", UTILDZN.Functions.SelectValueString("zmluvynajb" + G.G_ROK, "string_agg(rodcis1 || ':' || evc || ':' || vs, '|' order by rodcis1)", "rodcis=" + RODCIS));
	}

	/// <summary>Rôzne > Nová veta in the edit form opened on row 1 of 2: the second form opens on the new row 3 and its OK writes
	/// it; the first form, still showing row 1, writes row 1 with its OK (row 3 keeps the second form's values), and the list stands on row 1.</summary>
	[Theory]
	[InlineData("JPD24")]
	[InlineData("JPD27")]
	[InlineData("JPDFV")]
	[InlineData("SOCIALNEP")]
	public void EditForm_NovaVeta_ThenOKOfTheFirstForm_WritesItsRow_TheNewRowKeepsItsValues(string cMenu)
	{
		var oPrvy = NovaVetaZFormulara(cMenu, out var oZoznam);
		User.Type(oPrvy, "pozn", "Prvý");
		User.Menu(oPrvy, "Okno", "OK");
		Assert.Equal("1:Prvý|2:|3:Nový", UTILDZN.Functions.SelectValueString(cMenu + G.G_ROK, "string_agg(rodcis1 || ':' || coalesce(pozn, ''), '|' order by rodcis1)", "rodcis=" + RODCIS));
		Assert.Equal(1, (int)IVarGet(IVarGet(oZoznam, "Server"), "rodcis1"));
	}

	/// <summary>Rôzne > Nová veta in the edit form of row 1, the second form's OK, then Vymaž vetu in the first form: the row the
	/// first form shows is deleted, not the new row 3 the list stood on.</summary>
	[Theory]
	[InlineData("JPD24")]
	[InlineData("JPD27")]
	[InlineData("JPDFV")]
	public void EditForm_NovaVeta_ThenVymazVetuInTheFirstForm_DeletesTheRowItShows(string cMenu)
	{
		var oPrvy = NovaVetaZFormulara(cMenu, out var oZoznam);
		VO.TextBox.Answer = t => 6;
		User.Menu(oPrvy, "Rôzne", "Vymaž vetu");
		Assert.Equal("2:|3:Nový", UTILDZN.Functions.SelectValueString(cMenu + G.G_ROK, "string_agg(rodcis1 || ':' || coalesce(pozn, ''), '|' order by rodcis1)", "rodcis=" + RODCIS));
	}

	// Two edit forms over one list, each form's commands act on the row it shows, in any order.

	/// <summary>The payer's rows of cMenu as "rodcis1:davkahot:pozn|...".</summary>
	private static string Vety(string cMenu) => UTILDZN.Functions.SelectValueString(cMenu + G.G_ROK, "string_agg(rodcis1 || ':' || coalesce(davkahot, 0)::int || ':' || coalesce(pozn, ''), '|' order by rodcis1)", "rodcis=" + RODCIS);

	/// <summary>Rôzne > Nová veta in the edit form of row 1 of 2 and the second form's OK (the list stands on the new row 3), then a command of the
	/// first form: KopiaZaznamu copies row 1, Užívateľ 7 moves row 1 to RODCIS2, Späť and Dopredu step from row 1 (RODCIS's rows, the davkaHot
	/// the first form shows).</summary>
	[Theory]
	[InlineData("JPD24", "Užívateľ", "KopiaZaznamu", "1:10:|2:20:|3:0:Nový|4:10: 10")]
	[InlineData("JPD27", "Užívateľ", "KopiaZaznamu", "1:10:|2:20:|3:0:Nový|4:10: 10")]
	[InlineData("JPDFV", "Užívateľ", "KopiaZaznamu", "1:10:|2:20:|3:0:Nový|4:10: 10")]
	[InlineData("JPD24", "Užívateľ", "7", "2:20:|3:0:Nový")]
	[InlineData("JPD27", "Užívateľ", "7", "2:20:|3:0:Nový")]
	[InlineData("JPDFV", "Užívateľ", "7", "2:20:|3:0:Nový")]
	[InlineData("SOCIALNEP", "Užívateľ", "7", "2:20:|3:0:Nový")]
	[InlineData("JPD24", "Rôzne", "Späť", "1:10:|2:20:|3:0:Nový 10")]
	[InlineData("JPD27", "Rôzne", "Späť", "1:10:|2:20:|3:0:Nový 10")]
	[InlineData("JPDFV", "Rôzne", "Späť", "1:10:|2:20:|3:0:Nový 10")]
	[InlineData("JPD24", "Rôzne", "Dopredu", "1:10:|2:20:|3:0:Nový 20")]
	[InlineData("JPD27", "Rôzne", "Dopredu", "1:10:|2:20:|3:0:Nový 20")]
	[InlineData("JPDFV", "Rôzne", "Dopredu", "1:10:|2:20:|3:0:Nový 20")]
	public void EditForm_NovaVeta_ThenTheFirstFormsCommand_ActsOnItsRow(string cMenu, string cPonuka, string cPrikaz, string cOcakavane)
	{
		User.Sql("insert into evidpopl (rodcis, priezvisko, prav) values (" + RODCIS2 + ", 'Nový033', '.F.')");
		User.Sql("insert into eskratka (rodcis, ks) values (" + RODCIS2 + ", '" + G.KsPoplatku(cMenu) + "')");
		var oPrvy = NovaVetaZFormulara(cMenu, out _);
		VO.TextBox.Answer = t => 6;
		VO.DialogWindow.ShowHook = d => { Send(d, "SetText", RODCIS2); Send(d, "PBOK"); };
		try { User.Menu(oPrvy, cPonuka, cPrikaz); }
		finally { VO.DialogWindow.ShowHook = null; }
		Assert.Equal(cOcakavane, Vety(cMenu) + (oPrvy.__Form.IsDisposed ? "" : " " + (int)User.Control(oPrvy, "davkaHot").Value));
	}
}
