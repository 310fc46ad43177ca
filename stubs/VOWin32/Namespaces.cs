// Stand-in declarations: the namespaces of VOWin32APILibrary that Classmate's files import; their members are declared in Functions.
namespace VOWin32APILibrary
{
	/// <summary>The rebar and sizing constants the cool bar uses.</summary>
	public static partial class WinAPI
	{
		public const uint RBBIM_STYLE = 0x0001, RBBIM_COLORS = 0x0002, RBBIM_TEXT = 0x0004, RBBIM_IMAGE = 0x0008, RBBIM_CHILD = 0x0010, RBBIM_CHILDSIZE = 0x0020,
			RBBIM_SIZE = 0x0040, RBBIM_BACKGROUND = 0x0080, RBBIM_ID = 0x0100, RBBIM_IDEALSIZE = 0x0200, RBBIM_LPARAM = 0x0400;
		public const uint SIZE_RESTORED = 0, SIZE_MAXIMIZED = 2;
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
