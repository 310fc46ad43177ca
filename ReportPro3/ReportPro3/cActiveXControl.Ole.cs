using System;
using System.Runtime.InteropServices;
using Classmate;
using VO;
using XSharp;
using DWORD = System.UInt32;
using Functions = XSharp.RT.Functions;

namespace ReportPro3
{
	// The members of cActiveXControl that its other piece calls but does not hold.
	public partial class cActiveXControl
	{
		private static Guid IID_IOleControlSite = new Guid("B196B289-BAB4-101A-B69C-00AA00341D07");

		public static implicit operator __Usual(cActiveXControl o) => new __Usual((object)o);

		public virtual unsafe int GetLicInfo(void* pLicInfo)
		{
			Functions.QOut((__Usual)"IClassFactory2:GetLicInfo:E_FAIL");
			return -2147467259;
		}

		unsafe int xIViewObject2.GetColorSet(DWORD dwAspect, int lIndex, void* pAspect, void* ptd, void* pTargetDev, _winLOGPALETTE** pColorSet)
		{
			return GetColorSet(dwAspect, lIndex, pAspect, ptd, pTargetDev, (void**)pColorSet);
		}

		/// <summary>
		/// Keeps the host's client site (one reference of its own) and, when the site is also a
		/// control site, that interface for the property frame; null drops both.
		/// </summary>
		public virtual unsafe int OnIOleObject_SetClientSite(void* pClientSite)
		{
			Functions.QOut((__Usual)"cActiveXControl:OnIOleObject_SetClientSite");
			if (this.pIOleControlSite != IntPtr.Zero)
			{
				Marshal.Release(this.pIOleControlSite);
				this.pIOleControlSite = IntPtr.Zero;
			}
			if (this.pIOleClientSite != IntPtr.Zero)
			{
				Marshal.Release(this.pIOleClientSite);
				this.pIOleClientSite = IntPtr.Zero;
			}
			if (pClientSite != null)
			{
				this.pIOleClientSite = (IntPtr)pClientSite;
				Marshal.AddRef(this.pIOleClientSite);
				Guid guid = IID_IOleControlSite;
				if (Marshal.QueryInterface(this.pIOleClientSite, ref guid, out IntPtr pSite) == 0)
				{
					this.pIOleControlSite = pSite;
				}
			}
			return 0;
		}

		/// <summary>The OLE advise holder is made on the first Advise and keeps the sinks.</summary>
		public virtual unsafe int OnIOleObject_Advise(void* pAdvSink, DWORD* pdwConnection)
		{
			Functions.QOut((__Usual)"cActiveXControl:OnIOleObject_Advise");
			if (pAdvSink == null || pdwConnection == null)
			{
				return -2147024809;
			}
			if (this.pIOleAdviseHolder == IntPtr.Zero)
			{
				void* pHolder;
				int num = VOWin32APILibrary.Functions.CreateOleAdviseHolder(&pHolder);
				if (Classmate_Gui.Functions.OLEFailed(num))
				{
					return num;
				}
				this.pIOleAdviseHolder = (IntPtr)pHolder;
			}
			return ((xIOleAdviseHolder)Marshal.GetTypedObjectForIUnknown(this.pIOleAdviseHolder, typeof(xIOleAdviseHolder))).Advise(pAdvSink, pdwConnection);
		}

		/// <summary>Hands out an enumerator over this object's connection points.</summary>
		public virtual unsafe int OnIConnectionPointContainer_EnumConnectionPoints(void** pEnum)
		{
			Functions.QOut((__Usual)"cActiveXControl:OnIConnectionPointContainer_EnumConnectionPoints");
			if (pEnum == null)
			{
				return -2147467261;
			}
			*pEnum = (void*)Marshal.GetComInterfaceForObject(new cIEnumConnectionPoints(this, this.sCPList), typeof(xIEnumConnectionPoints));
			return 0;
		}

		/// <summary>
		/// Like RenderOnBitmap, but the window draws into a metafile; the medium gets a METAFILEPICT
		/// (anisotropic, extent in HIMETRIC) that the receiver owns.
		/// </summary>
		public virtual unsafe int RenderOnMetaFilePict(_WINSTGMEDIUM* sMedium)
		{
			(*sMedium).u.hGlobal = null;
			(*sMedium).tymed = 0u;
			(*sMedium).pUnkForRelease = null;
			if (this.oControl == null)
			{
				return -2147467259;
			}
			cBoundingBox canvasArea = this.oControl.CanvasArea;
			void* hDC = VOWin32APILibrary.Functions.CreateMetaFile(null);
			if (hDC == null)
			{
				return -2147467259;
			}
			VOWin32APILibrary.Functions.SetMapMode(hDC, 8);		// MM_ANISOTROPIC
			VOWin32APILibrary.Functions.SetWindowExtEx(hDC, canvasArea.Width, canvasArea.Height, null);
			this.oControl.OnDraw(new cHDC(new __Usual[] { hDC }), canvasArea);
			void* hMF = VOWin32APILibrary.Functions.CloseMetaFile(hDC);
			void* hMem = VOWin32APILibrary.Functions.GlobalAlloc(0x2002u, (uint)sizeof(_WINMETAFILEPICT));	// GMEM_MOVEABLE | GMEM_SHARE
			_WINMETAFILEPICT* pPict;
			if (hMF == null || hMem == null || (pPict = (_WINMETAFILEPICT*)VOWin32APILibrary.Functions.GlobalLock(hMem)) == null)
			{
				return -2147024882;
			}
			_winRECT sDevice = new _winRECT { right = canvasArea.Width, bottom = canvasArea.Height };
			_winRECT sHiMetric;
			Classmate_Ole.Functions.XLateDeviceRectToHiMetric(&sDevice, &sHiMetric);
			(*pPict).mm = 8;
			(*pPict).xExt = sHiMetric.right - sHiMetric.left;
			(*pPict).yExt = sHiMetric.bottom - sHiMetric.top;
			(*pPict).hMF = hMF;
			VOWin32APILibrary.Functions.GlobalUnlock(hMem);
			(*sMedium).tymed = 32u;		// TYMED_MFPICT
			(*sMedium).u.hGlobal = hMem;
			return 0;
		}
	}
}
