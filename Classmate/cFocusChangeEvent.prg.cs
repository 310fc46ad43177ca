/*
 * Tells focus gain from focus loss: GotFocus is true only when the stored message is WM_SETFOCUS,
 * and false for any other message.
 */
using XSharp;

namespace Classmate
{
    public partial class cFocusChangeEvent : cEvent
    {
        private const uint WM_SETFOCUS = 0x0007;

        /// <summary>
        /// is the control getting focus
        /// </summary>
        public virtual bool GotFocus
        {
            get
            {
                bool result = uMsg == WM_SETFOCUS;
                return result;
            }
        }

    }
}
