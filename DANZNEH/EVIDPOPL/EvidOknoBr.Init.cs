using XSharp;
using XSharp.Internal;
using VO;
using RT = XSharp.RT.Functions;
using Glob = Global.Functions;

/// <summary>The register of payers as browse or form on the rows of EvidStmt: the sub window of EvidOkno, or a window of its own.</summary>
public partial class EvidOknoBr
{
	protected FixedText oDCSC_RODCIS;
	protected SingleLineEdit oDCRODCIS;
	protected FixedText oDCSC_PRIEZVISKO;
	protected SingleLineEdit oDCPRIEZVISKO;
	protected FixedText oDCSC_MENO;
	protected SingleLineEdit oDCMENO;
	protected FixedText oDCSC_TITUL;
	protected SingleLineEdit oDCTITUL;
	protected FixedText oDCSC_RC;
	protected SingleLineEdit oDCRC;
	protected FixedText oDCSC_PRAV;
	protected SingleLineEdit oDCPRAV;
	protected FixedText oDCSC_ICO;
	protected SingleLineEdit oDCICO;
	protected FixedText oDCSC_ULICA;
	protected SingleLineEdit oDCULICA;
	protected FixedText oDCSC_PSC;
	protected SingleLineEdit oDCPSC;
	protected FixedText oDCSC_NAZOV;
	protected SingleLineEdit oDCNAZOV;
	protected FixedText oDCSC_OBEC;
	protected SingleLineEdit oDCOBEC;
	protected FixedText oDCSC_TELEFON;
	protected SingleLineEdit oDCTELEFON;
	protected FixedText oDCSC_IDGOVIS;
	protected SingleLineEdit oDCIDGOVIS;
	protected FixedText oDCSC_POZN;
	protected SingleLineEdit oDCPOZN;
	protected PushButton oCCbtnUloz;

	[ClipperCallingConvention(new string[] { "oOwner", "iCtlID", "oServer", "uExtra" })]
	public EvidOknoBr(params __Usual[] x) : base(x)
	{
		Caption = "Evidencia poplatníkov";
		oDCSC_RODCIS = new FixedText(this, __Usual._NIL, __Usual._NIL, __Usual._NIL, "VS");
		oDCRODCIS = new SingleLineEdit(this);
		oDCRODCIS.ReadOnly = true;
		oDCSC_PRIEZVISKO = new FixedText(this, __Usual._NIL, __Usual._NIL, __Usual._NIL, "Priezvisko / názov");
		oDCPRIEZVISKO = new SingleLineEdit(this);
		oDCSC_MENO = new FixedText(this, __Usual._NIL, __Usual._NIL, __Usual._NIL, "Meno");
		oDCMENO = new SingleLineEdit(this);
		oDCSC_TITUL = new FixedText(this, __Usual._NIL, __Usual._NIL, __Usual._NIL, "Titul");
		oDCTITUL = new SingleLineEdit(this);
		oDCSC_RC = new FixedText(this, __Usual._NIL, __Usual._NIL, __Usual._NIL, "Rodné číslo");
		oDCRC = new SingleLineEdit(this);
		oDCSC_PRAV = new FixedText(this, __Usual._NIL, __Usual._NIL, __Usual._NIL, "Právnická osoba (.T./.F.)");
		oDCPRAV = new SingleLineEdit(this);
		oDCSC_ICO = new FixedText(this, __Usual._NIL, __Usual._NIL, __Usual._NIL, "IČO");
		oDCICO = new SingleLineEdit(this);
		oDCSC_ULICA = new FixedText(this, __Usual._NIL, __Usual._NIL, __Usual._NIL, "Ulica");
		oDCULICA = new SingleLineEdit(this);
		oDCSC_PSC = new FixedText(this, __Usual._NIL, __Usual._NIL, __Usual._NIL, "PSČ");
		oDCPSC = new SingleLineEdit(this);
		oDCSC_NAZOV = new FixedText(this, __Usual._NIL, __Usual._NIL, __Usual._NIL, "Mesto");
		oDCNAZOV = new SingleLineEdit(this);
		oDCSC_OBEC = new FixedText(this, __Usual._NIL, __Usual._NIL, __Usual._NIL, "Obec");
		oDCOBEC = new SingleLineEdit(this);
		oDCSC_TELEFON = new FixedText(this, __Usual._NIL, __Usual._NIL, __Usual._NIL, "Telefón");
		oDCTELEFON = new SingleLineEdit(this);
		oDCSC_IDGOVIS = new FixedText(this, __Usual._NIL, __Usual._NIL, __Usual._NIL, "Pobyt");
		oDCIDGOVIS = new SingleLineEdit(this);
		oDCSC_POZN = new FixedText(this, __Usual._NIL, __Usual._NIL, __Usual._NIL, "Poznámka");
		oDCPOZN = new SingleLineEdit(this);
		oCCbtnUloz = new PushButton(this, __Usual._NIL, __Usual._NIL, __Usual._NIL, "Ulož");
		if (RT.IsNil(Server))
		{
			Use(new SQLSelect("select * from evidpopl where rodcis in (" + (Glob.EvidStmt.Length > 0 ? Glob.EvidStmt : "select rodcis from evidpopl") + ") order by priezvisko,meno,rodcis", Glob.oSpojenie1));
		}
		var oBr = (DataBrowser)__Usual.ToObject(Browser);
		foreach (var a in new[] { new[] { "RODCIS", "VS", "8" }, new[] { "PRIEZVISKO", "Priezvisko", "18" }, new[] { "MENO", "Meno", "12" }, new[] { "RC", "Rodné číslo", "11" },
			new[] { "ULICA", "Ulica", "18" }, new[] { "PSC", "PSČ", "6" }, new[] { "NAZOV", "Mesto", "14" }, new[] { "IDGOVIS", "Pobyt", "16" } })
		{
			oBr.AddColumn(new DataColumn(int.Parse(a[2]), new __Symbol(a[0])) { Caption = a[1] });
		}
		ViewAs(new __Symbol("BROWSEVIEW"));
		if (__Usual.ToObject(x.Length > 0 ? x[0] : __Usual._NIL) is ShellOkno)
		{
			Menu = new EvidOknoBrMenu();
		}
	}

	public virtual __Usual Rôzne_Obraz(params __Usual[] x)
	{
		ViewAs(new __Symbol(CurrentView.ToString() == "BROWSEVIEW" ? "FORMVIEW" : "BROWSEVIEW"));
		return __Usual._NIL;
	}

	public virtual __Usual Rôzne_Ulož(params __Usual[] x) => btnUloz();

	/// <summary>The current payer's number (oSFEvidOknoBr:RODCIS).</summary>
	public virtual __Usual RODCIS => FIELDGET(new __Symbol("RODCIS"));

	/// <summary>Moving to a payer (a click, the keys) makes him the current payer, in the register and in a window of its own.</summary>
	public override __Usual Notify(int kNotification, __Usual uDescription = default)
	{
		if (kNotification == VO.Functions.NOTIFYRECORDCHANGE) Glob.G_RODCIS = RODCIS;
		return base.Notify(kNotification, uDescription);
	}

	/// <summary>The save button: the owning register saves (EvidOkno:Rôzne_Ulož), a window of its own commits its server and
	/// journals the change ("U") as the register's save does.</summary>
	public virtual __Usual btnUloz(params __Usual[] x)
	{
		if (__Usual.ToObject(Owner) is EvidOkno o)
		{
			return o.Rôzne_Ulož();
		}
		if (!(bool)Commit())
		{
			return false;
		}
		Glob.oShellOkno.P_Zurnal(FIELDGET(new __Symbol("TMST")), Glob.CCODE, RODCIS, "U", "E", "evidpopl", 0);
		Glob.oShellOkno.Commit();
		return true;
	}

	/// <summary>Rereads the register after other screens changed payers, staying on the current one.</summary>
	public virtual __Usual NastavPrav(params __Usual[] x)
	{
		if (__Usual.ToObject(Owner) is EvidOkno o)
		{
			o.Obnov(o.Aktualny());	// the register's select, with the payer typed in it this session
			return __Usual._NIL;
		}
		int nRec = (int)RT.IVarGet(Server, "RecNo");
		RT.Send(Server, "Execute");
		GoTo(nRec);
		return __Usual._NIL;
	}
}

/// <summary>The menu of the register as a window of its own (opened from the shell): browse or form, and save.</summary>
public class EvidOknoBrMenu : PonukaOkna
{
	public EvidOknoBrMenu()
	{
		Popup("Rôzne", "Rôzne_Obraz", "Rôzne_Ulož");
	}
}
