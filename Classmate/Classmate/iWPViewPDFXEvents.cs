/*
 * Imports a dispatch interface whose one member, DispId 202, receives a page number as
 * OnChangeViewPage.
 */
using System;
using System.Runtime.InteropServices;

namespace Classmate
{
	[ComImport, Guid("00038C83-DE95-4347-9BB3-DEC9C17CC28A"), 
	InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IWPViewPDFXEvents
	{
		[DispId(202)]
		void OnChangeViewPage(int PageNr);
	}
}
