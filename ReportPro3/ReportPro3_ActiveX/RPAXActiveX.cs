namespace ReportPro3_ActiveX
{
	/// <summary>
	/// Report tab
	/// </summary>
	internal static class ReportTab
	{
		/// <summary>
		/// Each tab numbers its controls from 100, so an ID is unique only within its own tab. The
		/// same value names a different control on every other tab.
		/// </summary>
		internal const int RPAXREPORTTAB_RPTFILETEXT		= 100;
		internal const int RPAXREPORTTAB_RPTFILEEDIT		= 101;		// Report file
		internal const int RPAXREPORTTAB_RPTFILEBTN		= 102;		// Report file
		internal const int RPAXREPORTTAB_TITLETEXT		= 103;
		internal const int RPAXREPORTTAB_TITLEEDIT		= 104;		// Report title
		internal const int RPAXREPORTTAB_DESCRIPTIONTEXT	= 105;
		internal const int RPAXREPORTTAB_DESCRIPTIONEDIT	= 106;		// Report description
	}

	/// <summary>
	/// Preview tab
	/// </summary>
	internal static class PreviewTab
	{
		internal const int RPAXPREVIEWTAB_DLGCAPTIONTEXT	= 100;
		internal const int RPAXPREVIEWTAB_DLGCAPTIONEDIT	= 101;		// Dialog caption
		internal const int RPAXPREVIEWTAB_ZOOMMODETEXT		= 102;
		internal const int RPAXPREVIEWTAB_ZOOMMODECOMBO	= 103;		// Zoom mode
		internal const int RPAXPREVIEWTAB_ZOOMBTN			= 104;		// Zoom
		internal const int RPAXPREVIEWTAB_TWOPAGEBTN		= 105;		// Two page
		internal const int RPAXPREVIEWTAB_PREVIEWBTN		= 106;		// Preview
	}

	/// <summary>
	/// Print tab
	/// </summary>
	internal static class PrintTab
	{
		internal const int RPAXPRINTTAB_DLGCAPTIONTEXT	= 102;
		internal const int RPAXPRINTTAB_DLGCAPTIONEDIT	= 103;		// Dialog caption
		internal const int RPAXPRINTTAB_DLGMSGTEXT		= 104;
		internal const int RPAXPRINTTAB_DLGMSGEDIT		= 105;		// Dialog message
		internal const int RPAXPRINTTAB_COPIESTEXT		= 106;
		internal const int RPAXPRINTTAB_COPIESEDIT		= 107;		// Copies
		/// <summary>
		/// Print job takes 100 and 101 although it is listed after the caption pair. A new Print
		/// tab control needs a value outside 100 to 109, which are all taken.
		/// </summary>
		internal const int RPAXPRINTTAB_PRINTJOBTEXT		= 100;
		internal const int RPAXPRINTTAB_PRINTJOBEDIT		= 101;		// Printjob
		internal const int RPAXPRINTTAB_PRINTBTN			= 109;		// Print
		/// <summary>
		/// The spinner takes 108, between the Copies edit and the Print button.
		/// </summary>
		internal const int RPAXPRINTTAB_COPIESSPINNER		= 108;		// Copies
	}

	/// <summary>
	/// Export tab
	/// </summary>
	internal static class ExportTab
	{
		internal const int RPAXEXPORTTAB_FILETEXT			= 100;
		internal const int RPAXEXPORTTAB_FILEEDIT			= 101;		// File name
		internal const int RPAXEXPORTTAB_DLGCAPTIONTEXT	= 102;
		internal const int RPAXEXPORTTAB_DLGCAPTIONEDIT	= 103;		// Save dialog caption
		internal const int RPAXEXPORTTAB_DLGMSGTEXT		= 104;
		internal const int RPAXEXPORTTAB_DLGMSGEDIT		= 105;		// Save dialog message
		internal const int RPAXEXPORTTAB_EXPORTBTN			= 106;		// Export
	}
}
