/*
 * Declares managed views of standard OLE and COM interfaces, so code can call native objects
 * through their raw vtables. The covered areas are advise sinks, bind contexts, class factories,
 * connection points, data objects, IDispatch, drag and drop, enumerators and the task allocator.
 * Most pointer arguments are untyped void*, so callers need unsafe code and must allocate or pin
 * the GUID, FORMATETC, STGMEDIUM and similar structures themselves. Every method is marked
 * PreserveSig, so int results are raw HRESULTs, and a failure comes back as a return code instead
 * of an exception. Each interface is IUnknown-based, so the runtime maps methods to vtable slots
 * in declaration order after QueryInterface, AddRef and Release.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Classmate
{
	#region xIAdviseSink - iface
	[ComImport]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[Guid("0000010F-0000-0000-C000-000000000046")]
	public interface xIAdviseSink
	{
		/// <summary>
		/// These sink methods return void natively, and PreserveSig keeps the runtime from
		/// expecting an HRESULT, so a managed sink has no way to report failure.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig)]
		unsafe void OnDataChange(void *pFormatetc, void *pStgmed);
		[MethodImpl(MethodImplOptions.PreserveSig)]
		void OnViewChange([In]uint dwAspect, [In]int lindex);
		[MethodImpl(MethodImplOptions.PreserveSig)]
		unsafe void OnRename(void *pmk);
		[MethodImpl(MethodImplOptions.PreserveSig)]
		void OnSave();
		[MethodImpl(MethodImplOptions.PreserveSig)]
		void OnClose();
	}
	#endregion

	#region xIAdviseSink2 - iface
	/// <summary>
	/// This declaration uses its own Guid, distinct from xIDataAdviseHolder below, so each IID is
	/// tied to one method layout.
	/// </summary>
	[ComImport]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[Guid("00000125-0000-0000-C000-000000000046")]
	public interface xIAdviseSink2
	{
		/// <summary>
		/// The five IAdviseSink methods are declared again first because a ComImport interface does
		/// not take on a base interface's vtable slots; OnLinkSrcChange has to stay sixth.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig)]
		unsafe void OnDataChange(void *pFormatetc, void *pStgmed);
		[MethodImpl(MethodImplOptions.PreserveSig)]
		void OnViewChange([In]uint dwAspect, [In]int lindex);
		[MethodImpl(MethodImplOptions.PreserveSig)]
		unsafe void OnRename(void *pmk);
		[MethodImpl(MethodImplOptions.PreserveSig)]
		void OnSave();
		[MethodImpl(MethodImplOptions.PreserveSig)]
		void OnClose();
		[MethodImpl(MethodImplOptions.PreserveSig)]
		unsafe void OnLinkSrcChange(void *pmk);
	}
	#endregion

	#region IBindCtx - iface
	[ComImport]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[Guid("0000000E-0000-0000-C000-000000000046")]
	public interface xIBindCtx
	{
		/// <summary>
		/// Each void** output receives an interface pointer that the caller owns and must later
		/// Release.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig)]
		unsafe int RegisterObjectBound(void *punk);
		[MethodImpl(MethodImplOptions.PreserveSig)]
		unsafe int RevokeObjectBound(void *punk);
		[MethodImpl(MethodImplOptions.PreserveSig)]
		int ReleaseBoundObjects();
		[MethodImpl(MethodImplOptions.PreserveSig)]
		unsafe int SetBindOptions(void *pbindopts);
		[MethodImpl(MethodImplOptions.PreserveSig)]
		unsafe int GetBindOptions(void *pbindopts);
		[MethodImpl(MethodImplOptions.PreserveSig)]
		unsafe int GetRunningObjectTable(void **pprot);
		[MethodImpl(MethodImplOptions.PreserveSig)]
		unsafe int RegisterObjectParam(void *pszKey, void *punk);
		/// <summary>
		/// Object params are keyed by a string pointer: GetObjectParam finds what
		/// RegisterObjectParam stored under the same key, and RevokeObjectParam removes it.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig)]
		unsafe int GetObjectParam(void *pszKey, void **punk);
		[MethodImpl(MethodImplOptions.PreserveSig)]
		unsafe int EnumObjectParam(void **ppenum);
		[MethodImpl(MethodImplOptions.PreserveSig)]
		unsafe int RevokeObjectParam(void *pszKey);
	}
	#endregion

	#region xIClassFactory
	[ComImport]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[Guid("00000001-0000-0000-C000-000000000046")]
	public interface xIClassFactory
	{
		/// <summary>
		/// riid points to a GUID, the new object is written into *ppvObject, and pUnkOuter is null
		/// unless the object is aggregated.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig)]
		unsafe int CreateInstance(void *pUnkOuter, void *riid, void **ppvObject);
		/// <summary>
		/// LockServer(true) keeps the server loaded until a matching LockServer(false).
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig)]
		int LockServer(bool fLock);
	}
	#endregion

	#region xIClassFactory2
	/// <summary>
	/// Unmanaged C++ interface, exposed to .net
	/// </summary>
	[ComImport]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[Guid("B196B28F-BAB4-101A-B69C-00AA00341D07")]
	public interface xIClassFactory2
	{
		/// <summary>
		/// The two IClassFactory methods come first again, so the licensing methods fall into the
		/// slots that follow them.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig)]
		unsafe int CreateInstance(void *pUnkOuter, void *riid, void **ppvObject);
		[MethodImpl(MethodImplOptions.PreserveSig)]
		int LockServer(bool fLock);
		[MethodImpl(MethodImplOptions.PreserveSig)]
		unsafe int GetLicInfo(void *pLicInfo);
		[MethodImpl(MethodImplOptions.PreserveSig)]
		unsafe int RequestLicKey(uint dwReserved, void **pbstrKey);
		/// <summary>
		/// bstrKey points to a license key string, such as one returned through RequestLicKey's
		/// pbstrKey.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig)]
		unsafe int CreateInstanceLic(void *pUnkOuter, void *pUnkReserved, void *riid, void *bstrKey, void **ppvObject);
	}
	#endregion

	#region xIConnectionPoint
	/// <summary>
	/// Unmanaged C++ interface, exposed to .net
	/// </summary>
	[ComImport]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[Guid("B196B286-BAB4-101A-B69C-00AA00341D07")]
	public interface xIConnectionPoint
	{
		[MethodImpl(MethodImplOptions.PreserveSig)]
		unsafe int GetConnectionInterface(void *pIID);
		[MethodImpl(MethodImplOptions.PreserveSig)]
		unsafe int GetConnectionPointContainer(void **ppCPC);
		/// <summary>
		/// Advise writes a cookie into *pdwCookie, and Unadvise takes that same value to end the
		/// connection.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig)]
		unsafe int Advise(void *pUnk, uint *pdwCookie);
		[MethodImpl(MethodImplOptions.PreserveSig)]
		int Unadvise(uint pdwCookie);
		[MethodImpl(MethodImplOptions.PreserveSig)]
		unsafe int IEnumConnections(void **ppEnum);
	}
	#endregion

	#region xIConnectionPointContainer
	[ComImport]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[Guid("B196B284-BAB4-101A-B69C-00AA00341D07")]
	public interface xIConnectionPointContainer
	{
		[MethodImpl(MethodImplOptions.PreserveSig)]
		unsafe int EnumConnectionPoints(void **ppEnum);
		/// <summary>
		/// FindConnectionPoint takes riid as a pointer to the outgoing interface's GUID and writes
		/// the matching connection point into *ppCP.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig)]
		unsafe int FindConnectionPoint(void *riid, void **ppCP);
	}
	#endregion

	#region xIDataAdviseHolder
	[ComImport]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[Guid("00000110-0000-0000-C000-000000000046")]
	public interface xIDataAdviseHolder
	{
		/// <summary>
		/// Advise returns a connection number through pdwConnection, which Unadvise later takes;
		/// SendOnDataChange notifies the sinks registered this way.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig)]
		unsafe int Advise(void *pDataObject, void *pFormatetc, uint advf, void *pAdvSink, uint *pdwConnection);
		[MethodImpl(MethodImplOptions.PreserveSig)]
		int Unadvise(uint dwConnection);
		[MethodImpl(MethodImplOptions.PreserveSig)]
		unsafe int EnumAdvise(void **ppenumAdvise);
		[MethodImpl(MethodImplOptions.PreserveSig)]
		unsafe int SendOnDataChange(void *pDataObject, uint dwReserved, uint advf);
	}
	#endregion

	#region xIDataObject
	/// <summary>
	/// Unmanaged C++ interface, exposed to .net
	/// </summary>
	[ComImport]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[Guid("0000010E-0000-0000-C000-000000000046")]
	public interface xIDataObject
	{
		/// <summary>
		/// GetData fills a medium that the caller must release, while GetDataHere writes into
		/// storage that the caller supplies.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig)]
		unsafe int GetData(void *pFormatetc, void *pmedium);
		[MethodImpl(MethodImplOptions.PreserveSig)]
		unsafe int GetDataHere(void *pFormatetc, void *pmedium);
		[MethodImpl(MethodImplOptions.PreserveSig)]
		unsafe int QueryGetData(void *pFormatetc);
		[MethodImpl(MethodImplOptions.PreserveSig)]
		unsafe int GetCanonicalFormatEtc(void *pFormatetcIn, void *pFormatetcOut);
		[MethodImpl(MethodImplOptions.PreserveSig)]
		unsafe int SetData(void *pFormatetc, void *pmedium, bool bRelease);
		[MethodImpl(MethodImplOptions.PreserveSig)]
		unsafe int EnumFormatEtc(uint dwDirection, void **ppEnumFormatetc);
		/// <summary>
		/// DAdvise hands back a connection number, and DUnadvise takes it to remove the advise.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig)]
		unsafe int DAdvise(void *pFormatEtc, uint advf, void *pADvSink, uint *pdwConnection);
		[MethodImpl(MethodImplOptions.PreserveSig)]
		int DUnadvise(uint dwConnection);
		[MethodImpl(MethodImplOptions.PreserveSig)]
		unsafe int EnumDAdvise(void **ppenumAdvise);
	}
	#endregion

	#region xIDispatch
	/// <summary>
	/// Being IUnknown-based, the four IDispatch methods are called directly as vtable slots rather
	/// than through late binding.
	/// </summary>
	[ComImport]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[Guid("00020400-0000-0000-C000-000000000046")]
	public interface xIDispatch
	{
		[MethodImpl(MethodImplOptions.PreserveSig)]
		unsafe int GetTypeInfoCount(int *pnInfo);
		[MethodImpl(MethodImplOptions.PreserveSig)]
		unsafe int GetTypeInfo(uint nInfo, uint nLCID, void **poITypeInfo);
		/// <summary>
		/// GetIDsOfNames maps nNames names at pNames to as many DispIds at pDispID; Invoke then
		/// uses a DispId with wFlags to pick a method call or property access.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig)]
		unsafe int GetIDsOfNames(void *pRefID, void *pNames, uint nNames, uint nLCID, int *pDispID);
		[MethodImpl(MethodImplOptions.PreserveSig)]
		unsafe int Invoke(int nDispID, void *riid, uint nLCID, ushort wFlags, void *sDispParams, void *sVarResult, void *sExcepInfo, uint *pArgErr);
	}
	#endregion

	#region xIDropSource
	/// <summary>
	/// Unmanaged C++ interface, exposed to .net
	/// </summary>
	[ComImport]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[Guid("00000121-0000-0000-C000-000000000046")]
	public interface xIDropSource
	{
		/// <summary>
		/// The return code of QueryContinueDrag tells the drag loop whether to continue, drop or
		/// cancel, and grfKeyState carries the current key and mouse button flags.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig)]
		int QueryContinueDrag(bool fEscapePressed, uint grfKeyState);
		[MethodImpl(MethodImplOptions.PreserveSig)]
		int GiveFeedback(uint dwEffect);
	}
	#endregion

	#region xIDropTarget
	/// <summary>
	/// Unmanaged C++ interface, exposed to .net
	/// </summary>
	[ComImport]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[Guid("00000122-0000-0000-C000-000000000046")]
	public interface xIDropTarget
	{
		/// <summary>
		/// X and Y carry the pointer position, and pdwEffect is in and out: it holds the allowed
		/// effects on entry and the chosen effect on return.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig)]
		unsafe int DragEnter(void* pDataObject, uint grfKeyState, int X, int Y, uint *pdwEffect);
		[MethodImpl(MethodImplOptions.PreserveSig)]
		unsafe int DragOver(uint grfKeyState, int X, int Y, uint *pdwEffect);
		[MethodImpl(MethodImplOptions.PreserveSig)]
		unsafe int DragLeave();
		[MethodImpl(MethodImplOptions.PreserveSig)]
		unsafe int Drop(void *pDataObject, uint grfKeyState, int X, int Y, uint *pdwEffect);
	}
	#endregion

	#region IEnumXXXX
	/// <summary>
	/// Unlike the others here, this interface has no ComImport or Guid, so it names no particular
	/// IID and only describes the Next, Skip, Reset, Clone slot order shared by COM enumerators.
	/// </summary>
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface xIEnumXXXX
	{
		/// <summary>
		/// NextItem asks for nCount items into the buffer at pResult and writes the number actually
		/// fetched to *pReturned, which can be fewer than nCount at the end.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig)]
		unsafe int NextItem(uint nCount, void *pResult, uint *pReturned);
		[MethodImpl(MethodImplOptions.PreserveSig)]
		int Skip(uint nSkip);
		[MethodImpl(MethodImplOptions.PreserveSig)]
		int Reset();
		[MethodImpl(MethodImplOptions.PreserveSig)]
		unsafe int Clone(void **pEnum);
	}
	#endregion

	#region IMalloc
	[ComImport]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[Guid("00000002-0000-0000-C000-000000000046")]
	public interface xIMalloc
	{
		/// <summary>
		/// Alloc returns a raw pointer, not an HRESULT, so PreserveSig passes the value back
		/// unchanged; a null pointer means the allocation failed.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig)]
		unsafe void *Alloc(uint cb);
		[MethodImpl(MethodImplOptions.PreserveSig)]
		unsafe void* Realloc(void* pv, uint cb);
		[MethodImpl(MethodImplOptions.PreserveSig)]
		unsafe void Free(void* pv);
		[MethodImpl(MethodImplOptions.PreserveSig)]
		unsafe uint GetSize(void* pv);
		[MethodImpl(MethodImplOptions.PreserveSig)]
		unsafe short DidAlloc(void* pv);
		[MethodImpl(MethodImplOptions.PreserveSig)]
		void HeapMinimize();
	}
	#endregion
}
