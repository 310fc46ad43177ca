/*
 * IsChanging is true for WM_WINDOWPOSCHANGING and false for any other message, such as the
 * after-change one.
 */
using XSharp;

namespace Classmate
{
    public partial class cWindowPosChangeEvent : cEvent
    {
        private const uint WM_WINDOWPOSCHANGING = 0x0046;

        public virtual bool IsChanging
        {
            get
            {
                bool result = uMsg == WM_WINDOWPOSCHANGING;
                return result;
            }
        }
    }
}
