using System;
using System.Linq;
using VO;
using XSharp;
using Xunit;
using G = Global.Functions;
using U = UTILDZN.Functions;

// Part 014's moves to and from the unknown payer (G_NEZNAMY_9 payments, G_NEZNAMY_8 documents, 99999): Užívateľ 1 of the
// payments list and of the documents list. Rows: payers 41700-41799, and rows of 99999 marked 'Neznamy417'.
[Collection("Part014")]
public class Part014NeznamyTests : IDisposable
{
	private string cSprava = "";

	public Part014NeznamyTests()
	{
		var s = User.Shell;
		Part014Tests.NastavPsa();
		TextBox.Answer = t => { cSprava += t.Caption + ": " + t.Message + "\n"; return 6; };
		// the VS dialog: the payer's VS typed and OK; shown again (the VS not found) it is left by Návrat
		DialogWindow.ShowHook = d => { cSprava += "[dialog " + d.GetType().Name + "] "; if (d is Dialog && cSprava.Contains("neexistuje")) User.Press(d, "PBNAVRAT"); else if (d is Dialog) { User.Type(d, "RODCIS", "41701"); User.Press(d, "PBOK"); } };
		Vymaz();
		User.Sql("insert into evidpopl (rodcis, priezvisko, meno, prav, ulica, obec) values (41701, 'Neznamy417', 'Ján', '.F.', 'Hlavná 1', 'Obec')");
		User.Sql("insert into eskratka (rodcis, ks, rozdel) values (41701, '31', " + G.G_ROZDEL + ")");
		User.Sql("insert into evidpopl (rodcis, priezvisko, prav) values (99999, 'Neznamy417', '.F.')");	// the unknown payer in the register: Pomocné opens only a registered payer's lists
	}

	public void Dispose()
	{
		foreach (var w in User.Shell.GetAllChildren().Select(u => __Usual.ToObject(u)).OfType<DataWindow>().Where(w => w is PaymentsWindow || w is DokladOkno).ToList()) w.EndWindow();
		Vymaz();
		TextBox.Answer = null; DialogWindow.ShowHook = null;
	}

	private static void Vymaz()
	{
		User.Sql("delete from evidpopl where rodcis=99999 and priezvisko='Neznamy417'");
		User.Sql("delete from uhrady where rodcis=99999 and popis='Neznamy417'");
		User.Sql("delete from doklady where rodcis=99999 and cisdokl='Neznamy417'");
		User.Sql("delete from zurnal where tmst='01.01.2026  10:00:02.417'");
		foreach (string t in new[] { "evidpopl", "eskratka", "doklady", "uhrady", "zurnal" }) User.Sql("delete from " + t + " where rodcis between 41700 and 41799");
	}

	/// <summary>Pomocné > the item for the payer G_RODCIS: the list window it opened.</summary>
	private static T Zoznam<T>(int nRodcis, string cPolozka) where T : Window
	{
		G.G_RODCIS = nRodcis;
		User.Menu(User.Shell, "Pomocné", cPolozka);
		return User.Shell.GetAllChildren().Select(u => __Usual.ToObject(u)).OfType<T>().Last();
	}

	[Fact]
	public void Uhrady_Uzivatel1_MovesThePaymentToTheUnknownPayer_AndBackByTheVS()
	{
		User.Sql("insert into uhrady (id, rodcis, rodcis1, ks, kspopl, druh, okruh, dd, stav, idbadc, suma, datuhr, popis, a_rok) values ('01.01.2026  10:00:02.417', 41701, 0, '31', '31', ' ', 'DA', 'DaP', 'E    ', '', 25, '20.03.2026', 'Neznamy417', '2026')");
		User.Menu(Zoznam<PaymentsWindow>(41701, "Pom uhrady"), "Užívateľ", "1");
		Assert.Equal(99999, (int)U.SelectValueNumeric("uhrady", "rodcis", "id='01.01.2026  10:00:02.417'"));
		Assert.Equal(1, (int)U.SelectPocet("zurnal", "tmst='01.01.2026  10:00:02.417' and rodcis=99999 and operacia='P' and druh='Z' and tabulka='uhrady' and hodnota=25"));
		User.Menu(Zoznam<PaymentsWindow>(99999, "Pom uhrady"), "Užívateľ", "1");
		Assert.Contains("[dialog Dialog]", cSprava);
		Assert.Equal("41701|Neznamy417|      41701", U.SelectValueString("uhrady", "rodcis||'|'||trim(podnik)||'|'||ico", "id='01.01.2026  10:00:02.417'").ToString());
		Assert.Equal(1, (int)U.SelectPocet("zurnal", "tmst='01.01.2026  10:00:02.417' and rodcis=41701 and operacia='P'"));
	}

	/// <summary>The payment and the document of 99999 moved (Užívateľ 1 of their lists) to a VS with no row in the register (41799): "Var.symbol
	/// neexistuje", the VS dialog again, left by Návrat; both stay with 99999.</summary>
	[Fact]
	public void Uzivatel1_BackFromTheUnknownPayer_RefusesAVSNotInTheRegister()
	{
		User.Sql("insert into uhrady (id, rodcis, rodcis1, ks, kspopl, druh, okruh, dd, stav, idbadc, suma, datuhr, popis, a_rok) values ('01.01.2026  10:00:02.417', 99999, 0, '31', '31', ' ', 'DA', 'DaP', 'E    ', '', 25, '20.03.2026', 'Neznamy417', '2026')");
		User.Sql("insert into doklady (tmst, rodcis, rodcis1, rodcis2, ks, prav, priezvisko, a_rok, datum, cisdokl, sumadokl, sumazost, druhdokl, popis) values ('01.03.2026  10:00:00.417', 99999, 1, 0, '31', '.F.', '', '2026', '01.03.2026', 'Neznamy417', 40, 40, 'Rozhodnutie', 'pes')");
		foreach (Window oZoznam in new Window[] { Zoznam<PaymentsWindow>(99999, "Pom uhrady"), Zoznam<DokladOkno>(99999, "Pom doklady") })
		{
			cSprava = "";
			DialogWindow.ShowHook = d =>
			{
				if (!(d is Dialog)) return;
				if (cSprava.Contains("neexistuje")) { User.Press(d, "PBNAVRAT"); return; }
				User.Type(d, "RODCIS", "41799");
				User.Press(d, "PBOK");
			};
			User.Menu(oZoznam, "Užívateľ", "1");
			Assert.Contains("Var.symbol neexistuje v tvojej evidencii", cSprava);
		}
		Assert.Equal("99999|99999", U.SelectValueString("uhrady", "rodcis", "id='01.01.2026  10:00:02.417'") + "|" + U.SelectValueString("doklady", "rodcis", "tmst='01.03.2026  10:00:00.417'"));
	}

	/// <summary>The VS dialog of the unknown payer's payment (Užívateľ 1) left by OK on the VS it shows (99999) cancels: the payment keeps
	/// its name and nothing is journaled.</summary>
	[Fact]
	public void Uhrady_Uzivatel1_OkOnTheUnknownVS_LeavesThePaymentAsItIs()
	{
		User.Sql("insert into uhrady (id, rodcis, rodcis1, ks, kspopl, druh, okruh, dd, stav, idbadc, suma, datuhr, popis, a_rok, podnik) values ('01.01.2026  10:00:02.417', 99999, 0, '31', '31', ' ', 'DA', 'DaP', 'E    ', '', 25, '20.03.2026', 'Neznamy417', '2026', 'Firma417')");
		var oZoznam = Zoznam<PaymentsWindow>(99999, "Pom uhrady");
		DialogWindow.ShowHook = d => { if (d is Dialog) User.Press(d, "PBOK"); };
		User.Menu(oZoznam, "Užívateľ", "1");
		Assert.Equal("99999|Firma417", U.SelectValueString("uhrady", "rodcis||'|'||trim(podnik)", "id='01.01.2026  10:00:02.417'").ToString());
		Assert.Equal(0, (int)U.SelectPocet("zurnal", "tmst='01.01.2026  10:00:02.417'"));
	}

	[Fact]
	public void Doklady_Uzivatel1_AssignsTheUnknownPayersDocumentToThePayerByTheVS()
	{
		User.Sql("insert into doklady (tmst, rodcis, rodcis1, rodcis2, ks, prav, priezvisko, a_rok, datum, cisdokl, sumadokl, sumazost, druhdokl, popis) values ('01.03.2026  10:00:00.417', 99999, 1, 0, '31', '.F.', '', '2026', '01.03.2026', 'Neznamy417', 40, 40, 'Rozhodnutie', 'pes')");
		User.Menu(Zoznam<DokladOkno>(99999, "Pom doklady"), "Užívateľ", "1");
		Assert.Contains("[dialog Dialog]", cSprava);
		Assert.Equal("41701|Neznamy417", U.SelectValueString("doklady", "rodcis||'|'||trim(priezvisko)", "tmst='01.03.2026  10:00:00.417'").ToString());
	}

	/// <summary>Užívateľ 1 of the unknown payer's document, the VS dialog (it shows 99999) confirmed by OK as it is: the document stays with
	/// 99999 and keeps its name and legal form (before, they were blanked).</summary>
	[Fact]
	public void Doklady_Uzivatel1_TheUnknownVSConfirmed_LeavesTheDocumentAsItWas()
	{
		User.Sql("insert into doklady (tmst, rodcis, rodcis1, rodcis2, ks, prav, priezvisko, a_rok, datum, cisdokl, sumadokl, sumazost, druhdokl, popis) values ('01.03.2026  10:00:00.417', 99999, 1, 0, '31', '.F.', 'Neznamy417', '2026', '01.03.2026', 'Neznamy417', 40, 40, 'Rozhodnutie', 'pes')");
		DialogWindow.ShowHook = d => { if (d is Dialog) User.Press(d, "PBOK"); };
		User.Menu(Zoznam<DokladOkno>(99999, "Pom doklady"), "Užívateľ", "1");
		Assert.Equal("99999|Neznamy417|.F.", U.SelectValueString("doklady", "rodcis||'|'||trim(priezvisko)||'|'||trim(prav)", "tmst='01.03.2026  10:00:00.417'").ToString());
	}
}
