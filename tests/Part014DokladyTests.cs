using System;
using System.IO;
using System.Linq;
using VO;
using XSharp;
using Xunit;
using G = Global.Functions;
using U = UTILDZN.Functions;

// Part 014's documents window (DokladOkno) opened from the register's Poplatník menu: the edit form's buttons (DMS, Predpis,
// storno, RozdelBSP), its Hľadanie and a new document of a payer made in the register. Rows: payers 41600-41699.
[Collection("Part014")]
public class Part014DokladyTests : IDisposable
{
	private const string DOKLAD = "insert into doklady (tmst, rodcis, rodcis1, rodcis2, ks, prav, priezvisko, a_rok, datum, cisdokl, sumadokl, sumazost, druhdokl, popis, kodobalka) values ";
	private string cSprava = "";
	private Window oRegister;

	public Part014DokladyTests()
	{
		var s = User.Shell;
		Part014Tests.NastavPsa();
		TextBox.Answer = t => { cSprava += t.Caption + ": " + t.Message + "\n"; return 6; };
		DialogWindow.ShowHook = d => { cSprava += "[dialog " + d.GetType().Name + "] "; };
		Vymaz();
		User.Sql("insert into evidpopl (rodcis, priezvisko, meno, prav, ulica, obec) values (41601, 'Doklad414', 'Ján', '.F.', 'Hlavná 1', 'Obec')");
	}

	public void Dispose()
	{
		foreach (var w in User.Shell.GetAllChildren().Select(u => __Usual.ToObject(u)).OfType<DokladOkno>().ToList()) w.EndWindow();
		oRegister?.EndWindow();
		Vymaz();
		TextBox.Answer = null; DialogWindow.ShowHook = null;
	}

	private static void Vymaz()
	{
		User.Sql("delete from doklady where rodcis in (select rodcis from evidpopl where priezvisko like 'Doklad414%')");
		foreach (string t in new[] { "evidpopl", "doklady", "zurnal", "splatky", "byt2026", "stavby2026", "pozemky2026" }) User.Sql("delete from " + t + " where rodcis between 41600 and 41699");
		User.Sql("delete from zurnal where rodcis in (select rodcis from evidpopl where priezvisko like 'Doklad414%')");	// the journal of the payer made in the register
		User.Sql("delete from evidpopl where priezvisko like 'Doklad414%'");
		User.Sql("delete from uctzdroj.dms_metadata where id between 41600 and 41699");
		User.Sql("delete from posta.posta where id in (select id from posta.posta_pri where trim(pri_cislo) between '41600' and '41699')");
		User.Sql("delete from posta.posta_pri where trim(pri_cislo) between '41600' and '41699'");
		User.Sql("delete from posta.r_zaznam where evc_zaznam_rok between 41600 and 41699");
	}

	private static string Hodnota(string cStlpec) => XSharp.RT.Functions.AsString(U.SelectValueString("doklady", cStlpec, "tmst='01.03.2026  10:00:00.414'"));

	/// <summary>Evidencia > EvidOkno, the payer found by surname, Poplatník > Pom doklady: the payer's documents list.</summary>
	private DokladOkno Zoznam(string cPriezvisko = "Doklad414")
	{
		oRegister = oRegister ?? User.Menu(User.Shell, "Evidencia", "EvidOkno");
		User.Type(oRegister, "PriezvHladaj", cPriezvisko);
		User.Menu(oRegister, "Poplatník", "Pom doklady");
		return User.Shell.GetAllChildren().Select(u => __Usual.ToObject(u)).OfType<DokladOkno>().Last();
	}

	/// <summary>The payer's documents list with the cursor on its first row's DATUM (where Hľadanie > Filter takes its condition).</summary>
	private DokladOkno ZoznamNaDatume()
	{
		var oZoznam = Zoznam();
		var oGrid = ((VO.DataBrowser)__Usual.ToObject(oZoznam.Browser)).Grid;
		oGrid.CurrentCell = oGrid.Rows[0].Cells[oGrid.Columns.Cast<System.Windows.Forms.DataGridViewColumn>().First(c => c.HeaderText == "DATUM").Index];
		return oZoznam;
	}

	/// <summary>The payer's one document (rodcis 41601, 40 due) and its edit form (Rôzne > Oprava).</summary>
	private DokladOkno Oprava(string cStlpce = "", string cHodnoty = "")
	{
		User.Sql(DOKLAD.Replace(") values", cStlpce + ") values") + "('01.03.2026  10:00:00.414', 41601, 1, 0, '31', '.F.', 'Doklad414', '2026', '01.03.2026', 'D-414', 40, 40, 'Rozhodnutie', 'pes', 41601" + cHodnoty + ")");
		return (DokladOkno)User.Menu(Zoznam(), "Rôzne", "Oprava");
	}

	[Fact]
	public void NewDocument_OfPayerMadeInRegister_KeepsSurname()
	{
		oRegister = User.Menu(User.Shell, "Evidencia", "EvidOkno");
		User.Menu(oRegister, "Rôzne", "Nová veta");
		var oBr = (EvidOknoBr)G.oEvidOknoBr;
		User.Type(oBr, "PRIEZVISKO", "Doklad414Nova");
		User.Type(oBr, "MENO", "Eva");
		User.Menu(oRegister, "Rôzne", "Ulož");
		var oForm = (DokladOkno)User.Menu(Zoznam("Doklad414Nova"), "Rôzne", "Nová veta");
		Assert.Equal("Doklad414Nova", ((string)User.Control(oForm, "PRIEZVISKO").Value).Trim());
		User.Type(oForm, "CISDOKL", "414/N");
		User.Type(oForm, "SUMADOKL", "25");
		User.Menu(oForm, "Okno", "OK");
		Assert.Equal("Doklad414Nova|25.00", U.SelectValueString("doklady", "priezvisko||'|'||sumadokl", "cisdokl='414/N'").ToString());
	}

	/// <summary>A payer's first document typed in Pom doklady is one of this year's (InfoDoklady lists it); the delivery date typed into its detail after
	/// the blanks its empty date was saved with is stored, with its legal-effect dates.</summary>
	[Fact]
	public void NewDocument_ListedInInfoDoklady_DeliveryDateTypedThereSaved()
	{
		var oForm = (DokladOkno)User.Menu(Zoznam(), "Rôzne", "Oprava");	// the first document the list offered
		User.Type(oForm, "CISDOKL", "414/I");
		User.Type(oForm, "SUMADOKL", "30");
		User.Menu(oForm, "Okno", "OK");
		Assert.Equal(1, (int)U.SelectPocet("doklady", "cisdokl='414/I' and rok='" + G.G_ROK + "' and length(datdor)=10 and trim(datdor)=''"));
		User.Menu(oRegister, "Poplatník", "InfoDoklady");
		Assert.Single(G.auData);
		DialogWindow oDoklad = null;
		DialogWindow.ShowHook = d => oDoklad = d;
		XSharp.RT.Functions.Send(G.oInfoDoklady, "CellDoubleClick");	// a double click on the document's row
		User.Type(oDoklad, "DATDOR", User.Control(oDoklad, "DATDOR").__Control.Text + "21.01.2026");	// typed after the blanks the field shows
		oDoklad.EndWindow();
		XSharp.RT.Functions.Send(G.oInfoDoklady, "EndWindow");
		Assert.Equal("21.01.2026|20.02.2026", Hodnota414I("datdor") + "|" + Hodnota414I("datprav"));
		Assert.DoesNotContain("22001", cSprava);
	}

	/// <summary>The delivery date typed into the form of a fee decision (kind 6; Pom doklady > Oprava, DATDOR, Okno > OK) goes into the
	/// instalment plan the decision names (rodcis2), with its legal-effect date, as one typed in InfoDoklady does.</summary>
	[Fact]
	public void DeliveryDateTypedInTheForm_GoesIntoTheDecisionsPlan()
	{
		User.Sql("insert into splatky (tmst, rodcis, rodcis1, pov_rodcis, ks, prav, priezvisko, suma, spl1, datspl1, a_rok, rok, pocet) values ('01.01.2026  10:00:01.414', 41601, 1, 1, '31', '.F.', 'Doklad414', 40, 40, '15.03.2026', '2026', '2026', '1')");
		User.Sql(DOKLAD.Replace(") values", ", rok, druhpredpisu) values") + "('01.03.2026  10:00:00.414', 41601, 1, 1, '31', '.F.', 'Doklad414', '2026', '01.03.2026', 'D-414', 40, 40, 'Rozhodnutie', 'pes', 41601, '2026', '6')");
		var oForm = (DokladOkno)User.Menu(Zoznam(), "Rôzne", "Oprava");
		User.Type(oForm, "DATDOR", "20.01.2026");
		User.Menu(oForm, "Okno", "OK");
		Assert.Equal("20.01.2026|" + Hodnota("datprav1"), XSharp.RT.Functions.AsString(U.SelectValueString("splatky", "datdor||'|'||datprav", "rodcis=41601")));
	}

	private static string Hodnota414I(string cStlpec) => XSharp.RT.Functions.AsString(U.SelectValueString("doklady", cStlpec, "cisdokl='414/I'"));

	[Fact]
	public void Ok_WithoutTheSendingDate_SaysSo_TheBusyWindowShowedItsTextAndIsGone()
	{
		User.Shell.Show();	// the windows open inside it, one of them active
		var oForm = Oprava();
		User.Type(oForm, "DATUM", "");
		User.Menu(oForm, "Okno", "OK");
		Assert.Contains("Nie je vyplnený dátum odoslania", cSprava);
		Assert.Equal("01.03.2026", Hodnota("datum"));
		var oHodiny = G.oHodinyOkno;
		Assert.Equal("OK", oHodiny.Caption);
		Assert.Equal("doklady", oHodiny.GetControl("TEXT").__Control.Text);	// the table being saved, inside the window
		Assert.False(oHodiny.__Form.Visible);
		Assert.True(oHodiny.__Form.Width < oForm.__Form.Width && oHodiny.__Form.Height < oForm.__Form.Height / 2);
		Assert.Same(oForm.__Form, User.Shell.__Form.ActiveMdiChild);
	}

	[Fact]
	public void Dms_OpensTheDocumentsFileOfTheRegister()
	{
		string cSubor = Path.Combine(Path.GetTempPath(), "dms414.txt");
		File.WriteAllText(cSubor, "Rozhodnutie 414 z DMS");
		User.Sql("insert into uctzdroj.dms_metadata (id, typ_uloz, cesta_fs, subor_fs) values (41601, 'F', '" + Path.GetTempPath().TrimEnd('/') + "', 'dms414.txt')");
		var oForm = Oprava();
		User.Press(oForm, "btnTalmelorDMS");
		Assert.DoesNotContain("neexistuje", cSprava);
		var oZobraz = System.Windows.Forms.Application.OpenForms.Cast<System.Windows.Forms.Form>().Concat(User.Shell.__Form.MdiChildren).Last(f => f.Text.EndsWith("dms414.txt"));
		Assert.Contains("Rozhodnutie 414 z DMS", oZobraz.Controls[0].Text);
		oZobraz.Close();
		File.Delete(cSubor);
	}

	[Fact]
	public void Predpis_MarksTheDocumentSentToAccounting_OnlyOnce()
	{
		var oForm = Oprava();
		User.Press(oForm, "btnPredpis");
		Assert.Contains("Zaslanie záznamu pre účtovníctvo", cSprava);
		Assert.Equal(XSharp.RT.Functions.DToC(XSharp.RT.Functions.Today()) + "|", Hodnota("datpredpis||'|'||coalesce(datstorno,'')"));
		User.Press(oForm, "btnPredpis");
		Assert.Contains("Predpis už bol zaslaný do účtovníctva", cSprava);
	}

	/// <summary>Storno cancels the document and journals it; the list shows it cancelled, so a second storno of it is refused.</summary>
	[Fact]
	public void Storno_CancelsTheDocument_Journalled_OnlyOnce()
	{
		G.G_RODCIS = 41601;
		var oForm = Oprava();
		var oZoznam = User.Shell.GetAllChildren().Select(u => __Usual.ToObject(u)).OfType<DokladOkno>().First(w => !w.Caption.Contains("oprava"));
		User.Press(oForm, "btnStornoDokladu");
		Assert.Equal("X|" + XSharp.RT.Functions.DToC(XSharp.RT.Functions.Today()), Hodnota("druhpredpisu||'|'||datstorno"));
		User.Press(User.Menu(oZoznam, "Rôzne", "Oprava"), "btnStornoDokladu");
		Assert.Contains("Doklad už bol stornovaný", cSprava);
		Assert.Equal(1, (int)U.SelectPocet("zurnal", "rodcis=41601 and operacia='S' and tabulka='doklady' and tmst='01.03.2026  10:00:00.414'"));
	}

	/// <summary>The edit form moved on (Rôzne > Dopredu: its caption then ends in "Veta:n/m") is still the edit form: a field typed and
	/// left keeps its Predpis and StornoDokladu.</summary>
	[Fact]
	public void EditForm_MovedOn_ShowsThatRecord_KeepsPredpisAndStorno_OKWritesIt()
	{
		User.Sql(DOKLAD + "('01.03.2026  10:00:01.414', 41601, 2, 0, '31', '.F.', 'Doklad414', '2026', '02.03.2026', 'E-414', 15, 15, 'Rozhodnutie', 'pes', 0)");
		var oForm = Oprava();
		User.Menu(oForm, "Rôzne", "Dopredu");
		Assert.Contains("Veta:", oForm.Caption);
		Assert.Equal("E-414", XSharp.RT.Functions.AsString(User.Control(oForm, "CISDOKL").Value).Trim());	// the record moved to
		User.Type(oForm, "SUMADOKL", "41");
		Assert.True(User.Control(oForm, "btnPredpis").IsVisible() && User.Control(oForm, "btnStornoDokladu").IsVisible());
		User.Menu(oForm, "Okno", "OK");
		Assert.Equal("41.00", XSharp.RT.Functions.AsString(U.SelectValueString("doklady", "sumadokl", "cisdokl='E-414'")));
		Assert.Equal("40.00", Hodnota("sumadokl"));	// the first document is not written over
	}

	/// <summary>The button RozdelBSP of the edit form splits the document's 40 by the payer's tax of flats, buildings and land (10, 30, 40); the
	/// form shows the split, and Okno > OK keeps it (it wrote the 0.00 the form had shown before).</summary>
	[Fact]
	public void RozdelBSP_SplitsTheAmountByTheTaxOfFlatsBuildingsAndLand_OKKeepsIt()
	{
		User.Sql("insert into byt2026 (rodcis, p_dan) values (41601, 10)");
		User.Sql("insert into stavby2026 (rodcis, p_dan) values (41601, 30)");
		User.Sql("insert into pozemky2026 (rodcis, p_dan) values (41601, 40)");
		var oForm = Oprava();
		User.Press(oForm, "btnRozdelBSP");
		Assert.Equal("5.00|15.00|20.00", Hodnota("byty||'|'||stavby||'|'||pozemky"));
		Assert.Equal("5|15|20", string.Join("|", new[] { "BYTY", "STAVBY", "POZEMKY" }.Select(c => (int)User.Control(oForm, c).Value)));
		User.Menu(oForm, "Okno", "OK");
		Assert.Equal("5.00|15.00|20.00", Hodnota("byty||'|'||stavby||'|'||pozemky"));
	}

	[Fact]
	public void Hladanie_SearchSumPrintOfTheEditForm_FilterOfTheList()
	{
		User.Sql(DOKLAD + "('01.03.2026  10:00:01.414', 41601, 2, 0, '31', '.F.', 'Doklad414', '2026', '02.03.2026', 'E-414', 15, 15, 'Rozhodnutie', 'pes', 0)");
		var oForm = Oprava();
		var oZoznam = User.Shell.GetAllChildren().Select(u => __Usual.ToObject(u)).OfType<DokladOkno>().First(w => !w.Caption.Contains("oprava"));
		// search: the value typed into the focused field, found in the list
		User.Type(oForm, "CISDOKL", "E-414");
		User.Menu(oForm, "Hľadanie", "Hľadaj");
		Assert.DoesNotContain("Nenájdené", cSprava);
		Assert.Equal("E-414", ((string)XSharp.RT.Functions.IVarGet(oZoznam.Server, "CISDOKL")).Trim());
		// sum of the focused numeric field over the list's rows
		string cSuma = "";
		DialogWindow.ShowHook = d => cSuma += string.Join("|", d.__Canvas.Controls.OfType<System.Windows.Forms.Label>().Select(l => l.Text.Trim()));
		User.Type(oForm, "SUMADOKL", "15");
		User.Menu(oForm, "Hľadanie", "Suma");
		Assert.Contains("55.00", cSuma);
		// print: the list's rows written to a text file and shown
		User.Menu(oForm, "Hľadanie", "Tlač");
		var oZobraz = System.Windows.Forms.Application.OpenForms.Cast<System.Windows.Forms.Form>().Concat(User.Shell.__Form.MdiChildren).Last(f => f.Text.EndsWith(".txt"));
		Assert.Contains("E-414", oZobraz.Controls[0].Text);
		oZobraz.Close();
		// filter (of the list's form view): the list is opened again with the rows of the focused field's value
		oForm.EndWindow();
		User.Menu(oZoznam, "Rôzne", "Obraz");
		User.Type(oZoznam, "CISDOKL", "E-414");
		User.Menu(oZoznam, "Hľadanie", "Filter");
		var oFilter = User.Shell.GetAllChildren().Select(u => __Usual.ToObject(u)).OfType<DokladOkno>().Last();
		Assert.Contains("Filter:isnull(ltrim(rtrim(CISDOKL)),'')='E-414'", oFilter.Caption);
		Assert.Equal(1, (int)((SQLSelect)__Usual.ToObject(oFilter.Server)).RecCount);
		G.UnicavoFilter = "";
	}

	[Fact]
	public void Posta_SendsTheDocumentToTheMailBook_AndTakesItBack()
	{
		DialogWindow.ShowHook = d => { cSprava += "[dialog " + d.GetType().Name + "] "; if (d is Dialog1) User.Press(d, "PBOK"); };
		var oForm = Oprava();
		User.Menu(oForm, "Užívateľ", "2");
		string cCislo = Hodnota("trim(cisposta)");
		Assert.Equal(XSharp.RT.Functions.DToC(XSharp.RT.Functions.Today()), Hodnota("datposta"));
		Assert.Equal("Doklad414|Hlavná 1", U.SelectValueString("posta.posta_pri", "pri_meno||'|'||pri_ulica", "id=(select id from posta.posta where trim(cis_pd)='" + cCislo + "')").ToString());
		// the form shows the document sent: it takes it back right away
		User.Menu(oForm, "Užívateľ", "3");
		Assert.DoesNotContain("nebol zaslaný", cSprava);
		Assert.Equal(0, (int)U.SelectPocet("posta.posta", "trim(cis_pd)='" + cCislo + "'"));
		Assert.Equal("", Hodnota("trim(cisposta)||trim(datposta)"));
	}

	/// <summary>Pomocné > Pom doklady for a payer typed in the VS dialog (the register not opened), the document's form, Užívateľ 2: the
	/// letter reaches the mail book with the payer's identity, as from the register.</summary>
	[Fact]
	public void Posta_FromPomocneWithoutTheRegister_SendsWithThePayersIdentity()
	{
		User.Sql("update evidpopl set rc='415601/0001', hro=7, psc='01234', nazov='Obec' where rodcis=41601");
		User.Sql(DOKLAD + "('01.03.2026  10:00:00.414', 41601, 1, 0, '31', '.F.', 'Doklad414', '2026', '01.03.2026', 'D-414', 40, 40, 'Rozhodnutie', 'pes', 41601)");
		DialogWindow.ShowHook = d => { if (d is Dialog) { User.Type(d, "RODCIS", "41601"); User.Press(d, "PBOK"); } else if (d is Dialog1) User.Press(d, "PBOK"); };
		G.G_RODCIS = 0;
		User.Menu(User.Shell, "Pomocné", "Pom doklady");
		var oForm = User.Menu(User.Shell.GetAllChildren().Select(u => __Usual.ToObject(u)).OfType<DokladOkno>().Last(), "Rôzne", "Oprava");
		User.Menu(oForm, "Užívateľ", "2");
		Assert.Equal("F|41601|Doklad414|Hlavná 1|01234 Obec", U.SelectValueString("posta.posta_pri", "pri_typ||'|'||trim(pri_cislo)||'|'||pri_meno||'|'||pri_ulica||'|'||pri_mesto",
			"id=(select id from posta.posta where trim(cis_pd)='" + Hodnota("trim(cisposta)") + "')").ToString());
	}

	/// <summary>Užívateľ 2 right after typing the filing number: the form keeps it (it takes only the mail fields as stored), OK saves both.</summary>
	[Fact]
	public void Posta_KeepsTheFilingNumberTyped_OkSavesIt()
	{
		DialogWindow.ShowHook = d => { if (d is Dialog1) User.Press(d, "PBOK"); };
		var oForm = Oprava();
		User.Type(oForm, "CPODANIA", "POD-7");
		User.Menu(oForm, "Užívateľ", "2");
		User.Menu(oForm, "Okno", "OK");
		Assert.Equal("POD-7|" + XSharp.RT.Functions.DToC(XSharp.RT.Functions.Today()), Hodnota("trim(cpodania)||'|'||datposta"));
	}

	/// <summary>Hľadanie > Filter of the list: the rows with the value of the column clicked in the current row; the filter is that list's,
	/// the list opened after it shows all rows.</summary>
	[Fact]
	public void Filter_OfTheListByItsClickedColumn_OnlyThatList()
	{
		User.Sql(DOKLAD + "('01.03.2026  10:00:01.414', 41601, 2, 0, '31', '.F.', 'Doklad414', '2026', '02.03.2026', 'E-414', 15, 15, 'Rozhodnutie', 'pes', 0)");
		User.Sql(DOKLAD + "('01.03.2026  10:00:00.414', 41601, 1, 0, '31', '.F.', 'Doklad414', '2026', '01.03.2026', 'D-414', 40, 40, 'Rozhodnutie', 'pes', 0)");
		var oZoznam = Zoznam();
		var oGrid = ((VO.DataBrowser)__Usual.ToObject(oZoznam.Browser)).Grid;
		var oRiadok = oGrid.Rows.Cast<System.Windows.Forms.DataGridViewRow>().First(r => r.Cells.Cast<System.Windows.Forms.DataGridViewCell>().Any(c => (c.FormattedValue as string) == "E-414"));
		oGrid.CurrentCell = oRiadok.Cells[oGrid.Columns.Cast<System.Windows.Forms.DataGridViewColumn>().First(c => c.HeaderText == "DATUM").Index];
		User.Menu(oZoznam, "Hľadanie", "Filter");
		var oFilter = User.Shell.GetAllChildren().Select(u => __Usual.ToObject(u)).OfType<DokladOkno>().Last();
		Assert.Contains("Filter:isnull(ltrim(rtrim(DATUM)),'')='02.03.2026'", oFilter.Caption);
		Assert.Equal(1, (int)((SQLSelect)__Usual.ToObject(oFilter.Server)).RecCount);
		Assert.Equal(2, (int)((SQLSelect)__Usual.ToObject(Zoznam().Server)).RecCount);
	}

	/// <summary>Rôzne > Nová veta of the list under a Filter (DATUM='02.03.2026') the new document (of today) does not meet: the form opens on it,
	/// OK saves it and the list shows it beside the filtered document, which does not change; no empty row stays.</summary>
	[Fact]
	public void NewDocument_UnderAFilterItDoesNotMeet_SavedAndShown()
	{
		User.Sql(DOKLAD + "('01.03.2026  10:00:00.414', 41601, 1, 0, '31', '.F.', 'Doklad414', '2026', '02.03.2026', 'D-414', 40, 40, 'Rozhodnutie', 'pes', 0)");
		User.Menu(ZoznamNaDatume(), "Hľadanie", "Filter");
		var oFilter = User.Shell.GetAllChildren().Select(u => __Usual.ToObject(u)).OfType<DokladOkno>().Last();
		var oForm = (DokladOkno)User.Menu(oFilter, "Rôzne", "Nová veta");
		User.Type(oForm, "CISDOKL", "414/F");
		User.Type(oForm, "SUMADOKL", "25");
		User.Menu(oForm, "Okno", "OK");
		Assert.DoesNotContain("Exception", cSprava);
		Assert.Equal("D-414|40.00|2026 414/F|25.00|2026", U.SelectValueString("doklady", "string_agg(trim(cisdokl)||'|'||sumadokl||'|'||trim(a_rok), ' ' order by tmst)", "rodcis=41601").ToString());
		Assert.Equal(2, (int)((SQLSelect)__Usual.ToObject(oFilter.Server)).RecCount);
	}

	/// <summary>With the documents panel on (start-up switch InfoDoklady), Hľadanie > Filter of the list shows it: a document with no number
	/// (a printed reminder) starts its line empty.</summary>
	[Fact]
	public void InfoDoklady_AfterTheFilter_ADocumentWithNoNumberStartsItsLineEmpty()
	{
		User.Sql(DOKLAD + "('01.03.2026  10:00:00.414', 41601, 1, 0, '31', '.F.', 'Doklad414', '2026', '01.03.2026', null, 40, 40, 'Upomienka', 'pes', 0)");
		var oZoznam = ZoznamNaDatume();
		string cPanel = null;
		DialogWindow.ShowHook = d => { if (d is InfoPanel) cPanel = (string)User.Control(d, "Text").Value; };
		G.G_InfoDoklady = true;
		try { User.Menu(oZoznam, "Hľadanie", "Filter"); }
		finally { G.G_InfoDoklady = false; G.UnicavoFilter = ""; }
		Assert.StartsWith("  01.03.2026 ", cPanel);
	}

	/// <summary>After the Filter's "Doklady VS" panel, Evidencia > InfoDokladyInit shows the payer's documents window listing his document.</summary>
	[Fact]
	public void InfoDokladyInit_AfterTheFiltersPanel_ListsThePayersDocuments()
	{
		User.Sql(DOKLAD.Replace(") values", ", rok) values") + "('01.03.2026  10:00:00.414', 41601, 1, 0, '31', '.F.', 'Doklad414', '2026', '01.03.2026', 'D-414', 40, 40, 'Rozhodnutie', 'pes', 0, '2026')");
		var oZoznam = ZoznamNaDatume();
		G.G_InfoDoklady = true;
		try
		{
			User.Menu(oZoznam, "Hľadanie", "Filter");
			User.Menu(User.Shell, "Evidencia", "InfoDokladyInit");
			Assert.Equal("InfoDoklady", G.oInfoDoklady?.GetType().Name);
			Assert.Contains(G.auData, r => (string)((__Array)r)[11] == "pes");
		}
		finally
		{
			G.G_InfoDoklady = false; G.UnicavoFilter = "";
			if (G.oInfoDoklady != null) XSharp.RT.Functions.Send(G.oInfoDoklady, "EndWindow");
		}
	}

	/// <summary>The Filter's "Doklady VS" panel closed by its OK, a second Hľadanie > Filter shows it again (not an error of the closed panel).</summary>
	[Fact]
	public void Filter_SecondTime_AfterThePanelsOK_ShowsThePanelAgain()
	{
		User.Sql(DOKLAD + "('01.03.2026  10:00:00.414', 41601, 1, 0, '31', '.F.', 'Doklad414', '2026', '01.03.2026', 'D-414', 40, 40, 'Rozhodnutie', 'pes', 0)");
		var oZoznam = ZoznamNaDatume();
		var aPanely = new System.Collections.Generic.List<bool>();	// each panel shown: whether it is a window closed already (on screen an ObjectDisposedException)
		DialogWindow.ShowHook = d => { if (d is InfoPanel) { aPanely.Add(d.__Form.IsDisposed); if (!d.__Form.IsDisposed) User.Press(d, "INFOPANEL_OK"); } };
		G.G_InfoDoklady = true;
		try
		{
			User.Menu(oZoznam, "Hľadanie", "Filter");
			User.Menu(User.Shell.GetAllChildren().Select(u => __Usual.ToObject(u)).OfType<DokladOkno>().Last(), "Hľadanie", "Filter");
		}
		finally { G.G_InfoDoklady = false; G.UnicavoFilter = ""; }
		Assert.Equal(new[] { false, false }, aPanely);
	}

	[Fact]
	public void Uzivatel4_ListsTheRegistryRecordsDifferingFromThePayer()
	{
		User.Sql("insert into posta.r_zaznam (evc_zaznam_rok, rok_dennik, pridelene_popis) values (41601, 2026, 'Doklad414 Ján,Hlavná 1')");
		var oForm = Oprava(", cisposta", ", '41601'");
		User.Menu(oForm, "Užívateľ", "4");
		Assert.Contains("Oznam: Žiadny chybný záznam v registratúre", cSprava);
		User.Sql("update posta.r_zaznam set pridelene_popis='Iný Adresát,Hlavná 1' where evc_zaznam_rok=41601");
		DialogWindow.ShowHook = d => cSprava += d is InfoPanel ? (string)User.Control(d, "Text").Value : "";
		User.Menu(oForm, "Užívateľ", "4");
		Assert.Contains("Iný Adresát,Hlavná 1", cSprava);
		Assert.Contains("Doklad414 Ján", cSprava);
	}

	/// <summary>RozdelBSP splits the sum typed in the form (90 over the stored 40) by the tax of flats, buildings and land (10, 30, 40), and OK
	/// saves the 90 with its split (it split the stored 40 before).</summary>
	[Fact]
	public void RozdelBSP_SplitsTheSumTypedInTheForm()
	{
		User.Sql("insert into byt2026 (rodcis, p_dan) values (41601, 10)");
		User.Sql("insert into stavby2026 (rodcis, p_dan) values (41601, 30)");
		User.Sql("insert into pozemky2026 (rodcis, p_dan) values (41601, 40)");
		var oForm = Oprava();
		User.Type(oForm, "SUMADOKL", "90");
		User.Press(oForm, "btnRozdelBSP");
		User.Menu(oForm, "Okno", "OK");
		Assert.Equal("90.00|11.25|33.75|45.00", Hodnota("sumadokl||'|'||byty||'|'||stavby||'|'||pozemky"));
	}

	/// <summary>Rôzne > Nová veta, then the form's Okno > Opustiť: the empty new row is gone and the list shows the payer's document again
	/// (before, its reopen ran on the closed form: a TargetInvocationException box and the list kept the deleted row).</summary>
	[Fact]
	public void NewDocument_Opustit_TheListShowsThePayersDocumentsAgain()
	{
		User.Sql(DOKLAD + "('01.03.2026  10:00:00.414', 41601, 1, 0, '31', '.F.', 'Doklad414', '2026', '01.03.2026', 'D-414', 40, 40, 'Rozhodnutie', 'pes', 0)");
		var oZoznam = Zoznam();
		var oForm = (DokladOkno)User.Menu(oZoznam, "Rôzne", "Nová veta");
		User.Menu(oForm, "Okno", "Opustiť");
		Assert.Equal(1, (int)U.SelectPocet("doklady", "rodcis=41601"));
		var oNovy = User.Shell.GetAllChildren().Select(u => __Usual.ToObject(u)).OfType<DokladOkno>().Last();
		Assert.Equal(1, (int)((SQLSelect)__Usual.ToObject(oNovy.Server)).RecCount);
		Assert.Contains("Veta:1/1", oNovy.Caption);
	}

	/// <summary>Rôzne > Vymaž vetu in the form of the second of three documents, a text typed, Okno > OK: the second is gone and journalled, the
	/// form showed the third and OK wrote the text into the third only (before, it wrote the deleted document's number and date over the third).</summary>
	[Fact]
	public void VymazVetu_InTheForm_ShowsTheNextDocument_OkWritesItOnly()
	{
		foreach (int n in new[] { 1, 2, 3 }) User.Sql(DOKLAD + "('01.03.2026  10:00:0" + n + ".414', 41601, " + n + ", 0, '31', '.F.', 'Doklad414', '2026', '0" + n + ".03.2026', 'D-" + n + "', 40, 40, 'Rozhodnutie', 'pes', 0)");
		var oZoznam = Zoznam();
		User.Menu(oZoznam, "Rôzne", "Dopredu");
		var oForm = User.Menu(oZoznam, "Rôzne", "Oprava");
		User.Menu(oForm, "Rôzne", "Vymaž vetu");
		User.Type(oForm, "POPIS", "typed");
		User.Menu(oForm, "Okno", "OK");
		Assert.Equal("D-1|01.03.2026|pes D-3|03.03.2026|typed", U.SelectValueString("doklady", "string_agg(trim(cisdokl)||'|'||datum||'|'||trim(popis), ' ' order by tmst)", "rodcis=41601").ToString());
		Assert.Equal("V01.03.2026  10:00:02.414", U.SelectValueString("zurnal", "string_agg(operacia||tmst, ' ')", "rodcis=41601 and tabulka='doklady'").ToString());
	}

	/// <summary>Rôzne > Nová veta in the form of the payer's document, the new document's number and sum typed and OK in the second form, then OK in
	/// the first with nothing typed: the new document keeps its number and sum, the first its own (before, the first form, refilled with the
	/// new document as it was made, blanked it).</summary>
	[Fact]
	public void NovaVeta_InTheForm_ThenOkInTheFirst_KeepsTheNewDocument()
	{
		var oPrvy = Oprava();
		var oDruhy = User.Menu(oPrvy, "Rôzne", "Nová veta");
		User.Type(oDruhy, "CISDOKL", "414/N");
		User.Type(oDruhy, "SUMADOKL", "25");
		User.Menu(oDruhy, "Okno", "OK");
		User.Menu(oPrvy, "Okno", "OK");
		Assert.Equal("D-414|40.00 414/N|25.00", U.SelectValueString("doklady", "string_agg(trim(cisdokl)||'|'||sumadokl, ' ' order by tmst)", "rodcis=41601").ToString());
	}

	/// <summary>Rôzne > Nová veta in the form of the payer's document, the new document's number typed and OK in the second form, then Užívateľ 2
	/// (to the mail book) or the Predpis button in the first: the document it shows is sent or dated, the new one not (before, the new one was).</summary>
	[Theory]
	[InlineData("Užívateľ 2", "D-414|{0}| 414/N||")]
	[InlineData("btnPredpis", "D-414||{0} 414/N||")]
	public void NovaVeta_InTheForm_ThenPostaOrPredpisInTheFirst_ActsOnTheDocumentItShows(string cPrikaz, string cDoklady)
	{
		DialogWindow.ShowHook = d => { if (d is Dialog1) User.Press(d, "PBOK"); };	// the filing number offered
		var oPrvy = Oprava();
		var oDruhy = User.Menu(oPrvy, "Rôzne", "Nová veta");
		User.Type(oDruhy, "CISDOKL", "414/N");
		User.Menu(oDruhy, "Okno", "OK");
		if (cPrikaz.StartsWith("btn")) User.Press(oPrvy, cPrikaz); else User.Menu(oPrvy, "Užívateľ", "2");
		Assert.Equal(string.Format(cDoklady, XSharp.RT.Functions.DToC(XSharp.RT.Functions.Today())), U.SelectValueString("doklady", "string_agg(trim(cisdokl)||'|'||trim(coalesce(datposta,''))||'|'||trim(coalesce(datpredpis,'')), ' ' order by tmst)", "rodcis=41601").ToString());
	}

	/// <summary>Rôzne > Nová veta in the form of the payer's document, then the first form's OK (POPIS typed) before the second's (its number typed),
	/// or Opustiť of the second before or after the first form's OK: each form's OK writes the document it shows, Opustiť drops the new one
	/// (before, the second form's OK wrote over the first's document and ended in an error; the list reopened on its first row).</summary>
	[Theory]
	[InlineData("OK", "D-414|first 414/N|")]
	[InlineData("Opustiť", "D-414|first")]
	[InlineData("OK Opustiť", "D-414|first")]
	public void NovaVeta_InTheForm_FirstFormsOkOrSecondsOpustit_EachActsOnItsDocument(string cPoradie, string cDoklady)
	{
		User.Sql(DOKLAD + "('01.02.2026  10:00:00.414', 41601, 2, 0, '31', '.F.', 'Doklad414', '2026', '01.02.2026', 'D-413', 30, 30, 'Rozhodnutie', 'pes', 41601)");	// the list's first document
		User.Sql(DOKLAD + "('01.03.2026  10:00:00.414', 41601, 1, 0, '31', '.F.', 'Doklad414', '2026', '01.03.2026', 'D-414', 40, 40, 'Rozhodnutie', 'pes', 41601)");
		var oZoznam = Zoznam();
		var oGrid = ((VO.DataBrowser)__Usual.ToObject(oZoznam.Browser)).Grid;
		oGrid.CurrentCell = oGrid.Rows[1].Cells[1];	// the user picks the second document
		var oPrvy = User.Menu(oZoznam, "Rôzne", "Oprava");
		Assert.Equal("D-414", ((string)User.Control(oPrvy, "CISDOKL").Value).Trim());
		var oDruhy = User.Menu(oPrvy, "Rôzne", "Nová veta");
		User.Type(oDruhy, "CISDOKL", "414/N");
		if (cPoradie.StartsWith("OK")) { User.Type(oPrvy, "POPIS", "first"); User.Menu(oPrvy, "Okno", "OK"); }
		User.Menu(oDruhy, "Okno", cPoradie.EndsWith("Opustiť") ? "Opustiť" : "OK");
		if (cPoradie == "Opustiť") { User.Type(oPrvy, "POPIS", "first"); User.Menu(oPrvy, "Okno", "OK"); }
		Assert.Equal("D-413|pes " + cDoklady, U.SelectValueString("doklady", "string_agg(trim(cisdokl)||'|'||coalesce(trim(popis),''), ' ' order by tmst)", "rodcis=41601").ToString());
	}

	/// <summary>Rôzne > Nová veta in the form of the payer's document, the new document's number typed and OK in the second form, then Vymaž vetu
	/// or StornoDokladu in the first: the document it shows is deleted or cancelled, the new one stays as saved (before, the new document, where
	/// the list stood, was).</summary>
	[Theory]
	[InlineData("Vymaž vetu", "414/N|")]
	[InlineData("btnStornoDokladu", "D-414|X 414/N|")]
	public void NovaVeta_InTheForm_ThenVymazVetuOrStornoInTheFirst_ActsOnTheDocumentItShows(string cPrikaz, string cDoklady)
	{
		var oPrvy = Oprava();
		var oDruhy = User.Menu(oPrvy, "Rôzne", "Nová veta");
		User.Type(oDruhy, "CISDOKL", "414/N");
		User.Menu(oDruhy, "Okno", "OK");
		if (cPrikaz.StartsWith("btn")) User.Press(oPrvy, cPrikaz); else User.Menu(oPrvy, "Rôzne", cPrikaz);
		Assert.Equal(cDoklady, U.SelectValueString("doklady", "string_agg(trim(cisdokl)||'|'||coalesce(trim(druhpredpisu),''), ' ' order by tmst)", "rodcis=41601").ToString());
	}
}
