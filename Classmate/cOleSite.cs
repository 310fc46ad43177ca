/*
 * Hosts one OLE compound-document object or ActiveX control inside a cWindow and supplies the
 * container-side callbacks that the object's advise sink, client site, in-place site, control site
 * and ambient-property dispatch call into. An object is created or loaded into an IStorage through
 * one of the CreateEmbeddedFrom… methods, all of which finish in _InitObject. _InitObject queries
 * the server interfaces, wires the advise sink and client site taken from pOleForm, and applies
 * any stored rectangle. Afterwards sRect, a device-unit rectangle in the owner's canvas, is the
 * shared geometry that Paint, hatching, DoVerb, the extent callbacks and BoundingBox read and
 * update. In-place activation state moves between OnInPlaceActivate, Deactivate, the lock counter
 * and OnInPlaceDeactivate. Destroy undoes the advise connections, interface references, storage
 * and menu, and unregisters the site from its owner.
 */
using static XSharp.Core.Functions;
using static XSharp.RT.Functions;
using static Classmate_Ole.Functions;
using static Classmate_Gui.Functions;
using static Classmate_Function.Functions;
using XSharp;
using System;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using VO;

namespace Classmate
{
    public partial class cOleSite : cOleSiteEx
    {
        /// <summary>
        /// Window that contains the site; it supplies the canvas area, the in-place frame and UI
        /// window, the document name and repaints, and it receives the save and view-change
        /// notifications.
        /// </summary>
        protected cWindow	    oOwner	    ;
        /// <summary>
        /// Object rectangle in device units in the owner's canvas; -1234 in a coordinate marks that
        /// no persisted bounding box was available when _InitObject runs.
        /// </summary>
        protected unsafe _winRECT* sRect;
        protected int 		    nError		;
        protected string 	    cObjectName	;
        protected cPopupMenu    oContextMenu;
        protected cOleForm      oComObject  ;
        /// <summary>
        /// CLSID used by the most recent CreateEmbeddedFromCLSID call.
        /// </summary>
        protected unsafe cGUID* oAxGuid     ;
        protected Type          oAxType     ;
        protected Object	    oAxObject	;
        /// <summary>
        /// COM object that acts as this site; _InitObject and DoVerb query it for the IAdviseSink
        /// and IOleClientSite interfaces they hand to the server.
        /// </summary>
        protected unsafe void*  pOleForm    ;
        protected unsafe void*  pIStorage   ;
        /// <summary>
        /// Holds one reference from QueryInterface in _InitObject; Destroy releases it and sets it
        /// to null.
        /// </summary>
        protected unsafe void*  pIOleObject ;
        protected unsafe void*  pIViewObject;
        /// <summary>
        /// Non-null only between OnIOleInPlaceSite_OnInPlaceActivate and
        /// OnIOleInPlaceSite_OnInPlaceDeactivate, and several methods test it to decide whether the
        /// object is in-place active.
        /// </summary>
        protected unsafe void*  pIOleInPlaceObject;
        protected int 		    nDrawAspect	;
        /// <summary>
        /// Misc-status bits reported by the server in _InitObject; the code tests 0x1, 0x2, 0x80,
        /// 0x100, 0x400 and 0x800.
        /// </summary>
        protected uint      	nMiscFlags	;
        protected bool		    lLink		;
        protected bool 	        lStatic		;
        protected bool		    lDirty		;
        protected bool 	        lModified	;
        protected bool 	        lOpen		;
        /// <summary>
        /// Master switch read by OnIOleInPlaceSite_CanInPlaceActivate; when false every in-place
        /// activation request is refused.
        /// </summary>
        protected bool	        lAllowInplaceActivation;
        protected bool 	        lInPlaceActive;
        /// <summary>
        /// Count of outstanding LockInPlaceActive(true) calls; while it is above zero,
        /// Deactivate(true) only sets lPendingDeactivate instead of deactivating.
        /// </summary>
        protected int 		    nInPlaceActiveLocks;
        /// <summary>
        /// Set when an in-place deactivation is deferred by locks; cleared again by any activation,
        /// so a deferred deactivate is dropped if the object is reactivated first.
        /// </summary>
        protected bool 	        lPendingDeactivate;
        protected bool 	        lBorder		;
        protected bool 	        lVisible    ;
        protected bool 	        lShowObjectMenu ;
        public    bool 	        lShowHatching	; // Need to be public: IOleClientSite::oShowHatching
		protected bool 	        lDateTime	;
        public    int 	        nLCID		; // Locale-ID to be returned: IOleClientSite	
        /// <summary>
        /// Lazily allocated in OnIOleControlSite_OnControlInfoChanged and freed again there when
        /// GetControlInfo fails.
        /// </summary>
        protected unsafe _winCONTROLINFO* sControlInfo; // ptr structure for control-inplace-negotiation
        /// <summary>
        /// When zero, OnIOleControlSite_OnControlInfoChanged returns a failure code without doing
        /// anything.
        /// </summary>
        protected IntPtr	    pIOleControl; // Interface for control-inplace-negotiation

        #region ole site overrides

        /// <summary>
        /// Forwards a resize of the owner's canvas to an in-place active object: the object keeps
        /// its own rectangle sRect and receives the new canvas as its clipping rectangle.
        /// </summary>
        public override unsafe void OnWindowSize(cBoundingBox oCanvasArea)
        {
            if (pIOleInPlaceObject == null)
                return;
			
			_winRECT sArea;

			// The canvas box is written into a stack RECT so that its address can be passed to
			// SetObjectRects.
			oCanvasArea.SetRect( &sArea);
			objIOleInPlaceObject.SetObjectRects( sRect, &sArea);
        }
        
        public override void OnAmbientPropertyChange(int nProperty)
        {
        }


        #endregion


        #region IAdviseSink virtual framework

        /// <summary>
        /// A server closing its window is handled like a hide request, which clears lOpen and
        /// repaints so the open-state hatching disappears.
        /// </summary>
        public virtual void OnIAdviseSink_OnClose()
        {
            OnIOleClientSite_OnShowWindow(false);
        }

        public virtual unsafe void OnIAdviseSink_OnDataChange(_WINFORMATETC* sFormatetc,
                                                                            _WINSTGMEDIUM* sStgmed)
        {
        }

        public virtual unsafe void OnIAdviseSink_OnRename(void* oIMK)
        {
        }

        /// <summary>
        /// Marks the site modified and notifies the owner; lDirty is not touched here, only Save
        /// clears it.
        /// </summary>
        public virtual void OnIAdviseSink_OnSave()
        {
            lModified = true;
            oOwner.OnOleSiteSave( (cOleSiteEx) this);
        }

        /// <summary>
        /// Reacts only to changes in the aspect this site draws. When IViewObject2 is available,
        /// sRect is resized to the new extent converted from HIMETRIC while left and top stay
        /// fixed; the site is then marked dirty and modified, repainted and the owner is notified.
        /// </summary>
        public virtual unsafe void OnIAdviseSink_OnViewChange(uint nAspect, int nIndex)
        {
			if (nAspect == nDrawAspect)
			{
				if (pIViewObject != null)
				{
					_winSIZE sSize;

					// Index -1 asks for the whole object; the extent comes back in HIMETRIC and is
					// converted to device pixels on the next two lines.
					objIViewObject.GetExtent( (uint) nDrawAspect, -1, null, &sSize);
					sRect->right = sRect->left + XLateHiMetric2DeviceX(null, sSize.cx);
					sRect->bottom = sRect->top + XLateHiMetric2DeviceY(null, sSize.cy);
				}

				lDirty = true;
				lModified = true;
				Repaint();
				oOwner.OnOleSiteViewChange( (cOleSiteEx) this);
			}
        }
        #endregion



        #region IOleClientSite virtual framework

        /// <summary>
        /// Clears the out pointer and returns a failure code, so the object is told that no
        /// container interface is available.
        /// </summary>
        public virtual unsafe int OnIOleClientSite_GetContainer(void** pContainer)
        {
            *pContainer = null;
            return unchecked((int) 0x80004002);
        }

        /// <summary>
        /// Clears the out pointer and returns a failure code, so no monikers are offered to the
        /// object.
        /// </summary>
        public virtual unsafe int OnIOleClientSite_GetMoniker(uint nAssign, uint nWhich, void** pMK)
        {
            *pMK = null;
            return unchecked((int) 0x80004001);
        }

        /// <summary>
        /// Records whether the server's own window is open and repaints on each transition. On
        /// closed-to-open the hatching is drawn at once on a screen DC of the owner before the
        /// repaint; on open-to-closed a repaint alone removes it.
        /// </summary>
        public virtual unsafe int OnIOleClientSite_OnShowWindow(bool lShow)
        {
            bool lOldOpen = lOpen;
			lOpen = lShow;

			// lOpen has already taken the new value, so an invisible site outside design mode
			// still tracks the open state, but nothing is drawn.
			if ( !lVisible && !lDesignMode)
				return 0;

			if (!lOldOpen && lOpen)
			{
				void* hDC = VOWin32APILibrary.Functions.GetDC( oOwner.Handle(0));
				_Hatch( hDC);
				VOWin32APILibrary.Functions.ReleaseDC( oOwner.Handle(0), hDC);
				Repaint();
			}
			else if (lOldOpen && !lOpen)
			{
				Repaint();
			}
            return 0;
        }

        /// <summary>
        /// Resizes sRect to the object's current extent, read from IViewObject2 when available and
        /// otherwise from IOleObject, and pushes the result through
        /// OnIOleInPlaceSite_OnPosRectChange. With neither interface present, nothing changes.
        /// </summary>
        public virtual unsafe int OnIOleClientSite_RequestNewObjectLayout()
        {
            _winSIZE sSize;
    		
			if (pIViewObject != null)
			{
				objIViewObject.GetExtent( (uint) nDrawAspect, -1, null, &sSize);
				sRect->right = sRect->left + XLateHiMetric2DeviceX(null, sSize.cx);
				sRect->bottom = sRect->top + XLateHiMetric2DeviceY(null, sSize.cy);
				OnIOleInPlaceSite_OnPosRectChange( sRect);
			}
			else if (pIOleObject != null)
			{
				// IOleObject::GetExtent gives HIMETRIC too, so the same conversion to device units
				// as the IViewObject2 branch is applied.
				objIOleObject.GetExtent( (uint) nDrawAspect, &sSize);
				sRect->right = sRect->left + XLateHiMetric2DeviceX(null, sSize.cx);
				sRect->bottom = sRect->top + XLateHiMetric2DeviceY(null, sSize.cy);
				OnIOleInPlaceSite_OnPosRectChange(sRect);
			}

			return 0;
        }

        /// <summary>
        /// Saves through Save and returns 0 whether or not that save succeeded; the outcome stays
        /// in nError.
        /// </summary>
        public virtual int OnIOleClientSite_SaveObject()
        {
			Save();
            return 0;
        }


        /// <summary>
        /// Objects with neither misc flag get the current sRect pushed to them through
        /// OnPosRectChange, so they are placed at the site's rectangle.
        /// </summary>
        public virtual unsafe int OnIOleClientSite_ShowObject()
        {
			// inside-out (0x80) and activate-when-visible (0x100) objects position themselves
			if ((nMiscFlags & 0x180u) > 0)
				return 0;
							  
			OnIOleInPlaceSite_OnPosRectChange( sRect);
            return 0;
        }
        #endregion

        #region IOleInPlaceSite virtual framework

        /// <summary>
        /// Any of these conditions answers 1 and refuses in-place activation; only a visible,
        /// non-static, non-linked content-aspect object outside design mode with activation allowed
        /// gets 0.
        /// </summary>
        public virtual int OnIOleInPlaceSite_CanInPlaceActivate()
        {
			if (!lAllowInplaceActivation)
				return 1;
			if (nDrawAspect != (int) DY_DRAWASPECT.DVASPECT_CONTENT)
				return 1;
			if (lStatic)
				return 1;
			if (lLink) // Application cannot act as a server for linked objects
				return 1;
			if (!lVisible)
				return 1;
			if (lDesignMode) // no InPlaceActivation in designmode if control()
				return 1;
			return 0;
        }

        /// <summary>
        /// Delegates to the owner's in-place frame and returns a failure code when the owner has
        /// none.
        /// </summary>
        public virtual int OnIOleInPlaceSite_ContextSensitiveHelp(bool lEnterMode)
        {
			int nRet;
			var oInplaceFrame = oOwner.IOleInPlaceFrame;
			if (oInplaceFrame == null)
				nRet = unchecked((int) 0x80004005);
			else 
				nRet = oInplaceFrame.ContextSensitiveHelp( lEnterMode);
			return nRet;
        }

        /// <summary>
        /// Only performs an in-place deactivation; no undo state is kept, so nothing is restored.
        /// </summary>
        public virtual unsafe int OnIOleInPlaceSite_DeactivateAndUndo()
        {
            if (pIOleInPlaceObject != null)
			{
				objIOleInPlaceObject.InPlaceDeactivate();
			}
			return 0;
        }

        public virtual int OnIOleInPlaceSite_DiscardUndoState()
        {
            return unchecked((int)0x80004001);
        }

        /// <summary>
        /// Fills the five out parameters the object needs for in-place activation: the frame and
        /// UI-window interfaces of the owner, the object rectangle, the clipping rectangle and the
        /// frame info with the accelerator table. Any null out pointer makes it return a failure
        /// code before anything is written.
        /// </summary>
        public virtual unsafe int OnIOleInPlaceSite_GetWindowContext(void** pFrame,
                                                                                   void** pIPUIWindow,
                                                                                   _winRECT* sPosRect,
                                                                                   _winRECT* sClipRect,
                                                                                   _winOLEINPLACEFRAMEINFO* sFrame)
        {
            void*        hWnd;
			void*        pInterface;
			cWindow      oOwnerFrame;

            if (pFrame==null || pIPUIWindow==null || sPosRect==null || sClipRect==null || sFrame==null)
                return unchecked((int) 0x80004003);

			hWnd = null;
            oOwnerFrame = null;
			// The frame's window handle is needed for hwndFrame and to find the frame's cWindow,
			// which owns the accelerator table.
			if (oOwner.IOleInPlaceFrame != null)
			{
				// hWnd is the window handle of the documents's frame window
				oOwner.IOleInPlaceFrame.GetWindow( &hWnd);
				oOwnerFrame = WindowObjectFromHandle( (IntPtr) hWnd);	
			}
	
			// GetComInterfaceForObject returns an AddRef'd interface pointer, and that reference
			// goes to the caller through *pFrame.
			pInterface = Marshal.GetComInterfaceForObject( oOwner.IOleInPlaceFrame, typeof(xIOleInPlaceFrame)).ToPointer();
			*pFrame = pInterface;

			pInterface = Marshal.GetComInterfaceForObject( oOwner.IOleInPlaceUIWindow, typeof(xIOleInPlaceUIWindow)).ToPointer();
			*pIPUIWindow = pInterface;

			// positions of object and clipping rectangle
			VOWin32APILibrary.Functions.CopyRect( sPosRect, sRect);
			// The clipping rectangle is the owner's canvas area with its left and top set to zero.
			cBoundingBox oBounds = oOwner.CanvasArea;
			oBounds.Left = 0;
            oBounds.Top = 0;
			oBounds.SetRect( sClipRect);

			// accelarators
			sFrame->lMDIApp = (__WinBool)!(pInterface == null);
			sFrame->hwndFrame = hWnd;
			// Without a frame window object or accelerator table, the object is told there are no
			// accelerators.
			if (oOwnerFrame == null || oOwnerFrame.OLEInplaceAccelerator == null)
			{
				sFrame->haccel = null;
				sFrame->cAccelEntries = 0;
			}
			else
			{
				sFrame->haccel = oOwnerFrame.OLEInplaceAccelerator.Handle();
				// Calling CopyAcceleratorTable with a null buffer returns the number of entries in
				// the table, which is the count OLE needs.
				sFrame->cAccelEntries = (uint) VOWin32APILibrary.Functions.CopyAcceleratorTable(sFrame->haccel, (_winACCEL*) null, 0);
			}

			return 0;
        }

        /// <summary>
        /// Accepts in-place activation by obtaining IOleInPlaceObject from the object. The pointer
        /// kept in pIOleInPlaceObject is what Deactivate, OnWindowSize and OnPosRectChange rely on,
        /// and it is released in OnIOleInPlaceSite_OnInPlaceDeactivate.
        /// </summary>
        public virtual unsafe int OnIOleInPlaceSite_OnInPlaceActivate()
        {
			// no InPlaceActivation in designmode if control()
			if (lDesignMode) 
				return 1;
            // establish connection to in-place object			
            IntPtr pUnknown;
			Guid guid = cGuidToGuid(IID_IOleInPlaceObject);
            if ( OLEFailed( Marshal.QueryInterface( (IntPtr) pIOleObject, ref guid, out pUnknown)))
				return unchecked((int) 0x80004005);

			// Activating cancels any deactivation deferred earlier by LockInPlaceActive.
			this.pIOleInPlaceObject = pUnknown.ToPointer();
			lPendingDeactivate = false;
			lInPlaceActive = true;
			return 0;
        }

        /// <summary>
        /// Clears the active state, tells the object to discard its undo state through DoVerb, and
        /// releases the reference taken in OnInPlaceActivate.
        /// </summary>
        public virtual unsafe int OnIOleInPlaceSite_OnInPlaceDeactivate()
        {
			lInPlaceActive = false;
			DoVerb((int) OLEIVERB.OLEIVERB_DISCARDUNDOSTATE, null, null);

			if (pIOleInPlaceObject != null)
			{
				Marshal.Release( (IntPtr) pIOleInPlaceObject);
				pIOleInPlaceObject = null;
			}
            return 0;
        }

        /// <summary>
        /// Copies the new rectangle into sRect. When in-place active, the object also receives it
        /// together with the owner's canvas as the clipping rectangle.
        /// </summary>
        public virtual unsafe int OnIOleInPlaceSite_OnPosRectChange(_winRECT* sPosRect)
        {
			// The stored sRect always takes the new rectangle; only in-place active objects are
			// also given it through SetObjectRects.
			VOWin32APILibrary.Functions.CopyRect( sRect, sPosRect);
			if (pIOleInPlaceObject == null)
				return 0;
			
			// The clipping rectangle is built in a heap buffer that is freed right after
			// SetObjectRects; a failed allocation is reported through ThrowOutOfMemoryError.
			void* ptr = (void*) MemAlloc((uint) sizeof(_winRECT));
			_winRECT* sBBox = (_winRECT*) ptr;
			if (ptr == null)
				ThrowOutOfMemoryError("GUI");
    		oOwner.CanvasArea.SetRect( sBBox);
			objIOleInPlaceObject.SetObjectRects( sRect, sBBox);
			MemFree( (IntPtr) sBBox);
            return 0;
        }

        /// <summary>
        /// Registers this site with the owner as its UI-active site and cancels any pending
        /// deactivation.
        /// </summary>
        public virtual int OnIOleInPlaceSite_OnUIActivate()
        {
			oOwner._UIActiveOLESite = (cOleSiteEx) this;
            lPendingDeactivate = false;
            return 0;
        }

        /// <summary>
        /// Clears the owner's UI-active site and, when a frame exists, removes the shared menu and
        /// releases the border space the object may have negotiated.
        /// </summary>
        public virtual unsafe int OnIOleInPlaceSite_OnUIDeactivate(bool lUndoable)
        {
			oOwner._UIActiveOLESite = null;

			var frame = oOwner.IOleInPlaceFrame;
			if (frame != null)
			{
				frame.SetMenu( null, null, null);
				frame.SetBorderSpace( null);
			}
			return 0;
        }

        /// <summary>
        /// Shifts sRect by the scroll extent. For example, left 10 and right 110 with cx 5 become
        /// 15 and 115; the object itself is not notified here.
        /// </summary>
        public virtual unsafe int OnIOleInPlaceSite_Scroll(_winSIZE* sScrollExtent)
        {
			sRect->left += sScrollExtent->cx;
			sRect->right += sScrollExtent->cx;
			sRect->top += sScrollExtent->cy;
			sRect->bottom += sScrollExtent->cy;
            return 0;
        }
        #endregion


        #region IDispatch virtual framework

        /// <summary>
        /// Answers ambient-property reads from the hosted control. Only property gets with a result
        /// buffer and a null riid are served; the result is initialised as a VT_BOOL, and the
        /// branches for back colour and locale change it to VT_I4. Unsupported IDs, including the
        /// foreground colour, font and UI-dead ambients, return DISP_E_MEMBERNOTFOUND.
        /// </summary>
        public virtual unsafe int OnAmbients_Invoke(int nDISPID, cGUID* sRID, uint nLCID,
											  	    ushort wFlags, _winDISPPARAMS* sDispParams,
											  	    _winVARIANTARG* sVarResult, _winEXCEPINFO* sExcepInfo,
											  	    uint* pArgErr)
        {
			const int DISP_E_MEMBERNOTFOUND = unchecked((int) 0x80020003);

            // A riid other than GUID_NULL is rejected with an error code before the result buffer
            // is touched.
            if (!IsEqualGUID(sRID, GUID_NULL))
				return unchecked((int) 0x80070057);
			if ((wFlags & (ushort)DISPATCH_FLAGS.DISPATCH_PROPERTYGET) != (ushort)DISPATCH_FLAGS.DISPATCH_PROPERTYGET
				|| sVarResult == null)
				return DISP_E_MEMBERNOTFOUND;

			// VariantInit runs before the switch, so every branch starts from an empty variant and
			// only sets the type and the value.
			VariantInit( sVarResult);
			sVarResult->vt = (ushort) VarEnum.VT_BOOL;

			switch (nDISPID)
			{
			    case -701: // DISPID_AMBIENT_BACKCOLOR
				    if (oOwner==null || oOwner.BackgroundColor==null)
					    return DISP_E_MEMBERNOTFOUND;
				    // The background colour is returned as its COLORREF value in a 4-byte integer;
				    // without an owner or colour the property is reported as absent.
				    sVarResult->uVariant.lVal = (int) oOwner.BackgroundColor.ColorRef;
				    sVarResult->vt = (ushort) VarEnum.VT_I4;
				    return 0;

			    case -704: // DISPID_AMBIENT_FORECOLOR
				    return DISP_E_MEMBERNOTFOUND;

			    case -703: // DISPID_AMBIENT_FONT
				    return DISP_E_MEMBERNOTFOUND;

			    case -705: // DISPID_AMBIENT_LOCALEID
				    sVarResult->uVariant.lVal = this.nLCID;
				    sVarResult->vt = (ushort) VarEnum.VT_I4;
				    return 0;
 			
			    case -709: // DISPID_AMBIENT_USERMODE
				    // User mode is the inverse of design mode, while grab handles below are shown
				    // only in design mode.
				    sVarResult->uVariant.@bool = (short) (lDesignMode ? 0 : 1);
				    return 0;
			
			    case -710: // DISPID_AMBIENT_UIDEAD
				    return DISP_E_MEMBERNOTFOUND;
			
			    case -714: // DISPID_AMBIENT_SUPPORTSMNEMONICS
				    sVarResult->uVariant.@bool = 1;
				    return 0;
			
			    case -711: // DISPID_AMBIENT_SHOWGRABHANDLES
				    sVarResult->uVariant.@bool = (short) (lDesignMode ? 1 : 0);
				    return 0;

			    case -712: // DISPID_AMBIENT_SHOWHATCHING
				    sVarResult->uVariant.@bool = (short) (lShowHatching ? 1 : 0);
			        return 0;

			    default:
				    return DISP_E_MEMBERNOTFOUND;
			}
        }

        #endregion




        #region IOleControlSite virtual framework

        /// <summary>
        /// Clears the out pointer and returns a failure code, so no extended control is provided.
        /// </summary>
        public virtual unsafe int OnIOleControlSite_GetExtendedControl(void** poIDispatch)
        {
            *poIDispatch = null;
            return unchecked((int) 0x80004001);
        }

        /// <summary>
        /// Counts lock and unlock calls. The counter never goes below zero, and a deactivation
        /// deferred while locked runs when the last lock is released. Example: two locks are taken,
        /// Deactivate(true) then only sets lPendingDeactivate; the first unlock leaves 1, and the
        /// second reaches 0 and calls Deactivate(true), which now deactivates.
        /// </summary>
        public virtual int OnIOleControlSite_LockInPlaceActive(bool lLock)
        {
			if (lLock)
				nInPlaceActiveLocks++;
			else
			{
				if (nInPlaceActiveLocks > 0)
					nInPlaceActiveLocks--;
				if (nInPlaceActiveLocks == 0 && lPendingDeactivate)
					Deactivate(true);
			}
			return 0;
        }

        /// <summary>
        /// Refreshes sControlInfo from the control's IOleControl. The buffer is allocated and
        /// zeroed on first use; when GetControlInfo fails it is freed and set to null, so the next
        /// call starts over. The method returns 0 even then.
        /// </summary>
        public virtual unsafe int OnIOleControlSite_OnControlInfoChanged()
        {
			if (pIOleControl==IntPtr.Zero)
				return unchecked((int) 0x8000FFFF);

			if (sControlInfo==null)					
			{
			    void* ptr= (void*) MemAlloc((uint) sizeof(_winCONTROLINFO));
				sControlInfo = (_winCONTROLINFO*) ptr;
				if (ptr == null)
					ThrowOutOfMemoryError("cOleSiteEx - OnIOleControlSite_OnControlInfoChanged");
				MemClear((IntPtr) sControlInfo, (uint) sizeof(_winCONTROLINFO));
			}

			if (OLEFailed(objIOleControl.GetControlInfo( sControlInfo)))
			{
				MemFree( (IntPtr) sControlInfo);
				sControlInfo = null;
			}
			return 0;
		}

        public virtual int OnIOleControlSite_OnFocus(bool lGotFocus)
        {
            return 0;
        }

        public virtual int OnIOleControlSite_ShowPropertyFrame()
        {
            return unchecked((int) 0x80004001);
        }

        /// <summary>
        /// Converts a point between HIMETRIC and container units in the direction chosen by the
        /// flag: with XFORMCOORDS_HIMETRICTOCONTAINER set, the HIMETRIC point is converted to
        /// device units, otherwise the container point is converted back. Null pointers give a
        /// failure code.
        /// </summary>
        public virtual unsafe int OnIOleControlSite_TransformCoords(_winPOINTL* sPtlHimetric,
            											  _winPOINTF* sPtfContainer, uint nFlags)
        {
			if (sPtlHimetric==null || sPtfContainer==null)
				return unchecked((int) 0x80004003);
			else if ( (nFlags & (uint) XFORMCOORDS.XFORMCOORDS_HIMETRICTOCONTAINER) == (uint)XFORMCOORDS.XFORMCOORDS_HIMETRICTOCONTAINER)
				XLateHiMetricPointToDevice( (_winPOINT*) sPtlHimetric, (_winPOINT*) sPtfContainer, null);
			else
				XLateDevicePointToHiMetric( (_winPOINT*) sPtfContainer, (_winPOINT*) sPtlHimetric, null);
			return 0;
        }

        /// <summary>
        /// Declines to handle the accelerator by returning a failure code.
        /// </summary>
        public virtual unsafe int OnIOleControlSite_TranslateAccelerator(_winMSG* sMsg, uint nModifiers)
        {
            return unchecked((int) 0x80004001);
        }

        #endregion


        #region IPropertyNotifySink virtual framework

        /// <summary>
        /// Property change notifications are accepted and ignored.
        /// </summary>
        public virtual int OnIPropertyNotifySink_OnChanged(int nDispID)
        {
            return 0;
        }

        /// <summary>
        /// Every edit request is allowed by returning 0.
        /// </summary>
        public virtual int OnIPropertyNotifySink_OnRequestEdit(int nDispID)
        {
            return 0;
        }
        #endregion

		#region accessors
		public virtual bool AllowInPlaceActivation
		{
			get
			{
				return lAllowInplaceActivation ;
			}

			set
			{
				lAllowInplaceActivation = value ;
			}
		}
		#endregion


		#region Semantic Assignment Properties
		/// <summary>
		/// The getter builds a fresh box from sRect. The setter only stores the box while no object
		/// is attached; once one is, it also moves the object through OnPosRectChange and sends the
		/// new size in HIMETRIC to the server through SetExtent.
		/// </summary>
		public override unsafe cBoundingBox BoundingBox
		{
			get
			{
                cBoundingBox oBBox = new cBoundingBox();

				oBBox.GetRect( sRect);
				return oBBox;
			}

			set
			{
                cBoundingBox oBBox = value;

				// before OLE-Server is assigned
				if (pIOleObject == null)
				{
					// Before an object exists, only the stored rectangle is updated; _InitObject
					// later applies it through this same setter.
					oBBox.SetRect( sRect);
					return;
				}

				// after OLE-Server is assigned
				_winRECT sArea;

				oBBox.SetRect( &sArea);

				// set the real IOleInPlaceObject rectangles
				OnIOleInPlaceSite_OnPosRectChange( &sArea);

                // synchronize object size between itself and the server
                XLateDeviceRectToHiMetric(&sArea, &sArea);
				_winSIZE sSize;
				// Width and height are taken from the rectangle after its conversion to HIMETRIC,
				// as SetExtent expects.
				sSize.cx = sArea.right - sArea.left;
				sSize.cy = sArea.bottom - sArea.top;

				// recompose-on-resize objects (0x1) must be running
				bool lRet = VOWin32APILibrary.Functions.OleIsRunning(pIOleObject);  
				// Objects flagged 0x1 are started when not running, so lRet becomes true and the
				// extent update below runs. Example: a non-running object without the flag keeps
				// lRet false, and Update and Close are skipped.
				if ((nMiscFlags & 1u) == 1u
					&& !VOWin32APILibrary.Functions.OleIsRunning(pIOleObject))
				{
					OleRun( pIOleObject);
					lRet = true;
				}

				// update server extents
				if (OLESuccess(objIOleObject.SetExtent( (uint) nDrawAspect, &sSize)) & lRet)
				{
					// After a successful SetExtent on a running object, the server updates its
					// presentation and the running state is closed again with save option 0.
					objIOleObject.Update();
					objIOleObject.Close( 0);
				}
            }
		}

		/// <summary>
		/// Setting a menu stores it, and when ShowObjectMenu is already true also appends the
		/// object's verb menu to it; ShowObjectMenu has to be set first for the verbs to be added.
		/// </summary>
		public virtual cPopupMenu ContextMenu // The popup menu to be displayed on right mouse click
		{
			get
			{
				return  oContextMenu ;
			}

			set
			{
                cPopupMenu oMenu = value;

				oContextMenu = oMenu ;

				if ( oMenu == null || !lShowObjectMenu )
					return ;

				_AddObjectMenu( oMenu) ;
			}
		}




        public virtual bool DateTime	// ActiveX-Control is DateTimePicker (default = FALSE)	 
		{
			get
			{
				return  lDateTime ;
			}

			set
			{
				lDateTime = value ;
			}
		}

		#endregion
		#region Read-Only Reporting Properties
 		
		private int GetError() // OLE-Automation Error
		{
			return nError;
		}

		private string GetErrorText() // OLE-Automation Error Text
		{
			return EnumeratehResult( nError);
		}

		private bool GetIsDirty() // OLE-Server Dirty
		{
			return lDirty;			
		}

		private bool GetIsInPlaceActive() // OLE-Site InPlaceActive?
		{
			return lInPlaceActive;
		}

		private bool GetIsInsideOut() // OLE-Server Inside-Out?
		{
			// Inside-out is read from misc-status bit 0x80.
			return (nMiscFlags & 0x80u) == 0x80u ;
		}

		private bool GetIsLink() // OLE-Site is Link?
		{
			return lLink;
		}

		private bool GetIsOpen() // OLE-Site opened from container?
		{
			return lOpen;
		}

		private bool GetIsStatic() // OLE-Site is static?
		{
			return lStatic;
		}

        /// <summary>
        /// Replaces the held storage: the old pointer is released, the new one AddRef'd, and null
        /// is accepted on either side.
        /// </summary>
        private unsafe void SetIStorage(void* pIStg)
        {
			if (pIStorage != null)
				Marshal.Release((IntPtr) pIStorage); 
			pIStorage = pIStg; 
			if (pIStorage != null)
				Marshal.AddRef((IntPtr) pIStorage);
		}

        public virtual bool Modified	// set to TRUE manually for EditDoc-Handling If(CanUndo, Undo, Copy )
		{
			get
			{
				return lModified ;
			}

			set
			{
				lModified = value ;
			}
		}

		public virtual string ObjectName	//	Objektname assigned by container
		{
			
			get
			{
				return cObjectName ;
			}

				set
			{
				cObjectName = value ;
			}
		}

		private cWindow GetParent() // The site's VO Window handle
		{
			return oOwner;
			
		}

		/// <summary>
		/// Reads the default value of HKEY_CLASSES_ROOT\CLSID\{class id} as the server's name. It
		/// returns an empty string when no class id can be read, the key cannot be opened or the
		/// default value is not a string.
		/// </summary>
		private unsafe string GetServerName() // OLE-Server's ServerName
		{
            cGUID sKeyClsID;
            cRegistry oReg;          // registry access
            string cKeyPath = "";    // sKeyPath of entry in registry
			string cClassName = "";  // Class name as OLE-Server's Name

			// Key Path of OLE-Server in Registry
			if (!GetClassID( &sKeyClsID))
				return "";
			oReg = new cRegistry();
			// The key path is built from the class id returned by GetClassID.
			cKeyPath = "CLSID\\" + GUID2String(&sKeyClsID);

			// Query Key in CLSID and get Default Name
			cClassName = "";
			void* pKey = null;
			if ( oReg.OpenKey( unchecked((int) 0x80000000) /* HKEY_CLASSES_ROOT */, cKeyPath, 0x20019u /* KEY_READ */, ref pKey))
			{
				if ( IsString(oReg.GetValue( pKey, "")))
					cClassName = (string) oReg.GetValue( pKey, "");
				oReg.CloseKey( pKey);	
			}
			return cClassName;
		}

		
		public virtual bool ShowBorder	// TRUE: show control border	
		{
			get
			{
				return lBorder ;
			}

			set
			{
				lBorder = value ;
			}
		}

        /// <summary>
        /// Changing the hatching flag repaints the site when an object is attached, so the change
        /// shows at once.
        /// </summary>
        public virtual unsafe bool ShowHatching	// Show hatching if object is open
		{
			get
			{
				return lShowHatching ;
			}

			set
			{
				lShowHatching = value ;
				if (pIOleObject != null) 
					Repaint() ;
			}
		}

        public virtual bool ShowObjectMenu	// TRUE: inject existing object menu (default = FALSE)	
		{
			get
			{
				return lShowObjectMenu ;
			}

			set
			{
				lShowObjectMenu = value ;
			}
		}

        /// <summary>
        /// Visibility controls Paint, hatching and Repaint, and in-place activation is refused
        /// while it is false. Setting it repaints when an object is attached.
        /// </summary>
        public virtual unsafe bool Visible // TRUE = is Visible and can be activated
		{
			get
			{
				return lVisible;
			}
			set
			{
				lVisible = value;
				if ( pIOleObject != null )
					Repaint();
			}
		}
        /// <summary>
        /// AddRefs before returning, so the caller owns one reference and has to release it; null
        /// is returned unchanged.
        /// </summary>
        private unsafe void* GetIOleObject()
        {
			if (pIOleObject != null)
			   Marshal.AddRef((IntPtr) pIOleObject);
			return pIOleObject;
		}

        private unsafe void* GetIViewObject()
        {
			if (pIViewObject != null)
               Marshal.AddRef((IntPtr) pIViewObject);
			return pIViewObject;
		}

        /// <summary>
        /// Each access wraps the raw interface pointer into a new runtime-callable wrapper; this
        /// and the other obj accessors below expect the pointer to be set.
        /// </summary>
        private unsafe xIStorage GetObjIStorage()
        {
            return (xIStorage)Marshal.GetTypedObjectForIUnknown((IntPtr) pIStorage, typeof(xIStorage));
        }

        private unsafe xIOleObject GetObjIOleObject()
        {
            return (xIOleObject)Marshal.GetTypedObjectForIUnknown((IntPtr) pIOleObject, typeof(xIOleObject));
        }

        private unsafe xIViewObject2 GetObjIViewObject()
        {
            return (xIViewObject2)Marshal.GetTypedObjectForIUnknown((IntPtr) pIViewObject, typeof(xIViewObject2));
        }

        private unsafe xIOleInPlaceObject GetObjIOleInPlaceObject()
        {
            return (xIOleInPlaceObject)Marshal.GetTypedObjectForIUnknown((IntPtr) pIOleInPlaceObject, typeof(xIOleInPlaceObject));
        }

        private xIOleControl GetObjIOleControl()
        {
            return (xIOleControl)Marshal.GetTypedObjectForIUnknown(pIOleControl, typeof(xIOleControl));
        }
        #endregion

        #region Instance behaviour
        /// <summary>
        /// Appends the object's verb menu to oMenu and routes each added item to
        /// _ProcessObjectMenuCommand on this site. Verbs get command ids from 0xDFC0, and the
        /// convert entry uses 0xDFFF; a static object is passed as null, so it gets no verbs.
        /// </summary>
        public virtual unsafe bool _AddObjectMenu ( cPopupMenu oMenu, bool lAddConvert = false) 
		{
			if (oMenu==null)
				return false;

			void* pObject;
			if (lStatic)
				pObject = null;
			else
				pObject = pIOleObject;
			cMenu oTarget = oMenu;
			// The current item count is the insert position, so only items added by
			// OleUIAddVerbMenu are rewired below.
			int nStart = oTarget.ItemCount;
			void* pSubMenu = null;
			// verb ids 0xDFC0..0xDFFE, convert command 0xDFFF
			OleUIAddVerbMenu ( pObject, null, oTarget.Handle(), 
										(uint) nStart, 0xDFC0u,
										0xDFFEu, lAddConvert,
										0xDFFFu, &pSubMenu ) ; 
			// When the verbs were placed in a cascading submenu, that submenu's items are rewired
			// from its first item instead.
			if (pSubMenu!=null)
			{
				oTarget = oTarget.GetSubMenu( (uint) nStart, true);
				if (oTarget == null)
					return false;
				nStart = 0;
			}
			for (int nI=nStart;  nI<=oTarget.ItemCount-1; nI++)
			{
				cMenuItem oItem = oTarget.GetItemAttributes( (uint) nI, true);
				// InvokeOn and symCommand make a selection call _ProcessObjectMenuCommand on this
				// site with the menu event.
				oItem.InvokeOn	= this ;
				oItem.symCommand	= String2Symbol("_ProcessObjectMenuCommand");	
				oTarget.SetItemAttributes( oItem, (uint) nI, true);
			}
            return true;
		}

		/// <summary>
		/// Moves or sizes the site against the canvas area according to AlignMode; mode 0 does
		/// nothing, and values without a case (such as 4) leave the site as it is. Cases 9 to 12
		/// also shrink the caller's oCanvasArea by the space the site now takes.
		/// </summary>
		public override unsafe bool _AutoAlign(cBoundingBox oCanvasArea) // canvas area remains bbox of the object
		{
			if (AlignMode == 0)
				return true;

			if (oCanvasArea == null)
				oCanvasArea = oOwner.CanvasArea;

			switch (AlignMode)
			{
				case 1: // left
                    cBoundingBox oBBox = this.BoundingBox;
                    // The box is shifted while its width is kept. Example: left 50, right 150 and
                    // canvas left 10 give right 150 + (10 - 50) = 110 and left 10, still 100 wide.
                    oBBox.Right += oCanvasArea.Left - oBBox.Left;
                    oBBox.Left = oCanvasArea.Left;
                    BoundingBox = oBBox;
                    break;

				case 2: // top
                    oBBox = this.BoundingBox;
                    oBBox.Bottom += oCanvasArea.Top - oBBox.Top;
                    oBBox.Top = oCanvasArea.Top;
                    BoundingBox = oBBox;
                    break;

				case 3: // right
                    oBBox = this.BoundingBox;
                    oBBox.Left += oCanvasArea.Right - oBBox.Right;
                    oBBox.Right = oCanvasArea.Right;
                    BoundingBox = oBBox;
                    break;

				case 5: // Bottom
                    oBBox = this.BoundingBox;
                    oBBox.Top += oCanvasArea.Bottom - oBBox.Bottom;
                    oBBox.Bottom = oCanvasArea.Bottom;
                    BoundingBox = oBBox;
                    break;

				// The site takes the whole canvas area.
				case 6: // all
					BoundingBox = oCanvasArea;
					break;

				// The canvas width is used and the site's own top and bottom are kept; case 8
				// below does the same vertically.
				case 7: // left & right 
                    oBBox = (cBoundingBox)oCanvasArea.Clone();
                    cBoundingBox oTemp = this.BoundingBox;
                    oBBox.Top = oTemp.Top;
                    oBBox.Bottom = oTemp.Bottom;
                    BoundingBox = oBBox;
                    break;

				case 8: // top & bottom 
                    oBBox = (cBoundingBox)oCanvasArea.Clone();
                    oTemp = this.BoundingBox;
                    oBBox.Left = oTemp.Left;
                    oBBox.Right = oTemp.Right;
                    BoundingBox = oBBox;
                    break;

				// Full canvas height at the canvas left with the site's current width. Example:
				// canvas 0–400 and width 120 put the site at 0–120 and move the canvas left to
				// 121.
				case 9: // Left & Top
                    oBBox = (cBoundingBox)oCanvasArea.Clone();
                    oBBox.Right = oBBox.Left + sRect->right - sRect->left;
                    oCanvasArea.Left = oBBox.Right + 1;
                    BoundingBox = oBBox;
                    break;

				// Full canvas width at the canvas top with the site's current height; the canvas
				// top then moves to just below the site.
				case 10: // top & right
                    oBBox = (cBoundingBox)oCanvasArea.Clone();
                    oBBox.Bottom = oBBox.Top + sRect->bottom - sRect->top;
                    oCanvasArea.Top = oBBox.Bottom + 1;
                    BoundingBox = oBBox;
                    break;

				// Full canvas height against the canvas right with the site's current width; the
				// canvas right then moves to just left of the site.
				case 11: // Right & bottom
                    oBBox = (cBoundingBox)oCanvasArea.Clone();
                    oBBox.Left = oBBox.Right - (sRect->right - sRect->left);
                    oCanvasArea.Right = oBBox.Left - 1;
                    BoundingBox = oBBox;
                    break;

				// Full canvas width against the canvas bottom with the site's current height; the
				// canvas bottom then moves to just above the site.
				case 12: // Left & Bottom
                    oBBox = (cBoundingBox)oCanvasArea.Clone();
                    oBBox.Top = oBBox.Bottom - (sRect->bottom - sRect->top);
                    oCanvasArea.Bottom = oBBox.Top - 1;
                    BoundingBox = oBBox;
                    break;
			}
			return true;
		}

        /// <summary>
        /// Adds nothing and returns false, which also makes AddSite2CBDataObject and Copy fail.
        /// </summary>
        public virtual bool _CopyEmbeddedObject ( cCBDataObject oDataObject) 
		{
			return false;
		}

		public virtual unsafe bool _CopyLinkedObject ( void* oIDataObject, void** pFE, _winPOINT* sPoint) 
		{
			return false;
		}

		/// <summary>
		/// Creates a temporary compound file with no name as the site's storage; per the flags, it
		/// is deleted when released. nError keeps the result.
		/// </summary>
		public virtual unsafe bool _CreateStorageDocFile()
		{
			void* pSubStorage;

			// STGM_DELETEONRELEASE | STGM_CREATE | STGM_SHARE_EXCLUSIVE | STGM_READWRITE
            nError = StgCreateDocfile(null, 0x04001012u, 0u, &pSubStorage);
			this.pIStorage = pSubStorage;

            return OLESuccess(nError);
		}

		/// <summary>
		/// Draws a black diagonal hatch over sRect, combined with the existing pixels through the
		/// mask-pen raster operation, but only while the site is visible, open and hatching is
		/// enabled. The previous brush is restored and the hatch brush deleted.
		/// </summary>
		public virtual unsafe void _Hatch( void* hDC)
		{      
			// Hatch if object opened
            if (lVisible && lOpen && lShowHatching) 
			{
                void* hBrush = VOWin32APILibrary.Functions.CreateHatchBrush(3 /* HS_BDIAGONAL */, RGB(0, 0, 0));
				void* hOldBrush = VOWin32APILibrary.Functions.SelectObject(hDC, hBrush);
				VOWin32APILibrary.Functions.SetROP2( hDC, 9 /* R2_MASKPEN */);
				VOWin32APILibrary.Functions.Rectangle( hDC, sRect->left, sRect->top
											 , sRect->right, sRect->bottom);

				VOWin32APILibrary.Functions.SelectObject( hDC, hOldBrush); 	 
                VOWin32APILibrary.Functions.DeleteObject( hBrush);             
			}
		}

		/// <summary>
		/// Attaches a newly created or loaded object to this site. It resets the state flags,
		/// detects static and linked objects, and requires IOleObject, returning false without it.
		/// It then takes IViewObject2 if offered, registers the advise sink from pOleForm, reads
		/// misc status, sets the client site, container flag and host names, and applies any stored
		/// rectangle and icon metafile.
		/// </summary>
		public virtual unsafe bool _InitObject ( void* pIUnknown, uint nDrawAspect, void* hMetaFile) 
		{
			// Get the OLE-Server's OLE-Interfaces
			nError = 0;
			// Interface pointers are cleared first, so a false return leaves the site with no
			// object attached.
			this.pIOleObject = null;
			this.pIViewObject = null;
			lStatic = false;
			lLink = false;
			lDirty = true;

			lOpen = false;  			  // OleObject editing session not yet opened			
			lInPlaceActive = false;
			this.nDrawAspect = (int) nDrawAspect;

			if (pIUnknown == null)
				return false;

            IntPtr pIPersist;
            Guid guid = cGuidToGuid(IID_IPersist);
            if ( OLESuccess( Marshal.QueryInterface( (IntPtr) pIUnknown, ref guid, out pIPersist)))
            {
                xIPersist Persist = (xIPersist)Marshal.GetTypedObjectForIUnknown(pIPersist, typeof(xIPersist));

                cGUID CLSID;

                // The object counts as static when its class id cannot be read or is one of the
                // two picture classes.
                lStatic = OLEFailed(Persist.GetClassID(&CLSID))
                           || IsEqualGUID(&CLSID, CLSID_Picture_Metafile)
                           || IsEqualGUID(&CLSID, CLSID_Picture_Dib);

                Marshal.Release(pIPersist);
            }


            IntPtr pIOleLink;
            guid = cGuidToGuid(IID_IOleLink);
            if ( OLESuccess( Marshal.QueryInterface( (IntPtr) pIUnknown, ref guid, out pIOleLink)))
            {
                xIOleLink OleLink = (xIOleLink)Marshal.GetTypedObjectForIUnknown(pIOleLink, typeof(xIOleLink));

                IntPtr pMoniker = IntPtr.Zero;

				// A link object whose source moniker cannot be read is treated as static; a
				// readable moniker marks the site as a link and connects to the source if it is
				// already running.
				if ( OLEFailed(OleLink.GetSourceMoniker( (void**) &pMoniker)) || pMoniker == IntPtr.Zero)
                {
					// Cannot retrieve linked item's moniker
					lStatic = true;	
                }
				else	
				{
					// Object is linked
					lLink = true;

					Marshal.Release(pMoniker);
					OleLink.BindIfRunning();
				}

				Marshal.Release(pIOleLink);
			}


            IntPtr pIOleObject;

            // Object supports IOleObject. Otherwise it is not a "real" OLE 2 object
            guid = cGuidToGuid(IID_IOleObject);

            nError = Marshal.QueryInterface( (IntPtr) pIUnknown, ref guid, out pIOleObject);
			if ( OLEFailed(nError) )
				return false;

			// Store referenced interface pointer
			this.pIOleObject = pIOleObject.ToPointer();
			// The stored IOleObject reference stays held until Destroy.
			if (this.pIOleObject == null)
				return false;

			// Query other interfaces
			// Retrieve object's IViewObject (is mostly supported by DLLs not .exes)
            IntPtr pIViewObject;

            guid = cGuidToGuid(IID_IViewObject2);
            // IViewObject2 is optional; when absent, the pointer stays null, and Paint and the
            // extent updates skip their view-based work.
            Marshal.QueryInterface((IntPtr) pIUnknown, ref guid, out pIViewObject);
			this.pIViewObject = pIViewObject.ToPointer();

            IntPtr pIAdviseSink;

            guid = cGuidToGuid(IID_IAdviseSink);
            Marshal.QueryInterface( (IntPtr) pOleForm, ref guid, out pIAdviseSink);
            // Without a persisted rectangle the sink is registered with ADVF_PRIMEFIRST, so an
            // initial view-change notification arrives and OnIAdviseSink_OnViewChange can size
            // sRect.
            if (this.pIViewObject != null)
				if (sRect->right == -1234) // no persisted boundingbox avaliable for initialisation
					objIViewObject.SetAdvise( (uint) this.nDrawAspect, 2u /* ADVF_PRIMEFIRST */, pIAdviseSink.ToPointer());
				else
				    objIViewObject.SetAdvise( (uint) this.nDrawAspect, 0, pIAdviseSink.ToPointer());


			// For compatibility reasons objects might return different miscstatus according
			// to their state (inside an outside a storage)
			uint nStatus;
			// Misc status is read after the object is attached, since it can differ depending on
			// the object's state.
			objIOleObject.GetMiscStatus( (uint) this.nDrawAspect, &nStatus);
            nMiscFlags = nStatus;

			// objects invisible at runtime (0x400)
			if ((nMiscFlags & 0x400u) == 0x400u) {
				this.lVisible = false;
			}

			// Some server only show their full object when they are running (0x800, e.g. Excel charts)
			if ((nMiscFlags & 0x800u) == 0x800u)
				OleRun( pIOleObject.ToPointer());
			// Flag 0x2 switches the draw aspect to icon; the rest of this method then uses the
			// icon aspect.
			if ((nMiscFlags & 2u) == 2u)
				this.nDrawAspect = (int) DY_DRAWASPECT.DVASPECT_ICON; // server shows its object only as icon

            // Before sending the object into user interface remember:
            // OLE2 Objects now may call the methods of all interfaces
            // even before SetClientSite has returned with a success code.

            // (e.g. IOleObject::GetUserType  and IPersist::GetClassId)

            // Therefore any extra initialization must be made AFTER these function calls

            IntPtr pClientSite;
            guid = cGuidToGuid(IID_IOleClientSite);

            // The client site is set before advising and host naming, because the object may call
            // back into the site from these calls on.
            Marshal.QueryInterface( (IntPtr) pOleForm, ref guid, out pClientSite);
			objIOleObject.SetClientSite( pClientSite.ToPointer());

		    // Register advise sink with the object
			uint docCookie;
			objIOleObject.Advise( pIAdviseSink.ToPointer(), &docCookie);	
			// The cookie is kept in oComObject so that Destroy can pass it to Unadvise.
			oComObject.nCookieAdv = docCookie;

			Marshal.Release(pClientSite);

			OleSetContainedObject( pIOleObject.ToPointer(), true);

			// Set Host Name of Container for the OLE-Server
            // Both SetHostNames() arguments must be non-NULL since otherwise 
            // the OLE-Server will try to set a title into the title bar 
            // that does not exist
			void* pTitle;
			void* pDocTitle;

			// The host names come as BSTRs from the application name and the owner's document
			// name, and both are freed after the call.
			pTitle = Marshal.StringToBSTR( oApplication.AppName).ToPointer();
			pDocTitle = Marshal.StringToBSTR( oOwner.DocName).ToPointer();
			objIOleObject.SetHostNames( pTitle, pDocTitle);
			Marshal.FreeBSTR( (IntPtr) pTitle);
			Marshal.FreeBSTR( (IntPtr) pDocTitle);
			// object's rectangle internally stored
			if (sRect->left != -1234)
			{
                // A persisted rectangle goes through the BoundingBox setter, which now also sends
                // the extent to the server.
                cBoundingBox oBBox = new cBoundingBox();
                oBBox.GetRect(sRect);
                BoundingBox = oBBox;
			}

			// show the given metafile as the object's icon
			bool fReleaseMetafile = false;
            // Only for icon aspect with a metafile: the display aspect is switched to the given
            // icon, and the aspect it reports is kept as the new draw aspect.
            if (this.nDrawAspect == (int)DY_DRAWASPECT.DVASPECT_ICON && hMetaFile != null)
            {
                uint nAspect = (uint)this.nDrawAspect;
				OleStdSwitchDisplayAspect( pIOleObject.ToPointer(), ref nAspect, (uint) DY_DRAWASPECT.DVASPECT_ICON, 
										   hMetaFile, false, true,
										   pIAdviseSink.ToPointer(), ref fReleaseMetafile);
				this.nDrawAspect = (int) nAspect;
            }

            Marshal.Release(pIAdviseSink);

			return true;
		}

        /// <summary>
        /// Turns a verb-menu command id into an OLE verb number by subtracting the base id.
        /// Example: id 0xDFC1 runs verb 1; the convert id 0xDFFF is ignored.
        /// </summary>
        public virtual unsafe void _ProcessObjectMenuCommand ( cEvent oEvent) 
		{
            int nId = LoWord(oEvent.wParam);
			// Convert command (Select Edit or convert) into OLE verb
			if (nId != 0xDFFF) // right-click convert not supported
				DoVerb( nId - 0xDFC0,	null, null);
			return;
		}

		/// <summary>
		/// Creates a new embedded object of the given class in the site's storage, creating a
		/// temporary storage first when none is set. The license key selects between OleCreate and
		/// OleCreateLic. On success the object is attached through _InitObject, and the result is
		/// the creation HRESULT, not the _InitObject outcome.
		/// </summary>
		public virtual unsafe bool CreateEmbeddedFromCLSID ( 
				cGUID* sCLSID, 
				uint 	  nDrawAspect = 1	// Draw Aspect for embedded object: default DVASPECT_CONTENT
													   // 					DVASPECT_ICON 	 (Server object iconic in container's display)
				, string cLicKey = ""
            ) 
		{
			oAxGuid = sCLSID;

			// Create Storage if none 
            if (pIStorage==null && !_CreateStorageDocFile())
				return false;

			void* ptr;
			if (cLicKey=="")
                nError = OleCreate(sCLSID, IID_IUnknown, (uint) DY_OLERENDER.OLERENDER_DRAW, (_WINFORMATETC*) null, null, this.pIStorage, &ptr);
			else
                nError = OleCreateLic(sCLSID, IID_IUnknown, (uint) DY_OLERENDER.OLERENDER_DRAW, (_WINFORMATETC*) null, null, pIStorage, cLicKey, &ptr);

			if (OLESuccess(nError))
			{
				_InitObject( ptr, nDrawAspect, null);
			}
			return OLESuccess(nError);
		}	

		/// <summary>
		/// Looks up the CLSID for the ProgID and creates the object through
		/// CreateEmbeddedFromCLSID. That call overwrites nError, so after a successful lookup the
		/// returned value reflects the creation result.
		/// </summary>
		public virtual unsafe bool CreateEmbeddedFromProgID (
				 string cProgID,
				 uint 	nDrawAspect = 1	// Draw Aspect for embedded object: default DVASPECT_CONTENT
													// 					DVASPECT_ICON 	 (Server object iconic in container's display)
				 , string cLicKey = ""
            ) 
		{
			void*	     pProgID;
            cGUID sCLSID;
			
			// Convert ProgID to CLSID
			pProgID = Marshal.StringToBSTR(cProgID).ToPointer();
			nError = VOWin32APILibrary.Functions.CLSIDFromProgID(pProgID, (_WINGUID*) &sCLSID);
			Marshal.FreeBSTR((IntPtr) pProgID);

			// Create OLE-Object and register interfaces
            if (OLESuccess(nError))
                CreateEmbeddedFromCLSID(&sCLSID, nDrawAspect, cLicKey); 

			return OLESuccess(nError);
		}

        /// <summary>
        /// Creates an embedded object from the contents of a file in the site's storage, attaches
        /// it with _InitObject and then releases the creation reference, since _InitObject keeps
        /// its own interfaces.
        /// </summary>
        public virtual unsafe bool CreateEmbeddedFromFile(string cFile, 
				uint  nDrawAspect = 1 // Draw Aspect for embedded object: default DVASPECT_CONTENT
		)
		{
			// Create sub storage if none 
            if (this.pIStorage == null && !_CreateStorageDocFile())
				return false;

            void* pObject;
			
			void* pszFile = Marshal.StringToBSTR(cFile).ToPointer();
			// A null CLSID lets OLE pick the server from the file itself.
			nError = OleCreateFromFile( (cGUID*) null, pszFile, IID_IUnknown, (uint) DY_OLERENDER.OLERENDER_DRAW, (_WINFORMATETC*) null, null, pIStorage, &pObject);

            if (OLESuccess(nError))
            {
				_InitObject( pObject, nDrawAspect, null);
                Marshal.Release((IntPtr) pObject);
            }
            Marshal.FreeBSTR((IntPtr) pszFile);
            return OLESuccess(nError);
		}

		/// <summary>
		/// Creates an embedded object from a data object, for example from the clipboard or a drop,
		/// in the site's storage and attaches it like CreateEmbeddedFromFile.
		/// </summary>
		public virtual unsafe bool CreateEmbeddedFromIDataObject ( void* pIDataObject, 
			uint nDrawAspect = 1 // Draw Aspect for embedded object: default DVASPECT_CONTENT
													   // 					DVASPECT_ICON 	 (Server object iconic in container's display)
		) 
		{
			if (pIStorage==null && !_CreateStorageDocFile())
				return false;

			// Create object
			void* pObject;
            if ( OLESuccess(nError = OleCreateFromData( pIDataObject, IID_IUnknown, (uint) DY_OLERENDER.OLERENDER_DRAW,
                                                       (_WINFORMATETC*) null, null, pIStorage, &pObject)))
            {
                _InitObject(pObject, nDrawAspect, null);
                Marshal.Release((IntPtr) pObject);
            }
			return OLESuccess(nError);
		}

		/// <summary>
		/// Loads a persisted object from pIStg. When the storage may be modified, it becomes the
		/// site's own storage. Otherwise the object is loaded from pIStg and then saved into the
		/// site's own storage, so later saves do not write to pIStg. The result is the last HRESULT
		/// left in nError.
		/// </summary>
		public virtual unsafe bool CreateEmbeddedFromIStorage ( void* pIStg, bool lCanModifyThisStorage, 
														  uint nDrawAspect = 1
														  , string cLicKey = ""
			) 
		{
            void* pObject;
			// Adopting the storage releases any previous one and takes a reference on the new one.
			if (lCanModifyThisStorage)	
			{
				if (pIStorage!=null)
					Marshal.Release( (IntPtr) pIStorage);
				pIStorage = pIStg;
				Marshal.AddRef( (IntPtr) pIStorage);
			}
			else if (pIStorage==null && !_CreateStorageDocFile())
			{
				return false;
			}

			if (cLicKey=="")
                nError = OleLoad( pIStg, IID_IUnknown, null, &pObject);
            else
                nError = OleLoadLic( pIStg, IID_IUnknown, null, cLicKey, &pObject);

			if (OLESuccess(nError))
			{
                _InitObject( pObject, nDrawAspect, null);
				Marshal.Release((IntPtr) pObject); 

				// OLE-Server cannot modify the storage -> use a different storage
				if (!lCanModifyThisStorage)
				{
					IntPtr pUnknown;
					Guid guid = cGuidToGuid(IID_IPersistStorage);
                    nError = Marshal.QueryInterface((IntPtr) pIOleObject, ref guid, out pUnknown);

					if (OLESuccess(nError))
					{
						var pPersStor = (xIPersistStorage) Marshal.GetTypedObjectForIUnknown(pUnknown, typeof(xIPersistStorage));
						// When OleSave fails, the class id is written to the storage and the
						// object is saved directly through IPersistStorage, as Save does.
						if (OLEFailed(nError = OleSave ( pUnknown.ToPointer(), pIStorage, true)))
						{
                            cGUID sClassId;

							if ( OLESuccess(pPersStor.GetClassID( &sClassId)))
							{
								WriteClassStg( this.pIStorage, &sClassId);
								nError = pPersStor.IPersistStorage_Save( this.pIStorage, true);
							}
						}

						// HandsOffStorage followed by SaveCompleted with the site's storage
						// switches the object over to that storage.
						pPersStor.IPersistStorage_HandsOffStorage();
						pPersStor.IPersistStorage_SaveCompleted( this.pIStorage);
						Marshal.Release( pUnknown);

						// The copy is committed so that it persists in the site's storage.
						objIStorage.Commit(0);
					}
				}
			}
			return OLESuccess(nError);
		}

        
        /// <summary>
        /// Adds this site's object to the data object through _CopyEmbeddedObject.
        /// </summary>
        public virtual bool AddSite2CBDataObject ( cCBDataObject oDataObject ) 
		{
			return _CopyEmbeddedObject( oDataObject);
		}

        /// <summary>
        /// Forcibly deactivates the object, closes it with the given save option and destroys the
        /// site. When the user cancels the save prompt, it returns false and the site stays intact.
        /// </summary>
        public override unsafe bool Close(uint nSaveOption = 1) 
		{
			// Close OLE-Object session
			if (pIOleObject != null)
			{
                this.Deactivate(true);

				// OLE_E_PROMPTSAVECANCELLED
				if (objIOleObject.Close(nSaveOption)==unchecked((int) 0x8004000C) )
					return false;
			}

			return Destroy();
		}

		

		/// <summary>
		/// Builds a clipboard data object, adds this site to it and places it on the clipboard. The
		/// clipboard is only set when adding succeeded, and the local reference is released
		/// afterwards.
		/// </summary>
		public virtual unsafe bool Copy() 
		{
			// Allocate drag object
			cCBDataObject oDataObject = CreateCBDataObject();
			if(oDataObject == null)
				return false;
			// Add site to drag object
            void* pIUnknown = Marshal.GetIUnknownForObject(oDataObject).ToPointer();
            bool lOk = this.AddSite2CBDataObject(oDataObject) && OLESuccess(OleSetClipboard(pIUnknown));

            Marshal.Release((IntPtr) pIUnknown);
			return lOk;
		}

		/// <summary>
		/// Returns false unless the object is in-place active. Without lForce, inside-out or
		/// activate-when-visible objects are only UI-deactivated and stay in place. Otherwise the
		/// object is in-place deactivated, or, while LockInPlaceActive locks are held, the
		/// deactivation is marked pending and runs when the last lock is released.
		/// </summary>
		public override unsafe bool Deactivate(bool lForce) // UI-Deactivate an object
		{
			if ( pIOleInPlaceObject == null)
				return false;

			// Decide whether to deactivate server (inside-out 0x80, activate-when-visible 0x100)
			if (!lForce && ((nMiscFlags & 0x80u) == 0x80u ||
				            (nMiscFlags & 0x100u) == 0x100u))
				objIOleInPlaceObject.UIDeactivate();
			else //In-PlaceActive
			{
				// While deactivating OLECloseOut() restoring window focus may cause a UI activation
				// of a other OLE-Site -> defer deactivate of in-place until this control exits modal state
				if (nInPlaceActiveLocks == 0)
					// normal behaviour -> InPlaceDeactivate() shut down storage
					objIOleInPlaceObject.InPlaceDeactivate();
				else
					lPendingDeactivate = true;
			}
			return true;
		}

		/// <summary>
		/// Tears the site down in a fixed order: advise sinks first, then the view and object
		/// interfaces, the site COM object, the storage, the rectangle memory, the context menu and
		/// the owner registration, and finally the ActiveX object. It always returns true;
		/// afterwards the site has no object, rectangle or owner.
		/// </summary>
		public virtual unsafe bool Destroy() 
		{
			// Detach advise sinks
			if ( pIViewObject != null)
				objIViewObject.SetAdvise( (uint) nDrawAspect, 2u, null );
			// Unadvise uses the cookie stored by _InitObject.
			if ( pIOleObject != null && oComObject != null)
				objIOleObject.Unadvise( (uint) oComObject.nCookieAdv );	
			// Release interfaces
			if ( pIViewObject != null)
			{
				while (Marshal.Release((IntPtr) pIViewObject) > 0);
				pIViewObject = null;
			}

			if (pIOleObject != null)
			{
				while (Marshal.Release((IntPtr) pIOleObject) > 0); 
				pIOleObject = null;
			}
	
			if (oComObject!=null)
			{
				// Release IOleClientsite interface
				while (Marshal.Release((IntPtr) pOleForm) > 0);
				pOleForm = null;
				oComObject = null;
			}

			if (pIStorage != null)
			{
				while (Marshal.Release((IntPtr) pIStorage) > 0);
				pIStorage = null;
			}


			// Memory management			
			if (sRect != null)
			{
				MemFree( (IntPtr) sRect);
				sRect = null;
			}

			if (oContextMenu!=null)
			{
				oContextMenu.Destroy();
				oContextMenu = null; 
			} 

			// The owner is told to drop this site before the reference to it is cleared.
			if (oOwner != null)
			{
				oOwner._DeleteOLESite( (cOleSiteEx) this );
				oOwner = null;
			}

			if (oAxObject != null)
				Marshal.FinalReleaseComObject( oAxObject );
			oAxObject = null;
			oAxType = null;

			// Unused COM libraries are freed once all interfaces of this site are released.
			VOWin32APILibrary.Functions.CoFreeUnusedLibraries();
			return true;
		}

		/// <summary>
		/// Runs an OLE verb on the object and returns whether it succeeded. With no object, or a
		/// static object, it beeps and returns false. The object is started when not running, the
		/// client site is passed to it, and hWnd defaults to the owner's window.
		/// </summary>
		public override unsafe bool DoVerb(int nVerb, cEvent oEvent = null, void* hWnd = null) 
		{
            VO._winRECT sPosRect;
			if (pIOleObject == null || lStatic)
			{
				VOWin32APILibrary.Functions.MessageBeep(0);
				return false;
			}

			// Verbs that activate the object cancel any deferred deactivation.
			if (nVerb == (int) OLEIVERB.OLEIVERB_UIACTIVATE || nVerb == (int) OLEIVERB.OLEIVERB_INPLACEACTIVATE)
				lPendingDeactivate = false;

			// Activate server
			if ( !VOWin32APILibrary.Functions.OleIsRunning(pIOleObject))
				OleRun( pIOleObject);

			// translate bounding box to himetric
			XLateDeviceRectToHiMetric( sRect, &sPosRect);
			// A message structure is built from oEvent only when an event is given; only then are
			// the message and the HIMETRIC rectangle passed to the verb.
			_winMSG sMsg;
            IntPtr pUnknown;
            Guid guid = cGuidToGuid(IID_IOleClientSite);
            Marshal.QueryInterface((IntPtr) pOleForm, ref guid, out pUnknown);

			if (hWnd==null)
				hWnd = oOwner.Handle(0);

			int nRet;

			if (oEvent == null)
				nRet = objIOleObject.DoVerb( nVerb,  null, pUnknown.ToPointer(), -1, hWnd, null);
			else
			{
				sMsg.hwnd 	  = oEvent.hWnd;	
				sMsg.message  = oEvent.uMsg;
				sMsg.wParam   = oEvent.wParam; 
				sMsg.lParam   = oEvent.lParam; 
				nRet = objIOleObject.DoVerb( nVerb, &sMsg, pUnknown.ToPointer(), -1,			
											hWnd, &sPosRect);
			}

			Marshal.Release(pUnknown);
			return OLESuccess(nRet);
		}

        /// <summary>
        /// Reads the server's class id through IPersistStorage, so an object without that interface
        /// yields false just like a site without an object.
        /// </summary>
        public virtual unsafe bool GetClassID (cGUID* sCLSID) 		// CLSID of OLE-Server
		{

			if ( pIOleObject == null)
				return false;

            int nRet;
            IntPtr pPersistStorage;

            Guid guid = cGuidToGuid(IID_IPersistStorage);
            nRet = Marshal.QueryInterface((IntPtr) pIOleObject, ref guid, out pPersistStorage);
            if (OLESuccess(nRet))
			{
                nRet = ((xIPersistStorage)Marshal.GetTypedObjectForIUnknown(pPersistStorage, typeof(xIPersistStorage))).GetClassID((void*)sCLSID);
                Marshal.Release(pPersistStorage);
			}
            return OLESuccess(nRet);
		}

        /// <summary>
        /// Draws the object into the DC at sRect: it selects and realises the object's palette,
        /// draws with OleDraw, adds an optional border and the open-state hatching, and restores
        /// the palette. An invisible site, or one without IOleObject or IViewObject2, draws
        /// nothing.
        /// </summary>
        public override unsafe void Paint(cHDC oDC)		// Paint within a DC	()
		{
			if (pIOleObject == null || pIViewObject == null || !lVisible)
				return;

			// Pass our palette information to the BLOB for correct color realization
			// among other things
			void* hDC = oDC.hDC;
			_winLOGPALETTE* pLogPal;
			// The palette memory returned by GetColorSet is freed with CoTaskMemFree right after a
			// GDI palette has been created from it.
			objIViewObject.GetColorSet( (uint) nDrawAspect, -1, null, null, null, &pLogPal);
			void *hPal =null, hOldPal =null;
			if (pLogPal != null)
			{
				hPal = VOWin32APILibrary.Functions.CreatePalette( pLogPal);
				hOldPal = VOWin32APILibrary.Functions.SelectPalette(hDC, hPal, false);
				VOWin32APILibrary.Functions.RealizePalette(hDC);
				VOWin32APILibrary.Functions.CoTaskMemFree(pLogPal);
			}
			// Display object image
			VOWin32APILibrary.Functions.OleDraw( pIOleObject, (uint) nDrawAspect, hDC, sRect);

			// Paint Border
			if ( lBorder )
			{
				// NULL_BRUSH
				void* hOldBrush = VOWin32APILibrary.Functions.SelectObject( hDC, VOWin32APILibrary.Functions.GetStockObject(5));

				// links get a dashed border (PS_DASH), embedded objects a solid one (PS_SOLID)
				void* hOldPen = VOWin32APILibrary.Functions.SelectObject( hDC, VOWin32APILibrary.Functions.CreatePen( lLink ? 1 : 0, 0, 0x00000000u));

				// The stock null brush keeps the rectangle's inside transparent, so only the
				// border line is drawn over the object.
				VOWin32APILibrary.Functions.Rectangle( hDC, sRect->left,sRect->top,sRect->right,sRect->bottom);
				VOWin32APILibrary.Functions.SelectObject( hDC, hOldBrush);

				// Selecting the old pen back returns the pen created above, and that pen is then
				// deleted.
				VOWin32APILibrary.Functions.DeleteObject( VOWin32APILibrary.Functions.SelectObject( hDC, hOldPen));

			}

			// Hatch object if open
			_Hatch( hDC);

			// Reset DC's palette
			if(hPal != null)
			{
				VOWin32APILibrary.Functions.SelectPalette(hDC, hOldPal, false);
				VOWin32APILibrary.Functions.DeleteObject(hPal);
			}

		}

		/// <summary>
		/// Pasting is not supported here and always returns false.
		/// </summary>
		public virtual bool Paste()
		{
			return false;
		}

        /// <summary>
        /// Asks the owner to repaint the site's bounding box, only when visible; it returns true
        /// either way.
        /// </summary>
        public override bool Repaint()
		{
			if (lVisible)
				oOwner.RepaintBoundingBox( BoundingBox);
			return true;
		}

		/// <summary>
		/// Saves the object into the site's storage and clears lDirty on success; without storage
		/// or object, it sets nError and returns false. IPersistStorage is tried first through
		/// OleSave, with a fallback that writes the class id and saves directly. Objects that only
		/// support IPersistStream are saved into a stream named after ObjectName, which is opened
		/// if present and created otherwise.
		/// </summary>
		public virtual unsafe bool Save()
		{
			if (pIStorage==null || pIOleObject==null)
			{
                nError = unchecked((int) 0x8000FFFF);
				return false;
			}

			// Compound Docs: try to save via IPersistStorage, otherwise via a stream
            IntPtr pUnknown;
            Guid guid = cGuidToGuid(IID_IPersistStorage);
            Guid streamGuid = cGuidToGuid(IID_IPersistStream);
            nError = Marshal.QueryInterface((IntPtr) pIOleObject, ref guid, out pUnknown);
			if (OLESuccess(nError))
			{	        
                var pPersStor = (xIPersistStorage) Marshal.GetTypedObjectForIUnknown(pUnknown, typeof(xIPersistStorage));
                nError = OleSave( pUnknown.ToPointer(), this.pIStorage, true);

                if (OLEFailed(nError))
				{
               
					cGUID sClassId;

					// some OLE Servers do not update the class id of their storage;
					// use WriteClassStg as work around
					if ( OLESuccess(pPersStor.GetClassID( &sClassId)))
					{
						WriteClassStg( this.pIStorage, &sClassId);
						nError = pPersStor.IPersistStorage_Save( this.pIStorage, true);
					}
				}

				// SaveCompleted with null lets the object keep using the storage it already has;
				// the storage is then committed.
				pPersStor.IPersistStorage_SaveCompleted( null);
				Marshal.Release( pUnknown);

				objIStorage.Commit(0);
            } 
			else if (OLESuccess(nError = Marshal.QueryInterface((IntPtr) pIOleObject, ref streamGuid, out pUnknown)))
            {
                cGUID sClassId;
                void* pStream;

				// Use IStream interface instead of IStorage for opening a substream of our storage
				void* pStreamName = Marshal.StringToBSTR(cObjectName).ToPointer();
				nError = objIStorage.OpenStream( pStreamName, null, 
					              0x12u /* STGM_SHARE_EXCLUSIVE | STGM_READWRITE */, 0, &pStream);
				
				// create new stream. Fail if already exist
				if (OLEFailed(nError))
					nError = objIStorage.CreateStream( pStreamName, 0x12u, 0, 0, &pStream);
				
                Marshal.FreeBSTR( (IntPtr) pStreamName);

                // Only with an opened or created stream: the class id is written to the storage,
                // the object saved into the stream, the stream committed and released.
                if (OLESuccess(nError))
                {
                    var pPersStream = (xIPersistStream)Marshal.GetTypedObjectForIUnknown(pUnknown, typeof(xIPersistStream));
					// Some servers do not update classid in stream
					if ( OLESuccess(pPersStream.GetClassID( &sClassId)) )
					{
						WriteClassStg( this.pIStorage, &sClassId);
						nError = pPersStream.IPersistStream_Save(pStream, true);
					}

					// Commit stream
					var oStream = (xIStream)Marshal.GetTypedObjectForIUnknown((IntPtr) pStream, typeof(xIStream));
					oStream.Commit(0); 

					// release stream
					Marshal.Release((IntPtr) pStream); 
				}
				Marshal.Release( pUnknown);
			}
			// lDirty stays set after any failure, so a later save will try again.
			if ( OLESuccess(nError) )
				lDirty = false;

            return OLESuccess(nError);
		}

        /// <summary>
        /// Passes the container and document names to the server as BSTRs and frees them after the
        /// call; it returns false when no object is attached and otherwise reports the HRESULT,
        /// which is also kept in nError.
        /// </summary>
        public virtual unsafe bool SetHostNames( string cAppName, string cDocName)	
		{
			if ( pIOleObject == null )
				return false;
			void* pAppName = Marshal.StringToBSTR( cAppName).ToPointer();
			void* pDocTitle = Marshal.StringToBSTR( cDocName).ToPointer();
			nError = objIOleObject.SetHostNames( pAppName, pDocTitle);
			Marshal.FreeBSTR( (IntPtr) pAppName);
			Marshal.FreeBSTR( (IntPtr) pDocTitle);

            return OLESuccess(nError);
		}
		#endregion

		#region Dispatch Assign Methods
		
		/// <summary>
		/// Last HRESULT stored by a create, save, load or host-name call; ErrorText turns it into a
		/// text through EnumeratehResult.
		/// </summary>
		public virtual int Error { get{return GetError();}}
		
		public virtual string ErrorText { get{return GetErrorText();}}
		
		public virtual bool IsDirty { get{return GetIsDirty();}}
		
		public override bool IsInPlaceActive { get{return GetIsInPlaceActive();}}
		
		public virtual bool IsInsideOut { get{return GetIsInsideOut();}}
		
		public virtual bool IsLink { get{return GetIsLink();}}
		
		public virtual bool IsOpen { get{return GetIsOpen();}}
		
		public virtual bool IsStatic { get{return GetIsStatic();}}
		
		/// <summary>
		/// Write-only; it replaces the site's storage with AddRef and Release handled by
		/// SetIStorage.
		/// </summary>
		public virtual unsafe void* IStorage { set{ SetIStorage(value);}}
		
		public virtual cWindow Parent { get{return GetParent();}}
		
		public virtual string ServerName { get{return GetServerName();}}
		
		/// <summary>
		/// Each read AddRefs the pointer, so the caller has to release every value it reads.
		/// </summary>
		public virtual unsafe void* IOleObject { get{ return GetIOleObject();}}
		public virtual unsafe void* IViewObject { get{ return GetIViewObject();}}
		public virtual xIStorage objIStorage
        {
            get
            {
                return GetObjIStorage();
            }
        }

        public virtual xIOleObject objIOleObject
        {
            get
            {
                return GetObjIOleObject();
            }
        }

        public virtual xIViewObject2 objIViewObject
        {
            get
            {
                return GetObjIViewObject();
            }
        }

        public virtual xIOleInPlaceObject objIOleInPlaceObject
        {
            get
            {
                return GetObjIOleInPlaceObject();
            }
        }

        public virtual xIOleControl objIOleControl
        {
            get
            {
                return GetObjIOleControl();
            }
        }
		#endregion

	}




}
