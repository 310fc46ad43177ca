using XSharp;
using XSharp.Internal;
using VO;

public partial class PnlSadzbaECB
{
	[ClipperCallingConvention(new string[] { "oWindow", "iCtlID", "oServer", "uExtra" })]
	public PnlSadzbaECB(params __Usual[] x) : base(x)
	{
		Caption = "Sadzby ECB";
		oCCbtnUpravit = new PushButton(this, POMOCNE.TaxRateControls.PNLSADZBAECB_BTNUPRAVIT, __Usual._NIL, __Usual._NIL, "btnUpravit");
		oCCbtnOpustit = new PushButton(this, POMOCNE.TaxRateControls.PNLSADZBAECB_BTNOPUSTIT, __Usual._NIL, __Usual._NIL, "btnOpustit");
		oCCbtnVymazat = new PushButton(this, POMOCNE.TaxRateControls.PNLSADZBAECB_BTNVYMAZAT, __Usual._NIL, __Usual._NIL, "btnVymazat");
		oCCbtnPridat = new PushButton(this, POMOCNE.TaxRateControls.PNLSADZBAECB_BTNPRIDAT, __Usual._NIL, __Usual._NIL, "btnPridat");
		oDCCisKoefList = new ListView(this, POMOCNE.TaxRateControls.PNLSADZBAECB_CISKOEFLIST);
		PostInit(x);
	}
}
