/*
 * Defines an OLE site window whose members all do nothing. The bounding box reads null and ignores
 * assignment, and IsInPlaceActive is false. Every bool method returns false, so a caller cannot
 * tell a refused action from one never tried.
 */
using XSharp;
using XSharp.Internal;

namespace Classmate
{
    public class cOleSiteEx : cBaseWindow
    {
        public virtual cBoundingBox BoundingBox
        {
            get
            {
                return null;
            }
            set
            {
            }
        }

        public virtual bool IsInPlaceActive
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Takes Clipper-style arguments named window, origin, size and object name, and ignores
        /// them.
        /// </summary>
        [ClipperCallingConvention(new string[] { "oWindow", "oOrigin", "oSize", "cObjName" })]
        public cOleSiteEx(params __Usual[] args)
        {
        }

        public virtual bool _AutoAlign(cBoundingBox oCanvasArea)
        {
            return false;
        }

        public virtual bool Deactivate(bool lForce)
        {
            return false;
        }

        public virtual unsafe bool DoVerb(int nVerb, cEvent oEvent, void* hWnd = null)
        {
            return false;
        }

        public virtual bool Close(uint nSaveOption = 1)
        {
            return false;
        }

        public virtual void OnAmbientPropertyChange(int nProperty)
        {
        }

        public virtual void OnWindowSize(cBoundingBox oCanvasArea)
        {
        }

        public virtual void Paint(cHDC oDC)
        {
        }
    }
}
