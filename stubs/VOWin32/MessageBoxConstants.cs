// Stand-in for the message-box constants of VOWin32APILibrary that part 015 uses.
namespace VOWin32APILibrary
{
	public static partial class Functions
	{
		public const int MB_YESNO = 4, MB_ICONQUESTION = 32, IDYES = 6;
	}
}
