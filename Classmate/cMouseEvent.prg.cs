/*
 * Decodes mouse messages into button and modifier flags and a client position. The modifier flags
 * read the key state bits in wParam for any message. The button properties combine the message
 * number with those bits, and Position splits lParam into signed coordinates.
 */
using System;
using XSharp;

namespace Classmate
{
    public partial class cMouseEvent : cEvent
    {
        private const uint MK_LBUTTON = 0x0001;
        private const uint MK_RBUTTON = 0x0002;
        private const uint MK_SHIFT = 0x0004;
        private const uint MK_CONTROL = 0x0008;
        private const uint MK_MBUTTON = 0x0010;
        private const uint WM_MOUSEMOVE = 0x0200;
        private const uint WM_LBUTTONDOWN = 0x0201;
        private const uint WM_LBUTTONUP = 0x0202;
        private const uint WM_LBUTTONDBLCLK = 0x0203;
        private const uint WM_RBUTTONDOWN = 0x0204;
        private const uint WM_RBUTTONUP = 0x0205;
        private const uint WM_RBUTTONDBLCLK = 0x0206;
        private const uint WM_MBUTTONDOWN = 0x0207;
        private const uint WM_MBUTTONUP = 0x0208;
        private const uint WM_MBUTTONDBLCLK = 0x0209;

        /// <summary>
        /// the control button is pressed
        /// </summary>
        public virtual bool IsControlButton
        {
            get
            {
                // Checks only the MK_CONTROL bit of wParam and does not look at uMsg;
                // IsShiftButton works the same way with MK_SHIFT.
                bool result = (wParam & MK_CONTROL) == MK_CONTROL;
                return result;
            }
        }
        /// <summary>
        /// the left button is involved in the action
        /// </summary>
        public virtual bool IsLeftButton
        {
            get
            {
                // True for a left button down, up or double click, or for a move while the left
                // button is held. A right-button message with the left button also held gives
                // false.
                bool result = uMsg == WM_LBUTTONDBLCLK || uMsg == WM_LBUTTONDOWN || uMsg == WM_LBUTTONUP || (uMsg == WM_MOUSEMOVE && ((wParam & MK_LBUTTON) == MK_LBUTTON));
                return result;
            }
        }
        /// <summary>
        /// the middle button is involved in the action
        /// </summary>
        public virtual bool IsMiddleButton
        {
            get
            {
                // Same rule for the middle button, using MK_MBUTTON.
                bool result = uMsg == WM_MBUTTONDBLCLK || uMsg == WM_MBUTTONDOWN || uMsg == WM_MBUTTONUP || (uMsg == WM_MOUSEMOVE && ((wParam & MK_MBUTTON) == MK_MBUTTON));
                return result;
            }
        }
        /// <summary>
        /// the right button is involved in the action
        /// </summary>
        public virtual bool IsRightButton
        {
            get
            {
                // Same rule for the right button, using MK_RBUTTON.
                bool result = uMsg == WM_RBUTTONDBLCLK || uMsg == WM_RBUTTONDOWN || uMsg == WM_RBUTTONUP || (uMsg == WM_MOUSEMOVE && ((wParam & MK_RBUTTON) == MK_RBUTTON));
                return result;
            }
        }
        /// <summary>
        /// the shift button is pressed
        /// </summary>
        public virtual bool IsShiftButton
        {
            get
            {
                bool result = (wParam & MK_SHIFT) == MK_SHIFT;
                return result;
            }
        }
        /// <summary>
        /// the position in parent coordinates
        /// </summary>
        public virtual cPoint Position
        {
            get
            {
                // Each word is narrowed to Int16, so coordinates left of or above the client area
                // come out negative: lParam 0x0010FFFE gives x -2 and y 16.
                cPoint result = new cPoint((__Usual)(Int16)((Int32)((XSharp.Core.Functions.LoWord((uint)lParam) & 0xffff))), (__Usual)(Int16)((Int32)((XSharp.Core.Functions.HiWord((uint)lParam) & 0xffff))));
                return result;
            }
        }

    }
}
