using XSharp;
using static XSharp.RT.Functions;

public partial class PenaleOkno : VO.DataWindow
{
	/// <summary>
	/// Labels for instalments 1 to 12, indexed the same as dSplatky and nSplatky; it must keep
	/// twelve entries or the loop below runs past its end.
	/// </summary>
	private static readonly string[] RimskeCisla = new string[] { "I.", "II.", "III.", "IV.", "V.", "VI.", "VII.", "VIII.", "IX.", "X.", "XI.", "XII." };

	[XSharp.Internal.ClipperCallingConvention(new string[] { "IndHromadny", "IbaZostava" })]
	public virtual __Usual AutPrepocetSplatky(params __Usual[] args)
	{
		int pocet = args != null ? args.Length : 0;
		__Usual IndHromadny = pocet >= 1 ? args[0] : __Usual._NIL;
		__Usual IbaZostava = pocet >= 2 ? args[1] : __Usual._NIL;

		// The twelve due dates in instalment order; the loop relies on them rising, since it stops
		// at the first date after the calculation date.
		__Date[] dSplatky = new __Date[]
		{
			CToD(P_DATSPL1), CToD(P_DATSPL2), CToD(P_DATSPL3), CToD(P_DATSPL4),
			CToD(P_DATSPL5), CToD(P_DATSPL6), CToD(P_DATSPL7), CToD(P_DATSPL8),
			CToD(P_DATSPL9), CToD(P_DATSPL10), CToD(P_DATSPL11), CToD(P_DATSPL12)
		};

		__Float[] nSplatky = new __Float[12];
		for (int i = 0; i < nSplatky.Length; i++)
		{
			nSplatky[i] = (__Float)Global.Functions.G_SUMASPL[i];
		}

		__Array ArUhr = new __Array();
		__Array aPreplatky = new __Array();
		__Date d = default(__Date);

		// Without a first due date only manual calculation is allowed; the message is shown only
		// for a single interactive call, not for batch or browse reports.
		if (Empty(P_DATSPL1) && !(bool)oDCmanprepocet.Value)
		{
			//ak sa jedna o hromadny alebo report z browse tak sa vypocet nerealizuje
			if (IsNil(IndHromadny) && IsNil(IbaZostava))
			{
				DialogUtils.Functions.OZT(DToC(d), "Nezadaný dátum I. splátky,povolený je iba manuálny výpočet sankčného úroku");
			}
			return __Usual._NIL;
		}

		oDCuhrady.Value = Send(Owner, "SumaUhrad", XSharp.Core.Functions.AllTrim(Str(oDCRODCIS.Value)), "7", XSharp.Core.Functions.AllTrim(Str(oDCrodcis1.Value)));

		// The two arrays are passed by reference and read back afterwards, because SpojUhrady may
		// replace them.
		__Usual[] uhradyArgs = new __Usual[] { new __Usual(ArUhr, true), new __Usual(aPreplatky, true) };
		POMOCNE.Functions.SpojUhrady(uhradyArgs);
		ArUhr = (__Array)uhradyArgs[0];
		aPreplatky = (__Array)uhradyArgs[1];

		__Usual[] preplatkyArgs = new __Usual[nSplatky.Length];
		for (int i = 0; i < nSplatky.Length; i++)
		{
			preplatkyArgs[i] = new __Usual(nSplatky[i], true);
		}
		// Each instalment amount is passed by reference so overpayments can be netted off, then
		// copied back into nSplatky.
		POMOCNE.Functions.OdcitajPreplatky(preplatkyArgs);
		for (int i = 0; i < nSplatky.Length; i++)
		{
			nSplatky[i] = (__Float)preplatkyArgs[i];
		}

		// An empty calculation date falls back to today and is written to the control before use.
		if (__Usual.__InexactEquals(oDCDATPREP.Value, CToD("")))
		{
			oDCDATPREP.Value = Today();
		}
		d = (__Date)oDCDATPREP.Value;

		if (d < dSplatky[0])
		{
			//ak sa jedna o hromadny alebo report z browse tak sa vypocet nerealizuje
			if (IsNil(IndHromadny) && IsNil(IbaZostava) && !(bool)oDCmanprepocet.Value)
			{
				DialogUtils.Functions.OZT(DToC(d), "Dátum prepočtu je menší ako dátum I. splátky " + DToC(dSplatky[0]) + ",povolený je iba manuálny výpočet sankčného úroku");
			}
			return __Usual._NIL;
		}

		// The counter starts at 0, so the first call gets instalment number 1; each later call
		// gets the value returned by the call before it, plus 1.
		int nSplatka = 0;
		for (int i = 0; i < dSplatky.Length; i++)
		{
			// Instalments due after the calculation date get no interest, and the method returns
			// at the first such date.
			if (d < dSplatky[i])
			{
				return __Usual._NIL;
			}
			__Usual[] splatkaArgs = new __Usual[]
			{
				nSplatka + 1,
				RimskeCisla[i],
				new __Usual(aPreplatky, true),
				new __Usual(ArUhr, true),
				new __Usual(nSplatky[i], true),
				dSplatky[i],
				d
			};
			__Usual vysledok = Splatka1(splatkaArgs);
			aPreplatky = (__Array)splatkaArgs[2];
			ArUhr = (__Array)splatkaArgs[3];
			nSplatky[i] = (__Float)splatkaArgs[4];
			// The return value of the twelfth call is not stored, because no further instalment
			// follows.
			if (i < dSplatky.Length - 1)
			{
				nSplatka = (int)vysledok;
			}
		}
		return __Usual._NIL;
	}

	[XSharp.Internal.ClipperCallingConvention(new string[] { })]
	public virtual __Usual btnstorno(params __Usual[] args)
	{
		oDCpovpenale.Value = oDCsumapen.Value;
		oDCpovpenale.Show();
		oDCulava.Show();
		oDCdatstorno.Show();
		oDCFixedText8.Show();
		oDCFixedText9.Show();
		oDCFixedText11.Show();
		oDCulava.ReadOnly = false;
		oDCdatstorno.ReadOnly = false;
		oDCsumapen.ReadOnly = true;
		oCCbtnstorno.Hide();
		return __Usual._NIL;
	}

	[XSharp.Internal.ClipperCallingConvention(new string[] { "oControlEvent" })]
	public override __Usual ButtonClick(params __Usual[] args)
	{
		__Usual oControlEvent = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;
		__Usual controlValue = default(__Usual);
		if (!IsNil(oControlEvent))
		{
			controlValue = IVarGet(__Usual.ToObject(oControlEvent), "Control");
		}
		VO.Control oControl = (VO.Control)__Usual.ToObject(controlValue);
		base.ButtonClick(oControlEvent);
		// Automatic, manual and cancel interest are kept mutually exclusive, and so are half and
		// double rate; turning one on clears the others.
		if (oControl.Name == "AUTPREPOCET")
		{
			if ((bool)AUTPREPOCET)
			{
				manprepocet = false;
				nulujpenale = false;
				PenDisable();
			}
			else
			{
				manprepocet = true;
				nulujpenale = false;
			}
		}
		else if (oControl.Name == "MANPREPOCET")
		{
			if ((bool)manprepocet)
			{
				AUTPREPOCET = false;
				nulujpenale = false;
				EnablePenale();
				oDCIbaUhradene.Value = false;
			}
			else
			{
				AUTPREPOCET = true;
				nulujpenale = false;
			}
		}
		else if (oControl.Name == "NULUJPENALE")
		{
			if ((bool)nulujpenale)
			{
				manprepocet = false;
				AUTPREPOCET = false;
			}
		}
		else if (oControl.Name == "POL_SADZBA")
		{
			if ((bool)HalfRate)
			{
				DoubleRate2 = false;
			}
		}
		else if (oControl.Name == "DVOJ_SADZBA")
		{
			if ((bool)DoubleRate2)
			{
				HalfRate = false;
			}
		}
		PreValidate(true);
		return true;
	}

	/// <summary>The payer and the plan whose fee the form read last (when it opened, then when they were typed).</summary>
	private string cCitanyPlan;
	private static string Plan(__Usual nRodcis, __Usual nPlan) => AsString(Val(AsString(nRodcis))) + "/" + AsString(Val(AsString(nPlan)));

	/// <summary>The edit form recalculates when a field is left or a check box clicked, as HelpPreOkno tells: manually, automatically
	/// (property tax, instalments or the fee, after zeroing the rows) or only zeroes the rows.</summary>
	[XSharp.Internal.ClipperCallingConvention(new string[] { "pNuluj" })]
	public override __Usual PreValidate(params __Usual[] args)
	{
		base.PreValidate();
		if (!__Usual.__InexactEquals(Caption, "[Sankčný úrok-oprava]")) return __Usual._NIL;
		BolaZmena = true;
		bool lSplatky = XSharp.Core.Functions.Upper(Global.Functions.G_DATUM_SANKCNY_UROK) == "SPLATKY";
		// a field left (a check box passes pNuluj): the instalments, fee and payments of the plan typed are read again, as PostInit reads them;
		// not the fee of the plan read last without a fee row: its warning ("iba manuálny výpočet") came once, when it was read
		if (args == null || args.Length == 0 || args[0].IsNil)
		{
			string cPlan = Plan(oDCRODCIS.Value, oDCpov_rodcis.Value);
			object oRiadok = __Usual.ToObject(IVarGet(oAktBrowser, "Server"));
			cCitanyPlan = cCitanyPlan ?? Plan(IVarGet(oRiadok, "rodcis"), IVarGet(oRiadok, "pov_rodcis"));
			if (Global.Functions.G_DANZNEHN) ZobrazViewDzN(); else if (lSplatky) ZobrazViewSplatky(); else if (cPlan != cCitanyPlan || oDCsplview.ItemCount > 0) ZobrazViewPopl();
			cCitanyPlan = cPlan;
		}
		if ((bool)oDCmanprepocet.Value) ManPrepocet();
		else if ((bool)oDCAUTPREPOCET.Value)
		{
			NulujPenale();
			if (Global.Functions.G_DANZNEHN) AutPrepocetDzN(); else if (lSplatky) AutPrepocetSplatky(); else AutPrepocetPopl();
		}
		else if ((bool)oDCnulujpenale.Value) NulujPenale();
		return __Usual._NIL;
	}

	/// <summary>Manual recalculation: each row with an amount and a due date gets its days (to its payment, else to the
	/// recalculation date) and its penalty; the rows typed without them keep their penalty; then the total.</summary>
	public virtual __Usual ManPrepocet(params __Usual[] args)
	{
		for (int i = 1; i <= 12; i++)
		{
			__Usual nSuma = GetControl("ZO_SUMY" + i).Value, dSpl = GetControl("DATSPL" + i).Value, dUhr = GetControl("DATUHR" + i).Value;
			if (Empty(nSuma) || Empty(dSpl)) continue;
			__Usual[] a = { dSpl, (Empty(dUhr) ? oDCDATPREP.Value : dUhr) - dSpl, nSuma, 0, 0, 0 };
			VypocetPenale(a);
			GetControl("DNI" + i).Value = a[1]; GetControl("DSADZBA" + i).Value = a[3]; GetControl("VSADZBA" + i).Value = a[4]; GetControl("PEN" + i).Value = a[5];
		}
		return SpocitajSumuPenale();
	}

	/// <summary>Clears the twelve penalty rows and the total computed from them.</summary>
	public virtual __Usual NulujPenale(params __Usual[] args)
	{
		for (int i = 1; i <= 12; i++)
		{
			foreach (string c in new[] { "PEN", "DSADZBA", "VSADZBA", "DNI", "ZO_SUMY", "UHR" }) GetControl(c + i).Value = 0;
			foreach (string c in new[] { "DATUHR", "DATSPL" }) GetControl(c + i).Value = "";
			// the fee's rows keep their numerals I. to IV., as NaplnOknoPrepocet sets them
			GetControl("I_SPL" + i).Value = i <= 4 && !Global.Functions.G_DANZNEHN && XSharp.Core.Functions.Upper(Global.Functions.G_DATUM_SANKCNY_UROK) != "SPLATKY" ? RimskeCisla[i - 1] : "";
		}
		return SpocitajSumuPenale();
	}

	[XSharp.Internal.ClipperCallingConvention(new string[] { })]
	public virtual __Usual Dopredu(params __Usual[] args)
	{
		if (BolaZmena)
		{
			UpdateOkno();
		}
		// Unsaved changes are written first, because the record is moved before the window is
		// refilled; at EOF the window keeps the previous record.
		Send(IVarGet(oAktBrowser, "server"), "skip");
		if ((bool)IVarGet(__Usual.ToObject(IVarGet(oAktBrowser, "server")), "EOF"))
		{
			Send(IVarGet(oAktBrowser, "server"), "skip", -1);
			return __Usual._NIL;
		}
		Global.Functions.G_RODCIS = (int)IVarGet(__Usual.ToObject(IVarGet(oAktBrowser, "server")), "rodcis");
		NaplnOkno();
		return new __Usual(this);
	}
}
