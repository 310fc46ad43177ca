/*
 * Exports bank payments for a chosen day, month and document type into accounting. It reads the
 * open accounting year and month from VLASQL and checks the dialog's choices. It then selects the
 * matching payment rows ordered by KS and sums their amounts per KS group. For each group it
 * writes one accounting line and one transaction line, using postings looked up from CISPOPL.
 * Afterwards it commits, writes a header, stamps the exported rows with the EVC and their new
 * status, logs the run and refreshes. A helper doubles single quotes in values placed into SQL
 * text.
 */
using System;
using VO;
using XSharp;

/// <summary>
/// The PaymentsDialog data dialog.
/// </summary>
public partial class PaymentsDialog : DataDialog
{
	/// <summary>
	/// Runs the whole export; every early exit returns the dialog itself after showing a message or
	/// cancelling.
	/// </summary>
	[XSharp.Internal.ClipperCallingConvention(new string[] { })]
	public virtual __Usual btnEXPUCT(params __Usual[] argl)
	{
		String pcKSl = "";
		// Running total for the current KS group, a float with two decimals; it is reset after
		// each group is written.
		__Usual pjuhrsum = new __Float(0d, 0, 2);
		String pckod1 = "";
		String pcduet = "";
		String pcDatda = "";
		String pcDoklad = "";
		String pcModulM = Global.Functions.G_ROK;
		String MROK = (String)oDCden.Value;
		String wmesiac = (String)oDCmesiac.Value;
		String DDpl = (String)DdCombo.Value;
		String KSpl = (String)KsCombo.Value;
		// NIL is mapped to an empty string so the later Empty check can reject it.
		String pcEVCm = (String)(oDCEVCm.Value != __Usual._NIL ? oDCEVCm.Value : (__Usual)"");
		Global.Functions.G_SQLOZNAMY = false;
		String pcPC = Global.Functions.CCODE;
		String selUCTROK = "SELECT U_AKTROK, U_AKTMES, ZDROJp FROM " + Global.Functions.SQL_UCTZDROJ + ".DBO.VLASQL";
		PaymentsSelect = (SQLSelect)__Usual.ToObject(UtilityFunctions.Functions.SQLSel(selUCTROK));
		if (PaymentsSelect == null)
		{
			return this;
		}

		// BoF and EoF both set means VLASQL returned no row.
		if ((bool)PaymentsSelect.BoF && (bool)PaymentsSelect.EoF)
		{
			UtilityFunctions.Functions.OZT("Upozornenie", "Chyba pri zisťovaní premenných z tabuľky VLASQL");
			PaymentsSelect.Close();
			return this;
		}

		String pcRoZ = XSharp.Core.Functions.AllTrim((String)PaymentsSelect.FIELDGET(ControlSymbols.UAktrok));
		String pcODIE = XSharp.Core.Functions.AllTrim((String)PaymentsSelect.FIELDGET(ControlSymbols.UAktmes));
		String pcZdroj = XSharp.Core.Functions.AllTrim((String)PaymentsSelect.FIELDGET(ControlSymbols.Zdrojp));
		PaymentsSelect.Close();
		// "xx" marks a day or month that was never chosen.
		if (MROK == "xx" || wmesiac == "xx")
		{
			UtilityFunctions.Functions.OZT("Upozornenie", "Deň a mesiac prevodu musí byť nastavený!");
			return this;
		}

		if ((bool)oDCcbOpakovany.Value)
		{
			if (!(bool)UtilityFunctions.Functions.OznamOtazka("EXPORT ÚHRAD", "Je zvolená funkcia opakovaný export, určite zopakovať prenos do účtovníctva?"))
			{
				cbOpakovany = false;
				return this;
			}
		}

		if (!XSharp.Core.Functions.Instr(XSharp.Core.Functions.Left(DDpl, 1), "BID"))
		{
			UtilityFunctions.Functions.OZT("Nastav DD - banku pre export");
			return this;
		}

		pckod1 = (String)UtilityFunctions.Functions.SQLNajdi("DD", "UCET", "ROK='" + SqlEscape(pcModulM) + "' and DD='" + SqlEscape(XSharp.Core.Functions.Left(DDpl, 3)) + "'");
		if (XSharp.RT.Functions.Empty(pckod1))
		{
			UtilityFunctions.Functions.OZT(DDpl + " nemá v číselníku Druh dokladu priradený účet");
			return this;
		}

		pcduet = " ";
		// A closed period is redirected to the first day of the open one. Example: with equal
		// years, month "03" and open month "05", "03" < "05", so pcDatda becomes "01/05/"+pcRoZ
		// and pcDoklad becomes pcRoZ+"05".
		if (XSharp.RT.Functions.__StringCompare(pcModulM, pcRoZ) < 0 || (XSharp.RT.Functions.__StringEquals(pcModulM, pcRoZ) && XSharp.RT.Functions.__StringCompare(wmesiac, pcODIE) < 0))
		{
			UtilityFunctions.Functions.OZT("UHRADY", "Úetovné obdobie " + pcModulM + " " + wmesiac + " je uzavreté, export pôjde do " + pcRoZ + " " + pcODIE);
			pcDatda = "01/" + pcODIE + "/" + pcRoZ;
			pcDoklad = pcRoZ + pcODIE;
		}
		else
		{
			pcDatda = MROK + "/" + wmesiac + "/" + pcModulM;
			pcDoklad = pcModulM + wmesiac;
		}

		// pcDatD always holds the chosen date and drives the datprev filter and texts; pcDatda is
		// the posting date.
		String pcDatD = MROK + "/" + wmesiac + "/" + pcModulM;
		if (!(bool)UtilityFunctions.Functions.OznamOtazka("UHRADY", ((bool)oDCcbOpakovany.Value ? "Opakovaný " : "") + "Eport úhrad " + XSharp.Core.Functions.Left(DDpl, 3) + " " + (KSpl != "xxx" ? XSharp.Core.Functions.Left(KSpl, 1) : "") + " za " + pcDatD + " DO UCTOVNÍCTVA " + pcDoklad, "yn"))
		{
			return this;
		}

		if (XSharp.RT.Functions.Empty(pcEVCm))
		{
			UtilityFunctions.Functions.OZT("Nevyplnené EVC dokladu");
			return this;
		}

		// Right-aligns the EVC to ten characters, so "123" gets seven leading spaces. The checked
		// cast throws if the trimmed EVC is longer than ten.
		pcEVCm = XSharp.Core.Functions.Space(checked((uint)(10 - XSharp.Core.Functions.AllTrim(pcEVCm).Length))) + XSharp.Core.Functions.AllTrim(pcEVCm);
		// This filter is reused by the final updates, so the same rows are stamped.
		String pcSqlcm = "OKRUH in ('DA','HB','VA','BA') and datprev='" + SqlEscape(pcDatD) + "' AND DD='" + SqlEscape(XSharp.Core.Functions.Left(DDpl, 3)) + "'" + (KSpl != "xxx" ? " and KS='" + SqlEscape(XSharp.Core.Functions.Left(KSpl, 10)) + "'" : "");
		// Without the repeat flag, only rows whose STAV starts with N are picked.
		if (!(bool)oDCcbOpakovany.Value)
		{
			pcSqlcm += " and STAV like 'N%'";
		}

		PaymentsSelect = (SQLSelect)__Usual.ToObject(UtilityFunctions.Functions.SQLSel("Select * from " + Global.Functions.G_DBUHRADY + " where " + pcSqlcm + " order by KS"));
		if (PaymentsSelect == null)
		{
			return this;
		}

		if ((bool)PaymentsSelect.BoF)
		{
			UtilityFunctions.Functions.OZT("Žiadne neexportované uhrady za zadaný dátum", pcSqlcm);
			PaymentsSelect.Close();
			return this;
		}

		PaymentsSelect.GoTop();
		// A blank pcKSl counts as Empty, so the first pass doesn't write a group.
		pcKSl = " ";
		// One ID is shared by every group line and by the header written after the loop.
		String pcod1 = (String)Uctovnictvo.Functions.Pridel_ID();
		int lo = 0;
		while (true)
		{
			// A group is written when KS changes or the rows end. Example: rows A 10, A 5, B 7
			// write A with 15 on reaching B, then B with 7 at EoF.
			if ((!XSharp.RT.Functions.Empty(pcKSl) && PaymentsSelect.FIELDGET(ControlSymbols.Ks) != pcKSl) || (bool)PaymentsSelect.EoF)
			{
				// CISPOPL lookups use the year from pcDoklad's first four characters, which may be
				// the redirected year.
				String pcmi1 = (String)UtilityFunctions.Functions.SQLNajdi("CISPOPL", "P_UMD", "KS='" + SqlEscape(pcKSl) + "' and rok='" + SqlEscape(XSharp.Core.Functions.Left(pcDoklad, 4)) + "'");
				String pcmi2 = (String)UtilityFunctions.Functions.SQLNajdi("CISPOPL", "P_HSDAL", "KS='" + SqlEscape(pcKSl) + "' and rok='" + SqlEscape(XSharp.Core.Functions.Left(pcDoklad, 4)) + "'");
				String pckod2 = (String)UtilityFunctions.Functions.SQLNajdi("CISPOPL", "POL", "KS='" + SqlEscape(pcKSl) + "' and rok='" + SqlEscape(XSharp.Core.Functions.Left(pcDoklad, 4)) + "'");
				pcZdroj = (String)UtilityFunctions.Functions.SQLNajdi("CISPOPL", "ZDROJ", "KS='" + SqlEscape(pcKSl) + "' and rok='" + SqlEscape(XSharp.Core.Functions.Left(pcDoklad, 4)) + "'");
				String pckod3 = (String)UtilityFunctions.Functions.SQLNajdi("CISPOPL", "PROG", "KS='" + SqlEscape(pcKSl) + "' and rok='" + SqlEscape(XSharp.Core.Functions.Left(pcDoklad, 4)) + "'");
				String pckod4 = (String)UtilityFunctions.Functions.SQLNajdi("CISPOPL", "HSRO", "KS='" + SqlEscape(pcKSl) + "' and rok='" + SqlEscape(XSharp.Core.Functions.Left(pcDoklad, 4)) + "'");
				String pckod5 = (String)UtilityFunctions.Functions.SQLNajdi("CISPOPL", "ANA", "KS='" + SqlEscape(pcKSl) + "' and rok='" + SqlEscape(XSharp.Core.Functions.Left(pcDoklad, 4)) + "'");
				if (XSharp.RT.Functions.Empty(pcmi1))
				{
					UtilityFunctions.Functions.OZT("Pre kód " + pcKSl + " nie je v číselníku poplatkov nastavená predkontácia");
					// Rolls back through the shell window the lines already written for earlier
					// groups.
					XSharp.RT.Functions.Send(Global.Functions.oShellOkno, "RollBack");
					return this;
				}

				// Line numbers run 10, 20, 30 and so on.
				lo += 10;
				String pcod2 = (String)Uctovnictvo.Functions.Pridel_ID();
				Uctovnictvo.Functions.zapisPOL("DA", pcod1, pcEVCm, pcDatda, pcduet, pckod1, pcmi2, pcmi1, pjuhrsum, 0, "EUR", "Uhrady za " + pcDatD + ", KS " + pcKSl, "V    ", lo, " ", " ", " ", " ", " ", " ", pcod2, " ", " ", " ", "D_" + pcKSl, 0, "BK");
				Uctovnictvo.Functions.zapisTRANS_RO(pcod1, pcod1, pcod2, XSharp.Core.Functions.Left(DDpl, 3), pcEVCm, pcDatda, " ", pckod2, pcZdroj, pckod3, pckod5, pckod4, " ", pjuhrsum, 0, "EUR", "Uhrady za " + pcDatD + ", KS " + pcKSl, lo, "N", "D_" + pcKSl, "BK");
				pjuhrsum = new __Float(0d, 0, 2);
			}

			if ((bool)PaymentsSelect.EoF)
			{
				break;
			}

			// KS is read before its amount is added, then the cursor moves on.
			pcKSl = (String)PaymentsSelect.FIELDGET(ControlSymbols.Ks);
			pjuhrsum = pjuhrsum + PaymentsSelect.FIELDGET(ControlSymbols.Suma);
			PaymentsSelect.Skip();
		}

		PaymentsSelect.Close();
		// Commits the lines before the header that groups them is written.
		XSharp.RT.Functions.Send(Global.Functions.oShellOkno, "Commit");
		Uctovnictvo.Functions.Uhrady_zapTRANS_HL(pcod1, pcDoklad, "DA", XSharp.Core.Functions.Left(DDpl, 3), "Uhrady za " + pcDatD);
		XSharp.RT.Functions.Send(Global.Functions.oShellOkno, "Commit");
		Uctovnictvo.Functions.SQLzmen(Global.Functions.G_DBUHRADY, "EVC", pcEVCm, "S", pcSqlcm, __Usual._NIL, "IR");
		// Replaces the first STAV character with E and keeps characters two to five.
		Uctovnictvo.Functions.SQLzmen(Global.Functions.G_DBUHRADY, "STAV", "'E'+substring(STAV,2,4)", "N", pcSqlcm, __Usual._NIL, "IR");
		// Clears the repeat flag so the next export is a normal one.
		cbOpakovany = false;
		UtilityFunctions.Functions.OZT("Export UHRAD", "Úhrady sa exportovali");
		pcEVCm = " ";
		// Logs the export under the DA area with the shell code.
		Uctovnictvo.Functions.DO_PROT("DA", pcPC, "Export úhrad do úctovníctva za " + pcDatD, pcModulM);
		XSharp.RT.Functions.Send(Global.Functions.oShellOkno, "Commit");
		MetRefres("K");
		return this;
	}

	/// <summary>
	/// Doubles single quotes so the value stays inside a quoted SQL literal, e.g. a'b becomes a''b;
	/// null is returned unchanged.
	/// </summary>
	private static String SqlEscape(String value)
	{
		return value == null ? value : value.Replace("'", "''");
	}
}
