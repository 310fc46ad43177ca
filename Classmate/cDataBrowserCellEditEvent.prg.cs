/*
 * Carries a cell edit notification from a cDataBrowser: which browser it came from, whether
 * editing is starting, and whether it was cancelled. The constructor stores the three arguments
 * and the properties read them back.
 */
using System.Runtime.CompilerServices;
using XSharp;
using XSharp.Internal;

namespace Classmate
{
    public partial class cDataBrowserCellEditEvent
    {
        public cDataBrowser DataBrowser;

        protected bool lEditBegin;

        protected bool lEditCancel;

        /// <summary>
        /// is this a begin edit action?
        /// </summary>
        public virtual bool EditBeginning
        {
            get
            {
                bool result = lEditBegin;
                return result;
            }
        }
        /// <summary>
        /// is this a cancel edit action?
        /// </summary>
        public virtual bool EditCanceled
        {
            get
            {
                bool result = lEditCancel;
                return result;
            }
        }
        /// <summary>
        /// is this an edit save action?
        /// </summary>
        public virtual bool EditEnding
        {
            get
            {
                // Defined as "not beginning", so a cancelled edit also reports true here; check
                // EditCanceled to tell a save from a cancel.
                bool result = !lEditBegin;
                return result;
            }
        }
        [ClipperCallingConvention(new string[] { "oDataSource", "lEditBegin", "lEditCancel" })]
        public cDataBrowserCellEditEvent([CompilerGenerated] params __Usual[] args)
        {
            var tmpArgs = args ?? new __Usual[0];
            var nArgCount = tmpArgs.Length;
            __Usual oDataSource = nArgCount >= 1 ? tmpArgs[0] : __Usual._NIL;
            __Usual lEditBegin = nArgCount >= 2 ? tmpArgs[1] : __Usual._NIL;
            __Usual lEditCancel = nArgCount >= 3 ? tmpArgs[2] : __Usual._NIL;
            // The casts take the arguments as given: the first must hold a cDataBrowser object and
            // the other two logical values.
            DataBrowser = (cDataBrowser)__Usual.ToObject(oDataSource);
            this.lEditBegin = (bool)lEditBegin;
            this.lEditCancel = (bool)lEditCancel;
        }
    }
}
