/*
 * Base event record for a window message: the window handle, message number, two message
 * parameters and the owning cWindow. Subclasses decode wParam and lParam into friendly properties.
 * The constructor either takes the raw parts or copies another cEvent.
 */
using System;
using System.Runtime.CompilerServices;
using XSharp;
using XSharp.Internal;

namespace Classmate
{
    public partial class cEvent
    {
        public unsafe void* hWnd;

        public uint uMsg;

        public uint wParam;

        public Int32 lParam;

        public cWindow oWindow;
        [ClipperCallingConvention(new string[] { "_hWnd", "_uMsg", "_wParam", "_lParam", "_oWindow" })]
        public unsafe cEvent([CompilerGenerated] params __Usual[] args)
        {
            var tmpArgs = args ?? new __Usual[0];
            var nArgCount = tmpArgs.Length;
            __Usual _hWnd = nArgCount >= 1 ? tmpArgs[0] : __Usual._NIL;
            __Usual _uMsg = nArgCount >= 2 ? tmpArgs[1] : __Usual._NIL;
            __Usual _wParam = nArgCount >= 3 ? tmpArgs[2] : __Usual._NIL;
            __Usual _lParam = nArgCount >= 4 ? tmpArgs[3] : __Usual._NIL;
            __Usual _oWindow = nArgCount >= 5 ? tmpArgs[4] : __Usual._NIL;
            // A pointer first argument means raw message parts. An object first argument is
            // treated as a cEvent and copied field by field. Anything else leaves all fields at
            // their defaults.
            if (XSharp.RT.Functions.IsPtr(_hWnd))
            {
                this.hWnd = (void*)_hWnd;
                this.uMsg = (uint)_uMsg;
                this.wParam = (uint)_wParam;
                this.lParam = (Int32)_lParam;
                this.oWindow = (cWindow)__Usual.ToObject(_oWindow);
            }
            else
            {
                if (XSharp.RT.Functions.IsObject(_hWnd))
                {
                    cEvent oObject = (cEvent)__Usual.ToObject(_hWnd);
                    this.hWnd = oObject.hWnd;
                    this.uMsg = oObject.uMsg;
                    this.wParam = oObject.wParam;
                    this.lParam = oObject.lParam;
                    this.oWindow = oObject.oWindow;
                }
            }
        }

    }
}
