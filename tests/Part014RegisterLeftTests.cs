using System;
using System.Linq;
using VO;
using XSharp;
using Xunit;
using G = Global.Functions;
using U = UTILDZN.Functions;

// Part 014: a list's Užívateľ commands in the list of a payer the register has left: payer 61501's list opened, 61502 chosen
// in the register (Evidencia > EvidOkno), 61501's list clicked back, then the command. It acts on 61501's rows and writes his number;
// 61502's rows stay; the register's payer (61502) is the current one after. Rows: payers 61500-61599, and 99999's rows marked 'Neznamy615'.
[Collection("Part014")]
public class Part014RegisterLeftTests : IDisposable
{
	private const string ARREAR = "insert into nedopl (tmst, rodcis, rodcis1, ks, prav, priezvisko, popis, druh, rok, a_rok, datpar, pozn, ulava, sumaexekucie, uhrady, preplatok, rodcis2, zvysok, nedopl, datstorno, dovod) values ('01.01.2026  10:00:01.615', 61501, 2, '31', '.F.', 'Prvy615', 'Nedoplatok dane/poplatku', '6', '2025', '2026', '', '', 0, 0, 0, 0, 0, 40, 40, ";
	private const string PAYMENT = "insert into uhrady (id, rodcis, rodcis1, ks, kspopl, druh, okruh, dd, stav, idbadc, suma, datuhr, popis, a_rok) values ('01.01.2026  10:00:02.615', 61501, 0, '31', '31', ' ', 'DA', 'DaP', 'E    ', '', 25, '20.03.2026', 'Platba 615', '2026')";
	private const string DOCUMENT = "insert into doklady (tmst, rodcis, rodcis1, rodcis2, ks, prav, priezvisko, a_rok, datum, cisdokl, sumadokl, sumazost, druhdokl, popis) values ('01.03.2026  10:00:00.615', 61501, 1, 0, '31', '.F.', 'Prvy615', '2026', '01.03.2026', 'Neznamy615', 40, 40, 'Rozhodnutie', 'pes')";
	private const string OVERPAYMENT = "insert into dovpredpis (tmst, rodcis, rodcis1, ks, prav, priezvisko, popis, rok, a_rok, uhrady, zvysok, preplatok, rodcis2, ulava, povdovpredpis, dovpredpis) values ('01.01.2026  10:00:05.615', 61501, 1, '31', '.F.', 'Prvy615', 'Dovyrubený predpis', '2026', '2026', 0, 0, 0, '0', 0, -50, -50)";
	private const string PENALTY = "insert into penale (tmst, rodcis, rodcis1, pov_rodcis, ks, prav, priezvisko, a_rok, rok, datprep, sumapen, ulava, uhrady, zvysok, povpenale) values ('01.01.2026  10:00:05.615', 61501, 1, 3, '31', '.F.', 'Prvy615', '2026', '2026', '30.11.2026', 10, 0, 0, 10, 10)";
	private string cSprava = "";

	public Part014RegisterLeftTests()
	{
		var s = User.Shell;
		Part014Tests.NastavPsa();
		TextBox.Answer = t => { cSprava += t.Caption + ": " + t.Message + "\n"; return 6; };
		Vymaz();
		User.Sql("insert into evidpopl (rodcis, priezvisko, meno, prav, ulica, obec) values (61501, 'Prvy615', 'Ján', '.F.', 'Hlavná 1', 'Obec'), (61502, 'Druhy615', 'Eva', '.F.', 'Hlavná 2', 'Obec')");
		User.Sql("insert into evidpopl (rodcis, priezvisko, prav) values (99999, 'Neznamy615', '.F.')");
		User.Sql("insert into eskratka (rodcis, ks, rozdel) values (61501, '31', " + G.G_ROZDEL + ")");
	}

	public void Dispose()
	{
		User.CloseWindows();
		Vymaz();
		TextBox.Answer = null; DialogWindow.ShowHook = null;
	}

	private static void Vymaz()
	{
		User.Sql("delete from evidpopl where rodcis=99999 and priezvisko='Neznamy615'");
		User.Sql("delete from doklady where rodcis=99999 and cisdokl='Neznamy615'");
		User.Sql("delete from uhrady where rodcis=99999 and popis='Neznamy615'");
		foreach (string t in new[] { "evidpopl", "eskratka", "doklady", "nedopl", "nv_nedopl", "dovpredpis", "penale", "uhrady", "zurnal", "pes2026" })
		{
			User.Sql("delete from " + t + " where rodcis between 61500 and 61599");
		}
	}

	private static string Hodnota(string cTab, string cStlpce, string cPodm) => XSharp.RT.Functions.AsString(U.SelectValueString(cTab, cStlpce, cPodm));

	/// <summary>The register chooses the payer of cPriezvisko, Pomocné > cMenu opens his list, the register chooses cDruhy (Druhy615: 61502),
	/// the list is clicked back: the list.</summary>
	internal static T Zoznam<T>(string cMenu, string cPriezvisko = "Prvy615", string cDruhy = "Druhy615") where T : Window
	{
		User.Shell.Show();	// the windows open inside it, the one clicked comes to the front
		var oRegister = User.Menu(User.Shell, "Evidencia", "EvidOkno");
		User.Type(oRegister, "PriezvHladaj", cPriezvisko);
		User.Menu(User.Shell, "Pomocné", cMenu);
		var oZoznam = User.Shell.GetAllChildren().Select(u => __Usual.ToObject(u)).OfType<T>().Last();
		oRegister.__Form.Activate();
		User.Type(oRegister, "PriezvHladaj", cDruhy);
		oZoznam.__Form.Activate();
		return oZoznam;
	}

	/// <summary>Answers the VS dialog and the value dialog as a user does: the value typed, OK.</summary>
	private void Odpovedaj(string cHodnota) => DialogWindow.ShowHook = d =>
	{
		cSprava += "[dialog " + d.GetType().Name + "] ";
		if (!(d is Dialog1 || d is Dialog)) return;
		if (cSprava.Contains("neexistuje")) { User.Press(d, "PBNAVRAT"); return; }	// the VS not found: the dialog again, left
		User.Type(d, d is Dialog ? "RODCIS" : "HODNOTA", cHodnota);
		User.Press(d, "PBOK");
	};

	/// <summary>Užívateľ 9 pairs 61501's overpayment with his arrear 2 (61502 has none of that number), Užívateľ 10 undoes it.</summary>
	[Fact]
	public void DovPredpis_Uzivatel9_AndItsUndo_AreTheListPayers()
	{
		User.Sql(OVERPAYMENT);
		User.Sql(ARREAR + "'', '')");
		User.Sql(ARREAR.Replace("61501, 2", "61502, 1").Replace("01.615", "03.615") + "'', '')");
		var oZoznam = Zoznam<DovPredpis>("Pom dovpredpis");
		Odpovedaj("2");
		User.Menu(oZoznam, "Užívateľ", "9");
		Assert.Equal("61501:-40.00/3/1 61501:40.00/9/2", Hodnota("uhrady", "string_agg(rodcis||':'||suma||'/'||druh||'/'||rodcis1, ' ' order by id)", "rodcis between 61501 and 61502"));
		Assert.Equal("2|-40.00", Hodnota("zurnal", "count(*)", "rodcis=61501 and operacia='N'") + "|" + Hodnota("dovpredpis", "uhrady", "rodcis=61501"));
		Assert.Equal(61502, (int)G.G_RODCIS);
		User.Menu(oZoznam, "Užívateľ", "10");
		Assert.Equal("0|1|0", Hodnota("uhrady", "count(*)", "rodcis between 61501 and 61502") + "|" + Hodnota("zurnal", "count(*)", "rodcis=61501 and operacia='D'") + "|" + Hodnota("zurnal", "count(*)", "rodcis=61502"));
		Assert.Equal(61502, (int)G.G_RODCIS);
	}

	/// <summary>Užívateľ 11 moves 61501's irrecoverable arrear among the recoverable and journals it under 61501.</summary>
	[Fact]
	public void NvNedopl_Uzivatel11_MovesAndJournalsTheListPayersArrear()
	{
		User.Sql(ARREAR.Replace("nedopl (", "nv_nedopl (") + "'01.12.2026', 'Nevymožiteľný')");
		User.Menu(Zoznam<NedoplOkno_nv>("Pom nv nedopl"), "Užívateľ", "11");
		Assert.Equal("61501|1|0", Hodnota("nedopl", "rodcis", "tmst='01.01.2026  10:00:01.615'") + "|" + Hodnota("zurnal", "count(*)", "rodcis=61501 and tabulka='nv_nedopl'") + "|" + Hodnota("zurnal", "count(*)", "rodcis=61502"));
		Assert.Equal(61502, (int)G.G_RODCIS);
	}

	/// <summary>The penalty form of 61501's row whose fee row is missing warns naming 61501's VS and the fee row.</summary>
	[Fact]
	public void Penale_EditForm_WarningNamesTheRowsVS()
	{
		User.Sql(PENALTY);
		var oZoznam = Zoznam<PenaleOkno>("Pom penale");
		cSprava = "";
		User.Menu(oZoznam, "Rôzne", "Oprava");
		Assert.Contains("VS:61501/3 Chyba pri čítaní sumy poplatku", cSprava);
	}

	/// <summary>Užívateľ 10 (bulk pairing as tax) marks 61501's payment, not 61502's.</summary>
	[Fact]
	public void Uhrady_Uzivatel10_MarksTheListPayersPayments()
	{
		User.Sql(PAYMENT);
		User.Sql(PAYMENT.Replace("61501", "61502").Replace("02.615", "03.615"));
		User.Menu(Zoznam<PaymentsWindow>("Pom uhrady"), "Užívateľ", "10");
		Assert.Equal("61501:[6] 61502:[]", Hodnota("uhrady", "string_agg(rodcis||':['||druh||']', ' ' order by id)", "rodcis between 61501 and 61502"));
		Assert.Equal(61502, (int)G.G_RODCIS);
	}

	/// <summary>Užívateľ 2 of the document's form (Rôzne > Oprava: sent to the mail book) gives the register's payer back.</summary>
	[Fact]
	public void Doklady_Uzivatel2_TheRegistersPayerStaysCurrent()
	{
		User.Sql(DOCUMENT);
		var oZoznam = Zoznam<DokladOkno>("Pom doklady");
		DialogWindow.ShowHook = d => { if (d is Dialog1) User.Press(d, "PBOK"); };
		User.Menu(User.Menu(oZoznam, "Rôzne", "Oprava"), "Užívateľ", "2");
		Assert.NotEqual("", Hodnota("doklady", "trim(cisposta)", "tmst='01.03.2026  10:00:00.615'"));
		Assert.Equal(61502, (int)G.G_RODCIS);
	}

	/// <summary>StornoDokladu in the form of 61501's document cancels it and journals 61501, not the register's payer (61502).</summary>
	[Fact]
	public void Doklady_StornoDokladu_JournalsTheDocumentsPayer()
	{
		User.Sql(DOCUMENT);
		var oZoznam = Zoznam<DokladOkno>("Pom doklady");
		User.Press(User.Menu(oZoznam, "Rôzne", "Oprava"), "btnStornoDokladu");
		Assert.Equal("X", Hodnota("doklady", "druhpredpisu", "tmst='01.03.2026  10:00:00.615'"));
		Assert.Equal("61501", Hodnota("zurnal", "string_agg(rodcis::text, ',')", "operacia='S' and tabulka='doklady' and tmst='01.03.2026  10:00:00.615'"));
	}

	/// <summary>Užívateľ 1 of 99999's documents list moves his document to the VS typed (61501) and gives the register's payer back.</summary>
	[Fact]
	public void Doklady_Uzivatel1_MovesTheUnknownPayersDocument_TheRegistersPayerStaysCurrent()
	{
		User.Sql(DOCUMENT.Replace("61501, 1", "99999, 1"));
		Odpovedaj("61501");
		User.Menu(Zoznam<DokladOkno>("Pom doklady", "Neznamy615"), "Užívateľ", "1");
		Assert.Equal("61501|Prvy615", Hodnota("doklady", "rodcis||'|'||trim(priezvisko)", "tmst='01.03.2026  10:00:00.615'"));
		Assert.Equal(61502, (int)G.G_RODCIS);
	}

	/// <summary>Užívateľ 7 pairs 61501's overpayment with his penalty interest 1 (61502 has one of that number too): the payments are 61501's.</summary>
	[Fact]
	public void DovPredpis_Uzivatel7_PairsWithTheListPayersPenalty()
	{
		User.Sql(OVERPAYMENT);
		User.Sql(PENALTY);
		User.Sql(PENALTY.Replace("61501, 1", "61502, 1").Replace("05.615", "06.615"));
		var oZoznam = Zoznam<DovPredpis>("Pom dovpredpis");
		Odpovedaj("1");
		User.Menu(oZoznam, "Užívateľ", "7");
		Assert.Equal("61501:-10.00 61501:10.00", Hodnota("uhrady", "string_agg(rodcis||':'||suma, ' ' order by suma)", "rodcis between 61501 and 61502"));
		Assert.Equal(61502, (int)G.G_RODCIS);
	}

	/// <summary>Užívateľ 1 of 99999's payments list moves his payment to the VS typed (61501) and gives the register's payer back.</summary>
	[Fact]
	public void Uhrady_Uzivatel1_MovesTheUnknownPayersPayment_TheRegistersPayerStaysCurrent()
	{
		User.Sql(PAYMENT.Replace("61501, 0", "99999, 0").Replace("Platba 615", "Neznamy615"));
		Odpovedaj("61501");
		User.Menu(Zoznam<PaymentsWindow>("Pom uhrady", "Neznamy615"), "Užívateľ", "1");
		Assert.Equal("61501", Hodnota("uhrady", "rodcis", "id='01.01.2026  10:00:02.615'"));
		Assert.Equal(61502, (int)G.G_RODCIS);
	}
}
