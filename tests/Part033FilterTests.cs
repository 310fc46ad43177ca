using System;
using System.Linq;
using VO;
using XSharp;
using Xunit;
using G = Global.Functions;

// The fee lists' Hľadanie > Filter (UTILDZN's _Filter): a Filter is the list's it was set in, not the other lists' reopen (Index).
public class Part033FilterTests : IDisposable
{
	private const int RODCIS = 33901;
	private readonly string cVerzia;

	public Part033FilterTests()
	{
		User.CloseWindows();
		cVerzia = G.G_VERSION;	// read once the program has started (this class may run first)
		Dispose();
		G.G_VERSION = cVerzia;
		User.Sql("insert into odpady" + G.G_ROK + " (tmst, rodcis, rodcis1, priezvisko, ks) values ('T0339-1', " + RODCIS + ", 1, 'Filter033', '32'), ('T0339-2', " + RODCIS + ", 2, 'Filter033', '32')");
		User.Sql("insert into stocne" + G.G_ROK + " (tmst, rodcis, rodcis1, priezvisko, ks) values ('T0339-S1', " + RODCIS + ", 1, 'Filter033', '38'), ('T0339-S2', " + RODCIS + ", 2, 'Filter033', '38')");
		G.G_RODCIS = RODCIS; G.G_CelkovyPohlad = false;
	}

	public void Dispose()
	{
		User.CloseWindows();
		User.Sql("delete from odpady" + G.G_ROK + " where rodcis=" + RODCIS + "; delete from stocne" + G.G_ROK + " where rodcis=" + RODCIS);
		G.G_VERSION = cVerzia; G.UnicavoFilter = "";
	}

	/// <summary>The list's grid stands on the cell of the column cStlpec in row nRiadok (0: the first), where Hľadanie takes its column.</summary>
	private static DataWindow NaStlpci(Window oZoznam, string cStlpec, int nRiadok)
	{
		Part015Tests.Klikni(oZoznam, nRiadok, cStlpec);
		return (DataWindow)oZoznam;
	}

	/// <summary>The register never opened: a Dratadex waste list of the payer's two rows open, Hľadanie > Filter (RODCIS1 = 2)
	/// in the sewage list, that list closed: the waste list's Hľadanie > Index reads both its rows; Filter again in the filtered list clears it.</summary>
	[Fact]
	public void FilterOfTheSewageList_NotInTheWasteListsIndex_FilterAgainClearsIt()
	{
		G.G_VERSION = "Dratadex";
		var oOdpady = User.Menu(User.Shell, "Poplatky", "W OdpadyDratadex");
		G.G_VERSION = "EvlaDor";
		var oStocne = User.Menu(User.Shell, "Poplatky", "W StocneEvlaDor");
		var oFilter = (DataWindow)User.Menu(NaStlpci(oStocne, "RODCIS1", 1), "Hľadanie", "Filter");
		Assert.Equal(1, ((SQLSelect)oFilter.Server).RecCount);
		oStocne.EndWindow();
		G.G_VERSION = "Dratadex";
		var oIndex = (DataWindow)User.Menu(NaStlpci(oOdpady, "RODCIS1", 0), "Hľadanie", "Index");
		Assert.NotSame(oOdpady, oIndex);
		Assert.Equal(2, ((SQLSelect)oIndex.Server).RecCount);
		G.G_VERSION = "EvlaDor";
		var oBezFiltra = (DataWindow)User.Menu(oFilter, "Hľadanie", "Filter");
		Assert.Equal(2, ((SQLSelect)oBezFiltra.Server).RecCount);
	}

	/// <summary>Hľadanie > Filter (RODCIS1 = 2) in the sewage list, Návrat, then Rôzne > Vyplň of the street in the list under it:
	/// the list read again shows both its rows, not the closed Filter list's one.</summary>
	[Fact]
	public void FilterThenNavrat_VyplnInTheListUnder_ReadsItAgainWithoutThatFilter()
	{
		G.G_VERSION = "EvlaDor";
		var oStocne = User.Menu(User.Shell, "Poplatky", "W StocneEvlaDor");
		User.Menu(User.Menu(NaStlpci(oStocne, "RODCIS1", 1), "Hľadanie", "Filter"), "Hľadanie", "Návrat");
		DialogWindow.ShowHook = d => { XSharp.RT.Functions.IVarPut(d, "Vyraz", "Lipova 5"); XSharp.RT.Functions.Send(d, "OK"); };
		TextBox.Answer = t => 6;
		try
		{
			User.Menu(NaStlpci(oStocne, "ULICA", 0), "Rôzne", "Vyplň");
			var oZnovu = User.Shell.GetAllChildren().Select(u => __Usual.ToObject(u)).OfType<W_StocneEvlaDor>().Single();	// the list Vyplň closed, read again
			Assert.Equal(2, ((SQLSelect)oZnovu.Server).RecCount);
		}
		finally { DialogWindow.ShowHook = null; TextBox.Answer = null; }
	}
}
