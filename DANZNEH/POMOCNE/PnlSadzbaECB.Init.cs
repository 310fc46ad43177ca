/*
 * Builds the ECB rates panel: four push buttons and one list view, each on its
 * POMOCNE.TaxRateControls id, under the caption Sadzby ECB.
 */
using XSharp;
using XSharp.Internal;
using VO;

public partial class PnlSadzbaECB
{
	/// <summary>
	/// The arguments go unchanged to the base window and to PostInit, which runs after every
	/// control exists.
	/// </summary>
	[ClipperCallingConvention(new string[] { "oWindow", "iCtlID", "oServer", "uExtra" })]
	public PnlSadzbaECB(params __Usual[] x) : base(x)
	{
		Caption = "Sadzby ECB";
		oCCbtnUpravit = new PushButton(this, POMOCNE.TaxRateControls.PNLSADZBAECB_BTNUPRAVIT, __Usual._NIL, __Usual._NIL, "Upravit");
		oCCbtnOpustit = new PushButton(this, POMOCNE.TaxRateControls.PNLSADZBAECB_BTNOPUSTIT, __Usual._NIL, __Usual._NIL, "Opustit");
		oCCbtnVymazat = new PushButton(this, POMOCNE.TaxRateControls.PNLSADZBAECB_BTNVYMAZAT, __Usual._NIL, __Usual._NIL, "Vymazat");
		oCCbtnPridat = new PushButton(this, POMOCNE.TaxRateControls.PNLSADZBAECB_BTNPRIDAT, __Usual._NIL, __Usual._NIL, "Pridat");
		oDCCisKoefList = new ListView(this, POMOCNE.TaxRateControls.PNLSADZBAECB_CISKOEFLIST);
		PostInit(x);
	}
}
