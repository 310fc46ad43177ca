/*
 * Returns the executing assembly's directory with a trailing separator.
 */
using System.IO;
using System.Reflection;

namespace Classmate_Rdd
{
	internal static class AssemblyPaths
	{

		internal static string ModulePath()
		{
			return Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + Path.DirectorySeparatorChar;
		}

	}
}
