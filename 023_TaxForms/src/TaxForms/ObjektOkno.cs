using XSharp;
using XSharp.Internal;
using VO;
using static XSharp.Core.Functions;
using static XSharp.RT.Functions;
using G = Global.Functions;

/// <summary>A window of the payer's real-estate objects (flats, buildings, land) over the opener's table FORMATNAME:
/// the list and the record form, a new record, the cadastre button.</summary>
public class ObjektOkno : DataWindow
{
	protected PushButton oCCbtnKataster;

	[ClipperCallingConvention(new string[] { "oWindow", "iCtlID", "oServer", "uExtra" })]
	public ObjektOkno(params __Usual[] x) : base(x)
	{
	}

	public virtual __Usual HideBtnKataster(params __Usual[] x) => oCCbtnKataster.Hide();

	/// <summary>Inserts the payer's empty object nRodcis1 into the opener's table; its tmst, "" when it fails.</summary>
	public virtual __Usual Ins(__Usual nRodcis1 = default) => TaxForms.Prvky.Ins(G.FORMATNAME, nRodcis1);

	/// <summary>A new object numbered after the payer's last one, shown in the form.</summary>
	public virtual __Usual Rôzne_Nová_veta(params __Usual[] x)
	{
		var oSel = new SQLSelect("select max(rodcis1) as posledny from " + G.FORMATNAME + " where abs(rodcis)=?", G.oSpojenie1);
		oSel.Execute(G.G_RODCIS);
		__Usual nPosledny = oSel.FIELDGET(new __Symbol("posledny"));
		oSel.Close();
		string cTmst = AsString(Ins(IsNil(nPosledny) ? 1 : nPosledny + 1));
		if (cTmst.Length == 0) return G.oShellOkno.Rollback();
		G.oShellOkno.Commit();
		UTILDZN.Functions.SP4_ReOpenPoplatokOkno(__Usual._NIL, cTmst, __Usual._NIL, __Usual._NIL, __Usual._NIL, this);
		return Rôzne_Obraz();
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
