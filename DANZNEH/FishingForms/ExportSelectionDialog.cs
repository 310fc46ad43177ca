/*
 * Fills a combo box from the source passed as uExtra in PostInit, then closes that source. When a
 * list selection event arrives, it stores the trimmed combo value in oExportValue and ends the
 * dialog, so callers read oExportValue after the dialog returns.
 */
using System;

using XSharp;
using XSharp.Internal;
using VO;

using static XSharp.RT.Functions;
using static XSharp.Core.Functions;

#pragma warning disable 1591
#pragma warning disable RS0016
#pragma warning disable RDE0050

public partial class ExportSelectionDialog : DialogWindow {
	protected ComboBox oDCComboBox1;
	public string oExportValue;

	#region Implementation: Events
	/// <summary>
	/// Process itemSelected event of the ListBox controls
	/// </summary>
	[ClipperCallingConvention(new string[] { "oControlEvent" })]
	public override __Usual ListBoxSelect(params __Usual[] x) {
		var oControlEvent = x != null && x.Length >= 1 ? x[0] : __Usual._NIL;
		var oControl = (Control) __Usual.ToObject(oControlEvent != (__Usual) (object) null ? IVarGet(__Usual.ToObject(oControlEvent), "Control") : default(__Usual));
		base.ListBoxSelect(oControlEvent);
		oExportValue = AllTrim((String) oDCComboBox1.Value);
        this.EndDialog();
		return __Usual._NIL;
	}
	#endregion

    [ClipperCallingConvention(new string[] { "oParent", "uExtra" })]
	public override __Usual PostInit(params __Usual[] x) {
        var uExtra = x != null && x.Length >= 2 ? x[1] : __Usual._NIL;
        // Both the displayed text and the value come from the same _popis field, so the stored
        // value matches what the user saw.
        this.oDCComboBox1.FillUsing(uExtra, ControlSymbols._popis, ControlSymbols._popis);
        // Closing happens only after FillUsing has read the source, and is skipped when no source
        // was passed.
        if (!IsNil(uExtra))
            Send(uExtra, "close");
		return __Usual._NIL;
	}
}
