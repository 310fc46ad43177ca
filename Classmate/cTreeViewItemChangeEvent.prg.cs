/*
 * Decodes tree view notifications for item deletion and label editing, and resolves the
 * cTreeViewItem they concern through the owning cTreeView.
 */
using System;
using XSharp;

namespace Classmate
{
    public partial class cTreeViewItemChangeEvent : cControlNotifyEvent
    {
        /// <summary>
        /// TVN codes sit below TVN_FIRST, which is -400 stored as uint; for example, TVN_DELETEITEM
        /// is -409.
        /// </summary>
        private const uint TVN_FIRST = unchecked((uint)-400);
        private const uint TVN_DELETEITEM = TVN_FIRST - 9;
        private const uint TVN_BEGINLABELEDIT = TVN_FIRST - 10;
        private const uint TVN_ENDLABELEDIT = TVN_FIRST - 11;

        /// <summary>
        /// is an item being deleted?
        /// </summary>
        public virtual bool DeleteItem
        {
            get
            {
                bool result = NotifyCode == TVN_DELETEITEM;
                return result;
            }
        }
        /// <summary>
        /// is an editlabel starting?
        /// </summary>
        public virtual bool EditBeginning
        {
            get
            {
                bool result = NotifyCode == TVN_BEGINLABELEDIT;
                return result;
            }
        }
        /// <summary>
        /// is an editlabel ending?
        /// </summary>
        public virtual bool EditEnding
        {
            get
            {
                bool result = NotifyCode == TVN_ENDLABELEDIT;
                return result;
            }
        }
        /// <summary>
        /// the item that is being edited or deleted
        /// </summary>
        public virtual cTreeViewItem Item
        {
            get
            {
                unsafe
                {
                    var oTvi = (cTreeView)Control;
                    // Label edit notifications carry a TV_DISPINFO, so the item is looked up by
                    // its handle; any code other than deletion is read with that layout.
                    if (!this.DeleteItem)
                    {
                        var pTDispInfo = (VO._winTV_DISPINFO*)this.lParam;
                        return oTvi._GetItemFromHandle(pTDispInfo->item.hItem);
                    }
                    else
                    {
                        // For a deletion, the old item in the NM_TREEVIEW is used, and a fresh
                        // cTreeViewItem is built instead of doing a lookup. Its value comes from
                        // aValues at the item's lParam minus one, so lParam 3 reads aValues[2].
                        var pTree = (VO._winNM_TREEVIEW*)this.lParam;
                        cTreeViewItem oItem = new cTreeViewItem() { hItem = pTree->itemOld.hItem, VALUE = oTvi.aValues[(Int32)(pTree->itemOld.lParam - 1)] };
                        return oItem;
                    }
                }
            }
        }

    }
}
