/*
 * Hosts OLE objects inside a rich edit control, supplies an IDataObject built over a linked list
 * of formats, and wraps the OLE UI insert-object dialog. cOleRichEdit reaches embedded objects
 * through its IRichEditOle wrapper. InsertFile gets storage from
 * OnIRichEditCallBack_GetNewStorage, creates an embedded or linked object and inserts it. DoVerb,
 * SetDvAspect and Destroy look objects up by index or character position and release the pointers
 * GetObject adds. OnIRichEditCallBack_GetContextMenu puts an object's verbs at the top of the
 * context menu and records the first verb ID in nBaseMenuOption, which _ProcessObjectMenuCommand
 * uses to turn a chosen ID back into a verb for DoVerb. cCBDataObject's Add methods copy data into
 * global memory and store it through SetData, while GetData and QueryGetData walk the same list by
 * format, medium type and aspect; cOleUIInsertObjectDialog exposes its dialog structure as
 * properties and links its hook to itself through a GCHandle during the modal call.
 */
using System;
using System.Linq;
using System.Runtime.InteropServices;
using XSharp;
using Win32 = VOWin32APILibrary.Functions;
using RT = XSharp.RT.Functions;
using GuiFn = Classmate_Gui.Functions;
using OleFn = Classmate_Ole.Functions;
using static Classmate.OleApiConsts;

#pragma warning disable 1591

namespace Classmate
{
    /// <summary>
    /// Groups the numeric Win32, OLE and rich edit constants the classes below use; the using
    /// static directive at the top lets them be written without a class prefix.
    /// </summary>
    internal static class OleApiConsts
    {
        /// <summary>
        /// HRESULT values returned by the COM-facing methods; S_FALSE is a success code, so a
        /// caller that tests only for failure treats it like S_OK.
        /// </summary>
        internal const int S_OK = 0;
        internal const int S_FALSE = 1;
        internal const int E_NOTIMPL = unchecked((int)0x80004001);
        internal const int E_POINTER = unchecked((int)0x80004003);
        internal const int E_FAIL = unchecked((int)0x80004005);
        internal const int E_INVALIDARG = unchecked((int)0x80070057);
        internal const int DV_E_FORMATETC = unchecked((int)0x80040064);
        internal const int DATA_S_SAMEFORMATETC = 0x00040130;

        /// <summary>
        /// Rich edit object values: REO_IOB_USE_CP makes GetObject look the object up by the
        /// structure's cp field instead of by index, and the REO_GETOBJ flags choose which
        /// interface pointers GetObject fills in.
        /// </summary>
        internal const int REO_IOB_USE_CP = -2;
        internal const uint REO_GETOBJ_POLEOBJ = 0x00000001;
        internal const uint REO_GETOBJ_POLESITE = 0x00000004;
        internal const uint REO_INPLACEACTIVE = 0x02000000;
        internal const uint REO_OPEN = 0x04000000;

        /// <summary>
        /// Passed to IOleObject.Close so an open object is shut down without saving.
        /// </summary>
        internal const uint OLECLOSE_NOSAVE = 1;
        /// <summary>
        /// Message that writes the client coordinates of a character into the point whose address
        /// is passed as its first parameter.
        /// </summary>
        internal const uint EM_POSFROMCHAR = 0x00D6;
        internal const int LOGPIXELSX = 88;
        internal const int LOGPIXELSY = 90;
        /// <summary>
        /// A HIMETRIC unit is a hundredth of a millimetre, so an inch holds 2540 of them;
        /// multiplying by a device's pixels per inch and dividing by this converts HIMETRIC to
        /// pixels.
        /// </summary>
        internal const int HIMETRIC_PER_INCH = 2540;

        /// <summary>
        /// Display aspects: show the object's content, or show it as an icon.
        /// </summary>
        internal const uint DVASPECT_CONTENT = 1;
        internal const uint DVASPECT_ICON = 4;

        internal const uint MF_BYPOSITION = 0x00000400;
        internal const uint MF_SEPARATOR = 0x00000800;
        internal const uint MIIM_DATA = 0x00000020;

        /// <summary>
        /// Combined in OnIRichEditCallBack_GetNewStorage to create a new read/write docfile that no
        /// other opener may share.
        /// </summary>
        internal const uint STGM_READWRITE = 0x00000002;
        internal const uint STGM_SHARE_EXCLUSIVE = 0x00000010;
        internal const uint STGM_CREATE = 0x00001000;

        /// <summary>
        /// FORMATETC and STGMEDIUM values; the TYMED ones are bit flags, which is why cCBDataObject
        /// matches them with a bitwise and.
        /// </summary>
        internal const uint DATADIR_GET = 1;
        internal const uint TYMED_HGLOBAL = 1;
        internal const uint TYMED_ISTREAM = 4;
        internal const uint TYMED_ISTORAGE = 8;
        internal const uint TYMED_MFPICT = 32;
        internal const ushort CF_METAFILEPICT = 3;

        /// <summary>
        /// GlobalAlloc flags for the blocks the data object stores: movable, zero-filled memory.
        /// </summary>
        internal const uint GMEM_MOVEABLE = 0x0002;
        internal const uint GMEM_ZEROINIT = 0x0040;
        internal const uint GMEM_DDESHARE = 0x2000;

        /// <summary>
        /// Insert-object dialog flag for the create-from-file choice, and the dialog's success
        /// return code.
        /// </summary>
        internal const uint IOF_SELECTCREATEFROMFILE = 0x00000004;
        internal const uint OLEUI_SUCCESS = 1;
    }

    /// <summary>This module class controls an OLE rich edit control.</summary>
    public unsafe partial class cOleRichEdit : cRichEdit
    {

        /// <summary>
        /// Managed wrapper over the control's IRichEditOle interface; every object lookup,
        /// insertion and aspect change in this class goes through it, and Destroy sets it to null.
        /// </summary>
        protected xIRichEditOle             oIRichEditOle ;
        /// <summary>
        /// Raw COM pointer behind oIRichEditOle; the IRichEditOLE property adds a reference to it
        /// on each read.
        /// </summary>
        protected void*                     pIRichEditOle ;
        /// <summary>
        /// Callback wrapper and its raw pointer; Destroy releases the pointer once when the wrapper
        /// is set, then clears both.
        /// </summary>
        protected xIRichEditOleCallback     oIRichEditCallback;
        protected void*                     pIRichEditCallback;
        /// <summary>
        /// First menu ID given to object verbs by OnIRichEditCallBack_GetContextMenu;
        /// _ProcessObjectMenuCommand subtracts it from the chosen ID to get the verb number.
        /// </summary>
        protected uint                      nBaseMenuOption;
        public virtual xIRichEditOle IRichEditOLE
        {
            get
            {
                // Each read adds a COM reference to the raw pointer while returning the wrapper,
                // so a caller reading this property owns one reference to release; with no raw
                // pointer the wrapper is returned with no reference added.
                if (pIRichEditOle != null)
                {
                    Marshal.AddRef((IntPtr)pIRichEditOle);
                }
                return oIRichEditOle;
            }
        }

        [DllImport("ole32.dll")]
        private static extern int OleCreateLinkToFile(void* lpszFileName, void* riid, uint renderopt, void* lpFormatEtc, void* pClientSite, void* pStg, void** ppvObj);
        
        /// <exclude/>
        [XSharp.Internal.ClipperCallingConvention(new string[] { "oMenuEvent" })]
        public virtual __Usual _ProcessObjectMenuCommand(params __Usual[] s)
        {
            // Clipper-convention entry point for the verb items built in
            // OnIRichEditCallBack_GetContextMenu, which carry the symbol
            // __PROCESSOBJECTMENUCOMMAND; a missing argument becomes NIL.
            int _arg_count;
            if (s == null)
            {
                _arg_count = 0;
            }
            else
            {
                _arg_count = s.Length;
            }
    
            __Usual oMenuEvent = _arg_count < 1 ? __Usual._NIL : s[0];
    
            // The argument must wrap a cEvent for this cast to succeed.
            cEvent oEvent = (cEvent)__Usual.ToObject(oMenuEvent);
            // The low word of wParam holds the chosen menu ID; subtracting nBaseMenuOption gives a
            // zero-based verb number. Example: with existing IDs up to 12 the base is 13, so
            // choosing ID 15 runs verb 2.
            DoVerb(XSharp.Core.Functions.LoWord(oEvent.wParam) - nBaseMenuOption);
            return new __Usual((object)this);
        }
        /// <inheritdoc />
        public override bool Destroy()
        {
            // Shuts down the embedded objects before the base control is destroyed: objects are
            // walked from the last index to the first, in-place active ones are deactivated, open
            // ones are closed without saving, and the object pointer each successful GetObject
            // returns is released.
            int             nCounter;
            _winREOBJECT    sOIE;
            uint            nFlags;
            xIOleObject     oIOO;
        
            if (oIRichEditOle != null)
            {
                // The pre-decrement in the loop test turns a count of n into indices n-1 down to
                // 0; a count of zero runs no pass.
                nCounter = oIRichEditOle.GetObjectCount();
                while (--nCounter >= 0)
                {
                    // The structure is zeroed and its size set before every GetObject call,
                    // because GetObject reads cbStruct and fills only the requested pointer.
                    RT.MemClear((IntPtr)(&sOIE), (uint)sizeof(_winREOBJECT));
                    sOIE.cbStruct = (uint)sizeof(_winREOBJECT);
                    if (!GuiFn.OLEFailed(oIRichEditOle.GetObject(nCounter, &sOIE, REO_GETOBJ_POLEOBJ)))
                    {
                        nFlags = sOIE.nFlags;
                        if ((nFlags & REO_INPLACEACTIVE) == REO_INPLACEACTIVE)
                        {
                            oIRichEditOle.InPlaceDeactivate();
                        }
                        oIOO = (xIOleObject)Marshal.GetObjectForIUnknown((IntPtr)sOIE.oIOleObject);
                        if ((nFlags & REO_OPEN) == REO_OPEN)
                        {
                            oIOO.Close(OLECLOSE_NOSAVE);
                        }
                        // GetObject added a reference when filling oIOleObject; this release
                        // balances it whether or not the object was closed.
                        Marshal.Release((IntPtr)sOIE.oIOleObject);
                    }
                }
            }
            // The callback pointer is released only when its wrapper exists; all four fields are
            // then cleared so later calls find no interface.
            if (oIRichEditCallback != null)
            {
                Marshal.Release((IntPtr)pIRichEditCallback);
            }
            oIRichEditOle       = null;
            pIRichEditOle       = null;
            oIRichEditCallback  = null;
            pIRichEditCallback  = null;
        
            return base.Destroy();
        }
        
        /// <param name="nVerb">Synonyms: OLEIVERB_*_apisym</param>
        /// <include file="Classmate.Ole.xml" path="Documentation/method[@value='cOleRichEdit.DoVerb']/*" />
        public virtual int DoVerb(uint nVerb)
        {
            // Runs an OLE verb on the object at the start of the selection and gives the server
            // the object's rectangle in client pixels. If no object sits at that character,
            // GetObject's failure code is returned unchanged.
            cSelection      sRE;
            _winREOBJECT    sOIE = default(_winREOBJECT);
            int             nRC;
            VO._winPOINT    ptPos;
            VO._winRECT     rtPos = default(VO._winRECT);
            void*           hDC;
            object          oIOO;
        
            sRE = ((cSingleLineEdit)this).Selection;
            
            sOIE.cbStruct   = (uint)sizeof(_winREOBJECT);
            sOIE.cp         = sRE.Start;
            // REO_IOB_USE_CP with cp set to the selection start looks up the object at that
            // character; the client site is requested as well because DoVerb passes it to the
            // server.
            if (GuiFn.OLEFailed(nRC = oIRichEditOle.GetObject(REO_IOB_USE_CP, &sOIE, REO_GETOBJ_POLEOBJ | REO_GETOBJ_POLESITE)))
            {
                return nRC;
            }
        
            // EM_POSFROMCHAR writes the client coordinates of the object's character into ptPos,
            // which becomes the rectangle's top-left corner.
            this.SendMessage(EM_POSFROMCHAR, (int)(&ptPos), sRE.Start);
            hDC = Win32.GetDC(null);
            // sizel is in HIMETRIC; MulDiv scales it by the screen's pixels per inch over 2540.
            // Example: a width of 5080 at 96 pixels per inch gives 5080*96/2540 = 192 pixels.
            rtPos.right = Win32.MulDiv(sOIE.sizel.cx, Win32.GetDeviceCaps(hDC, LOGPIXELSX), HIMETRIC_PER_INCH);
            rtPos.bottom = Win32.MulDiv(sOIE.sizel.cy, Win32.GetDeviceCaps(hDC, LOGPIXELSY), HIMETRIC_PER_INCH);
            Win32.ReleaseDC(null, hDC);
        
            // The rectangle starts at 0,0 with the object's pixel size, so shifting it by ptPos
            // places it over the object.
            Win32.OffsetRect(&rtPos, ptPos.x, ptPos.y);
        
            oIOO = Marshal.GetObjectForIUnknown((IntPtr)sOIE.oIOleObject);
            Marshal.GetObjectForIUnknown((IntPtr)sOIE.oIOleClientSite);
            // The client site, window handle and rectangle let the server activate in place; its
            // return code goes back to the caller unchanged.
            nRC = ((xIOleObject)oIOO).DoVerb((int)nVerb, null, sOIE.oIOleClientSite, 0, (void*)this.hWnd, &rtPos);
        
            // Both pointers were added by GetObject and are released once the verb has run.
            Marshal.Release((IntPtr)sOIE.oIOleObject);
            Marshal.Release((IntPtr)sOIE.oIOleClientSite);
        
            return nRC;
        }
        /// <param name="lIconView">The lIconView parameter must be true if lEmbed is set to false.</param>
        /// <include file="Classmate.Ole.xml" path="Documentation/method[@value='cOleRichEdit.InsertFile']/*" />
        public virtual int InsertFile(string cFile, int nPosition, bool lEmbed, bool lIconView, string cLabel)
        {
            // Creates an OLE object from a file and inserts it into the text at nPosition:
            // storage, then client site, then the embedded or linked object, then its display
            // aspect, then InsertObject. Each step runs only when the one before succeeded, and
            // nRC holds the code of the last step attempted.
            int             nRC;
            void*           pStorage;
            void*           pClientS;
            void*           pIOCS = null;
            void*           pBStr;
            _winREOBJECT    sOIE;
            uint            dwAspect;
            void*           pMetaPict;
            bool            lBool = false;
        
            // Only an empty string is rejected here.
            if (cFile == "")
            {
                return E_INVALIDARG;
            }
        
            // A negative position means the end of the current text.
            if (nPosition < 0)
            {
                nPosition = this.TextLength;
            }
            if (!GuiFn.OLEFailed(nRC = OnIRichEditCallBack_GetNewStorage(&pStorage)))
            {
                if (!GuiFn.OLEFailed(nRC = oIRichEditOle.GetClientSite(&pClientS)))
                {
                    // The file name is handed to OLE as a BSTR and freed with SysFreeString after
                    // the object is created and, on success, inserted.
                    pBStr = GuiFn.VOStr2BStr(cFile);
                    // Embedding copies the file's content into the new storage, while linking
                    // records a reference to the file; both give the new object pStorage and the
                    // client site.
                    if (lEmbed)
                    {
                        nRC = OleFn.OleCreateFromFile(OleFn.GUID_NULL, pBStr, OleFn.IID_IOleObject, 0u, null, pClientS, pStorage, &pIOCS);
                    }
                    else
                    {
                        nRC = OleCreateLinkToFile(pBStr, (void*)OleFn.IID_IOleObject, 0u, null, pClientS, pStorage, &pIOCS);
                    }
                    // The structure is zeroed whatever the result, but is filled and used only
                    // when creation succeeded.
                    RT.MemClear((IntPtr)(&sOIE), (uint)sizeof(_winREOBJECT));
                    if (!GuiFn.OLEFailed(nRC))
                    {
                        sOIE.cbStruct       = (uint)sizeof(_winREOBJECT);
                        sOIE.cp             = nPosition;
                        sOIE.nFlags         = 0;
                        sOIE.dwUser         = 0;
                        sOIE.oIStorage      = pStorage;
                        sOIE.oIOleClientSite= pClientS;
                        sOIE.oIOleObject    = pIOCS;
                        // GetClassFile writes the file's class ID into the structure's clsid
                        // field.
                        Win32.GetClassFile(pBStr, (VO._WINGUID*)(&sOIE.clsid));
                        // dwAspect starts from the zeroed structure and is passed by reference so
                        // OleStdSwitchDisplayAspect can write back the aspect it set, which is
                        // then stored in the structure.
                        dwAspect            = sOIE.dvaspect;
                        if (lIconView)
                        {
                            // Without a label the full file name becomes the icon caption.
                            if (cLabel == "")
                            {
                                cLabel  = cFile;
                            }
                            // The icon metafile is built for the aspect switch and freed as soon
                            // as the switch returns.
                            pMetaPict   = Classmate_Ole.MetaPictFunctions.CreateMetaPictofFile(cFile, cLabel, lEmbed);
                            OleFn.OleStdSwitchDisplayAspect(pIOCS, ref dwAspect, DVASPECT_ICON, pMetaPict, true, false, null, ref lBool);
                            OleFn.OleUIMetafilePictIconFree(pMetaPict);
                        }
                        else
                        {
                            OleFn.OleStdSwitchDisplayAspect(pIOCS, ref dwAspect, DVASPECT_CONTENT, null, true, false, null, ref lBool);
                        }
                        sOIE.dvaspect   = dwAspect;
                        // InsertObject receives the storage, site and object pointers through the
                        // structure; its result becomes the method's return value.
                        nRC = oIRichEditOle.InsertObject(&sOIE);
        
                        // Releases run in the reverse order of creation, object, BSTR, client
                        // site, then storage, and each runs only when its acquiring step
                        // succeeded.
                        Marshal.Release((IntPtr)pIOCS);
                    }
                    Win32.SysFreeString(pBStr);
                    Marshal.Release((IntPtr)pClientS);
                }
                Marshal.Release((IntPtr)pStorage);
            }
        
            return nRC;
        }
        /// <summary>
        /// Rich edit callback defaults: help mode is not supported, object deletion is always
        /// allowed, and no custom clipboard data object is supplied, with the out pointer cleared
        /// before E_NOTIMPL is returned.
        /// </summary>
        public virtual int OnIRichEditCallBack_ContextSensitiveHelp(bool lEnterMode)
        {
            return E_NOTIMPL;
        }
        public virtual int OnIRichEditCallBack_DeleteObject(void* pIOleObject)
        {
            return S_OK;
        }
        public virtual int OnIRichEditCallBack_GetClipboardData(VO._WINcharrange* sCharRange, uint nRecNo, void** pDataObject)
        {
            *pDataObject = null;
            return E_NOTIMPL;
        }
        /// <param name="seltyp">Synonyms: SEL_*_ApiSym</param>
        public virtual int OnIRichEditCallBack_GetContextMenu(ushort seltyp, void* pIOleObject, VO._WINcharrange* sCharRange, void** phMenu)
        {
            // Shows ContextMenu as a popup; when an OLE object is selected, its verbs go in as a
            // temporary first entry whose items point back to this control, and that entry is
            // removed after the popup closes. Returns S_OK after showing, or E_NOTIMPL when no
            // ContextMenu is set.
            bool                    lAddOleItems;
            int                     nCount, nThis;
            cMenuItem               sMI;
            void*                   pMenu;
            VO._winMENUITEMINFO     sMII;
            _winMENUITEMEXTRA*      pMIE;
            GCHandle                gch;
        
            // phMenu is cleared and not set again; the menu is shown within this method.
            if (phMenu == null)
            {
                return E_INVALIDARG;
            }
            *phMenu = null;
            if (ContextMenu == null)
            {
                return E_NOTIMPL;
            }
            lAddOleItems = false;
            // The handle lets each verb item refer to this control by pointer; it is freed only
            // after the popup returns, since the item data holds it.
            gch = GCHandle.Alloc(this);
            if (pIOleObject != null)
            {
                lAddOleItems = true;
                // Verb IDs start one above the largest existing menu ID so they cannot clash.
                // Example: existing IDs 10, 12 and 11 give a base of 13.
                nCount = ContextMenu.ItemCount - 1;
                nBaseMenuOption = 0;
                for (nThis = 0; nThis <= nCount; nThis++)
                {
                    sMI = ContextMenu.GetItemAttributes((uint)nThis, true);
                    nBaseMenuOption = Math.Max(nBaseMenuOption, (uint)sMI.MenuID);
                }
                nBaseMenuOption += 1;
                // An empty placeholder at position 0 is what OleUIAddVerbMenu turns into the
                // object's verb entry, using IDs from the base up to base plus 100.
                Win32.InsertMenu(ContextMenu.hMenu, 0u, MF_BYPOSITION, 0u, new __Psz(IntPtr.Zero));
                if (OleFn.OleUIAddVerbMenu(pIOleObject, null, ContextMenu.hMenu, 0u, nBaseMenuOption, nBaseMenuOption + 100u, false, 0u, &pMenu))
                {
                    // A null pMenu means the verbs became a single item at position 0 of the
                    // top-level menu, so only that item gets data; otherwise each item of the verb
                    // submenu does.
                    if (pMenu == null)
                    {
                        pMenu = ContextMenu.hMenu;
                        nCount = 0;
                    }
                    else
                    {
                        nCount = Win32.GetMenuItemCount(pMenu) - 1;
                    }
                    for (nThis = 0; nThis <= nCount; nThis++)
                    {
                        // Each item gets its own zeroed extra block holding the control's handle
                        // and the command symbol; the block's address is stored as the item data.
                        pMIE = (_winMENUITEMEXTRA*)RT.MemAlloc((uint)sizeof(_winMENUITEMEXTRA));
                        if (pMIE == null)
                        {
                            Classmate_Function.Functions.ThrowOutOfMemoryError("GUI");
                        }
                        RT.MemClear((IntPtr)pMIE, (uint)sizeof(_winMENUITEMEXTRA));
                        pMIE->InvokeOn   = (void*)GCHandle.ToIntPtr(gch);
                        pMIE->symCommand = new __Symbol("__PROCESSOBJECTMENUCOMMAND");
                        
                        sMII.cbSize     = (uint)sizeof(VO._winMENUITEMINFO);
                        sMII.fMask      = MIIM_DATA;
                        sMII.dwItemData = (uint)pMIE;
                        Win32.SetMenuItemInfo(pMenu, (uint)nThis, true, &sMII);
                    }
                    // A separator at position 1 sets the verb entry apart from the existing items
                    // when there are any.
                    if (ContextMenu.ItemCount > 1)
                    {
                        Win32.InsertMenu(ContextMenu.hMenu, 1u, MF_SEPARATOR | MF_BYPOSITION, 0u, new __Psz(IntPtr.Zero));
                    }
                }
                else
                {
                    // When no verb menu could be added the placeholder is deleted again, and
                    // nothing is removed after the popup.
                    Win32.DeleteMenu(ContextMenu.hMenu, 0u, MF_BYPOSITION);
                    lAddOleItems = false;
                }
            }
            ContextMenu.ShowAsPopup((cWindow)null, (cPoint)null);
            if (lAddOleItems)
            {
                // The first delete removes the verb entry at position 0; the second removes what
                // then sits at position 0, where the separator inserted at position 1 has moved.
                ContextMenu.DeleteItem(0u, true);
                if (ContextMenu.ItemCount > 0)
                {
                    ContextMenu.DeleteItem(0u, true);
                }
            }
            gch.Free();
        
            return S_OK;
        }
        
        /// <param name="grfKeyState">Synonyms: MK_*_Apisym</param>
        /// <param name="pdwEffect">Synonyms: DROPEFFECT_*_ApiSym</param>
        public virtual int OnIRichEditCallBack_GetDragDropEffect(bool lDrag, uint grfKeyState, uint* pdwEffect)
        {
            return E_NOTIMPL;
        }
        public virtual int OnIRichEditCallBack_GetInPlaceContext(void** pIPFrame, void** pInUIWindow, _winOLEINPLACEFRAMEINFO* sFrame)
        {
            // Gives an embedded object what it needs to activate in place: the parent's frame, its
            // optional UI window, and frame details. All three out pointers must be non-null.
            void*                   hWnd;
            cWindow                 oWnd;
            cIOleInPlaceFrame       oIOLEPIF;
            cIOleInPlaceUIWindow    oIOLEPIUIW;
        
            if (pIPFrame == null || pInUIWindow == null || sFrame == null)
            {
                return E_POINTER;
            }
        
            hWnd = null;
            oWnd = null;
            // The frame's window handle fills hwndFrame and is used to find the window object that
            // holds the in-place accelerators.
            if ((oIOLEPIF = oParent.IOleInPlaceFrame) != null)
            {
                oIOLEPIF.GetWindow(&hWnd);
                oWnd = GuiFn.WindowObjectFromHandle((IntPtr)hWnd);
            }
        
            *pIPFrame = oIOLEPIF == null ? null : (void*)Marshal.GetComInterfaceForObject(oIOLEPIF, typeof(xIOleInPlaceFrame));
            // Each interface pointer comes from GetComInterfaceForObject, or is null when the
            // parent has no such object.
            oIOLEPIUIW = oParent.IOleInPlaceUIWindow;
            *pInUIWindow = oIOLEPIUIW == null ? null : (void*)Marshal.GetComInterfaceForObject(oIOLEPIUIW, typeof(xIOleInPlaceUIWindow));
        
            // lMDIApp is set exactly when the parent supplies a UI window.
            sFrame->lMDIApp      = (__WinBool)(oIOLEPIUIW != null);
            sFrame->hwndFrame    = hWnd;
            if (oWnd != null && oWnd.OLEInplaceAccelerator != null)
            {
                sFrame->haccel = oWnd.OLEInplaceAccelerator.Handle();
                // CopyAcceleratorTable with a null buffer returns the number of entries, which
                // fills cAccelEntries.
                sFrame->cAccelEntries = (uint)Win32.CopyAcceleratorTable(sFrame->haccel, null, 0);
            }
            else
            {
                sFrame->haccel = null;
                sFrame->cAccelEntries = 0;
            }
        
            return S_OK;
        }
        /// <include file="Classmate.Ole.xml" path="Documentation/method[@value='cOleRichEdit.OnIRichEditCallBack_GetNewStorage']/*" />
        public virtual int OnIRichEditCallBack_GetNewStorage(void** pIStorage)
        {
            // Creates an in-memory compound storage for a new object: an ILockBytes over an
            // HGLOBAL that is freed when the byte array is released, and a docfile on top of it.
            // The out pointer is cleared first so callers see null on any failure.
            int     nRC;
            void*   pILOBytes;
        
            if (pIStorage == null)
            {
                return E_INVALIDARG;
            }
        
            *pIStorage = null;
            if (GuiFn.OLEFailed(nRC = OleFn.CreateILockBytesOnHGlobal(null, true, &pILOBytes)))
            {
                return nRC;
            }
        
            nRC = OleFn.StgCreateDocfileOnILockBytes(pILOBytes, STGM_CREATE | STGM_SHARE_EXCLUSIVE | STGM_READWRITE, 0u, pIStorage);
            // The storage holds its own reference to the byte array, so the local one is released;
            // the returned storage then keeps the memory alive.
            Marshal.Release((IntPtr)pILOBytes);
        
            return nRC;
        }
        
        /// <param name="pClipboardFormat">Synonyms: CF_*_ApiSym</param>
        public virtual int OnIRichEditCallBack_QueryAcceptData(void* pIDataObject, ushort* pClipboardFormat, uint nReco, bool lReally, void* hMetaPict)
        {
            // Accepts every paste or drop and every object insertion without checks.
            return S_OK;
        }
        public virtual int OnIRichEditCallBack_QueryInsertObject(cGUID* sCLSID, void* oIStorage, int nCharacterPosition)
        {
            return S_OK;
        }
        /// <summary>
        /// When the container UI is to be shown, the frame's menu is cleared and no border space is
        /// requested; hiding does nothing. Without a parent frame E_NOTIMPL is returned.
        /// </summary>
        public virtual int OnIRichEditCallBack_ShowContainerUI(bool lShow)
        {
            cIOleInPlaceFrame oIOPIF;
        
            oIOPIF = oParent.IOleInPlaceFrame;
            if (oIOPIF == null)
            {
                return E_NOTIMPL;
            }
        
            if (lShow)
            {
                oIOPIF.SetMenu(null, null, null);
                oIOPIF.SetBorderSpace(null);
            }
        
            return S_OK;
        }
        
        /// <include file="Classmate.Ole.xml" path="Documentation/method[@value='cOleRichEdit.OnMouseButtonUp']/*" />
        /// <param name="oEvent">An object holding the event data.</param>
        public override int OnMouseButtonUp(cMouseEvent oEvent)
        {
            return this._Default(oEvent);
        }
        
        public virtual bool SetDvAspect(int nObject, uint dvaspect)
        {
            // Changes how one object is displayed: a negative nObject selects the object at the
            // selection start, otherwise nObject is its index. The object's own aspect is switched
            // first, then the control's record of it through SetDvaspect, and only S_OK from that
            // last call returns true.
            int             nRC;
            _winREOBJECT    sOIE;
        
            if (oIRichEditOle == null)
            {
                return false;
            }
            
            sOIE = default(_winREOBJECT);
            sOIE.cbStruct   = (uint)sizeof(_winREOBJECT);
        
            if (nObject < 0)
            {
                cSelection oSel;
                oSel = ((cSingleLineEdit)this).Selection;
                sOIE.cp = oSel.Start;
                nRC = oIRichEditOle.GetObject(REO_IOB_USE_CP, &sOIE, REO_GETOBJ_POLEOBJ);
            }
            else
            {
                nRC = oIRichEditOle.GetObject(nObject, &sOIE, REO_GETOBJ_POLEOBJ);
            }
        
            if (!GuiFn.OLEFailed(nRC))
            {
                void* pIOO;
                uint nFlags;
                bool lAllow = false;
                pIOO = sOIE.oIOleObject;
                nFlags = sOIE.dvaspect;
                OleFn.OleStdSwitchDisplayAspect(pIOO, ref nFlags, dvaspect, null, true, false, null, ref lAllow);
                // Releases the object pointer GetObject added.
                Marshal.Release((IntPtr)pIOO);
            
                // nObject is passed to SetDvaspect as it was given.
                return oIRichEditOle.SetDvaspect(nObject, dvaspect) == S_OK;
            }
            return false;
        }
        
        public virtual bool SetHostNames(string cAppName, string cFileName)
        {
            void* pApp;
            void* pFilename;
            if (oIRichEditOle == null)
            {
                return false;
            }
            // Both names are copied into allocated strings for the call and freed afterwards; the
            // method returns true whenever the interface exists, whatever SetHostNames returns.
            pApp = (void*)RT.StringAlloc(cAppName);
            pFilename = (void*)RT.StringAlloc(cFileName);
            oIRichEditOle.SetHostNames(pApp, pFilename);
            if (pApp != null)
            {
                RT.MemFree((IntPtr)pApp);
            }
            if (pFilename != null)
            {
                RT.MemFree((IntPtr)pFilename);
            }
            return true;
        }
    }


    /// <summary>This module class implements the IDataObject OLE interface which is used in drag/drop operations.</summary>
    [ClassInterface(ClassInterfaceType.None)]
    public unsafe partial class cCBDataObject : xIDataObject
    {
        /// <summary>
        /// List of stored entries, each pointing to a FORMATETC and a STGMEDIUM; GetData,
        /// QueryGetData and EnumFormatEtc read it, and the Add methods fill it through SetData.
        /// </summary>
        protected cmLinkedList* sList;
        /// <summary>
        /// Raw and wrapped advise holder created in the constructor; DAdvise, DUnadvise and
        /// EnumDAdvise forward to the wrapper and return E_NOTIMPL when it is null.
        /// </summary>
        protected void* pIDataAdviseHolder;
        public xIDataAdviseHolder oIDataAdviseHolder;
        
        
        /// <summary>Invoke the IDataAdviseHolder:Advise method</summary>
        /// <param name="sFormatEtc">A structure of type _winFORMATETC</param>
        /// <param name="nFlags">The advise flags.</param>
        /// <param name="oIAdvSink">A COM IUnknown object</param>
        /// <param name="pnConnection">Receives the connection value to use with DUnadvise.</param>
        /// <returns>The OLE return code.</returns>
        public virtual int DAdvise(void* sFormatEtc, uint nFlags, void* oIAdvSink, uint* pnConnection)
        {
            IntPtr pIUnknown;
            int nRC;
        
            if (oIDataAdviseHolder == null)
            {
                return E_NOTIMPL;
            }
            // The IDataObject pointer obtained here is passed to Advise and released straight
            // after the call.
            pIUnknown = Marshal.GetComInterfaceForObject(this, typeof(xIDataObject));
            nRC = oIDataAdviseHolder.Advise((void*)pIUnknown, sFormatEtc, nFlags, oIAdvSink, pnConnection);
            Marshal.Release(pIUnknown);
        
            return nRC;
        }
        /// <summary>Invoke the IDataAdviseHolder:Unadvise method</summary>
        /// <param name="nConnection">A connection value from DAdvise</param>
        /// <returns>The OLE return code.</returns>
        public virtual int DUnadvise(uint nConnection)
        {
            if (oIDataAdviseHolder == null)
            {
                return E_NOTIMPL;
            }
            return oIDataAdviseHolder.Unadvise(nConnection);
        }
        /// <summary>Invoke the IDataAdviseHolder:EnumAdvise method</summary>
        /// <returns>The OLE return code.</returns>
        public virtual int EnumDAdvise(void** pEnumAdvise)
        {
            if (oIDataAdviseHolder == null)
            {
                return E_NOTIMPL;
            }
            return oIDataAdviseHolder.EnumAdvise(pEnumAdvise);
        }
        /// <summary>Invoke the IEnumFormatEtc object</summary>
        /// <returns>The OLE return code.</returns>
        public virtual int EnumFormatEtc(uint dwDirection, void** pEnumFormatEtc)
        {
            // Only DATADIR_GET is supported; other directions return E_FAIL with the out pointer
            // already cleared. The enumerator is built over this object and its format list.
            cIEnumFormatEtc oEnumFE;
            if (pEnumFormatEtc == null)
            {
                return E_INVALIDARG;
            }
            *pEnumFormatEtc = null;
            if (dwDirection != DATADIR_GET)
            {
                return E_FAIL;
            }
            oEnumFE = new cIEnumFormatEtc(this, sList);
            *pEnumFormatEtc = (void*)Marshal.GetComInterfaceForObject(oEnumFE, typeof(xIEnumFORMATETC));
            return S_OK;
        }
        
        public virtual int GetCanonicalFormatEtc(void* pFormatetcIn, void* pFormatetcOut)
        {
            // Reports every format as already canonical.
            return DATA_S_SAMEFORMATETC;
        }
        /// <summary>Returns the stored data that matches the requested format.</summary>
        /// <param name="sFormatEtc_">A structure to identify the data to get the object for</param>
        /// <param name="sMedium_">A structure to identify the location of the object</param>
        /// <returns>The OLE return code.</returns>
        public virtual int GetData(void* sFormatEtc_, void* sMedium_)
        {
            // Finds the first stored entry matching the request and hands out a copy of its
            // medium. A match needs the same clipboard format and aspect and at least one shared
            // medium type bit; lindex is not compared. Example: a request for
            // TYMED_HGLOBAL|TYMED_ISTREAM (5) matches a stored TYMED_HGLOBAL (1) because 5 & 1 =
            // 1.
            CBDataObjectLinkedListItem* pItem;
            VO._WINFORMATETC*   pFEGiven;
            VO._WINFORMATETC*   pFELL;
            VO._WINSTGMEDIUM*   pSTGLL;
            VO._WINSTGMEDIUM*   pSTGGiven;
        
            pFEGiven = (VO._WINFORMATETC*)sFormatEtc_;
            pSTGGiven = (VO._WINSTGMEDIUM*)sMedium_;
            if (pFEGiven == null || pSTGGiven == null)
            {
                return E_INVALIDARG;
            }
        
            // The list's position is reset before each search so the walk starts at the first
            // entry.
            OleFn.cmLLReset(sList);
            // Search for the information in our linked list
            while ((pItem = (CBDataObjectLinkedListItem*)OleFn.cmLLNextItem(sList)) != null)
            {
                pFELL = (VO._WINFORMATETC*)pItem->pFE;
                if (pFEGiven->cfFormat == pFELL->cfFormat
                    && (pFEGiven->tymed & pFELL->tymed) > 0
                    && pFEGiven->dwAspect == pFELL->dwAspect)
                {
                    // Found, copy data
                    pSTGLL = (VO._WINSTGMEDIUM*)pItem->pSTG;
                    // The caller gets a byte copy of the stored medium, so both refer to the same
                    // handle or interface.
                    RT.MemCopy((IntPtr)pSTGGiven, (IntPtr)pSTGLL, (uint)sizeof(VO._WINSTGMEDIUM));
                    // With pUnkForRelease set to this object, the caller's ReleaseStgMedium
                    // releases that reference instead of freeing the shared handle, which stays
                    // owned by the list.
                    pSTGGiven->pUnkForRelease = (void*)Marshal.GetIUnknownForObject(this);
                    if (pSTGLL->tymed == TYMED_ISTORAGE || pSTGLL->tymed == TYMED_ISTREAM)
                    {
                        // Stream and storage media are interfaces, so one reference is added for
                        // the caller; pStm is read for both because they share the union slot.
                        Marshal.AddRef((IntPtr)pSTGLL->u.pStm);
                    }
                    return S_OK;
                }
            }
        
            // No entry matched the requested format.
            return DV_E_FORMATETC;
        }
        /// <param name="sFormatEtc">A structure to identify the data to get the object for</param>
        /// <param name="sMedium">A structure to identify the location of the object</param>
        /// <returns>The OLE return code.</returns>
        public virtual int GetDataHere(void* sFormatEtc, void* sMedium)
        {
            return S_OK;
        }
        /// <summary>Checks whether data in the requested format is available.</summary>
        /// <param name="sFormatEtc_">A structure to identify the data to get the object for</param>
        /// <returns>The OLE return code.</returns>
        public virtual int QueryGetData(void* sFormatEtc_)
        {
            // Uses the same matching rule as GetData but only reports whether an entry exists,
            // returning S_FALSE when none does.
            CBDataObjectLinkedListItem* pItem;
            VO._WINFORMATETC*   pFEGiven;
            VO._WINFORMATETC*   pFELL;
        
            pFEGiven = (VO._WINFORMATETC*)sFormatEtc_;
            if (pFEGiven == null)
            {
                return E_INVALIDARG;
            }
        
            OleFn.cmLLReset(sList);
            // Search for the information in our linked list
            while ((pItem = (CBDataObjectLinkedListItem*)OleFn.cmLLNextItem(sList)) != null)
            {
                pFELL = (VO._WINFORMATETC*)pItem->pFE;
                if (pFEGiven->cfFormat == pFELL->cfFormat
                    && (pFEGiven->tymed & pFELL->tymed) > 0
                    && pFEGiven->dwAspect == pFELL->dwAspect)
                {
                    return S_OK;
                }
            }
        
            return S_FALSE;
        }
        /// <summary>Creates the data advise holder and the list of stored formats.</summary>
        public cCBDataObject()
        {
            // Creates the advise holder and its wrapper, then the empty format list; the wrapper
            // is what the advise methods test for null.
            void* pIDAH;
            
            OleFn.CreateDataAdviseHolderEx(&pIDAH);
            pIDataAdviseHolder = pIDAH;
            oIDataAdviseHolder = (xIDataAdviseHolder)Marshal.GetTypedObjectForIUnknown((IntPtr)pIDataAdviseHolder, typeof(xIDataAdviseHolder));
            
            sList = (cmLinkedList*)OleFn.cmLLCreate();
        }
        
        /// <summary>Add binary data to the Data Object</summary>
        /// <param name="pMem">Pointer holding the binary data</param>
        /// <param name="nSize">Size of the data</param>
        /// <param name="nCBFormat">Clipboard format this data should be added to. May be a predefine Windows format or a custom format created with RegisterClipboardFormat()</param>
        /// <param name="nAspect">The aspect the data belongs to. The combination of Apsect and Format must be unique. See DV_APsect_ApiDefs</param>
        /// <param name="nIndex">Index of the data.  Normally -1</param>
        /// <returns></returns>
        public virtual bool AddBinData(void* pMem, uint nSize, uint nCBFormat, uint nAspect = DVASPECT_CONTENT, int nIndex = -1)
        {
            // Copies nSize bytes from pMem into new movable, zero-filled global memory and stores
            // that as an HGLOBAL medium; pMem stays the caller's. The global block is freed if
            // locking or SetData fails, and on success belongs to the data object.
            void*               hMem;
            void*               pMem2;
            VO._WINFORMATETC    sFE;
            VO._WINSTGMEDIUM    sSTG;
        
            if ((hMem = Win32.GlobalAlloc(GMEM_DDESHARE | GMEM_MOVEABLE | GMEM_ZEROINIT, nSize)) == null)
            {
                Classmate_Function.Functions.ThrowOutOfMemoryError("GUI");
            }
        
            if ((pMem2 = Win32.GlobalLock(hMem)) != null)
            {
                RT.MemCopy((IntPtr)pMem2, (IntPtr)pMem, nSize);
                Win32.GlobalUnlock(hMem);
            
                // Format and medium both say TYMED_HGLOBAL, and true as SetData's release flag
                // hands the medium over to the data object.
                GuiFn.SetFormatEtc(&sFE, (ushort)nCBFormat, null, nAspect, nIndex, TYMED_HGLOBAL);
                OleFn.SetStgMedium(&sSTG, TYMED_HGLOBAL, hMem, null);
            
                if (GuiFn.OLESuccess(SetData(&sFE, &sSTG, true)))
                {
                    return true;
                }
            }
            Win32.GlobalFree(hMem);
        
            return false;
        }
        
        /// <summary>Add a GLOBAL object to the Data Object</summary>
        /// <param name="hGlobal">Handle of a GLOBAL object</param>
        /// <param name="nCBFormat">Clipboard format this data should be added to. May be a predefine Windows format or a custom format created with RegisterClipboardFormat()</param>
        /// <param name="nAspect">The aspect the data belongs to. The combination of Apsect and Format must be unique. See DV_APsect_ApiDefs</param>
        /// <param name="nIndex">Index of the data.  Normally -1</param>
        /// <returns></returns>
        public virtual bool AddhGlobal(void* hGlobal, uint nCBFormat, uint nAspect = DVASPECT_CONTENT, int nIndex = -1)
        {
            // Stores the caller's handle itself, not a copy; with the release flag true the data
            // object takes it over, and on failure nothing is freed here.
            VO._WINFORMATETC    sFE;
            VO._WINSTGMEDIUM    sSTG;
        
            GuiFn.SetFormatEtc(&sFE, (ushort)nCBFormat, null, nAspect, nIndex, TYMED_HGLOBAL);
            OleFn.SetStgMedium(&sSTG, TYMED_HGLOBAL, hGlobal, null);
        
            return GuiFn.OLESuccess(SetData(&sFE, &sSTG, true));
        }
        /// <summary>Add a meta file object to the Data Object</summary>
        /// <param name="sMFPict">Pointer holding graffics metafile</param>
        /// <param name="nAspect">The aspect the data belongs to. The combination of Apsect and Format must be unique. See DV_APsect_ApiDefs</param>
        /// <param name="nIndex">Index of the data.  Normally -1</param>
        /// <returns></returns>
        public virtual bool AddMetaFilePict(VO._WINMETAFILEPICT* sMFPict, uint nAspect = DVASPECT_CONTENT, int nIndex = -1)
        {
            // Copies the METAFILEPICT structure into global memory and stores it under
            // CF_METAFILEPICT with TYMED_MFPICT; only the structure is copied, so the metafile
            // handle inside it is stored as given.
            void*               hGlobal = null;
            void*               pMem;
            VO._WINFORMATETC    sFE;
            VO._WINSTGMEDIUM    sSTG;
        
            if ((hGlobal = Win32.GlobalAlloc(GMEM_DDESHARE | GMEM_MOVEABLE | GMEM_ZEROINIT, (uint)sizeof(VO._WINMETAFILEPICT))) == null)
            {
                Classmate_Function.Functions.ThrowOutOfMemoryError("GUI");
            }
        
            if ((pMem = Win32.GlobalLock(hGlobal)) != null)
            {
                RT.MemCopy((IntPtr)pMem, (IntPtr)sMFPict, (uint)sizeof(VO._WINMETAFILEPICT));
                Win32.GlobalUnlock(hGlobal);
        
                GuiFn.SetFormatEtc(&sFE, CF_METAFILEPICT, null, nAspect, nIndex, TYMED_MFPICT);
                OleFn.SetStgMedium(&sSTG, TYMED_MFPICT, hGlobal, null);
                if (GuiFn.OLESuccess(SetData(&sFE, &sSTG, true)))
                {
                    return true;
                }
            }
            Win32.GlobalFree(hGlobal);
        
            return false;
        }
        
        /// <summary>Add a null terminated string object to the Data Object</summary>
        /// <param name="cText">The text to store as a null terminated string</param>
        /// <param name="nCBFormat">Clipboard format this data should be added to. May be a predefine Windows format or a custom format created with RegisterClipboardFormat()</param>
        /// <param name="nAspect">The aspect the data belongs to. The combination of Apsect and Format must be unique. See DV_APsect_ApiDefs</param>
        /// <param name="nIndex">Index of the data.  Normally -1</param>
        /// <returns></returns>
        public virtual bool AddString(string cText, uint nCBFormat, uint nAspect = DVASPECT_CONTENT, int nIndex = -1)
        {
            void* pc;
            bool lOk;
        
            pc = (void*)RT.StringAlloc(cText);
            // The size is the string length plus one so the terminating null is copied too; a null
            // string gives 1. The temporary copy is freed after AddBinData has made its own global
            // copy.
            lOk = AddBinData(pc, (uint)((cText == null ? 0 : cText.Length) + 1), nCBFormat, nAspect, nIndex);
            RT.MemFree((IntPtr)pc);
            return lOk;
        }
    }
    
    /// <summary>This module class displays the OLE object picker dialog to insert an OLE object.</summary>
    public unsafe partial class cOleUIInsertObjectDialog : cCommonDialog
    {
        /// <summary>
        /// Pointer to the dialog's parameter structure; the properties below read and write its
        /// fields directly, so it must be set before any of them is used, and only InsertedObject
        /// checks it for null.
        /// </summary>
        protected _winOLEUIINSERTOBJECT* sIO;
        
        /// <inheritdoc />
        public override uint Error
        {
            get
            {
                return this.nError;
            }
        }
        
        public virtual uint Flags
        {
            get
            {
                return sIO->dwFlags;
            }
            set
            {
                sIO->dwFlags = value;
            }
        }
        
        public virtual VO._WINFORMATETC* FormatEtc
        {
            set
            {
                sIO->lpFormatEtc = value;
            }
        }
        
        public virtual void* InsertedObject
        {
            get
            {
                void* pIO;
                void** ppIO;
        
                // pObj points to a slot holding the created object's pointer; the slot is read and
                // one reference is added for the caller. Null is returned unless the dialog
                // succeeded and the slot is set.
                if (sIO == null || (pIO = sIO->pObj) == null || this.nError != OLEUI_SUCCESS)
                {
                    return null;
                }
                ppIO = (void**)pIO;
                pIO = *ppIO;
                Marshal.AddRef((IntPtr)pIO);
        
                return pIO;
            }
        }
        
        public virtual string InsertedObjectFilename
        {
            get
            {
                // The file name is filled only when the create-from-file choice was made;
                // otherwise an empty string is returned.
                if ((sIO->dwFlags & IOF_SELECTCREATEFROMFILE) == IOF_SELECTCREATEFROMFILE)
                {
                    return RT.Psz2String(sIO->lpszFile);
                }
                return "";
            }
        }
        
        public virtual xIOleClientSite IOleClientSite
        {
            set
            {
                void* pIUnknown;
                // Stores a COM interface pointer for the given managed object in the structure;
                // the IStorage setter does the same for the storage.
                pIUnknown = (void*)Marshal.GetComInterfaceForObject(value, typeof(xIOleClientSite));
                sIO->oIOleClientSite = pIUnknown;
            }
        }
        public virtual xIStorage IStorage
        {
            set
            {
                void* pIUnknown;
                pIUnknown = (void*)Marshal.GetComInterfaceForObject(value, typeof(xIStorage));
                sIO->oIStorage = pIUnknown;
            }
        }
        
        public virtual void* MetafilePict
        {
            get
            {
                return sIO->hMetaPict;
            }
        }
        
        public virtual uint OleRender
        {
            set
            {
                sIO->oleRender = value;
            }
        }
        
        /// <param name="nShowState">Synonyms: SW_*_Apisym</param>
        public override bool Show(int nShowState)
        {
            // lCustData carries this dialog's self block to the hook, and the hook delegate's
            // function pointer becomes lpfnHook.
            sIO->lCustData = (int)sSelf;
            sIO->lpfnHook = (void*)Marshal.GetFunctionPointerForDelegate(GuiFn.delCommonOLEUIInsertObjectDlg);
        
            // The GCHandle placed in the self block lets the hook find this object during the
            // modal call; it is freed once OleUIInsertObject returns.
            gch = GCHandle.Alloc(this);
        
            sSelf->pSelf = GCHandle.ToIntPtr(gch);
        
            // OleUIInsertObject runs modally; its result is kept in nError, which Error and
            // InsertedObject read.
            nError = Win32.OleUIInsertObject((VO._WINOLEUIINSERTOBJECT*)sIO);
            // The window property named by nWindowObjectProp is removed from hWnd once the dialog
            // has returned.
            Win32.RemoveProp((void*)hWnd, new __Psz((IntPtr)(int)GuiFn.nWindowObjectProp));
        
            gch.Free();
        
            return nError == OLEUI_SUCCESS;
        }
    }
}
