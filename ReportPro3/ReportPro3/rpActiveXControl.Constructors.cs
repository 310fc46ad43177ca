/*
 * The control window keeps the cActiveXControl it serves, and the report owner pairs a host window
 * handle with that control. The configuration dialog and its four tab pages load their layouts
 * from this module's resources through rpAXBaseTab._ResID. Each tab's PreInit first lets the base
 * page record the dialog as oAXCfgDlg, then builds its controls from the ids of its own id class.
 * The print, preview and export tabs also give their action buttons a ReportButtonSymbols symbol.
 */
using System;
using System.Runtime.InteropServices;
using XSharp;
using XSharp.Internal;
using Classmate;
using ReportPro3_ActiveX;

// The constructors of rpActiveXControl.cs's windows (their window-editor pieces): each takes the arguments its
// callers pass and creates the controls its code uses, with the ids of RPAXActiveX.cs. Classmate's
// cWindow constructor runs PreInit and then PostInit, so the tabs create their controls in PreInit.
namespace ReportPro3
{
	public partial class rpActiveXControl
	{
		/// <summary>(oParent, oAXControl): the control window of an ActiveX object; no icon art ships, so oIcon is blank.</summary>
		[ClipperCallingConvention(new string[] { "oParent", "oAXControl" })]
		public rpActiveXControl(params __Usual[] args) : base(args)
		{
			// The second argument is kept only when it is a cActiveXControl; a missing or
			// different argument leaves oAXControl null. The whole array still goes to the base
			// constructor.
			oAXControl = args.Length > 1 ? __Usual.ToObject(args[1]) as cActiveXControl : null;
			oIcon = new cIcon();
		}
	}

	public partial class rpReportOwner
	{
		/// <summary>(hWnd, oControl): stands for the host window hWnd towards the report; its events go to oControl.</summary>
		[ClipperCallingConvention(new string[] { "hWnd", "oControl" })]
		public rpReportOwner(params __Usual[] args) : base()
		{
			// The handle is taken only from a pointer-typed first argument; a number, NIL or no
			// argument gives IntPtr.Zero.
			hWnd = args.Length > 0 && args[0].IsPtr ? (IntPtr)args[0] : IntPtr.Zero;
			oControl = args.Length > 1 ? __Usual.ToObject(args[1]) as cActiveXControl : null;
		}

		/// <summary>
		/// The typed form wraps its two values and goes through the params constructor, so both
		/// forms share the same argument checks.
		/// </summary>
		public rpReportOwner(IntPtr hWndOwner, object oControl) : this(new __Usual[] { hWndOwner, new __Usual(oControl) })
		{
		}
	}

	public partial class rpActiveXCfgDlg
	{
		public rpActiveXCfgDlg(rpReportOwner oOwner) : base(oOwner, rpAXBaseTab._ResID("RPACTIVEXCFGDLG"))
		{
		}
	}

	public partial class rpAXBaseTab
	{
		/// <summary>A resource of this module (ReportPro3).</summary>
		internal static cResourceID _ResID(__Usual xID)
		{
			// Marshal.GetHINSTANCE gives the instance handle of the module that holds
			// ReportPro3_ActiveX.Functions, so resources are looked up with that module's handle
			// rather than the host program's. xID may be a name, as the dialog and tabs pass, or a
			// numeric id, as their controls pass.
			return new cResourceID(xID, Marshal.GetHINSTANCE(typeof(ReportPro3_ActiveX.Functions).Module));
		}

		/// <summary>(oAXCfgDlg, xResourceID): a page of the configuration dialog.</summary>
		public rpAXBaseTab(params __Usual[] args) : base(args)
		{
		}

		public override cWindow PreInit(cWindow oParent, __Usual uExtra)
		{
			// A parent that is not a rpActiveXCfgDlg leaves oAXCfgDlg null. The field is set
			// before the base PreInit runs and before any subclass creates its controls.
			oAXCfgDlg = oParent as rpActiveXCfgDlg;
			return base.PreInit(oParent, uExtra);
		}
	}

	public partial class rpAXReportTab
	{
		public rpAXReportTab(rpActiveXCfgDlg oDlg) : base(oDlg, _ResID("RPAXREPORTTAB"))
		{
		}

		public override cWindow PreInit(cWindow oParent, __Usual uExtra)
		{
			// The base PreInit runs first so oAXCfgDlg is already set; its return value is dropped
			// and the tab returns itself. Every id here comes from ReportTab.
			base.PreInit(oParent, uExtra);
			oDCRptFileText = new cTextControl(this, _ResID(ReportTab.RPAXREPORTTAB_RPTFILETEXT));
			oDCRptFileEdit = new cSingleLineEdit(this, _ResID(ReportTab.RPAXREPORTTAB_RPTFILEEDIT));
			oCCRptFileBtn = new cSpeedButton(this, _ResID(ReportTab.RPAXREPORTTAB_RPTFILEBTN));
			oDCTitleText = new cTextControl(this, _ResID(ReportTab.RPAXREPORTTAB_TITLETEXT));
			oDCTitleEdit = new cSingleLineEdit(this, _ResID(ReportTab.RPAXREPORTTAB_TITLEEDIT));
			oDCDescriptionText = new cTextControl(this, _ResID(ReportTab.RPAXREPORTTAB_DESCRIPTIONTEXT));
			oDCDescriptionEdit = new cMultiLineEdit(this, _ResID(ReportTab.RPAXREPORTTAB_DESCRIPTIONEDIT));
			return this;
		}
	}

	public partial class rpAXPrintTab
	{
		public rpAXPrintTab(rpActiveXCfgDlg oDlg) : base(oDlg, _ResID("RPAXPRINTTAB"))
		{
		}

		public override cWindow PreInit(cWindow oParent, __Usual uExtra)
		{
			base.PreInit(oParent, uExtra);
			oDCPrintJobText = new cTextControl(this, _ResID(PrintTab.RPAXPRINTTAB_PRINTJOBTEXT));
			oDCPrintJobEdit = new cSingleLineEdit(this, _ResID(PrintTab.RPAXPRINTTAB_PRINTJOBEDIT));
			oDCDlgCaptionText = new cTextControl(this, _ResID(PrintTab.RPAXPRINTTAB_DLGCAPTIONTEXT));
			oDCDlgCaptionEdit = new cSingleLineEdit(this, _ResID(PrintTab.RPAXPRINTTAB_DLGCAPTIONEDIT));
			oDCDlgMsgText = new cTextControl(this, _ResID(PrintTab.RPAXPRINTTAB_DLGMSGTEXT));
			oDCDlgMsgEdit = new cSingleLineEdit(this, _ResID(PrintTab.RPAXPRINTTAB_DLGMSGEDIT));
			oDCCopiesText = new cTextControl(this, _ResID(PrintTab.RPAXPRINTTAB_COPIESTEXT));
			// The copy count is entered in a masked edit with a vertical spinner beside it, each
			// created from its own id.
			oDCCopiesEdit = new cMaskedEdit(this, _ResID(PrintTab.RPAXPRINTTAB_COPIESEDIT));
			oDCCopiesSpinner = new cVerticalSpinner(this, _ResID(PrintTab.RPAXPRINTTAB_COPIESSPINNER));
			oCCPrintBtn = new cPushButton(this, _ResID(PrintTab.RPAXPRINTTAB_PRINTBTN));
			// Only the action buttons of the print, preview and export tabs get an InvokeMethod,
			// each with its own symbol; the report tab's speed button gets none here.
			oCCPrintBtn.InvokeMethod = ReportButtonSymbols._printbtn;
			return this;
		}
	}

	public partial class rpAXPreviewTab
	{
		public rpAXPreviewTab(rpActiveXCfgDlg oDlg) : base(oDlg, _ResID("RPAXPREVIEWTAB"))
		{
		}

		public override cWindow PreInit(cWindow oParent, __Usual uExtra)
		{
			base.PreInit(oParent, uExtra);
			oDCDlgCaptionText = new cTextControl(this, _ResID(PreviewTab.RPAXPREVIEWTAB_DLGCAPTIONTEXT));
			oDCDlgCaptionEdit = new cSingleLineEdit(this, _ResID(PreviewTab.RPAXPREVIEWTAB_DLGCAPTIONEDIT));
			oDCZoomModeText = new cTextControl(this, _ResID(PreviewTab.RPAXPREVIEWTAB_ZOOMMODETEXT));
			oDCZoomModeCombo = new cComboBox(this, _ResID(PreviewTab.RPAXPREVIEWTAB_ZOOMMODECOMBO));
			oDCZoomBtn = new cCheckBox(this, _ResID(PreviewTab.RPAXPREVIEWTAB_ZOOMBTN));
			oDCTwoPageBtn = new cCheckBox(this, _ResID(PreviewTab.RPAXPREVIEWTAB_TWOPAGEBTN));
			oCCPreviewBtn = new cPushButton(this, _ResID(PreviewTab.RPAXPREVIEWTAB_PREVIEWBTN));
			oCCPreviewBtn.InvokeMethod = ReportButtonSymbols._previewbtn;
			return this;
		}
	}

	public partial class rpAXExportTab
	{
		public rpAXExportTab(rpActiveXCfgDlg oDlg) : base(oDlg, _ResID("RPAXEXPORTTAB"))
		{
		}

		public override cWindow PreInit(cWindow oParent, __Usual uExtra)
		{
			base.PreInit(oParent, uExtra);
			// As with the other tabs, the export tab takes its ids only from its own class,
			// ExportTab.
			oDCFileText = new cTextControl(this, _ResID(ExportTab.RPAXEXPORTTAB_FILETEXT));
			oDCFileEdit = new cSingleLineEdit(this, _ResID(ExportTab.RPAXEXPORTTAB_FILEEDIT));
			oDCDlgCaptionText = new cTextControl(this, _ResID(ExportTab.RPAXEXPORTTAB_DLGCAPTIONTEXT));
			oDCDlgCaptionEdit = new cSingleLineEdit(this, _ResID(ExportTab.RPAXEXPORTTAB_DLGCAPTIONEDIT));
			oDCDlgMsgText = new cTextControl(this, _ResID(ExportTab.RPAXEXPORTTAB_DLGMSGTEXT));
			oDCDlgMsgEdit = new cSingleLineEdit(this, _ResID(ExportTab.RPAXEXPORTTAB_DLGMSGEDIT));
			oCCExportBtn = new cPushButton(this, _ResID(ExportTab.RPAXEXPORTTAB_EXPORTBTN));
			oCCExportBtn.InvokeMethod = ReportButtonSymbols._exportbtn;
			return this;
		}
	}
}
