using System.Runtime.CompilerServices;
using XSharp;
using XSharp.RT;
internal static class Module
{
    /// <summary>
    /// Runs each init procedure when the add-in loads; each part's init function is called here.
    /// </summary>
    internal static void RunInitProcs()
    {
        ReportPro3_UDF.Functions.InitProcess();
        ReportPro3_Compression.Functions.InitializeModule();
    }

}
