/*
 * Reads the begin-drag notifications of tree views and list views: the notify code gives the mouse
 * button, and the drag point comes from the notification structure that lParam points to.
 */
namespace Classmate
{
    public unsafe partial class cControlItemDragEvent : cControlNotifyEvent
    {
        /// <summary>
        /// Negative notification codes held as uint through unchecked casts so they compare
        /// directly with NotifyCode.
        /// </summary>
        private const uint LVN_BEGINDRAG = unchecked((uint)(-109));
        private const uint LVN_BEGINRDRAG = unchecked((uint)(-111));
        private const uint TVN_BEGINDRAG = unchecked((uint)(-407));
        private const uint TVN_BEGINRDRAG = unchecked((uint)(-408));

        public virtual bool IsLeftButton
        {
            get
            {
                var code = NotifyCode;
                return code == TVN_BEGINDRAG || code == LVN_BEGINDRAG;
            }
        }

        public virtual bool IsRightButton
        {
            get
            {
                var code = NotifyCode;
                return code == TVN_BEGINRDRAG || code == LVN_BEGINRDRAG;
            }
        }

        public virtual cPoint Position
        {
            get
            {
                var code = NotifyCode;
                if (code == TVN_BEGINDRAG || code == TVN_BEGINRDRAG)
                {
                    // Tree-view codes carry an NM_TREEVIEW whose ptDrag holds the point; every
                    // other code is read as an NM_LISTVIEW using its ptAction.
                    VO._winNM_TREEVIEW* pTreeView = (VO._winNM_TREEVIEW*)lParam;
                    return new cPoint(pTreeView->ptDrag.x, pTreeView->ptDrag.y);
                }
                // LISTVIEW and RBN
                VO._winNM_LISTVIEW* pListView = (VO._winNM_LISTVIEW*)lParam;
                return new cPoint(pListView->ptAction.x, pListView->ptAction.y);
            }
        }
    }
}
