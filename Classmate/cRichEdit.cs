/*
 * Wraps a Windows rich edit control, turning each property and method into one or two messages
 * sent to the control window, most of them as WM_USER plus an offset. Character and paragraph
 * properties share one pattern: a zeroed structure gets its size and one mask bit, and
 * GetCharFormat/SetCharFormat or GetParaFormat/SetParaFormat carry it, so only the masked field is
 * read or applied. Text goes through files and streams. GetText saves the control to a temporary
 * file and reads it back, while SetText puts an unmanaged copy of the text in pBuffer, nCopied and
 * nSize and calls StreamIn with a callback that finds this object through a GCHandle cookie. Print
 * and SetTargetDevice convert printer sizes from tenths of a millimetre to twips before passing a
 * format range.
 */
using System.Runtime.InteropServices;
using System;
using XSharp;
using VO;
using VOWin32APILibrary;


namespace Classmate {
    public unsafe partial class cRichEdit : cMultiLineEdit {
        /// <summary>
        /// The CFM and PFM masks tell a format call which structure fields to read or apply, and
        /// the CFE values are the matching on/off bits in dwEffects; a field whose mask bit is
        /// clear is ignored by the control.
        /// </summary>
        private const uint WM_USER = 0x0400;
        private const uint SF_TEXT = 0x0001;
        private const uint SF_RTF = 0x0002;
        private const uint SCF_SELECTION = 0x0001;
        private const uint PFM_STARTINDENT = 0x00000001;
        private const uint PFM_RIGHTINDENT = 0x00000002;
        private const uint PFM_OFFSET = 0x00000004;
        private const uint PFM_ALIGNMENT = 0x00000008;
        private const uint PFM_NUMBERING = 0x00000020;
        private const uint CFM_BOLD = 0x00000001;
        private const uint CFM_ITALIC = 0x00000002;
        private const uint CFM_UNDERLINE = 0x00000004;
        private const uint CFM_STRIKEOUT = 0x00000008;
        private const uint CFM_PROTECTED = 0x00000010;
        private const uint CFM_FACE = 0x20000000;
        private const uint CFM_COLOR = 0x40000000;
        private const uint CFM_SIZE = 0x80000000;
        private const uint CFE_BOLD = 0x00000001;
        private const uint CFE_ITALIC = 0x00000002;
        private const uint CFE_UNDERLINE = 0x00000004;
        private const uint CFE_STRIKEOUT = 0x00000008;
        private const uint CFE_PROTECTED = 0x00000010;
        /// <summary>
        /// These are used as value * TWIPS_PER_INCH / MM_PER_INCH on sizes given in tenths of a
        /// millimetre, since 254 tenths make an inch; for example 2000 (200 mm) gives 2880000 / 254
        /// = 11338 twips after integer division.
        /// </summary>
        private const int TWIPS_PER_INCH = 1440;
        private const int MM_PER_INCH = 254;

        /// <summary>
        /// These hold SetText's streaming state: the unmanaged copy of the text, a counter that
        /// starts at zero, and the text's length. SetText fills them before StreamIn and resets
        /// them to null and zero afterwards, so they hold meaningful values only during that call.
        /// </summary>
        public void* pBuffer;
        public uint nCopied;
        public uint nSize;

        public override cColor BackgroundColor {
            set {
                cColor oColor;

                oColor = value;

                // The inherited setter runs first, and then the control gets its own message: a
                // null colour sends flag 1 with no colour, while any other colour sends flag 0
                // plus its ColorRef.
                base.BackgroundColor = oColor;

                if (oColor == null)
                    SendMessage(WM_USER + 67, 1, 0);

                else
                    SendMessage(WM_USER + 67, 0, (int) oColor.ColorRef);
            }
        }


        public virtual int EventMask {
            // The mask is written with one message and read with another, so the getter reports
            // what the control holds rather than a cached copy.
            set { SendMessage(WM_USER + 69, 0, value); }

            get { return SendMessage(WM_USER + 59, 0, 0); }
        }


        public virtual uint Numbering {
            set {
                VO._WINparaformat sParaFormat = default(VO._WINparaformat);
                uint nNum;
                nNum = value;

                // default() zeroes every field, and with only PFM_NUMBERING in dwMask the control
                // applies wNumbering and leaves the paragraph's other attributes alone; the ushort
                // cast cuts the value to 16 bits.
                sParaFormat.cbSize = (uint) sizeof(VO._WINparaformat);
                sParaFormat.dwMask = PFM_NUMBERING;

                sParaFormat.wNumbering = (ushort) nNum;

                SetParaFormat(&sParaFormat);
            }

            get {
                VO._WINparaformat sParaFormat = default(VO._WINparaformat);
                uint nNum;

                // The same single mask bit asks GetParaFormat for just the numbering field, which
                // the control writes back into this local structure through the pointer.
                sParaFormat.cbSize = (uint) sizeof(VO._WINparaformat);
                sParaFormat.dwMask = PFM_NUMBERING;

                GetParaFormat(&sParaFormat);

                nNum = sParaFormat.wNumbering;
                return (nNum);
            }
        }


        public virtual void* OleCallBackInterface {
            set { SendMessage(WM_USER + 70, 0, (int) value); }
        }


        public virtual void* OleInterface {
            get {
                void* pOLE;
                SendMessage(WM_USER + 60, 0, (int) &pOLE);
                return (pOLE);
            }
        }


        public virtual int Options {
            set { SendMessage(WM_USER + 77, 1, value); }

            get { return SendMessage(WM_USER + 78, 0, 0); }
        }


        public virtual uint ParaAlignment {
            set {
                VO._WINparaformat sParaFormat = default(VO._WINparaformat);
                uint nAlign;

                nAlign = value;

                // This follows the same pattern as Numbering, using PFM_ALIGNMENT; the alignment
                // code is truncated to 16 bits by the ushort cast.
                sParaFormat.cbSize = (uint) sizeof(VO._WINparaformat);
                sParaFormat.dwMask = PFM_ALIGNMENT;

                sParaFormat.wAlignment = (ushort) nAlign;

                SetParaFormat(&sParaFormat);
            }

            get {
                VO._WINparaformat sParaFormat = default(VO._WINparaformat);
                uint nAlign;

                sParaFormat.cbSize = (uint) sizeof(VO._WINparaformat);
                sParaFormat.dwMask = PFM_ALIGNMENT;

                GetParaFormat(&sParaFormat);

                nAlign = sParaFormat.wAlignment;
                return (nAlign);
            }
        }


        public virtual int PrimaryIndent {
            set {
                VO._WINparaformat sParaFormat = default(VO._WINparaformat);
                int nIndent;

                nIndent = value;

                // PrimaryIndent maps to dxStartIndent, SecondaryIndent to dxOffset and RightMargin
                // to dxRightIndent. Each one sets only its own mask bit, so changing one leaves
                // the other two untouched.
                sParaFormat.cbSize = (uint) sizeof(VO._WINparaformat);
                sParaFormat.dwMask = PFM_STARTINDENT;

                sParaFormat.dxStartIndent = nIndent;

                SetParaFormat(&sParaFormat);
            }

            get {
                VO._WINparaformat sParaFormat = default(VO._WINparaformat);
                int nIndent;

                sParaFormat.cbSize = (uint) sizeof(VO._WINparaformat);
                sParaFormat.dwMask = PFM_STARTINDENT;

                GetParaFormat(&sParaFormat);

                nIndent = sParaFormat.dxStartIndent;
                return (nIndent);
            }
        }


        public virtual int RightMargin {
            set {
                VO._WINparaformat sParaFormat = default(VO._WINparaformat);
                int nMargin;

                nMargin = value;

                sParaFormat.cbSize = (uint) sizeof(VO._WINparaformat);
                sParaFormat.dwMask =  PFM_RIGHTINDENT;

                sParaFormat.dxRightIndent = nMargin;

                SetParaFormat(&sParaFormat);
            }

            get {
                VO._WINparaformat sParaFormat = default(VO._WINparaformat);
                int nMargin;

                sParaFormat.cbSize =  (uint) sizeof(VO._WINparaformat);
                sParaFormat.dwMask =  PFM_RIGHTINDENT;

                GetParaFormat(&sParaFormat);

                nMargin = sParaFormat.dxRightIndent;
                return (nMargin);
            }
        }


        public virtual string RTFValue {
            set {
                string cRTFValue;

                cRTFValue = value;

                // RTF and plain text share SetText and GetText, and only the format flag differs;
                // TextValue takes the same path with SF_TEXT.
                SetText(SF_RTF, cRTFValue);
            }

            get {
                string cRTFValue;

                // Each read saves the control to a temporary file and reads the file back, so
                // every access costs a file round trip.
                cRTFValue = GetText(SF_RTF);
                return (cRTFValue);
            }
        }


        public virtual int SecondaryIndent {
            set {
                VO._WINparaformat sParaFormat = default(VO._WINparaformat);
                int nIndent;

                nIndent = value;

                sParaFormat.cbSize = (uint) sizeof(VO._WINparaformat);
                sParaFormat.dwMask =  PFM_OFFSET;

                sParaFormat.dxOffset = nIndent;

                SetParaFormat(&sParaFormat);
            }

            get {
                VO._WINparaformat sParaFormat = default(VO._WINparaformat);
                int nIndent;

                sParaFormat.cbSize = (uint) sizeof(VO._WINparaformat);
                sParaFormat.dwMask = PFM_OFFSET;

                GetParaFormat(&sParaFormat);

                nIndent = sParaFormat.dxOffset;
                return (nIndent);
            }
        }


        public override string SelectedText {
            get {
                void* cBuffer;
                cSelection oSelection;
                int nBuffer;
                string uReturnValue;

                oSelection = this.Selection;

                // The buffer holds one byte per selected position plus one for the terminator; for
                // a selection 10..14 that is 5 bytes. If the allocation fails, an empty string is
                // returned and no message is sent.
                cBuffer = (void*) XSharp.RT.Functions.MemAlloc((uint) (oSelection.Finish - oSelection.Start + 1));

                if ((IntPtr) cBuffer == IntPtr.Zero)
                    return "";

                // The control copies the selection into the buffer and returns how many characters
                // it wrote, and that count, not the buffer size, bounds the string built next.
                nBuffer = SendMessage(WM_USER + 62, 0, (int) cBuffer);

                uReturnValue = XSharp.RT.Functions.Mem2String((IntPtr) cBuffer, (uint) nBuffer);

                // The buffer is freed only after Mem2String has built its managed string from it.
                XSharp.RT.Functions.MemFree((IntPtr) cBuffer);

                return (uReturnValue);
            }
        }


        public override cSelection Selection {
            set {
                cSelection oSelection;
                VO._WINcharrange charrange;

                oSelection = value;

                // Start and Finish become cpMin and cpMax of a character range passed by address.
                // The getter fills the same structure and builds a new cSelection from it.
                charrange.cpMin = oSelection.Start;
                charrange.cpMax = oSelection.Finish;

                SendMessage(WM_USER + 55, 0, (int) &charrange);
            }

            get {
                VO._WINcharrange charrange;

                SendMessage(WM_USER + 52, 0, (int) &charrange);

                return new cSelection(new __Usual[] { charrange.cpMin, charrange.cpMax });
            }
        }


        public virtual int SelectionType {
            get { return SendMessage(WM_USER + 66, 0, 0); }
        }


        public override int TextLimit {
            set { SendMessage(WM_USER + 53, 0, value); }
        }


        public override string TextValue {
            set {
                string cTextValue;

                cTextValue = value;

                SetText(SF_TEXT, cTextValue);
            }

            get {
                string cTextValue;

                cTextValue = this.GetText(SF_TEXT);
                return cTextValue;
            }
        }


        public virtual bool CanPaste(uint nFormat) {
            int nReturnValue;

            // nFormat goes straight through as wParam, and any nonzero reply counts as pasteable.
            nReturnValue = SendMessage(WM_USER + 50, (int) nFormat, 0);

            return (nReturnValue != 0);
        }


        public virtual int FindText(string cText, uint nFlags, cRange oRange) {
            int nReturnValue;
            VO._WINfindtext findtext = default(VO._WINfindtext);
            __Psz lpFindText;

            // An empty search string returns -1 at once, without asking the control.
            if (cText == "")
                return -1;

            // A null range searches from 0 to -1, which the control treats as the whole text;
            // otherwise the range's Min and Max are used as given.
            if (oRange == null) {
                findtext.chrg.cpMin = 0;
                findtext.chrg.cpMax = -1;
            } else {
                findtext.chrg.cpMin = oRange.Min;
                findtext.chrg.cpMax = oRange.Max;
            }

            // The control needs a pointer to a zero-terminated string, so the text is copied to
            // unmanaged memory. SendMessage returns only when the search is done, and the copy is
            // freed after that.
            lpFindText = XSharp.RT.Functions.StringAlloc(cText);

            findtext.lpstrText = lpFindText;

            nReturnValue = SendMessage(WM_USER + 56, (int) nFlags, (int) &findtext);

            XSharp.RT.Functions.MemFree((IntPtr) lpFindText);

            return (nReturnValue);
        }


        public virtual int FindWordBreak(uint nWordBreakType, uint nStartPos) {
            int nReturnValue;

            nReturnValue = SendMessage(WM_USER + 76, (int) nWordBreakType, (int) nStartPos);
            return nReturnValue;
        }


        public virtual int GetCharFormat(bool lSelected, VO._WINCHARFORMAT* sCharFormat) {
            int nReturnValue;

            // lSelected becomes wParam 1 or 0 and chooses which of the control's character formats
            // is reported. The caller's structure must already carry cbSize and dwMask.
            nReturnValue = SendMessage(WM_USER + 58, lSelected ? 1 : 0, (int) sCharFormat);
            return nReturnValue;
        }


        public override int GetLineFromCharPos(int nCharPos) {
            int nReturnValue;

            // This overrides the inherited version with the rich edit message and passes the
            // character position in lParam.
            nReturnValue = SendMessage(WM_USER + 54, 0, nCharPos);
            return nReturnValue;
        }


        public virtual int GetParaFormat(VO._WINparaformat* sParaFormat) {
            int nReturnValue;

            nReturnValue = SendMessage(WM_USER + 61, 0, (int) sParaFormat);
            return nReturnValue;
        }


        public virtual bool GetProtected(bool lSelected) {
            VO._WINCHARFORMAT charformat = default(VO._WINCHARFORMAT);

            // Only the protected bit is requested, and the result is true when CFE_PROTECTED is
            // set in the returned dwEffects.
            charformat.cbSize = (uint) sizeof(VO._WINCHARFORMAT);
            charformat.dwMask = CFM_PROTECTED;

            this.GetCharFormat(lSelected, &charformat);
            return ((charformat.dwEffects & CFE_PROTECTED) == CFE_PROTECTED);
        }


        public virtual string GetText(uint nFormat) {
            string cTempFileName, cText;

            cText = "";

            // The text is read by saving the control to a temporary file in the requested format
            // and reading that file back as a string. If no temporary name is available, the
            // result is an empty string.
            cTempFileName = Classmate_Function.Functions.cmGetTempFileName("", "");

            if (cTempFileName == "")
                return (cText);

            // If Save2File fails, cText stays empty, but the file is still deleted below.
            if (this.Save2File(cTempFileName, nFormat))
                cText = Classmate_Function.Functions.cmFileReadString(cTempFileName);

            Classmate_Function.Functions.cmDeleteFile(cTempFileName);

            // A null or empty read is normalised to an empty string.
            if ((cText == null ? 0 : cText.Length) == 0)
                return "";

            return (cText);
        }


        public virtual cColor GetTextColor(bool lSelected) {
            VO._WINCHARFORMAT charformat = default(VO._WINCHARFORMAT);
            cColor oColor;

            charformat.cbSize = (uint) sizeof(VO._WINCHARFORMAT);
            charformat.dwMask = CFM_COLOR;

            // crTextColor from the character format is wrapped in a new cColor, taken from the
            // selection or not as lSelected chooses.
            this.GetCharFormat(lSelected, &charformat);

            oColor = new cColor(new __Usual[] { charformat.crTextColor });

            return (oColor);
        }


        public virtual void HideSelection(bool lHide, bool lChangeStyle) {
            // Both flags go to the control as 1 or 0, with lHide in wParam and lChangeStyle in
            // lParam.
            SendMessage(WM_USER + 63, lHide ? 1 : 0, lChangeStyle ? 1 : 0);
        }


        public override int OnKeyChar(cKeyEvent oEvent) {
            // Keys go to _Default rather than base.OnKeyChar, so none of the inherited OnKeyChar
            // logic runs for this control.
            return _Default(oEvent);
        }


        public virtual void PasteSpecial(uint nClipboardFormat, VO._WINrepastespecial* sPasteSpecial) {
            SendMessage(WM_USER + 64, (int) nClipboardFormat, (int) sPasteSpecial);
        }


        public virtual int Print(cPrinter oPrinter, cBoundingBox oBB, cRange oRange, bool lRender) {
            int nReturnValue;
            VO._winformatrange fr = default(VO._winformatrange);

            // hdc is the context drawn on, and hdcTarget is the printer context used to measure
            // text; both come from oPrinter.
            fr.hdc = oPrinter.DeviceContext;
            fr.hdcTarget = oPrinter.PrinterDeviceContext;

            // Without a bounding box, the whole print area is used after conversion from tenths of
            // a millimetre to twips. A given box is copied as it is, so its values must already be
            // in twips.
            if (oBB == null) {
                fr.rc.left = 0;
                fr.rc.top = 0;
                fr.rc.right = oPrinter._PrintAreaWidth10thMM * TWIPS_PER_INCH / MM_PER_INCH;
                fr.rc.bottom = oPrinter._PrintAreaLength10thMM * TWIPS_PER_INCH / MM_PER_INCH;
            } else {
                fr.rc.left = oBB.Left;
                fr.rc.top = oBB.Top;
                fr.rc.right = oBB.Right;
                fr.rc.bottom = oBB.Bottom;
            }

            // The page rectangle is the full paper size, converted the same way.
            fr.rcPage.left = 0;
            fr.rcPage.top = 0;
            fr.rcPage.right = oPrinter._PaperWidth10thMM * TWIPS_PER_INCH / MM_PER_INCH;
            fr.rcPage.bottom = oPrinter._PaperLength10thMM * TWIPS_PER_INCH / MM_PER_INCH;

            // A null range prints from 0 to -1, which is the whole text.
            if (oRange == null) {
                fr.chrg.cpMin = 0;
                fr.chrg.cpMax = -1;
            } else {
                fr.chrg.cpMin = oRange.Min;
                fr.chrg.cpMax = oRange.Max;
            }

            // lRender goes in wParam; with false, the control lays the range out without drawing
            // it. The control's reply is returned unchanged.
            nReturnValue =  SendMessage(WM_USER + 57, lRender ? 1 : 0, (int) &fr);
            return (nReturnValue);
        }


        public virtual void PrintEnd() {
            // This sends the message Print uses, but with no format range, so the control frees
            // the information it cached while formatting. SetTargetDevice sends the same message
            // when given no printer.
            SendMessage(WM_USER + 57, 0, 0);
        }


        public virtual bool SetCharFormat(uint nFlags, VO._WINCHARFORMAT* sCharFormat) {
            int nReturnValue;

            // nFlags goes straight through as wParam, so SCF_SELECTION in it applies the format to
            // the selection. A nonzero reply means success.
            nReturnValue = SendMessage(WM_USER + 68, (int) nFlags, (int) sCharFormat);

            return (nReturnValue != 0);
        }


        public virtual cFont SetFont(cFont oFont, uint nFlags) {
            VO._WINCHARFORMAT charformat = default(VO._WINCHARFORMAT);
            VO._winLOGFONT* logfont;

            // The current format is read first, from the selection when nFlags has SCF_SELECTION.
            // Any field this method does not overwrite keeps the control's current value; for
            // example, the face name is kept when FaceName is empty.
            charformat.cbSize = (uint) sizeof(VO._WINCHARFORMAT);
            charformat.dwMask =  CFM_FACE | CFM_BOLD | CFM_STRIKEOUT | CFM_ITALIC | CFM_UNDERLINE | CFM_SIZE;

            this.GetCharFormat((nFlags & SCF_SELECTION) == SCF_SELECTION, &charformat);

            // cbSize and the mask are set again and dwEffects is cleared, so only the font's own
            // bold, italic, strikeout and underline flags end up set.
            charformat.cbSize = (uint) sizeof(VO._WINCHARFORMAT);
            charformat.dwMask =  CFM_FACE | CFM_BOLD | CFM_STRIKEOUT | CFM_ITALIC | CFM_UNDERLINE | CFM_SIZE;
            charformat.dwEffects = 0;

            if (oFont.Bold)
                charformat.dwEffects |= CFE_BOLD;

            if (oFont.Italic)
                charformat.dwEffects = charformat.dwEffects | CFE_ITALIC;

            if (oFont.Strikethru)
                charformat.dwEffects = charformat.dwEffects | CFE_STRIKEOUT;

            if (oFont.Underline)
                charformat.dwEffects = charformat.dwEffects | CFE_UNDERLINE;

            // yHeight is in twips, at 20 per point, so a 10.5 point font gives 210.
            charformat.yHeight = (uint) XSharp.RT.Functions.Round((__Usual) (oFont.GetPointSize(null) * 20), 0);

            charformat.bCharSet = oFont.CharSet;

            // Pitch and family come from the font's LOGFONT structure, which is read through a
            // pointer.
            logfont = (VO._winLOGFONT*) oFont.LogFont;

            charformat.bPitchAndFamily = logfont->lfPitchAndFamily;

            // The face name is copied with a trailing zero, its length plus one characters; an
            // empty name leaves the face that GetCharFormat read.
            if (oFont.FaceName != "")
                XSharp.RT.Functions.MemCopyString((IntPtr) charformat.szFaceName, oFont.FaceName + "\0", (uint) ((oFont.FaceName == null ? 0 : oFont.FaceName.Length) + 1));

            this.SetCharFormat(nFlags, &charformat);

            // The font passed in is returned, not a font read back from the control.
            return (oFont);
        }


        public virtual bool SetParaFormat(VO._WINparaformat* sParaFormat) {
            int nReturnValue;

            nReturnValue = SendMessage(WM_USER + 71, 0, (int) sParaFormat);
            return (nReturnValue != 0);
        }


        public virtual bool SetProtected(bool lProtect, uint nFlags) {
            VO._WINCHARFORMAT charformat = default(VO._WINCHARFORMAT);

            charformat.cbSize = (uint) sizeof(VO._WINCHARFORMAT);
            charformat.dwMask = CFM_PROTECTED;

            // Only the protected bit is in the mask, so other character effects stay untouched.
            if (lProtect)
                charformat.dwEffects = CFE_PROTECTED;
            else
                charformat.dwEffects = 0;

            this.SetCharFormat(nFlags, &charformat);

            // This returns the requested state, not whether the control accepted it.
            return lProtect;
        }


        public virtual bool SetTargetDevice(cPrinter oPrinter) {
            int nReturnValue;
            VO._winformatrange fr = default(VO._winformatrange);

            // With a null printer, the target-device message is sent with no context, followed by
            // the same zero-pointer message that PrintEnd sends.
            if (oPrinter == null) {
                nReturnValue = SendMessage(WM_USER + 72, 0, 0);
                SendMessage(WM_USER + 57, 0, 0);
                return (nReturnValue != 0);
            } else {
                // For a printer, a new printer context serves as both hdc and hdcTarget, and the
                // page rectangle equals the print area in twips. A 2000 by 2700 area in tenths of
                // a millimetre gives 11338 by 15307.
                fr.hdc = oPrinter.CreatePrinterDC();
                fr.hdcTarget = fr.hdc;
                fr.rc.left = 0;
                fr.rc.top = 0;
                fr.rcPage.left = 0;
                fr.rcPage.top = 0;
                fr.rc.right = oPrinter._PrintAreaWidth10thMM * TWIPS_PER_INCH / MM_PER_INCH;
                fr.rc.bottom = oPrinter._PrintAreaLength10thMM * TWIPS_PER_INCH / MM_PER_INCH;
                fr.rcPage.right = fr.rc.right;
                fr.rcPage.bottom = fr.rc.bottom;
                // The whole text, from 0 to TextLength, is measured.
                fr.chrg.cpMin = 0;
                fr.chrg.cpMax = this.TextLength;
                // The context goes in wParam and the print width in twips goes in lParam as the
                // line width. The success value returned comes from this message only.
                nReturnValue = SendMessage(WM_USER + 72, (int) fr.hdcTarget, fr.rc.right);
                // wParam 0 passes the range without rendering, the same as Print with lRender
                // false.
                SendMessage(WM_USER + 57, 0, (int) &fr);
                return (nReturnValue != 0);
            }
        }


        public virtual string SetText(uint nFormat, string cText) {
            VO._wineditstream editstream = default(VO._wineditstream);
            IntPtr nPtr;
            GCHandle gchThis;


            // The text is copied into unmanaged memory for the stream callback. If the copy fails,
            // nothing is streamed and an empty string is returned.
            this.pBuffer = (void*) (IntPtr) XSharp.RT.Functions.StringAlloc(cText);
            if ((IntPtr) this.pBuffer == IntPtr.Zero)
                return "";

            this.nCopied =  0;
            // nSize is the character count of cText, and nCopied starts at 0.
            this.nSize = (uint) (cText == null ? 0 : cText.Length);

            // The delegate's function pointer becomes the stream callback, and a GCHandle on this
            // object becomes the cookie. The callback can then get from the cookie back to this
            // instance and its buffer fields.
            nPtr = Marshal.GetFunctionPointerForDelegate(Classmate_Gui.Functions.delRTFSetValue);
            gchThis = GCHandle.Alloc(this);

            editstream.dwCookie = (uint) (int) GCHandle.ToIntPtr(gchThis);
            editstream.pfnCallback = (void*) nPtr;
            editstream.dwError = 0;

            // StreamIn returns once the control has finished calling back. Only after that are the
            // handle freed and the buffer released.
            StreamIn(nFormat, &editstream);

            gchThis.Free();

            // The fields are reset, so no pointer to freed memory stays on the object.
            XSharp.RT.Functions.MemFree((IntPtr) this.pBuffer);
            this.pBuffer = null;
            this.nCopied = 0;
            this.nSize = 0;

            // This returns the text it was given, whatever the stream result.
            return cText;
        }


        public virtual cColor SetTextColor(cColor oColor, uint nFlags) {
            VO._WINCHARFORMAT charformat = default(VO._WINCHARFORMAT);

            charformat.cbSize = (uint) sizeof(VO._WINCHARFORMAT);
            // Only the colour is masked, so other character attributes stay as they are; nFlags
            // picks the target as it does in SetCharFormat.
            charformat.dwMask = CFM_COLOR;
            charformat.crTextColor = oColor.ColorRef;

            this.SetCharFormat(nFlags, &charformat);

            return (oColor);
        }


        public virtual int StreamIn(uint nFormat, VO._wineditstream* sEditStream) {
            int nReturnValue;

            // StreamIn and StreamOut pass the format flags as wParam and the edit stream
            // structure, with its callback and cookie, by address.
            nReturnValue =  SendMessage(WM_USER + 73, (int) nFormat, (int) sEditStream);
            return (nReturnValue);
        }


        public virtual int StreamOut(uint nFormat, VO._wineditstream* sEditStream) {
            int nReturnValue;

            nReturnValue = SendMessage(WM_USER + 74, (int) nFormat, (int) sEditStream);
            return (nReturnValue);
        }
    }
}
