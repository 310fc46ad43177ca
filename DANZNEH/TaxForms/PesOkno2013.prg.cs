/*
 * Lists the records of one timestamp in a browser and opens a chosen record for editing.
 * bBrowserPesView takes the timestamp and calls NaplnauData, which queries the table for the year
 * in G_ROK and rebuilds the shared global array Global.Functions.auData. After that it calls
 * ZadefinujbBrowser and shows the browser. CellDoubleClick then reads the record id from auData
 * using the selected browser row number. This only works if the browser rows keep the same order
 * as auData.
 */
using System;
using XSharp;
using VO;

/// <summary>
/// Data window that lists the dog records of one tax entry and opens them for editing.
/// </summary>
public partial class PesOkno2013 : DataWindow
{
	// Database columns
	protected DataColumn oDBRODCIS;
	protected DataColumn oDBporcis;
	protected DataColumn SurnameColumn;
	protected DataColumn DeliveryCheckColumn;
	protected DataColumn oDBsplatka;
	protected DataColumn DisabilityFlagColumn;
	protected DataColumn HoldingFromColumn;
	protected DataColumn oDBdatumod;
	protected DataColumn oDBdatumdo;
	protected DataColumn oDBchovpr;
	protected DataColumn TypeColumn;
	protected DataColumn oDBpredpis;
	protected DataColumn RateColumn;
	protected DataColumn oDBulava;
	protected DataColumn TaxColumn;
	protected DataColumn oDBcip;
	protected DataColumn BrandColumn;
	protected DataColumn KindColumn;
	protected DataColumn CurrentColumn;
	protected DataColumn oDBfarba;
	protected DataColumn oDBdatohlas;
	protected DataColumn oDBdatumodhl;
	protected DataColumn oDBID_UPVS;

	// Controls
	protected SingleLineEdit oDCRODCIS;
	protected SingleLineEdit oDCrodcis1;
	protected CheckBox DisabilityCheckBox;
	protected ComboBox DangerousComboBox;
	protected SingleLineEdit oDCdat_uhryz;
	protected ComboBox ReleaseReasonComboBox;
	protected PushButton oCCbtnEditDovod;
	protected SingleLineEdit BrandEdit;
	protected SingleLineEdit IncreaseEdit;
	protected SingleLineEdit oDCulava;
	protected SingleLineEdit SurnameEdit;
	protected SingleLineEdit CourtEdit;
	protected CheckBox oDCPrav;
	protected GroupBox oDCtheGroupBox1;
	protected FixedText oDCSC_RODCIS;
	protected FixedText SurnameLabel;
	protected SingleLineEdit TaxEdit;
	protected FixedText oDCtxtUlavap;
	protected FixedText oDCtxtPerc;
	protected FixedText oDCFixedText22;
	protected FixedText oDCFixedText23;
	protected GroupBox oDCGroupBox6;
	protected SingleLineEdit SettledTaxEdit;
	protected SingleLineEdit oDCspolu;
	protected FixedText oDCtxtPoplatok;
	protected SingleLineEdit IncreasedTaxEdit;
	protected FixedText oDCFixedText30;
	protected GroupBox oDCGroupBox9;
	protected FixedText oDCFixedText31;
	protected FixedText oDCFixedText29;
	protected FixedText oDCFixedText34;
	protected MultiLineEdit NotesEdit;
	protected CheckBox OwnerCheckBox;
	protected SingleLineEdit TimestampEdit;
	protected SingleLineEdit oDCpocet;
	protected FixedText oDCSC_POPL5;
	protected FixedText oDCtxtPredpis;
	protected bTools.bBrowser.bBrowser oDCbBrowserPes;
	protected FixedText oDCSC_POPL6;
	protected FixedText oDCSC_POPL7;
	protected CheckBox oDCchkDrzitel;
	protected SingleLineEdit oDCpredpis;
	protected PushButton oCCbtnsubPridaj;
	protected PushButton DeleteSubButton;
	protected PushButton oCCbtnsubKopia;
	protected PushButton ChangeSubButton;
	protected PushButton oCCbtnSubZanik;

	protected object oAktBrowser = null;
	public string P_MainTMST = "";
	public string P_Navrat = "";
	public int P_Rodcis1 = 0;
	protected __Array auStruct;

	public virtual __Usual bBrowserPesView(params __Usual[] args)
	{
		// The first argument is the timestamp to load; if no argument is passed it becomes NIL.
		__Usual ptmst = (args != null && args.Length >= 1) ? args[0] : __Usual._NIL;
		// With a NIL timestamp the method returns at once, so auData and the browser are left as
		// they were.
		if (__Usual.__InexactEquals(ptmst, __Usual._NIL))
		{
			return new __Usual(this);
		}
		// auData is rebuilt before ZadefinujbBrowser and Show run, so the browser is set up after
		// the new rows are in place.
		NaplnauData(ptmst);
		ZadefinujbBrowser();
		oDCbBrowserPes.Show();
		return new __Usual(this);
	}

	public virtual __Usual CellDoubleClick(params __Usual[] args)
	{
		// A zero from SelectionFirstRow counts as empty, so a warning is shown and no window
		// opens.
		int id = (int)oDCbBrowserPes.SelectionFirstRow();
		if (XSharp.RT.Functions.Empty(id))
		{
			UTILDZN.Functions.OZT("Upozornenie", "Žiadny riadok nebol označený");
			return __Usual._NIL;
		}
		// The row number minus one is used as the index into auData, and element 0 of that row is
		// the record id. For example, selecting row 3 reads auData[2][0], the id of the third
		// loaded record.
		int tt = (int)((IIndexer)Global.Functions.auData[id - 1])[0];
		// An empty (zero) id means the row has no record behind it, so nothing is opened.
		if (XSharp.RT.Functions.Empty(tt))
		{
			UTILDZN.Functions.OZT("CellDoubleClick -  Upozornenie", "Chyba naplnenie Id");
			return __Usual._NIL;
		}
		// Opens the edit window for that id with the mode string "Zmena".
		OpenSub_PesOkno(tt, "Zmena");
		return __Usual._NIL;
	}

	public virtual __Usual NaplnauData(params __Usual[] args)
	{
		SQLSelect oSQLPes;
		string ss, tmstValue;
		string stmst, aznamka, aktualny, priezvisko, chovpr, typMajit;
		string druh, pohlavie, kastracia, menoPsa, farba, vek, cip, zvlastneZnam, datNarPsa, drzanieOd;
		string datumOd, datumDo, chkdodvymer, skusky, datumodhl, orientCislo, poznamka, datohlas, utulokOd;
		string cm;
		int pId, prodcis, prodcis1, pPorcis, shownPorcis, pSplatka, UlavaPer;
		int prevPorcis, prevRodcis;
		__Float pSadzba, pUlava, pPredpis, pPredpis1;

		// Uses the argument if one was given and is not NIL; otherwise it uses TimestampEdit.
		// Single quotes are doubled so the value stays inside the SQL literal, so O'Neil becomes
		// O''Neil.
		tmstValue = (args != null && args.Length >= 1 && !args[0].IsNil ? (string)args[0] : (string)TimestampEdit.Value).Replace("'", "''");
		// The table name ends with G_ROK. Ordering by porcis and then id keeps rows with equal
		// porcis next to each other, which the repeat check below relies on.
		ss = string.Concat("select * from sub_PES", Global.Functions.G_ROK, " where tmst='", tmstValue, "' order by porcis,id");
		oSQLPes = new SQLSelect(ss, new __Usual(Global.Functions.oSpojenie1));
		oSQLPes.Execute();

		// If the query fails, the method returns before auData is replaced, so the earlier rows
		// remain.
		if (!(bool)UTILDZN.Functions.ShowSelError_xide(false, false, new __Usual(oSQLPes)))
		{
			return __Usual._NIL;
		}

		// auData is a shared global and is replaced completely on each successful load.
		Global.Functions.auData = new __Array();
		// The -1 starting values make the first row take the full-detail branch, unless its rodcis
		// and porcis are both -1.
		prevPorcis = -1;
		prevRodcis = -1;

		while (!(bool)oSQLPes.EoF)
		{
			stmst = (string)oSQLPes.FIELDGET(ColumnSymbols._tmst);
			pId = (int)oSQLPes.FIELDGET(ColumnSymbols._id);
			prodcis = (int)oSQLPes.FIELDGET(ColumnSymbols._rodcis);
			prodcis1 = (int)oSQLPes.FIELDGET(ColumnSymbols._rodcis1);
			pPorcis = (int)oSQLPes.FIELDGET(ColumnSymbols._porcis);
			aznamka = XSharp.Core.Functions.AllTrim((string)oSQLPes.FIELDGET(ColumnSymbols._znamka));
			aktualny = XSharp.Core.Functions.AllTrim((string)oSQLPes.FIELDGET(ColumnSymbols._aktualny));

			// This row has the same rodcis and porcis as the row just before it. Its detail
			// columns become dots or blanks and its shown porcis becomes 0, so only the first row
			// of each run shows those details. For rows (5,1), (5,1), (5,2), the second row shows
			// 0 and dots, and the third row shows full details again.
			if (prodcis == prevRodcis && pPorcis == prevPorcis)
			{
				cm = "..............";
				pohlavie = "";
				druh = cm;
				kastracia = "";
				shownPorcis = 0;
				menoPsa = "";
				farba = cm;
				vek = "";
				cip = cm;
				zvlastneZnam = "";
				datNarPsa = cm;
				drzanieOd = "";
			}
			else
			{
				shownPorcis = pPorcis;
				pohlavie = XSharp.Core.Functions.AllTrim((string)oSQLPes.FIELDGET(ColumnSymbols._pohlavie));
				druh = XSharp.Core.Functions.AllTrim((string)oSQLPes.FIELDGET(ColumnSymbols._druh));
				// The flag is compared loosely with the text ".T."; a match gives the label and
				// anything else gives an empty string.
				kastracia = __Usual.__InexactEquals(oSQLPes.FIELDGET(ColumnSymbols._chkkastracia), ".T.") ? "Kastr./Steril." : "";
				menoPsa = XSharp.Core.Functions.AllTrim((string)oSQLPes.FIELDGET(ColumnSymbols._meno_psa));
				farba = XSharp.Core.Functions.AllTrim((string)oSQLPes.FIELDGET(ColumnSymbols._farba));
				vek = XSharp.Core.Functions.AllTrim((string)oSQLPes.FIELDGET(ColumnSymbols._vek));
				cip = XSharp.Core.Functions.AllTrim((string)oSQLPes.FIELDGET(ColumnSymbols._cip));
				zvlastneZnam = XSharp.Core.Functions.AllTrim((string)oSQLPes.FIELDGET(ColumnSymbols._zvlastne_znam));
				datNarPsa = XSharp.Core.Functions.AllTrim((string)oSQLPes.FIELDGET(ColumnSymbols._dat_narpsa));
				drzanieOd = XSharp.Core.Functions.AllTrim((string)oSQLPes.FIELDGET(ColumnSymbols._drzanie_od));
			}

			// The remembered key is updated after the comparison, so each row is checked only
			// against the row directly before it.
			prevPorcis = pPorcis;
			prevRodcis = prodcis;
			priezvisko = XSharp.Core.Functions.AllTrim((string)oSQLPes.FIELDGET(ColumnSymbols._priezvisko));
			chovpr = XSharp.Core.Functions.AllTrim((string)oSQLPes.FIELDGET(ColumnSymbols._chovpr));
			typMajit = XSharp.Core.Functions.AllTrim((string)oSQLPes.FIELDGET(ColumnSymbols._typ_majit));
			datumOd = XSharp.Core.Functions.AllTrim((string)oSQLPes.FIELDGET(ColumnSymbols._datumod));
			datumDo = XSharp.Core.Functions.AllTrim((string)oSQLPes.FIELDGET(ColumnSymbols._datumdo));
			pSadzba = (__Float)oSQLPes.FIELDGET(ColumnSymbols._sadzba);
			pUlava = (__Float)oSQLPes.FIELDGET(ColumnSymbols._ulava);
			UlavaPer = (int)oSQLPes.FIELDGET(ColumnSymbols._ulavaperc);
			pPredpis = (__Float)oSQLPes.FIELDGET(ColumnSymbols._predpis);
			chkdodvymer = (string)oSQLPes.FIELDGET(ColumnSymbols._chkdodvymer);
			pSplatka = (int)oSQLPes.FIELDGET(ColumnSymbols._splatka);
			// Same loose ".T." check as for the castration flag, turned into a label or an empty
			// string.
			skusky = __Usual.__InexactEquals(oSQLPes.FIELDGET(ColumnSymbols._chkskusky), ".T.") ? "Skúšky" : "";
			pPredpis1 = (__Float)oSQLPes.FIELDGET(ColumnSymbols._predpis1);
			datumodhl = XSharp.Core.Functions.AllTrim((string)oSQLPes.FIELDGET(ColumnSymbols._datumodhl));
			orientCislo = XSharp.Core.Functions.AllTrim((string)oSQLPes.FIELDGET(ColumnSymbols._orientcislo));
			poznamka = XSharp.Core.Functions.AllTrim((string)oSQLPes.FIELDGET(ColumnSymbols._poznamka));
			datohlas = XSharp.Core.Functions.AllTrim((string)oSQLPes.FIELDGET(ColumnSymbols._datohlas));
			utulokOd = XSharp.Core.Functions.AllTrim((string)oSQLPes.FIELDGET(ColumnSymbols._utulok_od));

			// Each row is a 35-element array, and the position of each element matters. Position 0
			// is the id that CellDoubleClick reads. Position 2 holds the shown porcis, which is 0
			// for repeated rows, not the stored value.
			XSharp.RT.Functions.AAdd(Global.Functions.auData, new __Array(new __Usual[] {
				pId,
				stmst,
				shownPorcis,
				prodcis,
				prodcis1,
				priezvisko,
				aznamka,
				chovpr,
				druh,
				typMajit,
				menoPsa,
				farba,
				datNarPsa,
				cip,
				drzanieOd,
				pohlavie,
				zvlastneZnam,
				datumOd,
				datumDo,
				pSadzba,
				pPredpis,
				chkdodvymer,
				pSplatka,
				skusky,
				pPredpis1,
				datumodhl,
				orientCislo,
				vek,
				poznamka,
				datohlas,
				kastracia,
				utulokOd,
				UlavaPer,
				pUlava,
				aktualny
			}));
			// Moves to the next row; the loop ends when EoF becomes true.
			oSQLPes.Skip();
		}

		oSQLPes.Close();

		// Returns the window itself, the same as bBrowserPesView does.
		return new __Usual(this);
	}
}
