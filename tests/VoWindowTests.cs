/*
 * Drives the real windows through the User helpers, using menus, typing and grid edits, then
 * checks the database rows and the globals they change. Message boxes are answered 6 through
 * TextBox.Answer, and each box and dialog is noted in cSprava. The constructor and Dispose delete
 * the test payers' rows and the Ulož010 record, so every test starts from the same data. The tests
 * share the globals in Global.Functions, such as G_RODCIS and the fee settings, so several set
 * those first.
 */
using System;
using System.IO;
using System.Linq;
using VO;
using XSharp;
using Xunit;
using G = Global.Functions;
using U = UTILDZN.Functions;
using WF = System.Windows.Forms;

// The windows' event path as a user meets it: leaving a changed field recalculates, a menu command
// takes the field still being typed, an empty value shows empty. Payers 10000..10099.
public class VoWindowTests : IDisposable
{
	/// <summary>
	/// Collects the caption and message of every box and the type name of every dialog shown.
	/// </summary>
	private string cSprava = "";

	public VoWindowTests()
	{
		// Touching User.Shell makes sure the shell exists before any menu is used.
		User.Shell.ToString();
		TextBox.Answer = t => { cSprava += t.Caption + ": " + t.Message + "\n"; return 6; };
		DialogWindow.ShowHook = d => { cSprava += "[dialog " + d.GetType().Name + "] "; };
		Vymaz();
	}

	public void Dispose()
	{
		Vymaz();
		TextBox.Answer = null; DialogWindow.ShowHook = null;
	}

	private static void Vymaz()
	{
		// Every table the tests fill is cleared by payer number; the yearly tables take their
		// names from G_ROK.
		foreach (string t in new[] { "evidpopl", "zurnal", "rybarsky" + G.G_ROK, "doklady", "splatky", "pes" + G.G_ROK, "autpred", "sub_autpred" }) User.Sql("delete from " + t + " where rodcis between 10000 and 10099");
		// This must run before the next line deletes the evidpopl rows it looks up.
		User.Sql("delete from zurnal where rodcis in (select rodcis from evidpopl where priezvisko='Ulož010')");
		User.Sql("delete from evidpopl where priezvisko='Ulož010'");
	}

	[Fact]
	public void MenuSave_TakesTheFieldStillBeingTyped()
	{
		var oOkno = User.Menu(User.Shell, "Evidencia", "EvidOkno");
		User.Menu(oOkno, "Rôzne", "Nová veta");
		var oBr = (Window)G.oEvidOknoBr;
		User.Type(oBr, "PRIEZVISKO", "Ulož010");
		User.Control(oBr, "POZN").__Control.Text = "písané";	// typed, not left
		// Setting Text directly raises no leave event, so Ulož must take the control's current
		// text itself.
		User.Menu(oOkno, "Rôzne", "Ulož");
		Assert.Equal("písané", ((string)U.SelectValueString("evidpopl", "pozn", "priezvisko='Ulož010'")).Trim());
		oOkno.EndWindow();
	}

	[Fact]
	public void NewRecord_NullValueShowsEmpty()
	{
		User.Sql("insert into evidpopl (rodcis, priezvisko, meno, prav) values (10002, 'Test010', 'Ján', '.F.')");
		G.G_RODCIS = 10002;
		var oZoznam = User.Menu(User.Shell, "Poplatky", "W Rybarsky133");
		User.Menu(oZoznam, "Rôzne", "Nová veta");
		var oForm = User.Shell.GetAllChildren().Select(u => __Usual.ToObject(u)).OfType<Window>().Last(w => w.Caption.Contains("oprava"));
		// The new record's null value must show as an empty string in the combo.
		Assert.Equal("", User.Control(oForm, "COMBOPOPIS").__Control.Text);
		oForm.EndWindow();
		oZoznam.EndWindow();
	}

	[Fact]
	public void ComputedAmount_ShowsItsColumnsDecimals()
	{
		User.Sql("insert into autpred (tmst, rodcis, rodcis1, priezvisko, ks, prav, ulavaperc, p_dan) values ('01.02.2026  10:00:01.010', 10004, 1, 'Test010', '23', '.F.', 0, 0)");
		User.Sql("insert into sub_autpred (tmst, rodcis, rodcis1, porcis, druh, sadzba, predpis) values ('01.02.2026  10:00:01.010', 10004, 1, 1, 'nápoje', 100, 100)");
		G.G_RODCIS = 10004;
		var oZoznam = User.Menu(User.Shell, "Poplatky", "W AutPred");
		var oOprava = User.Menu(oZoznam, "Rôzne", "Oprava");
		User.Type(oOprava, "ulavaperc", "12.5");
		// ulava = 100.00 / 100 x 12.5, shown with the decimals of its column numeric(12,2), not the float's own
		Assert.Equal("12.50", User.Control(oOprava, "ulava").__Control.Text.Trim());
		oOprava.EndWindow();
		oZoznam.EndWindow();
	}

	[Fact]
	public void ClickingAPayerInTheRegister_MakesHimTheCurrentPayer()
	{
		User.Sql("insert into evidpopl (rodcis, priezvisko, meno, prav) values (10011, 'Test010a', 'Ján', '.F.'), (10012, 'Test010b', 'Eva', '.F.')");
		var oOkno = User.Menu(User.Shell, "Evidencia", "EvidOkno");
		var oGrid = ((DataBrowser)__Usual.ToObject(((DataWindow)G.oEvidOknoBr).Browser)).Grid;
		var oRiadok = oGrid.Rows.Cast<System.Windows.Forms.DataGridViewRow>().Single(r => ((string)r.Cells[0].Value).Trim() == "10012");
		// Moving the current cell alone, with no click, must already set G_RODCIS from the row.
		oGrid.CurrentCell = oRiadok.Cells[1];
		Assert.Equal(10012, (int)G.G_RODCIS);
		oOkno.EndWindow();
	}

	[Fact]
	public void OpeningTheRegister_OrClickingItsCurrentRow_MakesThatPayerCurrent()
	{
		User.Sql("insert into evidpopl (rodcis, priezvisko, prav) values (10061, 'Test010d', '.F.')");
		// G_RODCIS is cleared before each step so each assertion sees only what that step set.
		G.G_RODCIS = __Usual._NIL;
		var oOkno = User.Menu(User.Shell, "Evidencia", "EvidOkno");
		var oBr = (EvidOknoBr)G.oEvidOknoBr;
		Assert.Equal((int)oBr.RODCIS, (int)G.G_RODCIS);
		G.G_RODCIS = __Usual._NIL;
		var oGrid = ((DataBrowser)__Usual.ToObject(oBr.Browser)).Grid;
		// OnCellClick is not public, so reflection calls it on column 1 of the current row, as a
		// click on the row that is already current.
		typeof(WF.DataGridView).GetMethod("OnCellClick", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
			.Invoke(oGrid, new object[] { new WF.DataGridViewCellEventArgs(1, oGrid.CurrentCell.RowIndex) });
		Assert.Equal((int)oBr.RODCIS, (int)G.G_RODCIS);
		oOkno.EndWindow();
	}

	[Fact]
	public void MessageBoxOverTheRegister_LeavesItsMenusEnabled()
	{
		User.Sql("insert into evidpopl (rodcis, priezvisko, prav) values (10051, 'Test010c', '.F.')");
		User.Shell.Show();
		var oOkno = User.Menu(User.Shell, "Evidencia", "EvidOkno");
		User.Type(oOkno, "PRIEZVHLADAJ", "Test010c");
		var oRozne = User.MenuItems(oOkno).OfType<WF.ToolStripMenuItem>().First(i => i.Text == "Rôzne");
		bool? lSive = null;
		// Each paint of the shell's menu bar records whether Rôzne was disabled at that moment, so
		// the last paint wins. If nothing was painted the value stays null, and Assert.False fails
		// on null.
		WF.PaintEventHandler h = (s, e) => lSive = !oRozne.Enabled;
		User.Shell.__Form.MainMenuStrip.Paint += h;
		TextBox.Answer = null;	// a real message box, answered No by the user
		// The delete's confirmation blocks User.Menu until it is answered, so a timer presses No
		// on the last modal form after 300 ms.
		var oCas = new WF.Timer { Interval = 300 };
		oCas.Tick += (s, e) => { oCas.Stop(); WF.Application.OpenForms.Cast<WF.Form>().Last(f => f.Modal).Controls.OfType<WF.Button>().First(b => b.Text == "No").PerformClick(); };
		oCas.Start();
		User.Menu(oOkno, "Rôzne", "Vymaž vetu");
		// About half a second of pumped messages lets the menu bar repaint after the box closes.
		for (int i = 0; i < 25; i++) { WF.Application.DoEvents(); System.Threading.Thread.Sleep(20); }
		User.Shell.__Form.MainMenuStrip.Paint -= h;
		// Answering No keeps the payer's row.
		Assert.Equal(1, (int)U.SelectPocet("evidpopl", "rodcis=10051"));
		Assert.False(lSive, "the register's menus are painted grey after the box");
		oOkno.EndWindow();
	}

	[Fact]
	public void ReminderMark_EditedInTheGrid_TurnsFromAToN()
	{
		G.G_TEMP_TXT = Path.GetTempPath();
		// the dog tax as the settings start it (other tests open other fees, which set these)
		User.CloseWindows();
		// Closing the windows and emptying the order and filter undo what earlier tests left in
		// these globals.
		G.SQL_BYORDER = G.UnicavoFilter = "";
		G.EvidStmt = "select rodcis from evidpopl";	// every payer, as the program starts (the register's Právnické osoby left on by an earlier test: no reminder, the window closes)
		G.G_FORMAT_BEZ_ROK = new[] { "PES" }; G.G_FORMAT = new[] { "PES" + G.G_ROK }; G.G_INDKS = new[] { "31" };
		G.G_KSPodmienka = G.G_KSPodmienkaHlavny = "ks='31'"; G.G_KSPodmienkaUhrady = "kspopl='31'"; G.G_DBUHRADY = "uhrady";
		User.Sql("insert into evidpopl (rodcis, priezvisko, prav) values (10031, 'Dlžná010', '.F.')");
		User.Sql("insert into pes" + G.G_ROK + " (rodcis, rodcis1, priezvisko, p_dan) values (10031, 1, 'Dlžná010', 40)");
		// One instalment is written with DToC, twenty days before today, so its due date has
		// already passed when the reminder check runs.
		User.Sql("insert into splatky (rok, ks, rodcis, pov_rodcis, priezvisko, suma, spl1, datspl1, splzvys1) values ('" + G.G_ROK + "', '31', 10031, 1, 'Dlžná010', 40, 40, '"
			+ XSharp.RT.Functions.DToC(new __Date(DateTime.Today.AddDays(-20))) + "', 40)");
		G.GKontrolaSplatnosti = "1";
		try
		{
			User.Menu(User.Shell, "Evidencia", "InfoUpomienkyInit");
			var oGrid = ((DataBrowser)__Usual.ToObject(XSharp.RT.Functions.IVarGet(G.oInfoUpomienky, "oDCbBrowser1"))).Grid;
			int nRiadok = oGrid.Rows.Cast<System.Windows.Forms.DataGridViewRow>().Single(r => ((string)r.Cells[0].Value).Trim() == "10031").Index;
			oGrid.CurrentCell = oGrid.Rows[nRiadok].Cells[7];	// 1.upom.
			Assert.True(oGrid.BeginEdit(true));	// F2 or a double click: InfoUpomienky.CellEdit turns A to N
			Assert.True(oGrid.EndEdit());
			// The mark is read back from auData, the row arrays behind the grid, at the same row
			// index.
			Assert.Equal("N", (string)((__Array)G.auData[nRiadok])[9]);
			oGrid.CurrentCell = oGrid.Rows[nRiadok].Cells[2];	// the payer's name is not edited
			Assert.False(oGrid.BeginEdit(true));
		}
		finally
		{
			// Clearing the check keeps later tests from running it.
			G.GKontrolaSplatnosti = __Usual._NIL;
			if (G.oInfoUpomienky != null) XSharp.RT.Functions.Send(G.oInfoUpomienky, "EndWindow");	// a failure before it opened shows, not this
		}
	}

	[Fact]
	public void CheckFindings_ShowInAWindow()
	{
		G.G_TEMP_TXT = Path.GetTempPath();
		User.Sql("insert into evidpopl (rodcis, priezvisko, prav) values (10041, 'Test010', '.F.')");
		User.Sql("insert into doklady (tmst, rok, ks, rodcis, rodcis1) values ('t10041', '" + G.G_ROK + "', '31', 10041, 1500)");
		User.Shell.Show();	// the windows open inside it, one of them active
		var oOkno = User.Menu(User.Shell, "Evidencia", "EvidOkno");
		var aPred = User.Shell.__Form.MdiChildren;
		User.Menu(oOkno, "Rôzne", "Kontrola Rodcis1 tabuliek");
		// Windows that were open before the check are excluded, so only the new listing titled
		// after kontrola.txt is picked.
		var oZobraz = User.Shell.__Form.MdiChildren.Except(aPred).Single(f => f.Text.EndsWith("kontrola.txt"));	// inside the main window
		Assert.Contains(" 10041", oZobraz.Controls[0].Text);
		// the shell's bar keeps the register's menu (its items stay out of the register's own window) while the listing is the active window
		oZobraz.Activate();
		Assert.Same(oZobraz, User.Shell.__Form.ActiveMdiChild);
		// The register's own strip stays empty because its items sit on the shell's bar, and they
		// stay enabled while another child window is active.
		Assert.Empty(oOkno.Menu.__Strip.Items);
		Assert.True(User.MenuItem(oOkno, "Rôzne", "Kontrola Rodcis1 tabuliek").Enabled);
		oZobraz.Close();
		oOkno.EndWindow();
	}
}
