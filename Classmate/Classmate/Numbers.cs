/*
 * Returns parts of today's local date to COM clients through the _Numbers dispatch interface.
 */
using System;
using System.Runtime.InteropServices;

namespace Classmate
{
	/// <summary>
	/// ClassInterfaceType.None stops COM from generating a class interface, so clients bind through
	/// _Numbers and its fixed DispIds.
	/// </summary>
	[ComVisible(true), 
	Guid("13FE32AD-4BF8-495f-AB4D-6C61BD463EA4"), 
	ClassInterface(ClassInterfaceType.None),
	ProgId("Tester.Numbers")]
	public class Numbers: _Numbers
	{
		public Numbers()
		{
		}

		public int GetDay() { return DateTime.Today.Day;}
		public int GetMonth() { return DateTime.Today.Month;}
		public int GetYear() { return DateTime.Today.Year;}
		public int DayOfYear() { return DateTime.Now.DayOfYear; }
	}
}
