/*
 * Recalculates the waste-collection fee for one record in this window, and for a whole SQL result
 * set in bulk. PrepocetDane reads the form controls, looks the waste type up in the global
 * parallel tables G_A_POPIS, G_A_DRUH, G_A_PARAM1, G_A_PARAM2, G_A_ZAKL and G_A_OBYV, and derives
 * fee, relief, tax and remaining amount. CelkPrepocet runs a select, loads each row into the
 * object built by F2_CaseFormat "init", and sends it PrepocetDane. Rows whose stored p_dan differs
 * from the result, or every row in "Vsetky" mode, are optionally written back, journaled,
 * committed and listed in a report. PostInit and PreValidate switch between browse and
 * "[Odpady-oprava]" form mode and show the relief controls when relief data exists.
 */
using XSharp;
using Core = XSharp.Core.Functions;
using RT = XSharp.RT.Functions;
using G = Global.Functions;
using Util = Utilities.Functions;

public partial class W_OdpadyEvlaDor : VO.DataWindow
{
	[XSharp.Internal.ClipperCallingConvention(new string[] { "pstring", "IbaKontrola", "BezDialogu" })]
	public virtual __Usual CelkPrepocet(params __Usual[] args)
	{
		int nArgs = args == null ? 0 : args.Length;
		__Usual pstring = nArgs > 0 ? args[0] : __Usual._NIL;
		if (pstring.IsNil) pstring = XSharp.RT.Functions.IVarGet(__Usual.ToObject(Server), "SQLString"); // the menu item passes no select: the window's rows
		__Usual IbaKontrola = nArgs > 1 ? args[1] : __Usual._NIL;
		__Usual BezDialogu = nArgs > 2 ? args[2] : __Usual._NIL;

		__Float celk2, pRegion;
		int pKlucRodCis;
		int nPocetZaznamov = 0;
		string cProgressText = "";
		string cChyba = "";
		string cInfoHeader = "";
		int poz, nRecCount;
		VO.SQLSelect rData1;
		object oProgress, akt, oPrepocetDialog;
		string druh = "";

		// Both flags are true only when the argument was passed and is true; a missing argument
		// counts as false.
		bool lIbaKontrola = !RT.IsNil(IbaKontrola) && (bool)IbaKontrola;
		bool lBezDialogu = !RT.IsNil(BezDialogu) && (bool)BezDialogu;

		// cProgressText is still empty here, so the report header begins with spaces, today's date
		// and the time, then the column titles.
		cInfoHeader = cProgressText + "   " + RT.DToC(RT.Today()) + "   " + Core.Time() + "\r\n\r\n";
		cInfoHeader = cInfoHeader + "   VS          Pôv.daň         Nová daň          Rozdiel Dátum oslob. Osl.suma\r\n\r\n";
		celk2 = 0;
		pRegion = 0;
		// akt is the per-row worker object; the same instance is refilled by "napln" for every row
		// and receives PrepocetDane.
		akt = __Usual.ToObject(Lormeza.Functions.F2_CaseFormat(G.G_FORMAT[0], "init"));
		cProgressText = (string)(G.G_FORMAT[0] + "- celkový prepočet");

		if (lBezDialogu)
		{
			druh = "Vsetky";
		}
		else
		{
			oPrepocetDialog = new DialogPrepocet(this, G.G_FORMAT[0]);
			if (lIbaKontrola)
			{
				RT.__InternalSend(oPrepocetDialog, "IbaKontrola");
			}
			RT.__InternalSend(oPrepocetDialog, "show");
			// If the dialog returns "Navrat", the method exits before any select runs, so nothing
			// is changed.
			if (__Usual.__InexactEquals(RT.IVarGet(oPrepocetDialog, "eDialogprepocet"), "Navrat"))
			{
				return __Usual._NIL;
			}
			druh = (string)RT.IVarGet(oPrepocetDialog, "eDialogprepocet");
		}

		rData1 = new VO.SQLSelect(pstring, G.oSpojenie1);
		rData1.Execute();

		// If ShowSelError_xide reports that the select failed, the method stops before the
		// progress window opens.
		if (!(bool)Util.ShowSelError_xide(false, false, rData1))
		{
			return __Usual._NIL;
		}
		poz = 0;
		nRecCount = (int)rData1.RecCount;
		oProgress = new TestOznam(G.oShellOkno);
		RT.__InternalSend(oProgress, "Info", RT.Str(poz, 6) + "/" + RT.Str(nRecCount, 6), cProgressText);
		RT.__InternalSend(oProgress, "show");

		while (!(bool)rData1.EoF)
		{
			poz = poz + 1;
			pKlucRodCis = (int)rData1.FIELDGET(FieldSymbols._rodcis);
			Lormeza.Functions.F2_CaseFormat(G.G_FORMAT[0], "napln", akt, rData1);
			celk2 = (__Float)rData1.FIELDGET(FieldSymbols._p_dan);
			pRegion = (__Float)RT.__InternalSend(akt, "PrepocetDane", IbaKontrola);
			// The progress text is refreshed only every 20th row, for example at 20/ 150 and 40/
			// 150.
			if (poz % 20 == 0)
			{
				RT.__InternalSend(oProgress, "Info", RT.Str(poz, 6) + "/" + RT.Str(nRecCount, 6), cProgressText);
			}
			// Amounts are compared as 2-decimal strings, so stored 24.00 and computed 24.00 count
			// as equal and the row is skipped unless druh is "Vsetky".
			if (RT.Str(celk2, 15, 2) != RT.Str(pRegion, 15, 2) || RT.__StringEquals(druh, "Vsetky"))
			{
				// pKlucRodCis was read from this row before "napln" and PrepocetDane; if rodcis
				// now differs, both values are reported, the row is counted and the loop stops.
				if (__Usual.__InexactNotEquals(pKlucRodCis, rData1.FIELDGET(FieldSymbols._rodcis)))
				{
					cChyba = "VS databázy:" + Core.AllTrim(RT.Str(pKlucRodCis)) + "  VS okna:" + Core.AllTrim(RT.Str(rData1.FIELDGET(FieldSymbols._rodcis))) + "\n";
					Util.OZT("!!! Chyba pri celk.prepočte - rozdielne údaje databázy a okna (VS)", cChyba);
					nPocetZaznamov = nPocetZaznamov + 1;
					break;
				}

				if (!lIbaKontrola)
				{
					// In write mode each row is updated, journaled with the new value pRegion and
					// the old value celk2, and committed on its own.
					Lormeza.Functions.F2_CaseFormat(G.G_FORMAT[0], "update", akt, rData1);
					RT.__InternalSend(this.Owner, "P_Zurnal", rData1.FIELDGET(FieldSymbols._tmst), G.CCODE, rData1.FIELDGET(FieldSymbols._rodcis), "U", "M", G.G_FORMAT[0], pRegion, __Usual._NIL, celk2);
					RT.__InternalSend(G.oShellOkno, "commit");
				}
				// Rows are counted and added to the report only without G_PRIVILEG; with it set,
				// rows are still updated but the count stays zero.
				if (!G.G_PRIVILEG)
				{
					nPocetZaznamov = nPocetZaznamov + 1;
					cInfoHeader = cInfoHeader + RT.Str(rData1.FIELDGET(FieldSymbols._rodcis), 7) + "  " + RT.Str(celk2, 15, 2) + "  " + RT.Str(pRegion, 15, 2) + "  " + RT.Str(celk2 - pRegion, 15, 2);
					cInfoHeader = cInfoHeader + "\r\n";
				}
			}

			rData1.Skip();
		}

		rData1.Close();

		RT.__InternalSend(oProgress, "EndWindow", true);

		// A zero count shows "Bez závad"; otherwise the report is shown, except in no-dialog mode.
		if (nPocetZaznamov == 0)
		{
			Util.OZT("Kontrola", "Bez závad");
			return __Usual._NIL;
		}
		else
		{
			if (!lBezDialogu)
			{
				Util.ZobrazCezWrite(cInfoHeader);
			}
		}

		return __Usual._NIL;
	}

	[XSharp.Internal.ClipperCallingConvention(new string[] { "oWindow", "iCtlID", "oServer", "uExtra" })]
	public override __Usual PostInit(params __Usual[] args)
	{
		int nArgs = args == null ? 0 : args.Length;
		__Usual uExtra = nArgs > 3 ? args[3] : __Usual._NIL;

		// With no uExtra the window is a browser with the update menu; with one it becomes the
		// edit form, keeping uExtra in oAktBrowser.
		if (RT.IsNil(uExtra))
		{
			RT.__InternalSend(Browser, "SetStandardStyle", 0);
			this.Menu = new Z_UPDATEMENU();
		}
		else
		{
			this.Background = new VO.Brush(new VO.Color(190, 190, 190));
			oAktBrowser = __Usual.ToObject(uExtra);
			this.ViewAs(FieldSymbols._formview);
			this.Menu = new UHRMENU();
			this.Caption = "[Odpady-oprava]";
			NaplnOdpady();
			oCCbtnKoef.Hide();
			HideShow();
			// The relief controls appear when a relief, a percentage or a storno date is set; then
			// P_DAN is read-only and the storno button is hidden.
			if (__Usual.__InexactNotEquals(oDCulava.Value, 0) || __Usual.__InexactNotEquals(oDCperc.Value, 0) || !RT.Empty(oDCdatstorno.Value))
			{
				oDCdatstorno.Show();
				oDCperc.Show();
				oDCtxtperc.Show();
				oDCFixedText24.Show();
				oDCP_DAN.ReadOnly = true;
				oDCulava.ReadOnly = false;
				oDCdatstorno.ReadOnly = false;
				oCCbtnstorno.Hide();
			}
			else
			{
				oDCdatstorno.Hide();
				oDCperc.Hide();
				oDCtxtperc.Hide();
				oDCFixedText24.Hide();
				oCCbtnstorno.Show();
			}
		}
		return __Usual._NIL;
	}

	[XSharp.Internal.ClipperCallingConvention(new string[] { "BezZapisu" })]
	public virtual __Usual PrepocetDane(params __Usual[] args)
	{
		int nArgs = args == null ? 0 : args.Length;
		__Usual BezZapisu = nArgs > 0 ? args[0] : __Usual._NIL;

		string hTypOdpad = "";
		string hdruh = "";
		__Float hsadzba, hulava, hzvysp_dan, huhrp_dan, hpp_dan, poplatok, hpriradz;
		int hPocetNadob, hPocetVriec, hperc, hperc30;
		__Date hDo, hOd;

		int hmnozstvo = (int)oDCmnozstvo.Value;
		int hstolicky = (int)oDCstolicky.Value;
		hTypOdpad = (string)oDCtyp_odpad.Value;
		hsadzba = (__Float)oDCsadzba.Value;
		hPocetNadob = (int)oDCPocetNadob.Value;
		hPocetVriec = (int)oDCpoc_nadob.Value;
		hulava = (__Float)oDCulava.Value;
		hperc = (int)oDCperc.Value;
		hperc30 = (int)oDCperc30.Value;
		hpriradz = (__Float)oDCprirazka.Value;
		hzvysp_dan = (__Float)oDCzvysp_dan.Value;
		huhrp_dan = (__Float)oDCuhrp_dan.Value;
		hpp_dan = (__Float)oDCP_DAN.Value;
		hDo = (__Date)oDCdo1.Value;
		hOd = (__Date)oDCod1.Value;
		// The period counts both ends: from the 1st to the 10th gives 10 days.
		int hpocet = (hDo - hOd) + 1;

		// AScan returns a 1-based position, or 0 when the type is not in the table; that case
		// returns -1.
		uint poz = RT.AScan(G.G_A_POPIS, oDCtyp_odpad.Value);
		if (RT.Empty(oDCtyp_odpad.Value) || poz == 0)
		{
			Util.OZT(oDCtyp_odpad.Value, "Nenašiel sa v číselníku");
			return -1;
		}

		int idx = (int)poz - 1;
		hdruh = Core.Lower((string)G.G_A_DRUH[idx]);
		// Quantity and rate always come from the table and replace the control values read above,
		// while stolicky and container count fall back to the table only when they are zero.
		hmnozstvo = (int)G.G_A_PARAM1[idx];
		hsadzba = (__Float)G.G_A_ZAKL[idx];
		if (hstolicky == 0)
		{
			hstolicky = (int)G.G_A_PARAM2[idx];
		}
		if (hPocetNadob == 0)
		{
			hPocetNadob = (int)G.G_A_OBYV[idx];
		}

		// For druh starting with "m", a rate of 0.05 with stolicky 2, quantity 10 and 3 bags gives
		// 3.00. For "p1" the fee is the flat rate. Otherwise it is containers times rate, for
		// example 4 × 12.5 = 50.
		if (RT.__StringEquals(Core.Left(hdruh, 1), "m"))
		{
			poplatok = (__Float)Util.EuroOdsekni(hsadzba * (__Float)hstolicky * (__Float)hmnozstvo * (__Float)hPocetVriec);
		}
		else if (RT.__StringEquals(hdruh, "p1"))
		{
			poplatok = hsadzba;
		}
		else
		{
			poplatok = (__Float)hPocetNadob * hsadzba;
		}

		hpp_dan = poplatok;
		// A percentage overrides the entered relief: a fee of 80 at 25 % gives a relief of 20 and
		// a tax of 60.
		if (hperc > 0)
		{
			hulava = poplatok / (__Float)100 * (__Float)hperc;
		}
		if (hulava != (__Float)0)
		{
			// If the relief exceeds the fee in absolute value, it is reset to 0 and the tax stays
			// equal to the full fee.
			if (RT.Abs(hulava) > RT.Abs(poplatok))
			{
				Util.OZT(oDCRODCIS.CurrentText + " chyba", "Zadaná úľava nesmie byť väčšia ako vyrubený poplatok");
				hulava = 0;
			}
			else
			{
				hpp_dan = poplatok - hulava;
			}
		}

		hpp_dan = (__Float)Util.EuroOdsekni(hpp_dan);
		// The remaining amount is the rounded tax minus what has already been paid.
		hzvysp_dan = hpp_dan - huhrp_dan;

		// Without BezZapisu the results are written into the controls and the P_DAN control value
		// is returned. With it, only the rounded tax is returned and the form is untouched.
		if (RT.IsNil(BezZapisu))
		{
			oDCpocet.Value = hpocet;
			oDCPocetNadob.Value = hPocetNadob;
			oDCpoc_nadob.Value = hPocetVriec;
			oDCtyp_odpad.Value = hTypOdpad;
			oDCsadzba.Value = hsadzba;
			oDCmnozstvo.Value = hmnozstvo;
			oDCpoc_nadob.Value = hPocetVriec;
			oDCstolicky.Value = hstolicky;
			oDCulava.Value = hulava;
			oDCperc.Value = hperc;
			oDCperc30.Value = hperc30;
			oDCprirazka.Value = hpriradz;
			oDCpoplatok.Value = poplatok;
			oDCzvysp_dan.Value = Util.EuroOdsekni(hzvysp_dan);
			oDCuhrp_dan.Value = huhrp_dan;
			oDCP_DAN.Value = Util.EuroOdsekni(hpp_dan);
			oDCspolu.Value = Util.EuroOdsekni(hzvysp_dan);
			return oDCP_DAN.Value;
		}
		else
		{
			return Util.EuroOdsekni(hpp_dan);
		}
	}

	[XSharp.Internal.ClipperCallingConvention(new string[] { })]
	public override __Usual PreValidate(params __Usual[] args)
	{
		base.PreValidate();

		// If no record is loaded (RODCIS is 0 or NIL), the method returns before any controls
		// change.
		if (__Usual.__InexactEquals(oDCRODCIS.Value, 0) || RT.IsNil(oDCRODCIS.Value))
		{
			return this;
		}

		HideShow();
		if (__Usual.__InexactNotEquals(oDCulava.Value, 0) || __Usual.__InexactNotEquals(oDCperc.Value, 0) || !RT.Empty(oDCdatstorno.Value))
		{
			oDCperc.Show();
			oDCtxtperc.Show();
			oDCdatstorno.Show();
			oDCFixedText24.Show();
		}
		else
		{
			oDCdatstorno.Hide();
			oDCperc.Hide();
			oDCtxtperc.Hide();
			oDCFixedText24.Hide();
		}

		// Only in the edit form is the fee recalculated on each validation, and BolaZmena marks
		// the record as changed; korekcia also unlocks the fee field.
		if (__Usual.__InexactEquals(this.Caption, "[Odpady-oprava]"))
		{
			if ((bool)oDCkorekcia.Value)
			{
				oDCpoplatok.ReadOnly = false;
			}
			PrepocetDane();
			BolaZmena = true;
		}

		return __Usual._NIL;
	}
}
