/*
 * Lists one payer's charges and their remaining balances from SQL tables, and on double-click
 * copies the chosen row's values into the owning window. InfoDokladyListview is the entry point.
 * It stores the identifier, P_KONSYM and SpecificSymbol, then picks the general loader NaplnauData
 * or the loader NaplnauDataDSNajom, builds the matching browser and shows the dialog held in
 * App.oInfoBrowserUhr. Both loaders reset and fill the shared App.auDataUhr array, one row per
 * charge, in the column order of auStruct. They query through P_Spojenie, which PostInit sets, so
 * PostInit must run before any loading. Close clears App.oInfoBrowserUhr, and after that
 * InfoDokladyListview returns NIL without doing anything.
 */
using System;
using XSharp;
using XSharp.Internal;
using XRt = XSharp.RT.Functions;
using XCore = XSharp.Core.Functions;
using App = KontrUhrady.Functions;

public partial class InfoBrowserUhr : VO.DialogWindow
{
	protected bTools.bBrowser.bBrowser oDCbBrowser1;

	/// <summary>
	/// Field layout with 18 entries (name, type, width, decimals). The 18-value rows from
	/// NaplnauDataDSNajom fill it in this order; the 10-value rows from NaplnauData fill POCC
	/// through PREDPIS, so SUMA gets the remaining amount and PREDPIS the assessed amount.
	/// </summary>
	protected __Array auStruct;

	protected object oZobrazDoklad = null;
	/// <summary>
	/// Connection taken from PostInit's uExtra; every SQLSelect in this class runs on it.
	/// </summary>
	protected object P_Spojenie = null;
	/// <summary>
	/// Kept so that Menu_VsetkyPredpisy can reload the same payer.
	/// </summary>
	protected string P_RODCIS;

	/// <summary>
	/// Set by InfoDokladyListview, with empty or NIL input stored as ""; CellDoubleClick tests it
	/// together with SpecificSymbol.
	/// </summary>
	public string P_KONSYM = "";
	public string SpecificSymbol = "";

	/// <summary>
	/// Resizes the dialog through App.oInfoBrowserUhr rather than this, to 600x300, and fits the
	/// browser at 580x270 with its origin at (1,1).
	/// </summary>
	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual AlterSize(params __Usual[] args)
	{
		XRt.IVarPut(App.oInfoBrowserUhr, "Size", new VO.Dimension(600, 300));
		oDCbBrowser1.Size = new VO.Dimension(580, 270);
		oDCbBrowser1.Origin = new VO.Point(1, 1);

		return this;
	}

	/// <summary>
	/// Acts only for SpecificSymbol "45" with P_KONSYM containing one of the three markers; in
	/// every other case it closes the dialog and returns NIL.
	/// </summary>
	[ClipperCallingConvention(new string[] { "oControlEvent" })]
	public virtual __Usual CellDoubleClick(params __Usual[] args)
	{
		bTools.bBrowser.bDataColumn oColumn;
		string a = "", p = "", amin = "", pc = "";
		__Float ap;
		__Float asum = 0;

		if (XRt.__StringEquals(SpecificSymbol, "45") && (XCore.At("Náj.Krač", P_KONSYM) > 0 || XCore.At("Vod.stoč", P_KONSYM) > 0 || XCore.At("GOfond", P_KONSYM) > 0))
		{
			// The owner's PCm, DRUHm and SUMAm are read and written late-bound by name, so the
			// owner must expose those fields.
			object owner = __Usual.ToObject(this.Owner);
			// Columns 1 to 3 of the current row: column 1 is read as text, column 2 as text and
			// column 3 as a number.
			oColumn = (bTools.bBrowser.bDataColumn)oDCbBrowser1.GetColumn(1);
			a = (string)oColumn.Value;
			oColumn = (bTools.bBrowser.bDataColumn)oDCbBrowser1.GetColumn(2);
			p = (string)oColumn.Value;
			oColumn = (bTools.bBrowser.bDataColumn)oDCbBrowser1.GetColumn(3);
			// An empty third column counts as 0, and a 0 amount never overwrites SUMAm further
			// down.
			if (!XRt.Empty(oColumn.Value))
			{
				ap = (__Float)oColumn.Value;
			}
			else
			{
				ap = 0;
			}
			// The search is case-insensitive because of Lower. A match selects druh 9; any other
			// text selects druh 6.
			if (XCore.At("nedoplatok", XCore.Lower(a)) > 0)
			{
				if (__Usual.__InexactEquals(XRt.IVarGet(owner, "DRUHm"), "6"))
				{
					// Asks only when the owner already holds "6". Declining closes the dialog and
					// leaves the owner unchanged.
					if (!(bool)App.OznamOtazka("Upozornenie", "Zadaný druh úhrady je predpis (druh=6), chceš  naozaj úhradu prepárovať na nedoplatok (druh=9) ?"))
					{
						EndDialog();
						return this;
					}
				}

				amin = "9";
				// SUMAm is filled only while the owner's SUMAm is 0. Example: owner 0 and column 3
				// at 12.50 gives SUMAm 12.50; owner at 5 keeps 5.
				if (__Usual.__InexactEquals(XRt.IVarGet(owner, "SUMAm"), 0))
				{
					asum = ap;
				}
				pc = p;
			}
			else
			{
				// An empty DRUHm is overwritten with "6" without asking; only a different
				// non-empty value asks first.
				if (!XRt.Empty(XRt.IVarGet(owner, "DRUHm")) && __Usual.__InexactNotEquals(XRt.IVarGet(owner, "DRUHm"), "6"))
				{
					if (!(bool)App.OznamOtazka("Upozornenie", "Zadaný druh úhrady = " + XRt.IVarGet(owner, "DRUHm") + ", chceš druh naozaj prepísať na predpis (druh=6) ?"))
					{
						EndDialog();
						return this;
					}
				}

				amin = "6";
				pc = p;
			}

			// Empty values are skipped, so an empty column 2 leaves PCm as it was.
			if (!XRt.Empty(pc))
			{
				XRt.IVarPut(owner, "PCm", pc);
			}
			if (!XRt.Empty(amin))
			{
				XRt.IVarPut(owner, "DRUHm", amin);
			}
			if (asum != 0)
			{
				XRt.IVarPut(owner, "SUMAm", asum);
			}

			EndDialog();
		}
		else
		{
			EndDialog();
			return __Usual._NIL;
		}
		return this;
	}

	/// <summary>
	/// After the base close, clears the shared reference so that InfoDokladyListview and AlterSize
	/// no longer reach this instance.
	/// </summary>
	[ClipperCallingConvention(new string[] { "oEvent" })]
	public override __Usual Close(params __Usual[] args)
	{
		__Usual oEvent = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;
		base.Close(oEvent);
		App.oInfoBrowserUhr = null;
		return __Usual._NIL;
	}

	/// <summary>
	/// Sets up one browser column and opens it at position pporcis+1. The incremented counter is
	/// written back to args[0] in the finally block. Example: a caller passing 3 gets the column at
	/// 4, and its variable becomes 4.
	/// </summary>
	[ClipperCallingConvention(new string[] { "pporcis", "pCaption", "pTyp", "pdlzka", "pColumn", "pColor1", "pColor2", "pcolor3", "pcolor4" })]
	public virtual __Usual DoplnColumn(params __Usual[] args)
	{
		int nArgs = args == null ? 0 : args.Length;
		__Usual pporcis = nArgs > 0 ? args[0] : __Usual._NIL;
		__Usual pCaption = nArgs > 1 ? args[1] : __Usual._NIL;
		__Usual pTyp = nArgs > 2 ? args[2] : __Usual._NIL;
		__Usual pdlzka = nArgs > 3 ? args[3] : __Usual._NIL;
		__Usual pColumn = nArgs > 4 ? args[4] : __Usual._NIL;
		__Usual pColor1 = nArgs > 5 ? args[5] : __Usual._NIL;
		__Usual pColor2 = nArgs > 6 ? args[6] : __Usual._NIL;
		__Usual pcolor3 = nArgs > 7 ? args[7] : __Usual._NIL;
		__Usual pcolor4 = nArgs > 8 ? args[8] : __Usual._NIL;
		object[] ppCol;

		try
		{
			ppCol = new object[] { new VO.Brush(new VO.Color(7)), new VO.Brush(new VO.Color(255, 0, 0)) };
			pporcis = pporcis + 1;

			object oColumn = __Usual.ToObject(pColumn);
			XRt.IVarPut(oColumn, "caption", pCaption);
			// A NIL type defaults to character "C".
			if (XRt.IsNil(pTyp))
			{
				XRt.IVarPut(oColumn, "ValType", "C");
			}
			else
			{
				XRt.IVarPut(oColumn, "ValType", pTyp);
			}
			XRt.IVarPut(oColumn, "Width", pdlzka);
			// Every column gets the first brush (system color 7) as background.
			XRt.IVarPut(oColumn, "Background", ppCol[0]);
			// Conditions are added in the order pcolor4, pColor1, pColor2, pcolor3, not in
			// parameter order; NIL ones are skipped.
			if (!XRt.IsNil(pcolor4))
			{
				XRt.Send(XRt.IVarGet(oColumn, "ColorCondition"), "Add", pcolor4);
			}
			if (!XRt.IsNil(pColor1))
			{
				XRt.Send(XRt.IVarGet(oColumn, "ColorCondition"), "Add", pColor1);
			}
			if (!XRt.IsNil(pColor2))
			{
				XRt.Send(XRt.IVarGet(oColumn, "ColorCondition"), "Add", pColor2);
			}
			if (!XRt.IsNil(pcolor3))
			{
				XRt.Send(XRt.IVarGet(oColumn, "ColorCondition"), "Add", pcolor3);
			}
			XRt.IVarPut(oColumn, "Font", oFont);
			oDCbBrowser1.AddColumn(oColumn);
			oDCbBrowser1.OpenColumn(pColumn, pporcis);
			return this;
		}
		finally
		{
			if (nArgs >= 1)
			{
				args[0] = pporcis;
			}
		}
	}

	/// <summary>
	/// Loads and shows the list for one payer. It returns NIL when the dialog has been closed or
	/// the identifier is NIL, and this otherwise.
	/// </summary>
	[ClipperCallingConvention(new string[] { "pRodcis", "pRok", "DBPOPL", "pAll", "pKS", "pKONSYM" })]
	public virtual __Usual InfoDokladyListview(params __Usual[] args)
	{
		int nArgs = args == null ? 0 : args.Length;
		__Usual pRodcis = nArgs > 0 ? args[0] : __Usual._NIL;
		__Usual pRok = nArgs > 1 ? args[1] : __Usual._NIL;
		__Usual DBPOPL = nArgs > 2 ? args[2] : __Usual._NIL;
		__Usual pAll = nArgs > 3 ? args[3] : __Usual._NIL;
		__Usual pKS = nArgs > 4 ? args[4] : __Usual._NIL;
		__Usual pKONSYM = nArgs > 5 ? args[5] : __Usual._NIL;

		if (App.oInfoBrowserUhr == null)
		{
			return __Usual._NIL;
		}
		if (XRt.IsNil(pRodcis))
		{
			return __Usual._NIL;
		}
		else
		{
			P_RODCIS = (string)pRodcis;
		}
		// NIL or empty inputs become "", which CellDoubleClick treats as the general case.
		if (XRt.Empty(pKONSYM))
		{
			P_KONSYM = "";
		}
		else
		{
			P_KONSYM = (string)pKONSYM;
		}
		if (XRt.Empty(pKS))
		{
			SpecificSymbol = "";
		}
		else
		{
			SpecificSymbol = (string)pKS;
		}

		// The same test as in CellDoubleClick, applied to the arguments: symbol "45" with one of
		// the three markers in pKONSYM chooses the loader and browser with 18 columns.
		if (__Usual.__InexactEquals(pKS, "45") && (XCore.At("Náj.Krač", (string)pKONSYM) > 0 || XCore.At("Vod.stoč", (string)pKONSYM) > 0 || XCore.At("GOfond", (string)pKONSYM) > 0))
		{
			NaplnauDataDSNajom(pRodcis, pRok, DBPOPL, pAll, pKS);
			ZadefinujbBrowserDSNajom(__Usual._NIL, pAll);
		}
		else
		{
			NaplnauData(pRodcis, pRok, DBPOPL, pAll, pKS);
			ZadefinujbBrowser(__Usual._NIL, pAll);
		}

		// Shows the dialog through the shared reference, the same object that was checked at the
		// start.
		XRt.Send(App.oInfoBrowserUhr, "show");
		return this;
	}

	/// <summary>
	/// Fills App.auDataUhr with one row per charge for the payer and year. Each fee symbol from
	/// e_skratka adds its assessment or installment rows, followed by rows from the five side
	/// tables. It returns this, or -1 after showing an SQL error; pAll and pKS are written back
	/// into args in the finally block.
	/// </summary>
	[ClipperCallingConvention(new string[] { "pRodcis", "pRok", "DBPOPL", "pAll", "pKS" })]
	public virtual __Usual NaplnauData(params __Usual[] args)
	{
		int nArgs = args == null ? 0 : args.Length;
		__Usual pRodcis = nArgs > 0 ? args[0] : __Usual._NIL;
		__Usual pRok = nArgs > 1 ? args[1] : __Usual._NIL;
		__Usual DBPOPL = nArgs > 2 ? args[2] : __Usual._NIL;
		__Usual pAll = nArgs > 3 ? args[3] : __Usual._NIL;
		__Usual pKS = nArgs > 4 ? args[4] : __Usual._NIL;
		string ls_sql = "";
		VO.SQLSelect SQLSkratka, SQLPredpis, SQLPoh;
		string ls_ks = "";
		int ln_kolko;
		string RODCIS = "";
		string konsym = "";
		string abez = "";
		string ls_kon = "";
		string a_1 = "", a_2 = "", a_3 = "", a_4 = "";
		__Float a, p;
		int adok = 0;
		__Array taUHR, taKL, stl;

		try
		{
			// The side tables are queried in this order for each symbol, so their rows are
			// appended in this order.
			stl = new __Array(new __Usual[] { "urok", "penale", "pokuty", "nedopl", "dovpredpis" });

			// A NIL pAll means false, which keeps only rows with a non-zero remaining amount in
			// the main queries.
			if (XRt.IsNil(pAll))
			{
				pAll = false;
			}

			// From 2013, a symbol found as a substring of App.PaymentSymbolsDzn2013 becomes "02".
			// This method does not use pKS afterwards; the mapped value reaches the caller only
			// through args[4].
			if (!XRt.Empty(pKS))
			{
				if (XRt.Val((string)pRok) >= 2013 && XCore.At((string)pKS, App.PaymentSymbolsDzn2013) > 0)
				{
					pKS = "02";
				}
			}

			RODCIS = (string)pRodcis;

			// The shared array is reset before any query, so an early return leaves it empty or
			// partly filled.
			App.auDataUhr = new __Array(new __Usual[0]);
			// The year suffix is added when pRok compares greater than "2011". Example: "2014"
			// reads e_skratka2014, while "2011" reads e_skratka.
			ls_sql = "select * from " + (string)DBPOPL + ".dbo.e_skratka" + (pRok > "2011" ? (string)pRok : "") + " where rodcis=" + SqlNumber(RODCIS);

			SQLSkratka = new VO.SQLSelect(ls_sql, P_Spojenie);
			SQLSkratka.Execute();

			if (!XRt.Empty(SQLSkratka.Status))
			{
				App.ShowError(SQLSkratka.ErrInfo);
				return -1;
			}

			// No rows for the payer: a message is shown and this is returned with App.auDataUhr
			// empty.
			if ((bool)SQLSkratka.BoF && (bool)SQLSkratka.EoF)
			{
				SQLSkratka.Close();
				App.OZT1("VS=" + RODCIS, "Zadaný VS nemá predpis ");
				return this;
			}

			taUHR = new __Array(new __Usual[0]);
			taKL = new __Array(new __Usual[0]);
			// Builds the parallel arrays taUHR (symbol) and taKL (format), keeping only the first
			// symbol seen for each format. BYT, STAVBY and POZEMKY all fold into one "Daň z
			// nehnuteľností" entry, and from 2013 so do PES, AUTPRED and AUTNEVYH.
			while (!(bool)SQLSkratka.EoF)
			{
				ls_ks = XCore.AllTrim((string)SQLSkratka.FIELDGET(ColumnSymbols._ks));

				// Here the a_rok filter applies from "2011" inclusive, whereas the e_skratka
				// suffix starts only after "2011".
				ls_sql = "select FORMAT from " + (string)DBPOPL + ".dbo.CISPRISTUP where " + (pRok >= "2011" ? "a_rok='" + SqlText((string)pRok) + "' and " : "") + "KSYMBOL='" + SqlText(ls_ks) + "'";
				SQLPredpis = new VO.SQLSelect(ls_sql, P_Spojenie);
				SQLPredpis.Execute();
				if (!XRt.Empty(SQLPredpis.Status))
				{
					App.ShowError(SQLPredpis.ErrInfo);
					return -1;
				}

				konsym = XCore.AllTrim((string)SQLPredpis.FIELDGET(ColumnSymbols._format));
				SQLPredpis.Close();
				if (XRt.__StringEquals(XCore.Upper(konsym), "BYT") || XRt.__StringEquals(XCore.Upper(konsym), "STAVBY") || XRt.__StringEquals(XCore.Upper(konsym), "POZEMKY"))
				{
					konsym = "Daň z nehnuteľností";
				}

				if (XRt.Val((string)pRok) >= 2013)
				{
					if (XRt.__StringEquals(XCore.Upper(konsym), "PES") || XRt.__StringEquals(XCore.Upper(konsym), "AUTPRED") || XRt.__StringEquals(XCore.Upper(konsym), "AUTNEVYH"))
					{
						konsym = "Daň z nehnuteľností";
					}
				}

				if (XRt.AScan(taKL, konsym) > 0)
				{
					//hlada zadanu hodnotu segna pozicii v poli
				}
				else
				{
					XRt.AAdd(taUHR, ls_ks);
					XRt.AAdd(taKL, konsym);  //do pola
				}
				SQLSkratka.Skip();
			}
			SQLSkratka.Close();

			// taUHR has at least one entry because the empty case returned earlier. When the first
			// symbol is "45" with format NAJOM, the rental loader takes over and no other symbol
			// is listed.
			if (__Usual.__InexactEquals(taUHR[0], "45") && XRt.__StringEquals(XCore.Upper((string)taKL[0]), "NAJOM"))
			{
				NaplnauDataDSNajom(pRodcis, pRok, DBPOPL, pAll, taUHR[0]);
				return this;
			}

			// i is 1-based and stored as the first value of each row, so rows are grouped by
			// symbol.
			for (int i = 1; i <= (int)XRt.Len(taUHR); i++)
			{
				if (XRt.Val((string)pRok) > 2011)
				{
					// After 2011 the format gets the year appended, for example "X" becomes
					// "X2014", and is then used as a table name. The inexact comparisons with "Daň
					// z nehnuteľností" still match, because a non-exact string comparison is true
					// when the left side starts with the right.
					taKL[i - 1] = taKL[i - 1] + pRok;
				}
				// This first query only counts installment rows; a non-zero count, or the
				// property-tax entry, selects the splatky branch.
				ls_sql = "select * from " + (string)DBPOPL + ".dbo.splatky ";
				ls_sql += " where a_rok='" + SqlText((string)pRok) + "' and  rodcis=" + SqlNumber(RODCIS);
				ls_sql += " and ks='" + SqlText((string)taUHR[i - 1]) + "'";
				SQLPredpis = new VO.SQLSelect(ls_sql, P_Spojenie);
				SQLPredpis.Execute();
				if (!XRt.Empty(SQLPredpis.Status))
				{
					App.ShowError(SQLPredpis.ErrInfo);
					return -1;
				}
				ln_kolko = (int)SQLPredpis.RecCount;
				SQLPredpis.Close();

				if (__Usual.__InexactEquals(taKL[i - 1], "Daň z nehnuteľností") || !XRt.Empty(ln_kolko))
				{
					ls_sql = "select pov_rodcis,suma,splzvysok,pocet,splzvys1,splzvys2,splzvys3,splzvys4 from " + (string)DBPOPL + ".dbo.splatky ";
					ls_sql += " where a_rok='" + SqlText((string)pRok) + "' and  rodcis=" + SqlNumber(RODCIS);
					// When pAll is false, fully paid installment rows are left out.
					if (!(bool)pAll)
					{
						ls_sql += " and splzvysok<>0";
					}
					ls_sql += " and ks='" + SqlText((string)taUHR[i - 1]) + "'";
					ls_sql += " order by pov_rodcis";
				}
				else
				{
					// Otherwise the per-format table supplies the assessed amount p_dan and the
					// remainder zvysp_dan.
					ls_sql = "select p_dan,zvysp_dan,rodcis1 from " + (string)DBPOPL + ".dbo." + (string)taKL[i - 1] + " where rodcis=" + SqlNumber(RODCIS);
					if (!(bool)pAll)
					{
						ls_sql += " and zvysp_dan<>0";
					}
					ls_sql += " order by rodcis1";
				}

				SQLPredpis = new VO.SQLSelect(ls_sql, P_Spojenie);
				SQLPredpis.Execute();
				if (!XRt.Empty(SQLPredpis.Status))
				{
					App.ShowError(SQLPredpis.ErrInfo);
					return -1;
				}

				while (!(bool)SQLPredpis.EoF)
				{
					if (__Usual.__InexactEquals(taKL[i - 1], "Daň z nehnuteľností") || !XRt.Empty(ln_kolko))
					{
						adok = (int)SQLPredpis.FIELDGET(ColumnSymbols._pov_rodcis);
						if (__Usual.__InexactNotEquals(taKL[i - 1], "Daň z nehnuteľností"))
						{
							abez = (string)taKL[i - 1];
						}
						else
						{
							// For the property-tax entry, pov_rodcis selects the label: 1 to 4
							// have their own text, and any other value gets "Dodatočný výmer".
							if (adok == 1)
							{
								abez = "Byty,stavby,pozemky";
							}
							else if (adok == 2)
							{
								abez = "Pes";
							}
							else if (adok == 3)
							{
								abez = "Automaty predajné";
							}
							else if (adok == 4)
							{
								abez = "Automaty nevýherné";
							}
							else
							{
								abez = "Dodatočný výmer";
							}
						}
						a = (__Float)SQLPredpis.FIELDGET(ColumnSymbols._suma);
						p = (__Float)SQLPredpis.FIELDGET(ColumnSymbols._splzvysok);
						// Installments are formatted as text 12 wide with 2 decimals; empty ones
						// stay "".
						a_1 = XRt.Empty(SQLPredpis.FIELDGET(ColumnSymbols._splzvys1)) ? "" : XRt.Str(SQLPredpis.FIELDGET(ColumnSymbols._splzvys1), 12, 2);
						a_2 = XRt.Empty(SQLPredpis.FIELDGET(ColumnSymbols._splzvys2)) ? "" : XRt.Str(SQLPredpis.FIELDGET(ColumnSymbols._splzvys2), 12, 2);
						a_3 = XRt.Empty(SQLPredpis.FIELDGET(ColumnSymbols._splzvys3)) ? "" : XRt.Str(SQLPredpis.FIELDGET(ColumnSymbols._splzvys3), 12, 2);
						a_4 = XRt.Empty(SQLPredpis.FIELDGET(ColumnSymbols._splzvys4)) ? "" : XRt.Str(SQLPredpis.FIELDGET(ColumnSymbols._splzvys4), 12, 2);
					}
					else
					{
						a = (__Float)SQLPredpis.FIELDGET(ColumnSymbols._p_dan);
						p = (__Float)SQLPredpis.FIELDGET(ColumnSymbols._zvysp_dan);
						abez = XRt.StrTran(taKL[i - 1], pRok, "");
						if (!XRt.Empty(p))
						{
							adok = (int)SQLPredpis.FIELDGET(ColumnSymbols._rodcis1);
						}
					}
					ls_kon = "6 Daň/poplatok";
					// Row: symbol index, kind label, description, code, remaining amount, four
					// installments, assessed amount.
					XRt.AAdd(App.auDataUhr, new __Array(new __Usual[] { i, ls_kon, abez, XCore.AllTrim(XRt.Str(adok)), p, a_1, a_2, a_3, a_4, a }));

					SQLPredpis.Skip();
				}

				SQLPredpis.Close();
				// Side-table rows use the format name with the year removed, for example "X2014"
				// gives "X".
				abez = XRt.StrTran(taKL[i - 1], pRok, "");

				// Each kind label starts with a digit equal to the druh code that F_KontrUhrady
				// handles for that table (3, 4, 7, 8, 9).
				for (int j = 1; j <= (int)XRt.Len(stl); j++)
				{
					if (__Usual.__InexactEquals(stl[j - 1], "urok"))
					{
						// urok1 and penale1 expose pov_rodcis under the alias rodcis1, so the read
						// loop can use one field name for all five tables.
						ls_sql = "select sumapen as predpis,zvysok,pov_rodcis as rodcis1 from " + (string)DBPOPL + ".dbo.urok1 where " + (pRok >= "2011" ? "a_rok='" + SqlText((string)pRok) + "' and " : "") + "rodcis=" + SqlNumber(RODCIS) + " and ks='" + SqlText((string)taUHR[i - 1]) + "'";
						ls_kon = "4 Úrok";
					}
					else if (__Usual.__InexactEquals(stl[j - 1], "penale"))
					{
						ls_sql = "select sumapen as predpis,zvysok,pov_rodcis as rodcis1 from " + (string)DBPOPL + ".dbo.penale1 where " + (pRok >= "2011" ? "a_rok='" + SqlText((string)pRok) + "' and " : "") + "rodcis=" + SqlNumber(RODCIS) + " and ks='" + SqlText((string)taUHR[i - 1]) + "'";
						ls_kon = "7 Penále";
					}
					else if (__Usual.__InexactEquals(stl[j - 1], "nedopl"))
					{
						ls_sql = "select nedopl as predpis,zvysok,rodcis1,rok from " + (string)DBPOPL + ".dbo.nedopl where " + (pRok >= "2011" ? "a_rok='" + SqlText((string)pRok) + "' and " : "") + "rodcis=" + SqlNumber(RODCIS) + " and ks='" + SqlText((string)taUHR[i - 1]) + "'";
						ls_kon = "9 Nedoplatok";
					}
					else if (__Usual.__InexactEquals(stl[j - 1], "dovpredpis"))
					{
						ls_sql = "select dovpredpis as predpis,zvysok,rodcis1 from " + (string)DBPOPL + ".dbo." + (string)stl[j - 1] + " where " + (pRok >= "2011" ? "a_rok='" + SqlText((string)pRok) + "' and " : "") + "rodcis=" + SqlNumber(RODCIS) + " and ks='" + SqlText((string)taUHR[i - 1]) + "'";
						ls_kon = "3 Dovyrubený predpis";
					}
					else if (__Usual.__InexactEquals(stl[j - 1], "pokuty"))
					{
						ls_sql = "select pokuta as predpis,zvysok,rodcis1 from " + (string)DBPOPL + ".dbo." + (string)stl[j - 1] + " where " + (pRok >= "2011" ? "a_rok='" + SqlText((string)pRok) + "' and " : "") + "rodcis=" + SqlNumber(RODCIS) + " and ks='" + SqlText((string)taUHR[i - 1]) + "'";
						ls_kon = "8 Pokuta";
					}
					else //na tuto tabulku jsem nemyslel
					{
						// stl holds only the five handled names, so this branch is reached only if
						// stl gets another entry.
						App.OZT1(stl[j - 1], "Neznáma tabuľka");
						return this;
					}
					// Unlike NaplnauDataDSNajom, these side queries do not filter out rows whose
					// zvysok is 0.
					SQLPoh = new VO.SQLSelect(ls_sql, P_Spojenie);
					SQLPoh.Execute();

					if (!XRt.Empty(SQLPoh.Status))
					{
						App.ShowError(SQLPoh.ErrInfo);
						return -1;
					}

					while (!(bool)SQLPoh.EoF)
					{
						a = (__Float)SQLPoh.FIELDGET(ColumnSymbols._predpis);
						p = (__Float)SQLPoh.FIELDGET(ColumnSymbols._zvysok);
						adok = (int)SQLPoh.FIELDGET(ColumnSymbols._rodcis1);
						// Side-table rows have no installments.
						a_1 = a_2 = a_3 = a_4 = "";
						XRt.AAdd(App.auDataUhr, new __Array(new __Usual[] { i, ls_kon, abez, XCore.AllTrim(XRt.Str(adok)), p, a_1, a_2, a_3, a_4, a }));

						SQLPoh.Skip();
					}
					SQLPoh.Close();
				}
			}

			return this;
		}
		finally
		{
			if (nArgs >= 4)
			{
				args[3] = pAll;
				if (nArgs >= 5)
				{
					args[4] = pKS;
				}
			}
		}
	}

	/// <summary>
	/// Loader for the "45" case. It lists installment rows with a non-zero remainder, followed by
	/// non-zero rows from the side tables, as rows with 18 values. Error handling and the
	/// write-back of pAll and pKS match NaplnauData.
	/// </summary>
	[ClipperCallingConvention(new string[] { "pRodcis", "pRok", "DBPOPL", "pAll", "pKS" })]
	public virtual __Usual NaplnauDataDSNajom(params __Usual[] args)
	{
		int nArgs = args == null ? 0 : args.Length;
		__Usual pRodcis = nArgs > 0 ? args[0] : __Usual._NIL;
		__Usual pRok = nArgs > 1 ? args[1] : __Usual._NIL;
		__Usual DBPOPL = nArgs > 2 ? args[2] : __Usual._NIL;
		__Usual pAll = nArgs > 3 ? args[3] : __Usual._NIL;
		__Usual pKS = nArgs > 4 ? args[4] : __Usual._NIL;
		string ls_sql = "";
		VO.SQLSelect SQLSplatka, SQLPoh;
		string ls_kon = "";
		int i = 0;
		string RODCIS = "";
		string abez = "";
		string ADBEZ = "";
		__Float a, p;
		__Float a_1 = 0, a_2 = 0, a_3 = 0, a_4 = 0, a_5 = 0, a_6 = 0, a_7 = 0, a_8 = 0, a_9 = 0, a_10 = 0, a_11 = 0, a_12 = 0;
		int adok;
		__Array stl;

		try
		{
			stl = new __Array(new __Usual[] { "urok", "penale", "pokuty", "nedopl", "dovpredpis" });

			if (XRt.IsNil(pAll))
			{
				pAll = false;
			}

			if (!XRt.Empty(pKS))
			{
				if (XRt.Val((string)pRok) >= 2013 && XCore.At((string)pKS, App.PaymentSymbolsDzn2013) > 0)
				{
					pKS = "02";
				}
			}

			RODCIS = (string)pRodcis;

			App.auDataUhr = new __Array(new __Usual[0]);
			// P_KONSYM narrows pov_rodcis: "Náj.Krač" to 11, "GOfond" to 12 and "Vod.stoč" to 13.
			// Any other value, including "" when reached from NaplnauData, adds no filter.
			ls_sql = "select * from " + (string)DBPOPL + ".dbo.splatky where a_rok='" + SqlText((string)pRok) + "' and ks='" + SqlText((string)pKS) + "' and rodcis=" + SqlNumber(RODCIS);
			ls_sql += " and splzvysok<>0";
			if (XRt.__StringEquals(P_KONSYM, "Náj.Krač"))
			{
				ls_sql += " and pov_rodcis=11";
			}
			else if (XRt.__StringEquals(P_KONSYM, "GOfond"))
			{
				ls_sql += " and pov_rodcis=12";
			}
			else if (XRt.__StringEquals(P_KONSYM, "Vod.stoč"))
			{
				ls_sql += " and pov_rodcis=13";
			}
			ls_sql += " order by pov_rodcis";

			SQLSplatka = new VO.SQLSelect(ls_sql, P_Spojenie);
			SQLSplatka.Execute();

			if (!XRt.Empty(SQLSplatka.Status))
			{
				App.ShowError(SQLSplatka.ErrInfo);
				return -1;
			}

			while (!(bool)SQLSplatka.EoF)
			{
				a = (__Float)SQLSplatka.FIELDGET(ColumnSymbols._suma);
				p = (__Float)SQLSplatka.FIELDGET(ColumnSymbols._splzvysok);
				// Rows with a zero remainder are skipped even if the query returns them.
				if (p == 0)
				{
					SQLSplatka.Skip();
					continue;
				}

				// Here all twelve installments are read as numbers, not formatted text.
				a_1 = (__Float)SQLSplatka.FIELDGET(ColumnSymbols._splzvys1);
				a_2 = (__Float)SQLSplatka.FIELDGET(ColumnSymbols._splzvys2);
				a_3 = (__Float)SQLSplatka.FIELDGET(ColumnSymbols._splzvys3);
				a_4 = (__Float)SQLSplatka.FIELDGET(ColumnSymbols._splzvys4);
				a_5 = (__Float)SQLSplatka.FIELDGET(ColumnSymbols._splzvys5);
				a_6 = (__Float)SQLSplatka.FIELDGET(ColumnSymbols._splzvys6);
				a_7 = (__Float)SQLSplatka.FIELDGET(ColumnSymbols._splzvys7);
				a_8 = (__Float)SQLSplatka.FIELDGET(ColumnSymbols._splzvys8);
				a_9 = (__Float)SQLSplatka.FIELDGET(ColumnSymbols._splzvys9);
				a_10 = (__Float)SQLSplatka.FIELDGET(ColumnSymbols._splzvys10);
				a_11 = (__Float)SQLSplatka.FIELDGET(ColumnSymbols._splzvys11);
				a_12 = (__Float)SQLSplatka.FIELDGET(ColumnSymbols._splzvys12);

				adok = (int)SQLSplatka.FIELDGET(ColumnSymbols._pov_rodcis);
				if (adok == 11)
				{
					ls_kon = "Splátka";
					abez = "Nájomné";
				}
				else if (adok == 12)
				{
					ls_kon = "Splátka";
					abez = "GO fond";
				}
				else if (adok == 13)
				{
					ls_kon = "Splátka";
					abez = "Vodné/stočné";
				}
				else
				{
					// An unknown code keeps abez from the previous row, or "" for the first row.
					ls_kon = "Neznáma splátka";
				}
				// i is never changed in this method, so POCC is 0 on every row. The 18 values
				// follow the auStruct order.
				XRt.AAdd(App.auDataUhr, new __Array(new __Usual[] { i, ls_kon, abez,
					XCore.AllTrim(XRt.Str(adok)), p, a_1, a_2, a_3, a_4, a, a_5, a_6, a_7, a_8, a_9, a_10, a_11, a_12 }));
				SQLSplatka.Skip();
			}

			SQLSplatka.Close();

			for (int j = 1; j <= (int)XRt.Len(stl); j++)
			{
				if (__Usual.__InexactEquals(stl[j - 1], "urok"))
				{
					ls_sql = "select sumapen as predpis,zvysok,pov_rodcis as rodcis1 from " + (string)DBPOPL + ".dbo.urok1 where " + (pRok >= "2011" ? "a_rok='" + SqlText((string)pRok) + "' and " : "") + "rodcis=" + SqlNumber(RODCIS) + " and ks='" + SqlText((string)pKS) + "'";
					ls_sql += " and zvysok<>0";
					ls_kon = "4 Úrok";
				}
				else if (__Usual.__InexactEquals(stl[j - 1], "penale"))
				{
					ls_sql = "select sumapen as predpis,zvysok,pov_rodcis as rodcis1 from " + (string)DBPOPL + ".dbo.penale1 where " + (pRok >= "2011" ? "a_rok='" + SqlText((string)pRok) + "' and " : "") + "rodcis=" + SqlNumber(RODCIS) + " and ks='" + SqlText((string)pKS) + "'";
					ls_sql += " and zvysok<>0";
					ls_kon = "7 Penále";
				}
				else if (__Usual.__InexactEquals(stl[j - 1], "nedopl"))
				{
					// For nedopl the typ column narrows rows to the same P_KONSYM group, and it
					// then serves as the row description.
					ls_sql = "select nedopl as predpis,zvysok,rodcis1,rok,typ from " + (string)DBPOPL + ".dbo.nedopl where " + (pRok >= "2011" ? "a_rok='" + SqlText((string)pRok) + "' and " : "") + "rodcis=" + SqlNumber(RODCIS) + " and ks='" + SqlText((string)pKS) + "'";
					ls_sql += " and zvysok<>0";
					if (XRt.__StringEquals(P_KONSYM, "Náj.Krač"))
					{
						ls_sql += " and typ='Nájomné'";
					}
					else if (XRt.__StringEquals(P_KONSYM, "GOfond"))
					{
						ls_sql += " and typ='GO fond'";
					}
					else if (XRt.__StringEquals(P_KONSYM, "Vod.stoč"))
					{
						ls_sql += " and typ='Vodné/stočné'";
					}
					ls_kon = "9 Nedoplatok";
				}
				else if (__Usual.__InexactEquals(stl[j - 1], "dovpredpis"))
				{
					ls_sql = "select dovpredpis as predpis,zvysok,rodcis1 from " + (string)DBPOPL + ".dbo." + (string)stl[j - 1] + " where " + (pRok >= "2011" ? "a_rok='" + SqlText((string)pRok) + "' and " : "") + "rodcis=" + SqlNumber(RODCIS) + " and ks='" + SqlText((string)pKS) + "'";
					ls_sql += " and zvysok<>0";
					ls_kon = "3 Dovyrubený predpis";
				}
				else if (__Usual.__InexactEquals(stl[j - 1], "pokuty"))
				{
					ls_sql = "select pokuta as predpis,zvysok,rodcis1 from " + (string)DBPOPL + ".dbo." + (string)stl[j - 1] + " where " + (pRok >= "2011" ? "a_rok='" + SqlText((string)pRok) + "' and " : "") + "rodcis=" + SqlNumber(RODCIS) + " and ks='" + SqlText((string)pKS) + "'";
					ls_sql += " and zvysok<>0";
					ls_kon = "8 Pokuta";
				}
				else //na tuto tabulku jsem nemyslel
				{
					App.OZT1(stl[j - 1], "Neznáma tabuľka");
					return this;
				}
				SQLPoh = new VO.SQLSelect(ls_sql, P_Spojenie);
				SQLPoh.Execute();

				if (!XRt.Empty(SQLPoh.Status))
				{
					App.ShowError(SQLPoh.ErrInfo);
					return -1;
				}

				while (!(bool)SQLPoh.EoF)
				{
					a = (__Float)SQLPoh.FIELDGET(ColumnSymbols._predpis);
					p = (__Float)SQLPoh.FIELDGET(ColumnSymbols._zvysok);
					adok = (int)SQLPoh.FIELDGET(ColumnSymbols._rodcis1);
					// The remainder is copied into the first installment column; side rows carry
					// only 10 values.
					a_1 = p;
					a_2 = 0;
					a_3 = 0;
					a_4 = 0;
					if (__Usual.__InexactEquals(stl[j - 1], "nedopl"))
					{
						ADBEZ = XCore.AllTrim((string)SQLPoh.FIELDGET(ColumnSymbols._typ));
					}
					else
					{
						ADBEZ = "";
					}
					XRt.AAdd(App.auDataUhr, new __Array(new __Usual[] { i, ls_kon, ADBEZ, XCore.AllTrim(XRt.Str(adok)), p, a_1, a_2, a_3, a_4, a }));

					SQLPoh.Skip();
				}

				SQLPoh.Close();
			}

			return this;
		}
		finally
		{
			if (nArgs >= 4)
			{
				args[3] = pAll;
				if (nArgs >= 5)
				{
					args[4] = pKS;
				}
			}
		}
	}

	/// <summary>
	/// Positions the dialog at (800,200), stores the connection passed as uExtra and defines the
	/// column layout. The loaders rely on P_Spojenie, so this must run before them.
	/// </summary>
	[ClipperCallingConvention(new string[] { "oParent", "uExtra" })]
	public override __Usual PostInit(params __Usual[] args)
	{
		__Usual uExtra = args != null && args.Length >= 2 ? args[1] : __Usual._NIL;
		this.Origin = new VO.Point(800, 200);
		P_Spojenie = __Usual.ToObject(uExtra);
		auStruct = new __Array(new __Usual[] {
			new __Array(new __Usual[] { "POCC", "N", 5, 0 }),
			new __Array(new __Usual[] { "DRUH", "C", 100, 0 }),
			new __Array(new __Usual[] { "konsym", "C", 100, 0 }),
			new __Array(new __Usual[] { "PC", "C", 2, 0 }),
			new __Array(new __Usual[] { "SUMA", "N", 12, 2 }),
			new __Array(new __Usual[] { "SPL1", "C", 12, 0 }),
			new __Array(new __Usual[] { "SPL2", "C", 12, 0 }),
			new __Array(new __Usual[] { "SPL3", "C", 12, 0 }),
			new __Array(new __Usual[] { "SPL4", "C", 12, 0 }),
			new __Array(new __Usual[] { "PREDPIS", "N", 12, 2 }),
			new __Array(new __Usual[] { "SPL5", "C", 12, 0 }),
			new __Array(new __Usual[] { "SPL6", "C", 12, 0 }),
			new __Array(new __Usual[] { "SPL7", "C", 12, 0 }),
			new __Array(new __Usual[] { "SPL8", "C", 12, 0 }),
			new __Array(new __Usual[] { "SPL9", "C", 12, 0 }),
			new __Array(new __Usual[] { "SPL10", "C", 12, 0 }),
			new __Array(new __Usual[] { "SPL11", "C", 12, 0 }),
			new __Array(new __Usual[] { "SPL12", "C", 12, 0 }) });

		return __Usual._NIL;
	}

	/// <summary>
	/// Appends a list-view column through a late-bound addColumn call on plist. A NIL Right becomes
	/// false and is written back to args[4]; true sets the right-alignment value 1.
	/// </summary>
	[ClipperCallingConvention(new string[] { "plist", "symname", "dlzka", "Caption", "Right" })]
	public virtual __Usual PridajColumn(params __Usual[] args)
	{
		const int LVCFMT_RIGHT = 1;
		int nArgs = args == null ? 0 : args.Length;
		__Usual plist = nArgs > 0 ? args[0] : __Usual._NIL;
		__Usual symname = nArgs > 1 ? args[1] : __Usual._NIL;
		__Usual dlzka = nArgs > 2 ? args[2] : __Usual._NIL;
		__Usual Caption = nArgs > 3 ? args[3] : __Usual._NIL;
		__Usual Right = nArgs > 4 ? args[4] : __Usual._NIL;
		VO.ListViewColumn lc;

		try
		{
			if (XRt.IsNil(Right))
			{
				Right = false;
			}
			lc = new VO.ListViewColumn();
			lc.NameSym = symname;
			lc.Width = dlzka;
			lc.Caption = Caption;
			if ((bool)Right)
			{
				lc.Alignment = LVCFMT_RIGHT;
			}
			XRt.Send(plist, "addColumn", lc);
			return this;
		}
		finally
		{
			if (nArgs >= 5)
			{
				args[4] = Right;
			}
		}
	}

	/// <summary>
	/// Reloads the remembered payer with pAll true, so rows with a zero remainder also appear.
	/// Without pKS or pKONSYM, both stored symbols become "" and the general loader runs.
	/// </summary>
	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual Menu_VsetkyPredpisy(params __Usual[] args)
	{
		InfoDokladyListview(P_RODCIS, App.DbYear, App.DBPOPL1, true);
		return this;
	}

	/// <summary>
	/// Doubles every single quote for use inside a quoted SQL literal, for example O'Neil becomes
	/// O''Neil; null gives "".
	/// </summary>
	private static string SqlText(string value)
	{
		return value == null ? "" : value.Replace("'", "''");
	}

	/// <summary>
	/// Returns the trimmed text only if every character is a digit, otherwise the word NULL.
	/// Example: " 12345 " gives 12345, while "12a", "-5" or "" give NULL, so a "rodcis=NULL"
	/// condition matches no row.
	/// </summary>
	private static string SqlNumber(string value)
	{
		string text = value == null ? "" : value.Trim();
		if (text.Length == 0)
		{
			return "NULL";
		}
		foreach (char ch in text)
		{
			if (ch < '0' || ch > '9')
			{
				return "NULL";
			}
		}
		return text;
	}
}
