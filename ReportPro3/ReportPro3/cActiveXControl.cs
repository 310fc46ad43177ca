/*
 * Implements a COM-visible ActiveX object that hosts a report runtime window (rpActiveXControl)
 * inside an OLE container. Each public interface method near the end writes a trace line through
 * QOut and forwards to a virtual On<Interface>_<Method> handler, so a subclass changes behaviour
 * by overriding the handler rather than the entry point. The constructor creates the control
 * window at once through OnIRunnableObject_Run and builds an rpReport owned by this object; the
 * first live instance also sets up shared module state, which the finalizer tears down when the
 * last instance goes. Activation through DoVerb, InPlaceActivate and UIActivate stores container
 * interface pointers in IntPtr fields, which Close, SetAdvise and the finalizer read or release.
 * Many handlers simply return E_FAIL.
 */
using System;
using System.Text;
using DWORD = System.UInt32;
using Functions = XSharp.RT.Functions;
using System.Text;
using System.Reflection;
using Microsoft.Win32;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Classmate;
using XSharp;
using VO;
using Classmate_Function;
using XSharp;
using Classmate_Function;
using VOWin32APILibrary;
using Classmate_Gui;
using Classmate_Ole;
using VOWin32APILibrary;
using ReportPro3_Designer;

namespace ReportPro3
{
	[Guid("7610B481-BE49-11d0-877E-00609726A5CE")]
	[ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
	[ProgId("ReportPro")]
	public partial class cActiveXControl : xIClassFactory, xIClassFactory2, xIConnectionPointContainer, xIDataObject, xIOleControl, xIOleInPlaceActiveObject, xIOleInPlaceObject, xIOleObject, xIPersistStorage, xIPersistStream, xIRunnableObject, xIViewObject2, xIProvideClassInfo, IRpRuntimeCF, IRpRuntime, IRpRuntimeEvents
	{
		/// <summary>
		/// The hosted window created by OnIRunnableObject_Run; null means "not running" for
		/// IsRunning, and most handlers test it before touching the window.
		/// </summary>
		protected cWindow oControl;

		/// <summary>
		/// Native linked list created in the constructor; the finalizer releases each item's pData
		/// as a COM pointer and then destroys the list.
		/// </summary>
		protected unsafe cmLinkedList* sCPList;

		protected __Symbol symControlClass;

		/// <summary>
		/// Points at CLSID_rpRuntime; EnumVerbs and GetMiscStatus pass it to the registry helpers,
		/// so verbs and status flags come from that class's registry entries.
		/// </summary>
		protected unsafe cGUID* sCLSID;

		protected int nLCID;

		/// <summary>
		/// Raised by LockServer(true) and lowered by LockServer(false).
		/// </summary>
		protected int nServerLocks;

		protected IntPtr pDefIUnknown;

		/// <summary>
		/// Default view object; SetAdvise forwards aspects other than 1 to it. Released and zeroed
		/// in the finalizer.
		/// </summary>
		protected IntPtr pDefIViewObject2;

		/// <summary>
		/// When zero, SendDataChangeNotification does nothing and returns false.
		/// </summary>
		protected IntPtr pIDataAdviseHolder;

		/// <summary>
		/// Used by Close to send SendOnSave and SendOnClose when set.
		/// </summary>
		protected IntPtr pIOleAdviseHolder;

		/// <summary>
		/// Non-zero marks the object as in-place active: InPlaceActivate fills it through
		/// QueryInterface, so the field owns one reference, and DoVerb(-1) skips activation while
		/// it is set.
		/// </summary>
		protected IntPtr pIOleIPSite;

		/// <summary>
		/// Frame and UI window pointers handed back by GetWindowContext during InPlaceActivate;
		/// UIActivate uses them for border space and menus, the finalizer releases them.
		/// </summary>
		protected IntPtr pIOleIPFrame;

		protected IntPtr pIOleIPUIWindow;

		/// <summary>
		/// Container client site, used for SaveObject, GetContainer, ShowObject and OnShowWindow.
		/// </summary>
		protected IntPtr pIOleClientSite;

		/// <summary>
		/// Holds one reference added by SetAdvise; released when replaced there or in the
		/// finalizer.
		/// </summary>
		protected IntPtr pIAdviseSink;

		/// <summary>
		/// Passed on to oControl during in-place activation and used by the property-page verbs to
		/// call ShowPropertyFrame.
		/// </summary>
		protected IntPtr pIOleControlSite;

		/// <summary>
		/// When true, Close asks the container to unlock and clears the flag only if GetContainer
		/// succeeds.
		/// </summary>
		protected bool lLockContainer;

		/// <summary>
		/// Handed to RevokeAsRunning in the finalizer.
		/// </summary>
		protected DWORD nRegRot;

		/// <summary>
		/// Record the aspect and flags of the last SetAdvise call.
		/// </summary>
		protected DWORD nAdviseAspects;

		protected DWORD nAdviseFlags;

		protected unsafe void* hMenuShared;

		protected unsafe void* hOLEMenu;

		/// <summary>
		/// Read by Close to decide whether to save; change it through IsDirty to also send a data
		/// change notification.
		/// </summary>
		protected bool lIsDirty;

		protected bool lFreezeEvents;

		protected bool lDesignMode;

		protected bool lUIDead;

		/// <summary>
		/// Report object created in the constructor with an rpReportOwner that wraps this instance.
		/// </summary>
		public rpReport oReport;

		/// <summary>
		/// Base version fires nothing and returns false; subclasses override it to deliver events.
		/// </summary>
		public virtual unsafe bool FireEvent(cGUID* sIID, int nDISPID, __Array aParams)
		{
			return false;
		}

		/// <summary>
		/// Report start and end hooks; the base versions do nothing and return 0.
		/// </summary>
		public virtual unsafe int OnReportStart(void* pReport)
		{
			return 0;
		}

		public virtual unsafe int OnReportEnd(void* pReport)
		{
			return 0;
		}

		/// <summary>
		/// Finds a connection point by asking this object itself for the requested interface, so a
		/// request succeeds only when this object implements that IID; sCPList is not consulted.
		/// </summary>
		public virtual unsafe int OnIConnectionPointContainer_FindConnectionPoint(cGUID* sRefID, void** pResult)
		{
			Functions.QOut((__Usual)"cActiveXControl:OnIConnectionPointContainer_FindConnectionPointK");
			// A null IID or result pointer fails before *pResult is written, so the caller's slot
			// is left as it was.
			if (sRefID == null || pResult == null)
			{
				return -2147467261;
			}
			*pResult = null;
			Guid guid = Classmate_Ole.Functions.cGuidToGuid(sRefID);
			// GetIUnknownForObject adds a reference that is dropped right after QueryInterface;
			// the pointer returned in ppvObject carries its own reference, which passes to the
			// caller through *pResult.
			IntPtr iunknownForObject = Marshal.GetIUnknownForObject(this);
			IntPtr ppvObject;
			int num = Marshal.QueryInterface(iunknownForObject, ref guid, out ppvObject);
			Marshal.Release(iunknownForObject);
			if (num == 0)
			{
				*pResult = (void*)ppvObject;
				Functions.QOut((__Usual)"cActiveXControl:OnIConnectionPointContainer_FindConnectionPointK:S_OK");
				return 0;
			}
			Functions.QOut((__Usual)"cActiveXControl:OnIConnectionPointContainer_FindConnectionPointK:E_NOINTERFACE");
			return -2147467262;
		}

		/// <summary>
		/// Clears the medium first so a caller sees an empty medium on every failure path, then
		/// accepts only requests whose aspect has bit 1 set and routes format 3 to
		/// RenderOnMetaFilePict and format 2 to RenderOnBitmap.
		/// </summary>
		public virtual unsafe int OnIDataObject_GetData(_WINFORMATETC* sFormatEtc, _WINSTGMEDIUM* sMedium)
		{
			Functions.QOut((__Usual)"cActiveXControl:OnIDataObject_GetData");
			(*sMedium).tymed = 0u;
			(*sMedium).u.hGlobal = null;
			(*sMedium).pUnkForRelease = null;
			// Example: dwAspect 4 gives 4 & 1 = 0 and is rejected; dwAspect 5 gives 1 and goes on
			// to the format check.
			if (((int)(*sFormatEtc).dwAspect & 1) != 1)
			{
				return -2147221404;
			}
			// Preset result for any other format, the same code that the aspect rejection returns.
			int num = -2147221404;
			uint cfFormat = (*sFormatEtc).cfFormat;
			if (cfFormat != 3)
			{
				if (cfFormat == 2)
				{
					num = RenderOnBitmap(sMedium);
				}
			}
			else
			{
				num = RenderOnMetaFilePict(sMedium);
			}
			Functions.QOut((__Usual)("cActiveXControl:OnIDataObject_GetData:" + num.ToString()));
			return num;
		}

		/// <summary>
		/// Data advise connections are refused, so DAdvise cannot supply pIDataAdviseHolder.
		/// </summary>
		public virtual unsafe int OnIDataObject_DAdvise(_WINFORMATETC* sFormatetc, DWORD dwFlags, void* oAdvSink, DWORD* pdwConnection)
		{
			Functions.QOut((__Usual)"cActiveXControl:OnIDataObject_DAdvise:E_FAIL");
			return -2147467259;
		}

		public virtual int OnIDataObject_DUnadvise(DWORD dwConnection)
		{
			Functions.QOut((__Usual)"cActiveXControl:OnIDataObject_DUnadvise:E_FAIL");
			return -2147467259;
		}

		public virtual unsafe int OnIDataObject_EnumDAdvise(void** poIEnumAdvise)
		{
			Functions.QOut((__Usual)"cActiveXControl:OnIDataObject_EnumDAdvise:E_FAIL");
			return -2147467259;
		}

		/// <summary>
		/// No format enumerator is offered; a container must ask for formats 2 or 3 directly
		/// through GetData.
		/// </summary>
		public virtual unsafe int OnIDataObject_EnumFormatEtc(DWORD dwDirection, void** pEnumFormatetc)
		{
			Functions.QOut((__Usual)"cActiveXControl:OnIDataObject_EnumFormatEtc:E_FAIL");
			return -2147467259;
		}

		public virtual unsafe int OnIDataObject_GetCanonicalFormatEtc(_WINFORMATETC* sFormatetcIn, _WINFORMATETC* sFormatetcOut)
		{
			Functions.QOut((__Usual)"cActiveXControl:OnIDataObject_GetCanonicalFormatEtc:E_FAIL");
			return -2147467259;
		}

		public virtual unsafe int OnIDataObject_GetDataHere(_WINFORMATETC* pFormatetc, _WINSTGMEDIUM* pmedium)
		{
			Functions.QOut((__Usual)"cActiveXControl:OnIDataObject_GetDataHere:E_FAIL");
			return -2147467259;
		}

		public virtual unsafe int OnIDataObject_QueryGetData(_WINFORMATETC* sFormatetc)
		{
			Functions.QOut((__Usual)"cActiveXControl:OnIDataObject_QueryGetData:E_FAIL");
			return -2147467259;
		}

		public virtual unsafe int OnIDataObject_SetData(_WINFORMATETC* sFormatetc, _WINSTGMEDIUM* sMedium, bool lRelease)
		{
			Functions.QOut((__Usual)"cActiveXControl:OnIDataObject_SetData:E_FAIL");
			return -2147467259;
		}

		public virtual int OnIOleControl_FreezeEvents(bool lFreeze)
		{
			Functions.QOut((__Usual)"cActiveXControl:OnIOleControl_FreezeEvents:E_FAIL");
			return -2147467259;
		}

		/// <summary>
		/// Reports no accelerator table (null handle, count 0) and no flags, so the container has
		/// no mnemonics to route to OnMnemonic.
		/// </summary>
		public virtual unsafe int OnIOleControl_GetControlInfo(_winCONTROLINFO* sCI)
		{
			Functions.QOut((__Usual)"cActiveXControl:OnIOleControl_GetControlInfo");
			if (sCI == null)
			{
				return -2147467261;
			}
			(*sCI).hAccel = null;
			(*sCI).cAccel = 0;
			(*sCI).dwFlags = 0u;
			Functions.QOut((__Usual)"cActiveXControl:OnIOleControl_GetControlInfo:S_OK");
			return 0;
		}

		public virtual int OnIOleControl_OnAmbientPropertyChange(DWORD nDispID)
		{
			Functions.QOut((__Usual)"cActiveXControl:OnIOleControl_OnAmbientPropertyChange:E_FAIL");
			return -2147467259;
		}

		public virtual unsafe int OnIOleControl_OnMnemonic(_winMSG* sMsg)
		{
			Functions.QOut((__Usual)"cActiveXControl:OnIOleControl_OnMnemonic:E_FAIL");
			return -2147467259;
		}

		public virtual int OnIOleInPlaceActiveObject_EnableModeless(bool lEnable)
		{
			Functions.QOut((__Usual)"cActiveXControl:OnIOleInPlaceActiveObject_EnableModeless:E_FAIL");
			return -2147467259;
		}

		public virtual int OnIOleInPlaceActiveObject_OnDocWindowActivate(bool lActivate)
		{
			Functions.QOut((__Usual)"cActiveXControl:OnIOleInPlaceActiveObject_OnDocWindowActivate:E_FAIL");
			return -2147467259;
		}

		public virtual int OnIOleInPlaceActiveObject_OnFrameWindowActivate(bool lActivate)
		{
			Functions.QOut((__Usual)"cActiveXControl:OnIOleInPlaceActiveObject_OnFrameWindowActivate:E_FAIL");
			return -2147467259;
		}

		public virtual unsafe int OnIOleInPlaceActiveObject_ResizeBorder(_winRECT* sBorder, void* oUIWindow, bool lFrameWindow)
		{
			Functions.QOut((__Usual)"cActiveXControl:OnIOleInPlaceActiveObject_ResizeBorder:E_FAIL");
			return -2147467259;
		}

		public virtual unsafe int OnIOleInPlaceActiveObject_TranslateAccelerator(_winMSG* sMsg)
		{
			Functions.QOut((__Usual)"cActiveXControl:OnIOleInPlaceActiveObject_TranslateAccelerator:E_FAIL");
			return -2147467259;
		}

		public virtual int OnIOleInPlaceObject_InPlaceDeactivate()
		{
			Functions.QOut((__Usual)"cActiveXControl:OnIOleInPlaceObject_InPlaceDeactivate:E_FAIL");
			return -2147467259;
		}

		public virtual int OnIOleInPlaceObject_ReactivateAndUndo()
		{
			Functions.QOut((__Usual)"cActiveXControl:OnIOleInPlaceObject_ReactivateAndUndo:E_FAIL");
			return -2147467259;
		}

		public virtual unsafe int OnIOleInPlaceObject_SetObjectRects(_winRECT* sPosRect, _winRECT* sClipRect)
		{
			Functions.QOut((__Usual)"cActiveXControl:OnIOleInPlaceObject_SetObjectRects:E_FAIL");
			return -2147467259;
		}

		public virtual int OnIOleInPlaceObject_UIDeactivate()
		{
			Functions.QOut((__Usual)"cActiveXControl:OnIOleInPlaceObject_UIDeactivate:E_FAIL");
			return -2147467259;
		}

		/// <summary>
		/// Order of steps: save through the client site if dirty, unlock the container if locked,
		/// hide through DoVerb(-3), tell advise sinks the object closed, move the control window
		/// under the shared parent, and finally tell the client site the window is hidden.
		/// </summary>
		public virtual unsafe int OnIOleObject_Close(DWORD nSaveOption)
		{
			Functions.QOut((__Usual)"cActiveXControl:OnIOleObject_Close");
			IntPtr ppvOblject;
			if (this.lIsDirty)
			{
				// Only save options 0 and 2 save; any other value closes without saving even when
				// dirty.
				if (nSaveOption == 0 || nSaveOption == 2)
				{
					if (this.pIOleClientSite != IntPtr.Zero)
					{
						xIOleClientSite xIOleClientSite = (xIOleClientSite)Marshal.GetTypedObjectForIUnknown(this.pIOleClientSite, typeof(xIOleClientSite));
						xIOleClientSite.SaveObject();
						// The flag is written directly rather than through IsDirty, so no data
						// change notification is sent; without a client site it stays true while
						// SendOnSave still goes out.
						this.lIsDirty = false;
					}
					if (this.pIOleAdviseHolder != IntPtr.Zero)
					{
						xIOleAdviseHolder xIOleAdviseHolder = (xIOleAdviseHolder)Marshal.GetTypedObjectForIUnknown(this.pIOleAdviseHolder, typeof(xIOleAdviseHolder));
						xIOleAdviseHolder.SendOnSave();
					}
				}
			}
			if (this.lLockContainer && this.pIOleClientSite != IntPtr.Zero)
			{
				xIOleClientSite xIOleClientSite2 = (xIOleClientSite)Marshal.GetTypedObjectForIUnknown(this.pIOleClientSite, typeof(xIOleClientSite));
				// GetContainer returns a referenced pointer, released right after
				// LockContainer(false).
				if (Classmate_Gui.Functions.OLESuccess(xIOleClientSite2.GetContainer((void**)(&ppvOblject))))
				{
					((xIOleContainer)Marshal.GetTypedObjectForIUnknown((IntPtr)ppvOblject, typeof(xIOleContainer))).LockContainer(false);
					Marshal.Release((IntPtr)ppvOblject);
					this.lLockContainer = false;
				}
			}
			// Verb -3 hides oControl and sends OnShowWindow(false); its return code is ignored
			// here.
			OnIOleObject_DoVerb(-3, (_winMSG*)0, (void*)0, -1, (void*)0, (_winRECT*)0);
			if (this.pIOleAdviseHolder != IntPtr.Zero)
			{
				((xIOleAdviseHolder)Marshal.GetTypedObjectForIUnknown(this.pIOleAdviseHolder, typeof(xIOleAdviseHolder))).SendOnClose();
			}
			if (this.oControl != null)
			{
				// Reparents the control window to oAXControlParent, so it is no longer a child of
				// the container's window once the container tears its windows down.
				VOWin32APILibrary.Functions.SetParent(this.oControl.Handle(0u), ReportPro3_ActiveX.Functions.oAXControlParent.Handle(0u));
			}
			if (this.pIOleClientSite != IntPtr.Zero)
			{
				xIOleClientSite xIOleClientSite3 = (xIOleClientSite)Marshal.GetTypedObjectForIUnknown(this.pIOleClientSite, typeof(xIOleClientSite));
				xIOleClientSite3.OnShowWindow(false);
			}
			Functions.QOut((__Usual)"cActiveXControl:OnIOleObject_Close:S_OK");
			return 0;
		}

		/// <summary>
		/// Dispatches verbs: -3 hides the window, -1 in-place activates with UI unless already
		/// active and then calls ShowObject, -5 activates without UI, -4 with UI, 0 and -7 try
		/// property pages, and anything else goes to oControl.OnActiveXDoVerb when oControl exists.
		/// </summary>
		public virtual unsafe int OnIOleObject_DoVerb(int nVerb, _winMSG* sMsg, void* pActiveSite, int nIndex, void* hwndParent, _winRECT* sPosRect)
		{
			Functions.QOut((__Usual)("OnIOleObject_DoVerb:" + nVerb.ToString()));
			// Preset result, returned unchanged only for an unhandled verb when oControl is null.
			int num = 262528;
			if (nVerb == -3)
			{
				if (this.oControl != null)
				{
					((cWindow)this.oControl).Hide();
				}
				if (this.pIOleClientSite != IntPtr.Zero)
				{
					xIOleClientSite xIOleClientSite = (xIOleClientSite)Marshal.GetTypedObjectForIUnknown(this.pIOleClientSite, typeof(xIOleClientSite));
					xIOleClientSite.OnShowWindow(false);
				}
				num = 0;
			}
			else if (nVerb == -1)
			{
				// Already active (site set): no reactivation and result 0, but ShowObject is still
				// sent below.
				if (this.pIOleIPSite == IntPtr.Zero)
				{
					num = this.InPlaceActivate(pActiveSite, true);
				}
				else
				{
					num = 0;
				}
				if (this.pIOleClientSite != IntPtr.Zero)
				{
					xIOleClientSite xIOleClientSite2 = (xIOleClientSite)Marshal.GetTypedObjectForIUnknown(this.pIOleClientSite, typeof(xIOleClientSite));
					xIOleClientSite2.ShowObject();
				}
			}
			else if (nVerb == -5)
			{
				num = this.InPlaceActivate(pActiveSite, false);
			}
			else if (nVerb == -4)
			{
				num = this.InPlaceActivate(pActiveSite, true);
			}
			else if (nVerb == 0 || nVerb == -7)
			{
				// Property pages are attempted only when this object answers QueryInterface for
				// ISpecifyPropertyPages; otherwise the verb is passed to oControl.
				Guid guid = Classmate_Ole.Functions.cGuidToGuid(Classmate_Ole.Functions.IID_ISpecifyPropertyPages);
				IntPtr iunknownForObject = Marshal.GetIUnknownForObject(this);
				IntPtr ppvObject;
				num = Marshal.QueryInterface(iunknownForObject, ref guid, out ppvObject);
				Marshal.Release(iunknownForObject);
				if (Classmate_Gui.Functions.OLESuccess(num))
				{
					// Preset to E_FAIL so that, with no control site, the OLEFailed branch below
					// runs and GetPages is tried.
					num = -2147467259;
					if (this.pIOleControlSite != IntPtr.Zero)
					{
						num = ((xIOleControlSite)Marshal.GetTypedObjectForIUnknown(this.pIOleControlSite, typeof(xIOleControlSite))).ShowPropertyFrame();
					}
					if (Classmate_Gui.Functions.OLEFailed(num))
					{
						_WINCAUUID sPages;
						// On success the page array returned by GetPages is freed with
						// CoTaskMemFree, as that COM allocation requires.
						if (Classmate_Gui.Functions.OLESuccess(num = ((xISpecifyPropertyPages)Marshal.GetTypedObjectForIUnknown(ppvObject, typeof(xISpecifyPropertyPages))).GetPages((void*)(&sPages))))
						{
							VOWin32APILibrary.Functions.SysFreeString(Classmate_Gui.Functions.VOStr2BStr(this.oControl.Caption));
							VOWin32APILibrary.Functions.CoTaskMemFree((void*)sPages.pElems);
						}
					}
					// Drops the reference that QueryInterface added, whichever branch ran above.
					Marshal.Release(ppvObject);
				}
				else
				{
					num = this.oControl.OnActiveXDoVerb(nVerb, sMsg, pActiveSite, nIndex, hwndParent, sPosRect);
				}
			}
			else if (this.oControl != null)
			{
				num = this.oControl.OnActiveXDoVerb(nVerb, sMsg, pActiveSite, nIndex, hwndParent, sPosRect);
			}
			return num;
		}

		public virtual unsafe int OnIOleObject_EnumAdvise(void** poIEnumAdvise)
		{
			Functions.QOut((__Usual)"cActiveXControl:OnIOleObject_EnumAdvise:E_FAIL");
			return -2147467259;
		}

		/// <summary>
		/// Verbs come from the registry under sCLSID through OleRegEnumVerbsEx, not from a list in
		/// this class.
		/// </summary>
		public virtual unsafe int OnIOleObject_EnumVerbs(void** poIEnumOleVerb)
		{
			Functions.QOut((__Usual)"cActiveXControl:OnIOleObject_EnumVerbs");
			return Classmate_Ole.Functions.OleRegEnumVerbsEx(this.sCLSID, poIEnumOleVerb);
		}

		public virtual unsafe int OnIOleObject_GetClientSite(void** poIClientSite)
		{
			Functions.QOut((__Usual)"cActiveXControl:OnIOleObject_GetClientSite:E_FAIL");
			return -2147467259;
		}

		public virtual unsafe int OnIOleObject_GetClipboardData(DWORD nReserved, void** poIDataObject)
		{
			Functions.QOut((__Usual)"cActiveXControl:OnIOleObject_GetClipboardData:E_FAIL");
			return -2147467259;
		}

		public virtual unsafe int OnIOleObject_GetExtent(DWORD nDrawAspect, _winSIZE* sSize)
		{
			Functions.QOut((__Usual)"cActiveXControl:OnIOleObject_GetExtent:E_FAIL");
			return -2147467259;
		}

		public virtual unsafe int OnIOleObject_GetMiscStatus(DWORD nAspect, DWORD* pnStatus)
		{
			Functions.QOut((__Usual)"cActiveXControl:OnIOleObject_GetMiscStatus");
			// Status flags are read from the registry for sCLSID and the requested aspect.
			int num = global::VOWin32APILibrary.Functions.OleRegGetMiscStatus((_WINGUID*)this.sCLSID, nAspect, (DWORD*)((void*)pnStatus));
			Functions.QOut((__Usual)("cActiveXControl:OnIOleObject_GetMiscStatus:" + num.ToString()));
			return num;
		}

		public virtual unsafe int OnIOleObject_GetMoniker(DWORD nAssign, DWORD nWhichMoniker, void** poIMk)
		{
			Functions.QOut((__Usual)"cActiveXControl:OnIOleObject_GetMoniker:E_FAIL");
			return -2147467259;
		}

		public virtual unsafe int OnIOleObject_GetUserClassID(void* pClassID)
		{
			Functions.QOut((__Usual)"cActiveXControl:OnIOleObject_GetUserClassID:E_FAIL");
			return -2147467259;
		}

		public virtual unsafe int OnIOleObject_GetUserType(DWORD nFormOfType, void** ppUserType)
		{
			Functions.QOut((__Usual)"cActiveXControl:OnIOleObject_GetUserType:E_FAIL");
			return -2147467259;
		}

		public virtual unsafe int OnIOleObject_InitFromData(void* oDataObject, bool lCreation, DWORD nReserved)
		{
			Functions.QOut((__Usual)"cActiveXControl:OnIOleObject_InitFromData:E_FAIL");
			return -2147467259;
		}

		public virtual int OnIOleObject_IsUpToDate()
		{
			Functions.QOut((__Usual)"cActiveXControl:OnIOleObject_IsUpToDate:E_FAIL");
			return -2147467259;
		}

		public virtual unsafe int OnIOleObject_SetColorScheme(_winLOGPALETTE* sLogpal)
		{
			Functions.QOut((__Usual)"cActiveXControl:OnIOleObject_SetColorScheme:E_FAIL");
			return -2147467259;
		}

		/// <summary>
		/// Acts only on aspect 1 with a live oControl; other aspects, or no control, return 0 with
		/// no change.
		/// </summary>
		public virtual unsafe int OnIOleObject_SetExtent(DWORD nDrawAspect, _winSIZE* sSize)
		{
			Functions.QOut((__Usual)"cActiveXControl:OnIOleObject_SetExtent");
			if (this.oControl == null || nDrawAspect != 1)
			{
				return 0;
			}
			_winSIZE sDevice;
			// Converts the incoming size into device units, passing a null third argument, before
			// building the cDimension.
			global::Classmate_Ole.Functions.XLateHiMetricSizeToDevice(sSize, &sDevice, (void*)0);
			cDimension sDim = new cDimension(new __Usual[]
			{
				sDevice.cx,
				sDevice.cy
			});
			((cWindow)this.oControl).OnActiveXSetSize(sDim);
			Functions.QOut((__Usual)"cActiveXControl:OnIOleObject_SetExtent:S_OK");
			return 0;
		}

		/// <summary>
		/// Host names are accepted and ignored.
		/// </summary>
		public virtual unsafe int OnIOleObject_SetHostNames(void* szContainerApp, void* szContainerObj)
		{
			Functions.QOut((__Usual)"cActiveXControl:OnIOleObject_SetHostNames:S_OK");
			return 0;
		}

		public virtual unsafe int OnIOleObject_SetMoniker(DWORD dwWhichMoniker, void* oIMk)
		{
			Functions.QOut((__Usual)"cActiveXControl:OnIOleObject_SetMoniker:E_FAIL");
			return -2147467259;
		}

		public virtual int OnIOleObject_Unadvise(DWORD nConnection)
		{
			Functions.QOut((__Usual)"cActiveXControl:OnIOleObject_Unadvise:E_FAIL");
			return -2147467259;
		}

		/// <summary>
		/// Reports success without doing anything.
		/// </summary>
		public virtual int OnIOleObject_Update()
		{
			Functions.QOut((__Usual)"cActiveXControl:OnIOleObject_Update:S_OK");
			return 0;
		}

		public virtual int OnIOleWindow_ContextSensitiveHelp(bool lEnterMode)
		{
			Functions.QOut((__Usual)"cActiveXControl:OnIOleWindow_ContextSensitiveHelp:E_FAIL");
			return -2147467259;
		}

		public virtual unsafe int OnIOleWindow_GetWindow(void** pHWnd)
		{
			Functions.QOut((__Usual)"cActiveXControl:OnIOleWindow_GetWindow:E_FAIL");
			return -2147467259;
		}

		public virtual unsafe int OnIPersist_GetClassID(void* pClassID)
		{
			Functions.QOut((__Usual)"cActiveXControl:OnIPersist_GetClassID:E_FAIL");
			return -2147467259;
		}

		public virtual int OnIPersistStorage_HandsOffStorage()
		{
			Functions.QOut((__Usual)"cActiveXControl:OnIPersistStorage_HandsOffStorage:E_FAIL");
			return -2147467259;
		}

		/// <summary>
		/// Storage initialisation reports success without reading pStg or setting any state.
		/// </summary>
		public virtual unsafe int OnIPersistStorage_InitNew(void* pStg)
		{
			Functions.QOut((__Usual)"cActiveXControl:OnIPersistStorage_InitNew:S_OK");
			return 0;
		}

		public virtual unsafe int OnIPersistStorage_Load(void* pStg)
		{
			Functions.QOut((__Usual)"cActiveXControl:OnIPersistStorage_Load:E_FAIL");
			return -2147467259;
		}

		public virtual unsafe int OnIPersistStorage_Save(void* pStg, bool lSameAsLoad)
		{
			Functions.QOut((__Usual)"cActiveXControl:OnIPersistStorage_Save:E_FAIL");
			return -2147467259;
		}

		public virtual unsafe int OnIPersistStorage_SaveCompleted(void* pStgNew)
		{
			Functions.QOut((__Usual)"cActiveXControl:OnIPersistStorage_SaveCompleted:E_FAIL");
			return -2147467259;
		}

		public virtual unsafe int OnIPersistStream_GetSizeMax(_WINULARGE_INTEGER* sSize)
		{
			Functions.QOut((__Usual)"cActiveXControl:OnIPersistStream_GetSizeMax:E_FAIL");
			return -2147467259;
		}

		public virtual int OnIPersistStream_IsDirty()
		{
			Functions.QOut((__Usual)"cActiveXControl:OnIPersistStream_IsDirty:E_FAIL");
			return -2147467259;
		}

		public virtual unsafe int OnIPersistStream_Load(void* oStm)
		{
			Functions.QOut((__Usual)"cActiveXControl:OnIPersistStream_Load:E_FAIL");
			return -2147467259;
		}

		public virtual unsafe int OnIPersistStream_Save(void* oStm, bool lClearDirty)
		{
			Functions.QOut((__Usual)"cActiveXControl:OnIPersistStream_Save:E_FAIL");
			return -2147467259;
		}

		public virtual int OnIPersistStreamInit_InitNew()
		{
			Functions.QOut((__Usual)"cActiveXControl:OnIPersistStreamInit_InitNew:E_FAIL");
			return -2147467259;
		}

		/// <summary>
		/// Creates the control window once; a second call sees oControl set and returns 0
		/// immediately. The constructor calls this, so oControl normally exists from construction
		/// on.
		/// </summary>
		public virtual unsafe int OnIRunnableObject_Run(void* pIBindCtx)
		{
			if (this.oControl != null)
			{
				Functions.QOut((__Usual)"S_OK1");
				return 0;
			}
			// The window is parented to the shared oAXControlParent, which must already exist; the
			// constructor creates it for the first instance before calling Run.
			this.oControl = new rpActiveXControl(new __Usual[]
			{
				ReportPro3_ActiveX.Functions.oAXControlParent,
				this
			});
			// Failure code returned if construction yields null.
			if (this.oControl == null)
			{
				return -2147024882;
			}
			Functions.QOut((__Usual)"S_OK2");
			return 0;
		}

		public virtual unsafe int OnIRunnableObject_GetRunningClass(cGUID* sCLSID)
		{
			return -2147467259;
		}

		/// <summary>
		/// Running means exactly that oControl is non-null.
		/// </summary>
		public virtual bool OnIRunnableObject_IsRunning()
		{
			if (this.oControl == null)
			{
				Functions.QOut((__Usual)"False");
				return false;
			}
			Functions.QOut((__Usual)"True");
			return true;
		}

		public virtual int OnIRunnableObject_LockRunning(bool lLock, bool lLastUnlockCloses)
		{
			return -2147467259;
		}

		/// <summary>
		/// Accepts either value of lContained and reports success.
		/// </summary>
		public virtual int OnIRunnableObject_SetContainedObject(bool lContained)
		{
			Functions.QOut((__Usual)"S_OK");
			return 0;
		}

		public virtual unsafe int OnIViewObject_Draw(DWORD nAspect, int nIndex, _winDVASPECTINFO* sAspectInfo, _WINDVTARGETDEVICE* sTD, void* hicTargetDev, void* hDC, _winRECT* sBounds, _winRECT* sWBounds, void* pfnContinue, DWORD nContinue)
		{
			return -2147467259;
		}

		public virtual unsafe int OnIViewObject_Freeze(DWORD nAspect, int nIndex, _winDVASPECTINFO* sAspectInfo, DWORD* pdwFreeze)
		{
			return -2147467259;
		}

		public virtual unsafe int OnIViewObject_GetAdvise(DWORD* pnAspect, DWORD* pnAdviseFlags, void** poIAdvSink)
		{
			return -2147467259;
		}

		/// <summary>
		/// Trace text and result mark this as not implemented, unlike the E_FAIL handlers.
		/// </summary>
		public virtual unsafe int OnIViewObject_GetColorSet(DWORD nAspect, int nIndex, _winDVASPECTINFO* sAspectInfo, _WINDVTARGETDEVICE* sTD, void* hicTargetDev, void** ppColorSet)
		{
			Functions.QOut((__Usual)"E_NOTIMPL");
			return -2147467263;
		}

		/// <summary>
		/// Aspects other than 1 are also forwarded to the default view object, yet the sink is
		/// stored locally for every aspect.
		/// </summary>
		public virtual unsafe int OnIViewObject_SetAdvise(DWORD nAspect, DWORD nAdviseFlags, void* pAdvSink)
		{
			if (nAspect != 1)
			{
				((xIViewObject2)Marshal.GetTypedObjectForIUnknown(this.pDefIViewObject2, typeof(xIViewObject2))).SetAdvise(nAspect, nAdviseFlags, pAdvSink);
			}
			// Releases the old sink before storing the new one and adds a reference to the new
			// one, so the field always owns exactly one reference; passing null clears the sink.
			if (this.pIAdviseSink != IntPtr.Zero)
			{
				Marshal.Release(this.pIAdviseSink);
			}
			this.pIAdviseSink = (IntPtr)pAdvSink;
			this.nAdviseAspects = nAspect;
			this.nAdviseFlags = nAdviseFlags;
			if (this.pIAdviseSink != IntPtr.Zero)
			{
				Marshal.AddRef(this.pIAdviseSink);
			}
			Functions.QOut((__Usual)"S_OK");
			return 0;
		}

		public virtual int OnIViewObject_Unfreeze(DWORD dwFreeze)
		{
			return -2147467259;
		}

		public virtual unsafe int OnIViewObject2_GetExtent(DWORD nAspect, int nIndex, _WINDVTARGETDEVICE* sTD, _winSIZE* sSize)
		{
			return -2147467259;
		}

		/// <summary>
		/// Runtime entry points return 0 without writing through their result pointers, so callers
		/// get back whatever the pointers held before.
		/// </summary>
		public virtual unsafe int LoadReport(void* pFile, bool* pResult)
		{
			return 0;
		}

		public virtual unsafe int GetReportIntAttribute(DWORD nAttribute, int* pResult)
		{
			return 0;
		}

		public virtual unsafe int SetReportStringAttribute(DWORD nAttribute, void* pValue, bool* plResult)
		{
			return 0;
		}

		/// <summary>
		/// Preconditions: a non-null active site and a live oControl, each checked with its own
		/// failure code. If already active, only UI activation is done, and only when lShowUI is
		/// set.
		/// </summary>
		public virtual unsafe int InPlaceActivate(void* pIActiveSite, bool lShowUI)
		{
			Functions.QOut((__Usual)"cActiveXControl:InPlaceActivate");
			if (pIActiveSite == null)
			{
				return -2147024809;
			}
			if (this.oControl == null)
			{
				return -2147418113;
			}
			if (this.pIOleIPSite != IntPtr.Zero)
			{
				if (lShowUI)
				{
					return UIActivate();
				}
				return 0;
			}
			else
			{
				// The object's own in-place active object pointer is fetched first, to be handed
				// to the frame and UI window through SetActiveObject below.
				Guid guid = Classmate_Ole.Functions.cGuidToGuid(Classmate_Ole.Functions.IID_IOleInPlaceActiveObject);
				IntPtr iunknownForObject = Marshal.GetIUnknownForObject(this);
				IntPtr ppvObject;
				int num = Marshal.QueryInterface(iunknownForObject, ref guid, out ppvObject);
				Marshal.Release(iunknownForObject);
				if (Classmate_Gui.Functions.OLEFailed(num))
				{
					return -2147418113;
				}
				num = 0;
				guid = Classmate_Ole.Functions.cGuidToGuid(Classmate_Ole.Functions.IID_IOleInPlaceSite);
				// Storing the site here is what marks the object as active for later calls.
				if (Classmate_Gui.Functions.OLEFailed(num = Marshal.QueryInterface((IntPtr)pIActiveSite, ref guid, out this.pIOleIPSite)))
				{
					return num;
				}
				xIOleInPlaceSite xIOleInPlaceSite = (xIOleInPlaceSite)Marshal.GetTypedObjectForIUnknown(this.pIOleIPSite, typeof(xIOleInPlaceSite));
				// Any result other than 0, including a positive one, refuses activation; both
				// references are dropped and the field zeroed so a later attempt starts over.
				if (xIOleInPlaceSite.CanInPlaceActivate() != 0)
				{
					Marshal.Release(ppvObject);
					Marshal.Release(this.pIOleIPSite);
					this.pIOleIPSite = IntPtr.Zero;
					return -2147467259;
				}
				xIOleInPlaceSite.OnInPlaceActivate();
				void* hWnd2;
				// The site's window becomes the new parent of the control window below.
				xIOleInPlaceSite.GetWindow(&hWnd2);
				_winOLEINPLACEFRAMEINFO sFrame = default(_winOLEINPLACEFRAMEINFO);
				// cb must hold the structure size before GetWindowContext fills it.
				sFrame.cb = (UInt32)sizeof(_winOLEINPLACEFRAMEINFO);
				_winRECT sPos;
				_winRECT sClip;
				void* pFrame = null;
				void* pUIWindow = null;
				xIOleInPlaceSite.GetWindowContext(&pFrame, &pUIWindow, &sPos, &sClip, &sFrame);
				// The frame and UI window pointers are kept for UIActivate and released in the
				// finalizer.
				this.pIOleIPFrame = (IntPtr)pFrame;
				this.pIOleIPUIWindow = (IntPtr)pUIWindow;
				VOWin32APILibrary.Functions.SetParent(this.oControl.Handle(0u), hWnd2);
				// The control window receives the control site pointer before it is shown.
				this.oControl.pIOleControlSite = (void*)this.pIOleControlSite;
				// An empty box is filled from the position rectangle the container returned, so
				// the window takes exactly that area in the host window.
				cBoundingBox cBoundingBox = new cBoundingBox(new __Usual[]
				{
					
				});
				cBoundingBox.GetRect(&sPos);
				this.oControl.WindowArea = cBoundingBox;
				// 5 is the Win32 SW_SHOW command.
				this.oControl.Show(5);
				if (this.pIOleClientSite != IntPtr.Zero)
				{
					((xIOleClientSite)Marshal.GetTypedObjectForIUnknown(this.pIOleClientSite, typeof(xIOleClientSite))).ShowObject();
				}
				this.oControl.SetFocus();
				// One BSTR of the caption serves both SetActiveObject calls and is freed right
				// after them.
				void* @string = Classmate_Gui.Functions.VOStr2BStr(this.oControl.Caption);
				if (this.pIOleIPFrame != IntPtr.Zero)
				{
					((xIOleInPlaceFrame)Marshal.GetTypedObjectForIUnknown(this.pIOleIPFrame, typeof(xIOleInPlaceFrame))).SetActiveObject((void*)ppvObject, @string);
				}
				if (this.pIOleIPUIWindow != IntPtr.Zero)
				{
					((xIOleInPlaceUIWindow)Marshal.GetTypedObjectForIUnknown(this.pIOleIPUIWindow, typeof(xIOleInPlaceUIWindow))).SetActiveObject((void*)ppvObject, @string);
				}
				VOWin32APILibrary.Functions.SysFreeString(@string);
				// Releases the active object reference taken above, after the frame and UI window
				// have had it.
				Marshal.Release(ppvObject);
				if (lShowUI)
				{
					// With lShowUI the result is UIActivate's; otherwise it stays 0.
					num = this.UIActivate();
				}
				// Tells the site to drop its undo state once activation is complete.
				xIOleInPlaceSite = (xIOleInPlaceSite)Marshal.GetTypedObjectForIUnknown(this.pIOleIPSite, typeof(xIOleInPlaceSite));
				xIOleInPlaceSite.DiscardUndoState();
				Functions.QOut((__Usual)("cActiveXControl:InPlaceActivate:" + num.ToString()));
				return num;
			}
		}
		
		/// <summary>
		/// Draws the control into a memory bitmap sized to oControl's canvas and returns it as a
		/// GDI medium. Example: a 200 by 100 canvas yields a 200 by 100 bitmap in sMedium.
		/// </summary>
		public virtual unsafe int RenderOnBitmap(_WINSTGMEDIUM* sMedium)
		{
			(*sMedium).u.hGlobal = null;
			(*sMedium).tymed = 0u;
			(*sMedium).pUnkForRelease = null;
			if (this.oControl == null)
			{
				return -2147467259;
			}
			cBoundingBox canvasArea = this.oControl.CanvasArea;
			// Despite its name, hWnd holds the window's device context here, and it is released at
			// the end.
			void* hWnd = VOWin32APILibrary.Functions.GetDC(this.oControl.Handle(0u));
			void* hDC = VOWin32APILibrary.Functions.CreateCompatibleDC(hWnd);
			void* hObject;
			// When CreateCompatibleBitmap yields null, drawing is skipped and the medium carries a
			// null handle.
			if ((hObject = global::VOWin32APILibrary.Functions.CreateCompatibleBitmap(hWnd, canvasArea.Width, canvasArea.Height)) != null)
			{
				void* hgdiobj = VOWin32APILibrary.Functions.SelectObject(hDC, hObject);
				cHDC cHDC = new cHDC(new __Usual[]
				{
					hDC
				});
				this.oControl.OnDraw(cHDC, canvasArea);
				// The previous bitmap is selected back in before the DC is deleted, so the new
				// bitmap is no longer selected into any DC when handed out.
				global::VOWin32APILibrary.Functions.SelectObject(hDC, hgdiobj);
			}
			global::VOWin32APILibrary.Functions.DeleteDC(hDC);
			VOWin32APILibrary.Functions.ReleaseDC(this.oControl.Handle(0u), hWnd);
			(*sMedium).tymed = 16u;
			(*sMedium).u.hGlobal = hObject;
			return 0;
		}

		/// <summary>
		/// UI activation sequence: notify the site, take focus if not already held, ask for no
		/// border space and install no shared menu. Returns E_FAIL only when oControl is null.
		/// </summary>
		public virtual unsafe int UIActivate()
		{
			Functions.QOut((__Usual)"cActiveXControl:UIActivate");
			if (this.oControl == null)
			{
				return -2147467259;
			}
			if (this.pIOleIPSite != IntPtr.Zero)
			{
				((xIOleInPlaceSite)Marshal.GetTypedObjectForIUnknown(this.pIOleIPSite, typeof(xIOleInPlaceSite))).OnUIActivate();
			}
			// Focus is only set when another window has it, which avoids a redundant focus change.
			if (global::VOWin32APILibrary.Functions.GetFocus() != this.oControl.Handle(0u))
			{
				this.oControl.SetFocus();
			}
			// A null border space argument tells the frame and UI window that the control needs no
			// tool space.
			if (this.pIOleIPFrame != IntPtr.Zero)
			{
				((xIOleInPlaceFrame)Marshal.GetTypedObjectForIUnknown(this.pIOleIPFrame, typeof(xIOleInPlaceFrame))).SetBorderSpace((void*)0);
			}
			if (this.pIOleIPUIWindow != IntPtr.Zero)
			{
				((xIOleInPlaceUIWindow)Marshal.GetTypedObjectForIUnknown(this.pIOleIPUIWindow, typeof(xIOleInPlaceUIWindow))).SetBorderSpace((void*)0);
			}
			// Null menu handles give the frame no shared menu, with the control window as the
			// active object window.
			if (this.pIOleIPFrame != IntPtr.Zero)
			{
				((xIOleInPlaceFrame)Marshal.GetTypedObjectForIUnknown(this.pIOleIPFrame, typeof(xIOleInPlaceFrame))).SetMenu((void*)0, (void*)0, this.oControl.Handle(0u));
			}
			Functions.QOut((__Usual)"cActiveXControl:UIActivate:S_OK");
			return 0;
		}

		public virtual bool IsDirty
		{
			get
			{
				return this.lIsDirty;
			}
			// Every assignment, even of an unchanged value, sends a data change notification with
			// flags 0.
			set
			{
				this.lIsDirty = value;
				this.SendDataChangeNotification(0u);
			}
		}

		/// <summary>
		/// Shared state is set up only while no instance is live (nObjCount 0); the count rises
		/// after Run, so the control window is created before this instance is counted.
		/// </summary>
		public unsafe cActiveXControl()
		{
			Functions.QOut((__Usual)"Constructor");
			if (ReportPro3_ActiveX.Functions.nObjCount == 0)
			{
				ReportPro3_ActiveX.Functions.RPGUIDInit();
				global::ReportPro3_Designer.Functions.ReportProInit();
				ReportPro3_ActiveX.Functions.oAXControlParent = new cAXControlParent();
			}
			// Class symbol, CLSID pointer, locale and connection-point list are set before Run,
			// which may use them through oControl.
			this.symControlClass = global::ReportButtonSymbols._rpactivexcontrol;
			this.sCLSID = (cGUID*)ReportPro3_ActiveX.Functions.CLSID_rpRuntime;
			this.nLCID = (int)VOWin32APILibrary.Functions.GetUserDefaultLCID();
			this.sCPList = (cmLinkedList*)Classmate_Ole.Functions.cmLLCreate();
			this.nServerLocks = 0;
			this.lLockContainer = false;
			this.nRegRot = 0u;
			this.nAdviseAspects = 0u;
			this.nAdviseFlags = 0u;
			this.hMenuShared = null;
			this.hOLEMenu = null;
			this.lIsDirty = false;
			this.lFreezeEvents = false;
			this.lDesignMode = false;
			this.lUIDead = false;
			// Creates oControl at once, so a freshly constructed object is already running.
			this.OnIRunnableObject_Run((void*)0);
			// Example: after constructing two instances the count is 2; finalizing one leaves 1
			// and keeps shared state, finalizing the second reaches 0 and tears it down.
			ReportPro3_ActiveX.Functions.nObjCount++;
			// The report's owner wraps this object with a zero handle as its first argument.
			this.oReport = new rpReport(new __Usual[]
			{
				new rpReportOwner(new __Usual[]
				{
					(IntPtr)0,
					this
				})
			});
		}

		/// <summary>
		/// Finalizer: ends the window, sends a last data change notice, revokes the running
		/// registration, releases every held interface pointer, empties the connection-point list
		/// and, if this was the last instance, tears down the shared state.
		/// </summary>
		unsafe ~cActiveXControl()
		{
			if (this.oControl != null)
			{
				((cWindow)this.oControl).EndWindow();
				this.oControl = null;
			}
			// Must run before pIDataAdviseHolder is released below, because the notification goes
			// through that holder.
			this.SendDataChangeNotification(64u);
			ReportPro3_ActiveX.Functions.RevokeAsRunning(this.nRegRot);
			if (this.pDefIViewObject2 != IntPtr.Zero)
			{
				Marshal.Release(this.pDefIViewObject2);
				this.pDefIViewObject2 = IntPtr.Zero;
			}
			if (this.pDefIUnknown != IntPtr.Zero)
			{
				Marshal.Release(this.pDefIUnknown);
				this.pDefIUnknown = IntPtr.Zero;
			}
			// Each pointer is released only if set and zeroed at once, so no pointer is released
			// twice here.
			if (this.pIOleIPFrame != IntPtr.Zero)
			{
				Marshal.Release(this.pIOleIPFrame);
				this.pIOleIPFrame = IntPtr.Zero;
			}
			if (this.pIOleIPUIWindow != IntPtr.Zero)
			{
				Marshal.Release(this.pIOleIPUIWindow);
				this.pIOleIPUIWindow = IntPtr.Zero;
			}
			if (this.pIOleClientSite != IntPtr.Zero)
			{
				Marshal.Release(this.pIOleClientSite);
				this.pIOleClientSite = IntPtr.Zero;
			}
			if (this.pIOleIPSite != IntPtr.Zero)
			{
				Marshal.Release(this.pIOleIPSite);
				this.pIOleIPSite = IntPtr.Zero;
			}
			if (this.pIAdviseSink != IntPtr.Zero)
			{
				Marshal.Release(this.pIAdviseSink);
				this.pIAdviseSink = IntPtr.Zero;
			}
			if (this.pIOleControlSite != IntPtr.Zero)
			{
				Marshal.Release(this.pIOleControlSite);
				this.pIOleControlSite = IntPtr.Zero;
			}
			if (this.pIDataAdviseHolder != IntPtr.Zero)
			{
				Marshal.Release(this.pIDataAdviseHolder);
				this.pIDataAdviseHolder = IntPtr.Zero;
			}
			if (this.pIOleAdviseHolder != IntPtr.Zero)
			{
				Marshal.Release(this.pIOleAdviseHolder);
				this.pIOleAdviseHolder = IntPtr.Zero;
			}
			// Each list item's pData is released as a COM pointer and nulled before the list
			// itself is destroyed.
			Classmate_Ole.Functions.cmLLReset(this.sCPList);
			cmLinkedListItem* ptr;
			while ((ptr = (cmLinkedListItem*)Classmate_Ole.Functions.cmLLNextItem(this.sCPList)) != null)
			{
				if ((IntPtr)(*ptr).pData != IntPtr.Zero)
				{
					Marshal.Release((IntPtr)(*ptr).pData);
				}
				(*ptr).pData = null;
			}
			Classmate_Ole.Functions.cmLLDestroy(this.sCPList);
			this.sCPList = null;
			ReportPro3_ActiveX.Functions.nObjCount--;
			// The last instance drops the shared parent window and undoes the initialisation done
			// by the first constructor.
			if (ReportPro3_ActiveX.Functions.nObjCount == 0)
			{
				ReportPro3_ActiveX.Functions.oAXControlParent = null;
				ReportPro3_ActiveX.Functions.RpGUIDUninit();
				global::ReportPro3_Designer.Functions.ReportProUnInit();
			}
		}

		/// <summary>
		/// Called during COM registration with the class's registry key path; the
		/// "HKEY_CLASSES_ROOT\" prefix is removed so the path can be opened under
		/// Registry.ClassesRoot.
		/// </summary>
		[ComRegisterFunction]
		public static void RegisterClass(string sKey)
		{
			StringBuilder stringBuilder = new StringBuilder(sKey);
			stringBuilder.Replace("HKEY_CLASSES_ROOT\\", "");
			RegistryKey registryKey = global::Microsoft.Win32.Registry.ClassesRoot.OpenSubKey(stringBuilder.ToString(), true);
			// The empty "Control" subkey marks the class as an ActiveX control for containers.
			registryKey.CreateSubKey("Control").Close();
			// If the class key or InprocServer32 is absent, OpenSubKey returns null and the next
			// call throws.
			RegistryKey registryKey2 = registryKey.OpenSubKey("InprocServer32", true);
			// Records the assembly's CodeBase so COM can find the file outside the global assembly
			// cache.
			registryKey2.SetValue("Codebase", Assembly.GetExecutingAssembly().CodeBase);
			registryKey2.Close();
			registryKey.Close();
		}

		/// <summary>
		/// Undoes RegisterClass; both deletes pass false, so missing entries are ignored and
		/// repeated unregistration does not throw.
		/// </summary>
		[ComUnregisterFunction]
		public static void UnregisterClass(string sKey)
		{
			StringBuilder stringBuilder = new StringBuilder(sKey);
			stringBuilder.Replace("HKEY_CLASSES_ROOT\\", "");
			RegistryKey registryKey = global::Microsoft.Win32.Registry.ClassesRoot.OpenSubKey(stringBuilder.ToString(), true);
			registryKey.DeleteSubKey("Control", false);
			RegistryKey registryKey2 = registryKey.OpenSubKey("InprocServer32", true);
			// Registry value names are case-insensitive, so "CodeBase" removes the value written
			// as "Codebase".
			registryKey2.DeleteValue("CodeBase", false);
			registryKey2.Close();
			registryKey.Close();
		}

		/// <summary>
		/// Returns false without an advise holder or when this object does not answer for
		/// IDataObject; otherwise passes its own IDataObject pointer and nFlags to SendOnDataChange
		/// and returns true.
		/// </summary>
		public virtual unsafe bool SendDataChangeNotification(DWORD nFlags = 0u)
		{
			Guid guid = Classmate_Ole.Functions.cGuidToGuid(Classmate_Ole.Functions.IID_IDataObject);
			IntPtr iunknownForObject = Marshal.GetIUnknownForObject(this);
			IntPtr ppvObject = IntPtr.Zero;
			// When the holder is zero, QueryInterface is not even attempted, because || stops at
			// the first true test.
			if (this.pIDataAdviseHolder == IntPtr.Zero || Classmate_Gui.Functions.OLEFailed(Marshal.QueryInterface(iunknownForObject, ref guid, out ppvObject)))
			{
				Marshal.Release(iunknownForObject);
				return false;
			}
			Marshal.Release(iunknownForObject);
			((xIDataAdviseHolder)Marshal.GetTypedObjectForIUnknown(this.pIDataAdviseHolder, typeof(xIDataAdviseHolder))).SendOnDataChange((void*)ppvObject, 0u, nFlags);
			// Releases the reference QueryInterface added once the holder has been called.
			Marshal.Release(ppvObject);
			return true;
		}

		/// <summary>
		/// Ignores pUnkOuter and answers by QueryInterface on this same instance, so the returned
		/// pointer refers to this existing object; the result code and pointer come straight from
		/// QueryInterface.
		/// </summary>
		public virtual unsafe int CreateInstance(void* pUnkOuter, void* RIID, void** pObject)
		{
			Functions.QOut((__Usual)"IRpRuntimeCF:CreateInstance");
			Guid guid = Classmate_Ole.Functions.cGuidToGuid((cGUID*)RIID);
			IntPtr ppvObject;
			IntPtr iunknownForObject = Marshal.GetIUnknownForObject(this);
			int num = Marshal.QueryInterface(iunknownForObject, ref guid, out ppvObject);
			Marshal.Release(iunknownForObject);
			*pObject = (void*)ppvObject;
			return num;
		}

		/// <summary>
		/// Example: Lock, Lock, Unlock leaves nServerLocks at 1; the method always returns 0.
		/// </summary>
		public virtual int LockServer(bool lLock)
		{
			Functions.QOut((__Usual)"IRpRuntimeCF:LockServer");
			if (lLock)
			{
				this.nServerLocks++;
			}
			else
			{
				this.nServerLocks--;
			}
			return 0;
		}

		public virtual unsafe int RequestLicKey(DWORD dwReserved, void** pKey)
		{
			Functions.QOut((__Usual)"IClassFactory2:RequestLicKey");
			return -2147467259;
		}

		/// <summary>
		/// The license key and reserved pointer are ignored; creation works exactly as
		/// CreateInstance.
		/// </summary>
		public virtual unsafe int CreateInstanceLic(void* pIUnkOuter, void* pUnkReserved, void* sRIID, void* sKey, void** pObject)
		{
			Functions.QOut((__Usual)"IClassFactory2:CreateInstanceLic");
			return this.CreateInstance(pIUnkOuter, sRIID, pObject);
		}

		/// <summary>
		/// From here on, each public interface method writes its trace line and forwards to the
		/// matching virtual handler, casting void pointers to the structure types the handler
		/// takes.
		/// </summary>
		public virtual unsafe int EnumConnectionPoints(void** pEnum)
		{
			Functions.QOut((__Usual)"IConnectionPointContainer:EnumConnectionPoints");
			return this.OnIConnectionPointContainer_EnumConnectionPoints(pEnum);
		}

		public virtual unsafe int FindConnectionPoint(void* sRIID, void** pCP)
		{
			Functions.QOut((__Usual)"IConnectionPointContainer:FindConnectionPoint");
			return this.OnIConnectionPointContainer_FindConnectionPoint((cGUID*)sRIID, pCP);
		}

		public virtual unsafe int GetData(void* pFormatEtc, void* pMedium)
		{
			Functions.QOut((__Usual)"IDataObject:GetData");
			return this.OnIDataObject_GetData((_WINFORMATETC*)pFormatEtc, (_WINSTGMEDIUM*)pMedium);
		}

		public virtual unsafe int GetDataHere(void* pFormatEtc, void* pMedium)
		{
			Functions.QOut((__Usual)"IDataObject:GetDataHere");
			return this.OnIDataObject_GetDataHere((_WINFORMATETC*)pFormatEtc, (_WINSTGMEDIUM*)pMedium);
		}

		public virtual unsafe int QueryGetData(void* pFormatEtc)
		{
			Functions.QOut((__Usual)"IDataObject:QueryGetData");
			return this.OnIDataObject_QueryGetData((_WINFORMATETC*)pFormatEtc);
		}

		public virtual unsafe int GetCanonicalFormatEtc(void* pFormatEtcIn, void* pFormatEtcOut)
		{
			Functions.QOut((__Usual)"IDataObject:GetCanonicalFormatEtc");
			return this.OnIDataObject_GetCanonicalFormatEtc((_WINFORMATETC*)pFormatEtcIn, (_WINFORMATETC*)pFormatEtcOut);
		}

		public virtual unsafe int SetData(void* pFormatEtc, void* pMedium, bool lRelease)
		{
			Functions.QOut((__Usual)"IDataObject:SetData");
			return this.OnIDataObject_SetData((_WINFORMATETC*)pFormatEtc, (_WINSTGMEDIUM*)pMedium, lRelease);
		}

		public virtual unsafe int EnumFormatEtc(DWORD dwDirection, void** pEnumFormatEtc)
		{
			Functions.QOut((__Usual)"IDataObject:EnumFormatEtc");
			return this.OnIDataObject_EnumFormatEtc(dwDirection, pEnumFormatEtc);
		}

		public virtual unsafe int DAdvise(void* pFormatEtc, DWORD nFlags, void* pAdvSink, DWORD* dwConnection)
		{
			Functions.QOut((__Usual)"IDataObject:DAdvise");
			return this.OnIDataObject_DAdvise((_WINFORMATETC*)pFormatEtc, nFlags, pAdvSink, dwConnection);
		}

		public virtual int DUnadvise(DWORD dwConnection)
		{
			Functions.QOut((__Usual)"IDataObject:DUnadvise");
			return this.OnIDataObject_DUnadvise(dwConnection);
		}

		public virtual unsafe int EnumDAdvise(void** pEnumAdvise)
		{
			Functions.QOut((__Usual)"IDataObject:EnumDAdvise");
			return this.OnIDataObject_EnumDAdvise(pEnumAdvise);
		}

		public virtual unsafe int GetControlInfo(void* pCI)
		{
			Functions.QOut((__Usual)"IOleControl:GetControlInfo");
			return this.OnIOleControl_GetControlInfo((_winCONTROLINFO*)pCI);
		}

		public virtual unsafe int OnMnemonic(void* pMsg)
		{
			Functions.QOut((__Usual)"IOleControl:OnMnemonic");
			return this.OnIOleControl_OnMnemonic((_winMSG*)pMsg);
		}

		public virtual int OnAmbientPropertyChange(DWORD nDispID)
		{
			Functions.QOut((__Usual)"IOleControl:OnAmbientPropertyChange");
			return this.OnIOleControl_OnAmbientPropertyChange(nDispID);
		}

		public virtual int FreezeEvents(bool lFreeze)
		{
			Functions.QOut((__Usual)"IOleControl:FreezeEvents");
			return this.OnIOleControl_FreezeEvents(lFreeze);
		}

		public virtual unsafe int GetWindow(void** hwnd)
		{
			Functions.QOut((__Usual)"IOleWindow:GetWindow");
			return this.OnIOleWindow_GetWindow(hwnd);
		}

		public virtual int ContextSensitiveHelp(bool lEnterMode)
		{
			Functions.QOut((__Usual)"IOleWindow:ContextSensitiveHelp");
			return this.OnIOleWindow_ContextSensitiveHelp(lEnterMode);
		}

		public virtual unsafe int TranslateAccelerator(void* pMsg)
		{
			Functions.QOut((__Usual)"IOleInPlaceActiveObject:TranslateAccelerator");
			return this.OnIOleInPlaceActiveObject_TranslateAccelerator((_winMSG*)pMsg);
		}

		public virtual int OnFrameWindowActivate(bool lActivate)
		{
			Functions.QOut((__Usual)"IOleInPlaceActiveObject:OnFrameWindowActivate");
			return this.OnIOleInPlaceActiveObject_OnFrameWindowActivate(lActivate);
		}

		public virtual int OnDocWindowActivate(bool lActivate)
		{
			Functions.QOut((__Usual)"IOleInPlaceActiveObject:OnDocWindowActivate");
			return this.OnIOleInPlaceActiveObject_OnDocWindowActivate(lActivate);
		}

		public virtual unsafe int ResizeBorder(void* pBorder, void* pUIWindow, bool lFrameWindow)
		{
			Functions.QOut((__Usual)"IOleInPlaceActiveObject:ResizeBorder");
			return this.OnIOleInPlaceActiveObject_ResizeBorder((_winRECT*)pBorder, pUIWindow, lFrameWindow);
		}

		public virtual int EnableModeless(bool lEnable)
		{
			Functions.QOut((__Usual)"IOleInPlaceActiveObject:EnableModeless");
			return this.OnIOleInPlaceActiveObject_EnableModeless(lEnable);
		}

		public virtual int InPlaceDeactivate()
		{
			Functions.QOut((__Usual)"IOleInPlaceObject:InPlaceDeactivate");
			return this.OnIOleInPlaceObject_InPlaceDeactivate();
		}

		public virtual int UIDeactivate()
		{
			Functions.QOut((__Usual)"IOleInPlaceObject:UIDeactivate");
			return this.OnIOleInPlaceObject_UIDeactivate();
		}

		public virtual unsafe int SetObjectRects(void* pPosRect, void* pClipRect)
		{
			Functions.QOut((__Usual)"IOleInPlaceObject:SetObjectRects");
			return this.OnIOleInPlaceObject_SetObjectRects((_winRECT*)pPosRect, (_winRECT*)pClipRect);
		}

		public virtual int ReactivateAndUndo()
		{
			Functions.QOut((__Usual)"IOleInPlaceObject:ReactivateAndUndo");
			return this.OnIOleInPlaceObject_ReactivateAndUndo();
		}

		/// <summary>
		/// SetClientSite forwards to OnIOleObject_SetClientSite, the handler that decides how
		/// pIOleClientSite is set.
		/// </summary>
		public virtual unsafe int SetClientSite(void* pClientSite)
		{
			Functions.QOut((__Usual)"IOleObject:SetClientSite");
			return this.OnIOleObject_SetClientSite(pClientSite);
		}

		public virtual unsafe int GetClientSite(void** pClientSite)
		{
			Functions.QOut((__Usual)"IOleObject:GetClientSite");
			return this.OnIOleObject_GetClientSite(pClientSite);
		}

		public virtual unsafe int SetHostNames(void* pContainerApp, void* pContainerObj)
		{
			Functions.QOut((__Usual)"IOleObject:SetHostNames");
			return this.OnIOleObject_SetHostNames(pContainerApp, pContainerObj);
		}

		/// <summary>
		/// Container entry for closing; all ordering lives in OnIOleObject_Close.
		/// </summary>
		public virtual int Close(DWORD dwSaveOption)
		{
			Functions.QOut((__Usual)"IOleObject:Close");
			return this.OnIOleObject_Close(dwSaveOption);
		}

		public virtual unsafe int SetMoniker(DWORD dwWhichMoniker, void* pMnk)
		{
			Functions.QOut((__Usual)"IOleObject:SetMoniker");
			return this.OnIOleObject_SetMoniker(dwWhichMoniker, pMnk);
		}

		public virtual unsafe int GetMoniker(DWORD dwAssign, DWORD dwWhichMoniker, void** pMnk)
		{
			Functions.QOut((__Usual)"IOleObject:GetMoniker");
			return this.OnIOleObject_GetMoniker(dwAssign, dwWhichMoniker, pMnk);
		}

		public virtual unsafe int InitFromData(void* pDataObject, bool lCreation, DWORD dwReserved)
		{
			Functions.QOut((__Usual)"IOleObject:InitFromData");
			return this.OnIOleObject_InitFromData(pDataObject, lCreation, dwReserved);
		}

		public virtual unsafe int GetClipboardData(DWORD dwReserved, void** pDataObject)
		{
			Functions.QOut((__Usual)"IOleObject:GetClipboardData");
			return this.OnIOleObject_GetClipboardData(dwReserved, pDataObject);
		}

		/// <summary>
		/// Container entry for verbs; the dispatch lives in OnIOleObject_DoVerb.
		/// </summary>
		public virtual unsafe int DoVerb(int iVerb, void* pMsg, void* pActiveSite, int lIndex, void* hWndParent, void* pPosRect)
		{
			Functions.QOut((__Usual)"IOleObject:DoVerb");
			return this.OnIOleObject_DoVerb(iVerb, (_winMSG*)pMsg, pActiveSite, lIndex, hWndParent, (_winRECT*)pPosRect);
		}

		public virtual unsafe int EnumVerbs(void** pEnumOleVerbs)
		{
			Functions.QOut((__Usual)"IOleObject:EnumVerbs");
			return this.OnIOleObject_EnumVerbs(pEnumOleVerbs);
		}

		public virtual int Update()
		{
			Functions.QOut((__Usual)"IOleObject:Update");
			return this.OnIOleObject_Update();
		}

		public virtual int IsUpToDate()
		{
			Functions.QOut((__Usual)"IOleObject:IsUpToDate");
			return this.OnIOleObject_IsUpToDate();
		}

		public virtual unsafe int GetUserClassID(void* pClassID)
		{
			Functions.QOut((__Usual)"IOleObject:GetUserClassID");
			return this.OnIOleObject_GetUserClassID(pClassID);
		}

		public virtual unsafe int GetUserType(DWORD dwFormOfType, void** pUserType)
		{
			Functions.QOut((__Usual)"IOleObject:GetUserType");
			return this.OnIOleObject_GetUserType(dwFormOfType, pUserType);
		}

		/// <summary>
		/// Size arrives in a void pointer and is cast to _winSIZE for OnIOleObject_SetExtent.
		/// </summary>
		public virtual unsafe int SetExtent(DWORD dwDrawAspect, void* pSize)
		{
			Functions.QOut((__Usual)"IOleObject:SetExtent");
			return this.OnIOleObject_SetExtent(dwDrawAspect, (_winSIZE*)pSize);
		}

		public virtual unsafe int GetExtent(DWORD dwDrawAspect, void* pSize)
		{
			Functions.QOut((__Usual)"IOleObject:GetExtent");
			return this.OnIOleObject_GetExtent(dwDrawAspect, (_winSIZE*)pSize);
		}

		/// <summary>
		/// Advise forwards to OnIOleObject_Advise.
		/// </summary>
		public virtual unsafe int Advise(void* pAdvSink, DWORD* dwConnection)
		{
			Functions.QOut((__Usual)"IOleObject:Advise");
			return this.OnIOleObject_Advise(pAdvSink, dwConnection);
		}

		public virtual int Unadvise(DWORD dwConnection)
		{
			Functions.QOut((__Usual)"IOleObject:Unadvise");
			return this.OnIOleObject_Unadvise(dwConnection);
		}

		public virtual unsafe int EnumAdvise(void** pEnumAdvise)
		{
			Functions.QOut((__Usual)"IOleObject:EnumAdvise");
			return this.OnIOleObject_EnumAdvise(pEnumAdvise);
		}

		public virtual unsafe int GetMiscStatus(DWORD dwAspect, DWORD* dwStatus)
		{
			Functions.QOut((__Usual)"IOleObject:GetMiscStatus");
			return this.OnIOleObject_GetMiscStatus(dwAspect, dwStatus);
		}

		public virtual unsafe int SetColorScheme(void* pLogPal)
		{
			Functions.QOut((__Usual)"IOleObject:SetColorScheme");
			return this.OnIOleObject_SetColorScheme((_winLOGPALETTE*)pLogPal);
		}

		public virtual unsafe int GetClassID(void* pClassID)
		{
			Functions.QOut((__Usual)"IPersist:GetClassID");
			return this.OnIPersist_GetClassID(pClassID);
		}

		/// <summary>
		/// The storage dirty query is forwarded to the stream handler, so both dirty queries share
		/// OnIPersistStream_IsDirty.
		/// </summary>
		public virtual int IPersistStorage_IsDirty()
		{
			Functions.QOut((__Usual)"IPersistFile:IsDirty");
			return this.OnIPersistStream_IsDirty();
		}

		public virtual unsafe int IPersistStorage_InitNew(void* pStg)
		{
			Functions.QOut((__Usual)"IPersistStorage:InitNew");
			return this.OnIPersistStorage_InitNew(pStg);
		}

		public virtual unsafe int IPersistStorage_Load(void* pStm)
		{
			Functions.QOut((__Usual)"IPersistFile:Load");
			return this.OnIPersistStorage_Load(pStm);
		}

		public virtual unsafe int IPersistStorage_Save(void* pStm, bool lClearDirty)
		{
			Functions.QOut((__Usual)"IPersistFile:Save");
			return this.OnIPersistStorage_Save(pStm, lClearDirty);
		}

		public virtual unsafe int IPersistStorage_SaveCompleted(void* pFileName)
		{
			Functions.QOut((__Usual)"IPersistFile:SaveCompleted");
			return this.OnIPersistStorage_SaveCompleted(pFileName);
		}

		public virtual int IPersistStorage_HandsOffStorage()
		{
			Functions.QOut((__Usual)"IPersistStorage:HandsOffStorage");
			return this.OnIPersistStorage_HandsOffStorage();
		}

		public virtual int IPersistStream_IsDirty()
		{
			Functions.QOut((__Usual)"IPersistFile:IsDirty");
			return this.OnIPersistStream_IsDirty();
		}

		/// <summary>
		/// Stream load and save are forwarded to the storage handlers, so overriding
		/// OnIPersistStream_Load or OnIPersistStream_Save has no effect through these entry points.
		/// </summary>
		public virtual unsafe int IPersistStream_Load(void* pStm)
		{
			Functions.QOut((__Usual)"IPersistFile:Load");
			return this.OnIPersistStorage_Load(pStm);
		}

		public virtual unsafe int IPersistStream_Save(void* pStm, bool lClearDirty)
		{
			Functions.QOut((__Usual)"IPersistFile:Save");
			return this.OnIPersistStorage_Save(pStm, lClearDirty);
		}

		public virtual unsafe int IPersistStream_GetSizeMax(void* pSize)
		{
			Functions.QOut((__Usual)"IPersistStream:GetSizeMax");
			return this.OnIPersistStream_GetSizeMax((_WINULARGE_INTEGER*)pSize);
		}

		public virtual unsafe int GetRunningClass(void* pCLSID)
		{
			Functions.QOut((__Usual)"IRunnableObject:GetRunningClass");
			return this.OnIRunnableObject_GetRunningClass((cGUID*)pCLSID);
		}

		/// <summary>
		/// Container entry for running; OnIRunnableObject_Run creates oControl if needed.
		/// </summary>
		public virtual unsafe int Run(void* pIBindCtx)
		{
			Functions.QOut((__Usual)"IRunnableObject:Run");
			return this.OnIRunnableObject_Run(pIBindCtx);
		}

		public virtual bool IsRunning()
		{
			Functions.QOut((__Usual)"IRunnableObject:IsRunning");
			return this.OnIRunnableObject_IsRunning();
		}

		public virtual int LockRunning(bool lLock, bool lLastUnlockCloses)
		{
			Functions.QOut((__Usual)"IRunnableObject:LockRunning");
			return this.OnIRunnableObject_LockRunning(lLock, lLastUnlockCloses);
		}

		public virtual int SetContainedObject(bool lContained)
		{
			Functions.QOut((__Usual)"IRunnableObject:SetContainedObject");
			return this.OnIRunnableObject_SetContainedObject(lContained);
		}

		public virtual unsafe int Draw(DWORD dwAspect, int lindex, void* pASpect, void* ptd, void* pTargetDev, void* hdcDraw, void* lprcBounds, void* lprcWBound, void* pfnContinue, DWORD dwContinue)
		{
			Functions.QOut((__Usual)"IViewObject:GetClassInfo");
			return this.OnIViewObject_Draw(dwAspect, lindex, (_winDVASPECTINFO*)pASpect, (_WINDVTARGETDEVICE*)ptd, pTargetDev, hdcDraw, (_winRECT*)lprcBounds, (_winRECT*)lprcWBound, pfnContinue, dwContinue);
		}

		public virtual unsafe int GetColorSet(DWORD dwAspect, int lIndex, void* pASpect, void* ptd, void* pTargetDev, void** pColorSet)
		{
			Functions.QOut((__Usual)"IViewObject:GetColorSet");
			return this.OnIViewObject_GetColorSet(dwAspect, lIndex, (_winDVASPECTINFO*)pASpect, (_WINDVTARGETDEVICE*)ptd, pTargetDev, pColorSet);
		}

		public virtual unsafe int Freeze(DWORD dwAspect, int lIndex, void* pAspect, DWORD* dwFreeze)
		{
			Functions.QOut((__Usual)"IViewObject:Freeze");
			return this.OnIViewObject_Freeze(dwAspect, lIndex, (_winDVASPECTINFO*)pAspect, dwFreeze);
		}

		public virtual int Unfreeze(DWORD dwFreeze)
		{
			Functions.QOut((__Usual)"IViewObject:Unfreeze");
			return this.OnIViewObject_Unfreeze(dwFreeze);
		}

		/// <summary>
		/// Forwards to OnIViewObject_SetAdvise, where the sink reference is kept.
		/// </summary>
		public virtual unsafe int SetAdvise(DWORD dwAspect, DWORD Adv, void* pAdvSink)
		{
			Functions.QOut((__Usual)"IViewObject:SetAdvise");
			return this.OnIViewObject_SetAdvise(dwAspect, Adv, pAdvSink);
		}

		public virtual unsafe int GetAdvise(DWORD* pAspect, DWORD* Adv, void** pIAdvSink)
		{
			Functions.QOut((__Usual)"IViewObject:GetAdvise");
			return this.OnIViewObject_GetAdvise(pAspect, Adv, pIAdvSink);
		}

		/// <summary>
		/// IViewObject2 form of GetExtent, told apart from the IOleObject form at SetExtent's
		/// neighbour by its parameter list.
		/// </summary>
		public virtual unsafe int GetExtent(DWORD dwAspect, int lIndex, void* ptd, void* pSizel)
		{
			Functions.QOut((__Usual)"IViewObject2:GetExtent");
			return this.OnIViewObject2_GetExtent(dwAspect, lIndex, (_WINDVTARGETDEVICE*)ptd, (_winSIZE*)pSizel);
		}

		/// <summary>
		/// Returns E_FAIL directly with no virtual handler, so changing it means overriding this
		/// method itself.
		/// </summary>
		public virtual unsafe int GetClassInfo(void** pInfo)
		{
			Functions.QOut((__Usual)"IProvideClassInfo:GetClassInfo");
			return -2147467259;
		}
	}
}
