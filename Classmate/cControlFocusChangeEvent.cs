/*
 * Reports whether a control gained focus, as held in the lGotFocus field.
 */
namespace Classmate
{
    public partial class cControlFocusChangeEvent : cControlNotifyEvent
    {
        protected bool lGotFocus;

        public virtual bool GotFocus
        {
            get
            {
                return lGotFocus;
            }
        }
    }
}
