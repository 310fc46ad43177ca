using System;
using System.Collections.Generic;
using System.IO;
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
	private static readonly Lazy<ShellOkno> oShell = new Lazy<ShellOkno>(() =>
		DANZNEH.Exe.Start.Spusti(Path.Combine(Path.GetDirectoryName(typeof(DANZNEH.Exe.Start).Assembly.Location), "DANZNEH.ini")));
	private readonly List<string> aOznamy = new List<string>();

	public Part025Tests()
	{
		oShell.Value.Show();
		TextBox.Answer = t => { aOznamy.Add(t.Caption + ": " + t.Message); return 6; };
		Sql("delete from doklady where rodcis between 25000 and 25999");
		Sql("insert into doklady (rodcis, a_rok, datdokl, druh, kspopl, suma, byty, stavby, pozemky) values (25001, '" + G.G_ROK + "', '" + G.G_ROK + "-03-10', '6', '02', 120.5, 20, 40, 60.5)");
	}

	public void Dispose()
	{
		TextBox.Answer = null;
		DialogWindow.ShowHook = null;
		Sql("delete from uctzdroj.adresar where id_adr between 25000 and 25999");
		Sql("delete from doklady where rodcis between 25000 and 25999");
		Sql("delete from uctzdroj.trans_hl" + G.G_ROK + " where id in (select idhldc from uctzdroj.trans_dc" + G.G_ROK + " where popisdc like '(Predpis dzn% za 3.mesiac%' and suma=120.5)");
		Sql("delete from uctzdroj.trans_dc" + G.G_ROK + " where " + MAREC);
	}

	private static void Sql(string cSql)
	{
		Assert.True(oShell.Value.StmtExec(cSql));
		oShell.Value.Commit();
	}

	private static W_MesPredpisSub2019 OtvorOkno()
	{
		var oOkno = (W_MesPredpisHlavny2019)__Usual.ToObject(oShell.Value.NoMethod(new __Symbol("W_MesPredpisHlavny2019")));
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
		Assert.False((bool)oShell.Value.PrezeranieZostavy(Path.Combine(Path.GetTempPath(), "nie_je_025.rpt")));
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
	}
}
