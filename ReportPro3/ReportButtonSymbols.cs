/*
 * Holds one shared, read-only XSharp symbol per name, built by the static initializer, so other
 * code can refer to the control and its buttons without creating new symbols.
 */
using XSharp;

/// <summary>Symbols naming the control instance and its toolbar buttons.</summary>
internal static class ReportButtonSymbols
{
    internal static readonly __Symbol _rpactivexcontrol = new __Symbol("RPACTIVEXCONTROL");
    /// <summary>
    /// Each field's string is its name in uppercase, without the leading underscore.
    /// </summary>
    internal static readonly __Symbol _okbtn = new __Symbol("OKBTN");
    internal static readonly __Symbol _cancelbtn = new __Symbol("CANCELBTN");
    internal static readonly __Symbol _exportbtn = new __Symbol("EXPORTBTN");
    internal static readonly __Symbol _zoombtn = new __Symbol("ZOOMBTN");
    internal static readonly __Symbol _twopagebtn = new __Symbol("TWOPAGEBTN");
    internal static readonly __Symbol _previewbtn = new __Symbol("PREVIEWBTN");
    internal static readonly __Symbol _printbtn = new __Symbol("PRINTBTN");
    internal static readonly __Symbol _rptfilebtn = new __Symbol("RPTFILEBTN");
}
