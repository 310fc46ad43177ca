/*
 * Exercises the payer register window EvidOkno, its separate grid window EvidOknoBr, the reminders
 * and documents panels and the sync of payers from the population register, through the shell's
 * and the register's menus, checking database rows, files and the rows the register lists. Test
 * payers use VS 8000 to 8999: Zmaz deletes that range from the register, instalment, document,
 * journal and dog tables and the population rows keyed 008, and most tests clean up with it. Sql
 * runs each statement in its own committed transaction and fails the test on an error; Register
 * opens the register with every message box answered 6, and DvajaPlatci adds payers 8010 and 8011
 * and opens the register on the first. Riadky reads the VS of every listed row, which is how the
 * filter switches are checked. The tests share the database and the globals in G, so tests that
 * depend on the fee settings set them first.
 */
using System;
using System.IO;
using System.Linq;
using XSharp;
using VO;
using Xunit;
using G = Global.Functions;
using U = UTILDZN.Functions;


// Parts 008, 010, 005: the payer register (EvidOkno), the start-up windows, the register sync. Payers 8000..8999.
public class Part008Tests
{
	public Part008Tests() => Part014Tests.NastavPsa();	// the fee the settings start with (a test's sewage list leaves its own), no window of another test open

	/// <summary>
	/// Runs one statement whose ? placeholders are bound from aPar in order, inside its own
	/// transaction on G.oSpojenie1, and commits it; User.Shell is evaluated first, as in the other
	/// helpers, before the connection is used.
	/// </summary>
	private static void Sql(string cSql, params __Usual[] aPar)
	{
		User.Shell.ToString();
		G.oSpojenie1.BeginTransaction();
		var o = new SQLStatement(cSql, G.oSpojenie1);
		o.Execute(aPar);
		// A NIL Status means the statement succeeded; otherwise the failure text shows the
		// statement and its error info.
		Assert.True(RT(o.Status), cSql + " " + o.ErrInfo);
		G.oSpojenie1.Commit();
	}

	/// <summary>
	/// True when the value is NIL; it is used only for the statement status above.
	/// </summary>
	private static bool RT(__Usual u) => XSharp.RT.Functions.IsNil(u);

	/// <summary>
	/// The value of one column of the row matching cWhere, as a string.
	/// </summary>
	private static string Hodnota(string cTab, string cCol, string cWhere) => (string)U.SelectValueString(cTab, cCol, cWhere);

	private static void Zmaz()
	{
		User.Shell.ToString();
		// The year's dog table, pes followed by G.G_ROK, is among the tables cleared.
		foreach (string c in new[] { "evidpopl", "splatky", "doklady", "ezurnal", "zurnal", "pes" + G.G_ROK })
		{
			Sql("delete from " + c + " where rodcis between 8000 and 8999");
		}
		// Population rows are keyed by birth number, so this file's rows are those starting 008,
		// such as 008002/0001.
		Sql("delete from evidobyv.evidobyv where rodcis like '008%'");
	}

	private static EvidOkno Register()
	{
		User.Shell.ToString();
		// From here on every message box returns 6, in every test that calls this.
		TextBox.Answer = t => 6;
		return (EvidOkno)User.Menu(User.Shell, "Evidencia", "EvidOkno");
	}

	[Fact]
	public void Register_InsertFindEditDelete()
	{
		EvidOkno oOkno = Register();
		// Nová veta adds a payer with a new VS, read from the grid window G.oEvidOknoBr.
		User.Menu(oOkno, "Rôzne", "Nová veta");
		var oBr = (EvidOknoBr)G.oEvidOknoBr;
		int nRodcis = (int)oBr.RODCIS;
		try
		{
			User.Type(oBr, "PRIEZVISKO", "Žltohlávková008");
			User.Type(oBr, "MENO", "Anna");
			User.Menu(oOkno, "Rôzne", "Ulož");
			Assert.Equal("Žltohlávková008", Hodnota("evidpopl", "priezvisko", "rodcis=" + nRodcis));

			User.Menu(oOkno, "Rôzne", "Nová veta");
			// A second new row is started, then a lower-case prefix of the saved surname finds the
			// saved payer again; that second row is why the cleanup also deletes nRodcis + 1.
			User.Type(oOkno, "PRIEZVHLADAJ", "žltohlávková0");
			Assert.Equal(nRodcis, (int)oBr.RODCIS);

			User.Type(oBr, "MENO", "Berta");
			User.Menu(oOkno, "Rôzne", "Ulož");
			Assert.Equal("Berta", Hodnota("evidpopl", "meno", "rodcis=" + nRodcis));

			// The journal window's select holds three rows at this point.
			var oZurnal = (DataWindow)User.Menu(oOkno, "Rôzne", "Žurnál práce");
			// The journal window's Server is an SQLSelect wrapped in a usual.
			Assert.Equal(3, ((SQLSelect)XSharp.__Usual.ToObject(oZurnal.Server)).RecCount);
			oZurnal.EndWindow();
			// Deleting through the menu removes the payer's register row.
			User.Menu(oOkno, "Rôzne", "Vymaž vetu");
			Assert.Equal(0, (int)U.SelectPocet("evidpopl", "rodcis=" + nRodcis));
		}
		finally
		{
			Sql("delete from zurnal where rodcis=? or rodcis=?", nRodcis, nRodcis + 1);
			Sql("delete from evidpopl where rodcis=? or rodcis=?", nRodcis, nRodcis + 1);	// its payers: max(rodcis)+1, outside 8000-8999 when a higher VS (99999) is in the register
			oOkno.EndWindow();
		}
	}

	[Fact]
	public void KontrolaSplatok_WritesKontrolaTxt_AndIsBlockedByFilter()
	{
		Zmaz();
		// A fresh folder for the check's output file; Directory.CreateDirectory returns its info,
		// whose FullName becomes G.G_TEMP_TXT.
		G.G_TEMP_TXT = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "p008-" + Guid.NewGuid().ToString("N"))).FullName;
		string cSubor = Path.Combine(G.G_TEMP_TXT, "kontrola.txt");
		File.Delete(cSubor);
		Sql("insert into evidpopl (rodcis, priezvisko, prav) values (8001, 'Splátková', '.F.')");
		// A plan of 100, still wholly unpaid, under the year and the first KS of the current fee.
		Sql("insert into splatky (rok, ks, rodcis, pov_rodcis, suma, splzvysok, splatkabezprepoctu) values (?, ?, 8001, 1, 100, 100, '.T.')", G.G_ROK, G.G_INDKS[0]);
		EvidOkno oOkno = Register();
		try
		{
			string cSpravy = "";
			// Message texts are gathered into one string, each still answered with 6.
			TextBox.Answer = t => { cSpravy += t.Message; return 6; };
			// With the legal-persons switch on, the check refuses to run and writes no file.
			User.Check(oOkno, "CheckBoxPrav", true);
			User.Menu(oOkno, "Rôzne", "Kontrola splátok");
			Assert.Contains("Kontrola blokovaná", cSpravy);
			Assert.False(File.Exists(cSubor));
			User.Check(oOkno, "CheckBoxPrav", false);
			User.Menu(oOkno, "Rôzne", "Kontrola splátok");
			// With the switch off the check writes kontrola.txt, where the VS 8001 appears after a
			// slash and padding.
			Assert.Contains("/  8001", File.ReadAllText(cSubor));
		}
		finally
		{
			oOkno.EndWindow();
			Zmaz();
		}
	}

	[Fact]
	public void Sync_ChangesDifferingSurname_AlsoOnAStreetWithOnlyTheDescriptiveNumber_LeavesMatchingPayer()
	{
		Zmaz();
		// Each array holds the VS, the birth number, the surname in the register, the surname in
		// the population register and the orientation number appended to the register's street;
		// 8008's street thus ends /0.
		foreach (var a in new[] { new[] { "8002", "008002/0001", "Stará", "Nová", "3" }, new[] { "8003", "008003/0001", "Rovná", "Rovná", "3" }, new[] { "8008", "008008/0001", "Stará", "Nová", "0" } })
		{
			Sql("insert into evidpopl (rodcis, rc, priezvisko, meno, titul, prav, ulica, psc, nazov, idgovis) values (?, ?, ?, 'Eva', '', '.F.', ?, '81101', 'Drarolia', 'Trvalý pobyt 01.02.2020')",
				XSharp.RT.Functions.Val(a[0]), a[1], a[2], "Lipová 12/" + a[4]);
			// The population row splits the street into its name, descriptive number 12 and
			// orientation number, the latter taken with Val.
			Sql("insert into evidobyv.evidobyv (rodcis, pobyt, priezvisko, meno, titul_pred, trv_ulica, trv_cislo_sup, trv_cislo_or, trv_psc, trv_mesto, dat_prihlasenia)"
				+ " values (?, 'T', ?, 'Eva', '', 'Lipová', 12, ?, '81101', 'Drarolia', '2020-02-01')", a[1], a[3], XSharp.RT.Functions.Val(a[4]));
		}
		try
		{
			User.Menu(User.Shell, "Evidencia", "AktualizujEvidpoplZEvidObyv");
			// 8002's surname differs, so it is updated and the old one kept in ezurnal.
			Assert.Equal("Nová", Hodnota("evidpopl", "priezvisko", "rodcis=8002"));
			Assert.Equal("Stará", Hodnota("ezurnal", "priezvisko", "rodcis=8002"));
			// 8003's surname matches, so it gets no ezurnal row.
			Assert.Equal("Rovná", Hodnota("evidpopl", "priezvisko", "rodcis=8003"));
			Assert.Equal(0, (int)U.SelectPocet("ezurnal", "rodcis=8003"));
			// 8008, with orientation number 0, is matched and updated as well.
			Assert.Equal("Nová", Hodnota("evidpopl", "priezvisko", "rodcis=8008"));
			// the street is written as it is compared, so a second run finds nothing to change
			User.Menu(User.Shell, "Evidencia", "AktualizujEvidpoplZEvidObyv");
			Assert.Equal(1, (int)U.SelectPocet("ezurnal", "rodcis=8008"));
		}
		finally
		{
			Zmaz();
		}
	}

	[Fact]
	public void Sync_ContractFormat_BlankChangeDate_WritesTheRegistrationDate()
	{
		Zmaz();
		// The contract format is set for this test alone.
		G.G_FORMAT_BEZ_ROK = new[] { "ZMLUVYNAJB" };
		Sql("insert into evidpopl (rodcis, rc, priezvisko, meno, titul, prav, ulica, psc, nazov, idgovis) values (8007, '008007/0001', 'Stará', 'Eva', '', '.F.', 'Lipová 12/3', '81101', 'Drarolia', 'Trvalý pobyt 01.02.2020')");
		// dat_zmeny_tp holds only the empty date mask, so the registration date 2020-02-01 is what
		// the sync takes.
		Sql("insert into evidobyv.evidobyv (rodcis, pobyt, priezvisko, meno, titul_pred, trv_ulica, trv_cislo_sup, trv_cislo_or, trv_psc, trv_mesto, dat_prihlasenia, dat_zmeny_tp)"
			+ " values ('008007/0001', 'T', 'Nová', 'Eva', '', 'Lipová', 12, 3, '81101', 'Drarolia', '2020-02-01', '  .  .    ')");
		try
		{
			User.Menu(User.Shell, "Evidencia", "AktualizujEvidpoplZEvidObyv");
			Assert.Equal("Nová", Hodnota("evidpopl", "priezvisko", "rodcis=8007"));
			// idgovis keeps the permanent residence dated from dat_prihlasenia, written
			// dd.mm.yyyy.
			Assert.Equal("Trvalý pobyt 01.02.2020", Hodnota("evidpopl", "idgovis", "rodcis=8007"));
		}
		finally
		{
			Zmaz();
		}
	}

	[Fact]
	public void Sync_PayerTypedIntoTheRegister_GetsHisDeathRecorded()
	{
		Zmaz();
		EvidOkno oOkno = Register();
		User.Menu(oOkno, "Rôzne", "Nová veta");
		var oBr = (EvidOknoBr)G.oEvidOknoBr;
		// The new payer's VS may fall outside 8000 to 8999, so finally deletes its rows by that
		// number.
		int nRodcis = (int)oBr.RODCIS;
		try
		{
			// Fields typed into the grid window; the birth number carries the 008 prefix of the
			// population row added below.
			foreach (var a in new[] { ("PRIEZVISKO", "Zosnulý008"), ("MENO", "Ján"), ("RC", "008020/0001"), ("ULICA", "Lipová 12/3"), ("PSC", "81101"), ("NAZOV", "Drarolia") })
			{
				User.Type(oBr, a.Item1, a.Item2);
			}
			User.Menu(oOkno, "Rôzne", "Ulož");
			// A population row in state Z with a death date, for the same birth number.
			Sql("insert into evidobyv.evidobyv (rodcis, pobyt, priezvisko, meno, titul_pred, trv_ulica, trv_cislo_sup, trv_cislo_or, trv_psc, trv_mesto, dat_umrtia, dat_prihlasenia)"
				+ " values ('008020/0001', 'Z', 'Zosnulý008', 'Ján', '', 'Lipová', 12, 3, '81101', 'Drarolia', '02.01.2026', '2020-02-01')");
			User.Menu(User.Shell, "Evidencia", "AktualizujEvidpoplZEvidObyv");
			// The sync records the death with its date in idgovis.
			Assert.Equal("Úmrtie 02.01.2026", Hodnota("evidpopl", "idgovis", "rodcis=" + nRodcis));
		}
		finally
		{
			oOkno.EndWindow();
			Sql("delete from zurnal where rodcis=?", nRodcis);
			Sql("delete from ezurnal where rodcis=?", nRodcis);
			Sql("delete from evidpopl where rodcis=?", nRodcis);
			Zmaz();
		}
	}

	[Fact]
	public void StartWindows_ShowRemindersAndDocuments_PrintWritesReminder()
	{
		Zmaz();
		User.Shell.ToString();
		TextBox.Answer = t => 6;
		// Output of the reminder goes to the temp path.
		G.G_TEMP_TXT = Path.GetTempPath();
		// the dog tax as the settings start it (other tests open other fees, which set these)
		User.CloseWindows();
		// The order and filter globals are emptied so no earlier list's ordering or filter
		// applies.
		G.SQL_BYORDER = G.UnicavoFilter = "";
		G.G_FORMAT_BEZ_ROK = new[] { "PES" }; G.G_FORMAT = new[] { "PES" + G.G_ROK }; G.G_INDKS = new[] { "31" };
		// KS conditions for the fee, the main table and the payments, and the payments table, all
		// for the dog fee.
		G.G_KSPodmienka = G.G_KSPodmienkaHlavny = "ks='31'"; G.G_KSPodmienkaUhrady = "kspopl='31'"; G.G_DBUHRADY = "uhrady";
		// An instalment date 20 days ago, formatted by the runtime's DToC.
		string cSplatne = XSharp.RT.Functions.DToC(new __Date(DateTime.Today.AddDays(-20)));
		Sql("insert into evidpopl (rodcis, priezvisko, prav) values (8004, 'Dlžná', '.F.')");
		Sql("insert into pes" + G.G_ROK + " (rodcis, rodcis1, priezvisko, p_dan) values (8004, 1, 'Dlžná', 40)");
		// One instalment of 40 due on that date, with 40 still unpaid.
		Sql("insert into splatky (rok, ks, rodcis, pov_rodcis, priezvisko, suma, spl1, datspl1, splzvys1) values (?, ?, 8004, 1, 'Dlžná', 40, 40, ?, 40)", G.G_ROK, G.G_INDKS[0], cSplatne);
		// An issued document of 40 still open, whose popis the documents panel shows.
		Sql("insert into doklady (tmst, rok, ks, rodcis, rodcis1, priezvisko, datum, sumadokl, sumazost, druhdokl, popis) values ('t8004', ?, ?, 8004, 1, 'Dlžná', ?, 40, 40, 'Výmer', 'Výmer 2026')", G.G_ROK, G.G_INDKS[0], cSplatne);
		try
		{
			// The due-date check setting, reset to NIL in finally.
			G.GKontrolaSplatnosti = "1";
			// InfoUpomienkyInit is called late-bound on the shell and fills G.auData, whose column
			// 1 holds the VS.
			XSharp.RT.Functions.Send(User.Shell, "InfoUpomienkyInit");
			Assert.Contains(G.auData, r => (int)((__Array)r)[1] == 8004);
			// Printing writes the reminder as a document whose popis names reminder 1 and
			// instalment 1.
			XSharp.RT.Functions.Send(G.oInfoUpomienky, "btnTalmelor");
			Assert.Equal(1, (int)U.SelectPocet("doklady", "rodcis=8004 and popis like 'Upomienka 1%splátka 1%'"));

			G.G_InfoDoklady = true;
			G.G_RODCIS = 8004;
			// G.oInfoDoklady is cleared so the init builds a new panel for payer 8004.
			G.oInfoDoklady = null;
			XSharp.RT.Functions.Send(User.Shell, "InfoDokladyInit");
			// Column 11 of each row holds the document's popis.
			Assert.Contains(G.auData, r => (string)((__Array)r)[11] == "Výmer 2026");
			DialogWindow oDoklad = null;
			// The hook keeps the dialog ZobrazDoklad opens, so its type and caption can be checked
			// after the call.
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
			// The documents panel exists only if the test got that far.
			if (G.oInfoDoklady != null) XSharp.RT.Functions.Send(G.oInfoDoklady, "EndWindow");
			Zmaz();
		}
	}

	/// <summary>The documents panel switched off and closed, the register closed, the test's rows deleted.</summary>
	private static void ZavriInfoDoklady(EvidOkno oOkno)
	{
		G.G_InfoDoklady = false;
		if (G.oInfoDoklady != null) XSharp.RT.Functions.Send(G.oInfoDoklady, "EndWindow");
		oOkno.EndWindow();
		Zmaz();
	}

	/// <summary>Two payers of the register, opened at the first (rodcis, surname, extra columns and values).</summary>
	private static EvidOkno DvajaPlatci(string cStlpce = "", params __Usual[] aHodnoty)
	{
		Zmaz();
		// cStlpce names extra columns, each preceded by a comma; aHodnoty holds their values, the
		// first half for 8010 and the second for 8011, so one placeholder is added per column. ",
		// rc" with 008010/0001 and 008011/0001, for example, gives each payer his own birth
		// number.
		Sql("insert into evidpopl (rodcis, priezvisko, prav" + cStlpce + ") values (8010, 'Alfa008', '.F.'" + string.Concat(Enumerable.Repeat(", ?", aHodnoty.Length / 2)) + ")", aHodnoty.Take(aHodnoty.Length / 2).ToArray());
		Sql("insert into evidpopl (rodcis, priezvisko, prav" + cStlpce + ") values (8011, 'Beta008', '.F.'" + string.Concat(Enumerable.Repeat(", ?", aHodnoty.Length / 2)) + ")", aHodnoty.Skip(aHodnoty.Length / 2).ToArray());
		EvidOkno oOkno = Register();
		// Typing the surname makes 8010 current.
		User.Type(oOkno, "PRIEZVHLADAJ", "Alfa008");
		return oOkno;
	}

	private static System.Collections.Generic.List<int> Riadky(EvidOkno oOkno)
	{
		// The register window's Server, unwrapped to its SQLSelect.
		var oSel = (SQLSelect)XSharp.__Usual.ToObject(oOkno.Server);
		var a = new System.Collections.Generic.List<int>();
		// Rows are visited with GoTo from 1 to RecCount, so afterwards the select stands on its
		// last row; an empty select gives an empty list.
		for (int i = 1; i <= oSel.RecCount; i++) { oSel.GoTo(i); a.Add((int)oSel.FieldGet("rodcis")); }
		return a;
	}

	[Fact]
	public void Register_SearchThatFindsNothing_StaysOnThePayer()
	{
		EvidOkno oOkno = DvajaPlatci();
		try
		{
			User.Type(oOkno, "PRIEZVHLADAJ", "Beta008");
			// A search with no match leaves both the grid window and Aktualny on the payer found
			// before it.
			User.Type(oOkno, "PRIEZVHLADAJ", "Qqq008");
			Assert.Equal(8011, (int)((EvidOknoBr)G.oEvidOknoBr).RODCIS);
			Assert.Equal(8011, (int)oOkno.Aktualny());
		}
		finally
		{
			oOkno.EndWindow();
			Zmaz();
		}
	}

	/// <summary>A fee window opened for the payer chosen in the register (the opener recalculates the fee and refreshes the fee's
	/// windows) leaves the register on him: the next window opens for him, not for the register's first payer.</summary>
	[Fact]
	public void Register_FeeWindowOpened_TheChosenPayerStaysCurrent()
	{
		EvidOkno oOkno = DvajaPlatci();
		try
		{
			User.Type(oOkno, "PRIEZVHLADAJ", "Beta008");
			// The dog fee window is opened and closed at once, for the chosen payer.
			User.Menu(User.Shell, "Poplatky", "PesOkno").EndWindow();
			Assert.Equal(8011, (int)oOkno.Aktualny());
		}
		finally
		{
			oOkno.EndWindow();
			Zmaz();
		}
	}

	/// <summary>Poplatky > PesOkno after a sewage list: the register's Iba daň lists the payers of the dog table, not of the sewage one.</summary>
	[Fact]
	public void Register_IbaDan_AfterSewageThenDogList_ListsTheDogsPayers()
	{
		EvidOkno oOkno = DvajaPlatci();
		// Only 8011 has a dog row and only 8010 a sewage row, so the list shows which fee the
		// switch used.
		Sql("insert into pes" + G.G_ROK + " (tmst, rodcis, rodcis1, priezvisko, p_dan) values ('01.01.2026  08:00:00.008', 8011, 1, 'Beta008', 10)");
		Sql("insert into stocne2026 (tmst, rodcis, rodcis1, priezvisko, ks) values ('T008S', 8010, 1, 'Alfa008', '38')");
		try
		{
			User.Type(oOkno, "PRIEZVHLADAJ", "Beta008");
			// The sewage list opens first, then the dog list, which is current when the switch is
			// ticked.
			User.Menu(User.Shell, "Poplatky", "W StocneEvlaDor");
			User.Menu(User.Shell, "Poplatky", "PesOkno");
			User.Check(oOkno, "CHK_IBA_DAN", true);
			Assert.Contains(8011, Riadky(oOkno)); Assert.DoesNotContain(8010, Riadky(oOkno));
		}
		finally
		{
			User.CloseWindows();
			Sql("delete from stocne2026 where rodcis between 8000 and 8999");
			Zmaz();
		}
	}

	/// <summary>Iba daň ticked with the dog list current and a register command run (Rôzne > Obraz), then a sewage list opened: the register's
	/// Iba daň lists the sewage payers (before, the register kept the dog fee from its command on); also with the register open in a window of
	/// its own (Evidencia > EvidOknoBr, its select names the dog table) clicked after the sewage list (before, taken for a dog list).</summary>
	[Theory]
	[InlineData(false)]
	[InlineData(true)]
	public void Register_IbaDan_AfterItsCommandThenSewageList_ListsTheSewagePayers(bool lOknoRegistra)
	{
		EvidOkno oOkno = DvajaPlatci();
		Sql("insert into pes" + G.G_ROK + " (tmst, rodcis, rodcis1, priezvisko, p_dan) values ('01.01.2026  08:00:00.028', 8011, 1, 'Beta008', 10)");
		Sql("insert into stocne2026 (tmst, rodcis, rodcis1, priezvisko, ks) values ('T008T', 8010, 1, 'Alfa008', '38')");
		try
		{
			// The dog list is current while Iba daň is ticked and the register's Obraz command
			// runs.
			User.Menu(User.Shell, "Poplatky", "PesOkno");
			User.Check(oOkno, "CHK_IBA_DAN", true);
			User.Menu(oOkno, "Rôzne", "Obraz");
			// With lOknoRegistra a separate register window is opened as well and brought to the
			// front after the sewage list.
			Window oBr = lOknoRegistra ? User.Menu(User.Shell, "Evidencia", "EvidOknoBr") : null;
			User.Menu(User.Shell, "Poplatky", "W StocneEvlaDor");
			if (oBr != null) User.Front(oBr);
			// Unticking and ticking again makes the register reread with the fee now current; only
			// 8010 has a sewage row.
			User.Check(oOkno, "CHK_IBA_DAN", false);
			User.Check(oOkno, "CHK_IBA_DAN", true);
			Assert.Equal(new[] { 8010 }, Riadky(oOkno));
		}
		finally
		{
			User.CloseWindows();
			Sql("delete from stocne2026 where rodcis between 8000 and 8999");
			Zmaz();
		}
	}

	/// <summary>Alfa008 current, Iba daň ticked (the list then holds Beta008 only): the row the register shows, Beta008, is the current payer
	/// (before, Alfa008 stayed current, whom the register no longer lists).</summary>
	[Fact]
	public void Register_IbaDan_TheFirstRowListedIsTheCurrentPayer()
	{
		EvidOkno oOkno = DvajaPlatci();
		Sql("insert into pes" + G.G_ROK + " (tmst, rodcis, rodcis1, priezvisko, p_dan) values ('01.01.2026  08:00:00.068', 8011, 1, 'Beta008', 10)");
		try
		{
			// Only 8011 has a dog row, so ticking leaves him alone in the list and G_RODCIS
			// follows to him.
			User.Check(oOkno, "CHK_IBA_DAN", true);
			Assert.Equal(8011, (int)G.G_RODCIS);
		}
		finally
		{
			User.CloseWindows();
			Zmaz();
		}
	}

	/// <summary>The sewage list current: the register's Iba ÚPVS lists the payers whose sewage rows came by ÚPVS.</summary>
	[Fact]
	public void Register_IbaUpvs_SewageCurrent_ListsItsUpvsPayers()
	{
		EvidOkno oOkno = DvajaPlatci();
		// Only 8010's sewage row has an id_upvs.
		Sql("insert into stocne2026 (tmst, rodcis, rodcis1, priezvisko, ks, id_upvs) values ('T008U', 8010, 1, 'Alfa008', '38', 'upvs-8010')");
		Sql("insert into stocne2026 (tmst, rodcis, rodcis1, priezvisko, ks) values ('T008V', 8011, 1, 'Beta008', '38')");
		try
		{
			User.Menu(User.Shell, "Poplatky", "W StocneEvlaDor");
			User.Check(oOkno, "CHKIBAUPVS", true);
			Assert.Equal(new[] { 8010 }, Riadky(oOkno));
			User.Check(oOkno, "CHKIBAUPVS", false);
		}
		finally
		{
			User.CloseWindows();
			Sql("delete from stocne2026 where rodcis between 8000 and 8999");
			Zmaz();
		}
	}

	/// <summary>The dog list, then a sewage list: the register's Kontrola splátok compares the sewage plans (code 38) with the sewage
	/// table, not the dog's plans.</summary>
	[Fact]
	public void KontrolaSplatok_AfterDogThenSewageList_ComparesTheSewagePlans()
	{
		EvidOkno oOkno = DvajaPlatci();
		G.G_TEMP_TXT = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "p008-" + Guid.NewGuid().ToString("N"))).FullName;
		// Dog tax 10 and sewage tax 50 for 8010, and plans: code 38 of 60 for 8010 and code 31 of
		// 10 for 8011.
		Sql("insert into pes" + G.G_ROK + " (tmst, rodcis, rodcis1, priezvisko, p_dan) values ('01.01.2026  08:00:00.018', 8010, 1, 'Alfa008', 10)");
		Sql("insert into stocne2026 (tmst, rodcis, rodcis1, priezvisko, ks, p_dan) values ('T008K', 8010, 1, 'Alfa008', '38', 50)");
		Sql("insert into splatky (rok, ks, rodcis, pov_rodcis, suma, spl1) values (?, '38', 8010, 1, 60, 60), (?, '31', 8011, 1, 10, 10)", G.G_ROK, G.G_ROK);
		try
		{
			User.Menu(User.Shell, "Poplatky", "PesOkno");
			User.Menu(User.Shell, "Poplatky", "W StocneEvlaDor");
			User.Menu(oOkno, "Rôzne", "Kontrola splátok");
			string cKontrola = File.ReadAllText(Path.Combine(G.G_TEMP_TXT, "kontrola.txt"));
			// 8010's sewage plan of 60 is compared with its sewage tax of 50 and reported; 8011's
			// dog plan is not looked at.
			Assert.Contains("dani pre VS:  8010/1", cKontrola); Assert.DoesNotContain("8011", cKontrola);
		}
		finally
		{
			User.CloseWindows();
			Sql("delete from stocne2026 where rodcis between 8000 and 8999");
			Zmaz();
		}
	}

	[Fact]
	public void Telverel_BatchFromTheRow_SendsEachPayer_ThreeChecksCompareTheSubject()
	{
		EvidOkno oOkno = DvajaPlatci();
		TelverelSluzba.Odoslane.Clear();
		try
		{
			// Dialog1 gets 2 and OK; any other dialog is taken as DialogTelverel and confirmed by
			// calling btnOK.
			DialogWindow.ShowHook = d => { if (d is Dialog1) { ((Dialog1)d).SetValue("2"); User.Press(d, "PBOK"); } else ((DialogTelverel)d).btnOK(); };
			// The batch sends one Subjekt entry for each listed payer.
			User.Menu(oOkno, "Telverel", "Evidpopl iba VS 2025");
			Assert.Contains(TelverelSluzba.Odoslane, c => c.StartsWith("Subjekt:8010 "));
			Assert.Contains(TelverelSluzba.Odoslane, c => c.StartsWith("Subjekt:8011 "));
			TelverelSluzba.Odoslane.Clear();
			// The three checks send payer 8010 marked (test).
			User.Menu(oOkno, "Telverel", "tri kontroly");
			Assert.Contains(TelverelSluzba.Odoslane, c => c.StartsWith("Subjekt:8010 (test)"));
		}
		finally
		{
			DialogWindow.ShowHook = null;
			oOkno.EndWindow();
			Zmaz();
		}
	}

	[Fact]
	public void InfoDokladyInit_NoPayerShowsNothing_ThenListsThePayerChosenEachTime()
	{
		EvidOkno oOkno = DvajaPlatci();
		Sql("insert into doklady (tmst, rok, ks, rodcis, rodcis1, priezvisko, sumadokl, sumazost, druhdokl, popis) values ('t8010', ?, ?, 8010, 1, 'Alfa008', 10, 10, 'Výmer', 'Výmer Alfa'), ('t8011', ?, ?, 8011, 1, 'Beta008', 20, 20, 'Výmer', 'Výmer Beta')",
			G.G_ROK, G.G_INDKS[0], G.G_ROK, G.G_INDKS[0]);
		G.G_InfoDoklady = true;
		try
		{
			if (G.oInfoDoklady != null) XSharp.RT.Functions.Send(G.oInfoDoklady, "EndWindow");
			// With no current payer the init opens no documents panel.
			G.G_RODCIS = __Usual._NIL;
			XSharp.RT.Functions.Send(User.Shell, "InfoDokladyInit");
			Assert.Null(G.oInfoDoklady);
			User.Type(oOkno, "PRIEZVHLADAJ", "Beta008");	// DvajaPlatci typed Alfa008: a change of the field chooses the payer
			// Each init lists the documents of the payer current at that moment.
			User.Menu(User.Shell, "Evidencia", "InfoDokladyInit");
			Assert.Contains(G.auData, r => (string)((__Array)r)[11] == "Výmer Beta");
			User.Type(oOkno, "PRIEZVHLADAJ", "Alfa008");
			User.Menu(User.Shell, "Evidencia", "InfoDokladyInit");
			Assert.Contains(G.auData, r => (string)((__Array)r)[11] == "Výmer Alfa");
			// The earlier payer's document is gone from the rows.
			Assert.DoesNotContain(G.auData, r => (string)((__Array)r)[11] == "Výmer Beta");
		}
		finally
		{
			ZavriInfoDoklady(oOkno);
		}
	}

	/// <summary>Staré Mesto's property-tax documents list (Rozdel empty: 2 DzN): a document of a prescription kind the version's
	/// split doesn't describe shows no text, not the text of the document listed before it.</summary>
	[Fact]
	public void InfoDokladyInit_StareMestoPropertyTax_ADocumentDoesNotShowTheTextOfThePreviousOne()
	{
		EvidOkno oOkno = DvajaPlatci();
		// Two property-tax documents of KS 02 for 8010: one with an empty prescription kind, one
		// with kind 1.
		Sql("insert into doklady (tmst, rok, ks, rodcis, rodcis1, priezvisko, sumadokl, sumazost, druhdokl, druhpredpisu, popis) values ('t8010a', ?, '02', 8010, 1, 'Alfa008', 10, 10, 'Výmer', '', 'Výmer Alfa'), ('t8010b', ?, '02', 8010, 2, 'Alfa008', 20, 20, 'Výmer', '1', 'Výmer Alfa 2')",
			G.G_ROK, G.G_ROK);
		// The version, the property-tax flag and G_ROZDEL are set for this test and restored in
		// finally.
		var aPred = (G.G_VERSION, G.G_DANZNEHN, G.G_ROZDEL);
		(G.G_VERSION, G.G_DANZNEHN, G.G_ROZDEL) = ("Staré Mesto", true, 2);
		G.G_InfoDoklady = true;
		try
		{
			if (G.oInfoDoklady != null) XSharp.RT.Functions.Send(G.oInfoDoklady, "EndWindow");
			User.Menu(User.Shell, "Evidencia", "InfoDokladyInit");
			// Column 12 holds the text shown for each document: the first its popis, the second
			// empty rather than the first one's text.
			Assert.Equal(new[] { "Výmer Alfa", "" }, G.auData.Select(r => (string)((__Array)r)[12]).ToArray());
		}
		finally
		{
			(G.G_VERSION, G.G_DANZNEHN, G.G_ROZDEL) = aPred;
			ZavriInfoDoklady(oOkno);
		}
	}

	[Fact]
	public void InfoUpomienky_ShowsEveryOverdueInstalment_ButtonsBelowTheGrid()
	{
		Zmaz();
		User.CloseWindows();
		G.SQL_BYORDER = G.UnicavoFilter = "";
		G.G_FORMAT_BEZ_ROK = new[] { "PES" }; G.G_FORMAT = new[] { "PES" + G.G_ROK }; G.G_INDKS = new[] { "31" };
		G.G_KSPodmienka = G.G_KSPodmienkaHlavny = "ks='31'"; G.G_KSPodmienkaUhrady = "kspopl='31'"; G.G_DBUHRADY = "uhrady";
		// Den(n) is the date n days ago in the runtime's format.
		string Den(int n) => XSharp.RT.Functions.DToC(new __Date(DateTime.Today.AddDays(-n)));
		Sql("insert into evidpopl (rodcis, priezvisko, prav) values (8006, 'Oneskorená', '.F.')");
		// Six instalments of 20, 120 in all, due 300, 240, 180, 120, 60 and 20 days ago, each with
		// 20 unpaid.
		Sql("insert into splatky (rok, ks, rodcis, pov_rodcis, priezvisko, suma, spl1, datspl1, splzvys1, spl2, datspl2, splzvys2, spl3, datspl3, splzvys3, spl4, datspl4, splzvys4, spl5, datspl5, splzvys5, spl6, datspl6, splzvys6)"
			+ " values (?, ?, 8006, 1, 'Oneskorená', 120, 20, ?, 20, 20, ?, 20, 20, ?, 20, 20, ?, 20, 20, ?, 20, 20, ?, 20)", G.G_ROK, G.G_INDKS[0], Den(300), Den(240), Den(180), Den(120), Den(60), Den(20));
		try
		{
			G.GKontrolaSplatnosti = "1";
			User.Menu(User.Shell, "Evidencia", "InfoUpomienkyInit");
			// The reminders panel's grid, taken from its oDCbBrowser1 instance variable.
			var oGrid = ((bTools.bBrowser.bBrowser)__Usual.ToObject(XSharp.RT.Functions.IVarGet(G.oInfoUpomienky, "oDCbBrowser1"))).Grid;
			Assert.True(oGrid.DisplayedRowCount(false) >= 6, oGrid.DisplayedRowCount(false).ToString());	// the grid fills its window: the six instalments show, not three and a half
			var oNavrat = User.Control((Window)G.oInfoUpomienky, "btnNavrat").__Control;
			Assert.True(oNavrat.Top >= oGrid.Bottom && oNavrat.Bottom <= oNavrat.Parent.ClientSize.Height, oNavrat.Bounds + " " + oGrid.Bounds);	// its buttons below it, in the window
			// Navrat closes the panel and clears G.oInfoUpomienky.
			User.Press((Window)G.oInfoUpomienky, "btnNavrat");
			Assert.Null(G.oInfoUpomienky);
		}
		finally
		{
			G.GKontrolaSplatnosti = __Usual._NIL;
			if (G.oInfoUpomienky != null) XSharp.RT.Functions.Send(G.oInfoUpomienky, "EndWindow");
			Zmaz();
		}
	}

	[Fact]
	public void InfoUpomienky_Preview_WritesNoSecondReminder()
	{
		Zmaz();
		TextBox.Answer = t => 6;
		G.G_TEMP_TXT = Path.GetTempPath();
		User.CloseWindows();
		G.SQL_BYORDER = G.UnicavoFilter = "";
		G.G_FORMAT_BEZ_ROK = new[] { "PES" }; G.G_FORMAT = new[] { "PES" + G.G_ROK }; G.G_INDKS = new[] { "31" };
		G.G_KSPodmienka = G.G_KSPodmienkaHlavny = "ks='31'"; G.G_KSPodmienkaUhrady = "kspopl='31'"; G.G_DBUHRADY = "uhrady";
		string Den(int n) => XSharp.RT.Functions.DToC(new __Date(DateTime.Today.AddDays(-n)));
		Sql("insert into evidpopl (rodcis, priezvisko, prav) values (8005, 'Neplatič', '.F.')");
		Sql("insert into pes" + G.G_ROK + " (rodcis, rodcis1, priezvisko, p_dan) values (8005, 1, 'Neplatič', 40)");
		// An instalment of 40 due 90 days ago, and a first reminder written 60 days ago.
		Sql("insert into splatky (rok, ks, rodcis, pov_rodcis, priezvisko, suma, spl1, datspl1, splzvys1) values (?, ?, 8005, 1, 'Neplatič', 40, 40, ?, 40)", G.G_ROK, G.G_INDKS[0], Den(90));
		Sql("insert into doklady (tmst, rok, ks, rodcis, rodcis1, rodcis2, priezvisko, datum, popis) values ('t8005', ?, ?, 8005, 2, 1, 'Neplatič', ?, 'Upomienka 1 splátka 1')", G.G_ROK, G.G_INDKS[0], Den(60));
		try
		{
			G.GKontrolaSplatnosti = "1";
			XSharp.RT.Functions.Send(User.Shell, "InfoUpomienkyInit");
			// The payer is listed with A in column 10.
			Assert.Contains(G.auData, r => (int)((__Array)r)[1] == 8005 && (string)((__Array)r)[10] == "A");
			// The extra true argument makes btnTalmelor a preview: no second reminder is written
			// and the first keeps its text.
			XSharp.RT.Functions.Send(G.oInfoUpomienky, "btnTalmelor", true);
			Assert.Equal(0, (int)U.SelectPocet("doklady", "rodcis=8005 and popis like 'Upomienka 2%'"));
			Assert.Equal("Upomienka 1 splátka 1", Hodnota("doklady", "popis", "rodcis=8005"));
		}
		finally
		{
			G.GKontrolaSplatnosti = __Usual._NIL;
			XSharp.RT.Functions.Send(G.oInfoUpomienky, "EndWindow");
			Zmaz();
		}
	}

	[Fact]
	public void Sync_JahodnaPayer_SecondRunChangesNothing_FromTheShellTheOpenRegisterShowsIt()
	{
		Zmaz();
		// The register's street carries number 1, while the population row has descriptive number
		// 7 and orientation number 2.
		Sql("insert into evidpopl (rodcis, rc, priezvisko, meno, titul, prav, ulica, psc, nazov, idgovis) values (8006, '008006/0001', 'Jahodová', 'Eva', '', '.F.', 'Jahodná 1', '81101', 'Drarolia', 'Trvalý pobyt 01.02.2020')");
		Sql("insert into evidobyv.evidobyv (rodcis, pobyt, priezvisko, meno, titul_pred, trv_ulica, trv_cislo_sup, trv_cislo_or, trv_psc, trv_mesto, dat_prihlasenia)"
			+ " values ('008006/0001', 'T', 'Jahodová', 'Eva', '', 'Jahodná', 7, 2, '81101', 'Drarolia', '2020-02-01')");
		EvidOkno oOkno = Register();
		try
		{
			User.Menu(User.Shell, "Evidencia", "AktualizujEvidpoplZEvidObyv");
			// The sync writes the street with the descriptive number 7 only.
			Assert.Equal("Jahodná 7", Hodnota("evidpopl", "ulica", "rodcis=8006"));
			User.Type(oOkno, "PRIEZVHLADAJ", "Jahodová");
			// The open register, moved to the payer, shows the new street in its grid window's
			// ULICA field, trimmed.
			Assert.Equal("Jahodná 7", XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.AsString(((EvidOknoBr)G.oEvidOknoBr).FIELDGET(new __Symbol("ULICA")))));
			User.Menu(User.Shell, "Evidencia", "AktualizujEvidpoplZEvidObyv");
			// The second run changes nothing more: still one ezurnal row.
			Assert.Equal(1, (int)U.SelectPocet("ezurnal", "rodcis=8006"));
		}
		finally
		{
			oOkno.EndWindow();
			Zmaz();
		}
	}

	[Fact]
	public void Register_Switches_eDeskUpvsOnePayerYearAndChange_Filter()
	{
		// A population change of type U for 8011's birth number, in state N.
		Sql("delete from evidobyv.evobyvzmeny where rc like '008%'");
		Sql("insert into evidobyv.evobyvzmeny (tmst, typzmeny, datumzmeny, rc, stav) values ('2026-01-05 10:00', 'U', '05.01.2026', '008011/0001', 'N')");
		EvidOkno oOkno = DvajaPlatci(", idgovis, rc", "rc://sk/8010", "008010/0001", "", "008011/0001");
		Sql("insert into pes" + G.G_ROK + " (rodcis, rodcis1, priezvisko, p_dan, id_upvs) values (8011, 1, 'Beta008', 10, 'upvs-8011')");
		// A 2024 document for 8010 only.
		Sql("insert into doklady (tmst, rok, ks, rodcis, rodcis1) values ('t8010', '2024', ?, 8010, 1)", G.G_INDKS[0]);
		// The register is reopened after the inserts.
		oOkno.EndWindow();
		oOkno = Register();
		try
		{
			// eDesk Ano lists the payer with an idgovis URI, eDesk Nie the one without; each
			// switch is unticked before the next so the filters do not add up.
			User.Check(oOkno, "CHK_EDESK_ANO", true);
			Assert.Contains(8010, Riadky(oOkno)); Assert.DoesNotContain(8011, Riadky(oOkno));
			User.Check(oOkno, "CHK_EDESK_ANO", false);
			User.Check(oOkno, "CHK_EDESK_NIE", true);
			Assert.Contains(8011, Riadky(oOkno)); Assert.DoesNotContain(8010, Riadky(oOkno));
			User.Check(oOkno, "CHK_EDESK_NIE", false);
			// Iba ÚPVS lists 8011, whose dog row has an id_upvs.
			User.Check(oOkno, "CHKIBAUPVS", true);
			Assert.Contains(8011, Riadky(oOkno)); Assert.DoesNotContain(8010, Riadky(oOkno));
			User.Check(oOkno, "CHKIBAUPVS", false);
			// Year 2024 with Výmer lists the payers that have a document of that year.
			User.Type(oOkno, "CMBROK", "2024");
			User.Check(oOkno, "CHECKBOXVYMER", true);
			Assert.Contains(8010, Riadky(oOkno)); Assert.DoesNotContain(8011, Riadky(oOkno));
			User.Check(oOkno, "CHECKBOXVYMER", false);
			// Change type U lists the payer with that population change.
			User.Type(oOkno, "CMBZMENA", "U");
			Assert.Equal(new[] { 8011 }, Riadky(oOkno));
			User.Type(oOkno, "CMBZMENA", "");
			User.Type(oOkno, "PRIEZVHLADAJ", "Alfa008");
			// IBAJEDEN lists only the current payer, here 8010.
			User.Check(oOkno, "IBAJEDEN", true);
			Assert.Equal(new[] { 8010 }, Riadky(oOkno));
			User.Check(oOkno, "IBAJEDEN", false);
		}
		finally
		{
			oOkno.EndWindow();
			Sql("delete from evidobyv.evobyvzmeny where rc like '008%'");
			Zmaz();
		}
	}

	/// <summary>A year typed into Rok (one of its items, not picked from the list) filters the register as picking it does.</summary>
	[Fact]
	public void Register_YearTypedIntoRok_FiltersAsPicked()
	{
		EvidOkno oOkno = DvajaPlatci();
		// Only 8010 has a 2024 document.
		Sql("insert into doklady (tmst, rok, ks, rodcis, rodcis1) values ('t8010', '2024', ?, 8010, 1)", G.G_INDKS[0]);
		oOkno.EndWindow();
		oOkno = Register();
		try
		{
			User.Check(oOkno, "CHECKBOXVYMER", true);
			// With no year typed, Výmer does not list 8010.
			Assert.DoesNotContain(8010, Riadky(oOkno));
			User.Type(oOkno, "CMBROK", "2024");
			Assert.Contains(8010, Riadky(oOkno)); Assert.DoesNotContain(8011, Riadky(oOkno));
		}
		finally
		{
			oOkno.EndWindow();
			Zmaz();
		}
	}

	[Fact]
	public void EvidOknoBr_FromTheShell_FormAndSave()
	{
		EvidOkno oRegister = DvajaPlatci();
		oRegister.EndWindow();
		// The grid window opened on its own from the shell.
		Window oOkno = User.Menu(User.Shell, "Evidencia", "EvidOknoBr");
		try
		{
			Assert.IsType<EvidOknoBr>(oOkno);
			// The grid is moved to 8010's position, found by scanning the select's rows.
			var oSel = (SQLSelect)XSharp.__Usual.ToObject(((EvidOknoBr)oOkno).Server);
			((EvidOknoBr)oOkno).GoTo(Enumerable.Range(1, oSel.RecCount).First(i => { oSel.GoTo(i); return (int)oSel.FieldGet("rodcis") == 8010; }));
			User.Menu(oOkno, "Rôzne", "Obraz");
			// Obraz switches to the form view.
			Assert.Equal("FORMVIEW", ((DataWindow)oOkno).CurrentView.ToString());
			User.Type(oOkno, "POZN", "z okna 008");
			User.Menu(oOkno, "Rôzne", "Ulož");
			Assert.Equal("z okna 008", Hodnota("evidpopl", "pozn", "rodcis=8010"));
			// The save is journaled as an update of evidpopl.
			Assert.Equal(1, (int)U.SelectPocet("zurnal", "rodcis=8010 and operacia='U' and tabulka='evidpopl'"));
		}
		finally
		{
			oOkno.EndWindow();
			Zmaz();
		}
	}

	/// <summary>The register in a window of its own: the payer clicked there is the current one, Poplatky > HROBY opens for him (before, for the
	/// payer the closed register left), and he stays current (the first window with a list box moved the grid to its first row).</summary>
	[Fact]
	public void EvidOknoBr_FromTheShell_ClickedPayerIsCurrent()
	{
		DvajaPlatci().EndWindow();
		foreach (var c in User.Shell.__Form.Controls.Cast<System.Windows.Forms.Control>().Prepend(User.Shell.__Form)) c.BindingContext = null;	// as at a fresh start: the first window with a list box (the fee list) makes the shell's
		// The grid of the separate register window.
		var oGrid = ((DataBrowser)__Usual.ToObject(((DataWindow)User.Menu(User.Shell, "Evidencia", "EvidOknoBr")).Browser)).Grid;
		try
		{
			// The second cell of 8011's row becomes current; the first cell holds the VS padded
			// with spaces, hence the Trim.
			oGrid.CurrentCell = oGrid.Rows.Cast<System.Windows.Forms.DataGridViewRow>().Single(r => ((string)r.Cells[0].Value).Trim() == "8011").Cells[1];
			// The payer PoplatnikOkna reads from the graves window must be 8011.
			Assert.Equal(8011, (int)User.Shell.PoplatnikOkna(User.Menu(User.Shell, "Poplatky", "HROBY")));
			Assert.Equal(8011, (int)G.G_RODCIS);
		}
		finally
		{
			User.CloseWindows();
			Zmaz();
		}
	}

	[Fact]
	public void PopulationChanges_OfNonPayersMarkedDone_DateRepairedFromTmst_DeathDateShown()
	{
		Sql("delete from evidobyv.evobyvzmeny where rc like '008%'");
		// One change with no date for a birth number no payer has, and one dated change for 8010's
		// birth number.
		Sql("insert into evidobyv.evobyvzmeny (tmst, typzmeny, datumzmeny, rc, stav) values ('2026-01-05 10:00', 'U', '', '008099/0001', 'N'), ('2026-01-06 10:00', 'U', '06.01.2026', '008010/0001', 'N')");
		EvidOkno oOkno = DvajaPlatci(", rc", "008010/0001", "008011/0001");
		// A death date for 8010 in the population register.
		Sql("insert into evidobyv.evidobyv (rodcis, pobyt, priezvisko, dat_umrtia) values ('008010/0001', 'Z', 'Alfa008', '02.01.2026')");
		var aSpravy = new System.Collections.Generic.List<string>();
		TextBox.Answer = t => { aSpravy.Add(t.Message); return 6; };
		// A usual so finally can delete the new payer by the VS it got; it stays 0 when the test
		// stopped earlier.
		__Usual nNovy = 0;
		try
		{
			User.Menu(oOkno, "Rôzne", "EO OpravDatumZmeny");
			// The empty datumzmeny is filled from the tmst's date: 2026-01-05 gives 05.01.2026.
			Assert.Equal("05.01.2026", Hodnota("evidobyv.evobyvzmeny", "datumzmeny", "rc='008099/0001'"));
			User.Menu(oOkno, "Rôzne", "Nová veta");	// a payer made without a birth number does not hide the others from the check
			nNovy = G.G_RODCIS;
			User.Menu(oOkno, "Rôzne", "EO KontrolaNeexistujucich");
			// The change of a birth number no payer holds is marked V; 8010's stays N.
			Assert.Equal("V", Hodnota("evidobyv.evobyvzmeny", "stav", "rc='008099/0001'"));
			Assert.Equal("N", Hodnota("evidobyv.evobyvzmeny", "stav", "rc='008010/0001'"));
			User.Type(oOkno, "PRIEZVHLADAJ", "Alfa0");	// the new payer, his surname still empty, stands first
			User.Menu(oOkno, "Rôzne", "EO VratDatumUmrtia");
			// The death date is shown in a message.
			Assert.Contains("02.01.2026", aSpravy.Last());
		}
		finally
		{
			oOkno.EndWindow();
			Sql("delete from evidobyv.evobyvzmeny where rc like '008%'");
			Sql("delete from zurnal where rodcis=?", nNovy);
			Sql("delete from evidpopl where rodcis=?", nNovy);
			Zmaz();
		}
	}

	[Fact]
	public void Document_DeliveryDateChanged_GivesTheDatesOfLegalEffect()
	{
		EvidOkno oOkno = DvajaPlatci();
		// Two documents of 8010, neither with a delivery date.
		Sql("insert into doklady (tmst, rok, ks, rodcis, rodcis1, priezvisko, datum, datdor, sumadokl, sumazost, druhdokl, popis) values ('t8010', ?, ?, 8010, 1, 'Alfa008', '05.01.2026', '', 10, 10, 'Výmer', 'Výmer Alfa'), ('t8012', ?, ?, 8010, 2, 'Alfa008', '06.01.2026', '', 20, 20, 'Výmer', 'Výmer Alfa 2')",
			G.G_ROK, G.G_INDKS[0], G.G_ROK, G.G_INDKS[0]);
		Sql("insert into posta.posta (id, typ, tmstdokl) values ('p8010', 'D', 't8010')");	// the letter that carried the document
		var aSpravy = new System.Collections.Generic.List<string>();
		TextBox.Answer = t => { aSpravy.Add(t.Message); return 6; };
		G.G_InfoDoklady = true;
		try
		{
			// The documents panel opened from the register's Poplatník menu.
			var oDoklady = User.Menu(oOkno, "Poplatník", "InfoDoklady");
			var f = ((Window)G.oInfoDoklady).__Form;
			Assert.True(System.Windows.Forms.Screen.GetWorkingArea(f).Contains(f.Bounds), f.Bounds.ToString());	// its Origin 800,200: all of it on the screen
			var oGrid = ((bTools.bBrowser.bBrowser)XSharp.__Usual.ToObject(XSharp.RT.Functions.IVarGet(G.oInfoDoklady, "oDCbBrowser1"))).Grid;
			Assert.Equal(2, oGrid.DisplayedRowCount(false));	// the grid fills its window: both documents show, not a row and a half of them
			var oDatum = oGrid.Rows[0].Cells[3];	// the issue date alone (no delivery date): on one line, not "05.01.202" over "6"
			Assert.True(System.Windows.Forms.TextRenderer.MeasureText((string)oDatum.FormattedValue, oDatum.InheritedStyle.Font).Width <= oGrid.Columns[3].Width, oGrid.Columns[3].Width.ToString());
			oGrid.CurrentCell = oGrid.Rows[0].Cells[5];	// the user double-clicks the document's text
			DialogWindow oDoklad = null;
			DialogWindow.ShowHook = d => oDoklad = d;
			// ZobrazDoklad for 8010, row 1, opens the document dialog, which the hook keeps.
			XSharp.RT.Functions.Send(G.oInfoDoklady, "ZobrazDoklad", 8010, 1);
			DialogWindow.ShowHook = null;
			User.Type(oDoklad, "DATDOR", "12.01.2026");
			// Ending the dialog writes the typed date.
			oDoklad.EndDialog();
			Assert.Equal("12.01.2026", Hodnota("doklady", "datdor", "tmst='t8010'"));
			// The legal effect date is 30 days after delivery: 12.01.2026 gives 11.02.2026.
			Assert.Equal("11.02.2026", Hodnota("doklady", "datprav", "tmst='t8010'"));
			// The letter linked by tmstdokl gets the same delivery date.
			Assert.Equal("12.01.2026", Hodnota("posta.posta", "datdor", "id='p8010'"));
			// the documents list it was opened from shows the new date
			Assert.Equal("12.01.2026", (string)((__Array)G.auData[0])[5]);
			// The grid is painted after the change; no message box may come from that either.
			oGrid.DrawToBitmap(new System.Drawing.Bitmap(600, 300), new System.Drawing.Rectangle(0, 0, 600, 300));
			Assert.Empty(aSpravy);
		}
		finally
		{
			Sql("delete from posta.posta where id='p8010'");
			ZavriInfoDoklady(oOkno);
		}
	}

	/// <summary>A payer's dog document and sewage document, both of row number 1: in the dog fee's documents list (InfoDokladyInit), a double
	/// click on the dog document shows that one, and the delivery date typed there goes to it.</summary>
	[Fact]
	public void InfoDokladyInit_DoubleClickOnTheFeesDocument_ShowsAndWritesThatOneNotAnotherFeesOfTheSameNumber()
	{
		User.CloseWindows();	// the dog fee, as the settings start it (a fee list in front would set its own)
		G.G_FORMAT_BEZ_ROK = new[] { "PES" }; G.G_FORMAT = new[] { "PES" + G.G_ROK }; G.G_INDKS = new[] { "31" };
		EvidOkno oOkno = DvajaPlatci();	// the register chooses Alfa008 (8010)
		// Both documents have row number 1, one of KS 38 and one of KS 31.
		Sql("insert into doklady (tmst, rok, ks, rodcis, rodcis1, priezvisko, datum, datdor, sumadokl, sumazost, druhdokl, popis) values ('t8010s', ?, '38', 8010, 1, 'Alfa008', '05.01.2026', '', 30, 30, 'Výmer', 'Výmer stočné'), ('t8010p', ?, '31', 8010, 1, 'Alfa008', '05.01.2026', '', 10, 10, 'Výmer', 'Výmer pes')",
			G.G_ROK, G.G_ROK);
		G.G_InfoDoklady = true;
		try
		{
			if (G.oInfoDoklady != null) XSharp.RT.Functions.Send(G.oInfoDoklady, "EndWindow");
			User.Menu(User.Shell, "Evidencia", "InfoDokladyInit");
			// Only the dog document is listed.
			Assert.Equal("Výmer pes", (string)((__Array)Assert.Single(G.auData))[11]);
			var oGrid = ((bTools.bBrowser.bBrowser)XSharp.__Usual.ToObject(XSharp.RT.Functions.IVarGet(G.oInfoDoklady, "oDCbBrowser1"))).Grid;
			oGrid.CurrentCell = oGrid.Rows[0].Cells[5];
			DialogWindow oDoklad = null;
			DialogWindow.ShowHook = d => oDoklad = d;
			// DataGridView's protected OnCellDoubleClick is invoked through reflection, raising
			// the event a double click on row 0, column 5 raises.
			typeof(System.Windows.Forms.DataGridView).GetMethod("OnCellDoubleClick", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(oGrid, new object[] { new System.Windows.Forms.DataGridViewCellEventArgs(5, 0) });
			DialogWindow.ShowHook = null;
			Assert.Contains("Poplatok:31", oDoklad.Caption);
			// The sum 10 is the dog document's; the sewage one has 30.
			Assert.Equal(10, (int)User.Control(oDoklad, "SUMADOKL").Value);
			User.Type(oDoklad, "DATDOR", "12.01.2026");
			oDoklad.EndDialog();
			// Only the dog document gets the date; the sewage one keeps its empty one.
			Assert.Equal("12.01.2026|", Hodnota("doklady", "datdor", "tmst='t8010p'") + "|" + Hodnota("doklady", "datdor", "tmst='t8010s'"));
		}
		finally
		{
			ZavriInfoDoklady(oOkno);
		}
	}

	/// <summary>A payer typed into the register (Nová veta, Ulož), then Úhrady > PaymentsDialog left with Opustiť, which rereads the register
	/// (NastavPrav): the register lists its payers with the new one and stays on him (it went empty: "column p1 does not exist").</summary>
	[Fact]
	public void Register_RereadByAnotherWindowAfterAPayerTypedIn_KeepsThePayersAndTheCurrentOne()
	{
		EvidOkno oOkno = DvajaPlatci();
		User.Menu(oOkno, "Rôzne", "Nová veta");
		var oBr = (EvidOknoBr)G.oEvidOknoBr;
		int nRodcis = (int)oBr.RODCIS;
		try
		{
			User.Type(oBr, "PRIEZVISKO", "Gama008");
			User.Menu(oOkno, "Rôzne", "Ulož");
			// The row count after the save, to compare once the payments dialog has reread the
			// register.
			int nPocet = ((SQLSelect)XSharp.__Usual.ToObject(oOkno.Server)).RecCount;
			User.Menu(User.Shell, "Úhrady", "PaymentsDialog");
			// The last PaymentsDialog among the shell's children is left with Opustiť.
			User.Press(User.Shell.GetAllChildren().Select(u => XSharp.__Usual.ToObject(u)).OfType<PaymentsDialog>().Last(), "btnOpusti");
			Assert.Equal(nPocet, ((SQLSelect)XSharp.__Usual.ToObject(oOkno.Server)).RecCount);
			Assert.Equal(nRodcis, (int)oBr.RODCIS);
		}
		finally
		{
			User.CloseWindows();
			Sql("delete from zurnal where rodcis=?", nRodcis);
			Sql("delete from evidpopl where rodcis=?", nRodcis);
			Zmaz();
		}
	}

	/// <summary>Právnické osoby ticked, Rôzne > Nová veta: the form stands on the new payer, whom the switch leaves out, and Ulož writes what is
	/// typed to him and keeps him shown; the legal person the register showed first keeps his name.</summary>
	[Fact]
	public void Register_NovaVetaUnderASwitchTheNewPayerDoesNotMeet_FormAndUlozOnTheNewPayer()
	{
		EvidOkno oOkno = DvajaPlatci();
		// A legal person 8012 among the register's rows.
		Sql("insert into evidpopl (rodcis, priezvisko, prav) values (8012, 'Gama008', '.T.')");
		User.Check(oOkno, "CHECKBOXPRAV", true);
		User.Menu(oOkno, "Rôzne", "Nová veta");
		// The new payer has the highest VS.
		int nRodcis = (int)U.SelectValueNumeric("evidpopl", "max(rodcis)");
		var oBr = (EvidOknoBr)G.oEvidOknoBr;
		try
		{
			Assert.Equal(nRodcis, (int)oBr.RODCIS);
			User.Type(oBr, "PRIEZVISKO", "Delta008");
			User.Type(oBr, "ICO", "80080080");
			User.Menu(oOkno, "Rôzne", "Ulož");
			// The new payer gets what was typed, while 8012 keeps its surname.
			Assert.Equal("Delta008|80080080|Gama008", Hodnota("evidpopl", "priezvisko", "rodcis=" + nRodcis) + "|" + Hodnota("evidpopl", "ico", "rodcis=" + nRodcis) + "|" + Hodnota("evidpopl", "priezvisko", "rodcis=8012"));
			Assert.Equal(nRodcis, (int)oOkno.Aktualny());
		}
		finally
		{
			oOkno.EndWindow();
			Sql("delete from zurnal where rodcis=?", nRodcis);
			Sql("delete from evidpopl where rodcis=?", nRodcis);
			Zmaz();
		}
	}

	/// <summary>The graves list's Hľadanie > Filter (RODCIS1 of its row), then the register's Poplatník > Pom uhrady: the payer's payment is
	/// listed, the list's Filter is not carried into the payments' select.</summary>
	[Fact]
	public void PomUhrady_FromTheRegisterAfterAFeeListsFilter_ListsThePayersPayments()
	{
		EvidOkno oOkno = DvajaPlatci();
		// A grave row of 20 for 8010 and a payment of 20 under KS 41.
		Sql("insert into hroby" + G.G_ROK + " (tmst, rodcis, rodcis1, priezvisko, ks, p_dan, uhrp_dan) values ('01.01.2026  10:00:07.008', 8010, 1, 'Alfa008', '41', 20, 0)");
		Sql("insert into uhrady (id, rodcis, rodcis1, ks, kspopl, druh, okruh, dd, stav, idbadc, suma, datuhr, popis, a_rok) values ('01.01.2026  10:00:02.008', 8010, 0, '41', '41', ' ', 'DA', 'DaP', 'E    ', '', 20, '20.03.2026', 'Platba hrob', '2026')");
		string cSprava = "";
		TextBox.Answer = t => { cSprava += t.Caption + ": " + t.Message + "\n"; return 6; };
		try
		{
			var oZoznam = User.Menu(User.Shell, "Poplatky", "HROBY");
			var oGrid = ((DataBrowser)__Usual.ToObject(XSharp.RT.Functions.IVarGet(oZoznam, "Browser"))).Grid;
			// The current cell moves to the RODCIS1 column of the first row, found by its header
			// text.
			oGrid.CurrentCell = oGrid.Rows[0].Cells[oGrid.Columns.Cast<System.Windows.Forms.DataGridViewColumn>().Single(c => c.HeaderText == "RODCIS1").Index];
			// Filter builds its condition from that cell, as the window's caption shows.
			Assert.Contains("RODCIS1=1", User.Menu(oZoznam, "Hľadanie", "Filter").Caption);
			User.Menu(oOkno, "Poplatník", "Pom uhrady");
			// No message about an empty filter result may appear.
			Assert.DoesNotContain("Nulový počet viet filtra", cSprava);
			// The payments window lists the one payment.
			Assert.Equal(1, ((SQLSelect)User.Shell.GetAllChildren().Select(u => __Usual.ToObject(u)).OfType<PaymentsWindow>().Last().Server).RecCount);
		}
		finally
		{
			// The filter text is emptied so none is left for later tests.
			G.UnicavoFilter = "";
			User.CloseWindows();
			Sql("delete from hroby" + G.G_ROK + " where rodcis between 8000 and 8999");
			Sql("delete from uhrady where rodcis between 8000 and 8999");
			Zmaz();
		}
	}
}
