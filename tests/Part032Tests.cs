using System;
using System.Linq;
using XSharp;
using Xunit;
using G = Global.Functions;
using static XSharp.RT.Functions;

// Part 032 (and 037's shell piece): public space, nursery and fishing permits from the shell's Poplatky menu.
[Collection("Part033")]
public class Part032Tests : IDisposable
{
	private const int RODCIS = 32001;
	private readonly System.Collections.Generic.List<string> aSpravy = new System.Collections.Generic.List<string>();

	public Part032Tests()
	{
		Dispose();
		User.Sql("insert into evidpopl (tmst, rodcis, priezvisko, prav) values ('T032A', " + RODCIS + ", 'Trhovník', '.F.')");
		VO.TextBox.Answer = t => { aSpravy.Add(t.Caption + ": " + t.Message); return 6; };
		G.G_RODCIS = RODCIS;
	}

	public void Dispose()
	{
		VO.TextBox.Answer = null;
		foreach (var u in User.Shell.GetAllChildren()) Send(u, "EndWindow");
		foreach (string c in new[] { "verej", "jasle", "rybarsky" }) User.Sql("delete from " + c + G.G_ROK + " where rodcis=" + RODCIS);
		User.Sql("delete from evidpopl where rodcis=" + RODCIS + "; delete from zurnal where rodcis=" + RODCIS);
	}

	[Fact]
	public void W_Verej_NewRowOfTheKind_TaxOfItsDaysSaved()
	{
		var oOkno = User.Menu(User.Shell, "Poplatky", "W Verej");
		Assert.IsType<W_Verej>(oOkno);
		User.Menu(oOkno, "Rôzne", "Nová veta");
		User.Type(oOkno, "popis", "Stánok");
		User.Type(oOkno, "datumod", "01.05." + G.G_ROK);
		User.Type(oOkno, "datumdo", "10.05." + G.G_ROK);
		User.Type(oOkno, "VYMERA", "4");
		User.Menu(oOkno, "Okno", "OK");
		Assert.True(aSpravy.Count == 0, string.Join("; ", aSpravy));
		Assert.Equal(1, (int)UTILDZN.Functions.SelectPocet("verej" + G.G_ROK, "rodcis=" + RODCIS + " and popis='Stánok' and dni=10 and p_dan=20 and spolu=20"));
	}

	[Fact]
	public void W_JasleDS_NewRow_MonthSavedAsTyped()
	{
		var oOkno = User.Menu(User.Shell, "Poplatky", "W JasleDS");
		User.Menu(oOkno, "Rôzne", "Nová veta");
		User.Type(oOkno, "datumod1", "05.01." + G.G_ROK);
		User.Type(oOkno, "POCDNI1", "20");
		User.Type(oOkno, "Pausal1", "250");
		User.Menu(oOkno, "Okno", "OK");
		Assert.Equal(1, (int)UTILDZN.Functions.SelectPocet("jasle" + G.G_ROK, "rodcis=" + RODCIS + " and rodcis1=1 and datumod1='" + G.G_ROK + "-01-05' and pocdni1=20 and pausal1=250 and priezvisko='Trhovník'"));
	}

	[Fact]
	public void W_Rybarsky133_NovaVeta_OpensItsBlankForm()
	{
		var oZoznam = User.Menu(User.Shell, "Poplatky", "W Rybarsky133");
		User.Menu(oZoznam, "Rôzne", "Nová veta");
		Assert.Contains(User.Shell.GetAllChildren().Select(u => AsString(IVarGet(u, "Caption"))), c => c.StartsWith("[Správne poplatky - oprava]"));
		Assert.Equal(1, (int)UTILDZN.Functions.SelectPocet("rybarsky" + G.G_ROK, "rodcis=" + RODCIS + " and combopopis=''"));
	}
}
