/*
 * Wraps a month calendar control, exposing its settings and selection as properties that send
 * control messages through SendMessage, and forwarding date-selection notifications to the parent
 * window. The selected date and the selection are cached in dSelected and aSelected when the
 * window is destroyed. Once no window handle exists, the SelectedDate getter falls back to that
 * cache.
 */
using System;
using XSharp.RT;
using XSharp.Core;
using XSharp;
namespace Classmate
{
	public partial class cMonthCalendar : cControl
	{
#region properties
	protected __Date dSelected;
	protected __Array aSelected;
	public virtual int FirstDayOfWeek{
		get {
			// Returns the low word of the reply; the setter passes the new value in the last
			// argument.
			return (int)(XSharp.Core.Functions.LoWord((uint)(this.SendMessage(0x1010,0,0))));
		}
		set {
			var nValue = value;
			SendMessage(0x100f,0,nValue);
			return;
		}
	}
	public virtual int MaxSelCount{
		get {
			return SendMessage((uint)MCM.GETMAXSELCOUNT,0,0);
		}
		set {
			var nValue = (int)value;
			SendMessage((uint)MCM.SETMAXSELCOUNT,nValue,0);
			return;
		}
	}
	unsafe public virtual cDimension MinReqSize{
		get {
			unsafe {
				VO._winRECT pRectStruct;
				// The control fills a rectangle on the stack, and its right and bottom fields are
				// passed to cDimension.
				this.SendMessage(0x1009,0,(int)(&pRectStruct));
				return new cDimension(pRectStruct.right,pRectStruct.bottom);
			}
		}
	}
	public virtual int MonthDelta{
		get {
			return SendMessage((uint)MCM.GETMONTHDELTA,0,0);
		}
		set {
			var nValue = (int)value;
			SendMessage((uint)MCM.SETMONTHDELTA,nValue,0);
			return;
		}
	}
	unsafe public virtual __Date SelectedDate{
		get {
			unsafe {
				VO._WINSYSTEMTIME pSystemTimeStruct;
				// Without a window the getter returns the value cached by Destroy; the setter has
				// no such check and always sends.
				if (this.hWnd == System.IntPtr.Zero)
				{
					return this.dSelected;
				}
				SendMessage((uint)MCM.GETCURSEL,0,(int)(&pSystemTimeStruct));
				return Classmate_Gui.SystemTimeDates.SystemDate2Date(&pSystemTimeStruct);
			}
		}
		set {
			unsafe {
				var dValue = value;
				VO._WINSYSTEMTIME pSystemTimeStruct;
				Classmate_Gui.SystemTimeDates.Date2SystemDate(dValue,&pSystemTimeStruct);
				SendMessage((uint)MCM.SETCURSEL,0,(int)(&pSystemTimeStruct));
			}
			return;
		}
	}
	unsafe public virtual __Date Today{
		get {
			unsafe {
				VO._WINSYSTEMTIME pSystemTimeStruct;
				SendMessage((uint)MCM.GETTODAY,0,(int)(&pSystemTimeStruct));
				return Classmate_Gui.SystemTimeDates.SystemDate2Date(&pSystemTimeStruct);
			}
		}
		set {
			unsafe {
				var dValue = value;
				VO._WINSYSTEMTIME pSystemTimeStruct;
				Classmate_Gui.SystemTimeDates.Date2SystemDate(dValue,&pSystemTimeStruct);
				SendMessage((uint)MCM.SETTODAY,0,(int)(&pSystemTimeStruct));
			}
			return;
		}
	}
#endregion
	public override int _ProcessNotifyMsg(cControlNotifyEvent oEvent) {
		// A selection notification goes to the parent's OnMonthCalendarDateSelect and its result
		// is returned; other codes go to the base.
		if (oEvent.NotifyCode == unchecked((uint)MCN.SELECT))
		{
			return oParent.OnMonthCalendarDateSelect(oEvent);
		}
		return base._ProcessNotifyMsg(oEvent);
	}
	public override bool Destroy() {
		// The selection is read while the handle still exists, before base.Destroy runs.
		if (this.hWnd != System.IntPtr.Zero)
		{
			dSelected = SelectedDate;
			aSelected = Selection;
		}
		return base.Destroy();
	}
	/// <summary>
	/// 0x100b and 0x100a are MCM_GETCOLOR and MCM_SETCOLOR. SetColor returns the previous colour.
	/// </summary>
	public virtual cColor GetColor(int nArea) {
		// The reply is reinterpreted as an unsigned colour value.
		var nColor = (uint)(this.SendMessage(0x100b,nArea,0));
		return new cColor(nColor);
	}
	unsafe public virtual uint HitTest(cPoint oPoint,ref __Date dHitDate) {
		unsafe {
			VO._winMCHITTESTINFO pHTI = default(VO._winMCHITTESTINFO);
			// cbSize must hold the structure size before sending; the st field is converted into
			// dHitDate whatever hit code comes back.
			pHTI.cbSize = (uint)sizeof(VO._winMCHITTESTINFO);
			pHTI.pt.x = oPoint.X;
			pHTI.pt.y = oPoint.Y;
			var nHit = this.SendMessage(0x100e,0,(int)(&pHTI));
			dHitDate = Classmate_Gui.SystemTimeDates.SystemDate2Date(&pHTI.st);
			return (uint)nHit;
		}
	}
	public virtual cColor SetColor(int nArea,cColor oColor) {
		return new cColor(SendMessage(0x100a,nArea,(int)oColor.ColorRef));
	}
	}
}
