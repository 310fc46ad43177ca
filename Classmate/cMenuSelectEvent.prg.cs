/*
 * Decodes a menu selection message: the low word of wParam is the item's ID or position, and the
 * high word holds menu flags.
 */
using XSharp;

namespace Classmate
{
    public partial class cMenuSelectEvent : cEvent
    {
        private const uint MF_POPUP = 0x0010;

        protected cMenu oMenu;
        /// <summary>
        /// is the menu selected identified by position?
        /// </summary>
        public virtual bool IsPosition
        {
            get
            {
                // wParam 0x00100005 has MF_POPUP in its high word, so IsPosition is true and
                // MenuID 5 is a position rather than a command ID.
                bool result = (XSharp.Core.Functions.HiWord(wParam) & MF_POPUP) == MF_POPUP;
                return result;
            }
        }
        public virtual cMenu Menu
        {
            get
            {
                cMenu result = oMenu;
                return result;
            }
        }
        /// <summary>
        /// Menu ID (or position) selected
        /// </summary>
        public virtual uint MenuID
        {
            get
            {
                uint result = XSharp.Core.Functions.LoWord(wParam);
                return result;
            }
        }

    }
}
