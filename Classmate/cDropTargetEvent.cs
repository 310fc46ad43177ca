/*
 * Wraps one OLE drag-and-drop notification for a target window. It holds the data object pointer,
 * the key state, the position in client coordinates and an effect value that a handler may
 * overwrite to report the allowed drop effect. GetBinData, GetStringData and QueryGetData each
 * wrap the raw pointer in an xIDataObject and ask it for one clipboard format. The two getters
 * lock the returned global memory, copy it out, unlock it and release the storage medium. The
 * constructor takes no COM reference, so the pointer stays valid only while its holder keeps it
 * alive.
 */
using System;
using System.Runtime.InteropServices;
using XSharp;
using VO;
using static XSharp.RT.Functions;
using static VOWin32APILibrary.Functions;
using static Classmate_Gui.Functions;

namespace Classmate
{
    public unsafe class cDropTargetEvent
    {
        protected cWindow oTarget;
        protected void* pIDataObject;
        public uint KeyState;
        public cPoint Position;
        /// <summary>
        /// The drop target reads Effect back after the handler returns and passes it to OLE, so
        /// setting it is how a handler accepts or refuses a drop.
        /// </summary>
        public uint Effect;

        public cDropTargetEvent(cWindow oTarget, void* pIDataObject, uint nKeyState, cPoint oPosition, uint nEffect)
        {
            this.oTarget      = oTarget;
            this.pIDataObject = pIDataObject;
            this.KeyState     = nKeyState;
            // Position is cloned, so a handler that changes it leaves the caller's point
            // unchanged.
            this.Position     = (cPoint)oPosition.Clone();
            this.Effect       = nEffect;
        }

        public virtual void* IDataObject
        {
            get
            {
                // Each read adds a COM reference that the caller owns and must release; a null
                // pointer is returned without one.
                if (this.pIDataObject != null)
                {
                    Marshal.AddRef((IntPtr)this.pIDataObject);
                }
                return this.pIDataObject;
            }
        }

        public virtual cWindow WindowUnderMouse
        {
            get
            {
                void* pWnd;
                void* ppWnd;
                pWnd  = this.oTarget.Handle(0);
                // Position is in target client coordinates; when it lies outside the target,
                // ChildWindowFromPoint gives null and the target window itself is used.
                ppWnd = ChildWindowFromPoint(pWnd, this.Position.X, this.Position.Y);
                if (ppWnd == null)
                {
                    ppWnd = pWnd;
                }
                return WindowObjectFromHandle((IntPtr)ppWnd);
            }
        }

        public virtual bool GetBinData(ushort nCBFormat, void* pBuffer, uint nSize)
        {
            _WINFORMATETC oFormat;
            _WINSTGMEDIUM oMedium;
            void* pObj;
            int dwRet;
            xIDataObject oIDTarget;
            // The medium that comes back is read below as a global memory handle.
            SetFormatEtc(&oFormat, nCBFormat, null, 1, -1, 1);
            oIDTarget = (xIDataObject)Marshal.GetTypedObjectForIUnknown((IntPtr)this.pIDataObject, typeof(xIDataObject));
            dwRet = oIDTarget.GetData(&oFormat, &oMedium);
            // On failure nothing is copied and the buffer is left as it was.
            if (OLEFailed(dwRet))
            {
                return false;
            }
            pObj = GlobalLock(oMedium.u.hGlobal);
            // At most nSize bytes are copied, so pBuffer must hold at least nSize bytes.
            MemCopy((IntPtr)pBuffer, (IntPtr)pObj, Math.Min(nSize, (uint)GlobalSize(oMedium.u.hGlobal)));
            GlobalUnlock(oMedium.u.hGlobal);
            ReleaseStgMedium(&oMedium);
            // True even when the data was cut short, e.g. nSize 16 with a 40-byte block copies
            // only 16 bytes.
            return true;
        }

        public virtual __Array GetDropFiles()
        {
            return GetDropFilesFromIDataObject(this.pIDataObject);
        }

        public virtual string GetStringData(ushort nCBFormat)
        {
            _WINFORMATETC oFormat;
            _WINSTGMEDIUM oMedium;
            void* pObj;
            string sString;
            int dwRet;
            xIDataObject oIDTarget;
            SetFormatEtc(&oFormat, nCBFormat, null, 1, -1, 1);
            oIDTarget = (xIDataObject)Marshal.GetTypedObjectForIUnknown((IntPtr)this.pIDataObject, typeof(xIDataObject));
            dwRet = oIDTarget.GetData(&oFormat, &oMedium);
            if (OLEFailed(dwRet))
            {
                // A successful empty payload also gives an empty string, so callers cannot tell it
                // from a failure.
                return "";
            }
            pObj    = GlobalLock(oMedium.u.hGlobal);
            // Reads from the locked block up to its first zero byte.
            sString = Psz2String(new __Psz((IntPtr)pObj));
            GlobalUnlock(oMedium.u.hGlobal);
            ReleaseStgMedium(&oMedium);
            return sString;
        }

        public virtual bool QueryGetData(int nCBFormat)
        {
            _WINFORMATETC oFormat;
            int dwRet;
            xIDataObject oIDTarget;
            // Values above 65535 are cut down by the cast.
            SetFormatEtc(&oFormat, (ushort)nCBFormat, null, 1, -1, 1);
            oIDTarget = (xIDataObject)Marshal.GetTypedObjectForIUnknown((IntPtr)this.pIDataObject, typeof(xIDataObject));
            dwRet = oIDTarget.QueryGetData(&oFormat);
            // Only an exact zero result counts; any other success code gives false.
            return dwRet == 0;
        }
    }
}
