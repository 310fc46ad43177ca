/*
 * Keeps a managed copy of one rebar band and translates it to and from the native REBARBANDINFO
 * structure, using the fMask bits to decide which fields count. Reading clears or nulls every
 * member whose mask bit is absent, while writing sets a mask bit only for members that hold a
 * usable value. A custom control base routes command messages to a child control, the active
 * context menu or the menu, records focus changes, paints through OnDraw and realigns its controls
 * when restored or maximized.
 */
using System;
using XSharp;
using static XSharp.RT.Functions;
using static Classmate_Gui.Functions;
using static Classmate_Function.Functions;
using static VOWin32APILibrary.WinAPI;

namespace Classmate
{
    /// <summary>
    /// Null colors, window, bitmap and sizes mean "not specified", and zero or non-positive widths
    /// are treated the same way when writing.
    /// </summary>
    public class cCoolBarBandInfo
    {
        public int ID;

        public string Caption;

        public int Style;

        public cBitmap BackgroundBitmap;

        public int ImageIndex;

        public cColor TextColor;

        public cColor BackgroundColor;

        public cWindow Window;

        public cDimension InitialSize;

        public cDimension MinSize;

        public cDimension MaxSize;

        public int SizeIntegral;

        public int IdealWidth;


        /// <summary>
        /// Caption is always null at this point, so it becomes the empty string, which keeps the
        /// StringAlloc call and the cch length in _SetRebarBandInfo well defined.
        /// </summary>
        public cCoolBarBandInfo()
        {
            Caption = Caption ?? "";
        }

        /*
          Properties to be used by cCoolBar Class.
        */
        public virtual unsafe void _GetRebarBandInfo(VO._winREBARBANDINFO* sInfo)
        {
            // if ID is specified
            if ((sInfo->fMask & RBBIM_ID) == RBBIM_ID)
                ID = (int)sInfo->wID;
            else
                ID = 0;

            // if Caption is specified
            if ((sInfo->fMask & RBBIM_TEXT) == RBBIM_TEXT)
                Caption = Psz2String(sInfo->lpText);
            else
                Caption = "";

            // if Style is specified
            if ((sInfo->fMask & RBBIM_STYLE) == RBBIM_STYLE)
                Style = (int)sInfo->fStyle;
            else
                Style = 0;

            // if ImageIndex is specified
            if ((sInfo->fMask & RBBIM_IMAGE) == RBBIM_IMAGE)
                ImageIndex = sInfo->iImage;
            else
                ImageIndex = 0;

            // if Color is specified
            if ((sInfo->fMask & RBBIM_COLORS) == RBBIM_COLORS)
            {
                // Each color object is built with no arguments and then given the native COLORREF,
                // so a band read with RBBIM_COLORS always gets both a text and a background color.
                TextColor = new cColor(new __Usual[0]);
                TextColor.ColorRef = sInfo->clrFore;
                BackgroundColor = new cColor(new __Usual[0]);
                BackgroundColor.ColorRef = sInfo->clrBack;
            }
            else
            {
                TextColor = null;
                BackgroundColor = null;
            }

            // if Window is specified
            if ((sInfo->fMask & RBBIM_CHILD) == RBBIM_CHILD)
            {
                // A zero child handle gives a null Window even when RBBIM_CHILD is set.
                if ((IntPtr)sInfo->hwndChild != IntPtr.Zero)
                    Window = WindowObjectFromHandle((IntPtr)sInfo->hwndChild);
                else
                    Window = null;
            }
            else
            {
                Window = null;
            }

            // if Size is specified
            if ((sInfo->fMask & RBBIM_SIZE) == RBBIM_SIZE)
                InitialSize = new cDimension(new __Usual[] { (__Usual)sInfo->cx, (__Usual)sInfo->cyChild });
            else
                InitialSize = null;

            // if MinSize is specified
            if ((sInfo->fMask & RBBIM_CHILDSIZE) == RBBIM_CHILDSIZE)
                MinSize = new cDimension(new __Usual[] { (__Usual)sInfo->cxMinChild, (__Usual)sInfo->cyMinChild });
            else
                MinSize = null;

            // if MaxSize is specified
            if (sInfo->cyMaxChild > 0)
                MaxSize = new cDimension(new __Usual[] { (__Usual)0, (__Usual)sInfo->cyMaxChild });
            else
                MaxSize = null;

            // if IdealSize is specified
            if ((sInfo->fMask & RBBIM_IDEALSIZE) == RBBIM_IDEALSIZE)
                IdealWidth = (int)sInfo->cxIdeal;
            else
                IdealWidth = 0;

            // Read size integral
            SizeIntegral = (int)sInfo->cyIntegral;
        }

        /*
          Property to be used by cCoolBar Class.
        */
        public virtual unsafe void _SetRebarBandInfo(VO._winREBARBANDINFO* sInfo)
        {
            //information rbbim_style not for win98 !
            if (CommonControlMinorVersion() < 71)
                sInfo->cbSize = 56;
            else
                sInfo->cbSize = (uint)sizeof(VO._winREBARBANDINFO);
            // The base mask is always these five flags, and later steps OR in further flags only
            // for members that are set, so an unset member is zeroed in the structure but not
            // flagged.
            sInfo->fMask = RBBIM_STYLE | RBBIM_IMAGE | RBBIM_ID | RBBIM_TEXT | RBBIM_LPARAM;
            sInfo->fStyle = (uint)Style;
            sInfo->iImage = ImageIndex;
            sInfo->wID = (uint)ID;
            // The caption is copied into natively allocated memory and its length goes in cch.
            sInfo->lpText = StringAlloc(Caption);
            sInfo->cch = (uint)(Caption == null ? 0 : Caption.Length);
            // Read Colors
            if (TextColor == null)
            {
                sInfo->clrFore = 0;
            }
            else
            {
                // Either color being set raises RBBIM_COLORS, so if only TextColor is set the
                // background is sent as 0.
                sInfo->fMask |= RBBIM_COLORS;
                sInfo->clrFore = TextColor.ColorRef;
            }
            if (BackgroundColor == null)
            {
                sInfo->clrBack = 0;
            }
            else
            {
                sInfo->fMask |= RBBIM_COLORS;
                sInfo->clrBack = BackgroundColor.ColorRef;
            }
            // Read Child Window
            if (Window == null)
            {
                sInfo->hwndChild = (void*)IntPtr.Zero;
            }
            else
            {
                sInfo->fMask |= RBBIM_CHILD;
                // The band hosts this window's handle as its child.
                sInfo->hwndChild = Window.Handle(0u);
            }
            if ((object)MinSize == null)
            {
                sInfo->cxMinChild = 0;
                sInfo->cyMinChild = 0;
            }
            else
            {
                // MinSize supplies both the minimum child width and height under RBBIM_CHILDSIZE.
                sInfo->fMask = sInfo->fMask | RBBIM_CHILDSIZE;
                sInfo->cxMinChild = (uint)MinSize.Width;
                sInfo->cyMinChild = (uint)MinSize.Height;
            }
            if ((object)InitialSize == null)
            {
                sInfo->cx = 0;
                sInfo->cyChild = 0;
            }
            else
            {
                // A zero or negative width leaves RBBIM_SIZE off and cx at 0, yet the height is
                // still written, for example InitialSize 0x24 sends cx 0 and cyChild 24 with no
                // size flag.
                if (InitialSize.Width > 0)
                {
                    sInfo->fMask = sInfo->fMask | RBBIM_SIZE;
                    sInfo->cx = (uint)InitialSize.Width;
                }
                else
                {
                    sInfo->cx = 0;
                }
                sInfo->cyChild = (uint)InitialSize.Height;
            }
            if ((object)MaxSize == null)
            {
                sInfo->cyMaxChild = 0;
            }
            else
            {
                // Only the height of MaxSize is used and no mask bit is added; _GetRebarBandInfo
                // treats any positive cyMaxChild as a MaxSize of width 0.
                sInfo->cyMaxChild = (uint)MaxSize.Height;
            }

            // IdealWidth of 0 or less means no ideal size, so RBBIM_IDEALSIZE stays off.
            if (IdealWidth > 0)
            {
                sInfo->fMask = sInfo->fMask | RBBIM_IDEALSIZE;
                sInfo->cxIdeal = (uint)IdealWidth;
            }
            else
            {
                sInfo->cxIdeal = 0;
            }

            // Set SizeIntegral here
            sInfo->cyIntegral = (uint)SizeIntegral;
            // Read Background Bitmap
            if (BackgroundBitmap == null)
            {
                sInfo->hbmBack = (void*)IntPtr.Zero;
            }
            else
            {
                // The bitmap's handle is passed as the band background under RBBIM_BACKGROUND.
                sInfo->fMask |= RBBIM_BACKGROUND;
                sInfo->hbmBack = BackgroundBitmap.Handle();
            }
        }
    }

    public unsafe partial class cCustomControl : cControl
    {
        /// <summary>
        /// Kept current by OnFocusChange from the focus event's GotFocus flag.
        /// </summary>
        protected bool lHaveFocus;

        /// <summary>
        /// A command is first offered to the control whose handle is in lParam, then to the active
        /// context menu, then to the menu; a menu that returns nonzero has handled it and 0 is
        /// returned, otherwise the default window procedure runs.
        /// </summary>
        public override int OnCommand(cEvent oEvent)
        {
            cControl oC;
            // Command from cWindows
            if ((oC = (cControl)(object)WindowObjectFromHandle(oEvent.lParam)) != null)
                return oC._ProcessCommandMsg(oEvent);
            // Command from an assigned ContextMenu
            else if (this.ActiveContextMenu != null && this.ActiveContextMenu._ProcessCommandMsg(oEvent) != 0)
                return 0;
            // Command from an assigned Menu
            else if (this.oMenu != null && this.oMenu._ProcessCommandMsg(oEvent) != 0)
                return 0;
            return this._Default(oEvent);        // Use default window procedure
        }

        public override int OnFocusChange(cFocusChangeEvent oEvent)
        {
            // The flag is recorded before the base handler runs, so it reflects the new state
            // whatever the base does.
            this.lHaveFocus = oEvent.GotFocus;
            // Do not call default method because it sets focus back to parent
            return base.OnFocusChange(oEvent);
        }


        public override int OnMouseButtonDown(cMouseEvent oEvent)
        {
            // Taking focus before the base handler lets a click on the control give it keyboard
            // focus.
            this.SetFocus();
            return base.OnMouseButtonDown(oEvent);
        }


        public override int OnPaint(cEvent oEvent)
        {
            cHDC oDC;
            cBoundingBox oBox;
            // A fresh device context wraps the paint cycle, and OnDraw receives it with the canvas
            // area; EndPaint must follow BeginPaint, so an exception inside OnDraw would skip it.
            oDC = new cHDC(new __Usual[0]);
            oDC.BeginPaint(this);
            oBox = this.CanvasArea;
            this.OnDraw(oDC, oBox);
            oDC.EndPaint(this);
            return 0;
        }


        public override int OnSize(cSizeEvent oEvent)
        {
            // Only restore and maximize trigger AlignControls, so a minimized control keeps its
            // layout, while the default procedure runs for every size event.
            if (oEvent.wParam == SIZE_RESTORED || oEvent.wParam == SIZE_MAXIMIZED)
                this.AlignControls();
            return this._Default(oEvent);
        }

        // Default for subclassing is .T.
        public override bool SubClass()
        {
            // Returning true turns on subclassing for every custom control unless a derived class
            // overrides it.
            return true;
        }
    }
}
