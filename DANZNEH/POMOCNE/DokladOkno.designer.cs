using XSharp;
using XSharp.Internal;


using VO;
public partial class DokladOkno : DataWindow {

	protected DataColumn oDBRODCIS;

	protected DataColumn oDBRODCIS1;

	protected DataColumn oDBRODCIS2;

	protected DataColumn oDBDRUHPREDPISU;

	protected DataColumn oDBPRIEZVISKO;

	protected DataColumn oDBPRIJATA;

	protected DataColumn oDBDATUM;

	protected DataColumn oDBDATDOR;

	protected DataColumn oDBCISDOKL;

	protected DataColumn oDBCPODANIA;

	protected DataColumn oDBDRUHDOKL;

	protected DataColumn oDBSUMADOKL;

	protected DataColumn oDBSUMAUHR;

	protected DataColumn oDBSUMAZOST;

	protected DataColumn oDBPOPIS;

	protected DataColumn oDBBYTY;

	protected DataColumn oDBSTAVBY;

	protected DataColumn oDBPOZEMKY;

	protected DataColumn oDBDATPREDPIS;

	protected DataColumn oDBDATPOSTA;

	protected DataColumn oDBCISPOSTA;

	protected DataColumn oDBSTAVREGZAZNAMU;

	protected DataColumn oDBPIDGINIS;

	protected DataColumn oDBDATPRAV;

	protected DataColumn oDBDATPRAV1;

	protected DataColumn oDBDATSTORNO;

	protected DataColumn oDBTYPGINIS;

	protected DataColumn oDBPES;

	protected DataColumn oDBAUTPRED;

	protected DataColumn oDBAUTNEVYH;

	protected FixedText oDCSC_RODCIS;

	protected FixedText oDCSC_KS;

	protected FixedText oDCSC_DATUM;

	protected FixedText oDCSC_DATDOR;

	protected SingleLineEdit oDCRODCIS;

	protected SingleLineEdit oDCPRIEZVISKO;

	protected SingleLineEdit oDCKS;

	protected SingleLineEdit oDCrodcis1;

	protected SingleLineEdit oDCrodcis2;

	protected CheckBox LegalEntityCheck;

	protected SingleLineEdit oDCDATUM;

	protected SingleLineEdit oDCDATDOR;

	protected SingleLineEdit oDCDATPRAV;

	protected SingleLineEdit oDCDATPRAV1;

	protected SingleLineEdit oDCcpodania;

	protected SingleLineEdit oDCcisdokl;

	protected SingleLineEdit oDCsumadokl;

	protected ComboBox DocTypeCombo;

	protected FixedText oDCFixedText7;

	protected FixedText oDCFixedText8;

	protected FixedText oDCFixedText9;

	protected GroupBox oDCGroupBox1;

	protected SingleLineEdit oDCpopis;

	protected GroupBox oDCGroupBox2;

	protected CheckBox oDCprijata;

	protected FixedText oDCFixedText10;

	protected GroupBox oDCGroupBox3;

	protected GroupBox oDCGroupBox4;

	protected GroupBox oDCGroupBox5;

	protected FixedText oDCFixedText11;

	protected SingleLineEdit oDCdatposta;

	protected SingleLineEdit oDCcisposta;

	protected FixedText oDCtxtCisPosta;

	protected PushButton oCCbtnPredpis;

	protected FixedText oDCtxtDatposta;

	protected SingleLineEdit oDCTalmelorTyp;

	protected SingleLineEdit oDCDruhPredpisu;

	protected FixedText oDCtxtPredpis;

	protected FixedText oDCtxtPredpis1;

	protected FixedText oDCtxtPredpis2;

	protected SingleLineEdit oDCdatstorno;

	protected PushButton oCCbtnStornoDokladu;

	protected FixedText oDCtxtStorno;

	protected PushButton oCCbtnDelLastPrint;

	protected GroupBox oDCGroupBox7;

	protected GroupBox oDCGroupBox8;

	protected SingleLineEdit oDCbyty;

	protected SingleLineEdit oDCstavby;

	protected SingleLineEdit oDCpozemky;

	protected SingleLineEdit oDCPes;

	protected SingleLineEdit oDCautpred;

	protected SingleLineEdit oDCautnevyh;

	protected FixedText oDCtxtByty;

	protected FixedText oDCtxtStavby;

	protected FixedText oDCtxtPozemky;

	protected FixedText oDCtxtPes;

	protected FixedText oDCtxtAutpred;

	protected FixedText oDCtxtAutnevyh;

	protected PushButton oCCbtnRozdelBSP;

	protected SingleLineEdit oDCadresat;

	protected FixedText oDCtxtAdresat;

	protected FixedText oDCSC_DATDOR1;

	protected SingleLineEdit oDCTypGinis;

	protected SingleLineEdit oDCobalka;

	protected SingleLineEdit oDCdatpredpis;

	protected FixedText oDCtxtTypGinis;

	protected FixedText oDCtxtObalka;

	protected SingleLineEdit oDCKodObalka;

	protected SingleLineEdit oDCStavRegZaznamu;

	protected SingleLineEdit oDCPidGinis;

	protected FixedText oDCSC_DATDOR2;

	protected FixedText oDCtxtcspisu;

	protected FixedText oDCSC_KS1;

	protected FixedText oDCFixedText14;

	protected SingleLineEdit oDCsumauhr;

	protected SingleLineEdit oDCsumazost;

	protected FixedText oDCtxtSumaUhr;

	protected FixedText oDCtxtSumaZost;

	protected FixedText oDCtxtcisloDMS;

	protected PushButton oCCbtnTalmelorDMS;

	protected SingleLineEdit oDCpov_rodcis;

	protected FixedText oDCtxtpov_rodcis;

	protected SingleLineEdit oDCIDPlatobnyModul;

	protected FixedText oDCtxtIDPlatobnyModul;

	protected PushButton oCCbtnPlatobnyModul;

	protected FixedText oDCsingle_vykonatelnost;

	protected FixedText oDCtxtVykonatelnost;

	protected FixedText oDCtxtDatumUlozenia;

	protected FixedText oDCtxtStavRegZaznamu;

	protected object oAktBrowser;

	protected bool BolaZmena;

	public string P_InsertTimestamp;

	protected string P_BUF;

	protected __Date P_DATDOR;

	public virtual __Usual adresat {
		get {
			return FIELDGET(new __Usual[] { FormFieldSymbols._adresat });
		}
		set {
			FIELDPUT(new __Usual[] { FormFieldSymbols._adresat, value });
		}
	}

	public virtual __Usual autnevyh {
		get {
			return FIELDGET(new __Usual[] { FormFieldSymbols._autnevyh });
		}
		set {
			FIELDPUT(new __Usual[] { FormFieldSymbols._autnevyh, value });
		}
	}

	public virtual __Usual autpred {
		get {
			return FIELDGET(new __Usual[] { FormFieldSymbols._autpred });
		}
		set {
			FIELDPUT(new __Usual[] { FormFieldSymbols._autpred, value });
		}
	}

	public virtual __Usual byty {
		get {
			return FIELDGET(new __Usual[] { FormFieldSymbols._byty });
		}
		set {
			FIELDPUT(new __Usual[] { FormFieldSymbols._byty, value });
		}
	}

	public virtual __Usual cisdokl {
		get {
			return FIELDGET(new __Usual[] { FormFieldSymbols._cisdokl });
		}
		set {
			FIELDPUT(new __Usual[] { FormFieldSymbols._cisdokl, value });
		}
	}

	public virtual __Usual cisposta {
		get {
			return FIELDGET(new __Usual[] { FormFieldSymbols._cisposta });
		}
		set {
			FIELDPUT(new __Usual[] { FormFieldSymbols._cisposta, value });
		}
	}

	public virtual __Usual cpodania {
		get {
			return FIELDGET(new __Usual[] { FormFieldSymbols._cpodania });
		}
		set {
			FIELDPUT(new __Usual[] { FormFieldSymbols._cpodania, value });
		}
	}

	public virtual __Usual DATDOR {
		get {
			return FIELDGET(new __Usual[] { FormFieldSymbols._datdor });
		}
		set {
			FIELDPUT(new __Usual[] { FormFieldSymbols._datdor, value });
		}
	}

	public virtual __Usual datposta {
		get {
			return FIELDGET(new __Usual[] { FormFieldSymbols._datposta });
		}
		set {
			FIELDPUT(new __Usual[] { FormFieldSymbols._datposta, value });
		}
	}

	public virtual __Usual DATPRAV {
		get {
			return FIELDGET(new __Usual[] { FormFieldSymbols._datprav });
		}
		set {
			FIELDPUT(new __Usual[] { FormFieldSymbols._datprav, value });
		}
	}

	public virtual __Usual DATPRAV1 {
		get {
			return FIELDGET(new __Usual[] { FormFieldSymbols._datprav1 });
		}
		set {
			FIELDPUT(new __Usual[] { FormFieldSymbols._datprav1, value });
		}
	}

	public virtual __Usual datpredpis {
		get {
			return FIELDGET(new __Usual[] { FormFieldSymbols._datpredpis });
		}
		set {
			FIELDPUT(new __Usual[] { FormFieldSymbols._datpredpis, value });
		}
	}

	public virtual __Usual datstorno {
		get {
			return FIELDGET(new __Usual[] { FormFieldSymbols._datstorno });
		}
		set {
			FIELDPUT(new __Usual[] { FormFieldSymbols._datstorno, value });
		}
	}

	public virtual __Usual DATUM {
		get {
			return FIELDGET(new __Usual[] { FormFieldSymbols._datum });
		}
		set {
			FIELDPUT(new __Usual[] { FormFieldSymbols._datum, value });
		}
	}

	public virtual __Usual druhdokl {
		get {
			return FIELDGET(new __Usual[] { FormFieldSymbols._druhdokl });
		}
		set {
			FIELDPUT(new __Usual[] { FormFieldSymbols._druhdokl, value });
		}
	}

	public virtual __Usual DruhPredpisu {
		get {
			return FIELDGET(new __Usual[] { FormFieldSymbols._druhpredpisu });
		}
		set {
			FIELDPUT(new __Usual[] { FormFieldSymbols._druhpredpisu, value });
		}
	}

	public virtual __Usual IDPlatobnyModul {
		get {
			return FIELDGET(new __Usual[] { FormFieldSymbols._idplatobnymodul });
		}
		set {
			FIELDPUT(new __Usual[] { FormFieldSymbols._idplatobnymodul, value });
		}
	}

	public virtual __Usual KodObalka {
		get {
			return FIELDGET(new __Usual[] { FormFieldSymbols._kodobalka });
		}
		set {
			FIELDPUT(new __Usual[] { FormFieldSymbols._kodobalka, value });
		}
	}

	public virtual __Usual ConstantSymbol {
		get {
			return FIELDGET(new __Usual[] { FormFieldSymbols._ks });
		}
		set {
			FIELDPUT(new __Usual[] { FormFieldSymbols._ks, value });
		}
	}

	public virtual __Usual obalka {
		get {
			return FIELDGET(new __Usual[] { FormFieldSymbols._obalka });
		}
		set {
			FIELDPUT(new __Usual[] { FormFieldSymbols._obalka, value });
		}
	}

	public virtual __Usual Pes {
		get {
			return FIELDGET(new __Usual[] { FormFieldSymbols._pes });
		}
		set {
			FIELDPUT(new __Usual[] { FormFieldSymbols._pes, value });
		}
	}

	public virtual __Usual PidGinis {
		get {
			return FIELDGET(new __Usual[] { FormFieldSymbols._pidginis });
		}
		set {
			FIELDPUT(new __Usual[] { FormFieldSymbols._pidginis, value });
		}
	}

	public virtual __Usual popis {
		get {
			return FIELDGET(new __Usual[] { FormFieldSymbols._popis });
		}
		set {
			FIELDPUT(new __Usual[] { FormFieldSymbols._popis, value });
		}
	}

	public virtual __Usual pov_rodcis {
		get {
			return FIELDGET(new __Usual[] { FormFieldSymbols._pov_rodcis });
		}
		set {
			FIELDPUT(new __Usual[] { FormFieldSymbols._pov_rodcis, value });
		}
	}

	public virtual __Usual pozemky {
		get {
			return FIELDGET(new __Usual[] { FormFieldSymbols._pozemky });
		}
		set {
			FIELDPUT(new __Usual[] { FormFieldSymbols._pozemky, value });
		}
	}

	public virtual __Usual PRAV {
		get {
			return FIELDGET(new __Usual[] { FormFieldSymbols.ClientRight });
		}
		set {
			FIELDPUT(new __Usual[] { FormFieldSymbols.ClientRight, value });
		}
	}

	public virtual __Usual PRIEZVISKO {
		get {
			return FIELDGET(new __Usual[] { FormFieldSymbols._priezvisko });
		}
		set {
			FIELDPUT(new __Usual[] { FormFieldSymbols._priezvisko, value });
		}
	}

	public virtual __Usual prijata {
		get {
			return FIELDGET(new __Usual[] { FormFieldSymbols._prijata });
		}
		set {
			FIELDPUT(new __Usual[] { FormFieldSymbols._prijata, value });
		}
	}

	public virtual __Usual RODCIS {
		get {
			return FIELDGET(new __Usual[] { FormFieldSymbols._rodcis });
		}
		set {
			FIELDPUT(new __Usual[] { FormFieldSymbols._rodcis, value });
		}
	}

	public virtual __Usual rodcis1 {
		get {
			return FIELDGET(new __Usual[] { FormFieldSymbols._rodcis1 });
		}
		set {
			FIELDPUT(new __Usual[] { FormFieldSymbols._rodcis1, value });
		}
	}

	public virtual __Usual rodcis2 {
		get {
			return FIELDGET(new __Usual[] { FormFieldSymbols._rodcis2 });
		}
		set {
			FIELDPUT(new __Usual[] { FormFieldSymbols._rodcis2, value });
		}
	}

	public virtual __Usual stavby {
		get {
			return FIELDGET(new __Usual[] { FormFieldSymbols._stavby });
		}
		set {
			FIELDPUT(new __Usual[] { FormFieldSymbols._stavby, value });
		}
	}

	public virtual __Usual StavRegZaznamu {
		get {
			return FIELDGET(new __Usual[] { FormFieldSymbols._stavregzaznamu });
		}
		set {
			FIELDPUT(new __Usual[] { FormFieldSymbols._stavregzaznamu, value });
		}
	}

	public virtual __Usual sumadokl {
		get {
			return FIELDGET(new __Usual[] { FormFieldSymbols._sumadokl });
		}
		set {
			FIELDPUT(new __Usual[] { FormFieldSymbols._sumadokl, value });
		}
	}

	public virtual __Usual sumauhr {
		get {
			return FIELDGET(new __Usual[] { FormFieldSymbols._sumauhr });
		}
		set {
			FIELDPUT(new __Usual[] { FormFieldSymbols._sumauhr, value });
		}
	}

	public virtual __Usual sumazost {
		get {
			return FIELDGET(new __Usual[] { FormFieldSymbols._sumazost });
		}
		set {
			FIELDPUT(new __Usual[] { FormFieldSymbols._sumazost, value });
		}
	}

	public virtual __Usual TalmelorTyp {
		get {
			return FIELDGET(new __Usual[] { FormFieldSymbols._tlactyp });
		}
		set {
			FIELDPUT(new __Usual[] { FormFieldSymbols._tlactyp, value });
		}
	}

	public virtual __Usual TypGinis {
		get {
			return FIELDGET(new __Usual[] { FormFieldSymbols._typginis });
		}
		set {
			FIELDPUT(new __Usual[] { FormFieldSymbols._typginis, value });
		}
	}
	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual _Dopredu(params __Usual[] x) {
		 XSharp.RT.Functions.__InternalSend( new __Usual( Global.Functions.oHodinyOkno), "Info", new __Usual[] { "     >>", " " });
		if (BolaZmena) {
			if (!KontrolyOk()) {
				return __Usual._NIL;
			};
			UpdateOkno();
			XSharp.RT.Functions.__InternalSend( this.Menu, "DisableItem", new __Usual[] { 14181 });
			XSharp.RT.Functions.__InternalSend( this.Owner, "commit");
		};
		 XSharp.RT.Functions.__InternalSend( XSharp.RT.Functions.IVarGet(oAktBrowser, "server"), "skip");
		 XSharp.RT.Functions.__InternalSend( new __Usual( Global.Functions.oHodinyOkno), "Hide");
		if (XSharp.RT.Functions.IVarGet( XSharp.RT.Functions.IVarGet(oAktBrowser, "server"), "EOF")) {
			 XSharp.RT.Functions.__InternalSend( XSharp.RT.Functions.IVarGet(oAktBrowser, "server"), "skip", new __Usual[] { -(1) });
			XSharp.RT.Functions.Tone(100, 3);
			return __Usual._NIL;
		};
		NaplnOkno();
		this.StavRiadok( new __Usual[] { new __Usual(oAktBrowser) });
		return __Usual._NIL;
	}
	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual _Späť(params __Usual[] x) {
		 XSharp.RT.Functions.__InternalSend( new __Usual( Global.Functions.oHodinyOkno), "Info", new __Usual[] { "     <<", " " });
		if (BolaZmena) {
			if (!KontrolyOk()) {
				return __Usual._NIL;
			};
			UpdateOkno();
			XSharp.RT.Functions.__InternalSend( this.Menu, "DisableItem", new __Usual[] { 14182 });
			XSharp.RT.Functions.__InternalSend( this.Owner, "commit");
		};
		 XSharp.RT.Functions.__InternalSend( XSharp.RT.Functions.IVarGet(oAktBrowser, "server"), "skip", new __Usual[] { -(1) });
		 XSharp.RT.Functions.__InternalSend( new __Usual( Global.Functions.oHodinyOkno), "hide");
		if (XSharp.RT.Functions.IVarGet( XSharp.RT.Functions.IVarGet(oAktBrowser, "server"), "BOF")) {
			XSharp.RT.Functions.Tone(100, 3);
			return __Usual._NIL;
		};
		NaplnOkno();
		this.StavRiadok( new __Usual[] { new __Usual(oAktBrowser) });
		return __Usual._NIL;
	}
	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual btnDelLastPrint(params __Usual[] x) {
		return __Usual._NIL;
	}

	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual btnPlatobnyModul(params __Usual[] x) {
		DialogUtils.Functions.OZT("btnPlatobnyModul_InsertUhradu", "Nepoužívané");
		return new __Usual(this);
	}

}
