/*
 * Reports list view item selection notifications: whether the item is about to change or has
 * changed, and which item is involved.
 */
using XSharp;

namespace Classmate
{
    public partial class cListViewItemSelectEvent : cControlNotifyEvent
    {
        private const uint LVN_FIRST = unchecked((uint)-100);
        private const uint LVN_ITEMCHANGING = LVN_FIRST - 0;
        private const uint LVN_ITEMCHANGED = LVN_FIRST - 1;

        /// <summary>
        /// which Itemobject is involved?
        /// </summary>
        public virtual cListViewItem Item
        {
            get
            {
                unsafe
                {
                    // Unlike cListViewItemChangeEvent, lParam is always read as NM_LISTVIEW. The
                    // owning control must be a cListView, and its GetItem resolves the index.
                    var pLV = (VO._winNM_LISTVIEW*)this.lParam;
                    var oLVI = (cListView)Control;
                    return oLVI.GetItem((uint)pLV->iItem);
                }
            }
        }
        /// <summary>
        /// is an item changed?
        /// </summary>
        public virtual bool ItemChanged
        {
            get
            {
                bool result = NotifyCode == LVN_ITEMCHANGED;
                return result;
            }
        }
        /// <summary>
        /// is an item changing?
        /// </summary>
        public virtual bool ItemChanging
        {
            get
            {
                // Any notify code other than these two leaves both flags false.
                bool result = NotifyCode == LVN_ITEMCHANGING;
                return result;
            }
        }

    }
}
