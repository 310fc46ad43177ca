using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using XSharp;
using VO;
using Xunit;
using G = Global.Functions;

// The test classes share one connection (Global.oSpojenie1) and its open transaction: they run one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Part 025: the monthly transfer of the assessments into the accounting database, opened from the shell's menu.
public class Part025Tests : IDisposable
{
	private readonly List<string> aOznamy = new List<string>();

	public Part025Tests()
	{
		User.Shell.Show();
		TextBox.Answer = t => { aOznamy.Add(t.Caption + ": " + t.Message); return 6; };
		Sql("delete from doklady where rodcis between 25000 and 25999");
		Sql("insert into doklady (rodcis, a_rok, datdokl, druh, kspopl, suma, byty, stavby, pozemky) values (25001, '" + G.G_ROK + "', '" + G.G_ROK + "-03-10', '6', '02', 120.5, 20, 40, 60.5)");
	}

	public void Dispose()
	{
		TextBox.Answer = null;
		DialogWindow.ShowHook = null;
		Sql("delete from uctzdroj.adresar where id_adr between 25000 and 25999");
		Sql("delete from uctzdroj.cispopl where ks='025'");
		Sql("delete from doklady where rodcis between 25000 and 25999");
		string cPrenosy = "(" + MAREC + " or popisdc like '(Predpis dzn% za I.kvartál%' and suma=120.5 or popisdc like '(Predpis 133% za %' and suma=10.25"
			+ " or popisdc like '(Predpis 31% za %' and suma in (24, 30, 20, 50) or popisdc like '(Predpis JAS za %' and suma=5 or popisdc like '(Predpis dzn% za %' and suma in (80, 33, 41, 42))";
		Sql("delete from uctzdroj.trans_hl" + G.G_ROK + " where id in (select idhldc from uctzdroj.trans_dc" + G.G_ROK + " where " + cPrenosy + ")");
		Sql("delete from uctzdroj.trans_dc" + G.G_ROK + " where " + cPrenosy);
	}

	private static void Sql(string cSql)
	{
		Assert.True(User.Shell.StmtExec(cSql));
		User.Shell.Commit();
	}

	private static W_MesPredpisSub2019 OtvorOkno()
	{
		var oOkno = (W_MesPredpisHlavny2019)__Usual.ToObject(User.Shell.NoMethod(new __Symbol("W_MesPredpisHlavny2019")));
		return (W_MesPredpisSub2019)typeof(W_MesPredpisHlavny2019).GetField("oSFW_MesPredpisSub2019", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(oOkno);
	}

	private static ListView Prenes(W_MesPredpisSub2019 oSub, int nPolozka)
	{
		var oMarec = (ListView)oSub.GetControl("LISTVIEWDAN3");
		oMarec.SelectItem(nPolozka);
		XSharp.RT.Functions.Send(oSub, "btnMarec");
		return oMarec;
	}

	private const string MAREC = "popisdc like '(Predpis dzn% za 3.mesiac%' and suma=120.5";

	private static int Pocet(string cTabulka, string cWhere) => (int)UTILDZN.Functions.SelectPocet("uctzdroj." + cTabulka + G.G_ROK, cWhere);

	[Fact]
	public void MenuWindow_ShowsMonthAssessment_TransferWritesJournalLineAndHeader()
	{
		W_MesPredpisSub2019 oSub = OtvorOkno();
		var oMarec = (ListView)oSub.GetControl("LISTVIEWDAN3");
		Assert.Equal(1, oMarec.ItemCount);
		Assert.Equal(120.5, (double)((ListViewItem)oMarec.GetAllItems()[0]).GetValue(new __Symbol("SUMA")));
		Assert.DoesNotContain(aOznamy, c => c.Contains("Neexistujúce case"));	// G_ROZDEL is set at the start
		Prenes(oSub, 1);
		Assert.Equal(1, Pocet("trans_dc", MAREC + " and umd='318' and udal='633'"));
		Assert.Equal(1, Pocet("trans_hl", "id in (select idhldc from uctzdroj.trans_dc" + G.G_ROK + " where suma=120.5) and dd='ID' and okruh='DA'"));
	}

	[Fact]
	public void Transfer_OfPostedMonth_IsBlocked()
	{
		W_MesPredpisSub2019 oSub = OtvorOkno();
		Prenes(oSub, 1);
		Prenes(oSub, 1);
		Assert.Contains(aOznamy, c => c.Contains("zaúčtovanie je blokované"));
		Assert.Equal(1, Pocet("trans_dc", MAREC));
	}

	[Fact]
	public void Transfer_WithoutSelectedItem_WritesNothing()
	{
		W_MesPredpisSub2019 oSub = OtvorOkno();
		Prenes(oSub, 0);
		Assert.Contains("Upozornenie: Vyber konkrétnu položku pre prenos", aOznamy);
		Assert.Equal(0, Pocet("trans_dc", MAREC));
	}

	[Fact]
	public void ReportPreview_OfMissingFile_IsFalse()
	{
		Assert.False((bool)User.Shell.PrezeranieZostavy(Path.Combine(Path.GetTempPath(), "nie_je_025.rpt")));
		Assert.Contains(aOznamy, c => c.StartsWith("Chyba: Neexistuje zostava"));
	}

	[Fact]
	public void AddressPicker_ChosenPartner_GivesItsIco_NoneFound_GivesEmpty()
	{
		Sql("insert into uctzdroj.adresar (id_adr, ico, nazfir1, ulica, pscmes) values (25001, '02500001', 'Firma025 s.r.o.', 'Hlavná 1', '01001 Mesto')");
		DialogWindow.ShowHook = d =>
		{
			((ListView)d.GetControl("LISTADRESY")).SelectItem(1);
			XSharp.RT.Functions.Send(d, "btnVyber");
		};
		Assert.Equal("02500001", (string)Uctovnictvo.Functions.HladajAdresyNazov("Firma025"));
		Assert.Equal("", (string)Uctovnictvo.Functions.HladajAdresyNazov("NieJeFirma025"));
		// the invoice's lookup of the payer in the address book (038 Zapis_fakturu): the chosen row's id
		Assert.Equal(25001, (int)Uctovnictvo.Functions.HladajAdresyNazov_A("Firma025"));
		Assert.Equal(0, (int)Uctovnictvo.Functions.HladajAdresyNazov_A("NieJeFirma025"));
	}

	// the transfer window of its menu item (Účtovníctvo) and its month sub-window
	private static TSub Okno<THlavny, TSub>(string cPolozka) where THlavny : Window
	{
		User.Menu(User.Shell, "Účtovníctvo", cPolozka);
		THlavny oOkno = User.Shell.__Form.MdiChildren.Select(f => f.Tag).OfType<THlavny>().Last();
		return (TSub)typeof(THlavny).GetFields(BindingFlags.Instance | BindingFlags.NonPublic).First(f => f.FieldType == typeof(TSub)).GetValue(oOkno);
	}

	[Fact]
	public void Okno2013_Kvartal_NothingSelected_PostsTheItemsKS()
	{
		var oSub = Okno<W_MesPredpisHlavny2013, W_MesPredpisSub2013>("W MesPredpisHlavny2013");
		User.Press(oSub, "BTNKVARTAL1");
		Assert.True(1 == Pocet("trans_dc", "popisdc like '(Predpis dzn za I.kvartál%' and suma=120.5 and umd='318' and udal='633'"), string.Join(" | ", aOznamy));
	}

	[Fact]
	public void Okno2013_Kvartal_AfterTheMonthPosted_IsBlocked()
	{
		var oSub = Okno<W_MesPredpisHlavny2013, W_MesPredpisSub2013>("W MesPredpisHlavny2013");
		((ListView)oSub.GetControl("LISTVIEWDAN3")).SelectItem(1);
		User.Press(oSub, "BTNMAREC");
		Assert.Equal(1, Pocet("trans_dc", MAREC));
		oSub = Okno<W_MesPredpisHlavny2013, W_MesPredpisSub2013>("W MesPredpisHlavny2013");
		User.Press(oSub, "BTNKVARTAL1");
		Assert.Contains(aOznamy, c => c.Contains("zaúčtovanie je blokované"));
		Assert.Equal(0, Pocet("trans_dc", "popisdc like '(Predpis dzn% za I.kvartál%' and suma=120.5"));
	}

	// the base window of the dog tax lists a month's dog document once: the accounting code list holds the fee once
	[Fact]
	public void OknoZakladne_DogDocument_ListedOnce()
	{
		Sql("insert into doklady (rodcis, a_rok, datdokl, druh, kspopl, suma, pes) values (25004, '" + G.G_ROK + "', '" + G.G_ROK + "-05-10', '6', '31', 24, 24)");
		string[] aKS = G.G_INDKS;
		G.G_INDKS = new[] { "31" };	// the dog tax is the fee shown (the settings' KS)
		try
		{
			var oMaj = (ListView)Okno<W_MesPredpisHlavny, W_MesPredpisSub>("W MesPredpisHlavny").GetControl("LISTVIEWDAN5");
			Assert.Equal(1, oMaj.ItemCount);
			Assert.Equal("31", XSharp.RT.Functions.AsString(((ListViewItem)oMaj.GetAllItems()[0]).GetValue(new __Symbol("KS"))).Trim());
		}
		finally { G.G_INDKS = aKS; }
	}

	// the base window (Verzia Velrifen): a month's posting lands once on its month, and the month's and the total difference follow it
	[Fact]
	public void OknoZakladne_Transfer_PostedOnce_DifferencesFollow()
	{
		Sql("insert into doklady (rodcis, a_rok, datdokl, druh, kspopl, suma, pes) values (25004, '" + G.G_ROK + "', '" + G.G_ROK + "-05-10', '6', '31', 24, 24)");
		string[] aKS = G.G_INDKS;
		G.G_INDKS = new[] { "31" };
		try
		{
			var oSub = Okno<W_MesPredpisHlavny, W_MesPredpisSub>("W MesPredpisHlavny");
			var oOkno = __Usual.ToObject(oSub.Owner);
			double nMaj = (double)XSharp.RT.Functions.IVarGet(oSub, "maj_rozdiel"), nSpolu = (double)XSharp.RT.Functions.IVarGet(oOkno, "SumaRozdiel");
			((ListView)oSub.GetControl("LISTVIEWDAN5")).SelectItem(1);
			User.Press(oSub, "BTNMAJ");
			Assert.True(1 == Pocet("trans_dc", "popisdc like '(Predpis 31% za 5.mesiac%' and suma=24"), string.Join(" | ", aOznamy));
			Assert.Equal(24, (double)UTILDZN.Functions.SelectValueNumeric("PrenosDoUctovnictva", "sum(sumauct)", "mesiac='5'"), 2);
			Assert.Equal(nMaj - 24, (double)XSharp.RT.Functions.IVarGet(oSub, "maj_rozdiel"), 2);
			Assert.Equal(nSpolu - 24, (double)XSharp.RT.Functions.IVarGet(oOkno, "SumaRozdiel"), 2);
		}
		finally { G.G_INDKS = aKS; }
	}

	// the base window of the dog tax (the settings' KS 31) with dog documents of the given dates and sums
	private static void VOknePsov(string cDoklady, Action<W_MesPredpisSub> a)
	{
		Sql("insert into doklady (rodcis, a_rok, datdokl, druh, kspopl, suma, pes) values " + cDoklady);
		string[] aKS = G.G_INDKS;
		G.G_INDKS = new[] { "31" };
		try { a(Okno<W_MesPredpisHlavny, W_MesPredpisSub>("W MesPredpisHlavny")); }
		finally { G.G_INDKS = aKS; }
	}

	// the base window refuses a month of a posted quarter, as the 2013/2019 windows do: after 2. štvrťrok was posted, Máj posts nothing
	[Fact]
	public void OknoZakladne_MonthOfPostedQuarter_IsBlocked() => VOknePsov("(25004, '" + G.G_ROK + "', '" + G.G_ROK + "-05-10', '6', '31', 24, 24)", oSub =>
	{
		((ListView)oSub.GetControl("LISTVIEWDAN5")).SelectItem(1);
		User.Press(oSub, "BTNKVARTAL2");
		Assert.True(1 == Pocet("trans_dc", "popisdc like '(Predpis 31% za II.kvartál%' and suma=24"), string.Join(" | ", aOznamy));
		User.Press(oSub, "BTNMAJ");
		Assert.Contains("Upozornenie: Predpis 31 za II.kvartál je zaúčtovaný sumou 24.00, zaúčtovanie je blokované.", aOznamy);
		Assert.Equal(0, Pocet("trans_dc", "popisdc like '(Predpis 31% za 5.mesiac%'"));
	});

	// a III. quarter's posting is dated the quarter's last day, 30/09
	[Fact]
	public void OknoZakladne_ThirdQuarter_DatedSeptemberThirtieth() => VOknePsov("(25004, '" + G.G_ROK + "', '" + G.G_ROK + "-09-10', '6', '31', 24, 24)", oSub =>
	{
		((ListView)oSub.GetControl("LISTVIEWDAN9")).SelectItem(1);
		User.Press(oSub, "BTNKVARTAL3");
		Assert.Equal(1, Pocet("trans_dc", "popisdc like '(Predpis 31% za III.kvartál%' and suma=24 and datum='30/09/" + G.G_ROK + "'"));
	});

	// the base window counts a posted quarter's penalty once however often its lists are refilled: after III. štvrťrok posted the
	// September penalty and Máj was posted, the quarter's penalty pressed again is blocked
	[Fact]
	public void OknoZakladne_PostedQuarterPenalty_AfterAnotherPosting_IsBlocked()
	{
		try
		{
			VOknePsov("(25004, '" + G.G_ROK + "', '" + G.G_ROK + "-05-10', '6', '31', 24, 24), (25005, '" + G.G_ROK + "', '" + G.G_ROK + "-09-11', '7', '31', 3.5, 0)", oSub =>
			{
				foreach (var (nMes, cTlacidlo) in new[] { (9, "BTNKVARTAL3"), (5, "BTNMAJ"), (9, "BTNKVARTAL3") })
				{
					((ListView)oSub.GetControl("LISTVIEWDAN" + nMes)).SelectItem(1);
					User.Press(oSub, cTlacidlo);
				}
				Assert.True(aOznamy.Exists(c => c.Contains("sa rovná zaúčtovanej sume 3.50, zaúčtovanie je blokované")), string.Join(" | ", aOznamy));
				Assert.Equal(new[] { 1, 0 }, new[] { "suma=3.5", "suma<>3.5" }.Select(c => Pocet("trans_dc", "popisdc like '(Predpis penále% za III.kvartál%' and " + c)));
			});
		}
		finally
		{
			Sql("delete from uctzdroj.trans_hl" + G.G_ROK + " where id in (select idhldc from uctzdroj.trans_dc" + G.G_ROK + " where popisdc like '(Predpis penále% za III.kvartál%')");
			Sql("delete from uctzdroj.trans_dc" + G.G_ROK + " where popisdc like '(Predpis penále% za III.kvartál%'");
		}
	}

	// the base window's quarter counts its months already posted: after Január (30) was posted, 1. štvrťrok posts only February's 20
	[Fact]
	public void OknoZakladne_QuarterOfPostedMonth_PostsTheRest() => VOknePsov("(25004, '" + G.G_ROK + "', '" + G.G_ROK + "-01-10', '6', '31', 30, 30), (25005, '"
		+ G.G_ROK + "', '" + G.G_ROK + "-02-10', '6', '31', 20, 20)", oSub =>
	{
		((ListView)oSub.GetControl("LISTVIEWDAN1")).SelectItem(1);
		User.Press(oSub, "BTNJANUAR");
		User.Press(oSub, "BTNKVARTAL1");
		Assert.True(aOznamy.Contains("Chceš pokračovať ?: Suma dokladov dane/poplatku 50 sa nerovná zaúčtovanej sume 30.00, chceš zaúčtovať rozdiel 20.00 ?"), string.Join(" | ", aOznamy));
		Assert.Equal(new[] { 1, 1, 0 }, new[] { "1.mesiac%' and suma=30", "I.kvartál%' and suma=20", "I.kvartál%' and suma=50" }
			.Select(c => Pocet("trans_dc", "popisdc like '(Predpis 31% za " + c)));
	});

	// the transfer window names its months, quarters and totals, and each month's two lists stand beside its button
	[Fact]
	public void Okno2019_EachMonthsListsBesideItsButton_CaptionsNameThem()
	{
		string[] aTlacidla = { "JANUAR", "FEBRUAR", "MAREC", "APRIL", "MAJ", "JUN", "JUL", "AUG", "SEP", "OKT", "NOV", "DEC" };
		string[] aNazvy = { "Január", "Február", "Marec", "Apríl", "Máj", "Jún", "Júl", "August", "September", "Október", "November", "December" };
		W_MesPredpisSub2019 oSub = OtvorOkno();
		for (int i = 0; i < 12; i++)
		{
			var oTlacidlo = oSub.GetControl("BTN" + aTlacidla[i]).__Control;
			var oDan = oSub.GetControl("LISTVIEWDAN" + (i + 1)).__Control;
			var oUct = oSub.GetControl("LISTVIEWUCT" + (i + 1)).__Control;
			Assert.Equal(aNazvy[i], oTlacidlo.Text);
			Assert.True(oDan.Top == oTlacidlo.Top && oUct.Top == oTlacidlo.Top && oDan.Left > oTlacidlo.Right && oUct.Left > oDan.Right, aNazvy[i]);
		}
		Assert.Equal("4. štvrťrok", oSub.GetControl("BTNKVARTAL4").__Control.Text);
		var oOkno = (Window)__Usual.ToObject(oSub.Owner);
		Assert.Equal(new[] { "Predpis spolu", "Zaúčtované", "Rozdiel", "Tlač zostavy" },
			new[] { "FIXEDTEXT1", "FIXEDTEXT2", "FIXEDTEXT3", "BTNTALMELOR" }.Select(c => oOkno.GetControl(c).__Control.Text));
	}

	// Tlač zostavy: the report file shipped in the settings' Vzory folder (vzory) is given to the report stand-in, which names it and
	// tells that no report engine draws it here
	[Fact]
	public void Okno2013_TlacZostavy_NamesTheReport_NoEngineToDrawIt()
	{
		User.Press((Window)__Usual.ToObject(Okno<W_MesPredpisHlavny2013, W_MesPredpisSub2013>("W MesPredpisHlavny2013").Owner), "BTNTALMELOR");
		Assert.True(aOznamy.Exists(c => c.StartsWith("Zostava: Zostava " + G.G_TalmelorVzor + "/zakladnevzory/rpt/PrenosDoUctovnictva.rpt") && c.Contains("nie je program zostáv")), string.Join(" | ", aOznamy));
	}

	// the 2019 window's quarter with nothing selected is posted under its item's KS, listed under the quarter's last month and
	// counted as posted: a second press is blocked
	[Fact]
	public void Okno2019_Kvartal_PostedUnderTheItemsKS_ListedAndCounted()
	{
		var oSub = Okno<W_MesPredpisHlavny2019, W_MesPredpisSub2019>("W MesPredpisHlavny2019");
		User.Press(oSub, "BTNKVARTAL1");
		Assert.True(1 == Pocet("trans_dc", "popisdc like '(Predpis dzn dzn za I.kvartál%' and suma=120.5"), string.Join(" | ", aOznamy));
		Assert.Equal(1, ((ListView)oSub.GetControl("LISTVIEWUCT3")).ItemCount);
		User.Press(oSub, "BTNKVARTAL1");
		Assert.Contains(aOznamy, c => c.Contains("zaúčtovanie je blokované"));
		Assert.Equal(1, Pocet("trans_dc", "popisdc like '(Predpis dzn% za I.kvartál%' and suma=120.5"));
	}

	// the 2019 window's Apríl and September buttons post their month's selected item
	[Fact]
	public void Okno2019_AprilSeptember_PostTheirMonth() => MesiacePrenesu<W_MesPredpisHlavny2019, W_MesPredpisSub2019>("W MesPredpisHlavny2019", (4, "BTNAPRIL", 80), (9, "BTNSEP", 33));

	// the 2013 window's Január and Február buttons post their month's selected item
	[Fact]
	public void Okno2013_JanuarFebruar_PostTheirMonth() => MesiacePrenesu<W_MesPredpisHlavny2013, W_MesPredpisSub2013>("W MesPredpisHlavny2013", (1, "BTNJANUAR", 41), (2, "BTNFEBRUAR", 42));

	// a DzN document of each month (payers 25002, 25003 ...), the window of the menu item, the month's item selected and its button
	// pressed: each month's sum is posted once under its month
	private void MesiacePrenesu<THlavny, TSub>(string cPolozka, params (int nMes, string cTlacidlo, int nSuma)[] aMesiace) where THlavny : Window where TSub : Window
	{
		Sql("insert into doklady (rodcis, a_rok, datdokl, druh, kspopl, suma, byty, stavby, pozemky) values " + string.Join(", ", aMesiace.Select((m, i) =>
			"(" + (25002 + i) + ", '" + G.G_ROK + "', '" + G.G_ROK + "-" + m.nMes.ToString("00") + "-10', '6', '02', " + m.nSuma + ", 0, 0, " + m.nSuma + ")")));
		var oSub = Okno<THlavny, TSub>(cPolozka);
		foreach (var m in aMesiace)
		{
			((ListView)oSub.GetControl("LISTVIEWDAN" + m.nMes)).SelectItem(1);
			User.Press(oSub, m.cTlacidlo);
		}
		foreach (var m in aMesiace)
		{
			Assert.True(1 == Pocet("trans_dc", "popisdc like '(Predpis dzn% za " + m.nMes + ".mesiac%' and suma=" + m.nSuma), string.Join(" | ", aOznamy));
		}
	}

	// a month of a posted quarter is refused in both windows: after Q2 (the April document) was posted, Apríl posts nothing
	[Fact]
	public void Okno2019a2013_MonthOfPostedQuarter_IsBlocked()
	{
		Sql("insert into doklady (rodcis, a_rok, datdokl, druh, kspopl, suma, byty, stavby, pozemky) values (25002, '" + G.G_ROK + "', '" + G.G_ROK + "-04-10', '6', '02', 80, 20, 30, 30)");
		var oSub = Okno<W_MesPredpisHlavny2019, W_MesPredpisSub2019>("W MesPredpisHlavny2019");
		User.Press(oSub, "BTNKVARTAL2");
		Assert.True(1 == Pocet("trans_dc", "popisdc like '(Predpis dzn% za II.kvartál%' and suma=80"), string.Join(" | ", aOznamy));
		((ListView)oSub.GetControl("LISTVIEWDAN4")).SelectItem(1);
		User.Press(oSub, "BTNAPRIL");
		var oSub2013 = Okno<W_MesPredpisHlavny2013, W_MesPredpisSub2013>("W MesPredpisHlavny2013");
		((ListView)oSub2013.GetControl("LISTVIEWDAN4")).SelectItem(1);
		User.Press(oSub2013, "BTNAPRIL");
		Assert.Equal(2, aOznamy.Count(c => c.Contains("za II.kvartál je zaúčtovaný sumou 80.00, zaúčtovanie je blokované")));
		Assert.Equal(0, Pocet("trans_dc", "popisdc like '(Predpis dzn% za 4.mesiac%' and suma=80"));
	}

	// the fees' window: a fee whose code is not a number (RYB) is listed and transferred, and its month's difference is less by it
	[Fact]
	public void OknoPoplatky2015_FeeRYB_ListedAndTransferred()
	{
		Sql("insert into doklady (rodcis, a_rok, datdokl, druh, kspopl, suma) values (25002, '" + G.G_ROK + "', '" + G.G_ROK + "-06-10', '6', 'RYB', 10.25)");
		var oSub = Okno<W_MesPredpisHlavnyPoplatok2015, W_MesPredpisSubPoplatok2015>("W MesPredpisHlavnyPoplatok2015");
		Assert.DoesNotContain(aOznamy, c => c.StartsWith("Chyba SQL"));
		Assert.Equal(1, (int)UTILDZN.Functions.SelectPocet("PrenosDoUctovnictva", "kspopl='RYB' and suma=10.25"));
		double nRozdiel = (double)XSharp.RT.Functions.IVarGet(oSub, "jun_rozdiel");
		((ListView)oSub.GetControl("LISTVIEWDAN6")).SelectItem(1);
		User.Press(oSub, "BTNJUN");
		Assert.True(1 == Pocet("trans_dc", "popisdc like '(Predpis 133% za 6.mesiac%' and suma=10.25 and umd='318' and udal='633'"), string.Join(" | ", aOznamy));
		Assert.Equal(nRozdiel - 10.25, (double)XSharp.RT.Functions.IVarGet(oSub, "jun_rozdiel"), 2);	// the month's difference counts what was posted
	}

	// the fees' window lists a month's dog document once, under the dog tax, and a penalty of the same code under penále (the code
	// list's rows of kspopl 31 name the kind of their documents)
	[Fact]
	public void OknoPoplatky2015_DogDocumentOnce_ItsPenaltyUnderPenale()
	{
		Sql("insert into doklady (rodcis, a_rok, datdokl, druh, kspopl, suma, pes) values (25005, '" + G.G_ROK + "', '" + G.G_ROK + "-05-10', '6', '31', 24, 24), (25005, '" + G.G_ROK + "', '" + G.G_ROK + "-05-11', '7', '31', 3.5, 0)");
		var oMaj = (ListView)Okno<W_MesPredpisHlavnyPoplatok2015, W_MesPredpisSubPoplatok2015>("W MesPredpisHlavnyPoplatok2015").GetControl("LISTVIEWDAN5");
		Assert.Equal(new[] { "31 24.00", "penále 3.50" }, Enumerable.Range(0, oMaj.ItemCount).Select(i => (ListViewItem)oMaj.GetAllItems()[i])
			.Select(o => XSharp.RT.Functions.AsString(o.GetValue(new __Symbol("KS"))).Trim() + " " + ((double)o.GetValue(new __Symbol("SUMA"))).ToString("0.00", System.Globalization.CultureInfo.InvariantCulture)).OrderBy(c => c));
	}

	// the fees' window's September button posts its month's selected item
	[Fact]
	public void OknoPoplatky2015_September_PostsItsMonth()
	{
		Sql("insert into doklady (rodcis, a_rok, datdokl, druh, kspopl, suma) values (25002, '" + G.G_ROK + "', '" + G.G_ROK + "-09-10', '6', 'RYB', 10.25)");
		var oSub = Okno<W_MesPredpisHlavnyPoplatok2015, W_MesPredpisSubPoplatok2015>("W MesPredpisHlavnyPoplatok2015");
		((ListView)oSub.GetControl("LISTVIEWDAN9")).SelectItem(1);
		User.Press(oSub, "BTNSEP");
		Assert.True(1 == Pocet("trans_dc", "popisdc like '(Predpis 133% za 9.mesiac%' and suma=10.25"), string.Join(" | ", aOznamy));
	}

	// the fees' window refuses a posted month of a fee: September's first fee pressed again is blocked by what it posted, while the
	// month's other fee posts its whole sum; and Máj after the II. quarter (the May document) was posted is blocked by the quarter
	[Fact]
	public void OknoPoplatky2015_PostedMonth_MonthOfPostedQuarter_AreBlocked()
	{
		Sql("insert into doklady (rodcis, a_rok, datdokl, druh, kspopl, suma) values (25002, '" + G.G_ROK + "', '" + G.G_ROK + "-09-10', '6', 'RYB', 10.25), (25003, '"
			+ G.G_ROK + "', '" + G.G_ROK + "-09-10', '6', 'JAS', 5), (25004, '" + G.G_ROK + "', '" + G.G_ROK + "-05-10', '6', 'RYB', 10.25)");
		var oSub = Okno<W_MesPredpisHlavnyPoplatok2015, W_MesPredpisSubPoplatok2015>("W MesPredpisHlavnyPoplatok2015");
		foreach (var (nMes, nPolozka, cTlacidlo) in new[] { (9, 1, "BTNSEP"), (9, 1, "BTNSEP"), (9, 2, "BTNSEP"), (5, 1, "BTNKVARTAL2"), (5, 1, "BTNMAJ") })
		{
			((ListView)oSub.GetControl("LISTVIEWDAN" + nMes)).SelectItem(nPolozka);
			User.Press(oSub, cTlacidlo);
		}
		Assert.True(1 == aOznamy.Count(c => c.Contains(" sa rovná zaúčtovanej sume ") && c.Contains("zaúčtovanie je blokované")), string.Join(" | ", aOznamy));
		Assert.Contains("Upozornenie: Predpis 133 za II.kvartál je zaúčtovaný sumou 10.25, zaúčtovanie je blokované.", aOznamy);
		Assert.Equal(new[] { 1, 1, 1, 0 }, new[] { "133 za 9.mesiac%' and suma=10.25", "JAS za 9.mesiac%' and suma=5", "133 za II.kvartál%' and suma=10.25",
			"133 za 5.mesiac%'" }.Select(c => Pocet("trans_dc", "popisdc like '(Predpis " + c)));
	}

	// the fees' window refuses a posted quarter of a fee: May's first fee (JAS) posts the II. quarter, pressed again it is blocked; the
	// second fee (133) posts Máj, and its II. quarter is then blocked by the posted month
	[Fact]
	public void OknoPoplatky2015_PostedQuarter_QuarterOfPostedMonth_AreBlocked()
	{
		Sql("insert into doklady (rodcis, a_rok, datdokl, druh, kspopl, suma) values (25002, '" + G.G_ROK + "', '" + G.G_ROK + "-05-10', '6', 'RYB', 10.25), (25003, '"
			+ G.G_ROK + "', '" + G.G_ROK + "-05-10', '6', 'JAS', 5)");
		var oSub = Okno<W_MesPredpisHlavnyPoplatok2015, W_MesPredpisSubPoplatok2015>("W MesPredpisHlavnyPoplatok2015");
		foreach (var (nPolozka, cTlacidlo) in new[] { (1, "BTNKVARTAL2"), (1, "BTNKVARTAL2"), (2, "BTNMAJ"), (2, "BTNKVARTAL2") })
		{
			((ListView)oSub.GetControl("LISTVIEWDAN5")).SelectItem(nPolozka);
			User.Press(oSub, cTlacidlo);
		}
		Assert.True(2 == aOznamy.Count(c => c.Contains(" sa rovná zaúčtovanej sume ") && c.Contains("zaúčtovanie je blokované")), string.Join(" | ", aOznamy));
		Assert.Equal(new[] { 1, 1, 0 }, new[] { "JAS za II.kvartál%' and suma=5", "133 za 5.mesiac%' and suma=10.25", "133 za II.kvartál%'" }
			.Select(c => Pocet("trans_dc", "popisdc like '(Predpis " + c)));
	}

	// a fee of the code list without text and accounts is listed, and its transfer is refused without posting
	[Fact]
	public void OknoPoplatky2015_FeeWithoutAccounts_TransferRefused()
	{
		Sql("insert into uctzdroj.cispopl (rok, ks, kspopl, nazov) values ('" + G.G_ROK + "', '025', 'T25', 'Test 025')");
		Sql("insert into doklady (rodcis, a_rok, datdokl, druh, kspopl, suma) values (25002, '" + G.G_ROK + "', '" + G.G_ROK + "-06-10', '6', 'T25', 7.25)");
		var oSub = Okno<W_MesPredpisHlavnyPoplatok2015, W_MesPredpisSubPoplatok2015>("W MesPredpisHlavnyPoplatok2015");
		((ListView)oSub.GetControl("LISTVIEWDAN6")).SelectItem(1);
		User.Press(oSub, "BTNJUN");
		Assert.Contains(aOznamy, c => c.Contains("nie je v číselníku poplatkov nastavená predkontácia"));
		Assert.Equal(0, Pocet("trans_dc", "suma=7.25 or umd='NIL' or udal='NIL'"));
	}

	// Poplatky > W StocneBeltabex, Oprava, the invoice button: the payer, not yet linked to the accounting address book,
	// is found there by name and chosen in the picker (AdresarOkno); the link is kept in the register
	[Fact]
	public void SewageInvoice_PayerChosenInTheAddressBookPicker()
	{
		Sql("insert into uctzdroj.adresar (id_adr, ico, nazfir1, ulica, pscmes) values (25003, '02500003', 'Test025 Firma', 'Hlavna 3', '90101 Mesto')");
		Sql("insert into evidpopl (rodcis, rc, priezvisko, meno, ulica, psc, prav) values (25003, '025003/0003', 'Test025', 'Jan', 'Hlavna 3', '90101', '.F.')");
		Sql("insert into stocne2026 (tmst, rodcis, rodcis1, priezvisko, vodsto1, obdobie1, datvyst1) values ('T025-S1', 25003, 1, 'Test025', 30, 'I. štvrťrok', '15.03.2026')");
		__Usual nRodcis = G.G_RODCIS;
		G.G_RODCIS = 25003;
		DialogWindow.ShowHook = d =>
		{
			((ListView)d.GetControl("LISTADRESY")).SelectItem(1);
			XSharp.RT.Functions.Send(d, "btnVyber");
		};
		try
		{
			var oZoznam = User.Menu(User.Shell, "Poplatky", "W StocneBeltabex");
			User.Menu(oZoznam, "Rôzne", "Oprava");
			var oOprava = User.Shell.GetAllChildren().Select(u => __Usual.ToObject(u)).OfType<W_StocneBeltabex>().Last(w => w != oZoznam);
			User.Press(oOprava, "ZAPISFAKTURY1");
			Assert.True(25003 == (int)UTILDZN.Functions.SelectValueNumeric("evidpopl", "idca", "rodcis=25003"), string.Join(" | ", aOznamy));
			oOprava.EndWindow();
			oZoznam.EndWindow();
		}
		finally
		{
			G.G_RODCIS = nRodcis;
			foreach (string c in new[] { "uctzdroj.polozky where idpredp in (select id from uctzdroj.predpisy where objed='6381125003')",
				"uctzdroj.trans_dc" + G.G_ROK + " where idhldc in (select id from uctzdroj.predpisy where objed='6381125003')",
				"uctzdroj.trans_hl" + G.G_ROK + " where id in (select id from uctzdroj.predpisy where objed='6381125003')",
				"uctzdroj.predpisy where objed='6381125003'", "stocne2026 where tmst='T025-S1'", "evidpopl where rodcis=25003", "uctzdroj.adresar where id_adr=25003" })
			{
				Sql("delete from " + c);
			}
		}
	}
}
