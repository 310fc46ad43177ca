/*
 * The data browser key event passes its USUAL arguments unchanged to cKeyEvent, while
 * cGridCellDrawItem's constructor accepts arguments and ignores them.
 */
using System;
using XSharp;
using XSharp.Internal;

namespace Classmate
{
	public unsafe partial class cDataBrowserKeyEvent : cKeyEvent
	{
		[ClipperCallingConvention(new string[] { })]
		public cDataBrowserKeyEvent(params __Usual[] args) : base(args)
		{
		}
	}

	public unsafe partial class cGridCellDrawItem
	{
		[ClipperCallingConvention(new string[] { })]
		public cGridCellDrawItem(params __Usual[] args)
		{
		}
	}
}
