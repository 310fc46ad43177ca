using System;
using System.IO;
using System.Linq;
using VO;
using XSharp;
using Xunit;
using G = Global.Functions;
using U = UTILDZN.Functions;


// Parts 036-038, 029, 030: the waste fee window of the Dratadex build, opened from the shell's "Poplatky"
// menu for the current payer, its fee rules from the rate table (koef) and the bulk recalculation that saves.
public class Part036Tests : IDisposable
{
	private const int RODCIS = 36001;
	private readonly string cVerzia, cRok;
	private readonly string[] aFormat, aFormatBezRoku;
	private string cSprava = "";

	public Part036Tests()
	{
		var s = User.Shell;
		cVerzia = G.G_VERSION; cRok = G.G_ROK; aFormat = G.G_FORMAT; aFormatBezRoku = G.G_FORMAT_BEZ_ROK;
		G.G_VERSION = "Dratadex"; G.G_ROK = "2026"; G.G_RODCIS = RODCIS; G.G_CelkovyPohlad = false; G.PAR_INDEX = "";
		TextBox.Answer = t => { cSprava += t.Caption + ": " + t.Message + "\n"; return 6; };
		DialogWindow.ShowHook = d => (d as DialogPrepocet)?.Zmenene();
		User.Sql("delete from koef where rok='2026' and skratka='SMK' and (popis like '%036' or popis='Z1')");
		User.Sql("insert into koef (rok, skratka, druh, popis, pzakl, ppodn, pobyv, param1, param2) values ('2026', 'SMK', 'a1', '120 l 036', 36.5, 0, 0, 120, 0), ('2026', 'SMK', 'b1', 'vrece 036', 20, 0, 0, 0, 0)");
		User.Sql("delete from odpady2026 where rodcis between 36000 and 36999");
		User.Sql("insert into odpady2026 (tmst, rodcis, rodcis1, priezvisko, typ_odpad, od1, do1, pocetnadob, pocet25, ks) values ('T036-1', 36001, 1, 'Test036', '120 l 036', '01.01.2026', '31.12.2026', 2, 120, '32')");
		// the payer's payments paired with his waste row (25.00) and with his sewage row of a test (20.00), as the fee's paid amount
		User.Sql("delete from uhrady where rodcis between 36000 and 36999");
		User.Sql("insert into uhrady (id, rodcis, rodcis1, kspopl, druh, dd, suma, a_rok) values ('T036-U1', 36001, 1, '32', '6', 'DaP', 25, '2026'), ('T036-U2', 36001, 1, '38', '6', 'DaP', 20, '2026')");
	}

	public void Dispose()
	{
		User.Sql("delete from odpady2026 where rodcis between 36000 and 36999");
		User.Sql("delete from zurnal where rodcis between 36000 and 36999");
		User.Sql("delete from koef where rok='2026' and skratka='SMK' and (popis like '%036' or popis='Z1')");
		User.Sql("delete from stocne2026 where rodcis between 36000 and 36999");
		User.Sql("delete from pes2026 where rodcis between 36000 and 36999");
		User.Sql("delete from odpady_zoznam2026 where vla_tmst='T036-2'");
		User.Sql("delete from uhrady where rodcis between 36000 and 36999");
		User.Sql("delete from koef where rok='2026' and skratka='SME' and druh like '036%'");
		G.G_VERSION = cVerzia; G.G_ROK = cRok; G.G_FORMAT = aFormat; G.G_FORMAT_BEZ_ROK = aFormatBezRoku;
		TextBox.Answer = null; DialogWindow.ShowHook = null;
	}

	private static __Usual Pole(string c) => U.SelectValueNumeric("odpady2026", c, "tmst='T036-1'");

	/// <summary>The list of the shell's menu item, its edit form of the current row (Rôzne > Oprava) and the inputs typed into it.</summary>
	private static DataWindow Oprava(string cPolozka, out Window oZoznam, params string[] aVstup)
	{
		oZoznam = Zoznam(cPolozka);
		var oOprava = (DataWindow)User.Menu(oZoznam, "Rôzne", "Oprava");
		Assert.NotSame(oZoznam, oOprava);
		for (int i = 0; i < aVstup.Length; i += 2) User.Type(oOprava, aVstup[i], aVstup[i + 1]);
		return oOprava;
	}

	/// <summary>The value the form's field shows.</summary>
	private static double Hodnota(Window w, string cPole) => (double)User.Control(w, cPole).Value;

	[Fact]
	public void Menu_OpensWasteWindowOfPayer_BulkRecalculationSavesFeeFromRates()
	{
		var oOkno = (DataWindow)Zoznam("W OdpadyDratadex");
		Assert.Equal("odpady2026", G.G_FORMAT[0]);
		Assert.Equal(1, ((SQLSelect)oOkno.Server).RecCount);
		Assert.Equal("Test036", XSharp.Core.Functions.AllTrim((string)oOkno.FIELDGET(new __Symbol("priezvisko"))));
		User.Menu(oOkno, "Užívateľ", "1");
		// 2 bins of 36.50 for the whole year, 120 emptyings: discount 2 x 2.00 (under 150), no surcharge
		Assert.Equal(69.0, (double)Pole("p_dan"));
		Assert.Equal(73.0, (double)Pole("poplatok"));
		Assert.Equal(44.0, (double)Pole("zvysp_dan"));
		Assert.Equal(1, (int)U.SelectPocet("zurnal", "tmst='T036-1' and operacia='U' and hodnota=69"));
		oOkno.EndWindow();
	}

	/// <summary>A z1 row keeps the fee typed in, less its relief, however often it is recalculated.</summary>
	[Fact]
	public void BulkRecalculation_OfAZ1RowWithRelief_KeepsItsFee()
	{
		User.Sql("insert into koef (rok, skratka, druh, popis, pzakl, ppodn, pobyv, param1, param2) values ('2026', 'SMK', 'z1', 'dohoda 036', 0, 0, 0, 0, 0)");
		User.Shell.NaplnKoef("SMK", __Usual._NIL, true);
		User.Sql("update odpady2026 set typ_odpad='dohoda 036', p_dan=90, ulava=10 where tmst='T036-1'");
		var oOkno = Zoznam("W OdpadyDratadex");
		User.Menu(oOkno, "Užívateľ", "1");
		User.Menu(oOkno, "Užívateľ", "1");
		Assert.Equal(90.0, (double)Pole("p_dan"));
		oOkno.EndWindow();
	}

	[Fact]
	public void CheckOnly_ReportsDifferenceWithoutSaving()
	{
		var oOkno = Zoznam("W OdpadyDratadex");
		User.Menu(oOkno, "Užívateľ", "2");
		Assert.Equal(0.0, (double)Pole("p_dan"));
		Assert.Contains("69.00", File.ReadAllText(Path.Combine(G.G_TEMP_TXT, "zobraz.txt")));
		oOkno.EndWindow();
	}

	// The Dratadex fee rule reached by the bulk recalculation.
	[Fact]
	public void ReliefAboveFee_IsRefused_PartOfYearIsProrated()
	{
		User.Sql("update odpady2026 set ulava=500, od1='01.07.2026' where tmst='T036-1'");
		var oOkno = Zoznam("W OdpadyDratadex");
		User.Menu(oOkno, "Užívateľ", "1");
		Assert.Contains("úľava nesmie byť väčšia", cSprava);
		// 184 of 365 days: 36.50 / 365 x 184 x 2 = 36.80, minus 4.00 discount
		Assert.Equal(32.8, (double)Pole("p_dan"), 2);
		Assert.Equal(0.0, (double)Pole("ulava"), 2);
		oOkno.EndWindow();
	}

	[Fact]
	public void UnknownWasteKind_IsReported()
	{
		User.Sql("update odpady2026 set typ_odpad='nezname' where tmst='T036-1'");
		var oOkno = Zoznam("W OdpadyDratadex");
		User.Menu(oOkno, "Užívateľ", "2");
		Assert.Contains("Nenašiel sa v číselníku", cSprava);
		oOkno.EndWindow();
	}

	/// <summary>A bin (kind c) of a size outside the surcharge table (80 l), emptied 120 times: the bulk recalculation
	/// charges it without surcharge, in the Dratadex and in the Talrivik rule, as the 2023 and 2024 rules do.</summary>
	[Fact]
	public void BinOfASizeOutsideTheTable_BulkRecalculation_ChargesNoSurcharge()
	{
		User.Sql("insert into koef (rok, skratka, druh, popis, pzakl, ppodn, pobyv, param1, param2) values ('2026', 'SMK', 'c1', 'nadoba 036', 36.5, 0, 0, 80, 1)");
		User.Shell.NaplnKoef("SMK", __Usual._NIL, true);
		User.Sql("update odpady2026 set typ_odpad='nadoba 036', poc_nadob=1 where tmst='T036-1'");
		foreach (var (cVerzia, nDan) in new[] { ("Dratadex", 36.5), ("Talrivik", 2920.0) })
		{
			G.G_VERSION = cVerzia;
			var oOkno = Zoznam("W OdpadyDratadex");
			User.Menu(oOkno, "Užívateľ", "1");
			Assert.Equal(nDan, (double)Pole("p_dan"), 2);
			Assert.Equal(0.0, (double)Pole("poplatok2"), 2);
			oOkno.EndWindow();
		}
	}

	[Fact]
	public void VersionWithoutWindow_OpensNone()
	{
		G.G_VERSION = "Nikde";
		Lormeza.Functions.cTriedaOkna = null;
		Assert.True(Lormeza.Functions.F2_CaseFormat("stocne2026", "init").IsNil);
		Assert.Contains("nie je okno", cSprava);
	}

	[Fact]
	public void SewageMenu_EditFormComputesWaterAndSewageFromMeterReadings_Saves()
	{
		// the rates of water, sewage and last year by period (the window reads slots 1, 2 and 3 of the year's SME rates)
		User.Sql("insert into koef (rok, skratka, druh, popis, pzakl, ppodn, pobyv, param1, param2) values ('2026', 'SME', '036a', 'Vodné', 1.5, 1.4, 0, 1.3, 1.2), ('2026', 'SME', '036b', 'Stočné', 1, 1, 0, 1, 0.8), ('2026', 'SME', '036c', 'Minulý rok', 0, 0, 0, 0, 5)");
		User.Shell.NaplnKoef("SME", __Usual._NIL, true);
		User.Sql("insert into stocne2026 (tmst, rodcis, rodcis1, priezvisko, pocstav, platvodne1, platstocne1, ks) values ('T036-S1', 36001, 1, 'Test036', 100, 'A', 'A', '38')");
		var oOprava = Oprava("W StocneDratadex", out Window oZoznam, "KONSTAV3", "130");
		Assert.Equal("stocne2026", G.G_FORMAT[0]);
		// 30 m3 in the first period: water 30 x 1.20, sewage 30 x 0.80, plus last year's 5.00
		Assert.Equal(65.0, Hodnota(oOprava, "P_DAN"), 2);
		User.Menu(oOprava, "Okno", "OK");
		Assert.Equal(65.0, (double)U.SelectValueNumeric("stocne2026", "p_dan", "tmst='T036-S1'"));
		Assert.Equal(45.0, (double)U.SelectValueNumeric("stocne2026", "zvysp_dan", "tmst='T036-S1'"));
		Assert.Equal(36.0, (double)U.SelectValueNumeric("stocne2026", "vodne3", "tmst='T036-S1'"));
		oZoznam.EndWindow();
	}

	[Fact]
	public void DravelinMenu_EditFormChargesRateTimesBins_Saves()
	{
		G.G_VERSION = "Dravelin";
		var oOprava = Oprava("W OdpadyDravelin", out Window oZoznam, "POC_NADOB", "2");
		// the whole year: 2 bins x 36.50, paid 25.00
		Assert.Equal(73.0, Hodnota(oOprava, "P_DAN"), 2);
		User.Menu(oOprava, "Okno", "OK");
		Assert.Equal(73.0, (double)Pole("p_dan"));
		Assert.Equal(48.0, (double)Pole("zvysp_dan"));
		oZoznam.EndWindow();
	}

	[Fact]
	public void EvlaDorMenu_BagKindChargesRateCollectionsQuantityBags_ReliefPercent()
	{
		G.G_VERSION = "EvlaDor";
		User.Sql("insert into koef (rok, skratka, druh, popis, pzakl, ppodn, pobyv, param1, param2) values ('2026', 'SMK', 'm1', 'vrece m 036', 0.5, 0, 0, 2, 0)");
		User.Shell.NaplnKoef("SMK", __Usual._NIL, true);
		User.Sql("update odpady2026 set typ_odpad='vrece m 036', perc=10 where tmst='T036-1'");
		var oOprava = Oprava("W OdpadyEvlaDor", out Window oZoznam, "STOLICKY", "26", "POC_NADOB", "3");
		// 0.50 x 26 collections x 2 x 3 bags = 78.00, minus 10 %
		Assert.Equal(70.2, Hodnota(oOprava, "P_DAN"), 2);
		Assert.Equal(7.8, Hodnota(oOprava, "ULAVA"), 2);
		oOprava.EndWindow();
		oZoznam.EndWindow();
	}

	[Fact]
	public void ElberelMenu_EditFormProratesPartOfYear_AddsSurcharge()
	{
		G.G_VERSION = "Elberel";
		User.Sql("update odpady2026 set poc_nadob=1 where tmst='T036-1'");
		var oOprava = Oprava("W OdpadyElberel", out Window oZoznam, "OD1", "01.07.2026", "PERC30", "20");
		// 36.50 for one bin, 184 of 365 days = 18.40, plus 20 %
		Assert.Equal(22.08, Hodnota(oOprava, "P_DAN"), 2);
		Assert.Equal(3.68, Hodnota(oOprava, "PRIRAZKA"), 2);
		oOprava.EndWindow();
		oZoznam.EndWindow();
	}

	[Fact]
	public void ElberelMenu_EditFormChargesSurchargeAndRelief_BothOfTheBaseFee()
	{
		G.G_VERSION = "Elberel";
		User.Sql("update odpady2026 set poc_nadob=1 where tmst='T036-1'");
		var oOprava = Oprava("W OdpadyElberel", out Window oZoznam, "PERC30", "20", "PERC", "10");
		// 36.50 for one bin the whole year, plus 20 % (7.30), less 10 % (3.65)
		Assert.Equal(40.15, Hodnota(oOprava, "P_DAN"), 2);
		Assert.Equal(3.65, Hodnota(oOprava, "ULAVA"), 2);
		oOprava.EndWindow();
		oZoznam.EndWindow();
	}

	/// <summary>A z1 row (its fee typed, 90.00) of the Dravelin and the Elberel waste form with a surcharge of 20 %, and after the save a
	/// relief of 10 %, then a new fee of 100 typed over the total: each is of the fee typed, however many fields are left after it (before,
	/// each recount took them of the total the last one gave).</summary>
	[Fact]
	public void DravelinElberelMenu_EditFormOfAZ1Row_SurchargeAndReliefOfTheFeeTyped_OnEveryRecount()
	{
		User.Sql("insert into koef (rok, skratka, druh, popis, pzakl, ppodn, pobyv, param1, param2) values ('2026', 'SMK', 'z1', 'Z1', 0, 0, 0, 0, 0)");
		User.Shell.NaplnKoef("SMK", __Usual._NIL, true);
		foreach (string cVerzia in new[] { "Dravelin", "Elberel" })
		{
			G.G_VERSION = cVerzia;
			User.Sql("update odpady2026 set typ_odpad='Z1', p_dan=90, poplatok=0, perc30=0, prirazka=0, perc=0, ulava=0 where tmst='T036-1'");
			var oOprava = Oprava("W Odpady" + cVerzia, out Window oZoznam, "PERC30", "20", "POC_NADOB", "1", "POC_NADOB", "2");
			Assert.Equal(108.0, Hodnota(oOprava, "P_DAN"), 2);
			User.Menu(oOprava, "Okno", "OK");
			Assert.Equal(108.0, (double)Pole("p_dan"));
			oOprava = (DataWindow)User.Menu(oZoznam, "Rôzne", "Oprava");
			User.Type(oOprava, "PERC", "10");
			User.Type(oOprava, "POC_NADOB", "1");
			// 90.00 plus 18.00 less 9.00
			Assert.Equal(99.0, Hodnota(oOprava, "P_DAN"), 2);
			Assert.Equal(9.0, Hodnota(oOprava, "ULAVA"), 2);
			// a new fee typed over the total: the surcharge and relief are of it, once
			User.Type(oOprava, "P_DAN", "100");
			User.Type(oOprava, "POC_NADOB", "2");
			User.Type(oOprava, "POC_NADOB", "1");
			Assert.Equal(110.0, Hodnota(oOprava, "P_DAN"), 2);
			oOprava.EndWindow();
			oZoznam.EndWindow();
		}
	}

	/// <summary>Under the Dravelin version its sewage rates (water 2.00, sewage 3.00, the tiers) and the payer's sewage row T036-S2 with the values given.</summary>
	private static void StocneDravelin(string cStlpce, string cHodnoty)
	{
		G.G_VERSION = "Dravelin";
		User.Sql("insert into koef (rok, skratka, druh, popis, pzakl, ppodn, pobyv, param1, param2) values ('2026', 'SME', '036a', 'Vodné', 0, 0, 0, 2, 1), ('2026', 'SME', '036b', 'Stočné', 0, 0, 0, 3, 1), ('2026', 'SME', '036c', 'Pásmo', 0, 0, 0, 1, 1), ('2026', 'SME', '036d', 'Pásmo 3', 0, 0, 0, 1.5, 0.8)");
		User.Shell.NaplnKoef("SME", __Usual._NIL, true);
		User.Sql("insert into stocne2026 (tmst, rodcis, rodcis1, priezvisko, ks, " + cStlpce + ") values ('T036-S2', 36001, 1, 'Test036', '38', " + cHodnoty + ")");
	}

	[Fact]
	public void DravelinSewageMenu_EditFormChargesPersonsAndMeterTiers_Saves()
	{
		StocneDravelin("pocstav, konstav3", "100, 130");
		var oOprava = Oprava("W StocneDravelin", out Window oZoznam, "MNOZSTVO", "4", "MNOZSTVO1", "2");
		// water 4 x 2.00, sewage 2 x 3.00, last tier 30 m3 x 1.50 x 0.80
		Assert.Equal(50.0, Hodnota(oOprava, "P_DAN"), 2);
		User.Menu(oOprava, "Okno", "OK");
		Assert.Equal(50.0, (double)U.SelectValueNumeric("stocne2026", "p_dan", "tmst='T036-S2'"));
		Assert.Equal(30.0, (double)U.SelectValueNumeric("stocne2026", "zvysp_dan", "tmst='T036-S2'"));
		Assert.Equal(1, (int)U.SelectPocet("zurnal", "tmst='T036-S2' and operacia='U' and hodnota=50"));
		oZoznam.EndWindow();
	}

	/// <summary>The Dravelin sewage form's other recount (xPrepocetDane, which no menu reaches) on the same readings: the second period's
	/// water is charged at the sewage rate as the form's recount charges it (before, that rate was set to 0 and the charge was 0).</summary>
	[Fact]
	public void DravelinSewageForm_OtherRecount_ChargesTheSecondPeriodAtTheSewageRate()
	{
		StocneDravelin("pocstav, konstav3", "100, 130");
		var oOprava = Oprava("W StocneDravelin", out Window oZoznam, "MNOZSTVO", "4", "MNOZSTVO1", "2");
		XSharp.RT.Functions.Send(oOprava, "xPrepocetDane");
		// water 4 x 2.00, sewage 2 x 3.00, last tier 30 m3 x 1.50 x 0.80
		Assert.Equal(6.0, Hodnota(oOprava, "ZVYSPOK"), 2);
		Assert.Equal(50.0, Hodnota(oOprava, "P_DAN"), 2);
		oOprava.EndWindow();
		oZoznam.EndWindow();
	}

	/// <summary>Užívateľ 7 of the Dravelin sewage list after its recount (Užívateľ > CelkPrepocet) journals the fee the recount stored.</summary>
	[Fact]
	public void DravelinSewageOwnerChange_AfterTheRecount_JournalsTheFeeStored()
	{
		StocneDravelin("mnozstvo, mnozstvo1", "4, 2");
		var oZoznam = Zoznam("W StocneDravelin");
		User.Menu(oZoznam, "Užívateľ", "CelkPrepocet");
		User.Sql("delete from evidpopl where rodcis=36002; insert into evidpopl (rodcis, priezvisko, ulica, prav) values (36002, 'Novy036', 'Nova 36', '.F.')");
		G.G_RODCIS = 36002;
		User.Menu(oZoznam, "Užívateľ", "7");
		User.Sql("delete from evidpopl where rodcis=36002");
		// water 4 x 2.00, sewage 2 x 3.00
		Assert.Equal(1, (int)U.SelectPocet("zurnal", "tmst='T036-S2' and druh='V' and hodnota=14"));
		// a second change in the list, left without rows: refused, nothing journaled
		User.Menu(oZoznam, "Užívateľ", "7");
		Assert.Contains("Vyberte v evidencii nového poplatníka", cSprava);
		Assert.Equal(0, (int)U.SelectPocet("zurnal", "tmst='NIL' and rodcis=36002"));
		oZoznam.EndWindow();
	}

	/// <summary>Rôzne > Nová veta of payer 36001's Dravelin sewage list, clicked back after payer 36002 was chosen in the register: the new row
	/// is 36001's next (2), the form opened on it and its OK write into it; 36001's row 1 stays, 36002 gets nothing.</summary>
	[Fact]
	public void DravelinSewageNewRow_InTheListOfAPayerTheRegisterLeft_IsThatPayersNextRow_TheFormWritesIt()
	{
		NovaVetaVZoznamePoplatnikaOpustenehoRegistrom(oZoznam =>
		{
			Assert.Equal(1, (int)U.SelectPocet("stocne2026", "rodcis=36001 and rodcis1=2 and mnozstvo=9 and priezvisko='Prvy036'"));
			Assert.Equal(1, (int)U.SelectPocet("stocne2026", "tmst='T036-S2' and rodcis1=1 and mnozstvo=4 and p_dan=0"));
			Assert.Equal(0, (int)U.SelectPocet("stocne2026", "rodcis=36002"));
		});
	}

	/// <summary>Užívateľ 7 of that list after its Nová veta moves the new row to the payer the register chose since (36002), as before it.</summary>
	[Fact]
	public void DravelinSewageOwnerChange_AfterNewRowInTheListOfAPayerTheRegisterLeft_MovesTheRowToTheRegistersPayer()
	{
		NovaVetaVZoznamePoplatnikaOpustenehoRegistrom(oZoznam =>
		{
			User.Menu(oZoznam, "Užívateľ", "7");
			Assert.Equal(1, (int)U.SelectPocet("stocne2026", "rodcis=36002 and mnozstvo=9 and priezvisko='Druhy036'"));
			Assert.Equal(1, (int)U.SelectPocet("stocne2026", "rodcis=36001"));
		});
	}

	/// <summary>Payer 36001's Dravelin sewage list (row 1, T036-S2), clicked back after payer 36002 was chosen in the register: Rôzne > Nová veta,
	/// 9 typed into the form's MNOZSTVO, OK; then fPotom on the list.</summary>
	private static void NovaVetaVZoznamePoplatnikaOpustenehoRegistrom(Action<Window> fPotom)
	{
		User.Shell.Show();	// the windows open inside it, the one clicked comes to the front
		StocneDravelin("mnozstvo, mnozstvo1", "4, 2");
		User.Sql("delete from evidpopl where rodcis in (36001, 36002); insert into evidpopl (rodcis, priezvisko, prav) values (36001, 'Prvy036', '.F.'), (36002, 'Druhy036', '.F.')");
		var oRegister = User.Menu(User.Shell, "Evidencia", "EvidOkno");
		try
		{
			User.Type(oRegister, "PRIEZVHLADAJ", "Prvy036");
			var oZoznam = Zoznam("W StocneDravelin");
			oRegister.__Form.Activate();
			User.Type(oRegister, "PRIEZVHLADAJ", "Druhy036");
			oZoznam.__Form.Activate();
			User.Menu(oZoznam, "Rôzne", "Nová veta");
			var oOprava = (Window)User.Shell.__Form.ActiveMdiChild.Tag;	// in front of the busy window Nová veta showed
			Assert.Equal("[Stočné-oprava]", oOprava.Caption);
			User.Type(oOprava, "MNOZSTVO", "9");
			User.Menu(oOprava, "Okno", "OK");
			fPotom(oZoznam);
			oZoznam.EndWindow();
		}
		finally
		{
			oRegister.EndWindow();
			User.Sql("delete from evidpopl where rodcis in (36001, 36002)");
		}
	}

	[Fact]
	public void DorvelixMenu_EditFormChargesPersonsByTheKindsRate_LessSiblingsRelief()
	{
		G.G_VERSION = "Dorvelix";
		User.Sql("insert into koef (rok, skratka, druh, popis, pzakl, ppodn, pobyv, param1, param2) values ('2026', 'SMK', 'a2', 'osoba 036', 0, 0, 0, 20, 0)");
		User.Shell.NaplnKoef("SMK", __Usual._NIL, true);
		User.Sql("update odpady2026 set typ_odpad='osoba 036' where tmst='T036-1'");
		var oOprava = Oprava("W OdpadyDorvelix", out Window oZoznam, "POCET", "3", "POKUTY", "2");
		// 3 persons x 20.00, relief 2 x 1.66, paid 25.00
		Assert.Equal(56.68, Hodnota(oOprava, "P_DAN"), 2);
		Assert.Equal(31.68, Hodnota(oOprava, "ZVYSP_DAN"), 2);
		Assert.Equal("a2", XSharp.Core.Functions.AllTrim((string)oOprava.FIELDGET(new __Symbol("druh"))));
		oOprava.EndWindow();
		oZoznam.EndWindow();
	}

	[Fact]
	public void ElberelSewageMenu_SepticTankReplacesMeteredCharges()
	{
		G.G_VERSION = "Elberel";
		User.Sql("insert into koef (rok, skratka, druh, popis, pzakl, ppodn, pobyv, param1, param2) values ('2026', 'SME', '036a', 'Žumpa', 12, 0, 0, 1, 1)");
		User.Shell.NaplnKoef("SME", __Usual._NIL, true);
		User.Sql("insert into stocne2026 (tmst, rodcis, rodcis1, priezvisko, pocstav, konstav3, ks) values ('T036-S3', 36001, 1, 'Test036', 100, 130, '38')");
		var oOprava = Oprava("W StocneElberel", out Window oZoznam, "MNOZSTVO_ZUMPA", "5");
		// 5 m3 hauled x 12.00; the meter readings count for nothing
		Assert.Equal(60.0, Hodnota(oOprava, "P_DAN"), 2);
		Assert.Equal(40.0, Hodnota(oOprava, "ZVYSP_DAN"), 2);
		oOprava.EndWindow();
		oZoznam.EndWindow();
	}

	/// <summary>A row whose sewage was charged by the meter before (stocne3 30.00 stored) switched to the septic tank: the tank replaces that charge too.</summary>
	[Fact]
	public void ElberelSewageMenu_SepticTankReplacesTheMeteredChargeOfAnEarlierRecount()
	{
		G.G_VERSION = "Elberel";
		User.Sql("insert into koef (rok, skratka, druh, popis, pzakl, ppodn, pobyv, param1, param2) values ('2026', 'SME', '036a', 'Žumpa', 12, 0, 0, 1, 1)");
		User.Shell.NaplnKoef("SME", __Usual._NIL, true);
		User.Sql("insert into stocne2026 (tmst, rodcis, rodcis1, priezvisko, pocstav, konstav3, stocne3, vodsto3, p_dan, ks) values ('T036-S3', 36001, 1, 'Test036', 100, 130, 30, 30, 30, '38')");
		var oOprava = Oprava("W StocneElberel", out Window oZoznam, "MNOZSTVO_ZUMPA", "5");
		// 5 m3 hauled x 12.00, the 30.00 metered before counts for nothing
		Assert.Equal(60.0, Hodnota(oOprava, "P_DAN"), 2);
		oOprava.EndWindow();
		oZoznam.EndWindow();
	}

	[Fact]
	public void EvlaDorSewageMenu_FlatChargeOfPersonsAndMeteredWaterAndSewage()
	{
		G.G_VERSION = "EvlaDor";
		SadzbyEvlaDor();
		User.Sql("insert into stocne2026 (tmst, rodcis, rodcis1, priezvisko, pod, pdo, pocstav, konstav3, chkvodne3, chkstocne3, ks) values ('T036-S4', 36001, 1, 'Test036', '01.01.2026', '31.12.2026', 100, 130, '.T.', '.T.', '38')");
		var oOprava = Oprava("W StocneEvlaDor", out Window oZoznam, "OSOB", "2");
		// 2 persons x 10 m3 x 1.50 for the whole year, 30 m3 metered: water 2.00, sewage 1.00
		Assert.Equal(120.0, Hodnota(oOprava, "P_DAN"), 2);
		Assert.Equal(100.0, Hodnota(oOprava, "ZVYSP_DAN"), 2);
		User.Menu(oOprava, "Okno", "OK");
		Assert.Equal(120.0, (double)U.SelectValueNumeric("stocne2026", "p_dan", "tmst='T036-S4'"));
		Assert.Equal(1, (int)U.SelectPocet("zurnal", "tmst='T036-S4' and operacia='U' and hodnota=120"));
		oZoznam.EndWindow();
	}
	// The jobs of the waste, sewage and contract windows as the menu reaches them.
	private static Window Zoznam(string cPolozka) => User.Menu(User.Shell, "Poplatky", cPolozka);

	/// <summary>The EvlaDor sewage rates (SME 036a-036h: zone 4 and the flat charge) the EvlaDor sewage tests share, loaded as the program loads them.</summary>
	private static void SadzbyEvlaDor()
	{
		User.Sql("insert into koef (rok, skratka, druh, popis, pzakl, ppodn, pobyv, param1, param2) values ('2026', 'SME', '036a', 'Pásmo 4', 0, 0, 0, 2, 1), ('2026', 'SME', '036b', '', 0, 0, 0, 0, 0), ('2026', 'SME', '036c', '', 0, 0, 0, 0, 0), ('2026', 'SME', '036d', '', 0, 0, 0, 0, 0), ('2026', 'SME', '036e', 'Paušál', 0, 0, 0, 1.5, 10), ('2026', 'SME', '036f', '', 0, 0, 0, 0, 0), ('2026', 'SME', '036g', '', 0, 0, 0, 0, 0), ('2026', 'SME', '036h', '', 0, 0, 0, 0, 0)");
		User.Shell.NaplnKoef("SME", __Usual._NIL, true);	// the rates just typed, not those an earlier test left loaded
	}

	[Fact]
	public void NewRow_FromTheListMenu_InsertsThePayersNextRowWithTheFeesKs_OpensItsEditForm()
	{
		var oZoznam = Zoznam("W OdpadyDratadex");
		Assert.Equal("[Odpady]", oZoznam.Caption);
		var oOprava = User.Menu(oZoznam, "Rôzne", "Nová veta");
		Assert.IsType<W_OdpadyDratadex>(oOprava);
		Assert.Equal("[Odpady-oprava]", oOprava.Caption);
		Assert.Equal(1, (int)U.SelectPocet("odpady2026", "rodcis=36001 and rodcis1=2 and ks='32'"));
		Assert.Equal(1, (int)U.SelectPocet("zurnal", "rodcis=36001 and operacia='N'"));
		oOprava.EndWindow();
		oZoznam.EndWindow();
	}

	[Fact]
	public void DraroTorBulkRecalculation_FromTheMenu_SavesTheFeesByTheRates()
	{
		User.Sql("update odpady2026 set poc_nadob=2 where tmst='T036-1'");
		var oZoznam = Zoznam("W OdpadyDraroTor");
		User.Menu(oZoznam, "Užívateľ", "1");
		// two bins of 36.50 for the whole year, 25.00 paid
		Assert.Equal(73.0, (double)Pole("p_dan"));
		Assert.Equal(48.0, (double)Pole("zvysp_dan"));
		Assert.Equal(1, (int)U.SelectPocet("zurnal", "tmst='T036-1' and operacia='U' and hodnota=73"));
		oZoznam.EndWindow();
	}

	[Fact]
	public void DraroTorOwnerChange_FromTheMenu_MovesTheRowAsTheNewPayersNextAndJournalsIt_ListKeepsTheRowLeft_SecondChangeToItsPayerRefused()
	{
		User.Sql("insert into odpady2026 (tmst, rodcis, rodcis1, priezvisko) values ('T036-2', 36001, 2, 'Test036b'), ('T036-7', 36002, 1, 'Novy036')");
		User.Sql("delete from evidpopl where rodcis=36002; insert into evidpopl (rodcis, priezvisko, ulica, prav) values (36002, 'Novy036', 'Nova 36', '.F.')");
		var oZoznam = Zoznam("W OdpadyDraroTor");
		G.G_RODCIS = 36002;
		User.Menu(oZoznam, "Užívateľ", "7");
		Assert.Equal(36002, (int)Pole("rodcis"));
		// the new owner had a row 1: the moved row is his row 2
		Assert.Equal(2, (int)Pole("rodcis1"));
		// the row carries the new owner's name and street
		Assert.Equal(1, (int)U.SelectPocet("odpady2026", "tmst='T036-1' and priezvisko='Novy036' and ulica='Nova 36'"));
		User.Sql("delete from evidpopl where rodcis=36002");
		// the list of payer 36001 is read again: the one row left
		Assert.Equal(1, ((SQLSelect)((DataWindow)oZoznam).Server).RecCount);
		Assert.Equal(1, (int)U.SelectPocet("zurnal", "tmst='T036-1' and operacia='U' and druh='V' and rodcis=36002"));
		// a second change in the list, to the payer the row left has: refused as the first would be
		G.G_RODCIS = 36001; cSprava = "";
		User.Menu(oZoznam, "Užívateľ", "7");
		Assert.Contains("Vyberte v evidencii nového poplatníka", cSprava);
		oZoznam.EndWindow();
	}

	/// <summary>Užívateľ 7 of a natural person's row moved to a legal person: the row takes the new payer's prav with his name and street.</summary>
	[Fact]
	public void DraroTorOwnerChange_ToALegalPerson_TheRowTakesHisPrav()
	{
		var oZoznam = Zoznam("W OdpadyDraroTor");
		Uzivatel7(oZoznam, 36005, "Firma036", "Priemyselna 36", ".T.");
		Assert.Equal(1, (int)U.SelectPocet("odpady2026", "tmst='T036-1' and rodcis=36005 and priezvisko='Firma036' and prav='.T.'"));
		oZoznam.EndWindow();
	}

	/// <summary>Užívateľ 7 of the window oOkno with the payer nRodcis (name, street, prav) in the register, chosen there.</summary>
	private static void Uzivatel7(Window oOkno, int nRodcis, string cPriezvisko, string cUlica, string cPrav)
	{
		User.Sql("delete from evidpopl where rodcis=" + nRodcis + "; insert into evidpopl (rodcis, priezvisko, ulica, prav) values (" + nRodcis + ", '" + cPriezvisko + "', '" + cUlica + "', '" + cPrav + "')");
		G.G_RODCIS = nRodcis;
		User.Menu(oOkno, "Užívateľ", "7");
		User.Sql("delete from evidpopl where rodcis=" + nRodcis);
	}

	/// <summary>Hľadanie > Filter of the sewage list on its meter reading, then Návrat: the waste list opened after it shows the payer's rows, unfiltered.</summary>
	[Fact]
	public void SewageListsFilter_ThenNavrat_TheWasteListOpenedAfterIsNotFiltered()
	{
		var oFilter = FilterStocneho("konstav", out Window oRegister);
		Assert.Equal(1, ((SQLSelect)oFilter.Server).RecCount);
		User.Menu(oFilter, "Hľadanie", "Návrat");
		User.Sql("insert into pes2026 (tmst, rodcis, rodcis1, priezvisko) values ('01.02.2026  10:00:01.036', 36001, 1, 'Test036')");
		var oPes = User.Menu(User.Shell, "Poplatky", "PesOkno");	// the dog list opens by its own opener
		Assert.DoesNotContain("Filter", User.Menu(oPes, "Rôzne", "Riadok").Caption);	// its caption, as it shows a step
		var oOdpady = (DataWindow)Zoznam("W OdpadyDravelin");
		Assert.DoesNotContain("konstav", cSprava);
		Assert.Equal(1, ((SQLSelect)oOdpady.Server).RecCount);
		oOdpady.EndWindow();
		oPes.EndWindow();
		oRegister.EndWindow();
	}

	[Fact]
	public void CelkPrepocetMenuItem_ChecksTheWindowsRows()
	{
		User.Sql("update odpady2026 set poc_nadob=1 where tmst='T036-1'");
		var oZoznam = Zoznam("W OdpadyElberel");
		User.Menu(oZoznam, "Užívateľ", "CelkPrepocet");
		Assert.DoesNotContain("Bez závad", cSprava);
		Assert.Equal(36.5, (double)Pole("p_dan"));
		oZoznam.EndWindow();
	}

	[Fact]
	public void EvlaDorSewageBulkRecalculation_FromTheMenu_SavesTheFee()
	{
		SadzbyEvlaDor();
		User.Sql("insert into stocne2026 (tmst, rodcis, rodcis1, priezvisko, osob, pod, pdo, pocstav, konstav3, chkvodne3, chkstocne3, ks) values ('T036-S4', 36001, 1, 'Test036', 2, '01.01.2026', '31.12.2026', 100, 130, '.T.', '.T.', '38')");
		var oZoznam = Zoznam("W StocneEvlaDor");
		User.Menu(oZoznam, "Užívateľ", "1");
		Assert.Equal(120.0, (double)U.SelectValueNumeric("stocne2026", "p_dan", "tmst='T036-S4'"));
		oZoznam.EndWindow();
	}

	/// <summary>A new sewage row of a payer whose street the register leaves empty (NULL) has no street, not the text "NIL"; a legal person's row is prav .T.</summary>
	[Fact]
	public void EvlaDorSewageNewRow_OfALegalPersonWithoutStreet_HasTheStreetEmptyAndPravT()
	{
		G.G_VERSION = "EvlaDor";
		User.Sql("delete from evidpopl where rodcis=36004; insert into evidpopl (rodcis, priezvisko, prav) values (36004, 'Bezulice036', '.T.')");
		G.G_RODCIS = 36004;
		var oZoznam = Zoznam("W StocneEvlaDor");
		User.Menu(oZoznam, "Rôzne", "Nová veta").EndWindow();
		User.Sql("delete from evidpopl where rodcis=36004");
		Assert.Equal(1, (int)U.SelectPocet("stocne2026", "rodcis=36004 and priezvisko='Bezulice036' and coalesce(ulica, '')='' and prav='.T.'"));
		oZoznam.EndWindow();
	}

	/// <summary>Tab leaving a field of the EvlaDor sewage form when koef holds no sewage rates: the rule's error is shown as an error of a
	/// click is (App's handler), and the program goes on.</summary>
	[Fact]
	public void EvlaDorSewageForm_TabLeavingAFieldWithoutRates_ShowsTheError()
	{
		G.G_VERSION = "EvlaDor";
		User.Shell.NaplnKoef("SME", __Usual._NIL, true);	// koef's sewage rates (none), not those an earlier test left loaded
		User.Sql("insert into stocne2026 (tmst, rodcis, rodcis1, priezvisko) values ('T036-S5', 36001, 1, 'Test036')");
		User.Shell.Show();	// the form is shown inside it, so the key moves to its next field
		var oOprava = Oprava("W StocneEvlaDor", out Window oZoznam);
		Exception oChyba = null;
		System.Threading.ThreadExceptionEventHandler h = (s, e) => oChyba = e.Exception;
		System.Windows.Forms.Application.ThreadException += h;
		try { User.TypeKey(oOprava, "DICO", "x", System.Windows.Forms.Keys.Tab); }
		finally { System.Windows.Forms.Application.ThreadException -= h; }
		Assert.IsType<ArgumentOutOfRangeException>(oChyba);
		oOprava.EndWindow();
		oZoznam.EndWindow();
	}

	[Fact]
	public void WindowsBroughtIntoTheBuild_OpenFromTheMenuOverThePayersRows()
	{
		foreach (string c in new[] { "W OdpadyBeltabex", "W OdpadyPrinomex", "W OdpadyWeldator", "W StocneBeltabex", "W ZmluvyTorrolin" })
		{
			var oZoznam = Zoznam(c);
			Assert.Equal(c.Replace(' ', '_'), oZoznam.GetType().Name);
			Assert.NotNull(oZoznam.Menu);
			oZoznam.EndWindow();
		}
		Assert.Equal("", cSprava);
	}

	[Fact]
	public void ContractNewRow_FromTheMenu_OpensTheContractForm()
	{
		User.Sql("delete from zmluvy2026 where rodcis between 36000 and 36999");
		var oZoznam = Zoznam("W ZmluvyTorrolin");
		User.Menu(oZoznam, "Rôzne", "Nová veta");
		var oOprava = User.Shell.GetAllChildren().Select(u => __Usual.ToObject(u)).OfType<W_ZmluvyTorrolin>().Last();
		Assert.Equal("[Zmluvy-oprava]", oOprava.Caption);
		Assert.Equal(1, (int)U.SelectPocet("zmluvy2026", "rodcis=36001 and ks='45'"));
		oOprava.EndWindow();
		oZoznam.EndWindow();
		User.Sql("delete from zmluvy2026 where rodcis between 36000 and 36999");
	}

	[Fact]
	public void ContractWindow_FromTheMenu_NewContractSavedByOK_BulkRecalculationSavesTheRent_OpustitKeepsTheRow()
	{
		User.Sql("delete from zmluvy2026 where rodcis between 36000 and 36999");
		var oZoznam = Zoznam("ContractWindow");
		Assert.IsType<ContractWindow>(oZoznam);
		User.Menu(oZoznam, "Rôzne", "Nová veta");
		var oOprava = User.Shell.GetAllChildren().Select(u => __Usual.ToObject(u)).OfType<ContractWindow>().Last();
		User.Type(oOprava, "PREDMET", "Pozemok 036");
		User.Type(oOprava, "VYMERA1", "20");
		User.Type(oOprava, "SADZBA1", "2.5");
		User.Type(oOprava, "VYMERA2", "10");
		User.Type(oOprava, "SADZBA2", "1.2");
		// 20 m2 x 2.50 in the first period, 10 m2 x 1.20 in the second, on screen as they are typed
		Assert.Equal(50.0, Hodnota(oOprava, "SUM1"), 2);
		Assert.Equal(12.0, Hodnota(oOprava, "SUM2"), 2);
		Assert.Equal(62.0, Hodnota(oOprava, "P_DAN"), 2);
		User.Menu(oOprava, "Okno", "OK");
		Assert.Equal(1, (int)U.SelectPocet("zmluvy2026", "rodcis=36001 and predmet='Pozemok 036' and vymera1=20 and sadzba1=2.5 and p_dan=62"));
		Assert.Equal(1, (int)U.SelectPocet("zurnal", "rodcis=36001 and operacia='U' and tabulka='zmluvy' and hodnota=62"));	// the rent the form computed is journaled
		User.Sql("update zmluvy2026 set vymera2=0 where rodcis=36001");
		User.Menu(oZoznam, "Užívateľ", "1");
		// the bulk recalculation: 20 m2 x 2.50 in the first period
		Assert.Equal(50.0, (double)U.SelectValueNumeric("zmluvy2026", "p_dan", "rodcis=36001"));
		// the form left by Okno > Opustiť after an edit (confirmed): the row keeps its area
		User.Menu(oZoznam, "Rôzne", "Oprava");
		oOprava = User.Shell.GetAllChildren().Select(u => __Usual.ToObject(u)).OfType<ContractWindow>().Last();
		User.Type(oOprava, "VYMERA1", "30");
		User.Menu(oOprava, "Okno", "Opustiť");
		Assert.DoesNotContain(oOprava, User.Shell.GetAllChildren().Select(u => __Usual.ToObject(u)));
		Assert.Equal(1, (int)U.SelectPocet("zmluvy2026", "rodcis=36001 and vymera1=20"));
		oZoznam.EndWindow();
		User.Sql("delete from zmluvy2026 where rodcis between 36000 and 36999");
	}

	[Fact]
	public void W_VerejJalmetia_OpensFromTheMenu_AsThePublicSpaceTaxWindowOverItsRows()
	{
		var oOkno = Zoznam("W VerejJalmetia");
		Assert.IsType<W_VerejJalmetia>(oOkno);
		Assert.Equal("Verejné priestranstvo", oOkno.Caption);
		Assert.NotNull(oOkno.Menu);
		Assert.NotNull(__Usual.ToObject(((DataWindow)oOkno).Server));
		oOkno.EndWindow();
	}

	[Fact]
	public void HouseholdMember_AddedByTheEditFormsButton_ListedUnderTheFeeRow()
	{
		var oZoznam = Zoznam("W OdpadyDratadex");
		User.Menu(oZoznam, "Rôzne", "Oprava");
		var oOprava = User.Shell.GetAllChildren().Select(u => __Usual.ToObject(u)).OfType<W_OdpadyDratadex>().Last(w => w != oZoznam);
		User.Type(oOprava, "PRIEZV1", "kovacova");
		User.Type(oOprava, "MENO1", "anna");
		User.Type(oOprava, "DATNAR1", "01.02.1980");
		User.Press(oOprava, "BTNPRIDAT");
		Assert.Equal(1, (int)U.SelectPocet("odpady_zoznam2026", "vla_tmst='T036-1' and priezv='Kovacova' and meno='Anna' and datnar='01.02.1980'"));
		Assert.Equal(1, ((ListView)User.Control(oOprava, "ZOZNAMVIEW")).ItemCount);
		User.Sql("delete from odpady_zoznam2026 where vla_tmst='T036-1'");
		oOprava.EndWindow();
		oZoznam.EndWindow();
	}

	/// <summary>Rôzne's steps of the Dratadex edit form move the list's row and show it, with its household; OK writes the row shown.</summary>
	[Fact]
	public void EditForm_Steps_ShowTheRowMovedToWithItsHousehold_OKWritesIt()
	{
		User.Sql("insert into odpady2026 (tmst, rodcis, rodcis1, priezvisko, typ_odpad, pocetnadob, ks) values ('T036-2', 36001, 2, 'Test036', '120 l 036', 3, '32')");
		User.Sql("insert into odpady_zoznam2026 (vla_tmst, priezv, meno) values ('T036-2', 'Druha', 'Eva')");
		var oOprava = Oprava("W OdpadyDratadex", out Window oZoznam);
		string cKroky = "";
		foreach (string cKrok in new[] { "Koniec súboru", "Začiatok súboru", "Dopredu", "Späť", "Dopredu" })
		{
			User.Menu(oOprava, "Rôzne", cKrok);
			cKroky += XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(User.Control(oOprava, "RODCIS1").Value)) + ((ListView)User.Control(oOprava, "ZOZNAMVIEW")).ItemCount + " ";
		}
		Assert.Equal("21 10 21 10 21 ", cKroky);	// the row's number and its household's count
		User.Type(oOprava, "POZN", "druhy");
		User.Menu(oOprava, "Okno", "OK");
		Assert.Equal(1, (int)U.SelectPocet("odpady2026", "tmst='T036-2' and pozn='druhy'"));
		Assert.Equal(1, (int)U.SelectPocet("odpady2026", "tmst='T036-1' and coalesce(pozn, '')=''"));
		oZoznam.EndWindow();
	}

	/// <summary>Hľadanie > Filter of the sewage list on its meter reading, then the bio-waste list: it shows the payer's rows, unfiltered.</summary>
	[Fact]
	public void SewageListsFilter_ThenTheBioWasteList_IsNotFiltered()
	{
		var oFilter = FilterStocneho("pocstav", out Window oRegister);
		var oBio = (DataWindow)Zoznam("W BioOdpadyWeldeTec");
		Assert.DoesNotContain("pocstav", cSprava);
		Assert.Equal(1, ((SQLSelect)oBio.Server).RecCount);
		oBio.EndWindow();
		oFilter.EndWindow();
		oRegister.EndWindow();
	}

	/// <summary>Hľadanie > Filter of the EvlaDor sewage list of two rows (the register open) on the reading cStav of its first row.</summary>
	private static DataWindow FilterStocneho(string cStav, out Window oRegister)
	{
		User.Sql("insert into stocne2026 (tmst, rodcis, rodcis1, priezvisko, " + cStav + ", ks) values ('T036-S6', 36001, 1, 'Test036', 80, '38'), ('T036-S7', 36001, 2, 'Test036', 95, '38')");
		G.G_VERSION = "EvlaDor";
		oRegister = User.Menu(User.Shell, "Evidencia", "EvidOkno");	// the Filter's list reads the register's switch of all payers
		G.G_RODCIS = RODCIS;
		var oZoznam = (DataWindow)Zoznam("W StocneEvlaDor");
		Part015Tests.Klikni(oZoznam, 0, cStav.ToUpper());
		return (DataWindow)User.Menu(oZoznam, "Hľadanie", "Filter");
	}

	[Fact]
	public void BeltabexHouseholdButtons_AddAMemberAndChangeHisBirthDate()
	{
		var oOprava = Oprava("W OdpadyBeltabex", out Window oZoznam, "PRIEZV1", "urbanova", "MENO1", "jana", "DATNAR1", "02.03.1982");
		User.Press(oOprava, "BTNPRIDAT");
		Assert.Equal(1, (int)U.SelectPocet("odpady_zoznam2026", "vla_tmst='T036-1' and priezv='Urbanova' and datnar='02.03.1982'"));
		var oLv = (ListView)User.Control(oOprava, "ZOZNAMVIEW");
		Assert.Equal(1, oLv.ItemCount);
		oLv.SelectItem(1);
		User.Press(oOprava, "BTNUPRAVIT");
		User.Type(oOprava, "DATNAR1", "03.04.1983");
		User.Press(oOprava, "BTNOK");
		Assert.Equal(1, (int)U.SelectPocet("odpady_zoznam2026", "vla_tmst='T036-1' and priezv='Urbanova' and datnar='03.04.1983'"));
		User.Sql("delete from odpady_zoznam2026 where vla_tmst='T036-1'");
		oOprava.EndWindow();
		oZoznam.EndWindow();
	}

	[Fact]
	public void ContractForm_PurposeIsOneOfTheContractRates_FeeLessReliefSaved()
	{
		User.Sql("delete from zmluvy2026 where rodcis between 36000 and 36999");
		User.Sql("insert into koef (rok, skratka, druh, popis) values ('2026', 'ZML', '036', 'pozemok 036')");
		Zoznam("W OdpadyDratadex").EndWindow();	// the waste rates are the ones loaded last
		var oZoznam = Zoznam("W ZmluvyTorrolin");
		User.Menu(oZoznam, "Rôzne", "Nová veta");
		var oOprava = User.Shell.GetAllChildren().Select(u => __Usual.ToObject(u)).OfType<W_ZmluvyTorrolin>().Last();
		User.Type(oOprava, "POV_UCEL", "120 l 036");
		Assert.Contains("Nenašiel sa v číselníku", cSprava);
		User.Type(oOprava, "POV_UCEL", "pozemok 036");
		User.Type(oOprava, "POPLATOK", "100");
		User.Type(oOprava, "ULAVA_PERC", "10");
		User.Menu(oOprava, "Okno", "OK");
		Assert.Equal(90.0, (double)U.SelectValueNumeric("zmluvy2026", "p_dan", "rodcis=36001 and pov_ucel='pozemok 036'"));
		oZoznam.EndWindow();
		User.Sql("delete from zmluvy2026 where rodcis between 36000 and 36999");
		User.Sql("delete from koef where rok='2026' and skratka='ZML' and druh='036'");
	}

	[Fact]
	public void CytatiaWasteWindow_FromTheMenu_ListsThePayersWasteRows()
	{
		var oZoznam = Zoznam("W OdpadyCytatia");
		Assert.IsType<W_OdpadyCytatia>(oZoznam);
		Assert.Equal("T036-1", XSharp.Core.Functions.AllTrim((string)((DataWindow)oZoznam).FIELDGET(new __Symbol("tmst"))));
		Assert.Equal(1, ((SQLSelect)((DataWindow)oZoznam).Server).RecCount);
		oZoznam.EndWindow();
	}

	[Fact]
	public void CytatiaAccommodationWindow_FromTheMenu_NewRowOfThePayerInTheAccommodationTable_Listed()
	{
		User.Sql("delete from ubytkap2026 where rodcis between 36000 and 36999");
		var oZoznam = Zoznam("W UbytCytatia");
		Assert.IsType<W_UbytCytatia>(oZoznam);
		var oOprava = User.Menu(oZoznam, "Rôzne", "Nová veta");
		Assert.Equal(1, (int)U.SelectPocet("ubytkap2026", "rodcis=36001 and rodcis1=1"));
		Assert.Equal(1, ((SQLSelect)((DataWindow)oZoznam).Server).RecCount);
		oOprava.EndWindow();
		oZoznam.EndWindow();
		User.Sql("delete from ubytkap2026 where rodcis between 36000 and 36999");
	}

	[Fact]
	public void SewageInvoice_ByTheFormsButton_WrittenIntoTheAccountingBook()
	{
		User.Sql("delete from evidpopl where rodcis=36001; delete from uctzdroj.adresar where nazfir1 like 'Test036%'");
		User.Sql("insert into evidpopl (rodcis, rc, priezvisko, meno, ulica, psc, prav) values (36001, '036001/0001', 'Test036', 'Jan', 'Hlavna 1', '90101', '.F.')");
		User.Sql("insert into stocne2026 (tmst, rodcis, rodcis1, priezvisko, vodsto1, obdobie1, datvyst1) values ('T036-S5', 36001, 1, 'Test036', 50, 'I. štvrťrok', '15.03.2026')");
		var oZoznam = Zoznam("W StocneBeltabex");
		User.Menu(oZoznam, "Rôzne", "Oprava");
		var oOprava = User.Shell.GetAllChildren().Select(u => __Usual.ToObject(u)).OfType<W_StocneBeltabex>().Last(w => w != oZoznam);
		User.Press(oOprava, "ZAPISFAKTURY1");
		Assert.Contains("Faktúra bola zapísaná", cSprava);
		// the invoice of the order 6 + KS 38 + rodcis1 + slot 1 + rodcis, its item, the journal header and two ledger lines
		string cEvc = U.SelectValueString("uctzdroj.predpisy", "evc", "objed='6381136001'").ToString();
		Assert.Equal(50.0, (double)U.SelectValueNumeric("uctzdroj.predpisy", "sk_tot", "objed='6381136001'"));
		Assert.Equal(1, (int)U.SelectPocet("uctzdroj.polozky", "idpredp=(select id from uctzdroj.predpisy where objed='6381136001') and celkom=50"));
		Assert.Equal(2, (int)U.SelectPocet("uctzdroj.trans_dc2026", "suma=50 and trim(evcdc)='" + cEvc.Trim() + "'"));
		Assert.Equal(cEvc.Trim(), U.SelectValueString("stocne2026", "cfaktury1", "tmst='T036-S5'").ToString().Trim());
		Assert.True((int)U.SelectValueNumeric("evidpopl", "idca", "rodcis=36001") > 0);
		oOprava.EndWindow();
		oZoznam.EndWindow();
		User.Sql("delete from uctzdroj.polozky where idpredp in (select id from uctzdroj.predpisy where objed='6381136001')");
		User.Sql("delete from uctzdroj.trans_dc2026 where idhldc in (select id from uctzdroj.predpisy where objed='6381136001')");
		User.Sql("delete from uctzdroj.trans_hl2026 where id in (select id from uctzdroj.predpisy where objed='6381136001')");
		User.Sql("delete from uctzdroj.predpisy where objed='6381136001'");
		User.Sql("delete from evidpopl where rodcis=36001; delete from uctzdroj.adresar where nazfir1 like 'Test036%'");
	}

	/// <summary>Poplatky > W BioOdpadyWeldeTec and its municipal-waste sibling WOdpadyWeldeTec open over the payer's waste rows.</summary>
	[Theory]
	[InlineData("W BioOdpadyWeldeTec", typeof(W_BioOdpadyWeldeTec))]
	[InlineData("WOdpadyWeldeTec", typeof(W_OdpadyWeldeTec))]
	public void WeldeTecWasteWindows_OpenFromTheMenuOverThePayersWasteRows(string cPolozka, Type oTrieda)
	{
		G.G_FORMAT = new[] { "pes2026" };
		var oOkno = Zoznam(cPolozka);
		Assert.IsType(oTrieda, oOkno);
		Assert.Equal(1, ((SQLSelect)((DataWindow)oOkno).Server).RecCount);
		Assert.NotNull(oOkno.Menu);
		oOkno.EndWindow();
	}

	/// <summary>The bio-waste window declares no fields: Rôzne > Obraz stands grey, as Nová veta and Oprava do.</summary>
	[Fact]
	public void BioWasteWindow_Obraz_StandsGreyAsNovaVetaAndOprava()
	{
		var oOkno = Zoznam("W BioOdpadyWeldeTec");
		Assert.False(User.MenuItem(oOkno, "Rôzne", "Obraz").Enabled);
		Assert.False(User.MenuItem(oOkno, "Rôzne", "Nová veta").Enabled || User.MenuItem(oOkno, "Rôzne", "Oprava").Enabled);
		oOkno.EndWindow();
	}

	[Fact]
	public void BeltabexLegalPersonsKind_ChargedByTheDorvelixRule()
	{
		User.Sql("insert into koef (rok, skratka, druh, popis, pzakl, ppodn, pobyv, param1, param2) values ('2026', 'SMK', 'd1', 'firma 036', 12, 0, 0, 1100, 1)");
		User.Shell.NaplnKoef("SMK", __Usual._NIL, true);
		User.Sql("update odpady2026 set typ_odpad='firma 036', mnozstvo=2 where tmst='T036-1'");
		var oOprava = Oprava("W OdpadyDorvelix", out Window oZoznam, "STOLICKY", "26");
		double nDan = Hodnota(oOprava, "P_DAN");
		oOprava.EndWindow();
		oZoznam.EndWindow();
		Assert.NotEqual(0.0, nDan);
		oOprava = Oprava("W OdpadyBeltabex", out oZoznam, "STOLICKY", "26");
		Assert.Equal(nDan, Hodnota(oOprava, "P_DAN"), 2);
		User.Menu(oOprava, "Okno", "OK");
		Assert.Equal(nDan, (double)Pole("p_dan"), 2);
		oZoznam.EndWindow();
	}

	/// <summary>Kind d of the Beltabex form (the Dorvelix rule): the count the row was saved with, and a count typed, stay.</summary>
	[Fact]
	public void BeltabexLegalPersonsKind_TypedCountStays()
	{
		User.Sql("insert into koef (rok, skratka, druh, popis, pzakl, ppodn, pobyv, param1, param2) values ('2026', 'SMK', 'd1', 'kontajner 036', 2, 0, 0, 1.5, 110)");
		User.Shell.NaplnKoef("SMK", __Usual._NIL, true);
		User.Sql("update odpady2026 set typ_odpad='kontajner 036', pocet=3 where tmst='T036-1'");
		var oOprava = Oprava("W OdpadyBeltabex", out Window oZoznam, "STOLICKY", "1");
		// 3 containers x 1.50 x 110
		Assert.Equal(495.0, Hodnota(oOprava, "P_DAN"), 2);
		User.Type(oOprava, "POCET", "4");
		Assert.Equal(660.0, Hodnota(oOprava, "P_DAN"), 2);
		oOprava.EndWindow();
		oZoznam.EndWindow();
	}

	/// <summary>The EvlaDor form's storno button opens the relief fields of a row without relief; the date typed is saved by OK.</summary>
	[Fact]
	public void EvlaDorStornoButton_OpensTheReliefFields_TheDateTypedSaved()
	{
		G.G_VERSION = "EvlaDor";
		var oOprava = Oprava("W OdpadyEvlaDor", out Window oZoznam);
		Assert.False(User.Control(oOprava, "DATSTORNO").IsVisible());
		User.Press(oOprava, "BTNSTORNO");
		Assert.True(User.Control(oOprava, "DATSTORNO").IsVisible() && User.Control(oOprava, "PERC").IsVisible());
		Assert.False(User.Control(oOprava, "BTNSTORNO").IsVisible());
		User.Type(oOprava, "DATSTORNO", "01.07.2026");
		User.Menu(oOprava, "Okno", "OK");
		Assert.Equal(1, (int)U.SelectPocet("odpady2026", "tmst='T036-1' and datstorno='01.07.2026'"));
		oZoznam.EndWindow();
	}

	/// <summary>The Dravelin sewage list's check (Užívateľ 2) reports the new fee and writes no row or journal.</summary>
	[Fact]
	public void DravelinSewageCheckOnly_ReportsTheNewFee_WritesNothing()
	{
		StocneDravelin("mnozstvo, mnozstvo1", "4, 2");
		File.Delete(Path.Combine(G.G_TEMP_TXT, "zobraz.txt"));
		var oZoznam = Zoznam("W StocneDravelin");
		User.Menu(oZoznam, "Užívateľ", "2");
		// water 4 x 2.00, sewage 2 x 3.00
		Assert.Contains("14.00", File.ReadAllText(Path.Combine(G.G_TEMP_TXT, "zobraz.txt")));
		Assert.Equal(0.0, (double)U.SelectValueNumeric("stocne2026", "p_dan", "tmst='T036-S2'"));
		Assert.Equal(0, (int)U.SelectPocet("zurnal", "tmst='T036-S2'"));
		oZoznam.EndWindow();
	}

	[Fact]
	public void WeldatorEditForm_OK_SavesTheTypedFieldsIntoTheRow()
	{
		var oZoznam = Zoznam("W OdpadyWeldator");
		User.Menu(oZoznam, "Rôzne", "Oprava");
		var oOprava = User.Shell.GetAllChildren().Select(u => __Usual.ToObject(u)).OfType<W_OdpadyWeldator>().Last(w => w != oZoznam);
		User.Type(oOprava, "ULAVA", "5");
		User.Menu(oOprava, "Okno", "OK");
		Assert.Equal(5.0, (double)Pole("ulava"));
		oOprava.EndWindow();
		oZoznam.EndWindow();
	}

	[Fact]
	public void DorvelixEditForm_OkFromTheMenu_SavesTheFieldBeingTyped_ClosesTheForm()
	{
		User.Sql("update odpady2026 set pocet=1 where tmst='T036-1'");
		var oZoznam = Zoznam("W OdpadyDorvelix");
		User.Menu(oZoznam, "Rôzne", "Oprava");
		var oOprava = User.Shell.GetAllChildren().Select(u => __Usual.ToObject(u)).OfType<W_OdpadyDorvelix>().Last(w => w != oZoznam);
		User.Type(oOprava, "ULAVA", "5");
		// leaving the field writes it into the list's row only; the table gets it from the form's OK
		Assert.Equal(0.0, (double)Pole("ulava"));
		User.Menu(oOprava, "Okno", "OK");
		Assert.Equal(5.0, (double)Pole("ulava"));
		Assert.Equal(1, (int)U.SelectPocet("zurnal", "rodcis=36001 and operacia='U'"));
		Assert.DoesNotContain(User.Shell.GetAllChildren(), u => __Usual.ToObject(u) == oOprava);
		oZoznam.EndWindow();
	}

	[Fact]
	public void DorvelixEditForm_OpustitAfterAnEdit_AsksThenLeavesTheTableUnchanged()
	{
		var oZoznam = Zoznam("W OdpadyDorvelix");
		User.Menu(oZoznam, "Rôzne", "Oprava");
		var oOprava = User.Shell.GetAllChildren().Select(u => __Usual.ToObject(u)).OfType<W_OdpadyDorvelix>().Last(w => w != oZoznam);
		User.Type(oOprava, "ULAVA", "5");
		User.Menu(oOprava, "Okno", "Opustiť");
		Assert.Contains("bez zápisu", cSprava);
		Assert.Equal(0.0, (double)Pole("ulava"));
		Assert.DoesNotContain(User.Shell.GetAllChildren(), u => __Usual.ToObject(u) == oOprava);
		oZoznam.EndWindow();
	}

	[Fact]
	public void BeltabexEditForm_EmptyPeriods_ChargeTheWholeYear()
	{
		User.Sql("insert into koef (rok, skratka, druh, popis, pzakl, ppodn, pobyv, param1, param2) values ('2026', 'SMK', 'a1', 'obyvatel 036', 5, 0, 0, 20, 10)");
		User.Shell.NaplnKoef("SMK", __Usual._NIL, true);
		User.Sql("update odpady2026 set typ_odpad='obyvatel 036', od1=null, do1=null where tmst='T036-1'");
		var oOprava = Oprava("W OdpadyBeltabex", out Window oZoznam, "POCET", "2");
		// 2 persons x 20.00; no partial-period part (alikvod/alikvdo empty) and no proration (od1/do1 empty)
		Assert.Equal(40.0, Hodnota(oOprava, "P_DAN"), 2);
		User.Menu(oOprava, "Okno", "OK");
		Assert.Equal(40.0, (double)Pole("p_dan"));
		oZoznam.EndWindow();
	}

	[Fact]
	public void DorvelixEditForm_TypedReliefAboveTheFee_IsRefused()
	{
		// no persons: no fee, so the typed relief 5.00 is refused (not a fee of -5.00)
		var oOprava = Oprava("W OdpadyDorvelix", out Window oZoznam, "ULAVA", "5");
		Assert.Contains("úľava nesmie byť väčšia", cSprava);
		Assert.Equal(0.0, Hodnota(oOprava, "P_DAN"), 2);
		oOprava.EndWindow();
		oZoznam.EndWindow();
	}

	[Fact]
	public void WasteEditForms_ShowTheFieldsTheirKindsRuleCharges_NewRowBinsPersonsAndBagsCompute()
	{
		User.Sql("insert into koef (rok, skratka, druh, popis, pzakl, ppodn, pobyv, param1, param2) values ('2026', 'SMK', 'a2', 'osoba 036', 20, 0, 0, 1, 0), ('2026', 'SMK', 'c1', 'nadoba 036', 36.5, 0, 0, 120, 0), ('2026', 'SMK', 'm1', 'vrece m 036', 0.5, 0, 0, 2, 0)");
		User.Shell.NaplnKoef("SMK", __Usual._NIL, true);
		// Elberel: a new row (no kind yet) shows the bins, 3 bins of the whole year
		G.G_VERSION = "Elberel";
		var oZoznam = Zoznam("W OdpadyElberel");
		var oOprava = User.Menu(oZoznam, "Rôzne", "Nová veta");
		Assert.True(User.Control(oOprava, "POC_NADOB").IsVisible());
		foreach (var p in new[] { ("TYP_ODPAD", "nadoba 036"), ("OD1", "01.01.2026"), ("DO1", "31.12.2026"), ("POC_NADOB", "3") }) User.Type(oOprava, p.Item1, p.Item2);
		Assert.Equal(109.5, Hodnota(oOprava, "P_DAN"), 2);
		User.Menu(oOprava, "Okno", "OK");
		Assert.Equal(109.5, (double)U.SelectValueNumeric("odpady2026", "p_dan", "rodcis=36001 and rodcis1=2"));
		oZoznam.EndWindow();
		// EvlaDor: persons (kind a) are its POCETNADOB, bags (kind m) collections x bags
		G.G_VERSION = "EvlaDor";
		User.Sql("update odpady2026 set typ_odpad='osoba 036', pocetnadob=0 where tmst='T036-1'");
		oOprava = Oprava("W OdpadyEvlaDor", out oZoznam);
		Assert.True(User.Control(oOprava, "POCETNADOB").IsVisible());
		Assert.False(User.Control(oOprava, "POC_NADOB").IsVisible());
		User.Type(oOprava, "POCETNADOB", "3");
		Assert.Equal(60.0, Hodnota(oOprava, "P_DAN"), 2);
		User.Type(oOprava, "TYP_ODPAD", "vrece m 036");
		Assert.True(User.Control(oOprava, "STOLICKY").IsVisible() && User.Control(oOprava, "POC_NADOB").IsVisible());
		User.Type(oOprava, "STOLICKY", "26");
		User.Type(oOprava, "POC_NADOB", "3");
		Assert.Equal(78.0, Hodnota(oOprava, "P_DAN"), 2);
		oOprava.EndWindow();
		oZoznam.EndWindow();
		// Weldator (Pelnevel): persons x bins of kind a
		G.G_VERSION = "Pelnevel";
		oOprava = Oprava("W OdpadyWeldator", out oZoznam, "STOLICKY", "3", "POCETNADOB", "1");
		Assert.True(User.Control(oOprava, "STOLICKY").IsVisible() && User.Control(oOprava, "POCETNADOB").IsVisible());
		Assert.Equal(60.0, Hodnota(oOprava, "P_DAN"), 2);
		oOprava.EndWindow();
		oZoznam.EndWindow();
	}

	[Fact]
	public void BioWasteBulkRecalculation_AfterAnotherFeeItem_TakesItsOwnWindow_EndsWithItsProgressClosed()
	{
		G.G_VERSION = "WeldeTec";
		User.Sql("update odpady2026 set p_dan=45 where tmst='T036-1'");
		Zoznam("W OdpadyDorvelix").EndWindow();
		var oOkno = Zoznam("W BioOdpadyWeldeTec");
		User.Menu(oOkno, "Užívateľ", "CelkPrepocet");
		// the WeldeTec fee is the one typed: nothing to change
		Assert.Contains("Bez závad", cSprava);
		Assert.Equal(45.0, (double)Pole("p_dan"));
		Assert.DoesNotContain(System.Windows.Forms.Application.OpenForms.Cast<System.Windows.Forms.Form>().Concat(User.Shell.__Form.MdiChildren), f => f.Text == "Oznam");
		oOkno.EndWindow();
	}

	[Fact]
	public void PrinomexDratadexWeldatorAndDraroTorEditForms_OkJournalsTheEditedFee()
	{
		var oOprava = Oprava("W OdpadyPrinomex", out Window oZoznam, "P_DAN", "50");
		User.Menu(oOprava, "Okno", "OK");
		Assert.Equal(1, (int)U.SelectPocet("zurnal", "tmst='T036-1' and operacia='U' and hodnota=50"));
		oZoznam.EndWindow();
		// 2 bins of 36.50 recalculated on leaving the field, 120 emptyings: 73.00 less the 2 x 2.00 discount
		oOprava = Oprava("W OdpadyDratadex", out oZoznam, "POCETNADOB", "2");
		User.Menu(oOprava, "Okno", "OK");
		Assert.Equal(69.0, (double)Pole("p_dan"));
		Assert.Equal(1, (int)U.SelectPocet("zurnal", "tmst='T036-1' and operacia='U' and hodnota=69"));
		oZoznam.EndWindow();
		oOprava = Oprava("W OdpadyWeldator", out oZoznam, "ULAVA", "5");
		User.Menu(oOprava, "Okno", "OK");
		Assert.Equal(3, (int)U.SelectPocet("zurnal", "tmst='T036-1' and operacia='U'"));
		oZoznam.EndWindow();
		// DraroTor (Elberel's rule): 3 bins of 36.50 for the whole year less the relief saved above, its own save journals the new fee
		oOprava = Oprava("W OdpadyDraroTor", out oZoznam, "OD1", "01.01.2026", "DO1", "31.12.2026", "POC_NADOB", "3");
		User.Menu(oOprava, "Okno", "OK");
		Assert.Equal(1, (int)U.SelectPocet("zurnal", "tmst='T036-1' and operacia='U' and hodnota=104.5"));
		oZoznam.EndWindow();
	}

	/// <summary>Hľadanie > Index of payer 36001's Dratadex list, clicked back after payer 36002 was chosen in the register: the list reopened over
	/// 36001's rows, not 36002's; the register's payer the current one again after.</summary>
	[Fact]
	public void DratadexIndex_InTheListOfAPayerTheRegisterLeft_ReopensOverThatPayersRows()
	{
		User.Shell.Show();
		User.Sql("insert into odpady2026 (tmst, rodcis, rodcis1, priezvisko) values ('T036-7', 36002, 1, 'Druhy036')");
		User.Sql("delete from evidpopl where rodcis in (36001, 36002); insert into evidpopl (rodcis, priezvisko, prav) values (36001, 'Prvy036', '.F.'), (36002, 'Druhy036', '.F.')");
		var oRegister = User.Menu(User.Shell, "Evidencia", "EvidOkno");
		try
		{
			User.Type(oRegister, "PRIEZVHLADAJ", "Prvy036");
			var oZoznam = (DataWindow)Zoznam("W OdpadyDratadex");
			oRegister.__Form.Activate();
			User.Type(oRegister, "PRIEZVHLADAJ", "Druhy036");
			oZoznam.__Form.Activate();
			Part015Tests.Klikni(oZoznam, 0, "RODCIS1");
			var oIndex = (DataWindow)User.Menu(oZoznam, "Hľadanie", "Index");
			Assert.NotSame(oZoznam, oIndex);
			Assert.Equal("T036-1", ((string)((SQLSelect)oIndex.Server).FIELDGET(new __Symbol("tmst"))).Trim());
			Assert.Equal(1, ((SQLSelect)oIndex.Server).RecCount);
			Assert.Equal(36002, (int)G.G_RODCIS);
			oIndex.EndWindow();
			oZoznam.EndWindow();
		}
		finally
		{
			oRegister.EndWindow();
			User.Sql("delete from evidpopl where rodcis in (36001, 36002)");
		}
	}

	/// <summary>Užívateľ 7 from the Dratadex edit form of payer 36001's row 1: the row moves to 36002, the form closes without
	/// writing and the list shows 36001's row left (row 2, 3 bins/120.00), which keeps its values.</summary>
	[Fact]
	public void DratadexEditForm_Uzivatel7_ClosesTheForm_TheOtherRowKeepsItsValues()
	{
		User.Sql("insert into odpady2026 (tmst, rodcis, rodcis1, priezvisko, pocetnadob, p_dan, ks) values ('T036-2', 36001, 2, 'Test036', 3, 120, '32')");
		var oOprava = Oprava("W OdpadyDratadex", out Window oZoznam);
		Uzivatel7(oOprava, 36002, "Novy036", "Nova 36", ".F.");
		Assert.Equal(1, (int)U.SelectPocet("odpady2026", "tmst='T036-1' and rodcis=36002"));
		Assert.DoesNotContain(oOprava, User.Shell.GetAllChildren().Select(u => __Usual.ToObject(u)));
		Assert.Equal(1, ((SQLSelect)((DataWindow)oZoznam).Server).RecCount);
		Assert.Equal("T036-2", ((string)((SQLSelect)((DataWindow)oZoznam).Server).FIELDGET(new __Symbol("tmst"))).Trim());
		Assert.Equal(1, (int)U.SelectPocet("odpady2026", "tmst='T036-2' and rodcis=36001 and pocetnadob=3 and p_dan=120"));
		Assert.Equal(0, (int)U.SelectPocet("zurnal", "tmst='T036-2'"));
		oZoznam.EndWindow();
	}

	/// <summary>Each Dratadex edit form writes and moves the row it shows: row 1's form, Nová veta in it, the new row 2's form OK, then
	/// row 1's form OK writes row 1, not row 2; a copy made from row 2's form is shown by it and its OK writes the copy only; Užívateľ 7 from row 3's
	/// form after a Nová veta in it moves row 3, not the new row 4.</summary>
	[Fact]
	public void DratadexEditForm_AfterNovaVetaOrKopiaFromIt_WritesAndMovesTheRowItShows()
	{
		var oOprava = Oprava("W OdpadyDratadex", out Window oZoznam, "POZN", "prvy");
		var oNova = User.Menu(oOprava, "Rôzne", "Nová veta");
		User.Type(oNova, "POZN", "druhy");
		User.Menu(oNova, "Okno", "OK");
		User.Menu(oOprava, "Okno", "OK");
		Assert.Equal(2, (int)U.SelectPocet("odpady2026", "rodcis=36001 and (tmst='T036-1' and pozn='prvy' or rodcis1=2 and pozn='druhy')"));
		oOprava = (DataWindow)User.Menu(oZoznam, "Rôzne", "Oprava");
		User.Menu(oOprava, "Užívateľ", "KopiaZaznamu");
		User.Type(oOprava, "POZN", "kopia");
		User.Menu(oOprava, "Okno", "OK");
		Assert.Equal(2, (int)U.SelectPocet("odpady2026", "rodcis=36001 and (rodcis1=2 and pozn='druhy' or rodcis1=3 and pozn='kopia')"));
		oOprava = (DataWindow)User.Menu(oZoznam, "Rôzne", "Oprava");
		User.Menu(oOprava, "Rôzne", "Nová veta").EndWindow();
		Uzivatel7(oOprava, 36002, "Novy036", "Nova 36", ".F.");
		Assert.Equal(1, (int)U.SelectPocet("odpady2026", "rodcis=36002 and pozn='kopia'"));
		oZoznam.EndWindow();
	}

	/// <summary>Row 1's Dratadex edit form, Nová veta in it, the new row's form OK, then row 1's form OK: the list stands on row 1, the row written.</summary>
	[Fact]
	public void DratadexEditForm_OkAfterNovaVetaFromIt_TheListStandsOnTheRowWritten()
	{
		var oOprava = Oprava("W OdpadyDratadex", out Window oZoznam, "POZN", "prvy");
		User.Menu(User.Menu(oOprava, "Rôzne", "Nová veta"), "Okno", "OK");
		User.Menu(oOprava, "Okno", "OK");
		Assert.Equal(1, (int)U.SelectPocet("odpady2026", "tmst='T036-1' and pozn='prvy'"));
		Assert.Equal("T036-1", XSharp.Core.Functions.AllTrim((string)((DataWindow)oZoznam).FIELDGET(new __Symbol("tmst"))));
		oZoznam.EndWindow();
	}

	/// <summary>Rôzne > Vymaž vetu on the only row of the Dratadex and Elberel sewage lists, from the edit form: the form closes, the list is read again, empty.</summary>
	[Theory]
	[InlineData("W StocneDratadex")]
	[InlineData("W StocneElberel")]
	public void SewageEditForm_VymazVetuOfTheLastRow_TheListIsReadAgainEmpty(string cPolozka)
	{
		User.Sql("insert into stocne2026 (tmst, rodcis, rodcis1, priezvisko, ks) values ('T036-S1', 36001, 1, 'Test036', '38')");
		var oOprava = Oprava(cPolozka, out Window oZoznam);
		User.Menu(oOprava, "Rôzne", "Vymaž vetu");
		Assert.Equal(0, (int)U.SelectPocet("stocne2026", "rodcis=36001"));
		Assert.Equal(0, ((SQLSelect)((DataWindow)oZoznam).Server).RecCount);
		oZoznam.EndWindow();
	}

	/// <summary>The register's Celkový pohľad ticked, the sewage and WeldeTec waste lists opened after (no object list opened since): each lists every payer's rows.</summary>
	[Fact]
	public void SewageAndWasteLists_OpenOnTheRegistersCelkovyPohladAsItIsNow()
	{
		User.Sql("insert into stocne2026 (tmst, rodcis, rodcis1, priezvisko, ks) values ('T036-S1', 36001, 1, 'Test036', '38'), ('T036-S2', 36002, 1, 'Druhy036', '38')");
		User.Sql("insert into odpady2026 (tmst, rodcis, rodcis1, priezvisko, ks) values ('T036-2', 36002, 1, 'Druhy036', '32')");
		G.G_VERSION = "EvlaDor";
		var oRegister = User.Menu(User.Shell, "Evidencia", "EvidOkno");
		User.Check(oRegister, "CheckBox2", true);
		var oStocne = (DataWindow)Zoznam("W StocneEvlaDor");
		Assert.Equal((int)U.SelectPocet("stocne2026", "1=1"), ((SQLSelect)oStocne.Server).RecCount);
		var oOdpady = (DataWindow)Zoznam("WOdpadyWeldeTec");
		Assert.Equal((int)U.SelectPocet("odpady2026", "1=1"), ((SQLSelect)oOdpady.Server).RecCount);
		oOdpady.EndWindow();
		oStocne.EndWindow();
		User.Check(oRegister, "CheckBox2", false);
		oRegister.EndWindow();
	}

	/// <summary>Rôzne > Nová veta of the EvlaDor sewage list under a Filter that shows row 1 of payer 36001's two rows: the new row
	/// is his row 3, the list shows it (its Filter dropped), the form opens on it and its OK writes into it; row 1 keeps its values.</summary>
	[Fact]
	public void EvlaDorSewageNewRow_UnderAFilter_IsThePayersNextRow_ShownAndWrittenByTheForm()
	{
		SadzbyEvlaDor();
		var oFilter = FilterStocneho("konstav", out Window oRegister);
		User.Menu(oFilter, "Rôzne", "Nová veta");
		var oOprava = User.Shell.GetAllChildren().Select(u => __Usual.ToObject(u)).OfType<W_StocneEvlaDor>().Last();
		Assert.Equal("[Stočné-oprava]", oOprava.Caption);
		Assert.Equal(1, (int)U.SelectPocet("stocne2026", "rodcis=36001 and rodcis1=3"));
		Assert.Equal(3, (int)((DataWindow)oOprava).FIELDGET(new __Symbol("rodcis1")));
		User.Type(oOprava, "POZN", "Nova036");
		User.Menu(oOprava, "Okno", "OK");
		Assert.Equal(1, (int)U.SelectPocet("stocne2026", "rodcis=36001 and rodcis1=3 and pozn='Nova036'"));
		Assert.Equal(1, (int)U.SelectPocet("stocne2026", "tmst='T036-S6' and rodcis1=1 and konstav=80 and (pozn is null or pozn='')"));
		Assert.Equal(3, ((SQLSelect)oFilter.Server).RecCount);
		oFilter.EndWindow();
		oRegister.EndWindow();
	}

	/// <summary>Hľadanie > Filter of the EvlaDor sewage form of row 1 of payer 36001's two rows made by Nová veta, the cursor in VYRCISLO:
	/// no refusal, the list it opens shows the row of that meter number only.</summary>
	[Fact]
	public void EvlaDorSewageForm_FilterOnVyrCislo_ListsTheRowOfThatMeter()
	{
		G.G_VERSION = "EvlaDor";
		SadzbyEvlaDor();
		var oZoznam = (DataWindow)Zoznam("W StocneEvlaDor");
		foreach (string c in new[] { "V036-1", "V036-2" })
		{
			User.Menu(oZoznam, "Rôzne", "Nová veta");
			var oNova = User.Shell.GetAllChildren().Select(u => __Usual.ToObject(u)).OfType<W_StocneEvlaDor>().Last();
			User.Type(oNova, "VYRCISLO", c);
			User.Menu(oNova, "Okno", "OK");
		}
		Assert.Equal(2, (int)U.SelectPocet("stocne2026", "rodcis=36001 and vyrcislo like 'V036-_'"));
		Part015Tests.Klikni(oZoznam, 0, "RODCIS1");	// row 1 clicked
		var oOprava = (DataWindow)User.Menu(oZoznam, "Rôzne", "Oprava");
		User.Type(oOprava, "VYRCISLO", "V036-1");	// the cursor put into the field it shows, and taken out
		var oFilter = (DataWindow)User.Menu(oOprava, "Hľadanie", "Filter");
		Assert.DoesNotContain("Nenastavená", cSprava);
		Assert.Equal(1, ((SQLSelect)oFilter.Server).RecCount);
		Assert.Equal("V036-1", ((string)oFilter.FIELDGET(new __Symbol("vyrcislo"))).Trim());
		oFilter.EndWindow();
		oOprava.EndWindow();
		oZoznam.EndWindow();
	}

	/// <summary>ContractWindow's Užívateľ 7: the contract moved to payer 36003 as his row 0 takes the VS of the rule
	/// (6 + KS + rodcis1 + rodcis), no longer the old payer's.</summary>
	[Fact]
	public void ContractWindow_Uzivatel7_TheMovedContractsVsFollowsTheRule()
	{
		User.Sql("delete from zmluvy2026 where rodcis between 36000 and 36999");
		User.Sql("insert into zmluvy2026 (tmst, rodcis, rodcis1, priezvisko, ks, vs) values ('T036-Z1', 36001, 1, 'Test036', '45', '6450136001')");
		var oZoznam = Zoznam("ContractWindow");
		Uzivatel7(oZoznam, 36003, "Treti036", "Tretia 36", ".F.");
		Assert.Equal(1, (int)U.SelectPocet("zmluvy2026", "tmst='T036-Z1' and rodcis=36003 and rodcis1=0 and vs='6450036003'"));
		oZoznam.EndWindow();
		User.Sql("delete from zmluvy2026 where rodcis between 36000 and 36999");
	}
}
