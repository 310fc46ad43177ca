/*
 * Forwards the OLE drop source callbacks to the source window: GiveFeedback and QueryContinueDrag
 * pass their arguments to the window's handlers and return its result unchanged.
 */
using System.Runtime.InteropServices;

namespace Classmate
{
    [ClassInterface(ClassInterfaceType.None)]
    public class cIDropSource : xIDropSource
    {
        protected cWindow oSource;

        public cIDropSource(cWindow oSource)
        {
            this.oSource = oSource;
        }

        ~cIDropSource()
        {
            this.oSource = null;
        }

        public virtual int GiveFeedback(uint dwEffect)
        {
            return this.oSource.OnIDropSource_GiveFeedBack(dwEffect);
        }

        public virtual int QueryContinueDrag(bool lEscapePressed, uint grfKeyState)
        {
            return this.oSource.OnIDropSource_QueryContinueDrag(lEscapePressed, grfKeyState);
        }
    }
}
