/*
 * Decodes horizontal and vertical scroll messages, both for scroll bar controls and for a window's
 * own scroll bars. IsWindowScroll, read from lParam, decides whether Control returns one of the
 * window's scroll bar objects or the control found by the base class.
 */
using System;
using XSharp;

namespace Classmate
{
    public partial class cScrollBarChangeEvent : cControlEvent
    {
        private const uint WM_HSCROLL = 0x0114;
        private const uint WM_VSCROLL = 0x0115;

        /// <summary>
        /// internal use only
        /// </summary>
        protected Int32 nToPos;
        public override cControl Control
        {
            get
            {
                // A zero lParam means no control handle came with the message. The window's
                // vertical bar is then returned for WM_VSCROLL, and the horizontal bar for
                // anything else.
                if (IsWindowScroll)
                {
                    if (uMsg == WM_VSCROLL)
                    {
                        return oWindow.WindowVerticalScrollBar;
                    }
                    return oWindow.WindowHorizontalScrollBar;
                }
                return base.Control;
            }
        }
        /// <summary>
        /// Is this a horizontal scroll bar?
        /// </summary>
        public virtual bool IsHorizontalScroll
        {
            get
            {
                bool result = uMsg == WM_HSCROLL;
                return result;
            }
        }
        /// <summary>
        /// Is this a vertical scroll bar?
        /// </summary>
        public virtual bool IsVerticalScroll
        {
            get
            {
                bool result = uMsg == WM_VSCROLL;
                return result;
            }
        }
        /// <summary>
        /// Is it a window scroll bar?
        /// </summary>
        public virtual bool IsWindowScroll
        {
            get
            {
                bool result = lParam == 0;
                return result;
            }
        }
        public virtual Int32 ToPosition
        {
            get
            {
                return nToPos;
            }
        }
        public virtual Int32 Type
        {
            get
            {
                // The low word of wParam holds the scroll request code; the high word, which
                // carries thumb positions, is ignored here.
                Int32 result = XSharp.Core.Functions.LoWord(wParam);
                return result;
            }
        }
    }
}
