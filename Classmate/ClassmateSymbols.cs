/*
 * Holds a fixed set of __Symbol values, each built once from an upper-case name when the class is
 * initialised. They are shared through internal static readonly fields, so other code can refer to
 * these names without creating a new symbol at each use.
 */
using XSharp;

internal static class ClassmateSymbols
{
	#region  Generated names
	/// <summary>
	/// Field names are the symbol text in lower case with a leading underscore, so a name that
	/// already starts with an underscore gains a second one.
	/// </summary>
	internal static readonly __Symbol _capp = new __Symbol("CAPP");
	internal static readonly __Symbol _start = new __Symbol("START");
	internal static readonly __Symbol __exteditbegin = new __Symbol("_EXTEDITBEGIN");
	internal static readonly __Symbol _cmdishell = new __Symbol("CMDISHELL");
	internal static readonly __Symbol _cmdichild = new __Symbol("CMDICHILD");
	internal static readonly __Symbol _ontoolbarprint = new __Symbol("ONTOOLBARPRINT");
	internal static readonly __Symbol _ontoolbarfirstpage = new __Symbol("ONTOOLBARFIRSTPAGE");
	internal static readonly __Symbol _ontoolbarprevpage = new __Symbol("ONTOOLBARPREVPAGE");
	internal static readonly __Symbol _ontoolbarnextpage = new __Symbol("ONTOOLBARNEXTPAGE");
	internal static readonly __Symbol _ontoolbarlastpage = new __Symbol("ONTOOLBARLASTPAGE");
	internal static readonly __Symbol _ontoolbargotopage = new __Symbol("ONTOOLBARGOTOPAGE");
	internal static readonly __Symbol _ontoolbarsinglepage = new __Symbol("ONTOOLBARSINGLEPAGE");
	internal static readonly __Symbol _ontoolbardoublepage = new __Symbol("ONTOOLBARDOUBLEPAGE");
	internal static readonly __Symbol _ontoolbarsplitbarlock = new __Symbol("ONTOOLBARSPLITBARLOCK");
	internal static readonly __Symbol _setpageno = new __Symbol("SETPAGENO");
	internal static readonly __Symbol _cdialog = new __Symbol("CDIALOG");
	internal static readonly __Symbol _okbtn = new __Symbol("OKBTN");
	internal static readonly __Symbol _cancelbtn = new __Symbol("CANCELBTN");
	internal static readonly __Symbol _cwindow = new __Symbol("CWINDOW");
	#endregion
}
