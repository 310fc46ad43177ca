using System.Runtime.CompilerServices;
using XSharp;
using XSharp.RT;
internal static class Module
{
    /// <summary>
    /// Runs each init procedure when the add-in loads; Functions.InitProcess is the only one called
    /// here.
    /// </summary>
    internal static void RunInitProcs()
    {
        ReportPro3_UDF.Functions.InitProcess();
    }

}
