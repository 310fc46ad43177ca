// Stand-in for VOWin32APILibrary's shell32 ShellExecute declaration (the disabled Excel export of part 007 names it).
using System.Runtime.InteropServices;
using XSharp;

namespace VOWin32APILibrary
{
	public static unsafe partial class Functions
	{
		[DllImport("shell32.dll")] public static extern nint ShellExecute([MarshalAs(UnmanagedType.AsAny)] object hWnd, __Psz lpOperation, __Psz lpFile, nint lpParameters, nint lpDirectory, int nShowCmd);
	}
}
