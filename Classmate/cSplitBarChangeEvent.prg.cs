/*
 * Carries a split bar move: the control involved, its new bounding box, and whether the move is
 * still in progress. The constructor stores its three arguments and the properties return them
 * unchanged.
 */
using System.Runtime.CompilerServices;
using XSharp;
using XSharp.Internal;

namespace Classmate
{
    public partial class cSplitBarChangeEvent
    {
        protected cControl oControl;
        protected cBoundingBox oBB;
        protected bool lChanging;
        public virtual cControl Control
        {
            get
            {
                cControl result = oControl;
                return result;
            }
        }
        /// <summary>
        /// is this a changing or changed action?
        /// </summary>
        public virtual bool IsChanging
        {
            get
            {
                bool result = lChanging;
                return result;
            }
        }
        /// <summary>
        /// the new rect
        /// </summary>
        public virtual cBoundingBox NewLocation
        {
            get
            {
                // Returns the stored box itself, not a copy, so changes made through it affect
                // this event.
                return this.oBB;
            }
        }
        [ClipperCallingConvention(new string[] { "oControl", "oBB", "lChanging" })]
        public cSplitBarChangeEvent([CompilerGenerated] params __Usual[] args)
        {
            var tmpArgs = args ?? new __Usual[0];
            var nArgCount = tmpArgs.Length;
            __Usual oControl = nArgCount >= 1 ? tmpArgs[0] : __Usual._NIL;
            __Usual oBB = nArgCount >= 2 ? tmpArgs[1] : __Usual._NIL;
            __Usual lChanging = nArgCount >= 3 ? tmpArgs[2] : __Usual._NIL;
            // The arguments are cast as given: the first must hold a cControl, the second a
            // cBoundingBox and the third a logical value.
            this.oControl = (cControl)__Usual.ToObject(oControl);
            this.oBB = (cBoundingBox)__Usual.ToObject(oBB);
            this.lChanging = (bool)lChanging;
        }
    }
}
