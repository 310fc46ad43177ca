/*
 * Builds and drives the form for one payer's instalment plan in the splatky table. The constructor
 * creates every control on the window, binds the thirteen instalment and remainder edits to the
 * SPLn and SPLZVYSn columns through Pole, and calls PostInit last. InsSplatkyOkno writes a
 * placeholder row and keeps its timestamp key in P_InsertTimestamp. PrepocetSplatok recomputes the
 * totals from the edits, which it looks up by field name, and raises BolaZmena. EnableSplatky
 * unlocks the plan's edits by control name. When the form has no server of its own, Server and
 * NaplnOkno both go through the window held in oAktBrowser.
 */
using System.Linq;
using XSharp;
using XSharp.Internal;
using VO;

public partial class SplatkyOkno
{
	/// <summary>
	/// The window the form was opened from. Server falls back to its Server when the form's own is
	/// NIL, and NaplnOkno reads its Server directly, so this must be set before NaplnOkno is
	/// called.
	/// </summary>
	protected object oAktBrowser;
	/// <summary>
	/// Raised by PrepocetSplatok each time it rewrites the totals; nothing in this part clears it.
	/// </summary>
	protected bool BolaZmena;
	/// <summary>
	/// Timestamp key of the row InsSplatkyOkno last inserted, the same value it returns; it keeps
	/// its previous value when the insert fails.
	/// </summary>
	public string P_InsertTimestamp;
	/// <summary>
	/// Bound by Pole in the constructor to SPLZVYSOK, PRIEZVISKO and KS. PrepocetSplatok writes the
	/// rounded remainder total into OverpaymentTotal.
	/// </summary>
	protected SingleLineEdit OverpaymentTotal, Surname, SymbolCode;
	/// <summary>
	/// Bound to the PRAV column through the HyperLabel set in the constructor.
	/// </summary>
	protected CheckBox IsActive;
	/// <summary>
	/// The thirteen InstallmentN and InstallmentOverpaymentN pairs are bound to SPLn and SPLZVYSn.
	/// PrepocetSplatok finds them by building the names "Installment" + i and
	/// "InstallmentOverpayment" + i and reading them with IVarGet. Renaming one of these fields or
	/// dropping one of the thirteen therefore breaks the recalculation at run time, not at compile
	/// time.
	/// </summary>
	protected SingleLineEdit Installment1, InstallmentOverpayment1;
	protected SingleLineEdit Installment2, InstallmentOverpayment2;
	protected SingleLineEdit Installment3, InstallmentOverpayment3;
	protected SingleLineEdit Installment4, InstallmentOverpayment4;
	protected SingleLineEdit Installment5, InstallmentOverpayment5;
	protected SingleLineEdit Installment6, InstallmentOverpayment6;
	protected SingleLineEdit Installment7, InstallmentOverpayment7;
	protected SingleLineEdit Installment8, InstallmentOverpayment8;
	protected SingleLineEdit Installment9, InstallmentOverpayment9;
	protected SingleLineEdit Installment10, InstallmentOverpayment10;
	protected SingleLineEdit Installment11, InstallmentOverpayment11;
	protected SingleLineEdit Installment12, InstallmentOverpayment12;
	protected SingleLineEdit Installment13, InstallmentOverpayment13;
	protected SingleLineEdit oDCesplzvys3;
	protected SingleLineEdit oDCesplzvys4;
	protected SingleLineEdit oDCesplzvys5;
	protected SingleLineEdit oDCesplzvys6;
	protected SingleLineEdit oDCesplzvys7;
	protected SingleLineEdit oDCesplzvys8;
	protected SingleLineEdit oDCesplzvys9;
	protected SingleLineEdit oDCesplzvys10;
	protected SingleLineEdit oDCesplzvys11;
	protected SingleLineEdit oDCesplzvys12;
	protected SingleLineEdit oDCesplzvys13;
	protected SingleLineEdit oDCepreplatok;
	protected SingleLineEdit oDCboxeursplatky;
	protected SingleLineEdit oDCetxtPreplatok;
	protected DataColumn oDBCISKON;
	protected SingleLineEdit oDCPOV_RODCIS;
	protected SingleLineEdit oDCID_MCASTI;
	protected FixedText oDCtxtObjekt;
	protected SingleLineEdit oDCSumaByty;
	protected FixedText oDCtxtByty;
	protected SingleLineEdit oDCSumaStavby;
	protected FixedText oDCtxtStavby;
	protected SingleLineEdit oDCSumaPozemky;
	protected FixedText oDCtxtPozemky;
	protected SingleLineEdit oDCSuma_pes;
	protected FixedText oDCtxtPes;
	protected SingleLineEdit oDCSuma_aup;
	protected FixedText oDCtxtAup;
	protected SingleLineEdit oDCSuma_auz;
	protected FixedText oDCtxtAuz;
	/// <summary>
	/// When checked, PrepocetSplatok keeps the remainders as typed instead of recomputing them from
	/// the payments.
	/// </summary>
	protected CheckBox oDCSplatkaBezPrepoctu;
	protected FixedText oDCtxtBezPrepoctu;
	protected SingleLineEdit oDCSumaBSP;
	protected FixedText oDCtxtSumaBSP;
	protected FixedText oDCtxtSumaBSP1;
	protected DataColumn oDBSUMABYTY;
	protected DataColumn oDBSUMASTAVBY;
	protected DataColumn oDBSUMAPOZEMKY;
	protected DataColumn oDBSUMA_PES;
	protected DataColumn oDBSUMA_AUP;
	protected DataColumn oDBSUMA_AUZ;
	protected SingleLineEdit oDCulava;
	protected SingleLineEdit oDCpovspl;
	protected SingleLineEdit oDCdatstorno;
	protected FixedText oDCFixedText27;
	protected FixedText oDCFixedText28;
	protected FixedText oDCFixedText29;
	protected PushButton oCCbtnstorno;
	protected SingleLineEdit oDCPOCET;
	protected SingleLineEdit oDCeSUMA;
	protected FixedText oDCtxtesuma;
	protected SingleLineEdit oDCeuhrady;
	protected FixedText oDCtxteUhrady;
	protected SingleLineEdit oDCesplzvysok;
	protected FixedText oDCtxtesplzvysok;
	protected SingleLineEdit oDCesPL1;
	protected FixedText oDCeSC_SPL1;
	protected SingleLineEdit oDCeSPL2;
	protected FixedText oDCeSC_SPL2;
	protected SingleLineEdit oDCeSPL3;
	protected FixedText oDCeSC_SPL3;
	protected SingleLineEdit oDCeSPL4;
	protected FixedText oDCeSC_SPL4;
	protected SingleLineEdit oDCespl5;
	protected FixedText oDCeSC_SPL5;
	protected SingleLineEdit oDCespl6;
	protected FixedText oDCeSC_SPL6;
	protected SingleLineEdit oDCespl7;
	protected FixedText oDCeSC_SPL7;
	protected SingleLineEdit oDCespl8;
	protected FixedText oDCeSC_SPL8;
	protected SingleLineEdit oDCespl9;
	protected FixedText oDCeSC_SPL9;
	protected SingleLineEdit oDCespl10;
	protected FixedText oDCeSC_SPL10;
	protected SingleLineEdit oDCespl11;
	protected FixedText oDCeSC_SPL11;
	protected SingleLineEdit oDCespl12;
	protected FixedText oDCeSC_SPL12;
	protected SingleLineEdit oDCespl13;
	protected SingleLineEdit oDCesplzvys1;
	protected SingleLineEdit oDCesplzvys2;
	protected SingleLineEdit oDCDATSPL2;
	protected FixedText oDCSC_SPL2;
	protected SingleLineEdit oDCDATSPL3;
	protected FixedText oDCSC_SPL3;
	protected SingleLineEdit oDCDATSPL4;
	protected FixedText oDCSC_SPL4;
	protected SingleLineEdit oDCRODCIS;
	protected SingleLineEdit oDCdatspl5;
	protected FixedText oDCSC_SPL5;
	protected SingleLineEdit oDCdatspl6;
	protected FixedText oDCSC_SPL6;
	protected SingleLineEdit oDCdatspl7;
	protected FixedText oDCSC_SPL7;
	protected SingleLineEdit oDCdatspl8;
	protected FixedText oDCSC_SPL8;
	protected SingleLineEdit oDCdatspl9;
	protected FixedText oDCSC_SPL9;
	protected SingleLineEdit oDCdatspl10;
	protected FixedText oDCSC_SPL10;
	protected SingleLineEdit oDCdatspl11;
	protected FixedText oDCSC_SPL11;
	protected SingleLineEdit oDCdatspl12;
	protected FixedText oDCSC_SPL12;
	protected SingleLineEdit oDCdatspl13;
	protected FixedText oDCSC_SPL13;
	/// <summary>
	/// Receives the sum of the thirteen instalments from PrepocetSplatok, rounded to two decimals.
	/// </summary>
	protected SingleLineEdit oDCSUMA;
	/// <summary>
	/// oDCuhrady and oDCpreplatok are read as text and parsed with Val in PrepocetSplatok, so a
	/// blank field counts as zero there.
	/// </summary>
	protected SingleLineEdit oDCuhrady;
	protected SingleLineEdit oDCpreplatok;
	protected SingleLineEdit oDCDATSPL1;
	protected SingleLineEdit oDCciskon;

	/// <summary>
	/// Late-bound constructor. The four positional arguments reach the base window unchanged in x,
	/// and PostInit receives the same array at the end.
	/// </summary>
	[ClipperCallingConvention(new string[] { "oWindow", "iCtlID", "oServer", "uExtra" })]
	public SplatkyOkno(params __Usual[] x) : base(x)
	{
		Caption = "[Splátky]";
		// The edits created directly with new get no HyperLabel, unlike the ones Pole creates
		// further down. Each takes its id from InstallmentControlIds.
		oDCesplzvys3 = new SingleLineEdit(this, POMOCNE.InstallmentControlIds.SPLATKYOKNO_ESPLZVYS3);
		oDCesplzvys4 = new SingleLineEdit(this, POMOCNE.InstallmentControlIds.SPLATKYOKNO_ESPLZVYS4);
		oDCesplzvys5 = new SingleLineEdit(this, POMOCNE.InstallmentControlIds.SPLATKYOKNO_ESPLZVYS5);
		oDCesplzvys6 = new SingleLineEdit(this, POMOCNE.InstallmentControlIds.SPLATKYOKNO_ESPLZVYS6);
		oDCesplzvys7 = new SingleLineEdit(this, POMOCNE.InstallmentControlIds.SPLATKYOKNO_ESPLZVYS7);
		oDCesplzvys8 = new SingleLineEdit(this, POMOCNE.InstallmentControlIds.SPLATKYOKNO_ESPLZVYS8);
		oDCesplzvys9 = new SingleLineEdit(this, POMOCNE.InstallmentControlIds.SPLATKYOKNO_ESPLZVYS9);
		oDCesplzvys10 = new SingleLineEdit(this, POMOCNE.InstallmentControlIds.SPLATKYOKNO_ESPLZVYS10);
		oDCesplzvys11 = new SingleLineEdit(this, POMOCNE.InstallmentControlIds.SPLATKYOKNO_ESPLZVYS11);
		oDCesplzvys12 = new SingleLineEdit(this, POMOCNE.InstallmentControlIds.SPLATKYOKNO_ESPLZVYS12);
		oDCesplzvys13 = new SingleLineEdit(this, POMOCNE.InstallmentControlIds.SPLATKYOKNO_ESPLZVYS13);
		oDCepreplatok = new SingleLineEdit(this, POMOCNE.InstallmentControlIds.SPLATKYOKNO_EPREPLATOK);
		oDCboxeursplatky = new SingleLineEdit(this, POMOCNE.InstallmentControlIds.SPLATKYOKNO_BOXEURSPLATKY);
		oDCetxtPreplatok = new SingleLineEdit(this, POMOCNE.InstallmentControlIds.SPLATKYOKNO_ETXTPREPLATOK);
		oDCPOV_RODCIS = new SingleLineEdit(this, POMOCNE.InstallmentControlIds.SPLATKYOKNO_POV_RODCIS);
		oDCID_MCASTI = new SingleLineEdit(this, POMOCNE.InstallmentControlIds.SPLATKYOKNO_ID_MCASTI);
		oDCtxtObjekt = new FixedText(this, POMOCNE.InstallmentControlIds.SPLATKYOKNO_TXTOBJEKT, __Usual._NIL, __Usual._NIL, "txtObjekt");
		oDCSumaByty = new SingleLineEdit(this, POMOCNE.InstallmentControlIds.SPLATKYOKNO_SUMABYTY);
		oDCtxtByty = new FixedText(this, POMOCNE.InstallmentControlIds.SPLATKYOKNO_TXTBYTY, __Usual._NIL, __Usual._NIL, "txtByty");
		oDCSumaStavby = new SingleLineEdit(this, POMOCNE.InstallmentControlIds.SPLATKYOKNO_SUMASTAVBY);
		oDCtxtStavby = new FixedText(this, POMOCNE.InstallmentControlIds.SPLATKYOKNO_TXTSTAVBY, __Usual._NIL, __Usual._NIL, "txtStavby");
		oDCSumaPozemky = new SingleLineEdit(this, POMOCNE.InstallmentControlIds.SPLATKYOKNO_SUMAPOZEMKY);
		oDCtxtPozemky = new FixedText(this, POMOCNE.InstallmentControlIds.SPLATKYOKNO_TXTPOZEMKY, __Usual._NIL, __Usual._NIL, "txtPozemky");
		oDCSuma_pes = new SingleLineEdit(this, POMOCNE.InstallmentControlIds.SPLATKYOKNO_SUMA_PES);
		oDCtxtPes = new FixedText(this, POMOCNE.InstallmentControlIds.SPLATKYOKNO_TXTPES, __Usual._NIL, __Usual._NIL, "txtPes");
		oDCSuma_aup = new SingleLineEdit(this, POMOCNE.InstallmentControlIds.SPLATKYOKNO_SUMA_AUP);
		oDCtxtAup = new FixedText(this, POMOCNE.InstallmentControlIds.SPLATKYOKNO_TXTAUP, __Usual._NIL, __Usual._NIL, "txtAup");
		oDCSuma_auz = new SingleLineEdit(this, POMOCNE.InstallmentControlIds.SPLATKYOKNO_SUMA_AUZ);
		oDCtxtAuz = new FixedText(this, POMOCNE.InstallmentControlIds.SPLATKYOKNO_TXTAUZ, __Usual._NIL, __Usual._NIL, "txtAuz");
		oDCSplatkaBezPrepoctu = new CheckBox(this, POMOCNE.InstallmentControlIds.SPLATKYOKNO_SPLATKABEZPREPOCTU, __Usual._NIL, __Usual._NIL, "Splátka bez prepočtu");
		oDCtxtBezPrepoctu = new FixedText(this, POMOCNE.InstallmentControlIds.SPLATKYOKNO_TXTBEZPREPOCTU, __Usual._NIL, __Usual._NIL, "txtBezPrepoctu");
		oDCSumaBSP = new SingleLineEdit(this, POMOCNE.InstallmentControlIds.SPLATKYOKNO_SUMABSP);
		oDCtxtSumaBSP = new FixedText(this, POMOCNE.InstallmentControlIds.SPLATKYOKNO_TXTSUMABSP, __Usual._NIL, __Usual._NIL, "txtSumaBSP");
		oDCtxtSumaBSP1 = new FixedText(this, POMOCNE.InstallmentControlIds.SPLATKYOKNO_TXTSUMABSP1, __Usual._NIL, __Usual._NIL, "txtSumaBSP1");
		oDCulava = new SingleLineEdit(this, POMOCNE.InstallmentControlIds.SPLATKYOKNO_ULAVA);
		oDCpovspl = new SingleLineEdit(this, POMOCNE.InstallmentControlIds.SPLATKYOKNO_POVSPL);
		// Every date edit, DATSTORNO and DATSPL1 to DATSPL13, gets the shared
		// POMOCNE.Functions.DatumSpec as its FieldSpec.
		oDCdatstorno = new SingleLineEdit(this, POMOCNE.InstallmentControlIds.SPLATKYOKNO_DATSTORNO) { FieldSpec = POMOCNE.Functions.DatumSpec };
		oDCFixedText27 = new FixedText(this, POMOCNE.InstallmentControlIds.SPLATKYOKNO_FIXEDTEXT27, __Usual._NIL, __Usual._NIL, "FixedText27");
		oDCFixedText28 = new FixedText(this, POMOCNE.InstallmentControlIds.SPLATKYOKNO_FIXEDTEXT28, __Usual._NIL, __Usual._NIL, "FixedText28");
		oDCFixedText29 = new FixedText(this, POMOCNE.InstallmentControlIds.SPLATKYOKNO_FIXEDTEXT29, __Usual._NIL, __Usual._NIL, "FixedText29");
		oCCbtnstorno = new PushButton(this, POMOCNE.InstallmentControlIds.SPLATKYOKNO_BTNSTORNO, __Usual._NIL, __Usual._NIL, "storno");
		oDCPOCET = new SingleLineEdit(this, POMOCNE.InstallmentControlIds.SPLATKYOKNO_POCET);
		oDCeSUMA = new SingleLineEdit(this, POMOCNE.InstallmentControlIds.SPLATKYOKNO_ESUMA);
		oDCtxtesuma = new FixedText(this, POMOCNE.InstallmentControlIds.SPLATKYOKNO_TXTESUMA, __Usual._NIL, __Usual._NIL, "txtesuma");
		oDCeuhrady = new SingleLineEdit(this, POMOCNE.InstallmentControlIds.SPLATKYOKNO_EUHRADY);
		oDCtxteUhrady = new FixedText(this, POMOCNE.InstallmentControlIds.SPLATKYOKNO_TXTEUHRADY, __Usual._NIL, __Usual._NIL, "txteUhrady");
		oDCesplzvysok = new SingleLineEdit(this, POMOCNE.InstallmentControlIds.SPLATKYOKNO_ESPLZVYSOK);
		oDCtxtesplzvysok = new FixedText(this, POMOCNE.InstallmentControlIds.SPLATKYOKNO_TXTESPLZVYSOK, __Usual._NIL, __Usual._NIL, "txtesplzvysok");
		oDCesPL1 = new SingleLineEdit(this, POMOCNE.InstallmentControlIds.SPLATKYOKNO_ESPL1);
		oDCeSC_SPL1 = new FixedText(this, POMOCNE.InstallmentControlIds.SPLATKYOKNO_ESC_SPL1, __Usual._NIL, __Usual._NIL, "eSC_SPL1");
		oDCeSPL2 = new SingleLineEdit(this, POMOCNE.InstallmentControlIds.SPLATKYOKNO_ESPL2);
		oDCeSC_SPL2 = new FixedText(this, POMOCNE.InstallmentControlIds.SPLATKYOKNO_ESC_SPL2, __Usual._NIL, __Usual._NIL, "eSC_SPL2");
		oDCeSPL3 = new SingleLineEdit(this, POMOCNE.InstallmentControlIds.SPLATKYOKNO_ESPL3);
		oDCeSC_SPL3 = new FixedText(this, POMOCNE.InstallmentControlIds.SPLATKYOKNO_ESC_SPL3, __Usual._NIL, __Usual._NIL, "eSC_SPL3");
		oDCeSPL4 = new SingleLineEdit(this, POMOCNE.InstallmentControlIds.SPLATKYOKNO_ESPL4);
		oDCeSC_SPL4 = new FixedText(this, POMOCNE.InstallmentControlIds.SPLATKYOKNO_ESC_SPL4, __Usual._NIL, __Usual._NIL, "eSC_SPL4");
		oDCespl5 = new SingleLineEdit(this, POMOCNE.InstallmentControlIds.SPLATKYOKNO_ESPL5);
		oDCeSC_SPL5 = new FixedText(this, POMOCNE.InstallmentControlIds.SPLATKYOKNO_ESC_SPL5, __Usual._NIL, __Usual._NIL, "eSC_SPL5");
		oDCespl6 = new SingleLineEdit(this, POMOCNE.InstallmentControlIds.SPLATKYOKNO_ESPL6);
		oDCeSC_SPL6 = new FixedText(this, POMOCNE.InstallmentControlIds.SPLATKYOKNO_ESC_SPL6, __Usual._NIL, __Usual._NIL, "eSC_SPL6");
		oDCespl7 = new SingleLineEdit(this, POMOCNE.InstallmentControlIds.SPLATKYOKNO_ESPL7);
		oDCeSC_SPL7 = new FixedText(this, POMOCNE.InstallmentControlIds.SPLATKYOKNO_ESC_SPL7, __Usual._NIL, __Usual._NIL, "eSC_SPL7");
		oDCespl8 = new SingleLineEdit(this, POMOCNE.InstallmentControlIds.SPLATKYOKNO_ESPL8);
		oDCeSC_SPL8 = new FixedText(this, POMOCNE.InstallmentControlIds.SPLATKYOKNO_ESC_SPL8, __Usual._NIL, __Usual._NIL, "eSC_SPL8");
		oDCespl9 = new SingleLineEdit(this, POMOCNE.InstallmentControlIds.SPLATKYOKNO_ESPL9);
		oDCeSC_SPL9 = new FixedText(this, POMOCNE.InstallmentControlIds.SPLATKYOKNO_ESC_SPL9, __Usual._NIL, __Usual._NIL, "eSC_SPL9");
		oDCespl10 = new SingleLineEdit(this, POMOCNE.InstallmentControlIds.SPLATKYOKNO_ESPL10);
		oDCeSC_SPL10 = new FixedText(this, POMOCNE.InstallmentControlIds.SPLATKYOKNO_ESC_SPL10, __Usual._NIL, __Usual._NIL, "eSC_SPL10");
		oDCespl11 = new SingleLineEdit(this, POMOCNE.InstallmentControlIds.SPLATKYOKNO_ESPL11);
		oDCeSC_SPL11 = new FixedText(this, POMOCNE.InstallmentControlIds.SPLATKYOKNO_ESC_SPL11, __Usual._NIL, __Usual._NIL, "eSC_SPL11");
		oDCespl12 = new SingleLineEdit(this, POMOCNE.InstallmentControlIds.SPLATKYOKNO_ESPL12);
		oDCeSC_SPL12 = new FixedText(this, POMOCNE.InstallmentControlIds.SPLATKYOKNO_ESC_SPL12, __Usual._NIL, __Usual._NIL, "eSC_SPL12");
		oDCespl13 = new SingleLineEdit(this, POMOCNE.InstallmentControlIds.SPLATKYOKNO_ESPL13);
		oDCesplzvys1 = new SingleLineEdit(this, POMOCNE.InstallmentControlIds.SPLATKYOKNO_ESPLZVYS1);
		oDCesplzvys2 = new SingleLineEdit(this, POMOCNE.InstallmentControlIds.SPLATKYOKNO_ESPLZVYS2);
		oDCDATSPL2 = new SingleLineEdit(this, POMOCNE.InstallmentControlIds.SPLATKYOKNO_DATSPL2) { FieldSpec = POMOCNE.Functions.DatumSpec };
		oDCSC_SPL2 = new FixedText(this, POMOCNE.InstallmentControlIds.SPLATKYOKNO_SC_SPL2, __Usual._NIL, __Usual._NIL, "SC_SPL2");
		oDCDATSPL3 = new SingleLineEdit(this, POMOCNE.InstallmentControlIds.SPLATKYOKNO_DATSPL3) { FieldSpec = POMOCNE.Functions.DatumSpec };
		oDCSC_SPL3 = new FixedText(this, POMOCNE.InstallmentControlIds.SPLATKYOKNO_SC_SPL3, __Usual._NIL, __Usual._NIL, "SC_SPL3");
		oDCDATSPL4 = new SingleLineEdit(this, POMOCNE.InstallmentControlIds.SPLATKYOKNO_DATSPL4) { FieldSpec = POMOCNE.Functions.DatumSpec };
		oDCSC_SPL4 = new FixedText(this, POMOCNE.InstallmentControlIds.SPLATKYOKNO_SC_SPL4, __Usual._NIL, __Usual._NIL, "SC_SPL4");
		oDCRODCIS = new SingleLineEdit(this, POMOCNE.InstallmentControlIds.SPLATKYOKNO_RODCIS);
		oDCdatspl5 = new SingleLineEdit(this, POMOCNE.InstallmentControlIds.SPLATKYOKNO_DATSPL5) { FieldSpec = POMOCNE.Functions.DatumSpec };
		oDCSC_SPL5 = new FixedText(this, POMOCNE.InstallmentControlIds.SPLATKYOKNO_SC_SPL5, __Usual._NIL, __Usual._NIL, "SC_SPL5");
		oDCdatspl6 = new SingleLineEdit(this, POMOCNE.InstallmentControlIds.SPLATKYOKNO_DATSPL6) { FieldSpec = POMOCNE.Functions.DatumSpec };
		oDCSC_SPL6 = new FixedText(this, POMOCNE.InstallmentControlIds.SPLATKYOKNO_SC_SPL6, __Usual._NIL, __Usual._NIL, "SC_SPL6");
		oDCdatspl7 = new SingleLineEdit(this, POMOCNE.InstallmentControlIds.SPLATKYOKNO_DATSPL7) { FieldSpec = POMOCNE.Functions.DatumSpec };
		oDCSC_SPL7 = new FixedText(this, POMOCNE.InstallmentControlIds.SPLATKYOKNO_SC_SPL7, __Usual._NIL, __Usual._NIL, "SC_SPL7");
		oDCdatspl8 = new SingleLineEdit(this, POMOCNE.InstallmentControlIds.SPLATKYOKNO_DATSPL8) { FieldSpec = POMOCNE.Functions.DatumSpec };
		oDCSC_SPL8 = new FixedText(this, POMOCNE.InstallmentControlIds.SPLATKYOKNO_SC_SPL8, __Usual._NIL, __Usual._NIL, "SC_SPL8");
		oDCdatspl9 = new SingleLineEdit(this, POMOCNE.InstallmentControlIds.SPLATKYOKNO_DATSPL9) { FieldSpec = POMOCNE.Functions.DatumSpec };
		oDCSC_SPL9 = new FixedText(this, POMOCNE.InstallmentControlIds.SPLATKYOKNO_SC_SPL9, __Usual._NIL, __Usual._NIL, "SC_SPL9");
		oDCdatspl10 = new SingleLineEdit(this, POMOCNE.InstallmentControlIds.SPLATKYOKNO_DATSPL10) { FieldSpec = POMOCNE.Functions.DatumSpec };
		oDCSC_SPL10 = new FixedText(this, POMOCNE.InstallmentControlIds.SPLATKYOKNO_SC_SPL10, __Usual._NIL, __Usual._NIL, "SC_SPL10");
		oDCdatspl11 = new SingleLineEdit(this, POMOCNE.InstallmentControlIds.SPLATKYOKNO_DATSPL11) { FieldSpec = POMOCNE.Functions.DatumSpec };
		oDCSC_SPL11 = new FixedText(this, POMOCNE.InstallmentControlIds.SPLATKYOKNO_SC_SPL11, __Usual._NIL, __Usual._NIL, "SC_SPL11");
		oDCdatspl12 = new SingleLineEdit(this, POMOCNE.InstallmentControlIds.SPLATKYOKNO_DATSPL12) { FieldSpec = POMOCNE.Functions.DatumSpec };
		oDCSC_SPL12 = new FixedText(this, POMOCNE.InstallmentControlIds.SPLATKYOKNO_SC_SPL12, __Usual._NIL, __Usual._NIL, "SC_SPL12");
		oDCdatspl13 = new SingleLineEdit(this, POMOCNE.InstallmentControlIds.SPLATKYOKNO_DATSPL13) { FieldSpec = POMOCNE.Functions.DatumSpec };
		oDCSC_SPL13 = new FixedText(this, POMOCNE.InstallmentControlIds.SPLATKYOKNO_SC_SPL13, __Usual._NIL, __Usual._NIL, "SC_SPL13");
		oDCSUMA = new SingleLineEdit(this, POMOCNE.InstallmentControlIds.SPLATKYOKNO_SUMA);
		oDCuhrady = new SingleLineEdit(this, POMOCNE.InstallmentControlIds.SPLATKYOKNO_UHRADY);
		oDCpreplatok = new SingleLineEdit(this, POMOCNE.InstallmentControlIds.SPLATKYOKNO_PREPLATOK);
		oDCDATSPL1 = new SingleLineEdit(this, POMOCNE.InstallmentControlIds.SPLATKYOKNO_DATSPL1) { FieldSpec = POMOCNE.Functions.DatumSpec };
		oDCciskon = new SingleLineEdit(this, POMOCNE.InstallmentControlIds.SPLATKYOKNO_CISKON);
		// The column-bound fields come after the plain controls. Pole creates each edit and ties
		// it to the symbol named by the string, so that string has to be the splatky column the
		// edit shows.
		Surname = Pole(POMOCNE.InstallmentControlIds.SPLATKYOKNO_PRIEZVISKO, "PRIEZVISKO");
		SymbolCode = Pole(POMOCNE.InstallmentControlIds.SPLATKYOKNO_KS, "KS");
		// Built as a CheckBox by hand, because Pole only makes SingleLineEdit controls. It is
		// bound to PRAV the same way Pole binds its edits.
		IsActive = new CheckBox(this, POMOCNE.InstallmentControlIds.SPLATKYOKNO_PRAV, __Usual._NIL, __Usual._NIL, "Právnická osoba") { HyperLabel = new HyperLabel(new __Symbol("PRAV")) };
		OverpaymentTotal = Pole(POMOCNE.InstallmentControlIds.SPLATKYOKNO_SPLZVYSOK, "SPLZVYSOK");
		Installment1 = Pole(POMOCNE.InstallmentControlIds.SPLATKYOKNO_SPL1, "SPL1");
		InstallmentOverpayment1 = Pole(POMOCNE.InstallmentControlIds.SPLATKYOKNO_SPLZVYS1, "SPLZVYS1");
		Installment2 = Pole(POMOCNE.InstallmentControlIds.SPLATKYOKNO_SPL2, "SPL2");
		InstallmentOverpayment2 = Pole(POMOCNE.InstallmentControlIds.SPLATKYOKNO_SPLZVYS2, "SPLZVYS2");
		Installment3 = Pole(POMOCNE.InstallmentControlIds.SPLATKYOKNO_SPL3, "SPL3");
		InstallmentOverpayment3 = Pole(POMOCNE.InstallmentControlIds.SPLATKYOKNO_SPLZVYS3, "SPLZVYS3");
		Installment4 = Pole(POMOCNE.InstallmentControlIds.SPLATKYOKNO_SPL4, "SPL4");
		InstallmentOverpayment4 = Pole(POMOCNE.InstallmentControlIds.SPLATKYOKNO_SPLZVYS4, "SPLZVYS4");
		Installment5 = Pole(POMOCNE.InstallmentControlIds.SPLATKYOKNO_SPL5, "SPL5");
		InstallmentOverpayment5 = Pole(POMOCNE.InstallmentControlIds.SPLATKYOKNO_SPLZVYS5, "SPLZVYS5");
		Installment6 = Pole(POMOCNE.InstallmentControlIds.SPLATKYOKNO_SPL6, "SPL6");
		InstallmentOverpayment6 = Pole(POMOCNE.InstallmentControlIds.SPLATKYOKNO_SPLZVYS6, "SPLZVYS6");
		Installment7 = Pole(POMOCNE.InstallmentControlIds.SPLATKYOKNO_SPL7, "SPL7");
		InstallmentOverpayment7 = Pole(POMOCNE.InstallmentControlIds.SPLATKYOKNO_SPLZVYS7, "SPLZVYS7");
		Installment8 = Pole(POMOCNE.InstallmentControlIds.SPLATKYOKNO_SPL8, "SPL8");
		InstallmentOverpayment8 = Pole(POMOCNE.InstallmentControlIds.SPLATKYOKNO_SPLZVYS8, "SPLZVYS8");
		Installment9 = Pole(POMOCNE.InstallmentControlIds.SPLATKYOKNO_SPL9, "SPL9");
		InstallmentOverpayment9 = Pole(POMOCNE.InstallmentControlIds.SPLATKYOKNO_SPLZVYS9, "SPLZVYS9");
		Installment10 = Pole(POMOCNE.InstallmentControlIds.SPLATKYOKNO_SPL10, "SPL10");
		InstallmentOverpayment10 = Pole(POMOCNE.InstallmentControlIds.SPLATKYOKNO_SPLZVYS10, "SPLZVYS10");
		Installment11 = Pole(POMOCNE.InstallmentControlIds.SPLATKYOKNO_SPL11, "SPL11");
		InstallmentOverpayment11 = Pole(POMOCNE.InstallmentControlIds.SPLATKYOKNO_SPLZVYS11, "SPLZVYS11");
		Installment12 = Pole(POMOCNE.InstallmentControlIds.SPLATKYOKNO_SPL12, "SPL12");
		InstallmentOverpayment12 = Pole(POMOCNE.InstallmentControlIds.SPLATKYOKNO_SPLZVYS12, "SPLZVYS12");
		Installment13 = Pole(POMOCNE.InstallmentControlIds.SPLATKYOKNO_SPL13, "SPL13");
		InstallmentOverpayment13 = Pole(POMOCNE.InstallmentControlIds.SPLATKYOKNO_SPLZVYS13, "SPLZVYS13");
		// Menu and PostInit come last, so PostInit sees every control already created and bound.
		Menu = new Z1_UPDATEMENU();
		PostInit(x);
	}

	/// <summary>The edit form (opened with the list as uExtra, without a server of its own) works on the list's row: its commands read the list's server.</summary>
	public override __Usual Server { get => base.Server.IsNil && oAktBrowser != null ? XSharp.RT.Functions.IVarGet(oAktBrowser, "Server") : base.Server; set => base.Server = value; }

	/// <summary>An amount field of the plan, bound to its column cName.</summary>
	private SingleLineEdit Pole(int nId, string cName) => new SingleLineEdit(this, nId) { HyperLabel = new HyperLabel(new __Symbol(cName)) };

	/// <summary>A warning of the window (the shell shows it).</summary>
	public virtual void WarningMessage(__Usual cTitle, __Usual cText) => Global.Functions.oShellOkno.WarningMessage(cTitle, cText);

	/// <summary>Inserts the placeholder row of a new plan of the current payer (a_rok '_INS', the next row number) and gives its key ("" when it failed).</summary>
	public virtual __Usual InsSplatkyOkno(params __Usual[] x)
	{
		// This one timestamp becomes the new row's tmst, the journal key and the return value,
		// which ties the three together.
		string cTmst = XSharp.RT.Functions.AsString(DialogUtils.Functions.ZistiTimeStamp());
		// Highest rodcis1 among this payer's existing rows. The new row takes the next number:
		// rows numbered 1 and 2 give 3, for both rodcis1 and pov_rodcis.
		__Usual nRodcis1 = DialogUtils.Functions.SelectValueNumeric("splatky", "max(rodcis1)", "rodcis=" + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(Global.Functions.G_RODCIS)));
		// Builds the column list ", spl1, splzvys1, ..., spl13, splzvys13", 26 names matched by
		// the 26 ", 0" values appended below. Changing the instalment count means changing 13 and
		// 26 together.
		string cNuly = string.Join("", Enumerable.Range(1, 13).Select(i => ", spl" + i + ", splzvys" + i));
		// The nine ? placeholders (tmst, rodcis, rodcis1, pov_rodcis, ks, prav, priezvisko, rok,
		// id_mcasti) line up with the nine Execute arguments. a_rok is fixed to '_INS', and the
		// six amount columns plus all 26 instalment columns start at 0.
		var oStmt = new SQLStatement("insert into splatky (tmst, rodcis, rodcis1, pov_rodcis, ks, prav, priezvisko, a_rok, rok, id_mcasti, suma, splzvysok, uhrady, preplatok, povspl, ulava" + cNuly
			+ ") values (?, ?, ?, ?, ?, ?, ?, '_INS', ?, ?, 0, 0, 0, 0, 0, 0" + string.Concat(Enumerable.Repeat(", 0", 26)) + ")", Global.Functions.oSpojenie1);
		// The transaction is opened on the shared oSpojenie1 connection, the same one the
		// statement was built on.
		Global.Functions.oSpojenie1.BeginTransaction();
		// id_mcasti goes through AsString and then Val, so a number is sent whatever type
		// G_ID_MCASTI holds.
		oStmt.Execute(cTmst, Global.Functions.G_RODCIS, (int)nRodcis1 + 1, (int)nRodcis1 + 1, Global.Functions.G_KSYMBOL, Global.Functions.G_PRAV, XSharp.Core.Functions.AllTrim(Global.Functions.G_PRIEZV), Global.Functions.G_ROK, XSharp.RT.Functions.Val(XSharp.RT.Functions.AsString(Global.Functions.G_ID_MCASTI)));
		// Success is judged only by Status being NIL after Execute. It is read before FreeStmt
		// releases the statement.
		bool lOk = XSharp.RT.Functions.IsNil(oStmt.Status);
		// The statement is freed before the branch, so it is released on the failure path too.
		oStmt.FreeStmt(1);
		if (!lOk)
		{
			// An empty string means failure. In that case no journal entry is written and
			// P_InsertTimestamp is left unchanged.
			return "";
		}
		// The journal entry shares the row's timestamp and is written only after a successful
		// insert.
		Global.Functions.oShellOkno.P_Zurnal(cTmst, Global.Functions.CCODE, Global.Functions.G_RODCIS, "N", "M", "splatky", 0);
		P_InsertTimestamp = cTmst;
		return cTmst;
	}

	/// <summary>Fills the form from the current row of the window the plan is edited from.</summary>
	public virtual __Usual NaplnOkno(params __Usual[] x) => POMOCNE.Functions.NaplnOknoZoServera(this, XSharp.RT.Functions.IVarGet(oAktBrowser, "Server"));

	/// <summary>The plan's totals: the sum of the instalments and the remainders. A plan kept without recalculation (SplatkaBezPrepoctu)
	/// keeps the remainders typed and sums them; else each instalment's remainder is what the plan's payments and overpayment leave of it,
	/// paying the instalments from the first on (as the shell's AktualizujSplatky), and the plan's the amount less them.</summary>
	public virtual __Usual PrepocetSplatok(params __Usual[] x)
	{
		// Local helper that reads a field of this window by name through IVarGet. Inside this
		// method it hides the class's Pole(int, string), which creates edits.
		Control Pole(string c) => (Control)XSharp.RT.Functions.IVarGet(this, c);
		// Each instalment edit's Value is cast straight to double, so all thirteen values must
		// already be numeric.
		double[] aSplatky = Enumerable.Range(1, 13).Select(i => (double)Pole("Installment" + i).Value).ToArray();
		// nZvysok starts as the sum of the remainders as typed. That sum is the result kept when
		// SplatkaBezPrepoctu is checked.
		double nSuma = aSplatky.Sum(), nZvysok = Enumerable.Range(1, 13).Sum(i => (double)Pole("InstallmentOverpayment" + i).Value);
		// In recalculation mode, the remainder edits are overwritten from the paid amount.
		if (!(bool)oDCSplatkaBezPrepoctu.Value)
		{
			// The paid amount is payments plus overpayment: uhrady 150 and preplatok 20 give 170.
			double nUhradene = XSharp.RT.Functions.Val(XSharp.RT.Functions.AsString(oDCuhrady.Value)) + XSharp.RT.Functions.Val(XSharp.RT.Functions.AsString(oDCpreplatok.Value));
			// ZvyskySplatok takes the instalments and the paid amount and returns thirteen
			// remainders, written back to the thirteen edits in order.
			double[] aZvysky = ShellOkno.ZvyskySplatok(aSplatky, nUhradene);
			for (int i = 1; i <= 13; i++) Pole("InstallmentOverpayment" + i).Value = aZvysky[i - 1];
			// The total remainder is the instalment sum less the paid amount, not the sum of the
			// new remainders. It is not floored at zero: instalments of 100, 100 and 100 with 350
			// paid give -50.
			nZvysok = nSuma - nUhradene;
		}
		// Only the two totals are rounded to two decimals. The per-instalment remainders written
		// above are stored unrounded.
		oDCSUMA.Value = XSharp.RT.Functions.Round(nSuma, 2);
		OverpaymentTotal.Value = XSharp.RT.Functions.Round(nZvysok, 2);
		// Set in both modes, even when no value actually changed.
		BolaZmena = true;
		return __Usual._NIL;
	}

	/// <summary>Unlocks the plan's instalments, their due dates and overpayments, the count and the case number for editing.</summary>
	public virtual __Usual EnableSplatky(params __Usual[] x)
	{
		// Walks every child control of the window, not only the plan's edits, and skips anything
		// that is not a SingleLineEdit.
		foreach (__Usual u in GetAllChildren())
		{
			// Matches SPL, DATSPL or SPLZVYS followed by digits, or exactly POCET or CISKON. A
			// control named SPLZVYSOK or SUMA does not match and is left as it is. The match is
			// case-sensitive, and ReadOnly is only ever cleared here, never set.
			if (__Usual.ToObject(u) is SingleLineEdit oPole && System.Text.RegularExpressions.Regex.IsMatch(oPole.Name, "^(SPL|DATSPL|SPLZVYS)[0-9]+$|^(POCET|CISKON)$")) oPole.ReadOnly = false;
		}
		// Returns the window itself.
		return this;
	}
}
