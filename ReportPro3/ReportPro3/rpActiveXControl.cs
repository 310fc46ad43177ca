/*
 * Hosts a report as an ActiveX control and lets the user configure it through a tabbed modal
 * dialog. When the container saves or restores the control, BuildDataString and ParseDataString
 * turn a few report attributes into one delimited string and back. A primary or properties verb
 * opens rpActiveXCfgDlg on the control's rpReport, and every tab reads from and writes to that one
 * shared report object. rpReportOwner turns report start and end into events on the control. The
 * static Functions class holds four GUID pointers, which RPGUIDInit must fill before anything
 * reads them and RpGUIDUninit frees, plus helpers for the running object table.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using XSharp;
using Classmate;
using VO;
using static XSharp.RT.Functions;
using static XSharp.Core.Functions;
using static XSharp.Internal.CompilerServices;
using static VOWin32APILibrary.Functions;
using static Classmate_Function.Functions;
using static Classmate_Gui.Functions;
using static Classmate_Ole.Functions;
using static ReportPro3_Rdd.Functions;
using static ReportPro3_ActiveX.Functions;

namespace ReportPro3
{


	/// <summary>
	/// Owns a hidden helper window that the ActiveX code can use as a parent. It creates no visible
	/// UI of its own.
	/// </summary>
	public class cAXControlParent : cWindow
	{

		public unsafe cAXControlParent() : base() 

	{

			// Collects every native string that String2Psz allocates, so the finally block can
			// free all of them even if CreateWindow throws.
			List<IntPtr> pszBuffer = new List<IntPtr>();
			try
			{
				// Creates a 10x10 STATIC window with only WS_POPUP (0x80000000) set, so it has no
				// parent and stays hidden because WS_VISIBLE is absent. The instance handle comes
				// from the module that holds ReportPro3_ActiveX.Functions.
				hWnd = (IntPtr) CreateWindow(new __Psz(String2Psz("STATIC", pszBuffer)), new __Psz(IntPtr.Zero), 0x80000000, 0, 0, 10, 10, null, null, (void*) Marshal.GetHINSTANCE(typeof(ReportPro3_ActiveX.Functions).Module), null);

			}
			finally
			{
				String2PszRelease(pszBuffer);

			}



	}
	}
}
namespace ReportPro3
{


	/// <summary>
	/// Enumerates connection points by passing each COM enumerator call straight to the matching
	/// underscore helper of cIEnumUnknown, which walks the linked list given to the constructor.
	/// </summary>
	public class cIEnumConnectionPoints : cIEnumUnknown, xIEnumConnectionPoints
	{

		public unsafe cIEnumConnectionPoints(object oOwner, cmLinkedList* sLinkedList) : base(oOwner, sLinkedList)
		{}
		public override unsafe int NextItem(uint nCount, void* pResult, uint* pReturned)
		{
			// Each call returns the result of its enumerator helper.
			return _NextItem(nCount, pResult, pReturned);
		}

		public override int Skip(uint nSkip)
		{
			return _Skip(nSkip);
		}

		public override int Reset()
		{
			return _Reset();
		}

		public override unsafe int Clone(void** pEnum)
		{
			return _Clone(pEnum);
		}
	}
}

namespace ReportPro3
{
using ReportPro3_ActiveX;

	public partial  class rpActiveXControl : cCustomControl
	{
		/// <summary>
		/// The hosted control, whose oReport is the report that every data and dialog method here
		/// reads and writes.
		/// </summary>
		protected cActiveXControl oAXControl;
		protected cIcon oIcon;


	//! Builds a string that represents a report.
		public virtual string BuildDataString()
		{
			string	cData;
			string	cString = "";
			cData = "";
			// Each attribute read must succeed. If any one fails, the whole method returns ""
			// instead of a partial string, and OnActiveXGetData then reports zero bytes.
			if (! oAXControl.oReport.GetReportStringAttribute(10002, ref cString)) { return ""; }
			cData += cString + "\u0001" ;
			if (! oAXControl.oReport.GetReportStringAttribute(11021, ref cString)) { return ""; }
			cData += cString + "\u0001" ;
			if (! oAXControl.oReport.GetReportStringAttribute(11020, ref cString)) { return ""; }
			cData += cString + "\u0001" ;
			if (! oAXControl.oReport.GetReportStringAttribute(11022, ref cString)) { return ""; }
			cData += cString + "\u0001" ;
			cData = Int2Str(0) + "\u0001" + cData;
			return cData;
		}
	//! Parses a string to produce a report.
		public virtual bool ParseDataString(string cString)
		{
			TokenInit(ref cString, "\u0001");
			var nVer = Val(TokenNext(ref cString));
			// The report must be loaded before the three attributes are set, so that they apply to
			// the newly loaded report.
			oAXControl.oReport.LoadReport(TokenNext(ref cString));
			oAXControl.oReport.SetReportStringAttribute(11021, TokenNext(ref cString));
			oAXControl.oReport.SetReportStringAttribute(11020, TokenNext(ref cString));
			oAXControl.oReport.SetReportStringAttribute(11022, TokenNext(ref cString));
			return true;
		}

		public override unsafe int OnActiveXDoVerb(int nVerb, _winMSG* sMsg, void* oActiveSite, int nIndex, void* hwndParent, _winRECT* sPosRect)
		{
			// Only the primary and properties verbs open the configuration dialog. Any other verb
			// returns OLEOBJ_S_INVALIDVERB.
			if (nVerb == OLEIVERB_PRIMARY || nVerb == OLEIVERB_PROPERTIES)
			{
				rpActiveXCfgDlg sDlg;

				// The owner wraps the container's parent window handle, which makes the dialog
				// modal to the container.
				sDlg = new rpActiveXCfgDlg(new rpReportOwner((IntPtr) hwndParent, (object) null));
				// InitParams blocks until the dialog closes and returns true only when OK ended
				// it. Only then are the tab values copied into the report.
				if (sDlg.InitParams(oAXControl.oReport)) 
				{
					sDlg.SetReportAttributes();
				}
				else 
				{
					// The user pressed the Cancel button.
				}
				return 0;
			}

			return OLEOBJ_S_INVALIDVERB;
		}


		public override unsafe bool OnActiveXGetData(ref void* pBuffer, ref uint nBytes)
		{
			string cBuffer="";

			cBuffer = BuildDataString();

			// The buffer comes from StringAlloc, and nBytes is the string's character count. An
			// empty data string gives 0.
			pBuffer = (void*) StringAlloc(cBuffer);

			nBytes = (uint) (cBuffer == null ? 0 : cBuffer.Length);

			return true;
		}


		public override unsafe bool OnActiveXInitFromData(void* pBuffer, uint nBytes)
		{
			string cBuffer="";

			// Rebuilds the string from exactly nBytes bytes of the container's buffer before
			// parsing it.
			cBuffer = Mem2String((IntPtr) pBuffer, nBytes);

			ParseDataString(cBuffer);
			return false;  // False to prevent the control from getting another InitNew().
		}


		public override void OnActiveXSetSize(cDimension oSize)
		{
			// Ignores size changes from the container, so the control keeps its own size.
			return;
		}


		public override int OnDestroy(cEvent oEvent)
		{
			// Drops the icon reference before the base class tears the window down.
			oIcon=null;
			return base.OnDestroy(oEvent);
		}

		public override unsafe void OnDraw(cHDC oDC, cBoundingBox oBB)
		{
			// Draws the control as just its icon at the top-left corner of the bounding box.
			DrawIcon(oDC.hDC, oBB.Left, oBB.Top, oIcon.Handle());
		}
	}
}

namespace ReportPro3
{
	public partial  class rpReportOwner : cWindow
	{
		protected cActiveXControl oControl;

		
		/// <summary>
		/// Fires dispatch id 2 on the runtime events interface when a report ends, and id 1 when it
		/// starts. Both do nothing if no control is attached.
		/// </summary>
		public override unsafe void OnReportEnd(object oReport)
		{
			if ((object) oControl != null)
			{
				oControl.FireEvent(IID_rpIRuntimeEvents, 2, null);
			}
		}
		

		public override unsafe void OnReportStart(object oReport)
		{
			if ((object) oControl != null)
			{
				oControl.FireEvent(IID_rpIRuntimeEvents, 1, null);
			}
		}
	}
}

namespace ReportPro3
{
using ReportPro3_ActiveX;

	public partial  class rpActiveXCfgDlg : cModalDialog
	{
		protected cTabControl oDCTabControl;
		protected cPushButton oCCOKBtn;
		protected cPushButton oCCCancelBtn;
		protected rpAXReportTab oRptTab;
		protected rpAXPrintTab oPrintTab;
		protected rpAXPreviewTab oPreviewTab;
		protected rpAXExportTab oExportTab;
		/// <summary>
		/// The report shared by all four tabs. It must be set before the dialog initialises,
		/// because OnInitDialog loads the tabs from it.
		/// </summary>
		public rpReport oReport;


		public virtual void CancelBtn()
		{
			// Result 0 marks a cancel, so InitParams returns false.
			EndDialog(0);
		}


		public virtual void EnableControls()
		{
			int  i;
			
			// Every page is cast to rpAXBaseTab, so each page added to the tab control must derive
			// from it or the cast throws.
			for (i=0; i<=oDCTabControl.TabCount - 1 ; ++i)
			{
			((rpAXBaseTab) oDCTabControl.GetPageFromIndex((UInt32) i)).EnableControls(oReport);
			}
		}


		public virtual bool InitParams(rpReport oReport)
		{
			// Assigned before Show because Show runs OnInitDialog, which reads oReport through
			// LoadEdits and EnableControls.
			this.oReport=oReport;
			Show();
			// 1 is the value OKBtn passes to EndDialog.
			return Result == 1;
		}


		public virtual void LoadEdits()
		{
			int  i;
			
			// Walks the pages from last to first. Every page loads its edits from the same
			// oReport.
			for (i=oDCTabControl.TabCount - 1; i>=0 ; --i)
			{
			((rpAXBaseTab) oDCTabControl.GetPageFromIndex((UInt32) i)).LoadEdits(oReport);
			}
		}


		public virtual void OKBtn()
		{
			// Ends the dialog with 1, which is the value InitParams treats as accepted.
			EndDialog(1);
		}


		public override int OnHelp(cEvent oEvent)
		{
			HelpShowTopic(this, WorkDir() + "AxDevGuide", "Configuration Dialog");
			return 1;
		}


		public override int OnInitDialog(cEvent oEvent)
		{
			// The tab control and both buttons are bound to dialog-template items 100, 101 and 102
			// from ConfigDialogIds. These are looked up in the same module as the window class.
			oDCTabControl = new cTabControl(this, new cResourceID(ConfigDialogIds.RPACTIVEXCFGDLG_TABCONTROL,Marshal.GetHINSTANCE(typeof(ReportPro3_ActiveX.Functions).Module) ));
			oCCOKBtn = new cPushButton(this, new cResourceID(ConfigDialogIds.RPACTIVEXCFGDLG_OKBTN,Marshal.GetHINSTANCE(typeof(ReportPro3_ActiveX.Functions).Module)));
			// Pressing each button invokes OKBtn or CancelBtn through the symbol assigned to
			// InvokeMethod.
			oCCOKBtn.InvokeMethod = ReportButtonSymbols._okbtn;
			oCCCancelBtn = new cPushButton(this, new cResourceID(ConfigDialogIds.RPACTIVEXCFGDLG_CANCELBTN,Marshal.GetHINSTANCE(typeof(ReportPro3_ActiveX.Functions).Module)));
			oCCCancelBtn.InvokeMethod = ReportButtonSymbols._cancelbtn;

			Caption = rpLangString(4285);
			oCCOKBtn.Caption = rpLangString(4005);
			oCCCancelBtn.Caption = rpLangString(4002);
			// Tabs are added in the order report, print, preview, export, and that order sets
			// their page indexes.
			oRptTab = new rpAXReportTab(this);
			oDCTabControl.AddTab(rpLangString(4286), oRptTab);
			oPrintTab = new rpAXPrintTab(this);
			oDCTabControl.AddTab(rpLangString(4287), oPrintTab);
			oPreviewTab = new rpAXPreviewTab(this);
			oDCTabControl.AddTab(rpLangString(4288), oPreviewTab);
			oExportTab = new rpAXExportTab(this);
			oDCTabControl.AddTab(rpLangString(4289), oExportTab);
			// Fills the edits first, then enables or disables them by whether the report is valid.
			LoadEdits();
			EnableControls();
			return base.OnInitDialog(oEvent);
		}


		public override int OnSysCommand(cEvent oEvent)
		{
			// Masks off the low four bits of wParam, which Windows uses internally, before
			// comparing with SC_CLOSE. Closing from the system menu then ends the dialog with 0,
			// just like Cancel.
			if ((oEvent.wParam & 0xFFF0) == SC_CLOSE)
			{
				EndDialog(0);
				return 1;  // Already done.
			}
			return base.OnSysCommand(oEvent);
		}


		/// <summary>
		/// Writes every tab's edits into the report. Each tab skips this when the report is not
		/// valid.
		/// </summary>
		public virtual void SetReportAttributes()
		{
			oRptTab.SetReportAttributes(oReport);
			oPrintTab.SetReportAttributes(oReport);
			oPreviewTab.SetReportAttributes(oReport);
			oExportTab.SetReportAttributes(oReport);
		}
	}
}

namespace ReportPro3
{

	public partial  class rpAXBaseTab : rpDialog
	{
		protected rpActiveXCfgDlg oAXCfgDlg;


		/// <summary>
		/// Reaches the dialog's shared report, so button handlers act on the same object the dialog
		/// was given.
		/// </summary>
		public virtual rpReport Report{
			get {
				return oAXCfgDlg.oReport;
			}
		}


		/// <summary>
		/// The base versions do nothing, so a tab overrides only the steps it needs.
		/// </summary>
		public virtual void EnableControls(rpReport oReport)
		{
			return;
		}


		public virtual void LoadEdits(rpReport oReport)
		{
			return;
		}


		public virtual void SetReportAttributes(rpReport oReport)
		{
			return;
		}
	}
}

namespace ReportPro3
{
using ReportPro3_ActiveX;

	public partial  class rpAXExportTab : rpAXBaseTab
	{
		public cTextControl oDCFileText;
		public cSingleLineEdit oDCFileEdit;
		public cTextControl oDCDlgCaptionText;
		public cSingleLineEdit oDCDlgCaptionEdit;
		public cTextControl oDCDlgMsgText;
		public cSingleLineEdit oDCDlgMsgEdit;
		public cPushButton oCCExportBtn;


		public override void EnableControls(rpReport oReport)
		{
			bool  lOnOff;
			
			// One flag controls all the edits and the button. An invalid report makes the whole
			// tab read-only.
			lOnOff = (bool) oReport.IsValid;
			oDCFileEdit.Enabled = lOnOff;
			oDCDlgCaptionEdit.Enabled = lOnOff;
			oDCDlgMsgEdit.Enabled = lOnOff;
			oCCExportBtn.Enabled = lOnOff;
		}


		public virtual void ExportBtn()
		{
			rpReport  oReport;
			
			oReport = Report;
			if (oReport.IsValid) 
			{
			// Saves the edits of all four tabs into the report first, so that the export uses what
			// is currently on screen.
			oAXCfgDlg.SetReportAttributes();
			oReport.PrintExport();
			}
		}


		public override void LoadEdits(rpReport oReport)
		{
			string  cString="";

			// Shows the three string attributes of a valid report. Otherwise the edits are blanked
			// so no stale values remain.
			if (oReport.IsValid) 
			{
			oReport.GetReportStringAttribute(11007, ref cString);
			oDCFileEdit.TextValue = cString;
			oReport.GetReportStringAttribute(11006, ref cString);
			oDCDlgCaptionEdit.TextValue = cString;
			oReport.GetReportStringAttribute(11008, ref cString);
			oDCDlgMsgEdit.TextValue = cString;
			}
			else 
			{
			oDCFileEdit.TextValue = "";
			oDCDlgCaptionEdit.TextValue = "";
			oDCDlgMsgEdit.TextValue = "";
			}
		}


		public override cWindow PostInit(cWindow oParent, __Usual uExtra)
		{


			oDCFileText.Caption = rpLangString(4311);
			oDCDlgCaptionText.Caption = rpLangString(4312);
			oDCDlgMsgText.Caption = rpLangString(4313);
			oCCExportBtn.Caption = rpLangString(4289);
			return this;
		}


		public override void SetReportAttributes(rpReport oReport)
		{
			if (oReport.IsValid) 
			{
			oReport.SetReportStringAttribute(11007, oDCFileEdit.TextValue);
			oReport.SetReportStringAttribute(11006, oDCDlgCaptionEdit.TextValue);
			oReport.SetReportStringAttribute(11008, oDCDlgMsgEdit.TextValue);
			}
		}
	}
}

namespace ReportPro3
{
using ReportPro3_ActiveX;

	public partial  class rpAXPreviewTab : rpAXBaseTab
	{
		public cTextControl oDCDlgCaptionText;
		public cSingleLineEdit oDCDlgCaptionEdit;
		public cTextControl oDCZoomModeText;
		public cComboBox oDCZoomModeCombo;
		public cCheckBox oDCZoomBtn;
		public cCheckBox oDCTwoPageBtn;
		public cPushButton oCCPreviewBtn;


		public override void EnableControls(rpReport oReport)
		{
			bool  lOnOff;
			
			lOnOff = (bool) oReport.IsValid;
			oDCDlgCaptionEdit.Enabled = lOnOff;
			oDCZoomModeCombo.Enabled = lOnOff;
			oDCZoomBtn.Enabled = lOnOff;
			oDCTwoPageBtn.Enabled = lOnOff;
			oCCPreviewBtn.Enabled = lOnOff;
		}


		public override void LoadEdits(rpReport oReport)
		{
			string  cString="";
			int  nZoom = 0;

			if (oReport.IsValid) 
			{
			oReport.GetReportStringAttribute(11015, ref cString);
			oDCDlgCaptionEdit.TextValue = cString;
			oReport.GetReportIntAttribute(11019, ref nZoom);
			oDCZoomModeCombo.CurrentItemValue = nZoom;
			oReport.GetReportStringAttribute(11017, ref cString);
			// The zoom checkbox is on only when the attribute is exactly "Y". SetReportAttributes
			// writes "Y" or "N" back.
			oDCZoomBtn.Checked = cString == "Y";
			// nZoom is reused for a second attribute. The two-page box is checked for any value
			// above 1, so a stored 3 is checked and saved back as 2.
			oReport.GetReportIntAttribute(11018, ref nZoom);
			oDCTwoPageBtn.Checked = nZoom > 1;
			}
			else 
			{
			oDCDlgCaptionEdit.TextValue = "";
			// Falls back to combo value 0, which is the first item PostInit adds.
			oDCZoomModeCombo.CurrentItemValue = 0;
			oDCZoomBtn.Checked = false;
			oDCTwoPageBtn.Checked = false;
			}
		}


		public override cWindow PostInit(cWindow oParent, __Usual uExtra)
		{


			oDCDlgCaptionText.Caption = rpLangString(4304);
			oDCZoomModeText.Caption = rpLangString(4305);
			oDCZoomBtn.Caption = rpLangString(4306);
			oDCTwoPageBtn.Caption = rpLangString(4307);
			// Item values 0, 1 and 2 are the integers stored in attribute 11019 by
			// SetReportAttributes.
			oDCZoomModeCombo.AddItem(rpLangString(4308), 0);
			oDCZoomModeCombo.AddItem(rpLangString(4309), 1);
			oDCZoomModeCombo.AddItem(rpLangString(4310), 2);
			oCCPreviewBtn.Caption = rpLangString(4288);
			return this;
		}


		public virtual void PreviewBtn()
		{
			rpReport  oReport;
			
			oReport = Report;
			if (oReport.IsValid) 
			{
			// Pushes the on-screen edits of all tabs into the report before previewing it.
			oAXCfgDlg.SetReportAttributes();
			oReport.Preview();
			}
		}


		public override void SetReportAttributes(rpReport oReport)
		{
			if (oReport.IsValid) 
			{
			oReport.SetReportStringAttribute(11015, oDCDlgCaptionEdit.TextValue);
			oReport.SetReportIntAttribute(11019, (int)oDCZoomModeCombo.CurrentItemValue);
			oReport.SetReportStringAttribute(11017, oDCZoomBtn.Checked ? "Y":"N");
			oReport.SetReportIntAttribute(11018, oDCTwoPageBtn.Checked ? 2:1);
			}
		}
	}
}

namespace ReportPro3
{
using ReportPro3_ActiveX;

	public partial  class rpAXPrintTab : rpAXBaseTab
	{
		public cTextControl oDCPrintJobText;
		public cSingleLineEdit oDCPrintJobEdit;
		public cTextControl oDCDlgCaptionText;
		public cSingleLineEdit oDCDlgCaptionEdit;
		public cTextControl oDCDlgMsgText;
		public cSingleLineEdit oDCDlgMsgEdit;
		public cTextControl oDCCopiesText;
		public cMaskedEdit oDCCopiesEdit;
		public cVerticalSpinner oDCCopiesSpinner;
		public cPushButton oCCPrintBtn;


		public override void EnableControls(rpReport oReport)
		{
			bool  lOnOff;
			
			lOnOff = (bool) (oReport.IsValid);
			oDCPrintJobEdit.Enabled = lOnOff;
			oDCDlgCaptionEdit.Enabled = lOnOff;
			oDCDlgMsgEdit.Enabled = lOnOff;
			oDCCopiesEdit.Enabled = lOnOff;
			oDCCopiesSpinner.Enabled = lOnOff;
			oCCPrintBtn.Enabled = lOnOff;
		}


		public override void LoadEdits(rpReport oReport)
		{
			string  cString="";
			int  nCopies = 0;
			
			if (oReport.IsValid) 
			{
			oReport.GetReportStringAttribute(11021, ref cString);
			oDCPrintJobEdit.TextValue = cString;
			oReport.GetReportStringAttribute(11020, ref cString);
			oDCDlgCaptionEdit.TextValue = cString;
			oReport.GetReportStringAttribute(11022, ref cString);
			oDCDlgMsgEdit.TextValue = cString;
			// One copies value feeds both the masked edit and the spinner. The spinner position is
			// cast to short.
			oReport.GetReportIntAttribute(11002, ref nCopies);
			oDCCopiesEdit.Value = nCopies;
			oDCCopiesSpinner.Position = (short)nCopies;
			}
			else 
			{
			oDCPrintJobEdit.TextValue = "";
			oDCDlgCaptionEdit.TextValue = "";
			oDCDlgMsgEdit.TextValue = "";
			// Without a valid report, both copy controls default to 1.
			oDCCopiesEdit.Value = 1;
			oDCCopiesSpinner.Position = (short)1;
			}
		}


		public override cWindow PostInit(cWindow oParent, __Usual uExtra)
		{


			oDCPrintJobText.Caption = rpLangString( 4300);
			oDCDlgCaptionText.Caption = rpLangString( 4301);
			oDCDlgMsgText.Caption = rpLangString( 4302);
			oDCCopiesText.Caption = rpLangString( 4303);
			oCCPrintBtn.Caption = rpLangString( 4287);
			return this;
		}


		public virtual void PrintBtn()
		{
			rpReport  oReport;
			
			oReport = Report;
			if (oReport.IsValid) 
			{
			oAXCfgDlg.SetReportAttributes();
			// Prints only if ShowPrintDlg returns true.
			if (oReport.ShowPrintDlg(0)) 
			{
				oReport.Print();
			}
			}
		}


		public override void SetReportAttributes(rpReport oReport)
		{
			if (oReport.IsValid) 
			{
			oReport.SetReportStringAttribute(11021, oDCPrintJobEdit.TextValue);
			oReport.SetReportStringAttribute(11020, oDCDlgCaptionEdit.TextValue);
			oReport.SetReportStringAttribute(11022, oDCDlgMsgEdit.TextValue);
			// The copy count saved is the masked edit's numeric value, not the spinner's position.
			oReport.SetReportIntAttribute(11002, (int)oDCCopiesEdit.NumericValue);
			}
		}
	}
}

namespace ReportPro3
{
using ReportPro3_ActiveX;

	public partial  class rpAXReportTab : rpAXBaseTab
	{
		public cTextControl oDCRptFileText;
		public cSingleLineEdit oDCRptFileEdit;
		public cSpeedButton oCCRptFileBtn;
		public cTextControl oDCTitleText;
		public cSingleLineEdit oDCTitleEdit;
		public cTextControl oDCDescriptionText;
		public cMultiLineEdit oDCDescriptionEdit;


		public override void LoadEdits(rpReport oReport)
		{
			string  cString="";

			// Shows the report's file, title and description when it is valid. Otherwise the three
			// edits are blanked.
			if (oReport.IsValid) 
			{
			oReport.GetReportStringAttribute(10002, ref cString);
			oDCRptFileEdit.TextValue = cString;
			oReport.GetReportStringAttribute(10003, ref cString);
			oDCTitleEdit.TextValue = cString;
			oReport.GetReportStringAttribute(10001, ref cString);
			oDCDescriptionEdit.TextValue = cString;
			}
			else 
			{
			oDCRptFileEdit.TextValue = "";
			oDCTitleEdit.TextValue = "";
			oDCDescriptionEdit.TextValue = "";
			}
		}


		public override cWindow PostInit(cWindow oParent, __Usual uExtra)
		{


			oDCRptFileText.Caption = rpLangString(4290);
			oDCTitleText.Caption = rpLangString(4291);
			oDCDescriptionText.Caption = rpLangString(4292);
			return this;
		}


		public virtual void RptFileBtn()
		{
			cOpenFileDialog  oOpenDlg;
			rpReport  oReport;

			oOpenDlg = new cOpenFileDialog(this);
			oOpenDlg.Caption = rpLangString(4293);
			// One filter pair, made of a description string and a pattern string, both localised.
			oOpenDlg.Filters = new __Array(new __Usual[] { new __Array(new __Usual[] { rpLangString(4294),
				rpLangString(4295) }) });
			// Leaves the current report untouched if the user cancels the file dialog.
			if (! oOpenDlg.Show()) { return; }
			// Repaints the tab after the file dialog closes and before the possibly slow report
			// reload.
			UpdateWindow();
			oReport = Report;
			// The current report must close before a new one is loaded. If it will not close, an
			// error is shown and nothing changes.
			if (! oReport.CloseReport()) 
			{
			ErrorMsg(this, rpLangString(4296), rpLangString(4297));
			return;
			}
			oReport.LoadReport(oOpenDlg.File);
			// Refreshes every tab from the newly loaded report, not just this one. Fields are
			// emptied and disabled when the load produced an invalid report.
			oAXCfgDlg.LoadEdits();
			oAXCfgDlg.EnableControls();
			if (! oReport.IsValid) 
			{
			// Closes a report that failed to load properly before showing the error.
			oReport.CloseReport();
			ErrorMsg(this, rpLangString(4298), rpLangString(4299));
			return;
			}
		}
	}
}

namespace ReportPro3_ActiveX
{
	public static class Functions
	{
		public static ReportPro3.cAXControlParent oAXControlParent = null;

		public static int nObjCount = 0;

		public static unsafe cGUID* CLSID_rpRuntime;
		public static unsafe cGUID* IID_rpIRuntime;
		public static unsafe cGUID* IID_rpIRuntimeEvents;
		public static unsafe cGUID* IID_rpIRuntimeTL;
	public static void ReservedHookOne()
	{

	}


	public static void ReservedHookTwo()
	{

	}


		//! Global variables that define ActiveX runtimes.
	public static unsafe void RPGUIDInit()
	{
		// Allocates four cGUID blocks and then fills them with fixed values. Event firing in
		// rpReportOwner reads IID_rpIRuntimeEvents, so this must run first.
		CLSID_rpRuntime = (cGUID*) (void*) MemAlloc((uint) sizeof(cGUID));
		IID_rpIRuntime = (cGUID*) (void*) MemAlloc((uint) sizeof(cGUID));
		IID_rpIRuntimeTL = (cGUID*) (void*) MemAlloc((uint) sizeof(cGUID));
		IID_rpIRuntimeEvents = (cGUID*) (void*) MemAlloc((uint) sizeof(cGUID));
		CreateGUID(IID_rpIRuntimeTL, 0x7610B480, 0xBE49, 0x11D0, 0x87, 0x7E, 0x00, 0x60, 0x97, 0x26, 0xA5, 0xCE);
		CreateGUID(CLSID_rpRuntime, 0x7610B481, 0xBE49, 0x11D0, 0x87, 0x7E, 0x00, 0x60, 0x97, 0x26, 0xA5, 0xCE);
		CreateGUID(IID_rpIRuntime, 0x7610B482, 0xBE49, 0x11D0, 0x87, 0x7E, 0x00, 0x60, 0x97, 0x26, 0xA5, 0xCE);
		CreateGUID(IID_rpIRuntimeEvents, 0x7610B483, 0xBE49, 0x11D0, 0x87, 0x7E, 0x00, 0x60, 0x97, 0x26, 0xA5, 0xCE);
		return;
	}


		//! Unitializes the Runtime ActiveX related global variables.
	public static unsafe void RpGUIDUninit()
	{
		// Frees the four blocks that RPGUIDInit allocated. After this the pointers must not be
		// used.
		FreeGUID(IID_rpIRuntimeTL);
		FreeGUID(CLSID_rpRuntime);
		FreeGUID(IID_rpIRuntime);
		FreeGUID(IID_rpIRuntimeEvents);
	}


	 //! Revokes an IRunningObjectTable.
	public static unsafe void RevokeAsRunning(uint nRegRot)
	{
		void* pTable;

		// Does nothing if the running object table cannot be obtained. Otherwise it revokes the
		// registration and releases the table pointer.
		if (OLESuccess(GetRunningObjectTable(0, &pTable))) 
		{
			((xIRunningObjectTable) Marshal.GetTypedObjectForIUnknown((IntPtr) pTable, typeof(xIRunningObjectTable))).Revoke(nRegRot);
			Marshal.Release((IntPtr) pTable);
		}

		return;
	}


		//! Registers an instance as running.
	public static unsafe void RegisterAsRunning(void* pIUnknown, void* pIMoniker, uint nFlags, uint* pdwReg)
	{
		void* pTable;
		xIRunningObjectTable pcTable;
		uint  nOld;

		// Returns without changing *pdwReg if any pointer argument is null.
		if (pIUnknown == null || pIMoniker == null || pdwReg == null) { return; }

		// Keeps the caller's previous registration cookie so it can be revoked after a
		// re-registration.
		nOld = *pdwReg;

		if (OLEFailed(GetRunningObjectTable(0, &pTable))) { return; }

		pcTable = (xIRunningObjectTable)Marshal.GetTypedObjectForIUnknown((IntPtr) pTable, typeof(xIRunningObjectTable));

		// If the moniker was already registered, an older registration cookie (nOld, when nonzero)
		// is revoked.
		if (pcTable.Register(nFlags, pIUnknown, pIMoniker, pdwReg) == MK_S_MONIKERALREADYREGISTERED) 
		{
			if (nOld != 0) 
			{
			pcTable.Revoke(nOld);
			}
		}

		// Releases the table pointer in both branches once registration is done.
		Marshal.Release((IntPtr) pTable);

		return; 
	}
	}
}

namespace ReportPro3_ActiveX
{
	/// <summary>
	/// Control ids inside the configuration dialog template. OnInitDialog binds its tab control and
	/// buttons by these values.
	/// </summary>
	internal static  class ConfigDialogIds
	{
			internal const int RPACTIVEXCFGDLG_CANCELBTN = 102;
			internal const int RPACTIVEXCFGDLG_OKBTN = 101;
			internal const int RPACTIVEXCFGDLG_TABCONTROL = 100;
	}
}
