using System;
using System.Runtime.InteropServices;
using Classmate;
using VO;
using XSharp;
using Win32 = VOWin32APILibrary.Functions;

namespace Classmate_Gui
{
	/// <summary>
	/// Creates the window handles of the library's objects: top-level windows and dialogs of the
	/// registered class "ClassmateWindow", controls as children of their owner with the common
	/// control class of their kind. Messages reach the object's Dispatch.
	/// </summary>
	public static unsafe partial class Functions
	{
		private const string CLASSNAME = "ClassmateWindow";
		private const uint WM_NCCREATE = 0x0081;
		private const uint WS_OVERLAPPEDWINDOW = 0x00CF0000, WS_POPUP = 0x80000000, WS_CAPTION = 0x00C00000, WS_SYSMENU = 0x00080000, WS_TABSTOP = 0x00010000;
		private static bool lRegistered;

		private static readonly DialogProcDelegate delWindowProc = (hWnd, uMsg, wParam, lParam) =>
		{
			SelfPtr* sSelf = uMsg == WM_NCCREATE ? (SelfPtr*)((CREATESTRUCT*)lParam)->lpCreateParams : null;
			if (sSelf == null && WindowObjectFromHandle((IntPtr)hWnd) == null)
			{
				return Win32.DefWindowProc(hWnd, uMsg, wParam, lParam);
			}
			return DispatchTo(hWnd, uMsg, wParam, lParam, sSelf);
		};

		public static readonly _cControlProcDelegate delControlProc = (hWnd, uMsg, wParam, lParam) => DispatchTo(hWnd, uMsg, wParam, lParam, null);

		[StructLayout(LayoutKind.Sequential)]
		private struct CREATESTRUCT
		{
			public void* lpCreateParams, hInstance, hMenu, hwndParent;
			public int cy, cx, y, x, style;
			public void* lpszName, lpszClass;
			public uint dwExStyle;
		}

		[StructLayout(LayoutKind.Sequential)]
		private struct WNDCLASSEX
		{
			public uint cbSize, style;
			public void* lpfnWndProc;
			public int cbClsExtra, cbWndExtra;
			public void* hInstance, hIcon, hCursor, hbrBackground, lpszMenuName, lpszClassName, hIconSm;
		}

		[DllImport("user32.dll")] private static extern ushort RegisterClassEx(WNDCLASSEX* lpwcx);
		[DllImport("kernel32.dll")] private static extern void* GetModuleHandle(void* lpModuleName);

		/// <summary>The Win32 class and styles of a control of this kind; custom controls use the library's own class.</summary>
		private static string ControlClass(cControl oControl, ref uint nStyle)
		{
			switch (oControl)
			{
				case cRadioButton _: nStyle |= 0x0009; return "BUTTON";	// BS_AUTORADIOBUTTON
				case cCheckBox _: nStyle |= 0x0003; return "BUTTON";		// BS_AUTOCHECKBOX
				case cPushButton _: nStyle |= WS_TABSTOP; return "BUTTON";
				case cRichEdit _: nStyle |= WS_TABSTOP | 0x0004 | 0x1000; return "RichEdit20A";
				case cMultiLineEdit _: nStyle |= WS_TABSTOP | 0x0004 | 0x0040 | 0x00800000; return "EDIT";
				case cSingleLineEdit _: nStyle |= WS_TABSTOP | 0x0080 | 0x00800000; return "EDIT";
				case cComboBoxEx _: nStyle |= WS_TABSTOP | 0x0003; return "ComboBoxEx32";
				case cComboBox _: nStyle |= WS_TABSTOP | 0x0003 | 0x00200000; return "COMBOBOX";
				case cListBox _: nStyle |= WS_TABSTOP | 0x0001 | 0x00200000 | 0x00800000; return "LISTBOX";
				case cDateTimePicker _: nStyle |= WS_TABSTOP; return "SysDateTimePick32";
				case cTextControl _: return "STATIC";
				case cScrollBar oBar: nStyle |= oBar is cVerticalScrollBar ? 1u : 0u; return "SCROLLBAR";
				case cProgressBar _: return "msctls_progress32";
				case cVerticalSpinner _: return "msctls_updown32";
				case cHorizontalSlider _: return "msctls_trackbar32";
				case cMonthCalendar _: return "SysMonthCal32";
				case cAnimationControl _: return "SysAnimate32";
				case cCoolBar _: return "ReBarWindow32";
				case cToolbar _: return "ToolbarWindow32";
				case cStatusBar _: return "msctls_statusbar32";
				case cToolTip _: nStyle &= ~(Win32.WS_CHILD | Win32.WS_VISIBLE); return "tooltips_class32";
				case cHeaderControl _: return "SysHeader32";
				case cTreeView _: return "SysTreeView32";
				case cListView _: return "SysListView32";
				case cBitmapControl _: nStyle |= 0x000E; return "STATIC";	// SS_BITMAP
				default: return CLASSNAME;
			}
		}

		/// <summary>
		/// Creates the window of a new object: a control inside its owner at (oOrigin, oSize), any
		/// other window as a hidden top-level window. Modal and common dialogs get theirs from Windows.
		/// </summary>
		public static void _CreateWindowFor(cWindow oWindow, SelfPtr* sSelf, void* hOwner, int nID, cPoint oOrigin, cDimension oSize)
		{
			if (oWindow is cModalDialog || oWindow is cCommonDialog || oWindow is cWindowVerticalScrollBar || oWindow is cWindowHorizontalScrollBar)
			{
				return;
			}
			void* hInstance = GetModuleHandle(null);
			if (!lRegistered)
			{
				var sClass = new WNDCLASSEX { cbSize = (uint)sizeof(WNDCLASSEX), style = 0x0008, lpfnWndProc = (void*)Marshal.GetFunctionPointerForDelegate(delWindowProc), hInstance = hInstance, hCursor = Win32.LoadCursor(null, new __Psz((IntPtr)32512)), hbrBackground = (void*)16, lpszClassName = (void*)XSharp.RT.Functions.StringAlloc(CLASSNAME) };
				lRegistered = RegisterClassEx(&sClass) != 0;
			}
			var oControl = oWindow as cControl;
			uint nStyle = oControl != null ? Win32.WS_CHILD | Win32.WS_VISIBLE | Win32.WS_CLIPSIBLINGS : oWindow is cDialog ? WS_POPUP | WS_CAPTION | WS_SYSMENU | Win32.WS_CLIPCHILDREN : WS_OVERLAPPEDWINDOW | Win32.WS_CLIPCHILDREN;
			string cClass = oControl != null ? ControlClass(oControl, ref nStyle) : CLASSNAME;
			int x = oOrigin?.X ?? unchecked((int)0x80000000), y = oOrigin?.Y ?? unchecked((int)0x80000000);
			int cx = oSize?.Width ?? unchecked((int)0x80000000), cy = oSize?.Height ?? unchecked((int)0x80000000);
			if (oControl != null)
			{
				x = oOrigin?.X ?? 0; y = oOrigin?.Y ?? 0; cx = oSize?.Width ?? 100; cy = oSize?.Height ?? 24;
			}
			var aPsz = new System.Collections.Generic.List<IntPtr>();
			void* hWnd = Win32.CreateWindowEx(0, new __Psz(XSharp.Internal.CompilerServices.String2Psz(cClass, aPsz)), IntPtr.Zero, nStyle, x, y, cx, cy, hOwner, oControl != null ? nID : 0, hInstance, cClass == CLASSNAME ? sSelf : null);
			XSharp.Internal.CompilerServices.String2PszRelease(aPsz);
			if (hWnd != null && cClass != CLASSNAME)
			{
				// A common control: the object is tied to the handle now; a control that asks for
				// it gets its window procedure replaced, the old one kept for _Default.
				Win32.SetProp(hWnd, new __Psz((IntPtr)nWindowObjectProp), (void*)sSelf->pSelf);
				oWindow._SetHandle(hWnd);
				if (oControl.SubClass())
				{
					oControl._SubClassWindow();
				}
			}
		}
	}
}
