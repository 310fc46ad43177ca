/*
 * RozvojOkno is a data window that checks and saves its form, leaves it with or without discarding
 * an unsaved new row, loads a lookup list, and switches an object between tax and non-tax. OK
 * validates the form, saves it through UpdRozvojOkno, then closes the window and reopens the fee
 * list on the record it started from. Opustiť can roll back changes and deletes a new row whose
 * tmst still matches the list's current row. The two Zmena methods flip the sign of rodcis with an
 * SQL update, log the change with P_Zurnal, commit, and reopen the window on the same record. The
 * methods share the BolaZmena and P_InsertTimestamp fields and the oAktBrowser list.
 */
using System;
using XSharp;
using XSharp.Internal;
using VO;
using Rt = XSharp.RT.Functions;
using Core = XSharp.Core.Functions;
using G = Global.Functions;
using Dzn = UtilDzn.Functions;
#pragma warning disable 1591
public partial class RozvojOkno : VO.DataWindow
{
	private const int MessageBoxYesNoQuestion = 0x24;
	private const int DialogResultYes = 6;

	/// <summary>
	/// Doubles each single quote so the value can sit inside a quoted SQL literal, so a'b becomes
	/// a''b. A null value gives an empty string.
	/// </summary>
	private static string SqlLiteral(string value)
	{
		return value == null ? "" : value.Replace("'", "''");
	}

	[ClipperCallingConvention(new string[] { })]
	public override __Usual OK(params __Usual[] e)
	{
		string cUlica = "";
		string cHlaska = "";
		int nAktPaszk;
		int nPoprP1, nPoprP2, nPoprP3, nPoprP4;

		// a Nová veta made from this form moved the list to the new row: the list stands again on the row this form shows
		Dzn.SP4_ReOpenNaRiadokFormy(P_TmstFormy, oAktBrowser);
		// This record number is read after the reopen, so it belongs to the form's row. The fee
		// window is reopened on it after a successful save.
		nAktPaszk = (int)Rt.IVarGet(__Usual.ToObject(Rt.IVarGet(oAktBrowser, "server")), "RECNO");

		// The construction type is required unless G_VERSION equals "BelriNex".
		if (DruhComboBox.Value.IsNil || Rt.Empty(DruhComboBox.Value))
		{
			if (!Rt.__StringEquals(G.G_VERSION, "BelriNex"))
			{
				Dzn.OZT("Upozornenie", "Nezadaný druh stavby");
				return __Usual._NIL;
			}
		}

		// Each reduction is parsed with Val, so empty text counts as 0.
		nPoprP1 = (int)Rt.Val((string)oDCznizenie1.CurrentText);
		nPoprP2 = (int)Rt.Val((string)oDCznizenie2.CurrentText);
		nPoprP3 = (int)Rt.Val((string)oDCznizenie3.CurrentText);
		nPoprP4 = (int)Rt.Val((string)oDCznizenie4.CurrentText);

		// A form with no reductions asks for confirmation only under version "Velrifen" when
		// G_KODY_ROZNE contains "rozvoj_stavebny" in any letter case. Answering no stops the save.
		if (nPoprP1 == 0 && nPoprP2 == 0 && nPoprP3 == 0 && nPoprP4 == 0)
		{
			if (Rt.__StringEquals(G.G_VERSION, "Velrifen") && Core.At("rozvoj_stavebny", Core.Lower(G.G_KODY_ROZNE)) != 0)
			{
				if (!(bool)Dzn.OznamOtazka("Upozornenie", "Nezadané zníženie 60 m2 - chceš naozaj ?"))
				{
					return __Usual._NIL;
				}
			}
		}

		// The four reductions may add up to at most 60. For example, 30+20+15+0=65 is rejected,
		// while 30+20+10+0=60 passes.
		if (nPoprP1 + nPoprP2 + nPoprP3 + nPoprP4 > 60)
		{
			Dzn.OZT("Upozornenie", "Nepovolená hodnota - zníženie  prevyšuje 60 m2");
			return __Usual._NIL;
		}
		cUlica = Core.AllTrim((string)oDCulicac.Value);
		if (G.G_CISULIC && !Rt.Empty(cUlica))
		{
			// An unknown street only shows a warning, and the save still continues.
			if (Rt.AScan(G.A_CISULIC, cUlica) == 0)
			{
				cHlaska = "Zadaná ulica neexistuje v číselníku ulíc!\r\n";
				cHlaska += "Ulicu je nutné vybrať z číselníka ulíc!";
				Dzn.OZT("Upozornenie", cHlaska);
			}
		}

		Rt.Send(new __Usual((object)G.oHodinyOkno), "Info", "OK", Rt.IVarGet(__Usual.ToObject(Rt.IVarGet(oAktBrowser, "server")), "Name"));

		// If the save fails, the window closes without clearing BolaZmena or reopening the list.
		// The progress window is hidden on both paths.
		if (!(bool)UpdRozvojOkno())
		{
			Rt.Send(new __Usual((object)G.oHodinyOkno), "hide");
			this.EndWindow(true);
			return __Usual._NIL;
		}
		else
		{
			BolaZmena = false;
			Rt.Send(new __Usual((object)G.oHodinyOkno), "hide");
			Rt.Send(new __Usual((object)G.oInfoKataster), "hide");
			this.EndWindow(true);
			Dzn.SP4_ReOpenPoplatokOkno(nAktPaszk, __Usual._NIL, __Usual._NIL, __Usual._NIL, __Usual._NIL, new __Usual(oAktBrowser));

			return __Usual._NIL;
		}
	}

	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual Opustiť(params __Usual[] e)
	{
		TextBox oMB;
		string cSql = "";

		// When the form has changes, "yes" rolls back through the owner. "No" returns and leaves
		// the window open.
		if (BolaZmena)
		{
			oMB = new TextBox(this.Owner, "Varovanie", "Chceš skutočne návrat bez zápisu ?");
			oMB.Type = MessageBoxYesNoQuestion;
			if ((int)oMB.Show() == DialogResultYes)
			{
				Rt.Send(this.Owner, "Rollback");
			}
			else
			{
				return __Usual._NIL;
			}
		}

		// The row is deleted only when this form inserted it and it is still the list's current
		// row. The A_INS='_INS' condition also limits the delete to rows marked as inserts.
		if (!Rt.Empty(P_InsertTimestamp) && (__Usual)P_InsertTimestamp == Rt.IVarGet(__Usual.ToObject(Rt.IVarGet(oAktBrowser, "server")), "tmst"))
		{
			cSql = "delete from " + (string)G.G_FORMAT[0] + " where tmst='" + SqlLiteral(P_InsertTimestamp) + "' and A_INS='_INS'";
			// If the delete fails, it is rolled back and the window stays open with
			// P_InsertTimestamp still set.
			if (!(bool)Rt.Send(new __Usual((object)G.oShellOkno), "StmtExec", cSql))
			{
				Rt.Send(new __Usual((object)G.oShellOkno), "Rollback");
				return __Usual._NIL;
			}
			Rt.Send(new __Usual((object)G.oShellOkno), "Commit");
			// After the commit, the shell window's maximize box, minimize box and system menu are
			// enabled. The insert state is then cleared and the list is reopened at record 1.
			Rt.Send(new __Usual((object)G.oShellOkno), "EnableMaxBox", true);
			Rt.Send(new __Usual((object)G.oShellOkno), "EnableMinBox", true);
			Rt.Send(new __Usual((object)G.oShellOkno), "EnableSystemMenu", true);
			P_InsertTimestamp = "";
			BolaZmena = false;
			this.EndWindow(true);
			Dzn.SP4_ReOpenPoplatokOkno(1, __Usual._NIL, __Usual._NIL, __Usual._NIL, __Usual._NIL, new __Usual(oAktBrowser));
		}
		else
		{
			this.EndWindow(true);
		}

		return new __Usual((object)this);
	}

	[ClipperCallingConvention(new string[] { "pDruh", "pSkratka" })]
	public virtual __Usual NaplnG_CISNAZKURozvoj(params __Usual[] e)
	{
		SQLSelect nSelect;

		// G_NAZKU and G_CISNAZKU are both reset, so repeated calls refill them in step.
		// On a select error both arrays stay unfilled.
		G.G_NAZKU = new __Array();
		G.G_CISNAZKU = new __Array();

		nSelect = new SQLSelect("select * from nazku", new __Usual((object)G.oSpojenie1));
		nSelect.Execute();
		if (!(bool)Dzn.ShowSelError_xide(false, false, new __Usual((object)nSelect)))
		{
			while (!(bool)nSelect.EoF)
			{
				Rt.AAdd(G.G_NAZKU, nSelect.FIELDGET(ColumnSymbols._nazku));
				Rt.AAdd(G.G_CISNAZKU, nSelect.FIELDGET(ColumnSymbols._cislo));
				nSelect.Skip();
			}
			nSelect.Close();
		}
		return new __Usual((object)this);
	}

	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual ZmenaObjektuNaDanovyRozvoj(params __Usual[] e)
	{
		int hodnota = (int)Rt.Send(Server, "FIELDGET", ColumnSymbols._rodcis);
		int nRecno = (int)Rt.IVarGet(__Usual.ToObject(Server), "RECNO");
		TextBox oMB;
		string cSql = "";
		bool lOk;

		// The sign of rodcis holds the state: a negative value means non-tax, and zero or above
		// means tax.
		if (hodnota >= 0)
		{
			Dzn.OZT(hodnota, "Objekt je už nastavený ako daňový");
			return __Usual._NIL;
		}

		oMB = new TextBox(this.Owner, "Varovanie", "Chceš skutočne nastaviť nedaňový objekt ako daňový ?");
		oMB.Type = MessageBoxYesNoQuestion;
		if ((int)oMB.Show() != DialogResultYes)
		{
			return __Usual._NIL;
		}
		else
		{
			// The new value is G_RODCIS rather than the old absolute value. For example, with
			// rodcis -5 and G_RODCIS 7, the record becomes 7, and the journal receives 5.
			cSql = "update " + G.FORMATNAME + " set rodcis=" + Core.AllTrim(Rt.Str(G.G_RODCIS));
			cSql += " where tmst='" + SqlLiteral((string)Rt.Send(Server, "FIELDGET", ColumnSymbols._tmst)) + "'";
			lOk = (bool)Rt.Send(this.Owner, "StmtExec", cSql);
			if (!lOk)
			{
				Rt.Send(this.Owner, "Rollback");
				return __Usual._NIL;
			}
			// The change is logged with code "N" through oShellOkno, with p_dan in the seventh
			// argument, before the commit.
			Rt.Send(new __Usual((object)G.oShellOkno), "P_Zurnal", Rt.Send(Server, "FIELDGET", ColumnSymbols._tmst), G.CCODE, Rt.Abs(hodnota), "N", "*", G.FORMATNAME, Rt.IVarGet(__Usual.ToObject(Server), "p_dan"), __Usual._NIL, 0);
			Rt.Send(this.Owner, "Commit");

			// Reopening on nRecno keeps the changed record current.
			Dzn.SP4_ReOpenDzNOkno(nRecno, __Usual._NIL, new __Usual((object)this));
		}

		return __Usual._NIL;
	}

	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual ZmenaObjektuNaNedanovyRozvoj(params __Usual[] e)
	{
		int hodnota = (int)Rt.Send(Server, "FIELDGET", ColumnSymbols._rodcis);
		int nRecno = (int)Rt.IVarGet(__Usual.ToObject(Server), "RECNO");
		TextBox oMB;
		bool lOk;
		string cSql = "";

		if (hodnota < 0)
		{
			Dzn.OZT(hodnota, "Objekt je už nastavený ako nedaňový");
			return __Usual._NIL;
		}

		oMB = new TextBox(this.Owner, "Varovanie", "Chceš skutočne nastaviť objekt ako nedaňový ?");
		oMB.Type = MessageBoxYesNoQuestion;
		if ((int)oMB.Show() != DialogResultYes)
		{
			return __Usual._NIL;
		}
		else
		{
			// A minus sign is put in front of G_RODCIS, which marks the record as non-tax.
			cSql = "update " + G.FORMATNAME + " set rodcis=-" + Core.AllTrim(Rt.Str(G.G_RODCIS));
			cSql += " where tmst='" + SqlLiteral((string)Rt.Send(Server, "FIELDGET", ColumnSymbols._tmst)) + "'";
			lOk = (bool)Rt.Send(this.Owner, "StmtExec", cSql);
			if (!lOk)
			{
				Rt.Send(this.Owner, "Rollback");
				return __Usual._NIL;
			}
			// This journal entry uses code "V", goes through the owner, and passes p_dan as the
			// last argument.
			Rt.Send(this.Owner, "P_Zurnal", Rt.Send(Server, "FIELDGET", ColumnSymbols._tmst), G.CCODE, Rt.Abs(hodnota), "V", "*", G.FORMATNAME, 0, __Usual._NIL, Rt.IVarGet(__Usual.ToObject(Server), "p_dan"));
			Rt.Send(this.Owner, "Commit");

			Dzn.SP4_ReOpenDzNOkno(nRecno, __Usual._NIL, new __Usual((object)this));
		}

		return __Usual._NIL;
	}
}
