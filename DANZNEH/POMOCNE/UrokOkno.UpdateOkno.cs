/*
 * Writes the values shown in this window's controls back to rows of the urok table by building one
 * SQL UPDATE as text and passing it to the owner's StmtExec. The rows are picked by the tmst field
 * of a data server, either the one passed in or the active browser's server. Each text fragment
 * closes the quoted value opened by the fragment before it, so the order of the appends decides
 * whether the statement is well formed. After a successful update, and only when the BolaZmena
 * flag is set, a change of urokcelkom is logged through the owner's P_Zurnal and the flag is
 * cleared. A failed update makes the owner roll back instead.
 */
using VO;
using XSharp;
using XSharp.Internal;
using static XSharp.RT.Functions;
using static XSharp.Core.Functions;

public partial class UrokOkno : DataWindow
{
	/// <exclude />
	[ClipperCallingConvention(new string[] { "pserver" })]
	public virtual __Usual UpdateOkno(params __Usual[] args)
	{
		// The server argument is optional: with no arguments, a null array or an empty one,
		// pserver starts as NIL.
		__Usual pserver = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;
		// Holds the whole UPDATE statement as it is built up piece by piece.
		string cPrikaz;
		if (IsNil(pserver))
		{
			// Without a passed server, the active browser's server is used, so the WHERE clause
			// below targets that browser's current record.
			pserver = IVarGet(oAktBrowser, "server");
		}
		// The server is unwrapped to a plain object so its fields can be read by name with
		// IVarGet.
		object ooBrowser = __Usual.ToObject(pserver);
		// Computed before the update runs: true when the server's urokcelkom differs from the
		// value now in the urokcelkom control. It is read after the update to decide whether a
		// history entry is written.
		bool lZmena = IVarGet(ooBrowser, "urokcelkom") == oDCurokcelkom.Value ? false : true;
		// Whole numbers go in unquoted. Str pads them with spaces and AllTrim strips the padding.
		cPrikaz = "update urok set rodcis=" + AllTrim(Str(oDCRODCIS.Value));
		cPrikaz += ",pov_rodcis=" + AllTrim(Str(oDCpov_rodcis.Value));
		cPrikaz += ",rodcis1=" + AllTrim(Str(oDCrodcis1.Value));
		// Text fields double every single quote, so a surname like O'Neil becomes O''Neil and
		// stays inside its literal. The closing quote is added by the next fragment.
		cPrikaz += ",priezvisko='" + StrTran(AllTrim((string)SurnameEdit.Value), "'", "''");

		cPrikaz += "',ks='" + StrTran(AllTrim((string)ConstantSymbolEdit.Value), "'", "''");

		// Logical values are stored as the text .T. or .F. inside quotes.
		cPrikaz += "',prav='" + ((bool)RightsCheck.Value ? ".T." : ".F.");

		cPrikaz += "',korekcia='" + ((bool)oDCkorekcia.Value ? ".T." : ".F.");

		// A date whose shown text begins with a character sorting before "0" is written as ten
		// spaces. Any other text takes the control's date value through DToC, whose format follows
		// the runtime's date settings.
		if (__StringCompare(SubStr(oDCdatprep.CurrentText, 1, 1), "0") < 0)
		{
			cPrikaz += "',datprep='" + Space(10);
		}
		else
		{
			cPrikaz += "',datprep='" + DToC((__Date)oDCdatprep.Value);
		}
		// Amounts are formatted to two decimals in a width of 14, and any comma becomes a point,
		// so 1234.5 ends up as 1234.50 whatever the decimal separator is. Numbers carry no quotes,
		// so the next date fragment starts with a comma rather than a closing quote.
		cPrikaz += "',odl1=" + StrTran(AllTrim(Str(oDCODL1.Value, 14, 2)), ",", ".");
		if (__StringCompare(SubStr(oDCDATODL1.CurrentText, 1, 1), "0") < 0)
		{
			cPrikaz += ",datodl1='" + Space(10);
		}
		else
		{
			cPrikaz += ",datodl1='" + DToC((__Date)oDCDATODL1.Value);
		}

		// This datod fragment opens with a quote that closes the datodl1 literal above. The same
		// alternation of closing and opening quotes repeats through all twelve odl, datodl and
		// datod groups.
		if (__StringCompare(SubStr(oDCdatod1.CurrentText, 1, 1), "0") < 0)
		{
			cPrikaz += "',datod1='" + Space(10);
		}
		else
		{
			cPrikaz += "',datod1='" + DToC((__Date)oDCdatod1.Value);
		}
		cPrikaz += "',odl2=" + StrTran(AllTrim(Str(oDCODL2.Value, 14, 2)), ",", ".");
		if (__StringCompare(SubStr(oDCDATODL2.CurrentText, 1, 1), "0") < 0)
		{
			cPrikaz += ",datodl2='" + Space(10);
		}
		else
		{
			cPrikaz += ",datodl2='" + DToC((__Date)oDCDATODL2.Value);
		}

		if (__StringCompare(SubStr(oDCdatod2.CurrentText, 1, 1), "0") < 0)
		{
			cPrikaz += "',datod2='" + Space(10);
		}
		else
		{
			cPrikaz += "',datod2='" + DToC((__Date)oDCdatod2.Value);
		}
		cPrikaz += "',odl3=" + StrTran(AllTrim(Str(oDCODL3.Value, 14, 2)), ",", ".");
		if (__StringCompare(SubStr(oDCDATODL3.CurrentText, 1, 1), "0") < 0)
		{
			cPrikaz += ",datodl3='" + Space(10);
		}
		else
		{
			cPrikaz += ",datodl3='" + DToC((__Date)oDCDATODL3.Value);
		}

		if (__StringCompare(SubStr(oDCdatod3.CurrentText, 1, 1), "0") < 0)
		{
			cPrikaz += "',datod3='" + Space(10);
		}
		else
		{
			cPrikaz += "',datod3='" + DToC((__Date)oDCdatod3.Value);
		}
		cPrikaz += "',odl4=" + StrTran(AllTrim(Str(oDCODL4.Value, 14, 2)), ",", ".");
		if (__StringCompare(SubStr(oDCDATODL4.CurrentText, 1, 1), "0") < 0)
		{
			cPrikaz += ",datodl4='" + Space(10);
		}
		else
		{
			cPrikaz += ",datodl4='" + DToC((__Date)oDCDATODL4.Value);
		}

		if (__StringCompare(SubStr(oDCdatod4.CurrentText, 1, 1), "0") < 0)
		{
			cPrikaz += "',datod4='" + Space(10);
		}
		else
		{
			cPrikaz += "',datod4='" + DToC((__Date)oDCdatod4.Value);
		}
		cPrikaz += "',odl5=" + StrTran(AllTrim(Str(oDCODL5.Value, 14, 2)), ",", ".");
		if (__StringCompare(SubStr(oDCDATODL5.CurrentText, 1, 1), "0") < 0)
		{
			cPrikaz += ",datodl5='" + Space(10);
		}
		else
		{
			cPrikaz += ",datodl5='" + DToC((__Date)oDCDATODL5.Value);
		}

		if (__StringCompare(SubStr(oDCdatod5.CurrentText, 1, 1), "0") < 0)
		{
			cPrikaz += "',datod5='" + Space(10);
		}
		else
		{
			cPrikaz += "',datod5='" + DToC((__Date)oDCdatod5.Value);
		}
		cPrikaz += "',odl6=" + StrTran(AllTrim(Str(oDCODL6.Value, 14, 2)), ",", ".");
		if (__StringCompare(SubStr(oDCDATODL6.CurrentText, 1, 1), "0") < 0)
		{
			cPrikaz += ",datodl6='" + Space(10);
		}
		else
		{
			cPrikaz += ",datodl6='" + DToC((__Date)oDCDATODL6.Value);
		}

		if (__StringCompare(SubStr(oDCdatod6.CurrentText, 1, 1), "0") < 0)
		{
			cPrikaz += "',datod6='" + Space(10);
		}
		else
		{
			cPrikaz += "',datod6='" + DToC((__Date)oDCdatod6.Value);
		}
		cPrikaz += "',odl7=" + StrTran(AllTrim(Str(oDCODL7.Value, 14, 2)), ",", ".");
		if (__StringCompare(SubStr(oDCDATODL7.CurrentText, 1, 1), "0") < 0)
		{
			cPrikaz += ",datodl7='" + Space(10);
		}
		else
		{
			cPrikaz += ",datodl7='" + DToC((__Date)oDCDATODL7.Value);
		}

		if (__StringCompare(SubStr(oDCdatod7.CurrentText, 1, 1), "0") < 0)
		{
			cPrikaz += "',datod7='" + Space(10);
		}
		else
		{
			cPrikaz += "',datod7='" + DToC((__Date)oDCdatod7.Value);
		}
		cPrikaz += "',odl8=" + StrTran(AllTrim(Str(oDCODL8.Value, 14, 2)), ",", ".");
		if (__StringCompare(SubStr(oDCDATODL8.CurrentText, 1, 1), "0") < 0)
		{
			cPrikaz += ",datodl8='" + Space(10);
		}
		else
		{
			cPrikaz += ",datodl8='" + DToC((__Date)oDCDATODL8.Value);
		}

		if (__StringCompare(SubStr(oDCdatod8.CurrentText, 1, 1), "0") < 0)
		{
			cPrikaz += "',datod8='" + Space(10);
		}
		else
		{
			cPrikaz += "',datod8='" + DToC((__Date)oDCdatod8.Value);
		}
		cPrikaz += "',odl9=" + StrTran(AllTrim(Str(oDCODL9.Value, 14, 2)), ",", ".");
		if (__StringCompare(SubStr(oDCDATODL9.CurrentText, 1, 1), "0") < 0)
		{
			cPrikaz += ",datodl9='" + Space(10);
		}
		else
		{
			cPrikaz += ",datodl9='" + DToC((__Date)oDCDATODL9.Value);
		}

		if (__StringCompare(SubStr(oDCdatod9.CurrentText, 1, 1), "0") < 0)
		{
			cPrikaz += "',datod9='" + Space(10);
		}
		else
		{
			cPrikaz += "',datod9='" + DToC((__Date)oDCdatod9.Value);
		}
		cPrikaz += "',odl10=" + StrTran(AllTrim(Str(oDCODL10.Value, 14, 2)), ",", ".");
		if (__StringCompare(SubStr(oDCDATODL10.CurrentText, 1, 1), "0") < 0)
		{
			cPrikaz += ",datodl10='" + Space(10);
		}
		else
		{
			cPrikaz += ",datodl10='" + DToC((__Date)oDCDATODL10.Value);
		}

		if (__StringCompare(SubStr(oDCdatod10.CurrentText, 1, 1), "0") < 0)
		{
			cPrikaz += "',datod10='" + Space(10);
		}
		else
		{
			cPrikaz += "',datod10='" + DToC((__Date)oDCdatod10.Value);
		}
		cPrikaz += "',odl11=" + StrTran(AllTrim(Str(oDCODL11.Value, 14, 2)), ",", ".");
		if (__StringCompare(SubStr(oDCDATODL11.CurrentText, 1, 1), "0") < 0)
		{
			cPrikaz += ",datodl11='" + Space(10);
		}
		else
		{
			cPrikaz += ",datodl11='" + DToC((__Date)oDCDATODL11.Value);
		}

		if (__StringCompare(SubStr(oDCdatod11.CurrentText, 1, 1), "0") < 0)
		{
			cPrikaz += "',datod11='" + Space(10);
		}
		else
		{
			cPrikaz += "',datod11='" + DToC((__Date)oDCdatod11.Value);
		}
		cPrikaz += "',odl12=" + StrTran(AllTrim(Str(oDCODL12.Value, 14, 2)), ",", ".");
		if (__StringCompare(SubStr(oDCDATODL12.CurrentText, 1, 1), "0") < 0)
		{
			cPrikaz += ",datodl12='" + Space(10);
		}
		else
		{
			cPrikaz += ",datodl12='" + DToC((__Date)oDCDATODL12.Value);
		}

		if (__StringCompare(SubStr(oDCdatod12.CurrentText, 1, 1), "0") < 0)
		{
			cPrikaz += "',datod12='" + Space(10);
		}
		else
		{
			cPrikaz += "',datod12='" + DToC((__Date)oDCdatod12.Value);
		}

		// Rates use three decimals in a width of 6, so 2.5 becomes 2.500. Interest amounts use two
		// decimals in a width of 15, and day counts go in as whole numbers.
		cPrikaz += "',uperc1=" + StrTran(AllTrim(Str(oDCUPERC1.Value, 6, 3)), ",", ".");
		cPrikaz += ",urok1=" + StrTran(AllTrim(Str(oDCUROK1.Value, 15, 2)), ",", ".");
		cPrikaz += ",pocdni1=" + AllTrim(Str(DayCount1Edit.Value));
		cPrikaz += ",uperc2=" + StrTran(AllTrim(Str(oDCUPERC2.Value, 6, 3)), ",", ".");
		cPrikaz += ",urok2=" + StrTran(AllTrim(Str(oDCUROK2.Value, 15, 2)), ",", ".");
		cPrikaz += ",pocdni2=" + AllTrim(Str(DayCount2Edit.Value));
		cPrikaz += ",uperc3=" + StrTran(AllTrim(Str(oDCUPERC3.Value, 6, 3)), ",", ".");
		cPrikaz += ",urok3=" + StrTran(AllTrim(Str(oDCUROK3.Value, 15, 2)), ",", ".");
		cPrikaz += ",pocdni3=" + AllTrim(Str(DayCount3Edit.Value));
		cPrikaz += ",uperc4=" + StrTran(AllTrim(Str(oDCUPERC4.Value, 6, 3)), ",", ".");
		cPrikaz += ",urok4=" + StrTran(AllTrim(Str(oDCUROK4.Value, 15, 2)), ",", ".");
		cPrikaz += ",pocdni4=" + AllTrim(Str(DayCount4Edit.Value));
		cPrikaz += ",uperc5=" + StrTran(AllTrim(Str(oDCUPERC5.Value, 6, 3)), ",", ".");
		cPrikaz += ",urok5=" + StrTran(AllTrim(Str(oDCUROK5.Value, 15, 2)), ",", ".");
		cPrikaz += ",pocdni5=" + AllTrim(Str(DayCount5Edit.Value));
		cPrikaz += ",uperc6=" + StrTran(AllTrim(Str(oDCUPERC6.Value, 6, 3)), ",", ".");
		cPrikaz += ",urok6=" + StrTran(AllTrim(Str(oDCUROK6.Value, 15, 2)), ",", ".");
		cPrikaz += ",pocdni6=" + AllTrim(Str(DayCount6Edit.Value));
		cPrikaz += ",uperc7=" + StrTran(AllTrim(Str(oDCUPERC7.Value, 6, 3)), ",", ".");
		cPrikaz += ",urok7=" + StrTran(AllTrim(Str(oDCUROK7.Value, 15, 2)), ",", ".");
		cPrikaz += ",pocdni7=" + AllTrim(Str(DayCount7Edit.Value));
		cPrikaz += ",uperc8=" + StrTran(AllTrim(Str(oDCUPERC8.Value, 6, 3)), ",", ".");
		cPrikaz += ",urok8=" + StrTran(AllTrim(Str(oDCUROK8.Value, 15, 2)), ",", ".");
		cPrikaz += ",pocdni8=" + AllTrim(Str(DayCount8Edit.Value));
		cPrikaz += ",uperc9=" + StrTran(AllTrim(Str(oDCUPERC9.Value, 6, 3)), ",", ".");
		cPrikaz += ",urok9=" + StrTran(AllTrim(Str(oDCUROK9.Value, 15, 2)), ",", ".");
		cPrikaz += ",pocdni9=" + AllTrim(Str(DayCount9Edit.Value));
		cPrikaz += ",uperc10=" + StrTran(AllTrim(Str(oDCUPERC10.Value, 6, 3)), ",", ".");
		cPrikaz += ",urok10=" + StrTran(AllTrim(Str(oDCUROK10.Value, 15, 2)), ",", ".");
		cPrikaz += ",pocdni10=" + AllTrim(Str(DayCount10Edit.Value));
		cPrikaz += ",uperc11=" + StrTran(AllTrim(Str(oDCUPERC11.Value, 6, 3)), ",", ".");
		cPrikaz += ",urok11=" + StrTran(AllTrim(Str(oDCUROK11.Value, 15, 2)), ",", ".");
		cPrikaz += ",pocdni11=" + AllTrim(Str(DayCount11Edit.Value));
		cPrikaz += ",uperc12=" + StrTran(AllTrim(Str(oDCUPERC12.Value, 6, 3)), ",", ".");
		cPrikaz += ",urok12=" + StrTran(AllTrim(Str(oDCUROK12.Value, 15, 2)), ",", ".");
		cPrikaz += ",pocdni12=" + AllTrim(Str(DayCount12Edit.Value));
		cPrikaz += ",povurok=" + StrTran(AllTrim(Str(oDCpovurok.Value, 15, 2)), ",", ".");
		cPrikaz += ",urokulava=" + StrTran(AllTrim(Str(oDCurokulava.Value, 15, 2)), ",", ".");

		// The same blank-date rule applies here: the storno date becomes ten spaces when its text
		// starts below "0".
		if (__StringCompare(SubStr(oDCurokdatstorno.CurrentText, 1, 1), "0") < 0)
		{
			cPrikaz += ",urokdatstorno='" + Space(10);
		}
		else
		{
			cPrikaz += ",urokdatstorno='" + DToC((__Date)oDCurokdatstorno.Value);
		}
		// The leading quote closes the urokdatstorno literal, and urokcelkom itself goes in
		// unquoted.
		cPrikaz += "',urokcelkom=" + StrTran(AllTrim(Str(oDCurokcelkom.Value, 15, 2)), ",", ".");

		cPrikaz += ",chkblok='" + ((bool)oDCchkblok.Value ? ".T." : ".F.");
		// From here on each text value closes its own quote, so these fragments no longer depend
		// on the one that follows.
		cPrikaz += "',indurok='" + StrTran(AllTrim((string)oDCindurok.Value), "'", "''") + "'";
		cPrikaz += ",ciskon='" + StrTran(AllTrim((string)oDCciskon.Value), "'", "''") + "'";
		// The year value comes from a global function, not from a control on this window.
		cPrikaz += ",a_rok='" + Global.Functions.A_ROK + "'";

		// tmst is read from the server's current record and cast to string. It selects the rows
		// whose tmst equals that value.
		cPrikaz += " where tmst='" + (string)IVarGet(ooBrowser, "tmst") + "'";
		bool lExec;
		// The result of StmtExec is cast to bool, and false is treated as a failed statement.
		lExec = (bool)Send(Owner, "StmtExec", cPrikaz);
		if (!lExec)
		{
			// On failure the owner rolls back, BolaZmena stays as it was and no history is
			// written.
			Send(Owner, "Rollback");
			return __Usual._NIL;
		}

		// BolaZmena is checked only after a successful update, and it is cleared only on this
		// path.
		if (BolaZmena)
		{
			// History is written only when urokcelkom changed. P_Zurnal receives tmst, CCODE, the
			// rodcis value, the codes "U", "M" and "urok", the new urokcelkom from the control,
			// NIL, and the server's urokcelkom as read at the time of the call.
			if (lZmena)
			{
				//ULOZ HISTORIU
				Send(Owner, "P_Zurnal", IVarGet(ooBrowser, "tmst"), Global.Functions.CCODE, oDCRODCIS.Value, "U", "M", "urok", oDCurokcelkom.Value, __Usual._NIL, IVarGet(ooBrowser, "urokcelkom"));
			}
			// Clearing the flag here means a second call without a new edit logs nothing.
			BolaZmena = false;
		}

		// Success and failure both return NIL, so the return value does not show whether the
		// update ran.
		return __Usual._NIL;
	}
}
