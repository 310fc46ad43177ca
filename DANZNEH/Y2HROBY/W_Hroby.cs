/*
 * Recalculates a record's tax, fine and total amounts from the form's controls, opens an editing
 * copy of this window, and writes the edited controls back as one SQL UPDATE. UpdHrob builds that
 * statement field by field through the private helpers, which trim, quote and format each value,
 * and targets the row whose tmst matches the server's. On failure it rolls back through Owner;
 * otherwise it may add a journal entry and then commits. BolaZmena is shared state: PreValidate
 * sets it in the editing window and UpdHrob clears it after saving.
 */
using System;
using System.Globalization;
using VO;
using XSharp;
using XSharp.Internal;
using CoreFunctions = XSharp.Core.Functions;
using RtFunctions = XSharp.RT.Functions;

public partial class W_Hroby : DataWindow
{
	/// <summary>
	/// P_DAN must be set first because the amount still owed is derived from it; with rozloha 120,
	/// jedcena 0.5, uhrp_dan 20, pokuty 10 and uhrpok 0 this gives 60, 40 owed, 10 fines and spolu
	/// from 50.
	/// </summary>
	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual PrepocetDaneVinicne(params __Usual[] o)
	{
		oDCP_DAN.Value = UTILDZN.Functions.EuroOdsekni(oDCrozloha.Value * oDCjedcena.Value);
		oDCzvysp_dan.Value = oDCP_DAN.Value - oDCuhrp_dan.Value;
		oDCzvyspok.Value = oDCPokuty.Value - oDCuhrpok.Value;
		oDCspolu.Value = UTILDZN.Functions.EuroOdsekni(oDCzvysp_dan.Value + oDCzvyspok.Value);
		return oDCP_DAN.Value;
	}

	/// <summary>
	/// Runs the same steps in the same order as PrepocetDaneVinicne, returning the new P_DAN.
	/// </summary>
	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual PrepocetDanePrinomex(params __Usual[] o)
	{
		oDCP_DAN.Value = UTILDZN.Functions.EuroOdsekni(oDCrozloha.Value * oDCjedcena.Value);
		oDCzvysp_dan.Value = oDCP_DAN.Value - oDCuhrp_dan.Value;
		oDCzvyspok.Value = oDCPokuty.Value - oDCuhrpok.Value;
		oDCspolu.Value = UTILDZN.Functions.EuroOdsekni(oDCzvysp_dan.Value + oDCzvyspok.Value);
		return oDCP_DAN.Value;
	}

	[ClipperCallingConvention(new string[] { })]
	public override __Usual PreValidate(params __Usual[] o)
	{
		base.PreValidate();
		// Only the window whose caption is "[Hroby-oprava]" recalculates on entry and sets
		// BolaZmena, so UpdHrob later checks whether a journal entry is needed.
		if (__Usual.__InexactEquals(Caption, "[Hroby-oprava]"))
		{
			PrepocetDane();
			BolaZmena = true;
		}
		return __Usual._NIL;
	}

	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual Rôzne_Nová_veta(params __Usual[] o)
	{
		// The message window is hidden only after a record was created and opened for editing.
		RtFunctions.Send(new __Usual(Global.Functions.oHodinyOkno), "Info", "Hroby", "Nová veta");
		// The new record takes the highest rodcis1 of the list's payer plus one; with rodcis1 values 4, 7 and 9 the new number is 10.
		// The fee window (its Filter dropped) reopens on it.
		if (UTILDZN.Functions.NovaVetaZoznamu(this, n => Y2_HROBY.Functions.InsHrob(n)).Length == 0)
		{
			// An empty result from NovaVetaZoznamu means no record was created, so no editing
			// window opens.
			return __Usual._NIL;
		}
		Rôzne_Oprava();
		RtFunctions.Send(new __Usual(Global.Functions.oHodinyOkno), "hide");
		return __Usual._NIL;
	}

	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual Rôzne_Oprava(params __Usual[] o)
	{
		W_Hroby l_oHroby;
		// A server at both BOF and EOF has no rows, so there is nothing to edit.
		if ((bool)RtFunctions.IVarGet(__Usual.ToObject(Server), "BOF") && (bool)RtFunctions.IVarGet(__Usual.ToObject(Server), "EOF"))
		{
			UTILDZN.Functions.OZT("Oznam", "Prázdny výber");
			return __Usual._NIL;
		}
		else
		{
			// The new window receives this window as its fourth argument, and StavRiadok(this)
			// runs only after it is shown.
			l_oHroby = new W_Hroby(Owner, __Usual._NIL, __Usual._NIL, new __Usual(this));
			l_oHroby.Size = Global.Functions.G_POPL_SIZE;
			l_oHroby.Origin = new Point(1, 1);
			l_oHroby.EnableHrob();
			l_oHroby.Show();
			l_oHroby.StavRiadok(this);
		}
		return __Usual._NIL;
	}

	[ClipperCallingConvention(new string[] { "ppointer" })]
	public virtual __Usual UpdHrob(params __Usual[] o)
	{
		// The record is taken from the optional argument, or from the active browser's server when
		// none is given.
		__Usual pPointer = (o != null && o.Length >= 1) ? o[0] : __Usual._NIL;
		bool cStav;
		string cText;
		bool lp_plomba;
		object oPointer;
		if (pPointer.IsNil)
		{
			pPointer = RtFunctions.IVarGet(oAktBrowser, "server");
		}
		oPointer = __Usual.ToObject(pPointer);
		// Compares the stored p_dan with the edited one before the update runs, so the journal can
		// record the change.
		lp_plomba = RtFunctions.IVarGet(oPointer, "p_dan") != oDCP_DAN.Value;
		// The table name comes from G_FORMAT[0]; rodcis and rodcis1 go through SqlNumber, so
		// non-numeric text is written as NULL.
		cText = "update " + (string)Global.Functions.G_FORMAT[0] + " set rodcis=" + SqlNumber(oDCRODCIS.CurrentText);
		cText += ",rodcis1=" + SqlNumber(oDCRODCIS1.CurrentText);
		cText += TextField("priezvisko", oDCPRIEZVISKO.CurrentText);
		cText += TextField("ks", oDCKS.CurrentText);
		cText += TextField("prav", (bool)oDCPrav.Value ? ".T." : ".F.");
		cText += TextField("a_rok", (string)oDCa_rok.Value);
		cText += DateField("datumod", oDCdatumod.CurrentText);
		cText += DateField("datumdo", oDCdatumdo.CurrentText);
		cText += DateField("datvyst", oDCDATVYST.CurrentText);
		cText += DateField("datsplat", oDCDATSPLAT.CurrentText);
		// c_hrobu is written unquoted, as the trimmed output of Str.
		cText += ",c_hrobu=" + CoreFunctions.AllTrim(RtFunctions.Str(oDCc_hrobu.Value));
		cText += TextField("cintorin", oDCcintorin.CurrentText);
		cText += TextField("spec_hrobu", oDCspec_hrobu.CurrentText);
		// strana is left out of the statement for the three listed G_VERSION values.
		if (!(RtFunctions.__StringEquals(Global.Functions.G_VERSION, "Seltelor") || RtFunctions.__StringEquals(Global.Functions.G_VERSION, "Galbevia") || RtFunctions.__StringEquals(Global.Functions.G_VERSION, "Prinomex")))
		{
			cText += TextField("strana", (string)oDCstrana.Value);
		}
		cText += AmountField("jedcena", oDCjedcena.Value, 8, 3);
		cText += AmountField("rozloha", oDCrozloha.Value, 13, 2);
		cText += AmountField("p_dan", oDCP_DAN.Value, 13, 2);
		cText += AmountField("uhrp_dan", oDCuhrp_dan.Value, 13, 2);
		cText += AmountField("zvysp_dan", oDCzvysp_dan.Value, 13, 2);
		cText += AmountField("pokuty", oDCPokuty.Value, 13, 2);
		cText += AmountField("uhrpok", oDCuhrpok.Value, 13, 2);
		cText += AmountField("zvyspok", oDCzvyspok.Value, 13, 2);
		cText += AmountField("spolu", oDCspolu.Value, 13, 2);
		cText += TextField("pozn", oDCPOZN.CurrentText);
		cText += TextField("strana1", oDCstrana1.CurrentText);
		cText += TextField("priezv1", oDCpriezv1.CurrentText);
		cText += TextField("meno1", oDCmeno1.CurrentText);
		cText += DateField("rodena1", oDCrodena1.CurrentText);
		cText += DateField("datnar1", oDCdatnar1.CurrentText);
		cText += DateField("datzosn1", oDCdatzosn1.CurrentText);
		cText += TextField("strana2", oDCstrana2.CurrentText);
		cText += TextField("priezv2", oDCpriezv2.CurrentText);
		cText += TextField("meno2", oDCmeno2.CurrentText);
		cText += DateField("rodena2", oDCrodena2.CurrentText);
		cText += DateField("datnar2", oDCdatnar2.CurrentText);
		cText += DateField("datzosn2", oDCdatzosn2.CurrentText);
		cText += TextField("strana3", oDCstrana3.CurrentText);
		cText += TextField("priezv3", oDCpriezv3.CurrentText);
		cText += TextField("meno3", oDCmeno3.CurrentText);
		cText += DateField("rodena3", oDCrodena3.CurrentText);
		cText += DateField("datnar3", oDCdatnar3.CurrentText);
		cText += DateField("datzosn3", oDCdatzosn3.CurrentText);
		cText += TextField("strana4", oDCstrana4.CurrentText);
		cText += TextField("priezv4", oDCpriezv4.CurrentText);
		cText += TextField("meno4", oDCmeno4.CurrentText);
		cText += DateField("rodena4", oDCrodena4.CurrentText);
		cText += DateField("datnar4", oDCdatnar4.CurrentText);
		cText += DateField("datzosn4", oDCdatzosn4.CurrentText);
		cText += TextField("strana5", oDCstrana5.CurrentText);
		cText += TextField("priezv5", oDCpriezv5.CurrentText);
		cText += TextField("meno5", oDCmeno5.CurrentText);
		cText += DateField("rodena5", oDCrodena5.CurrentText);
		cText += DateField("datnar5", oDCdatnar5.CurrentText);
		cText += DateField("datzosn5", oDCdatzosn5.CurrentText);
		cText += TextField("strana6", oDCstrana6.CurrentText);
		cText += TextField("priezv6", oDCpriezv6.CurrentText);
		cText += TextField("meno6", oDCmeno6.CurrentText);
		cText += DateField("rodena6", oDCrodena6.CurrentText);
		cText += DateField("datnar6", oDCdatnar6.CurrentText);
		cText += DateField("datzosn6", oDCdatzosn6.CurrentText);
		// The row is found by its tmst value, with any single quotes doubled.
		cText += " where tmst='" + SqlQuote((string)RtFunctions.IVarGet(oPointer, "tmst")) + "'";
		// On failure the transaction is rolled back and BolaZmena stays set, so a later save still
		// checks for a journal entry.
		cStav = (bool)RtFunctions.Send(Owner, "StmtExec", cText);
		if (!cStav)
		{
			RtFunctions.Send(Owner, "Rollback");
			return false;
		}
		if (BolaZmena)
		{
			if (lp_plomba)
			{
				// Logs tmst, CCODE, rodcis, the codes "U" and "M", the table name, the new p_dan
				// and the stored p_dan.
				RtFunctions.Send(Owner, "P_Zurnal",
					RtFunctions.IVarGet(oPointer, "tmst"), Global.Functions.CCODE,
					oDCRODCIS.Value, "U", "M", Global.Functions.G_FORMAT[0], oDCP_DAN.Value,
					__Usual._NIL, RtFunctions.IVarGet(oPointer, "p_dan"));
			}
			// Cleared whether or not a journal entry was written.
			BolaZmena = false;
		}
		RtFunctions.Send(Owner, "Commit");
		return true;
	}

	private static string SqlQuote(string cValue)
	{
		// Doubles each single quote, so a'b becomes a''b; null gives an empty string.
		return cValue == null ? "" : cValue.Replace("'", "''");
	}

	private static string SqlNumber(string cValue)
	{
		decimal nValue;
		cValue = CoreFunctions.AllTrim(cValue ?? "");
		// Only a sign and a decimal point are allowed in the invariant culture: "12.5" is returned
		// trimmed, while "1,5", "1e3" or an empty value give NULL.
		if (decimal.TryParse(cValue, NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out nValue))
		{
			return cValue;
		}
		return "NULL";
	}

	private static string TextField(string cName, string cValue)
	{
		// The leading comma lets each assignment append directly after the previous one in the SET
		// list.
		return "," + cName + "='" + SqlQuote(CoreFunctions.AllTrim(cValue ?? "")) + "'";
	}

	private static string DateField(string cName, string cValue)
	{
		string cFirst = string.IsNullOrEmpty(cValue) ? "" : cValue.Substring(0, 1);
		// An empty value, or a first character that sorts below "0" (such as a blank date mask),
		// is stored as ten spaces instead of the text.
		if (string.CompareOrdinal(cFirst, "0") < 0)
		{
			return "," + cName + "='" + CoreFunctions.Space(10) + "'";
		}
		return TextField(cName, cValue);
	}

	private static string AmountField(string cName, __Usual uValue, int nLength, int nDecimals)
	{
		// Str pads the value to the given width and decimals, and commas become dots, so "12,50"
		// is written as 12.50.
		return "," + cName + "=" + CoreFunctions.AllTrim(RtFunctions.Str(uValue, nLength, nDecimals)).Replace(",", ".");
	}
}
