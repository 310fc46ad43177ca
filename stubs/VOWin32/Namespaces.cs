// Namespaces of VOWin32APILibrary that Classmate's files import; their members are declared in Functions.
namespace VOWin32APILibrary
{
	public static partial class WinAPI
	{
	}
}

namespace VOWin32APILibrary.Error
{
	internal static class Namespace
	{
	}
}

namespace VOWin32APILibrary.File
{
	internal static class Namespace
	{
	}
}

namespace VOWin32APILibrary.Resource
{
	internal static class Namespace
	{
	}
}
