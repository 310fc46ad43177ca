using XSharp;

namespace Classmate
{
    public partial class cTreeViewSelectionChangeEvent : cControlNotifyEvent
    {
        private const uint TVN_FIRST = unchecked((uint)-400);
        private const uint TVN_SELCHANGING = TVN_FIRST - 1;

        /// <summary>
        /// Is the selecteditem about to change?
        /// </summary>
        public virtual bool IsChanging
        {
            get
            {
                bool result = NotifyCode == TVN_SELCHANGING;
                return result;
            }
        }
        /// <summary>
        /// new item that is going to be selected
        /// </summary>
        public virtual cTreeViewItem NewItem
        {
            get
            {
                // itemNew is the item gaining selection and itemOld the one losing it. Both come
                // from the same notify structure in lParam.
                unsafe
                {
                    var pTree = (VO._winNM_TREEVIEW*)this.lParam;
                    var oTvi = (cTreeView)Control;
                    return oTvi._GetItemFromHandle(pTree->itemNew.hItem);
                }
            }
        }
        /// <summary>
        /// item that is going to be deselected
        /// </summary>
        public virtual cTreeViewItem OldItem
        {
            get
            {
                unsafe
                {
                    var pTree = (VO._winNM_TREEVIEW*)this.lParam;
                    var oTvi = (cTreeView)Control;
                    return oTvi._GetItemFromHandle(pTree->itemOld.hItem);
                }
            }
        }

    }
}
