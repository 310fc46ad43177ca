using System;
using System.Runtime.InteropServices;
using Classmate;
using VO;
using XSharp;

namespace Classmate_Ole
{
	// The pieces an ActiveX control built on Classmate calls (ReportPro's control, part 021):
	// interface ids, GUIDs made from their parts, verb enumeration and HIMETRIC sizes.
	public static unsafe partial class Functions
	{
		public static readonly cGUID* IID_IDataObject = NewGuid("0000010E-0000-0000-C000-000000000046");
		public static readonly cGUID* IID_IOleInPlaceActiveObject = NewGuid("00000117-0000-0000-C000-000000000046");
		public static readonly cGUID* IID_IOleInPlaceSite = NewGuid("00000119-0000-0000-C000-000000000046");
		public static readonly cGUID* IID_ISpecifyPropertyPages = NewGuid("B196B28B-BAB4-101A-B69C-00AA00341D07");

		/// <summary>Fills a GUID from its parts; the memory is the caller's, FreeGUID frees it.</summary>
		public static void CreateGUID(cGUID* sGuid, uint nData1, ushort nData2, ushort nData3, byte b0, byte b1, byte b2, byte b3, byte b4, byte b5, byte b6, byte b7)
		{
			GuidTocGuid(new Guid(nData1, nData2, nData3, b0, b1, b2, b3, b4, b5, b6, b7), sGuid);
		}

		public static void FreeGUID(cGUID* sGuid)
		{
			if (sGuid != null)
			{
				XSharp.RT.Functions.MemFree((IntPtr)sGuid);
			}
		}

		[DllImport(OLE)] private static extern int OleRegEnumVerbs(cGUID* clsid, void** ppenum);

		/// <summary>The verbs registered for a class (HKCR\CLSID\{...}\Verb).</summary>
		public static int OleRegEnumVerbsEx(cGUID* sCLSID, void** ppEnum) => OleRegEnumVerbs(sCLSID, ppEnum);

		public static void XLateHiMetricSizeToDevice(_winSIZE* sHiMetric, _winSIZE* sDevice, void* hDC)
		{
			_winSIZE s = *sHiMetric;
			sDevice->cx = XLateHiMetric2DeviceX(hDC, s.cx);
			sDevice->cy = XLateHiMetric2DeviceY(hDC, s.cy);
		}
	}
}
