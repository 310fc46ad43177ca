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

	[Fact]
	public void Skuska()
	{
		string cVysledok = "";
		foreach (string m in new[] { "Pom_doklady", "Pom_uhrady", "Pom_splatky", "Pom_nedopl", "Pom_nv_nedopl", "Pom_dovpredpis", "Pom_pokuty", "Pom_penale", "Pom_urok", "Pom_urok1", "PnlSadzbaECB" })
		{
			try
			{
				cSprava = "";
				__Usual u = XSharp.RT.Functions.Send(oShell.Value, m);
				cVysledok += m + " -> " + (__Usual.ToObject(u)?.GetType().Name ?? "NIL") + " | " + cSprava.Replace("\n", " / ") + "\n";
			}
			catch (Exception e)
			{
				cVysledok += m + " EXC " + (e.InnerException ?? e).GetType().Name + ": " + (e.InnerException ?? e).Message + "\n" + (e.InnerException ?? e).StackTrace?.Split('\n').Take(6).Aggregate("", (a, b) => a + b + "\n") + "\n";
			}
		}
		File.WriteAllText("/tmp/p014/skuska.txt", cVysledok);
	}
}
