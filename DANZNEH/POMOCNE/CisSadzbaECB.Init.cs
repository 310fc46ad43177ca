/*
 * Builds the ECB rate form from control IDs in TaxRateControls. It gives both date edits the
 * DatumSpec field spec, adds OK and leave buttons with their labels, and runs PostInit last.
 */
using XSharp;
using XSharp.Internal;
using VO;

public partial class CisSadzbaECB
{
	[ClipperCallingConvention(new string[] { "oWindow", "iCtlID", "oServer", "uExtra" })]
	public CisSadzbaECB(params __Usual[] x) : base(x)
	{
		Caption = "Sadzba ECB";
		// The start and end dates get DatumSpec, while the rate, ID and increased-rate edits get
		// no field spec.
		oDCdatumod = new SingleLineEdit(this, POMOCNE.TaxRateControls.CISSADZBAECB_DATUMOD) { FieldSpec = POMOCNE.Functions.DatumSpec };
		oDCdatumdo = new SingleLineEdit(this, POMOCNE.TaxRateControls.CISSADZBAECB_DATUMDO) { FieldSpec = POMOCNE.Functions.DatumSpec };
		oDCsadzbaECB = new SingleLineEdit(this, POMOCNE.TaxRateControls.CISSADZBAECB_SADZBAECB);
		oCCbtnOK = new PushButton(this, POMOCNE.TaxRateControls.CISSADZBAECB_BTNOK, __Usual._NIL, __Usual._NIL, "OK");
		oCCbtnOpustit = new PushButton(this, POMOCNE.TaxRateControls.CISSADZBAECB_BTNOPUSTIT, __Usual._NIL, __Usual._NIL, "Opustit");
		// These labels are captioned with their own control names.
		oDCSC_p75 = new FixedText(this, POMOCNE.TaxRateControls.CISSADZBAECB_SC_P75, __Usual._NIL, __Usual._NIL, "SC_p75");
		oDCSC_pZakl = new FixedText(this, POMOCNE.TaxRateControls.CISSADZBAECB_SC_PZAKL, __Usual._NIL, __Usual._NIL, "SC_pZakl");
		oDCsadzba = new FixedText(this, POMOCNE.TaxRateControls.CISSADZBAECB_SADZBA, __Usual._NIL, __Usual._NIL, "sadzba");
		oDCID = new SingleLineEdit(this, POMOCNE.TaxRateControls.CISSADZBAECB_ID);
		oDCzvys_sadzba = new SingleLineEdit(this, POMOCNE.TaxRateControls.CISSADZBAECB_ZVYS_SADZBA);
		oDCtxtzvys_sadzba = new FixedText(this, POMOCNE.TaxRateControls.CISSADZBAECB_TXTZVYS_SADZBA, __Usual._NIL, __Usual._NIL, "txtzvys_sadzba");
		PostInit(x);
	}
}
