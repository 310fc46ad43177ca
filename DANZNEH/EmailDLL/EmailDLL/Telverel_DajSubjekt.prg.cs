/*
 * Looks up one subject by its ERP id (pRodcis) through the object returned by
 * Telverel_Prihlasenie, and returns one of several arrays of parenthesised or raw values, chosen
 * by pSubjekt. The DajSubjekt call fills apole with the subject's own data. Its property/flat
 * entries are then each checked with DajNehnutelnost: every valid entry adds a summary row to
 * cpole, and each distinct property/flat pair is stored once in the parallel arrays dpole and
 * fpole. Only the "nehnutelnost" mode goes on to a second phase, which re-queries every pair in
 * dpole/fpole and builds detail rows in gpole, or a single cancellation row in epole, as pDruh
 * directs. All property reads go through Telverel_Vlastnost, which substitutes a default when a
 * value is NIL.
 */
#pragma warning disable 1591

namespace EmailDLL
{
	using XSharp;
	using static XSharp.RT.Functions;
	using XCore = XSharp.Core.Functions;

	public static partial class Functions
	{
		/// <exclude />
		[XSharp.Internal.ClipperCallingConvention(new string[] { "pRodcis", "pSubjekt", "pPorovnaj", "pDruh" })]
		public static __Usual Telverel_DajSubjekt(params __Usual[] q)
		{
			// Missing trailing arguments become NIL. The third argument, pPorovnaj, is never read.
			// With only two arguments, pDruh is NIL, so it matches neither "zrusenie" nor
			// "nacitaj" and the formatted row layout is used.
			int nPocetParametrov = q == null ? 0 : q.Length;
			__Usual pRodcis = nPocetParametrov < 1 ? __Usual._NIL : q[0];
			__Usual pSubjekt = nPocetParametrov < 2 ? __Usual._NIL : q[1];
			__Usual pDruh = nPocetParametrov < 4 ? __Usual._NIL : q[3];

			// apole holds the single subject row, bpole the accepted inner indices, and cpole the
			// summary rows. dpole and fpole are parallel lists of property ids and flat numbers,
			// epole holds the cancellation row, and gpole the detail rows.
			__Array apole = new __Array();
			__Array bpole = new __Array();
			__Array cpole = new __Array();
			__Array dpole = new __Array();
			__Array epole = new __Array();
			__Array fpole = new __Array();
			__Array gpole = new __Array();
			// cStrana is passed as the first argument of every remote call in this method.
			string cStrana = global::Global.Functions.CCODE;
			int ident_kod = 0;
			int id_ulica = 0;
			int npocetx = 0;
			int nIdSubjektErp = 0;
			int npocetOsob = 0;
			int nsubst = 0;
			int nStavSpoplatNehnutelnosti = 0;
			int nTypNehnutelnosti = 0;
			bool lPlatnost = false;
			bool lMaKompost = false;
			bool lMaVrecovyZber = false;
			string cCisloDohody = "";
			string cNeh_byt = "";
			string cCisloBytu = "";
			string cPlatnostod = "";
			string cPlatnostdo = "";
			string cNehadresa = "";
			string cNehestr = "";
			string cNehestrob = "";
			string cNehestrsc = "";
			string cNehpsc = "";
			string cNehnutelnostobec = "";
			string cNehcastobce = "";
			string cTypNehnutelnosti = "";
			string cNehnutelnostKoniecPl = "";
			string cPodmienka = "";

			// When no object comes back, a null array is returned before any dispatch, so every
			// pSubjekt mode gets the same empty result.
			__Usual oSubjekt = Telverel_Prihlasenie(false, "Telverel_DajSubjekt");
			if (Empty(oSubjekt))
			{
				__Array aPrazdne = null;
				return aPrazdne;
			}
			// On a nonzero ErrorCode the message is logged and all arrays stay empty, but control
			// still reaches the pSubjekt dispatch. "subjekt" then returns an empty array, and
			// "nehnutelnost" returns the "(neexistuje)" row because dpole is empty.
			__Usual oTelverel = Send(oSubjekt, "DajSubjekt", cStrana, pRodcis);
			if (__Usual.__InexactNotEquals(Telverel_Vlastnost(oTelverel, "ErrorCode"), 0))
			{
				UTILDZN.Functions.OZT("Error oTELVEREL:DajSubjekt VS:" + XCore.AllTrim(Str(pRodcis)), Telverel_Vlastnost(oTelverel, "ErrorMessage"));
			}
			else
			{
				__Usual oSubTelverel = Telverel_Vlastnost(oTelverel, "result");
				string ccislo_tel = XCore.AllTrim((string)Telverel_Vlastnost(oSubTelverel, "telefonneCislo", ""));
				string cmail = XCore.AllTrim((string)Telverel_Vlastnost(oSubTelverel, "Email", ""));
				string cRodne_cislo = XCore.AllTrim((string)Telverel_Vlastnost(oSubTelverel, "RodneCislo", ""));
				string cIco = XCore.AllTrim((string)Telverel_Vlastnost(oSubTelverel, "ICO", ""));
				string cObchodne_Meno = XCore.AllTrim((string)Telverel_Vlastnost(oSubTelverel, "ObchodneMeno", ""));
				string cPriezvisko = XCore.AllTrim((string)Telverel_Vlastnost(oSubTelverel, "priezvisko", ""));
				int nTypSubjektu = (int)Telverel_Vlastnost(oSubTelverel, "TypSubjektu", 0);
				string cHlavne_meno_sub;
				if (nTypSubjektu == 1) // PO, inak FO
				{
					cHlavne_meno_sub = cObchodne_Meno;
				}
				else
				{
					cHlavne_meno_sub = cPriezvisko;
				}
				string cObsadenieVyplny = (string)Telverel_Vlastnost(oSubTelverel, "DatumKOncaPLatnosti", "");
				lPlatnost = (bool)Telverel_Vlastnost(oSubTelverel, "platnost", false);
				// Every field is wrapped in parentheses, so an empty ICO becomes "()" rather than
				// disappearing.
				AAdd(apole, new __Array(new __Usual[] {
					"(" + XCore.AllTrim(Str(Telverel_Vlastnost(oSubTelverel, "idSubjektERP"))) + ")",
					"(" + XCore.AllTrim(cHlavne_meno_sub) + ")",
					"(" + XCore.AllTrim(cRodne_cislo) + ")",
					"(" + XCore.AllTrim(cIco) + ")",
					"(" + ccislo_tel + ")",
					"(" + cmail + ")",
					"(" + cObsadenieVyplny + ")",
					"(" + (lPlatnost ? "TRUE" : "FALSE") + ")" }));
				bpole = new __Array();
				int nidnehnutelnosti = (int)Send(oSubTelverel, "Pocet_NehnutelnostByt");
				for (int ni1 = 0; ni1 < nidnehnutelnosti; ni1++)
				{
					__Usual oBytTelverel = Send(oSubTelverel, "Vrat_NehnutelnostByt", ni1);
					ident_kod = (int)Telverel_Vlastnost(oBytTelverel, "idNehnutelnost");
					cNeh_byt = (string)Telverel_Vlastnost(oBytTelverel, "CisloBytu", "");
					// Each entry needs a second remote call. Entries whose call fails are skipped
					// and never reach dpole or cpole.
					__Usual oNehOdpoved = Send(oSubjekt, "DajNehnutelnost", cStrana, ident_kod);
					if (__Usual.__InexactNotEquals(Telverel_Vlastnost(oNehOdpoved, "ErrorCode"), 0))
					{
						UTILDZN.Functions.OZT("Error oTELVEREL:DajNehnutelnost idNehnutelnost:" + XCore.AllTrim(Str(ident_kod)), Telverel_Vlastnost(oNehOdpoved, "ErrorMessage"));
						continue;
					}
					__Usual oNehTelverel = Telverel_Vlastnost(oNehOdpoved, "result");
					id_ulica = (int)Telverel_Vlastnost(oNehTelverel, "idNehnutelnost", 0);
					npocetx = (int)Send(oNehTelverel, "Pocet_SubjektNehnutelnost");
					// Searches the property's subject records for one whose idSubjektERP, a string
					// converted with Val, equals pRodcis. The result only feeds bpole and the
					// debug log; the validity check after this loop runs whether or not a match
					// was found.
					for (int ni = 0; ni < npocetx; ni++)
					{
						__Usual oParam = Send(oNehTelverel, "Vrat_SubjektNehnutelnost", ni);
						nIdSubjektErp = (int)Val((string)Telverel_Vlastnost(oParam, "idSubjektERP"));
						if (!__Usual.__InexactEquals(nIdSubjektErp, pRodcis))
						{
							continue;
						}
						// bpole keeps the inner indices accepted so far, across all outer entries,
						// and an index already present is skipped.
						if (AScan(bpole, ni) != 0)
						{
							continue;
						}
						// A missing charge state defaults to 2, so it counts as not charged; only
						// 1 is accepted.
						nStavSpoplatNehnutelnosti = (int)Telverel_Vlastnost(oParam, "StavSpoplatNehnutelnosti", 2);
						cCisloBytu = (string)Telverel_Vlastnost(oParam, "CisloBytu", "");
						// The record must refer to the same property id and the exact same flat
						// number as the outer entry; otherwise it is logged and skipped.
						if (!(id_ulica == ident_kod && __StringEquals(cCisloBytu, cNeh_byt)))
						{
							UTILDZN.Functions.debugwrite(__Usual._NIL, "PREVOD_ROKU",
								"Telverel_DajSubjekt - DajNehnutelnost" + XCore.AllTrim(Str(pRodcis)) + "  Nehnutelnosti sa nerovnajú " + XCore.AllTrim(Str(ident_kod)) + "<>" + XCore.AllTrim(Str(id_ulica)),
								"Byty sa nerovnajú:" + XCore.AllTrim(cNeh_byt) + "<>" + XCore.AllTrim(cCisloBytu));
							continue;
						}
						if (nStavSpoplatNehnutelnosti != 1)
						{
							UTILDZN.Functions.debugwrite(__Usual._NIL, "PREVOD_ROKU",
								"Telverel_DajSubjekt - DajNehnutelnost " + XCore.AllTrim(Str(pRodcis)) + "  idNehnutelnost:" + XCore.AllTrim(Str(id_ulica)) + " nie je 1-spoplatnený vývoz");
							continue;
						}
						AAdd(bpole, ni);
						break;
					}
					// Validity comes from the outer entry (oBytTelverel), not from the matched
					// subject record.
					lPlatnost = (bool)Telverel_Vlastnost(oBytTelverel, "platnost", false);
					if (!lPlatnost)
					{
						UTILDZN.Functions.debugwrite(__Usual._NIL, "PREVOD_ROKU",
							"Telverel_DajSubjekt " + XCore.AllTrim(Str(pRodcis)),
							"Platnost false pre idNehnutelnost/byt:" + XCore.AllTrim(Str(ident_kod)) + "/" + cCisloBytu);
					}
					else
					{
						cPlatnostod = (string)Telverel_Vlastnost(oBytTelverel, "DatumZaciatkuPlatnosti", "");
						cPlatnostdo = (string)Telverel_Vlastnost(oBytTelverel, "DatumKoncaPlatnosti", "");
						cNeh_byt = (string)Telverel_Vlastnost(oBytTelverel, "CisloBytu", "");
						// Each pair is added only once, so dpole and fpole always have equal
						// length and index k names the same pair in both. cpole still gets a row
						// for every valid entry, duplicates included.
						if (!Telverel_ObsahujePar(dpole, fpole, ident_kod, cNeh_byt))
						{
							AAdd(dpole, ident_kod);
							AAdd(fpole, cNeh_byt);
						}
						// Example: pRodcis 123, property 45, flat "2" gives "(123)", "(45)",
						// "(2)", "(end date)".
						AAdd(cpole, new __Array(new __Usual[] {
							"(" + XCore.AllTrim(Str(pRodcis)) + ")",
							"(" + XCore.AllTrim(Str(ident_kod)) + ")",
							"(" + XCore.AllTrim(cNeh_byt) + ")",
							"(" + cPlatnostdo + ")" }));
					}
				}
				// Entries existed but none was valid. ident_kod is the last entry's id, and
				// cPlatnostdo is still empty because it is set only for valid entries.
				if (nidnehnutelnosti > 0 && Empty(cpole))
				{
					AAdd(cpole, new __Array(new __Usual[] {
						"(" + XCore.AllTrim(Str(pRodcis)) + ")",
						"(" + XCore.AllTrim(Str(ident_kod)) + ")",
						"(iba neplatná)",
						"(" + cPlatnostdo + ")" }));
				}
				// No entries at all: ident_kod is still 0, so the row reads "(123)", "(0)",
				// "(empty)", "()".
				if (nidnehnutelnosti == 0 && Empty(cpole))
				{
					AAdd(cpole, new __Array(new __Usual[] {
						"(" + XCore.AllTrim(Str(pRodcis)) + ")",
						"(" + XCore.AllTrim(Str(ident_kod)) + ")",
						"(empty)",
						"(" + cPlatnostdo + ")" }));
				}
			}

			// Mode dispatch. Only "nehnutelnost" makes further remote calls; the other two return
			// arrays already built.
			if (pSubjekt == "subjektnehnutelnost")
			{
				return cpole;
			}
			if (pSubjekt == "subjekt")
			{
				return apole;
			}
			if (pSubjekt == "nehnutelnost")
			{
				UTILDZN.Functions.debugwrite(__Usual._NIL, "PREVOD_ROKU",
					"Nehnutelnost " + XCore.AllTrim(Str(pRodcis)),
					"pocet z ClassSubjekt:" + XCore.AllTrim(Str(Len(dpole))));
				// Phase two: the same index ni1 reads both dpole and fpole, relying on their
				// parallel layout.
				for (int ni1 = 0; ni1 < Len(dpole); ni1++)
				{
					oTelverel = Send(oSubjekt, "DajNehnutelnost", cStrana, dpole[ni1]);
					if (__Usual.__InexactNotEquals(Telverel_Vlastnost(oTelverel, "ErrorCode"), 0))
					{
						UTILDZN.Functions.OZT("Error oTELVEREL:DajNehnutelnost idNehnutelnost:" + XCore.AllTrim(Str(dpole[ni1])), Telverel_Vlastnost(oTelverel, "ErrorMessage"));
						continue;
					}
					__Usual oNehTelverel = Telverel_Vlastnost(oTelverel, "result");
					id_ulica = (int)Telverel_Vlastnost(oNehTelverel, "idNehnutelnost", 0);
					nTypNehnutelnosti = (int)Telverel_Vlastnost(oNehTelverel, "TypNehnutelnosti", 0);
					cNehnutelnostKoniecPl = (string)Telverel_Vlastnost(oNehTelverel, "DatumKOncaPLatnosti", "");
					// Type codes 1–4 map to labels; any other value, including the default 0,
					// becomes "iné".
					if (nTypNehnutelnosti == 1)
					{
						cTypNehnutelnosti = "bytový dom";
					}
					else if (nTypNehnutelnosti == 2)
					{
						cTypNehnutelnosti = "rodinný dom";
					}
					else if (nTypNehnutelnosti == 3)
					{
						cTypNehnutelnosti = "záhradný dom";
					}
					else if (nTypNehnutelnosti == 4)
					{
						cTypNehnutelnosti = "rekreačný dom";
					}
					else
					{
						cTypNehnutelnosti = "iné";
					}
					cNehestr = XCore.AllTrim((string)Telverel_Vlastnost(oNehTelverel, "AdresaNehnutelnostiUlica", ""));
					cNehestrob = XCore.AllTrim((string)Telverel_Vlastnost(oNehTelverel, "AdresaNehnutelnostiOC", ""));
					cNehestrsc = XCore.AllTrim((string)Telverel_Vlastnost(oNehTelverel, "AdresaNehnutelnostiSC", ""));
					// The OC number is preferred, and SC is used only when OC is empty. Example:
					// street "Hlavná", OC "12", SC "5" gives "Hlavná 12"; with OC empty it gives
					// "Hlavná 5".
					if (!Empty(cNehestrob))
					{
						cNehadresa = cNehestr + (Empty(cNehestrob) ? "" : " " + cNehestrob);
					}
					else
					{
						cNehadresa = cNehestr + (Empty(cNehestrsc) ? "" : " " + cNehestrsc);
					}
					cNehpsc = XCore.AllTrim((string)Telverel_Vlastnost(oNehTelverel, "AdresaNehnutelnostipsc", ""));
					cNehnutelnostobec = XCore.AllTrim((string)Telverel_Vlastnost(oNehTelverel, "AdresaNehnutelnostiObec", ""));
					cNehcastobce = XCore.AllTrim((string)Telverel_Vlastnost(oNehTelverel, "AdresaNehnutelnostiCastObce", ""));
					npocetx = (int)Send(oNehTelverel, "Pocet_SubjektNehnutelnost");
					UTILDZN.Functions.debugwrite(__Usual._NIL, "PREVOD_ROKU",
						"Telverel_DajNehnutelnost " + XCore.AllTrim(Str(pRodcis)),
						"Pocet_SubjektNehnutelnost:" + XCore.AllTrim(Str(npocetx)));
					// A subject record is kept only if it matches pRodcis, is valid, has charge
					// state 1, and refers to the flat stored at fpole[ni1].
					for (int ni = 0; ni < npocetx; ni++)
					{
						__Usual oParam = Send(oNehTelverel, "Vrat_SubjektNehnutelnost", ni);
						nIdSubjektErp = (int)Val((string)Telverel_Vlastnost(oParam, "idSubjektERP"));
						if (!__Usual.__InexactEquals(nIdSubjektErp, pRodcis))
						{
							continue;
						}
						lPlatnost = (bool)Telverel_Vlastnost(oParam, "platnost", false);
						if (!lPlatnost)
						{
							UTILDZN.Functions.debugwrite(__Usual._NIL, "PREVOD_ROKU",
								"Telverel_DajNehnutelnost " + XCore.AllTrim(Str(pRodcis)),
								"Platnost false pre idNehnutelnost:" + XCore.AllTrim(Str(id_ulica)));
							continue;
						}
						nStavSpoplatNehnutelnosti = (int)Telverel_Vlastnost(oParam, "StavSpoplatNehnutelnosti", 2);
						if (nStavSpoplatNehnutelnosti != 1)
						{
							UTILDZN.Functions.debugwrite(__Usual._NIL, "PREVOD_ROKU",
								"Telverel_DajNehnutelnost " + XCore.AllTrim(Str(pRodcis)) + "  idNehnutelnost:" + XCore.AllTrim(Str(dpole[ni1])),
								" StavSpoplatNehnutelnosti:" + XCore.AllTrim(Str(nStavSpoplatNehnutelnosti)) + " nie je 1-spoplatnený vývoz");
							continue;
						}
						npocetOsob = (int)Telverel_Vlastnost(oParam, "PocetOsob", 0);
						lMaKompost = (bool)Telverel_Vlastnost(oParam, "MaSubjektDohoduOKompostovani", false);
						cCisloDohody = (string)Telverel_Vlastnost(oParam, "CisloDohodyOKompostovani", "");
						lMaVrecovyZber = (bool)Telverel_Vlastnost(oParam, "MaSubjektVrecovyZberZKO", false);
						cCisloBytu = (string)Telverel_Vlastnost(oParam, "CisloBytu", "");
						// The length check rules out the prefix matches that inexact string
						// comparison allows, so "1" does not match "12".
						if (__Usual.__InexactEquals(id_ulica, dpole[ni1]) && __Usual.__InexactEquals(cCisloBytu, fpole[ni1]) && Len(cCisloBytu) == Len(fpole[ni1]))
						{
							UTILDZN.Functions.debugwrite(__Usual._NIL, "PREVOD_ROKU",
								"DajNehnutelnost" + XCore.AllTrim(Str(pRodcis)) + "  Nehnutelnosti sa rovnajú " + XCore.AllTrim(Str(ident_kod)) + "=" + XCore.AllTrim(Str(id_ulica)),
								"Byty sa rovnajú:" + XCore.AllTrim(cNeh_byt) + "=" + XCore.AllTrim(cCisloBytu));
						}
						else
						{
							UTILDZN.Functions.debugwrite(__Usual._NIL, "PREVOD_ROKU",
								"DajNehnutelnost" + XCore.AllTrim(Str(pRodcis)) + "  Nehnutelnosti sa nerovnajú " + XCore.AllTrim(Str(ident_kod)) + "<>" + XCore.AllTrim(Str(id_ulica)),
								"Byty sa nerovnajú:" + XCore.AllTrim(cNeh_byt) + "<>" + XCore.AllTrim(cCisloBytu));
							continue;
						}
						// The start date is always blank in these rows; the end date comes from
						// the subject record, not from the property.
						cPlatnostod = "";
						cPlatnostdo = (string)Telverel_Vlastnost(oParam, "DatumKoncaPlatnosti", "");
						if (__Usual.__InexactEquals(pDruh, "zrusenie"))
						{
							// The filter string uses the subject id and property id. An empty flat
							// is matched by length zero, and apostrophes in a flat number are
							// doubled so the quoted literal stays intact.
							cPodmienka = " rodcis=" + XCore.AllTrim(Str(nIdSubjektErp)) + " and id_ulica=" + XCore.AllTrim(Str(id_ulica));
							if (Empty(cCisloBytu))
							{
								cPodmienka = cPodmienka + " and len(cbytu)=0";
							}
							else
							{
								cPodmienka = cPodmienka + " and cbytu='" + XCore.AllTrim(cCisloBytu).Replace("'", "''") + "'";
							}
							// A positive count for this condition in the table named "odpady" plus
							// G_ROK skips the record. The first record without one is returned at
							// once, so epole never holds more than one row.
							nsubst = (int)UTILDZN.Functions.SelectPocet("odpady" + global::Global.Functions.G_ROK, cPodmienka);
							if (nsubst > 0)
							{
								continue;
							}
							AAdd(epole, new __Array(new __Usual[] {
								dpole[ni1],
								cNehestr,
								cNehestrsc,
								cNehestrob,
								cNehpsc,
								cNehnutelnostobec,
								cNehcastobce,
								nTypNehnutelnosti,
								nIdSubjektErp,
								cCisloBytu,
								nStavSpoplatNehnutelnosti,
								lMaKompost,
								cCisloDohody,
								lMaVrecovyZber,
								npocetOsob,
								cPlatnostod,
								cPlatnostdo,
								cNehnutelnostKoniecPl }));
							return epole;
						}
						// "nacitaj" stores raw typed values (18 fields). Any other pDruh stores
						// parenthesised display strings.
						if (__Usual.__InexactEquals(pDruh, "nacitaj"))
						{
							UTILDZN.Functions.debugwrite(__Usual._NIL, "PREVOD_ROKU",
								"nacitaj - pred add Telverel_DajNehnutelnost " + XCore.AllTrim(Str(pRodcis)),
								"nehnutelnost:" + XCore.AllTrim(Str(dpole[ni1])) + " byt:" + cCisloBytu);
							AAdd(gpole, new __Array(new __Usual[] {
								dpole[ni1],
								cNehestr,
								cNehestrsc,
								cNehestrob,
								cNehpsc,
								cNehnutelnostobec,
								cNehcastobce,
								nTypNehnutelnosti,
								nIdSubjektErp,
								cCisloBytu,
								nStavSpoplatNehnutelnosti,
								lMaKompost,
								cCisloDohody,
								lMaVrecovyZber,
								npocetOsob,
								cPlatnostod,
								cPlatnostdo,
								cNehnutelnostKoniecPl }));
						}
						else
						{
							UTILDZN.Functions.debugwrite(__Usual._NIL, "PREVOD_ROKU",
								"pred add Telverel_DajNehnutelnost " + XCore.AllTrim(Str(pRodcis)),
								"nehnutelnost:" + XCore.AllTrim(Str(dpole[ni1])) + " byt:" + cCisloBytu);
							AAdd(gpole, new __Array(new __Usual[] {
								"(" + XCore.AllTrim(Str(dpole[ni1])) + ")",
								"(" + cNehadresa + ")",
								"(" + cTypNehnutelnosti + ")",
								"(" + XCore.AllTrim(Str(nIdSubjektErp)) + ")",
								"(" + XCore.AllTrim(cCisloBytu) + ")",
								"(" + XCore.AllTrim(Str(npocetOsob)) + ")",
								"(" + cPlatnostod + ")",
								"(" + cPlatnostdo + ")",
								"(" + cNehnutelnostKoniecPl + ")" }));
						}
					}
				}
				// In "zrusenie" mode, reaching this point means every candidate was skipped, so an
				// empty array is returned.
				if (__Usual.__InexactEquals(pDruh, "zrusenie"))
				{
					return epole;
				}
				// npocetx is the record count of the last property queried. The address and type
				// fields also hold that property's values.
				if (npocetx > 0 && Empty(gpole)) // v TELVEREL nema platne nehnutelnosti
				{
					AAdd(gpole, new __Array(new __Usual[] {
						"()",
						"(" + cNehadresa + ")",
						"(" + cTypNehnutelnosti + ")",
						"(" + XCore.AllTrim(Str(nIdSubjektErp)) + ")",
						"(iba neplatná)",
						"(" + XCore.AllTrim(Str(npocetOsob)) + ")",
						"(" + cPlatnostod + ")",
						"(" + cPlatnostdo + ")",
						"(" + cNehnutelnostKoniecPl + ")" }));
				}
				// No pairs were collected, for example when the subject has no entries or the
				// DajSubjekt call failed. nIdSubjektErp is then still 0.
				if (Empty(dpole)) // v TELVEREL nema nehnutelnosti
				{
					AAdd(gpole, new __Array(new __Usual[] {
						"()",
						"()",
						"()",
						"(" + XCore.AllTrim(Str(nIdSubjektErp)) + ")",
						"(neexistuje)",
						"(0)",
						"()",
						"()",
						"()",
						"()" }));
				}
				return gpole;
			}
			// Any other pSubjekt value, including NIL, is logged and yields NIL.
			UTILDZN.Functions.OZT("Telverel_DajSubjekt", "Neznámy parameter " + pSubjekt);
			return __Usual._NIL;
		}

		/// <summary>
		/// Linear scan of the parallel arrays. It returns true when one index holds an equal id and
		/// a flat number of the same length. Example: dpole {45}, fpole {"2"}: (45,"2") is found,
		/// (45,"21") is not.
		/// </summary>
		private static bool Telverel_ObsahujePar(__Array dpole, __Array fpole, int ident_kod, string cNeh_byt)
		{
			for (int nj = 0; nj < Len(dpole); nj++)
			{
				if (__Usual.__InexactEquals(dpole[nj], ident_kod) && __Usual.__InexactEquals(fpole[nj], cNeh_byt) && Len(fpole[nj]) == Len(cNeh_byt))
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Reads the named instance variable from the wrapped object through IVarGet.
		/// </summary>
		private static __Usual Telverel_Vlastnost(__Usual oObjekt, string cVlastnost)
		{
			return IVarGet(__Usual.ToObject(oObjekt), cVlastnost);
		}

		/// <summary>
		/// Only NIL is replaced by the default; values such as 0 or "" are returned as they are.
		/// For example, a missing StavSpoplatNehnutelnosti becomes 2.
		/// </summary>
		private static __Usual Telverel_Vlastnost(__Usual oObjekt, string cVlastnost, __Usual uPredvolena)
		{
			__Usual uHodnota = Telverel_Vlastnost(oObjekt, cVlastnost);
			return __Usual.__InexactEquals(uHodnota, __Usual._NIL) ? uPredvolena : uHodnota;
		}
	}
}
