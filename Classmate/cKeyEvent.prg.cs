using System.Linq;
using XSharp;

namespace Classmate
{
    public partial class cKeyEvent : cEvent
    {
        private const uint WM_CHAR = 0x0102;

        /// <summary>
        /// The virtual key code of the key.
        /// </summary>
        public virtual uint KeyCode
        {
            get
            {
                if (uMsg != WM_CHAR)
                {
                    return wParam;
                }
                else
                {
                    // Bits 16 to 23 of lParam hold the scan code. HiWord of the masked value
                    // yields it, and map type 1 turns a scan code into a virtual key.
                    return VOWin32APILibrary.Functions.MapVirtualKey((uint)XSharp.Core.Functions.HiWord((uint)(lParam & 0xff0000)), 1u);
                }
            }
        }
        /// <summary>
        /// repeat count
        /// </summary>
        public virtual uint RepeatCount
        {
            get
            {
                var result = (uint)(lParam & 0xffff);
                return result;
            }
        }
        /// <summary>
        /// does the event originat from an Alt keydown
        /// </summary>
        public virtual bool System
        {
            get
            {
                var result = (lParam & (1 << 29)) != 0;
                return result;
            }
        }

    }
}
