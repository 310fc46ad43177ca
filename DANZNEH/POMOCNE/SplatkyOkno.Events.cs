/*
 * Handles two window events: it stores the name of each control that gains focus, and it sends a
 * double-click to one of two handlers depending on the current view.
 */
using XSharp;
using VO;
using static Global.Functions;

public partial class SplatkyOkno : VO.DataWindow
{
	[XSharp.Internal.ClipperCallingConvention(new string[] { "oEditFocusChangeEvent" })]
	public override __Usual EditFocusChange(params __Usual[] x)
	{
		// Falls back to NIL when the event argument is missing.
		__Usual oEvent = (x != null && x.Length >= 1) ? x[0] : __Usual._NIL;
		base.EditFocusChange(oEvent);
		// Losing focus leaves the stored name unchanged.
		if ((bool)XSharp.RT.Functions.IVarGet(__Usual.ToObject(oEvent), "GotFocus"))
		{
			pFokusMenoDBFPrem = (string)XSharp.RT.Functions.IVarGet(__Usual.ToObject(oEvent), "Name");
		}
		return __Usual._NIL;
	}

	[XSharp.Internal.ClipperCallingConvention(new string[] { "oMouseEvent" })]
	public override __Usual MouseButtonDoubleClick(params __Usual[] x)
	{
		if ((__Symbol)CurrentView == FormFieldSymbols._browseview)
		{
			Rôzne_Obraz();
		}
		else
		{
			Rôzne_Riadok();
		}
		return this;
	}
}
