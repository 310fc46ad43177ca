using System;
using System.Collections.Generic;
using System.IO;
using XSharp;
using VO;
using Xunit;
using G = Global.Functions;

// The tests share one program (its globals, the shell, WinForms): they run one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Parts 017, 018, 011, 027: bulk payments, their checks, the code-list window, the records-management client.
public class Part017Tests
{
	private static readonly Lazy<ShellOkno> oShell = new Lazy<ShellOkno>(() =>
		DANZNEH.Exe.Start.Spusti(Path.Combine(Path.GetDirectoryName(typeof(DANZNEH.Exe.Start).Assembly.Location), "DANZNEH.ini")));

	private static readonly List<string> aSpravy = new List<string>();

	private static ShellOkno Shell()
	{
		TextBox.Answer = t => { aSpravy.Add(t.Caption + ": " + t.Message); return 6; };
		DialogWindow.ShowHook = d => { };
		return oShell.Value;
	}

	private static int Pocet(string cTab, string cWhere) => (int)UTILDZN.Functions.SelectPocet(cTab, cWhere);

	private static void Sql(string c)
	{
		Shell().StmtExec(c);
		Shell().Commit();
	}

	[Fact]
	public void PaymentsDialog_FromMenu_ListsPayments_RecordsNew()
	{
		Sql("delete from uhrady where rodcis between 17000 and 17999");
		Sql("insert into uhrady (id, datuhr, datprev, suma, rodcis, rodcis1, kspopl, ks, okruh, druh, stav, podnik) values ('017-1', '02/01/2026', '02/01/2026', 12, 17001, 1, '31', '31', 'DA', '6', 'N', 'Test 017')");
		var oOkno = (PaymentsDialog)__Usual.ToObject(Shell().PaymentsDialog());
		var oSub = (DataWindow)__Usual.ToObject(XSharp.RT.Functions.IVarGet(oOkno, "oSFW_UHRADY_SUB"));
		Assert.True(((DataServer)__Usual.ToObject(oSub.Server)).RecCount >= 1);
		oOkno.FIELDPUT("ICOM", 17002);
		oOkno.FIELDPUT("PCM", 1);
		oOkno.FIELDPUT("SUMAM", 25.5);
		oOkno.FIELDPUT("DRUHM", "6");
		oOkno.FIELDPUT("POPLATNIK", "Nový 017");
		oOkno.FIELDPUT("KS", "31");
		XSharp.RT.Functions.Send(oOkno, "BtnZAPIS");
		Assert.Equal(1, Pocet("uhrady", "rodcis=17002 and suma=25.5"));
		oOkno.EndWindow();
		Sql("delete from uhrady where rodcis between 17000 and 17999");
	}
}
