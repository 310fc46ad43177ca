/*
 * Creates, shows and updates rows of the urok table for one window, building every SQL statement
 * as concatenated text with quotes in text values doubled by EscapeSqlText. A new row is keyed by
 * a fresh timestamp (tmst) and numbered by the next rodcis1 for the current G_RODCIS. Showing a
 * row copies its fields from a server object into the window's controls, converting three amounts
 * to euro when GEuro is set. Writes go through oShellOkno's StmtExec, with Rollback sent on
 * failure.
 */
using System;
using static XSharp.RT.Functions;

public partial class UrokOkno : VO.DataWindow
{
	/// <summary>
	/// Reads no arguments. It returns "" when no timestamp is obtained or the insert fails, NIL
	/// when the rodcis1 lookup fails, and otherwise the new row's timestamp, which it also stores
	/// in P_InsertTimestamp.
	/// </summary>
	[XSharp.Internal.ClipperCallingConventionAttribute(new string[] { })]
	public virtual XSharp.__Usual InsUrokOkno(params XSharp.__Usual[] x)
	{
		string cSQL; string cPom;
		int nViet; VO.SQLSelect oSel; string cTmst;

		// The timestamp becomes the row's tmst value and the return value; an empty one stops the
		// method before any SQL runs.
		cTmst = (string)DialogUtils.Functions.ZistiTimeStamp();
		if (Len(cTmst) == 0)
			return "";
		nViet = 0;
		// Finds the highest rodcis1 among this person's rows that match the year condition,
		// narrowed further by the main or the ordinary KS condition depending on G_KSPodsubor.
		cPom = "select POcetViet=Max(rodcis1) from urok where " + Global.Functions.G_RokPodmienka + " and rodcis=" + XSharp.Core.Functions.AllTrim(Str(Global.Functions.G_RODCIS));
		if (Global.Functions.G_KSPodsubor)
			cPom = cPom + " and " + Global.Functions.G_KSPodmienkaHlavny;
		else
			cPom = cPom + " and " + Global.Functions.G_KSPodmienka;
		oSel = new VO.SQLSelect(cPom, new XSharp.__Usual(Global.Functions.oSpojenie1));
		oSel.Execute();
		// On a select error the message is shown and the method returns NIL without inserting
		// anything.
		if (!(bool)DialogUtils.Functions.ShowSelError_xide(false, false, new XSharp.__Usual(oSel)))
		{
			DialogUtils.Functions.OZT("Chyba pri hľadaní max.rodcis1", cPom);
			return XSharp.__Usual._NIL;
		}

		// An empty result or a NULL maximum leaves nViet at 0, so a person's first row is numbered
		// 0; a maximum of 3 gives 4.
		if (((bool)oSel.BoF && (bool)oSel.EoF) || IsNil(oSel.FIELDGET(FormFieldSymbols._pocetviet)))
		{ }
		else
			nViet = (int)(oSel.FIELDGET(FormFieldSymbols._pocetviet) + 1);

		// The cursor is closed before the insert is sent.
		oSel.Close();

		// The insert has no column list, so the values below must follow the table's column order
		// exactly; a column added to urok needs a matching value here.
		cSQL = "insert into urok Values (";
		cSQL = cSQL + ("'" + cTmst + "',");
		cSQL = cSQL + (XSharp.Core.Functions.AllTrim(Str(Global.Functions.G_RODCIS, 6)) + ",");
		cSQL = cSQL + ("'" + EscapeSqlText(Global.Functions.G_KSYMBOL) + "',");
		cSQL = cSQL + ("'" + EscapeSqlText(Global.Functions.G_PRAV) + "',");
		cSQL = cSQL + ("'" + EscapeSqlText(XSharp.Core.Functions.AllTrim(Global.Functions.G_PRIEZV)) + "'");
		// Each group holds six default values; eleven groups are added here and the twelfth opens
		// the next statement, the same number as the six-field period groups NaplnOkno reads.
		cSQL = cSQL + (",0,' ',' ',0,0,0"); // 1
		cSQL = cSQL + (",0,' ',' ',0,0,0"); // 2
		cSQL = cSQL + (",0,' ',' ',0,0,0"); // 3
		cSQL = cSQL + (",0,' ',' ',0,0,0"); // 4
		cSQL = cSQL + (",0,' ',' ',0,0,0"); // 5
		cSQL = cSQL + (",0,' ',' ',0,0,0"); // 6
		cSQL = cSQL + (",0,' ',' ',0,0,0"); // 7
		cSQL = cSQL + (",0,' ',' ',0,0,0"); // 8
		cSQL = cSQL + (",0,' ',' ',0,0,0"); // 9
		cSQL = cSQL + (",0,' ',' ',0,0,0"); // 10
		cSQL = cSQL + (",0,' ',' ',0,0,0"); // 11
		// Today's date is written in the runtime's current date format, followed by the fixed
		// values, G_ID_MCASTI and the '_INS' marker.
		cSQL = cSQL + (",0,' ',' ',0,0,0,0,0,' ',0,0,' ',0,'" +
			DToC(Today()) + "','O','.F.',0," +
			XSharp.Core.Functions.AllTrim(Str(Global.Functions.G_ID_MCASTI)) + ",'_INS'");
		cSQL = cSQL + ("," + XSharp.Core.Functions.AllTrim(Str(nViet)));
		cSQL = cSQL + (",''");
		// rok: the row is of this year, as the payment form reads the interest (G_RokPodmienka)
		cSQL = cSQL + (",'" + EscapeSqlText(Global.Functions.G_ROK) + "'");
		cSQL = cSQL + (")");
		// If the insert fails, a Rollback is sent and "" is returned, leaving P_InsertTimestamp
		// unchanged.
		if (!(bool)Send(new XSharp.__Usual(Global.Functions.oShellOkno), "StmtExec", cSQL))
		{
			Send(new XSharp.__Usual(Global.Functions.oShellOkno), "Rollback");
			return "";
		}
		else
		{
			// On success a journal entry is written for the new row; this method sends no Commit
			// itself.
			Send(new XSharp.__Usual(Global.Functions.oShellOkno), "P_Zurnal", cTmst, Global.Functions.CCODE, Global.Functions.G_RODCIS, "N", "M", "urok", 0);
			P_InsertTimestamp = cTmst;
			return cTmst;
		}
	}

	/// <summary>
	/// Puts pCiskon into the ciskon control and the stored row, returning true after a commit or
	/// false after a rollback.
	/// </summary>
	[XSharp.Internal.ClipperCallingConventionAttribute(new string[] { "pCiskon" })]
	public virtual XSharp.__Usual NaplnCiskon(params XSharp.__Usual[] x)
	{
		XSharp.__Usual pCiskon = (x != null && x.Length >= 1) ? x[0] : XSharp.__Usual._NIL;
		string cSQL;
		oDCciskon.Value = pCiskon;
		// The row is found by the tmst of the window's current Server record, not by the value on
		// screen.
		cSQL = "update urok set ciskon='" + EscapeSqlText((string)pCiskon) + "' where tmst='" + EscapeSqlText((string)IVarGet(XSharp.__Usual.ToObject(Server), "tmst")) + "'";
		if (!(bool)Send(new XSharp.__Usual(Global.Functions.oShellOkno), "StmtExec", cSQL))
		{
			Send(new XSharp.__Usual(Global.Functions.oShellOkno), "Rollback");
			return false;
		}
		else
		{
			// The update is committed here only after StmtExec reports success.
			Send(new XSharp.__Usual(Global.Functions.oShellOkno), "Commit");
			return true;
		}
	}

	/// <summary>
	/// Fills the controls from pserver, or from oAktBrowser's server when no server is passed, and
	/// returns NIL.
	/// </summary>
	[XSharp.Internal.ClipperCallingConventionAttribute(new string[] { "pserver", "p_auturok" })]
	public virtual XSharp.__Usual NaplnOkno(params XSharp.__Usual[] x)
	{
		int nArgs = x != null ? x.Length : 0;
		XSharp.__Usual pserver = nArgs >= 1 ? x[0] : XSharp.__Usual._NIL;
		try
		{
			if (IsNil(pserver))
				pserver = IVarGet(oAktBrowser, "server");
			object oServer = XSharp.__Usual.ToObject(pserver);
			oDCRODCIS.Value = IVarGet(oServer, "rodcis");
			SurnameEdit.Value = IVarGet(oServer, "priezvisko");
			ConstantSymbolEdit.Value = IVarGet(oServer, "ks");
			// Flags are stored as text; an inexact comparison with ".T." turns them into a logical
			// for the check box.
			RightsCheck.Value = XSharp.__Usual.__InexactEquals(IVarGet(oServer, "prav"), ".T.");
			oDCkorekcia.Value = XSharp.__Usual.__InexactEquals(IVarGet(oServer, "korekcia"), ".T.");
			oDCODL1.Value = IVarGet(oServer, "odl1");
			oDCDATODL1.Value = IVarGet(oServer, "datodl1");
			oDCdatod1.Value = IVarGet(oServer, "datod1");
			oDCUPERC1.Value = IVarGet(oServer, "uperc1");
			oDCUROK1.Value = IVarGet(oServer, "urok1");
			DayCount1Edit.Value = IVarGet(oServer, "pocdni1");
			oDCODL2.Value = IVarGet(oServer, "odl2");
			oDCDATODL2.Value = IVarGet(oServer, "datodl2");
			oDCdatod2.Value = IVarGet(oServer, "datod2");
			oDCUPERC2.Value = IVarGet(oServer, "uperc2");
			oDCUROK2.Value = IVarGet(oServer, "urok2");
			DayCount2Edit.Value = IVarGet(oServer, "pocdni2");
			oDCODL3.Value = IVarGet(oServer, "odl3");
			oDCDATODL3.Value = IVarGet(oServer, "datodl3");
			oDCdatod3.Value = IVarGet(oServer, "datod3");
			oDCUPERC3.Value = IVarGet(oServer, "uperc3");
			oDCUROK3.Value = IVarGet(oServer, "urok3");
			DayCount3Edit.Value = IVarGet(oServer, "pocdni3");
			oDCODL4.Value = IVarGet(oServer, "odl4");
			oDCDATODL4.Value = IVarGet(oServer, "datodl4");
			oDCdatod4.Value = IVarGet(oServer, "datod4");
			oDCUPERC4.Value = IVarGet(oServer, "uperc4");
			oDCUROK4.Value = IVarGet(oServer, "urok4");
			DayCount4Edit.Value = IVarGet(oServer, "pocdni4");
			oDCODL5.Value = IVarGet(oServer, "odl5");
			oDCDATODL5.Value = IVarGet(oServer, "datodl5");
			oDCdatod5.Value = IVarGet(oServer, "datod5");
			oDCUPERC5.Value = IVarGet(oServer, "uperc5");
			oDCUROK5.Value = IVarGet(oServer, "urok5");
			DayCount5Edit.Value = IVarGet(oServer, "pocdni5");
			oDCODL6.Value = IVarGet(oServer, "odl6");
			oDCDATODL6.Value = IVarGet(oServer, "datodl6");
			oDCdatod6.Value = IVarGet(oServer, "datod6");
			oDCUPERC6.Value = IVarGet(oServer, "uperc6");
			oDCUROK6.Value = IVarGet(oServer, "urok6");
			DayCount6Edit.Value = IVarGet(oServer, "pocdni6");
			oDCODL7.Value = IVarGet(oServer, "odl7");
			oDCDATODL7.Value = IVarGet(oServer, "datodl7");
			oDCdatod7.Value = IVarGet(oServer, "datod7");
			oDCUPERC7.Value = IVarGet(oServer, "uperc7");
			oDCUROK7.Value = IVarGet(oServer, "urok7");
			DayCount7Edit.Value = IVarGet(oServer, "pocdni7");
			oDCODL8.Value = IVarGet(oServer, "odl8");
			oDCDATODL8.Value = IVarGet(oServer, "datodl8");
			oDCdatod8.Value = IVarGet(oServer, "datod8");
			oDCUPERC8.Value = IVarGet(oServer, "uperc8");
			oDCUROK8.Value = IVarGet(oServer, "urok8");
			DayCount8Edit.Value = IVarGet(oServer, "pocdni8");
			oDCODL9.Value = IVarGet(oServer, "odl9");
			oDCDATODL9.Value = IVarGet(oServer, "datodl9");
			oDCdatod9.Value = IVarGet(oServer, "datod9");
			oDCUPERC9.Value = IVarGet(oServer, "uperc9");
			oDCUROK9.Value = IVarGet(oServer, "urok9");
			DayCount9Edit.Value = IVarGet(oServer, "pocdni9");
			oDCODL10.Value = IVarGet(oServer, "odl10");
			oDCDATODL10.Value = IVarGet(oServer, "datodl10");
			oDCdatod10.Value = IVarGet(oServer, "datod10");
			oDCUPERC10.Value = IVarGet(oServer, "uperc10");
			oDCUROK10.Value = IVarGet(oServer, "urok10");
			DayCount10Edit.Value = IVarGet(oServer, "pocdni10");
			oDCODL11.Value = IVarGet(oServer, "odl11");
			oDCDATODL11.Value = IVarGet(oServer, "datodl11");
			oDCdatod11.Value = IVarGet(oServer, "datod11");
			oDCUPERC11.Value = IVarGet(oServer, "uperc11");
			oDCUROK11.Value = IVarGet(oServer, "urok11");
			DayCount11Edit.Value = IVarGet(oServer, "pocdni11");
			oDCODL12.Value = IVarGet(oServer, "odl12");
			oDCDATODL12.Value = IVarGet(oServer, "datodl12");
			oDCdatod12.Value = IVarGet(oServer, "datod12");
			oDCUPERC12.Value = IVarGet(oServer, "uperc12");
			oDCUROK12.Value = IVarGet(oServer, "urok12");
			DayCount12Edit.Value = IVarGet(oServer, "pocdni12");
			oDCurokcelkom.Value = IVarGet(oServer, "urokcelkom");
			InterestRemainderEdit.Value = IVarGet(oServer, "urokzvysok");
			oDCdatprep.Value = IVarGet(oServer, "datprep");
			oDCurokuhrady.Value = IVarGet(oServer, "urokuhrady");
			oDCpovurok.Value = IVarGet(oServer, "povurok");
			oDCurokulava.Value = IVarGet(oServer, "urokulava");
			oDCurokdatstorno.Value = IVarGet(oServer, "urokdatstorno");
			oDCindurok.Value = IVarGet(oServer, "indurok");
			oDCchkblok.Value = XSharp.__Usual.__InexactEquals(IVarGet(oServer, "chkblok"), ".T.");
			oDCpov_rodcis.Value = IVarGet(oServer, "pov_rodcis");
			oDCrodcis1.Value = IVarGet(oServer, "rodcis1");
			// ciskon is trimmed so trailing padding from the field does not appear in the edit
			// control.
			oDCciskon.Value = XSharp.Core.Functions.AllTrim((string)IVarGet(oServer, "ciskon"));
			// The euro values are read back from controls set above, so this block must stay after
			// those assignments; a value of 100 with a GEuroKurz of 0.5 passes 50 to ZaokrDualSk.
			if (Global.Functions.GEuro)
			{
				oDCeurokcelkom.Value = DialogUtils.Functions.ZaokrDualSk((XSharp.__Float)oDCurokcelkom.Value * Global.Functions.GEuroKurz);
				oDCeurokuhrady.Value = DialogUtils.Functions.ZaokrDualSk((XSharp.__Float)oDCurokuhrady.Value * Global.Functions.GEuroKurz);
				EuroInterestRemainderEdit.Value = DialogUtils.Functions.ZaokrDualSk((XSharp.__Float)InterestRemainderEdit.Value * Global.Functions.GEuroKurz);
			}

			return XSharp.__Usual._NIL;
		}
		finally
		{
			// Writes the server actually used back into the argument array, even when an exception
			// is thrown, so a caller that passed NIL finds the browser's server in x[0].
			if (nArgs >= 1)
				x[0] = pserver;
		}
	}

	/// <summary>
	/// Doubles each single quote, so O'Neil becomes O''Neil; a null value is returned unchanged,
	/// and C# concatenation then puts nothing between the quotes.
	/// </summary>
	private static string EscapeSqlText(string value)
	{
		return value == null ? value : value.Replace("'", "''");
	}
}
