/*
 * Holds a colour as three separate channel values, each kept within 0 to 255, and converts to and
 * from a single packed colour reference. The channel setters mask their input. ColorRef packs the
 * channels on read and splits them on write. The constructor picks between these two forms
 * according to its arguments.
 */
using System.Runtime.CompilerServices;
using XSharp;
using XSharp.Internal;

namespace Classmate
{
    public partial class cColor
    {
        /// <summary>
        /// The blue value
        /// </summary>
        protected uint dwBlue;
        /// <summary>
        /// The green value
        /// </summary>
        protected uint dwGreen;
        /// <summary>
        /// The red value
        /// </summary>
        protected uint dwRed;
        /// <summary>
        /// determins the current blue value
        /// </summary>
        public virtual uint Blue
        {
            get
            {
                return dwBlue;
            }
            set
            {
                uint dwValue = value;
                // Only the low 8 bits are kept, so 300 is stored as 44; Green and Red mask the
                // same way.
                this.dwBlue = (uint)((uint)(dwValue) & 0xff);
            }
        }
        /// <summary>
        /// determins the current colorvalue
        /// </summary>
        public virtual uint ColorRef
        {
            get
            {
                // Packs the current channels on every read; nothing is cached, so the channel
                // setters take effect at once.
                var result = Classmate_Gui.Functions.RGB(this.dwRed, this.dwGreen, this.dwBlue);
                return result;
            }
            set
            {
                uint dwValue = value;
                // Splits a packed value in the usual 0x00BBGGRR layout: 0x00FF8040 gives red 0x40,
                // green 0x80 and blue 0xFF.
                this.dwRed = (uint)(VOWin32APILibrary.Functions.GetRValue((uint)dwValue));
                this.dwGreen = (uint)(VOWin32APILibrary.Functions.GetGValue((uint)dwValue));
                this.dwBlue = (uint)(VOWin32APILibrary.Functions.GetBValue((uint)dwValue));
            }
        }
        /// <summary>
        /// determins the current green value
        /// </summary>
        public virtual uint Green
        {
            get
            {
                return dwGreen;
            }
            set
            {
                uint dwValue = value;
                this.dwGreen = (uint)((uint)(dwValue) & 0xff);
            }
        }
        /// <summary>
        /// determins the current red value
        /// </summary>
        public virtual uint Red
        {
            get
            {
                return dwRed;
            }
            set
            {
                uint dwValue = value;
                this.dwRed = (uint)((uint)(dwValue) & 0xff);
            }
        }
        [ClipperCallingConvention(new string[] { "nRed", "nGreen", "nBlue" })]
        public cColor([CompilerGenerated] params __Usual[] args)
        {
            var tmpArgs = args ?? new __Usual[0];
            var nArgCount = tmpArgs.Length;
            __Usual nRed = nArgCount >= 1 ? tmpArgs[0] : __Usual._NIL;
            __Usual nGreen = nArgCount >= 2 ? tmpArgs[1] : __Usual._NIL;
            __Usual nBlue = nArgCount >= 3 ? tmpArgs[2] : __Usual._NIL;
            // A numeric third argument selects the channel form; otherwise a numeric first
            // argument is read as a packed colour reference. With neither, all channels stay 0.
            if (XSharp.RT.Functions.IsNumeric(nBlue))
            {
                this.Red = (uint)nRed;
                this.Green = (uint)nGreen;
                this.Blue = (uint)nBlue;
            }
            else
            {
                if (XSharp.RT.Functions.IsNumeric(nRed))
                {
                    this.ColorRef = (uint)nRed;
                }
            }
        }

    }
}
