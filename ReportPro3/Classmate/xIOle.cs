/*
 * Declares eight OLE interfaces for calls into native COM objects through their vtables, each with
 * the IID given in its Guid attribute. InterfaceIsIUnknown places each interface's first method
 * right after the three IUnknown slots. The runtime reaches a method by its position, not its
 * name, so the declared order must match the native layout, and moving, adding or dropping a
 * method in the middle shifts every call after it. PreserveSig returns the native result as is
 * instead of throwing on a failure code, so callers must check it. Arguments are raw pointers, so
 * callers need unsafe code and manage the memory those pointers refer to.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Classmate
{
	// OLE interfaces that only ReportPro's control (021) implements; slot by slot in vtable order,
	// every method returning its HRESULT.
	[ComImport]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[Guid("00000126-0000-0000-C000-000000000046")]
	public unsafe interface xIRunnableObject
	{
		[MethodImpl(MethodImplOptions.PreserveSig)] int GetRunningClass(void* pClsid);
		[MethodImpl(MethodImplOptions.PreserveSig)] int Run(void* pBindCtx);
		[MethodImpl(MethodImplOptions.PreserveSig)] bool IsRunning();
		[MethodImpl(MethodImplOptions.PreserveSig)] int LockRunning(bool fLock, bool fLastUnlockCloses);
		[MethodImpl(MethodImplOptions.PreserveSig)] int SetContainedObject(bool fContained);
	}

	[ComImport]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[Guid("B196B283-BAB4-101A-B69C-00AA00341D07")]
	public unsafe interface xIProvideClassInfo
	{
		[MethodImpl(MethodImplOptions.PreserveSig)] int GetClassInfo(void** ppTI);
	}

	[ComImport]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[Guid("B196B285-BAB4-101A-B69C-00AA00341D07")]
	public unsafe interface xIEnumConnectionPoints
	{
		/// <summary>
		/// The method is reached by its slot, so the name NextItem serves for the enumerator's
		/// first method: pResult receives up to nCount items and *pReturned how many came back.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig)] int NextItem(uint nCount, void* pResult, uint* pReturned);
		[MethodImpl(MethodImplOptions.PreserveSig)] int Skip(uint nSkip);
		[MethodImpl(MethodImplOptions.PreserveSig)] int Reset();
		[MethodImpl(MethodImplOptions.PreserveSig)] int Clone(void** pEnum);
	}

	/// <summary>
	/// Only the first two methods are declared. Calls reach a slot by its position, so the later
	/// slots need no declaration as long as nothing calls them.
	/// </summary>
	[ComImport]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[Guid("00000010-0000-0000-C000-000000000046")]
	public unsafe interface xIRunningObjectTable
	{
		[MethodImpl(MethodImplOptions.PreserveSig)] int Register(uint grfFlags, void* pUnkObject, void* pmkObjectName, uint* pdwRegister);
		[MethodImpl(MethodImplOptions.PreserveSig)] int Revoke(uint dwRegister);
	}

	[ComImport]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[Guid("00000111-0000-0000-C000-000000000046")]
	public unsafe interface xIOleAdviseHolder
	{
		[MethodImpl(MethodImplOptions.PreserveSig)] int Advise(void* pAdvise, uint* pdwConnection);
		[MethodImpl(MethodImplOptions.PreserveSig)] int Unadvise(uint dwConnection);
		[MethodImpl(MethodImplOptions.PreserveSig)] int EnumAdvise(void** ppenumAdvise);
		[MethodImpl(MethodImplOptions.PreserveSig)] int SendOnRename(void* pmk);
		[MethodImpl(MethodImplOptions.PreserveSig)] int SendOnSave();
		[MethodImpl(MethodImplOptions.PreserveSig)] int SendOnClose();
	}

	[ComImport]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[Guid("B196B28B-BAB4-101A-B69C-00AA00341D07")]
	public unsafe interface xISpecifyPropertyPages
	{
		[MethodImpl(MethodImplOptions.PreserveSig)] int GetPages(void* pPages);
	}

	/// <summary>
	/// GetWindow and ContextSensitiveHelp come first because a ComImport interface gets no vtable
	/// slots from an inherited interface, so the base interface's methods are written out here
	/// ahead of the site's own.
	/// </summary>
	[ComImport]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[Guid("00000119-0000-0000-C000-000000000046")]
	public unsafe interface xIOleInPlaceSite
	{
		[MethodImpl(MethodImplOptions.PreserveSig)] int GetWindow(void** phwnd);
		[MethodImpl(MethodImplOptions.PreserveSig)] int ContextSensitiveHelp(bool fEnterMode);
		[MethodImpl(MethodImplOptions.PreserveSig)] int CanInPlaceActivate();
		[MethodImpl(MethodImplOptions.PreserveSig)] int OnInPlaceActivate();
		[MethodImpl(MethodImplOptions.PreserveSig)] int OnUIActivate();
		[MethodImpl(MethodImplOptions.PreserveSig)] int GetWindowContext(void** ppFrame, void** ppDoc, VO._winRECT* lprcPosRect, VO._winRECT* lprcClipRect, _winOLEINPLACEFRAMEINFO* lpFrameInfo);
		/// <summary>
		/// The SIZE is passed by value, as the native method takes it, not through a pointer.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig)] int Scroll(VO._winSIZE scrollExtent);
		[MethodImpl(MethodImplOptions.PreserveSig)] int OnUIDeactivate(bool fUndoable);
		[MethodImpl(MethodImplOptions.PreserveSig)] int OnInPlaceDeactivate();
		[MethodImpl(MethodImplOptions.PreserveSig)] int DiscardUndoState();
	}

	/// <summary>
	/// ParseDisplayName is likewise the inherited first slot, written out ahead of the container's
	/// own two methods.
	/// </summary>
	[ComImport]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[Guid("0000011B-0000-0000-C000-000000000046")]
	public unsafe interface xIOleContainer
	{
		[MethodImpl(MethodImplOptions.PreserveSig)] int ParseDisplayName(void* pbc, void* pszDisplayName, uint* pchEaten, void** ppmkOut);
		[MethodImpl(MethodImplOptions.PreserveSig)] int EnumObjects(uint grfFlags, void** ppenum);
		[MethodImpl(MethodImplOptions.PreserveSig)] int LockContainer(bool fLock);
	}
}
