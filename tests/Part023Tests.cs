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

	private static int Pocet(string cTable, string cWhere) => (int)UTILDZN.Functions.SelectPocet(cTable, cWhere);

	public Part023Tests()
	{
		Dispose();
		User.Sql("insert into evidpopl (rodcis, priezvisko, prav) values (" + VS + ", 'Test023', '.F.'), (" + (VS + 1) + ", 'Test023b', '.F.')");
		G.G_RODCIS = VS;
		User.Sql("insert into byt2026 (tmst, rodcis, priezvisko, druh, ulica, r15a, r15b, p_dan_byt, p_dan_nebyt) values ('01.01.2026  10:00:00.001', " + VS + ", 'Test023', 'byt', 'Hlavná 1', 50, 10, 5, 2)");
		User.Sql("insert into byt2026 (tmst, rodcis, priezvisko, druh, ulica, r15a, r15b, p_dan_byt) values ('01.01.2026  10:00:00.002', " + VS + ", 'Test023', 'byt', 'Hlavná 3', 40, 0, 4)");
		User.Sql("insert into pozemky2026 (tmst, rodcis, priezvisko, druh, parcela, r13, r16, p_dan) values ('01.01.2026  10:00:00.003', " + VS + ", 'Test023', 'záhrada', '12/3', 300, 900, 9)");
		User.Sql("insert into stavby2026 (tmst, rodcis, priezvisko, druh, ulica, parcela, free1, free2, r15, r16, r17, r19, r18, r28, p_dan) values "
			+ "('01.01.2026  10:00:00.004', " + VS + ", 'Test023', 'a) garáž', null, '12/4', 'Z1', 1, 100, 200, 300, 10, 1000, 7, 30), "
			+ "('01.01.2026  10:00:00.005', " + VS + ", 'Test023', 'b) dielňa', 'Hlavná 1', '12/4', 'Z1', 2, 0, 0, 0, 0, 500, 3, 20)");
	}

	public void Dispose()
	{
		foreach (string t in new[] { "byt2026", "pozemky2026", "stavby2026", "bytstapoz2026", "pes2026", "sub_pes2026", "autpred", "sub_autpred", "autnevyh", "zurnal", "evidpopl" })
		{
			User.Shell.StmtExec("delete from " + t + " where abs(rodcis) in (" + VS + ", " + (VS + 1) + ")");
		}
		User.Shell.StmtExec("delete from zoznamautpred where zoznam1='Test023'");
		User.Shell.Commit();
		VO.TextBox.Answer = null;
		VO.DialogWindow.ShowHook = null;
	}

	[Fact]
	public void InsertRecords_FromMenu_FillBytStaPozPerObjectCommittedOnce()
	{
		for (int i = 0; i < 2; i++)
		{
			foreach (string cPolozka in new[] { "InsertApartmentRecords", "InsertBuildingRecords", "InsertLandRecords" })
			{
				User.Menu(User.Shell, "Daň z nehnuteľností", cPolozka);
			}
		}
		User.Shell.Rollback();
		Assert.Equal(3, Pocet("bytstapoz2026", "rodcis=" + VS + " and objekt='BYT'"));
		Assert.Equal(2, Pocet("bytstapoz2026", "rodcis=" + VS + " and objekt='STAVBA'"));
		Assert.Equal(1, Pocet("bytstapoz2026", "rodcis=" + VS + " and objekt='POZEMOK' and p_dan=9 and cena_pozemku=900"));
		Assert.Equal(11.0, (double)UTILDZN.Functions.SelectValueNumeric("bytstapoz2026", "sum(p_dan)", "rodcis=" + VS + " and objekt='BYT'"));
	}

	[Fact]
	public void InsertApartmentRecords_SkipsFlatPartWithoutArea()
	{
		Assert.True((bool)Send(User.Shell, "InsertApartmentRecords", VS));
		Assert.Equal(0, Pocet("bytstapoz2026", "rodcis=" + VS + " and tmst='01.01.2026  10:00:00.002' and p_dan=0"));
		Assert.Equal(1, Pocet("bytstapoz2026", "rodcis=" + VS + " and tmst='01.01.2026  10:00:00.001' and p_dan=2 and plocha=10"));
	}

	[Fact]
	public void StavbyOkno_FromMenu_FormViewShowsRows15To29OfDeclaration()
	{
		G.G_RODCIS = VS;
		var oStavby = User.Menu(User.Shell, "Daň z nehnuteľností", "StavbyOkno");
		User.Menu(oStavby, "Rôzne", "Obraz");
		VO.DialogWindow oSheet = null;
		VO.DialogWindow.ShowHook = d => oSheet = d;
		User.Press(oStavby, "btnZobrazViac");
		Assert.IsType<ZobrazOkno2015>(oSheet);
		string Pole(string c) => AllTrim(AsString(IVarGet(IVarGet(oSheet, c), "TextValue")));
		Assert.Equal("100.00", Pole("PubField15"));
		Assert.Equal("10", Pole("PubField19"));
		Assert.Equal("500.00", Pole("PubField18b"));
		Assert.Equal("garáž", Pole("ContractText18a"));
		Assert.Equal("Ulica:", Pole("oDCtxtUlica"));	// a building without a street
		Assert.Equal("Parcela:12/4", Pole("oDCtxtParcela"));
		oStavby.EndWindow();
	}

	[Fact]
	public void RealEstate_PayerWithoutObject_YesInsertsNamedRowWithFeeCode_NewRecordNext()
	{
		G.G_RODCIS = VS + 1;
		string cOtazka = "";
		VO.TextBox.Answer = t => { cOtazka += t.Message; return 6; };
		var oPozemky = User.Menu(User.Shell, "Daň z nehnuteľností", "PozemkyOkno");
		Assert.Contains("Poplatník Test023b nemá zadaný objekt POZEMKY2026", cOtazka);
		Assert.Equal(1, Pocet("pozemky2026", "rodcis=" + (VS + 1) + " and rodcis1=1 and ks='02' and priezvisko='Test023b'"));
		var oOprava = User.Menu(oPozemky, "Rôzne", "Nová veta");
		Assert.Equal(1, Pocet("pozemky2026", "rodcis=" + (VS + 1) + " and rodcis1=2 and ks='02'"));
		Assert.Equal("FORMVIEW", AsString(((VO.DataWindow)oOprava).CurrentView));
		Assert.Equal(2, (int)((VO.DataWindow)oOprava).FIELDGET(new __Symbol("rodcis1")));	// the edit form of the new land
		oOprava.EndWindow();
		oPozemky.EndWindow();
	}

	[Fact]
	public void BytOkno_FlatTypedInEditForm_OkSavesAndJournals_InsertApartmentRecordsTakesIt()
	{
		G.G_RODCIS = VS + 1;
		VO.TextBox.Answer = t => 6;
		var oZoznam = User.Menu(User.Shell, "Daň z nehnuteľností", "BytOkno");	// Yes: the payer's first flat
		var oByt = User.Menu(oZoznam, "Rôzne", "Oprava");
		foreach (var (cPole, cHodnota) in new[] { ("ulica", "Dlhá 7"), ("parcela", "55/1"), ("druh", "byt"), ("r15a", "52"), ("p_dan_byt", "17.16") })
		{
			User.Type(oByt, cPole, cHodnota);
		}
		User.Menu(oByt, "Okno", "OK");
		Assert.Equal(1, Pocet("byt2026", "rodcis=" + (VS + 1) + " and ulica='Dlhá 7' and parcela='55/1' and druh='byt' and r15a=52 and p_dan_byt=17.16"));
		Assert.Equal(1, Pocet("zurnal", "rodcis=" + (VS + 1) + " and operacia='U' and druh='M' and tabulka='BYT2026'"));
		User.Menu(User.Shell, "Daň z nehnuteľností", "InsertApartmentRecords");
		Assert.Equal(1, Pocet("bytstapoz2026", "rodcis=" + (VS + 1) + " and objekt='BYT' and ulica='Dlhá 7' and plocha=52 and p_dan=17.16"));
		oZoznam.EndWindow();
	}

	[Fact]
	public void StavbyOkno_EditLeftWithoutSaving_KeepsRow_VymazVetuDeletesAndJournals()
	{
		var oZoznam = User.Menu(User.Shell, "Daň z nehnuteľností", "StavbyOkno");
		var oStavba = User.Menu(oZoznam, "Rôzne", "Oprava");
		User.Type(oStavba, "ulica", "Krátka 9");
		string cOtazky = "";
		VO.TextBox.Answer = t => { cOtazky += t.Message + "|"; return 6; };
		User.Menu(oStavba, "Okno", "Opustiť");
		Assert.Contains("bez zápisu", cOtazky);
		Assert.Equal(0, Pocet("stavby2026", "ulica='Krátka 9'"));
		User.Menu(oZoznam, "Rôzne", "Vymaž vetu");
		Assert.Contains("vymazať", cOtazky);
		Assert.Equal(0, Pocet("stavby2026", "tmst='01.01.2026  10:00:00.004'"));
		Assert.Equal(1, Pocet("stavby2026", "rodcis=" + VS));
		Assert.Equal(1, Pocet("zurnal", "tmst='01.01.2026  10:00:00.004' and operacia='V' and tabulka='STAVBY2026'"));
		oZoznam.EndWindow();
	}

	/// <summary>Vymaž vetu in the flats' edit form of one of two flats: deleted and journaled, the form shows the other flat, which its OK
	/// writes; Vymaž vetu in the form of the last flat closes it.</summary>
	[Fact]
	public void BytOkno_VymazVetuInTheEditForm_ShowsTheOtherFlat_OkWritesIt_TheLastClosesTheForm()
	{
		VO.TextBox.Answer = t => 6;
		var oZoznam = User.Menu(User.Shell, "Daň z nehnuteľností", "BytOkno");
		var oByt = User.Menu(oZoznam, "Rôzne", "Oprava");
		User.Menu(oByt, "Rôzne", "Vymaž vetu");
		Assert.Equal(1, Pocet("zurnal", "rodcis=" + VS + " and operacia='V' and tabulka='BYT2026'"));
		User.Type(oByt, "ulica", "Dlhá 9");
		User.Menu(oByt, "Okno", "OK");
		Assert.Equal("1|1", Pocet("byt2026", "rodcis=" + VS) + "|" + Pocet("byt2026", "rodcis=" + VS + " and ulica='Dlhá 9'"));
		var oPosledny = User.Menu(oZoznam, "Rôzne", "Oprava");
		User.Menu(oPosledny, "Rôzne", "Vymaž vetu");
		Assert.True(oPosledny.__Form.IsDisposed);
		oZoznam.EndWindow();
	}

	[Fact]
	public void Opener_NoToNewRecord_LeavesNoWindowAndNoRow()
	{
		G.G_RODCIS = VS + 1;
		int nOkien = User.Shell.__Form.MdiChildren.Length;
		VO.TextBox.Answer = t => 7;
		User.Menu(User.Shell, "Poplatky", "PesOkno");
		Assert.Equal(nOkien, User.Shell.__Form.MdiChildren.Length);
		Assert.Equal(0, Pocet("pes2026", "rodcis=" + (VS + 1)));
	}

	[Fact]
	public void OpenPrehladDzn_FromMenu_ListsPayersObjects()
	{
		G.G_RODCIS = VS;
		var oPrehlad = User.Menu(User.Shell, "Daň z nehnuteľností", "OpenPrehladDzn");
		Assert.IsType<PrehladDzN>(oPrehlad);
		Assert.Equal(2, (int)IVarGet(IVarGet(G.G_oSub_Stavby, "Server"), "RecCount"));
		Assert.Equal(2, (int)IVarGet(IVarGet(G.G_oSub_Byt, "Server"), "RecCount"));
		Assert.True(((VO.Window)G.G_oSub_Stavby).__Form.Visible);
		oPrehlad.EndWindow();
		// a second opening finds the buildings' copy of the first one gone
		User.Menu(User.Shell, "Daň z nehnuteľností", "OpenPrehladDzn").EndWindow();
	}

	[Fact]
	public void StavbyOkno_RowWithoutDeclaration_SheetSaysSoAndStaysShut()
	{
		G.G_RODCIS = VS + 1;
		User.Sql("insert into stavby2026 (tmst, rodcis, rodcis1, priezvisko, druh, free1) values ('01.01.2026  10:00:00.006', " + (VS + 1) + ", 1, 'Test023b', 'a) garáž', 'INA')");
		string cNadpis = null;
		VO.TextBox.Answer = t => { cNadpis = t.Caption; return 1; };
		VO.DialogWindow oSheet = null;
		VO.DialogWindow.ShowHook = d => oSheet = d;
		var oStavby = User.Menu(User.Shell, "Daň z nehnuteľností", "StavbyOkno");
		User.Menu(oStavby, "Rôzne", "Obraz");
		User.Press(oStavby, "btnZobrazViac");
		Assert.Equal("Neexistuje 1.záznam", cNadpis);
		Assert.Null(oSheet);
		oStavby.EndWindow();
	}

	private static void Dogs()
	{
		G.G_RODCIS = VS;
		User.Sql("insert into pes2026 (tmst, rodcis, rodcis1, priezvisko, ks, prav, zvys) values ('01.02.2026  10:00:00.023', " + VS + ", 1, 'Test023', '31', '.F.', 50)");
		User.Sql("insert into sub_pes2026 (tmst, rodcis, rodcis1, porcis, druh, meno_psa, sadzba, predpis) values ('01.02.2026  10:00:00.023', " + VS + ", 1, 1, 'jazvečík', 'Rex', 20, 20), "
			+ "('01.02.2026  10:00:00.023', " + VS + ", 1, 1, 'jazvečík', 'Rex', 0, 0), ('01.02.2026  10:00:00.023', " + VS + ", 1, 2, 'pudel', 'Bella', 12, 12)");
	}

	private static double Hodnota(VO.Window w, string cPole) => (double)Val(AsString(User.Control(w, cPole).Value));

	[Fact]
	public void PesOkno_FromMenu_DogsAddedAndDeletedInEditForm_TaxComputedAndSaved()
	{
		User.Shell.Show();	// the windows open inside it, one of them active
		var oRegister = User.Menu(User.Shell, "Evidencia", "EvidOkno");
		Dogs();
		var oZoznam = User.Menu(User.Shell, "Poplatky", "ShowDogWindow");
		Assert.Equal(1, (int)IVarGet(((PesOkno2013)oZoznam).Server, "RecCount"));
		var oOprava = (PesOkno2013)User.Menu(oZoznam, "Rôzne", "Oprava");
		var oPes = User.Press(oOprava, "btnsubPridaj");
		User.Type(oPes, "meno_psa", "Max");
		User.Type(oPes, "sadzba", "15");
		User.Type(oPes, "predpis", "15");
		User.Press(oPes, "OK");
		System.Windows.Forms.Application.DoEvents();
		Assert.Same(oOprava.__Form, User.Shell.__Form.ActiveMdiChild);	// the record's form the dog was added to, not the register
		Assert.Equal(1, Pocet("sub_pes2026", "tmst='01.02.2026  10:00:00.023' and rodcis=" + VS + " and porcis=3 and meno_psa='Max' and predpis=15"));
		// three dogs in four rows, charges 47, relief 50 %
		Assert.Equal(4, G.auData.Length);
		Assert.Equal(47.0, Hodnota(oOprava, "predpis"));
		VO.TextBox.Answer = t => 6;
		User.Press(oOprava, "btnsubVymaz");
		Assert.Equal(3, Pocet("sub_pes2026", "tmst='01.02.2026  10:00:00.023'"));
		User.Menu(oOprava, "Okno", "OK");
		System.Windows.Forms.Application.DoEvents();
		Assert.Same(oZoznam.__Form, User.Shell.__Form.ActiveMdiChild);
		Assert.Equal(1, Pocet("pes2026", "tmst='01.02.2026  10:00:00.023' and pocet=3 and predpis=27 and ulava=13.5 and p_dan=13.5"));
		oZoznam.EndWindow();
		oRegister.EndWindow();
	}

	[Fact]
	public void DogList_Menu_GreysTheCommandsTheWindowHasNot()
	{
		Dogs();
		var oZoznam = User.Menu(User.Shell, "Poplatky", "ShowDogWindow");
		Assert.True(User.MenuItem(oZoznam, "Rôzne", "Oprava").Enabled);
		Assert.True(User.MenuItem(oZoznam, "Hľadanie", "Návrat").Enabled);
		foreach (string c in new[] { "Hľadaj", "Pokračuj", "Filter", "Index", "Suma", "Tlač" }) Assert.False(User.MenuItem(oZoznam, "Hľadanie", c).Enabled, c);
		oZoznam.EndWindow();
	}

	/// <summary>Okno > Opustiť: the machines' record form asks, drops the change and shows the list again; the machines' and the dogs' lists close.</summary>
	[Fact]
	public void ObjectLists_Opustiť_RecordFormLeftUnsaved_ListsClose()
	{
		User.Sql("insert into autpred (tmst, rodcis, rodcis1, priezvisko, ks, prav) values ('01.02.2026  10:00:03.023', " + VS + ", 1, 'Test023', '23', '.F.')");
		Dogs();
		var oZoznam = User.Menu(User.Shell, "Poplatky", "W Autpred2013");
		var oOprava = User.Menu(oZoznam, "Rôzne", "Oprava");
		User.Type(oOprava, "pozn", "zmena");
		VO.TextBox.Answer = t => 6;	// Yes: leave without saving
		User.Menu(oOprava, "Okno", "Opustiť");
		Assert.True(oOprava.__Form.IsDisposed);
		Assert.Equal(1, Pocet("autpred", "tmst='01.02.2026  10:00:03.023' and coalesce(pozn, '')=''"));
		User.Menu(oZoznam, "Okno", "Opustiť");
		Assert.True(oZoznam.__Form.IsDisposed);
		var oPsy = User.Menu(User.Shell, "Poplatky", "ShowDogWindow");
		User.Menu(oPsy, "Okno", "Opustiť");
		Assert.True(oPsy.__Form.IsDisposed);
	}

	/// <summary>Okno > OK on the dogs' and the machines' lists (their menu is the edit form's) leaves the list.</summary>
	[Fact]
	public void ObjectLists_OK_LeavesTheList()
	{
		User.Sql("insert into autpred (tmst, rodcis, rodcis1, priezvisko, ks, prav) values ('01.02.2026  10:00:03.023', " + VS + ", 1, 'Test023', '23', '.F.')");
		Dogs();
		foreach (string cMenu in new[] { "ShowDogWindow", "W Autpred2013" })
		{
			var oZoznam = User.Menu(User.Shell, "Poplatky", cMenu);
			User.Menu(oZoznam, "Okno", "OK");
			Assert.True(oZoznam.__Form.IsDisposed, cMenu);
		}
	}

	/// <summary>Užívateľ 7 of the dogs' list moves the record with its dogs to the payer typed.</summary>
	[Fact]
	public void DogList_Uzivatel7_RecordAndItsDogsGoToTheNewOwner()
	{
		Dogs();
		var oZoznam = User.Menu(User.Shell, "Poplatky", "ShowDogWindow");
		VO.DialogWindow.ShowHook = d => { ((Dialog1)d).SetValue((VS + 1).ToString()); User.Press(d, "PBOK"); };
		User.Menu(oZoznam, "Užívateľ", "7");
		Assert.Equal(1, Pocet("pes2026", "tmst='01.02.2026  10:00:00.023' and rodcis=" + (VS + 1)));
		Assert.Equal(3, Pocet("sub_pes2026", "tmst='01.02.2026  10:00:00.023' and rodcis=" + (VS + 1) + " and priezvisko='Test023b'"));
		oZoznam.EndWindow();
	}

	/// <summary>Užívateľ 7 to a payer who has a dog row of the same number: the record goes to him as his next number, with its dogs.</summary>
	[Fact]
	public void DogList_Uzivatel7_NewOwnerHasTheRowsNumber_RecordGoesAsHisNextNumber()
	{
		Dogs();
		User.Sql("insert into pes2026 (tmst, rodcis, rodcis1, priezvisko, ks, prav) values ('01.02.2026  10:00:01.023', " + (VS + 1) + ", 1, 'Test023b', '31', '.F.')");
		var oZoznam = User.Menu(User.Shell, "Poplatky", "ShowDogWindow");
		VO.DialogWindow.ShowHook = d => { ((Dialog1)d).SetValue((VS + 1).ToString()); User.Press(d, "PBOK"); };
		User.Menu(oZoznam, "Užívateľ", "7");
		Assert.Equal(1, Pocet("pes2026", "tmst='01.02.2026  10:00:00.023' and rodcis=" + (VS + 1) + " and rodcis1=2"));
		Assert.Equal(3, Pocet("sub_pes2026", "tmst='01.02.2026  10:00:00.023' and rodcis=" + (VS + 1) + " and rodcis1=2"));
		oZoznam.EndWindow();
	}

	/// <summary>Užívateľ 8 of the machines' list copies the lists of the row chosen to the payer's record of the number typed.</summary>
	[Fact]
	public void MachineList_Uzivatel8_CopiesTheChosenRowsListsToTheRecordTyped()
	{
		User.Sql("insert into autpred (tmst, rodcis, rodcis1, priezvisko, ks, prav) values ('01.02.2026  10:00:04.023', " + VS + ", 1, 'Test023', '23', '.F.'), "
			+ "('01.02.2026  10:00:05.023', " + VS + ", 2, 'Test023', '23', '.F.')");
		User.Sql("insert into zoznamautpred values ('01.02.2026  10:00:06.023', '01.02.2026  10:00:05.023', 'Test023', 'nápoje', '')");
		var oZoznam = (VO.DataWindow)User.Menu(User.Shell, "Poplatky", "W Autpred2013");
		var oGrid = ((VO.DataBrowser)oZoznam.Browser).Grid;
		oGrid.CurrentCell = oGrid.Rows[1].Cells[0];	// the user picks the second record
		VO.DialogWindow.ShowHook = d => { ((Dialog1)d).SetValue("1"); User.Press(d, "PBOK"); };
		VO.TextBox.Answer = t => 1;
		User.Menu(oZoznam, "Užívateľ", "8");
		Assert.Equal(1, Pocet("zoznamautpred", "tmstaut='01.02.2026  10:00:04.023' and zoznam1='Test023' and zoznam2='nápoje'"));
		oZoznam.EndWindow();
	}

	/// <summary>OK of the machines' edit form opened on the second row: the list stands on that row again.</summary>
	[Fact]
	public void MachineList_EditFormsOK_TheListStaysOnTheRowSaved()
	{
		User.Sql("insert into autpred (tmst, rodcis, rodcis1, priezvisko, ks, prav) values ('01.02.2026  10:00:07.023', " + VS + ", 1, 'Test023', '23', '.F.'), "
			+ "('01.02.2026  10:00:08.023', " + VS + ", 2, 'Test023', '23', '.F.')");
		var oZoznam = (VO.DataWindow)User.Menu(User.Shell, "Poplatky", "W Autpred2013");
		var oGrid = ((VO.DataBrowser)oZoznam.Browser).Grid;
		oGrid.CurrentCell = oGrid.Rows[1].Cells[0];	// the user picks the second record
		var oOprava = User.Menu(oZoznam, "Rôzne", "Oprava");
		User.Type(oOprava, "pozn", "druhy");
		User.Menu(oOprava, "Okno", "OK");
		Assert.Equal(1, Pocet("autpred", "tmst='01.02.2026  10:00:08.023' and pozn='druhy'"));
		Assert.Equal("01.02.2026  10:00:08.023", AllTrim(AsString(IVarGet(__Usual.ToObject(oZoznam.Server), "tmst"))));
		Assert.Equal(1, oGrid.CurrentCell.RowIndex);
		oZoznam.EndWindow();
	}

	/// <summary>Oprava of a dog row of 20.00, relief 50 % typed, OK: the row keeps its tax less its payments as the remainder.</summary>
	[Fact]
	public void PesOkno_OpravaReliefTyped_OK_StoresTheRemainingTax()
	{
		User.Sql("insert into pes2026 (tmst, rodcis, rodcis1, priezvisko, ks, prav, predpis, p_dan) values ('01.02.2026  10:00:02.023', " + VS + ", 1, 'Test023', '31', '.F.', 20, 20)");
		User.Sql("insert into sub_pes2026 (tmst, rodcis, rodcis1, porcis, druh, meno_psa, sadzba, predpis) values ('01.02.2026  10:00:02.023', " + VS + ", 1, 1, 'jazvečík', 'Rex', 20, 20)");
		var oZoznam = User.Menu(User.Shell, "Poplatky", "ShowDogWindow");
		var oOprava = User.Menu(oZoznam, "Rôzne", "Oprava");
		User.Type(oOprava, "IncreaseEdit", "50");
		User.Menu(oOprava, "Okno", "OK");
		Assert.Equal(1, Pocet("pes2026", "tmst='01.02.2026  10:00:02.023' and p_dan=10 and zvysp_dan=10"));
		User.CloseWindows();
	}

	/// <summary>Poplatky > PesOkno, Oprava, a relief typed, Okno > Opustiť: the form asks; No keeps it, Yes closes it and the row stays as stored.</summary>
	[Fact]
	public void PesOkno_OpravaTyped_Opustiť_AsksBeforeLeavingUnsaved()
	{
		User.Sql("insert into pes2026 (tmst, rodcis, rodcis1, priezvisko, ks, prav, predpis, p_dan) values ('01.02.2026  10:00:02.023', " + VS + ", 1, 'Test023', '31', '.F.', 20, 20)");
		var oOprava = User.Menu(User.Menu(User.Shell, "Poplatky", "PesOkno"), "Rôzne", "Oprava");
		User.Type(oOprava, "IncreaseEdit", "50");
		string cOtazka = null;
		VO.TextBox.Answer = t => { cOtazka = t.Message; return 7; };
		User.Menu(oOprava, "Okno", "Opustiť");
		Assert.Equal("Chceš skutočne návrat bez zápisu ?", cOtazka);
		Assert.False(oOprava.__Form.IsDisposed);
		VO.TextBox.Answer = t => 6;
		User.Menu(oOprava, "Okno", "Opustiť");
		Assert.True(oOprava.__Form.IsDisposed);
		Assert.Equal(1, Pocet("pes2026", "tmst='01.02.2026  10:00:02.023' and p_dan=20 and zvysp_dan=20"));
		User.CloseWindows();
	}

	[Fact]
	public void PesOkno_PayerWithoutRecord_OffersNewOneAndInsertsIt()
	{
		VO.TextBox.Answer = t => 6;
		var oZoznam = User.Menu(User.Shell, "Poplatky", "PesOkno");
		Assert.Equal(1, (int)IVarGet(((PesOkno2013)oZoznam).Server, "RecCount"));
		oZoznam.EndWindow();
		Assert.Equal(1, Pocet("pes2026", "rodcis=" + VS + " and rodcis1=0 and p_dan=0 and ks='31' and priezvisko='Test023'"));
	}

	[Fact]
	public void W_Autpred2013_FromMenu_MachineAddedInEditForm_RecalculationSavesTax()
	{
		User.Sql("insert into autpred (tmst, rodcis, rodcis1, priezvisko, ks, prav, ulavaperc, p_dan) values ('01.02.2026  10:00:01.023', " + VS + ", 1, 'Test023', '31', '.F.', 10, 0)");
		User.Sql("insert into sub_autpred (tmst, rodcis, rodcis1, porcis, druh, sadzba, predpis) values ('01.02.2026  10:00:01.023', " + VS + ", 1, 1, 'nápoje', 100, 100)");
		var oZoznam = User.Menu(User.Shell, "Poplatky", "W AutPred");
		Assert.Equal("AUTPRED", G.G_DBNAME);
		var oOprava = User.Menu(oZoznam, "Rôzne", "Oprava");
		var oAutomat = User.Press(oOprava, "btnsubPridaj");
		User.Type(oAutomat, "druh", "cukrovinky");
		User.Type(oAutomat, "sadzba", "60");
		User.Type(oAutomat, "predpis", "50");
		User.Press(oAutomat, "OK");
		Assert.Equal(1, Pocet("sub_autpred", "tmst='01.02.2026  10:00:01.023' and porcis=2 and druh='cukrovinky' and predpis=50"));
		Assert.Equal(150.0, Hodnota(oOprava, "predpis"));
		oOprava.EndWindow();
		VO.TextBox.Answer = t => 1;
		oZoznam.EndWindow();
		oZoznam = User.Menu(User.Shell, "Poplatky", "W Autpred2013");
		User.Menu(oZoznam, "Užívateľ", "1");	// the settings (CelkovyPrepocet) let the user recalculate all records
		// machines 150, relief 10 %
		Assert.Equal(1, Pocet("autpred", "tmst='01.02.2026  10:00:01.023' and pocet=2 and predpis=150 and ulava=15 and p_dan=135"));
		Assert.Contains("135.00", System.IO.File.ReadAllText(Path.Combine(G.G_TEMP_TXT, "zobraz.txt")));
		oZoznam.EndWindow();
	}

	[Fact]
	public void W_Autpred2013_EditFormListsMachines_ButtonsActOnThePickedOne()
	{
		User.Sql("insert into autpred (tmst, rodcis, rodcis1, priezvisko, ks, prav) values ('01.02.2026  10:00:02.023', " + VS + ", 1, 'Test023', '23', '.F.')");
		User.Sql("insert into sub_autpred (tmst, rodcis, rodcis1, porcis, druh, vyrob_cislo, sadzba, predpis) values ('01.02.2026  10:00:02.023', " + VS + ", 1, 1, '01', 'V-11', 100, 100), "
			+ "('01.02.2026  10:00:02.023', " + VS + ", 1, 2, '02', 'C-22', 150, 150)");
		var oZoznam = User.Menu(User.Shell, "Poplatky", "W Autpred2013");
		var oOprava = (VO.DataWindow)User.Menu(oZoznam, "Rôzne", "Oprava");
		var oStroje = (VO.DataWindow)__Usual.ToObject(IVarGet(oOprava, "oSFSub_Autpred"));
		Assert.Same(oOprava.__Canvas, oStroje.__Form.Parent);
		var oGrid = ((VO.DataBrowser)oStroje.Browser).Grid;
		Assert.Equal(2, oGrid.RowCount);
		oGrid.CurrentCell = oGrid.Rows[1].Cells[0];	// the user picks the second machine
		var oAutomat = User.Press(oOprava, "btnSubZmena");
		Assert.Equal("C-22", AllTrim(AsString(User.Control(oAutomat, "vyrob_cislo").Value)));
		User.Press(oAutomat, "Opustiť");
		VO.TextBox.Answer = t => 6;
		User.Press(oOprava, "btnsubVymaz");
		Assert.Equal(0, Pocet("sub_autpred", "tmst='01.02.2026  10:00:02.023' and vyrob_cislo='C-22'"));
		Assert.Equal(1, Pocet("sub_autpred", "tmst='01.02.2026  10:00:02.023' and vyrob_cislo='V-11'"));
		oOprava.EndWindow();
		oZoznam.EndWindow();
	}

	[Fact]
	public void W_AutNevyh_NewRecordKeepsDefaults_CheckOnlyListsDifference()
	{
		G.G_RODCIS = VS + 1;
		VO.TextBox.Answer = t => 6;
		var oZoznam = User.Menu(User.Shell, "Poplatky", "ShowCarsNotVat");
		Assert.Equal(1, Pocet("autnevyh", "rodcis=" + (VS + 1) + " and pocet=0 and ulavaperc=0 and p_dan=0 and ks='24'"));
		User.Sql("insert into sub_autnevyh (tmst, rodcis, rodcis1, porcis, druh, sadzba, predpis) select tmst, rodcis, 1, 1, 'hra', 300, 300 from autnevyh where rodcis=" + (VS + 1));
		User.Menu(oZoznam, "Užívateľ", "2");
		User.Sql("delete from sub_autnevyh where rodcis=" + (VS + 1));
		Assert.Contains("300.00", System.IO.File.ReadAllText(Path.Combine(G.G_TEMP_TXT, "zobraz.txt")));
		Assert.Equal(1, Pocet("autnevyh", "rodcis=" + (VS + 1) + " and p_dan=0"));
		oZoznam.EndWindow();
	}

	/// <summary>The vending machines' list clicked back after the non-prize machines' list opened: Oprava opens its own row with its two machines
	/// (it opened "[Aut.nevýherné-oprava]" without machines, the machines' table being the other list's).</summary>
	[Fact]
	public void W_Autpred2013_BackInFrontAfterAutNevyh_OpravaOpensItsRowWithItsMachines()
	{
		User.Shell.Show();	// the windows open inside it, the one clicked comes to the front
		User.Sql("insert into autpred (tmst, rodcis, rodcis1, priezvisko, ks, prav, pocet, p_dan) values ('01.02.2026  10:00:09.023', " + VS + ", 1, 'Test023', '23', '.F.', 2, 175.5)");
		User.Sql("insert into sub_autpred (tmst, rodcis, rodcis1, porcis, druh, sadzba, predpis) values ('01.02.2026  10:00:09.023', " + VS + ", 1, 1, 'nápoje', 100, 100), ('01.02.2026  10:00:09.023', " + VS + ", 1, 2, 'káva', 75.5, 75.5)");
		User.Sql("insert into autnevyh (tmst, rodcis, rodcis1, priezvisko, ks, prav) values ('01.02.2026  10:00:10.023', " + VS + ", 1, 'Test023', '24', '.F.')");
		try
		{
			var oZoznam = User.Menu(User.Shell, "Poplatky", "W Autpred2013");
			User.Menu(User.Shell, "Poplatky", "W AutNevyh");
			oZoznam.__Form.Activate();
			var oOprava = User.Menu(oZoznam, "Rôzne", "Oprava");
			Assert.StartsWith("[Aut.predajné-oprava]", oOprava.Caption);
			Assert.Equal(2, ((VO.DataBrowser)((VO.DataWindow)__Usual.ToObject(IVarGet(oOprava, "oSFSub_Autpred"))).Browser).Grid.RowCount);
		}
		finally { User.CloseWindows(); }
	}

	[Fact]
	public void RealEstateWindows_OpenThroughOpenerWithPayersObjects()
	{
		Assert.Equal(2, (int)IVarGet(((StavbyOkno)User.Menu(User.Shell, "Daň z nehnuteľností", "StavbyOkno")).Server, "RecCount"));
		Assert.Equal(2, (int)IVarGet(((BytOkno)User.Menu(User.Shell, "Daň z nehnuteľností", "BytOkno")).Server, "RecCount"));
		var oPozemky = (PozemkyOkno)User.Menu(User.Shell, "Daň z nehnuteľností", "PozemkyOkno");
		Assert.Equal("12/3", AllTrim(AsString(oPozemky.FIELDGET(new __Symbol("parcela")))));
	}

	[Fact]
	public void StmtExec_SqlError_IsShownAndFalse()
	{
		string cSprava = "";
		VO.TextBox.Answer = t => { cSprava += AsString(IVarGet(t, "Caption")) + "|"; return 1; };
		try
		{
			Assert.False(User.Shell.StmtExec("update pes2026 set nestlpec=1 where rodcis=" + VS));
		}
		finally
		{
			VO.TextBox.Answer = null;
			User.Shell.Rollback();
		}
		Assert.Contains("Chyba SQL", cSprava);
	}

	[Fact]
	public void DogBreeds_FromMenu_NewRowSaved_BiteReasonsFromDogForm_ListsLeftWithOpustit()
	{
		var oZoznam = User.Menu(User.Shell, "Číselníky", "W DovodUhryz2013");
		Assert.Equal(Pocet("pes_plemena", "1=1"), (int)IVarGet(((VO.DataWindow)oZoznam).Server, "RecCount"));
		var oOprava = User.Menu(oZoznam, "Rôzne", "Nová veta");
		User.Type(oOprava, "Dovod", "Test023 hladkosrstý");
		User.Menu(oOprava, "Okno", "OK");
		Assert.Equal(1, Pocet("pes_plemena", "dovod='Test023 hladkosrstý'"));
		User.Sql("delete from pes_plemena where dovod like 'Test023%'");
		User.Menu(oZoznam, "Okno", "Opustiť");
		Assert.True(oZoznam.__Form.IsDisposed);
		Dogs();
		var oPes = User.Menu(User.Menu(User.Shell, "Poplatky", "PesOkno"), "Rôzne", "Oprava");
		var oDovody = (VO.DataWindow)User.Press(oPes, "btnEditDovod");
		Assert.Equal(Pocet("pes_dovod_uhryz", "1=1"), (int)IVarGet(oDovody.Server, "RecCount"));
		Assert.Equal("DOVOD", TaxForms.Functions.Ciselnik);
		User.Menu(oDovody, "Okno", "Opustiť");
		Assert.True(oDovody.__Form.IsDisposed);
	}

	/// <summary>The dog's edit form: tax 15 (30 less a 50 % relief) less 10 paid; OK stores the remaining tax 5 and the total with it.</summary>
	[Fact]
	public void PesOkno_OpravaReliefTyped_OK_StoresTheTotalWithTheRemainingTax()
	{
		User.Sql("insert into pes2026 (tmst, rodcis, rodcis1, priezvisko, ks, prav, predpis, p_dan, uhrp_dan, zvysp_dan, spolu) values ('01.02.2026  10:00:05.023', " + VS + ", 1, 'Test023', '31', '.F.', 30, 30, 10, 20, 20)");
		User.Sql("insert into sub_pes2026 (tmst, rodcis, rodcis1, porcis, druh, meno_psa, sadzba, predpis) values ('01.02.2026  10:00:05.023', " + VS + ", 1, 1, 'jazvečík', 'Rex', 30, 30)");
		User.Sql("insert into uhrady (id, rodcis, rodcis1, ks, kspopl, druh, okruh, dd, stav, idbadc, suma, datuhr, popis, a_rok) values ('01.02.2026  10:00:06.023', " + VS + ", 1, '31', '31', '6', 'DA', 'DaP', 'E    ', '', 10, '20.03.2026', 'Platba pes', '2026')");
		try
		{
			var oZoznam = User.Menu(User.Shell, "Poplatky", "ShowDogWindow");
			var oOprava = User.Menu(oZoznam, "Rôzne", "Oprava");
			User.Type(oOprava, "IncreaseEdit", "50");
			User.Menu(oOprava, "Okno", "OK");
			Assert.Equal(1, Pocet("pes2026", "tmst='01.02.2026  10:00:05.023' and p_dan=15 and uhrp_dan=10 and zvysp_dan=5 and spolu=5"));
		}
		finally
		{
			User.CloseWindows();
			User.Sql("delete from uhrady where rodcis=" + VS);
		}
	}

	/// <summary>Nová veta in the land, machines and dog lists of payer VS, clicked back after VS+1 was chosen in the register: the new row is
	/// VS's, numbered after his rows, with his name, the form on it; the register's payer VS+1 the current one again after.</summary>
	[Fact]
	public void ObjectLists_NovaVetaInTheListOfAPayerTheRegisterLeft_MakesTheListPayersRow()
	{
		User.Shell.Show();	// the windows open inside it, the one clicked comes to the front
		User.Sql("update pozemky2026 set rodcis1=3 where rodcis=" + VS);
		User.Sql("insert into autpred (tmst, rodcis, rodcis1, priezvisko, ks, prav) values ('01.02.2026  10:00:09.023', " + VS + ", 1, 'Test023', '23', '.F.')");
		Dogs();
		var oRegister = User.Menu(User.Shell, "Evidencia", "EvidOkno");
		try
		{
			foreach (var (cMenu, cPolozka, cTabulka, nCislo) in new[] { ("Daň z nehnuteľností", "PozemkyOkno", "pozemky2026", 4), ("Poplatky", "W Autpred2013", "autpred", 2), ("Poplatky", "PesOkno", "pes2026", 2) })
			{
				G.G_RODCIS = VS;
				var oZoznam = (VO.DataWindow)User.Menu(User.Shell, cMenu, cPolozka);
				oRegister.__Form.Activate();
				User.Type(oRegister, "PRIEZVHLADAJ", "Test023b");
				oZoznam.__Form.Activate();
				User.Menu(oZoznam, "Rôzne", "Nová veta");
				Assert.Equal(1, Pocet(cTabulka, "rodcis=" + VS + " and rodcis1=" + nCislo + " and priezvisko='Test023'"));
				Assert.Equal(0, Pocet(cTabulka, "rodcis=" + (VS + 1)));
				Assert.Equal(nCislo, (int)IVarGet(__Usual.ToObject(oZoznam.Server), "rodcis1"));	// the row the form opened on
				Assert.Equal(VS + 1, (int)G.G_RODCIS);
				User.CloseWindows();
				oRegister = User.Menu(User.Shell, "Evidencia", "EvidOkno");
			}
		}
		finally
		{
			oRegister.EndWindow();
		}
	}

	/// <summary>Nová veta chosen in the edit form of VS's land list, clicked back after VS+1 was chosen in the register: VS's new row is numbered
	/// after his last (3), not after VS+1's.</summary>
	[Fact]
	public void PozemkyOkno_NovaVetaFromTheEditForm_InTheListOfAPayerTheRegisterLeft_NumbersAfterThatPayersLast()
	{
		User.Sql("update pozemky2026 set rodcis1=3 where rodcis=" + VS);
		VZoznameKtoryRegisterOpustil("Daň z nehnuteľností", "PozemkyOkno", oZoznam => User.Menu(User.Menu(oZoznam, "Rôzne", "Oprava"), "Rôzne", "Nová veta"));
		Assert.Equal("3 4", AsString(UTILDZN.Functions.SelectValueString("pozemky2026", "string_agg(rodcis1::text, ' ' order by rodcis1)", "rodcis=" + VS)));
	}

	/// <summary>Poplatky > PesOkno with no payer chosen since the start: the VS is asked for; one not in the register is refused, nothing opens.</summary>
	[Fact]
	public void PesOkno_NoPayerChosen_AsksForTheVs_RefusesOneNotInTheRegister()
	{
		User.CloseWindows();
		G.G_RODCIS = 0;
		string cSprava = "";
		VO.TextBox.Answer = t => { cSprava += t.Message; return 6; };
		VO.DialogWindow.ShowHook = d => { ((Dialog)d).SetText("23999"); User.Press(d, "PBOK"); };
		var oOkno = User.Menu(User.Shell, "Poplatky", "PesOkno");
		Assert.Same(User.Shell, oOkno);
		Assert.Contains("Var.symbol neexistuje", cSprava);
		Assert.Equal(0, (int)G.G_RODCIS);
		Assert.Equal(0, Pocet("pes2026", "rodcis in (0, 23999)"));
		VO.DialogWindow.ShowHook = d => { ((Dialog)d).SetText(VS.ToString()); User.Press(d, "PBOK"); };
		var oZoznam = User.Menu(User.Shell, "Poplatky", "PesOkno");	// Yes: the payer's first dog record
		Assert.Equal(1, Pocet("pes2026", "rodcis=" + VS + " and priezvisko='Test023'"));
		oZoznam.EndWindow();
	}

	/// <summary>Užívateľ 7 from the machines' and the dogs' edit form of the payer's second record: it moves to the payer typed as from the list
	/// (journaled), the form closes without writing and the list shows the payer's remaining record, unchanged.</summary>
	[Fact]
	public void EditForms_Uzivatel7_RecordMovesAsFromTheList_FormClosesAndTheListShowsTheRest()
	{
		User.Sql("insert into autpred (tmst, rodcis, rodcis1, priezvisko, ks, prav, pozn) values ('01.02.2026  10:00:10.023', " + VS + ", 1, 'Test023', '23', '.F.', 'prvy'), "
			+ "('01.02.2026  10:00:11.023', " + VS + ", 2, 'Test023', '23', '.F.', 'druhy')");
		Dogs();
		User.Sql("insert into pes2026 (tmst, rodcis, rodcis1, priezvisko, ks, prav) values ('01.02.2026  10:00:12.023', " + VS + ", 2, 'Test023', '31', '.F.')");
		VO.DialogWindow.ShowHook = d => { ((Dialog1)d).SetValue((VS + 1).ToString()); User.Press(d, "PBOK"); };
		foreach (var (cPolozka, cTabulka, cTmst, cPrvy) in new[] { ("W Autpred2013", "autpred", "01.02.2026  10:00:11.023", "pozn='prvy'"), ("PesOkno", "pes2026", "01.02.2026  10:00:12.023", "zvys=50") })
		{
			var oOprava = OpravaDruhej(cPolozka, out var oZoznam);
			User.Menu(oOprava, "Užívateľ", "7");
			Assert.True(oOprava.__Form.IsDisposed, cPolozka);
			Assert.Equal(1, Pocet(cTabulka, "tmst='" + cTmst + "' and rodcis=" + (VS + 1) + " and priezvisko='Test023b'"));
			Assert.Equal(1, Pocet("zurnal", "tmst='" + cTmst + "' and rodcis=" + (VS + 1) + " and operacia='U'"));
			Assert.Equal(1, (int)IVarGet(__Usual.ToObject(oZoznam.Server), "RecCount"));
			Assert.Equal(1, Pocet(cTabulka, "rodcis=" + VS + " and rodcis1=1 and " + cPrvy));
			oZoznam.EndWindow();
		}
	}

	/// <summary>The edit form (Rôzne > Oprava) of the second record of VS's list cPolozka of the Poplatky menu, the list in oZoznam.</summary>
	private static VO.Window OpravaDruhej(string cPolozka, out VO.DataWindow oZoznam)
	{
		G.G_RODCIS = VS;
		oZoznam = (VO.DataWindow)User.Menu(User.Shell, "Poplatky", cPolozka);
		var oGrid = ((VO.DataBrowser)oZoznam.Browser).Grid;
		oGrid.CurrentCell = oGrid.Rows[1].Cells[0];	// the user picks the second record
		return User.Menu(oZoznam, "Rôzne", "Oprava");
	}

	/// <summary>Vymaž vetu in the dogs' and the machines' edit form on the second of three records: it is deleted as from the list, the form
	/// shows the record the list moved to (the third) and OK writes that record only, the list standing on it.</summary>
	[Fact]
	public void EditForms_VymazVetu_DeletesAsFromTheList_TheFormShowsAndWritesTheNextRecord()
	{
		VO.TextBox.Answer = t => 6;
		foreach (var (cPolozka, cTabulka, cKs, cPole, cStlpec) in new[] { ("PesOkno", "pes2026", "31", "BrandEdit", "znamka1"), ("W Autpred2013", "autpred", "23", "pozn", "pozn") })
		{
			for (int i = 1; i <= 3; i++) User.Sql("insert into " + cTabulka + " (tmst, rodcis, rodcis1, priezvisko, ks, prav) values ('01.02.2026  10:00:2" + i + ".023', " + VS + ", " + i + ", 'Test023', '" + cKs + "', '.F.')");
			var oOprava = OpravaDruhej(cPolozka, out var oZoznam);
			User.Menu(oOprava, "Rôzne", "Vymaž vetu");
			Assert.Equal(0, Pocet(cTabulka, "rodcis=" + VS + " and rodcis1=2"));
			Assert.Equal(3.0, Hodnota(oOprava, "rodcis1"));
			User.Type(oOprava, cPole, "tretí");
			User.Menu(oOprava, "Okno", "OK");
			Assert.Equal(1, Pocet(cTabulka, "rodcis=" + VS + " and " + cStlpec + "='tretí' and rodcis1=3"));
			Assert.Equal(3, (int)IVarGet(__Usual.ToObject(oZoznam.Server), "rodcis1"));
			oZoznam.EndWindow();
		}
	}

	/// <summary>Užívateľ 1 (recount) from the dogs' edit form recounts the list's records as from the list (tax 16 of charges 32 less a 50 %
	/// relief, stored 0); the form shows the recounted record.</summary>
	[Fact]
	public void PesOkno_Uzivatel1FromTheEditForm_RecountsTheListsRecords()
	{
		Dogs();
		var oOprava = User.Menu(User.Menu(User.Shell, "Poplatky", "PesOkno"), "Rôzne", "Oprava");
		VO.DialogWindow.ShowHook = d => Send(d, "Vsetky");
		User.Menu(oOprava, "Užívateľ", "1");
		Assert.Equal(1, Pocet("pes2026", "tmst='01.02.2026  10:00:00.023' and p_dan=16"));
		Assert.Equal(16.0, Hodnota(oOprava, "TaxEdit"));
		User.CloseWindows();
	}

	/// <summary>Rôzne > Nová veta in the dogs' edit form of VS's list (records 1, 2), clicked back after VS+1 (record 5) was chosen in the register:
	/// VS's next record 3 is made as from the list, the form shows it and OK writes it only (record 1 kept).</summary>
	[Fact]
	public void PesOkno_NovaVetaFromTheEditForm_MakesTheListPayersNextRecord_TheFormShowsAndWritesIt()
	{
		User.Sql("insert into pes2026 (tmst, rodcis, rodcis1, priezvisko, ks, prav, znamka1) values ('01.02.2026  10:00:31.023', " + VS + ", 1, 'Test023', '31', '.F.', 'z1'), "
			+ "('01.02.2026  10:00:32.023', " + VS + ", 2, 'Test023', '31', '.F.', 'z2'), ('01.02.2026  10:00:33.023', " + (VS + 1) + ", 5, 'Test023b', '31', '.F.', 'z5')");
		VZoznameKtoryRegisterOpustil("Poplatky", "PesOkno", oZoznam =>
		{
			var oOprava = User.Menu(oZoznam, "Rôzne", "Oprava");
			User.Menu(oOprava, "Rôzne", "Nová veta");
			Assert.Equal(1, Pocet("pes2026", "rodcis=" + VS + " and rodcis1=3 and priezvisko='Test023'"));
			Assert.Equal(3.0, Hodnota(oOprava, "rodcis1"));
			User.Type(oOprava, "BrandEdit", "nový");
			User.Menu(oOprava, "Okno", "OK");
		});
		Assert.Equal("1 z1, 2 z2, 3 nový", AsString(UTILDZN.Functions.SelectValueString("pes2026", "string_agg(rodcis1 || ' ' || znamka1, ', ' order by rodcis1)", "rodcis=" + VS)));
	}

	/// <summary>Runs f in the list cPolozka of payer VS clicked back after VS+1 was chosen in the register; the register's payer VS+1 is the
	/// current one again after.</summary>
	private static void VZoznameKtoryRegisterOpustil(string cMenu, string cPolozka, Action<VO.DataWindow> f)
	{
		User.Shell.Show();	// the windows open inside it, the one clicked comes to the front
		var oRegister = User.Menu(User.Shell, "Evidencia", "EvidOkno");
		try
		{
			G.G_RODCIS = VS;
			var oZoznam = (VO.DataWindow)User.Menu(User.Shell, cMenu, cPolozka);
			oRegister.__Form.Activate();
			User.Type(oRegister, "PRIEZVHLADAJ", "Test023b");
			oZoznam.__Form.Activate();
			f(oZoznam);
			Assert.Equal(VS + 1, (int)G.G_RODCIS);
		}
		finally
		{
			User.CloseWindows();
		}
	}

	/// <summary>Užívateľ 8 in the machines' list of payer VS that the register has left (VS+1 chosen there has a record 1 too): the goods of
	/// the row chosen are copied to VS's record 1, none to VS+1's.</summary>
	[Fact]
	public void MachineList_Uzivatel8_InTheListOfAPayerTheRegisterLeft_CopiesToThatPayersRecord()
	{
		User.Sql("insert into autpred (tmst, rodcis, rodcis1, priezvisko, ks, prav) values ('01.02.2026  10:00:13.023', " + VS + ", 1, 'Test023', '23', '.F.'), "
			+ "('01.02.2026  10:00:14.023', " + VS + ", 2, 'Test023', '23', '.F.'), ('01.02.2026  10:00:15.023', " + (VS + 1) + ", 1, 'Test023b', '23', '.F.')");
		User.Sql("insert into zoznamautpred values ('01.02.2026  10:00:16.023', '01.02.2026  10:00:14.023', 'Test023', 'nápoje', '')");
		VO.DialogWindow.ShowHook = d => { ((Dialog1)d).SetValue("1"); User.Press(d, "PBOK"); };
		VO.TextBox.Answer = t => 1;
		VZoznameKtoryRegisterOpustil("Poplatky", "W Autpred2013", oZoznam =>
		{
			var oGrid = ((VO.DataBrowser)oZoznam.Browser).Grid;
			oGrid.CurrentCell = oGrid.Rows[1].Cells[0];	// the user picks the second record
			User.Menu(oZoznam, "Užívateľ", "8");
		});
		Assert.Equal(1, Pocet("zoznamautpred", "tmstaut='01.02.2026  10:00:13.023' and zoznam2='nápoje'"));
		Assert.Equal(0, Pocet("zoznamautpred", "tmstaut='01.02.2026  10:00:15.023'"));
	}

	/// <summary>Užívateľ 9 (non-taxable) in the machines' list and Užívateľ 10 (taxable) in the non-prize machines' list of payer VS that the
	/// register has left: VS's row gets rodcis -VS, VS.</summary>
	[Theory]
	[InlineData("W Autpred2013", "autpred", 1, "9", -1)]
	[InlineData("W AutNevyh", "autnevyh", -1, "10", 1)]
	public void MachineLists_Uzivatel9And10_InTheListOfAPayerTheRegisterLeft_TurnThatPayersRow(string cPolozka, string cTabulka, int nPred, string cPrikaz, int nPo)
	{
		User.Sql("insert into " + cTabulka + " (tmst, rodcis, rodcis1, priezvisko, ks, prav, p_dan) values ('01.02.2026  10:00:17.023', " + nPred * VS + ", 1, 'Test023', '23', '.F.', 12)");
		VO.TextBox.Answer = t => 6;
		VZoznameKtoryRegisterOpustil("Poplatky", cPolozka, oZoznam => User.Menu(oZoznam, "Užívateľ", cPrikaz));
		Assert.Equal(1, Pocet(cTabulka, "tmst='01.02.2026  10:00:17.023' and rodcis=" + nPo * VS));
	}

	/// <summary>The buildings' btnZobrazViac in the list of payer VS that the register has left (VS+1 has a declaration Z1 too): the sheet
	/// shows VS's declaration under his VS.</summary>
	[Fact]
	public void StavbyOkno_ZobrazViac_InTheListOfAPayerTheRegisterLeft_ShowsThatPayersDeclaration()
	{
		User.Sql("insert into stavby2026 (tmst, rodcis, priezvisko, druh, parcela, free1, free2, r15, r19) values ('01.01.2026  10:00:00.007', " + (VS + 1) + ", 'Test023b', 'a) garáž', '9/9', 'Z1', 1, 999, 1)");
		VZoznameKtoryRegisterOpustil("Daň z nehnuteľností", "StavbyOkno", oStavby =>
		{
			User.Menu(oStavby, "Rôzne", "Obraz");
			VO.DialogWindow oSheet = null;
			VO.DialogWindow.ShowHook = d => oSheet = d;
			User.Press(oStavby, "btnZobrazViac");
			string Pole(string c) => AllTrim(AsString(IVarGet(IVarGet(oSheet, c), "TextValue")));
			Assert.Equal("100.00", Pole("PubField15"));
			Assert.Equal("VS:" + VS, Pole("oDCtxtRodcis"));
			Assert.Equal("Priezvisko:Test023", Pole("oDCtxtPriezvisko"));
		});
	}

	/// <summary>Rôzne > Nová veta in the machines' edit form opened on record 1 (one machine of 100) of 2: the form's fields follow
	/// the list to the new record 3, and so do its machines and tmst; the second form's OK writes record 3, the first form's OK then writes what it
	/// shows there (record 3 with the note typed, no machines), record 1 kept, and the list stands on record 3.</summary>
	[Fact]
	public void MachineList_NovaVetaInTheEditForm_ItsOKWritesTheNewRecordItShows_TheListStandsOnIt()
	{
		User.Sql("insert into autpred (tmst, rodcis, rodcis1, priezvisko, ks, prav, pocet, predpis, p_dan, pozn) values ('01.02.2026  10:00:41.023', " + VS + ", 1, 'Test023', '23', '.F.', 1, 100, 100, 'prvy'), "
			+ "('01.02.2026  10:00:42.023', " + VS + ", 2, 'Test023', '23', '.F.', 0, 0, 0, 'druhy')");
		User.Sql("insert into sub_autpred (tmst, rodcis, rodcis1, porcis, druh, sadzba, predpis) values ('01.02.2026  10:00:41.023', " + VS + ", 1, 1, 'nápoje', 100, 100)");
		var oZoznam = (VO.DataWindow)User.Menu(User.Shell, "Poplatky", "W Autpred2013");
		var oPrvy = User.Menu(oZoznam, "Rôzne", "Oprava");
		User.Menu(oPrvy, "Rôzne", "Nová veta");
		var oDruhy = System.Linq.Enumerable.Single(System.Linq.Enumerable.OfType<W_Autpred2013>(System.Linq.Enumerable.Select(User.Shell.GetAllChildren(), u => __Usual.ToObject(u))), w => w != oPrvy && w.Caption.EndsWith("-oprava]"));
		User.Type(oDruhy, "ciskon", "K3");
		User.Menu(oDruhy, "Okno", "OK");
		User.Type(oPrvy, "pozn", "treti");
		User.Menu(oPrvy, "Okno", "OK");
		Assert.Equal("1:prvy::100|2:druhy::0|3:treti:K3:0", AsString(UTILDZN.Functions.SelectValueString("autpred", "string_agg(rodcis1 || ':' || coalesce(pozn, '') || ':' || coalesce(ciskon, '') || ':' || predpis::int, '|' order by rodcis1)", "rodcis=" + VS)));
		Assert.Equal(3, (int)IVarGet(__Usual.ToObject(oZoznam.Server), "rodcis1"));
		oZoznam.EndWindow();
	}
}
