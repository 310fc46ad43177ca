/*
 * Exposes the cMenu held in the protected oMenu field; Menu returns null unless that field has
 * been set.
 */
using XSharp;

namespace Classmate
{
    public partial class cMenuInitEvent : cEvent
    {
        protected cMenu oMenu;
        public virtual cMenu Menu
        {
            get
            {
                cMenu result = oMenu;
                return result;
            }
        }

    }
}
