using XSharp;
using XSharp.Internal;
using VO;
using static XSharp.RT.Functions;

/// <summary>W_EVIDPOPL: picks one payer of several found; Prenos hands its number to the payments window (PrenosRodcis), which fills in the payer.</summary>
public class W_Evidpopl : DialogWindow
{
	protected DataWindow oSFW_EVIDPOPL_SUB;

	[ClipperCallingConvention(new string[] { "oOwner", "xID", "lModal", "oSelect" })]
	public W_Evidpopl(params __Usual[] x) : base(x.Length > 0 ? x[0] : __Usual._NIL)
	{
		Caption = "Výber poplatníka";
		new PushButton(this, "BTNPRENOS", __Usual._NIL, __Usual._NIL, "Prenos");
		new PushButton(this, "BTNOPUSTI", __Usual._NIL, __Usual._NIL, "Opusti");
		oSFW_EVIDPOPL_SUB = new DataWindow(this, "W_EVIDPOPL_SUB", x.Length > 3 ? x[3] : __Usual._NIL);
		__Embed(oSFW_EVIDPOPL_SUB, 300);
		oSFW_EVIDPOPL_SUB.ViewAs(new __Symbol("BROWSEVIEW"));
	}

	public virtual __Usual btnPrenos(params __Usual[] x)
	{
		HromadneUhrady.Functions.PrenosRodcis = (int)Val(AsString(oSFW_EVIDPOPL_SUB.FIELDGET("RODCIS")));
		EndWindow(true);
		return Send(Owner, "Hladaj_EVIDPOPL", HromadneUhrady.Functions.PrenosRodcis, "RODCIS");	// the chosen payer fills the payments window
	}

	public virtual __Usual btnOpusti(params __Usual[] x)
	{
		HromadneUhrady.Functions.PrenosRodcis = 0;	// no payer chosen: the lookup by RČ does not take the one picked before
		return EndWindow(false);
	}
}

/// <summary>W_UHRADY_SUB: the list of payments under the payments window; its dates are kept as text dd/mm/yyyy.</summary>
public class W_UHRADY_SUB : DataWindow
{
	[ClipperCallingConvention(new string[] { "oWindow", "iCtlID", "oServer", "uExtra" })]
	public W_UHRADY_SUB(params __Usual[] x) : base(x)
	{
	}

	public virtual __Usual DATUHR => CToD(StrTran(AsString(FIELDGET("DATUHR")), "/", "."));
	public virtual __Usual DATPREV => CToD(StrTran(AsString(FIELDGET("DATPREV")), "/", "."));
}
