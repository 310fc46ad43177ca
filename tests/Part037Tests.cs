using System;
using VO;
using XSharp;
using Xunit;
using G = Global.Functions;
using U = UTILDZN.Functions;

// Part 037: the Zalmezo shell's accommodation window (W_Ubyt), opened from the "Poplatky" menu for the current payer.
public class Part037Tests : IDisposable
{
	private readonly string cVerzia, cRok;
	private readonly string[] aFormat, aFormatBezRoku;

	public Part037Tests()
	{
		var s = User.Shell;
		cVerzia = G.G_VERSION; cRok = G.G_ROK; aFormat = G.G_FORMAT; aFormatBezRoku = G.G_FORMAT_BEZ_ROK;
		G.G_VERSION = "Zalmezo"; G.G_ROK = "2026"; G.G_RODCIS = 37001; G.G_CelkovyPohlad = false; G.PAR_INDEX = "";
		User.Sql("delete from ubytkap2026 where rodcis between 37000 and 37999");
	}

	public void Dispose()
	{
		User.Sql("delete from ubytkap2026 where rodcis between 37000 and 37999");
		User.Sql("delete from zurnal where rodcis between 37000 and 37999");
		G.G_VERSION = cVerzia; G.G_ROK = cRok; G.G_FORMAT = aFormat; G.G_FORMAT_BEZ_ROK = aFormatBezRoku;
	}

	[Fact]
	public void AccommodationWindow_FromTheMenu_ListsThePayersRows_NewRowGoesIntoTheAccommodationTableWithItsCode()
	{
		User.Sql("insert into ubytkap2026 (tmst, rodcis, rodcis1, priezvisko) values ('T037-1', 37001, 1, 'Test037')");
		User.Shell.Show();	// the windows open inside it: the one in front gets its fee back after a command
		G.G_FORMAT = new[] { "JPD242026" };	// the fee opened before
		var oZoznam = (DataWindow)User.Menu(User.Shell, "Poplatky", "W Ubyt");
		Assert.IsType<W_Ubyt>(oZoznam);
		Assert.Equal(1, ((SQLSelect)oZoznam.Server).RecCount);
		TextBox.Answer = t => 7;	// the dog window opened next: no new dog
		try { User.Menu(User.Shell, "Poplatky", "PesOkno"); } finally { TextBox.Answer = null; }
		var oOprava = User.Menu(oZoznam, "Rôzne", "Nová veta");
		Assert.Equal(1, (int)U.SelectPocet("ubytkap2026", "rodcis=37001 and rodcis1=2 and ks='35'"));	// the accommodation's code, not the dog's
		Assert.Equal(2, ((SQLSelect)oZoznam.Server).RecCount);
		oOprava.EndWindow();
		oZoznam.EndWindow();
	}
}
