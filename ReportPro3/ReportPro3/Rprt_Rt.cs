/*
 * Declares COM interop views of a report runtime: a dispatch interface that loads a report, a
 * class-factory interface that creates instances and locks the server, and a dispatch interface
 * for report start and end events. Every method takes raw pointers, so callers need an unsafe
 * context.
 */
namespace ReportPro3 {
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;
    
    
    [ComImportAttribute()]
    [GuidAttribute("7610b482-be49-11d0-877e-00609726a5ce")]
    [InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IRpRuntime {
        
        [DispIdAttribute(100)]
        unsafe int LoadReport(void* pFile, bool* bResult);
    }
    
    [ComImportAttribute()]
    [GuidAttribute("7610b480-be49-11d0-877e-00609726a5ce")]
    [InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IRpRuntimeCF {
        /// <summary>
        /// PreserveSig returns the HRESULT as the int rather than throwing it as an exception.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.PreserveSig)]
        unsafe int CreateInstance(void* pUnkOuter, void* riid, void** ppvObject);
        
        [MethodImplAttribute(MethodImplOptions.PreserveSig)]
        int LockServer(bool fLock);
    }
    
    [ComImportAttribute()]
    [GuidAttribute("7610b483-be49-11d0-877e-00609726a5ce")]
    [InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IRpRuntimeEvents {
        
        [DispIdAttribute(1)]
        unsafe int OnReportStart(void* pReport);
        
        [DispIdAttribute(2)]
        unsafe int OnReportEnd(void* pReport);
    }
}
