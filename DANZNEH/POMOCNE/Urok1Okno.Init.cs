/*
 * Sets up the interest window for one record and computes its interest rows. The constructor
 * creates the controls and the record browser's columns, then calls PostInit. ZobrazViewSplatky
 * fills the instalment, payment and overpayment lists through NaplSplView, NaplnUhrView and
 * NaplnPreplatkyView. ZapisPenale runs each instalment part through VypocetPenale, appends a row
 * to the shared Global.Functions.auData and inserts the same row into an interest table keyed by
 * the record's TMST. ZadefinujbBrowser shows auData in the grid oDCbBrowser1, with one column per
 * auStruct entry.
 */
using XSharp;
using XSharp.Internal;
using VO;

public partial class Urok1Okno
{
	protected Font oFont;
	/// <summary>
	/// Late-bound constructor taking oWindow, iCtlID, oServer and uExtra by position. The same x
	/// array goes to the base window and to PostInit.
	/// </summary>
	[ClipperCallingConvention(new string[] { "oWindow", "iCtlID", "oServer", "uExtra" })]
	public Urok1Okno(params __Usual[] x) : base(x)
	{
		Caption = "[Úrok1]";
		// Some controls are created with id 0 or with a name string (PRIEZVISKO, KS, PRAV, ZVYSOK,
		// POZN, DVOJ_SADZBA, TMST, KS1) instead of an InterestWindow1Controls id. SurnameEdit,
		// SymbolEdit and TimestampEdit among them are read by ZapisPenale and ZistiKS.
		SurnameLabel = new FixedText(this, 0, __Usual._NIL, __Usual._NIL, "SurnameLabel");
		oDCSC_RODCIS = new FixedText(this, POMOCNE.InterestWindow1Controls.UROK1OKNO_SC_RODCIS, __Usual._NIL, __Usual._NIL, "SC_RODCIS");
		SymbolLabel = new FixedText(this, 0, __Usual._NIL, __Usual._NIL, "SymbolLabel");
		oDCRODCIS = new SingleLineEdit(this, POMOCNE.InterestWindow1Controls.UROK1OKNO_RODCIS);
		oDCrodcis1 = new SingleLineEdit(this, POMOCNE.InterestWindow1Controls.UROK1OKNO_RODCIS1);
		SurnameEdit = new SingleLineEdit(this, "PRIEZVISKO");
		SymbolEdit = new SingleLineEdit(this, "KS");
		oDCpov_rodcis = new SingleLineEdit(this, POMOCNE.InterestWindow1Controls.UROK1OKNO_POV_RODCIS);
		oDCDATPREP = new SingleLineEdit(this, POMOCNE.InterestWindow1Controls.UROK1OKNO_DATPREP) { FieldSpec = POMOCNE.Functions.DatumSpec };
		RightCheckBox = new CheckBox(this, "PRAV", __Usual._NIL, __Usual._NIL, "RightCheckBox");
		oDCGroupBox2 = new GroupBox(this, POMOCNE.InterestWindow1Controls.UROK1OKNO_GROUPBOX2, __Usual._NIL, __Usual._NIL, "GroupBox2");
		oDCpovpenale = new SingleLineEdit(this, POMOCNE.InterestWindow1Controls.UROK1OKNO_POVPENALE);
		oDCsumapen = new SingleLineEdit(this, POMOCNE.InterestWindow1Controls.UROK1OKNO_SUMAPEN);
		oDCuhrady = new SingleLineEdit(this, POMOCNE.InterestWindow1Controls.UROK1OKNO_UHRADY);
		oDCFixedText6 = new FixedText(this, POMOCNE.InterestWindow1Controls.UROK1OKNO_FIXEDTEXT6, __Usual._NIL, __Usual._NIL, "FixedText6");
		BalanceEdit = new SingleLineEdit(this, "ZVYSOK");
		oDCFixedText7 = new FixedText(this, POMOCNE.InterestWindow1Controls.UROK1OKNO_FIXEDTEXT7, __Usual._NIL, __Usual._NIL, "FixedText7");
		NoteCombo = new ComboBox(this, "POZN");
		oDCFixedText10 = new FixedText(this, POMOCNE.InterestWindow1Controls.UROK1OKNO_FIXEDTEXT10, __Usual._NIL, __Usual._NIL, "FixedText10");
		oDCsplview = new ListView(this, POMOCNE.InterestWindow1Controls.UROK1OKNO_SPLVIEW);
		PaymentListView = new ListView(this, 0);
		oDCGroupBox3 = new GroupBox(this, POMOCNE.InterestWindow1Controls.UROK1OKNO_GROUPBOX3, __Usual._NIL, __Usual._NIL, "GroupBox3");
		oDCpreplview = new ListView(this, POMOCNE.InterestWindow1Controls.UROK1OKNO_PREPLVIEW);
		oDCFixedText8 = new FixedText(this, POMOCNE.InterestWindow1Controls.UROK1OKNO_FIXEDTEXT8, __Usual._NIL, __Usual._NIL, "FixedText8");
		oDCFixedText9 = new FixedText(this, POMOCNE.InterestWindow1Controls.UROK1OKNO_FIXEDTEXT9, __Usual._NIL, __Usual._NIL, "FixedText9");
		oDCFixedText11 = new FixedText(this, POMOCNE.InterestWindow1Controls.UROK1OKNO_FIXEDTEXT11, __Usual._NIL, __Usual._NIL, "FixedText11");
		oDCFixedText12 = new FixedText(this, POMOCNE.InterestWindow1Controls.UROK1OKNO_FIXEDTEXT12, __Usual._NIL, __Usual._NIL, "FixedText12");
		oCCbtnstorno = new PushButton(this, POMOCNE.InterestWindow1Controls.UROK1OKNO_BTNSTORNO, __Usual._NIL, __Usual._NIL, "storno");
		oDCtxtUpozornenie1 = new FixedText(this, POMOCNE.InterestWindow1Controls.UROK1OKNO_TXTUPOZORNENIE1, __Usual._NIL, __Usual._NIL, "txtUpozornenie1");
		oDCAUTPREPOCET = new CheckBox(this, POMOCNE.InterestWindow1Controls.UROK1OKNO_AUTPREPOCET, __Usual._NIL, __Usual._NIL, "AUTPREPOCET");
		oDCmanprepocet = new CheckBox(this, POMOCNE.InterestWindow1Controls.UROK1OKNO_MANPREPOCET, __Usual._NIL, __Usual._NIL, "manprepocet");
		oDCnulujpenale = new CheckBox(this, POMOCNE.InterestWindow1Controls.UROK1OKNO_NULUJPENALE, __Usual._NIL, __Usual._NIL, "nulujpenale");
		DoubleRateCheck = new CheckBox(this, "DVOJ_SADZBA", __Usual._NIL, __Usual._NIL, "DoubleRateCheck");
		oDCpol_sadzba = new CheckBox(this, POMOCNE.InterestWindow1Controls.UROK1OKNO_POL_SADZBA, __Usual._NIL, __Usual._NIL, "pol_sadzba");
		oDCIbaUhradene = new CheckBox(this, POMOCNE.InterestWindow1Controls.UROK1OKNO_IBAUHRADENE, __Usual._NIL, __Usual._NIL, "IbaUhradene");
		oDCdatstorno = new SingleLineEdit(this, POMOCNE.InterestWindow1Controls.UROK1OKNO_DATSTORNO) { FieldSpec = POMOCNE.Functions.DatumSpec };
		oDCulava = new SingleLineEdit(this, POMOCNE.InterestWindow1Controls.UROK1OKNO_ULAVA);
		oDChromadny = new SingleLineEdit(this, POMOCNE.InterestWindow1Controls.UROK1OKNO_HROMADNY);
		RateEcbButton = new PushButton(this, "OpenSadzbaEcbWindow", __Usual._NIL, __Usual._NIL, "RateEcbButton");
		oDCtxtUpozornenie = new FixedText(this, POMOCNE.InterestWindow1Controls.UROK1OKNO_TXTUPOZORNENIE, __Usual._NIL, __Usual._NIL, "txtUpozornenie");
		DecisionNumberLabel = new FixedText(this, 0, __Usual._NIL, __Usual._NIL, "DecisionNumberLabel");
		oDCciskon = new SingleLineEdit(this, POMOCNE.InterestWindow1Controls.UROK1OKNO_CISKON);
		DecisionNumberEdit = new SingleLineEdit(this, 0);
		oDCtxtDatrozh = new FixedText(this, POMOCNE.InterestWindow1Controls.UROK1OKNO_TXTDATROZH, __Usual._NIL, __Usual._NIL, "txtDatrozh");
		DecisionDateEdit = new SingleLineEdit(this, 0) { FieldSpec = POMOCNE.Functions.DatumSpec };
		oDCtxtCiskon = new FixedText(this, POMOCNE.InterestWindow1Controls.UROK1OKNO_TXTCISKON, __Usual._NIL, __Usual._NIL, "txtCiskon");
		oDCrokspl = new SingleLineEdit(this, POMOCNE.InterestWindow1Controls.UROK1OKNO_ROKSPL);
		oDCdatum_od = new SingleLineEdit(this, POMOCNE.InterestWindow1Controls.UROK1OKNO_DATUM_OD) { FieldSpec = POMOCNE.Functions.DatumSpec };
		oDCi_splatka = new SingleLineEdit(this, POMOCNE.InterestWindow1Controls.UROK1OKNO_I_SPLATKA);
		oDCzo_sumy = new SingleLineEdit(this, POMOCNE.InterestWindow1Controls.UROK1OKNO_ZO_SUMY);
		oDCdatspl = new SingleLineEdit(this, POMOCNE.InterestWindow1Controls.UROK1OKNO_DATSPL) { FieldSpec = POMOCNE.Functions.DatumSpec };
		oDCuhrspl = new SingleLineEdit(this, POMOCNE.InterestWindow1Controls.UROK1OKNO_UHRSPL);
		PaymentDateEdit = new SingleLineEdit(this, 0) { FieldSpec = POMOCNE.Functions.DatumSpec };
		DaysEdit = new SingleLineEdit(this, 0);
		DoubleRateEdit = new SingleLineEdit(this, 0);
		HigherRateEdit = new SingleLineEdit(this, 0);
		oDCurok = new SingleLineEdit(this, POMOCNE.InterestWindow1Controls.UROK1OKNO_UROK);
		// The per-instalment grid, which ZadefinujbBrowser later points at an array server over
		// auData.
		oDCbBrowser1 = new bTools.bBrowser.bBrowser(this, POMOCNE.InterestWindow1Controls.UROK1OKNO_BBROWSER1);
		oCCbtnBrowserVymazat = new PushButton(this, POMOCNE.InterestWindow1Controls.UROK1OKNO_BTNBROWSERVYMAZAT, __Usual._NIL, __Usual._NIL, "BrowserVymazat");
		oCCbtnBrowserUpravit = new PushButton(this, POMOCNE.InterestWindow1Controls.UROK1OKNO_BTNBROWSERUPRAVIT, __Usual._NIL, __Usual._NIL, "BrowserUpravit");
		oCCbtnBrowserOpustit = new PushButton(this, POMOCNE.InterestWindow1Controls.UROK1OKNO_BTNBROWSEROPUSTIT, __Usual._NIL, __Usual._NIL, "BrowserOpustit");
		oCCbtnBrowserPridat = new PushButton(this, POMOCNE.InterestWindow1Controls.UROK1OKNO_BTNBROWSERPRIDAT, __Usual._NIL, __Usual._NIL, "BrowserPridat");
		oCCbtnBrowserOK = new PushButton(this, POMOCNE.InterestWindow1Controls.UROK1OKNO_BTNBROWSEROK, __Usual._NIL, __Usual._NIL, "BrowserOK");
		oDCidbrowser = new SingleLineEdit(this, POMOCNE.InterestWindow1Controls.UROK1OKNO_IDBROWSER);
		TimestampEdit = new SingleLineEdit(this, "TMST");
		oCCbtnBrowserNuluj = new PushButton(this, POMOCNE.InterestWindow1Controls.UROK1OKNO_BTNBROWSERNULUJ, __Usual._NIL, __Usual._NIL, "BrowserNuluj");
		oDCtxtCiskon1 = new FixedText(this, POMOCNE.InterestWindow1Controls.UROK1OKNO_TXTCISKON1, __Usual._NIL, __Usual._NIL, "txtCiskon1");
		oDCtxtCiskon2 = new FixedText(this, POMOCNE.InterestWindow1Controls.UROK1OKNO_TXTCISKON2, __Usual._NIL, __Usual._NIL, "txtCiskon2");
		oDCindurok = new ComboBox(this, POMOCNE.InterestWindow1Controls.UROK1OKNO_INDUROK);
		CoefficientButton = new PushButton(this, 0, __Usual._NIL, __Usual._NIL, "CoefficientButton");
		oDCtxtCiskon3 = new FixedText(this, POMOCNE.InterestWindow1Controls.UROK1OKNO_TXTCISKON3, __Usual._NIL, __Usual._NIL, "txtCiskon3");
		SecondSymbolEdit = new SingleLineEdit(this, "KS1");
		oDCsumaspl = new SingleLineEdit(this, POMOCNE.InterestWindow1Controls.UROK1OKNO_SUMASPL);
		oDCsumauhr = new SingleLineEdit(this, POMOCNE.InterestWindow1Controls.UROK1OKNO_SUMAUHR);
		SecondSurnameLabel = new FixedText(this, 0, __Usual._NIL, __Usual._NIL, "SecondSurnameLabel");
		ThirdSurnameLabel = new FixedText(this, 0, __Usual._NIL, __Usual._NIL, "ThirdSurnameLabel");
		// The record browser's columns are added by late-bound AddColumn calls, in this order.
		// Each is 10 wide, bound to its column symbol and also kept in its own field.
		XSharp.RT.Functions.Send(Browser, "AddColumn", oDBRODCIS = new DataColumn(10, new __Symbol("RODCIS")));
		XSharp.RT.Functions.Send(Browser, "AddColumn", oDBRODCIS1 = new DataColumn(10, new __Symbol("RODCIS1")));
		XSharp.RT.Functions.Send(Browser, "AddColumn", SecondSymbolColumn = new DataColumn(10, new __Symbol("KS1")));
		XSharp.RT.Functions.Send(Browser, "AddColumn", SurnameColumn = new DataColumn(10, new __Symbol("PRIEZVISKO")));
		XSharp.RT.Functions.Send(Browser, "AddColumn", oDBPRAV = new DataColumn(10, new __Symbol("PRAV")));
		XSharp.RT.Functions.Send(Browser, "AddColumn", oDBSUMAPEN = new DataColumn(10, new __Symbol("SUMAPEN")));
		XSharp.RT.Functions.Send(Browser, "AddColumn", oDBULAVA = new DataColumn(10, new __Symbol("ULAVA")));
		XSharp.RT.Functions.Send(Browser, "AddColumn", PaidAmountColumn = new DataColumn(10, new __Symbol("UHRADY")));
		XSharp.RT.Functions.Send(Browser, "AddColumn", BalanceColumn = new DataColumn(10, new __Symbol("ZVYSOK")));
		XSharp.RT.Functions.Send(Browser, "AddColumn", oDBROKSPL = new DataColumn(10, new __Symbol("ROKSPL")));
		XSharp.RT.Functions.Send(Browser, "AddColumn", oDBDATPREP = new DataColumn(10, new __Symbol("DATPREP")));
		XSharp.RT.Functions.Send(Browser, "AddColumn", NoteColumn = new DataColumn(10, new __Symbol("POZN")));
		// Menu and PostInit come last, once every control and column exists.
		Menu = new Z1_UPDATEMENU();
		PostInit(x);
	}

	/// <summary>The edit form (opened with the list as uExtra, without a server of its own) works on the list's row: its commands read the list's server.</summary>
	public override __Usual Server { get => base.Server.IsNil && oAktBrowser != null ? XSharp.RT.Functions.IVarGet(oAktBrowser, "Server") : base.Server; set => base.Server = value; }

	/// <summary>Fills the form from the current row of the list the record is edited from.</summary>
	public virtual __Usual NaplnOkno(params __Usual[] x) => POMOCNE.Functions.NaplnOknoZoServera(this, XSharp.RT.Functions.IVarGet(oAktBrowser, "Server"));

	/// <summary>The instalments of the plan the interest belongs to (rodcis, pov_rodcis): G_SUMASPL, P_DATSPL1..12 and, with lShow, the list of them.</summary>
	[ClipperCallingConvention(new string[] { "show" })]
	public virtual __Usual NaplSplView(params __Usual[] x)
	{
		// The show flag defaults to true when it is omitted or NIL. The rodcis and pov_rodcis
		// edits select the plan.
		string[] a = POMOCNE.Functions.NaplnSplatky(oDCsplview, oDCRODCIS.Value, oDCpov_rodcis.Value, x.Length == 0 || x[0].IsNil || (bool)x[0]);
		// When no plan is found, returns false and leaves P_DATSPL1 to P_DATSPL12 as they were.
		if (a == null) return false;
		// The first twelve entries become P_DATSPL1 to P_DATSPL12 in order, so the returned array
		// must hold at least twelve.
		P_DATSPL1 = a[0]; P_DATSPL2 = a[1]; P_DATSPL3 = a[2]; P_DATSPL4 = a[3]; P_DATSPL5 = a[4]; P_DATSPL6 = a[5];
		P_DATSPL7 = a[6]; P_DATSPL8 = a[7]; P_DATSPL9 = a[8]; P_DATSPL10 = a[9]; P_DATSPL11 = a[10]; P_DATSPL12 = a[11];
		return true;
	}

	/// <summary>The instalment, payment and overpayment lists of the record: ZobrazViewSplatky([lShow, x, lOznam]).</summary>
	[ClipperCallingConvention(new string[] { "show", "IndIbaZostava", "ShowOznam" })]
	public virtual __Usual ZobrazViewSplatky(params __Usual[] x)
	{
		// Only the first argument is read, and an omitted or NIL one means show.
		__Usual lShow = x.Length == 0 || x[0].IsNil ? (__Usual)true : x[0];
		// The three lists are filled in this order with the same flag. Their results are not
		// checked, so the method returns true either way.
		NaplSplView(lShow);
		NaplnUhrView(lShow);
		NaplnPreplatkyView(lShow);
		return true;
	}

	/// <summary>The columns of the per-instalment grid over auData (auStruct).</summary>
	public virtual __Usual ZadefinujbBrowser(params __Usual[] x)
	{
		// The grid's server wraps auStruct and the shared auData, the same array ZapisPenale
		// appends rows to.
		var oServer = new bTools.bServer.bArrayServer(auStruct, Global.Functions.auData);
		oDCbBrowser1.Use(oServer);
		// Counts only the columns actually added, so positions stay consecutive after idbrowser is
		// skipped: with fields idbrowser, a and b, a gets 0 and b gets 1.
		int nPoz = 0;
		foreach (__Usual uPole in auStruct)
		{
			__Array aPole = uPole;
			string cMeno = XSharp.RT.Functions.AsString(aPole[0]);
			// idbrowser is matched in any letter case and gets no column.
			if (XSharp.RT.Functions.__StringEquals(XSharp.Core.Functions.Lower(cMeno), "idbrowser")) continue;
			var oStlpec = new bTools.bBrowser.bDataColumn(oDCbBrowser1, oServer, new __Symbol(cMeno));
			// Passes the structure entry's second and third elements on as they stand.
			DoplnColumn(nPoz++, cMeno, aPole[1], aPole[2], oStlpec);
		}
		return true;
	}

	/// <summary>
	/// Switches the window to its form layout.
	/// </summary>
	public virtual __Usual Rôzne_Obraz(params __Usual[] x)
	{
		ViewAs(FormFieldSymbols._formview);
		return this;
	}

	/// <summary>
	/// Switches the window to its row layout.
	/// </summary>
	public virtual __Usual Rôzne_Riadok(params __Usual[] x)
	{
		ViewAs(FormFieldSymbols._browseview);
		return this;
	}

	/// <summary>The interest of one part of an instalment: VypocetPenale({datspl, nDni, nZoSumy, @nSadzbaECB, @nSadzba, @nUrok[, x]}); the rate is the fixed sanction rate of the ECB table, else four times the ECB rate (at least 15 from 2010).</summary>
	public virtual __Usual VypocetPenale(params __Usual[] x)
	{
		// Accepts either one array, whose slots 3 to 5 receive the results, or the six values as
		// separate arguments. With an array it works on a copy, so the results are copied back at
		// the end.
		__Usual[] a = x.Length == 1 && x[0].IsArray ? System.Linq.Enumerable.ToArray((__Array)x[0]) : x;
		__Date dSplatnost = a[0];
		// aECB[1] starts at 0. A positive value there after ZistiSadzbuECB is used as the rate as
		// it stands.
		__Usual[] aECB = { dSplatnost, 0.0 };
		double nECB = (double)POMOCNE.Functions.ZistiSadzbuECB(aECB);
		// Otherwise the rate is four times the ECB rate: ECB 2.5 gives 10.
		double nSadzba = (double)aECB[1] > 0 ? (double)aECB[1] : nECB * 4;
		// The floor applies only without a fixed rate and only for due dates from 1 January 2010.
		// For example, ECB 1 gives 4, which is raised to 15, and the reported ECB rate becomes
		// 3.75, a quarter of 15.
		if ((double)aECB[1] <= 0 && dSplatnost >= XSharp.RT.Functions.CToD("01.01.2010") && nSadzba < 15)
		{
			nSadzba = 15;
			nECB = 3.75;
		}
		// Days in the due date's year, times 100 because the rates are percentages: 36500, or
		// 36600 in a leap year.
		int nDniRoka = new System.DateTime(XSharp.RT.Functions.Year(dSplatnost), 12, 31).DayOfYear * 100;
		a[3] = nECB;
		a[4] = nSadzba;
		// Interest is amount times rate times days divided by nDniRoka, then rounded by ZaokrSamo
		// with GZaokrSankcnyUrokRiadok. For example, 1000 at 15 for 30 days in 2023 gives 1000 x
		// 15 x 30 / 36500, about 12.33, before that rounding.
		a[5] = DialogUtils.Functions.ZaokrSamo(Global.Functions.GZaokrSankcnyUrokRiadok, (double)a[2] * nSadzba * (double)a[1] / nDniRoka);
		// Copies the three results into the caller's array, which the copy made at the start would
		// otherwise hide.
		if (x.Length == 1 && x[0].IsArray) for (int i = 3; i <= 5; i++) ((__Array)x[0])[i] = a[i];
		// Returns the window; the results travel in the array.
		return this;
	}

	/// <summary>One row of the per-instalment grid (auData): ZapisPenale(nDni, nZoSumy, cSplatka, dUhrady, dSplatnosti, nUhrada, dPovSplatnosti, dPrepoctu) with its interest.</summary>
	[ClipperCallingConvention(new string[] { "dni", "zo_sumy", "i_spl", "datuhr", "datspl", "sumauhr", "pov_datspl", "act_dat" })]
	public virtual __Usual ZapisPenale(params __Usual[] x)
	{
		// Laid out as VypocetPenale expects: due date, days, amount, then the ECB rate, the rate
		// and the interest, all starting at 0.
		__Usual[] aVypocet = { x[4], x[0], x[1], 0.0, 0.0, 0.0 };
		// Interest is computed only for a positive day count and a non-empty due date. Otherwise
		// the row is still written, with zeros in the three result slots.
		if ((int)x[0] > 0 && !XSharp.RT.Functions.Empty(x[4])) VypocetPenale(aVypocet);
		// Dates become DToC text and other values go through AsString, so an empty or text date
		// passes through as a string.
		__Usual Datum(__Usual d) => d.IsDate ? (__Usual)XSharp.RT.Functions.DToC(d) : XSharp.RT.Functions.AsString(d);
		// The row number is the current length plus one, counting from 1. The row holds number,
		// instalment, amount, due date, paid amount, payment date, days, ECB rate, rate and
		// interest, in that order.
		Global.Functions.auData.Add(new __Array(Global.Functions.auData.Length + 1, x[2], x[1], Datum(x[4]), x[5], Datum(x[3]), x[0], aVypocet[3], aVypocet[4], aVypocet[5]));
		// the row is kept in the record's interest rows (vla_tmst), which the total (AutPrepocetSplatky) and the list (NaplnauData) read;
		// it is '_INS' until the record is saved (UpdateOkno sets the year, Opustiť deletes it)
		var oStmt = new SQLStatement("insert into " + (P_IbaZostava ? "urok_browser_talmelor" : P_UROK1_PENALE1 == "penale1" ? Global.Functions.G_PENALE_BROWSER : Global.Functions.G_UROK_BROWSER)
			+ " (vla_tmst, rodcis, priezvisko, ks, indurok, i_splatka, zo_sumy, datspl, uhrspl, datuhr, dni, dsadzba, vsadzba, urok, rok) values (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, '_INS')", Global.Functions.oSpojenie1);
		// The target table is urok_browser_talmelor when P_IbaZostava is set. Otherwise it is the
		// penalty browser table when P_UROK1_PENALE1 is "penale1", else the interest browser
		// table. vla_tmst comes from the TMST edit and ks from ZistiKS.
		oStmt.Execute(XSharp.RT.Functions.AsString(TimestampEdit.Value), oDCRODCIS.Value, XSharp.RT.Functions.AsString(SurnameEdit.Value), ZistiKS(), XSharp.RT.Functions.AsString(oDCindurok.Value),
			XSharp.RT.Functions.AsString(x[2]), x[1], Datum(x[4]), x[5], Datum(x[3]), x[0], aVypocet[3], aVypocet[4], aVypocet[5]);
		// Returns this row's interest, which is 0 when it was not computed.
		return aVypocet[5];
	}

	/// <summary>The fee code of the record (its ks), else the fee shown.</summary>
	public virtual __Usual ZistiKS(params __Usual[] x) => XSharp.RT.Functions.Empty(SymbolEdit.Value) ? (__Usual)Global.Functions.G_INDKS[0] : XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.AsString(SymbolEdit.Value));
}
