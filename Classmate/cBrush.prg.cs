/*
 * Describes a GDI brush as either a stock object or a solid or hatched colour, and creates the
 * native handle lazily on the first Handle call. StockID decides ownership: a negative value marks
 * a created brush that Destroy deletes, while stock handles are never deleted.
 */
using System;
using System.Runtime.CompilerServices;
using XSharp;
using XSharp.Internal;

namespace Classmate
{
    public partial class cBrush
    {
        protected unsafe void* hBrush;
        public int StockID;
        public uint RGBColor;
        public int Style;
        [ClipperCallingConvention(new string[] { "xColor", "nHatchStyle" })]
        public cBrush([CompilerGenerated] params __Usual[] args)
        {
            var tmpArgs = args ?? new __Usual[0];
            var nArgCount = tmpArgs.Length;
            __Usual xColor = nArgCount >= 1 ? tmpArgs[0] : __Usual._NIL;
            __Usual nHatchStyle = nArgCount >= 2 ? tmpArgs[1] : __Usual._NIL;
            // A non-negative number is a stock object ID, so 3 leads Handle to call
            // GetStockObject(3). An object is taken as a cColor. Anything else, including a
            // negative number, falls back to stock ID 0.
            if (XSharp.RT.Functions.IsNumeric(xColor) && xColor >= (__Usual)0)
            {
                this.StockID = (int)xColor;
            }
            else
            {
                if (XSharp.RT.Functions.IsObject(xColor))
                {
                    this.StockID = -1;
                    cColor oColor = (cColor)__Usual.ToObject(xColor);
                    this.RGBColor = oColor.ColorRef;
                    // A numeric second argument selects a hatch style; otherwise -1 marks a solid
                    // brush.
                    if (XSharp.RT.Functions.IsNumeric(nHatchStyle))
                    {
                        this.Style = (int)nHatchStyle;
                    }
                    else
                    {
                        this.Style = -1;
                    }
                }
                else
                {
                    this.StockID = 0;
                }
            }
        }
        ~cBrush()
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
                // Stock brushes keep their handle, so a later Handle call returns the cached one.
                if (this.StockID < 0)
                {
                    if ((IntPtr)this.hBrush != IntPtr.Zero)
                    {
                        VOWin32APILibrary.Functions.DeleteObject(this.hBrush);
                    }
                    this.hBrush = (void*)IntPtr.Zero;
                }
                return true;
            }
        }
        public virtual unsafe void* Handle()
        {
            void* result = null;
            // The handle is created once and cached. A cColor with hatch style 2 yields
            // CreateHatchBrush(2, colour); without a style it yields CreateSolidBrush(colour).
            if ((IntPtr)this.hBrush == IntPtr.Zero)
            {
                if (this.StockID < 0)
                {
                    if (this.Style == -1)
                    {
                        this.hBrush = VOWin32APILibrary.Functions.CreateSolidBrush((uint)this.RGBColor);
                    }
                    else
                    {
                        this.hBrush = VOWin32APILibrary.Functions.CreateHatchBrush(this.Style, (uint)this.RGBColor);
                    }
                }
                else
                {
                    this.hBrush = VOWin32APILibrary.Functions.GetStockObject(this.StockID);
                }
            }
            result = this.hBrush;
            return result;
        }

    }
}
