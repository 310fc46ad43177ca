/*
 * Numbers implements this dispatch interface, and its fixed DispIds 1 to 4 let late-bound COM
 * callers invoke each date getter by number.
 */
using System;
using System.Runtime.InteropServices;

namespace Classmate
{
	[ComVisible(true), Guid("D6F88E95-8A27-4ae6-B6DE-0542A0FC7039"), 
		InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface _Numbers
	{
		[DispId(1)]
		int GetDay();
		[DispId(2)]
		int GetMonth();
		[DispId(3)]
		int GetYear();
		[DispId(4)]
		int DayOfYear();
	}
}
