using System;
using System.Linq;
using VO;
using XSharp;
using Xunit;
using G = Global.Functions;
using U = UTILDZN.Functions;

// Part 038: the Prinomex waste form's household list and the Beltabex sewage form's invoices, opened from the shell's
// "Poplatky" menu for the current payer under the version each is written for.
public class Part038Tests : IDisposable
{
	private const int RODCIS = 38001;
	private readonly string cVerzia, cRok;
	private readonly string[] aFormat, aFormatBezRoku;
	private string cSprava = "";

	public Part038Tests()
	{
		var s = User.Shell;
		cVerzia = G.G_VERSION; cRok = G.G_ROK; aFormat = G.G_FORMAT; aFormatBezRoku = G.G_FORMAT_BEZ_ROK;
		G.G_ROK = "2026"; G.G_RODCIS = RODCIS; G.G_CelkovyPohlad = false; G.PAR_INDEX = "";
		TextBox.Answer = t => { cSprava += t.Caption + ": " + t.Message + "\n"; return 6; };
		User.Sql("delete from odpady_zoznam2026 where vla_tmst like 'T038%'");
		User.Sql("delete from odpady2026 where rodcis between 38000 and 38999");
		User.Sql("delete from stocne2026 where rodcis between 38000 and 38999");
	}

	public void Dispose()
	{
		User.Sql("delete from odpady_zoznam2026 where vla_tmst like 'T038%'");
		User.Sql("delete from odpady2026 where rodcis between 38000 and 38999");
		User.Sql("delete from stocne2026 where rodcis between 38000 and 38999");
		User.Sql("delete from zurnal where rodcis between 38000 and 38999");
		G.G_VERSION = cVerzia; G.G_ROK = cRok; G.G_FORMAT = aFormat; G.G_FORMAT_BEZ_ROK = aFormatBezRoku;
		TextBox.Answer = null;
	}

	/// <summary>The list of the shell's menu item and the edit form of its current row (Rôzne > Oprava).</summary>
	private static DataWindow Oprava(string cPolozka, out Window oZoznam)
	{
		oZoznam = User.Menu(User.Shell, "Poplatky", cPolozka);
		var oOprava = (DataWindow)User.Menu(oZoznam, "Rôzne", "Oprava");
		Assert.NotSame(oZoznam, oOprava);
		return oOprava;
	}

	private static int Clenov(string cPodmienka) => (int)U.SelectPocet("odpady_zoznam2026", "vla_tmst='T038-1' and " + cPodmienka);

	/// <summary>Under the version, the edit form of the waste window's fee row T038-1 (of the street given) whose household has the members given
	/// (values of vla_tmst, priezv, meno, datnar, datumod1, datumdo1), if any.</summary>
	private static DataWindow Domacnost(string cVerzia, string cPolozka, string cClenovia, out Window oZoznam, string cUlica = "")
	{
		G.G_VERSION = cVerzia;
		User.Sql("insert into odpady2026 (tmst, rodcis, rodcis1, priezvisko, ulica) values ('T038-1', 38001, 1, 'Test038', '" + cUlica + "')");
		if (cClenovia != null) User.Sql("insert into odpady_zoznam2026 (vla_tmst, priezv, meno, datnar, datumod1, datumdo1) values " + cClenovia);
		return Oprava(cPolozka, out oZoznam);
	}

	/// <summary>Types the member Jan Novák born 01.02.1980 into the form and adds him (btnPridat).</summary>
	private static void PridajNovaka(Window oOprava)
	{
		User.Type(oOprava, "PRIEZV1", "novak");
		User.Type(oOprava, "MENO1", "jan");
		User.Type(oOprava, "DATNAR1", "01.02.1980");
		User.Press(oOprava, "BTNPRIDAT");
		Assert.Equal(1, Clenov("priezv='Novak' and meno='Jan' and datnar='01.02.1980'"));
	}

	[Fact]
	public void PrinomexHousehold_MemberAddedWithHisBirthDate_Listed()
	{
		var oOprava = Domacnost("Prinomex", "W OdpadyPrinomex", null, out Window oZoznam);
		PridajNovaka(oOprava);
		// the street, never typed into, stored empty
		Assert.Equal(1, Clenov("priezv='Novak' and ulica=''"));
		Assert.Equal(1, ((ListView)User.Control(oOprava, "ZOZNAMVIEW")).ItemCount);
		oOprava.EndWindow();
		oZoznam.EndWindow();
	}

	/// <summary>A member added with only his surname typed is stored and listed with an empty first name.</summary>
	[Fact]
	public void PrinomexHousehold_MemberAddedWithOnlyHisSurname_StoredWithEmptyFirstName()
	{
		var oOprava = Domacnost("Prinomex", "W OdpadyPrinomex", null, out Window oZoznam);
		User.Type(oOprava, "PRIEZV1", "novak");
		User.Press(oOprava, "BTNPRIDAT");
		Assert.Equal(1, Clenov("priezv='Novak' and meno=''"));
		Assert.Equal("", ((ListViewItem)((ListView)User.Control(oOprava, "ZOZNAMVIEW")).GetAllItems()[0]).GetText(new __Symbol("MENO")));
		oOprava.EndWindow();
		oZoznam.EndWindow();
	}

	[Fact]
	public void PrinomexHousehold_MembersListed_OneChangedAndOneDeletedThroughTheList()
	{
		var oOprava = Domacnost("Prinomex", "W OdpadyPrinomex", "('T038-1', 'Novak', 'Jan', '01.02.1980', null, null), ('T038-1', 'Novakova', 'Eva', '', null, null)", out Window oZoznam);
		var oLv = (ListView)User.Control(oOprava, "ZOZNAMVIEW");
		Assert.Equal(2, oLv.ItemCount);
		oLv.SelectItem(2);
		User.Press(oOprava, "BTNUPRAVIT");
		Assert.Equal("Novakova", (string)User.Control(oOprava, "PRIEZV1").Value);
		User.Type(oOprava, "DATNAR1", "05.06.1985");
		User.Press(oOprava, "BTNOK");
		Assert.Equal(1, Clenov("priezv='Novakova' and datnar='05.06.1985'"));
		oLv.SelectItem(1);
		User.Press(oOprava, "BTNVYMAZAT");
		Assert.Contains("vymazať", cSprava);
		Assert.Equal(0, Clenov("priezv='Novak'"));
		Assert.Equal(1, oLv.ItemCount);
		oOprava.EndWindow();
		oZoznam.EndWindow();
	}

	/// <summary>The Weldator form (Pelnevel) lists its row's household with their stay, and its buttons add, change and delete members with their stay.</summary>
	[Fact]
	public void WeldatorHousehold_ListedWithTheirStay_MemberAddedChangedAndDeletedWithHisStay()
	{
		var oOprava = Domacnost("Pelnevel", "W OdpadyWeldator", "('T038-1', 'Novakova', 'Eva', '', '01.01.2026', '30.06.2026')", out Window oZoznam);
		var oLv = (ListView)User.Control(oOprava, "ZOZNAMVIEW");
		Assert.Equal("30.06.2026", ((ListViewItem)oLv.GetAllItems()[0]).GetText(new __Symbol("DATUMDO1")));
		User.Type(oOprava, "DATUMOD1", "01.03.2026");
		User.Type(oOprava, "DATUMDO1", "31.12.2026");
		PridajNovaka(oOprava);
		Assert.Equal(1, Clenov("priezv='Novak' and datumod1='01.03.2026' and datumdo1='31.12.2026'"));
		Assert.Equal(2, oLv.ItemCount);
		oLv.SelectItem(2);
		User.Press(oOprava, "BTNUPRAVIT");
		Assert.Equal("31.12.2026", (string)User.Control(oOprava, "DATUMDO1").Value);
		User.Type(oOprava, "DATNAR1", "05.06.1985");
		User.Type(oOprava, "DATUMDO1", "30.09.2026");
		User.Press(oOprava, "BTNOK");
		Assert.Equal(1, Clenov("priezv='Novak' and datnar='05.06.1985' and datumdo1='30.09.2026'"));
		oLv.SelectItem(1);
		User.Press(oOprava, "BTNVYMAZAT");
		Assert.Equal(0, Clenov("priezv='Novakova'"));
		Assert.Equal(1, oLv.ItemCount);
		oOprava.EndWindow();
		oZoznam.EndWindow();
	}

	/// <summary>Okno > Opustiť on the Weldator list (no list behind it) closes the list with no error.</summary>
	[Fact]
	public void WeldatorList_Opustit_ClosesTheList()
	{
		G.G_VERSION = "Pelnevel";
		var oZoznam = User.Menu(User.Shell, "Poplatky", "W OdpadyWeldator");
		User.Menu(oZoznam, "Okno", "Opustiť");
		Assert.True(oZoznam.__Form.IsDisposed);
		Assert.DoesNotContain(User.Shell.GetAllChildren(), u => __Usual.ToObject(u) == oZoznam);
		Assert.Equal("", cSprava);
	}

	/// <summary>The Prinomex form's buttons: Aktualizuj puts in the household the residents of the row's street from the population register,
	/// Nuluj clears the member fields.</summary>
	[Fact]
	public void PrinomexHousehold_AktualizujTakesTheResidentsOfTheStreet_NulujClearsTheFields()
	{
		User.Sql("delete from evidobyv.evidobyv where trv_ulica='Lesna038'");
		User.Sql("insert into evidobyv.evidobyv (rodcis, pobyt, priezvisko, meno, trv_ulica, trv_cislo_sup, trv_mesto, datum_nar) values "
			+ "('800101/0381', 'T', 'Kral', 'Peter', 'Lesna038', 5, 'Malacky', '01.01.1980'), ('820202/0382', 'P', 'Kralova', 'Eva', 'Lesna038', 5, 'Malacky', '02.02.1982'), "
			+ "('830303/0383', 'T', 'Inde', 'Jan', 'Lesna038', 7, 'Malacky', '03.03.1983')");
		try
		{
			var oOprava = Domacnost("Prinomex", "W OdpadyPrinomex", "('T038-1', 'Stary', 'Jozef', '', null, null)", out Window oZoznam, "Lesna038 5");
			User.Press(oOprava, "BTNAKTUALIZUJ");
			Assert.Equal(0, Clenov("priezv='Stary'"));
			Assert.Equal(1, Clenov("priezv='Kral' and meno='Peter' and datnar='01.01.1980' and rc='800101/0381'"));
			Assert.Equal(2, Clenov("1=1"));
			Assert.Equal(2, ((ListView)User.Control(oOprava, "ZOZNAMVIEW")).ItemCount);
			User.Type(oOprava, "PRIEZV1", "novak");
			User.Type(oOprava, "POZNAMKA", "syn");
			User.Press(oOprava, "BTNNULUJ");
			Assert.Equal("", (string)User.Control(oOprava, "PRIEZV1").Value);
			Assert.Equal("", (string)User.Control(oOprava, "POZNAMKA").Value);
			oOprava.EndWindow();
			oZoznam.EndWindow();
		}
		finally
		{
			User.Sql("delete from evidobyv.evidobyv where trv_ulica='Lesna038'");
		}
	}

	// the payer, not in the address book yet, goes there with his postcode and town
	[Fact]
	public void BeltabexSewageInvoice_ThenOK_SavesTheTypedDateAmountAndPeriodWithTheInvoicesNumber()
	{
		G.G_VERSION = "Beltabex";
		ZmazFakturu();
		User.Sql("insert into evidpopl (rodcis, rc, priezvisko, meno, ulica, psc, nazov, prav) values (38001, '038001/0001', 'Test038', 'Jan', 'Hlavna 1', '90101', 'Malacky', '.F.')");
		User.Sql("insert into stocne2026 (tmst, rodcis, rodcis1, priezvisko) values ('T038-S1', 38001, 1, 'Test038')");
		try
		{
			var oOprava = Oprava("W StocneBeltabex", out Window oZoznam);
			User.Type(oOprava, "DATVYST1", "15.12.2026");
			User.Type(oOprava, "VODSTO1", "48.50");
			User.Type(oOprava, "OBDOBIE1", "I. polrok 2026");
			User.Press(oOprava, "ZAPISFAKTURY1");
			Assert.Contains("Faktúra bola zapísaná", cSprava);
			Assert.Equal(1, (int)U.SelectPocet("uctzdroj.adresar", "nazfir1 like 'Test038%' and pscmes='90101 Malacky'"));
			User.Menu(oOprava, "Okno", "OK");
			Assert.Equal(1, (int)U.SelectPocet("stocne2026", "tmst='T038-S1' and datvyst1='15.12.2026' and vodsto1=48.5 and obdobie1='I. polrok 2026' and trim(cfaktury1)<>''"));
			oZoznam.EndWindow();
		}
		finally
		{
			ZmazFakturu();
		}
	}

	/// <summary>The payer 38001 of the register and the address book, and the invoice of order 6 + KS 38 + rodcis1 + slot 1 + 38001 with its items and ledger lines.</summary>
	private static void ZmazFakturu()
	{
		User.Sql("delete from uctzdroj.polozky where idpredp in (select id from uctzdroj.predpisy where objed='6381138001')");
		User.Sql("delete from uctzdroj.trans_dc2026 where idhldc in (select id from uctzdroj.predpisy where objed='6381138001')");
		User.Sql("delete from uctzdroj.trans_hl2026 where id in (select id from uctzdroj.predpisy where objed='6381138001')");
		User.Sql("delete from uctzdroj.predpisy where objed='6381138001'");
		User.Sql("delete from evidpopl where rodcis=38001; delete from uctzdroj.adresar where nazfir1 like 'Test038%'");
	}
}
