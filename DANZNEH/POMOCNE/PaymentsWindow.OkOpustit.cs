/*
 * Closes a payment-editing data window by confirming or by leaving it. OK checks the payment date
 * and the oDCDATPREV date, writes the form through UpdateOkno, commits through the owner, and asks
 * the owner to refresh instalments, fee and documents keyed by the trimmed oDCrodcis text. Unless
 * pPohyb is true, it then closes the window and reopens the browser. Opustiť asks before rolling
 * back unsaved changes, deletes an unfinished inserted row whose id matches P_InsertTimestamp, and
 * reopens the browser.
 */
using XSharp;
using XSharp.Internal;
using static XSharp.RT.Functions;

public partial class PaymentsWindow : VO.DataWindow
{
	private const int YesNoQuestionBox = 36;
	private const int ReplyYes = 6;

	[ClipperCallingConvention(new string[] { "pPohyb" })]
	public override __Usual OK(params __Usual[] x)
	{
		POMOCNE.Functions.ZoznamNaRiadokFormy(this);
		// pPohyb is NIL when OK is called with no argument.
		__Usual pPohyb = (x == null || x.Length < 1) ? __Usual._NIL : x[0];
		string cEmpty = XSharp.Core.Functions.AllTrim((string)oDCrodcis.CurrentText);
		object oServer = __Usual.ToObject(IVarGet(oAktBrowser, "server"));
		__Usual oHodiny = new __Usual(Global.Functions.oHodinyOkno);

		Send(oHodiny, "Info", "OK", IVarGet(oServer, "Name"));

		// Each failed check hides the clock window before showing its message, so it is not left
		// visible.
		if (__Usual.__InexactEquals(PaymentDateEdit.Value, CToD("")))
		{
			Send(oHodiny, "Hide");
			DialogUtils.Functions.OZT("Chyba", "Nezadaný dátum úhrady");
			return __Usual._NIL;
		}
		// Dates before 1 January 1900 are rejected, e.g. 15.03.1899.
		if (__Usual.__InexactNotEquals(PaymentDateEdit.Value, CToD("")) && (__Date)PaymentDateEdit.Value < CToD("01.01.1900"))
		{
			Send(oHodiny, "Hide");
			DialogUtils.Functions.OZT(DToC((__Date)PaymentDateEdit.Value), "Nesprávny dátum");
			return __Usual._NIL;
		}
		if (__Usual.__InexactNotEquals(oDCDATPREV.Value, CToD("")) && (__Date)oDCDATPREV.Value < CToD("01.01.1900"))
		{
			Send(oHodiny, "Hide");
			DialogUtils.Functions.OZT(DToC((__Date)oDCDATPREV.Value), "Nesprávny dátum");
			return __Usual._NIL;
		}
		UpdateOkno();
		Send(Owner, "Commit");
		Send(oHodiny, "Hide");

		Send(Owner, "AktualizujSplatky", cEmpty);
		// The fee refresh is skipped whenever G_DANZNEHN is set.
		if (!Global.Functions.G_DANZNEHN)
		{
			Send(Owner, "AktualizujPoplatok", Val(cEmpty));
		}
		Send(Owner, "AktualizujDoklady", Val(cEmpty));

		// A true pPohyb stops after the refresh, keeping the window open with BolaZmena unchanged.
		if (__Usual.__InexactNotEquals(pPohyb, __Usual._NIL) && (bool)pPohyb)
		{
			return __Usual._NIL;
		}
		BolaZmena = false;
		EndWindow(true);
		POMOCNE.Functions.SP4_ReOpenPomSQL(IVarGet(oServer, "RECNO"), __Usual._NIL, __Usual._NIL, __Usual._NIL, new __Usual(oAktBrowser));
		Send(new __Usual(oAktBrowser), "PridajListBoxy");
		return __Usual._NIL;
	}

	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual Opustiť(params __Usual[] x)
	{
		object oServer = __Usual.ToObject(IVarGet(oAktBrowser, "server"));
		__Usual iFinCount = IVarGet(oServer, "Reccount");
		string cCleanTrans = "";

		if (BolaZmena)
		{
			VO.TextBox oBox = new VO.TextBox(Owner, "Varovanie", "Chceš skutočne návrat bez zápisu ?");
			oBox.Type = YesNoQuestionBox;
			if (oBox.Show() == ReplyYes)
			{
				Send(Owner, "Rollback");
			}
			else
			{
				return __Usual._NIL;
			}
		}

		// The cleanup runs only when the pending timestamp equals the current row's id.
		if (!Empty(P_InsertTimestamp) && (__Usual)P_InsertTimestamp == IVarGet(oServer, "id"))
		{
			__Usual oShell = new __Usual(Global.Functions.oShellOkno);
			// Single quotes are doubled for the SQL literal, and only rows still in stav '_INS'
			// are deleted.
			cCleanTrans = "delete from " + Global.Functions.G_DBUHRADY + " where id='" + P_InsertTimestamp.Replace("'", "''") + "' and stav='_INS'";
			if ((bool)(!Send(oShell, "StmtExec", cCleanTrans)))
			{
				Send(oShell, "Rollback");
				return __Usual._NIL;
			}
			Send(oShell, "Commit");
			iFinCount = iFinCount - 1;
			P_InsertTimestamp = "";
			BolaZmena = false;
			EndWindow(true);
			// With one row before the delete, iFinCount becomes 0 and the reopen gets true as its
			// third argument.
			if (__Usual.__InexactEquals(iFinCount, 0))
			{
				POMOCNE.Functions.SP4_ReOpenPomSQL(1, __Usual._NIL, true, __Usual._NIL, new __Usual(oAktBrowser));
			}
			else
			{
				POMOCNE.Functions.SP4_ReOpenPomSQL(1, __Usual._NIL, __Usual._NIL, __Usual._NIL, new __Usual(oAktBrowser));
			}
		}
		else
		{
			EndWindow(true);
		}
		return new __Usual((object)this);
	}
}
