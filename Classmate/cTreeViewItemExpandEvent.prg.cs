using XSharp;

namespace Classmate
{
    public partial class cTreeViewItemExpandEvent : cControlNotifyEvent
    {
        /// <summary>
        /// Only the before-expand code is tested; any other code reports false.
        /// </summary>
        private const uint TVN_FIRST = unchecked((uint)-400);
        private const uint TVN_ITEMEXPANDING = TVN_FIRST - 5;

        /// <summary>
        /// Is the selecteditem about to be expanded?
        /// </summary>
        public virtual bool IsExpanding
        {
            get
            {
                bool result = NotifyCode == TVN_ITEMEXPANDING;
                return result;
            }
        }
        /// <summary>
        /// the item that is being expanded or collapsed
        /// </summary>
        public virtual cTreeViewItem Item
        {
            get
            {
                unsafe
                {
                    // The expanding item is in itemNew of the tree notify structure.
                    var pTree = (VO._winNM_TREEVIEW*)this.lParam;
                    var oTvi = (cTreeView)Control;
                    return oTvi._GetItemFromHandle(pTree->itemNew.hItem);
                }
            }
        }

    }
}
