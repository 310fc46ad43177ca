using System;
using System.IO;
using System.Linq;
using VO;
using XSharp;
using Xunit;
using G = Global.Functions;
using U = UTILDZN.Functions;

[CollectionDefinition("Part014", DisableParallelization = true)]
public class Part014Collection
{
}

// Part 014: the sub-ledger windows of a payer (documents, payments, instalments, arrears, penalties, interest),
// opened from the shell's "Pomocné" menu, and their jobs.
[Collection("Part014")]
public class Part014Tests : IDisposable
{
	private static readonly Lazy<ShellOkno> oShell = new Lazy<ShellOkno>(() => G.oShellOkno
		?? DANZNEH.Exe.Start.Spusti(Path.Combine(Path.GetDirectoryName(typeof(DANZNEH.Exe.Start).Assembly.Location), "DANZNEH.ini")));
	private const int RODCIS = 14001;
	private string cSprava = "";

	public Part014Tests()
	{
		var s = oShell.Value;
		G.G_RODCIS = RODCIS;
		// the dog tax as the settings start it, without the register's order and filter (other tests leave other values)
		G.SQL_BYORDER = G.UnicavoFilter = "";
		G.G_FORMAT_BEZ_ROK = new[] { "PES" }; G.G_FORMAT = new[] { "PES" + G.G_ROK }; G.G_INDKS = new[] { "31" };
		G.G_KSPodmienka = G.G_KSPodmienkaHlavny = "ks='31'"; G.G_KSPodmienkaUhrady = "kspopl='31'"; G.G_DBUHRADY = "uhrady"; G.G_Okruh = "1=1";
		TextBox.Answer = t => { cSprava += t.Caption + ": " + t.Message + "\n"; return 6; };
		DialogWindow.ShowHook = d => { cSprava += "[dialog " + d.GetType().Name + "] "; };
		Vymaz();
		Sql("insert into evidpopl (rodcis, priezvisko, meno, prav, ulica, obec) values (14001, 'Test014', 'Ján', '.F.', 'Hlavná 1', 'Obec')");
	}

	public void Dispose()
	{
		Vymaz();
		TextBox.Answer = null; DialogWindow.ShowHook = null;
	}

	private static void Vymaz()
	{
		foreach (string t in new[] { "evidpopl", "doklady", "splatky", "nedopl", "nv_nedopl", "dovpredpis", "pokuty", "penale", "urok", "urok1", "uhrady", "zurnal", "pes2026" })
		{
			Sql("delete from " + t + " where rodcis between 14000 and 14999");
		}
	}

	private static void Sql(string c)
	{
		Assert.True(oShell.Value.StmtExec(c));
		oShell.Value.Commit();
	}

	private static T Okno<T>(string cPrikaz) where T : class => __Usual.ToObject(XSharp.RT.Functions.Send(oShell.Value, cPrikaz)) as T;

	/// <summary>The edit form the list opened (its caption ends "-oprava]").</summary>
	private static T Oprava<T>() where T : Window => oShell.Value.GetAllChildren().Select(u => __Usual.ToObject(u)).OfType<T>().LastOrDefault(w => w.Caption.Contains("oprava"));

	private static __Usual Pole(object oOkno, string cPole) => XSharp.RT.Functions.IVarGet(oOkno, cPole);

	[Fact]
	public void Uhrady_MenuShowsPaymentsOfPayer()
	{
		Sql("insert into uhrady (id, rodcis, rodcis1, ks, kspopl, druh, dd, suma, datuhr, popis, a_rok) values ('01.01.2026  10:00:02.014', 14001, 0, '31', '31', ' ', 'DaP', 25, '20.03.2026', 'Platba 014', '2026')");
		var oOkno = Okno<PaymentsWindow>("Pom_uhrady");
		Assert.StartsWith("[Úhrady]", oOkno.Caption);
		Assert.Equal(1, ((SQLSelect)oOkno.Server).RecCount);
		((SQLSelect)oOkno.Server).GoTop();
		Assert.Equal(25, (int)Pole(oOkno.Server, "SUMA"));
		oOkno.EndWindow();
	}

	[Fact]
	public void Doklady_NewDocumentFromMenu_EditedAndSaved()
	{
		var oZoznam = User.Menu(oShell.Value, "Pomocné", "Pom doklady");
		Assert.Contains("chceš nový", cSprava);
		User.Menu(oZoznam, "Rôzne", "Nová veta");
		var oForm = Oprava<DokladOkno>();
		User.Type(oForm, "CISDOKL", "014/N");
		User.Type(oForm, "SUMADOKL", "40");
		User.Menu(oForm, "Okno", "OK");
		Assert.Equal(40, (int)U.SelectValueNumeric("doklady", "sumadokl", "rodcis=14001 and a_rok='2026' and cisdokl='014/N' and druhdokl='Rozhodnutie'"));
		oZoznam.EndWindow();
	}

	[Fact]
	public void Splatky_NewPlan_InstalmentsSummedAndSaved()
	{
		var oZoznam = User.Menu(oShell.Value, "Pomocné", "Pom splatky");
		var oForm = User.Menu(oZoznam, "Rôzne", "Oprava");
		User.Type(oForm, "POCET", "2");
		User.Type(oForm, "SPL1", "30");
		User.Type(oForm, "DATSPL1", "31.05.2026");
		User.Type(oForm, "SPL2", "12.5");
		User.Type(oForm, "DATSPL2", "30.09.2026");
		Assert.Equal(42.5, (double)Pole(oForm, "SUMA"));
		User.Menu(oForm, "Okno", "OK");
		Assert.Equal(42.5, (double)U.SelectValueNumeric("splatky", "suma", "rodcis=14001 and a_rok='2026' and spl2=12.5 and datspl2='30.09.2026'"));
		oZoznam.EndWindow();
	}

	[Fact]
	public void Urok_NewRecord_DailyInterestCalculatedAndSaved()
	{
		var oZoznam = User.Menu(oShell.Value, "Pomocné", "Pom urok");
		var oForm = User.Menu(oZoznam, "Rôzne", "Oprava");
		User.Type(oForm, "DATOD1", "01.03.2026");
		User.Type(oForm, "DATODL1", "31.03.2026");
		User.Type(oForm, "UPERC1", "0.05");
		User.Type(oForm, "ODL1", "1000");	// leaving the field recalculates (PreValidate)
		Assert.Equal(15.5, (double)Pole(oForm, "UROK1"));
		User.Menu(oForm, "Okno", "OK");
		Assert.Equal(15.5, (double)U.SelectValueNumeric("urok", "urokcelkom", "rodcis=14001 and a_rok='2026'"));
		oZoznam.EndWindow();
	}

	[Fact]
	public void Nedopl_MenuShowsArrearsOfPayer()
	{
		Sql("insert into nedopl (tmst, rodcis, rodcis1, ks, a_rok, priezvisko, nedopl, zvysok, typ) values ('01.01.2026  10:00:04.014', 14001, 1, '31', '2026', 'Test014', 12, 12, 'vymožiteľné')");
		var oOkno = Okno<NedoplOkno>("Pom_nedopl");
		Assert.StartsWith("[Nedoplatok]", oOkno.Caption);
		Assert.Equal(12, (int)Pole(oOkno.Server, "NEDOPL"));
		oOkno.EndWindow();
	}

	[Fact]
	public void ZistiSadzbuECB_RateOfThePeriodOfTheDate()
	{
		Sql("delete from sadzbaecb where datumod like '%.2001'");
		Sql("insert into sadzbaecb (datumod, datumdo, sadzba, zvys_sadzba) values ('01.01.2001', '30.06.2001', 3.5, 8), ('01.07.2001', '31.12.2001', 4.25, 0)");
		try
		{
			__Usual[] aArg = { XSharp.RT.Functions.CToD("15.08.2001"), 0 };
			Assert.Equal(4.25, (double)POMOCNE.Functions.ZistiSadzbuECB(aArg));
			aArg = new __Usual[] { XSharp.RT.Functions.CToD("15.02.2001"), 0 };
			Assert.Equal(3.5, (double)POMOCNE.Functions.ZistiSadzbuECB(aArg));
			Assert.Equal(8, (double)aArg[1]);
		}
		finally
		{
			Sql("delete from sadzbaecb where datumod like '%.2001'");
		}
	}

	[Fact]
	public void Penale_EditFormShowsInstalmentsOfPlan()
	{
		Sql("insert into splatky (tmst, rodcis, rodcis1, pov_rodcis, ks, prav, priezvisko, suma, spl1, datspl1, spl2, datspl2, a_rok, rok, pocet) values ('01.01.2026  10:00:01.014', 14001, 1, 1, '31', '.F.', 'Test014', 45, 20, '15.03.2026', 25, '15.09.2026', '2026', '2026', '2')");
		Sql("insert into penale (tmst, rodcis, rodcis1, pov_rodcis, ks, prav, priezvisko, a_rok, rok, datprep, sumapen, ulava, uhrady, zvysok, povpenale) values ('01.01.2026  10:00:05.014', 14001, 1, 1, '31', '.F.', 'Test014', '2026', '2026', '30.11.2026', 0, 0, 0, 0, 0)");
		var oZoznam = Okno<PenaleOkno>("Pom_penale");
		XSharp.RT.Functions.Send(oZoznam, "Rôzne_Oprava");
		var oForm = Oprava<PenaleOkno>();
		XSharp.RT.Functions.Send(oForm, "ZobrazViewSplatky");
		Assert.Equal(new[] { 20.0, 25.0, 0.0 }, G.G_SUMASPL.Take(3).Select(u => (double)u));
		Assert.Equal("15.09.2026", (string)Pole(oForm, "P_DATSPL2"));
		Assert.Equal(2, ((ListView)__Usual.ToObject(Pole(oForm, "oDCsplview"))).ItemCount);
		oForm.EndWindow();
		oZoznam.EndWindow();
	}

	[Fact]
	public void AutParovanieZhodnejSumy_PairsPaymentWithFeeRowOfEqualTax()
	{
		Sql("insert into pes2026 (tmst, rodcis, rodcis1, priezvisko, p_dan) values ('01.01.2026  10:00:06.014', 14001, 1, 'Test014', 30), ('01.01.2026  10:00:07.014', 14001, 2, 'Test014', 25)");
		Sql("insert into uhrady (id, rodcis, rodcis1, ks, kspopl, druh, dd, suma, datuhr, popis, a_rok) values ('01.01.2026  10:00:08.014', 14001, 0, '31', '31', '', 'DaP', 25, '20.03.2026', 'Platba 014', '2026')");
		User.Menu(oShell.Value, "Úhrady", "AutParovanieZhodnejSumy");
		Assert.DoesNotContain("[dialog ProgressOkno]", cSprava);	// the progress window shows without blocking the run
		Assert.Equal("6", U.SelectValueString("uhrady", "druh", "id='01.01.2026  10:00:08.014'"));
		Assert.Equal(2, (int)U.SelectValueNumeric("uhrady", "rodcis1", "id='01.01.2026  10:00:08.014'"));
	}

	/// <summary>The menu item a window's code disables by its id (DokladOkno.2.Designer.cs: Užívateľ 2-5, Hľadanie's record steps) is
	/// that item; its popup and the other items stay enabled.</summary>
	[Fact]
	public void Doklady_MenuFromShell_CodeDisablesItsItemsNotPopups()
	{
		var oZoznam = (DokladOkno)User.Menu(oShell.Value, "Pomocné", "Pom doklady");
		Assert.True(Polozka(oZoznam, "Užívateľ").Enabled);
		Assert.Equal(new[] { true, false, false, false, false, true }, Enumerable.Range(1, 6).Select(n => Polozka(oZoznam, "Užívateľ", n.ToString()).Enabled));
		Assert.True(Polozka(oZoznam, "Hľadanie").Enabled);
		Assert.False(Polozka(oZoznam, "Hľadanie", "Dopredu").Enabled);
		Assert.True(Polozka(oZoznam, "Rôzne", "Nová veta").Enabled);
		oZoznam.EndWindow();
	}

	/// <summary>The edit form opened from the list's menu has each field's label beside it: the SC_ label of KS reads the field's
	/// name (it has no caption), and no label shows a control's name.</summary>
	[Fact]
	public void Doklady_EditForm_LabelBesideEachField()
	{
		var oZoznam = (DokladOkno)User.Menu(oShell.Value, "Pomocné", "Pom doklady");
		var oForm = (DokladOkno)User.Menu(oZoznam, "Rôzne", "Oprava");
		var oKS = User.Control(oForm, "KS").__Control;
		var aTexty = oForm.__Canvas.Controls.OfType<System.Windows.Forms.Label>().ToList();
		Assert.Equal("KS", aTexty.Single(l => l.Top == oKS.Top && l.Right <= oKS.Left).Text);
		Assert.DoesNotContain(aTexty, l => l.Text.StartsWith("SC_") || l.Text.StartsWith("txt") || l.Text.StartsWith("FixedText"));
		oForm.EndWindow();
		oZoznam.EndWindow();
	}

	/// <summary>The list window of type T open in the shell.</summary>
	private static T Okno<T>() where T : Window => oShell.Value.GetAllChildren().Select(u => __Usual.ToObject(u)).OfType<T>().Last();

	private static System.Windows.Forms.ToolStripMenuItem Polozka(Window w, params string[] aCesta)
	{
		var aItems = User.MenuItems(w);
		System.Windows.Forms.ToolStripMenuItem it = null;
		foreach (string c in aCesta)
		{
			it = aItems.OfType<System.Windows.Forms.ToolStripMenuItem>().First(i => i.Text == c);
			aItems = it.DropDownItems;
		}
		return it;
	}
}
