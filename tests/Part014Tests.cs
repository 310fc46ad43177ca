using System;
using System.IO;
using System.Linq;
using VO;
using XSharp;
using Xunit;
using G = Global.Functions;
using U = UTILDZN.Functions;

// Part 014: the sub-ledger windows of a payer (documents, payments, instalments, arrears, penalties, interest),
// opened from the shell's "Pomocné" menu, and their jobs.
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
		foreach (string t in new[] { "evidpopl", "doklady", "splatky", "nedopl", "nv_nedopl", "dovpredpis", "pokuty", "penale", "urok", "urok1", "uhrady", "zurnal" })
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

	[Fact]
	public void Skuska()
	{
		string cLog = "";
		try
		{
			var oZoznam = Okno<SplatkyOkno>("Pom_splatky");
			cLog += "open: " + cSprava + "\n"; cSprava = "";
			var oForm = Oprava<SplatkyOkno>();
			cLog += "form: " + (oForm?.Caption ?? "none") + " list: " + (oZoznam?.Caption ?? "none") + "\n";
			if (oForm == null) { XSharp.RT.Functions.Send(oZoznam, "Rôzne_Oprava"); oForm = Oprava<SplatkyOkno>(); cLog += "oprava: " + cSprava + (oForm?.Caption ?? "none") + "\n"; cSprava = ""; }
			XSharp.RT.Functions.IVarPut(oForm, "SPL1", 30);
			XSharp.RT.Functions.IVarPut(oForm, "SPL2", 12.5);
			XSharp.RT.Functions.IVarPut(oForm, "POCET", "2");
			XSharp.RT.Functions.IVarPut(oForm, "DATSPL1", XSharp.RT.Functions.CToD("31.05.2026"));
			XSharp.RT.Functions.IVarPut(oForm, "DATSPL2", XSharp.RT.Functions.CToD("30.09.2026"));
			XSharp.RT.Functions.Send(oForm, "PrepocetSplatok");
			cLog += "suma: " + XSharp.RT.Functions.AsString(XSharp.RT.Functions.IVarGet(oForm, "SUMA")) + "\n";
			XSharp.RT.Functions.Send(oForm, "OK");
			cLog += "ok: " + cSprava + "\n"; cSprava = "";
			cLog += "db: " + U.SelectValueString("splatky", "suma", "rodcis=14001") + "\n";
		}
		catch (Exception e) { cLog += "EXC " + (e.InnerException ?? e) + "\n"; }
		File.WriteAllText("/tmp/p014/skuska.txt", cLog + cSprava);
	}
}
