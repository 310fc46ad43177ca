/*
 * Saves the edited meter readings and fees by building one UPDATE statement from the form's
 * controls and sending it through the owner window, keyed on the tmst of the current record. Text
 * values pass through EscapeSqlText, numbers are formatted with Str and given a dot as the decimal
 * separator, dates go through DToC or become empty, and flags are written as '.T.' or '.F.'. After
 * a successful statement the owner journals a changed p_dan if the form was edited, then commits;
 * a failed statement is rolled back. The Užívateľ handlers open a further window of this class and
 * recalculate it, or hand the rodcis to PoplZmenaVlastnika.
 */
using System;
using XSharp;
using VO;
using static XSharp.RT.Functions;
using static XSharp.Core.Functions;

public partial class W_StocneDravelin : DataWindow
{

	public virtual __Usual SaveMeterReadings(params __Usual[] args)
	{
		__Usual aStruct = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;
		string cSQLString;
		bool lOk;
		bool lNoveOsobneUdaje;

		// An empty delivery point only raises a warning; the save still goes ahead.
		if (Empty(oDCodbmiesto.CurrentText))
		{
			Utilities.Functions.OZT("Upozornenie", "Nezadané odberné miesto.");
		}

		// With no argument, the server of oAktBrowser is used, and its tmst picks the row to
		// update.
		if (IsNil(aStruct))
		{
			aStruct = IVarGet(oAktBrowser, "server");
		}

		// Compares against the fee the form loaded (the record the form is bound to already holds its
		// edits), so the journal below gets both the new and the old p_dan.
		lNoveOsobneUdaje = P_PovDan == oDCP_DAN.Value ? false : true;

		// rodcis is numeric and so is not quoted. The table name is taken from G_FORMAT[0].
		cSQLString = "update " + (string)Global.Functions.G_FORMAT[0] + " set rodcis=" + AllTrim(Str(oDCRODCIS.Value));
		// Up to obdobie, each text value's closing quote is the leading quote of the next line's
		// literal ("',"). Moving or removing one of these lines breaks the quoting.
		cSQLString += ",dico='" + EscapeSqlText(AllTrim((string)oDCdico.CurrentText));
		cSQLString += "',priezvisko='" + EscapeSqlText(AllTrim((string)oDCPRIEZVISKO.CurrentText));
		cSQLString += "',ks='" + EscapeSqlText(AllTrim((string)oDCKS.CurrentText));
		cSQLString += "',prav='" + ((bool)oDCPrav.Value ? ".T." : ".F.");
		cSQLString += "',rodcis1=" + AllTrim(Str(oDCrodcis1.Value));
		cSQLString += ",obdobie='" + EscapeSqlText(AllTrim((string)oDCobdobie.CurrentText));

		// If the first character of the date text sorts below "0" (for example a space), ten
		// spaces are written in place of the date.
		if (String.Compare(SubStr(oDCDATVYST.CurrentText, 1, 1), "0", StringComparison.Ordinal) < 0)
		{
			cSQLString += "',datvyst='" + Space(10);
		}
		else
		{
			cSQLString += "',datvyst='" + EscapeSqlText(AllTrim((string)oDCDATVYST.CurrentText));
		}

		cSQLString += "',splatnost='" + EscapeSqlText(AllTrim((string)oDCsplatnost.CurrentText));
		cSQLString += "',mnozstvo=" + AllTrim(Str(oDCmnozstvo.Value));
		// Str fixes the width and decimals, and StrTran turns a comma decimal separator into a dot
		// for SQL. For example, 12.5 gives "12.50" after AllTrim.
		cSQLString += ",mnozstvo_zumpa=" + StrTran(AllTrim(Str(oDCmnozstvo_zumpa.Value, 12, 2)), ",", ".");
		cSQLString += ",sadzba_zumpa=" + StrTran(AllTrim(Str(oDCsadzba_zumpa.Value, 8, 4)), ",", ".");
		cSQLString += ",spolu_zumpa=" + StrTran(AllTrim(Str(oDCspolu_zumpa.Value, 13, 2)), ",", ".");
		cSQLString += ",p_dan=" + StrTran(AllTrim(Str(oDCP_DAN.Value, 13, 2)), ",", ".");
		cSQLString += ",uhrp_dan=" + StrTran(AllTrim(Str(oDCuhrp_dan.Value, 13, 2)), ",", ".");
		cSQLString += ",zvysp_dan=" + StrTran(AllTrim(Str(oDCzvysp_dan.Value, 13, 2)), ",", ".");
		cSQLString += ",mnozstvo1=" + AllTrim(Str(oDCmnozstvo1.Value));
		cSQLString += ",pokuty=" + StrTran(AllTrim(Str(oDCPokuty.Value, 12, 2)), ",", ".");
		cSQLString += ",uhrpok=" + StrTran(AllTrim(Str(oDCuhrpok.Value, 8, 4)), ",", ".");
		cSQLString += ",zvyspok=" + StrTran(AllTrim(Str(oDCzvyspok.Value, 12, 2)), ",", ".");
		cSQLString += ",spolu=" + StrTran(AllTrim(Str(oDCspolu.Value, 13, 2)), ",", ".");
		// From here on, every text value closes its own quote.
		cSQLString += ",pozn='" + EscapeSqlText(AllTrim((string)oDCPOZN.Value)) + "'";
		cSQLString += ",VyrCislo='" + EscapeSqlText((string)oDCVyrCislo.Value) + "'";
		// An empty date is written as ''. Otherwise DToC formats it using the runtime's current
		// date settings.
		cSQLString += ",DatMontaze='" + (Empty(oDCDatMontaze.Value) ? "" : DToC((__Date)oDCDatMontaze.Value)) + "'";
		cSQLString += ",DatPripojky='" + (Empty(oDCDatPripojky.Value) ? "" : DToC((__Date)oDCDatPripojky.Value)) + "'";
		cSQLString += ",Doklad='" + EscapeSqlText((string)oDCDoklad.Value) + "'";


		cSQLString += ",PocStav=" + StrTran(AllTrim(Str(oDCpocstav.Value, 12, 2)), ",", ".");
		cSQLString += ",KonStav=" + StrTran(AllTrim(Str(oDCkonstav.Value, 12, 2)), ",", ".");
		cSQLString += ",Pocet=" + StrTran(AllTrim(Str(oDCpocet.Value, 8, 2)), ",", ".");
		cSQLString += ",DatOdcit='" + (Empty(oDCDatOdcit.Value) ? "" : DToC((__Date)oDCDatOdcit.Value)) + "'";
		cSQLString += ",Vodne=" + StrTran(AllTrim(Str(oDCvodne.Value, 8, 4)), ",", ".");
		cSQLString += ",stocne=" + StrTran(AllTrim(Str(oDCstocne.Value, 12, 2)), ",", ".");
		cSQLString += ",KonStav1=" + StrTran(AllTrim(Str(oDCkonstav1.Value, 12, 2)), ",", ".");
		cSQLString += ",Pocet1=" + StrTran(AllTrim(Str(oDCpocet1.Value, 8, 2)), ",", ".");
		cSQLString += ",DatOdcit1='" + (Empty(oDCDatOdcit1.Value) ? "" : DToC((__Date)oDCDatOdcit1.Value)) + "'";
		cSQLString += ",Vodne1=" + StrTran(AllTrim(Str(oDCvodne1.Value, 12, 2)), ",", ".");
		cSQLString += ",Vodne2=" + StrTran(AllTrim(Str(oDCvodne2.Value, 12, 2)), ",", ".");
		cSQLString += ",stocne1=" + StrTran(AllTrim(Str(oDCstocne1.Value, 12, 2)), ",", ".");
		cSQLString += ",KonStav2=" + StrTran(AllTrim(Str(oDCkonstav2.Value, 12, 2)), ",", ".");
		cSQLString += ",Pocet2=" + StrTran(AllTrim(Str(oDCpocet2.Value, 8, 2)), ",", ".");
		cSQLString += ",DatOdcit2='" + (Empty(oDCDatOdcit2.Value) ? "" : DToC((__Date)oDCDatOdcit2.Value)) + "'";
		cSQLString += ",stocne2=" + StrTran(AllTrim(Str(oDCstocne2.Value, 12, 2)), ",", ".");
		cSQLString += ",KonStav3=" + StrTran(AllTrim(Str(oDCkonstav3.Value, 12, 2)), ",", ".");
		cSQLString += ",Pocet3=" + StrTran(AllTrim(Str(oDCpocet3.Value, 8, 2)), ",", ".");
		cSQLString += ",DatOdcit3='" + (Empty(oDCDatOdcit3.Value) ? "" : DToC((__Date)oDCDatOdcit3.Value)) + "'";
		cSQLString += ",stocne3=" + StrTran(AllTrim(Str(oDCstocne3.Value, 12, 2)), ",", ".");
		cSQLString += ",korekcia='" + ((bool)oDCKorekcia.Value ? ".T." : ".F.") + "'";
		cSQLString += ",supcis=" + AllTrim(Str(oDCsupcis.Value));
		cSQLString += ",vodsto=" + StrTran(AllTrim(Str(oDCvodsto.Value, 12, 2)), ",", ".");
		cSQLString += ",vodsto1=" + StrTran(AllTrim(Str(oDCvodsto1.Value, 12, 2)), ",", ".");
		cSQLString += ",vodsto2=" + StrTran(AllTrim(Str(oDCvodsto2.Value, 12, 2)), ",", ".");
		cSQLString += ",vodsto3=" + StrTran(AllTrim(Str(oDCvodsto3.Value, 12, 2)), ",", ".");
		cSQLString += ",sctk='" + ((bool)oDCsctk.Value ? ".T." : ".F.") + "'";
		cSQLString += ",odbmiesto='" + EscapeSqlText(AllTrim((string)oDCodbmiesto.CurrentText)) + "'";
		cSQLString += ",ObdobieOd1='" + (Empty(oDCObdobieOd1.Value) ? "" : DToC((__Date)oDCObdobieOd1.Value)) + "'";
		cSQLString += ",ObdobieDo1='" + (Empty(oDCObdobieDo1.Value) ? "" : DToC((__Date)oDCObdobieDo1.Value)) + "'";
		cSQLString += ",ObdobieOd2='" + (Empty(oDCObdobieOd2.Value) ? "" : DToC((__Date)oDCObdobieOd2.Value)) + "'";
		cSQLString += ",ObdobieDo2='" + (Empty(oDCObdobieDo2.Value) ? "" : DToC((__Date)oDCObdobieDo2.Value)) + "'";
		cSQLString += ",PocMesiacov1=" + AllTrim(Str(oDCPocMesiacov1.Value));
		cSQLString += ",PocMesiacov2=" + AllTrim(Str(oDCPocMesiacov2.Value));

		// The row is matched on tmst, so only the record that was read from aStruct is changed.
		cSQLString += " where tmst='" + EscapeSqlText((string)IVarGet(__Usual.ToObject(aStruct), "tmst")) + "'";


		// If StmtExec fails, the method rolls back and returns before BolaZmena is cleared. The
		// edit flag stays set for a later save.
		lOk = (bool)Send(Owner, "StmtExec", cSQLString);
		if (!lOk)
		{
			Send(Owner, "Rollback");
			return false;
		}

		// The journal entry is written only when the form was edited and p_dan differs from the
		// loaded P_PovDan. BolaZmena is cleared in either case.
		if (BolaZmena)
		{

			if (lNoveOsobneUdaje)
			{
				// Passes the new p_dan from the control and the old value P_PovDan so the journal
				// records both.
				Send(Owner, "P_Zurnal", IVarGet(__Usual.ToObject(aStruct), "tmst"), Global.Functions.CCODE, oDCRODCIS.Value, "U", "M", "stocne", oDCP_DAN.Value, __Usual._NIL, P_PovDan);
			}
			BolaZmena = false;
		}


		// Commit runs even when nothing was journaled.
		Send(Owner, "Commit");

		return true;
	}

	private static string EscapeSqlText(string cText)
	{
		// Null becomes an empty string. Each apostrophe is doubled, so a'b becomes a''b and stays
		// inside the SQL literal.
		return cText == null ? "" : cText.Replace("'", "''");
	}

	public virtual __Usual Užívateľ__1(params __Usual[] args)
	{
		// The new window is created with the same owner and gets this window as its fourth
		// constructor argument.
		object oOkno = new W_StocneDravelin(Owner, __Usual._NIL, __Usual._NIL, new __Usual((object)this));
		IVarPut(oOkno, "Size", new __Usual((object)Global.Functions.G_POPL_SIZE));
		IVarPut(oOkno, "Origin", new __Usual((object)new Point(1, 1)));
		// The new window recalculates from the SQLString of this window's server.
		Send(new __Usual(oOkno), "CelkPrepocet", IVarGet(__Usual.ToObject(Server), "SQLString"));

		// After the recalculation, SP4_ReOpenPoplatokOkno is called with this window as its last
		// argument.
		Utilities.Functions.SP4_ReOpenPoplatokOkno(__Usual._NIL, __Usual._NIL, __Usual._NIL, __Usual._NIL, __Usual._NIL, new __Usual((object)this));
		return __Usual._NIL;
	}



	public virtual __Usual Užívateľ__2(params __Usual[] args)
	{
		object oOkno = new W_StocneDravelin(Owner, __Usual._NIL, __Usual._NIL, new __Usual((object)this));
		IVarPut(oOkno, "Size", new __Usual((object)Global.Functions.G_POPL_SIZE));
		IVarPut(oOkno, "Origin", new __Usual((object)new Point(1, 1)));
		// This handler differs from Užívateľ__1 only by the extra true passed to CelkPrepocet.
		Send(new __Usual(oOkno), "CelkPrepocet", IVarGet(__Usual.ToObject(Server), "SQLString"), true);

		Utilities.Functions.SP4_ReOpenPoplatokOkno(__Usual._NIL, __Usual._NIL, __Usual._NIL, __Usual._NIL, __Usual._NIL, new __Usual((object)this));
		return __Usual._NIL;
	}


	public virtual __Usual Užívateľ__7(params __Usual[] args)
	{
		// Passes the rodcis currently in the form to the owner-change routine.
		PoplZmenaVlastnika(oDCRODCIS.Value);
		return __Usual._NIL;
	}
}
