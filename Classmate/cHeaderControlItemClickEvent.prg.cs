using XSharp;

namespace Classmate
{
    public partial class cHeaderControlItemClickEvent : cControlNotifyEvent
    {
        /// <summary>
        /// Same negative-offset scheme as the other header codes. Code -4 is not tested here, so
        /// such a notification reports false on all three properties.
        /// </summary>
        private const uint HDN_FIRST = unchecked((uint)-300);
        private const uint HDN_ITEMCLICK = HDN_FIRST - 2;
        private const uint HDN_ITEMDBLCLICK = HDN_FIRST - 3;
        private const uint HDN_DIVIDERDBLCLICK = HDN_FIRST - 5;

        /// <summary>
        /// is this a simple click on a heading?
        /// </summary>
        public virtual bool Click
        {
            get
            {
                bool result = NotifyCode == HDN_ITEMCLICK;
                return result;
            }
        }
        /// <summary>
        /// is this a double click on a devider?
        /// </summary>
        public virtual bool DividerDoubleClick
        {
            get
            {
                bool result = NotifyCode == HDN_DIVIDERDBLCLICK;
                return result;
            }
        }
        /// <summary>
        /// is this a double click on a heading?
        /// </summary>
        public virtual bool DoubleClick
        {
            get
            {
                bool result = NotifyCode == HDN_ITEMDBLCLICK;
                return result;
            }
        }

    }
}
