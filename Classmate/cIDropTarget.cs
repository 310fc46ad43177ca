/*
 * Receives OLE drop target callbacks for one window and turns each into a cDropTargetEvent for the
 * window's handlers, then writes the handler's Effect back through pdwEffect. DragEnter stores the
 * data object with an added reference, so DragOver, which gets no pointer, can reuse it; DragLeave
 * releases it. When DragImage is set, the image list starts on enter, moves on over only when the
 * screen position changed, and ends on leave or drop. DragImage is then cleared, so it must be set
 * again for each drag.
 */
using System;
using System.Runtime.InteropServices;
using static VOWin32APILibrary.Functions;

namespace Classmate
{
    [ClassInterface(ClassInterfaceType.None)]
    public unsafe class cIDropTarget : xIDropTarget
    {
        protected cWindow oTarget;
        public cImageList DragImage;
        /// <summary>
        /// Last screen position given to the drag image, kept so moves are skipped while the mouse
        /// stands still.
        /// </summary>
        protected int nX;
        protected int nY;
        protected void* pIDataObject;

        public cIDropTarget(cWindow oTarget)
        {
            this.oTarget = oTarget;
        }

        ~cIDropTarget()
        {
            this.oTarget = null;
        }

        public virtual int DragEnter(void* pIDataObject, uint grfKeyState, int nX, int nY, uint* pdwEffect)
        {
            int cnt;
            cDropTargetEvent oEvent;
            cPoint oPoint;
            // Releases a pointer left by an earlier enter that had no leave, so at most one
            // reference is held.
            if (this.pIDataObject != null)
            {
                Marshal.Release((IntPtr)this.pIDataObject);
            }
            this.pIDataObject = pIDataObject;
            Marshal.AddRef((IntPtr)pIDataObject);
            if (GetForegroundWindow() != this.oTarget.Handle(0))
            {
                SetForegroundWindow(this.oTarget.Handle(0));
                this.oTarget.Repaint();
                this.oTarget.UpdateWindow();
            }
            oPoint = new cPoint(nX, nY);
            // OLE passes screen coordinates; handlers and the drag image get client coordinates.
            oPoint = this.oTarget.Screen2Client(oPoint);
            // The handler receives the effect OLE proposed and may change oEvent.Effect before it
            // is written back.
            oEvent = new cDropTargetEvent(this.oTarget, pIDataObject, grfKeyState, oPoint, *pdwEffect);
            cnt = this.oTarget.OnIDropTarget_DragEnter(oEvent);
            *pdwEffect = oEvent.Effect;
            if (this.DragImage != null)
            {
                this.DragImage.BeginDrag(0);
                this.DragImage.DragEnter(this.oTarget, oPoint);
                this.nX = nX;
                this.nY = nY;
            }
            return cnt;
        }

        public virtual int DragOver(uint grfKeyState, int nX, int nY, uint* pdwEffect)
        {
            int cnt;
            cDropTargetEvent oEvent;
            cPoint oPoint;
            oPoint = new cPoint(nX, nY);
            oPoint = this.oTarget.Screen2Client(oPoint);
            // Uses the pointer stored by DragEnter, which is null if no enter came first.
            oEvent = new cDropTargetEvent(this.oTarget, this.pIDataObject, grfKeyState, oPoint, *pdwEffect);
            cnt = this.oTarget.OnIDropTarget_DragOver(oEvent);
            *pdwEffect = oEvent.Effect;
            if (this.DragImage != null)
            {
                // Screen coordinates are compared, so a repeated point such as (120,80) leaves the
                // image where it is.
                if ((this.nX != nX) || (this.nY != nY))
                {
                    this.DragImage.DragMove(oPoint);
                    this.nX = nX;
                    this.nY = nY;
                }
            }
            return cnt;
        }

        public virtual int DragLeave()
        {
            int cnt;
            cnt = this.oTarget.OnIDropTarget_DragLeave();
            if (this.DragImage != null)
            {
                this.DragImage.DragLeave();
                this.DragImage.EndDrag();
            }
            // Leaves pIDataObject null so the next DragEnter skips the release.
            if (this.pIDataObject != null)
            {
                Marshal.Release((IntPtr)this.pIDataObject);
                this.pIDataObject = null;
            }
            this.DragImage = null;
            return cnt;
        }

        public virtual int Drop(void* pIDataObject, uint grfKeyState, int nX, int nY, uint* pdwEffect)
        {
            int cnt;
            cDropTargetEvent oEvent;
            cPoint oPoint;
            // The image is removed before the handler runs.
            if (this.DragImage != null)
            {
                this.DragImage.DragLeave();
                this.DragImage.EndDrag();
            }
            oPoint = new cPoint(nX, nY);
            oPoint = this.oTarget.Screen2Client(oPoint);
            // The pointer passed in is used directly; the one stored by DragEnter is not released
            // here.
            oEvent = new cDropTargetEvent(this.oTarget, pIDataObject, grfKeyState, oPoint, *pdwEffect);
            cnt = this.oTarget.OnIDropTarget_Drop(oEvent);
            *pdwEffect = oEvent.Effect;
            this.DragImage = null;
            return cnt;
        }
    }
}
