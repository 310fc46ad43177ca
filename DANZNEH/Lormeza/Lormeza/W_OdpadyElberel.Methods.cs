/*
 * These window methods recalculate a fee, either for every row of a SQL select or for the single
 * record shown in the form. CelkPrepocet walks the selected rows. For each row it has
 * F2_CaseFormat fill a format object, compares the stored p_dan with that object's PrepocetDane
 * result, and writes back, logs to the journal and commits any row that differs.
 * prepocetDaneElberel works out one record from the form controls and the G_A_* parameter arrays.
 * PreValidate sets which controls are visible when the form opens. Rôzne_Nová_veta inserts a row
 * and opens it for editing.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using XSharp;
using VO;
using RT = XSharp.RT.Functions;
using Core = XSharp.Core.Functions;

namespace Lormeza
{
	public partial class W_OdpadyElberel : DataWindow
	{
		public virtual __Usual CelkPrepocet(params __Usual[] args)
		{
			int pocetArg = args == null ? 0 : args.Length;
			__Usual pstring = pocetArg >= 1 ? args[0] : __Usual._NIL;
			if (pstring.IsNil) pstring = XSharp.RT.Functions.IVarGet(__Usual.ToObject(Server), "SQLString"); // the menu item passes no select: the window's rows
			__Usual IbaKontrola = pocetArg >= 2 ? args[1] : __Usual._NIL;
			__Usual BezDialogu = pocetArg >= 3 ? args[2] : __Usual._NIL;
			string psuma = "", psp_cd = "", psporov_txt = "", otxt = "";
			__Float pdane, pnul;
			int pcky, npoc, sp_rodcis, sp_x;
			object oDlgPrepocet;
			__Usual oOznam, oFormat;
			SQLSelect oSel;

			sp_x = 0;
			psporov_txt = psuma + "   " + RT.DToC(RT.Today()) + "   " + Core.Time() + "\r\n\r\n";
			psporov_txt = psporov_txt + "   VS          Pôv.daň         Nová daň          Rozdiel Dátum oslob. Osl.suma\r\n\r\n";
			pdane = 0.0;
			pnul = 0.0;

			oFormat = Functions.F2_CaseFormat(Global.Functions.G_FORMAT[0], "init");
			psuma = (string)(Global.Functions.G_FORMAT[0] + "- celkový prepočet");

			// When BezDialogu is true, no dialog is shown and the mode is "Vsetky", which sends
			// every row to the update branch below, changed or not.
			if (!RT.IsNil(BezDialogu) && (bool)BezDialogu)
			{
				psp_cd = "Vsetky";
			}
			else
			{
				oDlgPrepocet = new DialogPrepocet(new __Usual(this), Global.Functions.G_FORMAT[0]);

				if (!RT.IsNil(IbaKontrola) && (bool)IbaKontrola)
				{
					RT.Send(new __Usual(oDlgPrepocet), "IbaKontrola");
				}

				RT.Send(new __Usual(oDlgPrepocet), "show");

				// Choosing "Navrat" in the dialog ends the method before any query runs.
				if (RT.IVarGet(oDlgPrepocet, "eDialogprepocet") == "Navrat")
				{
					return __Usual._NIL;
				}

				psp_cd = (string)RT.IVarGet(oDlgPrepocet, "eDialogprepocet");
			}

			oSel = new SQLSelect(pstring, new __Usual(Global.Functions.oSpojenie1));
			oSel.Execute();

			// If the select failed, the method returns before the progress window is created, so
			// there is nothing to close.
			if (!(bool)Utilities.Functions.ShowSelError_xide(false, false, new __Usual(oSel)))
			{
				return __Usual._NIL;
			}

			pcky = 0;
			npoc = (int)oSel.RecCount;
			oOznam = new __Usual(new TestOznam(new __Usual(Global.Functions.oShellOkno)));
			RT.Send(oOznam, "Info", RT.Str(pcky, 6) + "/" + RT.Str(npoc, 6), psuma);
			RT.Send(oOznam, "show");

			while (!(bool)oSel.EoF)
			{
				pcky++;
				sp_rodcis = (int)oSel.FIELDGET(FieldSymbols._rodcis);

				Functions.F2_CaseFormat(Global.Functions.G_FORMAT[0], "napln", oFormat, new __Usual(oSel));

				pdane = (__Float)oSel.FIELDGET(FieldSymbols._p_dan);
				pnul = (__Float)RT.Send(oFormat, "PrepocetDane", IbaKontrola);

				// The progress text is refreshed only on rows 20, 40, 60 and so on, not on every
				// row.
				if (pcky % 20 == 0)
				{
					RT.Send(oOznam, "Info", RT.Str(pcky, 6) + "/" + RT.Str(npoc, 6), psuma);
				}

				// Both values go through Str with two decimals, so amounts that match to the cent
				// count as unchanged. Stored 12.30 against recalculated 12.30 skips the row unless
				// the mode is "Vsetky".
				if (RT.Str(pdane, 15, 2) != RT.Str(pnul, 15, 2) || RT.__StringEquals(psp_cd, "Vsetky"))
				{
					if (sp_rodcis != oSel.FIELDGET(FieldSymbols._rodcis))
					{
						otxt = "VS databázy:" + Core.AllTrim(RT.Str(sp_rodcis)) + "  VS okna:" + Core.AllTrim(RT.Str(oSel.FIELDGET(FieldSymbols._rodcis))) + "\n";
						Utilities.Functions.OZT("!!! Chyba pri celk.prepočte - rozdielne údaje databázy a okna (VS)", otxt);
						sp_x++;
						// The break still lets Close and EndWindow run below, and because sp_x is
						// now nonzero the report is shown afterwards.
						break;
					}

					// With IbaKontrola true the rows are only compared: there is no update, no
					// journal entry and no commit.
					if (!(!RT.IsNil(IbaKontrola) && (bool)IbaKontrola))
					{
						Functions.F2_CaseFormat(Global.Functions.G_FORMAT[0], "update", oFormat, new __Usual(oSel));
						// The journal gets the new amount pnul and the old amount pdane, and each
						// row is committed on its own.
						RT.Send(Owner, "P_Zurnal", oSel.FIELDGET(FieldSymbols._tmst), Global.Functions.CCODE,
							oSel.FIELDGET(FieldSymbols._rodcis), "U", "M",
							Global.Functions.G_FORMAT[0], pnul, __Usual._NIL,
							pdane);
						RT.Send(new __Usual(Global.Functions.oShellOkno), "commit");
					}

					// Only users without G_PRIVILEG get a report line and a count in sp_x. For
					// privileged users sp_x stays zero, so the message at the end is the no-fault
					// one even when rows changed.
					if (!Global.Functions.G_PRIVILEG)
					{
						sp_x++;
						psporov_txt = psporov_txt + RT.Str(oSel.FIELDGET(FieldSymbols._rodcis), 7) + "  " + RT.Str(pdane, 15, 2) + "  " + RT.Str(pnul, 15, 2) + "  " + RT.Str(pdane - pnul, 15, 2) + "\r\n";
					}
				}

				oSel.Skip();
			}

			oSel.Close();

			RT.Send(oOznam, "EndWindow", true);

			if (sp_x == 0)
			{
				Utilities.Functions.OZT("Kontrola", "Bez závad");
			}
			else
			{
				// The report text is shown only in dialog mode. In BezDialogu mode a nonzero sp_x
				// shows nothing.
				if (!(!RT.IsNil(BezDialogu) && (bool)BezDialogu))
				{
					Utilities.Functions.ZobrazCezWrite(psporov_txt);
				}
			}

			return __Usual._NIL;
		}

		public virtual __Usual prepocetDaneElberel(params __Usual[] args)
		{
			int pocetArg = args == null ? 0 : args.Length;
			__Usual BezZapisu = pocetArg >= 1 ? args[0] : __Usual._NIL;
			__Usual poz = pocetArg >= 2 ? args[1] : __Usual._NIL;
			int d1, d365;
			int mnozstvo, stolicky;
			__Float dane, prirazka, uhrp_dan, zvysp_dan;
			int perc, perc30, pocNad, pocetNad;
			__Float sadzba;
			__Date od, @do;
			__Float poplatok, p_dan;
			string POZ_TERMIN = "";
			string typ_odpad = "";

			mnozstvo = (int)oDCmnozstvo.Value;
			stolicky = (int)oDCstolicky.Value;
			typ_odpad = (string)oDCtyp_odpad.Value;
			sadzba = (__Float)oDCsadzba.Value;
			pocNad = (int)oDCPocetNadob.Value;
			pocetNad = (int)oDCpoc_nadob.Value;
			dane = (__Float)oDCulava.Value;
			perc = (int)oDCperc.Value;
			perc30 = (int)oDCperc30.Value;
			prirazka = (__Float)oDCprirazka.Value;
			zvysp_dan = (__Float)oDCzvysp_dan.Value;
			uhrp_dan = (__Float)oDCuhrp_dan.Value;
			poplatok = (__Float)oDCP_DAN.Value;

			@do = (__Date)oDCdo1.Value;
			od = (__Date)oDCod1.Value;

			// d365 is the number of days in the year G_ROK, counting both ends. 31.12 minus 01.01
			// is 364, plus 1 gives 365, or 366 in a leap year.
			d365 = (int)(RT.CToD("31.12." + Global.Functions.G_ROK) - RT.CToD("01.01." + Global.Functions.G_ROK)) + 1;
			// d1 counts both ends of the period. For 01.07 to 31.12 that is 183 + 1 = 184 days.
			d1 = (int)(@do - od) + 1;

			// poz is a 1-based position in the G_A_* arrays. The term, quantity and rate always
			// come from those arrays, overriding the form values read above. stolicky and pocNad
			// fall back to the arrays only when they are zero.
			POZ_TERMIN = Core.Lower((string)Global.Functions.G_A_POPIS[(int)poz - 1]);
			mnozstvo = (int)Global.Functions.G_A_PARAM1[(int)poz - 1];
			sadzba = (__Float)Global.Functions.G_A_ZAKL[(int)poz - 1];
			if (stolicky == 0)
			{
				stolicky = (int)Global.Functions.G_A_PARAM2[(int)poz - 1];
			}
			if (pocNad == 0)
			{
				pocNad = (int)Global.Functions.G_A_OBYV[(int)poz - 1];
			}

			// For the term "z1" the fee already entered on the form is kept as the base and not
			// recomputed from rate and containers. While it is still the total the last recalculation
			// wrote there with a surcharge or discount, the base it took them of (oDCpoplatok) is kept
			// instead, so they are not applied again.
			if (RT.__StringEquals(POZ_TERMIN, "z1"))
			{
				if ((prirazka != 0 || dane != 0) && poplatok == (__Float)Utilities.Functions.EuroOdsekni((__Float)oDCpoplatok.Value + prirazka - dane))
				{
					poplatok = (__Float)oDCpoplatok.Value;
				}
				p_dan = poplatok;
			}
			else
			{
				// When the period is exactly the whole year, the rate is not prorated. Example:
				// sadzba 50 and pocetNad 2 give 100.
				if (RT.DToC(@do) == "31.12." + Global.Functions.G_ROK && RT.DToC(od) == "01.01." + Global.Functions.G_ROK)
				{
					p_dan = (__Float)Utilities.Functions.EuroOdsekni(sadzba * pocetNad);
				}
				else
				{
					// For part of a year, 50 × 2 / 365 × 184 ≈ 50.41 before EuroOdsekni.
					p_dan = (__Float)Utilities.Functions.EuroOdsekni(sadzba * pocetNad / d365 * d1);
				}
				poplatok = p_dan;
			}

			if (perc30 > 0)
			{
				// A positive perc30 replaces any entered surcharge with that percentage of the
				// base. For example, 10% of 100 is 10, which makes the total 110.
				prirazka = p_dan / 100 * perc30;
			}

			if (prirazka != 0)
			{
				poplatok = p_dan + prirazka;
			}

			if (perc > 0)
			{
				// A positive perc likewise replaces the entered discount. With a base of 100, a
				// surcharge of 10 and a perc of 20, the total is 100 + 10 − 20 = 90.
				dane = p_dan / 100 * perc;
			}

			if (dane != 0)
			{
				if (RT.Abs(dane) > RT.Abs(p_dan))
				{
					// A discount larger than the base, in absolute value, is rejected and set to
					// zero. The total then keeps the base plus any surcharge.
					Utilities.Functions.OZT("Chyba", "Zadaná úľava nesmie byť väčšia ako vyrubený poplatok");
					dane = 0.0;
				}
				else
				{
					// The total keeps any surcharge from the step above, so when both a
					// surcharge and a discount apply, both are reflected in poplatok.
					poplatok = p_dan + prirazka - dane;
				}
			}

			//by asi nemalo nastat, ale pre istotu
			poplatok = (__Float)Utilities.Functions.EuroOdsekni(poplatok);
			zvysp_dan = poplatok - uhrp_dan;

			// With no BezZapisu argument, every result is written into the controls and the
			// displayed P_DAN is returned. With any value given, only the rounded total is
			// returned and the form is left untouched.
			if (RT.IsNil(BezZapisu))
			{
				oDCpocet.Value = d1;
				oDCPocetNadob.Value = pocNad;
				oDCpoc_nadob.Value = pocetNad;
				oDCtyp_odpad.Value = typ_odpad;
				oDCsadzba.Value = sadzba;
				oDCmnozstvo.Value = mnozstvo;
				oDCPocetNadob.Value = pocNad;
				oDCstolicky.Value = stolicky;
				oDCulava.Value = dane;
				oDCperc.Value = perc;
				oDCperc30.Value = perc30;
				oDCprirazka.Value = prirazka;
				// oDCpoplatok receives the base without surcharge or discount, which is the value
				// the "z1" branch above compares against on the next run.
				oDCpoplatok.Value = p_dan;
				oDCzvysp_dan.Value = Utilities.Functions.EuroOdsekni(zvysp_dan);
				oDCuhrp_dan.Value = uhrp_dan;
				oDCP_DAN.Value = Utilities.Functions.EuroOdsekni(poplatok);
				oDCspolu.Value = Utilities.Functions.EuroOdsekni(zvysp_dan);
				return oDCP_DAN.Value;
			}
			else
			{
				return Utilities.Functions.EuroOdsekni(poplatok);
			}
		}

		public override __Usual PreValidate(params __Usual[] args)
		{
			base.PreValidate();

			// A record with a zero or NIL RODCIS gets no visibility setup and no recalculation.
			if (oDCRODCIS.Value == 0 || RT.IsNil(oDCRODCIS.Value))
			{
				return new __Usual(this);
			}
			else
			{
				// The discount fields and their labels are visible only when a discount amount or
				// a discount percentage is present.
				if (oDCulava.Value != 0 || oDCperc.Value != 0)
				{
					oDCulava.Show();
					oDCperc.Show();
					oDCtxtperc.Show();
					oDCdatstorno.Show();
					oDCFixedText22.Show();
					oDCFixedText24.Show();
				}
				else
				{
					oDCulava.Hide();
					oDCdatstorno.Hide();
					oDCperc.Hide();
					oDCtxtperc.Hide();
					oDCFixedText22.Hide();
					oDCFixedText24.Hide();
				}

				if (Caption == "[Odpady-oprava]")
				{
					// In the "[Odpady-oprava]" caption mode, a checked korekcia makes the base fee
					// editable. The fee is then recalculated and the window is marked as changed.
					// Other captions go to HideShow instead.
					if ((bool)oDCkorekcia.Value)
					{
						oDCpoplatok.ReadOnly = false;
					}
					PrepocetDane();
					BolaZmena = true;
				}
				else
				{
					HideShow();
				}

				return __Usual._NIL;
			}
		}

		public virtual __Usual Rôzne_Nová_veta(params __Usual[] args)
		{
			RT.Send(new __Usual(Global.Functions.oHodinyOkno), "Info", "Odpady", "Nová veta");

			// The payer's new row, the list (its Filter dropped) reopened on it.
			if (Utilities.Functions.NovaVetaZoznamu(this, n => Functions.InsOdpadyElberel(n)).Length == 0)
			{
				return __Usual._NIL;
			}

			Rôzne_Oprava();

			RT.Send(new __Usual(Global.Functions.oHodinyOkno), "hide");
			return new __Usual(this);
		}
	}
}
