/*
 * Adds members that read or write native state to control, event, menu, font and drawing classes.
 * Each sends a message to the window handle or reads the structure that a notification's lParam
 * points to. Unmanaged buffers and GCHandles are allocated and freed within the same call. The
 * exception is _GetItem, whose result the caller frees with _FreeItemStruct. The second namespace
 * block adds implicit conversions to USUAL, so these objects can travel as X# arguments. It also
 * adds SendMessage overloads that cast pointer parameters to int and forward them to the int
 * overload.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using VO;
using XSharp;
using Win32 = VOWin32APILibrary.Functions;

namespace Classmate
{
	public unsafe partial class cControl
	{
		/// <summary>
		/// Keeps the cFont last assigned through Font, so the object whose handle was sent stays
		/// referenced by the control.
		/// </summary>
		protected cFont oFont;

		/// <summary>Routes the control's messages to Dispatch; the replaced procedure stays in pWinProc.</summary>
		public virtual void _SubClassWindow()
		{
			// The delegate is held in delProc before its pointer is handed to Windows, so it stays
			// reachable while the window calls it.
			delProc = Classmate_Gui.Functions.delControlProc;
			// The current procedure must be read before SetWindowLong replaces it; otherwise the
			// procedure that was in effect could no longer be reached through pWinProc.
			pWinProc = (void*)Win32.GetWindowLong((void*)hWnd, -4);
			Win32.SetWindowLong((void*)hWnd, -4, (void*)Marshal.GetFunctionPointerForDelegate(delProc));
		}

		/// <summary>The control's font (WM_SETFONT).</summary>
		public virtual cFont Font
		{
			get => oFont;
			set
			{
				oFont = value;
				// A null font sends a zero handle; the final argument 1 asks the control to redraw
				// with the new font.
				SendMessage(0x0030, value == null ? 0 : (int)(IntPtr)value.Handle(), 1);
			}
		}
	}

	public partial class cTextControl
	{
		/// <summary>
		/// Returns the length as the control reports it, without fetching the text itself.
		/// </summary>
		public virtual int TextLength => SendMessage(Win32.WM_GETTEXTLENGTH, 0, 0);
	}

	public unsafe partial class cControlNotifyEvent
	{
		/// <summary>The notification code of the NMHDR that lParam points to.</summary>
		public virtual uint NotifyCode => lParam == 0 ? 0 : ((_winNMHDR*)lParam)->_code;
	}

	public unsafe partial class cHeaderControlItemClickEvent
	{
		/// <summary>The item of the NMHEADER.</summary>
		public virtual int ItemIndex => *(int*)((byte*)lParam + sizeof(_winNMHDR));
	}

	public unsafe partial class cListViewItemChangeEvent
	{
		/// <summary>A label edit ends without text when it was cancelled.</summary>
		public virtual bool EditCanceled => ((_winLV_DISPINFO*)lParam)->item.pszText == null;
	}

	public unsafe partial class cTreeViewItemChangeEvent
	{
		/// <summary>
		/// As with the list view event, a null text pointer in the display info marks a cancelled
		/// label edit.
		/// </summary>
		public virtual bool EditCanceled => ((_winTV_DISPINFO*)lParam)->item.pszText == null;
	}

	public partial class cKeyEvent
	{
		/// <summary>The character of a WM_CHAR.</summary>
		public virtual uint ASCIIChar => wParam & 0xFF;
	}

	public unsafe partial class cMonthCalendar
	{
		/// <summary>The first and last selected date (MCM_GETSELRANGE); the cached pair after Destroy.</summary>
		public virtual __Array Selection
		{
			get
			{
				// After Destroy there is no window to ask, so the pair cached in aSelected is
				// returned instead.
				if (hWnd == IntPtr.Zero)
				{
					return aSelected;
				}
				// Two SYSTEMTIMEs on the stack receive the first and last date; each is converted
				// to a __Date from its year, month and day.
				_WINSYSTEMTIME* aRange = stackalloc _WINSYSTEMTIME[2];
				SendMessage(0x1005, 0, (int)aRange);
				return new __Array(new __Usual[] { new __Date(aRange[0].wYear, aRange[0].wMonth, aRange[0].wDay), new __Date(aRange[1].wYear, aRange[1].wMonth, aRange[1].wDay) });
			}
		}
	}

	public unsafe partial class cFont
	{
		public virtual string FaceName
		{
			// Reads the LOGFONT face name as a zero-terminated ANSI string.
			get => Marshal.PtrToStringAnsi((IntPtr)(*sLogFont).lfFaceName);
			set
			{
				// The terminator is appended before encoding. All 32 bytes are written: at most 31
				// come from the name and the rest are zero, so the field always ends in a zero.
				// "Arial" fills 6 bytes including its zero, and the other 26 are cleared.
				byte[] aName = XSharp.Core.Functions.Ansi.GetBytes((value ?? "") + "\0");
				for (int i = 0; i < 32; i++)
				{
					(*sLogFont).lfFaceName[i] = i < aName.Length && i < 31 ? aName[i] : (byte)0;
				}
			}
		}
	}

	public unsafe partial class cMenu
	{
		/// <summary>Frees the caption text _InitMenuItem allocated for a string item.</summary>
		public virtual void _FreeMenuItem(_winMENUITEMINFO* sMenuItem)
		{
			// Bitmap and separator items carry no allocated caption in dwTypeData, so only string
			// items with a non-null pointer are freed.
			if (((*sMenuItem).fType & (VOWin32APILibrary.Constants.MFT_BITMAP | VOWin32APILibrary.Constants.MFT_SEPARATOR)) == 0 && (IntPtr)(*sMenuItem).dwTypeData != IntPtr.Zero)
			{
				XSharp.RT.Functions.MemFree((IntPtr)(*sMenuItem).dwTypeData);
			}
		}

		/// <summary>The attributes of an item as a cMenuItem; null when the item cannot be read.</summary>
		public virtual cMenuItem GetItemAttributes(uint nItem, bool lByPosition)
		{
			// cbSize must hold the structure size, and fMask selects state, id, type and item
			// data; GetMenuItemInfo fails and null is returned when the item cannot be read.
			_winMENUITEMINFO sItem = default;
			sItem.cbSize = (uint)sizeof(_winMENUITEMINFO);
			sItem.fMask = VOWin32APILibrary.Constants.MIIM_STATE | VOWin32APILibrary.Constants.MIIM_ID | VOWin32APILibrary.Constants.MIIM_TYPE | VOWin32APILibrary.Constants.MIIM_DATA;
			if (!Win32.GetMenuItemInfo(this.hMenu, nItem, lByPosition, &sItem))
			{
				return null;
			}
			var oItem = new cMenuItem { Type = sItem.fType, State = sItem.fState, MenuID = sItem.wID };
			// dwItemData points to the item's extra data. Its captions are zero-terminated
			// strings, with null read as "". InvokeOn and ChildMenu are GCHandle pointers resolved
			// back to their objects, and ChildMenu becomes null when its target is not a cMenu.
			var sExtra = (_winMENUITEMEXTRA*)sItem.dwItemData;
			if (sExtra != null)
			{
				oItem.Caption = (*sExtra).pszCaption == null ? "" : XSharp.RT.Functions.Psz2String((IntPtr)(*sExtra).pszCaption);
				oItem.Description = (*sExtra).pszDescription == null ? "" : XSharp.RT.Functions.Psz2String((IntPtr)(*sExtra).pszDescription);
				oItem.symCommand = (*sExtra).symCommand;
				oItem.InvokeOn = (*sExtra).InvokeOn == null ? null : GCHandle.FromIntPtr((IntPtr)(*sExtra).InvokeOn).Target;
				oItem.ChildMenu = (*sExtra).ChildMenu == null ? null : GCHandle.FromIntPtr((IntPtr)(*sExtra).ChildMenu).Target as cMenu;
			}
			return oItem;
		}
	}

	public unsafe partial class cRichEdit
	{
		/// <summary>
		/// Matches the EDITSTREAM callback: cookie, buffer, byte count and a pointer for the count
		/// actually handled.
		/// </summary>
		private delegate uint StreamOutCallback(IntPtr dwCookie, byte* pbBuff, int cb, int* pcb);

		/// <summary>
		/// Held in a static field so the delegate is never collected while its function pointer is
		/// in use. The cookie is the GCHandle of the target FileStream. The callback copies the cb
		/// bytes into a managed array, writes them, reports all of them as written and returns 0 so
		/// streaming goes on.
		/// </summary>
		private static readonly StreamOutCallback delWriteFile = (dwCookie, pbBuff, cb, pcb) =>
		{
			var oFile = (FileStream)GCHandle.FromIntPtr(dwCookie).Target;
			var aBuffer = new byte[cb];
			Marshal.Copy((IntPtr)pbBuff, aBuffer, 0, cb);
			oFile.Write(aBuffer, 0, cb);
			*pcb = cb;
			return 0;
		};

		/// <summary>Streams the text out (EM_STREAMOUT) into a file, in the format given.</summary>
		public virtual bool Save2File(string cFile, uint nFormat)
		{
			// FileMode.Create replaces an existing file.
			using (var oFile = new FileStream(cFile, FileMode.Create, FileAccess.Write))
			{
				// The handle lets the callback find the FileStream from the cookie; it is freed
				// only after StreamOut returns, because the callback runs during that call.
				GCHandle gch = GCHandle.Alloc(oFile);
				var sStream = new _wineditstream { dwCookie = (uint)(int)GCHandle.ToIntPtr(gch), pfnCallback = (void*)Marshal.GetFunctionPointerForDelegate(delWriteFile) };
				StreamOut(nFormat, &sStream);
				gch.Free();
				// Success is judged only by the error the stream reports.
				return sStream.dwError == 0;
			}
		}
	}

	public unsafe partial class cComboBoxEx
	{
		/// <summary>
		/// Message numbers and CBEIF mask bits for COMBOBOXEXITEM; the mask bits decide which
		/// fields the control reads or fills.
		/// </summary>
		private const uint CBEM_INSERTITEM = 0x040B, CBEM_GETITEM = 0x040D, CBEIF_TEXT = 1, CBEIF_IMAGE = 2, CBEIF_SELECTEDIMAGE = 4, CBEIF_OVERLAY = 8, CBEIF_INDENT = 0x10, CBEIF_LPARAM = 0x20;

		public virtual int InsertItemEx(string cItem, int nPos, int nImage, int nSelectedImage, int nOverlay, int nIndent, __Usual uRetValue)
		{
			// The caption is copied into an unmanaged zero-terminated buffer for the message and
			// freed once SendMessage returns; null is inserted as "".
			IntPtr pText = XSharp.RT.Functions.StringAlloc(cItem ?? "");
			// The item's lParam holds uRetValue only when it is numeric; any other value is stored
			// as 0.
			var sItem = new _winCOMBOBOXEXITEM { mask = CBEIF_TEXT | CBEIF_IMAGE | CBEIF_SELECTEDIMAGE | CBEIF_OVERLAY | CBEIF_INDENT | CBEIF_LPARAM, iItem = nPos, pszText = (void*)pText, iImage = nImage, iSelectedImage = nSelectedImage, iOverlay = nOverlay, iIndent = nIndent, lParam = uRetValue.IsNumeric ? (int)uRetValue : 0 };
			int nIndex = SendMessage(CBEM_INSERTITEM, 0, (int)&sItem);
			XSharp.RT.Functions.MemFree(pText);
			return nIndex;
		}

		/// <summary>A new COMBOBOXEXITEM filled for the item, or null; _FreeItemStruct frees it.</summary>
		public virtual void* _GetItem(uint nItem)
		{
			// The structure is zeroed before use, and the mask omits the text flag, so the control
			// fills only the numeric fields and needs no text buffer.
			var pItem = (_winCOMBOBOXEXITEM*)XSharp.RT.Functions.MemAlloc((uint)sizeof(_winCOMBOBOXEXITEM));
			XSharp.RT.Functions.MemClear((IntPtr)pItem, (uint)sizeof(_winCOMBOBOXEXITEM));
			pItem->mask = CBEIF_IMAGE | CBEIF_SELECTEDIMAGE | CBEIF_OVERLAY | CBEIF_INDENT | CBEIF_LPARAM;
			pItem->iItem = (int)nItem;
			// When the control reports failure, the block is freed at once and null is returned;
			// on success the caller owns the block.
			if (SendMessage(CBEM_GETITEM, 0, (int)pItem) == 0)
			{
				XSharp.RT.Functions.MemFree((IntPtr)pItem);
				return null;
			}
			return pItem;
		}

		public virtual void _FreeItemStruct(_winCOMBOBOXEXITEM* pItem)
		{
			XSharp.RT.Functions.MemFree((IntPtr)pItem);
		}
	}

	public unsafe partial class cCoolBar
	{
		/// <summary>Inserts a band at nPos (-1 appends), RB_INSERTBAND.</summary>
		public virtual bool InsertBand(int nPos, cCoolBarBandInfo oBand)
		{
			// cbSize is set before oBand fills the rest. lpText is freed after the message, so the
			// band text buffer is expected to come from _SetRebarBandInfo.
			var sInfo = new _winREBARBANDINFO { cbSize = (uint)sizeof(_winREBARBANDINFO) };
			oBand._SetRebarBandInfo(&sInfo);
			bool lOk = SendMessage(0x0401, nPos, (int)&sInfo) != 0;
			XSharp.RT.Functions.MemFree(sInfo.lpText);
			return lOk;
		}
	}
}

namespace Classmate
{
	public partial class cBaseWindow
	{
		// Windows, controls, events and the other objects travel in USUAL arguments, as X# passes objects.
		public static implicit operator __Usual(cBaseWindow o) => new __Usual((object)o);
	}

	public partial class cColor
	{
		/// <summary>
		/// Same wrapping as for windows: the object itself is stored in the USUAL.
		/// </summary>
		public static implicit operator __Usual(cColor o) => new __Usual((object)o);
	}

	public unsafe partial class cWindow
	{
		// The message parameters as the callers pass them: handles and pointers for wParam or lParam.
		public virtual int SendMessage(uint nMsg, int wParam, void* lParam) => SendMessage(nMsg, wParam, (int)lParam);
		/// <summary>
		/// Each overload casts its pointer arguments to int and forwards to SendMessage(uint, int,
		/// int).
		/// </summary>
		public virtual int SendMessage(uint nMsg, void* wParam, int lParam) => SendMessage(nMsg, (int)wParam, lParam);
		public virtual int SendMessage(uint nMsg, void* wParam, void* lParam) => SendMessage(nMsg, (int)wParam, (int)lParam);
	}

	public partial class cEvent
	{
		public static implicit operator __Usual(cEvent o) => new __Usual((object)o);
	}

	public partial class cHeaderControlItem
	{
		public static implicit operator __Usual(cHeaderControlItem o) => new __Usual((object)o);
	}

	public partial class cMenu
	{
		public static implicit operator __Usual(cMenu o) => new __Usual((object)o);
	}

	public partial class cPrinter
	{
		public static implicit operator __Usual(cPrinter o) => new __Usual((object)o);
	}
}
