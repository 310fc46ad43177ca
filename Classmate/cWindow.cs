/*
 * Wraps a native window handle in an object that turns Win32 messages into calls on overridable
 * handlers. Dispatch switches on the message id, wraps the raw parameters in typed event objects
 * and calls the matching On... method; most handlers end in _Default, which passes the message to
 * DefWindowProc. Layout is based on CanvasArea: the client rectangle minus the active toolbar, the
 * status bar and any OLE border widths. AlignControls, OffsetControls, painting and the OLE sites
 * all use it. The window also acts as an OLE in-place frame and as a drag-drop target and source,
 * holding one counted reference to the active in-place object and a list of embedded sites.
 * Destroy closes the sites, sends WM_DESTROY handling to child window objects, releases COM
 * references and clears the fields.
 */
using System;
using System.Runtime.InteropServices;
using VO;
using XSharp;
using Win32 = VOWin32APILibrary.Functions;
using GuiFunctions = Classmate_Gui.Functions;
using RT = XSharp.RT.Functions;

namespace Classmate
{
	public unsafe partial class cWindow : cBaseWindow
	{
		/// <summary>
		/// Unmanaged block freed with MemFree in Destroy; gch is freed in the same step and only
		/// when this pointer is non-null, so the two are released as a pair.
		/// </summary>
		protected SelfPtr* sSelf;
		protected GCHandle gch;
		/// <summary>
		/// Native handle; Destroy sets it to zero, and PostMessage, SendMessage, Repaint and the
		/// style properties check for zero and return early.
		/// </summary>
		public IntPtr hWnd;

		/// <summary>
		/// When set, ParenthWnd returns this window's handle instead of hParentWnd, and
		/// EnableToolTips passes requests up to it for non-MDI child windows.
		/// </summary>
		protected cWindow oParent;
		protected IntPtr hParentWnd;

		/// <summary>
		/// The BackgroundColor setter derives oBkGndBrush from this color; OnEraseBackground paints
		/// with the brush, not with the color.
		/// </summary>
		protected cColor oBkGndColor;
		protected cBrush oBkGndBrush;

		protected cMenu oMenu;
		protected cPopupMenu oContextMenu;
		/// <summary>
		/// Gets the first chance at WM_COMMAND, WM_INITMENUPOPUP and WM_MENUSELECT, ahead of oMenu.
		/// </summary>
		public cPopupMenu ActiveContextMenu;
		protected cToolbar oToolBar;

		protected cStatusBar oStatusBar;
		protected cToolTip oToolTip;

		/// <summary>
		/// Dispatch sends WM_HSCROLL and WM_VSCROLL with lParam 0 (the window's own scroll bars) to
		/// these objects.
		/// </summary>
		protected cWindowHorizontalScrollBar oWinHorScrollBar;
		protected cWindowVerticalScrollBar oWinVerScrollBar;

		protected cIcon oBigIcon;
		protected cIcon oSmallIcon;
		protected cPointer oPointer;
		/// <summary>
		/// Timer id returned by SetTimer; zero means no timer is running, which KillTimer relies
		/// on.
		/// </summary>
		protected uint hTimer;
		/// <summary>
		/// _PreProcessMessage uses Accelerator while no in-place object is active and
		/// OLEInplaceAccelerator while one is.
		/// </summary>
		public cAccelerator Accelerator;
		public cAccelerator OLEInplaceAccelerator;
		/// <summary>
		/// When true, _PreProcessMessage turns Enter and Down into Tab and Up into Shift+Tab for
		/// dialog navigation.
		/// </summary>
		public bool ClipperKeys;

		/// <summary>
		/// oIDropTarget and pIDropTarget are set and cleared together in EnableDragDrop;
		/// pIDropTarget holds the COM interface registered with RegisterDragDrop.
		/// </summary>
		protected cIDropTarget oIDropTarget;
		protected void* pIDropTarget;
		/// <summary>
		/// Border widths taken from the in-place object; null until the first SetBorderSpace, and
		/// subtracted from every side in CanvasArea.
		/// </summary>
		protected cBoundingBox oBorderWidths;

		protected cIOleInPlaceFrame oIOleInPlaceFrame;
		/// <summary>
		/// Raw COM pointer that owns exactly one reference: SetActiveObject AddRefs a new value and
		/// releases the old one, and Destroy releases the last.
		/// </summary>
		protected void* pIOleInPlaceActiveObject;
		protected string cDocName;
		/// <summary>
		/// Embedded OLE sites; the loops below count from 1 and read element nIndex - 1.
		/// </summary>
		protected XSharp.__Array aOLESites;
		/// <summary>
		/// Site that currently has UI activation; it is deactivated when another site takes over or
		/// on a mouse press over the window.
		/// </summary>
		protected cOleSiteEx oUIActiveOLESite;
		public void* pIOleControlSite;

		public virtual int OnActivate(cEvent oEvent)
		{
			return _Default(oEvent);
		}

		public virtual int OnActivateApp(cEvent oEvent)
		{
			// Tells the in-place object whether the frame is being activated (wParam nonzero)
			// before the default processing runs.
			if (pIOleInPlaceActiveObject != null)
			{
				objIOleInPlaceActiveObject.OnFrameWindowActivate(oEvent.wParam != 0);
			}
			return _Default(oEvent);
		}

		/// <summary>
		/// The base window supports no verbs, so every verb request is refused with the status code
		/// noted below.
		/// </summary>
		public virtual int OnActiveXDoVerb(int nVerb, _winMSG* sMsg, void* oActiveSite, int nIndex, void* hwndParent, _winRECT* sPosRect)
		{
			return 0x00040180; // OLEOBJ_S_INVALIDVERB
		}

		/// <summary>
		/// Returning false reports that there is no persistent data; pBuffer and nBytes are left
		/// unchanged.
		/// </summary>
		public virtual bool OnActiveXGetData(ref void* pBuffer, ref uint nBytes)
		{
			return false;
		}

		public virtual bool OnActiveXInitFromData(void* pBuffer, uint nBytes)
		{
			return false;
		}

		public virtual void OnActiveXSetSize(cDimension oSize)
		{
			// Changes only the size; the flags keep the position, z-order and activation state as
			// they are.
			Win32.SetWindowPos((void*)hWnd, null, 0, 0, oSize.Width, oSize.Height, Win32.SWP_NOOWNERZORDER + Win32.SWP_NOZORDER + Win32.SWP_NOACTIVATE + Win32.SWP_NOMOVE);
		}

		public virtual int OnAnimationChange(cAnimationChangeEvent oEvent)
		{
			return _Default(oEvent);
		}

		public virtual int OnClose(cEvent oEvent)
		{
			// DestroyWindow leads to WM_DESTROY, which Dispatch routes to OnDestroy and then
			// Destroy. The IsWindow check makes a close on a handle that is already gone do
			// nothing, and 0 is returned either way, so DefWindowProc never handles WM_CLOSE here.
			if (Win32.IsWindow((void*)hWnd))
			{
				Win32.DestroyWindow((void*)hWnd);
			}

			return 0;
		}

		public virtual int OnCommand(cEvent oEvent)
		{
			cControl oCntl;

			// For control notifications lParam carries the control's handle. When no window object
			// matches, as for menu and accelerator commands (lParam 0), the code tries the active
			// context menu and then the main menu, each reporting nonzero when it handled the id.
			if ((oCntl = (cControl)GuiFunctions.WindowObjectFromHandle((IntPtr)oEvent.lParam)) != null)
			{
				return oCntl._ProcessCommandMsg(oEvent);
			}

			if ((ActiveContextMenu != null) && ActiveContextMenu._ProcessCommandMsg(oEvent) != 0)
			{
				return 0;
			}

			if ((oMenu != null) && oMenu._ProcessCommandMsg(oEvent) != 0)
			{
				return 0;
			}
			return _Default(oEvent);
		}

		public virtual int OnCompacting(cEvent oEvent)
		{
			// Shows a warning box and then lets DefWindowProc run.
			new cErrorBox(this, "Warning!", "Memory is dangerously low!").Show();
			return _Default(oEvent);
		}

		public virtual int OnContextMenu(cEvent oEvent)
		{
			cWindow oWindow;
			cPopupMenu oMenu;

			// For WM_CONTEXTMENU, wParam is the window that was right-clicked. That window's own
			// context menu takes precedence, and this window's menu is the fallback; either way
			// the popup is shown relative to this window.
			if ((oWindow = GuiFunctions.WindowObjectFromHandle((IntPtr)(int)oEvent.wParam)) != null)
			{
				if ((oMenu = oWindow.ContextMenu) != null)
				{
					oMenu.ShowAsPopup(this, null);
					return 0;
				}
			}

			if (ContextMenu != null)
			{
				ContextMenu.ShowAsPopup(this, null);
				return 0;
			}
			return _Default(oEvent);
		}

		public virtual int OnControlClick(cControlClickEvent oEvent)
		{
			return _Default(oEvent);
		}

		public virtual int OnControlColor(cEvent oEvent)
		{
			cControl oCntl;

			// WM_CTLCOLOR messages carry the control's handle in lParam; the control answers with
			// its own colors, and unknown handles get default colors.
			if ((oCntl = (cControl)GuiFunctions.WindowObjectFromHandle((IntPtr)oEvent.lParam)) == null)
			{
				return _Default(oEvent);
			}

			return oCntl._ProcessColorMsg(oEvent);
		}

		public virtual int OnControlFocusChange(cControlFocusChangeEvent oEvent)
		{
			return _Default(oEvent);
		}

		public virtual int OnControlItemDrag(cControlItemDragEvent oEvent)
		{
			return _Default(oEvent);
		}

		public virtual int OnCreate(cEvent oEvent)
		{
			return _Default(oEvent);
		}

		public virtual int OnDataBrowserCellDraw(cDataBrowserDrawCellInfo oEvent)
		{
			// The data-browser hooks return fixed values and never reach DefWindowProc; subclasses
			// override them to change the result.
			return 1;
		}

		public virtual int OnDataBrowserCellEdit(cDataBrowserCellEditEvent oEvent)
		{
			// Returns 1 only when an edit ends without being cancelled; starting an edit,
			// cancelling it or any other state returns 0.
			if (oEvent.EditBeginning)
			{
				return 0;
			}
			else if (oEvent.EditEnding)
			{
				if (oEvent.EditCanceled)
				{
					return 0;
				}
				return 1;
			}
			return 0;
		}

		public virtual int OnDataBrowserCellSelectionChange(cDataBrowserCellSelectionChangeEvent oEvent)
		{
			return 1;
		}

		public virtual int OnDataBrowserColumnClick(cHeaderControlItemClickEvent oEvent)
		{
			return 1;
		}

		public virtual int OnDataBrowserKeyDown(cDataBrowserKeyEvent oEvent)
		{
			return 1;
		}

		public virtual int OnDataBrowserRowAppend(cDataBrowserAppendEvent oEvent)
		{
			return 1;
		}

		public virtual int OnDataBrowserRowDelete(cDataBrowserDeleteEvent oEvent)
		{
			return 1;
		}

		public virtual int OnDateTimePickerChange(cControlNotifyEvent oEvent)
		{
			return _Default(oEvent);
		}

		public virtual int OnDestroy(cEvent oEvent)
		{
			// Returns 0 directly instead of calling _Default, after releasing everything in
			// Destroy.
			Destroy();
			return 0;
		}

		/// <summary>
		/// Called by OnPaint between BeginPaint and EndPaint with CanvasArea; the base window draws
		/// nothing.
		/// </summary>
		public virtual void OnDraw(cHDC oDC, cBoundingBox oBB)
		{
			return;
		}

		public virtual int OnDrawItem(cEvent oEvent)
		{
			_winDRAWITEMSTRUCT* sDIS;
			cControl oCntl;

			// lParam points to a DRAWITEMSTRUCT. For menu items hwndItem holds a menu rather than
			// a window, so only control items are sent to the owning control's owner-draw handler.
			sDIS = (_winDRAWITEMSTRUCT*)oEvent.lParam;
			if ((*sDIS).CtlType != Win32.ODT_MENU)
			{
				if ((oCntl = (cControl)GuiFunctions.WindowObjectFromHandle((IntPtr)(*sDIS).hwndItem)) != null)
				{
					return oCntl.OnOwnerDraw_DrawItem(oEvent);
				}
			}
			return _Default(oEvent);
		}

		public virtual int OnDropFiles(cFileDropEvent oEvent)
		{
			return _Default(oEvent);
		}

		public virtual int OnEditChange(cControlEvent oEvent)
		{
			return _Default(oEvent);
		}

		public virtual int OnEnable(cEvent oEvent)
		{
			if (pIOleInPlaceActiveObject != null)
			{
				objIOleInPlaceActiveObject.EnableModeless(oEvent.wParam != 0);
			}
			return _Default(oEvent);
		}

		public virtual int OnEraseBackground(cEvent oEvent)
		{
			_winRECT oRect;

			// Fills the whole client rectangle on the DC passed in wParam. Returning 1 marks the
			// background as erased; without a brush, DefWindowProc erases it instead.
			if (oBkGndBrush != null)
			{
				Win32.GetClientRect((void*)hWnd, &oRect);
				Win32.FillRect((void*)oEvent.wParam, &oRect, oBkGndBrush.Handle());
				return 1;
			}
			return _Default(oEvent);
		}

		public virtual int OnFocusChange(cFocusChangeEvent oEvent)
		{
			// The control site hears about both gaining and losing focus.
			if (pIOleControlSite != null)
			{
				objIOleControlSite.OnFocus(oEvent.GotFocus);
			}

			// On focus gain with an active in-place object, focus moves on to that object's own
			// window and 0 is returned without default processing.
			if (oEvent.GotFocus && (pIOleInPlaceActiveObject != null))
			{
				void* IOleInPlaceWnd;

				objIOleInPlaceActiveObject.GetWindow(&IOleInPlaceWnd);
				if (IOleInPlaceWnd != null)
				{
					Win32.SetFocus(IOleInPlaceWnd);
					return 0;
				}
			}
			return _Default(oEvent);
		}

		public virtual int OnGetDlgCode(cEvent oEvent)
		{
			return _Default(oEvent);
		}

		public virtual int OnGetIcon(cEvent oEvent)
		{
			// Answers WM_GETICON from the stored icons. An unknown size, or a size with no icon
			// set, falls through to DefWindowProc.
			if (oEvent.wParam == Win32.ICON_BIG)
			{
				if (oBigIcon != null)
				{
					return (int)oBigIcon.Handle();
				}
			}
			else if (oEvent.wParam == Win32.ICON_SMALL)
			{
				if (oSmallIcon != null)
				{
					return (int)oSmallIcon.Handle();
				}
			}
			return _Default(oEvent);
		}

		public virtual int OnGetMinMaxInfo(cEvent oEvent)
		{
			return _Default(oEvent);
		}

		public virtual bool OnGridCellDraw(cGridCellDrawItem oItem)
		{
			return true;
		}

		public virtual int OnHeaderControlItemChange(cHeaderControlItemChangeEvent oEvent)
		{
			return _Default(oEvent);
		}

		public virtual int OnHeaderControlItemClick(cHeaderControlItemClickEvent oEvent)
		{
			return _Default(oEvent);
		}

		public virtual int OnHelp(cEvent oEvent)
		{
			return _Default(oEvent);
		}

		public virtual int OnIDropSource_GiveFeedBack(uint dwEffect)
		{
			// Lets OLE choose the standard drag cursors for each effect.
			return Win32.DRAGDROP_S_USEDEFAULTCURSORS;
		}

		public virtual int OnIDropSource_QueryContinueDrag(bool lEscapePressed, uint grfKeyState)
		{
			// Escape cancels the drag, releasing the left button drops, and 0 continues dragging.
			if (lEscapePressed)
			{
				return Win32.DRAGDROP_S_CANCEL;
			}
			else if ((grfKeyState & Win32.MK_LBUTTON) != Win32.MK_LBUTTON)
			{
				return Win32.DRAGDROP_S_DROP;
			}

			return 0;
		}

		public virtual int OnIDropTarget_DragEnter(cDropTargetEvent oEvent)
		{
			// The effect is set only while the left button is held: Ctrl+Shift links, Shift alone
			// moves, and anything else, Ctrl alone included, copies. For example, MK_LBUTTON plus
			// MK_SHIFT gives DROPEFFECT_MOVE, while a key state without MK_LBUTTON leaves the
			// effect at 0 (none).
			Console.Write("cWindow:OnIDropTarget_DragEnter");
			oEvent.Effect = 0;
			uint nKeyState = oEvent.KeyState;
			if ((nKeyState & Win32.MK_LBUTTON) == Win32.MK_LBUTTON)
			{
				bool lControl = ((nKeyState & Win32.MK_CONTROL) == Win32.MK_CONTROL);
				bool lShift = ((nKeyState & Win32.MK_SHIFT) == Win32.MK_SHIFT);

				if (lControl && lShift)
				{
					oEvent.Effect = Win32.DROPEFFECT_LINK;
				}
				else if (lShift)
				{
					oEvent.Effect = Win32.DROPEFFECT_MOVE;
				}
				else
				{
					oEvent.Effect = Win32.DROPEFFECT_COPY;
				}
			}

			return 0;
		}

		public virtual int OnIDropTarget_DragLeave()
		{
			return 0;
		}

		public virtual int OnIDropTarget_DragOver(cDropTargetEvent oEvent)
		{
			// Recomputes the effect on every move with the same rules as DragEnter, so it follows
			// the modifier keys while the pointer moves.
			oEvent.Effect = 0;
			uint nKeyState = oEvent.KeyState;
			if ((nKeyState & Win32.MK_LBUTTON) == Win32.MK_LBUTTON)
			{
				bool lControl = ((nKeyState & Win32.MK_CONTROL) == Win32.MK_CONTROL);
				bool lShift = ((nKeyState & Win32.MK_SHIFT) == Win32.MK_SHIFT);

				if (lControl && lShift)
				{
					oEvent.Effect = Win32.DROPEFFECT_LINK;
				}
				else if (lShift)
				{
					oEvent.Effect = Win32.DROPEFFECT_MOVE;
				}
				else
				{
					oEvent.Effect = Win32.DROPEFFECT_COPY;
				}
			}

			return 0;
		}

		public virtual int OnIDropTarget_Drop(cDropTargetEvent oEvent)
		{
			// There is no left-button test here: a drop happens after the button is released, so
			// the key state would no longer show it.
			uint nKeyState = oEvent.KeyState;
			bool lControl = ((nKeyState & Win32.MK_CONTROL) == Win32.MK_CONTROL);
			bool lShift = ((nKeyState & Win32.MK_SHIFT) == Win32.MK_SHIFT);

			if (lControl && lShift)
			{
				oEvent.Effect = Win32.DROPEFFECT_LINK;
			}
			else if (lShift)
			{
				oEvent.Effect = Win32.DROPEFFECT_MOVE;
			}
			else
			{
				oEvent.Effect = Win32.DROPEFFECT_COPY;
			}

			return 0;
		}

		public virtual int OnIOleInPlaceFrame_EnableModeless(bool lEnable)
		{
			return 0;
		}

		public virtual int OnIOleInPlaceFrame_RemoveMenus(void* hMenuShared)
		{
			// A null shared menu is rejected with E_INVALIDARG.
			if (hMenuShared == null)
			{
				return Win32.E_INVALIDARG;
			}

			// Removes position 0 and reads the count again on each pass until the menu is empty; a
			// count of 0 or below ends the loop.
			int nCount = Win32.GetMenuItemCount(hMenuShared);
			while (nCount > 0)
			{
				Win32.RemoveMenu(hMenuShared, 0, Win32.MF_BYPOSITION);
				nCount = Win32.GetMenuItemCount(hMenuShared);
			}
			return 0;
		}

		public virtual int OnIOleInPlaceFrame_SetMenu(void* hMenuShared, void* hOleMenu, void* hwndActiveObject)
		{
			// A null shared menu means the in-place object is giving the menu bar back, so the
			// window's own menu is restored, or no menu if there is none.
			if (hMenuShared == null)
			{
				if (oMenu == null)
				{
					Win32.SetMenu((void*)hWnd, null);
				}
				else
				{
					Win32.SetMenu((void*)hWnd, oMenu.Handle());
				}
			}
			else
			{
				Win32.SetMenu((void*)hWnd, hMenuShared);
			}
			DrawMenuBar();

			void* IOleInPlFrame;
			int nError = 0;

			// The IUnknown from GetIUnknownForObject carries a reference, which is released as
			// soon as OleSetMenuDescriptor returns; its HRESULT becomes the result.
			if ((IOleInPlFrame = (void*)Marshal.GetIUnknownForObject(IOleInPlaceFrame)) != null)
			{
				nError = GuiFunctions.OleSetMenuDescriptor(hOleMenu, (void*)hWnd, hwndActiveObject, IOleInPlFrame, pIOleInPlaceActiveObject);
				Marshal.Release((IntPtr)IOleInPlFrame);
			}
			return nError;
		}

		public virtual int OnIOleInPlaceFrame_SetStatusText(void* pszStatusText)
		{
			cStatusBar oStatusBar;
			string cText = "";

			// Without a status bar there is nowhere to show the text, so the call fails with
			// E_FAIL.
			if ((oStatusBar = StatusBar) == null)
			{
				return Win32.E_FAIL;
			}

			if (pszStatusText == null)
			{
				cText = "";
			}
			else
			{
				// The status text arrives as a null-terminated wide string pointer; a null pointer
				// is treated as an empty string.
				cText = Marshal.PtrToStringUni((IntPtr)pszStatusText);
			}

			// Shown as temporary text rather than as the bar's permanent text.
			oStatusBar.TemporaryText = cText;

			return 0;
		}

		public virtual int OnIOleInPlaceFrame_TranslateAccelerator(_winMSG* sMsg, ushort wID)
		{
			// COM convention: 0 (S_OK) when the frame's accelerator translated the message,
			// S_FALSE when it did not, and E_INVALIDARG for a null message.
			if (sMsg == null)
			{
				return Win32.E_INVALIDARG;
			}

			if ((OLEInplaceAccelerator != null) && (Win32.TranslateAccelerator((void*)hWnd, OLEInplaceAccelerator.Handle(), sMsg) != 0))
			{
				return 0;
			}

			return Win32.S_FALSE;
		}

		public virtual int OnIOleInPlaceUIWindow_GetBorder(_winRECT* sRectBorder)
		{
			if (sRectBorder == null)
			{
				return Win32.E_INVALIDARG;
			}

			// Starts from the client rectangle and raises its bottom to the status bar's top when
			// the bar is visible. It does the same when the frame itself is hidden, because then a
			// child reports invisible even if it will be shown.
			Win32.GetClientRect((void*)hWnd, sRectBorder);

			if (oStatusBar != null)
			{
				if (oStatusBar.IsVisible() || !IsVisible())
				{
					cBoundingBox oBB;

					oBB = oStatusBar.WindowArea;
					(*sRectBorder).bottom = oBB.Top;
				}
			}

			return 0;
		}

		public virtual int OnIOleInPlaceUIWindow_RequestBorderSpace(_winRECT* sBorderWidths)
		{
			return 0;
		}

		public virtual int OnIOleInPlaceUIWindow_SetActiveObject(void* pActiveObject, void* pszObjName)
		{
			// Storing the same pointer again is a no-op, which keeps the reference count balanced.
			if (pIOleInPlaceActiveObject == pActiveObject)
			{
				return 0;
			}

			// The old reference is released before the new one is stored and AddRef'd, so the
			// field always owns exactly one reference or none.
			if (pIOleInPlaceActiveObject != null)
			{
				Marshal.Release((IntPtr)pIOleInPlaceActiveObject);
			}

			pIOleInPlaceActiveObject = pActiveObject;
			if (pIOleInPlaceActiveObject != null)
			{
				Marshal.AddRef((IntPtr)pIOleInPlaceActiveObject);
			}

			return 0;
		}

		public virtual int OnIOleInPlaceUIWindow_SetBorderSpace(_winRECT* sBorderWidths)
		{
			// Created on first use so the differences below can be computed against zero widths.
			if (oBorderWidths == null)
			{
				oBorderWidths = new cBoundingBox();
			}

			int nTBarDY = 0;
			int nDX;
			int nDY;
			cToolbar oTBarDoc;

			// Both branches compute how far the controls must move. With no borders before, a new
			// top width of 30 and a visible 25-pixel top toolbar that gets hidden, nTBarDY is -25
			// and nDY is 30 - 0 - 25 = 5, so the controls move down 5.
			if (sBorderWidths == null)	// Set the UI to edit mode
			{
				oTBarDoc = ActiveToolbar;

				if ((oTBarDoc != null) && (!oTBarDoc.IsVisible()))
				{
					// A toolbar docked at the bottom does not shift the top of the canvas, so its
					// height is not counted.
					if ((oTBarDoc.WindowStyle & Win32.CCS_BOTTOM) != Win32.CCS_BOTTOM)
					{
						nTBarDY += oTBarDoc.Size.Height;
					}

					oTBarDoc.Show(Win32.SW_SHOWNORMAL);
				}

				// Leaving in-place mode gives the old borders back: previous top 30 and a re-shown
				// 25-pixel toolbar give nDY = -30 + 25 = -5.
				nDX = 0 - oBorderWidths.Left;
				nDY = 0 - oBorderWidths.Top + nTBarDY;
				oBorderWidths.Set(0, 0, 0, 0);
			}
			else	// Set the UI to in-place mode
			{
				oTBarDoc = ActiveToolbar;

				if ((oTBarDoc != null) && oTBarDoc.IsVisible())
				{
					if ((oTBarDoc.WindowStyle & Win32.CCS_BOTTOM) != Win32.CCS_BOTTOM)
					{
						nTBarDY -= oTBarDoc.Size.Height;
					}

					oTBarDoc.Hide();
				}

				nDX = (*sBorderWidths).left - oBorderWidths.Left;
				nDY = (*sBorderWidths).top - oBorderWidths.Top + nTBarDY;
				oBorderWidths.Set((*sBorderWidths).left, (*sBorderWidths).top, (*sBorderWidths).right, (*sBorderWidths).bottom);
			}

			// Only a real change moves the controls and repaints, so repeated calls with the same
			// widths cost nothing.
			if ((nDX != 0) || (nDY != 0))
			{
				OffsetControls(nDX, nDY);
				Repaint();
			}

			return 0;
		}

		public virtual int OnIOleWindow_ContextSensitiveHelp(bool lEnterMode)
		{
			if (pIOleInPlaceActiveObject != null)
			{
				objIOleInPlaceActiveObject.ContextSensitiveHelp(lEnterMode);
			}
			return 0;
		}

		public virtual int OnIOleWindow_GetWindow(void** pHWnd)
		{
			// Writes this frame's handle into the caller's slot; a null slot is rejected.
			if (pHWnd == null)
			{
				return Win32.E_INVALIDARG;
			}

			(*pHWnd) = (void*)hWnd;

			return 0;
		}

		public virtual int OnKeyChar(cKeyEvent oEvent)
		{
			return _Default(oEvent);
		}

		public virtual int OnKeyDown(cKeyEvent oEvent)
		{
			return _Default(oEvent);
		}

		public virtual int OnKeyUp(cKeyEvent oEvent)
		{
			return _Default(oEvent);
		}

		public virtual int OnListBoxSelect(cControlEvent oEvent)
		{
			return _Default(oEvent);
		}

		public virtual int OnListViewColumnClick(cListViewColumnClickEvent oEvent)
		{
			return _Default(oEvent);
		}

		public virtual int OnListViewItemChange(cListViewItemChangeEvent oEvent)
		{
			// A delete-all notification, the start of a label edit and a cancelled edit return 0;
			// an edit that ends with a new label returns 1, which accepts the text. Anything else
			// goes to DefWindowProc.
			if (oEvent.DeleteAllItems)
			{
				return 0;
			}
			else if (oEvent.EditBeginning)
			{
				return 0;
			}
			else if (oEvent.EditEnding)
			{
				if (oEvent.EditCanceled)
				{
					return 0;
				}
				return 1;
			}
			return _Default(oEvent);
		}

		public virtual int OnListViewItemSelect(cListViewItemSelectEvent oEvent)
		{
			return _Default(oEvent);
		}

		public virtual int OnListViewKeyDown(cListViewKeyEvent oEvent)
		{
			return _Default(oEvent);
		}

		public virtual int OnMenuChar(cEvent oEvent)
		{
			return _Default(oEvent);
		}

		public virtual int OnMenuInit(cMenuInitEvent oEvent)
		{
			return _Default(oEvent);
		}

		public virtual int OnMenuSelect(cMenuSelectEvent oEvent)
		{
			cMenu oMenu;
			cMenuItem oMenuItem;

			// Shows the highlighted item's description as temporary status text; it needs both a
			// known menu and a status bar.
			if ((oMenu = oEvent.Menu) != null && (oStatusBar != null))
			{
				if ((oMenuItem = oMenu.GetItemAttributes(oEvent.MenuID, oEvent.IsPosition)) != null)
				{
					oStatusBar.TemporaryText = oMenuItem.Description;
				}
			}

			return _Default(oEvent);
		}

		public virtual int OnMonthCalendarDateSelect(cControlNotifyEvent oEvent)
		{
			return 0;
		}

		public virtual int OnMouseButtonDoubleClick(cMouseEvent oEvent)
		{
			cOleSiteEx oSite;
			uint dwCount;
			uint nIndex;

			if (oEvent.IsLeftButton)
			{
				// A left double-click over a site's bounding box deactivates the current UI-active
				// site and runs the primary verb on the site hit. The loop stops at the first hit,
				// so where boxes overlap the site added earliest wins.
				if ((dwCount = RT.ALen(aOLESites)) > 0)
				{
					cPoint oPoint = oEvent.Position;

					for (nIndex = 1; nIndex <= dwCount; nIndex++)
					{
						oSite = (cOleSiteEx)XSharp.__Usual.ToObject(aOLESites[(int)nIndex - 1]);
						if (oSite.BoundingBox.PointInside(oPoint))
						{
							if (oUIActiveOLESite != null)
							{
								oUIActiveOLESite.Deactivate(false);
							}

							oSite.DoVerb(Win32.OLEIVERB_PRIMARY, oEvent, null);
							break;
						}
					}
				}
			}
			return _Default(oEvent);
		}

		public virtual int OnMouseButtonDown(cMouseEvent oEvent)
		{
			cOleSiteEx oSite;
			uint dwCount;
			uint nIndex;

			// While sites exist, a press of any button deactivates the UI-active site. Only the
			// left button then UI-activates the first site under the pointer, and a click on empty
			// canvas leaves no site active.
			if ((dwCount = RT.ALen(aOLESites)) > 0)
			{
				if (oUIActiveOLESite != null)
				{
					oUIActiveOLESite.Deactivate(false);
				}

				if (oEvent.IsLeftButton)
				{
					cPoint oPoint = oEvent.Position;

					for (nIndex = 1; nIndex <= dwCount; nIndex++)
					{
						oSite = (cOleSiteEx)XSharp.__Usual.ToObject(aOLESites[(int)nIndex - 1]);
						if (oSite.BoundingBox.PointInside(oPoint))
						{
							oSite.DoVerb(Win32.OLEIVERB_UIACTIVATE, oEvent, null);
							break;
						}
					}
				}
			}
			return _Default(oEvent);
		}

		public virtual int OnMouseButtonUp(cMouseEvent oEvent)
		{
			return _Default(oEvent);
		}

		public virtual int OnMouseMove(cMouseEvent oEvent)
		{
			return _Default(oEvent);
		}

		public virtual int OnMouseWheel(cMouseEvent oEvent)
		{
			return _Default(oEvent);
		}

		public virtual int OnMove(cMoveEvent oEvent)
		{
			return _Default(oEvent);
		}

		public virtual int OnOleSiteSave(cOleSiteEx oSite)
		{
			return 0;
		}

		public virtual int OnOleSiteViewChange(cOleSiteEx oSite)
		{
			return 0;
		}

		public virtual int OnPaint(cEvent oEvent)
		{
			cHDC oDC;
			cBoundingBox oBB;
			cOleSiteEx oSite;
			uint dwCount;
			uint nIndex;

			// The DC must be bracketed by BeginPaint and EndPaint. OnDraw paints first and the
			// sites are painted after it, so the sites appear on top of the drawing.
			oDC = new cHDC();
			oDC.BeginPaint(this);

			oBB = CanvasArea;
			OnDraw(oDC, oBB);

			if ((dwCount = RT.ALen(aOLESites)) > 0)
			{
				for (nIndex = 1; nIndex <= dwCount; nIndex++)
				{
					oSite = (cOleSiteEx)XSharp.__Usual.ToObject(aOLESites[(int)nIndex - 1]);
					// In-place active sites are skipped; only inactive sites are painted onto this
					// DC.
					if (!oSite.IsInPlaceActive)
					{
						oSite.Paint(oDC);
					}
				}
			}

			oDC.EndPaint(this);

			return 0;
		}

		public virtual int OnPowerBroadcast(cEvent oEvent)
		{
			return _Default(oEvent);
		}

		public virtual int OnQueryDragIcon(cEvent oEvent)
		{
			if (oBigIcon != null)
			{
				return (int)oBigIcon.Handle();
			}
			return _Default(oEvent);
		}

		public virtual int OnQueryEndSession(cEvent oEvent)
		{
			return _Default(oEvent);
		}

		public virtual void OnReportEnd(object oReport)
		{
			return;
		}

		public virtual void OnReportStart(object oReport)
		{
			return;
		}

		public virtual int OnRichEditDropFiles(cControlNotifyEvent oEvent)
		{
			return _Default(oEvent);
		}

		public virtual int OnRichEditMessageFilter(cControlNotifyEvent oEvent)
		{
			return _Default(oEvent);
		}

		public virtual int OnRichEditSelectionChange(cRichEditSelectionChangeEvent oEvent)
		{
			return _Default(oEvent);
		}

		public virtual int OnScrollBarChange(cScrollBarChangeEvent oEvent)
		{
			cControl oCntl = oEvent.Control;
			cScrollBar oScrl = (cScrollBar)oCntl;

			if (oCntl != null)
			{
				// Moves the scroll bar to the target position carried by the event, then
				// DefWindowProc runs.
				oScrl.Position = oEvent.ToPosition;
			}

			return _Default(oEvent);
		}

		public virtual int OnSetCursor(cEvent oEvent)
		{
			// The pointer is set only when the hit test in the low word of lParam is HTCLIENT and
			// wParam names this window itself rather than a child; returning 1 stops DefWindowProc
			// from resetting the cursor.
			if ((oPointer != null) && (XSharp.Core.Functions.LoWord((uint)oEvent.lParam) == Win32.HTCLIENT) && (hWnd == (IntPtr)(int)oEvent.wParam))
			{
				oPointer.SetCursor();
				return 1;
			}
			return _Default(oEvent);
		}

		public virtual int OnShown(cEvent oEvent)
		{
			return _Default(oEvent);
		}

		public virtual int OnShowWindow(cEvent oEvent)
		{
			return _Default(oEvent);
		}

		public virtual int OnSize(cSizeEvent oEvent)
		{
			int nRetCode;

			// Default processing runs first, and its result is returned unchanged whatever
			// follows.
			nRetCode = _Default(oEvent);
			// Layout is redone only for maximize and restore; minimizing and the other size codes
			// leave the controls and sites alone.
			if ((oEvent.wParam == Win32.SIZE_MAXIMIZED) || (oEvent.wParam == Win32.SIZE_RESTORED))
			{
				AlignControls();

				_winRECT sBorder;
				uint dwCount;

				if ((dwCount = RT.ALen(aOLESites)) > 0)
				{
					uint nIndex;
					cBoundingBox oCA;

					oCA = CanvasArea;

					for (nIndex = 1; nIndex <= dwCount; nIndex++)
					{
						((cOleSiteEx)XSharp.__Usual.ToObject(aOLESites[(int)nIndex - 1])).OnWindowSize(oCA);
					}
				}

				if (pIOleInPlaceActiveObject != null)
				{
					void* IOleInPlUIWnd;
					bool lFrameWnd;

					// Gives the in-place object the usable border rectangle. The base window has
					// no separate UI window, so the frame is used and lFrameWnd is true; the
					// IUnknown reference is released after ResizeBorder.
					OnIOleInPlaceUIWindow_GetBorder(&sBorder);
					if (IOleInPlaceUIWindow == null || (IOleInPlUIWnd = (void*)Marshal.GetIUnknownForObject(IOleInPlaceUIWindow)) == null)
					{
						IOleInPlUIWnd = (void*)Marshal.GetIUnknownForObject(IOleInPlaceFrame);
						lFrameWnd = true;
					}
					else
					{
						lFrameWnd = false;
					}

					if (IOleInPlUIWnd != null)
					{
						objIOleInPlaceActiveObject.ResizeBorder((void*)&sBorder, IOleInPlUIWnd, lFrameWnd);
						Marshal.Release((IntPtr)IOleInPlUIWnd);
					}
				}
			}
			return nRetCode;
		}

		public virtual int OnSizing(cSizeEvent oEvent)
		{
			return _Default(oEvent);
		}

		public virtual int OnSliderChange(cSliderChangeEvent oEvent)
		{
			return _Default(oEvent);
		}

		public virtual int OnSpinnerChange(cSpinnerChangeEvent oEvent)
		{
			return _Default(oEvent);
		}

		public virtual int OnSplitBarChange(cSplitBarChangeEvent oEvent)
		{
			return 1;
		}

		public virtual int OnStyleChanged(cEvent oEvent)
		{
			return _Default(oEvent);
		}

		public virtual int OnSysColorChange(cEvent oEvent)
		{
			void* hwndCurrent;

			// Sends WM_SYSCOLORCHANGE on to each direct child in turn, since Windows sends it to
			// top-level windows.
			hwndCurrent = Win32.GetWindow((void*)hWnd, Win32.GW_CHILD);
			while (hwndCurrent != null)
			{
				Win32.SendMessage(hwndCurrent, Win32.WM_SYSCOLORCHANGE, 0, 0);
				hwndCurrent = Win32.GetWindow(hwndCurrent, Win32.GW_HWNDNEXT);
			}

			return _Default(oEvent);
		}

		public virtual int OnSysCommand(cEvent oEvent)
		{
			return _Default(oEvent);
		}

		public virtual int OnSysKeyChar(cKeyEvent oEvent)
		{
			return _Default(oEvent);
		}

		public virtual int OnSysKeyDown(cKeyEvent oEvent)
		{
			return _Default(oEvent);
		}

		public virtual int OnSysKeyUp(cKeyEvent oEvent)
		{
			return _Default(oEvent);
		}

		public virtual int OnTabControlKeyDown(cTabControlKeyDownEvent oEvent)
		{
			return _Default(oEvent);
		}

		public virtual int OnTabControlSelectionChange(cTabControlSelectionChangeEvent oEvent)
		{
			return _Default(oEvent);
		}

		public virtual int OnTimer(cEvent oEvent)
		{
			return _Default(oEvent);
		}

		public virtual int OnTreeViewItemChange(cTreeViewItemChangeEvent oEvent)
		{
			if (oEvent.EditBeginning)
			{
				return 0;
			}
			else if (oEvent.EditEnding)
			{
				if (oEvent.EditCanceled)
				{
					return 0;
				}
				return 1;
			}
			return _Default(oEvent);
		}

		public virtual int OnTreeViewItemExpand(cTreeViewItemExpandEvent oEvent)
		{
			return _Default(oEvent);
		}

		public virtual int OnTreeViewKeyDown(cTreeViewKeyEvent oEvent)
		{
			return _Default(oEvent);
		}

		public virtual int OnTreeViewSelectionChange(cTreeViewSelectionChangeEvent oEvent)
		{
			return _Default(oEvent);
		}

		public virtual int OnWindowPosChange(cWindowPosChangeEvent oEvent)
		{
			return _Default(oEvent);
		}

		public virtual void _AddOLESite(cOleSiteEx oSite)
		{
			// Creates the array on first use; adding the same site twice stores it twice.
			if (aOLESites == null)
			{
				aOLESites = new XSharp.__Array();
			}

			RT.AAdd(aOLESites, oSite);

			return;
		}

		public virtual bool _AutoAlign(cBoundingBox oCanvasArea)
		{
			return true;
		}

		public virtual int _Default(cEvent oEvent)
		{
			// The common fallback for every handler: it passes the untouched message to
			// DefWindowProc.
			return Win32.DefWindowProc(oEvent.hWnd, oEvent.uMsg, oEvent.wParam, oEvent.lParam);
		}

		public virtual void _DeleteOLESite(cOleSiteEx oSite)
		{
			uint f;

			// AScan gives a 1-based position, or 0 when the site is absent. ADel shifts later
			// elements left and leaves an empty slot at the end, which ASize then cuts off; only
			// the first occurrence is removed.
			f = RT.AScan(aOLESites, oSite);
			if (f > 0)
			{
				RT.ADel(aOLESites, f);
				RT.ASize(aOLESites, (RT.ALen(aOLESites) - 1));
			}
			return;
		}

		/// <summary>
		/// Returns true when the message was used up and must not be dispatched. The checks run in
		/// order: the in-place object's accelerators, then the matching accelerator table, then
		/// tooltip relaying of mouse messages (which never uses up the message), then ClipperKeys,
		/// then the WM_SYSCHAR rule, and last IsDialogMessage.
		/// </summary>
		public virtual bool _PreProcessMessage(_winMSG* sMsg)
		{
			cAccelerator oAccel;

			if (pIOleInPlaceActiveObject == null)
			{
				oAccel = Accelerator;
			}
			else
			{
				if (objIOleInPlaceActiveObject.TranslateAccelerator((void*)sMsg) == Win32.S_OK)
				{
					return true;
				}
				oAccel = OLEInplaceAccelerator;
			}

			if ((oAccel != null) && (Win32.TranslateAccelerator((void*)hWnd, oAccel.Handle(), sMsg) != 0))
			{
				return true;
			}

			if (oToolTip != null)
			{
				if (((*sMsg).message == Win32.WM_MOUSEMOVE) || ((*sMsg).message == Win32.WM_LBUTTONDOWN) || ((*sMsg).message == Win32.WM_LBUTTONUP) || ((*sMsg).message == Win32.WM_MBUTTONDOWN) || ((*sMsg).message == Win32.WM_MBUTTONUP) || ((*sMsg).message == Win32.WM_RBUTTONDOWN) || ((*sMsg).message == Win32.WM_RBUTTONUP))
				{
					oToolTip.RelayMsg(sMsg);
				}
			}

			if (ClipperKeys && ((*sMsg).message == Win32.WM_KEYDOWN))
			{
				if (((*sMsg).wParam == Win32.VK_RETURN) || ((*sMsg).wParam == Win32.VK_UP) || ((*sMsg).wParam == Win32.VK_DOWN))
				{
					byte* lpKeyState;
					bool lShift = false;

					// The 256-byte buffer holds the keyboard state. For Up, the Shift entry's high
					// bit is set for the length of the IsDialogMessage call, so the Tab moves
					// backward; it is cleared again right after, and Enter and Down become a plain
					// forward Tab.
					lpKeyState = (byte*)RT.MemAlloc(256);
					if ((*sMsg).wParam == Win32.VK_UP)
					{
						Win32.GetKeyboardState(lpKeyState);			// Fetch the Shift State
						lpKeyState[Win32.VK_SHIFT] = (byte)(lpKeyState[Win32.VK_SHIFT] | 0x80);	// Set Shift State ON
						Win32.SetKeyboardState(lpKeyState);
						lShift = true;
					}

					(*sMsg).wParam = Win32.VK_TAB;
					bool lpDlg = Win32.IsDialogMessage((void*)hWnd, sMsg);

					if (lShift)
					{
						lpKeyState[Win32.VK_SHIFT] = (byte)(lpKeyState[Win32.VK_SHIFT] & 0x7F);		// Reset Shift State OFF
						Win32.SetKeyboardState(lpKeyState);
					}

					RT.MemFree((IntPtr)lpKeyState);
					return lpDlg;
				}
			}

			if (((*sMsg).message == Win32.WM_SYSCHAR) && oMenu != null)
			{
				// With a menu bar, IsDialogMessage still sees the Alt+key, but false is returned,
				// so the caller treats the message as not handled.
				Win32.IsDialogMessage((void*)hWnd, sMsg);
				return false;
			}

			return Win32.IsDialogMessage((void*)hWnd, sMsg);
		}

		public virtual bool _SetHandle(void* hWnd)
		{
			this.hWnd = (IntPtr)hWnd;

			return true;
		}

		public virtual void AlignControls()
		{
			void* hChildWnd;
			cWindow oChildWnd;
			cBoundingBox oCanvasArea;
			cToolbar oToolbar;
			uint nIndex;
			uint dwCount;
			cOleSiteEx oSite;

			// The toolbar and status bar are aligned first, because CanvasArea subtracts their
			// sizes. Every other child window object, and then every site, is aligned to the
			// resulting area.
			if ((oToolbar = ActiveToolbar) != null)
			{
				// Alignment runs for a visible toolbar, or for any toolbar while this window is
				// hidden, since a hidden parent makes its children report invisible.
				if (oToolbar.IsVisible() || !IsVisible())
				{
					oToolbar._AutoAlign(null);
				}
			}

			if (oStatusBar != null)
			{
				oStatusBar._AutoAlign(null);
			}

			oCanvasArea = CanvasArea;
			hChildWnd = Win32.GetWindow((void*)hWnd, Win32.GW_CHILD);
			while (hChildWnd != null)
			{
				if (((oChildWnd = GuiFunctions.WindowObjectFromHandle((IntPtr)hChildWnd)) != null) && (oChildWnd != oToolbar) && (oChildWnd != oStatusBar))
				{
					oChildWnd._AutoAlign(oCanvasArea);
				}

				hChildWnd = Win32.GetWindow(hChildWnd, Win32.GW_HWNDNEXT);
			}

			if ((dwCount = RT.ALen(aOLESites)) > 0)
			{
				for (nIndex = 1; nIndex <= dwCount; nIndex++)
				{
					oSite = (cOleSiteEx)XSharp.__Usual.ToObject(aOLESites[(int)nIndex - 1]);
					oSite._AutoAlign(oCanvasArea);
				}
			}

			return;
		}

		public virtual cPoint Client2Screen(cPoint oPoint)
		{
			_winPOINT Pnt;

			Pnt.x = oPoint.X;
			Pnt.y = oPoint.Y;

			Win32.ClientToScreen((void*)hWnd, &Pnt);

			return new cPoint(Pnt.x, Pnt.y);
		}

		public virtual bool Destroy()
		{
			void* hWndChild;
			cWindow oWindow;
			cEvent oWinEvent;
			cOleSiteEx oSite;
			uint nIndex;

			if (hWnd != IntPtr.Zero)
			{
				// Sites are closed without saving, from the last to the first, so the indexes
				// still to be visited stay valid if closing a site removes it from aOLESites.
				for (nIndex = RT.ALen(aOLESites); nIndex >= 1; nIndex--)
				{
					oSite = (cOleSiteEx)XSharp.__Usual.ToObject(aOLESites[(int)nIndex - 1]);
					oSite.Close(Win32.OLECLOSE_NOSAVE);
				}

				// One event object is reused for every child. Each child window object gets its
				// OnDestroy called directly, which in turn runs that child's Destroy.
				oWinEvent = new cEvent();
				hWndChild = Win32.GetWindow((void*)hWnd, Win32.GW_CHILD);
				while (hWndChild != null)
				{
					if ((oWindow = GuiFunctions.WindowObjectFromHandle((IntPtr)hWndChild)) != null)
					{
						oWinEvent.hWnd = hWndChild;
						oWinEvent.uMsg = Win32.WM_DESTROY;
						oWinEvent.oWindow = oWindow;
						oWindow.OnDestroy(oWinEvent);
					}
					hWndChild = Win32.GetWindow(hWndChild, Win32.GW_HWNDNEXT);
				}

				Win32.RemoveProp((void*)hWnd, new XSharp.__Psz((IntPtr)GuiFunctions.nWindowObjectProp));
			}

			// Everything from here on runs even when hWnd is already zero; a second call finds the
			// fields cleared and does little more.
			EnableDragDrop(false);

			if (oContextMenu != null)
			{
				oContextMenu.Destroy();
			}

			if (oMenu != null)
			{
				oMenu.Destroy();
			}

			if (oToolTip != null)
			{
				oToolTip.EndWindow();
			}

			if (pIOleInPlaceActiveObject != null)
			{
				// Drops the single reference this window owns on the in-place object.
				Marshal.Release((IntPtr)pIOleInPlaceActiveObject);
			}

			if (oIOleInPlaceFrame != null)
			{
				oIOleInPlaceFrame = null;
			}

			// The GCHandle is freed only together with sSelf, so a window whose sSelf was never
			// set keeps gch untouched.
			if (sSelf != null)
			{
				RT.MemFree((IntPtr)sSelf);
				gch.Free();
			}

			sSelf = null;
			hWnd = IntPtr.Zero;

			oParent = null;
			hParentWnd = IntPtr.Zero;

			Accelerator = null;
			oMenu = null;
			oToolBar = null;
			ContextMenu = null;
			ActiveContextMenu = null;
			oBigIcon = null;
			oSmallIcon = null;
			oPointer = null;
			oStatusBar = null;
			oToolTip = null;
			oIDropTarget = null;

			pIOleInPlaceActiveObject = null;

			oIOleInPlaceFrame = null;

			oBkGndColor = null;
			oBkGndBrush = null;

			return true;
		}

		public virtual int Dispatch(cEvent oEvent)
		{
			cControl oHScrBar;
			cControl oVScrBar;

			// Each message id maps to one handler that gets a typed event where one exists;
			// unlisted messages go straight to _Default.
			switch (oEvent.uMsg)
			{
				case Win32.WM_CREATE:
					return OnCreate(oEvent);

				case Win32.WM_DESTROY:
					return OnDestroy(oEvent);

				case Win32.WM_MOVE:
					return OnMove(new cMoveEvent(oEvent));

				case Win32.WM_SIZE:
					return OnSize(new cSizeEvent(oEvent));

				case Win32.WM_ACTIVATE:
					// The low word of wParam is the activation state, so a deactivation clears the
					// application's active window and any other state sets it to this window.
					if (XSharp.Core.Functions.LoWord(oEvent.wParam) == Win32.WA_INACTIVE)
					{
						GuiFunctions.oApplication.ActiveWindow = null;
					}
					else
					{
						GuiFunctions.oApplication.ActiveWindow = this;
					}

					return OnActivate(oEvent);

				case Win32.WM_SETFOCUS:
					return OnFocusChange(new cFocusChangeEvent(oEvent));

				case Win32.WM_KILLFOCUS:
					return OnFocusChange(new cFocusChangeEvent(oEvent));

				case Win32.WM_ENABLE:
					return OnEnable(oEvent);

				case Win32.WM_PAINT:
					return OnPaint(oEvent);

				case Win32.WM_CLOSE:
					return OnClose(oEvent);

				case Win32.WM_QUERYENDSESSION:
					return OnQueryEndSession(oEvent);

				case Win32.WM_ERASEBKGND:
					return OnEraseBackground(oEvent);

				case Win32.WM_SYSCOLORCHANGE:
					return OnSysColorChange(oEvent);

				case Win32.WM_SHOWWINDOW:
					return OnShowWindow(oEvent);

				case Win32.WM_ACTIVATEAPP:
					// App-level activation updates the same application-wide active window before
					// the handler runs.
					if (oEvent.wParam != 0)
					{
						GuiFunctions.oApplication.ActiveWindow = this;
					}
					else
					{
						GuiFunctions.oApplication.ActiveWindow = null;
					}

					return OnActivateApp(oEvent);

				case Win32.WM_SETCURSOR:
					return OnSetCursor(oEvent);

				case Win32.WM_GETMINMAXINFO:
					return OnGetMinMaxInfo(oEvent);

				case Win32.WM_DRAWITEM:
					return OnDrawItem(oEvent);

				case Win32.WM_MEASUREITEM:
					return OnMeasureItem(oEvent);

				case Win32.WM_QUERYDRAGICON:
					return OnQueryDragIcon(oEvent);

				case Win32.WM_COMPACTING:
					return OnCompacting(oEvent);

				case Win32.WM_WINDOWPOSCHANGING:
					return OnWindowPosChange(new cWindowPosChangeEvent(oEvent));

				case Win32.WM_WINDOWPOSCHANGED:
					return OnWindowPosChange(new cWindowPosChangeEvent(oEvent));

				case Win32.WM_NOTIFY:
					return OnNotify(new cControlNotifyEvent(oEvent));

				case Win32.WM_HELP:
					return OnHelp(oEvent);

				case Win32.WM_CONTEXTMENU:
					return OnContextMenu(oEvent);

				case Win32.WM_STYLECHANGED:
					return OnStyleChanged(oEvent);

				case Win32.WM_GETICON:
					return OnGetIcon(oEvent);

				case Win32.WM_GETDLGCODE:
					return OnGetDlgCode(oEvent);

				case Win32.WM_KEYDOWN:
					return OnKeyDown(new cKeyEvent(oEvent));

				case Win32.WM_KEYUP:
					return OnKeyUp(new cKeyEvent(oEvent));

				case Win32.WM_CHAR:
					return OnKeyChar(new cKeyEvent(oEvent));

				case Win32.WM_SYSKEYDOWN:
					return OnSysKeyDown(new cKeyEvent(oEvent));

				case Win32.WM_SYSKEYUP:
					return OnSysKeyUp(new cKeyEvent(oEvent));

				case Win32.WM_SYSCHAR:
					return OnSysKeyChar(new cKeyEvent(oEvent));

				case Win32.WM_COMMAND:
					return OnCommand(oEvent);

				case Win32.WM_SYSCOMMAND:
					return OnSysCommand(oEvent);

				case Win32.WM_TIMER:
					return OnTimer(oEvent);

				case Win32.WM_HSCROLL:
					// lParam 0 means the window's own scroll bar; otherwise lParam is a scroll-bar
					// control. If no object owns the handle, OnScrollBarChange gets the message.
					if (oEvent.lParam == 0)
					{
						oHScrBar = oWinHorScrollBar;
					}
					else
					{
						oHScrBar = (cControl)GuiFunctions.WindowObjectFromHandle((IntPtr)oEvent.lParam);
					}

					if (oHScrBar == null)
					{
						return OnScrollBarChange(new cScrollBarChangeEvent(oEvent));
					}
					else
					{
						return oHScrBar._ProcessScrollMsg(oEvent);
					}

				case Win32.WM_VSCROLL:
					if (oEvent.lParam == 0)
					{
						oVScrBar = oWinVerScrollBar;
					}
					else
					{
						oVScrBar = (cControl)GuiFunctions.WindowObjectFromHandle((IntPtr)oEvent.lParam);
					}

					if (oVScrBar == null)
					{
						return OnScrollBarChange(new cScrollBarChangeEvent(oEvent));
					}
					else
					{
						return oVScrBar._ProcessScrollMsg(oEvent);
					}

				case Win32.WM_INITMENUPOPUP:
					// wParam is the popup being opened; it is matched against the context menu
					// first and then the main menu, and is otherwise reported with a null menu.
					if ((ActiveContextMenu != null) && (ActiveContextMenu.Handle() == (void*)oEvent.wParam))
					{
						return OnMenuInit(new cMenuInitEvent(oEvent, ActiveContextMenu));
					}

					if ((oMenu != null) && (oMenu.Handle() == (void*)oEvent.wParam))
					{
						return OnMenuInit(new cMenuInitEvent(oEvent, oMenu));
					}

					return OnMenuInit(new cMenuInitEvent(oEvent, null));

				case Win32.WM_MENUSELECT:
					// The high word of wParam holds the menu flags; items of the system menu are
					// reported with a null menu.
					if ((XSharp.Core.Functions.HiWord(oEvent.wParam) & Win32.MF_SYSMENU) == Win32.MF_SYSMENU)
					{
						return OnMenuSelect(new cMenuSelectEvent(oEvent, null));
					}

					if (ActiveContextMenu != null)
					{
						return OnMenuSelect(new cMenuSelectEvent(oEvent, ActiveContextMenu));
					}
					return OnMenuSelect(new cMenuSelectEvent(oEvent, oMenu));

				case Win32.WM_MENUCHAR:
					return OnMenuChar(oEvent);

				case Win32.WM_CTLCOLOREDIT:
				case Win32.WM_CTLCOLORLISTBOX:
				case Win32.WM_CTLCOLORBTN:
				case Win32.WM_CTLCOLORSCROLLBAR:
				case Win32.WM_CTLCOLORSTATIC:
					return OnControlColor(oEvent);

				case Win32.WM_DROPFILES:
					return OnDropFiles(new cFileDropEvent(oEvent));

				case Win32.WM_POWERBROADCAST:
					return OnPowerBroadcast(oEvent);

				case Win32.WM_SIZING:
					return OnSizing(new cSizeEvent(oEvent));

				case Win32.WM_MOUSEMOVE:
					return OnMouseMove(new cMouseEvent(oEvent));

				case Win32.WM_LBUTTONUP:
				case Win32.WM_RBUTTONUP:
				case Win32.WM_MBUTTONUP:
					return OnMouseButtonUp(new cMouseEvent(oEvent));

				case Win32.WM_LBUTTONDOWN:
				case Win32.WM_RBUTTONDOWN:
				case Win32.WM_MBUTTONDOWN:
					return OnMouseButtonDown(new cMouseEvent(oEvent));

				case Win32.WM_LBUTTONDBLCLK:
				case Win32.WM_RBUTTONDBLCLK:
				case Win32.WM_MBUTTONDBLCLK:
					return OnMouseButtonDoubleClick(new cMouseEvent(oEvent));

				case Win32.WM_MOUSEWHEEL:
					return OnMouseWheel(new cMouseEvent(oEvent));

				default:
					return _Default(oEvent);
			}
		}

		public virtual bool DrawMenuBar()
		{
			return Win32.DrawMenuBar((void*)hWnd);
		}

		public virtual bool EnableDragDrop(bool lEnable)
		{
			if (lEnable)
			{
				// Enabling creates the COM drop target, pins it with CoLockObjectExternal and
				// registers it for the window; when a target already exists, nothing changes and
				// true is returned.
				if (oIDropTarget == null)
				{
					oIDropTarget = new cIDropTarget(this);
					pIDropTarget = (void*)Marshal.GetComInterfaceForObject(oIDropTarget, typeof(xIDropTarget));
					GuiFunctions.CoLockObjectExternal(pIDropTarget, true, false);
					return GuiFunctions.OLESuccess(Win32.RegisterDragDrop((void*)hWnd, pIDropTarget));
				}
			}
			else
			{
				if (oIDropTarget != null)
				{
					// Disabling undoes the steps in reverse: revoke the registration, unlock the
					// external lock, release the interface pointer and clear both fields.
					Win32.RevokeDragDrop((void*)hWnd);
					GuiFunctions.CoLockObjectExternal(pIDropTarget, false, true);
					Marshal.Release((IntPtr)pIDropTarget);
					pIDropTarget = null;
					oIDropTarget = null;
					return true;
				}
			}

			return true;
		}

		public virtual void EnableDropFiles(bool lEnable)
		{
			Win32.DragAcceptFiles((void*)hWnd, lEnable);

			return;
		}

		public virtual void EnableEmbedding()
		{
			if (oIOleInPlaceFrame == null)
			{
				oIOleInPlaceFrame = new cIOleInPlaceFrame(this);
			}

			return;
		}

		public virtual void EnableHorizontalScrollBar(bool lEnable)
		{
			if (lEnable)
			{
				if (oWinHorScrollBar == null)
				{
					oWinHorScrollBar = new cWindowHorizontalScrollBar(this);
				}
			}
			else
			{
				if (oWinHorScrollBar != null)
				{
					oWinHorScrollBar.Hide();
					oWinHorScrollBar = null;
				}
			}

			return;
		}

		public virtual cToolTip EnableToolTips(bool lEnable)
		{
			// A non-MDI child window uses its parent's tooltip object, so the request goes up
			// until it reaches a top-level or MDI child window.
			if ((WindowStyle & Win32.WS_CHILD) == Win32.WS_CHILD)
			{
				if ((WindowStyleExtended & Win32.WS_EX_MDICHILD) != Win32.WS_EX_MDICHILD)
				{
					if (oParent != null)
					{
						return oParent.EnableToolTips(lEnable);
					}
				}
			}

			if (lEnable)
			{
				if (oToolTip == null)
				{
					oToolTip = new cToolTip(this);
				}
			}
			else
			{
				if (oToolTip != null)
				{
					oToolTip.EndWindow();
					oToolTip = null;
				}
			}

			return oToolTip;
		}

		public virtual void EnableVerticalScrollBar(bool lEnable)
		{
			if (lEnable)
			{
				if (oWinVerScrollBar == null)
				{
					oWinVerScrollBar = new cWindowVerticalScrollBar(this);
				}
			}
			else
			{
				if (oWinVerScrollBar != null)
				{
					oWinVerScrollBar.Hide();
					oWinVerScrollBar = null;
				}
			}

			return;
		}

		public virtual bool EndWindow()
		{
			cEvent oWinEvent;

			// With a live handle, a close is requested through WM_CLOSE, and true is returned only
			// if the close handler returned 0. With no handle, OnDestroy is called directly so the
			// cleanup still runs.
			if (Win32.IsWindow((void*)hWnd))
			{
				return (SendMessage(Win32.WM_CLOSE, 0, 0) == 0);
			}

			oWinEvent = new cEvent();
			oWinEvent.hWnd = (void*)hWnd;
			oWinEvent.uMsg = Win32.WM_DESTROY;
			oWinEvent.oWindow = this;
			OnDestroy(oWinEvent);

			return true;
		}

		public virtual cIcon GetIcon(int nWhich)
		{
			if (nWhich == Win32.ICON_BIG)
			{
				return oBigIcon;
			}
			else if (nWhich == Win32.ICON_SMALL)
			{
				return oSmallIcon;
			}

			return null;
		}

		public override void* Handle(uint nHandle)
		{
			return (void*)hWnd;
		}

		public virtual bool Hide()
		{
			return Win32.ShowWindow((void*)hWnd, Win32.SW_HIDE);
		}

		public virtual bool IsIconic()
		{
			return Win32.IsIconic((void*)hWnd);
		}

		public virtual bool IsVisible()
		{
			return Win32.IsWindowVisible((void*)hWnd);
		}

		public virtual bool IsZoomed()
		{
			return Win32.IsZoomed((void*)hWnd);
		}

		public virtual bool KillTimer()
		{
			bool lResult;

			// Returns true when no timer exists; otherwise hTimer is cleared even if KillTimer
			// fails.
			lResult = true;
			if (hTimer != 0)
			{
				lResult = Win32.KillTimer((void*)hWnd, hTimer);
				hTimer = 0;
			}
			return lResult;
		}

		public virtual void OffsetControls(int nDeltaX, int nDeltaY)
		{
			if ((nDeltaX == 0) && (nDeltaY == 0))
			{
				return;
			}

			// Paints any pending updates before the pixels are moved, so ScrollDC shifts content
			// that is already up to date.
			UpdateWindow();

			uint dwWndStyle;
			dwWndStyle = WindowStyle;
			// WS_CLIPCHILDREN is cleared so that ScrollDC also moves the pixels under the child
			// windows; the original style is put back after the scroll.
			WindowStyle = (dwWndStyle & ~(uint)Win32.WS_CLIPCHILDREN);

			uint dwCount;
			uint nIndex;
			void* hChildWnd;
			void* hDWPInfo;
			cWindow oWindow;
			cOleSiteEx oSite;
			cBoundingBox oBB;

			hChildWnd = Win32.GetWindow((void*)hWnd, Win32.GW_CHILD);
			hDWPInfo = null;
			while (hChildWnd != null)
			{
				// The toolbar and status bar keep their docked places; only the other child window
				// objects move.
				if (((oWindow = GuiFunctions.WindowObjectFromHandle((IntPtr)hChildWnd)) != null) && (oWindow != ActiveToolbar) && (oWindow != oStatusBar))
				{
					_winRECT Rct;

					Win32.GetWindowRect(hChildWnd, &Rct);
					// Only the top-left corner is converted to client coordinates (a count of 1),
					// because only left and top are used to place each child.
					Win32.MapWindowPoints(null, (void*)hWnd, (_winPOINT*)&Rct, 1);
					if (hDWPInfo == null)
					{
						// The count passed is only a starting size; every child is added to the
						// same deferred batch, and the batch is applied in one EndDeferWindowPos
						// call.
						hDWPInfo = Win32.BeginDeferWindowPos(1);
					}
					// SWP_NOSIZE and SWP_NOREDRAW move the windows without resizing or repainting
					// them; the scroll below repaints the area.
					hDWPInfo = GuiFunctions.DeferWindowPos(hDWPInfo, hChildWnd, null, Rct.left + nDeltaX, Rct.top + nDeltaY, 0, 0, Win32.SWP_NOOWNERZORDER + Win32.SWP_NOCOPYBITS + Win32.SWP_NOACTIVATE + Win32.SWP_NOREDRAW + Win32.SWP_NOZORDER + Win32.SWP_NOSIZE);
				}

				hChildWnd = Win32.GetWindow(hChildWnd, Win32.GW_HWNDNEXT);
			}
			if (hDWPInfo != null)
			{
				Win32.EndDeferWindowPos(hDWPInfo);
			}

			ScrollDC(nDeltaX, nDeltaY, null);

			WindowStyle = dwWndStyle;

			dwCount = RT.ALen(aOLESites);
			for (nIndex = 1; nIndex <= dwCount; nIndex++)
			{
				// Site bounding boxes are shifted by the same offset, because sites are not child
				// windows and the loop above did not move them.
				oSite = (cOleSiteEx)XSharp.__Usual.ToObject(aOLESites[(int)nIndex - 1]);
				oBB = oSite.BoundingBox;
				oBB.Offset(nDeltaX, nDeltaY);
				oSite.BoundingBox = oBB;
			}

			AlignControls();
			UpdateWindow();

			return;
		}

		public virtual cWindow PostInit(cWindow oParent, XSharp.__Usual uExtra)
		{
			return this;
		}

		public virtual bool PostMessage(uint nMsg, int wParam, int lParam)
		{
			if (hWnd == IntPtr.Zero)
			{
				return false;
			}

			return Win32.PostMessage((void*)hWnd, nMsg, (uint)wParam, lParam);
		}

		public virtual cWindow PreInit(cWindow oParent, XSharp.__Usual uExtra)
		{
			return this;
		}

		public override bool Repaint()
		{
			if (hWnd == IntPtr.Zero)
			{
				return false;
			}

			return Win32.InvalidateRect((void*)hWnd, null, true);
		}

		public virtual bool RepaintBoundingBox(cBoundingBox oBB)
		{
			_winRECT sRect;

			if (oBB == null)
			{
				return false;
			}

			sRect.left = oBB.Left;
			sRect.top = oBB.Top;
			sRect.right = oBB.Right;
			sRect.bottom = oBB.Bottom;

			return Win32.InvalidateRect((void*)hWnd, &sRect, true);
		}

		public virtual cPoint Screen2Client(cPoint oPoint)
		{
			_winPOINT Pnt;

			Pnt.x = oPoint.X;
			Pnt.y = oPoint.Y;

			Win32.ScreenToClient((void*)hWnd, &Pnt);

			return new cPoint(Pnt.x, Pnt.y);
		}

		public virtual bool ScrollDC(int nDX, int nDY, cBoundingBox oScrollArea)
		{
			void* hDC;
			_winRECT Rct;
			_winRECT Clip;

			// A null area means the whole CanvasArea.
			if (oScrollArea == null)
			{
				oScrollArea = CanvasArea;
			}
			oScrollArea.SetRect(&Rct);
			hDC = Win32.GetDC((void*)hWnd);
			bool lRetCode = Win32.ScrollDC(hDC, nDX, nDY, &Rct, &Rct, null, &Clip);
			Win32.ReleaseDC((void*)hWnd, hDC);

			// The exposed clip rectangle is widened by the absolute scroll distance on every side.
			// For nDY = -5, its top and bottom each grow by 5 before it is invalidated and
			// repainted at once.
			nDX = Math.Abs(nDX);
			nDY = Math.Abs(nDY);

			Clip.left -= nDX;
			Clip.top -= nDY;
			Clip.right += nDX;
			Clip.bottom += nDY;

			Win32.InvalidateRect((void*)hWnd, &Clip, true);
			Win32.UpdateWindow((void*)hWnd);

			return lRetCode;
		}

		public virtual bool ScrollWindow(int nDX, int nDY, cBoundingBox oScrollArea, bool lClip)
		{
			_winRECT* pClipRect;
			_winRECT sRect;

			if (oScrollArea == null)
			{
				oScrollArea = CanvasArea;
			}
			oScrollArea.SetRect(&sRect);
			pClipRect = null;
			// With lClip set, drawing is clipped to the same rectangle that is scrolled; otherwise
			// no clip rectangle is passed.
			if (lClip)
			{
				pClipRect = &sRect;
			}

			return Win32.ScrollWindow((void*)hWnd, nDX, nDY, &sRect, pClipRect);
		}

		public override int SendMessage(uint nMsg, int wParam, int lParam)
		{
			// Returns -1 when there is no handle instead of sending to a null window; Caption
			// relies on this value.
			if (hWnd == IntPtr.Zero)
			{
				return -1;
			}

			return Win32.SendMessage((void*)hWnd, nMsg, (uint)wParam, lParam);
		}

		public virtual void* SetFocus()
		{
			return Win32.SetFocus((void*)hWnd);
		}

		public virtual void SetIcon(int nWhich, cIcon oIcon)
		{
			if (nWhich == Win32.ICON_BIG)
			{
				oBigIcon = oIcon;
				// oIcon is dereferenced, so a null icon throws; other values of nWhich store
				// nothing and send nothing.
				SendMessage(Win32.WM_SETICON, Win32.ICON_BIG, (int)oIcon.Handle());
			}
			else if (nWhich == Win32.ICON_SMALL)
			{
				oSmallIcon = oIcon;
				SendMessage(Win32.WM_SETICON, Win32.ICON_SMALL, (int)oIcon.Handle());
			}

			return;
		}

		public virtual bool SetTimer(int nElapse)
		{
			// Any running timer is stopped first, so only one exists; it always uses id 1001, and
			// hTimer becomes 0 when SetTimer fails.
			KillTimer();
			return (hTimer = Win32.SetTimer((void*)hWnd, 1001, (uint)nElapse, null)) != 0;
		}

		public virtual bool Show()
		{
			return Show(Win32.SW_SHOWNORMAL);
		}

		public virtual bool Show(int nShowState)
		{
			bool lRetCode;

			lRetCode = Win32.ShowWindow((void*)hWnd, nShowState);
			// OnShown receives a made-up event with all fields zero rather than a real message.
			OnShown(new cEvent(0, 0, 0, 0));
			return lRetCode;
		}

		public virtual int StartDrag(void* pIDataObject, uint nDragEffects)
		{
			void* pIDropSource;
			uint nEffect;
			int nRetCode;

			try
			{
				// The drop source wrapper is released after DoDragDrop returns. The result is the
				// effect the target chose, or -1 when the drag was cancelled or failed, or when
				// anything threw.
				pIDropSource = (void*)Marshal.GetComInterfaceForObject(new cIDropSource(this), typeof(xIDropSource));
				nRetCode = Win32.DoDragDrop(pIDataObject, pIDropSource, nDragEffects, &nEffect);
				Marshal.Release((IntPtr)pIDropSource);
				if (nRetCode != Win32.DRAGDROP_S_DROP)
				{
					return -1;
				}
			}
			catch
			{
				return -1;
			}

			return (int)nEffect;
		}

		public virtual void SuspendRedraw(bool lSuspend)
		{
			if (lSuspend)
			{
				// WM_SETREDRAW with wParam 0 stops redrawing and 1 turns it back on.
				SendMessage(Win32.WM_SETREDRAW, 0, 0);
			}
			else
			{
				SendMessage(Win32.WM_SETREDRAW, 1, 0);
			}

			return;
		}

		public virtual bool ToTop()
		{
			return Win32.BringWindowToTop((void*)hWnd);
		}

		public override bool UpdateWindow()
		{
			return Win32.UpdateWindow((void*)hWnd);
		}

		public virtual cOleSiteEx _UIActiveOLESite
		{
			set
			{
				__UIActiveOLESite(value);
			}
		}

		private void __UIActiveOLESite(cOleSiteEx oSite)
		{
			// The previous site is deactivated only when a different site takes over, so setting
			// the same site again keeps it active.
			if ((oUIActiveOLESite != null) && (oUIActiveOLESite != oSite))
			{
				oUIActiveOLESite.Deactivate(false);
			}

			oUIActiveOLESite = oSite;

			return;
		}

		public virtual cToolbar ActiveToolbar
		{
			get
			{
				return __ActiveToolbar();
			}
		}

		private cToolbar __ActiveToolbar()
		{
			return oToolBar;
		}

		public virtual cBoundingBox CanvasArea
		{
			get
			{
				return __CanvasArea();
			}
		}

		private cBoundingBox __CanvasArea()
		{
			cToolbar oDocTBar;
			cBoundingBox oBB;
			_winRECT sRect;

			// For example, a 400 by 300 client area with a 28-pixel top toolbar, a 20-pixel status
			// bar and no border widths gives a canvas from top 28 to bottom 280.
			Win32.GetClientRect((void*)hWnd, &sRect);

			if ((oDocTBar = ActiveToolbar) != null)
			{
				if (oDocTBar.IsVisible() || !IsVisible())
				{
					oBB = oDocTBar.WindowArea;
					// A toolbar docked at the bottom takes its height from the bottom edge; any
					// other toolbar takes it from the top.
					if ((oDocTBar.WindowStyle & Win32.CCS_BOTTOM) == Win32.CCS_BOTTOM)
					{
						sRect.bottom -= oBB.Height;
					}
					else
					{
						sRect.top += oBB.Height;
					}
				}
			}

			if (oStatusBar != null)
			{
				if (oStatusBar.IsVisible() || !IsVisible())
				{
					oBB = oStatusBar.WindowArea;
					sRect.bottom -= oBB.Height;
				}
			}

			// The in-place border widths are subtracted last, inside the space the bars left.
			if (oBorderWidths != null)
			{
				sRect.left += oBorderWidths.Left;
				sRect.top += oBorderWidths.Top;
				sRect.right -= oBorderWidths.Right;
				sRect.bottom -= oBorderWidths.Bottom;
			}

			oBB = new cBoundingBox();
			oBB.GetRect(&sRect);
			return oBB;
		}

		public virtual string Caption
		{
			get
			{
				// The buffer holds the length plus a terminator. With no handle, SendMessage
				// returns -1, so Max makes a 1-byte buffer and WM_GETTEXT is asked for 0
				// characters; a null conversion becomes an empty string.
				int nLen = SendMessage(Win32.WM_GETTEXTLENGTH, 0, 0);
				IntPtr pText = RT.MemAlloc((uint)Math.Max(nLen, 0) + 1);
				SendMessage(Win32.WM_GETTEXT, nLen + 1, (int)pText);
				string cText = RT.Psz2String(pText) ?? "";
				RT.MemFree(pText);
				return cText;
			}
			set
			{
				XSharp.__Psz pText;

				// An empty caption is sent as a null text pointer; any other value is copied into
				// a temporary buffer that is freed after the send.
				if (value == "")
				{
					SendMessage(Win32.WM_SETTEXT, 0, 0);
				}
				else
				{
					pText = RT.StringAlloc(value);
					SendMessage(Win32.WM_SETTEXT, 0, (int)pText);
					RT.MemFree((IntPtr)pText);
				}
			}
		}

		public virtual XSharp.__Array Children
		{
			get
			{
				return __Children();
			}
		}

		private XSharp.__Array __Children()
		{
			void* nSH;
			cWindow oChild;
			XSharp.__Array aRet;
			aRet = new XSharp.__Array();

			nSH = Win32.GetWindow((void*)hWnd, Win32.GW_CHILD);
			while (nSH != null)
			{
				if ((oChild = GuiFunctions.WindowObjectFromHandle((IntPtr)nSH)) != null)
				{
					RT.AAdd(aRet, oChild);
				}
				nSH = Win32.GetWindow(nSH, Win32.GW_HWNDNEXT);
			}
			return aRet;
		}

		public virtual cPopupMenu ContextMenu
		{
			get
			{
				return oContextMenu;
			}
			set
			{
				oContextMenu = value;
			}
		}

		public virtual string DocName
		{
			get
			{
				// An empty name reads as a default label; a null name is returned as null, because
				// null does not equal the empty string.
				if (cDocName == "")
				{
					return "Standard Document";
				}

				return cDocName;
			}
			set
			{
				cDocName = value;
			}
		}

		public virtual bool Enabled
		{
			get
			{
				return Win32.IsWindowEnabled((void*)hWnd);
			}
			set
			{
				Win32.EnableWindow((void*)hWnd, value);
			}
		}

		public virtual bool HasFocus
		{
			get
			{
				return __HasFocus();
			}
		}

		private bool __HasFocus()
		{
			return ((IntPtr)Win32.GetFocus() == hWnd);
		}

		public virtual void* IOleInPlaceActiveObject
		{
			get
			{
				return __IOleInPlaceActiveObject();
			}
		}

		private void* __IOleInPlaceActiveObject()
		{
			// The getter AddRefs before returning, so each caller owns one reference and must
			// release it.
			if (pIOleInPlaceActiveObject != null)
			{
				Marshal.AddRef((IntPtr)pIOleInPlaceActiveObject);
			}

			return pIOleInPlaceActiveObject;
		}

		public virtual void* IOleControlSite
		{
			get
			{
				return __IOleControlSite();
			}
		}

		private void* __IOleControlSite()
		{
			// Same rule as above: the caller receives an AddRef'd pointer it must release.
			if (pIOleControlSite != null)
			{
				Marshal.AddRef((IntPtr)pIOleControlSite);
			}

			return pIOleControlSite;
		}

		public virtual cIOleInPlaceFrame IOleInPlaceFrame
		{
			get
			{
				return __IOleInPlaceFrame();
			}
		}

		private cIOleInPlaceFrame __IOleInPlaceFrame()
		{
			return oIOleInPlaceFrame;
		}

		public virtual cIOleInPlaceUIWindow IOleInPlaceUIWindow
		{
			get
			{
				return __IOleInPlaceUIWindow();
			}
		}

		private cIOleInPlaceUIWindow __IOleInPlaceUIWindow()
		{
			// Always null in the base window, which makes OnSize use the frame interface for
			// ResizeBorder.
			return null;
		}

		public virtual cMenu Menu
		{
			get
			{
				return oMenu;
			}
			set
			{
				// Setting the property swaps the window's menu bar at once; null removes it, and
				// the bar is redrawn either way.
				oMenu = value;

				if (oMenu == null)
				{
					Win32.SetMenu((void*)hWnd, null);
				}
				else
				{
					Win32.SetMenu((void*)hWnd, oMenu.Handle());
				}

				DrawMenuBar();
			}
		}

		public virtual cPoint MousePosition
		{
			get
			{
				return __MousePosition();
			}
		}

		private cPoint __MousePosition()
		{
			_winPOINT pnt;
			cPoint oPoint;

			// Null when the cursor position cannot be read; otherwise the position in this
			// window's client coordinates.
			if (!Win32.GetCursorPos(&pnt))
			{
				return null;
			}

			oPoint = new cPoint(pnt.x, pnt.y);
			oPoint = Screen2Client(oPoint);

			return oPoint;
		}

		public virtual bool MouseTrap
		{
			set
			{
				__MouseTrap(value);
			}
		}

		private void __MouseTrap(bool lOn)
		{
			// true captures the mouse for this window, and false releases whatever window holds
			// the capture.
			if (lOn)
			{
				Win32.SetCapture((void*)hWnd);
			}
			else
			{
				Win32.ReleaseCapture();
			}

			return;
		}

		public override cPoint Origin
		{
			get
			{
				return WindowArea.Origin;
			}
			set
			{
				// Moves the window without resizing it or changing its z-order or activation.
				Win32.SetWindowPos((void*)hWnd, null, value.X, value.Y, 0, 0, Win32.SWP_NOOWNERZORDER + Win32.SWP_NOSIZE + Win32.SWP_NOACTIVATE + Win32.SWP_NOZORDER);
			}
		}

		public virtual cWindow Parent
		{
			get
			{
				return __Parent();
			}
		}

		private cWindow __Parent()
		{
			return oParent;
		}

		public virtual void* ParenthWnd
		{
			get
			{
				return __ParenthWnd();
			}
		}

		private void* __ParenthWnd()
		{
			// The parent object's handle takes precedence; the stored parent handle is used only
			// when no parent object exists.
			if (oParent == null)
			{
				return (void*)hParentWnd;
			}

			return oParent.Handle(0);
		}

		public virtual cPointer Pointer
		{
			get
			{
				return oPointer;
			}
			set
			{
				oPointer = value;
			}
		}

		public override cDimension Size
		{
			get
			{
				_winRECT sRect;

				Win32.GetWindowRect((void*)hWnd, &sRect);

				// Width and height come from the outer window rectangle, so the frame and caption
				// are included.
				return new cDimension(sRect.right - sRect.left, sRect.bottom - sRect.top);
			}
			set
			{
				Win32.SetWindowPos((void*)hWnd, null, 0, 0, value.Width, value.Height, Win32.SWP_NOOWNERZORDER + Win32.SWP_NOMOVE + Win32.SWP_NOACTIVATE + Win32.SWP_NOZORDER);
			}
		}

		public virtual cStatusBar StatusBar
		{
			get
			{
				return oStatusBar;
			}
			set
			{
				// The previous bar is destroyed unless the same object is set again; setting null
				// destroys the current bar.
				if (oStatusBar != null)
				{
					if (oStatusBar != value)
					{
						oStatusBar.Destroy();
					}
				}

				oStatusBar = value;
			}
		}

		public virtual cToolbar ToolBar
		{
			get
			{
				return oToolBar;
			}
			set
			{
				int nDY = 0;

				// A visible old toolbar is hidden and its height subtracted. A new one is shown
				// and its height added only when no in-place object is active, so the net change
				// moves the controls once. For example, replacing a visible 25-pixel bar with a
				// 30-pixel one gives nDY = 5.
				if ((oToolBar != null) && oToolBar.IsVisible())
				{
					nDY -= oToolBar.Size.Height;
					oToolBar.Hide();
				}

				oToolBar = value;
				if (oToolBar != null)
				{
					// With a null insert-after handle and no SWP_NOZORDER, the toolbar is placed
					// at the top of the z-order without being moved or resized.
					Win32.SetWindowPos(oToolBar.Handle(0), null, 0, 0, 0, 0, Win32.SWP_NOSENDCHANGING + Win32.SWP_NOACTIVATE + Win32.SWP_NOREDRAW + Win32.SWP_NOMOVE + Win32.SWP_NOSIZE);
					if (pIOleInPlaceActiveObject == null)
					{
						oToolBar.Show(Win32.SW_SHOWNORMAL);
						nDY += oToolBar.Size.Height;
					}
				}

				if (nDY != 0)
				{
					OffsetControls(0, nDY);
				}
			}
		}

		public virtual cToolTip ToolTip
		{
			get
			{
				return __ToolTip();
			}
		}

		private cToolTip __ToolTip()
		{
			return oToolTip;
		}

		public virtual cBoundingBox WindowArea
		{
			get
			{
				_winRECT sRect;

				Win32.GetWindowRect((void*)hWnd, &sRect);

				cBoundingBox oBB;
				oBB = new cBoundingBox();
				oBB.GetRect(&sRect);

				return oBB;
			}
			set
			{
				// Uses the box's left, top, width and height, and repaints after the move.
				Win32.MoveWindow((void*)hWnd, value.Left, value.Top, value.Width, value.Height, true);
			}
		}

		public virtual cWindowHorizontalScrollBar WindowHorizontalScrollBar
		{
			get
			{
				return __WindowHorizontalScrollBar();
			}
		}

		private cWindowHorizontalScrollBar __WindowHorizontalScrollBar()
		{
			return oWinHorScrollBar;
		}

		public virtual uint WindowStyle
		{
			get
			{
				// Reads 0 with no handle, and writes are ignored; OffsetControls and
				// EnableToolTips read and write the style through this property.
				if (hWnd == IntPtr.Zero)
				{
					return 0;
				}

				return (uint)Win32.GetWindowLong((void*)hWnd, Win32.GWL_STYLE);
			}
			set
			{
				if (hWnd == IntPtr.Zero)
				{
					return;
				}

				Win32.SetWindowLong((void*)hWnd, Win32.GWL_STYLE, (int)value);
			}
		}

		public virtual uint WindowStyleExtended
		{
			get
			{
				if (hWnd == IntPtr.Zero)
				{
					return 0;
				}

				return (uint)Win32.GetWindowLong((void*)hWnd, Win32.GWL_EXSTYLE);
			}
			set
			{
				if (hWnd == IntPtr.Zero)
				{
					return;
				}

				Win32.SetWindowLong((void*)hWnd, Win32.GWL_EXSTYLE, (int)value);
			}
		}

		public virtual cWindowVerticalScrollBar WindowVerticalScrollBar
		{
			get
			{
				return __WindowVerticalScrollBar();
			}
		}

		private cWindowVerticalScrollBar __WindowVerticalScrollBar()
		{
			return oWinVerScrollBar;
		}

		public virtual xIOleInPlaceActiveObject objIOleInPlaceActiveObject
		{
			get
			{
				return __objIOleInPlaceActiveObject();
			}
		}

		private xIOleInPlaceActiveObject __objIOleInPlaceActiveObject()
		{
			// Builds a typed wrapper over the raw pointer on every access; callers check
			// pIOleInPlaceActiveObject for null before using it.
			return (xIOleInPlaceActiveObject)Marshal.GetTypedObjectForIUnknown((IntPtr)pIOleInPlaceActiveObject, typeof(xIOleInPlaceActiveObject));
		}

		public virtual xIOleControlSite objIOleControlSite
		{
			get
			{
				return __objIOleControlSite();
			}
		}

		private xIOleControlSite __objIOleControlSite()
		{
			return (xIOleControlSite)Marshal.GetTypedObjectForIUnknown((IntPtr)pIOleControlSite, typeof(xIOleControlSite));
		}

		public virtual cBrush BackgroundBrush
		{
			get
			{
				return oBkGndBrush;
			}
			set
			{
				oBkGndBrush = value;
				// A new brush repaints the window at once only while it is visible.
				if (IsVisible())
				{
					Repaint();
				}
			}
		}

		public virtual cColor BackgroundColor
		{
			get
			{
				return oBkGndColor;
			}
			set
			{
				uint dw;
				uint i;
				uint nIndex;

				oBkGndColor = value;

				// Four exact ColorRef values map to stock brushes, and any other color gets its
				// own brush. Setting null clears the color but leaves the current brush in place.
				if (oBkGndColor != null)
				{
					dw = value.ColorRef;
					if (dw == 0x00FFFFFF) // WHITE
					{
						BackgroundBrush = new cBrush(Win32.WHITE_BRUSH);
					}
					else if (dw == 0x00000000) // BLACK
					{
						BackgroundBrush = new cBrush(Win32.BLACK_BRUSH);
					}
					else if (dw == 0x00808080) // GRAY
					{
						BackgroundBrush = new cBrush(Win32.GRAY_BRUSH);
					}
					else if (dw == 0x00C0C0C0) // LIGHT_GRAY
					{
						BackgroundBrush = new cBrush(Win32.LTGRAY_BRUSH);
					}
					else
					{
						BackgroundBrush = new cBrush(value);
					}
				}

				// Each site is told that the ambient background color changed, even when the color
				// was set to null.
				if ((i = RT.ALen(aOLESites)) > 0)
				{
					for (nIndex = 1; nIndex <= i; nIndex++)
					{
						((cOleSiteEx)XSharp.__Usual.ToObject(aOLESites[(int)nIndex - 1])).OnAmbientPropertyChange(Win32.DISPID_AMBIENT_BACKCOLOR);
					}
				}
			}
		}
	}
}
