using System;
using System.IO;
using XSharp;
using VO;
using Xunit;
using G = Global.Functions;
using U = UTILDZN.Functions;


// Parts 008, 010, 005: the payer register (EvidOkno), the start-up windows, the register sync. Payers 8000..8999.
public class Part008Tests
{
	private static readonly Lazy<ShellOkno> oShell = new Lazy<ShellOkno>(() => G.oShellOkno ??
		DANZNEH.Exe.Start.Spusti(Path.Combine(Path.GetDirectoryName(typeof(DANZNEH.Exe.Start).Assembly.Location), "DANZNEH.ini")));

	private static void Sql(string cSql, params __Usual[] aPar)
	{
		oShell.Value.ToString();
		G.oSpojenie1.BeginTransaction();
		var o = new SQLStatement(cSql, G.oSpojenie1);
		o.Execute(aPar);
		Assert.True(RT(o.Status), cSql + " " + o.ErrInfo);
		G.oSpojenie1.Commit();
	}

	private static bool RT(__Usual u) => XSharp.RT.Functions.IsNil(u);

	private static string Hodnota(string cTab, string cCol, string cWhere) => (string)U.SelectValueString(cTab, cCol, cWhere);

	private static void Zmaz()
	{
		oShell.Value.ToString();
		foreach (string c in new[] { "evidpopl", "splatky", "doklady", "ezurnal", "zurnal", "pes" + G.G_ROK })
		{
			Sql("delete from " + c + " where rodcis between 8000 and 8999");
		}
		Sql("delete from evidobyv.evidobyv where rodcis like '008%'");
	}

	private static EvidOkno Register()
	{
		oShell.Value.ToString();
		TextBox.Answer = t => 6;
		return (EvidOkno)XSharp.__Usual.ToObject(oShell.Value.NoMethod(new __Symbol("EvidOkno")));
	}

	[Fact]
	public void Register_InsertFindEditDelete()
	{
		EvidOkno oOkno = Register();
		int nRodcis = (int)oOkno.Rôzne_Nová_veta();
		try
		{
			var oBr = (EvidOknoBr)G.oEvidOknoBr;
			oBr.FIELDPUT(new __Symbol("PRIEZVISKO"), "Žltohlávková008");
			oBr.FIELDPUT(new __Symbol("MENO"), "Anna");
			Assert.True((bool)oOkno.Rôzne_Ulož());
			Assert.Equal("Žltohlávková008", Hodnota("evidpopl", "priezvisko", "rodcis=" + nRodcis));

			oOkno.Rôzne_Nová_veta();
			((Control)oOkno.GetControl("PRIEZVHLADAJ")).TextValue = "žltohlávková0";
			Assert.Equal(nRodcis, (int)oBr.RODCIS);

			oBr.FIELDPUT(new __Symbol("MENO"), "Berta");
			oOkno.Rôzne_Ulož();
			Assert.Equal("Berta", Hodnota("evidpopl", "meno", "rodcis=" + nRodcis));

			Assert.True((bool)oOkno.Rôzne_Vymaž_vetu());
			Assert.Equal(0, (int)U.SelectPocet("evidpopl", "rodcis=" + nRodcis));
			var oZurnal = (DataWindow)XSharp.__Usual.ToObject(oOkno.Rôzne_Žurnál_práce(Hodnota("zurnal", "tmst", "rodcis=" + nRodcis)));
			Assert.Equal(4, ((SQLSelect)XSharp.__Usual.ToObject(oZurnal.Server)).RecCount);
			oZurnal.EndWindow();
		}
		finally
		{
			Sql("delete from zurnal where rodcis=? or rodcis=?", nRodcis, nRodcis + 1);
			Sql("delete from evidpopl where rodcis=?", nRodcis + 1);
			oOkno.EndWindow();
		}
	}

	[Fact]
	public void KontrolaSplatok_WritesKontrolaTxt_AndIsBlockedByFilter()
	{
		Zmaz();
		G.G_TEMP_TXT = Path.GetTempPath();
		string cSubor = Path.Combine(G.G_TEMP_TXT, "kontrola.txt");
		File.Delete(cSubor);
		Sql("insert into evidpopl (rodcis, priezvisko, prav) values (8001, 'Splátková', '.F.')");
		Sql("insert into splatky (rok, ks, rodcis, pov_rodcis, suma, splzvysok, splatkabezprepoctu) values (?, ?, 8001, 1, 100, 100, '.T.')", G.G_ROK, G.G_INDKS[0]);
		EvidOkno oOkno = Register();
		try
		{
			G.EvidFilter = "prav='.T.'";
			Assert.False((bool)oOkno.Rôzne_Kontrola_splátok(true, true));
			Assert.False(File.Exists(cSubor));
			oOkno.NastavFilter();
			Assert.False((bool)oOkno.Rôzne_Kontrola_splátok(true, true));
			Assert.Contains("/  8001", File.ReadAllText(cSubor));
		}
		finally
		{
			oOkno.EndWindow();
			Zmaz();
		}
	}

	[Fact]
	public void Sync_ChangesDifferingSurname_LeavesMatchingPayer()
	{
		Zmaz();
		foreach (var a in new[] { new[] { "8002", "008002/0001", "Stará", "Nová" }, new[] { "8003", "008003/0001", "Rovná", "Rovná" } })
		{
			Sql("insert into evidpopl (rodcis, rc, priezvisko, meno, titul, prav, ulica, psc, nazov, idgovis) values (?, ?, ?, 'Eva', '', '.F.', 'Lipová 12/3', '81101', 'Drarolia', 'Trvalý pobyt 01.02.2020')",
				XSharp.RT.Functions.Val(a[0]), a[1], a[2]);
			Sql("insert into evidobyv.evidobyv (rodcis, pobyt, priezvisko, meno, titul_pred, trv_ulica, trv_cislo_sup, trv_cislo_or, trv_psc, trv_mesto, dat_prihlasenia)"
				+ " values (?, 'T', ?, 'Eva', '', 'Lipová', 12, 3, '81101', 'Drarolia', '2020-02-01')", a[1], a[3]);
		}
		try
		{
			oShell.Value.NoMethod(new __Symbol("AktualizujEvidpoplZEvidObyv"));
			Assert.Equal("Nová", Hodnota("evidpopl", "priezvisko", "rodcis=8002"));
			Assert.Equal("Stará", Hodnota("ezurnal", "priezvisko", "rodcis=8002"));
			Assert.Equal("Rovná", Hodnota("evidpopl", "priezvisko", "rodcis=8003"));
			Assert.Equal(0, (int)U.SelectPocet("ezurnal", "rodcis=8003"));
		}
		finally
		{
			Zmaz();
		}
	}

	[Fact]
	public void StartWindows_ShowRemindersAndDocuments_PrintWritesReminder()
	{
		Zmaz();
		oShell.Value.ToString();
		TextBox.Answer = t => 6;
		G.G_TEMP_TXT = Path.GetTempPath();
		// the dog tax as the settings start it (other tests open other fees, which set these)
		G.SQL_BYORDER = G.UnicavoFilter = "";
		G.G_FORMAT_BEZ_ROK = new[] { "PES" }; G.G_FORMAT = new[] { "PES" + G.G_ROK }; G.G_INDKS = new[] { "31" };
		G.G_KSPodmienka = G.G_KSPodmienkaHlavny = "ks='31'"; G.G_KSPodmienkaUhrady = "kspopl='31'"; G.G_DBUHRADY = "uhrady";
		string cSplatne = XSharp.RT.Functions.DToC(new __Date(DateTime.Today.AddDays(-20)));
		Sql("insert into evidpopl (rodcis, priezvisko, prav) values (8004, 'Dlžná', '.F.')");
		Sql("insert into pes" + G.G_ROK + " (rodcis, rodcis1, priezvisko, p_dan) values (8004, 1, 'Dlžná', 40)");
		Sql("insert into splatky (rok, ks, rodcis, pov_rodcis, priezvisko, suma, spl1, datspl1, splzvys1) values (?, ?, 8004, 1, 'Dlžná', 40, 40, ?, 40)", G.G_ROK, G.G_INDKS[0], cSplatne);
		Sql("insert into doklady (tmst, rok, ks, rodcis, rodcis1, priezvisko, datum, sumadokl, sumazost, druhdokl, popis) values ('t8004', ?, ?, 8004, 1, 'Dlžná', ?, 40, 40, 'Výmer', 'Výmer 2026')", G.G_ROK, G.G_INDKS[0], cSplatne);
		try
		{
			G.GKontrolaSplatnosti = "1";
			XSharp.RT.Functions.Send(oShell.Value, "InfoUpomienkyInit");
			Assert.Contains(G.auData, r => (int)((__Array)r)[1] == 8004);
			XSharp.RT.Functions.Send(G.oInfoUpomienky, "btnTalmelor");
			Assert.Equal(1, (int)U.SelectPocet("doklady", "rodcis=8004 and popis like 'Upomienka 1%splátka 1%'"));

			G.G_InfoDoklady = true;
			G.G_RODCIS = 8004;
			G.oInfoDoklady = null;
			XSharp.RT.Functions.Send(oShell.Value, "InfoDokladyInit");
			Assert.Contains(G.auData, r => (string)((__Array)r)[11] == "Výmer 2026");
			DialogWindow oDoklad = null;
			DialogWindow.ShowHook = d => oDoklad = d;
			XSharp.RT.Functions.Send(G.oInfoDoklady, "ZobrazDoklad", 8004, 1);
			DialogWindow.ShowHook = null;
			Assert.IsType<ZobrazDoklad_external_class>(oDoklad);
			Assert.Contains("Dlžná", oDoklad.Caption);
		}
		finally
		{
			G.GKontrolaSplatnosti = __Usual._NIL;
			G.G_InfoDoklady = false;
			if (G.oInfoDoklady != null) XSharp.RT.Functions.Send(G.oInfoDoklady, "EndWindow");
			Zmaz();
		}
	}
}
