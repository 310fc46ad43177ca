/*
 * Startup procedure whose only step calls Uctovnictvo.Functions.NoOpStepOne at initialization.
 */
#pragma warning disable 1591
#pragma warning disable 162

internal static class Module1
{
    public static void RunInitProcs()
    {
        Uctovnictvo.Functions.NoOpStepOne();
    }
}
