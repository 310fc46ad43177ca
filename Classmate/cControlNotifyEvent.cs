/*
 * Lets a notify event be built from any USUAL argument list, which is passed unchanged to
 * cControlEvent's constructor.
 */
using System;
using XSharp;
using XSharp.Internal;

namespace Classmate
{
	public unsafe partial class cControlNotifyEvent : cControlEvent
	{
		[ClipperCallingConvention(new string[] { })]
		public cControlNotifyEvent(params __Usual[] args) : base(args)
		{
		}
	}
}
