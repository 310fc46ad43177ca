using XSharp;

namespace Classmate
{
    public partial class cMoveEvent : cEvent
    {
        /// <summary>
        /// Origin of the upper left corner of the Windows client area in screen coordinates.
        /// </summary>
        public virtual cPoint Origin
        {
            get
            {
                cPoint result = new cPoint((__Usual)(int)(short)XSharp.Core.Functions.LoWord((uint)lParam), (__Usual)(int)(short)XSharp.Core.Functions.HiWord((uint)lParam));
                return result;
            }
        }
    }
}
