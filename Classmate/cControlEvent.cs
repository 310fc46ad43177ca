/*
 * Finds the control that sent an event from the handle in lParam, and its ID, which is 0 when no
 * wrapper object matches that handle.
 */
namespace Classmate
{
    public partial class cControlEvent : cEvent
    {
        public virtual cControl Control
        {
            get
            {
                return Classmate_Gui.Functions.WindowObjectFromHandle(lParam);
            }
        }

        public virtual int ControlID
        {
            get
            {
                cControl oControl = Control;
                if (oControl != null)
                {
                    return oControl.ControlID;
                }
                return 0;
            }
        }
    }
}
