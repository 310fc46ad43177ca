using System;
using System.IO;
using System.Linq;
using XSharp;
using Xunit;
using G = Global.Functions;

// Parts 007 (EmailDLL: e-mail dialog, e-government notifications and filings, TELVEREL journal, PayBySquare),
// 032 (fishing permits, nursery fees, public space, TELVEREL options), through the shell's menu commands.
public class Part007Tests : IDisposable
{
	/// <summary>The messages the program shows during a test (answered OK, or by nOdpoved).</summary>
	private readonly System.Collections.Generic.List<string> aSpravy = new System.Collections.Generic.List<string>();
	private int nOdpoved = 1;

	public Part007Tests()
	{
		Assert.NotNull(Shell);
		VO.TextBox.Answer = t => { aSpravy.Add(t.Caption + ": " + t.Message); return nOdpoved; };
	}

	public void Dispose() => VO.TextBox.Answer = null;

	private static ShellOkno Shell => G.oShellOkno ?? DANZNEH.Exe.Start.Spusti(Path.Combine(Path.GetDirectoryName(typeof(DANZNEH.Exe.Start).Assembly.Location), "DANZNEH.ini"));

	private static string Priecinok()
	{
		vs2012lib.Miesto.Priecinok = Path.Combine(Path.GetTempPath(), "p007-" + Guid.NewGuid().ToString("N"));
		Directory.CreateDirectory(vs2012lib.Miesto.Priecinok);
		return vs2012lib.Miesto.Priecinok;
	}

	private static void Sql(string c)
	{
		Assert.True(Shell.StmtExec(c));
		Shell.Commit();
	}

	[Fact]
	public void EmailOkno_FromMenu_SendCopiesTheFields()
	{
		EmailOkno oOkno = null;
		VO.DialogWindow.ShowHook = d =>
		{
			oOkno = (EmailOkno)d;
			oOkno.NaplnOkno("Predmet", "urad@obec.example", "obcan@obec.example", "Text správy", new __Array("a.pdf", "b.doc"));
			oOkno.btnSend();
		};
		try
		{
			Shell.NoMethod(new __Symbol("EmailOkno"));
		}
		finally
		{
			VO.DialogWindow.ShowHook = null;
		}
		Assert.True(oOkno.E_Send);
		Assert.Equal(("urad@obec.example", "obcan@obec.example", "Predmet", "Text správy"), (oOkno.E_FROM, oOkno.E_TO, oOkno.E_SUBJECT, oOkno.E_TEXT));
	}

	[Fact]
	public void WS_Notifikacia_ByEmail_WritesTheMessageToTheMailFolder_WithoutAddressAsksAndSendsNothing()
	{
		string cDir = Priecinok();
		G.GEmail = "obcan@obec.example";
		Assert.True((bool)EmailDLL.Functions.WS_Notifikacia("7001", "Rozhodnutie", "Vaše rozhodnutie je pripravené", true));
		string cSprava = File.ReadAllText(Directory.GetFiles(Path.Combine(cDir, "posta")).Single());
		Assert.Contains("To: obcan@obec.example", cSprava);
		Assert.Contains("Subject: Rozhodnutie", cSprava);
		G.GEmail = "";
		nOdpoved = 7;
		Assert.False((bool)EmailDLL.Functions.WS_Notifikacia("7001", "Rozhodnutie", "x", true));
		Assert.Contains("Emailová adresa nie je zadaná", aSpravy.Single());
		Assert.Single(Directory.GetFiles(Path.Combine(cDir, "posta")));
	}

	[Fact]
	public void Filings_ListedDownloadedAndConfirmed_FromTheLocalMailbox()
	{
		string cDir = Priecinok();
		Directory.CreateDirectory(Path.Combine(cDir, "podania", "esmao.eforms.form_3301"));
		File.WriteAllText(Path.Combine(cDir, "podania", "esmao.eforms.form_3301", "5001.xml"), "<podanie><meno>Ján</meno></podanie>");
		__Usual[] aTyp = { "008" };
		object oOdpoved = __Usual.ToObject(EmailDLL.Functions.WS_R1_IRSP2(aTyp));
		Assert.Equal("esmao.eforms.form_3301", (string)aTyp[0]);
		Assert.Equal(1, (int)XSharp.RT.Functions.Send(XSharp.RT.Functions.IVarGet(oOdpoved, "result"), "Count"));
		Assert.Contains("<meno>Ján</meno>", (string)EmailDLL.Functions.WS_R2_IRSP2("5001", true));
		EmailDLL.Functions.WS_R5_IRSP2("5001", 2, "");
		Assert.True(File.Exists(Path.Combine(cDir, "podania", "prevzate", "5001.xml")));
		Assert.Empty(aSpravy);
	}

	[Fact]
	public void VratIdentitu_IRSP2_OneEdeskOfTheIco_GivesItsUri_NoneGivesXXX()
	{
		string cDir = Priecinok();
		File.WriteAllText(Path.Combine(cDir, "edesk.txt"), "ico://sk/00123456;Obec Vzorová;3;00123456;\n");
		var aUri = (__Array)EmailDLL.Functions.VratIdentitu_IRSP2("", "", "Obec Vzorová", "", "00123456", 7001, true);
		Assert.Equal("ico://sk/00123456", (string)((__Array)aUri[0])[1]);
		Assert.Equal("Ano", (string)((__Array)aUri[1])[1]);
		aUri = (__Array)EmailDLL.Functions.VratIdentitu_IRSP2("", "", "Iná", "", "99999999", 7001, true);
		Assert.NotEqual("ico://sk/00123456", (string)((__Array)aUri[0])[1]);
	}

	[Fact]
	public void QRCode_PayBySquare_GivesTheCodedPayment()
	{
		Assert.Equal("SK3112000000198742637541*TATRSKBX*7001*0308*12.50", ((string)EmailDLL.Functions.QRCode_PayBySquare("SK3112000000198742637541", "TATRSKBX", "7001", "0308", "12.50")).Trim());
	}

	[Fact]
	public void Telverel_Zurnal_MIM_WritesTheJournalRow()
	{
		Sql("delete from telverel_zurnal where popis='test007'");
		Assert.True((bool)EmailDLL.Functions.Telverel_Zurnal_MIM("", "Telverel_Nadoby_MIM", "Error", 12, 7001, 7002, 7003, "test007"));
		Assert.Equal(1, (int)UTILDZN.Functions.SelectPocet("telverel_zurnal", "idsubjekterp=7001 and idodpadovanadoba=7002 and errorcode=12 and popis='test007'"));
		Sql("delete from telverel_zurnal where popis='test007'");
	}

	[Fact]
	public void W_Rybarsky133_FromMenu_EditRecalculatesAndSavesTheFee()
	{
		Sql("delete from rybarsky2026 where rodcis=7001; delete from zurnal where rodcis=7001");
		Sql("insert into rybarsky2026 (tmst, rodcis, rodcis1, priezvisko, ks, combopopis, datplatod, datplatdo) values ('T007-1', 7001, 1, 'Rybár', '133', 'ročný', '01.03.2026', '')");
		var oZoznam = (FishingForms.W_Rybarsky133)__Usual.ToObject(Shell.NoMethod(new __Symbol("W_Rybarsky133")));
		var oServer = (VO.SQLSelect)__Usual.ToObject(oZoznam.Server);
		while (!oServer.EoF && (int)oServer.FIELDGET(new __Symbol("rodcis")) != 7001)
		{
			oServer.Skip();
		}
		oZoznam.Rôzne_Oprava();
		var oOprava = Shell.GetAllChildren().Select(u => __Usual.ToObject(u)).OfType<FishingForms.W_Rybarsky133>().Single(w => w.Caption.StartsWith("[Správne poplatky - oprava]"));
		SetValue(oOprava, "oDCSadzba", 20);
		SetValue(oOprava, "oDCulavaperc", 50);
		G.pFokusMenoDBFPrem = "combopopis";
		Assert.Equal(10.0, (double)oOprava.PrepocetDane());
		Assert.Equal("01.03.2027", XSharp.RT.Functions.DToC(GetValue(oOprava, "oDCdatplatdo")));
		oOprava.OK();
		Assert.True(aSpravy.Count == 0, string.Join("; ", aSpravy));
		Assert.Equal(1, (int)UTILDZN.Functions.SelectPocet("rybarsky2026", "rodcis=7001 and p_dan=10 and ulava=10 and datplatdo='01.03.2027'"));
		Assert.Equal(1, (int)UTILDZN.Functions.SelectPocet("zurnal", "rodcis=7001 and hodnota=10"));
		oZoznam.EndWindow();
		Sql("delete from rybarsky2026 where rodcis=7001; delete from zurnal where rodcis=7001");
	}

	[Fact]
	public void W_Verej_FromMenu_TaxOfTheFirstPeriodAndASundayPeriod_LessThePercentRelief()
	{
		G.G_A_POPIS = new __Array("Stánok");
		G.G_A_PARAM1 = new __Array(2.0);
		G.G_A_PARAM2 = new __Array(3.0);
		var oOkno = (W_Verej)__Usual.ToObject(Shell.NoMethod(new __Symbol("W_Verej")));
		SetValue(oOkno, "oDCpopis", "Stánok");
		SetValue(oOkno, "oDCdatumod", new __Date(2026, 5, 1));
		SetValue(oOkno, "oDCdatumdo", new __Date(2026, 5, 10));
		SetValue(oOkno, "oDCVYMERA", 5);
		SetValue(oOkno, "oDCDATUMOD1", new __Date(2026, 5, 3));
		SetValue(oOkno, "oDCDATUMDO1", new __Date(2026, 5, 3));
		SetValue(oOkno, "oDCchkNedela1", true);
		SetValue(oOkno, "oDCVYMERA1", 5);
		SetValue(oOkno, "oDCperc", 10);
		Assert.Equal(103.5, (double)oOkno.PrepocetDane());
		Assert.Equal((10, 1, 11.5), ((int)GetValue(oOkno, "oDCDNI"), (int)GetValue(oOkno, "oDCDNI1"), (double)GetValue(oOkno, "oDCulava")));
		G.G_A_POPIS = new __Array("Lavica");
		Assert.Equal(0.0, (double)oOkno.PrepocetDane(false));
		Assert.Contains(aSpravy, c => c.Contains("Popis sa nenašiel v KOEF"));
		oOkno.EndWindow();
	}

	[Fact]
	public void W_JasleDS_FromMenu_ShowsTheMonthsOfTheRecord_DaysCountBothEnds()
	{
		Sql("delete from jasle2026 where rodcis=7002");
		Sql("insert into jasle2026 (tmst, rodcis, rodcis1, priezvisko, datumod1, datumdo1) values ('T007-2', 7002, 1, 'Dieťa', '2026-01-05', '2026-01-31')");
		var oOkno = (W_JasleDS)__Usual.ToObject(Shell.NoMethod(new __Symbol("W_JasleDS")));
		var oServer = (VO.SQLSelect)__Usual.ToObject(oOkno.Server);
		while (!oServer.EoF && (int)oServer.FIELDGET(new __Symbol("rodcis")) != 7002)
		{
			oServer.Skip();
		}
		oOkno.ViewForm();
		Assert.Equal(new __Date(2026, 1, 5), (__Date)GetValue(oOkno, "oDCdatumod1"));
		Assert.Equal(27, (int)oOkno.VypocetPoctuDni(GetValue(oOkno, "oDCdatumod1"), GetValue(oOkno, "oDCdatumdo1")));
		Assert.Equal(0, (int)oOkno.VypocetPoctuDni(new __Date(2026, 2, 1), __Usual._NIL));
		oOkno.EndWindow();
		Sql("delete from jasle2026 where rodcis=7002");
	}

	[Fact]
	public void DialogTelverel_AsEvidOknoOpensIt_OkKeepsTheChoices_NavratLeaves()
	{
		VO.DialogWindow.ShowHook = d =>
		{
			SetValue(d, "oDCchkPorovnaj", true);
			((DialogTelverel)d).btnOK();
		};
		try
		{
			var oDialog = new DialogTelverel(G.oShellOkno, XSharp.RT.Functions.Str(7001, 5) + "nadoba");
			XSharp.RT.Functions.Send(oDialog, "show");
			Assert.True(oDialog.E_Porovnaj);
			Assert.False(oDialog.E_NAVRAT);
			VO.DialogWindow.ShowHook = d => ((DialogTelverel)d).btnNavrat();
			XSharp.RT.Functions.Send(oDialog, "show");
			Assert.True(oDialog.E_NAVRAT);
		}
		finally
		{
			VO.DialogWindow.ShowHook = null;
		}
	}

	private static VO.Control Ovladac(object oOkno, string cPole) => (VO.Control)oOkno.GetType().GetField(cPole, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(oOkno);
	private static void SetValue(object oOkno, string cPole, __Usual u) => Ovladac(oOkno, cPole).Value = u;
	private static __Usual GetValue(object oOkno, string cPole) => Ovladac(oOkno, cPole).Value;
}
