using System;
using System.Linq;
using VO;
using XSharp;
using Xunit;
using G = Global.Functions;
using U = UTILDZN.Functions;

[CollectionDefinition("Part014", DisableParallelization = true)]
public class Part014Collection
{
}

// Part 014: the sub-ledger windows of a payer (documents, payments, instalments, arrears, penalties, interest),
// opened from the shell's "Pomocné" menu, and their jobs.
[Collection("Part014")]
public class Part014Tests : IDisposable
{
	private const int RODCIS = 14001;
	private string cSprava = "";

	public Part014Tests()
	{
		var s = User.Shell;
		G.G_RODCIS = RODCIS;
		NastavPsa();
		TextBox.Answer = t => { cSprava += t.Caption + ": " + t.Message + "\n"; return 6; };
		DialogWindow.ShowHook = d => { cSprava += "[dialog " + d.GetType().Name + "] "; };
		Vymaz();
		User.Sql("insert into evidpopl (rodcis, priezvisko, meno, prav, ulica, obec) values (14001, 'Test014', 'Ján', '.F.', 'Hlavná 1', 'Obec')");
	}

	/// <summary>The dog tax as the settings start it, without the register's order and filter (other tests leave other values).</summary>
	internal static void NastavPsa()
	{
		User.CloseWindows();
		G.SQL_BYORDER = G.UnicavoFilter = G.pFokusMenoDBFPrem = "";
		G.EvidStmt = "select rodcis from evidpopl";	// the register's switches, left ticked by another test, as the start sets them
		G.FEvidPodm = "rodcis in (" + G.EvidStmt + ")";
		G.G_FORMAT_BEZ_ROK = new[] { "PES" }; G.G_FORMAT = new[] { "PES" + G.G_ROK }; G.G_INDKS = new[] { "31" };
		G.G_KSPodmienka = G.G_KSPodmienkaHlavny = "ks='31'"; G.G_KSPodmienkaUhrady = "kspopl='31'"; G.G_DBUHRADY = "uhrady"; G.G_Okruh = "1=1";
	}

	public void Dispose()
	{
		Vymaz();
		TextBox.Answer = null; DialogWindow.ShowHook = null;
	}

	private static void Vymaz()
	{
		foreach (string t in new[] { "evidpopl", "doklady", "splatky", "nedopl", "nv_nedopl", "dovpredpis", "pokuty", "penale", "penale1", "urok", "urok1", "uhrady", "zurnal", "pes2026", "hroby2026", "penale_browser2026", "urok_browser2026" })
		{
			User.Sql("delete from " + t + " where rodcis between 14000 and 14999");
		}
	}

	/// <summary>Pomocné > the item: the list window of the payer that it opened.</summary>
	private static T Otvor<T>(string cPolozka) where T : Window
	{
		User.Menu(User.Shell, "Pomocné", cPolozka);
		return User.Shell.GetAllChildren().Select(u => __Usual.ToObject(u)).OfType<T>().Last(w => !w.Caption.Contains("oprava"));
	}

	/// <summary>The edit form the list opened (its caption ends "-oprava]").</summary>
	private static T Oprava<T>() where T : Window => User.Shell.GetAllChildren().Select(u => __Usual.ToObject(u)).OfType<T>().LastOrDefault(w => w.Caption.Contains("oprava"));

	private static __Usual Pole(object oOkno, string cPole) => XSharp.RT.Functions.IVarGet(oOkno, cPole);

	private static string Hodnota(string cTab, string cStlpec) => XSharp.RT.Functions.AsString(U.SelectValueString(cTab, cStlpec, "rodcis=14001 and a_rok='2026'"));

	private const string PLATBA = "insert into uhrady (id, rodcis, rodcis1, ks, kspopl, druh, okruh, dd, stav, idbadc, suma, datuhr, popis, a_rok) values ('01.01.2026  10:00:02.014', 14001, 0, '31', '31', ' ', 'DA', 'DaP', 'E    ', '', ";

	[Fact]
	public void Uhrady_MenuShowsPaymentsOfPayer()
	{
		User.Sql(PLATBA + "25, '20.03.2026', 'Platba 014', '2026')");
		var oOkno = Otvor<PaymentsWindow>("Pom uhrady");
		Assert.StartsWith("[Úhrady]", oOkno.Caption);
		Assert.Equal(1, ((SQLSelect)oOkno.Server).RecCount);
		((SQLSelect)oOkno.Server).GoTop();
		Assert.Equal(25, (int)Pole(oOkno.Server, "SUMA"));
		oOkno.EndWindow();
	}

	/// <summary>The payer's dog fee row of 40 and his payment of 15, the amount offered for pairing accepted; gives the row's paid/owed, read anew.</summary>
	private static Func<string> PlatbaAPoplatokPsa()
	{
		User.Sql("insert into pes2026 (tmst, rodcis, rodcis1, priezvisko, ks, p_dan, uhrp_dan, zvysp_dan) values ('01.01.2026  10:00:06.014', 14001, 1, 'Test014', '31', 40, 0, 0)");
		User.Sql(PLATBA + "15, '20.03.2026', 'Platba 014', '2026')");
		DialogWindow.ShowHook = d => { if (d is Dialog1) User.Press(d, "PBOK"); };
		return () => XSharp.RT.Functions.AsString(U.SelectValueString("pes2026", "uhrp_dan||'/'||zvysp_dan", "rodcis=14001"));
	}

	/// <summary>The payments list's buttons in its form view (Rôzne > Obraz) pair and unpair as Užívateľ 2 and 9 do: the tax button, shown
	/// beside the payer's fee row, pairs the payment of 15 with it, and the cancel button, shown for the paired payment, makes the row owed again.</summary>
	[Fact]
	public void Uhrady_ListsFormView_TaxAndCancelButtons_PairAndUnpair()
	{
		var Poplatok = PlatbaAPoplatokPsa();
		var oZoznam = Otvor<PaymentsWindow>("Pom uhrady");
		User.Menu(oZoznam, "Rôzne", "Obraz");
		Assert.True(User.Control(oZoznam, "btnDan").IsVisible());
		User.Press(oZoznam, "btnDan");
		Assert.Equal("15.00/25.00", Poplatok());
		oZoznam.EndWindow();
		oZoznam = Otvor<PaymentsWindow>("Pom uhrady");	// opened again: the payment, paired now, offers the cancel button
		User.Menu(oZoznam, "Rôzne", "Obraz");
		Assert.True(User.Control(oZoznam, "btnZrus").IsVisible());
		User.Press(oZoznam, "btnZrus");
		Assert.Equal("0.00/40.00", Poplatok());
		oZoznam.EndWindow();
	}

	[Fact]
	public void Uhrady_AfterAnotherFeesList_ShowsThatFeesPayments()
	{
		User.Sql(PLATBA.Replace("'31', '31'", "'52', '52'") + "25, '20.03.2026', 'Platba JPD24', '2026')");
		try
		{
			User.Menu(User.Shell, "Poplatky", "JPD24").EndWindow();
			var oOkno = Otvor<PaymentsWindow>("Pom uhrady");
			Assert.Equal(1, ((SQLSelect)oOkno.Server).RecCount);
			oOkno.EndWindow();
		}
		finally { NastavPsa(); }
	}

	[Fact]
	public void Uhrady_Tlac_ShowsTheListsRows()
	{
		User.Sql(PLATBA + "25, '20.03.2026', 'Platba 014', '2026')");
		var oOkno = Otvor<PaymentsWindow>("Pom uhrady");
		User.Menu(oOkno, "Hľadanie", "Tlač");
		// the listing written to a text file shows in a window of its own (the ShellExecute stand-in)
		var oZobraz = System.Windows.Forms.Application.OpenForms.Cast<System.Windows.Forms.Form>().Last(f => f.Text.EndsWith("zobraz.txt"));
		Assert.Contains("Platba 014", oZobraz.Controls[0].Text);
		oZobraz.Close();
		oOkno.EndWindow();
	}

	/// <summary>Okno > OK of the second payment's form (Pom uhrady > Oprava, SUMA changed) shows the list again on that payment, with its new
	/// amount (the fee windows' refresh the OK runs first kept the list on its first row).</summary>
	[Fact]
	public void Uhrady_EditFormOK_ListStandsOnTheEditedPayment()
	{
		User.Sql(PLATBA + "25, '20.03.2026', 'Platba 014', '2026')");
		User.Sql(PLATBA.Replace("10:00:02.014", "10:00:03.014") + "10, '21.03.2026', 'Platba 014b', '2026')");
		var oZoznam = Otvor<PaymentsWindow>("Pom uhrady");
		var oGrid = ((VO.DataBrowser)oZoznam.Browser).Grid;
		oGrid.CurrentCell = oGrid.Rows[1].Cells[1];	// the user picks the second payment
		var oForm = User.Menu(oZoznam, "Rôzne", "Oprava");
		User.Type(oForm, "SUMA", "12");
		User.Menu(oForm, "Okno", "OK");
		Assert.Equal(12.0, (double)U.SelectValueNumeric("uhrady", "suma", "id='01.01.2026  10:00:03.014'"));
		Assert.Equal("Platba 014b|12", ((string)Pole(oZoznam.Server, "POPIS")).Trim() + "|" + (int)Pole(oZoznam.Server, "SUMA"));
		Assert.Equal(1, oGrid.CurrentCell.RowIndex);
		oZoznam.EndWindow();
	}

	/// <summary>The edit forms of payments, extra assessments and arrears (Rôzne > Oprava on the first of two rows, 25 and 10) moved on by
	/// Rôzne > Dopredu show the second row, and Okno > OK writes the amount typed there to it; the first row keeps its 25.</summary>
	/// <summary>Two rows, 25 and 10 (the first and the second of the list), in each list of payments, extra assessments, arrears, fines,
	/// interest and instalment plans: the list's menu item, its table and the field of the amount.</summary>
	private static (string, string, string)[] DveVetyVZoznamoch()
	{
		User.Sql(PLATBA + "25, '20.03.2026', 'Platba 014', '2026')");
		User.Sql(PLATBA.Replace("10:00:02.014", "10:00:03.014") + "10, '21.03.2026', 'Platba 014b', '2026')");
		const string NEDOPL = "popis, datvyrub, ulava, uhrady, zvysok|'Popis', '01.03.2026', 0, 0, 0";
		var aZoznamy = new[] { ("Pom uhrady", "uhrady", "SUMA", ""), ("Pom dovpredpis", "dovpredpis", "DOVPREDPIS", NEDOPL), ("Pom nedopl", "nedopl", "NEDOPL", NEDOPL), ("Pom nv nedopl", "nv_nedopl", "NEDOPL", NEDOPL),
			("Pom pokuty", "pokuty", "POKUTA", "popis, datpok, ulava, uhrady, zvysok|'Pokuta', '01.03.2026', 0, 0, 0"), ("Pom urok", "urok", "ODL1", "urokulava, urokuhrady, datprep, indurok|0, 0, '01.03.2026', 'O  - úrok za každý deň omeškania'"), ("Pom splatky", "splatky", "SPL1", "ulava, uhrady, pocet|0, 0, '1'") };
		foreach (var (_, cTab, cPole, cIne) in aZoznamy)
			foreach (int n in cTab == "uhrady" ? new int[0] : new[] { 1, 2 })
				User.Sql("insert into " + cTab + " (tmst, rodcis, rodcis1, ks, prav, priezvisko, rok, a_rok, " + cIne.Split('|')[0] + ", " + cPole + ") values ('01.01.2026  10:00:0" + n + ".014', 14001, " + n + ", '31', '.F.', 'Test014', '2025', '2026', " + cIne.Split('|')[1] + ", " + (n == 1 ? 25 : 10) + ")");
		User.Sql("update urok set " + string.Join(", ", Enumerable.Range(1, 12).Select(i => "urok" + i + "=0")) + " where rodcis=14001");	// as the form writes them
		return aZoznamy.Select(z => (z.Item1, z.Item2, z.Item3)).ToArray();
	}

	[Fact]
	public void EditForms_Dopredu_ShowTheNextRow_OKWritesIt()
	{
		foreach (var (cMenu, cTab, cPole) in DveVetyVZoznamoch())
		{
			var oZoznam = Otvor<DataWindow>(cMenu);
			var oForm = User.Menu(oZoznam, "Rôzne", "Oprava");
			User.Menu(oForm, "Rôzne", "Dopredu");
			Assert.Equal(10, (int)User.Control(oForm, cPole).Value);
			User.Type(oForm, cPole, "12");
			User.Menu(oForm, "Okno", "OK");
			Assert.Equal(cTab + " 25.00|12.00", cTab + " " + Hodnota(cTab, "string_agg(" + cPole + "::text, '|' order by " + (cTab == "uhrady" ? "id" : "tmst") + ")"));
			oZoznam.EndWindow();
		}
	}

	/// <summary>A list whose edit form stepped back (Rôzne > Oprava on the second of two rows, Rôzne > Späť: the form shows the first) and was
	/// left (Okno > Opustiť) highlights the row its server is on, the first (it kept the second highlighted, while its commands worked on the first).</summary>
	[Fact]
	public void EditForms_SpatThenOpustit_ListHighlightsTheRowItsServerIsOn()
	{
		foreach (var (cMenu, cTab, cPole) in DveVetyVZoznamoch())
		{
			var oZoznam = Otvor<DataWindow>(cMenu);
			var oGrid = ((VO.DataBrowser)oZoznam.Browser).Grid;
			oGrid.CurrentCell = oGrid.Rows[1].Cells[1];	// the user picks the second row
			var oForm = User.Menu(oZoznam, "Rôzne", "Oprava");
			User.Menu(oForm, "Rôzne", "Späť");
			Assert.Equal(25, (int)User.Control(oForm, cPole).Value);
			User.Menu(oForm, "Okno", "Opustiť");
			Assert.Equal(cTab + " 1|0", cTab + " " + (int)Pole(oZoznam.Server, "RECNO") + "|" + oGrid.CurrentCell.RowIndex);
			oZoznam.EndWindow();
		}
	}

	/// <summary>Rôzne > Oprava on the second of two rows (25 and 10; the interest, Úrok1, Penále1 rows by their number, which the form recomputes)
	/// of the payments, extra assessments, arrears, fines, interest, penalty, Úrok1 and Penále1 lists, Rôzne > Nová veta in that form (a second form opens on the new row), then, each form clicked before it is used: the first form's OK before the
	/// second's (cPoradie "OK"), Opustiť of the second before the first form's OK ("Opustiť") or after it ("OK Opustiť"). The first form's OK writes
	/// the row it shows (before, the second's OK wrote over it, or Opustiť reopened the list on row 1 and the first form wrote that row's values),
	/// the second's OK the new row, its Opustiť drops the new row (before, it was left, or the closed first form's caption was set: an error).</summary>
	[Theory]
	[InlineData("Pom uhrady", "uhrady", "SUMA", "POPIS", "OK")]
	[InlineData("Pom dovpredpis", "dovpredpis", "DOVPREDPIS", "POPIS", "OK")]
	[InlineData("Pom nedopl", "nedopl", "NEDOPL", "POPIS", "OK")]
	[InlineData("Pom pokuty", "pokuty", "POKUTA", "POPIS", "OK")]
	[InlineData("Pom urok", "urok", "RODCIS1", "CISKON", "OK")]
	[InlineData("Pom uhrady", "uhrady", "SUMA", "POPIS", "Opustiť")]
	[InlineData("Pom dovpredpis", "dovpredpis", "DOVPREDPIS", "POPIS", "Opustiť")]
	[InlineData("Pom nedopl", "nedopl", "NEDOPL", "POPIS", "Opustiť")]
	[InlineData("Pom nv nedopl", "nv_nedopl", "NEDOPL", "POPIS", "Opustiť")]
	[InlineData("Pom pokuty", "pokuty", "POKUTA", "POPIS", "Opustiť")]
	[InlineData("Pom urok", "urok", "RODCIS1", "CISKON", "Opustiť")]
	[InlineData("Pom uhrady", "uhrady", "SUMA", "POPIS", "OK Opustiť")]
	[InlineData("Pom dovpredpis", "dovpredpis", "DOVPREDPIS", "POPIS", "OK Opustiť")]
	[InlineData("Pom nedopl", "nedopl", "NEDOPL", "POPIS", "OK Opustiť")]
	[InlineData("Pom nv nedopl", "nv_nedopl", "NEDOPL", "POPIS", "OK Opustiť")]
	[InlineData("Pom pokuty", "pokuty", "POKUTA", "POPIS", "OK Opustiť")]
	[InlineData("Pom urok", "urok", "RODCIS1", "CISKON", "OK Opustiť")]
	[InlineData("Pom penale", "penale", "SUMAPEN", "POZN", "OK")]
	[InlineData("Pom penale1", "penale1", "RODCIS1", "POZN", "OK")]
	[InlineData("Pom urok1", "urok1", "RODCIS1", "POZN", "OK")]
	[InlineData("Pom penale", "penale", "SUMAPEN", "POZN", "Opustiť")]
	[InlineData("Pom penale1", "penale1", "RODCIS1", "POZN", "Opustiť")]
	[InlineData("Pom urok1", "urok1", "RODCIS1", "POZN", "Opustiť")]
	[InlineData("Pom penale", "penale", "SUMAPEN", "POZN", "OK Opustiť")]
	[InlineData("Pom penale1", "penale1", "RODCIS1", "POZN", "OK Opustiť")]
	[InlineData("Pom urok1", "urok1", "RODCIS1", "POZN", "OK Opustiť")]
	public void NovaVeta_InTheForm_FirstFormsOkOrSecondsOpustit_EachActsOnItsRow(string cMenu, string cTab, string cSuma, string cText, string cPoradie)
	{
		DveVetyVZoznamoch();
		if (cTab.StartsWith("pen") || cTab == "urok1") DvePenale(cTab);
		string cKluc = cTab == "uhrady" ? "id" : "tmst";
		string Riadky() => XSharp.RT.Functions.AsString(U.SelectValueString(cTab, "string_agg(case when " + cKluc + " like '01.01.2026%' then " + cSuma + "::text || ':' else '' end || coalesce(nullif(trim(" + cText + "),''),'-'), ' ' order by " + cKluc + ")", "rodcis=14001"));
		string cPred = Riadky();
		var oZoznam = Otvor<DataWindow>(cMenu);
		var oGrid = ((VO.DataBrowser)oZoznam.Browser).Grid;
		oGrid.CurrentCell = oGrid.Rows[1].Cells[1];	// the user picks the second row
		var oPrvy = User.Menu(oZoznam, "Rôzne", "Oprava");
		var oDruhy = User.Menu(oPrvy, "Rôzne", "Nová veta");
		Assert.NotSame(oPrvy, oDruhy);
		if (cTab.EndsWith("nedopl")) { User.Type(oDruhy, "NEDOPL", "50"); User.Type(oDruhy, "ROK", "2025"); }	// the arrear's sum and year, asked for
		if (cTab == "uhrady") User.Type(oDruhy, "SUMA", "7");
		User.Type(oDruhy, cText, "second");
		if (cPoradie.StartsWith("OK")) { User.Type(oPrvy, cText, "first"); User.Menu(oPrvy, "Okno", "OK"); }
		User.Menu(oDruhy, "Okno", cPoradie.EndsWith("Opustiť") ? "Opustiť" : "OK");
		if (cPoradie == "Opustiť") { User.Type(oPrvy, cText, "first"); User.Menu(oPrvy, "Okno", "OK"); }
		string cPrvy = cPred.Substring(0, cPred.IndexOf(' ')), cDruhy = cPred.Substring(cPred.IndexOf(' ') + 1);
		Assert.Equal(cPrvy + " " + cDruhy.Substring(0, cDruhy.IndexOf(':') + 1) + "first" + (cPoradie == "OK" ? " second" : ""), Riadky());
		oZoznam.EndWindow();
	}

	/// <summary>Two rows, 25 and 10, in the penalty, Úrok1 or Penále1 table cTab.</summary>
	private static void DvePenale(string cTab)
	{
		foreach (int n in new[] { 1, 2 })
			User.Sql("insert into " + cTab + " (tmst, rodcis, rodcis1, pov_rodcis, ks, prav, priezvisko, a_rok, rok, datprep, sumapen, zvysok, povpenale, ulava, uhrady, pozn" + (cTab == "penale" ? "" : ", sumaspl") + ") values ('01.01.2026  10:00:0" + n + ".014', 14001, " + n + ", 0, '31', '.F.', 'Test014', '2026', '2026', '30.11.2026', " + (n == 1 ? 25 : 10) + ", 0, 0, 0, 0, 'Pozn'" + (cTab == "penale" ? "" : ", 0") + ")");
	}

	/// <summary>Rôzne > Oprava on the second of two Úrok1 (Penále1) rows (25 and 10), Rôzne > Nová veta in that form, OK in the second form, then
	/// OK in the first: the first form shows its row's sum again and its OK keeps it (before, the second's OK recounted the first form's sums
	/// from no instalments, 0.00, and its OK wrote 0 over its row).</summary>
	[Theory]
	[InlineData("Pom urok1", "urok1")]
	[InlineData("Pom penale1", "penale1")]
	public void Urok1_NovaVeta_InTheForm_SecondsOkThenFirsts_KeepsTheFirstRowsSum(string cMenu, string cTab)
	{
		DvePenale(cTab);
		var oZoznam = Otvor<DataWindow>(cMenu);
		var oGrid = ((VO.DataBrowser)oZoznam.Browser).Grid;
		oGrid.CurrentCell = oGrid.Rows[1].Cells[1];	// the user picks the second row
		var oPrvy = User.Menu(oZoznam, "Rôzne", "Oprava");
		User.Menu(User.Menu(oPrvy, "Rôzne", "Nová veta"), "Okno", "OK");
		User.Menu(oPrvy, "Okno", "OK");
		Assert.Equal("25.00 10.00 0.00", XSharp.RT.Functions.AsString(U.SelectValueString(cTab, "string_agg(sumapen::text, ' ' order by tmst)", "rodcis=14001")));
		oZoznam.EndWindow();
	}

	/// <summary>Pom penale1 (two payers' rows, 25 and 10 each), the list's SUMAPEN clicked on the row of 25, Hľadanie > Filter: the list opened
	/// in its place is penale1's, with the payer's row of 25 only (before, it read urok1, "urok1 : ...", and no list remained).</summary>
	[Fact]
	public void Penale1_HladanieFilter_ReopensThePenale1List()
	{
		DvePenale("penale1");
		User.Sql("update penale1 set rodcis=14002, tmst=replace(tmst, '.014', '.015') where rodcis=14001");	// the other payer's rows
		DvePenale("penale1");
		var oZoznam = Otvor<Urok1Okno>("Pom penale1");
		Part015Tests.Klikni(oZoznam, 0, "SUMAPEN");
		User.Menu(oZoznam, "Hľadanie", "Filter");
		var oServer = (SQLSelect)Okno<Urok1Okno>().Server;
		Assert.Contains("from penale1", oServer.SQLString);
		oServer.GoTop();
		Assert.Equal("1 14001 25", oServer.RecCount + " " + (int)Pole(oServer, "RODCIS") + " " + (int)Pole(oServer, "SUMAPEN"));
		Okno<Urok1Okno>().EndWindow();
	}

	/// <summary>Pom doklady, the row its "chceš nový?" made and two documents made by Nová veta (number and sum typed, OK), no dates typed:
	/// Hľadanie > Filter on the empty DATPRAV cell (blanks, NULL in the first row) and on the NULL DATPOSTA cell lists the three rows (before,
	/// "DATPRAV=''" and "DATPOSTA='NIL'" listed none).</summary>
	[Fact]
	public void Doklady_HladanieFilter_OnAnEmptyOrNullCell_ListsTheRows()
	{
		var oZoznam = Otvor<DokladOkno>("Pom doklady");
		foreach (string c in new[] { "014/A", "014/B" })
		{
			var oForm = (DokladOkno)User.Menu(oZoznam, "Rôzne", "Nová veta");
			User.Type(oForm, "CISDOKL", c);
			User.Type(oForm, "SUMADOKL", "40");
			User.Menu(oForm, "Okno", "OK");
		}
		foreach (string cStlpec in new[] { "DATPRAV", "DATPOSTA" })
		{
			Part015Tests.Klikni(oZoznam, 0, cStlpec);
			User.Menu(oZoznam, "Hľadanie", "Filter");
			Assert.Equal(3, (int)((SQLSelect)Okno<DokladOkno>().Server).RecCount);
			Okno<DokladOkno>().EndWindow();
			oZoznam = Otvor<DokladOkno>("Pom doklady");
		}
		oZoznam.EndWindow();
	}

	/// <summary>Rôzne > Oprava on the second of two payments (25 and 10), Rôzne > Nová veta in that form, 7 typed and OK in the second form, then
	/// Užívateľ 2 (the instalment), 4 (the fine), 5 (the penalty) or 7 (the interest) in the first form, the amount offered taken: the payment the
	/// form shows (10) is paired (its kind, or 5 split off it with it as the source), the new payment of 7 stays as saved (before, it was paired).
	/// The form then shows the payment as paired, and its OK keeps it so (before, it wrote back the 10 and the kind it showed).</summary>
	[Theory]
	[InlineData("2", "10.00|6")]
	[InlineData("4", "5.00| 5.00|8")]
	[InlineData("5", "5.00| 5.00|7")]
	[InlineData("7", "5.00| 5.00|4")]
	public void Uhrady_NovaVeta_InTheForm_ThenUzivatelInTheFirst_PairsThePaymentItShows(string cUzivatel, string cPlatba)
	{
		User.Sql(PLATBA + "25, '20.03.2026', 'Platba 014', '2026')");
		User.Sql(PLATBA.Replace("10:00:02.014", "10:00:03.014") + "10, '21.03.2026', 'Platba 014b', '2026')");
		User.Sql("insert into splatky (tmst, rodcis, rodcis1, pov_rodcis, ks, prav, priezvisko, suma, splzvysok, spl1, datspl1, spl2, datspl2, a_rok, rok, pocet) values ('01.01.2026  10:00:01.014', 14001, 1, 1, '31', '.F.', 'Test014', 42.5, 42.5, 30, '15.03.2026', 12.5, '15.09.2026', '2026', '2026', '2')");
		User.Sql("insert into pokuty (tmst, rodcis, rodcis1, ks, prav, priezvisko, pokuta, povpokuta, ulava, uhrady, zvysok, datpok, rok, a_rok) values ('01.01.2026  10:00:04.014', 14001, 1, '31', '.F.', 'Test014', 5, 5, 0, 0, 5, '01.01.2026', '2026', '2026')");
		User.Sql("insert into penale (tmst, rodcis, rodcis1, pov_rodcis, ks, prav, priezvisko, a_rok, rok, datprep, sumapen, ulava, uhrady, zvysok, povpenale) values ('01.01.2026  10:00:05.014', 14001, 1, 1, '31', '.F.', 'Test014', '2026', '2026', '30.11.2026', 5, 0, 0, 5, 5)");
		User.Sql("insert into urok (tmst, rodcis, rodcis1, ks, urokcelkom, urokuhrady, urokzvysok, a_rok, rok) values ('01.01.2026  10:00:06.014', 14001, 1, '31', 5, 0, 5, '2026', '2026')");
		var oZoznam = Otvor<PaymentsWindow>("Pom uhrady");
		var oGrid = ((VO.DataBrowser)oZoznam.Browser).Grid;
		oGrid.CurrentCell = oGrid.Rows[1].Cells[1];	// the user picks the second payment
		var oPrvy = User.Menu(oZoznam, "Rôzne", "Oprava");
		var oDruhy = User.Menu(oPrvy, "Rôzne", "Nová veta");
		User.Type(oDruhy, "SUMA", "7");
		User.Menu(oDruhy, "Okno", "OK");
		DialogWindow.ShowHook = d => { if (d is Dialog1) User.Press(d, "PBOK"); };	// the amount offered
		User.Menu(oPrvy, "Užívateľ", cUzivatel);
		Assert.Equal("7.00||0", U.SelectValueString("uhrady", "max(suma)||'|'||max(druh)||'|'||(select count(*) from uhrady u where u.idpredp=uhrady.id)", "rodcis=14001 and id not like '01.01.2026%' and idpredp is distinct from '01.01.2026  10:00:03.014' group by id").ToString());
		string Platba() => U.SelectValueString("uhrady", "string_agg(suma||'|'||trim(druh), ' ' order by id)", "rodcis=14001 and (id='01.01.2026  10:00:03.014' or idpredp='01.01.2026  10:00:03.014')").ToString();
		Assert.Equal(cPlatba, Platba());
		User.Menu(oPrvy, "Okno", "OK");
		Assert.Equal(cPlatba, Platba());
		foreach (var w in User.Shell.GetAllChildren().Select(u => __Usual.ToObject(u)).OfType<PaymentsWindow>().ToList()) w.EndWindow();
	}

	[Fact]
	public void Uhrady_EditForm_PairsPaymentWithInstalment()
	{
		User.Sql("insert into splatky (tmst, rodcis, rodcis1, pov_rodcis, ks, prav, priezvisko, suma, splzvysok, spl1, datspl1, spl2, datspl2, a_rok, rok, pocet) values ('01.01.2026  10:00:01.014', 14001, 1, 1, '31', '.F.', 'Test014', 42.5, 42.5, 30, '15.03.2026', 12.5, '15.09.2026', '2026', '2026', '2')");
		User.Sql(PLATBA + "30, '20.03.2026', 'Platba 014', '2026')");
		var oZoznam = Otvor<PaymentsWindow>("Pom uhrady");
		var oForm = (PaymentsWindow)User.Menu(oZoznam, "Rôzne", "Oprava");
		Assert.Equal("[Úhrady-oprava]", oForm.Caption);
		User.Menu(oForm, "Užívateľ", "2");
		Assert.Equal("6/1", U.SelectValueString("uhrady", "trim(druh)||'/'||rodcis1", "id='01.01.2026  10:00:02.014'"));
		oForm.EndWindow();
		oZoznam.EndWindow();
	}

	[Fact]
	public void Uhrady_ListsFormView_PairsPaymentWithInstalment()
	{
		User.Sql("insert into splatky (tmst, rodcis, rodcis1, pov_rodcis, ks, prav, priezvisko, suma, splzvysok, spl1, datspl1, spl2, datspl2, a_rok, rok, pocet) values ('01.01.2026  10:00:01.014', 14001, 1, 1, '31', '.F.', 'Test014', 42.5, 42.5, 30, '15.03.2026', 12.5, '15.09.2026', '2026', '2026', '2')");
		User.Sql(PLATBA + "30, '20.03.2026', 'Platba 014', '2026')");
		var oZoznam = Otvor<PaymentsWindow>("Pom uhrady");
		User.Menu(oZoznam, "Rôzne", "Obraz");
		User.Menu(oZoznam, "Užívateľ", "2");
		Assert.DoesNotContain("nemá daň", cSprava);
		Assert.Equal("6/1", U.SelectValueString("uhrady", "trim(druh)||'/'||rodcis1", "id='01.01.2026  10:00:02.014'"));
		oZoznam.EndWindow();
	}

	/// <summary>In fee mode a payment of 15 paired with the dog fee's row of 40 (Užívateľ 2 of the payment's form) pays it, 15 paid and 25
	/// left, and cancelling the pairing (Užívateľ 9; the payment, typed in part 014, has no idpredp) makes it owed again.</summary>
	[Fact]
	public void Uhrady_PaymentPairedWithFeeRowPaysIt_CancelledOwedAgain()
	{
		var Poplatok = PlatbaAPoplatokPsa();
		var oZoznam = Otvor<PaymentsWindow>("Pom uhrady");
		var oForm = (PaymentsWindow)User.Menu(oZoznam, "Rôzne", "Oprava");
		User.Menu(oForm, "Užívateľ", "2");
		Assert.Equal("15.00/25.00", Poplatok());
		User.Menu(oForm, "Užívateľ", "9");
		Assert.Equal("0.00/40.00", Poplatok());
		oForm.EndWindow();
		oZoznam.EndWindow();
	}

	/// <summary>The payments list opened over the graves' list and clicked back after the dog list opened: its form pairs the graves payment
	/// (Užívateľ 2) with the graves row of 20, not the dog row of 30 (the form read the fee of the list clicked last).</summary>
	[Fact]
	public void Uhrady_BackInFrontAfterDogList_FormPairsWithTheFeeItWasOpenedWith()
	{
		User.Shell.Show();	// the windows open inside it, the one clicked comes to the front
		User.Sql("insert into hroby2026 (tmst, rodcis, rodcis1, priezvisko, ks, p_dan, uhrp_dan) values ('01.01.2026  10:00:07.014', 14001, 1, 'Test014', '41', 20, 0)");
		User.Sql("insert into pes2026 (tmst, rodcis, rodcis1, priezvisko, ks, p_dan, uhrp_dan, zvysp_dan) values ('01.01.2026  10:00:06.014', 14001, 1, 'Test014', '31', 30, 0, 30)");
		User.Sql(PLATBA.Replace("'31', '31'", "'41', '41'") + "20, '20.03.2026', 'Platba hrob', '2026')");
		DialogWindow.ShowHook = d => { if (d is Dialog1) User.Press(d, "PBOK"); };
		try
		{
			User.Menu(User.Shell, "Poplatky", "HROBY");
			var oZoznam = Otvor<PaymentsWindow>("Pom uhrady");
			User.Menu(User.Shell, "Poplatky", "PesOkno");
			oZoznam.__Form.Activate();
			User.Menu(User.Menu(oZoznam, "Rôzne", "Oprava"), "Užívateľ", "2");
			Assert.Equal("HROBY2026", Hodnota("uhrady", "string_agg(trim(popis), '|')"));
		}
		finally { NastavPsa(); }
	}

	/// <summary>Pomocné > Pom uhrady after the graves list's Hľadanie > Filter (PRIEZVISKO of its row): the payer's graves payment is listed,
	/// the list's Filter is not carried into the payments' select.</summary>
	[Fact]
	public void PomUhrady_AfterAFeeListsFilter_ListsThePayersPayments()
	{
		User.Sql("insert into hroby2026 (tmst, rodcis, rodcis1, priezvisko, ks, p_dan, uhrp_dan) values ('01.01.2026  10:00:07.014', 14001, 1, 'Test014', '41', 20, 0)");
		User.Sql(PLATBA.Replace("'31', '31'", "'41', '41'") + "20, '20.03.2026', 'Platba hrob', '2026')");
		try
		{
			var oZoznam = User.Menu(User.Shell, "Poplatky", "HROBY");
			var oGrid = ((VO.DataBrowser)__Usual.ToObject(Pole(oZoznam, "Browser"))).Grid;
			oGrid.CurrentCell = oGrid.Rows[0].Cells[oGrid.Columns.Cast<System.Windows.Forms.DataGridViewColumn>().Single(c => c.HeaderText == "PRIEZVISKO").Index];
			Assert.Contains("Filter:isnull(ltrim(rtrim(PRIEZVISKO)),'')='Test014'", User.Menu(oZoznam, "Hľadanie", "Filter").Caption);
			User.Menu(User.Shell, "Pomocné", "Pom uhrady");
			Assert.DoesNotContain("Nulový počet viet filtra", cSprava);
			Assert.Equal(1, ((SQLSelect)User.Shell.GetAllChildren().Select(u => __Usual.ToObject(u)).OfType<PaymentsWindow>().Last().Server).RecCount);
		}
		finally { NastavPsa(); }
	}

	/// <summary>Pomocné > Pom uhrady with no current payer and a VS typed in the dialog that is not in the register (14777): "Var.symbol
	/// neexistuje", no list opens and no payer becomes the current one.</summary>
	[Fact]
	public void PomUhrady_VSNotInTheRegister_OpensNothing()
	{
		G.G_RODCIS = __Usual._NIL;
		DialogWindow.ShowHook = d => { User.Type(d, "RODCIS", "14777"); User.Press(d, "PBOK"); };
		var oOkno = User.Menu(User.Shell, "Pomocné", "Pom uhrady");
		Assert.Contains("Var.symbol neexistuje v tvojej evidencii", cSprava);
		Assert.IsNotType<PaymentsWindow>(oOkno);
		Assert.True(XSharp.RT.Functions.Empty(G.G_RODCIS));
	}

	/// <summary>A payer of his own (VS 42301, no other test uses 42300-42399) with the rows aSql, current while the job runs; removed after.</summary>
	private void Poplatnik423(Action aJob, params string[] aSql)
	{
		User.Sql("insert into evidpopl (rodcis, priezvisko, meno, prav, ulica, obec) values (42301, 'Test423', 'Ján', '.F.', 'Hlavná 1', 'Obec')");
		foreach (string c in aSql) User.Sql(c);
		G.G_RODCIS = 42301;
		try { aJob(); }
		finally
		{
			foreach (var w in User.Shell.GetAllChildren().Select(u => __Usual.ToObject(u)).OfType<DataWindow>().Where(w => w is PaymentsWindow || w is SplatkyOkno).ToList()) w.EndWindow();
			foreach (string t in new[] { "evidpopl", "splatky", "uhrady", "zurnal" }) User.Sql("delete from " + t + " where rodcis between 42300 and 42399");
		}
	}

	private const string PLATBA423 = "insert into uhrady (id, rodcis, rodcis1, ks, kspopl, druh, okruh, dd, stav, idbadc, idpredp, suma, datuhr, popis, a_rok) values ('01.01.2026  10:00:02.423', 42301, 0, '31', '31', ' ', 'DA', 'DaP', 'E    ', '', '', 25, '20.03.2026', 'Platba 423', '2026')";

	private const string PLAN423 = "insert into splatky (tmst, rodcis, rodcis1, pov_rodcis, ks, prav, priezvisko, suma, splzvysok, spl1, datspl1, spl2, datspl2, splzvys1, splzvys2, uhrady, preplatok, a_rok, rok, pocet) values ('01.01.2026  10:00:01.423', 42301, 1, 1, '31', '.F.', 'Test423', 42.5, 42.5, 30, '15.03.2026', 12.5, '15.09.2026', 30, 12.5, 0, 0, '2026', '2026', '2')";

	/// <summary>A payment of 25 paired with instalment I of the plan (30 and 12.5; Užívateľ 2 of the payment's form, the amount confirmed)
	/// pays it down to 5, and cancelling the pairing (Užívateľ 9) makes it owed again.</summary>
	[Fact]
	public void Splatky_PaymentPairedWithInstalmentPaysIt_CancelledOwedAgain() => Poplatnik423(() =>
	{
		string Plan() => XSharp.RT.Functions.AsString(U.SelectValueString("splatky", "splzvys1||'|'||splzvys2||'|'||splzvysok||'|'||uhrady", "rodcis=42301"));
		DialogWindow.ShowHook = d => { if (d is Dialog1) User.Press(d, "PBOK"); };
		var oPlatba = (PaymentsWindow)User.Menu(Otvor<PaymentsWindow>("Pom uhrady"), "Rôzne", "Oprava");
		User.Menu(oPlatba, "Užívateľ", "2");
		Assert.Equal("5.00|12.50|17.50|25.00", Plan());
		User.Menu(oPlatba, "Užívateľ", "9");
		Assert.Equal("30.00|12.50|42.50|0.00", Plan());
	}, PLAN423, PLATBA423);

	/// <summary>The payment's form after a pairing that split the payment (Užívateľ 2: 30 of its 50 paired with instalment I, the rest a row of
	/// its own), moved on by Rôzne > Dopredu, shows the row its caption counts, that of the list, and Okno > OK writes the amount typed there to
	/// it (the split had given the form a server of its own: the step moved that, the fields were read from the list's, OK wrote the first row).</summary>
	[Fact]
	public void Uhrady_EditForm_AfterSplitPairing_DopreduShowsTheNextRow_OKWritesIt() => Poplatnik423(() =>
	{
		DialogWindow.ShowHook = d => { if (d is Dialog1) { User.Type(d, "HODNOTA", "30"); User.Press(d, "PBOK"); } };
		var oZoznam = Otvor<PaymentsWindow>("Pom uhrady");
		var oForm = (PaymentsWindow)User.Menu(oZoznam, "Rôzne", "Oprava");
		User.Menu(oForm, "Užívateľ", "2");
		// the payment's own two rows (the paired 30 went into a new one)
		string Riadky() => XSharp.RT.Functions.AsString(U.SelectValueString("uhrady", "string_agg(suma::text, '|' order by id)", "rodcis=42301 and id like '01.01.2026  10:00:0%'"));
		Assert.Equal("20.00|10.00|3", Riadky() + "|" + (int)U.SelectValueNumeric("uhrady", "count(*)", "rodcis=42301"));
		User.Menu(oForm, "Rôzne", "Dopredu");
		Assert.Contains("Veta:2/3", oForm.Caption);
		Assert.Equal(10, (int)User.Control(oForm, "SUMA").Value);
		User.Type(oForm, "SUMA", "12");
		User.Menu(oForm, "Okno", "OK");
		Assert.Equal("20.00|12.00", Riadky());
	}, PLAN423, PLATBA423.Replace(", 25, ", ", 50, "), PLATBA423.Replace("10:00:02.423", "10:00:03.423").Replace("Platba 423", "Platba 423b").Replace(", 25, ", ", 10, "));

	/// <summary>After the split pairing the payment's form, moved by Rôzne > Koniec súboru to the paired part (kind 6) and by Späť to the
	/// second payment, shows each row's state and lock: the new part "Rozdelený-nový" with its amount locked, the second payment neither
	/// split nor locked, so the amount typed there is written (the steps kept the state of the row opened and the lock of the paired part).</summary>
	[Fact]
	public void Uhrady_EditForm_Steps_ShowTheStateAndLockOfTheRowMovedTo() => Poplatnik423(() =>
	{
		DialogWindow.ShowHook = d => { if (d is Dialog1) { User.Type(d, "HODNOTA", "30"); User.Press(d, "PBOK"); } };
		var oForm = (PaymentsWindow)User.Menu(Otvor<PaymentsWindow>("Pom uhrady"), "Rôzne", "Oprava");
		User.Menu(oForm, "Užívateľ", "2");
		string Stav() => User.Control(oForm, "PAR").TextValue.Trim() + "|" + User.Control(oForm, "SUMA").__Control.Enabled;
		Assert.Equal("Rozdelený-pôv.|True", Stav());
		User.Menu(oForm, "Rôzne", "Koniec súboru");
		Assert.Equal("Rozdelený-nový|False", Stav());
		User.Menu(oForm, "Rôzne", "Späť");
		Assert.Equal("|True", Stav());
		User.Type(oForm, "SUMA", "12");
		User.Menu(oForm, "Okno", "OK");
		Assert.Equal(12.0, (double)U.SelectValueNumeric("uhrady", "suma", "id='01.01.2026  10:00:03.423'"));
	}, PLAN423, PLATBA423.Replace(", 25, ", ", 50, "), PLATBA423.Replace("10:00:02.423", "10:00:03.423").Replace("Platba 423", "Platba 423b").Replace(", 25, ", ", 10, "));

	/// <summary>The payment's form shows the payer's receivables and payments in its grids: their cells' values, drawn in the cells.</summary>
	[Fact]
	public void Uhrady_EditForm_GridsShowInstalmentsAndPayments() => Poplatnik423(() =>
	{
		var oForm = (PaymentsWindow)User.Menu(Otvor<PaymentsWindow>("Pom uhrady"), "Rôzne", "Oprava");
		string Riadky(string cGrid)
		{
			var oGrid = ((bTools.bBrowser.bBrowser)__Usual.ToObject(Pole(oForm, cGrid))).Grid;
			// the last row's description cell on the screen: pixels other than its background (the text)
			var oObraz = new System.Drawing.Bitmap(oGrid.Width, oGrid.Height);
			oGrid.DrawToBitmap(oObraz, new System.Drawing.Rectangle(0, 0, oGrid.Width, oGrid.Height));
			var rc = oGrid.GetCellDisplayRectangle(3, oGrid.RowCount - 1, false);
			var oPozadie = oObraz.GetPixel(rc.Left + 2, rc.Top + 2);
			Assert.True(Enumerable.Range(rc.Left + 2, rc.Width - 4).SelectMany(x => Enumerable.Range(rc.Top + 2, rc.Height - 4).Select(y => oObraz.GetPixel(x, y))).Count(c => c != oPozadie) > 10, "no text drawn in " + cGrid);
			return string.Join(" ", oGrid.Rows.Cast<System.Windows.Forms.DataGridViewRow>().Select(r => string.Join("|", r.Cells.Cast<System.Windows.Forms.DataGridViewCell>().Take(4).Select(c => c.FormattedValue))));
		}
		Assert.Equal("1|30.00|30.00|I. splátka 1|12.50|12.50|II. splátka", Riadky("oDCsplview"));
		Assert.Equal("0|25.00|Platba 423|20.03.2026", Riadky("BrowsePayments"));
	}, PLAN423, PLATBA423);

	/// <summary>The payment form's instalment grid built as the DS view (ZadefinujbBrowserDSSplView): the columns of the tax's parts are headed
	/// by their parts (before, they repeated the headers of the number, tax, remainder and description columns).</summary>
	[Fact]
	public void Uhrady_EditForm_DSView_HeadsThePartsColumns() => Poplatnik423(() =>
	{
		var oForm = (PaymentsWindow)User.Menu(Otvor<PaymentsWindow>("Pom uhrady"), "Rôzne", "Oprava");
		oForm.ZadefinujbBrowserDSSplView();
		var oGrid = ((bTools.bBrowser.bBrowser)__Usual.ToObject(Pole(oForm, "oDCsplview"))).Grid;
		Assert.Equal("Č.|Daň/splátka|Zvyšok|Popis|Byty|Stavby|Pozemky|Pes", string.Join("|", oGrid.Columns.Cast<System.Windows.Forms.DataGridViewColumn>().OrderBy(c => c.DisplayIndex).Select(c => c.HeaderText)));
	}, PLAN423, PLATBA423);

	[Fact]
	public void Doklady_NewDocument_DatesAndRestComputed_Saved()
	{
		var oZoznam = Otvor<DokladOkno>("Pom doklady");
		Assert.Contains("chceš nový", cSprava);
		var oForm = (DokladOkno)User.Menu(oZoznam, "Rôzne", "Nová veta");
		User.Type(oForm, "CISDOKL", "014/N");
		User.Type(oForm, "SUMADOKL", "40");
		User.Type(oForm, "DATDOR", "15.12.2026");
		Assert.Equal("14.01.2027", XSharp.RT.Functions.DToC(Pole(oForm, "DATPRAV")));
		User.Menu(oForm, "Okno", "OK");
		Assert.Equal("014/N|14.01.2027|40.00|Test014|Rozhodnutie", Hodnota("doklady", "cisdokl||'|'||datprav||'|'||sumazost||'|'||priezvisko||'|'||druhdokl"));
		oZoznam.EndWindow();
	}

	[Fact]
	public void Doklady_MailRegister_ListsRecipientDifferingFromPayer_AndThoseMatchingHim()
	{
		User.Sql("insert into doklady (tmst, rodcis, ks, a_rok, datum, cisposta, popis) values ('01.03.2026 10:00:00.014', 14001, '02', '2026', '01.03.2026', '14001', 'pes')");
		User.Sql("insert into posta.r_zaznam (evc_zaznam_rok, rok_dennik, pridelene_popis, nazov, ulica_bc, psc, mesto) values (14001, 2026, 'Iný Adresát,Hlavná 1,00000 Obec', 'Iný Adresát', 'Hlavná 1', '00000', 'Obec')");
		// a record sent to the payer's own address (his postcode as the register holds it)
		User.Sql("update evidpopl set psc='01234', nazov='Obec' where rodcis=14001");
		User.Sql("insert into doklady (tmst, rodcis, ks, a_rok, datum, cisposta, popis) values ('01.03.2026 10:00:01.014', 14001, '02', '2026', '02.03.2026', '14002', 'pes')");
		User.Sql("insert into posta.r_zaznam (evc_zaznam_rok, rok_dennik, pridelene_popis, nazov, ulica_bc, psc, mesto) values (14002, 2026, 'Test014 Ján,Hlavná 1,01234 Obec', 'Test014 Ján', 'Hlavná 1', '01234', 'Obec')");
		try
		{
			var oZoznam = Otvor<DokladOkno>("Pom doklady");
			DialogWindow.ShowHook = d => cSprava += d is InfoPanel ? (string)User.Control(d, "Text").Value : "";
			User.Menu(oZoznam, "Užívateľ", "10");
			Assert.Contains("P_P 01.03.2026/14001/14001 R: Iný Adresát,Hlavná 1,00000 Obec", cSprava);
			Assert.DoesNotContain("/14002", cSprava);
			User.Menu(oZoznam, "Užívateľ", "11");
			Assert.Contains("02.03.2026/14001/14002 R: Test014 Ján,Hlavná 1,01234 Obec", cSprava);
			oZoznam.EndWindow();
		}
		finally
		{
			User.Sql("delete from posta.r_zaznam where evc_zaznam_rok in (14001, 14002)");
		}
	}

	[Fact]
	public void Splatky_NewPlan_InstalmentsSummedAndSaved()
	{
		var oZoznam = Otvor<SplatkyOkno>("Pom splatky");
		var oForm = (SplatkyOkno)User.Menu(oZoznam, "Rôzne", "Oprava");
		User.Type(oForm, "POCET", "2");
		User.Type(oForm, "SPL1", "30");
		User.Type(oForm, "DATSPL1", "31.05.2026");
		User.Type(oForm, "SPL2", "12.5");
		User.Type(oForm, "DATSPL2", "30.09.2026");
		Assert.Equal(42.5, (double)Pole(oForm, "SUMA"));
		User.Menu(oForm, "Okno", "OK");
		// the new plan is owed: its instalments' remainders are the instalments
		Assert.Equal("42.50|12.50|30.09.2026|30.00|12.50|42.50|0.00", Hodnota("splatky", "suma||'|'||spl2||'|'||datspl2||'|'||splzvys1||'|'||splzvys2||'|'||splzvysok||'|'||uhrady"));
		oZoznam.EndWindow();
	}

	/// <summary>Pom splatky > Rôzne > Nová veta for a payer with no plan of this year (his plan listed is of 2025): the new plan takes the due dates
	/// of the settings' fee (DatSpl1..4, empty in DANZNEH.ini) and its form opens (before: "Index was out of range", the _INS row left in
	/// an open transaction).</summary>
	[Fact]
	public void Splatky_NovaVeta_PayerWithoutAPlanOfThisYear_PlanTakesTheSettingsDueDates()
	{
		User.Sql("insert into splatky (tmst, rodcis, rodcis1, pov_rodcis, ks, prav, priezvisko, suma, spl1, datspl1, a_rok, rok, pocet) values ('01.01.2026  10:00:01.014', 14001, 1, 1, '31', '.F.', 'Test014', 30, 30, '15.03.2025', '2026', '2025', '1')");
		var oZoznam = Otvor<SplatkyOkno>("Pom splatky");
		User.Menu(oZoznam, "Rôzne", "Nová veta");
		Assert.DoesNotContain("Exception", cSprava);
		Assert.Equal("|||", XSharp.RT.Functions.AsString(U.SelectValueString("splatky", "datspl1||'|'||datspl2||'|'||datspl3||'|'||datspl4", "rodcis=14001 and rodcis1=2")));
		Oprava<SplatkyOkno>().EndWindow();
		oZoznam.EndWindow();
	}

	[Fact]
	public void Urok_NewRecord_DaysAndInterestCalculated_Saved()
	{
		var oZoznam = Otvor<UrokOkno>("Pom urok");
		var oForm = (UrokOkno)User.Menu(oZoznam, "Rôzne", "Oprava");
		User.Type(oForm, "ODL1", "1000");
		User.Type(oForm, "DATOD1", "01.03.2026");
		User.Type(oForm, "DATODL1", "31.03.2026");
		User.Type(oForm, "UPERC1", "0.05");
		Assert.Equal(31, (int)User.Control(oForm, "DayCount1Edit").Value);
		Assert.Equal(15.5, (double)Pole(oForm, "UROK1"));
		User.Menu(oForm, "Okno", "OK");
		Assert.Equal("31|15.50", Hodnota("urok", "pocdni1||'|'||urokcelkom"));
		oZoznam.EndWindow();
	}

	/// <summary>The interest edit form's discount-rate button: with no rate of the year yet, the rate typed into the dialog is saved as the year's row.</summary>
	[Fact]
	public void Urok_EditForm_DiscountRateButton_SavesTheRateTyped()
	{
		User.Sql("delete from koef where skratka='URO'");
		try
		{
			var oZoznam = Otvor<UrokOkno>("Pom urok");
			var oForm = (UrokOkno)User.Menu(oZoznam, "Rôzne", "Oprava");
			DialogWindow.ShowHook = d => { if (d is DIALOG4) { d.GetControl(101).__Control.Text = "4.25"; User.Press(d, "PBOK"); } };
			User.Press(oForm, "btnKoef");
			Assert.Equal(4.25, (double)U.SelectValueString("koef", "pzakl", "skratka='URO' and druh='di' and rok='" + G.G_ROK + "'"));
			oZoznam.EndWindow();
		}
		finally { User.Sql("delete from koef where skratka='URO'"); }
	}

	/// <summary>The interest and Splátky edit forms moved on by Rôzne > Dopredu (the caption then carries "Veta:n/m") still compute: the days
	/// and interest of the amount, dates and rate typed; the instalments' sum of SPL2 typed.</summary>
	[Fact]
	public void UrokSplatky_EditFormMovedOn_StillComputes()
	{
		var oZoznam = Otvor<UrokOkno>("Pom urok");	// the payer's list opens with a new row
		User.Menu(User.Menu(oZoznam, "Rôzne", "Nová veta"), "Okno", "OK");
		((VO.DataBrowser)oZoznam.Browser).Grid.CurrentCell = ((VO.DataBrowser)oZoznam.Browser).Grid.Rows[0].Cells[1];	// the user picks the first row
		var oForm = User.Menu(oZoznam, "Rôzne", "Oprava");
		User.Menu(oForm, "Rôzne", "Dopredu");
		Assert.Contains("Veta:", ((Window)oForm).Caption);
		User.Type(oForm, "ODL1", "1000");
		User.Type(oForm, "DATOD1", "01.03.2026");
		User.Type(oForm, "DATODL1", "31.03.2026");
		User.Type(oForm, "UPERC1", "0.05");
		Assert.Equal("31|15.5", (int)User.Control(oForm, "DayCount1Edit").Value + "|" + (double)Pole(oForm, "UROK1"));
		User.Sql("insert into splatky (tmst, rodcis, rodcis1, ks, prav, priezvisko, rok, a_rok, ulava, uhrady, pocet, suma, splzvysok, preplatok, "
			+ string.Join(", ", Enumerable.Range(1, 12).Select(i => "spl" + i + ", splzvys" + i)) + ") select '01.01.2026  10:00:0' || n || '.014', 14001, n, '31', '.F.', 'Test014', '2025', '2026', 0, 0, '1', 0, 0, 0"
			+ string.Concat(Enumerable.Repeat(", 0", 24)) + " from generate_series(1, 2) n");	// two plans (the window makes one a payer)
		var oSplatky = Otvor<SplatkyOkno>("Pom splatky");
		((VO.DataBrowser)oSplatky.Browser).Grid.CurrentCell = ((VO.DataBrowser)oSplatky.Browser).Grid.Rows[0].Cells[1];	// the user picks the first row
		oForm = User.Menu(oSplatky, "Rôzne", "Oprava");
		User.Menu(oForm, "Rôzne", "Dopredu");
		Assert.Contains("Veta:", ((Window)oForm).Caption);
		User.Type(oForm, "POCET", "2");
		User.Type(oForm, "SPL1", "30");
		User.Type(oForm, "SPL2", "12.5");
		Assert.Equal(42.5, (double)Pole(oForm, "SUMA"));
	}

	/// <summary>A payer of its own (VS 41401, no other test uses 41400-41499), current while the job runs; removed after.</summary>
	private void InyPoplatnik(Action aJob)
	{
		User.Sql("insert into evidpopl (rodcis, priezvisko, meno, prav, ulica, obec) values (41401, 'Urokovy', 'Ján', '.F.', 'Hlavná 1', 'Obec')");
		G.G_RODCIS = 41401;
		try { aJob(); }
		finally
		{
			foreach (string t in new[] { "evidpopl", "uhrady", "urok", "zurnal" }) User.Sql("delete from " + t + " where rodcis between 41400 and 41499");
			User.Sql("delete from sadzbaecb where datumod like '%.2002'");
		}
	}

	[Fact]
	public void Uhrady_List_Opustit_LeavesAndRemovesTheNewRecord() => InyPoplatnik(() =>
	{
		var oZoznam = Otvor<PaymentsWindow>("Pom uhrady");
		Assert.Equal(1, (int)U.SelectPocet("uhrady", "rodcis=41401 and stav='_INS'"));
		User.Menu(oZoznam, "Okno", "Opustiť");
		Assert.DoesNotContain("Exception", cSprava);
		Assert.Equal(0, (int)U.SelectPocet("uhrady", "rodcis=41401"));
		Assert.DoesNotContain(User.Shell.GetAllChildren().Select(u => __Usual.ToObject(u)), o => o == oZoznam);
	});

	/// <summary>Interest of four times the ECB rate of the period (4.5 %) on 1000 for 31 days: 15.2876 comes out in cents.</summary>
	[Fact]
	public void Urok_D4_InterestInCents_Saved() => InyPoplatnik(() =>
	{
		User.Sql("insert into sadzbaecb (datumod, datumdo, sadzba, zvys_sadzba) values ('01.01.2002', '31.12.2002', 4.5, 0)");
		var oZoznam = Otvor<UrokOkno>("Pom urok");
		var oForm = (UrokOkno)User.Menu(oZoznam, "Rôzne", "Oprava");
		User.Type(oForm, "INDUROK", "D4 - štvornásobná diskontná sadzba");
		User.Type(oForm, "ODL1", "1000");
		User.Type(oForm, "DATOD1", "01.03.2002");
		User.Type(oForm, "DATODL1", "31.03.2002");
		Assert.Equal(15.29, (double)Pole(oForm, "UROK1"));
		User.Menu(oForm, "Okno", "OK");
		Assert.Equal("15.29|D4", XSharp.RT.Functions.AsString(U.SelectValueString("urok", "urokcelkom||'|'||left(indurok,2)", "rodcis=41401 and a_rok='2026'")));
		oZoznam.EndWindow();
	});

	[Fact]
	public void Nedopl_NewArrear_DescriptionFromList_Saved()
	{
		var oZoznam = Otvor<NedoplOkno>("Pom nedopl");
		var oForm = (NedoplOkno)User.Menu(oZoznam, "Rôzne", "Oprava");
		User.Type(oForm, "NEDOPL", "50");
		User.Type(oForm, "ROK", "2025");
		User.Type(oForm, "POPIS", "Nedoplatok dane/poplatku");
		User.Menu(oForm, "Okno", "OK");
		Assert.Equal("50.00|2025|Nedoplatok dane/poplatku", Hodnota("nedopl", "nedopl||'|'||rok||'|'||popis"));
		oZoznam.EndWindow();
	}

	[Fact]
	public void NvNedopl_FromRegistersPoplatnikMenu_NewArrearSaved()
	{
		var oRegister = User.Menu(User.Shell, "Evidencia", "EvidOkno");
		User.Type(oRegister, "PriezvHladaj", "Test014");
		User.Menu(oRegister, "Poplatník", "Pom nv nedopl");
		var oZoznam = User.Shell.GetAllChildren().Select(u => __Usual.ToObject(u)).OfType<NedoplOkno_nv>().Last();
		var oForm = (NedoplOkno_nv)User.Menu(oZoznam, "Rôzne", "Oprava");
		User.Type(oForm, "NEDOPL", "20");
		User.Type(oForm, "ROK", "2024");
		User.Type(oForm, "POPIS", "Nedoplatok pokuty");
		User.Menu(oForm, "Okno", "OK");
		Assert.Equal("20.00|2024|Nedoplatok pokuty", Hodnota("nv_nedopl", "nedopl||'|'||rok||'|'||popis"));
		oZoznam.EndWindow();
		oRegister.EndWindow();
	}

	[Fact]
	public void DovPredpis_EditFormOpens_AssessmentSaved()
	{
		var oZoznam = Otvor<DovPredpis>("Pom dovpredpis");
		var oForm = (DovPredpis)User.Menu(oZoznam, "Rôzne", "Oprava");
		Assert.Equal("Dovyrubený predpis", (string)Pole(oForm, "POPIS"));
		User.Type(oForm, "DOVPREDPIS", "15");
		User.Menu(oForm, "Okno", "OK");
		Assert.Equal("15.00", Hodnota("dovpredpis", "dovpredpis"));
		oZoznam.EndWindow();
	}

	/// <summary>The extra assessment's form with this year typed as its year, moved on by Hľadanie > Dopredu: the row is written with that
	/// year and the form shows the next row.</summary>
	[Fact]
	public void DovPredpis_ThisYearTyped_HladanieDopredu_Saved()
	{
		DveVetyVZoznamoch();
		var oZoznam = Otvor<DovPredpis>("Pom dovpredpis");
		var oForm = User.Menu(oZoznam, "Rôzne", "Oprava");
		User.Type(oForm, "ROK", G.G_ROK);
		User.Menu(oForm, "Hľadanie", "Dopredu");
		Assert.DoesNotContain("Chybne zadaný rok", cSprava);
		Assert.Equal(10, (int)User.Control(oForm, "DOVPREDPIS").Value);
		Assert.Equal(G.G_ROK, XSharp.RT.Functions.AsString(U.SelectValueString("dovpredpis", "trim(rok)", "rodcis=14001 and rodcis1=1")));
		oZoznam.EndWindow();
	}

	[Fact]
	public void Pokuty_EditForm_FineOfDaysLate_Saved()
	{
		var oZoznam = Otvor<PokutaOkno>("Pom pokuty");
		var oForm = (PokutaOkno)User.Menu(oZoznam, "Rôzne", "Oprava");
		Assert.Equal("Pokuta", (string)Pole(oForm, "POPIS"));
		User.Type(oForm, "DATOD", "01.03.2026");
		User.Type(oForm, "DATDO", "20.03.2026");
		User.Type(oForm, "ZOSUMY", "1000");
		Assert.Equal(40, (double)User.Control(oForm, "POKUTA").Value);
		User.Menu(oForm, "Okno", "OK");
		Assert.Equal("40.00|20|Pokuta", Hodnota("pokuty", "pokuta||'|'||pocdni||'|'||popis"));
		oZoznam.EndWindow();
	}

	/// <summary>The fine's edit form with the half-amount box (chk05) ticked after the amount 1000 is typed, then fields edited: the amount is
	/// halved once, 500, the fine 20, also when the saved fine is edited again (before, each edit halved it again, the fine going 20, 10, 5).</summary>
	[Fact]
	public void Pokuty_EditForm_HalfAmount_HalvedOnceWhateverIsEditedAfter()
	{
		var oZoznam = Otvor<PokutaOkno>("Pom pokuty");
		var oForm = (PokutaOkno)User.Menu(oZoznam, "Rôzne", "Oprava");
		User.Type(oForm, "DATOD", "01.03.2026");
		User.Type(oForm, "DATDO", "20.03.2026");
		User.Type(oForm, "ZOSUMY", "1000");
		User.Check(oForm, "chk05", true);
		User.Type(oForm, "POPIS", "Pokuta polovičná");
		Assert.Equal(20, (double)User.Control(oForm, "POKUTA").Value);
		User.Type(oForm, "POZN", "Pozn");
		User.Type(oForm, "POPIS", "Pokuta");
		Assert.Equal(20, (double)User.Control(oForm, "POKUTA").Value);
		User.Menu(oForm, "Okno", "OK");
		Assert.Equal("20.00|500.00|.T.", Hodnota("pokuty", "pokuta||'|'||zosumy||'|'||chk05"));
		// the saved fine opened again: its amount, halved already, stays
		oForm = (PokutaOkno)User.Menu(oZoznam, "Rôzne", "Oprava");
		User.Type(oForm, "POPIS", "Pokuta polovičná");
		Assert.Equal(20, (double)User.Control(oForm, "POKUTA").Value);
		oZoznam.EndWindow();
	}

	[Fact]
	public void Urok1_Opustit_RemovesTheNewRecord()
	{
		var oZoznam = Otvor<Urok1Okno>("Pom urok1");
		Assert.Equal(1, (int)U.SelectPocet("urok1", "rodcis=14001 and a_rok='_INS'"));
		var oForm = User.Menu(oZoznam, "Rôzne", "Oprava");
		User.Menu(oForm, "Okno", "Opustiť");
		Assert.Equal(0, (int)U.SelectPocet("urok1", "rodcis=14001"));
	}

	[Fact]
	public void Penale1_HromadnyPrepocet_InterestOfOverdueUnpaidInstalmentSaved()
	{
		User.Sql("insert into splatky (tmst, rodcis, rodcis1, pov_rodcis, ks, prav, priezvisko, suma, splzvysok, spl1, datspl1, a_rok, rok, pocet) values ('01.01.2026  10:00:01.014', 14001, 1, 1, '31', '.F.', 'Test014', 300, 300, 300, '15.03.2026', '2026', '2026', '1')");
		var oRegister = User.Menu(User.Shell, "Evidencia", "EvidOkno");
		User.Type(oRegister, "PriezvHladaj", "Test014");
		var oZoznam = HromadnyPrepocetPenale1();
		Assert.Contains("Chceš naozaj vytvoriť záznamy sankčného úroku", cSprava);
		// the instalment of 300 due 15.03.2026 and unpaid on 30.11.2026 gets its interest of 260 days in penale1
		Assert.DoesNotContain("Žiaden úrok", cSprava);
		Assert.True((double)U.SelectValueNumeric("penale1", "sumapen", "rodcis=14001 and indurok='D4' and hromadny='HP'") > 0);
		// the list shows the record made (not the placeholder the run deleted)
		Assert.Equal("HP", XSharp.Core.Functions.AllTrim((string)Pole(oZoznam.Server, "HROMADNY")));
		Assert.DoesNotContain("žiadne záznamy", cSprava);
		// its summary (preppen.txt, run with Windows' Write) is shown
		var oSumar = System.Windows.Forms.Application.OpenForms.Cast<System.Windows.Forms.Form>().Concat(User.Shell.__Form.MdiChildren).LastOrDefault(f => f.Text.EndsWith("preppen.txt"));
		Assert.True(oSumar != null && oSumar.Controls[0].Text.Contains("Celková suma sankčného úroku"), "the summary preppen.txt is not shown");
		oSumar.Close();
		oZoznam.EndWindow();
		oRegister.EndWindow();
	}

	/// <summary>The same run with Iba zostava: the interest is put in the report's table (urok1Talmelor, made by the run), no record in penale1
	/// (before, the run wrote to and read urok1tlac, a table nothing makes: "42P01: relation "urok1tlac" does not exist").</summary>
	[Fact]
	public void Penale1_HromadnyPrepocet_IbaZostava_PutsTheInterestInTheReport()
	{
		User.Sql("insert into splatky (tmst, rodcis, rodcis1, pov_rodcis, ks, prav, priezvisko, suma, splzvysok, spl1, datspl1, a_rok, rok, pocet) values ('01.01.2026  10:00:01.014', 14001, 1, 1, '31', '.F.', 'Test014', 300, 300, 300, '15.03.2026', '2026', '2026', '1')");
		HromadnyPrepocetPenale1(true).EndWindow();
		Assert.DoesNotContain("urok1tlac", cSprava);
		Assert.True((double)U.SelectValueNumeric("urok1Talmelor", "sumapen", "rodcis=14001 and indurok='D4'") > 0, cSprava);
		Assert.Equal(0, (int)U.SelectPocet("penale1", "rodcis=14001 and hromadny='HP'"));
	}

	[Fact]
	public void SadzbaECB_ListsRates_EditAndDelete()
	{
		User.Sql("delete from sadzbaecb where datumod like '%.2001'");
		User.Sql("insert into sadzbaecb (datumod, datumdo, sadzba, zvys_sadzba) values ('01.01.2001', '30.06.2001', 3.5, 8)");
		try
		{
			var oPanel = User.Menu(User.Shell, "Pomocné", "PnlSadzbaECB");
			var oList = (ListView)User.Control(oPanel, "CisKoefList");
			Assert.Equal((int)U.SelectPocet("sadzbaecb", ""), oList.ItemCount);
			int nId = (int)U.SelectValueNumeric("sadzbaecb", "id", "datumod='01.01.2001'");
			int nPolozka = Enumerable.Range(1, oList.ItemCount).First(i => ((string)((ListViewItem)__Usual.ToObject(oList.GetItemAttributes(i))).GetText(new __Symbol("ID"))).Trim() == nId.ToString());
			oList.SelectItem(nPolozka);
			var oDialog = User.Press(oPanel, "btnUpravit");
			Assert.IsType<CisSadzbaECB>(oDialog);
			User.Type(oDialog, "SADZBAECB", "3.75");
			User.Press(oDialog, "btnOK");
			Assert.Equal(3.75, (double)U.SelectValueNumeric("sadzbaecb", "sadzba", "id=" + nId));
			oList.SelectItem(nPolozka);
			User.Press(oPanel, "btnVymazat");
			Assert.Equal(0, (int)U.SelectPocet("sadzbaecb", "id=" + nId));
		}
		finally
		{
			User.Sql("delete from sadzbaecb where datumod like '%.2001'");
		}
	}

	[Fact]
	public void ZistiSadzbuECB_RateOfThePeriodOfTheDate()
	{
		User.Sql("delete from sadzbaecb where datumod like '%.2001'");
		User.Sql("insert into sadzbaecb (datumod, datumdo, sadzba, zvys_sadzba) values ('01.01.2001', '30.06.2001', 3.5, 8), ('01.07.2001', '31.12.2001', 4.25, 0)");
		try
		{
			__Usual[] aArg = { XSharp.RT.Functions.CToD("15.08.2001"), 0 };
			Assert.Equal(4.25, (double)POMOCNE.Functions.ZistiSadzbuECB(aArg));
			aArg = new __Usual[] { XSharp.RT.Functions.CToD("15.02.2001"), 0 };
			Assert.Equal(3.5, (double)POMOCNE.Functions.ZistiSadzbuECB(aArg));
			Assert.Equal(8, (double)aArg[1]);
		}
		finally
		{
			User.Sql("delete from sadzbaecb where datumod like '%.2001'");
		}
	}

	/// <summary>A penalty typed in the program (Pom penale of a payer without one: Yes, Rôzne > Oprava, Okno > OK) is one of this year's: the
	/// payment's form lists it among the receivables the payment is paired with.</summary>
	[Fact]
	public void Penale_TypedInTheProgram_ListedInThePaymentsForm()
	{
		User.Sql(PLATBA + "25, '20.03.2026', 'Platba 014', '2026')");
		var oZoznam = Otvor<PenaleOkno>("Pom penale");
		User.Menu(User.Menu(oZoznam, "Rôzne", "Oprava"), "Okno", "OK");
		oZoznam.EndWindow();
		Assert.Equal("2026", Hodnota("penale", "rok"));
		var oForm = (PaymentsWindow)User.Menu(Otvor<PaymentsWindow>("Pom uhrady"), "Rôzne", "Oprava");
		Assert.Equal(1, ((bTools.bBrowser.bBrowser)__Usual.ToObject(Pole(oForm, "oDCpenaleview"))).Grid.RowCount);
		foreach (var w in User.Shell.GetAllChildren().Select(u => __Usual.ToObject(u)).OfType<PaymentsWindow>().ToList()) w.EndWindow();
	}

	/// <summary>A fine typed in Pom pokuty (32) and interest typed in Pom urok and Pom urok1 (Rôzne > Oprava, Okno > OK) are this year's: the
	/// payment's form lists the fine and the interest, and Užívateľ 4 pairs the payment of 32 with the fine: the fine is paid, nothing left.</summary>
	[Fact]
	public void Pokuty_Urok_TypedInTheProgram_PaymentPairedWithTheFine()
	{
		User.Sql(PLATBA + "32, '20.05.2026', 'Platba 014', '2026')");
		foreach (string c in new[] { "Pom pokuty", "Pom urok", "Pom urok1" })
		{
			var oZoznam = Otvor<DataWindow>(c);
			var oOprava = User.Menu(oZoznam, "Rôzne", "Oprava");
			if (oOprava is PokutaOkno) User.Type(oOprava, "POKUTA", "32");
			User.Menu(oOprava, "Okno", "OK");
			oZoznam.EndWindow();
		}
		Assert.Equal("2026|2026|2026", Hodnota("pokuty", "rok") + "|" + Hodnota("urok", "rok") + "|" + Hodnota("urok1", "rok"));
		var oForm = (PaymentsWindow)User.Menu(Otvor<PaymentsWindow>("Pom uhrady"), "Rôzne", "Oprava");
		Assert.Equal(1, ((bTools.bBrowser.bBrowser)__Usual.ToObject(Pole(oForm, "oDCurokview"))).Grid.RowCount);
		DialogWindow.ShowHook = d => { if (d is Dialog1) User.Press(d, "PBOK"); };	// the amount paired: the payment's, offered
		User.Menu(oForm, "Užívateľ", "4");
		Assert.DoesNotContain("nemá pokutu", cSprava);
		Assert.Equal("8", Hodnota("uhrady", "trim(druh)"));
		Assert.Equal("32.00|0.00", Hodnota("pokuty", "uhrady||'|'||zvysok"));
		foreach (var w in User.Shell.GetAllChildren().Select(u => __Usual.ToObject(u)).OfType<PaymentsWindow>().ToList()) w.EndWindow();
	}

	/// <summary>Užívateľ 7 pairs the payment of 31 with the payer's interest of 31: the interest is paid, nothing left.</summary>
	[Fact]
	public void Urok_PaymentPairedWithTheInterest_InterestPaid()
	{
		User.Sql(PLATBA + "31, '20.05.2026', 'Platba 014', '2026')");
		User.Sql("insert into urok (tmst, rodcis, rodcis1, ks, urokcelkom, urokuhrady, urokzvysok, a_rok, rok) values ('01.01.2026  10:00:06.014', 14001, 0, '31', 31, 0, 31, '2026', '2026')");
		User.Menu(User.Menu(Otvor<PaymentsWindow>("Pom uhrady"), "Rôzne", "Oprava"), "Užívateľ", "7");
		Assert.Equal("31.00|0.00", Hodnota("urok", "urokuhrady||'|'||urokzvysok"));
		foreach (var w in User.Shell.GetAllChildren().Select(u => __Usual.ToObject(u)).OfType<PaymentsWindow>().ToList()) w.EndWindow();
	}

	/// <summary>The ECB-rate button of the penalty's edit form opens the ECB rates.</summary>
	[Fact]
	public void Penale_EditForm_EcbRateButton_OpensTheRates() => NovePenale(41507, "", oForm =>
	{
		var oSadzby = User.Press(oForm, "btnSadzbaECB");
		Assert.IsType<PnlSadzbaECB>(oSadzby);
		oSadzby.EndWindow();
	});

	[Fact]
	public void Penale_EditForm_InstalmentsOfPlanFromMenu()
	{
		User.Sql("insert into splatky (tmst, rodcis, rodcis1, pov_rodcis, ks, prav, priezvisko, suma, spl1, datspl1, spl2, datspl2, a_rok, rok, pocet) values ('01.01.2026  10:00:01.014', 14001, 1, 1, '31', '.F.', 'Test014', 45, 20, '15.03.2026', 25, '15.09.2026', '2026', '2026', '2')");
		User.Sql("insert into penale (tmst, rodcis, rodcis1, pov_rodcis, ks, prav, priezvisko, a_rok, rok, datprep, sumapen, ulava, uhrady, zvysok, povpenale) values ('01.01.2026  10:00:05.014', 14001, 1, 1, '31', '.F.', 'Test014', '2026', '2026', '30.11.2026', 0, 0, 0, 0, 0)");
		var oZoznam = Otvor<PenaleOkno>("Pom penale");
		var oForm = (PenaleOkno)User.Menu(oZoznam, "Rôzne", "Oprava");
		User.Menu(oForm, "Užívateľ", "ZobrazViewSplatky");
		Assert.Equal(new[] { 20.0, 25.0, 0.0 }, G.G_SUMASPL.Take(3).Select(u => (double)u));
		Assert.Equal("15.09.2026", (string)Pole(oForm, "P_DATSPL2"));
		Assert.Equal(2, ((ListView)__Usual.ToObject(Pole(oForm, "oDCsplview"))).ItemCount);
		oForm.EndWindow();
		oZoznam.EndWindow();
	}

	/// <summary>A payer of his own (VS nRodcis in 41500-41599, with the rows aSql), DatumSankcnyUrok cDatum, while the job runs on the edit
	/// form of his new penalty (Pomocné > Pom_penale > Rôzne > Oprava); all removed after.</summary>
	private void NovePenale(int nRodcis, string cDatum, Action<PenaleOkno> aJob, params string[] aSql)
	{
		User.Sql("insert into evidpopl (rodcis, priezvisko, meno, prav, ulica, obec) values (" + nRodcis + ", 'Penalovy', 'Ján', '.F.', 'Hlavná 1', 'Obec')");
		foreach (string c in aSql) User.Sql(c);
		G.G_RODCIS = nRodcis;
		G.G_DATUM_SANKCNY_UROK = cDatum;
		try
		{
			var oZoznam = Otvor<PenaleOkno>("Pom penale");
			aJob((PenaleOkno)User.Menu(oZoznam, "Rôzne", "Oprava"));
			oZoznam.EndWindow();
		}
		finally
		{
			G.G_DATUM_SANKCNY_UROK = "";
			foreach (string t in new[] { "evidpopl", "splatky", "pes2026", "penale", "uhrady", "zurnal" }) User.Sql("delete from " + t + " where rodcis between 41500 and 41599");
		}
	}

	private static string Penale(string cStlpce, int nRodcis) => XSharp.RT.Functions.AsString(U.SelectValueString("penale", cStlpce, "rodcis=" + nRodcis + " and a_rok='2026'"));

	/// <summary>Penalty interest over the instalments (DatumSankcnyUrok=SPLATKY): ticking the automatic run, typing the plan's number and
	/// the recalculation date gives each unpaid instalment four times the ECB rate (4.5 %) in cents; OK saves the rows.</summary>
	[Fact]
	public void Penale_EditForm_PenaltyOfInstalmentsComputedOnLeavingDate_Saved() => NovePenale(41501, "SPLATKY", oForm =>
	{
		User.Check(oForm, "AUTPREPOCET", true);
		User.Type(oForm, "POV_RODCIS", "1");
		User.Type(oForm, "DATPREP", "30.11.2026");
		// 300 * 18 % * 260 days / 36500 = 38.4657 and 200 * 18 % * 76 / 36500 = 7.4959
		Assert.Equal(45.97, (double)User.Control(oForm, "SUMAPEN").Value);
		User.Menu(oForm, "Okno", "OK");
		// the payer's fee symbol and name stay on the row, so the list still shows it
		Assert.Equal("38.47|260|7.50|76|45.97|31|Penalovy", Penale("pen1||'|'||dni1||'|'||pen2||'|'||dni2||'|'||sumapen||'|'||trim(ks)||'|'||trim(priezvisko)", 41501));
	}, "insert into splatky (tmst, rodcis, rodcis1, pov_rodcis, ks, prav, priezvisko, suma, spl1, datspl1, spl2, datspl2, a_rok, rok, pocet) values ('01.01.2026  10:00:01.415', 41501, 1, 1, '31', '.F.', 'Penalovy', 500, 300, '15.03.2026', 200, '15.09.2026', '2026', '2026', '2')");

	/// <summary>The payments of the plan count (before: the penalty computed as if nothing was paid): plan 0, 300 due 15.03., 100 paid 15.05.;
	/// the penalty to 30.11.2026 runs on 300 up to the payment and on the 200 left after it.</summary>
	[Fact]
	public void Penale_EditForm_PenaltyOfInstalmentsCountsThePayments() => NovePenale(41508, "SPLATKY", oForm =>
	{
		User.Check(oForm, "AUTPREPOCET", true);
		User.Type(oForm, "DATPREP", "30.11.2026");
		// 300 * 18 % * 61 days / 36500 = 9.0247 and 200 * 18 % * 199 / 36500 = 19.6274
		Assert.Equal(28.65, (double)User.Control(oForm, "SUMAPEN").Value);
	}, "insert into splatky (tmst, rodcis, rodcis1, pov_rodcis, ks, prav, priezvisko, suma, spl1, datspl1, a_rok, rok, pocet) values ('01.01.2026  10:00:01.415', 41508, 0, 0, '31', '.F.', 'Penalovy', 300, 300, '15.03.2026', '2026', '2026', '1')",
		"insert into uhrady (id, rodcis, rodcis1, ks, kspopl, druh, okruh, dd, stav, idbadc, suma, datuhr, popis, a_rok) values ('01.01.2026  10:00:02.415', 41508, 1, '31', '31', ' ', 'DA', 'DaP', 'E    ', '', 100, '15.05.2026', 'Platba', '2026')");

	/// <summary>The penalty of the fee (DatumSankcnyUrok holds the fee's due date): the fee row of the plan number typed gives one
	/// row computed to the recalculation date typed.</summary>
	[Fact]
	public void Penale_EditForm_PenaltyOfFeeFromItsDueDate_Saved() => NovePenale(41504, "15.03.2026", oForm =>
	{
		User.Check(oForm, "AUTPREPOCET", true);
		User.Type(oForm, "POV_RODCIS", "1");
		User.Type(oForm, "DATPREP", "30.11.2026");
		User.Menu(oForm, "Okno", "OK");
		Assert.Equal("I.|38.47|260|38.47", Penale("trim(i_spl1)||'|'||pen1||'|'||dni1||'|'||sumapen", 41504));
	}, "insert into pes2026 (tmst, rodcis, rodcis1, priezvisko, ks, p_dan) values ('01.01.2026  10:00:06.415', 41504, 1, 'Penalovy', '31', 300)");

	/// <summary>Manual recalculation: a row typed by hand (amount, due date, payment date) gets its days and its penalty in cents.</summary>
	[Fact]
	public void Penale_EditForm_ManualRowComputed_Saved() => NovePenale(41505, "", oForm =>
	{
		User.Check(oForm, "MANPREPOCET", true);
		User.Type(oForm, "ZO_SUMY1", "1000");
		User.Type(oForm, "DATSPL1", "01.03.2026");
		User.Type(oForm, "DATUHR1", "31.03.2026");
		// 1000 * 18 % * 30 days / 36500 = 14.7945
		Assert.Equal(14.79, (double)User.Control(oForm, "SUMAPEN").Value);
		User.Menu(oForm, "Okno", "OK");
		Assert.Equal("14.79|30|14.79", Penale("pen1||'|'||dni1||'|'||sumapen", 41505));
	});

	/// <summary>A payer without a fee row (no DatumSankcnyUrok): the form says once, when it opens, that only the manual calculation is
	/// allowed, not again on the fields left before the manual calculation is ticked.</summary>
	[Fact]
	public void Penale_EditForm_NoFeeRow_WarnsOnceWhenOpened() => NovePenale(41506, "", oForm =>
	{
		User.Type(oForm, "DATPREP", "30.11.2026");
		User.Type(oForm, "ZO_SUMY1", "1000");
		User.Type(oForm, "DATSPL1", "01.03.2026");
		Assert.Single(System.Text.RegularExpressions.Regex.Matches(cSprava, "povolený je iba manuálny výpočet").Cast<System.Text.RegularExpressions.Match>());
		User.Check(oForm, "MANPREPOCET", true);
		// 1000 * 18 % * 274 days (to the recalculation date) / 36500 = 135.1233
		Assert.Equal(135.12, (double)User.Control(oForm, "PEN1").Value);
	});

	/// <summary>Pom_penale1 (the penalty per instalment, Urok1Okno): typing the plan's number and the recalculation date computes the
	/// instalments' rows of the record (penale_browser, keyed by its tmst) and the total; OK saves them (VS 41503).</summary>
	[Fact]
	public void Penale1_EditForm_PenaltyOfInstalmentsComputedOnLeavingDate_Saved()
	{
		User.Sql("insert into evidpopl (rodcis, priezvisko, meno, prav, ulica, obec) values (41503, 'Penalovy3', 'Ján', '.F.', 'Hlavná 1', 'Obec')");
		User.Sql("insert into splatky (tmst, rodcis, rodcis1, pov_rodcis, ks, prav, priezvisko, suma, spl1, datspl1, spl2, datspl2, a_rok, rok, pocet) values ('01.01.2026  10:00:01.415', 41503, 1, 1, '31', '.F.', 'Penalovy3', 500, 300, '15.03.2026', 200, '15.09.2026', '2026', '2026', '2')");
		G.G_RODCIS = 41503;
		try
		{
			var oZoznam = Otvor<Urok1Okno>("Pom penale1");
			var oForm = (Urok1Okno)User.Menu(oZoznam, "Rôzne", "Oprava");
			User.Type(oForm, "POV_RODCIS", "1");
			User.Check(oForm, "IbaUhradene", false);
			User.Type(oForm, "DATPREP", "30.11.2026");
			Assert.Equal(45.97, (double)User.Control(oForm, "SUMAPEN").Value);
			User.Menu(oForm, "Okno", "OK");
			Assert.Equal("45.97|31|Penalovy3", XSharp.RT.Functions.AsString(U.SelectValueString("penale1", "sumapen||'|'||trim(ks)||'|'||trim(priezvisko)", "rodcis=41503 and a_rok='2026'")));
			Assert.Equal("38.47|7.50", XSharp.RT.Functions.AsString(U.SelectValueString("penale_browser2026 b join penale1 p on p.tmst=b.vla_tmst", "string_agg(b.urok::text, '|' order by b.idbrowser)", "b.rodcis=41503")));
			oZoznam.EndWindow();
		}
		finally
		{
			foreach (string t in new[] { "evidpopl", "splatky", "penale1", "penale_browser2026", "zurnal" }) User.Sql("delete from " + t + " where rodcis between 41500 and 41599");
		}
	}

	/// <summary>The penalty list's bulk run (Užívateľ > HromadnyPrepocet) over the register's payers: the payer with an overdue plan
	/// and no penalty gets one, computed to the date of the dialog (VS 41502); also when the plan is numbered 1, as Splátky numbers it
	/// (before, only plans numbered 0 were found).</summary>
	[Theory]
	[InlineData(0)]
	[InlineData(1)]
	public void Penale_HromadnyPrepocet_PenaltyOfOverdueInstalmentSaved(int nPlan)
	{
		User.Sql("insert into evidpopl (rodcis, priezvisko, meno, prav, ulica, obec) values (41502, 'Penalovy2', 'Ján', '.F.', 'Hlavná 1', 'Obec')");
		User.Sql("insert into splatky (tmst, rodcis, rodcis1, pov_rodcis, ks, prav, priezvisko, suma, spl1, datspl1, a_rok, rok, pocet) values ('01.01.2026  10:00:01.415', 41502, " + nPlan + ", " + nPlan + ", '31', '.F.', 'Penalovy2', 300, 300, '15.03.2026', '2026', '2026', '1')");
		G.G_DATUM_SANKCNY_UROK = "SPLATKY";
		try
		{
			HromadnyPrepocetPenale("Penalovy2");
			Assert.DoesNotContain("Exception", cSprava);
			// 300 * 18 % * 260 days / 36500 = 38.4657
			Assert.Equal("38.47|260|30.11.2026|HP", XSharp.RT.Functions.AsString(U.SelectValueString("penale", "pen1||'|'||dni1||'|'||trim(datprep)||'|'||hromadny", "rodcis=41502 and a_rok='2026'")));
		}
		finally
		{
			G.G_DATUM_SANKCNY_UROK = "";
			foreach (string t in new[] { "evidpopl", "splatky", "penale", "zurnal" }) User.Sql("delete from " + t + " where rodcis between 41500 and 41599");
		}
	}

	[Fact]
	public void AutParovanie_PairsPaymentsWithFeeRowsOfEqualAndLargerTax()
	{
		User.Sql("insert into pes2026 (tmst, rodcis, rodcis1, priezvisko, p_dan) values ('01.01.2026  10:00:06.014', 14001, 1, 'Test014', 30), ('01.01.2026  10:00:07.014', 14001, 2, 'Test014', 25)");
		User.Sql(PLATBA + "25, '20.03.2026', 'Platba 014', '2026')");
		User.Menu(User.Shell, "Úhrady", "AutParovanieZhodnejSumy");
		Assert.DoesNotContain("[dialog ProgressOkno]", cSprava);	// the progress window shows without blocking the run
		Assert.Equal("6", U.SelectValueString("uhrady", "druh", "id='01.01.2026  10:00:02.014'").ToString().Trim());
		Assert.Equal(2, (int)U.SelectValueNumeric("uhrady", "rodcis1", "id='01.01.2026  10:00:02.014'"));
		// a smaller payment goes to the fee row it does not exceed
		User.Sql(PLATBA.Replace("10:00:02.014", "10:00:03.014") + "10, '21.03.2026', 'Platba 014', '2026')");
		User.Menu(User.Shell, "Úhrady", "AutParovanieMensejSumy");
		Assert.Equal("6/1", U.SelectValueString("uhrady", "trim(druh)||'/'||rodcis1", "id='01.01.2026  10:00:03.014'"));
	}

	/// <summary>The menu item a window's code disables by its id (DokladOkno.OpenClose.Designer.cs: Užívateľ 2-5, Hľadanie's record steps) is
	/// that item; its popup and the other items stay enabled.</summary>
	[Fact]
	public void Doklady_MenuFromShell_CodeDisablesItsItemsNotPopups()
	{
		var oZoznam = (DokladOkno)User.Menu(User.Shell, "Pomocné", "Pom doklady");
		Assert.True(Polozka(oZoznam, "Užívateľ").Enabled);
		Assert.Equal(new[] { true, false, false, false, false, true }, Enumerable.Range(1, 6).Select(n => Polozka(oZoznam, "Užívateľ", n.ToString()).Enabled));
		Assert.True(Polozka(oZoznam, "Hľadanie").Enabled);
		Assert.False(Polozka(oZoznam, "Hľadanie", "Dopredu").Enabled);
		Assert.True(Polozka(oZoznam, "Rôzne", "Nová veta").Enabled);
		oZoznam.EndWindow();
	}

	/// <summary>The edit form opened from the list's menu has each field's label beside it: the SC_ label of KS reads the field's
	/// name (it has no caption), and no label shows a control's name.</summary>
	[Fact]
	public void Doklady_EditForm_LabelBesideEachField()
	{
		var oZoznam = Otvor<DokladOkno>("Pom doklady");
		var oForm = (DokladOkno)User.Menu(oZoznam, "Rôzne", "Oprava");
		var oKS = User.Control(oForm, "KS").__Control;
		var aTexty = oForm.__Canvas.Controls.OfType<System.Windows.Forms.Label>().ToList();
		Assert.Equal("KS", aTexty.Single(l => l.Top == oKS.Top && l.Right <= oKS.Left).Text);
		Assert.DoesNotContain(aTexty, l => l.Text.StartsWith("SC_") || l.Text.StartsWith("txt") || l.Text.StartsWith("FixedText"));
		oForm.EndWindow();
		oZoznam.EndWindow();
	}

	/// <summary>Rôzne > Nová veta of payer 14002's Pom urok1 list, clicked back after payer 14001 was chosen in the register: the row is 14002's,
	/// numbered after his row 0, the form opens on it and OK saves it; Hľadanie > Filter keeps the list on 14002; the register's payer stays current.</summary>
	[Fact]
	public void Urok1_NovaVeta_InTheListOfAPayerTheRegisterLeft_MakesTheListPayersRow()
	{
		User.Sql("insert into evidpopl (rodcis, priezvisko, meno, prav, ulica, obec) values (14002, 'Druhy014', 'Eva', '.F.', 'Hlavná 2', 'Obec')");
		User.Shell.Show();	// the windows open inside it, the one clicked comes to the front
		var oRegister = User.Menu(User.Shell, "Evidencia", "EvidOkno");
		try
		{
			User.Type(oRegister, "PriezvHladaj", "Druhy014");
			var oZoznam = Otvor<Urok1Okno>("Pom urok1");
			oRegister.__Form.Activate();
			User.Type(oRegister, "PriezvHladaj", "Test014");
			oZoznam.__Form.Activate();
			User.Menu(oZoznam, "Rôzne", "Nová veta");
			var oForm = Oprava<Urok1Okno>();
			Assert.Equal(14002, (int)User.Control(oForm, "RODCIS").Value);
			Assert.Equal(1, (int)User.Control(oForm, "RODCIS1").Value);
			User.Menu(oForm, "Okno", "OK");
			Assert.Equal("14002/0/_INS 14002/1/2026", U.SelectValueString("urok1", "string_agg(rodcis||'/'||rodcis1||'/'||trim(a_rok), ' ' order by rodcis1)", "rodcis between 14001 and 14002").ToString());
			Assert.Equal(14001, (int)G.G_RODCIS);
			var oGrid = ((VO.DataBrowser)oZoznam.Browser).Grid;
			oGrid.CurrentCell = oGrid.Rows[0].Cells[oGrid.Columns.Cast<System.Windows.Forms.DataGridViewColumn>().First(c => c.HeaderText == "RODCIS1").Index];
			User.Menu(oZoznam, "Hľadanie", "Filter");
			var oFilter = Okno<Urok1Okno>();
			Assert.Contains("Filter:RODCIS1=0", oFilter.Caption);
			((SQLSelect)oFilter.Server).GoTop();
			Assert.Equal(14002, (int)Pole(oFilter.Server, "RODCIS"));
			Assert.Equal(14001, (int)G.G_RODCIS);
			oFilter.EndWindow();
		}
		finally { oRegister.EndWindow(); }
	}

	/// <summary>The penalty list's bulk run (Užívateľ > HromadnyPrepocet) over the register's payers (14001, 14002) gives the register's payer
	/// back: the current payer is 14001 after it, not the run's last.</summary>
	[Fact]
	public void Penale_HromadnyPrepocet_TheRegistersPayerStaysCurrent()
	{
		User.Sql("insert into evidpopl (rodcis, priezvisko, meno, prav, ulica, obec) values (14002, 'Test014b', 'Eva', '.F.', 'Hlavná 2', 'Obec')");
		HromadnyPrepocetPenale("Test014");
		Assert.Equal(14001, (int)G.G_RODCIS);
	}

	/// <summary>Pom penale of 14001 (4.91, "Rucne"; lZFormy: a second row, 1.00 "Druha", Oprava on it), Užívateľ > HromadnyPrepocet over the
	/// register's payers (the last, 14002, gets a new penalty) from the list, or from that row's form, then Okno > OK of the row's form: the row
	/// keeps its figures (before, it got the run's last payer's, or the first row's).</summary>
	[Theory]
	[InlineData(false)]
	[InlineData(true)]
	public void Penale_HromadnyPrepocet_ThenOpravaOk_KeepsTheListRowAsStored(bool lZFormy)
	{
		User.Sql("insert into evidpopl (rodcis, priezvisko, meno, prav, ulica, obec) values (14002, 'Test014b', 'Eva', '.F.', 'Hlavná 2', 'Obec')");
		User.Sql("insert into penale (tmst, rodcis, rodcis1, pov_rodcis, ks, prav, priezvisko, a_rok, rok, datprep, sumapen, zvysok, povpenale, ulava, uhrady, pozn) values ('01.01.2026  10:00:01.014', 14001, 1, 0, '31', '.F.', 'Test014', '2026', '2026', '30.06.2026', 4.91, 4.91, 4.91, 0, 0, 'Rucne')");
		if (lZFormy) User.Sql("insert into penale (tmst, rodcis, rodcis1, pov_rodcis, ks, prav, priezvisko, a_rok, rok, datprep, sumapen, zvysok, povpenale, ulava, uhrady, pozn) values ('01.01.2026  10:00:01.015', 14001, 2, 0, '31', '.F.', 'Test014', '2026', '2026', '30.06.2026', 1, 1, 1, 0, 0, 'Druha')");
		User.Sql("insert into splatky (tmst, rodcis, rodcis1, pov_rodcis, ks, prav, priezvisko, suma, spl1, datspl1, a_rok, rok, pocet) values ('01.01.2026  10:00:01.415', 14002, 0, 0, '31', '.F.', 'Test014b', 300, 300, '15.03.2026', '2026', '2026', '1')");
		G.G_DATUM_SANKCNY_UROK = "SPLATKY";
		var oRegister = User.Menu(User.Shell, "Evidencia", "EvidOkno");
		try
		{
			User.Type(oRegister, "PriezvHladaj", "Test014");
			var oZoznam = Otvor<PenaleOkno>("Pom penale");
			Window oForm = null;
			if (lZFormy)
			{
				var oGrid = ((VO.DataBrowser)oZoznam.Browser).Grid;
				oGrid.CurrentCell = oGrid.Rows[1].Cells[1];
				oForm = User.Menu(oZoznam, "Rôzne", "Oprava");
			}
			HromadnyPrepocetPenale(oForm ?? oZoznam, false);
			Suhrn();
			User.Menu(oForm ?? User.Menu(oZoznam, "Rôzne", "Oprava"), "Okno", "OK");
			Assert.Equal("14001|Test014|4.91|Rucne", XSharp.RT.Functions.AsString(U.SelectValueString("penale", "rodcis||'|'||trim(priezvisko)||'|'||sumapen||'|'||trim(pozn)", "tmst='01.01.2026  10:00:01.014'")));
			if (lZFormy) Assert.Equal("14001|1.00|Druha", XSharp.RT.Functions.AsString(U.SelectValueString("penale", "rodcis||'|'||sumapen||'|'||trim(pozn)", "tmst='01.01.2026  10:00:01.015'")));
			Assert.Equal(1, (int)U.SelectValueNumeric("penale", "rodcis1", "rodcis=14002"));	// the new row is 14002's first, not numbered as the row the list stood on
		}
		finally
		{
			G.G_DATUM_SANKCNY_UROK = "";
			oRegister.EndWindow();
		}
	}

	/// <summary>Evidencia > EvidOkno, the payer found by his surname, Pomocné > Pom penale, Užívateľ > HromadnyPrepocet to 30.11.2026; the windows closed.</summary>
	private static void HromadnyPrepocetPenale(string cPriezvisko)
	{
		var oRegister = User.Menu(User.Shell, "Evidencia", "EvidOkno");
		try
		{
			User.Type(oRegister, "PriezvHladaj", cPriezvisko);
			var oZoznam = Otvor<PenaleOkno>("Pom penale");
			DialogWindow.ShowHook = d =>
			{
				if (!(d is DialogPenale)) return;
				User.Type(d, "datum_od", "30.11.2026");
				User.Press(d, "PBOK");
			};
			User.Menu(oZoznam, "Užívateľ", "HromadnyPrepocet");
			oZoznam.EndWindow();
		}
		finally { oRegister.EndWindow(); }
	}

	/// <summary>The list window of type T open in the shell.</summary>
	private static T Okno<T>() where T : Window => User.Shell.GetAllChildren().Select(u => __Usual.ToObject(u)).OfType<T>().Last();

	private static System.Windows.Forms.ToolStripMenuItem Polozka(Window w, params string[] aCesta)
	{
		var aItems = User.MenuItems(w);
		System.Windows.Forms.ToolStripMenuItem it = null;
		foreach (string c in aCesta)
		{
			it = aItems.OfType<System.Windows.Forms.ToolStripMenuItem>().First(i => i.Text == c);
			aItems = it.DropDownItems;
		}
		return it;
	}

	/// <summary>Pom nv nedopl (two rows, 25 and 10), the list's NEDOPL clicked: Hľadanie > Index orders the rows by it (10 first), Filter on
	/// the row of 10 lists that row only (before, both left the list as it was).</summary>
	[Fact]
	public void NvNedopl_HladanieIndexAndFilter_ReopenTheListOrderedAndFiltered()
	{
		DveVetyVZoznamoch();
		var oZoznam = Otvor<NedoplOkno_nv>("Pom nv nedopl");
		var oGrid = ((VO.DataBrowser)oZoznam.Browser).Grid;
		int nStlpec = oGrid.Columns.Cast<System.Windows.Forms.DataGridViewColumn>().First(c => c.HeaderText == "NEDOPL").Index;
		oGrid.CurrentCell = oGrid.Rows[0].Cells[nStlpec];
		User.Menu(oZoznam, "Hľadanie", "Index");
		oZoznam = Okno<NedoplOkno_nv>();
		oGrid = ((VO.DataBrowser)oZoznam.Browser).Grid;
		Assert.Equal("10.00", ((string)oGrid.Rows[0].Cells[nStlpec].FormattedValue).Trim());
		oGrid.CurrentCell = oGrid.Rows[0].Cells[nStlpec];
		User.Menu(oZoznam, "Hľadanie", "Filter");
		Assert.Equal(1, (int)((SQLSelect)__Usual.ToObject(Okno<NedoplOkno_nv>().Server)).RecCount);
	}

	/// <summary>Užívateľ 6 (owner change) from the arrears edit form (on the 50.00 of two arrears, 50.00 and -10.00) moves the 50.00 to VS 14002
	/// as from the list, closes the form without writing and the list shows the payer's -10.00 left (before, the form stayed, and its OK
	/// wrote the -10.00 row over the moved arrear). The same after Rôzne > Nová veta in that form and 17 saved in the second form (lNovaVeta):
	/// the 50.00 it shows moves, the new 17.00 stays the payer's (before, the new row was moved).</summary>
	[Theory]
	[InlineData(false, "14002 50.00|14001 -10.00")]
	[InlineData(true, "14002 50.00|14001 -10.00|14001 17.00")]
	public void Nedopl_Uzivatel6FromTheEditForm_MovesTheArrear_ClosesTheForm_ListShowsTheRest(bool lNovaVeta, string cNedoplatky)
	{
		User.Sql("insert into evidpopl (rodcis, priezvisko, meno, prav) values (14002, 'Test014b', 'Eva', '.F.')");
		User.Sql("insert into eskratka (rodcis, ks) values (14002, '31')");
		try
		{
			foreach (var (n, nSuma) in new[] { (0, 50), (1, -10) })
				User.Sql("insert into nedopl (tmst, rodcis, rodcis1, ks, prav, priezvisko, rok, a_rok, popis, datvyrub, ulava, uhrady, zvysok, nedopl) values ('01.01.2026  10:00:0" + n + ".014', 14001, " + n + ", '31', '.F.', 'Test014', '2025', '2026', 'Popis', '01.03.2026', 0, 0, " + nSuma + ", " + nSuma + ")");
			var oForm = User.Menu(Otvor<NedoplOkno>("Pom nedopl"), "Rôzne", "Oprava");
			if (lNovaVeta)
			{
				var oDruhy = User.Menu(oForm, "Rôzne", "Nová veta");
				User.Type(oDruhy, "NEDOPL", "17");
				User.Type(oDruhy, "ROK", "2025");
				User.Menu(oDruhy, "Okno", "OK");
			}
			DialogWindow.ShowHook = d => { XSharp.RT.Functions.Send(d, "SetText", 14002); XSharp.RT.Functions.Send(d, "PBOK"); };
			User.Menu(oForm, "Užívateľ", "6");
			Assert.Null(Oprava<NedoplOkno>());
			if (!lNovaVeta) Assert.Equal(-10, (int)XSharp.RT.Functions.IVarGet(Okno<NedoplOkno>().Server, "NEDOPL"));
			Assert.Equal(cNedoplatky, XSharp.RT.Functions.AsString(U.SelectValueString("nedopl", "string_agg(rodcis||' '||nedopl, '|' order by tmst)", "rodcis in (14001, 14002)")));
		}
		finally { User.Sql("delete from eskratka where rodcis=14002"); }
	}

	/// <summary>Rôzne > Vymaž vetu > Yes in the edit form of the penalty, Úrok1 and Penále1 lists (Oprava on row 2 of rows 1-3), a remark typed,
	/// Okno > OK: row 2 is deleted and journalled, the form shows the row the list moved to (the penalties' first, else the next), refilled, and
	/// OK writes the remark to that row only (before: "IVarGet(tmst) of NIL" / "IVarGet(rodcis) of NIL", nothing deleted).</summary>
	[Fact]
	public void PenaleUrok1_VymazVetuFromTheEditForm_DeletesTheRow_OKWritesTheRowMovedTo()
	{
		foreach (var (cMenu, cTab, nDalsia) in new[] { ("Pom penale", "penale", 1), ("Pom urok1", "urok1", 3), ("Pom penale1", "penale1", 3) })
		{
			foreach (int n in new[] { 1, 2, 3 })
				User.Sql("insert into " + cTab + " (tmst, rodcis, rodcis1, pov_rodcis, ks, prav, priezvisko, a_rok, rok, datprep, sumapen, zvysok, povpenale, ulava, uhrady, pozn" + (cTab == "penale" ? "" : ", sumaspl") + ") values ('01.01.2026  10:00:0" + n + ".014', 14001, " + n + ", 0, '31', '.F.', 'Test014', '2026', '2026', '30.11.2026', " + 10 * n + ", " + 10 * n + ", " + 10 * n + ", 0, 0, ''" + (cTab == "penale" ? "" : ", 0") + ")");
			var oZoznam = Otvor<DataWindow>(cMenu);
			var oGrid = ((VO.DataBrowser)oZoznam.Browser).Grid;
			oGrid.CurrentCell = oGrid.Rows[1].Cells[1];	// the user picks the second row
			var oForm = User.Menu(oZoznam, "Rôzne", "Oprava");
			User.Menu(oForm, "Rôzne", "Vymaž vetu");
			Assert.Equal(cTab + " " + nDalsia, cTab + " " + (int)User.Control(oForm, "RODCIS1").Value);
			User.Type(oForm, "POZN", "Zmena");
			User.Menu(oForm, "Okno", "OK");
			Assert.Equal(cTab + (nDalsia == 1 ? " 1Zmena|3" : " 1|3Zmena"), cTab + " " + Hodnota(cTab, "string_agg(rodcis1||trim(pozn), '|' order by tmst)"));
			Assert.Equal(1, (int)U.SelectPocet("zurnal", "tmst='01.01.2026  10:00:02.014' and tabulka='" + cTab + "'"));
			User.CloseWindows();
		}
	}

	/// <summary>Užívateľ > HromadnyPrepocet of Pom penale over a payer typed in the register (Rôzne > Nová veta, Ulož) gives him the penalty of his
	/// overdue instalment; with the register closed, Pom penale's run with Iba zostava reports it and Pom penale1's makes its record, over the
	/// payers of EvidStmt (before: "42703: column "p1" does not exist", "IVarGet(server) of NIL", nothing computed).</summary>
	[Fact]
	public void Penale_HromadnyPrepocet_OverThePayerTypedInTheRegister_AndWithTheRegisterClosed()
	{
		G.G_DATUM_SANKCNY_UROK = "SPLATKY";
		var oRegister = User.Menu(User.Shell, "Evidencia", "EvidOkno");
		User.Menu(oRegister, "Rôzne", "Nová veta");
		int nRodcis = (int)((EvidOknoBr)G.oEvidOknoBr).RODCIS;
		try
		{
			User.Type((EvidOknoBr)G.oEvidOknoBr, "PRIEZVISKO", "Penalovy9");
			User.Menu(oRegister, "Rôzne", "Ulož");
			User.Sql("insert into splatky (tmst, rodcis, rodcis1, pov_rodcis, ks, prav, priezvisko, suma, spl1, datspl1, a_rok, rok, pocet) values ('01.01.2026  10:00:01.419', " + nRodcis + ", 0, 0, '31', '.F.', 'Penalovy9', 300, 300, '15.03.2026', '2026', '2026', '1')");
			HromadnyPrepocetPenale(Otvor<PenaleOkno>("Pom penale"), false);
			Suhrn();
			Assert.Equal("38.47|HP", XSharp.RT.Functions.AsString(U.SelectValueString("penale", "pen1||'|'||hromadny", "rodcis=" + nRodcis + " and hromadny='HP'")));
			oRegister.EndWindow();
			User.Sql("delete from penale where rodcis=" + nRodcis);
			HromadnyPrepocetPenale(Otvor<PenaleOkno>("Pom penale"), true);
			Assert.Contains("VS:" + XSharp.RT.Functions.Str(nRodcis, 6) + "    Nový sankčný úrok:          38.47", Suhrn());
			Assert.Equal(0, (int)U.SelectPocet("penale", "rodcis=" + nRodcis + " and sumapen<>0"));
			HromadnyPrepocetPenale1();
			Suhrn();
			Assert.DoesNotContain("Exception", cSprava);
			Assert.True((double)U.SelectValueNumeric("penale1", "sumapen", "rodcis=" + nRodcis + " and indurok='D4' and hromadny='HP'") > 0);
		}
		finally
		{
			G.G_DATUM_SANKCNY_UROK = "";
			User.CloseWindows();
			foreach (string t in new[] { "evidpopl", "splatky", "penale", "penale1", "penale_browser2026", "zurnal" }) User.Sql("delete from " + t + " where rodcis=" + nRodcis);
		}
	}

	/// <summary>Užívateľ > HromadnyPrepocet of Pom penale (Iba zostava) for a payer whose penalty exists (10.00, then 50.00) and whose overdue
	/// instalment now gives 38.47: the report's sign compares them as they are (before, it read "10.00 > 38.47" and "50.00 < 38.47").</summary>
	[Fact]
	public void Penale_HromadnyPrepocet_ExistingPenalty_ReportComparesTheAmountsRightWay()
	{
		User.Sql("insert into splatky (tmst, rodcis, rodcis1, pov_rodcis, ks, prav, priezvisko, suma, spl1, datspl1, a_rok, rok, pocet) values ('01.01.2026  10:00:01.415', 14001, 0, 0, '31', '.F.', 'Test014', 300, 300, '15.03.2026', '2026', '2026', '1')");
		User.Sql("insert into penale (tmst, rodcis, rodcis1, pov_rodcis, ks, prav, priezvisko, a_rok, rok, datprep, sumapen, zvysok, povpenale, ulava, uhrady, pozn) values ('01.01.2026  10:00:01.014', 14001, 1, 0, '31', '.F.', 'Test014', '2026', '2026', '30.06.2026', 10, 10, 10, 0, 0, 'Rucne')");
		G.G_DATUM_SANKCNY_UROK = "SPLATKY";
		var oRegister = User.Menu(User.Shell, "Evidencia", "EvidOkno");
		try
		{
			User.Type(oRegister, "PriezvHladaj", "Test014");
			HromadnyPrepocetPenale(Otvor<PenaleOkno>("Pom penale"), true);
			Assert.Contains("Pôv.sankčný úrok:          10.00 < Nový sankčný úrok:          38.47", Suhrn());
			User.Sql("update penale set sumapen=50 where rodcis=14001");
			HromadnyPrepocetPenale(Otvor<PenaleOkno>("Pom penale"), true);
			Assert.Contains("Pôv.sankčný úrok:          50.00 > Nový sankčný úrok:          38.47", Suhrn());
		}
		finally
		{
			G.G_DATUM_SANKCNY_UROK = "";
			oRegister.EndWindow();
		}
	}

	/// <summary>Užívateľ 1 of the Pom urok1 (Pom penale1) list, year 2025 typed: the row and its detail row move to 2025, the detail row into
	/// that table's year (before, Úrok1's move copied and deleted in penale_browser only, its urok_browser row stayed in 2026; Penále1's list,
	/// captioned "[Úrok1]" as Úrok1's, moved the urok1 table, and its row stayed in 2026).</summary>
	[Theory]
	[InlineData("Pom urok1", "urok1", "urok_browser")]
	[InlineData("Pom penale1", "penale1", "penale_browser")]
	public void Urok1_Uzivatel1_MovesTheRowAndItsDetailToTheYearTyped(string cMenu, string cTab, string cDetail)
	{
		DvePenale(cTab);
		User.Sql("select * into " + cDetail + "2025 from " + cDetail + "2026 where 1=0");
		User.Sql("insert into " + cDetail + "2026 (vla_tmst, rodcis, priezvisko, ks, indurok, urok, rok) values ('01.01.2026  10:00:01.014', 14001, 'Test014', '31', 'D4', 25, '2026')");
		try
		{
			DialogWindow.ShowHook = d => { if (d is Dialog1) { User.Type(d, "HODNOTA", "2025"); User.Press(d, "PBOK"); } };
			User.Menu(Otvor<Urok1Okno>(cMenu), "Užívateľ", "1");
			Assert.Equal("2025", XSharp.RT.Functions.AsString(U.SelectValueString(cTab, "trim(a_rok)", "tmst='01.01.2026  10:00:01.014'")));
			Assert.Equal("0|1", XSharp.RT.Functions.AsString(U.SelectValueString(cDetail + "2026", "count(*)||'|'||(select count(*) from " + cDetail + "2025 where rodcis=14001)", "rodcis=14001")));
		}
		finally
		{
			User.Sql("drop table if exists " + cDetail + "2025");
		}
	}

	/// <summary>Užívateľ > HromadnyPrepocet of the penalty list to 30.11.2026 (lIbaZostava: Iba zostava ticked).</summary>
	private void HromadnyPrepocetPenale(Window oZoznam, bool lIbaZostava)
	{
		DialogWindow.ShowHook = d =>
		{
			if (!(d is DialogPenale)) return;
			User.Type(d, "datum_od", "30.11.2026");
			User.Check(d, "chkIbaZostava", lIbaZostava);
			User.Press(d, "PBOK");
		};
		User.Menu(oZoznam, "Užívateľ", "HromadnyPrepocet");
		Assert.DoesNotContain("Exception", cSprava);
	}

	/// <summary>Pomocné > Pom penale1, Užívateľ > HromadnyPrepocet of the kind D4 to 30.11.2026 (Iba uhradené cleared; lIbaZostava: Iba zostava
	/// ticked): the list.</summary>
	private Urok1Okno HromadnyPrepocetPenale1(bool lIbaZostava = false)
	{
		var oZoznam = Otvor<Urok1Okno>("Pom penale1");
		DialogWindow.ShowHook = d =>
		{
			cSprava += "[dialog " + d.GetType().Name + "] ";
			if (!(d is DialogUrok1)) return;
			User.Type(d, "DATUM", "30.11.2026");
			User.Check(d, "chkd4", true);
			User.Check(d, "IbaUhradene", false);
			User.Check(d, "chkIbaZostava", lIbaZostava);
			User.Press(d, "btnOK");
		};
		User.Menu(oZoznam, "Užívateľ", "HromadnyPrepocet");
		return oZoznam;
	}

	/// <summary>The text of the run's summary (preppen.txt) shown, its window closed.</summary>
	private static string Suhrn()
	{
		var oSumar = System.Windows.Forms.Application.OpenForms.Cast<System.Windows.Forms.Form>().Concat(User.Shell.__Form.MdiChildren).LastOrDefault(f => f.Text.EndsWith("preppen.txt"));
		Assert.True(oSumar != null, "the summary preppen.txt is not shown");
		string c = oSumar.Controls[0].Text;
		oSumar.Close();
		return c;
	}
}
