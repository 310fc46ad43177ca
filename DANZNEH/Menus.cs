using System;
using XSharp;
using VO;

/// <summary>
/// A menu built from popups of item names: each item calls the window method of its name; its caption is the
/// name without the popup's prefix, underscores read as spaces.
/// </summary>
public class PonukaOkna : Menu
{
	private int nId = 13455;

	/// <summary>The ids that the windows' code enables, disables and deletes (one layout for every record menu):
	/// Nová veta, Oprava, Vymaž vetu, Vyplň; the edit form's record steps Späť, Dopredu; Užívateľ N is 13443+N and the
	/// Užívateľ popup 13455 (deleted by the windows that have no user commands). The rest are numbered after them.</summary>
	private static readonly System.Collections.Generic.Dictionary<string, int> aIds = new System.Collections.Generic.Dictionary<string, int>
	{
		{ "Rôzne_Nová_veta", 13419 }, { "Rôzne_Oprava", 13420 }, { "Rôzne_Vymaž_vetu", 13427 }, { "Rôzne_Vyplň", 13428 },
		{ "_Späť", 13435 }, { "_Dopredu", 13436 }, { "Užívateľ", 13455 }
	};

	private int Id(string cItem) => aIds.TryGetValue(cItem, out int n) ? n
		: cItem.StartsWith("Užívateľ__") && int.TryParse(cItem.Substring(10), out n) ? 13443 + n : ++nId;

	protected void Popup(string cCaption, params string[] aItems)
	{
		var oPopup = new Menu();
		// the shell offers only what the program has: a method, window or function of the item's name
		if (this is ShellMenu) aItems = System.Array.FindAll(aItems, ShellOkno.VieSpustit);
		foreach (string cItem in aItems)
		{
			string cText = cItem.StartsWith(cCaption + "_") ? cItem.Substring(cCaption.Length + 1) : cItem;
			cText = cText.Replace("__", " ").Replace('_', ' ').Trim();
			oPopup.RegisterItem(Id(cItem), new __Usual(new HyperLabel(new __Symbol(cItem), cText)));
		}
		AppendItem(Id(cCaption), oPopup, cCaption);
	}

	protected void Zaznamy(params string[] aUzivatel)
	{
		Popup("Rôzne", "Rôzne_Nová_veta", "Rôzne_Oprava", "Rôzne_Vymaž_vetu", "Rôzne_Vyplň", "Rôzne_Info", "Rôzne_Obraz", "Rôzne_Riadok",
			"Rôzne_Začiatok_súboru", "Rôzne_Späť", "Rôzne_Dopredu", "Rôzne_Koniec_súboru", "Rôzne_Žurnál_práce");
		Popup("Hľadanie", "_Hľadaj", "_Pokračuj", "_Filter", "_Index", "_Suma", "_Tlač", "_Späť", "_Dopredu", "_Návrat");
		Popup("Užívateľ", aUzivatel);
		// the edit forms' menus (UHRMENU, PaymentMenu) offer the window's OK
		Popup("Okno", this is UHRMENU || this is PaymentMenu ? new[] { "HelpPreOkno", "OK", "Opustiť" } : new[] { "HelpPreOkno", "Opustiť" });
	}
}

/// <summary>The main window's menu: the screens and commands that the parts offer at the shell.</summary>
public class ShellMenu : PonukaOkna
{
	public ShellMenu()
	{
		Popup("Evidencia", "EvidOkno", "EvidOknoBr", "InfoDokladyInit", "InfoUpomienkyInit", "AktualizujEvidpoplZEvidObyv", "EmailOkno");
		Popup("Daň z nehnuteľností", "InsertApartmentRecords", "InsertBuildingRecords", "InsertLandRecords", "BytOkno", "StavbyOkno", "PozemkyOkno", "OpenPrehladDzn");
		Popup("Poplatky", "PesOkno", "ShowDogWindow", "W_AutPred", "W_Autpred2013", "W_AutNevyh", "ShowCarsNotVat", "W_Verej",
			"W_VerejJalmetia", "W_Ubyt", "W_UbytCytatia", "W_Priestupky", "W_OdpadyCytatia", "WOdpadyWeldeTec", "W_BioOdpadyWeldeTec", "W_OdpadyBeltabex",
			"W_OdpadyDorvelix", "W_OdpadyDraroTor", "W_OdpadyDratadex", "W_OdpadyDravelin", "W_OdpadyElberel", "W_OdpadyEvlaDor",
			"W_OdpadyPrinomex", "W_OdpadyWeldator", "W_StocneBeltabex", "W_StocneDratadex", "W_StocneDravelin", "W_StocneElberel",
			"W_StocneEvlaDor", "W_ZmluvyTorrolin", "W_JasleDS", "W_Rybarsky133", "JPD24", "JPD27", "JPDFV", "SOCIALNEP", "HROBY", "UBYTKAP", "ContractWindow", "ContractCorrectionWindow", "ZmluvyBP1",
			"Poplatok_za_rozvoj");
		Popup("Úhrady", "PaymentsDialog", "InfoBrowserUhr", "AutParovanieZhodnejSumy", "AutParovanieMensejSumy");
		Popup("Pomocné", "Pom_doklady", "Pom_uhrady", "Pom_splatky", "Pom_nedopl", "Pom_nv_nedopl", "Pom_dovpredpis", "Pom_pokuty", "Pom_penale", "Pom_urok", "Pom_urok1", "Pom_penale1", "PnlSadzbaECB");
		Popup("Účtovníctvo", "W_MesPredpisHlavny", "W_MesPredpisHlavny2013", "W_MesPredpisHlavny2019", "W_MesPredpisHlavnyPoplatok2015");
		Popup("Číselníky", "Číselník_VZN", "Číselník_bankových_účtov", "W_DovodUhryz2013");
		Popup("ÚPVS", "WS_R1_IRSP2", "Nacitaj_eForm", "ZverejneniePes", "ZverejneniePesCifer");
		Popup("Súbor", "Koniec");
	}
}

public class UHRMENU : PonukaOkna
{
	public UHRMENU()
	{
		Zaznamy("Užívateľ__1", "Užívateľ__2", "Užívateľ__3", "Užívateľ__4", "Užívateľ__5", "Užívateľ__6", "Užívateľ__7", "Užívateľ__8",
			"Užívateľ__9", "Užívateľ__10", "Užívateľ__11", "CelkPrepocet", "HromadnyPrepocet", "KopiaZaznamu", "ZobrazViewDzN", "ZobrazViewPopl", "ZobrazViewSplatky");
	}
}

public class Z_UPDATEMENU : PonukaOkna
{
	public Z_UPDATEMENU()
	{
		Zaznamy("Užívateľ__1", "Užívateľ__2", "Užívateľ__6", "Užívateľ__7", "CelkPrepocet", "KopiaZaznamu");
	}
}

public class Z1_UPDATEMENU : PonukaOkna
{
	public Z1_UPDATEMENU()
	{
		Zaznamy("Užívateľ__1", "Užívateľ__2", "Užívateľ__3", "Užívateľ__4", "Užívateľ__5", "Užívateľ__6", "Užívateľ__7", "Užívateľ__8",
			"Užívateľ__9", "Užívateľ__10", "Užívateľ__11");
	}
}

public class Z5_UPDATEMENU : PonukaOkna
{
	public Z5_UPDATEMENU()
	{
		Zaznamy("Užívateľ__1", "Užívateľ__2", "Užívateľ__4", "Užívateľ__5", "Užívateľ__6", "Užívateľ__7", "Užívateľ__8", "Užívateľ__9",
			"Užívateľ__10", "Užívateľ__11");
	}
}

public class Z6_UPDATEMENU : PonukaOkna
{
	public Z6_UPDATEMENU()
	{
		Popup("Rôzne", "Rôzne_Nová_veta", "Rôzne_Oprava", "Rôzne_Vymaž_vetu");
		Popup("Hľadanie", "_Hľadaj", "_Pokračuj", "_Filter", "_Suma", "_Späť", "_Dopredu");
		Popup("Užívateľ", "Užívateľ__1", "Užívateľ__2", "HromadnyPrepocet", "ZobrazViewDzN", "ZobrazViewPopl", "ZobrazViewSplatky");
		Popup("Okno", "HelpPreOkno", "Opustiť");
	}
}

public class PaymentMenu : PonukaOkna
{
	public PaymentMenu()
	{
		Zaznamy("Užívateľ__1", "Užívateľ__2", "Užívateľ__7", "CelkPrepocet", "KopiaZaznamu");
	}
}

/// <summary>The register of payers' menu (EvidOkno); the payer's tables of part 014 when that part is in the build.</summary>
public class EVIDMENU : PonukaOkna
{
	public EVIDMENU()
	{
		Popup("Rôzne", "Rôzne_Nová_veta", "Rôzne_Oprava", "Rôzne_Ulož", "Rôzne_Vymaž_vetu", "Rôzne_Obraz", "Rôzne_Žurnál_práce", "Rôzne_Kontrola_splátok",
			"Rôzne_Kontroly_výmerov_Existencia_výmeru_pre_nenulovú_daň", "Rôzne_Kontroly_výmerov_Rozdielna_suma_výmeru_a_dane", "Rôzne_Kontrola_Rodcis1_tabuliek",
			"AktualizujEvidpoplZEvidObyv", "EO_KontrolaNeexistujucich", "EO_VratDatumUmrtia", "EO_OpravDatumZmeny", "EO_VymazChybneZaznamy", "btnVymer_1");
		Popup("Poplatník", EvidOkno.OpenPomSQL() == null ? new[] { "InfoDoklady" }
			: new[] { "InfoDoklady", "Pom_doklady", "Pom_splatky", "Pom_uhrady", "Pom_nedopl", "Pom_nv_nedopl", "Pom_dovpredpis", "Pom_pokuty", "Pom_penale", "Pom_urok", "Pom_urok1" });
		Popup("Telverel", "Telverel_Evidpopl_iba_VS", "Telverel_Evidpopl_iba_VS_2025", "Telverel_Subjekt", "Telverel_Nehnutelnost", "Telverel_SubjektNehnutelnost",
			"Telverel_Nadoba", "Telverel_Rozhodnutie", "Telverel_tri_kontroly");
		Popup("ÚPVS poplatníka", "VratIdentitu", "VratIdentitu_IRSP2", "VratIdentitu_ZENMENEX", "WS_Notifikacia", "QRCode_PayBySquare", "SQLExportDoCSV");
		Popup("Pomoc", "PriruckaPouzivatela", "PriruckaPouzivatelaUPVS", "SpravcaSystemu", "SpravcaSystemuUPVS", "PrepojeniesUctovnictvom");
	}
}
