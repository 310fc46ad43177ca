using System;
using System.Linq;
using VO;
using XSharp;
using Xunit;
using G = Global.Functions;
using U = UTILDZN.Functions;

// Part 014: the Užívateľ commands of the arrears (Pomocné > Pom_nedopl, Pom_nv_nedopl) and extra-assessment (Pom_dovpredpis)
// lists: an overpayment paired with a fee, fine, interest or arrear, an arrear moved to another payer or among the irrecoverable.
[Collection("Part014")]
public class Part014PairingTests : IDisposable
{
	private static readonly string DNES = XSharp.RT.Functions.DToC(XSharp.RT.Functions.Today());
	private const string ARREAR = "insert into nedopl (tmst, rodcis, rodcis1, ks, prav, priezvisko, popis, druh, rok, a_rok, datpar, pozn, ulava, sumaexekucie, uhrady, preplatok, rodcis2, zvysok, nedopl, datstorno, dovod) values ('01.01.2026  10:00:01.614', 61401, 1, '31', '.F.', 'Test614', 'Nedoplatok dane/poplatku', '6', '2025', '2026', '', '', 0, 0, 0, 0, 0, ";
	private const string ASSESSMENT = "insert into dovpredpis (tmst, rodcis, rodcis1, ks, prav, priezvisko, popis, rok, a_rok, uhrady, zvysok, preplatok, rodcis2, ulava, povdovpredpis, dovpredpis) values ('01.01.2026  10:00:05.614', 61401, 1, '31', '.F.', 'Test614', 'Dovyrubený predpis', '2026', '2026', 0, 0, 0, '0', 0, -50, -50)";
	private string cSprava = "";

	public Part014PairingTests()
	{
		var s = User.Shell;
		G.G_RODCIS = 61401;
		Part014Tests.NastavPsa();
		TextBox.Answer = t => { cSprava += t.Caption + ": " + t.Message + "\n"; return 6; };
		Vymaz();
		User.Sql("insert into evidpopl (rodcis, priezvisko, meno, prav, ulica, obec) values (61401, 'Test614', 'Ján', '.F.', 'Hlavná 1', 'Obec')");
	}

	public void Dispose()
	{
		Vymaz();
		TextBox.Answer = null; DialogWindow.ShowHook = null;
	}

	private static void Vymaz()
	{
		foreach (string t in new[] { "evidpopl", "eskratka", "nedopl", "nv_nedopl", "dovpredpis", "pokuty", "penale", "urok", "uhrady", "zurnal", "pes2026" })
		{
			User.Sql("delete from " + t + " where rodcis between 61400 and 61499");
		}
	}

	private static string Hodnota(string cTab, string cStlpce, string cPodm = "rodcis=61401") => XSharp.RT.Functions.AsString(U.SelectValueString(cTab, cStlpce, cPodm));

	/// <summary>The pairing rows the command wrote to the payments: amount/kind/row number, in the order of their ids.</summary>
	private static string Parovanie(string cIdParuj) => Hodnota("uhrady", "string_agg(suma||'/'||druh||'/'||rodcis1, ' ' order by id)", "rodcis=61401 and idparuj='" + cIdParuj + "' and dd='DaP'");

	/// <summary>Opens the list (Pomocné > cMenu), when lOprava its edit form (Rôzne > Oprava), and chooses Užívateľ > cPolozka there,
	/// answering its dialogs with the values.</summary>
	private void Spusti<T>(string cMenu, bool lOprava, string cPolozka, params string[] aOdpovede) where T : Window
	{
		User.Menu(User.Shell, "Pomocné", cMenu);
		var oZoznam = User.Shell.GetAllChildren().Select(u => __Usual.ToObject(u)).OfType<T>().Last();
		var oOkno = lOprava ? User.Menu(oZoznam, "Rôzne", "Oprava") : oZoznam;
		Odpovedaj(aOdpovede);
		User.Menu(oOkno, "Užívateľ", cPolozka);
		foreach (var w in User.Shell.GetAllChildren().Select(u => __Usual.ToObject(u)).OfType<T>().ToList()) w.EndWindow();
	}

	/// <summary>Answers the dialogs the command opens in turn as a user does: types the value into the dialog's field and chooses OK.</summary>
	private void Odpovedaj(params string[] aHodnoty)
	{
		int i = 0;
		DialogWindow.ShowHook = d =>
		{
			cSprava += "[dialog " + d.GetType().Name + "] ";
			if (i >= aHodnoty.Length || !(d is Dialog1 || d is Dialog)) return;
			User.Type(d, d is Dialog ? "RODCIS" : "HODNOTA", aHodnoty[i++]);
			User.Press(d, "PBOK");
		};
	}

	/// <summary>A payment of 80 paired with the arrear of 50 (kind 9, its row number): opening the list corrects the arrear's payments and
	/// remainder (-30); Užívateľ 1 asks for the overpayment and the fee row and pairs the overpayment with the fee, which leaves no remainder.</summary>
	[Fact]
	public void Nedopl_Uzivatel1_OverpaymentOfPaymentPairedWithFee()
	{
		User.Sql(ARREAR + "50, 50, '', '')");
		User.Sql("insert into uhrady (id, rodcis, rodcis1, ks, kspopl, druh, okruh, dd, stav, idbadc, suma, datuhr, popis, a_rok) values ('01.01.2026  10:00:02.614', 61401, 1, '31', '31', '9', 'DA', 'DaP', 'E    ', '', 80, '20.03.2026', 'Platba 614', '2026')");
		User.Sql("insert into pes2026 (tmst, rodcis, rodcis1, priezvisko, p_dan) values ('01.01.2026  10:00:06.614', 61401, 1, 'Test614', 30)");
		Spusti<NedoplOkno>("Pom nedopl", false, "1", "-30", "1");
		Assert.Contains("Por.číslo poplatku:  1", cSprava);
		Assert.Equal("80.00/0.00/-30.00/1/" + DNES, Hodnota("nedopl", "uhrady||'/'||zvysok||'/'||preplatok||'/'||rodcis2||'/'||datpar"));
	}

	/// <summary>An overpayment of 20 paired with the fee of 40 (Užívateľ 1) is used up (no remainder, it cannot be paired again) and pays
	/// the fee (20 paid, 20 left); cancelling the pairing (Užívateľ 2) gives both back.</summary>
	[Fact]
	public void Nedopl_Uzivatel1_OverpaymentPaysTheFee_CancelledGivesItBack()
	{
		User.Sql(ARREAR + "-20, -20, '', '')");
		User.Sql("insert into pes2026 (tmst, rodcis, rodcis1, priezvisko, ks, p_dan, uhrp_dan, zvysp_dan) values ('01.01.2026  10:00:06.614', 61401, 1, 'Test614', '31', 40, 0, 40)");
		Spusti<NedoplOkno>("Pom nedopl", false, "1", "-20", "1");
		Assert.Equal("0.00/-20.00|20.00/20.00", Hodnota("nedopl", "zvysok||'/'||preplatok") + "|" + Hodnota("pes2026", "uhrp_dan||'/'||zvysp_dan"));
		Spusti<NedoplOkno>("Pom nedopl", false, "1", "-20", "1");
		Assert.Contains("Suma nie je preplatok", cSprava);
		Spusti<NedoplOkno>("Pom nedopl", false, "2");
		Assert.Equal("-20.00/0.00|0.00/40.00", Hodnota("nedopl", "zvysok||'/'||preplatok") + "|" + Hodnota("pes2026", "uhrp_dan||'/'||zvysp_dan"));
	}

	/// <summary>From the arrear's edit form (Rôzne > Oprava: the form has no server of its own, its commands read the list's row).</summary>
	[Fact]
	public void Nedopl_Uzivatel4_OverpaymentPairedWithFine()
	{
		User.Sql(ARREAR + "-50, -50, '', '')");
		User.Sql("insert into pokuty (tmst, rodcis, rodcis1, ks, prav, priezvisko, pokuta, zvysok, rok, a_rok) values ('01.01.2026  10:00:07.614', 61401, 1, '31', '.F.', 'Test614', 20, 20, '2026', '2026')");
		Spusti<NedoplOkno>("Pom nedopl", true, "4", "1");
		Assert.Equal("-20.00/9/1 20.00/8/1", Parovanie("01.01.2026  10:00:01.614"));
		Assert.Equal(DNES, Hodnota("nedopl", "datpar"));
	}

	/// <summary>Užívateľ 5 undoes the pairing of Užívateľ 4: both pairing payments are gone, the arrear is not paired, the journal names the
	/// pairing (its key, the arrear's tmst).</summary>
	[Fact]
	public void Nedopl_Uzivatel5_UndoesThePairingWithFine()
	{
		User.Sql(ARREAR + "-50, -50, '', '')");
		User.Sql("insert into pokuty (tmst, rodcis, rodcis1, ks, prav, priezvisko, pokuta, zvysok, rok, a_rok) values ('01.01.2026  10:00:07.614', 61401, 1, '31', '.F.', 'Test614', 20, 20, '2026', '2026')");
		Spusti<NedoplOkno>("Pom nedopl", true, "4", "1");
		Spusti<NedoplOkno>("Pom nedopl", false, "5");
		Assert.Equal("||1", Parovanie("01.01.2026  10:00:01.614") + "|" + Hodnota("nedopl", "datpar") + "|" + Hodnota("zurnal", "count(*)", "rodcis=61401 and operacia='D' and tmst='01.01.2026  10:00:01.614'"));
	}

	/// <summary>The interest's remainder is read as zvysok of urok (the window writes it as urokzvysok).</summary>
	[Fact]
	public void Nedopl_Uzivatel9_OverpaymentPairedWithInterest()
	{
		User.Sql(ARREAR + "-50, -50, '', '')");
		User.Sql("insert into urok (tmst, rodcis, rodcis1, ks, prav, priezvisko, urokcelkom, urokzvysok, rok, a_rok) values ('01.01.2026  10:00:09.614', 61401, 1, '31', '.F.', 'Test614', 10, 10, '2026', '2026')");
		Spusti<NedoplOkno>("Pom nedopl", false, "Párovanie preplatku s úrokom", "1");
		Assert.Equal("-10.00/9/1 10.00/4/1", Parovanie("01.01.2026  10:00:01.614"));
	}

	/// <summary>Užívateľ 5 of the payment's form pairs 10 of the dog payment of 25 with the penalty: the payment is split (15 and 10); the
	/// payer's graves payments (another fee code) are not in the total its parts are checked against.</summary>
	[Fact]
	public void Uhrady_Uzivatel5_SplitPaymentOfPayerWithAnotherFeesPayments()
	{
		User.Sql("insert into penale (tmst, rodcis, rodcis1, pov_rodcis, ks, prav, priezvisko, a_rok, rok, datprep, sumapen, ulava, uhrady, zvysok, povpenale) values ('01.01.2026  10:00:05.614', 61401, 1, 1, '31', '.F.', 'Test614', '2026', '2026', '30.11.2026', 10, 0, 0, 10, 10)");
		foreach (string c in new[] { "02.614', '31', '31', 25", "03.614', '41', '41', 30", "04.614', '41', '41', 30" })	// the dog payment, the graves payments
		{
			User.Sql("insert into uhrady (id, ks, kspopl, suma, rodcis, rodcis1, druh, okruh, dd, stav, idbadc, idpredp, datuhr, popis, a_rok) values ('01.01.2026  10:00:" + c + ", 61401, 0, ' ', 'DA', 'DaP', 'E    ', '', '', '20.03.2026', 'Platba 614', '2026')");
		}
		Spusti<PaymentsWindow>("Pom uhrady", true, "5", "10");
		Assert.Equal("15.00|10.00", Hodnota("uhrady", "string_agg(suma::text, '|' order by id)", "rodcis=61401 and kspopl='31'"));
	}

	[Fact]
	public void Nedopl_Uzivatel6_ArrearMovedToAnotherPayer()
	{
		User.Sql("insert into evidpopl (rodcis, priezvisko, meno, prav, ulica, obec) values (61402, 'Iny614', 'Eva', '.F.', 'Hlavná 2', 'Obec')");
		User.Sql("insert into eskratka (rodcis, ks) values (61402, '31')");
		User.Sql(ARREAR + "40, 40, '', '')");
		Spusti<NedoplOkno>("Pom nedopl", false, "6", "61402");
		Assert.Equal("Iny614/0/prevod z VS:61401 na VS:61402", Hodnota("nedopl", "priezvisko||'/'||rodcis1||'/'||trim(pozn)", "tmst='01.01.2026  10:00:01.614' and rodcis=61402"));
	}

	/// <summary>Under a Filter (ROK='2025') of 61401's arrears, Nová veta: the new arrear (not of 2025) is shown beside the Filter's; the form's
	/// Užívateľ 6 moves it to 61402: 61401's list, read again, then shows the Filter's arrear only.</summary>
	[Fact]
	public void Nedopl_NewArrearUnderAFilter_MovedByUzivatel6_LeavesTheList()
	{
		User.Sql("insert into evidpopl (rodcis, priezvisko, meno, prav, ulica, obec) values (61402, 'Iny614', 'Eva', '.F.', 'Hlavná 2', 'Obec')");
		User.Sql("insert into eskratka (rodcis, ks) values (61401, '31'), (61402, '31')");
		User.Sql(ARREAR + "40, 40, '', '')");
		User.Menu(User.Shell, "Pomocné", "Pom nedopl");
		var oZoznam = User.Shell.GetAllChildren().Select(u => __Usual.ToObject(u)).OfType<NedoplOkno>().Last();
		var oGrid = ((VO.DataBrowser)__Usual.ToObject(oZoznam.Browser)).Grid;
		oGrid.CurrentCell = oGrid.Rows[0].Cells[oGrid.Columns.Cast<System.Windows.Forms.DataGridViewColumn>().First(c => c.HeaderText == "ROK").Index];
		User.Menu(oZoznam, "Hľadanie", "Filter");
		var oFilter = User.Shell.GetAllChildren().Select(u => __Usual.ToObject(u)).OfType<NedoplOkno>().Last();
		var oForm = User.Menu(oFilter, "Rôzne", "Nová veta");
		Assert.Equal(2, (int)((SQLSelect)__Usual.ToObject(oFilter.Server)).RecCount);
		Odpovedaj("61402");
		User.Menu(oForm, "Užívateľ", "6");
		Assert.Equal("1", Hodnota("nedopl", "count(*)::text", "rodcis=61402"));
		Assert.Equal(1, (int)((SQLSelect)__Usual.ToObject(oFilter.Server)).RecCount);
		G.UnicavoFilter = "";
	}

	/// <summary>An unpaid cancelled arrear goes among the irrecoverable (the two tables have the same columns) and comes back.</summary>
	[Fact]
	public void Nedopl_Uzivatel11_AmongIrrecoverableAndBack()
	{
		User.Sql(ARREAR + "40, 40, '01.12.2026', 'Nevymožiteľný')");
		Spusti<NedoplOkno>("Pom nedopl", false, "8");	// a pairing command before: the list opened after it still offers 11
		Spusti<NedoplOkno>("Pom nedopl", false, "11");
		Assert.Equal("0/40.00", Hodnota("nedopl", "count(*)") + "/" + Hodnota("nv_nedopl", "nedopl"));
		Spusti<NedoplOkno_nv>("Pom nv nedopl", false, "11");
		Assert.Equal("40.00/0", Hodnota("nedopl", "nedopl") + "/" + Hodnota("nv_nedopl", "count(*)"));
	}

	/// <summary>The extra assessment's remainder is corrected on opening (no payments: the overpayment -50), and Užívateľ 1 of its edit
	/// form pairs it with the fee.</summary>
	[Fact]
	public void DovPredpis_Uzivatel1_OverpaymentPairedWithFee()
	{
		User.Sql(ASSESSMENT);
		User.Sql("insert into pes2026 (tmst, rodcis, rodcis1, priezvisko, p_dan) values ('01.01.2026  10:00:06.614', 61401, 1, 'Test614', 30)");
		Spusti<DovPredpis>("Pom dovpredpis", true, "1", "-30", "1");
		Assert.Equal("-30.00/1", Hodnota("dovpredpis", "preplatok||'/'||rodcis2"));
	}

	[Fact]
	public void DovPredpis_Uzivatel9_OverpaymentPairedWithArrear()
	{
		User.Sql(ASSESSMENT);
		User.Sql(ARREAR.Replace(", 1, '31'", ", 2, '31'") + "40, 40, '', '')");
		Spusti<DovPredpis>("Pom dovpredpis", false, "9", "2");
		Assert.Equal("-40.00/3/1 40.00/9/2", Parovanie("01.01.2026  10:00:05.614"));
		// the assessment's payments and remainder are corrected after the pairing
		Assert.Equal("-40.00/-10.00", Hodnota("dovpredpis", "uhrady||'/'||zvysok"));
	}
}
