/*
 * Carries one OLE control event: the site, the method name, the parameter array and a return value
 * that starts as NIL.
 */
using XSharp;

namespace Classmate
{
    public class cOleControlEvent
    {
        public cOleSiteEx OLESite;
        public string MethodName;
        public __Array aParams;
        public __Usual ReturnValue;

        public cOleControlEvent()
        {
            this.MethodName  = "";
            this.ReturnValue = __Usual._NIL;
        }
    }
}
