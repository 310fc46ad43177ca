/*
 * Wraps a single-line Windows edit control, mapping clipboard, undo, selection, margin and limit
 * operations onto EM_ and WM_ messages. Selection is at the centre. CursorPosition, SelectedText
 * and OnKeyChar read and write it, and OnKeyChar uses it to emulate overtype by selecting the next
 * character before a printable key reaches the control. Command notifications become edit-change
 * and focus-change events on the parent, and OnGetDlgCode lets the dialog take Escape and Tab.
 */
using System;
using XSharp;
using VO;
using VOWin32APILibrary;


namespace Classmate {
    public unsafe partial class cSingleLineEdit : cTextControl {
        private const uint EM_GETSEL = 0x00B0;
        private const uint EM_SETSEL = 0x00B1;
        private const uint EM_GETMODIFY = 0x00B8;
        private const uint EM_SETMODIFY = 0x00B9;
        private const uint EM_REPLACESEL = 0x00C2;
        private const uint EM_LIMITTEXT = 0x00C5;
        private const uint EM_CANUNDO = 0x00C6;
        private const uint EM_UNDO = 0x00C7;
        private const uint EM_SETPASSWORDCHAR = 0x00CC;
        private const uint EM_EMPTYUNDOBUFFER = 0x00CD;
        private const uint EM_GETFIRSTVISIBLELINE = 0x00CE;
        private const uint EM_SETREADONLY = 0x00CF;
        private const uint EM_SETMARGINS = 0x00D3;
        private const uint EM_GETMARGINS = 0x00D4;
        private const uint EM_GETLIMITTEXT = 0x00D5;
        private const uint EC_LEFTMARGIN = 0x0001;
        private const uint EC_RIGHTMARGIN = 0x0002;
        private const uint ES_READONLY = 0x0800;
        private const int EN_SETFOCUS = 0x0100;
        private const int EN_KILLFOCUS = 0x0200;
        private const int EN_CHANGE = 0x0300;
        private const uint WM_KEYDOWN = 0x0100;
        private const uint WM_CUT = 0x0300;
        private const uint WM_COPY = 0x0301;
        private const uint WM_PASTE = 0x0302;
        private const uint WM_CLEAR = 0x0303;
        private const uint VK_TAB = 0x09;
        private const uint VK_CONTROL = 0x11;
        private const uint VK_ESCAPE = 0x1B;
        private const uint VK_INSERT = 0x2D;

        /// <summary>
        /// This controls overtype in OnKeyChar: 1 forces insert, 2 forces overtype, and any other
        /// value follows the toggle state of the Insert key.
        /// </summary>
        public int InsertModeOverride;

        public virtual bool CanUndo {
            get { return (this.SendMessage(EM_CANUNDO, 0, 0) != 0); }
        }

        public virtual int CursorPosition {
            set {
                int nCursorPos;

                nCursorPos = value;

                // Setting the cursor means setting an empty selection at that position, so 7
                // becomes Selection 7..7; reading returns the selection's start.
                this.Selection = new cSelection(new __Usual[] { nCursorPos, nCursorPos });
            }

            get {
                cSelection oSelection;

                oSelection = Selection;

                return (oSelection.Start);
            }
        }


        public virtual int FirstVisibleChar {
            get { return (this.SendMessage(EM_GETFIRSTVISIBLELINE, 0, 0)); }
        }


        public virtual cDimension Margins {
            set {
                cDimension oDimension;
                int nMargins;

                oDimension = value;

                // Width becomes the left margin in the low word and Height the right margin in the
                // high word, each cut to 16 bits; Width 4 and Height 8 give 0x00080004.
                nMargins = VOWin32APILibrary.Functions.MAKELPARAM((ushort) oDimension.Width, (ushort) oDimension.Height);

                this.SendMessage(EM_SETMARGINS, (int) (EC_LEFTMARGIN | EC_RIGHTMARGIN), nMargins);
            }

            get {
                uint nMargins;

                nMargins = (uint) this.SendMessage(EM_GETMARGINS, 0, 0);

                // The reply is unpacked the same way, with the low word as Width and the high word
                // as Height.
                return (new cDimension(new __Usual[] { XSharp.Core.Functions.LoWord(nMargins), XSharp.Core.Functions.HiWord(nMargins) }));
            }
        }


        public virtual bool Modified {
            set {
                bool lMod = value;

                this.SendMessage(EM_SETMODIFY, lMod ? 1 : 0, 0);
            }

            get { return (this.SendMessage(EM_GETMODIFY, 0, 0) != 0); }
        }


        public virtual string PasswordChar {
            set {
                string cPassWordChar = value;

                // Only the character code of the first character is sent.
                this.SendMessage(EM_SETPASSWORDCHAR, (int) XSharp.Core.Functions.Asc(cPassWordChar), 0);
            }
        }


        public virtual bool ReadOnly {
            set {
                bool lReadOnly;

                lReadOnly = value;

                this.SendMessage(EM_SETREADONLY, lReadOnly ? 1 : 0, 0);
            }

            // The read-only state is read from the window style bit, which EM_SETREADONLY updates,
            // rather than from a stored field.
            get { return ((this.WindowStyle & ES_READONLY) == ES_READONLY); }
        }


        public virtual string SelectedText {
            set {
                __Psz cText;
                // The new text is copied to a zero-terminated unmanaged string, replaces the
                // selection, and is freed once the send returns. wParam 1 lets the change be
                // undone.
                cText = XSharp.RT.Functions.StringAlloc(value + "\0");
                SendMessage(EM_REPLACESEL, 1, (int) (uint) cText);
                XSharp.RT.Functions.MemFree((IntPtr) cText);
            }

            get {
                cSelection oSelection;
                ushort wLength = 0;

                oSelection = this.Selection;

                // The length is Finish minus Start, and SubStr is 1-based, hence Start + 1; a
                // selection 2..5 yields the three characters at zero-based positions 2, 3 and 4.
                wLength = (ushort) (oSelection.Finish - oSelection.Start);
                if (wLength < 1)
                    return "";
                return XSharp.RT.Functions.SubStr(new __Usual[] { TextValue, oSelection.Start + 1, wLength });
            }
        }


        public virtual cSelection Selection {
            set {
                cSelection oSelection;

                oSelection = value;

                SendMessage(EM_SETSEL, oSelection.Start, oSelection.Finish);
            }

            get {
                int nStart, nEnd;

                // EM_GETSEL writes the start and end into the two locals through their addresses.
                SendMessage(EM_GETSEL, (int) &nStart, (int) &nEnd);

                return (new cSelection(new __Usual[] { nStart, nEnd }));
            }
        }


        public virtual int TextLimit {
            set { SendMessage(EM_LIMITTEXT, value, 0); }

            get { return this.SendMessage(EM_GETLIMITTEXT, 0 ,0); }
        }


        public override int _ProcessCommandMsg(cEvent oEvent) {
            // The notification code sits in the high word of wParam. Change and focus codes become
            // parent events, and any other code goes to the inherited handler.
            switch (XSharp.Core.Functions.HiWord(oEvent.wParam)) {
            case EN_CHANGE:
                return oParent.OnEditChange(new cControlEvent(new __Usual[] { new __Usual(oEvent) }));
            case EN_KILLFOCUS:
                return oParent.OnControlFocusChange(new cControlFocusChangeEvent(new __Usual[] { new __Usual(oEvent), false }));
            case EN_SETFOCUS:
                return oParent.OnControlFocusChange(new cControlFocusChangeEvent(new __Usual[] { new __Usual(oEvent), true }));
            default:
                return base._ProcessCommandMsg(oEvent);
            }
        }


        public virtual void Clear() {
            SendMessage(WM_CLEAR, 0, 0);
            return;
        }


        public virtual void ClearUndoBuffer() {
            SendMessage(EM_EMPTYUNDOBUFFER, 0, 0);
            return;
        }


        public virtual void Copy() {
            SendMessage(WM_COPY, 0, 0);
            return;
        }


        public virtual void Cut() {
            SendMessage(WM_CUT, 0, 0);
            return;
        }


        public override int OnContextMenu(cEvent oEvent) {
            // When a context menu is assigned, the message goes to DefWindowProc; otherwise
            // _Default handles it.
            if (this.ContextMenu != null)
                return VOWin32APILibrary.Functions.DefWindowProc(oEvent.hWnd, oEvent.uMsg, oEvent.wParam, oEvent.lParam);
            else
                return _Default(oEvent);
        }


        public override int OnGetDlgCode(cEvent oEvent) {
            VO._winMSG* pMSG;
            // lParam may point at the pending message. For a key-down, Escape always returns 0,
            // and Tab returns 0 while Control is up, so the dialog handles those keys instead of
            // the edit.
            if (oEvent.lParam != 0) {
                pMSG = (VO._winMSG*) oEvent.lParam;
                if (pMSG->message == WM_KEYDOWN) {
                    if ((pMSG->wParam == VK_ESCAPE) || (pMSG->wParam == VK_TAB) && !Classmate_Gui.Functions.IsKeyPressed(VK_CONTROL))
                        return 0;
                }
            }
            return base.OnGetDlgCode(oEvent);
        }


        public override int OnKeyChar(cKeyEvent oEvent) {
            cSelection oSel;

            // Control characters below 32, and any key in a read-only edit, skip the overtype
            // handling.
            if ((int) oEvent.ASCIIChar < 32 || this.ReadOnly)
                return base.OnKeyChar(oEvent);

            oSel = this.Selection;

            // Only an empty selection is adjusted. In overtype mode the next character is selected
            // so the typed one replaces it, so caret 5 becomes 5..6; insert mode keeps 5..5, and
            // an existing selection is replaced as usual.
            if (oSel.Start == oSel.Finish) {
                if (this.InsertModeOverride ==  1  ||  (this.InsertModeOverride != 2 && Classmate_Gui.Functions.IsKeyToggled(VK_INSERT)))
                    oSel.Finish = oSel.Start;
                else
                    oSel.Finish = oSel.Start + 1;

                this.Selection = oSel;
            }

            return base.OnKeyChar(oEvent);
        }


        public virtual void Paste() {
            SendMessage(WM_PASTE, 0, 0);
            return;
        }


        public virtual bool Undo() {
            // This is true when the control reports that the undo succeeded.
            return (this.SendMessage(EM_UNDO, 0, 0) != 0);
        }
    }
}
