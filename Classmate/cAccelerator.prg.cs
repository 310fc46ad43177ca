/*
 * Loads a keyboard accelerator table from a resource and holds its handle until Destroy or
 * finalization releases it. The constructor resolves the resource through a cResourceID, and
 * Handle exposes the raw handle. Destroy zeroes the field, so a second call, including the one
 * from the finalizer, does nothing more.
 */
using System;
using System.Runtime.CompilerServices;
using XSharp;
using XSharp.Internal;

namespace Classmate
{
    public partial class cAccelerator
    {
        /// <summary>
        /// Native accelerator handle; zero once Destroy has run.
        /// </summary>
        protected unsafe void* hAccel;
        [ClipperCallingConvention(new string[] { "xResourceID", "hInstance" })]
        public unsafe cAccelerator([CompilerGenerated] params __Usual[] args)
        {
            var tmpArgs = args ?? new __Usual[0];
            var nArgCount = tmpArgs.Length;
            __Usual xResourceID = nArgCount >= 1 ? tmpArgs[0] : __Usual._NIL;
            __Usual hInstance = nArgCount >= 2 ? tmpArgs[1] : __Usual._NIL;
            cResourceID oRes;
            // An object argument is taken as a ready cResourceID and hInstance is then ignored.
            // Any other value, a name or a number, is wrapped in a new cResourceID together with
            // hInstance.
            if (XSharp.RT.Functions.IsObject(xResourceID))
            {
                oRes = (cResourceID)__Usual.ToObject(xResourceID);
            }
            else
            {
                oRes = new cResourceID(xResourceID, hInstance);
            }
            this.hAccel = VOWin32APILibrary.Functions.LoadAccelerators(oRes.HInstance, new __Psz((IntPtr)oRes.Address));
        }
        ~cAccelerator()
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
                if ((IntPtr)this.hAccel != IntPtr.Zero)
                {
                    VOWin32APILibrary.Functions.DeleteObject(this.hAccel);
                }
                this.hAccel = (void*)IntPtr.Zero;
                return true;
            }
        }
        public virtual unsafe void* Handle()
        {
            void* result = null;
            result = this.hAccel;
            return result;
        }

    }
}
