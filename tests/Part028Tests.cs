using System;
using System.IO;
using System.Linq;
using VO;
using XSharp;
using Xunit;
using G = Global.Functions;
using U = UTILDZN.Functions;

// Part 028: the development levy window (RozvojOkno) opened from the shell's "Poplatky" menu for the current payer:
// its rows, the correction form that computes the fee and saves it, a new row, the 60 m2 rule.
[Collection("Part014")]
public class Part028Tests : IDisposable
{
	private const int RODCIS = 28001;
	private readonly string cRok, cFormatName;
	private readonly string[] aFormat, aFormatBezRoku, aIndKs;
	private string cSprava = "";

	public Part028Tests()
	{
		var s = User.Shell;
		cRok = G.G_ROK; cFormatName = G.FORMATNAME; aFormat = G.G_FORMAT; aFormatBezRoku = G.G_FORMAT_BEZ_ROK; aIndKs = G.G_INDKS;
		G.G_ROK = "2026"; G.G_RODCIS = RODCIS; G.G_PRIEZV = "Test028"; G.PAR_INDEX = "";
		TextBox.Answer = t => { cSprava += t.Caption + ": " + t.Message + "\n"; return 6; };
		DialogWindow.ShowHook = d => { };
		User.Sql("delete from rozvoj2026 where rodcis between 28000 and 28999");
		User.Sql("insert into rozvoj2026 (tmst, rodcis, rodcis1, priezvisko, ks, prav, druh1, ulica, supis, parcela, popis, celkvymera1, znizenie1, sadzba1, uhrp_dan, p_dan, a_ins) "
			+ "values ('T028-1', 28001, 0, 'Test028', '44', '.F.', '01 Stavba na bývanie', 'Hlavná', '12', 123450, 'dom', 0, 0, 0, 0, 0, '2026')");
	}

	public void Dispose()
	{
		User.Sql("delete from rozvoj2026 where rodcis between 28000 and 28999");
		User.Sql("delete from zurnal where rodcis between 28000 and 28999");
		foreach (string t in new[] { "evidpopl", "eskratka", "nedopl", "uhrady" }) User.Sql("delete from " + t + " where rodcis between 28000 and 28999");
		G.G_ROK = cRok; G.FORMATNAME = cFormatName; G.G_FORMAT = aFormat; G.G_FORMAT_BEZ_ROK = aFormatBezRoku; G.NastavKS(aIndKs[0]);
		TextBox.Answer = null; DialogWindow.ShowHook = null;
	}

	private static RozvojOkno Otvor() => (RozvojOkno)User.Menu(User.Shell, "Poplatky", "Poplatok za rozvoj");

	private static RozvojOkno Oprava(RozvojOkno oZoznam) => (RozvojOkno)User.Menu(oZoznam, "Rôzne", "Oprava");


	[Fact]
	public void Menu_OpensPayersRows_CorrectionComputesFeeAndSaves()
	{
		var oZoznam = Otvor();
		Assert.Equal("ROZVOJ2026", G.G_FORMAT[0]);
		Assert.Equal(1, ((SQLSelect)oZoznam.Server).RecCount);
		var oOprava = Oprava(oZoznam);
		Assert.Equal("Hlavná", ((Control)__Usual.ToObject(XSharp.RT.Functions.IVarGet(oOprava, "oDCulica"))).TextValue.Trim());
		// 120.4 m2 less 20 m2 reduction = 100.4, rounded up to 101 m2 x 10 EUR; 10 % relief
		foreach (var (cPole, cHodnota) in new[] { ("celkvymera1", "120.4"), ("znizenie1", "20"), ("sadzba1", "10"), ("perc_znizenie", "10") })
			User.Type(oOprava, cPole, cHodnota);
		User.Menu(oOprava, "Okno", "OK");
		Assert.Equal(909.0, (double)U.SelectValueNumeric("rozvoj2026", "p_dan", "tmst='T028-1'"));
		Assert.Equal(1010.0, (double)U.SelectValueNumeric("rozvoj2026", "poplatok", "tmst='T028-1'"));
		Assert.Equal(101.0, (double)U.SelectValueNumeric("rozvoj2026", "ulava", "tmst='T028-1'"));
		Assert.Equal(1, (int)U.SelectPocet("zurnal", "tmst='T028-1' and operacia='U' and hodnota=909"));
		oZoznam.EndWindow();
	}

	[Fact]
	public void Correction_OffersTheBuildingKindsOfTheRates_TheChosenOneSaved()
	{
		User.Sql("update rozvoj2026 set druh1='' where tmst='T028-1'");
		var oOprava = Oprava(Otvor());
		Assert.Equal(3, ((ComboBox)User.Control(oOprava, "DRUH")).ItemCount);	// koef ROZ 01 and 02, and none
		User.Type(oOprava, "DRUH", "02 " + "Stavba na podnikanie".PadRight(56));
		foreach (var (cPole, cHodnota) in new[] { ("celkvymera1", "50"), ("sadzba1", "10") })
			User.Type(oOprava, cPole, cHodnota);
		User.Menu(oOprava, "Okno", "OK");
		Assert.DoesNotContain("Nezadaný druh stavby", cSprava);
		Assert.Equal(1, (int)U.SelectPocet("rozvoj2026", "tmst='T028-1' and druh1 like '02 Stavba na podnikanie%'"));
		foreach (var o in User.Shell.GetAllChildren().Select(u => __Usual.ToObject(u)).OfType<RozvojOkno>().ToList()) o.EndWindow();
	}

	[Fact]
	public void NewRecord_FromMenu_InsertsPayersNextRow_OpustitRemovesIt()
	{
		var oZoznam = User.Menu(User.Shell, "Poplatky", "Poplatok za rozvoj");
		var oOprava = User.Menu(oZoznam, "Rôzne", "Nová veta");
		Assert.Equal(1, (int)U.SelectPocet("rozvoj2026", "rodcis=28001 and rodcis1=1 and a_ins='_INS' and priezvisko='Test028'"));
		Assert.Equal(1, (int)U.SelectPocet("zurnal", "rodcis=28001 and operacia='N' and tabulka='Rozvoj'"));
		User.Menu(oOprava, "Okno", "Opustiť");
		Assert.Equal(0, (int)U.SelectPocet("rozvoj2026", "rodcis=28001 and rodcis1=1"));
		Assert.DoesNotContain("caption", cSprava);
		oZoznam.EndWindow();
	}

	[Fact]
	public void NewRecord_OnAnEmptyList_TakesTheLevysKs_NotTheLastRowsKs()
	{
		var oZoznam = Otvor();
		User.Menu(User.Menu(oZoznam, "Rôzne", "Nová veta"), "Okno", "Opustiť");	// took the KS 44 of the payer's row
		oZoznam.EndWindow();
		User.Sql("insert into evidpopl (rodcis, priezvisko, prav) values (28003, 'Test028c', '.F.')");
		G.G_RODCIS = 28003;
		oZoznam = Otvor();
		Assert.Equal(0, ((SQLSelect)oZoznam.Server).RecCount);
		var oOprava = User.Menu(oZoznam, "Rôzne", "Nová veta");
		Assert.Equal(1, (int)U.SelectPocet("rozvoj2026", "rodcis=28003 and ks='29' and priezvisko='Test028c'"));
		User.Menu(oOprava, "Okno", "Opustiť");
		foreach (var o in User.Shell.GetAllChildren().Select(u => __Usual.ToObject(u)).OfType<RozvojOkno>().ToList()) o.EndWindow();
	}

	/// <summary>After the levy's window, opened after another fee's, the payer's documents are the levy's (ks 29).</summary>
	[Fact]
	public void InfoDoklady_AfterTheLevysWindow_ListsTheLevysDocuments()
	{
		User.Sql("insert into doklady (tmst, rok, ks, rodcis, rodcis1, popis) values ('T028-23', '2026', '23', 28001, 1, 'Automaty'), ('T028-29', '2026', '29', 28001, 1, 'Rozvoj')");
		User.CloseWindows();
		G.NastavKS("23");	// the machines' window was opened before
		Otvor().EndWindow();
		G.G_InfoDoklady = true;
		try
		{
			User.Menu(User.Shell, "Evidencia", "InfoDokladyInit");
			Assert.Equal(new[] { "Rozvoj" }, G.auData.Select(r => (string)((__Array)r)[11]));
		}
		finally
		{
			G.G_InfoDoklady = false;
			XSharp.RT.Functions.Send(G.oInfoDoklady, "EndWindow");
			User.Sql("delete from doklady where rodcis=28001");
		}
	}

	[Fact]
	public void Print_ListsTheRows_ANullColumnEmpty()
	{
		var oZoznam = Otvor();
		User.Menu(oZoznam, "Hľadanie", "Tlač");
		string cText = File.ReadAllText(Path.Combine(G.G_TEMP_TXT, "zobraz.txt"));
		Assert.Contains("T028-1;28001;0;Test028;44;", cText);
		Assert.DoesNotContain("NIL", cText);
		oZoznam.EndWindow();
	}

	/// <summary>Rôzne > Obraz, or a double click on a row, shows the list's row as a form, though the list destroyed its street number fields.</summary>
	[Fact]
	public void Obraz_OrADoubleClick_ShowsTheRowAsAForm()
	{
		var oZoznam = Otvor();
		User.Menu(oZoznam, "Rôzne", "Obraz");
		Assert.Equal("FORMVIEW", oZoznam.CurrentView.ToString());
		Assert.Equal("Test028", User.Control(oZoznam, "PRIEZVISKO").TextValue.Trim());
		User.Menu(oZoznam, "Rôzne", "Riadok");
		// a double click on the first row: the grid tells the cell's double click, then the mouse's
		var g = (System.Windows.Forms.DataGridView)((Control)__Usual.ToObject(oZoznam.Browser)).__Control;
		foreach (var (cOn, oArg) in new (string, EventArgs)[] { ("OnCellDoubleClick", new System.Windows.Forms.DataGridViewCellEventArgs(0, 0)), ("OnMouseDoubleClick", new System.Windows.Forms.MouseEventArgs(System.Windows.Forms.MouseButtons.Left, 2, 60, 30, 0)) })
			typeof(System.Windows.Forms.DataGridView).GetMethod(cOn, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(g, new object[] { oArg });
		Assert.Equal("FORMVIEW", oZoznam.CurrentView.ToString());
		oZoznam.EndWindow();
	}

	/// <summary>Užívateľ 7 moves the row to the payer typed in the dialog, one registered for the levy.</summary>
	[Fact]
	public void Uzivatel7_MovesTheRowToAnotherPayer()
	{
		User.Sql("insert into evidpopl (rodcis, priezvisko, prav) values (28004, 'Test028d', '.T.')");
		User.Sql("insert into eskratka (rodcis, ks) values (28004, '29')");
		var oZoznam = Otvor();
		DialogWindow.ShowHook = d => { XSharp.RT.Functions.Send(d, "SetText", 28004); XSharp.RT.Functions.Send(d, "PBOK"); };
		User.Menu(oZoznam, "Užívateľ", "7");
		Assert.Equal(1, (int)U.SelectPocet("rozvoj2026", "tmst='T028-1' and rodcis=28004 and priezvisko='Test028d' and prav='.T.'"));
		Assert.Equal(1, (int)U.SelectPocet("zurnal", "tmst='T028-1' and operacia='U' and rodcis=28001"));
		foreach (var o in User.Shell.GetAllChildren().Select(u => __Usual.ToObject(u)).OfType<RozvojOkno>().ToList()) o.EndWindow();
	}

	[Fact]
	public void ReductionsOver60m2_AreRefused()
	{
		var oZoznam = Otvor();
		var oOprava = Oprava(oZoznam);
		foreach (var (cPole, cHodnota) in new[] { ("celkvymera1", "100"), ("znizenie1", "40"), ("znizenie2", "21"), ("sadzba1", "10") })
			User.Type(oOprava, cPole, cHodnota);
		User.Menu(oOprava, "Okno", "OK");
		Assert.Contains("prevyšuje 60 m2", cSprava);
		Assert.Equal(0.0, (double)U.SelectValueNumeric("rozvoj2026", "p_dan", "tmst='T028-1'"));
		oOprava.EndWindow();
		oZoznam.EndWindow();
	}

	[Fact]
	public void Pom_nedopl_NewArrearsRowInsertedInTableOrder()
	{
		User.Sql("insert into evidpopl (rodcis, priezvisko, meno, prav) values (28002, 'Test028', 'Ján', '.F.')");
		G.G_RODCIS = 28002;
		var oZoznam = (NedoplOkno)__Usual.ToObject(XSharp.RT.Functions.Send(User.Shell, "Pom_nedopl"));
		int nPred = (int)U.SelectPocet("nedopl", "rodcis=28002");
		oZoznam.Rôzne_Nová_veta();
		Assert.Equal(nPred + 1, (int)U.SelectPocet("nedopl", "rodcis=28002"));
		Assert.Equal(nPred + 1, (int)U.SelectPocet("nedopl", "rodcis=28002 and a_rok='_INS' and priezvisko='Test028' and datvyrub<>''"));
		foreach (var o in User.Shell.GetAllChildren().Select(u => __Usual.ToObject(u)).OfType<NedoplOkno>().ToList()) o.EndWindow();
	}

	/// <summary>Nová veta in the list of payer 28001 clicked back after payer 28005 was chosen in the register: the new row is 28001's next,
	/// the form opens on it and OK writes 160 m2 x 10 there, no other row changes; the register's payer is the current one again.</summary>
	[Fact]
	public void NewRecord_InTheListOfAPayerTheRegisterLeft_IsThatPayersNextRow_TheFormWritesIt()
	{
		User.Sql("insert into evidpopl (rodcis, priezvisko, prav) values (28001, 'Prvy028', '.F.'), (28005, 'Druhy028', '.F.')");
		User.Shell.Show();
		var oRegister = User.Menu(User.Shell, "Evidencia", "EvidOkno");
		try
		{
			User.Type(oRegister, "PRIEZVHLADAJ", "Prvy028");
			var oZoznam = Otvor();
			oRegister.__Form.Activate();
			User.Type(oRegister, "PRIEZVHLADAJ", "Druhy028");
			oZoznam.__Form.Activate();
			User.Menu(oZoznam, "Rôzne", "Nová veta");
			var oOprava = (RozvojOkno)User.Shell.__Form.ActiveMdiChild.Tag;
			Assert.Equal("[Rozvoj-oprava]", oOprava.Caption);
			User.Type(oOprava, "DRUH", "01 " + "Stavba na bývanie".PadRight(56));
			foreach (var (cPole, cHodnota) in new[] { ("celkvymera1", "160"), ("sadzba1", "10") })
				User.Type(oOprava, cPole, cHodnota);
			User.Menu(oOprava, "Okno", "OK");
			Assert.Equal(1, (int)U.SelectPocet("rozvoj2026", "rodcis=28001 and rodcis1=1 and p_dan=1600 and priezvisko='Prvy028'"));
			Assert.Equal(0.0, (double)U.SelectValueNumeric("rozvoj2026", "p_dan", "tmst='T028-1'"));
			Assert.Equal(0, (int)U.SelectPocet("rozvoj2026", "rodcis=28005"));
			Assert.Equal(28005, (int)G.G_RODCIS);
			oZoznam.EndWindow();
		}
		finally
		{
			oRegister.EndWindow();
		}
	}

	/// <summary>Užívateľ 7 from the correction form moves the list's row as from the list; the form closes without writing what was typed
	/// and the list shows the payer's remaining row.</summary>
	[Fact]
	public void Uzivatel7_FromTheCorrectionForm_MovesTheRow_TheFormClosesWithoutWriting()
	{
		User.Sql("insert into evidpopl (rodcis, priezvisko, prav) values (28004, 'Test028d', '.T.')");
		User.Sql("insert into eskratka (rodcis, ks) values (28004, '29')");
		User.Sql("insert into rozvoj2026 (tmst, rodcis, rodcis1, priezvisko, ks, prav, popis, celkvymera1, p_dan, a_ins) values ('T028-2', 28001, 1, 'Test028', '44', '.F.', 'garáž', 20, 200, '2026')");
		var oZoznam = Otvor();
		var oOprava = Oprava(oZoznam);
		User.Type(oOprava, "celkvymera1", "50");
		DialogWindow.ShowHook = d => { XSharp.RT.Functions.Send(d, "SetText", 28004); XSharp.RT.Functions.Send(d, "PBOK"); };
		User.Menu(oOprava, "Užívateľ", "7");
		Assert.Equal(1, (int)U.SelectPocet("rozvoj2026", "tmst='T028-1' and rodcis=28004 and celkvymera1=0"));
		Assert.Equal(1, (int)U.SelectPocet("rozvoj2026", "tmst='T028-2' and rodcis=28001 and celkvymera1=20 and p_dan=200"));
		Assert.Equal(1, (int)U.SelectPocet("zurnal", "tmst='T028-1' and operacia='U' and rodcis=28001"));
		Assert.True(oOprava.__Form.IsDisposed);
		Assert.Equal(1, ((SQLSelect)oZoznam.Server).RecCount);
		oZoznam.EndWindow();
	}

	/// <summary>Hľadanie > Index and Filter in payer 28001's list, clicked back after 28005 was chosen in the register: the list reopens over
	/// 28001's rows, sorted or filtered, and 28005 is the register's payer again.</summary>
	[Fact]
	public void IndexFilter_InTheListOfAPayerTheRegisterLeft_KeepTheListsPayer()
	{
		User.Sql("insert into evidpopl (rodcis, priezvisko, prav) values (28001, 'Prvy028', '.F.'), (28005, 'Druhy028', '.F.')");
		User.Sql("insert into rozvoj2026 (tmst, rodcis, rodcis1, priezvisko, ks, prav, p_dan, a_ins) values ('T028-2', 28001, 1, 'Test028', '44', '.F.', 200, '2026'), ('T028-3', 28005, 0, 'Druhy028', '44', '.F.', 50, '2026')");
		try
		{
			var oZoznam = Part015Tests.ZoznamPoplatnikaOpustenehoRegistrom("Poplatok za rozvoj", "Prvy028", "Druhy028");
			Part015Tests.Klikni(oZoznam, 1, "RODCIS1");
			var oIndex = (DataWindow)User.Menu(oZoznam, "Hľadanie", "Index");
			Assert.Equal((2, "T028-1"), ((int)((SQLSelect)oIndex.Server).RecCount, XSharp.RT.Functions.AsString(((SQLSelect)oIndex.Server).FIELDGET(new XSharp.__Symbol("TMST")))));
			Part015Tests.Klikni(oIndex, 1, "RODCIS1");
			var oFilter = (DataWindow)User.Menu(oIndex, "Hľadanie", "Filter");
			Assert.Equal((1, "T028-2"), ((int)((SQLSelect)oFilter.Server).RecCount, XSharp.RT.Functions.AsString(((SQLSelect)oFilter.Server).FIELDGET(new XSharp.__Symbol("TMST")))));
			Assert.Equal(28005, (int)G.G_RODCIS);
		}
		finally
		{
			G.UnicavoFilter = "";
			User.CloseWindows();
		}
	}

	/// <summary>Hľadanie > Filter on row 3's RODCIS1, Návrat and the list left (Okno > Opustiť): the menu item opens the list again over the payer's
	/// 3 rows (before, over the closed list's Filter's 1 row).</summary>
	[Fact]
	public void FilterNavratOpustit_TheMenuItemListsAllThePayersRowsAgain()
	{
		User.Sql("insert into rozvoj2026 (tmst, rodcis, rodcis1, priezvisko, ks, prav, a_ins) values ('T028-2', 28001, 1, 'Test028', '44', '.F.', '2026'), ('T028-3', 28001, 2, 'Test028', '44', '.F.', '2026')");
		try
		{
			var oZoznam = Otvor();
			Part015Tests.Klikni(oZoznam, 2, "RODCIS1");
			User.Menu(User.Menu(oZoznam, "Hľadanie", "Filter"), "Hľadanie", "Návrat");
			User.Menu(oZoznam, "Okno", "Opustiť");
			Assert.Equal(3, ((SQLSelect)Otvor().Server).RecCount);
		}
		finally { User.CloseWindows(); }
	}

	/// <summary>Hľadanie > Filter on a text cell: SUPIS stored right-aligned matches row 0's "12", an empty DRUH2 the rows where it
	/// is NULL, ' ' or ''.</summary>
	[Fact]
	public void Filter_OnATextCell_MatchesBlanksAside_AnEmptyOneNullBlanksAndEmpty()
	{
		User.Sql("insert into rozvoj2026 (tmst, rodcis, rodcis1, priezvisko, ks, prav, supis, druh2, a_ins) values ('T028-2', 28001, 1, 'Test028', '44', '.F.', '       12', ' ', '2026'), ('T028-3', 28001, 2, 'Test028', '44', '.F.', '', '', '2026')");
		try
		{
			var oZoznam = Otvor();
			Part015Tests.Klikni(oZoznam, 1, "SUPIS");
			var oFilter = (DataWindow)User.Menu(oZoznam, "Hľadanie", "Filter");
			Assert.Equal(2, ((SQLSelect)oFilter.Server).RecCount);
			User.Menu(oFilter, "Hľadanie", "Návrat");
			Part015Tests.Klikni(oZoznam, 2, "DRUH2");
			Assert.Equal(3, ((SQLSelect)((DataWindow)User.Menu(oZoznam, "Hľadanie", "Filter")).Server).RecCount);
		}
		finally
		{
			G.UnicavoFilter = "";
			User.CloseWindows();
		}
	}

	/// <summary>Rôzne > Nová veta in the list under a Filter that shows payer 28001's row 0 of two: the new row is his row 2, the list
	/// (its Filter dropped) shows it, the form opens on it and its OK writes into it; row 0 keeps its values.</summary>
	[Fact]
	public void NewRecord_UnderAFilter_IsThePayersNextRow_ShownAndWrittenByTheForm()
	{
		User.Sql("insert into rozvoj2026 (tmst, rodcis, rodcis1, priezvisko, ks, prav, ulica, p_dan, a_ins) values ('T028-2', 28001, 1, 'Test028', '44', '.F.', 'Bočná', 0, '2026')");
		try
		{
			var oZoznam = Otvor();
			Part015Tests.Klikni(oZoznam, 1, "ULICA");
			Part015Tests.Klikni(oZoznam, 0, "ULICA");
			var oFilter = (DataWindow)User.Menu(oZoznam, "Hľadanie", "Filter");
			Assert.Equal(1, ((SQLSelect)oFilter.Server).RecCount);
			User.Menu(oFilter, "Rôzne", "Nová veta");
			var oOprava = User.Shell.GetAllChildren().Select(u => __Usual.ToObject(u)).OfType<RozvojOkno>().Last();
			Assert.NotSame(oFilter, oOprava);
			Assert.Equal(2, (int)((SQLSelect)oFilter.Server).FIELDGET(new __Symbol("RODCIS1")));
			User.Type(oOprava, "DRUH", "01 " + "Stavba na bývanie".PadRight(56));
			User.Type(oOprava, "ulica", "Nová");
			User.Menu(oOprava, "Okno", "OK");
			Assert.Equal("0:Hlavná|1:Bočná|2:Nová", U.SelectValueString("rozvoj2026", "string_agg(rodcis1 || ':' || trim(ulica), '|' order by rodcis1)", "rodcis=28001"));
			Assert.Equal(3, ((SQLSelect)oFilter.Server).RecCount);
		}
		finally
		{
			G.UnicavoFilter = "";
			User.CloseWindows();
		}
	}

	/// <summary>cPrikaz of cPonuka chosen in the correction form of row 0, then the street typed into the form that shows the row it made (a new
	/// form for Nová veta, the same for a copy) and OK: the payer's rows.</summary>
	private static string ZFormulara(string cPonuka, string cPrikaz)
	{
		try
		{
			User.Menu(Oprava(Otvor()), cPonuka, cPrikaz);
			var oFormular = User.Shell.GetAllChildren().Select(u => __Usual.ToObject(u)).OfType<RozvojOkno>().Last();
			User.Type(oFormular, "DRUH", "01 " + "Stavba na bývanie".PadRight(56));
			User.Type(oFormular, "ulica", "Nová");
			User.Menu(oFormular, "Okno", "OK");
			return U.SelectValueString("rozvoj2026", "string_agg(rodcis1 || ':' || trim(ulica) || ':' || trim(coalesce(poznamka, '')), '|' order by rodcis1)", "rodcis=28001");
		}
		finally { User.CloseWindows(); }
	}

	/// <summary>Rôzne > Nová veta in the correction form (which has no server of its own) makes the list payer's next row as from the list
	/// ("IVarGet(ks) of NIL" before); the form opened on it writes it.</summary>
	[Fact]
	public void NewRecord_FromTheCorrectionForm_IsThePayersNextRow_WrittenByItsForm() => Assert.Equal("0:Hlavná:|1:Nová:", ZFormulara("Rôzne", "Nová veta"));

	/// <summary>After Rôzne > Nová veta in the correction form of row 0 and OK in the form of the new row, OK in the first form (still showing
	/// row 0) writes row 0, not the new row its list stands on since (before: row 0's street and kind written over the new row's).</summary>
	[Fact]
	public void NewRecord_FromTheCorrectionForm_ThenOkInTheFirstForm_WritesTheRowItShows() => Assert.Equal("0:Prvá:01:|1:Nová:02:", DvaFormulare("OK", "OK", false));

	// Two edit forms over one list, each form's commands act on the row it shows, in any order.

	/// <summary>Rôzne > Nová veta in the correction form of row 0, the new row's kind and street typed in the second form, then cDruhy ("OK",
	/// "Opustiť") chosen in the second form and cPrvy in the first ("OK" with the street "Prvá" typed, or Užívateľ "KopiaZaznamu"), the first
	/// form's before the second's if lPrvyNajprv: the payer's rows as "rodcis1:ulica:druh:poznamka".</summary>
	private static string DvaFormulare(string cPrvy, string cDruhy, bool lPrvyNajprv)
	{
		try
		{
			var oPrvy = Oprava(Otvor());
			User.Menu(oPrvy, "Rôzne", "Nová veta");
			var oDruhy = User.Shell.GetAllChildren().Select(u => __Usual.ToObject(u)).OfType<RozvojOkno>().Last();
			User.Type(oDruhy, "DRUH", "02 " + "Stavba na podnikanie".PadRight(56));
			User.Type(oDruhy, "ulica", "Nová");
			Action fPrvy = () =>
			{
				if (cPrvy != "OK") { User.Menu(oPrvy, "Užívateľ", cPrvy); return; }
				User.Type(oPrvy, "ulica", "Prvá");
				User.Menu(oPrvy, "Okno", "OK");
			};
			if (lPrvyNajprv) fPrvy();
			User.Menu(oDruhy, "Okno", cDruhy);
			if (!lPrvyNajprv) fPrvy();
			return U.SelectValueString("rozvoj2026", "string_agg(rodcis1 || ':' || trim(coalesce(ulica, '')) || ':' || left(coalesce(druh1, ''), 2) || ':' || trim(coalesce(poznamka, '')), '|' order by rodcis1)", "rodcis=28001");
		}
		finally { User.CloseWindows(); }
	}

	/// <summary>The first form's OK, then Opustiť of the second form over its new unsaved row: the row is dropped (before: it stayed with no kind).</summary>
	[Fact]
	public void NewRecord_FromTheCorrectionForm_OkInTheFirstForm_ThenOpustitOfTheSecond_DropsTheNewRow() => Assert.Equal("0:Prvá:01:", DvaFormulare("OK", "Opustiť", true));

	/// <summary>After the second form's OK, KopiaZaznamu in the first form copies row 0 it shows, not the new row 1.</summary>
	[Fact]
	public void NewRecord_FromTheCorrectionForm_ThenKopiaInTheFirstForm_CopiesTheRowItShows() => Assert.Equal("0:Hlavná:01:|1:Nová:02:|2:Hlavná:01:", DvaFormulare("KopiaZaznamu", "OK", false));

	/// <summary>Užívateľ > KopiaZaznamu in the correction form copies the row it shows ("IVarGet(RODCIS) of NIL" before); the form
	/// then shows the copy, and its OK writes the copy (its note kept), the original unchanged.</summary>
	[Fact]
	public void Copy_FromTheCorrectionForm_TheFormShowsTheCopy_OkWritesIt()
	{
		User.Sql("update rozvoj2026 set poznamka='pôvodná' where tmst='T028-1'");
		Assert.Equal("0:Hlavná:pôvodná|1:Nová:pôvodná kópia zaznamu VS1=0", ZFormulara("Užívateľ", "KopiaZaznamu"));
	}

	/// <summary>Hľadanie > Hľadaj in the list's form view searches the field focused in that window, though another form focused another field
	/// since, and the value typed into the row's field does not stay in the row.</summary>
	[Fact]
	public void Hladaj_InTheFormView_SearchesTheFieldFocusedThere_TheRowKeepsItsValue()
	{
		User.Sql("insert into rozvoj2026 (tmst, rodcis, rodcis1, priezvisko, ks, prav, ulica, popis, a_ins) values ('T028-2', 28001, 1, 'Test028', '44', '.F.', 'Bočná', 'dom', '2026')");
		try
		{
			var oZoznam = Otvor();
			User.Menu(oZoznam, "Rôzne", "Obraz");
			User.Type(oZoznam, "ULICA", "Hlavná");	// the user stands on the street
			User.Type(Oprava(oZoznam), "POPIS", "dom");	// the correction form, left open, focused another field since
			User.Front(oZoznam);
			User.Control(oZoznam, "ULICA").__Control.Focus();	// the user clicks into the list's street
			User.Control(oZoznam, "ULICA").__Control.Text = "Boč";	// and types there
			User.Menu(oZoznam, "Hľadanie", "Hľadaj");
			var oServer = (SQLSelect)oZoznam.Server;
			Assert.Equal("T028-2", XSharp.RT.Functions.AsString(oServer.FIELDGET(new __Symbol("TMST"))));
			oServer.GoTop();
			Assert.Equal("Hlavná", XSharp.RT.Functions.AsString(oServer.FIELDGET(new __Symbol("ULICA"))).Trim());
		}
		finally { User.CloseWindows(); }
	}
}
