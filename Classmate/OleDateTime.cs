/*
 * Wraps a System.DateTime and exposes it as an X# date, a .NET DateTime, a time-of-day string, a
 * fraction of a day or an OLE Automation double. The date and time setters rebuild dt while
 * keeping the other half. The constructor takes a number, an X# date or a string; any other
 * argument leaves dt at DateTime's default value.
 */
using XSharp;

namespace Classmate
{
	public class OleDateTime
	{
		protected System.DateTime dt;

		public virtual __Date DateVal
		{
			get
			{
				return (__Date)dt;
			}
			set
			{
				__Date n = value;

				System.DateTime dt2 = n.ToDateTime();
				// Only year, month and day are taken from the new date; the current time of day is
				// kept.
				dt = new System.DateTime(dt2.Year, dt2.Month, dt2.Day, dt.Hour, dt.Minute, dt.Second, dt.Millisecond);
			}
		}

		public virtual System.DateTime DateTime
		{
			get
			{
				return dt;
			}
			set
			{
				System.DateTime n = value;
				dt = n;
			}
		}

		public virtual string TimeString
		{
			get
			{
				return dt.TimeOfDay.ToString();
			}
			set
			{
				System.TimeSpan ts = System.TimeSpan.Parse(value);
				// Parsing "14:30:15" gives 14, 30 and 15 while the date part stays; any day
				// component of the parsed span is dropped.
				dt = new System.DateTime(dt.Year, dt.Month, dt.Day, ts.Hours, ts.Minutes, ts.Seconds, ts.Milliseconds);
			}
		}

		public virtual __Float TimeVal
		{
			get
			{
				// 18:00 gives 0.75, the elapsed share of a day.
				return (__Float)dt.TimeOfDay.TotalDays;
			}
			set
			{
				// FromDays(1.25) yields 6:00, because whole days are discarded when only Hours
				// through Milliseconds are copied.
				System.TimeSpan ts = System.TimeSpan.FromDays((double)value);
				dt = new System.DateTime(dt.Year, dt.Month, dt.Day, ts.Hours, ts.Minutes, ts.Seconds, ts.Milliseconds);
			}
		}

		[XSharp.Internal.ClipperCallingConvention(new string[] { "uDate" })]
		public OleDateTime(params __Usual[] args)
		{
			// A missing argument becomes NIL, which matches no branch below.
			__Usual uDate = (args != null ? args.Length : 0) >= 1 ? args[0] : __Usual._NIL;
			if (XSharp.RT.Functions.IsNumeric(uDate))
			{
				// A number is read as an OLE Automation date: days since 30 December 1899, with
				// the fraction as time of day.
				dt = System.DateTime.FromOADate((double)uDate);
			}
			else if (XSharp.RT.Functions.IsDate(uDate))
			{
				dt = ((__Date)uDate).ToDateTime();
			}
			else if (XSharp.RT.Functions.IsString(uDate))
			{
				dt = System.DateTime.Parse((string)uDate);
			}
		}

		public virtual double AsReal8()
		{
			return dt.ToOADate();
		}

		public virtual string AsString()
		{
			return dt.ToString();
		}

		public virtual string ToString(System.IFormatProvider provider)
		{
			return dt.ToString(provider);
		}

		public virtual string ToString(string s, System.IFormatProvider fp)
		{
			return dt.ToString(s, fp);
		}

		public override string ToString()
		{
			return dt.ToString();
		}
	}
}
