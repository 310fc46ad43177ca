using XSharp;
using XSharp.RT;
using System.Windows.Forms;

/// <summary>Run the INIT_EXIT_PROCEDURE procedure blocks which are defined in this app.</summary>
internal static unsafe class Module1
{
    /// <summary>Run all registration procedures.</summary>

    public static void RunInitProcs()
    {
        // Invoked once at application start; ReservedHookOne is the only registration routine run,
        // so any added init procedure must be called here too.
        ReportPro3_ActiveX.Functions.ReservedHookOne();
        return;
    }
}
