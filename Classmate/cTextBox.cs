/*
 * Wraps a Win32 message box. The constructor reads the parent window, caption, text, style flags
 * and beep flag from Clipper-style arguments. Show then beeps if asked, displays the box and
 * returns MessageBox's result.
 */
using System;
using XSharp;
using XSharp.Internal;
using static XSharp.RT.Functions;
using Win32 = VOWin32APILibrary.Functions;

namespace Classmate
{
    public class cTextBox
    {
        protected unsafe void* hParent;
        protected string cCaption;
        protected string cText;
        protected uint dwType;
        protected bool lBeep;

        [ClipperCallingConvention(new string[] { "oParent", "cCaption", "cText", "nType", "lBeep" })]
        public unsafe cTextBox(params __Usual[] args)
        {
            // Arguments that are missing or of the wrong type keep these defaults: empty caption
            // and text, dwType 0, and no beep.
            this.cCaption = this.cCaption ?? "";
            this.cText = this.cText ?? "";

            int nArgs = args == null ? 0 : args.Length;
            __Usual oParent = nArgs < 1 ? __Usual._NIL : args[0];
            __Usual cCaption = nArgs < 2 ? __Usual._NIL : args[1];
            __Usual cText = nArgs < 3 ? __Usual._NIL : args[2];
            __Usual nType = nArgs < 4 ? __Usual._NIL : args[3];
            __Usual lBeep = nArgs < 5 ? __Usual._NIL : args[4];

            // NIL, or an object that is not a cWindow, uses the active window as owner. A pointer
            // is used as given. Any other type leaves hParent null.
            if (IsNil(oParent))
            {
                hParent = Win32.GetActiveWindow();
            }
            else if (IsObject(oParent))
            {
                if (__Usual.ToObject(oParent) is cWindow oWindow)
                {
                    hParent = oWindow.Handle(0u);
                }
                else
                {
                    hParent = Win32.GetActiveWindow();
                }
            }
            else if (IsPtr(oParent))
            {
                hParent = (void*)(IntPtr)oParent;
            }

            if (IsString(cCaption))
            {
                this.cCaption = (string)cCaption;
            }

            if (IsString(cText))
            {
                this.cText = (string)cText;
            }
            if (IsLong(nType))
            {
                this.dwType = (uint)nType;
            }
            if (IsLogic(lBeep))
            {
                this.lBeep = (bool)lBeep;
            }
        }

        public virtual unsafe int Show()
        {
            // Caption and text are copied into native buffers that are freed after MessageBox
            // returns.
            __Psz pCaption = StringAlloc(cCaption);
            __Psz pText = StringAlloc(cText);
            int nResult;
            if (lBeep)
            {
                Win32.MessageBeep(0);
            }
            // Returns the ID of the button that was pressed, or 0 if MessageBox fails.
            nResult = Win32.MessageBox(hParent, pText, pCaption, dwType);
            MemFree(pCaption.Address);
            MemFree(pText.Address);
            return nResult;
        }
    }
}
