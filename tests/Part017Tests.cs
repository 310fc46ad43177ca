using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using XSharp;
using VO;
using Xunit;
using RT = XSharp.RT.Functions;


// Parts 017, 018, 011: bulk payments and their checks, the code-list window. Payers 17000-17999.
public class Part017Tests : IDisposable
{
	private readonly List<string> aSpravy = new List<string>();
	private int nOdpoved = 6;

	public Part017Tests()
	{
		Part014Tests.NastavPsa();	// the fee the settings start with, no window of another test open
		TextBox.Answer = t => { aSpravy.Add(t.Caption + ": " + t.Message); return nOdpoved; };
		DialogWindow.ShowHook = d => { };
		Zmaz();
		Sql("insert into evidpopl (rodcis, priezvisko, meno, ulica, psc, obec) values (17002, 'Platiteľ', 'Test', 'Hlavná 1', '90001', 'Obec')");
		Sql("insert into e_skratka2026 (rodcis, rodcis1, ks) values (17002, 2, '02')");
		Sql("insert into eskratka (rodcis, ks) values (17002, '31')");	// registered for the dog tax, as the payer searches ask
	}

	public void Dispose() => Zmaz();

	private static void Zmaz()
	{
		foreach (string c in new[] { "uhrady", "evidpopl", "e_skratka2026", "eskratka", "splatky", "zurnal" })
		{
			Sql("delete from " + c + " where rodcis between 17000 and 17999");
		}
		Sql("delete from cisvzn where tmst like '017-%' or kod = 'K17N'");
		Sql("delete from cisbanucet where tmst like '017-%'");
		Sql("delete from zurnal where rodcis=99999 and tmst in (select id from uhrady where rodcis=99999 and suma=17.17)");
		Sql("delete from uhrady where rodcis=99999 and suma=17.17");
		Sql("delete from uctzdroj.cispopl where ks='K1738'");
		foreach (string c in new[] { "trans_dc2026 where popisdc", "trans_ro2026 where popis", "trans_hl2026 where popis" })
		{
			Sql("delete from uctzdroj." + c + " like 'Uhrady za 17/11/2026%'");
		}
	}

	// the window the menu item opened (the payments window shows the clock window too)
	private static T Otvor<T>(params string[] aMenu) where T : Window
	{
		User.Menu(User.Shell, aMenu);
		return System.Windows.Forms.Application.OpenForms.Cast<System.Windows.Forms.Form>().Concat(User.Shell.__Form.MdiChildren).Select(f => f.Tag).OfType<T>().Last();
	}

	private static int Pocet(string cTab, string cWhere) => (int)UTILDZN.Functions.SelectPocet(cTab, cWhere);

	private static void Sql(string c)
	{
		User.Shell.StmtExec(c);
		User.Shell.Commit();
	}

	// Úhrady > PaymentsDialog, then Nový with a payment of the dog tax (KS 31, its kspopl 31) filled in.
	private PaymentsDialog NovaUhrada(int nVs, decimal nSuma, string cDruh)
	{
		var oOkno = (PaymentsDialog)__Usual.ToObject(RT.Send(User.Shell, "PaymentsDialog"));
		RT.Send(oOkno, "btnNovy");
		oOkno.FIELDPUT("KS", "31");
		oOkno.FIELDPUT("ICOM", nVs);
		oOkno.FIELDPUT("SUMAM", nSuma);
		oOkno.FIELDPUT("DRUHM", cDruh);
		oOkno.FIELDPUT("POPLATNIK", "Platiteľ Test");
		return oOkno;
	}

	[Fact]
	public void PaymentsDialog_ListsThisMonth_RecordsPaymentUnderTaxNumber()
	{
		string cDnes = DateTime.Today.ToString("dd/MM/yyyy");
		Sql("insert into uhrady (id, datuhr, datprev, suma, rodcis, rodcis1, kspopl, ks, okruh, dd, druh, stav, podnik) values ('"
			+ UTILDZN.Functions.ZistiTimeStamp() + "', '" + cDnes + "', '" + cDnes + "', 12, 17001, 1, '31', '31', 'DA', 'B01', '6', 'N', 'Test 017')");
		Sql("insert into uhrady (id, datuhr, datprev, suma, rodcis, rodcis1, kspopl, ks, okruh, dd, druh, stav, podnik) values ('"
			+ UTILDZN.Functions.ZistiTimeStamp() + "', '01/01/2025', '01/01/2025', 13, 17001, 1, '31', '31', 'DA', 'B01', '6', 'N', 'Test 017')");
		var oOkno = NovaUhrada(17002, 25.5m, " ");
		var oSub = (DataWindow)__Usual.ToObject(RT.IVarGet(oOkno, "oSFW_UHRADY_SUB"));
		Assert.Equal(1, ((DataServer)__Usual.ToObject(oSub.Server)).RecCount);
		RT.Send(oOkno, "BtnZAPIS");
		// the dog tax is checked from 2013 under the property tax (02): its number 2 becomes the contract number
		Assert.True(1 == Pocet("uhrady", "rodcis=17002 and rodcis1=2 and suma=25.5 and ks='31' and dd='B01' and stav='N' and datprev='" + cDnes + "'"), string.Join(" | ", aSpravy));
		Assert.Equal(1, Pocet("zurnal", "rodcis=17002 and tabulka='uhrady'"));
		Assert.Equal(2, ((DataServer)__Usual.ToObject(oSub.Server)).RecCount);
		Assert.Equal("DIS", HromadneUhrady.Functions.novy_edit);
		oOkno.EndWindow();
	}

	[Fact]
	public void BtnZAPIS_UnknownPayer_SavesNothing()
	{
		var oOkno = NovaUhrada(17099, 10m, " ");
		RT.Send(oOkno, "BtnZAPIS");
		Assert.Equal(0, Pocet("uhrady", "rodcis=17099"));
		Assert.Contains(aSpravy, s => s.Contains("nemá záznam v celkovej evidencii"));
		Assert.Equal("N", HromadneUhrady.Functions.novy_edit);
		oOkno.EndWindow();
	}

	[Fact]
	public void BtnZAPIS_Instalment_SavedWhenSumMatches_AskedWhenNot()
	{
		Sql("insert into splatky (a_rok, rok, ks, rodcis, pov_rodcis, splzvysok, splzvys1) values ('2026', '2026', '02', 17002, 2, 40, 20)");
		var oOkno = NovaUhrada(17002, 20m, "6");
		RT.Send(oOkno, "BtnZAPIS");
		Assert.Equal(1, Pocet("uhrady", "rodcis=17002 and rodcis1=2 and suma=20 and druh='6'"));
		aSpravy.Clear();
		nOdpoved = 7;
		RT.Send(oOkno, "btnNovy");
		oOkno.FIELDPUT("ICOM", 17002);
		oOkno.FIELDPUT("SUMAM", 33);
		oOkno.FIELDPUT("DRUHM", "6");
		RT.Send(oOkno, "BtnZAPIS");
		Assert.Equal(0, Pocet("uhrady", "rodcis=17002 and suma=33"));
		Assert.Contains(aSpravy, s => s.Contains("nemá v splátkovom kalendári"));
		oOkno.EndWindow();
	}

	[Fact]
	public void BtnZAPIS_Instalment_NoCalendar_Refused()
	{
		var oOkno = NovaUhrada(17002, 20m, "6");
		RT.Send(oOkno, "BtnZAPIS");
		Assert.Equal(0, Pocet("uhrady", "rodcis=17002"));
		Assert.Contains(aSpravy, s => s.Contains("nemá záznam v splátkach dane za psa"));
		oOkno.EndWindow();
	}

	[Fact]
	public void CiselnikVZN_EditSave_UpdatesRow_Delete_RemovesIt()
	{
		Sql("insert into cisvzn (tmst, ks, kod, cislo, text, datplatod, datplatdo) values ('017-1', '<02>', 'K17', '1/2026', 'VZN o dani', '01.01.2026', '31.12.2026')");
		var oOkno = (W_CiselnikOkno)__Usual.ToObject(RT.Send(User.Shell, "Číselník_VZN"));
		var oSrv = (DataServer)__Usual.ToObject(RT.IVarGet(RT.IVarGet(oOkno, "VznBrowserWindow"), "Server"));
		oSrv.GoTop();
		while (!oSrv.EoF && RT.AsString(oSrv.FieldGet("TMST")).Trim() != "017-1")
		{
			oSrv.Skip();
		}
		RT.Send(oOkno, "btnEdit");
		Assert.Equal("VZN o dani", RT.AsString(RT.IVarGet(oOkno, "Text")).Trim());
		oOkno.FIELDPUT("TEXT", "VZN o miestnych daniach");
		oOkno.FIELDPUT("CHKPES", true);
		RT.Send(oOkno, "btnSave");
		Assert.Equal(1, Pocet("cisvzn", "tmst='017-1' and text='VZN o miestnych daniach' and rozdel='<31>'"));
		oOkno = (W_CiselnikOkno)__Usual.ToObject(RT.Send(User.Shell, "Číselník_VZN"));
		oSrv = (DataServer)__Usual.ToObject(RT.IVarGet(RT.IVarGet(oOkno, "VznBrowserWindow"), "Server"));
		oSrv.GoTop();
		while (!oSrv.EoF && RT.AsString(oSrv.FieldGet("TMST")).Trim() != "017-1")
		{
			oSrv.Skip();
		}
		RT.Send(oOkno, "btnDelete");
		Assert.Equal(0, Pocet("cisvzn", "tmst='017-1'"));
		oOkno.EndWindow();
	}

	// Úhrady > PaymentsDialog: the day's payments of the bank document go to the accounting journal (one line per KS), marked exported
	[Fact]
	public void ExportDoUctovnictva_WritesJournalOfTheDay_MarksPaymentsExported()
	{
		foreach (int n in new[] { 12, 13 })
		{
			Sql("insert into uhrady (id, datuhr, datprev, suma, rodcis, rodcis1, kspopl, ks, okruh, dd, druh, stav) values ('"
				+ (string)UTILDZN.Functions.ZistiTimeStamp() + "', '16/11/2026', '17/11/2026', " + n + ", 17001, 1, '31', '31', 'DA', 'B01', ' ', 'N')");
		}
		var oOkno = Otvor<PaymentsDialog>("Úhrady", "PaymentsDialog");
		User.Type(oOkno, "DEN", "17");
		User.Type(oOkno, "MESIAC", "11");
		User.Type(oOkno, "EVCM", "E17");
		User.Press(oOkno, "BTNEXPUCT");
		Assert.True(1 == Pocet("uctzdroj.trans_dc2026", "popisdc='Uhrady za 17/11/2026, KS 31' and suma=25 and umd='221000' and udal='318'"), string.Join(" | ", aSpravy));
		Assert.Equal(1, Pocet("uctzdroj.trans_hl2026", "popis='Uhrady za 17/11/2026' and suma=25"));
		Assert.Equal(2, Pocet("uhrady", "rodcis=17001 and stav like 'E%' and trim(evc)='E17'"));
		oOkno.EndWindow();
	}

	// PaymentsDialog's second export check (btnKontrolaExportu1, no button of its own): the code's event is the one of the year checked,
	// though the code list holds the code for an earlier year with another event
	[Fact]
	public void KontrolaExportu1_CodeListedForSeveralYears_ComparesWithTheEventOfTheYear()
	{
		Sql("insert into uctzdroj.cispopl (rok, ks, kspopl, nazov, p_umd) values ('2025', 'K1738', '31', 'Test 017', '31799')");
		Sql("insert into uctzdroj.cispopl (rok, ks, kspopl, nazov, p_umd) values ('2026', 'K1738', '31', 'Test 017', '31717')");
		Sql("insert into uhrady (id, datuhr, datprev, suma, rodcis, rodcis1, kspopl, ks, okruh, dd, druh, stav) values ('"
			+ (string)UTILDZN.Functions.ZistiTimeStamp() + "', '16/11/2026', '17/11/2026', 25, 17003, 1, '31', 'K1738', 'DA', 'B01', ' ', 'E')");
		Sql("insert into uctzdroj.trans_hl2026 (id, okruh, datum, suma, popis) values ('H1738', 'DA', '17/11/2026', 25, 'Uhrady za 17/11/2026 K1738')");
		Sql("insert into uctzdroj.trans_dc2026 (idhldc, datum, udal, suma, popisdc) values ('H1738', '17/11/2026', '31717', 25, 'Uhrady za 17/11/2026, KS K1738')");
		string cDir = Directory.GetCurrentDirectory(), cTemp = Path.Combine(Path.GetTempPath(), "p017-" + Guid.NewGuid().ToString("N"));
		Directory.CreateDirectory(Path.Combine(cTemp, "c:", "talmelor"));	// c:\talmelor\kontrexp.txt, where the check writes its report
		Directory.SetCurrentDirectory(cTemp);
		try
		{
			var oOkno = Otvor<PaymentsDialog>("Úhrady", "PaymentsDialog");
			User.Type(oOkno, "DEN", "17");
			User.Type(oOkno, "MESIAC", "11");
			RT.Send(oOkno, "btnKontrolaExportu1");
			string cReport = File.ReadAllText(Path.Combine(cTemp, "c:", "talmelor", "kontrexp.txt"));
			Assert.True(System.Text.RegularExpressions.Regex.IsMatch(cReport, @"K1738 +25\.00 +25\.00 31717 +0\.00"), cReport);
			System.Windows.Forms.Application.OpenForms.Cast<System.Windows.Forms.Form>().Concat(User.Shell.__Form.MdiChildren).Last(f => f.Text.EndsWith("kontrexp.txt")).Close();
			oOkno.EndWindow();
		}
		finally
		{
			Directory.SetCurrentDirectory(cDir);
			Directory.Delete(cTemp, true);
		}
	}

	private static string Platba(int nRodcis, decimal nSuma, string cStav)
	{
		string cId = (string)UTILDZN.Functions.ZistiTimeStamp();
		Sql("insert into uhrady (id, datuhr, datprev, suma, rodcis, rodcis1, kspopl, ks, okruh, dd, druh, stav, varsym, ico) values ('" + cId + "', '"
			+ DateTime.Today.ToString("dd/MM/yyyy") + "', '" + DateTime.Today.ToString("dd/MM/yyyy") + "', " + nSuma + ", " + nRodcis + ", 2, '31', '31', 'DA', 'B01', ' ', '"
			+ cStav + "', ' 31 2" + nRodcis + "', '      " + nRodcis + "')");
		return cId;
	}

	// the payments window with the list's current row on the payment cId, as a click on it
	private static PaymentsDialog NaRiadku(string cId)
	{
		var oOkno = Otvor<PaymentsDialog>("Úhrady", "PaymentsDialog");
		var oSrv = (DataServer)__Usual.ToObject(((DataWindow)__Usual.ToObject(RT.IVarGet(oOkno, "oSFW_UHRADY_SUB"))).Server);
		oSrv.GoTop();
		while (!oSrv.EoF && RT.AsString(oSrv.FieldGet("ID")).Trim() != cId)
		{
			oSrv.Skip();
		}
		return oOkno;
	}

	[Fact]
	public void Zmena_Zapis_FindsPayerByVS_KeepsVarsymAndIco()
	{
		string cId = Platba(17002, 15m, "N    ");
		var oOkno = NaRiadku(cId);
		User.Press(oOkno, "BTNZMENA");
		Assert.Equal("Platiteľ", RT.AsString(oOkno.FIELDGET("POPLATNIK")).Trim());
		User.Type(oOkno, "SUMAM", "40");
		User.Press(oOkno, "BTNZAPIS");
		Assert.True(1 == Pocet("uhrady", "id='" + cId + "' and suma=40 and varsym=' 31 217002' and ico='      17002' and podnik like 'Platiteľ%'"), string.Join(" | ", aSpravy));
		oOkno.EndWindow();
	}

	[Fact]
	public void Vymaz_DeletesPaymentNotExported_RefusesExported()
	{
		string cId1 = Platba(17002, 15m, "N    "), cId2 = Platba(17002, 16m, "E    ");
		var oOkno = NaRiadku(cId1);
		User.Press(oOkno, "BTNVYMAZ");
		Assert.Equal(0, Pocet("uhrady", "id='" + cId1 + "'"));
		Assert.Equal(1, Pocet("zurnal", "tmst='" + cId1 + "' and operacia='D'"));
		oOkno.EndWindow();
		oOkno = NaRiadku(cId2);
		User.Press(oOkno, "BTNVYMAZ");
		Assert.Equal(1, Pocet("uhrady", "id='" + cId2 + "'"));
		Assert.Contains(aSpravy, c => c.Contains("možno ju len stornovať"));
		oOkno.EndWindow();
	}

	[Fact]
	public void Neznamy_SavesPaymentOfUnknownPayer_OpustiClosesWithoutRegister()
	{
		var oOkno = Otvor<PaymentsDialog>("Úhrady", "PaymentsDialog");
		User.Press(oOkno, "BTNNOVY");
		User.Type(oOkno, "KS", "31");
		User.Press(oOkno, "BTNNEZNAMY");
		User.Type(oOkno, "SUMAM", "17.17");
		User.Press(oOkno, "BTNZAPIS");
		Assert.True(1 == Pocet("uhrady", "rodcis=99999 and suma=17.17 and podnik='Neznámy poplatník'"), string.Join(" | ", aSpravy));
		Global.Functions.oEvidOknoBr = null;
		User.Press(oOkno, "BTNOPUSTI");
		Assert.DoesNotContain(oOkno, User.Shell.__Form.MdiChildren.Select(f => f.Tag));
	}

	// Úhrady > InfoBrowserUhr: the prescriptions of the payer chosen in the register, each column once
	[Fact]
	public void InfoBrowserUhr_FromMenu_ShowsCurrentPayer_AllKeepsColumns()
	{
		Sql("insert into splatky (a_rok, rok, ks, rodcis, pov_rodcis, suma, splzvysok, splzvys1) values ('2026', '2026', '02', 17002, 2, 40, 40, 20)");
		Global.Functions.G_RODCIS = 17002;
		try
		{
			var oOkno = Otvor<InfoBrowserUhr>("Úhrady", "InfoBrowserUhr");
			var oBrowser = (bTools.bBrowser.bBrowser)__Usual.ToObject(RT.IVarGet(oOkno, "oDCbBrowser1"));
			Assert.Equal(8, oBrowser.ColumnCount);
			Assert.Equal(1, ((DataServer)__Usual.ToObject(oBrowser.Server)).RecCount);
			User.Menu(oOkno, "Všetky", "Aj zaplatený predpis");
			Assert.Equal(8, oBrowser.ColumnCount);
			oOkno.EndWindow();
		}
		finally
		{
			Global.Functions.G_RODCIS = __Usual._NIL;
		}
	}

	// Úhrady > InfoBrowserUhr for a payer with a plan, then for one without: "Zadaný VS nemá predpis", none of the first payer's rows
	[Fact]
	public void InfoBrowserUhr_PayerWithoutAPlanAfterOneWithAPlan_ShowsNoneOfItsRows()
	{
		Sql("insert into splatky (a_rok, rok, ks, rodcis, pov_rodcis, suma, splzvysok, splzvys1) values ('2026', '2026', '02', 17002, 2, 70, 70, 35)");
		Sql("insert into evidpopl (rodcis, priezvisko, meno, ulica, psc, obec) values (17001, 'Bezpredpisu', 'Test', 'Hlavná 2', '90001', 'Obec')");
		Global.Functions.G_RODCIS = 17002;
		try
		{
			var oBrowser = (bTools.bBrowser.bBrowser)__Usual.ToObject(RT.IVarGet(Otvor<InfoBrowserUhr>("Úhrady", "InfoBrowserUhr"), "oDCbBrowser1"));
			Assert.Equal(1, ((DataServer)__Usual.ToObject(oBrowser.Server)).RecCount);
			Global.Functions.G_RODCIS = 17001;
			var oOkno = Otvor<InfoBrowserUhr>("Úhrady", "InfoBrowserUhr");
			Assert.Contains(aSpravy, c => c.Contains("Zadaný VS nemá predpis"));
			oBrowser = (bTools.bBrowser.bBrowser)__Usual.ToObject(RT.IVarGet(oOkno, "oDCbBrowser1"));
			Assert.True(oBrowser.Server.IsNil || ((DataServer)__Usual.ToObject(oBrowser.Server)).RecCount == 0);
			oOkno.EndWindow();
		}
		finally
		{
			Global.Functions.G_RODCIS = __Usual._NIL;
		}
	}

	// Úhrady > InfoBrowserUhr in a year before 2011, whose tables are not told apart by a_rok: the payer's plan and its interest are listed
	[Fact]
	public void InfoBrowserUhr_YearBefore2011_ListsPlanAndInterest()
	{
		Sql("create table if not exists e_skratka (rodcis numeric(10), rodcis1 numeric(10), ks varchar(10))");
		Sql("insert into e_skratka (rodcis, rodcis1, ks) values (17002, 2, '02')");
		Sql("insert into splatky (a_rok, rok, ks, rodcis, pov_rodcis, suma, splzvysok, splzvys1) values ('2010', '2010', '02', 17002, 2, 40, 40, 20)");
		Sql("insert into urok1 (a_rok, ks, rodcis, pov_rodcis, sumapen, zvysok) values ('2010', '02', 17002, 2, 5, 5)");
		string cRok = Global.Functions.G_ROK;
		Global.Functions.G_ROK = "2010";
		Global.Functions.G_RODCIS = 17002;
		try
		{
			var oOkno = Otvor<InfoBrowserUhr>("Úhrady", "InfoBrowserUhr");
			var oBrowser = (bTools.bBrowser.bBrowser)__Usual.ToObject(RT.IVarGet(oOkno, "oDCbBrowser1"));
			Assert.Empty(aSpravy);
			Assert.Equal(2, ((DataServer)__Usual.ToObject(oBrowser.Server)).RecCount);
			oOkno.EndWindow();
		}
		finally
		{
			Global.Functions.G_ROK = cRok;
			Global.Functions.G_RODCIS = __Usual._NIL;
			Sql("delete from e_skratka where rodcis=17002");
			Sql("delete from urok1 where rodcis=17002");
		}
	}

	// Číselníky > Číselník VZN: Pridať, the fields, the Rozdelenie the KS <02> opens, Zapísať
	[Fact]
	public void CiselnikVZN_Pridat_InsertsRow()
	{
		var oOkno = Otvor<W_CiselnikOkno>("Číselníky", "Číselník VZN");
		User.Press(oOkno, "BTNADD");
		Assert.False(User.Control(oOkno, "CHKPES").__Control.Enabled);
		User.Type(oOkno, "KS", "<02>");
		Assert.True(User.Control(oOkno, "CHKBSP").__Control.Enabled && User.Control(oOkno, "CHKPES").__Control.Enabled);
		User.Check(oOkno, "CHKBSP", true);
		User.Check(oOkno, "CHKPES", true);
		User.Type(oOkno, "KOD", "K17N");
		User.Type(oOkno, "CISLO", "17/2026");
		User.Type(oOkno, "TEXT", "VZN 017");
		User.Type(oOkno, "DATPLATOD", "01.01.2026");
		User.Press(oOkno, "BTNSAVE");
		Assert.Equal(1, Pocet("cisvzn", "kod='K17N' and ks='<02>' and cislo='17/2026' and text='VZN 017' and datplatod='01.01.2026' and rozdel='<2><31>'"));
	}

	// Číselníky > Číselník bankových účtov: Opraviť a row, Zapísať
	[Fact]
	public void CiselnikBankovychUctov_Opravit_UpdatesAccount()
	{
		Sql("insert into cisbanucet (tmst, ks, iban, bic, konsym, datplatod, datplatdo) values ('017-B1', '<31>', 'SK3112000000198742637541', 'SUBASKBX', '0558', '01.01.2026', '')");
		var oOkno = Otvor<W_CiselnikOkno>("Číselníky", "Číselník bankových účtov");
		var oSrv = (DataServer)__Usual.ToObject(RT.IVarGet(RT.IVarGet(oOkno, "oSFW_CiselnikOkno_BanUcet"), "Server"));
		oSrv.GoTop();
		while (!oSrv.EoF && RT.AsString(oSrv.FieldGet("TMST")).Trim() != "017-B1")
		{
			oSrv.Skip();
		}
		User.Press(oOkno, "BTNEDIT");
		Assert.Equal("SUBASKBX", User.Control(oOkno, "BIC").__Control.Text);
		User.Type(oOkno, "BIC", "TATRSKBX");
		User.Type(oOkno, "DATPLATDO", "31.12.2026");
		User.Press(oOkno, "BTNSAVE");
		Assert.Equal(1, Pocet("cisbanucet", "tmst='017-B1' and bic='TATRSKBX' and iban='SK3112000000198742637541' and datplatdo='31.12.2026'"));
	}

	// Nový with two payers of one birth-number prefix: leaving RČ opens the picker (W_Evidpopl), the payer chosen there fills the
	// window; a surname that finds one payer fills the window with him; the picker left by Opusti leaves no payer (not the one picked before)
	[Fact]
	public void Novy_LookupOfSeveralPayers_ThePickedOneFills_SurnameOfOneFillsHim_OpustiNone()
	{
		Sql("insert into evidpopl (rodcis, rc, priezvisko, meno, ulica, psc, obec, nazov, prav) values (17010, '7001011710', 'Dvojník', 'Ján', 'Horná 10', '90010', 'Obec', 'Obec', '.F.'), "
			+ "(17011, '7001011711', 'Dvojníková', 'Eva', 'Dolná 11', '90011', 'Mesto', 'Mesto', '.F.')");
		Sql("insert into " + Global.Functions.G_DBESKRATKA + " (rodcis, ks) values (17010, '" + Global.Functions.G_INDKS[0] + "'), (17011, '" + Global.Functions.G_INDKS[0] + "')");	// the fee's payers
		var oOkno = Otvor<PaymentsDialog>("Úhrady", "PaymentsDialog");
		User.Press(oOkno, "BTNNOVY");
		DialogWindow.ShowHook = d =>
		{
			var oZoznam = (DataServer)__Usual.ToObject(((DataWindow)__Usual.ToObject(RT.IVarGet(d, "oSFW_EVIDPOPL_SUB"))).Server);
			oZoznam.GoTop();
			while (!oZoznam.EoF && (int)RT.Val(RT.AsString(oZoznam.FieldGet("RODCIS"))) != 17011) oZoznam.Skip();
			RT.Send(d, "btnPrenos");
		};
		User.Type(oOkno, "RC", "7001011");
		Assert.Equal(17011, (int)RT.Val(RT.AsString(oOkno.FIELDGET("ICOM"))));
		Assert.Equal(("Dvojníková Eva", "Dolná 11", "90011  Mesto"), (RT.AsString(oOkno.FIELDGET("POPLATNIK")).Trim(), RT.AsString(oOkno.FIELDGET("ULICA")).Trim(), RT.AsString(oOkno.FIELDGET("PSCMESTO")).Trim()));
		User.Press(oOkno, "BTNNULL");
		User.Press(oOkno, "BTNNOVY");
		User.Type(oOkno, "POPLATNIK", "Dvojníko");
		Assert.Equal(17011, (int)RT.Val(RT.AsString(oOkno.FIELDGET("ICOM"))));
		Assert.Equal(("Dvojníková Eva", "Dolná 11", false), (RT.AsString(oOkno.FIELDGET("POPLATNIK")).Trim(), RT.AsString(oOkno.FIELDGET("ULICA")).Trim(), (bool)oOkno.FIELDGET("CBPO")));
		User.Press(oOkno, "BTNNULL");
		User.Press(oOkno, "BTNNOVY");
		DialogWindow.ShowHook = d => RT.Send(d, "btnOpusti");
		User.Type(oOkno, "RC", "7001011");
		DialogWindow.ShowHook = null;
		Assert.Equal(0, (int)RT.Val(RT.AsString(oOkno.FIELDGET("ICOM"))));
		oOkno.EndWindow();
	}

	// Nový, a birth-number prefix of two payers of whom one is registered for the fee (eskratka): he alone is found and
	// fills the window, no picker opens
	[Fact]
	public void Novy_BirthNumberSearch_OffersOnlyThePayersOfTheFee()
	{
		Sql("insert into evidpopl (rodcis, rc, priezvisko, meno, ulica, psc, obec, nazov, prav) values (17012, '7002021712', 'Zapísaný', 'Ján', 'Horná 12', '90012', 'Obec', 'Obec', '.F.'), "
			+ "(17013, '7002021713', 'Nezapísaný', 'Eva', 'Dolná 13', '90013', 'Mesto', 'Mesto', '.F.')");
		Sql("insert into " + Global.Functions.G_DBESKRATKA + " (rodcis, ks) values (17012, '" + Global.Functions.G_INDKS[0] + "')");
		var oOkno = Otvor<PaymentsDialog>("Úhrady", "PaymentsDialog");
		User.Press(oOkno, "BTNNOVY");
		bool lZoznam = false;
		DialogWindow.ShowHook = d => lZoznam = true;
		User.Type(oOkno, "RC", "7002021");
		DialogWindow.ShowHook = null;
		Assert.False(lZoznam);
		Assert.Equal((17012, "Zapísaný Ján"), ((int)RT.Val(RT.AsString(oOkno.FIELDGET("ICOM"))), RT.AsString(oOkno.FIELDGET("POPLATNIK")).Trim()));
		oOkno.EndWindow();
	}

	// Storno of an exported payment: a counter-row, and the original's state 'E' becomes 'ET' and blanks (SQL Server's
	// left(STAV,1)+'T'+right(STAV,3) of char(5)), so a second storno is refused
	[Fact]
	public void Storno_ExportedPayment_CounterRow_OriginalMarkedET()
	{
		string cId = Platba(17002, 15m, "E    ");
		var oOkno = NaRiadku(cId);
		User.Press(oOkno, "BTNSTORNO");
		Assert.True(1 == Pocet("uhrady", "id='" + cId + "' and stav='ET' and kspopl='00'"), string.Join(" | ", aSpravy));
		Assert.Equal(1, Pocet("uhrady", "rodcis=17002 and suma=-15"));
		oOkno.EndWindow();
	}

	// Nový: leaving the VS looks the payer up; the kind chosen in the combo gives its code
	[Fact]
	public void Novy_LeavingVS_FindsPayer_KindComboSetsCode()
	{
		var oOkno = Otvor<PaymentsDialog>("Úhrady", "PaymentsDialog");
		User.Press(oOkno, "BTNNOVY");
		User.Type(oOkno, "ICOM", "17002");
		Assert.Equal("Platiteľ", RT.AsString(oOkno.FIELDGET("POPLATNIK")).Trim());
		Assert.Equal("Hlavná 1", RT.AsString(oOkno.FIELDGET("ULICA")).Trim());
		User.Type(oOkno, "DRUHUHR", "6 Predpis");
		Assert.Equal("6", RT.AsString(oOkno.FIELDGET("DRUHM")).Trim());
		oOkno.EndWindow();
	}

	// Úhrady > PaymentsDialog, KS 31, Nový and kind 6 typed in Druh (payer 17002 has an instalment plan for it)
	private PaymentsDialog NovaDruhu6()
	{
		Sql("insert into splatky (a_rok, rok, ks, rodcis, pov_rodcis, splzvysok, splzvys1) values ('2026', '2026', '02', 17002, 2, 40, 20)");
		var oOkno = Otvor<PaymentsDialog>("Úhrady", "PaymentsDialog");
		User.Type(oOkno, "KS", "31");
		User.Press(oOkno, "BTNNOVY");
		User.Type(oOkno, "DRUHM", " 6");
		return oOkno;
	}

	// Nový, then the kind typed in Druh beside the blank Nový left there: it is taken, and the payment is saved under it
	[Fact]
	public void Novy_KindTypedInDruh_TakenAndSaved()
	{
		var oOkno = NovaDruhu6();
		Assert.Equal("6 Predpis", RT.AsString(oOkno.FIELDGET("DRUHUHR")));
		User.Type(oOkno, "ICOM", "17002");
		User.Type(oOkno, "SUMAM", "20");
		User.Press(oOkno, "BTNZAPIS");
		Assert.True(1 == Pocet("uhrady", "rodcis=17002 and suma=20 and druh='6' and varsym='631 217002'"), string.Join(" | ", aSpravy));
		oOkno.EndWindow();
	}

	// "Pamätaj druh" ticked at a kind-6 payment saved, then Nový: Druh holds 6 again and stays disabled, and the next
	// payment is saved under it
	[Fact]
	public void PamatajDruh_Novy_FillsTheKindSavedLast_TheNextPaymentTakesIt()
	{
		var oOkno = NovaDruhu6();
		User.Check(oOkno, "PAMATAJDRUH", true);
		User.Type(oOkno, "ICOM", "17002");
		User.Type(oOkno, "SUMAM", "20");
		User.Press(oOkno, "BTNZAPIS");
		User.Press(oOkno, "BTNNOVY");
		Assert.Equal(("6", "6 Predpis", false), (RT.AsString(oOkno.FIELDGET("DRUHM")).Trim(), RT.AsString(oOkno.FIELDGET("DRUHUHR")), User.Control(oOkno, "DRUHM").__Control.Enabled));
		User.Type(oOkno, "ICOM", "17002");
		User.Type(oOkno, "SUMAM", "21");
		User.Press(oOkno, "BTNZAPIS");
		Assert.True(1 == Pocet("uhrady", "rodcis=17002 and suma=21 and druh='6' and popis='Predpis'"), string.Join(" | ", aSpravy));
		oOkno.EndWindow();
	}

	// KS 31 chosen in the payments window, a fee list of another code (sewage, 38) brought to the front, then the payments window
	// again: the payment of a payer registered for 31 is found and saved under 31
	[Fact]
	public void Zapis_AfterAnotherFeeListInFront_SavesUnderTheKSChosen()
	{
		User.CloseWindows();
		User.Shell.Show();	// the windows open inside it, the one clicked comes to the front
		var oOkno = Otvor<PaymentsDialog>("Úhrady", "PaymentsDialog");
		User.Type(oOkno, "KS", "31");
		var oZoznam = User.Menu(User.Shell, "Poplatky", "W StocneEvlaDor");
		oOkno.__Form.Activate();
		User.Press(oOkno, "BTNNOVY");
		User.Type(oOkno, "ICOM", "17002");
		User.Type(oOkno, "SUMAM", "21");
		User.Press(oOkno, "BTNZAPIS");
		Assert.True(1 == Pocet("uhrady", "rodcis=17002 and suma=21 and ks='31' and kspopl='31' and varsym=' 31 217002'"), string.Join(" | ", aSpravy));
		oZoznam.EndWindow();
		oOkno.EndWindow();
	}

	// Zruš hľadanie clears what the payer lookup filled
	[Fact]
	public void ZrusHladanie_ClearsThePayerFound()
	{
		var oOkno = Otvor<PaymentsDialog>("Úhrady", "PaymentsDialog");
		User.Press(oOkno, "BTNNOVY");
		User.Type(oOkno, "ICOM", "17002");
		User.Press(oOkno, "BTNNULUJHLADAJ");
		Assert.Equal((0, "", "", ""), ((int)RT.Val(RT.AsString(oOkno.FIELDGET("ICOM"))), RT.AsString(oOkno.FIELDGET("POPLATNIK")).Trim(),
			RT.AsString(oOkno.FIELDGET("ULICA")).Trim(), RT.AsString(oOkno.FIELDGET("PSCMESTO")).Trim()));
		oOkno.EndWindow();
	}
}
