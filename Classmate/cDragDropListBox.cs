/*
 * Starts a list-box drag when the mouse moves more than three pixels from where a left or right
 * button went down, with at least one item selected. OnMouseButtonDown records the press point in
 * oDragPoint, OnMouseMove checks the distance, and OnMouseButtonUp clears it. The notification
 * struct goes to the parent, and _ProcessNotifyMsg turns the two drag codes into OnControlItemDrag
 * calls. Clearing oDragPoint when the drag starts means each press starts at most one drag.
 */
using System;
using XSharp;
using VOWin32APILibrary;
using static XSharp.RT.Functions;

namespace Classmate
{
    public partial class cDragDropListBox : cListBox
    {
        /// <summary>
        /// Notification codes written into the struct's header code field and matched again in
        /// _ProcessNotifyMsg.
        /// </summary>
        private const int LBN_BEGINDRAG = 128;
        private const int LBN_BEGINRDRAG = 129;

        /// <summary>
        /// Point where a left or right button was last pressed; null when no press is pending.
        /// </summary>
        protected cPoint oDragPoint;

        public override int _ProcessNotifyMsg(cControlNotifyEvent oEvent)
        {
            switch ((int)oEvent.NotifyCode)
            {
                case LBN_BEGINDRAG:
                case LBN_BEGINRDRAG:
                    return oParent.OnControlItemDrag(new cListBoxDragEvent(oEvent));
            }

            return base._ProcessNotifyMsg(oEvent);
        }

        public override int OnMouseButtonDown(cMouseEvent oEvent)
        {
            if (oEvent.IsLeftButton || oEvent.IsRightButton)
            {
                oDragPoint = oEvent.Position;
            }

            return base.OnMouseButtonDown(oEvent);
        }

        public override int OnMouseButtonUp(cMouseEvent oEvent)
        {
            oDragPoint = null;
            return base.OnMouseButtonUp(oEvent);
        }

        public override unsafe int OnMouseMove(cMouseEvent oEvent)
        {
            cPoint oPoint;
            __Array aSelected;
            _winNM_DDLISTBOX ddmsg = default;
            // Without a recorded press, for example after a drag has already started, moves pass
            // straight to the base class.
            if (oDragPoint != null)
            {
                if (oEvent.IsLeftButton || oEvent.IsRightButton)
                {
                    oPoint = oEvent.Position;
                    aSelected = SelectedItems;
                    // Either axis alone can trigger the drag: with the press at (10,10), a move to
                    // (14,11) starts it (|4| > 3), but a move to (13,13) does not, since 3 is not
                    // greater than 3.
                    if (Abs(oPoint.X - oDragPoint.X) > 3 || Abs(oPoint.Y - oDragPoint.Y) > 3)
                    {
                        if (ALen(aSelected) > 0)
                        {
                            ddmsg.hdr.hwndFrom = (void*)(IntPtr)hWnd;
                            ddmsg.hdr.idFrom = (uint)nID;
                            // If both buttons are down, the left-button code wins.
                            ddmsg.hdr._code = (uint)(oEvent.IsLeftButton ? LBN_BEGINDRAG : LBN_BEGINRDRAG);
                            // Only the first selected index is sent, even in a multi-select box.
                            ddmsg.item = (int)aSelected[0];
                            // The struct carries the original press point, not the current mouse
                            // position.
                            ddmsg.ptDrag.x = oDragPoint.X;
                            ddmsg.ptDrag.y = oDragPoint.Y;
                            // Cleared before sending, so later moves in the same press don't start
                            // another drag.
                            oDragPoint = null;
                            // ddmsg is a stack local, so its address is valid only until this
                            // method returns.
                            oParent.SendMessage(78u, nID, (int)(&ddmsg));
                        }
                    }
                }
            }

            return base.OnMouseMove(oEvent);
        }
    }
}
