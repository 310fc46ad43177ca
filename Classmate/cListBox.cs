/*
 * Wraps a Win32 list box, sending LB_* messages for item and selection work and forwarding its
 * command notifications to the parent as focus, selection and double-click events. Each item
 * carries an arbitrary value. The value is appended to aValues, and the item's item data holds its
 * 1-based position there, so a lookup runs item index, then item data, then aValues. Destroy saves
 * the selected indices, texts and values. While hWnd is zero, the selection getters, GetItemText,
 * GetItemTextLength and GetItemValue answer from that saved copy. Many other members return -1 or
 * false, or do nothing, when there is no window.
 */
using System;
using VOWin32APILibrary;
using XSharp;
using XSharp.RT;
using VO;
using static XSharp.RT.Functions;

namespace Classmate
{
    public partial class cListBox : cTextControl
    {
        private const uint LB_ADDSTRING = 384;
        private const uint LB_INSERTSTRING = 385;
        private const uint LB_DELETESTRING = 386;
        private const uint LB_RESETCONTENT = 388;
        private const uint LB_SETSEL = 389;
        private const uint LB_SETCURSEL = 390;
        private const uint LB_GETCURSEL = 392;
        private const uint LB_GETTEXT = 393;
        private const uint LB_GETTEXTLEN = 394;
        private const uint LB_GETCOUNT = 395;
        private const uint LB_SELECTSTRING = 396;
        private const uint LB_GETTOPINDEX = 398;
        private const uint LB_FINDSTRING = 399;
        private const uint LB_GETSELCOUNT = 400;
        private const uint LB_GETSELITEMS = 401;
        private const uint LB_SETTOPINDEX = 407;
        private const uint LB_GETITEMRECT = 408;
        private const uint LB_GETITEMDATA = 409;
        private const uint LB_SETITEMDATA = 410;
        private const uint LB_GETITEMHEIGHT = 417;
        private const uint LB_FINDSTRINGEXACT = 418;
        private const uint LB_ITEMFROMPOINT = 425;

        private const int LBN_SELCHANGE = 1;
        private const int LBN_DBLCLK = 2;
        private const int LBN_SETFOCUS = 4;
        private const int LBN_KILLFOCUS = 5;

        /// <summary>
        /// 1-based store of item values, indexed by each item's item data. Deleting an item sets
        /// its slot to NIL instead of removing it, so the positions held by other items stay valid.
        /// Only Clear shrinks it.
        /// </summary>
        protected __Array aValues;
        /// <summary>
        /// Selects the API used: LB_SETSEL and LB_GETSELCOUNT for multi-select, the
        /// LB_SETCURSEL/LB_GETCURSEL pair for single selection.
        /// </summary>
        protected bool lMultiSelect;
        /// <summary>
        /// Set to true on each selection-change notification.
        /// </summary>
        public bool Modified;
        /// <summary>
        /// Copies of the selected indices, texts and values taken by Destroy. They are matched by
        /// position, so entry n of each describes the same item.
        /// </summary>
        protected __Array aSaveSelItems;
        protected __Array aSaveSelItemsText;
        protected __Array aSaveSelItemsVal;

        public virtual string CurrentItem
        {
            get
            {
                if (lMultiSelect)
                {
                    // Multi-select boxes have no single current item.
                    return "";
                }

                var nItem = CurrentItemNo;
                return GetItemText(nItem);
            }

            set
            {
                string cText = value;
                if (lMultiSelect || hWnd == IntPtr.Zero)
                {
                    return;
                }

                // A start of -1 makes LB_SELECTSTRING search the whole list and select the first
                // item whose text begins with cText.
                SearchForString(cText, -1);
            }
        }

        public virtual int CurrentItemNo
        {
            get
            {
                if (lMultiSelect)
                {
                    return -1;
                }

                if (hWnd == IntPtr.Zero)
                {
                    // With no window, the first saved selected index stands in for the current
                    // item.
                    if (ALen(aSaveSelItems) < 1)
                    {
                        return -1;
                    }

                    return (int)aSaveSelItems[0];
                }

                // LB_GETCURSEL returns -1 when nothing is selected.
                return SendMessage(LB_GETCURSEL, 0, 0);
            }

            set
            {
                int nItem = value;
                if (lMultiSelect || hWnd == IntPtr.Zero)
                {
                    return;
                }

                SendMessage(LB_SETCURSEL, nItem, 0);
            }
        }

        public virtual __Usual CurrentItemValue
        {
            get
            {
                if (lMultiSelect)
                {
                    return __Usual._NIL;
                }

                var nItem = CurrentItemNo;
                // A -1 from CurrentItemNo becomes uint.MaxValue here. With a window that fails
                // LB_GETITEMDATA, and GetItemValue then returns NIL.
                return GetItemValue((uint)nItem);
            }

            set
            {
                __Usual uValue = value;
                int i;
                int ii;
                int nType;
                if (hWnd == IntPtr.Zero)
                {
                    return;
                }

                // Both the type and the value must match, so for example a numeric 1 never matches
                // a string "1". The first matching aValues slot wins.
                nType = (int)UsualType(uValue);
                i = 0;
                ii = (int)(ALen(aValues));
                for (var nItem = 1; nItem <= ii; nItem++)
                {
                    if ((int)UsualType(aValues[nItem - 1]) == nType && aValues[nItem - 1] == uValue)
                    {
                        i = nItem;
                        break;
                    }
                }

                if (i == 0)
                {
                    // A value that is not stored clears the current selection.
                    CurrentItemNo = -1;
                    return;
                }

                // Scans indices 0 to ALen(aValues)-1 for the item whose item data equals the
                // 1-based slot i. If aValues has grown past the item count through deletions, the
                // extra indices give -1 and never match.
                ii = ii - 1;
                for (var nItem = 0; nItem <= ii; nItem++)
                {
                    if (SendMessage(LB_GETITEMDATA, nItem, 0) == i)
                    {
                        CurrentItemNo = nItem;
                        break;
                    }
                }
            }
        }

        public virtual int ItemCount
        {
            get
            {
                if (hWnd == IntPtr.Zero)
                {
                    return -1;
                }

                return SendMessage(LB_GETCOUNT, 0, 0);
            }
        }

        public virtual int SelectedItemCount
        {
            get
            {
                if (hWnd == IntPtr.Zero)
                {
                    // Count of the selection saved by Destroy.
                    return (int)ALen(aSaveSelItems);
                }

                if (lMultiSelect)
                {
                    return SendMessage(LB_GETSELCOUNT, 0, 0);
                }

                // In single-select mode the count can only be 0 or 1.
                if (SendMessage(LB_GETCURSEL, 0, 0) != -1)
                {
                    return 1;
                }

                return 0;
            }
        }

        public virtual unsafe __Array SelectedItems
        {
            get
            {
                __Array aRetVal = __Array.__ArrayNew();
                if (hWnd == IntPtr.Zero)
                {
                    // Returns the saved array itself, not a copy.
                    return aSaveSelItems;
                }

                var nItem = SelectedItemCount;
                if (nItem < 1)
                {
                    return aRetVal;
                }

                if (!lMultiSelect)
                {
                    return new __Array(new __Usual[] { CurrentItemNo });
                }

                // LB_GETSELITEMS fills a buffer of nItem 4-byte ints with the 0-based selected
                // indices. It is freed once they are copied into aRetVal.
                var pData = (int*)(IntPtr)MemCAlloc((uint)(nItem), 4);
                if (pData == null)
                {
                    return aRetVal;
                }

                SendMessage(LB_GETSELITEMS, nItem, (void*)pData);
                for (int i = 1; i <= nItem; i++)
                {
                    AAdd(aRetVal, pData[i - 1]);
                }

                MemFree((IntPtr)pData);
                return aRetVal;
            }

            set
            {
                __Array aItems = value;
                uint nCount;
                int nItem;
                int ii;
                if (hWnd == IntPtr.Zero)
                {
                    return;
                }

                // An empty array clears the selection. Otherwise existing selections are not
                // cleared first: in multi-select mode the listed items are added, and in
                // single-select mode each call replaces the last, leaving the final index
                // selected.
                nCount = ALen(aItems);
                nItem = (int)nCount;
                if (nItem < 1)
                {
                    ClearSelection();
                    return;
                }

                for (ii = 1; ii <= nItem; ii++)
                {
                    SelectItem((int)aItems[ii - 1]);
                }
            }
        }

        public virtual __Array SelectedItemsText
        {
            get
            {
                __Array aRetVal = __Array.__ArrayNew();
                if (hWnd == IntPtr.Zero)
                {
                    return aSaveSelItemsText;
                }

                // SelectedItems returns a new array while the window exists, so its indices can be
                // replaced in place with their texts.
                aRetVal = SelectedItems;
                var nState = ALen(aRetVal);
                for (var nPos = 1u; nPos <= nState; nPos++)
                {
                    aRetVal[(int)nPos - 1] = GetItemText((int)aRetVal[(int)nPos - 1]);
                }

                return aRetVal;
            }
        }

        public virtual __Array SelectedItemsValue
        {
            get
            {
                __Array aRetVal = __Array.__ArrayNew();
                if (hWnd == IntPtr.Zero)
                {
                    return aSaveSelItemsVal;
                }

                aRetVal = SelectedItems;
                var nState = ALen(aRetVal);
                for (var nPos = 1u; nPos <= nState; nPos++)
                {
                    // Same in-place conversion as SelectedItemsText, turning indices into stored
                    // values.
                    aRetVal[(int)nPos - 1] = GetItemValue((uint)aRetVal[(int)nPos - 1]);
                }

                return aRetVal;
            }
        }

        public virtual int TopItemNo
        {
            get
            {
                return SendMessage(LB_GETTOPINDEX, 0, 0);
            }

            set
            {
                int nItem = value;
                SendMessage(LB_SETTOPINDEX, nItem, 0);
            }
        }

        public virtual int VisibleItems
        {
            get
            {
                // Subtracts each item's height from the client height, starting at the top item,
                // and counts items until the height is used up or the list ends. A partly shown
                // last item is counted. With a height of 50 and items 20 high, the area goes 50,
                // 30, 10, -10, which gives 3.
                int nTop = TopItemNo;
                int nItemCount = ItemCount;
                int nArea = CanvasArea.Height;
                int nRetVal = 0;
                while (nArea > 0 && nTop < nItemCount)
                {
                    cBoundingBox oBox = GetItemBoundingBox(nTop);
                    nArea = nArea - oBox.Height;
                    nRetVal = nRetVal + 1;
                    nTop = nTop + 1;
                }

                return nRetVal;
            }
        }

        public override int _ProcessCommandMsg(cEvent oEvent)
        {
            // The notification code is in the high word of wParam.
            int nCode = (int)XSharp.Core.Functions.HiWord(oEvent.wParam);
            switch (nCode)
            {
                case LBN_SETFOCUS:
                    {
                        return oParent.OnControlFocusChange(new cControlFocusChangeEvent(oEvent, true));
                    }

                case LBN_KILLFOCUS:
                    {
                        return oParent.OnControlFocusChange(new cControlFocusChangeEvent(oEvent, false));
                    }

                case LBN_SELCHANGE:
                    {
                        Modified = true;
                        return oParent.OnListBoxSelect(new cControlEvent(oEvent));
                    }

                case LBN_DBLCLK:
                    {
                        return oParent.OnControlClick(new cControlClickEvent(oEvent));
                    }
            }

            // Other notification codes go to the parent's default handling.
            return oParent._Default(oEvent);
        }

        public virtual unsafe int AddItem(string cItem, __Usual uRetValue)
        {
            int nResult;
            if (hWnd == IntPtr.Zero)
            {
                return -1;
            }

            // The string gets an explicit terminator, and the native copy is freed right after the
            // synchronous send.
            var source = (void*)StringAlloc($"{cItem}\0");
            nResult = SendMessage(LB_ADDSTRING, 0, source);
            MemFree((IntPtr)source);
            if (nResult != -1)
            {
                // The value is stored only once the item exists. Its item data is its new 1-based
                // position in aValues, whatever index the list box gave the item.
                AAdd(aValues, uRetValue);
                SendMessage(LB_SETITEMDATA, nResult, (int)ALen(aValues));
            }

            return nResult;
        }

        public virtual bool Clear()
        {
            if (hWnd == IntPtr.Zero)
            {
                return false;
            }

            // The values are dropped along with the items, so new items start again at aValues
            // position 1.
            ASize(aValues, 0);
            SendMessage(LB_RESETCONTENT, 0, 0);
            return true;
        }

        public virtual bool ClearSelection()
        {
            if (hWnd == IntPtr.Zero)
            {
                return false;
            }

            if (lMultiSelect)
            {
                // LB_SETSEL with FALSE and an index of -1 deselects every item.
                return SendMessage(LB_SETSEL, 0, -1) != -1;
            }

            // LB_SETCURSEL with -1 removes the single selection.
            SendMessage(LB_SETCURSEL, -1, 0);
            return true;
        }

        public virtual bool DeleteItem(uint nItem)
        {
            uint nPos;
            int nResult;
            if (hWnd == IntPtr.Zero)
            {
                return false;
            }

            // The item data must be read before LB_DELETESTRING, because afterwards nItem refers
            // to the next item. A -1 means nItem is not a valid index.
            nResult = SendMessage(LB_GETITEMDATA, (int)nItem, 0);
            nPos = (uint)nResult;
            if (nResult == -1)
            {
                return false;
            }

            if (SendMessage(LB_DELETESTRING, (int)nItem, 0) == -1)
            {
                return false;
            }

            // The slot is set to NIL rather than removed, so no other item's stored position
            // shifts.
            aValues[(int)nPos - 1] = __Usual._NIL;
            return true;
        }

        public virtual bool DeselectItem(int nItem)
        {
            if (hWnd == IntPtr.Zero)
            {
                return false;
            }

            if (lMultiSelect)
            {
                // LB_SETSEL with FALSE deselects only nItem.
                return SendMessage(LB_SETSEL, 0, nItem) != -1;
            }

            // Single-select mode ignores nItem and clears whatever is selected.
            return SendMessage(LB_SETCURSEL, -1, 0) != -1;
        }

        public override bool Destroy()
        {
            // Must run before base.Destroy, while the window still exists: these getters query the
            // live list box. The text and value getters each call SelectedItems again.
            aSaveSelItems = SelectedItems;
            aSaveSelItemsText = SelectedItemsText;
            aSaveSelItemsVal = SelectedItemsValue;
            return base.Destroy();
        }

        public virtual unsafe void DrawInsertArrow(int nAtItem)
        {
            // DrawInsert draws the insertion-point arrow for item nAtItem in this list box, on
            // behalf of the parent window.
            VOWin32APILibrary.Functions.DrawInsert(oParent.Handle(0), (void*)(IntPtr)hWnd, nAtItem);
        }

        public virtual bool FillUsing(__Array aContents)
        {
            __Usual uItem;
            __Usual uRetValue;
            __Usual uName;
            uint nPos;
            uint nContent;
            if (hWnd == IntPtr.Zero)
            {
                return false;
            }

            // Redraw is suspended around Clear and the refill, so the list is redrawn once rather
            // than once per item.
            SuspendRedraw(true);
            Clear();
            nContent = ALen(aContents);
            for (nPos = 1; nPos <= nContent; nPos++)
            {
                // An entry may be a string, an array {name, value}, or a one-element array {name}.
                // For example, {"A", {"B", 2}, {"C"}, 5} adds A with NIL, B with 2 and C with NIL.
                // The 5 is skipped because its name is not a string.
                uItem = aContents[(int)nPos - 1];
                if (IsArray(uItem))
                {
                    if (ALen((__Array)uItem) > 1)
                    {
                        uName = ((__Array)uItem)[0];
                        uRetValue = ((__Array)uItem)[1];
                    }
                    else
                    {
                        uName = ((__Array)uItem)[0];
                        uRetValue = __Usual._NIL;
                    }
                }
                else
                {
                    uName = uItem;
                    uRetValue = __Usual._NIL;
                }

                if (IsString(uName))
                {
                    AddItem((string)uName, uRetValue);
                }
            }

            SuspendRedraw(false);
            return true;
        }

        public virtual unsafe int FindString(string cFind, int nStartAt)
        {
            if (hWnd == IntPtr.Zero)
            {
                return -1;
            }

            var source = (void*)StringAlloc(cFind);
            // LB_FINDSTRING matches by case-insensitive prefix, starting after nStartAt (-1
            // searches from the top) and wrapping around. It returns the index or -1 without
            // changing the selection.
            var nResult = SendMessage(LB_FINDSTRING, nStartAt, source);
            MemFree((IntPtr)source);
            return nResult;
        }

        public virtual unsafe int FindStringExact(string cFind, int nStartAt)
        {
            if (hWnd == IntPtr.Zero)
            {
                return -1;
            }

            var source = (void*)StringAlloc(cFind);
            // Same as FindString, but the whole item text must match, case-insensitively.
            var nResult = SendMessage(LB_FINDSTRINGEXACT, nStartAt, source);
            MemFree((IntPtr)source);
            return nResult;
        }

        public virtual unsafe cBoundingBox GetItemBoundingBox(int nItem)
        {
            VO._winRECT sRect;
            cBoundingBox oRetVal;
            // LB_GETITEMRECT returns -1 for an invalid index, and then null is returned instead of
            // a box.
            if (SendMessage(LB_GETITEMRECT, nItem, (void*)&sRect) == -1)
            {
                return null;
            }

            oRetVal = new cBoundingBox();
            oRetVal.GetRect(&sRect);
            return oRetVal;
        }

        public virtual int GetItemFromPoint(cPoint oPoint)
        {
            // The point is packed into lParam with X in the low word and Y in the high word. The
            // raw result is returned: the index in the low word, with the high word nonzero when
            // the point lies outside the client area.
            return SendMessage(LB_ITEMFROMPOINT, 0, XSharp.Core.Functions.MakeLong((ushort)oPoint.X, (ushort)oPoint.Y));
        }

        public virtual int GetItemHeight()
        {
            return SendMessage(LB_GETITEMHEIGHT, 0, 0);
        }

        public virtual unsafe string GetItemText(int nItem)
        {
            uint nPos;
            int nLen;
            void* pData;
            string cRetVal;
            if (hWnd == IntPtr.Zero)
            {
                // With no window, text is known only for items that were selected when Destroy
                // ran. Others give "".
                nPos = AScan(aSaveSelItems, nItem);
                if (nPos == 0)
                {
                    return "";
                }

                return (string)aSaveSelItemsText[(int)nPos - 1];
            }

            // LB_GETTEXTLEN gives -1 for an invalid index, which lands in the empty-string branch.
            nLen = (int)GetItemTextLength(nItem);
            if (nLen < 1)
            {
                return "";
            }

            // One extra byte for the terminator that LB_GETTEXT writes. Only nLen characters are
            // copied into the string.
            pData = (void*)(IntPtr)MemAlloc((uint)(nLen + 1));
            SendMessage(LB_GETTEXT, nItem, pData);
            cRetVal = Mem2String((IntPtr)pData, (uint)nLen);
            MemFree((IntPtr)pData);
            return cRetVal;
        }

        public virtual int GetItemTextLength(int nItem)
        {
            uint nPos;
            if (hWnd == System.IntPtr.Zero)
            {
                nPos = AScan(aSaveSelItems, nItem);
                if (nPos == 0)
                {
                    // -1 for items not in the saved selection. 0 when the saved text is null.
                    return -1;
                }

                if ((string)(aSaveSelItemsText[(int)nPos - 1]) != null)
                {
                    return ((string)(aSaveSelItemsText[(int)nPos - 1])).Length;
                }

                return 0;
            }

            return SendMessage(LB_GETTEXTLEN, nItem, 0);
        }

        public virtual __Usual GetItemValue(uint nItem)
        {
            uint nPos;
            int nResult;
            if (hWnd == System.IntPtr.Zero)
            {
                nPos = AScan(aSaveSelItems, nItem);
                if (nPos == 0)
                {
                    return __Usual._NIL;
                }

                return aSaveSelItemsVal[(int)nPos - 1];
            }

            // The item data is the 1-based position in aValues that AddItem or InsertItem set. -1
            // means nItem is invalid.
            nResult = SendMessage(LB_GETITEMDATA, (int)nItem, 0);
            nPos = (uint)nResult;
            if (nResult == -1)
            {
                return __Usual._NIL;
            }

            return aValues[(int)nPos - 1];
        }

        public virtual unsafe int InsertItem(string cItem, int nPos, __Usual uRetValue)
        {
            int nResult;
            if (hWnd == System.IntPtr.Zero)
            {
                return -1;
            }

            // Positions past the end are clamped to the item count, so the item is appended.
            if (nPos > ItemCount)
            {
                nPos = ItemCount;
            }

            var source = (void*)StringAlloc($"{cItem}\0");
            nResult = SendMessage(LB_INSERTSTRING, nPos, source);
            MemFree((IntPtr)source);
            if (nResult != -1)
            {
                // The value always goes to the end of aValues. The item's place in the list
                // doesn't matter, because the link is the item data.
                AAdd(aValues, uRetValue);
                SendMessage(LB_SETITEMDATA, nResult, (int)ALen(aValues));
            }

            return nResult;
        }

        public virtual bool IsSelected(uint nItem)
        {
            if (hWnd == IntPtr.Zero)
            {
                // Membership is tested against the saved indices with no window, and against the
                // live selection otherwise.
                return AScan(aSaveSelItems, nItem) != 0;
            }

            return AScan(SelectedItems, nItem) != 0;
        }

        public virtual unsafe int SearchForString(string cItem, int nStartAt)
        {
            int nResult;
            // LB_SELECTSTRING only works for single-selection boxes, so multi-select mode returns
            // -1 without searching.
            if (lMultiSelect || hWnd == System.IntPtr.Zero)
            {
                return -1;
            }

            var source = (void*)StringAlloc($"{cItem}\0");
            // Selects the first item whose text begins with cItem, searching after nStartAt and
            // wrapping. It returns that index, or -1 when nothing matches.
            nResult = SendMessage(LB_SELECTSTRING, nStartAt, source);
            MemFree((IntPtr)source);
            return nResult;
        }

        public virtual bool SelectItem(int nItem)
        {
            if (hWnd == System.IntPtr.Zero)
            {
                return false;
            }

            if (lMultiSelect)
            {
                // In multi-select mode LB_SETSEL with TRUE adds nItem to the selection. In
                // single-select mode LB_SETCURSEL replaces it.
                return SendMessage(LB_SETSEL, 1, nItem) != -1;
            }

            return SendMessage(LB_SETCURSEL, nItem, 0) != -1;
        }
    }
}
