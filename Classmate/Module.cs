/*
 * Startup hook that runs one init routine from Classmate_Sql.Functions.
 */
using XSharp;

static class Module 
{
	public static void RunInitProcs() {Classmate_Sql.Functions.b();
	}
}
