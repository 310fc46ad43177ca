/*
 * Sets up W_OdpadyPrinomex, a data window that edits one record and lists its household. The
 * constructor creates every control on its CouncilFormControls ID, hides OK and Opustiť, takes a
 * calling list's server when opened without one, and calls PostInit. PostInit defines the list's
 * columns, runs the shared PostInitPoplatku, and then fills the list from the bound record's tmst.
 * The menu, validation and OK handlers only forward this window to shared functions, so the rules
 * for new, edited and saved records live there.
 */
using XSharp;
using XSharp.Internal;

public partial class W_OdpadyPrinomex : VO.DataWindow
{
	/// <summary>
	/// Only oDCdatnar1 gets a FieldSpec below; every other edit keeps the control's default
	/// handling of its text.
	/// </summary>
	private VO.SingleLineEdit oDCulica, oDCpriezv1, oDCmeno1, oDCdatnar1, oDCrc, oDCpoznamka, oDCulica1, oDCidzoznam, oDCtmst, oDCpovpopl, oDCpoplatok, oDCdatstorno, oDCulava, oDCrodcis1, oDCpocet, oDCstolicky, oDCod1, oDCdo1, oDCDATVYST, oDCPOZN, oDCtyp_odpad, oDCdruhnadoby, oDCP_DAN, oDCpoplnadoba, oDCtxtpocet, oDCtxtvyvozov, oDCtxtnadob, oDCtxtobjem;
	/// <summary>
	/// Starts with no columns; PostInit adds them before NaplnZoznam fills the list, so those two
	/// steps must keep that order.
	/// </summary>
	private VO.ListView oDCZoznamView;
	private VO.PushButton oCCbtnPridat, oCCbtnVymazat, oCCbtnUpravit, oCCbtnOK, oCCbtnOpustit, oCCbtnstorno, oCCbtnAktualizuj, oCCbtnNuluj;
	private VO.FixedText oDCFixedText21, oDCFixedText22, oDCFixedText24;
	private VO.CheckBox oDCkorekcia;

	[ClipperCallingConvention(new string[] { "oWindow", "iCtlID", "oServer", "uExtra" })]
	public W_OdpadyPrinomex(params __Usual[] x) : base(x)
	{
		oDCulica = new VO.SingleLineEdit(this, Z23_pelnevik.CouncilFormControls.W_ODPADYPRINOMEX_ULICA);
		oDCpriezv1 = new VO.SingleLineEdit(this, Z23_pelnevik.CouncilFormControls.W_ODPADYPRINOMEX_PRIEZV1);
		oDCmeno1 = new VO.SingleLineEdit(this, Z23_pelnevik.CouncilFormControls.W_ODPADYPRINOMEX_MENO1);
		oDCdatnar1 = new VO.SingleLineEdit(this, Z23_pelnevik.CouncilFormControls.W_ODPADYPRINOMEX_DATNAR1) { FieldSpec = POMOCNE.Functions.DatumSpec };	// the birth date, read as a date by the household commands
		oDCrc = new VO.SingleLineEdit(this, Z23_pelnevik.CouncilFormControls.W_ODPADYPRINOMEX_RC);
		oDCpoznamka = new VO.SingleLineEdit(this, Z23_pelnevik.CouncilFormControls.W_ODPADYPRINOMEX_POZNAMKA);
		oDCulica1 = new VO.SingleLineEdit(this, Z23_pelnevik.CouncilFormControls.W_ODPADYPRINOMEX_ULICA1);
		oDCZoznamView = new VO.ListView(this, Z23_pelnevik.CouncilFormControls.W_ODPADYPRINOMEX_ZOZNAMVIEW);
		oDCidzoznam = new VO.SingleLineEdit(this, Z23_pelnevik.CouncilFormControls.W_ODPADYPRINOMEX_IDZOZNAM);
		oDCtmst = new VO.SingleLineEdit(this, Z23_pelnevik.CouncilFormControls.W_ODPADYPRINOMEX_TMST);
		oCCbtnPridat = new VO.PushButton(this, Z23_pelnevik.CouncilFormControls.W_ODPADYPRINOMEX_BTNPRIDAT);
		oCCbtnVymazat = new VO.PushButton(this, Z23_pelnevik.CouncilFormControls.W_ODPADYPRINOMEX_BTNVYMAZAT);
		oCCbtnUpravit = new VO.PushButton(this, Z23_pelnevik.CouncilFormControls.W_ODPADYPRINOMEX_BTNUPRAVIT);
		oCCbtnNuluj = new VO.PushButton(this, Z23_pelnevik.CouncilFormControls.W_ODPADYPRINOMEX_BTNNULUJ);
		oCCbtnAktualizuj = new VO.PushButton(this, Z23_pelnevik.CouncilFormControls.W_ODPADYPRINOMEX_BTNAKTUALIZUJ);
		oCCbtnOK = new VO.PushButton(this, Z23_pelnevik.CouncilFormControls.W_ODPADYPRINOMEX_BTNOK);
		oCCbtnOpustit = new VO.PushButton(this, Z23_pelnevik.CouncilFormControls.W_ODPADYPRINOMEX_BTNOPUSTIT);
		oCCbtnOK.Hide();	// OK and Opustiť end the change of a member (btnUpravit shows them)
		oCCbtnOpustit.Hide();
		oDCpovpopl = new VO.SingleLineEdit(this, Z23_pelnevik.CouncilFormControls.W_ODPADYPRINOMEX_POVPOPL);
		oDCpoplatok = new VO.SingleLineEdit(this, Z23_pelnevik.CouncilFormControls.W_ODPADYPRINOMEX_POPLATOK);
		oDCdatstorno = new VO.SingleLineEdit(this, Z23_pelnevik.CouncilFormControls.W_ODPADYPRINOMEX_DATSTORNO);
		oDCulava = new VO.SingleLineEdit(this, Z23_pelnevik.CouncilFormControls.W_ODPADYPRINOMEX_ULAVA);
		oDCFixedText21 = new VO.FixedText(this, Z23_pelnevik.CouncilFormControls.W_ODPADYPRINOMEX_FIXEDTEXT21);
		oDCFixedText22 = new VO.FixedText(this, Z23_pelnevik.CouncilFormControls.W_ODPADYPRINOMEX_FIXEDTEXT22);
		oDCFixedText24 = new VO.FixedText(this, Z23_pelnevik.CouncilFormControls.W_ODPADYPRINOMEX_FIXEDTEXT24);
		oCCbtnstorno = new VO.PushButton(this, Z23_pelnevik.CouncilFormControls.W_ODPADYPRINOMEX_BTNSTORNO);
		oDCrodcis1 = new VO.SingleLineEdit(this, Z23_pelnevik.CouncilFormControls.W_ODPADYPRINOMEX_RODCIS1);
		oDCpocet = new VO.SingleLineEdit(this, Z23_pelnevik.CouncilFormControls.W_ODPADYPRINOMEX_POCET);
		oDCstolicky = new VO.SingleLineEdit(this, Z23_pelnevik.CouncilFormControls.W_ODPADYPRINOMEX_STOLICKY);
		oDCod1 = new VO.SingleLineEdit(this, Z23_pelnevik.CouncilFormControls.W_ODPADYPRINOMEX_OD1);
		oDCdo1 = new VO.SingleLineEdit(this, Z23_pelnevik.CouncilFormControls.W_ODPADYPRINOMEX_DO1);
		oDCDATVYST = new VO.SingleLineEdit(this, Z23_pelnevik.CouncilFormControls.W_ODPADYPRINOMEX_DATVYST);
		oDCPOZN = new VO.SingleLineEdit(this, Z23_pelnevik.CouncilFormControls.W_ODPADYPRINOMEX_POZN);
		oDCtyp_odpad = new VO.SingleLineEdit(this, Z23_pelnevik.CouncilFormControls.W_ODPADYPRINOMEX_TYP_ODPAD);
		oDCdruhnadoby = new VO.SingleLineEdit(this, Z23_pelnevik.CouncilFormControls.W_ODPADYPRINOMEX_DRUHNADOBY);
		oDCkorekcia = new VO.CheckBox(this, Z23_pelnevik.CouncilFormControls.W_ODPADYPRINOMEX_KOREKCIA);
		oDCP_DAN = new VO.SingleLineEdit(this, Z23_pelnevik.CouncilFormControls.W_ODPADYPRINOMEX_P_DAN);
		oDCpoplnadoba = new VO.SingleLineEdit(this, Z23_pelnevik.CouncilFormControls.W_ODPADYPRINOMEX_POPLNADOBA);
		oDCtxtpocet = new VO.SingleLineEdit(this, Z23_pelnevik.CouncilFormControls.W_ODPADYPRINOMEX_TXTPOCET);
		oDCtxtvyvozov = new VO.SingleLineEdit(this, Z23_pelnevik.CouncilFormControls.W_ODPADYPRINOMEX_TXTVYVOZOV);
		oDCtxtnadob = new VO.SingleLineEdit(this, Z23_pelnevik.CouncilFormControls.W_ODPADYPRINOMEX_TXTNADOB);
		oDCtxtobjem = new VO.SingleLineEdit(this, Z23_pelnevik.CouncilFormControls.W_ODPADYPRINOMEX_TXTOBJEM);
		// An edit form opened from a list (uExtra) shows the list's record.
		if (x.Length > 3 && x[2].IsNil && __Usual.ToObject(x[3]) is VO.DataWindow oZoznam) Use(oZoznam.Server);
		// Must stay after every control is created and after Use above, because PostInit adds
		// columns to oDCZoznamView and reads tmst from the bound server.
		PostInit(x);
	}

	/// <summary>As PostInitPoplatku; the edit form lists the household of its row (the columns the household commands read), as the Weldator form.</summary>
	public override __Usual PostInit(params __Usual[] x)
	{
		// Each tuple gives a column's field symbol, width and heading, and the columns are added
		// in this order. The _idzoznam column gets width 0 and no heading, so each row carries its
		// idzoznam without a visible title.
		foreach (var (oPole, nSirka, cNadpis) in new[] { (FormControlSymbols._rc, 8, "RČ"), (FormControlSymbols._priezv, 13, "Priezvisko"), (FormControlSymbols._meno, 8, "Meno"),
			(FormControlSymbols._datnar, 8, "Dát. nar."), (FormControlSymbols._ulica, 20, "Ulica"), (FormControlSymbols._poznamka, 30, "Poznámka"), (FormControlSymbols._idzoznam, 0, "") })
			PridajColumn(oDCZoznamView, oPole, nSirka, cNadpis);
		// A false result from the shared setup stops PostInit before the list is filled and is
		// returned to the caller.
		if (!(bool)Lormeza.Functions.PostInitPoplatku(this, x, "[Odpady-oprava]")) return false;
		// PostInit returns NaplnZoznam's result, and the list gets the rows chosen by the tmst of
		// the record this window is bound to.
		return Z23_pelnevik.Functions.NaplnZoznam(FIELDGET(FormControlSymbols._tmst), oDCZoznamView);
	}
	/// <summary>
	/// Both menu commands pass this window to the shared Lormeza functions, which do the work of a
	/// new record or of opening an edit.
	/// </summary>
	public virtual __Usual Rôzne_Nová_veta(params __Usual[] x) => Lormeza.Functions.NovaVeta(this);
	public virtual __Usual Rôzne_Oprava(params __Usual[] x) => Lormeza.Functions.OtvorOpravu(this);
	/// <summary>As the sibling windows: an edit in the edit form marks the record changed (journal on OK); the fee is typed, no file holds a Prinomex rule.</summary>
	public override __Usual PreValidate(params __Usual[] x) => Lormeza.Functions.PreValidateOpravy(this, false);
	/// <summary>
	/// Saving is left to the shared Lormeza.Functions.OK, which receives this window.
	/// </summary>
	public override __Usual OK(params __Usual[] x) => Lormeza.Functions.OK(this);
	/// <summary>
	/// Closing goes through UTILDZN's shared Opustiť, as in W_StocneBeltabex.
	/// </summary>
	public virtual __Usual Opustiť(params __Usual[] x) => UTILDZN.Functions.Opustiť(this);
}
