/*
 * Wraps a GDI bitmap handle that comes from an existing handle, an image file or a resource, and
 * draws it with a block copy. The constructor fills hBitmap once. Size queries the bitmap's
 * dimensions from that handle, and Draw uses Size to clamp its copy area. Destroy deletes the
 * handle and zeroes it, so the finalizer's later call does nothing more.
 */
using System;
using System.Runtime.CompilerServices;
using XSharp;
using XSharp.Internal;

namespace Classmate
{
    public partial class cBitmap
    {
        private const uint LR_LOADFROMFILE = 0x0010;
        private const uint SRCCOPY = 0x00CC0020;

        protected unsafe void* hBitmap;
        /// <summary>
        /// Null when no bitmap is held; otherwise GetObject fills a bitmap description whose width
        /// and height become the result.
        /// </summary>
        public virtual unsafe cDimension Size
        {
            get
            {
                if ((IntPtr)this.hBitmap == IntPtr.Zero)
                {
                    return null;
                }
                VO._WINBITMAP BMS;
                VOWin32APILibrary.Functions.GetObject(this.hBitmap, sizeof(VO._WINBITMAP), (void*)(&BMS));
                return new cDimension((__Usual)(Int32)BMS.bmWidth, (__Usual)(Int32)BMS.bmHeight);
            }
        }
        [ClipperCallingConvention(new string[] { "xResourceID", "nLoadOption" })]
        public unsafe cBitmap([CompilerGenerated] params __Usual[] args)
        {
            var tmpArgs = args ?? new __Usual[0];
            var nArgCount = tmpArgs.Length;
            __Usual xResourceID = nArgCount >= 1 ? tmpArgs[0] : __Usual._NIL;
            __Usual nLoadOption = nArgCount >= 2 ? tmpArgs[1] : __Usual._NIL;
            try
            {
                // A missing load option defaults to 0, so LoadImage gets only the explicit flags,
                // plus LR_LOADFROMFILE for files.
                XSharp.RT.Functions.Default(ref nLoadOption, 0);
                uint n = (uint)nLoadOption;
                // A pointer argument is adopted as the bitmap handle as is, and this object then
                // deletes it on Destroy.
                if (XSharp.RT.Functions.IsPtr(xResourceID))
                {
                    this.hBitmap = (void*)xResourceID;
                    return;
                }
                __Psz pszID;
                if (XSharp.RT.Functions.IsString(xResourceID))
                {
                    // A string is a file path. It is copied with a terminating zero into native
                    // memory, loaded as image type 0, and the copy is freed right after the call.
                    pszID = XSharp.RT.Functions.StringAlloc((string)(xResourceID + "\0"));
                    this.hBitmap = VOWin32APILibrary.Functions.LoadImage(0, pszID, 0u, 0, 0, n | LR_LOADFROMFILE);
                    XSharp.RT.Functions.MemFree((IntPtr)pszID);
                    return;
                }
                cResourceID oRes;
                if (XSharp.RT.Functions.IsObject(xResourceID))
                {
                    oRes = (cResourceID)__Usual.ToObject(xResourceID);
                }
                else
                {
                    oRes = new cResourceID(xResourceID);
                }
                // Resources load from the cResourceID's module and address, with the caller's
                // option bits only.
                this.hBitmap = VOWin32APILibrary.Functions.LoadImage(oRes.HInstance, new __Psz((IntPtr)oRes.Address), 0u, 0, 0, n);
            }
            finally
            {
                // Copies the possibly defaulted option back into the caller's argument array; with
                // fewer than two arguments there is no slot to write.
                if (nArgCount >= 2)
                {
                    args[1] = nLoadOption;
                }
            }
        }
        ~cBitmap()
        {
            this.Destroy();
        }
        /// <summary>
        /// Allows freeing up resources when the class instance is destroyed.
        /// </summary>
        public virtual bool Destroy()
        {
            unsafe
            {
                if ((IntPtr)this.hBitmap != IntPtr.Zero)
                {
                    VOWin32APILibrary.Functions.DeleteObject(this.hBitmap);
                }
                this.hBitmap = (void*)IntPtr.Zero;
                return true;
            }
        }
        /// <summary>
        /// Draw the bitmap in the device context.
        /// </summary>
        public virtual unsafe bool Draw(void* hDC, Int32 nX = 0, Int32 nY = 0, Int32 nWidth = 0, Int32 nHeight = 0, Int32 nStartCol = 0, Int32 nStartRow = 0)
        {
            if ((IntPtr)this.hBitmap == IntPtr.Zero)
            {
                return false;
            }
            cDimension oSize = this.Size;
            // Zero or an oversize request falls back to the full bitmap: for a 100 by 50 bitmap,
            // an nWidth of 0 or 300 becomes 100.
            if (nWidth == 0 || nWidth > oSize.Width)
            {
                nWidth = oSize.Width;
            }
            if (nHeight == 0 || nHeight > oSize.Height)
            {
                nHeight = oSize.Height;
            }
            void* hdcImg = VOWin32APILibrary.Functions.CreateCompatibleDC(hDC);
            // The bitmap must be selected into a memory DC to act as the BitBlt source; the old
            // object is put back before the DC is deleted.
            void* holdBmp = VOWin32APILibrary.Functions.SelectObject(hdcImg, this.hBitmap);
            VOWin32APILibrary.Functions.BitBlt(hDC, nX, nY, nWidth, nHeight, hdcImg, nStartCol, nStartRow, SRCCOPY);
            VOWin32APILibrary.Functions.SelectObject(hdcImg, holdBmp);
            VOWin32APILibrary.Functions.DeleteDC(hdcImg);
            return true;
        }
        public virtual unsafe void* Handle()
        {
            void* result = null;
            result = this.hBitmap;
            return result;
        }
    }
}
