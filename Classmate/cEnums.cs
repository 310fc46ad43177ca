/*
 * Names the Win32 message, key, style and colour numbers the classes use. It also defines the data
 * browser's own event, notification, alignment and edit-mode values. The enums are only numbers,
 * and no code here converts between them.
 */
namespace Classmate
{
	// Message, key and style numbers the classes name through enums, with the values of the Win32 SDK.
	public enum EM : uint { SCROLL = 0xB5, LINESCROLL = 0xB6, GETLINECOUNT = 0xBA, LINEINDEX = 0xBB, LINELENGTH = 0xC1, GETLINE = 0xC4, LINEFROMCHAR = 0xC9, SETTABSTOPS = 0xCB, GETFIRSTVISIBLELINE = 0xCE }
	public enum WM : uint { WM_DESTROY = 0x0002, WM_CUT = 0x0300, WM_PASTE = 0x0302 }
	public enum VK : uint { VK_BACK = 0x08, VK_SHIFT = 0x10, VK_LEFT = 0x25, VK_UP = 0x26, VK_RIGHT = 0x27, VK_DOWN = 0x28, VK_INSERT = 0x2D, VK_DELETE = 0x2E }
	public enum SWP : uint { NOSIZE = 0x0001, NOACTIVATE = 0x0010, NOOWNERZORDER = 0x0200 }
	public enum MCM : uint { GETCURSEL = 0x1001, SETCURSEL = 0x1002, GETMAXSELCOUNT = 0x1003, SETMAXSELCOUNT = 0x1004, SETTODAY = 0x100A, GETTODAY = 0x100B, GETMONTHDELTA = 0x1013, SETMONTHDELTA = 0x1014 }
	/// <summary>
	/// Declared as uint so a notification code with the high bits set fits without a cast.
	/// </summary>
	public enum MCN : uint { SELECT = 0xFFFFFD16 }
	public enum LINE_SCROLL { UP = 0, DOWN = 1, PAGEUP = 2, PAGEDOWN = 3 }
	public enum ScrollBarEvents { LINEUP = 0, LINEDOWN = 1, PAGEUP = 2, PAGEDOWN = 3, THUMBPOSITION = 4, THUMBTRACK = 5 }
	public enum SysColor { CurrentHighlight = 13, CurrentHighlightText = 14, ButtonFaceColor = 15 }
	public enum InsertMode { Off = 0, On = 1 }
	public enum HeaderControlWindowStyle { PositionChangeEnabled = 0x0080 }	// HDS_DRAGDROP

	// The data browser's own events, notifications, alignments and edit modes.
	public enum DataBrowserEvents { ONDATABROWSERCELLSELECTIONCHANGE = 1, ONDATABROWSERCELLEDIT, ONDATABROWSERROWAPPEND, ONDATABROWSERROWDELETE, ONDATABROWSERKEYDOWN, ONDATABROWSERCOLUMNCLICK }
	/// <summary>
	/// The later members count up by one: LEFTDOUBLECLICK is 0xFFFFF001 and KILLFOCUS is
	/// 0xFFFFF005.
	/// </summary>
	public enum DataBrowserNotification : uint { LEFTBUTTONDOWN = 0xFFFFF000, LEFTDOUBLECLICK, RIGHTBUTTONDOWN, RIGHTDOUBLECLICK, SETFOCUS, KILLFOCUS }
	public enum DataBrowserMessage : uint { NOTIFY = 0x004E }	// WM_NOTIFY to the parent
	public enum DataBrowserTextAlignment { LEFT = 0, RIGHT = 1, CENTER = 2 }
	/// <summary>
	/// These numbers differ from DataBrowserTextAlignment's, so one enum cannot be cast to the
	/// other: RIGHT is 1 there but TRIGHT is 2 here.
	/// </summary>
	public enum DataBrowserInternalTextAlignment { TLEFT = 0, TRIGHT = 2, TCENTER = 6 }	// TA_LEFT, TA_RIGHT, TA_CENTER
	/// <summary>
	/// The members after NONE count up: DROPDOWNLIST 1, POPUPBROWSER 2, LOGICAL 3, SPINNER 4.
	/// </summary>
	public enum DataBrowserExtendedEditMode { NONE = 0, DROPDOWNLIST, POPUPBROWSER, LOGICAL, SPINNER }
}
