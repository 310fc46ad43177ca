/*
 * Deletes, after a yes/no prompt, the rows of the G_DBUHRADY table that belong to G_RODCIS and
 * carry the pairing description prefix and the current record's _tmst value. After the delete it
 * journals the change, commits through the owner and refreshes the owner's view, which the shell
 * starts through a callback.
 */
using System;
using System.Linq;
using XSharp;
using VO;
using System.Windows.Forms;

/// <summary>
/// The DovPredpis DataWindow Mask class.
/// </summary>
public partial class DovPredpis : VO.DataWindow
{
	/// <summary>
	/// Hands ZrusParovanieSUrokom to the shell's ZaPoplatnikaOkna as a callback, with the active
	/// browser as the window when it is a VO.Window and this form otherwise.
	/// </summary>
	[XSharp.Internal.ClipperCallingConvention(new string[] { })]
	public virtual __Usual Užívateľ__8(params __Usual[] x) => Global.Functions.oShellOkno.ZaPoplatnikaOkna(oAktBrowser as VO.Window ?? this, ZrusParovanieSUrokom);	// the list's payer's rows, whom the register may have left since the list opened
	private __Usual ZrusParovanieSUrokom()
	{
		// This _tmst value picks the rows to delete through IDparuj and is also passed to the
		// journal and the reopen call.
		__Usual cUzivatel = XSharp.RT.Functions.__InternalSend(Server, "FIELDGET", new __Usual[] { FormFieldSymbols._tmst });
		string cKSPOPL, cMsgTxt;

		// kspopl starts as the first G_INDKS entry; with G_DANZNEHN set, a G_ROZDEL of 2, 31, 23
		// or 24 replaces it with a two-digit string, e.g. 2 gives "02".
		cKSPOPL = (string)Global.Functions.G_INDKS[0];
		if (Global.Functions.G_DANZNEHN)
		{
			if (Global.Functions.G_ROZDEL == 2)
			{
				cKSPOPL = "02";
			}
			else if (Global.Functions.G_ROZDEL == 31)
			{
				cKSPOPL = "31";
			}
			else if (Global.Functions.G_ROZDEL == 23)
			{
				cKSPOPL = "23";
			}
			else if (Global.Functions.G_ROZDEL == 24)
			{
				cKSPOPL = "24";
			}
		}

		// Declining returns NIL before any SQL runs.
		if (!(bool)DialogUtils.Functions.OznamOtazka(new __Usual[] { "Zrušenie párovania preplatku so sančkným úrokom", "Chceš pokračovať ?" }))
		{
			return __Usual._NIL;
		}

		// G_RODCIS goes in unquoted as Str width 6, trimmed; the string values are quoted after
		// EscapeSql.
		cMsgTxt = "delete from " + Global.Functions.G_DBUHRADY + " where rodcis=" + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(new __Usual[] { Global.Functions.G_RODCIS, 6 }));
		cMsgTxt += " and kspopl='" + EscapeSql(cKSPOPL) + "' and dd='DaP' and IDparuj='" + EscapeSql(XSharp.RT.Functions.AsString(cUzivatel)) + "'";
		cMsgTxt += " and popis like 'Párovanie preplatku so sankčným úrokom%'";

		__Usual oShell = Global.Functions.oShellOkno;
		// If the statement fails, the shell rolls back and an empty string is returned, skipping
		// the journal, commit and refresh.
		if (!(bool)XSharp.RT.Functions.__InternalSend(oShell, "StmtExec", new __Usual[] { cMsgTxt }))
		{
			XSharp.RT.Functions.__InternalSend(oShell, "Rollback", new __Usual[0]);
			return "";
		}

		XSharp.RT.Functions.__InternalSend(oShell, "P_Zurnal", new __Usual[] { cUzivatel, Global.Functions.CCODE, Global.Functions.G_RODCIS, "D", "P", "uhrady", 0 });
		XSharp.RT.Functions.__InternalSend(this.Owner, "Commit", new __Usual[0]);
		DialogUtils.Functions.SetTrigger(new __Usual[] { false });
		XSharp.RT.Functions.__InternalSend(this.Owner, "AktualizujDovPredpis", new __Usual[] { Global.Functions.G_RODCIS });
		DialogUtils.Functions.SetTrigger(new __Usual[] { true });
		POMOCNE.Functions.SP4_ReOpenPomSQL(new __Usual[] { __Usual._NIL, cUzivatel, __Usual._NIL, __Usual._NIL, this });

		return __Usual._NIL;
	}

	/// <summary>
	/// Doubles each single quote for use inside a quoted SQL literal; null is returned unchanged.
	/// </summary>
	private static string EscapeSql(string value)
	{
		return value == null ? value : value.Replace("'", "''");
	}
}
