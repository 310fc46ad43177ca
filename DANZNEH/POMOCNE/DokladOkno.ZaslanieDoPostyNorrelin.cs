/*
 * Sends documents to the post register in one of two modes. When CelkovyPohlad returns true, it
 * queries every matching document that has no post number or post date and is not received, asks
 * for confirmation with the count, and copies the rows into parallel arrays. Otherwise it checks
 * only the window's current record and, if it is still unsent and not received, offers the
 * distinct pidginis values for its rodcis in a DlgUpdTyp dialog. Both paths finish by calling
 * SP4_ReOpenPomSQL; the single-record path passes the current RECNO. Every exit returns NIL.
 */
using XSharp;

public partial class DokladOkno : VO.DataWindow
{
	[XSharp.Internal.ClipperCallingConvention(new string[] { })]
	public virtual __Usual Užívateľ__2_Norrelin(params __Usual[] args)
	{
		__Array aRodcis, aRodcis1, aPopis, aDatum, aTmst, aCislaSpisu;
		string SQLstr = "";
		string Origin = "";
		string pFields = "";
		VO.SQLSelect oleVeta;
		int ServRodcis;
		object oDlg;
		// The owner derives both the condition text and the order text from the server's current
		// SQLString. The condition is appended after "and" and the order after "order by", so the
		// query follows the window's own filter and sorting.
		__Usual davod = XSharp.RT.Functions.__InternalSend(this.Owner, "ZistiWhere", new __Usual[] { XSharp.RT.Functions.IVarGet(__Usual.ToObject(Server), "SQLString") });
		__Usual davdo = XSharp.RT.Functions.__InternalSend(this.Owner, "ZistiOrder", new __Usual[] { XSharp.RT.Functions.IVarGet(__Usual.ToObject(Server), "SQLString") });
		// pFields starts as CCODE, and the four codes listed below are collapsed into "PTO".
		pFields = Global.Functions.CCODE;
		if (XSharp.RT.Functions.__StringEquals(pFields, "alkohol") || XSharp.RT.Functions.__StringEquals(pFields, "ubytkap") || XSharp.RT.Functions.__StringEquals(pFields, "autpred") || XSharp.RT.Functions.__StringEquals(pFields, "autzab"))
		{
			pFields = "PTO";
		}
		if ((bool)POMOCNE.Functions.CelkovyPohlad()) // tzn. zasielam na zaklade vlastneho vyberu
		{
			SQLstr = (string)((__Usual)("select priezvisko,prav,rodcis,rodcis1,tmst,cisposta,cpodania,datposta,pidginis,popis,datum from doklady where " +
				Global.Functions.G_RokPodmienka + " and ") + davod);
			// Blank post number and post date are matched both as ten spaces and as NULL.
			SQLstr += " and (cisposta='          ' or cisposta is null) and ";
			SQLstr += " (datposta = '          ' or datposta is NULL)";
			// prijata is compared with the text '.F.', not with a boolean.
			SQLstr += " and prijata = '.F.'";
			SQLstr = (string)((__Usual)SQLstr + ((__Usual)" order by " + davdo));
			oleVeta = new VO.SQLSelect(SQLstr, new __Usual((object)Global.Functions.oSpojenie1));
			oleVeta.Execute();
			// A false result from ShowSelError_xide ends the method without going further.
			if (!(bool)DialogUtils.Functions.ShowSelError_xide(false, false, new __Usual((object)oleVeta)))
			{
				return __Usual._NIL;
			}
			// BoF and EoF both true means the result set is empty.
			if ((bool)((VO.DataServer)oleVeta).BoF && (bool)((VO.DataServer)oleVeta).EoF)
			{
				DialogUtils.Functions.OZT("Oznam", "Žiadny doklad pre poštu");
				return __Usual._NIL;
			}
			// Str pads the count, so AllTrim is applied before it goes into the message. Declining
			// closes the cursor before returning.
			if (!(bool)DialogUtils.Functions.OznamOtazka("   Zaslanie záznamov do pošty    ", "Počet záznamov pre poštu : " + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(((VO.DataServer)oleVeta).RecCount)) +
				"\nChceš pokračovať ?"))
			{
				((VO.DataServer)oleVeta).Close();
				return __Usual._NIL;
			}
			// The arrays stay parallel: index i refers to the same row in each of them.
			aRodcis = new __Array(new __Usual[0]);
			aRodcis1 = new __Array(new __Usual[0]);
			aPopis = new __Array(new __Usual[0]);
			aDatum = new __Array(new __Usual[0]);
			aTmst = new __Array(new __Usual[0]);

			while (!(bool)((VO.DataServer)oleVeta).EoF)
			{
				// tmst and popis are trimmed, while rodcis, rodcis1 and datum are stored as read.
				XSharp.RT.Functions.AAdd(aTmst, XSharp.Core.Functions.AllTrim((string)((VO.DataServer)oleVeta).FIELDGET(FormFieldSymbols._tmst)));
				XSharp.RT.Functions.AAdd(aRodcis, ((VO.DataServer)oleVeta).FIELDGET(FormFieldSymbols._rodcis));
				XSharp.RT.Functions.AAdd(aRodcis1, ((VO.DataServer)oleVeta).FIELDGET(FormFieldSymbols._rodcis1));
				XSharp.RT.Functions.AAdd(aPopis, XSharp.Core.Functions.AllTrim((string)((VO.DataServer)oleVeta).FIELDGET(FormFieldSymbols._popis)));
				XSharp.RT.Functions.AAdd(aDatum, ((VO.DataServer)oleVeta).FIELDGET(FormFieldSymbols._datum));
				((VO.DataServer)oleVeta).Skip();
			}
			((VO.DataServer)oleVeta).Close();

			// X# arrays are 1-based, so i runs from 1 up to Len inclusive.
			for (uint i = 1; i <= XSharp.RT.Functions.Len((__Usual)aTmst); i++)
			{
				Global.Functions.oInfoOkno.info(Origin, XSharp.RT.Functions.DToC(XSharp.RT.Functions.Today()));
			}
			((VO.Window)Global.Functions.oInfoOkno).Hide();
			POMOCNE.Functions.SP4_ReOpenPomSQL(__Usual._NIL, __Usual._NIL, __Usual._NIL, __Usual._NIL, new __Usual((object)this));
			return __Usual._NIL;
		}

		// A value in either cisposta or datposta is enough to block a second send.
		if (!XSharp.RT.Functions.Empty(XSharp.RT.Functions.IVarGet(__Usual.ToObject(Server), "cisposta")) || !XSharp.RT.Functions.Empty(XSharp.RT.Functions.IVarGet(__Usual.ToObject(Server), "datposta")))
		{
			DialogUtils.Functions.OZT("Oznam", "Doklad už bol zaslaný do pošty");
			return __Usual._NIL;
		}
		// Inexact comparison against the text ".T." marks received post.
		if (__Usual.__InexactEquals(XSharp.RT.Functions.IVarGet(__Usual.ToObject(Server), "prijata"), ".T."))
		{
			DialogUtils.Functions.OZT("Oznam", "Prijatá pošta - nie je možné zaslanie do pošty");
			return __Usual._NIL;
		}

		// rodcis is read as an integer and inserted as a trimmed number, e.g. 1234 becomes
		// "rodcis=1234".
		ServRodcis = (int)XSharp.RT.Functions.__InternalSend(Server, "FIELDGET", new __Usual[] { FormFieldSymbols._rodcis });
		SQLstr = "select distinct(pidginis) as cislospisu from doklady where " +
			Global.Functions.G_RokPodmienka + " and rodcis=" + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(ServRodcis)) + " and len(pidginis)>0";
		oleVeta = new VO.SQLSelect(SQLstr, new __Usual((object)Global.Functions.oSpojenie1));
		oleVeta.Execute();
		if (!(bool)DialogUtils.Functions.ShowSelError_xide(false, false, new __Usual((object)oleVeta)))
		{
			return __Usual._NIL;
		}
		// Only the first row's cislospisu is tested; if it is empty, no dialog is shown.
		if (XSharp.RT.Functions.Empty(((VO.DataServer)oleVeta).FIELDGET(FormFieldSymbols._cislospisu)))
		{
			((VO.DataServer)oleVeta).Close();
		}
		else
		{
			aCislaSpisu = new __Array(new __Usual[0]);
			while (!(bool)((VO.DataServer)oleVeta).EoF)
			{
				XSharp.RT.Functions.AAdd(aCislaSpisu, ((VO.DataServer)oleVeta).FIELDGET(FormFieldSymbols._cislospisu));
				((VO.DataServer)oleVeta).Skip();
			}
			((VO.DataServer)oleVeta).Close();
			// G_PRE_PRENOS is cleared before the dialog opens.
			Global.Functions.G_PRE_PRENOS = "";
			oDlg = new DlgUpdTyp(new __Usual((object)this), "Zadaj číslo spisu");
			XSharp.RT.Functions.__InternalSend(new __Usual(oDlg), "NaplnCisloSpisu", new __Usual[] { aCislaSpisu });
			// The dialog's position is set before show is called.
			XSharp.RT.Functions.IVarPut(oDlg, "Origin", new __Usual((object)new VO.Point(70, 65)));
			XSharp.RT.Functions.__InternalSend(new __Usual(oDlg), "show", new __Usual[0]);
		}
		POMOCNE.Functions.SP4_ReOpenPomSQL(XSharp.RT.Functions.IVarGet(__Usual.ToObject(Server), "RECNO"), __Usual._NIL, __Usual._NIL, __Usual._NIL, new __Usual((object)this));
		return __Usual._NIL;
	}
}
