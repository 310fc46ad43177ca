/*
 * Wraps a Win32 date-time picker, moving values between the control's SYSTEMTIME and X# dates and
 * time strings through control messages. Both value properties read the current SYSTEMTIME, change
 * only their own fields and write it back, so date and time edits keep each other. Change
 * notifications set Modified and go on to the parent. SetFormat and SetRange allocate native
 * buffers and free them in the same call.
 */
using System;

namespace Classmate
{
	public partial class cDateTimePicker : cTextControl
	{
		private const uint DTM_GETSYSTEMTIME = 0x1001;
		private const uint DTM_SETSYSTEMTIME = 0x1002;
		private const uint DTM_SETRANGE = 0x1004;
		private const uint DTM_SETFORMAT = 0x1005;
		private const uint DTM_SETMCCOLOR = 0x1006;
		private const uint DTM_GETMCCOLOR = 0x1007;
		private const uint DTM_SETMCFONT = 0x1009;
		/// <summary>
		/// unchecked lets the negative notification code wrap into a uint constant.
		/// </summary>
		private const uint DTN_DATETIMECHANGE = unchecked(0U - 759U);
		private const int GDT_VALID = 0;
		private const int GDT_NONE = 1;
		private const int GDTR_MIN = 1;
		private const int GDTR_MAX = 2;

		public bool Modified;
		protected cFont oMCFont;

		public virtual unsafe XSharp.__Date DateValue
		{
			get
			{
				VO._WINSYSTEMTIME sTime;
				// A null date comes back when the control holds no valid value or the read fails.
				if (this.GetDateTime(&sTime))
				{
					return XSharp.RT.Functions.ConDate((uint)sTime.wYear, (uint)sTime.wMonth, (uint)sTime.wDay);
				}
				return XSharp.__Date.NullDate();
			}
			set
			{
				XSharp.__Date d = value;
				VO._WINSYSTEMTIME sTime;

				// Reading first keeps the time fields; while the control holds no valid value,
				// nothing is written.
				if (this.GetDateTime(&sTime))
				{
					// NullDate is sent as GDT_NONE, which clears the control's value.
					if (d == XSharp.__Date.NullDate())
					{
						this.SetDateTime(null);
						return;
					}
					else
					{
						sTime.wYear = (ushort)XSharp.RT.Functions.Year(d);
						sTime.wMonth = (ushort)XSharp.RT.Functions.Month(d);
						sTime.wDay = (ushort)XSharp.RT.Functions.Day(d);
					}
					this.SetDateTime(&sTime);
				}
			}
		}

		public virtual unsafe string TimeValue
		{
			get
			{
				string retVal = "";
				VO._WINSYSTEMTIME sTime;
				string cSeparator = "";

				retVal = "";
				// Zero-padded fields joined by the system time separator, e.g. 9, 5, 7 with ':'
				// give "09:05:07".
				if (this.GetDateTime(&sTime))
				{
					cSeparator = XSharp.Core.Functions.Chr(XSharp.Core.Functions.GetTimeSep());
					retVal = XSharp.RT.Functions.PadL((XSharp.__Usual)sTime.wHour, 2, "0") + cSeparator + XSharp.RT.Functions.PadL((XSharp.__Usual)sTime.wMinute, 2, "0") + cSeparator + XSharp.RT.Functions.PadL((XSharp.__Usual)sTime.wSecond, 2, "0");
				}

				return retVal;
			}
			set
			{
				string cTime = value;
				VO._WINSYSTEMTIME sTime;

				if (this.GetDateTime(&sTime))
				{
					// Fields are read at fixed 1-based positions 1, 4 and 7, so "14:30:05" gives
					// 14, 30 and 5; the date part is kept.
					sTime.wHour = (ushort)XSharp.RT.Functions.Val(XSharp.RT.Functions.SubStr(cTime, 1, 2));
					sTime.wMinute = (ushort)XSharp.RT.Functions.Val(XSharp.RT.Functions.SubStr(cTime, 4, 2));
					sTime.wSecond = (ushort)XSharp.RT.Functions.Val(XSharp.RT.Functions.SubStr(cTime, 7, 2));
					sTime.wMilliseconds = (ushort)0;

					this.SetDateTime(&sTime);
				}
			}
		}

		public override int _ProcessNotifyMsg(cControlNotifyEvent oEvent)
		{
			// Modified is set before the parent handler runs, and the parent's result replaces
			// base handling.
			if (oEvent.NotifyCode == DTN_DATETIMECHANGE)
			{
				this.Modified = true;
				return this.oParent.OnDateTimePickerChange(oEvent);
			}
			return base._ProcessNotifyMsg(oEvent);
		}

		// this method clear individual data for each window
		public override bool Destroy()
		{
			this.oMCFont = null;
			return base.Destroy();
		}

		public virtual unsafe bool GetDateTime(VO._WINSYSTEMTIME* sSysTime)
		{
			// GDT_NONE (no value set) or any other reply gives false.
			return this.SendMessage(DTM_GETSYSTEMTIME, 0, (int)sSysTime) == GDT_VALID;
		}

		public virtual cColor GetMonthControlColor(int nArea)
		{
			return new cColor(this.SendMessage(DTM_GETMCCOLOR, nArea, 0));
		}

		public virtual unsafe bool SetDateTime(VO._WINSYSTEMTIME* sSysTime)
		{
			int liF;
			// A null pointer selects GDT_NONE, which clears the value; any nonzero reply counts as
			// success.
			if (sSysTime == null)
			{
				liF = GDT_NONE;
			}
			else
			{
				liF = GDT_VALID;
			}
			return this.SendMessage(DTM_SETSYSTEMTIME, liF, (int)sSysTime) != 0;
		}

		public virtual unsafe bool SetFormat(string cFormat)
		{
			void* pFormat;
			bool lResult;

			// An empty format sends a null pointer; otherwise a native copy is sent and freed
			// after the call.
			if (cFormat == "")
			{
				pFormat = null;
			}
			else
			{
				pFormat = (void*)XSharp.RT.Functions.StringAlloc(cFormat);
				if (pFormat == null)
				{
					Classmate_Function.Functions.ThrowOutOfMemoryError("GUI");
				}
			}
			lResult = this.SendMessage(DTM_SETFORMAT, 0, pFormat) != 0;
			if (pFormat != null)
			{
				XSharp.RT.Functions.MemFree((IntPtr)pFormat);
			}
			return lResult;
		}

		public virtual bool SetMonthControlColor(int nArea, cColor oColor)
		{
			if (oColor == null)
			{
				return false;
			}
			else
			{
				// A reply of -1 counts as failure.
				return (this.SendMessage(DTM_SETMCCOLOR, nArea, (int)oColor.ColorRef) != -1);
			}
		}

		public virtual unsafe void SetMonthControlFont(cFont oMCFont)
		{
			// The font is held in oMCFont, which Destroy clears; null sends a null handle.
			this.oMCFont = oMCFont;
			void* hFont;
			if (!(this.oMCFont == null))
			{
				hFont = this.oMCFont.Handle();
			}
			else
			{
				hFont = null;
			}
			this.SendMessage(DTM_SETMCFONT, hFont, 1);
		}

		public virtual unsafe bool SetRange(VO._WINSYSTEMTIME* sMinTime, VO._WINSYSTEMTIME* sMaxTime)
		{
			bool lRetVal = false;

			// compute the total alloc bytes to be used.
			// since 2 times one system time structures is to be given,
			// it is 2 times the size of one.
			int dwBytes = sizeof(VO._WINSYSTEMTIME) * 2;

			// Minimum goes at offset 0 and maximum right after it.
			byte* ptrDateTime = (byte*)(void*)XSharp.RT.Functions.MemAlloc((uint)dwBytes);

			if (ptrDateTime == null)
			{
				Classmate_Function.Functions.ThrowOutOfMemoryError("GUI");
			}

			// Zeroing leaves a skipped bound's slot empty.
			XSharp.RT.Functions.MemClear((IntPtr)ptrDateTime, (uint)dwBytes);

			int wOp = 0;

			if (sMinTime != null)
			{
				wOp = GDTR_MIN;
				XSharp.RT.Functions.MemCopy((IntPtr)ptrDateTime, (IntPtr)sMinTime, (uint)sizeof(VO._WINSYSTEMTIME));
			}

			if (sMaxTime != null)
			{
				// Flags combine: min only 1, max only 2, both 3, neither 0.
				wOp = wOp | GDTR_MAX;
				XSharp.RT.Functions.MemCopy((IntPtr)(ptrDateTime + sizeof(VO._WINSYSTEMTIME)), (IntPtr)sMaxTime, (uint)sizeof(VO._WINSYSTEMTIME));
			}

			lRetVal = (this.SendMessage(DTM_SETRANGE, wOp, (int)ptrDateTime) != 0);

			XSharp.RT.Functions.MemFree((IntPtr)ptrDateTime);

			return lRetVal;
		}
	}
}
