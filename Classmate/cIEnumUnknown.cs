/*
 * Enumerates COM interface pointers kept in the native linked list that the base class creates,
 * with each item's pData holding one pointer. _NextItem copies pointers from the list's shared
 * cursor into the caller's array and adds a reference to each one. The finalizer releases the
 * list's own references before the base finalizer destroys the list.
 */
using System;
using System.Runtime.InteropServices;

namespace Classmate
{
    /// <summary>The cIEnumUnknown class.</summary>
    public partial class cIEnumUnknown : cIEnumXXXX
    {
        /// <summary>The ~cIEnumUnknown function.</summary>
        unsafe ~cIEnumUnknown()
        {
            // Rewinds the cursor so every item is visited. Nulling pData afterwards keeps a
            // pointer from being released a second time.
            Classmate_Ole.Functions.cmLLReset(sList);
            while (true)
            {
                cmLinkedListItem* s = (cmLinkedListItem*)Classmate_Ole.Functions.cmLLNextItem(sList);
                if (s == null)
                {
                    break;
                }
                void* t = s->pData;
                if (t != null)
                {
                    try
                    {
                        Marshal.Release((IntPtr)t);
                    }
                    catch
                    {
                    }
                }
                s->pData = null;
            }
        }

        /// <summary>The _NextItem function.</summary>
        /// <param name="nCount">The nCount parameter.</param>
        /// <param name="pResult">The pResult parameter.</param>
        /// <param name="pReturned">The pReturned parameter.</param>
        public override unsafe int _NextItem(uint nCount, void* pResult, uint* pReturned)
        {
            if (nCount == 0 || pResult == null)
            {
                return unchecked((int)0x80070057);
            }
            void** t = (void**)pResult;
            *t = null;
            int i = 0;
            cmLinkedListItem* s = (cmLinkedListItem*)Classmate_Ole.Functions.cmLLNextItem(sList);
            while (s != null && i < nCount)
            {
                void* pUnk;
                pUnk = s->pData;
                Marshal.AddRef((IntPtr)pUnk);
                *t = pUnk;
                t++;
                i++;
                // The cursor only advances while slots remain, so the next call starts right after
                // the last item returned. For example, nCount 2 over five items returns items 1
                // and 2, and the following call begins at item 3.
                if (i < nCount)
                {
                    s = (cmLinkedListItem*)Classmate_Ole.Functions.cmLLNextItem(sList);
                }
            }
            if (pReturned != null)
            {
                *pReturned = (uint)i;
            }
            if (i > 0)
            {
                return 0;
            }
            return unchecked((int)0x80004005);
        }
    }
}
