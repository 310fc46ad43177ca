/*
 * Shows one grave record in a data window and edits it. NaplnHrob copies a server's fields into
 * the controls, taking the active browser's server when none is given, and adds euro amounts when
 * euro mode is on. NaplnZoznam clears the list view and refills it from an SQL query keyed by a
 * tmst value. OK and Opustiť both read the browser server's RECNO before closing the window, then
 * pass it to SP4_ReOpenPoplatokOkno. OK saves only when UpdHrob succeeds, and Opustiť asks for
 * confirmation when BolaZmena is set.
 */
#pragma warning disable 1591

using XSharp;
using VO;
using RT = XSharp.RT.Functions;
using Core = XSharp.Core.Functions;

public partial class W_Hroby : VO.DataWindow
{
	/// <summary>
	/// Standard Windows message-box style flags and the Yes result, used by the confirmation box in
	/// Opustiť.
	/// </summary>
	private const int MB_YESNO = 0x4;
	private const int MB_ICONQUESTION = 0x20;
	private const int IDYES = 6;

	public virtual __Usual NaplnHrob(params __Usual[] args)
	{
		// The first argument is optional. Null or empty args yield NIL, which falls through to the
		// active browser's server.
		__Usual oServer = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;

		if (RT.IsNil(oServer))
		{
			oServer = RT.IVarGet(oAktBrowser, "server");
		}

		object server = __Usual.ToObject(oServer);

		oDCtmst.Value = RT.IVarGet(server, "tmst");
		oDCRODCIS.Value = RT.IVarGet(server, "rodcis");
		oDCRODCIS1.Value = RT.IVarGet(server, "rodcis1");
		oDCPRIEZVISKO.Value = RT.IVarGet(server, "priezvisko");
		oDCKS.Value = RT.IVarGet(server, "ks");
		// The checkbox receives a logical built by comparing the prav field with the text ".T.",
		// not the raw field.
		oDCPrav.Value = __Usual.__InexactEquals(RT.IVarGet(server, "prav"), ".T.");
		oDCa_rok.Value = Core.AllTrim((string)RT.IVarGet(server, "a_rok"));
		oDCdatumod.Value = RT.IVarGet(server, "datumod");
		oDCrokov.Value = RT.IVarGet(server, "rokov");
		oDCdatumdo.Value = RT.IVarGet(server, "datumdo");
		oDCDATVYST.Value = RT.IVarGet(server, "datvyst");
		oDCDATSPLAT.Value = RT.IVarGet(server, "datsplat");
		// c_hrobu goes through Str and then AllTrim, so the control gets text without Str's
		// leading padding.
		oDCc_hrobu.Value = Core.AllTrim(RT.Str(RT.IVarGet(server, "c_hrobu")));
		oDCrad.Value = Core.AllTrim((string)RT.IVarGet(server, "rad"));
		oDCcintorin.Value = Core.AllTrim((string)RT.IVarGet(server, "cintorin"));
		oDCspec_hrobu.Value = Core.AllTrim((string)RT.IVarGet(server, "spec_hrobu"));
		oDCrozloha.Value = RT.IVarGet(server, "rozloha");
		oDCjedcena.Value = RT.IVarGet(server, "jedcena");
		oDCP_DAN.Value = RT.IVarGet(server, "p_dan");
		oDCuhrp_dan.Value = RT.IVarGet(server, "uhrp_dan");
		oDCzvysp_dan.Value = RT.IVarGet(server, "zvysp_dan");
		oDCPokuty.Value = RT.IVarGet(server, "pokuty");
		oDCuhrpok.Value = RT.IVarGet(server, "uhrpok");
		oDCzvyspok.Value = RT.IVarGet(server, "zvyspok");
		oDCspolu.Value = RT.IVarGet(server, "spolu");
		oDCPOZN.Value = Core.AllTrim((string)RT.IVarGet(server, "pozn"));
		oDCdatuzatvor.Value = RT.IVarGet(server, "datuzatvor");
		oDCdatvypoved.Value = RT.IVarGet(server, "datvypoved");

		// Nacitani -s dani eura
		if (Global.Functions.GEuro)
		{
			// These euro values are derived from the crown controls filled just above, so they
			// must stay after those assignments. ZaokrDualSk rounds the products.
			oDCeP_DAN.Value = UTILDZN.Functions.ZaokrDualSk((__Float)oDCP_DAN.Value * Global.Functions.GEuroKurz);
			oDCeuhrp_dan.Value = UTILDZN.Functions.ZaokrDualSk((__Float)oDCuhrp_dan.Value * Global.Functions.GEuroKurz);
			oDCespolu.Value = UTILDZN.Functions.ZaokrDualSk((__Float)oDCspolu.Value * Global.Functions.GEuroKurz);
		}
		return __Usual._NIL;
	}

	public virtual __Usual NaplnZoznam(params __Usual[] args)
	{
		__Usual ptmst = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;
		string sSql;
		SQLSelect oError;
		int count, pocet;
		ListViewItem item = new ListViewItem();

		// The count is captured before the loop because ItemCount shrinks as rows go.
		pocet = (int)oDCZoznamView.ItemCount;

		for (count = 1; count <= pocet; count++)
		{
			// Item 1 is always deleted because the remaining rows shift up. With 3 rows, three
			// deletes of item 1 empty the view.
			oDCZoznamView.DeleteItem(1);
		}

		// Single quotes are doubled so the value fits inside the SQL literal. For example, O'Neil
		// becomes O''Neil.
		string tmst = RT.AsString(ptmst).Replace("'", "''");
		// The table name takes G_ROK as a suffix except for 2011. G_ROK "2012" gives
		// hroby_zoznam2012, while "2011" gives plain hroby_zoznam.
		sSql = "select * from  hroby_zoznam" + (Global.Functions.G_ROK != "2011" ? Global.Functions.G_ROK : "") + " where vla_tmst='" + tmst + "'";
		// SQL Server style 103 parses tmst as dd/mm/yyyy, so rows sort chronologically rather than
		// as text.
		sSql = sSql + " order by convert(datetime,tmst,103)";
		oError = (SQLSelect)__Usual.ToObject(UTILDZN.Functions.SQLSel(sSql));
		if (oError != null)
		{
			// An empty result returns false, just as a failed query does.
			if ((bool)oError.EoF && (bool)oError.BoF)
			{
				return false;
			}
			while (!(bool)oError.EoF)
			{
				item.SetText(Core.AllTrim((string)oError.FIELDGET(ControlSymbols._strana)), ControlSymbols._strana);
				item.SetText(Core.AllTrim((string)oError.FIELDGET(ControlSymbols._priezv)), ControlSymbols._priezv);
				item.SetText(Core.AllTrim((string)oError.FIELDGET(ControlSymbols._meno)), ControlSymbols._meno);
				item.SetText(Core.AllTrim((string)oError.FIELDGET(ControlSymbols._rodena)), ControlSymbols._rodena);
				item.SetText(Core.AllTrim((string)oError.FIELDGET(ControlSymbols._datnar)), ControlSymbols._datnar);
				item.SetText(Core.AllTrim((string)oError.FIELDGET(ControlSymbols._datzosn)), ControlSymbols._datzosn);
				item.SetText(Core.AllTrim((string)oError.FIELDGET(ControlSymbols._datuloz)), ControlSymbols._datuloz);
				item.SetText(Core.AllTrim((string)oError.FIELDGET(ControlSymbols._rc)), ControlSymbols._rc);
				item.SetText(Core.AllTrim((string)oError.FIELDGET(ControlSymbols._miestonar)), ControlSymbols._miestonar);
				item.SetText(Core.AllTrim((string)oError.FIELDGET(ControlSymbols._miestozosn)), ControlSymbols._miestozosn);
				item.SetText(Core.AllTrim((string)oError.FIELDGET(ControlSymbols._choroba)), ControlSymbols._choroba);
				// Unlike the other columns, tmst is stored without trimming.
				item.SetText(oError.FIELDGET(ControlSymbols._tmst), ControlSymbols._tmst);
				oDCZoznamView.AddItem(new __Usual(item));
				oError.Skip();
			}
			oError.Close();
			return true;
		}
		return false;
	}

	public override __Usual OK(params __Usual[] args)
	{
		__Usual nPopRECNO;
		// The record number is read before EndWindow, so the fee window can be reopened at this
		// record afterwards.
		nPopRECNO = RT.IVarGet(__Usual.ToObject(RT.IVarGet(oAktBrowser, "server")), "RECNO");

		// Oznam v Hodin okne
		RT.Send(new __Usual((object)Global.Functions.oHodinyOkno), "Info", "OK", RT.IVarGet(__Usual.ToObject(RT.IVarGet(oAktBrowser, "server")), "Name"));

		// The user is asked about saving grave edits only when priezv1 holds text. btnOK runs if
		// its button is visible, otherwise btnPridat.
		if (RT.Len(oDCpriezv1.CurrentText) != 0)
		{
			if ((bool)UTILDZN.Functions.OznamOtazka("Upozornenie", "Chceš zapísať aj úpravu v hroboch?"))
			{
				if ((bool)oCCbtnOK.IsVisible())
				{
					btnOK();
				}
				else
				{
					btnPridat();
				}
			}
		}

		// When UpdHrob fails, the progress window is hidden and this window stays open with
		// BolaZmena unchanged.
		if (!(bool)UpdHrob())
		{
			RT.Send(new __Usual((object)Global.Functions.oHodinyOkno), "hide");
			return __Usual._NIL;
		}
		RT.Send(new __Usual((object)Global.Functions.oHodinyOkno), "hide");

		BolaZmena = false;
		EndWindow();
		UTILDZN.Functions.SP4_ReOpenPoplatokOkno(nPopRECNO, __Usual._NIL, __Usual._NIL, __Usual._NIL, __Usual._NIL, new __Usual(oAktBrowser));

		return new __Usual((object)this);
	}

	public virtual __Usual Opustiť(params __Usual[] args)
	{
		__Usual nPopRECNO;

		nPopRECNO = RT.IVarGet(__Usual.ToObject(RT.IVarGet(oAktBrowser, "server")), "RECNO");

		// Confirmation is needed only when changes are pending. Yes sends Rollback to the owner,
		// and No returns NIL, leaving the window open.
		if (BolaZmena)
		{
			TextBox oBox = new TextBox(Owner, "Varovanie", "Chceš skutočne návrat bez zápisu ?");
			oBox.Type = MB_YESNO | MB_ICONQUESTION;
			if ((int)oBox.Show() == IDYES)
			{
				RT.Send(Owner, "Rollback");
			}
			else
			{
				return __Usual._NIL;
			}
		}
		EndWindow(true);
		UTILDZN.Functions.SP4_ReOpenPoplatokOkno(nPopRECNO, __Usual._NIL, __Usual._NIL, __Usual._NIL, __Usual._NIL, new __Usual(oAktBrowser));
		return new __Usual((object)this);
	}
}
