/*
 * Holds the library's global Win32 glue: one application object, the link from a window handle to
 * its managed object, the callbacks Windows calls for dialogs, common-dialog hooks, rich edit
 * streaming and thread window enumeration, and small GDI, menu, shell and OLE helpers. The link is
 * a window property whose atom is registered on first use and whose value is a GCHandle pointer to
 * the object. DispatchTo stores that value when the first message carrying a SelfPtr arrives, and
 * WindowObjectFromHandle reads it back for every later message. Each callback ends in DispatchTo,
 * so all of them reach the object's Dispatch the same way.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Classmate;
using VO;
using XSharp;
using Win32 = VOWin32APILibrary.Functions;

namespace Classmate
{
	/// <summary>
	/// Delegate shapes of EnumThreadWndProc and _CommonBrowseFolderDlgProc in
	/// Classmate_Gui.Functions.
	/// </summary>
	public unsafe delegate bool EnumThreadWndProcDelegate(void* hWnd, int lParam);
	public unsafe delegate int _CommonBrowseFolderDlgProcDelegate(void* hWnd, uint uMsg, int lParam, int lpData);
}

namespace Classmate_Gui
{
	/// <summary>
	/// Shared by DialogProc, the common-dialog hooks made by HookProc and the window procedure
	/// delWindowProc.
	/// </summary>
	public unsafe delegate int DialogProcDelegate(void* hDlg, uint uMsg, uint wParam, int lParam);
	/// <summary>
	/// The shape of delRTFSetValue: the control passes its cookie, a buffer of cb bytes, and a
	/// place for the count actually written.
	/// </summary>
	public unsafe delegate uint EditStreamCallbackDelegate(uint dwCookie, byte* pbBuff, int cb, int* pcb);

	/// <summary>
	/// The library's global functions: the application object, the window objects behind window
	/// handles, the window and dialog procedures, and small Win32 and OLE helpers.
	/// </summary>
	public static unsafe partial class Functions
	{
		/// <summary>
		/// The one message on which DialogProc and the hooks read a SelfPtr out of lParam.
		/// </summary>
		private const uint WM_INITDIALOG = 0x0110;
		private const int LOGPIXELSX = 88, LOGPIXELSY = 90;
		/// <summary>
		/// Cache of the property atom; 0 means it is not registered yet.
		/// </summary>
		private static int nObjectProp;

		/// <summary>
		/// Created when the type is first used, before any window exists.
		/// </summary>
		public static cApp oApplication = new cApp();

		/// <summary>The atom of the window property that holds a window's object handle.</summary>
		public static int nWindowObjectProp
		{
			get
			{
				// If GlobalAddAtom returns 0, the field stays 0 and the next read tries again.
				if (nObjectProp == 0)
				{
					nObjectProp = Win32.GlobalAddAtom(new __Psz(XSharp.RT.Functions.StringAlloc("CLASSMATE_OBJECT")));
				}
				return nObjectProp;
			}
		}

		/// <summary>
		/// Reading the property registers the atom up front, so later lookups don't have to.
		/// </summary>
		public static void ch()
		{
			nObjectProp = nWindowObjectProp;
		}

		// ---- window objects -----------------------------------------------------------------
		public static cWindow WindowObjectFromHandle(IntPtr hWnd)
		{
			// A null handle returns null without querying any property.
			if (hWnd == IntPtr.Zero)
			{
				return null;
			}
			// The atom is passed as a pointer-sized integer in place of a property name; the value
			// is the GCHandle pointer stored by DispatchTo or _CreateWindowFor.
			IntPtr pSelf = (IntPtr)Win32.GetProp((void*)hWnd, new __Psz((IntPtr)nWindowObjectProp));
			// Null when no property is set or the handle's target is not a cWindow.
			return pSelf == IntPtr.Zero ? null : GCHandle.FromIntPtr(pSelf).Target as cWindow;
		}

		/// <summary>A handle in a message parameter is a control's.</summary>
		public static cControl WindowObjectFromHandle(int hWnd) => WindowObjectFromHandle((IntPtr)hWnd) as cControl;

		public static cWindow WindowObjectFromHandle(void* hWnd) => WindowObjectFromHandle((IntPtr)hWnd);

		/// <summary>Ties a window handle to the object whose handle sSelf holds, and sends the message to it.</summary>
		private static int DispatchTo(void* hWnd, uint uMsg, uint wParam, int lParam, SelfPtr* sSelf)
		{
			cWindow oWindow;
			// sSelf is non-null only on the creating message, so the property is set once and the
			// object learns its handle before its first Dispatch.
			if (sSelf != null)
			{
				Win32.SetProp(hWnd, new __Psz((IntPtr)nWindowObjectProp), (void*)sSelf->pSelf);
				if ((oWindow = GCHandle.FromIntPtr(sSelf->pSelf).Target as cWindow) != null)
				{
					oWindow.hWnd = (IntPtr)hWnd;
				}
			}
			// Messages that arrive before any object is tied to the handle return 0 and reach no
			// object.
			if ((oWindow = WindowObjectFromHandle(hWnd)) == null)
			{
				return 0;
			}
			// The event carries the handle, the message, both parameters and the window itself;
			// Dispatch's result becomes the procedure's result.
			return oWindow.Dispatch(new cEvent(new __Usual((IntPtr)hWnd), uMsg, wParam, lParam, new __Usual(oWindow)));
		}

		private static int DialogProc(void* hDlg, uint uMsg, uint wParam, int lParam)
		{
			// On WM_INITDIALOG, lParam is the init parameter given when the dialog was created,
			// which is the object's SelfPtr.
			return DispatchTo(hDlg, uMsg, wParam, lParam, uMsg == WM_INITDIALOG ? (SelfPtr*)lParam : null);
		}

		/// <summary>A common dialog's hook: its structure, passed with WM_INITDIALOG, holds sSelf at nCustDataOffset.</summary>
		private static DialogProcDelegate HookProc(int nCustDataOffset)
		{
			// lParam points to the common dialog's structure, and the int at nCustDataOffset holds
			// the SelfPtr address. The lParam != 0 test keeps a null structure from being
			// dereferenced.
			return (hDlg, uMsg, wParam, lParam) => DispatchTo(hDlg, uMsg, wParam, lParam, uMsg == WM_INITDIALOG && lParam != 0 ? (SelfPtr*)*(int*)((byte*)lParam + nCustDataOffset) : null);
		}

		/// <summary>
		/// Kept in static readonly fields so the delegates stay reachable while Windows holds
		/// function pointers made from them.
		/// </summary>
		public static readonly DialogProcDelegate delDialog = DialogProc;
		/// <summary>
		/// Each hook's lCustData offset is computed once by Marshal.OffsetOf on that dialog's
		/// structure.
		/// </summary>
		public static readonly DialogProcDelegate delCommonFileDlg = HookProc((int)Marshal.OffsetOf(typeof(_WINOPENFILENAME), "lCustData"));
		public static readonly DialogProcDelegate delCommonColorDlg = HookProc((int)Marshal.OffsetOf(typeof(_winCHOOSECOLOR), "lCustData"));
		public static readonly DialogProcDelegate delCommonFindTextDlg = HookProc((int)Marshal.OffsetOf(typeof(_winFINDREPLACE), "lCustData"));
		public static readonly DialogProcDelegate delCommonPageSetupDlg = HookProc((int)Marshal.OffsetOf(typeof(_winPAGESETUPDLG), "lCustData"));
		public static readonly DialogProcDelegate delCommonPrintDlg = HookProc((int)Marshal.OffsetOf(typeof(_WINPRINTDLG), "lCustData"));
		public static readonly DialogProcDelegate delCommonOLEUIInsertObjectDlg = HookProc((int)Marshal.OffsetOf(typeof(_WINOLEUIINSERTOBJECT), "lCustData"));

		/// <summary>The rich edit's EM_STREAMIN callback: hands out the text of the control the cookie names.</summary>
		public static readonly EditStreamCallbackDelegate delRTFSetValue = (dwCookie, pbBuff, cb, pcb) =>
		{
			// The cookie is a GCHandle pointer to the cRichEdit. Its nSize is the total byte count
			// and nCopied the bytes already handed out.
			var oEdit = (cRichEdit)GCHandle.FromIntPtr((IntPtr)(int)dwCookie).Target;
			// For example, with nSize 10000, nCopied 8192 and cb 4096, 1808 bytes are copied; the
			// next call copies 0, which tells the control the text has ended.
			uint nCopy = Math.Min((uint)cb, oEdit.nSize - oEdit.nCopied);
			XSharp.RT.Functions.MemCopy((IntPtr)pbBuff, (IntPtr)((byte*)oEdit.pBuffer + oEdit.nCopied), nCopy);
			oEdit.nCopied += nCopy;
			*pcb = (int)nCopy;
			// 0 reports no error; the count in *pcb decides whether streaming goes on.
			return 0;
		};

		/// <summary>Asks every window of the thread to close (cApp.Quit).</summary>
		public static bool EnumThreadWndProc(void* hWnd, int lParam)
		{
			// PostMessage queues WM_CLOSE instead of sending it, so each window handles it from
			// its own message loop. Returning true moves the enumeration on to the next window.
			Win32.PostMessage(hWnd, Win32.WM_CLOSE, 0, 0);
			return true;
		}

		/// <summary>The folder dialog's callback: the message goes to the dialog object named by lpData.</summary>
		public static int _CommonBrowseFolderDlgProc(void* hWnd, uint uMsg, int lParam, int lpData)
		{
			// Only message 1 reads lpData as the dialog object's SelfPtr; later messages find the
			// object through the window property. The result is 0 whatever Dispatch returns.
			DispatchTo(hWnd, uMsg, 0, lParam, uMsg == 1 ? (SelfPtr*)lpData : null);
			return 0;
		}

		// ---- texts ------------------------------------------------------------------------------
		private static readonly Dictionary<uint, string> aTexts = new Dictionary<uint, string>
		{
			{ 1000, "Cancel" }, { 1005, "Print" }, { 1006, "First page" }, { 1007, "Previous page" }, { 1008, "Next page" },
			{ 1009, "Last page" }, { 1010, "Go to page" }, { 1011, "One page" }, { 1012, "Two pages" }, { 1013, "Lock split bar" },
			{ 1014, "No pages" }, { 1015, "Page " }, { 1017, " of " }, { 1037, "OK" }, { 1038, "Go to page" }, { 1039, "Page number:" },
		};

		/// <summary>
		/// Unknown ids give "". Texts 1015 and 1017 carry their own spaces so "Page " + n + " of "
		/// + m reads correctly.
		/// </summary>
		public static string LanguageString(uint nID)
		{
			return aTexts.TryGetValue(nID, out string cText) ? cText : "";
		}

		// ---- keyboard, numbers, colours --------------------------------------------------------
		public static bool IsKeyPressed(uint nVirtKey) => (Win32.GetKeyState((int)nVirtKey) & 0x8000) != 0;
		/// <summary>
		/// GetKeyState's high bit (0x8000) marks a key held down, and its low bit marks a toggle
		/// key that is switched on.
		/// </summary>
		public static bool IsKeyToggled(uint nVirtKey) => (Win32.GetKeyState((int)nVirtKey) & 1) != 0;
		/// <summary>
		/// Each half is cut to 16 bits: MakeLongInt(5, 2) gives 0x00020005, and a low part of -1
		/// gives 0xFFFF in the low word.
		/// </summary>
		public static int MakeLongInt(int nLow, int nHigh) => (int)((uint)(ushort)nLow | (uint)(ushort)nHigh << 16);
		/// <summary>
		/// Red goes in the low byte: RGB(255, 128, 0) = 0x0080FF = 33023. Values above 255 are
		/// masked to their low byte.
		/// </summary>
		public static uint RGB(uint nRed, uint nGreen, uint nBlue) => (nRed & 0xFF) | (nGreen & 0xFF) << 8 | (nBlue & 0xFF) << 16;
		/// <summary>
		/// Any non-negative HRESULT, including S_FALSE (1), counts as success.
		/// </summary>
		public static bool OLESuccess(int hr) => hr >= 0;
		public static bool OLEFailed(int hr) => hr < 0;

		// ---- windows, menus, shell ---------------------------------------------------------------
		/// <summary>Centres a window on its parent, or on the screen without one.</summary>
		public static void CenterWindow(void* hWnd, void* hParent)
		{
			_winRECT rc, rcParent;
			Win32.GetWindowRect(hWnd, &rc);
			// A null parent, or a failing GetWindowRect on it, falls back to the screen.
			if (hParent == null || !Win32.GetWindowRect(hParent, &rcParent))
			{
				// The screen rectangle starts at 0,0 and takes its size from GetSystemMetrics 0
				// and 1.
				rcParent = new _winRECT { right = Win32.GetSystemMetrics(0), bottom = Win32.GetSystemMetrics(1) };
			}
			int nWidth = rc.right - rc.left, nHeight = rc.bottom - rc.top;
			// A parent spanning x 100 to 900 and a window 200 wide give x = 100 + (800 - 200) / 2
			// = 400. A window wider than its parent gets a left edge before the parent's. Size, Z
			// order and activation stay as they are.
			Win32.SetWindowPos(hWnd, null, rcParent.left + (rcParent.right - rcParent.left - nWidth) / 2, rcParent.top + (rcParent.bottom - rcParent.top - nHeight) / 2, 0, 0, Win32.SWP_NOSIZE | Win32.SWP_NOZORDER | Win32.SWP_NOACTIVATE);
		}

		[DllImport("user32.dll")] public static extern void* DeferWindowPos(void* hWinPosInfo, void* hWnd, void* hWndInsertAfter, int x, int y, int cx, int cy, uint uFlags);

		/// <summary>Shows a popup menu and returns the chosen command (TPM_RETURNCMD) or 0.</summary>
		public static uint TrackPopupMenuEx(void* hMenu, uint uFlags, int x, int y, int nReserved, void* hWnd, _winRECT* prcRect)
		{
			return (uint)Win32.TrackPopupMenu(hMenu, uFlags, x, y, nReserved, hWnd, prcRect);
		}

		public static void* SHBrowseForFolder(_winBROWSEINFO* sBI) => Win32.SHBrowseForFolder(sBI);
		public static int SHGetMalloc(void* ppMalloc) => Win32.SHGetMalloc(ppMalloc);
		public static bool SHGetPathFromIDList(void* pIDL, __Psz pszPath) => Win32.SHGetPathFromIDList(pIDL, pszPath);

		/// <summary>Creates the controls of a dialog template resource as children of oWindow.</summary>
		public static bool CreateControlsFromResource(cWindow oWindow, cResourceID oResourceID, _winRECT* sRect)
		{
			// The template is looked up in the module oResourceID.HInstance names, with its id
			// given as an address.
			void* hRes = Win32.FindResource(oResourceID.HInstance, new __Psz((IntPtr)oResourceID.Address), new __Psz((IntPtr)5));
			if (hRes == null)
			{
				return false;
			}
			// The dialog gets no owner and no dialog procedure; it serves only as a source of the
			// template's controls.
			void* hDlg = Win32.CreateDialogIndirectParam(oResourceID.HInstance, Win32.LockResource(Win32.LoadResource(oResourceID.HInstance, hRes)), null, null, 0);
			if (hDlg == null)
			{
				return false;
			}
			// The template's controls move from a hidden dialog made from it into the window.
			Win32.GetClientRect(hDlg, sRect);
			void* hChild;
			// SetParent takes the first child out of hDlg, so the next GetWindow returns the next
			// child. The loop ends when hDlg has no children left.
			while ((hChild = Win32.GetWindow(hDlg, Win32.GW_CHILD)) != null)
			{
				Win32.SetParent(hChild, (void*)oWindow.hWnd);
			}
			// Destroyed only after all the children have moved; destroying it earlier would
			// destroy them too.
			Win32.DestroyWindow(hDlg);
			return true;
		}

		// ---- text measuring ----------------------------------------------------------------
		public static int CalcHPixelsPerInch()
		{
			// A null window gives the screen DC, which must be released as it is here.
			void* hDC = Win32.GetDC(null);
			int nPixels = Win32.GetDeviceCaps(hDC, LOGPIXELSX);
			Win32.ReleaseDC(null, hDC);
			return nPixels;
		}

		private static _winSIZE TextExtent(void* hWnd, string cText, cFont oFont)
		{
			_winSIZE sSize;
			void* hDC = Win32.GetDC(hWnd);
			// With no font, the text is measured in the DC's current font.
			void* hOld = oFont == null ? null : Win32.SelectObject(hDC, oFont.Handle());
			// An unmanaged copy of the text is made for the call and freed right after it.
			IntPtr pText = XSharp.RT.Functions.StringAlloc(cText);
			Win32.GetTextExtentPoint32(hDC, new __Psz(pText), cText.Length, &sSize);
			XSharp.RT.Functions.MemFree(pText);
			// The old font is selected back before the DC is released.
			if (hOld != null)
			{
				Win32.SelectObject(hDC, hOld);
			}
			Win32.ReleaseDC(hWnd, hDC);
			return sSize;
		}

		public static int CalcTextWidth(void* hWnd, string cText, cFont oFont) => TextExtent(hWnd, cText, oFont).cx;
		public static int CalcTextHeight(void* hWnd, string cText, cFont oFont) => TextExtent(hWnd, cText, oFont).cy;

		// ---- OLE helpers -----------------------------------------------------------------------
		[DllImport("ole32.dll")] public static extern int CoLockObjectExternal(void* pUnk, bool fLock, bool fLastUnlockReleases);
		[DllImport("ole32.dll")] public static extern int OleSetMenuDescriptor(void* hOleMenu, void* hwndFrame, void* hwndActiveObject, void* lpFrame, void* lpActiveObj);

		public static void SetFormatEtc(_WINFORMATETC* sFE, ushort cfFormat, void* ptd, uint dwAspect, int lindex, uint tymed)
		{
			sFE->cfFormat = cfFormat;
			sFE->ptd = ptd;
			sFE->dwAspect = dwAspect;
			sFE->lindex = lindex;
			sFE->tymed = tymed;
		}

		/// <summary>
		/// A null string becomes an empty BSTR. The caller frees it with Marshal.FreeBSTR, as
		/// CreateLicensed does.
		/// </summary>
		public static void* VOStr2BStr(string cString) => (void*)Marshal.StringToBSTR(cString ?? "");

		/// <summary>The file names an IDataObject carries as CF_HDROP.</summary>
		public static __Array GetDropFilesFromIDataObject(void* pIDataObject)
		{
			var aFiles = new __Array();
			var oData = (System.Runtime.InteropServices.ComTypes.IDataObject)Marshal.GetObjectForIUnknown((IntPtr)pIDataObject);
			var sFormat = new System.Runtime.InteropServices.ComTypes.FORMATETC { cfFormat = 15, dwAspect = System.Runtime.InteropServices.ComTypes.DVASPECT.DVASPECT_CONTENT, lindex = -1, tymed = System.Runtime.InteropServices.ComTypes.TYMED.TYMED_HGLOBAL };
			System.Runtime.InteropServices.ComTypes.STGMEDIUM sMedium;
			// Any non-zero result, S_FALSE included, gives an empty array without fetching data.
			if (oData.QueryGetData(ref sFormat) != 0)
			{
				return aFiles;
			}
			oData.GetData(ref sFormat, out sMedium);
			// Index uint.MaxValue makes DragQueryFile return the number of files instead of a
			// name.
			uint nFiles = Win32.DragQueryFile((uint)sMedium.unionmember, uint.MaxValue, new __Psz(IntPtr.Zero), 0);
			// One 512-byte buffer is reused for every name; DragQueryFile cuts longer names to
			// fit.
			IntPtr pName = XSharp.RT.Functions.MemAlloc(512);
			for (uint n = 0; n < nFiles; n++)
			{
				Win32.DragQueryFile((uint)sMedium.unionmember, n, new __Psz(pName), 512);
				aFiles.Add(XSharp.RT.Functions.Psz2String(pName));
			}
			XSharp.RT.Functions.MemFree(pName);
			// The medium is released only after all names have been copied into managed strings.
			Win32.ReleaseStgMedium(&sMedium);
			return aFiles;
		}
	}
}
