/*
 * Decodes list view notifications about items: which change is happening, which item it concerns,
 * and whether keyboard focus moves onto or off an item. Each flag compares NotifyCode with a list
 * view code. The focus properties also read the NM_LISTVIEW structure that lParam points to. Item
 * picks the structure layout by notify code before asking the owning cListView for the item.
 * GainingFocus and LosingFocus answer for the before-change notification; GotFocus and LostFocus
 * answer for the after-change one.
 */
using XSharp;

namespace Classmate
{
    public partial class cListViewItemChangeEvent : cControlNotifyEvent
    {
        /// <summary>
        /// Codes are negative offsets below LVN_FIRST, stored wrapped as uint. -100 is 0xFFFFFF9C,
        /// so LVN_ENDLABELEDIT, -106, is 0xFFFFFF96, matching the unsigned form of NotifyCode.
        /// </summary>
        private const uint LVN_FIRST = unchecked((uint)-100);
        private const uint LVN_ITEMCHANGING = LVN_FIRST - 0;
        private const uint LVN_ITEMCHANGED = LVN_FIRST - 1;
        private const uint LVN_INSERTITEM = LVN_FIRST - 2;
        private const uint LVN_DELETEITEM = LVN_FIRST - 3;
        private const uint LVN_DELETEALLITEMS = LVN_FIRST - 4;
        private const uint LVN_BEGINLABELEDIT = LVN_FIRST - 5;
        private const uint LVN_ENDLABELEDIT = LVN_FIRST - 6;
        /// <summary>
        /// LVIF_STATE in uChanged says the state fields are valid; LVIS_FOCUSED is the focus bit
        /// within those states.
        /// </summary>
        private const uint LVIF_STATE = 0x0008;
        private const uint LVIS_FOCUSED = 0x0001;

        /// <summary>
        /// are all items deleted?
        /// </summary>
        public virtual bool DeleteAllItems
        {
            get
            {
                // Only LVN_DELETEALLITEMS counts here; single deletions report through DeleteItem
                // instead.
                bool result = NotifyCode == LVN_DELETEALLITEMS;
                return result;
            }
        }
        /// <summary>
        /// is an item being deleted?
        /// </summary>
        public virtual bool DeleteItem
        {
            get
            {
                bool result = NotifyCode == LVN_DELETEITEM;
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
                bool result = NotifyCode == LVN_BEGINLABELEDIT;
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
                // True at the end of a label edit whether it was accepted or abandoned; the notify
                // code alone does not tell them apart.
                bool result = NotifyCode == LVN_ENDLABELEDIT;
                return result;
            }
        }
        /// <summary>
        /// is a listboxitem getting focus
        /// </summary>
        public virtual bool GainingFocus
        {
            get
            {
                var result = false;
                unsafe
                {
                    // Only the before-change notification qualifies; after the change, GotFocus
                    // answers instead.
                    if (NotifyCode == LVN_ITEMCHANGING)
                    {
                        var pLV = (VO._winNM_LISTVIEW*)this.lParam;
                        // Without the state flag, the old and new states carry no meaning, so the
                        // answer is false.
                        if ((pLV->uChanged & LVIF_STATE) == LVIF_STATE)
                        {
                            // True only for a transition into focus. Old 0 and new 3 (focused plus
                            // selected) gives true. Old 1 and new 1 gives false, because the item
                            // already had focus.
                            result = ((pLV->uNewState & LVIS_FOCUSED) == LVIS_FOCUSED && !((pLV->uOldState & LVIS_FOCUSED) == LVIS_FOCUSED));
                        }
                        else
                        {
                            result = false;
                        }
                    }
                    else
                    {
                        result = false;
                    }
                }
                return result;
            }
        }
        /// <summary>
        /// is a listboxitem got focus?
        /// </summary>
        public virtual bool GotFocus
        {
            get
            {
                var result = false;
                unsafe
                {
                    // Mirrors GainingFocus for the after-change notification, with the same
                    // transition test on the same structure.
                    if (NotifyCode == LVN_ITEMCHANGED)
                    {
                        var pLV = (VO._winNM_LISTVIEW*)this.lParam;
                        if ((pLV->uChanged & LVIF_STATE) == LVIF_STATE)
                        {
                            result = (pLV->uNewState & LVIS_FOCUSED) == LVIS_FOCUSED && !((pLV->uOldState & LVIS_FOCUSED) == LVIS_FOCUSED);
                        }
                        else
                        {
                            result = false;
                        }
                    }
                    else
                    {
                        result = false;
                    }
                }
                return result;
            }
        }
        /// <summary>
        /// is a new item being inserted?
        /// </summary>
        public virtual bool InsertItem
        {
            get
            {
                bool result = NotifyCode == LVN_INSERTITEM;
                return result;
            }
        }
        /// <summary>
        /// which Itemobject is involved?
        /// </summary>
        public virtual cListViewItem Item
        {
            get
            {
                unsafe
                {
                    uint NC = NotifyCode;
                    // Control must be a cListView; the cast throws for any other control type.
                    var oLVI = (cListView)Control;
                    // Label edit notifications carry an LV_DISPINFO whose item holds the index;
                    // every other code is read as NM_LISTVIEW. An index of -1 becomes
                    // uint.MaxValue after the cast, before GetItem sees it.
                    if (NC == LVN_BEGINLABELEDIT || NC == LVN_ENDLABELEDIT)
                    {
                        var pDispInfo = (VO._winLV_DISPINFO*)this.lParam;
                        return oLVI.GetItem((uint)pDispInfo->item.iItem);
                    }
                    else
                    {
                        var pLV = (VO._winNM_LISTVIEW*)this.lParam;
                        return oLVI.GetItem((uint)pLV->iItem);
                    }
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
                // A plain code check; unlike GotFocus, it is true for any change, whether of
                // state, text or image.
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
                bool result = NotifyCode == LVN_ITEMCHANGING;
                return result;
            }
        }
        /// <summary>
        /// is a listboxitem losing focus
        /// </summary>
        public virtual bool LosingFocus
        {
            get
            {
                var result = false;
                unsafe
                {
                    // Only the before-change notification with valid state fields is examined.
                    if (NotifyCode == LVN_ITEMCHANGING)
                    {
                        var pLV = (VO._winNM_LISTVIEW*)this.lParam;
                        if ((pLV->uChanged & LVIF_STATE) == LVIF_STATE)
                        {
                            // Mirror of GainingFocus with old and new swapped: old 1 and new 0
                            // reports a loss of focus.
                            result = ((pLV->uOldState & LVIS_FOCUSED) == LVIS_FOCUSED && !((pLV->uNewState & LVIS_FOCUSED) == LVIS_FOCUSED));
                        }
                        else
                        {
                            result = false;
                        }
                    }
                    else
                    {
                        result = false;
                    }
                }
                return result;
            }
        }
        /// <summary>
        /// is a listboxitem lost focus?
        /// </summary>
        public virtual bool LostFocus
        {
            get
            {
                var result = false;
                unsafe
                {
                    // After-change counterpart of LosingFocus.
                    if (NotifyCode == LVN_ITEMCHANGED)
                    {
                        var pLV = (VO._winNM_LISTVIEW*)this.lParam;
                        if ((pLV->uChanged & LVIF_STATE) == LVIF_STATE)
                        {
                            result = ((pLV->uOldState & LVIS_FOCUSED) == LVIS_FOCUSED && !((pLV->uNewState & LVIS_FOCUSED) == LVIS_FOCUSED));
                        }
                        else
                        {
                            result = false;
                        }
                    }
                    else
                    {
                        result = false;
                    }
                }
                return result;
            }
        }

    }
}
