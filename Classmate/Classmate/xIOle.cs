/*
 * Declares the COM interfaces for OLE embedding, in-place activation, controls, links,
 * persistence, structured storage, view drawing and the rich edit control's OLE hooks, so managed
 * code can call native objects through their vtables. Each interface derives implicitly from
 * IUnknown, so its first three slots are QueryInterface, AddRef and Release, and the declared
 * methods follow in order. The Guid is the interface id used when a COM object is cast to the
 * type. Every structure, string and out pointer travels as a raw pointer, so the caller does all
 * the marshaling and owns the memory.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Classmate
{
	// OLE interfaces the OLE container (002), the window classes (001) and ReportPro's control (021)
	// call through; declared slot by slot in vtable order, every method returning its HRESULT.
	[ComImport]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[Guid("00000112-0000-0000-C000-000000000046")]
	public unsafe interface xIOleObject
	{
		/// <summary>
		/// Reordering, inserting or dropping a method shifts every later slot and calls the wrong
		/// native method; COM calls by position and signature, not by the C# name. PreserveSig
		/// returns the HRESULT as an int instead of throwing, so success codes other than zero
		/// reach the caller unchanged.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig)] int SetClientSite(void* pClientSite);
		/// <summary>
		/// An interface pointer written through a void** comes back with a reference already added,
		/// which the caller must release.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig)] int GetClientSite(void** pClientSite);
		[MethodImpl(MethodImplOptions.PreserveSig)] int SetHostNames(void* pContainerApp, void* pContainerObj);
		[MethodImpl(MethodImplOptions.PreserveSig)] int Close(uint dwSaveOption);
		[MethodImpl(MethodImplOptions.PreserveSig)] int SetMoniker(uint dwWhichMoniker, void* pMnk);
		[MethodImpl(MethodImplOptions.PreserveSig)] int GetMoniker(uint dwAssign, uint dwWhichMoniker, void** pMnk);
		[MethodImpl(MethodImplOptions.PreserveSig)] int InitFromData(void* pDataObject, bool lCreation, uint dwReserved);
		[MethodImpl(MethodImplOptions.PreserveSig)] int GetClipboardData(uint dwReserved, void** pDataObject);
		/// <summary>
		/// iVerb is signed because OLE's predefined verbs are negative, while the object's own
		/// verbs count up from zero.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig)] int DoVerb(int iVerb, void* pMsg, void* pActiveSite, int lIndex, void* hWndParent, void* pPosRect);
		[MethodImpl(MethodImplOptions.PreserveSig)] int EnumVerbs(void** pEnumOleVerbs);
		[MethodImpl(MethodImplOptions.PreserveSig)] int Update();
		/// <summary>
		/// Returns S_FALSE, a success code, when the object is stale, so a caller that only tests
		/// for failure will treat a stale object as current.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig)] int IsUpToDate();
		[MethodImpl(MethodImplOptions.PreserveSig)] int GetUserClassID(void* pClassID);
		/// <summary>
		/// The string written through pUserType is allocated by the callee with the COM task
		/// allocator, and the caller must free it.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig)] int GetUserType(uint dwFormOfType, void** pUserType);
		[MethodImpl(MethodImplOptions.PreserveSig)] int SetExtent(uint dwDrawAspect, void* pSize);
		[MethodImpl(MethodImplOptions.PreserveSig)] int GetExtent(uint dwDrawAspect, void* pSize);
		/// <summary>
		/// The cookie written to dwConnection is the value Unadvise later takes to remove the same
		/// sink.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig)] int Advise(void* pAdvSink, uint* dwConnection);
		[MethodImpl(MethodImplOptions.PreserveSig)] int Unadvise(uint dwConnection);
		[MethodImpl(MethodImplOptions.PreserveSig)] int EnumAdvise(void** pEnumAdvise);
		[MethodImpl(MethodImplOptions.PreserveSig)] int GetMiscStatus(uint dwAspect, uint* dwStatus);
		[MethodImpl(MethodImplOptions.PreserveSig)] int SetColorScheme(void* pLogPal);
	}

	[ComImport]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[Guid("00000118-0000-0000-C000-000000000046")]
	public unsafe interface xIOleClientSite
	{
		[MethodImpl(MethodImplOptions.PreserveSig)] int SaveObject();
		/// <summary>
		/// Same parameter layout as the object's GetMoniker, but here the site supplies the
		/// moniker.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig)] int GetMoniker(uint dwAssign, uint dwWhichMoniker, void** pMnk);
		[MethodImpl(MethodImplOptions.PreserveSig)] int GetContainer(void** pContainer);
		[MethodImpl(MethodImplOptions.PreserveSig)] int ShowObject();
		[MethodImpl(MethodImplOptions.PreserveSig)] int OnShowWindow(bool lShow);
		[MethodImpl(MethodImplOptions.PreserveSig)] int RequestNewObjectLayout();
	}

	[ComImport]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[Guid("00000113-0000-0000-C000-000000000046")]
	public unsafe interface xIOleInPlaceObject
	{
		/// <summary>
		/// GetWindow and ContextSensitiveHelp are redeclared at the top because a ComImport
		/// interface does not inherit its base's slots; this pair must fill the first two slots
		/// after IUnknown.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig)] int GetWindow(void** hwnd);
		[MethodImpl(MethodImplOptions.PreserveSig)] int ContextSensitiveHelp(bool lEnterMode);
		[MethodImpl(MethodImplOptions.PreserveSig)] int InPlaceDeactivate();
		[MethodImpl(MethodImplOptions.PreserveSig)] int UIDeactivate();
		[MethodImpl(MethodImplOptions.PreserveSig)] int SetObjectRects(void* pPosRect, void* pClipRect);
		[MethodImpl(MethodImplOptions.PreserveSig)] int ReactivateAndUndo();
	}

	[ComImport]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[Guid("00000117-0000-0000-C000-000000000046")]
	public unsafe interface xIOleInPlaceActiveObject
	{
		[MethodImpl(MethodImplOptions.PreserveSig)] int GetWindow(void** hwnd);
		[MethodImpl(MethodImplOptions.PreserveSig)] int ContextSensitiveHelp(bool lEnterMode);
		[MethodImpl(MethodImplOptions.PreserveSig)] int TranslateAccelerator(void* pMsg);
		[MethodImpl(MethodImplOptions.PreserveSig)] int OnFrameWindowActivate(bool lActivate);
		[MethodImpl(MethodImplOptions.PreserveSig)] int OnDocWindowActivate(bool lActivate);
		[MethodImpl(MethodImplOptions.PreserveSig)] int ResizeBorder(void* pBorder, void* pUIWindow, bool lFrameWindow);
		[MethodImpl(MethodImplOptions.PreserveSig)] int EnableModeless(bool lEnable);
	}

	[ComImport]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[Guid("00000115-0000-0000-C000-000000000046")]
	public unsafe interface xIOleInPlaceUIWindow
	{
		/// <summary>
		/// Same two leading slots as the in-place object, for the same reason.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig)] int GetWindow(void** hwnd);
		[MethodImpl(MethodImplOptions.PreserveSig)] int ContextSensitiveHelp(bool lEnterMode);
		[MethodImpl(MethodImplOptions.PreserveSig)] int GetBorder(void* pRectBorder);
		[MethodImpl(MethodImplOptions.PreserveSig)] int RequestBorderSpace(void* pBorderWidths);
		[MethodImpl(MethodImplOptions.PreserveSig)] int SetBorderSpace(void* pBorderWidths);
		[MethodImpl(MethodImplOptions.PreserveSig)] int SetActiveObject(void* pActiveObject, void* pszObjName);
	}

	[ComImport]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[Guid("00000116-0000-0000-C000-000000000046")]
	public unsafe interface xIOleInPlaceFrame
	{
		/// <summary>
		/// Repeats the UI window's six methods in the same order before its own, since the frame's
		/// vtable extends that one.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig)] int GetWindow(void** hwnd);
		[MethodImpl(MethodImplOptions.PreserveSig)] int ContextSensitiveHelp(bool lEnterMode);
		[MethodImpl(MethodImplOptions.PreserveSig)] int GetBorder(void* pRectBorder);
		[MethodImpl(MethodImplOptions.PreserveSig)] int RequestBorderSpace(void* pBorderWidths);
		[MethodImpl(MethodImplOptions.PreserveSig)] int SetBorderSpace(void* pBorderWidths);
		[MethodImpl(MethodImplOptions.PreserveSig)] int SetActiveObject(void* pActiveObject, void* pszObjName);
		[MethodImpl(MethodImplOptions.PreserveSig)] int InsertMenus(void* hmenuShared, void* pMenuWidths);
		[MethodImpl(MethodImplOptions.PreserveSig)] int SetMenu(void* hmenuShared, void* holemenu, void* hwndActiveObject);
		[MethodImpl(MethodImplOptions.PreserveSig)] int RemoveMenus(void* hmenuShared);
		[MethodImpl(MethodImplOptions.PreserveSig)] int SetStatusText(void* pszStatusText);
		[MethodImpl(MethodImplOptions.PreserveSig)] int EnableModeless(bool lEnable);
		/// <summary>
		/// wID is 16 bits to match the WORD the native method takes.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig)] int TranslateAccelerator(void* pMsg, ushort wID);
	}

	[ComImport]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[Guid("B196B288-BAB4-101A-B69C-00AA00341D07")]
	public unsafe interface xIOleControl
	{
		[MethodImpl(MethodImplOptions.PreserveSig)] int GetControlInfo(void* pCI);
		[MethodImpl(MethodImplOptions.PreserveSig)] int OnMnemonic(void* pMsg);
		[MethodImpl(MethodImplOptions.PreserveSig)] int OnAmbientPropertyChange(uint nDispID);
		[MethodImpl(MethodImplOptions.PreserveSig)] int FreezeEvents(bool lFreeze);
	}

	[ComImport]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[Guid("B196B289-BAB4-101A-B69C-00AA00341D07")]
	public unsafe interface xIOleControlSite
	{
		[MethodImpl(MethodImplOptions.PreserveSig)] int OnControlInfoChanged();
		[MethodImpl(MethodImplOptions.PreserveSig)] int LockInPlaceActive(bool lLock);
		[MethodImpl(MethodImplOptions.PreserveSig)] int GetExtendedControl(void** pDisp);
		/// <summary>
		/// dwFlags selects the direction of the conversion between HIMETRIC and container units,
		/// and so decides which point is read and which is written.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig)] int TransformCoords(void* pPtlHimetric, void* pPtfContainer, uint dwFlags);
		[MethodImpl(MethodImplOptions.PreserveSig)] int TranslateAccelerator(void* pMsg, uint grfModifiers);
		[MethodImpl(MethodImplOptions.PreserveSig)] int OnFocus(bool lGotFocus);
		[MethodImpl(MethodImplOptions.PreserveSig)] int ShowPropertyFrame();
	}

	[ComImport]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[Guid("0000011D-0000-0000-C000-000000000046")]
	public unsafe interface xIOleLink
	{
		[MethodImpl(MethodImplOptions.PreserveSig)] int SetUpdateOptions(uint dwUpdateOpt);
		[MethodImpl(MethodImplOptions.PreserveSig)] int GetUpdateOptions(uint* pdwUpdateOpt);
		[MethodImpl(MethodImplOptions.PreserveSig)] int SetSourceMoniker(void* pmk, void* rclsid);
		[MethodImpl(MethodImplOptions.PreserveSig)] int GetSourceMoniker(void** ppmk);
		[MethodImpl(MethodImplOptions.PreserveSig)] int SetSourceDisplayName(void* pszStatusText);
		[MethodImpl(MethodImplOptions.PreserveSig)] int GetSourceDisplayName(void** ppszDisplayName);
		[MethodImpl(MethodImplOptions.PreserveSig)] int BindToSource(uint bindflags, void* pbc);
		[MethodImpl(MethodImplOptions.PreserveSig)] int BindIfRunning();
		[MethodImpl(MethodImplOptions.PreserveSig)] int GetBoundSource(void** ppunk);
		[MethodImpl(MethodImplOptions.PreserveSig)] int UnbindSource();
		[MethodImpl(MethodImplOptions.PreserveSig)] int Update(void* pbc);
	}

	[ComImport]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[Guid("0000010C-0000-0000-C000-000000000046")]
	public unsafe interface xIPersist
	{
		[MethodImpl(MethodImplOptions.PreserveSig)] int GetClassID(void* pClassID);
	}

	[ComImport]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[Guid("0000010A-0000-0000-C000-000000000046")]
	public unsafe interface xIPersistStorage
	{
		/// <summary>
		/// The IPersistStorage_ prefixes mean nothing to COM, which calls by slot: GetClassID from
		/// the IPersist base comes first, redeclared here, and the rest keep the native order.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig)] int GetClassID(void* pClassID);
		[MethodImpl(MethodImplOptions.PreserveSig)] int IPersistStorage_IsDirty();
		[MethodImpl(MethodImplOptions.PreserveSig)] int IPersistStorage_InitNew(void* pStg);
		[MethodImpl(MethodImplOptions.PreserveSig)] int IPersistStorage_Load(void* pStg);
		[MethodImpl(MethodImplOptions.PreserveSig)] int IPersistStorage_Save(void* pStg, bool lSameAsLoad);
		[MethodImpl(MethodImplOptions.PreserveSig)] int IPersistStorage_SaveCompleted(void* pStgNew);
		[MethodImpl(MethodImplOptions.PreserveSig)] int IPersistStorage_HandsOffStorage();
	}

	[ComImport]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[Guid("00000109-0000-0000-C000-000000000046")]
	public unsafe interface xIPersistStream
	{
		/// <summary>
		/// Same layout rule as the storage interface: the base GetClassID is redeclared first, and
		/// the prefixed methods follow in native order.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig)] int GetClassID(void* pClassID);
		[MethodImpl(MethodImplOptions.PreserveSig)] int IPersistStream_IsDirty();
		[MethodImpl(MethodImplOptions.PreserveSig)] int IPersistStream_Load(void* pStm);
		[MethodImpl(MethodImplOptions.PreserveSig)] int IPersistStream_Save(void* pStm, bool lClearDirty);
		/// <summary>
		/// pcbSize receives a 64-bit byte count.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig)] int IPersistStream_GetSizeMax(void* pcbSize);
	}

	[ComImport]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[Guid("0000000B-0000-0000-C000-000000000046")]
	public unsafe interface xIStorage
	{
		/// <summary>
		/// Element names are wide strings passed as raw pointers, and the reserved arguments must
		/// be zero or null.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig)] int CreateStream(void* pwcsName, uint grfMode, uint reserved1, uint reserved2, void** ppstm);
		[MethodImpl(MethodImplOptions.PreserveSig)] int OpenStream(void* pwcsName, void* reserved1, uint grfMode, uint reserved2, void** ppstm);
		[MethodImpl(MethodImplOptions.PreserveSig)] int CreateStorage(void* pwcsName, uint grfMode, uint reserved1, uint reserved2, void** ppstg);
		[MethodImpl(MethodImplOptions.PreserveSig)] int OpenStorage(void* pwcsName, void* pstgPriority, uint grfMode, void* snbExclude, uint reserved, void** ppstg);
		[MethodImpl(MethodImplOptions.PreserveSig)] int CopyTo(uint ciidExclude, void* rgiidExclude, void* snbExclude, void* pstgDest);
		[MethodImpl(MethodImplOptions.PreserveSig)] int MoveElementTo(void* pwcsName, void* pstgDest, void* pwcsNewName, uint grfFlags);
		[MethodImpl(MethodImplOptions.PreserveSig)] int Commit(uint grfCommitFlags);
		[MethodImpl(MethodImplOptions.PreserveSig)] int Revert();
		[MethodImpl(MethodImplOptions.PreserveSig)] int EnumElements(uint reserved1, void* reserved2, uint reserved3, void** ppenum);
		[MethodImpl(MethodImplOptions.PreserveSig)] int DestroyElement(void* pwcsName);
		[MethodImpl(MethodImplOptions.PreserveSig)] int RenameElement(void* pwcsOldName, void* pwcsNewName);
		[MethodImpl(MethodImplOptions.PreserveSig)] int SetElementTimes(void* pwcsName, void* pctime, void* patime, void* pmtime);
		[MethodImpl(MethodImplOptions.PreserveSig)] int SetClass(void* clsid);
		[MethodImpl(MethodImplOptions.PreserveSig)] int SetStateBits(uint grfStateBits, uint grfMask);
		[MethodImpl(MethodImplOptions.PreserveSig)] int Stat(void* pstatstg, uint grfStatFlag);
	}

	[ComImport]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[Guid("0000000C-0000-0000-C000-000000000046")]
	public unsafe interface xIStream
	{
		/// <summary>
		/// Read and Write come first because the stream vtable begins with the sequential stream
		/// methods. Fewer bytes than cb may be moved, and the number actually moved is written to
		/// the out pointer when one is given.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig)] int Read(void* pv, uint cb, uint* pcbRead);
		[MethodImpl(MethodImplOptions.PreserveSig)] int Write(void* pv, uint cb, uint* pcbWritten);
		/// <summary>
		/// dlibMove is signed so a seek can go backwards from the current position or from the end;
		/// the new absolute position comes back unsigned.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig)] int Seek(long dlibMove, uint dwOrigin, ulong* plibNewPosition);
		[MethodImpl(MethodImplOptions.PreserveSig)] int SetSize(ulong libNewSize);
		[MethodImpl(MethodImplOptions.PreserveSig)] int CopyTo(void* pstm, ulong cb, ulong* pcbRead, ulong* pcbWritten);
		[MethodImpl(MethodImplOptions.PreserveSig)] int Commit(uint grfCommitFlags);
		[MethodImpl(MethodImplOptions.PreserveSig)] int Revert();
		[MethodImpl(MethodImplOptions.PreserveSig)] int LockRegion(ulong libOffset, ulong cb, uint dwLockType);
		[MethodImpl(MethodImplOptions.PreserveSig)] int UnlockRegion(ulong libOffset, ulong cb, uint dwLockType);
		[MethodImpl(MethodImplOptions.PreserveSig)] int Stat(void* pstatstg, uint grfStatFlag);
		[MethodImpl(MethodImplOptions.PreserveSig)] int Clone(void** ppstm);
	}

	[ComImport]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[Guid("00000127-0000-0000-C000-000000000046")]
	public unsafe interface xIViewObject2
	{
		/// <summary>
		/// pfnContinue may be null, in which case drawing runs to completion without being offered
		/// a chance to stop.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig)] int Draw(uint dwAspect, int lindex, void* pvAspect, void* ptd, void* hdcTargetDev, void* hdcDraw, void* lprcBounds, void* lprcWBounds, void* pfnContinue, uint dwContinue);
		[MethodImpl(MethodImplOptions.PreserveSig)] int GetColorSet(uint dwAspect, int lindex, void* pvAspect, void* ptd, void* hicTargetDev, VO._winLOGPALETTE** ppColorSet);
		/// <summary>
		/// The cookie written to pdwFreeze is the value Unfreeze takes to release the same freeze.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig)] int Freeze(uint dwAspect, int lindex, void* pvAspect, uint* pdwFreeze);
		[MethodImpl(MethodImplOptions.PreserveSig)] int Unfreeze(uint dwFreeze);
		[MethodImpl(MethodImplOptions.PreserveSig)] int SetAdvise(uint aspects, uint advf, void* pAdvSink);
		[MethodImpl(MethodImplOptions.PreserveSig)] int GetAdvise(uint* pAspects, uint* pAdvf, void** ppAdvSink);
		/// <summary>
		/// GetExtent is the one method the second view interface adds; the six before it keep the
		/// first view interface's slots in order.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig)] int GetExtent(uint dwDrawAspect, int lindex, void* ptd, void* lpsizel);
	}

	[ComImport]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[Guid("00020D00-0000-0000-C000-000000000046")]
	public unsafe interface xIRichEditOle
	{
		[MethodImpl(MethodImplOptions.PreserveSig)] int GetClientSite(void** lplpolesite);
		/// <summary>
		/// GetObjectCount and GetLinkCount return the count itself in the int, not an HRESULT, so
		/// it must not be tested as a status.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig)] int GetObjectCount();
		[MethodImpl(MethodImplOptions.PreserveSig)] int GetLinkCount();
		/// <summary>
		/// lpreobject points to a REOBJECT whose size member the caller sets first, and dwFlags
		/// chooses which of its interface pointers are filled in.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig)] int GetObject(int iob, void* lpreobject, uint dwFlags);
		[MethodImpl(MethodImplOptions.PreserveSig)] int InsertObject(void* lpreobject);
		[MethodImpl(MethodImplOptions.PreserveSig)] int ConvertObject(int iob, void* rclsidNew, void* lpstrUserTypeNew);
		[MethodImpl(MethodImplOptions.PreserveSig)] int ActivateAs(void* rclsid, void* rclsidAs);
		[MethodImpl(MethodImplOptions.PreserveSig)] int SetHostNames(void* lpstrContainerApp, void* lpstrContainerObj);
		[MethodImpl(MethodImplOptions.PreserveSig)] int SetLinkAvailable(int iob, bool fAvailable);
		[MethodImpl(MethodImplOptions.PreserveSig)] int SetDvaspect(int iob, uint dvaspect);
		[MethodImpl(MethodImplOptions.PreserveSig)] int HandsOffStorage(int iob);
		[MethodImpl(MethodImplOptions.PreserveSig)] int SaveCompleted(int iob, void* lpstg);
		[MethodImpl(MethodImplOptions.PreserveSig)] int InPlaceDeactivate();
		[MethodImpl(MethodImplOptions.PreserveSig)] int ContextSensitiveHelp(bool fEnterMode);
		[MethodImpl(MethodImplOptions.PreserveSig)] int GetClipboardData(void* lpchrg, uint reco, void** lplpdataobj);
		[MethodImpl(MethodImplOptions.PreserveSig)] int ImportDataObject(void* lpdataobj, ushort cf, void* hMetaPict);
	}

	[ComImport]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[Guid("00020D03-0000-0000-C000-000000000046")]
	public unsafe interface xIRichEditOleCallback
	{
		/// <summary>
		/// Returns a fresh storage through lplpstg, whose reference passes to the receiver.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig)] int GetNewStorage(void** lplpstg);
		[MethodImpl(MethodImplOptions.PreserveSig)] int GetInPlaceContext(void** lplpFrame, void** lplpDoc, void* lpFrameInfo);
		[MethodImpl(MethodImplOptions.PreserveSig)] int ShowContainerUI(bool fShow);
		[MethodImpl(MethodImplOptions.PreserveSig)] int QueryInsertObject(void* lpclsid, void* lpstg, int cp);
		[MethodImpl(MethodImplOptions.PreserveSig)] int DeleteObject(void* lpoleobj);
		/// <summary>
		/// lpcfFormat is both in and out, carrying the proposed clipboard format in and the
		/// accepted one back. With fReally false the call is only a query; with it true, the data
		/// is about to be taken.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig)] int QueryAcceptData(void* lpdataobj, ushort* lpcfFormat, uint reco, bool fReally, void* hMetaPict);
		[MethodImpl(MethodImplOptions.PreserveSig)] int ContextSensitiveHelp(bool fEnterMode);
		[MethodImpl(MethodImplOptions.PreserveSig)] int GetClipboardData(void* lpchrg, uint reco, void** lplpdataobj);
		/// <summary>
		/// pdwEffect carries the proposed drop effect in and the allowed effect back out; fDrag
		/// says whether the query comes during a drag.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig)] int GetDragDropEffect(bool fDrag, uint grfKeyState, uint* pdwEffect);
		[MethodImpl(MethodImplOptions.PreserveSig)] int GetContextMenu(ushort seltype, void* lpoleobj, void* lpchrg, void** lphmenu);
	}

	[ComImport]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[Guid("00000103-0000-0000-C000-000000000046")]
	public unsafe interface xIEnumFORMATETC
	{
		/// <summary>
		/// rgelt must have room for celt FORMATETC entries. S_FALSE means fewer were returned, and
		/// pceltFetched may be null only when celt is 1.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig)] int Next(uint celt, void* rgelt, uint* pceltFetched);
		[MethodImpl(MethodImplOptions.PreserveSig)] int Skip(uint celt);
		[MethodImpl(MethodImplOptions.PreserveSig)] int Reset();
		[MethodImpl(MethodImplOptions.PreserveSig)] int Clone(void** ppenum);
	}
}
