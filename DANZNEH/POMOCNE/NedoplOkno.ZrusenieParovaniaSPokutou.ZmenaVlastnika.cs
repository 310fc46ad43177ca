/*
 * Undoes the pairing of an overpayment with a fine for the selected row. It deletes that pairing's
 * payment rows, clears the row's datpar, logs the change, commits, recomputes the payer's arrears
 * and reopens a helper query. The work runs as a callback passed to ZaPoplatnikaOkna with the
 * browser window, and a failed SQL statement rolls back and stops it.
 */
using System;
using System.Linq;
using XSharp;
using XSharp.Internal;
using System.Windows.Forms;

public partial class NedoplOkno : VO.DataWindow
{
   [ClipperCallingConventionAttribute(new string[] { })]
	public virtual __Usual Užívateľ__5(params __Usual[] x) => Global.Functions.oShellOkno.ZaPoplatnikaOkna(oAktBrowser as VO.Window, () => {
		string ccIDParuj ;
		string ccTMST;
		string cCmd;

		// The pairing (Užívateľ 4) writes the row's tmst as its payments' IDparuj.
		ccIDParuj = XSharp.RT.Functions.Send(Server, "FIELDGET", (__Usual)"TMST").ToString() ;
		ccTMST = "" ;
		ccTMST = XSharp.RT.Functions.Send(Server, "FIELDGET", (__Usual)"TMST").ToString() ;
		{
			if (!(bool)DialogUtils.Functions.OznamOtazka((__Usual)"Zrušenie párovania preplatku s pokutou", (__Usual)"Chceš pokračovať ?"))
			{return __Usual._NIL;}
		}
		// The delete is limited to this payer's rodcis (Str width 6, then trimmed), the KS
		// condition, dd='DaP', the IDparuj and the pairing popis prefix, so only rows the pairing
		// made are removed.
		cCmd = "delete from " + Global.Functions.G_DBUHRADY + " where rodcis=" + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str((__Usual)Global.Functions.G_RODCIS, (__Usual)6)) + " and " + Global.Functions.G_KSPodmienkaUhrady + " and dd='DaP' and IDparuj='" + SqlText(ccIDParuj) + "'";
		cCmd = cCmd + " and popis like 'Párovanie preplatku s pok.%'";
		if (!(bool)XSharp.RT.Functions.Send(Global.Functions.oShellOkno, "StmtExec", (__Usual)cCmd))
		{
			XSharp.RT.Functions.Send(Global.Functions.oShellOkno, "Rollback");
			return (__Usual)"";
		}
		cCmd = "update nedopl set datpar='' where tmst='" + SqlText(ccTMST) + "'";
		if (!(bool)XSharp.RT.Functions.Send(Global.Functions.oShellOkno, "StmtExec", (__Usual)cCmd))
		{
			XSharp.RT.Functions.Send(Global.Functions.oShellOkno, "Rollback");
			return __Usual._NIL;
		}
		XSharp.RT.Functions.Send(Global.Functions.oShellOkno, "P_Zurnal", (__Usual)ccIDParuj, (__Usual)Global.Functions.CCODE, (__Usual)Global.Functions.G_RODCIS, (__Usual)"D", (__Usual)"P", (__Usual)"uhrady", (__Usual)0);
		// The commit comes only after the journal entry, and triggers stay off just while
		// AktualizujNedoplatok recomputes the arrears.
		XSharp.RT.Functions.Send(Owner, "Commit");
		DialogUtils.Functions.SetTrigger((__Usual)false);
		XSharp.RT.Functions.Send(Owner, "AktualizujNedoplatok", (__Usual)Global.Functions.G_RODCIS);
		DialogUtils.Functions.SetTrigger((__Usual)true);
		POMOCNE.Functions.SP4_ReOpenPomSQL(__Usual._NIL, (__Usual)ccIDParuj, __Usual._NIL, __Usual._NIL, new __Usual((object)this));
		return __Usual._NIL;
   });

	/// <summary>
	/// Doubles each quote so the value fits a quoted SQL literal, so O'Hara becomes O''Hara; null
	/// gives an empty string.
	/// </summary>
	private static string SqlText(string value) {
		return value == null ? "" : value.Replace("'", "''");
	}

	[ClipperCallingConventionAttribute(new string[] { })]
	public virtual __Usual Užívateľ__6(params __Usual[] x) {
		NedoplZmenaVlastnika(XSharp.RT.Functions.IVarGet(__Usual.ToObject(Server), "RODCIS"));
		return __Usual._NIL;
	}
}
