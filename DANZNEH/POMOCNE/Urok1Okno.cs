/*
 * Provides an X# data-entry window that edits one record at a time from a browser's server,
 * keeping references to its controls and exposing its form fields as properties. The properties
 * send every read and write through FIELDGET and FIELDPUT with a symbol from FormFieldSymbols, so
 * the window's data binding decides where the values go. _Dopredu moves to the next record. When
 * BolaZmena is set, it first checks the dates, writes the window back with UpdateOkno and commits
 * through the owner. It then skips the server held by oAktBrowser and either refills the window
 * with NaplnOkno or steps back at end of file. OpenSadzbaEcbWindow opens a separate PnlSadzbaECB
 * panel built with this window.
 */
using XSharp;
using VO;

public partial class Urok1Okno : DataWindow
{
	/// <summary>
	/// Of the controls declared below, _Dopredu reads only the Value of oDCsumapen, oDCDATPREP,
	/// oDCdatum_od, oDCdatstorno and oDCulava. The data columns are not touched by the methods of
	/// this part.
	/// </summary>
	protected DataColumn oDBRODCIS;
	protected DataColumn oDBRODCIS1;
	protected DataColumn SecondSymbolColumn;
	protected DataColumn SurnameColumn;
	protected DataColumn oDBPRAV;
	protected DataColumn oDBSUMAPEN;
	protected DataColumn oDBULAVA;
	protected DataColumn PaidAmountColumn;
	protected DataColumn BalanceColumn;
	protected DataColumn oDBROKSPL;
	protected DataColumn oDBDATPREP;
	protected DataColumn NoteColumn;
	protected FixedText SurnameLabel;
	protected FixedText oDCSC_RODCIS;
	protected FixedText SymbolLabel;
	protected SingleLineEdit oDCRODCIS;
	protected SingleLineEdit oDCrodcis1;
	protected SingleLineEdit SurnameEdit;
	protected SingleLineEdit SymbolEdit;
	protected SingleLineEdit oDCpov_rodcis;
	protected SingleLineEdit oDCDATPREP;
	protected CheckBox RightCheckBox;
	protected GroupBox oDCGroupBox2;
	protected SingleLineEdit oDCpovpenale;
	protected SingleLineEdit oDCsumapen;
	protected SingleLineEdit oDCuhrady;
	protected FixedText oDCFixedText6;
	protected SingleLineEdit BalanceEdit;
	protected FixedText oDCFixedText7;
	protected ComboBox NoteCombo;
	protected FixedText oDCFixedText10;
	protected ListView oDCsplview;
	protected ListView PaymentListView;
	protected GroupBox oDCGroupBox3;
	protected ListView oDCpreplview;
	protected FixedText oDCFixedText8;
	protected FixedText oDCFixedText9;
	protected FixedText oDCFixedText11;
	protected FixedText oDCFixedText12;
	protected PushButton oCCbtnstorno;
	protected FixedText oDCtxtUpozornenie1;
	protected CheckBox oDCAUTPREPOCET;
	protected CheckBox oDCmanprepocet;
	protected CheckBox oDCnulujpenale;
	protected CheckBox DoubleRateCheck;
	protected CheckBox oDCpol_sadzba;
	protected CheckBox oDCIbaUhradene;
	protected SingleLineEdit oDCdatstorno;
	protected SingleLineEdit oDCulava;
	protected SingleLineEdit oDChromadny;
	protected PushButton RateEcbButton;
	protected FixedText oDCtxtUpozornenie;
	protected FixedText DecisionNumberLabel;
	protected SingleLineEdit oDCciskon;
	protected SingleLineEdit DecisionNumberEdit;
	protected FixedText oDCtxtDatrozh;
	protected SingleLineEdit DecisionDateEdit;
	protected FixedText oDCtxtCiskon;
	protected SingleLineEdit oDCrokspl;
	protected SingleLineEdit oDCdatum_od;
	protected SingleLineEdit oDCi_splatka;
	protected SingleLineEdit oDCzo_sumy;
	protected SingleLineEdit oDCdatspl;
	protected SingleLineEdit oDCuhrspl;
	protected SingleLineEdit PaymentDateEdit;
	protected SingleLineEdit DaysEdit;
	protected SingleLineEdit DoubleRateEdit;
	protected SingleLineEdit HigherRateEdit;
	protected SingleLineEdit oDCurok;
	protected bTools.bBrowser.bBrowser oDCbBrowser1;
	protected PushButton oCCbtnBrowserVymazat;
	protected PushButton oCCbtnBrowserUpravit;
	protected PushButton oCCbtnBrowserOpustit;
	protected PushButton oCCbtnBrowserPridat;
	protected PushButton oCCbtnBrowserOK;
	protected SingleLineEdit oDCidbrowser;
	protected SingleLineEdit TimestampEdit;
	protected PushButton oCCbtnBrowserNuluj;
	protected FixedText oDCtxtCiskon1;
	protected FixedText oDCtxtCiskon2;
	protected ComboBox oDCindurok;
	protected PushButton CoefficientButton;
	protected FixedText oDCtxtCiskon3;
	protected SingleLineEdit SecondSymbolEdit;
	protected SingleLineEdit oDCsumaspl;
	protected SingleLineEdit oDCsumauhr;
	protected FixedText SecondSurnameLabel;
	protected FixedText ThirdSurnameLabel;
	protected string SymbolFor2012;
	/// <summary>
	/// BolaZmena gates _Dopredu. When it is true, the date checks, UpdateOkno and the owner's
	/// commit run before the move. When it is false, the window moves to the next record without
	/// saving anything.
	/// </summary>
	protected bool BolaZmena;
	/// <summary>
	/// oAktBrowser is used late-bound. _Dopredu expects it to expose a "server" property that
	/// answers skip and EOF, and it also passes oAktBrowser to StavRiadok.
	/// </summary>
	protected object oAktBrowser;
	protected string P_DATSPL1;
	protected string P_DATSPL2;
	protected string P_DATSPL3;
	protected string P_DATSPL4;
	protected string P_DATSPL5;
	protected string P_DATSPL6;
	protected string P_DATSPL7;
	protected string P_DATSPL8;
	protected string P_DATSPL9;
	protected string P_DATSPL10;
	protected string P_DATSPL11;
	protected string P_DATSPL12;
	protected string P_BUF;
	protected string P_DatumOdoslania;
	public bool P_IbaUhradene;
	public bool P_IbaNeuhradene;
	public bool P_IbaNenulovyZvysok;
	public bool P_IbaZostava;
	public bool DoubleRateFilter;
	public string P_InsertTimestamp;
	protected __Float P_SPL_PREPLATOK;
	protected __Array auStruct;
	protected object oZobrazDoklad;
	protected int P_VIEW_RODCIS;
	protected int P_VIEW_POVRODCIS;
	protected int P_VIEW_RODCIS1;
	protected int P_BROWSER_RODCIS;
	protected int P_BROWSER_POVRODCIS;
	protected int P_BROWSER_RODCIS1;
	protected __Float RateCoefficient;
	protected string P_POV_DATSPL1;
	protected string P_POV_DATSPL2;
	protected string P_POV_DATSPL3;
	protected string P_POV_DATSPL4;
	protected string P_POV_DATSPL5;
	protected string P_POV_DATSPL6;
	protected string P_POV_DATSPL7;
	protected string P_POV_DATSPL8;
	protected string P_POV_DATSPL9;
	protected string P_POV_DATSPL10;
	protected string P_POV_DATSPL11;
	protected string P_POV_DATSPL12;
	public string P_UROK1_PENALE1;
	public bool P_chkDoklady;

	/// <summary>
	/// Each property from here on wraps FIELDGET and FIELDPUT with one FormFieldSymbols entry.
	/// Reading DATPREP, for example, returns whatever the bound field currently holds as a __Usual,
	/// and assigning to it writes through the same mechanism rather than to a backing field.
	/// </summary>
	public virtual __Usual AUTPREPOCET { get { return FIELDGET(FormFieldSymbols._autprepocet); } set { FIELDPUT(FormFieldSymbols._autprepocet, value); } }
	public virtual __Usual ciskon { get { return FIELDGET(FormFieldSymbols._ciskon); } set { FIELDPUT(FormFieldSymbols._ciskon, value); } }
	public virtual __Usual DecisionNumber { get { return FIELDGET(FormFieldSymbols._cisrozh); } set { FIELDPUT(FormFieldSymbols._cisrozh, value); } }
	public virtual __Usual DATPREP { get { return FIELDGET(FormFieldSymbols._datprep); } set { FIELDPUT(FormFieldSymbols._datprep, value); } }
	public virtual __Usual DATROZH { get { return FIELDGET(FormFieldSymbols._datrozh); } set { FIELDPUT(FormFieldSymbols._datrozh, value); } }
	public virtual __Usual datspl { get { return FIELDGET(FormFieldSymbols._datspl); } set { FIELDPUT(FormFieldSymbols._datspl, value); } }
	public virtual __Usual datstorno { get { return FIELDGET(FormFieldSymbols._datstorno); } set { FIELDPUT(FormFieldSymbols._datstorno, value); } }
	public virtual __Usual datuhr { get { return FIELDGET(FormFieldSymbols._datuhr); } set { FIELDPUT(FormFieldSymbols._datuhr, value); } }
	public virtual __Usual datum_od { get { return FIELDGET(FormFieldSymbols._datum_od); } set { FIELDPUT(FormFieldSymbols._datum_od, value); } }
	public virtual __Usual Days { get { return FIELDGET(FormFieldSymbols.Days); } set { FIELDPUT(FormFieldSymbols.Days, value); } }
	public virtual __Usual DoubleRate { get { return FIELDGET(FormFieldSymbols._dsadzba); } set { FIELDPUT(FormFieldSymbols._dsadzba, value); } }
	public virtual __Usual DoubleRateFlag { get { return FIELDGET(FormFieldSymbols._dvoj_sadzba); } set { FIELDPUT(FormFieldSymbols._dvoj_sadzba, value); } }
	public virtual __Usual hromadny { get { return FIELDGET(FormFieldSymbols._hromadny); } set { FIELDPUT(FormFieldSymbols._hromadny, value); } }
	public virtual __Usual i_splatka { get { return FIELDGET(FormFieldSymbols._i_splatka); } set { FIELDPUT(FormFieldSymbols._i_splatka, value); } }
	public virtual __Usual IbaUhradene { get { return FIELDGET(FormFieldSymbols._ibauhradene); } set { FIELDPUT(FormFieldSymbols._ibauhradene, value); } }
	public virtual __Usual idbrowser { get { return FIELDGET(FormFieldSymbols._idbrowser); } set { FIELDPUT(FormFieldSymbols._idbrowser, value); } }
	public virtual __Usual indurok { get { return FIELDGET(FormFieldSymbols._indurok); } set { FIELDPUT(FormFieldSymbols._indurok, value); } }
	public virtual __Usual Symbol { get { return FIELDGET(FormFieldSymbols._ks); } set { FIELDPUT(FormFieldSymbols._ks, value); } }
	public virtual __Usual SecondSymbol { get { return FIELDGET(FormFieldSymbols._ks1); } set { FIELDPUT(FormFieldSymbols._ks1, value); } }
	public virtual __Usual manprepocet { get { return FIELDGET(FormFieldSymbols._manprepocet); } set { FIELDPUT(FormFieldSymbols._manprepocet, value); } }
	public virtual __Usual nulujpenale { get { return FIELDGET(FormFieldSymbols._nulujpenale); } set { FIELDPUT(FormFieldSymbols._nulujpenale, value); } }
	public virtual __Usual HalfRate { get { return FIELDGET(FormFieldSymbols._pol_sadzba); } set { FIELDPUT(FormFieldSymbols._pol_sadzba, value); } }
	public virtual __Usual pov_rodcis { get { return FIELDGET(FormFieldSymbols._pov_rodcis); } set { FIELDPUT(FormFieldSymbols._pov_rodcis, value); } }
	public virtual __Usual povpenale { get { return FIELDGET(FormFieldSymbols._povpenale); } set { FIELDPUT(FormFieldSymbols._povpenale, value); } }
	public virtual __Usual Note { get { return FIELDGET(FormFieldSymbols._pozn); } set { FIELDPUT(FormFieldSymbols._pozn, value); } }
	public virtual __Usual PRAV { get { return FIELDGET(FormFieldSymbols.ClientRight); } set { FIELDPUT(FormFieldSymbols.ClientRight, value); } }
	public virtual __Usual PRIEZVISKO { get { return FIELDGET(FormFieldSymbols._priezvisko); } set { FIELDPUT(FormFieldSymbols._priezvisko, value); } }
	public virtual __Usual RODCIS { get { return FIELDGET(FormFieldSymbols._rodcis); } set { FIELDPUT(FormFieldSymbols._rodcis, value); } }
	public virtual __Usual rodcis1 { get { return FIELDGET(FormFieldSymbols._rodcis1); } set { FIELDPUT(FormFieldSymbols._rodcis1, value); } }
	public virtual __Usual rokspl { get { return FIELDGET(FormFieldSymbols._rokspl); } set { FIELDPUT(FormFieldSymbols._rokspl, value); } }
	public virtual __Usual sumapen { get { return FIELDGET(FormFieldSymbols._sumapen); } set { FIELDPUT(FormFieldSymbols._sumapen, value); } }
	public virtual __Usual sumaspl { get { return FIELDGET(FormFieldSymbols._sumaspl); } set { FIELDPUT(FormFieldSymbols._sumaspl, value); } }
	public virtual __Usual sumauhr { get { return FIELDGET(FormFieldSymbols._sumauhr); } set { FIELDPUT(FormFieldSymbols._sumauhr, value); } }
	public virtual __Usual Timestamp { get { return FIELDGET(FormFieldSymbols._tmst); } set { FIELDPUT(FormFieldSymbols._tmst, value); } }
	public virtual __Usual Payments { get { return FIELDGET(FormFieldSymbols.Payments); } set { FIELDPUT(FormFieldSymbols.Payments, value); } }
	public virtual __Usual InstallmentPayment { get { return FIELDGET(FormFieldSymbols._uhrspl); } set { FIELDPUT(FormFieldSymbols._uhrspl, value); } }
	public virtual __Usual ulava { get { return FIELDGET(FormFieldSymbols._ulava); } set { FIELDPUT(FormFieldSymbols._ulava, value); } }
	public virtual __Usual Interest { get { return FIELDGET(FormFieldSymbols._urok); } set { FIELDPUT(FormFieldSymbols._urok, value); } }
	public virtual __Usual HigherRate { get { return FIELDGET(FormFieldSymbols._vsadzba); } set { FIELDPUT(FormFieldSymbols._vsadzba, value); } }
	public virtual __Usual zo_sumy { get { return FIELDGET(FormFieldSymbols._zo_sumy); } set { FIELDPUT(FormFieldSymbols._zo_sumy, value); } }
	public virtual __Usual Balance { get { return FIELDGET(FormFieldSymbols.Remainder); } set { FIELDPUT(FormFieldSymbols.Remainder, value); } }

	/// <summary>
	/// Creates the rate panel with this window passed to its constructor and replaces the global
	/// oMainWindow with it. It then places the panel at (50,50), turns off its system menu and
	/// minimize box through late-bound sends, shows it and returns NIL.
	/// </summary>
	public virtual __Usual OpenSadzbaEcbWindow(params __Usual[] x)
	{
		Global.Functions.oMainWindow = new PnlSadzbaECB(this);
		XSharp.RT.Functions.IVarPut(Global.Functions.oMainWindow, "Origin", new VO.Point(50, 50));
		XSharp.RT.Functions.Send(Global.Functions.oMainWindow, "EnableSystemMenu", false);
		XSharp.RT.Functions.Send(Global.Functions.oMainWindow, "EnableMinBox", false);
		XSharp.RT.Functions.Send(Global.Functions.oMainWindow, "show");
		return __Usual._NIL;
	}

	/// <summary>
	/// Advances the window to the next record and returns NIL on every path. A failed date check
	/// returns early, before any save or skip, so the user stays on the current record with the
	/// message shown.
	/// </summary>
	public virtual __Usual _Dopredu(params __Usual[] x)
	{
		// Shows an info text in the global oHodinyOkno window while the method runs. Each exit
		// path below sends Hide to it; the validation exits hide it before showing their message.
		XSharp.RT.Functions.Send(Global.Functions.oHodinyOkno, "Info", "     >>", " ");
		if (BolaZmena)
		{
			// Kontrola dátumov prepočtu a úľavy
			if (oDCsumapen.Value > 0)
			{
				// These date checks run only when the sumapen control holds a value above zero;
				// with zero or less, the record is saved without them. CToD("") yields an empty
				// date, so this comparison catches a blank DATPREP.
				if (__Usual.__InexactEquals(oDCDATPREP.Value, XSharp.RT.Functions.CToD("")))
				{
					XSharp.RT.Functions.Send(Global.Functions.oHodinyOkno, "Hide");
					DialogUtils.Functions.OZT("Chyba", "Nezadaný dátum prepočtu");
					return __Usual._NIL;
				}
				// CToD parses "01.01.1900" under the runtime's current date format. A DATPREP such
				// as 31.12.1899 compares lower and is rejected, with the entered date shown in the
				// message.
				if ((__Date)oDCDATPREP.Value < XSharp.RT.Functions.CToD("01.01.1900"))
				{
					XSharp.RT.Functions.Send(Global.Functions.oHodinyOkno, "Hide");
					DialogUtils.Functions.OZT(XSharp.RT.Functions.DToC((__Date)oDCDATPREP.Value), "Nesprávny dátum");
					return __Usual._NIL;
				}
				// datum_od is optional. An empty value fails the Empty test on the left, and the
				// && short-circuits, so a blank value is never cast or compared.
				if (!XSharp.RT.Functions.Empty(oDCdatum_od.Value) && (__Date)oDCdatum_od.Value < XSharp.RT.Functions.CToD("01.01.1900"))
				{
					XSharp.RT.Functions.Send(Global.Functions.oHodinyOkno, "Hide");
					DialogUtils.Functions.OZT(XSharp.RT.Functions.DToC((__Date)oDCdatum_od.Value), "Nesprávny dátum");
					return __Usual._NIL;
				}
				// A storno date is required only when ulava is non-zero. Ulava 0 with no date
				// passes, and so does any filled date whatever ulava holds.
				if (__Usual.__InexactEquals(oDCdatstorno.Value, __Date.NullDate()) && __Usual.__InexactNotEquals(oDCulava.Value, 0))
				{
					XSharp.RT.Functions.Send(Global.Functions.oHodinyOkno, "Hide");
					DialogUtils.Functions.OZT("Upozornenie", "Nezadaný dátum storna/úľavy");
					return __Usual._NIL;
				}
			}
			// Reached when BolaZmena is set and either sumapen is not positive or every date check
			// passed. The window's values go back through UpdateOkno before menu item 14181 is
			// disabled and the owner receives commit.
			UpdateOkno();
			XSharp.RT.Functions.Send(this.Menu, "DisableItem", 14181);
			XSharp.RT.Functions.Send(this.Owner, "commit");
		}
		// The skip runs whether or not anything was saved, moving the server one record forward.
		XSharp.RT.Functions.Send(XSharp.RT.Functions.IVarGet(oAktBrowser, "server"), "skip");
		XSharp.RT.Functions.Send(Global.Functions.oHodinyOkno, "Hide");
		// EOF is read after the skip; true means the server has moved past its last record.
		bool eof = XSharp.RT.Functions.IVarGet(__Usual.ToObject(XSharp.RT.Functions.IVarGet(oAktBrowser, "server")), "EOF");
		if (eof)
		{
			// Stepping back one record leaves the server on the last record, which the window
			// still shows, and the tone signals that there is no next record. NaplnOkno is not
			// called here, so the displayed values stay as they were.
			XSharp.RT.Functions.Send(XSharp.RT.Functions.IVarGet(oAktBrowser, "server"), "skip", -1);
			XSharp.RT.Functions.Tone(100u, 3u);
		}
		else
		{
			// Refills the controls from the new current record, then passes the browser to
			// StavRiadok wrapped in a __Usual.
			NaplnOkno();
			this.StavRiadok(new __Usual(oAktBrowser));
		}
		return __Usual._NIL;
	}
}
