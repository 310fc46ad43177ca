/*
 * Removes the pairing between an overpayment and a tax or fee on the current arrears row. It first
 * checks that the row has a nonzero overpayment and that the user confirms. It then clears the
 * pairing columns through the shell window's SQL statement, committing or rolling back. After that
 * it refreshes the owner window and reopens the helper query at the same tmst.
 */
using System;
using XSharp;
using VO;

public partial class NedoplOkno : VO.DataWindow
{
	[XSharp.Internal.ClipperCallingConvention(new string[] { })]
	public virtual XSharp.__Usual Užívateľ__2(params XSharp.__Usual[] x) => Global.Functions.oShellOkno.ZaPoplatnikaOkna(oAktBrowser as VO.Window, () =>
	{
		// tmst is read twice: as a usual value to pass when the query is reopened at the end, and
		// as a string to build the SQL.
		XSharp.__Usual uTmst = XSharp.RT.Functions.Send(Server, "FIELDGET", FormFieldSymbols._tmst);
		string cSQL = "";
		string cTmst = "";
		bool lOk;
		cTmst = (string)XSharp.RT.Functions.Send(Server, "FIELDGET", FormFieldSymbols._tmst);

		XSharp.__Float preplatok = (XSharp.__Float)XSharp.RT.Functions.Send(Server, "FIELDGET", FormFieldSymbols._preplatok);
		// A zero overpayment means nothing is paired, so the user is told and nothing changes.
		if ((double)preplatok == 0)
		{
			DialogUtils.Functions.OZT("Upozornenie", "Nedoplatok neobsahuje spárovaný preplatok do dane");
			return XSharp.__Usual._NIL;
		}
		else
		{
			if ((bool)DialogUtils.Functions.OznamOtazka("Zrušenie párovania preplatku s daňou/poplatkom", "Chceš pokračovať ?"))
			{
			}
			else
			{
				return XSharp.__Usual._NIL;
			}
		}

		// Single quotes are doubled so the value stays inside the literal, and a null tmst becomes
		// an empty one.
		cSQL = "update nedopl set preplatok=0,rodcis2=0,datpar='' where tmst='" + (cTmst ?? "").Replace("'", "''") + "'";

		XSharp.__Usual shell = new XSharp.__Usual((object)Global.Functions.oShellOkno);
		lOk = (bool)XSharp.RT.Functions.Send(shell, "StmtExec", cSQL);

		if (lOk)
		{
			XSharp.RT.Functions.Send(new XSharp.__Usual((object)Global.Functions.oShellOkno), "Commit");
		}
		else
		{
			// If the statement fails, the method returns before any refresh, so the owner's views
			// stay as they were.
			XSharp.RT.Functions.Send(new XSharp.__Usual((object)Global.Functions.oShellOkno), "Rollback");
			return XSharp.__Usual._NIL;
		}

		// Every refresh call runs between SetTrigger(false) and SetTrigger(true).
		DialogUtils.Functions.SetTrigger(false);

		XSharp.RT.Functions.Send(this.Owner, "AktualizujNedoplatok", Global.Functions.G_RODCIS);

		// Both branches refresh instalments with the trimmed Str of G_RODCIS; only the else branch
		// also refreshes the fee.
		if (Global.Functions.G_DANZNEHN)
		{
			XSharp.RT.Functions.Send(this.Owner, "AktualizujSplatky", XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(Global.Functions.G_RODCIS)));
		}
		else
		{
			XSharp.RT.Functions.Send(this.Owner, "AktualizujSplatky", XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(Global.Functions.G_RODCIS)));
			XSharp.RT.Functions.Send(this.Owner, "AktualizujPoplatok", Global.Functions.G_RODCIS);
		}

		DialogUtils.Functions.SetTrigger(true);
		POMOCNE.Functions.SP4_ReOpenPomSQL(XSharp.__Usual._NIL, uTmst, XSharp.__Usual._NIL, XSharp.__Usual._NIL, new XSharp.__Usual((object)this));

		return XSharp.__Usual._NIL;
	});
}
