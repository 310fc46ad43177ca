// Stand-in for the VOWin32APILibrary declarations that ReportPro's ActiveX control (part 021)
// calls: window and GDI calls, the OLE registry, advise holder and running object table, and the
// constants of its verbs. Declarations only, as the rest of this folder.
using System;
using System.Runtime.InteropServices;
using VO;
using XSharp;

namespace VOWin32APILibrary
{
	public static unsafe partial class Functions
	{
		public const uint SC_CLOSE = 0xF060;
		public const int OLEIVERB_PROPERTIES = -7, OLEOBJ_S_INVALIDVERB = 0x00040180, MK_S_MONIKERALREADYREGISTERED = 0x000401E7;

		public static void* CreateWindow(__Psz lpClassName, __Psz lpWindowName, uint dwStyle, int x, int y, int nWidth, int nHeight, void* hWndParent, void* hMenu, void* hInstance, void* lpParam)
		{
			return CreateWindowEx(0, lpClassName, lpWindowName.Address, dwStyle, x, y, nWidth, nHeight, hWndParent, (int)hMenu, hInstance, lpParam);
		}

		[DllImport("user32.dll")] public static extern bool DrawIcon(void* hDC, int x, int y, void* hIcon);
		[DllImport("gdi32.dll")] public static extern void* CreateCompatibleBitmap(void* hDC, int nWidth, int nHeight);
		[DllImport("gdi32.dll")] public static extern void* CreateMetaFile(void* lpszFile);
		[DllImport("gdi32.dll")] public static extern void* CloseMetaFile(void* hDC);
		[DllImport("gdi32.dll")] public static extern int SetMapMode(void* hDC, int nMode);
		[DllImport("gdi32.dll")] public static extern bool SetWindowExtEx(void* hDC, int x, int y, void* lpSize);
		[DllImport("kernel32.dll")] public static extern uint GetUserDefaultLCID();
		[DllImport("ole32.dll")] public static extern int OleRegGetMiscStatus(_WINGUID* clsid, uint dwAspect, uint* pdwStatus);
		[DllImport("ole32.dll")] public static extern int CreateOleAdviseHolder(void** ppOAHolder);
		[DllImport("ole32.dll")] public static extern int GetRunningObjectTable(uint reserved, void** pprot);
	}
}
