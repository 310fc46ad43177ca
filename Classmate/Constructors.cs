/*
 * Gives each GUI class a constructor that takes Clipper-style variable arguments and hands them
 * unchanged to its parent; a few also pull one typed field out of a known argument position.
 * Windows themselves are built in cWindow's constructor. It resolves the owner and parent handle,
 * registers a handle to the object for native code, and then runs PreInit, creates the native
 * window and runs PostInit. Every derived constructor therefore finishes base window creation
 * before its own body runs.
 */
using System;
using XSharp;
using XSharp.Internal;
using RT = XSharp.RT.Functions;

namespace Classmate
{
	// The constructors X# gave these classes from their parents (/vo16): each takes the Clipper
	// arguments of its parent.
	public partial class cPrintGoPageDialog
	{
		public cPrintGoPageDialog(params __Usual[] args) : base(args)
		{
		}
	}

	public partial class cPrintMsgDialog
	{
		public cPrintMsgDialog(params __Usual[] args) : base(args)
		{
		}
	}

	public partial class cPrintPreviewDialog
	{
		public cPrintPreviewDialog(params __Usual[] args) : base(args)
		{
		}
	}

	public partial class cBrowseFolderDialog
	{
		public cBrowseFolderDialog(params __Usual[] args) : base(args)
		{
		}
	}

	public partial class cColorDialog
	{
		public cColorDialog(params __Usual[] args) : base(args)
		{
		}
	}

	public partial class cCommonDialog
	{
		public cCommonDialog(params __Usual[] args) : base(args)
		{
		}
	}

	public partial class cFindDialog
	{
		public cFindDialog(params __Usual[] args) : base(args)
		{
		}
	}

	public partial class cFontDialog
	{
		public cFontDialog(params __Usual[] args) : base(args)
		{
		}
	}

	public partial class cOpenFileDialog
	{
		public cOpenFileDialog(params __Usual[] args) : base(args)
		{
		}
	}

	public partial class cPageSetupDialog
	{
		public cPageSetupDialog(params __Usual[] args) : base(args)
		{
		}
	}

	public partial class cPrintDialog
	{
		public cPrintDialog(params __Usual[] args) : base(args)
		{
		}
	}

	public partial class cPrintSetupDialog
	{
		public cPrintSetupDialog(params __Usual[] args) : base(args)
		{
		}
	}

	public partial class cAnimationChangeEvent
	{
		public cAnimationChangeEvent(params __Usual[] args) : base(args)
		{
		}
	}

	public partial class cAnimationControl
	{
		public cAnimationControl(params __Usual[] args) : base(args)
		{
		}
	}

	public partial class cBaseDialog
	{
		/// <summary>(oParent, xResourceID ...): the dialog template is the second argument.</summary>
		[ClipperCallingConvention(new string[] { "oParent", "xResourceID", "uExtra" })]
		public cBaseDialog(params __Usual[] args) : base(args)
		{
			// A nil second argument leaves oResourceID untouched. A cResourceID is used as given,
			// any other object gives null, and a plain value such as a number or a name is wrapped
			// in a new cResourceID.
			if (args.Length > 1 && !args[1].IsNil)
			{
				oResourceID = __Usual.ToObject(args[1]) as cResourceID ?? (args[1].IsObject ? null : new cResourceID(args[1]));
			}
		}
	}

	public partial class cBitmapControl
	{
		public cBitmapControl(params __Usual[] args) : base(args)
		{
		}
	}

	public partial class cCheckBox
	{
		public cCheckBox(params __Usual[] args) : base(args)
		{
		}
	}

	public partial class cComboBox
	{
		public cComboBox(params __Usual[] args) : base(args)
		{
		}
	}

	public partial class cComboBoxEx
	{
		public cComboBoxEx(params __Usual[] args) : base(args)
		{
		}
	}

	public partial class cControl
	{
		/// <summary>(oOwner, nID, oOrigin, oSize ...): the control id is the second argument.</summary>
		[ClipperCallingConvention(new string[] { "oOwner", "nID", "oOrigin", "oSize" })]
		public cControl(params __Usual[] args) : base(args)
		{
			// Only a numeric second argument becomes the id. For example, (oOwner, 101) gives 101,
			// while (oOwner, "101") or a single argument gives 0.
			nID = args.Length > 1 && args[1].IsNumeric ? (int)args[1] : 0;
		}
	}

	public partial class cControlClickEvent
	{
		public cControlClickEvent(params __Usual[] args) : base(args)
		{
		}
	}

	public partial class cControlEvent
	{
		public cControlEvent(params __Usual[] args) : base(args)
		{
		}
	}

	public partial class cControlFocusChangeEvent
	{
		public cControlFocusChangeEvent(params __Usual[] args) : base(args)
		{
			// With fewer than two arguments this is false; otherwise the second argument is
			// converted to bool as a usual.
			lGotFocus = args.Length > 1 && (bool)args[1];
		}
	}

	public partial class cControlItemDragEvent
	{
		public cControlItemDragEvent(params __Usual[] args) : base(args)
		{
		}
	}

	public partial class cCoolBar
	{
		public cCoolBar(params __Usual[] args) : base(args)
		{
		}
	}

	public partial class cDataBrowser
	{
		public cDataBrowser(params __Usual[] args) : base(args)
		{
		}
	}

	public partial class cDateTimePicker
	{
		public cDateTimePicker(params __Usual[] args) : base(args)
		{
		}
	}

	public partial class cDialog
	{
		public cDialog(params __Usual[] args) : base(args)
		{
		}
	}

	public partial class cDragDropListBox
	{
		public cDragDropListBox(params __Usual[] args) : base(args)
		{
		}
	}

	public partial class cFileDropEvent
	{
		public cFileDropEvent(params __Usual[] args) : base(args)
		{
		}
	}

	public partial class cFocusChangeEvent
	{
		public cFocusChangeEvent(params __Usual[] args) : base(args)
		{
		}
	}

	public partial class cFrameControl
	{
		public cFrameControl(params __Usual[] args) : base(args)
		{
		}
	}

	public partial class cHeaderControlItemChangeEvent
	{
		public cHeaderControlItemChangeEvent(params __Usual[] args) : base(args)
		{
		}
	}

	public partial class cHeaderControlItemClickEvent
	{
		public cHeaderControlItemClickEvent(params __Usual[] args) : base(args)
		{
		}
	}

	public partial class cHorizontalSlider
	{
		public cHorizontalSlider(params __Usual[] args) : base(args)
		{
		}
	}

	public partial class cKeyEvent
	{
		public cKeyEvent(params __Usual[] args) : base(args)
		{
		}
	}

	public partial class cListBox
	{
		public cListBox(params __Usual[] args) : base(args)
		{
		}
	}

	public partial class cListBoxDragEvent
	{
		public cListBoxDragEvent(params __Usual[] args) : base(args)
		{
		}
	}

	public partial class cListViewItemChangeEvent
	{
		public cListViewItemChangeEvent(params __Usual[] args) : base(args)
		{
		}
	}

	public partial class cListViewItemSelectEvent
	{
		public cListViewItemSelectEvent(params __Usual[] args) : base(args)
		{
		}
	}

	public partial class cMDIShell
	{
		public cMDIShell(params __Usual[] args) : base(args)
		{
		}
	}

	public partial class cMaskedEdit
	{
		public cMaskedEdit(params __Usual[] args) : base(args)
		{
		}
	}

	public partial class cMenuInitEvent
	{
		public cMenuInitEvent(params __Usual[] args) : base(args)
		{
			// The menu is the second argument, and anything that is not a cMenu gives null.
			oMenu = args.Length > 1 ? __Usual.ToObject(args[1]) as cMenu : null;
		}

		/// <summary>
		/// Typed overload for callers that already hold the event and the menu, which skips the
		/// usual unpacking.
		/// </summary>
		public cMenuInitEvent(cEvent oEvent, cMenu oMenu) : base(oEvent)
		{
			this.oMenu = oMenu;
		}
	}

	public partial class cMenuSelectEvent
	{
		public cMenuSelectEvent(params __Usual[] args) : base(args)
		{
			oMenu = args.Length > 1 ? __Usual.ToObject(args[1]) as cMenu : null;
		}

		public cMenuSelectEvent(cEvent oEvent, cMenu oMenu) : base(oEvent)
		{
			this.oMenu = oMenu;
		}
	}

	public partial class cModalDialog
	{
		public cModalDialog(params __Usual[] args) : base(args)
		{
		}
	}

	public partial class cMonthCalendar
	{
		public cMonthCalendar(params __Usual[] args) : base(args)
		{
		}
	}

	public partial class cMouseEvent
	{
		public cMouseEvent(params __Usual[] args) : base(args)
		{
		}
	}

	public partial class cMoveEvent
	{
		public cMoveEvent(params __Usual[] args) : base(args)
		{
		}
	}

	public partial class cMultiLineEdit
	{
		public cMultiLineEdit(params __Usual[] args) : base(args)
		{
		}
	}

	public partial class cMultiSelectDataBrowser
	{
		public cMultiSelectDataBrowser(params __Usual[] args) : base(args)
		{
		}
	}

	public partial class cPictureControl
	{
		public cPictureControl(params __Usual[] args) : base(args)
		{
		}
	}

	public partial class cPreviewControl
	{
		public cPreviewControl(params __Usual[] args) : base(args)
		{
			// The printer is always the last argument and is read only when there are at least
			// three. With (oOwner, nID, oPrinter) it is the third; with two arguments oPrinter
			// stays null.
			oPrinter = args.Length > 2 ? __Usual.ToObject(args[args.Length - 1]) as cPrinter : null;
		}
	}

	public partial class cPreviewPage
	{
		public cPreviewPage(params __Usual[] args) : base(args)
		{
			// Two arguments are enough here: with (oOwner, oPrinter), the printer is the second.
			oPrinter = args.Length > 1 ? __Usual.ToObject(args[args.Length - 1]) as cPrinter : null;
		}
	}

	public partial class cPreviewToolBar
	{
		public cPreviewToolBar(params __Usual[] args) : base(args)
		{
		}
	}

	public partial class cProgressBar
	{
		public cProgressBar(params __Usual[] args) : base(args)
		{
		}
	}

	public partial class cPushButton
	{
		public cPushButton(params __Usual[] args) : base(args)
		{
		}
	}

	public partial class cRadioButton
	{
		public cRadioButton(params __Usual[] args) : base(args)
		{
		}
	}

	public partial class cReplaceDialog
	{
		public cReplaceDialog(params __Usual[] args) : base(args)
		{
		}
	}

	public partial class cRichEdit
	{
		public cRichEdit(params __Usual[] args) : base(args)
		{
		}
	}

	public partial class cRichEditSelectionChangeEvent
	{
		public cRichEditSelectionChangeEvent(params __Usual[] args) : base(args)
		{
		}
	}

	public partial class cSaveFileDialog
	{
		public cSaveFileDialog(params __Usual[] args) : base(args)
		{
		}
	}

	public partial class cScrollBar
	{
		public cScrollBar(params __Usual[] args) : base(args)
		{
		}
	}

	public partial class cScrollBarChangeEvent
	{
		public cScrollBarChangeEvent(params __Usual[] args) : base(args)
		{
		}
	}

	public partial class cSingleLineEdit
	{
		public cSingleLineEdit(params __Usual[] args) : base(args)
		{
		}
	}

	public partial class cSizeEvent
	{
		public cSizeEvent(params __Usual[] args) : base(args)
		{
		}
	}

	public partial class cSpeedButton
	{
		public cSpeedButton(params __Usual[] args) : base(args)
		{
		}
	}

	public partial class cSpinnerChangeEvent
	{
		public cSpinnerChangeEvent(params __Usual[] args) : base(args)
		{
		}
	}

	public partial class cTabControlSelectionChangeEvent
	{
		public cTabControlSelectionChangeEvent(params __Usual[] args) : base(args)
		{
		}
	}

	public partial class cVerticalSpinner
	{
		public cVerticalSpinner(params __Usual[] args) : base(args)
		{
		}
	}

	public partial class cWindow
	{
		/// <summary>
		/// The Clipper arguments are the owner first and, when there are more, the extra value
		/// last; PreInit and PostInit get both.
		/// </summary>
		[ClipperCallingConvention(new string[] { "oOwner", "uExtra" })]
		public unsafe cWindow(params __Usual[] args)
		{
			// Created first so the OLE site array exists before PreInit and window creation run.
			aOLESites = new __Array();
			object oOwner = args.Length > 0 ? __Usual.ToObject(args[0]) : null;
			// A first argument that is a window becomes the parent and supplies its hWnd. A raw
			// pointer there is taken directly as the parent handle, and anything else gives a zero
			// handle.
			oParent = oOwner as cWindow;
			hParentWnd = oParent != null ? oParent.hWnd : (args.Length > 0 && args[0].IsPtr ? (IntPtr)args[0] : IntPtr.Zero);
			// The extra value is the last argument whenever there are two or more. With (oOwner,
			// 5), the 5 is therefore both uExtra and the id passed to window creation below.
			__Usual uExtra = args.Length > 1 ? args[args.Length - 1] : __Usual._NIL;
			// The object is reachable from its window procedure through sSelf (a weak handle, so
			// the window does not keep the object alive).
			gch = System.Runtime.InteropServices.GCHandle.Alloc(this, System.Runtime.InteropServices.GCHandleType.Weak);
			// SelfPtr sits in unmanaged memory from MemAlloc, so its address stays fixed for
			// native code while the object may move. It stores the handle, not the object.
			sSelf = (SelfPtr*)RT.MemAlloc((uint)sizeof(SelfPtr));
			sSelf->pSelf = System.Runtime.InteropServices.GCHandle.ToIntPtr(gch);
			// PreInit runs before the native window exists and PostInit after it, and both receive
			// the same parent and extra value.
			PreInit(oParent, uExtra);
			// A numeric second argument gives the control id, a cPoint third argument the origin
			// and a cDimension fourth argument the size. Missing or wrongly typed arguments pass 0
			// or null instead.
			Classmate_Gui.Functions._CreateWindowFor(this, sSelf, (void*)hParentWnd, args.Length > 1 && args[1].IsNumeric ? (int)args[1] : 0, args.Length > 2 ? __Usual.ToObject(args[2]) as cPoint : null, args.Length > 3 ? __Usual.ToObject(args[3]) as cDimension : null);
			PostInit(oParent, uExtra);
		}
	}

	public partial class cWindowPosChangeEvent
	{
		public cWindowPosChangeEvent(params __Usual[] args) : base(args)
		{
		}
	}

	public partial class cCustomControl
	{
		public cCustomControl(params __Usual[] args) : base(args)
		{
		}
	}

	public partial class cPrintPreviewMDIChild
	{
		public cPrintPreviewMDIChild(params __Usual[] args) : base(args)
		{
		}
	}
}
