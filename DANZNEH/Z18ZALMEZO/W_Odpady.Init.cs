/*
 * Builds the W_Odpady data window. Each edit field, button and the list view is created on its
 * control ID. The window takes a calling list's server when it is opened without one, and PostInit
 * runs last. The designer part's handlers fill, clear and read these fields, and they refill
 * oDCZoznamView after each database write.
 */
using XSharp;
using XSharp.Internal;

public partial class W_Odpady : VO.DataWindow
{
	private VO.SingleLineEdit oDCrc, oDCpoznamka, oDCtmst, oDCtmstUprav, oDCpovpopl, oDCP_DAN, oDCdatstorno, oDCRODCIS, oDCrodcis1;
	/// <summary>
	/// btnUpravit hides Pridat, Vymazat and Upravit and shows OK and Opustit, and btnOK and
	/// btnOpustit swap them back.
	/// </summary>
	private VO.PushButton oCCbtnPridat, oCCbtnVymazat, oCCbtnUpravit, oCCbtnOK, oCCbtnOpustit;
	private VO.ListView oDCZoznamView;

	[ClipperCallingConvention(new string[] { "oWindow", "iCtlID", "oServer", "uExtra" })]
	public W_Odpady(params __Usual[] x) : base(x)
	{
		oDCrc = new VO.SingleLineEdit(this, Lormeza.WasteSearchFieldIds.W_ODPADY_RC);
		oDCpoznamka = new VO.SingleLineEdit(this, Lormeza.WasteSearchFieldIds.W_ODPADY_POZNAMKA);
		oDCtmst = new VO.SingleLineEdit(this, Lormeza.WasteSearchFieldIds.W_ODPADY_TMST);
		// Holds the idzoznam of the row being edited: btnUpravit copies it from the selected list
		// item, and btnOK's update matches its where clause on it.
		oDCtmstUprav = new VO.SingleLineEdit(this, 901);
		oCCbtnPridat = new VO.PushButton(this, Lormeza.WasteSearchFieldIds.W_ODPADY_BTNPRIDAT);
		oCCbtnVymazat = new VO.PushButton(this, Lormeza.WasteSearchFieldIds.W_ODPADY_BTNVYMAZAT);
		oCCbtnUpravit = new VO.PushButton(this, Lormeza.WasteSearchFieldIds.W_ODPADY_BTNUPRAVIT);
		oCCbtnOK = new VO.PushButton(this, Lormeza.WasteSearchFieldIds.W_ODPADY_BTNOK);
		oCCbtnOpustit = new VO.PushButton(this, Lormeza.WasteSearchFieldIds.W_ODPADY_BTNOPUSTIT);
		oDCpovpopl = new VO.SingleLineEdit(this, Lormeza.WasteFormFieldIds.W_ODPADY_POVPOPL);
		oDCP_DAN = new VO.SingleLineEdit(this, Lormeza.WasteFormFieldIds.W_ODPADY_P_DAN);
		oDCdatstorno = new VO.SingleLineEdit(this, Lormeza.WasteFormFieldIds.W_ODPADY_DATSTORNO);
		oDCZoznamView = new VO.ListView(this, Lormeza.WasteSearchFieldIds.W_ODPADY_ZOZNAMVIEW);
		oDCRODCIS = new VO.SingleLineEdit(this, Lormeza.WasteFormFieldIds.W_ODPADY_RODCIS);
		oDCrodcis1 = new VO.SingleLineEdit(this, Lormeza.WasteFormFieldIds.W_ODPADY_RODCIS1);
		// An edit form opened from a list (uExtra) shows the list's record.
		if (x.Length > 3 && x[2].IsNil && __Usual.ToObject(x[3]) is VO.DataWindow oZoznam) Use(oZoznam.Server);
		PostInit(x);
	}
}
