/*
 * Menu handlers for the machine-prepayment data window, working on the record or SQL query of its
 * Server. Two handlers look for "sub_" in the Server's SQLString. If it is there they recalculate
 * through a Sub_AutPredOkno window, otherwise through a new W_Autpred2013, then reopen the window
 * through SP4_ReOpenPoplatokOkno. Three handlers hand their work to
 * TaxForms.Prvky.ZaPoplatnikaZoznamu as a delegate: one copies the current record's listed
 * machines onto another record, and two change the object's tax status. ZmenaObjektuNaDanovyPopl
 * makes a non-taxable object taxable by deleting at most one matching document and moving the
 * object to the current owner, with both changes committed together.
 */
using System.Linq;
using XSharp;
using XSharp.Internal;
using VO;
using Obrazovky1024;
using Rt = XSharp.RT.Functions;
using Core = XSharp.Core.Functions;
using Util = UTILDZN.Functions;

#pragma warning disable 219
public partial class W_Autpred2013 : DataWindow
{
	/// <summary>
	/// Doubles every single quote so the text can sit inside a quoted SQL literal, e.g. O'Hara
	/// becomes O''Hara; every quoted value built in this file passes through here.
	/// </summary>
	private static string SqlText(__Usual value)
	{
		return Rt.AsString(value).Replace("'", "''");
	}

	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual Užívateľ__1(params __Usual[] args)
	{
		__Usual oTemp;
		// At returns the 1-based position of "sub_" in the query text, so any non-zero result
		// means the current listing was built on a sub table.
		if (Core.At("sub_", (string)Rt.IVarGet(__Usual.ToObject(Server), "SQLString")) != 0)
		{
			oTemp = new __Usual(new Sub_AutPredOkno(new __Usual(Global.Functions.oShellOkno)));
			// The false flag is the only difference from Užívateľ__2, which sends true. Only the
			// sub-window is closed with endwindow after the recalculation.
			Rt.Send(oTemp, "CelkPrepocet_SubAut", Rt.IVarGet(__Usual.ToObject(Server), "SQLString"), false);
			Rt.Send(oTemp, "endwindow", true);
			Util.SP4_ReOpenPoplatokOkno(__Usual._NIL, __Usual._NIL, __Usual._NIL, __Usual._NIL, __Usual._NIL, new __Usual(this));
			return new __Usual(this);
		}
		else
		{
			oTemp = new __Usual(new W_Autpred2013(Owner, __Usual._NIL, __Usual._NIL, new __Usual(this)));
			Rt.Send(oTemp, "CelkPrepocet_aut", Rt.IVarGet(__Usual.ToObject(Server), "SQLString"), false);
			Util.SP4_ReOpenPoplatokOkno(__Usual._NIL, __Usual._NIL, __Usual._NIL, __Usual._NIL, __Usual._NIL, new __Usual(this));
			return new __Usual(this);
		}
	}

	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual Užívateľ__10(params __Usual[] args)
	{
		// The change is passed as a delegate, so ZaPoplatnikaZoznamu decides whether and when it
		// runs. The handler itself always returns this.
		TaxForms.Prvky.ZaPoplatnikaZoznamu(this, () => ZmenaObjektuNaDanovyPopl());
		return new __Usual(this);
	}

	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual Užívateľ__2(params __Usual[] args)
	{
		__Usual oTemp;
		if (Core.At("sub_", (string)Rt.IVarGet(__Usual.ToObject(Server), "SQLString")) != 0)
		{
			oTemp = new __Usual(new Sub_AutPredOkno(new __Usual(Global.Functions.oShellOkno)));
			Rt.Send(oTemp, "CelkPrepocet_SubAut", Rt.IVarGet(__Usual.ToObject(Server), "SQLString"), true);
			Rt.Send(oTemp, "endwindow", true);
			Util.SP4_ReOpenPoplatokOkno(__Usual._NIL, __Usual._NIL, __Usual._NIL, __Usual._NIL, __Usual._NIL, new __Usual(this));
			return new __Usual(this);
		}
		else
		{
			oTemp = new __Usual(new W_Autpred2013(Owner, __Usual._NIL, __Usual._NIL, new __Usual(this)));
			Rt.Send(oTemp, "CelkPrepocet_aut", Rt.IVarGet(__Usual.ToObject(Server), "SQLString"), true);
			Util.SP4_ReOpenPoplatokOkno(__Usual._NIL, __Usual._NIL, __Usual._NIL, __Usual._NIL, __Usual._NIL, new __Usual(this));
			return new __Usual(this);
		}
	}

	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual Užívateľ__7(params __Usual[] args)
	{
		// The global database name picks which table global is passed along with the form's RODCIS
		// value.
		if (Global.Functions.G_DBNAME == "AUTNEVYH")
		{
			Util.F_ZmenaVlastnikaDzn(Global.Functions.G_DBAUTNEVYH, oDCRODCIS.Value, new __Usual(this), Server);
		}
		else
		{
			Util.F_ZmenaVlastnikaDzn(Global.Functions.G_DBAUTPRED, oDCRODCIS.Value, new __Usual(this), Server);
		}
		return __Usual._NIL;
	}

	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual Užívateľ__8(params __Usual[] args) => TaxForms.Prvky.ZaPoplatnikaZoznamu(this, () =>
	{
		SQLSelect oSel1, oSel2;
		string cSql = "";
		string cSql1 = "";
		bool lOk;
		int nAut;
		object oDlg;
		string cTmst;
		string cTmst1 = "";

		// One timestamp is taken before the loop; its first 21 characters prefix the key of every
		// copied row.
		cTmst = (string)Util.ZistiTimeStamp();
		nAut = 0;

		oDlg = new Dialog1(new __Usual(Global.Functions.oShellOkno));
		Rt.IVarPut(oDlg, "caption", "Kópia automatov");
		Rt.Send(new __Usual(oDlg), "SetText", "Zadaj poradové číslo automatu, na ktoré chceš kopírovať!");

		Rt.Send(new __Usual(oDlg), "show");
		// If the dialog variable holds "_NAVRAT", nothing is queried or copied.
		if (__Usual.__InexactEquals(Rt.IVarGet(oDlg, "P_DIALOG1"), "_NAVRAT"))
		{
			return __Usual._NIL;
		}

		cSql = "select * from " + Global.Functions.G_DBNAME + " where rodcis=" + Core.AllTrim(Rt.Str(Global.Functions.G_RODCIS));
		// Val, Str and AllTrim turn the typed text into a bare number, e.g. " 12" gives "12"; text
		// that Val cannot read becomes 0.
		cSql = cSql + " and rodcis1=" + Core.AllTrim(Rt.Str(Rt.Val(Rt.AsString(Rt.IVarGet(oDlg, "P_DIALOG1")))));
		oSel1 = new SQLSelect(cSql, new __Usual(Global.Functions.oSpojenie1));
		oSel1.Execute();

		if (!(bool)Util.ShowSelError_xide(false, false, new __Usual(oSel1)))
		{
			return __Usual._NIL;
		}

		// EoF and BoF both set means the query returned no rows.
		if ((bool)oSel1.EoF && (bool)oSel1.BoF)
		{
			Util.OZT("CHYBA", "Záznam s poradovým číslom " + Rt.AsString(Rt.IVarGet(oDlg, "P_DIALOG1")) + " neexistuje !");
			return __Usual._NIL;
		}
		else
		{
			// The target record's tmst, which each copied row is linked to through its second
			// column.
			cTmst1 = (string)oSel1.FIELDGET(ColumnSymbols._tmst);

			// the machines listed for the record shown: the form's, or the list's chosen row
			cSql = "select * from zoznam" + Global.Functions.G_DBNAME + " where tmstaut='" + SqlText(Rt.Send(Server, "FIELDGET", ColumnSymbols._tmst)) + "'";
			oSel2 = new SQLSelect(cSql, new __Usual(Global.Functions.oSpojenie1));
			oSel2.Execute();

			if (!(bool)Util.ShowSelError_xide(false, false, new __Usual(oSel2)))
			{
				return __Usual._NIL;
			}

			// With nothing to copy the method returns without any message.
			if ((bool)oSel2.EoF && (bool)oSel2.BoF)
			{
				return __Usual._NIL;
			}

			while (!(bool)oSel2.EoF)
			{
				nAut++;
				// The key is the 21-character timestamp prefix plus the counter padded to three
				// digits, e.g. nAut 7 gives "  7" and then "007".
				cSql1 = "insert into zoznam" + Global.Functions.G_DBNAME + " values('" + Rt.SubStr(cTmst, 1, 21) + Rt.StrTran(Rt.Str(nAut, 3), " ", "0") + "',";
				cSql1 = cSql1 + "'" + SqlText(cTmst1) + "',";
				cSql1 = cSql1 + "'" + SqlText(oSel2.FIELDGET(ColumnSymbols._zoznam1)) + "',";
				cSql1 = cSql1 + "'" + SqlText(oSel2.FIELDGET(ColumnSymbols._zoznam2)) + "',";
				cSql1 = cSql1 + "'" + SqlText(oSel2.FIELDGET(ColumnSymbols._zoznam3)) + "')";

				// Each insert is committed on its own. A failure rolls back only that insert and
				// stops the loop without a message, while rows already copied stay.
				lOk = (bool)Rt.Send(Owner, "StmtExec", cSql1);
				if (!lOk)
				{
					Rt.Send(Owner, "Rollback");
					return __Usual._NIL;
				}

				Rt.Send(Owner, "Commit");

				oSel2.Skip();
			}

			Util.OZT("OK", "Kópia automatov bola úspešná.");
		}

		return __Usual._NIL;
	});

	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual Užívateľ__9(params __Usual[] args)
	{
		TaxForms.Prvky.ZaPoplatnikaZoznamu(this, () => ZmenaObjektuNaNedanovyPopl());
		return new __Usual(this);
	}

	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual ZmenaObjektuNaDanovyPopl(params __Usual[] args)
	{
		//nastavenie ako danovy
		const int ButtonYesNo = 4;
		const int IconQuestion = 32;
		const int ButtonYes = 6;
		string cCql = "";
		int nRodcis, nZrodcis, nRec;
		string cTmst = "";
		SQLSelect oSel;
		bool lOk;
		TextBox oQry;
		__Float fVyska;
		// rodcis1 identifies the object and is matched against rodcis2 in doklady. A positive
		// rodcis means an owner is already set, which is the taxable state tested below.
		nRodcis = (int)Rt.Send(Server, "FIELDGET", ColumnSymbols._rodcis1);
		nZrodcis = (int)Rt.Send(Server, "FIELDGET", ColumnSymbols._rodcis);
		fVyska = (__Float)Rt.Send(Server, "FIELDGET", ColumnSymbols._p_dan);
		nRec = (int)Rt.IVarGet(__Usual.ToObject(Server), "RECNO");

		if (nZrodcis > 0)
		{
			Util.OZT(nZrodcis, "Objekt je už nastavený ako daňový");
			return __Usual._NIL;
		}

		oQry = new TextBox(Owner, "Varovanie", "Chceš skutočne nastaviť nedaňový objekt ako daňový ?");
		// These are the Windows message-box values: 4 + 32 = 36 shows Yes/No with a question icon,
		// and Show returns 6 when Yes is pressed.
		oQry.Type = ButtonYesNo + IconQuestion;
		if (__Usual.__InexactNotEquals(oQry.Show(), ButtonYes))
		{
			return __Usual._NIL;
		}

		cCql = "Select tmst from doklady where " + Global.Functions.G_RokPodmienka;
		cCql = cCql + " and KS='" + Rt.AsString(Global.Functions.G_INDKS[0]) + "' and rodcis=";
		cCql = cCql + Core.AllTrim(Rt.Str(Global.Functions.G_RODCIS));
		cCql = cCql + " and rodcis2=" + Core.AllTrim(Rt.Str(nRodcis));
		// The amount is formatted 12 wide with 2 decimals, and any decimal comma becomes a dot.
		// For example, 15.5 becomes "-       15.50", so only a document with exactly the negated
		// amount matches.
		cCql = cCql + " and sumadokl=-" + Rt.StrTran(Rt.Str(fVyska, 12, 2), ",", ".");
		cCql = cCql + " and druhpredpisu='6'";

		oSel = new SQLSelect(cCql, new __Usual(Global.Functions.oSpojenie1));
		oSel.Execute();

		if (!(bool)Util.ShowSelError_xide(false, false, new __Usual(oSel)))
		{
			return __Usual._NIL;
		}

		// No matching document still lets the owner change go ahead, just without a delete.
		// Exactly one match is deleted, and more than one blocks the change.
		if ((bool)oSel.EoF && (bool)oSel.BoF) //ak nenajde tak ho zmeni..
		{
			lOk = false;
		}
		else if (oSel.RecCount > 1)
		{
			oSel.Close();
			Util.OZT("Upozornenie", "Pre objekt existuje viac dokladov,zmena na daňový objekt je blokovaná");
			return __Usual._NIL;
		}
		else
		{
			lOk = true;
			cTmst = (string)oSel.FIELDGET(ColumnSymbols._tmst);
		}

		oSel.Close();

		if (lOk) //zmaze mu doklady  na neda
		{
			cCql = "delete from DOKLADY where tmst='" + SqlText(cTmst) + "'";
			if (!(bool)Rt.Send(Owner, "StmtExec", cCql))
			{
				Rt.Send(Owner, "Rollback");
				return __Usual._NIL;
			}
		}

		//zmeni mu vlastnika
		cCql = "update " + Global.Functions.FORMATNAME + " set rodcis=" + Core.AllTrim(Rt.Str(Global.Functions.G_RODCIS)) + " where tmst='" + SqlText(Rt.Send(Server, "FIELDGET", ColumnSymbols._tmst)) + "'";
		// The delete and this update share the single Commit below, so if the update fails, the
		// Rollback also undoes the deleted document.
		if (!(bool)Rt.Send(Owner, "StmtExec", cCql))
		{
			Rt.Send(Owner, "Rollback");
			return __Usual._NIL;
		}

		Rt.Send(Owner, "Commit");
		// The saved record number lets the reopened window return to the same record.
		Util.SP4_ReOpenPoplatokOkno(nRec, __Usual._NIL, __Usual._NIL, __Usual._NIL, __Usual._NIL, new __Usual(this)); //pre ulozenie recka
		return __Usual._NIL;
	}
}
