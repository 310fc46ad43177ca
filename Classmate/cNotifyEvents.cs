/*
 * Gives the tree view, tab control and list view key events, the list view column-click event and
 * the slider change event argument-list constructors. Each passes its USUAL arguments unchanged to
 * its base, cControlNotifyEvent or cControlEvent, so these events take their state from the base
 * constructor.
 */
using System;
using XSharp;
using XSharp.Internal;

namespace Classmate
{
	public unsafe partial class cTreeViewKeyEvent : cControlNotifyEvent
	{
		[ClipperCallingConvention(new string[] { })]
		public cTreeViewKeyEvent(params __Usual[] args) : base(args)
		{
		}
	}

	public unsafe partial class cTabControlKeyDownEvent : cControlNotifyEvent
	{
		[ClipperCallingConvention(new string[] { })]
		public cTabControlKeyDownEvent(params __Usual[] args) : base(args)
		{
		}
	}

	public unsafe partial class cListViewKeyEvent : cControlNotifyEvent
	{
		[ClipperCallingConvention(new string[] { })]
		public cListViewKeyEvent(params __Usual[] args) : base(args)
		{
		}
	}

	public unsafe partial class cListViewColumnClickEvent : cControlNotifyEvent
	{
		[ClipperCallingConvention(new string[] { })]
		public cListViewColumnClickEvent(params __Usual[] args) : base(args)
		{
		}
	}

	public unsafe partial class cSliderChangeEvent : cControlEvent
	{
		[ClipperCallingConvention(new string[] { })]
		public cSliderChangeEvent(params __Usual[] args) : base(args)
		{
		}
	}
}
