/*
 * Saves the record edited in this data window back to the database as a single SQL UPDATE. The
 * statement is built from the window's controls and keyed on the current server row's tmst value,
 * and the owner then commits it, or rolls it back if execution fails. When a change is flagged and
 * the control's p_dan differs from the row's p_dan, a journal entry is sent before the commit. The
 * other handlers open a new window of this class and run CelkPrepocet with the server's SQLString,
 * show a payments dialog, or pass the rodcis value to PoplZmenaVlastnika.
 */
using System;
using XSharp;
using VO;
using RT = XSharp.RT.Functions;
using Core = XSharp.Core.Functions;

public partial class W_OdpadyJalnevan : VO.DataWindow
{
	[XSharp.Internal.ClipperCallingConvention(new string[] { "ppointer" })]
	public virtual __Usual UpdOdpady(params __Usual[] t)
	{
		int nArgs = t != null ? t.Length : 0;
		// The optional first argument is the server whose row is updated; under the Clipper
		// convention it may be passed by reference.
		__Usual oServer = nArgs >= 1 ? t[0] : __Usual._NIL;
		try
		{
			string cSQLRetVal;
			bool lOk;
			bool lVratPrip;

			if (RT.IsNil(oServer))
			{
				// With no server passed, the current browser's server is used.
				oServer = RT.IVarGet(oAktBrowser, "server");
			}
			// This is evaluated before the UPDATE is sent, so it compares the row's p_dan with the
			// value in the control.
			lVratPrip = !(RT.IVarGet(__Usual.ToObject(oServer), "p_dan") == oDCP_DAN.Value);

			// The table name comes from G_FORMAT[0], and rodcis goes in unquoted as a number.
			cSQLRetVal = (string)("update " + Global.Functions.G_FORMAT[0] + " set rodcis=" + Core.AllTrim(RT.Str(oDCRODCIS.Value)));
			cSQLRetVal += ",priezvisko='" + SqlText(Core.AllTrim((string)oDCPRIEZVISKO.Value)) + "'";
			cSQLRetVal += ",ks='" + SqlText(Core.AllTrim((string)oDCKS.Value)) + "'";
			cSQLRetVal += ",prav='" + ((bool)oDCPrav.Value ? ".T." : ".F.") + "'";
			cSQLRetVal += ",ulica='" + SqlText(Core.AllTrim((string)oDCulica.Value)) + "'";
			// Numbers are written with the given width and decimals, then trimmed, and any decimal
			// comma becomes a dot. For example, 1234.5 with Str(…,13,2) becomes 1234.50.
			cSQLRetVal += ",rodcis1=" + RT.StrTran(Core.AllTrim(RT.Str(oDCrodcis1.Value, 13, 2)), ",", ".");
			// If the date text starts with a character that sorts before "0", such as the blank of
			// an empty date, ten spaces are stored instead.
			if (RT.__StringCompare(RT.SubStr(oDCDATVYST.CurrentText, 1, 1), "0") < 0)
			{
				// The quote opened here is closed by the leading quote of the next appended
				// fragment, so these appends must stay in this order.
				cSQLRetVal += ",datvyst='" + Core.Space(10); // datvyst
			}
			else
			{
				cSQLRetVal += ",datvyst='" + SqlText(Core.AllTrim((string)oDCDATVYST.CurrentText)); // datvyst
			}
			if (RT.__StringCompare(RT.SubStr(oDCod1.CurrentText, 1, 1), "0") < 0)
			{
				cSQLRetVal += "',od1='" + Core.Space(10); // od1
			}
			else
			{
				cSQLRetVal += "',od1='" + SqlText(Core.AllTrim((string)oDCod1.CurrentText)); // od1
			}
			if (RT.__StringCompare(RT.SubStr(oDCdo1.CurrentText, 1, 1), "0") < 0)
			{
				cSQLRetVal += "',do1='" + Core.Space(10); // do1
			}
			else
			{
				cSQLRetVal += "',do1='" + SqlText(Core.AllTrim((string)oDCdo1.CurrentText)); // do1
			}
			cSQLRetVal += "',typ_odpad='" + SqlText(Core.AllTrim((string)oDCtyp_odpad.CurrentText)); // typ_odpad
			cSQLRetVal += "',pocet=" + RT.StrTran(Core.AllTrim(RT.Str(oDCpocet.Value, 13, 2)), ",", ".");
			cSQLRetVal += ",mnozstvo=" + RT.StrTran(Core.AllTrim(RT.Str(oDCmnozstvo.Value, 13, 2)), ",", ".");
			cSQLRetVal += ",sadzba1=" + RT.StrTran(Core.AllTrim(RT.Str(oDCsadzba1.Value, 8, 3)), ",", ".");
			cSQLRetVal += ",sadzba=" + RT.StrTran(Core.AllTrim(RT.Str(oDCsadzba.Value, 8, 4)), ",", ".");
			cSQLRetVal += ",p_dan=" + RT.StrTran(Core.AllTrim(RT.Str(oDCP_DAN.Value, 13, 2)), ",", ".");
			cSQLRetVal += ",uhrp_dan=" + RT.StrTran(Core.AllTrim(RT.Str(oDCuhrp_dan.Value, 13, 2)), ",", ".");
			cSQLRetVal += ",zvysp_dan=" + RT.StrTran(Core.AllTrim(RT.Str(oDCzvysp_dan.Value, 13, 2)), ",", ".");
			cSQLRetVal += ",spolu=" + RT.StrTran(Core.AllTrim(RT.Str(oDCspolu.Value, 14, 2)), ",", ".");
			cSQLRetVal += ",ulava=" + RT.StrTran(Core.AllTrim(RT.Str(oDCulava.Value, 14, 2)), ",", ".");
			cSQLRetVal += ",poplatok=" + RT.StrTran(Core.AllTrim(RT.Str(oDCpoplatok.Value, 14, 2)), ",", ".");
			if (RT.__StringCompare(RT.SubStr(oDCdatstorno.CurrentText, 1, 1), "0") < 0)
			{
				cSQLRetVal += ",datstorno='" + Core.Space(10); // datstorno
			}
			else
			{
				cSQLRetVal += ",datstorno='" + SqlText(Core.AllTrim((string)oDCdatstorno.CurrentText)); // datstorno
			}
			cSQLRetVal += "',pozn='" + SqlText(Core.AllTrim((string)oDCPOZN.Value)) + "'";
			cSQLRetVal += ",korekcia='" + (oDCkorekcia.Value == true ? ".T." : ".F.") + "'";
			cSQLRetVal += ",cfaktury='" + SqlText(Core.AllTrim((string)oDCcfaktury.Value)) + "'";
			// These three use Str's default formatting rather than an explicit width.
			cSQLRetVal += ",pocet1=" + RT.StrTran(Core.AllTrim(RT.Str(oDCpocet1.Value)), ",", ".");
			cSQLRetVal += ",pocet2=" + RT.StrTran(Core.AllTrim(RT.Str(oDCPocet2.Value)), ",", ".");
			cSQLRetVal += ",koef=" + RT.StrTran(Core.AllTrim(RT.Str(oDCkoef.Value)), ",", ".");
			// The oblast column is only written when the year in G_ROK is 2019 or later, so "2018"
			// leaves it out.
			if (RT.Val(Global.Functions.G_ROK) >= 2019)
			{
				cSQLRetVal += ",oblast='" + SqlText(Core.AllTrim((string)oDCoblast.CurrentText)) + "'";
			}

			// The cast to __Usual lets the tmst value concatenate whatever its runtime type.
			cSQLRetVal = (string)((__Usual)cSQLRetVal + " where tmst='" + RT.IVarGet(__Usual.ToObject(oServer), "tmst") + "'");

			lOk = (bool)RT.Send(Owner, "StmtExec", cSQLRetVal);
			// On failure, the journal entry and the commit are both skipped.
			if (!lOk)
			{
				RT.Send(Owner, "Rollback");
				return false;
			}

			if (BolaZmena)
			{
				if (lVratPrip)
				{
					RT.Send(Owner, "P_Zurnal", RT.IVarGet(__Usual.ToObject(oServer), "tmst"), Global.Functions.CCODE, oDCRODCIS.Value, "U", "M", Global.Functions.G_FORMAT[0], oDCP_DAN.Value, __Usual._NIL, RT.IVarGet(__Usual.ToObject(oServer), "p_dan"));
				}
				// The flag is cleared whether or not a journal entry was written.
				BolaZmena = false;
			}
			RT.Send(Owner, "Commit");

			return true;
		}
		finally
		{
			// Writes the resolved server back so a by-reference caller receives it.
			if (nArgs >= 1)
			{
				t[0] = oServer;
			}
		}
	}

	private static string SqlText(string cText)
	{
		// Null gives an empty string, and each single quote is doubled, so O'Neil becomes O''Neil.
		return cText == null ? "" : cText.Replace("'", "''");
	}

	[XSharp.Internal.ClipperCallingConvention(new string[] { })]
	public virtual __Usual Užívateľ__1(params __Usual[] t)
	{
		// This handler and Užívateľ__2 differ only in the extra true argument they pass to
		// CelkPrepocet.
		object oWindow = new W_OdpadyJalnevan(Owner, __Usual._NIL, __Usual._NIL, this);
		RT.IVarPut(oWindow, "Size", Global.Functions.G_POPL_SIZE);
		RT.IVarPut(oWindow, "Origin", new VO.Point(1, 1));
		RT.Send(oWindow, "CelkPrepocet", RT.IVarGet(__Usual.ToObject(Server), "SQLString"));
		UTILDZN.Functions.SP4_ReOpenPoplatokOkno(__Usual._NIL, __Usual._NIL, __Usual._NIL, __Usual._NIL, __Usual._NIL, this);
		return __Usual._NIL;
	}

	[XSharp.Internal.ClipperCallingConvention(new string[] { })]
	public virtual __Usual Užívateľ__2(params __Usual[] t)
	{
		object oWindow = new W_OdpadyJalnevan(Owner, __Usual._NIL, __Usual._NIL, this);
		RT.IVarPut(oWindow, "Size", Global.Functions.G_POPL_SIZE);
		RT.IVarPut(oWindow, "Origin", new VO.Point(1, 1));
		RT.Send(oWindow, "CelkPrepocet", RT.IVarGet(__Usual.ToObject(Server), "SQLString"), true);
		UTILDZN.Functions.SP4_ReOpenPoplatokOkno(__Usual._NIL, __Usual._NIL, __Usual._NIL, __Usual._NIL, __Usual._NIL, this);
		return __Usual._NIL;
	}

	[XSharp.Internal.ClipperCallingConvention(new string[] { })]
	public virtual __Usual Užívateľ__6(params __Usual[] t)
	{
		__Usual oDlg = new DlgUhrady(this);
		// The dialog is filled from the current server row's rodcis and rodcis1.
		RT.Send(oDlg, "NaplnView", RT.IVarGet(__Usual.ToObject(Server), "rodcis"), RT.IVarGet(__Usual.ToObject(Server), "rodcis1"));
		RT.Send(oDlg, "show");
		return __Usual._NIL;
	}

	[XSharp.Internal.ClipperCallingConvention(new string[] { })]
	public virtual __Usual Užívateľ__7(params __Usual[] t)
	{
		// The value passed is the control's value, not the server row's value.
		PoplZmenaVlastnika(oDCRODCIS.Value);
		return __Usual._NIL;
	}
}
