using System;
using System.Linq;
using XSharp;
using Xunit;
using G = Global.Functions;
using static XSharp.RT.Functions;

// Part 032 (and 037's shell piece): public space, nursery and fishing permits from the shell's Poplatky menu.
[Collection("Part033")]
public class Part032Tests : IDisposable
{
	private const int RODCIS = 32001;
	private readonly System.Collections.Generic.List<string> aSpravy = new System.Collections.Generic.List<string>();

	public Part032Tests()
	{
		Dispose();
		User.Sql("insert into evidpopl (tmst, rodcis, priezvisko, prav) values ('T032A', " + RODCIS + ", 'Trhovník', '.F.')");
		VO.TextBox.Answer = t => { aSpravy.Add(t.Caption + ": " + t.Message); return 6; };
		G.G_RODCIS = RODCIS;
	}

	public void Dispose()
	{
		VO.TextBox.Answer = null;
		foreach (var u in User.Shell.GetAllChildren()) Send(u, "EndWindow");
		foreach (string c in new[] { "verej", "jasle", "rybarsky", "zmluvynajb", "ubytkap", "pes" }) User.Sql("delete from " + c + G.G_ROK + " where rodcis in (" + RODCIS + "," + (RODCIS + 1) + ")");
		User.Sql("delete from evidpopl where rodcis=" + RODCIS + "; delete from zurnal where rodcis=" + RODCIS);
	}

	/// <summary>A new row of the public-space window of the menu item: a stall of 4 m² for ten days, saved by OK.</summary>
	private void Stanok(string cMenu) => Stanok(User.Menu(User.Shell, "Poplatky", cMenu));

	private void Stanok(VO.Window oOkno)
	{
		Assert.IsAssignableFrom<W_Verej>(oOkno);
		User.Menu(oOkno, "Rôzne", "Nová veta");
		User.Type(oOkno, "popis", "Stánok");
		User.Type(oOkno, "datumod", "01.05." + G.G_ROK);
		User.Type(oOkno, "datumdo", "10.05." + G.G_ROK);
		User.Type(oOkno, "VYMERA", "4");
		User.Menu(oOkno, "Okno", "OK");
		Assert.True(aSpravy.Count == 0, string.Join("; ", aSpravy));
		Assert.Equal(1, (int)UTILDZN.Functions.SelectPocet("verej" + G.G_ROK, "rodcis=" + RODCIS + " and popis='Stánok' and dni=10 and p_dan=20 and spolu=20"));
	}

	[Fact]
	public void W_Verej_NewRowOfTheKind_TaxOfItsDaysSavedAndJournaled()
	{
		Stanok("W Verej");
		Assert.Equal(1, (int)UTILDZN.Functions.SelectPocet("zurnal", "rodcis=" + RODCIS + " and operacia='U' and tabulka='verej" + G.G_ROK + "' and hodnota=20"));
	}

	/// <summary>Opened after a window that loads other rates (the contracts'), Jalmetia's version reckons with the public-space rates.</summary>
	[Fact]
	public void W_VerejJalmetia_AfterContractWindow_TaxOfThePublicSpaceRates()
	{
		User.Menu(User.Shell, "Poplatky", "ContractWindow");
		G.G_RODCIS = RODCIS;
		Stanok("W VerejJalmetia");
	}

	/// <summary>With another payer's row in the table, the list of the current payer holds none of it.</summary>
	[Theory]
	[InlineData("W Verej", "verej")]
	[InlineData("W JasleDS", "jasle")]
	[InlineData("W Rybarsky133", "rybarsky")]
	[InlineData("ZmluvyBP1", "zmluvynajb")]
	public void List_HoldsOnlyTheCurrentPayersRows(string cMenu, string cTable)
	{
		User.Sql("insert into " + cTable + G.G_ROK + " (tmst, rodcis, rodcis1, priezvisko) values ('T032B', " + (RODCIS + 1) + ", 1, 'Iný')");
		var oOkno = (VO.DataWindow)User.Menu(User.Shell, "Poplatky", cMenu);
		Assert.Equal(0, (int)IVarGet(oOkno.Server, "RecCount"));
	}

	[Fact]
	public void W_JasleDS_NewRow_MonthSavedAsTyped_ChangedFeeJournaled()
	{
		var oOkno = User.Menu(User.Shell, "Poplatky", "W JasleDS");
		User.Menu(oOkno, "Rôzne", "Nová veta");
		User.Type(oOkno, "datumod1", "05.01." + G.G_ROK);
		User.Type(oOkno, "POCDNI1", "20");
		User.Type(oOkno, "Pausal1", "250");
		User.Type(oOkno, "P_DAN", "250");
		User.Menu(oOkno, "Okno", "OK");
		Assert.Equal(1, (int)UTILDZN.Functions.SelectPocet("jasle" + G.G_ROK, "rodcis=" + RODCIS + " and rodcis1=1 and datumod1='" + G.G_ROK + "-01-05' and pocdni1=20 and pausal1=250 and priezvisko='Trhovník'"));
		Assert.Equal(1, (int)UTILDZN.Functions.SelectPocet("zurnal", "rodcis=" + RODCIS + " and operacia='U' and tabulka='jasle" + G.G_ROK + "' and hodnota=250"));
	}

	[Fact]
	public void W_Rybarsky133_NovaVeta_OpensItsBlankForm()
	{
		var oZoznam = User.Menu(User.Shell, "Poplatky", "W Rybarsky133");
		User.Menu(oZoznam, "Rôzne", "Nová veta");
		Assert.Contains(User.Shell.GetAllChildren().Select(u => AsString(IVarGet(u, "Caption"))), c => c.StartsWith("[Správne poplatky - oprava]"));
		Assert.Equal(1, (int)UTILDZN.Functions.SelectPocet("rybarsky" + G.G_ROK, "rodcis=" + RODCIS + " and combopopis=''"));
	}

	/// <summary>Rôzne > Nová veta in the edit form of the payer's row 1: his row 2 is made, the form shows it, and its OK
	/// writes what was typed there into it; row 1 keeps its values.</summary>
	[Theory]
	[InlineData("W Rybarsky133", "rybarsky")]
	[InlineData("ZmluvyBP1", "zmluvynajb")]
	[InlineData("W Ubyt", "ubytkap")]
	public void NovaVetaInTheEditForm_MakesThePayersNextRow_TheFormShowsItAndOkWritesIt(string cMenu, string cTable)
	{
		User.Menu(User.Shell, "Evidencia", "EvidOkno");	// the register, whose row gives a contract's VS
		G.G_RODCIS = RODCIS;
		User.Menu(User.Menu(User.Shell, "Poplatky", cMenu), "Rôzne", "Nová veta");
		var oOprava = User.Shell.GetAllChildren().Select(u => (VO.Window)__Usual.ToObject(u)).Single(w => w.Caption.Contains("oprava]"));
		User.Menu(oOprava, "Rôzne", "Nová veta");
		User.Type(oOprava, "POZN", "Druhy032");
		User.Menu(oOprava, "Okno", "OK");
		Assert.True(aSpravy.Count == 0, string.Join("; ", aSpravy));
		Assert.Equal(1, (int)UTILDZN.Functions.SelectPocet(cTable + G.G_ROK, "rodcis=" + RODCIS + " and pozn='Druhy032'"));	// row 1 keeps its values
		Assert.Equal(2, (int)UTILDZN.Functions.SelectValueNumeric(cTable + G.G_ROK, "rodcis1", "rodcis=" + RODCIS + " and pozn='Druhy032'"));
	}

	/// <summary>Rôzne > Oprava on the payer's row 1 of 3, row 3 clicked in the list while the form is open, then the form's OK:
	/// what was typed goes into row 1, the form's; row 3 keeps its values.</summary>
	[Theory]
	[InlineData("PesOkno", "pes", "BrandEdit", "znamka1")]
	[InlineData("W Ubyt", "ubytkap", "POZN", "pozn")]
	[InlineData("W Rybarsky133", "rybarsky", "POZN", "pozn")]
	[InlineData("ZmluvyBP1", "zmluvynajb", "POZN", "pozn")]
	public void EditForm_AnotherRowClickedInTheList_OkWritesTheFormsRow(string cMenu, string cTable, string cPole, string cStlpec)
	{
		for (int i = 1; i <= 3; i++) User.Sql("insert into " + cTable + G.G_ROK + " (tmst, rodcis, rodcis1, priezvisko, prav) values ('01.02.2026  10:00:0" + i + ".032', " + RODCIS + ", " + i + ", 'Trhovník', '.F.')");
		var oZoznam = (VO.DataWindow)User.Menu(User.Shell, "Poplatky", cMenu);
		var oOprava = User.Menu(oZoznam, "Rôzne", "Oprava");
		User.Type(oOprava, cPole, "Prvy032");
		User.Front(oZoznam);
		var oGrid = ((VO.DataBrowser)oZoznam.Browser).Grid;
		oGrid.CurrentCell = oGrid.Rows[2].Cells[0];	// the user clicks row 3
		User.Menu(oOprava, "Okno", "OK");
		Assert.Equal("1:Prvy032|2:|3:", UTILDZN.Functions.SelectValueString(cTable + G.G_ROK, "string_agg(rodcis1 || ':' || coalesce(" + cStlpec + ", ''), '|' order by rodcis1)", "rodcis=" + RODCIS));
	}

	/// <summary>The list of the menu item opened for the payer chosen in the register (Trhovník), clicked back after another was chosen there.</summary>
	private static VO.Window ZoznamPoplatnikaOpustenehoRegistrom(string cMenu)
	{
		User.Sql("insert into evidpopl (tmst, rodcis, priezvisko, prav) values ('T032C', " + (RODCIS + 1) + ", 'Iný032', '.F.')");
		User.Shell.Show();
		var oRegister = User.Menu(User.Shell, "Evidencia", "EvidOkno");
		User.Type(oRegister, "PRIEZVHLADAJ", "Trhovník");
		var oZoznam = User.Menu(User.Shell, "Poplatky", cMenu);
		oRegister.__Form.Activate();
		User.Type(oRegister, "PRIEZVHLADAJ", "Iný032");
		oZoznam.__Form.Activate();
		return oZoznam;
	}

	/// <summary>Nová veta in a public-space list whose payer the register has left: the stall typed is the list payer's row; the register's payer stays the current one.</summary>
	[Fact]
	public void W_Verej_NovaVeta_InTheListOfAPayerTheRegisterLeft_TheTypedStallIsThatPayersRow()
	{
		try
		{
			Stanok(ZoznamPoplatnikaOpustenehoRegistrom("W Verej"));
			Assert.Equal(0, (int)UTILDZN.Functions.SelectPocet("verej" + G.G_ROK, "rodcis=" + (RODCIS + 1)));
			Assert.Equal(RODCIS + 1, (int)G.G_RODCIS);
		}
		finally
		{
			User.Sql("delete from evidpopl where rodcis=" + (RODCIS + 1));
		}
	}

	/// <summary>Nová veta in a fishing-permit list whose payer the register has left: the form opens on the list payer's new row and OK writes what was typed there.</summary>
	[Fact]
	public void W_Rybarsky133_NovaVeta_InTheListOfAPayerTheRegisterLeft_TheFormWritesThatPayersNewRow()
	{
		try
		{
			var oZoznam = ZoznamPoplatnikaOpustenehoRegistrom("W Rybarsky133");
			User.Menu(oZoznam, "Rôzne", "Nová veta");
			var oOprava = (VO.Window)User.Shell.__Form.ActiveMdiChild.Tag;
			Assert.StartsWith("[Správne poplatky - oprava]", oOprava.Caption);
			User.Type(oOprava, "POZN", "Povolenka032");
			User.Menu(oOprava, "Okno", "OK");
			Assert.Equal(1, (int)UTILDZN.Functions.SelectPocet("rybarsky" + G.G_ROK, "rodcis=" + RODCIS + " and rodcis1=1 and pozn='Povolenka032' and priezvisko='Trhovník'"));
			Assert.Equal(0, (int)UTILDZN.Functions.SelectPocet("rybarsky" + G.G_ROK, "rodcis=" + (RODCIS + 1)));
			Assert.Equal(RODCIS + 1, (int)G.G_RODCIS);
		}
		finally
		{
			User.Sql("delete from evidpopl where rodcis=" + (RODCIS + 1));
		}
	}
}
