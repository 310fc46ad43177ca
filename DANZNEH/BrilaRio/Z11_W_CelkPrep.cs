/*
 * Recalculates a tax for every row of a caller-supplied SQL query and compares it with the stored
 * amount. Unless only checking, it writes each recalculated row back, journals it through the
 * owner's P_Zurnal and commits. Rows that differ, or all rows in "Vsetky" mode, go into a text
 * report shown at the end, while a progress window tracks the loop. The browser class below
 * chooses a double-click action from its caption or its first column's caption.
 */
using XSharp;

public partial class W_Hroby : VO.DataWindow
{
	[XSharp.Internal.ClipperCallingConvention(new string[] { "pstring", "IbaKontrola", "BezDialogu" })]
	public virtual __Usual CelkPrepocet(params __Usual[] args)
	{
		// Arguments are positional and optional: a null or short args array leaves the missing
		// ones NIL.
		int argCount = args == null ? 0 : args.Length;
		__Usual pString = argCount < 1 ? __Usual._NIL : args[0];
		__Usual ibaKontrola = argCount < 2 ? __Usual._NIL : args[1];
		__Usual bezDialogu = argCount < 3 ? __Usual._NIL : args[2];
		__Float povDan, novaDan;
		int vs, pocetZaznamov;
		string titulok = "";
		string sprava = "";
		string vypis = "";
		int pozicia, pocet;
		VO.SQLSelect oSelect;
		__Usual oInfo, oFormat;
		object oDialog;
		string rezim = "";

		pocetZaznamov = 0;
		vypis = titulok + "   " + XSharp.RT.Functions.DToC(XSharp.RT.Functions.Today()) + "   " + XSharp.Core.Functions.Time() + "\r\n\r\n";
		vypis = vypis + "   VS          Pôv.daň         Nová daň          Rozdiel Dátum oslob. Osl.suma\r\n\r\n";
		povDan = (__Float)0; novaDan = (__Float)0;
		// oFormat is created once per call, then refilled from each row with "napln" before
		// PrepocetDane computes from it.
		oFormat = BrilaRio.Functions.F2_CaseFormat(Global.Functions.G_FORMAT[0], "init");
		titulok = (string)(Global.Functions.G_FORMAT[0] + (__Usual)"- celkový prepočet");
		// Without the dialog, the mode is "Vsetky", which lists every row and not only those that
		// differ.
		if (!XSharp.RT.Functions.IsNil(bezDialogu) && (bool)bezDialogu)
		{
			rezim = "Vsetky";
		}
		else
		{
			oDialog = new DialogPrepocet(new __Usual(this), Global.Functions.G_FORMAT[0]);
			if (!XSharp.RT.Functions.IsNil(ibaKontrola) && (bool)ibaKontrola)
			{
				XSharp.RT.Functions.Send(new __Usual(oDialog), "IbaKontrola");
			}
			XSharp.RT.Functions.Send(new __Usual(oDialog), "show");
			// "Navrat" cancels before any query runs; otherwise the dialog's result string becomes
			// the mode.
			if (__Usual.__InexactEquals(XSharp.RT.Functions.IVarGet(oDialog, "eDialogprepocet"), "Navrat"))
			{
				return __Usual._NIL;
			}
			rezim = (string)XSharp.RT.Functions.IVarGet(oDialog, "eDialogprepocet");
		}
		oSelect = new VO.SQLSelect(pString, new __Usual(Global.Functions.oSpojenie1));
		oSelect.Execute();
		// When ShowSelError_xide returns false, the method returns before the progress window
		// opens.
		if (!(bool)UTILDZN.Functions.ShowSelError_xide(false, false, new __Usual(oSelect)))
		{
			return __Usual._NIL;
		}
		pozicia = 0; pocet = (int)oSelect.RecCount;
		oInfo = new __Usual(new TestOznam(new __Usual(Global.Functions.oShellOkno)));
		// Position and total are each padded to six characters, for example "     0/   125".
		XSharp.RT.Functions.Send(oInfo, "Info", XSharp.RT.Functions.Str(pozicia, 6) + "/" + XSharp.RT.Functions.Str(pocet, 6), titulok);
		XSharp.RT.Functions.Send(oInfo, "show");
		while (!(bool)oSelect.EoF)
		{
			pozicia = pozicia + 1;
			vs = (int)oSelect.FIELDGET(ControlSymbols._rodcis);
			BrilaRio.Functions.F2_CaseFormat(Global.Functions.G_FORMAT[0], "napln", oFormat, new __Usual(oSelect));
			povDan = (__Float)oSelect.FIELDGET(ControlSymbols._p_dan);
			novaDan = (__Float)XSharp.RT.Functions.Send(oFormat, "PrepocetDane", ibaKontrola);
			// The progress text is refreshed only on every 20th row (20, 40, …).
			if (pozicia % 20 == 0)
			{
				XSharp.RT.Functions.Send(oInfo, "Info", XSharp.RT.Functions.Str(pozicia, 6) + "/" + XSharp.RT.Functions.Str(pocet, 6), titulok);
			}
			// The amounts are compared as 2-decimal strings, so 10.004 and 10.001 both become
			// "10.00" and count as equal.
			if (XSharp.RT.Functions.Str(povDan, 15, 2) != XSharp.RT.Functions.Str(novaDan, 15, 2) || XSharp.RT.Functions.__StringEquals(rezim, "Vsetky"))
			{
				// vs was read before napln and PrepocetDane; if the row no longer matches, the
				// loop stops and the row is counted, so "Bez závad" is not reported.
				if (__Usual.__InexactNotEquals(vs, oSelect.FIELDGET(ControlSymbols._rodcis)))
				{
					sprava = "VS databázy:" + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(vs)) + "  VS okna:" + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(oSelect.FIELDGET(ControlSymbols._rodcis))) + "\n";
					UTILDZN.Functions.OZT("!!! Chyba pri celk.prepočte - rozdielne údaje databázy a okna (VS)", sprava);
					pocetZaznamov = pocetZaznamov + 1;
					break;
				}
				if (!XSharp.RT.Functions.IsNil(ibaKontrola) && (bool)ibaKontrola)
				{
				}
				else
				{
					// The update, the journal entry (new tax, then old tax) and the commit happen
					// only when ibaKontrola is not true.
					BrilaRio.Functions.F2_CaseFormat(Global.Functions.G_FORMAT[0], "update", oFormat, new __Usual(oSelect));
					XSharp.RT.Functions.Send(this.Owner, "P_Zurnal", oSelect.FIELDGET(ControlSymbols._tmst), Global.Functions.CCODE, oSelect.FIELDGET(ControlSymbols._rodcis), "U", "M", Global.Functions.G_FORMAT[0], novaDan, __Usual._NIL, povDan);
					XSharp.RT.Functions.Send(new __Usual(Global.Functions.oShellOkno), "commit");
				}
				// Rows are counted and reported only when G_PRIVILEG is false.
				if (!Global.Functions.G_PRIVILEG)
				{
					pocetZaznamov = pocetZaznamov + 1;
					// The last column is old minus new: 120.00 and 100.00 give 20.00.
					vypis = vypis + XSharp.RT.Functions.Str(oSelect.FIELDGET(ControlSymbols._rodcis), 7) + "  " + XSharp.RT.Functions.Str(povDan, 15, 2) + "  " + XSharp.RT.Functions.Str(novaDan, 15, 2) + "  " + XSharp.RT.Functions.Str(povDan - novaDan, 15, 2);
					vypis = vypis + "\r\n";
				}
			}
			oSelect.Skip();
		}
		oSelect.Close();
		XSharp.RT.Functions.Send(oInfo, "EndWindow", true);
		// With no counted rows, only the "Bez závad" message is shown and no report.
		if (pocetZaznamov == 0)
		{
			UTILDZN.Functions.OZT("Kontrola", "Bez závad");
			return __Usual._NIL;
		}
		// The report appears only in dialog mode.
		if (!XSharp.RT.Functions.IsNil(bezDialogu) && (bool)bezDialogu)
		{
		}
		else
		{
			UTILDZN.Functions.ZobrazCezWrite(vypis);
		}
		return __Usual._NIL;
	}
}

public class W_OdpadyJalnevan_DataBrowser_external_class : VO.DataBrowser
{
	[XSharp.Internal.ClipperCallingConvention(new string[] { "oOwner", "xID", "oPoint", "oDimension" })]
	public W_OdpadyJalnevan_DataBrowser_external_class(params __Usual[] args) : base(args)
	{
	}

	[XSharp.Internal.ClipperCallingConvention(new string[] { })]
	public virtual __Usual CellDoubleClick(params __Usual[] args)
	{
		// This diagnostic message is shown on every double-click, before the dispatch.
		UTILDZN.Functions.OZTT("celldoubleclick", "W_OdpadyJalnevan_DataBrowser ");
		string caption = (string)((VO.Control)this).Caption;
		// The checks run in order and the first match wins; captions containing "sub_PES" or
		// "sub_AUT" do nothing, and the "Por.č." test reads the first column's caption instead.
		if (XSharp.Core.Functions.At("Výmer]", caption) != 0)
		{
			XSharp.RT.Functions.Send(((VO.Control)this).Owner, "Rôzne_Obraz");
		}
		else if (XSharp.Core.Functions.At("EvidOknoBr", caption) != 0)
		{
			XSharp.RT.Functions.Send(new __Usual(Global.Functions.oEvidOkno), "Rôzne_Obraz");
		}
		else if (__Usual.__InexactEquals(XSharp.RT.Functions.IVarGet(__Usual.ToObject(this.GetColumn(1)), "caption"), "Por.č."))
		{
			XSharp.RT.Functions.Send(XSharp.RT.Functions.IVarGet(Global.Functions.G_oSub_Autpred, "owner"), "OpenSub_AutpredOkno", XSharp.RT.Functions.IVarGet(Global.Functions.G_oSub_Autpred, "P_SubID"), "Zmena");
		}
		else if (XSharp.Core.Functions.At("sub_PES", caption) != 0)
		{
		}
		else if (XSharp.Core.Functions.At("sub_AUT", caption) != 0)
		{
		}
		else
		{
			XSharp.RT.Functions.Send(((VO.Control)this).Owner, "Rôzne_Obraz");
		}
		// The browser returns itself whichever branch ran.
		return new __Usual(this);
	}
}
