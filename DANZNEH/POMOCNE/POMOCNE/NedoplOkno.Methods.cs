/*
 * After the user confirms, undoes the pairing of an overpayment with sanction interest for the
 * selected record. It deletes the matching DaP payment rows, clears datpar in nedopl, journals and
 * commits, then has the owner refresh the arrears and reopens the helper query.
 */
using System;
using System.Linq;
using VO;
using XSharp.Core;
using XSharp.RT;
using XSharp.Internal;
using USual = XSharp.__Usual;

	public partial class NedoplOkno
	{
		/// <summary>
		/// Rrušenie párovania s preplatok so sančným úrokm
		/// </summary>
		[ClipperCallingConvention]
		virtual public USual Užívateľ__8(params USual[] x) => Global.Functions.oShellOkno.ZaPoplatnikaOkna(oAktBrowser as VO.Window, () => // Rušenie párovania
		{
			// The record's tmst value is both the IDparuj key in payments and the tmst key in
			// nedopl.
			USual idUhrada = XSharp.RT.Functions.Send(Server, "FieldGet", FormFieldSymbols._tmst);
			string stm = "";
			if (DialogUtils.Functions.OznamOtazka("Zrušenie párovania preplatku so sančkným úrokom", "Chceš pokračovať ?"))
			{
				// Single quotes are doubled so the value can sit inside both SQL string literals.
				string idUhradaSql = XSharp.RT.Functions.AsString(idUhrada).Replace("'", "''");
				stm = "delete from " + Global.Functions.G_DBUHRADY + " where rodcis="
					+ XSharp.RT.Functions.Str(Global.Functions.G_RODCIS, 6).AllTrim()
					+ " and " + Global.Functions.G_KSPodmienkaUhrady
					+ " and dd='DaP' and IDparuj='" + idUhradaSql + "'";
				stm += " and popis like 'Párovanie preplatku so sankčným úrokom%'";
				// If either statement fails, the transaction is rolled back and the remaining
				// steps are skipped.
				if (!Global.Functions.oShellOkno.StmtExec(stm))
				{
					Global.Functions.oShellOkno.Rollback();
					return "";
				}
				stm = "update nedopl set datpar='' where tmst='" + idUhradaSql + "'";
				if (!Global.Functions.oShellOkno.StmtExec(stm))
				{
					Global.Functions.oShellOkno.Rollback();
					return USual._NIL;
				}
				Global.Functions.oShellOkno.P_Zurnal(idUhrada, Global.Functions.CCODE, Global.Functions.G_RODCIS, "D", "P", "uhrady", 0);
				XSharp.RT.Functions.Send(Owner, "Commit");
				// The trigger is disabled only while the owner recalculates the arrears.
				DialogUtils.Functions.SetTrigger(false);	// zatvor trigger
				XSharp.RT.Functions.Send(this.Owner, "AktualizujNedoplatok", Global.Functions.G_RODCIS);
				DialogUtils.Functions.SetTrigger(true);
				POMOCNE.Functions.SP4_ReOpenPomSQL(USual._NIL, idUhrada, USual._NIL, USual._NIL, this);
			}
			return USual._NIL;
		});
	}
