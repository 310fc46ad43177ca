/*
 * Makes a control derived from a radio button act on mouse down and never activate its window.
 * Checkbox styles toggle the check (auto style only) and send a WM_COMMAND to the parent straight
 * away. Other styles are drawn pressed on mouse down and follow the pointer while this window
 * holds the mouse capture; on mouse up they send the WM_COMMAND only if the button is still
 * pressed.
 */
using System;
using XSharp;
using VO;
using VOWin32APILibrary;


namespace Classmate {
    public unsafe partial class cSpeedButton : cRadioButton {
        private const uint BS_CHECKBOX = 0x0002;
        private const uint BS_AUTOCHECKBOX = 0x0003;
        private const uint BM_GETCHECK = 0x00F0;
        private const uint BM_SETCHECK = 0x00F1;
        private const uint BM_GETSTATE = 0x00F2;
        private const uint BM_SETSTATE = 0x00F3;
        private const uint BM_SETSTYLE = 0x00F4;
        private const uint WM_MOUSEACTIVATE = 0x0021;
        private const uint WM_COMMAND = 0x0111;

        public virtual void _ClickedButton() {
            uint nStyle;

            nStyle = this.WindowStyle;
            // BS_AUTOCHECKBOX contains the BS_CHECKBOX bit, so this branch covers both checkbox
            // styles, and only the auto style toggles the check before the command goes out.
            if (((nStyle & BS_CHECKBOX) == BS_CHECKBOX) || ((nStyle & BS_AUTOCHECKBOX) == BS_AUTOCHECKBOX)) {
                if  ((nStyle & BS_AUTOCHECKBOX) == BS_AUTOCHECKBOX) {
                    if (this.SendMessage(BM_GETCHECK, 0, 0) == 1)
                        this.SendMessage(BM_SETCHECK, 0, 0);
                    else
                        this.SendMessage(BM_SETCHECK, 1, 0);
                }
                        uint nCommand;
                // The command's wParam is just the control ID, with zero in the high word, and
                // lParam is the button's handle.
                nCommand = 0;
                nCommand += (uint) this.nID;
                this.oParent.SendMessage(WM_COMMAND, (int) nCommand, (int) this.hWnd);
            } else {
                // Other styles are only drawn pressed here, and the command waits for
                // OnMouseButtonUp, which also clears MouseTrap again.
                this.SendMessage(BM_SETSTATE, 1, 0);

                this.MouseTrap = true;
            }

            return;
        }


        public override int Dispatch(cEvent oEvent) {
            // Mouse activation is refused outright, and a BM_SETSTYLE has bit 0 of its wParam
            // cleared before the inherited dispatch sees it.
            if (oEvent.uMsg == WM_MOUSEACTIVATE)
                return 3;        // MA_NOACTIVATE
            else if (oEvent.uMsg == BM_SETSTYLE)
                oEvent.wParam = oEvent.wParam & 0xFFFFFFFE;
            return base.Dispatch(oEvent);
        }


        public override int OnMouseButtonDoubleClick(cMouseEvent oEvent) {
            // A double click is handled like a second press, so quick repeated clicks each count.
            if (oEvent.IsLeftButton) {
                this._ClickedButton();
                return 0;
            } else
                return base.OnMouseButtonDoubleClick(oEvent);
        }


        public override int OnMouseButtonDown(cMouseEvent oEvent) {
            if (oEvent.IsLeftButton) {
                this._ClickedButton();
                return 0;
            } else
                return base.OnMouseButtonDown(oEvent);
        }


        public override int OnMouseButtonUp(cMouseEvent oEvent){
            uint    nActive;
            uint    nStyle;
            if (oEvent.IsLeftButton) {
                nStyle = this.WindowStyle;
                if ((nStyle & BS_CHECKBOX) != BS_CHECKBOX  &&  (nStyle & BS_AUTOCHECKBOX) != BS_AUTOCHECKBOX) {
                    nActive = (uint) this.SendMessage(BM_GETSTATE, 0, 0);
                    this.SendMessage(BM_SETSTATE, 0, 0);
                    this.MouseTrap = false;
                    // BST_PUSHED is still set only if the pointer was inside when the button was
                    // released, because OnMouseMove clears it outside; releasing outside sends no
                    // command.
                    if ((nActive & 0x0004) != 0) {      // BST_PUSHED
                        uint nCommand = 0;
                        nCommand += (uint) this.nID;
                        this.oParent.SendMessage(WM_COMMAND, (int) nCommand, (int) this.hWnd);
                    }
                }
                return 0;
            } else
                return base.OnMouseButtonUp(oEvent);

        }


        public override int OnMouseMove(cMouseEvent oEvent) {
            cDimension oSize;
            cPoint     oPoint;
            if ((IntPtr) VOWin32APILibrary.Functions.GetCapture() == this.hWnd) {
                oSize  = this.Size;
                oPoint = oEvent.Position;
                // The bounds test is inclusive on all sides, so a point at exactly Width or Height
                // still counts as inside.
                if (oPoint.X >= 0 && oPoint.X <= oSize.Width && oPoint.Y >= 0 && oPoint.Y <= oSize.Height)
                    this.SendMessage(BM_SETSTATE, 1, 0);
                else
                    this.SendMessage(BM_SETSTATE, 0, 0);
                return 0;
            } else
                return base.OnMouseMove(oEvent);

        }
    }
}
