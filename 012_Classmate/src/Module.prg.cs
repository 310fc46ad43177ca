using System.Runtime.CompilerServices;
using System.Runtime.Versioning;
using XSharp;
using XSharp.Core;
using XSharp.RT;
using XSharp.VO;
internal static class Module
{
    /// <summary>
    /// Runs the module's Init hook; Init has an empty body.
    /// </summary>
    public static void RunInitProcs()
    {
        Classmate_Base.Functions.Init();
    }
}
