/*
 * Writes the whole form back to the database as a single SQL UPDATE keyed by the record's tmst
 * value, then runs it through the Owner. A failed update is rolled back and yields false. On
 * success a journal entry may be written, and the work is committed. Texts are trimmed and have
 * their quotes doubled. Numbers are formatted with two decimals and a dot. Dates go through DToC,
 * and logicals become '.T.'/'.F.'. Užívateľ__1 opens a second copy of this window on the same
 * server and asks it to recalculate.
 */
using System;
using XSharp;
using VO;
using RT = XSharp.RT.Functions;
using Core = XSharp.Core.Functions;

public partial class W_StocneEvlaDor : VO.DataWindow
{
	/// <summary>
	/// Declares a single optional argument, the server whose tmst identifies the row.
	/// </summary>
	[XSharp.Internal.ClipperCallingConvention(new string[] { "ppointer" })]
	public virtual __Usual UpdateStockRecord(params __Usual[] args)
	{
		// Both a null array and an empty array leave uSrv as NIL.
		__Usual uSrv = (args != null && args.Length >= 1) ? args[0] : __Usual._NIL;
		string cUpd = "";
		bool lZmena;

		if (RT.IsNil(uSrv))
		{
			// When no server is passed in, the server of oAktBrowser supplies the tmst key.
			uSrv = RT.IVarGet(oAktBrowser, "server");
		}

		lZmena = !(PreviousTax == oDCP_DAN.Value);	// the fee the form loaded: its bound record already holds the edits

		// The table name comes from G_FORMAT[0], so the statement starts as "update <table> set ".
		cUpd = (string)("update " + Global.Functions.G_FORMAT[0] + " set ");
		// rodcis goes in unquoted, as the trimmed text of its edit, so it is treated as a number.
		cUpd += "rodcis=" + Core.AllTrim((string)oDCRODCIS.CurrentText);
		// Text columns are trimmed, have single quotes doubled and are wrapped in quotes. For
		// example, O'Neil becomes 'O''Neil'.
		cUpd += ",priezvisko='" + EscapeSql(Core.AllTrim((string)oDCPRIEZVISKO.CurrentText)) + "'";
		cUpd += ",dico='" + EscapeSql(Core.AllTrim((string)oDCdico.CurrentText)) + "'";
		// Logical columns are stored as the strings '.T.' or '.F.' and not as SQL booleans.
		cUpd += ",prav='" + ((bool)oDCPrav.Value ? ".T." : ".F.") + "'";
		cUpd += ",ks='" + EscapeSql(Core.AllTrim((string)oDCKS.CurrentText)) + "'";
		cUpd += ",VyrCislo='" + EscapeSql(RT.AsString(oDCVyrCislo.Value)) + "'";
		// An empty date writes ''. Any other date is written with DToC, whose layout follows the
		// runtime's current date format.
		cUpd += ",DatMontaze='" + (RT.Empty(oDCDatMontaze.Value) ? "" : RT.DToC((__Date)oDCDatMontaze.Value)) + "'";
		cUpd += ",DatPripojky='" + (RT.Empty(oDCDatPripojky.Value) ? "" : RT.DToC((__Date)oDCDatPripojky.Value)) + "'";
		cUpd += ",Doklad='" + EscapeSql(RT.AsString(oDCDoklad.Value)) + "'";
		cUpd += ",rodcis1=" + Core.AllTrim(RT.Str(oDCrodcis1.Value));
		cUpd += ",obdobie='" + EscapeSql(Core.AllTrim((string)oDCobdobie.CurrentText)) + "'";
		// A DATVYST text whose first character sorts below "0", such as a leading space in a blank
		// date, is replaced by ten spaces.
		if (RT.__StringCompare(RT.SubStr(oDCDATVYST.CurrentText, 1, 1), "0") < 0)
		{
			cUpd += ",datvyst='" + Core.Space(10) + "'";
		}
		else
		{
			cUpd += ",datvyst='" + EscapeSql(Core.AllTrim((string)oDCDATVYST.CurrentText)) + "'";
		}
		cUpd += ",splatnost='" + EscapeSql(Core.AllTrim((string)oDCsplatnost.CurrentText)) + "'";
		cUpd += ",odbmiesto='" + EscapeSql(Core.AllTrim((string)oDCodbmiesto.CurrentText)) + "'";
		// Counts use Str at its default width and skip the comma step, since they carry no
		// decimals.
		cUpd += ",supcis=" + Core.AllTrim(RT.Str(oDCsupcis.Value));
		cUpd += ",osob=" + Core.AllTrim(RT.Str(oDCosob.Value));
		// Amounts are formatted to width 12 with 2 decimals, trimmed, and any decimal comma
		// becomes a dot. For example, 1234,5 becomes "1234,50" and then 1234.50.
		cUpd += ",objem=" + RT.StrTran(Core.AllTrim(RT.Str(oDCobjem.Value, 12, 2)), ",", ".");
		cUpd += ",psadzba=" + RT.StrTran(Core.AllTrim(RT.Str(oDCpsadzba.Value, 12, 2)), ",", ".");
		cUpd += ",pod='" + (RT.Empty(oDCpod.Value) ? "" : RT.DToC((__Date)oDCpod.Value)) + "'";
		cUpd += ",pdo='" + (RT.Empty(oDCpdo.Value) ? "" : RT.DToC((__Date)oDCpdo.Value)) + "'";
		cUpd += ",pausal=" + RT.StrTran(Core.AllTrim(RT.Str(oDCpausal.Value, 12, 2)), ",", ".");
		cUpd += ",osob1=" + Core.AllTrim(RT.Str(oDCosob1.Value));
		cUpd += ",objem1=" + RT.StrTran(Core.AllTrim(RT.Str(oDCobjem1.Value, 12, 2)), ",", ".");
		cUpd += ",psadzba1=" + RT.StrTran(Core.AllTrim(RT.Str(oDCpsadzba1.Value, 12, 2)), ",", ".");
		cUpd += ",pod1='" + (RT.Empty(oDCpod1.Value) ? "" : RT.DToC((__Date)oDCpod1.Value)) + "'";
		cUpd += ",pdo1='" + (RT.Empty(oDCpdo1.Value) ? "" : RT.DToC((__Date)oDCpdo1.Value)) + "'";
		cUpd += ",pausal1=" + RT.StrTran(Core.AllTrim(RT.Str(oDCpausal1.Value, 12, 2)), ",", ".");
		cUpd += ",osob2=" + Core.AllTrim(RT.Str(oDCosob2.Value));
		cUpd += ",objem2=" + RT.StrTran(Core.AllTrim(RT.Str(oDCobjem2.Value, 12, 2)), ",", ".");
		cUpd += ",psadzba2=" + RT.StrTran(Core.AllTrim(RT.Str(oDCpsadzba2.Value, 12, 2)), ",", ".");
		cUpd += ",pod2='" + (RT.Empty(oDCpod2.Value) ? "" : RT.DToC((__Date)oDCpod2.Value)) + "'";
		cUpd += ",pdo2='" + (RT.Empty(oDCpdo2.Value) ? "" : RT.DToC((__Date)oDCpdo2.Value)) + "'";
		cUpd += ",pausal2=" + RT.StrTran(Core.AllTrim(RT.Str(oDCpausal2.Value, 12, 2)), ",", ".");
		cUpd += ",osob3=" + Core.AllTrim(RT.Str(oDCosob3.Value));
		cUpd += ",objem3=" + RT.StrTran(Core.AllTrim(RT.Str(oDCobjem3.Value, 12, 2)), ",", ".");
		cUpd += ",psadzba3=" + RT.StrTran(Core.AllTrim(RT.Str(oDCpsadzba3.Value, 12, 2)), ",", ".");
		cUpd += ",pod3='" + (RT.Empty(oDCpod3.Value) ? "" : RT.DToC((__Date)oDCpod3.Value)) + "'";
		cUpd += ",pdo3='" + (RT.Empty(oDCpdo3.Value) ? "" : RT.DToC((__Date)oDCpdo3.Value)) + "'";
		cUpd += ",pausal3=" + RT.StrTran(Core.AllTrim(RT.Str(oDCpausal3.Value, 12, 2)), ",", ".");
		// The second row group, made of readings, counts, dates, fees and invoice numbers, is
		// written in the same four-suffix pattern.
		cUpd += ",KonStav=" + RT.StrTran(Core.AllTrim(RT.Str(oDCkonstav.Value, 12, 2)), ",", ".");
		// Pocet uses width 8, while most other amounts use 12.
		cUpd += ",Pocet=" + RT.StrTran(Core.AllTrim(RT.Str(oDCpocet.Value, 8, 2)), ",", ".");
		cUpd += ",DatOdcit='" + (RT.Empty(oDCDatOdcit.Value) ? "" : RT.DToC((__Date)oDCDatOdcit.Value)) + "'";
		cUpd += ",chkvodne='" + ((bool)oDCchkvodne.Value ? ".T." : ".F.") + "'";
		cUpd += ",Vodne=" + RT.StrTran(Core.AllTrim(RT.Str(oDCvodne.Value, 12, 2)), ",", ".");
		cUpd += ",chkstocne='" + ((bool)oDCchkstocne.Value ? ".T." : ".F.") + "'";
		cUpd += ",stocne=" + RT.StrTran(Core.AllTrim(RT.Str(oDCstocne.Value, 12, 2)), ",", ".");
		cUpd += ",vodsto=" + RT.StrTran(Core.AllTrim(RT.Str(oDCvodsto.Value, 12, 2)), ",", ".");
		cUpd += ",cfaktury='" + EscapeSql(RT.AsString(oDCcfaktury.Value)) + "'";
		cUpd += ",DatFaktury='" + (RT.Empty(oDCdatfaktury.Value) ? "" : RT.DToC((__Date)oDCdatfaktury.Value)) + "'";
		cUpd += ",KonStav1=" + RT.StrTran(Core.AllTrim(RT.Str(oDCkonstav1.Value, 12, 2)), ",", ".");
		cUpd += ",Pocet1=" + RT.StrTran(Core.AllTrim(RT.Str(oDCpocet1.Value, 8, 2)), ",", ".");
		cUpd += ",DatOdcit1='" + (RT.Empty(oDCDatOdcit1.Value) ? "" : RT.DToC((__Date)oDCDatOdcit1.Value)) + "'";
		cUpd += ",chkvodne1='" + ((bool)oDCchkvodne1.Value ? ".T." : ".F.") + "'";
		cUpd += ",Vodne1=" + RT.StrTran(Core.AllTrim(RT.Str(oDCvodne1.Value, 12, 2)), ",", ".");
		cUpd += ",chkstocne1='" + ((bool)oDCchkstocne1.Value ? ".T." : ".F.") + "'";
		cUpd += ",stocne1=" + RT.StrTran(Core.AllTrim(RT.Str(oDCstocne1.Value, 12, 2)), ",", ".");
		cUpd += ",vodsto1=" + RT.StrTran(Core.AllTrim(RT.Str(oDCvodsto1.Value, 12, 2)), ",", ".");
		cUpd += ",cfaktury1='" + EscapeSql(RT.AsString(oDCcfaktury1.Value)) + "'";
		cUpd += ",DatFaktury1='" + (RT.Empty(oDCdatfaktury1.Value) ? "" : RT.DToC((__Date)oDCdatfaktury1.Value)) + "'";
		cUpd += ",KonStav2=" + RT.StrTran(Core.AllTrim(RT.Str(oDCkonstav2.Value, 12, 2)), ",", ".");
		cUpd += ",Pocet2=" + RT.StrTran(Core.AllTrim(RT.Str(oDCpocet2.Value, 8, 2)), ",", ".");
		cUpd += ",DatOdcit2='" + (RT.Empty(oDCDatOdcit2.Value) ? "" : RT.DToC((__Date)oDCDatOdcit2.Value)) + "'";
		cUpd += ",chkvodne2='" + ((bool)oDCchkvodne2.Value ? ".T." : ".F.") + "'";
		cUpd += ",Vodne2=" + RT.StrTran(Core.AllTrim(RT.Str(oDCvodne2.Value, 12, 2)), ",", ".");
		cUpd += ",chkstocne2='" + ((bool)oDCchkstocne2.Value ? ".T." : ".F.") + "'";
		cUpd += ",stocne2=" + RT.StrTran(Core.AllTrim(RT.Str(oDCstocne2.Value, 12, 2)), ",", ".");
		cUpd += ",vodsto2=" + RT.StrTran(Core.AllTrim(RT.Str(oDCvodsto2.Value, 12, 2)), ",", ".");
		cUpd += ",cfaktury2='" + EscapeSql(RT.AsString(oDCcfaktury2.Value)) + "'";
		cUpd += ",DatFaktury2='" + (RT.Empty(oDCdatfaktury2.Value) ? "" : RT.DToC((__Date)oDCdatfaktury2.Value)) + "'";
		cUpd += ",KonStav3=" + RT.StrTran(Core.AllTrim(RT.Str(oDCkonstav3.Value, 12, 2)), ",", ".");
		cUpd += ",Pocet3=" + RT.StrTran(Core.AllTrim(RT.Str(oDCpocet3.Value, 8, 2)), ",", ".");
		cUpd += ",DatOdcit3='" + (RT.Empty(oDCDatOdcit3.Value) ? "" : RT.DToC((__Date)oDCDatOdcit3.Value)) + "'";
		cUpd += ",chkvodne3='" + ((bool)oDCchkvodne3.Value ? ".T." : ".F.") + "'";
		cUpd += ",Vodne3=" + RT.StrTran(Core.AllTrim(RT.Str(oDCvodne3.Value, 12, 2)), ",", ".");
		cUpd += ",chkstocne3='" + ((bool)oDCchkstocne3.Value ? ".T." : ".F.") + "'";
		cUpd += ",stocne3=" + RT.StrTran(Core.AllTrim(RT.Str(oDCstocne3.Value, 12, 2)), ",", ".");
		cUpd += ",vodsto3=" + RT.StrTran(Core.AllTrim(RT.Str(oDCvodsto3.Value, 12, 2)), ",", ".");
		cUpd += ",cfaktury3='" + EscapeSql(RT.AsString(oDCcfaktury3.Value)) + "'";
		cUpd += ",DatFaktury3='" + (RT.Empty(oDCdatfaktury3.Value) ? "" : RT.DToC((__Date)oDCdatfaktury3.Value)) + "'";
		cUpd += ",PocStav=" + RT.StrTran(Core.AllTrim(RT.Str(oDCpocstav.Value, 12, 2)), ",", ".");
		cUpd += ",korekcia='" + ((bool)oDCKorekcia.Value ? ".T." : ".F.") + "'";
		// The three tax totals and zvysp_dan use width 13, one more than the other amounts.
		cUpd += ",p_dan=" + RT.StrTran(Core.AllTrim(RT.Str(oDCP_DAN.Value, 13, 2)), ",", ".");
		cUpd += ",uhrp_dan=" + RT.StrTran(Core.AllTrim(RT.Str(oDCuhrp_dan.Value, 13, 2)), ",", ".");
		cUpd += ",spolu=" + RT.StrTran(Core.AllTrim(RT.Str(oDCspolu.Value, 13, 2)), ",", ".");
		// pozn is taken from Value and not CurrentText, unlike the other text columns.
		cUpd += ",pozn='" + EscapeSql(Core.AllTrim((string)oDCPOZN.Value)) + "'";
		cUpd += ",zvyspok=" + RT.StrTran(Core.AllTrim(RT.Str(oDCzvyspok.Value, 12, 2)), ",", ".");
		cUpd += ",uhrpok=" + RT.StrTran(Core.AllTrim(RT.Str(oDCUhrpok.Value, 12, 2)), ",", ".");
		cUpd += ",pokuty=" + RT.StrTran(Core.AllTrim(RT.Str(oDCPokuty.Value, 12, 2)), ",", ".");
		cUpd += ",zvysp_dan=" + RT.StrTran(Core.AllTrim(RT.Str(oDCzvysp_dan.Value, 13, 2)), ",", ".");
		// The row is matched only by the tmst of uSrv, so the same server must supply the key that
		// the journal call uses below.
		cUpd += " where tmst='" + EscapeSql(RT.AsString(RT.IVarGet(__Usual.ToObject(uSrv), "tmst"))) + "'";

		// StmtExec and the calls that follow are late-bound sends to the Owner. A false result
		// rolls back and returns before the journal or the flag is touched.
		if (!(bool)RT.Send(new __Usual(Owner), "StmtExec", cUpd))
		{
			RT.Send(new __Usual(Owner), "Rollback");
			return false;
		}

		// A journal entry needs both BolaZmena and a changed fee. For example, BolaZmena true with
		// PreviousTax 120.50 and P_DAN 130.00 writes an entry, and 120.50 against 120.50 does not.
		// BolaZmena is cleared in both cases.
		if (BolaZmena)
		{
			if (lZmena)
			{
				// The arguments are the row's tmst, CCODE, the RODCIS value, the codes "U", "M"
				// and "stocne", the new fee, NIL, and the previous fee.
				RT.Send(new __Usual(Owner), "P_Zurnal", RT.IVarGet(__Usual.ToObject(uSrv), "tmst"), Global.Functions.CCODE, oDCRODCIS.Value, "U", "M", "stocne", oDCP_DAN.Value, __Usual._NIL, PreviousTax);
			}
			BolaZmena = false;
		}

		// Commit runs only after the update and any journal entry have both been sent.
		RT.Send(new __Usual(Owner), "Commit");

		return true;
	}

	/// <summary>
	/// Turns null into an empty string and doubles each single quote, so "a'b" becomes "a''b".
	/// </summary>
	private static string EscapeSql(string value)
	{
		return value == null ? "" : value.Replace("'", "''");
	}

	[XSharp.Internal.ClipperCallingConvention(new string[] { })]
	public virtual __Usual Užívateľ__1(params __Usual[] args)
	{
		// The three reminder edits are hidden on this window before the second window opens.
		oDCupom_1.Visible = false;
		oDCupom_2.Visible = false;
		oDCupom_UHRP.Visible = false;

		W_StocneEvlaDor oWindow;
		// With NIL for the server and this window as uExtra, the constructor's test binds the new
		// window to this window's Server.
		oWindow = new W_StocneEvlaDor(new __Usual(Owner), __Usual._NIL, __Usual._NIL, new __Usual(this));
		// Size comes from G_POPL_SIZE, and the origin is fixed at (1,1).
		RT.IVarPut(oWindow, "Size", new __Usual(Global.Functions.G_POPL_SIZE));
		oWindow.Origin = new VO.Point(1, 1);

		// The new window is asked, by late binding, to recalculate from the SQLString of this
		// window's server.
		RT.Send(oWindow, "CelkPrepocet", RT.IVarGet(__Usual.ToObject(Server), "SQLString"));

		// The call passes this window as the sixth argument, after five NILs.
		Utilities.Functions.SP4_ReOpenPoplatokOkno(__Usual._NIL, __Usual._NIL, __Usual._NIL, __Usual._NIL, __Usual._NIL, new __Usual(this));

		return __Usual._NIL;
	}
}
