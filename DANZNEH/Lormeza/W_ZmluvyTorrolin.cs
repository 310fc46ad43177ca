/*
 * Backs a data window over contract rows: it computes a fee less relief, builds a variable symbol,
 * and runs the new-row, edit and delete menu actions. New-row and edit both end in Rôzne_Oprava,
 * which opens another W_ZmluvyTorrolin on the current server row. PreValidate recomputes the tax
 * there when the caption marks edit mode, and otherwise looks up pc for the row's tmst. Deletion
 * removes the row by tmst through the owner's StmtExec, journals the deletion, commits and reopens
 * the list on the following row. SQL text is concatenated, with EscapeSql doubling quotes in
 * embedded values.
 */
using System;
using Y4_VEREJNE;
using XSharp;
using XSharp.Internal;
using VO;
using System.Linq;
using System.ComponentModel;
using Usual = XSharp.__Usual;
using bTools.bBrowser;

/// <summary>
/// The W_ZmluvyTorrolin DataWindow.<br/>
/// </summary>
/// <remarks>This is an update, delete & append DataWindow for the table zmluvydevin using data source Server.</remarks>
public partial class W_ZmluvyTorrolin : DataWindow {

	/// <summary>
	/// With no argument, writes fee, relief, percent and totals into the controls and returns
	/// TaxAmountEdit.Value; with any first argument, touches no control and returns poplatok minus
	/// ulava. Returns -1 when pov_ucel is empty or absent from G_A_POPIS.
	/// </summary>
	[ClipperCallingConvention(new string[]{"BezZapisu"})]
	public virtual Usual PrepocetDaneDratadex(params Usual[] args) {
		var cFla = args != null && args.Length >= 1 ? args[0] : Usual._NIL;
		__Float poplatok;
		__Float nDanZaPoslednuMA;
		var ulava = (__Float)oDCulava.Value;
		__Float N1;
		__Float nroky = 0;
		var percUlava = (int)oDCulava_perc.Value;
		var nRok = XSharp.RT.Functions.AScan(Global.Functions.G_A_POPIS, oDCpov_ucel.Value);
		if (XSharp.RT.Functions.Empty(oDCpov_ucel.Value) || nRok == 0) {
			Utilities.Functions.OZT(oDCpov_ucel.Value, "Nenašiel sa v číselníku");
			return (Usual)(-1);
		}
		poplatok = (__Float)oDCpoplatok.Value;
		// A positive percentage replaces the typed relief: fee 120 at 25 percent passes 120*25/100
		// = 30 to EuroOdsekni.
		if (percUlava > 0) {
			ulava = (__Float)Utilities.Functions.EuroOdsekni(poplatok * (__Float)percUlava / (__Float)100);
		}
//	-->koniec prepocet ulavy
		nDanZaPoslednuMA = poplatok - ulava;

		// nroky stays 0 here, so N1 and nDanZaPoslednuMA both equal poplatok minus ulava.
		N1 = nDanZaPoslednuMA - nroky;
		nDanZaPoslednuMA = N1;
		if (cFla.IsNil) {
			oDCpoplatok.Value = poplatok;
			oDCulava.Value = ulava;
			oDCulava_perc.Value = percUlava;

			IncreasedTaxEdit.Value = nDanZaPoslednuMA;
			PaidTaxEdit.Value = nroky;
			oDCspolu.Value = N1;

			TaxAmountEdit.Value = poplatok - ulava;
			return TaxAmountEdit.Value;
		}
		return poplatok - ulava;
	}

	[ClipperCallingConvention(new string[]{})]
	public override Usual PreValidate(params Usual[] args) {
		int nRECNO;
		string _zmluvyTorrolin = "";
		base.PreValidate();
		// Without RODCIS there is nothing to build the symbol from, so the window is returned
		// untouched.
		if (oDCRODCIS.Value == 0 || oDCRODCIS.Value.IsNil) {
			return this;
		}
		// The symbol is "6" followed by the constant symbol, RODCIS1 and RODCIS, each passed to
		// rightJustify with fill "0" and widths 2, 2 and 5.
		VariableSymbolText.Value = (Usual)"6" + Utilities.Functions.rightJustify(ConstantSymbolEdit.Value, 2, "0") + Utilities.Functions.rightJustify(XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(oDCRODCIS1.Value)), 2, "0") + Utilities.Functions.rightJustify(XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(oDCRODCIS.Value)), 5, "0");
		// The caption marks edit mode; there the tax is recomputed with the variant chosen by
		// G_VERSION, and TaxAmountEdit is editable only while CorrectionCheckBox is checked.
		if (this.Caption == "[Zmluvy-oprava]") {
			if ((Global.Functions.G_VERSION == "Dratadex")) {
				PrepocetDaneDratadex();
			} else {
				PrepocetDane();
			}
			BolaZmena = true;
			if ((bool)CorrectionCheckBox.Value) {
				TaxAmountEdit.ReadOnly = false;
			} else {
				TaxAmountEdit.ReadOnly = true;
			}
		} else {
			// Outside edit mode, pc is fetched for the row whose IDDAP equals the server's tmst; a
			// query error rolls the owner back, and no row sets supisne to 0.
			_zmluvyTorrolin = "Select pc from " + Global.Functions.SQL_UCTZDROJ + ".dbo.zmluvy where IDDAP='" + EscapeSql((string)XSharp.RT.Functions.IVarGet(Usual.ToObject(Server), "tmst")) + "'";
			SQLSelect oSel = new SQLSelect(_zmluvyTorrolin, Global.Functions.oSpojenie1);
			oSel.Execute();
			if (!(bool)Utilities.Functions.ShowSelError_xide(false, false, oSel)) {
				XSharp.RT.Functions.Send(this.Owner, "Rollback");
				return Usual._NIL;
			} else {
				if ((bool)oSel.EoF && (bool)oSel.BoF) {
					oSel.Close();
					oDCsupisne.Value = 0;
					return Usual._NIL;
				}
				nRECNO = (int)oSel.FIELDGET(FieldSymbols._pc);
				oSel.Close();
				if (!XSharp.RT.Functions.Empty(nRECNO)) {
					oDCsupisne.Value = nRECNO;
				}
			}
		}
		return Usual._NIL;
	}


	[ClipperCallingConvention(new string[]{})]
	public virtual Usual Rôzne_Nová_veta(params Usual[] args) {
		XSharp.RT.Functions.Send(Global.Functions.oHodinyOkno, "Info", Global.Functions.G_FORMAT[0], "Nová veta");
		// zaznam v zmluvedevin: the payer's first contract is row 0, the next the highest plus one; the list (its Filter dropped) reopened on it
		if (Utilities.Functions.NovaVetaZoznamu(this, n => Lormeza.Functions.InsZmluvyTorroLin(n), 0).Length == 0) {
			return Usual._NIL;
		}
		Rôzne_Oprava();
		XSharp.RT.Functions.Send(Global.Functions.oHodinyOkno, "hide");
		return this;
	}


	[ClipperCallingConvention(new string[]{})]
	public virtual Usual Rôzne_Vymaž_vetu(params Usual[] args) {
		// RECNO and reccount are read before the dialog so the last-row test below compares the
		// position the user saw.
		var njdeEOF = XSharp.RT.Functions.IVarGet(Usual.ToObject(Server), "RECNO");
		var nRECNO = "";
		var rodcis = XSharp.RT.Functions.IVarGet(Usual.ToObject(Server), "rodcis");
		var pdan = XSharp.RT.Functions.IVarGet(Usual.ToObject(Server), "p_dan");
		string cTMST = "";
		string cTMST_1 = "";
		var nRECCOUNT = XSharp.RT.Functions.IVarGet(Usual.ToObject(Server), "reccount");
		var mbox = new TextBox(this.Owner, "Vymazanie", "Skutočne chceš vymazať?");
		mbox.Type = 36;
		var lChoise = mbox.Show();
		// Anything other than 6 from the confirmation dialog leaves the row untouched.
		if (lChoise != 6) {
			return Usual._NIL;
		} else {
			XSharp.RT.Functions.Send(Global.Functions.oHodinyOkno, "Info", "odpady", "Vymazanie vety");
			cTMST = (string)XSharp.RT.Functions.IVarGet(Usual.ToObject(Server), "tmst");

			// The tmst of the row after the deleted one is remembered so the list can reopen
			// there; on the last row it becomes "EOF", and if skip reaches EOF it stays empty.
			if (njdeEOF == nRECCOUNT) {
				cTMST_1 = "EOF";
			} else {
				XSharp.RT.Functions.Send(Server, "skip");
				if (!(bool)XSharp.RT.Functions.IVarGet(Usual.ToObject(Server), "EOF")) {
					cTMST_1 = (string)XSharp.RT.Functions.IVarGet(Usual.ToObject(Server), "tmst");
					XSharp.RT.Functions.Send(Server, "skip", -1); // vráti naspäť
				}
			}
			nRECNO = (string)((Usual)"delete from " + Global.Functions.G_FORMAT[0] + " where tmst='" + EscapeSql(cTMST) + "'");

			// A failed delete rolls back and skips the journal entry and commit.
			var lastState = (bool)XSharp.RT.Functions.Send(this.Owner, "StmtExec", nRECNO);
			if ((!lastState)) {
				XSharp.RT.Functions.Send(this.Owner, "Rollback");
				return Usual._NIL;
			} else {
				// The local count decides what follows: zero rows left closes through _Návrat(-1),
				// otherwise the list reopens on cTMST_1.
				nRECCOUNT -= 1;
				XSharp.RT.Functions.Send(this.Owner, "P_Zurnal",
				cTMST,
				Global.Functions.CCODE,
				rodcis,
				"V",
				"M",
				"odpady", 0, Usual._NIL, pdan);
				XSharp.RT.Functions.Send(this.Owner, "Commit");
				// novy reccount
				if (nRECCOUNT == 0) {
					XSharp.RT.Functions.Send(Global.Functions.oHodinyOkno, "hide");
					this._Návrat(-1);
					return Usual._NIL;
				} else {
					XSharp.RT.Functions.Send(Global.Functions.oHodinyOkno, "hide");
					Utilities.Functions.SP4_ReOpenPoplatokOkno(Usual._NIL, cTMST_1, Usual._NIL, Usual._NIL, Usual._NIL, this);
				}
				return this;
			}
		}
	}


	[ClipperCallingConvention(new string[]{})]
	public virtual Usual Rôzne_Oprava(params Usual[] args) {
		// A selection that is both BOF and EOF has no current row to edit, so only a notice is
		// shown.
		if ((bool)XSharp.RT.Functions.IVarGet(Usual.ToObject(Server), "BOF") && (bool)XSharp.RT.Functions.IVarGet(Usual.ToObject(Server), "EOF")) {
			Utilities.Functions.OZT("Oznam", "Prázdny výber");
			return Usual._NIL;
		}
		var oOkno = new W_ZmluvyTorrolin(this.Owner, Usual._NIL, Usual._NIL, this);
		XSharp.RT.Functions.IVarPut(oOkno, "Size", Global.Functions.G_POPL_SIZE);

		XSharp.RT.Functions.IVarPut(oOkno, "Origin", new Point(1, 1));
		XSharp.RT.Functions.Send(oOkno, "show");
		// EnableZmluvy and StavRiadok are sent only after show, with this window passed as the
		// source of the row state.
		XSharp.RT.Functions.Send(oOkno, "EnableZmluvy");

		XSharp.RT.Functions.Send(oOkno, "StavRiadok", this);
		return Usual._NIL;
	}

	/// <summary>
	/// Doubles single quotes so the value stays inside a '...' SQL literal, e.g. a'b becomes a''b;
	/// null is returned as null.
	/// </summary>
	private static string EscapeSql(string value) {
		return value == null ? value : value.Replace("'", "''");
	}

}
