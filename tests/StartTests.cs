/*
 * Checks the program's start through User.Shell: the shell window with its menu and connection,
 * opening a window from the menu, StmtExec under Rollback and Commit, journal rows written by
 * P_Zurnal, and Spusti returning null with a message when the settings file is missing or the
 * database does not answer.
 */
using System;
using System.IO;
using System.Linq;
using XSharp;
using Xunit;
using G = Global.Functions;

// Part 005: the start (settings, connection, globals, main window with its menu) and the shell's SQL work.
public class StartTests
{
	/// <summary>
	/// Counts paramsamo rows with the given kod, to see whether an insert survived.
	/// </summary>
	private static int Pocet(string cKod) => (int)UTILDZN.Functions.SelectPocet("paramsamo", "kod='" + cKod + "'");

	[Fact]
	public void Start_CreatesShellWithMenuAndConnection()
	{
		Assert.IsType<ShellOkno_external_class>(User.Shell);
		Assert.Same(User.Shell, G.oShellOkno);
		Assert.IsType<ShellMenu>(User.Shell.Menu);
		Assert.True(G.oSpojenie1.Connected);
		Assert.Equal(4, G.G_ROK.Length);
	}

	[Fact]
	public void ShellMenu_OpensRegister()
	{
		// TextBox.Answer supplies the reply to each message box; here every box gets 6.
		VO.TextBox.Answer = t => 6;
		Assert.IsType<EvidOkno>(User.Menu(User.Shell, "Evidencia", "EvidOkno"));
	}

	[Fact]
	public void StmtExec_Rollback_LeavesNoRow_Commit_KeepsIt()
	{
		// A fresh key on each run keeps the count checks free of rows left by earlier runs.
		string cKod = "TEST_" + Guid.NewGuid().ToString("N").Substring(0, 12);
		string cInsert = "insert into paramsamo (kod, a_rok, hodnota) values ('" + cKod + "', '', 'x')";
		Assert.True(User.Shell.StmtExec(cInsert));
		User.Shell.Rollback();
		Assert.Equal(0, Pocet(cKod));
		Assert.True(User.Shell.StmtExec(cInsert));
		User.Shell.Commit();
		Assert.Equal(1, Pocet(cKod));
		// Deletes the row and commits so the table is left as it was.
		User.Shell.StmtExec("delete from paramsamo where kod='" + cKod + "'");
		User.Shell.Commit();
	}

	[Fact]
	public void StmtExec_BadStatement_IsFalse()
	{
		Assert.False(User.Shell.StmtExec("insert into tabulka_ktora_nie_je values (1)", false));
		User.Shell.Rollback();
	}

	[Fact]
	public void P_Zurnal_WritesJournalRow()
	{
		string cTmst = (string)UTILDZN.Functions.ZistiTimeStamp();
		User.Shell.P_Zurnal(cTmst, "TEST", 7, "N", "M", "pes" + G.G_ROK, 12.5);
		User.Shell.Commit();
		Assert.Equal(1, (int)UTILDZN.Functions.SelectPocet("zurnal", "tmst='" + cTmst + "' and pouzivatel='TEST' and rodcis=7 and hodnota=12.5"));
		User.Shell.StmtExec("delete from zurnal where tmst='" + cTmst + "'");
		User.Shell.Commit();
	}

	[Fact]
	public void Start_MissingSettingsOrSilentDatabase_SaysWhyAndStops()
	{
		Assert.NotNull(User.Shell);
		var aSpravy = new System.Collections.Generic.List<string>();
		VO.TextBox.Answer = t => { aSpravy.Add(t.Message); return 1; };
		string cIni = Path.Combine(Path.GetTempPath(), "danzneh-start-" + Guid.NewGuid().ToString("N") + ".ini");
		try
		{
			Assert.Null(DANZNEH.Exe.Start.Spusti(cIni));
			Assert.Contains(cIni, aSpravy.Single());
			// Now the settings file exists, so the failure moves to the connection, and the
			// message checked is the last one collected.
			File.WriteAllText(cIni, "[SQL]\nHost=127.0.0.1\nPort=1\nDatabase=danzneh\nUser=danzneh\n");
			Assert.Null(DANZNEH.Exe.Start.Spusti(cIni));
			Assert.Contains("neodpovedá", aSpravy.Last());
		}
		finally
		{
			VO.TextBox.Answer = null;
			File.Delete(cIni);
		}
	}
}
