// Stand-in for VOWin32APILibrary's kernel32 file calls that Classmate makes.
using System.Runtime.InteropServices;
using XSharp;

namespace VOWin32APILibrary
{
	public static unsafe partial class Functions
	{
		[DllImport("kernel32.dll")] public static extern bool ReadFile(void* hFile, void* lpBuffer, uint nBytes, uint* lpRead, void* lpOverlapped);
		[DllImport("kernel32.dll")] public static extern bool WriteFile(void* hFile, void* lpBuffer, uint nBytes, uint* lpWritten, void* lpOverlapped);
		[DllImport("kernel32.dll")] public static extern uint GetFileSize(void* hFile, uint* lpHigh);
		[DllImport("kernel32.dll", CharSet = CharSet.Ansi)] public static extern bool DeleteFile(__Psz lpFileName);
	}
}
