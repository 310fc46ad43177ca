using XSharp;

namespace Classmate
{
    public partial class cRichEditSelectionChangeEvent : cControlNotifyEvent
    {
        /// <summary>
        /// the new selection range? Returns an empty range when the control is being reconfigured
        /// </summary>
        public virtual cSelection NewRange
        {
            get
            {
                unsafe
                {
                    var pSelChange = (VO._winselchange*)this.lParam;
                    return new cSelection((__Usual)pSelChange->chrg.cpMin, (__Usual)pSelChange->chrg.cpMax);
                }
            }
        }
    }
}
