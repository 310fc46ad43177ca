/*
 * Decodes list box drag notifications. The notify code tells which mouse button is dragging, and
 * lParam points to the drag list structure that holds the drag point.
 */
using XSharp;

namespace Classmate
{
    public partial class cListBoxDragEvent : cControlItemDragEvent
    {
        private const uint DRAG_LEFTBUTTON = 128u;
        private const uint DRAG_RIGHTBUTTON = 129u;

        public override bool IsLeftButton
        {
            get
            {
                bool result = NotifyCode == DRAG_LEFTBUTTON;
                return result;
            }
        }
        public override bool IsRightButton
        {
            get
            {
                bool result = NotifyCode == DRAG_RIGHTBUTTON;
                return result;
            }
        }
        /// <summary>
        /// drag start position (in parent coordinates)
        /// </summary>
        public override cPoint Position
        {
            get
            {
                unsafe
                {
                    // lParam is read as a pointer to the drag list notification, so Position is
                    // only meaningful while that structure is still valid during message handling.
                    var pDraglist = (_winNM_DDLISTBOX*)this.lParam;
                    return new cPoint(pDraglist->ptDrag.x, pDraglist->ptDrag.y);
                }
            }
        }

    }
}
