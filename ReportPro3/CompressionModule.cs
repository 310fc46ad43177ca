/// <summary>
/// Runs the compression module's startup routine, whose body is empty.
/// </summary>
internal static class Module
{
    public static void RunInitProcs()
    {
        ReportPro3_Compression.Functions.InitializeModule();
    }
}
