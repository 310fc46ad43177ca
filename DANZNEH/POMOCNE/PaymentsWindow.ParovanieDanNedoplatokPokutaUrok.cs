/*
 * Commands of the payments form that split the current payment or pair it with one item chosen in
 * a browser. Each pairing command reads the payer from the server and refuses in the list view, in
 * read-only mode without the pairing right, and for the payer G_NEZNAMY_9. It then takes the
 * selected row of the matching auData array, which supplies the id, amount, reason, kind and extra
 * values. These go to Paruj with a code: "6" from the instalments, "9" from the arrears, "8" from
 * the fines and "7" from the sanction interest. Afterwards the owner window refreshes its data and
 * PridajListBoxy reloads the lists.
 */
using XSharp;
using System.Runtime.CompilerServices;
using VO;
using XSharp.RDD.Enums;
using static XSharp.Core.Functions;
using static XSharp.RT.Functions;
using static Global.Functions;
using static UTILDZN.Functions;
using static TALMELOR.Functions;
using static POMOCNE.Functions;

public partial class PaymentsWindow : DataWindow
{
	public virtual __Usual Užívateľ__11(params __Usual[] args)
	{
		// Record number, payer and amount are read before anything changes, so the re-read below
		// returns to this same record.
		__Usual rodCislo = AllTrim(Str(IVarGet(__Usual.ToObject(Server), "rodcis")));
		__Usual RECN = IVarGet(__Usual.ToObject(Server), "RECNO");
		__Usual nCiastka = IVarGet(__Usual.ToObject(Server), "suma");
		string cText = "";
		string cTextUpozornenia = "";
		// CelkovyPohlad chooses between splitting every payment of the window, after the user
		// confirms, and splitting only the current one.
		bool lRozdelitPlatbu = (bool)POMOCNE.Functions.CelkovyPohlad();

		if (lRozdelitPlatbu)
		{
			if ((bool)OznamOtazka("Celkový pohľad", "Chceš hromadné rozdelenie úhrad ?"))
			{
				if (G_ROZDEL == 2)
				{
					// Without arguments, RozdelenieDzn2013 covers the whole query of the window,
					// and it runs only when G_ROZDEL is 2.
					RozdelenieDzn2013();
				}
				// The re-read and the list refresh happen only after confirmation; declining
				// leaves the form untouched.
				SP4_ReOpenPomSQL(RECN, __Usual._NIL, __Usual._NIL, __Usual._NIL, this);
				PridajListBoxy();
			}
		}
		else
		{
			cText = AllTrim((string)Send(Server, "FIELDGET", FormFieldSymbols._druh));
			cTextUpozornenia = AllTrim(Str(Send(Server, "FIELDGET", FormFieldSymbols._rodcis1)));
			if (G_ROZDEL == 2)
			{
				// RozdelenieDzn2013 reads only the leading true; the payer, amount and kind after
				// it are not used there.
				RozdelenieDzn2013(true, rodCislo, cTextUpozornenia, nCiastka, __Usual._NIL, __Usual._NIL, __Usual._NIL, cText);
			}
			// The re-read happens whatever G_ROZDEL is, so the form always shows the row as
			// stored.
			SP4_ReOpenPomSQL(RECN, __Usual._NIL, __Usual._NIL, __Usual._NIL, this);
			PridajListBoxy();
		}
		return __Usual._NIL;
	}

	public virtual __Usual Užívateľ__2(params __Usual[] args)
	{
		//splátka
		__Usual rodCislo = AllTrim(Str(Send(Server, "FIELDGET", FormFieldSymbols._rodcis)));
		__Usual drusploz = 0;
		__Float spozn;
		string cBezdovod_UO = "";
		int druh = 0;
		int nCount;
		__Array row;
		__Float nZaklDanPP = default;
		__Float nZaklDanNM = default;
		__Float nZaklDanEOt = default;
		__Float nZaklDanNP = default;
		__Float nZaklDanVHP = default;
		__Float nZaklDanOO = default;

		// Pairing acts on one record, so the list view is refused before anything else is read or
		// written.
		if ((__Symbol)CurrentView == FormFieldSymbols._browseview)
		{
			OZT("Oznam", "Párovanie je možné iba v obrazovkovom režime");
			return __Usual._NIL;
		}
		if (G_IbaCitanie)
		{
			if (!GParovaniePreIbaCitanie)
			{
				OZT("Oznam", "Iba čítanie");
				return __Usual._NIL;
			}
		}
		if (rodCislo == G_NEZNAMY_9)
		{
			OZT("Oznam", G_NEZNAMY_9);
			return __Usual._NIL;
		}
		// Without instalments, G_DANZNEHN offers to create a zero instalment in the database and a
		// matching row in auDataSplView; otherwise the command stops here.
		if (Len(auDataSplView) == 0)
		{
			if (G_DANZNEHN)
			{
				if (!(bool)OznamOtazka(rodCislo, "Poplatník nemá daň, chceš vytvoriť nulovú splátku ?"))
				{
					return __Usual._NIL;
				}
				InsertNulovejSplatky(rodCislo, CheckCorrect.Value, EnterpriseEdit.Value);
				// The kind follows G_ROZDEL: 2 gives 1, 31 gives 2, 23 gives 3 and 24 gives 4. Any
				// other value keeps 0, and the reason then ends after the dash.
				if (G_ROZDEL == 2)
				{
					druh = 1;
					cBezdovod_UO = "Daň z nehnuteľností";
				}
				else if (G_ROZDEL == 31)
				{
					druh = 2;
					cBezdovod_UO = "PES";
				}
				else if (G_ROZDEL == 23)
				{
					druh = 3;
					cBezdovod_UO = "Automaty predajné";
				}
				else if (G_ROZDEL == 24)
				{
					druh = 4;
					cBezdovod_UO = "Automaty nevýherné";
				}
				// The added row has id 0 and ten elements, matching the layout read below: id,
				// amount, reason, kind and six tax bases.
				AAdd(auDataSplView, new __Array(new __Usual[] { 0, 0, "Nulová splátka-" + cBezdovod_UO, druh, 0, 0, 0, 0, 0, 0 }));
			}
			else
			{
				OZT(rodCislo, "Poplatník nemá daň");
				return __Usual._NIL;
			}
		}
		// SelectionFirstRow is 1-based, and 0 means no selection.
		nCount = (int)oDCsplview.SelectionFirstRow();
		if (nCount == 0)
		{
			// With no selection, a first row with id 0, such as the zero instalment just added, is
			// taken as row 1. Any other list needs an explicit choice.
			if (((__Array)auDataSplView[0])[0] == 0)
			{
				nCount = 1;
			}
			else
			{
				OZT("Upozornenie", "Vyber konkrétnu položku pre párovanie");
				return __Usual._NIL;
			}
		}
		row = (__Array)auDataSplView[nCount - 1];
		drusploz = row[0];
		spozn = (__Float)row[1];
		cBezdovod_UO = (string)row[2];
		// An empty reason in the row falls back to the form's description.
		if (Empty(cBezdovod_UO))
		{
			cBezdovod_UO = (string)oDCPOPIS.Value;
		}
		// Under this version setting, a description containing "EX" in any letter case replaces
		// the reason.
		if (__StringEquals(G_VERSION, "Staré Mesto"))
		{
			if (At("EX", Upper((string)oDCPOPIS.Value)) != 0)
			{
				cBezdovod_UO = (string)oDCPOPIS.Value;
			}
		}
		if (At("", cBezdovod_UO) != 0)
		{
			druh = 13;
		}
		else
		{
			if (!G_DANZNEHN)
			{
				druh = (int)row[3];
			}
		}
		if (G_DANZNEHN)
		{
			// From 2013 on, the kind and all six bases come from the selected row, and Paruj gets
			// the long form of the call.
			if (Val(G_ROK) >= 2013)
			{
				druh = (int)row[3];
				nZaklDanPP = (__Float)row[4];
				nZaklDanNM = (__Float)row[5];
				nZaklDanEOt = (__Float)row[6];
				nZaklDanNP = (__Float)row[7];
				nZaklDanVHP = (__Float)row[8];
				nZaklDanOO = (__Float)row[9];
			}
			else
			{
				// Before 2013, only three bases are passed, and they are taken from the first row
				// of the list whatever row was selected.
				nZaklDanPP = (__Float)((__Array)auDataSplView[0])[4];
				nZaklDanNM = (__Float)((__Array)auDataSplView[0])[5];
				nZaklDanEOt = (__Float)((__Array)auDataSplView[0])[6];
			}

			if (Val(G_ROK) >= 2013)
			{
				Paruj(drusploz, spozn, "6", cBezdovod_UO, druh, __Usual._NIL, __Usual._NIL, __Usual._NIL, __Usual._NIL, nZaklDanPP, nZaklDanNM, nZaklDanEOt, nZaklDanNP, nZaklDanVHP, nZaklDanOO);
			}
			else
			{
				Paruj(drusploz, spozn, "6", cBezdovod_UO, druh, __Usual._NIL, __Usual._NIL, __Usual._NIL, __Usual._NIL, nZaklDanPP, nZaklDanNM, nZaklDanEOt);
			}
		}
		else
		{
			Paruj(drusploz, spozn, "6", cBezdovod_UO, druh);
		}

		// Instalments are refreshed by the payer text, and the other totals by its numeric value.
		// Fees are refreshed only outside G_DANZNEHN.
		Send(this.Owner, "AktualizujSplatky", rodCislo);
		Send(this.Owner, "AktualizujNedoplatok", Val((string)rodCislo));
		Send(this.Owner, "AktualizujDoklady", Val((string)rodCislo));
		if (!G_DANZNEHN)
		{
			Send(this.Owner, "AktualizujPoplatok", Val((string)rodCislo));
		}
		PridajListBoxy();
		return __Usual._NIL;
	}

	public virtual __Usual Užívateľ__3(params __Usual[] args)
	{
		__Usual rodCislo = AllTrim(Str(Send(Server, "FIELDGET", FormFieldSymbols._rodcis)));
		__Usual drusploz = 0;
		__Usual spozn = 0;
		string cBezdovod_UO = "";
		string cText = "";
		string cKomentar = "";
		int druh;
		__Float nZaklDanPP;
		__Float nZaklDanNM;
		__Float nZaklDanEOt;
		__Float nZaklDanNP = default;
		__Float nZaklDanVHP = default;
		__Float nZaklDanOO = default;
		int nCount;
		string cPopis = "";
		__Array row;

		if ((__Symbol)CurrentView == FormFieldSymbols._browseview)
		{
			OZT("Oznam", "Párovanie je možné iba v obrazovkovom režime");
			return __Usual._NIL;
		}
		if (G_IbaCitanie)
		{
			if (!GParovaniePreIbaCitanie)
			{
				OZT("Oznam", "Iba čítanie");
				return __Usual._NIL;
			}
		}
		if (rodCislo == G_NEZNAMY_9)
		{
			OZT("Oznam", G_NEZNAMY_9);
			return __Usual._NIL;
		}
		// An arrears row holds the id in [0], the amount in [1], the text in [2], the reason in
		// [3] and the kind in [4]; the tax bases start at [6].
		if (Len(auDataNedoplView) == 0)
		{
			OZT(rodCislo, "Poplatník nemá nedoplatok");
			return __Usual._NIL;
		}
		// Unlike instalments, arrears have no automatic choice, so no selection always stops the
		// command.
		nCount = (int)oDCnedoplview.SelectionFirstRow();
		if (nCount == 0)
		{
			OZT("Upozornenie", "Vyber konkrétnu položku pre párovanie");
			return __Usual._NIL;
		}
		else
		{
			row = (__Array)auDataNedoplView[nCount - 1];
			drusploz = row[0];
			spozn = row[1];
			cBezdovod_UO = (string)row[3];
			if (__StringEquals(G_VERSION, "Staré Mesto"))
			{
				if (At("EX", Upper((string)oDCPOPIS.Value)) != 0)
				{
					cBezdovod_UO = (string)oDCPOPIS.Value;
				}
			}
			cText = (string)row[2];
			// Under this version setting, NaplnPopisNedopl joins the reason with the row's text
			// and cuts the result to 100 characters.
			if (__StringEquals(G_VERSION, "Velrifen"))
			{
				cBezdovod_UO = (string)NaplnPopisNedopl(cBezdovod_UO, cText, G_FORMAT[0], G_DANZNEHN);
			}
			druh = (int)row[4];
			if (G_DANZNEHN)
			{
				nZaklDanPP = (__Float)row[6];
				nZaklDanNM = (__Float)row[7];
				nZaklDanEOt = (__Float)row[8];
				// Years from 2013 add three more bases in [9] to [11], and years from 2015 also
				// read [13], so such rows need at least 14 elements. For example, in 2014 the six
				// bases are passed and cPopis stays empty.
				if (Val(G_ROK) >= 2013)
				{
					nZaklDanNP = (__Float)row[9];
					nZaklDanVHP = (__Float)row[10];
					nZaklDanOO = (__Float)row[11];
				}
				if (Val(G_ROK) >= 2015)
				{
					cPopis = (string)row[13];
				}
				if (Val(G_ROK) >= 2013)
				{
					// cKomentar is still empty here; it is filled only in the branch outside
					// G_DANZNEHN.
					Paruj(drusploz, spozn, "9", cBezdovod_UO, druh, __Usual._NIL, __Usual._NIL, __Usual._NIL, __Usual._NIL, nZaklDanPP, nZaklDanNM, nZaklDanEOt, nZaklDanNP, nZaklDanVHP, nZaklDanOO, cKomentar, cPopis);
				}
				else
				{
					Paruj(drusploz, spozn, "9", cBezdovod_UO, druh, __Usual._NIL, __Usual._NIL, __Usual._NIL, __Usual._NIL, nZaklDanPP, nZaklDanNM, nZaklDanEOt);
				}
			}
			else
			{
				// Outside G_DANZNEHN, a row of 13 or more elements carries a comment in [12],
				// which goes to the sixteenth argument of Paruj; shorter rows use the short call.
				if (Len(auDataNedoplView[nCount - 1]) >= 13)
				{
					cKomentar = (string)row[12];
					Paruj(drusploz, spozn, "9", cBezdovod_UO, druh, __Usual._NIL, __Usual._NIL, __Usual._NIL, __Usual._NIL, __Usual._NIL, __Usual._NIL, __Usual._NIL, __Usual._NIL, __Usual._NIL, __Usual._NIL, cKomentar);
				}
				else
				{
					Paruj(drusploz, spozn, "9", cBezdovod_UO, druh);
				}
			}
		}

		Send(this.Owner, "AktualizujNedoplatok", Val((string)rodCislo));
		Send(this.Owner, "AktualizujDoklady", Val((string)rodCislo));
		if (!G_DANZNEHN)
		{
			Send(this.Owner, "AktualizujPoplatok", Val((string)rodCislo));
		}
		Send(this.Owner, "AktualizujSplatky", rodCislo);
		PridajListBoxy();

		return __Usual._NIL;
	}

	public virtual __Usual Užívateľ__4(params __Usual[] args)
	{
		__Usual rodCislo = AllTrim(Str(Send(Server, "FIELDGET", FormFieldSymbols._rodcis)));
		__Usual drusploz = 0;
		__Usual spozn = 0;
		string cBezdovod_UO = "";
		int nCount;
		int druh;
		__Array row;

		if ((__Symbol)CurrentView == FormFieldSymbols._browseview)
		{
			OZT("Oznam", "Párovanie je možné iba v obrazovkovom režime");
			return __Usual._NIL;
		}
		if (G_IbaCitanie)
		{
			if (!GParovaniePreIbaCitanie)
			{
				OZT("Oznam", "Iba čítanie");
				return __Usual._NIL;
			}
		}
		if (rodCislo == G_NEZNAMY_9)
		{
			OZT("Oznam", G_NEZNAMY_9);
			return __Usual._NIL;
		}
		if (Len(auDataPokutyView) == 0)
		{
			OZT(rodCislo, "Poplatník nemá pokutu");
			return __Usual._NIL;
		}
		// Fines are chosen in BrowsePenalties, and its selected row indexes auDataPokutyView. The
		// row gives the id, amount, reason and kind in its first four elements.
		nCount = (int)BrowsePenalties.SelectionFirstRow();
		if (nCount == 0)
		{
			OZT("Upozornenie", "Vyber konkrétnu položku pre párovanie");
			return __Usual._NIL;
		}
		else
		{
			row = (__Array)auDataPokutyView[nCount - 1];
			drusploz = row[0];
			spozn = row[1];
			cBezdovod_UO = (string)row[2];
			druh = (int)row[3];
			Paruj(drusploz, spozn, "8", cBezdovod_UO, druh);
		}

		// After pairing a fine, the fines are refreshed first, then instalments, arrears, fees
		// outside G_DANZNEHN, and documents.
		Send(this.Owner, "AktualizujPokutu", Val((string)rodCislo));
		Send(this.Owner, "AktualizujSplatky", rodCislo);
		Send(this.Owner, "AktualizujNedoplatok", Val((string)rodCislo));
		if (!G_DANZNEHN)
		{
			Send(this.Owner, "AktualizujPoplatok", Val((string)rodCislo));
		}
		Send(this.Owner, "AktualizujDoklady", Val((string)rodCislo));
		PridajListBoxy();
		return __Usual._NIL;
	}

	public virtual __Usual Užívateľ__5(params __Usual[] args)
	{
		__Usual rodCislo = AllTrim(Str(Send(Server, "FIELDGET", FormFieldSymbols._rodcis)));
		__Usual drusploz = 0;
		__Usual spozn = 0;
		string cBezdovod_UO = "";
		string cUrl = "";
		string cDatKom = "";
		int nCount;
		int druh;
		__Array row;

		if ((__Symbol)CurrentView == FormFieldSymbols._browseview)
		{
			OZT("Oznam", "Párovanie je možné iba v obrazovkovom režime");
			return __Usual._NIL;
		}
		if (G_IbaCitanie)
		{
			if (!GParovaniePreIbaCitanie)
			{
				OZT("Oznam", "Iba čítanie");
				return __Usual._NIL;
			}
		}
		if (rodCislo == G_NEZNAMY_9)
		{
			OZT("Oznam", G_NEZNAMY_9);
			return __Usual._NIL;
		}
		if (Len(auDataPenaleView) == 0)
		{
			OZT(rodCislo, "Poplatník nemá sankčný úrok");
			return __Usual._NIL;
		}
		// Sanction interest is chosen in oDCpenaleview over auDataPenaleView, with the same
		// 1-based selection where 0 stops the command.
		nCount = (int)oDCpenaleview.SelectionFirstRow();
		if (nCount == 0)
		{
			OZT("Upozornenie", "Vyber konkrétnu položku pre párovanie");
			return __Usual._NIL;
		}
		else
		{
			row = (__Array)auDataPenaleView[nCount - 1];
			drusploz = row[0];
			spozn = row[1];
			cBezdovod_UO = (string)row[2];
			druh = (int)row[3];
			// Element [5] is trimmed as text and [6] is turned into text by Str. They go in the
			// sixteenth and seventeenth positions of Paruj, the same positions the arrears command
			// uses for its comment and description; [4] is not read.
			cUrl = AllTrim((string)row[5]);
			cDatKom = AllTrim(Str(row[6]));
			Paruj(drusploz, spozn, "7", cBezdovod_UO, druh, __Usual._NIL, __Usual._NIL, __Usual._NIL, __Usual._NIL, __Usual._NIL, __Usual._NIL, __Usual._NIL, __Usual._NIL, __Usual._NIL, __Usual._NIL, cUrl, cDatKom);
		}
		// The refresh starts with the sanction interest and then covers instalments, arrears, fees
		// outside G_DANZNEHN, and documents.
		Send(this.Owner, "AktualizujPenale", Val((string)rodCislo));
		Send(this.Owner, "AktualizujSplatky", rodCislo);
		Send(this.Owner, "AktualizujNedoplatok", Val((string)rodCislo));
		if (!G_DANZNEHN)
		{
			Send(this.Owner, "AktualizujPoplatok", Val((string)rodCislo));
		}
		Send(this.Owner, "AktualizujDoklady", Val((string)rodCislo));
		PridajListBoxy();
		return __Usual._NIL;
	}
}
