using System;
using System.IO;
using XSharp;
using Xunit;
using G = Global.Functions;
using static XSharp.RT.Functions;

// Parts 033/015: the social-benefit fee window (JPD24) opened from the shell's menu for the current payer, its fee and save.
[CollectionDefinition("Part033", DisableParallelization = true)]
public class Part033Collection
{
}

[Collection("Part033")]
public class Part033Tests
{
	private const int RODCIS = 33001;

	private static ShellOkno Shell()
	{
		return G.oShellOkno ?? DANZNEH.Exe.Start.Spusti(Path.Combine(Path.GetDirectoryName(typeof(DANZNEH.Exe.Start).Assembly.Location), "DANZNEH.ini"));
	}

	private static void Sql(string c)
	{
		Assert.True(Shell().StmtExec(c));
		Shell().Commit();
	}

	/// <summary>The JPD24 window of the menu with one row of the payer, and its edit window over that row.</summary>
	private static (W_JPD24 oList, W_JPD24 oEdit) Otvor(string cPravoplatnost)
	{
		Shell();
		Sql("delete from jpd24" + G.G_ROK + " where rodcis=" + RODCIS);
		Sql("insert into jpd24" + G.G_ROK + " (tmst, rodcis, rodcis1, priezvisko, ks, prav, pravoplatnost, specifikacia, davkahot, davkaucet) values ('T033', "
			+ RODCIS + ", 1, 'Skúšobný', '99', '.F.', '" + cPravoplatnost + "', 'P', 10, 5)");
		G.G_RODCIS = RODCIS;
		var oList = (W_JPD24)__Usual.ToObject(Shell().NoMethod(new __Symbol("JPD24")));
		Assert.Equal(1, (int)IVarGet(oList.Server, "RecCount"));
		var oEdit = new W_JPD24(new __Usual(Shell()), __Usual._NIL, __Usual._NIL, new __Usual(oList));
		Assert.Equal("[Soc.dávky-oprava]", AsString(oEdit.Caption));
		return (oList, oEdit);
	}

	private static __Usual PDan() => UTILDZN.Functions.SelectValueNumeric("jpd24" + G.G_ROK, "p_dan", "rodcis=" + RODCIS);

	[Fact]
	public void JPD24_FromMenu_ComputesFeeAndSaves()
	{
		var (oList, oEdit) = Otvor("01.26");
		IVarPut(oEdit, "davkaTovar", 2.5);
		Send(oEdit, "PrepocetDane");
		Assert.Equal(17.5, (double)IVarGet(oEdit, "p_dan"));
		Send(oEdit, "OK");
		Assert.Equal(17.5, (double)PDan());
		oList.EndWindow();
		Sql("delete from jpd24" + G.G_ROK + " where rodcis=" + RODCIS);
	}

	[Theory]
	[InlineData("13.26", "P", "mesiac")]
	[InlineData("01.26", "N", "špecifikáciu N")]
	public void JPD24_OK_RefusesBadMonthOrAmountWithoutClaim(string cPravoplatnost, string cSpecifikacia, string cSprava)
	{
		var (oList, oEdit) = Otvor(cPravoplatnost);
		IVarPut(oEdit, "specifikacia", cSpecifikacia);
		IVarPut(oEdit, "davkaspolu", 15);
		string cText = "";
		VO.TextBox.Answer = t => { cText += t.Message + t.Caption; return 1; };
		try
		{
			Send(oEdit, "PrepocetDane");
			Send(oEdit, "OK");
		}
		finally
		{
			VO.TextBox.Answer = null;
		}
		Assert.Contains(cSprava, cText);
		Assert.Equal(0.0, (double)PDan());
		oEdit.EndWindow();
		oList.EndWindow();
		Sql("delete from jpd24" + G.G_ROK + " where rodcis=" + RODCIS);
	}
}
