/// <summary>
/// RunInitProcs forwards to Classmate_Gui.Functions.ch and does nothing else.
/// </summary>
internal static class Module1
{
	public static void RunInitProcs()
	{
		Classmate_Gui.Functions.ch();
	}
}
