using XSharp;

namespace Classmate
{
    public partial class cHeaderControlItemChangeEvent : cControlNotifyEvent
    {
        /// <summary>
        /// Header notify codes count down from HDN_FIRST, which is stored as an unsigned value. For
        /// example, -300 becomes 4294966996 and HDN_ITEMCHANGED (-301) becomes 4294966995, matching
        /// NotifyCode.
        /// </summary>
        private const uint HDN_FIRST = unchecked((uint)-300);
        private const uint HDN_ITEMCHANGING = HDN_FIRST - 0;
        private const uint HDN_ITEMCHANGED = HDN_FIRST - 1;
        private const uint HDN_BEGINDRAG = HDN_FIRST - 10;
        private const uint HDN_ENDDRAG = HDN_FIRST - 11;

        /// <summary>
        /// is this a drag end action?
        /// </summary>
        public virtual bool DragEnd
        {
            get
            {
                bool result = NotifyCode == HDN_ENDDRAG;
                return result;
            }
        }
        /// <summary>
        /// is this a drag start action?
        /// </summary>
        public virtual bool DragStart
        {
            get
            {
                bool result = NotifyCode == HDN_BEGINDRAG;
                return result;
            }
        }
        /// <summary>
        /// is one of the columns changed?
        /// </summary>
        public virtual bool ItemChanged
        {
            get
            {
                bool result = NotifyCode == HDN_ITEMCHANGED;
                return result;
            }
        }
        /// <summary>
        /// is one of the columns being changed?
        /// </summary>
        public virtual bool ItemChanging
        {
            get
            {
                bool result = NotifyCode == HDN_ITEMCHANGING;
                return result;
            }
        }

    }
}
