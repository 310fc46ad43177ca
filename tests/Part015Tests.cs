using System;
using System.Collections.Generic;
using VO;
using XSharp;
using Xunit;
using G = Global.Functions;
using static XSharp.RT.Functions;

// Part 015: the graves (Poplatky > HROBY) as a user works them: a new grave of a kind, the list's commands.
[Collection("Part033")]
public class Part015Tests : IDisposable
{
	private const int RODCIS = 15001, RODCIS2 = 15002;
	private readonly List<string> aSpravy = new List<string>();


	private static int Pocet(string cWhere) => (int)UTILDZN.Functions.SelectPocet("hroby" + G.G_ROK, cWhere);

	public Part015Tests()
	{
		Zmaz();
		User.Sql("insert into evidpopl (tmst, rodcis, priezvisko, prav) values ('T015A', " + RODCIS + ", 'Hrobár', '.F.'), ('T015B', " + RODCIS2 + ", 'Kopáč', '.F.')");
		User.Sql("insert into eskratka (rodcis, ks) values (" + RODCIS2 + ", '" + G.KsPoplatku("HROBY") + "')");	// the graves' code (the list takes it)
		VO.TextBox.Answer = t => { aSpravy.Add(t.Caption + ": " + t.Message); return 6; };
		G.G_RODCIS = RODCIS;
	}

	public void Dispose()
	{
		VO.TextBox.Answer = null;
		VO.DialogWindow.ShowHook = null;
		foreach (var u in User.Shell.GetAllChildren())
		{
			Send(u, "EndWindow");
		}
		Zmaz();
	}

	private static void Zmaz()
	{
		User.Sql("delete from hroby" + (User.Shell != null ? G.G_ROK : "") + " where rodcis in (" + RODCIS + "," + RODCIS2 + ")");
		User.Sql("delete from evidpopl where rodcis in (" + RODCIS + "," + RODCIS2 + ")");
		User.Sql("delete from eskratka where rodcis in (" + RODCIS + "," + RODCIS2 + ")");
		User.Sql("delete from zurnal where rodcis in (" + RODCIS + "," + RODCIS2 + ")");
	}

	/// <summary>The payer's grave list of the menu with one new grave (Rôzne > Nová veta), its edit form closed.</summary>
	private Window Zoznam()
	{
		var oZoznam = User.Menu(User.Shell, "Poplatky", "HROBY");
		User.Menu(oZoznam, "Rôzne", "Nová veta");
		Oprava().EndWindow();
		return oZoznam;
	}

	/// <summary>The grave edit form that the list opened.</summary>
	private static W_Hroby Oprava() => System.Linq.Enumerable.Single(System.Linq.Enumerable.OfType<W_Hroby>(System.Linq.Enumerable.Select(User.Shell.GetAllChildren(), u => __Usual.ToObject(u))), w => w.Caption.StartsWith("[Hroby-oprava]"));

	[Fact]
	public void NovaVeta_KindChosenInTheForm_FeeOfTheKindSaved()
	{
		var oZoznam = User.Menu(User.Shell, "Poplatky", "HROBY");
		User.Menu(oZoznam, "Rôzne", "Nová veta");
		var oOprava = Oprava();
		User.Type(oOprava, "spec_hrobu", "Dvojhrob");
		User.Type(oOprava, "datumod", "01.03." + G.G_ROK);
		User.Menu(oOprava, "Okno", "OK");
		Assert.Equal(1, Pocet("rodcis=" + RODCIS + " and spec_hrobu='Dvojhrob' and p_dan=35 and datumod='01.03." + G.G_ROK + "' and datumdo='01.03." + (int.Parse(G.G_ROK) + 10) + "'"));
	}

	[Fact]
	public void Uzivatel7_MovesTheGraveToAnotherPayer()
	{
		var oZoznam = Zoznam();
		VO.DialogWindow.ShowHook = d => { Send(d, "SetText", RODCIS2); Send(d, "PBOK"); };
		User.Menu(oZoznam, "Užívateľ", "7");
		Assert.Equal(1, Pocet("rodcis=" + RODCIS2 + " and priezvisko='Kopáč'"));
	}

	[Fact]
	public void KopiaZaznamu_ThenVymazVetu()
	{
		var oZoznam = Zoznam();
		User.Menu(oZoznam, "Užívateľ", "KopiaZaznamu");
		Assert.Equal(2, Pocet("rodcis=" + RODCIS));
		User.Menu(oZoznam, "Rôzne", "Vymaž vetu");
		Assert.Equal(1, Pocet("rodcis=" + RODCIS));
		Assert.Equal(1, (int)UTILDZN.Functions.SelectPocet("zurnal", "rodcis=" + RODCIS + " and operacia='V' and tabulka='HROBY" + G.G_ROK + "'"));	// the grave table's journal
	}

	/// <summary>Rôzne > Vymaž vetu on the list's last row: the list stands on the row now last, which Užívateľ 7 then moves.</summary>
	[Fact]
	public void VymazVetu_OnTheLastRow_TheListStandsOnTheRowNowLast()
	{
		User.Sql("insert into hroby" + G.G_ROK + " (tmst, rodcis, rodcis1, priezvisko, ks, prav, c_hrobu) values ('T015G', " + RODCIS + ", 1, 'Hrobár', '99', '.F.', 12), ('T015H', " + RODCIS + ", 2, 'Hrobár', '99', '.F.', 15)");
		var oZoznam = User.Menu(User.Shell, "Poplatky", "HROBY");
		Klikni(oZoznam, 1, "C_HROBU");
		User.Menu(oZoznam, "Rôzne", "Vymaž vetu");
		Assert.Equal(12, (int)Send(IVarGet(oZoznam, "Server"), "FIELDGET", new __Symbol("C_HROBU")));
		VO.DialogWindow.ShowHook = d => { Send(d, "SetText", RODCIS2); Send(d, "PBOK"); };
		User.Menu(oZoznam, "Užívateľ", "7");
		Assert.Equal(1, Pocet("rodcis=" + RODCIS2 + " and c_hrobu=12"));
	}

	/// <summary>Okno > Opustiť in the list's form view (Rôzne > Obraz) leaves the list.</summary>
	[Fact]
	public void Opustit_InTheListsFormView_LeavesTheList()
	{
		var oZoznam = Zoznam();
		User.Menu(oZoznam, "Rôzne", "Obraz");
		User.Menu(oZoznam, "Okno", "Opustiť");
		Assert.DoesNotContain(oZoznam, System.Linq.Enumerable.Select(User.Shell.GetAllChildren(), u => __Usual.ToObject(u)));
	}

	[Fact]
	public void Vypln_Suma_Tlac_Uzivatel6_FillTheColumnAndShowTheirWindows()
	{
		User.Menu(User.Shell, "Evidencia", "EvidOkno");	// the register the list's reopening asks whether all payers are shown
		G.G_RODCIS = RODCIS;
		var oZoznam = Zoznam();
		G.pFokusMenoDBFPrem = "pozn";
		Send(oZoznam, "ViewForm");
		VO.DialogWindow.ShowHook = d => { IVarPut(d, "Vyraz", "Rad 3"); Send(d, "OK"); };
		User.Menu(oZoznam, "Rôzne", "Vyplň");
		Assert.Equal(1, Pocet("rodcis=" + RODCIS + " and pozn='Rad 3'"));
		string cSuma = null;
		VO.DialogWindow.ShowHook = d => cSuma = d.Caption;
		oZoznam = User.Menu(User.Shell, "Poplatky", "HROBY");
		Send(oZoznam, "ViewForm");
		G.pFokusMenoDBFPrem = "p_dan";
		User.Menu(oZoznam, "Hľadanie", "Suma");
		Assert.Equal("Suma", cSuma);
		User.Menu(oZoznam, "Hľadanie", "Tlač");
		User.Menu(oZoznam, "Užívateľ", "6");
		Assert.Equal("Úhrady", cSuma);
	}

	/// <summary>Hľadanie > Index in the edit form sorts the reopened list by the field the user stands on (UTILDZN F_Index and
	/// OpenPOplatokOknoSelect).</summary>
	[Fact]
	public void Index_OnTheFieldOfTheForm_ReopensTheListSortedByIt()
	{
		User.Sql("insert into hroby" + G.G_ROK + " (tmst, rodcis, rodcis1, priezvisko, ks, prav, c_hrobu) values ('T015C', " + RODCIS + ", 1, 'Hrobár', '99', '.F.', 90), ('T015D', " + RODCIS + ", 2, 'Hrobár', '99', '.F.', 12)");
		User.Menu(User.Shell, "Evidencia", "EvidOkno");	// the register the list's reopening asks whether all payers are shown
		G.G_RODCIS = RODCIS;
		var oZoznam = User.Menu(User.Shell, "Poplatky", "HROBY");
		User.Menu(oZoznam, "Rôzne", "Oprava");
		var oOprava = Oprava();
		User.Type(oOprava, "c_hrobu", "90");
		var oNovy = User.Menu(oOprava, "Hľadanie", "Index");
		Assert.Equal(12, (int)Send(IVarGet(oNovy, "Server"), "FIELDGET", new __Symbol("C_HROBU")));
	}

	/// <summary>The list's Hľadanie > Suma and Index take the column the user clicked in it (the columns the browser made from
	/// the fields); the order is that list's: the list opened next keeps its own.</summary>
	[Fact]
	public void Suma_Index_OfTheClickedColumn_NextListInItsOwnOrder()
	{
		User.Sql("insert into hroby" + G.G_ROK + " (tmst, rodcis, rodcis1, priezvisko, ks, prav, c_hrobu, p_dan) values ('T015E', " + RODCIS + ", 1, 'Hrobár', '99', '.F.', 90, 10), ('T015F', " + RODCIS + ", 2, 'Hrobár', '99', '.F.', 12, 5.5)");
		User.Menu(User.Shell, "Evidencia", "EvidOkno");	// the register the list's reopening asks whether all payers are shown
		G.G_RODCIS = RODCIS;
		G.pFokusMenoDBFPrem = "pozn";	// the field an edit form had last
		var oZoznam = User.Menu(User.Shell, "Poplatky", "HROBY");
		string cSuma = "";
		VO.DialogWindow.ShowHook = d => cSuma = string.Join("|", System.Linq.Enumerable.Select(System.Linq.Enumerable.Cast<System.Windows.Forms.Control>(d.__Canvas.Controls), c => c.Text));
		Klikni(oZoznam, 1, "P_DAN");
		User.Menu(oZoznam, "Hľadanie", "Suma");
		Assert.Contains("15.50", cSuma);
		Klikni(oZoznam, 0, "C_HROBU");
		var oNovy = User.Menu(oZoznam, "Hľadanie", "Index");
		Assert.Equal(12, (int)Send(IVarGet(oNovy, "Server"), "FIELDGET", new __Symbol("C_HROBU")));
		var oDalsi = User.Menu(User.Shell, "Poplatky", "HROBY");
		Assert.Equal(90, (int)Send(IVarGet(oDalsi, "Server"), "FIELDGET", new __Symbol("C_HROBU")));
	}

	/// <summary>Hľadanie > Späť and Dopredu in the list step its row back and forth (the list is the browser they work on): the
	/// list stands on the row its caption counts.</summary>
	[Fact]
	public void Spat_Dopredu_InTheList_StepItsRow()
	{
		User.Sql("insert into hroby" + G.G_ROK + " (tmst, rodcis, rodcis1, priezvisko, ks, prav, c_hrobu) values ('T015G', " + RODCIS + ", 1, 'Hrobár', '99', '.F.', 12), ('T015H', " + RODCIS + ", 2, 'Hrobár', '99', '.F.', 15)");
		var oZoznam = User.Menu(User.Shell, "Poplatky", "HROBY");
		var oGrid = ((DataBrowser)__Usual.ToObject(IVarGet(oZoznam, "Browser"))).Grid;
		oGrid.CurrentCell = oGrid.Rows[1].Cells[0];
		User.Menu(oZoznam, "Hľadanie", "Späť");
		Assert.Equal(12, (int)Send(IVarGet(oZoznam, "Server"), "FIELDGET", new __Symbol("C_HROBU")));
		Assert.EndsWith("Veta:1/2", oZoznam.Caption);
		Assert.Equal(0, oGrid.CurrentCell.RowIndex);
		User.Menu(oZoznam, "Hľadanie", "Dopredu");
		Assert.Equal(15, (int)Send(IVarGet(oZoznam, "Server"), "FIELDGET", new __Symbol("C_HROBU")));
		Assert.EndsWith("Veta:2/2", oZoznam.Caption);
		Assert.Equal(1, oGrid.CurrentCell.RowIndex);
	}

	/// <summary>The list of the menu entry for the payer found by cPrvy in the register (Evidencia > EvidOkno), clicked back to the front after
	/// the payer found by cDruhy was chosen there.</summary>
	internal static Window ZoznamPoplatnikaOpustenehoRegistrom(string cMenu, string cPrvy, string cDruhy)
	{
		User.Shell.Show();	// the windows open inside it, the one clicked comes to the front
		var oRegister = User.Menu(User.Shell, "Evidencia", "EvidOkno");
		User.Type(oRegister, "PRIEZVHLADAJ", cPrvy);
		var oZoznam = User.Menu(User.Shell, "Poplatky", cMenu);
		oRegister.__Form.Activate();
		User.Type(oRegister, "PRIEZVHLADAJ", cDruhy);
		oZoznam.__Form.Activate();
		return oZoznam;
	}

	/// <summary>RODCIS's grave list (his graves 1 and 2, c_hrobu 90 and 12; RODCIS2's grave 1, c_hrobu 12), clicked back after RODCIS2 was chosen in the register.</summary>
	private static Window HrobyPoplatnikaOpustenehoRegistrom()
	{
		User.Sql("insert into hroby" + G.G_ROK + " (tmst, rodcis, rodcis1, priezvisko, ks, prav, c_hrobu) values ('T015G', " + RODCIS + ", 1, 'Hrobár', '99', '.F.', 90), ('T015H', " + RODCIS + ", 2, 'Hrobár', '99', '.F.', 12), ('T015I', "
			+ RODCIS2 + ", 1, 'Kopáč', '99', '.F.', 12)");
		return ZoznamPoplatnikaOpustenehoRegistrom("HROBY", "Hrobár", "Kopáč");
	}

	/// <summary>Clicks the list's row (from 0, another than the current one: the list moves to it) in the column of the field.</summary>
	internal static void Klikni(Window oZoznam, int nRiadok, string cPole)
	{
		var oGrid = ((DataBrowser)__Usual.ToObject(IVarGet(oZoznam, "Browser"))).Grid;
		oGrid.CurrentCell = oGrid.Rows[nRiadok].Cells[System.Linq.Enumerable.Single(System.Linq.Enumerable.Cast<System.Windows.Forms.DataGridViewColumn>(oGrid.Columns), c => c.HeaderText == cPole).Index];
	}

	/// <summary>Hľadanie > Hľadaj in the list's form: the value typed into the field the user stands on finds the first row that
	/// begins with it, or says it is not there and stays on the row; the row typed into keeps its stored value.</summary>
	[Fact]
	public void Hladaj_ValueTypedIntoTheField_FindsItsRowOrSaysNotFound()
	{
		User.Sql("insert into hroby" + G.G_ROK + " (tmst, rodcis, rodcis1, priezvisko, ks, prav, strana) values ('T015G', " + RODCIS + ", 1, 'Hrobár', '99', '.F.', 'A12'), ('T015H', " + RODCIS + ", 2, 'Hrobár', '99', '.F.', 'B05')");
		var oZoznam = User.Menu(User.Shell, "Poplatky", "HROBY");
		User.Menu(oZoznam, "Rôzne", "Obraz");
		var oServer = (DataServer)__Usual.ToObject(IVarGet(oZoznam, "Server"));
		User.Type(oZoznam, "strana", "B");
		User.Menu(oZoznam, "Hľadanie", "Hľadaj");
		Assert.Equal(2, oServer.RecNo);
		User.Type(oZoznam, "strana", "Z");
		User.Menu(oZoznam, "Hľadanie", "Hľadaj");
		Assert.Contains("Hľadanie: Nenájdené: Z", aSpravy);
		Assert.Equal((2, "B05"), (oServer.RecNo, AsString(User.Control(oZoznam, "strana").Value)));
		oServer.GoTop();
		Assert.Equal("A12", AsString(oServer.FieldGet(new __Symbol("strana"))));
	}

	/// <summary>Hľadanie > Hľadaj in the list takes the column clicked in it (not the field an edit form had last): the first row with
	/// the clicked cell's value.</summary>
	[Fact]
	public void Hladaj_InTheList_FindsTheFirstRowWithTheClickedCellsValue()
	{
		User.Sql("insert into hroby" + G.G_ROK + " (tmst, rodcis, rodcis1, priezvisko, ks, prav, c_hrobu) values ('T015G', " + RODCIS + ", 1, 'Hrobár', '99', '.F.', 90), ('T015H', "
			+ RODCIS + ", 2, 'Hrobár', '99', '.F.', 12), ('T015I', " + RODCIS + ", 3, 'Hrobár', '99', '.F.', 12)");
		G.pFokusMenoDBFPrem = "pozn";	// the field an edit form had last
		var oZoznam = User.Menu(User.Shell, "Poplatky", "HROBY");
		Klikni(oZoznam, 2, "C_HROBU");
		User.Menu(oZoznam, "Hľadanie", "Hľadaj");
		Assert.Equal(2, (int)IVarGet(IVarGet(oZoznam, "Server"), "RecNo"));
	}

	/// <summary>Hľadanie > Filter of the list with the register (Evidencia > EvidOkno) not opened since the start: the register's overall
	/// view counts as off, the list reopens with the rows of the clicked cell's value.</summary>
	[Fact]
	public void Filter_WithoutTheRegisterOpened_FiltersTheList()
	{
		User.Sql("insert into hroby" + G.G_ROK + " (tmst, rodcis, rodcis1, priezvisko, ks, prav, c_hrobu) values ('T015G', " + RODCIS + ", 1, 'Hrobár', '99', '.F.', 12), ('T015H', " + RODCIS + ", 2, 'Hrobár', '99', '.F.', 15)");
		Assert.Null(G.oEvidOkno);
		var oZoznam = User.Menu(User.Shell, "Poplatky", "HROBY");
		Klikni(oZoznam, 1, "C_HROBU");
		try
		{
			var oFilter = User.Menu(oZoznam, "Hľadanie", "Filter");
			Assert.Empty(aSpravy);
			Assert.Equal((1, 15), ((int)IVarGet(IVarGet(oFilter, "Server"), "RecCount"), (int)Send(IVarGet(oFilter, "Server"), "FIELDGET", new __Symbol("C_HROBU"))));
		}
		finally { G.UnicavoFilter = ""; }
	}

	/// <summary>Hľadanie > Filter of the list opened with no current payer (every payer's rows) and the register not opened: the list
	/// reopens over every payer's rows with the clicked cell's value, not over payer 0's.</summary>
	[Fact]
	public void Filter_NoCurrentPayer_FiltersEveryPayersRows()
	{
		User.Sql("insert into hroby" + G.G_ROK + " (tmst, rodcis, rodcis1, priezvisko, ks, prav, c_hrobu) values ('T015G', " + RODCIS + ", 1, 'Hrobár', '99', '.F.', 12), ('T015H', " + RODCIS2 + ", 1, 'Kopáč', '99', '.F.', 1502)");
		G.G_RODCIS = __Usual._NIL;
		var oZoznam = User.Menu(User.Shell, "Poplatky", "HROBY");
		Klikni(oZoznam, Pocet("rodcis is null or rodcis<" + RODCIS2), "C_HROBU");
		try
		{
			var oFilter = User.Menu(oZoznam, "Hľadanie", "Filter");
			Assert.Equal((1, RODCIS2), ((int)IVarGet(IVarGet(oFilter, "Server"), "RecCount"), (int)Send(IVarGet(oFilter, "Server"), "FIELDGET", new __Symbol("RODCIS"))));
		}
		finally { G.UnicavoFilter = ""; G.G_RODCIS = RODCIS; }
	}

	/// <summary>Hľadanie > Filter on the payer's grave 2 (column RODCIS1), its Oprava saves c_hrobu 22, the filtered list left by Návrat or
	/// Okno > Opustiť: the list under it shows row 2 as stored in its Oprava form, whose OK keeps 22.</summary>
	[Theory]
	[InlineData("Hľadanie", "Návrat")]
	[InlineData("Okno", "Opustiť")]
	public void Filter_RowSavedThenLeft_TheListUnderItEditsTheStoredRow(string cPonuka, string cPrikaz)
	{
		User.Sql("insert into hroby" + G.G_ROK + " (tmst, rodcis, rodcis1, priezvisko, ks, prav, c_hrobu) values ('T015G', " + RODCIS + ", 1, 'Hrobár', '99', '.F.', 11), ('T015H', " + RODCIS + ", 2, 'Hrobár', '99', '.F.', 12)");
		var oZoznam = User.Menu(User.Shell, "Poplatky", "HROBY");
		Klikni(oZoznam, 1, "RODCIS1");
		try
		{
			var oFilter = User.Menu(oZoznam, "Hľadanie", "Filter");
			var oOprava = User.Menu(oFilter, "Rôzne", "Oprava");
			User.Type(oOprava, "c_hrobu", "22");
			User.Menu(oOprava, "Okno", "OK");
			User.Menu(oFilter, cPonuka, cPrikaz);
		}
		finally { G.UnicavoFilter = ""; }
		var oStary = User.Menu(oZoznam, "Rôzne", "Oprava");
		Assert.Equal(22, (int)Val(AsString(User.Control(oStary, "c_hrobu").Value)));
		User.Menu(oStary, "Okno", "OK");
		Assert.Equal("1:11:|2:22:", Hroby());
	}

	/// <summary>Rôzne > Dopredu and Späť in the list's form view (Rôzne > Obraz): the fields show the row moved to.</summary>
	[Fact]
	public void Obraz_DopreduSpat_TheFieldsShowTheRowMovedTo()
	{
		User.Sql("insert into hroby" + G.G_ROK + " (tmst, rodcis, rodcis1, priezvisko, ks, prav, c_hrobu) values ('T015G', " + RODCIS + ", 1, 'Hrobár', '99', '.F.', 12), ('T015H', " + RODCIS + ", 2, 'Hrobár', '99', '.F.', 15)");
		var oZoznam = User.Menu(User.Shell, "Poplatky", "HROBY");
		User.Menu(oZoznam, "Rôzne", "Obraz");
		User.Menu(oZoznam, "Rôzne", "Dopredu");
		Assert.Equal(15, (int)User.Control(oZoznam, "c_hrobu").Value);
		User.Menu(oZoznam, "Rôzne", "Späť");
		Assert.Equal(12, (int)User.Control(oZoznam, "c_hrobu").Value);
	}

	/// <summary>The edit form's Rôzne > Koniec súboru, Začiatok súboru, Dopredu and Späť move over the list's rows and show the row moved
	/// to; Okno > OK writes what was typed there into that row.</summary>
	[Fact]
	public void EditForm_Steps_ShowTheRowMovedTo_OKWritesIt()
	{
		User.Sql("insert into hroby" + G.G_ROK + " (tmst, rodcis, rodcis1, priezvisko, ks, prav, c_hrobu) values ('T015G', " + RODCIS + ", 1, 'Hrobár', '99', '.F.', 12), ('T015H', " + RODCIS + ", 2, 'Hrobár', '99', '.F.', 15)");
		var oForm = User.Menu(User.Menu(User.Shell, "Poplatky", "HROBY"), "Rôzne", "Oprava");
		string cKroky = "";
		foreach (string cKrok in new[] { "Koniec súboru", "Začiatok súboru", "Dopredu", "Späť", "Dopredu" })
		{
			User.Menu(oForm, "Rôzne", cKrok);
			cKroky += AsString(User.Control(oForm, "c_hrobu").Value) + " ";
		}
		Assert.Equal("15 12 15 12 15 ", cKroky);
		Assert.Empty(aSpravy);
		User.Type(oForm, "POZN", "Druhý");
		User.Menu(oForm, "Okno", "OK");
		Assert.Equal((1, 1), (Pocet("tmst='T015H' and pozn='Druhý'"), Pocet("tmst='T015G' and coalesce(pozn, '')=''")));
	}

	/// <summary>Užívateľ > CelkPrepocet of the list recalculates its rows (the list's select, as Užívateľ 1 passes it).</summary>
	[Fact]
	public void CelkPrepocet_FromTheListsMenu_RecalculatesItsRows()
	{
		User.Sql("insert into hroby" + G.G_ROK + " (tmst, rodcis, rodcis1, priezvisko, ks, prav, spec_hrobu, p_dan) values ('T015G', " + RODCIS + ", 1, 'Hrobár', '99', '.F.', 'Dvojhrob', 50)");
		var oZoznam = User.Menu(User.Shell, "Poplatky", "HROBY");
		VO.DialogWindow.ShowHook = d => Send(d, d is DialogPrepocet ? "Vsetky" : "EndDialog");
		User.Menu(oZoznam, "Užívateľ", "CelkPrepocet");
		Assert.Equal(1, Pocet("rodcis=" + RODCIS + " and p_dan=35"));
	}

	/// <summary>Opening the list recounts a row's payments and remainder, and its total (spolu) with them.</summary>
	[Fact]
	public void OpeningTheList_RowsTotalFollowsTheRecountedRemainder()
	{
		User.Sql("insert into hroby" + G.G_ROK + " (tmst, rodcis, rodcis1, priezvisko, ks, prav, p_dan, uhrp_dan, zvysp_dan, zvyspok, spolu) values ('T015G', " + RODCIS + ", 1, 'Hrobár', '99', '.F.', 35, 4, 31, 0, 31)");
		User.Menu(User.Shell, "Poplatky", "HROBY");
		Assert.Equal(1, Pocet("rodcis=" + RODCIS + " and uhrp_dan=0 and zvysp_dan=35 and spolu=35"));
	}

	/// <summary>Rôzne > Nová veta in payer RODCIS's grave list, clicked back after RODCIS2 was chosen in the register: the new
	/// row is RODCIS's next (2), the form opened on it and its OK write into it; row 1 stays, RODCIS2 gets nothing and is the register's payer again.</summary>
	[Fact]
	public void NovaVeta_InTheListOfAPayerTheRegisterLeft_IsThatPayersNextRow_TheFormWritesIt()
	{
		User.Sql("insert into hroby" + G.G_ROK + " (tmst, rodcis, rodcis1, priezvisko, ks, prav, c_hrobu) values ('T015G', " + RODCIS + ", 1, 'Hrobár', '99', '.F.', 77)");
		var oZoznam = ZoznamPoplatnikaOpustenehoRegistrom("HROBY", "Hrobár", "Kopáč");
		User.Menu(oZoznam, "Rôzne", "Nová veta");
		var oOprava = Oprava();
		User.Type(oOprava, "POZN", "Nový");
		User.Menu(oOprava, "Okno", "OK");
		Assert.Equal((1, 1, 0), (Pocet("rodcis=" + RODCIS + " and rodcis1=2 and pozn='Nový'"), Pocet("tmst='T015G' and c_hrobu=77 and coalesce(pozn, '')=''"), Pocet("rodcis=" + RODCIS2)));
		Assert.Equal(RODCIS2, (int)G.G_RODCIS);
	}

	/// <summary>Užívateľ 7 run from the grave edit form moves its row as from the list, journaled; the form closes without
	/// writing and the list shows the payer's other row, which keeps its values.</summary>
	[Fact]
	public void Uzivatel7_FromTheEditForm_MovesItsRow_TheFormClosesWithoutWriting()
	{
		User.Sql("insert into hroby" + G.G_ROK + " (tmst, rodcis, rodcis1, priezvisko, ks, prav, c_hrobu, pozn) values ('T015G', " + RODCIS + ", 1, 'Hrobár', '99', '.F.', 77, 'Prvý'), ('T015H', " + RODCIS + ", 2, 'Hrobár', '99', '.F.', 15, '')");
		var oZoznam = User.Menu(User.Shell, "Poplatky", "HROBY");
		Klikni(oZoznam, 1, "C_HROBU");
		var oOprava = User.Menu(oZoznam, "Rôzne", "Oprava");
		VO.DialogWindow.ShowHook = d => { Send(d, "SetText", RODCIS2); Send(d, "PBOK"); };
		User.Menu(oOprava, "Užívateľ", "7");
		Assert.True(oOprava.__Form.IsDisposed);
		Assert.Equal((1, 1), (Pocet("tmst='T015H' and rodcis=" + RODCIS2 + " and c_hrobu=15"), Pocet("tmst='T015G' and rodcis=" + RODCIS + " and c_hrobu=77 and pozn='Prvý'")));
		Assert.Equal(1, (int)UTILDZN.Functions.SelectPocet("zurnal", "tmst='T015H' and operacia='U' and hodnota=" + RODCIS2));
		Assert.Equal((1, 77), ((int)IVarGet(IVarGet(oZoznam, "Server"), "RecCount"), (int)Send(IVarGet(oZoznam, "Server"), "FIELDGET", new __Symbol("C_HROBU"))));
	}

	/// <summary>Hľadanie > Index and Filter in payer RODCIS's grave list, clicked back after RODCIS2 was chosen in the register:
	/// the list reopens over RODCIS's rows, sorted or filtered, and RODCIS2 is the register's payer again.</summary>
	[Fact]
	public void Index_Filter_InTheListOfAPayerTheRegisterLeft_KeepTheListsPayer()
	{
		var oZoznam = HrobyPoplatnikaOpustenehoRegistrom();
		Klikni(oZoznam, 0, "C_HROBU");
		var oIndex = User.Menu(oZoznam, "Hľadanie", "Index");
		Assert.Equal((2, "T015H"), ((int)IVarGet(IVarGet(oIndex, "Server"), "RecCount"), AsString(Send(IVarGet(oIndex, "Server"), "FIELDGET", new __Symbol("TMST")))));
		Klikni(oIndex, 0, "C_HROBU");
		try
		{
			var oFilter = User.Menu(oIndex, "Hľadanie", "Filter");
			Assert.Equal((1, "T015H"), ((int)IVarGet(IVarGet(oFilter, "Server"), "RecCount"), AsString(Send(IVarGet(oFilter, "Server"), "FIELDGET", new __Symbol("TMST")))));
		}
		finally { G.UnicavoFilter = ""; }
		Assert.Equal(RODCIS2, (int)G.G_RODCIS);
	}

	/// <summary>Rôzne > Nová veta in the list under a Filter that shows the payer's grave 1 of two: the new grave is his row 3,
	/// the list (its Filter dropped) shows it, the form opens on it and its OK writes into it; grave 1 keeps its values, no empty row stays.</summary>
	[Fact]
	public void NovaVeta_UnderAFilter_IsThePayersNextGrave_ShownAndWrittenByTheForm()
	{
		User.Sql("insert into hroby" + G.G_ROK + " (tmst, rodcis, rodcis1, priezvisko, ks, prav, c_hrobu) values ('T015G', " + RODCIS + ", 1, 'Hrobár', '99', '.F.', 12), ('T015H', " + RODCIS + ", 2, 'Hrobár', '99', '.F.', 15)");
		var oZoznam = User.Menu(User.Shell, "Poplatky", "HROBY");
		Klikni(oZoznam, 1, "C_HROBU");
		Klikni(oZoznam, 0, "C_HROBU");
		try
		{
			var oFilter = User.Menu(oZoznam, "Hľadanie", "Filter");
			Assert.Equal(1, (int)IVarGet(IVarGet(oFilter, "Server"), "RecCount"));
			User.Menu(oFilter, "Rôzne", "Nová veta");
			var oOprava = Oprava();
			Assert.Equal(3, (int)Send(IVarGet(oFilter, "Server"), "FIELDGET", new __Symbol("RODCIS1")));
			User.Type(oOprava, "spec_hrobu", "Dvojhrob");
			User.Menu(oOprava, "Okno", "OK");
			Assert.Equal("1:12:|2:15:|3:0:Dvojhrob", UTILDZN.Functions.SelectValueString("hroby" + G.G_ROK, "string_agg(rodcis1 || ':' || coalesce(c_hrobu, 0) || ':' || coalesce(spec_hrobu, ''), '|' order by rodcis1)", "rodcis=" + RODCIS));
			Assert.Equal(3, (int)IVarGet(IVarGet(oFilter, "Server"), "RecCount"));
		}
		finally { G.UnicavoFilter = ""; }
	}

	/// <summary>Rôzne > Vyplň in payer RODCIS's grave list, clicked back after RODCIS2 was chosen in the register: RODCIS's rows
	/// filled, RODCIS2's not; the list reopens over RODCIS's rows and RODCIS2 is the register's payer again.</summary>
	[Fact]
	public void Vypln_InTheListOfAPayerTheRegisterLeft_FillsAndReopensThatPayersRows()
	{
		var oZoznam = HrobyPoplatnikaOpustenehoRegistrom();
		Klikni(oZoznam, 0, "POZN");
		VO.DialogWindow.ShowHook = d => { IVarPut(d, "Vyraz", "Rad 3"); Send(d, "OK"); };
		User.Menu(oZoznam, "Rôzne", "Vyplň");
		var oNovy = System.Linq.Enumerable.Single(System.Linq.Enumerable.OfType<W_Hroby>(System.Linq.Enumerable.Select(User.Shell.GetAllChildren(), u => __Usual.ToObject(u))), w => w != oZoznam);
		Assert.Equal((2, 0), (Pocet("rodcis=" + RODCIS + " and pozn='Rad 3'"), Pocet("rodcis=" + RODCIS2 + " and pozn='Rad 3'")));
		Assert.Equal((2, RODCIS), ((int)IVarGet(IVarGet(oNovy, "Server"), "RecCount"), (int)Send(IVarGet(oNovy, "Server"), "FIELDGET", new __Symbol("RODCIS"))));
		Assert.Equal(RODCIS2, (int)G.G_RODCIS);
	}

	/// <summary>Rôzne > Vyplň with an expression in parentheses whose closing one the user left out: the column is filled with the rest.</summary>
	[Fact]
	public void Vypln_ParenthesisNotClosed_FillsTheColumnWithTheExpression()
	{
		User.Sql("insert into hroby" + G.G_ROK + " (tmst, rodcis, rodcis1, priezvisko, ks, prav, c_hrobu) values ('T015G', " + RODCIS + ", 1, 'Hrobár', '99', '.F.', 90), ('T015H', "
			+ RODCIS + ", 2, 'Hrobár', '99', '.F.', 12)");
		var oZoznam = User.Menu(User.Shell, "Poplatky", "HROBY");
		Klikni(oZoznam, 1, "C_HROBU");
		VO.DialogWindow.ShowHook = d => { IVarPut(d, "Vyraz", "(c_hrobu+1"); Send(d, "OK"); };
		User.Menu(oZoznam, "Rôzne", "Vyplň");
		Assert.Equal(2, Pocet("rodcis=" + RODCIS + " and c_hrobu in (91, 13)"));
	}

	/// <summary>The edit form of row nRiadok (from 0) of RODCIS's graves 1, 2, 3 (c_hrobu 11, 22, 33).</summary>
	private static Window OpravaTrochHrobov(int nRiadok)
	{
		User.Sql("insert into hroby" + G.G_ROK + " (tmst, rodcis, rodcis1, priezvisko, ks, prav, c_hrobu) values ('T015G', " + RODCIS + ", 1, 'Hrobár', '99', '.F.', 11), ('T015H', " + RODCIS + ", 2, 'Hrobár', '99', '.F.', 22), ('T015I', "
			+ RODCIS + ", 3, 'Hrobár', '99', '.F.', 33)");
		var oZoznam = User.Menu(User.Shell, "Poplatky", "HROBY");
		Klikni(oZoznam, nRiadok, "C_HROBU");
		return User.Menu(oZoznam, "Rôzne", "Oprava");
	}

	/// <summary>The edit form of row nRiadok + 1 of 3, after Rôzne > Nová veta chosen in it: the second form, on the new row 4, saved (c_hrobu 44, "Štvrtý").</summary>
	private static Window NovaVetaZFormulara(int nRiadok = 0)
	{
		var oPrvy = OpravaTrochHrobov(nRiadok);
		User.Menu(oPrvy, "Rôzne", "Nová veta");
		var oDruhy = DruhyFormular(oPrvy);
		User.Type(oDruhy, "c_hrobu", "44");
		User.Type(oDruhy, "POZN", "Štvrtý");
		User.Menu(oDruhy, "Okno", "OK");
		return oPrvy;
	}

	/// <summary>The grave edit form other than oPrvy (the one Rôzne > Nová veta opened).</summary>
	private static Window DruhyFormular(Window oPrvy) => System.Linq.Enumerable.Single(System.Linq.Enumerable.OfType<W_Hroby>(System.Linq.Enumerable.Select(User.Shell.GetAllChildren(), u => __Usual.ToObject(u))), w => w != oPrvy && w.Caption.StartsWith("[Hroby-oprava]"));

	/// <summary>RODCIS's graves as "rodcis1:c_hrobu:pozn|...".</summary>
	private static string Hroby() => UTILDZN.Functions.SelectValueString("hroby" + G.G_ROK, "string_agg(rodcis1 || ':' || coalesce(c_hrobu, 0) || ':' || coalesce(pozn, ''), '|' order by rodcis1)", "rodcis=" + RODCIS);

	/// <summary>The edit form opened on row 3, its Užívateľ 1 (the recount), then OK: the form stays on row 3 and OK writes
	/// it; row 1 keeps its values.</summary>
	[Fact]
	public void EditForm_Uzivatel1_ThenOK_WritesTheFormsRowOnly()
	{
		var oOprava = OpravaTrochHrobov(2);
		VO.DialogWindow.ShowHook = d => Send(d, d is DialogPrepocet ? "Vsetky" : "EndDialog");
		User.Menu(oOprava, "Užívateľ", "1");
		User.Type(oOprava, "POZN", "Tretí");
		User.Menu(oOprava, "Okno", "OK");
		Assert.Equal("1:11:|2:22:|3:33:Tretí", Hroby());
	}

	/// <summary>Rôzne > Vymaž vetu in the edit form opened on row 2 of 3: row 2 is deleted and journalled, the form shows
	/// row 3, which the list moved to, and OK writes what was typed there into row 3 only.</summary>
	[Fact]
	public void EditForm_VymazVetu_ShowsTheNextRow_OKWritesItOnly()
	{
		var oOprava = OpravaTrochHrobov(1);
		User.Menu(oOprava, "Rôzne", "Vymaž vetu");
		User.Type(oOprava, "POZN", "Tretí");
		User.Menu(oOprava, "Okno", "OK");
		Assert.Equal("1:11:|3:33:Tretí", Hroby());
		Assert.Equal(1, (int)UTILDZN.Functions.SelectPocet("zurnal", "tmst='T015H' and operacia='V'"));
	}

	/// <summary>Rôzne > Vymaž vetu in the edit form of the list's only row: the form closes and the list, read again, has no row.</summary>
	[Fact]
	public void EditForm_VymazVetu_OfTheOnlyRow_ClosesTheForm_TheListIsEmpty()
	{
		var oZoznam = Zoznam();
		var oOprava = User.Menu(oZoznam, "Rôzne", "Oprava");
		User.Menu(oOprava, "Rôzne", "Vymaž vetu");
		Assert.True(oOprava.__Form.IsDisposed);
		Assert.Equal((0, 0), (Pocet("rodcis=" + RODCIS), (int)IVarGet(IVarGet(oZoznam, "Server"), "RecCount")));
	}

	/// <summary>Rôzne > Nová veta in the edit form opened on row 1 of 3: the second form opens on the new row 4 and its OK writes
	/// it; the first form, still showing row 1, writes row 1 with its OK (row 4 keeps the second form's values), and the list stands on row 1.</summary>
	[Fact]
	public void EditForm_NovaVeta_ThenOKOfTheFirstForm_WritesItsRow_TheNewRowKeepsItsValues()
	{
		var oPrvy = NovaVetaZFormulara();
		Assert.Equal(11, (int)Val(AsString(User.Control(oPrvy, "c_hrobu").Value)));
		User.Type(oPrvy, "POZN", "Prvý");
		User.Menu(oPrvy, "Okno", "OK");
		Assert.Equal("1:11:Prvý|2:22:|3:33:|4:44:Štvrtý", Hroby());
		var oZoznam = System.Linq.Enumerable.Single(System.Linq.Enumerable.OfType<W_Hroby>(System.Linq.Enumerable.Select(User.Shell.GetAllChildren(), u => __Usual.ToObject(u))), w => !w.Caption.StartsWith("[Hroby-oprava]"));
		Assert.Equal(1, (int)IVarGet(IVarGet(oZoznam, "Server"), "rodcis1"));
	}

	/// <summary>Rôzne > Nová veta in the edit form of row 1 of 3, the second form's OK, then Vymaž vetu in the first form: the row
	/// the first form shows is deleted, not the new row 4 the list stood on; the form then shows row 2, which the list moved to.</summary>
	[Fact]
	public void EditForm_NovaVeta_ThenVymazVetuInTheFirstForm_DeletesTheRowItShows()
	{
		var oPrvy = NovaVetaZFormulara();
		User.Menu(oPrvy, "Rôzne", "Vymaž vetu");
		Assert.Equal("2:22:|3:33:|4:44:Štvrtý", Hroby());
		Assert.Equal(22, (int)Val(AsString(User.Control(oPrvy, "c_hrobu").Value)));
	}

	// Two edit forms over one list, each form's commands act on the row it shows, in any order.

	/// <summary>Rôzne > Nová veta in the edit form of row 2 of 3 and the second form's OK (the list stands on the new row 4), then a command of the
	/// first form: KopiaZaznamu copies row 2, Užívateľ 7 moves row 2 to RODCIS2, Späť and Dopredu step from row 2 (the graves RODCIS keeps, the
	/// c_hrobu the first form shows).</summary>
	[Theory]
	[InlineData("Užívateľ", "KopiaZaznamu", "1:11:|2:22:|3:33:|4:44:Štvrtý|5:22: 22")]
	[InlineData("Užívateľ", "7", "1:11:|3:33:|4:44:Štvrtý")]
	[InlineData("Rôzne", "Späť", "1:11:|2:22:|3:33:|4:44:Štvrtý 11")]
	[InlineData("Rôzne", "Dopredu", "1:11:|2:22:|3:33:|4:44:Štvrtý 33")]
	public void EditForm_NovaVeta_ThenTheFirstFormsCommand_ActsOnItsRow(string cPonuka, string cPrikaz, string cOcakavane)
	{
		var oPrvy = NovaVetaZFormulara(1);
		VO.DialogWindow.ShowHook = d => { Send(d, "SetText", RODCIS2); Send(d, "PBOK"); };
		User.Menu(oPrvy, cPonuka, cPrikaz);
		Assert.Equal(cOcakavane, Hroby() + (oPrvy.__Form.IsDisposed ? "" : " " + (int)Val(AsString(User.Control(oPrvy, "c_hrobu").Value))));
	}
}
