/*
 * Pairs a taxpayer's overpayment, read from the current row of the window's server, with one of
 * the taxpayer's fines. It does this by writing two offsetting payment rows and marking the
 * balance row as paired. The method first checks that the row is an unpaired overpayment, then
 * lists fines for the same year, taxpayer and symbol and lets the user pick a fine number. After
 * confirmation it inserts both rows, stamps the balance row, journals and commits on the owner.
 * Finally it recalculates the balance with triggers off and reopens the auxiliary query.
 */
using System;
using System.Runtime.CompilerServices;
using VO;
using XSharp;
using static XSharp.Core.Functions;
using static XSharp.RT.Functions;
using static XSharp.VO.Functions;



/// <summary>
/// Nedoplatkové okno
/// </summary>
public partial class NedoplOkno : VO.DataWindow
{
	/// <summary>
	/// Runs the whole pairing inside ZaPoplatnikaOkna for the active browser; early exits return
	/// NIL, except failed inserts, which return an empty string.
	/// </summary>
	[XSharp.Internal.ClipperCallingConvention(new string[] { })]
	public virtual __Usual Užívateľ__4([System.Runtime.CompilerServices.CompilerGenerated]params __Usual[] x) => Global.Functions.oShellOkno.ZaPoplatnikaOkna(oAktBrowser as VO.Window, () =>
	{
		__Float nPriepocitat = default(__Float);
		object oUlozUpd;
		__Usual nUI_POKUTY;
		string cPrikaz = "";
		string cPriUhrady = "";
		SQLSelect oPom;
		string cVlastny = "";
		TextBox oMB;
		string cHlaska = "";
		string cTimeStamp = "";
		string cKsdatum_pl;
		__Float nCena_DPH, nCena_PreDPH, nCena_Zostatok;
		string cMenoUctovna;
		string cKontoKsymbol;
		string cPopDokladu;
		__Usual[] aDopln;

		// Text values are escaped before being spliced into SQL; the symbol is the first entry of
		// G_INDKS and is used by both fine lookups and both inserted rows.
		cPopDokladu = EscapeSql((string)Send(Server, "FIELDGET", FormFieldSymbols.ClientRight));
		cKontoKsymbol = EscapeSql((string)Global.Functions.G_INDKS[0]);
		cMenoUctovna = EscapeSql(AllTrim((string)Send(Server, "FIELDGET", FormFieldSymbols._priezvisko)));
		string rodcis = AllTrim(Str(Send(Server, "FIELDGET", FormFieldSymbols._rodcis1)));
		cKsdatum_pl = (string)Send(Server, "FIELDGET", FormFieldSymbols._tmst);
		nCena_PreDPH = (__Float)Send(Server, "FIELDGET", FormFieldSymbols.Payments);
		nCena_DPH = (__Float)Send(Server, "FIELDGET", FormFieldSymbols._nedopl);
		// Only a negative balance counts as an overpayment; zero or more stops here.
		if (nCena_DPH >= 0)
		{
			DialogUtils.Functions.OZT("Suma:" + Str(nCena_DPH, 14, 2), "Suma nie je preplatok");
			return __Usual._NIL;
		}
		// When payments already cover the absolute balance, e.g. payments 50 against balance -50,
		// the overpayment is treated as already paired.
		if (Abs(nCena_PreDPH) >= Abs(nCena_DPH))
		{
			DialogUtils.Functions.OZT("Párovanie preplatku s pokutou", "Preplatok bol už spárovaný?");
			return __Usual._NIL;
		}

		cPrikaz = "select rodcis1,zvysok from pokuty where " + Global.Functions.G_RokPodmienka + " and rodcis=" + AllTrim(Str(Global.Functions.G_RODCIS));
		cPrikaz += " and ks='" + cKontoKsymbol + "'";

		oPom = new SQLSelect(cPrikaz, Global.Functions.oSpojenie1);
		oPom.Execute();

		// On a query error the owner's transaction is rolled back.
		if (!(bool)DialogUtils.Functions.ShowSelError_xide(false, false, oPom))
		{
			Send(this.Owner, "Rollback");
			return __Usual._NIL;
		}

		if ((bool)oPom.EoF && (bool)oPom.BoF)
		{
			DialogUtils.Functions.OZT(AllTrim(Str(Global.Functions.G_RODCIS)), "Poplatník nemá pokutu");
			return __Usual._NIL;
		}
		// The first fine returned becomes the default number offered in the dialog.
		cVlastny = AllTrim(Str(oPom.FIELDGET(FormFieldSymbols._rodcis1)));
		oPom.Close();

		oUlozUpd = new Dialog1(this);
		IVarPut(oUlozUpd, "Origin", new Point(70, 65));
		IVarPut(oUlozUpd, "Caption", "Párovanie preplatku s pokutou");
		Send(oUlozUpd, "SetText", @"Zadaj číslo pokuty");
		Send(oUlozUpd, "SetValue", cVlastny);
		Send(oUlozUpd, "show");

		// When the dialog leaves _NAVRAT, the variable is cleared and nothing is written.
		if (__Usual.__InexactEquals(IVarGet(oUlozUpd, "P_DIALOG1"), "_NAVRAT"))
		{
			IVarPut(oUlozUpd, "P_DIALOG1", "");
			return __Usual._NIL;
		}

		// Val turns the entered text into the fine number; the second query checks that this fine
		// exists under the same year, taxpayer and symbol.
		nUI_POKUTY = Val((string)IVarGet(oUlozUpd, "P_DIALOG1"));


		cPrikaz = "select rodcis1,zvysok from pokuty where " + Global.Functions.G_RokPodmienka + " and rodcis=" + AllTrim(Str(Global.Functions.G_RODCIS));
		cPrikaz += " and rodcis1=" + AllTrim(Str(nUI_POKUTY));
		cPrikaz += " and ks='" + cKontoKsymbol + "'";

		oPom = new SQLSelect(cPrikaz, Global.Functions.oSpojenie1);
		oPom.Execute();

		if (!(bool)DialogUtils.Functions.ShowSelError_xide(false, false, oPom))
		{
			Send(this.Owner, "Rollback");
			return __Usual._NIL;
		}

		if ((bool)oPom.EoF && (bool)oPom.BoF)
		{
			DialogUtils.Functions.OZT(AllTrim(Str(nUI_POKUTY)), "Pokuta so zadaným por.číslom sa nenašla");
			return __Usual._NIL;
		}

		nCena_Zostatok = (__Float)oPom.FIELDGET(FormFieldSymbols.Remainder);
		oPom.Close();

		// The amount moved is the smaller of the overpayment and the fine's remainder: balance -50
		// with remainder 80 gives 50, and with remainder 30 gives 30.
		if (__Usual.__InexactEquals(Abs(nCena_DPH), nCena_Zostatok))
		{
			nPriepocitat = -nCena_DPH;
		}
		else if ((__Float)Abs(nCena_DPH) < nCena_Zostatok)
		{
			nPriepocitat = -nCena_DPH;
		}
		else if ((__Float)Abs(nCena_DPH) > nCena_Zostatok)
		{
			nPriepocitat = nCena_Zostatok;
		}

		cHlaska = "Por.číslo pokuty:" + Str(nUI_POKUTY, 3, 0) + "\n";
		cHlaska += "Suma pokuty:" + Str(nPriepocitat, 14, 2);
		oMB = new TextBox(this.Owner, "Chceš pokračovať v párovaní preplatku ?", cHlaska);
		oMB.Type = 36;      // BUTTONYESNO + BOXICONQUESTIONMARK
		if ((int)oMB.Show() != 6)      // BOXREPLYYES
			return __Usual._NIL;

		// Both inserted rows share the first 22 characters of one timestamp and differ only in the
		// suffix 01 or 02.
		cTimeStamp = (string)DialogUtils.Functions.ZistiTimeStamp();                     cTimeStamp = SubStr(cTimeStamp, 1, 22) + "01";

		// The first row carries the negated amount with code 9 and the current row's number; a
		// decimal comma in the amount is replaced by a period.
		cPriUhrady = "insert into " + Global.Functions.G_DBUHRADY + " Values ('" + cTimeStamp + "','" + DToC(Today()) + "','" + DToC(Today()) + "',' ','" + AllTrim(Str(Global.Functions.G_RODCIS, 6)) +
			"','" + cKontoKsymbol + "'," + StrTran(AllTrim(Str(-nPriepocitat, 14, 2)), ",", @".") +
			",' ','" + cMenoUctovna + "','Párovanie preplatku s pok.','" +
			cPopDokladu + "',' ','E    ','DA','DaP','9'," + // ! DA
			AllTrim(Str(Global.Functions.G_RODCIS, 6)) + ",'" + EscapeSql(cKsdatum_pl) + "'," + rodcis + ",0,0,0,'" + cKontoKsymbol + "'" + ",''";
		// Years from 2013 on take three extra zero columns.
		if (Val(Global.Functions.G_ROK) >= 2013)
		{
			cPriUhrady += ",0,0,0";
		}
		// The helper receives the statement in a one-element array, and the result is read back
		// from that element; the closing parenthesis is appended only after this call.
		aDopln = new __Usual[] { new __Usual((__Usual)cPriUhrady, true) };
		DialogUtils.Functions.Dopln_InsertIntoUhrady(aDopln);
		cPriUhrady = (string)aDopln[0];
		cPriUhrady += @")";

		// A failed insert rolls back through the shell window and returns an empty string.
		if (!(bool)Send(Global.Functions.oShellOkno, "StmtExec", cPriUhrady))
		{
			Send(Global.Functions.oShellOkno, "Rollback");
			return "";
		}

		Send(Global.Functions.oShellOkno, "P_Zurnal", cTimeStamp, Global.Functions.CCODE, Global.Functions.G_RODCIS, "N", "M", "uhrady", 0);

		cTimeStamp = SubStr(cTimeStamp, 1, 22) + "02";

		// The second row carries the positive amount with code 8 and the fine number, so the two
		// rows offset each other.
		cPriUhrady = "insert into " + Global.Functions.G_DBUHRADY + " Values ('" + cTimeStamp + "','" + DToC(Today()) + "','" + DToC(Today()) + "',' ','" + AllTrim(Str(Global.Functions.G_RODCIS, 6)) +
			"','" + cKontoKsymbol + "'," + StrTran(AllTrim(Str(nPriepocitat, 14, 2)), ",", @".") +
			",' ','" + cMenoUctovna + "','Párovanie preplatku s pok.','" +
			cPopDokladu + "',' ','E    ','DA','DaP','8'," + // ! DA
			AllTrim(Str(Global.Functions.G_RODCIS, 6)) + ",'" + EscapeSql(cKsdatum_pl) + "'," + AllTrim(Str(nUI_POKUTY, 5)) +
			",0,0,0,'" + cKontoKsymbol + "'" + ",''";
		if (Val(Global.Functions.G_ROK) >= 2013)
		{
			cPriUhrady += ",0,0,0";
		}
		aDopln = new __Usual[] { new __Usual((__Usual)cPriUhrady, true) };
		DialogUtils.Functions.Dopln_InsertIntoUhrady(aDopln);
		cPriUhrady = (string)aDopln[0];
		cPriUhrady += @")";

		if (!(bool)Send(Global.Functions.oShellOkno, "StmtExec", cPriUhrady))
		{
			Send(Global.Functions.oShellOkno, "Rollback");
			return "";
		}

		// The balance row is marked as paired by setting datpar to today, matched on its
		// timestamp.
		cPriUhrady = "update nedopl set datpar='" + DToC(Today()) + "' where tmst='" + EscapeSql(cKsdatum_pl) + "'";
		if (!(bool)Send(Global.Functions.oShellOkno, "StmtExec", cPriUhrady))
		{
			Send(Global.Functions.oShellOkno, "Rollback");
			return __Usual._NIL;
		}

		// This journal entry uses the 02 timestamp; the first one used 01.
		Send(Global.Functions.oShellOkno, "P_Zurnal", cTimeStamp, Global.Functions.CCODE, Global.Functions.G_RODCIS, "N", "M", "uhrady", 0);

		// The commit is reached only after both inserts and the update succeed.
		Send(this.Owner, "Commit");


		// na záver aktualizácia nedoplatku a pokút ( preplatok sa na pokute neuvdia, kedze neni vytvorena )
		DialogUtils.Functions.SetTrigger(false);
		// Triggers are switched off only around the recalculation of the balance.
		Send(this.Owner, "AktualizujNedoplatok", Global.Functions.G_RODCIS);
		DialogUtils.Functions.SetTrigger(true);


		// The auxiliary query is reopened with the paired row's timestamp.
		POMOCNE.Functions.SP4_ReOpenPomSQL(__Usual._NIL, cKsdatum_pl, __Usual._NIL, __Usual._NIL, this);
		return __Usual._NIL;
	});

	/// <summary>
	/// Doubles every single quote so a value can sit inside a SQL literal, e.g. a'b becomes a''b;
	/// null gives an empty string.
	/// </summary>
	private static string EscapeSql(string cText)
	{
		return cText == null ? "" : cText.Replace("'", "''");
	}
}
