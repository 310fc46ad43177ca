/*
 * Wraps a Windows child control: it holds the control ID, an unmanaged tooltip string and the
 * window procedure it replaced, and moves messages between itself and its parent. Messages it does
 * not handle go through _Default, which calls the stored earlier procedure when there is one.
 * Command, scroll and color messages are passed to the parent's default handling unless a
 * background brush answers them. _AutoAlign places the control inside the parent's canvas, and its
 * edge modes shrink that shared canvas. Destroy puts the earlier procedure back and frees the
 * tooltip string before the base class ends the window.
 */
using System;
using XSharp;
using static XSharp.RT.Functions;
using static VOWin32APILibrary.Functions;

namespace Classmate
{
    /// <exclude />
    public unsafe partial class cControl : cWindow
    {
        /// <summary>
        /// Values matched against AlignMode in _AutoAlign; a value matching none of them leaves the
        /// position unchanged but still calls UpdateWindow.
        /// </summary>
        private const int ALIGN_NO = 0;
        private const int ALIGN_WEST = 1;
        private const int ALIGN_NORTH = 2;
        private const int ALIGN_EAST = 3;
        private const int ALIGN_SOUTH = 5;
        private const int ALIGN_FILL = 6;
        private const int ALIGN_WIDTH = 7;
        private const int ALIGN_HEIGHT = 8;
        private const int ALIGN_WEST_EDGE = 9;
        private const int ALIGN_NORTH_EDGE = 10;
        private const int ALIGN_EAST_EDGE = 11;
        private const int ALIGN_SOUTH_EDGE = 12;
        private const int GWL_WNDPROC = -4;
        private const uint WM_DESTROY = 2;

        protected int nID;
        /// <summary>
        /// The window procedure that was in place before this control's own; when non-null,
        /// _Default forwards to it and Destroy restores it.
        /// </summary>
        protected void* pWinProc;
        /// <summary>
        /// Unmanaged copy of the tooltip text, owned by this object; it is freed when replaced or
        /// cleared and in Destroy, and is null when no tooltip is set.
        /// </summary>
        protected void* pToolTipText;
        protected _cControlProcDelegate delProc;

        public virtual int ControlID
        {
            get
            {
                return nID;
            }
        }

        public virtual string ToolTipText
        {
            get
            {
                return Psz2String(new __Psz((IntPtr)pToolTipText));
            }
            set
            {
                cToolTip oToolTip;
                string cToolTipText = value;
                // delete prev tooltip str
                if (pToolTipText != null)
                {
                    MemFree((IntPtr)pToolTipText);   // free pszToolTipText prev alloc
                    pToolTipText = null;
                    // An empty value after a non-empty one removes the tool from the parent's
                    // tooltip; an empty value with no previous text does nothing.
                    if (Empty(cToolTipText))
                    {
                        // delete tool
                        if ((oToolTip = oParent.ToolTip) != null)
                        {
                            oToolTip.DelTool(this);
                        }
                    }
                }
                if (!Empty(cToolTipText))
                {
                    pToolTipText = (void*)StringAlloc(cToolTipText);
                    // EnableToolTips(true) returns the parent's tooltip object, and the tool is
                    // only registered when that object is not null.
                    if ((oToolTip = oParent.EnableToolTips(true)) != null)
                    {
                        oToolTip.AddTool(this);
                    }
                }
            }
        }

        public override cBoundingBox WindowArea
        {
            get
            {
                VO._winRECT rect;
                void* pParent;
                // GetWindowRect gives screen coordinates; MapWindowPoints with a null source
                // converts both corners into the parent's client coordinates, while a window
                // without a parent keeps screen coordinates.
                GetWindowRect((void*)hWnd, &rect);
                if ((pParent = GetParent((void*)hWnd)) != null)
                {
                    MapWindowPoints(null, pParent, (VO._winPOINT*)&rect, 2);
                }
                cBoundingBox oBBox = new cBoundingBox();
                oBBox.GetRect(&rect);
                return oBBox;
            }
        }

        public override bool _AutoAlign(cBoundingBox oCanvasArea)
        {
            if (AlignMode == ALIGN_NO)
            {
                return true;
            }
            // The edge modes below change the canvas object itself, so a caller that reuses it for
            // the next control gets only the remaining space.
            if (oCanvasArea == null)
            {
                oCanvasArea = oParent.CanvasArea;
            }
            cDimension oSize = this.Size;
            cBoundingBox oBBox;
            switch (AlignMode)
            {
                // Side modes move the control flush against one canvas side and keep its size;
                // e.g. canvas Left 5 with control Left 20 and Right 120 gives Right 105 and Left
                // 5.
                case ALIGN_WEST:
                    oBBox = this.WindowArea;
                    oBBox.Right += oCanvasArea.Left - oBBox.Left;
                    oBBox.Left = oCanvasArea.Left;
                    this.WindowArea = oBBox;
                    break;
                case ALIGN_NORTH:
                    oBBox = this.WindowArea;
                    oBBox.Bottom += oCanvasArea.Top - oBBox.Top;
                    oBBox.Top = oCanvasArea.Top;
                    this.WindowArea = oBBox;
                    break;
                case ALIGN_EAST:
                    oBBox = this.WindowArea;
                    oBBox.Left += oCanvasArea.Right - oBBox.Right;
                    oBBox.Right = oCanvasArea.Right;
                    this.WindowArea = oBBox;
                    break;
                case ALIGN_SOUTH:
                    oBBox = this.WindowArea;
                    oBBox.Top += oCanvasArea.Bottom - oBBox.Bottom;
                    oBBox.Bottom = oCanvasArea.Bottom;
                    this.WindowArea = oBBox;
                    break;
                // Assigns the canvas object itself, not a clone.
                case ALIGN_FILL:
                    this.WindowArea = oCanvasArea;
                    break;
                // Takes the canvas left and right but keeps the control's own top and bottom;
                // ALIGN_HEIGHT does the reverse.
                case ALIGN_WIDTH:
                    oBBox = (cBoundingBox)oCanvasArea.Clone();
                    cBoundingBox oBBoxSizeable = this.WindowArea;
                    oBBox.Top = oBBoxSizeable.Top;
                    oBBox.Bottom = oBBoxSizeable.Bottom;
                    this.WindowArea = oBBox;
                    break;
                case ALIGN_HEIGHT:
                    oBBox = (cBoundingBox)oCanvasArea.Clone();
                    cBoundingBox oBBoxSizeable2 = this.WindowArea;
                    oBBox.Left = oBBoxSizeable2.Left;
                    oBBox.Right = oBBoxSizeable2.Right;
                    this.WindowArea = oBBox;
                    break;
                // determine how it must be aligned:
                case ALIGN_WEST_EDGE:
                    // The edge modes dock the control at its current size against one side and cut
                    // that strip plus one pixel from the canvas; e.g. canvas Left 0 and width 80
                    // give the control Left 0 and Right 80, and the canvas then starts at 81.
                    oBBox = (cBoundingBox)oCanvasArea.Clone();
                    oBBox.Right = oBBox.Left + oSize.Width;
                    oCanvasArea.Left = oBBox.Right + 1;
                    this.WindowArea = oBBox;
                    break;
                case ALIGN_NORTH_EDGE:
                    oBBox = (cBoundingBox)oCanvasArea.Clone();
                    oBBox.Bottom = oBBox.Top + oSize.Height;
                    oCanvasArea.Top = oBBox.Bottom + 1;
                    this.WindowArea = oBBox;
                    break;
                case ALIGN_EAST_EDGE:
                    oBBox = (cBoundingBox)oCanvasArea.Clone();
                    oBBox.Left = oBBox.Right - oSize.Width;
                    oCanvasArea.Right = oBBox.Left - 1;
                    this.WindowArea = oBBox;
                    break;
                case ALIGN_SOUTH_EDGE:
                    oBBox = (cBoundingBox)oCanvasArea.Clone();
                    oBBox.Top = oBBox.Bottom - oSize.Height;
                    oCanvasArea.Bottom = oBBox.Top - 1;
                    this.WindowArea = oBBox;
                    break;
            }
            this.UpdateWindow();
            return true;
        }

        public override int _Default(cEvent oEvent)
        {
            // When the control was subclassed, unhandled messages go to the replaced procedure
            // through CallWindowProc instead of the base default.
            if (pWinProc != null)
            {
                return CallWindowProc(pWinProc, oEvent.hWnd, oEvent.uMsg, oEvent.wParam, oEvent.lParam);
            }
            return base._Default(oEvent);
        }

        public virtual int _ProcessColorMsg(cEvent oEvent)
        {
            if (oBkGndColor != null)
            {
                // wParam is used as the device context whose background color is set.
                SetBkColor(oEvent.wParam, oBkGndColor.ColorRef);
            }
            if (oBkGndBrush == null)
            {
                return oParent._Default(oEvent);
            }
            else
            {
                // Returning the brush handle lets Windows paint the background with it; without a
                // brush, the parent's default answer is returned.
                return (int)oBkGndBrush.Handle();
            }
        }

        public virtual int _ProcessCommandMsg(cEvent oEvent)
        {
            return oParent._Default(oEvent);
        }

        public virtual int _ProcessScrollMsg(cEvent oEvent)
        {
            return oParent._Default(oEvent);
        }

        public override bool Destroy()
        {
            if (pWinProc != null)
            {
                // The earlier procedure is reinstalled so that the window stops calling this
                // object's procedure.
                SetWindowLong((void*)hWnd, GWL_WNDPROC, pWinProc);
            }
            if (pToolTipText != null)
            {
                MemFree((IntPtr)pToolTipText);   // free pszToolTipText prev allocation
            }
            // Both pointers are cleared, so a repeated Destroy neither restores the procedure nor
            // frees the string again.
            pWinProc = null;
            pToolTipText = null;
            return base.Destroy();
        }

        public override bool EndWindow()
        {
            // The handle is copied before OnDestroy runs, so the later check and DestroyWindow use
            // the handle as it was on entry.
            void* hWindow = (void*)hWnd;
            cEvent evNothing;
            // A made-up WM_DESTROY event lets OnDestroy release resources before the window is
            // actually destroyed.
            evNothing = new cEvent();
            evNothing.hWnd = (void*)hWnd;
            evNothing.uMsg = WM_DESTROY;
            evNothing.oWindow = this;
            this.OnDestroy(evNothing);   // release window resources
            // IsWindow skips DestroyWindow when the handle is no longer valid; the result is true
            // either way.
            if (IsWindow(hWindow))
            {
                DestroyWindow(hWindow);
            }
            return true;
        }

        public override int OnCommand(cEvent oEvent)
        {
            cControl oControl;
            // For a command message, lParam holds the sending child's handle; when it maps to a
            // wrapper object, that control handles the command, and otherwise _Default does.
            if ((oControl = (cControl)Classmate_Gui.Functions.WindowObjectFromHandle(oEvent.lParam)) != null)
            {
                return oControl._ProcessCommandMsg(oEvent);
            }
            return this._Default(oEvent);
        }

        public override int OnContextMenu(cEvent oEvent)
        {
            return this._Default(oEvent);
        }

        public virtual int OnOwnerDraw_DrawItem(cEvent oEvent)
        {
            return 0;
        }

        public virtual int OnOwnerDraw_MeasureItem(cEvent oEvent)
        {
            return 0;
        }

        public override int OnPaint(cEvent oEvent)
        {
            return this._Default(oEvent);
        }

        public override int OnSize(cSizeEvent oEvent)
        {
            return this._Default(oEvent);
        }
    }
}
