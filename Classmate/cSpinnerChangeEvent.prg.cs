/*
 * IsChanging is true when the stored message is WM_NOTIFY, and false for any other message.
 */
using XSharp;

namespace Classmate
{
    public partial class cSpinnerChangeEvent : cControlEvent
    {
        private const uint WM_NOTIFY = 0x004E;

        public virtual bool IsChanging
        {
            get
            {
                bool result = uMsg == WM_NOTIFY;
                return result;
            }
        }
    }
}
