using XSharp;
using XSharp.Internal;
using VO;
using static XSharp.Core.Functions;
using static XSharp.RT.Functions;
using G = Global.Functions;

/// <summary>A window of the payer's real-estate objects (flats, buildings, land) over the opener's table FORMATNAME:
/// the list and the record form, a new record, the cadastre button; with uExtra (the list) the edit form of its record.</summary>
public class ObjektOkno : DataWindow
{
	protected PushButton oCCbtnKataster;
	/// <summary>The table of the window's rows (the opener's FORMATNAME when the list opened).</summary>
	protected string cTabulka = G.FORMATNAME;

	[ClipperCallingConvention(new string[] { "oWindow", "iCtlID", "oServer", "uExtra" })]
	public ObjektOkno(params __Usual[] x) : base(x)
	{
	}

	/// <summary>With uExtra (the list) the window is the edit form of the list's record: its fields show and change that row.</summary>
	[ClipperCallingConvention(new string[] { "oWindow", "iCtlID", "oServer", "uExtra" })]
	public override __Usual PostInit(params __Usual[] x)
	{
		if (!(x.Length > 3 && __Usual.ToObject(x[3]) is ObjektOkno oZoznam)) return false;
		oAktBrowser = oZoznam;
		cTabulka = oZoznam.cTabulka;
		Use(oZoznam.Server);
		ViewAs(new __Symbol("FORMVIEW"));
		Caption = Caption.TrimEnd(']') + "-oprava]";
		if (!G.G_KATASTER) HideBtnKataster();
		return true;
	}

	public virtual __Usual HideBtnKataster(params __Usual[] x) => oCCbtnKataster.Hide();

	/// <summary>Inserts the list's payer's empty object nRodcis1 into the window's table; its tmst, "" when it fails.</summary>
	public virtual __Usual Ins(__Usual nRodcis1 = default) => TaxForms.Prvky.Ins(this, cTabulka, nRodcis1);

	/// <summary>A new object numbered after the last one of the list's payer, opened in the edit form.</summary>
	public virtual __Usual Rôzne_Nová_veta(params __Usual[] x)
	{
		var oSel = new SQLSelect("select max(rodcis1) as posledny from " + cTabulka + " where abs(rodcis)=?", G.oSpojenie1);
		oSel.Execute(G.oShellOkno.PoplatnikOkna(this));
		__Usual nPosledny = oSel.FIELDGET(new __Symbol("posledny"));
		oSel.Close();
		string cTmst = AsString(Ins(IsNil(nPosledny) ? 1 : nPosledny + 1));
		if (cTmst.Length == 0) return G.oShellOkno.Rollback();
		G.oShellOkno.Commit();
		UTILDZN.Functions.SP4_ReOpenPoplatokOkno(__Usual._NIL, cTmst, __Usual._NIL, __Usual._NIL, __Usual._NIL, this);
		return Rôzne_Oprava();
	}

	/// <summary>Rôzne > Oprava: the list's current record in the edit form.</summary>
	public virtual __Usual Rôzne_Oprava(params __Usual[] x) => Lormeza.Functions.OtvorOpravu(this);

	/// <summary>Rôzne > Vymaž vetu: the current record deleted after a question and journaled as the fee windows' delete.</summary>
	public virtual __Usual Rôzne_Vymaž_vetu(params __Usual[] x)
	{
		if (!(bool)UTILDZN.Functions.OznamOtazka("Vymazanie", "Skutocne chceš vymazať ?")) return __Usual._NIL;
		__Usual cTmst = FIELDGET(new __Symbol("tmst")), nRodcis = FIELDGET(new __Symbol("rodcis")), nDan = FIELDGET(new __Symbol("p_dan"));
		G.oSpojenie1.BeginTransaction();
		if (!(bool)Send(Server, "Delete") || !(bool)G.oShellOkno.P_Zurnal(cTmst, G.CCODE, nRodcis, "V", "M", cTabulka, 0, __Usual._NIL, nDan)) return G.oShellOkno.Rollback();
		G.oShellOkno.Commit();
		// the list read again; an edit form (bound to the list's row) shows the row the list moved to, which its OK writes, and closes when none is left
		UTILDZN.Functions.SP4_ReOpenPoplatokOkno(__Usual._NIL, __Usual._NIL, __Usual._NIL, __Usual._NIL, __Usual._NIL, oAktBrowser ?? this);
		return oAktBrowser != null && (int)IVarGet(Server, "RecCount") == 0 ? EndWindow() : this;
	}

	/// <summary>A field left after a change marks the record changed, so OK journals it.</summary>
	public override __Usual PreValidate(params __Usual[] x)
	{
		BolaZmena = true;
		return true;
	}

	/// <summary>Okno > OK: the typed fields (bound to the record's row) saved, journaled when changed as the fee forms' save;
	/// the edit form closes and the list shows the row again.</summary>
	public override __Usual OK(params __Usual[] x)
	{
		__Usual nRecNo = IVarGet(Server, "RECNO");
		G.oSpojenie1.BeginTransaction();
		if (!(bool)Send(Server, "Commit"))
		{
			Send(IVarGet(Server, "ErrInfo"), "ShowErrorMsg");
			return G.oShellOkno.Rollback();
		}
		if (BolaZmena && !(bool)G.oShellOkno.P_Zurnal(FIELDGET(new __Symbol("tmst")), G.CCODE, FIELDGET(new __Symbol("rodcis")), "U", "M", cTabulka, FIELDGET(new __Symbol("p_dan")))) return G.oShellOkno.Rollback();
		G.oShellOkno.Commit();
		BolaZmena = false;
		return Znova(nRecNo);
	}

	/// <summary>Okno > Opustiť: the edit form asks before it drops a change and shows the list again; the list closes.</summary>
	public virtual __Usual Opustiť(params __Usual[] x) => oAktBrowser == null ? EndWindow() : UTILDZN.Functions.Opustiť(this);

	/// <summary>The list read again on the record nRecNo; an edit form closes first.</summary>
	private __Usual Znova(__Usual nRecNo)
	{
		object oZoznam = oAktBrowser ?? this;
		if (oAktBrowser != null) EndWindow();
		return UTILDZN.Functions.SP4_ReOpenPoplatokOkno(nRecNo, __Usual._NIL, __Usual._NIL, __Usual._NIL, __Usual._NIL, oZoznam);
	}

	public virtual __Usual Rôzne_Obraz(params __Usual[] x)
	{
		ViewAs(new __Symbol("FORMVIEW"));
		return UTILDZN.Functions.SP4_StavRiadok(this);
	}

	public virtual __Usual Rôzne_Riadok(params __Usual[] x)
	{
		ViewAs(new __Symbol("BROWSEVIEW"));
		return UTILDZN.Functions.SP4_StavRiadok(this);
	}
}
