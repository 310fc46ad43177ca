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
	private static readonly Lazy<ShellOkno> oShell = new Lazy<ShellOkno>(() => G.oShellOkno
		?? DANZNEH.Exe.Start.Spusti(Path.Combine(Path.GetDirectoryName(typeof(DANZNEH.Exe.Start).Assembly.Location), "DANZNEH.ini")));
	private const int RODCIS = 36001;
	private readonly string cVerzia, cRok;
	private readonly string[] aFormat, aFormatBezRoku;
	private string cSprava = "";

	public Part036Tests()
	{
		var s = oShell.Value;
		cVerzia = G.G_VERSION; cRok = G.G_ROK; aFormat = G.G_FORMAT; aFormatBezRoku = G.G_FORMAT_BEZ_ROK;
		G.G_VERSION = "Dratadex"; G.G_ROK = "2026"; G.G_RODCIS = RODCIS; G.G_CelkovyPohlad = false; G.PAR_INDEX = "";
		TextBox.Answer = t => { cSprava += t.Caption + ": " + t.Message + "\n"; return 6; };
		DialogWindow.ShowHook = d => (d as DialogPrepocet)?.Rozdiel();
		Sql("delete from koef where rok='2026' and skratka='SMK' and popis like '%036'");
		Sql("insert into koef (rok, skratka, druh, popis, pzakl, ppodn, pobyv, param1, param2) values ('2026', 'SMK', 'a1', '120 l 036', 36.5, 0, 0, 120, 0), ('2026', 'SMK', 'b1', 'vrece 036', 20, 0, 0, 0, 0)");
		Sql("delete from odpady2026 where rodcis between 36000 and 36999");
		Sql("insert into odpady2026 (tmst, rodcis, rodcis1, priezvisko, typ_odpad, od1, do1, pocetnadob, pocet25, uhrp_dan) values ('T036-1', 36001, 1, 'Test036', '120 l 036', '01.01.2026', '31.12.2026', 2, 120, 25)");
	}

	public void Dispose()
	{
		Sql("delete from odpady2026 where rodcis between 36000 and 36999");
		Sql("delete from zurnal where rodcis between 36000 and 36999");
		Sql("delete from koef where rok='2026' and skratka='SMK' and popis like '%036'");
		Sql("delete from stocne2026 where rodcis between 36000 and 36999");
		Sql("delete from koef where rok='2026' and skratka='SME' and druh like '036%'");
		G.G_VERSION = cVerzia; G.G_ROK = cRok; G.G_FORMAT = aFormat; G.G_FORMAT_BEZ_ROK = aFormatBezRoku;
		TextBox.Answer = null; DialogWindow.ShowHook = null;
	}

	private static void Sql(string c)
	{
		Assert.True(oShell.Value.StmtExec(c));
		oShell.Value.Commit();
	}

	private static W_OdpadyDratadex Otvor() => (W_OdpadyDratadex)__Usual.ToObject(XSharp.RT.Functions.Send(oShell.Value, "W_OdpadyDratadex"));

	private static __Usual Pole(string c) => U.SelectValueNumeric("odpady2026", c, "tmst='T036-1'");

	[Fact]
	public void Menu_OpensWasteWindowOfPayer_BulkRecalculationSavesFeeFromRates()
	{
		var oOkno = Otvor();
		Assert.Equal("odpady2026", G.G_FORMAT[0]);
		Assert.Equal(1, ((SQLSelect)oOkno.Server).RecCount);
		Assert.Equal("Test036", XSharp.Core.Functions.AllTrim((string)oOkno.FIELDGET(new __Symbol("priezvisko"))));
		oOkno.Užívateľ__1();
		// 2 bins of 36.50 for the whole year, 120 emptyings: discount 2 x 2.00 (under 150), no surcharge
		Assert.Equal(69.0, (double)Pole("p_dan"));
		Assert.Equal(73.0, (double)Pole("poplatok"));
		Assert.Equal(44.0, (double)Pole("zvysp_dan"));
		Assert.Equal(1, (int)U.SelectPocet("zurnal", "tmst='T036-1' and operacia='U' and hodnota=69"));
		oOkno.EndWindow();
	}

	[Fact]
	public void CheckOnly_ReportsDifferenceWithoutSaving()
	{
		var oOkno = Otvor();
		oOkno.Užívateľ__2();
		Assert.Equal(0.0, (double)Pole("p_dan"));
		Assert.Contains("69.00", File.ReadAllText(Path.Combine(G.G_TEMP_TXT, "zobraz.txt")));
		oOkno.EndWindow();
	}

	[Fact]
	public void ReliefAboveFee_IsRefused_PartOfYearIsProrated()
	{
		Sql("update odpady2026 set ulava=500, od1='01.07.2026' where tmst='T036-1'");
		var oOkno = Otvor();
		__Usual nDan = oOkno.PrepocetDane();
		Assert.Contains("úľava nesmie byť väčšia", cSprava);
		// 184 of 365 days: 36.50 / 365 x 184 x 2 = 36.80, minus 4.00 discount
		Assert.Equal(32.8, (double)nDan, 2);
		Assert.Equal(0.0, (double)oOkno.FIELDGET(new __Symbol("ulava")), 2);
		oOkno.EndWindow();
	}

	[Fact]
	public void UnknownWasteKind_IsReported()
	{
		Sql("update odpady2026 set typ_odpad='nezname' where tmst='T036-1'");
		var oOkno = Otvor();
		Assert.Equal(-1, (int)oOkno.PrepocetDane());
		Assert.Contains("Nenašiel sa v číselníku", cSprava);
		oOkno.EndWindow();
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
		Sql("insert into koef (rok, skratka, druh, popis, pzakl, ppodn, pobyv, param1, param2) values ('2026', 'SME', '036a', 'Vodné', 1.5, 1.4, 0, 1.3, 1.2), ('2026', 'SME', '036b', 'Stočné', 1, 1, 0, 1, 0.8), ('2026', 'SME', '036c', 'Minulý rok', 0, 0, 0, 0, 5)");
		Sql("insert into stocne2026 (tmst, rodcis, rodcis1, priezvisko, pocstav, konstav3, platvodne1, platstocne1, uhrp_dan) values ('T036-S1', 36001, 1, 'Test036', 100, 130, 'A', 'A', 20)");
		var oZoznam = (W_StocneDratadex)__Usual.ToObject(XSharp.RT.Functions.Send(oShell.Value, "W_StocneDratadex"));
		Assert.Equal("stocne2026", G.G_FORMAT[0]);
		oZoznam.Rôzne_Oprava();
		var oOprava = oShell.Value.GetAllChildren().Select(u => __Usual.ToObject(u)).OfType<W_StocneDratadex>().Last(w => w != oZoznam);
		// 30 m3 in the first period: water 30 x 1.20, sewage 30 x 0.80, plus last year's 5.00
		Assert.Equal(65.0, (double)oOprava.PrepocetDane(), 2);
		Assert.True(((SQLSelect)oOprava.Server).Commit());
		Assert.Equal(65.0, (double)U.SelectValueNumeric("stocne2026", "p_dan", "tmst='T036-S1'"));
		Assert.Equal(45.0, (double)U.SelectValueNumeric("stocne2026", "zvysp_dan", "tmst='T036-S1'"));
		oOprava.EndWindow();
		oZoznam.EndWindow();
	}
}
