// Stand-in for VOWin32APILibrary's Win32 declarations (user32, gdi32, kernel32, comctl32, comdlg32,
// shell32, ole32, oleaut32, oledlg) and the constants that Classmate calls. Declarations only: the
// DLLs exist on Windows, not on the Linux machines where this builds.
using System;
using System.Runtime.InteropServices;
using VO;
using XSharp;

namespace VOWin32APILibrary
{
	public static unsafe partial class Functions
	{
		private const string USER = "user32.dll", GDI = "gdi32.dll", KERNEL = "kernel32.dll", OLE = "ole32.dll", COMDLG = "comdlg32.dll", SHELL = "shell32.dll";

		// ---- windows and messages -------------------------------------------------------------
		[DllImport(USER)] public static extern void* CreateWindowEx(uint dwExStyle, __Psz lpClassName, IntPtr lpWindowName, uint dwStyle, int x, int y, int nWidth, int nHeight, void* hWndParent, int hMenu, void* hInstance, void* lpParam);
		[DllImport(USER)] public static extern bool DestroyWindow(void* hWnd);
		[DllImport(USER)] public static extern bool ShowWindow(void* hWnd, int nCmdShow);
		[DllImport(USER)] public static extern bool UpdateWindow(void* hWnd);
		[DllImport(USER)] public static extern bool MoveWindow(void* hWnd, int x, int y, int nWidth, int nHeight, bool bRepaint);
		[DllImport(USER)] public static extern bool SetWindowPos(void* hWnd, void* hWndInsertAfter, int x, int y, int cx, int cy, uint uFlags);
		[DllImport(USER)] public static extern void* BeginDeferWindowPos(int nNumWindows);
		[DllImport(USER)] public static extern bool EndDeferWindowPos(void* hWinPosInfo);
		[DllImport(USER)] public static extern bool BringWindowToTop(void* hWnd);
		[DllImport(USER)] public static extern bool SetForegroundWindow(void* hWnd);
		[DllImport(USER)] public static extern void* GetForegroundWindow();
		[DllImport(USER)] public static extern void* GetActiveWindow();
		[DllImport(USER)] public static extern void* GetWindow(void* hWnd, uint uCmd);
		[DllImport(USER)] public static extern void* GetParent(void* hWnd);
		[DllImport(USER)] public static extern void* GetDlgItem(void* hDlg, int nIDDlgItem);
		[DllImport(USER)] public static extern void* ChildWindowFromPoint(void* hWndParent, _winPOINT pt);
		/// <summary>
		/// Win32 exports ChildWindowFromPoint only in the form that takes a POINT by value; this
		/// overload exists only here, builds that POINT from x and y, and calls the import above.
		/// </summary>
		public static void* ChildWindowFromPoint(void* hWndParent, int x, int y) => ChildWindowFromPoint(hWndParent, new _winPOINT { x = x, y = y });
		[DllImport(USER)] public static extern bool IsWindow(void* hWnd);
		[DllImport(USER)] public static extern bool IsWindowVisible(void* hWnd);
		[DllImport(USER)] public static extern bool IsWindowEnabled(void* hWnd);
		[DllImport(USER)] public static extern bool IsIconic(void* hWnd);
		[DllImport(USER)] public static extern bool IsZoomed(void* hWnd);
		[DllImport(USER)] public static extern bool EnableWindow(void* hWnd, bool bEnable);
		[DllImport(USER)] public static extern int GetWindowLong(void* hWnd, int nIndex);
		[DllImport(USER)] public static extern int SetWindowLong(void* hWnd, int nIndex, int dwNewLong);
		[DllImport(USER)] public static extern int SetWindowLong(void* hWnd, int nIndex, void* dwNewLong);
		[DllImport(USER)] public static extern bool GetClientRect(void* hWnd, _winRECT* lpRect);
		[DllImport(USER)] public static extern bool GetWindowRect(void* hWnd, _winRECT* lpRect);
		[DllImport(USER)] public static extern bool ClientToScreen(void* hWnd, _winPOINT* lpPoint);
		[DllImport(USER)] public static extern bool ScreenToClient(void* hWnd, _winPOINT* lpPoint);
		[DllImport(USER)] public static extern int MapWindowPoints(void* hWndFrom, void* hWndTo, _winPOINT* lpPoints, uint cPoints);
		[DllImport(USER)] public static extern bool InvalidateRect(void* hWnd, _winRECT* lpRect, bool bErase);
		[DllImport(USER)] public static extern bool LockWindowUpdate(void* hWndLock);
		[DllImport(USER)] public static extern bool ScrollWindow(void* hWnd, int xAmount, int yAmount, _winRECT* lpRect, _winRECT* lpClipRect);
		[DllImport(USER)] public static extern bool ScrollDC(void* hDC, int dx, int dy, _winRECT* lprcScroll, _winRECT* lprcClip, void* hrgnUpdate, _winRECT* lprcUpdate);
		[DllImport(USER)] public static extern int SendMessage(void* hWnd, uint Msg, uint wParam, int lParam);
		[DllImport(USER)] public static extern int SendMessage(void* hWnd, uint Msg, void* wParam, void* lParam);
		[DllImport(USER)] public static extern int SendMessage(void* hWnd, uint Msg, void* wParam, int lParam);
		[DllImport(USER)] public static extern bool PostMessage(void* hWnd, uint Msg, uint wParam, int lParam);
		[DllImport(USER)] public static extern void PostQuitMessage(int nExitCode);
		[DllImport(USER)] public static extern bool GetMessage(_winMSG* lpMsg, void* hWnd, uint wMsgFilterMin, uint wMsgFilterMax);
		[DllImport(USER)] public static extern bool PeekMessage(_winMSG* lpMsg, void* hWnd, uint wMsgFilterMin, uint wMsgFilterMax, uint wRemoveMsg);
		[DllImport(USER)] public static extern bool TranslateMessage(_winMSG* lpMsg);
		[DllImport(USER)] public static extern int DispatchMessage(_winMSG* lpMsg);
		[DllImport(USER)] public static extern bool IsDialogMessage(void* hDlg, _winMSG* lpMsg);
		[DllImport(USER)] public static extern int TranslateAccelerator(void* hWnd, void* hAccTable, _winMSG* lpMsg);
		[DllImport(USER)] public static extern bool TranslateMDISysAccel(void* hWndClient, _winMSG* lpMsg);
		[DllImport(USER)] public static extern int DefWindowProc(void* hWnd, uint Msg, uint wParam, int lParam);
		[DllImport(USER)] public static extern int DefFrameProc(void* hWnd, void* hWndMDIClient, uint uMsg, uint wParam, int lParam);
		[DllImport(USER)] public static extern int CallWindowProc(void* lpPrevWndFunc, void* hWnd, uint Msg, uint wParam, int lParam);
		[DllImport(USER)] public static extern bool EnumThreadWindows(uint dwThreadId, void* lpfn, int lParam);
		[DllImport(USER)] public static extern int DialogBoxParam(void* hInstance, __Psz lpTemplateName, void* hWndParent, void* lpDialogFunc, int dwInitParam);
		[DllImport(USER)] public static extern bool EndDialog(void* hDlg, int nResult);
		[DllImport(USER)] public static extern int MessageBox(void* hWnd, __Psz lpText, __Psz lpCaption, uint uType);
		[DllImport(USER)] public static extern bool MessageBeep(uint uType);
		[DllImport(USER)] public static extern uint SetTimer(void* hWnd, uint nIDEvent, uint uElapse, void* lpTimerFunc);
		[DllImport(USER)] public static extern bool KillTimer(void* hWnd, uint uIDEvent);
		[DllImport(USER)] public static extern bool RemoveProp(void* hWnd, __Psz lpString);
		[DllImport(USER)] public static extern void* GetFocus();
		[DllImport(USER)] public static extern void* SetFocus(void* hWnd);
		[DllImport(USER)] public static extern void* GetCapture();
		[DllImport(USER)] public static extern void* SetCapture(void* hWnd);
		[DllImport(USER)] public static extern bool ReleaseCapture();
		[DllImport(USER)] public static extern bool GetCursorPos(_winPOINT* lpPoint);
		[DllImport(USER)] public static extern bool SetCursorPos(int x, int y);
		[DllImport(USER)] public static extern void* SetCursor(void* hCursor);
		[DllImport(USER)] public static extern int ShowCursor(bool bShow);
		[DllImport(USER)] public static extern bool ClipCursor(_winRECT* lpRect);
		[DllImport(USER)] public static extern void* LoadCursor(void* hInstance, __Psz lpCursorName);
		[DllImport(USER)] public static extern void* LoadImage(void* hInst, __Psz name, uint type, int cx, int cy, uint fuLoad);
		/// <summary>
		/// user32 has only the LoadImage that takes an instance handle; this overload exists only
		/// here, turns the int into a pointer, and calls the import above with every other argument
		/// unchanged.
		/// </summary>
		public static void* LoadImage(int hInst, __Psz name, uint type, int cx, int cy, uint fuLoad) => LoadImage((void*)hInst, name, type, cx, cy, fuLoad);
		[DllImport(USER)] public static extern void* LoadAccelerators(void* hInstance, __Psz lpTableName);
		[DllImport(USER)] public static extern int CopyAcceleratorTable(void* hAccelSrc, _winACCEL* lpAccelDst, int cAccelEntries);
		[DllImport(USER)] public static extern bool GetKeyboardState(byte* lpKeyState);
		[DllImport(USER)] public static extern bool SetKeyboardState(byte* lpKeyState);
		[DllImport(USER)] public static extern uint MapVirtualKey(uint uCode, uint uMapType);
		[DllImport(USER)] public static extern uint GetSysColor(int nIndex);
		[DllImport(USER)] public static extern bool GetScrollInfo(void* hWnd, int nBar, _winSCROLLINFO* lpsi);
		[DllImport(USER)] public static extern int SetScrollInfo(void* hWnd, int nBar, _winSCROLLINFO* lpsi, bool redraw);
		[DllImport(USER)] public static extern bool ShowScrollBar(void* hWnd, int wBar, bool bShow);
		[DllImport(USER)] public static extern bool EnableScrollBar(void* hWnd, uint wSBflags, uint wArrows);
		[DllImport(USER)] public static extern bool OpenClipboard(void* hWndNewOwner);
		[DllImport(USER)] public static extern bool CloseClipboard();
		[DllImport(USER)] public static extern bool IsClipboardFormatAvailable(uint format);
		[DllImport(USER)] public static extern void* GetClipboardData(uint uFormat);

		// ---- painting ----------------------------------------------------------------------------
		[DllImport(USER)] public static extern void* BeginPaint(void* hWnd, _winPAINTSTRUCT* lpPaint);
		[DllImport(USER)] public static extern bool EndPaint(void* hWnd, _winPAINTSTRUCT* lpPaint);
		[DllImport(USER)] public static extern void* GetDC(void* hWnd);
		[DllImport(USER)] public static extern void* GetWindowDC(void* hWnd);
		[DllImport(USER)] public static extern int ReleaseDC(void* hWnd, void* hDC);
		[DllImport(USER)] public static extern int FillRect(void* hDC, _winRECT* lprc, void* hbr);
		[DllImport(USER)] public static extern bool DrawFocusRect(void* hDC, _winRECT* lprc);
		[DllImport(USER)] public static extern bool CopyRect(_winRECT* lprcDst, _winRECT* lprcSrc);
		[DllImport(USER)] public static extern bool OffsetRect(_winRECT* lprc, int dx, int dy);
		[DllImport(USER)] public static extern bool IsRectEmpty(_winRECT* lprc);
		[DllImport(GDI)] public static extern void* SelectObject(void* hDC, void* h);
		[DllImport(GDI)] public static extern bool DeleteObject(void* ho);
		[DllImport(GDI)] public static extern void* GetStockObject(int i);
		[DllImport(GDI)] public static extern int GetObject(void* h, int c, void* pv);
		[DllImport(GDI)] public static extern void* CreateCompatibleDC(void* hDC);
		[DllImport(GDI)] public static extern bool DeleteDC(void* hDC);
		[DllImport(GDI)] public static extern int GetDeviceCaps(void* hDC, int index);
		[DllImport(GDI)] public static extern bool GetTextMetrics(void* hDC, _WINTEXTMETRIC* lptm);
		[DllImport(GDI)] public static extern void* CreateFontIndirect(_winLOGFONT* lplf);
		[DllImport(GDI)] public static extern void* CreatePen(int iStyle, int cWidth, uint color);
		[DllImport(GDI)] public static extern void* CreateSolidBrush(uint color);
		[DllImport(GDI)] public static extern void* CreateHatchBrush(int iHatch, uint color);
		[DllImport(GDI)] public static extern void* CreatePalette(_winLOGPALETTE* plpal);
		[DllImport(GDI)] public static extern void* SelectPalette(void* hDC, void* hPal, bool bForceBkgd);
		[DllImport(GDI)] public static extern uint RealizePalette(void* hDC);
		[DllImport(GDI)] public static extern bool MoveToEx(void* hDC, int x, int y, _winPOINT* lppt);
		[DllImport(GDI)] public static extern bool LineTo(void* hDC, int x, int y);
		[DllImport(GDI)] public static extern bool Rectangle(void* hDC, int left, int top, int right, int bottom);
		[DllImport(GDI)] public static extern bool PatBlt(void* hDC, int x, int y, int w, int h, uint rop);
		[DllImport(GDI)] public static extern bool BitBlt(void* hDC, int x, int y, int cx, int cy, void* hdcSrc, int x1, int y1, uint rop);
		[DllImport(GDI)] public static extern int SetROP2(void* hDC, int rop2);
		[DllImport(GDI)] public static extern uint SetBkColor(void* hDC, uint color);
		/// <summary>
		/// gdi32 has only the SetBkColor that takes a device-context handle; this overload exists
		/// only here, turns the uint into a pointer, and returns whatever the import above returns.
		/// </summary>
		public static uint SetBkColor(uint hDC, uint color) => SetBkColor((void*)hDC, color);
		[DllImport(GDI)] public static extern uint SetTextColor(void* hDC, uint color);
		[DllImport(GDI)] public static extern uint SetTextAlign(void* hDC, uint align);
		[DllImport(GDI)] public static extern bool ExtTextOut(void* hDC, int x, int y, uint options, _winRECT* lprect, __Psz lpString, uint c, int* lpDx);
		[DllImport(GDI)] public static extern void* CreateRectRgn(int x1, int y1, int x2, int y2);
		[DllImport(GDI)] public static extern int CombineRgn(void* hrgnDst, void* hrgnSrc1, void* hrgnSrc2, int iMode);
		[DllImport(GDI)] public static extern bool FillRgn(void* hDC, void* hrgn, void* hbr);
		[DllImport(GDI)] public static extern bool DeleteEnhMetaFile(void* hmf);
		[DllImport(KERNEL)] public static extern int MulDiv(int nNumber, int nNumerator, int nDenominator);
		[DllImport(KERNEL)] public static extern void* GlobalAlloc(uint uFlags, uint dwBytes);
		[DllImport(KERNEL)] public static extern void* GlobalFree(void* hMem);
		[DllImport(KERNEL)] public static extern void* GlobalLock(void* hMem);
		[DllImport(KERNEL)] public static extern bool GlobalUnlock(void* hMem);
		[DllImport(KERNEL)] public static extern uint GlobalSize(void* hMem);

		// ---- menus -------------------------------------------------------------------------------
		[DllImport(USER)] public static extern bool SetMenu(void* hWnd, void* hMenu);
		[DllImport(USER)] public static extern bool DrawMenuBar(void* hWnd);
		[DllImport(USER)] public static extern bool DestroyMenu(void* hMenu);
		[DllImport(USER)] public static extern bool IsMenu(void* hMenu);
		[DllImport(USER)] public static extern int GetMenuItemCount(void* hMenu);
		[DllImport(USER)] public static extern bool GetMenuItemInfo(void* hMenu, uint item, bool fByPosition, _winMENUITEMINFO* lpmii);
		[DllImport(USER)] public static extern bool SetMenuItemInfo(void* hMenu, uint item, bool fByPosition, _winMENUITEMINFO* lpmii);
		[DllImport(USER)] public static extern bool InsertMenuItem(void* hMenu, uint item, bool fByPosition, _winMENUITEMINFO* lpmi);
		[DllImport(USER)] public static extern bool InsertMenu(void* hMenu, uint uPosition, uint uFlags, uint uIDNewItem, __Psz lpNewItem);
		[DllImport(USER)] public static extern bool RemoveMenu(void* hMenu, uint uPosition, uint uFlags);
		[DllImport(USER)] public static extern bool DeleteMenu(void* hMenu, uint uPosition, uint uFlags);
		[DllImport(USER)] public static extern uint CheckMenuItem(void* hMenu, uint uIDCheckItem, uint uCheck);
		[DllImport(USER)] public static extern bool CheckMenuRadioItem(void* hmenu, uint first, uint last, uint check, uint flags);
		[DllImport(USER)] public static extern int EnableMenuItem(void* hMenu, uint uIDEnableItem, uint uEnable);
		[DllImport(USER)] public static extern uint GetMenuState(void* hMenu, uint uId, uint uFlags);
		[DllImport(USER)] public static extern void* GetSystemMenu(void* hWnd, bool bRevert);

		// ---- common controls and dialogs, shell ---------------------------------------------------
		[DllImport("comctl32.dll")] public static extern void DrawInsert(void* handParent, void* hLB, int nItem);
		[DllImport(COMDLG)] public static extern bool GetOpenFileName(_WINOPENFILENAME* lpofn);
		[DllImport(COMDLG)] public static extern bool GetSaveFileName(_WINOPENFILENAME* lpofn);
		[DllImport(COMDLG)] public static extern bool ChooseColor(_winCHOOSECOLOR* lpcc);
		[DllImport(COMDLG)] public static extern void* FindText(_winFINDREPLACE* lpfr);
		[DllImport(COMDLG)] public static extern void* ReplaceText(_winFINDREPLACE* lpfr);
		[DllImport(COMDLG)] public static extern bool PageSetupDlg(_winPAGESETUPDLG* lppsd);
		[DllImport(COMDLG)] public static extern bool PrintDlg(_WINPRINTDLG* lppd);
		[DllImport(COMDLG)] public static extern uint CommDlgExtendedError();
		[DllImport(SHELL)] public static extern void DragAcceptFiles(void* hWnd, bool fAccept);
		[DllImport(SHELL)] public static extern uint DragQueryFile(uint hDrop, uint iFile, __Psz lpszFile, uint cch);

		// ---- OLE -----------------------------------------------------------------------------
		[DllImport(OLE)] public static extern int RegisterDragDrop(void* hwnd, void* pDropTarget);
		[DllImport(OLE)] public static extern int RevokeDragDrop(void* hwnd);
		[DllImport(OLE)] public static extern int DoDragDrop(void* pDataObj, void* pDropSource, uint dwOKEffects, uint* pdwEffect);
		[DllImport(OLE)] public static extern int CLSIDFromProgID(void* lpszProgID, _WINGUID* lpclsid);
		[DllImport(OLE)] public static extern int GetClassFile(void* szFilename, _WINGUID* pclsid);
		[DllImport(OLE)] public static extern int OleDraw(void* pUnknown, uint dwAspect, void* hdcDraw, _winRECT* lprcBounds);
		[DllImport(OLE)] public static extern bool OleIsRunning(void* pObject);
		[DllImport(OLE)] public static extern void CoFreeUnusedLibraries();
		[DllImport(OLE)] public static extern void CoTaskMemFree(void* pv);
		[DllImport("oleaut32.dll")] public static extern void SysFreeString(void* bstrString);
		[DllImport("oledlg.dll")] public static extern uint OleUIInsertObject(_WINOLEUIINSERTOBJECT* param);

		// ---- the macros of the SDK ------------------------------------------------------------
		public static byte GetRValue(uint rgb) => (byte)rgb;
		public static byte GetGValue(uint rgb) => (byte)(rgb >> 8);
		public static byte GetBValue(uint rgb) => (byte)(rgb >> 16);
		public static int MAKELPARAM(int lo, int hi) => (int)((uint)(ushort)lo | (uint)hi << 16);
		public static uint RGB(byte r, byte g, byte b) => (uint)(r | g << 8 | b << 16);
		public static bool Animate_Open(void* hWnd, __Psz szName) => SendMessage(hWnd, 0x0464, 0, (int)(IntPtr)szName) != 0;
		public static bool Animate_Play(void* hWnd, ushort from, ushort to, uint rep) => SendMessage(hWnd, 0x0465, rep, MAKELPARAM(from, to)) != 0;
		public static bool Animate_Stop(void* hWnd) => SendMessage(hWnd, 0x0466, 0, 0) != 0;
		public static bool Animate_Close(void* hWnd) => Animate_Open(hWnd, new __Psz(IntPtr.Zero));
		public static bool Animate_Seek(void* hWnd, uint frame) => Animate_Play(hWnd, (ushort)frame, (ushort)frame, 1);

		// ---- constants -------------------------------------------------------------------------
		public const int S_OK = 0, S_FALSE = 1, E_FAIL = unchecked((int)0x80004005), E_INVALIDARG = unchecked((int)0x80070057);
		public const int DRAGDROP_S_DROP = 0x00040100, DRAGDROP_S_CANCEL = 0x00040101, DRAGDROP_S_USEDEFAULTCURSORS = 0x00040102;
		public const uint DROPEFFECT_COPY = 1, DROPEFFECT_MOVE = 2, DROPEFFECT_LINK = 4;
		public const int DISPID_AMBIENT_BACKCOLOR = -701, OLEIVERB_PRIMARY = 0, OLEIVERB_UIACTIVATE = -4;
		public const uint OLECLOSE_NOSAVE = 1;
		public const int GWL_STYLE = -16, GWL_EXSTYLE = -20;
		public const uint GW_HWNDNEXT = 2, GW_CHILD = 5;
		public const int SW_HIDE = 0, SW_SHOWNORMAL = 1, SW_SHOW = 5;
		public const uint SWP_NOSIZE = 0x0001, SWP_NOMOVE = 0x0002, SWP_NOZORDER = 0x0004, SWP_NOREDRAW = 0x0008, SWP_NOACTIVATE = 0x0010, SWP_NOCOPYBITS = 0x0100, SWP_NOOWNERZORDER = 0x0200, SWP_NOSENDCHANGING = 0x0400;
		public const uint SIZE_RESTORED = 0, SIZE_MAXIMIZED = 2, WA_INACTIVE = 0, HTCLIENT = 1, ODT_MENU = 1;
		public const uint MK_LBUTTON = 0x0001, MK_SHIFT = 0x0004, MK_CONTROL = 0x0008;
		public const uint MF_BYPOSITION = 0x0400, MF_SYSMENU = 0x2000;
		public const int WHITE_BRUSH = 0, LTGRAY_BRUSH = 1, GRAY_BRUSH = 2, BLACK_BRUSH = 4;
		public const uint VK_TAB = 0x09, VK_RETURN = 0x0D, VK_SHIFT = 0x10, VK_CONTROL = 0x11, VK_PRIOR = 0x21, VK_NEXT = 0x22, VK_END = 0x23, VK_HOME = 0x24, VK_UP = 0x26, VK_DOWN = 0x28;
		public const uint WS_CHILD = 0x40000000, WS_VISIBLE = 0x10000000, WS_CLIPSIBLINGS = 0x04000000, WS_CLIPCHILDREN = 0x02000000, WS_BORDER = 0x00800000, WS_VSCROLL = 0x00200000, WS_HSCROLL = 0x00100000, WS_EX_MDICHILD = 0x00000040;
		public const uint CCS_BOTTOM = 0x0003, MDIS_ALLCHILDSTYLES = 0x0001, UDS_WRAP = 0x0001, UDS_SETBUDDYINT = 0x0002, UDS_ALIGNRIGHT = 0x0004, UDS_NOTHOUSANDS = 0x0080;
		public const uint BM_SETIMAGE = 0x00F7, BS_ICON = 0x0040, BS_BITMAP = 0x0080, IMAGE_BITMAP = 0, IMAGE_ICON = 1, PBM_SETRANGE = 0x0401, PBM_SETPOS = 0x0402, PBM_SETRANGE32 = 0x0406;
		public const uint BN_DBLCLK = 5, BN_SETFOCUS = 6, BN_KILLFOCUS = 7;
		public const int DLGC_WANTARROWS = 0x0001, DLGC_WANTALLKEYS = 0x0004, DLGC_WANTCHARS = 0x0080, ICON_SMALL = 0, ICON_BIG = 1;
		public const uint TA_LEFT = 0, TA_RIGHT = 2, TA_CENTER = 6, ETO_OPAQUE = 0x0002, ETO_CLIPPED = 0x0004, IDC_WAIT = 32514;
		public const uint WM_CREATE = 0x0001, WM_DESTROY = 0x0002, WM_MOVE = 0x0003, WM_SIZE = 0x0005, WM_ACTIVATE = 0x0006, WM_SETFOCUS = 0x0007, WM_KILLFOCUS = 0x0008,
			WM_ENABLE = 0x000A, WM_SETREDRAW = 0x000B, WM_SETTEXT = 0x000C, WM_GETTEXT = 0x000D, WM_GETTEXTLENGTH = 0x000E, WM_PAINT = 0x000F, WM_CLOSE = 0x0010,
			WM_QUERYENDSESSION = 0x0011, WM_ERASEBKGND = 0x0014, WM_SYSCOLORCHANGE = 0x0015, WM_SHOWWINDOW = 0x0018, WM_ACTIVATEAPP = 0x001C, WM_SETCURSOR = 0x0020,
			WM_GETMINMAXINFO = 0x0024, WM_DRAWITEM = 0x002B, WM_MEASUREITEM = 0x002C, WM_QUERYDRAGICON = 0x0037, WM_COMPACTING = 0x0041, WM_WINDOWPOSCHANGING = 0x0046,
			WM_WINDOWPOSCHANGED = 0x0047, WM_NOTIFY = 0x004E, WM_HELP = 0x0053, WM_CONTEXTMENU = 0x007B, WM_STYLECHANGED = 0x007D, WM_GETICON = 0x007F, WM_SETICON = 0x0080,
			WM_GETDLGCODE = 0x0087, WM_KEYDOWN = 0x0100, WM_KEYUP = 0x0101, WM_CHAR = 0x0102, WM_SYSKEYDOWN = 0x0104, WM_SYSKEYUP = 0x0105, WM_SYSCHAR = 0x0106,
			WM_COMMAND = 0x0111, WM_SYSCOMMAND = 0x0112, WM_TIMER = 0x0113, WM_HSCROLL = 0x0114, WM_VSCROLL = 0x0115, WM_INITMENU = 0x0116, WM_INITMENUPOPUP = 0x0117,
			WM_MENUSELECT = 0x011F, WM_MENUCHAR = 0x0120, WM_CTLCOLOREDIT = 0x0133, WM_CTLCOLORLISTBOX = 0x0134, WM_CTLCOLORBTN = 0x0135, WM_CTLCOLORSCROLLBAR = 0x0137,
			WM_CTLCOLORSTATIC = 0x0138, WM_MOUSEMOVE = 0x0200, WM_LBUTTONDOWN = 0x0201, WM_LBUTTONUP = 0x0202, WM_LBUTTONDBLCLK = 0x0203, WM_RBUTTONDOWN = 0x0204,
			WM_RBUTTONUP = 0x0205, WM_RBUTTONDBLCLK = 0x0206, WM_MBUTTONDOWN = 0x0207, WM_MBUTTONUP = 0x0208, WM_MBUTTONDBLCLK = 0x0209, WM_MOUSEWHEEL = 0x020A,
			WM_SIZING = 0x0214, WM_POWERBROADCAST = 0x0218, WM_MDIACTIVATE = 0x0222, WM_MDITILE = 0x0226, WM_MDICASCADE = 0x0227, WM_MDIICONARRANGE = 0x0228,
			WM_MDIGETACTIVE = 0x0229, WM_MDISETMENU = 0x0230, WM_DROPFILES = 0x0233, WM_MDIREFRESHMENU = 0x0234;
	}

	public static partial class Constants
	{
		public const uint MF_BYCOMMAND = 0x0000, MF_BYPOSITION = 0x0400, MF_UNCHECKED = 0x0000, MF_CHECKED = 0x0008, MF_GRAYED = 0x0001;
		public const uint MFT_STRING = 0x0000, MFT_BITMAP = 0x0004, MFT_OWNERDRAW = 0x0100, MFT_SEPARATOR = 0x0800;
		public const uint MIIM_STATE = 0x0001, MIIM_ID = 0x0002, MIIM_SUBMENU = 0x0004, MIIM_CHECKMARKS = 0x0008, MIIM_TYPE = 0x0010, MIIM_DATA = 0x0020;
		public const uint TPM_RETURNCMD = 0x0100;
	}
}

namespace VOWin32APILibrary
{
	public static unsafe partial class Functions
	{
		[DllImport("user32.dll")] public static extern short GetKeyState(int nVirtKey);
		[DllImport("user32.dll")] public static extern int GetSystemMetrics(int nIndex);
		[DllImport("user32.dll")] public static extern void* GetProp(void* hWnd, __Psz lpString);
		[DllImport("user32.dll")] public static extern bool SetProp(void* hWnd, __Psz lpString, void* hData);
		[DllImport("user32.dll")] public static extern void* SetParent(void* hWndChild, void* hWndNewParent);
		[DllImport("user32.dll")] public static extern int TrackPopupMenu(void* hMenu, uint uFlags, int x, int y, int nReserved, void* hWnd, _winRECT* prcRect);
		[DllImport("user32.dll")] public static extern void* CreateDialogIndirectParam(void* hInstance, void* lpTemplate, void* hWndParent, void* lpDialogFunc, int dwInitParam);
		[DllImport("kernel32.dll")] public static extern void* FindResource(void* hModule, __Psz lpName, __Psz lpType);
		[DllImport("kernel32.dll")] public static extern void* LoadResource(void* hModule, void* hResInfo);
		[DllImport("kernel32.dll")] public static extern void* LockResource(void* hResData);
		[DllImport("kernel32.dll")] public static extern ushort GlobalAddAtom(__Psz lpString);
		[DllImport("gdi32.dll")] public static extern bool GetTextExtentPoint32(void* hDC, __Psz lpString, int c, _winSIZE* psizl);
		[DllImport("shell32.dll")] public static extern void* SHBrowseForFolder(_winBROWSEINFO* lpbi);
		[DllImport("shell32.dll")] public static extern int SHGetMalloc(void* ppMalloc);
		[DllImport("shell32.dll")] public static extern bool SHGetPathFromIDList(void* pidl, __Psz pszPath);
		[DllImport("ole32.dll")] public static extern void ReleaseStgMedium(void* pMedium);
	}
}

namespace VOWin32APILibrary
{
	public static unsafe partial class Functions
	{
		[DllImport("user32.dll")] public static extern bool DestroyIcon(void* hIcon);
		[DllImport("user32.dll")] public static extern bool DrawIconEx(void* hdc, int x, int y, void* hIcon, int cx, int cy, uint istepIfAniCur, void* hbrFlickerFreeDraw, uint diFlags);
		[DllImport("gdi32.dll")] public static extern bool StretchBlt(void* hdcDest, int x, int y, int w, int h, void* hdcSrc, int xSrc, int ySrc, int wSrc, int hSrc, uint rop);
		[DllImport("user32.dll")] public static extern bool DrawState(void* hdc, void* hbrFore, void* qfnCallBack, int lData, uint wData, int x, int y, int cx, int cy, uint uFlags);
		[DllImport("comctl32.dll")] public static extern void* ImageList_Create(int cx, int cy, uint flags, int cInitial, int cGrow);
		[DllImport("comctl32.dll")] public static extern bool ImageList_Destroy(void* himl);
		[DllImport("comctl32.dll")] public static extern bool ImageList_BeginDrag(void* himlTrack, int iTrack, int dxHotspot, int dyHotspot);
		[DllImport("comctl32.dll")] public static extern bool ImageList_DragEnter(void* hwndLock, int x, int y);
		[DllImport("comctl32.dll")] public static extern bool ImageList_DragMove(int x, int y);
		[DllImport("comctl32.dll")] public static extern bool ImageList_DragLeave(void* hwndLock);
		[DllImport("comctl32.dll")] public static extern void ImageList_EndDrag();
	}
}

namespace VOWin32APILibrary
{
	public static unsafe partial class Functions
	{
		[StructLayout(LayoutKind.Sequential)]
		public struct DOCINFO
		{
			public int cbSize;
			public void* lpszDocName, lpszOutput, lpszDatatype;
			public uint fwType;
		}

		[DllImport("gdi32.dll")] public static extern void* CreateEnhMetaFile(void* hdcRef, void* lpFilename, _winRECT* lprc, void* lpDesc);
		[DllImport("gdi32.dll")] public static extern void* CloseEnhMetaFile(void* hdc);
		[DllImport("gdi32.dll")] public static extern int StartDoc(void* hdc, DOCINFO* lpdi);
		[DllImport("gdi32.dll")] public static extern int EndDoc(void* hdc);
		[DllImport("gdi32.dll")] public static extern int StartPage(void* hdc);
		[DllImport("gdi32.dll")] public static extern int EndPage(void* hdc);
	}
}
