// Stand-in for the VO GUI classes' defines (VOGUIClasses: message-box types and replies, show states) and the VOSystemClasses namespace.
namespace VOGUIClasses
{
	public static partial class Functions
	{
		public const int BUTTONOKAY = 0, BUTTONOKAYCANCEL = 1, BUTTONABORTRETRYIGNORE = 2, BUTTONYESNOCANCEL = 3, BUTTONYESNO = 4, BUTTONRETRYCANCEL = 5;
		public const int BOXICONHAND = 0x10, BOXICONQUESTIONMARK = 0x20, BOXICONEXCLAMATION = 0x30, BOXICONASTERISK = 0x40;
		public const int BOXREPLYOKAY = 1, BOXREPLYCANCEL = 2, BOXREPLYABORT = 3, BOXREPLYRETRY = 4, BOXREPLYIGNORE = 5, BOXREPLYYES = 6, BOXREPLYNO = 7;
		public const int SHOWNORMAL = 1, SHOWMINIMIZED = 2, SHOWZOOMED = 3, SHOWCENTERED = 9;
	}
}

// The VO system classes' namespace: the program's files only import it.
namespace VOSystemClasses
{
	public static partial class Functions
	{
	}
}
