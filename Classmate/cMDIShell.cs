/*
 * Implements an MDI frame window. OnCreate creates an "mdiclient" child window and stores its
 * handle in hWndClient, which nearly every other member uses; hWndClient stays null until OnCreate
 * has run. Default processing goes through DefFrameProc, and the MDI operations (cascade, tile,
 * arrange, activate, query the active child) are messages sent to that client. Menu, command,
 * accelerator and toolbar handling first try the active MDI child, then the frame's own context
 * menu, menu, accelerator or toolbar. AlignControls lays out the toolbar, status bar and other
 * children, then fits the client into CanvasArea, and the OLE in-place hooks adjust menus,
 * accelerators and border space around the same client.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using XSharp;
using VO;
using static Classmate_Gui.Functions;
using static XSharp.Core.Functions;
using static XSharp.RT.Functions;
using static VOWin32APILibrary.Functions;
using Win32 = VOWin32APILibrary.Functions;

namespace Classmate
{
    public partial class cMDIShell : cWindow
    {
        /// <summary>
        /// Handle of the MDI client window created in OnCreate; Handle(4u) returns it to callers
        /// outside this class.
        /// </summary>
        protected unsafe void* hWndClient;

        /// <summary>
        /// The active MDI child's own toolbar wins when it has one; otherwise the frame's toolbar
        /// from the base class is used.
        /// </summary>
        public override cToolbar ActiveToolbar
        {
            get
            {
                cMDIChild oChild;
                cToolbar oToolBar;
                if ((oChild = GetActiveMDIChild()) != null && (oToolBar = oChild.ToolBar) != null)
                {
                    return oToolBar;
                }
                return base.ActiveToolbar;
            }
        }

        /// <summary>
        /// Walks the client's direct children in z-order through GW_CHILD and GW_HWNDNEXT. Only
        /// handles that map to a window object are kept, so the result is a new array that is empty
        /// when no child windows exist.
        /// </summary>
        public virtual unsafe __Array MDIChildren
        {
            get
            {
                void* hWndChild;
                cWindow oChild;
                __Array aChildren = __Array.__ArrayNew(0);

                hWndChild = Win32.GetWindow(hWndClient, GW_CHILD);
                while (hWndChild != null)
                {
                    if ((oChild = WindowObjectFromHandle((IntPtr)hWndChild)) != null)
                    {
                        AAdd(aChildren, new __Usual((object)oChild));
                    }
                    hWndChild = Win32.GetWindow(hWndChild, GW_HWNDNEXT);
                }
                return aChildren;
            }
        }

        #region Methods
        /// <summary>
        /// An MDI frame must pass unhandled messages to DefFrameProc together with the client
        /// handle, not to DefWindowProc, so that the frame and client handle MDI default behaviour.
        /// </summary>
        public override unsafe int _Default(cEvent oEvent)
        {
            return Win32.DefFrameProc(oEvent.hWnd, hWndClient, oEvent.uMsg, oEvent.wParam, oEvent.lParam);
        }

        /// <summary>
        /// Returning true means the message is consumed. MDI system accelerators are tried first.
        /// When a child is active, the child's answer is final, and the frame's accelerator table
        /// and dialog navigation are skipped. With no active child, the frame's accelerator is
        /// tried, then IsDialogMessage.
        /// </summary>
        public override unsafe bool _PreProcessMessage(_winMSG* sMsg)
        {
            cMDIChild oChild;

            if (Win32.TranslateMDISysAccel(hWndClient, sMsg))
            {
                return true;
            }
            if ((oChild = GetActiveMDIChild()) != null)
            {
                return oChild._PreProcessMessage(sMsg);
            }
            if (Accelerator != null && Win32.TranslateAccelerator((void*)hWnd, Accelerator.Handle(), sMsg) != 0)
            {
                return true;
            }
            return Win32.IsDialogMessage((void*)hWnd, sMsg);
        }

        public override unsafe void AlignControls()
        {
            cWindow oChild;
            void* hWndChild;
            _winRECT tRect;
            cBoundingBox oBoundingBox;
            cToolbar oToolBar;

            // The toolbar is aligned while it is visible, or while the frame itself is still
            // hidden.
            if ((oToolBar = ActiveToolbar) != null)
            {
                if (oToolBar.IsVisible() || !IsVisible())
                {
                    oToolBar._AutoAlign(null);
                }
            }

            if (oStatusBar != null)
            {
                oStatusBar._AutoAlign(null);
            }

            oBoundingBox = CanvasArea;
            // Direct children of the frame, not of the client. The toolbar and status bar were
            // aligned above and are skipped here.
            hWndChild = Win32.GetWindow((void*)hWnd, GW_CHILD);
            while (hWndChild != null)
            {
                if ((oChild = WindowObjectFromHandle((IntPtr)hWndChild)) != null)
                {
                    if ((object)oChild != oToolBar && (object)oChild != oStatusBar)
                    {
                        oChild._AutoAlign(oBoundingBox);
                    }
                }
                hWndChild = Win32.GetWindow(hWndChild, GW_HWNDNEXT);
            }

            // The client's screen rectangle is mapped into frame coordinates (two points, both
            // corners). SetWindowPos runs only when that rectangle differs from the canvas area,
            // so an unchanged layout causes no move.
            Win32.GetWindowRect(hWndClient, &tRect);
            Win32.MapWindowPoints(null, (void*)hWnd, (_winPOINT*)&tRect, 2);
            if (oBoundingBox.Left != tRect.left || oBoundingBox.Top != tRect.top ||
                oBoundingBox.Right != tRect.right || oBoundingBox.Bottom != tRect.bottom)
            {
                Win32.SetWindowPos(hWndClient, null, oBoundingBox.Left, oBoundingBox.Top,
                    oBoundingBox.Width, oBoundingBox.Height,
                    SWP_NOZORDER + SWP_NOACTIVATE + SWP_NOOWNERZORDER + SWP_NOSENDCHANGING);
            }
        }

        public virtual unsafe bool ArrangeIcons()
        {
            // Returns true when the client reports a nonzero result for the message.
            return Win32.SendMessage(hWndClient, WM_MDIICONARRANGE, 0u, 0) != 0;
        }

        public virtual unsafe bool CascadeChildWindows(int nFlags)
        {
            // nFlags is passed unchanged as wParam of WM_MDICASCADE.
            return Win32.SendMessage(hWndClient, WM_MDICASCADE, (uint)nFlags, 0) != 0;
        }

        public virtual unsafe void CloseAllChildren()
        {
            void* hWndChild;
            void* hWndNextChild;

            // Handle(4u) is the MDI client. The next sibling is read before WM_CLOSE is sent,
            // because the close can destroy the current window. Results of the close messages are
            // not checked, unlike in OnClose.
            hWndChild = Win32.GetWindow(Handle(4u), GW_CHILD);
            while (hWndChild != null)
            {
                hWndNextChild = Win32.GetWindow(hWndChild, GW_HWNDNEXT);
                Win32.SendMessage(hWndChild, WM_CLOSE, 0u, 0);
                hWndChild = hWndNextChild;
            }
        }

        #region Class-Specific Event Dispatcher
        public override unsafe int Dispatch(cEvent oEvent)
        {
            cMDIChild oChild;

            switch (oEvent.uMsg)
            {
                // wParam holds the handle of the menu being initialised. It is matched in this
                // order: the active context menu, the active child's menu, then the frame's menu.
                // With no match, OnMenuInit receives a null menu.
                case WM_INITMENU:
                    if (ActiveContextMenu != null && (uint)ActiveContextMenu.Handle() == oEvent.wParam)
                    {
                        // Get Area Context Menu
                        return OnMenuInit(new cMenuInitEvent(new __Usual((object)oEvent), new __Usual((object)ActiveContextMenu)));
                    }

                    if ((oChild = GetActiveMDIChild()) != null)
                    {
                        cMenu oMenu;
                        if ((oMenu = oChild.Menu) != null)
                        {
                            if ((uint)oMenu.Handle() == oEvent.wParam)
                            {
                                // Get MDI Child Menu
                                return oChild.OnMenuInit(new cMenuInitEvent(new __Usual((object)oEvent), new __Usual((object)oMenu)));
                            }
                        }
                    }

                    if (this.oMenu != null && (uint)this.oMenu.Handle() == oEvent.wParam)
                    {
                        // MDIShell Menu
                        return this.OnMenuInit(new cMenuInitEvent(new __Usual((object)oEvent), new __Usual((object)this.oMenu)));
                    }

                    // External Menu
                    return OnMenuInit(new cMenuInitEvent(new __Usual((object)oEvent), new __Usual((object)null)));

                case WM_MENUSELECT:
                    // The high word of wParam holds the menu flags. A system-menu selection is
                    // reported with a null menu. After that come the context menu and the active
                    // child's menu, and the frame's menu comes last.
                    if ((HiWord(oEvent.wParam) & MF_SYSMENU) == MF_SYSMENU)
                    {
                        // MenuBar Item
                        return OnMenuSelect(new cMenuSelectEvent(new __Usual((object)oEvent), new __Usual((object)null)));
                    }

                    if (ActiveContextMenu != null)
                    {
                        // Context Menu selection
                        return OnMenuSelect(new cMenuSelectEvent(new __Usual((object)oEvent), new __Usual((object)ActiveContextMenu)));
                    }

                    oChild = GetActiveMDIChild();
                    if (oChild != null && oChild.Menu != null)
                    {
                        // MDI Child Menu
                        return oChild.OnMenuSelect(new cMenuSelectEvent(new __Usual((object)oEvent), new __Usual((object)oChild.Menu)));
                    }

                    // External Menu
                    return OnMenuSelect(new cMenuSelectEvent(new __Usual((object)oEvent), new __Usual((object)oMenu)));

                default:
                    return base.Dispatch(oEvent);
            }
        }

        public override void EnableEmbedding()
        {
            // Creates the in-place frame object only once, so repeated calls keep the first
            // instance. OnIOleInPlaceFrame_SetMenu and OnSize pass it to OLE as an IUnknown.
            if (oIOleInPlaceFrame == null)
            {
                oIOleInPlaceFrame = new cIOleInPlaceFrame(this);
            }
        }

        #endregion

        public virtual unsafe cMDIChild GetActiveMDIChild()
        {
            // WM_MDIGETACTIVE returns the active child's handle, which is mapped to its window
            // object. Callers treat null as "no active child".
            return (cMDIChild)(object)WindowObjectFromHandle(Win32.SendMessage(hWndClient, WM_MDIGETACTIVE, 0u, 0));
        }

        public override unsafe void* Handle(uint nHandle)
        {
            // Selector 4 yields the MDI client handle; any other value yields the frame's own
            // window handle.
            switch (nHandle)
            {
                case 4u:
                    return hWndClient;
                default:
                    return (void*)hWnd;
            }
        }

        public override unsafe void OffsetControls(int nDeltaX, int nDeltaY)
        {
            void* hWndControl;
            void* hWndDefer = null;
            _winRECT tRect;
            cControl oControl;

            // A zero delta in both directions returns at once, without repainting or realigning.
            if (nDeltaX == 0 && nDeltaY == 0)
            {
                return;
            }

            // Flushes pending painting before the children are moved.
            UpdateWindow();

            for (hWndControl = Win32.GetWindow((void*)hWnd, GW_CHILD); hWndControl != null; hWndControl = Win32.GetWindow(hWndControl, GW_HWNDNEXT))
            {
                // The MDI client has no object check and is always moved. Other children are
                // skipped when they have no object or are the toolbar or status bar.
                if (hWndControl != hWndClient)
                {
                    oControl = (cControl)(object)WindowObjectFromHandle((IntPtr)hWndControl);
                    if (oControl == null || (object)oControl == ActiveToolbar || (object)oControl == oStatusBar)
                    {
                        continue;
                    }
                }

                Win32.GetWindowRect(hWndControl, &tRect);
                // Only the top-left corner is mapped (one point), because SWP_NOSIZE keeps each
                // size. For example, a control at (10,40) with nDeltaY 20 goes to (10,60).
                Win32.MapWindowPoints(null, (void*)hWnd, (_winPOINT*)&tRect, 1);

                if (hWndDefer == null)
                {
                    // The deferred-position block is opened lazily, only once a child needs
                    // moving. All moves are applied together by EndDeferWindowPos.
                    hWndDefer = Win32.BeginDeferWindowPos(1);
                }

                hWndDefer = DeferWindowPos(hWndDefer, hWndControl, null,
                    tRect.left + nDeltaX, tRect.top + nDeltaY,
                    0, 0, SWP_NOSIZE + SWP_NOZORDER + SWP_NOACTIVATE + SWP_NOCOPYBITS + SWP_NOOWNERZORDER);
            }
            if (hWndDefer != null)
            {
                Win32.EndDeferWindowPos(hWndDefer);
            }

            // Realigns the toolbar, status bar and client after the shift.
            AlignControls();

            UpdateWindow();
        }

        #region Cet Event Methods
        public override int OnClose(cEvent oEvent)
        {
            __Array aChildren;
            uint nChildren;

            aChildren = MDIChildren;
            if ((nChildren = ALen(aChildren)) > 0)
            {
                for (uint i = 1; i <= nChildren; i++)
                {
                    cWindow oWindow = (cWindow)__Usual.ToObject(aChildren[(int)i - 1]);
                    // Each child is asked to close in MDIChildren order. A result of 1 vetoes
                    // closing the frame. A result of 2 ends pending exec-while loops and reposts
                    // WM_CLOSE, so the frame's close is retried later. Any other result moves on
                    // to the next child, and once all are done the base close runs.
                    int nStatus = oWindow.SendMessage(WM_CLOSE, 0, 0);
                    if (nStatus == 1)
                    {
                        return 0;
                    }
                    if (nStatus == 2)
                    {
                        oApplication.TerminateExecWhileEvents();
                        PostMessage(WM_CLOSE, 0, 0);
                        return 0;
                    }
                }
            }
            return base.OnClose(oEvent);
        }

        public override int OnCommand(cEvent oEvent)
        {
            cControl oControl;
            // For a control notification, lParam is the control's handle, and the control handles
            // the message alone.
            if ((oControl = (cControl)(object)WindowObjectFromHandle(oEvent.lParam)) != null)
            {
                return oControl._ProcessCommandMsg(oEvent);
            }

            if (this.ActiveContextMenu != null
                && this.ActiveContextMenu._ProcessCommandMsg(oEvent) != 0)
            {
                return 0;
            }

            cMDIChild oChild;
            oChild = this.GetActiveMDIChild();
            // When the active child has its own menu, the command is forwarded to that child
            // instead of the frame's menu. In both branches an unhandled command still reaches
            // DefFrameProc.
            if (oChild == null || oChild.Menu == null)
            {
                if (this.oMenu != null && this.oMenu._ProcessCommandMsg(oEvent) != 0)
                {
                    return 0;
                }
            }
            else
            {
                oChild.SendMessage(oEvent.uMsg, (int)oEvent.wParam, oEvent.lParam);
            }
            return _Default(oEvent);
        }

        public override unsafe int OnCreate(cEvent oEvent)
        {
            List<IntPtr> aValue = new List<IntPtr>();
            try
            {
                _winCLIENTCREATESTRUCT sCreateStruct;

                // Windows numbers the child-window entries of the window-list menu from
                // idFirstChild. The client is created with zero size and child id 3244;
                // AlignControls sizes it later.
                sCreateStruct.idFirstChild = 32769;
                hWndClient = Win32.CreateWindowEx(0, new __Psz(XSharp.Internal.CompilerServices.String2Psz("mdiclient", aValue)), IntPtr.Zero,
                    MDIS_ALLCHILDSTYLES + WS_CHILD + WS_BORDER + WS_CLIPCHILDREN + WS_CLIPSIBLINGS + WS_VISIBLE + WS_VSCROLL + WS_HSCROLL,
                    0, 0, 0, 0, (void*)hWnd, 3244,
                    (void*)Marshal.GetHINSTANCE(typeof(Classmate_Gui.Functions).Module), &sCreateStruct);
                return _Default(oEvent);
            }
            finally
            {
                // Frees the native copy of the class name, even if window creation throws.
                XSharp.Internal.CompilerServices.String2PszRelease(aValue);
            }
        }

        public override int OnDestroy(cEvent oEvent)
        {
            // Posts WM_QUIT with exit code 0, so destroying the frame ends the message loop.
            Win32.PostQuitMessage(0);
            return base.OnDestroy(oEvent);
        }

        public override unsafe int OnIOleInPlaceFrame_SetMenu(void* hMenuShared, void* hOleMenu, void* hwndActiveObject)
        {
            cMenu oMenu;
            cMDIChild oChild;
            void* hWindowMenu;
            int nResult;
            void* pOleInPlaceFrame;

            oChild = GetActiveMDIChild();
            // Chooses the active child's menu when it has one, otherwise the frame's menu. When
            // OLE supplies no shared menu, that menu's own handle is installed.
            if (oChild == null || oChild.Menu == null)
            {
                oMenu = this.oMenu;
            }
            else
            {
                oMenu = oChild.Menu;
            }

            if (oMenu == null)
            {
                hWindowMenu = null;
            }
            else
            {
                hWindowMenu = oMenu.hWindowMenu;
                if (hMenuShared == null)
                {
                    hMenuShared = oMenu.Handle();
                }
            }

            // The window-list submenu goes in lParam of WM_MDISETMENU. The refresh and DrawMenuBar
            // make the new bar visible.
            Win32.SendMessage(hWndClient, WM_MDISETMENU, hMenuShared, hWindowMenu);
            Win32.SendMessage(hWndClient, WM_MDIREFRESHMENU, 0u, 0);
            Win32.DrawMenuBar((void*)hWnd);

            // GetIUnknownForObject adds a COM reference, which the Release below balances after
            // OleSetMenuDescriptor has used it.
            pOleInPlaceFrame = (void*)Marshal.GetIUnknownForObject(oIOleInPlaceFrame);
            nResult = OleSetMenuDescriptor(hOleMenu, (void*)hWnd, hwndActiveObject, pOleInPlaceFrame, pIOleInPlaceActiveObject);
            Marshal.Release((IntPtr)pOleInPlaceFrame);

            return nResult;
        }

        public override unsafe int OnIOleInPlaceFrame_TranslateAccelerator(_winMSG* sMsg, ushort wID)
        {
            // A null message returns a failure HRESULT. Otherwise MDI system keys are handled here
            // before the base accelerator handling.
            if (sMsg == null)
            {
                return unchecked((int)0x80070057);
            }
            if (Win32.TranslateMDISysAccel(hWndClient, sMsg))
            {
                return S_OK;
            }
            else
            {
                return base.OnIOleInPlaceFrame_TranslateAccelerator(sMsg, wID);
            }
        }

        public override unsafe int OnIOleInPlaceUIWindow_SetBorderSpace(_winRECT* sBorderWidths)
        {
            void* hMDIChildActive;
            cToolbar oToolbar;
            int iDeltaX, iDeltaY, iStatusBarHeight;

            if ((object)oBorderWidths == null)
            {
                oBorderWidths = new cBoundingBox();
            }
            iStatusBarHeight = 0;
            // A null rectangle means the object gives the border space back: the hidden toolbar is
            // shown again and the stored widths return to zero. Otherwise the toolbar is hidden
            // and the new widths are stored.
            if (sBorderWidths == null)
            {
                if ((oToolbar = this.ActiveToolbar) != null && !oToolbar.IsVisible())
                {
                    if ((oToolbar.WindowStyle & CCS_BOTTOM) != CCS_BOTTOM)
                    {
                        iStatusBarHeight = oToolbar.Size.Height;
                    }
                    oToolbar.Show(SW_SHOWNORMAL);
                }
                iDeltaX = -oBorderWidths.Left;
                // Example of a release: stored top 30, top-docked toolbar 28 high, gives iDeltaY =
                // -30 + 28 = -2.
                iDeltaY = -oBorderWidths.Top + iStatusBarHeight;
                oBorderWidths.Set(0, 0, 0, 0);
            }
            else
            {
                if ((oToolbar = this.ActiveToolbar) != null && oToolbar.IsVisible())
                {
                    if ((oToolbar.WindowStyle & CCS_BOTTOM) != CCS_BOTTOM)
                    {
                        iStatusBarHeight = -oToolbar.Size.Height;
                    }
                    oToolbar.Hide();
                }
                iDeltaX = sBorderWidths->left - oBorderWidths.Left;
                // Example of a claim: stored top 0, new top 30, visible top-docked toolbar 28
                // high, gives iDeltaY = 30 - 0 - 28 = 2.
                iDeltaY = sBorderWidths->top - oBorderWidths.Top + iStatusBarHeight;
                oBorderWidths.Set(sBorderWidths->left, sBorderWidths->top, sBorderWidths->right, sBorderWidths->bottom);
            }
            if (iDeltaX != 0 || iDeltaY != 0)
            {
                // Blocks repainting of the frame while the layout changes; LockWindowUpdate(null)
                // below lifts the block.
                Win32.LockWindowUpdate((void*)hWnd);
                this.AlignControls();
                // Move the MDI children by the change in border space
                hMDIChildActive = (void*)Win32.SendMessage(hWndClient, WM_MDIGETACTIVE, 0u, 0);
                // Children are moved only when an active child exists and is not maximized. Each
                // child moves by the negative delta, so with iDeltaY 2 a child at top 100 goes to
                // 98.
                if (hMDIChildActive != null && !Win32.IsZoomed(hMDIChildActive))
                {
                    hMDIChildActive = Win32.GetWindow(hWndClient, GW_CHILD);
                    while (hMDIChildActive != null)
                    {
                        _winRECT tRect;
                        Win32.GetWindowRect(hMDIChildActive, &tRect);
                        // Only the top-left corner is mapped, into client coordinates, because
                        // SWP_NOSIZE keeps the child's size.
                        Win32.MapWindowPoints(null, hWndClient, (_winPOINT*)&tRect, 1);
                        Win32.SetWindowPos(hMDIChildActive, null,
                            tRect.left - iDeltaX,
                            tRect.top - iDeltaY,
                            0, 0, SWP_NOZORDER + SWP_NOSIZE + SWP_NOOWNERZORDER + SWP_NOACTIVATE);
                        hMDIChildActive = Win32.GetWindow(hMDIChildActive, GW_HWNDNEXT);
                    }
                }
                Win32.LockWindowUpdate(null);
            }
            return S_OK;
        }

        public override int OnMenuSelect(cMenuSelectEvent oEvent)
        {
            cMenu oMenu;
            cMenuItem oMenuItem;
            cMDIChild oChild;

            if ((oMenu = oEvent.Menu) != null)
            {
                // Refreshes the oStatusBar field from StatusBar before it is used.
                if ((oStatusBar = StatusBar) != null)
                {
                    oChild = GetActiveMDIChild();
                    // While the active child is maximized, items with MenuID of zero or less show
                    // no description. The message still reaches _Default in every case.
                    if (oChild == null || !oChild.IsZoomed() || oEvent.MenuID > 0)
                    {
                        if ((oMenuItem = oMenu.GetItemAttributes(oEvent.MenuID, oEvent.IsPosition)) != null)
                        {
                            oStatusBar.TemporaryText = oMenuItem.Description;
                        }
                    }
                }
            }
            return _Default(oEvent);
        }

        public override unsafe int OnSize(cSizeEvent oEvent)
        {
            AlignControls();     // Size the MDI client area
            // When an in-place object is active, it is given the current border rectangle through
            // ResizeBorder. The frame's IUnknown reference is released afterwards. The method
            // returns 0 without calling the base.
            if ((IntPtr)IOleInPlaceActiveObject != IntPtr.Zero)
            {
                _winRECT lpRect;
                OnIOleInPlaceUIWindow_GetBorder(&lpRect);

                void* pOleInPlaceFrame;
                pOleInPlaceFrame = (void*)Marshal.GetIUnknownForObject(oIOleInPlaceFrame);
                objIOleInPlaceActiveObject.ResizeBorder((void*)&lpRect, pOleInPlaceFrame, true);
                Marshal.Release((IntPtr)pOleInPlaceFrame);
            }
            return 0;
        }

        #endregion

        public virtual unsafe void SetActiveMDIChild(cMDIChild oChild)
        {
            // oChild must not be null; its handle is sent as wParam of WM_MDIACTIVATE to the
            // client.
            Win32.SendMessage(Handle(4u), WM_MDIACTIVATE, oChild.Handle(0u), 0);
        }

        public override unsafe bool Show(int nShowState)
        {
            // Layout runs before the window is shown. Only SW_SHOWNORMAL also brings the frame to
            // the foreground and gives it focus. The result is always true, whatever the base Show
            // returns.
            AlignControls();

            base.Show(nShowState);
            if (nShowState == SW_SHOWNORMAL)
            {
                Win32.SetForegroundWindow((void*)hWnd);
                Win32.SetFocus((void*)hWnd);
            }
            return true;
        }

        public virtual unsafe bool TileChildWindows(int nFlags)
        {
            // nFlags is passed unchanged as wParam of WM_MDITILE; the result is true when the
            // client returns nonzero.
            return Win32.SendMessage(hWndClient, WM_MDITILE, (uint)nFlags, 0) != 0;
        }
        #endregion
    }
}
