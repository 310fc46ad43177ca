/*
 * Holds the data browser that an append event refers to.
 */
using XSharp;

namespace Classmate
{
    public class cDataBrowserAppendEvent
    {
        public cDataBrowser DataBrowser;

        [XSharp.Internal.ClipperCallingConvention(new string[] { "oDataBrowser" })]
        public cDataBrowserAppendEvent(params __Usual[] symArgs)
        {
            __Usual _Usual;
            // Takes the first Clipper-style argument, or NIL when none is passed, and converts it
            // to cDataBrowser.
            _Usual = (symArgs != null ? symArgs.Length : 0) >= 1 ? symArgs[0] : __Usual._NIL;
            DataBrowser = (cDataBrowser)__Usual.ToObject(_Usual);
        }
    }
}
