/*
 * Hosts an OLE control on top of cOleSite. After base initialisation, _InitObject gets the
 * control's IOleControl interface and CONTROLINFO, connects the form as property-notify sink and
 * the optional event sink, wraps the control in a typed runtime object and a cOleAutoObject, and
 * may activate it in place. Late-bound property reads, writes and unknown method calls are
 * forwarded to that automation object by Send; oAuto is only set by _InitObject, so they depend on
 * it having run.
 */
using System;
using System.Runtime.InteropServices;
using XSharp;

namespace Classmate
{
	public partial class cOleControl : cOleSite
	{
		/// <summary>
		/// Standard OLE values: the misc-status bit asking to be activated when visible, and the
		/// verb for in-place activation.
		/// </summary>
		private const uint OLEMISC_ACTIVATEWHENVISIBLE = 256u;
		private const int OLEIVERB_INPLACEACTIVATE = -5;

		protected cOleAutoObject oAuto;
		public object oControlEventDisp;
		protected unsafe void* pControlEventDisp;

		public virtual object AutoObject
		{
			get { return oAuto; }
		}

		[XSharp.Internal.ClipperCallingConvention(new string[] { "sName" })]
		public virtual __Usual NoIVarGet(params __Usual[] args)
		{
			__Usual sName = (args != null ? args.Length : 0) >= 1 ? args[0] : __Usual._NIL;
			return XSharp.RT.Functions.Send(AutoObject, "NoIVarGet", sName);
		}

		[XSharp.Internal.ClipperCallingConvention(new string[] { "sName", "uValue" })]
		public virtual void NoIVarPut(params __Usual[] args)
		{
			int nCount = args != null ? args.Length : 0;
			__Usual sName = nCount >= 1 ? args[0] : __Usual._NIL;
			__Usual uValue = nCount >= 2 ? args[1] : __Usual._NIL;
			XSharp.RT.Functions.Send(AutoObject, "NoIvarPut", sName, uValue);
		}

		[XSharp.Internal.ClipperCallingConvention(new string[] { })]
		public virtual __Usual NoMethod(params __Usual[] args)
		{
			return XSharp.RT.Functions.Send(AutoObject, "NoMethod");
		}

		// Basic Stuff
		public override unsafe bool _InitObject(void* pIUnknown, uint nDrawAspect, void* hMetaFile)
		{
			// If the base site fails, nothing below runs and no interfaces are queried.
			if (!base._InitObject(pIUnknown, nDrawAspect, hMetaFile))
			{
				return false;
			}
			uint pConn;
			IntPtr pIUnk;
			Guid guid = Classmate_Ole.Functions.cGuidToGuid(Classmate_Ole.Functions.IID_IOleControl);
			if (Classmate_Gui.Functions.OLEFailed(Marshal.QueryInterface((IntPtr)pIOleObject, ref guid, out pIUnk)))
			{
				return false;
			}
			pIOleControl = pIUnk;

			// The CONTROLINFO buffer is allocated and zeroed, then filled by GetControlInfo; on
			// failure it is freed and set to null, so later users must treat null as no control
			// info.
			this.sControlInfo = (VO._winCONTROLINFO*)(void*)XSharp.RT.Functions.MemAlloc((uint)sizeof(VO._winCONTROLINFO));
			if (this.sControlInfo == null)
			{
				Classmate_Function.Functions.ThrowOutOfMemoryError("cOleSiteEx -  _InitControl");
			}
			XSharp.RT.Functions.MemClear((IntPtr)this.sControlInfo, (uint)sizeof(VO._winCONTROLINFO));
			if (Classmate_Gui.Functions.OLEFailed(objIOleControl.GetControlInfo((void*)this.sControlInfo)))
			{
				XSharp.RT.Functions.MemFree((IntPtr)this.sControlInfo);
				this.sControlInfo = null;
			}

			guid = Classmate_Ole.Functions.cGuidToGuid(Classmate_Ole.Functions.IID_IPropertyNotifySink);
			Marshal.QueryInterface((IntPtr)pOleForm, ref guid, out pIUnk);
			// The cookie of this property-notify connection goes into oComObject.nCookie.
			if (Classmate_Ole.Functions.InterfaceConnect(this.pIOleObject, Classmate_Ole.Functions.IID_IPropertyNotifySink, (void*)pIUnk, &pConn))
			{
				this.oComObject.nCookie = pConn;
			}

			if (oControlEventDisp != null)
			{
				// Connecting the event sink keeps an existing nCookie, so the first connection's
				// cookie is kept.
				AddEventHandler(oControlEventDisp);
			}

			// The type is built from oAxGuid's CLSID so that GetTypedObjectForIUnknown returns a
			// typed runtime wrapper around the same native pointer.
			this.oAxType = System.Type.GetTypeFromCLSID(Classmate_Ole.Functions.cGuidToGuid(this.oAxGuid));
			this.oAxObject = Marshal.GetTypedObjectForIUnknown((IntPtr)pIUnknown, this.oAxType);

			oAuto = new cOleAutoObject();
			oAuto.CreateFromNativeObject(this.oAxObject, this.oAxType);

			// Activates in place only when the control sets the flag and design mode is off.
			if ((nMiscFlags & OLEMISC_ACTIVATEWHENVISIBLE) > 0u && !Classmate_Ole.Functions.lDesignMode)
			{
				this.DoVerb(OLEIVERB_INPLACEACTIVATE, (cEvent)null, null);
			}

			return true;
		}

		public virtual unsafe void AddEventHandler(object oEvent)
		{
			cGUID cidEvent;
			uint nCookie;

			Classmate_Ole.Functions.GuidTocGuid(oEvent.GetType().GUID, &cidEvent);

			// Each call overwrites pControlEventDisp with the latest sink.
			pControlEventDisp = (void*)Marshal.GetIUnknownForObject(oEvent);

			// Because && short-circuits left to right, the connection is always attempted; its
			// cookie is stored only while nCookie is still 0.
			if (Classmate_Ole.Functions.InterfaceConnect(pIOleObject, &cidEvent, pControlEventDisp, &nCookie) && oComObject.nCookie == 0u)
			{
				oComObject.nCookie = nCookie;
			}
		}
	}
}
