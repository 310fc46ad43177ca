/*
 * Reads the names of files dropped on a window, using wParam as the drop handle.
 */
using System;
using XSharp;

namespace Classmate
{
    public partial class cFileDropEvent : cEvent
    {
        /// <summary>
        /// array of dropped filenames
        /// </summary>
        public virtual unsafe __Array Files
        {
            get
            {
                int i = (int)0;
                int n = (int)0;
                int l = (int)0;
                void* m;
                __Array files = __Array.__ArrayNew(new int[] { 0 });
                // Passing index uint.MaxValue with a null buffer asks DragQueryFile for the file
                // count instead of a name.
                i = (int)VOWin32APILibrary.Functions.DragQueryFile(wParam, uint.MaxValue, new __Psz(IntPtr.Zero), 0u);
                if (i == 0)
                {
                    return files;
                }
                // One 512-byte buffer is reused for every name; an empty array is returned if it
                // cannot be allocated.
                m = (void*)XSharp.RT.Functions.MemAlloc(512u);
                if ((IntPtr)m == IntPtr.Zero)
                {
                    return files;
                }
                for (n = (int)1; n <= i; n += 1)
                {
                    // The API numbers files from 0 while the loop counts from 1; the returned
                    // length bounds the string that is copied.
                    l = (int)VOWin32APILibrary.Functions.DragQueryFile(wParam, (uint)(n - 1), new __Psz((IntPtr)m), 512u);
                    XSharp.RT.Functions.AAdd(files, (__Usual)XSharp.RT.Functions.Mem2String((IntPtr)m, (uint)l));
                }
                XSharp.RT.Functions.MemFree((IntPtr)m);
                return files;
            }
        }

    }
}
