namespace Classmate
{
    /// <summary>The cIEnumXXXX class.</summary>
    public class cIEnumXXXX
    {
        /// <summary>The oOwner field.</summary>
        protected object oOwner;
        /// <summary>The sList field.</summary>
        protected unsafe cmLinkedList* sList;

        /// <summary>The cIEnumXXXX function.</summary>
        /// <param name="oOwner">The oOwner parameter.</param>
        public unsafe cIEnumXXXX(object oOwner)
        {
            // A NIL owner leaves oOwner null.
            if (!XSharp.RT.Functions.IsNil(new XSharp.__Usual(oOwner)))
            {
                this.oOwner = oOwner;
            }
            // Every enumerator creates and owns its own list, and the finalizer destroys it.
            sList = (cmLinkedList*)Classmate_Ole.Functions.cmLLCreate();
        }

        /// <summary>The ~cIEnumXXXX function.</summary>
        unsafe ~cIEnumXXXX()
        {
            // C# runs a derived finalizer before this one, so cIEnumUnknown has already
            // released the items when the list is destroyed.
            Classmate_Ole.Functions.cmLLDestroy(sList);
            oOwner = null;
            sList = null;
        }

        /// <summary>The _Clone function.</summary>
        /// <param name="pEnum">The pEnum parameter.</param>
        public virtual unsafe int _Clone(void** pEnum)
        {
            // The base class has no cloning. It returns a failure HRESULT unless a derived class
            // overrides this.
            return unchecked((int)0x80004001);
        }

        /// <summary>The _NextItem function.</summary>
        /// <param name="nCount">The nCount parameter.</param>
        /// <param name="pResult">The pResult parameter.</param>
        /// <param name="pReturned">The pReturned parameter.</param>
        public virtual unsafe int _NextItem(uint nCount, void* pResult, uint* pReturned)
        {
            // The base class supplies no items. _NextItem fails unless a derived class overrides
            // it.
            return unchecked((int)0x80004001);
        }

        /// <summary>The _Reset function.</summary>
        public virtual unsafe int _Reset()
        {
            Classmate_Ole.Functions.cmLLReset(sList);
            return 0;
        }

        /// <summary>The _Skip function.</summary>
        /// <param name="nSkip">The nSkip parameter.</param>
        public virtual unsafe int _Skip(uint nSkip)
        {
            // Skipping past the end of the list reports failure; a successful skip returns 0.
            if (!Classmate_Ole.Functions.cmLLSkip(sList, nSkip))
            {
                return unchecked((int)0x80004005);
            }
            return 0;
        }
    }
}
