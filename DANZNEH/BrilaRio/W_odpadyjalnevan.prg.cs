/*
 * Recalculates a waste fee on a data-entry window and manages the windows that create, open and
 * label fee records. PrepocetDane reads the form's controls and looks up the waste-type
 * description in G_A_POPIS to pick rates from the parallel G_A_* tables. It computes the fee,
 * subtracts a relief, adds an extra charge and either writes everything back or only returns the
 * rounded fee; from G_ROK 2024 it hands over to PrepocetDane2. PreValidate recalculates when the
 * window opens in edit mode. Rôzne_Nová_veta inserts a record inside a transaction and opens it
 * through Rôzne_Oprava, which opens a new form and calls StavRiadok to rebuild a caption.
 */
using XSharp;
using XSharp.Internal;
using VO;
using static XSharp.RT.Functions;
using static UTILDZN.Functions;
using static Global.Functions;
using Core = XSharp.Core.Functions;

public partial class W_OdpadyJalnevan : DataWindow
{
	/// <summary>
	/// Any non-NIL first argument makes the method only return the rounded fee and leave the
	/// controls untouched; with no argument it writes every result back and returns the P_DAN
	/// value. It returns -1 when the waste type is empty or not listed.
	/// </summary>
	[ClipperCallingConvention(new string[] { "BezZapisu" })]
	public virtual __Usual PrepocetDane(params __Usual[] args)
	{
		__Usual BezZapisu = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;
		// Ordinal comparison orders four-digit years correctly, so "2024" and later years use
		// PrepocetDane2.
		if (string.CompareOrdinal(G_ROK, "2024") >= 0)
		{
			return PrepocetDane2(BezZapisu);
		}
		string cTyp_odpad, cMetoda = "";
		int PocDni;
		__Float nSadzba, nSadzba1, nUlava, nZvysDan, nUhrDan, nDan, nSpoluDan;
		int nMnozstvo, nPocet, nPocet1, nPocet2, nKoef;
		__Date dOD, dDO;
		// Days in the selected year, 365 or 366, used below to recognise a whole-year period.
		int hpocdni = (CToD("31.12." + G_ROK) - CToD("01.01." + G_ROK)) + 1;

		nMnozstvo = (int)oDCmnozstvo.Value;
		nPocet    = (int)oDCpocet.Value;

		cTyp_odpad	= (string)oDCtyp_odpad.Value;

		nSadzba	= (__Float)oDCsadzba.Value;
		nSadzba1	= (__Float)oDCsadzba1.Value;
		nPocet1	= (int)oDCpocet1.Value;
		// A zero count would zero every product below, so it is treated as 1.
		if (nPocet1 == 0)
		{
			nPocet1 = 1;
		}
		nPocet2	= (int)oDCPocet2.Value;
		nKoef		= (int)oDCkoef.Value;

		nUlava	= (__Float)oDCulava.Value;
		nZvysDan	= (__Float)oDCzvysp_dan.Value;
		nUhrDan	= (__Float)oDCuhrp_dan.Value;
		nDan	= (__Float)oDCP_DAN.Value;

		dDO 		= (__Date)oDCdo1.Value;
		dOD 		= (__Date)oDCod1.Value;

		// AScan is 1-based and returns 0 when nothing matches, hence nPoz - 1 when indexing the
		// parallel G_A_* tables.
		int nPoz = (int)AScan(G_A_POPIS, cTyp_odpad);
		if (Empty(cTyp_odpad) || nPoz == 0)
		{
			OZT(cTyp_odpad, "Nenašiel sa v číselníku");
			return -1;
		}

		cMetoda = Core.Lower((string)G_A_DRUH[nPoz - 1]);
		// With correction checked, the entered fee and count are kept and made editable. Otherwise
		// rates and the base quantity come from the tables, while koef and pocet are filled only
		// when still zero.
		if ((bool)oDCkorekcia.Value)
		{
			oDCP_DAN.ReadOnly = false;
			oDCpocet.ReadOnly = false;
		}
		else
		{
			nSadzba1	= (__Float)G_A_PARAM2[nPoz - 1];
			nSadzba	= (__Float)G_A_PARAM1[nPoz - 1];
			if (nKoef == 0)
			{
				nKoef		= (int)G_A_OBYV[nPoz - 1];
			}
			nMnozstvo = (int)G_A_ZAKL[nPoz - 1];
			if (nPocet == 0)
			{
				nPocet 	= (int)G_A_PODN[nPoz - 1];
			}
		}

		// Inclusive day count: 1.1. to 31.3. in a non-leap year gives 90.
		PocDni = dDO - dOD + 1;
		nPocet2 = PocDni;
		if ((bool)oDCkorekcia.Value)
		{
			nSpoluDan = (__Float)EuroOdsekni(nDan);
		}
		else
		{
			// Methods whose code starts with "r" are charged by time. A whole-year period uses the
			// annual rate nSadzba1; otherwise the daily rate is used, e.g. 0.10 × 2 × 90 = 18.00.
			if (SubStr(cMetoda, 1, 1) == "r")
			{
				if (PocDni == hpocdni)
				{
					nSpoluDan = (__Float)EuroOdsekni(nSadzba1 * nPocet1);
				}
				else
				{
					nSpoluDan = (__Float)EuroOdsekni(nSadzba * nPocet1 * PocDni);
				}
				nDan = nSpoluDan;
			}
			else
			{
				// Other methods use the flat rate nSadzba1 only while the count still equals the
				// table default; a changed count switches to nSadzba × nPocet1 × nMnozstvo ×
				// nPocet.
				if ((__Usual)nPocet == G_A_PODN[nPoz - 1])
				{
					nSpoluDan = nSadzba1 * nPocet1;
				}
				else
				{
					nSpoluDan = nSadzba * nPocet1 * nMnozstvo * nPocet;
				}
				nDan = nSpoluDan;
			}
		}
		// A relief larger in magnitude than the fee is rejected and reset to 0, so the fee stays
		// unreduced.
		if (nUlava != 0)
		{
			if (Abs(nUlava) > Abs(nDan))
			{
				OZT("Chyba", "Zadaná úľava nesmie byť väčšia ako vyrubený poplatok");
				nUlava = 0;
			}
			else
			{
				nDan = nDan - nUlava;
			}
		}
		if (oDCpoplatok.Value != 0)
		{
			nDan = (__Float)((__Usual)nDan + oDCpoplatok.Value);
		}

		// Outstanding amount is the fee after relief and extra charge, minus what has already been
		// paid.
		nZvysDan = nDan - nUhrDan;

		if (BezZapisu.IsNil)
		{
			oDCtyp_odpad.Value	= cTyp_odpad;

			oDCsadzba.Value 	= nSadzba;
			oDCsadzba1.Value 	= nSadzba1;
			oDCpocet.Value   	= nPocet;
			oDCPocet2.Value  	= nPocet2;
			oDCpocet1.Value    = nPocet1;
			oDCkoef.Value    	= nKoef;
			oDCmnozstvo.Value 	= nMnozstvo;

			oDCulava.Value    	= nUlava;
			oDCzvysp_dan.Value 	= EuroOdsekni(nZvysDan);
			oDCuhrp_dan.Value 	= nUhrDan;
			oDCP_DAN.Value 		= EuroOdsekni(nDan);
			oDCspolu.Value 		= EuroOdsekni(nZvysDan);
			return oDCP_DAN.Value;
		}
		else
		{
			return EuroOdsekni(nDan);
		}
	}

	[ClipperCallingConvention(new string[] { "BezZapisu" })]
	public virtual __Usual PrepocetDane2(params __Usual[] args)
	{
		__Usual BezZapisu = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;
		string cTyp_odpad, cMetoda = "";
		int PocDni;
		__Float nSadzba, nSadzba1, nUlava, nZvysDan, nUhrDan, nDan, nSpoluDan;
		int nMnozstvo, nPocet, nPocet1, nKoef;
		__Date dOD, dDO;
		int hpocdni = (CToD("31.12." + G_ROK) - CToD("01.01." + G_ROK)) + 1;

		// Leap years count as 365 days and the period is capped to that, so 1.1.2024–31.12.2024
		// (366 days) gives 365.
		if (hpocdni > 365)
		{
			hpocdni = 365;
		}
		nMnozstvo = (int)oDCmnozstvo.Value;
		nPocet    = (int)oDCpocet.Value;

		cTyp_odpad	= (string)oDCtyp_odpad.Value;

		nSadzba	= (__Float)oDCsadzba.Value;
		nSadzba1	= (__Float)oDCsadzba1.Value;
		nPocet1	= (int)oDCpocet1.Value;
		if (nPocet1 == 0)
		{
			nPocet1 = 1;
		}
		nKoef		= (int)oDCkoef.Value;

		nUlava	= (__Float)oDCulava.Value;
		nZvysDan	= (__Float)oDCzvysp_dan.Value;
		nUhrDan	= (__Float)oDCuhrp_dan.Value;
		nDan	= (__Float)oDCP_DAN.Value;

		dDO 		= (__Date)oDCdo1.Value;
		dOD 		= (__Date)oDCod1.Value;

		int nPoz = (int)AScan(G_A_POPIS, cTyp_odpad);
		if (Empty(cTyp_odpad) || nPoz == 0)
		{
			OZT(cTyp_odpad, "Nenašiel sa v číselníku");
			return -1;
		}

		cMetoda = Core.Lower((string)G_A_DRUH[nPoz - 1]);
		if ((bool)oDCkorekcia.Value)
		{
			oDCP_DAN.ReadOnly = false;
			oDCpocet.ReadOnly = false;
		}
		else
		{
			nSadzba1	= (__Float)G_A_PARAM2[nPoz - 1];
			nSadzba	= (__Float)G_A_PARAM1[nPoz - 1];
			if (nKoef == 0)
			{
				nKoef		= (int)G_A_OBYV[nPoz - 1];
			}
			nMnozstvo = (int)G_A_ZAKL[nPoz - 1];
			if (nPocet == 0)
			{
				nPocet 	= (int)G_A_PODN[nPoz - 1];
			}
		}

		PocDni = dDO - dOD + 1;
		if (PocDni > hpocdni)
		{
			PocDni = hpocdni;
		}
		if ((bool)oDCkorekcia.Value)
		{
			nSpoluDan = (__Float)EuroOdsekni(nDan);
		}
		else
		{
			// Both branches pass the per-unit amount and nPocet1 to VynasobJednotlivoMat10; there
			// is no separate whole-year case here.
			if (SubStr(cMetoda, 1, 1) == "r")
			{
				nSpoluDan = (__Float)VynasobJednotlivoMat10(nSadzba * PocDni, nPocet1);
				nDan = nSpoluDan;
			}
			else
			{
				nSpoluDan = (__Float)VynasobJednotlivoMat10(nSadzba * nMnozstvo * nPocet, nPocet1);
				nDan = nSpoluDan;
			}
		}
		if (nUlava != 0)
		{
			if (Abs(nUlava) > Abs(nDan))
			{
				OZT("Chyba", "Zadaná úľava nesmie byť väčšia ako vyrubený poplatok");
				nUlava = 0;
			}
			else
			{
				nDan = nDan - nUlava;
			}
		}
		if (oDCpoplatok.Value != 0)
		{
			nDan = (__Float)((__Usual)nDan + oDCpoplatok.Value);
		}

		nZvysDan = nDan - nUhrDan;
		if (BezZapisu.IsNil)
		{
			oDCtyp_odpad.Value	= cTyp_odpad;
			oDCsadzba.Value 	= nSadzba;
			oDCsadzba1.Value 	= nSadzba1;
			oDCpocet.Value   	= nPocet;
			// Pocet2 receives the capped day count.
			oDCPocet2.Value  	= PocDni;
			oDCpocet1.Value    = nPocet1;
			oDCkoef.Value    	= nKoef;
			oDCmnozstvo.Value 	= nMnozstvo;

			oDCulava.Value    	= nUlava;
			oDCzvysp_dan.Value 	= EuroOdsekni(nZvysDan);
			oDCuhrp_dan.Value 	= nUhrDan;
			oDCP_DAN.Value 		= EuroOdsekni(nDan);
			oDCspolu.Value 		= EuroOdsekni(nZvysDan);
			return oDCP_DAN.Value;
		}
		else
		{
			return EuroOdsekni(nDan);
		}
	}

	[ClipperCallingConvention(new string[] { })]
	public override __Usual PreValidate(params __Usual[] args)
	{
		base.PreValidate();
		// A record without RODCIS (0 or NIL) skips the layout changes and the recalculation.
		if (oDCRODCIS.Value == 0 || oDCRODCIS.Value == __Usual._NIL)
		{
			return new __Usual(this);
		}
		else
		{
			// Relief and cancellation-date controls are shown only when a relief exists; otherwise
			// they are hidden and the fee field is enabled.
			if (oDCulava.Value != 0)
			{
				oDCulava.Show();
				oDCdatstorno.Show();
				oDCFixedText22.Show();
				oDCFixedText24.Show();
			}
			else
			{
				oDCulava.Hide();
				oDCdatstorno.Hide();
				oDCFixedText22.Hide();
				oDCFixedText24.Hide();
				oDCP_DAN.Enable();
			}
			// Under the runtime's non-exact setting this inexact comparison also matches a caption
			// that only begins with this text, such as one that StavRiadok has extended. Edit mode
			// recalculates and marks the window changed; other modes only adjust controls through
			// HideShow.
			if (__Usual.__InexactEquals(Caption, "[Odpady-oprava]"))
			{
				PrepocetDane();
				BolaZmena = true;
			}
			else
			{
				HideShow();
			}
		}
		return __Usual._NIL;
	}

	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual Rôzne_Nová_veta(params __Usual[] args)
	{
		string Veta = "";

		// The WHERE clause comes from the owner's ZistiWhere applied to the server's SQL text; a
		// failed query stops before anything is inserted.
		__Usual filter = Send(Owner, "ZistiWhere", IVarGet(__Usual.ToObject(Server), "SQLString"));
		string pom = (string)("select PocetViet=Max(rodcis1) from " + G_FORMAT[0] + " where " + filter);

		SQLSelect oSel = new SQLSelect(pom, new __Usual(oSpojenie1));
		oSel.Execute();
		if (!(bool)ShowSelError_xide(false, false, new __Usual(oSel)))
		{
			return __Usual._NIL;
		}
		oSel.Close();

		Send(new __Usual(oHodinyOkno), "Info", "Odpady", "Nová veta");
		Send(Owner, "ZistiIdentUdaje", IVarGet(__Usual.ToObject(Server), "ks"));

		// InsOdpadyJalnevan returns the new record's key. An empty key rolls back the owner's
		// transaction; otherwise the transaction is committed, the fee window is reopened on that
		// record and the edit form opened.
		Veta = (string)BrilaRio.Functions.InsOdpadyJalnevan();
		if (Len(Veta) == 0)
		{
			Send(Owner, "Rollback");
			return __Usual._NIL;
		}
		else
		{
			Send(Owner, "Commit");
			SP4_ReOpenPoplatokOkno(__Usual._NIL, Veta, __Usual._NIL, __Usual._NIL, __Usual._NIL, new __Usual(this));
			Rôzne_Oprava();
		}
		Send(new __Usual(oHodinyOkno), "Hide");
		return new __Usual(this);
	}

	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual Rôzne_Oprava(params __Usual[] args)
	{
		object oMyForm;
		// BOF and EOF together mean the selection has no rows.
		if ((bool)IVarGet(__Usual.ToObject(Server), "BOF") && (bool)IVarGet(__Usual.ToObject(Server), "EOF"))
		{
			OZT("Oznam", "Prázdny výber");
			return __Usual._NIL;
		}

		if (Val(G_ROK) >= 2019)
		{
			NaplnComboPopis();
		}
		// This window is the fourth constructor argument. StavRiadok is sent to the new form but
		// given this window, so this window's caption and server are described.
		oMyForm = new W_OdpadyJalnevan(Owner, __Usual._NIL, __Usual._NIL, new __Usual(this));
		IVarPut(oMyForm, "Size", new __Usual(G_POPL_SIZE));
		IVarPut(oMyForm, "Origin", new __Usual(new Point(1, 1)));
		Send(new __Usual(oMyForm), "EnableOdpady");
		Send(new __Usual(oMyForm), "Show");
		Send(new __Usual(oMyForm), "StavRiadok", new __Usual(this));
		return __Usual._NIL;
	}

	[ClipperCallingConvention(new string[] { "ppointer" })]
	public virtual __Usual StavRiadok(params __Usual[] args)
	{
		// Without an argument the receiving window describes itself.
		object ppointer = args != null && args.Length >= 1 ? __Usual.ToObject(args[0]) : null;

		if (ppointer == null)
		{
			ppointer = this;
		}

		int odkial, pocet;
		string nazov;

		// At returns 1-based positions and 0 when missing, so both brackets must be present.
		odkial = (int)Core.At("[", (string)IVarGet(ppointer, "Caption"));
		pocet = (int)Core.At("]", (string)IVarGet(ppointer, "Caption"));
		if (odkial == 0 || pocet == 0)
		{
			Send(new __Usual(oShellOkno), "WarningMessage", "StavRiadok", IVarGet(ppointer, "Caption") + "-caption nemá tvar [...]");
			return __Usual._NIL;
		}
		else
		{
			// Keeps the text from "[" through the first "]". For "[Odpady] Veta:3/10", positions 1
			// and 8 give 8 characters, "[Odpady]", so an earlier suffix is dropped before the new
			// one is appended.
			nazov = SubStr(IVarGet(ppointer, "Caption"), odkial, pocet - odkial + 1);
			if (ppointer != null)
			{
				// Record number and record count are formatted to width 6 and then trimmed.
				nazov += "  Veta:" + Core.AllTrim(Str(IVarGet(__Usual.ToObject(IVarGet(ppointer, "Server")), "RecNo"), 6)) + "/" + Core.AllTrim(Str(IVarGet(__Usual.ToObject(IVarGet(ppointer, "Server")), "RecCount"), 6));
			}
			else
			{
				nazov += "  Veta:" + Core.AllTrim(Str(IVarGet(__Usual.ToObject(IVarGet(ppointer, "Server")), "RecNo"), 6)) + "/" + Core.AllTrim(Str(IVarGet(__Usual.ToObject(IVarGet(ppointer, "Server")), "RecCount"), 6));
			}
			// Filter and order come from the receiving window, not from ppointer.
			if (Len(UnicavoFilter) != 0)
			{
				nazov += " Filter:" + UnicavoFilter;
			}
			if (Len(SQL_BYORDER) != 0)
			{
				nazov += " Index:" + SQL_BYORDER;
			}
			IVarPut(ppointer, "Caption", nazov);
			return __Usual._NIL;
		}
	}
}
