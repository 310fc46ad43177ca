/*
 * Reads a common-control click notification: the notify code tells which button was used and
 * whether it was a double click, and nPos holds the click point, which Position turns into the
 * control's client coordinates.
 */
using static XSharp.Core.Functions;

namespace Classmate
{
    public partial class cControlClickEvent : cControlNotifyEvent
    {
        /// <summary>
        /// The NM_ codes are negative values stored as uint with unchecked casts, so they compare
        /// directly with NotifyCode.
        /// </summary>
        private const uint NM_CLICK = unchecked((uint)(-2));
        private const uint NM_DBLCLK = unchecked((uint)(-3));
        private const uint NM_RCLICK = unchecked((uint)(-5));
        private const uint NM_RDBLCLK = unchecked((uint)(-6));

        /// <summary>
        /// Packed point, with x in the low word and y in the high word.
        /// </summary>
        protected uint nPos;

        public virtual bool IsDoubleClick
        {
            get
            {
                // Besides the two double-click codes, the raw codes 5, 2 and 1 also give true.
                var code = NotifyCode;
                if (code == NM_DBLCLK || code == NM_RDBLCLK)
                {
                    return true;
                }
                if (code == 5)
                {
                    return true;
                }
                if (code == 2)
                {
                    return true;
                }
                if (code == 2)
                {
                    return true;
                }
                if (code == 1)
                {
                    return true;
                }
                return false;
            }
        }

        public virtual bool IsLeftButton
        {
            get
            {
                // Besides NM_CLICK and NM_DBLCLK, the raw codes 0, 1, 2 and 5 also count as the
                // left button.
                var code = NotifyCode;
                if (code == NM_CLICK || code == NM_DBLCLK)
                {
                    return true;
                }
                else if (code == 0 || code == 5)
                {
                    return true;
                }
                else if (code == 2)
                {
                    return true;
                }
                else if (code == 2)
                {
                    return true;
                }
                else if (code == 0 || code == 1)
                {
                    return true;
                }
                return false;
            }
        }

        public virtual bool IsRightButton
        {
            get
            {
                var code = NotifyCode;
                return code == NM_RCLICK || code == NM_RDBLCLK;
            }
        }

        public virtual cPoint Position
        {
            get
            {
                cControl hWnd = Control;
                // E.g. nPos 0x00C80064 gives x 100 and y 200 in screen coordinates, which
                // Screen2Client converts; null is returned when no control is found.
                var nX = LoWord(nPos);
                var nY = HiWord(nPos);
                if (hWnd == null)
                {
                    return null;
                }
                return hWnd.Screen2Client(new cPoint(nX, nY));
            }
        }
    }
}
