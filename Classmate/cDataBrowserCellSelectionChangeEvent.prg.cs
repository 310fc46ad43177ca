/*
 * Event object that names the cDataBrowser whose cell selection changed; the constructor stores
 * its first argument, cast to cDataBrowser, in the public DataBrowser field.
 */
using System.Runtime.CompilerServices;
using XSharp;
using XSharp.Internal;

namespace Classmate
{
    public partial class cDataBrowserCellSelectionChangeEvent
    {
        public cDataBrowser DataBrowser;
        [ClipperCallingConvention(new string[] { "oDataBrowser" })]
        public cDataBrowserCellSelectionChangeEvent([CompilerGenerated] params __Usual[] args)
        {
            var tmpArgs = args ?? new __Usual[0];
            var nArgCount = tmpArgs.Length;
            __Usual oDataBrowser = nArgCount >= 1 ? tmpArgs[0] : __Usual._NIL;
            DataBrowser = (cDataBrowser)__Usual.ToObject(oDataBrowser);
        }
    }
}
