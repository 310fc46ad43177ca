/*
 * Wraps an up-down control, turning base, buddy, position and range into UDM_ messages. Range uses
 * 32-bit messages when the common controls version is above 4.70 and falls back to a packed 16-bit
 * range otherwise. Position changes reported by notification and by scroll message both reach the
 * parent through OnSpinnerChange.
 */
using System.Linq;
using System;
using XSharp;
using VO;


namespace Classmate {
    public unsafe partial class cVerticalSpinner : cControl {
        private const uint UDM_SETRANGE = 0x0465;
        private const uint UDM_GETRANGE = 0x0466;
        private const uint UDM_SETPOS = 0x0467;
        private const uint UDM_GETPOS = 0x0468;
        private const uint UDM_SETBUDDY = 0x0469;
        private const uint UDM_GETBUDDY = 0x046A;
        private const uint UDM_SETBASE = 0x046D;
        private const uint UDM_GETBASE = 0x046E;
        private const uint UDM_SETRANGE32 = 0x046F;
        private const uint UDM_GETRANGE32 = 0x0470;

        public virtual int Base {
            set { SendMessage(UDM_SETBASE, value, 0); }


            get { return(this.SendMessage(UDM_GETBASE, 0, 0)); }
        }


        public virtual cControl Buddy {
            // The buddy is set by window handle and read back by mapping the returned handle to
            // its wrapper object.
            set { SendMessage(UDM_SETBUDDY, value.Handle(0), 0); }


            get { return ((cControl) (object) Classmate_Gui.Functions.WindowObjectFromHandle(this.SendMessage(UDM_GETBUDDY, 0, 0))); }
        }


        public virtual short Position {
            set {
                ushort nPosition;
                int    nPos;
                // The value is taken as 16 bits and packed with zero, so -3 becomes 65533; the
                // getter's short cast turns 65533 back into -3.
                nPosition = (ushort) value;


                nPos = Classmate_Gui.Functions.MakeLongInt(nPosition, 0);

                SendMessage(UDM_SETPOS, 0, nPos);
            }

            get {
                uint uReturnValue;

                uReturnValue = (uint) this.SendMessage(UDM_GETPOS, 0, 0);

                return (short) (XSharp.Core.Functions.LoWord(uReturnValue) & 65535);
            }
        }


        public virtual cRange Range {
            set {
                cRange oRange;

                oRange = value;

                // Versions above 4.70, such as 4.71 or 5.x, take Min and Max directly as wParam
                // and lParam. Older versions get both masked to 16 bits and packed into lParam;
                // Min 0 and Max 100 fit unchanged.
                if (Classmate_Function.Functions.CommonControlMajorVersion() > 4 || Classmate_Function.Functions.CommonControlMajorVersion() == 4 && Classmate_Function.Functions.CommonControlMinorVersion() > 70)
                    this.SendMessage(UDM_SETRANGE32, oRange.Min, oRange.Max);
                else
                    this.SendMessage(UDM_SETRANGE, 0, Classmate_Gui.Functions.MakeLongInt((ushort) (oRange.Max & 65535), (ushort) (oRange.Min & 65535)));
            }

            get {
                int nMin, nMax;
                uint uRange;
                cRange oRange;

                if (Classmate_Function.Functions.CommonControlMajorVersion() > 4 || Classmate_Function.Functions.CommonControlMajorVersion() == 4 && Classmate_Function.Functions.CommonControlMinorVersion() > 70) {
                    this.SendMessage(UDM_GETRANGE32, (int) &nMin, (int) &nMax);
                    oRange = new cRange(new __Usual[] { nMin, nMax });
                } else {
                    uRange = (uint) this.SendMessage(UDM_GETRANGE, 0, 0);
                    // In the packed reply, the high word is Min and the low word is Max.
                    oRange = new cRange(new __Usual[] { XSharp.Core.Functions.HiWord(uRange), XSharp.Core.Functions.LoWord(uRange) });
                }

                return oRange;
            }
        }


        public override int _ProcessNotifyMsg(cControlNotifyEvent oEvent) {
            if (oEvent.NotifyCode == 4294966574u) // UDN_DELTAPOS
                return oParent.OnSpinnerChange(new cSpinnerChangeEvent(new __Usual[] { new __Usual(oEvent) }));
            return base._ProcessNotifyMsg(oEvent);
        }


        public override int _ProcessScrollMsg(cEvent oEvent) {
            // Scroll messages are reported the same way as the notification, so the parent sees
            // one event type either way.
            return oParent.OnSpinnerChange(new cSpinnerChangeEvent(new __Usual[] { new __Usual(oEvent) }));
        }
    }
}
