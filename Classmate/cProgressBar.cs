/*
 * Wraps a progress bar control, keeping the position clamped inside oRange and passing both to the
 * control by message; Position reads oRange, so Range must be set first.
 */
using System;
using XSharp;
using static VOWin32APILibrary.Functions;
using static Classmate_Function.Functions;

namespace Classmate
{
	public partial class cProgressBar : cControl
	{
		protected uint nPosition;
		protected cRange oRange;

		public virtual int Position
		{
			get
			{
				return (int)nPosition;
			}
			set
			{
				nPosition = (uint)value;
				nPosition = (uint)XSharp.RT.Functions.Min(nPosition, oRange.Max);
				nPosition = (uint)XSharp.RT.Functions.Max(nPosition, oRange.Min);
				SendMessage(PBM_SETPOS, (int)nPosition, 0);
			}
		}

		public virtual cRange Range
		{
			get
			{
				return oRange;
			}
			set
			{
				oRange = value;
				// Common controls 4.70 and later take 32-bit limits; older versions get 16-bit
				// limits packed into one parameter, so the values are truncated to ushort.
				if (CommonControlMajorVersion() > 4 || (CommonControlMajorVersion() == 4 && CommonControlMinorVersion() >= 70))
				{
					SendMessage(PBM_SETRANGE32, value.Min, value.Max);
				}
				else
				{
					SendMessage(PBM_SETRANGE, 0, MAKELPARAM((ushort)value.Min, (ushort)value.Max));
				}
				nPosition = (uint)XSharp.RT.Functions.Min(nPosition, oRange.Max);
				nPosition = (uint)XSharp.RT.Functions.Max(nPosition, oRange.Min);
				Position = (int)nPosition;
			}
		}
	}
}
