/*
 * Edits the list of people recorded for one grave record. It fills the edit fields from a selected
 * list row, builds SQL insert, update and delete statements for the hroby_zoznam table (with a
 * year suffix), runs them through the owner's StmtExec, then commits or rolls back and reloads the
 * list with NaplnZoznam. The buttons switch between normal mode (Pridat, Vymazat and Upravit
 * shown) and edit mode (OK and Opustit shown). btnUpravit stores the row key in oDCtmstUprav, and
 * btnOK uses that key in its WHERE clause, so btnOK depends on btnUpravit having run first.
 * btnFilter builds the shared UnicavoFilter string instead and reopens another window.
 */
using System;
using XSharp;
using VO;
using RT = XSharp.RT.Functions;
using Core = XSharp.Core.Functions;
using Util = UTILDZN.Functions;

public partial class W_Hroby : DataWindow
{
	/// <summary>
	/// btnVymazat adds these two flags to get the message box type (4 + 32 = 36) and compares the
	/// value returned by Show with AnswerYes.
	/// </summary>
	private const int ButtonYesNo = 4;
	private const int IconQuestion = 32;
	private const int AnswerYes = 6;

	/// <summary>
	/// Turns NIL into an empty string and converts any other value to a string with every single
	/// quote doubled, so it can sit inside a quoted SQL literal; for example, O'Neil becomes
	/// O''Neil.
	/// </summary>
	private static string SqlText(__Usual value)
	{
		if (RT.IsNil(value))
		{
			return "";
		}
		return RT.AsString(value).Replace("'", "''");
	}

	[XSharp.Internal.ClipperCallingConvention(new string[] { })]
	public virtual __Usual btnFilter(params __Usual[] args)
	{
		__Usual ch;
		// Records whether the browse view is active, and passes it as the last argument when the
		// other window is reopened.
		if ((__Symbol)CurrentView == ControlSymbols._browseview)
		{
			ch = true;
		}
		else
		{
			ch = false;
		}

		// Handles three cases: surname only gives LIKE '%surname%', date only gives an equality
		// test on datuloz, and both give the two tests joined by AND. If both fields are empty,
		// UnicavoFilter keeps whatever value it already had. The table name gets G_ROK as a suffix
		// unless the year is "2011"; for example, "2015" gives hroby_zoznam2015.
		if (!RT.Empty(oDCpriezv1.Value) && RT.Empty(oDCdatuloz1.Value))
		{
			Global.Functions.UnicavoFilter = "tmst IN (select vla_tmst from hroby_zoznam" + (Global.Functions.G_ROK != "2011" ? Global.Functions.G_ROK : "") + " where priezv like '%" + SqlText(oDCpriezv1.Value) + "%')";
		}
		else if (!RT.Empty(oDCdatuloz1.Value) && RT.Empty(oDCpriezv1.Value))
		{
			Global.Functions.UnicavoFilter = "tmst IN (select vla_tmst from hroby_zoznam" + (Global.Functions.G_ROK != "2011" ? Global.Functions.G_ROK : "") + " where datuloz='" + RT.DToC((__Date)oDCdatuloz1.Value) + "')";
		}
		else if (!RT.Empty(oDCpriezv1.Value) && !RT.Empty(oDCdatuloz1.Value))
		{
			// This part ends with "and " and the next line adds the date test and the closing
			// parenthesis, so the two lines must stay together.
			Global.Functions.UnicavoFilter = "tmst IN (select vla_tmst from hroby_zoznam" + (Global.Functions.G_ROK != "2011" ? Global.Functions.G_ROK : "") + " where priezv like '%" + SqlText(oDCpriezv1.Value) + "%' and ";
			Global.Functions.UnicavoFilter = Global.Functions.UnicavoFilter + " datuloz='" + RT.DToC((__Date)oDCdatuloz1.Value) + "')";
		}

		// The window is closed first, and the reopened window gets the filter through the global
		// UnicavoFilter.
		this.EndWindow();
		BrilaRio.Functions.F_OpenPoplatokOkno(__Usual._NIL, __Usual._NIL, true, __Usual._NIL, ch);
		return new __Usual(this);
	}

	[XSharp.Internal.ClipperCallingConvention(new string[] { })]
	public virtual __Usual btnNuluj(params __Usual[] args)
	{
		// Clears the eleven person fields but leaves oDCtmstUprav as it is. It runs after a
		// successful add or update and when an edit is cancelled.
		oDCstrana1.Value = "";
		oDCpriezv1.Value = "";
		oDCmeno1.Value = "";
		oDCrodena1.Value = "";
		oDCdatnar1.Value = "";
		oDCdatzosn1.Value = "";
		oDCdatuloz1.Value = "";
		oDCrc.Value = "";
		oDCmiestoNar.Value = "";
		oDCMiestoZosn.Value = "";
		oDCChoroba.Value = "";
		return __Usual._NIL;
	}

	[XSharp.Internal.ClipperCallingConvention(new string[] { })]
	public virtual __Usual btnOK(params __Usual[] args)
	{
		bool ch;
		string cSql = "";

		// kontrola uloh s priezv a meno
		if (RT.Empty(oDCpriezv1.Value) && RT.Empty(oDCmeno1.Value))
		{
			// The check only fails when both surname and name are empty; either one alone is
			// enough.
			Util.OZT("Chyba", "Nezadané údaje pre operáciu Upraviť - zadajte priezvisko a meno");
			return __Usual._NIL;
		}

		// The surname, name and maiden name pass through PrveVelke before escaping, while strana
		// is stored as typed here, unlike in btnPridat.
		cSql = "update hroby_zoznam" + (Global.Functions.G_ROK != "2011" ? Global.Functions.G_ROK : "") + " set ";
		cSql = cSql + "strana='" + SqlText(oDCstrana1.Value) + "', ";
		cSql = cSql + "priezv='" + SqlText(Util.PrveVelke(oDCpriezv1.Value)) + "', ";
		cSql = cSql + "meno='" + SqlText(Util.PrveVelke(oDCmeno1.Value)) + "', ";
		cSql = cSql + "rodena='" + SqlText(Util.PrveVelke(oDCrodena1.Value)) + "', ";

		// When the first character of the field text sorts below "0" in ordinal order, as a
		// leading space does, the field counts as empty and ten spaces are written. Otherwise the
		// trimmed DToC text of the date is written.
		if (string.CompareOrdinal(Core.SubStr3(oDCdatnar1.CurrentText, 1, 1), "0") < 0)
		{
			cSql = cSql + "datnar='" + Core.Space(10) + "', ";
		}
		else
		{
			cSql = cSql + "datnar='" + Core.AllTrim(RT.DToC((__Date)oDCdatnar1.Value)) + "', ";
		}

		if (string.CompareOrdinal(Core.SubStr3(oDCdatzosn1.CurrentText, 1, 1), "0") < 0)
		{
			cSql = cSql + "datzosn='" + Core.Space(10) + "', ";
		}
		else
		{
			cSql = cSql + "datzosn='" + Core.AllTrim(RT.DToC((__Date)oDCdatzosn1.Value)) + "', ";
		}

		if (string.CompareOrdinal(Core.SubStr3(oDCdatuloz1.CurrentText, 1, 1), "0") < 0)
		{
			cSql = cSql + "datuloz='" + Core.Space(10) + "', ";
		}
		else
		{
			cSql = cSql + "datuloz='" + Core.AllTrim(RT.DToC((__Date)oDCdatuloz1.Value)) + "', ";
		}

		cSql = cSql + "rc='" + SqlText(oDCrc.Value) + "', ";

		cSql = cSql + "miestonar='" + SqlText(oDCmiestoNar.Value) + "', ";
		cSql = cSql + "miestozosn='" + SqlText(oDCMiestoZosn.Value) + "', ";
		cSql = cSql + "choroba='" + SqlText(oDCChoroba.Value) + "' ";

		// The key comes from oDCtmstUprav, which btnUpravit filled; it is not the parent key
		// oDCtmst.
		cSql = cSql + "where tmst='" + SqlText(oDCtmstUprav.Value) + "'";

		// If StmtExec returns false, the statement is rolled back and the form stays in edit mode.
		// On success the work is committed, the list is reloaded for the parent key, normal mode
		// returns and the fields are cleared.
		ch = RT.Send(this.Owner, "StmtExec", cSql);

		if (!ch)
		{
			RT.Send(this.Owner, "Rollback");
			return __Usual._NIL;
		}
		else
		{
			RT.Send(this.Owner, "Commit");
			NaplnZoznam(oDCtmst.Value);
			oCCbtnPridat.Show();
			oCCbtnVymazat.Show();
			oCCbtnUpravit.Show();
			oCCbtnOK.Hide();
			oCCbtnOpustit.Hide();
			btnNuluj();
			return __Usual._NIL;
		}
	}

	[XSharp.Internal.ClipperCallingConvention(new string[] { })]
	public virtual __Usual btnOpustit(params __Usual[] args)
	{
		oCCbtnPridat.Show();
		oCCbtnVymazat.Show();
		oCCbtnUpravit.Show();
		oCCbtnOK.Hide();
		oCCbtnOpustit.Hide();
		btnNuluj();
		return __Usual._NIL;
	}

	[XSharp.Internal.ClipperCallingConvention(new string[] { })]
	public virtual __Usual btnPridat(params __Usual[] args)
	{
		bool ch;
		string cSql = "";
		// A new row key is obtained before anything else; if it is NIL, no SQL is built.
		__Usual tmst = Util.ZistiTimeStamp();

		if (RT.IsNil(tmst))
		{
			Util.OZT("Chyba", "Nulové TimeStamp");
			return new __Usual(this);
		}

		// kontrola uloh s priezv a meno
		if (RT.Empty(oDCpriezv1.Value) && RT.Empty(oDCmeno1.Value))
		{
			Util.OZT("Chyba", "Nezadané údaje pre operáciu Pridať - zadajte priezvisko a meno");
			return __Usual._NIL;
		}

		// The values are positional: new key, parent key oDCtmst, strana, surname, name, maiden
		// name, the three dates, rc, the two places and choroba. They must match the table's
		// column order.
		cSql = "insert into hroby_zoznam" + (Global.Functions.G_ROK != "2011" ? Global.Functions.G_ROK : "") + " values('" + SqlText(tmst) + "','";
		cSql = cSql + SqlText(oDCtmst.Value) + "','";
		cSql = cSql + SqlText(Util.PrveVelke(oDCstrana1.Value)) + "','";
		cSql = cSql + SqlText(Util.PrveVelke(oDCpriezv1.Value)) + "','";
		cSql = cSql + SqlText(Util.PrveVelke(oDCmeno1.Value)) + "','";
		cSql = cSql + SqlText(Util.PrveVelke(oDCrodena1.Value)) + "','";

		// Uses the same empty-date test as btnOK, but the date text is written without AllTrim.
		if (string.CompareOrdinal(Core.SubStr3(oDCdatnar1.CurrentText, 1, 1), "0") < 0)
		{
			cSql = cSql + Core.Space(10) + "','";
		}
		else
		{
			cSql = cSql + RT.DToC((__Date)oDCdatnar1.Value) + "','";
		}

		if (string.CompareOrdinal(Core.SubStr3(oDCdatzosn1.CurrentText, 1, 1), "0") < 0)
		{
			cSql = cSql + Core.Space(10) + "','";
		}
		else
		{
			cSql = cSql + RT.DToC((__Date)oDCdatzosn1.Value) + "','";
		}

		if (string.CompareOrdinal(Core.SubStr3(oDCdatuloz1.CurrentText, 1, 1), "0") < 0)
		{
			cSql = cSql + Core.Space(10) + "','";
		}
		else
		{
			cSql = cSql + RT.DToC((__Date)oDCdatuloz1.Value) + "','";
		}

		cSql = cSql + SqlText(oDCrc.Value) + "','";

		cSql = cSql + SqlText(oDCmiestoNar.Value) + "','";
		cSql = cSql + SqlText(oDCMiestoZosn.Value) + "','";
		cSql = cSql + SqlText(oDCChoroba.Value) + "'";

		cSql = cSql + ")";

		ch = RT.Send(this.Owner, "StmtExec", cSql);
		if (!ch)
		{
			RT.Send(this.Owner, "Rollback");
			return __Usual._NIL;
		}
		else
		{
			RT.Send(this.Owner, "Commit");
			this.NaplnZoznam(oDCtmst.Value);
			btnNuluj();
			return new __Usual(this);
		}
	}

	[XSharp.Internal.ClipperCallingConvention(new string[] { })]
	public virtual __Usual btnUpravit(params __Usual[] args)
	{
		ListViewItem oItem;

		// With no row selected, the method shows an error and changes nothing.
		oItem = (ListViewItem)__Usual.ToObject(oDCZoznamView.GetSelectedItem());
		if (oItem == null)
		{
			Util.OZT("Chyba", "Neoznačená položka");
			return __Usual._NIL;
		}
		else
		{
			// The row key goes into oDCtmstUprav for btnOK, and each column is read by its symbol
			// into the matching edit field.
			oDCtmstUprav.Value = oItem.GetText(ControlSymbols._tmst);
			oDCstrana1.Value = oItem.GetText(ControlSymbols._strana);
			oDCpriezv1.Value = oItem.GetText(ControlSymbols._priezv);
			oDCmeno1.Value = oItem.GetText(ControlSymbols._meno);
			oDCrodena1.Value = oItem.GetText(ControlSymbols._rodena);
			oDCdatnar1.Value = oItem.GetText(ControlSymbols._datnar);
			oDCdatzosn1.Value = oItem.GetText(ControlSymbols._datzosn);
			oDCdatuloz1.Value = oItem.GetText(ControlSymbols._datuloz);
			oDCrc.Value = oItem.GetText(ControlSymbols._rc);
			oDCmiestoNar.Value = oItem.GetText(ControlSymbols._miestonar);
			oDCMiestoZosn.Value = oItem.GetText(ControlSymbols._miestozosn);
			oDCChoroba.Value = oItem.GetText(ControlSymbols._choroba);

			// Enters edit mode. Only OK or Opustit are offered, and both of them restore the three
			// hidden buttons.
			oCCbtnPridat.Hide();
			oCCbtnVymazat.Hide();
			oCCbtnUpravit.Hide();
			oCCbtnOK.Show();
			oCCbtnOpustit.Show();
			oDCstrana1.SetFocus();
			return __Usual._NIL;
		}
	}

	[XSharp.Internal.ClipperCallingConvention(new string[] { })]
	public virtual __Usual btnVymazat(params __Usual[] args)
	{
		ListViewItem oItem;
		string cSql = "";
		string gmst = "";
		TextBox cMsg;
		bool ch;

		oItem = (ListViewItem)__Usual.ToObject(oDCZoznamView.GetSelectedItem());

		if (oItem == null)
		{
			Util.OZT("Chyba", "Neoznačená položka");
			return new __Usual(this);
		}
		else
		{
			// The key is read before the confirmation. The dialog shows the surname and name, and
			// any answer other than Yes leaves the data untouched.
			gmst = oItem.GetText(ControlSymbols._tmst);
			cMsg = new TextBox(this.Owner, "Skutočne chceš vymazať?", oItem.GetText(ControlSymbols._priezv) + " " + oItem.GetText(ControlSymbols._meno));
			cMsg.Type = ButtonYesNo + IconQuestion;
			if (cMsg.Show() != AnswerYes)
			{
				return __Usual._NIL;
			}
			else
			{
				// Deletes by key with the same commit-or-rollback handling as the other
				// statements, then reloads the list.
				cSql = "delete from hroby_zoznam" + (Global.Functions.G_ROK != "2011" ? Global.Functions.G_ROK : "") + " where tmst='" + SqlText(gmst) + "'";
				ch = RT.Send(this.Owner, "StmtExec", cSql);
				if (!ch)
				{
					RT.Send(this.Owner, "Rollback");
					return __Usual._NIL;
				}
				else
				{
					RT.Send(this.Owner, "Commit");
					this.NaplnZoznam(oDCtmst.Value);
					return __Usual._NIL;
				}
			}
		}
	}

	[XSharp.Internal.ClipperCallingConvention(new string[] { })]
	public virtual __Usual EnableHrob(params __Usual[] args)
	{
		// Clears ReadOnly on the grave, payment and person fields and enables spec_hrobu. Nothing
		// in this class sets them back to read-only.
		oDCRODCIS1.ReadOnly = false;
		oDCa_rok.ReadOnly = false;
		oDCdatumod.ReadOnly = false;
		oDCrokov.ReadOnly = false;
		oDCdatumdo.ReadOnly = false;

		oDCDATVYST.ReadOnly = false;
		oDCDATSPLAT.ReadOnly = false;
		oDCc_hrobu.ReadOnly = false;
		oDCrad.ReadOnly = false;
		oDCcintorin.ReadOnly = false;
		oDCrozloha.ReadOnly = false;
		oDCjedcena.ReadOnly = false;
		oDCPOZN.ReadOnly = false;

		oDCstrana1.ReadOnly = false;
		oDCpriezv1.ReadOnly = false;
		oDCmeno1.ReadOnly = false;
		oDCrodena1.ReadOnly = false;
		oDCdatnar1.ReadOnly = false;
		oDCdatzosn1.ReadOnly = false;
		oDCdatuloz1.ReadOnly = false;
		oDCrc.ReadOnly = false;
		oDCmiestoNar.ReadOnly = false;
		oDCMiestoZosn.ReadOnly = false;
		oDCChoroba.ReadOnly = false;

		oDCdatuzatvor.ReadOnly = false;
		oDCdatvypoved.ReadOnly = false;
		oDCspec_hrobu.Enable();

		return __Usual._NIL;
	}
}
