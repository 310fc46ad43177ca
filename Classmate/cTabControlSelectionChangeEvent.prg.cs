/*
 * IsChanging is true only for TCN_SELCHANGING, which is -552 stored as unsigned; any other notify
 * code, such as the after-change one, gives false.
 */
using XSharp;

namespace Classmate
{
    public partial class cTabControlSelectionChangeEvent : cControlNotifyEvent
    {
        private const uint TCN_FIRST = unchecked((uint)-550);
        private const uint TCN_SELCHANGING = TCN_FIRST - 2;

        public virtual bool IsChanging
        {
            get
            {
                bool result = NotifyCode == TCN_SELCHANGING;
                return result;
            }
        }
    }
}
