using System.Runtime.CompilerServices;
using System.Runtime.Versioning;
using XSharp;
using XSharp.Core;
using XSharp.RT;
using XSharp.VO;
internal static class Module
{
    /// <summary>
    /// Runs the Init hooks of the base (012) and SQL (004) modules; both have empty bodies.
    /// </summary>
    public static void RunInitProcs()
    {
        Classmate_Base.Functions.Init();
        Classmate_Sql.Functions.b();
    }
}
