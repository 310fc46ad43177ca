using System;
using System.IO;
using System.Linq;
using VO;
using XSharp;
using Xunit;
using G = Global.Functions;
using U = UTILDZN.Functions;

// The windows' event path as a user meets it (issue 10): leaving a changed field recalculates, a menu command
// takes the field still being typed, an empty value shows empty. Payers 10000..10099.
public class VoWindowTests : IDisposable
{
	private static readonly Lazy<ShellOkno> oShell = new Lazy<ShellOkno>(() => G.oShellOkno
		?? DANZNEH.Exe.Start.Spusti(Path.Combine(Path.GetDirectoryName(typeof(DANZNEH.Exe.Start).Assembly.Location), "DANZNEH.ini")));
	private string cSprava = "";

	public VoWindowTests()
	{
		oShell.Value.ToString();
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
		foreach (string t in new[] { "evidpopl", "urok", "zurnal", "rybarsky" + G.G_ROK }) Sql("delete from " + t + " where rodcis between 10000 and 10099");
		Sql("delete from zurnal where rodcis in (select rodcis from evidpopl where priezvisko='Ulož010')");
		Sql("delete from evidpopl where priezvisko='Ulož010'");
	}

	private static void Sql(string c)
	{
		Assert.True(oShell.Value.StmtExec(c));
		oShell.Value.Commit();
	}

	[Fact]
	public void LeavingAChangedField_RecalculatesTheForm()
	{
		Sql("insert into evidpopl (rodcis, priezvisko, meno, prav) values (10001, 'Test010', 'Ján', '.F.')");
		G.G_RODCIS = 10001;
		var oZoznam = User.Menu(oShell.Value, "Pomocné", "Pom urok");
		var oForm = User.Menu(oZoznam, "Rôzne", "Oprava");
		Assert.Contains("oprava", oForm.Caption);
		User.Type(oForm, "DATOD1", "01.03.2026");
		User.Type(oForm, "DATODL1", "31.03.2026");
		User.Type(oForm, "UPERC1", "0.05");
		User.Type(oForm, "ODL1", "1000");
		Assert.Equal(15.5, (double)User.Control(oForm, "UROK1").Value);
		oForm.EndWindow();
		oZoznam.EndWindow();
	}

	[Fact]
	public void MenuSave_TakesTheFieldStillBeingTyped()
	{
		var oOkno = User.Menu(oShell.Value, "Evidencia", "EvidOkno");
		User.Menu(oOkno, "Rôzne", "Nová veta");
		var oBr = (Window)G.oEvidOknoBr;
		User.Type(oBr, "PRIEZVISKO", "Ulož010");
		User.Control(oBr, "POZN").__Control.Text = "písané";	// typed, not left
		User.Menu(oOkno, "Rôzne", "Ulož");
		Assert.Equal("písané", ((string)U.SelectValueString("evidpopl", "pozn", "priezvisko='Ulož010'")).Trim());
		oOkno.EndWindow();
	}

	[Fact]
	public void NewRecord_NullValueShowsEmpty()
	{
		Sql("insert into evidpopl (rodcis, priezvisko, meno, prav) values (10002, 'Test010', 'Ján', '.F.')");
		G.G_RODCIS = 10002;
		var oZoznam = User.Menu(oShell.Value, "Poplatky", "W Rybarsky133");
		User.Menu(oZoznam, "Rôzne", "Nová veta");
		var oForm = oShell.Value.GetAllChildren().Select(u => __Usual.ToObject(u)).OfType<Window>().Last(w => w.Caption.Contains("oprava"));
		Assert.Equal("", User.Control(oForm, "COMBOPOPIS").__Control.Text);
		oForm.EndWindow();
		oZoznam.EndWindow();
	}
}
