using System;
using System.Linq;
using VO;
using XSharp;
using Xunit;
using G = Global.Functions;
using U = UTILDZN.Functions;

// Part 014: the pairing commands (Užívateľ) of the arrears (Pomocné > Pom nedopl) and extra-assessment (Pom dovpredpis) lists of payer 61501,
// clicked back after payer 61502 was chosen in the register: they pair and recount 61501's rows, write his number, leave
// 61502's rows as they were, and 61502 is the register's payer again after. Also Rôzne > Vymaž vetu chosen in the edit form of these and the
// NV arrears, fines and interest lists.
[Collection("Part014")]
public class Part014NedoplTests : IDisposable
{
	private const string ARREAR = "insert into nedopl (tmst, rodcis, rodcis1, ks, prav, priezvisko, popis, druh, rok, a_rok, datvyrub, datpar, pozn, ulava, sumaexekucie, uhrady, preplatok, rodcis2, zvysok, nedopl, datstorno, dovod) values ('01.01.2026  10:15:1{0}.615', 6150{0}, 1, '31', '.F.', 'Platca615', 'Nedoplatok dane/poplatku', '6', '2025', '2026', '01.01.2026', '', '', 0, 0, 0, 0, 0, -20, -20, '', '')";
	private const string ASSESSMENT = "insert into dovpredpis (tmst, rodcis, rodcis1, ks, prav, priezvisko, popis, rok, a_rok, datvyrub, uhrady, zvysok, preplatok, rodcis2, ulava, povdovpredpis, dovpredpis) values ('01.01.2026  10:15:2{0}.615', 6150{0}, 1, '31', '.F.', 'Platca615', 'Dovyrubený predpis', '2026', '2026', '01.01.2026', 0, 0, 0, '0', 0, -20, -20)";
	private const string FINE = "insert into pokuty (tmst, rodcis, rodcis1, ks, prav, priezvisko, pokuta, povpokuta, ulava, zvysok, datpok, rok, a_rok) values ('01.01.2026  10:15:4{0}.615', 6150{0}, 1, '31', '.F.', 'Platca615', 20, 20, 0, 20, '01.01.2026', '2026', '2026')";
	private const string INTEREST = "insert into urok (tmst, rodcis, rodcis1, ks, prav, priezvisko, urokcelkom, urokzvysok, datprep, rok, a_rok) values ('01.01.2026  10:16:0{0}.615', 6150{0}, 1, '31', '.F.', 'Platca615', 20, 20, '01.01.2026', '2026', '2026')";

	public Part014NedoplTests()
	{
		Part014Tests.NastavPsa();
		TextBox.Answer = t => 6;
		Vymaz();
		foreach (int n in new[] { 1, 2 })	// each payer's overpayment of 20 and his fee (30, 40), fine, penalty and interest of 20
		{
			User.Sql("insert into evidpopl (rodcis, priezvisko, meno, prav, ulica, obec) values (6150" + n + ", 'Platca615" + n + "', 'Ján', '.F.', 'Hlavná 1', 'Obec')");
			User.Sql(string.Format(ARREAR, n));
			User.Sql(string.Format(ASSESSMENT, n));
			User.Sql("insert into pes2026 (tmst, rodcis, rodcis1, priezvisko, ks, p_dan, uhrp_dan, zvysp_dan) values ('01.01.2026  10:15:3" + n + ".615', 6150" + n + ", 1, 'Platca615', '31', " + (20 + 10 * n) + ", 0, " + (20 + 10 * n) + ")");
			User.Sql(string.Format(FINE, n));
			User.Sql("insert into penale (tmst, rodcis, rodcis1, pov_rodcis, ks, prav, priezvisko, a_rok, rok, datprep, sumapen, ulava, uhrady, zvysok, povpenale) values ('01.01.2026  10:15:5" + n + ".615', 6150" + n + ", 1, 1, '31', '.F.', 'Platca615', '2026', '2026', '30.11.2026', 20, 0, 0, 20, 20)");
			User.Sql(string.Format(INTEREST, n));
		}
	}

	public void Dispose()
	{
		User.CloseWindows();
		Vymaz();
		TextBox.Answer = null; DialogWindow.ShowHook = null;
	}

	private static void Vymaz()
	{
		foreach (string t in new[] { "evidpopl", "nedopl", "dovpredpis", "pes2026", "pokuty", "penale", "urok", "uhrady", "zurnal", "nv_nedopl" })
		{
			User.Sql("delete from " + t + " where rodcis between 61500 and 61599");
		}
	}

	private static string Hodnota(string cTab, string cStlpce, string cPodm) => XSharp.RT.Functions.AsString(U.SelectValueString(cTab, cStlpce, cPodm));

	/// <summary>Payer 61501's list (Pomocné > cMenu), clicked back after 61502 was chosen in the register.</summary>
	private static Window ZoznamPrveho(string cMenu) => cMenu switch
	{
		"Pom nedopl" => Part014RegisterLeftTests.Zoznam<NedoplOkno>(cMenu, "Platca6151", "Platca6152"),
		"Pom nv nedopl" => Part014RegisterLeftTests.Zoznam<NedoplOkno_nv>(cMenu, "Platca6151", "Platca6152"),
		"Pom pokuty" => Part014RegisterLeftTests.Zoznam<PokutaOkno>(cMenu, "Platca6151", "Platca6152"),
		"Pom urok" => Part014RegisterLeftTests.Zoznam<UrokOkno>(cMenu, "Platca6151", "Platca6152"),
		"Pom penale" => Part014RegisterLeftTests.Zoznam<PenaleOkno>(cMenu, "Platca6151", "Platca6152"),
		_ => Part014RegisterLeftTests.Zoznam<DovPredpis>(cMenu, "Platca6151", "Platca6152")
	};

	/// <summary>Chooses Užívateľ > cPolozka in the window, typing the values into the dialogs it opens in turn and choosing OK.</summary>
	private static void Uzivatel(Window oOkno, string cPolozka, params string[] aHodnoty)
	{
		int i = 0;
		DialogWindow.ShowHook = d =>
		{
			if (i >= aHodnoty.Length || !(d is Dialog1)) return;
			User.Type(d, "HODNOTA", aHodnoty[i++]);
			User.Press(d, "PBOK");
		};
		User.Menu(oOkno, "Užívateľ", cPolozka);
		DialogWindow.ShowHook = null;
	}

	/// <summary>Užívateľ 1 (of the arrear list, of the extra assessment's edit form) pairs 61501's overpayment with his fee 1 (30, not 61502's 40)
	/// and recounts his fee (20 paid); Užívateľ 2 undoes it and recounts it again.</summary>
	[Theory]
	[InlineData("Pom nedopl", "nedopl", false)]
	[InlineData("Pom dovpredpis", "dovpredpis", true)]
	public void Uzivatel1_2_InTheListOfAPayerTheRegisterLeft_PairTheListPayersOverpaymentWithHisFee(string cMenu, string cTab, bool lOprava)
	{
		var oZoznam = ZoznamPrveho(cMenu);
		Uzivatel(lOprava ? User.Menu(oZoznam, "Rôzne", "Oprava") : oZoznam, "1", "-20", "1");
		Assert.Equal("-20.00/1|20.00/10.00|0.00/40.00", Hodnota(cTab, "preplatok||'/'||rodcis2", "rodcis=61501") + "|" + Hodnota("pes2026", "uhrp_dan||'/'||zvysp_dan", "rodcis=61501")
			+ "|" + Hodnota("pes2026", "uhrp_dan||'/'||zvysp_dan", "rodcis=61502"));
		Assert.Equal(61502, (int)G.G_RODCIS);
		Uzivatel(oZoznam, "2");
		Assert.Equal("0.00/0|0.00/30.00", Hodnota(cTab, "preplatok||'/'||rodcis2", "rodcis=61501") + "|" + Hodnota("pes2026", "uhrp_dan||'/'||zvysp_dan", "rodcis=61501"));
		Assert.Equal(61502, (int)G.G_RODCIS);
	}

	/// <summary>The pairing of 61501's overpayment with his fine (4), penalty (7) or interest (9), chosen in the arrear's edit form, writes its
	/// two payments under his number, and its undo (5, 8, 10) chosen in the list deletes them; 61502 gets no payment.</summary>
	[Theory]
	[InlineData("4", "5")]
	[InlineData("7", "8")]
	[InlineData("9", "Zrušenie párovania preplatku s úrokom")]	// the list names its 9 and 10
	public void PairingWithFinePenaltyInterest_InTheListOfAPayerTheRegisterLeft_IsTheListPayers(string cParovanie, string cZrusenie)
	{
		var oZoznam = ZoznamPrveho("Pom nedopl");
		var oOprava = User.Menu(oZoznam, "Rôzne", "Oprava");
		Uzivatel(oOprava, cParovanie, "1");
		oOprava.EndWindow();
		Assert.Equal("2|0", Hodnota("uhrady", "count(*)", "rodcis=61501 and idparuj='01.01.2026  10:15:11.615'") + "|" + Hodnota("uhrady", "count(*)", "rodcis=61502"));
		Assert.Equal(61502, (int)G.G_RODCIS);
		Uzivatel(oZoznam, cZrusenie);
		Assert.Equal("0|", Hodnota("uhrady", "count(*)", "rodcis=61501") + "|" + Hodnota("nedopl", "trim(datpar)", "rodcis=61501"));
		Assert.Equal(61502, (int)G.G_RODCIS);
	}

	/// <summary>Rôzne > Vymaž vetu in the form of 61501's only row: the form closes and the list reads its rows again (none).</summary>
	[Theory]
	[InlineData("Pom nedopl")]
	[InlineData("Pom pokuty")]
	[InlineData("Pom penale")]
	public void VymazVetu_InTheFormOfTheLastRow_TheListShowsNone(string cMenu)
	{
		var oZoznam = ZoznamPrveho(cMenu);
		var oOprava = User.Menu(oZoznam, "Rôzne", "Oprava");
		User.Menu(oOprava, "Rôzne", "Vymaž vetu");
		Assert.Equal(0, (int)XSharp.RT.Functions.IVarGet(XSharp.__Usual.ToObject(XSharp.RT.Functions.IVarGet(oZoznam, "Server")), "RecCount"));
	}

	/// <summary>Rôzne > Vymaž vetu in the form of 61501's second of three rows, a text typed, Okno > OK: the second is gone and journalled, the form
	/// showed the third and OK wrote the text into it (before, OK updated the deleted row: the text lost, a journal row of the deleted row).
	/// With lNovaVeta, Rôzne > Nová veta in the form first (a second form opens on the new row) and Opustiť of the second after the Vymaž vetu
	/// (before, that Opustiť refilled the first form with the first row, and its OK wrote that row's values into the third).</summary>
	[Theory]
	[InlineData("Pom nedopl", "nedopl", ARREAR, "POPIS", false)]
	[InlineData("Pom nv nedopl", "nv_nedopl", ARREAR, "POPIS", false)]
	[InlineData("Pom dovpredpis", "dovpredpis", ASSESSMENT, "POPIS", false)]
	[InlineData("Pom pokuty", "pokuty", FINE, "POPIS", false)]
	[InlineData("Pom urok", "urok", INTEREST, "CISKON", false)]
	[InlineData("Pom nedopl", "nedopl", ARREAR, "POPIS", true)]
	[InlineData("Pom nv nedopl", "nv_nedopl", ARREAR, "POPIS", true)]
	[InlineData("Pom dovpredpis", "dovpredpis", ASSESSMENT, "POPIS", true)]
	[InlineData("Pom pokuty", "pokuty", FINE, "POPIS", true)]
	[InlineData("Pom urok", "urok", INTEREST, "CISKON", true)]
	public void VymazVetu_InTheForm_ShowsTheNextRow_OkWritesItOnly(string cMenu, string cTab, string cRiadok, string cPole, bool lNovaVeta)
	{
		User.Sql("delete from " + cTab + " where rodcis=61501");
		foreach (int n in new[] { 1, 2, 3 }) User.Sql(string.Format(cRiadok, 1).Replace("into nedopl", "into " + cTab).Replace(".615', 61501, 1,", ".61" + n + "', 61501, " + n + ","));
		if (cTab == "urok") UrokAkoZFormy();
		var oZoznam = ZoznamPrveho(cMenu);
		User.Menu(oZoznam, "Rôzne", "Dopredu");
		var oOprava = User.Menu(oZoznam, "Rôzne", "Oprava");
		var oDruhy = lNovaVeta ? User.Menu(oOprava, "Rôzne", "Nová veta") : null;
		User.Menu(oOprava, "Rôzne", "Vymaž vetu");
		if (lNovaVeta) User.Menu(oDruhy, "Okno", "Opustiť");
		User.Type(oOprava, cPole, "typed");
		User.Menu(oOprava, "Okno", "OK");
		Assert.Equal("1|false 3|true", Hodnota(cTab, "string_agg(rodcis1||'|'||coalesce(trim(" + cPole + ")='typed', false), ' ' order by tmst)", "rodcis=61501"));
		Assert.Equal("V2", Hodnota("zurnal", "string_agg(operacia||right(tmst, 1), ' ')", "rodcis=61501 and tmst like '01.01.2026%' and right(tmst, 1)='2'"));	// the deleted row's: its delete, no update (the interest form journals the update of the third, recomputed)
	}

	/// <summary>Rôzne > Nová veta in the form of 61501's row (a second form opens on the new row), a text typed and OK there, then a text typed and
	/// OK in the first form: the new row keeps the second form's text, the first form's is written into the row it shows (before, the first form
	/// was refilled with the new row and its OK wrote the new row's old values and its text over it; the first row was not written).</summary>
	[Theory]
	[InlineData("Pom nedopl", "nedopl", "POPIS")]
	[InlineData("Pom nv nedopl", "nv_nedopl", "POPIS")]
	[InlineData("Pom dovpredpis", "dovpredpis", "POPIS")]
	[InlineData("Pom pokuty", "pokuty", "POPIS")]
	[InlineData("Pom urok", "urok", "CISKON")]
	public void NovaVeta_InTheForm_EachFormsOkWritesTheRowItShows(string cMenu, string cTab, string cPole)
	{
		if (cTab == "nv_nedopl") User.Sql(string.Format(ARREAR, 1).Replace("into nedopl", "into nv_nedopl"));
		if (cTab == "urok") UrokAkoZFormy();
		var oZoznam = ZoznamPrveho(cMenu);
		var oPrvy = User.Menu(oZoznam, "Rôzne", "Oprava");
		var oDruhy = User.Menu(oPrvy, "Rôzne", "Nová veta");
		Assert.NotSame(oPrvy, oDruhy);
		if (cTab.EndsWith("nedopl")) { User.Type(oDruhy, "NEDOPL", "50"); User.Type(oDruhy, "ROK", "2025"); }	// the arrear's sum and year, asked for
		User.Type(oDruhy, cPole, "second");
		User.Menu(oDruhy, "Okno", "OK");
		User.Type(oPrvy, cPole, "first");
		User.Menu(oPrvy, "Okno", "OK");
		Assert.Equal("1:first 2:second", Hodnota(cTab, "string_agg(rodcis1||':'||coalesce(trim(" + cPole + "),'-'), ' ' order by tmst)", "rodcis=61501"));
		Assert.Equal("first", XSharp.RT.Functions.AsString(XSharp.RT.Functions.IVarGet(XSharp.__Usual.ToObject(XSharp.RT.Functions.IVarGet(oZoznam, "Server")), cPole)).Trim());	// the list stands on the row written last
	}

	/// <summary>61501's interest rows with the kind and the amounts the form writes (the form computes with them).</summary>
	private static void UrokAkoZFormy() => User.Sql("update urok set " + string.Join(", ", Enumerable.Range(1, 12).Select(i => "odl" + i + "=0, uperc" + i + "=0, urok" + i + "=0, pocdni" + i + "=0"))
		+ ", povurok=0, urokuhrady=0, urokulava=0, indurok='O  - úrok za každý deň omeškania' where rodcis=61501");
}
