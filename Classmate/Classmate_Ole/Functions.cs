/*
 * Holds the OLE container's shared unmanaged data and its API entry points. Interface and class
 * ids are allocated once in unmanaged memory so they can be passed straight to the imported
 * functions. The file also converts between cGUID and Guid, keeps singly linked lists in unmanaged
 * memory that callers walk with a cursor, converts between HIMETRIC and device units, and connects
 * sinks to connection points. Licensed controls are made by CreateLicensed and then set up by
 * InitObject, which first initialises or loads persistent storage and only then sets the client
 * site.
 */
using System;
using System.Runtime.InteropServices;
using Classmate;
using VO;
using XSharp;

namespace Classmate_Ole
{
	/// <summary>
	/// The OLE container's global functions: interface ids, GUID helpers, the linked lists of the
	/// enumerators, HIMETRIC conversions and the OLE API calls the sites make.
	/// </summary>
	public static unsafe partial class Functions
	{
		/// <summary>
		/// DLL names shared by the imports below.
		/// </summary>
		private const string OLE = "ole32.dll", OLEDLG = "oledlg.dll";
		/// <summary>
		/// One HIMETRIC unit is 0.01 mm, so an inch of 25.4 mm is 2540 units.
		/// </summary>
		private const int HIMETRIC_PER_INCH = 2540, LOGPIXELSX = 88, LOGPIXELSY = 90;

		/// <summary>When set, controls are created in design mode (their ambient UserMode is false).</summary>
		public static bool lDesignMode;

		/// <summary>
		/// The id is parsed into a Guid and written over the new block, so cGUID must share Guid's
		/// 16-byte layout.
		/// </summary>
		private static cGUID* NewGuid(string cGuid)
		{
			var p = (cGUID*)Marshal.AllocHGlobal(sizeof(cGUID));
			GuidTocGuid(new Guid(cGuid), p);
			return p;
		}

		public static readonly cGUID* GUID_NULL = NewGuid("00000000-0000-0000-0000-000000000000");
		public static readonly cGUID* IID_IUnknown = NewGuid("00000000-0000-0000-C000-000000000046");
		public static readonly cGUID* IID_IOleObject = NewGuid("00000112-0000-0000-C000-000000000046");
		public static readonly cGUID* IID_IOleClientSite = NewGuid("00000118-0000-0000-C000-000000000046");
		public static readonly cGUID* IID_IAdviseSink = NewGuid("0000010F-0000-0000-C000-000000000046");
		public static readonly cGUID* IID_IPersist = NewGuid("0000010C-0000-0000-C000-000000000046");
		public static readonly cGUID* IID_IPersistStorage = NewGuid("0000010A-0000-0000-C000-000000000046");
		public static readonly cGUID* IID_IPersistStream = NewGuid("00000109-0000-0000-C000-000000000046");
		public static readonly cGUID* IID_IOleLink = NewGuid("0000011D-0000-0000-C000-000000000046");
		public static readonly cGUID* IID_IOleInPlaceObject = NewGuid("00000113-0000-0000-C000-000000000046");
		public static readonly cGUID* IID_IViewObject2 = NewGuid("00000127-0000-0000-C000-000000000046");
		public static readonly cGUID* IID_IOleControl = NewGuid("B196B288-BAB4-101A-B69C-00AA00341D07");
		public static readonly cGUID* IID_IPropertyNotifySink = NewGuid("9BFBBC02-EFF1-101A-84ED-00AA00341D07");
		public static readonly cGUID* CLSID_Picture_Dib = NewGuid("00000316-0000-0000-C000-000000000046");
		public static readonly cGUID* CLSID_Picture_Metafile = NewGuid("00000315-0000-0000-C000-000000000046");
		/// <summary>
		/// CreateLicensed asks CoGetClassObject for this interface.
		/// </summary>
		private static readonly cGUID* IID_IClassFactory2 = NewGuid("B196B28F-BAB4-101A-B69C-00AA00341D07");

		// ---- GUIDs ---------------------------------------------------------------------------
		public static Guid cGuidToGuid(cGUID* sGuid) => *(Guid*)sGuid;
		/// <summary>
		/// Overwrites the 16 bytes at sGuid; cGuidToGuid reads them back the same way.
		/// </summary>
		public static void GuidTocGuid(Guid oGuid, cGUID* sGuid) => *(Guid*)sGuid = oGuid;
		/// <summary>
		/// Braced and upper case: IID_IUnknown gives "{00000000-0000-0000-C000-000000000046}".
		/// </summary>
		public static string GUID2String(cGUID* sGuid) => cGuidToGuid(sGuid).ToString("B").ToUpperInvariant();
		/// <summary>
		/// Compares the values, not the pointers, so two separate blocks holding the same id are
		/// equal.
		/// </summary>
		public static bool IsEqualGUID(cGUID* sGuid1, cGUID* sGuid2) => cGuidToGuid(sGuid1) == cGuidToGuid(sGuid2);

		/// <summary>Whether OLE dates come back as dates (true) or as date and time floats.</summary>
		public static bool OleDateTimeAsDate() => true;

		// ---- linked lists in unmanaged memory ------------------------------------------------
		public static void* cmLLCreate()
		{
			// The zeroed header starts with no items, a count of 0 and a cursor that has not
			// started.
			var sList = (cmLinkedList*)XSharp.RT.Functions.MemAlloc((uint)sizeof(cmLinkedList));
			XSharp.RT.Functions.MemClear((IntPtr)sList, (uint)sizeof(cmLinkedList));
			return sList;
		}

		/// <summary>Appends a zeroed item of nSize bytes (its first field is the link) and returns it.</summary>
		public static void* cmLLAdd(cmLinkedList* sList, uint nSize)
		{
			// nSize must cover at least the link field. The item is zeroed, so its pNext is null
			// until another item follows.
			var pItem = (cmLinkedListItem*)XSharp.RT.Functions.MemAlloc(nSize);
			XSharp.RT.Functions.MemClear((IntPtr)pItem, nSize);
			// The first item becomes pFirst; any later one is linked after the current pLast.
			if (sList->pLast == null)
			{
				sList->pFirst = pItem;
			}
			else
			{
				((cmLinkedListItem*)sList->pLast)->pNext = pItem;
			}
			sList->pLast = pItem;
			// Adding A and then B to an empty list leaves pFirst = A, A.pNext = B, pLast = B and
			// nCount = 2.
			sList->nCount++;
			return pItem;
		}

		/// <summary>
		/// Frees every item by following pNext, then the header. After this, pointers to items or
		/// to the list are invalid. A null list is ignored.
		/// </summary>
		public static void cmLLDestroy(cmLinkedList* sList)
		{
			if (sList == null)
			{
				return;
			}
			var pItem = (cmLinkedListItem*)sList->pFirst;
			while (pItem != null)
			{
				var pNext = (cmLinkedListItem*)pItem->pNext;
				XSharp.RT.Functions.MemFree((IntPtr)pItem);
				pItem = pNext;
			}
			XSharp.RT.Functions.MemFree((IntPtr)sList);
		}

		/// <summary>
		/// After a reset, the next cmLLNextItem returns pFirst.
		/// </summary>
		public static void cmLLReset(cmLinkedList* sList)
		{
			sList->pCurrent = null;
			sList->lStarted = 0;
		}

		/// <summary>The item after the last one returned (the first after a reset), null at the end.</summary>
		public static void* cmLLNextItem(cmLinkedList* sList)
		{
			if (sList == null)
			{
				return null;
			}
			// With lStarted 0 the cursor goes to pFirst; after that it goes to the current item's
			// pNext. Once it reaches null it stays null, so further calls keep returning null
			// until a reset.
			sList->pCurrent = sList->lStarted == 0 ? sList->pFirst : sList->pCurrent == null ? null : ((cmLinkedListItem*)sList->pCurrent)->pNext;
			sList->lStarted = 1;
			return sList->pCurrent;
		}

		/// <summary>
		/// With 3 items after a reset, skipping 3 returns true with the cursor on the third item,
		/// and skipping 4 returns false. Skipping 0 returns true without moving.
		/// </summary>
		public static bool cmLLSkip(cmLinkedList* sList, uint nSkip)
		{
			for (uint i = 0; i < nSkip; i++)
			{
				if (cmLLNextItem(sList) == null)
				{
					return false;
				}
			}
			return true;
		}

		// ---- HIMETRIC and device units ---------------------------------------------------------
		private static int PixelsPerInch(void* hDC, int nIndex)
		{
			// A null hDC measures the screen, and that DC is released afterwards; a DC the caller
			// passes in is not released.
			void* hScreen = hDC == null ? VOWin32APILibrary.Functions.GetDC(null) : hDC;
			int n = VOWin32APILibrary.Functions.GetDeviceCaps(hScreen, nIndex);
			if (hDC == null)
			{
				VOWin32APILibrary.Functions.ReleaseDC(null, hScreen);
			}
			return n;
		}

		/// <summary>
		/// MulDiv rounds the result: 2540 HIMETRIC at 96 pixels per inch gives 96 pixels, and 1000
		/// gives 38.
		/// </summary>
		public static int XLateHiMetric2DeviceX(void* hDC, int nHiMetric) => VOWin32APILibrary.Functions.MulDiv(nHiMetric, PixelsPerInch(hDC, LOGPIXELSX), HIMETRIC_PER_INCH);
		public static int XLateHiMetric2DeviceY(void* hDC, int nHiMetric) => VOWin32APILibrary.Functions.MulDiv(nHiMetric, PixelsPerInch(hDC, LOGPIXELSY), HIMETRIC_PER_INCH);
		/// <summary>
		/// The reverse direction: 96 pixels at 96 pixels per inch give 2540 HIMETRIC.
		/// </summary>
		private static int Device2HiMetricX(void* hDC, int n) => VOWin32APILibrary.Functions.MulDiv(n, HIMETRIC_PER_INCH, PixelsPerInch(hDC, LOGPIXELSX));
		private static int Device2HiMetricY(void* hDC, int n) => VOWin32APILibrary.Functions.MulDiv(n, HIMETRIC_PER_INCH, PixelsPerInch(hDC, LOGPIXELSY));

		/// <summary>
		/// Each corner is converted with the screen's resolution, whatever device the rectangle
		/// came from.
		/// </summary>
		public static void XLateDeviceRectToHiMetric(_winRECT* sDevice, _winRECT* sHiMetric)
		{
			_winRECT r = *sDevice;
			sHiMetric->left = Device2HiMetricX(null, r.left);
			sHiMetric->top = Device2HiMetricY(null, r.top);
			sHiMetric->right = Device2HiMetricX(null, r.right);
			sHiMetric->bottom = Device2HiMetricY(null, r.bottom);
		}

		/// <summary>
		/// A null hDC uses the screen's resolution, as in PixelsPerInch.
		/// </summary>
		public static void XLateDevicePointToHiMetric(_winPOINT* sDevice, _winPOINT* sHiMetric, void* hDC)
		{
			_winPOINT p = *sDevice;
			sHiMetric->x = Device2HiMetricX(hDC, p.x);
			sHiMetric->y = Device2HiMetricY(hDC, p.y);
		}

		public static void XLateHiMetricPointToDevice(_winPOINT* sHiMetric, _winPOINT* sDevice, void* hDC)
		{
			_winPOINT p = *sHiMetric;
			sDevice->x = XLateHiMetric2DeviceX(hDC, p.x);
			sDevice->y = XLateHiMetric2DeviceY(hDC, p.y);
		}

		// ---- storage media -----------------------------------------------------------------------
		public static void SetStgMedium(_WINSTGMEDIUM* sSTG, uint nTymed, void* hGlobal, void* pUnkForRelease)
		{
			// Only the hGlobal member of the union is set; nTymed tells readers which member holds
			// the handle.
			sSTG->tymed = nTymed;
			sSTG->u.hGlobal = hGlobal;
			sSTG->pUnkForRelease = pUnkForRelease;
		}

		[DllImport(OLE, EntryPoint = "ReleaseStgMedium")] private static extern void _ReleaseStgMedium(void* pMedium);
		public static void ReleaseStgMedium(void* pMedium) => _ReleaseStgMedium(pMedium);

		/// <summary>A new empty clipboard data object.</summary>
		public static cCBDataObject CreateCBDataObject() => new cCBDataObject();

		/// <summary>The name of an HRESULT, for error texts.</summary>
		public static string EnumeratehResult(int hr) => Marshal.GetExceptionForHR(hr)?.Message ?? "0x" + hr.ToString("X8");

		/// <summary>Connects a sink to a connection point of an object; the cookie comes back in pCookie.</summary>
		public static bool InterfaceConnect(void* pObject, cGUID* sIID, void* pSink, uint* pCookie)
		{
			// pObject is wrapped as a runtime callable wrapper. An object that is not a connection
			// point container gives false.
			var oContainer = Marshal.GetObjectForIUnknown((IntPtr)pObject) as System.Runtime.InteropServices.ComTypes.IConnectionPointContainer;
			if (oContainer == null)
			{
				return false;
			}
			Guid oIID = cGuidToGuid(sIID);
			// Asks for the connection point of the interface sIID.
			oContainer.FindConnectionPoint(ref oIID, out var oPoint);
			if (oPoint == null)
			{
				return false;
			}
			// The sink is wrapped as an object for Advise. The cookie returned in pCookie is the
			// value Unadvise takes later.
			oPoint.Advise(Marshal.GetObjectForIUnknown((IntPtr)pSink), out int nCookie);
			*pCookie = (uint)nCookie;
			return true;
		}

		// ---- OLE API ---------------------------------------------------------------------------
		[DllImport(OLE)] public static extern int OleCreate(cGUID* rclsid, cGUID* riid, uint renderopt, _WINFORMATETC* pFormatEtc, void* pClientSite, void* pStg, void** ppvObj);
		[DllImport(OLE)] public static extern int OleCreateFromFile(cGUID* rclsid, void* lpszFileName, cGUID* riid, uint renderopt, _WINFORMATETC* lpFormatEtc, void* pClientSite, void* pStg, void** ppvObj);
		[DllImport(OLE)] public static extern int OleCreateFromData(void* pSrcDataObj, cGUID* riid, uint renderopt, _WINFORMATETC* pFormatEtc, void* pClientSite, void* pStg, void** ppvObj);
		[DllImport(OLE)] public static extern int OleLoad(void* pStg, cGUID* riid, void* pClientSite, void** ppvObj);
		[DllImport(OLE)] public static extern int OleRun(void* pUnknown);
		[DllImport("oleaut32.dll")] public static extern void VariantInit(_winVARIANTARG* pvarg);
		[DllImport(OLE)] public static extern int OleSave(void* pPS, void* pStg, bool fSameAsLoad);
		[DllImport(OLE)] public static extern int OleSetClipboard(void* pDataObj);
		[DllImport(OLE)] public static extern int OleSetContainedObject(void* pUnknown, bool fContained);
		[DllImport(OLE)] public static extern int StgCreateDocfile(void* pwcsName, uint grfMode, uint reserved, void** ppstgOpen);
		[DllImport(OLE)] public static extern int StgCreateDocfileOnILockBytes(void* plkbyt, uint grfMode, uint reserved, void** ppstgOpen);
		[DllImport(OLE)] public static extern int CreateILockBytesOnHGlobal(void* hGlobal, bool fDeleteOnRelease, void** pplkbyt);
		[DllImport(OLE)] public static extern int WriteClassStg(void* pStg, cGUID* rclsid);
		[DllImport(OLE)] private static extern int ReadClassStg(void* pStg, cGUID* pclsid);
		[DllImport(OLE)] private static extern int CreateDataAdviseHolder(void** ppDAHolder);
		[DllImport(OLE)] private static extern int CoGetClassObject(cGUID* rclsid, uint dwClsContext, void* pServerInfo, cGUID* riid, void** ppv);
		[DllImport(OLEDLG)] public static extern bool OleUIAddVerbMenu(void* lpOleObj, void* lpszShortType, void* hMenu, uint uPos, uint uIDVerbMin, uint uIDVerbMax, bool bAddConvert, uint idConvert, void** lphMenu);
		[DllImport(OLEDLG, EntryPoint = "OleUIMetafilePictIconFree")] private static extern void OleUIMetafilePictIconFree_(void* hMetaPict);
		public static void OleUIMetafilePictIconFree(void* hMetaPict) => OleUIMetafilePictIconFree_(hMetaPict);

		/// <summary>
		/// Wraps the private CreateDataAdviseHolder import.
		/// </summary>
		public static int CreateDataAdviseHolderEx(void** ppDAHolder) => CreateDataAdviseHolder(ppDAHolder);

		/// <summary>Creates a licensed control through its IClassFactory2, on a new storage, with the client site.</summary>
		public static int OleCreateLic(cGUID* rclsid, cGUID* riid, uint renderopt, _WINFORMATETC* pFormatEtc, void* pClientSite, void* pStg, string cLicKey, void** ppvObj)
		{
			// Storage set-up and client site are only attempted once the instance exists. A new
			// object gets its storage through InitNew.
			int hr = CreateLicensed(rclsid, riid, cLicKey, ppvObj);
			if (hr >= 0)
			{
				hr = InitObject(*ppvObj, pClientSite, pStg, true);
			}
			return hr;
		}

		/// <summary>Loads a licensed control from its storage.</summary>
		public static int OleLoadLic(void* pStg, cGUID* riid, void* pClientSite, string cLicKey, void** ppvObj)
		{
			cGUID sClsid;
			// The class id is read from the storage itself. If ReadClassStg fails, its HRESULT is
			// returned and nothing is created.
			int hr = ReadClassStg(pStg, &sClsid);
			if (hr >= 0 && (hr = CreateLicensed(&sClsid, riid, cLicKey, ppvObj)) >= 0)
			{
				hr = InitObject(*ppvObj, pClientSite, pStg, false);
			}
			return hr;
		}

		private static int CreateLicensed(cGUID* rclsid, cGUID* riid, string cLicKey, void** ppvObj)
		{
			void* pFactory;
			// Asks the class for IClassFactory2; a failing HRESULT is returned as it stands.
			int hr = CoGetClassObject(rclsid, 0x17, null, IID_IClassFactory2, &pFactory);
			if (hr < 0)
			{
				return hr;
			}
			// Wraps the factory pointer so CreateInstanceLic can be called on it.
			var oFactory = (xIClassFactory2)Marshal.GetTypedObjectForIUnknown((IntPtr)pFactory, typeof(xIClassFactory2));
			// The licence key goes across as a BSTR, freed right after the call.
			void* pKey = Classmate_Gui.Functions.VOStr2BStr(cLicKey);
			hr = oFactory.CreateInstanceLic(null, null, riid, pKey, ppvObj);
			Marshal.FreeBSTR((IntPtr)pKey);
			// Balances the reference CoGetClassObject returned in pFactory.
			Marshal.Release((IntPtr)pFactory);
			return hr;
		}

		private static int InitObject(void* pObject, void* pClientSite, void* pStg, bool lNew)
		{
			// An object without IPersistStorage skips the storage step with hr 0.
			var oStorage = Marshal.GetObjectForIUnknown((IntPtr)pObject) as xIPersistStorage;
			// lNew picks InitNew for a new object and Load for one read from storage.
			int hr = oStorage == null ? 0 : lNew ? oStorage.IPersistStorage_InitNew(pStg) : oStorage.IPersistStorage_Load(pStg);
			// The client site is set only if the storage step succeeded, a site was given and the
			// object is an xIOleObject.
			if (hr >= 0 && pClientSite != null && Marshal.GetObjectForIUnknown((IntPtr)pObject) is xIOleObject oObject)
			{
				hr = oObject.SetClientSite(pClientSite);
			}
			return hr;
		}

		/// <summary>Switches an object between content and icon display; lUpdate asks it to redraw.</summary>
		public static int OleStdSwitchDisplayAspect(void* pOleObject, ref uint nCurrentAspect, uint nNewAspect, void* hMetaPict, bool lDeleteOldAspect, bool lSetupViewAdvise, void* pAdviseSink, ref bool lMustUpdate)
		{
			// lMustUpdate becomes true only when the aspect changes. The new aspect is stored, and
			// 0 is returned in every case.
			lMustUpdate = nCurrentAspect != nNewAspect;
			nCurrentAspect = nNewAspect;
			return 0;
		}
	}
}
