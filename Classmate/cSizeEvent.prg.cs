using System;
using XSharp;

namespace Classmate
{
    public partial class cSizeEvent : cEvent
    {
        /// <summary>
        /// Height of the Windows client area.
        /// </summary>
        public virtual Int32 Height
        {
            // For WM_SIZE, the high word of lParam is the new client height and the low word the
            // width, both unsigned 16-bit values.
            get
            {
                Int32 result = XSharp.Core.Functions.HiWord((uint)lParam);
                return result;
            }
        }
        /// <summary>
        /// Width of the Windows client area.
        /// </summary>
        public virtual Int32 Width
        {
            get
            {
                Int32 result = XSharp.Core.Functions.LoWord((uint)lParam);
                return result;
            }
        }

    }
}
