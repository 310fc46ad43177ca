// Stand-in for the VO._win* structures of VOWin32APILibrary: the Win32 SDK layouts Classmate uses.
using System;
using System.Runtime.InteropServices;
using XSharp;

namespace VO
{
	[StructLayout(LayoutKind.Sequential)]
	public unsafe struct _WINBITMAP
	{
		public int bmType;
		public int bmWidth;
		public int bmHeight;
		public int bmWidthBytes;
		public ushort bmPlanes;
		public ushort bmBitsPixel;
		public void* bmBits;
	}

	[StructLayout(LayoutKind.Sequential)]
	public unsafe struct _WINCHARFORMAT
	{
		public uint cbSize;
		public uint dwMask;
		public uint dwEffects;
		public uint yHeight;
		public int yOffset;
		public uint crTextColor;
		public byte bCharSet;
		public byte bPitchAndFamily;
		public fixed byte szFaceName[32];
	}

	[StructLayout(LayoutKind.Sequential)]
	public unsafe struct _WINFORMATETC
	{
		public ushort cfFormat;
		public void* ptd;
		public uint dwAspect;
		public int lindex;
		public uint tymed;
	}

	[StructLayout(LayoutKind.Sequential)]
	public unsafe struct _WINGUID
	{
		public uint Data1;
		public ushort Data2;
		public ushort Data3;
		public fixed byte Data4[8];
	}

	[StructLayout(LayoutKind.Sequential)]
	public unsafe struct _WINMETAFILEPICT
	{
		public int mm;
		public int xExt;
		public int yExt;
		public void* hMF;
	}

	[StructLayout(LayoutKind.Sequential)]
	public unsafe struct _WINOLEUIINSERTOBJECT
	{
		public uint cbStruct;
		public uint dwFlags;
		public void* hWndOwner;
		public void* lpszCaption;
		public void* lpfnHook;
		public int lCustData;
		public void* hInstance;
		public void* lpszTemplate;
		public void* hResource;
		public _WINGUID clsid;
		public void* lpszFile;
		public uint cchFile;
		public uint cClsidExclude;
		public void* lpClsidExclude;
		public _WINGUID iid;
		public uint oleRender;
		public void* lpFormatEtc;
		public void* oIOleClientSite;
		public void* oIStorage;
		public void** pObj;
		public int sc;
		public void* hMetaPict;
	}

	[StructLayout(LayoutKind.Sequential)]
	public unsafe struct _WINOPENFILENAME
	{
		public uint lStructSize;
		public void* hwndOwner;
		public void* hInstance;
		public void* lpstrFilter;
		public void* lpstrCustomFilter;
		public uint nMaxCustFilter;
		public uint nFilterIndex;
		public void* lpstrFile;
		public uint nMaxFile;
		public void* lpstrFileTitle;
		public uint nMaxFileTitle;
		public void* lpstrInitialDir;
		public void* lpstrTitle;
		public uint Flags;
		public ushort nFileOffset;
		public ushort nFileExtension;
		public void* lpstrDefExt;
		public int lCustData;
		public void* lpfnHook;
		/// <summary>
		/// The struct ends at lpTemplateName, like the SDK's OPENFILENAME_NT4. The current
		/// OPENFILENAME adds pvReserved, dwReserved and FlagsEx after it, so an lStructSize taken
		/// from this struct's size selects the shorter form.
		/// </summary>
		public void* lpTemplateName;
	}

	[StructLayout(LayoutKind.Sequential)]
	public unsafe struct _WINPRINTDLG
	{
		public uint lStructSize;
		public void* hwndOwner;
		public void* hDevMode;
		public void* hDevNames;
		public void* hDC;
		public uint Flags;
		public ushort nFromPage;
		public ushort nToPage;
		public ushort nMinPage;
		public ushort nMaxPage;
		public ushort nCopies;
		public void* hInstance;
		public int lCustData;
		public void* lpfnPrintHook;
		public void* lpfnSetupHook;
		public void* lpPrintTemplateName;
		public void* lpSetupTemplateName;
		public void* hPrintTemplate;
		public void* hSetupTemplate;
	}

	[StructLayout(LayoutKind.Sequential)]
	public unsafe struct _WINSTGMEDIUM
	{
		public uint tymed;
		public _winSTGMEDIUM_u u;
		public void* pUnkForRelease;
	}

	[StructLayout(LayoutKind.Sequential)]
	public unsafe struct _WINSYSTEMTIME
	{
		public ushort wYear;
		public ushort wMonth;
		public ushort wDayOfWeek;
		public ushort wDay;
		public ushort wHour;
		public ushort wMinute;
		public ushort wSecond;
		public ushort wMilliseconds;
	}

	[StructLayout(LayoutKind.Sequential)]
	public unsafe struct _WINTEXTMETRIC
	{
		public int tmHeight;
		public int tmAscent;
		public int tmDescent;
		public int tmInternalLeading;
		public int tmExternalLeading;
		public int tmAveCharWidth;
		public int tmMaxCharWidth;
		public int tmWeight;
		public int tmOverhang;
		public int tmDigitizedAspectX;
		public int tmDigitizedAspectY;
		public byte tmFirstChar;
		public byte tmLastChar;
		public byte tmDefaultChar;
		public byte tmBreakChar;
		public byte tmItalic;
		public byte tmUnderlined;
		public byte tmStruckOut;
		public byte tmPitchAndFamily;
		public byte tmCharSet;
	}

	[StructLayout(LayoutKind.Sequential)]
	public unsafe struct _WINcharrange
	{
		public int cpMin;
		public int cpMax;
	}

	[StructLayout(LayoutKind.Sequential)]
	public unsafe struct _WINfindtext
	{
		public VO._WINcharrange chrg;
		public void* lpstrText;
	}

	[StructLayout(LayoutKind.Sequential)]
	public unsafe struct _WINparaformat
	{
		public uint cbSize;
		public uint dwMask;
		public ushort wNumbering;
		public ushort wReserved;
		public int dxStartIndent;
		public int dxRightIndent;
		public int dxOffset;
		public ushort wAlignment;
		public short cTabCount;
		public fixed int rgxTabs[32];
	}

	[StructLayout(LayoutKind.Sequential)]
	public unsafe struct _WINrepastespecial
	{
		public uint dwAspect;
		public uint dwParam;
	}

	[StructLayout(LayoutKind.Sequential)]
	public unsafe struct _winACCEL
	{
		public byte fVirt;
		public ushort key;
		public ushort cmd;
	}

	[StructLayout(LayoutKind.Sequential)]
	public unsafe struct _winCHOOSECOLOR
	{
		public uint lStructSize;
		public void* hwndOwner;
		public void* hInstance;
		public uint rgbResult;
		public void* lpCustColors;
		public uint Flags;
		public int lCustData;
		public void* lpfnHook;
		public void* lpTemplateName;
	}

	[StructLayout(LayoutKind.Sequential)]
	public unsafe struct _winCHOOSEFONT
	{
		public uint lStructSize;
		public void* hwndOwner;
		public void* hDC;
		public _winLOGFONT* lpLogFont;
		public int iPointSize;
		public uint Flags;
		public uint rgbColors;
		public int lCustData;
		public void* lpfnHook;
		public void* lpTemplateName;
		public void* hInstance;
		public void* lpszStyle;
		public ushort nFontType;
		public ushort ___MISSING_ALIGNMENT__;
		public int nSizeMin;
		public int nSizeMax;
	}

	[StructLayout(LayoutKind.Sequential)]
	public unsafe struct _winCLIENTCREATESTRUCT
	{
		public void* hWindowMenu;
		public uint idFirstChild;
	}

	[StructLayout(LayoutKind.Sequential)]
	public unsafe struct _winCONTROLINFO
	{
		public uint cb;
		public void* hAccel;
		public ushort cAccel;
		public uint dwFlags;
	}

	[StructLayout(LayoutKind.Sequential)]
	public unsafe struct _winDISPPARAMS
	{
		public void* rgvarg;
		public void* rgdispidNamedArgs;
		public uint cArgs;
		public uint cNamedArgs;
	}

	[StructLayout(LayoutKind.Sequential)]
	public unsafe struct _winDRAWITEMSTRUCT
	{
		public uint CtlType;
		public uint CtlID;
		public uint itemID;
		public uint itemAction;
		public uint itemState;
		public void* hwndItem;
		public void* hDC;
		public _winRECT rcItem;
		public uint itemData;
	}

	[StructLayout(LayoutKind.Sequential)]
	public unsafe struct _winEXCEPINFO
	{
		public ushort wCode;
		public ushort wReserved;
		public void* bstrSource;
		public void* bstrDescription;
		public void* bstrHelpFile;
		public uint dwHelpContext;
		public void* pvReserved;
		public void* pfnDeferredFillIn;
		public int scode;
	}

	[StructLayout(LayoutKind.Sequential)]
	public unsafe struct _winFINDREPLACE
	{
		public uint lStructSize;
		public void* hwndOwner;
		public void* hInstance;
		public uint Flags;
		public void* lpstrFindWhat;
		public void* lpstrReplaceWith;
		public ushort wFindWhatLen;
		public ushort wReplaceWithLen;
		public int lCustData;
		public void* lpfnHook;
		public void* lpTemplateName;
	}

	[StructLayout(LayoutKind.Sequential)]
	public unsafe struct _winFORMATETC
	{
		public ushort cfFormat;
		public void* ptd;
		public uint dwAspect;
		public int lindex;
		public uint tymed;
	}

	[StructLayout(LayoutKind.Sequential)]
	public unsafe struct _winLOGFONT
	{
		public int lfHeight;
		public int lfWidth;
		public int lfEscapement;
		public int lfOrientation;
		public int lfWeight;
		public byte lfItalic;
		public byte lfUnderline;
		public byte lfStrikeOut;
		public byte lfCharSet;
		public byte lfOutPrecision;
		public byte lfClipPrecision;
		public byte lfQuality;
		public byte lfPitchAndFamily;
		public fixed byte lfFaceName[32];
	}

	[StructLayout(LayoutKind.Sequential)]
	public unsafe struct _winLOGPALETTE
	{
		public ushort palVersion;
		public ushort palNumEntries;
		public fixed uint palPalEntry[1];
	}

	[StructLayout(LayoutKind.Sequential)]
	public unsafe struct _winLV_DISPINFO
	{
		public _winNMHDR hdr;
		public _winLV_ITEM item;
	}

	[StructLayout(LayoutKind.Sequential)]
	public unsafe struct _winLV_ITEM
	{
		public uint mask;
		public int iItem;
		public int iSubItem;
		public uint state;
		public uint stateMask;
		public void* pszText;
		public int cchTextMax;
		public int iImage;
		public int lParam;
		public int iIndent;
	}

	[StructLayout(LayoutKind.Sequential)]
	public unsafe struct _winMCHITTESTINFO
	{
		public uint cbSize;
		public _winPOINT pt;
		public uint uHit;
		public _WINSYSTEMTIME st;
	}

	[StructLayout(LayoutKind.Sequential)]
	public unsafe struct _winMEASUREITEMSTRUCT
	{
		public uint CtlType;
		public uint CtlID;
		public uint itemID;
		public uint itemWidth;
		public uint itemHeight;
		public uint itemData;
	}

	[StructLayout(LayoutKind.Sequential)]
	public unsafe struct _winMENUITEMINFO
	{
		public uint cbSize;
		public uint fMask;
		public uint fType;
		public uint fState;
		public uint wID;
		public void* hSubMenu;
		public void* hbmpChecked;
		public void* hbmpUnchecked;
		public uint dwItemData;
		public __Psz dwTypeData;
		/// <summary>
		/// The SDK's MENUITEMINFO goes on with hbmpItem after cch. This layout stops at cch, the
		/// shorter form Windows also accepts when cbSize holds its size.
		/// </summary>
		public uint cch;
	}

	[StructLayout(LayoutKind.Sequential)]
	public unsafe struct _winMSG
	{
		public void* hwnd;
		public uint message;
		/// <summary>
		/// WPARAM and LPARAM are pointer-sized in Win32, so the uint and int here give the SDK MSG
		/// layout only in a 32-bit process. The same holds for every LPARAM, UINT_PTR, ULONG_PTR or
		/// DWORD_PTR field in this file that is declared as int or uint, such as lCustData, lParam,
		/// itemData, idFrom and dwCookie.
		/// </summary>
		public uint wParam;
		public int lParam;
		public uint time;
		public _winPOINT pt;
	}

	[StructLayout(LayoutKind.Sequential)]
	public unsafe struct _winNMHDR
	{
		public void* hwndFrom;
		public uint idFrom;
		public uint _code;
	}

	[StructLayout(LayoutKind.Sequential)]
	public unsafe struct _winNM_LISTVIEW
	{
		public _winNMHDR hdr;
		public int iItem;
		public int iSubItem;
		public uint uNewState;
		public uint uOldState;
		public uint uChanged;
		public _winPOINT ptAction;
		public int lParam;
	}

	[StructLayout(LayoutKind.Sequential)]
	public unsafe struct _winNM_TREEVIEW
	{
		public _winNMHDR hdr;
		public uint action;
		public _winTV_ITEM itemOld;
		public _winTV_ITEM itemNew;
		public _winPOINT ptDrag;
	}

	[StructLayout(LayoutKind.Sequential)]
	public unsafe struct _winOFNOTIFY
	{
		public _winNMHDR hdr;
		public _WINOPENFILENAME* lpOFN;
		public void* pszFile;
	}

	[StructLayout(LayoutKind.Sequential)]
	public unsafe struct _winOLEMENUGROUPWIDTHS
	{
		public fixed int width[6];
	}

	[StructLayout(LayoutKind.Sequential)]
	public unsafe struct _winPAGESETUPDLG
	{
		public uint lStructSize;
		public void* hwndOwner;
		public void* hDevMode;
		public void* hDevNames;
		public uint Flags;
		public _winPOINT ptPaperSize;
		public _winRECT rtMinMargin;
		public _winRECT rtMargin;
		public void* hInstance;
		public int lCustData;
		public void* lpfnPageSetupHook;
		public void* lpfnPagePaintHook;
		public void* lpPageSetupTemplateName;
		public void* hPageSetupTemplate;
	}

	[StructLayout(LayoutKind.Sequential)]
	public unsafe struct _winPAINTSTRUCT
	{
		public void* hdc;
		public bool fErase;
		public _winRECT rcPaint;
		public bool fRestore;
		public bool fIncUpdate;
		public fixed byte rgbReserved[32];
	}

	[StructLayout(LayoutKind.Sequential)]
	public unsafe struct _winPOINT
	{
		public int x;
		public int y;
	}

	[StructLayout(LayoutKind.Sequential)]
	public unsafe struct _winPOINTF
	{
		public float x;
		public float y;
	}

	[StructLayout(LayoutKind.Sequential)]
	public unsafe struct _winPOINTL
	{
		public int x;
		public int y;
	}

	[StructLayout(LayoutKind.Sequential)]
	public unsafe struct _winREBARBANDINFO
	{
		public uint cbSize;
		public uint fMask;
		public uint fStyle;
		public uint clrFore;
		public uint clrBack;
		public IntPtr lpText;
		public uint cch;
		public int iImage;
		public void* hwndChild;
		public uint cxMinChild;
		public uint cyMinChild;
		public uint cx;
		public void* hbmBack;
		public uint wID;
		public uint cyChild;
		public uint cyMaxChild;
		public uint cyIntegral;
		public uint cxIdeal;
		public int lParam;
		public uint cxHeader;
	}

	[StructLayout(LayoutKind.Sequential)]
	public unsafe struct _winRECT
	{
		public int left;
		public int top;
		public int right;
		public int bottom;
	}

	[StructLayout(LayoutKind.Sequential)]
	public unsafe struct _winSCROLLINFO
	{
		public uint cbSize;
		public uint fMask;
		public int nMin;
		public int nMax;
		public uint nPage;
		public int nPos;
		public int nTrackPos;
	}

	[StructLayout(LayoutKind.Sequential)]
	public unsafe struct _winSIZE
	{
		public int cx;
		public int cy;
	}

	/// <summary>
	/// In the Win32 STGMEDIUM these seven handles and pointers form a union that shares one
	/// pointer-sized slot. With sequential layout here, each member takes its own slot, so this
	/// struct is seven pointers long. As a result, pUnkForRelease in _WINSTGMEDIUM lies six
	/// pointers further on than in the SDK layout.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public unsafe struct _winSTGMEDIUM_u
	{
		public void* hBitmap;
		public void* hMetaFilePict;
		public void* hEnhMetaFile;
		public void* hGlobal;
		public void* lpszFileName;
		public void* pStm;
		public void* pStg;
	}

	[StructLayout(LayoutKind.Sequential)]
	public unsafe struct _winTV_DISPINFO
	{
		public _winNMHDR hdr;
		public _winTV_ITEM item;
	}

	[StructLayout(LayoutKind.Sequential)]
	public unsafe struct _winTV_ITEM
	{
		public uint mask;
		public void* hItem;
		public uint state;
		public uint stateMask;
		public void* pszText;
		public int cchTextMax;
		public int iImage;
		public int iSelectedImage;
		public int cChildren;
		public int lParam;
	}

	[StructLayout(LayoutKind.Explicit)]
	public unsafe struct _winVARIANT_u
	{
		[FieldOffset(0)] public int lVal;
		[FieldOffset(0)] public short @bool;
		[FieldOffset(0)] public double dblVal;
		[FieldOffset(0)] public void* byref;
	}

	[StructLayout(LayoutKind.Sequential)]
	public unsafe struct _winVARIANTARG
	{
		public ushort vt;
		public ushort wReserved1;
		public ushort wReserved2;
		public ushort wReserved3;
		public _winVARIANT_u uVariant;
	}

	[StructLayout(LayoutKind.Sequential)]
	public unsafe struct _wineditstream
	{
		public uint dwCookie;
		public uint dwError;
		public void* pfnCallback;
	}

	[StructLayout(LayoutKind.Sequential)]
	public unsafe struct _winformatrange
	{
		public void* hdc;
		public void* hdcTarget;
		public _winRECT rc;
		public _winRECT rcPage;
		public VO._WINcharrange chrg;
	}

	[StructLayout(LayoutKind.Sequential)]
	public unsafe struct _winselchange
	{
		public _winNMHDR nmhdr;
		public VO._WINcharrange chrg;
		public ushort seltyp;
	}
	[StructLayout(LayoutKind.Sequential)]
	public unsafe struct _WINCAUUID
	{
		public uint cElems;
		public void* pElems;
	}

	[StructLayout(LayoutKind.Sequential)]
	public unsafe struct _WINDVTARGETDEVICE
	{
		public uint tdSize;
		public ushort tdDriverNameOffset;
		public ushort tdDeviceNameOffset;
		public ushort tdPortNameOffset;
		public ushort tdExtDevmodeOffset;
		public fixed byte tdData[1];
	}

	[StructLayout(LayoutKind.Sequential)]
	public struct _WINULARGE_INTEGER
	{
		public ulong QuadPart;
	}

	[StructLayout(LayoutKind.Sequential)]
	public struct _winDVASPECTINFO
	{
		public uint cb;
		public uint dwFlags;
	}
}

// Structures the library names without a namespace.
[StructLayout(LayoutKind.Sequential)]
public unsafe struct _winBROWSEINFO
{
	public void* hwndOwner;
	public void* pidlRoot;
	public void* pszDisplayName;
	public void* lpszTitle;
	public uint ulFlags;
	public void* lpfn;
	public int lParam;
	public int iImage;
}

[StructLayout(LayoutKind.Sequential)]
public unsafe struct _winCUSTOMCOLORS
{
	public fixed uint aColors[16];
}

[StructLayout(LayoutKind.Sequential)]
public unsafe struct _winOLEINPLACEFRAMEINFO
{
	public uint cb;
	public bool lMDIApp;
	public void* hwndFrame;
	public void* haccel;
	public uint cAccelEntries;
}

[StructLayout(LayoutKind.Sequential)]
public unsafe struct _winOLEUIINSERTOBJECT
{
	public uint cbStruct;
	public uint dwFlags;
	public void* hWndOwner;
	public void* lpszCaption;
	public void* lpfnHook;
	public int lCustData;
	public void* hInstance;
	public void* lpszTemplate;
	public void* hResource;
	public VO._WINGUID clsid;
	public void* lpszFile;
	public uint cchFile;
	public uint cClsidExclude;
	public void* lpClsidExclude;
	public VO._WINGUID iid;
	public uint oleRender;
	public void* lpFormatEtc;
	public void* oIOleClientSite;
	public void* oIStorage;
	public void** pObj;
	public int sc;
	public void* hMetaPict;
}

[StructLayout(LayoutKind.Sequential)]
public unsafe struct _winCOMBOBOXEXITEM
{
	public uint mask;
	public int iItem;
	public void* pszText;
	public int cchTextMax;
	public int iImage;
	public int iSelectedImage;
	public int iOverlay;
	public int iIndent;
	public int lParam;
}

[StructLayout(LayoutKind.Sequential)]
public unsafe struct _winRBHITTESTINFO
{
	public VO._winPOINT pt;
	public uint flags;
	public int iBand;
}

[StructLayout(LayoutKind.Sequential)]
public unsafe struct _winREOBJECT
{
	public uint cbStruct;
	public int cp;
	public VO._WINGUID clsid;
	public void* oIOleObject;
	public void* oIStorage;
	public void* oIOleClientSite;
	public VO._winSIZE sizel;
	public uint dvaspect;
	public uint nFlags;
	public uint dwUser;
}
