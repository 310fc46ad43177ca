/*
 * Reads an animation control's change notification; the high word of wParam holds the code, which
 * is matched against the start and stop values.
 */
using static XSharp.Core.Functions;

namespace Classmate
{
    public partial class cAnimationChangeEvent : cControlEvent
    {
        private const int ACN_START = 1;
        private const int ACN_STOP = 2;

        public virtual bool IsEnding
        {
            get
            {
                return HiWord(wParam) == ACN_STOP;
            }
        }

        public virtual bool IsStarting
        {
            get
            {
                return HiWord(wParam) == ACN_START;
            }
        }
    }
}
