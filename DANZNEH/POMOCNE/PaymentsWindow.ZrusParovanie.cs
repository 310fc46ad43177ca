/*
 * Undoes the pairing of the payment record under the cursor in the window's server, after several
 * guard checks and a yes/no confirmation. If the record carries a prescription id and its stav
 * marks it as "R", the amount is added back to the prescription row and the payment row is
 * deleted. Otherwise the payment row is kept and its pairing columns are cleared. Either way the
 * owner then recalculates the dependent totals for the person number and the list boxes are
 * rebuilt.
 */
using System;
using XSharp;
using VO;
using static XSharp.Core.Functions;
using static XSharp.RT.Functions;
using static VO.Functions;
using static VOGUIClasses.Functions;

public partial class PaymentsWindow : DataWindow {

	[XSharp.Internal.ClipperCallingConvention(new string[] { })]
	public virtual __Usual Užívateľ__9(params __Usual[] x) {
		// All fields are read up front because the server is reopened after the SQL runs, and
		// these values drive the WHERE clauses and the later recalculation.
		__Usual cSkl = AllTrim((string)__InternalSend(Server, "FIELDGET", FormFieldSymbols.RecordId));
		__Usual cSkl2 = AllTrim((string)__InternalSend(Server, "FIELDGET", FormFieldSymbols._idbadc));
		__Usual cDruh = AllTrim((string)__InternalSend(Server, "FIELDGET", FormFieldSymbols._druh));
		__Usual cIdPredp = AllTrim((string)__InternalSend(Server, "FIELDGET", FormFieldSymbols._idpredp));
		__Usual cRodCis = AllTrim(Str(__InternalSend(Server, "FIELDGET", FormFieldSymbols._rodcis)));
		__Usual nRec = IVarGet(__Usual.ToObject(Server), "RECNO");
		string cSql = ""; string cIdent = "";
		__Usual suma = __InternalSend(Server, "FIELDGET", FormFieldSymbols._suma);
		__Usual cPopis = AllTrim((string)__InternalSend(Server, "FIELDGET", FormFieldSymbols._popis));

		// cIdent stays empty unless this flag is set, and the delete/update statements only match
		// on idident under the same flag.
		if (Global.Functions.GUhradyCezIdent) {
			cIdent = AllTrim(Str(__InternalSend(Server, "FIELDGET", FormFieldSymbols._idident)));
		}
		if (Len(cDruh) == 0) {
			DialogUtils.Functions.OZT("Oznam", "Úhrada nebola spárovaná");
			return __Usual._NIL;
		}
		if (At("Párovanie preplatku", (string)cPopis) != 0) {
			DialogUtils.Functions.OZT("Oznam", "Úhrada bola vytvorená pri párovaní preplatku, použi Zruš párovanie preplatku v NEDOPLATKU");
			return __Usual._NIL;
		}
		// Read-only mode blocks the undo unless GParovaniePreIbaCitanie explicitly allows pairing
		// in that mode.
		if (Global.Functions.G_IbaCitanie && !Global.Functions.GParovaniePreIbaCitanie) {		//musí ešte prejsť
			DialogUtils.Functions.OZT("Oznam", "Iba čítanie");
			return __Usual._NIL;
		}
		if (cRodCis == (__Usual)Global.Functions.G_NEZNAMY_9) {
			DialogUtils.Functions.OZT("Oznam", Global.Functions.G_NEZNAMY_9);
			return __Usual._NIL;
		}
		TextBox TBox = new TextBox(Owner, Str(IVarGet(__Usual.ToObject(Server), "suma"), 14, 2), "Chceš naozaj zrušiť párovanie tejto úhrady ?");
		TBox.Type = BUTTONYESNO + BOXICONQUESTIONMARK;
		// Any answer other than Yes leaves the data untouched.
		if (__Usual.__InexactNotEquals(TBox.Show(), BOXREPLYYES)) {
			return __Usual._NIL;
		}
		// The 5th character of stav decides which branch runs; the prescription path also needs a
		// non-empty cIdPredp.
		if (Len(cIdPredp) > 0 && (string)SubStr(IVarGet(__Usual.ToObject(Server), "stav"), 5, 1) == "R") {
			// The total is captured before any change so it can be compared with the total after
			// commit.
			__Float nSuma = (__Float)__InternalSend(Global.Functions.oShellOkno, "SumaUhrad", cRodCis, __Usual._NIL, __Usual._NIL, true);
			if (!(bool)KOntrolaSumyPredZrusParovania(cSkl, cIdPredp, cSkl2, cIdent)) {
				return __Usual._NIL;
			}
			cSql = "update " + Global.Functions.G_DBUHRADY + " set ";
			// StrTran turns a comma into a dot so the SQL literal uses a dot. For suma 50 this
			// gives "suma = suma + 50.00"; for -20 Str already carries the sign, giving "suma =
			// suma-20.00".
			if (suma >= (__Usual)0) {
				cSql += "suma = suma + " + StrTran(AllTrim(Str(suma, 14, 2)), ",", ".");
			} else {
				cSql += "suma = suma" + StrTran(AllTrim(Str(suma, 14, 2)), ",", ".");
			}
			// stav is cut back to its first character, which removes the character tested above.
			cSql += ",stav=SubString(stav,1,1)";
			// A 24-character value is matched as the row id, optionally narrowed by idbadc; any
			// other length is matched against idident.
			if (Len(cIdPredp) == 24) {
				cSql += " where id='" + SqlText(cIdPredp) + "'";
				if (!Empty(cSkl2)) {
					cSql += " and idbadc='" + SqlText(cSkl2) + "'";
				}
			} else {
				cSql += " where idident='" + SqlText(cIdPredp) + "'";
			}
			// The update and the delete share one transaction, so a failure in either rolls back
			// both and shows the failing SQL.
			if (!(bool)__InternalSend(Owner, "StmtExec", cSql)) {
				__InternalSend(Owner, "Rollback");
				DialogUtils.Functions.OZT("Chyba zrušenia párovania-informujte dodávateľa", cSql);
				return __Usual._NIL;
			}

			cSql = "delete from " + Global.Functions.G_DBUHRADY;
			if (Global.Functions.GUhradyCezIdent) {
				cSql += " where idident='" + SqlText(cIdent) + "'";
			} else {
				cSql += " where id='" + SqlText(cSkl) + "'";
				if (!Empty(cSkl2)) {
					cSql += " and idbadc='" + SqlText(cSkl2) + "'";
				}
			}
			if (!(bool)__InternalSend(Owner, "StmtExec", cSql)) {
				__InternalSend(Owner, "Rollback");
				DialogUtils.Functions.OZT("Chyba zrušenia párovania-informujte dodávateľa", cSql);
				return __Usual._NIL;
			}
			__InternalSend(Owner, "Commit");
			__Float nSuma2 = (__Float)__InternalSend(Global.Functions.oShellOkno, "SumaUhrad", cRodCis, __Usual._NIL, __Usual._NIL, true);
			// The check runs after Commit, so a mismatch only produces a message; nothing is
			// undone.
			if (Str(nSuma, 15, 2) != Str(nSuma2, 15, 2)) {
				DialogUtils.Functions.OZT("Chyba zrušenia párovania pri stornovaní úhrady- informujte dodávateľa",
					"Počiatočná suma " + Str(nSuma, 15, 2) + " sa nerovná sume po zrušení párovania " + Str(nSuma2, 15, 2));
			}
			POMOCNE.Functions.SP4_ReOpenPomSQL(__Usual._NIL, cIdPredp, __Usual._NIL, cSkl2, this);
			PridajListBoxy();
		} else {
			// This branch keeps the payment row and resets its pairing and amount-split columns.
			cSql = "update " + Global.Functions.G_DBUHRADY + " set druh=' ', rodcis1=0";
			cSql += ",byty=0,stavby=0,pozemky=0";
			// Extra columns are reset only from year 2013 on, and kspopl1 from 2015 on, as read
			// from G_ROK.
			if (Val(Global.Functions.G_ROK) >= (__Usual)2013) {
				cSql += ",pes=0,aup=0,aun=0";
			}
			if (!(Global.Functions.G_VERSION == "Obec Alfa" || Global.Functions.G_VERSION == "Obec Beta")) {
				cSql += ",popis=' '";
			}
			if (Val(Global.Functions.G_ROK) >= (__Usual)2015) {
				cSql += ",kspopl1=''";
			}
			if (Global.Functions.GUhradyCezIdent) {
				cSql += " where idident='" + SqlText(cIdent) + "'";
			} else {
				cSql += " where id='" + SqlText(cSkl) + "'";
				if (!Empty(cSkl2)) {
					cSql += " and idbadc='" + SqlText(cSkl2) + "'";
				}
			}
			// Unlike the other branch, a failed statement rolls back without any message.
			if (!(bool)__InternalSend(Owner, "StmtExec", cSql)) {
				__InternalSend(Owner, "Rollback");
				return __Usual._NIL;
			}
			__InternalSend(Owner, "Commit");
			// Reopens positioned on the record number saved before the update.
			POMOCNE.Functions.SP4_ReOpenPomSQL(nRec, __Usual._NIL, __Usual._NIL, __Usual._NIL, this);
			PridajListBoxy();
		}
		// At most one type-specific recalculation runs, chosen by the druh code. AktualizujSplatky
		// and AktualizujDoklady always run afterward, and AktualizujPoplatok runs only when
		// G_DANZNEHN is false.
		if (__Usual.__InexactEquals(cDruh, "4")) {
			__InternalSend(Owner, "AktualizujUrok", Val((string)cRodCis));
		} else if (__Usual.__InexactEquals(cDruh, "9")) {
			__InternalSend(Owner, "AktualizujNedoplatok", Val((string)cRodCis));
		} else if (__Usual.__InexactEquals(cDruh, "3")) {
			__InternalSend(Owner, "AktualizujDovpredpis", Val((string)cRodCis));
		} else if (__Usual.__InexactEquals(cDruh, "8")) {
			__InternalSend(Owner, "AktualizujPokutu", Val((string)cRodCis));
		} else if (__Usual.__InexactEquals(cDruh, "7")) {
			__InternalSend(Owner, "AktualizujPenale", Val((string)cRodCis));
		}
		__InternalSend(Owner, "AktualizujSplatky", cRodCis);
		if (!Global.Functions.G_DANZNEHN) {
			__InternalSend(Owner, "AktualizujPoplatok", Val((string)cRodCis));
		}
		__InternalSend(Owner, "AktualizujDoklady", Val((string)cRodCis));
		PridajListBoxy();
		return __Usual._NIL;
	}
}
