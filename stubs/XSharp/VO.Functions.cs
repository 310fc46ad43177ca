// Stand-in for XSharp.VO.Functions (the VO dialect's extra functions). Empty for now: members
// are added as the program's files that call them come into the build.
namespace XSharp.VO
{
	public static partial class Functions
	{
	}
}
