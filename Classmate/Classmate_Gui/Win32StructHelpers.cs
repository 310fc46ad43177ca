/*
 * Copies dates into and out of Win32 SYSTEMTIME structures, mapping an empty date to and from a
 * zeroed structure, and frees the text that a rebar band description carries.
 */
using VO;
using XSharp;

namespace Classmate_Gui
{
	/// <summary>Conversions between dates and Win32 SYSTEMTIME.</summary>
	public static unsafe class SystemTimeDates
	{
		public static __Date SystemDate2Date(_WINSYSTEMTIME* sTime)
		{
			// A zero year marks an unset structure, so it yields an empty date instead of an
			// invalid one.
			return sTime->wYear == 0 ? default(__Date) : new __Date(sTime->wYear, sTime->wMonth, sTime->wDay);
		}

		public static void Date2SystemDate(__Date dDate, _WINSYSTEMTIME* sTime)
		{
			*sTime = default(_WINSYSTEMTIME);
			if (!dDate.IsEmpty)
			{
				sTime->wYear = (ushort)dDate.Year;
				sTime->wMonth = (ushort)dDate.Month;
				sTime->wDay = (ushort)dDate.Day;
				sTime->wDayOfWeek = (ushort)(dDate.DayOfWeek - 1);
			}
		}
	}

	/// <summary>Releases what a band description allocated.</summary>
	public static unsafe class RebarBands
	{
		public static void FreeRebarBandInfo(_winREBARBANDINFO* sInfo)
		{
			XSharp.RT.Functions.MemFree(sInfo->lpText);
			// The pointer is cleared so a second call passes zero instead of the freed address.
			sInfo->lpText = System.IntPtr.Zero;
		}
	}
}
